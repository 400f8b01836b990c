/*
 * Describes one reward with its type, item id, amount, award chance, amount splits and optional
 * data, and can make a copy of another entry whose split lists are rebuilt as new lists.
 */
using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.Enums;
using System.Text;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class RewardEntry
    {
        [ProtoMember(1)]
        public Int32 Id;
        // ********************** AWARD TYPE **************************
        [ProtoMember(2)]
        public RewardType RewardType;
        [ProtoMember(3)]
        public Int32 RewardItemId;
        [ProtoMember(4)]
        public Int64 RewardAmount;
        // Percentage Chance that this REWARD should be awarded
        // Example: 1.00f, 0.50f - Starting value
        [ProtoMember(5)]
        public Single RewardChance;
        [ProtoMember(6)]
        public List<RewardSplit> RewardSplit;
        [ProtoMember(7)]
        public Boolean AwardOnWinOnly;

        [ProtoMember(8)]
        public Boolean ChestOneTimeReward;

        // Optional Data that the Reward can have
        [ProtoMember(9)]
        public String Data;

        public String RewardTypeTxt => RewardType.ToString();

        /// <summary>
        /// Returns one line such as "Id: 4 Type: X Chance: 0.5 Amount: 100 ItemId: 7"; splits,
        /// flags and Data are not included.
        /// </summary>
        public String PrintData()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append( "Id: " + Id + " Type: " + RewardType.ToString() + " Chance: " + RewardChance + " Amount: " + RewardAmount + " ItemId: " + RewardItemId );

            return stringBuilder.ToString();
        }

        public RewardEntry() { }

        /// <summary>
        /// A null argument throws NullReferenceException at the first read. AwardOnWinOnly and Data
        /// are not copied and keep their defaults.
        /// </summary>
        public RewardEntry( RewardEntry rewardEntry )
        {
            Id = rewardEntry.Id;
            RewardType = rewardEntry.RewardType;
            RewardItemId = rewardEntry.RewardItemId;
            RewardAmount = rewardEntry.RewardAmount;
            RewardChance = rewardEntry.RewardChance;

            // When the source has no split list, the copy's list stays null too.
            if ( rewardEntry.RewardSplit != null )
            {
                RewardSplit = new List<RewardSplit>();
                for ( int i = 0; i < rewardEntry.RewardSplit.Count; i++ )
                {
                    // Null splits and splits without amounts are dropped, so a source [A, null, B]
                    // copies to [A', B'] and later indexes shift down.
                    if ( rewardEntry.RewardSplit[i] == null || rewardEntry.RewardSplit[i].SplitAmounts == null )
                        continue;

                    // Only SplitAmounts is set on each new split, filled value by value so the
                    // copy shares no list with the source.
                    RewardSplit split = new RewardSplit
                    {
                        SplitAmounts = new List<long>()
                    };

                    for ( int j = 0; j < rewardEntry.RewardSplit[i].SplitAmounts.Count; j++ )
                    {
                        split.SplitAmounts.Add( rewardEntry.RewardSplit[i].SplitAmounts[j] );

                    }

                    RewardSplit.Add( split );
                }
            }

            ChestOneTimeReward = rewardEntry.ChestOneTimeReward;
        }
    }
}
