/*
 * Runs the slots service through a spin the way the host plays one, and checks the reels, the pay
 * and the simulation counts against numbers worked out from a small fixed machine. MakeGame builds
 * a 3x3 machine with three symbols that pay only for three in a line. PlaySpin starts the
 * scratchers or Slotscraft setup, deals a slots card, then runs CreateSlotsData,
 * AfterCreateAllSlotsData and GetSlotsResult on one seeded generator, and the Spin record carries
 * each piece to the asserts. ShownPay and Shown work out the pay again from the stop indexes
 * alone, so the service's total is checked against a separate count.
 */
using System.Collections.Generic;
using BeltaZo.Domain;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services;
using BeltaZo.Domain.Services.Slotscraft;
using CalvaDex.Shared.Infrastructure.Services;
using Xunit;

namespace BeltaZo.Tests
{
	public class SlotsTests
	{
		/// <summary>
		/// The bet tier the card is dealt at; MakeGame gives this tier an amount of CardCost, so
		/// every spin bets 200.
		/// </summary>
		private const int CardTier = 2;
		/// <summary>
		/// The cost of a tier-2 card. Pays in these tests scale by CardCost / 100, so a payout of
		/// 50 becomes 100.
		/// </summary>
		private const long CardCost = 200;

		/// <summary>One spin as the host plays it: a card, the machine's data, then the spin.</summary>
		private class Spin
		{
			public Game Game;
			public User User;
			public SlotsVersion Version;
			public ScratchCardData Card;
			/// <summary>
			/// Made from Card by CreateSlotsData; Shown reads its Reels at the stop indexes in
			/// Result.
			/// </summary>
			public SlotsData Data;
			public ScratchCardRewardData Rewards;
			public SlotsResult Result;
		}

		[Fact]
		public void CreateSlotsData_BuildsReelsAndPaysFromTheSymbols()
		{
			Host.StartScratchers();
			Game game = MakeGame(RewardType.Credits);
			User user = Host.NewUser(game, true);
			MersenneTwister random = Host.Random();
			// The card is dealt before the machine data, because CreateSlotsData takes the card as
			// input.
			ScratchCardData card = ServiceFactory.GetInstance<ScratchCardService>().GetCard(user, game, CardTypes.SlotsYesFreeSpins, CardTier, 1, false, random);

			SlotsService slots = ServiceFactory.GetInstance<SlotsService>();
			SlotsData data = slots.CreateSlotsData(game, user, card, game.SlotsVersions[0], random);

			// MakeGame's ColumnHeights "3 3 3" give three columns of three rows.
			Assert.Equal(3, data.Columns);
			Assert.Equal(3, data.Rows);
			for (int i = 0; i < data.Columns; i++)
			{
				// Counts "3 3 3" put three of each symbol on every reel.
				Assert.Equal(9, data.Reels[i].Count);
				// Symbol 11 is checked here; symbols 12 and 13 have the same counts.
				Assert.Equal(3, data.Reels[i].FindAll(x => x.SymbolId == 11).Count);
				// A stop index points into the 9-cell reel, so it lies in 0..8.
				Assert.InRange(data.CurrReelIndexes[i], 0, 8);
			}
			// Three of symbol 11 pay 50 per 100 bet, so 100 at a cost of 200.
			Assert.Equal(CardCost, data.CurrentBetAmount);
			// GetWinAmount(2) reads the third entry of Payouts "0 0 50", which is the pay for
			// three in a line.
			Assert.Equal(100, data.GetPayoutLineFromSymbolId(11).GetWinAmount(2));
			// The middle row straight across is expected among the generated win lines.
			Assert.Contains(data.WinLines, x => x.WinRows[0] == 1 && x.WinRows[1] == 1 && x.WinRows[2] == 1);
			Assert.NotEmpty(data.RowWinLines[0]);
			// A mirror transfer pairs the last column with the first.
			data.TransferType = SlotsTransferType.Mirror;
			Assert.Equal(0, slots.GetMirrorColumn(data, 2));
			// Clearing drops an overlay whose matches are used up and keeps one with a match left.
			data.OverlaysRowCol[0, 0] = new SlotsSymbolCell { MaxMatches = 2, MatchesLeft = 0 };
			data.OverlaysRowCol[0, 1] = new SlotsSymbolCell { MaxMatches = 2, MatchesLeft = 1 };
			data.StartClearOverlays();
			Assert.Null(data.OverlaysRowCol[0, 0]);
			Assert.NotNull(data.OverlaysRowCol[0, 1]);
		}

		[Fact]
		public void CreateSlotsData_WithoutCard_GivesEmptyData()
		{
			Host.StartScratchers();
			Game game = MakeGame(RewardType.Credits);
			User user = Host.NewUser(game, true);

			// A null card still gives back a SlotsData object, just without reels.
			SlotsData data = ServiceFactory.GetInstance<SlotsService>().CreateSlotsData(game, user, null, game.SlotsVersions[0], Host.Random());

			Assert.NotNull(data);
			Assert.Null(data.Reels);
		}

		[Fact]
		public void GetSlotsResult_PaysTheLinesTheReelsShow()
		{
			Spin spin = PlaySpin(false, 42);

			// ShownPay also asserts the result's line count, so a wrong set of lines fails even
			// when the total happens to match.
			long pay = ShownPay(spin);
			Assert.True(pay > 0);
			Assert.Equal(3, spin.Result.ReelIndexes.Length);
			// After the spin, the data's current indexes must equal the result's stop indexes.
			Assert.Equal(spin.Result.ReelIndexes, spin.Data.CurrReelIndexes);
			Assert.All(spin.Result.FinalPayoutLines, x => Assert.Equal(RewardType.Credits, x.RewardType));
			// With Credits as the pay type, the whole line pay goes into the card reward.
			Assert.Equal(pay, spin.Rewards.CardReward.RewardAmount);
			Assert.Equal(RewardType.Credits, spin.Rewards.CardReward.RewardType);
			Assert.True(spin.Rewards.IsWinner);

			// The same seed gives the same spin.
			Spin again = PlaySpin(false, 42);
			// One generator seeded with 42 feeds the card, the reels and the spin in PlaySpin, so
			// using the same seed again must give the same stops and the same pay.
			Assert.Equal(spin.Result.ReelIndexes, again.Result.ReelIndexes);
			Assert.Equal(pay, again.Rewards.CardReward.RewardAmount);
		}

		[Fact]
		public void GetResultFromInitialIndexes_LineOfWildsPaysTheWildLine()
		{
			Host.StartScratchers();
			Game game = MakeGame(RewardType.Credits);
			SlotsVersion version = game.SlotsVersions[0];
			// One wild per reel makes each reel 10 cells long and gives every reel a stop with the
			// wild in it.
			version.SymbolData.Add(new SlotsSymbolData { SymbolId = SlotsService.SingleWildId, Counts = "1 1 1" });
			User user = Host.NewUser(game, true);
			MersenneTwister random = Host.Random();
			SlotsService slots = ServiceFactory.GetInstance<SlotsService>();
			ScratchCardData card = ServiceFactory.GetInstance<ScratchCardService>().GetCard(user, game, CardTypes.SlotsYesFreeSpins, CardTier, version.Id, false, random);
			SlotsData data = slots.CreateSlotsData(game, user, card, version, random);
			// Every reel stops with its wild on the top row.
			int[] indexes = new int[3];
			for (int i = 0; i < 3; i++)
			{
				// Using the wild's own cell as the stop index puts the wild in row 0, since Shown
				// reads (index + row) % count.
				indexes[i] = data.Reels[i].FindIndex(x => x.SymbolId == SlotsService.SingleWildId);
			}

			// The given indexes are used as the stop instead of a random one.
			SlotsResult result = slots.GetResultFromInitialIndexes(indexes, game, user, data, version, card, new ScratchCardRewardData(), null, false, random);

			// The full-wild line pays a fifth of the bet per 100, so 40 at a cost of 200.
			SlotsFinalPayoutOnLine wildLine = Assert.Single(result.FinalPayoutLines, x => x.Rows[0] == 0 && x.Rows[1] == 0 && x.Rows[2] == 0);
			Assert.Equal(SlotsService.FullWildPayoutSymbolId, wildLine.SymbolId);
			Assert.Equal(40, wildLine.RewardAmount);
		}

		[Fact]
		public void GetSlotsResult_InSlotscraft_PaysTheCurrencyTheReelsShow()
		{
			Spin spin = PlaySpin(true, 42);

			Assert.IsType<SlotscraftService>(ServiceFactory.GetInstance<SlotsService>());
			long pay = ShownPay(spin);
			Assert.True(pay > 0);
			// Currency id 2 is the RewardItemId that MakeGame sets for a Currency machine, so the
			// whole pay is booked under key 2.
			Assert.Equal(pay, spin.Result.CurrencyQuantities[2]);
			// In Slotscraft the pay goes to the currency quantities, and no card reward is made.
			Assert.Null(spin.Rewards.CardReward);
		}

		// A chest line on a machine with a custom bonus game plays it; in Slotscraft the setup's
		// bonus game service pays a tenth of low currency ids.
		[Fact]
		public void GetSlotsResult_InSlotscraft_PlaysTheCustomBonusGameTheSlotscraftWay()
		{
			Game game = MakeGame(RewardType.ChestProgress);
			// Extra "5" is the Id of the bonus game added below.
			game.SlotsVersions[0].SymbolData.Add(new SlotsSymbolData { SymbolId = SlotsService.CustomBonusGameId, Counts = "0 0 0", Payouts = "0 0 0", Extra = "5" });
			// NonCreditRewardChance and MaxNonCreditRewards let a non-credit reward be picked; the
			// test expects exactly one reward, and it is the currency one.
			BonusGamesData bonus = new BonusGamesData { Id = 5, MinFillSize = "3", MaxFillSize = "3", MaxSelect = "1", MaxWhammy = "0", MaxNonCreditRewards = "1", NonCreditRewardChance = 1 };
			bonus.Rewards = new List<BonusGamesReward>
			{
				new BonusGamesReward { Stage = 1, RewardType = RewardType.Credits, RewardChance = 1, RewardAmount = 3 },
				new BonusGamesReward { Stage = 1, RewardType = RewardType.Currency, RewardChance = 1, RewardAmount = 10, RewardItemId = 2 },
			};
			game.BonusGames = new List<BonusGamesData> { bonus };

			// Passing the game in skips MakeGame, so these symbols pay ChestProgress, not
			// currency.
			Spin spin = PlaySpin(true, 42, game);

			// 10 per 100 bet is 20 at a bet of 200, and a tenth of that is 2.
			RewardEntry reward = Assert.Single(spin.Rewards.BonusGameResult.StageResults[0].CurrentRewards);
			Assert.Equal(RewardType.Currency, reward.RewardType);
			Assert.Equal(2, reward.RewardAmount);
		}

		[Fact]
		public void GetSlotsResult_WithMissingOrMismatchedInput_GivesEmptyResult()
		{
			Spin spin = PlaySpin(false, 42);
			SlotsService slots = ServiceFactory.GetInstance<SlotsService>();

			SlotsResult noData = slots.GetSlotsResult(spin.Game, spin.User, null, spin.Version, spin.Card, new ScratchCardRewardData(), null, true, Host.Random());
			SlotsResult shortIndexes = slots.GetResultFromInitialIndexes(new int[] { 0, 0 }, spin.Game, spin.User, spin.Data, spin.Version, spin.Card, new ScratchCardRewardData(), null, true, Host.Random());

			// Null slots data and two stop indexes for three reels both give a result object with
			// no indexes and no lines.
			Assert.Null(noData.ReelIndexes);
			Assert.Null(noData.FinalPayoutLines);
			Assert.Null(shortIndexes.ReelIndexes);
			Assert.Null(shortIndexes.FinalPayoutLines);
		}

		[Fact]
		public void GetAssetBundleNames_NamesTheVersionReelsAndFreeSpinsVersion()
		{
			Host.StartScratchers();
			Game game = MakeGame(RewardType.Credits);
			User user = Host.NewUser(game, true);
			SlotsVersion version = game.SlotsVersions[0];
			version.VersionId = 7;
			version.ReelPrefab = "Classic";
			// Extra "2" names the version with Id 2, whose VersionId 8 gives the third bundle
			// name.
			version.SymbolData.Add(new SlotsSymbolData { SymbolId = SlotsService.CustomFreeSpinSymbolId, Extra = "2" });
			game.SlotsVersions.Add(new SlotsVersion { Id = 2, VersionId = 8, CardType = CardTypes.SlotsYesFreeSpins });
			SlotsService slots = ServiceFactory.GetInstance<SlotsService>();

			List<string> names = slots.GetAssetBundleNames(game, user, Host.Random(), 1);

			// The expected order is the machine's own version bundle, then its reel prefab bundle,
			// then the free-spins version.
			Assert.Equal(new List<string> { "Version7.assetBundle", "SlotReelsClassic.assetBundle", "Version8.assetBundle" }, names);
			Assert.Equal("slots/version7/Symbol12TallFrame.png", SlotsService.GetSlotsSymbolTextureURL(7, 12, 2, "Frame"));
			// A null game gives an empty list, not null.
			Assert.Empty(slots.GetAssetBundleNames(null, user, Host.Random(), 1));
		}

		[Fact]
		public void GiveBaseSlotsPayoutsAndUpdateSims_CountsTheSpin()
		{
			Spin spin = PlaySpin(false, 42);
			SlotsService slots = ServiceFactory.GetInstance<SlotsService>();
			SlotsSimulationData sim = new SlotsSimulationData(spin.Data);
			sim.slotsData = spin.Data;

			slots.GiveBaseSlotsPayoutsAndUpdateSims(sim, spin.Rewards, spin.Result, spin.Data, null, null);

			long pay = spin.Rewards.CardReward.RewardAmount;
			// One paid spin is counted once as paid and once as taken.
			Assert.Equal(1, sim.PaidSpins);
			Assert.Equal(1, sim.NumSpinsTaken);
			Assert.Equal(pay, sim.TotalCredits);
			Assert.Equal(spin.Result.FinalPayoutLines.Count, sim.TotalPayoutLines);
			int lines = 0;
			foreach (KeyValuePair<int, int> win in sim.WinTimes)
			{
				// Keys are 1000 times the reels matched plus the symbol id.
				Assert.Equal(3, win.Key / 1000);
				lines += win.Value;
			}
			Assert.Equal(spin.Result.FinalPayoutLines.Count, lines);
			// WinSizeCounts sorts wins into quarters of the bet: a pay of 100 at a cost of 200
			// lands in bucket 100 * 4 / 200 = 2.
			Assert.Equal(1, sim.WinSizeCounts[(int)(pay * 4 / CardCost)]);
		}

		[Fact]
		public void GiveBaseSlotsPayoutsAndUpdateSims_WithoutResult_CountsNothing()
		{
			Spin spin = PlaySpin(false, 42);
			SlotsSimulationData sim = new SlotsSimulationData(spin.Data);

			ServiceFactory.GetInstance<SlotsService>().GiveBaseSlotsPayoutsAndUpdateSims(sim, spin.Rewards, null, spin.Data, null, null);

			// Without a result, neither the spin count nor the credits change.
			Assert.Equal(0, sim.NumSpinsTaken);
			Assert.Equal(0, sim.TotalCredits);
		}

		private static Spin PlaySpin(bool slotscraft, int seed, Game game = null)
		{
			if (slotscraft)
			{
				// The setup has to run before any ServiceFactory lookup below, because it decides
				// which SlotsService class answers.
				Host.StartSlotscraft();
			}
			else
			{
				Host.StartScratchers();
			}
			Spin spin = new Spin();
			// Unless a game is passed in, a Slotscraft machine pays Currency and a scratchers
			// machine pays Credits.
			spin.Game = game ?? MakeGame(slotscraft ? RewardType.Currency : RewardType.Credits);
			spin.Version = spin.Game.SlotsVersions[0];
			if (slotscraft)
			{
				// Slotscraft versions carry a SlotsCraftExtraData, so an empty one is set here
				// before the data is created from this version.
				spin.Version.ExtraData = new SlotsCraftExtraData();
			}
			spin.User = Host.NewUser(spin.Game, !slotscraft);
			// One seeded generator serves every step below, which makes the whole spin repeatable.
			MersenneTwister random = Host.Random(seed);
			SlotsService slots = ServiceFactory.GetInstance<SlotsService>();
			spin.Card = ServiceFactory.GetInstance<ScratchCardService>().GetCard(spin.User, spin.Game, CardTypes.SlotsYesFreeSpins, CardTier, spin.Version.Id, false, random);
			spin.Data = slots.CreateSlotsData(spin.Game, spin.User, spin.Card, spin.Version, random);
			// AfterCreateAllSlotsData runs after the data is created and before the spin, in the
			// host's order.
			slots.AfterCreateAllSlotsData(spin.Data, spin.User, spin.Game, random);
			spin.Rewards = new ScratchCardRewardData();
			// A winner lines the first reels up on one symbol, so some line pays.
			spin.Result = slots.GetSlotsResult(spin.Game, spin.User, spin.Data, spin.Version, spin.Card, spin.Rewards, null, true, random);
			return spin;
		}

		/// <summary>What the shown reels pay: every win line with three equal symbols pays that
		/// symbol's three-reel payout, per 100 of the card's cost.</summary>
		private static long ShownPay(Spin spin)
		{
			long pay = 0;
			int lines = 0;
			foreach (SlotsWinLine line in spin.Data.WinLines)
			{
				// The symbol in column 0 is the one the other two columns must match.
				int symbol = Shown(spin, 0, line.WinRows[0]);
				if (Shown(spin, 1, line.WinRows[1]) == symbol && Shown(spin, 2, line.WinRows[2]) == symbol)
				{
					// GetPayout(2) is the three-reel entry. For symbol 12 this gives 20 * 200 /
					// 100 = 40.
					pay += spin.Version.GetSymbolDataById(symbol).GetPayout(2) * CardCost / SlotsService.MinSlotsBetAmount;
					lines++;
				}
			}
			Assert.Equal(lines, spin.Result.FinalPayoutLines.Count);
			return pay;
		}

		private static int Shown(Spin spin, int column, int row)
		{
			List<SlotsSymbolCell> reel = spin.Data.Reels[column];
			// Row r of a column is the cell r places after the stop, wrapping around: a stop of 8
			// on a 9-cell reel shows cell (8 + 1) % 9 = 0 in row 1.
			return reel[(spin.Result.ReelIndexes[column] + row) % reel.Count].SymbolId;
		}

		/// <summary>Bet tiers 1 and 2, one slots card and one 3x3 machine whose symbols pay
		/// only for three in a line, in the given reward type (currency id 2).</summary>
		private static Game MakeGame(RewardType payType)
		{
			Game game = new Game();
			// Tier 1 costs 100 and tier 2 costs CardCost; CardTier picks tier 2.
			game.BetTiers = new List<BetTier> { new BetTier { Id = 1, Amount = 100 }, new BetTier { Id = CardTier, Amount = (int)CardCost } };
			game.ScratchCards = new List<ScratchCardData> { new ScratchCardData { CardType = CardTypes.SlotsYesFreeSpins, CardTier = 0 } };
			// Currency pays use currency id 2; other reward types use item 0.
			int itemId = payType == RewardType.Currency ? 2 : 0;
			SlotsVersion version = new SlotsVersion();
			version.Id = 1;
			version.CardType = CardTypes.SlotsYesFreeSpins;
			version.ColumnHeights = "3 3 3";
			version.SymbolData = new List<SlotsSymbolData>
			{
				new SlotsSymbolData { SymbolId = 11, Counts = "3 3 3", Payouts = "0 0 50", RewardType = payType, RewardItemId = itemId },
				new SlotsSymbolData { SymbolId = 12, Counts = "3 3 3", Payouts = "0 0 20", RewardType = payType, RewardItemId = itemId },
				new SlotsSymbolData { SymbolId = 13, Counts = "3 3 3", Payouts = "0 0 10", RewardType = payType, RewardItemId = itemId },
			};
			game.SlotsVersions = new List<SlotsVersion> { version };
			return game;
		}
	}
}
