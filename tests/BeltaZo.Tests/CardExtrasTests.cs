/*
 * Tests the ScratchCardService calls that roll extras on a card (a perk bonus, a collection set
 * item, card loot and the cosmic check), plus the RTP report of CardRTPAnalysisService. The first
 * test shows each roll gives back its reward but leaves the user's collection sets and bonus
 * credits untouched. The guards test feeds null or disabled input. The analysis tests build a
 * one-card game with two bet tiers and check the expected value and RTP of each tier.
 */
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.Analysis;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services;
using CalvaDex.Shared.Infrastructure.Services;
using Xunit;

namespace BeltaZo.Tests
{
	public class CardExtrasTests
	{
		/// <summary>
		/// A game with charms on and one Tiki collection set, id 4. Its only item, number 2, has a
		/// chance of 1, so every set roll picks that item.
		/// </summary>
		private static Game ExtrasGame()
		{
			Game game = new Game();
			game.UseCharms = true;
			game.CollectionSets = new List<CollectionSet>
			{
				new CollectionSet { Id = 4, CardType = CardTypes.Tiki, CollectionItems = new List<CollectionItem> { new CollectionItem { CollectionNumber = 2, RewardChance = 1f } } }
			};
			return game;
		}

		[Fact]
		public void CardExtrasAreRolledButNotGranted()
		{
			Host.StartScratchers();
			ScratchCardService cards = ServiceFactory.GetInstance<ScratchCardService>();
			Game game = ExtrasGame();
			User user = Host.NewUser(game, true);
			ScratchCardData card = new ScratchCardData { CardType = CardTypes.Tiki, CardTier = 2, CosmicChance = 0.5f };
			card.CharmRewards = new List<RewardEntry> { new RewardEntry { RewardType = RewardType.DailyBonusIncrease, RewardAmount = 50, RewardChance = 1f } };
			RewardEntry cardWin = new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 200 };
			// The perk multiplies credits by 1.5, so on the 200-credit card win the extra is 200 ×
			// 0.5 = 100, as asserted below.
			Perk perk = new Perk { m_Type = Perk.PerkType.MultiplierCredits, m_Value = 1.5f };

			RewardResult perkReward = cards.GetPerkReward(card, cardWin, user, game, perk, Host.Random());
			Assert.Equal(RewardType.Credits, perkReward.MainRewardEntry.RewardType);
			Assert.Equal(100, perkReward.MainRewardEntry.RewardAmount);

			RewardResult setItem = cards.GetCollectionSetItem(CardTypes.Tiki, 0, user, game, Host.Random());
			Assert.Equal(RewardType.CollectionSetItem, setItem.MainRewardEntry.RewardType);
			Assert.Equal(2, setItem.MainRewardEntry.RewardItemId);
			// The set id travels as text in Data, with the item number in RewardItemId.
			Assert.Equal("4", setItem.MainRewardEntry.Data);

			bool charmFTUE;
			RewardResult loot = cards.GetCardLootReward(card, user, game, Host.Random(), out charmFTUE);
			Assert.Equal(RewardType.DailyBonusIncrease, loot.MainRewardEntry.RewardType);
			Assert.Equal(50, loot.MainRewardEntry.RewardAmount);
			Assert.False(charmFTUE);

			// Setting the count played to NumberOfCardsForCosmicCard makes the next card due. With
			// a roll of 0f, the card's 0.5 CosmicChance then comes up cosmic.
			user.TotalScratchCardsPlayed = game.NumberOfCardsForCosmicCard;
			Assert.True(cards.IsNextCardCosmic(user, card, game, 0f, Host.Random()));

			// None of the rolls above may change the user: they only return what was won.
			Assert.Empty(user.CollectionSets);
			Assert.Empty(user.CardCollectedBonusCredits);
			Assert.Equal(0, user.PlayerExtraBonusCredits);
		}

		// No perk, no user or game, a card that cannot go cosmic, a daily bonus already taken on this card,
		// no card to roll extra wins on
		[Fact]
		public void CardExtrasGuards()
		{
			Host.StartScratchers();
			ScratchCardService cards = ServiceFactory.GetInstance<ScratchCardService>();
			Game game = ExtrasGame();
			User user = Host.NewUser(game, true);
			ScratchCardData card = new ScratchCardData { CardType = CardTypes.Tiki, CardTier = 2 };
			card.CharmRewards = new List<RewardEntry> { new RewardEntry { RewardType = RewardType.DailyBonusIncrease, RewardAmount = 50, RewardChance = 1f } };

			Assert.Null(cards.GetPerkReward(card, null, user, game, null, Host.Random()));
			Assert.Null(cards.GetCollectionSetItem(CardTypes.Tiki, 0, null, game, Host.Random()));
			Assert.Null(cards.GetCollectionSetItem(CardTypes.Tiki, 0, user, null, Host.Random()));

			user.TotalScratchCardsPlayed = game.NumberOfCardsForCosmicCard;
			// Same count, but a roll of 1f and a card whose CosmicChance is left at its default
			// give no cosmic card.
			Assert.False(cards.IsNextCardCosmic(user, card, game, 1f, Host.Random()));

			game.UseCharms = false;
			// Marks the Tiki tier 2 daily bonus as already taken; with charms also off, the loot
			// roll has nothing left to give.
			user.CardCollectedBonusCredits[RewardService.GetDailyBonusCollectedOnCardKey(CardTypes.Tiki, 2, 0)] = true;
			bool charmFTUE;
			Assert.Null(cards.GetCardLootReward(card, user, game, Host.Random(), out charmFTUE));
			// A null card must give an empty list, not null.
			Assert.Empty(ServiceFactory.GetInstance<RewardService>().GetExtraWinRolls(null, user, game, Host.Random()));
		}

		/// <summary>
		/// One EmeraldMatchFive card at tier 1 with a single 20-credit prize at chance 0.1, and bet
		/// tiers of 10 and 100.
		/// </summary>
		private static Game AnalysisGame()
		{
			Game game = new Game();
			game.BetTiers = new List<BetTier> { new BetTier { Id = 1, Amount = 10 }, new BetTier { Id = 2, Amount = 100 } };
			ScratchCardData card = new ScratchCardData { CardType = CardTypes.EmeraldMatchFive, CardTier = 1 };
			card.RewardEntries = new List<RewardEntry> { new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 20, RewardChance = 0.1f } };
			game.ScratchCards = new List<ScratchCardData> { card };
			return game;
		}

		[Fact]
		public void AnalyzeAllCardsReportsTheRTPOfEveryTier()
		{
			Host.StartScratchers();
			CardRTPAnalysisService analysis = ServiceFactory.GetInstance<CardRTPAnalysisService>();
			Game game = AnalysisGame();

			IList<CardRTPData> report = analysis.AnalyzeAllCards(game, null, 0, Host.Random());

			// The test expects four rows: a non-cosmic row for each of the two tiers, plus two
			// more that are filtered out below.
			Assert.Equal(4, report.Count);
			Assert.All(report, x => Assert.Equal(CardTypes.EmeraldMatchFive, x.CardType));
			CardRTPData lowTier = report.Single(x => x.CardTier == 1 && !x.IsCosmic);
			CardRTPData highTier = report.Single(x => x.CardTier == 2 && !x.IsCosmic);
			// Tier 1: EV is 20 × 0.1 = 2 and RTP is 2 / 10 = 0.2. Tier 2 bets ten times more, so
			// the prize is 200, EV is 20 and RTP is 20 / 100, again 0.2.
			Assert.Equal(2.0, lowTier.BaseEV, 4);
			Assert.Equal(0.2, lowTier.BaseRTP, 4);
			Assert.Equal(20.0, highTier.BaseEV, 4);
			Assert.Equal(0.2, highTier.BaseRTP, 4);
		}

		// No game, no bet tiers
		[Fact]
		public void AnalyzeAllCardsGuards()
		{
			Host.StartScratchers();
			CardRTPAnalysisService analysis = ServiceFactory.GetInstance<CardRTPAnalysisService>();
			Game game = AnalysisGame();
			game.BetTiers = null;

			// A null game, or a game with null BetTiers, must give an empty report, not null.
			Assert.Empty(analysis.AnalyzeAllCards(null, null, 0, Host.Random()));
			Assert.Empty(analysis.AnalyzeAllCards(game, null, 0, Host.Random()));
		}
	}
}
