/*
 * Combatant data held as three spell lists, plus a method that builds a feature string for a given
 * Game.
 */
using System.Collections.Generic;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    public interface ICombatantInformation
    {
        List<BaseSpell> AttackMults { get; set; }
        List<BaseSpell> Resistances { get; set; }
        List<BaseSpell> CastableSpells { get; set; }

        string GetFeatureString(Game game);
    }
}
