/*
 * Plain holder pairing a currency type id and a building rank with a spawn table.
 */
using BeltaZo.Domain.Entities.Slotscraft;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class CurrencyRankData
    {
        public CurrencyRankData()
        {
            
        }

        public int CurrencyTypeId;
        public int BuildingRank;
        public SpawnTable Table;
    }
}
