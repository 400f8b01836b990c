using System;
using System.Linq;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slots {
 // Explicit data members to enable select serialization of only what is needed in users from big clients
 [Serializable]
 [ProtoContract]
 public class SlotsRespinData {

  [ProtoMember(1)] public int SymbolId = 0;
  /// <summary>
  /// Defaults apply when a value is absent from the serialized data.
  /// </summary>
  [ProtoMember(2)] public float RespinHitDelay = 0.2f;
  [ProtoMember(3)] public SlotsAnimationType RespinHitAnimation = SlotsAnimationType.Generic_Low_1;
  [ProtoMember(4)] public string RespinHitAnimationPrefabName = "";
  [ProtoMember(5)] public SlotsAnimationType StickyAnimation = SlotsAnimationType.Generic_Low_1;
  [ProtoMember(6)] public int RespinCount = 1;

 }

}
