/*
 * Serializes and deserializes several game-data and FTUE entity types with protobuf-net, as
 * members of a partial TypeModel subclass. A Read method is given for VIPLevel, FTUEGameRules,
 * FTUEGroupSet and FTUEStep, and a Write method for each FTUE type. Every Read loops over field
 * headers until the reader reports no more fields. It creates the target lazily, registers the new
 * object with the reader through NoteObject, and skips unknown field numbers. Every Write first
 * rejects subclasses, then emits fields in ascending number order and leaves out zero, false and
 * null values. Each field number and wire type in a Write must match the case that reads it back,
 * or round trips will lose or misread data.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Takes an existing VIPLevel to merge into, or null. Fields present in the stream overwrite
	/// the matching property, and fields absent from it leave the current value alone. It returns
	/// the same instance it was given, or a new one if it was given null.
	/// </summary>
	private static global::BeltaZo.Domain.Entities.GameplayData.VIPLevel Read(global::BeltaZo.Domain.Entities.GameplayData.VIPLevel obj, ProtoReader source)
	{
		// Declared outside the loop, so it only carries the value decoded from the most recent
		// field 2. If field 2 appears twice, the second value wins when it is assigned.
		global::BeltaZo.Domain.Entities.Enums.VIPLevelName vipLevelName = default;
		int num;
		// ReadFieldHeader returns the next field number, or zero or less at the end of the
		// message, which ends the loop. Fields may arrive in any order, because the switch is
		// keyed on the number and not on position.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// Shared scratch variable that every integer case reuses before copying the value into
			// its property.
			int num2;
			switch (num)
			{
			case 1:
			{
				// The object is created only when the first field arrives. NoteObject hands it to
				// the reader before any member is filled in. Every case repeats this guard,
				// because any field may be the first one read.
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				// Read as a varint int32, which matches how an int property is encoded on the
				// wire. A value too large for 32 bits is left for the reader to handle, not
				// truncated here.
				num2 = source.ReadInt32();
				obj.Level = num2;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				num2 = source.ReadInt32();
				// The wire value maps to VIPLevelName one to one, 0 through 9, from None to
				// DiamondIV. If the enum is reordered or renumbered, this table must change with
				// it, or stored data will decode to the wrong tier.
				switch (num2)
				{
				case 0:
					vipLevelName = global::BeltaZo.Domain.Entities.Enums.VIPLevelName.None;
					break;
				case 1:
					vipLevelName = global::BeltaZo.Domain.Entities.Enums.VIPLevelName.Wood;
					break;
				case 2:
					vipLevelName = global::BeltaZo.Domain.Entities.Enums.VIPLevelName.Silver;
					break;
				case 3:
					vipLevelName = global::BeltaZo.Domain.Entities.Enums.VIPLevelName.Gold;
					break;
				case 4:
					vipLevelName = global::BeltaZo.Domain.Entities.Enums.VIPLevelName.Platinum;
					break;
				case 5:
					vipLevelName = global::BeltaZo.Domain.Entities.Enums.VIPLevelName.Titanium;
					break;
				case 6:
					vipLevelName = global::BeltaZo.Domain.Entities.Enums.VIPLevelName.Diamond;
					break;
				case 7:
					vipLevelName = global::BeltaZo.Domain.Entities.Enums.VIPLevelName.DiamondII;
					break;
				case 8:
					vipLevelName = global::BeltaZo.Domain.Entities.Enums.VIPLevelName.DiamondIII;
					break;
				case 9:
					vipLevelName = global::BeltaZo.Domain.Entities.Enums.VIPLevelName.DiamondIV;
					break;
				default:
					// Any number outside 0 to 9, such as 10 or -1, goes to ThrowEnumException,
					// which throws. The assignment below is therefore not reached with an
					// undefined tier.
					source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.VIPLevelName), num2);
					break;
				}
				obj.VipLevelName = vipLevelName;
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				// A null result leaves the existing icon untouched. An empty string is not null,
				// so it is assigned and replaces whatever was there.
				string text = source.ReadString();
				if (text != null)
				{
					obj.VipSpriteIcon = text;
				}
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				num2 = source.ReadInt32();
				obj.UserLevel = num2;
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				// ReadSingle expects the 4-byte fixed32 encoding of a float. A field encoded as a
				// double or a varint under number 5 would not decode to the intended value.
				float creditPackageMultiplier = source.ReadSingle();
				obj.CreditPackageMultiplier = creditPackageMultiplier;
				continue;
			}
			case 6:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.CreditPackageMultiplierText = text;
				}
				continue;
			}
			case 7:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				num2 = source.ReadInt32();
				obj.DailyBonusTimer = num2;
				continue;
			}
			case 8:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.DailyBonusTimerText = text;
				}
				continue;
			}
			case 9:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				float chanceOfLegendaryBoost = source.ReadSingle();
				obj.ChanceOfLegendaryBoost = chanceOfLegendaryBoost;
				continue;
			}
			case 10:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.ChanceOfLegendaryBoostIcon = text;
				}
				continue;
			}
			case 11:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				float chanceOfCharmBoost = source.ReadSingle();
				obj.ChanceOfCharmBoost = chanceOfCharmBoost;
				continue;
			}
			case 12:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.ChanceOfCharmBoostIcon = text;
				}
				continue;
			}
			case 13:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				num2 = source.ReadInt32();
				obj.VIPCharmUpgrade = num2;
				continue;
			}
			case 14:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				// Read as a float, like the other multipliers in this type.
				float retentionCalendarCreditRewardMultiplier = source.ReadSingle();
				obj.RetentionCalendarCreditRewardMultiplier = retentionCalendarCreditRewardMultiplier;
				continue;
			}
			case 15:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				// The jackpot is the only 64-bit integer in this type, read with ReadInt64. This
				// lets it hold values above int.MaxValue (2147483647).
				long retentionCalendarWheelJackpot = source.ReadInt64();
				obj.RetentionCalendarWheelJackpot = retentionCalendarWheelJackpot;
				continue;
			}
			case 16:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
					ProtoReader.NoteObject(vIPLevel, source);
					obj = vIPLevel;
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.DisplayName = text;
				}
				continue;
			}
			}
			// All known cases end with continue, so control only reaches here for a field number
			// without a case, such as 17. The object is still created, so a message holding only
			// unknown fields gives back an instance rather than null. SkipField then consumes that
			// field's payload by its wire type, so the next header is read from the right
			// position.
			if (obj == null)
			{
				global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
				ProtoReader.NoteObject(vIPLevel, source);
				obj = vIPLevel;
			}
			source.SkipField();
		}
		// An empty message, or one at its end before any field, yields a new default VIPLevel when
		// null was passed in. Callers therefore get a non-null result whenever the loop finishes.
		if (obj == null)
		{
			global::BeltaZo.Domain.Entities.GameplayData.VIPLevel vIPLevel = new global::BeltaZo.Domain.Entities.GameplayData.VIPLevel();
			ProtoReader.NoteObject(vIPLevel, source);
			obj = vIPLevel;
		}
		return obj;
	}
	/// <summary>
	/// Writes FTUEGameRules as fields 1 to 4. The exact-type check throws for any subclass, because
	/// this writer only knows the four base members and would otherwise silently drop a subclass's
	/// extra state.
	/// </summary>
	private static void Write(global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules obj, ProtoWriter dest)
	{
		Type type = obj.GetType();
		if ((object)type != typeof(global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules), type);
		}
		// Zero is not written. When reading into a fresh object, the property then stays at its
		// default of 0, so the round trip still holds. When merging into an existing object whose
		// Id is, say, 7, the missing field leaves the 7 in place.
		int id = obj.Id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(id, dest);
		}
		global::BeltaZo.Domain.Entities.Enums.CardTypes cardType = obj.CardType;
		// Compared with the enum's zero value and written as its underlying int in varint form.
		// Field 2 must keep this cast, because the reader casts the int straight back.
		if (cardType != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32((int)cardType, dest);
		}
		int listNumber = obj.ListNumber;
		if (listNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(listNumber, dest);
		}
		string text = obj.Text;
		if (text != null)
		{
			// WireType.String marks a length-delimited field. A null Text is left out, but an
			// empty string is written with length 0, so "" survives a round trip while null does
			// not.
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
	}
	/// <summary>
	/// Same lazy-create, switch and skip pattern as the VIPLevel reader, for the four FTUEGameRules
	/// fields.
	/// </summary>
	private static global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules Read(global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules fTUEGameRules = new global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules();
					ProtoReader.NoteObject(fTUEGameRules, source);
					obj = fTUEGameRules;
				}
				num2 = source.ReadInt32();
				obj.Id = num2;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules fTUEGameRules = new global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules();
					ProtoReader.NoteObject(fTUEGameRules, source);
					obj = fTUEGameRules;
				}
				// The int is cast to CardTypes with no range check, unlike the VIPLevelName table.
				// A number such as 42 is stored as-is, even if no such member is defined.
				global::BeltaZo.Domain.Entities.Enums.CardTypes cardType = (global::BeltaZo.Domain.Entities.Enums.CardTypes)source.ReadInt32();
				obj.CardType = cardType;
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules fTUEGameRules = new global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules();
					ProtoReader.NoteObject(fTUEGameRules, source);
					obj = fTUEGameRules;
				}
				num2 = source.ReadInt32();
				obj.ListNumber = num2;
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules fTUEGameRules = new global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules();
					ProtoReader.NoteObject(fTUEGameRules, source);
					obj = fTUEGameRules;
				}
				// A null string leaves the existing Text in place, while an empty string
				// overwrites it.
				string text = source.ReadString();
				if (text != null)
				{
					obj.Text = text;
				}
				continue;
			}
			}
			// Reached only for unrecognised field numbers. It creates the object if needed and
			// discards the field's payload.
			if (obj == null)
			{
				global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules fTUEGameRules = new global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules();
				ProtoReader.NoteObject(fTUEGameRules, source);
				obj = fTUEGameRules;
			}
			source.SkipField();
		}
		if (obj == null)
		{
			global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules fTUEGameRules = new global::BeltaZo.Domain.Entities.FTUE.FTUEGameRules();
			ProtoReader.NoteObject(fTUEGameRules, source);
			obj = fTUEGameRules;
		}
		return obj;
	}
	/// <summary>
	/// Writes FTUEGroupSet as fields 1 to 4. The float Weight uses Fixed32, so it always takes 4
	/// bytes on the wire, whatever its value.
	/// </summary>
	private static void Write(global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet obj, ProtoWriter dest)
	{
		Type type = obj.GetType();
		if ((object)type != typeof(global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet), type);
		}
		int id = obj.Id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(id, dest);
		}
		// FTUEGroupType is a string here under field 2. It must stay a length-delimited String,
		// because the reader calls ReadString for this number.
		string fTUEGroupType = obj.FTUEGroupType;
		if (fTUEGroupType != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(fTUEGroupType, dest);
		}
		int fTUEGroupSetId = obj.FTUEGroupSetId;
		if (fTUEGroupSetId != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(fTUEGroupSetId, dest);
		}
		float weight = obj.Weight;
		// The test uses float equality. Negative zero equals 0f, so it is not written. NaN is not
		// equal to 0f, so it is written and read back as NaN.
		if (weight != 0f)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(weight, dest);
		}
	}
	/// <summary>
	/// Reads the four FTUEGroupSet fields. Each reader case must match the wire type its writer
	/// uses: varint for 1 and 3, string for 2, fixed32 for 4.
	/// </summary>
	private static global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet Read(global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet fTUEGroupSet = new global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet();
					ProtoReader.NoteObject(fTUEGroupSet, source);
					obj = fTUEGroupSet;
				}
				num2 = source.ReadInt32();
				obj.Id = num2;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet fTUEGroupSet = new global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet();
					ProtoReader.NoteObject(fTUEGroupSet, source);
					obj = fTUEGroupSet;
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.FTUEGroupType = text;
				}
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet fTUEGroupSet = new global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet();
					ProtoReader.NoteObject(fTUEGroupSet, source);
					obj = fTUEGroupSet;
				}
				num2 = source.ReadInt32();
				obj.FTUEGroupSetId = num2;
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet fTUEGroupSet = new global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet();
					ProtoReader.NoteObject(fTUEGroupSet, source);
					obj = fTUEGroupSet;
				}
				// ReadSingle matches the Fixed32 header used when the weight is written.
				float weight = source.ReadSingle();
				obj.Weight = weight;
				continue;
			}
			}
			if (obj == null)
			{
				global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet fTUEGroupSet = new global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet();
				ProtoReader.NoteObject(fTUEGroupSet, source);
				obj = fTUEGroupSet;
			}
			source.SkipField();
		}
		if (obj == null)
		{
			global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet fTUEGroupSet = new global::BeltaZo.Domain.Entities.FTUE.FTUEGroupSet();
			ProtoReader.NoteObject(fTUEGroupSet, source);
			obj = fTUEGroupSet;
		}
		return obj;
	}
	/// <summary>
	/// Writes FTUEStep as fields 1 to 10. It mixes strings, ints, a float and four booleans, and
	/// each is left out when it holds its default value.
	/// </summary>
	private static void Write(global::BeltaZo.Domain.Entities.FTUE.FTUEStep obj, ProtoWriter dest)
	{
		Type type = obj.GetType();
		if ((object)type != typeof(global::BeltaZo.Domain.Entities.FTUE.FTUEStep))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.FTUE.FTUEStep), type);
		}
		string fTUEStepType = obj.FTUEStepType;
		if (fTUEStepType != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(fTUEStepType, dest);
		}
		int level = obj.Level;
		if (level != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(level, dest);
		}
		// A boolean is written only when it is true, as a varint 1. A false value produces no
		// bytes at all. Merging into an object whose Active is already true therefore keeps it
		// true, even when the source object had false.
		bool active = obj.Active;
		if (active)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(active, dest);
		}
		float weight = obj.Weight;
		if (weight != 0f)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(weight, dest);
		}
		string text = obj.Text;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		string fTUEGroupType = obj.FTUEGroupType;
		if (fTUEGroupType != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(fTUEGroupType, dest);
		}
		// CardsPlayed is left out when zero, like the other ints.
		int cardsPlayed = obj.CardsPlayed;
		if (cardsPlayed != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(cardsPlayed, dest);
		}
		bool onlySlots = obj.OnlySlots;
		if (onlySlots)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(onlySlots, dest);
		}
		bool onlyScratch = obj.OnlyScratch;
		if (onlyScratch)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(onlyScratch, dest);
		}
		bool perCard = obj.PerCard;
		if (perCard)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(perCard, dest);
		}
	}
	/// <summary>
	/// Reads the ten FTUEStep fields with the same null-guard pattern. Booleans come back through
	/// ReadBoolean, which reads the varint that WriteBoolean produced.
	/// </summary>
	private static global::BeltaZo.Domain.Entities.FTUE.FTUEStep Read(global::BeltaZo.Domain.Entities.FTUE.FTUEStep obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEStep fTUEStep = new global::BeltaZo.Domain.Entities.FTUE.FTUEStep();
					ProtoReader.NoteObject(fTUEStep, source);
					obj = fTUEStep;
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.FTUEStepType = text;
				}
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEStep fTUEStep = new global::BeltaZo.Domain.Entities.FTUE.FTUEStep();
					ProtoReader.NoteObject(fTUEStep, source);
					obj = fTUEStep;
				}
				num2 = source.ReadInt32();
				obj.Level = num2;
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEStep fTUEStep = new global::BeltaZo.Domain.Entities.FTUE.FTUEStep();
					ProtoReader.NoteObject(fTUEStep, source);
					obj = fTUEStep;
				}
				// Only reached when field 3 is present. Since the writer omits false, in practice
				// this sets true unless another encoder wrote an explicit false.
				bool active = source.ReadBoolean();
				obj.Active = active;
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEStep fTUEStep = new global::BeltaZo.Domain.Entities.FTUE.FTUEStep();
					ProtoReader.NoteObject(fTUEStep, source);
					obj = fTUEStep;
				}
				float weight = source.ReadSingle();
				obj.Weight = weight;
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEStep fTUEStep = new global::BeltaZo.Domain.Entities.FTUE.FTUEStep();
					ProtoReader.NoteObject(fTUEStep, source);
					obj = fTUEStep;
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.Text = text;
				}
				continue;
			}
			case 6:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEStep fTUEStep = new global::BeltaZo.Domain.Entities.FTUE.FTUEStep();
					ProtoReader.NoteObject(fTUEStep, source);
					obj = fTUEStep;
				}
				// Field 6 holds FTUEGroupType for this type, while in FTUEGroupSet the same
				// property name uses field 2. The numbers are per type, and the two must not be
				// mixed up.
				string text = source.ReadString();
				if (text != null)
				{
					obj.FTUEGroupType = text;
				}
				continue;
			}
			case 7:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEStep fTUEStep = new global::BeltaZo.Domain.Entities.FTUE.FTUEStep();
					ProtoReader.NoteObject(fTUEStep, source);
					obj = fTUEStep;
				}
				num2 = source.ReadInt32();
				obj.CardsPlayed = num2;
				continue;
			}
			case 8:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEStep fTUEStep = new global::BeltaZo.Domain.Entities.FTUE.FTUEStep();
					ProtoReader.NoteObject(fTUEStep, source);
					obj = fTUEStep;
				}
				bool onlySlots = source.ReadBoolean();
				obj.OnlySlots = onlySlots;
				continue;
			}
			case 9:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEStep fTUEStep = new global::BeltaZo.Domain.Entities.FTUE.FTUEStep();
					ProtoReader.NoteObject(fTUEStep, source);
					obj = fTUEStep;
				}
				bool onlyScratch = source.ReadBoolean();
				obj.OnlyScratch = onlyScratch;
				continue;
			}
			case 10:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.FTUE.FTUEStep fTUEStep = new global::BeltaZo.Domain.Entities.FTUE.FTUEStep();
					ProtoReader.NoteObject(fTUEStep, source);
					obj = fTUEStep;
				}
				bool perCard = source.ReadBoolean();
				obj.PerCard = perCard;
				continue;
			}
			}
			// An unrecognised field number creates the object if needed and skips the payload. The
			// reader then continues with the next header.
			if (obj == null)
			{
				global::BeltaZo.Domain.Entities.FTUE.FTUEStep fTUEStep = new global::BeltaZo.Domain.Entities.FTUE.FTUEStep();
				ProtoReader.NoteObject(fTUEStep, source);
				obj = fTUEStep;
			}
			source.SkipField();
		}
		// When no field was read, this returns a new FTUEStep instead of null, as long as null was
		// passed in.
		if (obj == null)
		{
			global::BeltaZo.Domain.Entities.FTUE.FTUEStep fTUEStep = new global::BeltaZo.Domain.Entities.FTUE.FTUEStep();
			ProtoReader.NoteObject(fTUEStep, source);
			obj = fTUEStep;
		}
		return obj;
	}
	/// <summary>
	/// Writes FTUELoadFlow as fields 1 to 7, with the weight fields and the identifier fields
	/// taking turns. The double weights use Fixed64, so each takes 8 bytes when written.
	/// </summary>
	private static void Write(global::BeltaZo.Domain.Entities.FTUE.FTUELoadFlow obj, ProtoWriter dest)
	{
		Type type = obj.GetType();
		if ((object)type != typeof(global::BeltaZo.Domain.Entities.FTUE.FTUELoadFlow))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.FTUE.FTUELoadFlow), type);
		}
		double typeWeight = obj.TypeWeight;
		// A weight of 0.0 is left out, and so is -0.0, because it compares equal to 0.0. Any
		// non-zero weight, such as 0.25, is written as field 1.
		if (typeWeight != 0.0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, dest);
			ProtoWriter.WriteDouble(typeWeight, dest);
		}
		string fTUELoadType = obj.FTUELoadType;
		if (fTUELoadType != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(fTUELoadType, dest);
		}
		double slotsWeight = obj.SlotsWeight;
		if (slotsWeight != 0.0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, dest);
			ProtoWriter.WriteDouble(slotsWeight, dest);
		}
		// SlotDatabaseId is a varint int32 under field 4, placed between two double fields, so
		// each field keeps its own wire type.
		int slotDatabaseId = obj.SlotDatabaseId;
		if (slotDatabaseId != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(slotDatabaseId, dest);
		}
		double scratchWeight = obj.ScratchWeight;
		if (scratchWeight != 0.0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, dest);
			ProtoWriter.WriteDouble(scratchWeight, dest);
		}
		// The scratch card type is written as its int value under field 6 only when it differs
		// from the enum's zero member, just as CardType is handled in FTUEGameRules.
		global::BeltaZo.Domain.Entities.Enums.CardTypes scratchCardType = obj.ScratchCardType;
		if (scratchCardType != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32((int)scratchCardType, dest);
		}
		// The last field, 7. Like the other weights, it is written only when it is not zero.
		double featuredWeight = obj.FeaturedWeight;
		if (featuredWeight != 0.0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Fixed64, dest);
			ProtoWriter.WriteDouble(featuredWeight, dest);
		}
	}
}
