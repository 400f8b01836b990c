/*
 * Checks the bonus game services against the small game MakeGame builds: two stages, each one pick
 * from a board of three squares that pays only credits. Each test first runs a Host setup, then
 * builds the game and a user, and asks ServiceFactory for the service with bet tier 2, a bet of
 * 200. The tests cover each stage's reward range and board order, the null result on bad input,
 * and the Slotscraft service's smaller currency prizes.
 */
using System.Collections.Generic;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services;
using BeltaZo.Domain.Services.Slotscraft;
using CalvaDex.Shared.Infrastructure.Services;
using Xunit;

namespace BeltaZo.Tests
{
	public class BonusGameTests
	{
		/// <summary>
		/// Must match the Id given to the one bonus game in MakeGame.
		/// </summary>
		private const int BonusGameId = 5;
		/// <summary>
		/// Picks the tier whose Amount is Bet, so every reward range below is worked out from 200.
		/// </summary>
		private const int BetTierId = 2;
		private const long Bet = 200;

		[Fact]
		public void GenerateResults_PlaysEveryStage()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			User user = Host.NewUser(game, true);

			BonusGameResult result = ServiceFactory.GetInstance<BonusGameService>().GenerateResults(BonusGameId, game, user, CardTypes.SlotsYesFreeSpins, BetTierId, 1, Host.Random());

			Assert.Equal(BonusGameId, result.BonusGameId);
			Assert.Equal(Bet, result.BetAmount);
			Assert.Equal(2, result.MaxStage);
			Assert.Equal(2, result.StageResults.Count);
			long won = 0;
			for (int stage = 1; stage <= 2; stage++)
			{
				BonusGameStageResult stageResult = result.StageResults[stage - 1];
				Assert.Equal(stage, stageResult.Stage);
				// Stage n's table pays n + 2 bets, moved by up to two fifths of the bet.
				RewardEntry reward = Assert.Single(stageResult.CurrentRewards);
				Assert.Equal(RewardType.Credits, reward.RewardType);
				// Bet / 5 is 40, so the reward may move by up to 80: stage 1 (3 bets, 600) allows
				// 520 to 680, and stage 2 (4 bets, 800) allows 720 to 880.
				Assert.InRange(reward.RewardAmount, (stage + 2) * Bet - 2 * Bet / 5, (stage + 2) * Bet + 2 * Bet / 5);
				// Every credit amount must be a whole number of 40s, the fifth of the bet.
				Assert.Equal(0, reward.RewardAmount % (Bet / 5));
				// One board of three squares, the won one first, then the losers.
				BonusGameSizedStageResult board = Assert.Single(stageResult.Results);
				Assert.Equal(3, board.StageRewards.Count);
				Assert.Equal(reward.RewardAmount, board.StageRewards[0].RewardAmount);
				won += reward.RewardAmount;
			}
			// GetCreditsReward must add up the won squares of both stages and nothing else.
			Assert.Equal(won, result.GetCreditsReward());
		}

		[Fact]
		public void GenerateResults_WithUnknownGameCardOrTier_GivesNull()
		{
			Host.StartScratchers();
			Game game = MakeGame();
			User user = Host.NewUser(game, true);
			// Tier 3 bets less than the 2 a bonus game needs.
			game.BetTiers.Add(new BetTier { Id = 3, Amount = 1 });
			BonusGameService service = ServiceFactory.GetInstance<BonusGameService>();

			// 99 matches no bonus game; the only one has id 5.
			Assert.Null(service.GenerateResults(99, game, user, CardTypes.SlotsYesFreeSpins, BetTierId, 1, Host.Random()));
			Assert.Null(service.GenerateResults(BonusGameId, game, user, (CardTypes)1, BetTierId, 1, Host.Random()));
			Assert.Null(service.GenerateResults(BonusGameId, game, user, CardTypes.SlotsYesFreeSpins, 3, 1, Host.Random()));
			// A bet under five has no fifth to build credit squares from.
			game.BetTiers.Add(new BetTier { Id = 4, Amount = 4 });
			// In integer division 4 / 5 is 0, so there is no step left to size credit squares
			// with.
			Assert.Null(service.GenerateResults(BonusGameId, game, user, CardTypes.SlotsYesFreeSpins, 4, 1, Host.Random()));
		}

		[Fact]
		public void GenerateResults_InSlotscraft_ScalesCurrencyDown()
		{
			Host.StartSlotscraft();
			Game game = MakeGame();
			BonusGamesData bonus = game.BonusGames[0];
			// NonCreditRewardChance 1 and one non-credit reward per stage let the currency prize
			// below take the place of stage 1's credits, which is why a single Currency entry is
			// expected.
			bonus.MaxNonCreditRewards = "1 1";
			bonus.NonCreditRewardChance = 1;
			bonus.Rewards.Add(new BonusGamesReward { Stage = 1, RewardType = RewardType.Currency, RewardChance = 1, RewardAmount = 10, RewardItemId = 2 });
			User user = Host.NewUser(game, false);

			BonusGameResult result = ServiceFactory.GetInstance<SlotscraftBonusGameService>().GenerateResults(BonusGameId, game, user, CardTypes.SlotsYesFreeSpins, BetTierId, 1, Host.Random());

			// 10 per 100 bet is 20 at a bet of 200, and Slotscraft gives a tenth of low currency ids.
			RewardEntry reward = Assert.Single(result.StageResults[0].CurrentRewards);
			Assert.Equal(RewardType.Currency, reward.RewardType);
			Assert.Equal(2, reward.RewardItemId);
			Assert.Equal(2, reward.RewardAmount);
		}

		/// <summary>Bet tiers 1 and 2, one slots card and a two-stage bonus game of one pick on
		/// three squares, stage n paying n + 2 bets.</summary>
		private static Game MakeGame()
		{
			Game game = new Game();
			// Tier 1 is 100, the bet that the Slotscraft test's 10 per 100 bet is quoted against;
			// Bet is cast because Amount is an int.
			game.BetTiers = new List<BetTier> { new BetTier { Id = 1, Amount = 100 }, new BetTier { Id = BetTierId, Amount = (int)Bet } };
			game.ScratchCards = new List<ScratchCardData> { new ScratchCardData { CardType = CardTypes.SlotsYesFreeSpins, CardTier = 0 } };
			BonusGamesData bonus = new BonusGamesData();
			bonus.Id = BonusGameId;
			// Each string holds two space-separated values, one for each stage: three squares on
			// every board, one pick and no whammies.
			bonus.MinFillSize = "3 3";
			bonus.MaxFillSize = "3 3";
			bonus.MaxSelect = "1 1";
			bonus.MaxWhammy = "0 0";
			bonus.Rewards = new List<BonusGamesReward>
			{
				new BonusGamesReward { Stage = 1, RewardType = RewardType.Credits, RewardChance = 1, RewardAmount = 3 },
				new BonusGamesReward { Stage = 2, RewardType = RewardType.Credits, RewardChance = 1, RewardAmount = 4 },
			};
			game.BonusGames = new List<BonusGamesData> { bonus };
			return game;
		}
	}
}
