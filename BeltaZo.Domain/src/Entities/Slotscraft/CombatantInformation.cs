using System.Collections.Generic;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Encapsulates information about a combatant that is used at runtime
	/// </summary>
	public class CombatantInformation<G,U>: 
		EntityInformation<G,U>, ICombatantInformation
		where G: class, IIndexedGameItem, new ()
		where U: class, IUserStatus, new ()
	{
		public List<BaseSpell> AttackMults { get; set; }
		public List<BaseSpell> Resistances { get; set; }
		public List<BaseSpell> CastableSpells { get; set; }

		public virtual string GetFeatureString(Game game)
		{
			// Only the last castable spell that matches a branch decides the label; each match
			// overwrites the earlier one.
			string result = ""; // Damage, Heal, Stun, Haste, Steal
			// Unlike the label, the suffix is never cleared, so one earlier damage or heal spell
			// over time keeps it on a later label.
			string isDoT = ""; // " Over Time"

			// Without spells or a game there is nothing to describe, so an empty string is
			// returned.
			if (CastableSpells == null || CastableSpells.Count < 1 || game == null)
				return "";

			foreach (var spell in CastableSpells)
			{
				// This value is not read anywhere in the loop.
				var damageType = game.Get<DamageType>(spell.DamageElementType, 0);

				if (spell.EffectType == SpellEffectType.Damage)
				{
					result = "Damage";
					// A duration of 1 is a single hit; only 2 or more turns counts as over time.
					if (spell.Duration > 1)
					{
						isDoT = " Over Time";
					}
				}

				if (spell.EffectType == SpellEffectType.Heal)
				{
					result = "Heal";
					if (spell.Duration > 1)
					{
						isDoT = " Over Time";
					}
				}

				if (spell.EffectType == SpellEffectType.RegenSpeed)
				{
					// A negative regen speed slows the target and reads as a stun; zero or
					// positive reads as haste.
					if (spell.Amount < 0)
					{
						result = "Stun";
					}
					else
					{
						result = "Haste";
					}
				}

				if (spell.EffectType == SpellEffectType.Steal)
				{
					result = "Steal";
				}
			}

			// A spell whose effect matches no branch adds nothing, so e.g. "Stun Over Time" can
			// appear when a damage spell came first.
			return result + isDoT;
		}
	}

	/// <summary>
	/// Encapsulates information about a hero that is used at runtime
	/// </summary>
	public class HeroInformation: 
		CombatantInformation<HeroType, HeroStatus>
	{
	}


	/// <summary>
	/// Encapsulates information about a monster that is used at runtime
	/// </summary>
	public class MonsterInformation: 
		CombatantInformation<MonsterType, MonsterStatus>
	{
		/// <summary>
		/// Runtime only: these fields carry no ProtoMember and so are not part of the serialized
		/// data.
		/// </summary>
		public MonsterInstance Instance;
		public System.DateTime NextDespawnTime;
		public System.DateTime NextSpawnTime;
	}
	
}
