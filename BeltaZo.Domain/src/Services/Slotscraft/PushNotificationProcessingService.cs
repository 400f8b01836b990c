/*
 * Decides which configured push notification types fire when the game reaches a given trigger
 * location, and records the outcome on the user as a scheduled or cleared status.
 * ProcessPushNotificationTrigger first narrows the game's push types to those with a trigger at
 * that location. For each matching trigger it asks CanBeTriggered whether the trigger's condition
 * holds, using the building, monster and quest services obtained from ServiceFactory. A Schedule
 * trigger stores the time from GetPushNotificationTriggerTime on the user's
 * PushNotificationStatus, and a Clear trigger resets that status. The remaining public lookups
 * filter push types or their triggers by location or condition and change no state.
 */
using System;
using System.Collections.Generic;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services.Slotscraft
{
    /// <summary>
    /// Holds no fields, so every method works only on the Game and User passed in. The scheduling
    /// methods set fields on the PushNotificationStatus returned by user.Get.
    /// </summary>
    public class PushNotificationProcessingService
    {
        /// <summary>
        /// Returns each push type that had at least one passing trigger, listed once even if
        /// several triggers passed. Scheduling and clearing happen for every passing trigger, so a
        /// push with a passing Schedule trigger and a passing Clear trigger ends in the state of
        /// whichever comes later in its child list.
        /// </summary>
        public List<PushNotificationType> ProcessPushNotificationTrigger(Game game, User user, PushNotificationTriggerLocation triggerLocation, DateTime currentDateTime)
        {
            var activatedPushList = new List<PushNotificationType>();
            // A null game or user yields an empty list rather than null, so callers can iterate
            // the result directly.
            if (game == null || user == null)
                return activatedPushList;

            // Retrieve current push notifications associated with the trigger location
            var pushList = this.GetPushNotificationTypeByTriggerLocation(game, user, triggerLocation);
            // The lookup returns null when the game has no type list and an empty list when
            // nothing matches; both end here with no status changes.
            if (pushList == null || pushList.Count == 0)
                return activatedPushList;

            // Go through all push notifications
            foreach (var push in pushList)
            {
                if (push == null)
                    continue;

                // Get all the triggers for this push associated with this specific trigger location
                var allTriggers = push.GetChildListCopy<PushNotificationTriggerType>();
                // Keeps only triggers whose location equals the argument exactly, so a trigger
                // marked Any is processed only when the argument itself is Any.
                var triggers = allTriggers.FindAll(x => x.TriggerLocation == triggerLocation);

                // Go through all triggers            
                foreach (var trigger in triggers)
                {
                    // If this push notification trigger cannot be trigger, skip the rest of this code
                    if (!this.CanBeTriggered(game, user, push, trigger, triggerLocation, currentDateTime))
                        continue;

                    // If it can be triggered, add the this pushtype to the triggered push list
                    if (!activatedPushList.Contains(push))
                        activatedPushList.Add(push);

                    // Handle push notification action: schedule, or cancel
                    switch (trigger.Type)
                    {
                        // Action values other than Schedule and Clear fall through the switch and
                        // only mark the push as activated.
                        case PushNotificationTriggerTypeAction.Schedule:
                            // The time is computed per trigger, so if two Schedule triggers pass
                            // for the same push, the later trigger's time overwrites the earlier
                            // one.
                            this.SchedulePushNotification(game, user, push.Id, this.GetPushNotificationTriggerTime(game, user, push, trigger, currentDateTime));
                            break;
                        // Clearing changes the status only if the user already has one for this
                        // push.
                        case PushNotificationTriggerTypeAction.Clear:
                            this.CancelPushNotification(game, user, push.Id);
                            break;
                    }
                }
            } 

            return activatedPushList;
        }

        #region Private Methods

        /// <summary>
        /// The location check passes for a trigger marked Any or for one equal to the given
        /// location. After that, the result depends only on the trigger's condition.
        /// </summary>
        private bool CanBeTriggered(Game game, User user, PushNotificationType pushType, PushNotificationTriggerType triggerType, PushNotificationTriggerLocation triggerLocation, DateTime currentTime)
        {
            if (game == null || user == null)
                return false;

            // Check if the current location matches the trigger's expected location (if trigger location is ANY, this will return true)
            if (triggerType.TriggerLocation != PushNotificationTriggerLocation.Any && triggerType.TriggerLocation != triggerLocation)
                return false;

            // All three services are fetched on every call, before the condition is known.
            var buildingService = ServiceFactory.GetInstance<BuildingService>();
            var monsterService = ServiceFactory.GetInstance<MonsterService>();
            var questService = ServiceFactory.GetInstance<QuestService>();

            // None, GameOpen and GameClosed always pass, MonsterHasSpawned never passes, and any
            // condition not listed here fails.
            switch (triggerType.TriggerCondition)
            {
                case PushNotificationTriggerCondition.None:
                    return true;
                case PushNotificationTriggerCondition.DailyQuestReady:
                    return questService.HasDailyQuests(game, user);
                case PushNotificationTriggerCondition.AllResourcePlotReadyToCollect:
                    // The House and CurrencyHouse purposes limit which plots the building service
                    // considers, further scoped by the trigger's EntityType and EntityId.
                    return !buildingService.AreAllResourcePlotsReadyToCollect(user, game, triggerType.EntityType, triggerType.EntityId, currentTime, new List<BuildingPurpose>
                    {
                        BuildingPurpose.House,
                        BuildingPurpose.CurrencyHouse
                    });
                // Uses the same building check as the case above, restricted to TownHall
                // buildings.
                case PushNotificationTriggerCondition.CommunityChestIsReady:
                    return !buildingService.AreAllResourcePlotsReadyToCollect(user, game, triggerType.EntityType, triggerType.EntityId, currentTime, new List<BuildingPurpose>
                    {
                        BuildingPurpose.TownHall
                    });
                case PushNotificationTriggerCondition.ChestSlotIsReady:
                    // Passes currentTime, unlike the quest check, which takes no time argument.
                    return monsterService.HasLockedChestToShow(game, user, currentTime);
                case PushNotificationTriggerCondition.MonsterHasSpawned:
                    return false;
                case PushNotificationTriggerCondition.GameOpen:
                    return true;
                case PushNotificationTriggerCondition.GameClosed:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Picks the fire time for a Schedule trigger. Condition-based cases ask the relevant
        /// service when that state will be reached, while the event-style conditions fire
        /// pushType.Delay seconds after currentTime.
        /// </summary>
        private DateTime GetPushNotificationTriggerTime(Game game, User user, PushNotificationType pushType, PushNotificationTriggerType triggerType, DateTime currentTime)
        {
            // Returned only for conditions not listed in the switch. It is the same value
            // CancelPushNotification writes.
            var triggerTime = DateTime.MinValue;

            var buildingService = ServiceFactory.GetInstance<BuildingService>();
            var monsterService = ServiceFactory.GetInstance<MonsterService>();

            switch (triggerType.TriggerCondition)
            {
                case PushNotificationTriggerCondition.DailyQuestReady:
                    var questService = ServiceFactory.GetInstance<QuestService>();
                    return questService.GetNextDailyQuestActivationTime(game, user);
                case PushNotificationTriggerCondition.AllResourcePlotReadyToCollect:
                    return buildingService.GetTimeWhenAllResourcePlotsAreReadyToCollect(user, game, triggerType.EntityType, triggerType.EntityId, currentTime, new List<BuildingPurpose>
                    {
                        BuildingPurpose.House,
                        BuildingPurpose.CurrencyHouse
                    });
                case PushNotificationTriggerCondition.CommunityChestIsReady:
                    return buildingService.GetTimeWhenAllResourcePlotsAreReadyToCollect(user, game, triggerType.EntityType, triggerType.EntityId, currentTime, new List<BuildingPurpose>
                    {
                        BuildingPurpose.TownHall
                    });
                case PushNotificationTriggerCondition.ChestSlotIsReady:
                    // Takes no currentTime, so the result is whatever the monster service reports
                    // for this user's chests.
                    return monsterService.GetMaxChestOpenTime(game, user);
                case PushNotificationTriggerCondition.None:
                case PushNotificationTriggerCondition.MonsterHasSpawned:
                case PushNotificationTriggerCondition.GameOpen:
                case PushNotificationTriggerCondition.GameClosed:
                     // Delay is read as seconds. For example, a GameClosed trigger with Delay 3600
                     // processed at time T schedules T plus one hour.
                     return currentTime.AddSeconds(pushType.Delay);
                default:
                     return triggerTime;
            }
        }

        #endregion

        #region Push Trigger Retrieval Methods

        /// <summary>
        /// Returns null, not an empty list, when game or user is null or the game has no type list.
        /// Otherwise it returns a possibly empty list of types with a trigger at exactly this
        /// location, each included once however many of its triggers match.
        /// </summary>
        public List<PushNotificationType> GetPushNotificationTypeByTriggerLocation(Game game, User user, PushNotificationTriggerLocation triggerLocation)
        {
            if (game == null || user == null)
                return null;

            var typeList = game.GetTypedListCopy<PushNotificationType>();
            if (typeList == null)
                return null;

            var pushList = new List<PushNotificationType>();

            foreach (var type in typeList)
            {
                if (type == null)
                    continue;

                var triggers = type.GetChildListCopy<PushNotificationTriggerType>();
                var triggerWithLocation = triggers.FindAll(x => x.TriggerLocation == triggerLocation);
                if (triggerWithLocation.Count > 0)
                    pushList.Add(type);
            }

            return pushList;
        }

        /// <summary>
        /// Same shape as the location lookup but matches on TriggerCondition, for example every
        /// type with a DailyQuestReady trigger wherever it fires.
        /// </summary>
        public List<PushNotificationType> GetPushNotificationTypeByTriggerCondition(Game game, User user, PushNotificationTriggerCondition triggerCondition)
        {
            if (game == null || user == null)
                return null;

            var typeList = game.GetTypedListCopy<PushNotificationType>();
            if (typeList == null)
                return null;

            var pushList = new List<PushNotificationType>();

            foreach (var type in typeList)
            {
                if (type == null)
                    continue;

                var triggers = type.GetChildListCopy<PushNotificationTriggerType>();
                var triggerWithCondition = triggers.FindAll(x => x.TriggerCondition == triggerCondition);
                if (triggerWithCondition.Count > 0)
                    pushList.Add(type);
            }

            return pushList;
        }

        /// <summary>
        /// Returns the push type's triggers with the given condition, or an empty list for a null
        /// game or user. pushType must be non-null because its child list is read directly.
        /// </summary>
        public List<PushNotificationTriggerType> GetPushNotificationTriggerConditionFromPushType(Game game, User user, PushNotificationType pushType, PushNotificationTriggerCondition triggerCondition)
        {
            if (game == null || user == null)
                return new List<PushNotificationTriggerType>();

            var triggerList = pushType.GetChildListCopy<PushNotificationTriggerType>();
            return triggerList.FindAll(x => x.TriggerCondition == triggerCondition);
        }

        /// <summary>
        /// This overload filters by TriggerLocation instead and is chosen by the enum type of the
        /// last argument.
        /// </summary>
        public List<PushNotificationTriggerType> GetPushNotificationTriggerConditionFromPushType(Game game, User user, PushNotificationType pushType, PushNotificationTriggerLocation triggerLocation)
        {
            if (game == null || user == null)
                return new List<PushNotificationTriggerType>();

            var triggerList = pushType.GetChildListCopy<PushNotificationTriggerType>();
            return triggerList.FindAll(x => x.TriggerLocation == triggerLocation);
        }

        #endregion

        #region Scheduling

        /// <summary>
        /// Does nothing if the game has no push type with this id. Otherwise it creates the user's
        /// status entry, by calling user.Add with 1L, if none exists, then marks it scheduled at
        /// triggerTime.
        /// </summary>
        public void SchedulePushNotification(Game game, User user, int pushId, DateTime triggerTime)
        {
            if (game == null || user == null)
                return;

            var pushType = game.Get<PushNotificationType>(pushId, 0);
            if (pushType == null)
                return;

            var pushStatus = user.Get<PushNotificationStatus>(pushId, false);
            if (pushStatus == null)
            {
                user.Add<PushNotificationStatus>(pushId, 1L);
                // Fetched again because Add's result is not used. If Get still returns null,
                // nothing is scheduled.
                pushStatus = user.Get<PushNotificationStatus>(pushId, false);
            }

            if (pushStatus == null)
                return;

            pushStatus.IsScheduled = true;
            pushStatus.TriggerTime = triggerTime;
        }

        /// <summary>
        /// Unlike scheduling, this creates no status, so a push the user never scheduled stays
        /// without an entry.
        /// </summary>
        public void CancelPushNotification(Game game, User user, int pushId)
        {
            if (game == null || user == null)
                return;

            var pushType = game.Get<PushNotificationType>(pushId, 0);
            if (pushType == null)
                return;

            var pushStatus = user.Get<PushNotificationStatus>(pushId, false);
            if (pushStatus == null)
                return;

            pushStatus.IsScheduled = false;
            // Matches the default from GetPushNotificationTriggerTime for unlisted conditions, so
            // only IsScheduled distinguishes a cleared status from one scheduled with that default
            // time.
            pushStatus.TriggerTime = DateTime.MinValue;
        }

        #endregion
    }
}
