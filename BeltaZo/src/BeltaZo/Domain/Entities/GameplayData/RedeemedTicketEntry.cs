/*
 * Records a redemption count for one reward ticket identified by a string id. The class is not
 * sealed and is marked as requiring a gameplay level.
 */
using BeltaZo.Domain.Abstractions;
using BeltaZo.Domain.Attributes;

namespace BeltaZo.Domain.Entities.GameplayData;

[RegisterProtobufSerializer(ProtobufReadFunctionType.Create, NeverReadNull = true)]
[RequiresGameplayLevel]
[DefaultInjectionType(typeof(RedeemedTicketEntry))]
public class RedeemedTicketEntry : GameplayEntity
{
    [SerializeField()]
    public string RewardTicketId;

    [SerializeField()]
    public int TimesRedeemed;
}
