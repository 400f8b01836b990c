/*
 * Defines a zone kind as an indexed game item. It holds a lobby group id, a purpose, a cost given
 * as entity type, item id and amount, and a completion timer, serialized as protobuf members 50
 * through 55.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [Serializable]
    [ProtoContract]
    public class ZoneType : BaseIndexedGameItem
    {
        /// <summary>
        /// Lobby item type id for switching types in lobby.
        /// </summary>
        [ProtoMember(50)]
        public int LobbyItemGroupId { get; set; }

        [ProtoMember(51)]
        public ZonePurpose ZonePurpose { get; set; }

        [ProtoMember(52)]
        public RewardType CostEntityType { get; set; }

        [ProtoMember(53)]
        public int CostItemId { get; set; }

        [ProtoMember(54)]
        public int CostAmount { get; set; }

        [ProtoMember(55)]
        public int CompleteTimer { get; set; }
    }
}
