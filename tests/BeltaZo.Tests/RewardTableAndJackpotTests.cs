using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services;
using CalvaDex.Shared.Infrastructure.Services;
using Xunit;

namespace BeltaZo.Tests
{
	public class RewardTableAndJackpotTests
	{
		[Fact]
		public void RollRewardEntryPicksTheEntryThatOwnsTheRoll()
		{
			Host.StartScratchers();
			RewardService rewards = ServiceFactory.GetInstance<RewardService>();
			Game game = new Game();
			User user = Host.NewUser(game, true);
			RewardEntry never = new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 100, RewardChance = 0f };
			RewardEntry always = new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 700, RewardChance = 1f };

			// An entry with chance 0 is not picked while one with chance 1 is present.
			RewardEntry rolled = rewards.RollRewardEntry(new List<RewardEntry> { never, always }, user, game, Host.Random());

			Assert.Same(always, rolled);
		}

		// No list, an empty list, chances that are all zero, ingredient sets with no valid recipe
		[Fact]
		public void RollRewardEntryGuards()
		{
			Host.StartScratchers();
			RewardService rewards = ServiceFactory.GetInstance<RewardService>();
			Game game = new Game();
			User user = Host.NewUser(game, true);

			Assert.Null(rewards.RollRewardEntry(null, user, game, Host.Random()));
			Assert.Null(rewards.RollRewardEntry(new List<RewardEntry>(), user, game, Host.Random()));

			RewardEntry small = new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 100 };
			List<RewardEntry> zeroChances = new List<RewardEntry> { new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 300 }, small };
			// With every chance at zero, a roll still returns an entry; here the expected one is
			// the 100-credit entry.
			Assert.Same(small, rewards.RollRewardEntry(zeroChances, user, game, Host.Random()));

			// A recipe with MinLevel 50 and no results gives the ingredient-set entry nothing to
			// fill.
			game.Recipes = new List<Recipe> { new Recipe { Id = 1, MinLevel = 50, RecipeResults = new List<RecipeResult>() } };
			RewardEntry credits = new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 10, RewardChance = 1f };
			List<RewardEntry> withSet = new List<RewardEntry> { new RewardEntry { RewardType = RewardType.RecipeIngredientSet, RewardChance = 1f }, credits };
			Assert.Same(credits, rewards.RollRewardEntry(withSet, user, game, Host.Random()));
			// The unusable entry is removed from the caller's own list, so a shared table shrinks
			// after this roll.
			Assert.Single(withSet);
		}

		private static Game JackpotGame()
		{
			Game game = new Game();
			game.LobbyItemGroups = new List<LobbyItemGroup>
			{
				new LobbyItemGroup
				{
					Id = 1,
					LobbyItems = new List<LobbyItem>
					{
						new LobbyItem { ItemType = LobbyItemType.ScratchCard, CardType = CardTypes.Tiki },
						new LobbyItem { ItemType = LobbyItemType.ScratchCard, CardType = CardTypes.Poker },
						new LobbyItem { ItemType = LobbyItemType.ScratchCard, CardType = CardTypes.DeepSea }
					}
				}
			};
			// Both jackpots are active from a day ago to a day ahead, so they are live whenever
			// the test runs.
			DateTime now = DateTime.UtcNow;
			game.ProgressiveJackpots = new List<ProgressiveJackpot>
			{
				new ProgressiveJackpot { Id = 5, MinActiveDate = now.AddDays(-1), MaxActiveDate = now.AddDays(1), ActiveTime = 3600, CreditsPerSecond = 100, MinJackpotAmount = 1000000, MaxJackpotAmount = 2000000, CardPlacement = CardTypes.Tiki },
				new ProgressiveJackpot { Id = 6, MinActiveDate = now.AddDays(-1), MaxActiveDate = now.AddDays(1), ActiveTime = 3600, CreditsPerSecond = 100, MinJackpotAmount = 1000000, MaxJackpotAmount = 2000000, IsRandomlyPlaced = true, ResetOnCompletion = true }
			};
			return game;
		}

		[Fact]
		public void ProgressiveJackpotsArePlacedGrowAndReset()
		{
			Host.StartScratchers();
			ProgressiveJackpotService jackpots = ServiceFactory.GetInstance<ProgressiveJackpotService>();
			Game game = JackpotGame();
			User user = Host.NewUser(game, true);

			jackpots.InitProgJackpots(user, game, Host.Random());
			// A second init must not add statuses: two jackpots still give two.
			jackpots.InitProgJackpots(user, game, Host.Random());

			ProgressiveJackpotStatus fixedStatus = user.GetProgressiveJackpotStatus(5);
			ProgressiveJackpotStatus randomStatus = user.GetProgressiveJackpotStatus(6);
			Assert.Equal(2, user.ProgressiveJackpotStatuses.Count);
			Assert.Equal(CardTypes.Tiki, fixedStatus.CardType);
			Assert.Equal(ProgressiveJackpotStatus.JackpotTargets.Card, fixedStatus.JackpotTarget);
			// The randomly placed jackpot lands on a card from the lobby group, and Poker is the
			// card this roll yields.
			Assert.Equal(CardTypes.Poker, randomStatus.CardType);
			Assert.Equal(ProgressiveJackpotStatus.JackpotTargets.Card, randomStatus.JackpotTarget);
			Assert.Equal(1000000, fixedStatus.CurrentJackpotMin);
			Assert.Equal(2000000, fixedStatus.CurrentJackpotMax);

			fixedStatus.StartTime = DateTime.UtcNow.AddSeconds(-10);
			long amount = jackpots.GetCurrentJackpotAmount(5, user, game);
			// Ten seconds at 100 credits per second adds 1,000 to the 1,000,000 minimum. The extra
			// 100 in the range allows one more second to pass before the call.
			Assert.InRange(amount, 1001000, 1001100);
			fixedStatus.StartTime = DateTime.UtcNow.AddHours(-10);
			// Ten hours would add 3,600,000, so the amount stops at the 2,000,000 maximum.
			Assert.Equal(2000000, jackpots.GetCurrentJackpotAmount(5, user, game));

			randomStatus.StartTime = DateTime.UtcNow.AddMinutes(-30);
			// A reset counts one completion and restarts the clock at the current time.
			jackpots.ResetProgJackpot(6, user, game, Host.Random());
			Assert.Equal(1, randomStatus.TimesCompleted);
			Assert.InRange((DateTime.UtcNow - randomStatus.StartTime).TotalSeconds, 0, 5);
		}

		// Unknown jackpot, no status, an exception inside InitProgJackpots
		[Fact]
		public void ProgressiveJackpotGuards()
		{
			ListLog log = Host.StartScratchers();
			ProgressiveJackpotService jackpots = ServiceFactory.GetInstance<ProgressiveJackpotService>();
			Game game = JackpotGame();
			User user = Host.NewUser(game, true);

			// An unknown id and a known id with no user status both read as 0.
			Assert.Equal(0, jackpots.GetCurrentJackpotAmount(99, user, game));
			Assert.Equal(0, jackpots.GetCurrentJackpotAmount(5, user, game));

			ProgressiveJackpotStatus status = new ProgressiveJackpotStatus { ProgressiveJackpotId = 5, CardType = CardTypes.Tiki, JackpotTarget = ProgressiveJackpotStatus.JackpotTargets.Card };
			user.ProgressiveJackpotStatuses.Add(status);
			// Null lobby groups make placement fail inside InitProgJackpots. The error is logged
			// rather than thrown, and the existing status is kept.
			game.LobbyItemGroups = null;
			jackpots.InitProgJackpots(user, game, Host.Random());
			Assert.Contains(log.Messages, x => x.StartsWith("PROGRESSIVE JACKPOT ERROR"));
			Assert.Same(status, user.ProgressiveJackpotStatuses.Single());
		}

		[Fact]
		public void SpinWheelIsFilledAndOneSpaceWins()
		{
			Host.StartScratchers();
			ScratchCardService cards = ServiceFactory.GetInstance<ScratchCardService>();
			Game game = new Game();
			User user = Host.NewUser(game, true);
			ScratchCardData card = new ScratchCardData { CardType = CardTypes.Tiki, CardCost = 100 };
			ScratchCardRewardData rewards = new ScratchCardRewardData();

			// The regular wheel has eight spaces with ids 1 to 8 and chances adding to 1, and the
			// winner is one of them.
			cards.SetupRegularSpinWheel(card, rewards, user, game, Host.Random());

			List<JackpotWheelRewardEntry> wheel = rewards.SlotsWheelRewards;
			Assert.Equal(8, wheel.Count);
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, wheel.Select(x => x.Id));
			Assert.Equal(1000, wheel[0].Reward.RewardAmount);
			Assert.Equal(RewardType.Credits, wheel[1].Reward.RewardType);
			Assert.Equal(500, wheel[1].Reward.RewardAmount);
			Assert.Equal(RewardType.Pack, wheel[3].Reward.RewardType);
			Assert.Equal(500, wheel[7].Reward.RewardAmount);
			Assert.Equal(4, wheel.Count(x => x.Reward.RewardType == RewardType.Charm));
			Assert.Equal(1.0, wheel.Sum(x => x.RewardChance), 4);
			Assert.Contains(rewards.WinningSlotsWheelReward, wheel);

			// On the jackpot wheel, the first space is the progressive jackpot and the credit
			// spaces come in the order 200, 1000, 500.
			List<JackpotWheelRewardEntry> jackpotWheel = cards.SetupJackpotRewards(card, game, user, 0, Host.Random());
			Assert.Equal(8, jackpotWheel.Count);
			Assert.Equal(RewardType.ProgressiveJackpot, jackpotWheel[0].Reward.RewardType);
			Assert.Equal(10000000, jackpotWheel[0].Reward.RewardAmount);
			Assert.Equal(new long[] { 200, 1000, 500 }, jackpotWheel.Where(x => x.Reward.RewardType == RewardType.Credits).Select(x => x.Reward.RewardAmount));
			Assert.Equal(1.0, jackpotWheel.Sum(x => x.RewardChance), 4);
		}

		// A missing argument leaves the rewards alone or gives the default wheel
		[Fact]
		public void SpinWheelGuards()
		{
			Host.StartScratchers();
			ScratchCardService cards = ServiceFactory.GetInstance<ScratchCardService>();
			Game game = new Game();
			User user = Host.NewUser(game, true);
			ScratchCardRewardData rewards = new ScratchCardRewardData();

			// Without a card, the regular wheel is left unset, while the jackpot wheel still comes
			// back with eight charm spaces.
			cards.SetupRegularSpinWheel(null, rewards, user, game, Host.Random());
			Assert.Null(rewards.SlotsWheelRewards);
			Assert.Null(rewards.WinningSlotsWheelReward);

			List<JackpotWheelRewardEntry> wheel = cards.SetupJackpotRewards(null, game, user, 0, Host.Random());
			Assert.Equal(8, wheel.Count);
			Assert.All(wheel, x => Assert.Equal(RewardType.Charm, x.Reward.RewardType));
		}
	}
}
