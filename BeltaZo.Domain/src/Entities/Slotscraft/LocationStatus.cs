using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    /// <summary>
    /// Per-user state for one location: spawn and despawn times, counts, and completion.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class LocationStatus : BaseStatusChild
    {
        [ProtoMember(50)]
        public DateTime LastSpawnTime { get; set; }
        [ProtoMember(51)]
        public RewardType EntityType { get; set; }
        [ProtoMember(52)]
        public int EntityTypeId { get; set; }
        /// <summary>
        /// Stored as long, so entity values beyond the int range are kept.
        /// </summary>
        [ProtoMember(53)]
        public long EntityValue { get; set; }
        [ProtoMember(54)]
        public int SpawnTimes { get; set; }
        [ProtoMember(55)]
        public DateTime LastDespawnTime { get; set; }

        [ProtoMember(56)]
        public bool LocationUnlocked { get; set; }

        [ProtoMember(57)]
        public long CompleteAmount { get; set; }

        [ProtoMember(58)]
        public bool Complete { get; set; }

        [ProtoMember(59)]
        public int AccessTimes { get; set; }

        /// <summary>
        /// Index of the status that was created at the time of despawn for quest to be used for completing when stepping on location.
        /// </summary>
        [ProtoMember(60)]
        public int PreviousQuestId { get; set; }

        [ProtoMember(61)]
        public DateTime LastCooldownTime { get; set; }
    }
}
