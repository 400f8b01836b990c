/*
 * Builds the full outcome of a multi-stage bonus round in which squares are picked on a board. For
 * each stage it rolls the won rewards, sets the pick and whammy limits, and lays out one complete
 * board for every allowed board size. GenerateResults drives the run. GetCurrentStageRewards
 * decides what is won, GetStageSizeResult places the wins among ChestLoss whammies and credit
 * squares split from the credit win, and AddLosingCreditRewards or AddLosingRewardsToList pad each
 * board with decoys. State travels through the shared BonusGameResult, whose global whammy and
 * select counters pass from one stage to the next, and through one MersenneTwister whose draws are
 * taken in a fixed order, so reordering any roll changes the outcome for a given seed. Failures
 * call OnError, which only counts them, and GenerateResults returns null unless IsValidResult
 * accepts every board.
 */
using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;
using CalvaDex.Shared.Infrastructure.Services;

namespace BeltaZo.Domain.Services
{
    /// <summary>
    /// Keeps no data between calls apart from the failure counter; everything a run needs travels
    /// in the parameters and in the BonusGameResult being built. The virtual members
    /// UpdateDisallowedReward, CanGetMoreOfItem, RescaleRewardAmount and GetCurrencyList do
    /// nothing, allow everything or return an empty list here, so a subclass that overrides them
    /// changes which rewards can be rolled, how amounts are scaled and which decoy squares appear.
    /// </summary>
    public class BonusGameService
    {
        /// <summary>
        /// Animation names for a clicked square; "Win" and "Lose" are the same text as the
        /// character names further down.
        /// </summary>
        public const string WinClickAnim = "Win";
        public const string LoseClickAnim = "Lose";
        public const string RevealClickAnim = "Reveal";

        /// <summary>
        /// Animation names for a square that was picked or left unpicked.
        /// </summary>
        public const string PickedAnim = "Picked";
        public const string NotPickedAnim = "NotPicked";

        /// <summary>
        /// Character animation names for the round's win, loss, start and end states.
        /// </summary>
        public const string WinCharacterAnim = "Win";
        public const string LoseCharacterAnim = "Lose";
        public const string IntroCharacterAnim = "Intro";
        public const string OutroCharacterAnim = "Outro";
        public const string WinAllCharacterAnim = "WinAll";
        
        public const string CreditWinCharacterAnim = "WinCredits";

        public const string Progress = "Progress";

        /// <summary>
        /// Splits the bet into the credit unit that every credit square is built from:
        /// GetStageSizeResult takes betPiece = bet / 5, so a bet of 10 gives units of 2, and a
        /// credit win must be a whole number of those units.
        /// </summary>
        public const int CreditWinBetDivisor = 5;
        public const int MinCreditWinDivisorMult = 2;

        /// <summary>
        /// Counts failures only; nothing here reads it.
        /// </summary>
        int failureTimes = 0;
        /// <summary>
        /// The message is discarded and the count is the only effect, so callers learn of a failure
        /// only through the null or false they return right after.
        /// </summary>
        private void OnError(string txt = "")
        {
            failureTimes++;
        }

        /// <summary>
        /// Whammy and extra-squares-lose squares are the two losing kinds.
        /// </summary>
        public static bool IsLosingRewardType(RewardType rtype)
        {
            return (rtype == RewardType.ChestLoss 
                || rtype == RewardType.ExtraSquaresLose);
        }

        /// <summary>
        /// Returns a fully built BonusGameResult or null. Before any stage is built, these must
        /// hold: game, user and random are present, a bonus game exists for the id,
        /// ScratchCardService yields a card, the bet tier is at least 2, and there is at least one
        /// stage. Stages are then built from 1 to maxStage in order.
        /// </summary>
        public BonusGameResult GenerateResults(int bonusGameId, Game game, User user, CardTypes cardType, int betTierId, int slotsDatabaseId, MersenneTwister random)
        {
            // Every early exit returns this null, so a caller cannot tell which check failed; only
            // failureTimes changes.
            BonusGameResult failResult = null;
            BonusGameResult result = new BonusGameResult();

            if (game == null || user == null || random == null)
            {
                OnError("No game");
                return failResult;
            }

            BonusGamesData data = game.GetBonusGameById(bonusGameId);
            if (data == null)
            {
                OnError("No bonus game");
                return failResult;
            }

            // Only the presence of a card is checked. Because the shared random generator is
            // passed in, any draws GetCard makes shift every later roll in this run.
            ScratchCardService cardService = ServiceFactory.GetInstance<ScratchCardService>();
            ScratchCardData card = cardService.GetCard(user, game, cardType, betTierId, slotsDatabaseId, false, random);
            if (card == null)
            {
                OnError("No card");
                return failResult;
            }

            BetTier tier = game.GetBetTierById(betTierId);
            // A bet below 2 is refused because BetRatio below is the bet halved and must come out
            // at least 1.
            if (tier == null || tier.Amount < 2)
            {
                OnError("No bet tier");
                return failResult;
            }

            result.BetAmount = tier.Amount;
            // Integer halving; GetStageSizeResult later rejects a bet that is not exactly twice
            // this ratio.
            result.BetRatio = tier.Amount / 2;
            result.BonusGameId = bonusGameId;

            // Zero or less means there is no stage to build.
            int maxStage = data.GetMaxStage();
            if (maxStage < 1)
            {
                OnError("No stages");
                return failResult;
            }

            // Must run before the stage loop, because the fixed-size check inside the loop reads
            // the GlobalWhammyCount and GlobalSelectCount that this call fills in from the
            // stage-1000 rows.
            SetupGlobalData(game, data, result);
            result.MaxStage = maxStage;
            // Carries the first entry of the previous stage's CurrentRewards into the next pass,
            // whatever its type; only a WhammySize or SelectSize entry has any effect there. It is
            // null for stage 1 and after a stage that ends with no current rewards.
            RewardEntry instantWinReward = null;

            // Stages run in order because each one reads the end counts of the stage before it and
            // the first reward of that stage.
            for (int stage = 1; stage <= maxStage; stage++)
            {
                // A missing or empty table for any stage fails the whole run, not just this stage.
                List<BonusGamesReward> rewards = data.GetStageRewards(stage);
                if (rewards == null || rewards.Count < 1)
                {
                    OnError("No stage rewards 1");
                    return failResult;
                }

                BonusGameStageResult stageResult = new BonusGameStageResult();
                stageResult.Stage = stage;
                stageResult.MinSize = data.GetMinFillSize(stage);
                stageResult.MaxSize = data.GetMaxFillSize(stage);
                stageResult.MaxSelect = data.GetMaxSelect(stage);
                // OrigMaxSelect and OrigMaxWhammy keep the table limits from before any reward
                // changes them; the custom-select rule further down compares the new limit against
                // OrigMaxSelect.
                stageResult.OrigMaxSelect = stageResult.MaxSelect;
                stageResult.MaxWhammy = data.GetMaxWhammy(stage);
                stageResult.OrigMaxWhammy = stageResult.MaxWhammy;

                // A global whammy or select budget is spent square by square across stages, so
                // every stage needs a single fixed board size.
                if (result.GlobalWhammyCount > 0 || result.GlobalSelectCount > 0)
                {
                    if (stageResult.MinSize != stageResult.MaxSize)
                    {
                        OnError("games with global whammy/select counts must have fixed sizes at each stage");
                        return failResult;
                    }
                }

                // For stage n the list already holds the n - 1 earlier stages, since each pass
                // adds exactly one before the next begins; stage 1 leaves the start counters
                // untouched.
                BonusGameStageResult lastStage = null;
                if (stage > 1)
                {
                    if (result.StageResults.Count >= stage - 1)
                    {
                        // StageResults is 0-based, so stage n reads its predecessor at n - 2.
                        lastStage = result.StageResults[stage - 2];
                        if (lastStage != null)
                        {
                            stageResult.StartGlobalWhammyCount = lastStage.EndGlobalWhammyCount;
                            stageResult.StartGlobalSelectCount = lastStage.EndGlobalSelectCount;
                        }
                    }
                }

                // The first won reward of the previous stage can set this stage's whammy or pick
                // limit.
                if (instantWinReward != null)
                {
                    // The carried amount is truncated to int; a zero or negative amount leaves the
                    // table limit in place.
                    if (instantWinReward.RewardType == RewardType.WhammySize && instantWinReward.RewardAmount > 0)
                    {
                        stageResult.MaxWhammy = (int)instantWinReward.RewardAmount;
                    }
                    if (instantWinReward.RewardType == RewardType.SelectSize && instantWinReward.RewardAmount > 0)
                    {
                        stageResult.MaxSelect = (int)instantWinReward.RewardAmount;
                    }
                }

                // Every row of the stage table becomes a fresh RewardEntry that keeps its chance.
                // This list feeds the always-check rolls, the losing-board pools and the
                // missed-prize list, and GetCurrentStageRewards returns null without it, so it
                // must be built first.
                stageResult.AllRewardChoices = new List<RewardEntry>();
                foreach (BonusGamesReward bonusReward in rewards)
                {
                    stageResult.AllRewardChoices.Add(ConvertBonusRewardToEntry(bonusReward));
                }

                // With credit rows in the table, these two values set how many weighted non-credit
                // draws happen: a maximum of 3 at chance 0.25 gives 0 to 3 draws, about 0.75 on
                // average.
                int maxNonCreditRewards = data.GetMaxNonCreditRewards(stage);
                float nonCreditRewardChance = data.NonCreditRewardChance;

                // Returns a new list of won rewards, or null on missing input; the stage fails if
                // the list is null or empty.
                List<RewardEntry> stageRewards = GetCurrentStageRewards(data, stageResult, result, rewards, game, user, random, nonCreditRewardChance, maxNonCreditRewards);
                if (stageRewards == null || stageRewards.Count < 1)
                {
                    OnError("No current rewards");
                    return failResult;
                }

                bool hasRegularReward = false;
                bool hasInstantWin = false;
                // This loop stops at the first regular reward, so instant wins and multipliers
                // after it are not seen.
                foreach (RewardEntry reward in stageRewards)
                {
                    // Because of the break below, the hook runs on each reward only up to and
                    // including the first regular one.
                    UpdateDisallowedReward(user, game, reward);
                    if (data.IsRegularReward(reward.RewardType))
                    {
                        hasRegularReward = true;
                        break;
                    }

                    if (reward.RewardType == RewardType.InstantWin)
                    {
                        hasInstantWin = true;
                    }
                    // When several multipliers come before the first regular reward, the last
                    // positive one is kept.
                    if (reward.RewardType == RewardType.PayoutMultiplier && reward.RewardAmount > 0)
                    {
                        stageResult.Multiplier = (int)reward.RewardAmount;
                    }
                }

                // WhammySize and SelectSize entries become this stage's limits and leave the list
                // only when a regular reward was found. Otherwise they stay in CurrentRewards and,
                // if one is first, it is carried into the next stage through instantWinReward.
                if (hasRegularReward)
                {
                    List<RewardEntry> removeRewards = new List<RewardEntry>();

                    foreach (RewardEntry reward in stageRewards)
                    {
                        if (reward.RewardType == RewardType.WhammySize && reward.RewardAmount > 0)
                        {
                            stageResult.MaxWhammy = (int)reward.RewardAmount;
                            removeRewards.Add(reward);
                        }
                        if (reward.RewardType == RewardType.SelectSize && reward.RewardAmount > 0)
                        {
                            stageResult.MaxSelect = (int)reward.RewardAmount;
                            removeRewards.Add(reward);

                            // Only a SelectSize reward sets this flag; a WhammySize reward changes
                            // MaxWhammy without it.
                            stageResult.SetCustomMaxSelect = true;
                        }
                    }

                    // Removal waits until the scan above has finished, since changing a List<T>
                    // inside a foreach over it throws.
                    foreach (RewardEntry reward in removeRewards)
                    {
                        if (stageRewards.Contains(reward))
                        {
                            stageRewards.Remove(reward);
                        }
                    }

                    // A custom pick limit that is coming back or paired with an instant win resets
                    // MaxSelect to the base limit plus the whammies; then, while it is below
                    // MinSize - 1, it grows by one pick and one whammy with falling odds (1/2,
                    // 1/7, 1/14, ...).
                    if (stageResult.SetCustomMaxSelect &&
                         (stageResult.OrigMaxSelect <= stageResult.MaxSelect - stageResult.MaxWhammy 
                            || hasInstantWin))
                    {
                        // Worked example: OrigMaxSelect 3, a SelectSize reward of 5 and MaxWhammy
                        // 1 pass the test above (3 <= 5 - 1). Here 5 + 1 > 3, so MaxSelect becomes
                        // 3 + 1 = 4. With MinSize 9 the loop may then raise it toward 8, first
                        // with odds 1/2, then 1/7, stopping at the first failed roll.
                        if (stageResult.MaxWhammy > 0 && stageResult.MaxSelect + stageResult.MaxWhammy > stageResult.OrigMaxSelect)
                        {
                            stageResult.MaxSelect = stageResult.OrigMaxSelect + stageResult.MaxWhammy;
                            int count = 0;
                            while (stageResult.MaxSelect < stageResult.MinSize - 1)
                            {
                                if (random.NextDouble() < 1.0 / (2 + count * count + 4 * count))
                                {
                                    stageResult.MaxSelect++;
                                    stageResult.MaxWhammy++;
                                }
                                else
                                {
                                    break;
                                }
                                count++;
                            }
                        }

                        // Stage 100 + n holds the bonus table drawn for stage n when this happens.
                        List<BonusGamesReward> instantWinBonusRewards = data.GetStageRewards(BonusGamesData.StageExtraRewardsOffset + stageResult.Stage);
                        if (instantWinBonusRewards != null && instantWinBonusRewards.Count > 0)
                        {
                            // The drawn bonus goes into ExtraRewards, not CurrentRewards, so it
                            // never becomes a board square and is not checked by IsValidResult.
                            RewardEntry instantWinBonusEntry = RollOneRewardFromList(instantWinBonusRewards, game, user, random);
                            if (instantWinBonusEntry != null)
                            {
                                if (stageResult.ExtraRewards == null)
                                {
                                    stageResult.ExtraRewards = new List<RewardEntry>();
                                }
                                stageResult.ExtraRewards.Add(instantWinBonusEntry);
                            }
                        }
                    }
                }

                // hasExtraLosingSquares is only computed in must-avoid-loss stages, so only those
                // stages can end the round early further down.
                bool avoidLossToContinue = data.AvoidLossToContinue(stage);
                bool hasExtraLosingSquares = false;
                if (avoidLossToContinue)
                {
                    foreach (RewardEntry reward in stageRewards)
                    {
                        if (reward.RewardType == RewardType.ExtraSquaresLose)
                        {
                            hasExtraLosingSquares = true;
                            break;
                        }
                    }

                    // In a must-avoid-loss stage with a custom pick limit above one, a single
                    // whammy ends the game and any extra-squares-lose reward is dropped.
                    if (stageResult.SetCustomMaxSelect &&
                        stageResult.MaxSelect > 1)
                    {
                        // Overrides any whammy limit set above, including one taken from a
                        // WhammySize reward.
                        stageResult.MaxWhammy = 1;
                        stageResult.StopGameOnWhammy = true;

                        foreach (RewardEntry reward in stageRewards)
                        {
                            if (reward.RewardType == RewardType.ExtraSquaresLose)
                            {
                                // The break right after the removal keeps the enumeration from
                                // continuing over a changed list. hasExtraLosingSquares stays
                                // true, so the round still ends after this stage.
                                stageRewards.Remove(reward);
                                break;
                            }
                        }
                    }

                    // With no losing extra squares, a must-avoid-loss stage always gets an instant
                    // win if it has more than one pick.
                    if (!hasExtraLosingSquares)
                    {
                        if (!hasInstantWin
                            && stageResult.MaxSelect > 1)
                        {
                            // Only the type is set; the entry's other fields keep RewardEntry's
                            // defaults.
                            stageRewards.Add(new RewardEntry()
                            {
                                RewardType = RewardType.InstantWin,
                            });
                        }
                    }
                }

                // ExtraPicks rewards are removed after this scan, again because the list cannot
                // change inside a foreach. Example: MaxSelect 4 and one ExtraPicks reward of 2
                // give MaxSelect 6, ExtraSelect 2 and StartSelect 4.
                List<RewardEntry> extraPickRewards = new List<RewardEntry>();
                foreach (RewardEntry reward in stageRewards)
                {
                    if (reward.RewardType == RewardType.ExtraPicks)
                    {
                        // Extra picks raise the pick limit and are not placed as squares
                        // themselves; StartSelect keeps the base count.
                        stageResult.MaxSelect += (int)reward.RewardAmount;
                        stageResult.ExtraSelect += (int)reward.RewardAmount;
                        extraPickRewards.Add(reward);
                    }
                    // Recomputed on every pass, so the value left at the end is the full limit
                    // minus all extra picks; if no rewards are left in the list, it is not set at
                    // all.
                    stageResult.StartSelect = stageResult.MaxSelect - stageResult.ExtraSelect;
                }
                foreach (RewardEntry reward in extraPickRewards)
                {
                    if (stageRewards.Contains(reward))
                    {
                        stageRewards.Remove(reward);
                    }
                }

                // CurrentRewards and stageRewards are the same list object from here on.
                stageResult.CurrentRewards = stageRewards;

                // An empty list still reaches the board step; IsValidStageResult later rejects a
                // stage with no current rewards.
                if (stageResult.CurrentRewards.Count < 1)
                {
                    instantWinReward = null;
                }
                else
                {
                    // Only the first won reward is carried into the next stage.
                    instantWinReward = stageResult.CurrentRewards[0];
                }

                int currentRewardCount = stageResult.CurrentRewards.Count;
                // One board layout is built for each possible size, so the client can show
                // whichever size is used.
                for (int size = stageResult.MinSize; size <= stageResult.MaxSize; size++)
                {
                    // Each size is laid out from the same stage object, and GetStageSizeResult
                    // adds to that stage's EndGlobal counters. The fixed-size rule above for
                    // global budgets keeps those counters from being summed over several sizes.
                    BonusGameSizedStageResult sizeResult = GetStageSizeResult(data, result, stageResult, game, user, random, stageResult.MinSize, size);
                    if (result.GlobalRewards == null)
                    {
                        result.GlobalRewards = new List<RewardEntry>();
                    }

                    if (result.GlobalSelectCount > 0)
                    {
                        // This is checked after every size layout, but the budget reward is drawn
                        // at most once per run, because GlobalRewards must still be empty.
                        if (stageResult.EndGlobalSelectCount >= result.GlobalSelectCount)
                        {
                            if (result.GlobalRewards.Count < 1)
                            {
                                // Stage 2000 holds the bonus drawn once the global select budget
                                // is used up; with no entry it defaults to 10 credits, scaled by
                                // the bet.
                                List<BonusGamesReward> globalAmountRewards = data.GetStageRewards(2000);
                                // A missing stage-2000 table makes the roll return null, which
                                // falls back to the default below.
                                RewardEntry globalAmountReward = RollOneRewardFromList(globalAmountRewards, game, user, random, null, true);
                                if (globalAmountReward == null)
                                {
                                    globalAmountReward = new RewardEntry() { RewardType = RewardType.Credits, RewardAmount = 10 };
                                }

                                // Example: the default 10 credits on a bet of 20 becomes 200; a
                                // non-credit reward keeps its amount.
                                if (globalAmountReward.RewardType == RewardType.Credits)
                                {
                                    globalAmountReward.RewardAmount *= result.BetAmount;
                                }

                                if (result.GlobalRewards == null)
                                {
                                    result.GlobalRewards = new List<RewardEntry>();
                                }
                                result.GlobalRewards.Add(globalAmountReward);
                            }
                        }
                    }

                    // Stage 3000 holds an extra global reward, added only while no global reward
                    // exists yet.
                    List<BonusGamesReward> extraGlobalRewards = data.GetStageRewards(3000);
                    // This also runs once per size of every stage, but adds nothing once any
                    // global reward exists, including the budget reward above.
                    if (extraGlobalRewards != null && extraGlobalRewards.Count > 0)
                    {
                        if (result.GlobalRewards.Count < 1)
                        {
                            RewardEntry extraGlobalReward = RollOneRewardFromList(extraGlobalRewards, game, user, random, null, true);
                            if (extraGlobalReward != null)
                            {
                                result.GlobalRewards.Add(extraGlobalReward);
                            }
                        }
                    }

                    // A bad layout for any single size fails the whole run, not just that size.
                    if (sizeResult == null || sizeResult.StageRewards == null || sizeResult.StageRewards.Count < 1 || sizeResult.Size != size)
                    {
                        OnError("Size result is bad");
                        return failResult;
                    }
                    else if (sizeResult.StageRewards.Count != size)
                    {
                        OnError("Size result is bad");
                        return failResult;
                    }

                    stageResult.Results.Add(sizeResult);
                }

                // Added only after every size has succeeded, so StageResults never holds a
                // half-built stage.
                result.StageResults.Add(stageResult);

                // Winning an extra-squares-lose reward ends the round at this stage.
                if (hasExtraLosingSquares)
                {
                    // MaxStage is cut to this stage so that IsValidResult, which requires exactly
                    // one stage result per stage, still passes.
                    result.MaxStage = stage;
                    break;
                }
            }

            // Validation replays every board of every stage; any mismatch discards the whole
            // result.
            if (!IsValidResult(result))
            {
                OnError("Outer not valid result");
                return failResult;
            }

            return result;
        }

        /// <summary>
        /// Empty hook called on won rewards before the limits are applied; a subclass can change
        /// the entry it receives.
        /// </summary>
        public virtual void UpdateDisallowedReward(User user, Game game, RewardEntry rew)
        {
        }

        /// <summary>
        /// When several stage-1000 rows share a type, the last one in data.Rewards wins; with no
        /// such rows both budgets keep their defaults.
        /// </summary>
        private void SetupGlobalData(Game game, BonusGamesData data, BonusGameResult result)
        {
            if (result == null || data == null || data.Rewards == null || game == null)
            {
                return;
            }

            foreach (BonusGamesReward reward in data.Rewards)
            {
                // Stage 1000 rows hold round-wide whammy and select budgets, not rewards for a
                // stage.
                if (reward.Stage == 1000)
                {
                    if (reward.RewardType == RewardType.WhammySize)
                    {
                        result.GlobalWhammyCount = (int)reward.RewardAmount;
                    }
                    else if (reward.RewardType == RewardType.SelectSize)
                    {
                        result.GlobalSelectCount = (int)reward.RewardAmount;
                    }
                }
            }

            int maxStage = data.GetMaxStage();
        }

        /// <summary>
        /// Always returns a new list, empty for null input. The entries are the same objects as in
        /// the input, so changing one also changes it in the stage's choices.
        /// </summary>
        public static List<RewardEntry> GetRewardsOfType(List<RewardEntry> list, RewardType rtype, bool allowZeroChanceItems)
        {
            List<RewardEntry> returnList = new List<RewardEntry>();
            if (list == null) return returnList;

            foreach (RewardEntry reward in list)
            {
                if (reward.RewardType == rtype)
                {
                    if (allowZeroChanceItems || reward.RewardChance > 0)
                    {
                        returnList.Add(reward);
                    }
                }
            }

            return returnList;
        }

        /// <summary>
        /// Types rolled one by one each stage before the weighted non-credit draw.
        /// </summary>
        public static RewardType[] GetTypesToAlwaysCheck()
        {
            // Builds a new array on each call. The order matters: GetCurrentStageRewards rolls the
            // types in this order, handing each roll the shared generator, and adds the winners to
            // the list in this order as well.
            return new RewardType[]
            {
                RewardType.InstantWin,
                RewardType.PayoutMultiplier,
                RewardType.ExtraSquaresLose,
                RewardType.ExtraPicks,
                RewardType.WhammySize,
                RewardType.SelectSize,
            };
        }

        /// <summary>
        /// Types a losing board shows as a missed prize when they were offered but not won.
        /// </summary>
        public static RewardType[] GetTypesToAlwaysShowAsLosers()
        {
            // Currency is listed, but GetAlwaysCheckTypesNotSeen never reports it, because it
            // skips Currency entries when looking for offered types.
            return new RewardType[]
            {
                RewardType.InstantWin,
                RewardType.PayoutMultiplier,
                RewardType.Currency,
            };
        }

        /// <summary>
        /// Works in this order: one separate roll per always-check type; a split of the table into
        /// credit rows and other rows; a binomial count of weighted non-credit draws; extra draws
        /// to fill the picks when the table has no credits; at most one credit reward when the
        /// picks are not yet filled; and, when no credit was added, one more non-credit draw per
        /// extra pick won. Returns null only on missing input; otherwise the list may be empty.
        /// </summary>
        private List<RewardEntry> GetCurrentStageRewards(BonusGamesData data, BonusGameStageResult stageResult, BonusGameResult result, List<BonusGamesReward> rewards, Game game, User user, MersenneTwister random, float nonCreditRewardChance, int maxNonCreditRewards)
        {
            if (rewards == null || rewards.Count < 1 || game == null || user == null || random == null || data == null || result == null || stageResult == null || stageResult.AllRewardChoices == null)
            {
                OnError("Missing data on get stage rewards");
                return null;
            }

            // Bet clamped to at least 1 so the scaling below never multiplies by zero.
            long tierAmount = Math.Max(1, result.BetAmount);
            List<RewardEntry> returnedRewards = new List<RewardEntry>();
            List<BonusGamesReward> currencyRewards = new List<BonusGamesReward>();
            List<BonusGamesReward> nonCurrencyRewards = new List<BonusGamesReward>();

            double totalCurrencyChance = 0;
            double totalNonCurrencyChance = 0;

            RewardType[] alwaysCheckTypes = GetTypesToAlwaysCheck();
            if (alwaysCheckTypes == null) alwaysCheckTypes = new RewardType[0];

            RewardService rewardService = ServiceFactory.GetInstance<RewardService>();
            // Each always-check type gets its own roll, apart from the weighted draw below.
            foreach (RewardType type in alwaysCheckTypes)
            {
                // Zero-chance rows are left out here, so an always-check type whose rows all have
                // chance 0 is never won.
                List<RewardEntry> checkRewards = GetRewardsOfType(stageResult.AllRewardChoices, type, false);
                // A null result adds nothing for this type; winners are added before the weighted
                // draw runs.
                RewardEntry chececkReward = rewardService.RollRewardEntry(checkRewards, user, game, random, true);
                if (chececkReward != null)
                {
                    returnedRewards.Add(chececkReward);
                }
            }

            // Credit rows go into their own pool. Always-check types stay out of the non-credit
            // pool, since they have already had their own roll.
            foreach (BonusGamesReward reward in rewards)
            {
                if (reward.RewardType == RewardType.Credits)
                {
                    currencyRewards.Add(reward);
                    totalCurrencyChance += reward.RewardChance;
                }
                else
                {
                    bool origAlwaysCheckFound = false;
                    foreach (RewardType typeToCheck in alwaysCheckTypes)
                    {
                        if (reward.RewardType == typeToCheck)
                        {
                            origAlwaysCheckFound = true;
                            break;
                        }
                    }

                    if (!origAlwaysCheckFound)
                    {
                        // The replacement check works on a copy. When the game returns a different
                        // entry, the pool row becomes a copy of that replacement, but the
                        // availability check below still uses the original row's type and item id.
                        BonusGamesReward modifiedReward = reward;
                        RewardEntry replaceCheckCheckReward = BonusGamesReward.CopyFromBonus(modifiedReward);
                        RewardEntry newRewardCheck =
                            game.ReplaceNonrepeatbleEntry(user, replaceCheckCheckReward);

                        if (!ReferenceEquals(newRewardCheck, replaceCheckCheckReward))
                        {
                            modifiedReward = BonusGamesReward.CopyFromEntry(newRewardCheck);
                        }

                        // Entries that cannot be given more are dropped from the pool.
                        if (!CanGetMoreOfItem(user, game, random, reward.RewardType, reward.RewardItemId))
                        {
                            continue;
                        }

                        if (modifiedReward != null)
                        {
                            nonCurrencyRewards.Add(modifiedReward);
                            totalNonCurrencyChance += modifiedReward.RewardChance;
                        }
                    }
                }
            }

            // When credits exist, the number of non-credit rewards follows a binomial draw:
            // maxNonCreditRewards tries, each with nonCreditRewardChance.
            int nonCurrencyRewardNumber = maxNonCreditRewards;
            if (currencyRewards != null && currencyRewards.Count > 0)
            {
                nonCurrencyRewardNumber = 0;
                for (int i = 0; i < maxNonCreditRewards; i++)
                {
                    if (random.NextDouble() < nonCreditRewardChance)
                    {
                        nonCurrencyRewardNumber++;
                    }
                }
            }

            // returnedRewards is passed in so that no second instant win is drawn while one is
            // already won.
            for (int i = 0; i < nonCurrencyRewardNumber; i++)
            {
                if (nonCurrencyRewards.Count > 0 && totalNonCurrencyChance > 0)
                {
                    RewardEntry newNonCurrencyReward = RollOneRewardFromList(nonCurrencyRewards, game, user, random, returnedRewards);
                    if (newNonCurrencyReward != null)
                    {
                        returnedRewards.Add(newNonCurrencyReward);

                        // Example: a Currency roll of 3 on a bet of 250 becomes 3 * (250 / 100) =
                        // 6 before the rescale hook.
                        if (newNonCurrencyReward.RewardType == RewardType.Currency)
                        {
                            // tierAmount / 100 is whole-number division, so bets under 100 turn
                            // this amount into zero.
                            newNonCurrencyReward.RewardAmount *= (tierAmount / 100);
                            // RescaleRewardAmount is an empty hook here; a subclass may adjust the
                            // scaled amount.
                            RescaleRewardAmount(newNonCurrencyReward);
                        }
                    }
                }
            }

            if (currencyRewards == null || currencyRewards.Count < 1)
            {
                // Without credits, non-credit rewards are drawn until the picks are filled, giving
                // up after 19 more draws.
                const int extraTryLimit = 20;
                int count = 0;
                while (stageResult.MaxSelect > returnedRewards.Count
                    && ++count < extraTryLimit)
                {
                    // This loop does not check for an empty pool first; RollOneRewardFromList then
                    // returns null, and only the try count advances.
                    RewardEntry newNonCurrencyReward = RollOneRewardFromList(nonCurrencyRewards, game, user, random, returnedRewards);
                    if (newNonCurrencyReward != null)
                    {
                        returnedRewards.Add(newNonCurrencyReward);
                    }
                }
            }

            RewardEntry setCustomMaxSelectReward = null;
            // Runs only when the table has credit rows. currentMaxSelect takes the last positive
            // SelectSize reward won, or else the stage limit.
            if (currencyRewards.Count > 0)
            {
                bool hasCustomSelect = false;

                int currentMaxSelect = stageResult.MaxSelect;
                foreach (RewardEntry reward in returnedRewards)
                {
                    if (reward.RewardType == RewardType.SelectSize && reward.RewardAmount > 0)
                    {
                        currentMaxSelect = (int)reward.RewardAmount;
                    }
                }

                // A credit reward is added when no pick limit is set or the non-credit rewards do
                // not fill the picks.
                if (currentMaxSelect == 0)
                    hasCustomSelect = true;

                // Example: a pick limit of 3 with two won rewards adds a credit reward; with three
                // or more, none is added.
                if (returnedRewards.Count >= currentMaxSelect && currentMaxSelect > 0)
                {
                    hasCustomSelect = false;
                }
                else
                {
                    hasCustomSelect = true;
                }

                if (hasCustomSelect)
                {
                    // Only this one credit reward is ever added, which matches GetStageSizeResult:
                    // it refuses a stage holding two.
                    setCustomMaxSelectReward = RollOneRewardFromList(currencyRewards, game, user, random);

                    if (setCustomMaxSelectReward != null)
                    {
                        returnedRewards.Add(setCustomMaxSelectReward);
                        // Credit rolls of 5 or more shift by -2..+2 before being scaled by the
                        // bet, then move by -2..+2 fifths of the bet; with a roll of 10 and a bet
                        // of 10 the result lands between 80 and 120 in steps of 2.
                        if (setCustomMaxSelectReward.RewardAmount >= 5)
                        {
                            setCustomMaxSelectReward.RewardAmount += -2 + random.Next() % 5;
                        }

                        // Example: a bet of 3 gives tierAmount / 5 = 0, so the second shift adds
                        // nothing and the amount is the roll, after any first shift, times 3.
                        setCustomMaxSelectReward.RewardAmount *= (tierAmount);

                        int multiplier = (int)(tierAmount / 5);

                        setCustomMaxSelectReward.RewardAmount += (-2 + random.Next() % 5) * multiplier;
                    }
                }
            }

            // Counts extra picks among all returned rewards, including those won by the
            // always-check rolls.
            int extraPickCount = 0;
            foreach (RewardEntry reward in returnedRewards)
            {
                if (reward.RewardType == RewardType.ExtraPicks && reward.RewardAmount > 0)
                {
                    extraPickCount += (int)reward.RewardAmount;
                }
            }

            // Each extra pick won adds one more non-credit reward, but only when no credit reward
            // was added.
            if (extraPickCount > 0)
            {
                if (nonCurrencyRewards != null && setCustomMaxSelectReward == null)
                {
                    for (int i = 0; i < extraPickCount; i++)
                    {
                        RewardEntry extraPickReward = RollOneRewardFromList(nonCurrencyRewards, game, user, random, returnedRewards);
                        if (extraPickReward != null)
                        {
                            returnedRewards.Add(extraPickReward);
                            if (extraPickReward.RewardType == RewardType.Currency)
                            {
                                // Here a Currency amount is multiplied by the full bet, not by bet
                                // / 100 as in the weighted draw above.
                                extraPickReward.RewardAmount *= tierAmount;
                                RescaleRewardAmount(extraPickReward);
                            }
                        }
                    }
                }
            }

            return returnedRewards;
        }

        /// <summary>
        /// Allows every item here. A subclass returning false drops that item from the stage reward
        /// pool, from every roll list and from the losing non-credit pool.
        /// </summary>
        protected virtual bool CanGetMoreOfItem(User user, Game game, MersenneTwister random, RewardType rtype, int rewardItemId)
        {
            return true;
        }

        /// <summary>
        /// Returns a new RewardEntry built from the chosen row, so callers can change its amount
        /// without touching the table. With allowEmptyListRoll, a list left empty after filtering
        /// returns null without counting a failure; a null or empty input list is always counted.
        /// </summary>
        private RewardEntry RollOneRewardFromList(List<BonusGamesReward> list, Game game, User user, MersenneTwister random, List<RewardEntry> currentList = null, bool allowEmptyListRoll = false)
        {
            if (list == null || list.Count < 1 || game == null || user == null || random == null)
            {
                OnError("Missing data from roll");
                return null;
            }

            // When currentList already holds an instant win, instant-win rows are filtered out of
            // this draw.
            bool hasInstantWin = false;
            if (currentList != null)
            {
                foreach (RewardEntry rew in currentList)
                {
                    if (rew.RewardType == RewardType.InstantWin)
                    {
                        hasInstantWin = true;
                        break;
                    }
                    
                }
            }

            List<BonusGamesReward> list2 = new List<BonusGamesReward>();
            foreach (BonusGamesReward item in list)
            {
                if (!CanGetMoreOfItem(user, game, random, item.RewardType, item.RewardItemId))
                {
                    continue;
                }

                // At most one instant win per list.
                if (item.RewardType == RewardType.InstantWin && hasInstantWin)
                {
                    continue;
                }

                list2.Add(item);
            }

            // Reassigning the parameter leaves the caller's list unchanged.
            list = list2;

            // Weighted draw over the filtered list; the roll uses a scale of at least 1, so if the
            // chances add up to under 1 the roll may fall through them all.
            float totalChance = 0;
            float biggestInTotalChance = 0;
            // Ties keep the earlier row, since only a strictly larger chance replaces it.
            BonusGamesReward listReward = null; // guarantee something gets a chance

            if (list.Count < 1)
            {
                if (!allowEmptyListRoll)
                {
                    OnError("No data in list2 on roll");
                }
                
                return null;
            }

            foreach (BonusGamesReward reward in list)
            {
                totalChance += reward.RewardChance;
                if (reward.RewardChance > biggestInTotalChance)
                {
                    biggestInTotalChance = reward.RewardChance;
                    listReward = reward;
                }
            }

            // With no positive weights the pick is uniform.
            if (totalChance <= 0)
            {
                int num = random.Next() % list.Count;
                return ConvertBonusRewardToEntry(list[num]);
            }

            // Example: chances 0.3 and 0.2 total 0.5, but the roll covers [0, 1). A roll of 0.25
            // picks the first row. A roll of 0.7 passes both (0.7 - 0.3 - 0.2 = 0.2) and falls
            // through to the heaviest row, 0.3. With chances 2 and 3 the roll spans [0, 5) and
            // always lands on a row.
            double currentRoll = random.NextDouble() * Math.Max(1, totalChance);

            foreach (BonusGamesReward reward in list)
            {
                currentRoll -= reward.RewardChance;
                if (currentRoll <= 0)
                {
                    return ConvertBonusRewardToEntry(reward);
                }
            }

            // A roll that falls through goes to the heaviest entry, but only if its weight is at
            // least 0.2; otherwise nothing is returned.
            if (biggestInTotalChance >= 0.2f && listReward != null)
            {
                return ConvertBonusRewardToEntry(listReward);
            }

            OnError("No reward found no roll");
            return null;
        }

        /// <summary>
        /// Copies type, amount, chance and item id into a new object, so later edits to the entry
        /// leave the table row alone; null gives null.
        /// </summary>
        private RewardEntry ConvertBonusRewardToEntry(BonusGamesReward rew)
        {
            if (rew == null) return null;

            RewardEntry newReward = new RewardEntry();
            newReward.RewardType = rew.RewardType;
            newReward.RewardAmount = rew.RewardAmount;
            newReward.RewardChance = rew.RewardChance;
            newReward.RewardItemId = rew.RewardItemId;

            return newReward;
        }

        /// <summary>
        /// Builds one board of exactly size squares for a stage, or returns null. If no credit
        /// reward was won, the wins are shuffled with the whammies, padded with filler if an
        /// instant win needs it, and followed by one final whammy when whammies are allowed. If a
        /// credit reward was won, it is split into credit squares of whole bet units and shuffled
        /// with the other wins; with a pick limit, the instant win is pulled in no later than the
        /// last base pick. Both paths then pad with decoys and mark which squares grant extra
        /// picks, writing the stage's EndGlobal counters along the way.
        /// </summary>
        private BonusGameSizedStageResult GetStageSizeResult(BonusGamesData data, BonusGameResult result, BonusGameStageResult stage, Game game, User user, MersenneTwister random, int minSize, int size)
        {
            // Size must lie between MinSize and MaxSize, MinSize must be at least 1, and MaxWhammy
            // must not be negative.
            if (result == null || stage == null || game == null || user == null || random == null || stage.MinSize < 1 || size < stage.MinSize || size > stage.MaxSize || stage.MaxWhammy < 0 || data == null)
            {
                OnError("Bad data on get stage size result");
                return null;
            }

            // Whammies and selects left in the global budget after earlier stages; zero means
            // there is no global limit.
            int whammyCount = Math.Max(0, result.GlobalWhammyCount - stage.StartGlobalWhammyCount);
            int selectCount = Math.Max(0, result.GlobalSelectCount - stage.StartGlobalSelectCount);

            long ratio = Math.Max(1, result.BetRatio);
            long betAmount = result.BetAmount;
            // betPiece is a fifth of the bet, the unit all credit squares are built from; a bet of
            // 10 gives 2.
            long betPiece = betAmount / CreditWinBetDivisor;
            
            // BetRatio was set to BetAmount / 2, so an odd bet fails this check.
            if (betAmount != ratio * 2)
            {
                OnError("Bet ratio and amount don't match");
                return null;
            }

            // The won rewards plus the whammies must fit on the board.
            if (stage.CurrentRewards == null || stage.CurrentRewards.Count + stage.MaxWhammy > size)
            {
                OnError("Stage size current rewards bad size");
                return null;
            }

            int origCurrentCount = stage.CurrentRewards.Count;
            // A pick limit of 0 means no limit, so the count check applies only when the limit is
            // positive.
            if (stage.MaxSelect > 0 && stage.CurrentRewards.Count > stage.MaxSelect)
            {
                OnError("Max select too small");
                return null;
            }

            if (stage.AllRewardChoices == null || stage.AllRewardChoices.Count < 1)
            {
                OnError("AllRewardChoices is empty");
                return null;
            }

            // currencyRewards holds the table's credit rows and is used only to choose the decoy
            // method. nonCurrencyRewards holds the table's other rows that can still be given,
            // used as decoys on boards without credits.
            List<RewardEntry> currencyRewards = new List<RewardEntry>();
            List<RewardEntry> nonCurrencyRewards = new List<RewardEntry>();

            foreach (RewardEntry reward in stage.AllRewardChoices)
            {
                if (reward.RewardType == RewardType.Credits)
                {
                    currencyRewards.Add(reward);
                }
                else
                {
                    if (CanGetMoreOfItem(user, game, random, reward.RewardType, reward.RewardItemId))
                    {
                        nonCurrencyRewards.Add(reward);
                    }
                }
            }

            long totalCurrency = 0;
            List<RewardEntry> currentNonCurrencyRewards = new List<RewardEntry>();

            foreach (RewardEntry reward in stage.CurrentRewards)
            {
                if (reward.RewardType == RewardType.Credits)
                {
                    // A stage carries at most one credit reward; it is later split into several
                    // credit squares.
                    if (totalCurrency > 0)
                    {
                        OnError("Credit reward in noncredit game");
                        return null;
                    }

                    totalCurrency = reward.RewardAmount;
                }
                else
                {
                    currentNonCurrencyRewards.Add(reward);
                }
            }

            // gameData supplies the repeatable filler rows and the IsRegularReward test at the
            // end.
            BonusGamesData gameData = game.GetBonusGameById(result.BonusGameId);
            if (gameData == null)
            {
                OnError("no bonus game data in gen rewards");
                return null;
            }

            List<BonusGamesReward> fillerRewards = gameData.GetRepeatableRewards();

            // These are local copies: maxSelect and maxWhammy may change below for this board
            // without changing the stage.
            int maxSelect = stage.MaxSelect;
            int currentCount = stage.CurrentRewards.Count;
            int maxWhammy = stage.MaxWhammy;

            int originalMaxWhammy = stage.MaxWhammy;
            // A global whammy budget smaller than the stage limit caps this stage's whammies.
            if (whammyCount > 0 && maxWhammy > whammyCount)
            {
                maxWhammy = whammyCount;
            }

            int actualNonCurrencyCount = currentNonCurrencyRewards.Count;

            BonusGameSizedStageResult sizeResult = new BonusGameSizedStageResult();
            sizeResult.StageRewards = new List<RewardEntry>();
            sizeResult.Size = size;

            if (totalCurrency == 0)
            {
                // With neither picks nor whammies the board holds only won rewards, so their count
                // must equal the size.
                if (maxSelect == 0 && maxWhammy == 0)
                {
                    if (actualNonCurrencyCount != size)
                    {
                        OnError("Reward size is wrong for no select no whammy");
                        return null;
                    }
                }

                const bool doStrictInstantWinSpot = false;

                RewardEntry instantWin = null;
                foreach (RewardEntry reward in currentNonCurrencyRewards)
                {
                    if (reward.RewardType == RewardType.InstantWin)
                    {
                        instantWin = reward;
                        break;
                    }
                }

                if (instantWin != null)
                {
                    // An instant win cannot share a credit-free board with whammies; the stage
                    // fails.
                    if (maxWhammy > 0)
                    {
                        OnError("Instant win with whammy");
                        return null;
                    }

                    if (fillerRewards == null || fillerRewards.Count < 1)
                    {
                        OnError("No repeatable rewards to fill spaces");
                        return null;
                    }

                    // With an instant win and no credits, the board is padded with repeatable
                    // filler up to the full size, and the pick limit grows with it, because the
                    // instant win reveals every square.
                    while (currentNonCurrencyRewards.Count < size)
                    {
                        // Each filler roll is separate; a null roll fails the board rather than
                        // retrying.
                        RewardEntry newFillerReward = RollOneRewardFromList(fillerRewards, game, user, random);
                        if (newFillerReward == null)
                        {
                            OnError("Failed to create new filler reward");
                            return null;
                        }

                        currentNonCurrencyRewards.Add(newFillerReward);

                        // The pick limit follows the padded count, so the fixed-picks check below
                        // passes for the filled board.
                        actualNonCurrencyCount = currentNonCurrencyRewards.Count;
                        maxSelect = actualNonCurrencyCount;
                    }
                }

                // With fixed picks and no whammy, the won non-credit rewards must fill exactly the
                // pick count.
                if (maxSelect > 0 && maxWhammy == 0)
                {
                    if (actualNonCurrencyCount != maxSelect)
                    {
                        OnError("Count of non credit rewards is off");
                        return null;
                    }
                }

                // Only maxWhammy - 1 whammies go into the shuffle; the last one is appended after
                // the picks, so a whammy always ends the clickable run.
                for (int i = 0; i < maxWhammy - 1; i++)
                {
                    AddWhammy(currentNonCurrencyRewards);
                }

                // Taking a random remaining entry each time and removing it puts the pool into
                // random order.
                int index = 0;
                while (currentNonCurrencyRewards.Count > 0)
                {
                    int newIndex = random.Next() % currentNonCurrencyRewards.Count;
                    // doStrictInstantWinSpot is a const false, so this branch never runs and the
                    // instant win is placed by the normal random draw.
                    if (doStrictInstantWinSpot
                        && index >= 0
                        && instantWin != null
                        && ((random.NextDouble() < 0.3f + index * 0.2f) || currentNonCurrencyRewards.Count <= 2 || index >= (origCurrentCount - 1) ))
                    {
                        bool contains = false;
                        foreach (RewardEntry rew in currentNonCurrencyRewards)
                        {
                            if (ReferenceEquals(rew, instantWin))
                            {
                                contains = true;
                                break;
                            }
                        }

                        if (contains)
                        {
                            sizeResult.StageRewards.Add(instantWin);
                            currentNonCurrencyRewards.Remove(instantWin);
                            index++;
                            instantWin = null;
                            stage.EndGlobalSelectCount = result.GlobalSelectCount;
                            continue;
                        }
                    }

                    RewardEntry newReward = currentNonCurrencyRewards[newIndex];
                    // The global counters change only while budget remains: a whammy spends the
                    // whammy budget, and any other square spends the select budget.
                    if (whammyCount > 0 && newReward.RewardType == RewardType.ChestLoss)
                    {
                        whammyCount--;
                        stage.EndGlobalWhammyCount++;
                    }
                    if (selectCount > 0 && newReward.RewardType != RewardType.ChestLoss)
                    {
                        selectCount--;
                        stage.EndGlobalSelectCount++;
                    }
                    sizeResult.StageRewards.Add(currentNonCurrencyRewards[newIndex]);
                    currentNonCurrencyRewards.RemoveAt(newIndex);
                    index++;

                    // With a global whammy budget, layout stops as soon as the budget is used up,
                    // leaving the rest of the board to the losing-fill step.
                    if (stage.EndGlobalWhammyCount > 0 && whammyCount < 1)
                    {
                        break;
                    }
                }

                // Example: maxWhammy 2 and three won rewards shuffle four entries, then this
                // whammy goes fifth, so one whammy may land anywhere and the other is always last.
                if (maxWhammy > 0)
                {
                    AddWhammy(sizeResult.StageRewards);
                }

                // Squares past the first instant win inside the won rewards count as extra
                // instant-win rewards and cannot be clicked.
                sizeResult.ClickableSize = sizeResult.StageRewards.Count;
                // Example: laid out as A, InstantWin, B with three current rewards, the instant
                // win sits at index 1 < 3, so ClickableSize is 2 and B goes to
                // ExtraInstantWinRewards. Only the first instant win inside that range counts.
                for (int i = 0; i < sizeResult.StageRewards.Count; i++)
                {
                    RewardEntry reward = sizeResult.StageRewards[i];
                    if (reward.RewardType == RewardType.InstantWin)
                    {
                        if (i < stage.CurrentRewards.Count)
                        {
                            sizeResult.ClickableSize = i + 1;

                            if (sizeResult.ExtraInstantWinRewards == null)
                                sizeResult.ExtraInstantWinRewards = new List<RewardEntry>();

                            for (int j = i + 1; j < sizeResult.StageRewards.Count; j++)
                            {
                                sizeResult.ExtraInstantWinRewards.Add(sizeResult.StageRewards[j]);
                            }

                            break;
                        }
                    }
                }

                // Boards whose stage table has credit rewards are padded with losing credit
                // squares; the others reuse the stage's non-credit choices as losers.
                if (currencyRewards != null && currencyRewards.Count > 0)
                {
                    // No whammy is added inside the padding on this path; the final whammy has
                    // already been placed.
                    AddLosingCreditRewards(user, game, data, result, stage, sizeResult.StageRewards, betPiece, random, size);
                }
                else
                {
                    AddLosingRewardsToList(sizeResult.StageRewards, nonCurrencyRewards, random, size);
                }
            }
            else
            {
                // This path runs when a credit reward was won; instantWinFound keeps the last
                // instant win among the other won rewards.
                RewardEntry instantWinFound = null;

                // The working pool starts with every won non-credit reward; credit squares and all
                // but one whammy join it before the shuffle.
                List<RewardEntry> nonCreditStageRewards = new List<RewardEntry>();
                foreach (RewardEntry reward in currentNonCurrencyRewards)
                {
                    nonCreditStageRewards.Add(reward);
                    if (reward.RewardType == RewardType.InstantWin)
                    {
                        instantWinFound = reward;
                    }
                }

                // All but one whammy go into the shuffled pool; the last one is added after
                // layout.
                for (int i = 0; i < maxWhammy - 1; i++)
                {
                    AddWhammy(nonCreditStageRewards);
                }

                // Example: size 12, pick limit 4, one whammy and two won non-credit rewards give 4
                // - 2 = 2 open picks, one of which is kept for the final whammy, so there is one
                // credit square. Without a pick limit, the count starts from the whole board.
                int regCount = size;
                if (maxSelect > 0)
                    regCount = maxSelect;

                int nonCreditStageCount = regCount - nonCreditStageRewards.Count;
                // A board with whammies needs room for at least one credit square plus the final
                // whammy, which is added later.
                if ((maxWhammy > 0 && nonCreditStageCount < 2) || nonCreditStageCount < 1)
                {
                    OnError("No room to add whammies");
                    return null;
                }

                if (maxWhammy > 0)
                    nonCreditStageCount -= 1;

                int minStageCount = nonCreditStageCount;

                const int doMaxStageCount = 2;
                int adjustedMaxStageCount = doMaxStageCount;
                // Boards of size seven or less may use as few as one credit square; larger boards
                // use at least two.
                if (size <= 7)
                {
                    adjustedMaxStageCount = 1;
                }

                // With no pick limit, one square is held back so the player cannot clear the whole
                // board with credits.
                int maxStageCount = nonCreditStageCount;
                if (maxSelect <= 0)
                {
                    maxStageCount = nonCreditStageCount - 1;

                    minStageCount = adjustedMaxStageCount;
                    if (maxStageCount > adjustedMaxStageCount)
                    {
                        // With 10 open spaces and a floor of 2, randNum is 0..7, so between 2 and
                        // 9 credit squares.
                        int randNum = random.Next() % (maxStageCount - adjustedMaxStageCount + 1);
                        minStageCount = minStageCount + randNum;
                    }
                    else
                    {
                        minStageCount = maxStageCount;
                    }
                }

                // Reached when a board without a pick limit has no room left after the held-back
                // square.
                if (maxStageCount < 1)
                {
                    OnError("No room for credit spaces");
                    return null;
                }

                // With an instant win, credits fill every square except the instant win itself and
                // one spare, or every square when picks are fixed and there is no whammy.
                if (instantWinFound != null)
                {
                    minStageCount = size - nonCreditStageRewards.Count - 1;
                    if (maxSelect > 0 && maxWhammy == 0)
                    {
                        minStageCount = size - nonCreditStageRewards.Count;
                    }
                }

                // convert to div
                if (betPiece < 1 || (totalCurrency % betPiece) != 0)
                {
                    OnError("Credit reward isn't an even multiple of the bet");
                    return null;
                }

                // can make it smaller than bet because of %5
                if (totalCurrency % 5 != 0)
                {
                    OnError("Credit Reward Bad Size");
                    return null;
                }

                // One credit unit is a fifth of the bet; a credit win of 40 on a bet of 10 is 40 /
                // 2 = 20 units.
                long totalCreditUnits = totalCurrency / betPiece;

                int multiplier = Math.Max(1, stage.Multiplier);

                long tryCreditUnits = totalCreditUnits;
                long tryBetAmount = betPiece * multiplier * 2;

                // Every credit square gets at least two units, so fewer than five units cannot
                // fill a useful board.
                if (tryCreditUnits < 5)
                {
                    OnError("Multiplier was too big to allow pieces to be filled in");
                    return null;
                }

                // Example for the fewer-squares variant below: 20 open squares give 20 / 4 = 5 >
                // 3, so it may apply; 12 give 3, and it never does.
                const int clickableLimit = 3;
                if (instantWinFound == null)
                {
                    // About one board in five with no pick limit gets fewer credit squares, drawn
                    // from a quarter of the space up to the current count, so the same credit
                    // total is split into bigger squares.
                    if (maxSelect <= 0 && random.Next() % 5 == 0)
                    {
                        if (minStageCount >= clickableLimit && maxStageCount > clickableLimit && (maxStageCount / 4) > clickableLimit)
                        {
                            if (minStageCount >= (maxStageCount / 4))
                            {
                                minStageCount = random.Next(maxStageCount / 4, minStageCount);
                            }
                        }
                    }
                }

                int adjustedMinStageCount = 2;

                // Each credit square is seeded with two units below, so the unit total must be at
                // least twice the square count or the remainder would go negative.
                while (tryCreditUnits < 2 * minStageCount)
                {
                    // With an instant win the square count was set to fill the board, so it cannot
                    // shrink; the stage fails instead.
                    if (instantWinFound != null)
                    {
                        OnError("Credit Pieces Too Small");
                        return null;
                    }

                    minStageCount--;
                }

                // An instant win that leaves no free square makes the count 0 or less, and the
                // board ends here.
                if (minStageCount < 1)
                {
                    OnError("No credit spaces after instant win");
                    return null;
                }

                // The credit total is split into minStageCount squares of two units each, and the
                // leftover units are then handed out one at a time at random, so the squares
                // always sum back to totalCurrency.
                int[] creditArray = new int[minStageCount];

                for (int i = 0; i < minStageCount; i++)
                {
                    creditArray[i] = adjustedMinStageCount;
                    tryCreditUnits -= adjustedMinStageCount;
                }

                // Example: 20 units over 6 squares seeds 12, and the other 8 go one at a time to
                // random squares; with a unit of 2 the squares still add up to 40.
                while (tryCreditUnits > 0)
                {
                    int index = random.Next() % minStageCount;
                    creditArray[index]++;
                    tryCreditUnits--;
                }

                for (int i = 0; i < minStageCount; i++)
                {
                    long newRewardAmount = creditArray[i] * betPiece;
                    RewardEntry creditReward = new RewardEntry()
                    {
                        RewardType = RewardType.Credits,
                        RewardAmount = newRewardAmount,
                    };

                    nonCreditStageRewards.Add(creditReward);
                }

                // Second shuffle: squares come out in random order, but the instant win is pulled
                // forward from the second square on with rising odds. It is forced when two or
                // fewer entries remain or when the last base pick is reached.
                bool foundInstantWin = false;
                List<RewardEntry> finalRewards = new List<RewardEntry>();

                int finalIndex = 0;
                double finalTotal = nonCreditStageRewards.Count;
                while (nonCreditStageRewards.Count > 0)
                {
                    // Example: eight entries in all with two placed give 2 * (4 / 6.5) / 8, about
                    // 0.15.
                    if ((finalIndex >= 1 && ((random.NextDouble() < finalIndex * (4 / 6.5f) / finalTotal) || nonCreditStageRewards.Count <= 2))
                        || (maxSelect > 0 && finalIndex >= (maxSelect - 1)))
                    {
                        if (instantWinFound != null && !foundInstantWin)
                        {
                            if (nonCreditStageRewards.Contains(instantWinFound))
                            {
                                finalRewards.Add(instantWinFound);
                                nonCreditStageRewards.Remove(instantWinFound);
                                foundInstantWin = true;

                                if (maxWhammy > 0)
                                {
                                    // On this path no whammy is appended after an instant win, so
                                    // when whammies are allowed one more goes into the pool
                                    // instead and is shuffled into the later squares.
                                    AddWhammy(nonCreditStageRewards);
                                }
                                // Once the instant win is placed, the stage is treated as using up
                                // the whole global select budget.
                                stage.EndGlobalSelectCount = result.GlobalSelectCount;

                                // If the instant win was the last entry, the modulo draw below
                                // would divide by zero, so the loop ends here.
                                if (nonCreditStageRewards.Count < 1)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // This draw runs even right after the instant win was placed, so two squares
                    // can be placed in one pass.
                    int rand = random.Next() % nonCreditStageRewards.Count;
                    RewardEntry rew = nonCreditStageRewards[rand];
                    if (rew.RewardType == RewardType.InstantWin)
                    {
                        foundInstantWin = true;
                    }
                    finalRewards.Add(rew);
                    nonCreditStageRewards.RemoveAt(rand);
                    finalIndex++;

                    if (whammyCount > 0 && rew.RewardType == RewardType.ChestLoss)
                    {
                        whammyCount--;
                        stage.EndGlobalWhammyCount++;
                    }
                    if (selectCount > 0 && rew.RewardType != RewardType.ChestLoss)
                    {
                        selectCount--;
                        stage.EndGlobalSelectCount++;
                    }

                    // Once the global whammy budget is spent, layout stops here and the remaining
                    // squares come from AddLosingCreditRewards.
                    if (stage.EndGlobalWhammyCount > 0 && whammyCount < 1)
                    {
                        break;
                    }
                }

                // The final whammy needs a free square and is skipped once an instant win is on
                // the board; in that case AddLosingCreditRewards places one at a random free
                // square.
                if (maxWhammy > 0 
                    && finalRewards.Count < size
                    && !foundInstantWin)
                {
                    AddWhammy(finalRewards);
                }

                // ClickableSize covers all placed squares, or stops at the instant win when one
                // was placed.
                sizeResult.ClickableSize = finalRewards.Count;

                if (foundInstantWin)
                {
                    for (int i = 0; i < finalRewards.Count; i++)
                    {
                        RewardEntry reward = finalRewards[i];
                        if (reward.RewardType == RewardType.InstantWin)
                        {
                            sizeResult.ClickableSize = i + 1;
                            break;
                        }
                    }
                }

                // addWhammy asks the padding to drop one whammy at a random free square, and is
                // set only for an instant-win board that allows whammies.
                AddLosingCreditRewards(user, game, data, result, stage, finalRewards, betPiece, random, size, foundInstantWin && maxWhammy > 0);

                sizeResult.StageRewards = finalRewards;
            }

            // ExtraPicks holds the number of extra picks shown on each square; every slot starts
            // at 0.
            sizeResult.ExtraPicks = new List<int>();

            // ExtraPicks has one slot per square up to MaxSize, and it is never shorter than the
            // board.
            for (int i = 0; i < stage.MaxSize; i++)
            {
                sizeResult.ExtraPicks.Add(0);
            }

            // Extra-pick markers are placed only when the stage has both a pick limit and extra
            // picks; otherwise every slot stays 0.
            if (stage.MaxSelect > 0 && stage.ExtraSelect > 0)
            {
                if (sizeResult.StageRewards != null)
                {
                    List<int> regularRewards = new List<int>();
                    List<int> losingRewards = new List<int>();
                    // Indices MaxSelect - 1 and MaxSelect fall into neither list, so those two
                    // squares never get a marker from these lists.
                    for (int i = 0; i < sizeResult.StageRewards.Count; i++)
                    {
                        RewardEntry r = sizeResult.StageRewards[i];
                        if (gameData.IsRegularReward(r.RewardType))
                        {
                            // Only regular rewards before the last base pick can carry an extra
                            // pick; those beyond MaxSelect are losing squares that still show one.
                            if (i < (stage.MaxSelect - 1))
                            {
                                regularRewards.Add(i);
                            }
                            else if (i > stage.MaxSelect)
                            {
                                losingRewards.Add(i);
                            }
                        }
                    }

                    if (regularRewards.Count == 0)
                    {
                        // With no regular reward in range, all extra picks go on the first square.
                        sizeResult.ExtraPicks[0] = stage.ExtraSelect;
                    }
                    else
                    {
                        int extraCount = 0;
                        // Example: StartSelect 3 with two extra picks, so MaxSelect 5: the first
                        // extra pick may go on a regular square at index 0 to 2, the second on
                        // index 0 to 3.
                        for (int i = 0; i < stage.ExtraSelect; i++)
                        {
                            // The n-th extra pick may only sit on a square the player has reached
                            // by then, and no square carries more than two.
                            int maxIndexToGet = stage.StartSelect - 1 + i;

                            List<int> possiblePicks = new List<int>();
                            foreach (int index in regularRewards)
                            {
                                if (sizeResult.ExtraPicks.Count <= index)
                                {
                                    continue;
                                }

                                if (sizeResult.ExtraPicks[index] >= 2)
                                {
                                    continue;
                                }

                                if (index > maxIndexToGet)
                                {
                                    continue;
                                }

                                possiblePicks.Add(index);
                            }

                            // With no square in reach, the pick goes to square 0, which can then
                            // pass the two-per-square cap.
                            if (possiblePicks.Count < 1)
                            {
                                sizeResult.ExtraPicks[0]++;
                            }
                            else
                            {
                                int randIndex = random.Next() % possiblePicks.Count;
                                int gameIndex = possiblePicks[randIndex];
                                sizeResult.ExtraPicks[gameIndex]++;
                            }
                            extraCount++;
                        }
                    }

                    if (losingRewards.Count > 0)
                    {
                        // One or, a quarter of the time, two losing squares past the pick limit
                        // get a decoy extra pick; the same square may be chosen twice.
                        int losingPickCount = 1;
                        if ((random.Next() % 4 == 0))
                        {
                            losingPickCount++;
                        }

                        while (losingPickCount > 0 && losingRewards.Count > 0)
                        {
                            // randIndex is a board index taken from losingRewards, not an index
                            // into that list.
                            int randIndex = losingRewards[random.Next() % losingRewards.Count];
                            losingPickCount--;
                            sizeResult.ExtraPicks[randIndex]++;
                        }
                    }
                }
            }

            // A board of the wrong length, for example when the padding ran out of decoys, fails
            // here.
            if (sizeResult.StageRewards != null && sizeResult.StageRewards.Count == size && size > 0)
            {
                return sizeResult;
            }
            else
            {
                OnError("Stage rewards were not the same size as size");
                return null;
            }
        }

        /// <summary>
        /// A whammy is a ChestLoss square worth 1.
        /// </summary>
        private void AddWhammy(List<RewardEntry> list)
        {
            if (list == null) return;

            list.Add(new RewardEntry()
            {
                RewardType = RewardType.ChestLoss,
                RewardAmount = 1
            });
        }

        /// <summary>
        /// Pads stageRewards in place up to size. Each new square is, in this order of preference:
        /// the one whammy at whammyInsertIndex, an extra-squares-lose square, a missed high-value
        /// type, a whammy toward the quota, a currency item at 80% odds, or else a credit square.
        /// If the whammy quota is still short afterwards, padded credit squares are turned into
        /// whammies.
        /// </summary>
        private void AddLosingCreditRewards(User user, Game game, BonusGamesData data, BonusGameResult result, BonusGameStageResult stageResult, List<RewardEntry> stageRewards, long creditAtom, MersenneTwister random, int size, bool addWhammy = false)
        {
            // A size below 2 or a unit below 1 returns with nothing added, and the caller's length
            // check then fails the board.
            if (user == null || game == null || data == null || result == null || stageRewards == null || random == null || creditAtom < 1 || size < 2 || stageResult == null)
            {
                OnError("Bad data into add losing credit rewards");
                return;
            }

            long betAmount = Math.Max(1, result.BetAmount);

            // currentCount marks where the padding begins; the final quota loop changes only
            // squares from here on.
            int currentCount = stageRewards.Count;

            // If every reward of the previous stage is a whammy-size reward, the largest of them
            // raises this stage's whammy quota.
            List<BonusGamesReward> prevRewards = data.GetStageRewards(stageResult.Stage - 1);
            int newMaxWhammy = stageResult.MaxWhammy;

            int curWhammy = 0;

            if (prevRewards != null)
            {
                bool isPrevWhammy = true;

                // Example: previous-stage rows of WhammySize 2 and 3, with MaxWhammy 1, give a
                // quota of 3. An empty previous table counts as all-whammy but changes nothing,
                // and stage 1 reads stage 0.
                foreach (var rew in prevRewards)
                {
                    if (rew.RewardType != RewardType.WhammySize)
                    {
                        isPrevWhammy = false;
                    }
                }

                if (isPrevWhammy)
                {
                    foreach (BonusGamesReward prevReward in prevRewards)
                    {
                        newMaxWhammy = (int)Math.Max(newMaxWhammy, prevReward.RewardAmount);
                    }
                }
            }

            int currentStage = stageResult.Stage;

            const int minCreditTotalConstant = 3;

            int creditRewardMin = minCreditTotalConstant;
            int creditRewardMax = creditRewardMin * CreditWinBetDivisor + 1;

            // stageCount is the number of free squares when padding starts; it only decides
            // whether a forced whammy is placed.
            int stageCount = size - stageRewards.Count;

            int whammyInsertIndex = -1;

            long biggestCreditForMin = 0;
            long biggestCreditForMax = 0;

            int bonusSelfRewardCount = 0;
            int maxBonusSelfRewardCount = 0;
            float losingSquareChance = 0;
            List<BonusGamesReward> currentStageRewards = data.GetStageRewards(currentStage);
            // The base GetCurrencyList returns an empty list and leaves the chance at 0, so
            // extra-squares-lose and currency-item decoys appear here only when a subclass
            // supplies them.
            List<BonusGamesReward> nonCreditRewards = GetCurrencyList(user, game, currentStageRewards, ref losingSquareChance);
            if (currentStageRewards != null)
            {
                // At most this fraction of the board can be extra-squares-lose squares; with a
                // chance of 0.25 and 12 squares that is 3.
                maxBonusSelfRewardCount = (int)(losingSquareChance * size);
                bool hasExtraSquares = false;
                foreach (RewardEntry reward in stageRewards)
                {
                    if (reward.RewardType == RewardType.ExtraSquaresLose)
                    {
                        // Each won extra-squares-lose square lowers the chance by one square's
                        // share and counts against the cap.
                        losingSquareChance -= 1f / size;
                        hasExtraSquares = true;
                        bonusSelfRewardCount++;
                    }
                }

                if (!hasExtraSquares)
                {
                    if (stageRewards.Count < size)
                    {
                        // The chance is spread over the free squares only: 0.25 with 4 of 12 used
                        // becomes 0.25 * 12 / 8 = 0.375.
                        losingSquareChance *= 1f * size / (size - stageRewards.Count);
                    }
                }
            }

            // Both values end up as the largest credit square already on the board, or 0 when
            // there is none.
            foreach (RewardEntry reward in stageRewards)
            {
                if (reward.RewardType == RewardType.Credits)
                {
                    if (biggestCreditForMin == 0 || biggestCreditForMin < reward.RewardAmount)
                    {
                        biggestCreditForMin = reward.RewardAmount;
                    }
                    if (biggestCreditForMax == 0 || biggestCreditForMax < reward.RewardAmount)
                    {
                        biggestCreditForMax = reward.RewardAmount;
                    }
                }
            }

            if (creditAtom > 0)
            {
                // Losing credit squares are sized from the biggest real credit square: min is half
                // of it, max is 1.5 times it, with min at least 2 and max at least three times
                // min, all in creditAtom units.
                creditRewardMin = (int)(biggestCreditForMin / creditAtom);
                creditRewardMax = (int)(biggestCreditForMax / creditAtom);

                // Example: a largest square of 12 credits with a unit of 2 is 6 units, giving min
                // 3 and max 9; decoys then draw 3 to 8 units, which is 6 to 16 credits.
                creditRewardMin /= 2;
                if (creditRewardMin == 0 || creditRewardMax == 0)
                {
                    // With no credit square to size against, the range starts at 6 units.
                    creditRewardMin = 6;
                }

                // With no credit square on the board, max is 0 here and is raised to 18 below, so
                // decoys draw 6 to 17 units.
                creditRewardMax = creditRewardMax * 3 / 2;

                if (creditRewardMin < 2)
                {
                    creditRewardMin = 2;
                }

                if (creditRewardMax < creditRewardMin * 3)
                {
                    creditRewardMax = creditRewardMin * 3;
                }
            }

            // The single & evaluates both sides, but the result matches && since both are plain
            // booleans.
            if (stageCount > 0
                & addWhammy)
            {
                // The whammy lands somewhere in the free squares; with 4 squares used on a board
                // of 9 the index is 4..8.
                whammyInsertIndex = stageRewards.Count + random.Next() % (size - stageRewards.Count);
            }

            bool hasAddedWhammyAlready = false;
            // Only InstantWin and PayoutMultiplier types that were offered but not won can be in
            // this list; each is removed once shown.
            List<RewardType> alwaysShowOnLoss = GetAlwaysCheckTypesNotSeen(stageResult.AllRewardChoices, stageRewards);
            foreach (RewardEntry reward in stageRewards)
            {
                // Whammies already on the board count toward the quota.
                if (reward.RewardType == RewardType.ChestLoss)
                {
                    curWhammy++;
                }
            }

            while (stageRewards.Count < size)
            {
                // Skipped when this call has already added a quota whammy, since both paths set
                // hasAddedWhammyAlready.
                if (whammyInsertIndex == stageRewards.Count && !hasAddedWhammyAlready)
                {
                    AddWhammy(stageRewards);
                    curWhammy++;
                    hasAddedWhammyAlready = true;
                }
                else
                {
                    // Example: with a positive chance, a cap of 3, one such square placed and two
                    // squares left, 2 <= 3 - 1 forces the extra-squares-lose square regardless of
                    // the roll.
                    if (losingSquareChance > 0
                        && bonusSelfRewardCount < maxBonusSelfRewardCount
                        && (random.NextDouble() < losingSquareChance
                            || size - stageRewards.Count <= maxBonusSelfRewardCount - bonusSelfRewardCount))
                    {
                        bonusSelfRewardCount += 1;
                        stageRewards.Add(new RewardEntry()
                        {
                            RewardType = RewardType.ExtraSquaresLose,
                        });
                    }
                    else
                    {
                        if (alwaysShowOnLoss != null && alwaysShowOnLoss.Count > 0)
                        {
                            // Missed high-value types are shown at a rate of remaining types over
                            // free squares, so each one tends to appear before the board fills.
                            if (random.NextDouble() < (alwaysShowOnLoss.Count * 1.0) / (size - stageRewards.Count))
                            {
                                // Each missed type appears at most once, with an amount of 2.
                                int rand = random.Next() % alwaysShowOnLoss.Count;
                                RewardType rtype = alwaysShowOnLoss[rand];
                                alwaysShowOnLoss.RemoveAt(rand);

                                stageRewards.Add(new RewardEntry()
                                {
                                    RewardType = rtype,
                                    RewardAmount = 2,
                                });
                                continue;
                            }
                        }

                        if (newMaxWhammy > 0 && curWhammy < newMaxWhammy)
                        {
                            int extraTypesCount = 0;
                            if (alwaysShowOnLoss != null
                                && alwaysShowOnLoss.Count > 0)
                            {
                                extraTypesCount = alwaysShowOnLoss.Count;
                            }
                            // The odds rise as free squares run out, so the whammy quota is
                            // usually met by random placement before the fallback loop below.
                            float whammyChance = (newMaxWhammy - curWhammy + extraTypesCount) * (1.0f) / (size - stageRewards.Count);
                            // Example: quota 2, none placed, one missed type left and 8 free
                            // squares give (2 + 1) / 8 = 0.375.
                            if (random.NextDouble() < whammyChance)
                            {
                                AddWhammy(stageRewards);
                                curWhammy++;
                                hasAddedWhammyAlready = true;
                                continue;
                            }
                        }

                        if (nonCreditRewards.Count > 0)
                        {
                            // Items already shown as Currency squares with the same item id are
                            // skipped; the chosen item is worth the bet before
                            // RescaleRewardAmount.
                            List<BonusGamesReward> foundRewardsLocal = new List<BonusGamesReward>();
                            foreach (BonusGamesReward nonCreditRewardLocal in nonCreditRewards)
                            {
                                bool gotAlreadyLocal = false;
                                foreach (RewardEntry rew in stageRewards)
                                {
                                    if (rew.RewardType == RewardType.Currency && rew.RewardItemId == nonCreditRewardLocal.RewardItemId)
                                    {
                                        gotAlreadyLocal = true;
                                        break;
                                    }
                                }

                                if (!gotAlreadyLocal)
                                {
                                    foundRewardsLocal.Add(nonCreditRewardLocal);
                                }
                            }

                            if (foundRewardsLocal.Count > 0
                                && random.NextDouble() < 0.8f)
                            {
                                int foundRewardsIndexLocal = random.Next() % foundRewardsLocal.Count;
                                BonusGamesReward foundRewardLocal = foundRewardsLocal[foundRewardsIndexLocal];
                                RewardEntry newCurrencyRewardLocal = new RewardEntry()
                                {
                                    RewardType = foundRewardLocal.RewardType,
                                    RewardItemId = foundRewardLocal.RewardItemId,
                                    RewardAmount = betAmount,
                                };

                                RescaleRewardAmount(newCurrencyRewardLocal);
                                stageRewards.Add(newCurrencyRewardLocal);

                                continue;
                            }
                        }

                        // Draws from [min, max) units; the max is at least three times the min, so
                        // the range is never empty.
                        int randData = random.Next() % (creditRewardMax - creditRewardMin) + creditRewardMin;

                        stageRewards.Add(new RewardEntry()
                        {
                            RewardType = RewardType.Credits,
                            RewardAmount = randData * creditAtom,
                        });
                    }
                }
            }

            // Any whammy quota still unmet turns padded credit squares back into whammies,
            // scanning from the end; only squares added by this call are touched.
            while (currentCount < size && newMaxWhammy > 0 && curWhammy < newMaxWhammy)
            {
                // One pass turns every padded credit square into a whammy, so the count can go
                // past the quota; if no credit square is left, the method returns with the quota
                // unmet.
                bool foundCreditReward = false;
                for (int i = stageRewards.Count - 1; i >= currentCount; i--)
                {
                    if (stageRewards[i].RewardType == RewardType.Credits)
                    {
                        stageRewards[i].RewardType = RewardType.ChestLoss;
                        foundCreditReward = true;

                        curWhammy++;
                    }
                }

                if (!foundCreditReward)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Empty hook: amounts reach the board as computed unless a subclass rescales them.
        /// </summary>
        public virtual void RescaleRewardAmount(RewardEntry reward)
        {
        }

        /// <summary>
        /// The base version offers no currency decoys and leaves losingSquareChance as given.
        /// </summary>
        public virtual List<BonusGamesReward> GetCurrencyList(User user, Game game, List<BonusGamesReward> allStageRewards, ref float losingSquareChance)
        {
            return new List<BonusGamesReward>();
        }

        /// <summary>
        /// Returns, as a new list, the losing-show types that the stage offered with a positive
        /// chance but did not award. Currency rows never count as offered here, so only InstantWin
        /// and PayoutMultiplier can appear.
        /// </summary>
        private List<RewardType> GetAlwaysCheckTypesNotSeen(List<RewardEntry> allEntries, List<RewardEntry> currentWins)
        {
            List<RewardType> alwaysShowOnLoss = new List<RewardType>();
            if (allEntries == null || currentWins == null)
            {
                return alwaysShowOnLoss;
            }

            RewardType[] losingTypes = GetTypesToAlwaysShowAsLosers();
            if (losingTypes == null) return alwaysShowOnLoss;

            foreach (RewardType losingType in losingTypes)
            {
                bool exists = false;
                bool alreadyAwarded = false;

                foreach (RewardEntry entry in allEntries)
                {
                    if (entry.RewardType == losingType 
                        && entry.RewardChance > 0 
                        && entry.RewardType != RewardType.Currency)
                    {
                        exists = true;
                        break;
                    }
                }

                foreach (RewardEntry entry in currentWins)
                {
                    if (entry.RewardType == losingType)
                    {
                        alreadyAwarded = true;
                        break;
                    }
                }

                if (exists && !alreadyAwarded)
                {
                    alwaysShowOnLoss.Add(losingType);
                }
            }
            return alwaysShowOnLoss;
        }

        /// <summary>
        /// Fills stageRewards from selectionPool, keeping a shared losingRewards list so the
        /// duplicate rules check both the board and earlier decoys. It stops when the board is full
        /// or the tries run out; a short board is left for the caller's size check.
        /// </summary>
        private void AddLosingRewardsToList(List<RewardEntry> stageRewards, List<RewardEntry> selectionPool, MersenneTwister random, int size)
        {
            if (stageRewards == null || selectionPool == null || random == null)
            {
                OnError("Bad data into AddLosingRewardsToList");
                return;
            }

            List<RewardEntry> losingRewards = new List<RewardEntry>();

            int extraTries = 0;
            // Up to 44 attempts: after 15 the same reward type may repeat, after 30 the same exact
            // entry too, so small pools can still fill the board.
            while (stageRewards.Count < size && ++extraTries < 45)
            {
                // The first flag allows repeats of the same entry, the second repeats of the same
                // type; the type flag turns on before the entry flag.
                AddLosingRewardToList(stageRewards, selectionPool, losingRewards, random, (extraTries > 30), (extraTries > 15));
            }
        }

        /// <summary>
        /// Adds at most one decoy per call. An entry that repeats one already on the board or among
        /// the decoys is skipped unless the matching allow flag is set. An instant win is skipped
        /// if one is already present, and otherwise enters only with its own chance.
        /// </summary>
        private void AddLosingRewardToList(List<RewardEntry> stageRewards, List<RewardEntry> selectionPool, List<RewardEntry> losingRewards, MersenneTwister random, bool allowMultiplesOfSameEntry, bool allowMultiplesOfSameRewardType)
        {
            if (stageRewards == null || selectionPool == null || losingRewards == null)
            {
                OnError("Bad Data AddLosingRewardToList");
                return;
            }

            List<RewardEntry> foundRewards = new List<RewardEntry>();

            bool hasInstantWin = false;

            if (stageRewards != null)
            {
                foreach (var rew in stageRewards)
                {
                    if (rew.RewardType == RewardType.InstantWin)
                    {
                        hasInstantWin = true;
                        break;
                    }
                }
            }

            if (losingRewards != null)
            {
                foreach (var rew in losingRewards)
                {
                    if (rew.RewardType == RewardType.InstantWin)
                    {
                        hasInstantWin = true;
                        break;
                    }
                }
            }

            foreach (RewardEntry rewardEntry in selectionPool)
            {
                if (hasInstantWin && rewardEntry.RewardType == RewardType.InstantWin) continue;
                if (!allowMultiplesOfSameEntry || !allowMultiplesOfSameRewardType)
                {
                    bool gotAlreadyInStage = false;
                    foreach (RewardEntry checkEntry in stageRewards)
                    {
                        if (!allowMultiplesOfSameEntry && IsSameRewardEntry(rewardEntry, checkEntry))
                        {
                            gotAlreadyInStage = true;
                            break;
                        }

                        if (!allowMultiplesOfSameRewardType && rewardEntry.RewardType == checkEntry.RewardType)
                        {
                            gotAlreadyInStage = true;
                            break;
                        }
                    }

                    if (gotAlreadyInStage)
                    {
                        continue;
                    }

                    bool gotAlreadyInLosers = false;
                    foreach (RewardEntry checkEntry in losingRewards)
                    {
                        if (!allowMultiplesOfSameEntry && IsSameRewardEntry(rewardEntry, checkEntry))
                        {
                            gotAlreadyInLosers = true;
                            break;
                        }

                        if (!allowMultiplesOfSameRewardType && rewardEntry.RewardType == checkEntry.RewardType)
                        {
                            gotAlreadyInLosers = true;
                            break;
                        }
                    }

                    if (gotAlreadyInLosers)
                    {
                        continue;
                    }
                }

                // An instant win joins the losing pool only with its own chance, and never next to
                // another instant win.
                if (rewardEntry.RewardType == RewardType.InstantWin)
                {
                    // Example: an instant-win row with chance 0.1 becomes a candidate on about one
                    // call in ten.
                    if (random.NextDouble() < rewardEntry.RewardChance)
                    {
                        foundRewards.Add(rewardEntry);
                    }
                }
                else
                {
                    foundRewards.Add(rewardEntry);
                }
            }

            bool hasNonInstantWinReward = false;
            foreach (RewardEntry reward in foundRewards)
            {
                if (reward.RewardType != RewardType.InstantWin)
                {
                    hasNonInstantWinReward = true;
                    break;
                }
            }

            // A pool holding only instant wins adds nothing, so the caller's retry limit ends the
            // loop.
            if (foundRewards.Count > 0 && hasNonInstantWinReward)
            {
                // The pool object itself is added, so a repeated entry on the board is a shared
                // reference.
                int rand = random.Next() % foundRewards.Count;
                RewardEntry reward = foundRewards[rand];

                foundRewards.Remove(reward);
                losingRewards.Add(reward);
                stageRewards.Add(reward);
            }
        }

        /// <summary>
        /// Requires exactly one stage result per stage up to MaxStage, which is why GenerateResults
        /// lowers MaxStage when it ends the round early.
        /// </summary>
        public bool IsValidResult(BonusGameResult result)
        {
            if (result == null
                || result.StageResults == null
                || result.StageResults.Count < 1
                || result.StageResults.Count != result.MaxStage)
            {
                OnError("IsValidResult data fail");
                return false;
            }

            foreach (BonusGameStageResult stageResult in result.StageResults)
            {
                if (!IsValidStageResult(result, stageResult))
                {
                    OnError("IsValidResult Stage fail");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each stage must belong to the result, hold at least one won reward, and have a valid
        /// board for every size from MinSize to MaxSize.
        /// </summary>
        private bool IsValidStageResult(BonusGameResult result, BonusGameStageResult stageResult)
        {
            if (stageResult == null || result == null 
                || result.StageResults == null 
                || !result.StageResults.Contains(stageResult))
            {
                OnError("Bad Data IsValidStageResult");
                return false;
            }

            // The won rewards must fit on the smallest board together with all of its whammies.
            if (stageResult.CurrentRewards == null 
                || stageResult.CurrentRewards.Count < 1 
                || stageResult.CurrentRewards.Count > stageResult.MinSize - stageResult.MaxWhammy)
            {
                OnError("IsValidStageResult current rewards bad size");
                return false;
            }

            // GetSizeResult finds the stored layout for each size; a missing size fails the stage.
            for (int i = stageResult.MinSize; i <= stageResult.MaxSize; i++)
            {
                BonusGameSizedStageResult sizeResult = stageResult.GetSizeResult(i);
                if (sizeResult == null 
                    || !IsValidStageSizeResult(stageResult, sizeResult, i))
                {
                    OnError("IsValidStageResult bad size stage result");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Two entries match on type, amount and item id; chance is ignored.
        /// </summary>
        private bool IsSameRewardEntry(RewardEntry r1, RewardEntry r2)
        {
            if (r1 == null 
                || r2 == null 
                || r1.RewardType != r2.RewardType 
                || r1.RewardAmount != r2.RewardAmount 
                || r1.RewardItemId != r2.RewardItemId)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replays a board as it would be played and checks that it pays exactly the won rewards.
        /// Reading stops at the pick limit, and once MaxWhammy whammies are counted every later
        /// square is skipped; an instant win reached first lifts both stops. Board credits times
        /// board multipliers must equal won credits times won multipliers, every won non-credit
        /// reward must be matched, and at least MaxWhammy whammies must be seen.
        /// </summary>
        private bool IsValidStageSizeResult(BonusGameStageResult stageResult, BonusGameSizedStageResult sizeResult, int size)
        {
            if (stageResult == null || sizeResult == null || 
                stageResult.Results == null || 
                !stageResult.Results.Contains(sizeResult) || 
                sizeResult.Size != size || 
                size < stageResult.MinSize || 
                size > stageResult.MaxSize)
            {
                OnError("IsValidSizeStageResult bad data");
                return false;
            }

            if (stageResult.CurrentRewards == null || stageResult.CurrentRewards.Count < 1)
            {
                OnError("IsValidStageSizeResult missing current rewards");
                return false;
            }

            long currentMultiTotal = 0;

            int curMulti = 1;

            List<RewardEntry> currentRewardsLeft = new List<RewardEntry>();
            List<RewardEntry> currentRewardsMulti = new List<RewardEntry>();
            List<RewardEntry> currentRewardsNoMulti = new List<RewardEntry>();
            List<RewardEntry> currentNonCreditList = new List<RewardEntry>();
            List<RewardEntry> currentRewardsWhammies = new List<RewardEntry>();

            List<RewardEntry> sizeRewards = sizeResult.StageRewards;

            if (sizeRewards == null || sizeRewards.Count != size)
            {
                OnError("IsValidStageSizeResult rewards are missing or wrong size");
                return false;
            }

            // Won rewards are split three ways: credits are summed, multipliers above 1 are
            // multiplied together, and the rest are kept for one-to-one matching.
            foreach (RewardEntry reward in stageResult.CurrentRewards)
            {
                if (reward.RewardType == RewardType.Credits)
                {
                    currentRewardsLeft.Add(reward);
                    currentMultiTotal += reward.RewardAmount;
                }
                else if (reward.RewardType == RewardType.PayoutMultiplier)
                {
                    if (reward.RewardAmount > 1)
                    {
                        curMulti *= (int)reward.RewardAmount;
                    }
                    currentRewardsMulti.Add(reward);
                }
                else
                {
                    currentRewardsNoMulti.Add(reward);
                    currentNonCreditList.Add(reward);
                }
            }

            long multiTotal = 0;
            long onlyMultipliers = 1;
            bool hasInstantWin = false;
            int curWhammy = 0;

            // Example of the instant-win test: with a pick limit of 3, an instant win at index 2
            // counts, while one at index 3 does not.
            for (int i = 0; i < sizeRewards.Count; i++)
            {
                RewardEntry reward = sizeRewards[i];

                if (stageResult.MaxWhammy > 0 && curWhammy >= stageResult.MaxWhammy)
                {
                    continue;
                }

                // First pass only checks whether an instant win comes within the picks before the
                // whammy limit; if so, every square counts below.
                if (stageResult.MaxSelect > 0 && i >= stageResult.MaxSelect)
                {
                    break;
                }

                if (reward.RewardType == RewardType.ChestLoss)
                {
                    curWhammy++;
                }
                else if (reward.RewardType == RewardType.InstantWin)
                {
                    hasInstantWin = true;
                    break;
                }
            }

            for (int i = 0; i < sizeRewards.Count; i++)
            {
                RewardEntry reward = sizeRewards[i];

                // Whammies past the limit are skipped, not ended on, so squares after them still
                // count toward the totals.
                if (stageResult.MaxWhammy > 0 && currentRewardsWhammies.Count >= stageResult.MaxWhammy && !hasInstantWin)
                {
                    continue;
                }

                if (stageResult.MaxSelect > 0 && i >= stageResult.MaxSelect && !hasInstantWin)
                {
                    break;
                }

                if (reward.RewardType == RewardType.ChestLoss)
                {
                    currentRewardsWhammies.Add(reward);
                }
                else if (reward.RewardType == RewardType.Credits)
                {
                    multiTotal += reward.RewardAmount;
                }
                else if (reward.RewardType == RewardType.PayoutMultiplier)
                {
                    if (reward.RewardAmount > 1)
                    {
                        onlyMultipliers *= reward.RewardAmount;
                    }
                }
                else
                {
                    // Each board square can match at most one won reward, since a matched reward
                    // is removed; an unmatched square fails the board unless an instant win was
                    // reached.
                    if (currentRewardsNoMulti.Count > 0)
                    {
                        bool foundReward = false;

                        foreach (RewardEntry checkReward in currentRewardsNoMulti)
                        {
                            if (IsSameRewardEntry(checkReward, reward))
                            {
                                foundReward = true;
                                currentRewardsNoMulti.Remove(checkReward);
                                break;
                            }
                        }

                        if (!foundReward)
                        {
                            if (!hasInstantWin)
                            {
                                OnError("IsValidStageSizeReward didn't find noncredit item and not instant win");
                                return false;
                            }
                        }
                    }
                }
            }

            // At least MaxWhammy whammies must be reached among the counted squares.
            if (currentRewardsWhammies.Count < stageResult.MaxWhammy)
            {
                OnError("IsValidStageSizeReward whammy count doesn't match");
                return false;
            }

            // Credits on the board, times any multipliers, must equal the won credit total times
            // the won multipliers; a 20 credit win with a 2x multiplier must show squares summing
            // to 40 with no board multiplier.
            if (multiTotal * onlyMultipliers != currentMultiTotal * curMulti)
            {
                OnError("IsValidStageSizeReward credits don't match");
                return false;
            }

            // Every won non-credit reward must show up among the clickable squares unless an
            // instant win makes the board credit-free.
            if (currentRewardsNoMulti.Count > 0
                && (!hasInstantWin || multiTotal > 0))
            {
                OnError("IsValidStageSizeReward didn't match noncredit count on noncredit game");
                return false;
            }

            return true;
        }
    }
}
