/*
 * Protobuf contract for child game items; tag 301 lets the serializer write BaseChildGameItem
 * instances through this interface.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [ProtoContract]
    [ProtoInclude(301, typeof(BaseChildGameItem))]
    public interface IChildGameItem
    {
        int Id { get; set; }
        int ParentId { get; set; }
        int Index { get; set; }
    }
}
