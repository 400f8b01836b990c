/*
 * Static definition of a building type. It extends the indexed game item with a purpose, a
 * produced entity, a timer, a short reward and friend slot limits, serialized under tags 51 to 61.
 */
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
    public class BuildingType : BaseIndexedGameItem, IIndexedGameItem
    {
        [ProtoMember(51)]
        public BuildingPurpose Purpose { get; set; }
        
        [ProtoMember(52)]
        public RewardType EntityTypeId { get; set; }
        
        [ProtoMember(53)]
        public int EntityItemId { get; set; }  
        
        [ProtoMember(54)]
        public int Timer { get; set; }
        
        [ProtoMember(55)]
        public RewardType ShortRewardType { get; set; }
        
        [ProtoMember(56)]
        public int ShortRewardItemId { get; set; }

        /// <summary>
        /// The short reward is described by ShortRewardType, ShortRewardItemId and this amount
        /// together. The amount is the only long among them.
        /// </summary>
        [ProtoMember(57)]
        public long ShortRewardAmount { get; set; }

        [ProtoMember(58)]
        public int UnlockedFriendSlots { get; set; }

        [ProtoMember(59)]
        public int MaxFriendSlots { get; set; }

        [ProtoMember(60)]
        public string FTUESprite { get; set; }

        [ProtoMember(61)]
        public string EmptyPlotPrefab { get; set; }
    }
}
