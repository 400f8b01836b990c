using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// Encapsulates a single instance of a push notification that is to be scheduled and sent
  /// </summary>
  [ProtoContract]
  [Serializable]
  public class PushNotificationStatus : BaseUserStatus
  {
    /// <summary>
    /// Public fields still serialize because they carry ProtoMember tags.
    /// </summary>
    [ProtoMember(50)] public DateTime TriggerTime;
    /// <summary>
    /// Marks that the notification is already scheduled.
    /// </summary>
    [ProtoMember(51)] public bool IsScheduled;
  }
}
