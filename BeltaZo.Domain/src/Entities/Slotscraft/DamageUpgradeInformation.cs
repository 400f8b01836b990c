/*
 * Binds EntityInformation to damage upgrade types and statuses, adding no members.
 */
namespace BeltaZo.Domain.Entities.Slotscraft
{
	public class DamageUpgradeInformation:
			EntityInformation<DamageUpgradeType, DamageUpgradeStatus>
	{

	}

}
