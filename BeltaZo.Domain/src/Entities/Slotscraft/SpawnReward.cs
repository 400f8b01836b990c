/*
 * Pairs a RewardEntry with a SpawnItem, serialized as protobuf fields 1 and 2.
 */
using ProtoBuf;
using BeltaZo.Domain.Entities.GameplayData;
using System;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [Serializable]
    [ProtoContract]
    public class SpawnReward
    {
        [ProtoMember(1)]
        public RewardEntry Reward { get; set; }
        [ProtoMember(2)]
        public SpawnItem Item { get; set; }
    }
}
