/*
 * Spell data: effect type and item id, amount, chance, mana cost, a free-spins-only flag, and
 * counts and payouts held as strings.
 */
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    public interface ISpell
    {
        SpellEffectType EffectType { get; set; }
        int EffectItemId { get; set; }
        double Amount { get; set; }
        double Chance { get; set; }
        string Counts { get; set; }
        string Payouts { get; set; }
        int ManaCost { get; set; }
        bool FreeSpinsOnly { get; set; }
    }
}
