/*
 * Drives a hero-versus-monster slot machine on top of SlotsService, with the battle held in the
 * slots data's ExtraData. A spin begins in GetRandomReelIndexes, which runs BeforeSpinReelsUpdate
 * and then adjusts reel indexes for frozen reels, reel spells and new overlay columns. Payout
 * lines are rescaled by combo and resistance multipliers, and GetFinalPayoutLineResults tallies
 * currency and damage per item id for GetResultFromInitialIndexes and AfterSpinReelsUpdate to
 * read. AfterSpinReelsUpdate spends the damage on monsters, lets the monster strike back and
 * advances the counters that later spins read. SpellService and ComboService instances from
 * ServiceFactory do the spell and combo work.
 */
namespace BeltaZo.Domain.Services.Slotscraft
{    
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CalvaDex.Shared.Infrastructure.Services;
    using CalvaDex.Shared.Infrastructure.Utilities;
    using BeltaZo.Domain.Entities.Enums;
    using BeltaZo.Domain.Entities.GameplayData;
    using BeltaZo.Domain.Entities.UserData;
    using BeltaZo.Domain.Entities.Slots;
    using BeltaZo.Domain.Entities.Slotscraft;

    public class SlotscraftService : SlotsService
    {
        public const string CastSpellBool = "HeroCastSpell";
        public const int MaxHeroesPerBattle = 4;

        public override long GetSlotsExp(ScratchCardData card)
        {
            return 0;
        }

        protected override bool AvoidDoubleWinLineScaleDown()
        {
            return true;
        }

        /// <summary>
        /// Builds the resource folder for a combatant's bundle, so bundle "X" gives
        /// "Characters/X/". A null or empty name gives an empty prefix, which leaves prefab names
        /// unprefixed.
        /// </summary>
        public static string GetCombatantPathPrefix(string bundleName)
        {
            if (string.IsNullOrEmpty(bundleName))
                return "";
            return "Characters/" + bundleName + "/";
        }

        /// <summary>
        /// Lists the asset bundles the client needs, without duplicates, for the two versions
        /// SetupVersions returns for this user and machine. A null game or user yields an empty
        /// list. Fewer than two versions, or a null among the first two, falls back to the base
        /// list. Both versions contribute a version bundle and possibly a reel bundle. Only the
        /// first version adds one bundle per combatant whose data item is a CombatantType with a
        /// bundle name, taken from monsters, then heroes, then extra monsters.
        /// </summary>
        public override List<string> GetAssetBundleNames(Game game, User user, MersenneTwister random, int slotsDatabaseId)
        {        
            List<string> list = new List<string>();

            if (game == null || user == null)
                return list;
            SetupSlotMachineService sService = ServiceFactory.GetInstance<SetupSlotMachineService>();
            SlotsVersion[] versions = sService.SetupVersions(user, game, slotsDatabaseId, random);
            if (versions == null || versions.Length < 2 || versions[0] == null || versions[1] == null)
                return base.GetAssetBundleNames(game, user, random, slotsDatabaseId);
            for (int vNum = 0; vNum < 2; vNum++)
            {
                SlotsVersion version = versions[vNum];

                if (version == null)
                    continue;

                string bundleName = "Version" + version.VersionId + ".assetBundle";

                if (!list.Contains(bundleName))
                {
                    list.Add(bundleName);
                }
                

                // The reel prefab named by CustomReelPrefabDataName gets no bundle of its own; any
                // other non-empty name maps to "SlotReels" plus the name plus ".assetBundle".
                if (!string.IsNullOrEmpty(version.ReelPrefab)
                    &&
                    version.ReelPrefab != CustomReelPrefabDataName)             
                {
                    string reelPrefab = "SlotReels" + version.ReelPrefab + ".assetBundle";

                    if (!list.Contains(reelPrefab))
                    {
                        list.Add(reelPrefab);
                    }
                }

                // Combatants are read only from the first version, so a second version's monsters
                // or heroes never add bundles.
                if (vNum == 0 && version.ExtraData != null)
                {
                    List<CombatStatus> allCombatants =
                        new List<CombatStatus>();

                    if (version.ExtraData.Monsters != null)
                    {
                        foreach (CombatStatus m in version.ExtraData.Monsters)
                        {
                            allCombatants.Add(m);
                        }
                    }
                    if (version.ExtraData.Heroes != null)
                    {
                        foreach (CombatStatus h in version.ExtraData.Heroes)
                        {
                            allCombatants.Add(h);
                        }
                    }
                    if (version.ExtraData.ExtraMonsters != null)
                    {
                        foreach (CombatStatus em in version.ExtraData.ExtraMonsters)
                        {
                            allCombatants.Add(em);
                        }
                    }
                    foreach (CombatStatus s in allCombatants)
                    {                        
                        // Entries whose data item is not a CombatantType, or whose bundle name is
                        // empty, add nothing.
                        CombatantType cType = s.DataItem as CombatantType;
                        if (cType != null && !string.IsNullOrEmpty(cType.BundleName))
                        {
                            string cBundle = cType.BundleName + ".assetBundle";
                            if (!list.Contains(cBundle))
                            {
                                list.Add(cBundle);
                            }
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Runs the base burst check once for each hero's BurstData, in hero order. Both per-column
        /// arrays must have exactly data.Columns entries. Any failed check, or a machine without
        /// ExtraData, returns without touching the result, and a null Heroes list means no hero
        /// bursts are checked.
        /// </summary>
        public override void CheckExtraBursts(SlotsData data, SlotsResult result, MersenneTwister random, int[] reelIndexes,
            bool[] haveExpandingWild, bool triggerMachineBurst = false)
        {
            if (data == null ||
                data.ExtraData == null || 
                result == null ||
                random == null ||
                reelIndexes == null ||
                reelIndexes.Length != data.Columns ||
                haveExpandingWild == null ||
                haveExpandingWild.Length != data.Columns)
                return;

            if (data.ExtraData.Heroes != null)
            {
                foreach (CombatStatus h in data.ExtraData.Heroes)
                {
                    CheckOneBurst(data, result, h.BurstData, random, reelIndexes, haveExpandingWild,
                        triggerMachineBurst);
                }
            }            
        }

        /// <summary>
        /// Lets the base class set the cell's prefab names first. If the cell's symbol resolves to
        /// a combatant with a bundle, the names are rewritten into that combatant's folder. With a
        /// custom hit animation, the hit prefab is "SymbolHit" for the combatant's own symbol, with
        /// "Tall" appended when that symbol is tall, and "SymbolBurstHit" for any other linked
        /// symbol. Win prefabs follow the same pattern with "SymbolWin" and "SymbolBurstWin", and
        /// both tall forms can take "Tall". Example: a tall own symbol of bundle X gets the hit
        /// prefab "Characters/X/SymbolHitTall".
        /// </summary>
        public override void SetOneReelSymbolAnimations(SlotsData data, SlotsSymbolCell cell)
        {
            if (data == null || cell == null || cell.SymbolData == null)
                return;

            base.SetOneReelSymbolAnimations(data, cell);

            if (data.ExtraData == null)
                return;

            CombatStatus boostedSymbol = data.ExtraData.GetStatusFromSymbol(cell.SymbolId);
            if (boostedSymbol == null)
                return;
            CombatantType c = boostedSymbol.DataItem as CombatantType;
            if (c == null || string.IsNullOrEmpty(c.BundleName))
                return;
            string prefix = GetCombatantPathPrefix(c.BundleName);
            // A symbol counts as tall when its Height exceeds one or it carries the Tall
            // enhancement.
            string tallPart = ((cell.SymbolData.Height > 1 || cell.SymbolData.HasEnhancement(SlotsSymbolData.Tall))) ? "Tall" : "";
            string freeHitPrefab = cell.FreeSpinHitPrefabName;
            string winPrefab = cell.AnimPrefabName;
            string sizePart = "";
            if (SlotsService.IsCustomAnimation(cell.SymbolData.HitAnim))
            {
                // Only the combatant's main symbol gets the plain hit name; other symbols that
                // GetStatusFromSymbol links to the same combatant use the burst variants.
                if (cell.SymbolId == boostedSymbol.SymbolId)
                {
                    freeHitPrefab = "SymbolHit" + tallPart + sizePart;
                }
                else
                {
                    freeHitPrefab = "SymbolBurstHit" + sizePart;
                }
                freeHitPrefab = prefix + freeHitPrefab;
            }
            if (SlotsService.IsCustomAnimation(cell.SymbolData.WinAnim))
            {
                if (cell.SymbolId == boostedSymbol.SymbolId)
                {
                    winPrefab = "SymbolWin" + tallPart + sizePart;
                }
                else
                {
                    winPrefab = "SymbolBurstWin" + tallPart + sizePart;
                }
                winPrefab = prefix + winPrefab;
            }
            // Once a combatant is found, every prefab slot is overwritten. Win and tall use the
            // win name, while sticky, respin, free-spin, burst-hit and burst-spawn all share the
            // hit name. A cell without custom animations therefore has the base free-spin hit name
            // and anim name copied across all these slots.
            cell.AnimPrefabName = winPrefab;
            cell.AnimType = SlotsService.GetAnimationTypeIndex(cell.SymbolData.WinAnim);
            cell.TallPrefabName = winPrefab;
            cell.TallAnimType = cell.AnimType;
            cell.StickyPrefabName = freeHitPrefab;
            cell.RespinPrefabName = freeHitPrefab;
            cell.FreeSpinHitPrefabName = freeHitPrefab;
            cell.BurstHitPrefabName = freeHitPrefab;
            cell.BurstSpawnPrefabName = freeHitPrefab;
        }

        protected override int GetWinnerMaxWidth()
        {
            return 3;
        }

        /// <summary>
        /// Rolls for one currency reward scaled by coin value and, on success, adds it to
        /// result.RandomReelSpawnRewards and to either the coin-tray loot or the stickers of
        /// rewardData. Non-currency reward types and coin values under 10 return with nothing. The
        /// chance factor is currentCoinValue times an adjusted multiplier divided by coinsPerDrop.
        /// The multiplier is game.ExtraLootChanceMult, taken as at least 1, raised to the power
        /// max(0, log10(currentCoinValue) - 2).
        /// </summary>
        private void AddRareCurrencyDrop(Game game, User user, SlotsData data, ScratchCardRewardData rewardData,
            SlotsResult result, MersenneTwister random, long coinsPerDrop, long currentCoinValue, RewardType rtype, int rewardItemId,
            bool isSticker = false)
        {
            if (game == null || user == null || data == null || rewardData == null ||
                result == null ||
                random == null)
                return;
            if (rtype != RewardType.Currency)
                return;
            if (currentCoinValue < 10)
                return;
            // coinsPerDrop is raised to at least 10, which keeps the division below from exploding
            // on tiny or zero costs.
            int minWorkerTokenCost = 10;
            if (coinsPerDrop < minWorkerTokenCost)
                coinsPerDrop = minWorkerTokenCost;

            // Example: a coin value of 10000 gives an exponent of 2, so a loot multiplier of 2
            // becomes 4; coin values of 100 or less give exponent 0 and a multiplier of 1.
            double coinValueThreshold = Math.Max(0, Math.Log10(currentCoinValue) - 2);
            float extraLootChanceMult = Math.Max(1f, game.ExtraLootChanceMult);
            double adjustedChanceMult = Math.Pow(extraLootChanceMult, coinValueThreshold);
            double maxRealChanceMult = Math.Max(50, Math.Pow(adjustedChanceMult, 3));
            if (adjustedChanceMult > maxRealChanceMult)
            {
                double extraDivide = Math.Pow(adjustedChanceMult / maxRealChanceMult, .3f);
                adjustedChanceMult = maxRealChanceMult * extraDivide;
            }
            // Continuing the example with coinsPerDrop 100000: 10000 × 4 ÷ 100000 gives a factor
            // of 0.4.
            float chanceFactor = (float)(1f * currentCoinValue * adjustedChanceMult / coinsPerDrop);
            // When random.Next() is a multiple of 10, the factor is multiplied by a random value
            // from 1 up to just under 10, so the example's 0.4 can rise to nearly 4.
            if (random.Next() % 10 == 0)
            {
                chanceFactor *= (float)(1 + random.NextDouble() * 9);
            }
            float viabilityPart = 1f;
            float numDrops = 1f;
            // The drop happens with probability min(1, factor). The example's 0.4 passes only when
            // NextDouble() is at most 0.4, while any factor of 1 or more always passes this check.
            float maxDrops = Math.Min(viabilityPart, chanceFactor);
            if (random.NextDouble() > maxDrops)
            {
                return;
            }
            // Above 1, the whole factor becomes the drop count, so 10 gives 10 drops; at or below
            // 1 the count stays 1.
            if (maxDrops < chanceFactor)
            {
                numDrops = chanceFactor / maxDrops;
            }
            int intDrops = (int)numDrops;
            if (intDrops < 1)
                return;
            long quantityPerDrop = 0;
            // Fewer than four drops give a quantity of random.Next() % intDrops + 1, for example 1
            // to 3 for three drops. Four or more give intDrops / 4 + random.Next() % (intDrops × 3
            // / 4), which for ten drops is 2 plus a remainder modulo 7. Any result below 1 is
            // clamped to 1.
            if (intDrops < 4)
            {
                quantityPerDrop = random.Next() % intDrops + 1;
            }
            else
            {
                quantityPerDrop = intDrops / 4 + random.Next() % (intDrops * 3 / 4);
            }
            if (quantityPerDrop < 1)
                quantityPerDrop = 1;
            RewardEntry currEntry = new RewardEntry()
            {
                RewardType = rtype,
                RewardItemId = rewardItemId,
                RewardAmount = quantityPerDrop
            };
            RewardResult reward = new RewardResult()
            {
                MainRewardEntry = currEntry
            };
            // The list is created on first use, and every successful roll appends to it; only the
            // destination inside rewardData depends on isSticker.
            if (result.RandomReelSpawnRewards == null)
                result.RandomReelSpawnRewards = new List<RewardResult>();
            result.RandomReelSpawnRewards.Add(reward);
            if (!isSticker)
            {
                rewardData.AddCoinTrayLoot(reward);
            }
            else
            {
                rewardData.AddSticker(reward);
            }
        }

        /// <summary>
        /// Takes the base result and, for machines that are not monster slots, sums every currency
        /// quantity it produced into totalDamageCoins. A positive total gives a roll for the first
        /// hero's upgrade currency when its id is above 10, a roll for currency item 1, and one
        /// roll per ExtraLootItems entry. StickyItems entries are rolled on any machine. Every roll
        /// goes through AddRareCurrencyDrop, so each draws from random and can add to
        /// result.RandomReelSpawnRewards. Missing inputs return the base result unchanged.
        /// </summary>
        public override SlotsResult GetResultFromInitialIndexes(int[] initialIndexes, Game game, User user, 
            SlotsData data,
            SlotsVersion version, ScratchCardData card, ScratchCardRewardData rewards,
            Perk perk,
            bool isWinner, 
            MersenneTwister random,
            bool allowRespins = true,
            bool triggerMachineBurst = false)
        {
            SlotsResult result =    base.GetResultFromInitialIndexes(initialIndexes, game, user, 
                                        data,
                                        version, card, rewards,
                                        perk, isWinner, random, 
                                        allowRespins, triggerMachineBurst);
            if (result == null ||
                game == null ||
                user == null ||
                data == null ||
                data.ExtraData == null ||
                version == null ||
                rewards == null ||
                random == null)
                return result;

            SlotsCraftExtraData extra = data.ExtraData;
            long totalDamageCoins = 0;
            if (!extra.IsMonsterSlot() && result.CurrencyQuantities != null)
            {
                foreach (int type in result.CurrencyQuantities.Keys)
                {
                    totalDamageCoins += result.CurrencyQuantities[type];
                }
                if (totalDamageCoins > 0)
                {
                    if (extra.Heroes != null && extra.Heroes.Count > 0 && extra.Heroes[0].DataItem != null)
                    {
                        HeroType h = extra.Heroes[0].DataItem as HeroType;
                        if (h != null && h.UpgradeCurrencyId > 10)
                        {
                            // This roll uses the bet capped at 50000 as its coin value, so bets
                            // above the cap don't raise its chance further.
                            long minBet = Math.Min(50000L, data.CurrentBetAmount);
                            AddRareCurrencyDrop(game, user, data, rewards, result, random,
                            extra.CreditsPerWorkerToken, minBet, RewardType.Currency, h.UpgradeCurrencyId);
                        }
                    }
                    // This roll uses the full current bet and runs whether or not the hero roll
                    // happened.
                    AddRareCurrencyDrop(game, user, data, rewards, result, random,
                        extra.CreditsPerGem, data.CurrentBetAmount, RewardType.Currency, 1);
                }
            }
            

            List<List<SpawnItem>> allExtraSpawnItems = new List<List<SpawnItem>>();

            // Extra loot needs the same conditions as the currency rolls above. Sticky items are
            // added regardless, but totalDamageCoins stays 0 on monster slots and on spins without
            // coins, and AddRareCurrencyDrop ignores coin values under 10. They therefore only
            // produce rewards when at least 10 coins were won.
            if (extra.ExtraLootItems != null && totalDamageCoins > 0 && !extra.IsMonsterSlot())
            {
                allExtraSpawnItems.Add(extra.ExtraLootItems);
            }
            if (extra.StickyItems != null)
            {
                allExtraSpawnItems.Add(extra.StickyItems);
            }

            // Current UTC time as a span since the Unix epoch, compared directly with each item's
            // StartTime and EndTime.
            TimeSpan now = DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0));


            foreach (List<SpawnItem> currList in allExtraSpawnItems)
            {
                // The list's identity decides the destination: entries of StickyItems become
                // stickers, and all other entries become coin-tray loot.
                bool isSticker = (currList == extra.StickyItems);
                foreach (SpawnItem item in currList)
                {
                    // Items with effectively zero chance are skipped, which also keeps the 100 /
                    // Chance division below finite.
                    if (item.Chance < .000000001)
                        continue;
                    // A zero start and a zero end mean the item has no time window. When start is
                    // after end the window wraps: with start 900 and end 100, any time at or after
                    // 900 or at or before 100 passes. When start is before end, now must fall
                    // between them inclusive. Equal non-zero bounds match neither case, so the
                    // item is skipped.
                    if (item.StartTime.TotalSeconds != 0 || item.EndTime.TotalSeconds != 0)
                    {
                        bool validTime = false;
                        if (item.StartTime.TotalSeconds > item.EndTime.TotalSeconds)
                        {
                            if (
                                now.TotalSeconds >= item.StartTime.TotalSeconds ||
                                now.TotalSeconds <= item.EndTime.TotalSeconds)
                            {
                                validTime = true;
                            }
                        }
                        else
                            if (item.StartTime < item.EndTime)
                        {
                            if (now.TotalSeconds >= item.StartTime.TotalSeconds &&
                                now.TotalSeconds <= item.EndTime.TotalSeconds)
                            {
                                validTime = true;
                            }
                        }
                        if (!validTime)
                            continue;
                    }
                    // Chance becomes a coin cost per drop: 0.5 gives 200 and 2 gives 50. A higher
                    // chance therefore means a cheaper drop and a larger chance factor.
                    long coinsPerDrop = (long)(100.0 / item.Chance);
                    AddRareCurrencyDrop(game, user, data, rewards, result, random,
                        coinsPerDrop, totalDamageCoins,
                        item.RewardType, item.RewardItemId, isSticker);
                }
            }
            return result;
        }

        /// <summary>
        /// After the machine data is built, pays for the battle through
        /// SetupSlotMachineService.PayForBattleFinal using the monster's entity id and the heroes'
        /// entity ids. It then resets the user's current monster to 0 and current heroes to an
        /// empty list. Nothing is paid or reset when GetMonster returns null or an entity id below
        /// 1.
        /// </summary>
        public override void AfterCreateAllSlotsData(SlotsData data, User user, Game game, MersenneTwister random)
        {
            if (data == null || user == null || game == null || random == null)
                return;

            if (data.ExtraData == null)
                return;

            SlotsCraftExtraData extra = data.ExtraData;

            int monsterEntityId = 0;
            List<int> heroEntityIds = new List<int>();
            CombatStatus monster = extra.GetMonster();
            if (monster != null)
            {
                monsterEntityId = monster.EntityItemId;
            }

            if (monsterEntityId < 1)
                return;

            // Hero ids are collected in list order, one per hero, with whatever values the heroes
            // hold.
            if (extra.Heroes != null)
            {
                foreach (CombatStatus hero in extra.Heroes)
                {
                    heroEntityIds.Add(hero.EntityItemId);
                }
            }

            SetupSlotMachineService sService = ServiceFactory.GetInstance<SetupSlotMachineService>();
            sService.PayForBattleFinal(game, user, monsterEntityId, heroEntityIds);
            user.CurrentMonsterId = 0;
            user.CurrentHeroes = new List<int>();                        
        }

        /// <summary>
        /// Reports whether any cell in the column's visible window holds a wild symbol. The window
        /// starts at startIndex, and each position is reduced with MathUtils.ModdedIntValue against
        /// the reel length. An invalid column or an empty reel gives false.
        /// </summary>
        private bool HaveWildInColumn(SlotsData data, int column, int startIndex)
        {
            if (data == null || data.Reels == null || column < 0 || column >= data.Reels.Length ||
                data.Reels[column] == null || data.Reels[column].Count < 1)
                return false;
            for (int j = 0; j < data.GetColumnHeight(column); j++)
            {
                int ind = MathUtils.ModdedIntValue(startIndex + j, data.Reels[column].Count);

                SlotsSymbolCell currSymbol = data.Reels[column][ind];
                if (currSymbol != null &&
                    IsWildSymbol(currSymbol.SymbolId))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ages every overlay cell once per call. Sticky overlays, those with MaxStickySpins above
        /// 0, lose one spin and are removed when none remain, so 3 sticky spins survive two calls
        /// and go on the third. Match-limited overlays lose one match only if WasMatchedThisSpin is
        /// set, and are removed once MatchesLeft drops below 1, so 2 matches need two matched
        /// spins. The flag is cleared as it is consumed.
        /// </summary>
        protected override void UpdateOverlays(User user, Game game, SlotsData data, ScratchCardRewardData rewards, 
            SlotsResult result, MersenneTwister random)
        {
            if (user == null ||
                game == null ||
                data == null ||
                rewards == null ||
                result == null)
                return;
            if (data.OverlaysRowCol == null)
                return;
            for (int j = 0; j < data.OverlaysRowCol.GetLength(0); j++)
            {
                for (int i = 0; i < data.OverlaysRowCol.GetLength(1); i++)
                {
                    SlotsSymbolCell sym = data.OverlaysRowCol[j, i];
                    if (sym == null)
                        continue;
                    // An overlay removed for running out of sticky spins skips the match
                    // bookkeeping below.
                    if (sym.MaxStickySpins > 0)
                    {
                        sym.StickySpinsLeft--;
                        if (sym.StickySpinsLeft < 1)
                        {
                            data.OverlaysRowCol[j, i] = null;
                            continue;
                        }
                    }
                    if (sym.MaxMatches > 0)
                    {
                        if (sym.WasMatchedThisSpin)
                        {
                            sym.MatchesLeft--;
                            sym.WasMatchedThisSpin = false;
                            // For a cell taller than one row, other cells in the same column with
                            // the same symbol id that were also matched this spin lose a match now
                            // and have their flag cleared. When the outer loop later reaches them
                            // they don't lose a second match, but their removal is still checked.
                            if (sym.Height != 1)
                            {
                                for (int k = 0; k < data.OverlaysRowCol.GetLength(0); k++)
                                {
                                    SlotsSymbolCell sym2 = data.OverlaysRowCol[k, i];
                                    if (sym2 == null)
                                        continue;
                                    if (sym2 == sym)
                                        continue;
                                    if (sym2.SymbolId != sym.SymbolId)
                                        continue;
                                    if (!sym2.WasMatchedThisSpin)
                                        continue;
                                    sym2.MatchesLeft--;
                                    sym2.WasMatchedThisSpin = false;
                                }
                            }
                        }
                    }

                    if (sym.MaxMatches > 0 && sym.MatchesLeft < 1)
                    {
                        data.OverlaysRowCol[j, i] = null;
                    }
                }
            }
        }

        /// <summary>
        /// Tells whether a cell is already taken, treating null data as taken. It first looks for
        /// another initial overlay at initialOverlay's position, then for any newOverlays entry at
        /// that position, then for a filled OverlaysRowCol cell at row and col. Indexes outside the
        /// grid count as free in that last check. PlaceInitialOverlays passes null for newOverlays
        /// and initialOverlay, so only the grid check applies there.
        /// </summary>
        protected bool HaveOverlayInRowCol(SlotsData data, List<SlotsOverlay> newOverlays,
            SlotsOverlay initialOverlay, int row, int col)
        {
            if (data == null)
                return true;
            if (data.InitialOverlays != null && initialOverlay != null)
            {
                foreach (SlotsOverlay o in data.InitialOverlays)
                {
                    if (o == initialOverlay)
                        continue;
                    if (o.Row == initialOverlay.Row &&
                        o.Column == initialOverlay.Column)
                        return true;
                }
            }
            if (newOverlays != null)
            {
                foreach (SlotsOverlay o in newOverlays)
                {
                    if (o.Row == initialOverlay.Row &&
                        o.Column == initialOverlay.Column)
                        return true;
                }
            }
            if (data.OverlaysRowCol != null)
            {
                if (row >= 0 &&
                    row < data.OverlaysRowCol.GetLength(0) &&
                    col >= 0 &&
                    col < data.OverlaysRowCol.GetLength(1) &&
                    data.OverlaysRowCol[row, col] != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Picks each column's stopping index for a spin. BeforeSpinReelsUpdate runs first, combo
        /// payout mode forces a winning spin, and the base pick is then adjusted only in monster
        /// battles. SpellService processes reel spells, and tall spell-burst symbols claim free
        /// columns as new overlay columns. Frozen columns keep their current index, and columns
        /// with a triggered reel spell are positioned to show appended symbols. New overlay columns
        /// finally move to a safe index. Later steps overwrite earlier ones for the same column.
        /// </summary>
        public override int[] GetRandomReelIndexes(User user, Game game, SlotsData data, MersenneTwister random, bool isWinner,
            bool forceFreeSpins = false, bool forceBonus = false, bool forceMachineBurst = false)
        {
            BeforeSpinReelsUpdate(user, game, data, random);
            if (data != null && data.ExtraData != null && data.ExtraData.InComboPayoutMode())
            {
                isWinner = true;
            }
            int[] initialReelIndexes = base.GetRandomReelIndexes(user, game, data, random, isWinner, forceFreeSpins, forceBonus,
                forceMachineBurst);
            if (user == null || game == null || data == null ||
                data.ExtraData == null || data.ExtraData.Monsters == null || data.ExtraData.Monsters.Count < 1)
                return initialReelIndexes;
            if (data.Reels == null || initialReelIndexes.Length < data.Columns)
                return initialReelIndexes;
            SpellService sService = ServiceFactory.GetInstance<SpellService>();
            sService.ProcessReelSpells(user, game, data, random);

            // NewOverlayColumns is rebuilt on every battle spin, so columns chosen on an earlier
            // spin don't carry over.
            data.NewOverlayColumns = new bool[data.Columns];
            bool[] columnHasOverlay = new bool[data.Columns];
            // A column starts as a candidate only if its frozen counter is below 1. With no
            // FrozenReelSpins array no column is a candidate, and the loop stops at the shorter of
            // the array and Columns.
            if (data.ExtraData.FrozenReelSpins != null)
            {
                for (int i = 0; i < data.ExtraData.FrozenReelSpins.Length && i < data.Columns; i++)
                {
                    columnHasOverlay[i] = (data.ExtraData.FrozenReelSpins[i] < 1);
                }
            }
            // Any overlay in the column's visible rows removes it from the candidates.
            if (data.OverlaysRowCol != null)
            {
                for (int i = 0; i < data.OverlaysRowCol.GetLength(1); i++)
                {
                    for (int j = 0; j < data.GetColumnHeight(i); j++)
                    {
                        if (data.OverlaysRowCol[j, i] != null)
                        {
                            columnHasOverlay[i] = false;
                            break;
                        }
                    }
                }
            }
            List<int> emptyOverlayColumns = new List<int>();
            for (int i = 0; i < data.Columns; i++)
            {
                if (columnHasOverlay[i])
                {
                    emptyOverlayColumns.Add(i);
                }
            }
            if (data.ExtraData.SpellBursts != null)
            {
                foreach (SlotsBurstData burstData in data.ExtraData.SpellBursts)
                {
                    SlotsSymbolData mainSymbolData = data.GetSymbolDataById(burstData.SpawnSymbolId);
                    if (mainSymbolData == null)
                        continue;
                    // Burst symbols that occupy a single short cell, with height and stack size at
                    // most 1 and no Tall enhancement, claim no columns.
                    if (mainSymbolData.Height <= 1 &&
                        mainSymbolData.StackSize <= 1 &&
                        !mainSymbolData.HasEnhancement(
                            SlotsSymbolData.Tall))
                        continue;
                    int maxSpawnCount = burstData.MaxWildSpawnCount;
                    // Each burst draws up to MaxWildSpawnCount columns at random and removes each
                    // one from the pool. Bursts therefore never share a column and stop claiming
                    // once the pool is empty. Example: with a pool of {0, 2, 4} and a count of 2,
                    // two of those three columns are marked.
                    for (int i = 0; i < burstData.MaxWildSpawnCount; i++)
                    {
                        if (emptyOverlayColumns.Count > 0)
                        {
                            int colIndex = emptyOverlayColumns[random.Next() % emptyOverlayColumns.Count];
                            emptyOverlayColumns.Remove(colIndex);
                            if (colIndex >= 0 && colIndex < data.Columns)
                            {
                                data.NewOverlayColumns[colIndex] = true;
                            }
                        }
                    }
                }
            }            
            // Frozen columns reuse CurrReelIndexes, so their shown symbols don't change this spin.
            if (data.ExtraData.FrozenReelSpins != null && data.CurrReelIndexes != null)
            {
                for (int i = 0; i < data.Columns && i < data.ExtraData.FrozenReelSpins.Length &&
                    i < data.CurrReelIndexes.Length; i++)
                {
                    if (data.ExtraData.FrozenReelSpins[i] > 0)
                    {
                        initialReelIndexes[i] = data.CurrReelIndexes[i];
                    }
                }
            }
            for (int currColumn = 0; currColumn < data.Columns; currColumn++)
            {
                // Appended symbols flagged ExtraSymbol sit after the last ordinary symbol, so the
                // scan runs backwards to find where they begin. If none are appended, or every
                // cell is extra, the index is set to the last cell.
                if (data.ExtraData.ReelSpellsTriggered[currColumn])
                {
                    int lastNonExtraIndex = -1;
                    for (int i = data.Reels[currColumn].Count - 1; i >= 0; i--)
                    {
                        SlotsSymbolCell scell = data.Reels[currColumn][i];
                        if (scell.ExtraSymbol)
                            continue;
                        lastNonExtraIndex = i;
                        break;
                    }
                    if (lastNonExtraIndex < 0 || lastNonExtraIndex == data.Reels[currColumn].Count - 1)
                    {
                        initialReelIndexes[currColumn] = data.Reels[currColumn].Count - 1;
                        continue;
                    }
                    // Otherwise the start lands on the first extra cell or up to height minus
                    // extra-count positions earlier. Example: 20 cells with the last ordinary one
                    // at 16 leave 3 extras; with height 5, validLowerIndexes is 2, so the start is
                    // 17 or 16 and either window contains cells 17 to 19. When the extras fill the
                    // height or more, the start is the first extra.
                    int columnHeight = data.GetColumnHeight(currColumn);
                    int extraPartSize = (data.Reels[currColumn].Count - 1) - lastNonExtraIndex;                                            
                    int validLowerIndexes = columnHeight - extraPartSize;                                                            
                    int minIndexToShow = lastNonExtraIndex + 1;
                    if (validLowerIndexes > 0)
                    {
                        minIndexToShow -= random.Next() % validLowerIndexes;
                    }
                    initialReelIndexes[currColumn] = minIndexToShow;                    
                }
            }
            // This step runs last, so a new overlay column gets a safe start even over a frozen or
            // spell-chosen index.
            for (int currColumn = 0; currColumn < data.Columns; currColumn++)
            {
                if (!data.NewOverlayColumns[currColumn])
                    continue;
                initialReelIndexes[currColumn] = GetSafeReelIndex(data, currColumn, initialReelIndexes[currColumn], random);
            }
            return initialReelIndexes;
        }


        /// <summary>
        /// Only recomputes the combo meter for the data; the other parameters are not read.
        /// </summary>
        public override void SetupGameSpecificData(User user, Game Game, SlotsData data, SlotsVersion version,
            MersenneTwister random)
        {
            ComboService cService = ServiceFactory.GetInstance<ComboService>();
            cService.SetComboMeter(data);
        }

        /// <summary>
        /// Collects every start index whose visible window of column-height cells, reduced with
        /// ModdedIntValue against the reel length, contains no bonus symbol, no cell with Height
        /// other than 1 and no Tall symbol. One of them is returned at random. With no safe start,
        /// or invalid arguments, the given index is returned unchanged.
        /// </summary>
        protected int GetSafeReelIndex(SlotsData data, int column, int currIndex, MersenneTwister random)
        {
            if (data == null ||
                random == null ||
                column < 0 ||
                column >= data.Columns ||
                data.Reels == null ||
                data.Reels.Length <= column ||
                data.Reels[column] == null)
                return currIndex;
            List<int> safeIndexes = new List<int>();

            int columnHeight = data.GetColumnHeight(column);
            for (int i = 0; i < data.Reels[column].Count; i++)
            {
                bool isSafeOption = true;
                for (int j = 0; j < columnHeight; j++)
                {
                    int index = MathUtils.ModdedIntValue(i + j, data.Reels[column].Count);

                    SlotsSymbolCell cell = data.Reels[column][index];
                    if (IsBonusSymbolId(cell.SymbolId) ||
                        cell.Height != 1 ||
                        (cell.SymbolData != null && cell.SymbolData.HasEnhancement(SlotsSymbolData.Tall)))
                    {
                        isSafeOption = false;
                    }
                }
                if (isSafeOption)
                {
                    safeIndexes.Add(i);
                }
            }
            if (safeIndexes.Count > 0)
            {
                return safeIndexes[random.Next() % safeIndexes.Count];
            }
            return currIndex;
        }

        /// <summary>
        /// Applies the combo multiplier and, for damage lines, resistance and attack multipliers,
        /// but only while at least one monster exists. Without a monster the line is left as it is
        /// and the base rescale is skipped too. Non-damage lines get only the combo step and return
        /// before the base call.
        /// </summary>
        protected override void RescaleFinalLineAmount(Game game, SlotsData data, SlotsFinalPayoutOnLine finalLine)
        {
            if (data == null ||
                finalLine == null ||
                data.ExtraData == null || data.ExtraData.Monsters == null
                || data.ExtraData.Monsters.Count < 1)
                return;

            // A multiplier of 1 or less leaves the amount as it is, and only reward types accepted
            // by IsBasePayoutRewardType are multiplied.
            if (data.ExtraData.ComboMeterPayoutMutiplier > 1 && IsBasePayoutRewardType(finalLine.RewardType))
            {
                finalLine.RewardAmount *= data.ExtraData.ComboMeterPayoutMutiplier;
            }

            if (finalLine.RewardType != RewardType.Damage)
                return;
            int rewardId = finalLine.RewardItemId;

            // Damage type ids below 1 are read as type 1 for the resistance and attack lookups.
            if (rewardId < 1)
                rewardId = 1;
            SpellService sService = ServiceFactory.GetInstance<SpellService>();
            CombatStatus monster = data.ExtraData.Monsters[0];

            // Heroes owning any symbol on the line become the casters, each listed once however
            // many of its symbols appear.
            if (finalLine.Symbols != null && data.ExtraData.Heroes != null)
            {
                List<CombatStatus> heroCasters = new List<CombatStatus>();
                foreach (int id in finalLine.Symbols)
                {
                    foreach (CombatStatus cs in data.ExtraData.Heroes)
                    {
                        if (cs.OwnsSymbol(id) && !heroCasters.Contains(cs))
                        {
                            heroCasters.Add(cs);
                        }
                    }
                }
                // The multiplier starts at the monster's resistance to the line's damage type, and
                // at 0 or below no caster factors are applied. Each caster multiplies in its
                // attack multiplier. Each of its attack spells of a different damage type
                // multiplies in max(0.1, Amount) × the monster's resistance to that type, when
                // that resistance is not 1.
                double damageMult = sService.GetResistance(game, monster, rewardId);
                if (finalLine.ExtraWinTypes == null)
                    finalLine.ExtraWinTypes = new List<int>();
                if (damageMult > 0)
                {
                    foreach (CombatStatus caster in heroCasters)
                    {
                        damageMult *= sService.GetAttackMult(game, caster, rewardId);
                        if (caster.AttackMults != null)
                        {
                            foreach (BaseSpell spell in caster.AttackMults)
                            {
                                // Every positive damage type seen on a caster's spells is recorded
                                // once in ExtraWinTypes, including the line's own type.
                                if (spell.DamageElementType > 0
                                    && !finalLine.ExtraWinTypes.Contains(spell.DamageElementType))
                                {
                                    finalLine.ExtraWinTypes.Add(spell.DamageElementType);
                                }
                                if (spell.DamageElementType == rewardId)
                                    continue;//already managed by previous call
                                double res = sService.GetResistance(game, monster, spell.DamageElementType);
                                if (res != 1)
                                {
                                    damageMult *= (Math.Max(.1f, spell.Amount) * res);
                                }
                            }
                        }
                    }
                }
                // Changes within 0.05 of 1 are ignored. Example: resistance 1.5 and one caster
                // with attack multiplier 2 give 3, turning 100 into 300, while a combined 1.03
                // leaves 100 unchanged. Casting to long drops fractions.
                if (Math.Abs(damageMult - 1) > .05f)
                {
                    finalLine.RewardAmount = (long)(finalLine.RewardAmount * damageMult);
                }
            }
            else
            {
                // Without line symbols or heroes, only the resistance is applied, with no 0.05
                // tolerance.
                double damageMult = sService.GetResistance(game, monster, rewardId);
                finalLine.RewardAmount = (long)(finalLine.RewardAmount * damageMult);
            }
            base.RescaleFinalLineAmount(game, data, finalLine);
        }

        /// <summary>
        /// Frozen columns get a spin distance of 0 on top of the base distances, consistent with
        /// GetRandomReelIndexes and GetNudgedIndexes keeping their indexes.
        /// </summary>
        public override int[] GetReelSpinDistances(SlotsData data, MersenneTwister random)
        {
            int[] distances = base.GetReelSpinDistances(data, random);
            if (data == null || data.ExtraData == null || random == null)
                return distances;
            if (data.ExtraData.FrozenReelSpins != null && distances != null)
            {
                for (int i = 0; i < data.Columns && i < data.ExtraData.FrozenReelSpins.Length &&
                    i < distances.Length; i++)
                {
                    if (data.ExtraData.FrozenReelSpins[i] > 0)
                    {
                        distances[i] = 0;
                    }
                }
            }
            return distances;
        }


        /// <summary>
        /// After the base nudge, frozen columns are put back to their initial index, so a nudge
        /// can't move a frozen reel.
        /// </summary>
        public override int[] GetNudgedIndexes(SlotsData data, int[] initialIndexes)
        {
            int[] indexes = base.GetNudgedIndexes(data, initialIndexes);
            if (data == null || data.ExtraData == null || data.ExtraData.FrozenReelSpins == null || indexes == null)
                return indexes;
            for (int i = 0; i < indexes.Length && i < data.ExtraData.FrozenReelSpins.Length &&
                i < data.Columns; i++)
            {
                if (data.ExtraData.FrozenReelSpins[i] > 0)
                {
                    indexes[i] = initialIndexes[i];
                }
            }
            
            return indexes;
        }

        /// <summary>
        /// Gives each hero one mana tick per visible cell showing its SymbolId, scanning each
        /// column from its index in result.ReelIndexes. A matching cell taller than one row ticks
        /// once and ends the scan of that column. Example: a hero symbol in two short rows of one
        /// column and one row of another gives three ticks.
        /// </summary>
        private void UpdateHeroMana(SlotsData data, SlotsResult result)
        {
            if (data == null || data.ExtraData == null || data.ExtraData.Heroes == null ||
                result == null || result.ReelIndexes == null ||
                result.ReelIndexes.Length < data.Columns || data.Reels == null ||
                data.Reels.Length < data.Columns)
                return;
            foreach (CombatStatus hero in data.ExtraData.Heroes)
            {
                for (int i = 0; i < data.Columns; i++)
                {
                    if (data.Reels[i] == null || data.Reels[i].Count < 1)
                        continue;
                    for (int j = 0; j < data.GetColumnHeight(i); j++)
                    {
                        int ind = MathUtils.ModdedIntValue(result.ReelIndexes[i] + j, data.Reels[i].Count);
                        SlotsSymbolCell cell = data.Reels[i][ind];
                        if (cell != null)
                        {
                            if (hero.SymbolId == cell.SymbolId)
                            {
                                hero.RegenerateManaTick();
                                if (cell.Height > 1)
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every monster gets one mana tick per call, whatever the reels show.
        /// </summary>
        private void UpdateMonsterMana(SlotsData data)
        {
            if (data == null || data.ExtraData == null || data.ExtraData.Monsters == null)
                return;
            foreach (CombatStatus m in data.ExtraData.Monsters)
            {
                m.RegenerateManaTick();
            }
        }

        /// <summary>
        /// Adds the machine's SpellBursts to result.CurrentBursts before the base burst setup runs,
        /// then resets AlreadyShown on every listed burst, including those the base added. Because
        /// the loop assigns through the iteration variable, SlotsBurstData is a class, so the reset
        /// also reaches the same objects in ExtraData.SpellBursts.
        /// </summary>
        public override void SetupBurstResults(SlotsData data, SlotsResult result, MersenneTwister random,
            int[] reelIndexes, bool[] haveExpandingWild, bool triggerMachineBurst = false)
        {
            if (data != null && data.ExtraData != null && data.ExtraData.SpellBursts != null)
            {
                if (result.CurrentBursts == null)
                    result.CurrentBursts = new List<SlotsBurstData>();
                foreach (SlotsBurstData sbd in data.ExtraData.SpellBursts)
                {
                    result.CurrentBursts.Add(sbd);
                }
            }
            base.SetupBurstResults(data, result, random, reelIndexes, haveExpandingWild, triggerMachineBurst);
            if (result.CurrentBursts != null)
            {
                foreach (SlotsBurstData sbd in result.CurrentBursts)
                {
                    sbd.AlreadyShown = false;
                }
            }
        }

        /// <summary>
        /// Swaps in a queued ReplacementMonster when a current monster exists. The monster list is
        /// cleared to hold only the replacement, and the queue is emptied so the swap happens once.
        /// Initial overlays are then placed again for the new monster.
        /// </summary>
        public void UpdateReplacementMonster(User user, Game game, SlotsData data, MersenneTwister random)
        {
            if (user == null || game == null || data == null || data.ExtraData == null || random == null)
                return;
            CombatStatus monster = data.ExtraData.GetMonster();        
            if (monster != null && data.ExtraData.ReplacementMonster != null)
            {
                data.ExtraData.Monsters.Clear();
                data.ExtraData.Monsters.Add(data.ExtraData.ReplacementMonster);
                data.ExtraData.ReplacementMonster = null;

                PlaceInitialOverlays(user, game, data, random);
            }
        }

        /// <summary>
        /// Rebuilds InitialOverlays for the first monster from its InitialReelSymbol spell, which
        /// needs Duration or Amount of at least 1 and non-empty Counts. For each column,
        /// sData.GetCount gives how many overlays to place, each on a distinct random row without
        /// an overlay. Each cell lasts Amount matches, truncated to int, and Duration sticky spins,
        /// counted down by UpdateOverlays. Example: Amount 2 and Duration 0 give a cell removed
        /// after two matched spins with no spin limit.
        /// </summary>
        public override void PlaceInitialOverlays(User user, Game game, SlotsData data, MersenneTwister random)
        {
            if (user == null || game == null || data == null ||
                    data.ExtraData == null || data.ExtraData.Monsters == null
                    || data.ExtraData.Monsters.Count < 1 || random == null)
                return;
            // The list is reset before the early returns below, so a monster without a usable
            // spell leaves it empty.
            data.InitialOverlays = new List<SlotsOverlay>();

            CombatStatus monster = data.ExtraData.Monsters[0];
            if (monster.InitialReelSymbolId < 1)
                return;

            SlotsSymbolData sData = data.GetSymbolDataById(monster.InitialReelSymbolId);
            if (sData == null)
                return;
            MonsterType mSlotManager = monster.DataItem as MonsterType;
            if (mSlotManager == null)
                return;
            List<MonsterSpell> mChildren = mSlotManager.GetChildListCopy<MonsterSpell>();
            if (mChildren == null)
                return;

            MonsterSpell initialReelSpell = (from x in mChildren where x.EffectType == SpellEffectType.InitialReelSymbol select x).FirstOrDefault();
            if (initialReelSpell == null ||
                ((initialReelSpell.Duration < 1 && initialReelSpell.Amount < 1) || string.IsNullOrEmpty(initialReelSpell.Counts)))
                return;

            for (int x = 0; x < data.Columns; x++)
            {
                int count = sData.GetCount(x);
                if (count < 1)
                    continue;
                List<int> rowOptions = new List<int>();
                for (int y = 0; y < data.GetColumnHeight(x); y++)
                {
                    if (HaveOverlayInRowCol(data, null, null, y, x))
                        continue;
                    rowOptions.Add(y);
                }
                // Placement stops early when a column runs out of free rows, so a count of 3 with
                // 2 free rows places 2.
                for (int i = 0; i < count && rowOptions.Count > 0; i++)
                {
                    int rowIndex = random.Next() % rowOptions.Count;
                    int row = rowOptions[rowIndex];
                    rowOptions.RemoveAt(rowIndex);

                    SlotsOverlay s1 = new SlotsOverlay();                    
                    SlotsSymbolCell s2 = new SlotsSymbolCell(sData);
                    s1.SymbolCell = s2;
                    s2.MaxMatches = (int)initialReelSpell.Amount;
                    s2.MatchesLeft = s2.MaxMatches;
                    s2.MaxStickySpins = initialReelSpell.Duration;
                    s2.StickySpinsLeft = s2.MaxStickySpins;
                    // Animations are set before the cell is stored, so it carries the monster's
                    // prefab names from its first display.
                    SetOneReelSymbolAnimations(data, s2);

                    s1.Row = row;
                    s1.Column = x;
                    s1.IsInitialCell = true;
                    if (data.InitialOverlays == null)
                        data.InitialOverlays = new List<SlotsOverlay>();
                    data.InitialOverlays.Add(s1);

                    // Each overlay is written both to InitialOverlays and into the OverlaysRowCol
                    // grid, where later HaveOverlayInRowCol checks see the row as taken.
                    data.OverlaysRowCol[row, x] = s2;
                }
            }
        }

        /// <summary>
        /// Prepares the battle state at the start of each spin, in a fixed order. SpellService's
        /// before-spin update runs first, then every sticker is removed and the replacement monster
        /// is swapped in, which re-places initial overlays. Extra reel symbols are then removed and
        /// the combo meter is recomputed. StolenItems is cleared last, so FinalResultsUpdate only
        /// adds items recorded after this point.
        /// </summary>
        public void BeforeSpinReelsUpdate(User user, Game game, SlotsData data, MersenneTwister random)
        {
            if (data == null || data.ExtraData == null)
                return;
            SpellService sService = ServiceFactory.GetInstance<SpellService>();
            sService.UpdateBeforeSpin(user, game, data, random);
            RemoveStickers(data);
            UpdateReplacementMonster(user, game, data, random);
            RemoveExtraReelSymbols(data);
            ComboService cService = ServiceFactory.GetInstance<ComboService>();
            cService.SetComboMeter(data);
            data.ExtraData.StolenItems = null;
        }

        /// <summary>
        /// Detaches stickers from every reel cell, skipping null columns; FinalResultsUpdate
        /// attaches new ones.
        /// </summary>
        protected void RemoveStickers(SlotsData data)
        {
            if (data == null ||
                data.Reels == null)
                return;
            foreach (List<SlotsSymbolCell> xSlice in data.Reels)
            {
                if (xSlice == null)
                    continue;
                foreach (SlotsSymbolCell s in xSlice)
                {
                    s.Sticker = null;
                }
            }
        }

        /// <summary>
        /// After the base handling, copies currency and damage lines into separate reward lists and
        /// per-item totals, leaving other reward types to the base. Currency lines add to
        /// CurrencyRewards and CurrencyQuantities, which GetResultFromInitialIndexes sums for its
        /// drops. Damage lines add to DamageRewards and DamageQuantities, creating them when null,
        /// and mark the item in HadDamageAttack for AfterSpinReelsUpdate. Example: two currency
        /// lines of item 3 paying 50 and 20 leave CurrencyQuantities[3] at 70.
        /// </summary>
        protected override void GetFinalPayoutLineResults(SlotsData data, SlotsResult result, SlotsFinalPayoutOnLine fpl)
        {
            base.GetFinalPayoutLineResults(data, result, fpl);
            if (data == null || result == null || fpl == null)
                return;
            if (fpl.RewardType == RewardType.Currency)
            {
                RewardEntry newEntry = new RewardEntry();
                newEntry.RewardType = RewardType.Currency;
                newEntry.RewardItemId = fpl.RewardItemId;
                newEntry.RewardAmount = fpl.RewardAmount;

                result.CurrencyRewards.Add(newEntry);
                // The key is seeded with 0 so the += below works for the first line of an item.
                if (!result.CurrencyQuantities.ContainsKey(fpl.RewardItemId))
                {
                    result.CurrencyQuantities[fpl.RewardItemId] = 0;
                }
                result.CurrencyQuantities[fpl.RewardItemId] += fpl.RewardAmount;
            }
            else
                if (fpl.RewardType == RewardType.Damage)
            {
                RewardEntry newEntry = new RewardEntry();
                newEntry.RewardType = RewardType.Damage;
                newEntry.RewardItemId = fpl.RewardItemId;
                newEntry.RewardAmount = fpl.RewardAmount;

                result.DamageRewards.Add(newEntry);
                if (result.DamageQuantities == null)
                    result.DamageQuantities = new Dictionary<int, long>();
                if (result.HadDamageAttack == null)
                    result.HadDamageAttack = new Dictionary<int, bool>();
                if (!result.DamageQuantities.ContainsKey(fpl.RewardItemId))
                {
                    result.DamageQuantities[fpl.RewardItemId] = 0;
                }
                result.DamageQuantities[fpl.RewardItemId] += fpl.RewardAmount;
                if (!result.HadDamageAttack.ContainsKey(fpl.RewardItemId))
                {
                    result.HadDamageAttack[fpl.RewardItemId] = true;
                }
            }
        }

        /// <summary>
        /// Resolves one combat turn after the reels settle. The turn counter rises, and
        /// SpellService processes combatant spells and its after-spin update before damage is
        /// summed. Damage is split among living monsters, the first monster strikes the player
        /// through its symbols, and defeat of either side ends the fight. Mana, cast flags,
        /// frozen-reel counters and combo turns then advance. A monster whose health fraction falls
        /// to its ReplacePercent queues the next extra monster, which BeforeSpinReelsUpdate swaps
        /// in on the next spin.
        /// </summary>
        protected override void AfterSpinReelsUpdate(User user, Game game, ScratchCardData card, SlotsData data,
            SlotsVersion version, ScratchCardRewardData rewards,
            SlotsResult result, MersenneTwister random)
        {
            if (user == null ||
                game == null ||
                data == null ||
                rewards == null ||
                result == null ||
                data.ExtraData == null)
                return;
            SlotsCraftExtraData extra = data.ExtraData;
            extra.CombatTurns++;
            SpellService sService = ServiceFactory.GetInstance<SpellService>();
            sService.ProcessCombatantSpells(user, game, data, random);
            sService.UpdateAfterSpin(user, game, data, random);

            long totalDamage = 0;
            if (result.DamageQuantities != null)
            {
                foreach (int spellId in result.DamageQuantities.Keys)
                {
                    totalDamage += result.DamageQuantities[spellId];
                }
            }
            CombatStatus monster = extra.GetMonster();
            // An invulnerable monster hit by any damage line takes nothing this turn and spends
            // one invulnerable charge; a turn without HadDamageAttack entries spends none.
            if (monster != null && result.HadDamageAttack != null && result.HadDamageAttack.Keys.Count > 0)
            {
                if (monster.IsInvulnerable(data))
                {
                    totalDamage = 0;
                    monster.UseInvulnerableCharge(data);
                    result.DamageQuantities = new Dictionary<int, long>();
                }
            }
            bool playerDead = false;
            List<CombatStatus> aliveMonsters = new List<CombatStatus>();
            
            if (monster != null)
            {
                foreach (CombatStatus m in extra.Monsters)
                {
                    if (m.CurrHealth > 0)
                    {
                        aliveMonsters.Add(m);
                    }
                }
                // Damage is split across the living monsters in passes, each taking
                // remainingDamage / count plus remainingDamage % count. Example: 10 damage on
                // three monsters deals 4, 3 and 3 in one pass.
                if (totalDamage > 0)
                {
                    int safeCount = 0;
                    long remainingDamage = totalDamage;
                    while (aliveMonsters.Count > 0 && remainingDamage > 0)
                    {
                        safeCount++;
                        long baseDamage = remainingDamage / aliveMonsters.Count;
                        for (int i = 0; i < aliveMonsters.Count; i++)
                        {
                            long dmg = baseDamage + remainingDamage % aliveMonsters.Count;
                            CombatStatus aliveMonster = aliveMonsters[i];
                            remainingDamage -= dmg;
                            aliveMonster.RemoveHealth(data, dmg);
                        }
                        // safeCount caps the splitting at 9 passes.
                        if (aliveMonsters.Count < 1 || remainingDamage < 1 || safeCount >= 9)
                            break;
                    }
                    // A full-width win line is a damage line whose Indexes cover every column.
                    bool haveWinLine = false;
                    if (result != null && result.FinalPayoutLines != null)
                    {
                        foreach (SlotsFinalPayoutOnLine fpl in result.FinalPayoutLines)
                        {
                            if (fpl.RewardType != RewardType.Damage)
                                continue;
                            if (fpl.Indexes != null && fpl.Indexes.Length == data.Columns)
                            {
                                haveWinLine = true;
                                break;
                            }
                        }
                    }
                    // LuckRollTimes grows by 1 plus random.Next() % 3 when damage is under 5× the
                    // bet and either no full-width damage line landed or damage is under the bet;
                    // otherwise it resets to 0. Example with a bet of 100: 80 damage on a
                    // full-width line grows it, 300 on such a line resets it, and 600 without one
                    // resets it. Turns with no damage leave it unchanged.
                    if ((!haveWinLine || totalDamage < data.CurrentBetAmount) && 
                        (totalDamage < 5 * data.CurrentBetAmount))
                    {
                        extra.LuckRollTimes++;
                        extra.LuckRollTimes += random.Next() % 3;
                    }
                    else
                    {
                        extra.LuckRollTimes = 0;
                    }
                }
                // With no player status the fight stops at once, skipping the monster attack,
                // mana, cast-flag, frozen-reel, replacement and combo updates below.
                if (extra.PlayerStatus == null)
                {
                    extra.StopMonsterFight = true;
                    return;
                }
                // Monster damage and its attack flag are reset every turn before being counted
                // again.
                extra.CurrentMonsterDamage = 0;
                extra.MonsterTriedToAttack = false;
                result.DamageSymbols = new List<SlotsSymbolCell>[data.Columns];
                // A rooted monster doesn't attack, and DamageSymbols stays an array of null lists
                // for that turn.
                if (!monster.IsRooted(data))
                {
                    for (int i = 0; i < data.Columns; i++)
                    {
                        result.DamageSymbols[i] = new List<SlotsSymbolCell>();
                    }
                    for (int i = 0; i < data.Columns; i++)
                    {
                        // Columns showing an expanding wild, and cells under an overlay, can't
                        // carry a monster attack.
                        if (result.ExpandingWildIndexes != null && result.ExpandingWildIndexes.Length > i &&
                            result.ExpandingWildIndexes[i] >= 0)
                            continue;
                        for (int j = 0; j < data.GetColumnHeight(i); j++)
                        {
                            if (data.OverlaysRowCol != null && j < data.OverlaysRowCol.GetLength(0) &&
                                i < data.OverlaysRowCol.GetLength(1) && data.OverlaysRowCol[j, i] != null)
                                continue;
                            if (result.ExpandingWildIndexes != null && result.ExpandingWildIndexes.Length > i &&
                                result.ExpandingWildIndexes[i] >= 0)
                                continue;
                            int ind = MathUtils.ModdedIntValue(result.ReelIndexes[i] + j, data.Reels[i].Count);
                            SlotsSymbolCell currSymCell = data.Reels[i][ind];
                            // Each visible cell with symbol id 81 adds the first monster's
                            // MonsterDamagePerHit, at least 1, and is recorded in DamageSymbols.
                            // Example: three such cells with a per-hit value of 0 deal 3.
                            if (currSymCell != null && currSymCell.SymbolId == 81)
                            {
                                extra.CurrentMonsterDamage += Math.Max(1, extra.Monsters[0].MonsterDamagePerHit);
                                extra.MonsterTriedToAttack = true;
                                result.DamageSymbols[i].Add(currSymCell);
                            }
                        }
                    }
                    // Damage reaches the player and TotalMonsterDamage only outside combo payout
                    // mode and while the player isn't invulnerable. Otherwise, an invulnerable
                    // player outside combo mode spends a charge, and in either case the turn's
                    // damage and attack symbols are discarded.
                    if (!extra.InComboPayoutMode() && extra.PlayerStatus != null && !extra.PlayerStatus.IsInvulnerable(data))
                    {
                        extra.TotalMonsterDamage += extra.CurrentMonsterDamage;
                        extra.PlayerStatus.RemoveHealth(data, extra.CurrentMonsterDamage);
                    }
                    else
                    {
                        if (!extra.InComboPayoutMode() && extra.PlayerStatus != null && extra.PlayerStatus.IsInvulnerable(data))
                        {
                            extra.PlayerStatus.UseInvulnerableCharge(data);
                        }
                        extra.CurrentMonsterDamage = 0;
                        result.DamageSymbols = new List<SlotsSymbolCell>[data.Columns];
                    }
                }
                // Monsters killed this turn leave the alive list, and an empty list means the
                // monster side is defeated.
                foreach (CombatStatus m in extra.Monsters)
                {
                    if (m.CurrHealth < 1 && aliveMonsters.Contains(m))
                    {
                        aliveMonsters.Remove(m);
                    }
                }
                if (aliveMonsters.Count < 1)
                {
                    extra.StopMonsterFight = true;
                    extra.DefeatedMonster = true;
                }
                // A player at 0 health or less ends the fight and is marked dead, which later
                // stops a replacement monster from restarting the fight.
                if (extra.PlayerStatus.CurrHealth < 1)
                {
                    extra.StopMonsterFight = true;
                    playerDead = true;
                }
            }
            // Mana only regenerates while the fight goes on and no monster has been defeated.
            if (!extra.StopMonsterFight && !extra.DefeatedMonster)
            {
                UpdateMonsterMana(data);
                UpdateHeroMana(data, result);
            }
            ClearCastSpells(extra);
            // Frozen counters fall by one per turn down to 0, so a value of 2 freezes the column
            // for two more spins.
            if (extra.FrozenReelSpins != null)
            {
                for (int i = 0; i < extra.FrozenReelSpins.Length; i++)
                {
                    if (extra.FrozenReelSpins[i] > 0)
                    {
                        extra.FrozenReelSpins[i]--;
                    }
                }
            }
            CombatStatus currMonster = extra.GetMonster();
            if (extra.ExtraMonsters != null && extra.ExtraMonsters.Count > 0 && currMonster != null)
            {
                CombatStatus firstExtraMonster = extra.ExtraMonsters[0];
                // The health fraction is compared with ReplacePercent. For example, 300 of 1000 is
                // 0.3, so a ReplacePercent of 0.5 queues the first extra monster and removes it
                // from ExtraMonsters. It also clears DefeatedMonster and, unless the player died,
                // resumes the fight. Monsters with MaxHealth 0 are never replaced.
                if (currMonster.MaxHealth > 0)
                {
                    float percentHealth = 1.0f * currMonster.CurrHealth / currMonster.MaxHealth;
                    if (percentHealth <= currMonster.ReplacePercent)
                    {
                        data.ExtraData.ReplacementMonster = firstExtraMonster;
                        extra.ExtraMonsters.RemoveAt(0);
                        data.ExtraData.DefeatedMonster = false;
                        if (!playerDead)
                        {
                            data.ExtraData.StopMonsterFight = false;
                        }
                    }
                }
            }
            // Combo payout turns count down once per turn, and once none remain the payout
            // multiplier goes back to 1.
            if (data.ExtraData.ComboMeterPayoutTurns > 0)
            {
                data.ExtraData.ComboMeterPayoutTurns--;                
            }
            if (data.ExtraData.ComboMeterPayoutTurns < 1)
                data.ExtraData.ComboMeterPayoutMutiplier = 1;
        }

        /// <summary>
        /// Clears CastingSpell on all monsters and heroes, so a spell cast this turn isn't reported
        /// as casting on the next.
        /// </summary>
        private void ClearCastSpells(SlotsCraftExtraData extra)
        {
            if (extra == null)
                return;
            if (extra.Monsters != null)
            {
                foreach (CombatStatus c in extra.Monsters)
                {
                    c.CastingSpell = false;
                }
            }
            if (extra.Heroes != null)
            {
                foreach (CombatStatus c in extra.Heroes)
                {
                    c.CastingSpell = false;
                }
            }
        }

        /// <summary>
        /// After the base setup, makes sure every hero and monster SymbolId and AddedReelSymbolId
        /// above 0 has a payout line. A line with only SymbolId set is added when
        /// GetPayoutLineFromSymbolId finds none. PayoutLines is created if missing so these
        /// additions have a list to go into.
        /// </summary>
        protected override void SetupDataFromSlotsSymbolData(SlotsData data)
        {
            base.SetupDataFromSlotsSymbolData(data);
            if (data != null && data.ExtraData != null)
            {
                if (data.PayoutLines == null)
                    data.PayoutLines = new List<SlotsPayoutLine>();
                if (data.ExtraData.Heroes != null)
                {
                    foreach (CombatStatus c in data.ExtraData.Heroes)
                    {
                        if (c.SymbolId > 0)
                        {
                            SlotsPayoutLine p = data.GetPayoutLineFromSymbolId(c.SymbolId);
                            if (p == null)
                            {
                                data.PayoutLines.Add(new SlotsPayoutLine()
                                {
                                    SymbolId = c.SymbolId
                                });
                            }
                        }
                        if (c.AddedReelSymbolId > 0)
                        {
                            SlotsPayoutLine p = data.GetPayoutLineFromSymbolId(c.AddedReelSymbolId);
                            if (p == null)
                            {
                                data.PayoutLines.Add(new SlotsPayoutLine()
                                {
                                    SymbolId = c.AddedReelSymbolId
                                });
                            }
                        }
                    }
                }
                if (data.ExtraData.Monsters != null)
                {
                    foreach (CombatStatus c in data.ExtraData.Monsters)
                    {
                        if (c.SymbolId > 0)
                        {
                            SlotsPayoutLine p = data.GetPayoutLineFromSymbolId(c.SymbolId);
                            if (p == null)
                            {
                                data.PayoutLines.Add(new SlotsPayoutLine()
                                {
                                    SymbolId = c.SymbolId
                                });
                            }
                        }
                        if (c.AddedReelSymbolId > 0)
                        {
                            SlotsPayoutLine p = data.GetPayoutLineFromSymbolId(c.AddedReelSymbolId);
                            if (p == null)
                            {
                                data.PayoutLines.Add(new SlotsPayoutLine()
                                {
                                    SymbolId = c.AddedReelSymbolId
                                });
                            }
                        }
                    }
                }
            }
        }

        protected override void UpdateAfterWinLines(User user, Game game, ScratchCardData card, SlotsData data, SlotsVersion version,
            ScratchCardRewardData rewards, SlotsResult result, MersenneTwister random)
        {
            if (user == null || game == null || data == null || version == null || rewards == null || result == null ||
                random == null)
                return;
            ComboService cService = ServiceFactory.GetInstance<ComboService>();
            cService.AfterSpinUpdate(user, game, card, data, version, rewards, result, random);
        }

        /// <summary>
        /// Adds stolen items to the rewards, then attaches each earned sticker to a random simple
        /// reel cell. Eligible cells are visible, not under an overlay, not in an expanding-wild
        /// column, and pass IsSimpleCell. They are gathered in a rows-by-columns grid and counted
        /// in validCount.
        /// </summary>
        protected override void FinalResultsUpdate(User user, Game game, SlotsData data, ScratchCardRewardData rewards,
            SlotsResult result, MersenneTwister random)
        {
            if (user == null ||
                game == null ||
                data == null || data.ExtraData == null ||
                rewards == null ||
                result == null ||
                random == null)
                return;
            if (data.ExtraData.StolenItems != null)
            {
                foreach (RewardEntry re in data.ExtraData.StolenItems)
                {
                    rewards.AddExtraItem(re);
                }
            }
            // One value is drawn and discarded on every call, so the sticker draws, and anything
            // drawn later from this generator, shift by one whether or not stickers exist.
            random.Next();
            if (rewards.SlotsStickers != null && rewards.SlotsStickers.Count > 0 &&
                data.Reels != null && data.Reels.Length >= data.Columns)
            {
                SlotsSymbolCell[,] cells = new SlotsSymbolCell[data.Rows, data.Columns];
                int validCount = 0;
                for (int i = 0; i < data.Columns; i++)
                {
                    if (data.Reels[i] == null || data.Reels[i].Count < 1)
                        continue;
                    for (int j = 0; j < data.GetColumnHeight(i); j++)
                    {
                        if (data.OverlaysRowCol != null && data.OverlaysRowCol[j, i] != null)
                            continue;
                        if (result.ReelIndexes == null || result.ReelIndexes.Length <= i)
                            continue;
                        if (result.ExpandingWildIndexes != null && result.ExpandingWildIndexes.Length > i &&
                            result.ExpandingWildIndexes[i] >= 0)
                            continue;
                        int ind = MathUtils.ModdedIntValue(result.ReelIndexes[i] + j, data.Reels[i].Count);
                        SlotsSymbolCell currCell = data.Reels[i][ind];
                        if (currCell == null || !currCell.IsSimpleCell())
                            continue;
                        cells[j, i] = currCell;
                        validCount++;
                    }
                }
                int outerSafeCount = 0;
                int stickyIndex = 0;
                // Stickers are taken in list order, one per pass, for at most 99 passes; null
                // entries use up a pass and place nothing.
                while (validCount > 0 && ++outerSafeCount < 100 && stickyIndex < rewards.SlotsStickers.Count)
                {
                    // The random position counts candidate cells column by column, top row first,
                    // skipping cells that already have a sticker. The cell where the count runs
                    // out gets the sticker and is removed from the grid.
                    int randomIndex = (random.Next() % validCount);
                    RewardResult currReward = rewards.SlotsStickers[stickyIndex];
                    stickyIndex++;
                    if (currReward == null)
                        continue;
                    for (int i = 0; i < data.Columns; i++)
                    {
                        if (randomIndex < 0)
                            break;
                        for (int j = 0; j < data.Rows; j++)
                        {
                            if (cells[j, i] != null && cells[j, i].Sticker == null)
                            {
                                randomIndex--;
                                if (randomIndex < 0)
                                {
                                    cells[j, i].Sticker = currReward;
                                    cells[j, i] = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
