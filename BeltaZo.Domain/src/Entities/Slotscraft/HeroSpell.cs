using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Encapsulates a spell that a hero is able to cast at runtime
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class HeroSpell: BaseSpell
	{
	}
}
