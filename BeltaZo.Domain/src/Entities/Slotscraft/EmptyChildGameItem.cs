/*
 * Child game item that adds no members to BaseChildGameItem.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{ 
    [ProtoContract]
	public class EmptyChildGameItem : BaseChildGameItem
	{
	}
}
