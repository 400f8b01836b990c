/*
 * Holds the setup and live state of one slot machine: its reels, overlays, payout tables, symbol
 * data, and the per-spin flags that spin and payout code read. The constructor reads a
 * SlotsVersion and derives Columns, Rows and per-column Heights from a space-separated height
 * string. It then calls CopyRulesFromVersion, which copies the symbol data and turns particular
 * symbol ids and enhancements into feature flags, respin data and bursts. Only after that does the
 * constructor allocate Reels and the per-reel arrays. The other methods are bounds-checked getters
 * and setters plus chance and expected-value sums over PayoutLines and WinLines, which the
 * constructor leaves null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Services;
using CalvaDex.Shared.Infrastructure.Utilities;
using BeltaZo.Domain.Services.Slotscraft;
using CalvaDex.Shared.Infrastructure.Services;
using CalvaDex.Shared.Infrastructure;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Utilities;
using BeltaZo.Domain.Entities.Slotscraft;

namespace BeltaZo.Domain.Entities.Slots
{
    [Serializable]
    public class SlotsData
    {
        #region fields

        /// <summary>
        /// CardType and DatabaseId are copied from the SlotsVersion, and GetBonusSeed combines the
        /// two.
        /// </summary>
        public CardTypes CardType;
        public int DatabaseId;
        public long CurrentBetAmount; // this is the amount scratchers have bet (we alter payouts if they change bet)
        /// <summary>
        /// Holds one list of cells per playable column, so its length is Columns, which leaves out
        /// the extra bonus column. The constructor allocates it only after CopyRulesFromVersion has
        /// run.
        /// </summary>
        public List<SlotsSymbolCell>[] Reels;
        public int[] CurrReelIndexes; // indexes to the beginning of each reel (have to convert index to visible index to get symbol shown)
        public List<SlotsOverlay> InitialOverlays { get; set; }
        /// <summary>
        /// When BonusReel is non-empty, GetUVName counts one extra column. RescalePayouts also
        /// rescales the Credits and Experience rewards on its cells.
        /// </summary>
        public List<SlotsSymbolCell> BonusReel;
        public List<SlotsWinLine> WinLines; // this is a list of SlotsPayoutLines, except that reel values reference the reel's position, not the number on the reel's width
        public List<SlotsWinLine>[] RowWinLines; // this is the same as WinLines but the 0th one is the top row. used for win lines that start at the top row
        public List<SlotsPayoutLine> StartPayoutLines;
        public List<SlotsPayoutLine> PayoutLines;
        public List<SlotsSymbolCell> OverlaysToRemove;
        /// <summary>
        /// The playable column count is the number of height tokens with a floor of 3. It is one
        /// less when a scratch card of this type has bonus spots.
        /// </summary>
        public int Columns;
        /// <summary>
        /// The maximum height of the whole slot machine
        /// </summary>
        public int Rows;
        public string ReelObjectName; // what kind of reel is this?
        public string SlotsColumnHeights; // maintains the heights of each column
        /// <summary>
        /// SetupColumnHeights sizes Heights by Columns before the bonus-spot decrement, so Heights
        /// can hold one more entry than Columns.
        /// </summary>
        public int[] Heights; // each index corresponds to a column in the slots machine. index 1 is the second leftmost column, and so on. negative/0 index is not allowed

        public const string CustomLargeBurstAnimation = "CustomLargeBurstAnimation";
        public const string CustomRespinHitAnimation = "CustomRespinHitAnimation";
        public const string CustomTransferAnimation = "CustomTransferAnimation";

        public const string BonusGameScreenPrefab = "BonusGameScreen";

        #region constants

        /// <summary>
        /// RescalePayouts divides bet amounts by BetDivisor. A value below 1 turns rescaling off
        /// entirely.
        /// </summary>
        public int BetDivisor;
        public long SpinCost;

        public int FirstReelMinDistance; // from the start of the reel to the first symbol
        public int FirstReelMaxDistance;

        public int LaterReelMinDistance;
        public int LaterReelMaxDistance;

        public int SpinSpeed;

        public float SpinTime;
        public float SpinBounceTime;
        public float SpinBounceScale;
        public float SpinBouncePower;

        public SlotsRandomSpinMode RandomSpin;

        public bool[] RunsBackwards;

        /// <summary>
        /// IsLinkedReel treats only positive entries as linked. SetBackwardsReels forces linked
        /// columns forwards outside free spins and backwards during them.
        /// </summary>
        public int[] LinkedReels; // 0 = no link, 1+ = a set of linked reels

        public List<SlotsRespinData> Respins; // what symbols cause a respin?
        public SlotsRespinData CurrentRespin; // if we're doing a respin, what was the data for it? used for animation

        public string TransferAnimationPrefabName;

        public SlotsBurstData DefaultBurst; // if this slot machine has no burst
        public SlotsBurstData MachineBurst; // the burst for this slot machine

        #endregion

        /// <summary>
        /// Used for wilds
        /// </summary>
        public double[] WildChances; // which reels have wild chances
        public double[] WildPayoutMults; // what are the payout multiplers for wilds on each reel?
        public int[] ReelTotals; // The amount of times that a category loses per reel.
        public float[] SpinsPerReel; // How many normal spins occur for each reel.

        /// <summary>
        /// Nothing in this class allocates FreeSpinChances. Until it is assigned, GetFreeSpinChance
        /// returns 0 and SetFreeSpinChance does nothing.
        /// </summary>
        public double[] FreeSpinChances;

        /// <summary>
        /// Like FreeSpinChances, this array is never allocated here. GetBonusSymbolChance returns 0
        /// until it is assigned.
        /// </summary>
        public double[] BonusSymbolChances; // which reels have a chance to show up as a bonus symbol on that reel
        public List<RewardEntry> BonusGameRewards; // these are the rewards of the bonus game

        public bool[] DidSetWinnerWild; // useful for showing the wild star center of the wild symbol maybe.
        public double FreeSpinEVPerSpin;
        public double FreeSpinChancePerSpin;
        public double RespinChancePerSpin;
        public double BonusGameChance;
        public double RespinEVPerSpin; // overall expected value of ScratchFrenzy rewards
        #region overlays

        /// <summary>
        /// Indexed [row, col] and sized Rows by Columns, where Rows is the tallest column.
        /// StartClearOverlays and GetRespinToStartNow read it.
        /// </summary>
        public SlotsSymbolCell[,] OverlaysRowCol;

        #endregion overlays

        public List<SlotsBonusSymbol>[] BonusSymbols;

        /// <summary>
        /// This represents the data we started with - this changes depending on events like expanding wilds
        /// </summary>
        public List<SlotsSymbolData> StartSymbolData;
        /// <summary>
        /// This is our working set of data
        /// </summary>
        public List<SlotsSymbolData> SymbolData;
        public List<SlotsSymbolData> LowSymbols;

        public bool[] NewOverlayColumns;
        public SlotsCraftExtraData ExtraData;

        #endregion

        #region constructor

        /// <summary>
        /// Returns early with fields left at their defaults if version, game or user is null. It
        /// also returns early if the resolved height string is empty, and then Reels, Heights and
        /// the per-reel arrays all stay null.
        /// </summary>
        public SlotsData(User user, Game game, MersenneTwister random, int betDivisor, long cost, string reelObjectName, string columnHeights, SlotsVersion version, List<RewardEntry> bonusGameRewards)
        {
            if (version == null || game == null || user == null)
                return;
            // The empty list is written back onto the passed version itself, so the same version
            // object is changed.
            if (version.SymbolData == null)
                version.SymbolData = new List<SlotsSymbolData>();

            CardType = version.CardType;
            DatabaseId = version.Id;

            // The version's reel prefab and column heights replace the passed-in values only when
            // they are non-empty.
            if (!string.IsNullOrEmpty(version.ReelPrefab))
                reelObjectName = version.ReelPrefab;

            if (!string.IsNullOrEmpty(version.ColumnHeights)) columnHeights = version.ColumnHeights;
            SlotsColumnHeights = columnHeights;
            BonusGameRewards = bonusGameRewards;

            // reel height count tells us how many reels the game has
            if (string.IsNullOrEmpty(columnHeights)) return;
            // Example: "3 3 3 3 3" gives 5 columns, while "4 4" still gives 3 columns.
            string[] heights = columnHeights.Split(' ');
            Columns = Math.Max(3, heights.Length);

            // Rows and Heights are set here, before the bonus-spot check below lowers Columns.
            SetupColumnHeights(columnHeights);

            // this slots game has a bonus, so add it in as a visible extra reel
            if (game != null && game.ScratchCards != null)
            {
                // Only the first card of this type that has bonus spots counts, and it removes
                // exactly one column. For example, six height tokens leave 5 playable columns.
                foreach (ScratchCardData cardData in game.ScratchCards)
                {
                    if (cardData.CardType == version.CardType && cardData.BonusSpots != null && cardData.BonusSpots.Count > 0)
                    {
                        Columns = Columns - 1;
                        break;
                    }
                }
            }

            BetDivisor = betDivisor;
            SpinCost = cost;
            ReelObjectName = reelObjectName;

            // This call must come after Columns, Rows and Heights are known. Respin detection
            // calls GetColumnHeight, and default burst creation tests Rows and Columns.
            CopyRulesFromVersion(user, game, version, random);

            // These arrays are allocated after CopyRulesFromVersion. Code run inside it, including
            // SetupComboMeter, therefore sees Reels, WildChances, ReelTotals, BonusSymbols and
            // RunsBackwards still null.
            Reels = new List<SlotsSymbolCell>[Columns];
            for (int i = 0; i < Columns; ++i)
                Reels[i] = new List<SlotsSymbolCell>();
            
            WildChances = new double[Columns];
            WildPayoutMults = new double[Columns];
            ReelTotals = new int[Columns];
            BonusSymbols = new List<SlotsBonusSymbol>[Columns];
            RunsBackwards = new bool[Columns];

            for (int i = 0; i < Columns; ++i)
                BonusSymbols[i] = new List<SlotsBonusSymbol>();

            BonusReel = new List<SlotsSymbolCell>();

            // Uses the Rows value left by SetupColumnHeights, which is the tallest column height
            // and at least 1.
            OverlaysRowCol = new SlotsSymbolCell[Rows, Columns];

            ExtraData = version.ExtraData;
        }

        #endregion constructor

        #region methods

        /// <summary>
        /// A cell survives only if three things hold: UnlockOverlayNow is false, at least one of
        /// MaxMatches or MaxStickySpins is positive, and every positive limit still has count left.
        /// For example, MaxMatches 3 with MatchesLeft 0 is cleared even if sticky spins remain.
        /// </summary>
        public virtual void StartClearOverlays()
        {
            // go through each overlay and remove if we use it
            if (OverlaysRowCol == null)
                return; // if we are using the base slots game, this will be null

            // Dimension 0 is rows and dimension 1 is columns, matching the [Rows, Columns]
            // allocation in the constructor.
            for (int row = 0; row < OverlaysRowCol.GetLength(0); ++row)
            {
                for (int col = 0; col < OverlaysRowCol.GetLength(1); ++col)
                {
                    SlotsSymbolCell cell = OverlaysRowCol[row, col];
                    if (cell == null)
                        continue;

                    // The unlock check comes first, so ExtraData flags release a cell before its
                    // match or spin counts are even looked at.
                    if (UnlockOverlayNow(cell))
                    {
                        OverlaysRowCol[row, col] = null;
                        continue;
                    }

                    if (cell.MaxMatches < 1 && cell.MaxStickySpins < 1) // -1 = infinity
                    {
                        OverlaysRowCol[row, col] = null;
                        continue;
                    }

                    if (cell.MaxMatches > 0 && cell.MatchesLeft < 1)
                    {
                        OverlaysRowCol[row, col] = null;
                        continue;
                    }

                    if (cell.MaxStickySpins > 0 && cell.StickySpinsLeft < 1)
                    {
                        OverlaysRowCol[row, col] = null;
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// A null LinkedReels array, a negative column, or a column past its end all count as
        /// unlinked.
        /// </summary>
        public bool IsLinkedReel(int col)
        {
            if (col < 0 || LinkedReels == null || col >= LinkedReels.Length || LinkedReels[col] < 1)
                return false;
            return true;
        }

        public static int ReelMaxOffsetSymbols()
        {
            return 12;
        }

        public static int ReelMinOffsetSymbols()
        {
            return -6;
        }

        /// <summary>
        /// The result is never below 16, which is the max offset 12 plus 4. Taller columns raise
        /// it: height 5 gives max(16, 17) = 17, height 3 gives max(16, 11) = 16, and heights under
        /// 3 are treated as 3.
        /// </summary>
        public int GetMinSpinResetDistance(int column)
        {
            return Math.Max(ReelMaxOffsetSymbols() + 4, 3 * Math.Max(3, GetColumnHeight(column)) + 2);
        }

        /// <summary>
        /// Out-of-range columns and a missing Heights array fall back to Rows, so callers can loop
        /// up to Columns without extra checks.
        /// </summary>
        public int GetColumnHeight(int column)
        {
            if (column < 0 || Heights == null || column >= Heights.Length)
                return Rows;
            return Heights[column];
        }

        /// <summary>
        /// Heights is created only when null, with every entry set to 10, so columns without a
        /// token keep 10 or whatever they already held. Tokens above 10 are capped, and
        /// unparseable, zero or negative tokens become 10. For example, "3 3 3 3 3" gives all 3s
        /// with Rows 3, and "0 x 12" gives all 10s with Rows 10.
        /// </summary>
        public void SetupColumnHeights(string columnHeights)
        {
            if (Heights == null)
            {
                Heights = new int[Columns];
                for (int i = 0; i < Columns; ++i)
                {
                    Heights[i] = 10;
                }
            }
            // With an empty string, Rows keeps its current value.
            if (string.IsNullOrEmpty(columnHeights))
                return;

            string[] heightSplit = columnHeights.Split(' ');
            // Rows briefly holds the cap of 10 so the clamping below can use it. The line at the
            // end of the method replaces it.
            Rows = 10; // visually, the max number of rows our reel can show IS 10
            int maxHeight = 0;
            for (int i = 0; i < Columns; ++i)
            {
                if (heightSplit.Length <= i)
                {
                    break;
                }

                int height = Rows; // reels always with height of Rows
                // TryParse writes 0 on failure, which overwrites the Rows preset. The check below
                // then turns that 0 back into Rows.
                int.TryParse(heightSplit[i], out height);
                if (height < 1)
                    height = Rows;
                if (height > Rows)
                {
                    height = Rows;
                }

                Heights[i] = height;
                if (height > maxHeight)
                    maxHeight = height;
            }

            // Rows ends as the tallest parsed column height. Only the tokens read in the loop
            // count, and the result is never below 1.
            Rows = Math.Max(1, maxHeight); // 1 row for both error printing and for bonus only reels
        }

        /// <summary>
        /// Writes each SpinsPerReel entry with two decimals and a trailing space, using the current
        /// culture's number format. Returns an empty string when SpinsPerReel is null.
        /// </summary>
        public string PrintSpinDistances()
        {
            StringBuilder str = new StringBuilder();
            if (SpinsPerReel == null) return "";

            for (int i = 0; i < SpinsPerReel.Length; i++)
            {
                str.Append(SpinsPerReel[i].ToString("F2") + " ");
            }

            return str.ToString();
        }

        /// <summary>
        /// Returns without changing anything if any argument or version.SymbolData is null.
        /// Otherwise it rebuilds both symbol lists, copies timing values from the version, and
        /// derives features from specific symbol ids and enhancement values. GetSymbolDataById
        /// returns the first match, so symbols added by earlier steps here are visible to later
        /// steps.
        /// </summary>
        public void CopyRulesFromVersion(User user, Game game, SlotsVersion version, MersenneTwister random)
        {
            if (version == null || game == null || user == null || version.SymbolData == null || random == null)
                return;

            // Both lists are replaced on every call, so calling again discards any earlier changes
            // to the working SymbolData.
            StartSymbolData = new List<SlotsSymbolData>();
            SymbolData = new List<SlotsSymbolData>();
            SetupSlotMachineService setupService = ServiceFactory.GetInstance<SetupSlotMachineService>();
            List<SlotsSymbolData> adjustedData = setupService.AdjustDataForSlotscraft(user, game, random, version);
            if (adjustedData != null)
            {
                // If even one symbol has a Currency or Damage reward, the Credits default below is
                // skipped for every symbol.
                bool hasSpecialRewards = false;
                foreach (SlotsSymbolData symbol in adjustedData)
                {
                    if (symbol.RewardType == RewardType.Currency || symbol.RewardType == RewardType.Damage)
                    {
                        hasSpecialRewards = true;
                        break;
                    }
                }

                foreach (SlotsSymbolData symbol in adjustedData)
                {
                    // Symbols with an id under 51 and RewardType None become Credits. The change
                    // is made on the adjusted object before copying, so both lists receive it.
                    if (symbol.SymbolId < 51 && !hasSpecialRewards && symbol.RewardType == RewardType.None)
                        symbol.RewardType = RewardType.Credits;

                    // SymbolData and StartSymbolData each get their own CopyObject result for
                    // every symbol.
                    SymbolData.Add(CopyUtils.CopyObject<SlotsSymbolData>(symbol));
                    StartSymbolData.Add(CopyUtils.CopyObject<SlotsSymbolData>(symbol));
                }
            }

            RandomSpin = version.RandomSpin;
            LineAmount = version.LineAmount;
            SpinTime = version.ReelSpinTime;
            SpinBouncePower = version.ReelBouncePower;
            SpinBounceScale = version.ReelBounceScale;
            SpinBounceTime = version.ReelBounceTime;
            FirstReelMinDistance = version.FirstReelMinDistance;
            FirstReelMaxDistance = version.FirstReelMaxDistance;
            LaterReelMinDistance = version.LaterReelMinDistance;
            LaterReelMaxDistance = version.LaterReelMaxDistance;
            // LineAmountScale is derived from LineAmount, so it must follow the line above that
            // sets LineAmount.
            LineAmountScale = GetLineAmountScaleFromSlotsLineAmount(LineAmount);

            // Nudging turns on only when symbol 2003 exists and at least one symbol is taller than
            // one cell. Its nudge timings come from 2003's hit fields.
            bool hasTallSymbols = false;
            foreach (SlotsSymbolData symbol in SymbolData)
            {
                if (symbol.Height > 1)
                {
                    hasTallSymbols = true;
                    break;
                }
            }

            SlotsSymbolData nudgeSymbol = GetSymbolDataById(2003);
            if (nudgeSymbol != null && hasTallSymbols)
            {
                Nudging = true;
                NudgingAnimTypeId = SlotsService.GetAnimationTypeIndex(nudgeSymbol.HitAnim);
                NudgeDelayTime = nudgeSymbol.HitFirstDelay;
                NudgeFirstCellTime = nudgeSymbol.HitAnimTime;
                NudgeLaterCellTime = nudgeSymbol.HitLaterDelay;
            }

            // Only the first wild with enhancement 8 sets the expand timings. A zero or negative
            // timing keeps the field default (0 for the initial delay, 1.4 for the expand time).
            foreach (SlotsSymbolData symbol in SymbolData)
            {
                if (!SlotsService.IsWildSymbol(symbol.SymbolId))
                    continue;
                if (!symbol.HasEnhancement(8))
                    continue;

                if (symbol.HitFirstDelay > 0f)
                    ExpandingInitialDelay = symbol.HitFirstDelay;
                if (symbol.HitAnimTime > 0f)
                    ExpandTime = symbol.HitAnimTime;
                HasExpandingWilds = true;
                break;
            }

            // When symbol 2006 exists and 2007 does not, a bare 2007 is added whose Extra holds
            // the version id as text.
            SlotsSymbolData triggerSymbol = GetSymbolDataById(2006);
            if (triggerSymbol != null)
            {
                SlotsSymbolData pairedSymbol = GetSymbolDataById(2007);
                if (pairedSymbol == null)
                {
                    pairedSymbol = new SlotsSymbolData();
                    pairedSymbol.SymbolId = 2007;
                    pairedSymbol.Extra = version.Id.ToString();
                    SymbolData.Add(pairedSymbol);
                }
            }

            // Symbol 61 is read before the size filter below, so it sets the free-spin hit
            // animation whatever its size. If id 61 appears more than once, the last one wins.
            foreach (SlotsSymbolData symbol in SymbolData)
            {
                if (symbol.SymbolId == 61)
                {
                    FreeSpinsHitAnimation = symbol.HitAnim;
                    FreeSpinsHitAnimTime = symbol.HitAnimTime;
                }

                if (symbol.Height > 1 || symbol.Width > 1)
                    continue;

                // Only the first 1x1 symbol with enhancement 2 sets the sticky timings. Respin
                // symbols handled further down can overwrite them.
                if (symbol.HasEnhancement(2) && !HasStickyWilds)
                {
                    HasStickyWilds = true;
                    StickyAnimTime = symbol.HitAnimTime;
                    StickyColumnTime = symbol.HitLaterDelay;
                    StickyAnimation = symbol.HitAnim;
                }
            }

            // SetupComboMeter receives this object while Reels and the per-reel arrays are still
            // null.
            setupService.SetupComboMeter(user, game, version, this, random);

            // Symbol 2001 switches TransferType to Shift. When its hit animation is custom, the
            // prefab name becomes the CustomTransferAnimation constant.
            SlotsSymbolData transferSymbol = GetSymbolDataById(2001);
            if (transferSymbol != null)
            {
                TransferType = SlotsTransferType.Shift;
                TransferAnimation = transferSymbol.HitAnim;
                TransferAnimTime = transferSymbol.HitAnimTime;
                TransferAnimSecondSoundDelay = transferSymbol.HitLaterDelay;
                TransferAnimationPrefabName = SlotsService.GetAnimationPrefabName(TransferAnimation, 1, 1);
                if (SlotsService.IsCustomAnimation(TransferAnimation))
                    TransferAnimationPrefabName = CustomTransferAnimation;
            }

            // A respin symbol qualifies only if three things hold: it has a count on column 0, it
            // has no count on any other column, and its Height or StackSize reaches column 0's
            // height. For example, with column 0 height 3, a symbol with StackSize 3 counted only
            // on column 0 qualifies. The same symbol fails if it also has a count on column 2.
            List<SlotsSymbolData> respinSymbols = GetAllSymbolsWithEnhancements(16);
            if (respinSymbols != null && respinSymbols.Count > 0)
            {
                foreach (SlotsSymbolData symbol in respinSymbols)
                {
                    int firstColumnHeight = GetColumnHeight(0);
                    bool onlyOnFirstReel = true;
                    if (symbol.GetCount(0) < 1)
                        onlyOnFirstReel = false;
                    for (int col = 1; col < Columns; ++col)
                    {
                        if (symbol.GetCount(col) > 0)
                            onlyOnFirstReel = false;
                    }

                    if (onlyOnFirstReel && (symbol.Height >= firstColumnHeight || symbol.StackSize >= firstColumnHeight) && symbol.HasEnhancement(16))
                    {
                        HasRespin = true;
                        if (Respins == null)
                            Respins = new List<SlotsRespinData>();

                        SlotsRespinData respinData = new SlotsRespinData();
                        respinData.RespinHitAnimation = symbol.HitAnim;
                        respinData.RespinHitAnimationPrefabName = SlotsService.GetAnimationPrefabName(respinData.RespinHitAnimation, 1, 1);
                        if (SlotsService.IsCustomAnimation(respinData.RespinHitAnimation))
                            respinData.RespinHitAnimationPrefabName = CustomRespinHitAnimation;
                        respinData.SymbolId = symbol.SymbolId;

                        // The count defaults to 2 only when Extra is null. A non-null Extra that
                        // fails to parse gives 0, which Math.Max raises to 1, while Extra "3"
                        // gives 3.
                        int respinCount = 2;
                        if (symbol.Extra != null)
                            int.TryParse(symbol.Extra, out respinCount);
                        respinData.RespinCount = Math.Max(1, respinCount);

                        if (symbol.Height == 1 && symbol.HitAnim != default(SlotsAnimationType))
                            respinData.RespinHitDelay = symbol.HitFirstDelay;

                        Respins.Add(respinData);
                    }

                    // This runs for every enhancement-16 symbol of height 1 with a non-default hit
                    // animation, whether or not it qualified as a respin. It overrides the sticky
                    // timings set earlier.
                    if (symbol.Height == 1 && symbol.HitAnim != default(SlotsAnimationType))
                    {
                        StickyAnimation = symbol.HitAnim;
                        StickyAnimTime = symbol.HitAnimTime;
                        StickyColumnTime = symbol.HitLaterDelay;
                    }
                }
            }

            SlotsService slotsService = ServiceFactory.GetInstance<SlotsService>();
            // A default burst is built only when there is more than one row and at least three
            // columns.
            if (Rows > 1 && Columns >= 3)
            {
                SlotsSymbolData burstSymbol = new SlotsSymbolData();
                burstSymbol.HitAnim = SlotsAnimationType.BurstingLarge_Cthulhu_Random_1;
                string burstPrefabName = SlotsService.GetAnimationPrefabName(burstSymbol.HitAnim, 1, 1);
                burstSymbol.Payouts = "1 3";
                // The payouts and Extra text are fixed except for the game's
                // SlotsDefaultBurstChance.
                burstSymbol.Extra = "0.01 " + game.SlotsDefaultBurstChance + " 3";

                // An existing symbol 191 is reused as is. Otherwise a spawn symbol with empty
                // payouts and counts is created and added to SymbolData.
                SlotsSymbolData spawnSymbol = GetSymbolDataById(191);
                if (spawnSymbol == null)
                {
                    spawnSymbol = new SlotsSymbolData();
                    spawnSymbol.SymbolId = 191;
                    spawnSymbol.Payouts = "";
                    spawnSymbol.Counts = "";
                    spawnSymbol.HitAnim = SlotsAnimationType.Bursting_Cthulhu_Spawn_1;
                    spawnSymbol.WinAnim = SlotsAnimationType.OverlapAll_WildRotate_8;
                    spawnSymbol.HitAnimTime = 1f;

                    // The spawn symbol's win animation comes from the first id-101 symbol with
                    // height and stack of at most 1 and without enhancement 8, provided that
                    // animation is non-default. Otherwise PunchExpand is used, so the WildRotate
                    // value set above never survives.
                    SlotsSymbolData smallWild = null;
                    List<SlotsSymbolData> wildSymbols = GetAllSymbolsWithId(101);
                    if (wildSymbols != null)
                    {
                        foreach (SlotsSymbolData wild in wildSymbols)
                        {
                            if (wild.Height <= 1 && wild.StackSize <= 1 && !wild.HasEnhancement(8))
                            {
                                smallWild = wild;
                                break;
                            }
                        }
                    }

                    if (smallWild != null && smallWild.WinAnim != default(SlotsAnimationType))
                        spawnSymbol.WinAnim = smallWild.WinAnim;
                    else
                        spawnSymbol.WinAnim = SlotsAnimationType.OverlapTop_PunchExpand_3;

                    SymbolData.Add(spawnSymbol);
                }

                DefaultBurst = slotsService.CreateBurst(burstSymbol, spawnSymbol, "", burstPrefabName, SymbolData, 0, Columns, "Default", false);
            }

            SlotsSymbolData payoutSymbol = GetSymbolDataById(71);
            SlotsSymbolData machineBurstSymbol = GetSymbolDataById(2002);
            SlotsSymbolData machineSpawnSymbol = GetSymbolDataById(181);
            // A machine burst needs both symbol 2002 and symbol 181. Its payouts come from symbol
            // 71 when present, or are empty otherwise.
            if (machineBurstSymbol != null && machineSpawnSymbol != null)
            {
                int burstSymbolId = 0;
                string burstPayouts = "";
                if (payoutSymbol != null)
                {
                    burstPayouts = payoutSymbol.Payouts;
                    burstSymbolId = payoutSymbol.SymbolId;
                }

                SlotsSymbolData freeSpinSymbol = GetSymbolDataById(61);
                foreach (SlotsSymbolData symbol in SymbolData)
                {
                    // The loop has no break, so the last symbol with enhancement 256 sets the
                    // burst symbol id. Enhancement 512 also counts, but only when no symbol 61
                    // exists; either way it replaces 71's id.
                    if (symbol.HasEnhancement(256) || (symbol.HasEnhancement(512) && freeSpinSymbol == null))
                        burstSymbolId = symbol.SymbolId;
                }

                MachineBurst = slotsService.CreateBurst(machineBurstSymbol, machineSpawnSymbol, burstPayouts, CustomLargeBurstAnimation, SymbolData, burstSymbolId, Columns, "Machine", false);
            }
        }

        private string AddLinkedColumns(string newReelsToAdd, int symbolWidth)
        {
            if (LinkedReels == null || string.IsNullOrEmpty(newReelsToAdd) || symbolWidth < 1)
                return "";
            if (LinkedReels.Length < Columns)
                return "";

            int maxLink = 0;
            for (int i = 0; i < Columns; ++i)
            {
                if (LinkedReels[i] > maxLink)
                    maxLink = LinkedReels[i];
            }

            string[] reelSplit = newReelsToAdd.Split(' ');
            int[] newReels = new int[Columns];
            for (int col = 0; col < Columns && col < reelSplit.Length; ++col)
            {
                int value = 0;
                int.TryParse(reelSplit[col], out value);
                if (value < 1)
                {
                    newReels[col] = 0;
                    continue;
                }

                if (col + symbolWidth >= Columns)
                {
                    newReels[col] = 0;
                    continue;
                }

                bool sameLink = true;
                for (int j = col; j < col + symbolWidth; ++j)
                {
                    if (LinkedReels[j] != LinkedReels[col])
                    {
                        sameLink = false;
                        break;
                    }
                }

                if (!sameLink)
                {
                    newReels[col] = 0;
                    continue;
                }

                if (LinkedReels[col] == 0)
                {
                    maxLink++;
                    for (int j = col; j < col + symbolWidth; ++j)
                        LinkedReels[j] = maxLink;
                }

                newReels[col] = value;
            }

            string result = "";
            for (int i = 0; i < newReels.Length; ++i)
            {
                result += newReels[i].ToString();
                if (i < newReels.Length - 1)
                    result += " ";
            }
            return result;
        }

        /// <summary>
        /// Parses the number left after "Line" is removed from the enum name and divides it by 100.
        /// The field default Line100 gives 1.0. Values are clamped to 30 through 200, so a name
        /// with no number (parsed as 0) gives 0.3.
        /// </summary>
        public static float GetLineAmountScaleFromSlotsLineAmount(SlotsLineAmount amt)
        {
            string amountText = amt.ToString().Replace("Line", "");
            int percent = 100;
            int.TryParse(amountText, out percent);
            if (percent < 30) percent = 30;
            if (percent > 200) percent = 200;
            return percent / 100f;
        }

        public int[] GetLargestToSmallestBigWidths()
        {
            int[] order = new int[3];
            int[] widthCounts = new int[3];

            int largestIndex = 0;
            int largestCount = 0;
            for (int i = 0; i < 3; ++i)
            {
                if (widthCounts[i] > largestCount)
                {
                    largestIndex = i;
                    largestCount = widthCounts[i];
                }
            }
            order[0] = largestIndex + 1;

            int secondIndex = -1;
            int secondCount = -1;
            for (int i = 0; i < 3; ++i)
            {
                if (i == largestIndex)
                    continue;
                if (widthCounts[i] > secondCount)
                {
                    secondCount = widthCounts[i];
                    secondIndex = i;
                }
            }
            order[1] = secondIndex + 1;

            for (int width = 1; width <= 3; ++width)
            {
                if (!order.Contains(width))
                {
                    order[2] = width;
                    break;
                }
            }

            return order;
        }

        #region property helpers

        /// <summary>
        /// Returns false without ExtraData. UnlockMonsterStickies releases cells whose symbol
        /// IsDeadSymbol, and UnlockHeroStickies releases all other cells. With both flags set,
        /// every non-null cell is released.
        /// </summary>
        public bool UnlockOverlayNow(SlotsSymbolCell cell)
        {
            if (cell == null || ExtraData == null)
                return false;

            if (ExtraData.UnlockMonsterStickies && SlotsService.IsDeadSymbol(cell.SymbolId))
                return true;

            if (ExtraData.UnlockHeroStickies && !SlotsService.IsDeadSymbol(cell.SymbolId))
                return true;

            return false;
        }

        /// <summary>
        /// Has this event chest manually ended?
        /// </summary>
        /// <returns></returns>
        public bool CanContinuePlaying()
        {
            // Play stops when StopAfterNoChargeSpinsDepleted is set and NoChargeSpins is exactly
            // 0. It also stops when a monster exists and either StopMonsterFight or
            // DefeatedMonster is set. Without ExtraData it always returns true.
            if (ExtraData != null && ExtraData.StopAfterNoChargeSpinsDepleted && ExtraData.NoChargeSpins == 0)
                return false;

            if (ExtraData != null && ExtraData.GetMonster() != null && (ExtraData.StopMonsterFight || ExtraData.DefeatedMonster))
                return false;

            return true;
        }

        /// <summary>
        /// Scans Respins linearly. It returns false until CopyRulesFromVersion has added respin
        /// data.
        /// </summary>
        public bool IsRespinSymbolId(int symbolId)
        {
            if (Respins == null)
                return false;

            foreach (SlotsRespinData respinData in Respins)
            {
                if (respinData.SymbolId == symbolId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first symbol with the id, or null when none matches or SymbolData is null.
        /// </summary>
        public SlotsSymbolData GetSymbolDataById(int symbolId)
        {
            if (SymbolData == null)
                return null;

            return SymbolData.FirstOrDefault(x => x.SymbolId == symbolId);
        }

        /// <summary>
        /// Returns a new empty list when SymbolData is null, so callers can iterate without a null
        /// check.
        /// </summary>
        public List<SlotsSymbolData> GetAllSymbolsWithId(int symbolId)
        {
            if (SymbolData == null)
                return new List<SlotsSymbolData>();

            return SymbolData.Where(x => x.SymbolId == symbolId).ToList();
        }

        /// <summary>
        /// Same null handling as GetAllSymbolsWithId. The filtering itself is done by each symbol's
        /// HasEnhancement.
        /// </summary>
        public List<SlotsSymbolData> GetAllSymbolsWithEnhancements(int enhancements)
        {
            if (SymbolData == null)
                return new List<SlotsSymbolData>();

            return SymbolData.Where(x => x.HasEnhancement(enhancements)).ToList();
        }
        
        #endregion

        /// <summary>
        /// Holds the last value SetBackwardsReels drew; bit i is the random direction for column i.
        /// </summary>
        private int backwardsSeed = 0;

        /// <summary>
        /// Each rule overrides the ones before it, in this order: the random bit, the mode gate,
        /// FreeSpinsAllBack, the free-spin parity modes, linked reels, then AlwaysBack. For
        /// example, RandomAll outside free spins with seed 5 (binary 101) makes columns 0 and 2
        /// backwards, except that linked columns are forced forwards.
        /// </summary>
        public void SetBackwardsReels(MersenneTwister random, bool isFreeSpins)
        {
            if (random == null)
                return;

            backwardsSeed = random.Next();
            for (int i = 0; i < Columns; ++i)
            {
                bool backwards = true; // false = forwards and true = backwards
                if ((backwardsSeed & (1 << i)) == 0)
                    backwards = false;

                // Random directions survive only in RandomAll, or in FreeSpinsRandom during free
                // spins. Every other mode starts from all forwards.
                if (!(RandomSpin == SlotsRandomSpinMode.RandomAll || (RandomSpin == SlotsRandomSpinMode.FreeSpinsRandom && isFreeSpins)))
                    backwards = false;

                if (RandomSpin == SlotsRandomSpinMode.FreeSpinsAllBack && isFreeSpins)
                    backwards = true;

                // With zero-based i, FreeSpinsEvenBack reverses columns 1, 3, 5 and so on, and
                // FreeSpinsOddBack reverses columns 0, 2, 4 and so on.
                if (isFreeSpins)
                {
                    if (RandomSpin == SlotsRandomSpinMode.FreeSpinsNoneBack)
                        backwards = false;
                    else if (RandomSpin == SlotsRandomSpinMode.FreeSpinsEvenBack)
                        backwards = i % 2 == 1;
                    else if (RandomSpin == SlotsRandomSpinMode.FreeSpinsOddBack)
                        backwards = (i % 2) == 0;
                }

                // Linked columns ignore the random bit and the parity modes.
                if (IsLinkedReel(i))
                {
                    if (!isFreeSpins)
                        backwards = false;
                    else
                        backwards = true;
                }

                // AlwaysBack is checked last, so it overrides the forced-forward direction of
                // linked reels too.
                if (RandomSpin == SlotsRandomSpinMode.AlwaysBack)
                    backwards = true;

                // SetBackwardsColumn ignores columns outside RunsBackwards, so nothing is stored
                // if the constructor never allocated the array.
                SetBackwardsColumn(i, backwards);
            }
        }

        /// <summary>
        /// A negative or too-large column, such as -1, asks whether any column runs backwards at
        /// all.
        /// </summary>
        public bool HasBackwardsReel(int col)
        {
            if (RunsBackwards == null)
                return false;

            if (col < 0 || col >= RunsBackwards.Length)
            {
                // if it's negative, do we have any backwards reels?
                for (int i = 0; i < RunsBackwards.Length; ++i)
                {
                    if (RunsBackwards[i])
                    {
                        return true;
                    }
                }
                return false;
            }
            
            return RunsBackwards[col];
        }

        public void SetBackwardsColumn(int col, bool val)
        {
            if (RunsBackwards == null || col < 0 || col >= RunsBackwards.Length)
                return;
            RunsBackwards[col] = val;
        }

        /// <summary>
        /// The seed is fixed for a given card type and machine id. For example, card type value 2
        /// with DatabaseId 5 gives 2000 + 565 = 2565.
        /// </summary>
        public int GetBonusSeed()
        {
            return 1000 * (int) CardType + DatabaseId * 113;
        }

        public int FreeSpinDatabaseId = 0;
        public int AddedTallSymbolTimes = 0;
        public bool SetWinningReels = false;
        public bool IsFreeSpins = false;
        public bool HasGiantWilds = false;
        public bool HasFullLineWilds = false;
        public bool HasTallWilds = false;
        public bool HasStickyWilds = false;
        public bool HasExpandingWilds = false;
        public bool HasRespin = false;
        public bool HasTallHighs = false;
        public int SizeMultiplier = 1;
        public bool FastNearMissSpin = false;
        /// <summary>
        /// Until CopyRulesFromVersion sets them, LineAmount is Line100 and LineAmountScale is 1.
        /// </summary>
        public SlotsLineAmount LineAmount = SlotsLineAmount.Line100;
        public float LineAmountScale = 1f;
        public bool Nudging = false;
        public long FreeSpinsTimesLeft = 0L;
        public int FreeSpinMultiplier = 1;
        public bool InFreeSpins = false;
        public bool StartedFreeSpins = false;
        public int ComboFreeSpins = 0;
        public bool InRespin = false;
        public bool ShowedTransferWilds = false;
        public int RespinTimesLeft = 0;
        public int RespinTotalTimes = 0;
        public bool ShowInitialRespinAnimation = false;
        /// <summary>
        /// These sticky defaults remain in place when no enhancement-2 or respin symbol supplies
        /// timings.
        /// </summary>
        public float StickyAnimTime = 0.2f;
        public float StickyColumnTime = 0.2f;
        public SlotsAnimationType StickyAnimation = SlotsAnimationType.Generic_Low_1;
        public SlotsAnimationType FreeSpinsHitAnimation = SlotsAnimationType.Generic_Low_1;
        public float FreeSpinsHitAnimTime = 0.2f;
        public float NudgeDelayTime = 0.1f;
        public float NudgeFirstCellTime = 0.1f;
        public float NudgeLaterCellTime = 0.1f;
        public float ExpandingInitialDelay = 0f;
        public float ExpandTime = 1.4f;
        public int BonusSymbolWinAnim = 1;
        public int NudgingAnimTypeId = 1;
        public SlotsTransferType TransferType = SlotsTransferType.None;
        public SlotsAnimationType TransferAnimation = SlotsAnimationType.Generic_Low_1;
        public float TransferAnimTime = 0.5f;
        public float TransferAnimSecondSoundDelay = 0.1f;
        public bool ShowedBurstWilds = false;
        public ComboMeterData ComboMeter = null;
        public ComboMeterData OldComboMeter = null;

        /// <summary>
        /// Example: 5 columns and 3 rows with a non-empty BonusReel give "SlotMachineUVs_6x3".
        /// </summary>
        public string GetUVName()
        {
            int numColumns = Columns;
            int numRows = Rows;
            if (BonusReel != null && BonusReel.Count > 0)
                numColumns++;
            return GetUVNameBySize(numColumns, numRows);
        }

        public static string GetUVNameBySize(int columns, int rows)
        {
            return "SlotMachineUVs_" + columns + "x" + rows;
        }
        /// <summary>
        /// Returns 0 unless the symbol's payout line exists and has MatchWilds set. Otherwise it
        /// returns the reel's stored chance, which starts at 0 in the array the constructor
        /// allocates.
        /// </summary>
        public double GetWildChance(int reelId, int symbolId)
        {
            if (reelId < 0 || WildChances == null || reelId >= WildChances.Length)
                return 0;

            // this could be useful for future resorts where more than one SlotsPayoutLine matches wilds
            SlotsPayoutLine slotsPayoutLine = GetPayoutLineFromSymbolId(symbolId);
            if (slotsPayoutLine == null || !slotsPayoutLine.MatchWilds)
                return 0;

            return WildChances[reelId];
        }

        public void SetWildChance(int reelId, double val)
        {
            if (reelId < 0 || WildChances == null || reelId >= WildChances.Length)
                return;
            WildChances[reelId] = val;
        }

        public double GetBonusSymbolChance(int reelId)
        {
            if (reelId < 0 || BonusSymbolChances == null || reelId >= BonusSymbolChances.Length)
                return 0;

            return BonusSymbolChances[reelId];
        }

        public void SetBonusSymbolChance(int reelId, double val)
        {
            if (reelId < 0 || BonusSymbolChances == null || reelId >= BonusSymbolChances.Length)
                return;
            BonusSymbolChances[reelId] = val;
        }

        public double GetFreeSpinChance(int reelId)
        {
            if (reelId < 0 || FreeSpinChances == null || reelId >= FreeSpinChances.Length)
                return 0;

            return FreeSpinChances[reelId];
        }

        public void SetFreeSpinChance(int reelId, double val)
        {
            if (reelId < 0 || FreeSpinChances == null || reelId >= FreeSpinChances.Length)
                return;
            FreeSpinChances[reelId] = val;
        }

        /// <summary>
        /// Needs a payout line for symbol 51. Every column with a positive bonus chance multiplies
        /// in chance × column height, so a chance of 0.1 on three columns of height 3 gives 0.3³ =
        /// 0.027. The product is returned only when the count of such columns reaches
        /// amountRequired; otherwise the method returns 0.
        /// </summary>
        public double GetBonusGameChance()
        {
            // 51 is the symbol for bonus points
            SlotsPayoutLine payoutLine = GetPayoutLineFromSymbolId(51);
            int amountRequired = 0;
            if (payoutLine == null)
                return 0;

            for (int i = 1; i <= 7; ++i)
            {
                if (payoutLine.GetWinAmount(i) > 0)
                {
                    amountRequired = i + 1;
                    break;
                }
            }

            double chance = 1d;
            int numSymbolsWithChance = 0;
            for (int i = 0; i < Columns; ++i)
            {
                double bonusChance = GetBonusSymbolChance(i);
                if (bonusChance > 0)
                {
                    chance *= bonusChance * GetColumnHeight(i);
                    numSymbolsWithChance++;
                }
            }

            if (numSymbolsWithChance >= amountRequired)
            {
                return chance;
            }

            return 0;
        }

        /// <summary>
        /// Used for comparing slotscraft variants.
        /// </summary>
        /// <returns></returns>
        public double GetBonusGameFreeSpinChance()
        {
            // Only ScratchFrenzy rewards add their RewardChance; every other reward type is
            // ignored.
            if (BonusGameRewards == null)
                return 0;
            double chance = 0;
            foreach (var r in BonusGameRewards)
            {
                if (r.RewardType == RewardType.ScratchFrenzy)
                {
                    chance += r.RewardChance;
                }
            }

            return chance;
        }
        public double GetBonusGameFreeSpinEV()
        {
            // Example: ScratchFrenzy rewards with chance 0.1 and amount 5, plus chance 0.05 and
            // amount 10, give 0.5 + 0.5 = 1.0.
            if (BonusGameRewards == null)
                return 0;
            double EV = 0;
            foreach (var r in BonusGameRewards)
            {
                if (r.RewardType == RewardType.ScratchFrenzy)
                {
                    EV += r.RewardChance * r.RewardAmount;
                }
            }

            return EV;
        }

        /// <summary>
        /// Uses the same MatchWilds gate as GetWildChance, so a symbol whose line does not match
        /// wilds gets multiplier 0.
        /// </summary>
        public double GetWildPayoutMult(int reelId, int symbolId)
        {
            if (reelId < 0 || WildPayoutMults == null || reelId >= WildPayoutMults.Length)
                return 0;

            SlotsPayoutLine slotsPayoutLine = GetPayoutLineFromSymbolId(symbolId);
            if (slotsPayoutLine == null || !slotsPayoutLine.MatchWilds)
                return 0;

            return WildPayoutMults[reelId];
        }

        public void SetWildPayoutMult(int reelId, double val)
        {
            if (reelId < 0 || WildPayoutMults == null || reelId >= WildPayoutMults.Length)
                return;
            WildPayoutMults[reelId] = val;
        }

        /// <summary>
        /// Returns 0 for an out-of-range reel or a null ReelTotals array.
        /// </summary>
        public int GetReelTotal(int reelId)
        {
            if (reelId < 0 || ReelTotals == null || reelId >= ReelTotals.Length)
                return 0;

            return ReelTotals[reelId];
        }

        /// <summary>
        /// Returns 0 for an out-of-range reel or a null SpinsPerReel array.
        /// </summary>
        public float GetSpinsPerReel(int reelId)
        {
            if (reelId < 0 || SpinsPerReel == null || reelId >= SpinsPerReel.Length)
                return 0f;

            return SpinsPerReel[reelId];
        }

        /// <summary>
        /// Each Credits line with Win1 of at least 1 adds its index-0 expected value times every
        /// visible cell. For example, 0.02 on a 5 by 3 machine adds 0.02 × 15 = 0.3.
        /// </summary>
        public double GetEVFromSingleWins()
        {
            double total = 0;
            if (PayoutLines == null)
                return total;
            foreach (SlotsPayoutLine payoutLine in PayoutLines)
            {
                if (payoutLine.RewardType != RewardType.Credits || payoutLine.Win1 < 1)
                    continue;
                total += payoutLine.GetExpectedValue(0) * Columns * Rows;
            }
            return total;
        }

        /// <summary>
        /// Lines are filtered by rtype, and Currency lines must also match rewardItemId. Lines with
        /// Win1 below 1 add the sum of GetExpectedValue over their seven entries. Other lines build
        /// lineEV from each entry's single-reel chance times Win1.
        /// </summary>
        public double GetOverallExpectedValuePerLine(RewardType rtype = RewardType.Credits, int rewardItemId = 0)
        {
            double EV = 0;
            if (PayoutLines == null)
                return EV;

            foreach (SlotsPayoutLine payoutLine in PayoutLines)
            {
                if (payoutLine.RewardType != rtype)
                    continue;
                if (payoutLine.RewardType == RewardType.Currency)
                {
                    if (payoutLine.RewardItemId != rewardItemId)
                        continue;
                }
                if (payoutLine.Win1 < 1)
                {
                    for (int j = 0; j < 7; ++j)
                    {
                        EV += payoutLine.GetExpectedValue(j);
                    }
                    continue;
                }
                double lineEV = 0;
                for (int j = 0; j < 7; ++j)
                {
                    lineEV += payoutLine.GetSingleReelOverallChance(j) * payoutLine.Win1;
                }

                // Only this line's own EV is divided by the win line count before it is added.
                // Lines with Win1 < 1 skip it through the continue above. WinLines must be
                // non-null here.
                EV += lineEV / WinLines.Count;
            }

            return EV;
        }

        /// <summary>
        /// For a per-spin chance p below 1, p/(1 − p) equals p + p² + p³ + …, so 0.2 gives 0.25. A
        /// value of 1 or more is skipped, since 1 would divide by zero. RespinEVPerSpin is then
        /// added as it stands.
        /// </summary>
        public double GetOverallFreeSpinChance()
        {
            double chance = 0;

            if (FreeSpinEVPerSpin < 1)
            {
                chance += FreeSpinEVPerSpin / (1 - FreeSpinEVPerSpin);
            }

            chance += RespinEVPerSpin;

            return chance;
        }

        /// <summary>
        /// Adds the cumulative reel chance at every index with a positive win, counting only
        /// Credits lines that are not wild symbols.
        /// </summary>
        public double GetOverallCreditsWinChancePerLine()
        {
            double chance = 0;

            if (PayoutLines == null)
                return chance;

            foreach (SlotsPayoutLine payoutLine in PayoutLines)
            {
                if (payoutLine.RewardType != RewardType.Credits || SlotsService.IsWildSymbol(payoutLine.SymbolId))
                    continue;
                for (int j = 0; j < 7; ++j)
                {
                    if (payoutLine.GetWinAmount(j) > 0)
                    {
                        double cumulativeChance = payoutLine.GetCumulativeReelChance(j);
                        chance += cumulativeChance;
                    }
                }
            }

            return chance;
        }

        /// <summary>
        /// Returns (rows + 1) raised to the power columns. For example, 5 columns of 3 rows give 4⁵
        /// = 1024, and 0 columns give 1. The result stays valid only while it fits in an int.
        /// </summary>
        public static int GetTotalPotentialWinLines(int columns, int rows)
        {
            int total = 1;
            for (int i = 0; i < columns; ++i)
            {
                total *= rows + 1;
            }
            return total;
        }

        #region chestprogress

        /// <summary>
        /// Multiplies amount / total × column height for every reel where both amount and total are
        /// positive. The accumulator is shared by all ChestProgress lines, and it starts at 1 only
        /// when the first factor arrives. For example, amount 2, total 20 and height 3 on three
        /// reels give 0.3³ = 0.027; with no factors the result is 0.
        /// </summary>
        public double GetOverallChestProgressWinChance()
        {
            if (PayoutLines == null)
                return 0;
            double chance = 0;
            foreach (var payoutLine in PayoutLines)
            {
                if (payoutLine.RewardType != RewardType.ChestProgress)
                    continue;

                for (int j = 0; j < 7; ++j)
                {
                    if (payoutLine.GetReelAmount(j) > 0 && GetReelTotal(j) > 0)
                    {
                        if (chance == 0)
                            chance = 1;

                        chance *= 1.0 * payoutLine.GetReelAmount(j) / GetReelTotal(j) * GetColumnHeight(j);
                    }
                }
            }
            return chance;
        }

        /// <summary>
        /// The additive counterpart of the method above: it sums the cumulative reel chance at
        /// every index where a ChestProgress line has a positive win.
        /// </summary>
        public double GetChestProgressWinChancePerLine()
        {
            double chance = 0;

            if (PayoutLines == null)
                return chance;

            foreach (SlotsPayoutLine payoutLine in PayoutLines)
            {
                if (payoutLine.RewardType != RewardType.ChestProgress)
                    continue;
                for (int j = 0; j < 7; ++j)
                {
                    if (payoutLine.GetWinAmount(j) > 0)
                    {
                        chance += payoutLine.GetCumulativeReelChance(j);
                    }
                }
            }

            return chance;
        }

        /// <summary>
        /// The loop has no break, so the last line with the symbol id is used. When
        /// WinningCategoryId is below 1, that line's own reel amount is returned. Otherwise the
        /// method sums over every line in the winning category, so amounts 2 and 3 at the column
        /// give 5.
        /// </summary>
        public int GetCategoryReelAmount(int symbolId, int col)
        {
            if (PayoutLines == null || col < 0 || col >= Columns)
                return 0;

            SlotsPayoutLine refPayoutLine = null;
            foreach (SlotsPayoutLine p in PayoutLines)
            {
                if (p.SymbolId == symbolId)
                    refPayoutLine = p;
            }
            if (refPayoutLine == null)
                return 0;

            if (refPayoutLine.WinningCategoryId < 1)
                return refPayoutLine.GetReelAmount(col);

            int amt = 0;
            foreach (SlotsPayoutLine p in PayoutLines)
            {
                if (p.CategoryId != refPayoutLine.WinningCategoryId)
                    continue;
                amt += p.GetReelAmount(col);
            }
            return amt;
        }
        #endregion

        /// <summary>
        /// Caches the result of GetMatchingPayoutSymbols per symbol id. Nothing in this class
        /// clears it.
        /// </summary>
        private Dictionary<int, IList<int>> _payoutSymbolsDict = new Dictionary<int, IList<int>>();
        /// <summary>
        /// Checks every payout line in this machine and returns all the payout lines' symbol Ids for symbols you're allowed to win with.
        /// Also goes through the payout line category to see what symbols are in that category and returns them too.
        /// </summary>
        /// <param name="symbolId"></param>
        /// <returns></returns>
        public IList<int> GetMatchingPayoutSymbols(int symbolId)
        {
            List<int> symbols = new List<int>();
            // Dead symbols, wild symbols, ids below 1, and a null PayoutLines all return a fresh
            // empty list that is not cached.
            if (SlotsService.IsDeadSymbol(symbolId))
            {
                return symbols;
            }

            if (SlotsService.IsWildSymbol(symbolId) || symbolId < 1)
            {
                return symbols;
            }

            if (PayoutLines == null)
                return symbols;

            // A cached id returns the same list instance each time. Later changes to PayoutLines
            // are not reflected, and a caller that edits the list changes the cache.
            if (_payoutSymbolsDict != null && _payoutSymbolsDict.ContainsKey(symbolId))
                return _payoutSymbolsDict[symbolId];

            SlotsPayoutLine refPayoutLine = null;
            foreach (SlotsPayoutLine p in PayoutLines)
            {
                if (p.SymbolId == symbolId)
                    refPayoutLine = p;
            }

            // An id with no payout line returns an uncached empty list, so it is searched again on
            // the next call.
            if (refPayoutLine == null)
                return symbols;

            // With WinningCategoryId 0, only the symbol itself matches. Otherwise every
            // positive-id line in that category matches, and that set includes the reference
            // symbol only if its own CategoryId is the winning one.
            if (refPayoutLine.WinningCategoryId == 0)
            {
                symbols.Add(refPayoutLine.SymbolId);
            }
            else
            {
                foreach (SlotsPayoutLine p in PayoutLines)
                {
                    if (p.SymbolId > 0 && p.CategoryId == refPayoutLine.WinningCategoryId)
                    {
                        symbols.Add(p.SymbolId);
                    }
                }
            }

            // When the reference line matches wilds, every wild symbol that has a payout line is
            // appended after the category symbols.
            if (refPayoutLine.MatchWilds)
            {
                foreach (SlotsPayoutLine p in PayoutLines)
                {
                    if (SlotsService.IsWildSymbol(p.SymbolId))
                    {
                        symbols.Add(p.SymbolId);
                    }
                }
            }

            if (_payoutSymbolsDict != null)
                _payoutSymbolsDict[symbolId] = symbols;
            return symbols;
        }

        /// <summary>
        /// A bad reel or position yields -1, so this returns null unless some payout line uses -1
        /// as its symbol id.
        /// </summary>
        public SlotsPayoutLine GetPayoutLineFromReelIndex(int reelId, int reelPosition)
        {
            int symbolId = GetSymbolIdFromReelIndex(reelId, reelPosition);
            return GetPayoutLineFromSymbolId(symbolId);
        }

        #region respins

        /// <summary>
        /// Needs exactly one reel index per column and a non-empty first reel. A respin starts only
        /// when the visible cells of column 0, read from reelIndexes[0] down through its height,
        /// all show one symbol id that is a respin symbol. For example, with height 3, a view of 7,
        /// 7, 7 where 7 is a respin symbol returns its data, while 7, 7, 8 returns null.
        /// </summary>
        public SlotsRespinData GetRespinToStartNow(int[] reelIndexes)
        {
            if (reelIndexes == null || reelIndexes.Length != Columns || Reels == null || Reels.Length < 1 || Reels[0].Count < 1)
                return null;

            List<int> seenSymbolIds = new List<int>();
            for (int i = 0; i < GetColumnHeight(0); ++i)
            {
                if( OverlaysRowCol != null && OverlaysRowCol[i,0] != null )
                {
                    return null; // Cannot start respin, children overlays are not calculated right and overlays don't show up fully
                }
                // Each position reelIndexes[0] + i is passed through ModdedIntValue with the
                // reel's length before indexing.
                int index = MathUtils.ModdedIntValue(reelIndexes[0] + i, Reels[0].Count); // use index value of first reel
                SlotsSymbolCell cell = Reels[0][index];
                if (!seenSymbolIds.Contains(cell.SymbolId))
                    seenSymbolIds.Add(cell.SymbolId);
            }

            if (seenSymbolIds.Count == 1 && IsRespinSymbolId(seenSymbolIds[0]))
            {
                // start a full respin on 1st reel
                if (Respins != null)
                {
                    foreach (SlotsRespinData respinData in Respins)
                    {
                        if (respinData.SymbolId == seenSymbolIds[0])
                        {
                            return respinData;
                        }
                    }
                }
            }

            return null;
        }
        #endregion respins

        #region helpers

        /// <summary>
        /// Returns the first line with the id, or null when there is none or PayoutLines is null.
        /// </summary>
        public SlotsPayoutLine GetPayoutLineFromSymbolId(int symbolId)
        {
            if (PayoutLines != null)
            {
                foreach (SlotsPayoutLine payoutLine in PayoutLines)
                {
                    if (payoutLine.SymbolId == symbolId)
                    {
                        return payoutLine;
                    }
                }
            }

            return null;
        }
        #endregion helpers

        /// <summary>
        /// Returns -1 when the reel is missing or the position is outside that reel.
        /// </summary>
        public int GetSymbolIdFromReelIndex(int reelId, int reelPosition)
        {
            if (Reels == null || reelId < 0 || reelId >= Reels.Length || Reels[reelId] == null)
                return -1;
            if (reelPosition < 0 || reelPosition >= Reels[reelId].Count)
                return -1;
            return Reels[reelId][reelPosition].SymbolId;
        }

        /// <summary>
        /// The old bet's multiplier is divided out of every win amount, then the new one is
        /// multiplied in. Both multipliers are bet / BetDivisor with integer division: with
        /// BetDivisor 100, old 200 and new 500 give factors 2 and 5, so a win of 30 becomes 15 and
        /// then 75, and a bet of 250 would also give factor 2. Nothing changes, including
        /// CurrentBetAmount, when the bets are equal or either one is below BetDivisor.
        /// </summary>
        public void RescalePayouts(long oldAmount, long newAmount)
        {
            if (PayoutLines == null)
                return;

            if (oldAmount == newAmount || oldAmount < BetDivisor || newAmount < BetDivisor || BetDivisor < 1)
                return; // avoid divide by 0

            foreach (SlotsPayoutLine payoutLine in PayoutLines)
            {
                // Only base payout reward types are rescaled; all other lines keep their amounts.
                if (!SlotsService.IsBasePayoutRewardType(payoutLine.RewardType))
                    continue;
                // remove current bet amount from payouts
                for (int i = 0; i < 7; ++i)
                {
                    // Every line is divided in this first pass before any line is multiplied in
                    // the second pass.
                    payoutLine.SetWinAmount(i, payoutLine.GetWinAmount(i)/(oldAmount/BetDivisor));
                }
            }

            foreach (SlotsPayoutLine payoutLine in PayoutLines)
            {
                if (!SlotsService.IsBasePayoutRewardType(payoutLine.RewardType))
                    continue;
                // apply new bet amount to payouts
                for (int i = 0; i < 7; ++i)
                {
                    payoutLine.SetWinAmount(i, payoutLine.GetWinAmount(i)*(newAmount/BetDivisor));
                }
            }

            if (BonusReel != null)
            {
                foreach (SlotsSymbolCell symbolCell in BonusReel)
                {
                    if (symbolCell.Reward == null || (symbolCell.Reward.RewardType != RewardType.Credits && symbolCell.Reward.RewardType != RewardType.Experience))
                        continue; // only do dollars and exp for now

                    // Bonus reel rewards are multiplied before they are divided: 40 with old 200
                    // and new 500 gives 20000, then 100.
                    symbolCell.Reward.RewardAmount = symbolCell.Reward.RewardAmount * newAmount;
                    symbolCell.Reward.RewardAmount = symbolCell.Reward.RewardAmount / oldAmount;
                }
            }

            // This is reached only after a rescale actually ran, so early returns leave the
            // previous bet recorded.
            CurrentBetAmount = newAmount;
        }
        #endregion methods
    }
}
