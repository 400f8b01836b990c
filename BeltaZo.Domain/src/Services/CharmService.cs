/*
 * Declares a service with only an empty constructor and no state or behaviour, which
 * GameSetupService registers with ServiceFactory.
 */
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.FTUE;
using BeltaZo.Domain.Utilities;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Log;

namespace BeltaZo.Domain.Services
{
    public class CharmService
    {
        public CharmService()
        {
        }
    }
}
