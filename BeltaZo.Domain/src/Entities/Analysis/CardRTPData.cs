/*
 * Holds per-card return-to-player breakdowns and formats them as indented text reports.
 * CardRTPData keeps the chance, expected value and RTP of each feature as plain doubles, plus
 * named ListRTPData groups. Each ListRTPData holds one RewardTypeRTPData per reward type, and each
 * of those keeps its individual reward entries. The PrintData calls nest the same way: a card
 * report ends with each group in TotalList, each group lists its reward types, and each type lists
 * its entries.
 */
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using System;

namespace BeltaZo.Domain.Entities.Analysis
{
    [Serializable]
    public class CardRTPData
    {
        public double CumulativeRTP;
        public double CumulativeCreditsEV;
        public double CumulativeBonusCreditsEV;
        public double FreeCardChance;

        public CardTypes CardType;
        public int CardTier;
        public int SlotsDatabaseId;

        public bool IsCosmic;

        public ScratchCardData CardData;

        public ListRTPData RewardEntryData;

        public ListRTPData CosmicRewardData;
        
        public ListRTPData ChestRewardData;

        public ListRTPData MysteryBoxData;

        public ListRTPData CharmRewardData;

        public List<ListRTPData> BonusSpotsData;

        public ListRTPData OverallBonusData;

        public ListRTPData PromoBoxData;
        
        public ListRTPData GoodRollData;
        
        public ListRTPData TotalData;

        public ScratchCardData Card;

        public ListRTPData CosmicOverallData;

        public ListRTPData PerkData;
        public List<RewardEntry> PerkEntries;

        public double BaseChance;
        public double BaseEV;
        public double BaseRTP;

        public double GoodRollEV;

        public double ChestTurnsToOpen;

        public double MysteryBoxChance;
        public double MysteryBoxEV;
        public double MysteryBoxRTP;
        public double MysteryBoxRewardChanceSum;

        public double PromoBoxChance;
        public double PromoBoxEV;
        public double PromoBoxRTP;

        public double MiniGameEV;
        public double MiniGameChance;
        public double MiniGameRTP;

        public double BonusSpotEV;
        public double BonusSpotChance;
        public double BonusSpotRTP;
        public double BonusSpotRewardsChanceSum;

        public double ChestChance;
        public double ChestEV;
        public double ChestRTP;

        public double SlotsSpinnerChance;
        public double SlotsSpinnerEV;
        public double SlotsSpinnerRTP;

        public double ChestLossChance;
        public double ChestLossEV;
        public double SlotsChestChance = 0;
        public double SlotsBonusChance = 0;

        public double OnFireChance;
        public double OnFireEV;
        public double OnFireRTP;

        public double PayoutMultiplierChance;
        public double PayoutMultiplierEV;
        public double PayoutMultiplierRTP;

        public double JackpotRTP;

        public double SmallJackpotWinRTP;

        public double ScratchFrenzyRTP;
        public double ScratchFrenzyRTPPerCard;
        public double ScratchFrenzyWinRTPPerCard;
        public double ScratchFrenzyNormalRTPPerCard;
        public double SlotsSratchFrenzyEVPerSpin;
        public double SlotsCreditsWinChance;

        public double CosmicRTP = 0;
        public double GemsChestRTP = 0;

        public List<ListRTPData> TotalList;

        /// <summary>
        /// Creates the listed groups empty so code filling them can add without null checks.
        /// PromoBoxData, GoodRollData, CardData and Card stay null until assigned.
        /// </summary>
        public CardRTPData()
        {
            PerkData = new ListRTPData();
            RewardEntryData = new ListRTPData();
            CosmicRewardData = new ListRTPData();
            ChestRewardData = new ListRTPData();
            MysteryBoxData = new ListRTPData();
            CharmRewardData = new ListRTPData();
            BonusSpotsData = new List<ListRTPData>();
            CosmicOverallData = new ListRTPData();
            OverallBonusData = new ListRTPData();
            TotalData = new ListRTPData();
            TotalList = new List<ListRTPData>();
            PerkEntries = new List<RewardEntry>();
        }

        /// <summary>
        /// Card must be set before calling, since the header and cosmic lines read Card.CardCost,
        /// Card.IsCosmic and Card.CosmicChance. The printed Cosmic flag comes from Card.IsCosmic,
        /// not from this object's IsCosmic field.
        /// </summary>
        public string PrintData()
        {
            string data = "";
            data = CardType.ToString() + " tier " + CardTier + " Bet: " + Card.CardCost + " Cosmic: " + Card.IsCosmic.ToString() + "\n";
            // The first lines round chances to 6 decimals and EV and RTP to 4; from the Bonus line
            // on, chances are rounded to 4 as well. For example, an EV of 0.123456 prints as
            // 0.1235.
            data += "Base: " + Math.Round(BaseChance, 6) + " EV: "+Math.Round(BaseEV,4) + " RTP: "+Math.Round(BaseRTP,4) + "\n";
            data += "Fire: " + Math.Round(OnFireChance, 6) + " EV: " + Math.Round(OnFireEV, 4) + " RTP: " + Math.Round(OnFireRTP, 4) + "\n";
            data += "PayoutMult: " + Math.Round(PayoutMultiplierChance, 6) + " EV: " + Math.Round(PayoutMultiplierEV, 4) + " RTP: " + Math.Round(PayoutMultiplierRTP, 4) + "\n";
            data += "GoodRoll: " + Math.Round(GoodRollEV, 4) + "\n";
            data += "Chest: " + Math.Round(ChestChance, 6) + " EV: " + Math.Round(ChestEV, 4) + " RTP: " + Math.Round(ChestRTP, 4) + " Turns: " + Math.Round(ChestTurnsToOpen,4) + "\n";
            data += "ChestLoss: " + Math.Round(ChestLossChance, 6) + " EV: " + Math.Round(ChestLossEV, 4) + "\n";
            data += "Bonus Chance: " + Math.Round(BonusSpotChance, 4) + " EV: " + Math.Round(BonusSpotEV, 4) + " RTP: " + Math.Round(BonusSpotRTP, 4) + "\n";
            data += "Mystery Chance: " + Math.Round(MysteryBoxChance, 4) + " EV: " + Math.Round(MysteryBoxEV, 4) + " RTP: " + Math.Round(MysteryBoxRTP, 4) + "\n";

            data += "Spinner Chance: " + Math.Round(SlotsSpinnerChance, 4) + " EV: " + Math.Round(SlotsSpinnerEV, 4) + " RTP: " + Math.Round(SlotsSpinnerRTP, 4) + "\n";
            data += "Minigame: " + Math.Round(MiniGameChance, 4) + " EV: " + Math.Round(MiniGameEV, 4) + " RTP: " + Math.Round(MiniGameRTP, 4) + "\n";
            data += "GemsChest: " + Math.Round(GemsChestRTP, 4) + "\n";

            data += "CosmicRTP: " + Math.Round(CosmicRTP, 4) + " Chance: "+Card.CosmicChance+"\n";
            data += "FreeChance: " + Math.Round(FreeCardChance, 4) + "\n";
            // CumulativeRTP prints at full precision, as Card.CosmicChance does on the cosmic
            // line.
            data += "Overall: " + CumulativeRTP + "\n";

            // Only TotalList groups are appended here. Any other ListRTPData field shows up only
            // if it was also added to TotalList, and a group with no reward data adds nothing.
            if (TotalList != null)
            {
                foreach (ListRTPData list in TotalList)
                {
                    data += list.PrintData();
                }
            }

            return data;
        }
    }

    [Serializable]
    public class ListRTPData
    {
        public string Name;

        public List<RewardTypeRTPData> RewardData;

        public string PrintData()
        {
            string data = "  List: " + Name + "\n";
            // A null or empty list returns an empty string, header included, so empty groups leave
            // no trace in a report.
            if (RewardData == null || RewardData.Count < 1)
                return "";
            foreach (RewardTypeRTPData rewardData in RewardData)
            {
                data += rewardData.PrintData();
            }
            return data;
        }

        public ListRTPData()
        {
            RewardData = new List<RewardTypeRTPData>();
        }
        /// <summary>
        /// Uses the first entry of the matching type. A missing type and a null list both give 0,
        /// so callers cannot tell absence from a true zero EV.
        /// </summary>
        public double GetExpectedValue(RewardType rewardType)
        {
            if (RewardData == null)
                return 0;
            RewardTypeRTPData data =RewardData.FirstOrDefault(x => x.RewardType == rewardType);
            if (data != null)
            {
                return data.ExpectedValue;
            }
            return 0;
        }

        /// <summary>
        /// Same lookup as GetExpectedValue, returning OverallProbability or 0.
        /// </summary>
        public double GetOverallProbability(RewardType rewardType)
        {
            if (RewardData == null)
                return 0;
            RewardTypeRTPData data = RewardData.FirstOrDefault(x => x.RewardType == rewardType);
            if (data != null)
            {
                return data.OverallProbability;
            }
            return 0;
        }

        /// <summary>
        /// Unlike the two getters above, a missing type gives null rather than 0, so the result
        /// must be checked before use.
        /// </summary>
        public RewardTypeRTPData GetData(RewardType rewardType)
        {
            if (RewardData == null)
                return null;
            return RewardData.FirstOrDefault(x => x.RewardType == rewardType);
        }
    }

    /// <summary>
    /// Statistics for one reward type within a group: entry count, probability range, overall
    /// probability, amount sum and EV, plus the entries themselves.
    /// </summary>
    [Serializable]
    public class RewardTypeRTPData
    {
        public RewardType RewardType;

        public long NumEntries;
        public double SmallestProbability;
        public double LargestProbability;
        public double OverallProbability;

        public long AmountSum;
        public double ExpectedValue;

        public List<RewardEntry> Entries;

        /// <summary>
        /// SmallestProbability starts at 1 and LargestProbability at 0, so until values are
        /// recorded the pair reads inverted, with smallest above largest.
        /// </summary>
        public RewardTypeRTPData()
        {
            SmallestProbability = 1;
            LargestProbability = 0;
            Entries = new List<RewardEntry>();
        }

        public string PrintData()
        {
            string data = "";
            string indent = "    ";
            // Type lines carry a four-space indent and entry lines six, which nests them under the
            // group's two-space List header.
            data += indent + RewardType + " Num: " + NumEntries + " Overall: " + Math.Round(OverallProbability, 4) + " Sum: " + AmountSum + " EV: " +Math.Round(ExpectedValue,4)+ "\n";
            if (Entries != null)
            {
                foreach (RewardEntry entry in Entries)
                {
                    // Per-entry EV is chance times amount, rounded to 4 decimals. For example, a
                    // chance of 0.05 on an amount of 200 prints EV: 10.
                    data += indent + "  Entry:"+ entry.RewardType + " -- " + Math.Round(entry.RewardChance,9) + " "+entry.RewardAmount + " EV: "+Math.Round(entry.RewardChance * entry.RewardAmount,4)+"\n";
                }
            }
            return data;
        }
    }
}
