/*
 * Settings for one progressive jackpot: its active window, growth rate, amount bounds, placement
 * and player level range. IsExpired tests a time against the window.
 */
using System;
using CalvaDex.Shared.Infrastructure.Entities.Interfaces;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.ProgJackpot
{
	[Serializable]
	[ProtoContract]
	public class ProgressiveJackpot : IItemId
	{
		[ProtoMember(1)]
		public int Id { get; set; }

		[ProtoMember(2)]
		public DateTime MinActiveDate { get; set; }

		[ProtoMember(3)]
		public DateTime MaxActiveDate { get; set; }

		[ProtoMember(4)]
		public long ActiveTime { get; set; }

        [ProtoMember(5)]
        public long CreditsPerSecond { get; set; }

        [ProtoMember(6)]
        public long MinJackpotAmount { get; set; }

        [ProtoMember(7)]
        public long MaxJackpotAmount { get; set; }

        [ProtoMember(8)]
		public bool ResetOnCompletion { get; set; }

		[ProtoMember(9)]
		public bool IsRandomlyPlaced { get; set; }
		
		[ProtoMember(10)]
		public CardTypes CardPlacement { get; set; }

		[ProtoMember(11)]
		public int MinPlayerLevel { get; set; }

        [ProtoMember(12)]
        public int MaxPlayerLevel { get; set; }

        [ProtoMember(13)]
        public bool IsFeaturedCard { get; set; }

        /// <summary>
        /// Both ends of the window count as active, so a time equal to MinActiveDate or
        /// MaxActiveDate is not expired. A time before or after the window is expired.
        /// </summary>
        public bool IsExpired(DateTime currentDateTime)
        {
            return (currentDateTime < MinActiveDate || currentDateTime > MaxActiveDate);
        }

        /// <summary>
        /// This overload uses UtcNow, and DateTime comparison ignores Kind, so the stored dates
        /// must be in UTC for the result to be right.
        /// </summary>
        public bool IsExpired()
        {
            return IsExpired(DateTime.UtcNow);
        }
    }
}
