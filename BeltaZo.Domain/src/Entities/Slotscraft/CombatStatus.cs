using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Utilities;
using System;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    /// <summary>
    /// Combat state for one combatant: health, shield, mana and spells. Effects and the shield
    /// bookkeeping fields are not serialized.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class CombatStatus : ICombatantInformation
    {
        /// <summary>
        /// Index constants for this combatant's values; AdjustVisibleHealth's result uses 0 for
        /// health and 1 for shield.
        /// </summary>
        public const int HealthIndex = 0;
        public const int ShieldIndex = 1;
        public const int MaxHealthIndex = 2;

        #region Serialized

        [ProtoMember(1)]
        public RewardType EntityType;

        [ProtoMember(2)]
        public int EntityItemId;

        /// <summary>
        /// Indexed object.  Can be null
        /// </summary>
        [ProtoMember(3)]
        public IIndexedGameItem DataItem;

        /// <summary>
        /// User status object.  Can be null.
        /// </summary>
        [ProtoMember(4)]
        public IUserStatus UserItem;
        #endregion

        /// <summary>
        /// Maximum health of combatant
        /// </summary>
        [ProtoMember(5)]
        public long MaxHealth;

        /// <summary>
        /// Current health of combatant
        /// </summary>
        [ProtoMember(6)]
        public long CurrHealth;

        /// <summary>
        /// Current spells this combat entity is positively affected by.  Shields, buffs, hots.
        /// </summary>
        public List<CurrentSpell> Effects;

        /// <summary>
        /// Spells to cast
        /// </summary>
        [ProtoMember(8)]
        public List<BaseSpell> CastableSpells { get; set; }

        /// <summary>
        /// Current mana
        /// </summary>
        [ProtoMember(9)]
        public int CurrMana;

        /// <summary>
        /// Maximum mana
        /// </summary>
        [ProtoMember(10)]
        public int MaxMana;

        /// <summary>
        /// Mana regeneration per tick
        /// </summary>
        [ProtoMember(11)]
        public int ManaRegen;

        /// <summary>
        /// Burst data for players and heroes.
        /// </summary>
        [ProtoMember(12)]
        public SlotsBurstData BurstData;

        /// <summary>
        /// Index of symbol in symbol table.  Hero/monster symbol, or any random symbol.
        /// </summary>
        [ProtoMember(13)]
        public int SymbolId { get; set; }

        /// <summary>
        /// Id of first symbol owned by monster
        /// </summary>
        [ProtoMember(14)]
        public int AddedReelSymbolId { get; set; }

        /// <summary>
        /// Attack multipliers on the combat status.  Casted spells of AttackMultiplier type are stored here.
        /// </summary>
        [ProtoMember(15)]
        public List<BaseSpell> AttackMults { get; set; }

        /// <summary>
        /// Resistances on the combat status
        /// </summary>
        [ProtoMember(16)]
        public List<BaseSpell> Resistances { get; set; }

        /// <summary>
        /// Health value set for client to determine what the visible health is.
        /// </summary>
        [ProtoMember(17)]
        public long VisibleHealth { get; set; }

        /// <summary>
        /// Determines if spell should be cast this turn.
        /// </summary>
        [ProtoMember(18)]
        public bool CastingSpell { get; set; }

        /// <summary>
        /// Reel symbol being triggered by on trigger paid.
        /// </summary>
        [ProtoMember(19)]
        public SlotsSymbolData TriggeredReelSymbol { get; set; }

        /// <summary>
        /// Percentage to replace
        /// </summary>
        [ProtoMember(20)]
        public float ReplacePercent { get; set; }

        [ProtoMember(21)]
        public int MonsterDamagePerHit { get; set; }

        [ProtoMember(22)]
        public ComboMeterData[] ComboMeters { get; set; }

        //shield for client usage
        [ProtoMember(23)]
        public long CurrShield { get; set; }
        [ProtoMember(24)]
        public long MaxShield { get; set; }
        [ProtoMember(25)]
        public long VisibleShield { get; set; }

        /// <summary>
        /// The first symbol that this character owns on the first spin.  Meant for heroes,
        /// to allow them to own their initial symbol forever.
        /// </summary>
        [ProtoMember(26)]
        public int InitialReelSymbolId { get; set; }

        [ProtoMember(27)]
        public int MonsterDepth { get; set; }

        /// <summary>
        /// Previous shield amount, determined when damage is done in combat.
        /// </summary>
        public long PrevCurrShield { get; set; }
        /// <summary>
        /// Previous total shield amount, determined when damage is done in combat.
        /// </summary>
        public long PrevTotalShield { get; set; }

        public long TotalShield { get; set; }

        /// <summary>
        /// Signed health changes in order; damage is stored as a negative value and healing as a
        /// positive one.
        /// </summary>
        public List<long> HealthDeltas { get; set; }

        /// <summary>
        /// Determines whether or not this combat character can cast a spell.
        /// For instance, if players attack them to silence them, or root them.
        /// </summary>
        public bool CannotCastNow(SlotsData data)
        {
            if (data == null || data.ExtraData == null)
                return true;

            //cant cast on the same turn
            //that the health was changed by another player
            if (data.ExtraData.SpellsToCast != null)
            {
                foreach(CurrentSpell currentSpell in data.ExtraData.SpellsToCast)
                {
                    // Contains uses Equals, which is reference equality unless overridden, so the
                    // target must be this exact instance.
                    if (currentSpell.Spell != null && currentSpell.CombatTargets != null && currentSpell.CombatTargets.Contains(this))
                    {
                        return true;
                    }
                }
            }

            return IsSilenced(data);
        }

        /// <summary>
        /// Symbol ids below 1 are never owned. The added range covers six ids; for example,
        /// AddedReelSymbolId 10 owns ids 10 through 15.
        /// </summary>
        public bool OwnsSymbol(int symbolId)
        {
            if (symbolId < 1) return false;

            if (SymbolId > 0 && symbolId == SymbolId)
            {
                return true;
            }

            if (AddedReelSymbolId > 0 && symbolId >= AddedReelSymbolId && symbolId <= (AddedReelSymbolId + 5))
            {
                return true;
            }

            // Unlike the checks above, this one is not guarded by a greater-than-zero test, though
            // ids below 1 have already returned.
            if (InitialReelSymbolId == symbolId)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Spends one charge from each charged invulnerability effect. Effects with MaxCharges
        /// below 1 are unlimited and are left untouched.
        /// </summary>
        public void UseInvulnerableCharge(SlotsData data)
        {
            if (data == null || data.ExtraData == null)
                return;

            if (Effects != null)
            {
                foreach(var currSpell in Effects)
                {
                    if (currSpell.Spell != null && currSpell.Spell.IsInvulnerable())
                    {
                        if(currSpell.MaxCharges > 0)
                        {
                            --currSpell.CurrCharges;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decrements the visible charges of the first invulnerability effect that has any. It
        /// removes the effect and returns it only when that effect runs out; otherwise it returns
        /// null.
        /// </summary>
        public CurrentSpell UseVisibleInvulnerableCharge(SlotsData data)
        {
            if (data == null || data.ExtraData == null)
                return null;

            if (Effects != null)
            {
                foreach (var currSpell in Effects)
                {
                    if (currSpell.Spell != null && currSpell.Spell.IsInvulnerable())
                    {
                        if (currSpell.VisibleCharges > 0)
                        {
                            --currSpell.VisibleCharges;

                            if(currSpell.VisibleCharges < 1)
                            {
                                // The method returns right after removing, so the foreach does not
                                // go on over the modified list.
                                Effects.Remove(currSpell);
                                return currSpell;
                            }

                            break;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// An invulnerability effect counts when it is unlimited (MaxCharges &lt; 1) or when it
        /// still has charges left.
        /// </summary>
        public bool IsInvulnerable(SlotsData data)
        {
            if (data == null || data.ExtraData == null)
                return false;

            if (Effects != null)
            {
                foreach (var currSpell in Effects)
                {
                    if (currSpell.Spell != null && currSpell.Spell.IsInvulnerable() && (currSpell.MaxCharges < 1 || currSpell.CurrCharges > 0))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Get min level a spell is unlocked.
        /// </summary>
        public static int GetCastableSpellMinLevel(Game game, int spellIndex)
        {
            if (spellIndex < 0)
            {
                return 1;
            }
            return (spellIndex * 2) + 1;
        }

        public bool IsSilenced(SlotsData data)
        {
            if (data == null || data.ExtraData == null)
                return false;

            // Invulnerability overrides silence; IsRooted applies the same precedence.
            if (IsInvulnerable(data))
            {
                return false;
            }

            if (Effects != null)
            {
                foreach (var currSpell in Effects)
                {
                    if (currSpell.Spell != null && currSpell.Spell.IsSilencingSpell())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool IsRooted(SlotsData data)
        {
            if (data == null || data.ExtraData == null)
                return false;

            if (IsInvulnerable(data))
            {
                return false;
            }

            if (Effects != null)
            {
                foreach (var currSpell in Effects)
                {
                    if (currSpell.Spell != null && currSpell.Spell.IsRootingSpell())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// No regen while casting. RegenSpeed effects add to the base rate, and a total below 1
        /// adds nothing. For example, 5 + 3 with 48 of 50 mana caps at 50.
        /// </summary>
        public void RegenerateManaTick()
        {
            if (CastingSpell)
            {
                return;
            }

            var manaRegen = ManaRegen;
            if (Effects != null)
            {
                foreach (var currSpell in Effects)
                {
                    if (currSpell.Spell != null && currSpell.Spell.EffectType == SpellEffectType.RegenSpeed)
                    {
                        manaRegen += (int)currSpell.Spell.Amount;
                    }
                }
            }

            if (manaRegen < 1)
                return;

            CurrMana += manaRegen;

            if (CurrMana > MaxMana)
            {
                CurrMana = MaxMana;
            }
        }

        public string GetFeatureString(Game game)
        {
            return "";
        }

        public bool IsInjured()
        {
            // Injured at two-thirds of max or below, using integer division; for example,
            // MaxHealth 100 makes 66 or less count as injured.
            return CurrHealth <= ((MaxHealth * 2) / 3);
        }

        /// <summary>
        /// Shield absorbs the hit first; for example, 30 damage against a 10 shield costs 20
        /// health. Health is floored at 0, but the delta records the full unfloored amount.
        /// </summary>
        public void RemoveHealth(SlotsData data, long amount)
        {
            //data must exist.
            //removed amount must exist.
            if (data == null || amount <= 0)
                return;

            var shieldRemove = Math.Min(amount, CurrShield);
            if (shieldRemove > 0)
            {
                CurrShield -= shieldRemove;
            }

            var healthRemove = amount - shieldRemove;

            CurrHealth -= healthRemove;

            if (HealthDeltas == null)
                HealthDeltas = new List<long>();
            HealthDeltas.Add(-healthRemove);

            if (CurrHealth < 0) CurrHealth = 0;
        }

        /// <summary>
        /// The delta records the full amount, even when health is then capped at MaxHealth.
        /// </summary>
        public void AddHealth(SlotsData data, long amount)
        {
            //data must exist.
            //given amount must exist.
            if (data == null || amount <= 0)
                return;
            
            if (HealthDeltas == null)
                HealthDeltas = new List<long>();
            HealthDeltas.Add(amount);

            CurrHealth += amount;

            if (CurrHealth > MaxHealth) CurrHealth = MaxHealth;
        }

        /// <summary>
        /// Raises the shield and its max together. data is not read here, and zero is accepted as a
        /// no-op.
        /// </summary>
        public void AddShield(SlotsData data, long amount)
        {
            if (amount < 0)
                return;

            CurrShield += amount;
            MaxShield += amount;
        }

        public bool HasHealingSpell()
        {
            return HasSpellOfType(SpellEffectType.Heal);
        }

        public bool HasSpellOfType(SpellEffectType stype)
        {
            if (CastableSpells == null)
            {
                return false;
            }
            // Only root spells count; a spell with ParentSpellId of 1 or more is a child spell and
            // is skipped.
            foreach (var spell in CastableSpells)
            {
                if (spell.EffectType == stype && spell.ParentSpellId < 1)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasUnlockSpell()
        {
            return HasSpellOfType(SpellEffectType.UnlockSymbols);
        }

        /// <summary>
        /// Changes only the client-visible values and returns the applied [health, shield] deltas.
        /// Damage arrives negative and takes priority; only one of the three inputs is applied per
        /// call. Visible shield has no cap here.
        /// </summary>
        public long[] AdjustVisibleHealth (long damage, long heal, long shield)
        {
            long[] result = new long[2];
            if (damage < 0)
            {
                // Negated to a positive amount; for example, -30 against a visible shield of 10
                // gives a result of [-20, -10].
                damage = -damage;
                var shieldDamage = Math.Min(damage, VisibleShield);
                result[1] = -shieldDamage;

                var healthDamage = damage - shieldDamage;
                VisibleShield -= shieldDamage;
                VisibleHealth -= healthDamage;
                result[0] = -healthDamage;

                result[1] = -shieldDamage;
                if (VisibleHealth < 0) { VisibleHealth = 0; }
                return result;
            }

            if (heal > 0)
            {
                VisibleHealth += heal;
                if (VisibleHealth > MaxHealth) { VisibleHealth = MaxHealth; }
                result[0] = heal;
                return result;
            }

            if (shield > 0)
            {
                VisibleShield += shield;
                result[1] = shield;
                return result;
            }

            return result;
        }
    }
}
