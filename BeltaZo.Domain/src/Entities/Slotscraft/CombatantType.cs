/*
 * Shared definition of a hero or monster: combat stats, battle cost, rarity and spell display
 * overrides, with spells stored as BaseSpell children. Its two methods turn those spells into
 * short display labels. Each first calls SpellService.ScaleSpells with the game and this
 * combatant, then reads the spell children. GetReelSymbolString describes the first reel-symbol
 * spell. GetFeatureString joins one label per castable top-level spell, cheapest first, with
 * slashes. Both return an empty string when game or user is null or when no suitable spell is
 * found.
 */
using ProtoBuf;
using System.Linq;
using System.Collections.Generic;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services.Slotscraft;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	[System.Serializable, ProtoContract]
	[ProtoInclude(20, typeof(HeroType))]
	[ProtoInclude(21, typeof(MonsterType))]
	public abstract class CombatantType : BaseIndexedGameItem, IIndexedGameItem
    {	
		/// <summary>
		/// GetFeatureString uses IsHero to decide whether level requirements are appended to spell
		/// labels.
		/// </summary>
		public abstract bool IsMonster();
		public abstract bool IsHero();
		
        [ProtoMember(50)]
        public long MaxHealth { get; set; }
        
        [ProtoMember(51)]
        public int MaxMana { get; set; }
        
        [ProtoMember(52)]
        public int ManaRegen { get; set; }
        
        [ProtoMember(53)]
        public int StartMana { get; set; }
        
        [ProtoMember(54)]
        public int BattleCurrencyId { get; set; }
        
        [ProtoMember(55)]
        public int BattleCurrencyCost { get; set; }
        
        [ProtoMember(56)]
        public string BundleName { get; set; }
        
        [ProtoMember(57)]
        public int Level { get; set; }
        
        [ProtoMember(58)]
        public bool NeedsUnlock { get; set; }
        
        [ProtoMember(59)]
        public int Rarity { get; set; }

        // Replaces original spell name/icon/descriptios
        [ProtoMember(60)]
        public string SpellName { get; set; }
        [ProtoMember(61)]
        public string SpellIcon { get; set; }
        [ProtoMember(62)]
        public string SpellDescription { get; set; }

        public string GetReelSymbolString(Game game, User user)
        {
            if (game == null || user == null) 
            {
                return "";
            }
            
            // ScaleSpells runs with this combatant before its spell children are copied, so the
            // labels are built from whatever values it leaves on them.
            var spellService = ServiceFactory.GetInstance<SpellService>();
            spellService.ScaleSpells(game, this);

            /** GET REEL SPELLS **/
		    BaseSpell reelSpell = null;
            var spells = GetChildListCopy<BaseSpell>();
            if (spells == null)
            {
                return "";
            }

            // Only the first ReelSymbol spell in child order is described; any later ones are
            // ignored.
            foreach (var spell in spells)
            {
                if (spell.EffectType == SpellEffectType.ReelSymbol)
                {
                    reelSpell = spell;
                    break;
                }
            }

            if (reelSpell == null)
            {
                return "";
            }

            string featureString = "";
            // An empty or null Payouts gives the wild wording. The multiplier, Expanding, Nudging
            // or else Tall or else Stacked, and Burst are added in that order. For example,
            // multiplier 2, Expanding, height 1, stack size 3 and no Burst give "2X Expanding
            // Stacked Wilds".
            if (reelSpell.Payouts == null || reelSpell.Payouts == "")
            {
                int multiplier = reelSpell.Multiplier;
                if (multiplier > 1)
                {
                    featureString = multiplier + "X ";
                }
                if (reelSpell.HasEnhancement((int)Enhancement.Expanding))
                {
                    featureString += "Expanding ";
                }
                // Nudging takes precedence over Tall and Stacked, and Tall over Stacked, because
                // the three form one else-if chain.
                if (reelSpell.HasEnhancement((int)Enhancement.Nudging))
                {
                    featureString += "Nudging ";
                }
                else if (reelSpell.Height > 1)
                {
                    featureString += "Tall ";
                }
                else if (reelSpell.StackSize > 1)
                {
                    featureString += "Stacked ";
                }
                if (reelSpell.HasEnhancement((int)Enhancement.Burst))
                {
                    featureString += "Bursting ";
                }
                featureString += "Wilds";
            }
            else
            {
                // With Payouts set, only Tall or else Stacked is added, so a spell with height 2
                // gives "Tall High Symbols".
                if (reelSpell.Height > 1)
                {
                    featureString += "Tall ";
                }
                else if (reelSpell.StackSize > 1)
                {
                    featureString += "Stacked ";
                }
                featureString += "High Symbols";
            }
            return featureString;
        }
        
        public string GetFeatureString(Game game, User user)
        {
            if (game == null || user == null) 
            {
                return "";
            }
            
            SpellService spellService = ServiceFactory.GetInstance<SpellService>();
            spellService.ScaleSpells(game, this);
            
            /** GET CASTABLE SPELLS **/
            List<BaseSpell> spells = GetChildListCopy<BaseSpell>();
            if (spells == null)
            {
                return "";
            }

            List<BaseSpell> castableSpells = new List<BaseSpell>();
            foreach (BaseSpell spell in spells)
            {
                // Spells with a nonzero ParentSpellId are left out, so only top-level castable
                // spells get a label.
                if (spell.IsCastableSpellType() && spell.ParentSpellId == 0)
                {
                    castableSpells.Add(spell);
                }
            }
            if (castableSpells.Count < 1)
            {
                return "";
            }
            // OrderBy is stable, so spells with equal ManaCost keep their child order. The
            // position i after sorting is what the level requirement is looked up by.
            castableSpells = castableSpells.OrderBy(x => x.ManaCost).ToList();
            
            /** CHECK TYPES **/
            int playerRank = Rank;
            
            // These casts choose the wording for burst and unlock spells below.
            HeroType heroType = this as HeroType;
            MonsterType monsterType = this as MonsterType;
            
            /** GET FEATURE STRING **/ 
            string featureString = "";
            
            for (var i = 0; i < castableSpells.Count; i++)
            {
                var spell = castableSpells[i];
                if (spell.ParentSpellId > 0)
                {
                    continue;
                }
                
                string localString = "";
                        
                if (spell.EffectType == SpellEffectType.Damage) 
                {
                    localString = "Damage";
                    // A Duration above 1 switches the label to DoT. The damage type name, looked
                    // up by the spell's DamageElementType, is prefixed when found, giving "<name>
                    // DoT".
                    if (spell.Duration > 1) 
                    {
                        localString = "DoT";
                    }
                    
                    DamageType damageType = game.Get<DamageType>(spell.DamageElementType, 0);
                    if (damageType != null)
                    {
                        localString = damageType.Name + " " + localString;
                    }
                }
                else if (spell.EffectType == SpellEffectType.Heal) 
                {
                    localString = "Heal";   
                    if (spell.Duration > 1) 
                    {
                        localString = "HoT";
                    }
                }
                else if (spell.EffectType == SpellEffectType.RegenSpeed) 
                {
                    // A negative Amount reads as Stun; zero or a positive Amount reads as Haste.
                    if (spell.Amount < 0) 
                    {
                        localString = "Stun";
                    }
                    else 
                    {
                        localString = "Haste";
                    }
                }
                else if (spell.EffectType == SpellEffectType.TriggerBurst) 
                {
                    localString = "Burst";

                    // if this card is a monster card we'll say "Frozen/Locked"
                    // so that we can differentiate from Hero bursts
                    if (heroType != null)
                    {
                        if (spell.Duration > 1)
                        {
                            localString = "Sticky " + localString;
                        }
                    }
                    else
                    {
                        // For a non-hero, an Amount above 0 gives " Locked Symbols", but a
                        // Duration above 0 then overwrites it with " Frozen Symbols". With
                        // neither, the label stays "Burst". A hero burst with Duration 3 reads
                        // "Sticky Burst".
                        if (spell.Amount > 0)
                        {
                            localString = " Locked Symbols";
                        }

                        if (spell.Duration > 0)
                        {
                            localString = " Frozen Symbols";
                        }
                    }
                }
                else if (spell.EffectType == SpellEffectType.TriggerSymbol) 
                {
                    localString = "";
                    // Prefixes are prepended, so Height 2, StackSize 3 and Expanding give
                    // "Expanding Stacked Tall Symbols".
                    if (spell.Height > 1) 
                    {
                        localString = "Tall " + localString;   
                    }
                    if (spell.StackSize > 1)
                    {
                        localString = "Stacked " + localString;                     
                    }
                    if (spell.HasEnhancement((int)Enhancement.Expanding))
                    {
                        localString = "Expanding " + localString;
                    }
                    localString += "Symbols";
                }
                else if (spell.EffectType == SpellEffectType.UnlockSymbols) 
                {
                    // A hero reads "Clear Monster Stickies", a monster reads "Clear Hero
                    // Stickies", and any other combatant reads "Clear Stickies".
                    string definedString = " ";
                    if (heroType != null)
                    {
                        definedString = " Monster ";
                    }
                    if (monsterType != null)
                    {
                        definedString = " Hero ";
                    }
                    localString = "Clear" + definedString + "Stickies";
                }

                // The first spell never gets a requirement. For later spells on a hero,
                // CombatStatus.GetCastableSpellMinLevel gives the minimum level for that position,
                // which is appended when Rank is below it. For example, Rank 2 with heal then stun
                // needing level 5 gives "Heal/Stun (@Lvl 5)".
                if (i > 0 && IsHero()) 
                {
                    // get the level requirement
                    int reqLvl = CombatStatus.GetCastableSpellMinLevel(game, i);
                    if (playerRank < reqLvl) 
                    {
                        localString += " (@Lvl " + reqLvl + ")";
                    }
                }
                        
                // Every label but the last gets a trailing slash. This includes an empty label
                // from an effect type not handled above, which then shows as a bare separator.
                if (i < castableSpells.Count - 1) 
                {
                    localString += "/";
                }
                
                featureString += localString;
            }
            
            return featureString;
        }
	}
}
