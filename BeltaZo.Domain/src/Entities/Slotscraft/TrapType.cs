using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Type of game item that the trap should be shown as in game
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class TrapType : BaseIndexedGameItem
	{
		/// <summary>
		/// The prefab used to show this trap in game.
		/// </summary>
		[ProtoMember(51)] public string UIPrefabName { get; set; }
	}
}
