/*
 * A protobuf-serialized bonus game reward row, tied to a bonus game and a stage, with static
 * helpers that convert between it and a RewardEntry. Both helpers carry over the type, amount,
 * item id and chance. CopyFromEntry leaves Id, BonusGameId and Stage at 0.
 */
using System;
using System.Text;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.BonusGame
{
    [Serializable, ProtoContract]
    public class BonusGamesReward 
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public int BonusGameId { get; set; }

        [ProtoMember(3)]
        public int Stage { get; set; }

        [ProtoMember(4)]
        public RewardType RewardType { get; set; }

        [ProtoMember(5)]
        public float RewardChance { get; set; }

        [ProtoMember(6)]
        public long RewardAmount { get; set; }

        [ProtoMember(7)]
        public int RewardItemId { get; set; }

        public string PrintData()
        {
            StringBuilder data = new StringBuilder();
            data.Append("Id: " + Id + " BG: " + BonusGameId + " Stage: " + Stage + " RewardType: " + RewardType.ToString() + " Chance: " + RewardChance + " Amount: " + RewardAmount + " ItemId: " + RewardItemId);
            return data.ToString();
        }

        /// <summary>
        /// Returns null for null input rather than throwing.
        /// </summary>
        public static RewardEntry CopyFromBonus(BonusGamesReward reward)
        {
            if (reward == null)
            {
                return null;
            }
            RewardEntry entry = new RewardEntry();
            entry.RewardType = reward.RewardType;
            entry.RewardAmount = reward.RewardAmount;
            entry.RewardItemId = reward.RewardItemId;
            entry.RewardChance = reward.RewardChance;
            return entry;
        }

        /// <summary>
        /// Returns null for null input. A caller that needs Id, BonusGameId or Stage on the new row
        /// must set them afterwards.
        /// </summary>
        public static BonusGamesReward CopyFromEntry(RewardEntry entry)
        {
            if (entry == null)
            {
                return null;
            }
            BonusGamesReward reward = new BonusGamesReward();
            reward.RewardType = entry.RewardType;
            reward.RewardItemId = entry.RewardItemId;
            reward.RewardChance = entry.RewardChance;
            reward.RewardAmount = entry.RewardAmount;
            return reward;
        }
    }
}
