/*
 * Holds a single float scale value that starts at 1; the class has no methods.
 */
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Entities.Slots
{
    public class SlotsVolatilityData
    {
        public float VolatilityScale = 1;
    }
}
