using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Utilities
{
    /// <summary>
    /// Wraps a List&lt;int&gt; so it can be a value inside another protobuf collection.
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class ListInt
    {
        [ProtoMember(1)]
        public List<int> WrappedInts { get; set; }
    }
}
