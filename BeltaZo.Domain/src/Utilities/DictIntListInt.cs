using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Utilities
{
    /// <summary>
    /// Wraps a Dictionary&lt;int, ListInt&gt; so it can be an element of a protobuf list.
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class DictIntListInt
    {
        [ProtoMember(1)]
        public Dictionary<int, ListInt> WrappedDict { get; set; }
    }
}
