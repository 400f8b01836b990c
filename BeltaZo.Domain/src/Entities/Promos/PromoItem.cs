using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.GameplayData;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Promos
{
    /// <summary>
    /// Tags 1 to 17 identify each property in stored data, so keep them when renaming or reordering
    /// properties.
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class PromoItem
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }

        [ProtoMember(3)]
        public int MinLevel { get; set; }

        [ProtoMember(4)]
        public DateTime StartTime { get; set; }

        [ProtoMember(5)]
        public DateTime EndTime { get; set; }

        [ProtoMember(6)]
        public double ReplaceMysteryBoxPercent { get; set; }

        [ProtoMember(7)]
        public double ReplaceMysteryBoxTierIncrease { get; set; }

        /// <summary>
        /// A null list and an empty list both write no entries, so both come back as null after a
        /// round trip. Readers must handle null here and in MonetizationItems.
        /// </summary>
        [ProtoMember(8)]
        public List<RewardEntry> MysteryBoxRewards { get; set; }

        [ProtoMember(9)]
        public List<PromoMonetization> MonetizationItems { get; set; }

        [ProtoMember(10)]
        public string UnityPopopArt { get; set; }

        [ProtoMember(11)]
        public string UnityLootPopupArt { get; set; }

        [ProtoMember(12)]
        public string UnityPerkPopupArt { get; set; }

        [ProtoMember(13)]
        public string UnityMysteryBoxArt { get; set; }

        [ProtoMember(14)]
        public string FlashPopupArt { get; set; }

        [ProtoMember(15)]
        public string FlashMysteryBoxArt { get; set; }

        [ProtoMember(16)]
        public string FlashLootPopupArt { get; set; }

        [ProtoMember(17)]
        public string PopupClickTarget { get; set; }
    }
}
