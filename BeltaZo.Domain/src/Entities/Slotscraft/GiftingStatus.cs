using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// Encapsulates information about the current status of  gifting system
  /// Stuffs the gifting reset time and gift counts into here
  /// </summary>
  [ProtoContract]
  [Serializable]
  public class GiftingStatus : BaseUserStatus
  {
    /// <summary>
    /// Reset moment for the gift count; tags 50 and up stay clear of the base status fields.
    /// </summary>
    [ProtoMember(50)] public DateTime NextGiftResetTime { get; set; }
    /// <summary>
    /// Gifts taken since the last reset.
    /// </summary>
    [ProtoMember(51)] public int GiftsCollected { get; set; }
  }
}
