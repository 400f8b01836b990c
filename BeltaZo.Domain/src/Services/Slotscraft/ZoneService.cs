using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services.Slotscraft
{
    /// <summary>
    /// Zone lookups for the player's current place on the map.
    /// </summary>
    public class ZoneService
    {
        /// <summary>
        /// The extra data (gambler turn limit, resources to find) of the instance at the user's
        /// current location. No game or user entity in this library holds such data for a zone or
        /// location, so there is none to return and the result is null, which SetupVersions treats
        /// as an instance without limits.
        /// </summary>
        public InstanceExtraData GetInstanceExtraDataForCurrentUserLocation(Game game, User user)
        {
            return null;
        }
    }
}
