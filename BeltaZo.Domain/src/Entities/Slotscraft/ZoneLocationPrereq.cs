/*
 * Links a zone location prerequisite to another location, an action type, an entity type and an
 * item id, with its own Id and ParentId, as protobuf fields 1 through 6.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [Serializable]
    [ProtoContract]
    public class ZoneLocationPrereq
    {
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public int ParentId { get; set; }
        [ProtoMember(3)]
        public int LinkedLocation { get; set; }
        [ProtoMember(4)]
        public LinkedActionType LinkedAction { get; set; }
        [ProtoMember(5)]
        public RewardType LinkedEntityType { get; set; }
        [ProtoMember(6)]
        public int LinkedItemId { get; set; }
    }
}
