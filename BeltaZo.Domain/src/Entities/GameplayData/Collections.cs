/*
 * Defines serializable records for collection sets. Each CollectionSet ties a card type and a slot
 * id to its CollectionItem entries and reward entries, and CollectionSetRewardScale gives a
 * credits amount for a player level range.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class CollectionItem
    {
        [ProtoMember(1)]
        public int CollectionNumber { get; set; }
        [ProtoMember(2)]
        public string ArtAssetName { get; set; }
        [ProtoMember(3)]
        public float RewardChance { get; set; }
    }

    [Serializable]
    [ProtoContract]
    public class CollectionSetRewardScale
    {
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public int LevelMin { get; set; }
        [ProtoMember(3)]
        public int LevelMax { get; set; }
        /// <summary>
        /// A long, so credit amounts beyond the int range fit.
        /// </summary>
        [ProtoMember(4)]
        public long CreditsAmount { get; set; }
    }

    [Serializable]
    [ProtoContract]
    public class CollectionSet
    {
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public CardTypes CardType { get; set; }
        [ProtoMember(3)]
        public int SlotDatabaseId { get; set; }
        /// <summary>
        /// Both lists start null on a fresh instance, since no initializer creates them.
        /// </summary>
        [ProtoMember(4)]
        public List<CollectionItem> CollectionItems { get; set; }
        [ProtoMember(5)]
        public List<RewardEntry> RewardEntryList { get; set; }
        [ProtoMember(6)]
        public int LobbyItemGroupId { get; set; }
        [ProtoMember(7)]
        public bool OnlyDefaultChance { get; set; }
    }
}
