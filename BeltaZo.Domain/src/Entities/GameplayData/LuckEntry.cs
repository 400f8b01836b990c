/*
 * Protobuf-serialized settings for one luck type: a multiplier, optional cooldown and timeout
 * flags with their lengths in days as floats, and minimum and maximum bounds for card and roll
 * counts.
 */
using System;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf;
namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class LuckEntry
    {
        [ProtoMember(1)] public LuckType m_LuckType;
        [ProtoMember(2)] public int m_LuckXFactor;
        [ProtoMember(3)] public bool m_LuckCooldown;
        [ProtoMember(4)] public float m_LuckCooldownDurationDays;
        [ProtoMember(5)] public bool m_LuckTimeout;
        [ProtoMember(6)] public float m_LuckTimeoutDurationDays;
        [ProtoMember(7)] public int m_LuckCardsMinimum;
        [ProtoMember(8)] public int m_LuckCardsMaximum;
        [ProtoMember(9)] public int m_LuckRollsMinimum;
        [ProtoMember(10)] public int m_LuckRollsMaximum;
    }
}
