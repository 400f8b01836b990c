/*
 * Bundles a list of slots versions and a list of quick sale items into one serializable record;
 * both lists start null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.Promos;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class DailyGameData {
        [ProtoMember(1)]
        public List<SlotsVersion> SlotsVersions;
        [ProtoMember(2)]
        public List<QuickSaleItem> QuickSales;
    };
}
