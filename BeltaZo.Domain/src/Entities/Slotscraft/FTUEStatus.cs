using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Tracks what FTUE messages the user has seen
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class FTUEStatus : BaseUserStatus
	{	
		/// <summary>
		/// Map of whether the FTUE screen for a particular building type has been shown yet or not
		/// </summary>
		[ProtoMember(50)]	public Dictionary<int, bool> HasSeenBuildingTypeFTUEScreen { get; set; }

		/// <summary>
		/// Check if we have seen the FTUE screen for a particular building type
		/// </summary>
		public bool HasSeenBuildingTypeFTUE(int buildingTypeId)
		{
			// A missing map means no FTUE screen was ever recorded, so none counts as seen.
			if (HasSeenBuildingTypeFTUEScreen == null) return false;

			// An id recorded with false counts as not seen, the same as an absent id.
			return HasSeenBuildingTypeFTUEScreen.ContainsKey(buildingTypeId) && HasSeenBuildingTypeFTUEScreen[buildingTypeId];
		}
	}
}
