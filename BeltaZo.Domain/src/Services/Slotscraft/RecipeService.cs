/*
 * Decides whether a user may craft a recipe, charges its ingredients or gems, records each craft
 * as a RecipeOutput under the user's RecipeStatus at a zone and location, and pays rewards once
 * outputs are due. The usual path is CanCraftRecipe, then InnerCraftRecipe, which charges the user
 * and records the output, then CraftRecipe, which adds instant loot and may complete at once.
 * Later, RewardCompletedRecipe or RewardCompletedRecipes removes due outputs and gives their
 * rewards. The only shared state is the user's recipe statuses: HaveRecipeInLocation reads them,
 * and the crafting paths refuse a location that already holds an output. Gem prices come from the
 * currency ingredients through CurrencyService, and recipes for higher ranks of heroes, currencies
 * and damage upgrades are generated on demand in reserved id ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
namespace BeltaZo.Domain.Services.Slotscraft
{
    /// <summary>
    /// Holds no fields; every result comes from the passed User and Game and from services fetched
    /// through ServiceFactory.
    /// </summary>
    public class RecipeService 
    {
		/// <summary>
		/// A generated recipe id is the range start plus the output item id, so hero 42 gets recipe
		/// 200042. Ids at or above SpecialRecipeStartId are left out of
		/// GetAvailableCurrencyRecipes. The ranges stay apart only while item ids are below 100000.
		/// </summary>
		public const int SpecialRecipeStartId = 100000;
		public const int HeroRecipeStartId = 200000;
		public const int CurrencyRecipeStartId = 300000;
		public const int DamageRecipeStartId = 400000;

		/// <summary>
		/// These are the output types that CanCraftRecipe accepts even when game.Get finds no item
		/// for the recipe's output. A new array is built on each call.
		/// </summary>
		public static RewardType[] OtherValidRecipeOutputTypes()
		{
			return new RewardType[]
			{
				RewardType.CollectionSetItem,
				RewardType.CollectionSet,
				RewardType.Credits,
				RewardType.Charm,
				RewardType.CharmPiece,
			};
		}

		/// <summary>
		/// Sums the Quantity of every ingredient whose type and id match the reward, so a recipe
		/// listing 5 and then 3 of the same item gives 8. It returns 0 for an unknown recipe or
		/// when no ingredient matches.
		/// </summary>
		public long GetTotalIngredientCostForRecipe(User user, Game game, MersenneTwister random, int recipeId, RewardType rewardType, int rewardId) 
		{
			var recipe = game.Get<RecipeType>(recipeId);
			if(recipe == null) return 0;

			var ingredients = recipe.GetChildListCopy<Ingredient>();
			if(ingredients == null) return 0;

			int total = 0;
				
			foreach(var ingredient in ingredients) 
			{
				if(ingredient == null) continue;

				if(ingredient.IngredientType == rewardType &&
					ingredient.IngredientId == rewardId)
				{
					total += ingredient.Quantity;
				}
			}

			return total;
		}

		/// <summary>
		/// Returns copies of the recipes whose InternalName contains StoreRecipe, in the game's
		/// list order. A Credits output has the VIP ExtraConversionMultiplier applied to its
		/// quantity, truncated to int.
		/// </summary>
		public List<RecipeType> GetGemToCreditConversionRecipes(User user, Game game, MersenneTwister random)
		{
			var list = new List<RecipeType>();

			var allRecipeTypes = game.GetList(typeof(RecipeType));
			if(allRecipeTypes == null) return list;

			foreach(var tempitem in allRecipeTypes)
			{
				if(tempitem == null) continue;

				if(!string.IsNullOrEmpty(tempitem.InternalName) &&
					tempitem.InternalName.Contains("StoreRecipe"))
				{
					var item = BeltaZo.Domain.Utilities.CopyUtils.CopyObject(tempitem as RecipeType);

					list.Add(item);
					
					// The VIP multiplier is written onto a copy, so the game's recipe keeps its
					// quantity over repeated calls.
					if(item.OutputType == RewardType.Credits)
					{
						var vipService = ServiceFactory.GetInstance<SlotscraftVIPService>();
						item.OutputQuantity = (int)vipService.GetModifiedAttributeValue(user, game,
																						VIPAttributeType.ExtraConversionMultiplier,
																						item.OutputQuantity);
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Gives the gem price to finish the latest output at this location now: hours left times
		/// MonsterChestGemsPerHour, at least 1, truncated. With 5400 seconds left and 10 gems per
		/// hour it gives 15; with 60 seconds left, 0.17 is raised to 1. It returns 0 when nothing
		/// is running or the output is already due.
		/// </summary>
		public int GetGemsCompleteCost(User user, Game game, MersenneTwister random, int recipeId, int zoneTypeId, int locationId)
		{
			if(game == null) return 0;

			var completeTime = GetCompletionTimeForRecipe(user, game, random, recipeId, zoneTypeId, locationId);
			if(completeTime <= DateTime.UtcNow) return 0;
			
			var secondsLeft = (completeTime - DateTime.UtcNow).TotalSeconds;
			var gems = Math.Max(1.0, secondsLeft / 3600.0 * game.MonsterChestGemsPerHour);
			return (int)gems;
		}

		/// <summary>
		/// Returns the latest CompleteTime among this recipe's outputs at the zone and location, so
		/// the later of two queued outputs decides. DateTime.MinValue means no output, which
		/// GetGemsCompleteCost treats as already done.
		/// </summary>
		public DateTime GetCompletionTimeForRecipe(User user, Game game, MersenneTwister random, int recipeId, int zoneTypeId ,int zoneLocationId)
		{
			var status = user.Get<RecipeStatus>(recipeId, false);
			if(status == null) return DateTime.MinValue;
			if(status.Children == null || status.Children.Count == 0) return DateTime.MinValue;

			var children = status.GetChildListCopy<RecipeOutput>();
			if(children == null) return DateTime.MinValue;

			var recipes = children.FindAll(x => x.ZoneId == zoneTypeId && x.LocationId == zoneLocationId);
			if(recipes == null || recipes.Count == 0) return DateTime.MinValue;


			return recipes.Max(x => x.CompleteTime);
		}

		/// <summary>
		/// True when any output of the recipe sits at the location, whether or not its time has
		/// passed.
		/// </summary>
		public bool IsRecipeInProgress(User user, int recipeId, int zoneTypeId ,int zoneLocationId)
		{
			var status = user.Get<RecipeStatus>(recipeId, false);
			if(status == null) return false;
			if(status.Children == null || status.Children.Count == 0) return false;

			var children = status.GetChildListCopy<RecipeOutput>();
			return children.Any(x => x.ZoneId == zoneTypeId && x.LocationId == zoneLocationId);
		}
		
		/// <summary>
		/// An output counts as due only when currentTime is strictly after its CompleteTime. An
		/// output whose time equals currentTime is not complete here, although
		/// RewardCompletedRecipe already pays it.
		/// </summary>
		public bool IsRecipeComplete(User user, Game game, MersenneTwister random, int recipeId, int zoneTypeId ,int zoneLocationId, DateTime currentTime)
		{
			var recipe = game.Get<RecipeType>(recipeId, 0);
			if(recipe == null) return false;

			var status = user.Get<RecipeStatus>(recipeId, false);
			if(status == null) return false;

			var children = status.GetChildListCopy<RecipeOutput>();
			if(children == null) return false;

			return children.Where(child => child != null).Any(child => currentTime > child.CompleteTime && child.ZoneId == zoneTypeId && child.LocationId == zoneLocationId);
		}

		/// <summary>
		/// Checks run in order and the first failure returns false: arguments, the building-upgrade
		/// restriction, recipe existence, a free location, a known output, crafter rank, then
		/// either ingredient stock or the gem balance. Nothing on the user is changed.
		/// </summary>
		public bool CanCraftRecipe(User user, Game game, MersenneTwister random, int recipeId, bool useGems = false, int zoneId = 0, int zoneLocationId = 0)
		{
			if(user == null || game == null || random == null)
			{
				return false;
			}

			var entityService = ServiceFactory.GetInstance<EntityService>();
			var buildingId = 0;

			// At a location that already has a building, only the recipe whose output is that
			// building's next rank can be crafted. buildingId stays 0 when there is no building or
			// no higher rank, and then any recipe is allowed.
			if(zoneId > 0 && zoneLocationId > 0)
			{
				var building = user.GetBuildingAtLocation(zoneId, zoneLocationId);
				if(building != null)
				{
					var typeOfBuilding = game.Get<BuildingType>(building.ParentStatusId, 0);
					if(typeOfBuilding != null)
					{
						var upgradedType = game.Get<BuildingType>(building.ParentStatusId, typeOfBuilding.Rank + 1);
						if(upgradedType != null)
						{
							buildingId = upgradedType.Id;
						}
					}
				}
			}

			var recipe = game.Get<RecipeType>(recipeId, 0);
			if(recipe == null)
			{
				return false;
			}

			if(buildingId > 0)
			{
				if(recipe.OutputItemId != buildingId || recipe.OutputType != RewardType.Building)
				{
					return false;
				}
			}

			var ingredients = recipe.GetChildListCopy<Ingredient>();
			if(ingredients == null)
			{
				return false;
			}

			// A location already holding an output rejects a new craft. Zone or location ids below
			// 1 never count as occupied.
			if(HaveRecipeInLocation(user, game, random, zoneId, zoneLocationId))
			{
				return false;
			}

			// A recipe whose output item is not found passes only if its output type is listed in
			// OtherValidRecipeOutputTypes.
			var outputItem = game.Get(recipe.OutputType, recipe.OutputItemId, 0);
			if(outputItem == null)
			{
				var otherTypes = OtherValidRecipeOutputTypes();
				if( otherTypes == null ||
					(!otherTypes.Contains(recipe.OutputType)) )
				{
					return false;
				}
			}

			if(recipe.BuildingRank > 0) 
			{
				// The highest ranked crafter building counts. The rank starts at 1, so a recipe
				// needing rank 1 passes even with no crafter building.
				var highestBuildingRank = 1;
				//find best matching building out of the ones with crafter purpose
				var buildingTypes = user.GetBuildingsWithPurpose(game, BuildingPurpose.Crafter);
				if(buildingTypes != null)
				{
                    foreach (var building in buildingTypes)
                    {
                        var topRankedBuilding = game.Get<BuildingType>(building.ParentStatusId);
                        if (topRankedBuilding != null)
                        {
                            if (topRankedBuilding.Rank > highestBuildingRank)
                            {
                                highestBuildingRank = topRankedBuilding.Rank;
                            }
                        }
                    }
				}
				if(highestBuildingRank < recipe.BuildingRank)
				{
					return false;
				}
			}

			// With gems chosen and a gem price of at least 1, only the gem balance (currency id 1)
			// is checked, not ingredient stock. Otherwise every ingredient must be positive, held
			// in full and unique by type and id. A recipe without currency ingredients has price
			// 0, so choosing gems falls back to the ingredient check.
			var gemsCost = GetGemsCostToCompleteRecipe(user, game, recipeId);
			if(!useGems || gemsCost < 1)
			{
				for (var i = 0; i < ingredients.Count; i++) 
				{
					var ingredient = ingredients[i];
					if(ingredient == null || ingredient.Quantity < 1)
					{
						return false;
					}
					
					var quantity = user.Quantity(ingredient.IngredientType, ingredient.IngredientId);
					if(quantity < ingredient.Quantity)
					{
						return false;
					}

					// Each ingredient is compared against every earlier entry, so a recipe listing
					// the same type and id twice can never be crafted.
					for(var j = 0; j < i; j++)
					{
						var prevIngred = ingredients[j];
						if(prevIngred.IngredientType == ingredient.IngredientType &&
							prevIngred.IngredientId == ingredient.IngredientId)
						{
							//duplicate ingredients?
							return false;
						}
					}
				}//end for
			}
			else 
			{
				//if we got past gemsCost > 1
				var currencyQuantity = user.Quantity(RewardType.Currency, 1);
				if(currencyQuantity < gemsCost)
				{
					return false;
				}
			}
			
			return true;
		}

		/// <summary>
		/// Sums the gem price CurrencyService gives for each currency ingredient's full quantity,
		/// then rounds up, so 2.3 gems cost 3. Non-currency ingredients add nothing, so a recipe
		/// without currency returns 0. It returns 999999999 when the user, game, recipe or
		/// ingredients are missing.
		/// </summary>
		public int GetGemsCostToCompleteRecipe(User user, Game game, int recipeId)
		{
			var cost = 999999999;
			if(game == null || user == null) 
			{
				return cost;
			}

			var recipe = game.Get<RecipeType>(recipeId, 0);
			if(recipe == null) 
			{
				return cost;
			}

			var ingredients = recipe.GetChildListCopy<Ingredient>();
			if(ingredients == null || ingredients.Count < 1) 
			{
				return cost;
			}

			var gemCost = 0.0;
			var heroService = ServiceFactory.GetInstance<HeroService>();
			var currService = ServiceFactory.GetInstance<CurrencyService>();
			foreach (var ingredient in ingredients) 
			{
				if(ingredient.IngredientType != RewardType.Currency)
				{
					continue;
				}
				
				gemCost += currService.GetSingleCurrencyGemsCost(user, game, ingredient.IngredientId, ingredient.Quantity, false);
			}
			
			if(gemCost > 0.0) 
			{
				var wholeGems = (int)gemCost;
				var fraction = gemCost - wholeGems;
				return wholeGems + ((fraction > 0.0) ? 1 : 0);
			}
			
			return 0;
		}

		/// <summary>
		/// Adds the gem prices of the recipes that craft ranks 1 through the output item's rank, so
		/// a rank 3 hero sums the recipes for ranks 1, 2 and 3. Missing ranks or recipes add
		/// nothing. Those recipes may be generated by GetRecipeToCraftItem without being cached.
		/// </summary>
		public int GetCumulativeGemsToCompleteRecipe(User user, Game game, int recipeId)
		{
			var cost = 999999999;
			if(game == null || user == null) 
			{
				return cost;
			}

			var recipe = game.Get<RecipeType>(recipeId, 0);
			if(recipe == null) 
			{
				return cost;
			}

			var outputItem = game.Get(recipe.OutputType, recipe.OutputItemId, 0);
			// When no item is found, a Credits output is priced as this one recipe; any other type
			// gets 999999999.
			if(outputItem == null) 
			{
				if(recipe.OutputType == RewardType.Credits)
				{
					return GetGemsCostToCompleteRecipe(user, game, recipe.Id);
				}
				else
				{
					return cost;
				}
			}

			var theCost = 0;
			for (var i = 1; i <= Math.Max(1, outputItem.Rank); i++) 
			{
				var otherItem = game.Get(recipe.OutputType, recipe.OutputItemId, i);
				if(otherItem == null)
				{
					continue;
				}

				var otherRecipe = GetRecipeToCraftItem(game, user, recipe.OutputType, otherItem.Id);
				if(otherRecipe == null)
				{
					continue;
				}

				theCost += GetGemsCostToCompleteRecipe(user, game, otherRecipe.Id);
			}

			return theCost;
		}

		/// <summary>
		/// Lists the recipes that have ingredients and that the user's best crafter rank allows.
		/// Ids from SpecialRecipeStartId up are skipped, which also covers generated hero, currency
		/// and damage recipes. The output type is not checked.
		/// </summary>
		public List<RecipeType> GetAvailableCurrencyRecipes(User user, Game game, MersenneTwister random)
		{
			var bucket = new List<RecipeType>();
			
			if(user == null || game == null || random == null) 
			{
				return bucket;
			}
			
			var crecipes = game.GetTypedListCopy<RecipeType>();
			if(crecipes == null)
			{
				return bucket;
			}

			var highestBuildingRank = user.GetMaxBuildingRankWithPurpose(game, BuildingPurpose.Crafter);

			//Add Craftable things 
			foreach(var recipe in crecipes)
			{
				if(recipe.Id >= SpecialRecipeStartId)
				{
					//ignore boss kill recipes
					continue;
				}
				
				var ingredients = recipe.GetChildListCopy<Ingredient>();
				if(ingredients == null || ingredients.Count < 1)
				{
					continue;
				}

				if(recipe.BuildingRank > highestBuildingRank)
				{
					continue;
				}
				
				bucket.Add(recipe);
			}
						
			return bucket;
		}

		/// <summary>
		/// Finishes a craft at once: it either pays a running output at the location or starts and
		/// completes a new one. It returns the paid outputs, or null when arguments are missing,
		/// gems are short or the new craft fails.
		/// </summary>
		public List<RecipeOutput> QuickCompleteRecipe(User user, Game game, MersenneTwister random, int recipeId, int zoneId, int zoneLocationId, bool useGems)
		{
			if(user == null || game == null || random == null) return null;
			
			// The gem balance is checked here for both paths. A craft already running at the
			// location is charged here; otherwise CraftRecipe, called with useGems, charges it.
			var gemAmount = 0;
			if(useGems)
			{
				gemAmount = GetGemsCostToCompleteRecipe(user, game, recipeId);
				
				if(gemAmount > 0)
				{
					if(user.Quantity(RewardType.Currency, 1) < gemAmount) return null;
				}
			}

			if(HaveRecipeInLocation(user, game, random, zoneId, zoneLocationId))
			{
				if(gemAmount > 0) user.Remove(RewardType.Currency, 1, gemAmount);
				// MaxValue makes every output of this recipe due, so outputs of the same recipe at
				// other locations are paid as well.
				return RewardCompletedRecipe(user, game, random, recipeId, DateTime.MaxValue);
			}
			else
			{
				// A MinValue start time with instantComplete makes the new output due at once, so
				// CraftRecipe pays it within the same call.
				var withRewards = CraftRecipe(user, game, random, recipeId, DateTime.MinValue, useGems, zoneId, zoneLocationId, true);
				
				if(withRewards != null && withRewards.Output != null)
				{
					var list = new List<RecipeOutput>();
					list.Add(withRewards.Output);
					
					return list;
				}
				
				return null;
			}
		}

		/// <summary>
		/// Runs InnerCraftRecipe to charge the user and record the output, then rolls instant loot
		/// scaled by InstantLootMultiplier and gives it right away. It returns null only when the
		/// inner craft fails. The returned Output is the same object kept under the user's
		/// RecipeStatus until it is paid.
		/// </summary>
		public RecipeWithRewards CraftRecipe(User user, Game game, MersenneTwister random, int recipeId, DateTime startTime, bool useGems = false, int zoneId = 0, int zoneLocationId = 0, bool instantComplete = false)
		{
			if(user == null || game == null || random == null) return null;
			
            //deduct resource cost, create "in progress" recipestatus, and return recipeoutput info for those in progress - if anything goes wrong, return null and don't alter user here, we should check canbuildrecipe in advance

			var output = InnerCraftRecipe(user, game, random, recipeId, startTime, useGems, zoneId, zoneLocationId);
			if(output == null) return null;

			var theResult = new RecipeWithRewards();
			theResult.Output = output;

			var recipe = game.Get<RecipeType>(recipeId);
			if(recipe == null) return theResult;

			var ss = ServiceFactory.GetInstance<SpawnService>();
			var instants = ss.RollInstantRewards(user, game, random, recipe.InstantLootMultiplier);
			if(instants != null)
			{
				var rs = ServiceFactory.GetInstance<RewardService>();
				theResult.InstantRewards = new List<RewardEntry>();
				foreach(var instant in instants)
				{					
					if(instant.Reward != null) 
					{
						theResult.InstantRewards.Add(instant.Reward);
						rs.GiveReward(user, game, instant.Reward, random, false);
					}
				}
			}

			if(instantComplete || recipe.CraftTime <= 0)
			{
				// A timed output is due at startTime + CraftTime; an instant one is made due now.
				if(instantComplete) output.CompleteTime = startTime;
				// Paying through RewardCompletedRecipe removes the output from the status. It also
				// pays any other output of this recipe that was due by startTime.
				RewardCompletedRecipe(user, game, random, recipeId, startTime);
				output.GaveRewards = true;
			}

			return theResult;
		}

		/// <summary>
		/// Checks first, then charges, then records: nothing is deducted until every check has
		/// passed. It returns the recorded output, or null on any failure.
		/// </summary>
		public RecipeOutput InnerCraftRecipe(User user, Game game, MersenneTwister random, int recipeId, DateTime startTime, bool useGems = false, int zoneId = 0, int zoneLocationId = 0)
		{
			RecipeOutput status = null;
			if(user == null || game == null || random == null) return status;

			var recipe = game.Get<RecipeType>(recipeId, 0);
			if(recipe == null) return status;

			var ingredients = recipe.GetChildListCopy<Ingredient>();
			if(ingredients == null) return status;

			if(!CanCraftRecipe(user, game, random, recipeId, useGems)) return status;

			if(HaveRecipeInLocation(user, game, random, zoneId, zoneLocationId))
			{
				return status;
			}

			var recipeStatus = user.Get<RecipeStatus>(recipe.Id, true);
			if(recipeStatus == null) return status;

			recipeStatus.StartDate = startTime;

			if(recipeStatus.Children == null) recipeStatus.Children = new List<IStatusChild>();

			// The gem price is worked out before anything is removed, from the recipe's full
			// currency quantities.
			var gemAmount = GetGemsCostToCompleteRecipe(user, game, recipeId);
			if(gemAmount > 0 && user.Quantity(RewardType.Currency, 1) < gemAmount)
			{
				return status;
			}

			for (var i = 0; i < ingredients.Count; i++) 
			{
				var ingredient = ingredients[i];
				if(ingredient.Quantity < 1)
				{
					return status;
				}

				var quantity = user.Quantity(ingredient.IngredientType, ingredient.IngredientId);
				if(quantity < ingredient.Quantity)
				{
					// A shortfall is tolerated only for a currency ingredient, and only when gems
					// are used and the price is at least 1; any other short ingredient fails.
					if(!(useGems && gemAmount >= 1) || ingredient.IngredientType != RewardType.Currency)
					{
						// allow gem payment for that particular currency.
						return status;
					}
				}

				for(var j = 0; j < i; j++)
				{
					var prevIngred = ingredients[j];
					if(prevIngred.IngredientType == ingredient.IngredientType &&
					   prevIngred.IngredientId == ingredient.IngredientId)
					{
						//duplicate ingredients?
						return status;
					}
				}
			}//end for

			
			// Currency ingredients are taken up to what the user holds, so 50 needed with 20 held
			// removes 20. Other ingredients are removed in full, and the checks above ensure they
			// are held.
			foreach(var ingredient in ingredients)
			{
				var quantity = user.Quantity(ingredient.IngredientType, ingredient.IngredientId);
				if(ingredient.IngredientType == RewardType.Currency)
				{
					var removeQuantity = (int)Math.Min(quantity, ingredient.Quantity);
					user.Remove(ingredient.IngredientType, ingredient.IngredientId, removeQuantity);
				}
				else
				{
					user.Remove(ingredient.IngredientType, ingredient.IngredientId, ingredient.Quantity);
				}
			}

			// The full gem price is charged on top, whatever part of the currency came from the
			// balance.
			if(useGems && gemAmount > 0)
			{
				user.Remove(RewardType.Currency, 1, gemAmount);
			}

			// The output carries one reward entry for the recipe's output and is placed at the
			// zone and location. This marks that spot as busy for HaveRecipeInLocation until the
			// output is paid.
			status = new RecipeOutput();
			status.Rewards = new List<RewardEntry>();
			var entry = new RewardEntry();
			entry.RewardType = recipe.OutputType;
			entry.RewardItemId = recipe.OutputItemId;
			entry.RewardAmount = recipe.OutputQuantity;
			
			status.Rewards.Add(entry);
			
			status.ZoneId = zoneId;
			status.LocationId = zoneLocationId;
			
			// Without a positive CraftTime, CompleteTime and StartTime are left as RecipeOutput
			// starts them.
			if(recipe.CraftTime > 0)
			{
				status.CompleteTime = startTime.AddSeconds(recipe.CraftTime);
				status.StartTime = startTime;
			}

			recipeStatus.Add(status);
			return status;
		}

		/// <summary>
		/// Returns the first output found at the zone and location, scanning statuses in list
		/// order. Ids below 1 mean no location and give null.
		/// </summary>
		public RecipeOutput GetRecipeAtLocation(User user, Game game, MersenneTwister random, int zoneId, int zoneLocationId)
		{
			if(user == null || game == null || random == null)
			{
				return null;
			}
			
			if(zoneId < 1 || zoneLocationId < 1)
			{
				return null;
			}
			
			var statuses = user.GetTypedListCopy<RecipeStatus>();
			if(statuses == null)
			{
				return null;
			}
			
			foreach(var status in statuses)
			{
				if(status.Children == null)
				{
					continue;
				}

				for(var i = 0; i < status.Children.Count; i++)
				{
					var child = status.Children[i] as RecipeOutput;
					if(child == null)
					{
						continue;
					}
					
					if(child.ZoneId == zoneId && child.LocationId == zoneLocationId)
					{
						return child;
					}
				}
				
			}
			
			return null;
		}

		/// <summary>
		/// Uses the same scan as GetRecipeAtLocation and returns whether a match exists. Crafts
		/// made with zone 0 are never found, so they never block one another.
		/// </summary>
		public bool HaveRecipeInLocation(User user, Game game, MersenneTwister random, int zoneId, int zoneLocationId)
		{
			if(user == null || game == null || random == null || zoneId < 1 || zoneLocationId < 1)
			{
				return false;
			}
			
			var statuses = user.GetTypedListCopy<RecipeStatus>();
			if(statuses == null)
			{
				return false;
			}
			
			foreach(var status in statuses)
			{
				if(status.Children == null)
				{
					continue;
				}
				
				for(var i = 0; i < status.Children.Count; i++)
				{
					var child = status.Children[i] as RecipeOutput;
					if(child == null)
					{
						continue;
					}
					
					if(child.ZoneId == zoneId && child.LocationId == zoneLocationId)
					{
						return true;
					}
				}
			}
			
			return false;
		}

		/// <summary>
		/// Pays every output of one recipe whose CompleteTime is at or before currentTime, at any
		/// location. Due outputs are gathered from a copy first and then removed from the live
		/// Children, so the list is not changed while it is enumerated. The removed outputs are
		/// returned.
		/// </summary>
		public List<RecipeOutput> RewardCompletedRecipe(User user, Game game, MersenneTwister random, int recipeId, DateTime currentTime)
		{
			var bucket = new List<RecipeOutput>();

			var status = user.Get<RecipeStatus>(recipeId, false);
			if(status != null)
			{
				var recipeOutputs = status.GetChildListCopy<RecipeOutput>();
				if(status.Children == null || recipeOutputs == null || recipeOutputs.Count < 1)
				{
					return bucket;
				}
				
				var toRemove = new List<RecipeOutput>();
				foreach(var child in recipeOutputs)
				{
					if(child.CompleteTime > currentTime)
					{
						continue;
					}
					
					toRemove.Add(child);
				}
				
				foreach(var child in toRemove)
				{
					if(status.Children.Contains(child))
					{
						status.Children.Remove(child);
					}
				}
				
				bucket.AddRange(toRemove);
			}
			
			var rs = ServiceFactory.GetInstance<RewardService>();
			
			//always execute the reward recipe code, so that we can be assured of rewards even if "complete" method fails, when quick craft is used
			foreach(var recipeOutput in bucket)
			{
				if(recipeOutput.Rewards == null) continue;

				foreach(var output in recipeOutput.Rewards)
				{
					// Rewards that map to a game type get Data set to the zone and location
					// separated by a space, such as 3 5 for zone 3, location 5.
					var outType = EntityService.RewardToGameType(output.RewardType);
					if(outType != null)
					{
						output.Data = recipeOutput.ZoneId + " " + recipeOutput.LocationId;
					}
					
					rs.GiveReward(user, game, output, random, true);
				}
				
				recipeOutput.GaveRewards = true;
			}
			

			return bucket;
		}

		/// <summary>
		/// Does the same payout as RewardCompletedRecipe but across all of the user's recipes. An
		/// outputIndex above 0 limits it to outputs with that Index.
		/// </summary>
		public List<RecipeOutput> RewardCompletedRecipes(User user, Game game, MersenneTwister random, DateTime currentTime, int outputIndex = 0)
		{
			var bucket = new List<RecipeOutput>();
			if(user == null || game == null || random == null) return bucket;

			//loop through all player's known recipes
			var allRecipes = user.GetTypedListCopy<RecipeStatus>();
			if(allRecipes != null)
			{
				foreach(var status in allRecipes)
				{
					var recipeOutputs = status.GetChildListCopy<RecipeOutput>();
					if(status.Children == null || recipeOutputs == null || recipeOutputs.Count < 1)
					{
						continue;
					}
					
					var toRemove = new List<RecipeOutput>();
					foreach(var child in recipeOutputs)
					{
						if(child.CompleteTime > currentTime)
						{
							continue;
						}

						if(outputIndex > 0 && child.Index != outputIndex)
						{
							continue;
						}
						
						toRemove.Add(child);
					}
					
					foreach(var child in toRemove)
					{
						if(status.Children.Contains(child))
						{
							status.Children.Remove(child);
						}
					}
					
					foreach(var child in toRemove)
					{
						bucket.Add(child);
					}
					
				}
			}
			
			var rs = ServiceFactory.GetInstance<RewardService>();

			//always execute the reward recipe code, so that we can be assured of rewards even if "complete" method fails, when quick craft is used
			foreach(var recipeOutput in bucket)
			{
				if(recipeOutput.Rewards == null) continue;
				
				foreach(var output in recipeOutput.Rewards)
				{
					var outType = EntityService.RewardToGameType(output.RewardType);
					if(outType != null)
					{
						output.Data = recipeOutput.ZoneId + " " + recipeOutput.LocationId;
					}

					rs.GiveReward(user, game, output, random, true);
				}
				
			}
			
			
			return bucket;
		}

		/// <summary>
		/// Builds one info entry per ingredient, keyed by ingredient id, holding the needed and the
		/// held quantity.
		/// </summary>
		public RecipeIngredientInfoCollection GetRecipeCompletionInfo(Game game, User user, RecipeType recipe)
		{
			if(recipe == null || game == null || user == null) return new RecipeIngredientInfoCollection();
			
			var collection = new RecipeIngredientInfoCollection();
			
			var ingredients = recipe.GetChildListCopy<Ingredient>();
			foreach(var ingredient in ingredients)
			{
				var info = GetRecipeCompletionInfo(game, user, recipe, ingredient);
				if(info != null) 
				collection.AddIngredientInfo(ingredient.IngredientId, info);
			}
			
			return collection;
		}

		/// <summary>
		/// CurrentQuantity is read from the user's status of the type that EntityService maps the
		/// ingredient type to; with no mapping or no status it stays unset. A null ingredient
		/// returns an info with nothing filled in.
		/// </summary>
		public RecipeIngredientInfo GetRecipeCompletionInfo(Game game, User user, RecipeType recipe, Ingredient ingredient)
		{
			if(recipe == null || game == null || user == null) return null;

			var info = new RecipeIngredientInfo();
			if(ingredient != null)
			{
				info.IngredientType = ingredient;
				info.NeededQuantity = ingredient.Quantity;
			}
			
			if(ingredient == null) return info;
			
			var userType = EntityService.RewardToUserType(ingredient.IngredientType);
			if(userType == null) return info;
			
			var userStatus = user.Get(userType, ingredient.IngredientId, false);
			
			if(userStatus != null)info.CurrentQuantity = userStatus.Quantity;
			
			return info;
		}

		/// <summary>
		/// Picks the first ingredient with that id, whatever its type. When nothing matches, null
		/// is passed on and an empty info comes back.
		/// </summary>
		public RecipeIngredientInfo GetRecipeCompletionInfo(Game game, User user, RecipeType recipe, int ingredientId)
		{
			if(recipe == null || game == null || user == null) return new RecipeIngredientInfo();
			
			var ingredients = recipe.GetChildListCopy<Ingredient>();
			
			var ingredient = ingredients.Find(x => x.IngredientId == ingredientId);
			return GetRecipeCompletionInfo(game, user, recipe, ingredient);
		}

		/// <summary>
		/// A recipe from game data wins. Only when none outputs the item is one generated, and only
		/// for Currency, Hero and DamageUpgrade. Without cacheGeneratedRecipe, each call builds a
		/// fresh generated recipe.
		/// </summary>
		public RecipeType GetRecipeToCraftItem(Game game, User user, RewardType rtype, int rewardItemId, bool cacheGeneratedRecipe = false)
		{
			if(game == null || user == null) return null;
			
			var rList = game.GetTypedListCopy<RecipeType>();
			if(rList != null)
			{
				var recipe = rList.FirstOrDefault(x => x.OutputType == rtype && x.OutputItemId == rewardItemId);
				if(recipe != null)
				{
					return recipe;
				}
			}

			if(rtype == RewardType.Currency || rtype == RewardType.Hero || rtype == RewardType.DamageUpgrade)
			{
				var autoRecipe = GetGeneratedRecipe(game, user, rtype, rewardItemId, cacheGeneratedRecipe);
				if(autoRecipe != null)
				{
					return autoRecipe;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Builds an upgrade recipe paid in a single currency; a hero upgrade also consumes the
		/// hero's previous rank. Items below rank 2 get no recipe, except damage upgrades, whose
		/// cost comes from their own type.
		/// </summary>
		private RecipeType GetGeneratedRecipe(Game game, User user, RewardType rtype, int rewardItemId, bool cacheGeneratedRecipe = false)
		{
			if(game == null || user == null) return null;

			var item = game.Get(rtype, rewardItemId, 0);
			if(item == null) return null;
			
			if(rtype != RewardType.DamageUpgrade)
			{
				if(item.Rank < 2) return null;
			}
			
			var recipeCost = 0;
			var startId = 0;
			var currencyId = 0;
			HeroType inputHero = null;
			var matchWithField = "";
			// For heroes, the currency is the hero's UpgradeCurrencyId and the cost is looked up
			// by rank under HeroUpgradeCosts.
			if(rtype == RewardType.Hero)
			{
				startId = HeroRecipeStartId;
				matchWithField = "HeroUpgradeCosts";

				var ht = game.Get<HeroType>(rewardItemId);
				if(ht != null)
				{
					currencyId = ht.UpgradeCurrencyId;
				}

				inputHero = game.Get<HeroType>(item.Id, item.Rank - 1);//get previous hero rank type for ingredient input
				if(inputHero == null)
				{
					return null;
				}
			}
			else if(rtype == RewardType.Currency)
			{
				// A currency upgrade is paid with the same currency's previous rank, and its cost
				// comes from CurrencyUpgradeCosts.
				startId = CurrencyRecipeStartId;
				matchWithField = "CurrencyUpgradeCosts";
				
				var ct = game.Get(rtype, rewardItemId, item.Rank - 1);
				if(ct != null) 
				{
					currencyId = ct.Id;
				}
			}
			else if(rtype == RewardType.DamageUpgrade)
			{
				startId = DamageRecipeStartId;
				
				var dmgType = game.Get<DamageUpgradeType>(rewardItemId);
				if(dmgType == null) return null;

				currencyId = dmgType.UpgradeCurrencyId;
				recipeCost = dmgType.UpgradeCost;
			}

			var currencyType = game.Get<CurrencyType>(currencyId);
			// No recipe is made when no currency was found, or for a type not handled above, which
			// leaves startId at 0.
			if(startId == 0 || currencyId < 1 || currencyType == null) 
			{
				return null;
			}
			
			if(recipeCost == 0)
			{
				recipeCost = game.GetQuantityFromNameAndRank(matchWithField, item.Rank);
			}
			
			if(recipeCost < 1) 
			{
				return null;
			}
			
			// Hero 42 gets recipe id 200042. If game data already holds that id, that recipe is
			// returned instead of a new one.
			var recipeId = startId + rewardItemId;
						
			var rList = game.GetTypedListCopy<RecipeType>();
			if(rList != null)
			{
				var recipe = rList.FirstOrDefault(x => x.Id == recipeId);
				if(recipe != null)
				{
					return recipe;
				}
			}
			
			var theRecipe = new RecipeType();
			theRecipe.Id = recipeId;
			theRecipe.OutputItemId = rewardItemId;
			theRecipe.OutputType = rtype;
			theRecipe.OutputQuantity = 1;
			theRecipe.Rank = item.Rank;
			theRecipe.Name = "Craft " + item.Name;

			var currIngredient = new Ingredient();
			currIngredient.Index = 1;
			currIngredient.IngredientType = RewardType.Currency;
			currIngredient.IngredientId = currencyId;
			currIngredient.Quantity = recipeCost;
			
			if(theRecipe.Children == null) theRecipe.Children = new List<IChildGameItem>();
			theRecipe.Children.Add(currIngredient);
			
			if(rtype == RewardType.Hero)
			{
				if(inputHero == null)
				{
					return null;
				}

				// The second ingredient is one hero of the previous rank.
				currIngredient = new Ingredient();
				currIngredient.Index = 2;
				currIngredient.IngredientType = RewardType.Hero;
				currIngredient.IngredientId = inputHero.Id;
				currIngredient.Quantity = 1;
				
				theRecipe.Children.Add(currIngredient);
			}
			
			// Caching adds the recipe to the game, so the lookup at the top of
			// GetRecipeToCraftItem finds it next time.
			if(cacheGeneratedRecipe)
			{
				game.Add(theRecipe);
			}

			return theRecipe;
		}

    }
}
