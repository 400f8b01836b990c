/*
 * Holds combo meter state: reward entries, the current step, base and current respin costs, and
 * flags, all serialized by protobuf member number.
 */
using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.GameplayData;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [Serializable]
    [ProtoContract]
    public class ComboMeterData
    {
        public ComboMeterData()
        {
            Rewards = new List<RewardEntry>();
        }

        [ProtoMember( 1 )]
        public List<RewardEntry> Rewards { get; set; }

        [ProtoMember( 2 )]
        public int CurrentStep { get; set; }

        [ProtoMember( 3 )]
        public int BaseRespinCost { get; set; }

        [ProtoMember( 4 )]
        public int CurrentRespinCost { get; set; }

        [ProtoMember( 5 )]
        public bool JustIncreased { get; set; }

        [ProtoMember( 6 )]
        public bool TryComboRespin { get; set; }

        [ProtoMember( 7 )]
        public RewardEntry RewardToGive { get; set; }

        [ProtoMember( 8 )]
        public bool AllowComboRespin { get; set; }

        [ProtoMember( 9 )]
        public int StepWhenRewardGiven { get; set; }

        public const int MinRewardLength = 3;

        /// <summary>
        /// Returns the step, cost and flags to their start values but keeps Rewards, RewardToGive
        /// and StepWhenRewardGiven, so a reward chosen earlier survives a reset.
        /// </summary>
        public void Reset()
        {
            CurrentStep = 0;
            CurrentRespinCost = BaseRespinCost;
            JustIncreased = false;
            TryComboRespin = false;
            AllowComboRespin = false;
        }
    }
}
