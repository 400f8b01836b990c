/*
 * Keeps each user's progressive jackpot statuses in step with the game's configured jackpots and
 * works out the bet tiers offered alongside them. InitProgJackpots prunes statuses that no longer
 * qualify, rolls over or creates the rest, and then gives queued jackpots random scratch-card or
 * slot targets from the user's unlocked lobby items. ResetProgJackpot restarts a single jackpot,
 * and GetRandomCardPlacement picks its new target. A jackpot's value starts at CurrentJackpotMin,
 * grows at CreditsPerSecond from StartTime, and is capped at CurrentJackpotMax; both bounds scale
 * with player credits. All state lives on the passed User and Game, mainly
 * User.ProgressiveJackpotStatuses, which these methods change in place.
 */
using System;

using System.Linq;
using System.Text;
using System.Collections.Generic;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.Log;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Utilities;

namespace BeltaZo.Domain.Services
{
	/// <summary>
	/// Has no instance fields; every method reads or changes only the User, Game and random
	/// generator passed to it.
	/// </summary>
	public class ProgressiveJackpotService
	{
		/// <summary>
		/// A candidate jackpot target: SlotId -1 marks a scratch card, and a non-negative SlotId
		/// marks a slot machine whose CardType is copied from the same lobby item.
		/// </summary>
		public class PlacedJackpotData
		{
			public CardTypes CardType;
			public int SlotId;
		}
		
		/// <summary>
		/// The four role indexes run 0 to 3, and MaxBetTierIndex is one past the last.
		/// </summary>
		public const int CharmBetTierIndex = 0;
		public const int JackpotBetTierIndex = 1;
		public const int HighNoJackpotBetTierIndex = 2;
		public const int LowNoJackpotBetTierIndex = 3;
		public const int MaxBetTierIndex = 4;
		public const int MinJackpotSize = 10000000;
		public const int MinCharmBetAmount = 250;

		/// <summary>
		/// Clears the jackpot from generated cards using the status's current CardType before any
		/// retargeting, so cards tied to the old target are the ones affected. A missing or expired
		/// jackpot loses its status; a live one is restarted only when ResetOnCompletion is set.
		/// </summary>
		public void ResetProgJackpot(int progJackpotId, User userData, Game gameData, MersenneTwister random)
		{
			// Makes sure the list exists before the lookup below and the Remove further down.
			if (userData.ProgressiveJackpotStatuses == null)
				userData.ProgressiveJackpotStatuses = new List<ProgressiveJackpotStatus>();
			
			var userJackpotStatus = userData.GetProgressiveJackpotStatus(progJackpotId);

			// With no status for this id there is nothing to reset, and generated cards are left
			// untouched.
			if (userJackpotStatus == null)
				return;

			var scratchCardService = ServiceFactory.GetInstance<ScratchCardService>();
			scratchCardService.RemoveJackpotFromGeneratedCards(gameData, userJackpotStatus.CardType);
			
			var progJackpot = gameData.GetProgressiveJackpot(progJackpotId);
			if (progJackpot == null || progJackpot.IsExpired())
			{
				userData.ProgressiveJackpotStatuses.Remove(userJackpotStatus);
			}
			else if (progJackpot.ResetOnCompletion)
			{
				// Moving StartTime to now restarts the growth clock that GetCurrentJackpotAmount
				// reads, so the shown amount drops back to the new minimum.
				userJackpotStatus.StartTime = DateTime.UtcNow;
				userJackpotStatus.TimesCompleted++;
				userJackpotStatus.CurrentJackpotMin = GetMinJackpotAmount(progJackpot, userData, gameData);
				userJackpotStatus.CurrentJackpotMax = GetMaxJackpotAmount(progJackpot, userData, gameData);

				if (progJackpot.IsRandomlyPlaced)
				{
					// Targets held by other statuses are excluded but this status's own target is
					// not, so the same card or slot can be picked again.
					var placementData = GetRandomCardPlacement(userJackpotStatus, userData, gameData, random);
					// With no free target, the old CardType, SlotId and target stay, even though
					// StartTime, TimesCompleted and the bounds have already been reset.
					if (placementData == null)
						return;
					
					userJackpotStatus.CardType = placementData.CardType;
					userJackpotStatus.SlotId   = placementData.SlotId;

					if (placementData.SlotId >= 0)
						userJackpotStatus.JackpotTarget = ProgressiveJackpotStatus.JackpotTargets.Slot;
					else
						userJackpotStatus.JackpotTarget = ProgressiveJackpotStatus.JackpotTargets.Card;
				}
			}
		}

		/// <summary>
		/// Gathers every unlocked scratch card and slot from the user's lobby, removes targets
		/// claimed by other statuses, and picks one uniformly. Expects ProgressiveJackpotStatuses
		/// to be non-null, as ResetProgJackpot ensures.
		/// </summary>
		public PlacedJackpotData GetRandomCardPlacement(ProgressiveJackpotStatus currentStatus, User userData, Game gameData, MersenneTwister random)
		{
			var listOfValidCards = new List<PlacedJackpotData>();
			
			var lobbyItemGroups = gameData.GetLobbyItemGroups(userData.IsFTUELobby);
			foreach (var lobbyItemGroup in lobbyItemGroups)
			{
				if (lobbyItemGroup.LobbyItems == null)
					continue;

				if (lobbyItemGroup.IsComingSoon)
					continue;

				// Keys are checked at group level here and again per item below, and both checks
				// must pass. Items that are neither scratch cards nor slot machines are never
				// added.
				if (userData.KeysCollected < lobbyItemGroup.RequiredKeys)
					continue;

				foreach (var lobbyItem in lobbyItemGroup.LobbyItems)
				{
					if(userData.KeysCollected < lobbyItem.RequiredKeys)
						continue;
					
					var newPlacedJackpot = new PlacedJackpotData();
					if (lobbyItem.ItemType == LobbyItemType.ScratchCard)
					{
						newPlacedJackpot.CardType = lobbyItem.CardType;
						newPlacedJackpot.SlotId = -1;
						listOfValidCards.Add(newPlacedJackpot);
					}
					else if (lobbyItem.ItemType == LobbyItemType.SlotMachine)
					{
						newPlacedJackpot.CardType = lobbyItem.CardType;
						newPlacedJackpot.SlotId = lobbyItem.ItemTypeId;
						listOfValidCards.Add(newPlacedJackpot);
					}
				}
			}
			
			for (var j = 0; j < userData.ProgressiveJackpotStatuses.Count; j++)
			{
				// Compared by reference, so only the status being replaced is exempt.
				if(userData.ProgressiveJackpotStatuses[j] == currentStatus)
					continue;
				
				// A card target removes every candidate with that CardType, including slot entries
				// that share it. A slot target removes only entries with that SlotId; for example,
				// another status on slot 7 removes just the slot-7 entry.
				if (userData.ProgressiveJackpotStatuses[j].JackpotTarget == ProgressiveJackpotStatus.JackpotTargets.Card)
					listOfValidCards.RemoveAll(x => x.CardType == userData.ProgressiveJackpotStatuses[j].CardType);
				else if (userData.ProgressiveJackpotStatuses[j].JackpotTarget == ProgressiveJackpotStatus.JackpotTargets.Slot)
					listOfValidCards.RemoveAll(x => x.SlotId == userData.ProgressiveJackpotStatuses[j].SlotId);
			}
			
			// Next with an exclusive upper bound gives an index in 0..Count-1. An empty list
			// returns null, leaving the caller's current target in place.
			if (listOfValidCards.Count == 0)
				return null;
			var index = random.Next(0, listOfValidCards.Count);
			var placementData = listOfValidCards[index];

			return placementData;
		}

		/// <summary>
		/// Fallback tiers. With fewer than four tiers, it uses fixed tiers that all have Id 1 and
		/// amounts of 1000000, 100000, 100 and 10. Otherwise it takes tiers by list position; with
		/// six tiers, charm is [5], jackpot is [4], high is [1] and low is [0].
		/// </summary>
		JackpotBetTiers GetErrorBetTiers(Game game)
		{
			var toReturn = new JackpotBetTiers();
			
			if (game == null || game.BetTiers == null || game.BetTiers.Count < 4)
			{
				toReturn.CharmTier = new BetTier() { Amount = 1000000, Id = 1 };
				toReturn.JackpotTier = new BetTier() { Amount = 100000, Id = 1 };
				toReturn.HighNoJackpotTier = new BetTier() { Amount = 100, Id = 1 };
				toReturn.LowNoJackpotTier = new BetTier() { Amount = 10, Id = 1 };
			}
			else
			{
				toReturn.CharmTier          = game.BetTiers[game.BetTiers.Count - 1];
				toReturn.JackpotTier        = game.BetTiers[game.BetTiers.Count - 2];
				toReturn.HighNoJackpotTier  = game.BetTiers[1];
				toReturn.LowNoJackpotTier   = game.BetTiers[0];
			}

			return toReturn;
		}
		
		/// <summary>
		/// Fills the four roles in order: jackpot tier, then the charm tier above it, then a high
		/// no-jackpot tier at about a tenth of the jackpot, then a low tier from the player's
		/// credits. The result is then lifted to the card's minimum bet tier and finally adjusted
		/// against the tier whose amount is 100. Tiers are read by list position in some steps and
		/// by Id in others.
		/// </summary>
		public JackpotBetTiers GetBetTiersShownInPopup(User user, Game game, ScratchCardData card, int slotsDatabaseId, long minJackpotAmount, MersenneTwister random)
		{
			if (user == null || game == null || game.BetTiers == null || game.BetTiers.Count < 4 || card == null)
			{
				return GetErrorBetTiers(game);
			}
			
			// Finds the largest Id in the list, wherever it sits.
			var maxBetTierId = -1;
			foreach (var t in game.BetTiers)
			{
				if (t.Id > maxBetTierId)
				{
					maxBetTierId = t.Id;
				}
			}
			
			var minBetTierId = 1;
			var scratchCardService = ServiceFactory.GetInstance<ScratchCardService>();
			minBetTierId = scratchCardService.GetMinBetTier(user, game, card.CardType, slotsDatabaseId, random);
			// May be null if no tier has that Id; the last block checks for this before using it.
			var minBetTier = game.GetBetTierById(minBetTierId);
			
			var toReturn = new JackpotBetTiers();

			var minJackpotAmountRatio = game.JackpotAmountToMinBetRatio;
			if (minJackpotAmountRatio < 10)
			{
				minJackpotAmountRatio = 10;
			}

			var ratioFilteredJackpotAmount = (minJackpotAmount / minJackpotAmountRatio);

			if (ratioFilteredJackpotAmount > 1000000)
				ratioFilteredJackpotAmount = 1000000;

			//Increase number of highest jackpot credit amount to 10,000 at all times
			ratioFilteredJackpotAmount = 10000;
			
			// Takes the first tier, in list order, whose Id is above 5 and whose Amount is at
			// least both 1000 and the filtered amount of 10000.
			foreach (var t in game.BetTiers)
			{
				if (t.Id <= 5 || t.Amount < 1000)
					continue;

				if (t.Amount >= ratioFilteredJackpotAmount)
				{
					toReturn.JackpotTier = t;
					
					break;
				}
			}

			// Falls back when no tier qualified or the chosen one is near the top. For example,
			// with a largest Id of 20, jackpot Id 17 meets 17 >= 16, so jackpot becomes the
			// fourth-from-last tier and charm the last.
			if (toReturn.JackpotTier == null || toReturn.JackpotTier.Id >= maxBetTierId - 4)
			{
				toReturn.JackpotTier = game.BetTiers[game.BetTiers.Count - 4];
				toReturn.CharmTier = game.BetTiers[game.BetTiers.Count - 1];
			}
			else
			{
				foreach (var t in game.BetTiers)
				{
					// Picks the first tier at least 7 Ids above the jackpot or worth at least 50
					// times it. With a jackpot of Id 8 and amount 10000, that is the first tier
					// with Id 15 or more, or amount 500000 or more.
					if (t.Id >= (toReturn.JackpotTier.Id + 7) || t.Amount >= (toReturn.JackpotTier.Amount*50))
					{
						toReturn.CharmTier = t;
						break;
					}
				}
				
				if(toReturn.CharmTier == null)
				{
					toReturn.CharmTier = game.BetTiers[game.BetTiers.Count - 1];
				}
			}
			
			for (var i = game.BetTiers.Count - 1; i >= 0; i--)
			{
				var t = game.BetTiers[i];
				// Scans from the end for the highest-positioned tier worth at most a tenth of the
				// jackpot; reaching position 1 stops the scan with that tier. With a jackpot of
				// 10000, the limit is 1000.
				if (t.Amount <= toReturn.JackpotTier.Amount / 10 || i == 1)
				{
					toReturn.HighNoJackpotTier = t;
					break;
				}
			}

			if (toReturn.HighNoJackpotTier == null)
			{
				toReturn.HighNoJackpotTier = game.BetTiers[1];
			}

			// Low tier is the highest-positioned tier worth at most a tenth of the player's
			// credits and strictly below the high tier; for example, 5000 credits allow up to 500.
			// Otherwise it falls back to position 0.
			var playerCreditsDivided = user.PlayerCredits/10;
			
			for (var i = game.BetTiers.Count - 1; i >= 0; i--)
			{
				var t = game.BetTiers[i];
				if (t.Amount <= playerCreditsDivided && t.Amount < toReturn.HighNoJackpotTier.Amount)
				{
					toReturn.LowNoJackpotTier = t;
					break;
				}
			}

			if (toReturn.LowNoJackpotTier == null)
			{
				toReturn.LowNoJackpotTier = game.BetTiers[0];
			}
			
			// Only when the minimum tier Id is below Count - 5 and the low tier sits under it. Low
			// is raised to the minimum, and each higher role is raised to minimum +1, +2, +3 only
			// if the role before it was raised and this one is still below its mark.
			if (minBetTierId < game.BetTiers.Count - 5 && toReturn.LowNoJackpotTier.Id < minBetTierId)
			{
				toReturn.LowNoJackpotTier = game.GetBetTierById(minBetTierId);

				if (toReturn.HighNoJackpotTier.Id < minBetTierId + 1)
				{
					toReturn.HighNoJackpotTier = game.GetBetTierById(minBetTierId + 1);

					if (toReturn.JackpotTier.Id < minBetTierId + 2)
					{
						toReturn.JackpotTier = game.GetBetTierById(minBetTierId + 2);

						if (toReturn.CharmTier.Id < minBetTierId + 3)
						{
							toReturn.CharmTier = game.GetBetTierById(minBetTierId + 3);
						}
					}
				}
			}
			
			BetTier min10BetTier = null;
			
			// Finds the first tier whose Amount is exactly 100.
			foreach (var t in game.BetTiers)
			{
				if (t.Amount == 100)
				{
					min10BetTier = t;
					break;
				}
			}
			
			if (min10BetTier != null && toReturn.LowNoJackpotTier != null && minBetTier != null)
			{
				// If that tier's Id is above the minimum tier's, low is lowered to it; with
				// minimum Id 3, 100-tier Id 5 and low Id 7, low becomes Id 5. Otherwise low
				// becomes the minimum tier. This runs after the cascade above and can override its
				// low tier.
				if (min10BetTier.Id > minBetTier.Id)
				{
					if (toReturn.LowNoJackpotTier.Id > min10BetTier.Id)
					{
						toReturn.LowNoJackpotTier = min10BetTier;
					}
				}
				else
				{
					toReturn.LowNoJackpotTier = minBetTier;
				}
			}

			return toReturn;
		}

		/// <summary>
		/// Builds a text grid of popup tiers for jackpot sizes 1,000,000 to 101,000,000 in steps of
		/// 5,000,000 (21 values) against credits 1, 10, up to 100,000,000 (9 values), giving 189
		/// lines. It uses the first scratch card, slot id 0 and a fresh User.
		/// </summary>
		public string TestJackpotSizes(Game gameData, MersenneTwister random)
		{
			if (gameData == null)
				return "NoGameData";
			
			var text = new StringBuilder();
			var minRatio = 1000000;
			var maxRatio = 101000000;
			var incrementorAmount = 5000000;
			var startingUserCreds = 1;
			var endingUserCreds = 100000000;
			var multiplierRatio = 10;
			
			var cardUsed = gameData.ScratchCards[0];
			var user = new User();
			
			for (var i = minRatio; i <= maxRatio; i += incrementorAmount)
			{
				for (var u = startingUserCreds; u <= endingUserCreds; u *= multiplierRatio)
				{
					user.PlayerCredits = u;
					var tiers = GetBetTiersShownInPopup(user, gameData, cardUsed, 0, i, random);
					if (tiers == null)
					{
						text.Append("Error on Tiers: J: " + i + " B: " + u);
					}
					else
					{
						text.Append("J: " + i.ToString().PadRight(11) + " B: " + u.ToString().PadRight(11) + " CH: " + tiers.CharmTier.Amount.ToString().PadRight(11) + " J: " + tiers.JackpotTier.Amount.ToString().PadRight(11) + " HNoJ: " + tiers.HighNoJackpotTier.Amount.ToString().PadRight(11) + " LNoJ: " + tiers.LowNoJackpotTier.Amount.ToString().PadRight(11));
					}

					text.Append("\n");
				}
				
			}

			return text.ToString();
		}

		/// <summary>
		/// Runs in four stages: pruning stale statuses, collecting free targets, updating or
		/// creating a status per active jackpot, and placing queued jackpots at random. Fixed and
		/// featured targets claim candidates during the third stage, so random placements in the
		/// fourth avoid them. Any exception is logged, and the changes made up to that point remain
		/// on userData.
		/// </summary>
		public void InitProgJackpots(User userData, Game gameData, MersenneTwister random)
		{
			try
			{
				if (userData == null || gameData == null)
					return;
				
				if (userData.ProgressiveJackpotStatuses == null)
					userData.ProgressiveJackpotStatuses = new List<ProgressiveJackpotStatus>();
				
				if (gameData.ProgressiveJackpots == null)
					gameData.ProgressiveJackpots = new List<ProgressiveJackpot>();
				
				var lobbyItemGroups				= gameData.GetLobbyItemGroups(userData.IsFTUELobby);
				var featuredLobbyItem			= gameData.GetCurrentFeaturedLobbyItem();
				var dateTimeNow					= DateTime.UtcNow;
				
				var playerLevel                 = ServiceFactory.GetInstance<UserDataService>()?.GetPlayerLevel(userData, gameData);

				// Without a player level, from a missing service or a null result, nothing is
				// pruned or created.
				if (playerLevel == null)
					return;
				
				// Drops a status if its jackpot is missing, outside its active dates or outside
				// its level range, or if its target is gone from the lobby. A featured jackpot's
				// status is also dropped when both its CardType and SlotId differ from the
				// featured item. A card target whose CardType appears on more than one status is
				// dropped as well.
				userData.ProgressiveJackpotStatuses.RemoveAll(x =>
				{
					var progJackpot = gameData.GetProgressiveJackpot(x.ProgressiveJackpotId);
					if (progJackpot == null)
						return true;

					if (dateTimeNow < progJackpot.MinActiveDate)
						return true;

					if (dateTimeNow > progJackpot.MaxActiveDate)
						return true;
					
					if (progJackpot.MinPlayerLevel > 0)
						if (playerLevel.Value < progJackpot.MinPlayerLevel)
							return true;

					if (progJackpot.MaxPlayerLevel > 0)
						if (playerLevel.Value > progJackpot.MaxPlayerLevel)
							return true;

					if (progJackpot.IsFeaturedCard && featuredLobbyItem != null)
					{
						if (x.CardType != featuredLobbyItem.CardType 
						    && x.SlotId != featuredLobbyItem.ItemTypeId)
							return true;
					}

					if (x.JackpotTarget == ProgressiveJackpotStatus.JackpotTargets.None) 
						return true;

					if (x.JackpotTarget == ProgressiveJackpotStatus.JackpotTargets.Slot)
					{
						if (!gameData.IsSlotMachineInALobby(x.SlotId, userData.IsFTUELobby))
							return true;
					}

					if (x.JackpotTarget == ProgressiveJackpotStatus.JackpotTargets.Card)
					{
						if(!gameData.IsScratchCardInALobby(lobbyItemGroups, x.CardType))
							return true;

						var cardInUse = userData.ProgressiveJackpotStatuses.Count(y => y.CardType == x.CardType);

						if (cardInUse > 1)
							return true;
					}

					return false;
				});

				var listOfValidCards = new List<PlacedJackpotData>();
				// Pruning has already been applied when this returns.
				if (lobbyItemGroups == null)
					return;
				
				// Uses the same key and coming-soon filters as GetRandomCardPlacement.
				foreach (var lobbyItemGroup in lobbyItemGroups)
				{
					if (lobbyItemGroup.LobbyItems == null)
						continue;

					if (lobbyItemGroup.IsComingSoon)
						continue;

					if (userData.KeysCollected < lobbyItemGroup.RequiredKeys)
						continue;
					
					foreach (var lobbyItem in lobbyItemGroup.LobbyItems)
					{
						if(userData.KeysCollected < lobbyItem.RequiredKeys)
							continue;
						
						var newPlacedJackpot = new PlacedJackpotData();
						if (lobbyItem.ItemType == LobbyItemType.ScratchCard)
						{
							newPlacedJackpot.CardType = lobbyItem.CardType;
							newPlacedJackpot.SlotId = -1;
							listOfValidCards.Add(newPlacedJackpot);
						}
						else if (lobbyItem.ItemType == LobbyItemType.SlotMachine)
						{
							newPlacedJackpot.CardType = lobbyItem.CardType;
							newPlacedJackpot.SlotId = lobbyItem.ItemTypeId;
							listOfValidCards.Add(newPlacedJackpot);
						}
					}
				}

				var jackpotsToRandomlyPlace 	= new List<ProgressiveJackpot>();
				
				for (var i = 0; i < gameData.ProgressiveJackpots.Count; i++)
				{
					var progJackpot = gameData.ProgressiveJackpots[i];

					if (progJackpot != null)
					{
						if (progJackpot.IsExpired(DateTime.UtcNow))
							continue;
						
						if (progJackpot.MinPlayerLevel > 0)
							if (playerLevel.Value < progJackpot.MinPlayerLevel)
								continue;

						if (progJackpot.MaxPlayerLevel > 0)
							if (playerLevel.Value > progJackpot.MaxPlayerLevel)
								continue;
						
						var userJackpotStatus = userData.GetProgressiveJackpotStatus(progJackpot.Id);

						if (userJackpotStatus != null)
						{
							bool isNewProgJackpotStatus = false;
							var diffSinceStarted = (DateTime.UtcNow - userJackpotStatus.StartTime).TotalSeconds;
							// Rolls over to the latest period start. With ActiveTime 3600 and 9000
							// seconds elapsed, (9000-3600)/3600 is 1.5, and the fractional 0.5
							// sets StartTime to now minus 1800. TimesCompleted rises by one
							// however many periods have passed.
							if (diffSinceStarted > progJackpot.ActiveTime)
							{
								var completedIterationsDiff = (diffSinceStarted - progJackpot.ActiveTime) / progJackpot.ActiveTime;
								var lastProgJackpotStartPoint = DateTime.UtcNow;
								if (completedIterationsDiff >= 1)
								{
									completedIterationsDiff -= (int) (completedIterationsDiff);
								}
								lastProgJackpotStartPoint = lastProgJackpotStartPoint.AddSeconds(-completedIterationsDiff * progJackpot.ActiveTime);
								
								userJackpotStatus.TimesCompleted += 1;
								userJackpotStatus.StartTime = lastProgJackpotStartPoint;
								userJackpotStatus.CurrentJackpotMin = GetMinJackpotAmount(progJackpot, userData, gameData);
								userJackpotStatus.CurrentJackpotMax = GetMaxJackpotAmount(progJackpot, userData, gameData);
								isNewProgJackpotStatus = true;
							}
							else if (diffSinceStarted < 0.0f)
							{
								userJackpotStatus.TimesCompleted += 1;
								userJackpotStatus.StartTime = DateTime.UtcNow;
								userJackpotStatus.CurrentJackpotMin = GetMinJackpotAmount(progJackpot, userData, gameData);
								userJackpotStatus.CurrentJackpotMax = GetMaxJackpotAmount(progJackpot, userData, gameData);
								isNewProgJackpotStatus = true;
							}
							else
							{
								// A min and max of both zero are treated as bounds that were never
								// set.
								if (userJackpotStatus.CurrentJackpotMin == 0 && userJackpotStatus.CurrentJackpotMax == 0)
								{
									userJackpotStatus.CurrentJackpotMin = GetMinJackpotAmount(progJackpot, userData, gameData);
									userJackpotStatus.CurrentJackpotMax = GetMaxJackpotAmount(progJackpot, userData, gameData);
								}
							}

							// Featured jackpots are pointed at the current featured item on every
							// pass, and that item is removed from the candidates.
							if (progJackpot.IsFeaturedCard && featuredLobbyItem != null)
							{
								if (featuredLobbyItem.ItemType == LobbyItemType.ScratchCard)
								{
									userJackpotStatus.JackpotTarget = ProgressiveJackpotStatus.JackpotTargets.Card;
									userJackpotStatus.CardType = featuredLobbyItem.CardType;
									listOfValidCards.RemoveAll(x => x.CardType == userJackpotStatus.CardType);
								}
								else if (featuredLobbyItem.ItemType == LobbyItemType.SlotMachine)
								{
									userJackpotStatus.JackpotTarget = ProgressiveJackpotStatus.JackpotTargets.Slot;
									userJackpotStatus.CardType = featuredLobbyItem.CardType;
									userJackpotStatus.SlotId = featuredLobbyItem.ItemTypeId;
									listOfValidCards.RemoveAll(x => x.SlotId == userJackpotStatus.SlotId);
								}
							}
							
							// Only restarted statuses are placed again; random ones are queued,
							// and fixed ones go back to CardPlacement.
							if (isNewProgJackpotStatus)
							{
								if (progJackpot.IsRandomlyPlaced)
								{
									jackpotsToRandomlyPlace.Add(progJackpot);
								}
								else
								{
									userJackpotStatus.CardType = progJackpot.CardPlacement;
									listOfValidCards.RemoveAll(x => x.CardType == userJackpotStatus.CardType);
								}
							}
						}
						else
						{
							// A new status starts its clock now at CardPlacement. It is then
							// queued for random placement, aimed at the featured item, or given a
							// card target on CardPlacement.
							var newJackpotStatus = new ProgressiveJackpotStatus();
							newJackpotStatus.ProgressiveJackpotId = progJackpot.Id;
							newJackpotStatus.StartTime = DateTime.UtcNow;
							newJackpotStatus.TimesCompleted = 0;
							newJackpotStatus.CardType = progJackpot.CardPlacement;
							newJackpotStatus.CurrentJackpotMax = GetMaxJackpotAmount(progJackpot, userData, gameData);
							newJackpotStatus.CurrentJackpotMin = GetMinJackpotAmount(progJackpot, userData, gameData);
							userData.ProgressiveJackpotStatuses.Add(newJackpotStatus);
							if (progJackpot.IsRandomlyPlaced)
							{
								jackpotsToRandomlyPlace.Add(progJackpot);
							}
							else if (progJackpot.IsFeaturedCard && featuredLobbyItem != null)
							{
								if (featuredLobbyItem.ItemType == LobbyItemType.ScratchCard)
								{
									newJackpotStatus.JackpotTarget = ProgressiveJackpotStatus.JackpotTargets.Card;
									newJackpotStatus.CardType = featuredLobbyItem.CardType;
									listOfValidCards.RemoveAll(x => x.CardType == newJackpotStatus.CardType);
								}
								else if (featuredLobbyItem.ItemType == LobbyItemType.SlotMachine)
								{
									newJackpotStatus.JackpotTarget = ProgressiveJackpotStatus.JackpotTargets.Slot;
									newJackpotStatus.CardType = featuredLobbyItem.CardType;
									newJackpotStatus.SlotId = featuredLobbyItem.ItemTypeId;
									listOfValidCards.RemoveAll(x => x.SlotId == newJackpotStatus.SlotId);
								}
							}
							else
							{
								newJackpotStatus.JackpotTarget = ProgressiveJackpotStatus.JackpotTargets.Card;
								listOfValidCards.RemoveAll(x => x.CardType == newJackpotStatus.CardType);
							}
						}
					}
				}
				
				// With no candidates left, queued jackpots keep whatever target they had.
				if(listOfValidCards.Count <= 0)
					return;

				// Each placement removes its target from the candidates, so later jackpots in the
				// queue get different ones.
				for (var i = 0; i < jackpotsToRandomlyPlace.Count; i++)
				{
					var progJackpot = jackpotsToRandomlyPlace[i];
					// Next with an exclusive upper bound gives an index in 0..Count-1; when Count
					// is 0 the range is empty and the call returns 0.
					var index = random.Next(0, listOfValidCards.Count);

					var userJackpotStatus = userData.GetProgressiveJackpotStatus(progJackpot.Id);

					if (userJackpotStatus == null)
						continue;

					// Covers the emptied list, where Next returned 0.
					if(index >= listOfValidCards.Count) continue;

					var validCard = listOfValidCards[index];

					userJackpotStatus.CardType = validCard.CardType;
					userJackpotStatus.SlotId = validCard.SlotId;

					if (userJackpotStatus.SlotId >= 0)
					{
						userJackpotStatus.JackpotTarget = ProgressiveJackpotStatus.JackpotTargets.Slot;
						listOfValidCards.RemoveAll(x => x.SlotId == userJackpotStatus.SlotId);
					}
					else
					{
						userJackpotStatus.JackpotTarget = ProgressiveJackpotStatus.JackpotTargets.Card;
						listOfValidCards.RemoveAll(x => x.CardType == userJackpotStatus.CardType);
					}
				}
			}
			catch (Exception e)
			{
				var logService = ServiceFactory.GetInstance<ILogService>();
				// Only the stack trace is logged, and the exception goes no further.
				logService.Log("PROGRESSIVE JACKPOT ERROR: " + e.StackTrace, LogLevel.Error);
			}
		}
		
		/// <summary>
		/// Returns the configured minimum below 100000 credits and ten times the credits from there
		/// on; for example, 250000 credits give 2,500,000.
		/// </summary>
		public long GetMinJackpotAmount(ProgressiveJackpot jackpot, User userData, Game gameData)
		{
			if (jackpot == null)
				return 0;
			
			if (userData == null || gameData == null)
				return jackpot.MinJackpotAmount;

			if (userData.PlayerCredits < 100000)
				return jackpot.MinJackpotAmount;				
			
			return userData.PlayerCredits * 10;
		}

		/// <summary>
		/// Keeps the configured spread above the scaled minimum. With min 1M, max 5M and 250000
		/// credits, the result is 2.5M + 4M = 6.5M. A max of zero or less is passed through, and
		/// GetCurrentJackpotAmount then applies no cap.
		/// </summary>
		public long GetMaxJackpotAmount(ProgressiveJackpot jackpot, User userData, Game gameData)
		{
			if (jackpot == null)
				return 0;
			
			if (userData == null || gameData == null)
				return jackpot.MaxJackpotAmount;

			if (jackpot.MaxJackpotAmount <= 0)
				return jackpot.MaxJackpotAmount;
			
			if (userData.PlayerCredits < 100000)
				return jackpot.MaxJackpotAmount;
			
			var difference = jackpot.MaxJackpotAmount - jackpot.MinJackpotAmount;
			return GetMinJackpotAmount(jackpot, userData, gameData) + difference;
		}
		
		/// <summary>
		/// Computes min plus elapsed seconds times CreditsPerSecond, truncated to long. For
		/// example, min 1,000,000 after 600 seconds at 50 per second gives 1,030,000. It returns 0
		/// for a missing or expired jackpot or a missing status.
		/// </summary>
		public long GetCurrentJackpotAmount(int jackpotId, User user, Game gameData)
		{
			var jackpot = gameData.GetProgressiveJackpot(jackpotId);

			if (jackpot == null)
				return 0;
			
			var userJackpotStatus = user.GetProgressiveJackpotStatus(jackpotId);
			if (userJackpotStatus == null)
				return 0;

			if (!jackpot.IsExpired())
			{
				var calculatedAmount = (long)(userJackpotStatus.CurrentJackpotMin + ((DateTime.UtcNow - userJackpotStatus.StartTime).TotalSeconds * jackpot.CreditsPerSecond));
				
				// The clamp also lifts the value back to the minimum when StartTime is in the
				// future and the elapsed time is negative.
				if (userJackpotStatus.CurrentJackpotMax > 0)
					calculatedAmount = calculatedAmount.Clamp(userJackpotStatus.CurrentJackpotMin, userJackpotStatus.CurrentJackpotMax);
				
				return calculatedAmount;
			}

			return 0;
		}
	}
}
