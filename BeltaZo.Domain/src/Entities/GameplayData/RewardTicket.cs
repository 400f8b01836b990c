/*
 * Describes a reward ticket with its names, reward type, id and amount, a start and end date and a
 * per-user redemption count, serializable through .NET binary serialization and protobuf-net.
 */
using System;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class RewardTicket
    {
        [ProtoMember(1)]
        public Int32 Id { get; set; }
        [ProtoMember(2)]
        public String Name { get; set; }
        [ProtoMember(3)]
        public String UniqueId { get; set; }

        [ProtoMember(4)]
        public RewardType RewardType { get; set; }
        [ProtoMember(5)]
        public Int32 RewardId { get; set; }
        [ProtoMember(6)]
        public Int32 RewardAmount { get; set; }
        [ProtoMember(7)]
        public DateTime StartDate { get; set; }
        [ProtoMember(8)]
        public DateTime EndDate { get; set; }
        [ProtoMember(9)]
        public Int32 RedemptionsPerUser { get; set; }
    }
}
