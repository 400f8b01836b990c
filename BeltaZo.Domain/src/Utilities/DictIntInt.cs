using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Utilities
{
    /// <summary>
    /// Wraps a Dictionary&lt;int, int&gt; so it can be a value inside another protobuf collection.
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class DictIntInt
    {
        [ProtoMember(1)]
        public Dictionary<int, int> WrappedDict { get; set; }
    }
}
