/*
 * Protobuf contract for a status child, keyed by its parent status id and a long index.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [ProtoContract]
    [ProtoInclude(301, typeof(BaseStatusChild))]
    public interface IStatusChild
    {
        int ParentStatusId { get; set; }
        long Index { get; set; }
    }
}
