using System.Text;

/// <summary>
/// Encapsulates the current loot that is in a monster's chest
/// </summary>
namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Chest contents that also hold the roll count and the loot given at once.
	/// </summary>
	public class MonsterChestContents: ChestContents
	{
		public int TotalRolls { get; set; }

		public System.Collections.Generic.List<SpawnItem> InstantLootItems;

		public override void PrintTotalRolls(StringBuilder sb)
		{
			// A null builder is ignored, not an error.
			if (sb == null) return;

			sb.Append("Total Rolls: " + TotalRolls + "\n");
		}
	}
	
}
