/*
 * Maps reward kinds to the game-data and user-data types behind them, and applies reward rules on
 * top of that mapping. A single lazily built list of RewardEntityData rows backs every static
 * Reward/Game/User type conversion. The list is shared by all callers and guarded by a static
 * lock. Each conversion scans the list linearly and falls back to null or RewardType.None. The
 * instance methods use Game and User lookups to decide whether a ranked reward can still be
 * granted, to merge and order reward lists, and to find the next rank of an item.
 */
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class EntityService
    {
        #region Private Vars
        /// <summary>
        /// Guards the one-time build of _typeRewardList so that concurrent first calls cannot each
        /// build and publish their own list.
        /// </summary>
        private static object _typeRewardLock = new object();
        /// <summary>
        /// Null until the first call to GetGameTypeRewardDictionary; after that, the same list
        /// instance is handed to every caller.
        /// </summary>
        private static List<RewardEntityData> _typeRewardList = null;
        #endregion

        /// <summary>
        /// Builds the table on first use and returns the cached list on every later call; the lock
        /// is taken on each call, even after the list exists.
        /// </summary>
        public static List<RewardEntityData> GetGameTypeRewardDictionary()
        {
            lock (_typeRewardLock)
            {
                if (_typeRewardList != null) { return _typeRewardList; }

                List<RewardEntityData> list = new List<RewardEntityData>();
                list.Add(new RewardEntityData(RewardType.Building, typeof(BuildingType), typeof(BuildingStatus)));
                list.Add(new RewardEntityData(RewardType.Currency, typeof(CurrencyType), typeof(CurrencyStatus)));
                // Damage and Trap have no user-side type, so RewardToUserType returns null for
                // them and GameToUserType returns null for DamageType and TrapType.
                list.Add(new RewardEntityData(RewardType.Damage, typeof(DamageType), null));
                list.Add(new RewardEntityData(RewardType.Hero, typeof(HeroType), typeof(HeroStatus)));
                list.Add(new RewardEntityData(RewardType.Monster, typeof(MonsterType), typeof(MonsterStatus)));
                list.Add(new RewardEntityData(RewardType.Quest, typeof(QuestType), typeof(QuestStatus)));
                list.Add(new RewardEntityData(RewardType.Recipe, typeof(RecipeType), typeof(RecipeStatus)));
                list.Add(new RewardEntityData(RewardType.SpawnTable, typeof(SpawnTable), typeof(SpawnStatus)));
                list.Add(new RewardEntityData(RewardType.Zone, typeof(ZoneType), typeof(ZoneStatus)));
                list.Add(new RewardEntityData(RewardType.DamageUpgrade, typeof(DamageUpgradeType), typeof(DamageUpgradeStatus)));
                list.Add(new RewardEntityData(RewardType.Trap, typeof(TrapType), null));


                _typeRewardList = list;
                return _typeRewardList;
            }
        }

        /// <summary>
        /// Hero and DamageUpgrade are the same two kinds whose grants CanGetMore caps by rank.
        /// </summary>
        public bool IsSingleRankType(RewardType rtype)
        {
            return (rtype == RewardType.Hero || rtype == RewardType.DamageUpgrade);
        }

        /// <summary>
        /// Linear scan where the first row with a matching RewardType wins; null means the kind is
        /// not in the table, as with RewardType.None.
        /// </summary>
        public static Type RewardToGameType(RewardType rtype)
        {
            var list = GetGameTypeRewardDictionary();
            if (list == null) { return null; }

            var item = list.FirstOrDefault(x => x.Reward == rtype);
            if (item != null) { return item.GameDataType; }

            return null;
        }

        public static Type RewardToUserType(RewardType rtype)
        {
            var list = GetGameTypeRewardDictionary();
            if (list == null) { return null; }

            var item = list.FirstOrDefault(x => x.Reward == rtype);
            if (item != null) { return item.UserDataType; }

            return null;
        }

        public static Type GameToUserType(Type gameType)
        {
            if (gameType == null) { return null; }

            var list = GetGameTypeRewardDictionary();
            if (list == null) { return null; }

            var item = list.FirstOrDefault(x => x.GameDataType == gameType);
            if (item != null) { return item.UserDataType; }

            return null;
        }

        /// <summary>
        /// Despite the parameter name, gameType is matched against UserDataType; a null argument
        /// returns early, so the null user types of Damage and Trap are never matched.
        /// </summary>
        public static Type UserToGameType(Type gameType)
        {
            if (gameType == null) { return null; }

            var list = GetGameTypeRewardDictionary();
            if (list == null) { return null; }

            var item = list.FirstOrDefault(x => x.UserDataType == gameType);
            if (item != null) { return item.GameDataType; }

            return null;
        }

        public static RewardType GameToRewardType(Type gameType)
        {
            if (gameType == null) { return RewardType.None; }

            var list = GetGameTypeRewardDictionary();
            if (list == null) { return RewardType.None; }

            var item = list.FirstOrDefault(x => x.GameDataType == gameType);
            if (item != null) { return item.Reward; }

            return RewardType.None;
        }

        /// <summary>
        /// Reverse lookup from a user-data type to its reward kind, returning RewardType.None for
        /// null or unlisted types.
        /// </summary>
        public static RewardType UserToRewardType(Type gameType)
        {
            if (gameType == null) { return RewardType.None; }

            var list = GetGameTypeRewardDictionary();
            if (list == null) { return RewardType.None; }

            var item = list.FirstOrDefault(x => x.UserDataType == gameType);
            if (item != null) { return item.Reward; }

            return RewardType.None;
        }

        /// <summary>
        /// Returns false only for a null user, game or random, or when a Hero or DamageUpgrade has
        /// reached its cap. For example, if game.MaxRank gives 3 and the catalogue entry's Rank is
        /// 3, no more can be granted. A non-positive newAmount and every other reward kind return
        /// true.
        /// </summary>
        public bool CanGetMore(User user, Game game, MersenneTwister random, RewardType entityType, int entityKey, int newAmount = 1, bool restrictMonsters = false)
        {
            #region Sanity Check
            if (user == null || game == null || random == null)
            {
                return false;
            }

            if (newAmount <= 0) { return true; }
            #endregion

            IIndexedGameItem gameEntry = game.Get(entityType, entityKey);
            IUserStatus userEntry = user.Get(entityType, entityKey);
            long quantity = user.Quantity(entityType, entityKey);

            switch (entityType)
            {
                case RewardType.Hero:
                case RewardType.DamageUpgrade:
                    {
                        // With no catalogue entry for the key, the rank cap cannot be checked, so
                        // the grant is allowed.
                        if (gameEntry != null)
                        {
                            int rank = game.MaxRank(user, entityType, entityKey);
                            if (rank >= gameEntry.Rank) { return false; }
                        }

                        return true;
                    }
            }

            return true;
        }

        /// <summary>
        /// Merges duplicate rewards, then reorders the list so that ranked currencies come last in
        /// ascending rank. For example, [Hero 5, Currency 12 (rank 2), Currency 11 (rank 1), Hero
        /// 5] becomes [Hero 5 with both amounts summed, Currency 11, Currency 12].
        /// </summary>
        public List<RewardEntry> CoalesceRewards(User user, Game game, MersenneTwister random, List<RewardEntry> rewards)
        {
            List<RewardEntry> result = new List<RewardEntry>();

            #region Sanity Check
            if (user == null || game == null || random == null)
            {
                return result;
            }
            #endregion

            #region Coalesce up any cumulative rewards
            foreach (RewardEntry entry in rewards)
            {
                bool skip = false;
                RewardEntry n = null;

                foreach (RewardEntry reward in result)
                {
                    // Entries match on RewardType plus RewardItemId; the later duplicate's amount
                    // is added to the entry already in result, and the duplicate itself is
                    // dropped.
                    if (reward.RewardType == entry.RewardType && reward.RewardItemId == entry.RewardItemId)
                    {
                        skip = true;
                        reward.RewardAmount += entry.RewardAmount;
                        break;
                    }
                }

                if (skip) { continue; }

                // Only the first occurrence is added, through CopyUtils.CopyObject, and later
                // duplicates accumulate onto that added object.
                n = BeltaZo.Domain.Utilities.CopyUtils.CopyObject<RewardEntry>(entry);
                result.Add(n);
            }
            #endregion

            #region Sort by Rank
            Dictionary<int, List<RewardEntry>> dict = new Dictionary<int, List<RewardEntry>>();
            List<RewardEntry> notProcessed = new List<RewardEntry>();

            foreach (RewardEntry entry in result)
            {
                // Only currency ids above 10 that resolve to a CurrencyType are grouped by rank.
                // Everything else, including unknown currency ids, stays in notProcessed in its
                // merged order and ends up ahead of the ranked currencies.
                if (entry.RewardType == RewardType.Currency && entry.RewardItemId > 10)
                {
                    CurrencyType currencyType = game.Get<CurrencyType>(entry.RewardItemId);
                    if (currencyType == null)
                    {
                        notProcessed.Add(entry);
                        continue;
                    }

                    if (dict.ContainsKey(currencyType.Rank) == false) { dict[currencyType.Rank] = new List<RewardEntry>(); }
                    dict[currencyType.Rank].Add(entry);
                }
                else
                {
                    notProcessed.Add(entry);
                }
            }

            // Ranks are appended in ascending order, and entries that share a rank keep their
            // relative order.
            List<int> keys = dict.Keys.ToList();
            keys.Sort();

            foreach (int key in keys)
            {
                if (dict.ContainsKey(key) == false) { continue; }
                List<RewardEntry> entries = dict[key];

                if (entries == null) { continue; }
                foreach (RewardEntry entry in entries) { notProcessed.Add(entry); }
            }
            #endregion

            return notProcessed;
        }

        /// <summary>
        /// Returns the catalogue item one rank above the highest one the user holds in
        /// currObjectId's rank chain. It returns null when the chain is empty, does not contain
        /// currObjectId, or has no such rank.
        /// </summary>
        public G GetNextRankObject<G, U>(User user, Game game, int currObjectId)
            where G : class, IIndexedGameItem, new()
            where U : class, IUserStatus, new()
        {
            #region Sanity Check
            if (game == null || user == null) { return null; }
            #endregion

            List<IIndexedGameItem> allRanks = game.GetAllRanks<G>(currObjectId);
            if (allRanks == null || allRanks.Count < 1)
            {
                return null;
            }

            IIndexedGameItem currObject = allRanks.FirstOrDefault(x => x.Id == currObjectId);
            if (currObject == null)
            {
                return null;
            }


            U maxObject = user.MaxObject<U>(game, currObjectId);


            // With no owned object, or one that is not in this chain, the user counts as rank 1,
            // so the result is the rank-2 item; owning rank 2 yields rank 3.
            int currRank = 1;
            if (maxObject != null)
            {
                IIndexedGameItem curr = allRanks.FirstOrDefault(x => x.Id == maxObject.EntityId);
                if (curr != null)
                {
                    currRank = curr.Rank;
                }
            }

            int nextRank = (currRank + 1);
            // The as cast gives null if the matching item is not a G.
            return allRanks.FirstOrDefault(x => x.Rank == nextRank) as G;
        }
    }
}
