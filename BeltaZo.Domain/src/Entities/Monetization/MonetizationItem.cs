/*
 * Describes one store offer as a protobuf-net contract that is also marked [Serializable]. It
 * holds the ids of the packs it contains, display text, image URLs, a sale window, regular and
 * sale prices, and store placement flags. Packs holds plain int ids rather than pack objects, so
 * pack contents must be looked up by those ids.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Monetization
{
    [ProtoContract]
    [Serializable]
    public class MonetizationItem
    {
        /// <summary>
        /// Each ProtoMember number is the field's tag in the serialized data, so renumbering or
        /// reusing one breaks reading data written with the old numbers.
        /// </summary>
        [ProtoMember(1)]
        public int Id { get; set; }
        
        [ProtoMember(2)] 
        public IList<int> Packs { get; set; }

        [ProtoMember(3)] 
        public string ProductId { get; set; }

        [ProtoMember(4)] 
        public string Description { get; set; }

        [ProtoMember(5)] 
        public string Name { get; set; }

        [ProtoMember(6)] 
        public string ImageUrl { get; set; }

        [ProtoMember(7)] 
        public string DataUrl { get; set; }

        [ProtoMember(8)] 
        public string IconUrl { get; set; }

        [ProtoMember(9)] 
        public string LogoUrl { get; set; }

        [ProtoMember(10)] 
        public string OpenGraphImageUrl { get; set; }

        [ProtoMember(11)] 
        public DateTime SaleStart { get; set; }

        [ProtoMember(12)] 
        public DateTime SaleEnd { get; set; }

        /// <summary>
        /// Price and SalePrice are floats, so an amount such as 0.99 is held only approximately.
        /// </summary>
        [ProtoMember(13)] 
        public float Price { get; set; }

        [ProtoMember(14)] 
        public float SalePrice { get; set; }

        [ProtoMember(15)] 
        public int NumberInStore { get; set; }

        [ProtoMember(16)] 
        public string BannerText { get; set; }

        [ProtoMember(17)] 
        public int VipLevelBonus { get; set; }

        [ProtoMember(18)] 
        public bool BestValue { get; set; }

        [ProtoMember(19)] 
        public bool MostPopular { get; set; }

        [ProtoMember(20)] 
        public int NumberToPurchase { get; set; }

        [ProtoMember(21)] 
        public int SpecialRewardPackId { get; set; }

        [ProtoMember(22)] 
        public float SpecialRewardPackChance { get; set; }

        [ProtoMember(23)] 
        public bool ShowInStore { get; set; }

        [ProtoMember(24)] 
        public string InternalName { get; set; }
		
        [ProtoMember(25)]
        public int StoreIndex { get; set; }

        /// <summary>
        /// An item built here starts with an empty Packs list rather than null; the zero
        /// assignments only repeat the default values.
        /// </summary>
        public MonetizationItem()
        {
            SpecialRewardPackId = 0;
            SpecialRewardPackChance = 0f;
            NumberToPurchase = 0;
            NumberInStore = 0;
            Packs = new List<int>();
        }
    }
}
