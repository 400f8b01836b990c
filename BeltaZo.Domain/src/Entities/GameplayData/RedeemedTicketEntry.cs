/*
 * Protobuf-serialized count of how many times one reward ticket id has been redeemed.
 */
using System;
using ProtoBuf;
namespace BeltaZo.Domain.Entities.GameplayData {
	[Serializable]
    [ProtoContract]
	public class RedeemedTicketEntry
    {
		[ProtoMember(1)] public string RewardTicketId { get; set; }
		[ProtoMember(2)] public int TimesRedeemed { get; set; } 
    }
}
