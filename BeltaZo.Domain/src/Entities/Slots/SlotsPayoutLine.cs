/*
 * Holds one symbol's payout row across up to seven positions. Win amounts and reel counts are
 * seven numbered fields, and per-position chances and expected-value multipliers are seven-slot
 * arrays. The symbol constructor copies ids and the reward type from a SlotsSymbolData and derives
 * the category, wild matching and wild payout multiplier. It then runs SetupData, which clamps
 * Width to 3 to 7 and allocates every array. All per-position accessors take a zero-based index
 * and return 0, or do nothing, when it is out of range. The Print methods build one-line text
 * dumps and fill in a default Name as a side effect.
 */
using System;
using System.Text;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Services;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slots
{
    [Serializable]
    [ProtoContract]
    public class SlotsPayoutLine
    {
        /// <summary>
        /// Starts at 7, so the parameterless constructor keeps the widest layout; SetupData clamps
        /// it to 3 to 7. In this class it only limits how many positions PrintData shows.
        /// </summary>
        [ProtoMember( 1 )]
        public int Width = 7;

        [ProtoMember( 2 )]
        public const int MaxNameLength = 15;

        [ProtoMember( 3 )] public int Id;
        [ProtoMember( 4 )] public int SymbolId;
        [ProtoMember( 5 )] public int CategoryId;
        [ProtoMember( 6 )] public int WinningCategoryId;
        [ProtoMember( 7 )] public int PayoutMultiplier;
        [ProtoMember( 8 )] public int Quality;
        [ProtoMember( 9 )] public bool MatchWilds;
        [ProtoMember( 10 )] public string Name;

        [ProtoMember( 11 )]
        public RewardType RewardType;

        /// <summary>
        /// Seven payout fields, one per position, read and written through GetWinAmount and
        /// SetWinAmount with zero-based indexes, so Win1 is index 0.
        /// </summary>
        [ProtoMember( 12 )]
        public long Win1;
        [ProtoMember( 13 )]
        public long Win2;
        [ProtoMember( 14 )]
        public long Win3;
        [ProtoMember( 15 )]
        public long Win4;
        [ProtoMember( 16 )]
        public long Win5;
        [ProtoMember( 17 )]
        public long Win6;
        [ProtoMember( 18 )]
        public long Win7;

        /// <summary>
        /// Seven count fields reached through GetReelAmount and SetReelAmount with zero-based
        /// indexes, so Reel1 is index 0.
        /// </summary>
        [ProtoMember( 19 )]
        public int Reel1;
        [ProtoMember( 20 )]
        public int Reel2;
        [ProtoMember( 21 )]
        public int Reel3;
        [ProtoMember( 22 )]
        public int Reel4;
        [ProtoMember( 23 )]
        public int Reel5;
        [ProtoMember( 24 )]
        public int Reel6;
        [ProtoMember( 25 )]
        public int Reel7;

        /// <summary>
        /// SetupData gives each array seven slots whatever Width is. OverwriteList makes
        /// protobuf-net replace an existing array on deserialization instead of appending to it.
        /// </summary>
        [ProtoMember( 26, OverwriteList = true )] public double[] SingleReelNoWildChances;
        [ProtoMember( 27, OverwriteList = true )] public double[] SingleReelOverallChances;
        [ProtoMember( 28, OverwriteList = true )] public double[] ExpectedValues;
        [ProtoMember( 29, OverwriteList = true )] public double[] CumulativeReelChances;
        [ProtoMember( 30, OverwriteList = true )] public double[] CumulativeEVMultipliers;
        [ProtoMember( 31, OverwriteList = true )] public double[] NoParentCumulativeEVMultipliers;
        [ProtoMember( 32, OverwriteList = true )] public double[] SingleReelEVMultiplier;

        [ProtoMember( 33 )]
        public int RewardItemId { get; set; }

        /// <summary>
        /// Width is stored before the null check, so a null symbol returns before SetupData. That
        /// leaves Width unclamped and every array null, and the array accessors then return 0 and
        /// ignore writes because of their null guards.
        /// </summary>
        public SlotsPayoutLine( SlotsSymbolData sym, int width )
        {
            Width = width;
            if( sym == null )
                return;

            RewardItemId = sym.RewardItemId;
            SymbolId = sym.SymbolId;
            // A positive cross-win category is shifted by 1100, e.g. CrossWinCategory 3 gives
            // CategoryId 1103. Zero or negative leaves CategoryId at 0.
            if( sym.CrossWinCategory > 0 )
                CategoryId = sym.CrossWinCategory + 1100;

            // Three symbol ids get fixed reward types. Ids 1100 to 1110 also become their own
            // WinningCategoryId, and every other id copies the symbol's reward type.
            if( sym.SymbolId == 51 )
                RewardType = RewardType.ChestProgress;
            else if( sym.SymbolId == 61 )
                RewardType = RewardType.ScratchFrenzy;
            else if( sym.SymbolId == 71 )
                RewardType = RewardType.Wild;
            else if( sym.SymbolId >= 1100 && sym.SymbolId <= 1110 )
            {
                WinningCategoryId = sym.SymbolId;
                RewardType = sym.RewardType;
            }
            else
            {
                RewardType = sym.RewardType;
            }

            // Symbols below 51 and those in 1100 to 1110 match wilds, e.g. SymbolId 12 or 1105
            // gives true while 51, 61 and 71 give false.
            MatchWilds = sym.SymbolId < 51 || ( sym.SymbolId >= 1100 && sym.SymbolId <= 1110 );

            PayoutMultiplier = SlotsService.GetWildPayoutMultiplier( sym.SymbolId );

            // SetupData runs last so the clamp applies to the width passed in.
            SetupData();
        }

        public SlotsPayoutLine( int width )
        {
            Width = width;
            SetupData();
        }

        public SlotsPayoutLine()
        {
            SetupData();
        }

        /// <summary>
        /// Clamps Width, e.g. 2 becomes 3 and 9 becomes 7, then replaces all seven arrays with
        /// fresh zero-filled ones, discarding any earlier values.
        /// </summary>
        private void SetupData()
        {
            if( Width < 3 )
                Width = 3;
            
            if( Width > 7 )
                Width = 7;

            SingleReelNoWildChances = new double[7];
            SingleReelOverallChances = new double[7];
            CumulativeReelChances = new double[7];
            CumulativeEVMultipliers = new double[7];
            NoParentCumulativeEVMultipliers = new double[7];
            ExpectedValues = new double[7];
            SingleReelEVMultiplier = new double[7];
        }

        /// <summary>
        /// The index is zero-based despite the parameter name: 0 returns Win1 and 6 returns Win7.
        /// Any other value, including negatives, returns 0.
        /// </summary>
        public long GetWinAmount( int width )
        {
            if( width == 0 )
                return Win1;
            if( width == 1 )
                return Win2;
            if( width == 2 )
                return Win3;
            if( width == 3 )
                return Win4;
            if( width == 4 )
                return Win5;
            if( width == 5 )
                return Win6;
            if( width == 6 )
                return Win7;
            
            return 0;
        }

        /// <summary>
        /// Negative amounts are ignored, and an index outside 0 to 6 matches no branch, so both
        /// leave every field unchanged.
        /// </summary>
        public void SetWinAmount( int index, long amount )
        {
            if( amount < 0 )
                return;

            if( index == 0 ) Win1 = amount;
            if( index == 1 ) Win2 = amount;
            if( index == 2 ) Win3 = amount;
            if( index == 3 ) Win4 = amount;
            if( index == 4 ) Win5 = amount;
            if( index == 5 ) Win6 = amount;
            if( index == 6 ) Win7 = amount;
        }

        /// <summary>
        /// Sums all seven reel fields regardless of Width, e.g. counts 3, 3 and 2 with the rest 0
        /// give 8.
        /// </summary>
        public int GetTotalReelAmount()
        {
            var result = 0;
            for( int i = 0; i < 7; i++ )
            {
                result += GetReelAmount( i );
            }
            return result;
        }

        /// <summary>
        /// Same rules as SetWinAmount: a negative amount or an index outside 0 to 6 changes
        /// nothing.
        /// </summary>
        public void SetReelAmount( int index, int amount )
        {
            if( amount < 0 )
                return;

            if( index == 0 ) Reel1 = amount;
            if( index == 1 ) Reel2 = amount;
            if( index == 2 ) Reel3 = amount;
            if( index == 3 ) Reel4 = amount;
            if( index == 4 ) Reel5 = amount;
            if( index == 5 ) Reel6 = amount;
            if( index == 6 ) Reel7 = amount;
        }

        public int GetReelAmount( int reelId )
        {
            if( reelId == 0 )
                return Reel1;
            if( reelId == 1 )
                return Reel2;
            if( reelId == 2 )
                return Reel3;
            if( reelId == 3 )
                return Reel4;
            if( reelId == 4 )
                return Reel5;
            if( reelId == 5 )
                return Reel6;
            if( reelId == 6 )
                return Reel7;

            return 0;
        }

        /// <summary>
        /// Every array getter below returns 0 for a null array or an index outside it, and every
        /// setter silently skips such writes, so a bad reel index never throws.
        /// </summary>
        public double GetSingleReelOverallChance( int reelId )
        {
            if( SingleReelOverallChances == null || reelId < 0 || reelId >= SingleReelOverallChances.Length )
                return 0;
            
            return SingleReelOverallChances[reelId];
        }

        public void SetSingleReelOverallChance( int reelId, double val )
        {
            if( SingleReelOverallChances == null || reelId < 0 || reelId >= SingleReelOverallChances.Length )
                return;

            SingleReelOverallChances[reelId] = val;
        }

        public double GetSingleReelEVMultiplier( int reelId )
        {
            if( SingleReelEVMultiplier == null || reelId < 0 || reelId >= SingleReelEVMultiplier.Length )
                return 0;
            
            return SingleReelEVMultiplier[reelId];
        }

        public void SetSingleReelEVMultiplier( int reelId, double val )
        {
            if( SingleReelEVMultiplier == null || reelId < 0 || reelId >= SingleReelEVMultiplier.Length )
                return;

            SingleReelEVMultiplier[reelId] = val;
        }

        public double GetSingleReelNoWildChance( int reelId )
        {
            if( SingleReelNoWildChances == null || reelId < 0 || reelId >= SingleReelNoWildChances.Length )
                return 0;
            
            return SingleReelNoWildChances[reelId];
        }

        public void SetSingleReelNoWildChance( int reelId, double val )
        {
            if( SingleReelNoWildChances == null || reelId < 0 || reelId >= SingleReelNoWildChances.Length )
                return;

            SingleReelNoWildChances[reelId] = val;
        }

        public double GetCumulativeReelChance( int reelId )
        {
            if( CumulativeReelChances == null || reelId < 0 || reelId >= CumulativeReelChances.Length )
                return 0;
            
            return CumulativeReelChances[reelId];
        }

        public void SetCumulativeReelChance( int reelId, double val )
        {
            if( CumulativeReelChances == null || reelId < 0 || reelId >= CumulativeReelChances.Length )
                return;

            CumulativeReelChances[reelId] = val;
        }

        public double GetCumulativeEVMultiplier( int reelId )
        {
            if( CumulativeEVMultipliers == null || reelId < 0 || reelId >= CumulativeEVMultipliers.Length )
                return 0;
            return CumulativeEVMultipliers[reelId];
        }

        public void SetCumulativeEVMultiplier( int reelId, double val )
        {
            if( CumulativeEVMultipliers == null || reelId < 0 || reelId >= CumulativeEVMultipliers.Length )
                return;

            CumulativeEVMultipliers[reelId] = val;
        }

        public double GetNoParentCumulativeEVMultiplier( int reelId )
        {
            if( NoParentCumulativeEVMultipliers == null || reelId < 0 || reelId >= NoParentCumulativeEVMultipliers.Length )
                return 0;
            return NoParentCumulativeEVMultipliers[reelId];
        }

        public void SetNoParentCumulativeEVMultiplier( int reelId, double val )
        {
            if( NoParentCumulativeEVMultipliers == null || reelId < 0 || reelId >= NoParentCumulativeEVMultipliers.Length )
                return;

            NoParentCumulativeEVMultipliers[reelId] = val;
        }

        public double GetExpectedValue( int reelId )
        {
            if( ExpectedValues == null || reelId < 0 || reelId >= ExpectedValues.Length )
                return 0;
            return ExpectedValues[reelId];
        }

        public void SetExpectedValue( int reelId, double val )
        {
            if( ExpectedValues == null || reelId < 0 || reelId >= ExpectedValues.Length )
                return;

            ExpectedValues[reelId] = val;
        }

        /// <summary>
        /// A missing Name is replaced by one such as Symbol12 for SymbolId 12, and it stays on the
        /// object. PadRight only pads, so names longer than MaxNameLength stay whole and shift the
        /// later columns.
        /// </summary>
        public string PrintExpectedValues()
        {
            var sb = new StringBuilder();
            if( Name == null )
                Name = "Symbol" + SymbolId;

            sb.Append( "EVPayoutLine:    " + Name.PadRight( MaxNameLength ) + " " );
            sb.Append( "[#" + SymbolId + "] " );
            for( int i = 0; i < 7; i++ )
            {
                sb.Append( ( i + 1 ) + ":" + GetExpectedValue( i ).ToString( "F5" ) + "  " );
            }

            return sb.ToString();
        }

        public string PrintChances()
        {
            var sb = new StringBuilder();
            if( Name == null )
                Name = "Symbol" + SymbolId;

            sb.Append( "CHPayoutLine:    " + Name.PadRight( MaxNameLength ) + " " );
            sb.Append( "[#" + SymbolId + "] " );
            for( int i = 0; i < 7; i++ )
            {
                double val = 0;
                // Positions with no positive payout print 0.00000 even when a cumulative chance is
                // stored for them.
                if( GetWinAmount( i ) > 0 )
                {
                    val = GetCumulativeReelChance( i );
                }
                sb.Append( ( i + 1 ) + ":" + val.ToString( "F5" ) + "  " );
            }

            return sb.ToString();
        }

        public string PrintData()
        {
            // Only the first Width positions are printed, so a line with Width 5 shows payouts and
            // reel counts 1 to 5.
            int count = Width;
            if( count > 7 )
                count = 7;

            var sb = new StringBuilder();
            if( Name == null )
                Name = "Symbol" + SymbolId;

            sb.Append( "NMSymbolData:    " + Name.PadRight( MaxNameLength ) + " " );
            sb.Append( "[#" + SymbolId + "] " );

            sb.Append( "Payouts:   " );
            for( int i = 0; i < count; i++ )
            {
                var val = GetWinAmount( i ).ToString();
                // PadRight's argument is the total width, not the amount of padding, so every
                // value fills an eight-character column and longer numbers widen it.
                sb.Append( ( i + 1 ) + ":" + val.PadRight( 8 ) + " " );
            }

            sb.Append( "ReelCount:   " );
            for( int i = 0; i < count; i++ )
            {
                var reelAmt = GetReelAmount( i );
                var val = reelAmt.ToString();
                sb.Append( ( i + 1 ) + ":" + val.PadRight( 6 - val.Length ) + " " );
            }

            // The wild multiplier is printed only for symbols that SlotsService reports as wild.
            if( SlotsService.IsWildSymbol( SymbolId ) )
            {
                sb.Append( " WildPayoutMult: " + PayoutMultiplier );
            }

            if( CategoryId > 0 )
            {
                sb.Append( " Category: " + CategoryId );
            }

            if( WinningCategoryId > 0 )
            {
                sb.Append( " WinCategory: " + WinningCategoryId );
            }

            // RewardType prints as its enum name, followed by RewardItemId.
            sb.Append( " " + RewardType + " Id: " + RewardItemId );

            return sb.ToString();
        }
    }
}
