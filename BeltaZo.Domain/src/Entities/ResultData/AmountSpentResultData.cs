/*
 * Carries one spent amount as a double, serialized by protobuf-net as field 1.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.ResultData
{
    [ProtoContract]
    public class AmountSpentResultData
    {
        //=======
        //Serialized Data
        //=======
        #region Serialized

        [ProtoMember(1)]
        public double AmountSpent { get; set; }

        #endregion
    }
}
