/*
 * Serializes a rare reward tied to a zone type and location, with its reward type, item id and
 * amount.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// For Rare rewards on beams or location for monsters
  /// </summary>
  [Serializable]
  [ProtoContract]
  public class UserLocationReward
  {
    /// <summary>
    /// Proto member numbers 1 to 6 define the serialized format; renumbering them breaks data
    /// already saved or sent.
    /// </summary>
    [ProtoMember(1)]
    public int Id { get; set; }

    [ProtoMember(2)]
    public RewardType RewardType { get; set; }

		[ProtoMember(3)] public int RewardAmount { get; set; }

		[ProtoMember(4)] public int ZoneTypeId { get; set; }
		[ProtoMember(5)] public int LocationId { get; set; }
		[ProtoMember(6)] public int RewardItemId { get; set; }
  }
}
