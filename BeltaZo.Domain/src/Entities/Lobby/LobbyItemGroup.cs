/*
 * Describes a lobby group: its items, artwork names, display flags and the number of keys needed
 * to open it. FTUELobbyItemGroup is serialized as a subtype. IsUnlocked compares a key count with
 * RequiredKeys. LobbyItemIdentifier pairs a group id with an item id and has no protobuf
 * attributes.
 */
using System;
using CalvaDex.Shared.Infrastructure.Entities.Interfaces;
using ProtoBuf;
using BeltaZo.Domain.Entities.FTUE;

namespace BeltaZo.Domain.Entities.Lobby
{
    [Serializable]
    [ProtoContract]
    [ProtoInclude(100, typeof(FTUELobbyItemGroup))]
    public class LobbyItemGroup : IItemId
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public System.Collections.Generic.List<LobbyItem> LobbyItems { get; set; }

        [ProtoMember(3)]
        public int NextLobbyItemGroup { get; set; }

        [ProtoMember(4)]
        public bool ShowPrizePortal { get; set; }

        [ProtoMember(5)]
        public bool ShowFeaturedGame { get; set; }

        [ProtoMember(6)]
        public String Name { get; set; }

        [ProtoMember(7)]
        public string Background { get; set; }
        
        [ProtoMember(8)]
        public string ComingSoonTexture { get; set; }
        
        [ProtoMember(9)]
        public string LobbyIcon { get; set; }

        [ProtoMember(10)]
        public int RequiredKeys { get; set; }

        [ProtoMember(11)]
        public bool IsTopLobby { get; set; }

        [ProtoMember(12)]
        public bool IsComingSoon { get; set; }

        [ProtoMember(13)]
        public bool AllowLockedPreview { get; set; }

        [ProtoMember(14)] 
        public bool DisableLobbyPips { get; set; }

        /// <summary>
        /// The test is inclusive: with RequiredKeys 5, a count of 5 unlocks and a count of 4 does
        /// not. The default RequiredKeys of 0 unlocks for any non-negative count.
        /// </summary>
        public bool IsUnlocked(long keys) { return keys >= RequiredKeys; }
    }

     public class LobbyItemIdentifier
     {
          public int LobbyItemGroupId { get; set; }
          public int LobbyItemId { get; set; }
     }
}
