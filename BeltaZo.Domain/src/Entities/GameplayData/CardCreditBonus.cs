/*
 * Keeps a set of card type and tier pairs that carry a credit bonus. SetCardBonusEntry adds a pair
 * only when it is absent, so the list never holds duplicates, and HasCardCreditBonus reports
 * whether a pair is present.
 */
using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    public class CardCreditEntry
    {
        public BeltaZo.Domain.Entities.Enums.CardTypes CardType { get; set; }
        public int CardTier { get; set; }

    }

    [Serializable]
    public class CardCreditBonus
    {
        public List<CardCreditEntry> CardEntryList { get; set; }

        /// <summary>
        /// The bool argument is ignored, and every construction calls Initialize so the list exists
        /// before any lookup.
        /// </summary>
        public CardCreditBonus(bool init)
		{
			Initialize();
		}

		/// <summary>
		/// Replaces the list with a new empty one, which drops every recorded pair.
		/// </summary>
		public void Initialize()
		{
            CardEntryList = new List<CardCreditEntry>();
		}

        public bool HasCardCreditBonus(BeltaZo.Domain.Entities.Enums.CardTypes cardType, int cardTier)
        {
            CardCreditEntry entry = CardEntryList.Find(x => x.CardType == cardType && x.CardTier == cardTier);

            if (entry == null)
                return false;

            return true; 
        }

        public void SetCardBonusEntry(BeltaZo.Domain.Entities.Enums.CardTypes cardType, int cardTier)
        {
            // Setting the same type and tier twice leaves one entry.
            CardCreditEntry entry = CardEntryList.Find(x => x.CardType == cardType && x.CardTier == cardTier);

            if (entry == null)
            {
				CardCreditEntry newEntry = new CardCreditEntry();
				newEntry.CardType = cardType;
				newEntry.CardTier = cardTier;
				CardEntryList.Add(newEntry);
            }
        }
    }
}
