using System;
using System.Collections.Generic;

/// <summary>
/// 	Encapsulates the monsters of a spawn table and their spawn and despawn times
/// </summary>
namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Runtime spawn state: the monsters of one table and their spawn and despawn times.
	/// </summary>
	public class MonsterSpawnTable
	{
		public bool ShouldDespawn { get; set; }
		public List<MonsterSpawnInfo> MonsterSpawnInfoList { get; set; }
		public SpawnTable SpawnTable { get; set; }
		public DateTime DespawnTime { get; set; }
		public DateTime NextSpawnTime { get; set; }
		public DateTime NextDespawnTime { get; set; }
	}
	
}
