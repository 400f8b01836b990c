/*
 * A user status type that adds nothing to BaseUserStatus.
 */
using ProtoBuf;
using System;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [Serializable]
    [ProtoContract]
    public class SpawnStatus : BaseUserStatus
    {

    }
}
