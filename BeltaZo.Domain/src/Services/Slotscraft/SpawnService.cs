/*
 * Rolls weighted random rewards out of spawn tables and, where asked, hands them to the user. A
 * table lookup or a ready SpawnTable goes through RollImmediate, which repeats RollOnce; RollOnce
 * hands the table's child items to RollListOnce. RollListOnce filters and picks items, and
 * RollOneItem turns each picked item into a reward with a rolled quantity. A depth counter passed
 * down through these calls stops rolling past ten levels. The remaining helpers boost rare
 * chances, derive quantity ranges, pick rank items for a building purpose, merge reward entries
 * and roll scaled instant rewards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.GameplayData;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Services.Slotscraft
{
	public class SpawnService
	{
		/// <summary>
		/// Looks up the table by id and rolls it once; a null argument or an unknown id yields an
		/// empty list rather than null.
		/// </summary>
		public List<SpawnReward> RollImmediate(User user, Entities.GameplayData.Game game, MersenneTwister random, int spawnTableId)
		{
			List<SpawnReward> list = new List<SpawnReward>();

			if (user == null || game == null || random == null)
			{
				return list;
			}

			SpawnTable st = (SpawnTable)game.Get<SpawnTable>(spawnTableId);
			if (st == null)
			{
				return list;
			}

			return RollImmediate(user, game, random, st, 1);
		}

		public List<SpawnReward> RollImmediate(User user, Entities.GameplayData.Game game, MersenneTwister random, SpawnTable st, int times = 1, int depth = 0)
		{
			// A count of zero or less is raised to one, so callers always get at least one roll.
			if (times < 1) times = 1;

			List<SpawnReward> list = new List<SpawnReward>();

			for (int i = 0; i < times; ++i)
			{
				// Each roll draws fresh values from the same generator, and its rewards are
				// appended in roll order.
				List<SpawnReward> l = RollOnce(user, game, random, st, depth);
				if (l != null)
				{
					foreach (SpawnReward r in l)
					{
						list.Add(r);
					}
				}
			}

			return list;
		}

		private List<SpawnReward> RollOnce(User user, Entities.GameplayData.Game game, MersenneTwister random, SpawnTable st, int depth = 0)
		{
			List<SpawnReward> list = new List<SpawnReward>();

			if (user == null || game == null || random == null || st == null)
				return list;

			// Rolls a copy of the table's child list.
			List<SpawnItem> items = st.GetChildListCopy<SpawnItem>();
			return this.RollListOnce(user, game, random, items, depth);
		}

		/// <summary>
		/// Raises, in place, the chance of every item rarer than the most likely one, narrowing the
		/// gap to the top. Items at the top chance or at zero or below stay as they are.
		/// </summary>
		public void IncreaseRareChances(Entities.GameplayData.Game game, List<SpawnItem> list, float increaseScale)
		{
			if (game == null || list == null || increaseScale <= 0.0f)
			{
				return;
			}

			if (increaseScale > 2.0f)
			{
				increaseScale = 2.5f;
			}

			double maxChance = 0.0;
			foreach (SpawnItem si in list)
			{
				if (si.Chance > maxChance)
				{
					maxChance = si.Chance;
				}
			}
			foreach (SpawnItem si in list)
			{
				if (si.Chance <= 0.0 || si.Chance >= maxChance)
				{
					continue;
				}
				// The ratio to the top chance is capped at 12, so very rare items gain at most
				// sqrt(12) times the scale. Example: top 0.5, item 0.05, scale 1 gives factor 10
				// and a chance of 0.05 × 4.16 ≈ 0.208.
				double factor = maxChance / si.Chance;
				if (factor > 12.0)
					factor = 12.0;
				si.Chance *= 1.0 + Math.Sqrt(factor) * (double)increaseScale;
			}
		}


		/// <summary>
		/// Makes one pass over the items: every AlwaysRoll item gets its own independent chance
		/// test, then at most one other item is picked by weight. Beyond depth 10 nothing is
		/// rolled.
		/// </summary>
		public List<SpawnReward> RollListOnce(User user, Entities.GameplayData.Game game, MersenneTwister random, List<SpawnItem> items, int depth = 0, bool allowFailure = false)
		{
            List<SpawnReward> list = new List<SpawnReward>();
            List<SpawnItem> alwaysList = new List<SpawnItem>();
            List<SpawnItem> rollList = new List<SpawnItem>();

			if (user == null || game == null || random == null || list == null || depth > 10)
			{
				return list;
			}

			if (items == null)
			{
				return list;
			}

            EntityService entityService = ServiceFactory.GetInstance<EntityService>();
            foreach (SpawnItem si in items)
            {
                // Items the user cannot receive at least MinQuantity more of are dropped before
                // any roll, so they never use up weight or chances.
                if (!entityService.CanGetMore(user, game, random, si.RewardType, si.RewardItemId, si.MinQuantity))
                {
                    continue;
                }

                if (si.AlwaysRoll)
                    alwaysList.Add(si);
                else
                    rollList.Add(si);
            }

            foreach (SpawnItem si in alwaysList)
            {
                // AlwaysRoll items are still gated by their own Chance; a Chance of 1.0 or more
                // always passes.
                if (random.NextDouble() > si.Chance)
                    continue;

                List<SpawnReward> l = RollOneItem(user, game, random, si, depth+1);
                if (l != null)
                {
                    foreach (SpawnReward r in l)
                    {
                        list.Add(r);
                    }
                }
            }

			// The chances of the weighted items add up to the range that a single draw falls into.
			double sumChance = 0.0;
			foreach (SpawnItem si in rollList)
			{
				sumChance += si.Chance;
			}

            // If allow failure, then ensure that the sum of chances will be treated as 1.0.
            if (allowFailure)
            {
                // With failure allowed, any weight short of 1.0 is a miss. Example: chances 0.2
                // and 0.3 with a draw of 0.7 leave 0.2 after both are subtracted, so nothing is
                // picked.
                if (sumChance < 1.0)
                    sumChance = 1.0;
            }

            if (sumChance > 0)
            {
                // Without failure allowed, the draw is scaled to the summed weight, so some item
                // is chosen as long as the sum is positive.
                double ranNum = random.NextDouble() * sumChance;
                double ranSave = ranNum;

                SpawnItem si = null;
                foreach (SpawnItem s in rollList)
                {
                    // Weights are subtracted in list order; the first item that brings the
                    // remainder to zero or below wins.
                    ranNum -= s.Chance;

                    if (ranNum <= 0)
                    {
                        si = s;
                        break;
                    }
                }

                if (si != null)
                {
                    List<SpawnReward> rewards = RollOneItem(user, game, random, si, depth + 1);
                    if (rewards != null)
                    {
                        foreach (SpawnReward r in rewards)
                        {
                            list.Add(r);
                        }
                    }
                }
            }

			return list;
		}

        /// <summary>
        /// Turns one picked item into rewards with a rolled quantity; it returns nothing once depth
        /// passes 10.
        /// </summary>
        private List<SpawnReward> RollOneItem(User user, Entities.GameplayData.Game game, MersenneTwister random, SpawnItem si, int depth = 0)
        {
            List<SpawnReward> list = new List<SpawnReward>();

            if (user == null || game == null || random == null || si == null)
                return list;

            if (depth > 10)
                return list;

            int quantity = RollQuantity(user, game, random, si.MinQuantity, si.MaxQuantity);

            if (si.RewardType == RewardType.SpawnTable)
            {
                SpawnTable st = (SpawnTable)game.Get<SpawnTable>(si.RewardItemId);

                // Special case, we don't want to aggregate / nest spawn table rewards, because that would
                // mess-up other code.
                //
                // There are many CTable configurations that are outside of spawn tables that need to directly know
                // about rarity.
                if (depth == 0)
                {
                    for (int i = 0; i < quantity; ++i)
                    {
                        List<SpawnReward> l = this.RollImmediate(user, game, random, (int)si.RewardItemId);
                        if (l != null)
                        {
                            foreach (SpawnReward r in l)
                            {
                                list.Add(r);
                            }
                        }
                    }
                }
                else
                {
                    // The nested table is not rolled here; it comes back as a single reward naming
                    // the table id with the rolled quantity.
                    SpawnReward sr = new SpawnReward();
                    sr.Item = si;
                    sr.Reward = new RewardEntry();
                    sr.Reward.RewardType = si.RewardType;
                    sr.Reward.RewardItemId = si.RewardItemId;
                    sr.Reward.RewardAmount = quantity;
                    list.Add(sr);
                }
            }
            else
            {
                SpawnReward sr = new SpawnReward();
                sr.Item = si;
                sr.Reward = new RewardEntry();
                sr.Reward.RewardType = si.RewardType;
                sr.Reward.RewardItemId = si.RewardItemId;
                sr.Reward.RewardAmount = quantity;
                list.Add(sr);
            }

            return list;
        }

		/// <summary>
		/// Rolls the items at depth zero and returns only the first reward produced. AlwaysRoll
		/// results come before the weighted pick, and the result is null when nothing is rolled.
		/// </summary>
		public RewardEntry RollFirstReward(User user, Entities.GameplayData.Game game, MersenneTwister random, List<SpawnItem> items, bool allowFailure)
		{
            List<SpawnReward> list = this.RollListOnce(user, game, random, items, 0, allowFailure);
            if (list != null && list.Count > 0)
            {
                return list[0].Reward;
            }

            return null;
		}

		public int RollQuantity(User user, Entities.GameplayData.Game game, MersenneTwister random, int minval, int maxval)
		{
			if (user == null || game == null || random == null)
			{
				return 0;
			}

			// Equal bounds, or a minimum above the maximum, give the minimum unchanged.
			int val = 1;
			if (minval >= maxval)
			{
				val = minval;
			}
			else
			{
				// The span includes both ends. With bounds 2 and 5 the span is 4, so the result is
				// 2 plus the remainder of Next() divided by 4.
				val = minval + random.Next() % (maxval - minval + 1);
			}

			return val;
		}

		/// <summary>
		/// Returns true without doing anything when the count is below one. It returns false only
		/// for missing arguments or an unknown table, and otherwise gives each rolled reward in
		/// order.
		/// </summary>
		public bool RollAndGiveRewards(User user, Entities.GameplayData.Game game, MersenneTwister random, int spawnTableId, int numTimes)
		{
			if (user == null || game == null || random == null)
			{
				return false;
			}

			if (numTimes < 1)
				return true;

			SpawnTable st = (SpawnTable)game.Get<SpawnTable>(spawnTableId);

			EntityService entityService = ServiceFactory.GetInstance<EntityService>();
			RewardService rewardService = ServiceFactory.GetInstance<RewardService>();

			if (st == null)
				return false;

			List<SpawnReward> list = RollImmediate(user, game, random, st, numTimes);
			if (list == null)
				return false;

			foreach (SpawnReward sr in list)
			{
				rewardService.GiveReward(user, game, sr.Reward, random);
			}

			return true;
		}

		/// <summary>
		/// Builds an item whose range runs from half to one and a half times the middle value, with
		/// integer division. Example: 5 gives 2..7, and 1 gives 1..1.
		/// </summary>
		public SpawnItem CreateSpawnItemFromMidQuantity(int midQuantity)
		{
			if (midQuantity < 1)
				midQuantity = 1;

			int minQuantity = Math.Max(1, midQuantity/2);
			int maxQuantity = Math.Max(minQuantity, midQuantity * 3 / 2);

			SpawnItem si = new SpawnItem();

			si.MinQuantity = minQuantity;
			si.MaxQuantity = maxQuantity;

			return si;
		}

        /// <summary>
        /// Returns the larger of the floor and the rank item's MinQuantity. The floor is raised to
        /// at least 1, and it is also returned when no item is found.
        /// </summary>
        public int GetQuantityAssociatedWithPurpose(Entities.GameplayData.Game game, User user, string spawnTableName, BuildingPurpose purpose, int minQuentity)
        {
            if (minQuentity < 1) minQuentity = 1;
            SpawnItem si = this.GetRankItemAssociatedWithPurpose(game, user, spawnTableName, purpose);
            if (si == null || si.MinQuantity < minQuentity)
            {
                return minQuentity;
            }

            return si.MinQuantity;
        }

		public SpawnItem GetRankItemAssociatedWithPurpose(Entities.GameplayData.Game game, User user, string spawnTableName, BuildingPurpose purpose)
		{
            // This rank-1 default is returned on every early exit, so callers never receive null.
            SpawnItem defaultItem = new SpawnItem { Index = 1, RewardType = RewardType.RankId, RewardItemId = 1, MinQuantity = 1, MaxQuantity = 1};
            SpawnItem returnItem = defaultItem;

            if (game == null || user == null || string.IsNullOrEmpty(spawnTableName))
            {
                return returnItem;
            }

            SpawnTable st = game.GetNamedSpawnTableWithRank(spawnTableName);

            // Note: GetNamedSpawnTableWithRank will return null, or will return something without any children, if
            // Rank is not supported.
            //
            // We want the rest of this function to go through normally. So, in those cases we will manufacture
            // a new SpawnTable and get the child list. This child list may be empty.
            if (st == null)
            {
                st = new SpawnTable();
            }

            List<SpawnItem> list = st.GetChildListCopy<SpawnItem>();
            if (list == null || list.Count < 1)
            {
                return returnItem;
            }

			// Only the user's highest building serving the purpose counts; its type's Rank, raised
			// to at least 1, caps the items that can be chosen.
			BuildingStatus bs = user.GetMaxBuildingWithPurpose(game, purpose);
			if (bs == null)
			{
				return returnItem;
			}

			BuildingType bt = (BuildingType) game.Get<BuildingType>(bs.EntityId);
			if (bt == null)
			{
				return returnItem;
			}

			int rank = Math.Max(1, bt.Rank);

            SpawnItem retVal = null;
			foreach (SpawnItem si in list)
			{
                // The first item is taken whatever its id. A later item replaces it only if its id
                // is higher and does not exceed the rank. Example: ids 1, 2, 3 with rank 2 pick id
                // 2.
                if (retVal == null || (si.RewardItemId > retVal.RewardItemId && si.RewardItemId <= rank))
				{
                    retVal = si;
				}
			}

            if (retVal == null)
            {
                return returnItem;
            }

			return retVal;
		}

        /// <summary>
        /// This is a convenience function for compressing a list of rewards down into a list with one instance
        /// of each individual type of reward. If, for example, you give out 481 gold rewards, then you end up with 
        /// a list of 481 individual RewardEntry, which is a serialization problem in the case where you want to have
        /// multiple instances of the same thing; for example when you are trying to verify rewards.
        /// </summary>
        public List<RewardEntry> CoalesceEntries(List<RewardEntry> list)
        {
            // Merges entries that share a type and item id by adding their amounts. The cost grows
            // with input size times the number of distinct kinds.
            List<RewardEntry> retVal = new List<RewardEntry>();

            if (list == null)
            {
                return retVal;
            }

            foreach (RewardEntry re in list)
            {
                RewardEntry found = null;
                foreach (RewardEntry entry in retVal)
                {
                    if (entry.RewardType == re.RewardType && entry.RewardItemId == re.RewardItemId)
                    {
                        found = entry;
                        break;
                    }
                }

                if (found == null)
                {
                    // The first input entry of each kind is itself put into the result and its
                    // RewardAmount grows, so the caller's entry objects are changed too.
                    found = re;
                    retVal.Add(found);
                }
                else
                {
                    found.RewardAmount += re.RewardAmount;
                }
            }

            return retVal;
        }

        public List<SpawnReward> RollInstantRewards(User user, Entities.GameplayData.Game game, MersenneTwister random, int multiplier, bool randomRewards = false)
        {
            if (multiplier < 1)
            {
                multiplier = 1;
            }

            List<SpawnReward> retVal = new List<SpawnReward>();
            if (user == null || game == null || random == null)
            {
                return retVal;
            }

            // The flag only chooses which named table is rolled.
            string spawnTableName = randomRewards ? "RandomInstantRewards" : "InstantRewards";

            SpawnTable st = game.GetNamedSpawnTableWithRank(spawnTableName);
            if (st == null)
            {
                return retVal;
            }

            // Quantities are scaled on a deep copy rather than on the table held by the game.
            SpawnTable myST = st.MakeDeepCopy();
            if (myST == null)
            {
                return retVal;
            }

            List<SpawnItem> list = myST.GetChildListCopy<SpawnItem>();
            if (list == null || list.Count < 1)
            {
                return retVal;
            }

            foreach (SpawnItem si in list)
            {
                // Both bounds are multiplied, so a range of 2..4 at multiplier 3 becomes 6..12;
                // the multiplier was earlier raised to at least 1.
                si.MinQuantity = si.MinQuantity * multiplier;
                si.MaxQuantity = si.MaxQuantity * multiplier;
            }

            // The scaled copy is rolled once.
            retVal = RollImmediate(user, game, random, myST);
            return retVal;
        }
	}
}
