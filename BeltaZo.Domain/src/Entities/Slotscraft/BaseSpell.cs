/*
 * Holds a spell's data and classifies it by SpellEffectType. GetSpellDescription builds display
 * text from the effect, amount, duration and a damage element looked up in the Game. The Is
 * predicates sort effects into combatant or reel targets and into ally or enemy targets.
 * RegenSpeed is the one effect whose meaning depends on the sign of Amount: negative counts as a
 * stun that silences, roots and targets enemies, while positive is ally-targeted haste. The
 * protobuf contract includes HeroSpell and MonsterSpell as subtypes, so those include tags and the
 * member numbers here must stay fixed for stored data to read back.
 */
using System;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Services;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [Serializable]
    [ProtoContract]
    [ProtoInclude( 602, typeof(HeroSpell) )]
    [ProtoInclude( 603, typeof(MonsterSpell) )]
    public class BaseSpell : BaseChildGameItem, IChildGameItem, ISpell
    {
        [ProtoMember( 50 )]
        public SpellEffectType EffectType { get; set; }

        [ProtoMember( 51 )]
        public int EffectItemId { get; set; }

        [ProtoMember( 52 )]
        public double Amount { get; set; }

        [ProtoMember( 53 )]
        public int Duration { get; set; }

        [ProtoMember( 54 )]
        public double Chance { get; set; }

        [ProtoMember( 55 )]
        public int DamageElementType { get; set; }

        [ProtoMember( 56 )]
        public string Name { get; set; }

        [ProtoMember( 57 )]
        public int ParentSpellId { get; set; }

        [ProtoMember( 58 )]
        public RewardType RewardType { get; set; }

        [ProtoMember( 59 )]
        public int RewardItemId { get; set; }


        [ProtoMember( 70 )]
        public string Counts { get; set; }

        [ProtoMember( 71 )]
        public string Payouts { get; set; }

        [ProtoMember( 72 )]
        public int ManaCost { get; set; }

        [ProtoMember( 73 )]
        public int Multiplier { get; set; }

        [ProtoMember( 74 )]
        public SlotsAnimationType WinAnim { get; set; }

        [ProtoMember( 75 )]
        public SlotsAnimationType HitAnim { get; set; }

        [ProtoMember( 76 )]
        public float HitAnimTime { get; set; }

        [ProtoMember( 77 )]
        public float HitFirstDelay { get; set; }

        [ProtoMember( 78 )]
        public float HitLaterDelay { get; set; }

        [ProtoMember( 79 )]
        public int Height { get; set; }

        [ProtoMember( 80 )]
        public int Width { get; set; }

        [ProtoMember( 81 )]
        public int StackSize { get; set; }

        [ProtoMember( 82 )]
        public string Extra { get; set; }

        [ProtoMember( 83 )]
        public int Enhancement { get; set; }

        [ProtoMember( 84 )]
        public bool FreeSpinsOnly { get; set; }

        [ProtoMember( 85 )]
        public string Icon { get; set; }

        [ProtoMember( 86 )]
        public string Description { get; set; }

        /// <summary>
        /// game is dereferenced at once, so it must not be null. Each effect has its own if, and
        /// only one can match, so at most one sets s. Effects without a block, such as Shield,
        /// Root, Silence and TriggerBurst, return an empty string.
        /// </summary>
        public string GetSpellDescription( Game game )
        {
            string verb = "";
            string element = "";
            string type = "";
            string turns = "";

            string s = string.Empty;

            // A missing damage type, or one with an empty name, leaves element blank, which shows
            // up as a doubled space in the formatted text.
            DamageType dType = game.Get<DamageType>( DamageElementType, 0 );
            element = ( dType == null || string.IsNullOrEmpty( dType.Name ) == true ) ? "" : dType.Name;

            if( EffectType == SpellEffectType.Damage )
            {
                verb = "Deals";
                type = "Damage";

                // Duration multiplies the amount, with 0 treated as one application. Amount 5 with
                // Duration 3 gives 15 and the suffix Over 3 Turns, while Duration 0 or 1 gives 5
                // and no suffix.
                var amt = Amount * ( Duration == 0 ? 1 : Duration );

                if( Duration > 1 )
                {
                    turns = " Over " + Duration + " Turns";
                }
                
                s = string.Format( "{0} {1} {2} {3} {4}", verb, amt, element, type, turns );
            }

            if( EffectType == SpellEffectType.Heal )
            {
                verb = "Restores";
                type = "Health";

                var amt = Amount * ( Duration == 0 ? 1 : Duration );

                if( Duration > 1 )
                {
                    turns = " Over " + Duration + " Turns";
                }
                
                s = string.Format( "{0} {1} {2} {3} {4}", verb, amt, element, type, turns );
            }

            // Only the sign of Amount shows here, not its size, and Amount 0 reads as Hastens
            // Hero.
            if( EffectType == SpellEffectType.RegenSpeed )
            {
                if( Amount < 0 )
                {
                    verb = "Stuns";
                    type = "Enemy";
                }
                else
                {
                    verb = "Hastens";
                    type = "Hero";
                }

                if( Duration > 1 )
                {
                    turns = " Over " + Duration + " Turns";
                }
                
                s = string.Format( "{0} {1} {2}", verb, type, turns );
            }

            if( EffectType == SpellEffectType.Steal )
            {
                verb = "Steals an item from the enemy";
                s = verb;
            }

            if( EffectType == SpellEffectType.Invulnerable )
            {
                verb = "Invulnerable to";
                type = "Damage";
                if( Duration > 1 )
                {
                    turns = " Over " + Duration + " Turns";
                }
                s = string.Format( "{0} {1} {2}", verb, type, turns );
            }

            if( EffectType == SpellEffectType.TriggerSymbol )
            {
                verb = "Trigger Symbol";
                s = verb;
            }

            // This turns text has no leading space because the two-part format string already
            // supplies one.
            if( EffectType == SpellEffectType.UnlockSymbols )
            {
                verb = "Clear Monster Stickies";
                if( Duration > 1 )
                {
                    turns = "Over " + Duration + " Turns";
                }
                s = string.Format( "{0} {1}", verb, turns );
            }

            return s;
        }

        /// <summary>
        /// Together with IsReelTarget this splits castable effects into two disjoint sets. An
        /// effect in neither set makes IsCastableSpellType false.
        /// </summary>
        public bool IsCombatantTarget()
        {
            if( EffectType == SpellEffectType.Damage //Enemy types
                || EffectType == SpellEffectType.Heal //Ally Types
                || EffectType == SpellEffectType.RegenSpeed //Both Types possible.
                || EffectType == SpellEffectType.Steal
                || EffectType == SpellEffectType.Invulnerable
                || EffectType == SpellEffectType.Shield
                || EffectType == SpellEffectType.Root
                || EffectType == SpellEffectType.Silence )
                return true;

            return false;
        }

        public bool IsReelTarget()
        {
            if( EffectType == SpellEffectType.TriggerBurst
                || EffectType == SpellEffectType.TriggerSymbol
                || EffectType == SpellEffectType.UnlockSymbols )
                return true;

            return false;
        }

        public bool IsCastableSpellType()
        {
            return IsCombatantTarget() || IsReelTarget();
        }

        /// <summary>
        /// True when Enhancement shares at least one bit with the mask. For example, Enhancement 6
        /// with mask 2 gives true and with mask 1 gives false, and mask 0 always gives false.
        /// </summary>
        public bool HasEnhancement( int enhancementBits )
        {
            return ( Enhancement & enhancementBits ) != 0;
        }

        public bool IsInvulnerable()
        {
            return EffectType == SpellEffectType.Invulnerable;
        }

        /// <summary>
        /// A negative RegenSpeed counts as both silencing and rooting, so one stun spell satisfies
        /// this and IsRootingSpell.
        /// </summary>
        public bool IsSilencingSpell()
        {
            return EffectType == SpellEffectType.Silence || ( EffectType == SpellEffectType.RegenSpeed && Amount < 0 );
        }

        public bool IsRootingSpell()
        {
            return EffectType == SpellEffectType.Root || ( EffectType == SpellEffectType.RegenSpeed && Amount < 0 );
        }

        /// <summary>
        /// RegenSpeed with Amount exactly 0 is neither ally- nor enemy-targeted. Steal and the reel
        /// effects appear in neither list either.
        /// </summary>
        public bool IsAllyTargetType()
        {
            return ( EffectType == SpellEffectType.Heal
                     || EffectType == SpellEffectType.Invulnerable
                     || EffectType == SpellEffectType.Shield )
                   || ( EffectType == SpellEffectType.RegenSpeed && Amount > 0 ); // Anything that targets allies
        }

        public bool IsEnemyTargetType()
        {
            return ( EffectType == SpellEffectType.Damage
                     || EffectType == SpellEffectType.Root
                     || EffectType == SpellEffectType.Silence )
                   || ( EffectType == SpellEffectType.RegenSpeed && Amount < 0 ); // Anything that targets enemies
        }
    }
}
