/*
 * Describes slot bonus settings. SlotsBonusData is a protobuf contract holding a bonus's ids, its
 * height and width and a ColumnCounts string. SlotsBonusSymbol links a bonus type, a symbol id and
 * a length to one such record. SlotsEnhancement defines integer flags.
 */
using System;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slots
{
    [Serializable]
    [ProtoContract]
    public class SlotsBonusData
    {

        /// <summary>
        /// The ProtoMember numbers are the protobuf field tags, so changing one stops data written
        /// with the old tag from loading into this field.
        /// </summary>
        [ProtoMember(1)]
        public int Id;

        [ProtoMember(2)]
        public int DatabaseId;
        
        [ProtoMember(3)]
        public int SymbolId;

        [ProtoMember(4)]
        public int Height;

        [ProtoMember(5)]
        public int Width;

        [ProtoMember(6)]
        public string ColumnCounts;

    }

    [Serializable]
    public class SlotsBonusSymbol
    {
        public SlotsBonus BonusType;
        public int SymbolId;
        public int Length;
        /// <summary>
        /// A reference to the shared bonus record; this type has no ProtoContract attribute, so
        /// protobuf-net does not handle it as a contract.
        /// </summary>
        public SlotsBonusData Data;
    }

    public class SlotsEnhancement
    {
        /// <summary>
        /// Each constant is a different single bit, so several can be ORed into one int and each
        /// tested with a bitwise AND; for example Nudging | Expanding is 9.
        /// </summary>
        public const int Nudging            = 0b0_0001;
        public const int FreeSpinSticky     = 0b0_0010;
        public const int RespinSticky       = 0b0_0100;
        public const int Expanding          = 0b0_1000;
        public const int RespinTrigger      = 0b1_0000;
        public const int TransferTrigger    = 0b10_0000;
        public const int BurstTrigger       = 0b1_0000_0000;
        public const int BurstOnFreeSpinOnly = 0b10_0000_0000;
        public const int Burst              = 0b100_0000_0000;
        public const int BurstsOnlyFSBase   = 0b1000_0000_0000;
        public const int ExpandingWild      = 0b1_0000_0000_0000;
        public const int Respinning         = 0b10_0000_0000_0000;
        public const int StickyWild         = 0b100_0000_0000_0000;
        public const int Transfers          = 0b1000_0000_0000_0000;
        public const int TransferSwaps      = 0b1_0000_0000_0000_0000;
    }


}
