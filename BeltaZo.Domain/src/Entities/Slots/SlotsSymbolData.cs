using ProtoBuf;
using System;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slots
{
	[Serializable]
    [ProtoContract]
	public class SlotsSymbolData
	{
        /// <summary>
        /// Enhancement bit of a symbol drawn tall; above the SlotsEnhancement bits.
        /// </summary>
        public const int Tall = 0b10_0000_0000_0000_0000;

        [ProtoMember(1)]
		public int Id { get; set; }
		
        [ProtoMember(2)]
		public int SlotsVersionId { get; set; }
        
        [ProtoMember(3)]
		public int SymbolId { get; set; }
		
        [ProtoMember(4)]
		public string Counts { get; set; }
		
		[ProtoMember(5)]
		public string Payouts { get; set; }
		
		[ProtoMember(6)]
		public int Height { get; set; }
		
		[ProtoMember(7)]
		public int Width { get; set; }
		
		//if this has been stacked into the cell squares, then different symbols above could have delayed animations that are
		//a little more predictable, if we cut out the far left and far right symbols by the UI
		[ProtoMember(8)]
		public int StackSize { get; set; }

		[ProtoMember(10)] 
		public int CrossWinCategory { get; set; }
		
		[ProtoMember(11)]
		public SlotsAnimationType WinAnim { get; set; }
		
		[ProtoMember(12)]
		public SlotsAnimationType HitAnim { get; set; }
		
		[ProtoMember(13)]
		public float HitAnimTime { get; set; }

		[ProtoMember(14)] 
		public float HitFirstDelay { get; set; }
		
		[ProtoMember(15)] 
		public float HitLaterDelay { get; set; }
		
		[ProtoMember(16)]
		public int Enhancement { get; set; } //this is the array bitmask of the SlotsEnhancement values
		
		[ProtoMember(17)]
		public string Extra { get; set; } //This is just to give general purpose comments
		
		[ProtoMember(18)]
		public RewardType RewardType { get; set; } = RewardType.None;

		[ProtoMember(19)] 
		public int RewardItemId { get; set; } = 0;
		
        /// <summary>
        /// Defaults to a 1x1 cell with a stack size of 1 and no enhancements.
        /// </summary>
        public SlotsSymbolData()
        {
            Width = 1;
            Height = 1;
            StackSize = 1;
            Enhancement = 0;
        }

        //Helper methods for convenience
		public int[] GetCountArray()
		{
			if (string.IsNullOrEmpty(Counts))
			{
				return new int[7];
			}
            
            int[] retArray = new int[7];
            
			string[] strArray = Counts.Split(' ');
			for (int i = 0; i < retArray.Length && i < strArray.Length; ++i)
			{
				int val = 0;
				int.TryParse(strArray[i], out val);
				retArray[i] = val;
			}
            
			return retArray;
		}

		/// <summary>
		/// Returns 0 for a negative column, null Counts, a column past the end, or text that does
		/// not parse.
		/// </summary>
		public int GetCount(int col)
		{
			if (col < 0 || Counts == null)
				return 0;

			string[] countArray = Counts.Split(' ');
			if (countArray == null || countArray.Length <= col)
				return 0;
			
            int val = 0;
			if (Int32.TryParse(countArray[col], out val))
			{
				return val;
			}
			
			return 0;
		}
		
		/// <summary>
		/// Same rules as GetCount, read from Payouts.
		/// </summary>
		public int GetPayout(int col)
		{
			if (col < 0 || Payouts == null)
				return 0;

			string[] payoutArray = Payouts.Split(' ');
			if (payoutArray == null || payoutArray.Length <= col)
				return 0;
			
			int val = 0;
			if (Int32.TryParse(payoutArray[col], out val))
			{
				return val;
			}
			
			return 0;
		}
        
        /// <summary>
        /// True when any bit in the given mask is set in Enhancement.
        /// </summary>
        public bool HasEnhancement(int enhancement)
		{
			return ((Enhancement & enhancement) != 0);
		}
	}	
}
