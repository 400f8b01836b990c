using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Monetization;

namespace BeltaZo.Domain.Entities.RequestData
{
	[ProtoContract]
	public class MonetizationRequest
	{
		/// <summary>
		/// The user id to perform the action for. This value is ignored for HTTP calls
		/// </summary>
		[ProtoMember(1)]
		public string UserId { get; set; }

		/// <summary>
		/// Identifies the store network and environment against which the purchase is checked.
		/// </summary>
		[ProtoMember(2)]
		public MonetizationNetwork Network { get; set; }

		[ProtoMember(3)]
		public MonetizationEnvironment Environment { get; set; }

		[ProtoMember(4)]
		public PurchaseData PurchaseInfo { get; set; }
	}
}
