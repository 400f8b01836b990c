/*
 * Defines when a push notification triggers: an action, a condition, a target entity by reward
 * type and id, a min and max value, and a trigger location.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  [ProtoContract]
  [Serializable]
  public class PushNotificationTriggerType : BaseChildGameItem
  {
    /// <summary>
    /// Proto member numbers fix the serialized format, so renumbering breaks data already saved or
    /// sent.
    /// </summary>
    [ProtoMember(50)] public PushNotificationTriggerTypeAction Type { get; set; }
    [ProtoMember(51)] public PushNotificationTriggerCondition TriggerCondition { get; set; }
    [ProtoMember(52)] public RewardType EntityType { get; set; }
    [ProtoMember(53)] public int EntityId { get; set; }
    [ProtoMember(54)] public int MinValue { get; set; }
    [ProtoMember(55)] public int MaxValue { get; set; }
    [ProtoMember(56)] public PushNotificationTriggerLocation TriggerLocation { get; set; }
  }
}
