/*
 * Defines a recipe with a level range, a UTC date window and a list of results grouped by level,
 * and answers progress questions against a RecipeProgress. Most queries start from
 * GetRecipeResultsByLevel and then check each result at the player's current level against that
 * progress. Completion counts decide level-up and completion state, while per-id flags decide
 * whether a result can be completed. RecipeResults must be non-null before any query runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using BeltaZo.Domain.Utilities;
namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class Recipe
    {
        [ProtoMember(1)] public int Id { get; set; }
        [ProtoMember(2)] public string Name { get; set; }
        [ProtoMember(3)] public string Description { get; set; }
        [ProtoMember(4)] public int MinLevel { get; set; }
        [ProtoMember(5)] public int MaxLevel { get; set; }

        private DateTime _minDate;
        /// <summary>
        /// Stored as UTC. A Local value is converted, while an Unspecified or Utc value is only
        /// relabelled, so Unspecified 10:00 stays 10:00 marked Utc.
        /// </summary>
        [ProtoMember(6)] public DateTime MinDate
        {
            get => _minDate;
            set => _minDate = value.Kind == DateTimeKind.Local ?
                 DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc) : DateTime.SpecifyKind(value, DateTimeKind.Utc);
        }

        private DateTime _maxDate;
        /// <summary>
        /// Normalised the same way as MinDate.
        /// </summary>
        [ProtoMember(7)] public DateTime MaxDate
        {
            get => _maxDate;
            set => _maxDate = value.Kind == DateTimeKind.Local ?
                 DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc) : DateTime.SpecifyKind(value, DateTimeKind.Utc);
        }

        [ProtoMember(8)] public string PopupAsset { get; set; }
        [ProtoMember(9)] public string CombineAsset { get; set; }
        [ProtoMember(10)] public List<RecipeResult> RecipeResults { get; set; }

        /// <summary>
        /// Linear search on the result's own Id; returns null if absent.
        /// </summary>
        public RecipeResult GetRecipeResultById(int id)
        {
            for (int i = 0; i < RecipeResults.Count; i++)
                if (RecipeResults[i].Id == id)
                    return RecipeResults[i];
            return null;
        }

        /// <summary>
        /// Returns a new list, empty when no result has that level.
        /// </summary>
        public List<RecipeResult> GetRecipeResultsByLevel(int level)
        {
            var returnList = new List<RecipeResult>();
            for (int i = 0; i < RecipeResults.Count; i++)
                if (RecipeResults[i].Level == level)
                    returnList.Add(RecipeResults[i]);
            return returnList;
        }

        /// <summary>
        /// True when every result at the level has been completed at least NumberToNextLevel times,
        /// with missing ids counting as 0. A level with no results returns true.
        /// </summary>
        public bool GetHasBeenCompletedByLevel(int level, RecipeProgress currentProgress)
        {
            var recipesByLevel = GetRecipeResultsByLevel(level);
            for (int i = 0; i < recipesByLevel.Count; i++)
            {
                var completed = currentProgress.GetTimesCompleted(recipesByLevel[i].Id);
                if (completed >= recipesByLevel[i].NumberToNextLevel)
                    continue;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null progress gives false. Otherwise every result at the current level needs an entry
        /// set to true in CanBeCompleted, and a missing entry counts as false. A level with no
        /// results gives true.
        /// </summary>
        public bool CanBeCompleted(RecipeProgress currentProgress)
        {
            if (currentProgress == null)
                return false;

            var allRecipesByLevel = GetRecipeResultsByLevel(currentProgress.CurrentLevel);
            for (int i = 0; i < allRecipesByLevel.Count; i++)
            {
                if (!currentProgress.CanBeCompleted.ContainsKey(allRecipesByLevel[i].Id))
                    return false;
                if (currentProgress.CanBeCompleted[allRecipesByLevel[i].Id] == false)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike GetHasBeenCompletedByLevel, a result absent from TimesCompleted blocks levelling
        /// even when its NumberToNextLevel is 0. The value GetMax computes from RecipeResults acts
        /// as a ceiling, and at or above it this returns false.
        /// </summary>
        public bool CanLevelUp(RecipeProgress currentProgress)
        {
            var maxLevel = RecipeResults.GetMax();
            if (currentProgress.CurrentLevel >= maxLevel)
                return false;
            var allResultsForCurrentLevel = GetRecipeResultsByLevel(currentProgress.CurrentLevel);
            for (int i = 0; i < allResultsForCurrentLevel.Count; i++)
            {
                var result = allResultsForCurrentLevel[i];
                if (!currentProgress.TimesCompleted.ContainsKey(result.Id))
                    return false;
                if (currentProgress.TimesCompleted[result.Id] < result.NumberToNextLevel)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Collects ingredient ids across all results, keeping first-seen order and dropping
        /// repeats. For example, results needing ids [4,7] and [7,9] give [4,7,9].
        /// </summary>
        public List<int> GetAllUniqueRecipeIngredientIds()
        {
            var returnList = new List<int>();
            for (int i = 0; i < RecipeResults.Count; i++)
                for (int j = 0; j < RecipeResults[i].RecipeIngredients.Count; j++)
                    if (returnList.Contains(RecipeResults[i].RecipeIngredients[j].RecipeIngredientId))
                        continue;
                    else
                        returnList.Add(RecipeResults[i].RecipeIngredients[j].RecipeIngredientId);
            return returnList;
        }
    }
}
