namespace BeltaZo.Domain.Entities.Enums
{
    /// <summary>
    /// Implicit values follow declaration order; append new modes after AlwaysBack.
    /// </summary>
    public enum SlotsRandomSpinMode
    {
        FreeSpinsAllBack,
        FreeSpinsRandom,
        RandomAll,
        FreeSpinsNoneBack,
        FreeSpinsOddBack,
        FreeSpinsEvenBack,
        AlwaysBack
    }
}
