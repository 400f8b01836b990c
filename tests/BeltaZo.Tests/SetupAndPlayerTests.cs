using System.Collections.Generic;
using BeltaZo.Domain.Entities.BundleManager;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services;
using BeltaZo.Domain.Services.Slotscraft;
using CalvaDex.Shared.Infrastructure.Services;
using Xunit;

namespace BeltaZo.Tests
{
	public class SetupAndPlayerTests
	{
		// The scratchers setup puts its own versions under the base types.
		[Fact]
		public void ScratchersSetupRegistersScratchersServices()
		{
			// Slotscraft first, so each base type already holds the Slotscraft version.
			Host.StartSlotscraft();
			Host.StartScratchers();

			Assert.IsType<ScratchersQuestService>(ServiceFactory.GetInstance<QuestService>());
			Assert.IsType<SlotsService>(ServiceFactory.GetInstance<SlotsService>());
			Assert.IsType<UserDataService>(ServiceFactory.GetInstance<UserDataService>());
		}

		// The Slotscraft setup replaces the slots, user data and quest services.
		[Fact]
		public void SlotscraftSetupRegistersSlotscraftServices()
		{
			// Scratchers first, so each base type already holds the scratchers version.
			Host.StartScratchers();
			Host.StartSlotscraft();

			Assert.IsType<SlotscraftService>(ServiceFactory.GetInstance<SlotsService>());
			Assert.IsType<SlotscraftUserDataService>(ServiceFactory.GetInstance<UserDataService>());
			Assert.IsType<QuestService>(ServiceFactory.GetInstance<QuestService>());
		}

		// Only PanSlots has a prefix.
		[Fact]
		public void GetGamePrefixIsPanOnlyForPanSlots()
		{
			Host.StartScratchers();

			Assert.Equal("Pan", GameSetupService.GetGamePrefix(GameName.PanSlots));
			Assert.Equal("", GameSetupService.GetGamePrefix(GameName.Prod));
		}

		// A new player gets the game's start credits and the starting bets.
		[Fact]
		public void CreateNewUserUsesGameStartCredits()
		{
			Host.StartScratchers();
			Game game = new Game { PlayerStartCredits = 5000 };
			User user = new User();

			user.CreateNewUser(game);

			Assert.False(string.IsNullOrEmpty(user.Id));
			Assert.Equal(5000, user.PlayerCredits);
			Assert.Equal(3, user.CurrentBetTier);
			Assert.Equal(7, user.MaxBetTier);
			Assert.Equal(User.CurrentUserVersion, user.UserVersion);
			Assert.Equal(new List<int> { 1 }, user.UnclaimedLobbyRewards);
			Assert.Empty(user.UnlockedCards);
		}

		// Without a game, or with no start credits set, a new player gets 1000 credits.
		[Fact]
		public void CreateNewUserWithoutStartCreditsGets1000()
		{
			Host.StartScratchers();
			User noGame = new User();
			User noCredits = new User();

			noGame.CreateNewUser(null);
			noCredits.CreateNewUser(new Game());

			Assert.Equal(1000, noGame.PlayerCredits);
			Assert.Equal(1000, noCredits.PlayerCredits);
		}

		// EnsureInit fills what CreateNewUser leaves out and seeds the gift entries.
		[Fact]
		public void EnsureInitFillsMissingCollections()
		{
			Host.StartScratchers();
			Game game = new Game { Gifts = new List<DataGift> { new DataGift { Id = 4 } } };
			User user = new User();
			user.CreateNewUser(game);

			user.EnsureInit(game);

			Assert.NotNull(user.PlayerCardFreePlays);
			Assert.NotNull(user.PlayerCardsOnFire);
			Assert.NotNull(user.Gifts);
			Assert.NotNull(user.CardCollectedBonusCredits);
			Assert.Equal(4, Assert.Single(user.GiftStatus.GiftEntries).Id);
		}

		// An old profile is migrated to version 12; version 7 scales the economy by 10 and
		// version 12 back-fills the collected lobby rewards up to the level.
		[Fact]
		public void UpdateUserMigratesOldProfile()
		{
			Host.StartScratchers();
			Game game = new Game();
			User user = new User();
			user.CreateNewUser(game);
			user.EnsureInit(game);
			user.UserVersion = 0;
			user.PlayerExperience = 100;
			user.PlayerCredits = 250;
			user.PlayerExtraBonusCredits = 3;
			user.TotalCardsPlayed = 9;

			ServiceFactory.GetInstance<UserDataService>().UpdateUser(user, game);

			Assert.Equal(12, user.UserVersion);
			Assert.Equal(1000, user.PlayerExperience);
			Assert.Equal(2500, user.PlayerCredits);
			Assert.Equal(30, user.PlayerExtraBonusCredits);
			Assert.Equal(9, user.TotalScratchCardsPlayed);
			Assert.Equal(-1, user.CurrentSlotId);
			Assert.False(user.IsFirstTimeUser);
			// 1000 XP is level 3; reward 1 is still unclaimed.
			Assert.Equal(new List<int> { 2, 3 }, user.CollectedLobbyRewards);
		}

		// A current profile is left alone; EconomyScaleUser skips a null user and a scale
		// below 1.
		[Fact]
		public void UpdateUserAndEconomyScaleSkipWhenNothingToDo()
		{
			Host.StartScratchers();
			Game game = new Game();
			User user = new User();
			user.CreateNewUser(game);
			UserDataService service = ServiceFactory.GetInstance<UserDataService>();

			service.UpdateUser(user, game);
			service.EconomyScaleUser(null, 10);
			service.EconomyScaleUser(user, 0);

			Assert.Equal(1000, user.PlayerCredits);
			Assert.Empty(user.CollectedLobbyRewards);
		}

		// The level follows the experience; bet tiers and cards unlock by level.
		[Fact]
		public void PlayerLevelUnlocksBetTiersAndCards()
		{
			Host.StartScratchers();
			Game game = new Game
			{
				BetTiers = new List<BetTier>
				{
					new BetTier { Id = 1, Amount = 10, Level = 1, Card = CardTypes.Tiki },
					new BetTier { Id = 2, Amount = 20, Level = 3, Card = CardTypes.Poker },
					new BetTier { Id = 3, Amount = 500, Level = 5, Card = CardTypes.DeepSea },
				},
			};
			User user = new User();
			user.CreateNewUser(game);
			user.MaxBetTier = 1;
			user.PlayerExperience = 1000;

			int level = ServiceFactory.GetInstance<UserDataService>().GetPlayerLevel(user, game);

			Assert.Equal(3, level);
			Assert.Equal(2, game.MaxBetTier(level, user));
			Assert.True(game.BetTierIsUnlocked(2, level));
			Assert.False(game.BetTierIsUnlocked(3, level));
			Assert.True(game.CardIsUnlocked(CardTypes.Poker, level));
			Assert.False(game.CardIsUnlocked(CardTypes.DeepSea, level));
		}

		// Lobbies open by collected keys.
		[Fact]
		public void LobbyProgressFollowsKeys()
		{
			Host.StartScratchers();
			Game game = new Game
			{
				LobbyItemGroups = new List<LobbyItemGroup>
				{
					new LobbyItemGroup { Id = 1, RequiredKeys = 0, LobbyItems = new List<LobbyItem>() },
					new LobbyItemGroup { Id = 2, RequiredKeys = 5, LobbyItems = new List<LobbyItem> { new LobbyItem { Id = 21, RequiredKeys = 5 } } },
					new LobbyItemGroup { Id = 3, RequiredKeys = 10, LobbyItems = new List<LobbyItem> { new LobbyItem { Id = 31, RequiredKeys = 10 } } },
				},
			};
			User user = new User();
			user.CreateNewUser(game);
			user.KeysCollected = 5;

			int lobbies = ServiceFactory.GetInstance<UserDataService>().GetTotalNumberOfLobbiesUnlocked(user, game);
			List<LobbyItemIdentifier> unlocked = game.GetNextUnlockedLobbyItems(4, user.KeysCollected, user.IsFTUELobby);

			Assert.Equal(2, lobbies);
			// Without first-time groups, a first-time player counts the regular ones.
			Assert.Equal(game.GetCurrentLobbyLevelOffset(3, false), game.GetCurrentLobbyLevelOffset(3, true));
			// A lobby is worth nine levels for each of its items.
			Assert.Equal(9, game.GetCurrentLobbyTotalLevels(3, false));
			LobbyItemIdentifier item = Assert.Single(unlocked);
			Assert.Equal(2, item.LobbyItemGroupId);
			Assert.Equal(21, item.LobbyItemId);
		}
	}
}
