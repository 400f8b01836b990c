/*
 * Protobuf contract for a status on an entity, with quantity, start date and child entries,
 * serialized as BaseUserStatus through tag 301.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [ProtoContract]
    [ProtoInclude(301, typeof(BaseUserStatus))]
    public interface IUserStatus
    {
        int EntityId { get; set; }
        long Quantity { get; set; }
        DateTime StartDate { get; set; }
        List<IStatusChild> Children { get; set; }
    }
}
