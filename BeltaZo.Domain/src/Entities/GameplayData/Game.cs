using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.Monetization;
using BeltaZo.Domain.Entities.Log;
using CalvaDex.Shared.Infrastructure.Entities.Interfaces;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.Promos;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.FTUE;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.AdNetworks;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.Slotscraft;
using ProtoBuf;
using BeltaZo.Domain.Services;
using BeltaZo.Domain.Services.Slotscraft;
using BeltaZo.Domain.Utilities;

namespace BeltaZo.Domain.Entities.GameplayData
{

	/// <summary>
	/// Server-delivered game configuration, serialized with protobuf-net. Each ProtoMember tag
	/// identifies its field in stored and transmitted data, so an existing tag must keep its
	/// meaning and a removed tag must not be reused.
	/// </summary>
	[ProtoContract]
	public class Game : IEntity
	{
		/// <summary>
		/// Fixed offsets shared by lookups. For example, a card's high-roller ingredient unlock id
		/// is its card type plus 10000, and GetBaseScratchCard accepts either the plain card type
		/// or the card type plus 10000.
		/// </summary>
		public const int CharmMapLevel = 10;
		public const int SlotsCollectionSetOffset = 10000;
		public const int ScratchCardCollectionSetOffset = 1000;

		/// <summary>
		/// The first scratch card in the top lobby, in list order. SneakyWords is returned when
		/// there are no lobbies, no top lobby, or the top lobby has no scratch card.
		/// </summary>
		public Enums.CardTypes InitialCardType
		{
			get
			{
				if (LobbyItemGroups == null)
				{
					return CardTypes.SneakyWords;
				}

				//Find a lobby item
				LobbyItemGroup lig = LobbyItemGroups.Find(x => x.IsTopLobby);
				// Null lobby items are skipped, so one gap in the server list does not stop the
				// search.
				if (lig != null && lig.LobbyItems != null)
				{
					for (int i = 0; i < lig.LobbyItems.Count; ++i)
					{
						LobbyItem li = lig.LobbyItems[i];
						if (li != null && li.ItemType == LobbyItemType.ScratchCard)
						{
							return li.CardType;
						}
					}
				}

				return CardTypes.SneakyWords;
			}
		}

		#region protobuf game data - start(0), end(199)
		[ProtoMember(1)] public int MajorVersion = 1;
		[ProtoMember(2)] public int MinorVersion = 0;
		[ProtoMember(3)] public int PatchVersion = 0;
		[ProtoMember(4)] public int NumberOfCardsToShowScratchAllTutorial = 0;
		[ProtoMember(5)] public int NumberOfCardsForMiniGame = 6;
		[ProtoMember(6)] public int NumberOfCardsForCosmicCard = 10;
		[ProtoMember(7)] public const int EconomyScale = 10;
		[ProtoMember(8)] public const int UserEconomyScale1 = 10;
		[ProtoMember(9)] public const int LevelUpCredits = 50;
		[ProtoMember(10)] public string Id { get; set; } //The id of the game, used to determine whether user data is migrateable
		[ProtoMember(11)] public List<ScratchCardData> ScratchCards;
		[ProtoMember(12)] public List<LuckEntry> LuckEntries;
		[ProtoMember(13)] public int GameDataVersion;
		[ProtoMember(14)] public List<DataGift> Gifts;
		[ProtoMember(15)]
		public Dictionary<int, ListInt> TicTacToeWinArray;
		[ProtoMember(16)]
		public Dictionary<int, ListInt> TicTacToeLossArray;
		[ProtoMember(17)] public List<DictIntListInt> FruityWinArrayGroups;
		[ProtoMember(18)] public Dictionary<int, ListInt> FruityLossArray;
		[ProtoMember(19)] public List<int> FruityFillArray;
		[ProtoMember(20)]
		public Dictionary<string, DictIntInt> FruityWinArrayMaps;
		[ProtoMember(21)] public List<QuickSaleItem> QuickSales;
		[ProtoMember(22)] public CharmPieces CharmPieces;
		[ProtoMember(23)] public Charms Charms;
		[ProtoMember(24)] public List<VIPLevel> VIPLevels;
		[ProtoMember(25)] public List<RewardEntry> RewardTable;
		[ProtoMember(26)] public List<MysteryBoxReward> MysteryBoxRewards;
		[ProtoMember(27)] public List<Recipe> Recipes;
		[ProtoMember(28)] public List<RecipeIngredient> RecipeIngredients;
		[ProtoMember(29)] public List<BakedLevel> Levels;
		[ProtoMember(30)] public int StartingExp;
		[ProtoMember(31)] public float ExpRate;
		[ProtoMember(32)] public int ReviewPopupLevel;
		[ProtoMember(33)] public int ReviewPopupSessionsBetweenDisplay;
		[ProtoMember(34)] public int StartingDailyBonusCredits;
		[ProtoMember(35)] public List<SlotsVersion> SlotsVersions;
		[ProtoMember(36)] public VideoAdData VideoData;
		[ProtoMember(37)] public List<BetTier> BetTiers { get; set; }
		[ProtoMember(38)] public DateTime LastBackupDate { get; set; }
		[ProtoMember(39)] public DateTime TikiLockTime { get; set; }
		[ProtoMember(40)] public MonetizationData Monetization { get; set; }
		[ProtoMember(41)] public PromoData Promos { get; set; }
		[ProtoMember(42)] public List<MysteryBoxReward> RiskOrRiseData { get; set; }
		[ProtoMember(43)] public List<LobbyPip> LobbyPips { get; set; }
		[ProtoMember(44)] public List<RetentionCalendarItem> RetentionCalendarItems { get; set; }
		[ProtoMember(45)] public int RetentionCollectTime { get; set; }
		[ProtoMember(46)] public int RetentionResetTime { get; set; }
		[ProtoMember(47)] public List<ChatTitle> ChatTitles;
		[ProtoMember(48)] public List<RewardTicket> RewardTickets;
		[ProtoMember(49)] public List<int> PackCharms;
		[ProtoMember(50)] public List<ProgressiveJackpot> ProgressiveJackpots;
		[ProtoMember(51)] public float HighRollerCharmChance { get; set; } //Charm Perk: Chance to gain Highroller Charm after playing any card (1/x) chance
		[ProtoMember(52)] public int HighRollerCharmPieceMinBetTier { get; set; } //Charm Perk: Minimum bet tier to play the card... to reveal Highroller CHarm Jackpot Wheel prize
		[ProtoMember(53)] public int HighRollerCharmMinBetTier { get; set; } //Charm Perk: Minimum bet tier to play the card... to reveal highroller charm prize
		[ProtoMember(54)] public int PackCharmMinBetTier { get; set; } //Charm Perk: Minimum bet tier to play the card... to reveal highroller charm prize
		[ProtoMember(55)] public float PackCharmReplaceChance { get; set; } //Charm Perk: Chance to gain a highroller charm from a pack when a pack charm is revealed.
		[ProtoMember(56)] public float PerkFireChanceScaling { get; set; } //This value is used to determine your perk fire chance, the higher your total perk weight the higher this chance should be most likely.
		[ProtoMember(57)] public int DailySlotsAssetVersion { get; set; } //Asset version of the selected slots for the day
		[ProtoMember(58)] public int JackpotAmountToMinBetRatio { get; set; } //The scale between the jackpot amount and min bet tier (so jackpot is jackpotamounttominbetratio * minbet)
		[ProtoMember(59)] public int PerkWeightSum { get; set; } //The sum of all perk weighting. This gives us a universal way of trimming perk spawn rate without having to modify all other pert values.
		[ProtoMember(60)] public float ScratchFrenzyGuaranteedWinChance { get; set; } //Chance for an extra grid to be winning each scratch all cascade
		[ProtoMember(61)] public float ScratchCardPartialWin { get; set; } //ScratchCards Partial Win Support
		[ProtoMember(62)] public float SlotsBaseSpinTime { get; set; } //The time it takes for all reels to be in the in motion spinning mode
		[ProtoMember(63)] public float SlotsTotalSpinTime { get; set; } //THe total time it takes for the reels to stop and the outcome animating to happen
		[ProtoMember(65)] public float SlotsWinLineAnimationTime { get; set; } //How long to show the winline animation
		[ProtoMember(66)] public float SlotsResultExtraTime { get; set; } //How long to add onto the spin time to determine how long it takes to show the results
		[ProtoMember(67)] public int SlotsDaysShownInLobby { get; set; } //How long (how many days before and after) to show the current slot machine in the lobby
		[ProtoMember(68)] public int SlotsSpinSpeedPerSecond { get; set; } //How fast the reels are moving per second
		[ProtoMember(69)]
		public int SlotsBonusReelExtraSpins { get; set; } //How many extra spins to show for the bonus reel
		[ProtoMember(70)]
		public float SlotsBonusReelSpinTime { get; set; } //Amount of time to show the bonus reel
		[ProtoMember(71)] public int SlotsCoinDropWinDivisor { get; set; } //How many symbols it takes for you to get a coin on a win
		[ProtoMember(72)]
		public float SlotsTargetRTP { get; set; } //This is the target returns for how much a player will win from slots
		[ProtoMember(73)]
		public float SlotsNearMissMiddleReelTime { get; set; } //Show near miss for five in a row before
		[ProtoMember(74)]
		public float SlotsNearMissLastReelTime { get; set; } //Show near miss for five in a row with four in a row already occuring
		[ProtoMember(75)]
		public float SlotsNudgeTimeFirstCell { get; set; } //Show nudge miss for the first cell... so the 12th cell or 4th cell (left to right or vice versa). The first cell will rotate the longest amount of time
		[ProtoMember(76)]
		public float SlotsNudgeTimeExtraCells { get; set; } //Show nudge miss for the follow cells... the 8th and 0th cell. The first cell will rotate the longest amount of time
		[ProtoMember(77)]
		public float SlotsRandomCharmPieceChance { get; set; } //Chance to win a charm piece when cashing out from slots account
		[ProtoMember(78)]
		public float SlotsRandomCharmChance { get; set; } //Chance to win a charm when cashing out from slots account
		[ProtoMember(79)] public int SMGNumVisits { get; set; } //Number of visits to SMG session
		[ProtoMember(80)] public List<SMGSpawnerConfig> SMGSpawnerConfigs { get; set; } //The spawner configs
		[ProtoMember(81)] public int PrizeWheelExtraSpinPurchaseTimeout { get; set; }
		[ProtoMember(82)] public List<CollectionSet> CollectionSets { get; set; } //Collection sets
		[ProtoMember(83)] public List<CollectionSetRewardScale> CollectionSetRewardScaleList { get; set; } //Scaling list for collection set rewards scaling
		[ProtoMember(84)] public float NewUserBonusRTP { get; set; } //Bonus RTP for new users.
		[ProtoMember(85)] public int NewUserBonusRTPLevelDecay { get; set; } //The level we increase the RTP at.
		[ProtoMember(86)] public List<LobbyItemGroup> LobbyItemGroups; //The different lobbies you can go into
		[ProtoMember(87)] public List<FeaturedLobbyItem> FeaturedLobbyItems; //Featured scratcher
		[ProtoMember(88)] public float SlotsRespinNearMissTime { get; set; } //How long to show slot respin to player for slots
		[ProtoMember(89)] public int ScratchFrenzyBaseCount { get; set; } //The minimum number of boards for scratch frenzy to turn on (minimum required is 3... if we set that value)
		[ProtoMember(90)] public bool TriggerLuckOnPurchase { get; set; } //Charm Perk: Hack to trigger Charm_WinLuckBoost
		[ProtoMember(91)] public List<CollectionSet> CollectionSetsDefaults { get; set; }
		[ProtoMember(92)] public float ScratchBaseRTPScale { get; set; } //A base scale that you apply to snuk/casino cards to make their RTP lower than historical slots.... D&D should have no change. It's just a base increase across all cards.... unless they crush it with monetization.
		[ProtoMember(93)] public List<AdNetwork> AdNetworks { get; set; } //All the ad networks... There's always at least one
		[ProtoMember(94)] public float SlotsSkillStopAnimationTime { get; set; } //How long to wait for skill stop slot machines to have a chance to finish
		[ProtoMember(95)] public float SlotsReelMusicFadeOutTime { get; set; } //How long to fade out the music over for slots reel
		[ProtoMember(96)] public float SlotsReelMusicFadeInTime { get; set; } //How long to fade in the music after the music comes in (so this is the duration of a fade up)
		[ProtoMember(97)] public bool SlotsShowBigWinDuringSkillStop { get; set; } //Whether or not to show the big win popup while the skill stop reels are being stopped... only for D&D
		[ProtoMember(98)] public List<FTUELoadFlow> FTUELoadFlowList { get; set; } //FTUE - The way to flow through the app
		[ProtoMember(100)] public float SlotsDefaultBurstChance { get; set; } //Slots - Burst chance
		[ProtoMember(101)] public float SlotsAutoSpinTimeScale { get; set; } //Slots - Scaling for how to speed up time in auto spin mode
		[ProtoMember(102)] public List<FTUEStep> FTUEStepList { get; set; } //Slots - The steps for FTUE
		[ProtoMember(103)] public float SlotsSkillStopSpeedMult { get; set; } //Slots - How much faster to speed up the reels when they are stop skill stop slots
		[ProtoMember(104)] public float SlotsSkillStopBouncePower { get; set; } //Slots - How much of a bounce power to use when skill stop reels are slowing to a halt
		[ProtoMember(105)] public float SlotsSkillStopBounceTimeMult { get; set; } //Slots - How long to have the bounce take
		[ProtoMember(106)] public float SlotsSkillStopBounceScaleMult { get; set; } //Slots - How much to scale up when doing a skill stop slots bounce
		[ProtoMember(107)] public float InitialCharmPieceChance { get; set; } //Slots - Chance to win a charm piece after cashing out slots
		[ProtoMember(108)] public List<LobbyItemGroup> FTUELobbyItemGroups { get; set; }
		[ProtoMember(109)] public List<CollectionSet> FTUECollectionSets { get; set; }
		[ProtoMember(110)] public List<FTUEGroupSet> FTUEGroupSets { get; set; }
		[ProtoMember(111)] public List<FTUEGameRules> FTUEGameRules { get; set; }
		[ProtoMember(112)] public float AfterChestOpenDelay { get; set; } //How long to delay summon vfx and more after chest open
		[ProtoMember(113)] public float SlotsFastSpinSpeedScale { get; set; }
		[ProtoMember(114)] public float ScratchWinPause { get; set; }
		[ProtoMember(115)] public float FlashSaleFirstShowingDelay { get; set; }
		[ProtoMember(116)] public float SlotsReelSongFadeDelay { get; set; }
		[ProtoMember(117)] public float SlotsReelSoundFadeDelay { get; set; }
		[ProtoMember(118)] public float SlotsReelSongFadeTime { get; set; }
		[ProtoMember(119)] public float SlotsReelSoundFadeTime { get; set; }
		[ProtoMember(120)] public float SlotsReelAudioFadeUpTime { get; set; }
		[ProtoMember(121)] public int PushNotifIncentiveLevel { get; set; }

		[ProtoMember(122)] public Dictionary<int, int> DatabaseIdToSlotVersion { get; set; }

		[ProtoMember(123)]
		public List<BonusGamesData> BonusGames { get; set; }

		[ProtoMember(124)] public long CreditExploitThreshold { get; set; }

		//Scratchers RPG Stuff

		[ProtoMember(130)]
		public Dictionary<string, List<IIndexedGameItem>> SlotsCraftGameData { get; set; }

		[ProtoMember(132)] public int CraftTrayQuantityDivisor { get; set; }

		[ProtoMember(135)]
		public int BattleSlotsDatabaseId { get; set; }

		[ProtoMember(137)]
		public int MonsterChestGemsPerHour { get; set; }
		[ProtoMember(138)]
		public int BaseCommunityChestCredits { get; set; }

		[ProtoMember(139)]
		public float FirstHeroFindChanceScale { get; set; }

		[ProtoMember (140)]
		public float SpellHitAnimationTime { get; set; }

		[ProtoMember (141)]
		public string ChestRarityIconNames { get; set; }
		[ProtoMember (142)]
		public int PlayerStartCredits { get; set; }
		[ProtoMember(144)]
		public float ExtraLootChanceMult { get; set; }

		[ProtoMember(145)]
		public int PlayerHeroId { get; set; }

		[ProtoMember(146)] 
		public int ContinueBattleExtraGemsCost { get; set; }

		[ProtoMember(147)]
		public int TravelingMerchantMaxItems { get; set; }
		[ProtoMember(148)]
		public int TravelingMerchantResetMinutes { get; set; }
		
		[ProtoMember(149)]
		public int BattleDefeatTimerSeconds { get; set; }
		
		[ProtoMember(150)]
		public float ContinueBattleBaseCostPercent { get; set; }

		[ProtoMember(151)]
		public int ComboMeterBaseRespinCost { get; set; }
		
		[ProtoMember(152)]
		public int HealthTickInterval { get; set; }

		[ProtoMember(153)]
		public float HealthTickPercent { get; set; }

		[ProtoMember(154)]
		public bool UseCharms { get; set; }
		#endregion protobuf game data

		/// <summary>
		/// The result is never below 0.1 seconds, even when the server sends zero or a negative
		/// value.
		/// </summary>
		public float GetSlotsSkillStopAnimationTime()
		{
			return Math.Max(0.1F, SlotsSkillStopAnimationTime);
		}

		//Grab the specific lobby reward value from the game data based on the level of the pipstrip
		public LobbyPip GetLobbyRewardByLevel(int level)
		{
			if (LobbyPips == null)
			{
				return null;
			}

			for (int i = 0; i < LobbyPips.Count; ++i)
			{
				if (LobbyPips[i].Level == level)
				{
					return LobbyPips[i];
				}
			}
			return null;
		}
		public LobbyPip GetLobbyRewardById(int id)
		{
			if (LobbyPips == null)
			{
				return null;
			}

			for (int i = 0; i < LobbyPips.Count; ++i)
			{
				if (LobbyPips[i].Id == id)
				{
					return LobbyPips[i];
				}
			}
			return null;
		}
		public Recipe GetRecipeById(int id)
		{
			if (Recipes == null)
				return null;

			for (int i = 0; i < Recipes.Count; ++i)
			{
				if (Recipes[i].Id == id)
					return Recipes[i];
			}
			return null;
		}

		/// <summary>
		/// Maps a sale product id back to its regular-price product id, but only while the current
		/// quick sale is the one selling that product. The suffix picks which variant of the
		/// product id is compared. Every bail-out returns the input unchanged, so callers can
		/// always use the result as a product id.
		/// </summary>
		public string GetQuickSaleReplacementProductId(User user, string saleProductId, string suffix)
		{
			if (user == null)
			{
				return saleProductId;
			}

			//No quick sale... just bail
			if (string.IsNullOrEmpty(saleProductId))
			{
				return saleProductId;
			}

			if (suffix == null)
			{
				suffix = "";
			}

			//Bail if the game doesn't have a quick sale or a promo
			if (QuickSales == null || Promos == null || Promos.QuickSales == null || Monetization == null)
			{
				return saleProductId;
			}

			//Find the store item for this product id
			MonetizationItem mi = Monetization.GetStoreItemByProductId(saleProductId);
			if (mi == null)
			{
				return saleProductId;
			}

			//See if we should replace the value with something based on the current quick sale
			QuickSaleItem saleItem = GetCurrentQuickSale(user, true, false);
			if (saleItem != null)
			{
				//Get the quick sale data
				QuickSaleData qsd = Promos.GetQuickSaleById(saleItem.QuickSaleId);
				if (qsd == null)
				{
					return saleProductId;
				}

				//Not the right sale... return
				if (qsd.SaleProductId+suffix != mi.ProductId)
				{
					return saleProductId;
				}

				//Return the non sale version of the sale if this. Yeah, there are three coin values per store item at once. Don't ask.
				MonetizationItem mi2 = Monetization.GetStoreItemByProductId(qsd.RegularProductId + suffix);
				if (mi2 != null)
				{
					return mi2.ProductId;
				}
				return saleProductId;
			}

			//Return the input
			return saleProductId;
		}

		/// <summary>
		/// A lookup here replaces a null QuickSales with an empty list, so after any call the list
		/// is never null.
		/// </summary>
		public QuickSaleItem GetQuickSale(int id)
		{
			//Make sure a quick sale list exists
			if (QuickSales == null)
				QuickSales = new List<QuickSaleItem>();

			//Validate and return it
			for (int i = 0; i < QuickSales.Count; ++i)
			{
				if (QuickSales[i].Id == id)
					return QuickSales[i];
			}

			return null;
		}
		
		//Grab the currently active quick sale for use by the UI
		public QuickSaleItem GetCurrentQuickSale(User user, bool allowExtraPurchaseTime, bool incrementSaleShown, string productIdPostfix = "", bool logSales = false)
		{
			ILogService logService = ServiceFactory.GetInstance<ILogService>();
			if (logSales)
				logService.Log("GetCurrentQuickSale - Getting quick sale", LogLevel.Error);

			//Grab the valid sales
			List<QuickSaleItem> saleList = GetCurrentValidQuickSales(user, allowExtraPurchaseTime, productIdPostfix);

			//Validate it
			QuickSaleItem qsi = null;
			if (saleList != null && saleList.Count > 0)
			{
				//Grab the first sale in the list
				int priorityLevel = saleList[0].Priority;

				//Now get the sales of the same priority
				List<QuickSaleItem> priorityList = new List<QuickSaleItem>();
				foreach (QuickSaleItem item in saleList)
				{
					if (item.Priority == priorityLevel)
					{
						priorityList.Add(item);
					}
				}

				int hash = 0;
				int index;

				// A user with no id gets the first sale in priority order instead of a hashed
				// pick.
				if (!string.IsNullOrEmpty(user.Id))
				{
					//Build a hash
					for (int i = 0; i < user.Id.Length; ++i)
					{
						hash += user.Id[i];
					}

					//Build a stronger hash
					for (int i = 0; i < priorityList.Count; ++i)
					{
						hash += priorityList[i].Id * (i + 1) * 13 + (i * i + 1);
					}

					//Grab an index based on the modulus of the hash with the list
					index = hash % priorityList.Count;
					qsi = priorityList[index];
				}
				else
				{
					qsi = saleList[0];
				}

				//Update the number of times the sale has shown
				if (incrementSaleShown)
				{
					if (user != null)
					{
						if (user.QuickSaleShownCounts == null)
							user.QuickSaleShownCounts = new Dictionary<int, int>();

						if (!user.QuickSaleShownCounts.ContainsKey(qsi.Id))
						{
							user.QuickSaleShownCounts[qsi.Id] = 0;
						}

						//Go through keys and decerement negative values
						List<int> keys = new List<int>(user.QuickSaleShownCounts.Keys);
						foreach (int key in keys)
						{
							if (user.QuickSaleShownCounts[key] < 0)
							{
								user.QuickSaleShownCounts[key]++;
							}
						}

						//Add to the number of times it shows... assuming it is a repeatable sale
						if (qsi.TimesShownBeforeCooldown > 0)
						{
							user.QuickSaleShownCounts[qsi.Id]++;

							//Check to see if it should go into cooldown
							if (user.QuickSaleShownCounts[qsi.Id] >= qsi.TimesShownBeforeCooldown)
							{
								user.QuickSaleShownCounts[qsi.Id] = -qsi.TimesShownCooldownLength;
							}
						}
					}
				}
			}
			else
			{
				if (logSales)
					logService.Log("GetCurrentQuickSale - Something went wrong...", LogLevel.Error);
				return null;
			}

			if (qsi == null)
			{
				if (logSales)
					logService.Log("GetCurrentQuickSale - There was no sale to show", LogLevel.Error);
			}

			return qsi;
		}
		
		//Get a list of all valid quick sales for the current user, in order of priority
		public List<QuickSaleItem> GetCurrentValidQuickSales(User user, bool allowExtraPurchaseTime = false, string productIdPostfix = "", bool logSales = false)
		{
			ILogService logService = ServiceFactory.GetInstance<ILogService>();
			if (logSales)
				logService.Log("GetCurrentValidQuickSales - Getting valid sales", LogLevel.Error);

			//Create a work list of quick sales
			List<QuickSaleItem> quickSaleList = new List<QuickSaleItem>();

			//Bail if we don't have quick sales, clan data, or user stuff
			if (QuickSales == null || user == null)
			{
				return quickSaleList;
			}

			double totalSpend = user.AmountSpent;
			int userLevel = GetLevel(user.PlayerExperience);

			List<QuickSaleItem> validBeforeStarterCheck = new List<QuickSaleItem>();

			//Go through all the quick sales, and check to see if certain conditions are hit
			for (int i = 0; i < QuickSales.Count; ++i)
			{
				if (QuickSales[i].IsActiveInGame == false)
				{
					if (logSales)
						logService.Log("GetCurrentValidQuickSales - Sale not active  " + QuickSales[i].Id, LogLevel.Error);
					continue;
				}

				//Ignore sales that are outside the range of the start and end time
				DateTime startTime = QuickSales[i].StartTime;
				DateTime endTime = QuickSales[i].EndTime;
				// The extra time only lengthens the end of the sale by ten minutes; the start time
				// is not changed.
				if (allowExtraPurchaseTime)
				{
					//Give an extra 10 minutes to finish a purchase
					endTime = endTime.AddMinutes(10);
				}

				// Both ends are inclusive and compared in UTC, so StartTime and EndTime must be
				// UTC values.
				if (DateTime.UtcNow < startTime || DateTime.UtcNow > endTime)
				{
					if (logSales)
						logService.Log("GetCurrentValidQuickSales - Sale outside date range  " + QuickSales[i].Id, LogLevel.Error);
					continue;
				}

				//See if it's a one time only sale and if we can still add this
				if (QuickSales[i].OneTime)
				{
					if (user.QuickSalesBought != null && user.QuickSalesBought.Contains(QuickSales[i].Id))
					{
						if (logSales)
							logService.Log("GetCurrentValidQuickSales - OneTime only  " + QuickSales[i].Id, LogLevel.Error);
						continue;
					}
				}

				//Make sure we're in a level range
				if (QuickSales[i].MinLevel > 0 || QuickSales[i].MaxLevel > 0)
				{
					if (QuickSales[i].MinLevel > userLevel || (QuickSales[i].MaxLevel > 0 && QuickSales[i].MaxLevel < userLevel))
					{
						if (logSales)
							logService.Log("GetCurrentValidQuickSales - Level range not appropriate  " + QuickSales[i].Id, LogLevel.Error);
						continue;
					}
				}

				//Make sure we're in a purchase sum range
				if (totalSpend < QuickSales[i].MinPurchaseSum || (QuickSales[i].MaxPurchaseSum > 0 && totalSpend >= QuickSales[i].MaxPurchaseSum))
				{
					if (logSales)
						logService.Log("GetCurrentValidQuickSales - Purchase sum range not appropriate  " + QuickSales[i].Id, LogLevel.Error);
					continue;
				}

				//Check to ensure the sale is active in the promos section
				if (Promos != null)
				{
					QuickSaleData qsd = Promos.GetQuickSaleById(QuickSales[i].QuickSaleId);
					if (qsd != null)
					{
						if (logSales)
							logService.Log("GetCurrentValidQuickSales - Adding valid sale: " + QuickSales[i].Id, LogLevel.Error);
						validBeforeStarterCheck.Add(CopyUtils.CopyObject(QuickSales[i]));
					}
				}
			}

			//Check the number of times each sale has been shown
			if (user != null)
			{
				if (user.QuickSaleShownCounts == null)
					user.QuickSaleShownCounts = new Dictionary<int, int>();

				for (int i = 0; i < validBeforeStarterCheck.Count; ++i)
				{
					// Cooldown lowers a sale's priority but does not remove it. Example: priority
					// 10 with count -2 becomes 10 + 100000*(-2) = -199990, so the sale is only
					// picked when nothing else qualifies.
					if (validBeforeStarterCheck[i].TimesShownBeforeCooldown > 0 && validBeforeStarterCheck[i].TimesShownCooldownLength > 0)
					{
						int sales = 0;
						if (user.QuickSaleShownCounts.ContainsKey(validBeforeStarterCheck[i].Id))
						{
							sales = user.QuickSaleShownCounts[validBeforeStarterCheck[i].Id];
						}

						if (sales < 0)
						{
							//Lower priority
							validBeforeStarterCheck[i].Priority += 100000 * sales;
						}
					}
				}
			}

			//Sort by priority
			quickSaleList = new List<QuickSaleItem>();
			// Selection sort by descending priority. Because the test is strictly greater, tied
			// sales keep their configured order. The highest == null check still picks items whose
			// priority is below the starting sentinel.
			while (validBeforeStarterCheck.Count > 0)
			{
				QuickSaleItem highest = null;
				int priority = -10000000;
				for (int i = 0; i < validBeforeStarterCheck.Count; ++i)
				{
					//If it's a higher priority, take it
					if (validBeforeStarterCheck[i].Priority > priority || highest == null)
					{
						priority = validBeforeStarterCheck[i].Priority;
						highest = validBeforeStarterCheck[i];
					}
				}

				if (highest != null)
				{
					if (logSales)
						logService.Log("GetCurrentValidQuickSales - Adding new valid sale: " + highest.Id, LogLevel.Error);
					quickSaleList.Add(highest);
					validBeforeStarterCheck.Remove(highest);
				}
			}

			//Return the list for evaluation
			return quickSaleList;
		}

		/// <summary>
		/// Assumes Recipes and each recipe's RecipeResults are not null.
		/// </summary>
		public RecipeResult GetRecipeResultById(int recipeId, int recipeResultId)
		{
			for (int i = 0; i < Recipes.Count; ++i)
			{
				if (Recipes[i].Id == recipeId)
				{
					for (int j = 0; j < Recipes[i].RecipeResults.Count; ++j)
					{
						if (Recipes[i].RecipeResults[j].Id == recipeResultId)
							return Recipes[i].RecipeResults[j];
					}
				}
			}

			return null;
		}

		//Cross Reference the users item pool and the recipe data list of crafting (the former of which should be a subset of the latter)
		public List<Recipe> GetAllRecipesUsingRecipeIngredient(int recipeIngredientId)
		{
			List<Recipe> recipes = new List<Recipe>();

			for (int i = 0; i < Recipes.Count; ++i)
			{
				for (int j = 0; j < Recipes[i].RecipeResults.Count; ++j)
				{
					// Once a result matches, the rest of that recipe is skipped, which prevents
					// the same recipe being added twice.
					bool breakSbLoop = false;
					for (int k = 0; k < Recipes[i].RecipeResults[j].RecipeIngredients.Count; ++k)
					{
						if (Recipes[i].RecipeResults[j].RecipeIngredients[k].RecipeIngredientId != recipeIngredientId)
							continue;

						recipes.Add(Recipes[i]);
						breakSbLoop = true;
						break;
					}

					if (breakSbLoop)
					{
						break;
					}
				}
			}

			return recipes;
		}

		//Get a list of craftable recipes based on this recipe ingredient... and if there are more than one, return the "first" one added.
		public Recipe GetFirstValidRecipeForRecipeIngredient(int recipeIngredientId)
		{
			List<Recipe> recipes = GetAllRecipesUsingRecipeIngredient(recipeIngredientId);

			return recipes.Count > 0 ? recipes[0] : null;
		}

		public RecipeIngredient GetRecipeIngredient(int id)
		{
			//Go through and grab the item based on instance id
			for (int i = 0; i < RecipeIngredients.Count; ++i)
				if (RecipeIngredients[i].Id == id)
					return RecipeIngredients[i];

			return null;
		}

		/// <summary>
		/// When nothing matches, a fresh default BetTier is returned instead of null, so callers
		/// never get null from this method or from GetBetTierById.
		/// </summary>
		public BetTier GetBetTierByBetAmount(long betAmount)
		{
			if (BetTiers == null)
			{
				return new BetTier();
			}

			for (int i = 0; i < BetTiers.Count; ++i)
			{
				if (BetTiers[i].Amount == betAmount)
				{
					return BetTiers[i];
				}
			}

			return new BetTier();
		}

		//Grab the bet tier based on id
		public BetTier GetBetTierById(int id)
		{
			if (BetTiers == null)
			{
				return new BetTier();
			}

			for (int i = 0; i < BetTiers.Count; ++i)
			{
				if (BetTiers[i].Id == id)
				{
					return BetTiers[i];
				}
			}
			return new BetTier();
		}

		/// <summary>
		/// Unlike the other bet tier lookups, this one returns null when nothing matches. The first
		/// tier in list order with the given level is returned.
		/// </summary>
		public BetTier GetBetTierByLevel(int level)
		{
			//If we don't have bet tiers, bail
			if (BetTiers == null)
			{
				return null;
			}

			//Find a bet tier
			for (int i = 0; i < BetTiers.Count; ++i)
			{
				if (BetTiers[i].Level == level)
				{
					return BetTiers[i];
				}
			}

			return null;
		}

		//Return whether or not the card is unlocked for the given user
		public bool CardIsUnlocked(CardTypes cardType, int level)
		{
			//Always unlocked, even though it's not in a lobby
			if (cardType == CardTypes.RubyMatchThree)
			{
				return true;
			}

			//If no bettiers, bail
			if (BetTiers == null)
			{
				return false;
			}

			//See if a bet tier associated with this card type has scope
			foreach (BetTier tier in BetTiers)
			{
				if (tier.Level <= level && tier.Card == cardType)
				{
					return true;
				}
			}

			return false;
		}

		//Return whether or not the card is unlocked for the given user
		public bool BetTierIsUnlocked(int betTierId, int level)
		{
			//If no bettiers, bail
			if (BetTiers == null)
				return false;

			//See if a bet tier associated with this card type has scope
			foreach (BetTier tier in BetTiers)
			{
				if (tier.Id == betTierId)
				{
					if (tier.Level <= level)
					{
						return true;
					}
					return false;
				}
			}

			return false;
		}

		//Max bet tier that's valid for the users level
		public int MaxBetTier(int level, User user)
		{
			int outVal = 1;

			if (BetTiers == null)
			{
				return outVal;
			}

			long playerCredits = 0L;

			if (user != null)
			{
				playerCredits = user.PlayerCredits;
				outVal = user.MaxBetTier;
			}

			for (int i = 0; i < BetTiers.Count; ++i)
			{
				if (BetTiers[i].Level > level && BetTiers[i].Amount >= playerCredits * 0.1f)
				{
					continue;
				}

				if (BetTiers[i].Id > outVal)
				{
					outVal = BetTiers[i].Id;
				}
			}

			return outVal;
		}

		//Max bet tier that's valid for the users level
		public int MaxBetAmount(int level)
		{
			int outVal = 2;

			if (BetTiers == null)
				return outVal;

			for (int i = 0; i < BetTiers.Count; ++i)
			{
				if (BetTiers[i].Level > level)
					continue;

				if (BetTiers[i].Amount > outVal)
				{
					outVal = BetTiers[i].Amount;
				}
			}

			return outVal;
		}

		//Grab the number of credits the bet tier costs
		public float GetCardBetRatio(int tierLevel)
		{
			return (1.0f * GetCardCost(tierLevel)) / GetCardCost(1);
		}

		public int GetCardCost(int tierLevel)
		{
			//Grab the bet tier
			int betTier = tierLevel;

			//Check to make sure lvl is valid and just use the first bet tier
			if (betTier <= 0)
				return 2;

			BetTier bt = GetBetTierById(betTier);
			if (bt != null)
			{
				return bt.Amount;
			}

			return 2;
		}

		//Get the data of a gift from the data set
		public DataGift GetGiftByID(int id)
		{
			if (Gifts == null)
			{
				return null;
			}
			return Gifts.Find(x => x.Id == id);
		}

		//Get the data of a gift from the data set based on the facebook id
		public DataGift GetGiftByFacebookID(string id)
		{
			if (Gifts == null)
			{
				return null;
			}
			return Gifts.Find(x => x.FacebookObjId == id);
		}

		//Using exp - return the level
		public int GetLevel(long exp)
		{
			int lvl = 1;

			if (exp > 10000)
			{
				lvl = (int)Math.Pow(exp / 2, .33);
			}

			while (GetExperienceNeededToLevel(lvl + 1) > exp)
			{
				--lvl;
			}

			while (GetExperienceNeededToLevel(lvl + 1) <= exp)
			{
				++lvl;
			}

			return lvl;
		}

		/*
		 * Levels/experience points were re-scaled. Server will store the 
		 * values for levels (fromStep) and user's experience points (fromUser).
		 * To bring user's experience points onto the new scale, run
		 * fromUser = fromUser * EconomyScale
		 * To display experience points in the cannonical (client/lobby) scale,
		 * then run
		 * toStep = fromStep/10
		 * toUser = fromUser/10
		 */

		//Grab the amount of experience needed to get to the specific level specified
		private static Dictionary<int, long> _levelExpCache = new Dictionary<int, long>();
		private static object _levelExpCacheLock = new object();
		private static Game _levelExpCacheOwner;

		/// <summary>
		/// Experience totals are on the scaled economy, ten times the baked values. A baked level
		/// wins when one exists. Otherwise the value continues from the highest baked level by
		/// adding round(StartingExp * i^2) for each i from that level up to level-1. A StartingExp
		/// of 0 is treated as 20. Example with no baked levels: level 3 sums 20*2^2 + 20*1^2 +
		/// 20*0^2 = 100, which returns 1000.
		/// </summary>
		public long GetExperienceNeededToLevel(int level, bool checkCache = true)
		{
			if (level <= 0)
			{
				return 0;
			}

			if (checkCache)
			{
				// The lock guards the cache for concurrent callers. The recursive call passes
				// checkCache false, so it computes the value without taking the lock again.
				lock (_levelExpCacheLock)
				{
					if (_levelExpCacheOwner != this)
					{
						_levelExpCache.Clear();
						_levelExpCacheOwner = this;
					}

					if (_levelExpCache.ContainsKey(level))
					{
						return _levelExpCache[level];
					}

					_levelExpCache[level] = GetExperienceNeededToLevel(level, false);
					return _levelExpCache[level];
				}
			}

			if ( Levels != null )
			{
				// Find matching baked level
				BakedLevel bakedFound = System.Linq.Enumerable.FirstOrDefault(Levels, x => x.Level == level);
				if ( bakedFound != null )
				{
					return bakedFound.RequiredExp * 10; // *10, because "Base" Level uses Scaled Values, see note above.
				}
			}

			long startingExp = StartingExp;
			long exponent = 2;
			float changeRate = ExpRate;
			if (startingExp == 0)
				startingExp = 20;

			//Find the baked level with the highest level for us to base the next calculation off of
			BakedLevel bl = null;
			if (Levels != null)
			{
				bl = Levels.GetMaxBakedLevel();
			}

			long startLevel = 0;
			long currentEXP = 0;
			if (bl != null)
			{
				currentEXP = bl.RequiredExp;
				startLevel = bl.Level;
			}

			//Finish it off 
			for (long i = level - 1; i >= startLevel; --i)
			{
				currentEXP += (long)(Math.Round(startingExp * Math.Pow((double)i, (double)exponent)));
			}

			return currentEXP * 10;
		}

		public MysteryBoxReward GetMysterBoxRewardById(int id)
		{
			for (int i = 0; i < MysteryBoxRewards.Count; ++i)
			{
				if (MysteryBoxRewards[i].Id == id)
					return MysteryBoxRewards[i];
			} return null;
		}

		//Get the reward item template based on the type id
		public RewardEntry GetRewardItemById(int id)
		{
			for (int i = 0; i < RewardTable.Count; ++i)
			{
				if (RewardTable[i].Id == id)
					return RewardTable[i];
			}

			return null;
		}

		//Get the chat title based on the ids
		public ChatTitle GetChatTitleById(int id)
		{
			for (int i = 0; i < ChatTitles.Count; ++i)
			{
				if (ChatTitles[i].Id == id)
					return ChatTitles[i];
			}

			return null;
		}

		//Get the chat title based on the charm ids
		public ChatTitle GetChatTitleFromNumberOfCharms(int numCharms)
		{
			// Both bounds are inclusive. When ranges overlap, the first title in list order wins.
			return ChatTitles.Find(x => numCharms >= x.MinNumberOfCharms && numCharms <= x.MaxNumberOfCharms);
		}

		//Get the reward ticket data based on the unique id
		public RewardTicket GetRewardTicketByUniqueId(string id)
		{
			// Only the argument is trimmed; stored UniqueId values are compared exactly as they
			// are.
			string tid = id.Trim();
			for (int i = 0; i < RewardTickets.Count; ++i)
			{
				if (RewardTickets[i].UniqueId == tid)
					return RewardTickets[i];
			}

			return null;
		}

		//Get the reward ticket data based on the unique id
		public RewardTicket GetRewardTicketById(int id)
		{
			for (int i = 0; i < RewardTickets.Count; ++i)
			{
				if (RewardTickets[i].Id == id)
					return RewardTickets[i];
			}

			return null;
		}

		public int GetRecipeIngredientCardUnlockId(int recipeIngredientId)
		{
			if (ScratchCards == null)
			{
				return -1;
			} 
			foreach (var sc in ScratchCards)
			{
				if (sc.HighRollerRecipeIngredientId == recipeIngredientId)
				{
					return (int)sc.CardType + SlotsCollectionSetOffset;
				}
			}
			return -1;
		}

		/// <summary>
		/// Built on the first call to GetCardCharmIdList and reused afterwards. It is not a
		/// ProtoMember, so it is never serialized, and later changes to ScratchCards do not show up
		/// in it.
		/// </summary>
		private List<int> _cardCharmIdList;

		public bool CardHasDynamicCharmId(CardTypes cardType)
		{
			return ScratchCardData.IsSlotsCard(cardType);
		}

		//Get a list of all the cards that have charms
		public List<int> GetCardCharmIdList()
		{
			if (_cardCharmIdList != null)
				return _cardCharmIdList;
			
			_cardCharmIdList = new List<int>();

			//Go through for all charms
			if (ScratchCards != null)
			{
				foreach (ScratchCardData sd in ScratchCards)
				{
					if (!CardHasDynamicCharmId(sd.CardType))
					{
						if (!_cardCharmIdList.Contains(sd.CharmId))
						{
							_cardCharmIdList.Add(sd.CharmId);
						}
						if (sd.HighRollerCharmId > 0)
						{
							if (!_cardCharmIdList.Contains(sd.HighRollerCharmId))
							{
								_cardCharmIdList.Add(sd.HighRollerCharmId);
							}
						}
					}
				}

			}
			return _cardCharmIdList;
		}

		//This function is used to get the first tier of a scratcher charm, so that we can compare the charms contained in a scratcher to the custom scratchers charm list
		public int GetFirstTierCardCharm(int charmId)
		{
			List<int> cardCharmIds = GetCardCharmIdList();

			//Go through and grab the first tier if it's a card charm
			foreach (int cci in cardCharmIds)
			{
				if (charmId >= cci && charmId < cci + 12)
				{
					return cci;
				}
			}

			//The charm doesn't belong to a scratcher card charm, return the passed in one
			return charmId;
		}

		//Grab a progressive jackpot by id
		public ProgressiveJackpot GetProgressiveJackpot(int id)
		{
			for (int i = 0; i < ProgressiveJackpots.Count; ++i)
			{
				if (ProgressiveJackpots[i].Id == id)
					return ProgressiveJackpots[i];
			}

			return null;
		}

		//Grab a slots version by its database id
		public SlotsVersion GetSlotsByDatabaseId(int slotsDatabaseId)
		{
			if (SlotsVersions == null)
				return null;

			for (int i = 0; i < SlotsVersions.Count; ++i)
			{
				if (SlotsVersions[i].Id == slotsDatabaseId)
				{
					return SlotsVersions[i];
				}
			}
			return null;
		}

		//Grab the free spins version of a slot machine, falling back to the base version
		public SlotsVersion GetFreeSpinsVersionByDatabaseId(int baseSlotsDatabaseId)
		{
			SlotsVersion baseVersion = GetSlotsByDatabaseId(baseSlotsDatabaseId);
			if (baseVersion == null)
			{
				return null;
			}

			//The symbol's extra data holds the database id of the free spins version
			SlotsSymbolData symbolData = baseVersion.GetSymbolDataById(2007);
			if (symbolData == null || string.IsNullOrEmpty(symbolData.Extra))
			{
				return baseVersion;
			}

			int freeSpinsDatabaseId = 0;
			int.TryParse(symbolData.Extra, out freeSpinsDatabaseId);

			SlotsVersion freeSpinsVersion = GetSlotsByDatabaseId(freeSpinsDatabaseId);
			if (freeSpinsVersion == null)
			{
				return baseVersion;
			}
			return freeSpinsVersion;
		}

		//Grab the slots version with the latest start time that has already started
		public SlotsVersion GetCurrentDailySlotsVersion()
		{
			if (SlotsVersions == null || SlotsVersions.Count < 1)
			{
				return new SlotsVersion
				{
					VersionId = 1,
					CharmId = 424,
					CardType = CardTypes.SlotsYesFreeSpins
				};
			}

			DateTime latestStart = DateTime.UtcNow.AddYears(-10);
			SlotsVersion current = null;
			foreach (SlotsVersion version in SlotsVersions)
			{
				if (version.StartTime > latestStart && version.StartTime <= DateTime.UtcNow)
				{
					current = version;
					latestStart = current.StartTime;
				}
			}

			if (current != null)
			{
				return current;
			}

			return new SlotsVersion
			{
				VersionId = 1,
				CharmId = 424,
				CardType = CardTypes.SlotsYesFreeSpins
			};
		}

		//Grab a charm by its id
		public Charm GetCharmById(int charmId)
		{
			if (Charms == null || Charms.CharmsList == null)
			{
				return null;
			}

			foreach (Charm charm in Charms.CharmsList)
			{
				if (charm.CharmId == charmId)
				{
					return charm;
				}
			}
			return null;
		}

		//Grab the charm that upgrades into the given charm
		public Charm GetPreviousCharmLevel(int charmId)
		{
			if (Charms == null || Charms.CharmsList == null)
			{
				return null;
			}

			foreach (Charm charm in Charms.CharmsList)
			{
				if (charm.NextCharmId == charmId)
				{
					return charm;
				}
			}
			return null;
		}

		//Grab all charms of a group, sorted by level
		public List<Charm> GetAllCharmsFromCharmGroup(int charmGroupId)
		{
			List<Charm> groupCharms = new List<Charm>();

			for (int i = 0; i < Charms.CharmsList.Count; ++i)
			{
				Charm charm = Charms.CharmsList[i];
				if (charm == null)
					continue;

				if (charm.CharmGroupId == charmGroupId)
					groupCharms.Add(charm);
			}

			groupCharms.Sort((x, y) => x.CharmItem.m_Level.CompareTo(y.CharmItem.m_Level));
			return groupCharms;
		}

		//Whether the user owns any charm of the same group, or enough pieces to make this charm
		public bool HaveGatheredFromCharmGroup(User user, int charmId)
		{
			if (Charms == null || Charms.CharmsList == null || user == null || user.PlayerCoins == null || !UseCharms)
			{
				return false;
			}

			Charm charm = GetCharmById(charmId);
			if (charm == null)
			{
				return false;
			}

			if (charm.PiecesToMakeCharm > 0 && user.PlayerCoinPieces != null && user.PlayerCoinPieces.ContainsKey(charmId) && user.PlayerCoinPieces[charmId] >= charm.PiecesToMakeCharm)
			{
				return true;
			}

			foreach (Charm groupCharm in Charms.CharmsList)
			{
				if (groupCharm.CharmGroupId == charm.CharmGroupId)
				{
					if (user.PlayerCoins.ContainsKey(groupCharm.CharmId) && user.PlayerCoins[groupCharm.CharmId] > 0)
					{
						return true;
					}
				}
			}

			return false;
		}

		//Describe where a charm can be found
		public string GetCharmSpawnLocation(int charmId)
		{
			Charm charm = GetCharmById(charmId);
			if (charm == null)
			{
				return "Find by playing BeltaZo!";
			}

			int charmGroupId = charm.CharmGroupId;

			//See if a scratch card gives a charm from this group
			foreach (ScratchCardData card in ScratchCards)
			{
				Charm cardCharm = GetCharmById(card.CharmId);
				if (cardCharm != null && cardCharm.CharmGroupId == charmGroupId)
				{
					return "Find by playing " + card.Name + "!";
				}

				if (card.GetGoldenCharmId(this) > 0)
				{
					Charm goldenCharm = GetCharmById(card.GetGoldenCharmId(this));
					if (goldenCharm != null && goldenCharm.CharmGroupId == charmGroupId)
					{
						return "Found on the " + card.Name + " Jackpot Wheel!";
					}
				}

				if (card.HighRollerCharmId > 0)
				{
					Charm highRollerCharm = GetCharmById(card.HighRollerCharmId);
					if (highRollerCharm != null && highRollerCharm.CharmGroupId == charmGroupId)
					{
						return "Find by playing " + card.HighRollerName + "!";
					}
				}

				if (card.HighRollerGoldenCharmId > 0)
				{
					Charm highRollerGoldenCharm = GetCharmById(card.HighRollerGoldenCharmId);
					if (highRollerGoldenCharm != null && highRollerGoldenCharm.CharmGroupId == charmGroupId)
					{
						return "Found on the " + card.HighRollerName + " Jackpot Wheel!";
					}
				}
			}

			if (charm.CharmType == CharmType.Pack)
			{
				if (Monetization != null && Monetization.PackItems != null && Monetization.StoreItems != null)
				{
					//Find the first pack holding a charm of this group
					int packId = -1;
					foreach (MonetizationPack pack in Monetization.PackItems)
					{
						if (pack.Charms == null)
							continue;

						foreach (MonetizationCharm packCharm in pack.Charms)
						{
							if (packCharm.CharmId > 0)
							{
								Charm groupCharm = GetCharmById(packCharm.CharmId);
								// The packId < 0 condition keeps the first matching pack; later
								// packs cannot replace it.
								if (groupCharm != null && groupCharm.CharmGroupId == charm.CharmGroupId && packId < 0)
								{
									packId = pack.Id;
									break;
								}
							}
						}
					}

					// A pack id of 0 or below is treated as not found, and the generic pack
					// message is used.
					if (packId > 0)
					{
						//Find the store item selling that pack
						MonetizationItem storeItem = null;
						foreach (MonetizationItem item in Monetization.StoreItems)
						{
							if (item.Packs == null)
								continue;

							foreach (int itemPackId in item.Packs)
							{
								if (itemPackId == packId && storeItem == null)
								{
									storeItem = item;
									break;
								}
							}
						}

						if (storeItem != null)
						{
							return "Find inside the " + storeItem.Name + " Charm Pack or on high tiered bets!";
						}
					}
				}
				return "Find inside Charm Packs or on high tiered bets!";
			}

			if (charm.CharmType == CharmType.Golden && ScratchCardData.IsSlotsCard(charm.CardType))
			{
				return "Found on the Daily Slots Jackpot Wheel!";
			}

			if (charm.CharmType == CharmType.Special)
			{
				if (charm.CharmGroupId == 18)
				{
					return "Request me from your friends on Facebook. Go to Gifting on the main lobby screen!";
				}
				return "Can only be found at certain times of the year!";
			}

			if (charm.CharmId == SlotsCollectionSetOffset)
			{
				return "Your trusty wooden nickel.";
			}

			return "TOP SECRET - Ask other players if they've found this Charm!";
		}

		//Grab the slots versions of all slot machines shown in the given lobbies
		public List<SlotsVersion> GetDailySlotsShownInLobby(List<LobbyItemGroup> lobbyItemGroups)
		{
			List<SlotsVersion> slotsShown = new List<SlotsVersion>();
			if (SlotsVersions == null || lobbyItemGroups == null)
				return slotsShown;

			for (int i = 0; i < lobbyItemGroups.Count; ++i)
			{
				LobbyItemGroup lig = lobbyItemGroups[i];
				if (lig == null || lig.LobbyItems == null)
					continue;

				for (int j = 0; j < lig.LobbyItems.Count; ++j)
				{
					LobbyItem li = lig.LobbyItems[j];
					if (li == null || li.ItemType != LobbyItemType.SlotMachine)
						continue;

					SlotsVersion slotsVersion = GetSlotsByDatabaseId(li.ItemTypeId);
					if (slotsVersion != null)
					{
						slotsShown.Add(slotsVersion);
					}
				}
			}

			return slotsShown;
		}

		/// <summary>
		/// Each call returns a new copy, so callers can change the result without touching the
		/// shared static list.
		/// </summary>
		private static List<int> _rewardCharmPackIds = new List<int> { 1001, 1002, 1003, 1004, 1009 };

		//Grab the list of pack charm ids that can be rewarded from adding credits
		public List<int> GetCharmPackIds()
		{
			if (_rewardCharmPackIds != null)
				return new List<int>(_rewardCharmPackIds);

			return new List<int>(_rewardCharmPackIds);
		}

		//Grab the list of pack charm ids that can be rewarded from adding credits
		private static List<int> _rewardCharmsFromPacksIds = new List<int> { 83, 95, 107, 119, 131, 143, 155, 167, 179, 191, 203, 215, 388, 400, 412 };

		//Grab the list of charm ids that exist in the store packs that adding credits can win
		public List<int> GetCharmIdsFromStorePacks()
		{
			if (_rewardCharmsFromPacksIds != null)
			{
				return new List<int>(_rewardCharmsFromPacksIds);
			}

			return new List<int>(_rewardCharmsFromPacksIds);
		}

		//Find a scratch card based on its id
		public ScratchCardData GetBaseScratchCard(CardTypes cardType)
		{
			if (ScratchCards == null)
				return null;

			foreach (ScratchCardData item in ScratchCards)
			{
				if (item.CardType == cardType || (int)item.CardType + SlotsCollectionSetOffset == (int)cardType)
				{
					return item;
				}
			}
			return null;
		}

		//Grab the collection set based on a slot id
		public CollectionSet GetSlotsCollectionSet(int slotsDatabaseId, bool isFTUE)
		{
			//Grab the collection sets
			List<CollectionSet> csl = GetCollectionSets(isFTUE);
			if (csl == null)
				return null;

			//Return the first one
			return csl.FirstOrDefault(x => x.SlotDatabaseId == slotsDatabaseId);
		}

		//Grab the collection set reward based on slots database id
		public RewardEntry GetCollectionSetCreditsReward(CollectionSet collectionSet, int userLevel)
		{
			//Can't event search
			if (collectionSet == null || collectionSet.RewardEntryList == null)
				return null;

			//Grab the reward entry
			RewardEntry reward = collectionSet.RewardEntryList.FirstOrDefault(x => x.RewardType == RewardType.Credits);
			if (reward == null)
				return null;

			//No scaling? Returning the reward
			CollectionSetRewardScale scale = CollectionSetRewardScaleList.FirstOrDefault(x => (userLevel >= x.LevelMin && userLevel < x.LevelMax) || (userLevel >= x.LevelMin && -1 == x.LevelMax));
			RewardEntry outReward = new RewardEntry
			{
				RewardType = RewardType.Credits
			};

			//Return the raw reward value... just like charm or pig drops
			if (scale == null)
				return reward;

			//Adjust the value based on the value of the credits at the minimum level
			outReward.RewardAmount = scale.CreditsAmount;
			return outReward;
		}

		/// <summary>
		/// lobbyItemGroups is assumed non-null. Any lobby item with this card type matches,
		/// whatever its ItemType.
		/// </summary>
		public bool IsScratchCardInALobby(List<LobbyItemGroup> lobbyItemGroups,CardTypes cardType)
		{
			LobbyItem li;

			//Go through all lobbies for a card that's a scratcher with the same type
			foreach (LobbyItemGroup lig in lobbyItemGroups)
			{
				if (lig.LobbyItems == null)
					continue;

				li = lig.LobbyItems.Find(x => x.CardType == cardType);
				if (li != null)
				{
					return true;
				}
			}

			return false;
		}

		public bool IsSlotMachineInALobby(int slotId, bool isFTUE)
		{
			List<LobbyItemGroup> lobbyItemGroups = GetLobbyItemGroups(isFTUE);
			if (lobbyItemGroups == null)
				return false;

			//Go through all lobbies for a card that's a scratcher with the same type
			foreach (LobbyItemGroup lig in lobbyItemGroups)
			{
				if (lig.LobbyItems == null)
					continue;

				LobbyItem li = lig.LobbyItems.Find(x => x.ItemType == LobbyItemType.SlotMachine && x.ItemTypeId == slotId);
				if (li != null)
				{
					return true;
				}
			}

			return false;
		}

		public int GetUnlockLevel(CardTypes cardType, bool isFTUE)
		{
			List<LobbyItemGroup> lobbyItemGroups = GetLobbyItemGroups(isFTUE);
			if (lobbyItemGroups == null)
				return 0;

			//Go through all lobbies for a card that's a scratcher with the same type
			foreach (LobbyItemGroup lig in lobbyItemGroups)
			{
				if (lig.LobbyItems != null)
				{
					LobbyItem li = lig.LobbyItems.FirstOrDefault(x => x.CardType == cardType);
					if (li != null)
					{
						return li.UnlockLevel;
					}
				}
			}

			return 0;
		}

		//Get the VIP level
		public VIPLevel GetVipLevel(int vipLevel)
		{
			//Bail if no list
			if (VIPLevels == null)
				return null;

			//Go through the list
			for (int i = 0; i < VIPLevels.Count; ++i)
			{
				if (VIPLevels[i].Level == vipLevel)
					return VIPLevels[i];
			}

			return null;
		}

		//Get the vip level from the user level
		public VIPLevel GetVipLevelFromUserLevel(int level)
		{
			//Bail if no list
			if (VIPLevels == null)
				return null;

			VIPLevel vipLevel = null;

			//Go through the list
			for (int i = 0; i < VIPLevels.Count; ++i)
			{
				VIPLevel tempLevel = VIPLevels[i];

				if (level >= tempLevel.UserLevel)
				{
					vipLevel = tempLevel;
				}

				//They'll always be sorted in ascending order, so if we jump then just bail
				else if (level < tempLevel.UserLevel)
				{
					return vipLevel;
				}
			}

			return vipLevel;
		}

		/// <summary>
		/// Items whose RequiredKeys lies in (previousKeys, newKeys] are returned. Items with
		/// RequiredKeys of 0 are never reported. The groups and their item lists are assumed
		/// non-null.
		/// </summary>
		public List<LobbyItemIdentifier> GetNextUnlockedLobbyItems(long previousKeys, long newKeys, bool isFTUE)
		{
			List<LobbyItemGroup> theLobbyItemGroups = GetLobbyItemGroups(isFTUE);
			List<LobbyItemIdentifier> lobbyItemsUnlocked = new List<LobbyItemIdentifier>();
			for (int i = 0; i < theLobbyItemGroups.Count; ++i)
			{
				LobbyItemGroup lig = theLobbyItemGroups[i];
				for (int j = 0; j < lig.LobbyItems.Count; ++j)
				{
					LobbyItem li = lig.LobbyItems[j];
					if (li.RequiredKeys > 0 && previousKeys < li.RequiredKeys && newKeys >= li.RequiredKeys)
					{
						lobbyItemsUnlocked.Add(new LobbyItemIdentifier{ LobbyItemGroupId = lig.Id, LobbyItemId = li.Id });
					}
				}
			}
			return lobbyItemsUnlocked;
		}

		/// <summary>
		/// The group with the highest RequiredKeys the player can meet. On a tie, the later group
		/// in the list wins because only a strictly lower value is skipped.
		/// </summary>
		public LobbyItemGroup GetHighestUnlockedLobbyItemGroup(long keys, bool isFTUE)
		{
			List<LobbyItemGroup> theLobbyItemGroups = GetLobbyItemGroups(isFTUE);
			LobbyItemGroup lobbyItemGroup = null;
			for (int i = 0; i < theLobbyItemGroups.Count; ++i)
			{
				if (keys < theLobbyItemGroups[i].RequiredKeys)
					continue;

				if (lobbyItemGroup != null && theLobbyItemGroups[i].RequiredKeys < lobbyItemGroup.RequiredKeys)
					continue;

				lobbyItemGroup = theLobbyItemGroups[i];
			}
			return lobbyItemGroup;
		}

		public bool IsLobbyItemGroupUnlocked(int lobbyItemGroupId, long keys, bool isFTUE)
		{
			List<LobbyItemGroup> theLobbyItemGroups = GetLobbyItemGroups(isFTUE);
			LobbyItemGroup lig = theLobbyItemGroups.Find(x => x.Id == lobbyItemGroupId);
			if (lig == null) return false;
			return keys >= lig.RequiredKeys;
		}

		public int GetSlotsLobbyGroupId(int slotDatabaseId, bool isFTUE)
		{
			List<LobbyItemGroup> theLobbyItemGroups = GetLobbyItemGroups(isFTUE);
			//Verify we have a list
			if (theLobbyItemGroups == null)
			{
				return -1;
			}

			//Go through all the groups and see if ITEM contains a slot machine with the id that we're looking for
			foreach (LobbyItemGroup lig in theLobbyItemGroups)
			{
				if (lig == null || lig.LobbyItems == null)
				{
					continue;
				}

				if (lig.LobbyItems.Any(lobbyItem => lobbyItem.ItemType == LobbyItemType.SlotMachine && lobbyItem.ItemTypeId == slotDatabaseId))
				{
					return lig.Id;
				}
			}

			return -1;
		}

		public int GetScratchCardLobbyGroupId(CardTypes cardType, bool isFTUE)
		{
			List<LobbyItemGroup> theLobbyItemGroups = GetLobbyItemGroups(isFTUE);
			ScratchCardService scratchCardService = ServiceFactory.GetInstance<ScratchCardService>();
			//Verify we have a list
			if (scratchCardService.IsSlotsCard(cardType, this) || theLobbyItemGroups == null)
			{
				return -1;
			}

			//Go through all the groups and see if ITEM contains a slot machine with the id that we're looking for
			foreach (LobbyItemGroup lig in theLobbyItemGroups)
			{
				if (lig == null || lig.LobbyItems == null)
				{
					continue;
				}

				if (lig.LobbyItems.Any(lobbyItem => lobbyItem.CardType == cardType))
				{
					return lig.Id;
				}
			}

			return -1;
		}

		//Get the id of the lobby must be a top lobby otherwise return min value of lobby group ids
		public int GetTopLobbyId( bool isFTUE)
		{
			List<LobbyItemGroup> theLobbyItemGroups = GetLobbyItemGroups(isFTUE);
			if (theLobbyItemGroups == null) return 0;
			var result = theLobbyItemGroups.FirstOrDefault((x => x.IsTopLobby) );
			if (result != null) return result.Id;
			return theLobbyItemGroups.Min(x => x.Id);

		}

		//Grab the current feature lobby item
		public FeaturedLobbyItem GetCurrentFeaturedLobbyItem()
		{
			//Null check
			if (FeaturedLobbyItems == null)
			{
				return null;
			}

			//Grab the current featured lobby item, if it exists
			return FeaturedLobbyItems.FirstOrDefault(x =>DateTime.UtcNow > x.StartDate && DateTime.UtcNow < x.EndDate);
		}

		//Grab the lobby item groups belonging to either the reguler or FTUE version of the app
		public List<LobbyItemGroup> GetLobbyItemGroups(bool isFTUE)
		{
			//We only need to swap results for the true case
			if (!isFTUE)
				return LobbyItemGroups;

			//Return the FTUE lobby item groups if the server gave us any
			if (FTUELobbyItemGroups != null && FTUELobbyItemGroups.Count > 0)
			{
				return FTUELobbyItemGroups;
			}

			//If the server didn't give us FTE LobbyItemGroups, just send back the regular ones
			return LobbyItemGroups;
		}

		//Grab a lobby item group
		public LobbyItemGroup GetLobbyItemGroup(int id, bool isFTUE)
		{
			//False means find from the server data
			if (isFTUE)
			{
				if (FTUELobbyItemGroups != null)
				{
					return FTUELobbyItemGroups.Find(x => x.Id == id);
				}
			}

			//Defaulting to false... just for compliance
			else
			{
				if (LobbyItemGroups != null)
				{
					return LobbyItemGroups.Find(x => x.Id == id);
				}
			}

			return null;
		}

		//Grab the collection sets for this user
		public List<CollectionSet> GetCollectionSets(bool isFTUE)
		{
			if (CollectionSets == null)
				CollectionSets = new List<CollectionSet>();

			//If it isn't the ftue... return it
			if (!isFTUE)
				return CollectionSets;

			//Return the FTUE collection sets if the server gave us any
			if (FTUECollectionSets != null && FTUECollectionSets.Count > 0)
			{
				return FTUECollectionSets;
			}

			//If the server didn't give us FTUE Collection Sets, just send back the regular ones
			return CollectionSets;
		}

		//Grab the FTUE step by name
		public FTUEStep GetFTUEStep(string ftueStepId)
		{
			//Null check
			if (FTUEStepList == null)
				return null;

			//Return the step type
			return FTUEStepList.FirstOrDefault(x => x.FTUEStepType == ftueStepId);
		}

		//Grab the FTUEGroupType
		public List<FTUEStep> GetFTUEGroup(string ftueGroupType)
		{
			//Null check
			if (FTUEStepList == null)
				return null;

			//Return the step type
			return FTUEStepList.Where(x => x.FTUEGroupType == ftueGroupType).ToList();
		}

		//SOOOO... based on the slots database id, we'll find the actual slots version based on the DatabaseIdToSlotVersion
		public int GetSlotsVersionId(int slotDatabaseId)
		{
			if (DatabaseIdToSlotVersion != null)
			{
				if (DatabaseIdToSlotVersion.ContainsKey(slotDatabaseId))
					return DatabaseIdToSlotVersion[slotDatabaseId];
			}

			return 0;
		}

		//Grab the bonus game in the database
		public BonusGamesData GetBonusGameById(int bonusGameId)
		{
			//Null check
			if (BonusGames == null)
				return null;

			//Return the step type
			return BonusGames.FirstOrDefault(x => x.Id == bonusGameId);
		}

		/*
		 * Lobby Stuff
		 */

		//Grab the total offset of levels from the current level if they were to jump on the belt
		public int GetCurrentLobbyLevelOffset(int currentLobbyItemGroupId, bool isFTUE)
		{
			//Current level offset
			int currentOffset = 1;

			//Direction depends on whether or not ftue
			LobbyItemGroup topLobbyItemGroup;

			//This is the offset as well
			isFTUE = isFTUE && FTUELobbyItemGroups != null && FTUELobbyItemGroups.Count > 0;
			if (isFTUE)
				topLobbyItemGroup = FTUELobbyItemGroups.Find(x => x.IsTopLobby == true);
			else
				topLobbyItemGroup = LobbyItemGroups.Find(x => x.IsTopLobby == true);
			if (topLobbyItemGroup == null)
				return currentOffset;

			//Keep jumping through and adding lobby groups until we hit the "max" lobby which is always the final "pointer" in the linked list we're jumping through
			while (topLobbyItemGroup != null && topLobbyItemGroup.Id != currentLobbyItemGroupId)
			{
				//Add the level offset for each
				if (!topLobbyItemGroup.DisableLobbyPips)
					currentOffset += (topLobbyItemGroup.LobbyItems.Count) + topLobbyItemGroup.LobbyItems.Count * 8;

				//Jump to the next one
				topLobbyItemGroup = GetLobbyItemGroup(topLobbyItemGroup.NextLobbyItemGroup, isFTUE);
			}

			return currentOffset;
		}

		//Grab the total offset of levels from the current level if they were to jump on the belt
		public int GetTotalLobbyLevels(bool isFTUE)
		{
			//Current level offset
			int currentOffset = 1;

			//We'll start at the middle group
			LobbyItemGroup topLobbyItemGroup;
			isFTUE = isFTUE && FTUELobbyItemGroups != null && FTUELobbyItemGroups.Count > 0;
			if (isFTUE)
				topLobbyItemGroup = FTUELobbyItemGroups.Find(x => x.IsTopLobby == true);
			else
				topLobbyItemGroup = LobbyItemGroups.Find(x => x.IsTopLobby == true);
			if (topLobbyItemGroup == null)
				return currentOffset;

			//Keep jumping through and adding lobby groups until we hit the "max" lobby which is always the final "pointer" in the linked list we're jumping through
			while (topLobbyItemGroup != null)
			{
				//Add the level offset for each
				if (!topLobbyItemGroup.DisableLobbyPips)
					currentOffset += (topLobbyItemGroup.LobbyItems.Count) + topLobbyItemGroup.LobbyItems.Count * 8;

				//Jump to the next one
				topLobbyItemGroup = GetLobbyItemGroup(topLobbyItemGroup.NextLobbyItemGroup, isFTUE);
			}

			return currentOffset;
		}

		//Based on the current linked list group id, return the number of total level (not total XP) this lobby is worth 
		public int GetCurrentLobbyTotalLevels(int currentLobbyItemGroupId, bool isFTUE)
		{
			LobbyItemGroup topLobbyItemGroup;
			isFTUE = isFTUE && FTUELobbyItemGroups != null && FTUELobbyItemGroups.Count > 0;
			if (isFTUE)
				topLobbyItemGroup = FTUELobbyItemGroups.Find(x => x.Id == currentLobbyItemGroupId);
			else
				topLobbyItemGroup = LobbyItemGroups.Find(x => x.Id == currentLobbyItemGroupId);

			if (topLobbyItemGroup == null)
				return 0;

			//If we disable it... then just return
			if (topLobbyItemGroup.DisableLobbyPips)
				return 0;

			// Counts the given lobby, at 9 levels per item.
			return topLobbyItemGroup.LobbyItems.Count + topLobbyItemGroup.LobbyItems.Count * 8;
		}
		
		//Figuring out whether or not a charm is a random charm
		public List<int> GetCurrentRandomCharmList(User user)
		{
			//List of random charms
			List<int> randomCharmIds = new List<int>();

			//Not wanting to mess with NRE's
			if (user == null)
			{
				randomCharmIds.Add(0);
				return randomCharmIds;
			}

			//To determine "randomly" we need the user's level
			int userLevel = GetLevel(user.PlayerExperience);

			//We need the list of charms
			List<int> charmIdList = GetCardCharmIdList();
			if (charmIdList == null || charmIdList.Count < 1 || ScratchCards == null)
			{
				randomCharmIds.Add(0);
				return randomCharmIds;
			}

			//Figure out what charms are given by default and which ones are still locked
			foreach (int charmId in charmIdList)
			{
				if (charmId == 0)
				{
					randomCharmIds.Add(charmId);
					continue;
				}

				//The invalid scratch card data to hold our data
				ScratchCardData cardData = null;

				//Get the scratch card data from the scratch card list
				if (ScratchCards != null)
				{
					foreach (ScratchCardData data in ScratchCards)
					{
						if (data.CharmId == charmId)
						{
							cardData = data;
							break;
						}
					}
				}

				if (cardData == null)
				{
					continue;
				}

				//See if the lobby has this scratcher unlocked
				int scratcherUnlockLevel = GetUnlockLevel(cardData.CardType, user.IsFTUELobby);
				
				//The level is locked... it's not a random charm
				if (scratcherUnlockLevel > userLevel)
				{
					continue;
				}
				
				//Add it as a random charm since the level unlock is appropriate
				randomCharmIds.Add(charmId);
			}

			return randomCharmIds;
		}

		//Grab a list of the given type with the type.
		public List<T> GetTypedListCopy<T>() where T : class, IIndexedGameItem, new()
		{
			List<T> result = new List<T>();

			var values = GetList(typeof(T));

			if (values == null) return result;
			try
			{
				foreach (var v in values)
				{
					var item = v as T;
					if (item != null)
					{
						result.Add(item);
					}
				}
			}
			catch (Exception)
			{
				return new List<T>();
			}

			return result;
		}

		public List<IIndexedGameItem> GetList(RewardType rtype)
		{
			return GetList(EntityService.RewardToGameType(rtype));
		}

		/// <summary>
		/// Lists are keyed by Type.Name, so two types with the same name share a list. A lookup of
		/// a missing name stores a new empty list, so reading the data also adds keys.
		/// </summary>
		public List<IIndexedGameItem> GetList(Type t)
		{
			if (t == null) return new List<IIndexedGameItem>();
			if (SlotsCraftGameData == null) SlotsCraftGameData = new Dictionary<string, List<IIndexedGameItem>>();
			string n = t.Name;
			if (!SlotsCraftGameData.ContainsKey(n)) SlotsCraftGameData[n] = new List<IIndexedGameItem>();
			return SlotsCraftGameData[n];
		}

		public T Get<T>(int id, int rank = 0) where T : class, IIndexedGameItem, new()
		{
			return Get(typeof(T), id, rank) as T;
		}

		public IIndexedGameItem Get(RewardType rtype, int id, int rank = 0)
		{
			return Get(EntityService.RewardToGameType(rtype), id, rank);
		}

		public IIndexedGameItem Get(RewardEntry rewardEntry, int rank = 0)
		{
			return Get(rewardEntry.RewardType, rewardEntry.RewardItemId, rank);
		}
		
		/// <summary>
		/// Rank 0 returns the first item with this id. For another rank, an item with the wanted
		/// rank is looked for among that item's family: the root item (ParentId of 0 or below) and
		/// the items whose ParentId points to it.
		/// </summary>
		public IIndexedGameItem Get(Type t, int id, int rank = 0)
		{
			if (t == null) return null;
			var list = GetList(t);
			if (list == null) return null;
			if (rank == 0)
			{
				return list.FirstOrDefault(x => x.Id == id);
			}
			else
			{
				var start = list.FirstOrDefault(x => x.Id == id);

				if (start == null)
				{
					return null;
				}
				else if (start.Rank == rank)
				{
					return start;
				}
				else if (start.ParentId <= 0)
				{
					return list.FirstOrDefault(x => x.ParentId == start.Id && x.Rank == rank);
				}
				else
				{
					return list.FirstOrDefault(x => (x.ParentId == start.ParentId || x.Id == start.ParentId) && x.Rank == rank);
				}
			}
		}

		public List<IIndexedGameItem> GetAllRanks<T>(int id)
		{
			return GetAllRanks(typeof(T), id);
		}

		public List<IIndexedGameItem> GetAllRanks(RewardType rtype, int id)
		{
			return GetAllRanks(EntityService.RewardToGameType(rtype), id);
		}

		/// <summary>
		/// Collects the item, its children and, when it has a parent, the parent and its siblings,
		/// in list order.
		/// </summary>
		public List<IIndexedGameItem> GetAllRanks(Type t, int id)
		{
			List<IIndexedGameItem> results = new List<IIndexedGameItem>();

			if (t == null || id < 1) return results;

			var list = GetList(t);

			if (list == null) return results;

			var item = Get(t, id, 0);

			if (item == null) return results;

			var parentId = item.ParentId;

			foreach (var curItem in list)
			{
				if (curItem.Id == id)
				{
					results.Add(curItem);
				}
				else if (curItem.ParentId == id)
				{
					results.Add(curItem);
				}
				else if (parentId > 0 && (curItem.Id == parentId || curItem.ParentId == parentId))
				{
					results.Add(curItem);
				}
			}

			return results;
		}

		public void Add<T>(T item) where T : class, IIndexedGameItem, new()
		{
			if (item == null) return;
			List<IIndexedGameItem> list = GetList(typeof(T));
			list.Add(item);
		}

		public IIndexedGameItem MaxObject(User user, RewardType rtype, int id)
		{
			return MaxObject(user, EntityService.RewardToGameType(rtype), id);
		}

		public T MaxObject<T>(User user, int id) where T : class, IIndexedGameItem, new()
		{
			return MaxObject(user, typeof(T), id) as T;
		}

		/// <summary>
		/// Highest-rank item in this id's family that the user holds with quantity above zero, or
		/// null when the user holds none.
		/// </summary>
		public IIndexedGameItem MaxObject(User user, Type t, int id)
		{
			if (user == null || t == null || id < 1) return null;

			var item = Get(t, id, 0);

			if (item == null)
			{
				return null;
			}

			var ut = EntityService.GameToUserType(t);

			if (ut == null)
			{
				return null;
			}

			var allRanks = GetAllRanks(t, id);

			if (allRanks == null)
			{
				return null;
			}

			IIndexedGameItem maxObject = null;

			foreach (var r in allRanks)
			{
				// No point in checking
				if (maxObject != null && r.Rank < maxObject.Rank) continue;
				var q = user.Quantity(ut, r.Id);
				// sometimes the q is 0 and this returns the wrong object
				if (q > 0)
				{
					maxObject = r;
				}
			}
			return maxObject;
		}

		public BuildingType GetBuildingWithPurpose(BuildingPurpose purpose, int rank = 1)
		{
			var buildingList = this.GetTypedListCopy<BuildingType>();
			if (buildingList == null) return null;

			return buildingList.FirstOrDefault(x => x.Purpose == purpose && x.Rank == rank);
		}

		public int MaxRank<T>(User user, int id) where T : class, IIndexedGameItem, new()
		{
			return MaxRank(user, typeof(T), id);
		}

		public int MaxRank(User user, RewardType rtype, int id)
		{
			return MaxRank(user, EntityService.RewardToGameType(rtype), id);
		}

		public int MaxRank(User user, Type t, int id)
		{
			var item = MaxObject(user, t, id);

			if (item != null)
			{
				return item.Rank;
			}
			else
			{
				return 0;
			}
		}

		public HeroType GetBaseHeroForBuilding(int buildingId)
		{
			var heroList = this.GetTypedListCopy<HeroType>();

			if (heroList == null)
			{
				return null;
			}

			var building = this.Get<BuildingType>(buildingId);

			if (building == null)
			{
				return null;
			}

			return heroList.FirstOrDefault(x => x.Rank == 1 && (x.BuildingTypeId == building.Id || (building.ParentId > 0 && x.BuildingTypeId == building.ParentId)));
		}

		public BuildingType GetBuildingForSlotsVersion(int slotsDatabaseId)
		{
			var buildingList = this.GetTypedListCopy<BuildingType>();

			if (buildingList == null) return null;

			return buildingList.FirstOrDefault(x => x.EntityTypeId == RewardType.SlotMachine && x.EntityItemId == slotsDatabaseId && x.Rank == 1);
		}

		public MonsterType GetMonsterForSlotsVersion(int slotsDatabaseId)
		{
			var monsterList = this.GetTypedListCopy<MonsterType>();

			return monsterList.FirstOrDefault(x => x.SlotsDatabaseId == slotsDatabaseId);
		}

		public int GetQuantityFromNameAndRank(string tableName, int rank, int minQuantity = 0)
		{
			SpawnTable spawnTable = GetNamedSpawnTableWithRank(tableName);
			if (spawnTable == null)
			{
				return minQuantity;
			}

			// The rank is used as a child index in the spawn table, not as a rank filter. The
			// result is never below minQuantity.
			var spawnItem = spawnTable.GetChildAtIndex(rank) as SpawnItem;

			if (spawnItem == null)
			{
				return minQuantity;
			}

			return Math.Max(minQuantity, spawnItem.MinQuantity);
		}

		public QuestType GetNamedQuestType(string prefix)
		{
			if (string.IsNullOrEmpty(prefix))
			{
				return null;
			}

			var list = GetList(typeof(QuestType));

			if (list == null)
			{
				return null;
			}

			prefix = prefix.ToLower();

			foreach (var item in list)
			{
				// Case-insensitive prefix match on InternalName. The first item in list order
				// wins.
				if (!string.IsNullOrEmpty(item.InternalName) && item.InternalName.ToLower().IndexOf(prefix) == 0)
				{
					return item as QuestType;
				}
			}

			return null;
		}

		public SpawnTable GetNamedSpawnTableWithRank(string prefix, int rank = 0)
		{
			if (string.IsNullOrEmpty(prefix))
			{
				return null;
			}

			var list = GetList(typeof(SpawnTable));

			if (list == null)
			{
				return null;
			}

			prefix = prefix.ToLower();

			foreach (var item in list)
			{
				// A rank of 0 accepts any rank.
				if ((rank == 0 || item.Rank == rank) && !string.IsNullOrEmpty(item.InternalName) && item.InternalName.ToLower().IndexOf(prefix) == 0)
				{
					return item as SpawnTable;
				}
			}

			return null;
		}

		public List<SpawnTable> GetAllNamedSpawnTablesWithPrefix(string prefix)
		{
			var list = new List<SpawnTable>();

			if (string.IsNullOrEmpty(prefix))
			{
				return list;
			}

			var gameList = GetList(typeof(SpawnTable));

			if (gameList == null)
			{
				return list;
			}

			prefix = prefix.ToLower();

			foreach (var item0 in gameList)
			{
				if (string.IsNullOrEmpty(item0.InternalName) || item0.InternalName.ToLower().IndexOf(prefix) != 0) continue;

				var item = item0 as SpawnTable;
				if (item != null)
				{
					list.Add(item);
				}
			}

			return list;
		}

		/// <summary>
		/// A hero the user already owns is swapped for 10 of that hero's upgrade currency, keeping
		/// the original chance. When the hero type is missing, currency id 2 is used instead. All
		/// other entries are returned unchanged.
		/// </summary>
		public RewardEntry ReplaceNonrepeatbleEntry(User user, RewardEntry entry)
		{
			if (user == null || entry == null)
			{
				return entry;
			}

			if (entry.RewardType == RewardType.Hero)
			{
				var userItem = user.MaxObject(this, entry.RewardType, entry.RewardItemId);

				if (userItem != null)
				{
					var heroType = this.Get<HeroType>(entry.RewardItemId);

					if (heroType != null)
					{
						return new RewardEntry()
						{
							RewardType = RewardType.Currency,
							RewardItemId = heroType.UpgradeCurrencyId,
							RewardAmount = 10,
							RewardChance = entry.RewardChance,
						};
					}
					else
					{
						return new RewardEntry()
						{
							RewardType = RewardType.Currency,
							RewardItemId = 2,
							RewardAmount = 10,
							RewardChance = entry.RewardChance,
						};
					}
				}
			}

			return entry;
		}

		public QuestData GetDailyQuestData()
		{
			List<QuestType> questList = this.GetTypedListCopy<QuestType>();
			QuestData data = new QuestData();

			foreach (QuestType quest in questList)
			{
				if (quest.QuestGroup != QuestGroup.Daily) continue;

				if (quest.AlwaysAvailable)
					data.AlwaysAvailableList.Add(quest);
				else
					data.RandomPool.Add(quest);
			}

			return data;
		}

		/// <summary>
		/// Returns the existing item with this id, or adds a new item with only Id and Name set to
		/// the game data and returns it.
		/// </summary>
		public T TryAdd<T>(int itemId, string name) where T : class, IIndexedGameItem, new()
		{
			var item = this.Get<T>(itemId);

			if (item != null)
			{
				return item;
			}

			var newItem = new T() { Id = itemId, Name = name };
			this.Add(newItem);

			return newItem;
		}
	}
}
