using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Promos
{
    /// <summary>
    /// The products behind a quick sale: the sale product and the regular product it replaces.
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class QuickSaleData
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public int EditorId { get; set; }

        [ProtoMember(3)]
        public string SaleProductId { get; set; }

        [ProtoMember(4)]
        public string RegularProductId { get; set; }

        [ProtoMember(5)]
        public float SalePrice { get; set; }

        [ProtoMember(6)]
        public float RewardPrice { get; set; }

        [ProtoMember(7)]
        public int PercentOff { get; set; }

        [ProtoMember(8)]
        public int SaleAmount { get; set; }

        [ProtoMember(9)]
        public int RegularAmount { get; set; }
    }
}
