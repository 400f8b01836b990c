/*
 * Request that holds a game version number as protobuf field 1.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.RequestData
{
	[ProtoContract]
	public class GetGameDataRequest
	{
		[ProtoMember(1)]
		public int GameVersionNumber { set; get; }
	}
}
