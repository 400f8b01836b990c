using ProtoBuf;

using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.FTUE
  {
  /// <summary>
  /// Weights are relative. For example, two entries with TypeWeight 1 and 3 give the second three
  /// quarters of the total.
  /// </summary>
  [ProtoContract]
  public class FTUELoadFlow
    {
    [ProtoMember(1)]
    public double TypeWeight { get; set; }   // weight of this entry (out of all)
    [ProtoMember(2)]
    public string FTUELoadType { get; set; }
    [ProtoMember(3)]
    public double SlotsWeight { get; set; }   // weight of this option among all Slots options
    [ProtoMember(4)]
    public int SlotDatabaseId { get; set; }   
    [ProtoMember(5)]
    public double ScratchWeight { get; set; }   // weight of this option among all Scratch options
    [ProtoMember(6)]
    public CardTypes ScratchCardType { get; set; }
    [ProtoMember(7)]
    public double FeaturedWeight { get; set; }   // weight of this option among all Featured options
    }
  }
