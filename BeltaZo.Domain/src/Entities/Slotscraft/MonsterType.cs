using System;
using System.Text;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Encapsulates information about a monster's spells and resistances that is used at runtime
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class MonsterType: CombatantType
	{

		public override bool IsMonster() { return true; }
		public override bool IsHero() { return false; }

		/// <summary>
		/// Tags 104 and 105 are not used here; do not reuse them while old data could still hold
		/// them.
		/// </summary>
		[ProtoMember(101)] public int InstantLootMultiplier { get; set; }
		[ProtoMember(102)] public int DelayedLootTableId { get; set; }
		[ProtoMember(103)] public int SlotsDatabaseId { get; set; }
		[ProtoMember(106)] public int RequiredSpawnMinLevel { get; set; }	// Minimum Level of collection to spawn
		[ProtoMember(107)] public RewardType RequiredSpawnEntityType { get; set; }	// Type of entity required to spawn (building or hero)
		[ProtoMember(108)] public int RequiredSpawnEntityItemId { get; set; }	// Id of the entity required to spawn
		[ProtoMember(109)] public int RequiredSpawnMaxLevel { get; set; }	// Max Level of collection to spawn
		/// <summary>
		/// Its unit is not given here.
		/// </summary>
		[ProtoMember(110)] public int SpawnCooldown { get; set; }	// how long before this monster can respawn
		[ProtoMember(111)] public bool SkipChest { get; set; }	// Whether this monster's chest is skipped
		[ProtoMember(112)] public string DefeatDescription { get; set; }	// What was the result of this monster's defeat
		/// <summary>
		/// Zero means the monster is not a boss.
		/// </summary>
		[ProtoMember(113)] public int BattleConversationId { get; set; }	// What conversation triggers after defeating a boss (0 if it is not a boss)

		public string PrintData()
		{
			var sb = new StringBuilder();
			sb.Append("Monster [#" + this.Id + "] (" + this.Name + ") HP: " + this.MaxHealth);
			sb.Append(" Lev: " + this.Level + " Rarity: " + this.Rarity);
			return sb.ToString();
		}

		/// <summary>
		/// Values of 1 or less map to Common, and anything above 3 maps to Boss.
		/// </summary>
		public static string GetRarityName(int rarity)
		{
			if (rarity <= 1) return "Common";
			if (rarity == 2) return "Rare";
			if (rarity == 3) return "Epic";
			return "Boss";
		}

	}
}
