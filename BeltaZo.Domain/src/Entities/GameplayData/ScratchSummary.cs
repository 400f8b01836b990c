/*
 * Collects totals from scratching: credits, experience, charm and charm piece counts, chest and
 * mystery box wins, frenzy values and a merged list of entity rewards.
 */
using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.GameplayData
{
    public class ScratchSummary
    {
        public long Credits { get; set; }
        public List<RewardResult> ChestWins { get; set; }
        public List<RewardResult> MysteryBoxWins { get; set; }
        public long TotalExp { get; set; }
        public Dictionary<int, int> Charms { get; set; }
        public Dictionary<int, int> CharmPieces { get; set; }
        public Dictionary<int, int> StartingCharmPiecesNumber { get; set; }
        public bool ShouldShowCharmPieceCombine { get; set; }
        public long ScratchFrenzyCards { get; set; }
        public long ScratchFrenzyMultiplier { get; set; }

        public List<RewardEntry> EntityRewards { get; set; }

        /// <summary>
        /// Every collection starts non-null and empty, and ScratchFrenzyMultiplier starts at 1
        /// rather than 0.
        /// </summary>
        public ScratchSummary()
        {
            Charms = new Dictionary<int, int>();
            CharmPieces = new Dictionary<int, int>();
            StartingCharmPiecesNumber = new Dictionary<int, int>();
            ChestWins = new List<RewardResult>();
            MysteryBoxWins = new List<RewardResult>();
            ScratchFrenzyCards = 0;
            ScratchFrenzyMultiplier = 1;
            EntityRewards = new List<RewardEntry>();
        }

        /// <summary>
        /// Appends a reward to EntityRewards, merging it into an existing entry
        /// with the same RewardType + RewardItemId by summing RewardAmount.
        /// </summary>
        public void AddEntityReward(RewardEntry entry)
        {
            if (entry == null) return;
            // EntityRewards has a public setter, so it may have been set to null after
            // construction.
            if (EntityRewards == null) EntityRewards = new List<RewardEntry>();
            foreach (var existing in EntityRewards)
            {
                // Stops at the first match and changes the stored entry object itself, so a caller
                // still holding a previously added entry sees its RewardAmount grow; adding 5 and
                // then 3 of the same type and item leaves one entry with 8.
                if (existing.RewardType == entry.RewardType
                    && existing.RewardItemId == entry.RewardItemId)
                {
                    existing.RewardAmount += entry.RewardAmount;
                    return;
                }
            }
            EntityRewards.Add(entry);
        }
    }
}
