using ProtoBuf;
using BeltaZo.Domain.Utilities;
using System;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    /// <summary>
    /// Weighted reward table; its entries are SpawnItem children. The constants below are name
    /// prefixes for tables configured on the server.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class SpawnTable : BaseIndexedGameItem
    {
        //=======
        //Prefixes of preset server configured data.
        //=======

        /// <summary>
        /// Spawn table for number of item spawned in town hall window for each rarity.
        /// </summary>
        public const string TownHallQuantityPrefix = "TownHallQuantity";

        /// <summary>
        /// Table name; unlike most of the others, it carries no Prefix suffix.
        /// </summary>
        public const string ResourceMachineUpgrades = "ResourceMachineUpgrades";

        /// <summary>
        /// Spawn table containing town hall reward in random bonus window for each rarity.
        /// </summary>
        public const string TownHallRandomRewardsPrefix = "TownHallRandomRewards";

        /// <summary>
        /// Spawn table containing zone check rewards reward for each rarity.
        /// </summary>
        public const string ZoneRewardsPrefix = "ZoneRewards";

        /// <summary>
        /// Spawn table config
        /// </summary>
        public const string HeroUpgradeCostsPrefix = "HeroUpgradeCosts";

        /// <summary>
        /// Spawn table config
        /// </summary>
        public const string CurrencyUpgradeCostsPrefix = "CurrencyUpgradeCosts";

        /// <summary>
        /// Loot weights to determine what rarity currency reward to give
        /// </summary>
        public const string CurrencyRarityLootWeights = "CurrencyRarityLootWeights";

        /// <summary>
        /// Loot weights to determine what rarity hero reward to give
        /// </summary>
        public const string HeroRarityLootWeightsPrefix = "HeroRarityLootWeights";

        /// <summary>
        /// Hero token quantities in rewards
        /// </summary>
        public const string HeroTokenQuantitiesPrefix = "HeroTokenQuantities";

        /// <summary>
        /// Battle token quantities in rewards
        /// </summary>
        public const string BattleTokenQuantitiesPrefix = "BattleTokenQuantities";

        /// <summary>
        /// Gems in community chest.
        /// </summary>
        public const string GemsFromCommunityChestPrefix = "GemsFromCommunityChest";

        /// <summary>
        /// Config
        /// </summary>
        public const string GemsPerThousandCurrencyPrefix = "GemsPerThousandCurrency";

        /// <summary>
        /// Config
        /// </summary>
        public const string ResourceMachineRareCosts = "ResourceMachineRareCosts";

        /// <summary>
        /// Instant Rewards for completing quest during Zone Checks
        /// </summary>
        public const string InstantRewards = "InstantRewards";

        /// <summary>
        /// Random instant rewards for zone checks
        /// </summary>
        public const string RandomInstantRewards = "RandomInstantRewards";

        /// <summary>
        /// Rewards from beating monsters.
        /// </summary>
        public const string MonsterLootChestRarities = "MonsterLootChestRarities";
        /// <summary>
        /// Spawn table config.
        /// </summary>
        public const string MonsterRandomRewards = "MonsterRandomRewards";
        /// <summary>
        /// Monster level loot bonus
        /// </summary>
        public const string MonsterLevelLootBonusPercent = "MonsterLevelLootBonusPercent";
        /// <summary>
        /// For every building upgraded by your friends, you receive 1 house credit
        /// </summary>
        public const string HouseCreditBaseAmounts = "HouseCreditBaseAmounts";
        /// <summary>
        /// House credits multiplier based on number of friends you have joined.
        /// </summary>
        public const string HouseCreditFriendMultipliers = "HouseCreditFriendMultipliers";
        /// <summary>
        /// Minutes for a community chest to unlock
        /// </summary>
        public const string MonsterChestDelayMinutes = "MonsterChestDelayMinutes";
        /// <summary>
        /// Chests received for beating monster of that rarity.
        /// </summary>
        public const string MonsterChestRarityQuantity = "MonsterChestRarityQuantity";

        /// <summary>
        /// Returns deep copy of spawn table
        /// </summary>
        public SpawnTable MakeDeepCopy()
        {
            // The copy helper's handling of Children is not relied on; the list is rebuilt below
            // so the copy never shares it with the source.
            SpawnTable copy = CopyUtils.CopyObject<SpawnTable>(this);

            // Only SpawnItem children are carried over; children of any other type are dropped
            // from the copy.
            copy.Children = new System.Collections.Generic.List<IChildGameItem>();
            var list = GetChildListCopy<SpawnItem>();
            if (list != null)
            {
                foreach (var item in list)
                {
                    // Each entry is copied on its own, so editing chances on the copy leaves the
                    // source table unchanged.
                    copy.Children.Add(CopyUtils.CopyObject<SpawnItem>(item));
                }
            }

            return copy;
        }
    }
}
