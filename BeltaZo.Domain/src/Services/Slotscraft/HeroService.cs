using System;
using System.Collections.Generic;
using System.Linq;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class HeroService
    {
        public const float amountOfSegmentsWithFoundHeroes = 0.85f;
        public const float amountOfSegmentsWithNewHeroes = 0.03f;
        public const float amounfOfSegmentsWithEpicHeroes = 0.12f;

        public const float chanceForEpicHero = 0.10f;
        public const float chanceForNewHero = 0.20f;

        public List<JackpotWheelRewardEntry> GetHeroesForWheel(User user, Game game, MersenneTwister random, int numHeroes)
        {
            List<JackpotWheelRewardEntry> entries = new List<JackpotWheelRewardEntry>();

            // Each segment count is the hero count times a fixed fraction, cast down to an int but
            // never below 1. For numHeroes = 20 that gives found = 17, new = 1 (0.6 floored, then
            // raised to 1) and epic = 2 (2.4 floored). The total is 20.
            float pseudoFoundHeroSegmentAmount = numHeroes*amountOfSegmentsWithFoundHeroes;
            pseudoFoundHeroSegmentAmount = (int) Math.Max(1, pseudoFoundHeroSegmentAmount);

            float pseudoNewHeroSegmentAmount = numHeroes*amountOfSegmentsWithNewHeroes;
            pseudoNewHeroSegmentAmount = (int) Math.Max(1, pseudoNewHeroSegmentAmount);

            float pseudoEpicHeroSegmentAmount = numHeroes*amounfOfSegmentsWithEpicHeroes;
            pseudoEpicHeroSegmentAmount = (int) Math.Max(1, pseudoEpicHeroSegmentAmount);

            float totalHeroSegments = pseudoFoundHeroSegmentAmount + pseudoNewHeroSegmentAmount + pseudoEpicHeroSegmentAmount;

            // Any shortfall left by flooring goes into the found-hero segments. When the minimum
            // of 1 pushes the total above numHeroes, nothing is taken away, so the wheel can end
            // up with more segments than numHeroes.
            if (totalHeroSegments < numHeroes)
            {
                float amount = numHeroes - totalHeroSegments;
                pseudoFoundHeroSegmentAmount += amount;
            }

            List<HeroInformation> heroInformations = GetUserHeroes(game, user);
            List<HeroType> uncollectedHeroes = GetUncollectedHeroes(game, user);
            List<HeroType> epicHeroes = new List<HeroType>();

            // This loop removes from the list it is walking through. List<T> throws
            // InvalidOperationException on the next step of the loop after a Remove.
            foreach (HeroType type in uncollectedHeroes)
            {
                // Rank 3 is treated as an epic hero here. GetUncollectedHeroes only returns heroes
                // with Rank 1, so this check depends on what that method returns.
                if (type.Rank == 3)
                {
                    uncollectedHeroes.Remove(type);
                    epicHeroes.Add(type);
                }
                    
            }

            // With no epic heroes to offer, their segments become new-hero segments, so the wheel
            // keeps the same number of segments.
            if(epicHeroes.Count == 0)
            {
                pseudoNewHeroSegmentAmount += pseudoEpicHeroSegmentAmount;
                pseudoEpicHeroSegmentAmount = 0;
            }

            // With no uncollected heroes, the new-hero segments, including any moved over from
            // epic just above, become found-hero segments. This check has to come after the epic
            // one so those moved segments are not lost.
            if (uncollectedHeroes.Count == 0)
            {
                pseudoFoundHeroSegmentAmount += pseudoNewHeroSegmentAmount;
                pseudoNewHeroSegmentAmount = 0;
            }

            float segmentsUsed = 0.0f;
            // Each epic segment gets an equal share of chanceForEpicHero. With 2 epic segments,
            // each is 0.10 / 2 = 0.05. When pseudoEpicHeroSegmentAmount is 0, this float division
            // gives infinity, but the loop below then never runs, so the value is not used.
            float epicHeroChance = chanceForEpicHero / pseudoEpicHeroSegmentAmount;
            // Each new-hero segment gets an equal share of chanceForNewHero. With 1 new segment,
            // that segment holds the whole 0.20.
            float newHeroChance = chanceForNewHero / pseudoNewHeroSegmentAmount;
            
            //If they don't own a hero, it's a given that they haven't acquired a base hero
            for (int i = 0; i < pseudoEpicHeroSegmentAmount; i++)
            {
                // This keeps a running total of the wheel share already given out, so the
                // found-hero segments can take the rest.
                segmentsUsed += epicHeroChance;
                // The upper bound is Count - 1. If MersenneTwister.Next treats that bound as
                // exclusive, as System.Random does, the last epic hero is never picked.
                int rand = random.Next(0, epicHeroes.Count - 1);
                JackpotWheelRewardEntry entry = new JackpotWheelRewardEntry()
                {
                    Reward = new RewardEntry()
                    {
                        RewardType = RewardType.Hero,
                        RewardItemId = epicHeroes[rand].Id
                    },
                    RewardChance = epicHeroChance
                };
                entries.Add(entry);
            }

            //If they don't own a hero, it's a given that they haven't acquired a base hero
            for (int i = 0; i < pseudoNewHeroSegmentAmount; i++)
            {
                // The new-hero share is added to the same total as the epic share, and both are
                // taken off before the found-hero chance is worked out.
                segmentsUsed += newHeroChance;
                int rand = random.Next(0, uncollectedHeroes.Count - 1);
                JackpotWheelRewardEntry entry = new JackpotWheelRewardEntry()
                {
                    Reward = new RewardEntry()
                    {
                        RewardType = RewardType.Hero,
                        RewardItemId = uncollectedHeroes[rand].Id
                    },
                    RewardChance = newHeroChance
                };
                entries.Add(entry);
            }

            // Whatever share of the wheel the epic and new segments do not take is split evenly
            // here. The three slices add up to 1 only when chanceForEpicHero and chanceForNewHero
            // together stay below 1.
            float findHeroChance = (1.0f - segmentsUsed)/pseudoFoundHeroSegmentAmount;
            for (int i = 0; heroInformations.Count > 0 && i < pseudoFoundHeroSegmentAmount; i++)
            {

                // Found-hero segments draw from the player's own heroes. With an empty hero list
                // no found-hero segments are added.
                int rand = random.Next(0, heroInformations.Count - 1);
                JackpotWheelRewardEntry entry = new JackpotWheelRewardEntry()
                {
                    Reward = new RewardEntry()
                    {
                        RewardType = RewardType.Hero,
                        RewardItemId = heroInformations[rand].GameItem.Id
                    },
                    RewardChance = findHeroChance
                };

                entries.Add(entry);
            }

            return entries;
        }

        public JackpotWheelRewardEntry GetWinningHeroType(List<JackpotWheelRewardEntry> rewardData, MersenneTwister random)
        {
            // Chances are added up instead of being assumed to total 1, so the weights do not need
            // to be normalised.
            float totalLength = 0;
            foreach(JackpotWheelRewardEntry data in rewardData)
                totalLength += data.RewardChance;

            // This picks a point along the summed chance line. Each entry is then subtracted in
            // list order until the point falls inside one entry's slice. With chances [0.05, 0.05,
            // 0.9] and a selection of 0.07, the second entry wins.
            double selection = random.NextDouble()*totalLength;

            foreach (JackpotWheelRewardEntry data in rewardData)
            {
                selection -= data.RewardChance;

                if (selection <= 0)
                    return data;
            }
            // This is reached only when the list is empty or every chance is zero or negative.
            return null;
        }

        public HeroType GetNextHeroType(Domain.Entities.UserData.User user, Domain.Entities.GameplayData.Game game, int heroId)
        {
            EntityService entityService = ServiceFactory.GetInstance<EntityService>();
            return entityService.GetNextRankObject<HeroType, HeroStatus>(user, game, heroId);
        }

        /// <summary>
        ///   <para>Adds a HeroObject to the player's list of HeroObjects</para>
        /// </summary>
        /// <param name="user">The user object</param>
        /// <param name="heroId">The object's game template ID</param>
        /// <returns>The HeroObject that was added to the user. Returns null if it was not added</returns>
        public HeroStatus AddHeroToUser(Game game, User user, int heroId, bool addUpgradeCurrencyIfUserAlreadyHasHero = false)
        {
            if(game == null || user == null)
                return null;

            //Make sure that the hero type exists in this game's data
            HeroType type = game.Get<HeroType>(heroId);
            if(type == null)
                return null;

            //Add the upgrade currency needed to level up the hero
            if(user.MaxObject<HeroStatus>(game, heroId) == null)
                user.Add<CurrencyStatus>(type.UpgradeCurrencyId, 1);

            //if user already has a hero of this type, give the user an upgrade currency instead
            if (addUpgradeCurrencyIfUserAlreadyHasHero)
            {
                // When the flag is set and this exact template is already owned, the method
                // returns early with the existing hero. No second copy is added and no other ranks
                // are removed.
                HeroStatus userHero = user.Get<HeroStatus>(heroId, false);
                if (userHero != null)
                {
                    user.Add<CurrencyStatus>(type.UpgradeCurrencyId, 1);
                    return userHero;
                }
            }

            //Find any existing higher-level objects of this hero on the user, so
            //that we can copy gadget information onto the new hero
            HeroStatus maxHero = user.MaxObject<HeroStatus>(game, heroId);

            //Add the hero to the user inventory
            user.Add<HeroStatus>(heroId, 1);
            HeroStatus newHero = user.Get<HeroStatus>(heroId, false);

            //Copy gadget info to the new hero if another rank exists
            if (maxHero != null)
            {
                // Extra data moves from the highest existing rank before the other ranks are
                // removed, so it survives the removal.
                maxHero.CopyExtraDataToNewHero(newHero);
            }

            //Remove any other ranks of this recipe on the user
            user.RemoveOtherRanks<HeroStatus>(game, heroId);

            return newHero;
        }

        public HeroInformation GetHeroFromUpgradeCurrency(Game game, User user, int currencyTypeId)
        {
            if (game == null || user == null)
                return null;

            // Currency ids below 10 are never matched to a hero here.
            if (currencyTypeId < 10) return null;

            HeroType heroType = null;
            List<HeroType> allHeroTypes = game.GetTypedListCopy<HeroType>();
            if (allHeroTypes != null)
            {
                // Only the first hero type with this upgrade currency is used. If several share
                // the currency, the rest are ignored.
                foreach (HeroType type in allHeroTypes)
                {
                    if (type.UpgradeCurrencyId == currencyTypeId)
                    {
                        heroType = type;
                        break;
                    }
                }
            }
            
            if (heroType != null)
            {
                return GetHeroInformation(user, game, heroType.Id);
            }

            return null;
        }

        public HeroInformation GetHeroAssociatedWithBuilding(Game game, User user, int buildingTypeId)
        {
            if (game == null || user == null)
                return null;

            // A building can match either directly or through its parent. Only a first-rank hero
            // is accepted.
            HeroType heroType = game.GetBaseHeroForBuilding(buildingTypeId);
            if (heroType == null)
                return null;

            return GetHeroInformation(user, game, heroType.Id);
        }

        /// <summary>
        /// Gets hero information on the hero and chained items of the hero at
        /// different ranks, as well as direct references to the hero and hero template
        /// </summary>
        /// <returns>HeroInformation object, or null</returns>
        public HeroInformation GetHeroInformation(User user, Game game, int heroId)
        {
            if (user == null || game == null)
                return null;

            HeroType heroTypeFirstRank = game.Get<HeroType>(heroId, 1);
            if (heroTypeFirstRank == null)
                return null;

            HeroStatus userHero = user.MaxObject<HeroStatus>(game, heroId);

            //If the user doesn't have the hero, we still need to display information on the hero
            //Show hero as a rank 1 hero in locked state
            HeroType type = heroTypeFirstRank;
            // An owned hero is shown at the player's current rank. An unowned one is shown as its
            // first rank.
            if (userHero != null)
            {
                type = game.Get<HeroType>(userHero.EntityId);
            }

            //If can't find given hero, fall back to the first rank
            if(type == null)
            {
                type = heroTypeFirstRank;
            }

            HeroInformation heroInformation = new HeroInformation
                                              {
                                                  GameItem = type,
                                                  UserItem = userHero,
                                                  FirstRankItem = game.Get<HeroType>(heroId, 1),
                                                  MaxRankItem = (HeroType)game.GetAllRanks<HeroType>(heroId).OrderByDescending(x => x.Rank).FirstOrDefault(),
                                                  NextItem = game.Get<HeroType>(heroTypeFirstRank.Id, type.Rank + 1)
                                              };

            //If the next level object is on the game, populate data on the recipe to create the next level hero
            if (heroInformation.NextItem != null)
            {
                RecipeService recipeService = ServiceFactory.GetInstance<RecipeService>();
                heroInformation.NextRecipe = recipeService.GetRecipeToCraftItem(game, user, RewardType.Hero, heroInformation.NextItem.Id, true);
            }

            //Ensure that spells are properly loaded into the information object's
            //passive and active spell properties
            SpellService spellService = ServiceFactory.GetInstance<SpellService>();
            spellService.IndexCombatantSpells(game, heroInformation.GameItem, heroInformation);

            //Scale any spells in the next or max rank items
            spellService.ScaleSpells(game, heroInformation.NextItem);
            spellService.ScaleSpells(game, heroInformation.MaxRankItem);

            return heroInformation;
        }

        public List<HeroType> GetUncollectedHeroes(Game game, User user)
        {
            List<HeroType> uncollectedHeroes = new List<HeroType>();

            if (user == null || game == null)
                return uncollectedHeroes;

            // get user's hero template IDs, and the game's hero list
            List<HeroStatus> userHeroes = user.GetTypedListCopy<HeroStatus>();
            List<HeroType> gameHeroes = game.GetTypedListCopy<HeroType>();

            //Add all hero look types (first ranks) to uncollected variable
            List<HeroType> heroFirstRanks = new List<HeroType>();
            foreach (HeroType hero in gameHeroes)
            {
                // Only roots of a hero family count here: rank 0 or 1 with no parent. The rank-1
                // filter further down then drops the rank-0 roots.
                if (hero.Rank <= 1 && hero.ParentId == 0)
                {
                    heroFirstRanks.Add(hero);
                }
            }

            //Remove hero family types if user owns them
            foreach (HeroStatus userHero in userHeroes)
            {
                HeroType gameHero = game.Get<HeroType>(userHero.EntityId);
                if (gameHero == null)
                    continue;

                //Because building 1:1 user heroes to next level is optional now, we need to see
                //if user has ownership of the user hero's TEMPLATE OR ITS PARENT
                heroFirstRanks.RemoveAll(x => x.Id == gameHero.Id || x.Id == gameHero.ParentId);
            }

            foreach (HeroType heroFirstRank in heroFirstRanks)
            {
                if (heroFirstRank.Rank == 1)
                    uncollectedHeroes.Add(heroFirstRank);
            }

            return uncollectedHeroes;
        }

        /// <summary>
        ///   <para>Returns a list of Hero Information objects, which contain references to the HeroObject on the user
        ///   and the HeroType object on the game, as well as the next level up (not added to user) object</para>
        /// </summary>
        /// <returns>List of HeroInformations.</returns>
        public List<HeroInformation> GetMaxRankUserHeroes(Game game, User user)
        {
            List<HeroInformation> heroList = new List<HeroInformation>();

            if (game == null || user == null)
                return heroList;

            List<HeroStatus> userHeroes = user.GetTypedListCopy<HeroStatus>();
            if (userHeroes == null)
                return heroList;

            //Sets up combatant spells to list
            SpellService spellService = ServiceFactory.GetInstance<SpellService>();
            foreach (HeroStatus userHero in userHeroes)
            {
                HeroType gameHero = game.Get<HeroType>(userHero.EntityId);
                if (gameHero == null)
                    continue;

                HeroInformation heroInformation = new HeroInformation
                                                  {
                                                      UserItem = userHero,
                                                      GameItem = gameHero,
                                                      NextItem = game.Get<HeroType>(userHero.EntityId, gameHero.Rank + 1),
                                                      FirstRankItem = game.Get<HeroType>(userHero.EntityId, 1),
                                                      MaxRankItem = (HeroType)game.GetAllRanks<HeroType>(userHero.EntityId).OrderByDescending(x => x.Rank).FirstOrDefault()
                                                  };

                //Ensure that spells are properly loaded into the information object's
                //passive and active spell properties
                spellService.IndexCombatantSpells(game, heroInformation.GameItem, heroInformation);

                //If the next level hero is on the game, populate data on the recipe to create the next level hero
                if (heroInformation.NextItem != null)
                {
                    RecipeService recipeService = ServiceFactory.GetInstance<RecipeService>();
                    heroInformation.NextRecipe = recipeService.GetRecipeToCraftItem(game, user, RewardType.Hero, heroInformation.NextItem.Id);
                }

                heroList.Add(heroInformation);
            }
            return heroList;
        }

        /// <summary>
        ///   <para>Returns a list of user's heroes divided by line (rank 1, rank2) grouped by line. Used for displaying hero lists in HeroListMenu</para>
        /// </summary>
        /// <returns>List of HeroInformations.</returns>
        public List<HeroInformation> GetUserHeroes(Game game, User user)
        {
            List<HeroInformation> heroList = new List<HeroInformation>();

            if (game == null || user == null)
                return heroList;

            RecipeService recipeService = ServiceFactory.GetInstance<RecipeService>();
            List<HeroType> gameHeroes = game.GetTypedListCopy<HeroType>();
            List<HeroStatus> userHeroes = user.GetTypedListCopy<HeroStatus>();

            // sanity check all of our lists
            if (gameHeroes == null || userHeroes == null)
                return heroList;

            // setup dictionaries to use as look lookup tables
            Dictionary<int, HeroType> gameHeroTypes = new Dictionary<int, HeroType>();
            Dictionary<int, HeroStatus> userHeroLookup = new Dictionary<int, HeroStatus>();
            
            foreach (HeroType hero in gameHeroes)
            {
                // Only the first entry is kept for each id, so duplicate ids do not throw when
                // building the lookup.
                if (!gameHeroTypes.ContainsKey(hero.Id))
                {
                    gameHeroTypes[hero.Id] = hero;
                }
            }

            foreach (HeroStatus userHero in userHeroes)
            {
                if (!userHeroLookup.ContainsKey(userHero.EntityId))
                {
                    userHeroLookup[userHero.EntityId] = userHero;
                }
            }

            //For each user hero item, match it with game hero data, and also match data for
            //the next recipe to level it up (if any)
            Dictionary<int, List<HeroType>> heroesParent = new Dictionary<int, List<HeroType>>();
            // Heroes are grouped by family root. A root goes into its own group, and a child goes
            // into its parent's group.
            foreach (HeroType type in gameHeroes)
            {
                if (type.ParentId == 0)
                {
                    if (!heroesParent.ContainsKey(type.Id))
                    {
                        heroesParent[type.Id] = new List<HeroType>();
                    }
                    heroesParent[type.Id].Add(type);
                }
                else
                {
                    if (!heroesParent.ContainsKey(type.ParentId))
                    {
                        heroesParent[type.ParentId] = new List<HeroType>();
                    }
                    heroesParent[type.ParentId].Add(type);
                }
            }

            //Sets up combatant spells to list
            SpellService spellService = ServiceFactory.GetInstance<SpellService>();
            
            foreach (HeroStatus userHero in userHeroes)
            {
                HeroType gameHero = null;
                if (!gameHeroTypes.ContainsKey(userHero.EntityId))
                    continue;
                gameHero = gameHeroTypes[userHero.EntityId];

                HeroInformation info = new HeroInformation()
                {
                    UserItem = userHero,
                    GameItem = gameHero
                };

                //Find hero group to populate levels
                int parentId = gameHero.ParentId > 0 ? gameHero.ParentId : gameHero.Id;
                if (!heroesParent.ContainsKey(parentId))
                    continue;
                List<HeroType> heroLevels = heroesParent[parentId];

                //Find the levels of the hero / get base/max level
                info.NextItem = heroLevels.FirstOrDefault(x => x.Rank == gameHero.Rank + 1);
                // The first rank is the family member with no parent, which is the root itself.
                info.FirstRankItem = heroLevels.FirstOrDefault(x => x.ParentId == 0);

                foreach (HeroType level in heroLevels)
                {
                    if (info.MaxRankItem == null || level.Rank > info.MaxRankItem.Rank)
                    {
                        info.MaxRankItem = level;
                    }
                }

                //Populate combatant spell lists for the hero
                spellService.IndexCombatantSpells(game, info.GameItem, info);
                

                if (info.NextItem != null)
                {
                    info.NextRecipe = recipeService.GetRecipeToCraftItem(game, user, RewardType.Hero, info.NextItem.Id);
                }

                heroList.Add(info);
            }
            return heroList;
        }

        /// <summary>
        ///   <para>Returns a hero spawn table of first-rank heroes, either those the player already owns
        ///   (as upgrade currency rewards) or those that can still be found (as hero rewards), numbered from one</para>
        /// </summary>
        /// <returns>SpawnTable whose SpawnItems are upgrade currency rewards for owned heroes,
        /// or hero rewards ( reward type: Hero, quantity 1 ) otherwise</returns>
        public SpawnTable GenerateHeroLootTable(Game game, User user, bool alreadyOwned, int maxLevel = 0)
        {
            SpawnTable table = new SpawnTable();
            
            if (game == null || user == null)
                return table;

            List<HeroType> gameHeroes = game.GetTypedListCopy<HeroType>();
            if (gameHeroes == null)
                return table;

            //Determine user found/not found hero lists, because we need to know separate
            //probabilities for each one when making the table
            List<HeroInformation> userFoundHeroes = GetUserHeroes(game, user);
            if (userFoundHeroes == null)
                userFoundHeroes = new List<HeroInformation>();

            //Filter out game hero types
            List<HeroType> gameFilteredHeroes = new List<HeroType>();
            foreach (HeroType hero in gameHeroes)
            {
                // Only first-rank (or rank-0) heroes go into the loot table.
                if (hero.Rank > 1)
                    continue;

                // A maxLevel of 0 turns off the level cap.
                if (maxLevel > 0 && hero.Level > maxLevel)
                    continue;

                CurrencyType currency = game.Get<CurrencyType>(hero.UpgradeCurrencyId);
                // Heroes without a valid upgrade currency are skipped, because an owned-hero
                // reward is paid in that currency.
                if (currency == null)
                    continue;

                HeroStatus userHero = user.MaxObject<HeroStatus>(game, hero.Id);
                if (alreadyOwned)
                {
                    if (userHero == null)
                        continue;
                }
                else
                {
                    //Heroes that can be "found" (native spawns) can't be stapled to a building
                    if (userHero != null && !hero.NeedsUnlock && hero.BuildingTypeId < 1)
                        continue;
                }

                if (!gameFilteredHeroes.Contains(hero))
                    gameFilteredHeroes.Add(hero);
            }
            
            //Gets the hero rarity table, which dictates how frequently
            //heroes of different rarity show up
            SpawnTable raritySpawnTable = game.GetNamedSpawnTableWithRank("HeroRarityLootWeights");
            if (raritySpawnTable == null)
                raritySpawnTable = new SpawnTable();

            List<SpawnItem> rarityLootTable = raritySpawnTable.GetChildListCopy<SpawnItem>();
            if (rarityLootTable == null)
                rarityLootTable = new List<SpawnItem>();

            //If there are not enough rarities on the table for heroes, generate a default
            if(rarityLootTable.Count < 1)
            {
                rarityLootTable.Add(new SpawnItem()
                    {
                        Index = 1,
                        RewardItemId = 1,
                        RewardType = RewardType.RankId,
                        MinQuantity = 100
                    });
            }

            int maxRarity = rarityLootTable.Max(x => x.RewardItemId);

            //Use the max rarity chance as a default look up value for the mid-statistics table
            SpawnItem rarityItem = rarityLootTable.FirstOrDefault(x => x.RewardItemId == maxRarity);
            if (rarityItem == null)
            {
                return table;
            }

            //Pop the hero token per-level spawn mid-statistic
            SpawnService spawnService = ServiceFactory.GetInstance<SpawnService>();
            int midValue = spawnService.GetQuantityAssociatedWithPurpose(game, user, "HeroTokenQuantities", BuildingPurpose.Tavern, 1);
            //Low ratio for chance of obtaining a 'new' hero
            float foundRatio = Math.Max(0.01f, game.FirstHeroFindChanceScale);

            //Create spawn item for base token quantities to go into tavern, given the
            //hero already exists
            SpawnItem statItem = spawnService.CreateSpawnItemFromMidQuantity(midValue);

            foreach (HeroType gameHero in gameFilteredHeroes)
            {
                //Set the chance of getting a hero, based on the rarity of the hero, with the epic heroes being the most hard to get
                //APPROXIMATE RARITY CHANCE
                double rarityChance = 100.0f;

                // A rarity of 0 or below is treated as rarity 1.
                int heroRarity = Math.Max(1, gameHero.Rarity);
                SpawnItem spawnRarityItem = rarityLootTable.FirstOrDefault(x => x.RewardItemId == heroRarity);
                if (spawnRarityItem == null)
                {
                    spawnRarityItem = rarityItem;
                }
                rarityChance = spawnRarityItem.MinQuantity;

                // Every weight is scaled down to a third. For a rarity weight of 100, an owned
                // hero's token chance is 33, and with a found ratio of 0.1 a new hero's chance is
                // 3.3.
                rarityChance *= .33f;

                if (alreadyOwned)
                {
                    // Index numbers start at 1 and follow insertion order.
                    SpawnItem token = new SpawnItem
                    {
                        Index = table.Children.Count + 1,
                        RewardType = RewardType.Currency,
                        RewardItemId = gameHero.UpgradeCurrencyId,
                        MinQuantity = statItem.MinQuantity,
                        MaxQuantity = statItem.MaxQuantity,
                        Chance = rarityChance, 
                        AlwaysRoll = false
                    };
                    table.Children.Add(token);
                }
                else
                {
                    SpawnItem hero = new SpawnItem
                    {
                        Index = table.Children.Count + 1,
                        RewardType = RewardType.Hero,
                        RewardItemId = gameHero.Id,
                        MinQuantity = 1,
                        MaxQuantity = 1,
                        Chance = rarityChance * foundRatio,
                        AlwaysRoll = false
                    };
                    table.Children.Add(hero);
                }
            }

            return table;
        }

        /// <summary>
        /// Apply player hero's appearance to playable character entity
        /// </summary>
        public void UpdatePlayerHeroAppearance(User user, Game game)
        {
            if (user == null || game == null)
                return;

            // An appearance id of 0 or below falls back to appearance 1, so the asset names are
            // never built with 0.
            int appearance = Math.Max(1, user.HeroAppearanceId);
            List<IIndexedGameItem> lineofHeroObjects = game.GetAllRanks<HeroType>(game.PlayerHeroId);

            //Update spritename and bundle name of all ranks of the hero
            if (lineofHeroObjects != null)
            {
                foreach(IIndexedGameItem entityObject in lineofHeroObjects)
                {
                    HeroType hero = entityObject as HeroType;
                    if (hero == null)
                        continue;

                    // Every rank of the player hero line is changed on the shared game data, not
                    // on the user.
                    hero.SpriteName = "Icon_TokenPlayer" + appearance;
                    hero.BundleName = "HeroPlayer" + appearance;
                }
            }
        }

        /// <summary>
        ///  Add battle currency cost of a hero to dictionary
        /// </summary>
        /// <param name="dict">Dictionary to add cost to</param>
        /// <param name="game">Game reference</param>
        /// <param name="heroIds">Hero Ids to add costs for</param>
        public void AddHeroCostsToDictionary(Game game, User user, List<int> heroIds, Dictionary<int, int> dict)
        {
            if (heroIds != null)
            {
                foreach (int heroId in heroIds)
                {
                    HeroType heroType = game.Get<HeroType>(heroId);
                    long heroAmount = user.Quantity<HeroStatus>(heroId);

                    // Missing heroes, unowned heroes and heroes with no battle cost or currency
                    // add nothing. The cost is added once per id in the list, whatever quantity
                    // the player holds.
                    if(heroType == null || heroAmount < 1 || heroType.BattleCurrencyCost < 1 || heroType.BattleCurrencyId < 1)
                        continue;

                    // add to battle currency requirement
                    if (dict.ContainsKey(heroType.BattleCurrencyId))
                    {
                        dict[heroType.BattleCurrencyId] += heroType.BattleCurrencyCost;
                    }
                    else
                    {
                        dict[heroType.BattleCurrencyId] = heroType.BattleCurrencyCost;
                    }
                }
            }
        }

        /// <summary>
        ///  Update hero group's health in given zone on user
        /// </summary>
        /// <param name="game">Game reference</param>
        /// <param name="user">User owning the zone</param>
        /// <param name="zoneStatusId">Zone status Id to update</param>
        public void UpdateHeroGroupHealth(Game game, User user, int zoneStatusId)
        {
            ZoneStatus zoneStatus = user.Get<ZoneStatus>(zoneStatusId, false);
            if(zoneStatus == null)
                return;

            UpdateHeroGroupHealth(game, user, zoneStatus);
        }

        public void UpdateHeroGroupHealth(Game game, User user, ZoneStatus zoneStatus)
        {
            //Default tick health to game's value
            if (zoneStatus.HealthTickInterval <= 0)
                zoneStatus.HealthTickInterval = game.HealthTickInterval;

            //Prevent a potential divide by zero error
            if (zoneStatus.HealthTickInterval == 0)
                return;

            if (zoneStatus.HealthTickPercent <= 0.0f)
                zoneStatus.HealthTickPercent = game.HealthTickPercent;

            //Assign initial time and quit if no health has been used
            if (zoneStatus.LastHealthUpdate == DateTime.MinValue)
            {
                zoneStatus.LastHealthUpdate = DateTime.UtcNow;
            }
            //Otherwise, find out how many ticks have passed since the last health check
            //and provide health to the hero group accordingly
            else if (zoneStatus.LastHealthUpdate.AddSeconds(zoneStatus.HealthTickInterval) <= DateTime.UtcNow)
            {
                TimeSpan span = DateTime.UtcNow - zoneStatus.LastHealthUpdate;
                //How many HealthTicks would have passed since the time of last health check?
                int ticksPassed = (int)span.TotalSeconds / zoneStatus.HealthTickInterval;
                //How much health do we recover every tick?
                int healthPerTick = (int)(zoneStatus.MaxHealth * (zoneStatus.HealthTickPercent / 100));
                int healthToAdd = ticksPassed * healthPerTick;
                //Add health to the hero group and set the health check time to now
                zoneStatus.CurrentHealth += healthToAdd;
                // Health is capped at the zone's maximum.
                if(zoneStatus.CurrentHealth > zoneStatus.MaxHealth)
                    zoneStatus.CurrentHealth = zoneStatus.MaxHealth;

                zoneStatus.LastHealthUpdate = DateTime.UtcNow;
            }
        }
    }
}
