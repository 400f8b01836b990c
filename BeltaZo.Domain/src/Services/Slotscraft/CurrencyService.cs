/*
 * Turns currency data into loot and prices. One part builds chest loot tables from the slot
 * buildings a user owns, another converts missing currency amounts into gem costs, and the rest
 * derive gems per dollar and credits per gem from store packs and a store recipe.
 * CreateChestResourceLootTables and GetSingleCurrencyGemsCost fetch BuildingService and
 * HeroService from ServiceFactory on each call. The multi-currency cost methods add up
 * GetSingleCurrencyGemsCost over their inputs, and GetCreditsPerDollar multiplies the two exchange
 * rates. Each rate falls back to a fixed default when the game data lacks what it needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Monetization;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Utilities;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class CurrencyService
    {
        /// <summary>
        /// This is the starting per-thousand rate in GetSingleCurrencyGemsCost; the spawn-table
        /// lookup there replaces it.
        /// </summary>
        public const int MaxGemCostPerThousandCurrency = 10000000;

        /// <summary>
        /// Gets a list of currency loot tables.  The table in index 0 holds every currency found, while the table in index n
        /// holds the currencies of rank n.
        /// 
        /// Each “loot table” contains a number of items, each with a currency id, a probability of being chosen (as a ratio of other items of the same type), and a quantity range.  If you get this item on a chest roll, the quantity will be a random number within that range.
        /// </summary>
        public List<SpawnItem>[] CreateChestResourceLootTables(Game game, User user)
        {
            // Eleven lists, indexes 0 to 10, are created before any check, so callers get non-null
            // lists even when inputs or data are missing. Currency ranks are kept to 1..9 below,
            // so index 10 stays empty.
            List<SpawnItem>[] result = new List<SpawnItem>[11];
            for (int i = 0; i <= 10; i++)
            {
                result[i] = new List<SpawnItem>();
            }

            if (game == null || user == null)
            {
                return result;
            }

            SpawnTable spawnTable = game.GetNamedSpawnTableWithRank("ResourceMachineUpgrades", 0);
            if (spawnTable == null)
            {
                return result;
            }

            List<SpawnItem> resourceMachineUpgrades = spawnTable.GetChildListCopy<SpawnItem>();
            if (resourceMachineUpgrades == null)
            {
                return result;
            }

            var buildingService = ServiceFactory.GetInstance<BuildingService>();

            List<BuildingInformation> allBuildings = buildingService.GetUserBuildings(game, user);

            if (allBuildings != null)
            {
                foreach (BuildingInformation bi in allBuildings)
                {
                    // Only slot buildings with game item, user item and instance all present
                    // contribute, and only when the user's max BuildingStatus for that id matches
                    // the id.
                    if (!(bi.GameItem != null && bi.GameItem.Purpose == BuildingPurpose.Slot && bi.UserItem != null && bi.Instance != null))
                    {
                        continue;
                    }

                    BuildingStatus userData = user.MaxObject<BuildingStatus>(game, bi.GameItem.Id);
                    if (userData.EntityId != bi.GameItem.Id)
                        continue;
                    int buildingRank = bi.GameItem.Rank;
                    // Currencies up to two ranks above the building qualify, so a rank 3 building
                    // admits currency ranks 1 to 5.
                    int maxIndex = buildingRank + 2;

                    SpawnItem upgradeMachine = null;
                    // Among RankId entries whose Index is at or below the building rank, this
                    // picks the one with the highest RewardItemId. Its quantity range is the base
                    // for every currency of this building, and a building with no such entry is
                    // skipped.
                    foreach (SpawnItem spawnItem in resourceMachineUpgrades)
                    {
                        if (spawnItem.RewardType != RewardType.RankId)
                            continue;

                        if (spawnItem.Index <= buildingRank &&
                            (upgradeMachine == null || spawnItem.RewardItemId > upgradeMachine.RewardItemId))
                        {
                            upgradeMachine = spawnItem;
                        }
                    }
                    if (upgradeMachine == null)
                    {
                        continue;
                    }

                    List<CurrencyType> recipeUnlockedCurrencies = buildingService.GetCurrenciesForBuilding(game, bi.GameItem.Id);
                    if (recipeUnlockedCurrencies == null || recipeUnlockedCurrencies.Count < 1)
                    {
                        continue;
                    }

                    // commonRank holds the id of the first rank 1 currency. It is used only to
                    // skip buildings that unlock no rank 1 currency.
                    int commonRank = -1;
                    foreach (CurrencyType conRecipeUnlockedCurrency in recipeUnlockedCurrencies)
                    {
                        if (conRecipeUnlockedCurrency.Rank == 1)
                        {
                            commonRank = conRecipeUnlockedCurrency.Id;
                            break;
                        }
                    }

                    // Removal walks a copy so recipeUnlockedCurrencies can be changed during the
                    // loop; currencies above maxIndex are dropped.
                    List<CurrencyType> toRemove = new List<CurrencyType>(recipeUnlockedCurrencies);
                    foreach (CurrencyType conCurrencyType in toRemove)
                    {
                        if (conCurrencyType.Rank > maxIndex)
                        {
                            recipeUnlockedCurrencies.Remove(conCurrencyType);
                        }
                    }

                    if (commonRank < 0)
                        continue;

                    foreach (CurrencyType unlCurrencyType in recipeUnlockedCurrencies)
                    {
                        float lootMin = upgradeMachine.MinQuantity;
                        float lootMax = upgradeMachine.MaxQuantity;

                        // Currencies with "Rare" in the internal name get a tenth of the machine
                        // range, kept at least 1, so a 5..30 range becomes 1..3.
                        if (unlCurrencyType.InternalName != null && unlCurrencyType.InternalName.IndexOf("Rare") >= 0)
                        {
                            lootMin /= 10f;
                            lootMax /= 10f;

                            if (lootMin < 1)
                                lootMin = 1;

                            if (lootMax < lootMin)
                                lootMax = lootMin;
                        }

                        float chance = 1f;
                        int currencyRank = unlCurrencyType.Rank;
                        if (currencyRank < 1)
                            currencyRank = 1;
                        // Ranks of 10 and above are left out of every table, and ranks below 1 are
                        // treated as 1.
                        if (currencyRank >= 10) // skip all non-regular currency
                        {
                            continue;
                        }
                        if (currencyRank > maxIndex)
                        {
                            continue;
                        }

                        float multiLootMin = lootMin;
                        float multiLootMax = lootMax;
                        float multiChance = chance;
                        // Each rank above 1 divides the quantities by 5 and the chance by 2. With
                        // a machine range of 100..500, a rank 3 currency gets 4..20 at chance
                        // 0.25, while a rank 1 currency keeps 100..500 at chance 1.
                        for (int i = 2; i <= currencyRank; i++)
                        {
                            multiLootMin /= 5f;
                            multiLootMax /= 5f;
                            multiChance /= 2f;
                        }

                        // Truncation can give 0, so the minimum is raised to 1 and the maximum to
                        // at least the minimum: 0.8..2.4 becomes 1..2.
                        int lootMinInt = (int)multiLootMin;
                        int lootMaxInt = (int)multiLootMax;

                        if (lootMinInt < 1) lootMinInt = 1;

                        if (lootMaxInt < lootMinInt) lootMaxInt = lootMinInt;

                        SpawnItem newChestLoot = new SpawnItem();
                        newChestLoot.MinQuantity = lootMinInt;
                        newChestLoot.MaxQuantity = lootMaxInt;
                        newChestLoot.Chance = multiChance;
                        newChestLoot.RewardType = RewardType.Currency;
                        newChestLoot.RewardItemId = unlCurrencyType.Id;

                        if (newChestLoot == null)
                        {
                            continue;
                        }

                        // step two
                        bool foundInMainArray = false;
                        // Each currency id enters result[0] and its rank list only once. The first
                        // building that yields it decides its range and chance, and the same
                        // SpawnItem object is placed in both lists.
                        foreach (SpawnItem srcItem in result[0])
                        {
                            if (srcItem.RewardItemId == newChestLoot.RewardItemId)
                            {
                                foundInMainArray = true;
                                break;
                            }
                        }

                        if (!foundInMainArray)
                        {
                            result[0].Add(newChestLoot);
                        }

                        bool foundInResultArr = false;
                        foreach (SpawnItem srcItem in result[currencyRank])
                        {
                            if (srcItem.RewardItemId == unlCurrencyType.Id)
                            {
                                foundInResultArr = true;
                                break;
                            }
                        }

                        if (!foundInResultArr)
                        {
                            result[currencyRank].Add(newChestLoot);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Only currency ingredients are checked. An id the game does not know counts as not
        /// purchasable, and an empty list returns true.
        /// </summary>
        public bool AreAllCurrenciesPurchasable(User user, Game game, List<RecipeIngredientInfo> currencyInfoMap)
        {
            foreach (RecipeIngredientInfo recipeIngredientInfo in currencyInfoMap)
            {
                if (recipeIngredientInfo.IngredientType.IngredientType == RewardType.Currency)
                {
                    CurrencyType currencyObject = game.Get<CurrencyType>((int)recipeIngredientInfo.IngredientType.IngredientId);
                    if (currencyObject == null)
                        return false;
                    if (currencyObject.CannotBePurchased)
                        return false;
                }
            }
            return true;
        }

        public double GetMultipleCurrencyGemsCost(User user, Game game, List<RecipeIngredientInfo> currencyInfoMap, bool getTotalCost = false)
        {
            // Null entries and non-currency ingredients add nothing. Each remaining one is priced
            // with its NeededQuantity, so the total covers only what the user lacks unless
            // getTotalCost is set.
            return currencyInfoMap.Where(recipeIngredientInfo => recipeIngredientInfo != null && recipeIngredientInfo.IngredientType.IngredientType == RewardType.Currency)
                .Sum(recipeIngredientInfo => GetSingleCurrencyGemsCost(user, game, recipeIngredientInfo.IngredientType.IngredientId, recipeIngredientInfo.NeededQuantity, getTotalCost));
        }

        /// <summary>
        /// Keys are currency type ids and values are required amounts; every entry is priced as
        /// currency.
        /// </summary>
        public double GetMultipleCurrencyGemsCost(User user, Game game, Dictionary<int, int> currencyInfoMap, bool getTotalCost = false)
        {
            // KeyValuePair<int, int>: <currencyTypeId, requiredAmount>
            return currencyInfoMap.Sum(currencyInfo => GetSingleCurrencyGemsCost(user, game, currencyInfo.Key, currencyInfo.Value, getTotalCost));
        }

        /// <summary>
        /// Returns the gems needed to buy the shortfall of one currency, or the whole amount when
        /// getTotalCost is true, at a rate per thousand units. The result can be fractional, and it
        /// is 0 for an unknown currency or when the user already has enough.
        /// </summary>
        public double GetSingleCurrencyGemsCost(User user, Game game, int currencyTypeId, long requiredAmount, bool getTotalCost = false)
        {
            const int maxGemCostPerThousandCurrency = MaxGemCostPerThousandCurrency;

            CurrencyType currencyInfo = game.Get<CurrencyType>(currencyTypeId);
            if (currencyInfo == null)
                return 0;
            HeroService heroService = ServiceFactory.GetInstance<HeroService>();

            int gemCostPerThousandCurrency = maxGemCostPerThousandCurrency;
            // baseRarity is the currency rank floored at 1. The rate is first read from the
            // GemsPerThousandCurrency table at the unfloored rank.
            int baseRarity = currencyInfo.Rank;
            if (baseRarity < 1)
                baseRarity = 1;

            // init default value
            gemCostPerThousandCurrency = maxGemCostPerThousandCurrency;

            // NOTE: [Rank] of GemsPerThousandCurrency named spawn table is used as [Rarity].

            // set rarity based on building
            gemCostPerThousandCurrency = game.GetQuantityFromNameAndRank("GemsPerThousandCurrency", currencyInfo.Rank);

            // check for upgraded machines
            HeroInformation heroInfo = heroService.GetHeroFromUpgradeCurrency(game, user, currencyInfo.Id);
            HeroType hero = null;
            if (heroInfo != null && heroInfo.GameItem != null)
            {
                hero = heroInfo.GameItem;
            }

            // When the hero tied to this upgrade currency has a higher rarity than the currency,
            // the rate comes from the hero's rarity row instead.
            if (hero != null && hero.Rarity > baseRarity)
            {
                baseRarity = hero.Rarity;
                gemCostPerThousandCurrency = game.GetQuantityFromNameAndRank("GemsPerThousandCurrency", hero.Rarity);
            }

            // there must be a value, and no value smaller than this
            if (gemCostPerThousandCurrency < 10)
            {
                gemCostPerThousandCurrency = 10;
            }

            // credits has its own modifier over in its recipe unlock/craft
            if (currencyInfo.Id == 1)
            {
                // Currency id 1 is fixed at 1000 per thousand, one gem per unit, which overrides
                // both the table and the floor of 10.
                gemCostPerThousandCurrency = 1000;
            }

            // With getTotalCost the owned amount is ignored; otherwise owning at least the
            // required amount costs nothing.
            long currentAmount = user.Quantity(RewardType.Currency, currencyInfo.Id);
            if (getTotalCost)
            {
                currentAmount = 0;
            }
            else if (currentAmount >= requiredAmount)
            {
                return 0;
            }

            long amountToBuy = requiredAmount - currentAmount;
            // The cost is the amount to buy times the rate, divided by 1000. Needing 2500 while
            // owning 500 at rate 40 gives 2000 × 40 / 1000 = 80 gems, and 25 units at the floor
            // rate of 10 give 0.25.
            double gemsCost = amountToBuy * (double)gemCostPerThousandCurrency / 1000;
            return gemsCost;
        }

        /// <summary>
        /// Returns how many credits can be purchased with a dollar.
        /// </summary>
        public int GetCreditsPerDollar(Game game)
        {
            // With both defaults this is 1000 × 10 = 10000 credits per dollar.
            return GetGemsPerDollar(game) * GetCreditsPerGem(game);
        }

        /// <summary>
        /// Returns how many gems can be purchased with a dollar.
        /// </summary>
        public int GetGemsPerDollar(Game game)
        {
            // The result is 1000 when the game has no recipe list, no monetization data, or no
            // matching store item.
            int gemsPerDollar = 1000;
            List<IIndexedGameItem> recipes = game.GetList(RewardType.Recipe);
            if (recipes == null)
            {
                return gemsPerDollar;
            }

            // use the first single-pack store item of at most $1
            if (game.Monetization != null && game.Monetization.StoreItems != null &&
                game.Monetization.PackItems != null)
            {
                foreach (MonetizationItem item in game.Monetization.StoreItems)
                {
                    // The price is rounded up before the test, so 0.99 passes and 1.01, rounded to
                    // 2, is skipped.
                    if (Math.Ceiling(item.Price) > 1)
                    {
                        continue;
                    }

                    // Only items with exactly one pack can return a value: an empty pack list
                    // yields nothing, and items with more than one pack are skipped.
                    if (item.Packs == null || item.Packs.Count > 1)
                    {
                        continue;
                    }

                    foreach (int packId in item.Packs)
                    {
                        MonetizationPack pack = game.Monetization.PackItems.FirstOrDefault(x => x.Id == packId);
                        if (pack != null && pack.NumCredits > 0)
                        {
                            // The first such pack with a positive NumCredits, in store item order,
                            // decides the result.
                            return pack.NumCredits;
                        }
                    }
                }
            }

            return gemsPerDollar;
        }

        /// <summary>
        /// Returns how many credits can be purchased with a gem.
        /// </summary>
        public int GetCreditsPerGem(Game game)
        {
            // The default of 10 is returned whenever the store recipe, its credit output or its
            // gem ingredient is missing or invalid.
            int creditsPerGem = 10; // the default
            if (game == null) return creditsPerGem;
            List<IIndexedGameItem> recipes = game.GetList(RewardType.Recipe);
            if (recipes == null)
            {
                return creditsPerGem;
            }

            RecipeType creditsPerGemRecipe = null;
            foreach (IIndexedGameItem rec in recipes)
            {
                // Takes the first recipe whose internal name contains "StoreRecipe" and whose rank
                // is 1. If it is not a RecipeType, the cast gives null and the default applies.
                if (rec.InternalName != null && rec.InternalName.IndexOf("StoreRecipe") >= 0 && rec.Rank == 1)
                {
                    creditsPerGemRecipe = rec as RecipeType;
                    break;
                }
            }

            if (creditsPerGemRecipe == null)
            {
                return creditsPerGem;
            }

            if (creditsPerGemRecipe.OutputType != RewardType.Credits ||
                creditsPerGemRecipe.OutputQuantity < 1)
            {
                return creditsPerGem;
            }

            long numCredits = creditsPerGemRecipe.OutputQuantity;

            // the first ingredient must be the gem currency, otherwise the default is used

            int numGems = 0;
            List<Ingredient> ingredients = creditsPerGemRecipe.GetChildListCopy<Ingredient>();
            if (ingredients != null)
            {
                // Only the first ingredient is examined: it must be currency id 1 with a positive
                // quantity, or the default is returned. With no ingredients numGems stays 0 and
                // the default applies as well.
                foreach (Ingredient ingredient in ingredients)
                {
                    if (ingredient.IngredientType != RewardType.Currency ||
                        ingredient.IngredientId != 1 || // 1 must == gem currency (1 is hard coded, don't change it).
                        ingredient.Quantity < 1)
                    {
                        return creditsPerGem;
                    }

                    numGems = ingredient.Quantity;
                    break;
                }
            }

            if (numCredits < 1 || numGems < 1)
            {
                return creditsPerGem;
            }

            // Integer division truncates, so 1000 credits for 3 gems gives 333 credits per gem.
            return (int)(numCredits / numGems);
        }
    }
}
