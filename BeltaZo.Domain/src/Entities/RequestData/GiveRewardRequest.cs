/*
 * Request that names a reward type, an amount and an item id, serialized as protobuf fields 1 to
 * 3.
 */
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.RequestData
{
	[ProtoContract]
	public class GiveRewardRequest
	{
		[ProtoMember(1)]
		public RewardType RewardType { get; set; }

		[ProtoMember(2)]
		public int RewardAmount { get; set; }
        
		[ProtoMember(3)]
		public int RewardItemId { get; set; }
	}
}
