using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Promos
{
    /// <summary>
    /// One quick sale offer as the game shows it; QuickSaleId points at a QuickSaleData in
    /// Game.Promos.
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class QuickSaleItem
    {
        /// <summary>
        /// Tags 1 to 28 are fixed wire identities. Give new properties unused numbers rather than
        /// shifting existing ones.
        /// </summary>
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public int QuickSaleId { get; set; }

        [ProtoMember(3)]
        public string Filename { get; set; }

        [ProtoMember(4)]
        public string ScreenName { get; set; }

        [ProtoMember(5)]
        public FlashSaleScreenType ScreenType { get; set; }

        [ProtoMember(6)]
        public SaleButtonColor ButtonColor { get; set; }

        [ProtoMember(7)]
        public bool ShowCountdown { get; set; }

        [ProtoMember(8)]
        public bool OneTime { get; set; }

        /// <summary>
        /// Min and max pairs are stored as given; nothing here checks that a min is not above its
        /// max.
        /// </summary>
        [ProtoMember(9)]
        public int MinPurchaseSum { get; set; }

        [ProtoMember(10)]
        public int MaxPurchaseSum { get; set; }

        [ProtoMember(11)]
        public int MinLevel { get; set; }

        [ProtoMember(12)]
        public int MaxLevel { get; set; }

        [ProtoMember(13)]
        public int Priority { get; set; }

        [ProtoMember(14)]
        public int ScratchCharmId { get; set; }

        [ProtoMember(15)]
        public int NumRewardRolls { get; set; }

        [ProtoMember(16)]
        public int MinGuaranteedRewards { get; set; }

        [ProtoMember(17)]
        public RewardType LeftRewardType { get; set; }

        [ProtoMember(18)]
        public int LeftRewardId { get; set; }

        [ProtoMember(19)]
        public string LeftRewardDescription { get; set; }

        [ProtoMember(20)]
        public int AnimationId { get; set; }

        [ProtoMember(21)]
        public DateTime StartTime { get; set; }

        [ProtoMember(22)]
        public DateTime EndTime { get; set; }

        [ProtoMember(23)]
        public bool IsActiveInGame { get; set; }

        [ProtoMember(24)]
        public bool IsActiveInDeepLink { get; set; }

        /// <summary>
        /// An empty Rewards list writes no entries and reads back as null, so consumers must handle
        /// null.
        /// </summary>
        [ProtoMember(25)]
        public List<RewardEntry> Rewards { get; set; }

        [ProtoMember(26)]
        public int TimesShownBeforeCooldown { get; set; }

        [ProtoMember(27)]
        public int TimesShownCooldownLength { get; set; }

        [ProtoMember(28)]
        public int LeftRewardCollectionSet { get; set; }
    }
}
