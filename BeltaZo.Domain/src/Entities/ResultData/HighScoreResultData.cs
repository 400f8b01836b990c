/*
 * High score result for one card type: a global score list, a friend score list, and the current
 * user's entry in each.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Entities.ResultData
{

    [Serializable]
    [ProtoContract]
    public class HighScoreResultData
    {
        /// <summary>
        /// The card type is held here as a plain Int32, unlike the CardTypes enum used by the other
        /// high score types.
        /// </summary>
        [ProtoMember(1)]
        public Int32 CardType { get; set; }

        [ProtoMember(2)]
        public System.Collections.Generic.List<HighScoreData> GlobalHighScoreData { get; set; }

        [ProtoMember(3)]
        public System.Collections.Generic.List<HighScoreData> FriendHighScoreData { get; set; }

        [ProtoMember(4)]
        public HighScoreData CurrentUserScoreData { get; set; }

        [ProtoMember(5)]
        public HighScoreData CurrentUserScoreDataAmongFriends { get; set; }
    }
}
