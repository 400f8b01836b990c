/*
 * Request that carries one Pushwoosh token string as protobuf field 1.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.RequestData
{
	[Serializable]
	[ProtoContract]
	public class SavePushwooshTokenRequest
	{
		[ProtoMember(1)]
		public String PushwooshToken { get; set; }
	}
}
