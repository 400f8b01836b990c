/*
 * Collects the outcome of one bonus game as a list of per-stage results plus game-wide rewards,
 * and derives totals from them. The credit and non-credit totals delegate to each
 * BonusGameStageResult, which applies its own payout multipliers, and then add the global rewards.
 * GetCreditsReward can also scale the whole sum by a multiplier found in the last stage. Lists can
 * be null, so the methods check each list before iterating.
 */
using System.Collections.Generic;
using System.Text;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.BonusGame
{
    public class BonusGameResult
    {
        public int BonusGameId;
        public int MaxStage;
        public int CurrStage;
        public long BetAmount = 2;
        public long BetRatio = 1;

        public int GlobalWhammyCount = 0;
        public int GlobalSelectCount = 0;

        public List<BonusGameStageResult> StageResults;
        public List<RewardEntry> GlobalRewards = new List<RewardEntry>();

        public BonusGameResult()
        {
            StageResults = new List<BonusGameStageResult>();
        }

        /// <summary>
        /// Returns the first stage whose Stage number matches, or null when none does or the list
        /// is null. It searches by Stage value, not by position.
        /// </summary>
        public BonusGameStageResult GetStageResult(int stage)
        {
            if (StageResults == null)
                return null;

            foreach (BonusGameStageResult result in StageResults)
            {
                if (result.Stage == stage)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Sums credits from every stage, each already scaled by that stage's own multipliers, then
        /// adds the global credit entries.
        /// </summary>
        public long GetCreditsReward()
        {
            long reward = 0;
            if (StageResults != null)
            {
                foreach (BonusGameStageResult result in StageResults)
                {
                    reward += result.GetCreditReward();
                }
            }
            if (GlobalRewards != null)
            {
                foreach (RewardEntry entry in GlobalRewards)
                {
                    if (entry.RewardType == Entities.Enums.RewardType.Credits)
                    {
                        reward += entry.RewardAmount;
                    }
                }
            }

            // also check for payout multiplier
            if (StageResults != null && StageResults.Count > 0)
            {
                // Only the last stage is checked, and only when its CurrentRewards holds exactly
                // one entry that is a PayoutMultiplier above 0; a multiplier of 1 leaves the total
                // unchanged. For example, stage credits of 100, a last stage holding only a
                // multiplier of 3, and a global 20 give (100 + 0 + 20) × 3 = 360.
                BonusGameStageResult lastStageResult = StageResults[StageResults.Count - 1];
                if (lastStageResult.CurrentRewards != null && lastStageResult.CurrentRewards.Count == 1)
                {
                    RewardEntry multiplier = lastStageResult.CurrentRewards[0];
                    if (multiplier.RewardType == Entities.Enums.RewardType.PayoutMultiplier && multiplier.RewardAmount > 0)
                    {
                        reward *= multiplier.RewardAmount;
                    }
                }
            }

            return reward;
        }

        /// <summary>
        /// Stage lists come from each stage's own filter, which leaves out credits from its current
        /// and extra rewards alike. Global rewards are filtered by type here.
        /// </summary>
        public List<RewardEntry> GetNonCreditRewards()
        {
            // Stage entries come first, in stage order, followed by the global non-credit entries.
            List<RewardEntry> nonCreditRewards = new List<RewardEntry>();
            if (StageResults != null)
            {
                foreach (BonusGameStageResult result in StageResults)
                {
                    List<RewardEntry> list = result.GetNonCreditRewards();
                    if (list != null)
                    {
                        foreach (RewardEntry entry in list)
                        {
                            nonCreditRewards.Add(entry);
                        }
                    }
                }
            }
            if (GlobalRewards != null)
            {
                foreach (RewardEntry entry in GlobalRewards)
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
        /// Writes a header line, then each stage's block followed by a blank line, then the global
        /// rewards. The Global Rewards heading appears whenever that list is non-null, even if it
        /// is empty.
        /// </summary>
        public string PrintData()
        {
            StringBuilder data = new StringBuilder();

            data.Append("Id: " + BonusGameId + " MaxStage: " + MaxStage + " CurrStage: " + CurrStage + " Bet: " + BetAmount + " Ratio: " + BetRatio + "\n");
            data.Append("Results\n");
            if (StageResults != null)
            {
                foreach (BonusGameStageResult result in StageResults)
                {
                    data.Append(result.PrintData() + "\n");
                }
            }
            if (GlobalRewards != null)
            {
                data.Append("Global Rewards:\n");
                foreach (RewardEntry entry in GlobalRewards)
                {
                    data.Append(entry.PrintData() + "\n");
                }
            }
            return data.ToString();
        }

        /// <summary>
        /// Unlike the filtered getters, returns every entry, credits and payout multipliers
        /// included. Stages come in order, with each stage's current rewards before its extra
        /// rewards, then the globals; AllRewardChoices are not included.
        /// </summary>
        public List<RewardEntry> GetAllRewards()
        {
            List<RewardEntry> rewards = new List<RewardEntry>();
            if (StageResults != null)
            {
                foreach (BonusGameStageResult result in StageResults)
                {
                    if (result.CurrentRewards != null)
                    {
                        foreach (RewardEntry entry in result.CurrentRewards)
                        {
                            rewards.Add(entry);
                        }
                    }
                    if (result.ExtraRewards != null)
                    {
                        foreach (RewardEntry entry in result.ExtraRewards)
                        {
                            rewards.Add(entry);
                        }
                    }
                }
            }
            if (GlobalRewards != null)
            {
                foreach (RewardEntry entry in GlobalRewards)
                {
                    rewards.Add(entry);
                }
            }
            return rewards;
        }
    }
}
