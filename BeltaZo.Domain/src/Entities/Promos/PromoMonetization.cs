using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.GameplayData;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Promos
{
    [ProtoContract]
    [Serializable]
    public class PromoMonetization
    {
        [ProtoMember(1)]
        public string ProductId { get; set; }

        [ProtoMember(2)]
        public double RewardChance { get; set; }

        /// <summary>
        /// An empty Rewards list writes nothing and comes back null after serialization, so check
        /// for null before iterating.
        /// </summary>
        [ProtoMember(3)]
        public List<RewardEntry> Rewards { get; set; }

        [ProtoMember(4)]
        public string UnityCellImage { get; set; }

        [ProtoMember(5)]
        public string FlashCellImage { get; set; }
    }
}
