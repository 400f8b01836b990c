/*
 * Carries a gambler turn amount, a flag for whether it limits, and resources to find.
 */
using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	public class InstanceExtraData
	{
		public int GamblerTurnAmount { get; set; }

		public bool IsLimitedByGamblerTurnAmount { get; set; }

		public List<RecipeIngredientInfo> ResourcesToFind { get; set; }
	}
	
}
