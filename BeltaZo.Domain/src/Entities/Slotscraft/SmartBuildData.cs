/*
 * Tracks a smart build's resource list and reports completion by refreshing each resource from the
 * user's holdings.
 */
using System.Collections.Generic;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	public class SmartBuildData
	{
		public bool HasCompletedCollection { get; set; }
		public int SlotMachineDatabaseId { get; set; }
		public List<RecipeIngredientInfo> CurrentResourceCollection { get; set; }

		public bool IsSmartBuildComplete(User user)
		{
			// Stops at the first resource short of its need, so later entries are not refreshed;
			// an empty list returns true.
			foreach (var resource in CurrentResourceCollection)
			{
				resource.UpdateCurrentQuantity(user);
				if (resource.HasNeededAmount() == false) return false;
			}

			return true;
		}
	}
}
