/*
 * Protobuf-serialized calendar entry pairing a fixed reward entry with a loot table of reward
 * entries, plus an int and a long upper-bound value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class RetentionCalendarItem
    {
        [ProtoMember(1)] public int Id { get; set; }
        [ProtoMember(2)] public RewardEntry RewardEntry { get; set; }
        [ProtoMember(3)] public List<RewardEntry> LootTable { get; set; }
        [ProtoMember(4)] public int UpToValue { get; set; }
        [ProtoMember(5)] public long WinUpToValue { get; set; }
    }
}
