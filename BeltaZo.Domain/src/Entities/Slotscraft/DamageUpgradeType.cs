/*
 * Definition of a damage upgrade: a symbol id, its cost paid in the given currency id, and an
 * integer percent bonus, under tags 51 to 54.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
    public class DamageUpgradeType : BaseIndexedGameItem, IIndexedGameItem
    {
        [ProtoMember(51)]
        public int SymbolId { get; set; }
        
        [ProtoMember(52)]
        public int UpgradeCost { get; set; }
        
        [ProtoMember(53)]
        public int PercentBonus { get; set; }
        
        [ProtoMember(54)]
        public int UpgradeCurrencyId { get; set; }
    }
}
