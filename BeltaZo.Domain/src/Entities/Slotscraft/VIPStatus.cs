/*
 * Stores the user's VIP status points as a serialized long.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  [ProtoContract]
  [Serializable]
  public class VIPStatus : BaseUserStatus
  {
    [ProtoMember(50)]
    public long StatusPoints;
  }
}
