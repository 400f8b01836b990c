using System;
using ProtoBuf;

/// <summary>
/// Stores instance data and status data for an ever-changing game item that is instanced into the world by the server.
/// </summary>
namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Only the base class fields are serialized; this adds nothing.
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class MonsterInstance : BaseStatusChild
	{
	}
	
}
