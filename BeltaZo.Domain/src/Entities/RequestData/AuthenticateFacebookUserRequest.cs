/*
 * Request that carries a Facebook id, an access token, a user code and a user object, serialized
 * with protobuf-net.
 */
using ProtoBuf;

using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Entities.RequestData
{
	[ProtoContract]
	public class AuthenticateFacebookUserRequest
	{
		[ProtoMember(1)]
		public long FacebookId { get; set; }

		[ProtoMember(2)]
		public string AccessToken { get; set; }

		[ProtoMember(3)]
		public int UserCode { get; set; }

		[ProtoMember(4)]
		public User User { get; set; }
	}
}
