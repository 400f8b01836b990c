/*
 * Holds one stage of a bonus game: its size, whammy and selection limits, the current and extra
 * reward lists, the reward choices, and one result per size. GetCreditReward and
 * GetNonCreditRewards split the current and extra rewards into a multiplied credit total and a
 * list of everything else, which BonusGameResult combines across stages. PrintData passes this
 * stage to each sized result so that result can mark the MaxSelect cut-off.
 */
using System.Collections.Generic;
using System.Text;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.BonusGame
{
    public class BonusGameStageResult
    {
        public int Stage;
        public int MinSize;
        public int MaxSize;
        public int MaxWhammy;
        public int OrigMaxWhammy;
        public int MaxSelect;
        public int OrigMaxSelect;
        public int StartSelect;
        public int ExtraSelect;

        public bool SetCustomMaxSelect = false;
        public bool StopGameOnWhammy = false;
        public List<RewardEntry> CurrentRewards;

        public List<RewardEntry> ExtraRewards;

        public List<RewardEntry> AllRewardChoices;

        public List<BonusGameSizedStageResult> Results;

        public int StartGlobalWhammyCount = 0;
        public int StartGlobalSelectCount = 0;
        public int EndGlobalWhammyCount = 0;
        public int EndGlobalSelectCount = 0;

        public int Multiplier = 1;
        public bool InstantWinNonCredit = false;

        /// <summary>
        /// Only Results and CurrentRewards are created here. ExtraRewards and AllRewardChoices stay
        /// null until assigned, which is why the methods below check them.
        /// </summary>
        public BonusGameStageResult()
        {
            Results = new List<BonusGameSizedStageResult>();
            CurrentRewards = new List<RewardEntry>();
        }

        /// <summary>
        /// Returns the first sized result with a matching Size, or null when none matches or
        /// Results is null.
        /// </summary>
        public BonusGameSizedStageResult GetSizeResult(int size)
        {
            if (Results == null)
                return null;

            foreach (BonusGameSizedStageResult result in Results)
            {
                if (result.Size == size)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Credits from both lists are summed, and each PayoutMultiplier above 1 in either list
        /// multiplies into one factor applied once at the end. For example, credits 40 and 10 with
        /// multipliers 2 and 3 give 50 × 6 = 300. Multipliers of 1 or less are skipped, and amounts
        /// are cast to int before multiplying.
        /// </summary>
        public long GetCreditReward()
        {
            long reward = 0;
            int multiplyTimes = 1;
            if (CurrentRewards != null)
            {
                foreach (RewardEntry entry in CurrentRewards)
                {
                    if (entry.RewardType == Entities.Enums.RewardType.Credits)
                    {
                        reward += entry.RewardAmount;
                    }
                    else if (entry.RewardType == Entities.Enums.RewardType.PayoutMultiplier && entry.RewardAmount > 1)
                    {
                        multiplyTimes *= (int)entry.RewardAmount;
                    }
                }
            }
            if (ExtraRewards != null)
            {
                foreach (RewardEntry entry in ExtraRewards)
                {
                    if (entry.RewardType == Entities.Enums.RewardType.Credits)
                    {
                        reward += entry.RewardAmount;
                    }
                    else if (entry.RewardType == Entities.Enums.RewardType.PayoutMultiplier && entry.RewardAmount > 1)
                    {
                        multiplyTimes *= (int)entry.RewardAmount;
                    }
                }
            }
            return reward * multiplyTimes;
        }

        public List<RewardEntry> GetNonCreditRewards()
        {
            List<RewardEntry> nonCreditRewards = new List<RewardEntry>();
            if (CurrentRewards != null)
            {
                foreach (RewardEntry entry in CurrentRewards)
                {
                    if (entry.RewardType != Entities.Enums.RewardType.Credits)
                    {
                        nonCreditRewards.Add(entry);
                    }
                }
            }
            // As with CurrentRewards, credit entries in ExtraRewards are left to
            // GetCreditReward.
            if (ExtraRewards != null)
            {
                foreach (RewardEntry entry in ExtraRewards)
                {
                    if (entry.RewardType != Entities.Enums.RewardType.Credits)
                    {
                        nonCreditRewards.Add(entry);
                    }
                }
            }
            return nonCreditRewards;
        }

        /// <summary>
        /// Writes the title, then every entry on one line joined by " ---- ". A null or empty title
        /// prints as NoTitle, and a null list prints the title alone.
        /// </summary>
        string PrintRewardList(string title, int depth, List<RewardEntry> list)
        {
            if (string.IsNullOrEmpty(title))
                title = "NoTitle";
            StringBuilder data = new StringBuilder();

            data.Append(BonusGamesData.AddSpaces(depth) + title + ": ");
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    RewardEntry entry = list[i];
                    if (i > 0)
                        data.Append(" ---- ");
                    data.Append(entry.PrintData());
                }
            }

            data.Append("\n");

            return data.ToString();
        }

        /// <summary>
        /// The header shows MaxWhammy and MaxSelect but not their Orig, Start or Extra
        /// counterparts.
        /// </summary>
        public string PrintData()
        {
            StringBuilder data = new StringBuilder();

            data.Append(BonusGamesData.AddSpaces(1) + "Stage: " + Stage + " MinSize: " + MinSize + " MaxSize: " + MaxSize + " MaxWhammy: " + MaxWhammy
                        +" MaxSelect: " + MaxSelect + "\n");

            data.Append(PrintRewardList("Current Rewards", 2, CurrentRewards));
            data.Append(PrintRewardList("Extra Rewards", 2, ExtraRewards));
            data.Append(PrintRewardList("All Choices", 2, AllRewardChoices));
   
            // Sized results follow the Results label directly, with no line break before the first
            // one.
            data.Append(BonusGamesData.AddSpaces(2) + "Results: ");
            if (Results != null)
            {
                foreach (BonusGameSizedStageResult result in Results)
                {
                    data.Append(result.PrintData(this));
                }
            }

            return data.ToString();
        }
    }
}
