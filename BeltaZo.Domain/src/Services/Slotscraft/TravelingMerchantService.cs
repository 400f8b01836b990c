using System;
using System.Collections.Generic;

using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services.Slotscraft
{
    /// <summary>
    /// Offers swaps of plentiful lower-rank resources for scarce higher-rank ones that pending
    /// building and damage-upgrade recipes need, with the price rising on each purchase.
    /// </summary>
    public class TravelingMerchantService
    {
        /// <summary>
        /// Returns the current offers; new offers are saved onto the user, while the food fallback
        /// offer is returned but not saved. A null user, game or random gives an empty list.
        /// </summary>
        public List<TravelingMerchantStatus> GetTraderItems(User user, Game game, MersenneTwister random, bool forceUpdate)
        {
            // Record the items to return
            List<TravelingMerchantStatus> results = new List<TravelingMerchantStatus>();

            if (user == null || game == null || random == null)
            {
                return results;
            }

            // Get the last time that a tracking status was made
            List<TravelingMerchantStatus> lastUserSavedStatuses = user.GetTypedListCopy<TravelingMerchantStatus>() ?? new List<TravelingMerchantStatus>();
            // Clamped to at least one minute so a zero or negative setting cannot make every offer
            // expire on each call.
            int numMinutesBetweenUpdates = Math.Max(1, game.TravelingMerchantResetMinutes);

            // Remove old statuses
            var lastStatusesToRemove = new List<TravelingMerchantStatus>();
            foreach (var lastUserSavedStatus in lastUserSavedStatuses)
            {
                // Offers older than the reset window expire, and forceUpdate expires them all
                // regardless of age.
                if ((DateTime.UtcNow - lastUserSavedStatus.StartDate).TotalMinutes > numMinutesBetweenUpdates || forceUpdate)
                {
                    lastStatusesToRemove.Add(lastUserSavedStatus);
                }
            }

            foreach (var lastUserSavedStatus in lastStatusesToRemove)
            {
                // Removal is done in a second pass because removing from a list while enumerating
                // it with foreach throws.
                lastUserSavedStatuses.Remove(lastUserSavedStatus);
                user.GetList(typeof(TravelingMerchantStatus)).Remove(lastUserSavedStatus);
            }

            // If all our items we want to display are still below max cost to 
            if (lastUserSavedStatuses.Count > 0)
            {
                // Set the results to our last item
                results = lastUserSavedStatuses;
            }
            else
            {
                // Write all items to status
                foreach (var keyValuePair in lastUserSavedStatuses)
                {
                    // Only reached when the saved list is empty, so this loop adds nothing.
                    results.Add(keyValuePair);
                }

                // Otherwise, we need to pick a selection of added 
                var userInventoryItems = GetInventoryItems(user, game);
                var userNeededItems = GetNeededItems(user, game);

                // Both arrays are indexed by rank up to 10, so anything shorter than ten entries
                // would index out of range below.
                if (userInventoryItems == null || userInventoryItems.Length < 10 || userNeededItems == null || userNeededItems.Length < 10)
                {
                    return results;
                }

                // Remove items we already have done for
                var itemsToRemove = new List<TravelingMerchantStatus>();
                foreach (var lastUserSavedStatus in lastUserSavedStatuses)
                {
                    bool isSatisfied = false;
                    for (int rank = 0; rank < userNeededItems.Length; rank++)
                    {
                        if (userNeededItems[rank] == null)
                        {
                            continue;
                        }

                        if (userNeededItems[rank].ContainsKey(lastUserSavedStatus.EndCurrencyId))
                        {
                            isSatisfied = true;
                            break;
                        }
                    }

                    if (!isSatisfied)
                    {
                        itemsToRemove.Add(lastUserSavedStatus);
                    }
                }

                // Determine how many listings we can have
                int maxTradeTables = Math.Max(1, game.TravelingMerchantMaxItems);
                // For example, a maximum of 3 with one saved offer leaves room for 2 new offers.
                int numLeft = maxTradeTables - lastUserSavedStatuses.Count;

                // If we are not missing any items, return
                if (numLeft < 1)
                {
                    return results;
                }

                // Filter our items by these lists
                // Determine a newline of items
                List<int> exclusiveIddableItems = new List<int>();

                // Let's get the list of currency items we have 
                var gameCurrencyTypes = game.GetList(RewardType.Currency);

                // Find all currency items from rank 3-10 that are resources
                List<int> food = new List<int>();

                if (gameCurrencyTypes != null)
                {
                    foreach (IIndexedGameItem entity in gameCurrencyTypes)
                    {
                        if (String.IsNullOrEmpty(entity.InternalName) || String.IsNullOrEmpty(entity.Name))
                        {
                            continue;
                        }

                        var lowerCaseName = entity.Name.ToLower();
                        var lowerCaseInternalName = entity.InternalName.ToLower();

                        // Currencies marked as parents are grouping entries rather than tradeable
                        // resources, so they are skipped.
                        if (lowerCaseName.Contains("parent") || lowerCaseInternalName.Contains("parent"))
                        {
                            continue;
                        }

                        if (lowerCaseInternalName.Contains("food"))
                        {
                            food.Add(entity.Id);
                        }

                        // Rank-1 currencies above id 10 are fallback sources, listed even when the
                        // player holds too few of them.
                        if (entity.Rank == 1 && entity.Id > 10)
                        {
                            exclusiveIddableItems.Add(entity.Id);
                        }
                    }
                }

                // Our trading ratio
                var tradeRatio = 10;

                // Setup our tables
                var tradeTableWithInventory = new List<TravelingMerchantStatus>();
                // Offers the player can afford right now go in the first table; affordable-later
                // rank-1 sources go in the second as a backup.
                var tradeTableWithoutInventory = new List<TravelingMerchantStatus>();

                // Determine a maximum global need per ID
                for (int startCurrencyRank = userNeededItems.Length - 1; startCurrencyRank >= 3; startCurrencyRank--)
                {
                    // Check each of our items
                    foreach (var currencyId in userNeededItems[startCurrencyRank].Keys)
                    {
                        // Find out if we already have something in our lastUsed Time
                      bool alreadyInList = false;
                      foreach (var status in lastUserSavedStatuses)
                        {
                            if (status.EndCurrencyId != currencyId)
                            {
                                continue;
                            }

                            alreadyInList = true;
                            break;
                        }

                        // If so, let's get out of here
                        if (alreadyInList)
                        {
                            continue;
                        }

                        // The required quantity grows tenfold for each rank stepped down: one rank
                        // below costs 10, two ranks below 100, capped at five ranks below
                        // (100000).
                        long tradeBase = 1;

                        // Start from the next rank down (since we need more of lower ranks to make
                        // higher-ranked resources)
                        for (int currencyRank = Math.Min(5, startCurrencyRank - 1); currencyRank >= 1; currencyRank--)
                        {
                            // Multiplied before the inventory check, so the nearest lower rank
                            // already costs tradeRatio units.
                            tradeBase *= tradeRatio;

                            // userNeededItems only has entries at ranks 4 to 10, so the first
                            // ranks visited skip at once.
                            foreach (var trader in userInventoryItems[currencyRank])
                            {
                                long quantity = trader.Value;

                                // Only count rank II+ objects
                                if (trader.Key <= 10)
                                {
                                    continue;
                                }

                                // Exclude resources we want to iap with
                                if (trader.Key == currencyId)
                                {
                                    continue;
                                }

                                // Check if we have a sufficient trading amount, add to table
                                if (quantity >= tradeBase)
                                {
                                    // Determine how many we actually need
                                    TravelingMerchantStatus traderItem = new TravelingMerchantStatus();
                                    traderItem.StartCurrencyId      = trader.Key;
                                    traderItem.EndCurrencyId        = currencyId;
                                    traderItem.StartDate            = DateTime.UtcNow;
                                    traderItem.StartCurrencyQuantity = tradeBase;
                                    // The needed quantity is narrowed to int, so values beyond int
                                    // range wrap.
                                    traderItem.NumNeeded            = (int)userNeededItems[startCurrencyRank][currencyId];
                                    traderItem.PurchaseTimes        = 0;
                                    tradeTableWithInventory.Add(traderItem);
                                }
                                else if (exclusiveIddableItems.Contains(trader.Key))
                                {
                                    // Determine how many we actually need
                                    TravelingMerchantStatus traderItem      = new TravelingMerchantStatus();
                                    traderItem.StartCurrencyId              = trader.Key;
                                    traderItem.EndCurrencyId                = currencyId;
                                    traderItem.StartDate                    = DateTime.UtcNow;
                                    traderItem.StartCurrencyQuantity        = tradeBase;
                                    traderItem.NumNeeded                    = (int)userNeededItems[startCurrencyRank][currencyId];
                                    traderItem.PurchaseTimes                = 0;
                                    tradeTableWithoutInventory.Add(traderItem);
                                }
                            }
                        }
                    }
                }

                // If we have no options, get a random option out of the rest of our items
                if (tradeTableWithInventory.Count + lastUserSavedStatuses.Count < 2)
                {
                    // Get the first two
                    for (int i = 0; i < 2; i++)
                    {
                        if (tradeTableWithoutInventory.Count < 1)
                        {
                            break;
                        }

                        // Next() is non-negative, so the modulo gives an index inside the list.
                        int randomIndex = random.Next() % tradeTableWithoutInventory.Count;

                        var backupItem = tradeTableWithoutInventory[randomIndex];

                        tradeTableWithInventory.Add(backupItem);

                        // Remove all other options that trade for the same currency
                        tradeTableWithoutInventory.RemoveAll(x => x.StartCurrencyId == backupItem.StartCurrencyId);
                    }
                }

                // Choose your trade table until you fill this up, if you can
                int numRefreshesAttempted = 0;

                // The counter stops the loop after nine picks even if slots remain.
                while (numLeft > 0 && ++numRefreshesAttempted < 10)
                {
                    // If we have no resources to choose from, break
                    if (tradeTableWithInventory.Count < 1)
                    {
                        break;
                    }

                    // Choose a random index of the table
                    int tradeTableIndex = random.Next() % tradeTableWithInventory.Count;
                    var chosenItem = tradeTableWithInventory[tradeTableIndex];

                    // Add it to our final table
                    tradeTableWithInventory.Remove(chosenItem);
                    // Saved on the user so the same offers come back until they expire.
                    user.AddStatus(chosenItem);
                    lastUserSavedStatuses.Add(chosenItem);
                    results.Add(chosenItem);

                    numLeft -= 1;

                    // Remove all other options that trade for the same resource (we don't want multiple 
                    // stone->mushroom options for example) and removal of items we already have traders for
                    tradeTableWithInventory.RemoveAll(x => x.StartCurrencyId == chosenItem.StartCurrencyId || x.EndCurrencyId == chosenItem.EndCurrencyId);
                }

                // If we still have no starting exchange as food, just add it
                if (results.Count == 0 && exclusiveIddableItems.Count > 0)
                {
                    // Used only when nothing else could be offered, so the player always sees at
                    // least one trade.
                    int randomIndex = random.Next() % exclusiveIddableItems.Count;
                    var endItemIndex = exclusiveIddableItems[randomIndex];
                    // The exclusive upper bound of Count - 1 means the last food entry is never
                    // picked; with a single food entry the index is always 0, and an empty food
                    // list makes the indexing below throw.
                    var randFoodIndex = random.Next(0, food.Count - 1);

                    TravelingMerchantStatus alwaysExistElement = new TravelingMerchantStatus();
                    alwaysExistElement.StartCurrencyId = endItemIndex;
                    alwaysExistElement.EndCurrencyId = food[randFoodIndex];
                    alwaysExistElement.StartDate = DateTime.UtcNow;
                    alwaysExistElement.StartCurrencyQuantity = 10000;
                    alwaysExistElement.NumNeeded = 10;
                    alwaysExistElement.PurchaseTimes = 0;

                    results.Add(alwaysExistElement);
                }
            }

            return results;
        }

        /// <summary>
        /// Cost is the base quantity times one plus the purchases so far: a base of 100 costs 100,
        /// then 200, then 300.
        /// </summary>
        public long GetPurchaseCost(User user, Game game, TravelingMerchantStatus status)
        {
            if (user == null || game == null ||     status == null)
            {
                // A very large price makes any purchase on invalid input unaffordable.
                return 100000000;
            }

            // Cost is base cost, multiplied by times purchased total
            long cost = status.StartCurrencyQuantity;

            cost = cost * (1 + Math.Max(0, status.PurchaseTimes));

            if (cost < 1)
            {
                // A product below one, from a zero base or a long overflow, is replaced by the
                // unaffordable price.
                cost = 100000000;
            }

            return cost;
        }

        /// <summary>
        /// Spends the source currency for one unit of the target, then raises the price and lowers
        /// the remaining need. Returns false without changing anything when input is invalid or
        /// funds are short.
        /// </summary>
        public bool PurchaseResources(User user, Game game, TravelingMerchantStatus status)
        {
            // check if user has valid state
            if (user == null || game == null || status == null || status.StartCurrencyId <= 10 || status.EndCurrencyId <= 10 || status.NumNeeded < 1)
            {
                // Ids of 10 or below are never traded, matching the filtering used when building
                // offers.
                return false;
            }

            // Check if sufficient resources are in hand
            var amountCost = GetPurchaseCost(user, game, status);

            if (amountCost < 1)
            {
                return false;
            }

            // Check if user has that much 
            long numHeld = user.Quantity(RewardType.Currency, status.StartCurrencyId);

            if (numHeld < amountCost)
            {
                return false;
            }

            // Removal happens only after the holding check, so the balance cannot go below zero
            // here.
            user.Remove(RewardType.Currency, status.StartCurrencyId, amountCost);
            user.Add(RewardType.Currency, status.EndCurrencyId, 1);

            status.PurchaseTimes++;
            status.NumNeeded--;

            return true;
        }
        
        /// <summary>
        /// Returns eleven dictionaries indexed by rank 0 to 10, mapping currency id to held
        /// quantity. It never returns null, and every slot is non-null.
        /// </summary>
        public Dictionary<int, long>[] GetInventoryItems(User user, Game game)
        {
            var results = new Dictionary<int, long>[11];

            for (int i = 0; i < results.Length; i++)
            {
                results[i] = new Dictionary<int, long>();
            }

            if (user == null || game == null)
            {
                return results;
            }

            // Get all inventory items we have
             var inventoryItems = user.GetTypedListCopy<CurrencyStatus>();

            if (inventoryItems == null)
            {
                return results;
            }

            foreach (var checkList in inventoryItems)
            {
                // Get the currency check it
                var objectPower = game.Get<CurrencyType>(checkList.EntityId, 0);

                if (objectPower == null || objectPower.Rank < 1 || 
                    objectPower.Rank > 10 || objectPower.Id <= 10)
                {
                    continue;
                }

                // Get the parent item's info
                if (objectPower.InternalName != null &&
                    objectPower.InternalName.IndexOf("Key") >= 0)
                {
                    // Currencies whose internal name contains "Key", or whose parent's does, are
                    // never offered for trade.
                    continue;
                }

                var parentPower = game.Get<CurrencyType>(objectPower.ParentId, 0);

                if (parentPower != null && 
                    parentPower.InternalName != null &&
                    parentPower.InternalName.IndexOf("Key") >= 0)
                {
                    continue;
                }

                // Get the effective rank
                var effectiveRank = objectPower.Rank;

                if (objectPower.MinResourceMachineRank > 0 &&
                    objectPower.MinResourceMachineRank < objectPower.Rank)
                {
                    // A positive MinResourceMachineRank below the real rank files the currency
                    // under that lower rank.
                    effectiveRank = objectPower.MinResourceMachineRank;
                }

                // Add it to our results (we only need one value)
                if (!results[effectiveRank].ContainsKey(checkList.EntityId))
                {
                    // Only the first status seen for a currency id counts; later duplicates are
                    // ignored.
                    results[effectiveRank][checkList.EntityId] = checkList.Quantity;
                }
            }

            return results;
        }

        /// <summary>
        /// Returns, per rank 4 to 10, the largest shortfall of each currency over the next recipes
        /// of the user's buildings and damage upgrades.
        /// </summary>
        public Dictionary<int, long>[] GetNeededItems(User user, Game game)
        {
            // user's items we need from lowest to highest desperated
            var results = new Dictionary<int, long>[11];

            for (int i = 0; i < results.Length; i++)
            {
                results[i] = new Dictionary<int, long>();
            }

            if (user == null || game == null)
            {
                return results;
            }

            // Get user's items by rank
            var userStatuses = GetInventoryItems(user, game);

            if (userStatuses == null || userStatuses.Length < 10)
            {
                return results;
            }

            // Get the 'next' (user building/building required) and check < ranks 3-10, to include if we don't have it.
            var buildService = CalvaDex.Shared.Infrastructure.Services.ServiceFactory.GetInstance<BuildingService>();
            List<BuildingInformation> buildings = buildService.GetUserBuildings(game, user) ?? new List<BuildingInformation>();
            List<RecipeType> recipes = new List<RecipeType>();

            // Get next recipes registered to each building
            foreach (BuildingInformation info in buildings)
            {
                if (info.NextRecipe != null && !recipes.Contains(info.NextRecipe))
                {
                    recipes.Add(info.NextRecipe);
                }
            }

            var damageUpgradeService = CalvaDex.Shared.Infrastructure.Services.ServiceFactory.GetInstance<DamageUpgradeService>();
            List<DamageUpgradeInformation> damageUpgrades = damageUpgradeService.GetUserDamageUpgrades(game, user) ?? new List<DamageUpgradeInformation>();

            // Get next recipes registered to each damage upgrade
            foreach (DamageUpgradeInformation info in damageUpgrades)
            {
                if (info.NextRecipe != null && !recipes.Contains(info.NextRecipe))
                {
                    recipes.Add(info.NextRecipe);
                }
            }

            foreach (var recipy in recipes)
            {
                // Get recipe for the needs
                var recipeChild = recipy.GetChildListCopy<Ingredient>();

                if (recipeChild == null || recipeChild.Count < 1)
                {
                    continue;
                }

                // Ignore any recipes that aren't currency-related
                foreach (Ingredient ingredient in recipeChild)
                {
                    if (ingredient.IngredientType != RewardType.Currency)
                    {
                        continue;
                    }

                    // Make sure that our needed currency is > rank 3 (and <= 10).
                    CurrencyType currency = game.Get<CurrencyType>(ingredient.IngredientId, 0);
                    if (currency == null || currency.Rank <= 3 || currency.Rank > 10)
                    {
                        continue;
                    }

                    // Get what we need, don't let it go negatively impossible
                    long totalNecessaryQuantity = ingredient.Quantity;
                    long userHasQuantity = 0;

                    // Find if our user has something here
                    if (userStatuses[currency.Rank].ContainsKey(currency.Id))
                    {
                        // Looked up under the currency's own rank, so a currency filed under a
                        // lower effective rank reads as zero held here.
                        userHasQuantity = userStatuses[currency.Rank][currency.Id];
                    }

                    // See if we have missing stuff
                    if (totalNecessaryQuantity <= userHasQuantity)
                    {
                        continue;
                    }

                    // Get the amount we are missing
                    var missingView = totalNecessaryQuantity - userHasQuantity;

                    long necessaryQuantityExisting = 0;

                    // Find if we already have something
                    if (results[currency.Rank].ContainsKey(currency.Id))
                    {
                        necessaryQuantityExisting = results[currency.Rank][currency.Id];
                    }

                    // Add to needed if missing is the largest quantity needed for that resource
                    if (missingView > necessaryQuantityExisting)
                    {
                        // Keeps the largest shortfall, not the sum: recipes missing 5 and 8 of a
                        // currency record 8.
                        results[currency.Rank][currency.Id] = missingView;
                    }
                }
            }

            return results;
        }
    }
}
