using System;
using System.Collections.Generic;
using System.Linq;

using CalvaDex.Shared.Infrastructure.Services;
using CalvaDex.Shared.Infrastructure.Utilities;

using BeltaZo.Domain.Utilities;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services
{
	/// <summary>
	/// Builds a bet-tier copy of a scratch card: scales prize amounts and odds, builds prize
	/// splits, filler values, experience spots and the bonus, chest, charm and jackpot reward
	/// lists.
	/// </summary>
	public class ScaleCardService
	{
		private const int LowerRewardTierDivisor = 10;

		/// <summary>
		/// This makes a copy of the incoming card data and scales it appropriately
		/// </summary>
		/// <param name="card">card to copy and scale</param>
		/// <param name="cardTier">the bet tier the card will scale to</param>
		/// <param name="slotsDatabaseId">the casino id the reward generation is based on, must be same as client</param>
		/// <returns>scaled card, or null if a new one can't be made</returns>
		public ScratchCardData OuterScaleCard(User user, Game gameData, ScratchCardData card, int cardTier, int slotsDatabaseId, bool isCosmic, MersenneTwister random)
		{
			if (card == null)
				return null;
			var originalCard = card;
			// The card is copied here and copied again inside ScaleCard, so the caller's card is
			// never changed by scaling.
			card = CopyUtils.CopyObject<ScratchCardData>(card);
			card.IsCosmic = isCosmic;
			// Cosmic chance starts at zero and is set later by SetupCosmicCardData, and only when
			// the cosmic payout comes to at least 1.
			card.CosmicChance = 0;

			CardScalingData scale = new CardScalingData();
			scale.BetTier = cardTier;
			scale.CardTypeId = (int)card.CardType;
			scale.SlotsDatabaseId = slotsDatabaseId;

			// Bet tier 1 is the base bet that every other tier is measured against; a null is
			// returned when either tier is missing from the game.
			BetTier baseBet = gameData.GetBetTierById(1);
			BetTier currentBet = gameData.GetBetTierById(scale.BetTier);
			if (currentBet == null || baseBet == null)
				return null;

			scale.CurrBetSize = currentBet.Amount;
			scale.MinBetSize = baseBet.Amount;
			// Integer division drops any fraction, e.g. a bet of 250 over a base of 100 gives a
			// BetScale of 2, not 2.5.
			scale.BetScale = (int)(scale.CurrBetSize / scale.MinBetSize);

			card.CardCost = scale.CurrBetSize;
			card.CardTier = cardTier;

			return ScaleCard(card, user, gameData, scale, random);
		}

		/// <summary>
		/// Scales a ScratchCardData object to a higher bet size.  RetVal is the same object with modified values
		// At this point we are swapping in the higher bet, so we need to make sure we
		//	increase all reward vector by scale
		/// </summary>
		/// <param name="dataStart">original unscaled card</param>
		/// <param name="scale">how much to scale the card by</param>
		/// <returns></returns>
		protected ScratchCardData ScaleCard(ScratchCardData dataStart, User user, Game game, CardScalingData scale, MersenneTwister random)
		{
			if ((dataStart == null) || (scale == null) || (game == null))
				return null;

			// make a copy so we don't modify the caller's version
			var data = CopyUtils.CopyObject<ScratchCardData>(dataStart);
			if (data == null)
				return	null;
			// The original is dropped so that nothing further down writes to the caller's object
			// by mistake.
			dataStart = null;

			//////////////////////////////////////////////
			// do these first, because some of the rewards were created based on loss and free chance
			SetupLossAndFreeChance(data, game, scale);


			// The steps below depend on each other's results: fill data and cosmic tiers read the
			// scaled RewardEntries, and CompensateForMissingJackpot reads IsJackpotCard, which
			// SetupCharmRewards sets, so it has to run last.
			SetupBaseRewardTiers(data, game, scale);

			SetupGoodRewardTiers(data, game, scale);

			SetupCosmicCardData(data, game, scale);
			SetupWinExperience(data, game, scale);
			SetupFillData(data, game, scale);
			SetupBonusRewards(data, game, scale);
			SetupMysteryBoxRewards(data, game, scale);
			SetupChestRewards(data, game, scale);
			SetupCharmRewards(data, user, game, scale, random);
			SetupHighLevelRewards(data, game, scale);

			CompensateForMissingJackpot(data, game, scale, random);

			return data;
		}

		protected double RoundToNiceValue(double val)
		{
			// Returns its input unchanged, so scaled amounts are only truncated by the long casts
			// at the call sites.
			return val;
		}

		// ////////////////////////////////////////////////////////////////////
		// Setup Reward Lists
		// apply configured RTP scaling to the reward entries on the incoming card
		//	This assumes that the reward entries are already configured with the
		//	baseline value.
		//
		//	reward entries:
		//		- should be in ascending order
		protected void SetupBaseRewardTiers(ScratchCardData data, Game game, CardScalingData scale)
		{
			if ((data == null) || (scale == null) || (data.RewardEntries == null))
				return;

			// get the largest bet tier, so we can cap reward amounts, set here to the largest
			//  amount we can validate server side
			long maxBetAmount = 10000000;
			// The cap is at least 10,000,000 or the largest configured bet, whichever is higher;
			// rewards above 250 times that cap keep only 1% of their chance.
			if (game.BetTiers != null)
			{
				foreach (BetTier bt in game.BetTiers)
				{
					if (bt.Amount > maxBetAmount)
						maxBetAmount = bt.Amount;
				}
			}
			if (maxBetAmount < 10000000)
				maxBetAmount = 10000000;

			long rewardAmountMax = maxBetAmount * 250;

			double allChance = 0;
			double scaleByAmount = scale.BetScale;
			if (data.IsCosmic)
			{
				scaleByAmount *= data.CosmicPrizeMult;

				bool didRemove;
				// Removing an entry while enumerating a list throws, so each pass removes a single
				// entry and then starts the enumeration again until a pass finds nothing to
				// remove.
				do
				{
					didRemove = false;
					foreach (RewardEntry re in data.RewardEntries)
					{
						// On cosmic cards only credit rewards above 1 are kept; amounts of 1 or
						// less are treated elsewhere as free games.
						if ((re.RewardAmount <= 1) ||  (re.RewardType !=  RewardType.Credits))
						{
							data.RewardEntries.Remove(re);
							didRemove = true;
							break;
						}
					}
				} while (didRemove);
			}

			int itr = data.RewardEntries.Count;

			// The RTP boost grows linearly with the tier, e.g. an increase of 0.01 at tier 5
			// multiplies every chance by 1.05.
			float yesFreeGameBins = (float)(data.BaselineRTPIncrease * scale.BetTier);

			float gameBaseScale = game.ScratchBaseRTPScale > 0 ? game.ScratchBaseRTPScale : 1.0f;

			for (int i=0; i < data.RewardEntries.Count; i++)
			{
				RewardEntry entry = data.RewardEntries[i];
				allChance += entry.RewardChance;

				// Amounts of 1 or less stand for free games and are never scaled by the bet.
				if (entry.RewardAmount > 1)
				{
					long theResult = (long)RoundToNiceValue((((double)entry.RewardAmount) * scaleByAmount));
					entry.RewardAmount = theResult;
				}

				entry.RewardChance *= (float)(data.BaselineRTPScale*(1 + yesFreeGameBins)*gameBaseScale);

				// clamp very large rewards to be very rare
				if (entry.RewardAmount > rewardAmountMax)
				{
					entry.RewardChance *= 0.01f;
				}
			}

			// setup split points for entries
			for (int i=0; i < data.RewardEntries.Count; i++)
			{
				RewardEntry entry = data.RewardEntries[i];

				int max = Math.Max(1, data.MaxSplitCount);
				entry.RewardSplit = new List<RewardSplit>();

				int validSplitCounts = 0;
				// Tries split counts 1 through MaxSplitCount. The single split is always kept; a
				// larger split is kept only if CalculateSplits returned exactly that many parts.
				for (int splitC=0; (splitC < max); splitC ++)
				{
					// Rewards under 10 get only the single split, because this check stays true
					// once validSplitCounts is zero.
					if ((validSplitCounts == 0) && (splitC >= 1) && (entry.RewardAmount <10))
						continue;
					RewardSplit trySplit = CalculateSplits(entry.RewardAmount, splitC+1, data.RewardEntries);
					if ((splitC==0) || ((trySplit != null) && (trySplit.SplitAmounts != null) && (trySplit.SplitAmounts.Count == (splitC+1))))
					{
						entry.RewardSplit.Add(trySplit);
					}
				}

				// Keeps only the splits that have at least MinSplitCountDesired parts; if none
				// qualify, the full list stays so the entry is never left without a split.
				if (data.MinSplitCountDesired > 1)
				{
					List<RewardSplit> newSet = new List<RewardSplit>();
					for (int splitC = 0; splitC < entry.RewardSplit.Count; splitC++)
					{
						if (entry.RewardSplit[splitC].SplitAmounts == null)
							continue;
						if (entry.RewardSplit[splitC].SplitAmounts.Count >= data.MinSplitCountDesired)
						{
							newSet.Add(entry.RewardSplit[splitC]);
						}
					}
					if (newSet.Count > 0)
					{
						entry.RewardSplit = newSet;
					}
				}
			}

			// This has to run after the chances above are scaled, because it reads them to work
			// out the base RTP.
			SetupLowerRewardEntries(data, game, scale);

		}

		/// <summary>
		/// Increase some low bet card rewards, to push RTP higher on low denominations and players with
		/// small balances. These are lost chance increase, so no need to adjust the base RTP
		/// Only do any of this if the grid amount was evenly divisible by 10
		/// </summary>
		/// <param name="card"></param>
		/// <param name="game"></param>
		/// <param name="scale"></param>
		private void SetupLowerRewardEntries(ScratchCardData card, Game game, CardScalingData scale)
		{
			// Slot cards are skipped entirely. Bingo cards, cards cheaper than 10 and costs that
			// are not a multiple of 10 get all chances cut by 7% instead of the added low rewards.
			if ((card != null) && ScratchCardData.IsSlotsCard(card.CardType))
				return;

			if ((card == null) || (card.CardType == CardTypes.Bingo)
			|| (card.CardCost < 10) || ((card.CardCost % 10) != 0))
			{
				if (card != null && card.RewardEntries != null)
				{
					foreach (RewardEntry re in card.RewardEntries)
					{
						re.RewardChance *= 0.93f;
					}
				}
				return;
			}

			float partialWinPercent = game.ScratchCardPartialWin;
			if (partialWinPercent <= 0)
				return;

			// Every existing chance is scaled down by the partial-win share, and that share of RTP
			// is handed out again as new small credit prizes.
			float allRewardMultBy = 1 - partialWinPercent;
			float freeGameValue = 0.9f;

			// figure out base RTP
			double baseRTP = 0;

			if (card.RewardEntries == null)
				return;

			foreach (RewardEntry re in card.RewardEntries)
			{
				if (re.RewardType == RewardType.Credits)
				{
					baseRTP += (((double)re.RewardAmount) * re.RewardChance);
				}
				else if (re.RewardType == RewardType.FreeGame)
				{
					// Free game rewards count at 90% of their amount when working out the base
					// RTP.
					baseRTP += ((double)re.RewardAmount * re.RewardChance * freeGameValue);
				}
			}

			double addTotal = baseRTP / card.CardCost;

			double adjustRTP = partialWinPercent * addTotal;

			foreach (RewardEntry re in card.RewardEntries)
			{
				re.RewardChance *= allRewardMultBy;
			}

			long counts = card.CardCost / 10;
			// Adds prizes at 1/10 through 8/10 of the card cost, e.g. a cost of 100 gives prizes
			// of 10, 20 and so on up to 80. Prizes of 1 or less are skipped.
			for (int i = 1; i < 9; i++)
			{
				long cardVal = counts * i;
				if (cardVal <= 1)
					continue;

				// Each of the new prizes takes a 1/9 share of the moved RTP, or 1/8 when the cost
				// is 10. The chance is set so that amount times chance equals cost times that
				// share.
				int mult = 9; // add to 0.8
				if (card.CardCost == 10)
				{
					mult--;	// add to 0.89
				}
				double rewardWeight = adjustRTP / mult;

				double chanceBoost = (double)((((double)card.CardCost) * rewardWeight)/cardVal);
				RewardEntry re = new RewardEntry();
				re.RewardType = RewardType.Credits;
				re.RewardAmount = cardVal;
				re.RewardChance = (float)chanceBoost;
				if (re.RewardChance > 0)
					card.RewardEntries.Add(re);
			}


			// Free Game Overrides
			List<RewardEntry> out_rewardEntries = new List<RewardEntry>();
			List<RewardEntry> rewardEntries_copy = new List<RewardEntry>(card.RewardEntries);
			foreach (RewardEntry rewardEntry in rewardEntries_copy)
			{
				if (rewardEntry.RewardType == RewardType.FreeGame)
				{
					card.RewardEntries.Remove(rewardEntry);
					out_rewardEntries.Add(rewardEntry);
				}
			}

			foreach (RewardEntry rewardEntry in out_rewardEntries)
			{
				card.RewardEntries.Add(rewardEntry);
			}
		}

		public void SetupGoodRewardTiers(ScratchCardData data, Game game, CardScalingData scale)
		{
			if ((data == null) || (scale == null) || (data.RewardEntries == null))
				return;
			RewardService rs = ServiceFactory.GetInstance<RewardService>();
			data.GoodRewardTiers = rs.GetGoodRewardList(data, data.RewardEntries);
		}

		protected void SetupCosmicCardData(ScratchCardData data, Game game, CardScalingData scale)
		{
			if ((data == null) || (data.RewardEntries == null) || (scale == null))
				return;

			data.CosmicTierRTPIncrease = 0;
			data.CosmicRewardTiers = new List<RewardEntry>();

			// Only rewards above 1.5 times the card cost become cosmic tiers; their amounts are
			// multiplied by CosmicPrizeMult and their chances normalized so they sum to 1.
			double cosmicMult = data.CosmicPrizeMult;

			List<RewardEntry> theNewRewards = CopyUtils.CopyObject<List<RewardEntry>>(data.RewardEntries);

			// cycle through rewards and pick the tiers to use
			float reTotal = 0;
			for (int i = 0; i < theNewRewards.Count; i++ )
			{
				if (theNewRewards[i].RewardAmount <= (((data.CardCost*3)/2)))
				{
					theNewRewards.RemoveAt(i);	// gone and gone forever
					--i;
					continue;
				}
				theNewRewards[i].RewardAmount = (long)RoundToNiceValue((((double)theNewRewards[i].RewardAmount) * cosmicMult));

				float pct = theNewRewards[i].RewardChance;
				if (i > (theNewRewards.Count - 4))
				{
					// Multiplying by 1 leaves the top three tiers unchanged.
					pct *= 1;	// put rarity into the new top tier
					theNewRewards[i].RewardChance = pct;
				}
				reTotal += pct;
			}

			float checkTotal = 0;
			if (reTotal > 0)
			{
				for (int i = 0; i < theNewRewards.Count; i++)
				{
					theNewRewards[i].RewardChance /= reTotal;
					checkTotal += theNewRewards[i].RewardChance;
				}
			}

			float payout = 0;

			for (int i = 0; i < theNewRewards.Count; i++ )
			{
				payout += (theNewRewards[i].RewardAmount * theNewRewards[i].RewardChance);
			}

			scale.CosmicPayout = payout;

			data.CosmicRewardTiers = theNewRewards;

			// required payout of winnings is RTP * grid position and set this as the chance to win
			// skip setting the chance to win if that seems odd
			if (scale.CosmicPayout >= 1)
			{
				data.CosmicChance = (float)(((double)(scale.CurrBetSize * (data.CosmicRTP + (data.CosmicTierRTPIncrease * (scale.BetTier - 1))))) / scale.CosmicPayout);
			}

			// calc splits based on RTPs
			for (int i = 0; i < theNewRewards.Count; i++ )
			{
				theNewRewards[i].RewardSplit = new List<RewardSplit>();
				theNewRewards[i].RewardSplit.Add(CalculateSplits(theNewRewards[i].RewardAmount, data.MaxSplitCount, theNewRewards));
			}
		}

		/// <summary>
		/// A null list gives an empty list rather than null, so callers can always iterate the
		/// result.
		/// </summary>
		protected IList<RewardEntry> CopyRewardVector(IList<RewardEntry> ol)
		{
			if (ol == null)
				return new List<RewardEntry>();
			return CopyUtils.CopyObject<IList<RewardEntry>>(ol);
		}


		/// <summary>
		/// This set's up the bonus rewards, the original values of the incoming card data are the base RTP
		///		grid scaling is to offset the increasing RTP with each successive grid
		/// </summary>
		/// <param name="data"> contains the baseline card data </param>
		/// <param name="scale"> contains how much to scale the card by </param>
		/// <returns> rewardList contains entries for scaled version - NOT SCALED ALREADY! - this is the raw list used to derive the scale payout and win chance for this bet and grid position</returns>
		protected IList<RewardEntry> SetupRewardList(ScratchCardData data, Game game, CardScalingData scale, IList<RewardEntry> ol)
		{
			// check bad input
			if ((data == null) || (scale == null) || (ol == null) || (game == null))
				return new List<RewardEntry>();

			// copy so we don't scale the original
			IList<RewardEntry> rewardList = CopyRewardVector(ol);

			double allChance = 0;
			foreach (RewardEntry re in ol)
			{
				allChance += re.RewardChance;
			}

			List<RewardEntry> newEntries = new List<RewardEntry>();
			for (int i=0; i < rewardList.Count; i++)
			{
				RewardEntry entry = rewardList[i];

				// Credits and Experience tiers scale with the bet,
				// 	other reward types are applied/detected in specific places
				if ((entry.RewardType == RewardType.Credits) || (entry.RewardType == RewardType.Experience))
				{
					entry.RewardAmount *= scale.BetScale;
				}
				else if (entry.RewardType == RewardType.DailyBonusIncrease)
				{
					entry.RewardChance = 0;	// skip this reward, we will add it directly later
				}
				else if (entry.RewardType == RewardType.Tokens)
				{
					if (scale.BetScale > 1)
					{
						// Tokens: when BetScale is 4, the amount grows by sqrt(4) times log2(4),
						// i.e. 2 times 2 = 4, while the chance grows only by sqrt(4) = 2.
						double scaleRewardUp = Math.Sqrt((double)(scale.BetScale));
						double scaleRewardDown = Math.Log(scale.BetScale, 2);

						// increase top end prize more than chance, so the promo chips
						//	are more valuable for the player, but less likely at high bets
						entry.RewardAmount = (long)((double)entry.RewardAmount * scaleRewardUp * scaleRewardDown);
						entry.RewardChance = (float)(entry.RewardChance * scaleRewardUp);
					}
				}
				else if (entry.RewardType == RewardType.Charm || entry.RewardType == RewardType.CharmPiece)
				{
					// Extra pack charm entries are collected and added after the loop, because
					// adding them to rewardList while indexing it would change the list mid-loop.
					List<RewardEntry> oldEntryList = AddNewCharmEntries(game, data, entry);
					if ((oldEntryList != null) && (oldEntryList.Count > 0))
					{
						foreach (RewardEntry re in oldEntryList)
						{
							newEntries.Add(re);
						}
					}

				}
				else if (data.IsCosmic && (entry.RewardType == RewardType.BonusOnFireXCards))
				{
					// treat as a charm on cosmic cards
					entry.RewardType = RewardType.Charm;
					entry.RewardAmount = 1;
					entry.RewardItemId = data.CharmId;
				}

				// leave alone other reward types, amounts are not scaled by bet
			}

			foreach (RewardEntry re in newEntries)
			{
				rewardList.Add(re);
			}

			// If this sheet's RTP is > 1, normalize the odds to 1 so we don't boost prizes on expensive games
			if (allChance > 0.9)
			{
				float scaleChanceSum = 0;
				foreach (RewardEntry entry in rewardList)
				{
					scaleChanceSum += entry.RewardChance;
				}
				if (scaleChanceSum > 0.9)
				{
					foreach (RewardEntry entry in rewardList)
					{
						entry.RewardChance /= scaleChanceSum;
					}
				}
			}

			return rewardList;
		}

		public List<RewardEntry> AddNewCharmEntries(Game game, ScratchCardData data, RewardEntry entry)
		{
			List<RewardEntry> rv = new List<RewardEntry>();
			if ((game == null) || (data == null) || (entry == null))
				return rv;
			// Randomly replace charms with different charms from pack
			if ((entry.RewardType != RewardType.Charm) && (entry.RewardType != RewardType.CharmPiece))
				return rv;

			if (game.CardHasDynamicCharmId(data.CardType))
			{
				entry.RewardItemId = data.CharmId;
				if (entry.RewardType == RewardType.CharmPiece)
				{
					entry.RewardType = RewardType.Charm;
					// Turning a piece into a whole charm divides its chance by 4.
					entry.RewardChance /= 4;
				}
			}

			int casinoId = (int)data.CardType;

			// Cosmic cards should award a Cosmic version of the charm. Treat cosmics as its own pack and override here.
			if (entry.RewardItemId == data.CharmId && casinoId > 10000 && data.HighRollerCharmId > 0)
			{
				entry.RewardItemId = data.HighRollerCharmId;
			}

			if ((game.PackCharms != null)
			&& (game.PackCharms.Count > 0)
			&& (data.CardTier >= game.PackCharmMinBetTier))
			{
				int r = casinoId;
				// Picks a pack charm from the card type plus a random value from 0 to 2, so each
				// card type can land on only three slots in the pack.
				int c = (rand.Next() % 3);
				int idx = (r + (c * c) + c + (r / 3)) % game.PackCharms.Count;
				int rewardId = game.PackCharms[idx];
				if (rewardId > 0)
				{
					RewardEntry rr = CopyUtils.CopyObject<RewardEntry>(entry);
					rr.RewardItemId = rewardId;
					rr.RewardChance *= game.PackCharmReplaceChance;
					rr.RewardType = RewardType.Charm;
					rv.Add(rr);
				}
			}

			BetTier b = game.GetBetTierById(data.CardTier);
			// The charm id moves up by charm tier minus 1. This runs after the pack copy is made,
			// so the pack copy keeps its unshifted id.
			if ((b != null) && (b.CharmTier > 1) && (b.CharmTier < 12) && (entry.RewardType == RewardType.Charm))
			{
				entry.RewardItemId += (b.CharmTier - 1);
			}

			return rv;
		}

		/// <summary>
		/// This does two things. First, it performs the reward scaling chance that are generated
		/// and scaled with the configured RTP. Second, it finalizes the scaling by bet tier
		/// This method adjusts both the chance of winning this reward and the amount of the reward
		///		so it should only be called once on a copy of the initial reward.
		/// </summary>
		/// <param name="data"> contains the baseline card data </param>
		/// <param name="scale"> contains how much to scale the card by </param>
		/// <returns> rewardList contains entries for scaled version </returns>
		protected IList<RewardEntry> SetupMysteryBoxRewards(ScratchCardData data, Game game, CardScalingData scale)
		{
			if ((data == null) || (data.MysteryBoxRewards == null))
				return new List<RewardEntry>();

			data.MysteryBoxRewards = SetupRewardList(data, game, scale, data.MysteryBoxRewards) as List<RewardEntry>;

			return data.MysteryBoxRewards;
		}

		public void SetupScratchFrenzyRewards(ScratchCardData data, Game game)
		{
			if ((data == null) || (game == null))
				return;

			if (data.IsCosmic)
				return;

			if (ScratchCardData.IsSlotsCard(data.CardType))
				return;

			if (data.CharmRewards == null)
				data.CharmRewards = new List<RewardEntry>();

			if (ScratchCardData.IsSlotsCard(data.CardType))
				return;

			if ((data.ScratchFrenzyRTP <= 0)
			|| (data.ScratchFrenzyRTPPerCard <= 0.1))
				return;

			Dictionary<int, float> tierChances = new Dictionary<int, float>();
			int baseTier = Math.Max(2, game.ScratchFrenzyBaseCount);

			// Two bundle sizes are made: the base count, at least 2, which gets 70% of the frenzy
			// RTP, and double that count, which gets 30%. Each chance is its share of the RTP
			// divided by size times per-card RTP.
			tierChances[baseTier] = 0.7f;
			tierChances[baseTier*2] = 0.3f;

			foreach (int entrySize in tierChances.Keys)
			{
				double baseReward = entrySize*data.ScratchFrenzyRTPPerCard;
				double weightedChance = data.ScratchFrenzyRTP*tierChances[entrySize];
				float finalEntrySize = (float)(weightedChance/baseReward);
				RewardEntry re = new RewardEntry()
				{
					RewardType = RewardType.ScratchFrenzy,
					RewardAmount = entrySize,
					RewardChance = finalEntrySize
				};
				data.CharmRewards.Add(re);
			}
		}


		protected IList<RewardEntry> SetupChestRewards(ScratchCardData data, Game game, CardScalingData scale)
		{
			if ((data == null) || (data.ChestRewards == null))
				return new List<RewardEntry>();

			data.ChestRewards = SetupRewardList(data, game, scale, data.ChestRewards) as List<RewardEntry>;

			return data.ChestRewards;
		}

		protected IList<RewardEntry> SetupHighLevelRewards(ScratchCardData data, Game game, CardScalingData scale)
		{
			if ((data == null) || (data.HighLevelRewards == null))
				return new List<RewardEntry>();

			data.HighLevelRewards = SetupRewardList(data, game, scale, data.HighLevelRewards) as List<RewardEntry>;

			return data.HighLevelRewards;
		}

		protected IList<RewardEntry> SetupCharmRewards(ScratchCardData data, User user, Game game, CardScalingData scale, MersenneTwister random)
		{
			if (	(data == null)
					||	(data.CharmRewards == null)
					||	(scale == null) )
				return new List<RewardEntry>();

			data.CharmRewards = SetupRewardList(data, game, scale, data.CharmRewards) as List<RewardEntry>;

			// pass null to get config back
			if (user == null)
				return data.CharmRewards;

			ProgressiveJackpotStatus jackpotStatus = user.GetProgressiveJackpotStatus(data);
			ProgressiveJackpotService progService = ServiceFactory.GetInstance<ProgressiveJackpotService>();

			// add jackpot reward if the card has an id
			if (jackpotStatus != null && data.CardTier > 3)
			{
				ProgressiveJackpot foundJackpot = game.GetProgressiveJackpot(jackpotStatus.ProgressiveJackpotId);
				if (foundJackpot != null)
				{
					JackpotBetTiers betsShown = progService.GetBetTiersShownInPopup(user, game
					, data, scale.SlotsDatabaseId, jackpotStatus.CurrentJackpotMin, random);
					if ((data.CardCost >= betsShown.JackpotTier.Amount))
					{
						if (data.JackpotWheelChance > 0.01)
						{
							data.JackpotWheelChance = 0.01;
						}
						data.CharmRewards.Add(new RewardEntry
						{
							RewardType = RewardType.ProgressiveJackpot,
							RewardChance = (float)(data.JackpotWheelChance),
							RewardAmount = 1,
						});
					}
				}
			}

			if (jackpotStatus != null)
			{
				// Marking the card as a jackpot card stops CompensateForMissingJackpot from
				// raising its odds on top of this.
				scale.IsJackpotCard = true;
			}

			foreach (RewardEntry re in data.CharmRewards)
			{
				if (re.RewardType == RewardType.DailyBonusIncrease)
				{
					// Removes only the first DailyBonusIncrease entry; the loop breaks because
					// removing during enumeration would throw. The bet tier's own entry is then
					// added below.
					data.CharmRewards.Remove(re);
					break;
				}
			}

			// CharmPiece rewards only allowed for unmastered charms
			foreach (RewardEntry re in data.CharmRewards)
			{
				if (re.RewardType != RewardType.CharmPiece)
					continue;

				Charm charmData = game.GetCharmById(re.RewardItemId);
				if ((charmData == null) || (charmData.CharmItem == null) || (charmData.CharmItem.m_Level != 1)
				|| (charmData.PiecesToMakeCharm < 1))
				{
					// Like the loop above, this removes at most one invalid charm piece per call.
					data.CharmRewards.Remove(re);
					break;
				}
			}

			// daily rewards on all cards
			//   they have a configured chance and amount, so those values
			//   should be set in the coin sheet
			BetTier bt = game.GetBetTierById(scale.BetTier);
			if ((bt != null) && (bt.DailyBonusAmount > 0) && (bt.DailyBonusChance > 0))
			{
				data.CharmRewards.Add(new RewardEntry()
					{
						RewardType = RewardType.DailyBonusIncrease,
						RewardAmount = bt.DailyBonusAmount,
						RewardChance = bt.DailyBonusChance
					});
			}

			// add random charm entries to slot cards
			if (ScratchCardData.IsSlotsCard(data.CardType))
			{
				bool hasRandomCharm = false;
				bool hasRandomCharmPiece = false;
				foreach (RewardEntry re in data.CharmRewards)
				{
					if (re.RewardType == RewardType.RandomCharm)
						hasRandomCharm = true;
					if (re.RewardType == RewardType.RandomCharmPiece)
						hasRandomCharmPiece = true;
				}

				if (!hasRandomCharm)
				{
					data.CharmRewards.Add(new RewardEntry {
						RewardType = RewardType.RandomCharm,
						RewardAmount = 1,
						RewardChance = game.SlotsRandomCharmChance,
					});
				}

				if (!hasRandomCharmPiece)
				{
					data.CharmRewards.Add(new RewardEntry
					{
						RewardType = RewardType.RandomCharmPiece,
						RewardAmount = 1,
						RewardChance = game.SlotsRandomCharmPieceChance,
					});
				}
			}

			return data.CharmRewards;
		}


		protected void SetupBonusRewards(ScratchCardData data, Game game, CardScalingData scale, int index = 0)
		{
			if ((data == null) || (scale == null) || (data.BonusSpots == null) || (data.BonusSpots.Count < 1))
				return;

			for (int i = 0; i < data.BonusSpots.Count; i++)
			{
				data.BonusSpots[i].BonusSpotRewards = SetupRewardList(data, game, scale, data.BonusSpots[i].BonusSpotRewards) as List<RewardEntry>;
			}

			return;
		}

		/// <summary>
		/// Sets up the loss chance and sum of payouts on a card, so that player win chance can be balanced in the client
		/// Should be performed after adjusting rewards for the configured RTP
		/// </summary>
		/// <param name="data"></param>
		/// <param name="scale"></param>
		protected void SetupLossAndFreeChance(ScratchCardData data, Game game, CardScalingData scale)
		{
			if ((data == null) || (scale == null) || (data.RewardEntries == null))
				return;

			scale.LossChance = 0;
			scale.FreeChance = 0;
			float allChance = 0;
			List<RewardEntry> creditRewards = new List<RewardEntry>();
			for (int i = 0; i < data.RewardEntries.Count; i++)
			{
				allChance += data.RewardEntries[i].RewardChance;

				if (data.RewardEntries[i].RewardAmount > 1)
				{
					creditRewards.Add(data.RewardEntries[i]);
				}
				else
				{	// free game reward
					// Any entry of 1 or less counts as the free game; if there are several, the
					// last one wins.
					scale.FreeChance = data.RewardEntries[i].RewardChance;
				}
			}

			// calc loss chance
			scale.LossChance = (1 - allChance);

			// calc payouts
			double payouts = 0;
			for (int i = 0; i < creditRewards.Count; i++)
			{
				payouts += (creditRewards[i].RewardAmount * creditRewards[i].RewardChance);
			}

			// do not include loss or free chance in payout
			// treat free game wins as zero payout
			if (scale.LossChance + scale.FreeChance < 1)
				payouts /= (1 - scale.LossChance - scale.FreeChance);

			scale.AveragePayout = payouts;
		}

		/// <summary>
		/// Uses the shared System.Random, unlike GetFillDataAmount, which takes the caller's
		/// generator. An empty list returns 5.
		/// </summary>
		public long PickFillDataAmount(IList<FillData> list)
		{
			if ((list == null) || (list.Count < 1))
				return 5;

			double chanceSum = 0;
			for (int i = 0; i < list.Count; i++)
			{
				chanceSum += list[i].FillChance;
			}

			double randVal = (rand.NextDouble() * chanceSum);
			for (int i = 0; i < list.Count; i++)
			{
				randVal -= list[i].FillChance;
				if (randVal <= 0)
				{
					return list[i].LongFillAmount;
				}
			}

			// Final Fallback
			return list[0].LongFillAmount;
		}

		public List<FillData> GenerateFillData(ScratchCardData data, long mult)
		{
			List<FillData> entries = new List<FillData>();

			if ((data == null) || (data.RewardEntries == null) || (data.RewardEntries.Count < 1) || (mult <=0))
			{
				// Fallback table: five evenly weighted amounts of mult times 10, 40, 90, 160 and
				// 250.
				int splits = 5;
				for (int i = 0; i < splits; i++)
				{
					entries.Add(new FillData()
					{
						LongFillAmount = (mult*(i+1) * (i + 1) * 10),
						FillChance = (1.0f / splits)
					});
				}

				return entries;
			}

			for (int i = 0; i < data.RewardEntries.Count; i++)
			{
				RewardEntry re = data.RewardEntries[i];
				// The index is clamped to the nearer end of the list, which limits the fill count
				// to between 1 and 4.
				int entryFromBotom = Math.Min(i, data.RewardEntries.Count - 1 - i);

				int fillEntryMax = Math.Max(1, Math.Min(entryFromBotom, 4));
				
				if (re.RewardAmount <= data.CardCost)
					continue;

				{	// calc chance
					double chance = 1;
					// Entries in the bottom third are weighted down by 0.67 for each step below
					// that third, e.g. with 9 entries, index 0 gets 0.67 to the 4th power, about
					// 0.2.
					if (i < (data.RewardEntries.Count/3))
					{
						for (int m = (data.RewardEntries.Count/3); m >= i; --m)
						{
							chance *= 0.67;
						}
					}

					entries.Add(new FillData() { Id = i + 1, LongFillAmount = re.RewardAmount, FillChance = (float)chance, FillMax = fillEntryMax});
				}

			}

			{
				double allChance = 0;
				for (int i = 0; i < entries.Count; i++)
				{
					allChance += entries[i].FillChance;
				}

				if (allChance <= 0)
				{
					allChance = 1;
				}

				for (int i = 0; i < entries.Count; i++)
				{
					entries[i].FillChance = (float)(entries[i].FillChance / allChance);
				}
			}

			return entries;
		}

		protected void SetupFillData(ScratchCardData data, Game game, CardScalingData scale)
		{
			if ((data == null) || (scale == null))
				return;

			if (data.RewardEntries == null)
			{
				return;
			}

			long betMult = scale.BetScale;
			if (data.IsCosmic)
			{
				// The cosmic multiplier is truncated to an int here, e.g. a multiplier of 2.5
				// scales by 2.
				betMult *= (int)data.CosmicPrizeMult;
			}
			
			data.FillData = GenerateFillData(data, betMult);

			return;
		}

		public long GetFillDataAmount(ScratchCardData data, MersenneTwister random)
		{
			if ((random == null) || (data == null) || (data.FillData == null) || (data.FillData.Count < 1))
				return 1;

			double chanceSum = 0;
			for (int i = 0; i < data.FillData.Count; i++)
			{
				chanceSum += data.FillData[i].FillChance;
			}

			double randVal = (random.NextDouble() * chanceSum);
			for (int i = 0; i < data.FillData.Count; i++)
			{
				randVal -= data.FillData[i].FillChance;
				if (randVal <= 0)
				{
					return data.FillData[i].LongFillAmount;
				}
			}

			// Final Fallback
			return 1;
		}

		// new XP system, split cards are no longer allowed and the split count is a random pick based on # of splits
		public List<long> SetupBaseExperience(Game game, ScratchCardData data)
		{
			ScratchCardService scs = ServiceFactory.GetInstance<ScratchCardService>();
			if ((data == null) || (scs.IsSlotsCard(data.CardType, game)))
				return new List<long>();

			long cardCost = (data.CardCost);
			if (data.IsCosmic)
				cardCost = (int)(cardCost * data.CosmicExpMult);

			int splits = 1;
			if (cardCost >= 1)
				splits++;
			if (cardCost >= 25)
				splits++;
			if (cardCost >= 50)
				splits++;
			if (cardCost >= 75)
				splits++;

			// The number of splits is kept below half the scratch spots plus one. The range runs
			// from XpSpotsMin to splits+1, one value is picked from it, and both bounds are then
			// pinned to that pick.
			while (splits >= ((data.ScratchSpots/2)+1))
			{
				splits--;
			}
			data.XpSpotsMax = splits+1;

			if (splits > 2)
				splits--;

			data.XpSpotsMin = splits;

			int pickSplitCount = MathUtils.IntRange(data.XpSpotsMin, data.XpSpotsMax, rand);
			data.XpSpotsMin = pickSplitCount;
			data.XpSpotsMax = pickSplitCount;
			RewardSplit bestSplit = CalculateSplits(cardCost, pickSplitCount, null);

			List<long> xpSpots = new List<long>();
			xpSpots.Add(cardCost);
			// The single full-value spot is kept unless the split returned exactly the number of
			// parts picked.
			if ((bestSplit != null) && (bestSplit.SplitAmounts != null) && (bestSplit.SplitAmounts.Count == pickSplitCount))
			{
				xpSpots = new List<long>();
				if (bestSplit.SplitAmounts != null)
				{
					foreach (long val in bestSplit.SplitAmounts)
					{
						xpSpots.Add(val);
					}
				}
			}

			return xpSpots;
		}

		protected void SetupWinExperience(ScratchCardData data, Game game, CardScalingData scale)
		{
			if ((data == null) || (scale == null))
				return;
			int scaleMult = scale.BetScale;
			if (data.IsCosmic)
			{
				// The cosmic multiplier applies to the scaled bet, and the result is truncated to
				// an int.
				scaleMult = (int)(((int)scaleMult)*data.CosmicExpMult);
			}

			if ((data.XpSpots != null) && (data.XpSpots.Count >= 1))
			{
				List<int> rewardsSet = new List<int>(data.XpSpots);
				for (int i = 0; i < data.XpSpots.Count; i++)
				{
					// overwrite the raw data,
					data.XpSpots[i] = data.XpSpots[i] * scaleMult;
				}
			}
			return;
		}

		private RewardEntry GetEntryWithValue(IList<RewardEntry> entries, double val)
		{
			// Only amounts of 5 or more are matched, and the match needs the exact value, so
			// fractional targets never match.
			if ((entries == null) || (entries.Count < 1) || (val < 5))
				return null;
			return entries.FirstOrDefault(x => x.RewardAmount == val);
		}

		public static string GetLossQuantityId(CardTypes cardType, int cardTier, int index = 0)
		{
			string name = ((int)cardType) + "L" + cardTier;
			return name;
		}

		public static bool GemsArePerTier(CardTypes cardType)
		{
			switch (cardType)
			{
				case CardTypes.Tiki:
				case CardTypes.FruityFortunes:
				case CardTypes.DeepSea:
				case CardTypes.DiamondDreams:
					return true;
			}
			return false;
		}
		
		public static string GetGemQuantityId(CardTypes cardType, int cardTier, int index = 0)
		{
			string name = ((int)cardType) + "Q";
			if (GemsArePerTier(cardType))
			{
				if (cardTier > 0)
					name += "-" + cardTier;
			}
			return name;
		}

		public static string GetGemBetTotalId(CardTypes cardType, int cardTier, int index = 0)
		{
			string name = ((int)cardType) + "T";
			if (GemsArePerTier(cardType))
			{
				if (cardTier > 0)
					name += "-" + cardTier;
			}
			return name;
		}

		/// <summary>
		/// The static Random is shared by every instance and call, and System.Random is not thread
		/// safe.
		/// </summary>
		public static System.Random rand = new System.Random();

		public List<long> TrySplit(double amount, long maxSplitSize, IList<RewardEntry> entries, bool increasingWeights)
		{
			List<long> result = new List<long>();
			// Amounts under 10, a missing entry list, or a split size of 1 or less return the
			// amount as one part.
			if ((amount < 10) || (entries == null) || (entries.Count < 1) || (maxSplitSize <= 1))
			{
				result.Add((long)amount);
				return result;
			}

			if (rand == null)
				rand = new System.Random();

			// try to find a nice split at max split size
			List<List<long>> perfectList = new List<List<long>>();
			List<long> perfectSplit = new List<long>();
			// Each candidate split is built from prize values that already exist on the card, e.g.
			// 100 as 25 + 75 needs both 25 and 75 to be entries.
			RewardEntry amountx2 = GetEntryWithValue(entries, amount / 2);
			RewardEntry amountx3 = GetEntryWithValue(entries, ((amount * 3) / 4));
			RewardEntry amountx4 = GetEntryWithValue(entries, ((amount * 2) / 3));
			RewardEntry amountx5 = GetEntryWithValue(entries, ((amount * 6) / 10));
			RewardEntry amountx6 = GetEntryWithValue(entries, ((amount * 2) / 5));
			RewardEntry amountx3over = GetEntryWithValue(entries, amount / 3);

			RewardEntry amountover4 = GetEntryWithValue(entries, amount / 4);
			RewardEntry amountover5 = GetEntryWithValue(entries, amount / 5);
			RewardEntry amountover6 = GetEntryWithValue(entries, amount / 6);
			RewardEntry amountover8 = GetEntryWithValue(entries, amount / 8);
			RewardEntry amountover10 = GetEntryWithValue(entries, amount / 10);
			RewardEntry amountover20 = GetEntryWithValue(entries, amount / 20);

			if (maxSplitSize == 2)
			{
				if ((amountx3 != null) && (amountover4 != null))
				{
					perfectSplit = new List<long>();
					perfectSplit.Add(amountover4.RewardAmount);
					perfectSplit.Add(amountx3.RewardAmount);
					perfectList.Add(perfectSplit);
				}

				if ((amountx3over != null) && (amountx4 != null))
				{
					perfectSplit = new List<long>();
					perfectSplit.Add(amountx3over.RewardAmount);
					perfectSplit.Add(amountx4.RewardAmount);
					perfectList.Add(perfectSplit);
				}

				if ((amountx6 != null) && (amountx5 != null))
				{
					perfectSplit = new List<long>();
					perfectSplit.Add(amountx6.RewardAmount);
					perfectSplit.Add(amountx5.RewardAmount);
					perfectList.Add(perfectSplit);
				}

				if (amountx2 != null)
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 2; i++)
					{
						perfectSplit.Add(amountx2.RewardAmount);
					}
					perfectList.Add(perfectSplit);
				}
			}
			else if (maxSplitSize == 3)
			{
				if ((amountx3over != null) && (amountx2 != null) && (amountover6 != null))
				{
					perfectSplit = new List<long>();
					perfectSplit.Add(amountover6.RewardAmount);
					perfectSplit.Add(amountx3over.RewardAmount);
					perfectSplit.Add(amountx2.RewardAmount);
					perfectList.Add(perfectSplit);
				}

				if ((amountover4 != null) && (amountx2 != null))
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 2; i++)
					{
						perfectSplit.Add(amountover4.RewardAmount);
					}
					perfectSplit.Add(amountx2.RewardAmount);
					perfectList.Add(perfectSplit);
				}

				if ((amountx6 != null) && (amountover5 != null))
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 3; i++)
					{
						perfectSplit.Add(amountover5.RewardAmount);
					}
					// This pattern adds four parts while maxSplitSize is 3, so a count check at
					// the caller rejects it.
					perfectSplit.Add(amountx6.RewardAmount);
					perfectList.Add(perfectSplit);
				}


				if (amountx3over != null)
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 3; i++)
					{
						perfectSplit.Add(amountx3over.RewardAmount);
					}
					perfectList.Add(perfectSplit);
				}

			}
			else if (maxSplitSize == 4)
			{
				if ((amountover8 != null) && (amountover4 != null) && (amountx2 != null))
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 2; i++)
					{
						perfectSplit.Add(amountover8.RewardAmount);
					}
					perfectSplit.Add(amountover4.RewardAmount);
					perfectSplit.Add(amountx2.RewardAmount);
					perfectList.Add(perfectSplit);
				}

				if ((amountx6 != null) && (amountover5 != null))
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 3; i++)
					{
						perfectSplit.Add(amountover5.RewardAmount);
					}
					perfectSplit.Add(amountx6.RewardAmount);
					perfectList.Add(perfectSplit);
				}

				if ((amountx2 != null) && (amountover20 != null) && (amountx6 != null))
				{
					perfectSplit = new List<long>();
					perfectSplit.Add(amountx2.RewardAmount);
					for (int i = 0; i < 2; i++)
					{
						perfectSplit.Add(amountover20.RewardAmount);
					}
					perfectSplit.Add(amountx6.RewardAmount);
					perfectList.Add(perfectSplit);
				}

				if (amountover4 != null)
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 4; i++)
					{
						perfectSplit.Add(amountover4.RewardAmount);
					}
					perfectList.Add(perfectSplit);
				}
			}
			else if (maxSplitSize == 5)
			{
				if ((amountx6 != null) && (amountover5 != null) && (amountover10 != null))
				{
					perfectSplit = new List<long>();
					perfectSplit.Add(amountover10.RewardAmount);
					perfectSplit.Add(amountover10.RewardAmount);
					perfectSplit.Add(amountover5.RewardAmount);
					perfectSplit.Add(amountover5.RewardAmount);
					perfectSplit.Add(amountx6.RewardAmount);
					perfectList.Add(perfectSplit);
				}

				if ((amountx2 != null) && (amountover5 != null) && (amountover10 != null))
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 3; i++)
					{
						perfectSplit.Add(amountover10.RewardAmount);
					}
					perfectSplit.Add(amountover5.RewardAmount);
					perfectSplit.Add(amountx2.RewardAmount);
					perfectList.Add(perfectSplit);
				}

				if (amountover5 != null)
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 5; i++)
					{
						perfectSplit.Add(amountover5.RewardAmount);
					}
					perfectList.Add(perfectSplit);
				}
			}
			else if (maxSplitSize == 6)
			{
				if ((amountover10 != null) && (amountover5 != null) && (amountx6 != null))
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 4; i++)
					{
						perfectSplit.Add(amountover10.RewardAmount);
					}
					perfectSplit.Add(amountover5.RewardAmount);
					perfectSplit.Add(amountx6.RewardAmount);
					perfectList.Add(perfectSplit);
				}

				if ((amountover8 != null) && (amountover4 != null))
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 4; i++)
					{
						perfectSplit.Add(amountover8.RewardAmount);
					}
					for (int i = 0; i < 2; i++)
					{
						perfectSplit.Add(amountover4.RewardAmount);
					}
					perfectList.Add(perfectSplit);
				}
				if ((amountover10 != null) && (amountover5 != null))
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 2; i++)
					{
						perfectSplit.Add(amountover10.RewardAmount);
					}
					for (int i = 0; i < 4; i++)
					{
						perfectSplit.Add(amountover5.RewardAmount);
					}
					perfectList.Add(perfectSplit);
				}

				if (amountover6 != null)
				{
					perfectSplit = new List<long>();
					for (int i = 0; i < 6; i++)
					{
						perfectSplit.Add(amountover6.RewardAmount);
					}
					perfectList.Add(perfectSplit);
				}
			}

			if (perfectList.Count < 1)
			{
				perfectSplit = new List<long>();
				perfectSplit.Add((long)amount);
				perfectList.Add(perfectSplit);
			}

			// Picks one candidate at random; with no candidate, the single whole amount is
			// returned.
			result = perfectList[rand.Next() % perfectList.Count];
			if (result == null)
			{
				result = new List<long>();
				result.Add((long)amount);
			}
			return result;
		}

		public RewardSplit CalculateSplitsWithEntries(double amount, long maxSplitSize, IList<RewardEntry> entries, IList<int> startSplitWeights)
		{
			RewardSplit rs = new RewardSplit();
			rs.SplitAmounts = new List<long>();

			int tryCount = 10;
			for (int i = 0; i < tryCount; ++i)
			{
				List<long> result = TrySplit(amount, maxSplitSize, entries, (startSplitWeights != null));

				// Up to ten random tries are made. Anything other than exactly maxSplitSize parts
				// falls back to a single part holding the whole amount.
				if ((result != null) && (result.Count == maxSplitSize))
				{
					rs.SplitAmounts = result;
					return rs;
				}

				// this failed, keep going
			}


			// safty valve, let amount calc use the fallback
			rs.SplitAmounts.Add((long)amount);
			return rs;
		}

		public RewardSplit CalculateSplits(double amount, long splitSize, IList<RewardEntry> entries, IList<int> startSplitWeights = null)
		{
			int weightSum = 0;
			double rmd = 0;

			// Without entries, the amount is divided by weights and random divisors. Amounts of
			// splitSize or less give splitSize ones, even though their sum can then be larger than
			// the amount.
			amount = Math.Floor(amount);

			if ((entries != null) && (entries.Count > 0))
			{
				return CalculateSplitsWithEntries(amount, splitSize, entries, startSplitWeights);
			}

			long numSplits = splitSize;

			// use provided weights for first indexes of split
			IList<long> startSplits = new List<long>();
			RewardSplit rew = new RewardSplit();
			List<long> retVecD = rew.SplitAmounts;

			if ((startSplitWeights != null) && (startSplitWeights.Count == numSplits))
			{
				for (int i = 0; i < startSplitWeights.Count; i++)
				{
					startSplits.Add(startSplitWeights[i]);
					weightSum += startSplitWeights[i];
				}
			}
			else
			{
				for (int i = 0; i < numSplits; i++)
				{
					startSplits.Add(1);
					weightSum++;
				}
			}

			if (amount <= splitSize)	// each only gets one
			{
				for (int i = 0; i < splitSize; i++)
				{
					retVecD.Add(1);
				}
				return rew;
			}
			else if (splitSize <= 1)
			{
				retVecD.Add((long)amount);
				return rew;
			}

			// Amounts above 1000 are rounded down to a multiple of 5 before splitting.
			if ((amount > 1000) && (((amount % 5) != 0)))
			{
				amount -= (amount % 5);
			}

			if ((amount > 10) && (((amount % 5) != 0)))
			{
				double incRemain = amount;
				for (int i = 0; i < splitSize; ++i)
				{
					retVecD.Add(0);
				}
				for (int i = 0; (i < splitSize) && (i < amount); ++i)
				{
					retVecD[i] = 1;
					incRemain--;
				}
				for (int i = 0; i < incRemain; ++i)
				{
					long retValue = MathUtils.IntRange(0, (int)((splitSize) - 1), rand);
					retVecD[(int)retValue] += 1;
				}
			}

			if ((amount < 10) || ((amount < 25) && ((amount % splitSize) != 0)))
			{
				if (startSplitWeights == null)
				{
					rmd = amount;
					for (int i = 0; i < splitSize; ++i)
					{
						retVecD.Add(1);
						rmd--;
					}

					while (rmd > 0)
					{
						amount = MathUtils.IntRange(0, (int)((splitSize) - 1), rand);
						retVecD[(int)amount] += 1;
						rmd--;
					}
				}
				else
				{	// use incoming weights
					rmd = amount;
					for (int i = 0; ((i < numSplits) && (i < startSplitWeights.Count)); ++i)
					{
						retVecD.Add(startSplitWeights[i]);
						rmd -= startSplitWeights[i];
					}


					while (rmd > 0)
					{
						int pickRelativeWeight = MathUtils.IntRange(1, (int)(splitSize), rand);

						for (int i = 0; i < startSplitWeights.Count; ++i)
						{
							pickRelativeWeight -= startSplitWeights[i];
							if (pickRelativeWeight <= 0)
							{
								retVecD[i]++;
								rmd--;
								break;
							}
						}
					}
				}

				return rew;
			}

			// From here on splitSize holds the weight sum. Parts are whole multiples of
			// amount/theDivisor handed out by weight, e.g. 100 split 2 ways with divisor 4 gives
			// 25 and then two more 25s at random.
			splitSize = weightSum;

			// find a good divisor with some randomy and out to nice prize
			long tryDivisor = splitSize;
			for (long i = splitSize; i < (splitSize + 30); ++i)
			{
				if ((amount % (((double)i) * 5)) == 0)
				{
					tryDivisor = i;
					break;
				}
			}

			long theDivisor = tryDivisor;
			if (!((amount % tryDivisor) == 0)
			|| (MathUtils.IntRange(1, (int)splitSize, rand) != 1))
			{
				List<long> goodWeights = new List<long>();

				for (int i = (int)tryDivisor + 1; i < ((tryDivisor * 2) + 40); ++i)
				{
					if ((amount % (i * 100)) == 0)
					{
						// try to avoid splitting nice prizes like 10s 100s
						for (int j = 0; j < 3; ++j)
						{
							goodWeights.Add(i);
						}
					}
					else if ((amount % (i * 10)) == 0)
					{
						goodWeights.Add(i);
						if (goodWeights.Count < 3)
						{
							goodWeights.Add(i);
						}
					}
					else if ((amount % (i * 5)) == 0)
					{
						goodWeights.Add(i);
						if (goodWeights.Count < 3)
						{
							goodWeights.Add(i);
						}
					}

					if (goodWeights.Count >= 7)
						break;
				}

				if (goodWeights.Count > 0)
				{
					theDivisor = goodWeights[MathUtils.IntRange(0, goodWeights.Count - 1, rand)];
				}
			}

			// The divisor is capped at amount/5 so each part stays at least 5.
			if (theDivisor > (amount / 5) && (amount >= 10))
			{
				theDivisor = (int)(amount / 5);
			}

			if (theDivisor < 0)
				theDivisor = (int)(amount / 5);
			double scaledRmd = Math.Floor(amount / theDivisor);

			// setup initial values based on weighting
			long weightApplied = 0;
			for (int i = 0; i < numSplits; ++i)
			{
				retVecD.Add((int)(scaledRmd * startSplits[i]));
				weightApplied += startSplits[i];
			}

			for (int i = 0; i < (theDivisor - splitSize); ++i)
			{
				long theWeight = MathUtils.IntRange(1, (int)(splitSize), rand);

				for (int j = 0; j < numSplits; ++j)
				{
					theWeight -= startSplits[j];
					if (theWeight <= 0)
					{
						retVecD[j] += (int)scaledRmd;
						break;
					}
				}
			}

			return rew;
		}

		private void CompensateForMissingJackpot(ScratchCardData data, Game game, CardScalingData scale, MersenneTwister random)
		{
			if ((data == null) || (game == null) || (scale == null))
				return;

			// jackpot card will pad its own chance for the jackpot
			if (scale.IsJackpotCard)
				return;

			// compensate for some prizes being a chance of a jackpot win
			float ourChance = 0;
			if ((data.RewardEntries != null) && (data.RewardEntries.Count > 0))
			{
				foreach (RewardEntry re in data.RewardEntries)
				{
					ourChance += (re.RewardChance * re.RewardAmount);
				}

				// When the card has both a jackpot RTP and a wheel chance, every chance is raised
				// by JackpotRTP over the card's own RTP, e.g. a jackpot RTP of 0.02 over an own
				// RTP of 0.9 multiplies chances by about 1.022.
				float ourRTP = ourChance / data.CardCost;
				if (ourRTP <= 0)
					return;

				if ((data.JackpotRTP > 0) && (data.JackpotWheelChance > 0))
				{
					float addRtp = (float)(data.JackpotRTP / ourRTP);
					if (addRtp <= 0)
						return;

					foreach (RewardEntry re in data.RewardEntries)
					{
						re.RewardChance *= (1 + addRtp);
					}
				}
			}
		}
	}
}
