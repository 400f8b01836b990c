using System.Collections.Generic;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Runtime state for one spell cast: its caster, targets, duration and charges.
	/// </summary>
	public class CurrentSpell
	{
		// Who is casting this spell (who does this spell affect)
		public CombatStatus Caster { get; set; }

		// What other combatants does this spell affect
		public List<CombatStatus> CombatTargets { get; set; }

		// What reels does this spell affect
		public List<int> ReelTargets { get; set; }

		// Which symbols does this spell affect
		public List<SlotsSymbolCell> SymbolTargets { get; set; }

		// Whether this spell hit (pass/fail)
		public bool Success { get; set; }

		// Which spell is being cast
		public BaseSpell Spell { get; set; }

		// The max number of turns this spell can last before wearing off
		public int MaxDuration { get; set; }
		
		// Current number of turns
		public int CurrDuration { get; set; }

		// Whether this is a new spell or not
		public bool WasCastNow { get; set; }

		// Secondary (delayed) effect. E.g., "Drunk" means "your next many spins is Frenzy'd"
		public bool SecondaryEffect { get; set; }

		// List of items to award as a result of this spell being cast (Monster steal or player ShowMeTheMoney etc)
		public List<RewardEntry> Items { get; set; }

		// How much health (in actual points, not percentage) that this spell did to the player/player(s)
		// Used when this spell affects a player to know how much gold to steal
		public long HealthChange { get; set; }
		
		// Whether the spell's charges are done or not (Example: "Frenzy" has 3 charges for three spins, so after the third spin we need to know that it was the last one)
		public bool WasFinalCast { get; set; }
		
		// Total charges this spell has
		// Normally -1, will change with Shrooms
		public int MaxCharges { get; set; }
		
		// Current number of uses on this spell
		public int CurrCharges { get; set; }
		
		// Charges to be displayed (some spells have more charges internally for super spin logic purposes)
		// Defaults to CurrCharges if nothing is specified from the server
		public int VisibleCharges { get; set; }


		/// <summary>
		/// The target lists start empty so they can be added to at once; Items is left null.
		/// </summary>
		public CurrentSpell()
		{
			CombatTargets = new List<CombatStatus>();
			ReelTargets = new List<int>();
		  SymbolTargets = new List<SlotsSymbolCell>();
			Spell = null;
			MaxDuration = 0;
			CurrDuration = 0;
			WasCastNow = false;
			SecondaryEffect = false;
		}
		
		/// <summary>
		/// Shields are shown only on the turn they were cast; later turns stay hidden.
		/// </summary>
		public bool ShouldShowSpellNow()
		{
			// && binds tighter than ||, so this reads as no spell, or a shield that was not cast
			// now.
			if (Spell == null || 
			    Spell.EffectType == SpellEffectType.Shield && WasCastNow == false) // Reel shield and monster shield are casted when "WasCastNow" is false
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Expired when no turns remain, or when the spell never ran over time, or when its charges
		/// are used up.
		/// </summary>
		public bool IsExpired()
		{
			// MaxDuration below 2 means a single-turn spell; MaxCharges of 0 or less, such as -1,
			// skips the charge check.
			if (CurrDuration < 1 || MaxDuration < 2 || (MaxCharges > 0 && CurrCharges < 1))
			{
				return true;
			}
			return false;
		}
	}
}
