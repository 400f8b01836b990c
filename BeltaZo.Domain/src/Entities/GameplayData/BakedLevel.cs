/*
 * Protobuf-serialized pairing of a level number with its required experience value.
 */
using System;
using ProtoBuf;
namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class BakedLevel
    {
        [ProtoMember(1)] public int Level { get; set; }
        [ProtoMember(2)] public int RequiredExp { get; set; }
    }
}
