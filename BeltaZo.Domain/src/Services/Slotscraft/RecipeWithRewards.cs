/*
 * Plain data holder that pairs a RecipeOutput with a list of RewardEntry values; it has no
 * behavior of its own.
 */
using System.Collections.Generic;
using BeltaZo.Domain.Entities;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class RecipeWithRewards
    {
        public RecipeOutput Output;
		public List<RewardEntry> InstantRewards;
    }
}
