using System;
using BeltaZo.Domain.Utilities;
using BeltaZo.Domain.Services;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.Slots
{
    [Serializable]
    public class SlotsSymbolCell
    {
        //mapping data
        public int ReelSymbolIndex = -1; //This si the same as SymbolEntry ID and index into the SlotsVersion SymbolData array
        public int Column = -1; //which column is this on right now
        
        //animation data
        public int AnimType = (int) SlotsAnimationType.None;
        
        public string AnimPrefabName = "";
        
        public int StickyAnimType = (int) SlotsAnimationType.None;
        
        public string StickyPrefabName = "";
        
        public int RespinAnimType = (int) SlotsAnimationType.None;
        
        public string RespinPrefabName = "";
                
        public int FreeSpinHitAnimType = (int) SlotsAnimationType.None;
        
        public string FreeSpinHitPrefabName = "";
        
        public string BurstHitPrefabName = "";
        
        public int BurstHitAnimType = (int) SlotsAnimationType.None;
        
        public string BurstSpawnPrefabName = "";
        
        public int BurstSpawnAnimType = (int) SlotsAnimationType.None;
        
        //states
        public bool IsRespinTrigger = false;
        
        //symbol data
        public int Height = 1;
        public int Width = 1;
        
        
        public SlotsSymbolData SymbolData;

        //big symbol articulation index;
        //So e.g. a big 8 symbol can have different wings, and the bonus symbols can have different counts, etc.
        public int BigSymbolIndex = -1; 
                
        //These are for sticky symbols - MaxSticky is how many times it will shift over 
        public int MaxStickySpins = 0;
        public int StickySpinsLeft = 0;
        
        //MaxMatches is the version of sticky symbols - it shifts over for every match
        public int MaxMatches = 0;
        public int MatchesLeft = 0;
        public int MatchSymbol = 0; //this one will switch to the winning symbol
        
        public bool WasMatchedThisSpin = false;
        public bool ShowMatchHit = false;
        public int StartMatchesThisSpin = 0; //how many matches we lost this spin

        //Overlay data
        public int OverlayRow = -1;
        public int OverlayColumn = -1;

        public bool ExtraSymbol = false;
        
        /// <summary>
        /// Returns the id to pick art for. Ids 192-193 fall back to 191 and ids 182-183 fall back
        /// to 181, unless that exact id is listed in StartSymbolData, in which case the id itself
        /// is kept.
        /// </summary>
        public int GetArtSymbolId(SlotsData data)
        {
            int key = 0;
            
            //gem burst
            if (SymbolId > 191 && SymbolId < 194)
            {
                key = 191;
            }
            
            //big eight burst
            if (SymbolId > 181 && SymbolId < 184)
            {
                key = 181;
            }
            
            // With no data or no StartSymbolData the fallback is skipped, so 192 stays 192 rather
            // than becoming 191.
            if (key != 0 && data != null && data.StartSymbolData != null)
            {
                foreach (var symbolData in data.StartSymbolData)
                {
                    if(SymbolId == symbolData.SymbolId)
                        return SymbolId;
                }
                return key;
            }
            
            return SymbolId;
        }

        public SlotsSymbolCell()
        {
            
        }
        
        /// <summary>
        /// A null symbol leaves every default in place, including a null SymbolData, which makes
        /// IsSimpleCell false.
        /// </summary>
        public SlotsSymbolCell(SlotsSymbolData sym)
        {
            if (sym == null)
                return;
            
            SymbolId = sym.SymbolId;
            Height = sym.Height;
            Width = sym.Width;
            // Keeps its own copy of the symbol data, so edits to this cell's SymbolData do not
            // reach the source entry.
            SymbolData = CopyUtils.CopyObject(sym);
        }
        
        public int SymbolId;
    
        public RewardEntry Reward = null;  //the payout on the winning line
        public SlotsSymbolCell ParentSymbol = null; //link to which bonus symbol this is part of
        public RewardResult Sticker = null; //when this is given a null symbol, this will hold the info for what type of sticker is associated with it
        public SlotsBonus BonusType = SlotsBonus.None;

        public int TallAnimType;
        public string TallPrefabName;
        
        public int BigAnimType;
        public string BigPrefabName;
        
        //This is a convenience method, specifically for stickiness
        public bool IsSimpleCell()
        {
            return (Height == 1 && Width == 1 && SymbolData != null && !SlotsService.IsBonusSymbolId(SymbolData.SymbolId) && SymbolData.Enhancement == 0);
        }
    }
}
