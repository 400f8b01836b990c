/*
 * Holds one chat title record: its text, whether it shows in bold, a charm-count range from
 * MinNumberOfCharms to MaxNumberOfCharms, and a reward carried both as an id and as a RewardEntry.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class ChatTitle
    {
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public int MinNumberOfCharms { get; set; }
        [ProtoMember(3)]
        public int MaxNumberOfCharms { get; set; }
        [ProtoMember(4)]
        public string Title { get; set; }
        [ProtoMember(5)]
        public bool IsBoldText { get; set; }
        [ProtoMember(6)]
        public int RewardEntryId { get; set; }
        [ProtoMember(7)]
        public RewardEntry TitleRewardEntry { get; set; }
    }
}
