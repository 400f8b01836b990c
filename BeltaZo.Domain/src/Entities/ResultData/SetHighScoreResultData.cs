/*
 * Result of setting a high score: the card type, one global high score entry and one friend high
 * score entry.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Entities.ResultData
{
    [Serializable]
    [ProtoContract]
    public class SetHighScoreResultData
    {
        [ProtoMember(1)]
        public CardTypes CardType { get; set; }

        [ProtoMember(2)]
        public HighScoreData GlobalHighScoreData { get; set; }

        [ProtoMember(3)]
        public HighScoreData FriendHighScoreData { get; set; }
    }
}
