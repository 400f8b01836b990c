/*
 * Protobuf record for one tutorial step: its step type, level, active flag, weight, text and group
 * type. It also holds a cards-played count and the OnlySlots, OnlyScratch and PerCard flags.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.FTUE
  {
  [ProtoContract]
  public class FTUEStep
    {
    [ProtoMember(1)]
    public string FTUEStepType { get; set; }
    [ProtoMember(2)]
    public int Level { get; set; }
    [ProtoMember(3)]
    public bool Active { get; set; }
    [ProtoMember(4)]
    public float Weight { get; set; }
    [ProtoMember(5)]
    public string Text { get; set; }
    [ProtoMember(6)]
    public string FTUEGroupType { get; set; }
    [ProtoMember(7)]
    public int CardsPlayed { get; set; }
    [ProtoMember(8)]
    public bool OnlySlots { get; set; }
    [ProtoMember(9)]
    public bool OnlyScratch { get; set; }
    [ProtoMember(10)]
    public bool PerCard { get; set; }
    }
  }
