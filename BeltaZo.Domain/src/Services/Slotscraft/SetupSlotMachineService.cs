/*
 * Builds the per-player slot machine versions used for battles and resource machines, prices and
 * charges battle entry, and rewrites symbol tables with hero, monster, burst and upgrade data.
 * SetupVersions picks a path from the slots id: a monster leads to CreateBattleSlotsVersions, a
 * building leads to CreateResourceSlotsVersions, and neither gives plain copies. Each path returns
 * a pair of versions, normal then free-spins. The SlotsCraftExtraData filled here carries heroes,
 * monsters, building rank and damage upgrades into AdjustDataForSlotscraft, which copies a
 * version's symbols, adds combatant symbols and then applies payout boosts. The battle cost
 * methods all read the same currency map from GetBattleCostDictionary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BeltaZo.Domain.Entities;
using BeltaZo.Domain.Entities.Slotscraft;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Services.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Slots;
using System.Linq;
using BeltaZo.Domain.Utilities;

namespace BeltaZo.Domain.Services.Slotscraft
{
	/// <summary>
	/// Holds no instance state beyond constants. Every method works from its arguments and from
	/// services got through ServiceFactory, so data shared between calls lives in the SlotsVersion
	/// and SlotsData objects passed around.
	/// </summary>
	public class SetupSlotMachineService
	{
		/// <summary>
		/// Hero symbol ids start at these bases and step by the offsets for each hero, in
		/// SetupExtraSymbols order. The first hero uses wild 300, high 26, respin 31 and burst 201;
		/// the second uses 350, 27, 32 and 211; the third uses 400, 28, 33 and 221.
		/// </summary>
		public const int StartHeroWildSymbolId = 300; //Wild
		public const int OffsetHeroWildSymbolId = 50;
		public const int StartHeroHighSymbolId = 26; //High Pay
		public const int OffsetHeroHighSymbolId = 1;
		public const int StartHeroRespinSymbolId = 31; //Respin
		public const int OffsetHeroRespinSymbolId = 1;

		/// <summary>
		/// Besides spacing burst ids, OffsetBurstSymbolId also serves as the depth limit in
		/// AddExtraMonsters. It is also the reward item id at or below which currency symbols are
		/// not upgraded in OkSymbolToUpgrade.
		/// </summary>
		public const int StartHeroBurstSpawnId = 201; //Burst
		public const int OffsetBurstSymbolId = 10; //Burst

		public int GetGemsCostForBattle(Game game, User user, int monsterId, 
		                                List<int> heroIds)
		{
			// This large default is returned whenever game or user is missing, so missing input
			// yields a high price rather than zero.
			int defaultGemsCost = 100000;
			if (game == null || user == null) {
				return defaultGemsCost;
			}
			Dictionary<int, int> currDict = GetBattleCostDictionary(game, user, monsterId, heroIds);
			if (currDict == null) {
				return defaultGemsCost;
			}

			// Each currency amount is converted to gems by CurrencyService and summed as a double,
			// then rounded up once: 2.3 and 4.1 gems give 6.4, returned as 7. A total of zero or
			// less returns 0, so a battle with no costs is free.
			double gemsCostTotal = 0;
			CurrencyService costSrv = ServiceFactory.GetInstance <CurrencyService>();
			foreach (int currId in currDict.Keys) {
				gemsCostTotal += costSrv.GetSingleCurrencyGemsCost(user, game, currId,  currDict[currId]);
			}

			if (gemsCostTotal > 0) {
				return (int)Math.Ceiling(gemsCostTotal);
			} else {
				return 0;
			}
		}

		public int GetGemsCostToContinueBattle(Game game, User user, SlotsData data, int monsterId, 
		                                       List<int> heroIds)
		{
			// Same default as GetGemsCostForBattle. Here it also applies when the battle data or
			// its ExtraData is missing, because ContinueBattleTimes is read from it.
			int defaultGemsCost = 100000;
			if (game == null || user == null || data == null || data.ExtraData == null) {
				return defaultGemsCost;
			}
			Dictionary<int, int> currDict = GetBattleCostDictionary(game, user, monsterId, heroIds);
			if (currDict == null) {
				return defaultGemsCost;
			}

			float baseCostPercent = Math.Max(0.1f, game.ContinueBattleBaseCostPercent);
			// The price starts from the game's flat ContinueBattleExtraGemsCost, adds each
			// currency's gem cost (called with the extra true argument), and is multiplied by one
			// plus the continues already used. With an extra cost of 5, currency costs summing to
			// 3.2 and ContinueBattleTimes 2, the total is 8.2 × 3 = 24.6, returned as 25.
			double gemsCostTotal = game.ContinueBattleExtraGemsCost;
			CurrencyService costSrv = ServiceFactory.GetInstance <CurrencyService>();
			foreach (int currId in currDict.Keys) {
				gemsCostTotal += costSrv.GetSingleCurrencyGemsCost(user, game, currId, currDict[currId], true);
			}
			gemsCostTotal *= (1 + data.ExtraData.ContinueBattleTimes);
			int finalGemsCost = (int)Math.Ceiling(gemsCostTotal);
			// The result never falls below 1, so even an all-zero configuration charges one gem to
			// continue.
			if (finalGemsCost < 1) {
				finalGemsCost = 1;
			}
			return finalGemsCost;
		}


		public bool CanPayForBattle(Game game, User user, int monsterId, 
		                            List<int> heroIds)
		{
			if (game == null || user == null) {
				return false;
			}
			Dictionary<int, int> currDict = GetBattleCostDictionary(game, user, monsterId, heroIds);
			// An empty cost map means nothing to pay, so the battle is allowed. Otherwise every
			// currency must be held in at least the listed amount, and the first shortfall returns
			// false.
			if (currDict == null || currDict.Keys.Count < 1) {
				return true;
			}
			foreach (int currId in currDict.Keys) {
				long quant = currDict[currId];
				if (user.Quantity <CurrencyStatus> (currId) < quant) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Builds a currency id to amount map and returns an empty map, not null, when game, user
		/// or monster type is missing. The monster's own cost goes in first, and only when both its
		/// currency id and its cost are positive. The same map is then passed to HeroService, which
		/// adds hero costs into it.
		/// </summary>
		public Dictionary<int, int> GetBattleCostDictionary(Game game, User user, int monsterId, 
		                                                    List<int> heroIds)
		{
			Dictionary<int, int> dict = new Dictionary<int, int>();
			if (game == null || user == null) {
				return dict;
			}
			MonsterType type = game.Get <MonsterType> (monsterId);
			if (type == null) {
				return dict;
			}

			if (type.BattleCurrencyCost > 0 && type.BattleCurrencyId > 0) {
				dict[type.BattleCurrencyId] = type.BattleCurrencyCost;
			}

			HeroService heroSrv = ServiceFactory.GetInstance <HeroService>();
			heroSrv.AddHeroCostsToDictionary(game, user, heroIds, dict);
			return dict;
		}

		/// <summary>
		/// Deducts each currency in the battle cost map from the user without checking balances;
		/// CanPayForBattle is where balances are checked. A null hero list is treated as no heroes,
		/// and an empty map charges nothing.
		/// </summary>
		public void PayForBattleFinal(Game game, User user, int monsterId, 
		                              List<int> heroIds)
		{
			if (game == null || user == null) {
				return;
			}
			if (heroIds == null) {
				heroIds = new List<int>();
			}

			MonsterType type = game.Get <MonsterType> (monsterId);
			Dictionary<int, int> dict = GetBattleCostDictionary(game, user, monsterId, heroIds);
			if (dict == null || dict.Keys.Count < 1) {
				return;
			}

			foreach (int currId in dict.Keys) {
				user.Remove <CurrencyStatus> (currId, (long)dict[currId]);
			}
		}

		/// <summary>
		/// Returns a two-element array, normal version then free-spins version. It returns null
		/// when any input, listed hero, hero ownership, slots version, battle slots symbol data or
		/// BattleMaster building is missing. The free-spins version gets its own copies of the
		/// symbol entries but shares the same SlotsCraftExtraData object with the normal one, so
		/// combat state changed through one is seen by the other.
		/// </summary>
		public SlotsVersion[] CreateBattleSlotsVersions(Game game, User user, MersenneTwister random, int monsterId, 
		                                                List<int> heroIds, bool isFreeSpins = false)
		{
			if (game == null || user == null || random == null) {
				return null;
			}
			if (heroIds == null) {
				heroIds = new List<int>();
			}

			// With no heroes requested and a player hero configured, the player hero is used, and
			// a status for it is added first if the user has none. Its id is appended to the list
			// passed in, so the caller's list gains it.
			if (heroIds.Count < 1 && game.PlayerHeroId > 0) {
				HeroStatus hstat = user.MaxObject<HeroStatus>(game, game.PlayerHeroId);
				if (hstat == null) {
					user.Add<HeroStatus>(game.PlayerHeroId, 1);
					hstat = user.MaxObject<HeroStatus>(game, game.PlayerHeroId);
				}
				if (hstat != null) {
					heroIds.Add(hstat.EntityId);
				}
			}

			MonsterType monster = game.Get <MonsterType> (monsterId);
			if (monster == null) {
				return null;
			}

			List<HeroType> heroList = new List<HeroType>();
			// Every listed hero must exist and be held with a quantity of at least 1. One bad id
			// makes the whole method return null rather than skipping that hero.
			foreach (int heroId in heroIds) {
				HeroType h = game.Get <HeroType> (heroId);
				if (h == null) {
					return null;
				}
				long quant = user.Quantity <HeroStatus> (heroId);
				if (quant < 1) {
					return null;
				}
				heroList.Add(h);
			}

			int townSlotsId = monster.SlotsDatabaseId;
			SlotsVersion version = game.GetSlotsByDatabaseId(townSlotsId);
			if (version == null) {
				return null;
			}

			SlotsVersion battleVersion = game.GetSlotsByDatabaseId(game.BattleSlotsDatabaseId);
			if (battleVersion == null || battleVersion.SymbolData == null) {
				return null;
			}

			BuildingType btype = game.GetBuildingWithPurpose(BuildingPurpose.BattleMaster, 1);
			if (btype == null) {
				return null;
			}

			// The building recorded on the battle is the type of the BuildingStatus found through
			// MaxObject when one resolves. Otherwise it is the type returned by
			// GetBuildingWithPurpose above.
			BuildingType curroolBuildingType = null;
			BuildingStatus bstat = user.MaxObject<BuildingStatus>(game, btype.Id);
			if (bstat != null) {
				curroolBuildingType = game.Get <BuildingType>(bstat.EntityId);
			}
			if (curroolBuildingType == null) {
				curroolBuildingType = btype;
			}

			// The version is replaced by a MakeCopy result before its symbol list is rebuilt. Only
			// entries with SymbolId 2000 or above are kept, and they are added without CopyObject.
			// Copies of every battle slots symbol are then appended.
			version = SlotsVersion.MakeCopy(version);

			List<SlotsSymbolData> origSymbols = version.SymbolData;
			version.SymbolData = new List<SlotsSymbolData>();
			foreach (SlotsSymbolData data in origSymbols) {
				if (data.SymbolId < 2000) {
					continue;
				}
				version.SymbolData.Add(data);
			}
			foreach (SlotsSymbolData battleData in battleVersion.SymbolData) {
				version.SymbolData.Add(CopyUtils.CopyObject(battleData));
			}

			// Player health starts at zero and is built from the heroes. In an Instance zone,
			// MaxHealth is the sum of the heroes' MaxHealth, while current and visible health come
			// from the zone status instead of being reset. Elsewhere, both max and current health
			// equal that sum.
			version.ExtraData = new SlotsCraftExtraData();
			version.ExtraData.PlayerStatus = new CombatStatus();
			version.ExtraData.PlayerStatus.MaxHealth = 0;
			version.ExtraData.PlayerStatus.CurrHealth = 0;
			version.ExtraData.PlayerStatus.DataItem = game.Get<HeroType>(game.PlayerHeroId);

			ZoneType ztype = game.Get <ZoneType> (user.CurrentZoneTypeId);
			if (ztype != null && ztype.ZonePurpose == ZonePurpose.Instance) {
				ZoneStatus zstat = user.Get <ZoneStatus> (ztype.Id);
				foreach (HeroType h in heroList) {
					version.ExtraData.AddHero(user, game, random, h);
					version.ExtraData.PlayerStatus.MaxHealth += h.MaxHealth;
				}
				version.ExtraData.PlayerStatus.CurrHealth = zstat.CurrentHealth;
				version.ExtraData.PlayerStatus.VisibleHealth = zstat.CurrentHealth;
			} else {
				foreach (HeroType h in heroList) {
					version.ExtraData.AddHero (user, game, random, h);
					version.ExtraData.PlayerStatus.MaxHealth += h.MaxHealth;
					version.ExtraData.PlayerStatus.CurrHealth += h.MaxHealth;
				}
				version.ExtraData.PlayerStatus.VisibleHealth = version.ExtraData.PlayerStatus.MaxHealth;
			}

			// The chosen monster is added at depth 0. AddExtraMonsters then follows its
			// ReplaceMonster spells, starting at depth 1.
			version.ExtraData.AddMonster(user, game, version, random, monster, 0);
			AddExtraMonsters(user, game, version, monster, random, 1);

			SlotsService slotSrv = ServiceFactory.GetInstance <SlotsService> ();

			version.ExtraData.MonsterTypeId = monsterId;
			version.ExtraData.BuildingTypeId = curroolBuildingType.Id;
			version.ExtraData.BuildingRank = curroolBuildingType.Rank;
			// For each damage upgrade the user holds, only the highest-rank type per SymbolId is
			// kept. If rank 2 is stored and rank 3 arrives, rank 2 is removed and rank 3 added; if
			// rank 3 is stored and rank 2 arrives, nothing changes; on equal ranks the first seen
			// stays. The map stays empty when monsterId is not positive.
			version.ExtraData.DamageUpgrades = new Dictionary<int, DamageUpgradeType>();
			if (monsterId > 0) {
				Dictionary<int, DamageUpgradeType> dict = version.ExtraData.DamageUpgrades;
				List<DamageUpgradeStatus> statList = user.GetTypedListCopy <DamageUpgradeStatus> ();
				if (statList != null) {
					foreach (DamageUpgradeStatus stat in statList) {
						DamageUpgradeType dutype = game.Get <DamageUpgradeType> (stat.EntityId);
						if (dutype != null) {
							if (dict.ContainsKey(dutype.SymbolId)) {
								DamageUpgradeType currDutype = dict[dutype.SymbolId];
								if (currDutype.Rank < dutype.Rank) {
									dict.Remove(dutype.SymbolId);
								}
							}
							if (!dict.ContainsKey(dutype.SymbolId)) dict[dutype.SymbolId] = dutype;
						}
					}
				}
			}

			SlotsVersion[] versions = new SlotsVersion[2];
			versions[0] = version;

			// The free-spins version starts from a copy of the game's free-spins template for this
			// version id when one exists, and otherwise from a copy of the battle version. Either
			// way, its symbol list is replaced by per-entry copies of the battle symbols.
			SlotsVersion versionForFreeSpins = game.GetFreeSpinsVersionByDatabaseId(version.Id);
			if (versionForFreeSpins == null) {
				versionForFreeSpins = SlotsVersion.MakeCopy(version);
			} else {
				versionForFreeSpins = SlotsVersion.MakeCopy(versionForFreeSpins);
			}
			versionForFreeSpins.SymbolData = new List<SlotsSymbolData>();
			List<SlotsSymbolData> lst = new List<SlotsSymbolData>(version.SymbolData);
			foreach (SlotsSymbolData data in lst) {
				versionForFreeSpins.SymbolData.Add(CopyUtils.CopyObject(data));
			}
			versionForFreeSpins.ExtraData = version.ExtraData;
			versions[1] = versionForFreeSpins;

			return versions;
		}

		/// <summary>
		/// Follows a chain of ReplaceMonster spells. Each spell names another monster type in
		/// Extra; copies of that type are added to ExtraMonsters, and the method recurses on it
		/// with depth one higher. The chain ends when a spell or target is missing, the target is
		/// already the main monster or an extra, an extra has no MonsterType, or depth reaches
		/// OffsetBurstSymbolId (10).
		/// </summary>
		private void AddExtraMonsters(User user, Game game, SlotsVersion version, MonsterType mtype, MersenneTwister random, int depth = 0)
		{
			if (user == null || game == null || mtype == null || version == null || version.ExtraData == null || random == null || depth >= OffsetBurstSymbolId) {
				return;
			}
			SlotsCraftExtraData extData = version.ExtraData;
			if (extData.ExtraMonsters == null) extData.ExtraMonsters = new List<CombatStatus>();

			List<BaseSpell> list = mtype.GetChildListCopy <BaseSpell> ();
			BaseSpell spellData = GetSpellWithEffect(list, SpellEffectType.ReplaceMonster, false);
			if (spellData == null) {
				return;
			}

			// The spell's Amount is clamped into the range 0 to .99 on the spell object taken from
			// the type's child list.
			float origChance = (float)spellData.Amount;
			if (spellData.Amount > .99f) spellData.Amount = .99f;
			if (spellData.Amount < 0) spellData.Amount = 0;

			int min = 1;
			int max = 1;

			// Extra must parse as a monster id; text that does not parse leaves 0. The chain ends
			// if no monster type is found for the parsed id.
			int monsterToReplacedId = 0;
			int.TryParse(spellData.Extra, out monsterToReplacedId);
			MonsterType monsterToReplace = game.Get <MonsterType> (monsterToReplacedId);
			if (monsterToReplace == null) {
				return;
			}

			CombatStatus monsterStatus = extData.GetMonster();
			if (monsterStatus != null) {
				MonsterType currMonsterTtype = monsterStatus.DataItem as MonsterType;
				if (currMonsterTtype != null && monsterToReplace.Id == currMonsterTtype.Id) {
					return;
				}
			}
			foreach (CombatStatus cstat in extData.ExtraMonsters) {
				MonsterType check = cstat.DataItem as MonsterType;
				if (check == null || check.Id == monsterToReplace.Id) {
					return;
				}
			}

			// Counts holds space-separated bounds, min then max, each defaulting to 1. Both are
			// raised to at least 1, and min is lowered to max when larger: "2 4" gives 2 and 4,
			// "0" gives 1 and 1, and "5 3" gives 3 and 3. The number of copies added comes from
			// random.Next with these bounds.
			if (!String.IsNullOrEmpty(spellData.Counts)) {
				string[] arr = spellData.Counts.Split(new char[]{' '});
				if (arr.Length > 0) {
					int.TryParse(arr[0], out min);
				}
				if (arr.Length > 1) {
					int.TryParse(arr[1], out max);
				}
			}

			if (min < 1) min = 1;
			if (max < 1) max = 1;

			if (min > max) {
				min = max;
			}

			int newMonsterCount = random.Next(min, max);
			for (int i = 0; i < newMonsterCount; i++) {
				extData.AddMonster(user, game, version, random, monsterToReplace, depth);
			}

			// Each copy added here uses the current depth, while the recursive call passes depth
			// plus one. Monsters further down the chain therefore carry larger depths, which
			// SetupCombatantReelSpells turns into initial symbol ids.
			AddExtraMonsters(user, game, version, monsterToReplace, random, ++depth);
		}

		/// <summary>
		/// Returns normal and free-spins versions for the user's building of the given id. It
		/// returns null when the user has no status for that building, its type is not a Slot
		/// building, or no slots version exists for its EntityItemId. A hero is attached only when
		/// the building has a base hero and the user holds a status for it.
		/// </summary>
		public SlotsVersion[] CreateResourceSlotsVersions(Game game, User user, 
		                                                  MersenneTwister random, int buildingId)
		{
			if (game == null || user == null || random == null) {
				return null;
			}

			BuildingStatus bstat = user.MaxObject <BuildingStatus> (game, buildingId);
			if (bstat == null) {
				return null;
			}

			BuildingType btype = game.Get <BuildingType> (bstat.EntityId);
			if (btype == null || btype.Purpose != BuildingPurpose.Slot) {
				return null;
			}

			SlotsVersion vers = game.GetSlotsByDatabaseId(btype.EntityItemId);
			if (vers == null) {
				return null;
			}

			HeroType htypeForRoom = game.GetBaseHeroForBuilding(btype.Id);
			HeroType htype = null;
			HeroStatus hstat = null;
			if (htypeForRoom != null) {
				hstat = user.MaxObject <HeroStatus> (game, htypeForRoom.Id);
				if (hstat != null) {
					htype = game.Get <HeroType> (hstat.EntityId);
				}
			}

			vers = SlotsVersion.MakeCopy(vers);
			if (vers == null) {
				return null;
			}
			if (vers.ExtraData == null) {
				vers.ExtraData = new SlotsCraftExtraData();
			}
			if (htype != null) {
				vers.ExtraData.AddHero(user, game, random, htype);
			}

			vers.ExtraData.BuildingTypeId = btype.Id;
			vers.ExtraData.BuildingRank = btype.Rank;

			// In the ResourceMachineUpgrades table, each Hero row at or below the building rank
			// gives a token bonus of MinQuantity plus the rank steps above the row's Index, and
			// the largest bonus wins. At rank 5, a row with Index 3 and MinQuantity 10 gives 12.
			SpawnTable table = game.GetNamedSpawnTableWithRank("ResourceMachineUpgrades");
			if (table != null) {
				List<SpawnItem> spawns = table.GetChildListCopy <SpawnItem> ();
				if (spawns != null) {
					foreach (SpawnItem item in spawns) {
						if (item.Index > btype.Rank) continue;
						if (item.RewardType == RewardType.Hero) {
							int heroBonusPercent = item.MinQuantity + (btype.Rank - item.Index);
							if (heroBonusPercent > vers.ExtraData.HeroTokenBonusPercent) {
								vers.ExtraData.HeroTokenBonusPercent = heroBonusPercent;
							}
						}
					}
				}
			}

			BuildingService bldSrv = ServiceFactory.GetInstance <BuildingService>();
			vers.ExtraData.Currencies = bldSrv.GetCurrenciesForBuilding(game, buildingId);

			//Get Token and Gem Costs
			SpawnTable rareCostSpawnTable = game.GetNamedSpawnTableWithRank("ResourceMachineRareCosts");
			// Rows with MinQuantity below 1 are ignored, and others are raised to at least 1000:
			// 400 becomes 1000, while 2500 stays. Hero rows set CreditsPerWorkerToken and Tokens
			// rows set CreditsPerGem, with a later row of the same type overwriting an earlier
			// one.
			if (rareCostSpawnTable != null) {
				List <SpawnItem> spawns = rareCostSpawnTable.GetChildListCopy <SpawnItem> ();
				if (spawns != null) {
					foreach (SpawnItem item in spawns) {
						if (item.MinQuantity < 1) continue;
						int minIfReady = Math.Max(item.MinQuantity, 1000);
						if (item.RewardType == RewardType.Hero) {
							vers.ExtraData.CreditsPerWorkerToken = minIfReady;
						} else if (item.RewardType == RewardType.Tokens) {
							vers.ExtraData.CreditsPerGem = minIfReady;
						}
					}
				}
			}

			//Get Extra Loot
			int lootSpawnTableId = vers.GetExtraIntFromSymbolId(2010);
			// The loot table id is the extra integer stored on symbol 2010 of this version. Each
			// row with a chance above the tiny threshold is copied into ExtraLootItems, except
			// that currency rows naming an unknown currency are dropped. A currency ranked more
			// than two above the building is kept only when its MinResourceMachineRank is nonzero
			// and no higher than the building rank. At building rank 3, a rank 6 currency with
			// MinResourceMachineRank 0 or 4 is dropped and one with 2 is kept.
			SpawnTable lootSpawnTable = game.Get <SpawnTable> (lootSpawnTableId);
			if (lootSpawnTable != null) {
				List <SpawnItem> spawns = lootSpawnTable.GetChildListCopy <SpawnItem> ();
				if (spawns != null) {
					vers.ExtraData.ExtraLootItems = new List <SpawnItem> ();
					foreach (SpawnItem item in spawns) {
						SpawnItem newItem = CopyUtils.CopyObject <SpawnItem>(item);
						if (newItem != null && newItem.Chance > .0000000001) {
							if (newItem.RewardType == RewardType.Currency) {
								CurrencyType ctype = game.Get <CurrencyType>(newItem.RewardItemId);
								if (ctype == null) continue;
								if (ctype.Rank > btype.Rank + 2) {
									if (ctype.MinResourceMachineRank == 0 || ctype.MinResourceMachineRank > btype.Rank) {
										continue;
									}
								}
							}
							vers.ExtraData.ExtraLootItems.Add(newItem);
						}
					}
				}
			}

			SlotsVersion[] versions = new SlotsVersion[2];
			versions[0] = vers;

			// Unlike the battle path, the free-spins symbol list is not rebuilt here; only the
			// extra data object is shared between the two versions.
			SlotsVersion versionForFreeSpins = game.GetFreeSpinsVersionByDatabaseId(vers.Id);
			if (versionForFreeSpins == null) {
				versionForFreeSpins = SlotsVersion.MakeCopy(vers);
			} else {
				// As in the battle path, a free spins template found here is copied before its
				// extra data is replaced with the shared one, so the game's own version stays as it is.
				versionForFreeSpins = SlotsVersion.MakeCopy(versionForFreeSpins);
			}
			versionForFreeSpins.ExtraData = vers.ExtraData;
			versions[1] = versionForFreeSpins;

			return versions;
		}

		/// <summary>
		/// Returns per-entry copies of the version's symbols, so nothing is added to the version's
		/// own list. When extra data exists, combatant symbols are added before the payout boosts,
		/// so symbols added by SetupExtraSymbols also receive the resource-building and
		/// damage-upgrade boosts. Missing inputs give an empty list.
		/// </summary>
		public List <SlotsSymbolData> AdjustDataForSlotscraft(User user, Game game, MersenneTwister random, SlotsVersion version)
		{
			List <SlotsSymbolData> list = new List <SlotsSymbolData> ();
			if (user == null || game == null || random == null || version == null) {
				return list;
			}
			if (version.SymbolData != null) {
				List <SlotsSymbolData> orig = new List <SlotsSymbolData> (version.SymbolData);
				foreach (SlotsSymbolData data in orig) {
					list.Add(CopyUtils.CopyObject <SlotsSymbolData>(data));
				}
			}

			if (version.ExtraData != null) {
				SetupExtraSymbols(user, game, random, version, list);
				AdjustPayoutsFromResourceBuilding(user, game, random, version, list);
				AdjustPayoutsFromBattleUpgrades(user, game, random, version, list);
			}

			return list;
		}

		public void SetupComboMeter(User user, Game game, SlotsVersion version, SlotsData data, MersenneTwister random)
		{
			if (user == null || game == null || version == null || data == null || data.ExtraData == null || random == null) {
				return;
			}
		}

		//Modifies sym
		private void AdjustPayoutsFromBattleUpgrades(User user, Game game, 
		                                             MersenneTwister random, 
		                                             SlotsVersion version,
		                                             List <SlotsSymbolData> list)
		{
			if (user == null || game == null || random == null || version == null || version.ExtraData == null || list == null) {
				return;
			}
			// A symbol receives its upgrade's PercentBonus only when its SymbolId is a key in
			// DamageUpgrades. A null map leaves every payout as it is.
			Dictionary<int, DamageUpgradeType> dict = version.ExtraData.DamageUpgrades;
			if (dict == null) {
				return;
			}
			foreach (SlotsSymbolData data in list) {
				if (!dict.ContainsKey(data.SymbolId)) {
					continue;
				}
				UpgradeSymbolWithPercent(data, dict[data.SymbolId].PercentBonus);
			}
		}

		//Modifies sym
		private void AdjustPayoutsFromResourceBuilding(User user, Game game, 
		                                               MersenneTwister random, 
		                                               SlotsVersion version,
		                                               List<SlotsSymbolData> list)
		{
			if (user == null || game == null || random == null || version == null || version.ExtraData == null || list == null) {
				return;
			}
			// Only versions whose recorded building is a Slot building are boosted here.
			BuildingType btype = game.Get <BuildingType> (version.ExtraData.BuildingTypeId);
			if (btype == null || btype.Purpose != BuildingPurpose.Slot) {
				return;
			}

			SpawnTable table = game.GetNamedSpawnTableWithRank("ResourceMachineUpgrades");
			if (table == null) {
				return;
			}

			List <SpawnItem> rewards = table.GetChildListCopy <SpawnItem> ();
			long highestBonusPercent = 0;
			if (rewards != null) {
				foreach (SpawnItem reward in rewards) {
					// The best unlocked PayoutMultiplier row wins instead of rows adding up. With
					// rows of 5 and 12 both at or below the rank, every eligible symbol gets 12
					// percent.
					if (reward.Index <= btype.Rank && reward.RewardType == RewardType.PayoutMultiplier) {
						if (reward.MinQuantity > highestBonusPercent) {
							highestBonusPercent = reward.MinQuantity;
						}
					}
				}
			}

			AddBonusPercentToSymbols(list, highestBonusPercent);
		}

		private void AddBonusPercentToSymbols(List <SlotsSymbolData> list, long bonusPercent)
		{
			// A zero or negative percentage leaves the list untouched.
			if (bonusPercent < 1) {
				return;
			}
			foreach (SlotsSymbolData data in list) {
				UpgradeSymbolWithPercent(data, bonusPercent);
			}
		}

		//Modifies sym
		private void UpgradeSymbolWithPercent(SlotsSymbolData sym, long bonusPercent)
		{
			// Scales each of seven payout positions by (100 + percent) / 100 in integer
			// arithmetic, leaving zero or negative payouts as they are. A payout of 15 with 20
			// percent becomes 18, and 7 with 10 percent stays 7 because 770 / 100 truncates. The
			// Payouts string is always rewritten with seven space-separated values.
			if (sym == null || !OkSymbolToUpgrade(sym) || bonusPercent < 1) {
				return;
			}
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < 7; i++) {
				long data = sym.GetPayout(i);
				if (data > 0) {
					data = (data * (100 + bonusPercent)) / 100;
				}
				if (i == 0) {
					sb.Append(data.ToString());
				} else {
					sb.Append(" " + data.ToString());
				}
			}
			sym.Payouts = sb.ToString();
		}

		/// <summary>
		/// Only Currency and Damage symbols qualify. Currency symbols also need a RewardItemId
		/// above OffsetBurstSymbolId, which is 10.
		/// </summary>
		private bool OkSymbolToUpgrade(SlotsSymbolData sym)
		{
			if (sym == null) {
				return false;
			}
			if (sym.RewardType != RewardType.Currency && sym.RewardType != RewardType.Damage) {
				return false;
			}
			if (sym.RewardType == RewardType.Currency && sym.RewardItemId <= OffsetBurstSymbolId) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns every spell of the given effect, chosen by free-spins status. When no spell of
		/// that effect is free-spins-only, all of them are returned. Otherwise, free-spins play
		/// gets only the free-spins-only spells and normal play gets only the others. The first
		/// loop only records whether any free-spins-only spell exists.
		/// </summary>
		private List <BaseSpell> GetAllSpellsWithEffect(List<BaseSpell> list, SpellEffectType etype, bool isFreeSpins)
		{
			List <BaseSpell> ret = new List <BaseSpell> ();
			bool foundFreeSpins = false;
			BaseSpell fallthrough = null;
			BaseSpell freeSpinsData = null;
			foreach (BaseSpell spell in list) {
				if (spell.EffectType != etype) {
					continue;
				}
				if (spell.FreeSpinsOnly) {
					foundFreeSpins = true;
					break;
				}
			}
			foreach (BaseSpell spell in list) {
				if (spell.EffectType != etype) {
					continue;
				}
				if (spell.FreeSpinsOnly && isFreeSpins) {
					ret.Add(spell);
				} else if (!spell.FreeSpinsOnly && !isFreeSpins || !foundFreeSpins) {
					ret.Add(spell);
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns one spell of the given effect. In free-spins play it returns the first
		/// free-spins-only match when one exists; otherwise it returns the first match that is not
		/// free-spins-only, or null. With isFreeSpins false, a type whose only matching spells are
		/// free-spins-only yields null. fallthrough keeps the first free-spins-only match and
		/// freeSpinsData the first other match.
		/// </summary>
		private BaseSpell GetSpellWithEffect(List<BaseSpell> list, SpellEffectType etype, bool isFreeSpins)
		{
			BaseSpell fallthrough = null;
			BaseSpell freeSpinsData = null;
			foreach (BaseSpell spell in list) {
				if (spell.EffectType == etype) {
					if (spell.FreeSpinsOnly) {
						if (fallthrough == null) {
							fallthrough = spell;
						}
					} else {
						if (freeSpinsData == null) {
							freeSpinsData = spell;
						}
					}
				}
			}
			if (isFreeSpins && fallthrough != null) {
				return fallthrough;
			}
			return freeSpinsData;
		}

		/// <summary>
		/// Adds reel symbols for every combatant. Monsters and extra monsters come first and all
		/// use fixed ids: 81 for wild and high and 82 for burst. Heroes follow, with ids that
		/// advance per hero from the Start constants, so reordering Heroes changes each hero's
		/// symbol ids.
		/// </summary>
		private void SetupExtraSymbols(User user, Game game, MersenneTwister random, 
		                               SlotsVersion version, List<SlotsSymbolData> list)
		{
			if (list == null) {
				return;
			}
			if (user == null || game == null || version == null || version.ExtraData == null || random == null || list == null) {
				return;
			}
			int columns = version.GetColumns();
			if (columns < 1) {
				return;
			}
			SlotsVersion freeSpinsVersion = game.GetFreeSpinsVersionByDatabaseId(version.Id);
			BuildingService bldSrv = ServiceFactory.GetInstance <BuildingService>();

			// isFreeSpins is true when the game has no free-spins template for this version id or
			// the template has the same id. This flag decides which spells GetAllSpellsWithEffect
			// returns.
			bool isFreeSpins = (freeSpinsVersion == null || freeSpinsVersion.Id == version.Id) ? true : false;

			int wildReelSymbolIdModifier = StartHeroWildSymbolId;
			int highReelSymbolIdModifier = StartHeroHighSymbolId;
			int burstSymbolIdModifier = StartHeroBurstSpawnId;
			int respinReelSymbolIdModifier = StartHeroRespinSymbolId;

			List <CombatStatus> heroes = version.ExtraData.Heroes;
			if (heroes == null) {
				heroes = new List<CombatStatus>();
			}
			List <CombatStatus> monstersNoRepeats = version.ExtraData.Monsters;
			List <CombatStatus> monsters = new List<CombatStatus>();
			if (monstersNoRepeats != null) {
				foreach (CombatStatus cs in monstersNoRepeats) {
					monsters.Add(cs);
				}
			}
			if (version.ExtraData.ExtraMonsters != null) {
				foreach (CombatStatus cs in version.ExtraData.ExtraMonsters) {
					monsters.Add(cs);
				}
			}

			foreach (CombatStatus cs in monsters) {
				SetupCombatantReelSpells(user, game, cs, version, list, 81, 81, 82, 0, isFreeSpins);
			}

			foreach (CombatStatus cs in heroes) {
				SetupCombatantReelSpells(user, game, cs, version, list, 
				                         wildReelSymbolIdModifier, highReelSymbolIdModifier, 
				                         burstSymbolIdModifier, respinReelSymbolIdModifier, isFreeSpins);
				wildReelSymbolIdModifier += OffsetHeroWildSymbolId;
                burstSymbolIdModifier += OffsetBurstSymbolId;
				highReelSymbolIdModifier++;
				respinReelSymbolIdModifier++;
			}

		}

		private void SetupCombatantReelSpells(User user, Game game, 
		                                      CombatStatus cs, 
		                                      SlotsVersion version, List<SlotsSymbolData> list, 
		                                      int wildReelSymbolId, int highReelSymbolId, int burstSymbolId, int respinSymbolId,
		                                      bool isFreeSpins)
		{
			if (user == null || game == null || version == null) {
				return;
			}
			if (list == null) {
				return;
			}

			// Only combatants whose DataItem is a CombatantType with at least one spell get
			// symbols. ComboService sets up their combos before any symbol is built.
			CombatantType ctype = cs.DataItem as CombatantType;
			if (ctype == null) {
				return;
			}

			List <BaseSpell> combatantSpells = ctype.GetChildListCopy <BaseSpell> ();
			if (combatantSpells == null) combatantSpells = new List<BaseSpell>();
			if (combatantSpells == null || combatantSpells.Count < 1) {
				return;
			}

			ComboService comboSrv = ServiceFactory.GetInstance <ComboService>();
			comboSrv.SetupCombos(user, game, version, cs);

			List <BaseSpell> spells = GetAllSpellsWithEffect(combatantSpells, SpellEffectType.ReelSymbol, isFreeSpins);
			BaseSpell mainSpell = null;
			if (spells != null && spells.Count > 0) {
				mainSpell = spells[0];
			}
			// A monster without a reel symbol spell gets a default one, with Counts of seven 2s
			// and Amount 100. That spell is added to the monster type's Children, so later calls
			// on the same type find it. A hero without one gets no symbols.
			if (mainSpell == null) {
				if (ctype.IsMonster()) {
					mainSpell = new MonsterSpell()
                    {
                        EffectType = SpellEffectType.ReelSymbol,
                        Counts = "2 2 2 2 2 2 2",
                        Amount = 100
                    };
					if (ctype.Children == null) ctype.Children = new List <IChildGameItem>();
					ctype.Children.Add((IChildGameItem)mainSpell);
				} else {
					return;
				}
			}

			int reelSymbolId = wildReelSymbolId;
			SlotsSymbolData reelSymbol = CreateSymbolFromSpell(mainSpell);
			if (reelSymbol == null) {
				return;
			}
			// A hero with payouts and a non-dead wild id switches to its high-pay id and borrows
			// the reward type and item of the first existing symbol among ids 1 to 9.
			// addedReelSymbol becomes true only when a respin symbol and at least one linkable
			// symbol are built, and those then go into the list in place of the main reel symbol.
			bool addedReelSymbol = false;
			if (ctype.IsHero()) {
				if (!String.IsNullOrEmpty(mainSpell.Payouts) && !SlotsService.IsDeadSymbol(reelSymbolId)) {
					reelSymbolId = highReelSymbolId;

					//Use a symbol that pays (due to no wilds)
					SlotsSymbolData dataForHighPay = null;
					for (int i = 1; i < 10; i++) {
						dataForHighPay = version.GetSymbolDataById(i);
						if (dataForHighPay != null) {
							break;
						}
					}
					if (dataForHighPay != null) {
						reelSymbol.RewardType = dataForHighPay.RewardType;
						reelSymbol.RewardItemId = dataForHighPay.RewardItemId;
					}
						
					if (spells != null && spells.Count > 0) {
						List <BaseSpell> addtlSpells = new List <BaseSpell> ();
						List <BaseSpell> auxSpellList = new List <BaseSpell> ();
						foreach (BaseSpell spell in spells) {
							if (spell.HasEnhancement(16) && !String.IsNullOrEmpty(spell.Payouts)) {
								addtlSpells.Add(spell);
							}
							if (spell.HasEnhancement(4)) {
								auxSpellList.Add(spell);
							}
						}
						// The main symbol's enhancement is cleared unless exactly one spell has
						// enhancement 16 with payouts and at least one spell has enhancement 4.
						if (addtlSpells.Count != 1 || auxSpellList.Count < 1) {
							reelSymbol.Enhancement = 0;
						}
						SlotsSymbolData reelSymbolRespinDataNoLink = null;
						List <SlotsSymbolData> reelSymbolRespinLinkableList = new List <SlotsSymbolData>();
						// Each enhancement 16 spell overwrites the respin symbol, so when several
						// exist the last one built is used. It takes the respin id, the main
						// symbol's reward, a 1 by 1 size and a stack as tall as column 0.
						foreach (BaseSpell sp in addtlSpells) {
							reelSymbolRespinDataNoLink = CreateSymbolFromSpell(sp);
							if (reelSymbolRespinDataNoLink != null && !String.IsNullOrEmpty(reelSymbolRespinDataNoLink.Payouts)) {
								reelSymbolRespinDataNoLink.SymbolId = respinSymbolId;
								reelSymbolRespinDataNoLink.RewardItemId = reelSymbol.RewardItemId;
								reelSymbolRespinDataNoLink.RewardType = reelSymbol.RewardType;
								reelSymbolRespinDataNoLink.Height = 1;
								reelSymbolRespinDataNoLink.Width = 1;
								reelSymbolRespinDataNoLink.StackSize = version.GetColumnHeight(0);
							}
						}
						if (reelSymbolRespinDataNoLink != null) {
							// Each enhancement 4 spell becomes a linkable symbol that takes the
							// respin symbol's id, reward and payouts at a 1 by 1 size. A stack
							// above 1 is cut to the shortest column height, at least 1, so with
							// columns of 3, 4 and 3 rows it becomes 3.
							foreach (BaseSpell sp in auxSpellList) {
								SlotsSymbolData reelSymbolLinkable = CreateSymbolFromSpell(sp);
								if (reelSymbolLinkable == null) {
									continue;
								}
								//Override most things
								reelSymbolLinkable.RewardType = reelSymbolRespinDataNoLink.RewardType;
								reelSymbolLinkable.RewardItemId = reelSymbolRespinDataNoLink.RewardItemId;
								reelSymbolLinkable.SymbolId = reelSymbolRespinDataNoLink.SymbolId;
								reelSymbolLinkable.Payouts = reelSymbolRespinDataNoLink.Payouts;
								reelSymbolLinkable.Width = 1;
								reelSymbolLinkable.Height = 1;
								if (reelSymbolLinkable.StackSize > 1) {
									//Find smallest column height in this version, and set
									//the stack to that
									int min = int.MaxValue;
									for (int i = 0; i < version.GetColumns(); i++) {
										int cHeight = version.GetColumnHeight(i);
										if (cHeight < min) {
												min = cHeight;
										}
									}
									reelSymbolLinkable.StackSize = Math.Max(1, min);
								}
								reelSymbolRespinLinkableList.Add(reelSymbolLinkable);
							}
						}
						if (reelSymbolRespinDataNoLink != null && reelSymbolRespinLinkableList.Count > 0) {
							addedReelSymbol = true;
							list.Add(reelSymbolRespinDataNoLink);
							foreach (SlotsSymbolData linkableSymbols in reelSymbolRespinLinkableList) {
								list.Add(linkableSymbols);
							}
						}
					}
				}
			}
			// The offset is at least 1, so a wild base of 300 with Multiplier 0 or 1 becomes 301.
			if (SlotsService.IsWildSymbol (reelSymbolId)) {
                //+ 1 for something like 300 (wild), 301 (2x), 302(3x), 303(5x)
				reelSymbolId += Math.Max(1, mainSpell.Multiplier);
			}

			// The final id is stored on both the symbol and the combatant. The main symbol is
			// added to the list only when the respin set did not take its place.
			reelSymbol.SymbolId = (int)reelSymbolId;
			cs.SymbolId = reelSymbol.SymbolId;

			if (!addedReelSymbol) {
				list.Add(reelSymbol);
			}

			// Damage per hit is the spell's Amount truncated to an integer, with a minimum of 1.
			// The default monster spell deals 100, and an Amount of 0.5 deals 1.
			cs.MonsterDamagePerHit = Math.Max(1, (int)mainSpell.Amount);

			// A monster whose InitialReelSymbol spell has a duration or amount gets the symbol id
			// MonsterDepth plus 90, so the main monster at depth 0 uses 90 and extras at depth 1
			// use 91. The symbol is added only once per id, so monsters at the same depth share
			// the first one built.
			if (ctype.IsMonster()) {
				BaseSpell spellForInitStickySyms = GetSpellWithEffect(combatantSpells, SpellEffectType.InitialReelSymbol, false);
				if (spellForInitStickySyms != null) {
					if (spellForInitStickySyms.Duration > 0 || spellForInitStickySyms.Amount > 0) {
						int initialSymbolId = cs.MonsterDepth + 90;
						cs.InitialReelSymbolId = initialSymbolId;
						SlotsSymbolData alreadyThere = list.FirstOrDefault(x => x.SymbolId == initialSymbolId);
						if (alreadyThere == null) {
							SlotsSymbolData initialData = CreateSymbolFromSpell(spellForInitStickySyms);
							if (initialData != null) {
								initialData.SymbolId = cs.InitialReelSymbolId;
								list.Add(initialData);
							}
						}
					}
				}
			}

			// A TriggerSymbol spell gives a symbol with the burst id that is kept on the combatant
			// but not added to the list. Without one, a BurstData spell and a BurstSpawn spell are
			// both needed: the large symbol takes id 2002 with its Counts cleared, and the spawn
			// symbol takes the burst id. Both are added to the list before SetupCombatantBurst
			// runs, so they stay even if it fails.
			BaseSpell dataForTrigger = GetSpellWithEffect(combatantSpells, SpellEffectType.TriggerSymbol, false);
			if (dataForTrigger != null) {
				SlotsSymbolData triggerData = CreateSymbolFromSpell(dataForTrigger);
				if (triggerData == null) {
					return;
				}
				triggerData.SymbolId = burstSymbolId;
				cs.TriggeredReelSymbol = triggerData;
				cs.AddedReelSymbolId = triggerData.SymbolId;
			} else {
				BaseSpell dataForLargeSymbol = GetSpellWithEffect(combatantSpells, SpellEffectType.BurstData, false);
				if (dataForLargeSymbol == null) {
					return;
				}
				string hitTrigger = dataForLargeSymbol.Counts;
				SlotsSymbolData largeSymbol = CreateSymbolFromSpell(dataForLargeSymbol);
				if (largeSymbol == null) {
					return;
				}

				int triggerSymbolId = 0;
				string triggerPayouts = largeSymbol.Counts;
				// The main reel symbol itself acts as the burst trigger when it carries
				// enhancement 256, or 512 during free spins. Otherwise triggerSymbolId stays 0.
				if (reelSymbol.HasEnhancement(256) || (isFreeSpins && reelSymbol.HasEnhancement(512))) {
					triggerSymbolId = reelSymbol.SymbolId;
				}
						
				largeSymbol.Counts = ""; //Makes it animate :(
				largeSymbol.SymbolId = 2002;
					
				BaseSpell dataForSpawnSymbol = GetSpellWithEffect(combatantSpells, SpellEffectType.BurstSpawn, false);
				if (dataForSpawnSymbol == null) {
					return;
				}

				SlotsSymbolData spawnSymbol = CreateSymbolFromSpell(dataForSpawnSymbol);
				if (spawnSymbol == null) {
					return;
				}
				spawnSymbol.SymbolId = burstSymbolId;
					
				BaseSpell dataForTriggerBurst = GetSpellWithEffect(combatantSpells, SpellEffectType.TriggerBurst, false);
					
				// AddedReelSymbolId points at the spawn symbol only when the burst was created.
				list.Add(largeSymbol);
				list.Add(spawnSymbol);
				if (SetupCombatantBurst(cs, largeSymbol, spawnSymbol, hitTrigger, triggerSymbolId, list, game, version, 
				                        burstSymbolId, dataForTriggerBurst, dataForLargeSymbol.Duration)) {
					cs.AddedReelSymbolId = spawnSymbol.SymbolId;
				}
			}

		}

		/// <summary>
		/// Builds the combatant's burst through SlotsService.CreateBurst, using an animation path
		/// derived from the combatant's BundleName. It returns false without touching cs when
		/// inputs, the bundle name or the created burst are missing.
		/// </summary>
		private bool SetupCombatantBurst(CombatStatus cs, 
		                                 SlotsSymbolData largeSymbol, SlotsSymbolData spawnSymbol,
		                                 string triggerPayouts, int triggerSymbolId,
		                                 List<SlotsSymbolData> symbolList, 
		                                 Game game, SlotsVersion version,
		                                 int startSpawnId,
		                                 BaseSpell triggerSpell, int spawnDuration = 0)
		{
			if (cs == null || largeSymbol == null || spawnSymbol == null	|| game == null || version == null || startSpawnId < 1) {
				return false;
			}
			if (cs == null || cs.DataItem == null) {
				return false;
			}
			CombatantType ctype = cs.DataItem as CombatantType;
			if (ctype == null || String.IsNullOrEmpty(ctype.BundleName)) {
				return false;
			}
			if (symbolList == null) {
				return false;
			}

			string consistentNamingPath = SlotscraftService.GetCombatantPathPrefix(ctype.BundleName) + "LargeBurstAnimation";

			SlotsService slotSrv = ServiceFactory.GetInstance <SlotsService>();
			SlotsBurstData data = slotSrv.CreateBurst(largeSymbol, spawnSymbol, triggerPayouts, consistentNamingPath, symbolList, triggerSymbolId, version.GetColumns(), ctype.BundleName, triggerSpell != null);

			if (data == null) {
				return false;
			}

			cs.BurstData = data;
			cs.BurstData.IsSpecialBurst = true;
			// With a TriggerBurst spell, the burst is a spell burst. A positive Amount sets how
			// many matches it needs and reads the match symbol from the spawn symbol's Extra,
			// using 0 if that does not parse; a positive Duration sets sticky spins. Without that
			// spell, sticky spins come from the BurstData spell's Duration when it is positive.
			if (triggerSpell != null) {
				cs.BurstData.IsSpellBurst = true;
				if (triggerSpell.Amount > 0) {
					cs.BurstData.MatchTimes = (int)triggerSpell.Amount;
					int matchOnlySymbol = 0;
					int.TryParse(spawnSymbol.Extra, out matchOnlySymbol);
					cs.BurstData.MatchSymbol = matchOnlySymbol;
				}
				if (triggerSpell.Duration > 0) {
					cs.BurstData.StickySpins = triggerSpell.Duration;
				}
			} else {
				if (spawnDuration > 0) {
					cs.BurstData.StickySpins = spawnDuration;
				}
			}

			return (data != null);
		}

		/// <summary>
		/// Copies the spell's counts, payouts, animation and enhancement fields into a new symbol,
		/// raising width, height and stack size to at least 1. SymbolId is left for callers to
		/// assign.
		/// </summary>
		private SlotsSymbolData CreateSymbolFromSpell(BaseSpell spell)
		{
			if (spell == null) return null;
			SlotsSymbolData fakeData = new SlotsSymbolData ();
			fakeData.Counts = spell.Counts;
			fakeData.Payouts = spell.Payouts;
			fakeData.Width = Math.Max(1, spell.Width);
			fakeData.Height = Math.Max(1, spell.Height);
			fakeData.StackSize = Math.Max(1, spell.StackSize);
			fakeData.Enhancement = spell.Enhancement;
			fakeData.Extra = spell.Extra;
			fakeData.HitAnim = spell.HitAnim;
			fakeData.HitAnimTime = spell.HitAnimTime;
			fakeData.HitFirstDelay = spell.HitFirstDelay;
			fakeData.HitLaterDelay = spell.HitLaterDelay;
			fakeData.WinAnim = spell.WinAnim;
			fakeData.Extra = spell.Extra;
			fakeData.Enhancement = spell.Enhancement;
			return fakeData;
		}

		/// <summary>
		/// Entry point that turns a slots database id into the version pair for the user. It
		/// refreshes the player hero's appearance first and prefers the user's CurrentMonsterId
		/// over the version's own monster when that id resolves. The monster path takes priority
		/// over the building path when both exist, and instance settings are then copied onto
		/// whichever pair is returned.
		/// </summary>
		public SlotsVersion[] SetupVersions(User user, Game game, int slotsDatabaseId,
		                                    MersenneTwister random)
		{
			if (user == null || game == null || random == null) {
				return null;
			}
			SlotsVersion version = game.GetSlotsByDatabaseId(slotsDatabaseId);
			if (version == null) {
				return null;
			}

			HeroService heroSrv = ServiceFactory.GetInstance <HeroService>();
			heroSrv.UpdatePlayerHeroAppearance(user, game);

			MonsterType monster = game.GetMonsterForSlotsVersion(version.Id);
			if (user.CurrentMonsterId > 0) {
				MonsterType newMonster = game.Get <MonsterType>(user.CurrentMonsterId);
				if (newMonster != null) {
					monster = newMonster;
				}
			}

			ZoneService zoneSrv = ServiceFactory.GetInstance <ZoneService> ();
			InstanceExtraData instanceData = zoneSrv.GetInstanceExtraDataForCurrentUserLocation(game, user);

			BuildingType btype = game.GetBuildingForSlotsVersion(version.Id);
			if (monster == null && btype == null) {
				// With neither a monster nor a building, both entries are the same copied object,
				// unless a free-spins template exists, in which case the second entry is its own
				// copy.
				SlotsVersion[] versions = new SlotsVersion[2];
				versions[0] = SlotsVersion.MakeCopy(version);
				versions[1] = versions[0];

				SlotsVersion versionForFreeSpins = game.GetFreeSpinsVersionByDatabaseId(version.Id);
				if (versionForFreeSpins != null) {
					versions[1] = SlotsVersion.MakeCopy(versionForFreeSpins);
				}
				AddInstanceExtraData(instanceData, versions);
				return versions;
			} else if (monster != null) {
				// CurrentHeroes is passed as the hero list, and CreateBattleSlotsVersions may add
				// the player hero to it.
				SlotsVersion[] versions = CreateBattleSlotsVersions(game, user, random, monster.Id, user.CurrentHeroes);	
				AddInstanceExtraData(instanceData, versions);
				return versions;
			} else if (btype != null) {
				SlotsVersion[] versions = CreateResourceSlotsVersions(game, user, random, btype.Id);
				AddInstanceExtraData(instanceData, versions);
				return versions;
			} else {
				return null;
			}
		}

		/// <summary>
		/// Writes the zone's no-charge spin count and its stop flag onto each version, creating
		/// extra data where needed. The battle and resource pairs share one extra data object, so
		/// it is written twice with the same values.
		/// </summary>
		private void AddInstanceExtraData(InstanceExtraData instanceData, SlotsVersion[] slotVersions)
		{
			if (instanceData == null || slotVersions == null) return;
			for (int i = 0; i < slotVersions.Length; i++) {
				SlotsVersion v = slotVersions[i];
				if (v == null) continue;
				if (v.ExtraData == null) v.ExtraData = new SlotsCraftExtraData();
				v.ExtraData.NoChargeSpins = instanceData.GamblerTurnAmount;
				v.ExtraData.StopAfterNoChargeSpinsDepleted = instanceData.IsLimitedByGamblerTurnAmount;
			}
		}

		/// <summary>
		/// Revives the player for another round. The continue counter rises, which raises the next
		/// GetGemsCostToContinueBattle price; health returns to max, and StopMonsterFight is
		/// cleared. This method charges no gems itself.
		/// </summary>
		public void ContinueMonsterBattle(User user, Game game, SlotsData data, MersenneTwister random)
		{
			if (user == null || game == null || data == null || random == null || data.ExtraData == null) {
				return;
			}
			SlotsCraftExtraData extra = data.ExtraData;
			if (extra.PlayerStatus == null) {
				return;
			}
			extra.ContinueBattleTimes++;
			extra.PlayerStatus.CurrHealth = extra.PlayerStatus.MaxHealth;
			extra.PlayerStatus.VisibleHealth = extra.PlayerStatus.CurrHealth;
			extra.StopMonsterFight = false;
		}
	}
}
