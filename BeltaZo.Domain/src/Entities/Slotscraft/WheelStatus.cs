using System;
using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.ProgJackpot;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// Status the user has with a particular wheel
  /// </summary>
  [ProtoContract]
  [Serializable]
  public class WheelStatus : BaseUserStatus
  {
    /// <summary>
    /// Marks when the reset window started; WheelType.ResetTime is the length of that window in
    /// seconds.
    /// </summary>
    [ProtoMember(50)] public DateTime LastResetTime { get; set; } // when the wheel was last spun
    [ProtoMember(51)] public int TimesSpun { get; set; } // number of times this wheel has been spun
    /// <summary>
    /// The rewards on the current wheel, at most WheelType.NumberOfRewards.
    /// </summary>
    [ProtoMember(52)] public List<JackpotWheelRewardEntry> CurrentRewards { get; set; }
  }
}
