/*
 * Plain data holder for one card's bet scaling, chances and payouts. The constructor presets the
 * loss and free chances and leaves the other members at zero or null.
 */
using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.GameplayData
{
    public class CardScalingData
    {
        public int MinBetSize { get; set; }
        public int BetTier { get; set; }
        public int CurrBetSize { get; set; }
        public int CardTypeId { get; set; }
        public int BetScale { get; set; }
        public double LossChance { get; set; }
        public double FreeChance { get; set; }
        public double CosmicPayout { get; set; }
        public double AveragePayout { get; set; }
        /// <summary>
        /// This starts null, and nothing here creates the list.
        /// </summary>
        public IList<int> XpActualValues { get; set; }
        public int SlotsDatabaseId { get; set; }
        public bool IsJackpotCard { get; set; }

		public CardScalingData()
		{
			LossChance = 0.75;
			FreeChance = 0.05;
		}
    }
}
