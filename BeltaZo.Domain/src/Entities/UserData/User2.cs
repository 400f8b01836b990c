/*
 * Holds one player's saved profile as a protobuf-net contract, together with the methods that
 * change it: setting up a new player, counting charms, charm pieces and charm groups, keeping
 * blocked and muted chat users, merging all-time high scores, unlocking cards, and finding
 * redeemed tickets and progressive jackpot statuses. Every DateTime property passes its value
 * through a setter that stores it as UTC. Users loaded from storage can have null collections, so
 * EnsureInit fills most of them, and several lookup methods create their own collection on first
 * use. ToUser copies the state into a User object and widens CardGems counts to long.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Services;

namespace BeltaZo.Domain.Entities.UserData
{
	/// <summary>
	/// Marked for both protobuf-net and .NET binary serialization; each ProtoMember number below
	/// identifies a field in stored data, so numbers must stay unique and must not be reassigned to
	/// a different member.
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class User2 : CalvaDex.Shared.Infrastructure.Entities.Interfaces.IEntity
	{
		#region Constants

		/// <summary>
		/// CreateNewUser stamps this value into UserVersion, so every freshly created user carries
		/// it.
		/// </summary>
		[ProtoMember(1)]
		public const int CurrentUserVersion = 7;

		[ProtoMember(2)]
		public const float BetCreditsScale = 0.1f;

		#endregion

		#region Getter Setters

		/// <summary>
		/// Set by CreateNewUser to a new GUID string, so a user built any other way has no Id until
		/// one is assigned.
		/// </summary>
		[ProtoMember(3)]
		public string Id { get; set; }

		[ProtoMember(4)]
		public int UserCode { get; set; }

		[ProtoMember(5)]
		public float EffectsVolume { get; set; }

		[ProtoMember(6)]
		public float MusicVolume { get; set; }

		[ProtoMember(7)]
		public long PlayerCredits { get; set; }

		[ProtoMember(8)]
		public long Tokens { get; set; }

		[ProtoMember(9)]
		public int PlayerRank { get; set; }

		[ProtoMember(10)]
		public int PlayerLevel { get; set; }

		[ProtoMember(11)]
		public long PlayerExperience { get; set; }

		[ProtoMember(12)]
		public int MaxBetTier { get; set; }

		[ProtoMember(13)]
		public bool HasUsedChatSubmit { get; set; }

		/// <summary>
		/// Backing field for CurrentBetTier, whose setter has a side effect on the luck state.
		/// </summary>
		private int _currentBetTier;

		[ProtoMember(14)]
		public int CurrentBetTier
		{
			get
			{
				return _currentBetTier;
			}
			set
			{
				// Reassigning the tier the user already has leaves the luck state untouched; only
				// a real change can end an active luck entry.
				if (_currentBetTier != value)
				{
					// An active luck entry of any kind other than NewPackPurchase ends when the
					// bet tier changes: its playable cards drop to 0 and the entry goes back to
					// Unknown. The check reads PlayerLuckEntryActive as it stands when the tier is
					// set, so anything that assigns both must set the luck entry first if the
					// reset should apply.
					if (PlayerLuckEntryActive != LuckType.Unknown && PlayerLuckEntryActive != LuckType.NewPackPurchase)
					{
						LuckCardsPlayable = 0;
						PlayerLuckEntryActive = LuckType.Unknown;
					}
				}
				_currentBetTier = value;
			}
		}

		[ProtoMember(15)]
		public int PlayerLosingStreak { get; set; }

		private DateTime _promoLastShownTime;

		[ProtoMember(16)]
		public DateTime PromoLastShownTime
		{
			get
			{
				return _promoLastShownTime;
			}
			set
			{
				// Local times are converted to UTC, while Unspecified and Utc values are only
				// relabelled as Utc without shifting the clock. For example, a Local 10:00 at
				// UTC+2 is stored as 08:00 UTC, but an Unspecified 10:00 is stored as 10:00 UTC.
				// The other DateTime setters in this class follow the same rule.
				if (value.Kind == DateTimeKind.Local)
				{
					_promoLastShownTime = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_promoLastShownTime = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		private DateTime _playerLastPlayTime;

		[ProtoMember(17)]
		public DateTime PlayerLastPlayTime
		{
			get
			{
				return _playerLastPlayTime;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_playerLastPlayTime = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_playerLastPlayTime = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		[ProtoMember(18)]
		public string SessionId { get; set; }

		[ProtoMember(19)]
		public string FacebookThirdPartyId { get; set; }

		/// <summary>
		/// Read by the CurrentBetTier setter; Unknown means no luck entry is active.
		/// </summary>
		[ProtoMember(20)]
		public LuckType PlayerLuckEntryActive { get; set; }

		private DateTime _luckActivatedDate;

		[ProtoMember(21)]
		public DateTime LuckActivatedDate
		{
			get
			{
				return _luckActivatedDate;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_luckActivatedDate = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_luckActivatedDate = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		private DateTime _playerLuckLastCardCooldown;

		[ProtoMember(22)]
		public DateTime PlayerLuckLastCardCooldown
		{
			get
			{
				return _playerLuckLastCardCooldown;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_playerLuckLastCardCooldown = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_playerLuckLastCardCooldown = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		private DateTime _playerLuckLosingstreakCooldown;

		[ProtoMember(23)]
		public DateTime PlayerLuckLosingstreakCooldown
		{
			get
			{
				return _playerLuckLosingstreakCooldown;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_playerLuckLosingstreakCooldown = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_playerLuckLosingstreakCooldown = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		[ProtoMember(24)]
		public string PlayerLuckNewPackCooldown { get; set; }

		/// <summary>
		/// Zeroed by the CurrentBetTier setter whenever a non-pack luck entry ends because the tier
		/// changed.
		/// </summary>
		[ProtoMember(25)]
		public int LuckCardsPlayable { get; set; }

		[ProtoMember(26)]
		public string PlayerLuckLuckNewPackCooldown { get; set; }

		[ProtoMember(27)]
		public int PlayerActiveCoinID { get; set; }

		/// <summary>
		/// Maps a charm id to how many of that charm the player holds. AddToCharms, RemoveCharm and
		/// HasUserCollectedCoin read and change it.
		/// </summary>
		[ProtoMember(28)]
		public Dictionary<int, int> PlayerCoins { get; set; }

		/// <summary>
		/// Maps a charm piece id to the number of pieces collected. AddToCharmPieces, AnyPiecesFull
		/// and ConsumePiecesForCharm work on it, and it must be non-null before the first two are
		/// called.
		/// </summary>
		[ProtoMember(29)]
		public Dictionary<int, int> PlayerCoinPieces { get; set; }

		[ProtoMember(30)]
		public Dictionary<string, int> PlayerCardFreePlays { get; set; }

		[ProtoMember(31)]
		public Dictionary<string, int> PlayerCardsOnFire { get; set; }

		private DateTime _playerLastCollectTime;

		[ProtoMember(32)]
		public DateTime PlayerLastCollectTime
		{
			get
			{
				return _playerLastCollectTime;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_playerLastCollectTime = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_playerLastCollectTime = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		[ProtoMember(33)]
		public Dictionary<string, int> CardGems { get; set; }

		private DateTime _lastTimeOpenInventory;

		[ProtoMember(34)]
		public DateTime LastTimeOpenInventory
		{
			get
			{
				return _lastTimeOpenInventory;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_lastTimeOpenInventory = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_lastTimeOpenInventory = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		[ProtoMember(35)]
		public bool IsConnectedToFacebook { get; set; }

		private DateTime _lastSmsInviteSent;

		[ProtoMember(36)]
		public DateTime LastSMSInviteSent
		{
			get
			{
				return _lastSmsInviteSent;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_lastSmsInviteSent = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_lastSmsInviteSent = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		private DateTime _lastEmailInviteSent;

		[ProtoMember(37)]
		public DateTime LastEmailInviteSent
		{
			get
			{
				return _lastEmailInviteSent;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_lastEmailInviteSent = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_lastEmailInviteSent = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		private DateTime _lastFacebookInviteSent;

		[ProtoMember(38)]
		public DateTime LastFacebookInviteSent
		{
			get
			{
				return _lastFacebookInviteSent;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_lastFacebookInviteSent = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_lastFacebookInviteSent = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		[ProtoMember(39)]
		public bool HasCompletedFacebookConnectIncentive { get; set; }

		[ProtoMember(40)]
		public bool HasLikedFanPage { get; set; }

		[ProtoMember(41)]
		public bool HasPurchasedCredits { get; set; }

		[ProtoMember(42)]
		public List<int> UnclaimedLobbyRewards { get; set; }

		[ProtoMember(43)]
		public int PlayerExtraBonusCredits { get; set; }

		[ProtoMember(44)]
		public List<PackPurchase> PlayerPackPurchases { get; set; }

		[ProtoMember(45)]
		public List<string> PlayerViewedPacks { get; set; }

		[ProtoMember(46)]
		public List<PackPurchase> PlayerUnopenedPacks { get; set; }

		private DateTime _playerLastBoughtQuickPickCredits;

		[ProtoMember(47)]
		public DateTime PlayerLastBoughtQuickPickCredits
		{
			get
			{
				return _playerLastBoughtQuickPickCredits;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_playerLastBoughtQuickPickCredits = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_playerLastBoughtQuickPickCredits = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		/// <summary>
		/// Maps a charm group id to a count. AddToCharmGroups raises it and RemoveFromCharmGroups
		/// lowers it, never below zero.
		/// </summary>
		[ProtoMember(48)]
		public Dictionary<int, int> CharmGroupCount { get; set; }

		[ProtoMember(49)]
		public List<int> HasGatheredFirstCharmGroup { get; set; }

		[ProtoMember(50)]
		public Dictionary<string, bool> CardCollectedBonusCredits { get; set; }

		[ProtoMember(51)]
		public int PlayerCurrentVIPLevel { get; set; }

		[ProtoMember(52)]
		public Dictionary<string, bool> HiddenPopups { get; set; }

		/// <summary>
		/// Only the keys carry meaning here, since AddBlockChatUser always stores true;
		/// MuteChatUsers instead keeps a list entry with a nickname for each user.
		/// </summary>
		[ProtoMember(53)]
		public Dictionary<string, bool> BlockedChatUsers { get; set; }

		[ProtoMember(54)]
		public List<BlockedChatUser> MuteChatUsers;

		[ProtoMember(55)]
		public List<ScheduledPushNotification> ScheduledPushNotifications { get; set; }

		[ProtoMember(56)]
		public bool PlayerHasGatheredFirstDailyBonus { get; set; }

		[ProtoMember(57)]
		public int TotalCardsPlayed { get; set; }

		[ProtoMember(58)]
		public int TotalScratchCardsPlayed { get; set; }

		[ProtoMember(59)]
		public int TotalSlotsCardsPlayed { get; set; }

		[ProtoMember(60)]
		public Dictionary<int, HighScoreData> AllTimeBestHighScores { get; set; }

		[ProtoMember(61)]
		public Dictionary<int, HighScoreData> AllTimeBestHighScoresAmongFriends { get; set; }

		[ProtoMember(62)]
		public Dictionary<int, RecipeProgress> RecipeProgresses;

		[ProtoMember(63)]
		public Dictionary<int, int> RecipeIngredients;

		[ProtoMember(64)]
		public int UserVersion { get; set; }

		private DateTime _lastBackupDate;

		[ProtoMember(65)]
		public DateTime LastBackupDate
		{
			get
			{
				return _lastBackupDate;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_lastBackupDate = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_lastBackupDate = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		[ProtoMember(66)]
		public List<Gift> Gifts;

		[ProtoMember(67)]
		public UserGiftStatus GiftStatus;

		[ProtoMember(68)]
		public List<int> QuickSalesBought;

		[ProtoMember(69)]
		public CardTypes CurrentCardType;

		[ProtoMember(70)]
		public int FriendCount { get; set; }

		[ProtoMember(71)]
		public TournamentData Tournament { get; set; }

		[ProtoMember(72)]
		public int CurrentRetentionCalendarLevel { get; set; }

		[ProtoMember(73)]
		public int CurrentRetentionCalendarDay { get; set; }

		[ProtoMember(74)]
		public int RentionCalendarCreditsBonus { get; set; }

		[ProtoMember(75)]
		public List<CardTypes> UnlockedCards { get; set; }

		private DateTime _retentionCalendarCollected;

		[ProtoMember(76)]
		public DateTime RetentionCalendarCollected
		{
			get
			{
				return _retentionCalendarCollected;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_retentionCalendarCollected = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_retentionCalendarCollected = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		[ProtoMember(77)]
		public bool ViewedVideoAd = false;

		[ProtoMember(78)]
		public bool SeenParrot = false;

		[ProtoMember(79)]
		public int VideoAdsSeen = 0;

		private DateTime _videoAdViewTime;

		[ProtoMember(80)]
		public DateTime VideoAdViewTime
		{
			get
			{
				return _videoAdViewTime;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_videoAdViewTime = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_videoAdViewTime = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		[ProtoMember(81)]
		public List<RedeemedTicketEntry> RedeemedRewardTickets;

		[ProtoMember(82)]
		public List<ProgressiveJackpotStatus> ProgressiveJackpotStatuses;

		[ProtoMember(83)]
		public List<int> CompletedFTUESteps;

		private DateTime _lastExtraSpinPurchaseTime;

		[ProtoMember(84)]
		public DateTime LastExtraSpinPurchaseTime
		{
			get
			{
				return _lastExtraSpinPurchaseTime;
			}
			set
			{
				if (value.Kind == DateTimeKind.Local)
				{
					_lastExtraSpinPurchaseTime = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_lastExtraSpinPurchaseTime = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}

		[ProtoMember(85)]
		public List<UserCollectionSet> CollectionSets;

		[ProtoMember(86)]
		public Dictionary<int, int> QuickSaleShownCounts;

		#endregion

		#region Public Methods
		/// <summary>
		/// Resets this object to a new player's starting state and gives it a fresh GUID. Every
		/// collection that later code indexes directly is created here, including PlayerCoins and
		/// PlayerCoinPieces, which EnsureInit does not create.
		/// </summary>
		public void CreateNewUser(Game game)
		{
			Id = Guid.NewGuid().ToString();
			PlayerRank = 1;

			PlayerCredits = 1000;
			
			PlayerLevel = 1;

			// Setting the tier runs the CurrentBetTier setter, which can clear LuckCardsPlayable
			// if the existing luck entry is active; PlayerLuckEntryActive is forced to Unknown a
			// few lines below in any case.
			CurrentBetTier = 3;
			MaxBetTier = 7;
			CurrentCardType = CardTypes.Unknown;
			PlayerCoinPieces = new Dictionary<int, int>();
			PlayerCoins = new Dictionary<int, int>();
			MusicVolume = 1.0f;
			EffectsVolume = 1.0f;
			PlayerLuckEntryActive = LuckType.Unknown;
			UnclaimedLobbyRewards = new List<int> { 1 };
			PlayerPackPurchases = new List<PackPurchase>();
			BlockedChatUsers = new Dictionary<string, bool>();
			MuteChatUsers = new List<BlockedChatUser>();
			ScheduledPushNotifications = new List<ScheduledPushNotification>();
			RecipeProgresses = new Dictionary<int, RecipeProgress>();
			RecipeIngredients = new Dictionary<int, int>();
			AllTimeBestHighScores = new Dictionary<int, HighScoreData>();
			UserVersion = CurrentUserVersion;
			TotalCardsPlayed = 0;
			PlayerActiveCoinID = 10000;
			// Backdated by three days, so the promo time starts out three days in the past.
			PromoLastShownTime = DateTime.UtcNow.AddDays(-3);
			UnlockedCards = new List<CardTypes>();
			QuickSalesBought = new List<int>();
			QuickSaleShownCounts = new Dictionary<int, int>();
			GiftStatus = new UserGiftStatus();
			GiftStatus.Initialize();
			// Writes the backing field directly; the value comes from UtcNow and is already UTC,
			// so the setter's conversion would not change it.
			_playerLastBoughtQuickPickCredits = System.DateTime.UtcNow.AddDays(-1);
			ViewedVideoAd = false;
			SeenParrot = false;
			VideoAdsSeen = 0;
			VideoAdViewTime = DateTime.UtcNow.AddDays(-1);

			CardGems = new Dictionary<string, int>();
			// Only players whose game starts on FruityFortunes get starting gems: the loop builds
			// the gem ids for indexes 1 and 2 at level 0 and sets each one to 199. Every other
			// player starts with an empty CardGems.
			if (game.InitialCardType == CardTypes.FruityFortunes)
			{
				for (int i = 1; i <= 2; i++)
				{
					string cardGemId = ScaleCardService.GetGemQuantityId(CardTypes.FruityFortunes, i, 0);
					CardGems[cardGemId] = 199;
				}	
			}

			ProgressiveJackpotStatuses = new List<ProgressiveJackpotStatus>();
		}

		/// <summary>
		/// Adds amount to the piece count for id, or creates the entry with amount if the id is
		/// new. A negative amount lowers the count, with no lower bound.
		/// </summary>
		public void AddToCharmPieces(int id, int amount)
		{
			if (PlayerCoinPieces.ContainsKey(id))
			{
				PlayerCoinPieces[id] += amount;
			}
			else
			{
				PlayerCoinPieces.Add(id, amount);
			}
		}

		/// <summary>
		/// Changes the charm count and then the group count for the same amount. When
		/// charmReplaceId is -1 or lower, no charm is replaced.
		/// </summary>
		public void AddToCharms(int charmId, int charmGroupId, int amount, int charmReplaceId)
		{
			if (PlayerCoins.ContainsKey(charmId))
				PlayerCoins[charmId] += amount;
			else
				PlayerCoins.Add(charmId, amount);

			// The replaced charm's whole entry is removed, whatever its count was; only the group
			// count for charmGroupId is adjusted afterwards.
			if (charmReplaceId > -1)
			{
				//if there was a smaller charm over the same card, remove it when we gain a replacement
				if (PlayerCoins.ContainsKey(charmReplaceId))
				{
					PlayerCoins.Remove(charmReplaceId);
				}
			}

			// Group counts move by the sign of amount. For example, amount -2 calls
			// RemoveFromCharmGroups with 2, which clamps the group at zero, while the charm count
			// above simply drops by 2.
			if (amount >= 0)
				AddToCharmGroups(charmGroupId, amount);
			else
				RemoveFromCharmGroups(charmGroupId, -amount);
		}

		/// <summary>
		/// Creates CharmGroupCount if needed and adds numToAdd to the group, starting a new group
		/// at numToAdd.
		/// </summary>
		public void AddToCharmGroups(int charmGroupId, int numToAdd)
		{
			if (CharmGroupCount == null)
				CharmGroupCount = new Dictionary<int,int>();

			if (CharmGroupCount.ContainsKey(charmGroupId))
			{
				CharmGroupCount[charmGroupId] = CharmGroupCount[charmGroupId] + numToAdd;
			}
			else
			{
				CharmGroupCount.Add(charmGroupId, numToAdd);
			}
		}

		/// <summary>
		/// Removes one charm only if the player holds at least one; otherwise neither the charm nor
		/// the group count changes.
		/// </summary>
		public void RemoveCharm(int charmId, int charmGroupId)
		{
			if (PlayerCoins != null && PlayerCoins.ContainsKey(charmId) && PlayerCoins[charmId] > 0)
			{
				PlayerCoins[charmId]--;
				RemoveFromCharmGroups(charmGroupId, 1);
			}
		}

		/// <summary>
		/// Lowers a group's count and clamps it at zero, so removing 5 from a count of 3 leaves 0.
		/// A group that is missing is left absent instead of being created, and when the dictionary
		/// is null it is only created empty.
		/// </summary>
		public void RemoveFromCharmGroups(int charmGroupId, int numToRemove)
		{
			if (CharmGroupCount == null)
			{
				CharmGroupCount = new Dictionary<int,int>();
			}
			else if (CharmGroupCount.ContainsKey(charmGroupId))
			{
				CharmGroupCount[charmGroupId] = CharmGroupCount[charmGroupId] - numToRemove;
				if (CharmGroupCount[charmGroupId] < 0)
					CharmGroupCount[charmGroupId] = 0;
			}
		}

		/// <summary>
		/// A piece is ready when the stored count is at least PiecesForCharm. For example, 5 stored
		/// pieces with 5 required gives true, and an id that was never collected gives false.
		/// </summary>
		public bool IsPieceReadyForCharm(CharmPiece charmPiece)
		{
			if (!PlayerCoinPieces.ContainsKey(charmPiece.CharmPieceId))
				return false;

			if (PlayerCoinPieces[charmPiece.CharmPieceId] < charmPiece.PiecesForCharm)
				return false;

			return true;
		}

		/// <summary>
		/// Subtracts exactly one charm's worth of pieces and keeps the remainder, so 7 pieces with
		/// 5 required leaves 2. It returns false and changes nothing when the pieces are not ready.
		/// </summary>
		public bool ConsumePiecesForCharm(CharmPiece charmPiece)
		{
			if (!IsPieceReadyForCharm(charmPiece))
			{
				return false;
			}

			PlayerCoinPieces[charmPiece.CharmPieceId] -= charmPiece.PiecesForCharm;
			return true;
		}

		/// <summary>
		/// Checks only piece ids the player already has, looking up each definition through
		/// charmPieces, and stops at the first ready piece.
		/// </summary>
		public bool AnyPiecesFull(CharmPieces charmPieces)
		{
			if (PlayerCoinPieces == null)
				return false;

			foreach(var item in PlayerCoinPieces)
			{
				if (IsPieceReadyForCharm(charmPieces.GetCoinPiece(item.Key)))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Null or empty ids are ignored, and an id that is already blocked stays as it is.
		/// </summary>
		public void AddBlockChatUser(string userId)
		{
			if (string.IsNullOrEmpty(userId))
			{
				return;
			}

			if (BlockedChatUsers == null)
				BlockedChatUsers = new Dictionary<string, bool>();

			if (BlockedChatUsers.ContainsKey(userId))
			{
				return;
			}

			BlockedChatUsers[userId] = true;
		}

		public void RemoveBlockChatUser(string userId)
		{
			if (BlockedChatUsers == null || string.IsNullOrEmpty(userId))
				return;

			if (BlockedChatUsers.ContainsKey(userId))
			{
				BlockedChatUsers.Remove(userId);
			}
		}

		/// <summary>
		/// Null or empty ids are ignored. Duplicates are found by UserId alone, so muting the same
		/// user again with a new nickname keeps the first nickname.
		/// </summary>
		public void AddMuteChatUser(string userId, string nickName)
		{
			if (string.IsNullOrEmpty(userId))
			{
				return;
			}

			if (MuteChatUsers == null)
				MuteChatUsers = new List<BlockedChatUser>();

			for (int i = 0; i < MuteChatUsers.Count; i++)
			{
				if (MuteChatUsers[i].UserId == userId)
					return;
			}
			MuteChatUsers.Add(new BlockedChatUser { Nickname = nickName, UserId = userId });
		}

		/// <summary>
		/// Removes only the first entry whose UserId matches.
		/// </summary>
		public void RemoveMuteChatUser(string userId)
		{
			if (MuteChatUsers == null || string.IsNullOrEmpty(userId))
				return;

			var entry = MuteChatUsers.Find(x => x.UserId == userId);

			if (entry != null)
				MuteChatUsers.Remove(entry);
		}

		/// <summary>
		/// Returns the stored progress, or null for an unknown recipe; it never adds an entry,
		/// though it creates an empty dictionary when none exists.
		/// </summary>
		public RecipeProgress GetRecipeProgress(int recipeId)
		{
			if (RecipeProgresses == null)
				RecipeProgresses = new Dictionary<int, RecipeProgress>();

			if (RecipeProgresses.ContainsKey(recipeId))
				return RecipeProgresses[recipeId];
			
			return null;
		}

		/// <summary>
		/// An unknown ingredient counts as 0. A null dictionary is replaced with an empty one,
		/// which also yields 0.
		/// </summary>
		public int GetRecipeIngredientCount(int recipeIngredientId)
		{
			if (RecipeIngredients == null)
			{
				RecipeIngredients = new Dictionary<int, int>();
				return 0;
			}
			if (RecipeIngredients.ContainsKey(recipeIngredientId))
				return RecipeIngredients[recipeIngredientId];

			return 0;
		}

		/// <summary>
		/// Returns false for a null gameData. Otherwise it finds the card whose 12-id charm range
		/// holds coinId and reports whether the player holds any charm from that range; a coinId
		/// outside every card's range counts as collected and returns true.
		/// </summary>
		public bool HasUserCollectedCoin(Game gameData, int coinId)
		{
			if (gameData == null)
			{
				return false;
			}

			if (PlayerCoins == null)
			{
				PlayerCoins = new Dictionary<int, int>();
			}

			var cardMaps = gameData.GetCardCharmIdList();

			foreach (int cardMap in cardMaps)
			{
				// Each entry from GetCardCharmIdList is the first id of a 12-id range. For
				// example, with a range starting at 100 and coinId 105, ids 100 to 111 are
				// checked, and holding a count above zero for any of them returns true.
				if (coinId >= cardMap && coinId < (cardMap + 12))
				{
					// Loop through all coins on a card based on cardMap id (the first 
					// coin in the card group) until you find one the player has already collected
					for (int i = cardMap; i < (cardMap + 12); i++) 
					{
						if (PlayerCoins.ContainsKey(i) && PlayerCoins[i] > 0) 
						{
							return true;
						}
					}
					// It's the first tier of charm, the normal charm, for a card they haven't gotten yet
					return false; 
				}
			}

			//the coinId does not exist in any card
			return true;
		}

		/// <summary>
		/// Fills in collections that may be null on a user loaded from storage. It leaves any
		/// existing data in place, and it is written so that calling it again changes nothing.
		/// PlayerCoins and PlayerCoinPieces are not filled here.
		/// </summary>
		public void EnsureInit(Game gameData)
		{
			if (ProgressiveJackpotStatuses == null)
				ProgressiveJackpotStatuses = new List<ProgressiveJackpotStatus>();

			if (RecipeIngredients == null)
				RecipeIngredients = new Dictionary<int, int>();

			if (RecipeProgresses == null)
				RecipeProgresses = new Dictionary<int, RecipeProgress>();

			if (UnclaimedLobbyRewards == null)
				UnclaimedLobbyRewards = new List<int>();

			if (PlayerPackPurchases == null)
				PlayerPackPurchases = new List<PackPurchase>();

			if (PlayerUnopenedPacks == null)
				PlayerUnopenedPacks = new List<PackPurchase>();

			if (CardGems == null)
				CardGems = new Dictionary<string, int>();

			// A user with no collect time gets one 14400 seconds, that is 4 hours, before now.
			if (PlayerLastCollectTime == DateTime.MinValue)
				PlayerLastCollectTime = DateTime.UtcNow.Subtract(new TimeSpan(0,0,14400));

			if (PlayerCardFreePlays == null)
				PlayerCardFreePlays = new Dictionary<string, int>();

			if (PlayerCardsOnFire == null)
				PlayerCardsOnFire =new Dictionary<string, int>();

			if (Gifts == null)
				Gifts = new List<Gift>();

			// GiftStatus and then its GiftEntries list must exist before the count check below,
			// which is why the steps run in this order.
			if (GiftStatus == null)
				GiftStatus = new UserGiftStatus();

			if (GiftStatus.GiftEntries == null)
				GiftStatus.GiftEntries = new List<UserGiftStatusEntry>();

			// Gift entries are seeded from gameData only when the list is empty, so gameData must
			// be non-null in that case; users who already have entries keep them.
			if (GiftStatus.GiftEntries.Count == 0)
				GiftStatus.InitializeGifts(gameData.Gifts);

			if (CardCollectedBonusCredits == null)
				CardCollectedBonusCredits = new Dictionary<string, bool>();
		}

		/// <summary>
		/// Returns the stored entry itself when one exists. For an unknown card type it returns a
		/// new HighScoreData that is not stored, so changes to that object are lost.
		/// </summary>
		public HighScoreData GetAlltimeHighScoreData(int cardType)
		{
			if (AllTimeBestHighScores == null)
				AllTimeBestHighScores = new Dictionary<int,HighScoreData>();

			if (AllTimeBestHighScores.ContainsKey(cardType))
			{
				return AllTimeBestHighScores[cardType];
			}
			return new HighScoreData();
		}

		/// <summary>
		/// Merges data into the stored record rather than replacing it. The higher score is kept,
		/// along with the lower index. facebookId is used only when a new entry is created.
		/// </summary>
		public void SetAllTimeHighScoreData(int cardType, long facebookId, HighScoreData data)
		{
			if (AllTimeBestHighScores == null)
				AllTimeBestHighScores = new Dictionary<int, HighScoreData>();

			if (AllTimeBestHighScores.ContainsKey(cardType))
			{
				if (AllTimeBestHighScores[cardType].Score < data.Score)
				{
					AllTimeBestHighScores[cardType].Score = data.Score;
				}

				// A stored index below zero is always replaced. For example, stored Score 500 and
				// Index 3 merged with Score 400 and Index 1 becomes Score 500 and Index 1, while a
				// stored Index of -1 takes data.Index whatever its value.
				if (AllTimeBestHighScores[cardType].Index > data.Index || AllTimeBestHighScores[cardType].Index < 0)
				{
					AllTimeBestHighScores[cardType].Index = data.Index;
				}
			}
			else
			{
				// The entry is built from the values in data rather than storing data itself, so
				// the caller's object is not kept.
				AllTimeBestHighScores.Add(cardType, new HighScoreData
															{
																CardType = (CardTypes)cardType,
																FacebookId = facebookId,
																Score = data.Score,
																Index = data.Index
															});
			}
		}

		/// <summary>
		/// Same lookup as GetAlltimeHighScoreData, over the friends-only dictionary.
		/// </summary>
		public HighScoreData GetAlltimeHighScoreDataAmongFriends(int cardType)
		{
			if (AllTimeBestHighScoresAmongFriends == null)
				AllTimeBestHighScoresAmongFriends = new Dictionary<int, HighScoreData>();

			if (AllTimeBestHighScoresAmongFriends.ContainsKey(cardType))
			{
				return AllTimeBestHighScoresAmongFriends[cardType];
			}
			return new HighScoreData();
		}

		/// <summary>
		/// Same merge rules as SetAllTimeHighScoreData, applied to the friends-only dictionary.
		/// </summary>
		public void SetAllTimeHighScoreDataAmongFriends(int cardType, long facebookId, HighScoreData data)
		{
			if (AllTimeBestHighScoresAmongFriends == null)
				AllTimeBestHighScoresAmongFriends = new Dictionary<int, HighScoreData>();

			if (AllTimeBestHighScoresAmongFriends.ContainsKey(cardType))
			{
				if (AllTimeBestHighScoresAmongFriends[cardType].Score < data.Score)
				{
					AllTimeBestHighScoresAmongFriends[cardType].Score = data.Score;
				}

				if (AllTimeBestHighScoresAmongFriends[cardType].Index > data.Index || AllTimeBestHighScoresAmongFriends[cardType].Index < 0)
				{
					AllTimeBestHighScoresAmongFriends[cardType].Index = data.Index;
				}
			}
			else
			{
				AllTimeBestHighScoresAmongFriends.Add(cardType, new HighScoreData
															{
																CardType = (CardTypes)cardType,
																FacebookId = facebookId,
																Score = data.Score,
																Index = data.Index
															});
			}
		}

		/// <summary>
		/// A null list means no card is unlocked.
		/// </summary>
		public bool CardIsUnlocked(CardTypes cardType)
		{
			if (UnlockedCards == null)
			{
				return false;
			}

			return UnlockedCards.Contains(cardType);
		}

		/// <summary>
		/// Adds the card once; repeat calls leave the list unchanged.
		/// </summary>
		public void UnlockCard(CardTypes cardType)
		{
			if (CardIsUnlocked(cardType))
				return;

			if (UnlockedCards == null)
			{
				UnlockedCards = new List<CardTypes>();
			}
			UnlockedCards.Add(cardType);
		}

		/// <summary>
		/// Only the input is trimmed, so stored ids must already be trimmed to match. A null
		/// argument throws before any lookup, and the method returns null when no entry matches.
		/// </summary>
		public RedeemedTicketEntry GetRedeemedTicketEntry(string rewardTicketUniqueId)
		{
			string id = rewardTicketUniqueId.Trim();

			if (RedeemedRewardTickets == null)
				RedeemedRewardTickets = new List<RedeemedTicketEntry>();

			for (int i = 0; i < RedeemedRewardTickets.Count; i++)
			{
				if (RedeemedRewardTickets[i].RewardTicketId == id)
					return RedeemedRewardTickets[i];
			}
			return null;
		}

		/// <summary>
		/// Returns the first status with this jackpot id, or null when the list is missing or has
		/// no match.
		/// </summary>
		public ProgressiveJackpotStatus GetProgressiveJackpotStatus(int progJackpotId)
		{
			if (ProgressiveJackpotStatuses == null)
				return null;

			foreach (var item in ProgressiveJackpotStatuses)
			{
				if (item.ProgressiveJackpotId == progJackpotId)
					return item;
			}
			return null;
		}

		/// <summary>
		/// Matches by card type instead and returns the first match, so if several statuses share a
		/// card type only the earliest one is found.
		/// </summary>
		public ProgressiveJackpotStatus GetProgressiveJackpotStatus(CardTypes cardType)
		{
			if (ProgressiveJackpotStatuses == null)
				return null;

			foreach (var item in ProgressiveJackpotStatuses)
			{
				if (item.CardType == cardType)
					return item;
			}
			return null;
		}

		#endregion

		/// <summary>
		/// Builds a User from this profile, with one assignment per member. Collections and nested
		/// objects are passed as they are, except CardGems, which gets a new dictionary filled
		/// below.
		/// </summary>
		public User ToUser()
		{
			var user = new User
			{
				Id = Id,
				UserCode = UserCode,
				EffectsVolume = EffectsVolume,
				MusicVolume = MusicVolume,
				PlayerCredits = PlayerCredits,
				Tokens = Tokens,
				PlayerRank = PlayerRank,
				PlayerLevel = PlayerLevel,
				PlayerExperience = PlayerExperience,
				MaxBetTier = MaxBetTier,
				HasUsedChatSubmit = HasUsedChatSubmit,
				CurrentBetTier = CurrentBetTier,
				PlayerLosingStreak = PlayerLosingStreak,
				PromoLastShownTime = PromoLastShownTime,
				PlayerLastPlayTime = PlayerLastPlayTime,
				SessionId = SessionId,
				FacebookThirdPartyId = FacebookThirdPartyId,
				PlayerLuckEntryActive = PlayerLuckEntryActive,
				LuckActivatedDate = LuckActivatedDate,
				PlayerLuckLastCardCooldown = PlayerLuckLastCardCooldown,
				PlayerLuckLosingstreakCooldown = PlayerLuckLosingstreakCooldown,
				PlayerLuckNewPackCooldown = PlayerLuckNewPackCooldown,
				LuckCardsPlayable = LuckCardsPlayable,
				PlayerLuckLuckNewPackCooldown = PlayerLuckLuckNewPackCooldown,
				PlayerActiveCoinID = PlayerActiveCoinID,
				PlayerCoins = PlayerCoins,
				PlayerCoinPieces = PlayerCoinPieces,
				PlayerCardFreePlays = PlayerCardFreePlays,
				PlayerCardsOnFire = PlayerCardsOnFire,
				PlayerLastCollectTime = PlayerLastCollectTime,
				CardGems = new Dictionary<string, long>(),
				LastTimeOpenInventory = LastTimeOpenInventory,
				IsConnectedToFacebook = IsConnectedToFacebook,
				LastSMSInviteSent = LastSMSInviteSent,
				LastEmailInviteSent = LastEmailInviteSent,
				LastFacebookInviteSent = LastFacebookInviteSent,
				HasCompletedFacebookConnectIncentive = HasCompletedFacebookConnectIncentive,
				HasLikedFanPage = HasLikedFanPage,
				HasPurchasedCredits = HasPurchasedCredits,
				UnclaimedLobbyRewards = UnclaimedLobbyRewards,
				PlayerExtraBonusCredits = PlayerExtraBonusCredits,
				PlayerPackPurchases = PlayerPackPurchases,
				PlayerViewedPacks = PlayerViewedPacks,
				PlayerUnopenedPacks = PlayerUnopenedPacks,
				PlayerLastBoughtQuickPickCredits = PlayerLastBoughtQuickPickCredits,
				CharmGroupCount = CharmGroupCount,
				HasGatheredFirstCharmGroup = HasGatheredFirstCharmGroup,
				CardCollectedBonusCredits = CardCollectedBonusCredits,
				PlayerCurrentVIPLevel = PlayerCurrentVIPLevel,
				HiddenPopups = HiddenPopups,
				BlockedChatUsers = BlockedChatUsers,
				MuteChatUsers = MuteChatUsers,
				ScheduledPushNotifications = ScheduledPushNotifications,
				PlayerHasGatheredFirstDailyBonus = PlayerHasGatheredFirstDailyBonus,
				TotalCardsPlayed = TotalCardsPlayed,
				TotalScratchCardsPlayed = TotalScratchCardsPlayed,
				TotalSlotsCardsPlayed = TotalSlotsCardsPlayed,
				AllTimeBestHighScores = AllTimeBestHighScores,
				AllTimeBestHighScoresAmongFriends = AllTimeBestHighScoresAmongFriends,
				RecipeProgresses = RecipeProgresses,
				RecipeIngredients = RecipeIngredients,
				UserVersion = UserVersion,
				LastBackupDate = LastBackupDate,
				Gifts = Gifts,
				GiftStatus = GiftStatus,
				QuickSalesBought = QuickSalesBought,
				CurrentCardType = CurrentCardType,
				FriendCount = FriendCount,
				Tournament = Tournament,
				CurrentRetentionCalendarLevel = CurrentRetentionCalendarLevel,
				CurrentRetentionCalendarDay = CurrentRetentionCalendarDay,
				RentionCalendarCreditsBonus = RentionCalendarCreditsBonus,
				UnlockedCards = UnlockedCards,
				RetentionCalendarCollected = RetentionCalendarCollected,
				ViewedVideoAd = false,
				SeenParrot = false,
				VideoAdsSeen = 0,
				VideoAdViewTime = VideoAdViewTime,
				RedeemedRewardTickets = RedeemedRewardTickets,
				ProgressiveJackpotStatuses = ProgressiveJackpotStatuses
			};


			// Copies each gem count into the User's long-valued dictionary, widening each int
			// count to long. When CardGems is null, the User keeps an empty dictionary.
			if (CardGems != null)
			{
				foreach (var item in CardGems)
				{
					user.CardGems.Add(item.Key, item.Value);
				}
			}

			return user;
		}
	}
}
