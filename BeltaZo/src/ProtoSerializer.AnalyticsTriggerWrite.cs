/*
 * Writes an analytics trigger enum as protobuf field 1 in varint form, emitting its integer value
 * only when it lies within 0 to 110.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ATrigger=CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger;
public sealed partial class ProtoSerializer : TypeModel
{
    private static void Write(ATrigger trigger, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);

        int value = (int)trigger;
        // Out-of-range values, such as -1 or 111, are passed to ThrowEnumException instead of
        // being written.
        if(value >= 0 && value <= 110)
        {
            ProtoWriter.WriteInt32(value, writer);
        }
        else
        {
            ProtoWriter.ThrowEnumException(writer, trigger);
        }
    }
}
