/*
 * Serializable lobby entry that holds a card slot's position, type, unlock level and required
 * keys; FeaturedLobbyItem is serialized as its protobuf subtype.
 */
using System;
using CalvaDex.Shared.Infrastructure.Entities.Interfaces;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Lobby
{
    [ProtoContract]
    [Serializable]
    [ProtoInclude(1,typeof(FeaturedLobbyItem))]
    public class LobbyItem : IItemId
    {
        [ProtoMember(2)]
        public int Id { get; set; }
        
        [ProtoMember(3)]
        public int Position { get; set; }
        
        [ProtoMember(4)]
        public LobbyItemType ItemType { get; set; }
        
        [ProtoMember(5)]
        public CardTypes CardType { get; set; }
        
        [ProtoMember(6)]
        public int ItemTypeId { get; set; }

        [ProtoMember(7)]
        public int UnlockLevel { get; set; }
        
        [ProtoMember(8)]
        public int RequiredKeys { get; set; }

        [ProtoMember(9)]
        public bool IsFtueItem { get; set; }
    }

}
