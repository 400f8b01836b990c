/*
 * Overrides QuestService.AddQuestProgress for scratchers so that the call does nothing with its
 * arguments and always returns null. GameSetupService registers this class as the QuestService.
 */
using System.Collections.Generic;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.BundleManager;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Services.Slotscraft;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Utilities;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Slotscraft;

namespace BeltaZo.Domain.Services
{
    public class ScratchersQuestService : QuestService
    {
        public override List<QuestInfo> AddQuestProgress(User user, Game game, QuestObjectiveType objectiveType, RewardType rewardType, int entityTypeId, int amount, int zoneTypeId, MersenneTwister random)
        {
            return null;
        }
    }
}
