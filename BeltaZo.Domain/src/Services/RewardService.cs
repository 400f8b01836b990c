/*
 * Picks and grants scratch-card rewards, and keeps two queues of wins that are waiting to be
 * shown. Rolls walk weighted RewardEntry lists, adding up or subtracting RewardChance until a roll
 * falls inside one entry's share; recipe, card-coin and charm entries may be rewritten before they
 * are returned. GiveAllCardRewards takes one ScratchCardRewardData and sends each part through the
 * GiveReward overloads: card reward, bonus spots, mini game, loot, jackpot, wheel, extras, perk
 * and collection set. Along the way it adds to TotalWon and experience, then applies on-fire
 * doubling and payout multipliers. The main GiveReward changes the User and returns a RewardResult
 * whose ResultingRewardEntry or ResultingRewardList the caller must give in turn.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services.Slotscraft;
using BeltaZo.Domain.Utilities;

#endregion

namespace BeltaZo.Domain.Services
{
   
    /// <summary>
    /// Instance state is limited to the two win queues and two public fields; every other input
    /// arrives as an argument, and collaborating services are fetched from ServiceFactory each time
    /// they are needed.
    /// </summary>
    public class RewardService
    {
        #region Member Variables

        /// <summary>
        /// Display queue for wins. It is created lazily by QueueWinEntry or replaced by Reset.
        /// DequeueWinEntry and PeekWinEntries read Count without a null check, so one of those two
        /// must have run first.
        /// </summary>
        private LinkedList<WinEntry> _queuedDisplayRewards;
        /// <summary>
        /// Store queue, a plain FIFO with no merging. It is created by QueueStoreWinEntry or
        /// ResetStoreWinQueue, which must run before DequeueStoreWinEntry or PeekStoreWinEntries.
        /// </summary>
        private Queue<WinEntry> _queuedStoreRewards;

        public bool IsLootWinner = false;
        public int CurrentPerk = 0;

        #endregion

        #region Public Methods
        public RewardService()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list when the game has charms turned off. Ids with no
        /// matching charm are dropped without notice, so the result can be shorter than the id list
        /// from GetCurrentRandomCharmList. RollRandomCardCoin, GiveRandomCharm and the
        /// RandomCardCoin branch of GiveReward index straight into this result.
        /// </summary>
        public List<Charm> BuildRandomCardList(Game gameData, User user)
        {
            if(!gameData.UseCharms)
                return null;

            var cards = new List<Charm>();
            foreach (int charmId in gameData.GetCurrentRandomCharmList(user))
            {
                Charm charm = gameData.GetCharmById(charmId);
                if (charm != null)
                    cards.Add(charm);
            }

            return cards;
        }

        /// <summary>
        /// Only describes the reward: the picked charm is wrapped as a one-unit Charm entry with
        /// chance 1 and returned without being granted. The user's collection is not consulted, and
        /// granting happens when the caller passes the entry to GiveReward.
        /// </summary>
        public RewardEntry RollRandomCardCoin(Game gameData, User user, MersenneTwister random)
        {
            var cardCoins = BuildRandomCardList(gameData, user);
            var rewardEntryCoinIndex = random.Next(0, cardCoins.Count - 1);
            var rewardCoin = cardCoins[rewardEntryCoinIndex];
            RewardEntry rewardEntry = new RewardEntry { ChestOneTimeReward = false, RewardAmount = 1, RewardItemId = rewardCoin.CharmId, RewardType = RewardType.Charm, RewardChance = 1 };

            return rewardEntry;
        }

        /// <summary>
        /// RemoveAll below edits the caller's list object itself. A card's ChestRewards or
        /// MysteryBoxRewards list passed in keeps its RecipeIngredientSet entries removed after
        /// this call returns. Null or empty input returns null before any service is touched.
        /// </summary>
        public RewardEntry RollRewardEntry(List<RewardEntry> rewardEntries, User user, Game gameData, MersenneTwister random, bool isWinner = false, bool mustWin = false)
        {
            if (rewardEntries == null || rewardEntries.Count < 1)
            {
                return null;
            }

            // Fetched on every call; it decides which recipe currently counts for this user.
            CraftingService craftingService = ServiceFactory.GetInstance<CraftingService>();
            // With no recipe list at all, ingredient-set entries are left in place and stay
            // rollable.
            if(gameData.Recipes != null)
            {
                // Only the first recipe in list order that passes IsRecipeValid is considered;
                // later valid recipes never affect the filtering.
                Recipe validClaimableRecipe = gameData.Recipes.FirstOrDefault(x => craftingService.IsRecipeValid(x, user));
                if(validClaimableRecipe != null)
                {
                    if(craftingService.HasMaxIngredients(validClaimableRecipe, user, gameData))
                        rewardEntries.RemoveAll(x => x.RewardType == RewardType.RecipeIngredientSet); //takes away the chance for a user to receive a set of all the possible recipe ingredients if they have them all

                    // Ingredient sets are only blocked by completion caps when the user's progress
                    // is exactly at this top level; at lower levels the sets stay in the roll.
                    int maxCopmletionsLvl = validClaimableRecipe.RecipeResults.GetMax();

                    RecipeProgress recipeProgress = user.GetRecipeProgress(validClaimableRecipe.Id);
                    if(recipeProgress != null)
                    {
                        if(recipeProgress.CurrentLevel == maxCopmletionsLvl)
                        {
                            List<RecipeResult> results = validClaimableRecipe.GetRecipeResultsByLevel(maxCopmletionsLvl);
                            for(int i = 0; i < results.Count; i ++)
                            {
                                // A MaxAllowedCompletions of zero or less means no cap. One capped
                                // result that has reached its cap is enough to strip every
                                // ingredient-set entry, and the loop stops there.
                                if(results[i].MaxAllowedCompletions > 0 
                                   && recipeProgress.GetTimesCompleted(results[i].Id) >= results[i].MaxAllowedCompletions)
                                {
                                    //user cannot earn more ingredients as they've completed this recipe achieivement the max amount of times it can be crafted if this recipe is currently valid, and if it's maxed at crafts at its highest level
                                    rewardEntries.RemoveAll(x => x.RewardType == RewardType.RecipeIngredientSet);
                                    break;
                                }
                            }
                        }
                    }                
                }
                else
                {
                    rewardEntries.RemoveAll(x => x.RewardType == RewardType.RecipeIngredientSet); //if there are no valid claimable recipes (ie: user already claimed them all, or none are currently active/unlocked), remove this reward as a chance to roll
                }
            }

            // Each pass draws a fresh roll. The loop exits only when GetRewardEntryFromRoll
            // returns an entry, so with mustWin the list must hold entries the roll can actually
            // return for this user and game.
            if (mustWin)
            {
                // While loop because this method can still return null
                RewardEntry ret = null;
                while (ret == null)
                {
                    ret = GetRewardEntryFromRoll(user, gameData, rewardEntries, isWinner, random);
                }
                return ret;
            }
            else
            {
                // A single roll that may return null, for example when the chances add up to less
                // than 1 and the roll lands past them.
                return GetRewardEntryFromRoll(user, gameData, rewardEntries, isWinner, random);
            }
        }

        /// <summary>
        /// Returns between zero and two good-tier rewards. Failed rolls are dropped instead of
        /// being stored as nulls, so the count does not tell how many tries were made.
        /// </summary>
        public IList<RewardEntry> GetExtraWinRolls(ScratchCardData data, User user, Game gameData, MersenneTwister random)
        {
            int numberOfTries = 1; // base premise with tiki hr is 1
            // Tiki card types take the first branch and never draw the extra-try number, so they
            // consume one fewer random value than other cards. A null card skips this branch and
            // may still earn a second try, although GetOneGoodReward then returns null for it.
            if (data != null && (data.CardType == CardTypes.HRTiki || data.CardType == CardTypes.Tiki))
                numberOfTries = 1;
            else if (random.NextDouble() < .1) // base premise is 10% chance to wriggle for an extra win
                numberOfTries += 1;

            List<RewardEntry> extraRolls = new List<RewardEntry>();
            for (var attemptIndex = 0; attemptIndex < numberOfTries; attemptIndex++)
            {
                // Each attempt is an independent roll over the card's GoodRewardTiers, so two
                // tries can return the same tier object twice.
                RewardEntry goodReward = GetOneGoodReward(data, user, gameData, random);
                if (goodReward != null)
                {
                    extraRolls.Add(goodReward);
                }
            }
            return extraRolls;
        }

        /// <summary>
        /// Subtracts each tier's chance from one roll until the roll reaches zero or below. For
        /// example, with chances 0.5, 0.3 and 0.2 and a roll of 0.7, the roll becomes 0.2 and then
        /// -0.1, so the second tier wins. The tier object from the card is returned itself, not a
        /// new entry.
        /// </summary>
        public RewardEntry GetOneGoodReward(ScratchCardData data, User user, Game gameData, MersenneTwister random)
        {
            IList<RewardEntry> resultingGoodEntries = new List<RewardEntry>();

            // list in desc order by reward amount
            List<RewardEntry> goodRewardTiers = data != null ? data.GoodRewardTiers : null;
            // A null card, or one without good tiers, gives no extra reward.
            if (goodRewardTiers == null)
            {
                return null;
            }

            //Roll to see which reward the user earns
            double roll = random.NextDouble();
            foreach (RewardEntry rewardTier in goodRewardTiers)
            {
                // Tier order decides the result, because earlier tiers absorb the roll first.
                roll -= rewardTier.RewardChance;

                if (roll <= 0)
                {
                    return rewardTier;
                }
            }

            // Reached when the roll is larger than the sum of all tier chances, or when the tier
            // list is empty.
            return null;
        }
        /// <summary>
        /// This will return a list input rewards that are in the passed in card top tier cutoff
        /// </summary>
        /// <param name="card"></param>
        /// <param name="entries"></param>
        /// <returns></returns>
        public List<RewardEntry> GetGoodRewardList(ScratchCardData card, IList<RewardEntry> entries)
        {
            // The baseline is the card cost, or 2 when no card is given. Rewards must pay strictly
            // more than this baseline to count as good.
            long assumedMinAmount = 2;
            if (card != null)
            {
                assumedMinAmount = card.CardCost;
            }

            // Chances are rescaled further down on the objects in this returned list, not on the
            // objects in the list that was passed in.
            entries = CopyUtils.CopyObject<List<RewardEntry>>(entries as List<RewardEntry>);

            // Zero marks that no amount has been found yet. Example: card cost 5 and amounts 2, 5,
            // 10 and 20 give minAmount 10, the smallest amount above the baseline. If nothing
            // exceeds the baseline, minAmount stays 0 and every credits entry passes the filter
            // below.
            long minAmount = 0;
            foreach (RewardEntry rewardEntry in entries)
            {
                if (rewardEntry.RewardAmount > assumedMinAmount && (minAmount == 0 || minAmount > rewardEntry.RewardAmount))
                {
                    minAmount = rewardEntry.RewardAmount;
                }
            }

            // now pull out the rewards with the right baseline and odds
            List<RewardEntry> goodRewardInputTierEntries = new List<RewardEntry>();
            float chanceSum = 0;
            foreach (RewardEntry entry in entries)
            {
                // Only Credits entries are kept, even though the minimum above was taken over
                // entries of every type.
                if(entry.RewardAmount >= minAmount && entry.RewardType == RewardType.Credits)
                {
                    chanceSum += entry.RewardChance;
                    goodRewardInputTierEntries.Add(entry);
                }
            }

            // rebalance the odds so that we have only these rewards as choices
            if (chanceSum > 0)
            {
                foreach (RewardEntry goodEntry in goodRewardInputTierEntries)
                {
                    goodEntry.RewardChance = goodEntry.RewardChance / chanceSum;
                }
            }

            return goodRewardInputTierEntries;
        }


        /// <summary>
        /// Cumulative-sum roll over the entries. Some winning entry types are replaced before
        /// return: ingredients are passed to ScratchCardService, ingredient sets are rolled again
        /// over per-ingredient entries, random card coins are resolved, and some charm or piece
        /// wins become charm id 0 or a whole charm.
        /// </summary>
        private RewardEntry GetRewardEntryFromRoll(User user, Game gameData, List<RewardEntry> rewardEntries, 
                                           bool isWinner, MersenneTwister random)
        {
            if (rewardEntries == null || rewardEntries.Count < 1)
            {
                return null;
            }
            //For safe measures we should check to see if the reward entry chances don't add up to 1. 
            //If they are equal to 0 then we might not want to display anything, or display something \
            //generic like a smaller amount of coins than the bet.
            int x = 0;
            // The cumulative chance of the entries walked so far; x is the index of the entry
            // being walked.
            double runningSum = 0;
            double runningTotal = 0;
            double currentChance = 0;

            // Total of all chances. It sets the range the roll is scaled to.
            for(int chanceIndex = 0; chanceIndex < rewardEntries.Count; chanceIndex++)
            {
                runningTotal += rewardEntries[chanceIndex].RewardChance;
            }
            currentChance = runningTotal;

            // The range is never below 1. When the chances sum to less, for example 0.3 + 0.2, a
            // roll of 0.7 passes every entry and the method returns null. The unused share acts as
            // an implicit "nothing".
            if (runningTotal < 1)
                runningTotal = 1;

            //Take the payout multiplier chances out of the roll range for non-winners
            if (!isWinner && runningTotal >= 1)
            {
                foreach (RewardEntry payoutEntry in rewardEntries)
                {

                    if (payoutEntry.RewardType == RewardType.PayoutMultiplier)
                    {
                        runningTotal -= payoutEntry.RewardChance;
                    }
                }
            }

            //Roll to see which reward the user earns
            double sum = 0;
            foreach (RewardEntry rewardEntry in rewardEntries)
            {
                sum += rewardEntry.RewardChance;
            }
            // Treats chances that add up to almost nothing as a broken table. Instead of rolling,
            // it picks the Credits entry with the smallest amount, or builds a one-credit entry
            // when the list has no Credits entries.
            if(sum < 0.0001)
            {
                //this way if entries are empty sort of, give user smallest amount of credits you can get from any card rewards, otherwise give them something wish amount
                long wantedCreditAmount = 100000000000000L;
                RewardEntry bestRewardEntry = null;
                foreach (RewardEntry creditEntry in rewardEntries)
                {
                    if(creditEntry.RewardType == RewardType.Credits)
                    {
                        if(creditEntry.RewardAmount < wantedCreditAmount)
                        {
                            bestRewardEntry = creditEntry;
                            wantedCreditAmount = creditEntry.RewardAmount;
                        }
                    }
                }

                if(bestRewardEntry != null)
                    return bestRewardEntry;
                else
                {
                    RewardEntry rewardEntry = new RewardEntry();
                    rewardEntry.RewardType = RewardType.Credits;
                    rewardEntry.RewardAmount = 1;
                    rewardEntry.RewardChance = 0.0001f;
                    return rewardEntry;
                }


            }

            // Scaling by runningTotal lets tables whose chances sum above 1 use their full weight
            // instead of cutting off at 1.
            double roll = random.NextDouble() * runningTotal;
            while (x < rewardEntries.Count)
            {
                if (!isWinner && rewardEntries[x].RewardType == RewardType.PayoutMultiplier)
                {
                    ++x;
                    continue;
                }
                
                if (rewardEntries[x].RewardType == RewardType.CharmPiece && rewardEntries[x].RewardType == RewardType.Charm && !gameData.UseCharms)
                {
                    ++x;
                    continue;
                }

                // An entry wins when the roll is at or below the running sum. Example: chances
                // 0.5, 0.3 and 0.2 with a roll of 0.6 give 0.5 (no) and then 0.8 (yes), so the
                // second entry wins.
                runningSum += rewardEntries[x].RewardChance;
                if (roll <= runningSum)
                {
                    // Ingredient wins are handed to
                    // ScratchCardService.RevertHighRollerAccessRecipeIngredients, and whatever it
                    // returns becomes the result.
                    if(rewardEntries[x].RewardType == RewardType.RecipeIngredient)
                    {
                        ScratchCardService scratchService = ServiceFactory.GetInstance<ScratchCardService>();
                        return scratchService.RevertHighRollerAccessRecipeIngredients(user, gameData, rewardEntries[x]);   
                    }
 
                    // Expands the set into one equal-chance entry per ingredient the user can
                    // still hold, then rolls again with the same isWinner flag. If no ingredient
                    // is eligible, that list is empty and this returns null.
                    if(rewardEntries[x].RewardType == RewardType.RecipeIngredientSet)
                        return GetRewardEntryFromRoll(user, gameData, CreateRecipeIngredientRewardEntries(gameData, user), isWinner, random); //bubbling up

                    // Resolves to one specific card charm and returns it without granting it; the
                    // roll's own entry is discarded.
                    if(rewardEntries[x].RewardType == RewardType.RandomCardCoin)
                        return RollRandomCardCoin(gameData, user, random);

                    // A user whose HasUserCollectedCoin check fails for charm id 0 gets a whole
                    // charm 0 instead of the rolled piece. Users who pass the check fall through
                    // to the checks below.
                    if(rewardEntries[x].RewardType == RewardType.CharmPiece)
                    {
                        if(!user.HasUserCollectedCoin(gameData, 0, true))
                        {
                            RewardEntry baseCharmRewardEntry = new RewardEntry {RewardType = RewardType.Charm, RewardAmount = 1, RewardItemId = 0};
                            return baseCharmRewardEntry;
                        }
                    }

                    // Rolled card-type charms the user has not collected turn into charm 0 only
                    // while the user also lacks charm 0. In every other case they fall through and
                    // are returned as rolled.
                    if(rewardEntries[x].RewardType == RewardType.Charm)
                    {
                        bool isCard = false;
                        if(gameData.Charms != null)
                        {
                            if(gameData.Charms.CharmsList != null)
                            {
                                Charm charm = gameData.Charms.GetCoinByID(rewardEntries[x].RewardItemId);
                                if(charm != null && charm.CharmType == CharmType.Card)
                                {
                                    isCard = true;
                                }
                            }    
                        }

                        if (isCard && !user.HasUserCollectedCoin(gameData, rewardEntries[x].RewardItemId, true))
                        {
                            int firstTierCardCharmId = gameData.GetFirstTierCardCharm(rewardEntries[x].RewardItemId);
                            
                            if (!user.HasUserCollectedCoin(gameData, 0, true))
                            {
                                RewardEntry baseCharmRewardEntry = new RewardEntry { RewardType = RewardType.Charm, RewardAmount = 1, RewardItemId = 0 };
                                return baseCharmRewardEntry;
                            }
                        }
                    }
                    
                    // A piece whose charm needs fewer than one piece is returned as a whole Charm.
                    // The change is made on a CopyUtils copy so the list entry itself stays a
                    // CharmPiece.
                    if (rewardEntries[x].RewardType == RewardType.CharmPiece)
                    {
                        Charm charm = gameData.GetCharmById(rewardEntries[x].RewardItemId);
                        if(charm != null && charm.PiecesToMakeCharm < 1)
                        {
                            RewardEntry charmRewardEntry =  CopyUtils.CopyObject<RewardEntry>(rewardEntries[x]);
                            charmRewardEntry.RewardType = RewardType.Charm;
                            return charmRewardEntry;
                        }
                    }
                        

                    // With charms turned off, charm and piece wins come back as null, which
                    // RollRewardEntry's mustWin loop treats as a miss and rolls again.
                    if(!gameData.UseCharms && (rewardEntries[x].RewardType == RewardType.Charm || rewardEntries[x].RewardType == RewardType.CharmPiece))
                        return null;

                    // Returns the list's own entry object, shared with the game data the list came
                    // from.
                    return rewardEntries[x];
                }

                ++x;
            }

            return null;
        }


        /// <summary>
        /// Equal-odds entries for the ingredients of the first recipe valid for this user. An
        /// ingredient qualifies only while the user holds fewer than MaxAllowedInInventory and it
        /// is not giftable. Example: four eligible ingredients each get a chance of 0.25. If none
        /// qualify, or no recipe is valid, an empty list is returned.
        /// </summary>
        private List<RewardEntry> CreateRecipeIngredientRewardEntries(Game gameData, User user)
        {
            List<RewardEntry> entries = new List<RewardEntry>();
            CraftingService craftingService = ServiceFactory.GetInstance<CraftingService>();
            Recipe validClaimableRecipe = gameData.Recipes.FirstOrDefault(x => craftingService.IsRecipeValid(x, user));
            if(validClaimableRecipe != null)
            {
                List<int> recipeIngredientIds = validClaimableRecipe.GetAllUniqueRecipeIngredientIds();
                List<int> eligibleToGiveToUserIngredients = new List<int>();
                for(int i = 0; i < recipeIngredientIds.Count; ++i)
                {
                    RecipeIngredient recipeIngredient = gameData.GetRecipeIngredient(recipeIngredientIds[i]);
                    if(user.GetRecipeIngredientCount(recipeIngredientIds[i]) < recipeIngredient.MaxAllowedInInventory && !recipeIngredient.IsGiftable)
                    {
                        eligibleToGiveToUserIngredients.Add(recipeIngredientIds[i]);
                    }   
                }

                // Computed before the loop; when the eligible list is empty the loop adds nothing,
                // so this value is never used.
                float evenOdds = 1f / eligibleToGiveToUserIngredients.Count;

                for(int i = 0; i < eligibleToGiveToUserIngredients.Count; ++i)
                {
                    RewardEntry rewardEntry = new RewardEntry
                    {
                        RewardAmount = 1, 
                        RewardItemId = eligibleToGiveToUserIngredients[i], 
                        RewardType = RewardType.RecipeIngredient, 
                        RewardChance = evenOdds
                    };
                    entries.Add(rewardEntry);
                }
            }
            return entries;
        }


        /// <summary>
        /// The user gets a run of bonus spots starting from the first one. One choice value decides
        /// how many spots are rolled, and each of those spots then rolls its own reward list.
        /// </summary>
        public List<RewardResult> ChooseBonusSpots(ScratchCardData card, List<BonusSpot> bonusSpots,
                                                   RewardEntry cardReward, User user, Game gameData, MersenneTwister random)
        {
            List<RewardResult> results = new List<RewardResult>();
            // With no spots configured, the only possible result is the mini game. It is given
            // when the user's played-card count equals the game's mini-game count and a card is
            // present; otherwise the method returns null rather than an empty list.
            if (bonusSpots == null || !(bonusSpots.Count > 0))
            {
                if (user.TotalScratchCardsPlayed == gameData.NumberOfCardsForMiniGame && card != null)
                {
                    return new List<RewardResult>
                    {
                        new RewardResult { MainRewardEntry = new RewardEntry { RewardAmount = 1, RewardType = RewardType.BonusMiniGame } },
                    };
                }

                return null;
            }

            // This flag is passed as isWinner to RollRewardEntry. PayoutMultiplier spot rewards
            // can therefore only come up when the card itself paid more than 1 credit.
            var isBigWin = false;
            if (cardReward != null &&
                cardReward.RewardType == RewardType.Credits &&
                cardReward.RewardAmount > 1)
            {
                isBigWin = true;
            }

            // Drawn before the mini-game check below, so the random sequence advances even when
            // the mini game replaces the spot rewards.
            float choice = random.NextFloat(0f, 1f);

            float runningChance = 0f;
            int index = 0;
            // index becomes the 1-based position of the first spot whose cumulative chance covers
            // the choice. Example: chances 0.5 and 0.3 with a choice of 0.6 give index 2, so both
            // spots roll. A choice of 0.9 matches no spot and leaves index 0, so no spot rolls.
            for (var bsc = 0; bsc < bonusSpots.Count; bsc++)
            {
                BonusSpot bonusSpotChoice = bonusSpots[bsc];
                runningChance += bonusSpotChoice.BonusSpotChance;
                if (choice <= runningChance)
                {
                    index = bsc + 1;
                    break;
                }
            }

            // The mini-game milestone overrides any spots chosen above, and the spot rewards are
            // not rolled.
            if (user != null && user.TotalScratchCardsPlayed == gameData.NumberOfCardsForMiniGame)
            {
                return new List<RewardResult>
                {
                    new RewardResult { MainRewardEntry = new RewardEntry { RewardAmount = 1, RewardType = RewardType.BonusMiniGame } },
                };
            }

            for (var forLoop = 0; forLoop < index; forLoop++)
            {
                // Spots whose roll returns null are left out, so the result can hold fewer items
                // than index.
                RewardEntry achieved = RollRewardEntry(bonusSpots[forLoop].BonusSpotRewards, user, gameData, random, isBigWin);
                if (achieved != null)
                {
                    results.Add(new RewardResult { MainRewardEntry = achieved });
                }
            }
            return results;
        }

        /// <summary>
        /// Grants everything a finished card earned, in a fixed order. TotalWon is built up from
        /// the card, bonus spot and follow-up credits before on-fire doubling is applied.
        /// Experience is summed from the card, slots and match values, then adjusted by the perk.
        /// Each RewardResult replaced on scratchCardRewardData holds what GiveReward actually
        /// granted.
        /// </summary>
        public void GiveAllCardRewards(User user, Game gameData, Perk activePerk, ScratchCardRewardData scratchCardRewardData, MersenneTwister random, ScratchSummary scratchSummary)
        {
            long totalXP = 0L;
            // TotalCardRolledExp is recorded from rolled and slots experience only; match
            // experience and perk changes are added later and show up only in TotalExp.
            for (int index = 0; index < scratchCardRewardData.CardRolledExp.Count; index++)
            {
                totalXP += scratchCardRewardData.CardRolledExp[index];
            }
            totalXP += scratchCardRewardData.SlotsExp;
            scratchCardRewardData.TotalCardRolledExp = (int)totalXP;

            // GiveReward has already credited the user; TotalWon only tracks the amount for
            // display and for the doubling step below.
            if (scratchCardRewardData.CardReward != null)
            {
                this.GiveReward(user, gameData, scratchCardRewardData.CardReward, scratchCardRewardData, random, scratchSummary);
                if(scratchCardRewardData.CardReward.RewardType == RewardType.Credits)
                    scratchCardRewardData.TotalWon += scratchCardRewardData.CardReward.RewardAmount;
            }
            
            //Distribute the bonus spot rewards to the user
            if (scratchCardRewardData.BonusSpotRewards != null)
            {
                // Blackjack card types pay only the first bonus spot, together with one follow-up
                // reward.
                if ((scratchCardRewardData.CardType == CardTypes.BlackjackJokers ||
                    scratchCardRewardData.CardType == CardTypes.BlackjackRoyale) && scratchCardRewardData.BonusSpotRewards.Count > 0)
                {
                    RewardResult jokerResult = this.GiveReward(user, gameData, scratchCardRewardData.BonusSpotRewards[0].MainRewardEntry, scratchCardRewardData, random, null);
                    if (scratchCardRewardData.BonusSpotRewards[0].MainRewardEntry.RewardType == RewardType.Credits)
                        scratchCardRewardData.TotalWon += scratchCardRewardData.BonusSpotRewards[0].MainRewardEntry.RewardAmount;

                    // Prefers the follow-up produced by giving the main entry. If there is none,
                    // it gives the ResultingRewardEntry already stored on the spot. Either way
                    // IsChestWinner is set, and for pieces the spot's momento is taken from the
                    // follow-up grant.
                    if (jokerResult.ResultingRewardEntry != null)
                    {
                        scratchCardRewardData.IsChestWinner = true;
                        var result = GiveReward(user, gameData, jokerResult.ResultingRewardEntry, scratchCardRewardData, random, null);
                        if (jokerResult.ResultingRewardEntry.RewardType == RewardType.CharmPiece)
                            scratchCardRewardData.BonusSpotRewards[0].UserMomento = result.UserMomento;
                    }
                    else if(scratchCardRewardData.BonusSpotRewards[0].ResultingRewardEntry != null)
                    {
                        scratchCardRewardData.IsChestWinner = true;
                        var result = GiveReward(user, gameData, scratchCardRewardData.BonusSpotRewards[0].ResultingRewardEntry, scratchCardRewardData, random, null);
                        if (scratchCardRewardData.BonusSpotRewards[0].ResultingRewardEntry.RewardType == RewardType.CharmPiece)
                            scratchCardRewardData.BonusSpotRewards[0].UserMomento = result.UserMomento;
                    }
                }
                else
                {
                    for (var index = 0; index < scratchCardRewardData.BonusSpotRewards.Count; index++)
                    {
                        if (scratchCardRewardData.BonusSpotRewards[index].MainRewardEntry != null)
                        {
                            // The spot is replaced by GiveReward's result. Its MainRewardEntry is
                            // then what was actually granted, for example a converted charm, and
                            // the payout-multiplier scan at the end reads that replaced entry.
                            scratchCardRewardData.BonusSpotRewards[index] = GiveReward(user, gameData, scratchCardRewardData.BonusSpotRewards[index].MainRewardEntry, scratchCardRewardData, random, null);
                            if (scratchCardRewardData.BonusSpotRewards[index].MainRewardEntry.RewardType == RewardType.Credits)
                                scratchCardRewardData.TotalWon += scratchCardRewardData.BonusSpotRewards[index].MainRewardEntry.RewardAmount;

                            if (scratchCardRewardData.BonusSpotRewards[index].ResultingRewardEntry != null)
                            {
                                var result = GiveReward(user, gameData, scratchCardRewardData.BonusSpotRewards[index].ResultingRewardEntry, scratchCardRewardData, random, null);
                                if (scratchCardRewardData.BonusSpotRewards[index].ResultingRewardEntry.RewardType == RewardType.Credits)
                                    scratchCardRewardData.TotalWon += scratchCardRewardData.BonusSpotRewards[index].ResultingRewardEntry.RewardAmount;

                                if (scratchCardRewardData.BonusSpotRewards[index].ResultingRewardEntry.RewardType == RewardType.CharmPiece)
                                    scratchCardRewardData.BonusSpotRewards[index].UserMomento = result.UserMomento;

                                // IsChestWinner is set only when a ChestProgress grant opened a
                                // chest, which is shown by the presence of a ResultingRewardEntry.
                                if (scratchCardRewardData.BonusSpotRewards[index].MainRewardEntry.RewardType == RewardType.ChestProgress)
                                    scratchCardRewardData.IsChestWinner = true;
                            }
                        }
                    }
                }

                //Distribute the mini game rewards
                if (scratchCardRewardData.BonusGameResult != null)
                {
                    // Mini-game credits are paid through the overload without card context and are
                    // not added to TotalWon, so on-fire doubling and the summary's Credits leave
                    // them out.
                    long creditsReward = scratchCardRewardData.BonusGameResult.GetCreditsReward();
                    if (creditsReward > 0)
                    {
                        this.GiveReward(user, gameData, new RewardEntry { RewardType = RewardType.Credits, RewardAmount = creditsReward }, random);
                    }

                    // Credits, already paid above, and every type that
                    // BonusGameService.GetTypesToAlwaysCheck returns are skipped here.
                    RewardType[] restrictedBonusGameTypes = BonusGameService.GetTypesToAlwaysCheck();
                    List<RewardEntry> bonusGameRewards = scratchCardRewardData.BonusGameResult.GetAllRewards();
                    foreach (RewardEntry bonusGameReward in bonusGameRewards)
                    {
                        if (bonusGameReward.RewardType == RewardType.Credits)
                            continue;

                        bool shouldSkip = false;
                        if (restrictedBonusGameTypes != null)
                        {
                            foreach (RewardType restrictedType in restrictedBonusGameTypes)
                            {
                                if (restrictedType == bonusGameReward.RewardType)
                                {
                                    shouldSkip = true;
                                    break;
                                }
                            }
                        }

                        if (shouldSkip)
                            continue;

                        // Uses the overload without card context, so a MysteryBox is resolved from
                        // the game's mystery boxes by id. Its follow-up is then given with this
                        // card's context.
                        var resultingResult = GiveReward(user, gameData, bonusGameReward, random);
                        if (resultingResult != null && resultingResult.ResultingRewardEntry != null)
                            this.GiveReward(user, gameData, resultingResult.ResultingRewardEntry, scratchCardRewardData, random);
                    }
                }
            }

            // Match experience joins the total before the perk, so a multiplier perk scales it as
            // well. Example: a total of 200 with m_Value 1.5 becomes 300 and PerkMultiplierXp
            // records 100. An additive perk adds m_Value cut to an int.
            totalXP += (long)scratchCardRewardData.MatchExp;
            if (activePerk != null)
            { 
                if (activePerk.m_Type == Perk.PerkType.MultiplierExperience)
                {
                    long baseXP = totalXP;
                    totalXP = (int)Math.Round(activePerk.m_Value * totalXP);
                    scratchCardRewardData.PerkMultiplierXp = (int)(totalXP - baseXP);
                }
                else if (activePerk.m_Type == Perk.PerkType.AdditiveExperienceBonus)
                {
                    totalXP += (int)activePerk.m_Value;
                }
            }
            
            //Distribute the loot rewards
            if (scratchCardRewardData.CardLoot != null && scratchCardRewardData.CardLoot.MainRewardEntry != null && scratchCardRewardData.CardLoot.MainRewardEntry.RewardType != RewardType.CollectionSetItem)
            {
                scratchCardRewardData.CardLoot = this.GiveReward(user, gameData, scratchCardRewardData.CardLoot.MainRewardEntry, scratchCardRewardData, random, scratchSummary);
                if (scratchCardRewardData.CardLoot.ResultingRewardEntry != null)
                {
                    var result = GiveReward(user, gameData, scratchCardRewardData.CardLoot.ResultingRewardEntry, scratchCardRewardData, random, scratchSummary);
                    if (scratchCardRewardData.CardLoot.ResultingRewardEntry.RewardType == RewardType.CharmPiece)
                        scratchCardRewardData.CardLoot.UserMomento = result.UserMomento;
                }
            }
            //Distribute the jackpot rewards
            if (scratchCardRewardData.WinningJackpotReward != null && scratchCardRewardData.WinningJackpotReward.Reward != null && scratchCardRewardData.WinningJackpotReward.Reward.RewardType != RewardType.ProgressiveJackpot)
            {
                var result = this.GiveReward(user, gameData, scratchCardRewardData.WinningJackpotReward.Reward, scratchCardRewardData, random, scratchSummary);
                // Stores the before and after user snapshots that the grant produced for this
                // reward.
                scratchCardRewardData.WinningJackpotReward.PriorUserMomento = result.PriorUserMomento;
                scratchCardRewardData.WinningJackpotReward.UserMomento = result.UserMomento;
            }
            
            // The wheel reward is given whatever its type, and its result must not be null because
            // both momentos are read from it.
            if(scratchCardRewardData.WinningSlotsWheelReward != null)
            {
                var result = this.GiveReward(user, gameData, scratchCardRewardData.WinningSlotsWheelReward.Reward, scratchCardRewardData, random, scratchSummary);
                scratchCardRewardData.WinningSlotsWheelReward.PriorUserMomento = result.PriorUserMomento;
                scratchCardRewardData.WinningSlotsWheelReward.UserMomento = result.UserMomento;
            }
            if(scratchCardRewardData.ExtraItems != null)
            {
                foreach(RewardEntry entry in scratchCardRewardData.ExtraItems)
                {
                    // No card context is used, and the returned RewardResult is discarded, so a
                    // follow-up such as a mystery-box roll is not granted for extra items.
                    this.GiveReward(user, gameData, entry, random);
                }
            }

            if(scratchCardRewardData.PerkReward != null)
            {
                if(scratchCardRewardData.PerkReward.MainRewardEntry != null)
                {
                    scratchCardRewardData.PerkReward = GiveReward(user, gameData, scratchCardRewardData.PerkReward.MainRewardEntry, scratchCardRewardData, random);
                    if(scratchCardRewardData.PerkReward.ResultingRewardEntry != null)
                    {
                        var result = GiveReward(user, gameData, scratchCardRewardData.PerkReward.ResultingRewardEntry, scratchCardRewardData, random);
                        if (scratchCardRewardData.PerkReward.ResultingRewardEntry.RewardType == RewardType.CharmPiece)
                            scratchCardRewardData.PerkReward.UserMomento = result.UserMomento;
                    }
                }
            }

            if (scratchCardRewardData.CollectionSetRewardResult != null)
            {
                if (scratchCardRewardData.CollectionSetRewardResult.MainRewardEntry != null)
                {
                    // The main entry's result replaces the stored one. Each entry in its
                    // ResultingRewardList, for example the rewards of a completed set, is then
                    // granted and replaced by its own result.
                    scratchCardRewardData.CollectionSetRewardResult = GiveReward(user, gameData, scratchCardRewardData.CollectionSetRewardResult.MainRewardEntry, scratchCardRewardData, random);
                    if (scratchCardRewardData.CollectionSetRewardResult.ResultingRewardList != null)
                    {
                        for (var rewIndex = 0; rewIndex < scratchCardRewardData.CollectionSetRewardResult.ResultingRewardList.Count; rewIndex++)
                        {
                            if (scratchCardRewardData.CollectionSetRewardResult.ResultingRewardList[rewIndex] != null &&
                                scratchCardRewardData.CollectionSetRewardResult.ResultingRewardList[rewIndex].MainRewardEntry != null)
                                scratchCardRewardData.CollectionSetRewardResult.ResultingRewardList[rewIndex] = GiveReward(user, gameData, scratchCardRewardData.CollectionSetRewardResult.ResultingRewardList[rewIndex].MainRewardEntry, scratchCardRewardData, random);
                        }
                    }
                }
            }

            // The final experience total, including perk changes, goes to the card data, the user
            // and the summary alike.
            scratchCardRewardData.TotalExp = (int)totalXP;
            user.PlayerExperience += totalXP;
            if(scratchSummary != null)
                scratchSummary.TotalExp += totalXP;

            // Built the same way as the key that BonusOnFireXCards increments in GiveReward, for
            // example "Poker" and tier 3 give "Poker3". Charges earned on one tier therefore apply
            // only to that type and tier.
            var key = string.Concat(scratchCardRewardData.CardType.ToString(), scratchCardRewardData.CardTier);
            if (user.PlayerCardsOnFire == null)
                user.PlayerCardsOnFire = new Dictionary<string, int>();

            // Each card played spends one charge, whatever the card won.
            if (user.PlayerCardsOnFire.ContainsKey(key) && user.PlayerCardsOnFire[key] > 0)
            {
                scratchCardRewardData.IsCardOnFire = true;
                user.PlayerCardsOnFire[key]--;
            }

            // Doubles everything counted in TotalWon so far by crediting the same amount again.
            // Example: TotalWon 50 credits another 50 and reports 100. It applies only when the
            // card reward itself is Credits.
            if (scratchCardRewardData.IsCardOnFire &&
                scratchCardRewardData.CardReward != null
                && scratchCardRewardData.CardReward.RewardType == RewardType.Credits)
            {
                user.AddCredits(scratchCardRewardData.TotalWon);
                scratchCardRewardData.TotalWon *= 2;
            }

            // Multipliers stack by product, and any amount below 2 counts as 2. Because the card
            // amount was already paid once, only the extra is credited. Example: card 100 with
            // multipliers 3 and 2 gives a product of 6, so 500 more credits. That extra is not
            // added to TotalWon.
            if (scratchCardRewardData.CardReward != null
                && scratchCardRewardData.CardReward.RewardType == RewardType.Credits
                && scratchCardRewardData.CardReward.RewardAmount > 1)
            {
                long payoutMultiplier = 1L;
                if (scratchCardRewardData.BonusSpotRewards != null)
                {
                    for (var index = 0; index < scratchCardRewardData.BonusSpotRewards.Count; index++)
                    {
                        RewardResult bsResult = scratchCardRewardData.BonusSpotRewards[index];
                        if (bsResult.MainRewardEntry.RewardType == RewardType.PayoutMultiplier)
                        {
                            payoutMultiplier *= Math.Max(2, bsResult.MainRewardEntry.RewardAmount);
                        }
                    }

                    if (payoutMultiplier > 1)
                    {
                        long newCreditsAmount = scratchCardRewardData.CardReward.RewardAmount *
                                                (payoutMultiplier - 1);
                        this.GiveReward(user, gameData, new RewardEntry()
                        {
                            RewardType = RewardType.Credits,
                            RewardAmount = newCreditsAmount
                        }, random);
                    }
                }
            }
            // Summary credits take TotalWon after doubling, so mini-game and multiplier credits
            // are not included here.
            if (scratchSummary != null)
                scratchSummary.Credits += scratchCardRewardData.TotalWon;
        }

        /// <summary>
        /// Pays the user's current pool for this card and then closes and resets the status,
        /// calling Complete before Reset. Without a status the fixed amount is returned but not
        /// credited to the user.
        /// </summary>
        public long GiveProgressiveJackpot(ScratchCardData card, User user, Game game)
        {
            long totalWon = 0;
            ProgressiveJackpotStatus status = user.GetProgressiveJackpotStatus(card);
            if (status != null)
            {
                totalWon = ServiceFactory.GetInstance<ProgressiveJackpotService>().
                    GetCurrentJackpotAmount(status.ProgressiveJackpotId, user, game);
                user.AddCredits(totalWon);

                // Put the pool reward back to 0
                status.Complete();
                status.Reset();
            }
            else
            {
                totalWon = 10000000L;
            }

            return totalWon;
        }

        /// <summary>
        /// Adds the charm only when User.ConsumePiecesForCharm reports true for this piece. An
        /// unknown piece id, a missing CharmPieces table or a charm missing from CharmsList grants
        /// nothing.
        /// </summary>
        private void TryCombineCharm(int charmPieceId, User user, Game gameData)
        {
            if(gameData.CharmPieces != null)
            {
                CharmPiece charmPiece = gameData.CharmPieces.GetCoinPiece(charmPieceId);
                if(charmPiece != null)
                {
                    // The result decides the combine; whatever the call does to the user's pieces
                    // happens before the charm lookup.
                    bool canCombineToCharm = user.ConsumePiecesForCharm(charmPiece);
                    //if the user can combine from the pieces, add the coin to their collection
                    if(canCombineToCharm)
                    {
                        Charm charm = gameData.Charms.CharmsList.Find(x => x.CharmId == charmPiece.CharmId);
                        if(charm != null)
                        {
                            user.AddToCharms(charmPiece.CharmId, charm.CharmGroupId, 1, charm.ReplaceCharmId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unpacks the card context from the reward data, including ExtraWinRolls. The Tiki chest
        /// branch of the main overload needs that list to total its credits.
        /// </summary>
        public RewardResult GiveReward(User user, Game gameData, RewardEntry rewardItem, ScratchCardRewardData rewardData, MersenneTwister random, ScratchSummary scratchSummary = null)
        {
            return this.GiveReward(user, gameData, rewardItem, rewardData.CardType, rewardData.CardTier, rewardData.SlotsDatabaseId, rewardData.IsCosmic, random, rewardData.ExtraWinRolls, scratchSummary);
        }

        /// <summary>
        /// Any null argument returns null, unlike the main overload, which returns an empty result
        /// for a null item.
        /// </summary>
        public RewardResult GiveReward(User user, Game gameData, RewardEntry rewardItem, MersenneTwister random, bool forceGiveRewardedCharm = false)
        {
            if (user == null || gameData == null || rewardItem == null || random == null)
                return null;

            //Mystery box is an aggregate reward type
            if (rewardItem.RewardType == RewardType.MysteryBox)
            {
                // A MysteryBox is resolved here against the game's mystery-box table by id rather
                // than the card's list. The box is not granted: the rolled reward is returned as
                // ResultingRewardEntry for the caller to grant. A missing box or a null roll
                // returns null.
                MysteryBoxReward mystery = gameData.GetMysterBoxRewardById(rewardItem.RewardItemId);
                if (mystery != null)
                {
                    // Default flags mean non-winner, so PayoutMultiplier entries in the box are
                    // excluded from the roll.
                    RewardEntry mysteryReward = RollRewardEntry(mystery.Rewards, user, gameData, random);
                    if (mysteryReward != null)
                    {
                        return new RewardResult { MainRewardEntry = rewardItem, ResultingRewardEntry = mysteryReward };
                    }
                }
                return null;
            }

            // Everything except MysteryBox is granted with no card context: CardTypes.Unknown,
            // tier 1, slots id 0 and not cosmic. Card-keyed rewards such as on-fire charges or
            // gems are then stored under that neutral key.
            return this.GiveReward(user, gameData, rewardItem, CardTypes.Unknown, 1, 0, false, random, null, null, forceGiveRewardedCharm);
        }

        public RewardResult GiveRewardTicket(User user, Game gameData, RewardTicket ticket, RewardEntry rewardItem, MersenneTwister random)
        {
            // Build a reward entry from the ticket
            RewardEntry rewardEntry = new RewardEntry
                                          {
                                              RewardAmount = ticket.RewardAmount,
                                              RewardChance = 1,
                                              RewardType = ticket.RewardType,
                                              RewardItemId = ticket.RewardId
                                          };
            // Goes through the overload without card context, so ticket mystery boxes are resolved
            // from the game's table.
            return GiveReward(user, gameData, rewardEntry, random);
        }


        public RewardResult GiveReward(User user, Game gameData, RewardEntry rewardItem, CardTypes cardType, int cardTier, int slotsDatabaseId, bool isCosmic, MersenneTwister random, 
            IList<RewardEntry> extraWinRolls = null, ScratchSummary scratchSummary = null, bool forceGiveRewardedCharm = false, DateTime? currentTime = null)
        {
            // Returns an empty result rather than null, so callers that read fields of the result
            // do not fail on a null item.
            if (rewardItem == null)
                return new RewardResult();

            // Snapshot taken before any change; the charm branch returns it as PriorUserMomento.
            var userMomento = new UserMomento(gameData, user);
            var scratchService = ServiceFactory.GetInstance<ScratchCardService>();
            // Same key shape as the on-fire lookup in GiveAllCardRewards, for example "Poker3";
            // the two gem keys come from ScaleCardService for the same type and tier.
            string normalTierCardKey = cardType.ToString() + cardTier;
            string gemBetTotalKey = ScaleCardService.GetGemBetTotalId(cardType, cardTier, 0); //main card state
            string gemQuantityKey = ScaleCardService.GetGemQuantityId(cardType, cardTier, 0); //main card state

            //random card coin is where you buy a card and one of their coins are awarded
            if (rewardItem.RewardType == RewardType.RandomCardCoin)
            {
                var cardCoins = BuildRandomCardList(gameData, user);
                var rewardEntryCoinIndex = random.Next(0, cardCoins.Count - 1);
                var rewardCoin = cardCoins[rewardEntryCoinIndex];
                rewardItem = new RewardEntry { ChestOneTimeReward = false, RewardAmount = 1, RewardItemId = rewardCoin.CharmId, RewardType = RewardType.Charm, RewardChance = 1 };
            }

            //keep track of this earned charm on a card, and use it to determine if the card has charm
            //the bigger the better, and then give a reward based on it
            if(rewardItem.RewardType == RewardType.Charm && gameData.UseCharms)
            {
                bool isCard = false;
                bool collectablePiece = false;
                if(gameData.Charms != null)
                {
                    Charm reward = gameData.Charms.GetCoinByID(rewardItem.RewardItemId);
                    if(reward != null && reward.CharmType == CharmType.Card)
                    {
                        isCard = true;
                    }
                    if(reward != null && reward.PiecesToMakeCharm > 0)
                    {
                        collectablePiece = true;
                    }
                }

                // The rolled charm is granted whole when it needs no pieces or is not in the
                // table, when the user already has it, when forceGiveRewardedCharm is set, or when
                // the entry has AwardOnWinOnly. In all other cases it is converted below.
                if((!collectablePiece || user.HasUserCollectedCoin(gameData, rewardItem.RewardItemId, true)) 
                    || forceGiveRewardedCharm || rewardItem.AwardOnWinOnly) 
                {
                    if(gameData.Charms.CharmsList != null)
                    {
                        Charm charm = gameData.Charms.CharmsList.Find(x => x.CharmId == rewardItem.RewardItemId);
                        if (charm != null)
                        {
                            user.AddToCharms(rewardItem.RewardItemId, charm.CharmGroupId, 1, charm.ReplaceCharmId);
                            if(scratchSummary != null)
                            {
                                // The summary counts whole charms by rolled id.
                                if(scratchSummary.Charms.ContainsKey(rewardItem.RewardItemId))
                                    scratchSummary.Charms[rewardItem.RewardItemId]++;
                                else
                                    scratchSummary.Charms[rewardItem.RewardItemId] = 1;
                            }
                            
                        }   
                    }

                    return new RewardResult
                        { 
                            MainRewardEntry = rewardItem,
                            UserMomento = new UserMomento(gameData, user), 
                            PriorUserMomento = userMomento
                        };
                }

                    //take whatever charm they roll for charm, and give them the tier 1 version of it or base charm if it's the card tier of 1
                    RewardEntry newRewardItem;

                    // A card-type charm goes to a user who lacks charm 0 as a whole charm 0. Any
                    // other charm needing pieces becomes a CharmPiece of the charm id that
                    // GetFirstTierCardCharm returns.
                    if (gameData.UseCharms && isCard && !user.HasUserCollectedCoin(gameData, 0, true))
                    {
                        newRewardItem = new RewardEntry
                        { 
                            Id = 0, 
                            RewardItemId = 0, 
                            RewardAmount = rewardItem.RewardAmount,
                            RewardChance = rewardItem.RewardChance, 
                            RewardType = RewardType.Charm
                        };
                    }
                    else
                    {
                        int firstTierCardCharmId = gameData.GetFirstTierCardCharm(rewardItem.RewardItemId);
                        newRewardItem = new RewardEntry
                        { 
                            Id = 0, 
                            RewardItemId = firstTierCardCharmId, 
                            RewardAmount = rewardItem.RewardAmount,
                            RewardChance = rewardItem.RewardChance, 
                            RewardType = RewardType.CharmPiece
                        };
                    }

                // Exactly one charm or one piece is added; the entry's RewardAmount is carried on
                // the result but not applied.
                if (gameData.UseCharms)
                {
                    if (newRewardItem.RewardType == RewardType.Charm)
                    {
                        Charm charm = gameData.Charms.CharmsList.Find(x => x.CharmId == newRewardItem.RewardItemId);
                        if (charm != null)
                        {
                            user.AddToCharms(newRewardItem.RewardItemId, charm.CharmGroupId, 1, charm.ReplaceCharmId);
                        }
                    }
                    else
                        user.AddToCharmPieces(newRewardItem.RewardItemId, 1);
                }

                // Pieces are counted in the summary under the originally rolled id, even when the
                // grant went to a different id. The starting count is recorded only on the first
                // sighting of that id in the summary.
                if (gameData.UseCharms && scratchSummary != null)
                {
                    if (scratchSummary.CharmPieces.ContainsKey(rewardItem.RewardItemId))
                        scratchSummary.CharmPieces[rewardItem.RewardItemId]++;
                    else
                    {
                        scratchSummary.CharmPieces[rewardItem.RewardItemId] = 1;
                        if (user.PlayerCoinPieces.ContainsKey(rewardItem.RewardItemId))
                            scratchSummary.StartingCharmPiecesNumber[rewardItem.RewardItemId] = user.PlayerCoinPieces[rewardItem.RewardItemId];
                        else
                            scratchSummary.StartingCharmPiecesNumber[rewardItem.RewardItemId] = 0;
                    }
                }

                // Taken after the piece is added but before the combine attempt.
                var userMomento2 = new UserMomento(gameData, user);

                // Read before TryCombineCharm. ShouldShowCharmPieceCombine is set only when that
                // combine changes the charm from not collected to collected.
                bool wasCollected = user.HasUserCollectedCoin(gameData, newRewardItem.RewardItemId, true);
                if (gameData.Charms.CharmsList != null)
                    TryCombineCharm(newRewardItem.RewardItemId, user, gameData);

                if (scratchSummary != null && !wasCollected && user.HasUserCollectedCoin(gameData, newRewardItem.RewardItemId, true))
                    scratchSummary.ShouldShowCharmPieceCombine = true;
                // Returns the converted entry, so callers see what was actually granted rather
                // than the rolled charm.
                return new RewardResult
                {
                    MainRewardEntry = newRewardItem,
                    UserMomento = userMomento2,
                    PriorUserMomento = userMomento
                };
            }

            //keep track of this earned charm on a card, and use it to determine if the card has charm
            //the bigger the better, and then give a reward based on it
            if(rewardItem.RewardType == RewardType.CharmPiece && gameData.UseCharms)
            {
                RewardEntry newRewardItem = null;
                //if they haven't collected the base charm then award base charm pieces to the user instead of the rolled charm piece
                if(!user.HasUserCollectedCoin(gameData, 0, true))
                {
                    newRewardItem = new RewardEntry
                    { 
                        Id = 0, 
                        RewardItemId = 0, 
                        RewardAmount = rewardItem.RewardAmount,
                        RewardChance = rewardItem.RewardChance, 
                        RewardType = RewardType.Charm
                    };
                    
                }

                int pieceIdToAwardTo = rewardItem.RewardItemId;
                if(newRewardItem != null)
                    pieceIdToAwardTo = newRewardItem.RewardItemId;

                // Always one piece, whatever RewardAmount says.
                user.AddToCharmPieces(pieceIdToAwardTo, 1);
                if(scratchSummary != null)
                {
                    // Counted under the rolled id, the same as in the Charm branch.
                    if(scratchSummary.CharmPieces.ContainsKey(rewardItem.RewardItemId))
                        scratchSummary.CharmPieces[rewardItem.RewardItemId]++;
                    else
                        scratchSummary.CharmPieces[rewardItem.RewardItemId] = 1;
                }
          
                UserMomento userMomento2 = new UserMomento(gameData, user);


                bool wasCollected = user.HasUserCollectedCoin(gameData, pieceIdToAwardTo, true);
                if(gameData.Charms.CharmsList != null)
                    TryCombineCharm(pieceIdToAwardTo, user, gameData);

                // The combine flag is raised only for redirected pieces that complete charm 0.
                if(scratchSummary != null && !wasCollected && newRewardItem != null && user.HasUserCollectedCoin(gameData, newRewardItem.RewardItemId, true))
                    scratchSummary.ShouldShowCharmPieceCombine = true;

                // Unlike the Charm branch, no PriorUserMomento is returned here.
                if(newRewardItem == null)
                    return new RewardResult
                       {
                           MainRewardEntry = rewardItem,
                           UserMomento = userMomento2
                       };
                else
                    return new RewardResult
                        {
                            MainRewardEntry = newRewardItem,
                            UserMomento = userMomento2
                        };
            }

            //More reward types can be applied here
            if (rewardItem.RewardType == RewardType.Credits)
            {
                user.AddCredits(rewardItem.RewardAmount);
            }
            else if (rewardItem.RewardType == RewardType.Tokens)
            {
            }
            else if (rewardItem.RewardType == RewardType.Experience)
            {
                user.PlayerExperience += rewardItem.RewardAmount;
            }
            else if (rewardItem.RewardType == RewardType.CardUnlock)
            {
                // RewardItemId carries the CardTypes value to unlock.
                user.UnlockCard((CardTypes)rewardItem.RewardItemId);
            }
            else if (rewardItem.RewardType == RewardType.BonusOnFireXCards)
            {
                if (string.IsNullOrEmpty(normalTierCardKey))
                    return null;

                if (user.PlayerCardsOnFire == null)
                    user.PlayerCardsOnFire = new Dictionary<string, int>();

                // Adds on-fire charges for this type and tier; GiveAllCardRewards spends one each
                // time a card with the same key is played. The amount is cut to an int.
                if (user.PlayerCardsOnFire.ContainsKey(normalTierCardKey))
                    user.PlayerCardsOnFire[normalTierCardKey] += (int)rewardItem.RewardAmount;
                else
                    user.PlayerCardsOnFire[normalTierCardKey] = (int)rewardItem.RewardAmount;
            }
            else if (rewardItem.RewardType == RewardType.ChestLoss)
            {
                if (string.IsNullOrEmpty(gemQuantityKey))
                    return null;

                if (user.CardGems == null)
                    user.CardGems = new Dictionary<string, long>();

                // Tiki cards lose all gems and their bet total. Other cards lose RewardAmount
                // gems, floored at zero, for example 3 gems minus 5 leaves 0. A key that does not
                // exist yet is left untouched.
                if (cardType == CardTypes.Tiki || cardType == CardTypes.HRTiki)
                {
                    if (user.CardGems.ContainsKey(gemQuantityKey))
                        user.CardGems[gemQuantityKey] = 0;
                    if (user.CardGems.ContainsKey(gemBetTotalKey))
                        user.CardGems[gemBetTotalKey] = 0;
                }
                else
                {
                    if (user.CardGems.ContainsKey(gemQuantityKey))
                    {
                        long myGems = user.CardGems[gemQuantityKey];
                        myGems -= (int)rewardItem.RewardAmount;

                        if (myGems < 0)
                            myGems = 0;

                        user.CardGems[gemQuantityKey] = myGems;
                    }
                }
            }
            else if (rewardItem.RewardType == RewardType.ChestProgress)
            {
                if (user.CardGems == null)
                    user.CardGems = new Dictionary<string, long>();

                if (user.CardGems == null)
                    user.CardGems = new Dictionary<string, long>();

                // Both counters start at zero the first time this card's chest progresses.
                if (!user.CardGems.ContainsKey(gemBetTotalKey))
                {
                    user.CardGems[gemBetTotalKey] = 0;
                }
                if (!user.CardGems.ContainsKey(gemQuantityKey))
                {
                    user.CardGems[gemQuantityKey] = 0;
                }

                user.CardGems[gemQuantityKey] += (int)rewardItem.RewardAmount;

                // Looks up the card from the passed context. With no card, gems are counted but
                // the bet total is not increased and the chest never opens.
                ScratchCardData card = scratchService.GetCard(user, gameData, cardType, cardTier, slotsDatabaseId, isCosmic, random);
                if (card != null)
                {
                    user.CardGems[gemBetTotalKey] += card.CardCost;
                    // Opening keeps the extra gems. Example: 4 gems plus 2 is 6; with an unlock
                    // amount of 5 the chest opens and 1 gem carries over.
                    if (user.CardGems[gemQuantityKey] >= card.ChestUnlockAmount)
                    {
                        user.CardGems[gemQuantityKey] -= card.ChestUnlockAmount;

                        // Tiki chests pay the sum of the Credits entries in extraWinRolls, which
                        // is 0 when there are none. The credits are returned as a follow-up for
                        // the caller to grant, not added here.
                        if (cardType == CardTypes.Tiki || cardType == CardTypes.HRTiki)
                        {
                            user.CardGems[gemBetTotalKey] = 0; //no need to keep counting forever - reset

                            long extraCreditsWonFromTiki = 0;
                            if (extraWinRolls != null)
                            {
                                foreach (RewardEntry wonItem in extraWinRolls)
                                {
                                    if (wonItem.RewardType == RewardType.Credits)
                                    {
                                        extraCreditsWonFromTiki += wonItem.RewardAmount;
                                    }
                                }
                            }
                            RewardEntry realRewardEntry = new RewardEntry { RewardAmount = extraCreditsWonFromTiki, RewardType = RewardType.Credits };
                            return new RewardResult
                            {
                                MainRewardEntry = rewardItem,
                                ResultingRewardEntry = realRewardEntry
                            };
                        }
                        else if (cardType == CardTypes.TicTacToe || cardType == CardTypes.TicTacTwilight ||
                                  cardType == CardTypes.Poker ||    cardType == CardTypes.HRPoker ||
                                 cardType == CardTypes.DeepSea ||   cardType == CardTypes.HRDeepSea)
                        {
                            // The chest reward is rolled from the card's ChestRewards and logged
                            // in the summary. A null roll falls through to the plain result after
                            // the gems have already been spent.
                            if (card != null)
                            {
                                RewardEntry chestReward = RollRewardEntry(card.ChestRewards, user, gameData,
                                                                      random);
                                if (chestReward != null)
                                {
                                    var result =  new RewardResult
                                    {
                                        MainRewardEntry = rewardItem,
                                        ResultingRewardEntry = chestReward
                                    };
                                    if (scratchSummary != null)
                                        scratchSummary.ChestWins.Add(result);
                                    return result;
                                }
                            }
                        }
                        else if (cardType == CardTypes.FruityFortunes || cardType == CardTypes.DiamondDreams)
                        {
                            // mustWin keeps rolling the good tiers, as a winner, until one comes
                            // back. The amount is carried under ChestIsFull, not Credits, so the
                            // Credits branch does not pay it when the caller grants this entry.
                            RewardEntry chestReward = RollRewardEntry(card.GoodRewardTiers, user, gameData, random,
                                                                      true, true);
                            if (chestReward != null)
                            {
                                RewardResult realReward = new RewardResult
                                {
                                    MainRewardEntry = rewardItem,
                                    ResultingRewardEntry = new RewardEntry { RewardType = RewardType.ChestIsFull, RewardAmount = chestReward.RewardAmount }
                                };
                                return realReward;
                            }
                        }
                        else
                        {
                            // Other cards pay back a share of everything bet since the last
                            // opening and reset that total. Example: a bet total of 2000 with
                            // ChestGemRTP 0.5 pays 1000 credits as the follow-up.
                            long creditValue = user.CardGems[gemBetTotalKey];
                            user.CardGems[gemBetTotalKey] = 0;

                            int creditsWon = (int)(creditValue * card.ChestGemRTP);
                            RewardResult realReward = new RewardResult
                            {
                                MainRewardEntry = rewardItem,
                                ResultingRewardEntry = new RewardEntry { RewardType = RewardType.Credits, RewardAmount = creditsWon }
                            };
                            if (scratchSummary != null)
                                scratchSummary.ChestWins.Add(realReward);
                            return realReward;
                        }
                    }
                }

            }
            else if (rewardItem.RewardType == RewardType.MysteryBox)
            {
                // Only reached through the card-context overloads, because the short overload
                // handles MysteryBox itself. The roll uses the card's own MysteryBoxRewards, and
                // the result is returned as a follow-up and logged in the summary.
                ScratchCardData scratchCard = scratchService.GetCard(user, gameData, cardType, cardTier, slotsDatabaseId, isCosmic, random);
                if (scratchCard != null)
                {
                    RewardEntry mysteryReward = RollRewardEntry(scratchCard.MysteryBoxRewards, user, gameData,
                        random);
                    if (mysteryReward != null)
                    {
                        var result = new RewardResult
                            {
                                MainRewardEntry = rewardItem,
                                ResultingRewardEntry = mysteryReward
                            };
                        if (scratchSummary != null)
                            scratchSummary.MysteryBoxWins.Add(result);
                       return result;
                    }
                }
            }
            else if(rewardItem.RewardType == RewardType.Pack)
            {
                string productIdStr = "";

                var packPurchase = new PackPurchase
                    {
                        OrderId = "" + -1,
                        PackIdNumeric = rewardItem.RewardItemId,
                        ProductId = productIdStr,
                        QuantityUnopened = (int)rewardItem.RewardAmount
                    };
            }
            else if (rewardItem.RewardType == RewardType.RecipeIngredient)
            {
                CraftingService craftingService = ServiceFactory.GetInstance<CraftingService>();
                // Collection and any limits are left to CraftingService.
                craftingService.CollectRecipeIngredient(rewardItem.RewardItemId, user, gameData);
            }
            else if (rewardItem.RewardType == RewardType.DailyBonusIncrease)
            {
                ScratchCardService scratchCardService = ServiceFactory.GetInstance<ScratchCardService>();
                // The collected flag is keyed by the normal tier from ScratchCardService, not the
                // raw tier, plus the slots id when it is positive.
                int normalTier = scratchCardService.GetNormalTier(cardTier);
                var uniqueKey = GetDailyBonusCollectedOnCardKey(cardType, normalTier, slotsDatabaseId);
                user.PlayerExtraBonusCredits += (int) rewardItem.RewardAmount;

                if (user.CardCollectedBonusCredits == null)
                    user.CardCollectedBonusCredits = new Dictionary<string, bool>();

                user.CardCollectedBonusCredits[uniqueKey] = true;
            }
            else if (rewardItem.RewardType == RewardType.CollectionSetItem)
            {
                // Lazily initialize if necessary.
                if (user.CollectionSets == null)
                    user.CollectionSets = new List<UserCollectionSet>();

                // The set id travels in Data. Unparsable Data changes nothing and falls through to
                // the plain result.
                int collectionSetId = 0;
                bool parsed = int.TryParse(rewardItem.Data, out collectionSetId);

                if (parsed)
		        {
                    // Only the sets for the user's current lobby kind are searched, based on
                    // IsFTUELobby.
                    CollectionSet currentSet =
                        gameData.GetCollectionSets(user.IsFTUELobby).FirstOrDefault(x => x.Id == collectionSetId);

                    // Prepare the user momento for the "before" states.
                    UserMomento beforeMomento = null;

                    if (currentSet != null)
                    {
                        // The "before" snapshot is taken only for a known set, and before the item
                        // is added.
                        beforeMomento = new UserMomento(gameData, user);
                    }

                    // An item the user already holds is not added again; the list stays free of
                    // duplicates.
                    UserCollectionSet collectedSet =
                        user.CollectionSets.FirstOrDefault(x => x.CollectionSetId == collectionSetId);

                    // If this set has not been collected yet, create and add to the list.
                    if (collectedSet == null)
                    {
                        collectedSet = new UserCollectionSet { CollectedItem = new List<int>(), CollectionSetId = collectionSetId };
                        collectedSet.CollectedItem.Add(rewardItem.RewardItemId);
                        user.CollectionSets.Add(collectedSet);
                    }
                    else if (collectedSet.CollectedItem == null)
                    {
                        // Otherwise, we can just add to the previously collected set.
                        collectedSet.CollectedItem = new List<int> { rewardItem.RewardItemId };
                    }
                    else if (!collectedSet.CollectedItem.Contains(rewardItem.RewardItemId))
                    {
                        // Otherwise, we can just add to the previously collected set.
                        collectedSet.CollectedItem.Add(rewardItem.RewardItemId);
                    }

                    this.ProcessObtainedCollectionSetItemAnalytics(currentSet, rewardItem.RewardItemId, gameData);

                    // If the user has completed the current set being passed in for this collection item
                    if (currentSet != null && user.HasCompletedCollectionSet(currentSet))
                    {
                        List<RewardResult> resultList = new List<RewardResult>();

                        if (currentSet.RewardEntryList == null)
                            currentSet.RewardEntryList = new List<RewardEntry>();

                        var setRewards =
                            currentSet.RewardEntryList.Where(x => x.RewardType != RewardType.Credits);

                        foreach (RewardEntry entry in setRewards)
                        {
                            resultList.Add(new RewardResult { MainRewardEntry = new RewardEntry { Id = entry.Id, RewardAmount = entry.RewardAmount, RewardItemId = entry.RewardItemId, RewardType = entry.RewardType } });
                        }

                        RewardEntry creditsReward = gameData.GetCollectionSetCreditsReward(currentSet, gameData.GetLevel(user.PlayerExperience));
                        if (creditsReward != null)
                            resultList.Add(new RewardResult { MainRewardEntry = creditsReward });
                    
                        return new RewardResult
                        {
                            MainRewardEntry = rewardItem,
                            ResultingRewardList = resultList,
                            UserMomento = beforeMomento
                        };
                    }
                }
            }
            else if (rewardItem.RewardType == RewardType.Key)
            {
                // The snapshot and the old key count are captured before the keys are added, so
                // unlocks can be found by comparing the state before and after.
                long currentKeyAmount = user.KeysCollected;

                var userMomentUnlock = new UserMomento(gameData, user);
                user.KeysCollected += rewardItem.RewardAmount;
                LobbyItemGroup groupOriginal = gameData.GetHighestUnlockedLobbyItemGroup(currentKeyAmount, user.IsFTUELobby);
                LobbyItemGroup groupNew = gameData.GetHighestUnlockedLobbyItemGroup(user.KeysCollected, user.IsFTUELobby);
                var rewardResults = new List<RewardResult>();
                // A change in the highest unlocked group yields one LobbyUnlock result. Every
                // lobby item unlocked between the old and new key counts yields a LobbyItemUnlock
                // result, with its group id written into Data.
                if(groupOriginal.Id != groupNew.Id)
                {
                    var rew = new RewardResult
                    {
                        MainRewardEntry = new RewardEntry { RewardAmount = 1, RewardType = RewardType.LobbyUnlock, RewardItemId = groupNew.Id },
                        UserMomento = userMomentUnlock
                    };
                    rewardResults.Add(rew);
                }

                List<LobbyItemIdentifier> nextThing = gameData.GetNextUnlockedLobbyItems(currentKeyAmount, user.KeysCollected, user.IsFTUELobby);
                for(int index = 0; index < nextThing.Count; index++)
                {
                    var rew = new RewardResult
                    {
                        MainRewardEntry = new RewardEntry { RewardAmount = 1, RewardType = RewardType.LobbyItemUnlock, RewardItemId = nextThing[index].LobbyItemId, Data = nextThing[index].LobbyItemGroupId + "" },
                        UserMomento = userMomentUnlock
                    };
                    rewardResults.Add(rew);
                }
                return new RewardResult
                {
                    MainRewardEntry = rewardItem,
                    ResultingRewardList = rewardResults
                };
            }
            else
            {
                // Every other type, including the slots-craft entities, is handled by
                // GiveSlotsCraftReward.
                GiveSlotsCraftReward(user, gameData, rewardItem, random, scratchSummary, currentTime);
            }

            // Returned for the direct grants above, and also when a chest, mystery-box or
            // collection branch finishes without a follow-up.
            return new RewardResult { MainRewardEntry = rewardItem };
        }

        /// <summary>
        /// Data may hold a position as "x y", for example "4 7" gives x 4 and y 7. Missing or
        /// unparsable parts stay 0, and only Building uses the position. A null currentTime becomes
        /// the default DateTime.
        /// </summary>
        private void GiveSlotsCraftReward(User user, Game game, RewardEntry entry, MersenneTwister random, ScratchSummary summary, DateTime? currentTime)
        {
            if (user == null || game == null || entry == null || random == null)
                return;

            //can be overidden
            int xPos = 0;
            int yPos = 0;
            var stringVal = entry.Data;
            if(stringVal != null)
            {
                var data = stringVal.Split(' ');
                if(data.Length > 0)
                    int.TryParse(data[0], out xPos);
                if(data.Length > 1)
                    int.TryParse(data[1], out yPos);
            }

            // SpawnTable grants nothing here; the summary is left unchanged as well.
            if (entry.RewardType == RewardType.SpawnTable)
                return;

            if (entry.RewardType == RewardType.DamageUpgrade)
            {
                DamageUpgradeService upgradeService = ServiceFactory.GetInstance<DamageUpgradeService>();
                upgradeService.AddDamageUpgradeToUser(game, user, entry.RewardItemId);
                if (summary != null)
                    summary.AddEntityReward(entry);
                return;
            }

            if (entry.RewardType == RewardType.Hero)
            {
                HeroService heroService = ServiceFactory.GetInstance<HeroService>();
                heroService.AddHeroToUser(game, user, entry.RewardItemId);
                if(summary != null)
                    summary.AddEntityReward(entry);
                return;
            }

            if (entry.RewardType == RewardType.Building)
            {
                BuildingService buildingService = ServiceFactory.GetInstance<BuildingService>();
                buildingService.AddBuildingToUser(game, user, entry.RewardItemId, xPos, yPos, currentTime.GetValueOrDefault());
                if(summary != null)
                    summary.AddEntityReward(entry);
                return;
            }

            //userinfo gets, returns type for generic add.
            Type type = EntityService.RewardToUserType(entry.RewardType);
            if(type != null)
            {
                user.Add(entry.RewardType, entry.RewardItemId, entry.RewardAmount);
                if(summary != null)
                    summary.AddEntityReward(entry);
            }
        }

        private void ProcessObtainedCollectionSetItemAnalytics(CollectionSet collectionSet, int collectionSetItemId,
                                                               Game gameData)
        {

        }

        /// <summary>
        /// Generates the "CardType + CardTier + SlotsDatabaseId (if not zero)" key string
        /// for the user momento dictionary to allow for CardState storage.
        /// </summary>
        /// <param name="cardType"></param>
        /// <param name="cardTier"></param>
        /// <returns></returns>
        public static string GetDailyBonusCollectedOnCardKey(CardTypes cardType, int cardTier, int slotsDatabaseId)
        {
            // Example: "Poker" at tier 2 with slots id 0 gives "Poker2"; with slots id 15 it gives
            // "Poker2-15".
            var uniqueKey = string.Concat(cardType.ToString(), cardTier);
            if (slotsDatabaseId > 0)
            {
                uniqueKey = string.Concat(uniqueKey, "-", slotsDatabaseId);
            }
            return uniqueKey;
        }

        /// <summary>
        /// Place a RewardResult on top of the outcome display stack.
        /// </summary>
        /// <param name="winEntry"></param>
        /// <param name="forceAdd"></param>
        public void QueueWinEntry(WinEntry winEntry, bool forceAdd = false, bool addToFront = false)
        {
            if (winEntry == null)
                return;

            if (_queuedDisplayRewards == null)
                _queuedDisplayRewards = new LinkedList<WinEntry>();

            // Without forceAdd, a new win may merge into a queued one instead of being queued
            // itself. The same type replaces the queued entry's reward in place. A higher tier
            // upgrades a lower one: Mega over Big, Ultra over Big or Mega, Jackpot over any of
            // those. Example: a queue of [Big] followed by an Ultra becomes [Ultra]. A lower tier
            // arriving after a higher one is appended instead.
            if (!forceAdd)
            {
                foreach (var queuedWin in _queuedDisplayRewards)
                {
                    // The first match in queue order takes the new win, and the queue keeps that
                    // match's position.
                    if (winEntry.WinType == queuedWin.WinType)
                    {
                        queuedWin.RewardEntry = winEntry.RewardEntry;
                        return;
                    }
                    if (winEntry.WinType == WinEntry.WinTypes.MegaWin &&
                        queuedWin.WinType == WinEntry.WinTypes.BigWin)
                    {
                        queuedWin.WinType = WinEntry.WinTypes.MegaWin;
                        queuedWin.RewardEntry = winEntry.RewardEntry;
                        return;
                    }
                    if (winEntry.WinType == WinEntry.WinTypes.UltraWin &&
                        (queuedWin.WinType == WinEntry.WinTypes.BigWin ||
                         queuedWin.WinType == WinEntry.WinTypes.MegaWin))
                    {
                        queuedWin.WinType = WinEntry.WinTypes.UltraWin;
                        queuedWin.RewardEntry = winEntry.RewardEntry;
                        return;
                    }
                    if (winEntry.WinType == WinEntry.WinTypes.Jackpot &&
                        (queuedWin.WinType == WinEntry.WinTypes.BigWin ||
                         queuedWin.WinType == WinEntry.WinTypes.MegaWin ||
                         queuedWin.WinType == WinEntry.WinTypes.UltraWin))
                    {
                        queuedWin.WinType = WinEntry.WinTypes.Jackpot;
                        queuedWin.RewardEntry = winEntry.RewardEntry;
                        return;
                    }
                }
            }

            // The merge above runs before this filter, so a scratch-frenzy win can still update a
            // queued entry even when it would not be queued itself.
            if (!winEntry.IsScratchFrenzy || winEntry.IgnoreScratchFrenzySummary)
            {
                // addToFront makes this the next entry that DequeueWinEntry returns.
                if (addToFront)
                {
                    _queuedDisplayRewards.AddFirst(winEntry);
                }
                else
                {
                    _queuedDisplayRewards.AddLast(winEntry);
                }
            }           
        }

        /// <summary>
        /// Picks a random charm from the card charm list and awards it to the user, as a charm piece or as a whole charm.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="gameData"></param>
        /// <param name="random"></param>
        /// <returns></returns>
        public RewardEntry GiveRandomCharm(User user, Game gameData, MersenneTwister random, bool isPiece)
        {
            // Unlike RollRandomCardCoin, this grants right away, adding one piece or one charm. No
            // collected checks, charm-0 redirects or piece combining happen.
            RewardEntry reward = null;
            var cardCoins = BuildRandomCardList(gameData, user);
            var rewardEntryCoinIndex = random.Next(0, cardCoins.Count - 1);
            var rewardCoin = cardCoins[rewardEntryCoinIndex];


            RewardEntry rewardEntry = new RewardEntry { ChestOneTimeReward = false, RewardAmount = 1, RewardItemId = rewardCoin.CharmId, RewardType = isPiece ? RewardType.CharmPiece : RewardType.Charm, RewardChance = 1 };
            reward = rewardEntry;

            if(isPiece)
                user.AddToCharmPieces(rewardCoin.CharmId, 1);
            else
                user.AddToCharms(rewardCoin.CharmId, rewardCoin.CharmGroupId, 1, rewardCoin.ReplaceCharmId);

            return reward;
        }

        /// <summary>
        /// Pull the oldest RewardResult from the outcome display stack. This is FIFO.
        /// </summary>
        public WinEntry DequeueWinEntry()
        {
            // FIFO from the front, unless QueueWinEntry put an entry at the front.
            if (_queuedDisplayRewards.Count <= 0)
                return null;

            var queuedEntry = _queuedDisplayRewards.First.Value;
            _queuedDisplayRewards.RemoveFirst();
            return queuedEntry;
        }

        public void ClearWinEntryQueue()
        {
            // Empties the existing list, whereas Reset swaps in a new one.
            if(_queuedDisplayRewards != null)
                _queuedDisplayRewards.Clear();
        }

        /// <summary>
        /// Dont remove from stack, just return non by reference
        /// </summary>
        /// <returns></returns>
        public WinEntry PeekWinEntries()
        {
            if (_queuedDisplayRewards.Count > 0)
                return _queuedDisplayRewards.First.Value;
            else
                return null;
        }

        /// <summary>
        /// Returns true if there are outcomes that need displayed that are stacked.
        /// </summary>
        public bool HasWinEntries()
        {
            return _queuedDisplayRewards != null && _queuedDisplayRewards.Count > 0;
        }

        /// <summary>
        /// Clear the win outcome display stack.
        /// </summary>
        public void Reset()
        {
            _queuedDisplayRewards = new LinkedList<WinEntry>();
        }

        /// <summary>
        /// Create a WinEntry.
        /// </summary>
        /// <param name="rewardType"></param>
        /// <param name="rewardAmount"></param>    
        public WinEntry CreateWinEntry(RewardType rewardType, int rewardAmount, int rewardItemId)
        {
            // The inner RewardEntry gets only an amount and an item id; its RewardType stays at
            // its default, and only WinType records the type.
            var win = new WinEntry
            {
                WinType = GetWinType(rewardType),
                RewardEntry = new RewardEntry { RewardAmount = rewardAmount, RewardItemId = rewardItemId }
            };

            return win;
        }

        /// <summary>
        /// Attempts to discern the correct WinTypes enum value from a given RewardType enum value.
        /// </summary>
        /// <param name="rewardType"></param>
        /// <returns></returns>
        public WinEntry.WinTypes GetWinType(RewardType rewardType)
        {
            // Several reward types share a win type: CharmPiece and RandomCharmPiece; Charm,
            // RandomCharm and RandomCardCoin; RecipeIngredient and RecipeIngredientSet.
            switch (rewardType)
            {
                case RewardType.CharmPiece:
                case RewardType.RandomCharmPiece:
                    return WinEntry.WinTypes.CharmPieceWin;
                case RewardType.Charm:
                    return WinEntry.WinTypes.CharmWin;
                case RewardType.MysteryBox:
                    return WinEntry.WinTypes.MysteryBox;
                case RewardType.DailyBonusIncrease:
                    return WinEntry.WinTypes.DailyBonusIncrease;
                case RewardType.BonusMiniGame:
                    return WinEntry.WinTypes.MiniGameWin;
                case RewardType.RandomCharm:
                    return WinEntry.WinTypes.CharmWin;
                case RewardType.RandomCardCoin:
                    return WinEntry.WinTypes.CharmWin;
                case RewardType.RecipeIngredient:
                    return WinEntry.WinTypes.RecipeIngredient;
                case RewardType.RecipeIngredientSet:
                    return WinEntry.WinTypes.RecipeIngredient;
                case RewardType.Credits:
                    return WinEntry.WinTypes.Credits;
                case RewardType.Pack:
                    return WinEntry.WinTypes.Pack;
                case RewardType.PromoMysteryBox:
                    return WinEntry.WinTypes.PromoMysteryBox;
                case RewardType.ProgressiveJackpot:
                    return WinEntry.WinTypes.ProgressiveJackpot;
                case RewardType.SlotsSpinWheel:
                    return WinEntry.WinTypes.SlotsSpinWheel;
                case RewardType.CollectionSetItem:
                    return WinEntry.WinTypes.CollectionSetItem;
                case RewardType.LobbyUnlock:
                    return WinEntry.WinTypes.LobbyUnlock;
                // Types listed here exist but have no dedicated display, so they map to Unknown
                // rather than throwing.
                case RewardType.None:
                case RewardType.FreeGame:
                case RewardType.Experience:
                case RewardType.BonusCredits:
                case RewardType.PayoutMultiplier:
                case RewardType.ChestProgress:
                case RewardType.BonusOnFireXCards:
                case RewardType.Wild:
                case RewardType.ChestLoss:
                case RewardType.Lose:
                case RewardType.ScratchFrenzy:
                case RewardType.CardUnlock:
                case RewardType.ExtraSquaresLose:
                case RewardType.ExtraSquaresWin:
                case RewardType.InstantWin:
                case RewardType.SelectSize:
                case RewardType.WhammySize:
                case RewardType.ExtraPicks:
                case RewardType.Currency:
                case RewardType.ChestIsFull:
                case RewardType.Damage:
                case RewardType.Zone:
                case RewardType.Building:
                case RewardType.Hero:
                case RewardType.SpawnTable:
                case RewardType.Monster:
                case RewardType.World:
                case RewardType.ZoneRank:
                case RewardType.Quest:
                case RewardType.Recipe:
                case RewardType.SlotMachine:
                case RewardType.RankId:
                case RewardType.DamageUpgrade:
                    return WinEntry.WinTypes.Unknown;
            }

            // Any value not listed above, such as Key, Tokens or LobbyItemUnlock, reaches this
            // throw, and CreateWinEntry throws with it.
            throw new ArgumentOutOfRangeException("rewardType: " + rewardType);
        }

        #endregion Public Methods

        #region Store Win Entries

        /// <summary>
        /// Unlike QueueWinEntry, every entry is appended without merging or scratch-frenzy
        /// filtering.
        /// </summary>
        public void QueueStoreWinEntry(WinEntry winEntry)
        {
            if (winEntry == null)
                return;

            if (_queuedStoreRewards == null)
                _queuedStoreRewards = new Queue<WinEntry>();

            _queuedStoreRewards.Enqueue(winEntry);
        }

        public WinEntry DequeueStoreWinEntry()
        {
            // Needs the queue to have been created by QueueStoreWinEntry or ResetStoreWinQueue.
            if (_queuedStoreRewards.Count <= 0)
                return null;

            return _queuedStoreRewards.Dequeue();
        }

        public void ClearStoreWinEntryQueue()
        {
            if (_queuedStoreRewards != null)
                _queuedStoreRewards.Clear();
        }

        public WinEntry PeekStoreWinEntries()
        {
            if (_queuedStoreRewards.Count > 0)
                return _queuedStoreRewards.Peek();
            else
                return null;
        }

        public bool HasStoreWinEntries()
        {
            return _queuedStoreRewards != null && _queuedStoreRewards.Count > 0;
        }

        public void ResetStoreWinQueue()
        {
            // Replaces the queue, while ClearStoreWinEntryQueue empties the existing one and does
            // nothing when it was never created.
            _queuedStoreRewards = new Queue<WinEntry>();
        }

        #endregion Store Win Entries
    }
}
