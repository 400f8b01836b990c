/*
 * Runs a player's buildings against the static game data. It checks whether resource plots are
 * ready and when they will be, collects their short rewards with an optional VIP multiplier, and
 * restarts their timers. It also places or upgrades building instances at zone locations, fills
 * building friend slots from a Facebook friend list, maps slot machines to currencies, builds
 * per-instance summaries and tracks building FTUE flags. The user holds one BuildingStatus per
 * building type id, and each status has BuildingInstance children that carry a zone, a location
 * and StartTime/CompleteTime timers. The Game supplies BuildingType definitions grouped into
 * families by ParentId and ordered by Rank. The VIP, reward, hero and recipe services are fetched
 * from ServiceFactory when needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Facebook;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
namespace BeltaZo.Domain.Services.Slotscraft
{
    /// <summary>
    ///     Managed gameplay for the player
    /// </summary>
    public class BuildingService
    {
        public const int MinCommunityBattleTokens = 1;
        public const int MinCommunityGems = 1;
        public const int MinCommunityHeroTokens = 1;

        /// <summary>
        /// Returns true only if every non-null instance of every matching building is complete at
        /// currentTime. A building matches when its ShortRewardType and ShortRewardItemId equal the
        /// requested reward and, if purposeToCheck is given, its Purpose is in that list. If no
        /// instances match, the result is true. A null user or game gives false.
        /// </summary>
        public bool AreAllResourcePlotsReadyToCollect(User user, Game game, RewardType rewardType,
            int rewardId, DateTime currentTime, List<BuildingPurpose> purposeToCheck = null)
        {
            if (user == null || game == null)
                return false;

            var buildings = user.GetTypedListCopy<BuildingStatus>();

            var ready = true;
            foreach (var buildingStatus in buildings)
            {
                if (buildingStatus == null) continue;
                var gameBuilding = game.Get<BuildingType>(buildingStatus.EntityId);

                if (gameBuilding == null) continue;

                if (purposeToCheck != null)
                {
                    if (!purposeToCheck.Contains(gameBuilding.Purpose))
                    {
                        continue;
                    }
                }

                var instances = buildingStatus.GetChildListCopy<BuildingInstance>();

                if (instances == null) continue;

                for (var index = 0; index < instances.Count; index++)
                {
                    if (instances[index] == null) continue;
                    // The reward filter depends only on the building type, so a non-matching
                    // building skips all of its instances.
                    if (gameBuilding.ShortRewardType != rewardType ||
                        gameBuilding.ShortRewardItemId != rewardId) continue;
                    if (!instances[index].IsComplete(currentTime))
                    {
                        ready = false;
                        // The break leaves only the inner loop. Later buildings are still visited,
                        // but ready can never go back to true.
                        break;
                    }
                }
            }

            return ready;
        }

        /// <summary>
        /// Returns the latest CompleteTime among instances that match the reward and purpose
        /// filters and are not yet complete. For example, at 10:00 with pending plots finishing at
        /// 10:05 and 10:20, the result is 10:20. DateTime.MaxValue is returned for a null user or
        /// game, and also when no matching plot is pending, which includes the case where all plots
        /// are already complete.
        /// </summary>
        public DateTime GetTimeWhenAllResourcePlotsAreReadyToCollect(User user, Game game, RewardType rewardType,
            int rewardId, DateTime currentTime, List<BuildingPurpose> purposeToCheck = null)
        {
            if (user == null || game == null)
                return DateTime.MaxValue;

            var buildings = user.GetTypedListCopy<BuildingStatus>();

            // MinValue works as the "nothing found yet" sentinel, so any real CompleteTime
            // replaces it.
            var r = DateTime.MinValue;
            foreach (var buildingStatus in buildings)
            {
                if (buildingStatus == null)
                {
                    continue;
                }
                var gameBuilding = game.Get<BuildingType>(buildingStatus.EntityId);
                if (gameBuilding == null)
                {
                    continue;
                }
                if (purposeToCheck != null)
                {
                    if (!purposeToCheck.Contains(gameBuilding.Purpose))
                    {
                        continue;
                    }
                }

                var instances = buildingStatus.GetChildListCopy<BuildingInstance>();

                if (instances == null)
                {
                    continue;
                }
                for (var index = 0; index < instances.Count; index++)
                {
                    if (instances[index] == null)
                    {
                        continue;
                    }
                    // Completed instances are skipped because they do not delay the moment when
                    // all plots are ready.
                    if (instances[index].IsComplete(currentTime) || gameBuilding.ShortRewardType != rewardType ||
                        gameBuilding.ShortRewardItemId != rewardId) continue;
                    if (instances[index].CompleteTime > r)
                        r = instances[index].CompleteTime;
                }
            }

            // If the sentinel was never replaced, MaxValue is returned instead of MinValue.
            return r > DateTime.MinValue ? r : DateTime.MaxValue;
        }

        /// <summary>
        /// Seats friends into the friend slots of the user's building instances in two passes. The
        /// first pass keeps slots whose friend is still in facebookFriendIds and removes that
        /// friend from the caller's list, then clears stale or empty slots and queues them. The
        /// second pass gives the remaining friends to the queued slots in order. The caller's list
        /// is modified by the RemoveAll calls.
        /// </summary>
        public void PopuplateFacebookFriends(User user, Game game, MersenneTwister random,
            List<FacebookFriend> facebookFriendIds)
        {
            if (!(user != null && game != null) || facebookFriendIds == null)
                return;

            if (facebookFriendIds.Count == 0)
                return;

            var facebookBuildingDatas = new List<FacebookBuildingData>();

            var gameBuildings = game.GetList(typeof (BuildingType));
            // Building types are visited in ascending Rank, so the empty slots of lower-ranked
            // buildings come first in the fill queue and receive friends first.
            gameBuildings.Sort((x, y) => x.Rank.CompareTo(y.Rank));
            foreach (var gameBuilding in gameBuildings)
            {
                var buildingType = gameBuilding as BuildingType;
                if (buildingType == null)
                {
                    continue;
                }

                // Types with no friend slots at all, or none unlocked, are skipped whole.
                if (buildingType.MaxFriendSlots == 0 || buildingType.UnlockedFriendSlots == 0)
                {
                    continue;
                }

                // User building statuses are looked up by building type id.
                var buildingStatus = user.Get<BuildingStatus>(gameBuilding.Id);
                if (buildingStatus == null)
                {
                    continue;
                }
                var buildings = buildingStatus.Children;
                if (buildings == null)
                {
                    continue;
                }
                foreach (var child in buildings)
                {
                    var buildingInstance = child as BuildingInstance;
                    if (buildingInstance == null)
                    {
                        continue;
                    }

                    // The slot list is created on first use and sized from MaxFriendSlots.
                    if (buildingInstance.FacebookBookBuildingData == null)
                        buildingInstance.InitFacebookBuildingData(buildingType.MaxFriendSlots);

                    for (var index = 0; index < buildingType.MaxFriendSlots; index++)
                    {
                        // Only indexes below UnlockedFriendSlots are seated. At the first locked
                        // index the slot is blanked or appended, and then the loop stops. For
                        // example, with MaxFriendSlots 5 and UnlockedFriendSlots 3, indexes 0 to 2
                        // are processed, index 3 is reset, and index 4 is not touched. The blanked
                        // slot is not queued for filling.
                        if (index >= buildingType.UnlockedFriendSlots)
                        {
                            if (index < buildingInstance.FacebookBookBuildingData.Count)
                            {
                                buildingInstance.FacebookBookBuildingData[index] = new FacebookBuildingData();
                            }
                            else
                            {
                                buildingInstance.FacebookBookBuildingData.Add(new FacebookBuildingData());
                            }
                            break;
                        }
                        // A null entry is replaced in place, so the queued object is the one
                        // stored on the instance.
                        var facebookBuildingData = (buildingInstance.FacebookBookBuildingData[index] ??
                                                    (buildingInstance.FacebookBookBuildingData[index] = new FacebookBuildingData()));
                        // The slot is freed and queued when it is empty or its friend is no longer
                        // in the supplied list.
                        if (string.IsNullOrEmpty(facebookBuildingData.FacebookId) ||
                            facebookFriendIds.All(x => x.id != facebookBuildingData.FacebookId))
                        {
                            facebookBuildingData.FacebookId = string.Empty;
                            facebookBuildingDatas.Add(facebookBuildingData);
                        }
                        else
                        {
                            // Removing the friend who is already seated keeps them from being
                            // given a second slot in the fill pass below.
                            facebookFriendIds.RemoveAll(x => x.id == facebookBuildingData.FacebookId);
                        }
                    }
                }
            }

            // Queued slots and the remaining friends are paired by index. For example, with 4
            // queued slots and 2 friends left, the first two slots are filled and the other two
            // stay empty. Friends beyond the number of queued slots are not seated.
            for (var index = 0; index < facebookBuildingDatas.Count; index++)
            {
                if (index >= facebookFriendIds.Count)
                    break;
                facebookBuildingDatas[index].FacebookId = facebookFriendIds[index].id;
            }
        }

        /// <summary>
        /// Restarts the timer of each instance at this zone and location, using the building type
        /// found at that location. For example, a Timer of 3600 seconds at 12:00 gives a
        /// CompleteTime of 13:00.
        /// </summary>
        public void ResetBuildingInstanceTimersAtLocation(User user, Game game, MersenneTwister random, int zoneId,
            int locationId, DateTime currentTime)
        {
            var status = user.GetBuildingStatusAtLocation(zoneId, locationId);

            if (status == null)
                return;

            var buildingType = game.Get<BuildingType>(status.EntityId);

            if (buildingType == null)
                return;

            var instances = status.GetChildListCopy<BuildingInstance>();

            foreach (var instance in instances)
            {
                if (instance.LocationId != locationId ||
                    instance.ZoneId != zoneId)
                    continue;

                instance.StartTime = currentTime;
                instance.CompleteTime = instance.StartTime.AddSeconds(buildingType.Timer);
            }
        }

        /// <summary>
        /// Starts from ShortRewardAmount. It applies the VIP ResourceCollectionMultiplier only when
        /// the user has that attribute and the attribute targets the same reward type and item as
        /// this building. The modified value is cast to long.
        /// </summary>
        public long GetBuildingShortReward(User user, Game game, BuildingType buildingType)
        {
            var amount = buildingType.ShortRewardAmount;

            var vipService = ServiceFactory.GetInstance<SlotscraftVIPService>();

            // Without the VIP attribute the base amount is returned unchanged.
            if (!vipService.HasAttribute(user, game, VIPAttributeType.ResourceCollectionMultiplier))
                return amount;

            var attribute = vipService.GetAttribute(user, game, VIPAttributeType.ResourceCollectionMultiplier);

            if (attribute != null && attribute.RewardType == buildingType.ShortRewardType &&
                attribute.RewardItemId == buildingType.ShortRewardItemId)
            {
                amount =
                    (long)
                        vipService.GetModifiedAttributeValue(user, game, VIPAttributeType.ResourceCollectionMultiplier,
                            amount);
            }

            return amount;
        }

        /// <summary>
        /// Grants one short reward for each instance at the zone and location and returns the total
        /// granted. For example, one instance with a reward of 50 returns 50. Instance timers are
        /// only written here, not read, so this method grants the reward whether or not the plot is
        /// complete. It returns 0 when no building or building type is found.
        /// </summary>
        public long GiveBuildingShortCurrencyAtLocation(User user, Game game, MersenneTwister random, int zoneId,
            int locationId, DateTime currentTime, bool resetTimer)
        {
            var status = user.GetBuildingStatusAtLocation(zoneId, locationId);

            if (status == null)
                return 0L;

            var buildingType = game.Get<BuildingType>(status.EntityId);

            if (buildingType == null)
                return 0L;

            var runningTotal = 0L;
            var instances = status.GetChildListCopy<BuildingInstance>();

            foreach (var instance in instances)
            {
                if (instance.LocationId != locationId ||
                    instance.ZoneId != zoneId)
                    continue;

                var rewardService = ServiceFactory.GetInstance<RewardService>();

                // The amount is computed per instance through GetBuildingShortReward, so the VIP
                // multiplier is applied to each grant.
                var amount = GetBuildingShortReward(user, game, buildingType);

                rewardService.GiveReward(user, game, new RewardEntry
                {
                    RewardType = buildingType.ShortRewardType,
                    RewardItemId = buildingType.ShortRewardItemId,
                    RewardAmount = amount
                }, random, false);

                runningTotal += amount;

                // When resetTimer is set, collecting also starts the next production cycle from
                // currentTime.
                if (resetTimer)
                {
                    instance.StartTime = currentTime;
                    instance.CompleteTime = instance.StartTime.AddSeconds(buildingType.Timer);
                }
            }

            return runningTotal;
        }

        /// <summary>
        /// For an empty location, returns the building type placed by the zone's location entry, or
        /// null if that entry is not a building. For an occupied location, returns the type at the
        /// next Rank after the current building. For example, a building of rank 2 looks up rank 3.
        /// The result is null when no higher rank exists.
        /// </summary>
        public BuildingType GetNextBuildingType(User user, Game game, int zoneId, int locationId)
        {
            if (user == null || game == null) return null;
            var building = user.GetBuildingAtLocation(zoneId, locationId);
            if (building == null)
            {
                //grab the zone
                var zone = game.Get<ZoneType>(zoneId);
                if (zone == null) return null;
                //take the location with this id in the zone
                var item2 = zone.Children.FirstOrDefault(x => x.Id == locationId) as ZoneLocation;

                if (item2 == null) return null;

                if (item2.EntityType != RewardType.Building)
                    return null;

                var b = game.Get<BuildingType>(item2.EntityItemId);

                return b;
            }
            else
            {
                var gameBuilding = game.Get<BuildingType>(building.ParentStatusId);
                var nextRank = 0;
                if (gameBuilding == null)
                    return null;
                var rank = gameBuilding.Rank;
                nextRank = rank + 1;
                // ParentStatusId is used as the type id together with the wanted rank.
                return game.Get<BuildingType>(building.ParentStatusId, nextRank);
            }
        }

        /// <summary>
        /// Places buildingTypeId at a zone location and returns the instance there. It reuses an
        /// existing instance of the same type at that location, or creates one and starts its
        /// timer. It grants the associated hero if the user lacks it, then removes instances of
        /// other building types at the same location. It returns null if the type, zone or location
        /// is missing.
        /// </summary>
        public BuildingInstance AddBuildingToUser(Game game, User user, int buildingTypeId, int zoneTypeId,
            int locationId, DateTime currentTime)
        {
            if (game == null || user == null)
                return null;
            var gameBuilding = game.Get<BuildingType>(buildingTypeId);

            if (gameBuilding == null)
                return null;

            var gameZone = game.Get<ZoneType>(zoneTypeId);
            if (gameZone == null)
                return null;
            var location = gameZone.Children.FirstOrDefault(x => x.Id == locationId);
            if (location == null)
                return null;

            // This list is taken before a status for buildingTypeId may be created. The removal
            // loop below also skips that type's instances through the ParentStatusId check.
            var buildings = user.GetTypedListCopy<BuildingStatus>();

            //Step 1 -> check if we have a status for the entity
            var buildingStatus = user.Get<BuildingStatus>(buildingTypeId);
            if (buildingStatus == null)
            {
                user.Add<BuildingStatus>(buildingTypeId, 1L);
            }
            // The status is read again after Add, so the object that is edited below is the one
            // stored on the user.
            buildingStatus = user.Get<BuildingStatus>(buildingTypeId);
            if (buildingStatus == null)
                return null;
            // Children must exist before a new instance can be added to it.
            if (buildingStatus.Children == null)
            {
                buildingStatus.Children = new List<IStatusChild>();
            }

            //Step 2 -> check if we already have a building instance at this location
            var instances = buildingStatus.GetChildListCopy<BuildingInstance>();

            BuildingInstance instance = null;
            var isUpTick = false;
            if (instances != null)
            {
                // An existing instance of the same type at this location is reused, and its timer
                // is left as it is.
                instance = instances.FirstOrDefault(x => x.ZoneId == zoneTypeId && x.LocationId == locationId);
            }

            //if we don't then add a new building instance at this location and then go through all buildings and if we find any at this location then remove them
            //otherwise update the building instance at this location
            if (instance == null)
            {
                isUpTick = true;
                instance = new BuildingInstance
                {
                    ZoneId = zoneTypeId,
                    LocationId = locationId,
                    ParentStatusId = buildingTypeId
                };
                // A Timer of zero or less leaves StartTime and CompleteTime at their default
                // values.
                if (gameBuilding.Timer > 0)
                {
                    instance.StartTime = currentTime;
                    instance.CompleteTime = currentTime.AddSeconds(gameBuilding.Timer);
                }
                buildingStatus.Children.Add(instance);
            }

            var heroService = ServiceFactory.GetInstance<HeroService>();

            var heroInformation = heroService.GetHeroAssociatedWithBuilding(game, user, gameBuilding.Id);
            // The hero is added only when one is linked to this building type and the user does
            // not own it yet.
            if (heroInformation != null)
                if (heroInformation.UserItem == null)
                {
                    heroService.AddHeroToUser(game, user, heroInformation.GameItem.Id, false);
                }

            //remove that at this location otherwise
            foreach (var building in buildings)
            {
                if (building.Children == null) continue;
                var instancesoflevels = building.GetChildListCopy<BuildingInstance>();
                foreach (var i in instancesoflevels)
                {
                    // Instances at other locations are kept, and so are instances of the type just
                    // placed.
                    if (i.ZoneId != zoneTypeId || i.LocationId != locationId ||
                        i.ParentStatusId == buildingTypeId)
                        continue;
                    //only want to copy facebook data if we are upticking
                    if (isUpTick)
                    {
                        var myType = game.Get<BuildingType>(building.EntityId);
                        if (myType != null)
                        {
                            if (myType.Rank < gameBuilding.Rank)
                                CopyFriendDataToNewBuildingInstance(i, instance);
                        }
                    }
                    // The loop walks the list returned by GetChildListCopy while removing from
                    // building.Children itself.
                    if (building.Children.Contains(i))
                        building.Children.Remove(i);
                }
            }

            // Statuses left with no instances after the removal are dropped from the user.
            user.DeleteStatusesWithNoChildren<BuildingStatus>();

            return instance;
        }

        /// <summary>
        /// Replaces the friend slot list of the new instance with fresh entries that copy Index and
        /// FacebookId from each old entry. The two instances therefore do not share slot objects.
        /// </summary>
        private void CopyFriendDataToNewBuildingInstance(BuildingInstance oldInstance, BuildingInstance newInstance)
        {
            if (oldInstance == null || newInstance == null) return;
            if (oldInstance.FacebookBookBuildingData == null) return;
            newInstance.FacebookBookBuildingData = new List<FacebookBuildingData>();
            for (var index = 0; index < oldInstance.FacebookBookBuildingData.Count; index++)
            {
                var data = new FacebookBuildingData
                {
                    Index = oldInstance.FacebookBookBuildingData[index].Index,
                    FacebookId = oldInstance.FacebookBookBuildingData[index].FacebookId
                };
                newInstance.FacebookBookBuildingData.Add(data);
            }
        }

        /// <summary>
        /// Only Slot-purpose buildings have currencies. Their EntityItemId is used as the slot
        /// database id. Any other purpose, or a missing slot, gives an empty list.
        /// </summary>
        public List<CurrencyType> GetCurrenciesForBuilding(Game game, int buildingTypeId)
        {
            var r = new List<CurrencyType>();
            if (game == null)
            {
                return r;
            }
            var buildingType = game.Get<BuildingType>(buildingTypeId);
            if (buildingType == null || buildingType.Purpose != BuildingPurpose.Slot)
            {
                return r;
            }
            var slotmachine = game.GetSlotsByDatabaseId(buildingType.EntityItemId);
            if (slotmachine == null || slotmachine.SymbolData == null)
            {
                return r;
            }
            return GetCurrenciesForSlotMachine(game, slotmachine.Id);
        }

        /// <summary>
        /// Returns the first Slot-purpose building type whose EntityItemId equals the slot database
        /// id, in the game's list order, or null if none matches.
        /// </summary>
        public BuildingType GetBuildingTypeForSlotmachine(Game game, int slotDatabaseId)
        {
            if (game == null)
                return null;
            var buildingtypes = game.GetList(typeof (BuildingType));
            foreach (var iBuilingType in buildingtypes)
            {
                var buildingType = iBuilingType as BuildingType;
                if (buildingType == null)
                {
                    continue;
                }
                if (buildingType.Purpose == BuildingPurpose.Slot && buildingType.EntityItemId == slotDatabaseId) return
                    buildingType;
            }
            return null;
        }

        /// <summary>
        /// Collects every slot version that has at least one symbol paying the given reward type
        /// and item. Versions without symbol data are skipped.
        /// </summary>
        public List<SlotsVersion> GetSlotMachinesForRewardType(Game game, RewardType rewardType, int rewardItemId)
        {
            var r = new List<SlotsVersion>();
            if (game == null) return r;
            foreach (var slotsVersion in game.SlotsVersions)
            {
                if (slotsVersion == null || slotsVersion.SymbolData == null) continue;
                if (slotsVersion.SymbolData.Where(sym => sym.RewardType == rewardType)
                    .Any(sym => sym.RewardItemId == rewardItemId))
                {
                    r.Add(slotsVersion);
                }
            }
            return r;
        }

        /// <summary>
        /// Resolves the currency id, then delegates. An unknown id gives an empty list.
        /// </summary>
        public List<SlotsVersion> GetSlotMachinesForCurrency(Game game, int currencyId)
        {
            var currency = game.Get<CurrencyType>(currencyId);
            return GetSlotMachinesForCurrency(game, currency);
        }

        /// <summary>
        /// Same as the reward-type search above, with RewardType.Currency and the currency's Id.
        /// </summary>
        public List<SlotsVersion> GetSlotMachinesForCurrency(Game game, CurrencyType currency)
        {
            var r = new List<SlotsVersion>();
            if (game == null || currency == null) return r;
            foreach (var slotsVersion in game.SlotsVersions)
            {
                if (slotsVersion == null || slotsVersion.SymbolData == null) continue;
                if (slotsVersion.SymbolData.Where(sym => sym.RewardType == RewardType.Currency)
                    .Any(sym => sym.RewardItemId == currency.Id))
                {
                    r.Add(slotsVersion);
                }
            }
            return r;
        }

        /// <summary>
        /// Gathers currency ids from the slot's symbols and from the spawn table named by its
        /// SpawnSymbol1 extra value. It then sorts the ids ascending and expands each one to all of
        /// its ranks, without duplicates.
        /// </summary>
        public List<CurrencyType> GetCurrenciesForSlotMachine(Game game, int slotsDatabaseId)
        {
            var r = new List<CurrencyType>();
            if (game == null)
            {
                return r;
            }
            var slot = game.GetSlotsByDatabaseId(slotsDatabaseId);
            if (slot == null || slot.SymbolData == null)
            {
                return r;
            }
            var templist = new List<int>();
            foreach (var slotsSymbolData in slot.SymbolData)
            {
                if (slotsSymbolData.RewardType != RewardType.Currency)
                    continue;

                var cur = game.Get<CurrencyType>(slotsSymbolData.RewardItemId);
                if (cur == null)
                {
                    continue;
                }
                // Each symbol's currency is reduced to the entry that game.Get returns for its id
                // at rank 1. Symbols that resolve to the same entry are counted only once.
                var rankzero = game.Get<CurrencyType>(cur.Id, 1);
                if (rankzero == null || templist.Contains(rankzero.Id))
                {
                    continue;
                }
                templist.Add(rankzero.Id);
            }
            // Currency rewards in the spawn table are added by their own RewardItemId.
            var spawnId = slot.GetExtraIntFromSymbolId((int) SlotValueName.SpawnSymbol1);
            var spawnTable = game.Get<SpawnTable>(spawnId);
            if (spawnTable != null)
            {
                var items = spawnTable.GetChildListCopy<SpawnItem>();
                items = items.OrderByDescending(x => x.Chance).ToList();
                if (items != null)
                {
                    foreach (var spawnItem in items)
                    {
                        if (spawnItem.RewardType != RewardType.Currency)
                            continue;
                        if (!templist.Contains(spawnItem.RewardItemId))
                        {
                            templist.Add(spawnItem.RewardItemId);
                        }
                    }
                }
            }

            // Sorting by id fixes the output order no matter the order of symbols or spawn
            // chances. For example, ids {9, 4} expand rank by rank for 4 first, then for 9.
            templist.Sort();
            foreach (var currencyId in templist)
            {
                // Each id is expanded to every rank of that currency. The Contains check keeps a
                // currency type that is reached from two ids from appearing twice.
                var currencyTypes = game.GetAllRanks<CurrencyType>(currencyId);
                if (currencyTypes == null)
                    continue;
                foreach (var currencyTypeInterface in currencyTypes)
                {
                    var currencyType = currencyTypeInterface as CurrencyType;
                    if (currencyType == null || r.Contains(currencyType))
                        continue;
                    r.Add(currencyType);
                }
            }
            return r;
        }


        /// <summary>
        ///     Will return the town hall building type the user currently owns
        /// </summary>
        /// <param name="game"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public BuildingType GetCurrentTownHall(Game game, User user)
        {
            // Statuses with no instances are ignored, so a type the user no longer has placed is
            // not counted. The first TownHall-purpose match in list order is returned.
            var buildings = user.GetTypedListCopy<BuildingStatus>();

            foreach (var building in buildings)
            {
                if (building == null) continue;

                if (building.Children == null || building.Children.Count <= 0) continue;

                var gameBuilding = game.Get<BuildingType>(building.EntityId);

                if (gameBuilding != null && gameBuilding.Purpose == BuildingPurpose.TownHall)
                {
                    return gameBuilding;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds one BuildingInformation per placed instance. Each one holds its status, its type,
        /// the next rank, the family's first and highest ranks, and the recipe for the next rank.
        /// For example, take a family of id 10 at rank 1, id 11 at rank 2 and id 12 at rank 3,
        /// where 11 and 12 have ParentId 10. An instance of 11 gets NextItem 12, FirstRankItem 10
        /// and MaxRankItem 12.
        /// </summary>
        public List<BuildingInformation> GetUserBuildings(Game game, User user)
        {
            var r = new List<BuildingInformation>();
            if (game == null || user == null)
            {
                return r;
            }
            var recipeService = ServiceFactory.GetInstance<RecipeService>();

            var buildings = game.GetTypedListCopy<BuildingType>();
            var userBuildings = user.GetTypedListCopy<BuildingStatus>();
            if (buildings == null || userBuildings == null)
            {
                return r;
            }

            var typeDictionary = new Dictionary<int, BuildingType>();
            var statusDictionary = new Dictionary<int, BuildingStatus>();
            foreach (var buildingType in buildings)
            {
                // The first type seen with a given id wins, and later duplicates are ignored.
                if (!typeDictionary.ContainsKey(buildingType.Id))
                {
                    typeDictionary[buildingType.Id] = buildingType;
                }
            }
            foreach (var buildingStatus in userBuildings)
            {
                if (!statusDictionary.ContainsKey(buildingStatus.EntityId))
                {
                    statusDictionary[buildingStatus.EntityId] = buildingStatus;
                }
            }
            var buildingFamilies = new Dictionary<int, List<BuildingType>>();
            foreach (var buildingType in buildings)
            {
                // Root types, those with ParentId 0, key their family by their own id. All others
                // join the family of their ParentId, so families are grouped only one level deep.
                if (buildingType.ParentId == 0)
                {
                    if (!buildingFamilies.ContainsKey(buildingType.Id))
                        buildingFamilies[buildingType.Id] = new List<BuildingType>();
                    buildingFamilies[buildingType.Id].Add(buildingType);
                }
                else
                {
                    if (!buildingFamilies.ContainsKey(buildingType.ParentId))
                        buildingFamilies[buildingType.ParentId] = new List<BuildingType>();
                    buildingFamilies[buildingType.ParentId].Add(buildingType);
                }
            }
            foreach (var buildingStatus in userBuildings)
            {
                var instances = buildingStatus.GetChildListCopy<BuildingInstance>();
                if (instances == null || instances.Count < 1) continue;
                foreach (var instance in instances)
                {
                    // Statuses whose type is missing from the game data produce no entries.
                    if (!typeDictionary.ContainsKey(buildingStatus.EntityId))
                    {
                        continue;
                    }
                    var gameBuilding = typeDictionary[buildingStatus.EntityId];
                    var family = gameBuilding.ParentId > 0 ? gameBuilding.ParentId : gameBuilding.Id;
                    if (!buildingFamilies.ContainsKey(family))
                    {
                        continue;
                    }
                    var levels = buildingFamilies[family];
                    var sb = new BuildingInformation
                    {
                        UserItem = buildingStatus,
                        GameItem = gameBuilding,
                        NextItem =
                            levels.FirstOrDefault(
                                x => x.Rank == gameBuilding.Rank + 1),
                        FirstRankItem = levels.FirstOrDefault(x => x.ParentId == 0)
                    };
                    // MaxRankItem is the highest Rank in the family. With equal ranks, the first
                    // one found stays.
                    foreach (var buildingType in levels)
                    {
                        if (sb.MaxRankItem == null || buildingType.Rank > sb.MaxRankItem.Rank)
                        {
                            sb.MaxRankItem = buildingType;
                        }
                    }

                    // Instances of the same status share the same UserItem but each gets its own
                    // entry.
                    sb.Instance = instance;

                    if (sb.NextItem != null)
                    {
                        // A recipe is looked up only when a next rank exists, so NextRecipe is
                        // null at the maximum rank.
                        sb.NextRecipe = recipeService.GetRecipeToCraftItem(game, user, RewardType.Building, sb.NextItem.Id, false);
                    }
                    r.Add(sb);
                }
            }

            return r;
        }

        /// <summary>
        /// Used to handle a FTUE for building types
        /// </summary>
        /// <param name="user"></param>
        /// <param name="game"></param>
        /// <param name="buildingType"></param>
        /// <returns></returns>
        public bool HasSeenBuildingTypeFTUEScreen(User user, Game game, BuildingType buildingType)
        {
            if (!(user != null && game != null) || buildingType == null)
                return false;

            var status = user.Get<FTUEStatus>((int)UserStatusType.FTUEStatus, true);

            // The flag is keyed by the family root id, so all ranks of a building share one FTUE
            // flag. For example, a type with ParentId 10 is checked under key 10.
            var parentId = buildingType.ParentId > 0 ? buildingType.ParentId : buildingType.Id;

            return status != null && status.HasSeenBuildingTypeFTUE(parentId);
        }

        /// <summary>
        /// Used to handle a FTUE for building types
        /// </summary>
        /// <param name="user"></param>
        /// <param name="game"></param>
        /// <param name="buildingType"></param>
        public void SetBuildingTypeFTUEScreenAsSeen(User user, Game game, BuildingType buildingType)
        {
            if (!(user != null && game != null) || buildingType == null)
                return;

            // Marking does nothing when no FTUE status is returned.
            var status = user.Get<FTUEStatus>((int)UserStatusType.FTUEStatus, true);

            if (status == null) return;

            // The same family root key as in HasSeenBuildingTypeFTUEScreen is used, so marking any
            // rank marks the whole family.
            var parentId = buildingType.ParentId > 0 ? buildingType.ParentId : buildingType.Id;
            // The dictionary is created on first use, so the flag can be stored even if none was
            // ever set.
            if (status.HasSeenBuildingTypeFTUEScreen == null)
                status.HasSeenBuildingTypeFTUEScreen = new Dictionary<int, bool>();
            if (status.HasSeenBuildingTypeFTUEScreen.ContainsKey(parentId))
                status.HasSeenBuildingTypeFTUEScreen[parentId] = true;
            else
                status.HasSeenBuildingTypeFTUEScreen.Add(parentId, true);
        }
    }
}
