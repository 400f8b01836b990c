/*
 * Records a pack purchase with its product, pack and order ids and its quantities, serializable
 * through .NET binary serialization and protobuf-net.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class PackPurchase : IEquatable<PackPurchase>
    {
        [ProtoMember(1)]
        public string ProductId { get; set; }
        [ProtoMember(2)]
        public string PackId { get; set; }
        [ProtoMember(3)]
        public int PackIdNumeric { get; set; }
        [ProtoMember(4)]
        public string OrderId { get; set; }
        [ProtoMember(5)]
        public int QuantityUnopened { get; set; }
        [ProtoMember(6)]
        public bool IsSale { get; set; }
        [ProtoMember(7)]
        public int QuickSaleItemId { get; set; }
        [ProtoMember(8)]
        public int QuantityPurchased { get; set; }

        /// <summary>
        /// Two purchases match when ProductId, OrderId and PackIdNumeric are equal. Quantities,
        /// IsSale and the other fields are ignored, and a null argument gives false.
        /// </summary>
        public bool Equals( PackPurchase other )
        {
            if( other == null )
            {
                return false;
            }

            return other.ProductId == ProductId
                && other.OrderId == OrderId
                && PackIdNumeric == other.PackIdNumeric
                ;
        }

        public override string ToString()
        {
            try
            {
                // Joins six fields with colons and writes null strings as "null", for example
                // "p1:null:5:o9:2:False"; QuickSaleItemId and QuantityPurchased are left out.
                return
                    $"{ProductId ?? "null"}:{PackId ?? "null"}:{PackIdNumeric}:{OrderId ?? "null"}:{QuantityUnopened}:{IsSale.ToString()}"
                    ;
            }
            catch
            {
                return "PackPurchase was bad...";
            }
        }
    }
}
