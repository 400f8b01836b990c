/*
 * Holds one player's saved state as a protobuf-serializable entity: credits, bet tier, luck state,
 * charms and charm pieces, chat block and mute lists, high scores, tutorial progress, collection
 * sets, and a generic store of status objects. CreateNewUser fills in a fresh account. EnsureInit
 * fills collections that are still null on a loaded instance. Most accessors also create their own
 * collection when it is null, so callers rarely see null containers. The generic store is keyed by
 * type name; GetList, Get, Add, Remove and Quantity work on it by EntityId, and the building,
 * monster and quest lookups read copies of it. Every DateTime member with a backing field stores
 * its value as UTC through its setter.
 */
using CalvaDex.Shared.Infrastructure.Entities.Interfaces;
using CalvaDex.Shared.Infrastructure.Services;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Services;
using BeltaZo.Domain.Services.Slotscraft;
using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Facebook;
using BeltaZo.Domain.Utilities;
using BeltaZo.Domain.Entities.FTUE;

namespace BeltaZo.Domain.Entities.UserData
{
	/// <summary>
	/// The numbers in the ProtoMember attributes are the wire tags. Changing or reusing a tag on an
	/// existing member makes previously stored users deserialize wrongly, so a new member needs a
	/// number not used anywhere in this class.
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class User : IEntity
	{
		/// <summary>
		/// CreateNewUser copies this value into UserVersion. HasUserCollectedCoin also uses it, as
		/// the width of the charm-id window it scans (12 consecutive ids).
		/// </summary>
		[ProtoMember(1)]
		public const int CurrentUserVersion = 12;

		[ProtoMember(2)]
		public const float BetCreditsScale	= 0.1f;

		/// <summary>
		/// CreateNewUser sets this to a new GUID string.
		/// </summary>
		[ProtoMember(3)] 
        public string Id { get; set; }


		[ProtoMember(4)] 
        public int UserCode { get; set; }

        [ProtoMember(5)]
        public float EffectsVolume { get; set; }

        [ProtoMember(6)]
        public float MusicVolume { get; set; }

        /// <summary>
        /// AddCredits and SetCredits change this and pass the previous balance on for analytics.
        /// CreateNewUser seeds it from the game's start credits, or with 1000 when there are none.
        /// </summary>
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
        /// Backing field for CurrentBetTier, so the setter can compare the old tier with the new
        /// one before storing it.
        /// </summary>
        private int _currentBetTier;
        /// <summary>
        /// Changing the tier cancels any active luck entry except NewPackPurchase. For example,
        /// with tier 3, an active luck entry and 2 playable luck cards, setting the tier to 4 sets
        /// LuckCardsPlayable to 0 and PlayerLuckEntryActive to Unknown. Setting the same tier again
        /// changes nothing.
        /// </summary>
        [ProtoMember(14)]
        public int CurrentBetTier {
            get 
            {
                return _currentBetTier;
            }
            set 
            {
                if (_currentBetTier != value &&
                    PlayerLuckEntryActive != LuckType.Unknown && PlayerLuckEntryActive != LuckType.NewPackPurchase)
                {
                    LuckCardsPlayable = 0;
                    PlayerLuckEntryActive = LuckType.Unknown;
                }
                _currentBetTier = value;
            }
        }
        
        [ProtoMember(15)]
        public int PlayerLosingStreak { get; set; }

		/// <summary>
		/// Every setter of this shape normalizes to UTC. A Local value is converted, so 10:00 Local
		/// at UTC+2 is stored as 08:00 Utc. An Unspecified or Utc value keeps its clock time and is
		/// only relabelled Utc, so Unspecified 10:00 is stored as 10:00 Utc.
		/// </summary>
		private DateTime _promoLastShownTime;
        [ProtoMember(16)]
		public DateTime PromoLastShownTime
		{ get { return _promoLastShownTime; } set { 
				if(value.Kind == DateTimeKind.Local)
				{
					_promoLastShownTime = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_promoLastShownTime = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			} }

		private DateTime _playerLastPlayTime;
        [ProtoMember(17)]
		public DateTime PlayerLastPlayTime
		{ get { return _playerLastPlayTime; } set {
				if(value.Kind == DateTimeKind.Local)
				{
					_playerLastPlayTime = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_playerLastPlayTime = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			} }

		[ProtoMember(18)]
		public string SessionId { get; set; }

        [ProtoMember(19)]
        public string FacebookThirdPartyId { get; set; }

        /// <summary>
        /// The CurrentBetTier setter reads this: any value other than Unknown or NewPackPurchase is
        /// reset when the tier changes.
        /// </summary>
        [ProtoMember(20)]
        public BeltaZo.Domain.Entities.Enums.LuckType PlayerLuckEntryActive { get; set; }

		private DateTime _luckActivatedDate;
        [ProtoMember(21)]
		public DateTime LuckActivatedDate
		{ get { return _luckActivatedDate; } set {
				if(value.Kind == DateTimeKind.Local)
				{
					_luckActivatedDate = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_luckActivatedDate = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}

			} }

		private DateTime _playerLuckLastCardCooldown;
        [ProtoMember(22)]
		public DateTime PlayerLuckLastCardCooldown
		{ get { return _playerLuckLastCardCooldown; } set
			{
				if(value.Kind == DateTimeKind.Local)
				{
					_playerLuckLastCardCooldown = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_playerLuckLastCardCooldown = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			} }

		private DateTime _playerLuckLosingstreakCooldown;
        [ProtoMember(23)]
		public DateTime PlayerLuckLosingstreakCooldown
		{ get { return _playerLuckLosingstreakCooldown; } set
			{
				if(value.Kind == DateTimeKind.Local)
				{
					_playerLuckLosingstreakCooldown = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_playerLuckLosingstreakCooldown = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			} }

        [ProtoMember(24)]
        public string PlayerLuckNewPackCooldown { get; set; }

        /// <summary>
        /// The CurrentBetTier setter sets this to 0 when it cancels a luck entry.
        /// </summary>
        [ProtoMember(25)]
        public int LuckCardsPlayable { get; set; }

        [ProtoMember(26)]
        public string PlayerLuckLuckNewPackCooldown { get; set; }

        [ProtoMember(27)]
        public int PlayerActiveCoinID { get; set; }

        /// <summary>
        /// Maps a charm id to how many copies the player holds. A count of 2 or more makes the
        /// charm combinable. RemoveCharm can leave an entry at 0 instead of deleting it.
        /// </summary>
        [ProtoMember(28)]
        public Dictionary<int, int> PlayerCoins { get; set; }

        /// <summary>
        /// Maps a charm piece id to the number of pieces gathered. IsPieceReadyForCharm compares
        /// this number with the piece's PiecesForCharm.
        /// </summary>
        [ProtoMember(29)]
        public Dictionary<int, int> PlayerCoinPieces { get; set; }

        [ProtoMember(30)]
        public Dictionary<string, int> PlayerCardFreePlays { get; set; }

        [ProtoMember(31)]
        public Dictionary<string, int> PlayerCardsOnFire { get; set; }

		/// <summary>
		/// Backing field for PlayerLastCollectTime. EnsureInit checks it for DateTime.MinValue to
		/// detect a user that never had the time set.
		/// </summary>
		private DateTime _playerLastCollectTime;
        [ProtoMember(32)]
		public DateTime PlayerLastCollectTime
		{ get { return _playerLastCollectTime; } set
			{
				if(value.Kind == DateTimeKind.Local)
				{
					_playerLastCollectTime = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_playerLastCollectTime = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			} }

        [ProtoMember(33)]
        public Dictionary<string, long> CardGems { get; set; }

        private DateTime _lastTimeOpenInventory;
        [ProtoMember(34)]
        public DateTime LastTimeOpenInventory
		{ get { return _lastTimeOpenInventory; } set 
			{
				if(value.Kind == DateTimeKind.Local)
				{
					_lastTimeOpenInventory = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_lastTimeOpenInventory = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			} }

        [ProtoMember(35)]
        public bool IsConnectedToFacebook { get; set; }

        private DateTime _lastSmsInviteSent;
        [ProtoMember(36)]
        public DateTime LastSMSInviteSent
		{ get { return _lastSmsInviteSent; } set 
			{
				if(value.Kind == DateTimeKind.Local)
				{
					_lastSmsInviteSent = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);	
				}
				else
				{
					_lastSmsInviteSent = DateTime.SpecifyKind(value, DateTimeKind.Utc);	
				}
			} }

        private DateTime _lastEmailInviteSent;
        [ProtoMember(37)]
        public DateTime LastEmailInviteSent
		{ get { return _lastEmailInviteSent; } set { 
				if(value.Kind == DateTimeKind.Local)
				{
					_lastEmailInviteSent = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);	
				}
				else
				{
					_lastEmailInviteSent = DateTime.SpecifyKind(value, DateTimeKind.Utc);	
				}
			} }

        private DateTime _lastFacebookInviteSent;
        [ProtoMember(38)]
        public DateTime LastFacebookInviteSent
		{ get { return _lastFacebookInviteSent; } set
			{
				if(value.Kind == DateTimeKind.Local)
				{
					_lastFacebookInviteSent = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);	
				}
				else
				{
					_lastFacebookInviteSent = DateTime.SpecifyKind(value, DateTimeKind.Utc);	
				}
			} }
	
        [ProtoMember(39)]
        public bool HasCompletedFacebookConnectIncentive { get; set; }

        [ProtoMember(40)]
        public bool HasLikedFanPage { get; set; }

        [ProtoMember(41)]
        public bool HasPurchasedCredits { get; set; }
		
        [ProtoMember(42)]
        public List<int> UnclaimedLobbyRewards { get; set; }
	
        /// <summary>
        /// This member and ChestCollectedBonusCredits have no ProtoMember tag, so protobuf
        /// serialization does not store them.
        /// </summary>
        public int PlayerCollectCreditsAmount { get; set; }
		
        public List<string> ChestCollectedBonusCredits { get; set; }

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
        public  DateTime PlayerLastBoughtQuickPickCredits
		{ get { return _playerLastBoughtQuickPickCredits; } set
			{
				if(value.Kind == DateTimeKind.Local)
				{
					_playerLastBoughtQuickPickCredits = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);	
				}
				else
				{
					_playerLastBoughtQuickPickCredits = DateTime.SpecifyKind(value, DateTimeKind.Utc);	
				}
			} }
		
        /// <summary>
        /// Maps a charm group id to a count. AddToCharmGroups and RemoveFromCharmGroups maintain
        /// it, and the count is never stored below zero.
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
        /// Keys are blocked user ids, and AddBlockChatUser stores the value true. Only the presence
        /// of a key is checked by the methods here.
        /// </summary>
        [ProtoMember(53)]
        public Dictionary<string, bool> BlockedChatUsers { get; set; }

        /// <summary>
        /// A public field rather than a property. AddMuteChatUser keeps entries unique by UserId.
        /// </summary>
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

        /// <summary>
        /// Maps a card type, as an int, to the best score and the lowest index seen.
        /// SetAllTimeHighScoreData merges new results into it.
        /// </summary>
        [ProtoMember(60)]
        public Dictionary<int, HighScoreData> AllTimeBestHighScores { get; set; }

        [ProtoMember(61)]
        public Dictionary<int, HighScoreData> AllTimeBestHighScoresAmongFriends { get; set; }

        /// <summary>
        /// Recipe id to progress. GetRecipeProgress returns null for recipes not started.
        /// </summary>
        [ProtoMember(62)]
        public Dictionary<int, RecipeProgress> RecipeProgresses;

        [ProtoMember(63)]
        public Dictionary<int, int> RecipeIngredients;

        [ProtoMember(64)]
        public int UserVersion { get; set; }

        private DateTime _lastBackupDate;
        [ProtoMember(65)]
        public DateTime LastBackupDate 
		{ get { return _lastBackupDate; } set
			{
				if(value.Kind == DateTimeKind.Local)
				{
					_lastBackupDate = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);	
				}
				else
				{
					_lastBackupDate = DateTime.SpecifyKind(value, DateTimeKind.Utc);	
				}
			} }

        [ProtoMember(66)]
        public List<Gift> Gifts;

        [ProtoMember(67)]
        public UserGiftStatus GiftStatus;
		
        [ProtoMember(68)]
        public List<int> QuickSalesBought;
		
        /// <summary>
        /// CreateNewUser starts this at Unknown. AddCompletedFTUEStep and HasCompletedFTUEStep
        /// treat Unknown as no card.
        /// </summary>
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

        /// <summary>
        /// Read by CardIsUnlocked; UnlockCard adds to it without duplicates.
        /// </summary>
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

        /// <summary>
        /// Looked up by jackpot id, by slot id with the Slot target, or by card type with the Card
        /// target, in the GetProgressiveJackpotStatus overloads.
        /// </summary>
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

        [ProtoMember(87)]
        public long KeysCollected;

        /// <summary>
        /// CreateNewUser sets this to -1.
        /// </summary>
        [ProtoMember(88)]
        public int CurrentSlotId;

        [ProtoMember(89)]
        public bool ChatBanned;

        [ProtoMember(90)]
        public string FTUELoadType { get; set; }

        [ProtoMember(91)]
        public string FTUEChoiceType { get; set; }

        [ProtoMember(92)]
        public bool CompletedLoadFTUE { get; set; }

        /// <summary>
        /// Keys are collection set ids. AddCollectionSetCompletionTime adds seconds to the stored
        /// value instead of replacing it.
        /// </summary>
        [ProtoMember(100)]
        public Dictionary<int, float> TimeToCompleteCollectionSet;
        [ProtoMember(101)]
        public bool IsLowPowerModeActive;


        [ProtoMember(102)]
        public List<int> NewCharmIds;

        [ProtoMember(103)]
        public List<FacebookFriend> FacebookFriends { get; set; }

        [ProtoMember(104)]
        public List<FacebookFriend> InvitableFacebookFriends { get; set; }


        /// <summary>
        /// Holds completion keys built from the step type, with a slot id or card type appended for
        /// per-card steps.
        /// </summary>
        [ProtoMember(105)]
        public List<string> FTUEStepsCompleted;

        [ProtoMember(106)]
        public List<string> FTUEStepsToRepeat;


        /// <summary>
        /// Keys are group type strings. The group "None" is never stored, because SetFTUEGroupState
        /// skips it.
        /// </summary>
        [ProtoMember(107)]
        public Dictionary<string, FTUEStepState> FTUEGroups;

        [ProtoMember(108)]
        public bool IsFTUELobby { get; set; }

        [ProtoMember(109)]
        public bool FastSlotsSpin { get; set; }

        [ProtoMember(110)]
        public bool HasCompletedPushNotifIncentive { get; set; }

        [ProtoMember(111)]
        public bool HasAcceptedPushNotifications { get; set; }

        [ProtoMember(112)]
        public bool IsFirstTimeUser { get; set; }

        [ProtoMember(113)]
        public double AmountSpent { get; set; }

        [ProtoMember(114)]
        public List<int> CollectedLobbyRewards { get; set; }

        [ProtoMember(115)]
        public int FirstActionsCount { get; set; }



        // Slotscraft data
        //--------------------------------------------------

        [ProtoMember(120)]
        public Dictionary<string, List<IUserStatus>> SlotsCraftData { get; set; }

        [ProtoMember(122)]
        public List<int> CurrentHeroes { get; set; }

        [ProtoMember(123)]
        public int CurrentMonsterId { get; set; }

        [ProtoMember(124)]
        public int CurrentZoneTypeId { get; set; }

        [ProtoMember(125)]
        public int CurrentZoneLocationId { get; set; }

        [ProtoMember(126)]
        public CloudyVector3 ZoneCameraPosition { get; set; }

        /// <summary>
        /// Unlike the DateTime members with backing fields, this auto-property stores its value
        /// with whatever Kind it was given.
        /// </summary>
        [ProtoMember(127)]
        public DateTime LastQuestRefreshTime { get; set; }

        [ProtoMember(128)]
        public int HeroAppearanceId { get; set; }

        [ProtoMember(129)]
        public bool AutoCast { get; set; }

        [ProtoMember(130)]
        public int CurrentInstanceZoneId;



        /// <summary>
        /// Returns 4 whatever game and reward type are passed; neither argument is read.
        /// </summary>
        public int GetMaxDelayedItems(Game game, RewardType rt)
        {
            return 4;
        }

        /// <summary>
        /// Resets this instance to a new account and overwrites any previous values. A null game is
        /// allowed: credits fall back to 1000 and the game-specific gems are skipped. The
        /// game-specific setup runs last, so it sees every default set here.
        /// </summary>
        public void CreateNewUser(Game game)
        {
            Id = Guid.NewGuid().ToString();
            // New accounts start at rank 1 and, below, at level 1.
            PlayerRank 			= 1;

            // A game with zero or negative start credits is treated the same as a missing game.
            if (game != null && game.PlayerStartCredits > 0)
            {
                PlayerCredits 		= game.PlayerStartCredits; 		//starting coins (costs about 10 credits to play a base game card)
            }
            else
            {
                PlayerCredits = 1000;
            }
            PlayerLevel			= 1;
            // This assignment goes through the CurrentBetTier setter, which may reset luck fields.
            // PlayerLuckEntryActive is set to Unknown a few steps later in any case.
            CurrentBetTier		= 3;			//starting bet
            MaxBetTier 			= 7;
            CurrentCardType 	= CardTypes.Unknown;
            CurrentSlotId       = -1;
            PlayerCoinPieces 	= new Dictionary<int,int>();
            PlayerCoins 		= new Dictionary<int, int>();
            MusicVolume 		= 1.0f;
            EffectsVolume 		= 1.0f;
            
            PlayerLuckEntryActive = LuckType.Unknown;

            // A new account starts with one unclaimed lobby reward, id 1.
            UnclaimedLobbyRewards = new List<int>{1};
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

            // Backdated three days, so elapsed-time checks on the promo see three days already
            // passed.
            PromoLastShownTime = DateTime.UtcNow.AddDays(-3);
            UnlockedCards = new List<CardTypes>();
            QuickSalesBought = new List<int>();
            QuickSaleShownCounts = new Dictionary<int, int>();
            GiftStatus = new UserGiftStatus();
            // Initialize is called on the new gift status right after it is created, before
            // anything else reads it.
            GiftStatus.Initialize();
            // Writes the backing field directly and skips the setter. DateTime.UtcNow already has
            // Kind Utc, so the stored value is the same as it would be through the setter.
            _playerLastBoughtQuickPickCredits = DateTime.UtcNow.AddDays(-1);

            ViewedVideoAd = false;
            SeenParrot = false;
            VideoAdsSeen = 0;
            VideoAdViewTime = DateTime.UtcNow.AddDays(-1);
            CardGems = new Dictionary<string, long>();
          
            if(game != null && game.InitialCardType == CardTypes.FruityFortunes)
            {
                // When creating a new player for Fruity Fortunes
                // we need to give the player some gems to compensate for the lower pool of payouts
                // otherwise new players aren't collecting enough gems to high roll at the 1cr scale card
                for (int i = 1; i <= 2; ++i)
                {
                    // The gem ids come from ScaleCardService for scale indexes 1 and 2. Assigning
                    // through the indexer overwrites an id if it repeats, instead of throwing.
                    var gemId = ScaleCardService.GetGemQuantityId(CardTypes.FruityFortunes, i);
                    CardGems[gemId] = 199;
                }
            }

            ProgressiveJackpotStatuses = new List<ProgressiveJackpotStatus>();
            FTUEStepsCompleted = new List<string>();
            // Backdated one day, like the video ad and quick-pick times, so purchase timers start
            // as already elapsed.
            LastExtraSpinPurchaseTime = DateTime.UtcNow.AddDays(-1);
            TimeToCompleteCollectionSet = new Dictionary<int, float>();

            IsFirstTimeUser = true;
            CollectedLobbyRewards = new List<int>();

            // The hand-off to UserDataService comes after all defaults are set, so the
            // game-specific setup can read or override them.
            ServiceFactory.GetInstance<UserDataService>().SetupGameSpecificUser(this, game);
        }
		
		
		// Charms
		//--------------------------------------------------
	
        public bool HasCombinableCharms()
        {
            foreach (KeyValuePair<int, int> kvp in PlayerCoins)
            {
                if(kvp.Value >= 2) return true;
            }
            return false;
        }

        /// <summary>
        /// Collects every charm id whose count is 2 or more, in the dictionary's enumeration order.
        /// An empty list means nothing can be combined.
        /// </summary>
        public List<int> GetCombinableCharmIds()
        {
            List<int> ids = new List<int>();
            foreach (KeyValuePair<int, int> kvp in PlayerCoins)
            {
                if (kvp.Value >= 2) ids.Add(kvp.Key);
            }
            return ids;
        }

    	/// <summary>
    	/// Adds the amount to the piece count, creating the entry when it is missing. A negative
    	/// amount lowers the count, and nothing stops it going below zero.
    	/// </summary>
    	public void AddToCharmPieces(int id, int amount)
        {        
			if(PlayerCoinPieces == null) PlayerCoinPieces = new Dictionary<int, int>();
            if (PlayerCoinPieces.ContainsKey(id))
                PlayerCoinPieces[id] += amount;
            else
                PlayerCoinPieces.Add(id, amount);
        }

        /// <summary>
        /// For example, holding 1 copy of charm 5 and calling with amount 1 and replace id 4 gives
        /// charm 5 two copies, removes charm 4 if held, and adds 1 to the group count. A charm id
        /// seen for the first time is also recorded in NewCharmIds.
        /// </summary>
        public void AddToCharms(int charmId, int charmGroupId, int amount, int charmReplaceId)
        {
			if(PlayerCoins == null) PlayerCoins = new Dictionary<int, int>();
        	if (PlayerCoins.ContainsKey(charmId))
            {
                PlayerCoins[charmId] += amount;
            }
            else
            {
				if(NewCharmIds == null) NewCharmIds = new List<int>();

                NewCharmIds.Add(charmId);
                PlayerCoins.Add(charmId, amount);
            }

            // A replace id of -1 or less means no charm is replaced.
            if (charmReplaceId > -1 && PlayerCoins.ContainsKey(charmReplaceId))
            {
                PlayerCoins.Remove(charmReplaceId);
            }

            // The sign of the amount picks the direction: amount -2 calls RemoveFromCharmGroups
            // with 2, and amount 0 adds 0.
            if (amount >= 0)
                AddToCharmGroups(charmGroupId, amount);
            else
                RemoveFromCharmGroups(charmGroupId, -amount);

        }

        /// <summary>
        /// Creates the dictionary or the entry when missing. No lower bound is applied to the count
        /// here.
        /// </summary>
        public void AddToCharmGroups(int charmGroupId, int numToAdd)
        {
            if (CharmGroupCount == null) CharmGroupCount = new Dictionary<int, int>();
            if (CharmGroupCount.ContainsKey(charmGroupId))
            {
                CharmGroupCount[charmGroupId] += numToAdd;
            }
            else
            {
                CharmGroupCount.Add(charmGroupId, numToAdd);
            }
        }

        /// <summary>
        /// Only acts when the charm is held with a count above zero. It then takes one copy and one
        /// group count, and leaves the charm's entry at 0 instead of removing it.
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
        /// Removes every charm that the catalog lists under this group, and the group's count as
        /// well. The charms argument must be non-null.
        /// </summary>
        public void RemoveCharmGroup(int charmGroupId, Charms charms)
        {
            var charmsInGroup = charms.CharmsList.Where(x => x.CharmGroupId == charmGroupId);
            foreach (var charm in charmsInGroup)
            {
                if (charm != null)
                {
                    if (PlayerCoins != null && PlayerCoins.ContainsKey(charm.CharmId))
                        PlayerCoins.Remove(charm.CharmId);
                }
            }

            if (CharmGroupCount != null && CharmGroupCount.ContainsKey(charmGroupId))
                CharmGroupCount.Remove(charmGroupId);
        }

        /// <summary>
        /// A null dictionary is only created, and nothing is subtracted. A missing group is left
        /// alone. The count is clamped at 0, so a count of 2 minus 3 becomes 0.
        /// </summary>
        public void RemoveFromCharmGroups(int charmGroupId, int numToRemove)
        {
            if(CharmGroupCount == null)
            {
                CharmGroupCount = new Dictionary<int, int>();
            }
            else if (CharmGroupCount.ContainsKey(charmGroupId))
            {
                CharmGroupCount[charmGroupId] -= numToRemove;
                if (CharmGroupCount[charmGroupId] < 0) CharmGroupCount[charmGroupId] = 0;
            }
        }

        /// <summary>
        /// True only when the piece is known, is in PlayerCoinPieces, and has at least
        /// PiecesForCharm pieces. A null dictionary or a null piece gives false.
        /// </summary>
        public bool IsPieceReadyForCharm(CharmPiece charmPiece)
        {
            if (PlayerCoinPieces == null || charmPiece == null)
            {
                return false;
            }
            else if (!PlayerCoinPieces.ContainsKey(charmPiece.CharmPieceId))
                return false;
            else if (PlayerCoinPieces[charmPiece.CharmPieceId] >=
                charmPiece.PiecesForCharm)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Checks readiness first, then subtracts one charm's worth of pieces. For example, 7
        /// pieces with 5 needed leaves 2 and returns true; 4 pieces leaves the count unchanged and
        /// returns false.
        /// </summary>
        public bool ConsumePiecesForCharm(CharmPiece charmPiece)
        {
            if (!IsPieceReadyForCharm(charmPiece))
            {
                return false;
            }
            else
            {
                PlayerCoinPieces[charmPiece.CharmPieceId] -= charmPiece.PiecesForCharm;
                return true;
            }
        }
		
        /// <summary>
        /// Looks up each owned piece id in the catalog. An id the catalog returns null for counts
        /// as not ready, because IsPieceReadyForCharm returns false for null.
        /// </summary>
        public bool AnyPiecesFull(CharmPieces charmPieces)
        {
            if (PlayerCoinPieces == null) return false;
            foreach (var kvp in PlayerCoinPieces)
            {
                if (IsPieceReadyForCharm(charmPieces.GetCoinPiece(kvp.Key)))
                {
                    return true;
                }
            }
            return false;
        }

        //--------------------------------------------------
		#region BlockPlayer
        public void AddBlockChatUser(string userId)
        {
            if (string.IsNullOrEmpty(userId)) { return; }
            if (BlockedChatUsers == null) BlockedChatUsers = new Dictionary<string, bool>();
            if (BlockedChatUsers.ContainsKey(userId))
            {
                return;
            }
            BlockedChatUsers[userId] = true;
        }

        /// <summary>
        /// A null or empty id, or an id that is not present, leaves the dictionary unchanged.
        /// </summary>
        public void RemoveBlockChatUser(string userId)
        {
            if (BlockedChatUsers == null || string.IsNullOrEmpty(userId)) return;

            if (!BlockedChatUsers.ContainsKey(userId))
            {
                return;
            }

            BlockedChatUsers.Remove(userId);
        }

        /// <summary>
        /// Scans the list by UserId. A repeat call for an id already muted returns early, so the
        /// stored nickname is not updated.
        /// </summary>
        public void AddMuteChatUser(string userId, string nickName)
        {
            if (string.IsNullOrEmpty(userId)) { return; }
            if (MuteChatUsers == null) MuteChatUsers = new List<BlockedChatUser>();
            for (int i = 0; i < MuteChatUsers.Count; i++)
            {
                if (MuteChatUsers[i].UserId == userId)
                    return;
            }
            MuteChatUsers.Add(new BlockedChatUser() { Nickname = nickName, UserId = userId });
        }

        /// <summary>
        /// Removes the first entry with this id. A null or empty id, or a null list, is ignored.
        /// </summary>
        public void RemoveMuteChatUser(string userId)
        {
            if (MuteChatUsers == null || string.IsNullOrEmpty(userId)) return;
            var itemToRemove = MuteChatUsers.Find(x => x.UserId == userId);
            if (itemToRemove != null) MuteChatUsers.Remove(itemToRemove);
        }
		#endregion
        
        /// <summary>
        /// Returns null rather than an empty progress object when the recipe has no entry.
        /// </summary>
        public RecipeProgress GetRecipeProgress(int recipeId)
        {
            if (RecipeProgresses == null) RecipeProgresses = new Dictionary<int, RecipeProgress>();
            if (RecipeProgresses.ContainsKey(recipeId))
                return RecipeProgresses[recipeId];
            else
                return null;
        }
        /// <summary>
        /// Returns 0 for an unknown ingredient, and also when the dictionary had to be created.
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
        /// Returns true when the game or its charms catalog is missing, or when coinId falls in no
        /// charm's window. The window is [charmId, charmId + 12): with charmId 100 and coinId 105
        /// it covers ids 100 to 111. Only the first matching window in the list decides the result.
        /// </summary>
        public bool HasUserCollectedCoin(Game gameData, int coinId, bool allowCharmsWithNoPieces = true)
        {
            if (gameData == null || gameData.Charms == null)
            {
                return true;
            }

            if (PlayerCoins == null)
            {
                PlayerCoins = new Dictionary<int, int>();
            }

            var charmList = gameData.GetCardCharmIdList();
            foreach (var charmId in charmList)
            {
                if (coinId >= charmId && coinId < charmId + User.CurrentUserVersion)
                {
                    var charm = gameData.GetCharmById(charmId);

                    // With the flag set, the coin counts as collected unless the charm is a
                    // level-1 charm item that needs 2 or more pieces. A null charm makes the first
                    // part true, so PiecesToMakeCharm is not read.
                    if (allowCharmsWithNoPieces &&
                        (!(charm != null && charm.CharmItem != null && charm.CharmItem.m_Level == 1) || charm.PiecesToMakeCharm < 2))
                    {
                        return true;
                    }

                    // Otherwise the coin counts as collected only if the player holds any id in
                    // the window with a count above zero. Holding id 103 with count 1 makes coin
                    // 105 collected.
                    for (var i = charmId; i < charmId + User.CurrentUserVersion; i++)
                    {
                        if (PlayerCoins.ContainsKey(i) && PlayerCoins[i] > 0)
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Meant to run on a loaded user before it is used: it replaces null collections with empty
        /// ones. Fields that are already set are kept.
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
                CardGems = new Dictionary<string, long>();
            // A never-set collect time is backdated 240 minutes, four hours, through the setter,
            // so it is stored as UTC.
            if (PlayerLastCollectTime == DateTime.MinValue)
                PlayerLastCollectTime = DateTime.UtcNow.Subtract(new TimeSpan(0, 240, 0));
            if (PlayerCardFreePlays == null)
                PlayerCardFreePlays = new Dictionary<string, int>();
            if (PlayerCardsOnFire == null)
                PlayerCardsOnFire = new Dictionary<string, int>();
            if (Gifts == null)
                Gifts = new List<Gift>();
            if (GiftStatus == null)
                GiftStatus = new UserGiftStatus();
            if (GiftStatus.GiftEntries == null)
                GiftStatus.GiftEntries = new List<UserGiftStatusEntry>();
            // When there are no gift entries, they are built from the game's gift catalog, so
            // gameData must be non-null for this step.
            if(GiftStatus.GiftEntries.Count <= 0)
            {
                GiftStatus.InitializeGifts(gameData.Gifts);
            }
            if (CardCollectedBonusCredits == null)
                CardCollectedBonusCredits = new Dictionary<string, bool>();
            if(MuteChatUsers == null)
                MuteChatUsers = new List<BlockedChatUser>();
            if(CollectionSets == null)
            {
                CollectionSets = new List<UserCollectionSet>();               
            }
        }

        /// <summary>
        /// A missing card type gives a new, unstored HighScoreData. Changes made to that object are
        /// not kept.
        /// </summary>
        public HighScoreData GetAlltimeHighScoreData(int cardType)
        {
            if (AllTimeBestHighScores == null)
                AllTimeBestHighScores = new Dictionary<int, HighScoreData>();
            if (AllTimeBestHighScores.ContainsKey(cardType))
            {
                return AllTimeBestHighScores[cardType];
            }
            else
            {
                return new HighScoreData();
            }
        }

        /// <summary>
        /// Merges rather than replaces. With stored Score 500 and Index 3, new data with Score 400
        /// and Index 1 leaves Score 500 and sets Index 1. A negative stored index is treated as
        /// unset and always replaced. facebookId is only used when creating an entry.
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

                if (AllTimeBestHighScores[cardType].Index > data.Index || AllTimeBestHighScores[cardType].Index < 0)
                {
                    AllTimeBestHighScores[cardType].Index = data.Index;
                }
            }
            else
            {
                // Copies the fields into a new object, so the caller's data instance is not stored
                // and later edits to it have no effect here.
                AllTimeBestHighScores.Add(cardType, new HighScoreData()
                {
                    CardType = data.CardType,
                    FacebookId = facebookId,
                    Score = data.Score,
                    Index = data.Index,
                    SlotId = data.SlotId,
                });
            }
        }

        public HighScoreData GetAlltimeHighScoreDataAmongFriends(int cardType)
        {
            if (AllTimeBestHighScoresAmongFriends == null)
                AllTimeBestHighScoresAmongFriends = new Dictionary<int, HighScoreData>();
            if (AllTimeBestHighScoresAmongFriends.ContainsKey(cardType))
            {
                return AllTimeBestHighScoresAmongFriends[cardType];
            }
            else
            {
                return new HighScoreData();
            }
        }

        /// <summary>
        /// Same merge rules as SetAllTimeHighScoreData. The difference is that a new entry takes
        /// its CardType from the cardType argument and does not copy SlotId.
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
                AllTimeBestHighScoresAmongFriends.Add(cardType, new HighScoreData()
                {
                    CardType = (CardTypes)cardType,
                    FacebookId = facebookId,
                    Score = data.Score,
                    Index = data.Index,
                });
            }
        }

        /// <summary>
        /// A null list means no cards are unlocked.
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
        /// Does nothing if the card is already present, so each card type appears at most once.
        /// </summary>
        public void UnlockCard(CardTypes cardType)
        {
            if (CardIsUnlocked(cardType)) return;
            if (UnlockedCards == null)
            {
                UnlockedCards = new List<CardTypes>();
            }

            UnlockedCards.Add(cardType);
        }


        /// <summary>
        /// The argument is trimmed before comparison, but the stored ids are compared as they are.
        /// The argument must be non-null, because Trim is called on it before any check.
        /// </summary>
        public RedeemedTicketEntry GetRedeemedTicketEntry(string rewardTicketUniqueId)
        {
            var trimmedId = rewardTicketUniqueId.Trim();
            if (RedeemedRewardTickets == null)
                RedeemedRewardTickets = new List<RedeemedTicketEntry>();
            for (int i = 0; i < RedeemedRewardTickets.Count; i++)
            {
                if (RedeemedRewardTickets[i].RewardTicketId == trimmedId)
                    return RedeemedRewardTickets[i];
            }
            return null;
        }

        /// <summary>
        /// Returns the first status with a matching id, or null when there is none or the list is
        /// null.
        /// </summary>
        public ProgressiveJackpotStatus GetProgressiveJackpotStatus(int progJackpotId)
        {
            if (ProgressiveJackpotStatuses == null)
                return null;

            for (int i = 0; i < ProgressiveJackpotStatuses.Count; i++)
            {
                if (ProgressiveJackpotStatuses[i].ProgressiveJackpotId == progJackpotId)
                    return ProgressiveJackpotStatuses[i];
            }
            return null;
        }

        /// <summary>
        /// Matches only statuses targeting a slot, so a card-target status that shares the id
        /// number is not returned.
        /// </summary>
        public ProgressiveJackpotStatus GetSlotsProgressiveJackpotStatus(int slotsDatabaseId)
        {
            if (ProgressiveJackpotStatuses == null)
                return null;

            return ProgressiveJackpotStatuses.FirstOrDefault( x => x.SlotId == slotsDatabaseId && x.JackpotTarget == ProgressiveJackpotStatus.JackpotTargets.Slot);
        }

        /// <summary>
        /// A slots card is matched by its current slots database id with the Slot target. Any other
        /// card is matched by CardType with the Card target.
        /// </summary>
        public ProgressiveJackpotStatus GetProgressiveJackpotStatus(ScratchCardData card)
        {
            if (ProgressiveJackpotStatuses == null)
                return null;

            if (card != null && ScratchCardData.IsSlotsCard(card.CardType))
            {
                return ProgressiveJackpotStatuses.Find(x => x.SlotId == card.CurrentSlotsDatabaseId && x.JackpotTarget == ProgressiveJackpotStatus.JackpotTargets.Slot);
            }

            return ProgressiveJackpotStatuses.Find(x => x.CardType == card.CardType && x.JackpotTarget == ProgressiveJackpotStatus.JackpotTargets.Card);
        }

        /// <summary>
        /// "None" is answered directly as FTUEStepState.None, and so is a group with no stored
        /// state.
        /// </summary>
        public FTUEStepState GetFTUEGroupState(string ftueGroupType)
        {
            if (FTUEGroups == null)
                FTUEGroups = new Dictionary<string, FTUEStepState>();

            if (ftueGroupType == "None")
                return FTUEStepState.None;

            if (FTUEGroups.ContainsKey(ftueGroupType))
                return FTUEGroups[ftueGroupType];

            return FTUEStepState.None;
        }

        /// <summary>
        /// Writing to "None" is ignored, which keeps that sentinel out of the dictionary.
        /// </summary>
        public void SetFTUEGroupState(string ftueGroupType, FTUEStepState ftueStepState)
        {
            if (FTUEGroups == null)
                FTUEGroups = new Dictionary<string, FTUEStepState>();

            if (ftueGroupType == "None")
                return;

            FTUEGroups[ftueGroupType] = ftueStepState;
        }

        /// <summary>
        /// The key is the step type, plus the slot id when it is positive, otherwise plus the card
        /// type name when it is not Unknown. For example, a per-card step "Spin" on slot 42 is
        /// stored as "Spin42". Keys are stored once only.
        /// </summary>
        public void AddCompletedFTUEStep(FTUEStep ftueStep, CardTypes cardType, int slotDatabaseId)
        {
            if (FTUEStepsCompleted == null)
                FTUEStepsCompleted = new List<string>();
            if (ftueStep == null)
                return;

            var stepType = ftueStep.FTUEStepType;
            if (ftueStep.PerCard)
            {
                if (slotDatabaseId > 0)
                {
                    stepType += slotDatabaseId;
                }
                else if (cardType != CardTypes.Unknown)
                {
                    stepType += cardType;
                }
            }

            if (FTUEStepsCompleted.Contains(stepType))
                return;

            FTUEStepsCompleted.Add(stepType);
        }

        /// <summary>
        /// Must build the key exactly as AddCompletedFTUEStep does, or completed steps are not
        /// found. A null step reports false.
        /// </summary>
        public bool HasCompletedFTUEStep(FTUEStep ftueStep, CardTypes cardType, int slotDatabaseId)
        {
            if (ftueStep == null)
                return false;
            if (FTUEStepsCompleted == null)
                FTUEStepsCompleted = new List<string>();

            var stepType = ftueStep.FTUEStepType;
            if (ftueStep.PerCard)
            {
                if (slotDatabaseId > 0)
                {
                    stepType += slotDatabaseId;
                }
                else if (cardType != CardTypes.Unknown)
                {
                    stepType += cardType;
                }
            }

            return FTUEStepsCompleted.Contains(stepType);
        }

		////////////////////////////////////////////////////
		/// Collection sets
		////////////////////////////////////////////////////
        public bool HasCompletedCollectionSet(CollectionSet collectionSet)
        {
			if(CollectionSets == null)
			{
				CollectionSets = new List<UserCollectionSet>();
				return false;
			}
			var currentCollectionSetProgress = CollectionSets.FirstOrDefault( x => x.CollectionSetId == collectionSet.Id);
			if(currentCollectionSetProgress == null || currentCollectionSetProgress.CollectedItem == null || collectionSet.CollectionItems == null)
				return false;
			for(var i=0; i < collectionSet.CollectionItems.Count; i++)
			{
				if(!currentCollectionSetProgress.CollectedItem.Contains(collectionSet.CollectionItems[i].CollectionNumber))
					return false;
			}
			return true;
        }
		
		
		/// <summary>
		/// A missing progress entry, or a null item list on either side, gives false.
		/// </summary>
		public bool HasCollectionSetItem(CollectionSet collectionSet, CollectionItem collectionSetItemWon)
        {
			if(CollectionSets == null)
			{
				CollectionSets = new List<UserCollectionSet>();
				return false;
			}
			var currentCollectionSetProgress = CollectionSets.FirstOrDefault( x => x.CollectionSetId == collectionSet.Id);
			if(currentCollectionSetProgress == null || currentCollectionSetProgress.CollectedItem == null || collectionSet.CollectionItems == null)
				return false;
			return currentCollectionSetProgress.CollectedItem.Contains(collectionSetItemWon.CollectionNumber);
		}
		
		
		/// <summary>
		/// Counts everything recorded for the set, without checking the numbers against the set's
		/// current item list.
		/// </summary>
		public int NumberItemsCollected(CollectionSet collectionSet)
		{
			if(CollectionSets == null) 
			{
				CollectionSets = new List<UserCollectionSet>();
				return 0;
			}
			var currentCollectionSetProgress = CollectionSets.FirstOrDefault( x => x.CollectionSetId == collectionSet.Id);
			if(currentCollectionSetProgress == null || currentCollectionSetProgress.CollectedItem == null || collectionSet.CollectionItems == null)
				return 0;
			else
				return currentCollectionSetProgress.CollectedItem.Count;
		}
		
		/// <summary>
		/// Adds to any time already stored, so completing over several sessions sums the seconds.
		/// For example, 30 then 45 gives 75.
		/// </summary>
		public void AddCollectionSetCompletionTime(CollectionSet collectionSet, float seconds )
		{
			if(collectionSet == null)
				return;
			
			if(TimeToCompleteCollectionSet == null)
				TimeToCompleteCollectionSet = new Dictionary<int, float>();
			
			if(TimeToCompleteCollectionSet.ContainsKey(collectionSet.Id))
			{
				TimeToCompleteCollectionSet[collectionSet.Id] += seconds;
			}
			else
			{
				TimeToCompleteCollectionSet.Add(collectionSet.Id, seconds);
			}
		}

        /// <summary>
        /// Keeps the balance before the change so ProcessCreditAnalytics can compare it with the
        /// new one. A negative argument lowers the balance.
        /// </summary>
        public void AddCredits(long credits)
        {
            var pc = PlayerCredits;
            PlayerCredits += credits;

            ProcessCreditAnalytics(pc);
            ILogService logService = ServiceFactory.GetInstance<ILogService>();
        }

        /// <summary>
        /// Replaces the balance outright, but still passes the old value on, the same way
        /// AddCredits does.
        /// </summary>
        public void SetCredits(long credits)
        {
            var pc = PlayerCredits;

            PlayerCredits = credits;

            ProcessCreditAnalytics(pc);
            ILogService logService = ServiceFactory.GetInstance<ILogService>();
        }

        private void ProcessCreditAnalytics(long previousPlayerCredits)
        {
        }

        /// <summary>
        /// Returns a new list, but its elements are the stored objects themselves. Editing an item
        /// changes saved state, while adding to or removing from the returned list does not.
        /// Elements that are not a T are skipped, and any exception gives an empty list.
        /// </summary>
        public List<T> GetTypedListCopy<T>() where T : class, IUserStatus, new()
        {
            List<T> newList = new List<T>();
            var itemList = GetList(typeof(T));
            if (itemList == null) return newList;
            try
            {
                foreach (var item in itemList)
                {
                    T newItem = item as T;
                    if (newItem != null)
                    {
                        newList.Add(newItem);
                    }
                }
            }
            catch (Exception)
            {
                return new List<T>();
            }
            return newList;
        }

        /// <summary>
        /// Converts the reward type to a status type through EntityService and uses that type's
        /// list.
        /// </summary>
        public List<IUserStatus> GetList(RewardType rtype)
        {
            return GetList(EntityService.RewardToUserType(rtype));
        }

        /// <summary>
        /// Returns the live stored list, so callers that add or remove items change the user's
        /// data. The key is Type.Name without the namespace, so two status types with the same
        /// simple name share one list. A missing or null entry is replaced by a new empty list.
        /// </summary>
        public List<IUserStatus> GetList(Type t)
        {
            if (t == null) return new List<IUserStatus>();
            if (SlotsCraftData == null) SlotsCraftData = new Dictionary<string, List<IUserStatus>>();
            string key = t.Name;
            if (SlotsCraftData.ContainsKey(key))
            {
                List<IUserStatus> x = SlotsCraftData[key];

                if (x == null)
                {
                    SlotsCraftData.Remove(key);
                }
            }
            if (!SlotsCraftData.ContainsKey(key))
            {
                SlotsCraftData[key] = new List<IUserStatus>();
            }
            return SlotsCraftData[key];
        }

        public T Get<T>(int id, bool createEmptyIfNotExist = false) where T : class, IUserStatus, new()
        {
            return Get(typeof(T), id, createEmptyIfNotExist) as T;
        }

        public IUserStatus Get(RewardType rtype, int id, bool createEmptyIfNotExist = false)
        {
            return Get(EntityService.RewardToUserType(rtype), id, createEmptyIfNotExist);
        }

        /// <summary>
        /// With the create flag, a missing entry is added with quantity 0 through Add and then
        /// looked up again. Add rejects ids below 1, so id 0 still returns null.
        /// </summary>
        public IUserStatus Get(Type t, int id, bool createEmptyIfNotExist = false)
        {
            if (t == null) return null;
            var list = GetList(t);
            if (list == null) return null;
            IUserStatus result = list.FirstOrDefault(x => x.EntityId == id);
            if (result == null && createEmptyIfNotExist)
            {
                Add(t, id, 0);
            }
            return list.FirstOrDefault(x => x.EntityId == id);
        }

        public void DeleteStatusesWithNoChildren<T>()
        {
            DeleteStatusesWithNoChildren(typeof(T));
        }

        public void DeleteStatusesWithNoChildren(RewardType rtype)
        {
            DeleteStatusesWithNoChildren(EntityService.RewardToUserType(rtype));
        }

        /// <summary>
        /// Removes every status whose Children is null or empty. Matches are collected first and
        /// removed afterwards, because removing from a List while enumerating it with foreach
        /// throws.
        /// </summary>
        public void DeleteStatusesWithNoChildren(Type t)
        {
            if (t == null) { return; }
            var items = GetList(t);
            if (items == null || items.Count < 1)
            {
                return;
            }
            List<IUserStatus> badItems = new List<IUserStatus>();
            foreach (var usObj in items)
            {
                if (usObj.Children == null || usObj.Children.Count < 1)
                {
                    badItems.Add(usObj);
                }
            }
            foreach (var badObj in badItems)
            {
                if (items.Contains(badObj))
                {
                    items.Remove(badObj);
                }
            }
        }

        public void RemoveOtherRanks<T>(Game game, int id)
        {
            RemoveOtherRanks(game, typeof(T), id);
        }

        /// <summary>
        /// Asks the catalog for all ranks related to id and removes the user's statuses for every
        /// other rank. For example, with catalog ranks 10, 11 and 12 and id 11, the statuses for 10
        /// and 12 are removed and 11 is kept.
        /// </summary>
        public void RemoveOtherRanks(Game game, Type t, int id)
        {
            if (game == null || t == null) { return; }
            var gameItems = game.GetAllRanks(EntityService.UserToGameType(t), id);
            if (gameItems == null || gameItems.Count < 1)
            {
                return;
            }
            var items = GetList(t);
            if (items == null || items.Count < 1)
            {
                return;
            }
            List<IUserStatus> badItems = new List<IUserStatus>();
            foreach (var gameObj in gameItems)
            {
                if (gameObj.Id == id) { continue; }
                foreach (var usObj in items)
                {
                    if (usObj.EntityId == gameObj.Id)
                    {
                        badItems.Add(usObj);
                    }
                }
            }
            foreach (var badObj in badItems)
            {
                if (items.Contains(badObj))
                {
                    items.Remove(badObj);
                }
            }
        }

        public void RemoveOtherRanks(Game game, RewardType rtype, int id)
        {
            RemoveOtherRanks(game, EntityService.RewardToUserType(rtype), id);
        }

        /// <summary>
        /// Files the status under its runtime type's name. It does not check for an existing entry
        /// with the same EntityId.
        /// </summary>
        public void AddStatus(IUserStatus status)
        {
            if (status == null) { return; }
            var list = GetList(status.GetType());
            list.Add(status);
        }

        /// <summary>
        /// A new entry is built through CopyUtils.DefaultConstructor and then receives the amount.
        /// An amount of 0 is only accepted when creating an entry; for an existing item it returns
        /// false. For example, Add(t, 7, 3) on a missing id 7 creates it with quantity 3, and a
        /// second call with 2 makes it 5.
        /// </summary>
        public bool Add(Type t, int id, long amount)
        {
            if (t == null || id < 1 || amount < 0) return false;
            var item = Get(t, id);
            if (item == null)
            {
                var list = GetList(t);
                try
                {
                    item = CopyUtils.DefaultConstructor(t) as IUserStatus;
                    item.EntityId = id;
                    if (item != null)
                    {
                        list.Add(item);
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else if (amount < 1)
            {
                return false;
            }
            // A start date more than ten years old, such as the default DateTime.MinValue, is
            // treated as unset and replaced with now.
            if (item.StartDate < DateTime.UtcNow.AddYears(-10))
            {
                item.StartDate = DateTime.UtcNow;
            }
            item.Quantity += amount;
            return true;
        }

        public bool Add<T>(int id, long amount = 1) where T : class, IUserStatus, new()
        {
            return Add(typeof(T), id, amount);
        }

        public bool Add(RewardType rtype, int id, long amount)
        {
            return Add(EntityService.RewardToUserType(rtype), id, amount);
        }

        /// <summary>
        /// The item stays in the list even when its quantity reaches 0. Asking for more than is
        /// held sets the quantity to 0 and returns false: quantity 3 minus 5 gives 0 and false,
        /// while quantity 3 minus 2 gives 1 and true.
        /// </summary>
        public bool Remove(Type t, int id, long amount)
        {
            if (t == null || id < 1 || amount < 1) return false;
            var item = Get(t, id);
            if (item == null) return false;
            if (item.Quantity < amount)
            {
                item.Quantity = 0;
                return false;
            }
            item.Quantity -= amount;
            return true;
        }

        public bool Remove<T>(int id, long amount = 1) where T : class, IUserStatus, new()
        {
            return Remove(typeof(T), id, amount);
        }

        public bool Remove(RewardType rtype, int id, long amount)
        {
            return Remove(EntityService.RewardToUserType(rtype), id, amount);
        }

        /// <summary>
        /// Drops the whole list for T. The next GetList call for T creates an empty one.
        /// </summary>
        public void RemoveAll<T>() where T : class, IUserStatus
        {
            Type t = typeof(T);
            if (SlotsCraftData == null) return;
            SlotsCraftData.Remove(t.Name);
        }

        public long Quantity<T>(int id) where T : class, IUserStatus, new()
        {
            return Quantity(typeof(T), id);
        }

        /// <summary>
        /// A missing entry reads as quantity 0.
        /// </summary>
        public long Quantity(Type t, int id)
        {
            var item = Get(t, id);
            if (item == null) return 0;
            return item.Quantity;
        }

        public long Quantity(RewardType rtype, int id)
        {
            return Quantity(EntityService.RewardToUserType(rtype), id);
        }

        public T MaxObject<T>(Game game, int id = 1) where T : class, IUserStatus, new()
        {
            return MaxObject(game, typeof(T), id) as T;
        }

        /// <summary>
        /// Walks the catalog ranks related to id and returns the user's status for the highest-Rank
        /// tier the user owns. For ranks 1, 2 and 3 where the user holds tiers 1 and 3, the tier-3
        /// status is returned. With equal ranks, the first one found wins.
        /// </summary>
        public IUserStatus MaxObject(Game game, Type t, int id)
        {
            if (game == null) return null;
            var gameItems = game.GetAllRanks(EntityService.UserToGameType(t), id);
            if (gameItems == null) return null;
            var userItems = GetList(t);
            if (userItems == null) return null;
            // look for highest tier where a version of this item was found
            // in the game data
            IIndexedGameItem d = null;
            IUserStatus result = null;
            foreach (var tier in gameItems)
            {
                var existingItem = userItems.FirstOrDefault(x => x.EntityId == tier.Id);
                if (existingItem != null && (d == null || d.Rank < tier.Rank))
                {
                    d = tier;
                    result = existingItem;
                }
            }
            return result;
        }

        public IUserStatus MaxObject(Game game, RewardType rtype, int id)
        {
            return MaxObject(game, EntityService.RewardToUserType(rtype), id);
        }


		/// <summary>
		/// Returns the first instance whose zone and location both match, searching building
		/// statuses in stored order.
		/// </summary>
		public BuildingInstance GetBuildingAtLocation(int zoneTypeId, int locationId)
		{	
			var userBuildings = GetTypedListCopy<BuildingStatus>();
			
			if(userBuildings == null)
				return null;
			foreach(var building in userBuildings)
			{
				var buildingInstances = building.GetChildListCopy<BuildingInstance>();
				if(buildingInstances == null)
					continue;
				foreach(var instance in buildingInstances)
				{
					if(instance.ZoneId == zoneTypeId && instance.LocationId == locationId)
					{
						return instance;
					}
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Finds the parent building status through the instance's ParentStatusId, without creating
		/// one. If no parent exists, nothing happens.
		/// </summary>
		public void RemoveBuildingInstance(BuildingInstance buildingInstance)
		{
			var parentStatus = Get<BuildingStatus>( buildingInstance.ParentStatusId, false);
			if(parentStatus != null)
			{
				parentStatus.Remove(buildingInstance);
			}
		}
		
		
		/// <summary>
		/// Same search as GetBuildingAtLocation, but returns the building status that owns the
		/// matching instance.
		/// </summary>
		public BuildingStatus GetBuildingStatusAtLocation(int zoneTypeId, int locationId)
		{	
			var userBuildings = GetTypedListCopy<BuildingStatus>();
			
			if(userBuildings == null)
				return null;
			foreach(var building in userBuildings)
			{
				var buildingInstances = building.GetChildListCopy<BuildingInstance>();
				if(buildingInstances == null)
					continue;
				foreach(var instance in buildingInstances)
				{
					if(instance.ZoneId == zoneTypeId && instance.LocationId == locationId)
					{
						return building;
					}
				}
			}
			
			return null;
		}

		
		/// <summary>
		/// On the first match it combines the instance, the user status and its catalog
		/// MonsterType. game is only read after a match, and must be non-null by then.
		/// </summary>
		public MonsterInformation GetMonsterInfoAtLocation(Game game, int zoneTypeId, int locationId)
		{	
			var userMonsters = GetTypedListCopy<MonsterStatus>();
			
			if(userMonsters == null)
				return null;
			foreach(var monster in userMonsters)
			{
				var monsterInstances = monster.GetChildListCopy<MonsterInstance>();
				if(monsterInstances == null)
					continue;
				foreach(var instance in monsterInstances)
				{
					if(instance.ZoneId == zoneTypeId && instance.LocationId == locationId)
					{
						var monsterType = game.Get<MonsterType>(monster.EntityId, 0);
						var monsterInfo = new MonsterInformation();
						monsterInfo.Instance = instance;
						monsterInfo.UserItem = monster;
						monsterInfo.GameItem = monsterType;
						return monsterInfo;
						
					}
				}
			}
			
			return null;
		}
		
		
		/// <summary>
		/// Same location search as GetMonsterInfoAtLocation, but returns only the instance, so no
		/// game catalog is needed.
		/// </summary>
		public MonsterInstance GetMonsterAtLocation(int zoneTypeId, int locationId)
		{	
			var userMonsters = GetTypedListCopy<MonsterStatus>();
			
			if(userMonsters == null)
				return null;
			foreach(var monster in userMonsters)
			{
				var monsterInstances = monster.GetChildListCopy<MonsterInstance>();
				if(monsterInstances == null)
					continue;
				foreach(var instance in monsterInstances)
				{
					if(instance.ZoneId == zoneTypeId && instance.LocationId == locationId)
					{
						return instance;
					}
				}
			}
			
			return null;
		}

        /// <summary>
        /// Returns the catalog rank of the building GetMaxBuildingWithPurpose selects, or 0 when
        /// there is none or its catalog entry is missing.
        /// </summary>
        public int GetMaxBuildingRankWithPurpose(Game game, BuildingPurpose purpose)
        {
            //GET MAX BUILDING
            var buildingStatus = GetMaxBuildingWithPurpose(game, purpose);
            if (buildingStatus == null || game == null)
            {
                return 0;
            }

            var building = game.Get<BuildingType>(buildingStatus.EntityId, 0);

            if (building != null)
            {
                return building.Rank;
            }

            return 0;
        }

		/// <summary>
		/// maxRank starts at 0, so a building whose catalog rank is 0 or less is never chosen.
		/// Statuses with no child instances are also skipped.
		/// </summary>
		public BuildingStatus GetMaxBuildingWithPurpose(Game game, BuildingPurpose purpose)
		{
			if(game == null)
				return null;
				
			// yield max building with the purpose flags
			var usBuildings = GetTypedListCopy<BuildingStatus>();
			
			if(usBuildings == null)
				return null;
			
			BuildingStatus maxBuilding = null;
			int maxRank = 0;
			foreach(var us in usBuildings)
			{
				if(us.Children == null || us.Children.Count < 1) { continue; }	// skip empty ones (cleanup process?)
				var gameItem = game.Get<BuildingType>(us.EntityId, 0);
				if(gameItem == null || gameItem.Purpose != purpose){ continue; }
				if( gameItem.Rank > maxRank)	// > not >= so that the first of the matching type is used, not the last
				{
					maxBuilding = us;
					maxRank = gameItem.Rank;
				}
			}
			
			return maxBuilding;
		}
		
		/// <summary>
		/// A zoneId of 0 returns matching instances from every zone. Unlike
		/// GetMaxBuildingWithPurpose, statuses without children are not skipped here; they simply
		/// add nothing.
		/// </summary>
		public List<BuildingInstance> GetBuildingsWithPurpose(Game game, BuildingPurpose purpose, int zoneId = 0)
		{
			List<BuildingInstance> instances = new List<BuildingInstance>();
			if(game == null)
				return instances;
				
			var usBuildings = GetTypedListCopy<BuildingStatus>();
			
			if(usBuildings == null)
				return instances;
			
			foreach(var us in usBuildings)
			{
				var gameItem = game.Get<BuildingType>(us.EntityId, 0);
				if(gameItem == null || gameItem.Purpose != purpose){ continue; }
				var usInstances = us.GetChildListCopy<BuildingInstance>();
				
				if(usInstances == null)
				{
					continue;
				}
				
				foreach( var bi in usInstances)
				{
					if(bi.ZoneId == zoneId || zoneId == 0)
					{
						instances.Add (bi);
					}
				}
			}
			
			return instances;
		}
		
		/// <summary>
		/// Returns null, not an empty list, when the user has no daily quests, so callers must
		/// check for null.
		/// </summary>
		public List<QuestStatus> GetCurrentDailyQuests()
		{
			List<QuestStatus> currentDailyQuests = new List<QuestStatus>();
			var questStatuses = GetTypedListCopy<QuestStatus>();
			
			if(questStatuses == null)
				return null;
			
			foreach(var quest in questStatuses)
			{
				if(quest.QuestGroup == QuestGroup.Daily)
				{
					currentDailyQuests.Add(quest);
				}
			}
			
			if(currentDailyQuests.Count == 0)
				return null;
			
			return currentDailyQuests;
		}
		
		/// <summary>
		/// Keeps quests that are active at this location. As with daily quests, an empty result is
		/// returned as null.
		/// </summary>
		public List<QuestStatus> GetActiveQuestsAtLocation(int locationId)
		{
			var userQuestStatuses = GetTypedListCopy<QuestStatus>();
			
			if(userQuestStatuses == null)
				return null;
			
			var activeQuests = userQuestStatuses.Where(questStatus => questStatus.LocationId == locationId && questStatus.IsActive).ToList();
			
			if(activeQuests.Count == 0)
				return null;
			
			return activeQuests;
		}
		
		// Gets the pending items for a type of user status. Each item in a pending user status has its own start & complete time
		public List<C> GetPendingItems<P, C>
			(Game game, PendingState pending = PendingState.All, int zoneId = 0, int locationId = 0)
				where P : BaseUserStatus, new() where C : BaseStatusChild, new()
		{
			var items = new List<C>();
			if (game == null)
			{
				return items;
			}

			var itemList = GetTypedListCopy<P>();
			if (itemList == null)
				return items;


			var cType = EntityService.UserToGameType(typeof (P));
			
			
			if (cType == null)
			{
				return items;
			}

			foreach (var userItemStatus in itemList)
			{
				// Statuses without a catalog entry for the mapped game type are skipped along with
				// all their children.
				var usObj = game.Get(cType, userItemStatus.EntityId, 0);
				if (usObj == null)
				{
					continue;
				}

				var childList = userItemStatus.GetChildListCopy<C>();
				if (childList == null)
				{
					continue;
				}
				foreach (var child in childList)
				{
					// NotReady keeps children still in progress; Ready keeps those whose
					// CompleteTime is now or earlier. The location filter only applies when both
					// zoneId and locationId are non-zero, so passing only a zone returns every
					// zone.
					if ((	pending == PendingState.All
					     || (pending == PendingState.NotReady && child.CompleteTime > DateTime.UtcNow)
					     || (pending == PendingState.Ready && child.CompleteTime <= DateTime.UtcNow))
						&& (zoneId == 0 || locationId == 0 || (child.ZoneId == zoneId && child.LocationId == locationId)))
					{
						items.Add(child);
					}
				}
			}

			return items;
		}


		/// <summary>
		/// Removes from the list for the status's runtime type. A status not in that list leaves it
		/// unchanged.
		/// </summary>
		public void Remove(IUserStatus userStatus)
		{
			var list = GetList(userStatus.GetType());
			
			list.Remove(userStatus);
		}

        /// <summary>
        /// Leaves every collection null and every value at its default. CreateNewUser or EnsureInit
        /// must run before the methods that assume non-null collections.
        /// </summary>
        public User()
        {

        }
		
	}
}
