/*
 * Definition of a currency. It holds named fixed ids and per-currency settings such as a minimum
 * resource machine rank, a map prefab and a zone type id.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
    public class CurrencyType : BaseIndexedGameItem, IIndexedGameItem
    {
        /// <summary>
        /// TokenId through CurrencyId10 name the fixed ids 1 to 10, so MaxSpecialCurrency equals
        /// the highest of them. MaxRank is a separate limit that is also 10.
        /// </summary>
        public const int MaxRank = 10;
        public const int TokenId = 1;
        public const int BattleTokenId = 2;
        public const int GenericHeroTokenId = 3;
        public const int CurrencyId4 = 4;
        public const int CurrencyId5 = 5;
        public const int CurrencyId6 = 6;
        public const int CurrencyId7 = 7;
        public const int CurrencyId8 = 8;
        public const int CurrencyId9 = 9;
        public const int CurrencyId10 = 10;
        public const int MaxSpecialCurrency = 10;
        
        [ProtoMember(51)]
        public int MinResourceMachineRank { get; set; }
        
        [ProtoMember(52)]
        public string MapPrefab { get; set; }
        
        [ProtoMember(53)]
        public bool CannotBePurchased { get; set; }

        [ProtoMember(54)]
        public int ZoneTypeId { get; set; }
    }
}
