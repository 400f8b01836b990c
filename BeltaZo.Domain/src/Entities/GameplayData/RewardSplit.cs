/*
 * Protobuf-serialized list of long split amounts, created empty so callers can append directly.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace BeltaZo.Domain.Entities.GameplayData
{
    [ProtoContract]
    public class RewardSplit
    {
        [ProtoMember(1)] public List<long> SplitAmounts;

        public RewardSplit()
        {
            SplitAmounts = new List<long>();
        }
    }
}
