using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.Enums;
using CalvaDex.Shared.Infrastructure.Services;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class QuestService
    {
        private const string BaseSpawnTableName = "InstantRewards";
        public const string CompleteQuests = "CompleteQuests";
        private const int DailyRandomQuests = 5;

        public bool HasDailyQuests(Entities.GameplayData.Game game, Entities.UserData.User user)
        {
            if (game == null || user == null) return false;

            List<QuestType> gameQuests = game.GetTypedListCopy<QuestType>();

            // Daily quests defined in the game are enough; user statuses are checked only when the
            // game has none.
            List<QuestType> dailyQuests = gameQuests.FindAll(x => x.QuestGroup == Entities.Enums.QuestGroup.Daily);
            if (dailyQuests.Count > 0) return true;

            List<QuestStatus> questStatuses = user.GetTypedListCopy<QuestStatus>();

            return (questStatuses != null && questStatuses.Where(t => t != null).Any(t => t.QuestGroup == Entities.Enums.QuestGroup.Daily));
        }

        public DateTime GetNextDailyQuestActivationTime(Entities.GameplayData.Game game, Entities.UserData.User user)
        {
            // Returns the latest StartDate among daily statuses, or DateTime.MinValue when there
            // are none or an input is null.
            DateTime retVal=DateTime.MinValue;
            if (game == null || user == null) return retVal;

            List<QuestStatus> statuses = user.GetTypedListCopy<QuestStatus>();
            if (statuses == null) return retVal;

            for (int i = 0; i < statuses.Count; i++)
            {
                if (statuses[i] == null) continue;
                if (statuses[i].QuestGroup != Entities.Enums.QuestGroup.Daily) continue;
                if (statuses[i].StartDate > retVal) retVal = statuses[i].StartDate;
            }

            return retVal;
        }

        // this returns a list of reward entries that users receive when complete a specific daily quest
        public List<RewardEntry> GetQuestPrizes(QuestType questType, Entities.GameplayData.Game game)
        {
            List<RewardEntry> retVal = new List<RewardEntry>();

            // Prizes always come from rank 0 of the InstantRewards table, whatever the quest. Only
            // the quantity depends on questType.
            SpawnTable spawnTable = game.GetNamedSpawnTableWithRank(BaseSpawnTableName, 0);
            if (spawnTable != null && spawnTable.Children != null)
            {
                List<SpawnItem> spawnItems = spawnTable.GetChildListCopy<SpawnItem>();
                for (int i = 0; i < spawnItems.Count; i++)
                {
                    if (spawnItems[i] == null) continue;
                    int multiplier = questType.BaseRewardMultiplier;
                    // A multiplier of 0 is treated as 1, so an unset value still pays the base
                    // amount. For example, MinQuantity 50 with multiplier 3 gives 150, and with
                    // multiplier 0 it gives 50.
                    if (multiplier == 0) multiplier = 1;

                    retVal.Add(new RewardEntry
                    {
                        RewardType = spawnItems[i].RewardType,
                        RewardAmount = spawnItems[i].MinQuantity * multiplier,
                        RewardItemId = spawnItems[i].RewardItemId
                    });
                }
            }

            return retVal;
        }

        public void RefreshDailyQuestList(BeltaZo.Domain.Entities.GameplayData.Game game, BeltaZo.Domain.Entities.UserData.User user, MersenneTwister random)
        {
            if (!CanRefreshQuests(user)) return;

            // get daily quest data from the game - this will be a list of daily quests to show to the player every time, and a list to pick from
            QuestData dailyQuestData = game.GetDailyQuestData();
            if (dailyQuestData == null) return;
            if (dailyQuestData.AlwaysAvailableList == null || dailyQuestData.AlwaysAvailableList.Count == 0) return;

            // update always available daily quests - make sure quest status belongs to user
            UpdateDailyQuestsInList(dailyQuestData.AlwaysAvailableList, user, game);

            // prune out expired random statuses and top up the random daily quests
            int activeQuests;
            List<QuestType> questsToPickFrom = ResetCompletedRandomDailyQuests(dailyQuestData.RandomPool, user, game, out activeQuests);
            // activeQuests counts random dailies still in progress, so only the gap up to
            // DailyRandomQuests is filled. For example, with 2 active, 3 are rolled. If there are
            // 5 or more active, the result is zero or negative and GetRandomQuests returns an
            // empty list.
            int randomQuestsNeeded = DailyRandomQuests - activeQuests;
            List<QuestType> randomlyRollQuests = GetRandomQuests(questsToPickFrom, randomQuestsNeeded, random);
            UpdateDailyQuestsInList(randomlyRollQuests, user, game);

            // This is only reached after a full refresh. The early returns above leave
            // LastQuestRefreshTime unchanged, so the refresh is tried again on the next call in
            // the same window.
            user.LastQuestRefreshTime = DateTime.UtcNow;
        }

        private List<QuestType> GetRandomQuests(List<QuestType> questsToPickFrom, int randomQuestsNeeded, MersenneTwister random)
        {
            List<QuestType> retVal = new List<QuestType>();
            if (randomQuestsNeeded > 0 && questsToPickFrom != null && questsToPickFrom.Count > 0)
            {
                for (int i = 0; i < randomQuestsNeeded; i++)
                {
                    // Because each pick is removed from questsToPickFrom, no quest is picked twice
                    // in one refresh. The list comes from ResetCompletedRandomDailyQuests as a new
                    // list, so the game's RandomPool list itself is not shortened.
                    int randomIndex = random.Next(questsToPickFrom.Count - 1);
                    if (randomIndex < questsToPickFrom.Count)
                    {
                        retVal.Add(questsToPickFrom[randomIndex]);
                        questsToPickFrom.RemoveAt(randomIndex);
                    }
                }
            }

            return retVal;
        }

        public List<QuestType> ResetCompletedRandomDailyQuests(List<QuestType> quests, Entities.UserData.User user, Entities.GameplayData.Game game, out int activeQuests)
        {
            List<QuestType> possibleQuests = new List<QuestType>();
            activeQuests = 0;
            for (int i = 0; i < quests.Count; i++)
            {
                if (quests[i] == null) continue;

                // make sure the player has this quest status
                QuestStatus questStatus = user.Get<QuestStatus>(quests[i].Id);

                // if the player doesn't have it, add it to the quests to choose from
                if (questStatus == null || questStatus.Children != null && questStatus.Children.Count == 0)
                {
                    possibleQuests.Add(quests[i]);
                    continue;
                }

                // if player had it, check to see if the quest is over - if so, add it to the quests to choose from
                if (questStatus.IsComplete(game))
                {
                    // if the quest started today, just continue. We don't want people unlocking a new quest status when they just complete a quest
                    if (questStatus.StartedToday()) continue;

                    possibleQuests.Add(quests[i]);

                    // reset all objectives in the quest status
                    if (questStatus.Children != null) questStatus.Children.Clear();
                }
                else
                {
                    // otherwise, increase the count of the active quests
                    activeQuests++;
                }
            }

            return possibleQuests;
        }

        public List<QuestInfo> UpdateDailyQuestsInList(List<QuestType> quests, Entities.UserData.User user, Entities.GameplayData.Game game)
        {
            List<QuestInfo> questInfos = new List<QuestInfo>();
            foreach (QuestType daily in quests)
            {
                if (daily == null) continue;

                bool completeQuests = false;
                // make sure the player has this quest and the statuses match - if not, create it
                QuestStatus questStatus = user.Get<QuestStatus>(daily.Id);
                // A missing status is created with StartDate MinValue and forced through the
                // restart branch below, so it always ends up with objectives.
                if (questStatus == null )
                {
                    completeQuests = true;
                    questStatus = user.Get<QuestStatus>(daily.Id,true);
                    questStatus.StartDate = DateTime.MinValue;
                    questStatus.QuestGroup = daily.QuestGroup;
                    questStatus.EntityId = daily.Id;
                }

                // The CompleteQuests tracker is reset on every call: its objectives are cleared
                // and it is restarted. Because RefreshDailyQuestList runs at most once per 05:00
                // UTC window, its count starts from zero each day.
                if (daily.InternalName == QuestService.CompleteQuests)
                {
                    completeQuests = true;
                    questStatus.StartDate = DateTime.MinValue;
                    questStatus.QuestGroup = daily.QuestGroup;
                    questStatus.EntityId = daily.Id;
                    if (questStatus.Children != null) questStatus.Children.Clear();
                }

                questInfos.Add(new QuestInfo { QuestType = daily, QuestStatus = questStatus });

                // if the player doesn't have it, or has completed it, start it over
                // (a status whose objectives were cleared counts as not had, as in ResetCompletedRandomDailyQuests)
                if ((!questStatus.StartedToday() && questStatus.IsComplete(game)) || completeQuests || questStatus.Children != null && questStatus.Children.Count == 0)
                {
                    questStatus.StartDate = DateTime.UtcNow;
                    if (questStatus.Children != null && questStatus.Children.Count > 0)
                    {
                        // reset the objectives of the quest
                        for (int j = 0; j < questStatus.Children.Count; j++)
                        {
                            ObjectiveStatus currentObjectiveStatus = questStatus.Children[j] as ObjectiveStatus;
                            if (currentObjectiveStatus == null) continue;

                            // Only CurrentQuantity is zeroed. The existing ObjectiveStatus entries
                            // and their Index values are kept.
                            currentObjectiveStatus.CurrentQuantity = 0;
                            QuestObjective objective = daily.GetTypedChildAtIndex<QuestObjective>((int)currentObjectiveStatus.Index);
                            if (objective != null) objective.Amount = objective.Amount;
                        }
                    }
                    else
                    {
                        // Objectives are rebuilt from the quest type in the order of its children.
                        // Any non-QuestObjective children are skipped.
                        questStatus.Children = new List<IStatusChild>();
                        // Add takes each new Index from Quantity, so the count restarts here.
                        questStatus.Quantity = 0;
                        // add objectives to the quest
                        if (daily.Children != null && daily.Children.Count > 0)
                        {
                            for (int j = 0; j < daily.Children.Count; j++)
                            {
                                QuestObjective objective = daily.Children[j] as QuestObjective;
                                if (objective == null) continue;

                                questStatus.Add(new ObjectiveStatus
                                {
                                    Id = objective.Id,
                                    Index = objective.Index,
                                });
                            }
                        }
                    }
                }
            }

            return questInfos;
        }

        public List<QuestInfo> GetCurrentQuests(User user, Game game)
        {
            List<QuestInfo> retVal = new List<QuestInfo>();
            List<QuestStatus> questStatuses = user.GetTypedListCopy<QuestStatus>();
            foreach (QuestStatus questStatus in questStatuses)
            {
                // Daily and CompleteDaily statuses are excluded, so only zone, story and timed
                // quests are listed. questType may be null if the game no longer defines the
                // EntityId.
                if (questStatus.QuestGroup == QuestGroup.Daily || questStatus.QuestGroup == QuestGroup.CompleteDaily) continue;

                QuestType questType = game.Get<QuestType>(questStatus.EntityId);
                retVal.Add(new QuestInfo { QuestType = questType, QuestStatus = questStatus });
            }

            return retVal;
        }


        public QuestStatus AddQuest(User user, QuestType questType, int zoneTypeId, int zoneLocationId)
        {
            if (questType == null || user == null) return null;

            // Any objectives already on this status are replaced by the fresh list below, so
            // earlier progress is discarded.
            QuestStatus questStatus = user.Get<QuestStatus>(questType.Id, true);
            questStatus.StartDate = DateTime.UtcNow;
            questStatus.QuestGroup = questType.QuestGroup;
            questStatus.EntityId = questType.Id;

            questStatus.Children = new List<IStatusChild>();
            // Add takes each new Index from Quantity, so the count restarts here.
            questStatus.Quantity = 0;

            questStatus.IsActive = true;
            questStatus.LocationId = zoneLocationId;
            questStatus.ZoneId = zoneTypeId;

            if (questType.Children != null && questType.Children.Count > 0)
            {
                for (int j = 0; j < questType.Children.Count; j++)
                {
                    QuestObjective objective = questType.Children[j] as QuestObjective;
                    if (objective == null) continue;

                    questStatus.Add(new ObjectiveStatus
                    {
                        Id = objective.Id,
                        Index = objective.Index,
                    });
                }
            }

            return questStatus;
        }

        public bool CanRefreshQuests(User user)
        {
            // The daily boundary is 05:00 UTC, taken from GetQuestStartTime, not midnight.
            DateTime questStart = GetQuestStartTime();
            DateTime questEnd = questStart.AddHours(24);
            // The window runs from questStart to questStart + 24h, inclusive at both ends. A
            // refresh time anywhere inside it blocks another refresh. For example, at 03:00 UTC on
            // day D, questStart is 05:00 on day D-1 and the window ends at 05:00 on day D.
            if (user.LastQuestRefreshTime >= questStart && user.LastQuestRefreshTime <= questEnd) return false;

            return true;
        }

        public DateTime GetQuestStartTime()
        {
            DateTime questStart;
            // Get the date value for UtcNow.
            questStart = DateTime.UtcNow;
            questStart = questStart.Date;

            // quests start at 5 a.m. UTC
            questStart = questStart.AddHours(5);

            // compare the two
            if (DateTime.UtcNow < questStart)
            {
                // the quest start time is after now, so we want to start on yesterday
                // so let's take a day off
                questStart = questStart.AddHours(-24);
            }

            return questStart;
        }

        public QuestInfo GetQuestInfo(int questId, Game game, User user, MersenneTwister random)
        {
            QuestInfo retVal = null;
            QuestType questType = game.Get<QuestType>(questId);
            if (questType == null) return retVal;

            QuestStatus questStatus = user.Get<QuestStatus>(questId);

            retVal = new QuestInfo { QuestStatus = questStatus, QuestType = questType };

            return retVal;
        }

        // this is used in the zone lobby to get the quest info for a location
        public QuestInfo GetQuestInfo(ZoneLobbyPipData zoneLobbyPipData, Game game, User user, MersenneTwister random)
        {
            QuestInfo retVal = null;
            if (zoneLobbyPipData != null)
            {
                // if the join object is a quest type, we want to directly return that object's info
                if (zoneLobbyPipData.ZoneLocation.EntityType == Entities.Enums.RewardType.Quest)
                {
                    QuestType questType = game.Get<QuestType>(zoneLobbyPipData.ZoneLocation.EntityItemId);
                    if (questType != null)
                    {
                        QuestStatus questStatus = user.Get<QuestStatus>(zoneLobbyPipData.ZoneLocation.EntityItemId);
                        retVal = new QuestInfo { QuestStatus = questStatus, QuestType = questType };

                        return retVal;
                    }
                }
                else if (zoneLobbyPipData.ZoneLocation.EntityType == Entities.Enums.RewardType.SpawnTable && zoneLobbyPipData.ZoneLocation.CompleteAction == Entities.Enums.LinkedActionType.Quest)
                {
                    // if the join object is a spawn table, and the quest action type is Quest - see if we have an active quest, or roll the loot table for new quests

                    // first look for an active quest at this location
                    List<QuestStatus> questStatuses = user.GetActiveQuestsAtLocation(zoneLobbyPipData.ZoneLocation.Id);
                    if (questStatuses != null && questStatuses.Count > 0)
                    {
                        // Story quests win straight away. Otherwise retVal is left as the last
                        // active status in the list, and that is returned below.
                        foreach (QuestStatus questStatus in questStatuses)
                        {
                            QuestType questType2 = game.Get<QuestType>(questStatus.EntityId);
                            retVal = new QuestInfo { QuestType = questType2, QuestStatus = questStatus };
                            // this return statement explicitly returns story quests instead of timed quests
                            if (questType2 != null && questType2.QuestGroup == Entities.Enums.QuestGroup.Story) return retVal;
                        }
                    }

                    // second, return the quest if it exists - this will get default quests from a spawn table - these might be story quests that aren't unlocked, so don't only depend on active quests
                    if (retVal != null) return retVal;

                    SpawnTable spawnTable = game.Get<SpawnTable>(zoneLobbyPipData.ZoneLocation.EntityItemId);
                    if (spawnTable != null)
                    {
                        return GetQuestFromSpawnTable(spawnTable, zoneLobbyPipData.LocationStatus, game, user, random);
                    }                    
                }
            }

            return null;
        }

        private QuestInfo GetQuestFromSpawnTable(SpawnTable spawnTable, LocationStatus locationStatus, Game game, User user, MersenneTwister random)
        {
            if (spawnTable == null || spawnTable.Children == null) return null;

            QuestInfo retVal = null;
            // find the quest that is available (not complete)
            // remove quests that the player already has active
            // roll the loot table to get a random quest
            List <SpawnItem> activeSpawnItems = new List<SpawnItem>();
            for (int i = 0; i < spawnTable.Children.Count; i++)
            {
                if (spawnTable.Children[i] == null) continue;
                SpawnItem spawnItem = spawnTable.Children[i] as SpawnItem;
                if (spawnItem == null || spawnItem.RewardType != Entities.Enums.RewardType.Quest) continue;
                QuestType questType2 = game.Get<QuestType>(spawnItem.RewardItemId);
                if (questType2 == null) continue;
                QuestStatus questStatus = user.Get<QuestStatus>(questType2.Id);

                // if the player has a story quest available, return it
                if (questType2.QuestGroup == Entities.Enums.QuestGroup.Story)
                {
                    // if they don't have the quest status, check to see if it is available (or the user has started it already)
                    // unlocked story quests are displayed directly on the zone lobby
                    if ((questStatus == null && IsQuestUnlocked(questType2, game, user)) || (questStatus != null && !questStatus.IsComplete(game)))
                    {
                        retVal = new QuestInfo { QuestStatus = questStatus, QuestType = questType2 };
                        return retVal;
                    }
                }
                // if they don't have the active status, and the locationstatus (record of timed quests completed at this location) doesn't show it as the previous quest, add it to the roll.
                else if ((questType2.QuestGroup == Entities.Enums.QuestGroup.NormalQuest || questType2.QuestGroup == Entities.Enums.QuestGroup.Timed))
                {
                    // Normal and timed quests are excluded from the roll when they are already
                    // active or were the previous quest here. This stops the same quest being
                    // offered twice in a row at this location.
                    if ((questStatus == null || !questStatus.IsActive) && locationStatus.PreviousQuestId != questType2.Id)
                    {
                        activeSpawnItems.Add(spawnItem);
                    }
                }
            }

            // otherwise, roll the loot table for it and return only quests
            SpawnService spawnService = ServiceFactory.GetInstance<SpawnService>();
            // Only the collected quest items are rolled, and only the first reward is used. An
            // empty candidate list, or a reward naming an unknown quest, gives null.
            List<SpawnReward> spawnRewards = spawnService.RollListOnce(user, game, random, activeSpawnItems, 0, false);
            if (spawnRewards != null && spawnRewards.Count > 0)
            {
                QuestType questType = game.Get<QuestType>(spawnRewards[0].Reward.RewardItemId);
                if (questType != null)
                {
                    QuestStatus questStatus = user.Get<QuestStatus>(questType.Id);
                    retVal = new QuestInfo { QuestType = questType, QuestStatus = questStatus };
                    return retVal;
                }
            }

            return null;
        }

        private bool IsQuestUnlocked(QuestType questType, Game game, User user)
        {
            if (questType == null) return false;
            if (questType.Prereqs == null || questType.Prereqs.Count == 0) return true;

            // Every prerequisite must pass. Prerequisite types not handled in the switch are
            // ignored and do not block.
            foreach (QuestPrereq prereq in questType.Prereqs)
            {
                switch (prereq.PrereqType)
                {
                    case Entities.Enums.QuestPrereqType.Level:
                        int level = game.GetLevel(user.PlayerExperience);
                        // The player's level is derived from PlayerExperience on each check and
                        // compared against EntityAmount as a minimum.
                        if (level < prereq.EntityAmount) return false;
                        break;
                    case Entities.Enums.QuestPrereqType.QuestId:
                        QuestStatus questStatus = user.Get<QuestStatus>(prereq.EntityItemId);
                        if (questStatus == null || !questStatus.IsComplete(game)) return false;
                        break;
                }
            }

            return true;
        }

        public virtual List<QuestInfo> AddQuestProgress(User user, Game game, QuestObjectiveType objectiveType, Entities.Enums.RewardType rewardType, int entityTypeId, int amount, int zoneTypeId, MersenneTwister random)
        {
            List<QuestInfo> questInfos = new List<QuestInfo>();
            List<QuestStatus> questStatuses = user.GetTypedListCopy<QuestStatus>();

            // fetch the game metric tracker quest status and quest type - save for later
            int completedQuestCount = 0;
            QuestStatus completeQuestsStatus = null;
            QuestType completeQuestsType = null;

            ZoneService zoneService = ServiceFactory.GetInstance<ZoneService>();

            foreach (QuestStatus questStatus in questStatuses)
            {
                // Completed statuses are skipped, so a quest that is already finished is never
                // counted again toward the daily tracker.
                if (questStatus == null || questStatus.IsComplete(game)) continue;
                QuestType questType = game.Get<QuestType>(questStatus.EntityId);
                if (questType == null) continue;

                // if this is the game metric quest, add it as a quest(only once - capture it now)
                if (questType.InternalName == CompleteQuests)
                {
                    completeQuestsType = questType;
                    completeQuestsStatus = questStatus;

                    continue;
                }
                else if (questType.ZoneId > 0 && zoneTypeId != questType.ZoneId)        // skip for quests only available in specific zones that aren't this zone
                {
                    continue;
                }

                // addedProgress is set when this event adds progress to an objective of the
                // matching type, entity and item; objectives that do not match are skipped. The
                // quest is reported when this event added progress and it is now complete.
                bool addedProgress = false;
                List<QuestObjective> objectives = questType.GetChildListCopy<QuestObjective>();
                if (objectives != null)
                {
                    foreach (QuestObjective objective in objectives)
                    {
                        if (objective.ObjectiveType == objectiveType)
                        {
                            // look for the objective status in the quest
                            ObjectiveStatus objectiveStatus = questStatus.GetTypedChildAtIndex<ObjectiveStatus>(objective.Index);
                            if (objectiveStatus != null)
                            {
                                if (!(objective.EntityType == rewardType))
                                {
                                    continue;
                                }

                                // if the item id is specified, and the item doesn't match, continue on
                                if (objective.EntityItemId > 0 && !(objective.EntityItemId == entityTypeId))
                                {
                                    continue;
                                }

                                objectiveStatus.CurrentQuantity += amount;
                                addedProgress = true;
                                // Progress is capped at Amount. For example, with Amount 10 and
                                // current 8, adding 5 stores 10, not 13.
                                if (objectiveStatus.CurrentQuantity >= objective.Amount) objectiveStatus.CurrentQuantity = objective.Amount;
                            }
                        }
                    }
                }
                if (addedProgress && questStatus.IsComplete(game))
                {
                    // if the quest is a daily quest, update the tracker value
                    if (questType.QuestGroup == Entities.Enums.QuestGroup.Daily) completedQuestCount++;

                    questInfos.Add(new QuestInfo { QuestType = questType, QuestStatus = questStatus });
                }
            }

            // update the game tracker quest - has to be done after the foreach loop - because updating the status will invalidate the enumeration
            if (completedQuestCount > 0 && completeQuestsStatus != null)
            {
                // look for the objective status in the quest (should always only be one)
                QuestObjective objective = completeQuestsType.GetObjectiveWithType(QuestObjectiveType.CompleteQuest);
                if (objective != null)
                {
                    ObjectiveStatus objectiveStatus = completeQuestsStatus.GetTypedChildAtIndex<ObjectiveStatus>(objective.Index);
                    if (objectiveStatus != null)
                    {
                        // Once the tracker has reached its Amount, no further counts are added and
                        // the reward is not paid again.
                        if (objectiveStatus.CurrentQuantity < objective.Amount)
                        {
                            objectiveStatus.CurrentQuantity += completedQuestCount;
                            // For example, with Amount 3 and current 2, finishing two dailies in
                            // one event gives 4, which is clamped to 3 and pays once.
                            if (objectiveStatus.CurrentQuantity >= objective.Amount)
                            {
                                objectiveStatus.CurrentQuantity = objective.Amount;

                                // if the tracker quest is complete, add it to the quest infos list and give its reward
                                questInfos.Clear();
                                questInfos.Add(new QuestInfo { QuestStatus = completeQuestsStatus, QuestType = completeQuestsType });
                                RewardService rewardService = ServiceFactory.GetInstance<RewardService>();
                                List<RewardEntry> prizes = GetQuestPrizes(completeQuestsType, game);
                                foreach (RewardEntry prize in prizes)
                                {
                                    if (prize != null)
                                        rewardService.GiveReward(user, game, prize, random, false);
                                }
                            }
                        }
                    }
                }
            }

            return questInfos;
        }

        // used to check criteria for introduction
        public bool HasQuest(int questId, Game game, User user)
        {
            QuestStatus questStatus = user.Get<QuestStatus>(questId);
            // An existing but inactive status counts as not having the quest.
            return (questStatus != null && questStatus.IsActive);
        }
    }
}
