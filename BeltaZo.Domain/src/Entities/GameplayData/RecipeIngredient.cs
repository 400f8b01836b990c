/*
 * Protobuf-serialized recipe ingredient definition: id, text, an inventory cap, whether it can be
 * gifted, and the asset names used for its display, loot and popup views.
 */
using System;
using ProtoBuf;
namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class RecipeIngredient
    {
        [ProtoMember(1)] public int Id { get; set; }
        [ProtoMember(2)] public string Name { get; set; }
        [ProtoMember(3)] public string Description { get; set; }
        [ProtoMember(4)] public int MaxAllowedInInventory { get; set; }
        [ProtoMember(5)] public bool IsGiftable { get; set; }
        [ProtoMember(6)] public string DisplayAsset { get; set; }
        [ProtoMember(7)] public string LootDisplayAsset { get; set; }
        [ProtoMember(8)] public string PopupDisplayAsset { get; set; }
    }
}
