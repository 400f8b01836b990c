/*
 * Holds video ad limits, timings, credit amounts, level and credit gates, chances and purchase
 * bounds. Its field initializers serve as defaults and remain for any member the serialized data
 * leaves out.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable, ProtoContract]
    public class VideoAdData
    {
        [ProtoMember(1)]
        public int MaxCanBeShown = 5;

        [ProtoMember(2)]
        public float HoursForNewAd = 4;

        [ProtoMember(3)]
        public float MinutesBetweenAds = 1.5f;

        [ProtoMember(4)]
        public float BaseCredits = 2;

        [ProtoMember(5)]
        public float PerClickCredits = 0.25f;

        [ProtoMember(6)]
        public int ViewMultiplier = 5;

        [ProtoMember(7)]
        public int FirstParrotMinLevel = 1;

        [ProtoMember(8)]
        public int FirstParrotMinCredits = 50;

        [ProtoMember(9)]
        public float LoginViewChance = .5f;

        [ProtoMember(10)]
        public float LoginDailyBonusPercent = .2f;

        [ProtoMember(11)]
        public int FirstParrotMaxLevel = 1000;
        /// <summary>
        /// Min and max purchase amounts both default to .99, so the range is a single value unless
        /// the data sets them apart.
        /// </summary>
        [ProtoMember(12)]
        public float MinPurchaseAmount = .99f;
        [ProtoMember(13)]
        public float MaxPurchaseAmount = .99f;
        [ProtoMember(14)]
        public bool VideoAdAvailable = false;
    }
}
