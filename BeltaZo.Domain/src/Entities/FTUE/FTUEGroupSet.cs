/*
 * Protobuf record that ties a group type string to a set id and a weight.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.FTUE
  {
  [ProtoContract]
  public class FTUEGroupSet
    {
    [ProtoMember(1)]
    public int Id { get; set; }
    [ProtoMember(2)]
    public string FTUEGroupType { get; set; }
    [ProtoMember(3)]
    public int FTUEGroupSetId { get; set; }
    [ProtoMember(4)]
    public float Weight { get; set; }
    }
  }
