/*
 * Handles the monster side of the game. It works out what a monster's reward chest may hold and
 * grants instant loot on a kill. It also stores delayed chests in the user's four chest slots,
 * then times, opens and pays them out. Separately, it spawns and despawns monsters at zone
 * locations from spawn tables, time windows, level and building or hero prerequisites, and
 * cooldowns. Shared state lives on the user: a SpawnStatus container under
 * DelayedChest.ContainerStatusId holds chests with Index 1–4, each MonsterStatus holds one
 * MonsterInstance per location, and LocationStatus keeps spawn and despawn timestamps. The usual
 * order is GetChestAndGiveInitialRewards, then StartUnlockingChest, then OpenChestAndGiveRewards,
 * while ProcessMonsterAtLocation runs TryDespawnMonster before rolling a new spawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.Slotscraft;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Utilities;
using BeltaZo.Domain.Entities.Log;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class MonsterService
    {
		/// <summary>
		/// Builds the candidate pools a chest for monsterTypeId can draw from, and the instant
		/// loot, without granting anything. It returns null when user, game or random is null, when
		/// the monster type is unknown, or when the "RandomInstantRewards" table is missing, even
		/// though most fields are filled by then. OpenChestAndGiveRewards and
		/// GetChestAndGiveInitialRewards both depend on this result.
		/// </summary>
		public MonsterChestContents GetPotentialMonsterChestContents(User user, Game game, MersenneTwister random, int monsterTypeId)
		{
			MonsterChestContents chestContents = new MonsterChestContents();

			if (user == null || game == null || random == null) {
				return null;
			}

			MonsterType monsterType = game.Get<MonsterType>(monsterTypeId, 0);
			
			if (monsterType == null) {
				return null;
			}

			SpawnService spawnService = ServiceFactory.GetInstance<SpawnService>();

			HeroService heroService = ServiceFactory.GetInstance<HeroService>();

			CurrencyService currencyService = ServiceFactory.GetInstance<CurrencyService>();

			DamageUpgradeService upgradeService = ServiceFactory.GetInstance<DamageUpgradeService>();


			// Each quantity here comes from a named quantity tied to a building purpose (battle
			// tokens to BattleMaster, hero tokens to Tavern, gems to TownHall).
			// CreateSpawnItemFromMidQuantity turns it into an item with a min/max range.
			int battleTokenQuantity = spawnService.GetQuantityAssociatedWithPurpose(
				game, user, "BattleTokenQuantities", BuildingPurpose.BattleMaster, 1);

			chestContents.BattleTokenQuantity = spawnService.CreateSpawnItemFromMidQuantity(battleTokenQuantity);

			chestContents.DamageUpgradeCurrencies = upgradeService.GetDamageUpgradeCurrencySpawnList(game, user);

			// Damage upgrade currency entries take the battle token min/max, so a battle-token
			// range of 4–8 makes every upgrade currency entry 4–8 as well.
			foreach (SpawnItem item in chestContents.DamageUpgradeCurrencies) {
				if (item == null) {
					continue;
				}

				item.MinQuantity = chestContents.BattleTokenQuantity.MinQuantity;
				item.MaxQuantity = chestContents.BattleTokenQuantity.MaxQuantity;
			}

			int tokenQuantity = spawnService.GetQuantityAssociatedWithPurpose(
				game, user, "HeroTokenQuantities", BuildingPurpose.Tavern, 1);

			chestContents.HeroTokenQuantity = spawnService.CreateSpawnItemFromMidQuantity(tokenQuantity);

			int gemQuantity = spawnService.GetQuantityAssociatedWithPurpose(
				game, user, "GemsFromCommunityChest", BuildingPurpose.TownHall, 1);

			chestContents.GemQuantity = spawnService.CreateSpawnItemFromMidQuantity(gemQuantity);

			// The same hero loot generator is called twice, with the flag false for hero token
			// choices and true for new hero choices. Both use the monster's level.
			SpawnTable tokenTable = heroService.GenerateHeroLootTable(game, user, false, monsterType.Level);

			if (tokenTable != null) {
				chestContents.HeroTokenChoices = tokenTable.GetChildListCopy<SpawnItem>();
			}

			SpawnTable newTable = heroService.GenerateHeroLootTable(game, user, true, monsterType.Level);

			if (newTable != null) {
				chestContents.NewHeroChoices = newTable.GetChildListCopy<SpawnItem>();
			}

			chestContents.Currencies = currencyService.CreateChestResourceLootTables(game, user);

			// DelayedLootTableId is the same table that GetChestAndGiveInitialRewards rolls
			// directly when the monster skips its chest. Here each entry is passed through
			// CopyUtils.CopyObject and kept as SpecificMonsterLoot.
			SpawnTable specificLootTable = game.Get<SpawnTable>(monsterType.DelayedLootTableId, 0);

			if (specificLootTable != null) {
				List<SpawnItem> lootList = specificLootTable.GetChildListCopy<SpawnItem>();

				if (lootList != null) {
					chestContents.SpecificMonsterLoot = new List<SpawnItem>();
					foreach (SpawnItem lootItem in lootList) {
						chestContents.SpecificMonsterLoot.Add(CopyUtils.CopyObject(lootItem));
					}
				}
			}

			// Instant Loot 
			int instantLootMultiplier = Math.Max(0, monsterType.InstantLootMultiplier);

			// A negative InstantLootMultiplier is clamped to 0, and 0 leaves InstantLootItems
			// null, so the monster gives no instant loot. The table lookup still happens first, so
			// a missing table nulls the whole result even when the multiplier is 0.
			SpawnTable lootTable = game.GetNamedSpawnTableWithRank("RandomInstantRewards", 0);

			if (lootTable == null) {
				return null;
			}

			List<SpawnItem> lootChoices = lootTable.GetChildListCopy<SpawnItem>();

			if (lootChoices != null && instantLootMultiplier > 0) {
				chestContents.InstantLootItems = new List<SpawnItem>();
				foreach (SpawnItem lootItem in lootChoices) {
					SpawnItem lootCopy = CopyUtils.CopyObject(lootItem);

					if (lootCopy != null) {
						// Ranges are scaled on the object CopyObject returned. For example,
						// multiplier 3 on an entry of 2–4 gives 6–12.
						lootCopy.MinQuantity = lootCopy.MinQuantity * instantLootMultiplier;
						lootCopy.MaxQuantity = lootCopy.MaxQuantity * instantLootMultiplier;
					}

					chestContents.InstantLootItems.Add(lootCopy);
				}
			}

			return chestContents;
		}

        /// <summary>
        /// Computes how many category rolls a chest gets. The base count comes from
        /// "MonsterChestRarityQuantity" at the chest rarity, and a level bonus percent from
        /// "MonsterLevelLootBonusPercent" scales it. It returns 5 when user or game is null.
        /// </summary>
        public int GetMonsterChestQuantityFromLevelAndRarity(User user, Game game, int level, int rarity)
        {
            int quantity = 5;

            if (user == null || game == null)
            {
                return quantity;
            }

            int lootBonusPercent = game.GetQuantityFromNameAndRank("MonsterLevelLootBonusPercent", level, 0);
            float lootBonusMultiplier = 1;

            if (lootBonusPercent > 0)
            {
                // Example: a 25 percent bonus gives 1.25, and a base of 8 gives (int)10.0 = 10. A
                // 30 percent bonus on 8 gives 10.4, which truncates to 10. A bonus of 0 or less
                // leaves the multiplier at 1.
                lootBonusMultiplier = (float)(100 + lootBonusPercent) / 100f;
            }

            int baseQuantity = game.GetQuantityFromNameAndRank("MonsterChestRarityQuantity", rarity, 5);

            return (int)(baseQuantity * lootBonusMultiplier);
        }

		/// <summary>
		/// Handles a kill. It rolls and immediately grants instant loot, rolls a chest rarity, then
		/// either stores a DelayedChest in a free slot or, for SkipChest monsters, adds the delayed
		/// table's rolls to the returned InstantLoot. It returns null on null inputs, an unknown
		/// monster type, or null chest contents.
		/// </summary>
		public MonsterLoot GetChestAndGiveInitialRewards(User user, Game game, MersenneTwister random, int monsterTypeId)
		{
            if (user == null || game == null || random == null)
            {
                return null;
            }

			MonsterLoot monsterLoot = new MonsterLoot();
            MonsterType monsterType = game.Get<MonsterType>(monsterTypeId, 0);

			if (monsterType == null) {
				return null;
			}

			SpawnService spawnService = ServiceFactory.GetInstance<SpawnService>();

			MonsterChestContents chestContents = GetPotentialMonsterChestContents(user, game, random, monsterTypeId);

			if (chestContents == null) {
				return null;
			}

			List<SpawnItem> instantLootList = chestContents.InstantLootItems;

			monsterLoot.InstantLoot = new List<RewardEntry>();

			if (instantLootList != null) {
				foreach (SpawnItem lootItem in instantLootList) {
					long min = lootItem.MinQuantity;
					long max = lootItem.MaxQuantity;

					long realValue = min;

					// Picks an amount between min and max by adding random.Next() modulo the span.
					// For min 10 and max 15 that adds Next() % 6. When max is not above min the
					// amount is just min, and amounts of 0 or less are dropped.
					if (max > min) {
						realValue += (random.Next() % ((max - min) + 1));
					}

					if (realValue > 0) {
						RewardEntry lootReward = new RewardEntry();
						lootReward.RewardType = lootItem.RewardType;
						lootReward.RewardItemId = lootItem.RewardItemId;
						lootReward.RewardAmount = realValue;
						monsterLoot.InstantLoot.Add(lootReward);
					}
				}
			}

			RewardService rewardService = ServiceFactory.GetInstance<RewardService>();
			// Only the instant loot collected above passes through GiveReward here. The SkipChest
			// rewards added further down join InstantLoot after this loop, so this method does not
			// grant them itself.
			foreach (RewardEntry reward in monsterLoot.InstantLoot) {
				rewardService.GiveReward(user, game, reward, random);
			}

            // The chest-rarity table is chosen by the monster's rarity. Each entry's MinQuantity
            // is read as a percent chance, so MinQuantity 35 becomes Chance 0.35, and AlwaysRoll
            // is cleared so that RollListOnce weighs the entries.
            SpawnTable lootTable = game.GetNamedSpawnTableWithRank("MonsterLootChestRarities", monsterType.Rarity);

            int rarity = 1;

            if (lootTable != null)
            {
                List<SpawnItem> spawnItems = new List<SpawnItem>();
                List<SpawnItem> chestList = lootTable.GetChildListCopy<SpawnItem>();

                if (chestList != null) {
                    foreach (SpawnItem chest in chestList) {
						SpawnItem copy = CopyUtils.CopyObject(chest);
						copy.Chance = copy.MinQuantity / 100f;
						copy.AlwaysRoll = false;

                        spawnItems.Add(copy);
                    }

                    List<SpawnReward> rewards = spawnService.RollListOnce(user, game, random, spawnItems);

                    if (rewards != null && rewards.Count > 0)
                    {
                        // Rarity stays 1 unless the first rolled reward's RewardItemId is greater
                        // than 1, in which case that id becomes the chest rarity.
                        if (rewards[0].Reward != null && rewards[0].Reward.RewardItemId > 1)
                        {
                            rarity = rewards[0].Reward.RewardItemId;
                        }
                    }
                }
            }

			// The delayed table is rolled on every call. Its result is used only in the SkipChest
			// branch below.
			List<SpawnReward> delayedReward = spawnService.RollImmediate(
				user, game, random, monsterType.DelayedLootTableId);

			if (!monsterType.SkipChest) {

				int delayMinutes = GetDelayMinutesFromChestRarity(game, rarity);

				// StartTime and CompleteTime both start at now with UnlockingNow false. The real
				// countdown is set later by StartUnlockingChest.
				monsterLoot.DelayedLoot = new DelayedChest();
				monsterLoot.DelayedLoot.Level = monsterType.Level;
				monsterLoot.DelayedLoot.Rarity = rarity;
				monsterLoot.DelayedLoot.StartTime = DateTime.UtcNow;
				monsterLoot.DelayedLoot.CompleteTime = DateTime.UtcNow;
				monsterLoot.DelayedLoot.OriginRewardType = RewardType.Monster;
				monsterLoot.DelayedLoot.OriginRewardId = monsterTypeId;
				monsterLoot.DelayedLoot.UnlockingNow = false;

				// The chest counts as spoiled until a slot is found. If GetOpenChestSlot returns
				// -1 (no free slot) the chest is not stored, and the caller sees ChestWasSpoiled
				// true.
				monsterLoot.ChestWasSpoiled = true;

				int chestIndex = GetOpenChestSlot(user, game);

				SpawnStatus userChests = user.Get<SpawnStatus>(DelayedChest.ContainerStatusId, true);

				if (userChests != null
				    && chestIndex > 0 && chestIndex <= 4) {

					monsterLoot.DelayedLoot.Index = chestIndex;

					userChests.Children.Add(monsterLoot.DelayedLoot);

					monsterLoot.ChestWasSpoiled = false;
				}
			} else {
				if (monsterLoot.InstantLoot == null)
					monsterLoot.InstantLoot = new List<RewardEntry>();

				if (delayedReward != null) {
					foreach (SpawnReward reward in delayedReward) {
						if (reward.Reward != null) {
							monsterLoot.InstantLoot.Add(reward.Reward);
						}
					}
				}
			}

            return monsterLoot;
		}

		/// <summary>
		/// True only when GetOpenChestSlot returns a slot between 1 and 4.
		/// </summary>
		public bool HaveOpenChestSlot(User user, Game game)
		{
			int slot = GetOpenChestSlot(user, game);

			if (slot >= 1 && slot <= 4) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns the lowest free chest slot from 1 to 4, or -1. Example: chests at indexes 1 and
		/// 3 mark check as [true,false,true,false], so the method returns 2. Chests whose Index is
		/// outside 1–4 are ignored, and duplicate indexes count as one occupied slot. If the child
		/// list comes back null the method returns -1 even though no slot is taken.
		/// </summary>
		public int GetOpenChestSlot(User user, Game game)
		{
			int openIndex = -1;

			if (user == null || game == null) {
				return openIndex;
			}

			SpawnStatus userChests = user.Get<SpawnStatus>(DelayedChest.ContainerStatusId, true);

			if (userChests != null) {
				// An empty Children list is created on a container that has none, so later
				// additions to Children in GetChestAndGiveInitialRewards have a list to work with.
				if (userChests.Children == null) {
					userChests.Children = new List<IStatusChild>();
				}

				bool[] check = new bool[4];

				List<DelayedChest> chests = userChests.GetChildListCopy<DelayedChest>();

				if (chests != null) {

					foreach (DelayedChest chest in chests) {
						if (chest.Index > 0 && chest.Index <= 4) {
							check[chest.Index - 1] = true;
						}
					}

					for (int i = 0; i < check.Length; i++) {
						if (check[i] == false) {
							return i + 1;
						}
					}
				}
			}

			return openIndex;

		}

		/// <summary>
		/// Returns the latest CompleteTime among the shown chests. It returns DateTime.MaxValue
		/// when there are no chests, when inputs are null, or when every slot is empty.
		/// </summary>
		public DateTime GetMaxChestOpenTime(Game game, User user)
		{
			if (game == null || user == null)
				return DateTime.MaxValue;

			if (!HasChestToShow(game, user))
				return DateTime.MaxValue;

			DelayedChest[] chests = GetChestsToShow(game, user);

			DateTime maxTime = DateTime.MinValue;

			foreach (DelayedChest chest in chests) {
				if (chest == null) {
					continue;
				}

				if (chest.CompleteTime > maxTime)
					maxTime = chest.CompleteTime;
			}

			return maxTime > DateTime.MinValue ? maxTime : DateTime.MaxValue;
		}

		/// <summary>
		/// True when any chest in the container is not yet complete at currentTime, according to
		/// DelayedChest.IsComplete. Unlike GetChestsToShow, this looks at every child, whatever its
		/// Index.
		/// </summary>
		public bool HasLockedChestToShow(Game game, User user, DateTime currentTime)
		{
			if (game == null || user == null) return false;

			SpawnStatus userChests = user.Get<SpawnStatus>(DelayedChest.ContainerStatusId, true);

			if (userChests == null) return false;

			List<DelayedChest> chests = userChests.GetChildListCopy<DelayedChest>();

			return chests != null && chests.Any(child => child != null && !child.IsComplete(currentTime));
		}

		public bool HasChestToShow(Game game, User user)
		{
			if (game == null || user == null) return false;

			SpawnStatus userChests = user.Get<SpawnStatus>(DelayedChest.ContainerStatusId, true);

			if (userChests == null) return false;

			List<DelayedChest> chests = userChests.GetChildListCopy<DelayedChest>();

			return chests != null && chests.Any(child => child != null);
		}

		/// <summary>
		/// Returns a fixed array of 4 where position Index-1 holds the chest for that slot. Empty
		/// slots stay null, and chests with an Index outside 1–4 are left out. When two chests
		/// share an index, the first one in list order keeps the slot.
		/// </summary>
		public DelayedChest[] GetChestsToShow(Game game, User user)
		{
			DelayedChest[] chests = new DelayedChest[4];

			if (game == null || user == null) {
				return chests;
			}

			SpawnStatus userChests = user.Get<SpawnStatus>(DelayedChest.ContainerStatusId, true);

			if (userChests == null) {
				return chests;
			}

			List<DelayedChest> untypedList = userChests.GetChildListCopy<DelayedChest>();

			if (untypedList == null) {
				return chests;
			}

			// Sort by index
			foreach (DelayedChest chest in untypedList) {
				if (chest.Index > 0 && chest.Index <= 4
				    && chests[chest.Index - 1] == null) {
					chests[chest.Index - 1] = chest;
				}
			}

			return chests;
		}

		public int GetDelayMinutesFromChestRarity(Game game, int rarity)
		{
			int delayMinutes = 120;

			if (game == null) {
				return delayMinutes;
			}

			delayMinutes = game.GetQuantityFromNameAndRank("MonsterChestDelayMinutes", rarity, 60);

			return delayMinutes;
		}

		/// <summary>
		/// Starts the timer on one chest. It fails if the chest is not among the shown slots or if
		/// any shown chest is already unlocking, so only one chest counts down at a time.
		/// </summary>
		public bool StartUnlockingChest(User user, Game game, DelayedChest chest)
		{
			if (user == null || game == null || chest == null) {
				return false;
			}

			DelayedChest[] chests = GetChestsToShow(game, user);

			if (chests == null || !chests.Contains(chest)) {
				return false;
			}

			for (int i = 0; i < chests.Length; i++) {
				DelayedChest otherChest = chests[i];

				if (otherChest == null) {
					continue;
				}

				if (otherChest.UnlockingNow)
					return false;
			}

			chest.UnlockingNow = true;
			chest.StartTime = DateTime.UtcNow;

			int delayMinutes = GetDelayMinutesFromChestRarity(game, chest.Rarity);

			// Example: if "MonsterChestDelayMinutes" gives 240 for the chest's rarity,
			// CompleteTime becomes four hours after now.
			chest.CompleteTime = DateTime.UtcNow.AddMinutes(delayMinutes);

			return true;
		}

		/// <summary>
		/// Opens a stored chest and grants its rewards. Pools from GetPotentialMonsterChestContents
		/// are rolled per category: a count of category rolls decides how many hero, treasure,
		/// upgrade and gem draws happen. The results go through CoalesceRewards and GiveReward, and
		/// the chest is then removed. Any failed check returns an empty list and leaves the chest
		/// in place.
		/// </summary>
		public List<RewardEntry> OpenChestAndGiveRewards(User user, Game game, MersenneTwister random, DelayedChest output, bool useGems = false)
		{
			List<RewardEntry> finalTickets = new List<RewardEntry>();

			if (user == null || game == null || random == null || output == null) {
				return finalTickets;
			}

			// Level and rarity below 1 are raised to 1 on the chest itself before any lookup uses
			// them.
			if (output.Level < 1)
				output.Level = 1;

			if (output.Rarity < 1)
				output.Rarity = 1;

			//Gems
			int gemOpenCost = output.GetGemOpenCost(game);
			// A chest that still has a gem cost can only be opened when useGems is true. When the
			// cost is 0, useGems is turned off, so the balance check below is skipped.
			if (gemOpenCost > 0 && !useGems) {
				return finalTickets;
			}

			if (gemOpenCost == 0 & useGems) {
				useGems = false;
			}

			// The gem balance is read as currency item id 1, the same id used for the gem rewards
			// created further down.
			long gems = user.Quantity(RewardType.Currency, 1);

			if (useGems && gems < gemOpenCost) {
				return finalTickets;
			}

			SpawnStatus userChests = user.Get<SpawnStatus>(DelayedChest.ContainerStatusId, false);

			// Validasi:
			// 1. has chest status
			// 2. is instance of this output
			if (userChests == null || userChests.Children == null || !userChests.Children.Contains(output)) {
				return finalTickets;
			}

			// OriginRewardId was set from the monster type id when the chest was created, so the
			// pools are rebuilt from the current game data for that monster.
			MonsterChestContents chestContents = GetPotentialMonsterChestContents(user, game, random, output.OriginRewardId);

			if (chestContents == null) {
				return finalTickets;
			}

			// for sum 
			chestContents.TotalRolls = GetMonsterChestQuantityFromLevelAndRarity(user, game, output.Level, output.Rarity); // min total item in chest;

			int rolls = GetMonsterChestQuantityFromLevelAndRarity(user, game, output.Level, output.Rarity);

			int c_treasureQuantity = 0;
			int c_tokenQuantity = 0;
			int c_heroQuantity = 0;
			int c_upgradeQuantity = 0;

			SpawnService spawnService = ServiceFactory.GetInstance<SpawnService>();

			//Entity quality increase
			SpawnTable delayedQualityLootTable = game.GetNamedSpawnTableWithRank("MonsterRandomRewards", 0);

			if (delayedQualityLootTable == null) {
				return finalTickets;
			}

			// Adds 0.1 for each rarity step above 1. Rarity 1 gives 0 and rarity 3 gives 0.2, and
			// this value is passed to IncreaseRareChances for the hero and treasure pools.
			float totalRareIncreasePercent = 0;

			for (int i = 2; i <= output.Rarity; i++) {
				totalRareIncreasePercent += 0.1f;
			}

			// Each roll draws one category from "MonsterRandomRewards". For example, 5 rolls might
			// give 2 Currency, 1 Tokens, 1 Hero and 1 DamageUpgrade, and each category is then
			// drawn that many times from its own pool below. Other reward types and empty rolls
			// add nothing.
			for (int item = 0; item < rolls; item++) {
				List<SpawnReward> rewardList = spawnService.RollImmediate(user, game, random, delayedQualityLootTable, 1);

				if (rewardList == null || rewardList.Count < 1 || rewardList[0].Reward == null)
					continue;

				RewardType type = rewardList[0].Reward.RewardType;

				if (type == RewardType.Currency) {
					c_treasureQuantity++;
				} else if (type == RewardType.Tokens) {
					c_tokenQuantity++;
				} else if (type == RewardType.Hero) {
					c_heroQuantity++;
				} else if (type == RewardType.DamageUpgrade) {
					c_upgradeQuantity++;
				}
			}

			if (chestContents.HeroTokenChoices != null && chestContents.HeroTokenChoices.Count > 0 && chestContents.HeroTokenQuantity != null) {
				// Token amounts are clamped so that min is at least 1 and max is at least min, so
				// a configured 0–0 becomes 1–1.
				int tokenMin = Math.Max(1, chestContents.HeroTokenQuantity.MinQuantity);
				int tokenMax = Math.Max(tokenMin, chestContents.HeroTokenQuantity.MaxQuantity);

				List<SpawnItem> tokenChoices = chestContents.HeroTokenChoices;

				// New hero choices are appended into the HeroTokenChoices list so that one pool
				// serves both. Currency entries then take the token range, and every other entry
				// is set to exactly 1.
				if (chestContents.NewHeroChoices != null) {
					foreach (SpawnItem newHero in chestContents.NewHeroChoices) {
						tokenChoices.Add(newHero);
					}
				}

				foreach (SpawnItem tokenChoice in tokenChoices) {
					if (tokenChoice.RewardType == RewardType.Currency) {
						tokenChoice.MinQuantity = tokenMin;
						tokenChoice.MaxQuantity = tokenMax;
					} else {
						tokenChoice.MinQuantity = 1;
						tokenChoice.MaxQuantity = 1;
					}
				}

				spawnService.IncreaseRareChances(game, tokenChoices, totalRareIncreasePercent);

				for (int i = 0; i < c_heroQuantity; i++) {
					List<SpawnReward> rewards = spawnService.RollListOnce(user, game, random, tokenChoices);

					if (rewards == null || rewards.Count < 1) {
						continue;
					}

					RewardEntry reward = rewards[0].Reward;

					if (reward == null)
						continue;

					// After a Hero reward is drawn, every Hero entry is removed from the pool.
					// That caps one opening at a single new hero, and later draws can only yield
					// the remaining entries.
					if (reward.RewardType == RewardType.Hero) {
						for (int j = tokenChoices.Count - 1; j >= 0; j--) {
							if (tokenChoices[j].RewardType == RewardType.Hero) {
								tokenChoices.RemoveAt(j);
							}
						}
					}

					finalTickets.Add(reward);
				}
			}

			// Only the first currency table, Currencies[0], is drawn from, once per treasure
			// count.
			if (c_treasureQuantity > 0 && chestContents.Currencies != null && chestContents.Currencies.Length > 0 && chestContents.Currencies[0].Count > 0) {
				spawnService.IncreaseRareChances(game, chestContents.Currencies[0], totalRareIncreasePercent);

				for (int item = 0; item < c_treasureQuantity; item++) {
					List<SpawnReward> rewards = spawnService.RollListOnce(user, game, random, chestContents.Currencies[0]);

					if (rewards != null && rewards.Count > 0 && rewards[0].Reward != null) {
						finalTickets.Add(rewards[0].Reward);
					}
				}
			}

			// The upgrade draws use DamageUpgradeCurrencies, which carry the battle-token range. A
			// reward whose RewardItemId already appears in finalTickets is added into that entry's
			// amount. The match is on RewardItemId alone.
			if (c_upgradeQuantity > 0 && chestContents.BattleTokenQuantity != null) {
				for (int i = 0; i < c_upgradeQuantity; i++) {
					List<SpawnReward> rewards = spawnService.RollListOnce(user, game, random, chestContents.DamageUpgradeCurrencies);

					if (rewards == null) {
						continue;
					}

					for (int j = 0; j < rewards.Count; j++) {
						SpawnReward damageUpgradeCurrencyItem = rewards[j];

						if (damageUpgradeCurrencyItem == null) {
							continue;
						}

						RewardEntry existingReward = finalTickets.Find(x => x.RewardItemId == damageUpgradeCurrencyItem.Reward.RewardItemId);
						if (existingReward != null) {
							existingReward.RewardAmount += damageUpgradeCurrencyItem.Reward.RewardAmount;

						} else {
							finalTickets.Add(damageUpgradeCurrencyItem.Reward);
						}

					}
				}
			}

			if (c_tokenQuantity > 0 && chestContents.GemQuantity != null) {
				// Example: a gem range of 2–5 with c_tokenQuantity 3 gives gem_min 6 and gem_max
				// max(6, 15) = 15, which are passed to random.Next(6, 15). The result becomes a
				// single currency id 1 reward.
				int gem_min = Math.Max(1, chestContents.GemQuantity.MinQuantity) * c_tokenQuantity;
				int gem_max = Math.Max(gem_min, chestContents.GemQuantity.MaxQuantity * c_tokenQuantity);
				int gemAmt = random.Next(gem_min, gem_max);

				if (gemAmt > 0) {
					RewardEntry newReward = new RewardEntry()
					{
						RewardType = RewardType.Currency,
						RewardAmount = gemAmt,
						RewardItemId = 1
					};
					finalTickets.Add(newReward);
				}
			}

			if (chestContents.SpecificMonsterLoot != null
			    && chestContents.SpecificMonsterLoot.Count > 0) {
				foreach (SpawnItem lootItem in chestContents.SpecificMonsterLoot) {
					int item_min = Math.Max(1, lootItem.MinQuantity);
					int item_max = Math.Max(item_min, lootItem.MaxQuantity);

					// Currency entries have their max widened to (max + 1) * 2. For min 3 and max
					// 5 this gives 12, and the amount is 3 plus random.Next() modulo 10.
					// Non-currency entries with 0–0 always yield 1.
					if (lootItem.RewardType == RewardType.Currency) {
						item_max++;
						item_max *= 2;
					}

					int itemAmt = item_min + (random.Next() % (item_max - item_min + 1));

					RewardEntry loot = new RewardEntry()
					{
						RewardType = lootItem.RewardType,
						RewardItemId = lootItem.RewardItemId,
						RewardAmount = itemAmt
					};
					finalTickets.Add(loot);
				}
			}

			//------ Harvest Calculation ------
			EntityService entityService = ServiceFactory.GetInstance<EntityService>();
			// The rewards actually granted and returned are the ones CoalesceRewards hands back,
			// not finalTickets itself.
			List<RewardEntry> coalescedRewards = entityService.CoalesceRewards(user, game, random, finalTickets);

			// --------- GIVE REWARDS --------------
			if (coalescedRewards != null) {
				RewardService rewardService = ServiceFactory.GetInstance<RewardService>();
				foreach (RewardEntry reward in coalescedRewards) {
					rewardService.GiveReward(user, game, reward, random);
				}
			}

			// --------- COMPLETE --------------
			if (userChests != null && userChests.Contains(output)) {
				userChests.Remove(output);
			}

			return coalescedRewards;
		}

		/// <summary>
		/// Builds the list of monsters that may spawn now from a configured spawn table.
		/// Non-monster entries, monsters outside their time window, and monsters whose
		/// prerequisites fail are skipped. The method also reports despawn and next spawn/despawn
		/// times for timed entries. It can return a table whose SpawnTable is still null when
		/// nothing qualifies, so callers check that.
		/// </summary>
		public MonsterSpawnTable GetMonstersSpawnTableAtLocation(
			User user, Game game, int spawnTableId, LocationStatus locationStatus, MonsterInformation monsterInfo)
		{
			if (user == null || game == null) {
				return null;
			}

			SpawnTable spawnTable = game.Get<SpawnTable>(spawnTableId, 0);

			if (spawnTable == null || spawnTable.Children == null || spawnTable.Children.Count == 0)
				return null;

			MonsterSpawnTable table = new MonsterSpawnTable();

			int userLevel = game.GetLevel(user.PlayerExperience);

			foreach (IChildGameItem childItem in spawnTable.Children) {
				if (childItem == null)
					continue;

				SpawnItem spawnItem = childItem as SpawnItem;
				if (spawnItem == null)
					continue;

				if (spawnItem.RewardType != RewardType.Monster)
					continue;

				// For monsters with time limit
				bool tryToSpawnNotNow = false;

				// Equal StartTime and EndTime mean the entry has no time limit. Otherwise now is
				// compared against the window [start, end).
				if (spawnItem.StartTime != spawnItem.EndTime) {
					DateTime startDateTime = spawnItem.GetStartTime();
					DateTime endDateTime = spawnItem.GetEndTime();

					// DespawnAtStartTime -> disappear at start of event
					// !DespawnAtStartTime -> disappear at end of event
					if (spawnItem.DespawnAtStartTime) {
						// Example with DespawnAtStartTime: start 10:00 and end 12:00 UTC. At
						// 10:30, with the last spawn at 09:00, the method asks for a despawn dated
						// 10:00.
						if (DateTime.UtcNow >= startDateTime 
						    && DateTime.UtcNow < endDateTime
						    && (locationStatus.LastSpawnTime < startDateTime
						    || locationStatus.LastSpawnTime >= endDateTime)) {
							table.DespawnTime = startDateTime;
							table.ShouldDespawn = true;
						}

						if (DateTime.UtcNow < startDateTime) {
							table.NextDespawnTime = endDateTime;
						}
					} else {
						if (DateTime.UtcNow < startDateTime) {
							table.NextSpawnTime = startDateTime;
						}
					}

					// While the window has not opened, DespawnTime is set to one day before
					// endDateTime, unless it is already set and no earlier than endDateTime.
					// ShouldDespawn is then forced on.
					if (DateTime.UtcNow < startDateTime) {
						if (table.DespawnTime == DateTime.MinValue 
						    || table.DespawnTime < endDateTime)
							table.DespawnTime = endDateTime.AddDays(-1);

						table.ShouldDespawn = true;
					}

					// Entries outside their window are still used for the times above, but they
					// are kept out of the spawnable list.
					if (DateTime.UtcNow < startDateTime 
					    || DateTime.UtcNow >= endDateTime)
						tryToSpawnNotNow = true;

				}


				MonsterType monsterType;

				if (DoesUserMeetsMonsterPrereqs(user, game, spawnItem.RewardItemId, userLevel, out monsterType) && !tryToSpawnNotNow) {
					if (table.SpawnTable == null)
						table.SpawnTable = new SpawnTable();

					if (table.MonsterSpawnInfoList == null)
						table.MonsterSpawnInfoList = new List<MonsterSpawnInfo>();

					table.SpawnTable.Children.Add(spawnItem);

					table.MonsterSpawnInfoList.Add(new MonsterSpawnInfo{MonsterType = monsterType, SpawnItem = spawnItem});
				}
			}

			return table;
		}

		/// <summary>
		/// Checks a monster type's spawn rules for one player level. The level must be at least the
		/// minimum and at most the maximum (a maximum of 0 means no cap). An optional building or
		/// hero must have reached a given rank, and the spawn cooldown since the last kill must
		/// have passed. The monsterType out value is set even when the method returns false.
		/// </summary>
		public bool DoesUserMeetsMonsterPrereqs(User user, Game game, int monsterTypeId, int playerLevel, out MonsterType monsterType)
		{
			monsterType = game.Get<MonsterType>(monsterTypeId, 0);

			if (monsterType == null)
				return false;

		    if (playerLevel < monsterType.RequiredSpawnMinLevel)
		        return false;
		    
            if (monsterType.RequiredSpawnMaxLevel > 0 && playerLevel > monsterType.RequiredSpawnMaxLevel)
                return false;
		   
            if (monsterType.RequiredSpawnEntityType == RewardType.Building)
            {
                BuildingType requiredBuildingUpgradeType = game.Get<BuildingType>(monsterType.RequiredSpawnEntityItemId, 0);

                if (requiredBuildingUpgradeType == null)
                    return false;

                // The required upgrade type's ParentId is passed to user.MaxObject, and the rank
                // of the returned object's type is compared. Example: a requirement of rank 3 when
                // the user's building type has rank 2 returns false.
                BuildingStatus requiredBuilding = user.MaxObject<BuildingStatus>(game, requiredBuildingUpgradeType.ParentId);

                if (requiredBuilding == null)
                    return false;

                BuildingType requiredBuildingType = game.Get<BuildingType>(requiredBuilding.EntityId, 0);

                if (requiredBuildingType == null)
                    return false;

                if (requiredBuildingUpgradeType.Rank > requiredBuildingType.Rank)
                {
                    return false;
                }
            }
            else if (monsterType.RequiredSpawnEntityType == RewardType.Hero)
            {
                HeroType requiredHeroUpgradeType = game.Get<HeroType>(monsterType.RequiredSpawnEntityItemId, 0);

                if (requiredHeroUpgradeType == null)
                    return false;

                HeroStatus requiredHero = user.MaxObject<HeroStatus>(game, requiredHeroUpgradeType.ParentId);

                if (requiredHero == null)
                    return false;

                HeroType requiredHeroType = game.Get<HeroType>(requiredHero.EntityId, 0);

                if (requiredHeroType == null)
                    return false;

                if (requiredHeroUpgradeType.Rank > requiredHeroType.Rank)
                {
                    return false;
                }
            }

			// Spawn Cooldown Check
			if (monsterType.SpawnCooldown > 0) {
				MonsterStatus monsterStatus = user.Get<MonsterStatus>(monsterTypeId, false);
                       
                if (monsterStatus != null) {
                    // SpawnCooldown is in seconds. With 300 and a kill at 12:00, the monster
                    // cannot spawn again until 12:05 UTC. A user with no MonsterStatus for this
                    // type is not blocked.
                    if (DateTime.UtcNow < monsterStatus.LastKillTime.AddSeconds(monsterType.SpawnCooldown))
                        return false;
                }
			}

			return true;
       }
        
		/// <summary>
		/// Updates one location for the lobby. An existing monster is kept unless TryDespawnMonster
		/// removes it. DailyInstance zones and already-used SpawnOnce locations never spawn. A new
		/// roll happens only after the cooldown since the last despawn has run out. It returns null
		/// when inputs are missing or the cooldown is still running.
		/// </summary>
		public MonsterInformation ProcessMonsterAtLocation(
			Game game, 
			User user, 
			MersenneTwister random, 
			ZoneLobbyPipData lobbyPipData)
		{
			if (lobbyPipData == null)
				return null;

			LocationStatus locationStatus = lobbyPipData.LocationStatus;

			if (locationStatus == null)
				return null;

			ZoneLocation zoneLocation = lobbyPipData.ZoneLocation;

			if (zoneLocation == null)
				return null;

			ZoneType zoneType = lobbyPipData.ZoneType;

			if (zoneType == null)
				return null;

			MonsterInformation monsterInfo = null;

			MonsterSpawnTable monsterSpawnTable = null;

			if (lobbyPipData.MonsterInfo != null && lobbyPipData.MonsterInfo.Instance != null) {
				// When the despawn check has built a spawn table it hands it back through
				// monsterSpawnTable, and that table is reused below instead of being looked up
				// again.
				bool canBeDepawned = TryDespawnMonster(game, user, lobbyPipData, out monsterSpawnTable);

				if (!canBeDepawned)
					return lobbyPipData.MonsterInfo;
			}

			// This reads as DailyInstance, or SpawnOnce together with SpawnTimes > 0, because &&
			// binds tighter than ||.
			if (zoneType.ZonePurpose == ZonePurpose.DailyInstance || zoneLocation.SpawnOnce && locationStatus.SpawnTimes > 0) {
				return null;
			}

			// An Instance zone with no cooldown gets 600 seconds, written onto the ZoneLocation
			// object itself.
			if (zoneType.ZonePurpose == ZonePurpose.Instance && zoneLocation.Cooldown == 0)
				zoneLocation.Cooldown = 600;

			ILogService logService =  ServiceFactory.GetInstance<ILogService>();

			if (zoneLocation.Cooldown > 0) {
				logService.Log(string.Format("locationStatus LastDespawnTime = {0} ZoneLocation.Cooldown = {1}" ,
					locationStatus.LastDespawnTime ,zoneLocation.Cooldown), LogLevel.Error);
			}

			// Example: a despawn at 12:00 with a 600 second cooldown allows a new spawn from 12:10
			// UTC.
			if (DateTime.UtcNow >= locationStatus.LastDespawnTime.AddSeconds(zoneLocation.Cooldown)) {
				
				if (monsterSpawnTable == null)
					monsterSpawnTable = GetMonstersSpawnTableAtLocation(user, game, zoneLocation.EntityItemId, locationStatus, lobbyPipData.MonsterInfo);

				if (monsterSpawnTable != null) {
					// A MonsterInformation is returned even when no monster qualifies. In that
					// case it carries only the next spawn/despawn times.
					monsterInfo = new MonsterInformation();

					if (monsterSpawnTable.NextDespawnTime != DateTime.MinValue)
						monsterInfo.NextDespawnTime = monsterSpawnTable.NextDespawnTime;

					if (monsterSpawnTable.NextSpawnTime != DateTime.MinValue)
						monsterInfo.NextSpawnTime = monsterSpawnTable.NextSpawnTime;
				}

				if (monsterSpawnTable != null && monsterSpawnTable.SpawnTable != null && monsterSpawnTable.SpawnTable.Children != null && monsterSpawnTable.SpawnTable.Children.Count > 0) {
					SpawnService spawnService = ServiceFactory.GetInstance<SpawnService>();
					List<SpawnReward> rewardList = spawnService.RollImmediate(user, game, random, monsterSpawnTable.SpawnTable, 1);

					if (rewardList != null && rewardList.Count > 0 && rewardList[0] != null) {
						MonsterInstance instance = new MonsterInstance() {
							StartTime = DateTime.UtcNow,
							CompleteTime = zoneLocation.SpawnDuration > 0 ? DateTime.UtcNow.AddSeconds(zoneLocation.SpawnDuration) : DateTime.MinValue,
							LocationId = zoneLocation.Id,
							ZoneId = zoneLocation.ParentId,
							ParentStatusId = rewardList[0].Reward.RewardItemId,
						};

						MonsterStatus monsterStatus = user.Get<MonsterStatus>(rewardList[0].Reward.RewardItemId, true);

						locationStatus.LastSpawnTime = DateTime.UtcNow;
						locationStatus.SpawnTimes ++;
						locationStatus.EntityType = RewardType.Monster;
						locationStatus.EntityTypeId = rewardList[0].Reward.RewardItemId;

						MonsterInstance oldInstance = null;
						
						List<MonsterInstance> children = monsterStatus.GetChildListCopy<MonsterInstance>();

						if (children != null) {
							oldInstance = children.FirstOrDefault(x => x.LocationId == zoneLocation.Id);
						}

						// Each MonsterStatus keeps at most one instance per location. An older
						// instance at this LocationId is replaced by the new one.
						if (oldInstance != null)
							monsterStatus.Children.Remove(oldInstance);
						
						monsterStatus.Children.Add(instance);


						monsterInfo.GameItem = game.Get<MonsterType>(rewardList[0].Reward.RewardItemId, 0);
						monsterInfo.UserItem = monsterStatus;
						monsterInfo.Instance = instance;
					}
				}
			}

			return monsterInfo;
		}

		/// <summary>
		/// Rolls and places a monster at the location straight away, without the despawn,
		/// zone-purpose or cooldown checks that ProcessMonsterAtLocation makes. When no spawn table
		/// is available it returns an empty MonsterInformation rather than null.
		/// </summary>
		public MonsterInformation SpawnMonster(
			Game game, 
			User user, 
			MersenneTwister random, 
			ZoneLobbyPipData lobbyPipData, 
			int spawnTableId)
		{
			MonsterInformation monsterInfo = new MonsterInformation();

			if (lobbyPipData == null)
				return null;

			LocationStatus locationStatus = lobbyPipData.LocationStatus;

			if (locationStatus == null)
				return null;

			ZoneLocation zoneLocation = lobbyPipData.ZoneLocation;

			if (zoneLocation == null)
				return null;

			ZoneType zoneType = lobbyPipData.ZoneType;

			if (zoneType == null)
				return null;

			MonsterSpawnTable monsterSpawnTable = GetMonstersSpawnTableAtLocation(user, game, zoneLocation.EntityItemId, locationStatus, lobbyPipData.MonsterInfo);

			if (monsterSpawnTable == null || monsterSpawnTable.SpawnTable == null)
				return monsterInfo;

			SpawnService spawnService = ServiceFactory.GetInstance<SpawnService>();
			List<SpawnReward> rewardList = spawnService.RollImmediate(user, game, random, monsterSpawnTable.SpawnTable, 1);

			if (rewardList != null && rewardList.Count > 0 && rewardList[0] != null) {
				MonsterInstance instance = new MonsterInstance() {
					StartTime = DateTime.UtcNow,
					CompleteTime = zoneLocation.SpawnDuration > 0 ? DateTime.UtcNow.AddSeconds(zoneLocation.SpawnDuration) : DateTime.MinValue,
					LocationId = zoneLocation.Id,
					ZoneId = zoneLocation.ParentId,
					ParentStatusId = rewardList[0].Reward.RewardItemId,
				};

				MonsterStatus monsterStatus = user.Get<MonsterStatus>(rewardList[0].Reward.RewardItemId, true);

				locationStatus.LastSpawnTime = DateTime.UtcNow;
				locationStatus.SpawnTimes ++;
				locationStatus.EntityType = RewardType.Monster;
				locationStatus.EntityTypeId = rewardList[0].Reward.RewardItemId;

				MonsterInstance oldInstance = null;

				List<MonsterInstance> children = monsterStatus.GetChildListCopy<MonsterInstance>();

				if (children != null) {
					oldInstance = children.FirstOrDefault(x => x.LocationId == zoneLocation.Id);
				}

				if (oldInstance != null)
					monsterStatus.Children.Remove(oldInstance);


				monsterStatus.Children.Add(instance);


				monsterInfo.GameItem = game.Get<MonsterType>(rewardList[0].Reward.RewardItemId, 0);
				monsterInfo.UserItem = monsterStatus;
				monsterInfo.Instance = instance;
			}

			return monsterInfo;
		}

        /// <summary>
        /// Same spawn roll as ProcessMonsterAtLocation, but the results are written into
        /// lobbyPipData.MonsterInfo, which is created if missing. A monsterSpawnTable that is
        /// passed in is reused, otherwise it is rebuilt from the location.
        /// </summary>
        public void RespawnMonster(User user, Game game, ZoneLobbyPipData lobbyPipData, ZoneLocation zoneLocation, LocationStatus locationStatus, MonsterSpawnTable monsterSpawnTable, MersenneTwister random)
		{
			
		    if (monsterSpawnTable == null)
				monsterSpawnTable = GetMonstersSpawnTableAtLocation(user, game, zoneLocation.EntityItemId, locationStatus, lobbyPipData.MonsterInfo);
		    
            if (monsterSpawnTable != null)
			{
			    if (lobbyPipData.MonsterInfo == null)
			        lobbyPipData.MonsterInfo = new MonsterInformation();

				if (monsterSpawnTable.NextDespawnTime != DateTime.MinValue)
					lobbyPipData.MonsterInfo.NextDespawnTime = monsterSpawnTable.NextDespawnTime;

				if (monsterSpawnTable.NextSpawnTime != DateTime.MinValue)
					lobbyPipData.MonsterInfo.NextSpawnTime = monsterSpawnTable.NextSpawnTime;

		        if (monsterSpawnTable.SpawnTable != null && monsterSpawnTable.SpawnTable.Children != null &&
		            monsterSpawnTable.SpawnTable.Children.Count > 0)
		        {
		            SpawnService spawnService = ServiceFactory.GetInstance<SpawnService>();
		            List<SpawnReward> rewardList = spawnService.RollImmediate(user, game, random, monsterSpawnTable.SpawnTable, 1);

		            if (rewardList != null && rewardList.Count > 0 && rewardList[0] != null)
		            {
		                MonsterInstance instance = new MonsterInstance
		                {
                            StartTime = DateTime.UtcNow,
                            CompleteTime = zoneLocation.SpawnDuration > 0 ? DateTime.UtcNow.AddSeconds(zoneLocation.SpawnDuration) : DateTime.MinValue,
                            LocationId = zoneLocation.Id,
                            ZoneId = zoneLocation.ParentId,
                            ParentStatusId = rewardList[0].Reward.RewardItemId,
		                };


                        lobbyPipData.MonsterInfo.Instance = instance;

                        MonsterStatus monsterStatus = user.Get<MonsterStatus>(rewardList[0].Reward.RewardItemId, true);

                        lobbyPipData.MonsterInfo.UserItem = monsterStatus;

		                locationStatus.LastSpawnTime = DateTime.UtcNow;
		                locationStatus.SpawnTimes++;
		                locationStatus.EntityType = RewardType.Monster;
		                locationStatus.EntityTypeId = rewardList[0].Reward.RewardItemId;

                        MonsterInstance oldInstance = null;

                        List<MonsterInstance> children = monsterStatus.GetChildListCopy<MonsterInstance>();

                        if (children != null)
                        {
                            oldInstance = children.FirstOrDefault(x => x.LocationId == zoneLocation.Id);
                        }

                        if (oldInstance != null)
                            monsterStatus.Children.Remove(oldInstance);


                        monsterStatus.Children.Add(instance);
                        
		                lobbyPipData.MonsterInfo.GameItem = game.Get<MonsterType>(rewardList[0].Reward.RewardItemId, 0);
		            }
		        }
			}
		}

		/// <summary>
		/// Returns true when the location holds no live monster afterwards, either because none
		/// existed or because one was removed. It returns false when the current monster stays. The
		/// checks run in order: spawn duration, daily end time, player level above the monster's
		/// max, then the spawn table's ShouldDespawn. The first check that fires removes the
		/// instance and sets LastDespawnTime.
		/// </summary>
		public bool TryDespawnMonster(
			Game game, 
			User user, 
			ZoneLobbyPipData lobbyPipData, out MonsterSpawnTable monsterSpawnTable)
		{
			monsterSpawnTable = null;
            
			if (lobbyPipData.MonsterInfo == null)
				return true;
            
			if (lobbyPipData.MonsterInfo.Instance == null)
				return true;

			// Check Monster Spawn Duration
		    if (lobbyPipData.ZoneLocation.SpawnDuration > 0 && DateTime.UtcNow > lobbyPipData.LocationStatus.LastSpawnTime.AddSeconds(lobbyPipData.ZoneLocation.SpawnDuration))
		    {
		        if (lobbyPipData.MonsterInfo.UserItem != null && lobbyPipData.MonsterInfo.UserItem.Children !=
		            null)
		            lobbyPipData.MonsterInfo.UserItem.Children.Remove(lobbyPipData.MonsterInfo.Instance);
                
		        // LastDespawnTime is set to the scheduled expiry, not to now. Example: a spawn at
		        // 10:00 with a duration of 1800 seconds, checked at 10:31, records 10:30, so a 600
		        // second cooldown allows a new spawn from 10:40.
		        lobbyPipData.LocationStatus.LastDespawnTime = lobbyPipData.LocationStatus.LastSpawnTime.AddSeconds(lobbyPipData.ZoneLocation.SpawnDuration);
		        lobbyPipData.MonsterInfo.Instance = null;
		        
                return true;
		    }

            // Check Zone end each day -> Ayutthaya
            if (lobbyPipData.ZoneLocation.SpawnEndTime != lobbyPipData.ZoneLocation.SpawnStartTime)
            {
                // SpawnEndTime is added to today's UTC date. An end time of 18:00 means any check
                // after 18:00 UTC removes the monster and records 18:00 today as the despawn time.
                DateTime dailyEndTime = DateTime.UtcNow.Date.Add(lobbyPipData.ZoneLocation.SpawnEndTime);

                if (DateTime.UtcNow > dailyEndTime)
                {
                    if (lobbyPipData.MonsterInfo.UserItem != null && lobbyPipData.MonsterInfo.UserItem.Children != null)
                        lobbyPipData.MonsterInfo.UserItem.Children.Remove(lobbyPipData.MonsterInfo.Instance);

                    lobbyPipData.LocationStatus.LastDespawnTime = dailyEndTime;
                    lobbyPipData.MonsterInfo.Instance = null;
                    return true;
                }
            }

            // To despawn because of level increase
            if (lobbyPipData.MonsterInfo.GameItem != null && lobbyPipData.MonsterInfo.GameItem.RequiredSpawnMaxLevel > 0)
            {
                int userLevel = game.GetLevel(user.PlayerExperience);

                if (lobbyPipData.MonsterInfo.GameItem.RequiredSpawnMaxLevel < userLevel)
                {
                    if (lobbyPipData.MonsterInfo.UserItem != null && lobbyPipData.MonsterInfo.UserItem.Children != null)
                        lobbyPipData.MonsterInfo.UserItem.Children.Remove(lobbyPipData.MonsterInfo.Instance);

                    lobbyPipData.LocationStatus.LastDespawnTime = DateTime.UtcNow;
                    lobbyPipData.MonsterInfo.Instance = null;
                    return true;
                }

            }


            // Check the new table if there are new monsters at the same location
            monsterSpawnTable =
				GetMonstersSpawnTableAtLocation(user, game, lobbyPipData.ZoneLocation.EntityItemId, lobbyPipData.LocationStatus, lobbyPipData.MonsterInfo);

			if (monsterSpawnTable == null)
				return false;

			if (monsterSpawnTable.ShouldDespawn && lobbyPipData.MonsterInfo.Instance != null) {
				if (lobbyPipData.MonsterInfo.UserItem != null && lobbyPipData.MonsterInfo.UserItem.Children != null)
					lobbyPipData.MonsterInfo.UserItem.Children.Remove(lobbyPipData.MonsterInfo.Instance);

				lobbyPipData.LocationStatus.LastDespawnTime = monsterSpawnTable.DespawnTime;
				lobbyPipData.MonsterInfo.Instance = null;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Removes every monster instance whose ZoneId equals the zone's Id, across all of the
		/// user's MonsterStatus entries. ZoneId was set from zoneLocation.ParentId at spawn time.
		/// Matches are collected from the child list first and then removed from Children.
		/// </summary>
		public void ForceDespawnMonsters(User user, Game game, ZoneType zoneType)
		{
			if (zoneType == null)
				return;
			
			List<MonsterStatus> monsterList = user.GetTypedListCopy<MonsterStatus>();

			if (monsterList == null)
				return;
			
			foreach (MonsterStatus monsterStatus in monsterList)
			{
				List<MonsterInstance> removeInstance = new List<MonsterInstance>();

				List<MonsterInstance> instances = monsterStatus.GetChildListCopy<MonsterInstance>();

				if (instances == null)
					continue;

				foreach (MonsterInstance instance in instances)
				{
					if (instance.ZoneId == zoneType.Id)
					{
						removeInstance.Add(instance);
					}
				}

				if (removeInstance.Count > 0)
				{
					foreach (MonsterInstance removeItem in removeInstance)
					{
						monsterStatus.Children.Remove(removeItem);
					}
				}
			}
		}

    }
}
