/*
 * Builds scratch cards for play and rolls everything a single card can pay out. GetCard copies a
 * card definition from the game data and applies new-player and highroller adjustments. It then
 * has ScaleCardService scale the card and keeps the result in static caches, so later calls for
 * the same type and tier return that same object. GetScratchCardRewardData takes such a card and
 * assembles the main win, bonus spots, match indexes, card loot, perk and collection set rewards;
 * when the loot is a progressive jackpot, it also builds a wheel with SetupJackpotRewards and
 * settles it with ChooseJackpotRewardEntry. The public Trigger fields are instance state read
 * during that assembly, and the jackpot list methods edit cached cards under the same lock that
 * guards the caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.FTUE;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Utilities;
using CalvaDex.Shared.Infrastructure.Services;

namespace BeltaZo.Domain.Services
{
    public class ScratchCardService
    {
        /// <summary>
        /// Odds and multipliers for the slots wheels. SlotsSpinnerJackpotMult and
        /// SlotsSpinWheelSmallCreditsWinMultiplier scale the card cost into the top and small
        /// credit prizes of the regular wheel. SlotsSpinnerJackpotChance weights that top prize and
        /// is also the weight of the multiplier 5 small win on the jackpot wheel.
        /// </summary>
        public const float SlotsSpinWheelSmallCreditsWinChance = .375f;
        public const int SlotsSpinWheelSmallCreditsWinMultiplier = 5;
        public const float SlotsSpinnerJackpotChance = .1f;
        public const int SlotsSpinnerJackpotMult = 10;

        /// <summary>
        /// Override switches read by GetScratchCardRewardData and GetCardLootReward. When a Trigger
        /// flag is true, the matching entry or result set here replaces whatever was rolled for the
        /// card. Nothing in this class resets them, so they apply to every roll made through this
        /// service object while they stay set.
        /// </summary>
        public bool TriggerCardReward;
        public RewardEntry CardRewardEntry;

        public bool TriggerBonusSpot;
        public RewardEntry BonusSpotRewardEntry;
        public RewardEntry BonusSpotSecondReward;
        public bool RollBonusSpotSecondReward;

        public bool TriggerCollectionSet;
        public RewardResult CollectionSetReward;

        public bool TriggerCardLoot;
        public RewardEntry CardLootRewardEntry;

        /// <summary>
        /// Guards both static card caches and the CharmRewards edits made on cached cards. It is
        /// held only around cache reads, cache writes and jackpot updates, not while a card is
        /// being built or scaled.
        /// </summary>
        private object _cardLock = new object();

        // cached cards
        private static List<ScratchCardData> _normalCards = new List<ScratchCardData>();
        /// <summary>
        /// Static caches of finished cards, one for normal and one for cosmic cards, shared by
        /// every instance of the service. GetCard returns the first cached card whose type and tier
        /// match, so every caller gets the same object, and any later change to it, such as the
        /// jackpot updates below, is seen by all of them.
        /// </summary>
        private static List<ScratchCardData> _cosmicCards = new List<ScratchCardData>();

        /// <summary>
        /// Swaps in new empty lists rather than clearing the existing ones. A list already captured
        /// by a running GetCard call is still the one that call adds to, and the next request for
        /// any type and tier rebuilds the card from game data.
        /// </summary>
        public void ClearCardCache()
        {
            _normalCards = new List<ScratchCardData>();
            _cosmicCards = new List<ScratchCardData>();
        }

        /// <summary>
        /// Returns the card for a type and tier, building and caching it on the first request. It
        /// returns null when gameData is null or when no definition of the base type exists at tier
        /// 0 or 1. Highroller variants are requested with the type value plus 10000. They are built
        /// from the base definition, given the highroller prefabs and charms, and cached under the
        /// raised type value.
        /// </summary>
        public ScratchCardData GetCard(User user, Game gameData, CardTypes cardType, int cardTier, int slotsDatabaseId, bool isCosmic, MersenneTwister random)
        {
            if (gameData == null) return null;

            // always return the same card, unless it's a recreated card and we need a new one
            List<ScratchCardData> cards = null;
            // Chooses the cosmic or normal list before the lookup and keeps it in cards, so the
            // finished card is added to that same list at the end of the method.
            lock (_cardLock)
            {
                if (isCosmic)
                {
                    cards = _cosmicCards;
                }
                else
                {
                    cards = _normalCards;
                }

                ScratchCardData off = null;
                // Matches on type and tier only. Cosmic and normal cards of the same type stay
                // apart because they live in separate lists.
                off = cards.FirstOrDefault(x => x.CardType == cardType && x.CardTier == cardTier);
                if (off != null)
                {
                    return off;
                }
            }


            // should the card be highroller?
            // this player is currently playing a highroller version of this card so don't worry about bets
            // but check every time to make sure they're still legit this round
            CardTypes originalCardType = cardType;
            // A type value above 10000 is a highroller request. strongCardTypes keeps the raw
            // value as a flag for later steps, and cardType drops back to the base type, for
            // example 10005 becomes 5, because the game data is searched by base type.
            int strongCardTypes = (int)cardType;
            int baseCardType = strongCardTypes;
            if (baseCardType > 10000)
            {
                baseCardType -= 10000;
                cardType = (CardTypes)baseCardType;
            }

            ScaleCardService scaleService = ServiceFactory.GetInstance<ScaleCardService>();

            ScratchCardData scratchCard = null;
            lock (_cardLock)
            {
                // Looks up definitions at tier 0 first and tier 1 second. The requested cardTier
                // is only passed on to OuterScaleCard further down.
                scratchCard = gameData.ScratchCards.FirstOrDefault(x => x.CardType == cardType && x.CardTier == 0);
                if (scratchCard == null) scratchCard = gameData.ScratchCards.FirstOrDefault(x => x.CardType == cardType && x.CardTier == 1);
                if (scratchCard == null)
                {
                    return null;
                }
            }

            // Later edits in this method go to the object returned by CopyUtils.CopyObject, not to
            // the entry found in gameData.ScratchCards.
            scratchCard = CopyUtils.CopyObject(scratchCard);

            if (gameData != null && user != null)
            {
                int playerLevel = gameData.GetLevel(user.PlayerExperience);

                if (gameData.NewUserBonusRTP > 0 && gameData.NewUserBonusRTPLevelDecay > 0 && playerLevel < gameData.NewUserBonusRTPLevelDecay)
                {
                    // Gives new players an RTP boost that shrinks linearly with level and ends at
                    // NewUserBonusRTPLevelDecay. With a bonus of 0.2 and a decay level of 10, a
                    // level 4 player gets 0.2 × (10 − 4) / 10 = 0.12 added to BaselineRTPScale.
                    // From level 10 on, the surrounding check skips the boost.
                    float bonusRTP = (gameData.NewUserBonusRTP * (gameData.NewUserBonusRTPLevelDecay - playerLevel)) / gameData.NewUserBonusRTPLevelDecay;
                    scratchCard.BaselineRTPScale += bonusRTP;
                }
            }

            if (strongCardTypes > 10000)
            {
                // Makes the highroller card a second copy. Its type is restored to the raw
                // highroller value so it is cached under the id the caller asked for, its prefabs
                // switch to the highroller art, and its HighRollerRecipeIngredientId becomes -1.
                ScratchCardData highRoller = CopyUtils.CopyObject(scratchCard);

                // the copy CAN be null if there's no highroller copy of this card
                if (highRoller == null)
                {
                    return null;
                }

                highRoller.HighRollerRecipeIngredientId = -1;
                highRoller.CardType = originalCardType;
                highRoller.CardPrefab = scratchCard.HighRollerCardPrefab;
                highRoller.CosmicCardPrefab = scratchCard.HighRollerCosmicCardPrefab;
                scratchCard = highRoller;
            }

            // ScaleCardService produces the playable card for the tier, slot and cosmic flag.
            // Every step after this works on its return value.
            ScratchCardData card = scaleService.OuterScaleCard(user, gameData, scratchCard, cardTier, slotsDatabaseId, isCosmic, random);

            // Moves the highroller charm ids into the regular charm fields of the scaled card and
            // sets the highroller fields to -1. Code that reads CharmId and GoldenCharmId then
            // sees the highroller charms.
            if (strongCardTypes > 10000)
            {
                card.CharmId = scratchCard.HighRollerCharmId;
                card.GoldenCharmId = scratchCard.HighRollerGoldenCharmId;
                card.HighRollerCharmId = -1;
                card.HighRollerGoldenCharmId = -1;
            }

            if (isCosmic && card != null)
            {
                // Takes the cosmic card's reward table from the normal card's CosmicRewardTiers.
                // The recursive call asks for the same type and tier with isCosmic false, so it is
                // served from or added to the normal cache and does not recurse further.
                ScratchCardData normalCard = GetCard(user, gameData, cardType, cardTier, slotsDatabaseId, false, random);
                if (normalCard != null)
                {
                    card.RewardEntries = CopyUtils.CopyObject(normalCard.CosmicRewardTiers);
                    card.CosmicChance = normalCard.CosmicChance;
                }

                card.CosmicChance = 0.0f;
            }

            // Caches the card only after it is fully built. Null results are not cached, so a card
            // that failed to build is tried again on the next call.
            lock (_cardLock)
            {
                if (card != null)
                {
                    cards.Add(card);
                }
            }

            // Analyses normal non-slots cards and gives them scratch frenzy rewards after they are
            // cached. The cache holds this same object, so whatever SetupScratchFrenzyRewards
            // changes on it is what later cache hits return.
            if (card != null && !card.IsCosmic && !ScratchCardData.IsSlotsCard(card.CardType))
            {
                CardRTPAnalysisService analysisService = ServiceFactory.GetInstance<CardRTPAnalysisService>();
                analysisService.AnalyzeCard(gameData, user, card.CardType, card.CardTier, false, null, 0, 0, random);
                scaleService.SetupScratchFrenzyRewards(card, gameData);
            }

            return card;
        }

        /// <summary>
        /// Adds or refreshes the progressive jackpot charm reward on every cached card of the given
        /// type, in both the normal and the cosmic cache.
        /// </summary>
        public void AddJackpotSpawnToGeneratedCards(Game gameData, CardTypes cardType)
        {
            AddJackpotToCardList(gameData, _normalCards, cardType);
            AddJackpotToCardList(gameData, _cosmicCards, cardType);
        }

        private void AddJackpotToCardList(Game game, List<ScratchCardData> list, CardTypes cardType)
        {
            if (!(game == null || list == null) && game.ScratchCards != null)
            {
                lock (_cardLock)
                {
                    // Uses this fallback chance when the game has no base card for this type;
                    // otherwise the base card's JackpotWheelChance applies.
                    float jackpotWheelChange = .001f;
                    ScratchCardData baseCard = game.GetBaseScratchCard(cardType);
                    if (baseCard != null)
                    {
                        jackpotWheelChange = (float)baseCard.JackpotWheelChance;
                    }

                    foreach (ScratchCardData card in list)
                    {
                        AddJackpotToCard(cardType, card, jackpotWheelChange);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on a card whose type equals cardType. The first ProgressiveJackpot entry in
        /// CharmRewards gets the new chance and the loop stops there; if there is none, one is
        /// appended with amount 1. A second call therefore updates the chance rather than adding a
        /// second jackpot entry. A missing CharmRewards list is created first.
        /// </summary>
        public static void AddJackpotToCard(CardTypes cardType, ScratchCardData card, float jackpotWheelChance)
        {
            if (card.CardType == cardType)
            {
                if (card.CharmRewards == null) card.CharmRewards = new List<RewardEntry>();

                bool jpAdded = false;

                foreach (RewardEntry entry in card.CharmRewards)
                {
                    if (entry.RewardType == RewardType.ProgressiveJackpot)
                    {
                        entry.RewardChance = jackpotWheelChance;
                        jpAdded = true;
                        break;
                    }
                }

                if (!jpAdded)
                {
                    card.CharmRewards.Add(new RewardEntry()
                    {
                        RewardType = RewardType.ProgressiveJackpot,
                        RewardChance = jackpotWheelChance,
                        RewardAmount = 1
                    });
                }
            }
        }

        /// <summary>
        /// Counterpart of AddJackpotSpawnToGeneratedCards. The jackpot entries stay in the cached
        /// cards' CharmRewards with their chance set to 0, so a later add only has to raise that
        /// chance again.
        /// </summary>
        public void RemoveJackpotFromGeneratedCards(Game gameData, CardTypes cardType)
        {
            RemoveJackpotFromCardList(gameData, _normalCards, cardType);
            RemoveJackpotFromCardList(gameData, _cosmicCards, cardType);
        }

        private void RemoveJackpotFromCardList(Game game, List<ScratchCardData> list, CardTypes cardType)
        {
            if (!(game == null || list == null) && game.ScratchCards != null)
            {
                lock (_cardLock)
                {
                    foreach (ScratchCardData card in list)
                    {
                        if (card.CardType == cardType)
                        {
                            if (card.CharmRewards == null)
                            {
                                continue;
                            }

                            foreach (RewardEntry entry in card.CharmRewards)
                            {
                                if (entry.RewardType == RewardType.ProgressiveJackpot)
                                {
                                    // Zeroes every ProgressiveJackpot entry on the card, whereas
                                    // the add path touches only the first one.
                                    entry.RewardChance = 0.0f;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the lowest bet tier id this card may be played at, never below 2. It returns 2
        /// directly when gameData is null or the tier 1 card cannot be built. The tier 1 card is
        /// fetched only to read its minimum settings, and the fetch also places it in the normal
        /// cache.
        /// </summary>
        public int GetMinBetTier(User user, Game gameData, CardTypes cardType, int slotsDatabaseId, MersenneTwister random)
        {
            if (gameData == null) return 2;

            ScratchCardData card = GetCard(user, gameData, cardType, 1, slotsDatabaseId, false, random);
            if (card == null) return 2;

            int minTier = 2;
            // Base types below 10000 use MinBetTier. Highroller requests are checked against
            // HighRollerMinBetTier just below, and each check raises the minimum only when its
            // value is higher.
            if (gameData == null || (int)cardType < 10000) // 0-9999 are regular fundtion cards
            {
                if (card.MinBetTier > minTier)
                {
                    minTier = card.MinBetTier;
                }
            }

            if (card != null && ((int)card.CardType >= 10000)) // > 10000 are highroller (some are still needed for graphics changes)
            {
                if (card.HighRollerMinBetTier > minTier)
                {
                    minTier = card.HighRollerMinBetTier;
                }
            }

            if (IsSlotsCard(cardType, gameData))
            {
                // minimum is $10 for slots
                int minBet = 100;
                // For slots, the first tier in BetTiers order whose Amount is at least 100 sets
                // the floor. With tiers of 25, 50, 100 and 250 at ids 1 to 4, the floor becomes id
                // 3. The loop stops at that first match even if a later tier has a larger id.
                if (gameData != null && gameData.BetTiers != null)
                {
                    foreach (BetTier bet in gameData.BetTiers)
                    {
                        if (bet.Amount >= minBet)
                        {
                            if (minTier < bet.Id)
                            {
                                minTier = bet.Id;
                            }

                            break;
                        }
                    }
                }   
                
                // A specific slot machine can raise the minimum further with its own MinBetTier.
                if (slotsDatabaseId > 0)
                {
                    SlotsVersion slots = gameData.GetSlotsByDatabaseId(slotsDatabaseId);
                    if (slots != null && slots.MinBetTier > minTier)
                    {
                        if (slots.MinBetTier > minTier)
                        {
                            minTier = slots.MinBetTier;
                        }
                    }
                }
            }

	        // Clamps the result so no path returns a tier below 2.
	        if (minTier < 2) minTier = 2;
			return minTier;
        }

        /// <summary>
        /// Charges the bet tier's Amount to the user's credits when CanBuyCard allows it; cardTier
        /// doubles as the bet tier id. It returns false without charging when the tier is unknown
        /// or the purchase is refused.
        /// </summary>
        public bool BuyCard(CardTypes cardType, int cardTier, User user, Game gameData)
        {
            BetTier betTier = gameData.GetBetTierById(cardTier);
            if (betTier == null)
            {
                return false;
            }

            if (CanBuyCard(cardType, cardTier, user, gameData))
            {
                user.AddCredits(-betTier.Amount);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Refuses a purchase while the user has free plays for this card, so free plays are used
        /// before any credits are spent. The free-play key is the type name followed by the tier,
        /// for example type TicTacToe at tier 3 gives "TicTacToe3".
        /// </summary>
        public bool CanBuyCard(CardTypes cardType, int cardTier, User user, Game gameData)
        {
            int freePlays = 0;
            if (user.PlayerCardFreePlays.ContainsKey(cardType.ToString() + cardTier)) freePlays = user.PlayerCardFreePlays[cardType.ToString() + cardTier];
            if (freePlays > 0) return false;

            BetTier betTier = gameData.GetBetTierById(cardTier);
            if (betTier == null)
            {
                return false;
            }

            // Allows the balance to reach exactly zero; only a negative result blocks the
            // purchase.
            long newAmount = user.PlayerCredits - betTier.Amount;
            if (newAmount < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lists every number from MinNumber to MaxNumber inclusive, so 1 to 9 gives nine values.
        /// When MinNumber is not strictly below MaxNumber, including when the two are equal, the
        /// list is empty.
        /// </summary>
        public List<int> GetScratchCardIndexes(ScratchCardData scratchCardData)
        {
            List<int> indexes = new List<int>();

            if (scratchCardData.MinNumber < scratchCardData.MaxNumber)
            {
                for (int i = scratchCardData.MinNumber; i <= scratchCardData.MaxNumber; i++)
                {
                    indexes.Add(i);
                }
            }

            return indexes;
        }

        /// <summary>
        /// Rolls every outcome of one card play, in an order that matters. The jackpot is attached
        /// to the card before the loot roll can pick it, and luck triggers run before the main
        /// reward roll. Bonus spots need the main reward. The collection set result is merged into
        /// the card loot before the jackpot checks, which may still drop the loot. blockCardLoot
        /// skips the loot and collection rolls, forceWin goes to the reward roll, and a non-null
        /// scratchSummary rejects scratch frenzy loot.
        /// </summary>
        public ScratchCardRewardData GetScratchCardRewardData(ScratchCardData scratchCard, User user, Game gameData, int slotsDatabaseId, Perk perk, MersenneTwister random,
            bool blockCardLoot = false, bool forceWin = false, ScratchSummary scratchSummary = null)
        {
            ScratchCardRewardData scratchCardRewardData = new ScratchCardRewardData();
            if (scratchCard != null) scratchCardRewardData.CardType = scratchCard.CardType;
            scratchCardRewardData.CardTier = scratchCard.CardTier;


            // get progressive jackpot - should be set up by this point
            ProgressiveJackpotStatus status = null;
            if (user != null && user.ProgressiveJackpotStatuses != null)
            {
                // Matches the jackpot status by slot machine id for slots cards and by card type
                // for other cards. Without a status, the card gets no jackpot entry here.
                if (ScratchCardData.IsSlotsCard(scratchCard.CardType))
                {
                    status = user.ProgressiveJackpotStatuses.Find((ProgressiveJackpotStatus x) => x.SlotId == scratchCard.CurrentSlotsDatabaseId && x.JackpotTarget == ProgressiveJackpotStatus.JackpotTargets.Slot);
                }
                else
                {
                    status = user.ProgressiveJackpotStatuses.Find((ProgressiveJackpotStatus x) => x.CardType == scratchCard.CardType && x.JackpotTarget == ProgressiveJackpotStatus.JackpotTargets.Card);
                }
            }

            // pre-roll incase they're getting it
            if (status != null)
            {
                // Puts the jackpot into this card's CharmRewards with the base card's wheel
                // chance, or .005 without a base card, so the later GetCardLootReward roll can
                // return it. This edits the card object passed in, which may be a cached card from
                // GetCard.
                float jackpotWheelChance = .005f;
                ScratchCardData baseCard = gameData.GetBaseScratchCard(scratchCard.CardType);
                if (baseCard != null)
                {
                    jackpotWheelChance = (float)baseCard.JackpotWheelChance;
                }
                AddJackpotToCard(scratchCard.CardType, scratchCard, jackpotWheelChance);
            }


            // check if this player is on a bad streak (this will set a bool in the Luck Service, so triggers later)
            LuckService luckService = ServiceFactory.GetInstance<LuckService>();
            // Runs the luck triggers before GetCardReward, which asks the same luck service how
            // many rolls to make.
            luckService.TryTriggeringLuck(LuckType.NewUser, scratchCard, user, gameData, random);
            luckService.TryTriggeringLuck(LuckType.LosingStreakXCards, scratchCard, user, gameData, random);

            scratchCardRewardData.CardCost = scratchCard.CardCost;

            RewardService rewardService = ServiceFactory.GetInstance<RewardService>();

            // get the amount of rolled XP spots based on level (pity)
            scratchCardRewardData.CardRolledExp = GetXpSpots(gameData, scratchCard, random);

            scratchCardRewardData.SlotsDatabaseId = scratchCard.CurrentSlotsDatabaseId;
            scratchCardRewardData.IsCosmic = scratchCard.IsCosmic;
            scratchCardRewardData.CardReward = GetCardReward(scratchCard, user, gameData, scratchCardRewardData.IsCosmic, forceWin, random);

            // A set TriggerCardReward replaces the rolled reward even when CardRewardEntry is
            // null, which leaves the card a loser.
            if (TriggerCardReward)
            {
                scratchCardRewardData.CardReward = CardRewardEntry;
            }

            // How much this card COULD award
            if (scratchCardRewardData.CardReward != null)
            {
                // Any non-null main reward marks the card a winner, whatever its type or amount.
                scratchCardRewardData.IsWinner = true;

                // Show how the total win has been split up
                scratchCardRewardData.SplitList = GetRewardSplitsList(scratchCardRewardData.CardReward, random);

                // How much Pity EXP they got
                if (scratchCardRewardData.SplitList.Count > 0)
                {
                    // Adds one XP value per split, taken from XpSpots at the same index. With
                    // splits of 50 and 150 and XpSpots of 10, 20 and 30, MatchExp becomes 10 + 20
                    // = 30. Splits beyond the XpSpots count add nothing.
                    for (int i = 0; i < scratchCardRewardData.SplitList.Count; i++)
                    {
                        if (scratchCard.XpSpots != null)
                        {
                            if (i < scratchCard.XpSpots.Count)
                            {
                                scratchCardRewardData.MatchExp += scratchCard.XpSpots[i];
                            }
                        }
                    }
                }
                else
                {
                    // An empty split list still earns the first XP spot.
                    if (scratchCard.XpSpots != null && scratchCard.XpSpots.Count > 0)
                    {
                        scratchCardRewardData.MatchExp += scratchCard.XpSpots[0];
                    }
                }
            }

            // Chooses bonus spots after the main reward is known, because ChooseBonusSpots takes
            // that reward as an argument.
            scratchCardRewardData.BonusSpotRewards = rewardService.ChooseBonusSpots(scratchCard, scratchCard.BonusSpots, scratchCardRewardData.CardReward, user, gameData, random);
            // The two override branches sit on either side of the blackjack chest roll. With
            // RollBonusSpotSecondReward true, the forced spot still gets its resulting reward
            // rolled from ChestRewards on blackjack cards. With it false, the later branch
            // replaces the result after that roll, using both forced entries.
            if (TriggerBonusSpot && RollBonusSpotSecondReward)
            {
                scratchCardRewardData.BonusSpotRewards = new List<RewardResult> { new RewardResult { MainRewardEntry = BonusSpotRewardEntry } };
            }

            if ((scratchCard.CardType == CardTypes.BlackjackJokers || scratchCard.CardType == CardTypes.BlackjackRoyale)
                && scratchCardRewardData.BonusSpotRewards != null && scratchCardRewardData.BonusSpotRewards.Count > 0)
            {
                // Blackjack cards resolve their first bonus spot into a chest reward rolled from
                // ChestRewards.
                scratchCardRewardData.BonusSpotRewards[0].ResultingRewardEntry = rewardService.RollRewardEntry(scratchCard.ChestRewards, user, gameData, random, false);
            }

            if (TriggerBonusSpot && !RollBonusSpotSecondReward)
            {
                scratchCardRewardData.BonusSpotRewards = new List<RewardResult> { new RewardResult { MainRewardEntry = BonusSpotRewardEntry, ResultingRewardEntry = BonusSpotSecondReward } };
            }

            // Sets IsCardOnFire when PlayerCardsOnFire holds a positive count under the
            // type-plus-tier key; zero or a missing key leaves it false.
            string dailyBonusCollectedKey = scratchCardRewardData.CardType.ToString() + scratchCardRewardData.CardTier;
            if (user != null && user.PlayerCardsOnFire != null && user.PlayerCardsOnFire.ContainsKey(dailyBonusCollectedKey))
            {
                if (user.PlayerCardsOnFire[dailyBonusCollectedKey] > 0)
                {
                    scratchCardRewardData.IsCardOnFire = true;
                }
            }

            scratchCardRewardData.ExtraWinRolls = rewardService.GetExtraWinRolls(scratchCard, user, gameData, random);

            scratchCardRewardData.ScratchCardIndexes = GetScratchCardIndexes(scratchCard);

            // ChooseMatchIndexes removes its picks from the list it receives. That list is
            // ScratchCardIndexes itself, so afterwards ScratchCardIndexes keeps only the numbers
            // not chosen as matches.
            scratchCardRewardData.MatchIndexes = ChooseMatchIndexes(scratchCardRewardData.ScratchCardIndexes, scratchCard.WinningNumbers, random);

            bool charmFTUE = false;
            if (!blockCardLoot)
            {
                // charmFTUE comes back true when the loot is the onboarding charm. The collection
                // set merge below uses it to keep that charm loot visible.
                scratchCardRewardData.CardLoot = GetCardLootReward(scratchCard, user, gameData, random, out charmFTUE);

                // Discards scratch frenzy loot when a scratch summary is supplied.
                if (scratchCardRewardData.CardLoot != null && scratchCardRewardData.CardLoot.MainRewardEntry != null && scratchCardRewardData.CardLoot.MainRewardEntry.RewardType == RewardType.ScratchFrenzy && scratchSummary != null) scratchCardRewardData.CardLoot = null;
            }

            scratchCardRewardData.PerkReward = GetPerkReward(scratchCard, scratchCardRewardData.CardReward, user, gameData, perk, random);

            if (!blockCardLoot)
            {
                // The collection set roll shares the blockCardLoot switch with card loot.
                // TriggerCollectionSet replaces its result only when CollectionSetReward is not
                // null.
                scratchCardRewardData.CollectionSetRewardResult = GetCollectionSetItem(scratchCard.CardType, scratchCard.CurrentSlotsDatabaseId, user, gameData, random);
                if (TriggerCollectionSet && CollectionSetReward != null)
                {
                    scratchCardRewardData.CollectionSetRewardResult = CollectionSetReward;
                }
            }
            if (scratchCardRewardData.CollectionSetRewardResult != null && scratchCardRewardData.CollectionSetRewardResult.MainRewardEntry != null)
            {
                // Shows a won collection set item through CardLoot. CardLoot is created here when
                // missing, so it is not null below. Without the onboarding charm, the collection
                // item overwrites any other loot; with it, the collection result is cleared so the
                // charm loot stays.
                if (scratchCardRewardData.CardLoot == null) scratchCardRewardData.CardLoot = new RewardResult();
                 
                // a card loot is already present get this result instead
                if (scratchCardRewardData.CardLoot != null && !charmFTUE)
                {
                    scratchCardRewardData.CardLoot.MainRewardEntry = scratchCardRewardData.CollectionSetRewardResult.MainRewardEntry;
                    scratchCardRewardData.CardLoot.ResultingRewardEntry = scratchCardRewardData.CollectionSetRewardResult.ResultingRewardEntry;
                }

                else if (scratchCardRewardData.CardLoot == null)
                { 
                    scratchCardRewardData.CardLoot.MainRewardEntry = scratchCardRewardData.CollectionSetRewardResult.MainRewardEntry;
                    scratchCardRewardData.CardLoot.ResultingRewardEntry = scratchCardRewardData.CollectionSetRewardResult.ResultingRewardEntry; 
                }

                    // if a card loot is present as well as this result then dont show this result. show card loot
                else
                {
                    scratchCardRewardData.CollectionSetRewardResult = null;
                }    
                
                }
            

            // Keeps jackpot loot only when the player has a matching jackpot status and plays at
            // or above the jackpot bet tier. Each failed check sets CardLoot to null, which also
            // skips the wheel setup.
            if (scratchCardRewardData.CardLoot != null && scratchCardRewardData.CardLoot.MainRewardEntry != null && scratchCardRewardData.CardLoot.MainRewardEntry.RewardType == RewardType.ProgressiveJackpot)
            {
                ProgressiveJackpotService jackpotService = ServiceFactory.GetInstance<ProgressiveJackpotService>();

                ProgressiveJackpotStatus status2 = null;
                if (user.ProgressiveJackpotStatuses != null)
                    foreach (ProgressiveJackpotStatus status1 in user.ProgressiveJackpotStatuses)
                    {
                        // A status matches on card type, or on the current slot when the user is
                        // in a slot; the first match in list order wins.
                        if (status1.CardType == scratchCard.CardType || (user.CurrentSlotId > 0 && status1.SlotId == user.CurrentSlotId))
                        {
                            status2 = status1;
                            break;
                        }
                    }
                if (status2 == null)
                {
                    scratchCardRewardData.CardLoot = null;
                }
                else
                {
                    long minJackpot = status2.CurrentJackpotMin;
                    JackpotBetTiers tiers = jackpotService.GetBetTiersShownInPopup(user, gameData, scratchCard, slotsDatabaseId, minJackpot, random);
                    if (tiers == null || tiers.JackpotTier == null)
                    {
                        scratchCardRewardData.CardLoot = null;
                    }
                    else
                    {
                        // Compares bet tiers by id. A card at tier 3 against a jackpot tier with
                        // id 4 loses the jackpot loot.
                        if (scratchCard.CardTier < tiers.JackpotTier.Id)
                        {
                            scratchCardRewardData.CardLoot = null;
                        }
                    }
                }

                if (scratchCardRewardData.CardLoot != null)
                {
                    // Turns the jackpot loot into a wheel spin. SetupJackpotRewards builds the
                    // segments and ChooseJackpotRewardEntry picks the winning one straight away.
                    scratchCardRewardData.JackpotRewards = SetupJackpotRewards(scratchCard, gameData, user, slotsDatabaseId, random);
                    scratchCardRewardData.WinningJackpotReward = ChooseJackpotRewardEntry(scratchCardRewardData.JackpotRewards, random);

                    // When the wheel lands on the jackpot itself, the RewardChance of the entry
                    // held in CardLoot is set to 0.
                    if (scratchCardRewardData.WinningJackpotReward != null && scratchCardRewardData.WinningJackpotReward.Reward != null && scratchCardRewardData.WinningJackpotReward.Reward.RewardType == RewardType.ProgressiveJackpot)
                    {
                        // prevent the reward to be chosen when we take it from the replace pool later
                        scratchCardRewardData.CardLoot.MainRewardEntry.RewardChance = 0.0f;
                    }
                }
            }

            // Removes any jackpot loot that has no built wheel, so this result never carries
            // jackpot loot without JackpotRewards.
            if (scratchCardRewardData.CardLoot != null && scratchCardRewardData.CardLoot.MainRewardEntry != null && scratchCardRewardData.CardLoot.MainRewardEntry.RewardType == RewardType.ProgressiveJackpot)
            {
                if (scratchCardRewardData.JackpotRewards == null)
                {
                    scratchCardRewardData.CardLoot = null;
                }
            }

            return scratchCardRewardData;
        }

        /// <summary>
        /// Builds the regular slots wheel into rewards, then picks its winner; nothing happens when
        /// any argument is null. A card cost of 100 gives a 1000 credit top segment and 500 credit
        /// small segments.
        /// </summary>
        public void SetupRegularSpinWheel(ScratchCardData scratchCard, ScratchCardRewardData rewards, User user, Game gameData, MersenneTwister random)
        {
            if (!(scratchCard == null || rewards == null || user == null || gameData == null) && random != null)
            {
                rewards.SlotsWheelRewards = SetupRegularWheelRewards(scratchCard, gameData, user, random);
                if (rewards.SlotsWheelRewards != null && rewards.SlotsWheelRewards.Count > 0)
                {
                    rewards.WinningSlotsWheelReward = ChooseJackpotRewardEntry(rewards.SlotsWheelRewards, random);
                }
            }
        }

        /// <summary>
        /// Fallback wheel of eight charm segments with item id 0 and chance .125 each, summing to
        /// 1. It is returned when the inputs needed for a real wheel are missing.
        /// </summary>
        private List<JackpotWheelRewardEntry> GetDefaultWheelRewards()
        {
            List<JackpotWheelRewardEntry> entries = new List<JackpotWheelRewardEntry>();

            for (int i = 0; i < 8; i++)
            {
                JackpotWheelRewardEntry entry = new JackpotWheelRewardEntry
                {
                    Id = i + 1,
                    Reward = new RewardEntry
                    {
                        RewardType = RewardType.Charm,
                        RewardAmount = 1,
                        RewardItemId = 0
                    },
                    RewardChance = .125f
                };
                entries.Add(entry);
            }
            return entries;
        }

        /// <summary>
        /// Builds the regular wheel. Id 1 is the credits jackpot at weight .1 and id 2 a small
        /// credit win at .05. With a positive packid, id 4 is a pack at .05, id 8 another small
        /// win, and ids 3, 5, 6 and 7 are charms at (1 − .1 − .05) / 6 ≈ .1417. The weights then
        /// sum to about .817, and dividing by that lifts the jackpot to about .122. Without a pack,
        /// id 4 is a small credit win, the loop ends before id 8, and the wheel has seven entries.
        /// </summary>
        public List<JackpotWheelRewardEntry> SetupRegularWheelRewards(long jackpotAmount, long smallCreditsWinAmount, Game gameData, User user, MersenneTwister random)
        {
            int charmCount = 6;
            int wheelCount = 8;

            List<int> charmpackList = gameData.GetCharmPackIds();
            int packid = 1001;
            if (charmpackList != null && charmpackList.Count > 0)
            {
                // Picks a random pack id from the game's charm packs; without any, the fixed id
                // 1001 is used.
                packid = charmpackList[random.Next() % charmpackList.Count];
            }

            // With fewer than charmCount charms in the store packs, the pool becomes charmCount
            // zeros, so every charm segment gets item id 0. The pool is copied before drawing
            // because picks are removed from it.
            List<int> charm = gameData.GetCharmIdsFromStorePacks();
            if (charm == null || charm.Count < charmCount)
            {
                charm = new List<Int32>();
                for (int i = 0; i < charmCount; i++)
                {
                    charm.Add(0);
                }
            }

            charm = new List<int>(charm); // duplicate the list so I don't accumulatively delete from the real list

            float extraPackChance = .05f; // 5%
            List<JackpotWheelRewardEntry> entries = new List<JackpotWheelRewardEntry>();

            float jackpotChance = SlotsSpinnerJackpotChance; // 10% for jackpot - this is always and the same for the slot machine

            int count = 1;

            // JUST GIVE CREDITS
            RewardEntry reward = new RewardEntry
            {
                RewardType = RewardType.Credits,
                RewardChance = jackpotChance,
                RewardAmount = jackpotAmount
            };
            entries.Add(new JackpotWheelRewardEntry
            {
                Id = count++,
                RewardChance = jackpotChance,
                Reward = reward
            });

            double remainingSpace = jackpotChance;
            if (packid > 0) remainingSpace += extraPackChance; // 5%

            remainingSpace = 1.0f - remainingSpace; // fill the entire maximum totalChance

            float charmChanceBase = (float)(remainingSpace / charmCount); // split the remaining space evenly between the charms

            for (int i = 0; i < charmCount; i++)
            {
                // Segment positions follow count, the next id, not i. Count 2 and 8 give small
                // credits, and count 4 gives the pack when packid is positive. The pack branch
                // undoes the step of i, so it does not use up one of the charmCount iterations,
                // while the credit branches do.
                if ((count * 2) == wheelCount && packid > 0) // if it's demo or there's no packs available, it won't trigger this on purpose
                {
                    entries.Add(new JackpotWheelRewardEntry
                    {
                        Id = count++,
                        RewardChance = extraPackChance,
                        Reward = new RewardEntry
                        {
                            RewardType = RewardType.Pack,
                            RewardAmount = 1,
                            RewardItemId = packid
                        }
                    });
                    --i;
                    continue;
                }
                else if ((count * 4) == wheelCount || count == wheelCount || ((count * 2) == wheelCount))
                {
                    // ADD A CREDIT AMOUNT
                    entries.Add(new JackpotWheelRewardEntry
                    {
                        Id = count++,
                        RewardChance = extraPackChance,
                        Reward = new RewardEntry
                        {
                            RewardType = RewardType.Credits,
                            RewardAmount = smallCreditsWinAmount
                        }
                    });
                    continue;
                }

                // Draws a charm with random.Next() % charm.Count and removes it from the copied
                // pool with RemoveAt. No charm appears twice on one wheel unless the pool itself
                // holds duplicates.
                int rand = random.Next() % charm.Count;
                int rewardItemId = charm[rand];
                charm.RemoveAt(rand);

                entries.Add(new JackpotWheelRewardEntry
                {
                    Id = count++,
                    Reward = new RewardEntry
                    {
                        RewardType = RewardType.Charm,
                        RewardAmount = 1,
                        RewardItemId = rewardItemId
                    },
                    RewardChance = charmChanceBase
                });
            }

            float total = 0;
            foreach (JackpotWheelRewardEntry entry in entries)
            {
                total += entry.RewardChance;
            }
            // Rescales the weights to sum to 1 whenever they do not already; a zero total is left
            // untouched.
            if (total > 0 && total != 1)
            {
                foreach (JackpotWheelRewardEntry entry in entries)
                {
                    entry.RewardChance = entry.RewardChance / total;
                }
            }

            return entries;
        }

        /// <summary>
        /// Null-safe route used by SetupRegularSpinWheel. Missing inputs give the default charm
        /// wheel; otherwise the top prize is SlotsSpinnerJackpotMult and the small wins
        /// SlotsSpinWheelSmallCreditsWinMultiplier times the card cost.
        /// </summary>
        private List<JackpotWheelRewardEntry> SetupRegularWheelRewards(ScratchCardData card, Game gameData, User user, MersenneTwister random)
        {
            if (card == null || gameData == null || user == null || random == null)
            {
                return GetDefaultWheelRewards();
            }

            return SetupRegularWheelRewards((card.CardCost * (long)SlotsSpinnerJackpotMult), (card.CardCost * (long)SlotsSpinWheelSmallCreditsWinMultiplier), gameData, user, random);
        }

        /// <summary>
        /// Maps the jackpot wheel's small-win multipliers to their segment weights. Each key times
        /// the card cost gives the credits paid.
        /// </summary>
        public Dictionary<long, float> GetJackpotSmallWinAmounts()
        {
            Dictionary<long, float> amounts = new Dictionary<long, float>();
            amounts[2] = .2f;
            amounts[10] = .01f;
            amounts[5] = SlotsSpinnerJackpotChance;

            return amounts;
        }             

        /// <summary>
        /// Returns the expected multiple of the card cost paid by the small wins: 2 × .2 + 10 × .01
        /// + 5 × .1 = 1.0.
        /// </summary>
        public float GetJackpotSmallWinEV()
        {
            Dictionary<long, float> rtps = GetJackpotSmallWinAmounts();
            float total = 0;
            foreach (long amount in rtps.Keys)
            {
                total += amount * rtps[amount];
            }

            return total;
        }

        /// <summary>
        /// Builds the progressive jackpot wheel for a card and player. The jackpot segment's weight
        /// comes from the RTP left after the small wins, and the golden charm segment appears only
        /// at a high enough bet. The remaining segments are small credit wins and charms, and the
        /// weights are then forced to sum to 1. Missing inputs give the default charm wheel.
        /// </summary>
        public List<JackpotWheelRewardEntry> SetupJackpotRewards(ScratchCardData card, Game gameData, User user, int slotsDatabaseId, MersenneTwister random)
        {
            List<JackpotWheelRewardEntry> entries = new List<JackpotWheelRewardEntry>();
            if (card == null || gameData == null || user == null || random == null)
            {
                return GetDefaultWheelRewards();
            }

            ProgressiveJackpotService jackpotService = ServiceFactory.GetInstance<ProgressiveJackpotService>();

            ProgressiveJackpotStatus status = user.GetProgressiveJackpotStatus(card);
            long currentJackpotAmount = 10000000;
            long minimumJackpotAmount = 10000000;
            int jackpotTierMin = -1;
            if (status != null)
            {
                ProgressiveJackpot jackpot = gameData.GetProgressiveJackpot(status.ProgressiveJackpotId);
                if (jackpot != null)
                {
                    // the jackpot this player has now
                    currentJackpotAmount = jackpotService.GetCurrentJackpotAmount(status.ProgressiveJackpotId, user, gameData);

                    // their minimum jackpot, ie, the one they last won from
                    minimumJackpotAmount = status.CurrentJackpotMin;

                    // the index of the historical win used in this jackpot
                    jackpotTierMin = jackpot.Id;
                }
            }

            // Raises both amounts to at least 10,000,000 credits, the same value they start with
            // when the player has no jackpot status, so the jackpot weight below is never divided
            // by less.
            if (currentJackpotAmount < 10000000)
            {
                currentJackpotAmount = 10000000;
            }

            if (minimumJackpotAmount < 10000000)
            {
                minimumJackpotAmount = 10000000;
            }

            // jp rtp decrease based on the next amount that can be won
            double totalRtp = card.JackpotRTP;
            Dictionary<long, float> rtps = GetJackpotSmallWinAmounts();

            // the small wins we're going to adjust the RTP of since they're now going to be awarded in the wheel
            List<long> smallWins = new List<long>();
            foreach (long key in rtps.Keys)
            {
                smallWins.Add(key);
            }

            // Takes the RTP the small wins already use out of the card's jackpot RTP. With
            // JackpotWheelChance .01 and the small-win EV of 1.0, .01 is removed, so a JackpotRTP
            // of .05 leaves .04. A result under .001 is replaced by .01.
            float totalChanceOfWheelWins = (float)(card.JackpotWheelChance * GetJackpotSmallWinEV());
            totalRtp -= totalChanceOfWheelWins;
            if (totalRtp < .001f) totalRtp = .01f;

            // The jackpot weight is the card cost times the remaining RTP over the jackpot size,
            // then divided by the chance of reaching the wheel and capped at .01. Continuing the
            // example with a cost of 100 and a 10,000,000 jackpot: 100 × .04 / 10,000,000 =
            // .0000004, and dividing by .01 gives .00004.
            float jackpotChance = (float)(card.CardCost * totalRtp / currentJackpotAmount); // possibly too low
            float multipleChargeChance = 0;     // we don't want these jackpots to casade into other wins

            if (card.JackpotWheelChance > 0)
            {
                jackpotChance /= (float)card.JackpotWheelChance;
                if (jackpotChance > .01f) jackpotChance = .01f;
            }

            // get a gold charm id IF player's bet is at this tier? or greater?
            int goldenCharmId = card.GetGoldenCharmId(gameData);
            // When the card's current slot machine has the same card type, the slot's own charm
            // replaces the card's golden charm id.
            SlotsVersion version = gameData.GetSlotsByDatabaseId(card.CurrentSlotsDatabaseId);
            if (version != null && card.CardType == version.CardType)
            {
                goldenCharmId = version.CharmId;
            }

            // tier determines the minbet?
            JackpotBetTiers tiers = jackpotService.GetBetTiersShownInPopup(user, gameData, card, slotsDatabaseId, minimumJackpotAmount, random);

            // The golden charm segment needs a card cost of at least the jackpot tier's amount,
            // never below 250, and a positive charm id; otherwise its weight stays 0.
            long goldenCharmBetMin = 250;
            if (tiers != null && tiers.JackpotTier != null)
            {
                goldenCharmBetMin = tiers.JackpotTier.Amount;
            }
            if (goldenCharmBetMin < 250) goldenCharmBetMin = 250;

            float goldenCharmWheelWinChance = 0;

            // players with current bet min/bet max >= 250 AND goldenCharmId > 0 have a $100/pull chance to golden charm
            if (card.CardCost >= goldenCharmBetMin && goldenCharmId > 0)
            {
                goldenCharmWheelWinChance = (float)card.GoldenCharmWinChance;
            }

            int wheelCount = 8; // 8 spaces on the wheel in total
            int discreteCount = 6;
            int count = 1;

            // Without a golden charm the loop runs seven times instead of six. The spot the golden
            // charm would take becomes a third small credit win, and the wheel still has eight
            // segments.
            if (goldenCharmWheelWinChance <= 0) discreteCount++; // add one more charm if player can't win a golden one

            // set up the jackpot reward for this wheel
            entries.Add(new JackpotWheelRewardEntry
            {
                Id = count++,
                RewardChance = jackpotChance,
                Reward = new RewardEntry
                {
                    RewardType = RewardType.ProgressiveJackpot,
                    RewardAmount = currentJackpotAmount
                }
            });

            List<int> charm = gameData.GetCharmIdsFromStorePacks();
            if (charm == null || charm.Count < discreteCount)
            {
                charm = new List<Int32>();
                for (int i = 0; i < discreteCount; i++)
                {
                    charm.Add(0);
                }
            }

            charm = new List<int>(charm); // duplicate the list so I don't accumulatively delete from the real list

            // Charm weight is what is left after the jackpot and golden charm, split over
            // discreteCount even though only four charm segments are drawn. The shortfall is
            // filled after the loop.
            float remainingSpace = 1.0f - jackpotChance - goldenCharmWheelWinChance; // fill the entire maximum totalChance

            float charmChanceBase = remainingSpace / discreteCount;
            int smallWinCount = 0;

            // Positions follow count as in SetupRegularWheelRewards. Id 1 is the jackpot and ids 2
            // and 8 are small wins. Id 4 is the golden charm when allowed, or else a small win.
            // Ids 3, 5, 6 and 7 are charms.
            for (int i = 0; i < discreteCount; i++)
            {
                if ((count * 2) == wheelCount && goldenCharmWheelWinChance > 0 && goldenCharmId > 0) // goldenCharmId should always be above 0 now
                {
                    entries.Add(new JackpotWheelRewardEntry
                    {
                        Id = count++,
                        RewardChance = goldenCharmWheelWinChance,
                        Reward = new RewardEntry
                        {
                            RewardType = RewardType.Charm,
                            RewardAmount = 1,
                            RewardItemId = goldenCharmId
                        }
                    });
                    --i;
                    continue;
                }
                else if ((count * 4) == wheelCount || count == wheelCount || ((count * 2) == wheelCount))
                {
                    // Small wins take the multipliers from GetJackpotSmallWinAmounts in dictionary
                    // enumeration order and pay multiplier × card cost, so a multiplier of 2 on a
                    // 100 credit card pays 200 credits at weight .2.
                    long score = card.CardCost * 2L;
                    float chance = SlotsSpinnerJackpotChance;

                    // hard code these for now
                    if (smallWinCount < smallWins.Count)
                    {
                        score = smallWins[smallWinCount];
                        if (rtps.ContainsKey(score))
                        {
                            chance = (float)rtps[score];
                        }

                        smallWinCount++;
                        score *= card.CardCost;
                    }

                    multipleChargeChance += chance;
                    entries.Add(new JackpotWheelRewardEntry
                    {
                        Id = count++,
                        RewardChance = chance,
                        Reward = new RewardEntry
                        {
                            RewardType = RewardType.Credits,
                            RewardAmount = score
                        }
                    });
                    continue;
                }

                int rand = random.Next() % charm.Count;
                int rewardItemId = charm[rand];
                charm.RemoveAt(rand);

                entries.Add(new JackpotWheelRewardEntry
                {
                    Id = count++,
                    Reward = new RewardEntry
                    {
                        RewardType = RewardType.Charm,
                        RewardAmount = 1,
                        RewardItemId = rewardItemId
                    },
                    RewardChance = charmChanceBase
                });
            }

            float total = 0;
            foreach (JackpotWheelRewardEntry entry in entries)
            {
                total += entry.RewardChance;
            }
            // Scales weights totalling above 1 down to sum to 1. Below 1, the gap goes to the
            // second to last entry, which is the id 7 charm in both layouts. With no golden charm
            // and a negligible jackpot weight, four charms at 1/7 ≈ .143 and small wins of .2 +
            // .01 + .1 give about .88, so id 7 gains about .12.
            if (total > 1)
            {
                foreach (JackpotWheelRewardEntry entry in entries)
                {
                    entry.RewardChance = entry.RewardChance / total;
                }
            }
            if (total < 1)
            {
                // if it's below...add the rest to the second to last entry (it's not the last on purpose)
                JackpotWheelRewardEntry fix = entries[entries.Count - 2];
                fix.RewardChance += (1.0f - total);
            }

            return entries;
        }

        /// <summary>
        /// Weighted pick: random.NextDouble() is scaled by the total weight, and each entry's
        /// weight is subtracted in list order until the draw reaches 0. With weights .2, .3 and .5
        /// and a draw of .45, .45 − .2 = .25 stays positive and .25 − .3 is negative, so the second
        /// entry wins. Weights need not sum to 1. An all-zero list returns its first entry.
        /// </summary>
        public JackpotWheelRewardEntry ChooseJackpotRewardEntry(List<JackpotWheelRewardEntry> rewardData, MersenneTwister random)
        {
            float totalWeight = 0;
            for (int i = 0; i < rewardData.Count; i++)
            {
                JackpotWheelRewardEntry rewardEntry = rewardData[i];
                totalWeight += rewardEntry.RewardChance;
            }

            double rnd = random.NextDouble() * totalWeight;
            for (int i = 0; i < rewardData.Count; i++)
            {
                JackpotWheelRewardEntry rewardEntry = rewardData[i];
                rnd -= rewardEntry.RewardChance;
                if (rnd <= 0.0)
                {
                    return rewardEntry;
                }
            }

            // Reached for an empty list, or if the subtractions never bring the draw down to 0.
            return null;
        }

        /// <summary>
        /// Picks the result of a respin. Unless the last result was the progressive jackpot or a
        /// golden charm, the last entry's weight is set to 0 in the list itself. That entry then
        /// cannot come up on this pick or on any later pick from the same list.
        /// </summary>
        public JackpotWheelRewardEntry ChooseJackpotRewardEntryForRespin(List<JackpotWheelRewardEntry> rewardData, JackpotWheelRewardEntry lastReward, MersenneTwister random, Game gameData)
        {
            bool replacePool = true;
            if (lastReward.Reward.RewardType == RewardType.ProgressiveJackpot)
            {
                replacePool = false;
            }
            else if (lastReward.Reward.RewardType == RewardType.Charm)
            {
                Charm charm = gameData.GetCharmById(lastReward.Reward.RewardItemId);
                if (charm != null && charm.CharmType == CharmType.Golden)
                {
                    replacePool = false;
                }
            }

            if (replacePool)
            {
                rewardData.Find(x => x == lastReward).RewardChance = 0.0f;
            }

            return ChooseJackpotRewardEntry(rewardData, random);
        }

        /// <summary>
        /// Turns the active perk into a reward result, or null when there is no perk or card,
        /// charms are disabled, or the perk type has no branch here. A card counts as having a
        /// charm when CharmId is at least 1, and RubyMatchThree always counts.
        /// </summary>
        public RewardResult GetPerkReward(ScratchCardData cardData, RewardEntry cardReward, User user, Game gameData, Perk perk, MersenneTwister random)
        {
            if (perk == null || cardData == null || !gameData.UseCharms)
                return null;

            bool hasCharm = true;
            if (cardData.CharmId < 1 && cardData.CardType != CardTypes.RubyMatchThree)
            {
                hasCharm = false;
            }

            UserMomento emptyMomento = new UserMomento(gameData, user);

            // Charm perks give the card's charm only if the player has already collected it.
            // Otherwise they give the card's charm piece and switch the perk itself to CharmPiece,
            // a change the caller's perk object keeps.
            if (perk.m_Type == Perk.PerkType.Charm && cardData.CharmRewards != null && hasCharm)
            {
                RewardEntry reward = cardData.CharmRewards.FirstOrDefault(x => x.RewardType == RewardType.Charm); //returning a charm piece instead of cash if get lucky
                if (reward != null && !user.HasUserCollectedCoin(gameData, reward.RewardItemId, true))
                {
                    reward = cardData.CharmRewards.FirstOrDefault(x => x.RewardType == RewardType.CharmPiece);

                    perk.m_Type = Perk.PerkType.CharmPiece;
                }

                return new RewardResult { MainRewardEntry = reward, UserMomento = emptyMomento };
            }

            else if (perk.m_Type == Perk.PerkType.MysteryBox)
            {
                return new RewardResult { MainRewardEntry = new RewardEntry { RewardType = RewardType.MysteryBox, RewardAmount = 1 }, UserMomento = emptyMomento };
            }

            else if (perk.m_Type == Perk.PerkType.CharmPiece && cardData.CharmRewards != null && hasCharm)
            {
                return new RewardResult
                {
                    MainRewardEntry = cardData.CharmRewards.FirstOrDefault(x => x.RewardType == RewardType.CharmPiece),
                    UserMomento = emptyMomento
                };
            }

            else if (perk.m_Type == Perk.PerkType.BonusGame)
            {
                return new RewardResult { MainRewardEntry = new RewardEntry { RewardType = RewardType.BonusMiniGame, RewardAmount = (int)perk.m_Value }, UserMomento = emptyMomento };
            }
            else if (perk.m_Type == Perk.PerkType.MultiplierCredits)
            {
                // Credit multiplier perks pay only the extra part of a credits win. With m_Value
                // 1.5 and a 200 credit win, (int)(1.5 × 200) − 200 = 100. Without a credits win
                // this falls through to null.
                if (cardReward != null && cardReward.RewardType == RewardType.Credits)
                {
                    return new RewardResult { MainRewardEntry = new RewardEntry { RewardType = RewardType.Credits, RewardAmount = ((int)(perk.m_Value * cardReward.RewardAmount) - cardReward.RewardAmount) }, UserMomento = emptyMomento };
                }
            }
            else if (perk.m_Type == Perk.PerkType.AdditiveCreditsBonus)
            {
                return new RewardResult { MainRewardEntry = new RewardEntry { RewardType = RewardType.Credits, RewardAmount = ((int)(perk.m_Value)) }, UserMomento = emptyMomento };
            }
            else if (perk.m_Type == Perk.PerkType.AdditionalRubyGems || perk.m_Type == Perk.PerkType.AdditionalEmeraldGems || perk.m_Type == Perk.PerkType.AdditionalTikiGems)
            {
                // All three gem perks pay chest progress equal to the perk value cut to an int.
                return new RewardResult { MainRewardEntry = new RewardEntry { RewardType = RewardType.ChestProgress, RewardAmount = ((int)(perk.m_Value)) }, UserMomento = emptyMomento };
            }

            return null;
        }

        /// <summary>
        /// Draws numWinningSpots values at random from scratchCardIndexes. Each pick is removed
        /// from the passed list itself, so no value is drawn twice and the caller's list ends up
        /// without the matches. A null or empty list, or zero spots, returns an empty list.
        /// </summary>
        public List<int> ChooseMatchIndexes(List<int> scratchCardIndexes, int numWinningSpots, MersenneTwister random)
        {
            List<int> matchIndexes = new List<int>();

            if (scratchCardIndexes == null || scratchCardIndexes.Count <= 0 || numWinningSpots == 0) return matchIndexes;

            for (int i = 0; i < numWinningSpots; i++)
            {
                int randomNumber = random.Next(0, scratchCardIndexes.Count - 1);
                matchIndexes.Add(scratchCardIndexes[randomNumber]);
                scratchCardIndexes.RemoveAt(randomNumber);
            }

            return matchIndexes;
        }

        /// <summary>
        /// Rolls the reward table numberOfRolls times and keeps the roll with the largest
        /// RewardAmount. A tie keeps the earlier roll, so extra rolls can only raise the result.
        /// Zero rolls, or rolls that all return null, give null. The flag passed to RollRewardEntry
        /// stays true until the first reward is found, and isCosmic is passed combined with
        /// forceWin.
        /// </summary>
        public RewardEntry GetCardReward(List<RewardEntry> rewardEntries, User user, Game game, bool isCosmic, int numberOfRolls, bool forceWin, MersenneTwister random)
        {
            RewardService rewardService = ServiceFactory.GetInstance<RewardService>();

            RewardEntry bestReward = null;

            for (int i = 0; i < numberOfRolls; i++)
            {
                RewardEntry seedReward = rewardService.RollRewardEntry(rewardEntries, user, game, random, bestReward == null, isCosmic || forceWin);
                if (seedReward != null)
                {
                    if (bestReward == null || bestReward.RewardAmount < seedReward.RewardAmount)
                    {
                        bestReward = seedReward;
                    }
                }
            }

            if (bestReward == null)
            {
                return null;
            }

            return bestReward;
        }

        /// <summary>
        /// Gets the roll count from LuckService, on which GetScratchCardRewardData calls
        /// TryTriggeringLuck before reaching here.
        /// </summary>
        public RewardEntry GetCardReward(ScratchCardData scratchCard, User user, Game game, bool isCosmic, bool forceWin, MersenneTwister random)
        {
            LuckService luckService = ServiceFactory.GetInstance<LuckService>();

            int numRolls = luckService.GetLuckRolls(user, game, random);
            return GetCardReward(scratchCard.RewardEntries, user, game, isCosmic, numRolls, forceWin, random);
        }

        /// <summary>
        /// Rolls the loot for one card play and reshapes it through several rules in order. Random
        /// charm rewards become a concrete charm, and TriggerCardLoot may replace the result.
        /// Uncollected charms become pieces, and an already collected daily bonus is dropped.
        /// Onboarding may add or swap in charm id 0, and highroller recipe ingredients become charm
        /// pieces. charmFTUE is true only when the onboarding charm was handed out.
        /// </summary>
        public RewardResult GetCardLootReward(ScratchCardData scratchCard, User user, Game gameData, MersenneTwister random, out bool charmFTUE)
        {
            RewardService rewardService = ServiceFactory.GetInstance<RewardService>();
            VIPService vipService = ServiceFactory.GetInstance<VIPService>();

            // Rolls from the VIP-adjusted copy of the card's CharmRewards, so a jackpot entry
            // added to the card earlier can be picked here.
            List<RewardEntry> copyOfList = vipService.GetChanceOfCharmBoostLootEntryTable(scratchCard.CharmRewards, gameData, user);
            RewardEntry result = rewardService.RollRewardEntry(copyOfList, user, gameData, random, false);
            if (result != null && (result.RewardType == RewardType.RandomCharm || result.RewardType == RewardType.RandomCharmPiece))
            {
                RewardEntry rr = new RewardEntry();
                rr.RewardAmount = 1;

                if (result.RewardType == RewardType.RandomCharm)
                {
                    rr.RewardType = RewardType.Charm;
                }
                else
                {
                    rr.RewardType = RewardType.CharmPiece;
                }

                if (gameData == null || gameData.Charms == null)
                {
                    result = null;
                }
                else
                {
                    List<int> possibleCharms = gameData.GetCurrentRandomCharmList(user);
                    if (possibleCharms == null || possibleCharms.Count < 1)
                    {
                        result = null;
                    }
                    else
                    {
                        // Picks the concrete charm uniformly from the user's current random charm
                        // list. A piece request for a charm with PiecesToMakeCharm below 1 becomes
                        // the whole charm. Any missing list or charm turns the loot into null.
                        int charmId = possibleCharms[random.Next() % possibleCharms.Count];
                        Charm charm = gameData.GetCharmById(charmId);
                        if (charm == null)
                        {
                            result = null;
                        }
                        else
                        {
                            if (rr.RewardType == RewardType.CharmPiece && charm.PiecesToMakeCharm < 1)
                            {
                                rr.RewardType = RewardType.Charm;
                            }

                            rr.RewardItemId = charmId;

                            result = rr;
                        }
                    }
                }
            }

            if (TriggerCardLoot)
            {
                result = CardLootRewardEntry;
            }

            // With charms enabled, a whole charm the player has not yet collected is downgraded to
            // one piece of it. This runs after the TriggerCardLoot override, so forced loot is
            // downgraded as well.
            if (gameData != null && gameData.UseCharms)
            {
                if (result != null && result.RewardType == RewardType.Charm && !user.HasUserCollectedCoin(gameData, result.RewardItemId, true))
                {
                    RewardEntry rr = new RewardEntry();
                    rr.RewardAmount = 1;
                    rr.RewardType = RewardType.CharmPiece;
                    rr.RewardItemId = result.RewardItemId;

                    result = rr;
                }
            }

            

            int normalTier = GetNormalTier(scratchCard.CardTier);
            string dailyBonusCollectedKey = RewardService.GetDailyBonusCollectedOnCardKey(scratchCard.CardType, normalTier, scratchCard.CurrentSlotsDatabaseId);
            // Drops a DailyBonusIncrease when the user already has collected bonus credits under
            // this card's key for its tier and slot.
            if (result != null && result.RewardType == RewardType.DailyBonusIncrease && user != null && user.CardCollectedBonusCredits != null && user.CardCollectedBonusCredits.ContainsKey(dailyBonusCollectedKey))
                result = null;

            charmFTUE = false;
            if (gameData != null && gameData.UseCharms)
            {
                if (result == null)
                {
                    int playerLevel = gameData.GetLevel(user.PlayerExperience);

                    // With nothing else rolled, onboarding may hand out charm id 0 instead;
                    // GiveRubyPieceLoot applies its own chance, so this can still give nothing.
                    // When it does give the charm, the CharmFoundSecond step is marked complete
                    // only for players who already hold charm 0 and are at least level 5.
                    if (ShouldSpawnInitialCharm(user, gameData, playerLevel, random))
                    {
                        result = GiveRubyPieceLoot(gameData, scratchCard, random);
                        if (result != null)
                        {
                            FTUEStep howToPlayFTUE = null;
                            if (gameData.FTUEStepList != null) howToPlayFTUE = gameData.FTUEStepList.FirstOrDefault(x => x.FTUEStepType == "CharmFoundSecond");

                            // have to set this manually as obviously they havent found diamonds before!
                            // (only do this if they're even up to level 5 (or have the onboarding complete, that's even acceptable))
                            if (user.PlayerCoins.ContainsKey(0) && user.PlayerCoins[0] > 0 && playerLevel >= 5)
                                user.AddCompletedFTUEStep(howToPlayFTUE, CardTypes.Unknown, 0);
                            charmFTUE = true;
                        }
                    }
                }
                else
                {
                    // Until charm 0 is collected, any charm or piece loot is replaced by the whole
                    // charm 0, so a player who lacks it gets that charm before any other from this
                    // loot.
                    if ((result.RewardType == RewardType.CharmPiece || result.RewardType == RewardType.Charm) && !user.HasUserCollectedCoin(gameData, 0, true))
                    {
                        RewardEntry rr = new RewardEntry();
                        rr.RewardAmount = 1;
                        rr.RewardType = RewardType.Charm;
                        rr.RewardItemId = 0;

                        result = rr;
                    }
                }
            }

            // Passes forceRevert as true, so a highroller recipe ingredient in loot becomes a
            // charm piece whenever some card lists that ingredient, whether or not the highroller
            // card is unlocked.
            result = RevertHighRollerAccessRecipeIngredients(user, gameData, result, true);

            if (result != null)
            {
                UserMomento emptyMomento = new UserMomento(gameData, user);
                return new RewardResult { MainRewardEntry = result, UserMomento = emptyMomento };
            }

            return null;
        }

        /// <summary>
        /// Replaces a recipe ingredient that unlocks a highroller card (unlock id 10000 or more)
        /// with one charm piece of the first card whose HighRollerRecipeIngredientId matches,
        /// keeping the original RewardChance. This happens when that card is already unlocked or
        /// forceRevert is set. Every other reward, including null, is returned unchanged.
        /// </summary>
        public RewardEntry RevertHighRollerAccessRecipeIngredients(User user, Game game, RewardEntry reward, bool forceRevert = false)
        {
            if (user == null || game == null || reward == null)
            {
                return reward;
            }

            if (!(reward.RewardType == RewardType.RecipeIngredient))
            {
                return reward;
            }

            int recipeIngredientCardUnlockId = game.GetRecipeIngredientCardUnlockId(reward.RewardItemId);
            if (recipeIngredientCardUnlockId >= 10000)
            {
                if (user.CardIsUnlocked((CardTypes)recipeIngredientCardUnlockId) || forceRevert)
                {
                    if (game.ScratchCards != null)
                    {
                        foreach (ScratchCardData card in game.ScratchCards)
                        {
                            if (card.HighRollerRecipeIngredientId == reward.RewardItemId)
                            {
                                RewardEntry entry = new RewardEntry();
                                entry.RewardType = RewardType.CharmPiece;
                                entry.RewardItemId = card.CharmId;
                                entry.RewardAmount = 1;
                                entry.RewardChance = reward.RewardChance;
                                return entry;
                            }
                        }
                    }
                }
            }

            return reward;
        }

        /// <summary>
        /// Delegates to ScaleCardService.SetupBaseExperience; the result feeds CardRolledExp in
        /// GetScratchCardRewardData.
        /// </summary>
        public List<long> GetXpSpots(Game game, ScratchCardData scratchCardData, MersenneTwister random)
        {
            RewardService rewardService = ServiceFactory.GetInstance<RewardService>();
            ScaleCardService scaleService = ServiceFactory.GetInstance<ScaleCardService>();

            return scaleService.SetupBaseExperience(game, scratchCardData);
        }

        /// <summary>
        /// Returns how a win is split across matches. With no split defined, the whole amount comes
        /// back as one value; otherwise the SplitAmounts of one split option picked at random are
        /// returned as that option's own list.
        /// </summary>
        public List<long> GetRewardSplitsList(RewardEntry rewardEntry, MersenneTwister random)
        {
            if (rewardEntry.RewardSplit == null || rewardEntry.RewardSplit.Count <= 0)
            {
                return new List<long>() { rewardEntry.RewardAmount };
            }

            int splitIndex = random.Next(0, rewardEntry.RewardSplit.Count - 1);
            return rewardEntry.RewardSplit[splitIndex].SplitAmounts;
        }

        /// <summary>
        /// Maps a card type and bonus reward type to the resource path of the bonus prefab to show.
        /// Several card types share paths, and any combination without a case returns null.
        /// </summary>
        public String GetBonusPrefab(CardTypes cardType, RewardType rewardType)
        {
            switch (cardType)
            {
                case CardTypes.BlackjackJokers:
                    switch (rewardType)
                    {
                        case RewardType.FreeGame:
                            return "Bonuses/BlackjackFreeGamePrefab";
                        case RewardType.BonusOnFireXCards:
                            return "Bonuses/BlackjackOnFirePrefab";
                        case RewardType.ChestProgress:
                            return "Bonuses/BlackjackKeyPrefab";
                        case RewardType.Credits:
                            return "Bonuses/BlackjackCreditsPrefab";
                        case RewardType.BonusMiniGame:
                            return "Bonuses/BlackJackMiniGameBonusPrefab";
                        case RewardType.Wild:
                            return "";
                    }

                    break;

                case CardTypes.DiamondDreams:
                    switch (rewardType)
                    {
                        case RewardType.FreeGame:
                            return "Bonuses/FruityFortunesFreeGamePrefab";
                        case RewardType.BonusOnFireXCards:
                            return "Bonuses/BlackjackOnFirePrefab";
                        case RewardType.ChestProgress:
                            return "Bonuses/BlackjackKeyPrefab";
                        case RewardType.Credits:
                            return "Bonuses/BlackjackCreditsPrefab";
                        case RewardType.BonusMiniGame:
                            return "Bonuses/BlackjackMiniGameBonusPrefab";
                    }

                    break;

                case CardTypes.FruityFortunes:
                    switch (rewardType)
                    {
                        case RewardType.FreeGame:
                            return "Bonuses/FruityFortunesFreeGamePrefab";
                        case RewardType.BonusOnFireXCards:
                            return "Bonuses/BlackjackOnFirePrefab";
                        case RewardType.ChestProgress:
                            return "Bonuses/BlackjackKeyPrefab";
                        case RewardType.Credits:
                            return "Bonuses/BlackjackCreditsPrefab";
                        case RewardType.BonusMiniGame:
                            return "Bonuses/BlackjackMiniGameBonusPrefab";
                    }

                    break;

                case CardTypes.Tiki:
                    switch (rewardType)
                    {
                        case RewardType.FreeGame:
                            return "Bonuses/FruityFortunesFreeGamePrefab";
                        case RewardType.BonusOnFireXCards:
                            return "Bonuses/BlackjackOnFirePrefab";
                        case RewardType.ChestProgress:
                            return "Bonuses/BlackjackKeyPrefab";
                        case RewardType.ChestLoss:
                            return "Bonuses/TikiRainPrefab";
                        case RewardType.Credits:
                            return "Bonuses/BlackjackCreditsPrefab";
                        case RewardType.BonusMiniGame:
                            return "Bonuses/BlackjackMiniGameBonusPrefab";
                    }

                    break;

                case CardTypes.SneakyWords:
                case CardTypes.Poker:
                case CardTypes.DeepSea:
                case CardTypes.SpookyWords:

                    switch (rewardType)
                    {
                        case RewardType.FreeGame:
                            return "Bonuses/FruityFortunesFreeGamePrefab";
                        case RewardType.BonusOnFireXCards:
                            return "Bonuses/BlackjackOnFirePrefab";
                        case RewardType.ChestProgress:
                            return "Bonuses/BlackjackKeyPrefab";
                        case RewardType.ChestLoss:
                            return "Bonuses/TikiRainPrefab";
                        case RewardType.Credits:
                            return "Bonuses/BlackjackCreditsPrefab";
                        case RewardType.BonusMiniGame:
                            return "Bonuses/BlackjackMiniGameBonusPrefab";
                    }

                    break;

                case CardTypes.SlotsYesFreeSpins:
                    switch (rewardType)
                    {
                        case RewardType.FreeGame:
                            return "Bonuses/TicTacToeFreeGamePrefab";
                        case RewardType.BonusOnFireXCards:
                            return "Bonuses/TicTacToeOnFirePrefab";
                        case RewardType.ChestProgress:
                            return "Bonuses/TicTacToeKeyPrefab";
                        case RewardType.Credits:
                            return "Bonuses/TicTacToeCreditsPrefab";
                        case RewardType.BonusMiniGame:
                            return "Bonuses/TicTacToeMiniGameBonusPrefab";
                    }

                    break;

                case CardTypes.BlackjackRoyale:
                    switch (rewardType)
                    {
                        case RewardType.FreeGame:
                            return "Bonuses/FruityFortunesFreeGamePrefab";
                        case RewardType.BonusOnFireXCards:
                            return "Bonuses/BlackjackOnFirePrefab";
                        case RewardType.ChestProgress:
                            return "Bonuses/BlackjackKeyPrefab";
                        case RewardType.ChestLoss:
                            return "Bonuses/TikiRainPrefab";
                        case RewardType.Credits:
                            return "Bonuses/BlackjackCreditsPrefab";
                        case RewardType.BonusMiniGame:
                            return "Bonuses/BlackjackMiniGameBonusPrefab";
                    }

                    break;

                case CardTypes.TicTacTwilight:
                    switch (rewardType)
                    {
                        case RewardType.FreeGame:
                            return "Bonuses/TicTacToeFreeGamePrefab";
                        case RewardType.BonusOnFireXCards:
                            return "Bonuses/TicTacToeOnFirePrefab";
                        case RewardType.ChestProgress:
                            return "Bonuses/TicTacTwilightKeyPrefab";
                        case RewardType.Credits:
                            return "Bonuses/TicTacToeCreditsPrefab";
                        case RewardType.BonusMiniGame:
                            return "Bonuses/TicTacToeMiniGameBonusPrefab";
                    }

                    break;

                case CardTypes.BigBadWolf:
                    switch (rewardType)
                    {
                        case RewardType.FreeGame:
                            return "Bonuses/Ruby3FreeGamePrefab";
                        case RewardType.BonusOnFireXCards:
                            return "Bonuses/Ruby3OnFirePrefab";
                        case RewardType.ChestProgress:
                            return "Bonuses/BigBadWolfGemPrefab";
                        case RewardType.Credits:
                            return "Bonuses/Ruby3CreditsPrefab";
                        case RewardType.BonusMiniGame:
                            return "Bonuses/Ruby3MiniGameBonusPrefab";
                        case RewardType.Wild:
                            return "Bonuses/Ruby3WildPrefab";
                    }

                    break;

                case CardTypes.TicTacToe:
                    switch (rewardType)
                    {
                        case RewardType.FreeGame:
                            return "Bonuses/TicTacToeFreeGamePrefab";
                        case RewardType.BonusOnFireXCards:
                            return "Bonuses/TicTacToeOnFirePrefab";
                        case RewardType.ChestProgress:
                            return "Bonuses/TicTacToeKeyPrefab";
                        case RewardType.Credits:
                            return "Bonuses/TicTacToeCreditsPrefab";
                        case RewardType.BonusMiniGame:
                            return "Bonuses/TicTacToeMiniGameBonusPrefab";
                    }

                    break;

                case CardTypes.EmeraldMatchFive:

                    switch (rewardType)
                    {
                        case RewardType.FreeGame:
                            return "Bonuses/EmeraldFreeGamePrefab";
                        case RewardType.BonusOnFireXCards:
                            return "Bonuses/EmeraldOnFirePrefab";
                        case RewardType.ChestProgress:
                            return "Bonuses/EmeraldGemPrefab";
                        case RewardType.Credits:
                            return "Bonuses/EmeraldCreditsPrefab";
                        case RewardType.BonusMiniGame:
                            return "Bonuses/EmeraldMiniGameBonusPrefab";
                        case RewardType.Wild:
                            return "Bonuses/EmeraldWildPrefab";
                    }

                    break;

                case CardTypes.RubyMatchThree:
                    switch (rewardType)
                    {
                        case RewardType.FreeGame:
                            return "Bonuses/Ruby3FreeGamePrefab";
                        case RewardType.BonusOnFireXCards:
                            return "Bonuses/Ruby3OnFirePrefab";
                        case RewardType.ChestProgress:
                            return "Bonuses/Ruby3GemPrefab";
                        case RewardType.Credits:
                            return "Bonuses/Ruby3CreditsPrefab";
                        case RewardType.BonusMiniGame:
                            return "Bonuses/Ruby3MiniGameBonusPrefab";
                        case RewardType.Wild:
                            return "Bonuses/Ruby3WildPrefab";
                    }

                    break;
            }

            return null;
        }

        /// <summary>
        /// Returns false for any tier, so a tier alone never marks a card as cosmic.
        /// </summary>
        public bool IsCosmic(int cardTier)
        {
            return false;
        }

        /// <summary>
        /// Identity mapping: every tier is its own normal tier, as used when building the daily
        /// bonus key in GetCardLootReward.
        /// </summary>
        public int GetNormalTier(int cardTier)
        {
            return cardTier;
        }

        /// <summary>
        /// Decides whether the onboarding charm 0 may drop. While charms are enabled it may
        /// whenever the user has not collected it. After collection it may only while the user
        /// holds at least one charm 0 and the CharmFoundSecond step is due to show.
        /// </summary>
        public bool ShouldSpawnInitialCharm(User user, Game game, int playerLevel, MersenneTwister random)
        {
            if (user != null && game.UseCharms)
            {
                if (!user.HasUserCollectedCoin(game, 0, true)) return true;

                // show it every time they level up (independent of the last card played) until they find the diamond
                FTUEService service = ServiceFactory.GetInstance<FTUEService>();
                FTUEStepState state = service.ShouldShowFTUE("CharmFoundSecond", user, game, game.GetLevel(user.PlayerExperience), false, CardTypes.Unknown, 0, random);
                if (user.PlayerCoins.ContainsKey(0) && user.PlayerCoins[0] > 0 && state == FTUEStepState.Show)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rolls against game.InitialCharmPieceChance and on success returns a whole charm with
        /// item id 0; a failed roll or a null game returns null. With a chance of .25, draws up to
        /// .25 succeed.
        /// </summary>
        public RewardEntry GiveRubyPieceLoot(Game game, ScratchCardData scratchCardData, MersenneTwister random)
        {
            if (game == null)
            {
                return null;
            }

            double chance = random.NextDouble();
            if (chance <= game.InitialCharmPieceChance)
            {
                RewardEntry rewardEntry = new RewardEntry()
                {
                    RewardAmount = 1,
                    RewardType = RewardType.Charm,
                    RewardItemId = 0
                };
                return rewardEntry;
            }

            return null;
        }

        /// <summary>
        /// Decides whether the next card turns cosmic. A card with no cosmic chance never does. A
        /// non-slots card does when the user's total played count equals
        /// NumberOfCardsForCosmicCard. Otherwise a random float is compared with the card's chance
        /// plus cosmicIncrease, so .03 + .02 gives a 5% chance.
        /// </summary>
        public bool IsNextCardCosmic(User user, ScratchCardData scratchCard, Game gameData, float cosmicIncrease, MersenneTwister random)
        {
            // this card isn't even a possiblity to go cosmic
            if (scratchCard.CosmicChance <= 0.0)
            {
                return false;
            }

            // we only reser cosmic IF we are obviously trying to trigger a cosmic card... this is having an effect on the outcome
            if (user != null && user.TotalScratchCardsPlayed == gameData.NumberOfCardsForCosmicCard && !ScratchCardData.IsSlotsCard(scratchCard.CardType))
            {
                return true;
            }


            float rnd = random.NextFloat(true);
            float additionalCosmicChance = cosmicIncrease + scratchCard.CosmicChance;
            if (rnd <= additionalCosmicChance)
                return true;

            return false;
        }

        /// <summary>
        /// Recognises slots cards by the enum name alone: any type whose name contains "Slots",
        /// such as SlotsYesFreeSpins, counts.
        /// </summary>
        public bool IsSlotsCard(CardTypes cardType, Game game)
        {
            if (cardType.ToString().IndexOf("Slots") >= 0)
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// Rolls for one missing item of the collection set tied to this card or slot. A slot id
		/// above 0 selects the slot's set; otherwise the set for this card type is used. No set, a
		/// completed set, or no new item rolled gives null. A won item comes back as a
		/// CollectionSetItem reward whose item id is the collection number and whose Data holds the
		/// set id as text.
		/// </summary>
		public RewardResult GetCollectionSetItem(CardTypes cardType, int slotId, User user, Game gameData, MersenneTwister random)
		{
            if (gameData == null || user == null) return null;
            List<CollectionSet> allSets = gameData.GetCollectionSets(user.IsFTUELobby);
			if (allSets == null) return null;
            if (user.CollectionSets == null) user.CollectionSets = new List<UserCollectionSet>();

			// find what is the set for this card
			CollectionSet set = null;

			if (slotId > 0) set = gameData.GetSlotsCollectionSet(slotId, user.IsFTUELobby);
			else if (cardType != CardTypes.Unknown) set = allSets.FirstOrDefault(x => x.CardType == cardType);

			if (set == null) return null;
			if (user.HasCompletedCollectionSet(set)) return null;

        	CollectionItem rewardedItem = null;
			// pick a random item
			for (int i = 0; i < set.CollectionItems.Count; i++)
			{
				// Turns each item's chance into an integer test at its own decimal precision. If
				// GetNumDecimals reports 2 for a chance of .25, dec is 100 and the item wins when
				// random.Next(0, 100) returns at most 25.
				int decPoints = set.CollectionItems[i].RewardChance.GetNumDecimals();
				int dec = (int)Math.Pow(10, decPoints);

				int winNum = random.Next(0, dec);
				if (set.CollectionItems[i] != null && winNum <= (set.CollectionItems[i].RewardChance * dec))
				{ 
					rewardedItem = set.CollectionItems[i];
					// Tries items in order. A win on an item the user already owns is remembered
					// but the loop goes on, stopping at the first win on a new item. If the last
					// win was an owned item, the check below returns null.
					if (!user.HasCollectionSetItem(set, rewardedItem))
					{
						break;
					}
				}
			}

			if (rewardedItem == null || user.HasCollectionSetItem(set,rewardedItem)) return null;

			// build the reward result return now
			RewardResult result = new RewardResult();

			RewardEntry entry = new RewardEntry()
			{
				RewardAmount = 1,
				RewardType = RewardType.CollectionSetItem,
				RewardItemId = rewardedItem.CollectionNumber,
				Data = set.Id.ToString()
			};
			result.MainRewardEntry = entry;

			return result;
		}
    }
}
