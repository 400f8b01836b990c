using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Encapsulates a spell that a monster is able to cast at runtime
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class MonsterSpell: BaseSpell
	{
	}
}
