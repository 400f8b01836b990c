/*
 * User status record for damage upgrades, adding nothing to BaseUserStatus.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
    public class DamageUpgradeStatus : BaseUserStatus, IUserStatus
    {
    }
}
