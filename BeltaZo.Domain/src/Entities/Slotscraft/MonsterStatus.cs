using System;
using ProtoBuf;

/// <summary>
/// User status for each monster
/// </summary>
namespace BeltaZo.Domain.Entities.Slotscraft
{
  [ProtoContract]
  [Serializable]
  public class MonsterStatus : BaseUserStatus
  {
    /// <summary>
    /// Likely read with SpawnCooldown to decide respawn, though that use lies outside this file.
    /// </summary>
    [ProtoMember(50)] public DateTime LastKillTime { get; set; }
  }
}
