/*
 * Holds the configuration of one zone location as a child game item. It records the entity placed
 * there, cooldown values, spawn start and end times and a spawn duration, and a completion action
 * with its entity type, item id and amount. It also holds the prerequisite list, access and entity
 * amounts, a prefab name and conversation ids, all as protobuf members 50 through 68.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [Serializable]
    [ProtoContract]
    public class ZoneLocation : BaseChildGameItem
    {
        /// <summary>
        /// This field has no ProtoMember attribute and is marked [NonSerialized], so neither
        /// protobuf-net nor the binary formatter writes it; it reads back as zero after a round
        /// trip.
        /// </summary>
        [NonSerialized]
        public int ConnectedTrapIndex;

        #region Serialized

        [ProtoMember(50)]
        public RewardType EntityType { get; set; }
        [ProtoMember(51)]
        public int EntityItemId { get; set; }
        [ProtoMember(52)]
        public int Cooldown { get; set; }
        [ProtoMember(53)]
        public TimeSpan SpawnStartTime { get; set; }
        [ProtoMember(54)]
        public TimeSpan SpawnEndTime { get; set; }
        [ProtoMember(55)]
        public int SpawnDuration { get; set; }
        [ProtoMember(56)]
        public int MaxCooldown { get; set; }
        [ProtoMember(57)]
        public bool SpawnOnce { get; set; }
        [ProtoMember(58)]
        public LinkedActionType CompleteAction { get; set; }
        [ProtoMember(59)]
        public RewardType CompleteEntityType { get; set; }
        [ProtoMember(60)]
        public int CompleteItemId { get; set; }
        [ProtoMember(61)]
        public int CompleteAmount { get; set; }
        [ProtoMember(62)]
        public List<ZoneLocationPrereq> Prereqs { get; set; }
        [ProtoMember(63)]
        public int AccessAmount { get; set; }
        [ProtoMember(64)]
        public int EntityAmount { get; set; }
        [ProtoMember(65)]
        public string PrefabName { get; set; }
        [ProtoMember(66)]
        public bool RequireAllPrereqs { get; set; }
        [ProtoMember(67)]
        public int PreConversationId { get; set; }
        [ProtoMember(68)]
        public int PostConversationId { get; set; }

        #endregion

    }
}
