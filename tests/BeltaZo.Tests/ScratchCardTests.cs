using System;
using System.Collections.Generic;
using BeltaZo.Domain;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services;
using CalvaDex.Shared.Infrastructure.Services;
using Xunit;

namespace BeltaZo.Tests
{
	public class ScratchCardTests
	{
		private const CardTypes Type = CardTypes.EmeraldMatchFive;

		// One card that always pays 50 credits at the base bet; tier 1 costs 10, tier 2 costs 20.
		// The 25-credit prize never wins; it only gives the 50 a second split option, so the win is
		// split in parts.
		private static Game MakeGame()
		{
			return new Game
			{
				BetTiers = new List<BetTier>
				{
					new BetTier { Id = 1, Amount = 10 },
					new BetTier { Id = 2, Amount = 20 },
				},
				ScratchCards = new List<ScratchCardData>
				{
					new ScratchCardData
					{
						CardType = Type,
						CardTier = 0,
						WinningNumbers = 3,
						MinNumber = 1,
						MaxNumber = 20,
						MaxSplitCount = 2,
						RewardEntries = new List<RewardEntry>
						{
							new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 50, RewardChance = 1f },
							new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 25, RewardChance = 0f },
						},
					},
				},
			};
		}

		// Get a tier-2 card, buy it, scratch it and pay it out.
		[Fact]
		public void PlayCardPaysOutItsWin()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			User user = Host.NewUser(game, true);
			ScratchCardService cards = ServiceFactory.GetInstance<ScratchCardService>();
			ScratchSummary summary = new ScratchSummary();

			// The card is scaled to tier 2 (twice the base bet) and cached.
			ScratchCardData card = cards.GetCard(user, game, Type, 2, 0, false, Host.Random());
			Assert.Equal(2, card.CardTier);
			Assert.Equal(20, card.CardCost);
			Assert.Equal(100, card.RewardEntries[0].RewardAmount);
			Assert.Same(card, cards.GetCard(user, game, Type, 2, 0, false, Host.Random()));

			// The bet is paid.
			Assert.True(cards.BuyCard(Type, 2, user, game));
			Assert.Equal(980, user.PlayerCredits);

			// The outcome is rolled; the user is not paid yet.
			ScratchCardRewardData result = cards.GetScratchCardRewardData(card, user, game, 0, null, Host.Random());
			Assert.True(result.IsWinner);
			Assert.Equal(100, result.CardReward.RewardAmount);
			Assert.Equal(100, SumOf(result.SplitList));
			// A four-way split from the half, tenth and twentieth of the prize still adds up to it.
			List<RewardEntry> parts = new List<RewardEntry> { new RewardEntry { RewardAmount = 50 }, new RewardEntry { RewardAmount = 10 }, new RewardEntry { RewardAmount = 5 } };
			Assert.Equal(100, SumOf(ServiceFactory.GetInstance<ScaleCardService>().CalculateSplits(100, 4, parts).SplitAmounts));
			Assert.Equal(3, result.MatchIndexes.Count);
			Assert.Equal(17, result.ScratchCardIndexes.Count);
			Assert.Equal(980, user.PlayerCredits);

			// The win is paid.
			ServiceFactory.GetInstance<RewardService>().GiveAllCardRewards(user, game, null, result, Host.Random(), summary);
			Assert.Equal(100, result.TotalWon);
			Assert.Equal(100, summary.Credits);
			Assert.Equal(1080, user.PlayerCredits);
		}

		// A high-roller type (above 10000) is built from the base card with its high-roller
		// prefab and charms.
		[Fact]
		public void GetCardBuildsHighRollerVariant()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			ScratchCardData template = game.ScratchCards[0];
			template.CardType = CardTypes.Tiki;
			template.CardPrefab = "Tiki";
			template.HighRollerCardPrefab = "HRTiki";
			template.CharmId = 5;
			template.HighRollerCharmId = 15;
			User user = Host.NewUser(game, true);

			ScratchCardData card = ServiceFactory.GetInstance<ScratchCardService>().GetCard(user, game, CardTypes.HRTiki, 2, 0, false, Host.Random());

			Assert.Equal(CardTypes.HRTiki, card.CardType);
			Assert.Equal("HRTiki", card.CardPrefab);
			Assert.Equal(15, card.CharmId);
			Assert.Equal(-1, card.HighRollerCharmId);
		}

		// No game or no template card gives no card; the minimum bet tier is never below 2.
		[Fact]
		public void GetCardWithoutGameOrTemplateGivesNull()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			User user = Host.NewUser(game, true);
			ScratchCardService cards = ServiceFactory.GetInstance<ScratchCardService>();

			Assert.Null(cards.GetCard(user, null, Type, 2, 0, false, Host.Random()));
			Assert.Null(cards.GetCard(user, game, CardTypes.Poker, 2, 0, false, Host.Random()));
			Assert.Equal(2, cards.GetMinBetTier(user, null, Type, 0, Host.Random()));
			Assert.Equal(2, cards.GetMinBetTier(user, game, Type, 0, Host.Random()));
		}

		// Too few credits, or free plays left on the card, and nothing is bought.
		[Fact]
		public void BuyCardRefusesWithoutCreditsOrWithFreePlays()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			User poor = Host.NewUser(game, true);
			poor.PlayerCredits = 19;
			User freePlayer = Host.NewUser(game, true);
			freePlayer.PlayerCardFreePlays[Type.ToString() + 2] = 1;
			ScratchCardService cards = ServiceFactory.GetInstance<ScratchCardService>();

			Assert.False(cards.BuyCard(Type, 2, poor, game));
			Assert.False(cards.BuyCard(Type, 2, freePlayer, game));

			Assert.Equal(19, poor.PlayerCredits);
			Assert.Equal(1000, freePlayer.PlayerCredits);
		}

		// A jackpot loot is dropped when the player has no jackpot status for the card.
		[Fact]
		public void ScratchDropsJackpotLootWithoutJackpotStatus()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			game.ScratchCards[0].CharmRewards = new List<RewardEntry>
			{
				new RewardEntry { RewardType = RewardType.ProgressiveJackpot, RewardAmount = 1, RewardChance = 1f },
			};
			User user = Host.NewUser(game, true);
			ScratchCardService cards = ServiceFactory.GetInstance<ScratchCardService>();
			ScratchCardData card = cards.GetCard(user, game, Type, 2, 0, false, Host.Random());

			ScratchCardRewardData result = cards.GetScratchCardRewardData(card, user, game, 0, null, Host.Random());

			Assert.Equal(RewardType.ProgressiveJackpot, Assert.Single(card.CharmRewards).RewardType);
			Assert.Null(result.CardLoot);
			Assert.Null(result.JackpotRewards);
			// The loot itself rolls the jackpot; it is the scratch that drops it.
			bool ftue;
			Assert.Equal(RewardType.ProgressiveJackpot, cards.GetCardLootReward(card, user, game, Host.Random(), out ftue).MainRewardEntry.RewardType);
		}

		// Without a card reward or bonus spots only the rolled experience is given.
		[Fact]
		public void GiveAllCardRewardsSkipsMissingRewards()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			User user = Host.NewUser(game, true);
			ScratchCardRewardData data = new ScratchCardRewardData { CardType = Type, CardTier = 2, CardRolledExp = new List<long> { 5, 7 } };

			ServiceFactory.GetInstance<RewardService>().GiveAllCardRewards(user, game, null, data, Host.Random(), null);

			Assert.Equal(1000, user.PlayerCredits);
			Assert.Equal(12, user.PlayerExperience);
			Assert.Equal(0, data.TotalWon);
		}

		// Bonus-game credits are paid once, as one sum, and are not counted in TotalWon; a
		// mystery box won in the bonus game pays what it holds.
		[Fact]
		public void GiveAllCardRewardsPaysBonusGameRewardsOnce()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			game.MysteryBoxRewards = new List<MysteryBoxReward>
			{
				new MysteryBoxReward { Id = 3, Rewards = new List<RewardEntry> { new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 25, RewardChance = 1f } } },
			};
			User user = Host.NewUser(game, true);
			BonusGameResult bonusGame = new BonusGameResult();
			bonusGame.GlobalRewards.Add(new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 40 });
			bonusGame.GlobalRewards.Add(new RewardEntry { RewardType = RewardType.Experience, RewardAmount = 3 });
			bonusGame.GlobalRewards.Add(new RewardEntry { RewardType = RewardType.MysteryBox, RewardItemId = 3, RewardAmount = 1 });
			ScratchCardRewardData data = new ScratchCardRewardData
			{
				CardType = Type,
				CardTier = 2,
				CardRolledExp = new List<long>(),
				BonusSpotRewards = new List<RewardResult>(),
				BonusGameResult = bonusGame,
			};

			ServiceFactory.GetInstance<RewardService>().GiveAllCardRewards(user, game, null, data, Host.Random(), null);

			Assert.Equal(1065, user.PlayerCredits);
			Assert.Equal(3, user.PlayerExperience);
			Assert.Equal(0, data.TotalWon);
		}

		// A blackjack card's first bonus spot, a mystery box with no chest roll, pays what the
		// box holds.
		[Fact]
		public void GiveAllCardRewardsPaysABlackjackBoxPrize()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			game.ScratchCards[0].CardType = CardTypes.BlackjackJokers;
			game.ScratchCards[0].MysteryBoxRewards = new List<RewardEntry>
			{
				new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 25, RewardChance = 1f },
			};
			User user = Host.NewUser(game, true);
			RewardResult spot = new RewardResult { MainRewardEntry = new RewardEntry { RewardType = RewardType.MysteryBox, RewardAmount = 1 } };
			ScratchCardRewardData data = new ScratchCardRewardData
			{
				CardType = CardTypes.BlackjackJokers,
				CardTier = 2,
				CardRolledExp = new List<long>(),
				BonusSpotRewards = new List<RewardResult> { spot },
			};

			ServiceFactory.GetInstance<RewardService>().GiveAllCardRewards(user, game, null, data, Host.Random(), null);

			Assert.Equal(1050, user.PlayerCredits);
			Assert.True(data.IsChestWinner);
		}

		// Each reward type lands in its own place on the user; a mystery box is only resolved.
		[Fact]
		public void GiveRewardAppliesEachRewardType()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			game.ScratchCards[0].MysteryBoxRewards = new List<RewardEntry>
			{
				new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 70, RewardChance = 1f },
			};
			game.LobbyItemGroups = new List<LobbyItemGroup>
			{
				new LobbyItemGroup { Id = 1, RequiredKeys = 0, LobbyItems = new List<LobbyItem>() },
				new LobbyItemGroup { Id = 2, RequiredKeys = 5, LobbyItems = new List<LobbyItem>() },
			};
			User user = Host.NewUser(game, true);
			RewardService rewards = ServiceFactory.GetInstance<RewardService>();
			MersenneTwister random = Host.Random();

			rewards.GiveReward(user, game, new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 30 }, random);
			rewards.GiveReward(user, game, new RewardEntry { RewardType = RewardType.Experience, RewardAmount = 8 }, random);
			rewards.GiveReward(user, game, new RewardEntry { RewardType = RewardType.CardUnlock, RewardItemId = (int)CardTypes.Poker }, random);
			rewards.GiveReward(user, game, new RewardEntry { RewardType = RewardType.BonusOnFireXCards, RewardAmount = 2 }, Type, 2, 0, false, random);
			rewards.GiveReward(user, game, new RewardEntry { RewardType = RewardType.ChestProgress, RewardAmount = 4 }, Type, 2, 0, false, random);
			RewardResult box = rewards.GiveReward(user, game, new RewardEntry { RewardType = RewardType.MysteryBox, RewardAmount = 1 }, Type, 2, 0, false, random);
			RewardResult keys = rewards.GiveReward(user, game, new RewardEntry { RewardType = RewardType.Key, RewardAmount = 5 }, random);

			Assert.Equal(1030, user.PlayerCredits);
			Assert.Equal(8, user.PlayerExperience);
			Assert.True(user.CardIsUnlocked(CardTypes.Poker));
			Assert.Equal(2, user.PlayerCardsOnFire[Type.ToString() + 2]);
			Assert.Equal(4, user.CardGems[ScaleCardService.GetGemQuantityId(Type, 2, 0)]);
			// The box's prizes are scaled with the card: 70 at the base bet is 140 at tier 2.
			Assert.Equal(140, box.ResultingRewardEntry.RewardAmount);
			Assert.Equal(5, user.KeysCollected);
			RewardEntry unlock = Assert.Single(keys.ResultingRewardList).MainRewardEntry;
			Assert.Equal(RewardType.LobbyUnlock, unlock.RewardType);
			Assert.Equal(2, unlock.RewardItemId);
		}

		// A ticket that may be redeemed grants its reward.
		[Fact]
		public void RedeemRewardTicketGivesItsReward()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			User user = Host.NewUser(game, true);
			RewardTicket ticket = new RewardTicket
			{
				UniqueId = "T1",
				RewardType = RewardType.Credits,
				RewardAmount = 250,
				StartDate = DateTime.UtcNow.AddDays(-1),
				EndDate = DateTime.UtcNow.AddDays(1),
				RedemptionsPerUser = 1,
			};

			Assert.True(ServiceFactory.GetInstance<DeepLinkingService>().CanRedeemTicket(ticket, user));
			RewardResult result = ServiceFactory.GetInstance<RewardService>().GiveRewardTicket(user, game, ticket, null, Host.Random());

			Assert.Equal(RewardType.Credits, result.MainRewardEntry.RewardType);
			Assert.Equal(1250, user.PlayerCredits);
		}

		// A random charm comes from the game's card charms, as a whole charm or a piece.
		[Fact]
		public void GiveRandomCharmGrantsACardCharm()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			game.UseCharms = true;
			game.ScratchCards[0].CharmId = 30;
			game.ScratchCards.Add(new ScratchCardData { CardType = CardTypes.Tiki, CharmId = 40 });
			game.Charms = new Charms { CharmsList = new List<Charm> { new Charm { CharmId = 30, CharmGroupId = 3 }, new Charm { CharmId = 40, CharmGroupId = 4 } } };
			User user = Host.NewUser(game, true);
			RewardService rewards = ServiceFactory.GetInstance<RewardService>();

			RewardEntry whole = rewards.GiveRandomCharm(user, game, Host.Random(), false);
			RewardEntry piece = rewards.GiveRandomCharm(user, game, Host.Random(), true);

			Assert.Contains(whole.RewardItemId, new[] { 30, 40 });
			Assert.Equal(1, user.PlayerCoins[whole.RewardItemId]);
			Assert.Equal(RewardType.CharmPiece, piece.RewardType);
			Assert.Equal(1, user.PlayerCoinPieces[piece.RewardItemId]);
		}

		// Null input gives no result; a jackpot without a status pays nothing; a ticket
		// outside its dates or used up cannot be redeemed.
		[Fact]
		public void GiveRewardAndCanRedeemTicketRefuseBadInput()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			User user = Host.NewUser(game, true);
			user.RedeemedRewardTickets = new List<RedeemedTicketEntry> { new RedeemedTicketEntry { RewardTicketId = "Used", TimesRedeemed = 2 } };
			RewardService rewards = ServiceFactory.GetInstance<RewardService>();
			DeepLinkingService links = ServiceFactory.GetInstance<DeepLinkingService>();
			RewardEntry credits = new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 30 };

			Assert.Null(rewards.GiveReward(null, game, credits, Host.Random()));
			Assert.Null(rewards.GiveReward(user, null, credits, Host.Random()));
			Assert.Null(rewards.GiveReward(user, game, null, Host.Random()));
			Assert.Null(rewards.GiveReward(user, game, credits, null));
			Assert.Equal(10000000L, rewards.GiveProgressiveJackpot(game.ScratchCards[0], user, game));
			Assert.Equal(1000, user.PlayerCredits);

			Assert.False(links.CanRedeemTicket(new RewardTicket { UniqueId = "Soon", StartDate = DateTime.UtcNow.AddDays(1) }, user));
			Assert.False(links.CanRedeemTicket(new RewardTicket { UniqueId = "Over", EndDate = DateTime.UtcNow.AddDays(-1) }, user));
			Assert.False(links.CanRedeemTicket(new RewardTicket { UniqueId = "Used", RedemptionsPerUser = 2 }, user));
		}

		// Wins are shown first in, first out; a higher win of a queued tier upgrades it.
		[Fact]
		public void WinQueueIsFirstInFirstOut()
		{
			Host.StartScratchers();
			RewardService rewards = ServiceFactory.GetInstance<RewardService>();
			WinEntry credits = rewards.CreateWinEntry(RewardType.Credits, 50, 0);
			WinEntry charm = rewards.CreateWinEntry(RewardType.Charm, 1, 7);
			RewardEntry mega = new RewardEntry { RewardAmount = 900 };

			rewards.QueueWinEntry(new WinEntry { WinType = WinEntry.WinTypes.BigWin, RewardEntry = new RewardEntry { RewardAmount = 300 } });
			rewards.QueueWinEntry(credits);
			rewards.QueueWinEntry(charm);
			rewards.QueueWinEntry(new WinEntry { WinType = WinEntry.WinTypes.MegaWin, RewardEntry = mega });

			Assert.Equal(WinEntry.WinTypes.Credits, credits.WinType);
			Assert.Equal(WinEntry.WinTypes.CharmWin, charm.WinType);
			WinEntry first = rewards.PeekWinEntries();
			Assert.Same(first, rewards.DequeueWinEntry());
			Assert.Equal(WinEntry.WinTypes.MegaWin, first.WinType);
			Assert.Same(mega, first.RewardEntry);
			Assert.Same(credits, rewards.DequeueWinEntry());
			Assert.Same(charm, rewards.DequeueWinEntry());
			Assert.False(rewards.HasWinEntries());
			Assert.Null(rewards.DequeueWinEntry());
		}

		// A null entry is ignored; a second win of the same type replaces the queued reward
		// unless forced in.
		[Fact]
		public void WinQueueIgnoresNullAndMergesSameType()
		{
			Host.StartScratchers();
			RewardService rewards = ServiceFactory.GetInstance<RewardService>();
			WinEntry first = rewards.CreateWinEntry(RewardType.Credits, 50, 0);
			WinEntry second = rewards.CreateWinEntry(RewardType.Credits, 60, 0);
			WinEntry forced = rewards.CreateWinEntry(RewardType.Credits, 70, 0);

			rewards.QueueWinEntry(null);
			Assert.False(rewards.HasWinEntries());
			rewards.QueueWinEntry(first);
			rewards.QueueWinEntry(second);
			rewards.QueueWinEntry(forced, true);

			Assert.Same(first, rewards.DequeueWinEntry());
			Assert.Equal(60, first.RewardEntry.RewardAmount);
			Assert.Same(forced, rewards.DequeueWinEntry());
			Assert.False(rewards.HasWinEntries());
		}

		// The store queue keeps every entry in order and ignores null.
		[Fact]
		public void StoreWinQueueKeepsEveryEntry()
		{
			Host.StartScratchers();
			RewardService rewards = ServiceFactory.GetInstance<RewardService>();
			WinEntry first = rewards.CreateWinEntry(RewardType.Credits, 50, 0);
			WinEntry second = rewards.CreateWinEntry(RewardType.Credits, 60, 0);

			rewards.QueueStoreWinEntry(null);
			Assert.False(rewards.HasStoreWinEntries());
			rewards.QueueStoreWinEntry(first);
			rewards.QueueStoreWinEntry(second);

			Assert.Same(first, rewards.PeekStoreWinEntries());
			Assert.Same(first, rewards.DequeueStoreWinEntry());
			Assert.Same(second, rewards.DequeueStoreWinEntry());
			Assert.False(rewards.HasStoreWinEntries());
		}

		private static long SumOf(List<long> values)
		{
			long sum = 0;
			foreach (long value in values)
			{
				sum += value;
			}
			return sum;
		}
	}
}
