using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using System;
using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    /// <summary>
    /// Per-user state for one zone, including its health, which ticks over time.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class ZoneStatus : BaseUserStatus
    {
        #region Serialized

        /// <summary>
        /// Active flag which determines whether or not the user currently has this zone open for interaction.
        /// </summary>
        [ProtoMember(50)]
        public bool Active { get; set; }

        [ProtoMember(51)]
        public ZonePurpose ZonePurpose { get; set; }

        /// <summary>
        /// Heroes this zone is assigned.
        /// </summary>
        [ProtoMember(52)]
        public List<int> Heroes { get; set; }

        [ProtoMember(53)]
        public long CurrentHealth { get; set; }

        [ProtoMember(54)]
        public long MaxHealth { get; set; }

        [ProtoMember(55)]
        public int CurrentLocationId { get; set; }

        [ProtoMember(56)]
        public DateTime LastHealthUpdate { get; set; }

        /// <summary>
        /// Used together with LastHealthUpdate and HealthTickPercent to step the health value.
        /// </summary>
        [ProtoMember(57)]
        public int HealthTickInterval { get; set; }

        [ProtoMember(58)]
        public float HealthTickPercent { get; set; }

        #endregion
    }
}
