/*
 * Describes a purchasable bundle as a protobuf-net contract: credit amounts, charms, animation
 * file names and further RewardEntry items. The constructor gives every list and the name empty
 * values, so a freshly built pack holds no null collections or name.
 */
using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.GameplayData;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Monetization
{
    [ProtoContract]
    [Serializable]
    public class MonetizationPack
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public int NumCredits { get; set; }
        
        [ProtoMember(3)]
        public int SaleNumCredits { get; set; }

        /// <summary>
        /// Charms and NumCharms are separate members, and nothing here keeps the count equal to the
        /// list length.
        /// </summary>
        [ProtoMember(4)]
        public IList<MonetizationCharm> Charms { get; set; }

        [ProtoMember(5)]
        public int NumCharms { get; set; }

        [ProtoMember(6)]
        public string AnimationFileName { get; set; }

        [ProtoMember(7)]
        public string AnimationClassName { get; set; }
        
        [ProtoMember(8)]
        public string MobileAnimationFileName { get; set; }

        [ProtoMember(9)]
        public IList<RewardEntry> OtherItems { get; set; }
        
        [ProtoMember(10)]
        public string Name { get; set; }

        public MonetizationPack()
        {
            NumCredits = 0;
            SaleNumCredits = 0;
            NumCharms = 0;

            Charms = new List<MonetizationCharm>();
            OtherItems = new List<RewardEntry>();
            Name = String.Empty;
        }
    }
}
