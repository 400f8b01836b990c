/*
 * Builds and resolves a jackpot wheel of damage-upgrade rewards, and reads or grants a user's
 * damage upgrades. GetDamageUpgradesForWheel splits numHeroes segments into three groups: epic
 * rank-3 types, not-yet-collected types from GetAllUncollectedDamageSymbolTypes, and already-held
 * upgrades from GetUserDamageUpgrades. It then gives each segment a weight, and
 * GetWinningDamageUpgradeType draws one entry from that list by cumulative weight. A type counts
 * as collected when the user has a DamageUpgradeStatus for it or a positive CurrencyStatus of its
 * upgrade currency. The information methods resolve next-rank recipes through a RecipeService
 * taken from ServiceFactory.
 */
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using System;
using System.Collections.Generic;
using System.Linq;
using CalvaDex.Shared.Infrastructure.Services;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class DamageUpgradeService
    {
        /// <summary>
        /// The three segment fractions add up to 1.0, so their rounded-down counts roughly cover
        /// every hero segment.
        /// </summary>
        public const float amountOfSegmentsWithFoundDamageUpgrades = 0.85f;
        public const float amountOfSegmentsWithNewDamageUpgrades = 0.03f;
        public const float amounfOfSegmentsWithEpicDamageUpgrades = 0.12f;

        /// <summary>
        /// The epic and new groups each share a fixed slice of wheel probability (0.1 and 0.2), and
        /// the held-upgrade segments split whatever is left.
        /// </summary>
        public const float chanceForEpicDamageUpgrade = 0.1f;
        public const float chanceForNewDamageUpgrade = 0.2f;
                
        public List<JackpotWheelRewardEntry> GetDamageUpgradesForWheel(User user, Game game, MersenneTwister random, int numHeroes)
        {
            var rewardData = new List<JackpotWheelRewardEntry>();

            // Each count is floored to an int but never goes below 1. With numHeroes = 14 the
            // counts are 11.9→11, 0.42→1 and 1.68→1.
            float currentEpicDamageUpgradeAmounts = numHeroes * amountOfSegmentsWithFoundDamageUpgrades;
            currentEpicDamageUpgradeAmounts = (int) Math.Max(1, currentEpicDamageUpgradeAmounts);

            float currentNewDamageUpgradeAmounts = numHeroes * amountOfSegmentsWithNewDamageUpgrades;
            currentNewDamageUpgradeAmounts = (int) Math.Max(1, currentNewDamageUpgradeAmounts);

            float drAmount = numHeroes * amounfOfSegmentsWithEpicDamageUpgrades;
            drAmount = (int)Math.Max(1, drAmount);            

            float totalDamageUpgradeAmounts = currentEpicDamageUpgradeAmounts + currentNewDamageUpgradeAmounts + drAmount;

            // Any shortfall from flooring goes to the first group. In the 14-hero example the
            // total is 13, so that group grows from 11 to 12.
            if (totalDamageUpgradeAmounts < numHeroes)
            {
                float offset = numHeroes - totalDamageUpgradeAmounts;
                currentEpicDamageUpgradeAmounts += offset;
            }

            var currentDamageUpgrades = GetUserDamageUpgrades(game, user);

            var allContractTypes = GetAllUncollectedDamageSymbolTypes(user, game);

            var epicContracts = new List<DamageUpgradeType>();
            foreach (var dut in allContractTypes)
            {
                if (dut.Rank == 3)
                {
                    allContractTypes.Remove(dut);
                    epicContracts.Add(dut);
                }
            }

            // The reallocations run in this order. With no epic types, the epic count moves to the
            // new group. With no held upgrades, the first group moves to the new group. With no
            // uncollected types, the new group moves back into the first group, so segments are
            // not lost.
            if (epicContracts.Count == 0)
            {
                currentNewDamageUpgradeAmounts += drAmount;
                drAmount = 0;
            }

            if (currentDamageUpgrades.Count == 0 && allContractTypes.Count > 0)
            {
                currentNewDamageUpgradeAmounts += currentEpicDamageUpgradeAmounts;
                currentEpicDamageUpgradeAmounts = 0;
            }

            if (allContractTypes.Count == 0)
            {
                currentEpicDamageUpgradeAmounts += currentNewDamageUpgradeAmounts;
                currentNewDamageUpgradeAmounts = 0;
            }

            float currentSpawnChance = 0f;
            // Each group's fixed share is divided evenly across its segments. A group whose count
            // was zeroed runs its loop zero times, so its per-segment chance is never used.
            var drChance = chanceForEpicDamageUpgrade/drAmount;
            var newChance = chanceForNewDamageUpgrade/currentNewDamageUpgradeAmounts;
            
            for (var i = 0; i < drAmount; i++)
            {
                // currentSpawnChance adds up the probability already handed out, so the
                // held-upgrade segments get the rest.
                currentSpawnChance += drChance;

                var index = random.Next(0, epicContracts.Count - 1);
                var jwre1 = new JackpotWheelRewardEntry
                {
                    Reward = new RewardEntry
                    {
                        RewardType = RewardType.DamageUpgrade,
                        RewardItemId = epicContracts[index].Id
                    },
                    RewardChance = drChance
                };

                rewardData.Add(jwre1);
            }

            for (var i = 0; i < currentNewDamageUpgradeAmounts; i++)
            {
                currentSpawnChance += newChance;

                var index = random.Next(0, allContractTypes.Count - 1);
                var jwre1 = new JackpotWheelRewardEntry
                {
                    Reward = new RewardEntry
                    {
                        RewardType = RewardType.DamageUpgrade,
                        RewardItemId = allContractTypes[index].Id
                    },
                    RewardChance = newChance
                };
                rewardData.Add(jwre1);
            }            

            // In the 14-hero case, 0.1 + 0.2 leaves 0.7 for the 12 held-upgrade segments, about
            // 0.058 each.
            var remainder = 1 - currentSpawnChance;
            var chance = remainder/(currentEpicDamageUpgradeAmounts);
            for (var i = 0; i < currentEpicDamageUpgradeAmounts; i++)
            {                
                // Held segments reward the GameItem of a held upgrade, which is its rank-1 type,
                // not the rank the user currently has.
                var index = random.Next(0, currentDamageUpgrades.Count - 1);
                var jwre1 = new JackpotWheelRewardEntry
                {
                    Reward = new RewardEntry
                    {
                        RewardType = RewardType.DamageUpgrade,
                        RewardItemId = currentDamageUpgrades[index].GameItem.Id,
                    },
                    RewardChance = chance
                };
                rewardData.Add(jwre1);
            }

            return rewardData;
        }

        /// <summary>
        /// Weighted pick: a uniform value in [0, total) is lowered by each entry's weight until it
        /// reaches zero or below. With weights 0.1, 0.2, 0.7 and a draw of 0.25, it goes 0.15, then
        /// -0.05, so the second entry wins. It returns null for an empty list.
        /// </summary>
        public JackpotWheelRewardEntry GetWinningDamageUpgradeType(List<JackpotWheelRewardEntry> rewardData,
            MersenneTwister random)
        {
            float total = 0;
            for (var i = 0; i < rewardData.Count; i++)
            {
                var jpre = rewardData[i];
                total += jpre.RewardChance;
            }

            double rand = random.NextDouble()*total;

            for (var i = 0; i < rewardData.Count; i++)
            {
                var jpre = rewardData[i];
                rand -= jpre.RewardChance;
                if (rand <= 0)
                {
                    return jpre;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects the distinct upgrade currency ids of every damage-upgrade type in the game, in
        /// order of first appearance, and skips null entries.
        /// </summary>
        public List<int> GetNeededDamageUpgradedCurrency(Game game, User user)
        {
            var currencyIds = new List<int>();

            var dts = game.GetTypedListCopy<DamageUpgradeType>();
            for (var i = 0; i < dts.Count; i++)
            {
                var dt = dts[i];
                if (dt == null)
                {
                    continue;
                }
                if (!currencyIds.Contains(dt.UpgradeCurrencyId))
                {
                    currencyIds.Add(dt.UpgradeCurrencyId);
                }
            }
            return currencyIds;
        }

        /// <summary>
        /// Each currency gets an equal share, (100/n)/100 = 1/n, so four currencies get 0.25 each.
        /// No currencies gives an empty list.
        /// </summary>
        public List<SpawnItem> GetDamageUpgradeCurrencySpawnList(Game game, User user)
        {
            var spawns = new List<SpawnItem>();

            var damageUpdradeCurrencyIds = GetNeededDamageUpgradedCurrency(game, user);
            for (var i = 0; i < damageUpdradeCurrencyIds.Count; i++)
            {
                var spawnItem = new SpawnItem
                {
                    AlwaysRoll = false,
                    Chance = (100f/damageUpdradeCurrencyIds.Count)/100f,
                    RewardType = RewardType.Currency,
                    RewardItemId = damageUpdradeCurrencyIds[i]
                };
                spawns.Add(spawnItem);
            }

            return spawns;
        }

        /// <summary>
        /// Returns false for an unknown type id. Otherwise holding either the status or any of the
        /// type's upgrade currency counts as collected.
        /// </summary>
        public bool IsDamageUpgradeCollected(Game game, User user, int damageUpgradeTypeId)
        {
            var du = game.Get<DamageUpgradeType>(damageUpgradeTypeId);

            if (du == null)
            {
                return false;
            }

            var dus = user.Get<DamageUpgradeStatus>(damageUpgradeTypeId);
            if (dus != null)
            {
                return true;
            }

            var duc = user.Get<CurrencyStatus>(du.UpgradeCurrencyId);

            return duc != null && duc.Quantity > 0;
        }

        /// <summary>
        /// Returns null when game, user or the type is missing.
        /// </summary>
        public DamageUpgradeStatus AddDamageUpgradeToUser(Game game, User user, int damageUpgradeId, bool addUpgradeCurrencyIfUserAlreadyHasDamageUpgrade = false)
        {
            if (game == null || user == null)
            {
                return null;
            }

            var du = game.Get<DamageUpgradeType>(damageUpgradeId);
            if (du == null)
            {
                return null;
            }

            // A user with no status for this upgrade at any rank first receives one unit of its
            // upgrade currency. A first-time grant still goes on to add the status below.
            if (user.MaxObject<DamageUpgradeStatus>(game, damageUpgradeId) == null)
            {
                user.Add<CurrencyStatus>(du.UpgradeCurrencyId, 1);
            }
            // With the flag set and a status already held under this exact id, the user gets one
            // more currency and the existing status is returned unchanged.
            if (addUpgradeCurrencyIfUserAlreadyHasDamageUpgrade)
            {
                var duus = user.Get<DamageUpgradeStatus>(damageUpgradeId);
                if (duus != null)
                {
                    user.Add<CurrencyStatus>(du.UpgradeCurrencyId, 1);
                    return duus;
                }
            }
            user.Add<DamageUpgradeStatus>(damageUpgradeId, 1);
            // The status is read back after Add and before RemoveOtherRanks runs, and that status
            // object is what gets returned.
            var acqDu = user.Get<DamageUpgradeStatus>(damageUpgradeId);
            user.RemoveOtherRanks<DamageUpgradeStatus>(game, damageUpgradeId);
            return acqDu;
        }

        /// <summary>
        /// Lists the rank-1 types the user has neither a status for nor a positive quantity of
        /// upgrade currency for. Null inputs or game data give an empty list.
        /// </summary>
        public List<DamageUpgradeType> GetAllUncollectedDamageSymbolTypes(User user, Game game)
        {
            var collectOnOffContracts = new List<DamageUpgradeType>();

            if (game == null || user == null)
            {
                return collectOnOffContracts;
            }
            var gameCons = game.GetTypedListCopy<DamageUpgradeType>();
            if (gameCons == null)
            {
                return collectOnOffContracts;
            }
            var firstRankCons = gameCons.FindAll(x => x.Rank == 1);

            for (var i = 0; i < firstRankCons.Count; i++)
            {
                var con = firstRankCons[i];
                if (con == null)
                {
                    continue;
                }
                var user1 = user.MaxObject<DamageUpgradeStatus>(game, con.Id);
                if (user1 == null)
                {
                    var usercon = user.Get<CurrencyStatus>(con.UpgradeCurrencyId);
                    if (usercon != null && usercon.Quantity > 0)
                    {
                        continue;
                    }
                    collectOnOffContracts.Add(con);
                }
            }

            return collectOnOffContracts;
        }

        /// <summary>
        /// Builds one entry per rank-1 type the user holds, either as a status or as a positive
        /// currency balance. Types with neither are skipped, and null inputs give an empty list.
        /// </summary>
        public List<DamageUpgradeInformation> GetUserDamageUpgrades(Game game, User user)
        {
            var results = new List<DamageUpgradeInformation>();
            if (game == null || user == null)
            {
                return results;
            }

            var rs = ServiceFactory.GetInstance<RecipeService>();

            var firstRankCons = game.GetTypedListCopy<DamageUpgradeType>().FindAll(x => x.Rank == 1);
            var userCons = user.GetTypedListCopy<DamageUpgradeStatus>();
            if (firstRankCons == null || userCons == null)
            {
                return results;
            }

            foreach (var con in firstRankCons)
            {
                var userNcon = user.MaxObject<DamageUpgradeStatus>(game, con.Id);
                if (userNcon == null)
                {
                    // Holding only the currency counts as owning the type before rank 1, so
                    // NextItem and FirstRankItem both point to rank 1. The recipe is looked up for
                    // that first rank.
                    var usercon = user.Get<CurrencyStatus>(con.UpgradeCurrencyId);
                    if (usercon == null || usercon.Quantity <= 0)
                    {
                        continue;
                    }
                    var item = new DamageUpgradeInformation
                    {
                        UserItem = null,
                        GameItem = con,
                        NextItem = game.Get<DamageUpgradeType>(con.Id, 1),
                        FirstRankItem = game.Get<DamageUpgradeType>(con.Id, 1),
                        MaxRankItem = (DamageUpgradeType)game.GetAllRanks<DamageUpgradeType>(con.Id).OrderByDescending(x => x.Rank).FirstOrDefault()
                    };
                    if (item.NextItem != null)
                    {
                        item.NextRecipe = rs.GetRecipeToCraftItem(game, user, RewardType.DamageUpgrade, item.NextItem.Id, true);
                    }
                    results.Add(item);
                    continue;
                }

                var updgradeInformation = new DamageUpgradeInformation
                {
                    UserItem = userNcon,
                    GameItem = con,
                    NextItem = game.Get<DamageUpgradeType>(userNcon.EntityId, game.Get<DamageUpgradeType>(userNcon.EntityId).Rank + 1),
                    FirstRankItem = game.Get<DamageUpgradeType>(userNcon.EntityId, 1),
                    MaxRankItem = (DamageUpgradeType)game.GetAllRanks<DamageUpgradeType>(userNcon.EntityId).OrderByDescending(x => x.Rank).FirstOrDefault()
                };
                if (updgradeInformation.NextItem != null)
                {
                    updgradeInformation.NextRecipe = rs.GetRecipeToCraftItem(game, user, RewardType.DamageUpgrade, updgradeInformation.NextItem.Id, true);
                }
                results.Add(updgradeInformation);
            }

            return results;
        }

        /// <summary>
        /// Same result as one GetUserDamageUpgrades entry, but for a single id. GameItem is always
        /// the rank-1 type here.
        /// </summary>
        public DamageUpgradeInformation GetDamageUpgradeInformation(Game game, User user, int damageUpgradeId)
        {
            if (user == null || game == null)
            {
                return null;
            }

            var firstRankDau = game.Get<DamageUpgradeType>(damageUpgradeId, 1);
            if (firstRankDau == null)
            {
                return null;
            }

            var rs = ServiceFactory.GetInstance<RecipeService>();

            var userdau = user.MaxObject<DamageUpgradeStatus>(game, damageUpgradeId);
            if (userdau == null)
            {
                var userdauc = user.Get<CurrencyStatus>(firstRankDau.UpgradeCurrencyId);
                if (userdauc != null && userdauc.Quantity > 0)
                {
                    var item = new DamageUpgradeInformation
                    {
                        UserItem = null,
                        GameItem = firstRankDau,
                        NextItem = game.Get<DamageUpgradeType>(firstRankDau.Id, 1),
                        FirstRankItem = game.Get<DamageUpgradeType>(firstRankDau.Id, 1),
                        MaxRankItem = (DamageUpgradeType)game.GetAllRanks<DamageUpgradeType>(firstRankDau.Id).OrderByDescending(x => x.Rank).FirstOrDefault()
                    };
                    if (item.NextItem != null)
                    {
                        item.NextRecipe = rs.GetRecipeToCraftItem(game, user, RewardType.DamageUpgrade, item.NextItem.Id, true);
                    }
                    return item;
                }
            }
            else
            {
                var dui = new DamageUpgradeInformation
                {
                    UserItem = userdau,
                    GameItem = firstRankDau,
                    NextItem = game.Get<DamageUpgradeType>(userdau.EntityId, game.Get<DamageUpgradeType>(userdau.EntityId).Rank + 1),
                    FirstRankItem = game.Get<DamageUpgradeType>(userdau.EntityId, 1),
                    MaxRankItem = (DamageUpgradeType)game.GetAllRanks<DamageUpgradeType>(userdau.EntityId).OrderByDescending(x => x.Rank).FirstOrDefault()
                };
                if (dui.NextItem != null)
                {
                    dui.NextRecipe = rs.GetRecipeToCraftItem(game, user, RewardType.DamageUpgrade, dui.NextItem.Id, true);
                }
                return dui;
            }
            // Reached only when the user has no status and no positive upgrade currency for this
            // type.
            return null;

        }

        /// <summary>
        /// Finds the rank-1 type for the symbol and takes the rank of the user's held status, or 0
        /// if none. It returns the type for that symbol one rank higher. Holding rank 2 returns
        /// rank 3, and it returns null past the top rank or when the held entity is not in game
        /// data.
        /// </summary>
        public DamageUpgradeType GetNextSymbolUpgrade(User user, Game game, int symbolId)
        {
            if (game == null || user == null)
            {
                return null;
            }
            var dams = game.GetTypedListCopy<DamageUpgradeType>();
            if (dams == null)
            {
                return null;
            }
            var tescon = dams.FirstOrDefault(x => x.SymbolId == symbolId && x.Rank == 1);
            if (tescon == null)
            {
                return null;
            }
            var userdam = user.MaxObject<DamageUpgradeStatus>(game, tescon.Id);

            var rank = 0;
            if (userdam != null)
            {
                var dtemp = dams.FirstOrDefault(x => x.Id == userdam.EntityId);
                if (dtemp == null)
                {
                    return null;
                }
                rank = dtemp.Rank;
            }
            var nextRank = rank + 1;
            var nextUpgrade = dams.FirstOrDefault(x => x.SymbolId == symbolId && x.Rank == nextRank);
            return nextUpgrade;
        }

    }
}
