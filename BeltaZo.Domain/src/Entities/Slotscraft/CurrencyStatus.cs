/*
 * User status record for currencies, adding nothing to BaseUserStatus.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
    public class CurrencyStatus : BaseUserStatus, IUserStatus
    {      
    }
}
