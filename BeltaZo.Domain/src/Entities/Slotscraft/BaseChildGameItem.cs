/*
 * Root of the protobuf-net contract for child game items. The ProtoInclude tags let a stored item
 * come back as its concrete subtype, so each tag must stay unique and unchanged once data has been
 * written.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{    
	[System.Serializable, ProtoContract]
	[ProtoInclude(302, typeof(BaseSpell))]
    [ProtoInclude(303, typeof(Ingredient))]
    [ProtoInclude(304, typeof(SpawnItem))]
    [ProtoInclude(305, typeof(ZoneLocation))]
    [ProtoInclude(306, typeof(QuestObjective))]
    [ProtoInclude(307, typeof(VIPAttribute))]
    [ProtoInclude(308, typeof(PushNotificationTriggerType))]
    [ProtoInclude(309, typeof(QuestPrereq))]
	public class BaseChildGameItem : IChildGameItem
	{
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public int ParentId { get; set; }
        [ProtoMember(3)]
        public int Index { get; set; }
	}
}
