/*
 * Serializes one VIP attribute as public fields: its attribute type, a float value, and a reward
 * type and item id.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  [ProtoContract]
  [Serializable]
  public class VIPAttribute : BaseChildGameItem
  {
    [ProtoMember(50)]
    public VIPAttributeType AttributeType;
    [ProtoMember(51)]
    public float Value;
    [ProtoMember(52)]
    public RewardType RewardType;
    [ProtoMember(53)]
    public int RewardItemId;
  }
}
