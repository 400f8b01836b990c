/*
 * VIP tiers whose values rise in declaration order from None at 0 to DiamondIV at 9.
 */
namespace BeltaZo.Domain.Entities.Enums
{
    public enum VIPLevelName
    {
        None,
        Wood,
        Silver,
        Gold,
        Platinum,
        Titanium,
        Diamond,
        DiamondII,
        DiamondIII,
        DiamondIV
    }
}
