using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    /// <summary>
    /// One weighted entry in a SpawnTable. StartTime and EndTime are times of day in UTC.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class SpawnItem : BaseChildGameItem
    {
        /// <summary>
        /// Type of reward to give.
        /// </summary>
        [ProtoMember(50)]
        public RewardType RewardType { get; set; }
        /// <summary>
        /// Id of the object being given.  In the case of RewardType=Currency, RewardItemId can be the CurrencyTypeId;
        /// </summary>
        [ProtoMember(51)]
        public int RewardItemId { get; set; }
        /// <summary>
        /// Minimum amount of item or currency given, random in range [MinQuantity, MaxQuantity]
        /// </summary>
        [ProtoMember(52)]
        public int MinQuantity { get; set; }
        /// <summary>
        /// Maximum amount of item or currency given, random in range [MinQuantity, MaxQuantity]
        /// </summary>
        [ProtoMember(53)]
        public int MaxQuantity { get; set; }
        /// <summary>
        /// This number is translated based off the max total chance.  If only one item is in the spawn table,
        /// this item will always be chosen.
        /// </summary>
        [ProtoMember(54)]
        public double Chance { get; set; }
        /// <summary>
        /// This variable forces the system to roll this item regardless of whether or not an earlier item has already been spawned to the player.
        /// </summary>
        [ProtoMember(55)]
        public bool AlwaysRoll { get; set; }
        /// <summary>
        /// Time of day that this item can spawn within the SpawnTable
        /// </summary>
        [ProtoMember(56)]
        public TimeSpan StartTime { get; set; }
        /// <summary>
        /// Time of day the this item no longer spawns within the SpawnTable
        /// </summary>
        [ProtoMember(57)]
        public TimeSpan EndTime { get; set; }
        [ProtoMember(58)]
        public bool DespawnAtStartTime { get; set; }

        /// <summary>
        /// Quantities and chance start at zero, so an entry left unconfigured gives nothing and
        /// carries no weight.
        /// </summary>
        public SpawnItem()
        {
            MinQuantity = 0;
            MaxQuantity = 0;
            Chance = 0;
        }

        /// <summary>
        /// Debug line; the name and rank prefix appear only when the game lookup finds an item with
        /// a name.
        /// </summary>
        public string Print(Game game)
        {
            IIndexedGameItem item = null;

            if (game != null)
            {
                item = game.Get(RewardType, RewardItemId, 0);
            }
            string index = "";
            if (item != null && !string.IsNullOrEmpty(item.Name))
            {
                index = item.Name + " Rank: " + item.Rank + " " ;
            }

            return index + RewardType.ToString() + " [# "+ RewardItemId + "] Chance: "+ Chance+ " Range: "+ MinQuantity +"-" + MaxQuantity + (AlwaysRoll ? " AlwaysRoll" : "");
        }

        /// <summary>
        /// Start of the current or next spawn window in UTC. When StartTime &gt; EndTime the window
        /// crosses midnight; for example, 22:00–02:00 checked at 01:00 returns yesterday at 22:00.
        /// </summary>
        public DateTime GetStartTime()
        {
            var now = DateTime.UtcNow;
            // Time elapsed since UTC midnight. DateTime.UtcNow is read separately each time, so
            // reads close to midnight can disagree.
            var daysNow = now.Subtract(DateTime.UtcNow.Date);

            //days cross
            if (StartTime > EndTime)
            {
                //end cross, start at beginning of day
                if (daysNow < EndTime)
                {
                    now = DateTime.UtcNow;
                    now = now.Date;
                    now = now.AddDays(-1);
                    return now.Add(StartTime);
                }
            }

            //reset at start of new day.
            if (daysNow >= EndTime && StartTime <= EndTime)
            {
                now = DateTime.UtcNow;
                now = now.Date;
                now = now.AddDays(1);
                return now.Add(StartTime);
            }

            now = DateTime.UtcNow;
            now = now.Date;
            return now.Add(StartTime);
        }

        /// <summary>
        /// End of the same window that GetStartTime picks, using the same branches, so the two must
        /// be changed together.
        /// </summary>
        public DateTime GetEndTime()
        {
            var now = DateTime.UtcNow;
            var daysNow = now.Subtract(DateTime.UtcNow.Date);

            //days cross
            if (StartTime > EndTime)
            {
                //end cross, start at beginning of day
                if (daysNow < EndTime)
                {
                    now = DateTime.UtcNow;
                    now = now.Date;
                    return now.Add(EndTime);
                }
            }

            //reset at start of new day.
            if (daysNow >= EndTime)
            {
                now = DateTime.UtcNow;
                now = now.Date;
                now = now.AddDays(1);
                return now.Add(EndTime);
            }

            now = DateTime.UtcNow;
            now = now.Date;
            return now.Add(EndTime);
        }
    }
}
