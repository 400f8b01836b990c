/// <summary>
/// Contains the instant loot and chest loot for a monster encounter
/// </summary>
using System.Collections.Generic;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// The loot from a monster fight is split into loot given at once and a delayed chest.
  /// </summary>
  public class MonsterLoot
  {
    public List<RewardEntry> InstantLoot { get; set; }

    public DelayedChest DelayedLoot { get; set; }

    /// <summary>
    /// True when the chest was lost rather than awarded.
    /// </summary>
    public bool ChestWasSpoiled { get; set; }
  }
}
