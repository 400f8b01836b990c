/*
 * Protobuf contract for ranked game items with display, sprite, prefab and tray names, a parent id
 * and child items; tag 301 maps it to BaseIndexedGameItem, and children serialize through
 * IChildGameItem.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [ProtoContract]
    [ProtoInclude(301, typeof(BaseIndexedGameItem))]
    public interface IIndexedGameItem
    {
        int Id { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string InternalName { get; set; }
        string SpriteName { get; set; }
        string PrefabName { get; set; }
        int ParentId { get; set; }
        int Rank { get; set; }
        List<IChildGameItem> Children { get; set; }
        string TrayPrefabName { get; set; }
    }
}
