/*
 * Wild amount settings; value 5 has no name because HalfSingleOnly is set to 6.
 */
namespace BeltaZo.Domain.Entities.Enums
{
    public enum SlotsWildAmount
    {
        NormalWilds,
        HalfDoubleTriple,
        NoDoubleTriple,
        HalfAll,
        NoWilds,
        HalfSingleOnly = 6
    }
}
