/*
 * Volatility levels with Normal at zero; numeric order does not follow the names' scale, since
 * Small is 4, above Largest at 3.
 */
namespace BeltaZo.Domain.Entities.Enums
{
    public enum SlotsVolatility
    {
        Normal,
        Large,
        Larger,
        Largest,
        Small,
        Smaller,
        Smallest
    }
}
