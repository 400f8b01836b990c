/*
 * Holds the settings for one burst effect on a slot machine: its type, chance, animations, wild
 * spawn ranges, pattern and trigger symbol. The tagged members travel through protobuf, while the
 * untagged fields below them are only kept at runtime. Helper methods read a trigger payout by
 * length, turn the burst pattern into a run length taken from the machine's rows or columns, and
 * work out a pattern from an animation enum name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slots {
 // Explicit data members to enable select serialization of only what is needed in users from big clients
 [Serializable]
 [ProtoContract]
 public class SlotsBurstData {

  // Explicit data members

  [ProtoMember(1)] public SlotsBurstType BurstType = SlotsBurstType.None;  
  [ProtoMember(2)] public float BurstChance = 0f;
  [ProtoMember(3)] public SlotsAnimationType LargeAnimation = SlotsAnimationType.Generic_Low_1; 
  [ProtoMember(4)] public SlotsAnimationType SpawnAnimation = SlotsAnimationType.Generic_Low_1;
  [ProtoMember(5)] public string LargeAnimationPrefabName = "";  
  [ProtoMember(6)] public float SpawnAnimTime = 1f; 
  [ProtoMember(7)] public int MinWildSpawnCount = 1;  
  [ProtoMember(8)] public int MaxWildSpawnCount = 3;  
  [ProtoMember(9)] public int MinWildMultiplier = 1;  
  [ProtoMember(10)] public int MaxWildMultiplier = 3; 
  [ProtoMember(11)] public int SpawnSymbolId = 191;  
  [ProtoMember(12)] public float WildImproveChance = 0.01f;  
  [ProtoMember(13)] public SlotsBurstPattern BurstPattern = SlotsBurstPattern.Random; 
  [ProtoMember(14)] public int TriggerSymbolId = 0;
  [ProtoMember(15)] public string BurstTypeName { get; set; }
  /// <summary>
  /// Has no ProtoMember tag, so protobuf-net does not write it and a copy read back keeps the
  /// initializer value of 1.
  /// </summary>
  public int BurstAnimationTypeId = 1;
  [ProtoMember(16)] public int StickySpins { get; set; }
  [ProtoMember(17)] public int MatchTimes { get; set; }
  [ProtoMember(18)] public int MatchSymbol { get; set; }  
  [ProtoMember(19)] public bool AlreadyShown { get; set; }
  [ProtoMember(20)] public float SpawnFirstHitDelay { get; set; }
  [ProtoMember(21)] public float SpawnLaterHitDelay { get; set; }
  [ProtoMember(22)] public bool IsSpecialBurst { get; set; }
   [ProtoMember(23)] public bool IsSpellBurst { get; set; }
  // Extra Support fields

  public int BurstRowColumnLength = 1;

  public int NumBurstWins = 0;

  public int[] TriggerPayouts = new int[0];

  public const string BurstTypeDefault = "Default";

  public const string BurstTypeMachine = "Machine";

  public List<SlotsOverlay>[] BurstOverlays;

  // Methods

  public int GetTriggerPayout(int length) {
   // Length counts from 1, so it reads index length-1: with TriggerPayouts {0, 5, 20}, a length of
   // 3 gives 20, and a length of 0 or 4 gives 0 instead of throwing.
   return length >= 1 && TriggerPayouts != null && TriggerPayouts.Length >= length ? TriggerPayouts[length-1] : 0;
  }

  /// <summary>
  /// Horizontal patterns span data.Columns and vertical ones span data.Rows. Null data, Random and
  /// any other pattern all give 1.
  /// </summary>
  public int GetBurstRowColumnLength(SlotsData data) {
   if (data == null)
    return 1;
   if (BurstPattern == SlotsBurstPattern.LeftToRight || BurstPattern == SlotsBurstPattern.RightToLeft)
    return data.Columns;
   if (BurstPattern == SlotsBurstPattern.TopToBottom || BurstPattern == SlotsBurstPattern.BottomToTop)
    return data.Rows;
   return 1;
  }

  /// <summary>
  /// Reads the enum name as text. A name that does not start with "BurstingLarge" gives Random. If
  /// "_Random_" appears later in the name, the result is also Random. If "_Direction_" appears,
  /// animId 1 to 4 selects left-to-right, right-to-left, top-to-bottom or bottom-to-top. Any other
  /// animId, and any other name, falls back to Random.
  /// </summary>
  public SlotsBurstPattern GetBurstPatternFromAnimationData(SlotsAnimationType largeAnim, int animId) {
   string anim = largeAnim.ToString();
   if (anim.IndexOf("BurstingLarge") != 0)
    return SlotsBurstPattern.Random;
   if (anim.IndexOf("_Random_") > 0)
    return SlotsBurstPattern.Random;
   if (anim.IndexOf("_Direction_") > 0) {
    if (animId == 1)
     return SlotsBurstPattern.LeftToRight;
    if (animId == 2)
     return SlotsBurstPattern.RightToLeft;
    if (animId == 3)
     return SlotsBurstPattern.TopToBottom;
    if (animId == 4)
     return SlotsBurstPattern.BottomToTop;
   }
   return SlotsBurstPattern.Random;
  }

 }

}
