/*
 * Editor-side spawn entry whose public fields are copied into a runtime SpawnItem.
 */
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
    public class EditorSpawnItem
    {
        public RewardType RewardType;
        public int RewardItemId;

        public float Chance;

        public int MinQuantity;
        public int MaxQuantity;

        /// <summary>
        /// Builds a new SpawnItem on each call with all five fields copied, so later edits to this
        /// entry do not reach items already created.
        /// </summary>
        public SpawnItem CreateSpawnItem()
        {
            SpawnItem spawnItem = new SpawnItem();
            spawnItem.RewardType = RewardType;
            spawnItem.RewardItemId = RewardItemId;
            spawnItem.MinQuantity = MinQuantity;
            spawnItem.MaxQuantity = MaxQuantity;
            spawnItem.Chance = Chance;

            return spawnItem;
        }
    }
}
