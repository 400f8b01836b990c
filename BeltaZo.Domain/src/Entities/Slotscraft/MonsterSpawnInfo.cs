/*
 * Pairs a monster type with its spawn item entry.
 */
using BeltaZo.Domain.Entities.Slotscraft;

namespace BeltaZo.Domain.Entities.Slotscraft
{	
	public class MonsterSpawnInfo
	{
		public MonsterType MonsterType;
		public SpawnItem SpawnItem;
	}
}
