/*
 * High score request for one slot, holding a Facebook id, a card type, a 64-bit score and a 32-bit
 * slot id.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.RequestData
{
    [Serializable]
    [ProtoContract]
    public class HighScoreRequestData
    {
        [ProtoMember(1)]
        public Int64 FacebookId { get; set; }

        [ProtoMember(2)]
        public CardTypes CardType { get; set; }

        [ProtoMember(3)]
        public Int64 Score { get; set; }

        [ProtoMember(4)]
        public Int32 SlotId { get; set; }
    }
}
