/*
 * Lobby item with a start date, an end date and a force-unlock flag, serialized as a subtype
 * through LobbyItem's ProtoInclude tag 1.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Lobby
{
    [ProtoContract]
    [Serializable]
    public class FeaturedLobbyItem : LobbyItem
    {
        [ProtoMember(1)]
        public DateTime StartDate { get; set; }

        [ProtoMember(2)]
        public DateTime EndDate { get; set; }

        [ProtoMember(3)]
        public bool ForceUnlockInLobby { get; set; }
    }
}
