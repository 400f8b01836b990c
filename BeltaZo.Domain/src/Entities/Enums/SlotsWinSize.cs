/*
 * Win sizes with Normal at zero; Small is 1 and Large is 3.
 */
namespace BeltaZo.Domain.Entities.Enums
{
    public enum SlotsWinSize
    {
        Normal,
        Small,
        VerySmall,
        Large,
        VeryLarge
    }
}
