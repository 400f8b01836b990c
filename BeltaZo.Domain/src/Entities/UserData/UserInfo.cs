using System;
using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.UserData
{
	/// <summary>
	/// Both fields stay null when constructed; CollectedItem may be null after deserialization.
	/// </summary>
	[Serializable, ProtoContract]
	public class UserCollectionSet
	{
		[ProtoMember(1)]
		public int CollectionSetId;

		[ProtoMember(2)]
		public List<int> CollectedItem;
	}
	
	[Serializable, ProtoContract]
	public class BlockedChatUser
	{
		/// <summary>
		/// The nickname of the user.
		/// </summary>
		[ProtoMember(1)]
		public string Nickname { get; set; }
		
		/// <summary>
		/// The id of the user.
		/// </summary>
		[ProtoMember(2)]
		public string UserId { get; set; }
	}
	
	[Serializable, ProtoContract]
	public class HighScoreData
	{
		/// <summary>
		/// The facebook id of the user.
		/// </summary>
		[ProtoMember(1)]
		public long FacebookId { get; set; }
		
		/// <summary>
		/// The card type of high score data.
		/// </summary>
		[ProtoMember(2)]
		public CardTypes CardType { get; set; }
		
		/// <summary>
		/// The Score value.
		/// </summary>
		[ProtoMember(3)]
		public long Score { get; set; }
		
		/// <summary>
		/// The high score index used for tournament.
		/// </summary>
		[ProtoMember(4)]
		public long Index { get; set; }
		
		/// <summary>
		/// Slot id of a high score data used for tournaments.
		/// </summary>
		[ProtoMember(5)]
		public int SlotId { get; set; }
	}
	
	[Serializable, ProtoContract]
	public class TournamentData
	{
		/// <summary>
		/// Current round count of tournament.
		/// </summary>
		[ProtoMember(1)]
		public int RoundCount { get; set; }
		
		/// <summary>
		/// Declared count of cards for player to play.
		/// </summary>
		[ProtoMember(2)]
		public int CardCount { get; set; }
		
		/// <summary>
		/// The total number of spins spent till current point of tournament.
		/// </summary>
		[ProtoMember(3)]
		public int SpinCount { get; set; }
		
		/// <summary>
		/// Accumulation of current round's total win.
		/// </summary>
		[ProtoMember(4)]
		public long RoundWinTotal { get; set; }
		
		/// <summary>
		/// The sum of current round's credits award.
		/// </summary>
		[ProtoMember(5)]
		public long RoundCreditsTotal { get; set; }
		
		/// <summary>
		/// Total exp amount for current round.
		/// </summary>
		[ProtoMember(6)]
		public long RoundExpTotal { get; set; }

		/// <summary>
		/// Exp amount for every win.
		/// </summary>
		[ProtoMember(7)]
		public int ExpPerWin { get; set; }

		/// <summary>
		/// Total charms amount for current round.
		/// </summary>
		[ProtoMember(8)]
		public int RoundCharmsTotal { get; set; }

		/// <summary>
		/// List of highest 3 win in chronological order
		/// </summary>
		[ProtoMember(9)]
		public long[] TopWinAmounts { get; set; }

		[ProtoMember(10)]
		public IList<RewardEntry> WinSpins1 { get; set; }
		
		[ProtoMember(11)]
		public IList<RewardEntry> WinSpins2 { get; set; }
		
		[ProtoMember(12)]
		public IList<RewardEntry> Lose1Spins1 { get; set; }
		
		[ProtoMember(13)]
		public IList<RewardEntry> Lose1Spins2 { get; set; }
		
		[ProtoMember(14)]
		public IList<RewardEntry> FinalSpins { get; set; }
		
		[ProtoMember(15)]
		public int BasePrizeMult { get; set; }

		/// <summary>
		/// Stored tag numbers must stay fixed, since saved data is read back by tag.
		/// </summary>
		[ProtoMember(16)]
		public DateTime LastFinishTime
		{
			get { return _lastFinishTime; }
			set
			{
				// A Local value is converted to UTC; an Unspecified or Utc value is only
				// relabelled as Utc, so its clock time is kept as given.
				_lastFinishTime = value.Kind == DateTimeKind.Local 
					? DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc) 
					: DateTime.SpecifyKind(value, DateTimeKind.Utc);
			}
		}
		private DateTime _lastFinishTime;

		[ProtoMember(17)]
		public DateTime LastRefreshTime
		{
			get { return _lastRefreshTime; }
			set
			{
				// Same rule as LastFinishTime: Local is converted, any other kind is relabelled
				// Utc without shifting the time.
				_lastRefreshTime = value.Kind == DateTimeKind.Local
					? DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc)
					: DateTime.SpecifyKind(value, DateTimeKind.Utc);
			}
		}
		private DateTime _lastRefreshTime;

		public TournamentData()
		{
			// Starting two days in the past makes both timestamps already older than a day when a
			// new record is created.
			LastRefreshTime = DateTime.UtcNow.AddDays(-2);
			LastFinishTime = DateTime.UtcNow.AddDays(-2);
			// A new record starts at round count 3 and card count 0; ResetRoundData sets card
			// count to 10.
			RoundCount = 3;
			TopWinAmounts = new long[3];
		}

		/// <summary>
		/// Sums TopWinAmounts, so at most the three kept wins count, not RoundWinTotal. Returns 0
		/// when the array is null, for example {500, 200, 0} gives 700.
		/// </summary>
		public long GetTotalWinAmount()
		{
			if (TopWinAmounts == null) return 0;

			long result = 0;
			for (int i = 0; i < TopWinAmounts.Length; i++)
			{
				result += TopWinAmounts[i];
			}

			return result;
		}

		/// <summary>
		/// Clears the round totals and the top wins but leaves SpinCount, RoundCreditsTotal,
		/// RoundCount and the spin lists as they are.
		/// </summary>
		public void ResetRoundData()
		{
			RoundWinTotal = 0;
			RoundCharmsTotal = 0;
			RoundExpTotal = 0;
			ExpPerWin = 0;

			//reset top 3 array
			if (TopWinAmounts == null || TopWinAmounts.Length != 3)
				TopWinAmounts = new long[3];

			if (TopWinAmounts != null)
				for (int i = 0; i < TopWinAmounts.Length; i++)
					TopWinAmounts[i] = 0;

			CardCount = 10;
		}
	}
}
