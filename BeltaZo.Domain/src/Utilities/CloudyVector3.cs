using System;
using ProtoBuf;

namespace BeltaZo.Domain.Utilities
{
    /// <summary>
    /// A serializable 3D vector; the serializer writes each component as a fixed 4-byte float.
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class CloudyVector3
    {
        [ProtoMember(1)]
        public float X { get; set; }

        [ProtoMember(2)]
        public float Y { get; set; }

        [ProtoMember(3)]
        public float Z { get; set; }
    }
}
