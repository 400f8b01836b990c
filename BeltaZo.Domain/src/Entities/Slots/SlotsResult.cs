using System;
using System.Collections.Generic;
using System.Linq;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services;
using BeltaZo.Domain.Services.Slotscraft;
using BeltaZo.Domain.Utilities;


namespace BeltaZo.Domain.Entities.Slots
{
    [Serializable]
    public class SlotsFinalPayoutOnLine
    {
        public int[] Rows = null;  //this is a copy of the winline row data from the SlotsWinLine that identifies how we win
        public int[] Indexes = null;  //this is the actual symbol array index for each position (since bonus symbols are multiple) 
        public int[] Symbols = null; //cached symbol ids from the reel indexes
        public int[] OffsetIndexes = null; //This is the HIT index - for the multi-reward visual - only for non-regular winning symbols
		public int SymbolId = 0;
        public RewardType RewardType = RewardType.None;
        public long RewardAmount = 0;
        public int RewardItemId = 0;
        public SlotsPayoutLine PayoutLine = null; //the specific record for this win in terms of (initial count, chance, mults)
        public SlotsWinLine WinLine = null; //which win line indicates where
        
        public List<int> ExtraWinTypes; //this is an extra reward to collect from the same group of symbols on a winning payline.  If we add more flexibility, this would be just "Extra REwards" and would not just be repeats of the main reward, but it's not exposedin the client yet.
        
        /// <summary>
        /// Counts win line positions whose row is zero or above; negative rows are treated as
        /// unused slots. A null Rows gives 0.
        /// </summary>
        public int GetValidIndexCount()
        {
            if (Rows == null)
                return 0;
            
            int count = 0;
            for (int i = 0; i < Rows.Length; ++i)
            {
                if (Rows[i] >= 0)
                    ++count;
            }
            return count;
        }
    }
    
    [Serializable]
    public class SlotsResult
    {
        public SlotsData Data;    //just a raw copy of the data that we `spun` with, copied into the result so it has all the information
        public int[] InitialReelIndexes = null; //this is the TRUE top row symbol out of the reels before transferring
        public int[] ReelIndexes = null; //this is the TRUE top row symbol out of the reels before transferring
		public List<SlotsFinalPayoutOnLine> FinalPayoutLines = null;

        public RewardResult BonusReward = null; //any additional, larger reward for the spin - could be progressal for a jackpot or a bonus bet win
        public List<RewardEntry> ChestRewards = null; //this is the list of possible rewards for a chest card
        public RewardEntry ChestRewardWon = null; //this is the reward for a bonus chest card, copied from the chest entry above, separated out
        public RewardEntry BonusReelReward = null; //This is the reward for a bonus random reel card

        public List<RewardResult> BonusSpotRewards = null;
        
        public List<SlotsOverlay> NewOverlays = null;
        /// <summary>
        /// Returns false on null input, when the data says the overlay's cell can unlock right
        /// away, or when another overlay already holds the same row and column. The first overlay
        /// for a position wins.
        /// </summary>
        public bool AddNewOverlay(SlotsData data, SlotsOverlay overlay)
        {
            //can't add somehing null, and won't add something that can already be unlocked
            if (overlay == null || data == null || data.UnlockOverlayNow(overlay.SymbolCell))
                return false;
            
            if (NewOverlays == null)
                NewOverlays = new List<SlotsOverlay>();
            
            //if the same overlay is intended for the same position, don't add it twice
            for (int i=0; i<NewOverlays.Count; ++i)
            {
                if (NewOverlays[i].Row == overlay.Row && NewOverlays[i].Column == overlay.Column)
                    return false;
            }
            
            // Stamps the overlay position onto its cell before adding, so the cell and the overlay
            // list agree on where it sits.
            if (overlay.SymbolCell != null)
            {
                overlay.SymbolCell.OverlayRow = overlay.Row;
                overlay.SymbolCell.OverlayColumn = overlay.Column;
            }
            NewOverlays.Add(overlay);
            return true;
        }
        
        public List<SlotsOverlay>[] TransferOverlays = null;

        //This indicates which columns had wilds that expand - 1 means the wild    
        public int[] ExpandingWildIndexes = null; 
        //This is a grid of all the multipliers that were on the expanding wilds
        public int[] ExpandingWildMultipliers = null; 

        public bool[] NearMissColumns = null;
        public bool HaveNearMiss = false;

        public List<SlotsBurstData> CurrentBursts = null;
        
        public bool ClearOverlays = false;
        public long TotalCredits = 0;
        
        public List<RewardResult> RandomReelSpawnRewards
        {
            get;
            set;
        } = null;
        
        public List<SlotsSymbolCell>[] DamageSymbols {
            get;
            set;
        } = null;
        
        public List<RewardEntry> CurrencyRewards = null;
        public List<RewardEntry> DamageRewards = null;

        public Dictionary<int, long> CurrencyQuantities = null;
        public Dictionary<int, long> DamageQuantities = null;
        
        public Dictionary<int, bool> HadDamageAttack = null;
    }
    
        
    //Extra data for Simulations so we can write things out and examine specific results.
    //This isn't correct, since it needs to account for bonuses, so only use the individual
    //data for now, that SlotsRuleCalculator and SlotsSimulationSlice can use.
    public class SlotsSimulationData
    {
        public const float WinMultDelta = 0.25f;
        public const int WinMultLength = 401;
        public const float MaxLogScaleSize = 100.25f;
        
        public SlotsData slotsData;
        public SlotsSimulationData scatterSimData;
        public Game gameData;
        public SlotsVersion version;
        public User user;
        public int TotalGuaranteedWins = 0;

        public long NumSims = 0;
        public long TotalCredits = 0;
        public long Total = 0;
        public long PaidSpins = 0; //in case they get Free Spins, which is a whole separate batch of runs
        public long NumSpinsTaken = 0;
        public long FreeSpins = 0; //this ISN'T just an accumulator - it's the RESET variable to allow terminal output from free spins
        public int TurnsToGetToZeroCredits = 0;
        
        public int TotalPayoutLines = 0;
        
        public double MathDamageEVPerLine = 0f;
        public double MathDamageRTPPerLine = 0f;      
        
        //So it's important that Math never mixes currencies, so they can be broken out in two separate streams, but we do
        //lump all the currencies together for Sims since all that matters is the overall RTP sum via the equivalent gem costs :)
        public Dictionary<int, double> MathCurrencyEVOverall = null;

        public int TotalTimesPlayed = 0;   //since it's not about number of times the SPIN, but about how many times any fail or winning combo completes.

        public Dictionary<int, int> WinTimes = new Dictionary<int, int>();
        public Dictionary<int, long> CurrencyTotals = new Dictionary<int, long>();
		public Dictionary<int, long> DamageTotals = new Dictionary<int, long>();
        
        public int NudgeTimes = 0;
        public int[] NudgeHits; //array of columns * 1
        
        public int ExpandTimes = 0;
        public int[] ExpandHits; //array of columns * 1

        public int DefaultBurstTimes = 0;
        public int[] DefaultBurstHits; //array of columns * 1
        
        public int MachineBurstTimes = 0;
        public int[] MachineBurstHits; //array of columns * 1
        
        public int HeroBurstTimes = 0;
        public int[] HeroBurstHits; //array of columns * 1
        
        public int RespinTimes = 0;
        public int[] RespinStickyHits; //array of columns * 1
        
        public int FreeSpinTimes = 0;
        public int[] FreeSpinStickyHits; //array of columns * 1

        public int TransferTimes = 0;
        public int[] TransferHits; //array of columns * 1

        public int BonusGameTimes = 0;
        public long BonusGameCredits = 0;

        public int CombatWins = 0;
        public int CombatLosses = 0;
        public int CombatTurns = 0;
        public int CombatCount = 0;

        public int[] WinSizeCounts; //array of 1 * 400 (index is ratio to bet by 0.25, value is count of that size)
        
        /// <summary>
        /// Per-column hit arrays are sized from data.Columns, or 7 when no data is given.
        /// WinSizeCounts always has WinMultLength bins.
        /// </summary>
        public SlotsSimulationData(SlotsData data)
        {
            int num = 7;
            if (data != null)
                num = data.Columns;
            
            NudgeHits = new int[num];
            ExpandHits = new int[num];
            RespinStickyHits = new int[num];
            FreeSpinStickyHits = new int[num];
            DefaultBurstHits = new int[num];
            MachineBurstHits = new int[num];
            HeroBurstHits = new int[num];
            TransferHits = new int[num];
            WinSizeCounts = new int[WinMultLength];
        }

        /// <summary>
        /// Bins a win by its ratio to the bet in steps of WinMultDelta. For example, a bet of 100
        /// and a win of 250 gives 2.5 / 0.25, which is bin 10. Bets under 100 and a missing
        /// slotsData are ignored.
        /// </summary>
        public void AddWinAmount(long amount)
        {
            if (slotsData == null || slotsData.CurrentBetAmount < 100)
                return;
            
            //We can safely divide by 0.25 since bet amounts above 100 are integer multiples...because we'll never bet less than 25
            int index = (int) (1.0 * amount / slotsData.CurrentBetAmount / WinMultDelta);
            if (index < 0)
                index = 0;
            // Ratios of 100 or more all land in the last bin, 400.
            if (index >= WinMultLength)
                index = WinMultLength - 1; //just aggregate really large wins into the final bin

            WinSizeCounts[index] += 1;
        }
        
        /// <summary>
        /// Adds to the entry under the key, creating it at 0 first. A null dictionary is ignored.
        /// </summary>
        public void AddToDict(Dictionary<int, double> dict, int key, double val)
        {
            if (dict == null)
                return;
            
            if (!dict.ContainsKey(key))
            {
                dict[key] = 0;
            }
            
            dict[key] += val;
        }

        /// <summary>
        /// Math EVs come out per currency key. Sim totals merge this run's totals with the free
        /// spin run's totals before they are averaged over this run's NumSims.
        /// </summary>
        public string ShowCurrencyTotals()
        {
            var sb = new System.Text.StringBuilder();
            
            //Math first
            if (MathCurrencyEVOverall != null && MathCurrencyEVOverall.Keys.Count > 0)
            {
                sb.Append("Math Currency RTP:\n");
                var mathKeys = MathCurrencyEVOverall.Keys.ToList();
                mathKeys.Sort();
                
                foreach (int key in mathKeys)
                {
                    // Assumes gameData is set whenever MathCurrencyEVOverall has keys.
                    var cdata = gameData.Get<Slotscraft.CurrencyType>(key);
                    string name = "    Currency ";
                    
                    if (cdata != null && cdata.Name != null)
                    {
                        name += cdata.Name;
                    }
                    name += $" [#{key}]";
                    
                    sb.Append(name +
                              " MathEV: " + MathCurrencyEVOverall[key].ToString("F5") +
                              " MathRTP: " + (MathCurrencyEVOverall[key] / slotsData.CurrentBetAmount).ToString("F5"));
                    sb.Append("\n");
                }
            }

            //Sims next
            if (CurrencyTotals != null)
            {
                //add the main data
                var combined = new Dictionary<int, long>();
                foreach (int key in CurrencyTotals.Keys)
                {
                    combined[key] = CurrencyTotals[key];
                }
                
                //add in the free spin data (IF it was free spins)
                if (scatterSimData != null && scatterSimData.CurrencyTotals != null)
                {
                    foreach (int key in scatterSimData.CurrencyTotals.Keys)
                    {
                        if (!combined.ContainsKey(key))
                            combined[key] = 0;
                        combined[key] += scatterSimData.CurrencyTotals[key];
                    }
                }
                
                var currencyService = ServiceFactory.GetInstance<CurrencyService>();
                
                sb.Append("\nCurrency Sims: \n");
                var currencyKeys = combined.Keys.ToList();
                currencyKeys.Sort();
                
                foreach (int key in currencyKeys)
                {
                    var currency = gameData.Get<CurrencyType>(key);
                    string name = "    Currency";
                    if (currency != null && currency.Name != null)
                    {
                        name = currency.Name;
                    }
                    name += $" [#{key}]";
                
                    // Divides by this run's NumSims only, even though the totals include the free
                    // spin run.
                    float ev = combined[key] * 1.0f / NumSims;
                    sb.Append("     Currency: " + name + 
                              " Total: " + combined[key] + 
                              " SimsEV: " + ev);
                    double gems = currencyService.GetSingleCurrencyGemsCost(user, gameData, key, combined[key], true);
                    double gemsPer = gems / NumSims;
                    sb.Append(" Ave Gems Value: " + gemsPer);
                    sb.Append("\n");
                }
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// Gives the bet measured in gems, or 1000 when credits per gem is below 1 or there is no
        /// slotsData. For example, a bet of 1000 at 10 credits per gem gives 100. The division is
        /// on integers, so the result is truncated.
        /// </summary>
        public double GetGemsCost(Game game)
        {
            int defVal = 1000;
            var curService = ServiceFactory.GetInstance<CurrencyService>();

            int cpg = curService.GetCreditsPerGem(game);
            if (cpg < 1)
                return defVal;
            
            if (slotsData != null)
            {
                return (slotsData.CurrentBetAmount / cpg);
            }
            return defVal;
        }
        
        //this one actually runs the sim to figure out the gem cost and then we can directly compare the gems gotten - to get an effecitve RTP of dollars per 1000 credits
        public double GetAverageGemsOutput(Game game, int maxRank = 20)
        {
            double val = 0;
            if (game == null || NumSpinsTaken < 1)
                return val;
            
            if (CurrencyTotals == null)
                return val;
            
            var table = game.GetNamedSpawnTableWithRank("GemsPerThousandCurrency");
            if (table == null)
                return val;
            
            var convList = table.GetChildListCopy<Slotscraft.SpawnItem>();
            if (convList == null || convList.Count < 1)
                return val;
            
            var currencyService = ServiceFactory.GetInstance<CurrencyService>();

            int cpg = currencyService.GetCreditsPerGem(game);
            if (cpg < 1)
                return val;

            double gemVal = 0;
            //need to convert through all the damage, too
            foreach (int key in CurrencyTotals.Keys)
            {
                var ctype = game.Get<CurrencyType>(key);
                if (ctype == null || ctype.Rank > maxRank)
                    continue;
                
                // When no table row matches the rank, rval is 1000000, so each unit counts as 1000
                // gems.
                int rval = 1000000; //we divide by 1000 to get the ratio to credits, don't divide by 1,000,000
                var item = convList.FirstOrDefault(x => x.RewardItemId == ctype.Rank);
                if (item != null)
                    rval = item.MinQuantity;
                    
                // rval is taken as gems per 1000 units. For example, 5000 units at rval 20 gives
                // 100 gems.
                gemVal += (1.0 * CurrencyTotals[key] * rval / 1000);
            }
            
            //convert the total credits - note that regular credits (rank 1) are an entirely different conversion rate for some reason
            gemVal += (TotalCredits / cpg);

            val = gemVal / NumSims;
            return val;
        }
        
        /// <summary>
        /// Builds the full report. It also sets PaidSpins and NumSims when PaidSpins is 0, and
        /// rebuilds MathCurrencyEVOverall and MathDamageEVPerLine, so calling it changes this
        /// object's state.
        /// </summary>
        public string PrintData()
        {
            if (slotsData == null)
            {
                return "No slots data";
            }

            SlotsData fsData = null;
            if (scatterSimData != null)
            {
                //first since this needs to add data to this set of data for the final tally
                scatterSimData.PrintData();
                fsData = scatterSimData.slotsData;
            }
            
            if (slotsData.WinLines == null || slotsData.WinLines.Count < 1)
            {
                return "No win lines";
            }

            if (slotsData.BetDivisor < 1)
                return "Bet divisor is not positive";
            
            if (NumSims < 1)
                return "No sims were run.";
            
            int payoutLineCount = slotsData.WinLines.Count;
            double payoutEV = slotsData.GetOverallExpectedValuePerLine(RewardType.Credits);


            //because Paid Spins is really only increment after this call, since it occurs in CheckForScatters
            //if we haven't already, account for NumSims being some other extra set from bonus triggers
            if (PaidSpins == 0)
            {
                PaidSpins = NumSpinsTaken;
                NumSims = PaidSpins;
            }
            
            //however we have define payout, proceed, taking into account WHICH spin we are processing for scatters -
            //dividing total credits by total plays will give us the per spin payout value..
            double simsEV = (1.0 * TotalCredits / PaidSpins);
            // Math EV per spin is the per-line EV times the number of lines. It is cast to long,
            // so fractions are dropped.
            long mathTotal = (long) (payoutEV * payoutLineCount * NumSims);
            double mathEV = (1.0 * mathTotal / NumSims);
            
            double simsEVPerLine = simsEV / payoutLineCount;

            var sb = new System.Text.StringBuilder();

            sb.Append(slotsData.CardType + " Machine has " + slotsData.Columns + " reel" +
                      (slotsData.Columns != 1 ? "s" : "") + " of " + slotsData.Rows + " row" +
                      (slotsData.Rows != 1 ? "s" : "") + " for a total of " + payoutLineCount +
                      " win line" + (payoutLineCount != 1 ? "s" : "") + "\n\n");
            sb.Append("With " + NumSims + " iterations, total payout from reels is " + TotalCredits + "\n\n");
            sb.Append("Paid spins: " + PaidSpins +
                      " Free Spins: " + (NumSims - PaidSpins) +
                      " Actual Spins: " + NumSpinsTaken + "\n\n");
            sb.Append("Default Bursts: " + DefaultBurstTimes +
                      " Machine Bursts: " + MachineBurstTimes +
                      "\n\n");
            sb.Append("Turns to get to zero credits with 1000 spins to start:" +
                      TurnsToGetToZeroCredits + "\n\n");
            
            sb.Append("Sims Total:  " + TotalCredits + 
                      "  SimsEV:  " + simsEV.ToString("F5") +
                      "  SimsEvPerLine:  " + simsEVPerLine.ToString("F5") + "\n\n");
            sb.Append("Math Total:  " + mathTotal +
                      "  MathEV:  " + mathEV.ToString("F5") +
                      "  MathEVPerLine:  " + payoutEV.ToString("F5") + "\n\n");

            double simsRTP = simsEV / slotsData.BetDivisor;
            double mathRTP = mathEV / slotsData.BetDivisor;

            double freeSpinRate = slotsData.GetOverallFreeSpinChance();
            
            //i *= (1.0 - scatter) averages the values to account for scatter with no bonus?  - if it gives out bonus numSpins and rate, we need a new method
            //like GetOverallFreeSpinChance (summing folded by one more ratio) that accounts for the extra spins
            //scale by the free spin factor, at least for now, so its values correct
            if (freeSpinRate < 1.0)
            {
                mathRTP *= (1.0 / (1.0 - freeSpinRate));
            }
            
            double simsOverMath = 1.0;
            // A math RTP of 0.001 or lower keeps the ratio at 1.0 so it does not blow up.
            if (mathRTP > 0.001)
            {
                simsOverMath = simsRTP / mathRTP;
            }
            
            sb.Append("BetDivisor:  " + slotsData.BetDivisor +
                      "  FinalSimsRTP:  " + simsRTP.ToString("F5") +
                      "  FinalMathRTP:  " + mathRTP.ToString("F5") +
                      " Sims/Math Ratio: " + simsOverMath.ToString("F5") + "\n\n");
            
            
            sb.Append("Free Spin: Chance per Spin: " + slotsData.FreeSpinChancePerSpin.ToString("F5") +
                      " EV Per Spin: " + slotsData.FreeSpinEVPerSpin.ToString("F5") +
                      " Overall free card chance: " + freeSpinRate.ToString("F5") + "\n\n");


            sb.Append("\n");

            // Without free spin data, all math EV is weighted to the normal spins. With it,
            // FreeSpinEVPerSpin is the free spin weight and the rest goes to normal spins.
            float scaleNormal = 1.0f;
            float scaleFree = 0.0f;
            if (fsData != null)
            {
                scaleFree = (float) slotsData.FreeSpinEVPerSpin;
                scaleNormal = 1.0f - scaleFree;
            }
            
            
            // Rebuilt on every call, so ShowCurrencyTotals below prints these fresh values.
            MathCurrencyEVOverall = new Dictionary<int, double>();
            AddCurrencyEVs(MathCurrencyEVOverall, slotsData, scaleNormal);
            MathDamageEVPerLine = slotsData.GetOverallExpectedValuePerLine(RewardType.Damage) * scaleNormal;
            
            if (fsData != null)
            {
                AddCurrencyEVs(MathCurrencyEVOverall, fsData, scaleFree);
                MathDamageEVPerLine += fsData.GetOverallExpectedValuePerLine(RewardType.Damage) * scaleFree;
            }

            sb.Append(ShowCurrencyTotals());
            
            sb.Append("\n");
            
            if (DamageTotals != null && DamageTotals.Keys.Count > 0)
            {
                double damageRtp = MathDamageEVPerLine / slotsData.CurrentBetAmount;
                sb.Append("Damage Math RTP: " + damageRtp.ToString("F5") + "\n");
                foreach (int key in DamageTotals.Keys)
                {
                    var dtype = gameData.Get<Slotscraft.DamageType>(key);
                    string name = "Damage";
                    
                    if (dtype != null && dtype.Name != null)
                    {
                        name = dtype.Name;
                    }
                    name += $"[#{key}]";

                    // The average is taken per bet divisor, not per sim.
                    float ave = DamageTotals[key] * 1f / slotsData.BetDivisor;

                    sb.Append("Damage: " + name +
                              " Total: " + DamageTotals[key] +
                              " Ave: " + ave + "\n");
                }
            }
            
            sb.Append("\n");
            
            ShowFeatureString(sb, "Nudging", NudgeTimes, NudgeHits);
            ShowFeatureString(sb, "Expanding", ExpandTimes, ExpandHits);
            if (BonusGameTimes > 0)
            {
                // A long is divided and then cast to int, and the credits total is also cast to
                // int for display, so very large totals can wrap.
                int avecred = (int) (BonusGameCredits / BonusGameTimes);
                ShowFeatureString(sb, "Bonus Game", BonusGameTimes, new[] { (int) BonusGameCredits, avecred });
            }
            ShowFeatureString(sb, "StickyHits", FreeSpinTimes, FreeSpinStickyHits);
            ShowFeatureString(sb, "Respin", RespinTimes, RespinStickyHits);
            ShowFeatureString(sb, "Transfer", TransferTimes, TransferHits);
            ShowFeatureString(sb, "DefaultBurst", DefaultBurstTimes, DefaultBurstHits);
            ShowFeatureString(sb, "MachineBurst", MachineBurstTimes, MachineBurstHits);
            ShowFeatureString(sb, "HeroBursts", HeroBurstTimes, HeroBurstHits);

            //TotalWinTimes
            if (WinTimes != null)
            {
                if (slotsData.PayoutLines == null)
                    slotsData.PayoutLines = new List<SlotsPayoutLine>();
                
                long total = 0;
                long creditsTotal = 0;
                foreach (SlotsPayoutLine line in slotsData.PayoutLines)
                {
                    // WinTimes keys pack the win length into the thousands: key = SymbolId + 1000
                    // * length, with lengths 0 to 6. Symbol 12 at length 3 is key 3012.
                    for (int i = 0; i < 7; ++i)
                    {
                        int symVal = (int) (line.SymbolId + 1000 * i);
                        if (WinTimes.ContainsKey(symVal))
                        {
                            long val = WinTimes[symVal];

                            // The math helpers take a zero-based index, so the length is passed as
                            // length minus one.
                            double mathTimes = line.GetCumulativeReelChance(i - 1);
                            double evMult = line.GetCumulativeEVMultiplier(i - 1);

                            sb.Append("WinTimes: " + line.SymbolId +
                                      " Len: " + i +
                                      " WT: " + val + "/" + NumSims +
                                      " SimPct: " + (val * 1.0 / NumSims).ToString("F5") +
                                      " ScaledSimPct: " + (val * 1.0 / (slotsData.WinLines.Count * NumSims)).ToString("F5") +
                                      " MathPct: " + (mathTimes) +
                                      " EVMult: " + (evMult) +
                                      "\n");

                            total += val;
                            // Only plain symbols count toward the credit win times; wild and bonus
                            // symbols are left out.
                            if (!SlotsService.IsWildSymbol(line.SymbolId) && !SlotsService.IsBonusSymbolId(line.SymbolId))
                            {
                                creditsTotal += val;
                            }
                        }
                    }
                }

                sb.Append("\nCredits Win Times: " + creditsTotal + " TotalWins: " + total +
                          " Guaranteed Wins: " + TotalGuaranteedWins + "\n\n");

                sb.Append("TotalTimes: " + TotalTimesPlayed + " TotalLines: " + TotalPayoutLines + "\n\n");
            }
            
            return sb.ToString();
        }
        
        /// <summary>
        /// Adds scaled math EV per currency from the payout lines, the gem and hero token rates per
        /// bet, and the extra loot chances. Nothing is added when scale is 0 or less, and nothing
        /// at all when PayoutLines is null, including the ExtraData part.
        /// </summary>
        public void AddCurrencyEVs(Dictionary<int, double> dict, SlotsData data, float scale)
        {
            if (dict == null || data == null || scale <= 0)
                return;

            //add the payout evs
            if (data.PayoutLines == null)
                return;
            
            var addedIds = new HashSet<int>();
            foreach (var pay in data.PayoutLines)
            {
                if (pay.RewardType != RewardType.Currency)
                    continue;
                // The first payout line for a currency already adds the full EV for that currency
                // id, so later lines with the same id in this data are skipped to avoid counting it
                // twice.
                if (!addedIds.Add(pay.RewardItemId))
                    continue; //skip it - we'll grab pure currency type values below
                AddToDict(dict, pay.RewardItemId, scale * data.GetOverallExpectedValuePerLine(RewardType.Currency, pay.RewardItemId) * data.WinLines.Count);
            }

            if (data.ExtraData != null)
            {
                if (data.ExtraData.CreditsPerGem > 0)
                {
                    // Gems per spin is the bet divided by credits per gem, keyed by the Gems
                    // reward type value cast to int.
                    AddToDict(dict, (int) Enums.RewardType.Gems, scale * data.CurrentBetAmount / data.ExtraData.CreditsPerGem);
                }

                if (data.ExtraData.Heroes != null && data.ExtraData.Heroes.Count > 0)
                {
                    if (data.ExtraData.CreditsPerWorkerToken > 0)
                    {
                        // Only the first hero's upgrade currency gets the worker token rate.
                        var firstHero = data.ExtraData.Heroes[0].DataItem as HeroType;
                        if (firstHero != null && firstHero.UpgradeCurrencyId > 0)
                        {
                            AddToDict(dict, firstHero.UpgradeCurrencyId, scale * data.CurrentBetAmount / data.ExtraData.CreditsPerWorkerToken);
                        }
                    }
                }

                if (data.ExtraData.ExtraLootItems != null)
                {
                    foreach (var item in data.ExtraData.ExtraLootItems)
                    {
                        if (item.RewardType != RewardType.Currency)
                            continue;
                        
                        AddToDict(dict, item.RewardItemId, scale * item.Chance);
                    }    
                }
            }
        }

        /// <summary>
        /// Prints nothing when the feature never happened or when fewer than 10 sims ran. A null
        /// hits array prints only the totals.
        /// </summary>
        public void ShowFeatureString(System.Text.StringBuilder sb, string featureName, int featureTimes, int[] hitTimes)
        {
            if (sb == null || string.IsNullOrEmpty(featureName) || featureTimes < 1)
                return;
            
            if (hitTimes == null)
                hitTimes = new int[0];
            
            if (NumSims < 10)
            {
                return;
            }
            
            float feat = 1.0f * featureTimes / NumSims;
            sb.Append(featureName + "   Times: " + featureTimes + 
                      "   Pct: " + feat.ToString("F4") + "   "); 

            
            for (int i = 0; i < hitTimes.Length; ++i)
            {
                sb.Append(" Col" + (i + 1) + ": ");
                sb.Append(hitTimes[i] + " ");
            }
            
            sb.Append("\n\n");
        }
    }
}
