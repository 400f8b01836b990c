/*
 * Random spin modes with seven distinct values, 0 to 6, each also given a second name; because
 * each pair shares one integer, a switch cannot list both names of a pair as separate cases.
 */
namespace BeltaZo.Domain.Entities.Enums
{
    public enum SlotsRandomSpinMode
    {
        FreeSpinsAllBack,
        FreeSpinsRandom,
        RandomAll,
        FreeSpinsNoneBack,
        FreeSpinsOddBack,
        FreeSpinsEvenBack,
        AlwaysBack,
        // Names the serializer uses for the same values.
        Default = FreeSpinsAllBack,
        ForceWin = FreeSpinsRandom,
        ForceWinExtra = RandomAll,
        ForceLostExtra = FreeSpinsNoneBack,
        ForceWinBonus = FreeSpinsOddBack,
        ForceWinGiant = FreeSpinsEvenBack,
        ForceWinBonusVegas = AlwaysBack
    }
}
