/*
 * Writes a SlotsAnimationType value to a protobuf stream as field 1, varint-encoded, emitting its
 * integer only when it lies in an accepted range and otherwise raising an enum exception.
 */
using BeltaZo.Domain.Entities;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf;

public sealed partial class ProtoSerializer : TypeModel
{
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    private static void Write(SlotsAnimationType obj, ProtoWriter dest)
    {
        // The header is written before the range check, so a rejected value throws after the
        // header is already in the stream.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        int value = (int)obj;
        // 89 through 98 and anything outside 0–138 are rejected.
        if ((value >= 0 && value <= 88) || (value >= 99 && value <= 138))
        {
            ProtoWriter.WriteInt32(value, dest);
        }
        else
        {
            ProtoWriter.ThrowEnumException(dest, obj);
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
}
