/*
 * Wraps one SlotsVersion value in a protobuf contract as field 1; the type is also marked
 * [Serializable].
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.ResultData
{
    [Serializable]
    [ProtoContract]
    public class DailySlotsVersionData
    {
        //=======
        //Serialized Data
        //=======

        [ProtoMember(1)]
        public SlotsVersion Version;
    }
}
