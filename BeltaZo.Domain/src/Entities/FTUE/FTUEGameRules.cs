/*
 * Protobuf record holding one piece of rules text for a card type, with ListNumber setting its
 * display order.
 */
using ProtoBuf;

using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.FTUE
  {
  [ProtoContract]
  public class FTUEGameRules
    {
    [ProtoMember(1)]
    public int Id { get; set; }
    [ProtoMember(2)]
    public CardTypes CardType { get; set; }
    [ProtoMember(3)]
    public int ListNumber { get; set; }  // first ones shown first.
    [ProtoMember(4)]
    public string Text { get; set; }  // the text to show
    }
  }
