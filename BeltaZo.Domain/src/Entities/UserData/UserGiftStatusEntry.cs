using System;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slots;
using ProtoBuf;
using BeltaZo.Domain.Utilities;

namespace BeltaZo.Domain.Entities.UserData {
 /// <summary>
 /// Cooldowns are stored as UTC so comparisons against DateTime.UtcNow stay consistent across
 /// serialization.
 /// </summary>
 [Serializable]
 [ProtoContract]
 public class UserGiftStatusEntry {
  [ProtoMember(1)]
  public int Id { get; set; }
  private DateTime _CooldownTime;
  [ProtoMember(2)]
  public DateTime CooldownTime {
   get { return _CooldownTime; }
   // Unspecified kinds are taken as already UTC and only relabelled, not shifted.
   set {
    // DateTime comparisons do not factor for UTC times properly without conversions
    if (value.Kind == DateTimeKind.Local)
     _CooldownTime = DateTime.SpecifyKind(value.ToUniversalTime(),DateTimeKind.Utc);
    else
     _CooldownTime = DateTime.SpecifyKind(value,DateTimeKind.Utc);
   }
  }
  [ProtoMember(3)]
  public int GiftsRequested { get; set; }
  private DateTime _GiftsReceivedCooldownTime;
  [ProtoMember(4)]
  public DateTime GiftsReceivedCooldownTime {
   get { return _GiftsReceivedCooldownTime; }
   set {
    // DateTime comparisons do not factor for UTC times properly without conversions
    if (value.Kind == DateTimeKind.Local)
     _GiftsReceivedCooldownTime = DateTime.SpecifyKind(value.ToUniversalTime(),DateTimeKind.Utc);
    else
     _GiftsReceivedCooldownTime = DateTime.SpecifyKind(value,DateTimeKind.Utc);
   }
  }
  [ProtoMember(5)]
  public int GiftsReceived { get; set; }
  public static UserGiftStatusEntry GetStatusEntryFromDataGift(DataGift dataGift) {
   // MinValue cooldowns and zero counts give a fresh entry with no active cooldown; a null gift
   // yields null.
   return dataGift == null ? null : new UserGiftStatusEntry {Id = dataGift.Id,CooldownTime = DateTime.MinValue,GiftsRequested = 0,GiftsReceived = 0,GiftsReceivedCooldownTime = DateTime.MinValue};
  }
  /// <summary>
  /// Within cooldown while the stored time is still ahead of now: GetDifference returns now minus
  /// the stored time, which is then below zero.
  /// </summary>
  public bool IsWithinRequestCooldown() {
   return DateTime.UtcNow.GetDifference(CooldownTime).TotalSeconds < 0;
  }
  public bool IsWithinRecievedCooldown() {
   return DateTime.UtcNow.GetDifference(GiftsReceivedCooldownTime).TotalSeconds < 0;
  }
 }
}
