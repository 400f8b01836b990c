/*
 * Transfer kinds; None is zero and so the default value.
 */
namespace BeltaZo.Domain.Entities.Enums
{
    public enum SlotsTransferType
    {
        None,
        Shift,
        Mirror
    }
}
