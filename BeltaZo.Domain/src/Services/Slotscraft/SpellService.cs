/*
 * Runs the spell side of a slots battle, keeping all state on the SlotsData, its ExtraData and the
 * combatants passed in. Spells are queued on ExtraData.SpellsToCast, by CastSpell for a chosen
 * spell or by AutoCastSpells for casters that pick their own. UpdateBeforeSpin clears display
 * lists and expired effects, ProcessReelSpells resolves reel-targeted spells,
 * ProcessCombatantSpells resolves combatant-targeted spells and then empties the queue, and
 * UpdateAfterSpin counts effect durations down and reapplies ongoing ones. FinalCastSpell copies
 * each queued spell per target and per child spell and charges mana once, while
 * UpdateOneCombatantSpell applies one copy to a combatant. ScaleSpells and IndexCombatantSpells
 * prepare a combatant type's spells by rank and sort them into attack multipliers, resistances and
 * castable spells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Utilities;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Services;

namespace BeltaZo.Domain.Services.Slotscraft
{
	/// <summary>
	/// Has no fields; every value it reads or changes lives on the arguments of each call.
	/// </summary>
	public class SpellService
	{
		/// <summary>
		/// Drops every queued spell whose caster is the given combatant and leaves other casters'
		/// spells queued. It does not clear the caster's CastingSpell flag set by CastSpell, and it
		/// refunds nothing, because within this class mana is only taken in FinalCastSpell.
		/// </summary>
		public void CancelSpell(User user, Game game, SlotsData data, CombatStatus caster)
		{
			if (user == null || game == null || data == null || caster == null)
				return;
			if (data.ExtraData == null ||
					data.ExtraData.SpellsToCast == null)
				return;
			// Matches are gathered first and removed afterwards because removing from a List while
			// a foreach walks it throws InvalidOperationException.
			List<CurrentSpell> spellsToCancel = new List<CurrentSpell>();
			foreach (CurrentSpell css in data.ExtraData.SpellsToCast) {
				if (caster == css.Caster) {
					spellsToCancel.Add(css);
				}
			}
			foreach (CurrentSpell sp in spellsToCancel) {
				data.ExtraData.SpellsToCast.Remove(sp);
			}
		}

		/// <summary>
		/// Validates a chosen spell and queues it. Returns an empty string on success, or a short
		/// message naming the first check that failed, in which case nothing is changed. Mana is
		/// only compared here, not spent.
		/// </summary>
		public string CastSpell(User user, Game game, SlotsData data,
				CombatStatus caster, MersenneTwister random,
				BaseSpell spell, List<CombatStatus> targetCombatants, List<int> targetReels,
				List<SlotsSymbolCell> targetCells)
		{
			if (user == null || game == null || data == null ||
					data.ExtraData == null ||
					caster == null || random == null ||
					spell == null)
						return "Missing basic data";

			if (caster.CastableSpells == null)
				return "Combatant has no active spells";

			if (caster.CastableSpells.Contains(spell) == false)
				return "This spell doesn't belong to this combatant";

			if (spell.ManaCost > caster.CurrMana)
				return "Not enough mana";

			if (spell.IsCastableSpellType() == false)
				return "Can't cast a spell of this type";

			if (caster.CannotCastNow(data) == true)
				return "Caster is disabled";

			// A combatant spell needs at least one target, and every target must pass
			// CanCastSpellOnThisTarget, so one bad target rejects the whole cast.
			if (spell.IsCombatantTarget() == true) {
				if (targetCombatants == null || targetCombatants.Count < 1) {
					return "No targets selected";
				}
				foreach (CombatStatus target in targetCombatants) {
					if (CanCastSpellOnThisTarget(caster, target, spell) == false) {
						return "Bad target picked";
					}
				}
			}
			else if (spell.IsReelTarget() == true) {
				// Reel spells ignore any combatant targets passed in, and an empty list is stored
				// instead of null.
				targetCombatants = new List<CombatStatus>();
			}
			else {
				return "Bad target type";
			}

			CurrentSpell cs = new CurrentSpell();
			cs.Caster = caster;
			cs.Spell = spell;
			cs.SymbolTargets = targetCells;
			cs.ReelTargets = targetReels;
			cs.CombatTargets = targetCombatants;
			// WasCastNow keeps UpdateCombatantSpells from ticking this spell in the same pass it
			// was applied. CastingSpell makes AutoCastSpells skip this caster.
			cs.WasCastNow = true;
			cs.Caster.CastingSpell = true;

			data.ExtraData.AddSpellToCast(cs);

			return "";
		}

		/// <summary>
		/// Target legality for combatant spells: the spell must target combatants and not reels,
		/// both sides must carry a CombatantType, and the caster needs at least 1 health. The
		/// target's health is not checked.
		/// </summary>
		public bool CanCastSpellOnThisTarget(CombatStatus caster, CombatStatus target, BaseSpell spell)
		{
			if (caster == null || target == null || spell == null)
				return false;
			if (spell.IsCombatantTarget() == false)
				return false;
			if (spell.IsReelTarget() == true)
				return false;

			CombatantType ctype1 = caster.DataItem as CombatantType;
			CombatantType ctype2 = target.DataItem as CombatantType;
			if (ctype1 == null || ctype2 == null)
				return false;

			if (caster.CurrHealth < 1)
				return false;

			// Sides are compared by IsMonster, so a caster targeting itself is in its own group.
			// Example: a hero's enemy-type spell on another hero is refused, and an ally-type
			// spell on a monster is refused. A spell of neither type passes on both sides.
			bool sameGroup = true;
			if (ctype1.IsMonster() != ctype2.IsMonster()) {
				sameGroup = false;
			}
			if (sameGroup == true) {
				if (spell.IsEnemyTargetType())
					return false;
			} else {
				if (spell.IsAllyTargetType())
					return false;
			}

			return true;
		}

		/// <summary>
		/// Clears WasCastNow on every effect of the combatant and drops the expired ones, so
		/// effects applied last pass become ordinary ongoing effects. The user, game, data and
		/// random arguments are only null-checked.
		/// </summary>
		private void RemoveExpiredAndCastNowFromSpells(User user, Game game,
				SlotsData data, CombatStatus status, MersenneTwister random)
		{
			if (user == null || game == null || data == null ||
					status == null || random == null)
				return;

			if (status.Effects == null)
				status.Effects = new List<CurrentSpell>();

			List<CurrentSpell> spellsToRemove = new List<CurrentSpell>();
			foreach (CurrentSpell spell in status.Effects) {
				spell.WasCastNow = false;
				if (spell.IsExpired() == true) {
					spellsToRemove.Add(spell);
				}
			}

			foreach (CurrentSpell spell in spellsToRemove) {
				status.Effects.Remove(spell);
			}
		}

		/// <summary>
		/// Counts each effect's CurrDuration down by one. It reapplies the effect through
		/// UpdateOneCombatantSpell when the effect still had duration left and was not just cast.
		/// </summary>
		private void UpdateCombatantSpells(User user, Game game,
				SlotsData data, CombatStatus status, MersenneTwister random)
		{
			if (user == null || game == null || status == null ||
					data == null || data.ExtraData == null ||
					random == null || status.Effects == null)
				return;
			if (status.Effects.Count < 1)
				return;

			foreach (CurrentSpell spell in status.Effects) {
				if (spell.Spell == null) continue;

				// The decrement happens before the skip check. Example: CurrDuration 3 with
				// MaxDuration 3 becomes 2 and is applied, while CurrDuration 0 becomes -1 and is
				// skipped, as is anything with MaxDuration below 1.
				int prevCurrDuration = spell.CurrDuration;
				spell.CurrDuration--;
				if (prevCurrDuration < 1 || spell.MaxDuration < 1) {
					continue;
				}
				// Effects with WasCastNow were already applied by FinalCastSpell, so ticking them
				// here would apply them twice.
				if (spell.WasCastNow == false) {
					UpdateOneCombatantSpell(user, game, data, status, random, spell, false);
				}
			}
		}

		/// <summary>
		/// Recomputes each combatant's shield totals from its live Shield effects after pruning
		/// expired effects. It first saves the old CurrShield and TotalShield as PrevCurrShield and
		/// PrevTotalShield.
		/// </summary>
		public void UpdateShields(User user, Game game,
				SlotsData data, MersenneTwister random, bool beforeEffectsShown)
		{
			if (user == null || game == null || data == null ||
					data.ExtraData == null)
				return;
		
			List<CombatStatus> combatants = data.ExtraData.GetAllCombatants();
			foreach (CombatStatus status in combatants) {
				RemoveExpiredAndCastNowFromSpells(user, game, data, status, random);
				status.PrevCurrShield = status.CurrShield;
				status.PrevTotalShield = status.TotalShield;
				long shieldTotal = 0;
				if (status.Effects == null)
					continue;

				// Unless beforeEffectsShown is set, shield effects are matched against the shield
				// points left. They are walked from longest CurrDuration down, each Amount is
				// subtracted in turn, and any effect reached after the running total has fallen to
				// 0 or below gets CurrDuration 0. Example: CurrShield 30 with shields of 20, 20
				// and 10 leaves 10, then -10, so the third one is zeroed.
				if (beforeEffectsShown == false) {
					long remaining = status.CurrShield;
					List<CurrentSpell> spellsToCheck = 
						(from x in status.Effects
						where x.Spell != null &&
						x.IsExpired() == false &&
						x.Spell.EffectType == SpellEffectType.Shield
						orderby x.CurrDuration descending
						select x).ToList<CurrentSpell>();                          
					foreach (CurrentSpell spell in spellsToCheck) {
						if (spell.Spell == null ||
								spell.Spell.EffectType != SpellEffectType.Shield)
							continue;
						if (spell.IsExpired() == true)
							continue;
						if (remaining <= 0) {
							spell.CurrDuration = 0;
						}
						remaining -= (long)spell.Spell.Amount;
					}
				}

				foreach (CurrentSpell spell in status.Effects) {
					if (spell.Spell != null &&
							spell.Spell.EffectType == SpellEffectType.Shield &&
							spell.IsExpired() == false) {
						shieldTotal += (long)spell.Spell.Amount;
					}
				}

				// CurrShield and VisibleShield are only lowered to the new total, while the two
				// MaxShield checks together set MaxShield equal to it.
				status.TotalShield = shieldTotal;
				if (status.CurrShield > shieldTotal)
					status.CurrShield = shieldTotal;
				if (status.VisibleShield > shieldTotal)
					status.VisibleShield = shieldTotal;
				if (status.MaxShield > shieldTotal)
					status.MaxShield = shieldTotal;
				if (status.MaxShield < shieldTotal)
					status.MaxShield = shieldTotal;
			}
		}


		/// <summary>
		/// Applies one spell instance to one combatant, either at cast time from FinalCastSpell
		/// (atCastTime true) or as a tick from UpdateCombatantSpells. It records the change in
		/// HealthChange or Items, queues the spell for display, and keeps it on the target's
		/// Effects while CurrDuration is positive.
		/// </summary>
		private void UpdateOneCombatantSpell(User user, Game game,
				SlotsData data, CombatStatus status, MersenneTwister random, 
				CurrentSpell spell, bool atCastTime)
		{
			if (status == null || spell == null ||
					data == null || data.ExtraData == null ||
					spell.Caster == null)
				return;

			if (spell.Spell == null) {
				return;
			}

			// AutoCast-enhanced spells with a duration only fire once CurrDuration is 1 or less.
			// Spells with MaxDuration of 1 or less only fire at cast time.
			if (spell.Spell.HasEnhancement(SpellEnhancementType.AutoCast) &&
					spell.MaxDuration > 0 && spell.CurrDuration > 1) {
				return;
			}
			if (spell.MaxDuration <= 1 && atCastTime == false) {
				return;
			}

			// Damage is scaled by resistance times the caster's attack multiplier only when the
			// target is invulnerable (resistance 0), or when resistance is not 1 and either the
			// damage type is 3 or the multiplier is not 1. Example: Amount 10 with resistance 0.5
			// and multiplier 1 on type 2 deals 10. With multiplier 1.5 it deals 7.5, which the
			// long cast truncates to 7.
			if (spell.Spell.EffectType == SpellEffectType.Damage) {
				double res = GetResistance(game, status,
						spell.Spell.DamageElementType);
				double mult = GetAttackMult(game, spell.Caster,
						spell.Spell.DamageElementType);
				double dmg = spell.Spell.Amount;
				if (res == 0 ||
						(res != 1 && (spell.Spell.DamageElementType == 3 || mult != 1))) {
					dmg *= res * mult;
				}
				// HealthChange is negative for damage, and RemoveHealth receives the positive
				// amount.
				spell.HealthChange = - (long)dmg;
				status.RemoveHealth(data, -spell.HealthChange);
			}
			else if (spell.Spell.EffectType == SpellEffectType.Heal) {
				spell.HealthChange = (long)spell.Spell.Amount;
				status.AddHealth(data, spell.HealthChange);
			}
			else if (spell.Spell.EffectType == SpellEffectType.Shield && atCastTime) {
				spell.HealthChange = (long)spell.Spell.Amount;
				status.AddShield(data, spell.HealthChange);
			}
			else if (spell.Spell.EffectType == SpellEffectType.Steal) {
				MonsterType mon = status.DataItem as MonsterType;
				HeroType hero = status.DataItem as HeroType;
				// stolenCurrencyId stays 11 unless one of the picks below replaces it.
				int stolenCurrencyId = 11;
				int rewardAmount = 0;
				float chance = 0;
				if (hero != null) {
					// when stealing from a hero, try to steal a random currency
					rewardAmount = -1;
					chance = 0.5f;
					// Weighted pick over currencies with EntityId above 10: rand is reduced modulo
					// the total, and each quantity is subtracted until rand reaches 0 or below.
					// Example: quantities 5 and 3 (total 8) pick the first for rand 0 to 5 and the
					// second for 6 and 7.
					long total = 0;
					List<CurrencyStatus> currs = user.GetTypedListCopy<CurrencyStatus>();
					if (currs != null && currs.Count > 0) {
						foreach (CurrencyStatus cs in currs) {
							if (cs.EntityId <= 10)
								continue;
							total += cs.Quantity;
						}
						if (total > 0) {
							long rand = random.Next() % total;
							foreach (CurrencyStatus cs in currs) {
								if (cs.EntityId <= 10)
									continue;
								rand -= cs.Quantity;
								if (rand <= 0) {
									stolenCurrencyId = cs.EntityId;
									break;
								}
							}
						}
					}
				}
				else if (mon != null) {
					// for monsters, steal a currency from the delayed loot table.
					// chance decreases as the monster level and rank rise
					rewardAmount = 1;
					// One entry of the monster's delayed loot table is picked uniformly, and only
					// a currency entry changes the stolen id.
					SpawnTable spawnTable = game.Get<SpawnTable>(mon.DelayedLootTableId, 0);
					if (spawnTable != null) {
						List<SpawnItem> children = spawnTable.GetChildListCopy<SpawnItem>();
						if (children != null && children.Count > 0) {
							int which = random.Next() % children.Count;
							SpawnItem si = children[which];
							if (si.RewardType == RewardType.Currency) {
								stolenCurrencyId = si.RewardItemId;
							}
						}
					}
					// Example: a rank 2 caster against a level 5, rank 1 monster gives otherMax 8
					// and chance 0.5 × 2 / 8 = 0.125. A caster with no DataItem counts as rank 1.
					int otherLevel = 1;
					int otherMax = Math.Max(1, mon.Level + mon.Rank * 3);
					if (spell.Caster.DataItem != null) {
						otherLevel = spell.Caster.DataItem.Rank;
					}
					chance = 0.5f * (otherLevel) / otherMax;
				}
				// A target that is neither a HeroType nor a MonsterType keeps chance 0. A
				// successful steal is recorded both in ExtraData.StolenItems and on this spell
				// instance's Items.
				if (random.NextDouble() < chance) {
					// grab the currency
					RewardEntry re = new RewardEntry();
					re.RewardAmount = rewardAmount;
					re.RewardItemId = stolenCurrencyId;
					re.RewardType = RewardType.Currency;
					if (data.ExtraData.StolenItems == null) data.ExtraData.StolenItems = new List<RewardEntry>();
					data.ExtraData.StolenItems.Add(re);

					if (spell.Items == null) spell.Items = new List<RewardEntry>();
					spell.Items.Add(re);
				}
			}

			// A spell instance enters SpellsToShow at most once, and only when ShouldShowSpellNow
			// agrees.
			if (data.ExtraData.SpellsToShow == null) {
				data.ExtraData.SpellsToShow = new List<CurrentSpell>();
			}
			if (data.ExtraData.SpellsToShow.Contains(spell) == false &&
					spell.ShouldShowSpellNow() == true) {
				data.ExtraData.SpellsToShow.Add(spell);
			}

			// Health is clamped into 0..MaxHealth after whichever change was made above.
			if (status.CurrHealth < 0) status.CurrHealth = 0;
			if (status.CurrHealth > status.MaxHealth) status.CurrHealth = status.MaxHealth;

			// Effects with duration left are attached once; a tick on an effect that is already
			// attached does not add it again.
			if (status.Effects == null) status.Effects = new List<CurrentSpell>();
			if (spell.CurrDuration > 0 &&
					status.Effects.Contains(spell) == false) {
				status.Effects.Add(spell);
			}

			// Every enemy-type spell that gets this far, whether at cast time or on a tick, calls
			// UseInvulnerableCharge on the target.
			if (spell.Spell.IsEnemyTargetType()) {
				status.UseInvulnerableCharge(data);
			}
		}

		/// <summary>
		/// Resolves reel-targeted spells in three steps. Monsters, and heroes when user.AutoCast is
		/// set, may queue reel spells; then the reel effects are applied; then the spells are
		/// final-cast to take mana and queue them for display. The spells stay in SpellsToCast, and
		/// WasFinalCast stops ProcessCombatantSpells from charging them again.
		/// </summary>
		public void ProcessReelSpells(User user, Game game,
			SlotsData data, MersenneTwister random)
		{
			if (user == null || game == null ||
					data == null || data.ExtraData == null ||
					random == null)
				return;

			// clear out old stickies if needed
			data.ExtraData.UnlockHeroStickies = false;
			data.ExtraData.UnlockMonsterStickies = false;

			// ReelSpellsTriggered is rebuilt with one flag per column, so AddTriggerSymbol does
			// not use a reel twice within this call.
			data.ExtraData.ReelSpellsTriggered = new bool[data.Columns];

			List<CombatStatus> monsters = data.ExtraData.Monsters;
			List<CombatStatus> heroes = data.ExtraData.Heroes;
			CombatStatus mainMonster = data.ExtraData.GetMonster();
			CombatStatus mainHero = data.ExtraData.PlayerStatus;
			
			if (data.ExtraData.SpellsToShow == null)
				data.ExtraData.SpellsToShow = new List<CurrentSpell>();
			if (data.ExtraData.SpellBursts == null)
				data.ExtraData.SpellBursts = new List<SlotsBurstData>();

			// For monsters the main monster is the ally and the main hero the enemy, and the
			// reverse holds for heroes.
			if (monsters != null && data.ExtraData.InComboPayoutMode() == false) {
				foreach (CombatStatus monster in monsters) {
					AutoCastSpells(user, game, data, monster, mainMonster, mainHero, random, true);
				}
			}
			if (user.AutoCast == true && heroes != null) {
				foreach (CombatStatus hero in heroes) {
					AutoCastSpells(user, game, data, hero, mainHero, mainMonster, random, true);
				}
			}

			if (data.ExtraData.SpellsToCast != null) {
				// Pass 0 handles only UnlockSymbols spells and pass 1 handles everything else, so
				// the sticky unlock flags are already set when bursts and triggered symbols are
				// processed.
				for (int i = 0; i < 2; i++) {
					foreach (CurrentSpell spl in data.ExtraData.SpellsToCast) {
						if (spl == null || spl.Spell == null ||
								spl.Spell.IsReelTarget() == false)
							continue;
						if (i == 0 && spl.Spell.EffectType != SpellEffectType.UnlockSymbols)
							continue;
						if (i == 1 && spl.Spell.EffectType == SpellEffectType.UnlockSymbols)
							continue;
						if (spl.Spell.EffectType == SpellEffectType.TriggerBurst &&
								spl.Caster != null && spl.Caster.BurstData != null) {
							data.ExtraData.SpellBursts.Add(spl.Caster.BurstData);
						} else if (spl.Spell.EffectType == SpellEffectType.TriggerSymbol) {
							AddTriggerSymbol(user, game, data,spl, random);
						} else if (spl.Spell.EffectType == SpellEffectType.UnlockSymbols) {
							// Each side's unlock frees the other side's stickies: a monster caster
							// unlocks hero stickies, and a hero caster unlocks monster stickies.
							if (spl.Caster != null) {
								var ct = spl.Caster.DataItem as CombatantType;
								if (ct != null) {
									if (ct.IsMonster()) {
										data.ExtraData.UnlockHeroStickies = true;
									}
									if (ct.IsHero()) {
										data.ExtraData.UnlockMonsterStickies = true;
									}
								}
							}
						}
					}
				}
			}

			// Final casting comes after all reel effects above, and it is here that mana is taken.
			if (data.ExtraData.SpellsToCast != null) {
				foreach (CurrentSpell spl in data.ExtraData.SpellsToCast) {
					if (spl.Spell != null && spl.Spell.IsReelTarget()) {
						FinalCastSpell(user, game, data, spl, random);
					}
				}
			}
		}

		/// <summary>
		/// Lets a caster queue at most one spell by itself. Its affordable, castable, non-secondary
		/// spells are filtered to the current phase (reel or combatant), candidates are dropped by
		/// situation and chance, and then rolls decide whether to cast and which spell. Disabled
		/// casters, casters with no spells and casters with CastingSpell set are skipped.
		/// </summary>
		private void AutoCastSpells(User user, Game game,
				SlotsData data, CombatStatus caster, 
				CombatStatus mainAlly, CombatStatus mainEnemy, MersenneTwister random,
				bool isReelSpells)
		{
			if (user == null || game == null ||
					data == null || data.ExtraData == null ||
					caster == null || mainAlly == null || mainEnemy == null ||
					random == null)
				return;

			if (caster.CastableSpells == null || caster.CannotCastNow(data) == true || 
				caster.CastableSpells.Count < 1 || caster.CastingSpell == true)
				return;

			bool monsterCaster = false;
			// localTargets is the caster's opposing side: heroes for a MonsterType caster,
			// monsters otherwise.
			List<CombatStatus> localTargets = data.ExtraData.Monsters;
			if (caster != null && caster.DataItem != null) {
				MonsterType mt = caster.DataItem as MonsterType;
				if (mt != null) {
					monsterCaster = true;
					localTargets = data.ExtraData.Heroes;
				}
			}

			float chanceToCastInjuredEvenIfAlreadyHasBuff = 0.7f;
			float obeyCastChance = 0.4f;

			// sort the list of spells into reel and combat target types
			List<BaseSpell> combatTargetSpells = new List<BaseSpell>();
			List<BaseSpell> reelTargetSpells = new List<BaseSpell>();
			foreach (BaseSpell spell in caster.CastableSpells) {
				if(spell.ManaCost > caster.CurrMana)
					continue;
				if (spell.IsCastableSpellType() == false)
					continue;
				// do not natively cast secondary spells
				if (spell.ParentSpellId > 0)
					continue;
				if(spell.IsCombatantTarget()) {
					combatTargetSpells.Add(spell);
				} else if (spell.IsReelTarget()) {
					reelTargetSpells.Add(spell);
				}
			}

			// put casting sublists in the right order
			List<BaseSpell> priorSpellList = isReelSpells ? reelTargetSpells : combatTargetSpells;

			bool hasBurstUnlockSpell = false;
			if (caster.HasUnlockSpell()) {
				if (localTargets != null) {
					foreach (CombatStatus fc in localTargets) {
						if (fc.BurstData != null) {
							hasBurstUnlockSpell = true;
						}
					}
				}
			}

			// At full mana both thresholds drop to 0, so the injured-caster and burst-unlock skips
			// below stop firing for NextDouble results of 0 or more.
			bool atFullMana = (caster.CurrMana >= caster.MaxMana);
			if (atFullMana == true) {
				// always cast at max mana
				chanceToCastInjuredEvenIfAlreadyHasBuff = 0;
				obeyCastChance = 0;
			}
			
			// check for each priority spell
			List<BaseSpell> spellsToCast = new List<BaseSpell>();
			// A combatant spell that cannot hit the caster itself is ruled out when the opposing
			// side is empty.
			foreach (BaseSpell spell in priorSpellList) {
				if (spell.IsCombatantTarget()) {
					if (CanCastSpellOnThisTarget(caster, caster, spell) == false) {
						if (localTargets == null || localTargets.Count < 1) {
							continue;
						}
					}
				}

				if (spell.EffectType == SpellEffectType.TriggerBurst &&
						caster.BurstData == null) {
					// no burst available - do nothing
				} else {
					// Unlock spells need an overlay symbol to act on. A monster caster needs a
					// symbol that IsDeadSymbol rejects, and a hero caster needs one it accepts.
					if (spell.EffectType == SpellEffectType.UnlockSymbols) {
						bool anyMatched = false;
						if (data.OverlaysRowCol != null) {
							for (int y = 0; y < data.OverlaysRowCol.GetLength(0); y++) {
								for (int x = 0; x < data.OverlaysRowCol.GetLength(1); x++) {
									SlotsSymbolCell spr = data.OverlaysRowCol[y, x];
									if (spr == null)
										continue;
									if (monsterCaster != SlotsService.IsDeadSymbol(spr.SymbolId)) {
										anyMatched = true;
										break;
									}
								}
							}
						}
						if (anyMatched == false) {
							continue;
						}
					}
					// if the caster caster has a healing spell, the caster is injured and this
					// isn't a healing spell, there is a 70% chance not to cast the spell
					if (caster.HasHealingSpell() && caster.IsInjured() &&
							spell.EffectType != SpellEffectType.Heal &&
							random.NextDouble() < chanceToCastInjuredEvenIfAlreadyHasBuff) {
						continue;
					}
					// if the ally is above half hp and the caster is not at full mana,
					// do not heal past max hp and there is a 60% chance NOT to heal
					//
					// regardless, do not heal if already at full hp
					if (spell.EffectType == SpellEffectType.Heal) {
						// Example: an ally at 60 of 100 health is skipped for a 50-point heal
						// because 110 exceeds 100. With a 30-point heal it still has a 60% chance
						// to be skipped.
						if (mainAlly.CurrHealth > mainAlly.MaxHealth / 2 && atFullMana == false) {
							if ((mainAlly.CurrHealth + spell.Amount > mainAlly.MaxHealth) ||
									random.NextDouble() < 0.6f) {
								continue;
							}
						}
						if (mainAlly.CurrHealth >= mainAlly.MaxHealth)
							continue;
					}
					// if this has a burst unlock spell and is not symbol
					// spell, there is a 40% chance NOT to cast
					if (hasBurstUnlockSpell &&
							spell.EffectType != SpellEffectType.UnlockSymbols &&
							random.NextDouble() < obeyCastChance &&
							((spell.EffectType == SpellEffectType.Heal && caster.HasHealingSpell()) == false ||
							caster.IsInjured() == false
							)) {
						// Heal spells escape this skip only while the caster has a healing spell
						// and is injured.
						continue;
					}

					spellsToCast.Add(spell);
				}
			}

			// first randomly decides if anything should be cast
			// then, if so, cast a random spell from the list
			if ((random.Next() % caster.CastableSpells.Count) < spellsToCast.Count) {
				// The roll above passes when the remainder over all castable spells is below the
				// candidate count. Example: with 4 castable spells and 1 candidate, only remainder
				// 0 passes, so unaffordable and secondary spells still dilute the odds.
				BaseSpell spellToCast = spellsToCast[random.Next() % spellsToCast.Count];
				if (spellToCast.IsReelTarget()) {
					CurrentSpell spl = new CurrentSpell();
					spl.Spell = spellToCast;
					spl.Caster = caster;
					data.ExtraData.AddSpellToCast(spl);
				} else {
					// The main ally is targeted when the spell may hit it. Otherwise damage goes
					// to the main enemy, and other spells take up to Counts distinct random
					// opponents, where an unparsable Counts or a value below 1 means one.
					List<CombatStatus> targets = new List<CombatStatus>();
					if (CanCastSpellOnThisTarget(caster, mainAlly, spellToCast)) {
						targets.Add(mainAlly);
					} else if (localTargets != null && localTargets.Count > 0) {
						if (spellToCast.EffectType == SpellEffectType.Damage) {
							targets.Add(mainEnemy);
						} else if (localTargets != null && localTargets.Count > 0) {
							int counts = 0;
							int.TryParse(spellToCast.Counts, out counts);
							if (counts < 1)
								counts = 1;
							List<CombatStatus> listCopy = new List<CombatStatus>(localTargets);
							while (listCopy.Count > 0 && counts > 0) {
								CombatStatus pick = listCopy[random.Next() % listCopy.Count];
								if (pick == null)
									break;
								targets.Add(pick);
								listCopy.Remove(pick);
								counts--;
							}                          
						}
					}
					// Nothing is queued when no target was found.
					if (targets.Count > 0) {
						CurrentSpell spl = new CurrentSpell();
						spl.Spell = spellToCast;
						spl.Caster = caster;
						spl.CombatTargets = targets;
						data.ExtraData.AddSpellToCast(spl);
					}
				}
			}
		}

		/// <summary>
		/// Places up to Amount (at least 1) copies of the caster's TriggeredReelSymbol on distinct
		/// reels that are not frozen and have not triggered in this pass, and records the new cells
		/// in the spell's SymbolTargets. FrozenReelSpins must hold at least Columns entries.
		/// </summary>
		public void AddTriggerSymbol(User user, Game game, SlotsData data, 
			CurrentSpell spl, MersenneTwister random)
		{
			if (user == null || game == null || data == null ||
					data.Reels == null || data.ExtraData == null ||
					spl == null || random == null)
				return;
			if (spl.Spell == null || spl.Spell.EffectType != SpellEffectType.TriggerSymbol)
				return;
			if (spl.Caster == null || spl.Caster.TriggeredReelSymbol == null)
				return;

			int desired = (int)Math.Max(1, spl.Spell.Amount);
			List<int> reels = new List<int>();
			List<int> leftOverReels = new List<int>();

			// Tall, stacked or NoOverwrite symbols prefer reels with no overlay. Reels that
			// already have an overlay are held in leftOverReels and used only after the clear
			// reels run out.
			bool noOverwrite = false;
			if (spl.Spell.Height > 1 || spl.Spell.StackSize > 1 || 
				spl.Spell.HasEnhancement(SpellEnhancementType.NoOverwrite)) {
				noOverwrite = true;
			}

			if (data.ExtraData.ReelSpellsTriggered == null)
				data.ExtraData.ReelSpellsTriggered = new bool[data.Columns];

			for (int i = 0; i < data.Columns; i++) {
				if (data.ExtraData.FrozenReelSpins[i] > 0 || data.ExtraData.ReelSpellsTriggered[i] == true)
					continue;
				if (noOverwrite == true) {
					bool anyFound = false;
					if (data.OverlaysRowCol != null) {
						for (int j = 0; j < data.OverlaysRowCol.GetLength(0); j++) {
							if (data.OverlaysRowCol[j, i] != null) {
								anyFound = true;
								break;
							}
						}
					}
					if (anyFound == true) {
						leftOverReels.Add(i);
						continue;
					}
				}
				reels.Add(i);
			}

			SlotsService ss = ServiceFactory.GetInstance<SlotsService>();

			// Example: Amount 3 with clear reels 1 and 4 and occupied reel 0 places on 1 (the
			// favored reel), then 4, then falls back to 0. With no reels left, the method returns.
			for (int j = 0; j < desired; j++) {
				if (reels.Count < 1) {
					if (leftOverReels.Count > 0) {
						reels = leftOverReels;
						leftOverReels = new List<int>();
					} else {
						return;
					}
				}

				int reel = -1;
				List<int> favoredReels = new List<int>();
				foreach (int rl in reels) {
					if (rl <= 2) {
						favoredReels.Add(rl);
					}
				}
				// Only the first placement prefers reels 0 to 2 when any are available; later
				// placements choose among all remaining reels.
				if (favoredReels.Count > 0 && j == 0) {
					reel = favoredReels[random.Next() % favoredReels.Count];
				} else {
					reel = reels[random.Next() % reels.Count];
				}
				reels.Remove(reel);

				data.ExtraData.ReelSpellsTriggered[reel] = true;

				if (reel < 0 || reel >= data.Reels.Length) {
					continue;
				}

				SlotsSymbolData ssymd = spl.Caster.TriggeredReelSymbol;
				if (data.Reels != null && data.Reels[reel] != null) {
					// The symbol's payout line is reused if one exists; otherwise a new one is
					// created and appended to PayoutLines.
					SlotsPayoutLine line = data.GetPayoutLineFromSymbolId(ssymd.SymbolId);
					if (line == null) {
						line = new SlotsPayoutLine(ssymd, 1);
						if (line != null) {
							if (data.PayoutLines == null) data.PayoutLines = new List<SlotsPayoutLine>();
							data.PayoutLines.Add(line);
						}
					}
					List<SlotsSymbolCell> cells =  ss.AddSpecialSymbol(
						data, reel, ssymd, line, data.Reels[reel].Count);
					if (spl.SymbolTargets == null) {
						spl.SymbolTargets = new List<SlotsSymbolCell>();
					}
					// Each new cell is recorded on the spell and given its reel animations.
					if (cells != null) {
						foreach (SlotsSymbolCell cell in cells) {
							spl.SymbolTargets.Add(cell);
							ss.SetOneReelSymbolAnimations(data, cell);
						}
					}
				}
			}
		}

		/// <summary>
		/// Resets the SpellsToShow and SpellBursts lists, then clears WasCastNow and drops expired
		/// effects on every combatant.
		/// </summary>
		public void UpdateBeforeSpin(User user, Game game,
			SlotsData data, MersenneTwister random)
		{
			if (user == null || game == null || data == null ||
					data.ExtraData == null || random == null)
				return;

			data.ExtraData.SpellsToShow = new List<CurrentSpell>();
			data.ExtraData.SpellBursts = new List<SlotsBurstData>();
			
			List<CombatStatus> combatants = data.ExtraData.GetAllCombatants();
			if (combatants != null) {
				foreach (CombatStatus status in combatants) {
					RemoveExpiredAndCastNowFromSpells(user, game, data, status, random);
				}
			}
		}

		/// <summary>
		/// Ticks every combatant's effects once through UpdateCombatantSpells.
		/// </summary>
		public void UpdateAfterSpin(User user, Game game,
				SlotsData data, MersenneTwister random)
		{
			if (user == null || game == null ||
					data == null || data.ExtraData == null ||
					random == null)
				return;

			List<CombatStatus> combatants = data.ExtraData.GetAllCombatants();
			if (combatants != null) {
				foreach (CombatStatus status in combatants) {
					UpdateCombatantSpells(user, game, data, status, random);
				}
			}
		}

		/// <summary>
		/// Resolves combatant-targeted spells after auto-casting, then empties SpellsToCast. Any
		/// reel spell still queued at that point is dropped without being final-cast.
		/// </summary>
		public void ProcessCombatantSpells(User user, Game game,
			SlotsData data, MersenneTwister random)
		{
			if (user == null || game == null ||
					data == null || data.ExtraData == null ||
					random == null)
				return;

			List<CombatStatus> monsters = data.ExtraData.Monsters;
			List<CombatStatus> heroes = data.ExtraData.Heroes;
			CombatStatus mainMonster = data.ExtraData.GetMonster();
			CombatStatus mainHero = data.ExtraData.PlayerStatus;
			if (monsters != null) {
				foreach (CombatStatus monster in monsters) {
					AutoCastSpells(user, game, data, monster, mainMonster, mainHero, random, false);
				}
			}
			if (user.AutoCast == true && heroes != null) {
				foreach (CombatStatus hero in heroes) {
					AutoCastSpells(user, game, data, hero, mainHero, mainMonster, random, false);
				}
			}

			if (data.ExtraData.SpellsToCast != null) {
				// The first pass resolves only Invulnerable spells, so their effects sit on
				// targets, where GetResistance returns 0, before damage in the second pass lands.
				// WasFinalCast keeps the second pass from casting them again.
				List<SpellEffectType> allowedEffects = new List<SpellEffectType>{SpellEffectType.Invulnerable};
				// defensive effects first
				foreach (CurrentSpell spl in data.ExtraData.SpellsToCast) {
					if (spl.Spell != null &&
							spl.Spell.IsCombatantTarget()) {
						FinalCastSpell(user, game, data, spl, random, allowedEffects);
					}
				}

				foreach (CurrentSpell spl in data.ExtraData.SpellsToCast) {
					if (spl.Spell != null &&
							spl.Spell.IsCombatantTarget()) {
						FinalCastSpell(user, game, data, spl, random, null);
					}
				}
			}

			data.ExtraData.SpellsToCast = new List<CurrentSpell>();
		}

		/// <summary>
		/// Turns one queued spell into applied copies and takes its mana once if anything was cast.
		/// A non-empty allowedEffects limits which effect types this call casts, and WasFinalCast
		/// makes each queued spell cast at most once.
		/// </summary>
		private void FinalCastSpell(User user, Game game,
				SlotsData data, CurrentSpell spl, MersenneTwister random,
				List<SpellEffectType> allowedEffects = null)
		{
			if (user == null || game == null ||
					data == null || spl == null || random == null ||
					data.ExtraData == null)
				return;

			SlotsCraftExtraData extra = data.ExtraData;

			if (spl.Spell == null || 
					spl.Caster == null || spl.Caster.CastableSpells == null) {
				return;
			}

			if (allowedEffects != null && allowedEffects.Count > 0) {
				bool foundIt = false;
				foreach (var ef in allowedEffects) {
					if (ef == spl.Spell.EffectType) {
						foundIt = true;
						break;
					}
				}
				if (foundIt == false) {
					return;
				}
			}
			// The flag is set before the target check, so a spell that returns below for lack of
			// combat targets is not retried and takes no mana.
			if (spl.WasFinalCast == true) {
				return;
			}
			spl.WasFinalCast = true;

			// Spells with a duration start full, and the copies made below inherit these values
			// through CopyData.
			if (spl.Spell.Duration > 0) {
				spl.CurrDuration = spl.Spell.Duration;
				spl.MaxDuration = spl.Spell.Duration;
			}
			if (extra.SpellsToShow == null) {
				extra.SpellsToShow = new List<CurrentSpell>();
			}

			bool somethingCasted = false;
			if (spl.Spell.IsCombatantTarget()) {
				// sideTargets holds the first monster and the player as fallback targets for child
				// spells, so Monsters must hold at least one entry here.
				List<CombatStatus> sideTargets = new List<CombatStatus> { extra.Monsters[0],
						extra.PlayerStatus
				};
				if (spl.CombatTargets == null || spl.CombatTargets.Count < 1) {
					return;
				}

				// do casting twice - once for this spell and second time for all child spells
				for (int z = 0; z < 2; z++) {
					for (int j = 0; j < spl.CombatTargets.Count; j++) {
						CombatStatus target = spl.CombatTargets[j];
						if (CanCastSpellOnThisTarget(spl.Caster, target, spl.Spell) == false) {
							continue;
						}
						bool firstCast = true;
						foreach (BaseSpell spell in spl.Caster.CastableSpells) {
							if ((z == 0 && spell.Id != spl.Spell.Id) ||
									(z == 1 && spell.ParentSpellId != spl.Spell.Id)) {
								continue;
							}
							CurrentSpell newSpl = CopyData(spl);
							if (newSpl == null)
								continue;
							CombatStatus finalTarget = target;
							// A child that cannot hit the parent's target is redirected to the
							// first side target it can hit, or stays on the original target if
							// there is none.
							if (spell.ParentSpellId != 0 &&
									CanCastSpellOnThisTarget(spl.Caster, target, spell) == false) {
								foreach (CombatStatus cs in sideTargets) {
									if (CanCastSpellOnThisTarget(spl.Caster, cs, spell)) {
										finalTarget = cs;
										break;
									}
								}
							}

							newSpl.CombatTargets = new List<CombatStatus>();
							newSpl.CombatTargets.Add(finalTarget);
							newSpl.Spell = spell;
							// firstCast restarts for each target, so WasCastNow is true only for
							// the first copy on each target in each pass.
							newSpl.WasCastNow = firstCast;
							firstCast = false;
							newSpl.SecondaryEffect = (spell.Id != spl.Spell.Id);
							// When the parent is an invulnerable spell, its Amount becomes the
							// charge count on every copy, children included.
							if (spl.Spell.IsInvulnerable()) {
								int amount = (int)spl.Spell.Amount;
								if (amount > 0) {
									newSpl.MaxCharges = amount;
									newSpl.CurrCharges = amount;
									newSpl.VisibleCharges = amount;
								}
							}
							UpdateOneCombatantSpell(user, game, data, finalTarget, random, newSpl, true);
							somethingCasted = true;
							// Multi-round copies restart at full duration after being applied.
							if (newSpl.MaxDuration > 1) {
								newSpl.CurrDuration = newSpl.MaxDuration;
							}
						}
					}
				}
			}
			else if (spl.Spell.IsReelTarget()) {
				bool firstCast = true;
				foreach (BaseSpell spell in spl.Caster.CastableSpells) {
					if (spell.Id != spl.Spell.Id &&
							spell.ParentSpellId != spl.Spell.Id) {
						continue;
					}
					CurrentSpell newSpl = CopyData(spl);
					if (newSpl == null)
						continue;
					newSpl.Spell = spell;
					newSpl.WasCastNow = firstCast;
					firstCast = false;
					newSpl.SecondaryEffect = (spell.Id != spl.Spell.Id);
					somethingCasted = true;
					if (data.ExtraData.SpellsToShow == null)
						data.ExtraData.SpellsToShow = new List<CurrentSpell>();
					data.ExtraData.SpellsToShow.Add(newSpl);
				}
			}

			// remove the mana from the caster
			if (spl.Caster != null & somethingCasted) {
				spl.Caster.CurrMana -= spl.Spell.ManaCost;
				if (spl.Caster.CurrMana < 0) {
					spl.Caster.CurrMana = 0;
				}
			}
		}

		/// <summary>
		/// Makes a shallow copy of a queued spell. CombatTargets gets a new list, but Caster,
		/// ReelTargets and SymbolTargets are shared with the source, so cells added to one copy's
		/// SymbolTargets appear in all. Charges, Items, HealthChange and WasFinalCast are not
		/// carried over.
		/// </summary>
		public CurrentSpell CopyData(CurrentSpell spl)
		{
			if (spl == null)
				return null;
			CurrentSpell newSpl = new CurrentSpell();
			newSpl.Caster = spl.Caster;
			if (spl.CombatTargets != null) {
				newSpl.CombatTargets = new List<CombatStatus>(spl.CombatTargets);
			}
			newSpl.CurrDuration = spl.CurrDuration;
			newSpl.MaxDuration = spl.MaxDuration;
			newSpl.ReelTargets = spl.ReelTargets;
			newSpl.Spell = spl.Spell;
			newSpl.Success = spl.Success;
			newSpl.SymbolTargets = spl.SymbolTargets;
			newSpl.WasCastNow = spl.WasCastNow;
			return newSpl;
		}

		/// <summary>
		/// Builds rank-scaled spells for a combatant type above rank 1 from the HeroType or
		/// MonsterType the game returns for the same Id. It copies that type's spells and its mana
		/// and spell name data, then raises each spell by effect type. It returns early when the
		/// type already has child spells, so one instance is scaled once.
		/// </summary>
		public void ScaleSpells(Game game, CombatantType ctype)
		{
			if (game == null || ctype == null || ctype.Rank <= 1)
				return;

			List<BaseSpell> oldchildren = ctype.GetChildListCopy<BaseSpell>();
			if (oldchildren != null && oldchildren.Count > 0)
				return;
			ctype.Children = new List<IChildGameItem>();

			CombatantType original = null;
			if (ctype.IsHero()) {
				HeroType ht = game.Get<HeroType>(ctype.Id, 1);
				if (ht != null) {
					original = ht;
					List<HeroSpell> children = ht.GetChildListCopy<HeroSpell>();
					if (children != null) {
						foreach (HeroSpell hs in children) {
							ctype.Children.Add(CopyUtils.CopyObject(hs));
						}
					}
				}
			} else if (ctype.IsMonster()) {
				MonsterType mt = game.Get<MonsterType>(ctype.Id, 1);
				if (mt != null) {
					original = mt;
					List<MonsterSpell> children = mt.GetChildListCopy<MonsterSpell>();
					if (children != null) {
						foreach (MonsterSpell hs in children) {
							ctype.Children.Add(CopyUtils.CopyObject(hs));
						}
					}
				}
			}
			else {
				return;
			}

			int rank = ctype.Rank;

			if (original != null) {
				ctype.MaxMana = original.MaxMana;
				ctype.StartMana = original.StartMana;
				ctype.ManaRegen = original.ManaRegen;
				// An unset battle cost becomes the original cost times rank: rank 3 with cost 10
				// gives 10 + 10 + 10 = 30.
				if (ctype.BattleCurrencyCost == 0 || ctype.BattleCurrencyId < 1) {
					ctype.BattleCurrencyId = original.BattleCurrencyId;
					ctype.BattleCurrencyCost = original.BattleCurrencyCost;
					for (int i = 2; i <= rank; i++) {
						ctype.BattleCurrencyCost += original.BattleCurrencyCost;
					}
				}
				ctype.SpellName = original.SpellName;
				ctype.SpellDescription = original.SpellDescription;
				ctype.SpellIcon = original.SpellIcon;
				// MaxHealth doubles once per rank above 1, starting from the value already on
				// ctype, so rank 3 multiplies it by 4.
				for (int i = 2; i <= rank; i++) {
					ctype.MaxHealth *= 2;
				}
			}

			List<BaseSpell> children2 = ctype.GetChildListCopy<BaseSpell>();
			if (children2 == null)
				return;
			foreach (BaseSpell child in children2) {
				// Example for rank 3: AttackMult Amount grows by 1.0. The duration group gains
				// (int)1.0 = 1 round, plus (int)0.68 = 0 Amount when Amount is positive. Heal,
				// Shield and Damage amounts are each multiplied by 4.
				if (child.EffectType == SpellEffectType.AttackMult) {
					child.Amount += ((rank - 1) * .5f);
				}
				else if (child.EffectType == SpellEffectType.RegenSpeed ||
						child.EffectType == SpellEffectType.Invulnerable ||
						child.EffectType == SpellEffectType.Root ||
						child.EffectType == SpellEffectType.Silence) {
					child.Duration += (int)((rank - 1) * .5f);
					if (child.Amount > 0) {
						child.Amount += (int)((rank - 1) * .34f);
					}
				}
				else if (child.EffectType == SpellEffectType.Heal ||
						child.EffectType == SpellEffectType.Shield) {
					for (int i = 2; i <= rank; i++) {
						child.Amount *= 2;
					}
				}
				else if (child.EffectType == SpellEffectType.Damage) {
					int power = rank - 1;
					for (int i = 0; i < power; i++) {
						child.Amount *= 2;
					}
				}
				else if (child.EffectType == SpellEffectType.ReelSymbol) {
					// Counts holds space-separated integers. Up to 7 are read, with unparsable
					// ones becoming 0. Extra symbols are added once for each even rank from 2
					// upward, at least 1 each time, and the result is written back as 6 numbers,
					// dropping a seventh.
					string counts = child.Counts;
					if (counts == null)
						counts = "0 0 1 0 0";
					int[] counts2 = new int[7];
					string[] split = counts.Split(' ');
					int pcounts = 6;
					for (int i = 0; i < split.Length && i < 7; i++) {
						int tot = 0;
						int.TryParse(split[i], out tot);
						counts2[i] = tot;
					}
					int startTotal = 0;
					for (int i = 0; i < counts2.Length; i++) {
						startTotal += counts2[i];
					}
					int totalBuff = startTotal;
					for (int i = 2; i <= rank; i++) {
						if(i % 2 == 0)
							totalBuff += Math.Max(1, (startTotal * 2) / 3);
					}

					int increaseCount = totalBuff - startTotal;
					// Extra counts go to slots 0, 2, 4, 1, 3, 5 and then repeat. Example: the
					// default counts at rank 3 sum to 1, gain max(1, 2 / 3) = 1, and become "1 0 1
					// 0 0 0".
					int which = -2;
					for(int i=0; i<increaseCount; i++) {
						which += 2;
						while(which >= pcounts) {
							if (which == pcounts) {
								which = 1;
							} else {
								which = 0;
							}
						}
						counts2[which]++;
					}

					string finalCounts = "";
					for (int i = 0; i < pcounts; i++) {
						if (i > 0) {
							finalCounts += " ";
						}
						finalCounts += counts2[i];
					}
					child.Counts = finalCounts;
				}
				else if(child.EffectType == SpellEffectType.TriggerSymbol) {
					float chance = 1f;
					
					if (child.Height > 1 || child.StackSize > 1 || 
							child.HasEnhancement(SpellEnhancementType.NoOverwrite)) {
						chance /= 2; // this may hit the same reel multiple times
					}

					// Example: rank 3 adds 2 to Amount, or (int)1.0 = 1 at half chance, while rank
					// 2 at half chance adds (int)0.5 = 0.
					child.Amount += (int)((chance) * (rank - 1));
				}
			}
		}

		/// <summary>
		/// Scales the type's spells by rank, then sorts each child spell: AttackMult spells go to
		/// AttackMults, ResistMult spells to Resistances, and other castable spells to
		/// CastableSpells. The lists are appended to, so indexing the same info twice adds the
		/// spells twice.
		/// </summary>
		public void IndexCombatantSpells(Game game, 
			IIndexedGameItem gameItem, ICombatantInformation info)
		{
			if (game == null || gameItem == null || info == null)
				return;
			CombatantType gt = gameItem as CombatantType;
			if (gt == null)
				return;
			ScaleSpells(game, gt);

			if (info.AttackMults == null)
				info.AttackMults = new List<BaseSpell>();
			if (info.Resistances == null)
				info.Resistances = new List<BaseSpell>();
			if (info.CastableSpells == null)
				info.CastableSpells = new List<BaseSpell>();

			List<BaseSpell> spells = gt.GetChildListCopy<BaseSpell>();
			if (spells == null)
				return;
			foreach (BaseSpell spell in spells) {
				if (spell.EffectType == SpellEffectType.AttackMult) {
					info.AttackMults.Add(spell);
				} else if (spell.EffectType == SpellEffectType.ResistMult) {
					info.Resistances.Add(spell);
				} else if (spell.IsCastableSpellType()) {
					info.CastableSpells.Add(spell);
				}
			}
		}

		/// <summary>
		/// Returns the damage multiplier for a combatant against a damage type. It is 0 while the
		/// combatant has any Invulnerable effect, and 1 when it has no resistances or the type is
		/// below 1 or unknown. Otherwise it is the first resistance matching the type or its
		/// parent, floored at 0.05.
		/// </summary>
		public double GetResistance(Game game, 
			CombatStatus cs, int damageTypeId)
		{
			if (cs == null) {
				return 1.0;
			}
			if (cs.Effects != null) {
				foreach (CurrentSpell css in cs.Effects) {
					if (css.Spell != null && css.Spell.EffectType == SpellEffectType.Invulnerable) {
						return 0;
					}
				}
			}
			if (cs.Resistances == null || game == null ||
					damageTypeId < 1) {
				return 1.0;
			}
			int parentType = damageTypeId;
			DamageType dt = game.Get<DamageType>(damageTypeId, 0);
			if (dt == null)
				return 1;
			if (dt.ParentId > 0) {
				parentType = dt.ParentId;
			}
			// damage type 3 counts against every resistance
			if (damageTypeId == 3) {
				// Example: resistances of 0.5 and 0.8 give 0.4, with each factor floored at 0.05
				// before multiplying.
				double res = 1;
				foreach (BaseSpell res2 in cs.Resistances) {
					res *= Math.Max(.05f, res2.Amount);
				}
				return res;
			}
			foreach (BaseSpell res in cs.Resistances) {
				if (res.DamageElementType == damageTypeId || 
						res.DamageElementType == parentType) {
					return Math.Max(.05f, res.Amount);
				}
			}
			return 1;
		}

		/// <summary>
		/// Follows GetResistance without the invulnerability and type 3 rules: it returns the first
		/// attack multiplier matching the type or its parent, floored at 0.10, or 1 when none
		/// matches.
		/// </summary>
		public double GetAttackMult(Game game, 
			CombatStatus cs, int damageTypeId)
		{
			if (cs == null || cs.AttackMults == null || game == null ||
					damageTypeId < 1) {
				return 1.0;
			}
			int parentType = damageTypeId;
			DamageType dt = game.Get<DamageType>(damageTypeId, 0);
			if (dt == null)
				return 1;
			if (dt.ParentId > 0) {
				parentType = dt.ParentId;
			}
			foreach (BaseSpell res in cs.AttackMults) {
				if (res.DamageElementType == damageTypeId || 
						res.DamageElementType == parentType) {
					return Math.Max(.10f, res.Amount);
				}
			}
			return 1;
		}
	}
}
