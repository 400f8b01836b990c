/*
 * Carries one purchase through protobuf-net: PackPurchase details, receipt strings, a developer
 * payload and a user id. With no constructor, every member starts null.
 */
using BeltaZo.Domain.Entities.GameplayData;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Monetization
{
    [ProtoContract()]
    public class PurchaseData
    {
        [ProtoMember(1)]
        public PackPurchase PurchaseInfo { get; set; }

        [ProtoMember(2)]
        public string TransactionReceipt { get; set; }

        [ProtoMember(3)]
        public string OriginalPurchaseInfo { get; set; }

        [ProtoMember(4)]
        public string DeveloperPayload { get; set; }
        
        [ProtoMember(5)]
        public string UserId { get; set; }
    }
}
