/*
 * Estimates return-to-player (RTP) figures for scratch cards, with a separate path for slots
 * cards, by building a card through ScratchCardService and reducing each of its reward lists to
 * per-reward-type probability and expected value. AnalyzeCard is the centre: it calls AnalyzeList,
 * which calls AnalyzeListRewardType once per RewardType. CoalesceLists merges several lists into
 * one, and the resulting component RTPs are summed into CumulativeRTP. A non-cosmic analysis calls
 * AnalyzeCard once more for the cosmic variant, and that result feeds the legendary share of
 * CosmicRTP. AnalyzeCard also writes to the card it analyses, zeroing some RTP fields and bonus
 * spot chances and storing ScratchFrenzyRTPPerCard. The remaining helpers value and roll the
 * sneaky words spinner minigame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Analysis;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Utilities;

namespace BeltaZo.Domain.Services
{
	/// <summary>
	/// Holds no instance state, so each call works only on its arguments, the services taken from
	/// ServiceFactory and the card objects those services return.
	/// </summary>
	public class CardRTPAnalysisService
	{
		/// <summary>
		/// A reward qualifies for the sneaky words minigame when it is at least this many times the
		/// card cost. On a cosmic card the threshold is also multiplied by CosmicPrizeMult.
		/// </summary>
		public const int SneakyMinigameMinWinMultiplier = 5;
		/// <summary>
		/// Sets how many of the card's small reward entries fill the inner spinner cells. It is
		/// also the divisor when the multiplier cells are spread across the spinner.
		/// </summary>
		public const int SneakyMinigameNumInnerCells = 8;
		/// <summary>
		/// Sets how many inner cells trigger the outer multiplier spin. With 8 inner cells, 3 of 8
		/// outcomes are multiplied.
		/// </summary>
		public const int SneakyMinigameNumMultiplierCells = 3;
		
		/// <summary>
		/// Runs the Analyze method for all used card types at every bet tier, for both regular and cosmic cards, with the provided perk.
		/// </summary>
		public IList<CardRTPData> AnalyzeAllCards(Game gameData, Perk perk, int vipTier, MersenneTwister random)
		{
			// The result holds up to two entries per card type and tier, one regular and one
			// cosmic. A null from AnalyzeCard is dropped instead of added.
			var outCards = new List<CardRTPData>();
			
			// With no game data or bet tiers the method returns an empty list and never touches
			// the services.
			if(gameData == null || gameData.BetTiers == null) return outCards;

			var cardTypes = Enum.GetValues(typeof(CardTypes));
			
			// Every AnalyzeCard call in the loop reuses this one user, so the analysis does not
			// depend on a real player's unlock state.
			var user = new User
			{
				PlayerExperience = 1000000000 // make the player so experienced that they always, unlock everything
			};
			
			foreach(CardTypes cardType in cardTypes)
			{
				// Any enum member whose name contains "Unused" is skipped by a plain substring
				// test on its name.
				if(cardType.ToString().IndexOf("Unused") >= 0) continue;
				for(var i = 0; i < gameData.BetTiers.Count; i++)
				{
					// Passing 0 as the slots database id makes AnalyzeCard fall back to the last
					// slots version that matches the card type.
					var card = AnalyzeCard(gameData, user, cardType, gameData.BetTiers[i].Id, false, perk, vipTier, 0, random);
					if(card != null)
					{
						outCards.Add(card);
					}

					// A regular analysis already runs a cosmic analysis inside itself, so each
					// cosmic variant is computed twice per tier: once here and once nested.
					var cosmicCard = AnalyzeCard(gameData, user, cardType, gameData.BetTiers[i].Id, true, perk, vipTier, 0, random);
					if(cosmicCard != null)
					{
						outCards.Add(cosmicCard);
					}
				}
			}
			
			return outCards;
		}
		
		/// <summary>
		/// Analyzes a the specified card type at a specific bet multiplier, and returns a class describing all of the aggregated RTP data.
		/// </summary>
		/// <param name="gameData">The Game object representing the game settings</param>
		/// <param name="cardType">The card type to Analyze</param>
		/// <param name="cardTier">The bet multiplier to use for this card</param>
		/// <param name="perk">The perk to use to analyze the card, if any (can be null)</param>
		public CardRTPData AnalyzeCard(Game gameData, User user, CardTypes cardType, int cardTier, bool isCosmic, Perk perk, int vipTier, int slotsDatabaseId, MersenneTwister random)
		{
			// The card, the slots data and the VIP legendary boost all come from shared service
			// instances and are not built here.
			var sService = ServiceFactory.GetInstance<ScratchCardService>();	
			var rService = ServiceFactory.GetInstance<RewardService>();

			// A fresh high-experience user is created only when the caller passes none. Only in
			// that case is vipTier applied to the user's VIP level.
			if(user == null)
			{
				user = new User
				{
					PlayerExperience = 1000000000 // make the player so experienced that they always, unlock everything
				};
				
				user.PlayerCurrentVIPLevel = vipTier;
			}
			
			var card = sService.GetCard(user, gameData, cardType, cardTier, slotsDatabaseId, isCosmic, random);

			var vipService = ServiceFactory.GetInstance<VIPService>();

			// Returns null when the card service cannot build the card or no random generator is
			// given. AnalyzeAllCards and the cosmic recursion both skip null results.
			if(card == null || random == null) return null;

			// Slots cards have their cosmic, gem chest and scratch frenzy RTPs zeroed on the card
			// object itself. Because CosmicRTP becomes 0, the VIP boost below never applies to
			// slots cards.
			if(ScratchCardData.IsSlotsCard(cardType))
			{
				card.CosmicRTP = 0;
				card.ChestGemRTP = 0;
				card.ScratchFrenzyRTP = 0;
			}
			
			// The legendary chance is the card's CosmicChance, plus the VIP boost only when the
			// card carries cosmic RTP. For example, CosmicChance 0.02 with a boost of 0.01 gives
			// 0.03.
			var chanceOfLegendary = card.CosmicChance + (card.CosmicRTP > 0 ? vipService.GetChanceOfLegendaryBoost(gameData, user) : 0);
			
			var outCardRTPData = new CardRTPData
			{
				CardType = cardType,
				CardTier = cardTier,
				IsCosmic = isCosmic,
				Card = card,
				ScratchFrenzyRTP = card.ScratchFrenzyRTP,
				ScratchFrenzyRTPPerCard = 0,
				JackpotRTP = card.JackpotRTP
			};

			if(ScratchCardData.IsSlotsCard(card.CardType) || true)
			{
				outCardRTPData.JackpotRTP = 0;
			}
			
			card.ScratchFrenzyRTPPerCard = 0;
			
			// This gem chest value comes straight from the card. Several card-type branches below
			// replace it with their own estimate.
			outCardRTPData.GemsChestRTP = card.ChestGemRTP;

			// The small jackpot RTP is the wheel chance times the service's expected small win.
			// For example, a chance of 0.001 and an EV of 50 give 0.05.
			var smallJackpotWinRtp = (float) (card.JackpotWheelChance * sService.GetJackpotSmallWinEV());
			outCardRTPData.SmallJackpotWinRTP = smallJackpotWinRtp;
			
			// standard reward mapping
			outCardRTPData.RewardEntryData = AnalyzeList(gameData, card, card.RewardEntries, "RewardEntries");
			var sumSmallValue = 0d;
			// Adds up amount times chance per card cost for every reward entry paying more than 1.
			foreach(var rewardTypeData in outCardRTPData.RewardEntryData.RewardData)
			{
				foreach(var rewardEntryOption in rewardTypeData.Entries)
				{
					if (rewardEntryOption.RewardAmount <= 1)
					{
						continue;
					}
					var contribution = rewardEntryOption.RewardAmount * rewardEntryOption.RewardChance;
					var contributionAdjusted = contribution / card.CardCost;
					sumSmallValue += contributionAdjusted;
				}
			}
			// Only the first bonus spot's reward chances are summed. The slots branch later
			// divides by this sum to normalise per-spot EV, multiplier EV and mystery box chance.
			if(card.BonusSpots != null && card.BonusSpots.Count > 0 && card.BonusSpots[0].BonusSpotRewards != null)
			{
				foreach(var entry in card.BonusSpots[0].BonusSpotRewards)
				{
					outCardRTPData.BonusSpotRewardsChanceSum += entry.RewardChance;
				}
			}
			
			
			// Credits entries with amount 1 or less go to a separate FreeGame-tagged record in
			// AnalyzeListRewardType. That leaves them out of these Credits figures.
			outCardRTPData.BaseChance = outCardRTPData.RewardEntryData.GetOverallProbability(RewardType.Credits);
			outCardRTPData.BaseEV = outCardRTPData.RewardEntryData.GetExpectedValue(RewardType.Credits);
			// This base RTP is Credits EV divided by the card cost. It is replaced for slots cards
			// once their win lines are known.
			outCardRTPData.BaseRTP = outCardRTPData.BaseEV / card.CardCost;

			// map chosen credits result for slots
			SlotsData slotsResult = null;
			var slotsService = ServiceFactory.GetInstance<SlotsService>();
			var cardTypeStr = card.CardType.ToString();

			// For slots cards the base figures come from the generated slots data instead of the
			// card's reward entries.
			if(sService.IsSlotsCard(card.CardType, gameData))
			{
				SlotsVersion slotsVersion = null;
				
				if(gameData.SlotsVersions != null)
				{
					// An explicit database id takes priority. When it is 0 or matches no version,
					// the fallback search walks from the end of the list, so the last version with
					// the same card type wins.
					if(slotsDatabaseId > 0)
					{
						slotsVersion = gameData.SlotsVersions.FirstOrDefault(x => x.Id == slotsDatabaseId);
					}

					if(slotsVersion == null)
					{
						for(var i = gameData.SlotsVersions.Count - 1; i >= 0; i--)
						{
							var ssVersion = gameData.SlotsVersions[i];
							if(ssVersion.CardType == card.CardType)
							{
								slotsVersion = ssVersion;
								break;
							}
						}
					}

					if(slotsVersion != null)
					{
						outCardRTPData.SlotsDatabaseId = slotsVersion.Id;
					}
				}
				
				// The slots data is created with the same random generator the card was built
				// with.
				slotsResult = slotsService.CreateSlotsData(gameData, user, card, slotsVersion, random);
				
				if(slotsResult != null && slotsResult.WinLines != null)
				{
					// get EV per line, and rtp for the line's aggregate of things
					var rtp = (slotsResult.WinLines.Count * slotsResult.GetOverallExpectedValuePerLine(RewardType.Credits)) / slotsResult.BetDivisor;
					var credSum = slotsResult.GetOverallExpectedValuePerLine(RewardType.Credits);
					var fsChance = slotsResult.GetOverallFreeSpinChance();
					// Free spins extend play by a geometric series. A free-spin chance of 0.2
					// scales the RTP by 1/(1−0.2) = 1.25. A chance of 1 or more is left unscaled,
					// which avoids dividing by zero.
					if(fsChance < 1)
					{
						rtp = rtp * (1 / (1 - fsChance));
					}

					outCardRTPData.BaseRTP = rtp;
					// The base win chance is the per-line credits win chance multiplied by the
					// line count, not combined as independent events.
					outCardRTPData.BaseChance = slotsResult.WinLines.Count * slotsResult.GetOverallCreditsWinChancePerLine();
					outCardRTPData.SlotsBonusChance = outCardRTPData.BaseChance; // adjust for bonus game chance
					outCardRTPData.SlotsChestChance = slotsResult.GetOverallChestProgressWinChance();
					outCardRTPData.ChestChance = outCardRTPData.SlotsChestChance;
					// The base EV is derived back from the adjusted RTP so that BaseEV / CardCost
					// stays equal to BaseRTP.
					outCardRTPData.BaseEV = outCardRTPData.BaseRTP * card.CardCost;
				}
			}

			// perk reward mapping
			outCardRTPData.PerkEntries = CreatePerkRewardList(gameData, card, perk);

			// charm reward mapping
			outCardRTPData.CharmRewardData = AnalyzeList(gameData, card, card.CharmRewards, "CharmRewards");

			// chest reward mapping
			outCardRTPData.ChestRewardData = AnalyzeList(gameData, card, card.ChestRewards, "ChestRewards");

			// cosmic reward mapping
			outCardRTPData.CosmicRewardData = AnalyzeList(gameData, card, card.CosmicRewardTiers, "CosmicRewards", card.CosmicRTP);

			// perk list mapping
			outCardRTPData.PerkData = AnalyzeList(gameData, card, outCardRTPData.PerkEntries, "PerkRewards");
			
			// good roll entry data
			outCardRTPData.GoodRollData = AnalyzeList(gameData, card, card.GoodRewardTiers, "GoodRolls");
			outCardRTPData.GoodRollEV = outCardRTPData.GoodRollData.GetExpectedValue(RewardType.Credits);

			// bonus spot reward mapping
			if(card.BonusSpots != null)
			{
				// All bonus spots are merged into one spot whose chance is the sum of theirs.
				var bonusSpotEntry = new BonusSpot();
				// merge bonus spots into single bonus spot
				for(var i = 0; i < card.BonusSpots.Count; i++)
				{
					bonusSpotEntry.BonusSpotChance += card.BonusSpots[i].BonusSpotChance;
				}

				for(var i = 0; i < card.BonusSpots.Count; i++)
				{
					var list = card.BonusSpots[i].BonusSpotRewards;
					if(list == null) continue;
					foreach(var reward in list)
					{
						var entry = CopyUtils.CopyObject(reward);
						if(bonusSpotEntry.BonusSpotChance > 0)
						{
							// Each copied reward's chance is weighted by its spot's share of the
							// combined chance. With spot chances 0.1 and 0.3, rewards from the
							// second spot keep 0.75 of their chance. The copy keeps the card's own
							// entries unchanged.
							entry.RewardChance *= (card.BonusSpots[i].BonusSpotChance / bonusSpotEntry.BonusSpotChance);
						}
						
						bonusSpotEntry.BonusSpotRewards.Add(entry);	
					}
				}

				var forcedWin = false;
				// A slots card whose spots have zero total chance uses the base win chance as its
				// bonus chance, so bonus rewards are triggered by a line win.
				if(slotsResult != null && bonusSpotEntry.BonusSpotChance == 0)
				{
					bonusSpotEntry.BonusSpotChance = (float) outCardRTPData.BaseChance;
					forcedWin = true;
				}
				
				var bonusData = AnalyzeList(gameData, card, bonusSpotEntry.BonusSpotRewards, "BonusSpots", bonusSpotEntry.BonusSpotChance);
				
				if(bonusData != null)
				{
					outCardRTPData.BonusSpotsData.Add(bonusData);
				}

				// After a forced win, the card's spot chances are reset to 0 on the card object
				// itself.
				if(forcedWin)
				{
					// slots no longer have bonus spots
					for(var i = 0; i < card.BonusSpots.Count; i++)
					{
						card.BonusSpots[i].BonusSpotChance = 0;
					}
				}
				
				// OverallBonusData is assigned only inside this branch. The lines below that read
				// it expect the card to have bonus spots.
				outCardRTPData.OverallBonusData = CoalesceLists(outCardRTPData.BonusSpotsData, "BonusSpots");
			}
			
			// perk reward lists

			if(perk != null && perk.m_Type == Perk.PerkType.MultiplierCredits)
			{
				// The credits multiplier perk scales base EV and RTP by its weighted value. For
				// example, a value of 0.2 at weight 50 gives 0.1, a factor of 1.1.
				var multValue = perk.m_Value * perk.m_PerkWeight / 100f;
				outCardRTPData.BaseEV = outCardRTPData.BaseEV * (1 + multValue);
				outCardRTPData.BaseRTP = outCardRTPData.BaseRTP * (1 + multValue);
			}

			// Adds to BonusSpotChance and does not assign it, so whatever it held before is kept.
			outCardRTPData.BonusSpotChance += outCardRTPData.OverallBonusData.GetOverallProbability(RewardType.Credits);
			outCardRTPData.BonusSpotEV = outCardRTPData.OverallBonusData.GetExpectedValue(RewardType.Credits);
			outCardRTPData.BonusSpotRTP = outCardRTPData.BonusSpotEV / card.CardCost;
			
			CardRTPData cosmicCard = null;
			
			if(!isCosmic)
			{
				// The recursion stops after one level because the nested call has isCosmic set to
				// true. The nested result's totals are then scaled by the legendary chance, so
				// they act as one weighted share of a regular card.
				cosmicCard = AnalyzeCard(gameData, user, cardType, cardTier, true, perk, vipTier, slotsDatabaseId,  random);
				
				if(cosmicCard != null && cosmicCard.TotalData != null && cosmicCard.TotalData.RewardData != null)
				{
					foreach(var rewardData in cosmicCard.TotalData.RewardData)
					{
						rewardData.ExpectedValue *= chanceOfLegendary;
						rewardData.OverallProbability *= chanceOfLegendary;
					}
				}
			}

			// total reward stuff mapping
			var totalList = new List<ListRTPData>()
			{
				outCardRTPData.CharmRewardData,
				outCardRTPData.CosmicOverallData,
				outCardRTPData.OverallBonusData, 
				outCardRTPData.RewardEntryData,
				outCardRTPData.PerkData
			};

			// The mystery box chance is a plain sum over the lists, not the independent 1 − Π(1−p)
			// combination that CoalesceLists uses.
			outCardRTPData.MysteryBoxChance = 0;
			
			foreach(var listRtp in totalList)
			{
				outCardRTPData.MysteryBoxChance += listRtp.GetOverallProbability(RewardType.MysteryBox);
			}
			
			// The mystery box rewards are weighted by the summed chance of receiving a box.
			outCardRTPData.MysteryBoxData = AnalyzeList(gameData, card, card.MysteryBoxRewards, "MysteryBoxRewards", outCardRTPData.MysteryBoxChance);
			outCardRTPData.MysteryBoxEV = outCardRTPData.MysteryBoxData.GetExpectedValue(RewardType.Credits);
			outCardRTPData.MysteryBoxRTP = outCardRTPData.MysteryBoxEV / card.CardCost;

			// bingo: bingo cards have good rolls now on them, check for that here
			if(cardType == CardTypes.TicTacToe || cardType == CardTypes.TicTacTwilight)
			{
				// For these card types the chest chance comes from ChestProgress in the bonus
				// data, and the gem chest RTP becomes the chest EV times that chance, per card
				// cost.
				outCardRTPData.ChestEV = outCardRTPData.ChestRewardData.GetExpectedValue(RewardType.Credits);
				outCardRTPData.ChestChance = outCardRTPData.OverallBonusData.GetOverallProbability(RewardType.ChestProgress);
				outCardRTPData.GemsChestRTP = (outCardRTPData.ChestEV * outCardRTPData.ChestChance) / card.CardCost;
				outCardRTPData.ChestRTP = outCardRTPData.GemsChestRTP;
			}
			
			// blackjack: blackjack cards have good rolls on them, check for that here
			if(cardType == CardTypes.BlackjackJokers || cardType == CardTypes.BlackjackRoyale)
			{
				outCardRTPData.ChestEV = outCardRTPData.ChestRewardData.GetExpectedValue(RewardType.Credits);
				outCardRTPData.ChestChance = outCardRTPData.ChestRewardData.GetOverallProbability(RewardType.Credits);
				outCardRTPData.ChestRTP = outCardRTPData.ChestEV / card.CardCost;
				if(card.BonusSpots != null && card.BonusSpots.Count > 0)
				{
					// Blackjack chest RTP is scaled by the first bonus spot's chance. A card with
					// no bonus spots gets a chest RTP of 0.
					outCardRTPData.ChestRTP *= card.BonusSpots[0].BonusSpotChance;
				} else
				{
					outCardRTPData.ChestRTP = 0;
				}
				outCardRTPData.GemsChestRTP = outCardRTPData.ChestRTP;
			}
			
			// deep sea & poker
			if(cardType == CardTypes.DeepSea || cardType == CardTypes.Poker)
			{
				// The unlock amount is raised to at least 1 so the division into plays needed
				// below has a positive numerator.
				var chestMax = card.ChestUnlockAmount;

				if(chestMax < 1)
				{
					chestMax = 1;
				}

				outCardRTPData.ChestChance = outCardRTPData.OverallBonusData.GetOverallProbability(RewardType.ChestProgress);
				var posChest = outCardRTPData.OverallBonusData.GetExpectedValue(RewardType.ChestProgress);
				outCardRTPData.ChestLossChance = outCardRTPData.OverallBonusData.GetOverallProbability(RewardType.ChestLoss);
				outCardRTPData.ChestLossEV = outCardRTPData.OverallBonusData.GetExpectedValue(RewardType.ChestLoss);
				// Net chest progress per card is the progress EV minus the loss EV.
				posChest -= outCardRTPData.ChestLossEV;
				outCardRTPData.ChestEV = outCardRTPData.ChestRewardData.GetExpectedValue(RewardType.Credits);
				var timesToPlayConsidered = 100d;
				if(posChest > 0)
				{
					// Plays needed to fill the chest are the unlock amount over net progress per
					// play. For example, 10 over 0.5 gives 20 plays, and the chest EV is then
					// spread over those 20 plays. With no positive progress, 100 plays are
					// assumed.
					timesToPlayConsidered = chestMax / posChest;
				}
				
				if(timesToPlayConsidered > 0)
				{
					outCardRTPData.GemsChestRTP = (outCardRTPData.ChestEV / timesToPlayConsidered) * (1d / card.CardCost);
				}
			}
			
			// tiki & fruity
			if(cardType == CardTypes.Tiki || cardType == CardTypes.FruityFortunes)
			{
				var chestMax = card.ChestUnlockAmount;

				if(chestMax < 1)
				{
					chestMax = 1;
				}

				outCardRTPData.ChestChance = outCardRTPData.OverallBonusData.GetOverallProbability(RewardType.ChestProgress);
				outCardRTPData.ChestEV = outCardRTPData.OverallBonusData.GetExpectedValue(RewardType.ChestProgress);
				outCardRTPData.ChestLossChance = outCardRTPData.OverallBonusData.GetOverallProbability(RewardType.ChestLoss);
				outCardRTPData.ChestLossEV = outCardRTPData.OverallBonusData.GetExpectedValue(RewardType.ChestLoss);

				// The loss chance is charged at two thirds of the unlock amount per loss. For
				// example, a loss chance of 0.01 with an unlock amount of 3 takes 0.02 off the
				// chest chance. The adjusted chance then stands in as progress EV.
				outCardRTPData.ChestChance -= outCardRTPData.ChestLossChance * chestMax * 2d / 3d; 
				outCardRTPData.ChestEV = outCardRTPData.ChestChance;
				
				var timesToPlayConsidered = 100d;
				if(outCardRTPData.ChestEV > 0)
				{
					timesToPlayConsidered = chestMax / outCardRTPData.ChestEV;
				}

				if(cardType == CardTypes.FruityFortunes)
				{
					// FruityFortunes ignores the progress-based estimate and fixes the plays at
					// the unlock amount divided by 7. An unlock amount of 14 gives 2.
					timesToPlayConsidered = chestMax / 7f;
				}
				
				if(timesToPlayConsidered > 0)
				{
					// These two card types value the chest by the good-roll credits EV, not by the
					// chest reward list.
					outCardRTPData.GemsChestRTP = (outCardRTPData.GoodRollEV / timesToPlayConsidered) * (1d / card.CardCost);
				}
			} else if(cardType == CardTypes.Bingo)
			{
				// Bingo adds good-roll value to the existing gem chest RTP, using the InstantWin
				// chance from the bonus data and a factor of 1.1.
				var overallGoodRollChance = outCardRTPData.OverallBonusData.GetOverallProbability(RewardType.InstantWin);
				var overallgoodRollEV = outCardRTPData.GoodRollEV;
				outCardRTPData.GemsChestRTP += (overallGoodRollChance * overallgoodRollEV * 1.1) / card.CardCost; // does not process the bonus difference for VIP, can make this more complex if desired
			}
			
			// remaining total lists
			totalList = new List<ListRTPData>()
			{
				outCardRTPData.CharmRewardData, 
				outCardRTPData.OverallBonusData, 
				outCardRTPData.RewardEntryData,
				outCardRTPData.PerkData
			};
			
			outCardRTPData.TotalList = totalList;
			outCardRTPData.TotalData = CoalesceLists(totalList, "TotalData");

			// mini games
			var miniGameEntry = outCardRTPData.TotalData.GetData(RewardType.BonusMiniGame);
			// Mini-game, on-fire and payout multiplier figures are read from the merged totals.
			// The fields stay at their defaults when a type has no entries.
			if(miniGameEntry != null)
			{
				outCardRTPData.MiniGameChance = miniGameEntry.OverallProbability;
				outCardRTPData.MiniGameEV = miniGameEntry.ExpectedValue;
				outCardRTPData.MiniGameRTP = outCardRTPData.MiniGameEV / card.CardCost;
			}
			
			// 5x card on fire
			var onFireEntry = outCardRTPData.TotalData.GetData(RewardType.BonusOnFireXCards);
			if(onFireEntry != null)
			{
				outCardRTPData.OnFireChance = onFireEntry.OverallProbability;
				outCardRTPData.OnFireEV = onFireEntry.ExpectedValue;
				// On-fire RTP scales the base RTP by the on-fire EV, so it counts as extra
				// base-game returns.
				outCardRTPData.OnFireRTP = outCardRTPData.OnFireEV * outCardRTPData.BaseRTP;
			}
			
			// slots payout multiplier
			var payoutMultiplierEntry = outCardRTPData.TotalData.GetData(RewardType.PayoutMultiplier);
			if(payoutMultiplierEntry != null)
			{
				// Chance and EV are both scaled by the base win chance. Dividing EV by BaseChance
				// afterwards leaves the RTP equal to the unscaled EV whenever BaseChance is
				// positive.
				outCardRTPData.PayoutMultiplierChance = payoutMultiplierEntry.OverallProbability * outCardRTPData.BaseChance;
				outCardRTPData.PayoutMultiplierEV = payoutMultiplierEntry.ExpectedValue * outCardRTPData.BaseChance;
				if(outCardRTPData.BaseChance > 0)
				{
					outCardRTPData.PayoutMultiplierRTP = outCardRTPData.PayoutMultiplierEV / outCardRTPData.BaseChance;
				}
			}
			
			// sneaky words
			if(ScratchCardData.IsWordsCard(cardType))
			{
				// Sneaky words replaces any mini-game figures taken from the totals with the
				// spinner estimate.
				var outerMultDict = GetSneakyWordsOuterSpinMultipliers();
				var largeRewardChance = GetLargeRewardChance(gameData, card, SneakyMinigameMinWinMultiplier);
				var spinEV = GetSpinnerEV(gameData, card, SneakyMinigameNumInnerCells, SneakyMinigameNumMultiplierCells, outerMultDict);

				// reward has to be GTE 5 times card cost, and cosmic is checked elsewhere
				outCardRTPData.MiniGameChance = largeRewardChance;
				var cosmicChance = 0d;
				
				for(var i = 0; i < card.CosmicRewardTiers.Count; i++)
				{
					var rewardEntry = card.CosmicRewardTiers[i];
					// A cosmic tier counts as a minigame trigger when it pays at least 5 × card
					// cost × CosmicPrizeMult. The summed chance is then weighted by the legendary
					// chance.
					if(rewardEntry.RewardAmount >= (SneakyMinigameMinWinMultiplier * card.CardCost * card.CosmicPrizeMult))
					{
						cosmicChance += rewardEntry.RewardChance;
					}
				}
				
				cosmicChance *= chanceOfLegendary;
				outCardRTPData.MiniGameChance += cosmicChance;  
				
				outCardRTPData.MiniGameEV = spinEV;
				if(!outCardRTPData.IsCosmic)
				{
					// Regular cards raise the spinner EV by the legendary chance times the cosmic
					// prize multiplier. With a chance of 0.05 and a multiplier of 3, the factor is
					// 1.15.
					outCardRTPData.MiniGameEV *= 1 + (chanceOfLegendary * card.CosmicPrizeMult);
				}
				
				// Minigame RTP is trigger chance times spinner EV per card cost.
				outCardRTPData.MiniGameRTP = outCardRTPData.MiniGameChance * outCardRTPData.MiniGameEV / card.CardCost;
			}
			
			// create slots secondary bonus, if applicable
			if(slotsResult != null)
			{
				// chest bullet: compute chest ev, chest chance as rtp
				outCardRTPData.ChestEV = outCardRTPData.ChestRewardData.GetExpectedValue(RewardType.Credits);
				outCardRTPData.ChestRTP = outCardRTPData.ChestChance * outCardRTPData.ChestEV;
				outCardRTPData.ChestRTP /= card.CardCost;
				outCardRTPData.GemsChestRTP = outCardRTPData.ChestRTP;
				
				// bonus spots: overrwrite with slots sratch ev, chance add ev spin
				outCardRTPData.BonusSpotEV = 0;
				// Scratch frenzy EV per spin combines frenzy rewards from the chest, weighted by
				// chest chance, with the free-spin EV per spin from the slots data.
				outCardRTPData.SlotsSratchFrenzyEVPerSpin = outCardRTPData.ChestRewardData.GetExpectedValue(RewardType.ScratchFrenzy) * outCardRTPData.ChestChance;
				outCardRTPData.SlotsSratchFrenzyEVPerSpin += slotsResult.FreeSpinEVPerSpin;
				outCardRTPData.ScratchFrenzyRTP = outCardRTPData.SlotsSratchFrenzyEVPerSpin * gameData.ScratchFrenzyGuaranteedWinChance * gameData.SlotsTargetRTP;

				if(card.BoardRows == 1)
				{
					// Cards with a single board row get five times the scratch frenzy RTP.
					outCardRTPData.ScratchFrenzyRTP *= 5;
				}
				
				// bonus: map ev, chance, rtp as sum of all Credits, after assigning to same value for all chance spots
				if(card.BonusSpots != null && card.BonusSpots.Count > 0 && card.BonusSpots[0].BonusSpotRewards != null)
				{
					foreach(var entry in card.BonusSpots[0].BonusSpotRewards)
					{
						if(entry.RewardType == RewardType.Credits)
						{
							// Only Credits rewards of the first bonus spot count. The sum is
							// normalised by that spot's total chance and then weighted by the base
							// win chance.
							outCardRTPData.BonusSpotEV += entry.RewardAmount * entry.RewardChance;
						}
					}
				}
				
				if(outCardRTPData.BonusSpotRewardsChanceSum > 0)
				{
					outCardRTPData.BonusSpotEV /= outCardRTPData.BonusSpotRewardsChanceSum;
				}
				outCardRTPData.BonusSpotEV *= outCardRTPData.BaseChance;
				outCardRTPData.BonusSpotRTP = outCardRTPData.BonusSpotEV / card.CardCost;
				
				// mystery box: map ev, chance, rtp as sum of all mystery box's, after assigning to same value for all chance spots	
				outCardRTPData.MysteryBoxChance = 0;

				if(card.BonusSpots != null && card.BonusSpots.Count > 0 && card.BonusSpots[0].BonusSpotRewards != null)
				{
					foreach(var entry in card.BonusSpots[0].BonusSpotRewards)
					{
						if(entry.RewardType == RewardType.MysteryBox)
						{
							outCardRTPData.MysteryBoxChance += entry.RewardChance;
						}
					}	
				}

				if(outCardRTPData.BonusSpotRewardsChanceSum > 0)
				{
					// The mystery box share of the first spot's rewards is normalised the same
					// way, then charm mystery box chances are added unnormalised.
					outCardRTPData.MysteryBoxChance /= outCardRTPData.BonusSpotRewardsChanceSum;
				}

				outCardRTPData.MysteryBoxChance *= outCardRTPData.BaseChance;

				if(card.CharmRewards != null)
				{
					foreach(var entry in card.CharmRewards)
					{
						if(entry.RewardType == RewardType.MysteryBox)
						{
							outCardRTPData.MysteryBoxChance += entry.RewardChance;
						}
					}
				}

				// calculate mystery box EV directly as do not support multi-tier mystery boxes (also structure is a little different)
				if(card.MysteryBoxRewards != null)
				{
					// The EV is recomputed as a chance-weighted average over the Credits box
					// rewards. For example, 100 at 0.2 and 300 at 0.2 give 200. Non-credit rewards
					// still count in the chance sum, so they pull the average down.
					outCardRTPData.MysteryBoxEV = 0;
					outCardRTPData.MysteryBoxRewardChanceSum = 0;
					foreach(var reward in card.MysteryBoxRewards)
					{
						if(reward.RewardType == RewardType.Credits)
						{
							outCardRTPData.MysteryBoxEV += reward.RewardAmount * reward.RewardChance;
						}
						outCardRTPData.MysteryBoxRewardChanceSum += reward.RewardChance;
					}
					if(outCardRTPData.MysteryBoxRewardChanceSum > 0)
					{
						outCardRTPData.MysteryBoxEV /= outCardRTPData.MysteryBoxRewardChanceSum;
					}
				}
				
				outCardRTPData.MysteryBoxRTP = outCardRTPData.MysteryBoxChance * outCardRTPData.MysteryBoxEV / card.CardCost;
				
				// calculate spinner fraction
				var spinnerFraction = 0f;
				if(card.ChestRewards != null)
				{
					foreach(var entry in card.ChestRewards)
					{
						if(entry.RewardType == RewardType.SlotsSpinWheel)
						{
							// The spinner fraction is the share of chest rewards that are
							// SlotsSpinWheel. Multiplied by the chest chance, it gives the spinner
							// chance.
							spinnerFraction += entry.RewardChance;
						}
					}
				}

				outCardRTPData.SlotsSpinnerChance = outCardRTPData.ChestChance * spinnerFraction;
				// The spinner value grows with card cost. For a card cost of 8 it is 1 + 1.875 × 8
				// = 16, so the RTP is the chance times 2.
				var ss = 1 + (1.875f * card.CardCost);

				outCardRTPData.SlotsSpinnerEV = ss;
				outCardRTPData.SlotsSpinnerRTP = outCardRTPData.SlotsSpinnerChance * ss / card.CardCost;

				// calculate slots multiplier fraction
				var multiplierEV = 0f;
				var multiplierChance = 0f;
				
				if(payoutMultiplierEntry != null && payoutMultiplierEntry.Entries != null)
				{
					foreach(var entry in payoutMultiplierEntry.Entries)
					{
						// Only the extra part of each multiplier counts, so a 2x at chance 0.1
						// adds 0.1. The payout multiplier RTP then scales the base RTP by this
						// normalised EV.
						multiplierEV += (entry.RewardAmount - 1) * entry.RewardChance;
						multiplierChance += entry.RewardChance;
					}
				}

				outCardRTPData.PayoutMultiplierEV = multiplierEV;
				if(outCardRTPData.BonusSpotRewardsChanceSum > 0)
				{
					outCardRTPData.PayoutMultiplierEV /= outCardRTPData.BonusSpotRewardsChanceSum;
				}
				outCardRTPData.PayoutMultiplierChance = outCardRTPData.BaseChance * multiplierChance;
				if(outCardRTPData.BonusSpotRewardsChanceSum > 0)
				{
					outCardRTPData.PayoutMultiplierChance /= outCardRTPData.BonusSpotRewardsChanceSum;
				}
				outCardRTPData.PayoutMultiplierRTP = outCardRTPData.PayoutMultiplierEV * outCardRTPData.BaseRTP;

				if(card.BonusSpots != null)
				{
					for(var i = 0; i < card.BonusSpots.Count; i++)
					{
						// Zeroes the spot chances on the card object after the slots figures are
						// computed.
						card.BonusSpots[i].BonusSpotChance = 0;
					}
				}
			}
			
			// cosmic card RTP multiplier
			var cosmicMult = 1d + (chanceOfLegendary * (card.CosmicPrizeMult - 1));
			outCardRTPData.MysteryBoxEV *= cosmicMult;
			outCardRTPData.MysteryBoxRTP *= cosmicMult;
			outCardRTPData.BonusSpotEV *= cosmicMult;
			outCardRTPData.BonusSpotRTP *= cosmicMult;
			outCardRTPData.MiniGameEV *= cosmicMult;
			outCardRTPData.MiniGameRTP *= cosmicMult;
			outCardRTPData.PromoBoxEV *= cosmicMult;
			outCardRTPData.PromoBoxRTP *= cosmicMult;
			
			// calculate RTP overall
			outCardRTPData.FreeCardChance = outCardRTPData.TotalData.GetOverallProbability(RewardType.FreeGame);
			outCardRTPData.CosmicRTP = card.CosmicRTP;

			// This first total is needed only by a cosmic card, whose legendary addition below
			// uses it before it is recomputed.
			outCardRTPData.CumulativeRTP = 
				outCardRTPData.BaseRTP + 
				outCardRTPData.BonusSpotRTP + 
				outCardRTPData.MiniGameRTP + 
				outCardRTPData.MysteryBoxRTP + 
				outCardRTPData.CosmicRTP +  
				outCardRTPData.JackpotRTP + 
				outCardRTPData.ScratchFrenzyRTP + 
				outCardRTPData.GemsChestRTP +
				outCardRTPData.OnFireRTP +
				outCardRTPData.SlotsSpinnerRTP +
				outCardRTPData.PayoutMultiplierRTP +
				outCardRTPData.PromoBoxRTP;
			
			// adjust for free cards pre-legendary
			if(outCardRTPData.FreeCardChance < 1)
			{
				// Free cards let play continue for free, so returns are divided by the chance of
				// paying. A free-card chance of 0.1 divides by 0.9. A chance of 1 or more leaves
				// the total as it is.
				outCardRTPData.CumulativeRTP /= (1 - outCardRTPData.FreeCardChance);
			}
			
			// time to add legendary card if both are present
			var vipBoost = vipService.GetChanceOfLegendaryBoost(gameData, user);
			if(vipBoost > 0 && card.CosmicRTP > 0)
			{
				if(card.IsCosmic)
				{
					outCardRTPData.CosmicRTP += outCardRTPData.CumulativeRTP * vipBoost;
				}
				else
				{
					if(cosmicCard != null)
					{
						outCardRTPData.CosmicRTP += vipBoost * cosmicCard.CumulativeRTP;
					}
				}
			}
			
			// Recomputed after the legendary addition to CosmicRTP, with the same terms as the
			// first sum.
			outCardRTPData.CumulativeRTP = 
					outCardRTPData.BaseRTP + 
					outCardRTPData.BonusSpotRTP + 
					outCardRTPData.MiniGameRTP + 
					outCardRTPData.ScratchFrenzyRTP +
					outCardRTPData.JackpotRTP + 
					outCardRTPData.MysteryBoxRTP + 
					outCardRTPData.CosmicRTP  + 
					outCardRTPData.GemsChestRTP +
					outCardRTPData.OnFireRTP + 
					outCardRTPData.SlotsSpinnerRTP +
					outCardRTPData.PayoutMultiplierRTP +
					outCardRTPData.PromoBoxRTP;

			// adjust for free cards post-legendary
			if(outCardRTPData.FreeCardChance < 1)
			{
				outCardRTPData.CumulativeRTP /= (1 - outCardRTPData.FreeCardChance);
			}

			// ScratchFrenzyWinRTPPerCard, which is needed for the calculation of RTP when Sratch Frenzy mode is on:
			// the RTP without the base prize, plus the average credits win, scaled by the guaranteed win chance
			var existingRTPWithoutPB = outCardRTPData.CumulativeRTP - outCardRTPData.BaseRTP;
			var winAmount = 0.0d;
			var winChanceSum = 0.0d;
			if(card.RewardEntries != null && card.RewardEntries.Count > 0)
			{
				// Lightning Bolt - average using all credits bets
				foreach(var entry in card.RewardEntries)
				{
					if(entry.RewardType != RewardType.Credits) continue;
					// Averages the Credits entries by chance. For example, 200 at 0.1 and 50 at
					// 0.3 give (20 + 15) / 0.4 = 87.5. At a card cost of 100 that adds 0.875.
					winAmount += entry.RewardAmount * entry.RewardChance;
					winChanceSum += entry.RewardChance;
				}

				if(winChanceSum > 0)
				{
					winAmount /= winChanceSum;
				}
				
				existingRTPWithoutPB += winAmount / card.CardCost;
				
			} else if(slotsResult != null && slotsResult.WinLines != null)
			{
				// slots - expected credits over all win lines
				var winEV = slotsResult.GetOverallExpectedValuePerLine(RewardType.Credits) * slotsResult.WinLines.Count;
				var winRTP = winEV / card.CardCost;
				existingRTPWithoutPB += winRTP;
			}

			outCardRTPData.ScratchFrenzyWinRTPPerCard = gameData.ScratchFrenzyGuaranteedWinChance * existingRTPWithoutPB;
			outCardRTPData.ScratchFrenzyNormalRTPPerCard = outCardRTPData.CumulativeRTP;
			outCardRTPData.ScratchFrenzyRTPPerCard = outCardRTPData.ScratchFrenzyNormalRTPPerCard + outCardRTPData.ScratchFrenzyWinRTPPerCard;
			
			// The final frenzy figure is also stored on the card object that was analysed.
			card.ScratchFrenzyRTPPerCard = outCardRTPData.ScratchFrenzyRTPPerCard;
			
			return outCardRTPData;
		}
		
		/// <summary>
		/// Creates the list of rewards the given perk grants on the card.
		/// </summary>
		public List<RewardEntry> CreatePerkRewardList(Game gameData, ScratchCardData card,  Perk perk)
		{
			// Returns an empty list for missing game data, a missing card or a missing perk, and
			// also when the weighted chance is 0. AnalyzeList then yields no perk data.
			var outList = new List<RewardEntry>();
			
			if(gameData == null || card == null) return outList;

			// uses static value = 100, instead of perk.PerkWeight
			var divisor = 100f;

			if(perk == null) return outList;
			
			// The perk's chance is its weight times its value over 100. For example, weight 25 and
			// value 2 give 0.5.
			var perkChance = (perk.m_PerkWeight * perk.m_Value) / divisor;

			if(perkChance == 0) return outList;
			
			if(perk.m_Type == Perk.PerkType.BonusGame)
			{
				outList.Add(new RewardEntry
				{
					RewardType = RewardType.BonusMiniGame, 
					RewardAmount = 1, 
					RewardChance = perkChance
				});
			}
			else if(perk.m_Type == Perk.PerkType.BonusOnFireXCards)
			{
				outList.Add(new RewardEntry
				{
					RewardType = RewardType.BonusOnFireXCards, 
					RewardAmount = 1, 
					RewardChance = perkChance
				});
			}
			else if(perk.m_Type == Perk.PerkType.Charm)
			{
				outList.Add(new RewardEntry
				{
					RewardType = RewardType.Charm, 
					RewardAmount = 1, 
					RewardChance = perkChance
				});
			}
			else if(perk.m_Type == Perk.PerkType.CharmPiece)
			{
				outList.Add(new RewardEntry
				{
					RewardType = RewardType.CharmPiece, 
					RewardAmount = 1, 
					RewardChance = perkChance
				});	
			}
			else if(perk.m_Type == Perk.PerkType.AdditiveCreditsBonus)
			{
				// Additive perks use the value as the reward amount and the weight over 100 as the
				// chance. A value of 50 at weight 20 is a 0.2 chance of 50 credits.
				outList.Add(new RewardEntry
				{
					RewardType = RewardType.Credits, 
					RewardAmount = (long) perk.m_Value, 
					RewardChance = perk.m_PerkWeight / 100f
				});
			}
			else if(perk.m_Type == Perk.PerkType.AdditiveExperienceBonus)
			{
				outList.Add(new RewardEntry
				{
					RewardType = RewardType.Experience, 
					RewardAmount = (long) perk.m_Value, 
					RewardChance = perk.m_PerkWeight / 100f
				});
			}
			else if(perk.m_Type == Perk.PerkType.MysteryBox)
			{
				outList.Add(new RewardEntry
				{
					RewardType = RewardType.MysteryBox, 
					RewardAmount = 1, 
					RewardChance = perkChance
				});
			}
			else if((perk.m_Type == Perk.PerkType.AdditionalEmeraldGems && card.CardType == CardTypes.EmeraldMatchFive) || (perk.m_Type == Perk.PerkType.AdditionalRubyGems && card.CardType == CardTypes.RubyMatchThree) || (perk.m_Type == Perk.PerkType.AdditionalTikiGems && card.CardType == CardTypes.Tiki))
			{
				outList.Add(new RewardEntry
				{
					RewardType = RewardType.ChestProgress, 
					RewardAmount = 1, 
					RewardChance = perkChance
				});
			}
			
			return outList;
		}

		/// <summary>
		/// Builds one summary per reward type found in the list. The chance scale multiplies both
		/// probability and EV, so a trigger chance can weight a reward list that applies only once
		/// triggered.
		/// </summary>
		public ListRTPData AnalyzeList(Game gameData, ScratchCardData card, IList<RewardEntry> input, string name, double rewardChanceScale = 1)
		{
			var output = new ListRTPData();
			output.Name = name;
			
			if(gameData == null || card == null || input == null) return output;

			var rewardTypes = Enum.GetValues(typeof(RewardType));
			
			for(var i = 0; i < rewardTypes.Length; i++)
			{
				// Every enum value is tried. The default value is skipped inside the callee.
				AnalyzeListRewardType(gameData, card, input, output, (RewardType)rewardTypes.GetValue(i), rewardChanceScale);
			}
			
			return output;
		}
		
		public void AnalyzeListRewardType(Game gameData, ScratchCardData card, IList<RewardEntry> input, ListRTPData output, RewardType rewardType, double rewardChanceScale)
		{
			// skip the unset reward type
			if(gameData == null || card == null || input == null || output == null || rewardType == default(RewardType) || rewardChanceScale <= 0) return;
			
			if(output != null)
			{
				if(output.RewardData == null)
				{
					output.RewardData = new List<RewardTypeRTPData>();
				}
			}
			
			var data = new RewardTypeRTPData();
			data.RewardType = rewardType;

			var extraData = new RewardTypeRTPData();
			// Credits entries with amount 1 or less are collected into this FreeGame-tagged
			// record, keeping them out of Credits probability and EV.
			extraData.RewardType = RewardType.FreeGame; // just to make a unique list object here

			var outStr = "";
			
			// Entries are walked from the end, so each type's Entries list is in reverse of the
			// input order.
			for(var i = input.Count - 1; i >= 0; i--)
			{
				var entry = input[i];
				
				if(entry.RewardType != rewardType) continue;

				// Entries with zero or negative chance are ignored for every type.
				if(entry.RewardChance <= 0) continue;

				if(rewardType == RewardType.Credits && entry.RewardAmount <= 1)
				{
					extraData.NumEntries += 1;
					extraData.OverallProbability += (entry.RewardChance * rewardChanceScale);
					extraData.AmountSum += entry.RewardAmount;
					extraData.Entries.Add(entry);
					continue;
				}

				if(entry.RewardChance < data.SmallestProbability)
				{
					data.SmallestProbability = entry.RewardChance;
				}
				
				if(entry.RewardChance > data.LargestProbability)
				{
					data.LargestProbability = entry.RewardChance;
				}
				
				data.OverallProbability += 1 * entry.RewardChance * rewardChanceScale; // nearly always 100% or 1
				var newValue = entry.RewardAmount;
				if(rewardType == RewardType.BonusMiniGame) // need to make mini game counts out as credits for this (this adjust is an estimate)
				{
					newValue = entry.RewardAmount * 20 * card.CardCost / 2; // at the smaller bet levels, we lost a bit of the generousity of the top prizes, apply a 50% haircut for rtp calc purposes
				}

				data.AmountSum += newValue;
				// EV adds chance × amount × scale. For example, a chance of 0.1 on 200 credits at
				// scale 0.5 adds 10.
				var ev = 1 * entry.RewardChance * (newValue * rewardChanceScale);
				data.ExpectedValue += ev;
				if(rewardType == RewardType.Credits && !card.IsCosmic && input == card.RewardEntries)
				{
					outStr += Math.Round(data.ExpectedValue, 5) + " -- " + Math.Round(ev, 5) + " -- " + Math.Round(data.ExpectedValue / card.CardCost, 5) + "\n";
				}
				data.NumEntries += 1;

				data.Entries.Add(entry);
			}
			
			// add list entries to main entries
			
			if(data.NumEntries > 0)
			{
				// A type with no qualifying entries adds no record. Lookups by that type then find
				// nothing.
				output.RewardData.Add(data);
			}
			
			if(extraData.NumEntries > 0)
			{
				output.RewardData.Add(extraData);
			}
		}
		
		public ListRTPData CoalesceLists(List<ListRTPData> list, string name)
		{
			var output = new ListRTPData();
			output.Name = name;
			
			if(list == null) return output;

			var rewardTypes = Enum.GetValues(typeof(RewardType));

			for(var i = 0; i < rewardTypes.Length; i++)
			{
				var rewardType = (RewardType)rewardTypes.GetValue(i);
				var rewardTypeRtpData = new RewardTypeRTPData();
				rewardTypeRtpData.RewardType = rewardType;
				
				// Probabilities from different lists are combined as independent events. Chances
				// of 0.2 and 0.5 give 1 − 0.8 × 0.5 = 0.6, while EVs, amount sums and entry counts
				// are simply added.
				double noneChance = 1;
				double accumChance = 0;
				
				foreach(var listRtp in list)
				{
					if(listRtp.RewardData == null) continue;
					// Only the first record of each type in a list is merged.
					var data = listRtp.RewardData.FirstOrDefault(x => x.RewardType == rewardType);
					if(data == null) continue;
					rewardTypeRtpData.AmountSum += data.AmountSum;
					
					if(rewardTypeRtpData.LargestProbability < data.LargestProbability)
					{
						rewardTypeRtpData.LargestProbability = data.LargestProbability;
					}

					if(rewardTypeRtpData.SmallestProbability > data.SmallestProbability)
					{
						rewardTypeRtpData.SmallestProbability = data.SmallestProbability;
					}
					rewardTypeRtpData.ExpectedValue += data.ExpectedValue;
					rewardTypeRtpData.NumEntries += data.NumEntries;
					accumChance += data.OverallProbability;
					noneChance *= (1 - data.OverallProbability);
					foreach(var entry in data.Entries)
					{
						rewardTypeRtpData.Entries.Add(entry);
					}
				}
				
				rewardTypeRtpData.OverallProbability = 1 - noneChance;
				
				// add these lists to main data object
				if(rewardTypeRtpData.NumEntries > 0) 
				{
					output.RewardData.Add(rewardTypeRtpData);
				}
			}
			
			return output;
		}
		
		public double GetLargeRewardChance(Game gameData, ScratchCardData card, double minWinMultiplier)
		{
			if(gameData == null || card == null || card.RewardEntries == null) return 0;
			
			var eligibleCosmicEntries = new List<RewardEntry>();
			var sum = 0d;

			foreach(var entry in card.RewardEntries)
			{
				// Sums the chance of every reward entry worth at least the multiplier times card
				// cost. With a card cost of 100 and a multiplier of 5, only entries of 500 or more
				// count.
				if(entry.RewardAmount >= minWinMultiplier * card.CardCost)
				{
					eligibleCosmicEntries.Add(entry);
					sum += entry.RewardChance;
				}
			}
			
			return sum;
		}

		public List<RewardEntry> GetSmallEntries(ScratchCardData card, int numEntries)
		{
			var entries = new List<RewardEntry>();
			
			if(card == null || card.RewardEntries == null) return entries;

			// Takes up to numEntries copies from the end of the reward list, skipping entries
			// worth 1 or less. Fewer entries than requested are returned when the list runs out.
			for(var i = card.RewardEntries.Count - 1; i >= 0; i--)
			{
				var entry = card.RewardEntries[i];
				if((entry.RewardAmount <= 1)) continue; // either has a free game or 1x, exclude from calc
				entries.Add(CopyUtils.CopyObject(entry));
				if(entries.Count >= numEntries) break;
			}
			
			return entries;
		}
		
		public double GetSmallRewardEV(Game gameData, ScratchCardData card, int numEntries)
		{
			if(gameData == null || card == null || card.RewardEntries == null) return 0;

			var eligibleCosmicEntries = GetSmallEntries(card, numEntries);
			
			float chanceSum = 0;
			float avgCredits = 0;
			
			for(var i = 0; i < eligibleCosmicEntries.Count; i++)
			{
				// keep probability space unchanged
				chanceSum += eligibleCosmicEntries[i].RewardChance;
				// Returns the chance-weighted mean amount of those entries, so it does not depend
				// on how likely the small entries are overall.
				avgCredits += eligibleCosmicEntries[i].RewardAmount * eligibleCosmicEntries[i].RewardChance;
			}
			
			if(chanceSum > 0)
			{
				avgCredits /= (chanceSum);
			}
			
			return avgCredits;
		}
		
		public double GetSpinGameExpectedValue(Game gameData, ScratchCardData card, double minWinMultiplier, int numInnerRewards, int numMultiplierSpots, IDictionary<int, double> secondarySpinChances)
		{
			if(gameData == null || card == null) return 0;
			if(secondarySpinChances == null)
			{
				secondarySpinChances = new Dictionary<int, double>();
			}
			
			// Needs more reward entries than inner cells; otherwise the value is 0.
			if(card.RewardEntries == null || card.RewardEntries.Count < numInnerRewards + 1) return 0; // ignore if not set up correctly			
			
			var threshold = GetLargeRewardChance(gameData, card, minWinMultiplier);
			var spinnerEV = GetSpinnerEV(gameData, card, numInnerRewards, numMultiplierSpots, secondarySpinChances);

			// The spin game's EV is the chance of a large reward times the spinner EV.
			var ev = threshold * spinnerEV;
			
			return ev;
		}


		public double GetSpinnerEV(Game gameData, ScratchCardData card, int numInnerRewards, int numMultiplierSpots, IDictionary<int, double> mults)
		{
			if(gameData == null || card == null) return 0;
			
			var innerRewardsEV = GetSmallRewardEV(gameData, card, numInnerRewards);
			
			// The multiplier spread over the wheel is the effective multiplier on the multiplier
			// cells plus 1 on the rest. With the sneaky words table, 2.4 × 3 / 8 + 5 / 8 = 1.525
			// times the small-reward average.
			var secondarySpinEv = GetEffectiveMultiplier(mults);
			secondarySpinEv *= numMultiplierSpots;
			secondarySpinEv /= numInnerRewards;
			secondarySpinEv += 1 - (1d * numMultiplierSpots / numInnerRewards);
			
			var spinEV = (innerRewardsEV) * secondarySpinEv;
			return spinEV;
		}
		
		public double GetEffectiveMultiplier(IDictionary<int, double> dict)
		{
			if(dict == null) return 1;
			
			double ev = 0;
			double sumWeight = 0;

			foreach(var key in dict.Keys)
			{
				// Adds each multiplier times its weight, then treats the remaining weight as a
				// multiplier of 1. The sneaky words table gives 2.0 + 0.4 = 2.4.
				ev += key * dict[key];
				sumWeight += dict[key];
			}

			ev += 1 * (1 - sumWeight);

			return ev;
		}
		
		public IDictionary<int, double> GetSneakyWordsOuterSpinMultipliers()
		{
			// The listed weights add up to 0.6, so 0.4 of outer spins fall through to a multiplier
			// of 1.
			var dict = new Dictionary<int, double>();
			dict[5] = 0.06; // 0.06
			dict[10] = 0.03; // 0.03
			dict[2] = 0.30; // 0.30
			dict[20] = 0.01; // 0.01
			dict[3] = 0.20; // 0.20
			return dict;
		}

		public int RollRewardMultiplier(IDictionary<int, double> dict, MersenneTwister random)
		{
			if(dict == null || random == null) return 1;
			// Subtracts each weight from the roll in the dictionary's enumeration order and
			// returns the key at which the roll reaches zero. A roll above the total weight
			// returns 1.
			var roll = random.NextDouble();

			foreach(var key in dict.Keys)
			{
				roll -= dict[key];
				if(roll <= 0)
				{
					return key;
				}
			}
			return 1;
		}

		public long GetSneakyMinigameResult(User user, Game gameData, ScratchCardData card, RewardEntry entry, MersenneTwister random)
		{
			if(gameData == null || card == null || entry == null || random == null) return 0;
			
			// Rewards under the minigame threshold pay nothing. For example, at a card cost of 100
			// a reward of 400 is only 4 times the cost and returns 0. Cosmic cards need the
			// threshold times CosmicPrizeMult.
			if((entry.RewardAmount / card.CardCost) < (SneakyMinigameMinWinMultiplier * (card.IsCosmic ? card.CosmicPrizeMult : 1))) return 0;

			var multiplier = 1;
			
			// The outer multiplier spin runs only when Next(7) returns a value below 3; otherwise
			// the multiplier stays 1.
			if(random.Next(7) < 3)
			{
				var outerMultDict = GetSneakyWordsOuterSpinMultipliers();
				multiplier = RollRewardMultiplier(outerMultDict, random);
			}

			var smallEntries = GetSmallEntries(card, SneakyMinigameNumInnerCells);
			
			var rService = ServiceFactory.GetInstance<RewardService>();
			// The inner prize is rolled from the same small entries that GetSpinnerEV averages, so
			// the simulated result and the estimate draw from one pool.
			var rewardEntry = rService.RollRewardEntry(smallEntries, user, gameData, random, true, true);

			if(rewardEntry == null) return 0;
			
			// Returns 0 when no entry could be rolled. Otherwise it returns the rolled amount
			// times the outer multiplier.
			return rewardEntry.RewardAmount * multiplier;
		}
	}
}
