using System;
using System.Collections.Generic;
using System.Text;
using BeltaZo.Domain.Entities.DeepLinks;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.FTUE;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Monetization;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services;
using CalvaDex.Shared.Infrastructure.Services;
using Xunit;

namespace BeltaZo.Tests
{
	public class ScratchersProgressTests
	{
		/// <summary>
		/// Ingredient 1 is capped at 2 in inventory, and ingredient 2 has no cap set. Result 100
		/// needs two of ingredient 1 and one of ingredient 2 and unlocks HRTiki. With
		/// NumberToNextLevel 1, a single completion moves the recipe to level 2. MaxDate keeps the
		/// recipe open.
		/// </summary>
		private static Game CraftingGame()
		{
			Game game = new Game();
			game.RecipeIngredients = new List<RecipeIngredient> { new RecipeIngredient { Id = 1, MaxAllowedInInventory = 2 }, new RecipeIngredient { Id = 2 } };
			RecipeResult unlock = new RecipeResult
			{
				Id = 100,
				Level = 1,
				NumberToNextLevel = 1,
				ResultType = RewardType.CardUnlock,
				ResultId = (int)CardTypes.HRTiki,
				RecipeIngredients = new List<RecipeResultIngredient> { new RecipeResultIngredient { RecipeIngredientId = 1, Amount = 2 }, new RecipeResultIngredient { RecipeIngredientId = 2, Amount = 1 } }
			};
			RecipeResult next = new RecipeResult { Id = 101, Level = 2, RecipeIngredients = new List<RecipeResultIngredient>() };
			game.Recipes = new List<Recipe> { new Recipe { Id = 10, MaxDate = DateTime.MaxValue, RecipeResults = new List<RecipeResult> { unlock, next } } };
			return game;
		}

		[Fact]
		public void CollectedIngredientsCompleteARecipe()
		{
			Host.StartScratchers();
			CraftingService crafting = ServiceFactory.GetInstance<CraftingService>();
			Game game = CraftingGame();
			User user = Host.NewUser(game, true);

			crafting.CollectRecipeIngredient(1, 2, user, game);
			// The overload without an amount adds one.
			crafting.CollectRecipeIngredient(2, user, game);

			Assert.Equal(2, user.RecipeIngredients[1]);
			Assert.Equal(1, user.RecipeIngredients[2]);
			// Collecting alone updates CanBeCompleted; nothing is spent until CompleteRecipeResult
			// is called.
			Assert.True(user.RecipeProgresses[10].CanBeCompleted[100]);

			// Completion spends the ingredients down to zero, unlocks the card and advances the
			// level.
			Assert.True(crafting.CompleteRecipeResult(10, 100, user, game, Host.Random()));

			Assert.True(user.CardIsUnlocked(CardTypes.HRTiki));
			Assert.Equal(0, user.RecipeIngredients[1]);
			Assert.Equal(0, user.RecipeIngredients[2]);
			Assert.Equal(1, user.RecipeProgresses[10].TimesCompleted[100]);
			Assert.Equal(2, user.RecipeProgresses[10].CurrentLevel);
		}

		// Inventory cap; unknown recipe or result, level window, missing ingredients, no progress
		[Fact]
		public void CraftingGuards()
		{
			Host.StartScratchers();
			CraftingService crafting = ServiceFactory.GetInstance<CraftingService>();
			Game game = CraftingGame();
			User user = Host.NewUser(game, true);

			// Collecting past the cap keeps 2, not 3.
			crafting.CollectRecipeIngredient(1, 3, user, game);
			Assert.Equal(2, user.RecipeIngredients[1]);

			Assert.False(crafting.CompleteRecipeResult(99, 100, user, game, Host.Random()));
			Assert.False(crafting.CompleteRecipeResult(10, 999, user, game, Host.Random()));
			// Ingredient 2 is still missing, so this known recipe and result fail too.
			Assert.False(crafting.CompleteRecipeResult(10, 100, user, game, Host.Random()));

			user.RecipeIngredients[2] = 1;
			// A MinLevel of 5 shuts out this new user even with every ingredient in hand.
			game.Recipes[0].MinLevel = 5;
			Assert.False(crafting.CompleteRecipeResult(10, 100, user, game, Host.Random()));
			game.Recipes[0].MinLevel = 0;
			// Without a progress entry for the recipe, completion fails as well.
			user.RecipeProgresses.Clear();
			Assert.False(crafting.CompleteRecipeResult(10, 100, user, game, Host.Random()));

			// None of the failed attempts spent ingredients or unlocked the card.
			Assert.False(user.CardIsUnlocked(CardTypes.HRTiki));
			Assert.Equal(2, user.RecipeIngredients[1]);
		}

		/// <summary>
		/// New-user luck lasts 3 to 4 cards and gives 2 to 3 rolls.
		/// </summary>
		private static Game LuckGame()
		{
			Game game = new Game();
			game.LuckEntries = new List<LuckEntry> { new LuckEntry { m_LuckType = LuckType.NewUser, m_LuckCardsMinimum = 3, m_LuckCardsMaximum = 4, m_LuckRollsMinimum = 2, m_LuckRollsMaximum = 3 } };
			return game;
		}

		[Fact]
		public void NewUserLuckGivesExtraRollsUntilItsCardsAreUsed()
		{
			Host.StartScratchers();
			LuckService luck = ServiceFactory.GetInstance<LuckService>();
			Game game = LuckGame();
			User user = Host.NewUser(game, true);

			luck.InitializeLuck(null, user, game, Host.Random());

			Assert.Equal(LuckType.NewUser, user.PlayerLuckEntryActive);
			// This roll takes the low end of both ranges: 3 cards and 2 rolls.
			Assert.Equal(3, user.LuckCardsPlayable);
			Assert.InRange((DateTime.UtcNow - user.LuckActivatedDate).TotalSeconds, 0, 5);
			Assert.True(luck.IsLuckActive(game));
			Assert.Equal(2, luck.GetLuckRolls(user, game, Host.Random()));

			// Four decrements against three cards: the count stops at 0, luck ends and rolls fall
			// back to 1.
			for (int i = 0; i < 4; i++)
			{
				luck.DecrimentLuckCardsPlayable(user, game);
			}
			Assert.Equal(0, user.LuckCardsPlayable);
			Assert.Equal(1, luck.GetLuckRolls(user, game, Host.Random()));
			Assert.Equal(LuckType.Unknown, user.PlayerLuckEntryActive);
			Assert.False(luck.IsLuckActive(game));
		}

		// Missing arguments, no luck entries
		[Fact]
		public void LuckGuards()
		{
			Host.StartScratchers();
			LuckService luck = ServiceFactory.GetInstance<LuckService>();
			Game game = LuckGame();
			User user = Host.NewUser(game, true);

			// Any missing argument gives 0 rolls, below the base of 1.
			Assert.Equal(0, luck.GetLuckRolls(null, game, Host.Random()));
			Assert.Equal(0, luck.GetLuckRolls(user, null, Host.Random()));
			Assert.Equal(0, luck.GetLuckRolls(user, game, null));

			game.LuckEntries = null;
			// With no luck entries, a trigger changes nothing.
			luck.TryTriggeringLuck(LuckType.NewUser, null, user, game, Host.Random());
			Assert.Equal(LuckType.Unknown, user.PlayerLuckEntryActive);
			Assert.Equal(0, user.LuckCardsPlayable);

			// A losing streak still in its cooldown activates nothing.
			game.LuckEntries = new List<LuckEntry> { new LuckEntry { m_LuckType = LuckType.LosingStreakXCards, m_LuckXFactor = 2, m_LuckCooldown = true, m_LuckCardsMinimum = 3, m_LuckCardsMaximum = 4 } };
			user.PlayerLosingStreak = 2;
			user.PlayerLuckLosingstreakCooldown = DateTime.UtcNow.AddDays(1);
			luck.TryTriggeringLuck(LuckType.LosingStreakXCards, null, user, game, Host.Random());
			Assert.Equal(LuckType.Unknown, user.PlayerLuckEntryActive);
			Assert.False(luck.IsLuckActive(game));
		}

		[Fact]
		public void OnboardingFlowChoiceAndLobbyAreStoredOnTheUser()
		{
			Host.StartScratchers();
			FTUEService ftue = ServiceFactory.GetInstance<FTUEService>();
			Game game = new Game();
			game.FTUEStepList = new List<FTUEStep> { new FTUEStep { FTUEStepType = "LobbySelection", Active = true, Weight = 1f } };
			User user = Host.NewUser(game, true);
			// A single flow with weight 1 is the one chosen, and its ScratchWeight makes "Scratch"
			// the choice. Both results are written onto the user.
			FTUELoadFlow flow = new FTUELoadFlow { TypeWeight = 1, FTUELoadType = "ScratchFirst", ScratchWeight = 1 };

			Assert.Same(flow, ftue.GetFTUELoadFlow(new List<FTUELoadFlow> { flow }, user, Host.Random()));
			Assert.Equal("ScratchFirst", user.FTUELoadType);
			Assert.Equal("Scratch", ftue.GetFTUEChoice(flow, user, Host.Random()));
			Assert.Equal("Scratch", user.FTUEChoiceType);

			// Setting the lobby step marks it completed, which makes ShouldShowFTUE return
			// DontShow for that step.
			ftue.SetLobbyFTUE(1, Host.Random(), user, game);
			Assert.True(user.IsFTUELobby);
			Assert.Contains("LobbySelection", user.FTUEStepsCompleted);
			Assert.Equal(FTUEStepState.DontShow, ftue.ShouldShowFTUE("LobbySelection", user, game, 1, false, CardTypes.Unknown, 0, Host.Random()));
		}

		// No flow list, no steps, an exception while deciding
		[Fact]
		public void OnboardingGuards()
		{
			ListLog log = Host.StartScratchers();
			FTUEService ftue = ServiceFactory.GetInstance<FTUEService>();
			Game game = new Game();
			User user = Host.NewUser(game, true);

			Assert.Null(ftue.GetFTUELoadFlow(null, user, Host.Random()));
			// A null flow list is logged with exactly this message and leaves FTUELoadType unset.
			Assert.Contains("FTUELoadFlowList is null", log.Messages);
			Assert.Null(user.FTUELoadType);

			// With no step list, every step reads as Inactive.
			Assert.Equal(FTUEStepState.Inactive, ftue.ShouldShowFTUE("LobbySelection", user, game, 1, false, CardTypes.Unknown, 0, Host.Random()));

			game.FTUEStepList = new List<FTUEStep> { new FTUEStep { FTUEStepType = "LobbySelection", Active = true, Weight = 1f } };
			int logged = log.Messages.Count;
			// A null user also gives Inactive, and exactly one message is logged for it.
			Assert.Equal(FTUEStepState.Inactive, ftue.ShouldShowFTUE("LobbySelection", null, game, 1, false, CardTypes.Unknown, 0, Host.Random()));
			Assert.Equal(logged + 1, log.Messages.Count);
		}

		[Fact]
		public void RetentionCalendarAndFriendCredits()
		{
			Host.StartScratchers();
			RetentionService retention = ServiceFactory.GetInstance<RetentionService>();
			// The two-day and four-day checks below fit these times read as minutes: one day to
			// collect, three days to reset.
			Game game = new Game { RetentionCollectTime = 1440, RetentionResetTime = 4320 };
			User user = Host.NewUser(game, true);
			user.FriendCount = 5;
			// Level 5 matters: the guard test shows that a new user's calendar is not ready even
			// ten days after collecting.
			user.PlayerExperience = game.GetExperienceNeededToLevel(5);
			user.RetentionCalendarCollected = DateTime.UtcNow.AddDays(-2);

			Assert.Equal(250, retention.GetFacebookFriendCredits(user, game));
			Assert.True(retention.IsRetentionCalendarReady(user, game));
			Assert.False(retention.ShouldRetentionCalendarReset(user, game));

			user.RetentionCalendarCollected = DateTime.UtcNow.AddDays(-4);
			Assert.True(retention.ShouldRetentionCalendarReset(user, game));
		}

		// Missing user or game, a player below level 5
		[Fact]
		public void RetentionGuards()
		{
			Host.StartScratchers();
			RetentionService retention = ServiceFactory.GetInstance<RetentionService>();
			Game game = new Game { RetentionCollectTime = 1440, RetentionResetTime = 4320 };
			User user = Host.NewUser(game, true);
			user.RetentionCalendarCollected = DateTime.UtcNow.AddDays(-10);

			// Each missing argument gives 0 or false instead of throwing.
			Assert.Equal(0, retention.GetFacebookFriendCredits(null, game));
			Assert.False(retention.IsRetentionCalendarReady(null, game));
			Assert.False(retention.IsRetentionCalendarReady(user, null));
			Assert.False(retention.ShouldRetentionCalendarReset(null, game));
			Assert.False(retention.ShouldRetentionCalendarReset(user, null));

			Assert.False(retention.IsRetentionCalendarReady(user, game));
		}

		private static Game VipGame()
		{
			// Level 2 raises every VIP value above the defaults in VipDefaults and names charm 41
			// as its upgrade.
			Game game = new Game { UseCharms = true };
			game.VIPLevels = new List<VIPLevel>
			{
				new VIPLevel { Level = 1, CreditPackageMultiplier = 1.2f, VIPCharmUpgrade = 40 },
				new VIPLevel { Level = 2, CreditPackageMultiplier = 1.5f, CreditPackageMultiplierText = "1.5x", DailyBonusTimer = 7200, RetentionCalendarWheelJackpot = 90000, ChanceOfCharmBoost = 0.25f, VIPCharmUpgrade = 41 }
			};
			return game;
		}

		[Fact]
		public void VipLevelGivesItsPerksAndSwapsTheCharm()
		{
			Host.StartScratchers();
			VIPService vip = ServiceFactory.GetInstance<VIPService>();
			Game game = VipGame();
			User user = Host.NewUser(game, true);
			user.PlayerCurrentVIPLevel = 2;
			user.AddToCharms(40, 9, 1, -1);
			user.PlayerActiveCoinID = 40;

			Assert.Equal(1.5f, vip.GetCreditPackageMultipler(game, user));
			Assert.Equal("1.5x", vip.GetCreditPackageMultiplerText(game, user));
			Assert.Equal(7200f, vip.GetDailyBonusTimer(game, user));
			Assert.Equal(90000, vip.GetRetentionCalendarPrizeWheelAmount(game, user));

			RewardEntry charm = new RewardEntry { RewardType = RewardType.Charm, RewardChance = 0.1f };
			RewardEntry credits = new RewardEntry { RewardType = RewardType.Credits, RewardChance = 0.5f };
			List<RewardEntry> boosted = vip.GetChanceOfCharmBoostLootEntryTable(new List<RewardEntry> { charm, credits }, game, user);
			// The boost adds 0.25 to charm entries only: 0.1 + 0.25 = 0.35. The boosted entry is a
			// new object, so the original stays at 0.1, and other entries pass through as the same
			// objects.
			Assert.Equal(0.35f, boosted[0].RewardChance, 4);
			Assert.Equal(0.1f, charm.RewardChance);
			Assert.Same(credits, boosted[1]);

			List<Charm> charms = new List<Charm> { new Charm { CharmId = 40, CharmGroupId = 9 }, new Charm { CharmId = 41, CharmGroupId = 9 } };
			// The upgrade swaps charm 40 for 41 within group 9. The old count goes to 0, the group
			// still holds one charm, and the active charm follows the swap.
			vip.AwardVIPLevelCharm(charms, game, user);
			Assert.Equal(0, user.PlayerCoins[40]);
			Assert.Equal(1, user.PlayerCoins[41]);
			Assert.Equal(1, user.CharmGroupCount[9]);
			Assert.Equal(41, user.PlayerActiveCoinID);
		}

		// No VIP data gives the defaults
		[Fact]
		public void VipDefaults()
		{
			Host.StartScratchers();
			VIPService vip = ServiceFactory.GetInstance<VIPService>();
			Game game = new Game();
			User user = Host.NewUser(game, true);

			// Without VIP levels, these defaults apply.
			Assert.Equal(1f, vip.GetCreditPackageMultipler(game, user));
			Assert.Equal("1x", vip.GetCreditPackageMultiplerText(game, user));
			Assert.Equal(14400f, vip.GetDailyBonusTimer(game, user));
			Assert.Equal(50000, vip.GetRetentionCalendarPrizeWheelAmount(game, user));
			Assert.Equal(1f, vip.GetRetentionCalendarCreditPackageMultiplier(game, user));
			Assert.Equal(0f, vip.GetChanceOfLegendaryBoost(game, user));
		}

		private static Game StoreGame()
		{
			Game game = VipGame();
			game.StartingDailyBonusCredits = 300;
			game.Monetization = new MonetizationData();
			game.Monetization.StoreItems.Add(new MonetizationItem { ProductId = "credits_05", Price = 4.99f, Packs = new List<int> { 7 } });
			// Pack 7 holds 10,000 credits and is the only pack in "credits_05".
			game.Monetization.PackItems.Add(new MonetizationPack { Id = 7, NumCredits = 10000 });
			return game;
		}

		[Fact]
		public void StorePackIsPricedWithVipAndDailyBonus()
		{
			Host.StartScratchers();
			StoreService store = ServiceFactory.GetInstance<StoreService>();
			Game game = StoreGame();
			User user = Host.NewUser(game, true);
			user.PlayerCurrentVIPLevel = 2;
			long credits = user.PlayerCredits;

			Assert.Equal(5000, store.GetCreditsPackageBaseAmount("credits_05", game, user, true));
			Assert.Equal(600, store.GetCreditsPackageDailyBonusAmount("credits_05", game, user, true));
			// 10,000 × 1.5 for VIP gives 15,000. The 600 daily-bonus part is added only when the
			// last argument is true, giving 15,600.
			Assert.Equal(15600, store.GetCreditsPackageScaledAmount("credits_05", game, user, true));
			Assert.Equal(15000, store.GetCreditsPackageScaledAmount("credits_05", game, user, false));
			// The bonus percent is measured against the base amount: (15,600 − 5,000) / 5,000 =
			// 212%.
			Assert.Equal(212, store.GetCreditsPackageBonusPercent("credits_05", game, user, true));
			// Pricing only reads the player; the balance is unchanged.
			Assert.Equal(credits, user.PlayerCredits);
		}

		// Empty product, no monetization data, unknown product
		[Fact]
		public void StoreGuards()
		{
			Host.StartScratchers();
			StoreService store = ServiceFactory.GetInstance<StoreService>();
			Game game = StoreGame();
			User user = Host.NewUser(game, true);

			// An empty or unknown product id, or missing monetization data, prices at 0.
			Assert.Equal(0, store.GetCreditsPackageScaledAmount("", game, user, true));
			Assert.Equal(0, store.GetCreditsPackageScaledAmount("unknown", game, user, true));
			Assert.Equal(0, store.GetCreditsPackageBonusPercent("unknown", game, user, true));
			game.Monetization = null;
			Assert.Equal(0, store.GetCreditsPackageScaledAmount("credits_05", game, user, true));
			Assert.Equal(0, store.GetCreditsPackageBaseAmount("credits_05", game, user, true));
		}

		private static string Encode(string text)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
		}

		[Fact]
		public void DeepLinkIsParsed()
		{
			Host.StartScratchers();
			DeepLinkingService links = ServiceFactory.GetInstance<DeepLinkingService>();

			// The value parameter is base64 of semicolon-separated key=value pairs. The handoff
			// ticket is a separate query parameter and is kept on the service.
			DeepLinkData slots = links.ProcessDeepLink("beltazo://open?value=" + Encode("activityType=2;activityData=15") + "&handoff-ticket=abc");
			Assert.Equal(DeepLinkActivity.Slots, slots.Activity);
			Assert.Equal(15, slots.DeepLinkActivityId);
			Assert.Equal("abc", links.HandoffTicket);

			// This overload takes the encoded value and the ticket directly.
			DeepLinkData reward = links.ProcessDeepLink(Encode("activityType=4;activityData=TICKET7"), "def");
			Assert.Equal(DeepLinkActivity.GiveReward, reward.Activity);
			Assert.Equal("TICKET7", reward.RewardTicketUniqueId);
			Assert.Equal("def", links.HandoffTicket);

			Assert.Equal("ghi", links.GetHandoffTicketFromDeepLink("beltazo://open?handoff-ticket=ghi"));
		}

		// No query part, nothing after "?", a value that is not base64
		[Fact]
		public void DeepLinkGuards()
		{
			Host.StartScratchers();
			DeepLinkingService links = ServiceFactory.GetInstance<DeepLinkingService>();

			Assert.Null(links.ProcessDeepLink("beltazo://open"));
			Assert.Null(links.ProcessDeepLink("beltazo://open?"));
			Assert.Null(links.GetHandoffTicketFromDeepLink("beltazo://open"));
			// A value that is not base64 throws FormatException rather than returning null, so a
			// caller passing raw links has to handle it.
			Assert.Throws<FormatException>(() => links.ProcessDeepLink("beltazo://open?value=%%%"));
		}
	}
}
