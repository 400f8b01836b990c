/*
 * Picks a user's FTUE load flow and FTUE choice by weighted random rolls, and decides for a named
 * step whether FTUE content should show, writing each outcome onto the User so later calls reuse
 * it. Weights are fractions: each GetMaxRange overload turns the largest decimal count among the
 * relevant weights into a power of ten, the roll comes from random.Next(0, maxRange), and each
 * weight is scaled by that same power to become a threshold. ShouldShowFTUE filters a step, then
 * hands off to RollSingleStep for ungrouped steps or to GetGroupState for grouped ones. Lost rolls
 * call AddCompletedFTUEStep, and ShouldShowFTUE checks HasCompletedFTUEStep before it rolls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.FTUE;
using BeltaZo.Domain.Utilities;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Log;

namespace BeltaZo.Domain.Services
{
	public class FTUEService
	{
		public bool OpeningInventoryFromFTUE { get; set; }

		/// <summary>
		/// Returns the flow matching the user's stored FTUELoadType when there is one; otherwise it
		/// rolls once and stores the winner's type on the user.
		/// </summary>
		public FTUELoadFlow GetFTUELoadFlow(List<FTUELoadFlow> ftueLoadFlowList, User user, MersenneTwister random)
		{
			// A null list gives null, and the user is left unchanged.
			if (ftueLoadFlowList == null)
			{
				ServiceFactory.GetInstance<ILogService>().Log("FTUELoadFlowList is null", LogLevel.Error);
				return null;
			}

			// A stored type is never rerolled, and FirstOrDefault yields null when no flow in the
			// list carries that type.
			if (!string.IsNullOrEmpty(user.FTUELoadType))
			{
				FTUELoadFlow loadFlowFTUE = ftueLoadFlowList.FirstOrDefault(x => x.FTUELoadType == user.FTUELoadType);
				return loadFlowFTUE;
			}


			int maxRange = GetMaxRange(ftueLoadFlowList);
			int randomResult = random.Next(0, maxRange);

			int weightCounter = 0;
			FTUELoadFlow ftueLoadFlowToReturn = null;

			foreach (FTUELoadFlow _ftueLoadFlow in ftueLoadFlowList)
			{
				// Thresholds are cumulative. With weights 0.3 and 0.7 and maxRange 10, the
				// thresholds are 3 and 10, so a roll of 0 to 3 picks the first flow, because the
				// test is <=, and any higher roll picks the second.
				weightCounter += (int)(_ftueLoadFlow.TypeWeight * maxRange);
				if (randomResult <= weightCounter)
				{
					ftueLoadFlowToReturn = _ftueLoadFlow;
					break;
				}
			}

			// When the scaled weights add up to less than the roll, the first flow in the list
			// wins.
			if (ftueLoadFlowToReturn == null)
				ftueLoadFlowToReturn = ftueLoadFlowList[0];

			if (ftueLoadFlowToReturn != null)
				user.FTUELoadType = ftueLoadFlowToReturn.FTUELoadType;

			ServiceFactory.GetInstance<ILogService>().Log("User Got FTUEType = " + ftueLoadFlowToReturn.FTUELoadType, LogLevel.Error);

			return ftueLoadFlowToReturn;
		}

		/// <summary>
		/// A stored choice is returned before ftueLoadFlow is checked, so it survives even a null
		/// flow.
		/// </summary>
		public string GetFTUEChoice(FTUELoadFlow ftueLoadFlow, User user, MersenneTwister random)
		{
			if (!string.IsNullOrEmpty(user.FTUEChoiceType))
				return user.FTUEChoiceType;

			if (ftueLoadFlow == null)
				return null;

			int maxRange = GetMaxRange(ftueLoadFlow);
			int randomResult = random.Next(0, maxRange);

			// The thresholds are cumulative in the order Slots, Scratch, Featured, with a strict <
			// test. For Slots 0.5, Scratch 0.3 and maxRange 10, a roll of 0 to 4 gives Slots, 5 to
			// 7 gives Scratch, and anything else gives Featured.
			int weightCounter = (int)(ftueLoadFlow.SlotsWeight * maxRange);

			string ftueChoiceType = null;
			if (randomResult < weightCounter)
			{
				ftueChoiceType = "Slots";
			}
			else
			{
				weightCounter += (int)(ftueLoadFlow.ScratchWeight * maxRange);

				if (randomResult < weightCounter)
				{
					ftueChoiceType = "Scratch";
				}
				else
				{
					weightCounter += (int)(ftueLoadFlow.FeaturedWeight * maxRange);

					if (randomResult < weightCounter)
					{
						ftueChoiceType = "Featured";
					}
				}
			}

			// Any roll past every threshold falls back to Featured.
			if (string.IsNullOrEmpty(ftueChoiceType))
				ftueChoiceType = "Featured";

			ServiceFactory.GetInstance<ILogService>().Log("User Got FTUEChoice = " + ftueChoiceType, LogLevel.Error);
			user.FTUEChoiceType = ftueChoiceType;
			return ftueChoiceType;
		}



		/// <summary>
		/// Only TypeWeight is considered, and an empty list gives 10^0 = 1.
		/// </summary>
		private int GetMaxRange(List<FTUELoadFlow> ftueLoadFlowList)
		{
			int maxNumDigits = 0;
			foreach (FTUELoadFlow _ftueLoadFlow in ftueLoadFlowList)
			{
				int numDecimals = _ftueLoadFlow.TypeWeight.GetNumDecimals();
				if (numDecimals > maxNumDigits)
					maxNumDigits = numDecimals;
			}

			return (int)Math.Pow(10f, (float)maxNumDigits);
		}

		/// <summary>
		/// Uses the largest decimal count among the Scratch, Slots and Featured weights. If that
		/// count is 2, the result is 100.
		/// </summary>
		private int GetMaxRange(FTUELoadFlow ftueLoadFlow)
		{
			int maxNumDigits = ftueLoadFlow.ScratchWeight.GetNumDecimals();
			int numDecimals = ftueLoadFlow.SlotsWeight.GetNumDecimals();
			if (maxNumDigits < numDecimals)
				maxNumDigits = numDecimals;

			numDecimals = ftueLoadFlow.FeaturedWeight.GetNumDecimals();
			if (maxNumDigits < numDecimals)
				maxNumDigits = numDecimals;

			return (int)Math.Pow(10f, (float)maxNumDigits);
		}

		/// <summary>
		/// The checks run in order: setup, game type, completion, level, cards played, then the
		/// roll. Missing setup gives Inactive, and failed filters give DontShow. Any exception is
		/// logged with its stack trace and returns Inactive.
		/// </summary>
		public FTUEStepState ShouldShowFTUE(string ftueStepType, User user, Game game, int level, bool isSlots, CardTypes cardType, int slotDatabaseId, MersenneTwister random)
		{

			try
			{
				//game dev might not have setup game for FTUE or hasnt created the FTUE entry yet
				if (game.FTUEStepList == null)
					return FTUEStepState.Inactive;

				//do we have correct FTUE entry by name
				FTUEStep ftueStep = game.FTUEStepList.FirstOrDefault(x => x.FTUEStepType == ftueStepType);

				// A missing or disabled step counts as Inactive, not DontShow, which lets
				// SetLobbyFTUE tell the two apart.
				if (ftueStep == null || ftueStep.Active == false)
				{
					return FTUEStepState.Inactive;
				}

				//make sure the user is doing the right game
				if (ftueStep.OnlySlots && !isSlots)
				{
					return FTUEStepState.DontShow;
				}
				if (ftueStep.OnlyScratch && (isSlots == true))
				{
					return FTUEStepState.DontShow;
				}

				//Dont show if step already completed
				if (ftueStep.PerCard == true)
				{
					if (user.HasCompletedFTUEStep(ftueStep, cardType, slotDatabaseId))
					{
						return FTUEStepState.DontShow;
					}
				}
				else
				{
					if (user.HasCompletedFTUEStep(ftueStep, cardType, slotDatabaseId))
					{
						return FTUEStepState.DontShow;
					}
				}


				//Dont show if user is not high enough level
				if (level < ftueStep.Level)
				{
					return FTUEStepState.DontShow;
				}

				//dont show if user has not played enough cards
				if (ftueStep.OnlyScratch)
				{
					if (user.TotalScratchCardsPlayed < ftueStep.CardsPlayed)
					{
						return FTUEStepState.DontShow;
					}
				}
				else if (ftueStep.OnlySlots)
				{
					if (user.TotalSlotsCardsPlayed < ftueStep.CardsPlayed)
					{
						return FTUEStepState.DontShow;
					}
				}
				else if (user.TotalCardsPlayed < ftueStep.CardsPlayed)
				{
					return FTUEStepState.DontShow;
				}

				// Steps whose group is "None" or empty are rolled alone, with no group state.
				if (ftueStep.FTUEGroupType == "None" || String.IsNullOrEmpty(ftueStep.FTUEGroupType))
				{
					return RollSingleStep(ftueStep, user, random, cardType, slotDatabaseId);
				}
				//user is part of a group of FTUE steps that we only show one at a time

				return GetGroupState(ftueStep, game.FTUEGroupSets, user, cardType, slotDatabaseId, random);

			}
			catch (Exception e)
			{
				ServiceFactory.GetInstance<ILogService>().Log(e.StackTrace, LogLevel.Error);
				return FTUEStepState.Inactive;
			}

		}

		/// <summary>
		/// Only rolls when the user's group state is Unknown, or Inactive while the step is active.
		/// Any other stored group state, such as Show or DontShow, is returned as it is.
		/// </summary>
		public FTUEStepState GetGroupState(FTUEStep ftueStep, List<FTUEGroupSet> ftueGroupSets, User user, CardTypes cardType, int slotDatabaseId, MersenneTwister random)
		{

			//is the user ready to see this message
			FTUEStepState ftueState = user.GetFTUEGroupState(ftueStep.FTUEGroupType);
			if (ftueState == FTUEStepState.Unknown || (ftueState == FTUEStepState.Inactive && ftueStep.Active == true))
			{
				//calculate what step we should show from group if any
				if (ftueGroupSets == null)
				{
					// With no group sets, or none matching this group, the step is rolled by its
					// own weight.
					return RollGroupStep(ftueStep, ftueState, user, cardType, slotDatabaseId, random);
				}

				FTUEGroupSet ftueGroupSet = ftueGroupSets.FirstOrDefault(x => x.FTUEGroupType == ftueStep.FTUEGroupType);
				if (ftueGroupSet == null)
				{
					return RollGroupStep(ftueStep, ftueState, user, cardType, slotDatabaseId, random);
				}

				// Groups sharing an FTUEGroupSetId compete. If another group wins, this step is
				// marked completed and hidden.
				FTUEGroupSet groupTypeToShow = GetFTUEGroupType(ftueGroupSets, user, ftueGroupSet, random);
				if (groupTypeToShow.FTUEGroupType != ftueGroupSet.FTUEGroupType)
				{
					user.AddCompletedFTUEStep(ftueStep, cardType, slotDatabaseId);
					return FTUEStepState.DontShow;
				}

				ftueState = FTUEStepState.Show;
			}

			return ftueState;

		}

		/// <summary>
		/// Candidates are the sets sharing the given FTUEGroupSetId. maxRange is taken over every
		/// set in the list, not only the candidates.
		/// </summary>
		private FTUEGroupSet GetFTUEGroupType(List<FTUEGroupSet> ftueGroupSets, User user, FTUEGroupSet ftueGroupSet, MersenneTwister random)
		{
			List<FTUEGroupSet> ftueGroupSetsRandom = ftueGroupSets.FindAll(x => x.FTUEGroupSetId == ftueGroupSet.FTUEGroupSetId);

			if (ftueGroupSetsRandom.Count > 1)
			{
				int maxRange = GetMaxRange(ftueGroupSets);

				FTUEGroupSet groupToShow = null;
				// Each candidate gets its own roll, and the first to pass wins. Every other
				// candidate, including later ones that would have passed, is set to DontShow, so
				// earlier entries are favoured.
				foreach (FTUEGroupSet ftueGroupSetRandom in ftueGroupSetsRandom)
				{
					int randomResult = random.Next(0, maxRange);
					if (randomResult <= ftueGroupSetRandom.Weight * maxRange && groupToShow == null)
					{
						groupToShow = ftueGroupSetRandom;
						user.SetFTUEGroupState(ftueGroupSetRandom.FTUEGroupType, FTUEStepState.Show);
					}
					else
					{
						user.SetFTUEGroupState(ftueGroupSetRandom.FTUEGroupType, FTUEStepState.DontShow);
					}
				}

				// When no roll passes, the first candidate's DontShow is overwritten with Show.
				if (groupToShow == null)
				{
					groupToShow = ftueGroupSetsRandom[0];
					user.SetFTUEGroupState(groupToShow.FTUEGroupType, FTUEStepState.Show);
				}

				return groupToShow;
			}

			// A lone candidate is shown without a roll.
			user.SetFTUEGroupState(ftueGroupSet.FTUEGroupType, FTUEStepState.Show);
			return ftueGroupSet;

		}

		/// <summary>
		/// Like RollSingleStep, but it also writes the group state, so later GetGroupState calls
		/// return that state instead of rolling.
		/// </summary>
		private FTUEStepState RollGroupStep(FTUEStep ftueStep, FTUEStepState ftueGroupState, User user, CardTypes cardType, int slotDatabaseId, MersenneTwister random)
		{
			int maxRange = GetMaxRange(ftueStep);
			int randomResult = random.Next(0, maxRange);
			if (randomResult <= (ftueStep.Weight * maxRange))
			{
				user.SetFTUEGroupState(ftueStep.FTUEGroupType, FTUEStepState.Show);
				return FTUEStepState.Show;
			}

			user.SetFTUEGroupState(ftueStep.FTUEGroupType, FTUEStepState.DontShow);
			user.AddCompletedFTUEStep(ftueStep, cardType, slotDatabaseId);

			return FTUEStepState.DontShow;
		}

		private FTUEStepState RollSingleStep(FTUEStep ftueStep, User user, MersenneTwister random, CardTypes cardType, int slotDatabaseId)
		{
			int maxRange = GetMaxRange(ftueStep);
			int randomResult = random.Next(0, maxRange);
			if (randomResult <= (ftueStep.Weight * maxRange))
			{
				return FTUEStepState.Show;
			}

			user.AddCompletedFTUEStep(ftueStep, cardType, slotDatabaseId);
			return FTUEStepState.DontShow;
		}

		public int GetMaxRange(FTUEStep ftueStep)
		{

			int maxNumDigits = ftueStep.Weight.GetNumDecimals();
			return (int)Math.Pow(10f, (float)maxNumDigits);
		}

		public int GetMaxRange(List<FTUEGroupSet> ftueGroupSets)
		{
			int maxNumDigits = 0;
			foreach (FTUEGroupSet _ftueGroupSet in ftueGroupSets)
			{
				int numDecimals = _ftueGroupSet.Weight.GetNumDecimals();
				if (numDecimals > maxNumDigits)
					maxNumDigits = numDecimals;

			}

			return (int)Math.Pow(10f, (float)maxNumDigits);
		}

		/// <summary>
		/// Sets IsFTUELobby from the LobbySelection step, then always records LobbySelection as
		/// completed, whatever the outcome.
		/// </summary>
		public void SetLobbyFTUE(int userLevel, MersenneTwister random, User user, Game game)
		{

			switch (ShouldShowFTUE("LobbySelection", user, game, userLevel, false, CardTypes.Unknown, 0, random))
			{
				case FTUEStepState.Inactive:
					user.IsFTUELobby = false;
					break;
				case FTUEStepState.Show:
					user.IsFTUELobby = true;
					break;
				case FTUEStepState.DontShow:
					// On DontShow, IsFTUELobby is cleared only when the step is not already
					// completed. Otherwise its previous value stays.
					FTUEStep ftueStep = game.GetFTUEStep("LobbySelection");
					if (!user.HasCompletedFTUEStep(ftueStep, CardTypes.Unknown, 0))
						user.IsFTUELobby = false;
					break;
			}

			if (user.FTUEStepsCompleted == null)
				user.FTUEStepsCompleted = new List<string>();

			if (!user.FTUEStepsCompleted.Contains("LobbySelection"))
				user.FTUEStepsCompleted.Add("LobbySelection");
		}
	}
}
