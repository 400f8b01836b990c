/*
 * VIP attribute kinds with five distinct values, each also reachable by a second name; since the
 * pairs share integers, Bonus equals None and FreeSpin equals ExtraPurchaseMultiplier.
 */
namespace BeltaZo.Domain.Entities.Enums
{
    public enum VIPAttributeType
    {
        None,
        ExtraPurchaseMultiplier,
        ExtraConversionMultiplier,
        StatusPointsMultiplier,
        ResourceCollectionMultiplier,
        // Names the serializer uses for the same values.
        Bonus = None,
        FreeSpin = ExtraPurchaseMultiplier,
        Respin = ExtraConversionMultiplier,
        Silent = StatusPointsMultiplier,
        Reward = ResourceCollectionMultiplier
    }
}
