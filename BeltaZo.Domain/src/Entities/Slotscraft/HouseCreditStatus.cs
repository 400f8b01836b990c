/*
 * Holds a building instance with its short and town hall credit counts.
 */
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	public class HouseCreditStatus
	{
		public BuildingInstance Instance;
		public long ShortCredits;
		public long TownHallCredits;
	}
}
