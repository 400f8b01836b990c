using ProtoBuf;
using System;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    /// <summary>
    /// Per-user progress on a single objective.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class ObjectiveStatus : BaseStatusChild
    {
        /// <summary>
        /// Current Quantity of crafting or selling item to user
        /// </summary>
        [ProtoMember(50)]
        public int CurrentQuantity { get; set; }
        /// <summary>
        /// Used when adding crafted items for unlimited crafting
        /// </summary>
        [ProtoMember(52)]
        public int Id { get; set; }
    }
}
