/*
 * Holds the settings of one VIP level as protobuf and runtime-serializable data: level numbers, a
 * name enum, icons and text, multipliers, boost chances, a timer and a jackpot value, with no
 * logic.
 */
using ProtoBuf;
using System;
using Game = BeltaZo.Domain.Entities.GameplayData.Game;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable, ProtoContract]
    public class VIPLevel
    {
        [ProtoMember(1)]
        public int Level;
        [ProtoMember(2)]
        public VIPLevelName VipLevelName;
        [ProtoMember(3)]
        public string VipSpriteIcon;
        [ProtoMember(4)]
        public int UserLevel;
        [ProtoMember(5)]
        public float CreditPackageMultiplier;
        /// <summary>
        /// Display text is stored apart from the numeric value beside it, so editing a value such
        /// as CreditPackageMultiplier does not update its text; change both together.
        /// </summary>
        [ProtoMember(6)]
        public string CreditPackageMultiplierText;
        [ProtoMember(7)]
        public int DailyBonusTimer;
        [ProtoMember(8)]
        public string DailyBonusTimerText;
        [ProtoMember(9)]
        public float ChanceOfLegendaryBoost;
        [ProtoMember(10)]
        public string ChanceOfLegendaryBoostIcon;
        [ProtoMember(11)]
        public float ChanceOfCharmBoost;
        [ProtoMember(12)]
        public string ChanceOfCharmBoostIcon;
        [ProtoMember(13)]
        public int VIPCharmUpgrade;
        [ProtoMember(14)]
        public float RetentionCalendarCreditRewardMultiplier;
        [ProtoMember(15)]
        public long RetentionCalendarWheelJackpot;
        [ProtoMember(16)]
        public string DisplayName;
    }
}
