/*
 * Stores one integer visit count under protobuf tag 1, with no logic.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [ProtoContract]
    public class SlicerMiniGameData
    {
        [ProtoMember(1)]
        public int NumVisits { get; set; }
    }
}
