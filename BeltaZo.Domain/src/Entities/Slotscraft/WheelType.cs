using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// Type of wheel that the user can spin for rewards
  /// </summary>
  [ProtoContract]
  [Serializable]
  public class WheelType : BaseIndexedGameItem
  {
    /// <summary>
    /// Seconds, so 3600 means an hour after the last spin.
    /// </summary>
    [ProtoMember(50)] public int ResetTime { get; set; } // Number of seconds after spining that this wheel respawns
    [ProtoMember(51)] public int MaxSpinsPerReset { get; set; } // Num Times we can spin this wheel per reset time
    [ProtoMember(52)] public int NumberOfRewards { get; set; } // number of things that can go into our user status's wheel rewards
    /// <summary>
    /// Maps currency id to spin cost, so 1 -&gt; 50 costs 50 of currency 1.
    /// </summary>
    [ProtoMember(53)] public Dictionary<int, int> SpinCostPerCurrencyType { get; set; } // cost list of each currencytype (key int = currencytypeid, int value = spin cost)
  }
}
