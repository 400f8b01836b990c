namespace BeltaZo.Domain.Services.Slotscraft
{
    /// <summary>
    /// Registered by SlotsCraftSetup; nothing in this library calls it yet.
    /// </summary>
    public class TownHallService
    {
    }
}
