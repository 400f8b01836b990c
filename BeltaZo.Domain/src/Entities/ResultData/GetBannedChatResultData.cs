/*
 * Result with one flag that tells whether chat is banned.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.ResultData
{
    [Serializable]
    [ProtoContract]
    public class GetBannedChatResultData
    {
        [ProtoMember(1)]
        public bool IsChatBanned { get; set; }
    }
}
