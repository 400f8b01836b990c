using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Monetization
{
    /// <summary>
    /// One charm a MonetizationPack can give, drawn by Weight against the pack's other charms.
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class MonetizationCharm
    {
        [ProtoMember(1)]
        public int CharmId { get; set; }

        [ProtoMember(2)]
        public float Weight { get; set; }

        [ProtoMember(3)]
        public string Animation { get; set; }

        [ProtoMember(4)]
        public string LargeAnimation { get; set; }
    }
}
