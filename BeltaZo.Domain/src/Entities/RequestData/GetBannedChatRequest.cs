/*
 * Request body with a single banned flag as field 1.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.RequestData
{
	[Serializable]
	[ProtoContract]
	public class GetBannedChatRequest
	{
		[ProtoMember(1)]
		public bool IsBanned;
	}
}
