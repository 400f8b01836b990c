/*
 * Builds a slot machine model from card and symbol data and then plays spins on it.
 * CreateSlotsData lays out reels and payout lines, picks win lines from the board shape, and fills
 * per-reel chance and expected-value tables on a SlotsData. A spin runs from GetSlotsResult
 * through GetRandomReelIndexes, GetNudgedIndexes and GetPayoutsFromReelPositions to
 * GetResultFromInitialIndexes, which turns final payout lines into rewards. Reel layout uses a
 * Random seeded from the machine's database id, while spins draw on the MersenneTwister passed in.
 * Overlays and the respin and free-spin counters live on the SlotsData and carry from one spin to
 * the next, so the order in which spins are evaluated changes results. Protected virtual hooks
 * with empty bodies mark fixed points where subclasses can add game-specific steps.
 */
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.Slots;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Enums;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using CalvaDex.Shared.Infrastructure.Services;
using CalvaDex.Shared.Infrastructure.Utilities;
using BeltaZo.Domain.Entities;
using BeltaZo.Domain.Utilities;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.ProgJackpot;

namespace BeltaZo.Domain.Services
{
    public class SlotsService
    {
		public float TargetSlotsRTPWidth = .02f;
        public const int BattleSymbolWidth = 230;
        public const int ReelStripSymbolLength = 18;
        public const int DefaultSymbolWidth = 296;
        public const int MediumSymbolWidth = 348;
        public const int WideSymbolWidth = 370;
        public const string MaskingTextureSuffix = "Mask";
        public const string FlatTextureChildName = "TextureFlat";
		public const string CustomReelPrefabDataName = "Custom";
		public const string CustomReelPrefabFileName = "ReelPrefab";
		public const string SlotTexturesFilename = "SlotTextures";
		public const string SlotSoundsFilename = "SlotSounds";
        public const string SlotAtlasFilename = "SlotAtlas";
		public const string CorePathPrefix = "SlotMachines/";

        /// <summary>
        /// Serves both as the opening bet and as the default card cost when CreateSlotsData builds
        /// its data.
        /// </summary>
        public const int MinSlotsBetAmount = 100;
        public const int InitialBetBankSize = 1000;

        public bool ShowAdjacentRowsAtend = false;

        public const int FreeSpinIntroAnimType = 1;
        public const int BonusGameIntroAnimType = 2;
        public const int RegularIntroAnimType = 3;
        public const int BurstAnimType = 4;
        public const int BurstFreeSpinsAnimType = 5;

		public const string BonusGameAnimBool = "BonusGame";
		public const string FreeSpinAnimBool = "FreeSpins";
		public const string BurstAnimBool = "BurstingWild";

        public const int WinTimesMult = 1000;

		public const int BurstDefaultMaxWildMultiplier = 3;

        public const int MaxBurstMultiplier = 5;

        #region Slots Constants
        public const int SlotsNone3D = 0;
        public const int SlotsClassic3D = 1;
        /// <summary>
        /// Scatter-style ids. IsBonusSymbolId treats these four as bonus symbols, which keeps them
        /// spaced apart during reel layout and keeps burst wilds from covering them.
        /// </summary>
        public const int BonusGameSymbolId = 51;
        public const int FreeSpinsSymbolId = 61;
        public const int BurstTriggerSymbolId = 71;
        public const int SingleCreditsSymbolId = 41;
        public const int BurstMachineSpawnSymbolId = 181;
        public const int BurstDefaultSpawnSymbolId = 191;

        /// <summary>
        /// Ids from here up to nine above are win categories. AddNarrowSpecialSymbolsToReels zeroes
        /// their reel amounts because a category has no cells of its own on the reels.
        /// </summary>
        public const int WinCategoryStartId = 1100;

        /// <summary>
        /// Symbol ids at or above this value are skipped when SetupDataFromSlotsSymbolData builds
        /// reel cells, and skipped as payout lines in GetPayoutsFromReelPositions.
        /// </summary>
        public const int SpecialSymbolStart = 2000;

		public const int TransferSymbolId = 2001;
		public const int BurstLargeSymbolId = 2002;
		public const int NudgingAnimationId = 2003;

		public static string TallColumnsData = "";
        
		public const int CustomBonusGameId = 2006;

		public const int CustomFreeSpinSymbolId = 2007;
		public const int ExtraReelsSymbolId = 2008;
		public const int CurrencyTypeSymbolId = 2009;

        public const int ExtraLootSpawnTableId = 2010;

		public const int ComboSymbolId = 2011;

		/// <summary>
		/// Dead symbols span 81 to 99 inclusive, so FullWildPayoutSymbolId (99) also lies in this
		/// range. During line checks, a dead overlay with matches left stands in for the paying
		/// symbol but stops that line from paying.
		/// </summary>
		public const int DeadSymbolStartId = 81;
		public const int DeadSymbolBurstSpawnId = 82;
		public const int DeadInitialSymbolId = 90;
		public const int DeadSymbolEndId = 99;

        /// <summary>
        /// Wild id bands. IsWildSymbol covers 100 up to but not including 900.
        /// GetWildPayoutMultiplier reads the multiplier from the last digit below 300, and from the
        /// id modulo 50 from 300 through 900.
        /// </summary>
        public const int WildStartId = 100;
        public const int WildLowEndId = 300;
        public const int DynamicWildStartId = 200;
        public const int WildEndId = 900;
        
        /// <summary>
        /// Divisors used by GetWildPayoutMultiplier. The low one also caps burst wild upgrades,
        /// since the upgrade loop in AddSymbolsFromBursts stops at multiplier 10.
        /// </summary>
        public const int LowWildPayoutMultiplierMod = 10;

        public const int HighWildPayoutMultiplierMod = 50;

		/// <summary>
		/// Bounds used to clamp the column and row counts of the card and the data before reels and
		/// win lines are built.
		/// </summary>
		public const int MinColumns = 3;

		public const int MaxColumns = 7;

		public const int MinRows = 1;

        public const int MaxRows = 10;

        public const int MinReelHeight = 10;
        /// <summary>
        /// High symbols occupy ids 21 to 29. MaxHigh also bounds the plain symbol range 1 to 29
        /// that reel layout shuffles in first, and the ids 11 to 29 that GetRandomReelIndexes can
        /// line up on winning spins.
        /// </summary>
        public const int MinHigh = 21;
        public const int MaxHigh = 29;

        public const int MaxBonusTypes = 3;

        public const int MaxHighTallTypes = 4;

		public const int BonusItemStartId = 100000;

		public const int OutlineOnlyAnimationType = -1;

		public const int MaxWinLines = 220;

		public const int RespinWildId = 101;

        /// <summary>
        /// Cell heights with special meaning. -1 marks the filler cells above the bottom cell of a
        /// tall symbol, and 200 marks an expanding wild placed by AddSpecialSymbol.
        /// </summary>
        public const int EmptySymbolHeight = -1;
        public const int ExpandingSymbolHeight = 200;

        #region Wild Multipliers
        public const int MinWildMult = 1;
        public const int MaxWildMult = 3;
        /// <summary>
        /// Id of the synthetic payout line that pays a line made only of wilds.
        /// AddBasicSymbolsToReels creates it, and the chance calculations handle it apart from
        /// per-symbol lines.
        /// </summary>
        public const int FullWildPayoutSymbolId = 99;
        public const int SingleWildId = 101;
        public const int DoubleWildId = 102;
        public const int TripleWildId = 103;
        #endregion
        #endregion //slots constants

		public const string SlotsBGDownloadFilename = "SlotsBG.jpg";
		public const string SlotsLobbyImageName = "LobbyButton.png";
		public const string SlotsFreeSpinSymbolIcon = "Symbol61.png";
        public const string PreviewIcon = "LobbyButton2.png";

        #region Asset Filename Constants
        public const string NudgingArrowFilename = "NudgingArrow.png";
		/// <summary>
		/// Lazy cache filled by GetSymbolFilenameSuffixes; every caller receives this same array
		/// instance.
		/// </summary>
		private static string[] _filenameSuffixes = null;
        public const string NudgingArrowObjectNamePrefix = "TextureArrow";
		public const string SlotsWildTextureObjectName = "TextureWildText";
		public const string SlotsFreeSpinBGName = "ScatterBG.jpg";
		public const string SymbolFilenamePrefix = "Symbol";
		public const string SymbolFilenameSuffix = "";
		public const string BonusFrameObjectName = "TextureFrame";
		public const string BonusBackingObjectName = "TextureBG";
		public const string BonusCharacterObjectName = "BonusText";
		public const string BonusCharacterFilename = "Symbol51Character.png";
		public const string BonusFrameFilename = "Symbol51Frame.png";
		public const string BonusBackingFilename = "Symbol51Backing.png";
		public const string OutlinePrefabName = "SlotSymbolOutline";
    	public const string BackgroundTextureFrameFilename = "TextureFrame.png";
		public const string BackgroundTextureFrameObjectName = "TextureFrame";
		public const string SlotsBonusScratchFilename = "BonusScratchBG.png";
		#endregion

		public static string ExcString;

		#region Slots Content Complexity Constants
		/// <summary>
		/// Weights for GetWinLineComplexity. The largest single step between columns dominates,
		/// then the sum of all steps, then how early the line starts bending. A line whose largest
		/// step is 2 scores at least 20000, which GetFinalWinLines uses as its cut-off when
		/// counting lines.
		/// </summary>
		private const int MaxShiftComplexity = 10000;
		private const int ShiftSizeComplexity = 100;
		private const int ShiftCountComplexity = 1;
		#endregion

		public static bool ShowTallAnimationsDirectly(int symbolId)
		{
			return symbolId == FreeSpinsSymbolId || symbolId == BonusGameSymbolId;
		}
		/// <summary>
		/// Maps a multiplier onto the wild id band; multiplier 2 gives Symbol102Text.png.
		/// </summary>
		public static string GetSlotsWildTextureFilename(int multiplier)
		{
			int tempIndex = 100 + multiplier;
			return SymbolFilenamePrefix + tempIndex + "Text.png";
		}

		/// <summary>
		/// Reward types paid by matching symbols along win lines or by single-symbol counts. The
		/// scatter-style types from IsBonusType take a separate path in
		/// GetPayoutsFromReelPositions.
		/// </summary>
		public static bool IsBasePayoutRewardType(RewardType rtype)
		{
			return rtype == RewardType.Credits || rtype == RewardType.Currency || rtype == RewardType.Damage;
		}

		/// <summary>
		/// Joins the per-version folder, the name from GetSlotsSymbolTextureFilename and a .png
		/// extension. Version 3, symbol 12, height 1 and suffix Frame give
		/// slots/version3/Symbol12Frame.png.
		/// </summary>
		public static string GetSlotsSymbolTextureURL(int versionId, int symbolId, int height, string symbolSuffix, int width = 1)
		{
			return GetSlotsDownloadPathPrefix(versionId) + GetSlotsSymbolTextureFilename(symbolId, height, symbolSuffix, width) + ".png";
		}

		/// <summary>
		/// Reads a payout multiplier out of a wild id. An id outside 100 to 900, or one whose
		/// remainder is zero, yields 1. Examples: 103 gives 3, 110 gives 1, 352 gives 2.
		/// </summary>
		public static int GetWildPayoutMultiplier(int symbolId)
		{
			int mult = 1;
			if (symbolId >= WildStartId && symbolId < WildLowEndId)
			{
				mult = Math.Max(1, symbolId % LowWildPayoutMultiplierMod);
			}
			else if (symbolId >= WildLowEndId && symbolId <= WildEndId)
			{
				mult = Math.Max(1, symbolId % HighWildPayoutMultiplierMod);
			}
			else
			{
				mult = 1;
			}

			return mult;
		}

		/// <summary>
		/// Builds a symbol texture name without extension. A null suffix, or one equal to Symbol,
		/// is treated as empty, and a width below 1 as 1. Multi-width symbols get a size tag:
		/// symbol 12, suffix Frame, width 2, height 3 gives Symbol12Frame_2x3. Single-width symbols
		/// get Tall when their height exceeds 1, giving Symbol12TallFrame.
		/// </summary>
		public static string GetSlotsSymbolTextureFilename(int symbolId, int height, string symbolSuffix, int width = 1)
		{
			if (symbolSuffix == null)
			{
				symbolSuffix = "";
			}
			if (symbolSuffix == SymbolFilenamePrefix)
			{
				symbolSuffix = "";
			}

			if (width < 1)
			{
				width = 1;
			}
			// Single-width pay table art has no tall form, so height is forced to 1 and the Tall
			// marker is not added.
			if (symbolSuffix == SlotsImageLayer.PayTable.ToString() && width <= 1)
			{
				height = 1;
			}

			if (width > 1)
			{
				return SymbolFilenamePrefix + symbolId + symbolSuffix + "_" + width + "x" + height;
			}
			else
				return SymbolFilenamePrefix + symbolId + (height > 1 ? "Tall" : "") + symbolSuffix;
		}

		public static bool IsTallBonus(SlotsBonus bonus)
		{
			return bonus == SlotsBonus.TallWild || bonus == SlotsBonus.RespinTallHigh || bonus == SlotsBonus.RespinTallWild;
		}

		public static bool IsCustomAnimation(SlotsAnimationType atype)
		{
			// Relies on the enum member name: any animation type whose name contains Custom counts
			// as custom. SetOneReelSymbolAnimations then uses per-symbol prefab names for it.
			return atype.ToString().IndexOf(CustomReelPrefabDataName) >= 0;
		}

		/// <summary>
		/// A null or empty suffix gives just Texture; Frame gives TextureFrame.
		/// </summary>
		public static string GetObjectNameFromSuffix(string suffixType)
		{
			if (string.IsNullOrEmpty(suffixType))
			{
				suffixType = "";
			}
			return "Texture" + suffixType;
		}

		public static string[] GetSymbolFilenameSuffixes()
		{
			if (_filenameSuffixes != null)
			{
				return _filenameSuffixes;
			}
			else
			{
				_filenameSuffixes = new string[] {"", SlotsImageLayer.Frame.ToString(), SlotsImageLayer.Backing.ToString(), SlotsImageLayer.Character.ToString() };
				return _filenameSuffixes;
			}
		}

		public static string GetSlotsDownloadPathPrefix(int versionId)
		{
			return "slots/version" + versionId + "/";
		}

		/// <summary>
		/// Returns an empty string for null or empty input. The extension is added only when .mp3
		/// appears nowhere in the name, so click becomes slots/Audio/click.mp3 and click.mp3 is
		/// kept as it is.
		/// </summary>
		public static string GetSlotsAudioPath(string filename)
		{
			string returnValue = "";
			if (string.IsNullOrEmpty(filename))
			{
				returnValue = "";
			}
			else
			{
				if (filename.IndexOf(".mp3") < 0)
				{
					filename = filename + ".mp3";
				}
                returnValue = "slots/Audio/" + filename;
			}
			

			return returnValue;
		}

		/// <summary>
		/// True for the free-spin scatter and for the high symbol ids 21 to 29.
		/// </summary>
		public static bool IsHighAnimationSymbol(int symbol)
		{
			return symbol == FreeSpinsSymbolId || (symbol >= MinHigh && symbol <= MaxHigh);
		}

		/// <summary>
		/// Parses the text after the last underscore of the enum name, so Generic_Low_1 gives 1.
		/// int.TryParse sets its output to 0 on failure, so a name with no numeric tail returns 0,
		/// not the initial 1. AddSymbolsFromBursts raises values below 1 itself.
		/// </summary>
		public static int GetAnimationTypeIndex(SlotsAnimationType animType)
		{
			string tempStr = animType.ToString().Substring(animType.ToString().LastIndexOf("_") + 1);
			int retVal = 1;
			int.TryParse(tempStr, out retVal);
			return retVal;
		}

		/// <summary>
		/// Turns an animation enum name into a prefab name by splitting on underscores. Fewer than
		/// two parts gives SlotSymbolGeneric, and a first part of BurstingLarge maps to
		/// BurstingEffectLarge plus the second part. A leading underscore, or one of Sticky,
		/// Respin, Slot, Transfer, Big or Bursting, becomes the prefix with the second part as
		/// body. Any other first part is the body under prefix Slot. Examples: Generic_Low_1 at
		/// height 2 gives SlotSymbolTallGeneric; Sticky_Wild_2 at height 1 gives StickySymbolWild.
		/// </summary>
		public static string GetAnimationPrefabName(SlotsAnimationType animType, int height, int width)
		{
            // Sizes below 1 count as 1, so a filler cell with height -1 is named like a
            // single-height symbol.
            if (width < 1) width = 1;
			if (height < 1) height = 1;
			string prefix = "Slot";
			string typeString = animType.ToString();
			string[] split = typeString.Split(new char[] { '_' });
			if (split.Length < 2)
			{
				return "SlotSymbolGeneric";
			}
			else
			{
				string tallPart = split[0];

				if (tallPart == "BurstingLarge")
				{
					return "BurstingEffectLarge" + split[1];
				}
                else
				{
					if (string.IsNullOrEmpty(tallPart))
					{
						prefix = "Slot";
						tallPart = split[1];
					}
					else if (tallPart == "Sticky" || tallPart == "Respin" || tallPart == "Slot" || tallPart == "Transfer" || tallPart == "Big" || tallPart == "Bursting")
					{
						prefix = tallPart;
						tallPart = split[1];
					}
					// Big symbols larger than one cell in both directions get a sized name:
					// Big_Chest with width 2 and height 2 gives BigSymbolChest_2x2.
					if (width > 1 && height > 1 && prefix == "Big")
					{
						return "BigSymbol" + tallPart + "_" + width + "x" + height;
					}
					// Tall is added once; a body that already contains Tall is left alone.
					if (height > 1 && tallPart.IndexOf("Tall") < 0)
					{
						tallPart = "Tall" + tallPart;
					}
					return prefix + SymbolFilenamePrefix + tallPart;
				}
			}
		}

		/// <summary>
		/// Half-open range 100 to 899; the dynamic wild ids from 200 fall inside it as well.
		/// </summary>
		public static bool IsWildSymbol(int symbol)
		{
			return symbol >= WildStartId && symbol < WildEndId;
		}
        public static bool IsDeadSymbol(int symbol)
        {
            return (symbol >= DeadSymbolStartId && symbol <= DeadSymbolEndId);
        }

        /// <summary>
        /// The four scatter-style ids. Reel layout keeps them apart, and bursts leave cells showing
        /// them uncovered.
        /// </summary>
        public static bool IsBonusSymbolId(int symbol)
        {
            return symbol == BonusGameSymbolId || symbol == FreeSpinsSymbolId || symbol == BurstTriggerSymbolId || symbol == SingleCreditsSymbolId;
        }

        public static bool IsAlwaysAnimatedSymbol(int symbol)
        {
            return symbol == BonusGameSymbolId;
        }

        /// <summary>
        /// True only for a cell whose symbol data is taller than one cell and carries Nudging.
        /// GetNudgedIndexes uses it to find the visible cells that belong to a nudging tall symbol.
        /// </summary>
        public static bool IsNudgingSymbol(SlotsData data, SlotsSymbolCell cell)
        {
            if (cell != null && cell.SymbolData != null && cell.SymbolData.Height > 1 && cell.SymbolData.HasEnhancement(SlotsEnhancement.Nudging))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsNudgeBonus(SlotsBonus bonus)
        {
            return bonus == SlotsBonus.TallWild;
        }
        
		/// <summary>
		/// Hook that CreateSlotsData runs right after constructing the SlotsData and before win
		/// lines, reels and chance tables are built. Changes made here are seen by every later
		/// step.
		/// </summary>
		public virtual void SetupGameSpecificData(User user, Game Game, SlotsData data, SlotsVersion version, MersenneTwister random)
		{
		}

		/// <summary>
		/// Builds the full machine model for one card. Steps must run in this order: win lines
		/// before their row buckets, reels before indexes and animations, reel totals and wild
		/// chances before the overall single-reel chances, and cumulative EV multipliers before
		/// expected values. The card's board size is clamped in place, so the caller's card object
		/// changes.
		/// </summary>
		public SlotsData CreateSlotsData(Game game, User user, ScratchCardData card, SlotsVersion version, MersenneTwister random, bool isFreeSpins = false)
		{
			// Without a card there is nothing to size the board from. A minimal model with the
			// default bet, reel prefab and pattern is returned, and none of the tables below are
			// built.
			if (card == null)
			{
				return new SlotsData(user, game, random, MinSlotsBetAmount, MinSlotsBetAmount, "Dozer111", "1 1 1", null, null);
			}
			int cardTypeId = (int)card.CardType;

			// A missing version is replaced by a blank one carrying the card type, so the
			// version-dependent steps below still receive an object.
			if (version == null)
			{
				version = new SlotsVersion();
				version.CardType = card.CardType;
			}

			// Columns are kept within 3 to 7 and rows at 1 or more; rows get only a lower bound
			// here.
			if (card.BoardColumns < MinColumns)
				card.BoardColumns = MinColumns;
			if (card.BoardColumns > MaxColumns)
				card.BoardColumns = MaxColumns;
			if (card.BoardRows < MinRows)
				card.BoardRows = MinRows;


			if (card.PayoutLines == null)
			{
				card.PayoutLines = new List<SlotsPayoutLine>();
			}


			int betAmount = MinSlotsBetAmount;
			long cardCost = MinSlotsBetAmount;
			string reelPrefab = "Dozer111";
			string boardPattern = "1 1 1";
			CardTypes cardType = CardTypes.SlotsYesFreeSpins;
			List<RewardEntry> chestRewards = card.ChestRewards;

			if (card != null)
			{
				cardCost = card.CardCost;
				cardType = card.CardType;
            }
			// The bet starts at the minimum, and the card cost is what RescalePayouts scales
			// payouts against at the end.
			SlotsData data = new SlotsData(user, game, random, betAmount, cardCost, reelPrefab, boardPattern, version, chestRewards);
			data.IsFreeSpins = isFreeSpins;

			SetupGameSpecificData(user, game, data, version, random);

			data.CurrentBetAmount = betAmount;

			data.StartPayoutLines = new List<SlotsPayoutLine>();

            // Becomes 1 plus the card's jackpot RTP when the user has no progressive jackpot
            // status for this version yet; JackpotRTP 0.05 gives 1.05. Otherwise it stays 1.
            double rtpMult = 1;
            if (user != null)
            {
                var existingStatus = user.GetSlotsProgressiveJackpotStatus(version.Id);
                if (existingStatus == null && card.JackpotRTP > 0)
                {
                    rtpMult = (1 + card.JackpotRTP);
                }
            }
            
			// Clearing the payout lines makes the check below run SetupDataFromSlotsSymbolData,
			// which rebuilds the reels and payout lines from the symbol data.
			data.PayoutLines = null;

			// Win lines come from the board shape alone and are then grouped by the row they start
			// on in column 0. GetPayoutsFromReelPositions walks only the groups for rows whose
			// first-column symbol can start a match. A line with a missing or out-of-range first
			// row is placed in no group.
			data.WinLines = GetWinLines(data, data.LineAmountScale);
			data.RowWinLines = new List<SlotsWinLine>[data.GetColumnHeight(0)];
			for (int i = 0; i < data.RowWinLines.Length; i++)
			{
				data.RowWinLines[i] = new List<SlotsWinLine>();
			}
			if (data.WinLines != null)
			{
				foreach (SlotsWinLine wl in data.WinLines)
				{
					if (wl.WinRows == null || wl.WinRows.Length < 1 || wl.WinRows[0] < 0 || wl.WinRows[0] >= data.GetColumnHeight(0))
					{
						continue;
					}
					data.RowWinLines[wl.WinRows[0]].Add(wl);
				}
			}
			
			if (data.PayoutLines == null)
			{
				SetupDataFromSlotsSymbolData(data);
			}
			// Indexes are assigned once the reels exist, because forced spins and single-symbol
			// payouts locate cells through ReelSymbolIndex.
			SetReelSymbolIndexes(data);
			SetReelSymbolAnimations(data, version);
			// Statistics chain: per-reel totals, spins per reel, wild chances, scatter chances,
			// then per-line single-reel and cumulative chances, EV multipliers and finally
			// expected values. Each step reads values stored by the ones before it.
			CalculateSingleReelFullTotals(data);
			CalculateSpinsPerReel(data);
			CalculateWildChances(data);
			CalculateFreeSpinChances(data);
			CalculateBonusWindowChances(data);
			CalculateSingleReelNoWildChances(data);
			CalculateSingleReelOverallChances(data);
			CalculatePayoutLineCumulativeWinChances(data);
			CalculatePayoutLineCumulativeEVMultipliers(data);
			CalculatePayoutLineExpectedValues(data);

			// Return per spin relative to the bet: per-line EV times the number of lines, plus EV
			// from single-symbol wins, divided by the bet. Per-line EV 2, 20 lines, single EV 10
			// and bet 100 give (40 + 10) / 100 = 0.5.
			double overallEV = data.GetOverallExpectedValuePerLine(RewardType.Credits);
			double singleEV = data.GetEVFromSingleWins();
			// do one EV per line from overall, add once
			int tempWLSize = 1;
			if (data.WinLines.Count > 0) {
				tempWLSize = data.WinLines.Count;
			}
			double spinEV = ((overallEV * tempWLSize) + singleEV) / data.CurrentBetAmount;

			double overallEVFromBonus = data.GetOverallFreeSpinChance();
			// Free spins are treated as a geometric series of extra spins: a free-spin chance of
			// 0.2 multiplies the EV by 1 / 0.8 = 1.25. A chance of 1 or more would make the factor
			// infinite or negative, so it is skipped.
			if (overallEVFromBonus < 1)
			{
				spinEV *= 1.0 / (1.0 - overallEVFromBonus);
			}

			data.BonusReel = GenerateBonusReelSymbols(data, card, random);

			// Reels that are missing or empty keep start index 0.
			if (data.CurrReelIndexes == null)
			{
				data.CurrReelIndexes = new int[data.Columns];
				for (int i = 0; i < data.Columns; i++)
				{
					if (data.Reels != null && data.Reels.Length > i && data.Reels[i] != null
						&& data.Reels[i].Count > 0)
					{
						//start game in random spots, if there is no regular spin to land it.
						data.CurrReelIndexes[i] = random.Next() % data.Reels[i].Count;
					}
				}
			}

			// Payouts are rescaled to the current bet and card cost before the initial overlays
			// hook runs, so overrides of PlaceInitialOverlays see the data after that rescale.
			data.RescalePayouts(data.CurrentBetAmount, cardCost);
			PlaceInitialOverlays(user, game, data, random);
			return data;
		}

		public virtual void AfterCreateAllSlotsData(SlotsData data, User user, Game game, MersenneTwister random)
		{
		}

		/// <summary>
		/// Numbers every cell with its position in its reel. Any later insert or removal shifts
		/// positions, so this has to run again after a reel changes.
		/// </summary>
		void SetReelSymbolIndexes(SlotsData data)
		{
			if (data == null || data.Reels == null)
			{
				return;
			}

			foreach (List<SlotsSymbolCell> loop in data.Reels)
			{
				if (loop == null)
				{
					continue;
				}
				for (int j = 0; j < loop.Count; j++)
				{
					loop[j].ReelSymbolIndex = j;
				}
			}
		}

		/// <summary>
		/// Scales credit payouts toward a target RTP. Amounts are converted to units per
		/// BetDivisor, multiplied by target over current, floored at a per-symbol minimum, rounded,
		/// and forced to rise with each extra matching column. They are then converted back to the
		/// bet. Wild and full-wild lines are left alone. Nothing happens when the target is below
		/// 0.1, the divisor below 1, or the bet below the divisor.
		/// </summary>
		void RescalePayoutLineAmounts(SlotsData data, double currentRTP, double targetRTP, double lastOverallRTP)
		{
			if (data == null || data.PayoutLines == null || targetRTP < .1 || data.BetDivisor < 1 || data.CurrentBetAmount < data.BetDivisor)
			{
				return;
			}
			// With target 95, a current RTP below 0.95 is raised to 0.95, which caps the scale
			// factor at 100.
			if (currentRTP < targetRTP / 100.0)
			{
				//avoid causing pay 1,000:1 on payout scaling it out of bounds
				currentRTP = targetRTP / 100.0;
			}
			long mult = data.CurrentBetAmount / data.BetDivisor;
			double targetScale = targetRTP / currentRTP;
			// If the RTP moved by less than 0.01 since the last pass, the factor is pushed 2
			// percent further in its direction: 1.10 becomes 1.122 and 0.90 becomes about 0.882.
			if (lastOverallRTP > 0 && Math.Abs(currentRTP - lastOverallRTP) < .01f)
			{
				double newTargetAdd = 1.02f;
				if (targetScale > 1)
				{
					targetScale *= newTargetAdd;
				}
				else
				{
					targetScale /= newTargetAdd;
				}
			}

			int startCat = 1;
			// Do NOT scale wilds as the normal symbols/wilds adjust proportionally.
			foreach (SlotsPayoutLine pl in data.PayoutLines)
			{
				if (pl.RewardType != RewardType.Credits)
				{
					continue;
				}
				if (pl.SymbolId == FullWildPayoutSymbolId)
				{
					continue;
				}
				if (IsWildSymbol(pl.SymbolId))
				{
					continue;
				}
				// The minimum in units grows with the symbol's tens digit and stops at 5: symbol 7
				// gives 1, symbol 23 gives 3, symbol 61 gives 5.
				int minWin = (pl.SymbolId / 10) + 1;
				if (minWin > 5)
				{
					minWin = 5;
				}
				// Starts at index 1, so the amount for a single symbol at index 0 is not changed.
				for (int i = startCat; i < data.Columns; i++)
				{
					int val = minWin + (i - startCat);
					long currVal = pl.GetWinAmount(i);
					if (currVal < 1)
					{
						continue;
					}
					// Worked example with bet 1000 and divisor 100: amount 500 becomes 50 units,
					// and factor 1.1 gives 55. Being between 26 and 99 it is made even, 54. If the
					// previous column is 30 units it stays 54, and it is stored as 540.
					currVal *= data.BetDivisor;
					currVal /= data.CurrentBetAmount;
					currVal = (long)(currVal * targetScale);

					if (currVal < minWin)
						currVal = minWin;
					// Values of 100 or more are rounded to the nearest ten (137 becomes 140, 145
					// becomes 150). Values from 26 to 99 are rounded down to an even number, and
					// smaller values are kept.
					if (currVal >= 250)
					{
						currVal += 5;
						currVal -= currVal % 10;
					}
					else if (currVal >= 100)
					{
						currVal += 5;
						currVal -= currVal % 10;
					}
					else if (currVal >= 26)
					{
						currVal -= currVal % 2;
					}
					// Each count must pay at least one unit more than the count below it. Because
					// i starts at 1, this block runs for every scaled value.
					if (i > 0)
					{
						long lastVal = pl.GetWinAmount(i - 1);
						lastVal *= data.BetDivisor;
						lastVal /= data.CurrentBetAmount;
						if (currVal < lastVal + 1)
						{
							currVal = lastVal + 1;
						}

						currVal *= data.CurrentBetAmount;
						currVal /= data.BetDivisor;

						pl.SetWinAmount(i, currVal);
					}
				}
			}
		}

		/// <summary>
		/// Reads a space-separated pattern of per-column counts. Missing entries stay 1, and
		/// unparsable ones become 0 because int.TryParse writes 0 on failure. Pattern "3 4 x" on 5
		/// columns gives 3, 4, 0, 1, 1. Zero or fewer columns returns seven zeros.
		/// </summary>
		int[] SetupReelCountsFromPattern(int columns, string pattern)
		{
			if (columns <= 0)
			{
				return new int[MaxColumns];
			}

			int[] retVal = new int[columns];
			for (int i = 0; i < columns; i++)
			{
				retVal[i] = 1;
			}

			if (string.IsNullOrEmpty(pattern))
			{
				return retVal;
			}

			string[] split = pattern.Split(new char[] { ' ' });

			for (int i = 0; i < split.Length && i < retVal.Length; i++)
			{
				string subPattern = split[i];
				int temp = 1;
				int.TryParse(subPattern, out temp);
				retVal[i] = temp;
			}

			return retVal;
		}

		/// <summary>
		/// Builds one display cell per reward of the card's first bonus spot, with SymbolId set to
		/// the reward's list position. Each reward passes through CopyUtils.CopyObject before
		/// scaling. The amount is multiplied by BetDivisor first and then divided by the card cost:
		/// 500 x 100 / 1000 = 50.
		/// </summary>
		public List<SlotsSymbolCell> GenerateBonusReelSymbols(SlotsData data, ScratchCardData card, MersenneTwister random)
		{
			List<SlotsSymbolCell> cells = new List<SlotsSymbolCell>();
			if (data == null || card == null || random == null)
			{
				return cells;
			}
			if (!card.HasBonusSlotsReel())
			{
				return cells;
			}
			var loots = card.BonusSpots[0].BonusSpotRewards;

			for (int i = 0; i < loots.Count; i++)
			{
				RewardEntry reward = loots[i];
				SlotsSymbolCell symCell = new SlotsSymbolCell();
				symCell.Reward = CopyUtils.CopyObject<RewardEntry>(reward);
				var cellLoot = symCell.Reward;
				cellLoot.RewardAmount *= data.BetDivisor;
				cellLoot.RewardAmount /= card.CardCost;
				symCell.SymbolId = i;
				cells.Add(symCell);
			}

			return cells;
		}

		/// <summary>
		/// Lists positions in a reel list where a narrow special symbol may be inserted. Positions
		/// within one column height of either end are not considered. Each remaining position is
		/// tested over a window reaching height cells each side, where height is the column height
		/// minus smallerWidth. A window cell outside the list or on its last entry rejects the
		/// position. When sb is given, each rejection reason is appended to it.
		/// </summary>
		List<int> GetAvailableBonusSymbolSpots(SlotsData data, List<SlotsSymbolCell> cells, int column, SlotsSymbolData symbolData, StringBuilder sb, int smallerWidth = 0)
		{
			List<int> availRows = new List<int>();
			if (data == null || cells == null || data.Rows <= 1 || symbolData == null)
			{
				return availRows;
			}

			int bonusSymbolId = symbolData.SymbolId;

			// Scatter-style symbols use the full column height as their window.
			if (IsBonusSymbolId(bonusSymbolId))
			{
				smallerWidth = 0;
			}

			// For column height 3 and smallerWidth 1 the window reaches 2 cells each side, and
			// candidates run from index 3 to Count - 4.
			int height = data.GetColumnHeight(column) - smallerWidth;
			int colHeight = data.GetColumnHeight(column);
			bool tallSymbol = false;


			// Every id up to MaxHigh, the low range included, takes the stricter branch below
			// unless it is a bonus id.
			if (bonusSymbolId <= MaxHigh)
			{
				tallSymbol = true;
			}

			for (int cc = 0; cc < cells.Count; cc++)
			{
				bool add = true;
				if (cc < colHeight || cc > cells.Count - colHeight - 1)
				{
					continue;
				}
				for (int ccc = cc - height; ccc <= cc + height; ccc++)
				{
					if (ccc < 0 || ccc >= cells.Count - 1)
					{
						if (sb != null)
						{
							sb.Append("Fail Idx " + cc + "Sym " + cells[cc].SymbolId + " too close to edge\n");
						}
						//to close to top or bottom
						add = false;
						break;
					}
					// Branch for ids up to 29. The cell at the position must differ from the one
					// before it, no bonus symbol may sit within one step, and no expanding wild
					// may sit anywhere in the window.
					if (tallSymbol && !IsBonusSymbolId(bonusSymbolId))
					{
						if (ccc == cc)
						{
							if (ccc < 1)
							{
								if (sb != null)
								{
									sb.Append("Fail Idx " + cc + "Sym " + cells[cc].SymbolId + " tall next to edge\n");
								}
								add = false;
								break;
							}
							else if (cells[ccc].SymbolId == cells[ccc - 1].SymbolId)
							{
								if (sb != null)
								{
									sb.Append("Fail Idx " + cc + "Sym " + cells[cc].SymbolId + " Same as cc-1\n");
								}
								add = false;
								break;
							}
						}
						if (Math.Abs(ccc - cc) < 2 && IsBonusSymbolId(cells[ccc].SymbolId))
						{
							if (sb != null)
							{
								sb.Append("Fail Idx " + cc + "Sym " + cells[cc].SymbolId + " too close to bonus\n");
							}
							add = false;
							break;
						}
						if (cells[ccc].SymbolData != null && cells[ccc].SymbolData.HasEnhancement(SlotsEnhancement.ExpandingWild))
						{
							if (sb != null)
							{
								sb.Append("Fail Idx " + cc + "Sym " + cells[cc].SymbolId + " too close to expanding\n");
							}
							add = false;
							break;
						}
					}
					else
					{
						// Branch for all other symbols. The same symbol may not be adjacent, and
						// the window may hold no stacked, tall, expanding or nudging symbol and no
						// bonus symbol. It may hold no wild at all when a wild is being placed;
						// otherwise no wild may be directly adjacent.
						if (cells[ccc].SymbolId == bonusSymbolId && Math.Abs(ccc - cc) <= 1)
						{
							if (sb != null)
							{
								sb.Append("Fail Idx " + cc + "Sym " + cells[cc].SymbolId + " too close to same symbol\n");
							}
							add = false;
							break;
						}
						if (cells[ccc].SymbolData != null && (cells[ccc].SymbolData.StackSize > 1 ||
																cells[ccc].SymbolData.Height != 1 ||
																(cells[ccc].SymbolData.Enhancement &
																((int)SlotsEnhancement.ExpandingWild | (int)SlotsEnhancement.Nudging)
																													) != 0))
														   
						{
							if (sb != null)
							{
								sb.Append("Fail Idx " + cc + "Sym " + cells[cc].SymbolId + " too special symbol\n");
							}
							add = false;
							break;
						}
						//bonus symbols don't like being next to each other
						if (IsBonusSymbolId(cells[ccc].SymbolId))
						{
							if (sb != null)
							{
								sb.Append("Fail Idx " + cc + "Sym " + cells[cc].SymbolId + " too close to bonus at cc\n");
							}
							add = false;
							break;
						}
						if (IsWildSymbol(cells[ccc].SymbolId) && (IsWildSymbol(bonusSymbolId) || Math.Abs(ccc - cc) <= 1))
						{
							if (sb != null)
							{
								sb.Append("Fail Idx " + cc + "Sym " + cells[cc].SymbolId + " too close to wild\n");
							}
							add = false;
							break;
						}
					}
				}

				if (add)
				{
					availRows.Add(cc);
				}
			}

			return availRows;
		}

		/// <summary>
		/// Chooses the win lines for the board, with the scale clamped to 0.1 to 3. A board of
		/// three height-3 columns followed by height-7 columns gets a dedicated filter. Any other
		/// board starts from lines with steps of at most 1 row, or 2 when fewer than 30 result or
		/// the scale exceeds 1. These are filtered by allowed shifts, thinned when over 220, picked
		/// by complexity, and numbered from 1.
		/// </summary>
		public List<SlotsWinLine> GetWinLines(SlotsData data, float winLineQuantityScale = 1.0f)
		{
            float origScale = winLineQuantityScale;
			if (data == null)
			{
				return new List<SlotsWinLine>();
			}
			if (winLineQuantityScale < .1f)
			{
				winLineQuantityScale = .1f;
			}
			if (winLineQuantityScale > 3)
			{
				winLineQuantityScale = 3;
			}
			int cols = data.Columns;
			int rows = data.Rows;
			CardTypes cardType = data.CardType;
			if (cols < MinColumns)
				cols = MinColumns;
			if (rows < MinRows)
				rows = MinRows;
			if (cols > MaxColumns)
				cols = MaxColumns;

			// Checks that columns 0 to 2 have height 3 and columns 3 to 5 have height 7.
			bool handleAllColumns7 = true;
			for (int i = 0; i < 3; i++)
			{
				if (data.GetColumnHeight(i) != 3)
				{
					handleAllColumns7 = false;
				}
			}
			for (int i = 3; i < 6; i++)
			{
				if (data.GetColumnHeight(i) != 7)
				{
					handleAllColumns7 = false;
				}
			}
			if (handleAllColumns7)
			{
				// Steps as large as the board allows are generated here and then cut down by the
				// filter below.
				IList<SlotsWinLine> allowedWinLines = CreateWinLinesWithSmallShifts(data, data.Columns - 1);
				List<SlotsWinLine> retSevenHeightWinlines = new List<SlotsWinLine>();
				// Despite its name, allowed set to true marks a line to drop. A line is dropped if
				// any step outside the move from column 2 to column 3 exceeds 1, or if it changes
				// row anywhere after column 3. It is also dropped if that move is too far: with 7
				// rows, row 0 may not go to rows 5 or 6, row 1 not to rows 0 or 6, and row 2 not
				// to rows 0 or 1.
				foreach (SlotsWinLine wl in allowedWinLines)
				{
					// exclude lines whose shifts are too rare (bottom to top etc)
					bool allowed = false;
					for (int i = 0; i < cols - 1; i++)
					{
						int diff = Math.Abs(wl.WinRows[i] - wl.WinRows[i + 1]);
						if (i != 2 && diff > 1)
						{
							allowed = true;
						}
						if (i == 2)
						{
							if (wl.WinRows[i] == 0 && (wl.WinRows[i + 1] > data.Rows - 3))
							{
								allowed = true;
							}
							else if (wl.WinRows[i] == 1)
							{
								if (wl.WinRows[i + 1] < 1 || wl.WinRows[i + 1] > (data.Rows - 2))
								{
									allowed = true;
								}
							}
							else if (wl.WinRows[i] == 2)
							{
								if (wl.WinRows[i + 1] < 2)
								{
									allowed = true;
								}
							}
						}
						if (i > 2 && i < cols - 1)
						{
							if (wl.WinRows[i] != wl.WinRows[i + 1])
							{
								allowed = true;
							}
						}
					}
					if (allowed == false)
					{
						retSevenHeightWinlines.Add(wl);
					}
				}
				for (int i = 0; i < retSevenHeightWinlines.Count; i++)
				{
					retSevenHeightWinlines[i].Id = i + 1;
				}
				return retSevenHeightWinlines;
			}
			IList<SlotsWinLine> baseWinLineSet = CreateWinLinesWithSmallShifts(data, 1);
			// Fewer than 30 lines with single-row steps, or a scale above 1, switches to lines
			// with steps of up to 2 rows.
			if (baseWinLineSet.Count < 30 || winLineQuantityScale > 1)
			{
				baseWinLineSet = CreateWinLinesWithSmallShifts(data, 2);
			}
			IList<SlotsWinLine> allowedWinLines2 = GetWinLinesWithAllowedShifts(data, baseWinLineSet);

			int mxWL = MaxWinLines;
			// The scale is reduced in proportion to the base set, not the filtered set: 400 base
			// lines, 300 allowed and scale 1 give 220 / 400 = 0.55.
			if (allowedWinLines2.Count > mxWL)
			{
				winLineQuantityScale *= 1f * mxWL / baseWinLineSet.Count;
			}

			float adjWinLineScale = winLineQuantityScale;

			List<SlotsWinLine> retVal = GetFinalWinLines(data, allowedWinLines2, adjWinLineScale);
            // A selection under 15 lines is redone at twice the normal count; this retry does not
            // use the scale computed above.
            if (retVal != null && retVal.Count < 15)
            {
                //scale up to try and compensate
                retVal = GetFinalWinLines(data, allowedWinLines2, 2.0f);
            }
			for (int i = 0; i < retVal.Count; i++)
			{
				retVal[i].Id = i + 1;
			}

			return retVal;
		}

		protected virtual bool AvoidDoubleWinLineScaleDown()
		{
			return false;
		}

		/// <summary>
		/// Scores how bent a line is. For [1,1,2,2,0] the steps are 0,1,0,2, giving maxShift 2 and
		/// shiftCount 3. Size adds the column index of every step from the first bend on, 2+3+4 =
		/// 9, so the total is 2*10000 + 3*100 + 9 = 20309. A straight line scores 0, and a line
		/// that bends later scores lower than one that bends earlier.
		/// </summary>
		int GetWinLineComplexity(int[] winLine)
		{
			if (winLine == null)
			{
				return 0;
			}
			int maxShift = 0;
			int shiftCount = 0;
			int size = 0;
			for (int i = 1; i < winLine.Length; i++)
			{
				int diff = Math.Abs(winLine[i - 1] - winLine[i]);
				if (diff > maxShift)
				{
					maxShift = diff;
				}
				if (maxShift > 0)
				{
					size += i;
				}
				shiftCount += diff;
			}

			return maxShift * MaxShiftComplexity + shiftCount * ShiftSizeComplexity + size * ShiftCountComplexity;
		}

        /// <summary>
        /// Groups lines into buckets keyed by complexity, each bucket holding one list per starting
        /// row. SortedDictionary keeps keys ascending, so callers reach the straightest lines
        /// first. Lines of the wrong length, or with a first row outside the board, are dropped.
        /// </summary>
        public SortedDictionary<int, SlotsWinLineContainer> GetSortedWinLineDictionary(SlotsData data, IList<SlotsWinLine> startLines)
        {
            SortedDictionary<int, SlotsWinLineContainer> sortedDictionary = new SortedDictionary<int, SlotsWinLineContainer>();

            if (data == null || startLines == null)
            {
                return sortedDictionary;
            }

            // This Sorted Dictionary sorts all lines by complexity, in buckets by where they start at (so equal balance)
            foreach (SlotsWinLine lp_winLine in startLines)
            {
                if (lp_winLine.WinRows == null || lp_winLine.WinRows.Length != data.Columns)
                {
                    continue;
                }

                // just in case, don't allow invalid line rows to be used
                if (lp_winLine.WinRows[0] < 0 || lp_winLine.WinRows[0] >= data.Rows)
                {
                    continue;
                }

                int winLineComplexity = GetWinLineComplexity(lp_winLine.WinRows);

                if (!sortedDictionary.ContainsKey(winLineComplexity))
                {
                    // Create this winLineComplexity bucket if it doesn't exist already
                    sortedDictionary[winLineComplexity] = new SlotsWinLineContainer(data.Rows);
                }

                // Put this line in the proper bucket:
                sortedDictionary[winLineComplexity].Lines[lp_winLine.WinRows[0]].Add(lp_winLine);
            }

            return sortedDictionary;
        }

        /// <summary>
        /// Picks lines from the simplest bucket upward, taking one line per starting row per round.
        /// The target is the number of lines scoring under 20000 (largest step at most 1), raised
        /// to at least the row count, times percentOfNormal and truncated: 40 such lines at 0.5
        /// gives 20. Buckets at 20000 or above are not counted, but can still be drawn from once
        /// simpler buckets run out.
        /// </summary>
        public List<SlotsWinLine> GetFinalWinLines(SlotsData data, IList<SlotsWinLine> startLines, float percentOfNormal)
        {
            List<SlotsWinLine> retVal = new List<SlotsWinLine>();

            if (data == null || startLines == null)
            {
                return retVal;
            }

            SortedDictionary<int, SlotsWinLineContainer> sortedDictionary = GetSortedWinLineDictionary(data, startLines);

            // Count all of our possible lines that aren't too complex
            int numPossibleLines = 0;
            foreach (int winLine in sortedDictionary.Keys)
            {
                if (winLine < 20000)
                {
                    numPossibleLines += sortedDictionary[winLine].GetCount();
                }
            }

            if (numPossibleLines < data.Rows)
            {
                numPossibleLines = data.Rows;
            }

            // Get the final value used for the output lines count:
            int numLinesToGet = (int)(numPossibleLines * percentOfNormal);

            // Fill out the final array of win lines
            // Go over each size in order
            foreach (int winLineSize in sortedDictionary.Keys)
            {
                // If we're done, stop adding more lines
                if (retVal.Count >= numLinesToGet)
                {
                    break;
                }
                // Keep adding lines for as long as needed or we don't add anymore lines
                while (true)
                {
                    if (retVal.Count >= numLinesToGet)
                    {
                        break;
                    }

                    bool addedLine = false;

                    // Taken lines are removed from the bucket lists. The dictionary is built fresh
                    // on every call, so the list passed in is not shortened.
                    SlotsWinLineContainer lSet = sortedDictionary[winLineSize];
                    if (lSet.Lines == null || lSet.Lines.Length != data.Rows)
                    {
                        // something wrong
                        break;
                    }

                    // Each round starts at the middle row and wraps: with 3 rows the order is 1,
                    // 2, 0; with 4 rows it is 2, 3, 0, 1.
                    for (int i = 0; i < data.Rows; i++)
                    {
                        // Start at the middle row (to prefer making more lines start at the center)
                        int rowBeginOffset = (i + data.Rows / 2) % data.Rows;
                        if (lSet.Lines[rowBeginOffset] != null && lSet.Lines[rowBeginOffset].Count > 0)
                        {
                            // Add this win line
                            retVal.Add(lSet.Lines[rowBeginOffset][0]);
                            lSet.Lines[rowBeginOffset].RemoveAt(0);
                            addedLine = true;
                        }
                        if (retVal.Count >= numLinesToGet)
                        {
                            break;
                        }
                    }

                    // No lines were found, so all possible lines of this complexity are used.
                    if (!addedLine)
                    {
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Keeps lines whose per-column steps fit limits derived from the column heights, and whose
        /// end row lies close enough to their start row.
        /// </summary>
        public IList<SlotsWinLine> GetWinLinesWithAllowedShifts(SlotsData data, IList<SlotsWinLine> startLines)
		{
			if (data == null || startLines == null)
			{
				return new List<SlotsWinLine>();
			}
			List<SlotsWinLine> finalLines = new List<SlotsWinLine>();
			int columns = data.Columns;
			int rows = data.Rows;
			// Steps of up to 2 rows either way are allowed, or only 1 when more than 220 lines
			// come in.
			int shiftThreshold = 2;
			// cut down max count when required.
			if (startLines.Count > MaxWinLines)
			{
				shiftThreshold = 1;
			}
			int[] posOff = new int[columns];
			int[] negOff = new int[columns];
			for (int i = 0; i < columns; i++)
			{
				posOff[i] = shiftThreshold;
				negOff[i] = -shiftThreshold;
			}
			// Where the next column is taller, the most negative step shrinks by one (-2 to -1).
			// Where it is shorter, the most positive step shrinks (2 to 1).
			for (int i = 0; i < columns - 1; i++)
			{
				int height = data.GetColumnHeight(i);
				int nextHeight = data.GetColumnHeight(i + 1);
				if (height < nextHeight)
				{
					negOff[i]++;
				}
				if (height > nextHeight)
				{
					posOff[i]--;
				}
			}

			// The end row may differ from the start row by at most the amount the last column is
			// taller than the first. On equal-height boards a line must end on its starting row:
			// [0,1,2,1,0] passes and [0,1,1,1,1] does not. A 3 by 3 board allows a difference of
			// 1.
			int allowedDiff = Math.Max(0, data.GetColumnHeight(data.Columns - 1) - data.GetColumnHeight(0));
            if (data.Rows == 3 && data.Columns == 3)
            {
                allowedDiff = 1;
            }
			foreach (SlotsWinLine wl in startLines)
			{
				int start = wl.WinRows[0];
				int end = wl.WinRows[columns - 1];
				if (Math.Abs(end - start) > allowedDiff)
				{
					continue;
				}
				bool allowed = true;
				for (int i = 0; i < columns - 1; i++)
				{
					int rowCurr = wl.WinRows[i];
					int rowNext = wl.WinRows[i + 1];
					int diff = rowNext - rowCurr;
					if (diff > posOff[i] || diff < negOff[i])
					{
						allowed = false;
						break;
					}
				}
				if (allowed)
				{
					finalLines.Add(wl);
				}
			}
			return finalLines;
		}

		/// <summary>
		/// Enumerates every possible line with CreateAllWinLinesRecursive and keeps those whose
		/// steps between neighbouring columns stay within maxShiftSize. Five columns of height 3
		/// give 243 candidates before filtering.
		/// </summary>
		public IList<SlotsWinLine> CreateWinLinesWithSmallShifts(SlotsData data, int maxShiftSize = 1)
		{
			if (data == null)
			{
				return new List<SlotsWinLine>();
			}
			int columns = data.Columns;
			int rows = data.Rows;
			CardTypes cardType = data.CardType;
			if (columns < MinColumns)
				columns = MinColumns;
			if (rows < MinRows)
				rows = MinRows;
			if (columns > MaxColumns)
				columns = MaxColumns;
			IList<SlotsWinLine> preRemovalTest = CreateAllWinLinesRecursive(data, new List<int>());
			if (preRemovalTest == null)
				return new List<SlotsWinLine>();
			List<SlotsWinLine> finalLines = new List<SlotsWinLine>();

			foreach (SlotsWinLine wl in preRemovalTest)
			{
				if (wl.WinRows == null)
				{
					continue;
				}
				bool allowed = true;
				for (int i = 1; i < wl.WinRows.Length; i++)
				{
					int curr = wl.WinRows[i - 1];
					int next = wl.WinRows[i];
					if (Math.Abs(curr - next) > maxShiftSize)
					{
						allowed = false;
						break;
					}
				}
				if (allowed)
				{
					finalLines.Add(wl);
				}
			}
			return finalLines;
		}

		/// <summary>
		/// Applies SetOneReelSymbolAnimations to every reel cell; nothing is done when no version
		/// is given.
		/// </summary>
		void SetReelSymbolAnimations(SlotsData data, SlotsVersion version)
		{
			if (data == null || data.Reels == null || version == null)
			{
				return;
			}
			for (int i = 0; i < data.Reels.Length; i++)
			{
				for (int j = 0; j < data.Reels[i].Count; j++)
				{
					SlotsSymbolCell cell = data.Reels[i][j];

					SetOneReelSymbolAnimations(data, cell);
				}
			}
		}

		/// <summary>
		/// Derives prefab names and animation indexes for one cell. Win and tall animations use
		/// WinAnim, while sticky, respin, free-spin hit and burst animations all share HitAnim.
		/// Custom animations use per-symbol names such as SlotSymbol12TallWinCustom.
		/// </summary>
		public virtual void SetOneReelSymbolAnimations(SlotsData data, SlotsSymbolCell cell)
		{
			if (data == null || cell == null || cell.SymbolData == null)
			{
				return;
			}

			int artId = cell.GetArtSymbolId(data);

			cell.AnimType = 1;

			// Filler cells get the generic low win animation. This writes to the SymbolData object
			// itself, so every cell holding the same object sees the change.
			if (cell.Height == EmptySymbolHeight)
			{
				cell.SymbolData.WinAnim = SlotsAnimationType.Generic_Low_1;
			}

			string winAnim = GetAnimationPrefabName(cell.SymbolData.WinAnim, cell.Height, cell.Width);
			string hitAnim = GetAnimationPrefabName(cell.SymbolData.HitAnim, cell.Height, cell.Width);
            int hitTypeIndex = GetAnimationTypeIndex(cell.SymbolData.HitAnim);
			string tallPart = "";
			if (cell.SymbolData.Height > 1)
			{
				tallPart = "Tall";
			}
            if (IsCustomAnimation(cell.SymbolData.HitAnim))
            {
				hitAnim = "SlotSymbol" + artId + tallPart + "HitCustom";
            }
            if (IsCustomAnimation(cell.SymbolData.WinAnim))
            {
				winAnim = "SlotSymbol" + artId + tallPart + "WinCustom";
            }

            cell.AnimPrefabName = winAnim;
			cell.AnimType = GetAnimationTypeIndex(cell.SymbolData.WinAnim);
			cell.TallPrefabName = cell.AnimPrefabName;
			cell.TallAnimType = cell.AnimType;
			cell.StickyPrefabName = hitAnim;
			cell.RespinPrefabName = hitAnim;
			cell.FreeSpinHitPrefabName = hitAnim;
			cell.BurstHitPrefabName = hitAnim;
			cell.BurstSpawnPrefabName = hitAnim;

			cell.StickyAnimType = hitTypeIndex;
			cell.RespinAnimType = hitTypeIndex;
			cell.FreeSpinHitAnimType = hitTypeIndex;
			cell.BurstHitAnimType = hitTypeIndex;
			cell.BurstSpawnAnimType = hitTypeIndex;
		}

		/// <summary>
		/// Returns the partner column for transfers. It returns -1 when there is no data, when
		/// transfers are off or of an unknown type, and for the excluded column in Shift mode.
		/// </summary>
		public int GetMirrorColumn(SlotsData data, int column)
		{
			if (data == null || data.TransferType == SlotsTransferType.None)
			{
				return -1;
			}
			else if (data.TransferType == SlotsTransferType.Mirror)
			{
				// Mirror maps column c to Columns - 1 - c. For example, column 4 of 5 maps to 0.
				return data.Columns - 1 - column;
			}
			else if (data.TransferType == SlotsTransferType.Shift)
			{
				// Shift moves a column by half the column count, rounded down. On 4 columns, 0
				// pairs with 2 and 1 with 3. On 5 columns, 0 goes to 2, 1 to 3, 2 to 0 and 4 to 2,
				// while column 3 is excluded.
				if (data.Columns % 2 == 1 && column == (data.Columns + 1) / 2)
				{
					return -1;
				}
				if (column >= data.Columns / 2)
				{
					return column - data.Columns / 2;
				}
				else
				{
					return column + data.Columns / 2;
				}
			}
			return -1;
		}

		/// <summary>
		/// Only columns from (Columns + 1) / 2 on can be end columns, and each is an end when its
		/// partner is a start column. On 5 columns in Mirror mode these are columns 3 and 4, paired
		/// with 1 and 0.
		/// </summary>
		public bool IsTransferEndColumn(SlotsData data, int[] reelIndexes, int currentReel)
		{
			if (data == null || currentReel < (data.Columns + 1) / 2)
			{
				return false;
			}
			return IsTransferStartColumn(data, reelIndexes, GetMirrorColumn(data, currentReel));
		}
		
		/// <summary>
		/// A start column shows TransferSwaps on every visible cell; the visible window wraps
		/// around the end of the reel.
		/// </summary>
		public bool IsTransferStartColumn(SlotsData data, int[] reelIndexes, int currentReel)
		{
			if (data == null || data.TransferType == SlotsTransferType.None || reelIndexes == null || reelIndexes.Length != data.Columns || currentReel < 0 || currentReel >= reelIndexes.Length || data.Reels == null || data.Reels[currentReel] == null || data.Reels[currentReel].Count < 1)
			{
				return false;
			}
			int index = reelIndexes[currentReel] % data.Reels[currentReel].Count;
			bool allTransfer = true;
			for (int i = 0; i < data.GetColumnHeight(currentReel); i++)
			{
				int pos = (index + i) % data.Reels[currentReel].Count;
				SlotsSymbolCell cell = data.Reels[currentReel][pos];
				if (cell.SymbolData == null || !cell.SymbolData.HasEnhancement(SlotsEnhancement.TransferSwaps))
				{
					allTransfer = false;
				}
			}
			return allTransfer;
		}

		/// <summary>
		/// Depth-first enumeration: each call appends every row of the next column to the partial
		/// line and recurses until the line has one row per column. The line count is the product
		/// of the column heights, 27 for three columns of height 3. Lines come out in order
		/// [0,0,0], [0,0,1] through [2,2,2].
		/// </summary>
		public IList<SlotsWinLine> CreateAllWinLinesRecursive(SlotsData data, IList<int> currentLine)
		{
			if (data == null)
			{
				return new List<SlotsWinLine>();
			}
			int columns = data.Columns;
			int rows = data.Rows;

			if (columns < MinColumns)
				columns = MinColumns;
			if (rows < MinRows)
				rows = MinRows;
			if (columns > MaxColumns)
				columns = MaxColumns;
			if (currentLine == null)
				currentLine = new List<int>();

			List<SlotsWinLine> retVal = new List<SlotsWinLine>();

			int endOffset = data.GetColumnHeight(currentLine.Count);
			for (int i = 0; i < endOffset; i++)
			{
				List<int> newLine = new List<int>(currentLine);
				newLine.Add(i);

				if (newLine.Count >= columns)
				{
					SlotsWinLine outLine = new SlotsWinLine(columns, rows);
					outLine.WinRows = new int[columns];
					for (int j = 0; j < columns; j++)
					{
						outLine.WinRows[j] = newLine[j];
					}

					retVal.Add(outLine);
				}
				else
				{
					IList<SlotsWinLine> newLines = CreateAllWinLinesRecursive(data, newLine);
					if (newLines != null)
					{
						foreach( SlotsWinLine foundLine in newLines)
						{
							retVal.Add(foundLine);
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Number of leading reels that GetRandomReelIndexes steers toward a matching symbol on a
		/// winning spin.
		/// </summary>
		protected virtual int GetWinnerMaxWidth()
		{
			return 3;
		}
		
		/// <summary>
		/// Strips cells flagged ExtraSymbol from the end of each reel, stopping at the first cell
		/// from the end that is not flagged. AddSpecialSymbol appends such cells when asked to
		/// insert at or past the end of a reel.
		/// </summary>
		public virtual void RemoveExtraReelSymbols(SlotsData data)
		{
			if (data == null || data.Reels == null)
				return;
			for (int i = 0; i < data.Reels.Length; i++)
			{
				List<SlotsSymbolCell> reel = data.Reels[i];
				if (reel == null)
					continue;
				while (true)
				{
					if (reel.Count < 1)
					{
						break;
					}
					var sym = reel[reel.Count - 1];
					if (sym == null || !sym.ExtraSymbol)
					{
						break;
					}
					reel.Remove(sym);
				}
			}
		}

		/// <summary>
		/// Chooses a stop index per reel, returning null on missing inputs or any empty reel. On a
		/// winning spin the first reels are turned so a chosen symbol or wild lands on one shared
		/// row. Forced modes then place a free-spin, bonus or burst symbol on up to three reels.
		/// </summary>
		public virtual int[] GetRandomReelIndexes(User user, Game game, SlotsData data, MersenneTwister random,
			bool isWinner, bool forceFreeSpins = false, bool forceBonus = false, bool forceMachineBurst = false)
		{
			if (user == null || game == null || data == null || data.Reels == null || random == null)
			{
				return null;
			}

			int[] indexes = new int[data.Columns];
			for (int i = 0; i < data.Columns; i++)
			{
				if (data.Reels.Length <= i || data.Reels[i] == null || data.Reels[i].Count < 1)
				{
					return null;
				}

				// Draws one to three times and keeps the last draw, since MaxColumns - 4 is 3; the
				// extra draws only advance the generator.
				int randomTimes = 1 + random.Next() % (MaxColumns - 4);
				for (int n = 0; n < randomTimes; n++)
				{
					indexes[i] = random.Next() % data.Reels[i].Count;
				}
			}

			if (isWinner)
			{
				// The smallest height among the steered reels, capped at 7, bounds the shared
				// landing row.
				int minHeight = 7;
				int reelsToBuff = GetWinnerMaxWidth();
				for (int i = 0; i < reelsToBuff; i++)
				{
					if (data.GetColumnHeight(i) < minHeight)
					{
						minHeight = data.GetColumnHeight(i);
					}
				}
				int artLoot = 0;
				List<int> possibleShowingBuffSymbols = new List<int>();
				// Candidates are the ids 11 to 29 that exist in this machine's symbol data; one is
				// drawn and used on every steered reel.
				for (int i = 11; i <= MaxHigh; i++)
				{
					int possibleArt = i;
					SlotsSymbolData sd = data.GetSymbolDataById(possibleArt);
					if (sd != null)
					{
						possibleShowingBuffSymbols.Add(possibleArt);
					}
				}
				if (possibleShowingBuffSymbols.Count > 0)
				{
					artLoot = possibleShowingBuffSymbols[random.Next() % possibleShowingBuffSymbols.Count];
				}

				// The landing row is drawn from 0 to min(3, minHeight) - 1 and shared by all
				// steered reels, so their symbols line up on one row.
				int possibleOffset = 0;
				if (minHeight > 0)
				{
					possibleOffset = random.Next() % Math.Min(3, minHeight);
				}
				for (int i = 0; i < reelsToBuff && i < data.Columns; i++)
				{
					List<int> possibleArtsToShow = new List<int>();

					int possibleWildIndex = 0;
					for (int j = 0; j < data.Reels[i].Count; j++)
					{
						SlotsSymbolCell cell = data.Reels[i][j];

						if (cell.SymbolId == artLoot)
						{
							possibleArtsToShow.Add(j);
							continue;
						}
						if (!IsWildSymbol(cell.SymbolId))
							continue;
						// Operator precedence groups this as (plain 1x1 single-stack unenhanced
						// wild) or (no wild picked yet), so the first wild met on a reel is taken
						// whatever its shape.
						if (cell.SymbolData.Width == 1 && cell.SymbolData.Height == 1 &&
							cell.SymbolData.StackSize == 1 && cell.SymbolData.Enhancement == 0 || possibleWildIndex == 0)
						{
							possibleArtsToShow.Add(j);
							possibleWildIndex++;
						}
					}
					if (possibleArtsToShow.Count <= 0)
					{
						continue;
					}

					// Subtracting the offset puts the chosen cell on row possibleOffset, and
					// ModdedIntValue wraps the result into the reel.
					int newIndex = possibleArtsToShow[random.Next() % possibleArtsToShow.Count];
					indexes[i] = MathUtils.ModdedIntValue(newIndex - possibleOffset, data.Reels[i].Count);
				}
			}

			int artId = 0;
			if (forceFreeSpins)
			{
				artId = FreeSpinsSymbolId;
			}
			// When both are requested the bonus symbol wins, because it is assigned last. A
			// machine burst request overrides both if any symbol carries Burst.
			if (forceBonus)
			{
				artId = BonusGameSymbolId;
			}
            if (forceMachineBurst)
            {
                if (data.SymbolData != null)
                {
                    foreach (SlotsSymbolData sym in data.SymbolData)
                    {
						if (sym.HasEnhancement(SlotsEnhancement.Burst))
                        {
                            artId = sym.SymbolId;
                            break;
                        }
                    }
                }
            }
            // Forced placement walks the reels from the left and stops once three reels are set;
            // each chosen index puts the symbol on the top row. ReelSymbolIndex must be current
            // for the symbol to land there.
            if (artId > 0)
			{
				int numForced = 0;
				for (int i = 0; i < data.Columns; i++)
				{
					if (numForced >= 3)
					{
						break;
					}
					List<int> possibleArtsToShow = new List<int>();

					if (data.Reels[i] == null || data.Reels[i].Count < 1)
					{
						continue;
					}
					foreach (SlotsSymbolCell cell in data.Reels[i])
					{

						if (cell.SymbolId == artId)
						{
							if (forceMachineBurst)
							{
								if (cell.SymbolData != null && cell.SymbolData.HasEnhancement(SlotsEnhancement.Burst))
								{
									possibleArtsToShow.Add(cell.ReelSymbolIndex);
								}
							}
							else
							{
								possibleArtsToShow.Add(cell.ReelSymbolIndex);
							}
						}
					}
					if (possibleArtsToShow.Count > 0)
					{
						indexes[i] = possibleArtsToShow[random.Next() % possibleArtsToShow.Count];
						numForced++;
					}
				}
			}
			return indexes;
		}

		/// <summary>
		/// Returns how many cells each reel moves before stopping. Distances accumulate, so each
		/// reel stops after the one before it. Missing inputs yield seven defaults: 21, 26, and so
		/// on up to 51.
		/// </summary>
		public virtual int[] GetReelSpinDistances(SlotsData data, MersenneTwister random)
		{
			if (data == null || random == null || data.Reels == null)
			{
				int[] retReels = new int[MaxColumns];
				for (int i = 0; i < retReels.Length; i++)
				{
					retReels[i] = MinHigh + 5 * i;
				}
				return retReels;
			}

			int[] reels = new int[data.Reels.Length];
			int currDist = 0;
			for (int j = 0; j < data.Reels.Length; j++)
			{
				// Reels with fewer than 3 cells keep distance 0 and do not add to the running
				// total.
				if (data.Reels[j] == null || data.Reels[j].Count < MinColumns)
				{
					continue;
				}
				int minMove = j == 0 ? data.FirstReelMinDistance : data.LaterReelMinDistance;
				int maxMove = j == 0 ? data.FirstReelMaxDistance : data.LaterReelMaxDistance;
				// Floors: the first reel moves at least 4 with a range spanning at least 2 more;
				// later reels move at least 2 with a range of at least 1 more.
				if (j == 0 && minMove < 4)
					minMove = 4;
				if (j > 0 && minMove < 2)
					minMove = 2;

				if (j == 0 && maxMove < (minMove + 2))
					maxMove = minMove + 2;
				if (j > 0 && maxMove < minMove + 1)
					maxMove = minMove + 1;

				// During a respin the first reel's range is halved when both bounds are 8 or more,
				// so 8 to 12 becomes 4 to 6.
				if (j == 0 && data.InRespin && minMove >= 8 && maxMove >= 8)
				{
					minMove /= 2;
					maxMove /= 2;
				}

				// A backwards first reel in RandomAll mode gets one more cell of range.
				if (data.HasBackwardsReel(j) && data.RandomSpin == SlotsRandomSpinMode.RandomAll && j == 0)
				{
					maxMove++;
				}

				int linkedCounts = 0;
				if (data.LinkedReels != null)
				{
					for (int l = 0; l < data.LinkedReels.Length; l++)
					{
						if (data.LinkedReels[l] > 0)
						{
							linkedCounts++;
						}
					}
				}
				// With more than one linked reel flag set, every reel moves further by the
				// later-reel distances. The first reel adds the later minimum to both of its
				// bounds.
				if (linkedCounts > 1)
				{
					if (j == 0)
					{
						minMove += data.LaterReelMinDistance;
						maxMove += data.LaterReelMinDistance;
					}
					else
					{
						minMove += data.LaterReelMinDistance;
						maxMove += data.LaterReelMaxDistance;
					}
				}

				// Worked example with the first reel at 4 to 6 and later reels at 2 to 3: reel 0
				// stops between 4 and 6, say 5, and reel 1 then between 7 and 8. Each start is
				// first raised to GetMinSpinResetDistance when that is larger.
				int temp = currDist + minMove;
				int madePossible = data.GetMinSpinResetDistance(j);
				if (temp < madePossible)
				{
					temp = madePossible;
				}
				temp += random.Next() % ((maxMove - minMove) + 1);
				currDist = temp;
				reels[j] = temp;
			}
			return reels;
		}

		/// <summary>
		/// Makes linked reels share a stop index, changing the array in place and returning it. A
		/// reel linked to the one before copies that reel's index; an unlinked reel is shifted by
		/// however much the previous reel's index changed. With LinkedReels [1,1,0] and indexes
		/// [5,9,2], reel 1 becomes 5 and reel 2 becomes 2 + (5 - 9), wrapped into its reel.
		/// </summary>
		public int[] FixLinkedIndexes(SlotsData data, int[] indexes)
		{
			if (data == null || indexes == null || data.Reels == null || data.Reels.Length != data.Columns
				|| indexes.Length != data.Reels.Length)
			{
				return indexes;
			}
			for (int i = 0; i < data.Reels.Length; i++)
			{
				if (data.Reels[i] == null || data.Reels[i].Count < 1)
				{
					return indexes;
				}
			}
			if (data.LinkedReels == null || data.LinkedReels.Length != data.Reels.Length)
			{
				return indexes;
			}

			int[] origIndexes = new int[data.Columns];
			for (int i = 0; i < data.Columns; i++)
			{
				origIndexes[i] = indexes[i];
			}
			for (int i = 1; i < data.Columns; i++)
			{
				if (data.LinkedReels[i] == 0 || data.LinkedReels[i] != data.LinkedReels[i - 1])
				{
					int sourceOrigIndex = origIndexes[i - 1];
					int sourceIndex = indexes[i - 1];

					indexes[i] = MathUtils.ModdedIntValue(origIndexes[i] +
																(sourceIndex - sourceOrigIndex), data.Reels[i].Count);
				}
				else
				{
					indexes[i] = indexes[i - 1];
				}
			}

			return indexes;
		}

		/// <summary>
		/// Returns a copy of the indexes with reels shifted around partly visible nudging tall
		/// symbols. Nothing moves when nudging is off, the board has one row, or the machine has
		/// respins. Linked reels are skipped.
		/// </summary>
		public virtual int[] GetNudgedIndexes(SlotsData data, int[] initialIndexes)
		{
			if (data == null || initialIndexes == null || data.Reels == null)
			{
				return null;
			}
			int[] retVal = new int[initialIndexes.Length];
			for (int i = 0; i < initialIndexes.Length; i++)
			{
				retVal[i] = initialIndexes[i];
			}
			if (!data.Nudging || data.Rows <= 1 || data.HasRespin)
			{
				// don't allow nudging on respins or 1-row games
				return retVal;
			}
			for (int i = 0; i < initialIndexes.Length; i++)
			{
				if (data.Reels[i] == null || data.Reels[i].Count < 1)
				{
					continue;
				}

				if (data.IsLinkedReel(i))
				{
					continue;
				}

				SlotsSymbolCell[] cells = new SlotsSymbolCell[data.GetColumnHeight(i)];

				int currInd = initialIndexes[i];
				int totInd = data.Reels[i].Count;
				int normSymbols = 0;
				int tallSymbols = 0;
				for (int j = 0; j < data.GetColumnHeight(i); j++)
				{
					int index = MathUtils.ModdedIntValue(currInd + j, totInd);

					SlotsSymbolCell cell = data.Reels[i][index];
					cells[j] = cell;
					if (!IsNudgingSymbol(data, cell))
					{
						normSymbols++;
					}
					else
					{
						tallSymbols++;
					}
				}
				// With height 3 and cells [nudging, plain, plain], the bottom is plain, the loop
				// ends on the lowest plain index 1, and the move is -(3 - 1) = -2. With [plain,
				// nudging, nudging] the top is plain, the highest plain index is 0, and the move
				// is +1. A window that is all nudging or all plain does not move.
				int extraMove = 0;
				// not all tall symbols means that we can move one off either side of reels
				if (tallSymbols > 0 && tallSymbols < data.GetColumnHeight(i))
				{
					//bottom one isn't nudging, check above it
					if (!IsNudgingSymbol(data, cells[data.GetColumnHeight(i) - 1]))
					{
						int lastgood = -1;
						for (int j = data.GetColumnHeight(i) - 1; j >= 0; j--)
						{
							if (cells[j] != null && !IsNudgingSymbol(data, cells[j]))
							{
								lastgood = j;
							}
						}
						if (lastgood >= 0)
						{
							extraMove = -(data.GetColumnHeight(i) - lastgood);
						}
					}
					//bottom one is nudging, but top is not.
					else if (!IsNudgingSymbol(data, cells[0]))
					{
						int lastgood = -1;
						for (int j = 0; j < data.GetColumnHeight(i); j++)
						{
							if (!IsNudgingSymbol(data, cells[j]))
							{
								lastgood = j;
							}
						}
						if (lastgood >= 0)
						{
							extraMove = lastgood + 1;
						}
					}
				}
				// Adding the reel length before the modulo keeps the result non-negative for moves
				// smaller than the reel.
				retVal[i] = (retVal[i] + extraMove + data.Reels[i].Count) % data.Reels[i].Count;
			}
			return retVal;
		}
		public bool IsBonusType(RewardType rtype)
		{
			return rtype == RewardType.ChestProgress || rtype == RewardType.ScratchFrenzy || rtype == RewardType.Wild;
		}
		public virtual void PlaceInitialOverlays(User user, Game game, SlotsData data, MersenneTwister random)
		{
		}

		/// <summary>
		/// Evaluates one spin at the given stops, filling result with payout lines and overlays and
		/// updating the respin, free-spin and overlay state on data. It resets per-spin flags,
		/// finds expanding wilds, and adds transfer, respin, sticky and burst overlays. It then
		/// scores every payout line, runs the UpdateAfterWinLines hook, counts down respins and
		/// free spins, and decides whether overlays clear.
		/// </summary>
		public void GetPayoutsFromReelPositions(User user, Game game, ScratchCardData card, SlotsData data,
							SlotsVersion version, ScratchCardRewardData rewards, SlotsResult result, int[] reelIndexes, MersenneTwister random, bool triggerMachineBurst = false)
		{
			if (result == null)
			{
				return;
			}
			result.HaveNearMiss = false;
			result.FinalPayoutLines = new List<SlotsFinalPayoutOnLine>();
			result.NewOverlays = new List<SlotsOverlay>();

			if (data == null || data.PayoutLines == null || data.WinLines == null || reelIndexes == null || random == null)
			{
				return;
			}


			// A start-row group must exist for every row of the first column, as CreateSlotsData
			// builds them.
			if (data.RowWinLines == null || data.RowWinLines.Length != data.GetColumnHeight(0))
			{
				return;
			}
			for (int i = 0; i < data.RowWinLines.Length; i++)
			{
				if (data.RowWinLines[i] == null)
				{
					return;
				}
			}

			data.ShowInitialRespinAnimation = false;
			data.StartedFreeSpins = false;
			data.ComboFreeSpins = 0;

			if (data.Columns > MaxColumns || reelIndexes.Length > MaxColumns)
			{
				return;
			}
			if (data.Columns > reelIndexes.Length)
			{
				return;
			}

			// The overlay grid is indexed [row, column] and is rebuilt empty when too small.
			// Overlays already in place lose the match highlight from the previous spin.
			if (data.OverlaysRowCol == null || data.OverlaysRowCol.GetLength(0) < data.Rows || data.OverlaysRowCol.GetLength(1) < data.Columns)
			{
				data.OverlaysRowCol = new SlotsSymbolCell[data.Rows, data.Columns];
			}
			for (int i = 0; i < data.OverlaysRowCol.GetLength(0); i++)
			{
				for (int j = 0; j < data.OverlaysRowCol.GetLength(1); j++)
				{
					if (data.OverlaysRowCol[i, j] != null)
					{
						data.OverlaysRowCol[i, j].ShowMatchHit = false;
					}
				}
			}

			data.ShowedTransferWilds = false;
			for (int i = 0; i < data.Columns; i++)
			{
				if (data.Reels[i] == null || data.Reels[i].Count < 1)
				{
					return;
				}
			}

			List<RewardType> awardedTypes = new List<RewardType>();

			bool[] haveExpandingWild = new bool[data.Columns];
			int[] expandingWildMultiplierOnReels = new int[data.Columns];
			for (int i = 0; i < data.Columns; i++)
			{
				expandingWildMultiplierOnReels[i] = 1;
			}
			// The first expanding wild visible on a reel makes the whole reel wild for this spin,
			// and its id sets the reel's multiplier: 102 gives 2.
			for (int i = 0; i < data.Columns; i++)
			{
				for (int j = 0; j < data.GetColumnHeight(i); j++)
				{
					int index = MathUtils.ModdedIntValue(reelIndexes[i] + j, data.Reels[i].Count);
					SlotsSymbolCell cell = data.Reels[i][index];
					if (cell.BonusType == SlotsBonus.ExpandingWild)
					{
						haveExpandingWild[i] = true;
						expandingWildMultiplierOnReels[i] = GetWildPayoutMultiplier(cell.SymbolId);
						break;
					}
				}
			}
			if (data.TransferType != SlotsTransferType.None)
			{
				result.TransferOverlays = new List<SlotsOverlay>[data.Columns];
				for (int i = 0; i < data.Columns; i++)
				{
					result.TransferOverlays[i] = new List<SlotsOverlay>();
				}
			}
			//setup all transfer overlays
			for (int i = 0; i < data.Columns; i++)
			{
				// On a transfer end column every visible row receives a plain 101 wild overlay,
				// and AddNewOverlay decides whether each is accepted.
				if (IsTransferEndColumn(data, reelIndexes, i))
				{
					for (int j = 0; j < data.GetColumnHeight(i); j++)
					{
						var symbolCell = new SlotsSymbolCell();
						symbolCell.SymbolId = SingleWildId;
						SlotsSymbolCell sym = symbolCell;
						SetOneReelSymbolAnimations(data, sym);
						var o = new SlotsOverlay();
						o.Row = j;
						o.Column = i;
						o.SymbolCell = sym;
						o.ReelIndex = -1;
						var overlay = o;
						overlay.IsTransferredCell = true;
						data.ShowedTransferWilds = true;
						if (result.AddNewOverlay(data, overlay))
						{
							result.TransferOverlays[i].Add(overlay);
						}
					}
				}
			}

			// A respin can start only outside an active one; the count of the respin returned is
			// added to both respin counters.
			if (data.HasRespin && !data.InRespin && data.CurrentRespin == null)
			{
				SlotsRespinData respinToStartNow = data.GetRespinToStartNow(reelIndexes);
				if (respinToStartNow != null)
				{
					data.InRespin = true;
					data.ShowInitialRespinAnimation = true;
					data.RespinTimesLeft += respinToStartNow.RespinCount;
					data.RespinTotalTimes += respinToStartNow.RespinCount;
					data.CurrentRespin = respinToStartNow;
				}
			}

			// While respins are left, cells showing the respin symbol are held as overlays for
			// later spins. So are wilds that carry Transfers or are plain 1x1 single-stack.
			if (data.InRespin && data.RespinTimesLeft > 0 && data.CurrentRespin != null)
			{
				result.ClearOverlays = false;
				for (int i = 0; i < data.Columns; i++)
				{
					for (int j = 0; j < data.GetColumnHeight(i); j++)
					{
						if (data.OverlaysRowCol[j, i] != null)
							continue;
						int index = MathUtils.ModdedIntValue(reelIndexes[i] + j, data.Reels[i].Count);
						SlotsSymbolCell cell = data.Reels[i][index];
						if (cell.SymbolId == data.CurrentRespin.SymbolId ||
							(IsWildSymbol(cell.SymbolId) && cell.SymbolData != null &&
							(cell.SymbolData.HasEnhancement(SlotsEnhancement.Transfers) || (cell.SymbolData.Height == 1 && cell.SymbolData.Width == 1 && cell.SymbolData.StackSize == 1))))
						{
							var t = new SlotsOverlay();
							t.Row = j;
							t.Column = i;
							t.SymbolCell = cell;
							t.ReelIndex = index;
							SlotsOverlay so = t;
							if (data.ShowInitialRespinAnimation)
							{
								so.IsRespinFirstColumn = true;
							}
							result.AddNewOverlay(data, so);
						}
					}
				}
			}
			else if (data.InFreeSpins && data.HasStickyWilds)
			{
				// In free spins with sticky wilds, only cells carrying StickyWild are held. Cells
				// on a reel with an expanding wild reach this check too, but still need the
				// enhancement.
				result.ClearOverlays = false;
				if (data.FreeSpinsTimesLeft > 0)
				{
					for (int i = 0; i < data.Columns; i++)
					{
						for (int j = 0; j < data.GetColumnHeight(i); j++)
						{
							if (data.OverlaysRowCol[j, i] != null)
								continue;
							int index = MathUtils.ModdedIntValue(reelIndexes[i] + j, data.Reels[i].Count);
							SlotsSymbolCell cell = data.Reels[i][index];

							if (IsWildSymbol(cell.SymbolId) || haveExpandingWild[i])
							{
								bool stick = true;
								if (cell.SymbolData == null || !cell.SymbolData.HasEnhancement(SlotsEnhancement.StickyWild))
								{
									stick = false;
								}
								if (stick)
								{
									var t = new SlotsOverlay();
									t.Column = i;
									t.Row = j;
									t.SymbolCell = cell;
									t.ReelIndex = index;
									SlotsOverlay so = t;
									result.AddNewOverlay(data, so);
								}
							}
						}
					}
				}
			}

			// Bursts are resolved before payouts so their wild overlays count on win lines; the
			// merge below copies new overlays into the grid.
			SetupBurstResults(data, result, random, reelIndexes, haveExpandingWild, triggerMachineBurst);

			AddNewOverlays(data, result.NewOverlays);

			List<SlotsWinLine> usedNormalBaseLines = new List<SlotsWinLine>();
			// Wild and special-id lines are not scored here. Wilds take part through the matching
			// symbol lists, and all-wild lines through FullWildPayoutSymbolId.
			foreach (SlotsPayoutLine pl in data.PayoutLines)
			{
				if (IsWildSymbol(pl.SymbolId) || pl.SymbolId >= SpecialSymbolStart)
				{
					continue;
				}

				List<SlotsFinalPayoutOnLine> basePaysOnLine = new List<SlotsFinalPayoutOnLine>();
				int payoutId = pl.SymbolId;
				IList<int> matchingSymbols = data.GetMatchingPayoutSymbols(payoutId);
				if (matchingSymbols == null || matchingSymbols.Count < 1)
				{
					continue;
				}
				// The list is copied before the respin symbol is added, leaving the list held by
				// data as it was. During a respin its symbol counts as a match for every other
				// line.
				matchingSymbols = new List<int>(matchingSymbols);
				if (data.CurrentRespin != null && !IsWildSymbol(data.CurrentRespin.SymbolId) && !matchingSymbols.Contains(data.CurrentRespin.SymbolId))
				{
					matchingSymbols.Add(data.CurrentRespin.SymbolId);
				}

				// Scatter-style rewards pay at most once per type per spin. A column counts when
				// any visible, non-overlaid cell shows this symbol or a member of its winning
				// category.
				if (IsBonusType(pl.RewardType))
				{
					if (awardedTypes.Contains(pl.RewardType))
					{
						continue;
					}
					bool nearMissTripped = false;
					int offHeight = 1;
					SlotsSymbolData sd = data.GetSymbolDataById(pl.SymbolId);
					if (sd != null)
					{
						if (sd.Height > 0)
						{
							offHeight = sd.Height;
						}
					}


					// Counts are tried from longest down, but a win needs the number of columns
					// showing the symbol to equal i exactly. If 5 columns hold the symbol on 3, i
					// = 3 pays when its amount is positive; if that amount is zero nothing pays,
					// since the count never equals 2. At i = 4 (with a positive amount) the count
					// is one short, which flags a near miss unless the last column held the
					// symbol.
					for (int i = MaxColumns; i >= 1; i--)
					{
						int winIndexCount = 0;
						long winAmt = pl.GetWinAmount(i - 1);
						if (winAmt < 1)
						{
							continue;
						}
						int[] winRows = new int[data.Columns];
						for (int j = 0; j < data.Columns; j++)
						{
							winRows[j] = -1;

							int winCount = 0;
							for (int k = 0; k < data.GetColumnHeight(j); k++)
							{
								if (data.OverlaysRowCol[k, j] != null || haveExpandingWild[j])
								{
									continue;
								}
								int index = MathUtils.ModdedIntValue(reelIndexes[j] + k, data.Reels[j].Count);
								var winPl = data.GetPayoutLineFromSymbolId(data.Reels[j][index].SymbolId);
								if (winPl == null)
									continue;
								// Category match: a cell whose own payout line belongs to this
								// line's winning category counts as well.
								if (data.Reels[j][index].SymbolId == pl.SymbolId || (winPl.CategoryId > 0 && pl.WinningCategoryId == winPl.CategoryId))
								{
									if (j == (data.Columns - 1))
									{
										nearMissTripped = true;
									}
									winCount++;
									winRows[j] = k;
								}
							}
							if (winCount >= 1)
							{
								winIndexCount++;
							}
							else
							{
								winRows[j] = -1;
							}
						}
						if (winIndexCount == i)
						{
							SlotsFinalPayoutOnLine fl = new SlotsFinalPayoutOnLine();
							fl.RewardType = pl.RewardType;
							fl.RewardAmount = winAmt;
							fl.Rows = new int[data.Columns];
							fl.Indexes = new int[data.Columns];
							fl.Symbols = new int[data.Columns];
							fl.OffsetIndexes = new int[data.Columns];
							fl.SymbolId = pl.SymbolId;
							fl.PayoutLine = pl;
							SlotsWinLine wl = new SlotsWinLine(data.Columns, data.Rows);
							wl.WinRows = winRows;
							fl.WinLine = wl;
							for (int ind = 0; ind < data.Columns; ind++)
							{
								fl.Rows[ind] = wl.WinRows[ind];
								fl.Indexes[ind] = reelIndexes[ind];
								int tempRow = wl.WinRows[ind];
								int offSym = MathUtils.ModdedIntValue(reelIndexes[ind] + wl.WinRows[ind], data.Reels[ind].Count);
								SlotsSymbolCell loopCell = data.Reels[ind][offSym];
								// Walks down through the filler cells of the same tall symbol to
								// its bottom cell, staying inside the visible window, so the
								// bottom cell's index is reported.
								while (loopCell.Height == EmptySymbolHeight && loopCell.SymbolId == pl.SymbolId &&
									   offSym - reelIndexes[ind] < data.GetColumnHeight(ind) - 1)
								{
									offSym++;
									loopCell = data.Reels[ind][offSym];
								}
								if (wl.WinRows[ind] < 0)
								{
									offSym = -1;
									fl.OffsetIndexes[ind] = offSym;
									fl.Symbols[ind] = -1;
								}
								else
								{
									fl.OffsetIndexes[ind] = offSym;
									fl.Symbols[ind] = data.Reels[ind][offSym].SymbolId;
								}
							}
							result.FinalPayoutLines.Add(fl);
							awardedTypes.Add(pl.RewardType);
							// Free-spin scatters add their amount as free spins right away, and
							// outside respins the overlays are kept.
							if (fl.RewardType == RewardType.ScratchFrenzy)
							{
								data.FreeSpinsTimesLeft += fl.RewardAmount;
								data.InFreeSpins = true;
								data.StartedFreeSpins = true;
								
								//Don't clear overlays on base spins, just replace the wilds.
								if (!data.InRespin)
								{
									result.ClearOverlays = false;
								}
							}
							break;
						}
						else if (winIndexCount == i - 1 && !nearMissTripped)
						{
							result.HaveNearMiss = true;
						}
					}
				}
				else if (IsBasePayoutRewardType(pl.RewardType))
				{
					// Symbols with a one-symbol payout pay per visible copy anywhere on the board,
					// not along lines, and only in credits. Win1 of 50 with three copies pays 150.
					// Overlaid cells are not counted.
					if (pl.Win1 > 0)
					{
						if (pl.RewardType != RewardType.Credits)
						{
							continue;
						}
						List<SlotsSymbolCell> allBaseSymbols = new List<SlotsSymbolCell>();
						for (int j = 0; j < data.Columns; j++)
						{
							int height = data.GetColumnHeight(j);
							for (int k = 0; k < height; k++)
							{
								int index = MathUtils.ModdedIntValue(reelIndexes[j] + k, data.Reels[j].Count);
								if (data.OverlaysRowCol[k, j] != null)
									continue;
								SlotsSymbolCell cell = data.Reels[j][index];
								if (cell.SymbolId == pl.SymbolId)
								{
									allBaseSymbols.Add(cell);
									cell.Column = j;
								}
							}
						}
						if (allBaseSymbols.Count > 0)
						{
							SlotsFinalPayoutOnLine fl = new SlotsFinalPayoutOnLine();
							fl.RewardType = pl.RewardType;
							fl.RewardAmount = pl.Win1 * allBaseSymbols.Count;
							fl.RewardItemId = 0;
							fl.Rows = new int[data.Columns];
							fl.Indexes = new int[data.Columns];
							fl.Symbols = new int[data.Columns];
							fl.OffsetIndexes = new int[data.Columns];
							fl.SymbolId = pl.SymbolId;
							fl.PayoutLine = pl;
							fl.WinLine = null;

							for (int ind = 0; ind < data.Columns; ind++)
							{
								fl.Rows[ind] = -1;
								fl.Indexes[ind] = -1;
								fl.OffsetIndexes[ind] = -1;
								fl.Symbols[ind] = -1;
							}
							foreach (SlotsSymbolCell cal in allBaseSymbols)
							{
								int col = cal.Column;
								if (col < 0 || col >= data.Columns)
								{
									continue;
								}
								// The row is recovered from the cell's reel position: with stop
								// index 18 on a 20-cell reel, a cell at position 1 sits on row 3.
								int rowPos = MathUtils.ModdedIntValue(cal.ReelSymbolIndex - reelIndexes[col], data.Reels[col].Count);
								fl.Rows[col] = rowPos;
								fl.Indexes[col] = reelIndexes[col];
								fl.OffsetIndexes[col] = cal.ReelSymbolIndex;
								fl.Symbols[col] = cal.SymbolId;
								SlotsSymbolCell overSym = data.OverlaysRowCol[rowPos, col];
							}
							result.FinalPayoutLines.Add(fl);
						}
					}
					// Don't look for matches during actual respins.
					else if (!(data.InRespin && data.RespinTimesLeft > 0))
					{
						// Line wins can start only on rows whose first-column symbol or overlay
						// can match. An expanding wild on reel 0 makes every row a candidate.
						List<int> rowsToCheck = new List<int>();
						for (int j = 0; j < data.GetColumnHeight(0); j++)
						{
							if (haveExpandingWild[0])
							{
								rowsToCheck.Add(j);
								continue;
							}
							int count = 0;
							if (data.OverlaysRowCol[j, 0] != null && matchingSymbols.Contains(data.OverlaysRowCol[j, 0].SymbolId))
							{
								rowsToCheck.Add(j);
							}
							else
							{
								int index = MathUtils.ModdedIntValue(reelIndexes[0] + j, data.Reels[0].Count);

								if (matchingSymbols.Contains(data.Reels[0][index].SymbolId))
								{
									rowsToCheck.Add(j);
								}
							}
						}

						// Lengths are tried from longest down, and a line already paid for this
						// payout line is skipped, so each line pays only its longest match.
						for (int i = MaxColumns; i >= 1; i--)
						{
							long winAmt = pl.GetWinAmount(i - 1);
							if (winAmt < 1)
							{
								continue;
							}
							foreach (int row in rowsToCheck)
							{
								foreach (SlotsWinLine wl in data.RowWinLines[row])
								{
									if (wl.WinRows == null || wl.WinRows.Length < i)
										continue;
									bool handled = false;
									foreach (SlotsFinalPayoutOnLine fpol in basePaysOnLine)
									{
										if (fpol.WinLine == wl)
										{
											handled = true;
										}
									}
									if (handled)
									{
										continue;
									}
									int winCounted = 0;
									int winCountedBeforeWild = 0;
									List<int> winSelfWinCategories = new List<int>();
									List<SlotsSymbolCell> cellsWon = new List<SlotsSymbolCell>();
									// Counts consecutive matching columns from the left and stops
									// at the first miss. An overlay replaces the reel symbol, and
									// a dead overlay with matches left acts as this line's symbol,
									// or as its own MatchSymbol when one is set.
									for (int j = 0; j < i; j++)
									{
										int tempReelIndex = wl.WinRows[j];
										if (tempReelIndex < 0 || tempReelIndex >= data.GetColumnHeight(j))
										{
											break;
										}
										int index = reelIndexes[j] + tempReelIndex;
										while (index < 0)
										{
											index += data.Reels[j].Count;
										}
										index %= data.Reels[j].Count;
										int symbolId = data.Reels[j][index].SymbolId;

										if (data.OverlaysRowCol[tempReelIndex, j] != null)
										{
											SlotsSymbolCell overLayCell = data.OverlaysRowCol[tempReelIndex, j];
											symbolId = overLayCell.SymbolId;
											if (IsDeadSymbol(symbolId))
											{
												cellsWon.Add(overLayCell);
												if (overLayCell.MaxMatches > 0)
												{
													if (overLayCell.MatchSymbol == 0)
													{
														symbolId = pl.SymbolId;
													}
													else
													{
														symbolId = overLayCell.MatchSymbol;
													}
												}
												cellsWon.Add(overLayCell);
											}
											else
											{
												symbolId = data.OverlaysRowCol[tempReelIndex, j].SymbolId;
											}
										}
										// During a respin, a first-column respin symbol starts
										// only its own line. For other lines the column is not
										// counted, so winCounted falls short and the line is
										// rejected.
										if (data.InRespin && j == 0 && data.CurrentRespin != null && pl.SymbolId != data.CurrentRespin.SymbolId && symbolId == data.CurrentRespin.SymbolId)
										{
											continue;
										}

										if (matchingSymbols.Contains(symbolId) || haveExpandingWild[j])
										{
											winCounted++;
											if (!IsWildSymbol(symbolId) && !haveExpandingWild[j])
											{
												winCountedBeforeWild++;
												if (!winSelfWinCategories.Contains(symbolId))
												{
													winSelfWinCategories.Add(symbolId);
												}
											}
										}
										else
										{
											break;
										}
									}

									if (winCounted < i)
									{
										continue;
									}

									// Matching a dead overlay only records the match and
									// highlights the cell; the line pays nothing.
									if (cellsWon.Count > 0)
									{
										foreach (SlotsSymbolCell cell in cellsWon)
										{
											if (cell.MatchSymbol == 0 || cell.MatchSymbol == pl.SymbolId)
											{
												cell.WasMatchedThisSpin = true;
												cell.ShowMatchHit = true;
											}
										}
										continue;
									}

									SlotsPayoutLine usedPayout = pl;

									// lines made only of wilds pay the full wild line once, and only when full length
									if (winCountedBeforeWild < 1 && IsBasePayoutRewardType(pl.RewardType))
									{
										// The full-wild payout is paid at most once per line per
										// spin across all payout lines, which usedNormalBaseLines
										// tracks.
										if (i == data.Columns && !usedNormalBaseLines.Contains(wl))
										{
											usedPayout = data.GetPayoutLineFromSymbolId(FullWildPayoutSymbolId);
											usedNormalBaseLines.Add(wl);
										}
										else
										{
											continue;
										}
									}
									// A category line needs at least two different non-wild
									// symbols, so a line made of one member symbol pays through
									// that symbol's own line.
									if (usedPayout == null ||
										(usedPayout.WinningCategoryId > 0 && winSelfWinCategories.Count < 2))
									{
										continue;
									}
									SlotsFinalPayoutOnLine fl = new SlotsFinalPayoutOnLine();
									fl.RewardType = usedPayout.RewardType;
									fl.RewardAmount = usedPayout.GetWinAmount(i - 1);
									fl.RewardItemId = usedPayout.RewardItemId;
									fl.Rows = new int[i];
									fl.Indexes = new int[i];
									fl.Symbols = new int[i];
									fl.OffsetIndexes = new int[i];
									fl.SymbolId = usedPayout.SymbolId;
									fl.PayoutLine = usedPayout;
									fl.WinLine = wl;
									for (int ind = 0; ind < i; ind++)
									{
										fl.Rows[ind] = wl.WinRows[ind];
										fl.Indexes[ind] = reelIndexes[ind];
										// just get symbol for drawing, overlays can change this for wilds
										int offSym = MathUtils.ModdedIntValue(reelIndexes[ind] + wl.WinRows[ind], data.Reels[ind].Count);
										fl.OffsetIndexes[ind] = offSym;
										fl.Symbols[ind] = data.Reels[ind][offSym].SymbolId;

										SlotsSymbolCell overlayCell = data.OverlaysRowCol[wl.WinRows[ind], ind];
										if (overlayCell != null)
										{
											fl.Symbols[ind] = overlayCell.SymbolId;
										}
										// Each column can multiply the amount: a reel with an
										// expanding wild by that wild's multiplier, or a wild
										// whose payout line has a multiplier above 1. A 3-count
										// win of 20 crossing a x2 and a x3 wild pays 120.
										int wildMult = 1;
										if (haveExpandingWild[ind])
										{
											wildMult *= expandingWildMultiplierOnReels[ind];
										}
										else if (IsWildSymbol(fl.Symbols[ind]))
										{
											SlotsPayoutLine foundWild = null;
											foreach (SlotsPayoutLine loopPl in data.PayoutLines)
											{
												if (loopPl.SymbolId == fl.Symbols[ind])
												{
													foundWild = loopPl;
													break;
												}
											}
											if (foundWild != null && foundWild.PayoutMultiplier > 1)
											{
												wildMult = foundWild.PayoutMultiplier;
											}
										}

										fl.RewardAmount *= wildMult;
									}

									// Hook for game-specific changes to the amount before the line
									// is kept.
									RescaleFinalLineAmount(game, data, fl);
									basePaysOnLine.Add(fl);
								}
							}
						}
						if (basePaysOnLine.Count > 0)
						{
							foreach (SlotsFinalPayoutOnLine finLine in basePaysOnLine)
							{
								result.FinalPayoutLines.Add(finLine);
							}
						}
					}
				}
			}

			// A second merge places the overlays that UpdateAfterWinLines added to
			// result.NewOverlays.
			UpdateAfterWinLines(user, game, card, data, version, rewards, result, random);
			AddNewOverlays(data, result.NewOverlays);

			// A counter that is positive here is decremented and flagged, and the flag keeps its
			// feature running through this spin. With one respin left, this spin drops the counter
			// to 0 and stays in the respin; the next spin finds 0 and ends it.
			bool waitOnScatGain = false;

			if (data.FreeSpinsTimesLeft > 0)
			{
				waitOnScatGain = true;
				data.FreeSpinsTimesLeft--;
			}
			bool waitOnRandomSpin = false;

			if (data.RespinTimesLeft > 0)
			{
				waitOnRandomSpin = true;
				data.RespinTimesLeft--;
			}
			if (data.InRespin && data.RespinTimesLeft < 1 && !waitOnRandomSpin)
			{
				result.ClearOverlays = true;
				data.InRespin = false;
				data.RespinTotalTimes = 0;
				data.CurrentRespin = null;
				data.StartClearOverlays();
			}

			if (data.InFreeSpins && data.FreeSpinsTimesLeft < 1 && !waitOnScatGain)
			{
				data.InFreeSpins = false;

				if (!data.InRespin)
				{
					result.ClearOverlays = true;
					data.StartClearOverlays();
				}
			}

			// Outside sticky free spins and respins, transfer and burst wilds last one spin: any
			// that are present flag the result to clear overlays.
			if ((!data.InFreeSpins || !data.HasStickyWilds) && !data.InRespin)
			{
				if (result.TransferOverlays != null)
				{
					for (int i = 0; i < result.TransferOverlays.Length; i++)
					{
						if (result.TransferOverlays[i] != null && result.TransferOverlays[i].Count > 0)
						{
							result.ClearOverlays = true;
						}
					}

					data.StartClearOverlays();
				}
				if (result.CurrentBursts != null)
				{
					foreach (var burst in result.CurrentBursts)
					{
						for (int i = 0; i < burst.BurstOverlays.Length; i++)
						{
							if (burst.BurstOverlays[i] != null && burst.BurstOverlays[i].Count > 0)
							{
								result.ClearOverlays = true;
							}
						}
					}
					data.StartClearOverlays();
				}
			}
		}

		protected virtual void RescaleFinalLineAmount(Game game, SlotsData data, SlotsFinalPayoutOnLine finalLine)
		{
		}

		protected virtual void UpdateAfterWinLines(User user, Game game, ScratchCardData card, SlotsData data,
							SlotsVersion version, ScratchCardRewardData rewards, SlotsResult result, MersenneTwister random)
		{
		}

		/// <summary>
		/// Places overlays into the grid first come, first served. Out-of-range, empty or already
		/// occupied slots are skipped, and a cell for which UnlockOverlayNow returns true is not
		/// placed.
		/// </summary>
		public void AddNewOverlays(SlotsData data, List<SlotsOverlay> newOverlays)
		{
			if (data == null || data.OverlaysRowCol == null || newOverlays == null)
			{
				return;
			}

			foreach (SlotsOverlay overlay in newOverlays)
			{
				if (overlay.Row < 0 || overlay.Row >= data.GetColumnHeight(overlay.Column) || overlay.Column < 0 || overlay.Column >= data.Columns
					|| overlay.SymbolCell == null || data.OverlaysRowCol[overlay.Row, overlay.Column] != null)
				{
					continue;
				}
				if (!data.UnlockOverlayNow(overlay.SymbolCell))
				{
					data.OverlaysRowCol[overlay.Row, overlay.Column] = overlay.SymbolCell;
				}
			}
		}

		#region Win Amount Chance Methods

		/// <summary>
		/// Estimates how many spins it takes to pass a whole reel: reel total divided by the
		/// cumulative average travel. First-reel distances of 4 to 6 average 5, so a 50-cell reel
		/// gives 10. Later reels at 2 to 4 add 3, giving 50 / 8 = 6.25 for reel 1. An average first
		/// distance under 3 leaves every value at 0. A reel with total 0 keeps 0 without advancing
		/// the distance.
		/// </summary>
		public void CalculateSpinsPerReel(SlotsData data)
		{
			if (data == null)
				return;
			data.SpinsPerReel = new float[data.Columns];
			float distanceBetween = (data.FirstReelMinDistance + data.FirstReelMaxDistance) / 2f;
			for (int i = 0; i < data.Columns; i++)
			{
				int reelTotal = data.GetReelTotal(i);
				if (reelTotal == 0)
					continue;
				if (distanceBetween < 3)
					return;
				float spinsForReel = ((float)reelTotal) / distanceBetween;

				data.SpinsPerReel[i] = spinsForReel;
				distanceBetween += (data.LaterReelMinDistance + data.LaterReelMaxDistance) / 2.0f;
			}
		}
		/// <summary>
		/// Per-column cell counts summed over every payout line, filled for all seven columns
		/// whatever the board width.
		/// </summary>
		public void CalculateSingleReelFullTotals(SlotsData data)
		{
			if (data == null)
				return;

			data.ReelTotals = new int[MaxColumns];

			if (data.PayoutLines == null)
				return;

			for (int i = 0; i < MaxColumns; i++)
			{
				data.ReelTotals[i] = 0;
				foreach (SlotsPayoutLine pl in data.PayoutLines)
				{
					data.ReelTotals[i] += pl.GetReelAmount(i);
				}
			}
		}

		/// <summary>
		/// Per column, the share of counted cells that are the bonus-game symbol. Columns are
		/// clamped in place on data.
		/// </summary>
		public void CalculateBonusWindowChances(SlotsData data)
		{
			if (data == null)
				return;
			if (data.Columns < MinColumns)
				data.Columns = MinColumns;
			if (data.Columns > MaxColumns)
				data.Columns = MaxColumns;
			if (data.PayoutLines == null)
				return;

			data.BonusSymbolChances = new double[data.Columns];

			for (int i = 0; i < MaxColumns; i++)
			{
				int reelTotal = 0;
				int scatterAmount = 0;
				foreach (SlotsPayoutLine pl in data.PayoutLines)
				{
					if (pl.SymbolId == BonusGameSymbolId)
					{
						scatterAmount += pl.GetReelAmount(i);
					}
					reelTotal += pl.GetReelAmount(i);
				}

				if (reelTotal < 1)
				{
					continue;
				}
				data.SetBonusSymbolChance(i, ((double)scatterAmount) / reelTotal);
			}
		}

		/// <summary>
		/// Per-column share of free-spin scatter cells, then the chance of a free-spin award and
		/// the expected free spins per spin.
		/// </summary>
		public void CalculateFreeSpinChances(SlotsData data)
		{
			if (data == null)
				return;
			if (data.Columns < MinColumns)
				data.Columns = MinColumns;
			if (data.Columns > MaxColumns)
				data.Columns = MaxColumns;
			if (data.PayoutLines == null)
				return;

			data.FreeSpinChances = new double[MaxColumns];

			for (int i = 0; i < MaxColumns; i++)
			{
				int reelTotal = 0;
				int scatterAmount = 0;
				foreach (SlotsPayoutLine pl in data.PayoutLines)
				{
					if (pl.SymbolId == FreeSpinsSymbolId)
					{
						scatterAmount += pl.GetReelAmount(i);
					}
					reelTotal += pl.GetReelAmount(i);
				}

				if (reelTotal < 1)
				{
					continue;
				}
				data.SetFreeSpinChance(i, ((double)scatterAmount) / reelTotal);
			}

			SlotsPayoutLine scatterLine = data.GetPayoutLineFromSymbolId(FreeSpinsSymbolId);
			double overallFreeSpinAmountFromBonusChance = 0;
			double totalChanceFromOneScatter = 0;
			for (int i = 0; i < data.Columns; i++)
			{
				long scatterWin = 0;
				if (scatterLine != null)
					scatterWin = scatterLine.GetWinAmount(i);
				if (scatterWin == 0)
				{
					continue;
				}
				List<int> reelIndexList = new List<int>();
				for (int j = 0; j < data.Columns; j++)
				{
					reelIndexList.Add(j);
				}
				// For each scatter count with a nonzero award, sums over every subset of that many
				// columns the chance that exactly those columns show a scatter. A column's chance
				// is its per-cell share times its height: 0.1 at height 3 gives 0.3. Three such
				// columns all hit with chance 0.027, and an award of 10 adds 0.27.
				List<List<int>> reelIndexLists = MathUtils.GetSubsetsOfSizeN(reelIndexList, i + 1);
				if (reelIndexLists == null)
				{
					continue;
				}
				foreach (List<int> reelIndexListLocal in reelIndexLists)
				{
					double reelIndexListChance = 1;
					for (int j = 0; j < data.Columns; j++)
					{
						double individualChance = data.GetFreeSpinChance(j) * data.GetColumnHeight(j);
						if (reelIndexListLocal.Contains(j))
						{
							reelIndexListChance *= individualChance;
						}
						else
						{
							reelIndexListChance *= 1 - individualChance;
						}
					}
					totalChanceFromOneScatter += reelIndexListChance;
					overallFreeSpinAmountFromBonusChance += reelIndexListChance * scatterWin;
				}
			}

			// Adds free spins reached through the bonus game: its trigger chance times its
			// free-spin chance and EV.
			data.FreeSpinChancePerSpin = totalChanceFromOneScatter + data.GetBonusGameChance() * data.GetBonusGameFreeSpinChance();
			data.FreeSpinEVPerSpin = overallFreeSpinAmountFromBonusChance + data.GetBonusGameChance() * data.GetBonusGameFreeSpinEV();

			// Respin chance uses the first respinning symbol tall or stacked enough to fill column
			// 0: its first count over the length of reel 0. A count of 2 on a 40-cell reel gives
			// 0.05. The EV multiplies this by the first respin's count, at least 1.
			if (data.HasRespin && data.Reels != null && data.Reels.Length > 0 && data.Reels[0].Count > 0)
			{
				string symbCounts = "";
				if (data.SymbolData != null)
				{
					foreach (SlotsSymbolData sd in data.SymbolData)
					{
						if (sd.HasEnhancement(SlotsEnhancement.Respinning) && (sd.Height >= data.GetColumnHeight(0) || sd.StackSize >= data.GetColumnHeight(0)))
						{
							symbCounts = sd.Counts;
							break;
						}
					}
				}
				if (!string.IsNullOrEmpty(symbCounts))
				{
					string[] split = symbCounts.Split(new char[] { ' ' });
					if (split.Length > 0)
					{
						int temp = 0;
						int.TryParse(split[0], out temp);
						data.RespinChancePerSpin = (double)(temp) / data.Reels[0].Count;
						int respinCount = 0;
						if (data.Respins != null && data.Respins.Count > 0)
						{
							respinCount = data.Respins[0].RespinCount;
						}
						data.RespinEVPerSpin = data.RespinChancePerSpin * Math.Max(1, respinCount);
					}
				}
			}
		}

		/// <summary>
		/// Per column, the share of wild cells and their weighted payout multiplier. 100 cells with
		/// 5 x2 wilds and 5 plain wilds give chance 0.1 and multiplier (10 + 5) / 100 = 0.15.
		/// Expanding wilds add length times multiplier times (height - 1) to the weighted total.
		/// The full-wild line takes these values as its per-reel values.
		/// </summary>
		public void CalculateWildChances(SlotsData data)
		{
			if (data == null)
				return;

			if (data.Columns < MinColumns)
				data.Columns = MinColumns;
			if (data.Columns > MaxColumns)
				data.Columns = MaxColumns;
			if (data.PayoutLines == null)
				return;

			data.WildChances = new double[MaxColumns];
			data.WildPayoutMults = new double[MaxColumns];
			for (int i = 0; i < MaxColumns; i++)
			{
				double sizeTotal = 0;
				double wildAmount = 0;
				double wildMultTotal = 0;
				foreach (SlotsPayoutLine pl in data.PayoutLines)
				{
					int sym = pl.SymbolId;
					int amount = pl.GetReelAmount(i);
					sizeTotal += amount;
					if (IsWildSymbol(sym))
					{
						wildAmount += amount;
						if (pl.PayoutMultiplier > 1)
						{
							wildMultTotal += amount * pl.PayoutMultiplier;
						}
						else
						{
							wildMultTotal += amount;
						}
					}
				}

				if (data.HasExpandingWilds && data.BonusSymbols != null)
				{
					if (data.BonusSymbols.Length > i)
					{
						int totalExpandingWildSize = 0;
						List<SlotsBonusSymbol> bonusSymbols = data.BonusSymbols[i];
						if (bonusSymbols != null)
						{
							foreach (SlotsBonusSymbol bs in bonusSymbols)
							{
								if (bs.BonusType == SlotsBonus.ExpandingWild)
								{
									int mult = 1;
									if (bs.SymbolId == DoubleWildId)
										mult = 2;
									else if (bs.SymbolId == TripleWildId)
										mult = 3;
									totalExpandingWildSize += bs.Length * mult;
								}
							}
							wildMultTotal += totalExpandingWildSize * (data.GetColumnHeight(i) - 1);
						}
					}
				}

				if (sizeTotal > 0)
				{
					double wildInReel = (wildAmount / sizeTotal);
					data.SetWildChance(i, wildInReel);
					double wildEV = (wildMultTotal / sizeTotal);
					data.SetWildPayoutMult(i, wildEV);
					SlotsPayoutLine fullLine = data.GetPayoutLineFromSymbolId(FullWildPayoutSymbolId);
					if (fullLine != null && fullLine.RewardType == RewardType.Credits)
					{
						fullLine.SetSingleReelOverallChance(i, wildInReel);
						fullLine.SetSingleReelEVMultiplier(i, wildEV);
					}
				}
			}
		}

		/// <summary>
		/// Share of each column's cells that match this line's symbol or category, wilds not
		/// included.
		/// </summary>
		public void CalculateSingleReelNoWildChances(SlotsData data)
		{
			if (data == null)
				return;
			if (data.Columns < MinColumns)
				data.Columns = MinColumns;
			if (data.Columns > MaxColumns)
				data.Columns = MaxColumns;
			if (data.PayoutLines == null)
				return;

			foreach (SlotsPayoutLine pl in data.PayoutLines)
			{
				if (pl.SymbolId == FullWildPayoutSymbolId)
				{
					continue;
				}
				for (int i = 0; i < MaxColumns; i++)
				{
					int cat = data.GetCategoryReelAmount(pl.SymbolId, i);
					int fullTot = data.GetReelTotal(i);
					if (fullTot > 0)
					{
						pl.SetSingleReelNoWildChance(i, (double)cat / fullTot);
					}
				}
			}
		}

		/// <summary>
		/// Adds wilds to the no-wild share, so 0.2 + 0.1 gives 0.3; the wild part is dropped for
		/// lines that do not match wilds. The EV multiplier adds the wild payout multiplier
		/// instead: 0.2 + 0.15 = 0.35.
		/// </summary>
		public void CalculateSingleReelOverallChances(SlotsData data)
		{
			if (data == null)
				return;
			if (data.Columns < MinColumns)
				data.Columns = MinColumns;
			if (data.Columns > MaxColumns)
				data.Columns = MaxColumns;
			if (data.PayoutLines == null)
				return;

			foreach (SlotsPayoutLine pl in data.PayoutLines)
			{
				for (int i = 0; i < MaxColumns; i++)
				{
					if (pl.SymbolId == FullWildPayoutSymbolId)
					{
						continue;
					}
					int cat = data.GetCategoryReelAmount(pl.SymbolId, i);
					int fullTot = data.GetReelTotal(i);
					if (fullTot > 0)
					{
						double noWildChance = (double)cat / fullTot;
						double wildChance = data.GetWildChance(i, pl.SymbolId);
						if (!pl.MatchWilds)
						{
							wildChance = 0;
						}
						double overallChance = noWildChance + wildChance;
						pl.SetSingleReelOverallChance(i, overallChance);

						double wildMult = data.GetWildPayoutMult(i, pl.SymbolId);
						double overallEVmult = noWildChance + wildMult;
						pl.SetSingleReelEVMultiplier(i, overallEVmult);
					}
				}
			}
		}

		/// <summary>
		/// Chance that a line pays for exactly i + 1 columns. Wilds go first, then plain lines,
		/// then category lines, because category lines subtract their members' results.
		/// </summary>
		public void CalculatePayoutLineCumulativeWinChances(SlotsData data)
		{
			if (data == null)
				return;
			if (data.Columns < MinColumns)
				data.Columns = MinColumns;
			if (data.Columns > MaxColumns)
				data.Columns = MaxColumns;
			if (data.PayoutLines == null)
				return;
			// Do wild symbols first as they don't have any exclusions and need their overall chances calculated 
			// before category lines can be done
			for (int l = 0; l < 3; l++)
			{
				foreach (SlotsPayoutLine pl in data.PayoutLines)
				{
					if (l == 0 && !IsWildSymbol(pl.SymbolId))
					{
						continue;
					}
					if (l == 1 && (pl.WinningCategoryId > 0 || IsWildSymbol(pl.SymbolId)))
					{
						continue;
					}
					if (l == 2 && (pl.WinningCategoryId < 1 || IsWildSymbol(pl.SymbolId)))
					{
						continue;
					}
					for (int i = 0; i < MaxColumns; i++)
					{
						double mult = 1.0;

						double noWildMult = 1.0;
						// The full-wild line is a plain product of its per-reel wild values.
						if (pl.SymbolId == FullWildPayoutSymbolId)
						{
							// fullwild check
							for (int j = 0; j <= i; j++)
							{
								mult *= pl.GetSingleReelOverallChance(j);
								noWildMult *= pl.GetSingleReelEVMultiplier(j);
							}
							pl.SetCumulativeReelChance(i, mult);
							pl.SetCumulativeEVMultiplier(i, noWildMult);
							continue;
						}
						for (int j = 0; j <= i; j++)
						{
							double cumulChance = pl.GetSingleReelOverallChance(j);
							mult *= cumulChance;
						}

						double wildMult = 1.0;
						for (int j = 0; j <= i; j++)
						{
							wildMult *= data.GetWildChance(j, pl.SymbolId);
						}

						// All-wild runs are paid by the full-wild line, so their chance is
						// removed, and category members' chances are removed as well. Next comes
						// the chance that the following column does not continue the line. With
						// 0.3 per column and 0.1 wild, length 3 gives (0.027 - 0.001) x 0.7 =
						// 0.0182.
						mult -= wildMult;

						if (pl.WinningCategoryId > 0)
						{
							foreach (SlotsPayoutLine plOther in data.PayoutLines)
							{
								if (plOther.CategoryId != pl.WinningCategoryId)
									continue;
								mult -= plOther.GetCumulativeReelChance(i);
							}
						}

						if (i < (MaxColumns - 1))
						{
							//P(A is not next) * P(B is won)
							double notFirst = pl.GetSingleReelOverallChance(i + 1);
							mult *= (1 - notFirst);
						}

						pl.SetCumulativeReelChance(i, mult);
					}
				}
			}

			double overallWildAtOnceChance = 1;
			// chance that every reel wins a wild, all at once
			for (int i = 0; i < data.Columns; i++)
			{
				overallWildAtOnceChance *= data.GetWildChance(i, 1);
			}
		}

		/// <summary>
		/// Same scheme for EV multipliers: the product of per-reel multipliers minus the all-wild
		/// product. This is stored before the category step as the no-parent value, then reduced by
		/// the members' no-parent values and by the chance that the next column continues.
		/// </summary>
		public void CalculatePayoutLineCumulativeEVMultipliers(SlotsData data)
		{
			if (data == null)
				return;
			if (data.Columns < MinColumns)
				data.Columns = MinColumns;
			if (data.Columns > MaxColumns)
				data.Columns = MaxColumns;
			if (data.PayoutLines == null)
				return;

			// Do non-category lines first, category lines subtract them afterwards
			for (int l = 0; l < 2; l++)
			{
				foreach (SlotsPayoutLine pl in data.PayoutLines)
				{
					if (l == 0 && pl.WinningCategoryId > 0)
					{
						continue;
					}
					if (l == 1 && pl.WinningCategoryId < 1)
					{
						continue;
					}
					if (pl.SymbolId == FullWildPayoutSymbolId)
					{
						continue;
					}
					for (int i = 0; i < MaxColumns; i++)
					{
						double noWildMult = 1.0;
						for (int j = 0; j <= i; j++)
						{
							double singleReelWildOverall = pl.GetSingleReelEVMultiplier(j);
							noWildMult *= singleReelWildOverall;
						}
						double noWildMultWOtherCategory = noWildMult;
						double wildMult = 1.0;
						for (int j = 0; j <= i; j++)
						{
							wildMult *= data.GetWildPayoutMult(j, pl.SymbolId);
						}

						noWildMult -= wildMult;

						pl.SetNoParentCumulativeEVMultiplier(i, noWildMult);

						if (pl.WinningCategoryId > 0)
						{
							double cumulativeOtherChances = 0;
							foreach (SlotsPayoutLine plOther in data.PayoutLines)
							{
								if (plOther.CategoryId != pl.WinningCategoryId)
									continue;

								cumulativeOtherChances += plOther.GetNoParentCumulativeEVMultiplier(i);
							}

							noWildMult -= cumulativeOtherChances;
						}

						if (i < (MaxColumns - 1))
						{
							//P(A is not next) * P(B is won)
							double notFirst = pl.GetSingleReelOverallChance(i + 1);
							noWildMult *= (1 - notFirst);
						}

						pl.SetCumulativeEVMultiplier(i, noWildMult);
					}
				}
			}

			double overallWildAtOnceEVMult = 1;
			for (int i = 0; i < data.Columns; i++)
			{
				overallWildAtOnceEVMult *= data.GetWildPayoutMult(i, 1);
			}
		}

		/// <summary>
		/// Expected value per count is the cumulative EV multiplier times that count's win amount:
		/// 0.0182 x 200 = 3.64.
		/// </summary>
		public void CalculatePayoutLineExpectedValues(SlotsData data)
		{
			if (data == null)
				return;
			if (data.Columns < 3)
				data.Columns = 3;
			if (data.Columns > MaxColumns)
				data.Columns = MaxColumns;
			if (data.PayoutLines == null)
				return;

			foreach (SlotsPayoutLine pl in data.PayoutLines)
			{
				for (int i = 0; i < MaxColumns; i++)
				{
					double mult = pl.GetCumulativeEVMultiplier(i);
					double winAmt = pl.GetWinAmount(i);
					pl.SetExpectedValue(i, mult * winAmt);
				}
			}
		}
		#endregion

		/// <summary>
		/// Entry point for a normal spin. It validates inputs, supplies a default version, rescales
		/// payouts to the bet and card cost, draws random stops, and evaluates them with respins
		/// and machine-burst forcing off.
		/// </summary>
		public SlotsResult GetSlotsResult(Game game, User user, SlotsData data, SlotsVersion version, ScratchCardData card,
											ScratchCardRewardData rewards, Perk perk, bool isWinner, MersenneTwister random)
		{
			if (game == null || user == null || data == null || card == null || random == null || rewards == null)
			{
				return new SlotsResult();
			}

			if (version == null)
			{
				SlotsVersion tempVersion = new SlotsVersion();
				tempVersion.VersionId = 1;
				tempVersion.CardType = CardTypes.SlotsYesFreeSpins;
				version = tempVersion;
			}
			data.RescalePayouts(data.CurrentBetAmount, card.CardCost);

			int[] reelIndexes = GetRandomReelIndexes(user, game, data, random, isWinner);

			return GetResultFromInitialIndexes(reelIndexes, game, user, data, version, card, rewards, perk, isWinner, random, false, false);
		}

		public virtual long GetSlotsExp(ScratchCardData card)
		{
			if (card == null)
				return 0;
			return card.CardCost;
		}

		/// <summary>
		/// Turns stop indexes into a full result: nudge, evaluate payouts, collect reward totals,
		/// and find expanding wilds on paying reels. It then applies bonus reel, chest, bonus game
		/// and spin-wheel rewards around the game hooks. It returns an empty result when inputs are
		/// missing or the index count differs from the reel count.
		/// </summary>
		public virtual SlotsResult GetResultFromInitialIndexes(int[] initialIndexes, Game game, User user, SlotsData data,
							SlotsVersion version, ScratchCardData card, ScratchCardRewardData rewards, Perk perk, bool isWinner, MersenneTwister random, bool allowRespins = true, bool triggerMachineBurst = false)
		{
			if (rewards == null || game == null || user == null || data == null || data.Reels == null || initialIndexes == null ||
					data.Reels.Length != initialIndexes.Length)
			{
				return new SlotsResult();
			}
			SlotsResult r = new SlotsResult();
			r.Data = data;
			r.InitialReelIndexes = initialIndexes;
			// Experience per spin comes from GetSlotsExp, which by default is the card cost.
			rewards.SlotsExp = GetSlotsExp(card);

			rewards.MatchExp = 0;
			rewards.MatchIndexes = new List<int>();

			// Payouts use the nudged indexes, while InitialReelIndexes keeps the drawn ones for
			// comparison.
			r.ReelIndexes = GetNudgedIndexes(data, r.InitialReelIndexes);
			GetPayoutsFromReelPositions(user, game, card, data, version, rewards, r, r.ReelIndexes, random, triggerMachineBurst);

			int numWinLines = 0;
			if (r.FinalPayoutLines != null && r.FinalPayoutLines.Count > 0)
			{
				numWinLines = r.FinalPayoutLines.Count;
			}
			if (numWinLines > 1)
			{
				allowRespins = false;
			}
			// Free spins left before this spin; used below to top up a newly started respin.
			long baseFSBeforeSpin = data.FreeSpinsTimesLeft;

			// The nudged positions become the starting positions for the next spin.
			data.CurrReelIndexes = r.ReelIndexes;

			RewardService bonusSoftService = ServiceFactory.GetInstance<RewardService>();
			bool showedCreditScat = false;
			bool showedChestScat = false;
			bool showedGainWheelScat = false;
			long fsGained = 0;
			int chestsGained = 0;
			int chestVisRow = 0;
			long gainWheelsGained = 0;

			r.CurrencyRewards = new List<RewardEntry>();
			r.DamageRewards = new List<RewardEntry>();
			r.CurrencyQuantities = new Dictionary<int, long>();
			r.DamageQuantities = new Dictionary<int, long>();

			if (r.FinalPayoutLines != null)
			{
				foreach (SlotsFinalPayoutOnLine finalLine in r.FinalPayoutLines)
				{

					if (finalLine.RewardAmount > 0)
					{
						if (finalLine.RewardType == RewardType.ChestProgress)
						{
							showedChestScat = true;
							chestsGained++;
							if (finalLine.Indexes != null && finalLine.Indexes.Length >= chestVisRow)
							{
								chestVisRow = finalLine.Indexes.Length;
							}
						}
						if (finalLine.RewardType == RewardType.ScratchFrenzy)
						{
							showedGainWheelScat = true;
							gainWheelsGained += finalLine.RewardAmount;
						}
						// Despite its name, fsGained sums credit amounts and becomes the card
						// reward below. Non-credit lines, and lines with no amount, go to
						// GetFinalPayoutLineResults instead.
						if (finalLine.RewardType == RewardType.Credits)
						{
							showedCreditScat = true;
							fsGained += finalLine.RewardAmount;
						}
						else
						{
							GetFinalPayoutLineResults(data, r, finalLine);
						}
                    }
					else
					{
						GetFinalPayoutLineResults(data, r, finalLine);
					}

				}
			}
			r.ExpandingWildIndexes = new int[data.Columns];
			r.ExpandingWildMultipliers = new int[data.Columns];
			for (int i = 0; i < data.Columns; i++)
			{
				r.ExpandingWildIndexes[i] = -1;
				r.ExpandingWildMultipliers[i] = 1;
			}

			// Marks columns used by any line-type payout; only these are searched for expanding
			// wilds.
			bool[] usedBaseLines = new bool[data.Columns];

			if (r.FinalPayoutLines != null)
			{
				foreach (SlotsFinalPayoutOnLine finalLine in r.FinalPayoutLines)
				{
					if (finalLine.Rows == null || !IsBasePayoutRewardType(finalLine.RewardType))
					{
						continue;
					}
					for(int i = 0; i < data.Columns; i++) { 
						if (finalLine.Symbols == null || finalLine.Symbols.Length <= i || finalLine.Symbols[i] < 0)
						{
							continue;
						}
						usedBaseLines[i] = true;
					}
				}
			}

			for (int i = 0; i < data.Columns; i++)
			{
				if (!usedBaseLines[i])
				{
					continue;
				}
				for (int j = 0; j < data.GetColumnHeight(i); j++)
				{
					int ind = MathUtils.ModdedIntValue(r.ReelIndexes[i] + j, data.Reels[i].Count);

					SlotsSymbolCell bc = data.Reels[i][ind];
					if (bc.BonusType == SlotsBonus.ExpandingWild)
					{
						r.ExpandingWildIndexes[i] = ind;
						// The multiplier is the wild id minus 100, so 103 gives 3.
						r.ExpandingWildMultipliers[i] = bc.SymbolId - 100;
					}
				}
			}

			// The card reward holds credits only and is null when no credits were won.
			if (fsGained > 0)
			{
				rewards.CardReward = new RewardEntry() { RewardType = RewardType.Credits, RewardAmount = fsGained };
				rewards.IsWinner = true;
			}
			else
			{
				rewards.CardReward = null;
			}

			// Hooks run in this order: after-reels update, overlay update, then the chest bonus
			// when chest scatters paid.
			AfterSpinReelsUpdate(user, game, card, data, version, rewards, r, random);

			UpdateOverlays(user, game, data, rewards, r, random);

			if (showedChestScat)
				AddBonusGameResult(user, game, card, data, version, rewards, r, random, chestsGained);

			rewards.BonusSpotRewards = new List<RewardResult>();
			// A credit win rolls one reward from the first bonus spot. Credit rolls are tagged
			// with item id -2, and a mystery box rolls a second reward from the card's mystery box
			// list.
			if (showedCreditScat && card.BonusSpots != null && card.BonusSpots.Count > 0
				&& card.BonusSpots[0].BonusSpotRewards != null && card.BonusSpots[0].BonusSpotRewards.Count > 0)
			{
				var loots = card.BonusSpots[0].BonusSpotRewards;
				r.BonusReelReward = bonusSoftService.RollRewardEntry(loots, user, game, random, true, true);
				if(r.BonusReelReward != null)
				{
					if (r.BonusReelReward.RewardType == RewardType.Credits)
					{
						r.BonusReelReward.RewardItemId = -2;
					}
				    RewardResult re = new RewardResult() { MainRewardEntry = r.BonusReelReward };
				    rewards.BonusSpotRewards.Add(re);
				    if (r.BonusReelReward.RewardType == RewardType.MysteryBox)
				    {
				    	re.ResultingRewardEntry = bonusSoftService.RollRewardEntry(card.MysteryBoxRewards, user, game, random, true, true);
				    }
				}
			}

			// A chest reward of free spins starts or extends free spins.
			if (r.ChestRewardWon != null)
			{
				rewards.BonusSpotRewards.Add(new RewardResult() { MainRewardEntry = r.ChestRewardWon });
				if (r.ChestRewardWon.RewardType == RewardType.ScratchFrenzy)
				{
					data.FreeSpinsTimesLeft += r.ChestRewardWon.RewardAmount;
					data.InFreeSpins = true;
					data.StartedFreeSpins = true;
				}
			}

			if (rewards.BonusGameResult != null)
			{
				List<RewardEntry> bonusResult = rewards.BonusGameResult.GetAllRewards();

				RewardEntry rew = null;
				RewardEntry rew2 = null;
				if (bonusResult != null)
				{
					foreach (RewardEntry re in bonusResult)
					{
						// Keeps the last payout multiplier and the first positive free-spin award.
						// A multiplier above 1 is stored both on the free-spin entry and on data.
						if (re.RewardType == RewardType.PayoutMultiplier)
						{
							rew2 = re;
						}
						else if (re.RewardType == RewardType.ScratchFrenzy && re.RewardAmount > 0 && rew == null)
						{
							rew = re;
						}
					}
					if (rew != null)
					{
						data.FreeSpinsTimesLeft += rew.RewardAmount;
						data.InFreeSpins = true;
						data.StartedFreeSpins = true;

						//record extra win multiplier
						if (rew2 != null && rew2.RewardAmount > 1)
						{
							rew.RewardItemId = (int)rew2.RewardAmount;
							data.FreeSpinMultiplier = (int)rew2.RewardAmount;
						}

						rewards.BonusSpotRewards.Add(new RewardResult() { MainRewardEntry = rew });
					}
				}
			}

			// When a respin has just started, and the free spins from before plus those gained are
			// positive but fewer than the respin count, the gain is topped up. Two before, none
			// gained and a respin count of 5 give 3 more. The more-spins screen is then not shown.
			bool ignoreWheelCheck = true;
			if (data.ShowInitialRespinAnimation &&  data.CurrentRespin != null)
			{
				if (baseFSBeforeSpin + gainWheelsGained < data.CurrentRespin.RespinCount && baseFSBeforeSpin + gainWheelsGained > 0)
				{
					showedGainWheelScat = true;
					gainWheelsGained += data.CurrentRespin.RespinCount - (baseFSBeforeSpin + gainWheelsGained);
					ignoreWheelCheck = false;
				}
			}

			if (gainWheelsGained > 0 & showedGainWheelScat)
			{
				rewards.ScratchFrenzyCardsAwarded += gainWheelsGained;
				rewards.ShowMoreSpinsScreen = ignoreWheelCheck;
			}

			// A spin-wheel loot without wheel results is dropped, and a wheel result of free spins
			// adds them.
			if (rewards.CardLoot != null && rewards.CardLoot.MainRewardEntry != null
										 && rewards.CardLoot.MainRewardEntry.RewardType == RewardType.SlotsSpinWheel)
			{
				if (rewards.SlotsWheelRewards == null || rewards.WinningSlotsWheelReward == null)
				{
					rewards.CardLoot = null;
				}
				if (rewards.WinningSlotsWheelReward != null && rewards.WinningSlotsWheelReward.Reward != null && rewards.WinningSlotsWheelReward.Reward.RewardType == RewardType.ScratchFrenzy)
				{
					data.FreeSpinsTimesLeft += rewards.WinningSlotsWheelReward.Reward.RewardAmount;
					data.InFreeSpins = true;
					data.StartedFreeSpins = true;
				}
			}

			FinalResultsUpdate(user, game, data, rewards, r, random);
			return r;
		}

		protected virtual void FinalResultsUpdate(User user, Game game, SlotsData data, ScratchCardRewardData rewards, SlotsResult result,
												MersenneTwister random)
		{
		}

		protected virtual void UpdateOverlays(User user, Game game, SlotsData data, ScratchCardRewardData rewards,
												SlotsResult result, MersenneTwister random)
		{
		}

		protected virtual void AfterSpinReelsUpdate(User user, Game game, ScratchCardData card, SlotsData data,
				SlotsVersion version, ScratchCardRewardData rewards, SlotsResult result, MersenneTwister random)
		{
		}
		
		/// <summary>
		/// Adds one finished spin to the simulation counters. It counts paid or free spins, burst
		/// triggers and per-column hits, expanding wilds, nudges, respin and free-spin starts, and
		/// bonus games. It also counts transfers, sticky hits, reward totals and win frequencies.
		/// </summary>
		public void GiveBaseSlotsPayoutsAndUpdateSims(SlotsSimulationData simData, ScratchCardRewardData cardReward, SlotsResult result,
				SlotsData data, SlotsSimulationData slotsSimData, SlotsSimulationData freeSpinsSimData)
		{
			if (simData == null || result == null || data == null)
			{
				return;
			}
			// A spin of the base simulation's data while free spins are pending still counts as
			// paid.
			bool betBounceSpin = false;
			if (slotsSimData != null && freeSpinsSimData != null && data != null && (data.InFreeSpins || data.FreeSpinsTimesLeft > 0)
				&& data == slotsSimData.slotsData)
			{
				betBounceSpin = true;
			}
			if ((!data.InRespin && !data.InFreeSpins) || betBounceSpin)
			{
				simData.PaidSpins++;
			}
			else
			{
				simData.FreeSpins++;
			}
			simData.NumSpinsTaken++;
			List<SlotsFinalPayoutOnLine> FinalPayoutLines = result.FinalPayoutLines;
			simData.TotalTimesPlayed++;
			if (result.CurrentBursts != null)
			{
				if (data.DefaultBurst != null && result.CurrentBursts.Contains(data.DefaultBurst))
				{
					simData.DefaultBurstTimes++;
				}
				if (data.MachineBurst != null && result.CurrentBursts.Contains(data.MachineBurst))
				{
					simData.MachineBurstTimes++;
				}
				// Bursts that are neither the machine burst nor the default burst count as hero
				// bursts, and hits are counted by overlay column.
				foreach (SlotsBurstData burst in result.CurrentBursts)
				{
					if (burst != data.MachineBurst && burst != data.DefaultBurst)
					{
						simData.HeroBurstTimes++;
					}
					if (burst.BurstOverlays == null)
					{
						continue;
					}
					foreach (List<SlotsOverlay> overLayList in burst.BurstOverlays)
					{
						if (overLayList == null || overLayList.Count < 1)
						{
							continue;
						}
						foreach (SlotsOverlay overlay in overLayList)
						{
							if (overlay.Column >= 0 && overlay.Column < data.Columns)
							{
								if (burst == data.DefaultBurst)
								{
									simData.DefaultBurstHits[overlay.Column]++;
								}
								else if (burst == data.MachineBurst)
								{
									simData.MachineBurstHits[overlay.Column]++;
								}
								else
								{
									simData.HeroBurstHits[overlay.Column]++;
								}
							}
						}
					}
				}
			}
			if (result.ExpandingWildIndexes != null)
			{
				for (int i = 0; i < result.ExpandingWildIndexes.Length && i < data.Columns; i++)
				{
					int expWildInd = result.ExpandingWildIndexes[i];
					if (expWildInd >= 0)
					{
						simData.ExpandHits[i]++;
						simData.ExpandTimes++;
					}
				}
			}
			if (result.InitialReelIndexes != null && result.ReelIndexes != null)
			{
				for (int i = 0; i < result.InitialReelIndexes.Length && i < result.ReelIndexes.Length; i++)
				{
					// A reel counts as nudged when its final index differs from the drawn one.
					if (result.ReelIndexes[i] != result.InitialReelIndexes[i])
					{
						simData.NudgeHits[i]++;
						simData.NudgeTimes++;
					}
				}
			}
			if (data.ShowInitialRespinAnimation)
			{
				simData.RespinTimes++;
			}
			if (data.StartedFreeSpins)
			{
				simData.FreeSpinTimes++;
			}
			if (FinalPayoutLines != null)
			{
				foreach (SlotsFinalPayoutOnLine fl in FinalPayoutLines)
				{
					if (fl.RewardType == RewardType.ChestProgress)
					{
						simData.BonusGameTimes++;
						if (cardReward != null && cardReward.BonusGameResult != null)
						{
							long bonusGameCoins = cardReward.BonusGameResult.GetCreditsReward();
							simData.BonusGameCredits += bonusGameCoins;
						}
					}
				}
			}
			for (int i = 0; i < data.Columns; i++)
			{
				if (IsTransferStartColumn(data, result.ReelIndexes, i))
				{
					simData.TransferHits[i]++;
					simData.TransferTimes++;
				}
			}
			if (result.NewOverlays != null)
			{
				foreach (SlotsOverlay overlay in result.NewOverlays)
				{
					if (overlay.Column < 0 || overlay.Column >= data.Columns)
						continue;
					if (overlay.SymbolCell == null || overlay.SymbolCell.SymbolData == null)
						continue;
					// Overlays with Transfers count as respin sticky hits and those with
					// StickyWild as free-spin sticky hits; one overlay can count in both.
					if (overlay.SymbolCell.SymbolData.HasEnhancement(SlotsEnhancement.Transfers))
					{
						simData.RespinStickyHits[overlay.Column]++;
					}

					if (overlay.SymbolCell.SymbolData.HasEnhancement(SlotsEnhancement.StickyWild))
					{
						simData.FreeSpinStickyHits[overlay.Column]++;
					}
				}
			}
			long totalCredits = 0L;
			if (FinalPayoutLines != null)
			{
				simData.TotalPayoutLines += result.FinalPayoutLines.Count;
				foreach (SlotsFinalPayoutOnLine fLine in FinalPayoutLines)
				{
					if (fLine.RewardType == RewardType.Credits)
					{
						totalCredits += fLine.RewardAmount;
						simData.TotalCredits += fLine.RewardAmount;
					}
					else if (fLine.RewardType == RewardType.Currency)
					{
						if (!simData.CurrencyTotals.ContainsKey(fLine.RewardItemId))
						{
							simData.CurrencyTotals[fLine.RewardItemId] = 0;
						}
						simData.CurrencyTotals[fLine.RewardItemId] += fLine.RewardAmount;
					}
					else if (fLine.RewardType == RewardType.Damage)
					{
						if (!simData.DamageTotals.ContainsKey(fLine.RewardItemId))
						{
							simData.DamageTotals[fLine.RewardItemId] = 0;
						}
						simData.DamageTotals[fLine.RewardItemId] += fLine.RewardAmount;
					}
					// Connected reels are those with a non-negative offset index; single-symbol
					// payouts mark unused columns with -1.
					int numConnected = 0;
					if (fLine.Indexes != null)
					{
						for (int i = 0; i < fLine.Indexes.Length; i++)
						{
							if (fLine.OffsetIndexes[i] >= 0)
							{
								numConnected++;
							}
						}
					}
					SlotsPayoutLine pLine = data.GetPayoutLineFromSymbolId(fLine.SymbolId);
					if (pLine != null && pLine.GetWinAmount(numConnected - 1) > 0)
					{
						int totalReels = 0;
						for (int i = 0; i < fLine.OffsetIndexes.Length; i++)
						{
							if (fLine.OffsetIndexes[i] >= 0)
							{
								totalReels++;
							}
						}
						// The win frequency key joins reel count and symbol, so three reels of
						// symbol 12 give 3012. It is counted only when the payout line pays for
						// that many reels.
						int winIndex = 1000 * totalReels + fLine.SymbolId;
						if (!simData.WinTimes.ContainsKey(winIndex))
						{
							simData.WinTimes[winIndex] = 0;
						}
						simData.WinTimes[winIndex]++;
					}
				}
			}
			simData.AddWinAmount(totalCredits);
			// Currency from random reel spawns and from the bonus game is added to the currency
			// totals by item id.
			if (result.RandomReelSpawnRewards != null)
			{
				foreach (RewardResult rewardRes in result.RandomReelSpawnRewards)
				{
					if (rewardRes.MainRewardEntry != null)
					{
						if (rewardRes.MainRewardEntry.RewardType == RewardType.Currency)
						{
							if (simData.CurrencyTotals == null)
								simData.CurrencyTotals = new Dictionary<int, long>();
							if (!simData.CurrencyTotals.ContainsKey(rewardRes.MainRewardEntry.RewardItemId))
							{
								simData.CurrencyTotals[rewardRes.MainRewardEntry.RewardItemId] = 0;
							}
							simData.CurrencyTotals[rewardRes.MainRewardEntry.RewardItemId] += rewardRes.MainRewardEntry.RewardAmount;
						}
					}
				}
			}
			if (cardReward != null && cardReward.BonusGameResult != null)
			{
				List<RewardEntry> bonusResult = cardReward.BonusGameResult.GetAllRewards();
				foreach (RewardEntry bonusItem in bonusResult)
				{
					if (bonusItem.RewardType == RewardType.Currency)
					{
						if (simData.CurrencyTotals == null)
							simData.CurrencyTotals = new Dictionary<int, long>();
						if (!simData.CurrencyTotals.ContainsKey(bonusItem.RewardItemId))
						{
							simData.CurrencyTotals[bonusItem.RewardItemId] = 0;
						}
						simData.CurrencyTotals[bonusItem.RewardItemId] += bonusItem.RewardAmount;
					}
				}
			}
		}

		/// <summary>
		/// Builds payout lines and reels from the symbol data. Symbols are sorted into plain ones
		/// (1x1 single-stack ids 1 to 29 and non-expanding wilds), other 1x1 specials, and larger
		/// ones bucketed by width. Then credit counts are adjusted, plain symbols are laid out, and
		/// narrow specials are inserted. Of the larger symbols, only the width-1 bucket is placed.
		/// </summary>
		protected virtual void SetupDataFromSlotsSymbolData(SlotsData data)
		{
			if (data == null || data.SymbolData == null || data.SymbolData.Count < 1 || data.DatabaseId < 1)
			{
				return;
			}

			// seeded per machine so the reel layout is the same every time
			Random random = new Random(data.DatabaseId + 1000);

			data.PayoutLines = new List<SlotsPayoutLine>();
			data.LowSymbols = new List<SlotsSymbolData>();
			List<SlotsSymbolData> symbols = new List<SlotsSymbolData>();
			List<SlotsSymbolData> narrowSpecialSymbols = new List<SlotsSymbolData>();
			List<SlotsSymbolData> wideSpecialSymbols = new List<SlotsSymbolData>();
			List<SlotsSymbolData>[] wideReelSpecialSymbols = new List<SlotsSymbolData>[data.Columns];
			for (int i = 0; i < data.Columns; i++)
			{
				wideReelSpecialSymbols[i] = new List<SlotsSymbolData>();
			}

			foreach (SlotsSymbolData sym in data.SymbolData)
			{
				//need at least 1 height, always, for reel objects to exist at all
				if (sym.SymbolId < 1 || sym.Width < 1 || sym.Height < 1 || sym.StackSize < 1)
				{
					continue;
				}
				if (sym.SymbolId >= SpecialSymbolStart)
				{
					// These are bonuses or wilds that don't reside on reels
					continue;
				}
				if (sym.Width == 1 && sym.Height == 1 && sym.StackSize == 1)
				{
					if ((sym.SymbolId >= 1 && sym.SymbolId <= MaxHigh) || (sym.SymbolId >= WildStartId && sym.SymbolId <= WildEndId && !sym.HasEnhancement(SlotsEnhancement.ExpandingWild)))
					{
						// lows and wilds may have the same PayoutLine, as they will always have exactly 1 height
						if (sym.SymbolId >= 1 && sym.SymbolId <= MaxHigh)
						{
							data.LowSymbols.Add(sym);
						}
						symbols.Add(sym);
					}
					else
					{
						narrowSpecialSymbols.Add(sym);
					}
				}
				else
				{
					if (sym.Width >= 1 && sym.Width <= data.Columns)
					{
						wideReelSpecialSymbols[sym.Width - 1].Add(sym);
					}
				}
			}

			data.Reels = new List<SlotsSymbolCell>[data.Columns];
			for (int i = 0; i < data.Columns; i++)
			{
				data.Reels[i] = new List<SlotsSymbolCell>();
			}
			// Runs before plain symbols are laid out, since it can set their counts to zero.
			CheckForCreditsInNonCreditMachine(data);
			AddBasicSymbolsToReels(data, symbols, random);

			AddNarrowSpecialSymbolsToReels(data, narrowSpecialSymbols, random);
			AddNarrowSpecialSymbolsToReels(data, wideReelSpecialSymbols[0], random);
		}

		/// <summary>
		/// If any non-wild, non-bonus symbol pays currency or damage, credit symbols with a payout
		/// at any index from 2 upward get counts of 0, so they place no cells.
		/// </summary>
		protected virtual void CheckForCreditsInNonCreditMachine(SlotsData data)
		{
			// In machines that pay currency or damage, normal credit symbols that pay on lines get no reel counts.
			if (data == null || data.SymbolData == null)
			{
				return;
			}

			bool anyOtherPayouts = false;
			foreach (SlotsSymbolData loopSymbol in data.SymbolData)
			{
				if (IsWildSymbol(loopSymbol.SymbolId) || IsBonusSymbolId(loopSymbol.SymbolId))
				{
					continue;
				}

				if (loopSymbol.RewardType == RewardType.Currency || loopSymbol.RewardType == RewardType.Damage)
				{
					anyOtherPayouts = true;
					break;
				}
			}

			if (anyOtherPayouts)
			{
				foreach (SlotsSymbolData sym in data.SymbolData)
				{
					if (IsWildSymbol(sym.SymbolId) || IsBonusSymbolId(sym.SymbolId))
					{
						continue;
					}
					if (sym.RewardType != RewardType.Credits)
					{
						continue;
					}
					bool symbolIsUseful = false;
					for (int i = 2; i < data.Columns; i++)
					{
						if (sym.GetPayout(i) > 0)
						{
							symbolIsUseful = true;
							break;
						}
					}
					if (symbolIsUseful)
					{
						sym.Counts = "0";
					}
				}
			}
		}

		/// <summary>
		/// Lays out each reel from the plain symbols. Each symbol gets its payout line, created if
		/// missing and raised to the highest payout per column, and gets its count of cells. Cells
		/// with ids up to 29 go in first in random order. The rest (wilds) are inserted at random
		/// positions chosen so they differ from the cell they push down. Finally a full-wild payout
		/// line is created when none exists.
		/// </summary>
		void AddBasicSymbolsToReels(SlotsData data, List<SlotsSymbolData> symbols, Random random)
		{
			if (data == null || random == null)
				return;
			if (symbols == null)
				symbols = new List<SlotsSymbolData>();

			for (int i = 0; i < data.Columns; i++)
			{
				List<SlotsSymbolCell> addOrder = new List<SlotsSymbolCell>();
				// Add the PayoutLines and 1-Width symbols in the same order:
				foreach (SlotsSymbolData sym in symbols)
				{
					int count = sym.GetCount(i);
					// Wilds with no cells on this reel still get a payout line, which lets payout
					// evaluation look up their multipliers.
					if (count < 1 && !IsWildSymbol(sym.SymbolId))
					{
						continue;
					}
					SlotsPayoutLine pl = data.GetPayoutLineFromSymbolId(sym.SymbolId);
					if (pl == null)
					{
						pl = new SlotsPayoutLine(sym, data.Columns);
						data.PayoutLines.Add(pl);
					}
					for (int j = 0; j < data.Columns; j++)
					{
						if (pl.GetWinAmount(j) < sym.GetPayout(j))
						{
							pl.SetWinAmount(j, sym.GetPayout(j));
						}
					}

					for (int j = 0; j < count; j++)
					{
						SlotsSymbolCell cell = new SlotsSymbolCell(sym);
						cell.Column = i;
						SlotsSymbolCell temp = cell;
						addOrder.Add(temp);
						pl.SetReelAmount(i, pl.GetReelAmount(i) + 1);
					}
				}

				if (data.Reels[i] == null)
					data.Reels[i] = new List<SlotsSymbolCell>();

				List<SlotsSymbolCell> removeLaterSymbols = new List<SlotsSymbolCell>();
				foreach (SlotsSymbolCell symCell in addOrder)
				{
					if (symCell.SymbolId <= MaxHigh)
					{
						removeLaterSymbols.Add(symCell);
					}
				}
				foreach (SlotsSymbolCell removeSym in removeLaterSymbols)
				{
					if (addOrder.Contains(removeSym))
					{
						addOrder.Remove(removeSym);
					}
				}

				while (removeLaterSymbols.Count > 0)
				{
					int loc = random.Next() % removeLaterSymbols.Count;
					SlotsSymbolCell removeLast = removeLaterSymbols[loc];
					removeLaterSymbols.RemoveAt(loc);
					data.Reels[i].Add(removeLast);
				}

				// push the remaining symbols in between other symbols, randomly.
				while (addOrder.Count > 0)
				{
					List<int> possibleIndexes = new List<int>();
					SlotsSymbolCell nextLow = addOrder[addOrder.Count - 1];
					// Only interior positions 1 to Count - 2 are offered. When none fit, any
					// position is used, or 0 on an empty reel.
					for (int j = 1; j < data.Reels[i].Count - 1; j++)
					{
						// don't place next to the same symbol, or a wild next to a wild
						if (data.Reels[i][j].SymbolId != nextLow.SymbolId &&
							!(IsWildSymbol(data.Reels[i][j].SymbolId) && IsWildSymbol(nextLow.SymbolId)))
						{
							possibleIndexes.Add(j);
						}
					}
					int loc = 0;
					if (possibleIndexes.Count < 1)
					{
						//fallback in case no spot is available
						if (data.Reels[i].Count > 0)
						{
							loc = random.Next() % data.Reels[i].Count;
						}
					}
					else
					{
						loc = possibleIndexes[random.Next() % possibleIndexes.Count];
					}


					data.Reels[i].Insert(loc, nextLow);
					addOrder.Remove(nextLow);
				}
			}

			// Reward type of the full-wild line: the first qualifying line in list order, either a
			// currency line with item id above 10 or a damage line with item id 1, else credits.
			RewardType rew = RewardType.None;
			int rewId = 0;
			SlotsPayoutLine wildAll = null;
			foreach (SlotsPayoutLine pl in data.PayoutLines)
			{
				if (pl.SymbolId == FullWildPayoutSymbolId)
				{
					wildAll = pl;
				}
				if (pl.RewardType == RewardType.Currency && rew == RewardType.None && pl.RewardItemId > 10)
				{
					rew = RewardType.Currency;
					rewId = pl.RewardItemId;
				}
				if (pl.RewardType == RewardType.Damage && rew == RewardType.None && pl.RewardItemId == 1)
				{
					rew = RewardType.Damage;
					rewId = 1;
				}
			}
			if (rew == RewardType.None && rewId == 0)
			{
				rew = RewardType.Credits;
			}
			if (wildAll != null)
			{
				if (data.PayoutLines.Contains(wildAll))
				{
					data.PayoutLines.Remove(wildAll);
				}
			}
			if (wildAll == null)
			{
				wildAll = new SlotsPayoutLine();
				wildAll.RewardType = rew;
				wildAll.RewardItemId = rewId;
				wildAll.SymbolId = FullWildPayoutSymbolId;
				if (rew == RewardType.Credits)
				{
					// Default full-length amounts with BetDivisor 100: credits pay 20 on multi-row
					// boards and 1000 on one row, currency pays 1000, and damage 10000.
					if (data.Rows > 1)
                    {
						wildAll.SetWinAmount(data.Columns - 1, data.BetDivisor / 5);
                    }
                    else
                    {
						wildAll.SetWinAmount(data.Columns - 1, data.BetDivisor * 10);
					}
				}
				else if (rew == RewardType.Currency)
				{
					wildAll.SetWinAmount(data.Columns - 1, data.BetDivisor * 10);
				}
				else if (rew == RewardType.Damage)
				{
					wildAll.SetWinAmount(data.Columns - 1, data.BetDivisor * 100);
				}
				wildAll.CategoryId = 0;
				data.PayoutLines.Add(wildAll);
			}
		}

		/// <summary>
		/// Inserts 1x1 specials and width-1 tall or stacked symbols into each reel at positions
		/// from GetAvailableBonusSymbolSpots. Positions are recomputed for every copy, since each
		/// insert shifts the reel. A copy with no valid spot is skipped and a line is written to
		/// the console.
		/// </summary>
		void AddNarrowSpecialSymbolsToReels(SlotsData data, List<SlotsSymbolData> symbols, Random random)
		{
			if (data == null || symbols == null || random == null)
			{
				return;
			}
			if (data.Reels == null || data.Reels.Length < data.Columns)
			{
				return;
			}
			for (int i = 0; i < data.Columns; i++)
			{
				if (data.Reels[i] == null)
				{
					return;
				}
			}

			for (int i = 0; i < data.Columns; i++)
			{
				foreach (SlotsSymbolData sym in symbols)
				{
					int count = sym.GetCount(i);
					SlotsPayoutLine pl = data.GetPayoutLineFromSymbolId(sym.SymbolId);
					if (pl == null)
					{
						pl = new SlotsPayoutLine(sym, data.Columns);
						data.PayoutLines.Add(pl);
					}
					// Payout lines are created and raised even for wider symbols before those are
					// skipped.
					if (sym.Width > 1)
					{
						// only do narrow symbols here
						continue;
					}
					//category has no place on reel, so the counts must be 0
					if (pl.SymbolId >= WinCategoryStartId && pl.SymbolId < WinCategoryStartId + 10)
					{
						for (int j = 0; j < data.Columns; j++)
						{
							pl.SetReelAmount(j, 0);
						}
					}
					for (int j = 0; j < data.Columns; j++)
					{
						if (pl.GetWinAmount(j) < sym.GetPayout(j))
						{
							pl.SetWinAmount(j, sym.GetPayout(j));
						}
					}
					// Passed as smallerWidth. Simple expanding wilds and the free-spin and bonus
					// scatters use the full column height as their spacing window; other symbols
					// use one less.
					int addHeight = 1;

					if (sym.Height == 1 && sym.StackSize == 1 && sym.HasEnhancement(SlotsEnhancement.ExpandingWild) && sym.SymbolId >= WildStartId &&
						sym.SymbolId <= WildEndId)
					{
						addHeight = 0;
					}
					if (sym.SymbolId == BonusGameSymbolId || sym.SymbolId == FreeSpinsSymbolId)
					{
						addHeight = 0;
					}
					for (int j = 0; j < count; j++)
					{
						StringBuilder outSb = null;
						List<int> availRows = GetAvailableBonusSymbolSpots(data, data.Reels[i], i, sym, outSb, addHeight);
						if (availRows.Count < 1)
						{
							string test = "";
							if (outSb != null) test = outSb.ToString();
							System.Console.WriteLine("Output: " + test);
							continue; //in failure case, just don't add the narrow specials
						}

						int loc = availRows[random.Next() % availRows.Count];
						if (!(loc < data.Reels[i].Count))
						{
							continue;
						}
						AddSpecialSymbol(data, i, sym, pl, loc);
					}
				}
			}
		}

		protected virtual void GetFinalPayoutLineResults(SlotsData data, SlotsResult result, SlotsFinalPayoutOnLine fpl)
		{
		}

		#region Slots Data Methods
		/// <summary>
		/// Add a tall, stacked, expanding or special symbol to a reel of the slots data.
		/// </summary>
		/// <param name="data">SlotsData worked with.</param>
		/// <param name="col">SlotsData reel to setup</param>
		/// <param name="sym">Symbol to add</param>
		/// <param name="pl">payout line to adjust data.</param>
		/// <param name="position">reel position to insert at</param>
		/// <returns>the added cells</returns>
		public List<SlotsSymbolCell> AddSpecialSymbol(SlotsData data, int col, SlotsSymbolData sym, SlotsPayoutLine pl, int position)
		{
			List<SlotsSymbolCell> cells = new List<SlotsSymbolCell>();
			if (sym == null || position < 0 || data == null || col < 0 || data.Reels == null || data.Reels.Length <= col)
			{
				return cells;
			}
			// A position at or past the end makes the cells be appended without counting them in
			// the payout line, and marks them as extra so RemoveExtraReelSymbols can strip them.
			bool expandingWild = sym.HasEnhancement(SlotsEnhancement.ExpandingWild);
			bool expandingWildAdded = false;
			if (position >= data.Reels[col].Count)
			{
				position = data.Reels[col].Count;
				expandingWildAdded = true;
			}
			int height = sym.Height;
			if (height > 1)
			{
				cells = new List<SlotsSymbolCell>();
				// Tall symbol: height - 1 filler cells of height -1 above a bottom cell of full
				// height, each filler pointing to the bottom cell. Height 3 adds three cells and
				// adds 3 to the reel amount.
				for (int i = 0; i < height - 1; i++)
				{
					SlotsSymbolCell tallCell = new SlotsSymbolCell(sym);
					tallCell.BonusType = SlotsBonus.TallWild;
					tallCell.Height = EmptySymbolHeight;
					cells.Add(tallCell);
				}
				SlotsSymbolCell tallBottom = new SlotsSymbolCell(sym);
				tallBottom.BonusType = SlotsBonus.TallWild;
				tallBottom.Height = height;
				foreach (SlotsSymbolCell itemLoot in cells)
				{
					itemLoot.ParentSymbol = tallBottom;
				}
				cells.Add(tallBottom);
				if (!expandingWildAdded)
				{
					if (IsWildSymbol(sym.SymbolId))
					{
						data.HasTallWilds = true;
					}
					else
					{
						data.HasTallHighs = true;
					}
					if (pl != null)
					{
						pl.SetReelAmount(col, pl.GetReelAmount(col) + cells.Count);
					}
					data.AddedTallSymbolTimes++;
					data.Reels[col].InsertRange(position, cells);
				}
				else
				{
					foreach (SlotsSymbolCell cal in cells)
					{
						data.Reels[col].Add(cal);
					}
				}
			}
			else if (sym.StackSize > 1)
			{
				SlotsBonus stackSymbolType = SlotsBonus.None;
				if (sym.SymbolId >= WildStartId && sym.SymbolId <= WildEndId)
				{
					// Wild stacks on a height-3 column: stacks of 5 or more are colossal (more
					// than 3*3/2 = 4), and stacks of 3 or 4 are full-line.
					if (sym.StackSize > (data.GetColumnHeight(col) * 3 / 2))
					{
						stackSymbolType = SlotsBonus.ColossalWild;
						data.HasGiantWilds = true;
					}
					else if (sym.StackSize >= data.GetColumnHeight(col))
					{
						stackSymbolType = SlotsBonus.FullLineWild;
						data.HasFullLineWilds = true;
					}
					else
					{
						stackSymbolType = SlotsBonus.None;
					}
				}
				cells = new List<SlotsSymbolCell>();
				for (int i = 0; i < sym.StackSize; i++)
				{
					SlotsSymbolCell stackCell = new SlotsSymbolCell(sym);
					stackCell.BonusType = stackSymbolType;
					cells.Add(stackCell);
				}
				if (!expandingWildAdded)
				{
					if (pl != null)
					{
						pl.SetReelAmount(col, pl.GetReelAmount(col) + cells.Count);
					}
					data.Reels[col].InsertRange(position, cells);
				}
				else
				{
					foreach (SlotsSymbolCell sall in cells)
					{
						data.Reels[col].Add(sall);
					}
				}
			}
			else if (expandingWild)
			{
				// An expanding wild is a single cell of height 200.
				SlotsSymbolCell wildCell = new SlotsSymbolCell(sym);
				wildCell.BonusType = SlotsBonus.ExpandingWild;
				wildCell.Height = ExpandingSymbolHeight;
				cells.Add(wildCell);
				if (!expandingWildAdded)
				{
					data.HasExpandingWilds = true;
					data.Reels[col].Insert(position, wildCell);
					if (pl != null)
					{
						pl.SetReelAmount(col, pl.GetReelAmount(col) + 1);
					}
				}
				else
				{
					data.Reels[col].Add(wildCell);
				}
			}
			else
			{
				SlotsSymbolCell wildSymbol = new SlotsSymbolCell(sym);
				cells.Add(wildSymbol);
				if (!expandingWildAdded)
				{
					data.Reels[col].Insert(position, wildSymbol);
					if (pl != null)
					{
						pl.SetReelAmount(col, pl.GetReelAmount(col) + 1);
					}
				}
				else
				{
					data.Reels[col].Add(wildSymbol);
				}
			}
			// Appended cells whose column or reel index is negative get both set here and are
			// flagged extra.
			if (expandingWildAdded)
			{
				for (int i = 0; i < data.Reels[col].Count; i++)
				{
					SlotsSymbolCell rc = data.Reels[col][i];
					if (rc.Column < 0 || rc.ReelSymbolIndex < 0)
					{
						rc.Column = col;
						rc.ReelSymbolIndex = i;
						rc.ExtraSymbol = true;
					}
				}
			}
			return cells;
		}

		public virtual void CheckOtherBursts(SlotsData data, SlotsResult result, MersenneTwister random,
											 int[] reelIndexes, bool[] haveExpandingWild)
		{
		}

		/// <summary>
		/// The machine burst is checked first, then extra bursts, then the default burst; a burst
		/// already in the list is not checked again. A forced machine burst is added with one win.
		/// </summary>
		public virtual void SetupBurstResults(SlotsData data, SlotsResult result, MersenneTwister random,
									int[] reelIndexes, bool[] haveExpandingWild, bool triggerMachineBurst = false)
		{
			if (data == null || result == null || random == null)
			{
				return;
			}
			if (result.CurrentBursts == null)
				result.CurrentBursts = new List<SlotsBurstData>();

			CheckOneBurst(data, result, data.MachineBurst, random, reelIndexes, haveExpandingWild);
			CheckExtraBursts(data, result, random, reelIndexes, haveExpandingWild);
			CheckOneBurst(data, result, data.DefaultBurst, random, reelIndexes, haveExpandingWild);

			if (triggerMachineBurst && data.MachineBurst != null && !result.CurrentBursts.Contains(data.MachineBurst))
			{
				result.CurrentBursts.Add(data.MachineBurst);
				data.MachineBurst.NumBurstWins = 1;
			}
			AddSymbolsFromBursts(data, result, random, reelIndexes, haveExpandingWild);
			if (result.CurrentBursts != null)
			{
				foreach (SlotsBurstData burst in result.CurrentBursts)
				{
					burst.AlreadyShown = false;
				}
			}
		}

		public virtual void CheckExtraBursts(SlotsData data, SlotsResult result, MersenneTwister random,
											 int[] reelIndexes, bool[] haveExpandingWild, bool triggerMachineBurst = false)
		{
		}

		/// <summary>
		/// Symbol bursts count visible, non-overlaid trigger symbols that carry Burst; those also
		/// marked BurstsOnlyFSBase count only during free spins. The trigger payout for that count
		/// becomes the number of burst wins. Chance bursts not already triggered roll against
		/// BurstChance.
		/// </summary>
		public void CheckOneBurst(SlotsData data, SlotsResult result, SlotsBurstData burstData, MersenneTwister random,
											 int[] reelIndexes, bool[] haveExpandingWild, bool triggerMachineBurst = false)
		{
			if (data == null || result == null || burstData == null || reelIndexes == null ||
				reelIndexes.Length < data.Columns || haveExpandingWild == null || haveExpandingWild.Length < data.Columns)
			{
				return;
			}
			if (result.CurrentBursts == null)
				result.CurrentBursts = new List<SlotsBurstData>();

			if (result.CurrentBursts.Contains(burstData))
			{
				return;
			}

			if (burstData.BurstType == SlotsBurstType.Symbol)
			{
				int triggerSymbolCount = 0;
				for (int i = 0; i < data.Columns; i++)
				{
					for (int j = 0; j < data.GetColumnHeight(i); j++)
					{
						if (data.OverlaysRowCol[j, i] != null)
							continue;

						int reelLocation = MathUtils.ModdedIntValue(reelIndexes[i] + j, data.Reels[i].Count);

						SlotsSymbolCell cell = data.Reels[i][reelLocation];
						if (cell.SymbolData != null && cell.SymbolData.HasEnhancement(SlotsEnhancement.Burst))
						{
							// The two if statements nest without braces, so the trigger id test
							// runs only when the first condition holds.
							if(!cell.SymbolData.HasEnhancement(SlotsEnhancement.BurstsOnlyFSBase) || data.InFreeSpins) //need to win a scatter first, if flag is used
							if (cell.SymbolId == burstData.TriggerSymbolId)
							{
								triggerSymbolCount++;
							}
						}
					}
				}

				int payoutAmount = burstData.GetTriggerPayout(triggerSymbolCount);
				if (payoutAmount > 0)
				{
					result.CurrentBursts.Add(burstData);
					burstData.NumBurstWins = payoutAmount;
				}
			}
			
			if (!result.CurrentBursts.Contains(burstData) && burstData.BurstType == SlotsBurstType.Chance)
			{
				if (random.NextDouble() < burstData.BurstChance)
				{
					result.CurrentBursts.Add(burstData);
					burstData.NumBurstWins = 1;
				}
			}
		}
		/// <summary>
		/// Places wild overlays for each triggered burst and sorts them into animation steps in
		/// BurstOverlays.
		/// </summary>
		public void AddSymbolsFromBursts(SlotsData data, SlotsResult result, MersenneTwister random,
											 int[] reelIndexes, bool[] haveExpandingWild)
		{
			if (data == null || result == null || random == null || reelIndexes == null ||
				reelIndexes.Length < data.Columns || haveExpandingWild == null || haveExpandingWild.Length < data.Columns
				|| result.CurrentBursts == null || result.CurrentBursts.Count < 1)
			{
				return;
			}
			int expandingWildMult = 10;

			if (data.NewOverlayColumns == null || data.NewOverlayColumns.Length < data.Columns)
			{
				data.NewOverlayColumns = new bool[data.Columns];
			}
			foreach (SlotsBurstData newBurst in result.CurrentBursts)
			{
				//initial empty value just in case needed.
				newBurst.BurstOverlays = new List<SlotsOverlay>[0];
			}

			// A burst is dropped if symbol data is missing for any multiplier it may spawn, from
			// SpawnSymbolId + MinWildMultiplier - 1 (with the minimum taken as at least 1) up to
			// SpawnSymbolId + MaxWildMultiplier - 1. Here minWildMult holds the spawn id.
			List<SlotsBurstData> badBursts = new List<SlotsBurstData>();
			foreach (SlotsBurstData newBurst in result.CurrentBursts)
			{
				int minWildMult = newBurst.SpawnSymbolId;
				int maxWildMult = Math.Max(newBurst.MinWildMultiplier, 1);
				int renderWildMult = Math.Max(maxWildMult, newBurst.MaxWildMultiplier);

				for (int i = maxWildMult - 1; i < renderWildMult; i++)
				{
					int symId = minWildMult + i;
					var targetData = data.GetSymbolDataById(symId);
					if (targetData == null)
					{
						badBursts.Add(newBurst);
						break;
					}
				}
			}
			foreach (SlotsBurstData badBurst in badBursts)
			{
				if (result.CurrentBursts.Contains(badBurst))
				{
					result.CurrentBursts.Remove(badBurst);
				}
			}
			if (result.CurrentBursts.Count < 1)
			{
				return;
			}


			// The condition below reads (stackPass == 0) == skipBurst. Pass 0 handles large bursts
			// (tall, stacked or expanding) and pass 1 the single-cell ones.
			for (int stackPass = 0; stackPass < 2; stackPass++)
			{

				foreach (SlotsBurstData newBurst in result.CurrentBursts)
				{
					SlotsSymbolData burstData = data.GetSymbolDataById(newBurst.SpawnSymbolId);
					if (burstData == null)
					{
						continue;
					}

					// Large spawn symbols use their height or stack size. Expanding ones use the
					// marker 10, which later stands for the full column height.
					int size = 1;
					bool skipBurst = false;

					// This area does not change the payout reward/multiplier, just the art size.
					if (burstData.Height > 1 || burstData.StackSize > 1 || burstData.HasEnhancement(SlotsEnhancement.ExpandingWild))
					{
						skipBurst = true;
						if (burstData.Height > 1)
						{
							size = burstData.Height;
						}
						else if (burstData.StackSize > 1)
						{
							size = burstData.StackSize;
						}
						else if (burstData.HasEnhancement(SlotsEnhancement.ExpandingWild))
						{
							size = expandingWildMult;
						}
					}

					if (!(stackPass == 0 == skipBurst))
						continue;

					int animTypeIndex = GetAnimationTypeIndex(newBurst.LargeAnimation);

					if (animTypeIndex < 1)
						animTypeIndex = 1;
					newBurst.BurstAnimationTypeId = random.Next(1, animTypeIndex);

					newBurst.BurstPattern = newBurst.GetBurstPatternFromAnimationData(newBurst.LargeAnimation,
											 newBurst.BurstAnimationTypeId);
					newBurst.BurstRowColumnLength = newBurst.GetBurstRowColumnLength(data);

					newBurst.BurstOverlays = new List<SlotsOverlay>[0];

                    // The spawn count is drawn with bounds of min and max times the burst wins
                    // when min is below max; otherwise it is min. It is at least 1. Min 2, max 3
                    // and 2 wins draw with bounds 4 and 6.
                    int numWins = 1;
					if (newBurst.NumBurstWins < 1)
						newBurst.NumBurstWins = 1;

					if (newBurst.MinWildSpawnCount < newBurst.MaxWildSpawnCount)
					{
						numWins = random.Next(newBurst.MinWildSpawnCount * newBurst.NumBurstWins, newBurst.MaxWildSpawnCount * newBurst.NumBurstWins);
					}
					else
					{
						numWins = newBurst.MinWildSpawnCount;
					}
					if (numWins < 1)
						numWins = 1;

					List<SlotsOverlay> thisBurstOverlays = new List<SlotsOverlay>();
                    
                    // Candidate cells are packed as row + 1000 x column, so column 2 row 1 is
                    // 2001; they are unpacked with % and /.
                    int newOverlayColLength = 1000;
					List<int> availableReels = new List<int>();

					for (int i = 0; i < data.Columns; i++)
					{
						int colSize = size;
						if (colSize == expandingWildMult)
						{
							colSize = data.GetColumnHeight(i);
						}

						// Large bursts only use columns whose NewOverlayColumns flag is set, and
						// clear the flag on a column they take.
						if (!data.NewOverlayColumns[i] && size > 1)
						{
							continue;
						}

						for (int j = 0; j < data.GetColumnHeight(i); j++)
						{
							if (data.OverlaysRowCol[j, i] != null || haveExpandingWild[i])
							{
								continue;
							}
							bool doNext = false;

							if (result.NewOverlays != null)
							{
								foreach (SlotsOverlay so in result.NewOverlays)
								{
									if (so.Row == j && so.Column == i)
									{
										doNext = true;
										break;
									}
								}
							}
							if (doNext)
							{
								continue;
							}

							// A large wild below the top row must fit in the rows left. With
							// height 3 and size 3, row 1 passes (2 rows left is not less than 2)
							// and row 2 does not.
							if (size > 1 && j > 0)
							{
								//small amount of space to put in wild
								if (data.GetColumnHeight(i) - j < size - 1)
								{
									continue;
								}
							}

							int maskedInd = MathUtils.ModdedIntValue(reelIndexes[i] + j, data.Reels[i].Count);
							SlotsSymbolCell existingCell = data.Reels[i][maskedInd];
							// Bonus symbols, non-1x1 cells, the first column during a respin, and
							// wilds under single-cell bursts are not covered.
							if (IsBonusSymbolId(existingCell.SymbolId))
							{
								continue;
							}
							if (IsWildSymbol(existingCell.SymbolId) && colSize == 1)
							{
								continue;
							}
							if (existingCell.Width != 1 || existingCell.Height != 1)
							{
								continue;
							}
							if (i == 0 && data.InRespin)
							{
								continue;
							}

							bool didLoot = false;
							foreach (SlotsBurstData previousLoot in result.CurrentBursts)
							{
								if (didLoot)
									break;
								if (previousLoot == newBurst)
									continue;
								if (previousLoot.BurstOverlays == null || previousLoot.BurstOverlays.Length < 1)
								{
									continue;
								}
								foreach (List<SlotsOverlay> overlay in previousLoot.BurstOverlays)
								{
									if (overlay == null || overlay.Count < 1)
									{
										continue;
									}
									foreach (SlotsOverlay preO in overlay)
									{
										if (preO.Column == i && preO.Row == j)
										{
											didLoot = true;
											break;
										}
									}
								}
							}
							availableReels.Add(j + newOverlayColLength * i);
						}
					}

					int tempId = newBurst.SpawnSymbolId + newBurst.MinWildMultiplier - 1;

					for (int j = 0; j < numWins; j++)
					{
						if (availableReels.Count < 1)
						{
							break;
						}
						int pick = random.Next() % availableReels.Count;
						int choice = availableReels[pick];
						availableReels.Remove(choice);
						int spot = choice % newOverlayColLength;
						int colShow = choice / newOverlayColLength;
						int maskedInd = MathUtils.ModdedIntValue(reelIndexes[colShow] + spot, data.Reels[colShow].Count);
						// Each step from MinWildMultiplier + 1 to MaxWildMultiplier, stopping at
						// 10, upgrades the wild by one id with WildImproveChance and stops at the
						// first failure. Spawn 101, min 1, max 3 and chance 0.5 give 101 with 0.5,
						// 102 with 0.25 and 103 with 0.25.
						int wildId = tempId; //records wild this loop is altering to

						// determine if this should increment the wild multiplier or not.
						for (int k = (newBurst.MinWildMultiplier + 1); k <= newBurst.MaxWildMultiplier; k++)
						{
							if (k >= LowWildPayoutMultiplierMod)
							{
								break;
							}
							if (random.NextDouble() < newBurst.WildImproveChance)
							{
								wildId++;
							}
							else
								break;
						}
						SlotsSymbolData wildData = data.GetSymbolDataById(wildId);
						if (wildData == null)
							continue;
						int colSizeLeft = size;
						
						if (colSizeLeft == expandingWildMult)
						{
							colSizeLeft = data.GetColumnHeight(colShow);
						}

						if (size > 1) {
							if (colShow >= 0 && colShow < data.NewOverlayColumns.Length)
							{
								// no more wilds for expanding wild, tall symbols this pass
								data.NewOverlayColumns[colShow] = false;
							}
						}
						//make 'size' spaces for expanding wilds to take
						for (int sizeCounter = 0; sizeCounter < colSizeLeft; sizeCounter++)
						{
							// Fills size cells downward from the picked row, skipping rows past
							// the bottom of the column. The last filled cell carries the shape:
							// height 1 with ExpandingWild for expanding wilds, height 1 for short
							// spawn data, and full height with TallWild for tall spawn data.
							int spotPos = spot + sizeCounter;
							int colIndex = colShow;
							int reelPos = maskedInd + sizeCounter;
							if (spotPos >= data.GetColumnHeight(colShow))
							{
								continue;
							}
							SlotsSymbolCell cell = new SlotsSymbolCell();
							cell.SymbolId = wildId;
							cell.SymbolData = wildData;
							
							if (sizeCounter == colSizeLeft - 1 || spotPos == data.GetColumnHeight(colShow) - 1)
							{
								cell.Height = colSizeLeft;

								if (size == expandingWildMult)
								{
									cell.Height = 1;
									cell.BonusType = SlotsBonus.ExpandingWild;
								}
								else if (burstData.Height < 2)
								{
									cell.Height = 1;
								}
								else
								{
									cell.BonusType = SlotsBonus.TallWild;
								}
							}
							else
							{
								if (cell.Height > 1 || (cell.SymbolData != null && cell.SymbolData.HasEnhancement(SlotsEnhancement.ExpandingWild)))
								{
									cell.Height = EmptySymbolHeight;
								}
							}

							SetOneReelSymbolAnimations(data, cell);
							var o = new SlotsOverlay();
							o.Row = spotPos;
							o.Column = colIndex;
							o.SymbolCell = cell;
							o.ReelIndex = reelPos;
							var so = o;
							so.IsBurstCell = true;
							data.ShowedBurstWilds = true;
							// Only overlays the result accepts become part of the burst's steps.
							if (result.AddNewOverlay(data, so))
							{
								thisBurstOverlays.Add(so);
							}
						}
					}


					// Sticky spins and match data from the burst are copied onto every placed
					// cell.
					foreach (SlotsOverlay so in thisBurstOverlays)
					{
						if (so.SymbolCell == null)
						{
							continue;
						}
						if (newBurst.StickySpins > 0)
						{
							so.SymbolCell.MaxStickySpins = newBurst.StickySpins;
							so.SymbolCell.StickySpinsLeft = newBurst.StickySpins;
						}
						if (newBurst.MatchTimes > 0)
						{
							so.SymbolCell.MaxMatches = newBurst.MatchTimes;
							so.SymbolCell.MatchesLeft = newBurst.MatchTimes;
							so.SymbolCell.MatchSymbol = newBurst.MatchSymbol;
						}
					}
					
					//expanding wilds and big tall ones get a left or right pattern
					if(size > 1)
					{
						// Large bursts get a random left-to-right or right-to-left order,
						// replacing the pattern drawn above.
						if(random.Next() % 2 == 0)
						{
							newBurst.BurstPattern = SlotsBurstPattern.LeftToRight;
						}
						else
						{
							newBurst.BurstPattern = SlotsBurstPattern.RightToLeft;
						}
					}

					if (newBurst.BurstPattern == SlotsBurstPattern.LeftToRight ||
						newBurst.BurstPattern == SlotsBurstPattern.RightToLeft)
					{
						newBurst.BurstOverlays = new List<SlotsOverlay>[data.Columns];
						for (int i = 0; i < data.Columns; i++)
						{
							newBurst.BurstOverlays[i] = new List<SlotsOverlay>();
						}

						foreach (SlotsOverlay ol in thisBurstOverlays)
						{
							if (ol.Column >= 0 && ol.Column < data.Columns)
							{
								// Column patterns put each overlay in the step of its column,
								// reversed for right-to-left: on 5 columns, column 1 lands in step
								// 3.
								int burstColumn = (newBurst.BurstPattern == SlotsBurstPattern.LeftToRight) ? ol.Column :
									data.Columns - ol.Column - 1;
								newBurst.BurstOverlays[burstColumn].Add(ol);
							}
						}
					}
					else if (newBurst.BurstPattern == SlotsBurstPattern.TopToBottom ||
							 newBurst.BurstPattern == SlotsBurstPattern.BottomToTop)
					{
						newBurst.BurstOverlays = new List<SlotsOverlay>[data.Rows];
						for (int i = 0; i < data.Rows; i++)
						{
							newBurst.BurstOverlays[i] = new List<SlotsOverlay>();
						}

						foreach (SlotsOverlay ol in thisBurstOverlays)
						{
							if (ol.Row >= 0 && ol.Row < data.GetColumnHeight(ol.Column))
							{
								// Row patterns use the row as the step for BottomToTop and the
								// reversed row for TopToBottom.
								int burstRow = (newBurst.BurstPattern == SlotsBurstPattern.BottomToTop) ? ol.Row :
									data.GetColumnHeight(ol.Column) - ol.Row - 1;
								newBurst.BurstOverlays[burstRow].Add(ol);
							}
						}
					}
					else
					{
						// random order, one overlay per step
						bool doOneEach = true;
						// Any other pattern gives each overlay its own step in random order; the
						// array grows if more steps appear than expected.
						int totalMaxRange = thisBurstOverlays.Count;
						newBurst.BurstOverlays = new List<SlotsOverlay>[thisBurstOverlays.Count];

						int currInd = 0;
						string debugOut = "";
						while (thisBurstOverlays.Count > 0)
						{
							int subLoc = random.Next() % (thisBurstOverlays.Count);
							SlotsOverlay pickedOverlay = thisBurstOverlays[subLoc];
							debugOut += thisBurstOverlays.Count + "";
							thisBurstOverlays.RemoveAt(subLoc);
							debugOut += " -> " + thisBurstOverlays.Count + " ";

							List<SlotsOverlay> expandingBurst = new List<SlotsOverlay>();
							expandingBurst.Add(pickedOverlay);
							try
							{
								if (currInd >= newBurst.BurstOverlays.Length)
								{
									List<SlotsOverlay>[] customSize = new List<SlotsOverlay>[currInd + 1];
									for (int ind = 0; ind < newBurst.BurstOverlays.Length; ind++)
									{
										customSize[ind] = newBurst.BurstOverlays[ind];
									}
									newBurst.BurstOverlays = customSize;
								}

								newBurst.BurstOverlays[currInd] = expandingBurst;
							}
							catch (Exception e)
							{
								System.Console.WriteLine("Ex: " + e.Message + " SZ: " + debugOut + " -- " +totalMaxRange);
							}
							currInd++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Lists asset bundles for a machine and for its separate free-spin version:
		/// Version{id}.assetBundle, plus SlotReels{prefab}.assetBundle unless the prefab is empty
		/// or Custom.
		/// </summary>
		public virtual List<string> GetAssetBundleNames(Game game, User user, MersenneTwister random, int slotsDatabaseId)
		{
			List<string> names = new List<string>();
			if (game == null || user == null)
			{
				return names;
			}

			SlotsVersion sv = game.GetSlotsByDatabaseId(slotsDatabaseId);
			if (sv != null)
			{			
				names.Add("Version" + sv.VersionId + ".assetBundle");
				if (!string.IsNullOrEmpty(sv.ReelPrefab) && sv.ReelPrefab != CustomReelPrefabDataName)
				{
					names.Add("SlotReels" + sv.ReelPrefab + ".assetBundle");
				}
				SlotsVersion fs = game.GetFreeSpinsVersionByDatabaseId(slotsDatabaseId);
				if (fs != null && fs.VersionId != sv.VersionId)
				{
					names.Add("Version" + fs.VersionId + ".assetBundle");
					if (!string.IsNullOrEmpty(fs.ReelPrefab) && fs.ReelPrefab != CustomReelPrefabDataName)
					{
						names.Add("SlotReels" + fs.ReelPrefab + ".assetBundle");
					}
				}
			}

			return names;
		}

		/// <summary>
		/// Builds burst settings from symbol data. Trigger payouts make it a symbol burst, and no
		/// trigger id makes it a 0.1 percent chance burst. The large symbol's Extra and Payouts
		/// strings tune chances and spawn counts. Symbol data is added to symbols for every spawn
		/// multiplier missing from it.
		/// </summary>
		public SlotsBurstData CreateBurst(
			SlotsSymbolData largeSymbol, SlotsSymbolData spawnSymbol, string triggerPayouts,
			string largePrefabName, List<SlotsSymbolData> symbols, int triggerSymbolId, int columns, string burstTypeName, bool forceTriggerOnly = false)
		{
			if (largeSymbol == null || spawnSymbol == null || string.IsNullOrEmpty(largePrefabName) || symbols == null || columns < MinColumns)
			{
				return null;
			}
			if (string.IsNullOrEmpty(burstTypeName))
			{
				burstTypeName = "Default";
			}

			SlotsBurstData newBurst = new SlotsBurstData();

			newBurst.LargeAnimation = largeSymbol.HitAnim;
			newBurst.LargeAnimationPrefabName = largePrefabName;
			newBurst.BurstTypeName = burstTypeName;

			if (!string.IsNullOrEmpty(triggerPayouts))
			{
				newBurst.BurstType = SlotsBurstType.Symbol;
				newBurst.TriggerPayouts = new int[columns];

				string[] split = triggerPayouts.Split(new char[] { ' ' });
				// Per-count trigger payouts come from a space-separated list: "0 0 1 2" on 5
				// columns gives 0, 0, 1, 2, 0. Negative or unparsable entries stay 0.
				for (int i = 0; i < split.Length && i < columns; i++)
				{
					int pay = 0;
					int.TryParse(split[i], out pay);
					if(pay >= 0)
                    {
						newBurst.TriggerPayouts[i] = pay;
					}
				}
				newBurst.TriggerSymbolId = triggerSymbolId;
			}
			if (newBurst.TriggerSymbolId == 0)
			{
				newBurst.BurstType = SlotsBurstType.Chance;
				newBurst.BurstChance = 0.001f;
			}

			// Extra holds up to three numbers: upgrade chance (default 0.005), burst chance
			// (default 0) and maximum multiplier (default 3). When Extra is set, its burst chance
			// replaces the 0.001 above. A failed parse writes 0.
			if (!string.IsNullOrEmpty(largeSymbol.Extra))
			{
				float chance = 0;
				float wildDropChance = .005f;
				int totalMaxMult = 3;
				string[] split = largeSymbol.Extra.Split(new char[] { ' ' });
				if (split.Length > 0)
				{
					float.TryParse(split[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out wildDropChance);
				}
				if (split.Length > 1)
				{
					float.TryParse(split[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out chance);
				}
				if (split.Length > 2)
				{
					int.TryParse(split[2], out totalMaxMult);
				}
				newBurst.BurstChance = chance;
				newBurst.WildImproveChance = wildDropChance;
				newBurst.MaxWildMultiplier = totalMaxMult;
			}
			// CheckOneBurst neither counts nor rolls the Trigger type; the chance and trigger id
			// are cleared.
			if (forceTriggerOnly)
            {
				newBurst.BurstType = SlotsBurstType.Trigger;
				newBurst.BurstChance = 0;
				newBurst.TriggerSymbolId = 0;
            }

			newBurst.MinWildSpawnCount = 2;
			newBurst.MaxWildSpawnCount = 3;
			if (!string.IsNullOrEmpty(largeSymbol.Payouts))
			{
				string[] split = largeSymbol.Payouts.Split(new char[] { ' ' });
				if (split.Length >= 2)
				{
					int temp = newBurst.MinWildSpawnCount;
					int temp2 = newBurst.MaxWildSpawnCount;
					int.TryParse(split[0], out temp);
					int.TryParse(split[1], out temp2);

					// A spawn range from Payouts is taken only if 0 < min < max < 3 x columns: on
					// 5 columns "2 6" is accepted and "2 15" is not.
					if (temp > 0 && temp2 > 0 && temp < temp2 && temp2 < columns * 3)
					{
						newBurst.MinWildSpawnCount = temp;
						newBurst.MaxWildSpawnCount = temp2;
					}
				}
			}

			newBurst.SpawnAnimation = spawnSymbol.HitAnim;
			newBurst.SpawnAnimTime = spawnSymbol.HitAnimTime;
			newBurst.SpawnFirstHitDelay = spawnSymbol.HitFirstDelay;
			newBurst.SpawnLaterHitDelay = spawnSymbol.HitLaterDelay;
			newBurst.SpawnSymbolId = spawnSymbol.SymbolId;

			List<SlotsSymbolData> newSymbols = new List<SlotsSymbolData>();

			// Create symbol data for every spawn multiplier that isn't defined yet
			if (!IsDeadSymbol(newBurst.SpawnSymbolId))
			{
				// For a spawn id outside the dead range, ids SpawnSymbolId to SpawnSymbolId +
				// MaxWildMultiplier - 1 each get symbol data. A missing one is copied from the
				// spawn symbol and added to the caller's symbols list.
				for (int i = 0; i < newBurst.MaxWildMultiplier; i++)
				{
					int symbolId = newBurst.SpawnSymbolId + i;
					SlotsSymbolData loop = symbols.FirstOrDefault(x => x.SymbolId == symbolId);
					if (loop == null)
					{
						loop = CopyUtils.CopyObject<SlotsSymbolData>(spawnSymbol);
						loop.SymbolId = symbolId;
						symbols.Add(loop);
					}
					newSymbols.Add(loop);
				}
			}
			else
			{
				// Dead spawns cannot upgrade: they get a single multiplier and no upgrade chance.
				newBurst.MaxWildMultiplier = 1;
				newBurst.WildImproveChance = 0;
				if (symbols != null)
				{
					int symbolId = newBurst.SpawnSymbolId;
					SlotsSymbolData loop = symbols.FirstOrDefault(x => x.SymbolId == symbolId);
					if (loop == null)
					{
						loop = CopyUtils.CopyObject<SlotsSymbolData>(spawnSymbol);
						loop.SymbolId = symbolId;
						symbols.Add(loop);
					}
					newSymbols.Add(loop);
				}
			}
			return newBurst;
		}

		/// <summary>
		/// Resolves the bonus won by chest scatters. A custom bonus game configured on the version
		/// takes priority; otherwise chest rewards are rolled and arranged for display.
		/// </summary>
		public void AddBonusGameResult(User user, Game game, ScratchCardData card, SlotsData data,
									   SlotsVersion version, ScratchCardRewardData rewards, SlotsResult result, MersenneTwister random, int numChestRewards)
		{
			if (user == null || game == null || card == null || data == null || rewards == null
				|| result == null || version == null || random == null)
			{
				return;
			}
			BonusGamesData bonusGame = game.GetBonusGameById(version.GetExtraIntFromSymbolId(CustomBonusGameId));
			if (bonusGame != null)
            {
				BonusGameService bgsService = ServiceFactory.GetInstance<BonusGameService>();
				rewards.BonusGameResult = bgsService.GenerateResults(bonusGame.Id, game, user, card.CardType, card.CardTier, version.Id, random);
            }

			if (rewards.BonusGameResult == null && numChestRewards > 0 && card.ChestRewards != null)
			{
				// Credit and experience chest rewards scale with the number of chests won, so 2
				// chests turn 500 into 1000. Scaling is applied to the list returned by
				// CopyUtils.CopyObject.
				List<RewardEntry> allChests = CopyUtils.CopyObject<List<RewardEntry>>(card.ChestRewards);
				foreach(var chestReward in allChests)
                {
					if(chestReward.RewardType == RewardType.Credits || chestReward.RewardType == RewardType.Experience)
                    {
						chestReward.RewardAmount *= numChestRewards;
                    }
                }

				List<RewardEntry> receivedRewards = new List<RewardEntry>();
				RewardService rService = ServiceFactory.GetInstance<RewardService>();

				RewardEntry loc = rService.RollRewardEntry(allChests, user, game, random, false, true);

				// Just make sure that the roll has actually got a reward:
				if (loc == null)
				{
					// If the roll returns nothing, the card's first chest entry is used.
					loc = card.ChestRewards[0];
				}
				if (loc.RewardType == RewardType.Credits)
				{
					// Credit winners are tagged with item id -1; the bonus reel roll uses -2.
					loc.RewardItemId = -1;
				}
				allChests.Remove(loc);
				receivedRewards.Add(loc);
				// The winner plus random others, up to one entry per column, are shuffled into the
				// displayed chest list.
				while (receivedRewards.Count < data.Columns && allChests.Count > 0)
				{
					int cent = random.Next() % allChests.Count;
					RewardEntry rew = allChests[cent];
					allChests.Remove(rew);
					receivedRewards.Add(rew);
				}
				result.ChestRewards = new List<RewardEntry>();
				while (receivedRewards.Count > 0)
				{
					int rand = random.Next() % receivedRewards.Count;
					result.ChestRewards.Add(receivedRewards[rand]);
					receivedRewards.RemoveAt(rand);
				}
				result.ChestRewardWon = loc;
				// A spin-wheel chest sets up the regular spin wheel on rewards.
				if (loc.RewardType == RewardType.SlotsSpinWheel)
				{
					ScratchCardService scService = ServiceFactory.GetInstance<ScratchCardService>();
					scService.SetupRegularSpinWheel(card, rewards, user, game, random);
				}
			}
		}
		#endregion
	}
}
