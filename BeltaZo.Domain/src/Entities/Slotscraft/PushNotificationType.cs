using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// Type of push notification that says what message to send and when to send it
  /// </summary>
  [ProtoContract]
  [Serializable]
  public class PushNotificationType : BaseIndexedGameItem
  {
    /// <summary>
    /// Tags start at 50 to stay clear of the base indexed item fields.
    /// </summary>
    [ProtoMember(50)] public NotificationType NotificationType { get; set; }
    [ProtoMember(51)] public string Message { get; set; }
    /// <summary>
    /// Delay before the message is sent; its unit is not given here.
    /// </summary>
    [ProtoMember(52)] public int Delay { get; set; }
  }
}
