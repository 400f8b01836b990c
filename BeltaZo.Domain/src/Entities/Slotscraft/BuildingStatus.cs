/*
 * User status record for buildings, adding nothing to BaseUserStatus.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
    public class BuildingStatus : BaseUserStatus, IUserStatus
    {      
    }
}
