/*
 * Deserializes one SlotsSymbolData message from a protobuf-net ProtoReader, either into an
 * instance the caller supplies or into one it creates. The Read method loops over field headers
 * and dispatches on each field number. Each branch reads an integer, string, float or enum value
 * into the matching property, and any field number without a branch is skipped. The object is
 * created lazily on the first field seen and is registered with the reader before any property is
 * set. A final check means even an empty message returns an object. The two animation fields pass
 * through a fixed numeric table that rejects unmapped numbers.
 */
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Slots;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Merges the fields found in source into instance and returns it, building a new object when
	/// instance is null. Fields absent from the stream keep the value the passed instance already
	/// had, or the defaults of a new object. If a field number appears twice, the later occurrence
	/// overwrites the earlier one, because each branch simply assigns. Example: a stream holding
	/// field 1 with 7 and field 6 with 3, applied to an existing object, changes only Id to 7 and
	/// Height to 3.
	/// </summary>
	private static SlotsSymbolData Read(SlotsSymbolData instance, ProtoReader source)
	{
		// Scratch value shared by the field 11 and field 12 branches. Each branch sets it in every
		// mapped case before copying it, so a value left from an earlier field never reaches the
		// other property on a successful read.
		SlotsAnimationType winAnim = default(SlotsAnimationType);
		// Declared outside the loop because the while condition both assigns and tests it.
		int fieldNumber;
		// ReadFieldHeader yields the next field number, or zero once the message or stream is
		// exhausted, which ends the loop. The wire type it consumes along with the number is what
		// the following Read call uses to decode the value.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			// Holds the raw integer read for fields 11 and 12, so the default case can pass it on
			// when reporting an unknown enum value.
			int enumValue;
			// Dispatch is a chain of number checks. Each branch ends in continue, so only one
			// branch handles a field and control goes back to read the next header.
			if (fieldNumber == 1)
			{
				// Every branch repeats this lazy creation: the object is allocated only once a
				// field is actually seen, and it is registered with NoteObject before any property
				// is assigned.
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					// NoteObject records the new object with the reader for protobuf-net's
					// reference tracking. It runs right after construction, before any property is
					// read into the object, and only when the object was created here rather than
					// passed in by the caller.
					ProtoReader.NoteObject(instance, source);
				}
				// Fields 1, 2, 3, 6, 7, 8, 10, 16 and 19 are plain 32-bit integers copied straight
				// to their property with no range check, so zero or negative values are stored as
				// they arrive.
				instance.Id = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 2)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				instance.SlotsVersionId = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 3)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				instance.SymbolId = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 4)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				// String fields 4, 5 and 17 share this pattern. The text is assigned only when it
				// is non-null, so a null result leaves the property at whatever it held before:
				// the caller's value or the new object's default.
				string text = source.ReadString();
				if (text != null)
				{
					instance.Counts = text;
				}
				continue;
			}
			if (fieldNumber == 5)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.Payouts = text;
				}
				continue;
			}
			if (fieldNumber == 6)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				// Height and Width, fields 6 and 7, are read independently. Nothing here checks
				// that they are positive or consistent with each other.
				instance.Height = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 7)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				instance.Width = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 8)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				// StackSize is stored as read, so a zero or negative count passes through
				// unchanged.
				instance.StackSize = source.ReadInt32();
				continue;
			}
			// Field number 9 has no branch. Like any other unlisted number it falls through to
			// SkipField at the end of the loop, so data sent under it is discarded.
			if (fieldNumber == 10)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				instance.CrossWinCategory = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 11)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				// Field 11 carries the win animation as an integer. The switch below translates it
				// into a SlotsAnimationType member through an explicit table rather than a cast,
				// so only numbers listed in a case are accepted.
				enumValue = source.ReadInt32();
				switch (enumValue)
				{
				// The mapping runs from 0 to 88 in sequence and then resumes at 99. For example, a
				// stored 3 yields blinkDoubleCross and a stored 99 yields
				// blinkFourthSymbol_small_7.
				case 0:
					winAnim = SlotsAnimationType.None;
					break;
				case 1:
					winAnim = SlotsAnimationType.blinkCross;
					break;
				case 2:
					winAnim = SlotsAnimationType.blinkCircle;
					break;
				case 3:
					winAnim = SlotsAnimationType.blinkDoubleCross;
					break;
				case 4:
					winAnim = SlotsAnimationType.blinkXShape;
					break;
				case 5:
					winAnim = SlotsAnimationType.blinkWave;
					break;
				case 6:
					winAnim = SlotsAnimationType.blinkDiagonalDown;
					break;
				case 7:
					winAnim = SlotsAnimationType.blinkDiagonalUp;
					break;
				case 8:
					winAnim = SlotsAnimationType.blinkZShape;
					break;
				case 9:
					winAnim = SlotsAnimationType.blinkVShape;
					break;
				case 10:
					winAnim = SlotsAnimationType.blinkLightning;
					break;
				case 11:
					winAnim = SlotsAnimationType.blinkTripleVertical;
					break;
				case 12:
					winAnim = SlotsAnimationType.blinkWV;
					break;
				case 13:
					winAnim = SlotsAnimationType.blinkFirstSymbol_1;
					break;
				case 14:
					winAnim = SlotsAnimationType.blinkFirstSymbol_2;
					break;
				case 15:
					winAnim = SlotsAnimationType.blinkFirstSymbol_3;
					break;
				case 16:
					winAnim = SlotsAnimationType.blinkFirstSymbol_4;
					break;
				case 17:
					winAnim = SlotsAnimationType.blinkFirstSymbol_5;
					break;
				case 18:
					winAnim = SlotsAnimationType.blinkFirstSymbol_6;
					break;
				case 19:
					winAnim = SlotsAnimationType.blinkFirstSymbol_7;
					break;
				case 20:
					winAnim = SlotsAnimationType.blinkFirstSymbol_8;
					break;
				case 21:
					winAnim = SlotsAnimationType.blinkFirstSymbol_9;
					break;
				case 22:
					winAnim = SlotsAnimationType.blinkFirstSymbol_10;
					break;
				case 23:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_1;
					break;
				case 24:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_2;
					break;
				case 25:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_3;
					break;
				case 26:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_4;
					break;
				case 27:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_5;
					break;
				case 28:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_6;
					break;
				case 29:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_7;
					break;
				case 30:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_8;
					break;
				case 31:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_9;
					break;
				case 32:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_10;
					break;
				case 33:
					winAnim = SlotsAnimationType.blinkSecondSymbol_1;
					break;
				case 34:
					winAnim = SlotsAnimationType.blinkSecondSymbol_2;
					break;
				case 35:
					winAnim = SlotsAnimationType.blinkSecondSymbol_3;
					break;
				case 36:
					winAnim = SlotsAnimationType.blinkSecondSymbol_4;
					break;
				case 37:
					winAnim = SlotsAnimationType.blinkSecondSymbol_5;
					break;
				case 38:
					winAnim = SlotsAnimationType.blinkSecondSymbol_6;
					break;
				case 39:
					winAnim = SlotsAnimationType.blinkSecondSymbol_7;
					break;
				case 40:
					winAnim = SlotsAnimationType.blinkSecondSymbol_8;
					break;
				case 41:
					winAnim = SlotsAnimationType.blinkSecondSymbol_9;
					break;
				case 42:
					winAnim = SlotsAnimationType.blinkSecondSymbol_10;
					break;
				case 43:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_1;
					break;
				case 44:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_2;
					break;
				case 45:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_3;
					break;
				case 46:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_4;
					break;
				case 47:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_5;
					break;
				case 48:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_6;
					break;
				case 49:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_7;
					break;
				case 50:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_8;
					break;
				case 51:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_9;
					break;
				case 52:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_10;
					break;
				case 53:
					winAnim = SlotsAnimationType.blinkThirdSymbol_1;
					break;
				case 54:
					winAnim = SlotsAnimationType.blinkThirdSymbol_2;
					break;
				case 55:
					winAnim = SlotsAnimationType.blinkThirdSymbol_3;
					break;
				case 56:
					winAnim = SlotsAnimationType.blinkThirdSymbol_4;
					break;
				case 57:
					winAnim = SlotsAnimationType.blinkThirdSymbol_5;
					break;
				case 58:
					winAnim = SlotsAnimationType.blinkThirdSymbol_6;
					break;
				case 59:
					winAnim = SlotsAnimationType.blinkThirdSymbol_7;
					break;
				case 60:
					winAnim = SlotsAnimationType.blinkThirdSymbol_8;
					break;
				case 61:
					winAnim = SlotsAnimationType.blinkThirdSymbol_9;
					break;
				case 62:
					winAnim = SlotsAnimationType.blinkThirdSymbol_10;
					break;
				case 63:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_1;
					break;
				case 64:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_2;
					break;
				case 65:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_3;
					break;
				case 66:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_4;
					break;
				case 67:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_5;
					break;
				case 68:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_6;
					break;
				case 69:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_7;
					break;
				case 70:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_8;
					break;
				case 71:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_9;
					break;
				case 72:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_10;
					break;
				case 73:
					winAnim = SlotsAnimationType.blinkFourthSymbol_1;
					break;
				case 74:
					winAnim = SlotsAnimationType.blinkFourthSymbol_2;
					break;
				case 75:
					winAnim = SlotsAnimationType.blinkFourthSymbol_3;
					break;
				case 76:
					winAnim = SlotsAnimationType.blinkFourthSymbol_4;
					break;
				case 77:
					winAnim = SlotsAnimationType.blinkFourthSymbol_5;
					break;
				case 78:
					winAnim = SlotsAnimationType.blinkFourthSymbol_6;
					break;
				case 79:
					winAnim = SlotsAnimationType.blinkFourthSymbol_7;
					break;
				case 80:
					winAnim = SlotsAnimationType.blinkFourthSymbol_8;
					break;
				case 81:
					winAnim = SlotsAnimationType.blinkFourthSymbol_9;
					break;
				case 82:
					winAnim = SlotsAnimationType.blinkFourthSymbol_10;
					break;
				case 83:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_1;
					break;
				case 84:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_2;
					break;
				case 85:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_3;
					break;
				case 86:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_4;
					break;
				case 87:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_5;
					break;
				case 88:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_6;
					break;
				// Numbers 89 through 98 have no case here, so they reach the default branch and
				// are rejected like any other unknown value. 99 continues the
				// blinkFourthSymbol_small run that stopped at 88.
				case 99:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_7;
					break;
				case 100:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_8;
					break;
				case 101:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_9;
					break;
				case 102:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_10;
					break;
				case 103:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_1;
					break;
				case 104:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_2;
					break;
				case 105:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_3;
					break;
				case 106:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_4;
					break;
				case 107:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_5;
					break;
				case 108:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_6;
					break;
				case 109:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_7;
					break;
				case 110:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_8;
					break;
				case 111:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_9;
					break;
				case 112:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_10;
					break;
				case 113:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_1;
					break;
				case 114:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_2;
					break;
				case 115:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_3;
					break;
				case 116:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_4;
					break;
				case 117:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_5;
					break;
				case 118:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_6;
					break;
				case 119:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_7;
					break;
				case 120:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_8;
					break;
				case 121:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_9;
					break;
				case 122:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_10;
					break;
				case 123:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_1;
					break;
				case 124:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_2;
					break;
				case 125:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_3;
					break;
				case 126:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_4;
					break;
				case 127:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_5;
					break;
				case 128:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_6;
					break;
				case 129:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_7;
					break;
				case 130:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_8;
					break;
				case 131:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_9;
					break;
				case 132:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_10;
					break;
				case 133:
					// 133 maps to the unsuffixed everyItemMultipleDisplay, which follows its
					// numbered and small variants. 134 to 138 are the last accepted values, so any
					// number above 138 is rejected.
					winAnim = SlotsAnimationType.everyItemMultipleDisplay;
					break;
				case 134:
					winAnim = SlotsAnimationType.Generic_Low_1;
					break;
				case 135:
					winAnim = SlotsAnimationType.BurstingLarge_Cthulhu_Random_1;
					break;
				case 136:
					winAnim = SlotsAnimationType.Bursting_Cthulhu_Spawn_1;
					break;
				case 137:
					winAnim = SlotsAnimationType.OverlapAll_WildRotate_8;
					break;
				case 138:
					winAnim = SlotsAnimationType.OverlapTop_PunchExpand_3;
					break;
				default:
					// An unmapped number such as 89 or 139 is passed to ThrowEnumException
					// together with the enum type. protobuf-net raises an exception there, so the
					// assignment below is skipped and the whole read fails rather than storing a
					// default.
					source.ThrowEnumException(typeof(SlotsAnimationType), enumValue);
					break;
				}
				// The translated value is stored on WinAnim only after a successful mapping.
				instance.WinAnim = winAnim;
				continue;
			}
			if (fieldNumber == 12)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				// Field 12 uses the same table as field 11, case for case, including the gap from
				// 89 to 98, but its result goes to HitAnim. A change to one table needs the same
				// change in the other if the two fields are to keep decoding identically.
				enumValue = source.ReadInt32();
				switch (enumValue)
				{
				case 0:
					winAnim = SlotsAnimationType.None;
					break;
				case 1:
					winAnim = SlotsAnimationType.blinkCross;
					break;
				case 2:
					winAnim = SlotsAnimationType.blinkCircle;
					break;
				case 3:
					winAnim = SlotsAnimationType.blinkDoubleCross;
					break;
				case 4:
					winAnim = SlotsAnimationType.blinkXShape;
					break;
				case 5:
					winAnim = SlotsAnimationType.blinkWave;
					break;
				case 6:
					winAnim = SlotsAnimationType.blinkDiagonalDown;
					break;
				case 7:
					winAnim = SlotsAnimationType.blinkDiagonalUp;
					break;
				case 8:
					winAnim = SlotsAnimationType.blinkZShape;
					break;
				case 9:
					winAnim = SlotsAnimationType.blinkVShape;
					break;
				case 10:
					winAnim = SlotsAnimationType.blinkLightning;
					break;
				case 11:
					winAnim = SlotsAnimationType.blinkTripleVertical;
					break;
				case 12:
					winAnim = SlotsAnimationType.blinkWV;
					break;
				case 13:
					winAnim = SlotsAnimationType.blinkFirstSymbol_1;
					break;
				case 14:
					winAnim = SlotsAnimationType.blinkFirstSymbol_2;
					break;
				case 15:
					winAnim = SlotsAnimationType.blinkFirstSymbol_3;
					break;
				case 16:
					winAnim = SlotsAnimationType.blinkFirstSymbol_4;
					break;
				case 17:
					winAnim = SlotsAnimationType.blinkFirstSymbol_5;
					break;
				case 18:
					winAnim = SlotsAnimationType.blinkFirstSymbol_6;
					break;
				case 19:
					winAnim = SlotsAnimationType.blinkFirstSymbol_7;
					break;
				case 20:
					winAnim = SlotsAnimationType.blinkFirstSymbol_8;
					break;
				case 21:
					winAnim = SlotsAnimationType.blinkFirstSymbol_9;
					break;
				case 22:
					winAnim = SlotsAnimationType.blinkFirstSymbol_10;
					break;
				case 23:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_1;
					break;
				case 24:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_2;
					break;
				case 25:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_3;
					break;
				case 26:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_4;
					break;
				case 27:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_5;
					break;
				case 28:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_6;
					break;
				case 29:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_7;
					break;
				case 30:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_8;
					break;
				case 31:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_9;
					break;
				case 32:
					winAnim = SlotsAnimationType.blinkFirstSymbol_small_10;
					break;
				case 33:
					winAnim = SlotsAnimationType.blinkSecondSymbol_1;
					break;
				case 34:
					winAnim = SlotsAnimationType.blinkSecondSymbol_2;
					break;
				case 35:
					winAnim = SlotsAnimationType.blinkSecondSymbol_3;
					break;
				case 36:
					winAnim = SlotsAnimationType.blinkSecondSymbol_4;
					break;
				case 37:
					winAnim = SlotsAnimationType.blinkSecondSymbol_5;
					break;
				case 38:
					winAnim = SlotsAnimationType.blinkSecondSymbol_6;
					break;
				case 39:
					winAnim = SlotsAnimationType.blinkSecondSymbol_7;
					break;
				case 40:
					winAnim = SlotsAnimationType.blinkSecondSymbol_8;
					break;
				case 41:
					winAnim = SlotsAnimationType.blinkSecondSymbol_9;
					break;
				case 42:
					winAnim = SlotsAnimationType.blinkSecondSymbol_10;
					break;
				case 43:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_1;
					break;
				case 44:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_2;
					break;
				case 45:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_3;
					break;
				case 46:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_4;
					break;
				case 47:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_5;
					break;
				case 48:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_6;
					break;
				case 49:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_7;
					break;
				case 50:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_8;
					break;
				case 51:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_9;
					break;
				case 52:
					winAnim = SlotsAnimationType.blinkSecondSymbol_small_10;
					break;
				case 53:
					winAnim = SlotsAnimationType.blinkThirdSymbol_1;
					break;
				case 54:
					winAnim = SlotsAnimationType.blinkThirdSymbol_2;
					break;
				case 55:
					winAnim = SlotsAnimationType.blinkThirdSymbol_3;
					break;
				case 56:
					winAnim = SlotsAnimationType.blinkThirdSymbol_4;
					break;
				case 57:
					winAnim = SlotsAnimationType.blinkThirdSymbol_5;
					break;
				case 58:
					winAnim = SlotsAnimationType.blinkThirdSymbol_6;
					break;
				case 59:
					winAnim = SlotsAnimationType.blinkThirdSymbol_7;
					break;
				case 60:
					winAnim = SlotsAnimationType.blinkThirdSymbol_8;
					break;
				case 61:
					winAnim = SlotsAnimationType.blinkThirdSymbol_9;
					break;
				case 62:
					winAnim = SlotsAnimationType.blinkThirdSymbol_10;
					break;
				case 63:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_1;
					break;
				case 64:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_2;
					break;
				case 65:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_3;
					break;
				case 66:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_4;
					break;
				case 67:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_5;
					break;
				case 68:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_6;
					break;
				case 69:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_7;
					break;
				case 70:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_8;
					break;
				case 71:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_9;
					break;
				case 72:
					winAnim = SlotsAnimationType.blinkThirdSymbol_small_10;
					break;
				case 73:
					winAnim = SlotsAnimationType.blinkFourthSymbol_1;
					break;
				case 74:
					winAnim = SlotsAnimationType.blinkFourthSymbol_2;
					break;
				case 75:
					winAnim = SlotsAnimationType.blinkFourthSymbol_3;
					break;
				case 76:
					winAnim = SlotsAnimationType.blinkFourthSymbol_4;
					break;
				case 77:
					winAnim = SlotsAnimationType.blinkFourthSymbol_5;
					break;
				case 78:
					winAnim = SlotsAnimationType.blinkFourthSymbol_6;
					break;
				case 79:
					winAnim = SlotsAnimationType.blinkFourthSymbol_7;
					break;
				case 80:
					winAnim = SlotsAnimationType.blinkFourthSymbol_8;
					break;
				case 81:
					winAnim = SlotsAnimationType.blinkFourthSymbol_9;
					break;
				case 82:
					winAnim = SlotsAnimationType.blinkFourthSymbol_10;
					break;
				case 83:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_1;
					break;
				case 84:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_2;
					break;
				case 85:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_3;
					break;
				case 86:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_4;
					break;
				case 87:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_5;
					break;
				case 88:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_6;
					break;
				case 99:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_7;
					break;
				case 100:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_8;
					break;
				case 101:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_9;
					break;
				case 102:
					winAnim = SlotsAnimationType.blinkFourthSymbol_small_10;
					break;
				case 103:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_1;
					break;
				case 104:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_2;
					break;
				case 105:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_3;
					break;
				case 106:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_4;
					break;
				case 107:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_5;
					break;
				case 108:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_6;
					break;
				case 109:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_7;
					break;
				case 110:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_8;
					break;
				case 111:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_9;
					break;
				case 112:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_10;
					break;
				case 113:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_1;
					break;
				case 114:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_2;
					break;
				case 115:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_3;
					break;
				case 116:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_4;
					break;
				case 117:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_5;
					break;
				case 118:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_6;
					break;
				case 119:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_7;
					break;
				case 120:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_8;
					break;
				case 121:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_9;
					break;
				case 122:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small_10;
					break;
				case 123:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_1;
					break;
				case 124:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_2;
					break;
				case 125:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_3;
					break;
				case 126:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_4;
					break;
				case 127:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_5;
					break;
				case 128:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_6;
					break;
				case 129:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_7;
					break;
				case 130:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_8;
					break;
				case 131:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_9;
					break;
				case 132:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay_small2_10;
					break;
				case 133:
					winAnim = SlotsAnimationType.everyItemMultipleDisplay;
					break;
				case 134:
					winAnim = SlotsAnimationType.Generic_Low_1;
					break;
				case 135:
					winAnim = SlotsAnimationType.BurstingLarge_Cthulhu_Random_1;
					break;
				case 136:
					winAnim = SlotsAnimationType.Bursting_Cthulhu_Spawn_1;
					break;
				case 137:
					winAnim = SlotsAnimationType.OverlapAll_WildRotate_8;
					break;
				case 138:
					winAnim = SlotsAnimationType.OverlapTop_PunchExpand_3;
					break;
				default:
					source.ThrowEnumException(typeof(SlotsAnimationType), enumValue);
					break;
				}
				// HitAnim receives the value mapped for field 12. For example, a stored 133 sets
				// it to everyItemMultipleDisplay.
				instance.HitAnim = winAnim;
				continue;
			}
			if (fieldNumber == 13)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				// Fields 13, 14 and 15 are single-precision floats read with ReadSingle and
				// assigned unconditionally. No range check is made, so negative values, NaN or
				// infinity present on the wire are stored as they come.
				float number = source.ReadSingle();
				instance.HitAnimTime = number;
				continue;
			}
			if (fieldNumber == 14)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				float number = source.ReadSingle();
				instance.HitFirstDelay = number;
				continue;
			}
			if (fieldNumber == 15)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				float number = source.ReadSingle();
				instance.HitLaterDelay = number;
				continue;
			}
			if (fieldNumber == 16)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				// Enhancement is a plain integer and, unlike the animation fields, it is not
				// checked against any table.
				instance.Enhancement = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 17)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.Extra = text;
				}
				continue;
			}
			if (fieldNumber == 18)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				// Field 18 converts the integer to RewardType with a direct cast and no table, so
				// any number is accepted, including ones that match no named RewardType member.
				// Fields 11 and 12, by contrast, reject unmapped values.
				RewardType rewardType = (RewardType)source.ReadInt32();
				instance.RewardType = rewardType;
				continue;
			}
			if (fieldNumber == 19)
			{
				if (instance == null)
				{
					instance = new SlotsSymbolData();
					ProtoReader.NoteObject(instance, source);
				}
				// RewardItemId is an independent integer. It is not checked against RewardType, so
				// either may arrive without the other.
				instance.RewardItemId = source.ReadInt32();
				continue;
			}
			// Reached for any field number without a branch above. The object is still created
			// here, so a message made only of unknown fields yields a new default instance rather
			// than null.
			if (instance == null)
			{
				instance = new SlotsSymbolData();
				ProtoReader.NoteObject(instance, source);
			}
			// SkipField consumes the current field's value according to its wire type, which keeps
			// the reader positioned on the next header.
			source.SkipField();
		}
		// An empty message never enters the loop, so this check supplies a new, registered default
		// object. Together with the branches above, this means the method never returns null.
		if (instance == null)
		{
			instance = new SlotsSymbolData();
			ProtoReader.NoteObject(instance, source);
		}
		// The returned object is the passed instance when one was given, otherwise the one created
		// on the first field or just above.
		return instance;
	}
}
