using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.GameplayData;
using System;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    /// <summary>
    /// One output of a recipe run, holding what it pays and whether that payment has already
    /// happened.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class RecipeOutput : BaseStatusChild
    {
        /// <summary>
        /// List of rewards
        /// </summary>
        [ProtoMember(52)]
        public List<RewardEntry> Rewards { get; set; }
        /// <summary>
        /// Whether or not rewards have been given from completing this output
        /// </summary>
        [ProtoMember(53)]
        public bool GaveRewards { get; set; }
    }
}
