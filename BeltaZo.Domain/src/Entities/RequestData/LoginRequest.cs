/*
 * Login request holding a Facebook id and access token, a user id and code, a platform, two device
 * identifiers and a handoff ticket, as protobuf fields 1 to 8.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.RequestData
{
	[ProtoContract]
	public class LoginRequest
	{
		[ProtoMember(1)]
		public long FacebookId { get; set; }

		[ProtoMember(2)]
		public string FacebookAccessToken { get; set; }

		[ProtoMember(3)]
		public string UserId { get; set; }

		[ProtoMember(4)]
		public int UserCode { get; set; }

		[ProtoMember(5)]
		public string Platform { get; set; }

		[ProtoMember(6)]
		public string DeviceId { get; set; }

		[ProtoMember(7)]
		public string DeviceAdId { get; set; }

		[ProtoMember(8)]
		public string HandoffTicket { get; set; }
	}
}
