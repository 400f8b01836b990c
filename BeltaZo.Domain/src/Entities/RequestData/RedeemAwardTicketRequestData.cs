/*
 * Redeem request that pairs deep link data with a user id string, as protobuf fields 1 and 2.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.DeepLinks;

namespace BeltaZo.Domain.Entities.RequestData
{
    [Serializable]
    [ProtoContract]
    public class RedeemAwardTicketRequestData
    {
        [ProtoMember(1)]
        public DeepLinkData DeepLinkData { get; set; }
        
        [ProtoMember(2)]
        public String UserId { get; set; }
    }
}
