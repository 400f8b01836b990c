/*
 * Result with two Facebook friend lists, FacebookFriends and InvitableFriends, as protobuf fields
 * 1 and 2.
 */
using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.Facebook;

namespace BeltaZo.Domain.Entities.ResultData
{
    [ProtoContract]
    public class FacebookFriendsResultData
    {
        [ProtoMember(1)]
        public List<FacebookFriend> FacebookFriends { get; set; }

        [ProtoMember(2)]
        public List<FacebookFriend> InvitableFriends { get; set; }
    }
}
