/*
 * Carries one spawner setup as plain data: an Id, three integer weights, and float bounds for
 * spawn angle, radius and velocity, with no logic of its own.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable, ProtoContract]
    public class SMGSpawnerConfig
    {
        /// <summary>
        /// Protobuf reads members by these tag numbers, so changing a tag breaks data already
        /// written.
        /// </summary>
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public int AdditionalTimeWeight { get; set; }

        [ProtoMember(3)]
        public int CreditItemWeight { get; set; }

        [ProtoMember(4)]
        public int MultiplierWeight { get; set; }

        [ProtoMember(5)]
        public float SpawnAngle { get; set; }

        [ProtoMember(6)]
        public float SpawnAngleVarianceLow { get; set; }

        [ProtoMember(7)]
        public float SpawnAngleVarianceHigh { get; set; }

        [ProtoMember(8)]
        public float SpawnRadius { get; set; }

        [ProtoMember(9)]
        public float VelocityRangeLow { get; set; }

        [ProtoMember(10)]
        public float VelocityRangeHigh { get; set; }
    }
}
