/*
 * Pairs a building's game item and user status with its instance.
 */
namespace BeltaZo.Domain.Entities.Slotscraft
{
	public class BuildingInformation:
			EntityInformation<BuildingType, BuildingStatus>
	{
		public BuildingInstance Instance;
	}

}
