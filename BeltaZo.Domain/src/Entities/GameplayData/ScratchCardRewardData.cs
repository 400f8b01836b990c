using System.Collections.Generic;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.ProgJackpot;

namespace BeltaZo.Domain.Entities.GameplayData
{
    /// <summary>
    /// The outcome of one scratched card or slots spin, paid out by RewardService.GiveAllCardRewards.
    /// Not a ProtoContract: the serializer does not know this type.
    /// </summary>
    public class ScratchCardRewardData
    {
        public CardTypes CardType { get; set; }
        public int CardTier { get; set; }
        public int SlotsDatabaseId { get; set; }
        public bool IsCosmic { get; set; }
        public long CardCost { get; set; }

        public bool IsWinner { get; set; }
        public bool IsChestWinner { get; set; }
        public bool IsCardOnFire { get; set; }
        public bool ShowMoreSpinsScreen { get; set; }
        public long TotalWon { get; set; }
        public long ScratchFrenzyCardsAwarded { get; set; }

        public RewardEntry CardReward { get; set; }
        public List<long> SplitList { get; set; }
        public List<int> ScratchCardIndexes { get; set; }
        public List<int> MatchIndexes { get; set; }
        public IList<RewardEntry> ExtraWinRolls { get; set; }

        public List<RewardResult> BonusSpotRewards { get; set; }
        public BonusGameResult BonusGameResult { get; set; }
        public RewardResult CardLoot { get; set; }
        public RewardResult PerkReward { get; set; }
        public RewardResult CollectionSetRewardResult { get; set; }

        public List<JackpotWheelRewardEntry> JackpotRewards { get; set; }
        public JackpotWheelRewardEntry WinningJackpotReward { get; set; }
        public List<JackpotWheelRewardEntry> SlotsWheelRewards { get; set; }
        public JackpotWheelRewardEntry WinningSlotsWheelReward { get; set; }

        /// <summary>
        /// Extra entries granted with the card, e.g. items stolen back during a slotscraft spin.
        /// </summary>
        public List<RewardEntry> ExtraItems { get; set; }
        /// <summary>
        /// Rewards that land in the coin tray; nothing in this library pays them out.
        /// </summary>
        public List<RewardResult> CoinTrayLoot { get; set; }
        /// <summary>
        /// Sticker rewards that FinalResultsUpdate places on the reels.
        /// </summary>
        public List<RewardResult> SlotsStickers { get; set; }

        public List<long> CardRolledExp { get; set; }
        public int TotalCardRolledExp { get; set; }
        public int MatchExp { get; set; }
        public long SlotsExp { get; set; }
        public int PerkMultiplierXp { get; set; }
        public int TotalExp { get; set; }

        public ScratchCardRewardData()
        {
            // GiveAllCardRewards reads this without a null check; slots spins never fill it.
            CardRolledExp = new List<long>();
        }

        public void AddExtraItem(RewardEntry item)
        {
            if (ExtraItems == null)
                ExtraItems = new List<RewardEntry>();
            ExtraItems.Add(item);
        }

        public void AddCoinTrayLoot(RewardResult loot)
        {
            if (CoinTrayLoot == null)
                CoinTrayLoot = new List<RewardResult>();
            CoinTrayLoot.Add(loot);
        }

        public void AddSticker(RewardResult sticker)
        {
            if (SlotsStickers == null)
                SlotsStickers = new List<RewardResult>();
            SlotsStickers.Add(sticker);
        }
    }
}
