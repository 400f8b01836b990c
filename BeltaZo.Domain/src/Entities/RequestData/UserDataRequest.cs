/*
 * Wraps one user object as protobuf field 1.
 */
using ProtoBuf;

using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Entities.RequestData
{
	[ProtoContract]
	public class UserDataRequest
	{
		[ProtoMember(1)]
		public User ProtoUser { get; set; }
	}
}
