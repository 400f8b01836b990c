/*
 * Holds a progressive jackpot's protobuf-serializable state and keeps StartTime in UTC; Complete
 * counts one completion and Reset restarts the start time.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.ProgJackpot
{
    [Serializable]
    [ProtoContract]
    public class ProgressiveJackpotStatus
    {
        [ProtoMember(1)]
        public int ProgressiveJackpotId;

        /// <summary>
        /// Written only through the StartTime setter and serialized as field 2 of that property.
        /// </summary>
        private DateTime _startTime;

        [ProtoMember(3)]
		public int TimesCompleted;

		[ProtoMember(4)]
		public CardTypes CardType;

        [ProtoMember(2)]
        public DateTime StartTime
        {
            get { return _startTime; }
            set
            {
                // Local values are converted, while Unspecified values are only relabeled, so an
                // Unspecified 10:00 is stored as 10:00 UTC.
                _startTime = value.Kind == DateTimeKind.Local
                    ? DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc)
                    : DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }
        }

        [ProtoMember(5)]
        public long CurrentJackpotMin { get; set; }

        [ProtoMember(6)]
        public long CurrentJackpotMax { get; set; }

        [ProtoMember(7)]
        public int SlotId { get; set; }

        [ProtoMember(8)]
        public JackpotTargets JackpotTarget { get; set; }

        /// <summary>
        /// Aliases share values: None, SingleSlot and Webview are 0; Card, Independent and Window
        /// are 1; Slot, Shared and WindowType2 are 2.
        /// </summary>
        public enum JackpotTargets
        {
            None,
            Card,
            Slot,
            // Names the serializer uses for the same values.
            SingleSlot = None,
            Independent = Card,
            Shared = Slot,
            Webview = None,
            Window = Card,
            WindowType2 = Slot
        }

        public void Complete() {
			this.TimesCompleted += 1;
		}

		public void Reset() {
		    // DateTime.Now has Local kind, so the setter stores it converted to UTC.
		    StartTime = DateTime.Now;
        }
    }
}
