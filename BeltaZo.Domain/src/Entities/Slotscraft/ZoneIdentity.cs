using System;
using ProtoBuf;

/// <summary>
/// Encapsulates the zone identity of a zone
/// </summary>
namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// Identifies a place by its zone type and location; the tags start at 50.
  /// </summary>
  [ProtoContract]
  [Serializable]
  public class ZoneIdentity
  {
    [ProtoMember(50)]
    public int ZoneTypeId { get; set; }

    [ProtoMember(51)]
    public int ZoneLocationId { get; set; }
  }
}
