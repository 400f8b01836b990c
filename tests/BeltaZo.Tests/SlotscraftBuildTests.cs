using System;
using System.Collections.Generic;
using BeltaZo.Domain;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services.Slotscraft;
using CalvaDex.Shared.Infrastructure.Services;
using Xunit;

namespace BeltaZo.Tests
{
	public class SlotscraftBuildTests
	{
		// Zone 1 with locations 1 and 2, where every new player has starter buildings 19 and 25.
		// Building 19 has a rank 2, building 20, which makes 25 of currency 12 an hour, and hero
		// 30 comes with that building family. Recipe 100 builds building 20 in ten minutes from
		// 30 of currency 12.
		private static Game BuildGame()
		{
			Game game = new Game();
			game.Add(new ZoneType { Id = 1, Children = new List<IChildGameItem> { new ZoneLocation { Id = 1, ParentId = 1 }, new ZoneLocation { Id = 2, ParentId = 1 } } });
			game.Add(new BuildingType { Id = 19, Rank = 1 });
			game.Add(new BuildingType { Id = 20, Rank = 2, ParentId = 19, Timer = 3600, ShortRewardType = RewardType.Currency, ShortRewardItemId = 12, ShortRewardAmount = 25 });
			game.Add(new HeroType { Id = 30, Rank = 1, BuildingTypeId = 19, UpgradeCurrencyId = 31 });
			game.Add(new CurrencyType { Id = 12, Rank = 1 });
			RecipeType recipe = new RecipeType { Id = 100, OutputType = RewardType.Building, OutputItemId = 20, OutputQuantity = 1, CraftTime = 600 };
			recipe.Children.Add(new Ingredient { Index = 1, IngredientType = RewardType.Currency, IngredientId = 12, Quantity = 30 });
			game.Add(recipe);
			return game;
		}

		// The upgrade recipe takes its ingredients, holds the spot while it runs, and once
		// done gives the new building at that spot.
		[Fact]
		public void RecipeUpgradesABuildingWhenItIsDone()
		{
			Host.StartSlotscraft();
			RecipeService recipes = ServiceFactory.GetInstance<RecipeService>();
			Game game = BuildGame();
			User user = Host.NewUser(game, false);
			user.Add<CurrencyStatus>(12, 50);
			DateTime now = DateTime.UtcNow;

			Assert.True(recipes.CanCraftRecipe(user, game, Host.Random(), 100, false, 1, 1));
			RecipeWithRewards crafted = recipes.CraftRecipe(user, game, Host.Random(), 100, now, false, 1, 1);

			Assert.Equal(20, user.Quantity<CurrencyStatus>(12));
			Assert.Equal(now.AddSeconds(600), crafted.Output.CompleteTime);
			Assert.Same(crafted.Output, recipes.GetRecipeAtLocation(user, game, Host.Random(), 1, 1));
			Assert.False(recipes.IsRecipeComplete(user, game, Host.Random(), 100, 1, 1, now));
			Assert.Empty(recipes.RewardCompletedRecipe(user, game, Host.Random(), 100, now));
			Assert.Null(user.Get<BuildingStatus>(20));

			Assert.Same(crafted.Output, Assert.Single(recipes.RewardCompletedRecipes(user, game, Host.Random(), now.AddSeconds(601))));
			Assert.Equal(20, user.GetBuildingAtLocation(1, 1).ParentStatusId);
			Assert.Null(user.Get<BuildingStatus>(19));
			Assert.False(recipes.HaveRecipeInLocation(user, game, Host.Random(), 1, 1));
		}

		// A recipe without a craft time converts currency at once.
		[Fact]
		public void RecipeConvertsCurrencyAtOnce()
		{
			Host.StartSlotscraft();
			RecipeService recipes = ServiceFactory.GetInstance<RecipeService>();
			Game game = BuildGame();
			game.Add(new CurrencyType { Id = 13, Rank = 1 });
			RecipeType convert = new RecipeType { Id = 101, OutputType = RewardType.Currency, OutputItemId = 13, OutputQuantity = 5 };
			convert.Children.Add(new Ingredient { Index = 1, IngredientType = RewardType.Currency, IngredientId = 12, Quantity = 10 });
			game.Add(convert);
			User user = Host.NewUser(game, false);
			user.Add<CurrencyStatus>(12, 15);

			RecipeWithRewards crafted = recipes.CraftRecipe(user, game, Host.Random(), 101, DateTime.UtcNow);

			Assert.True(crafted.Output.GaveRewards);
			Assert.Equal(5, user.Quantity<CurrencyStatus>(13));
			Assert.Equal(5, user.Quantity<CurrencyStatus>(12));
			Assert.Empty(user.Get<RecipeStatus>(101).Children);

			// A VIP rank that doubles conversions doubles the store recipe's credits on each
			// call, and the game's recipe keeps its own quantity.
			VIPType vip = new VIPType { Id = 1, Rank = 1, StatusPointsRequired = 0 };
			vip.Children.Add(new VIPAttribute { Index = 1, AttributeType = VIPAttributeType.ExtraConversionMultiplier, Value = 1f });
			game.Add(vip);
			game.Add(new RecipeType { Id = 104, InternalName = "StoreRecipe1", OutputType = RewardType.Credits, OutputQuantity = 100 });
			recipes.GetGemToCreditConversionRecipes(user, game, Host.Random());
			Assert.Equal(200, Assert.Single(recipes.GetGemToCreditConversionRecipes(user, game, Host.Random())).OutputQuantity);
			Assert.Equal(100, game.Get<RecipeType>(104).OutputQuantity);
		}

		// Quick completion pays the missing currency in gems and gives the building now.
		[Fact]
		public void QuickCompletedRecipeGivesItsOutputNow()
		{
			Host.StartSlotscraft();
			RecipeService recipes = ServiceFactory.GetInstance<RecipeService>();
			Game game = BuildGame();
			User user = Host.NewUser(game, false);
			user.Add<CurrencyStatus>(12, 10);
			user.Add<CurrencyStatus>(1, 5);

			Assert.Equal(1, recipes.GetGemsCostToCompleteRecipe(user, game, 100));
			List<RecipeOutput> done = recipes.QuickCompleteRecipe(user, game, Host.Random(), 100, 1, 1, true);

			Assert.True(Assert.Single(done).GaveRewards);
			Assert.Equal(0, user.Quantity<CurrencyStatus>(12));
			Assert.Equal(4, user.Quantity<CurrencyStatus>(1));
			Assert.Equal(20, user.GetBuildingAtLocation(1, 1).ParentStatusId);
			Assert.False(recipes.HaveRecipeInLocation(user, game, Host.Random(), 1, 1));
		}

		// Quick completion of a craft already running at the spot charges its gem price once.
		[Fact]
		public void QuickCompletingARunningRecipeChargesItsGems()
		{
			Host.StartSlotscraft();
			RecipeService recipes = ServiceFactory.GetInstance<RecipeService>();
			Game game = BuildGame();
			User user = Host.NewUser(game, false);
			user.Add<CurrencyStatus>(12, 30);
			user.Add<CurrencyStatus>(1, 5);
			recipes.CraftRecipe(user, game, Host.Random(), 100, DateTime.UtcNow, false, 1, 1);

			Assert.Equal(1, recipes.GetGemsCostToCompleteRecipe(user, game, 100));
			Assert.True(Assert.Single(recipes.QuickCompleteRecipe(user, game, Host.Random(), 100, 1, 1, true)).GaveRewards);

			Assert.Equal(4, user.Quantity<CurrencyStatus>(1));
			Assert.Equal(20, user.GetBuildingAtLocation(1, 1).ParentStatusId);
		}

		// Mistakes: an unknown recipe, too few ingredients, too few gems, a listed-twice
		// ingredient, too small a crafter, a recipe that is not the spot's next building and a
		// busy spot; a refused craft leaves the inventory alone.
		[Fact]
		public void RecipeIsRefusedWhenItCannotBeCrafted()
		{
			Host.StartSlotscraft();
			RecipeService recipes = ServiceFactory.GetInstance<RecipeService>();
			Game game = BuildGame();
			RecipeType twice = new RecipeType { Id = 102, OutputType = RewardType.Currency, OutputItemId = 12 };
			twice.Children.Add(new Ingredient { Index = 1, IngredientType = RewardType.Currency, IngredientId = 12, Quantity = 1 });
			twice.Children.Add(new Ingredient { Index = 2, IngredientType = RewardType.Currency, IngredientId = 12, Quantity = 1 });
			game.Add(twice);
			RecipeType master = new RecipeType { Id = 103, OutputType = RewardType.Currency, OutputItemId = 12, BuildingRank = 2 };
			master.Children.Add(new Ingredient { Index = 1, IngredientType = RewardType.Currency, IngredientId = 12, Quantity = 1 });
			game.Add(master);
			game.Add(new BuildingType { Id = 25, Rank = 1, Purpose = BuildingPurpose.Crafter });
			game.Add(new BuildingType { Id = 26, Rank = 2, ParentId = 25, Purpose = BuildingPurpose.Crafter });
			User user = Host.NewUser(game, false);
			user.Add<CurrencyStatus>(12, 20);
			MersenneTwister random = Host.Random();

			Assert.False(recipes.CanCraftRecipe(user, game, random, 999));
			Assert.False(recipes.CanCraftRecipe(user, game, random, 100, false, 1, 1));
			Assert.Null(recipes.CraftRecipe(user, game, random, 100, DateTime.UtcNow, false, 1, 1));
			Assert.Equal(20, user.Quantity<CurrencyStatus>(12));
			Assert.False(recipes.CanCraftRecipe(user, game, random, 100, true, 1, 1));
			Assert.Null(recipes.QuickCompleteRecipe(user, game, random, 100, 1, 1, true));
			Assert.False(recipes.CanCraftRecipe(user, game, random, 102));
			Assert.False(recipes.CanCraftRecipe(user, game, random, 103));

			user.Add<CurrencyStatus>(12, 40);
			Assert.False(recipes.CanCraftRecipe(user, game, random, 100, false, 1, 2));
			recipes.CraftRecipe(user, game, random, 100, DateTime.UtcNow, false, 1, 3);
			Assert.False(recipes.CanCraftRecipe(user, game, random, 100, false, 1, 3));
			Assert.True(recipes.CanCraftRecipe(user, game, random, 100, false, 1, 1));
			// The highest ranked crafter counts, even when a smaller one is listed first.
			game.Get<BuildingType>(19).Purpose = BuildingPurpose.Crafter;
			ServiceFactory.GetInstance<BuildingService>().AddBuildingToUser(game, user, 26, 1, 2, DateTime.UtcNow);
			Assert.True(recipes.CanCraftRecipe(user, game, random, 103));
		}

		// Building 20 replaces starter building 19 at its spot, brings that family's hero,
		// and pays its hourly currency when collected.
		[Fact]
		public void BuildingIsPlacedAndCollected()
		{
			Host.StartSlotscraft();
			BuildingService buildings = ServiceFactory.GetInstance<BuildingService>();
			Game game = BuildGame();
			User user = Host.NewUser(game, false);
			DateTime now = DateTime.UtcNow;

			BuildingInstance placed = buildings.AddBuildingToUser(game, user, 20, 1, 1, now);

			Assert.Same(placed, user.GetBuildingAtLocation(1, 1));
			Assert.Equal(20, placed.ParentStatusId);
			Assert.Equal(now.AddHours(1), placed.CompleteTime);
			Assert.Null(user.Get<BuildingStatus>(19));
			Assert.Equal(1, user.Quantity<HeroStatus>(30));
			Assert.False(buildings.AreAllResourcePlotsReadyToCollect(user, game, RewardType.Currency, 12, now));
			Assert.True(buildings.AreAllResourcePlotsReadyToCollect(user, game, RewardType.Currency, 12, now.AddHours(2)));

			Assert.Equal(25, buildings.GiveBuildingShortCurrencyAtLocation(user, game, Host.Random(), 1, 1, now.AddHours(2), true));
			Assert.Equal(25, user.Quantity<CurrencyStatus>(12));
			Assert.Equal(now.AddHours(3), placed.CompleteTime);
		}

		// Mistakes: an unknown building, zone or location places nothing, and an empty spot
		// pays nothing.
		[Fact]
		public void BuildingIsNotPlacedOrPaidWhereThereIsNone()
		{
			Host.StartSlotscraft();
			BuildingService buildings = ServiceFactory.GetInstance<BuildingService>();
			Game game = BuildGame();
			User user = Host.NewUser(game, false);

			Assert.Null(buildings.AddBuildingToUser(game, user, 21, 1, 1, DateTime.UtcNow));
			Assert.Null(buildings.AddBuildingToUser(game, user, 20, 2, 1, DateTime.UtcNow));
			Assert.Null(buildings.AddBuildingToUser(game, user, 20, 1, 3, DateTime.UtcNow));
			Assert.Equal(19, user.GetBuildingAtLocation(1, 1).ParentStatusId);
			Assert.Equal(0, buildings.GiveBuildingShortCurrencyAtLocation(user, game, Host.Random(), 1, 3, DateTime.UtcNow, true));
		}

		// The first hero of a family brings one upgrade currency; its next rank replaces it
		// and brings none; the information follows the rank held, with its next recipe and spells.
		[Fact]
		public void HeroIsGrantedAndRankedUp()
		{
			Host.StartSlotscraft();
			HeroService heroes = ServiceFactory.GetInstance<HeroService>();
			Game game = BuildGame();
			game.Get<HeroType>(30).Children.Add(new HeroSpell { Index = 1, EffectType = SpellEffectType.Heal });
			game.Add(new HeroType { Id = 32, Rank = 2, ParentId = 30, UpgradeCurrencyId = 31 });
			RecipeType rankUp = new RecipeType { Id = 200, OutputType = RewardType.Hero, OutputItemId = 32 };
			game.Add(rankUp);
			User user = Host.NewUser(game, false);
			// With no hero yet, the hero wheel offers the heroes still to collect.
			Assert.Contains(heroes.GetHeroesForWheel(user, game, Host.Random(), 20), x => x.Reward.RewardItemId == 30);

			HeroStatus granted = heroes.AddHeroToUser(game, user, 30);
			Assert.Same(user.Get<HeroStatus>(30), granted);
			Assert.Equal(1, user.Quantity<CurrencyStatus>(31));
			HeroInformation info = heroes.GetHeroInformation(user, game, 30);
			Assert.Same(game.Get<HeroType>(30), info.GameItem);
			Assert.Same(rankUp, info.NextRecipe);
			Assert.Equal(SpellEffectType.Heal, Assert.Single(info.CastableSpells).EffectType);

			heroes.AddHeroToUser(game, user, 32);
			Assert.Null(user.Get<HeroStatus>(30));
			Assert.Equal(1, user.Quantity<HeroStatus>(32));
			Assert.Equal(1, user.Quantity<CurrencyStatus>(31));
			Assert.Same(game.Get<HeroType>(32), heroes.GetHeroInformation(user, game, 30).GameItem);

			heroes.AddHeroToUser(game, user, 32, true);
			Assert.Equal(1, user.Quantity<HeroStatus>(32));
			Assert.Equal(2, user.Quantity<CurrencyStatus>(31));
		}

		// Mistakes: an unknown hero is neither granted nor described.
		[Fact]
		public void UnknownHeroIsRefused()
		{
			Host.StartSlotscraft();
			HeroService heroes = ServiceFactory.GetInstance<HeroService>();
			Game game = BuildGame();
			User user = Host.NewUser(game, false);

			Assert.Null(heroes.AddHeroToUser(game, user, 33));
			Assert.Null(heroes.GetHeroInformation(user, game, 33));
			Assert.Null(user.Get<HeroStatus>(33));
		}

		// Granting damage upgrade rank 2 leaves only that rank and keeps the player's
		// heroes, even hero 7 whose family shares the upgrade's ids.
		[Fact]
		public void DamageUpgradeRankReplacesItsOwnRanksOnly()
		{
			Host.StartSlotscraft();
			DamageUpgradeService upgrades = ServiceFactory.GetInstance<DamageUpgradeService>();
			Game game = new Game();
			game.Add(new HeroType { Id = 7, Rank = 1 });
			game.Add(new HeroType { Id = 8, Rank = 2, ParentId = 7 });
			game.Add(new DamageUpgradeType { Id = 7, Rank = 1, SymbolId = 4, UpgradeCurrencyId = 40 });
			game.Add(new DamageUpgradeType { Id = 8, Rank = 2, ParentId = 7, SymbolId = 4, UpgradeCurrencyId = 40 });
			User user = Host.NewUser(game, false);

			upgrades.AddDamageUpgradeToUser(game, user, 7);
			Assert.Equal(1, user.Quantity<CurrencyStatus>(40));
			Assert.Same(game.Get<DamageUpgradeType>(8), upgrades.GetNextSymbolUpgrade(user, game, 4));
			DamageUpgradeStatus granted = upgrades.AddDamageUpgradeToUser(game, user, 8);

			Assert.Same(granted, Assert.Single(user.GetTypedListCopy<DamageUpgradeStatus>()));
			Assert.Equal(8, granted.EntityId);
			Assert.Equal(1, user.Quantity<CurrencyStatus>(40));
			Assert.Equal(new[] { 1, 7, 77 }, user.GetTypedListCopy<HeroStatus>().ConvertAll(h => h.EntityId));
			Assert.Null(upgrades.GetNextSymbolUpgrade(user, game, 4));
			// With a third rank, the rank after the one held is next.
			game.Add(new DamageUpgradeType { Id = 9, Rank = 3, ParentId = 7, SymbolId = 4, UpgradeCurrencyId = 40 });
			Assert.Same(game.Get<DamageUpgradeType>(9), upgrades.GetDamageUpgradeInformation(game, user, 7).NextItem);
			Assert.Same(game.Get<DamageUpgradeType>(9), Assert.Single(upgrades.GetUserDamageUpgrades(game, user)).NextItem);
		}

		// Mistakes: an unknown damage upgrade is not granted.
		[Fact]
		public void UnknownDamageUpgradeIsRefused()
		{
			Host.StartSlotscraft();
			DamageUpgradeService upgrades = ServiceFactory.GetInstance<DamageUpgradeService>();
			Game game = new Game();
			User user = Host.NewUser(game, false);

			Assert.Null(upgrades.AddDamageUpgradeToUser(game, user, 9));
			Assert.Empty(user.GetTypedListCopy<DamageUpgradeStatus>());
		}
	}
}
