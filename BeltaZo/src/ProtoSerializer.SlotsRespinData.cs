/*
 * Converts SlotsRespinData to and from protobuf fields 1 to 6 through protobuf-net's ProtoWriter
 * and ProtoReader. Write emits a field only when its value differs from zero, None or null, so
 * such values are left out of the output. Read fills a caller-supplied instance, or creates one,
 * field by field and skips unknown field numbers. Both animation fields pass the same range check:
 * WriteSlotsAnimationValue when writing and an inline copy when reading.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Slots;
using System;

public sealed partial class ProtoSerializer : TypeModel
{
	private static void Write(SlotsRespinData obj, ProtoWriter writer)
	{
		Type _t = obj.GetType();
		// The exact type must match, so a subclass instance throws instead of being written as the
		// base type.
		if (_t != typeof(SlotsRespinData)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(SlotsRespinData), _t);
		}
		int num = obj.SymbolId;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		float respinHitDelay = obj.RespinHitDelay;
		// Negative zero compares equal to 0f and is omitted, while NaN is not equal and is
		// written.
		if (respinHitDelay != 0f)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(respinHitDelay, writer);
		}
		SlotsAnimationType respinHitAnimation = obj.RespinHitAnimation;
		if (respinHitAnimation != SlotsAnimationType.None)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			WriteSlotsAnimationValue(respinHitAnimation, writer);
		}
		string respinHitAnimationPrefabName = obj.RespinHitAnimationPrefabName;
		// Only null is omitted.
		if (respinHitAnimationPrefabName != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(respinHitAnimationPrefabName, writer);
		}
		SlotsAnimationType stickyAnimation = obj.StickyAnimation;
		if (stickyAnimation != SlotsAnimationType.None)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			WriteSlotsAnimationValue(stickyAnimation, writer);
		}
		int respinCount = obj.RespinCount;
		if (respinCount != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(respinCount, writer);
		}
	}

	/// <summary>
	/// Reads what the Write above writes. Fields that are absent keep the values the instance
	/// already has, which for a new instance are the class's field initialisers.
	/// </summary>
	private static SlotsRespinData Read(SlotsRespinData obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// The instance is created only once a field header arrives, so a non-null obj passed
			// in is updated in place.
			if (obj == null)
			{
				obj = new SlotsRespinData();
				ProtoReader.NoteObject(obj, reader);
			}
			switch (num)
			{
				case 1:
					obj.SymbolId = reader.ReadInt32();
					break;
				case 2:
					obj.RespinHitDelay = reader.ReadSingle();
					break;
				case 3:
				{
					// The same ranges WriteSlotsAnimationValue accepts: 0–88 and 99–138.
					int value = reader.ReadInt32();
					if ((value >= 0 && value <= 88) || (value >= 99 && value <= 138))
					{
						obj.RespinHitAnimation = (SlotsAnimationType)value;
					}
					else
					{
						reader.ThrowEnumException(typeof(SlotsAnimationType), value);
					}
					break;
				}
				case 4:
				{
					string text = reader.ReadString();
					// A null result leaves the existing value untouched.
					if (text != null)
					{
						obj.RespinHitAnimationPrefabName = text;
					}
					break;
				}
				case 5:
				{
					// For example, 95 falls between the two ranges and throws.
					int value = reader.ReadInt32();
					if ((value >= 0 && value <= 88) || (value >= 99 && value <= 138))
					{
						obj.StickyAnimation = (SlotsAnimationType)value;
					}
					else
					{
						reader.ThrowEnumException(typeof(SlotsAnimationType), value);
					}
					break;
				}
				case 6:
					obj.RespinCount = reader.ReadInt32();
					break;
				default:
					// Unrecognised field numbers are skipped rather than rejected.
					reader.SkipField();
					break;
			}
		}
		// A message with no fields still returns a new instance, never null.
		if (obj == null)
		{
			obj = new SlotsRespinData();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	private static void WriteSlotsAnimationValue(SlotsAnimationType slotsAnimationType, ProtoWriter writer)
	{
		int value = (int)slotsAnimationType;
		// Only 0–88 and 99–138 are known animation values; anything else, including 89–98 or
		// negatives, throws instead of being written.
		if ((value >= 0 && value <= 88) || (value >= 99 && value <= 138))
		{
			ProtoWriter.WriteInt32(value, writer);
		}
		else
		{
			ProtoWriter.ThrowEnumException(writer, slotsAnimationType);
		}
	}
}
