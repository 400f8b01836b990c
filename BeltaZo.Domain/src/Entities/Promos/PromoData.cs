using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Promos
{
    [ProtoContract]
    [Serializable]
    public class PromoData
    {
        [ProtoMember(1)]
        public List<PromoItem> PromoItems { get; set; }

        [ProtoMember(2)]
        public List<QuickSaleData> QuickSales { get; set; }

        [ProtoMember(3)]
        public int QuickSaleId { get; set; }

        /// <summary>
        /// The first quick sale with this id, or null when there is none or QuickSales is null.
        /// </summary>
        public QuickSaleData GetQuickSaleById(int id)
        {
            if (QuickSales == null)
                return null;

            for (int i = 0; i < QuickSales.Count; ++i)
            {
                if (QuickSales[i].Id == id)
                    return QuickSales[i];
            }

            return null;
        }
    }
}
