/*
 * Holds one reward type together with the game-data and user-data Types that represent it, set
 * through the constructor as public fields.
 */
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.Enums;
using CalvaDex.Shared.Infrastructure.Services;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class RewardEntityData
    { 
        public RewardType Reward;
        public System.Type GameDataType;
        public System.Type UserDataType;

        /// <summary>
        /// Stores the three arguments as given, with no checks, so either Type may be null.
        /// </summary>
        public RewardEntityData(RewardType rtype, System.Type gameType, System.Type userType)
        {
            Reward = rtype;
            GameDataType = gameType;
            UserDataType = userType;
        }
    }
}
