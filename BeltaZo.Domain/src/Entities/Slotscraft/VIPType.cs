/*
 * Defines a VIP type by the status points it requires.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  [ProtoContract]
  [Serializable]
  public class VIPType : BaseIndexedGameItem
  {
    [ProtoMember(50)]
    public long StatusPointsRequired;
  }
}
