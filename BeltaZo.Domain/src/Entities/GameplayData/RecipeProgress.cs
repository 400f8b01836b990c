/*
 * Holds a player's recipe level plus per-result completion counts and completion flags, keyed by
 * recipe result id. Recipe reads it to decide completion and level-up.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class RecipeProgress
    {
        [ProtoMember(1)] public int CurrentLevel { get; set; }
        [ProtoMember(2)] public Dictionary<int, int> TimesCompleted { get; set; }
        [ProtoMember(3)] public Dictionary<int, bool> CanBeCompleted { get; set; }

        /// <summary>
        /// Falls back to 0 when the dictionary is null or lacks the id.
        /// </summary>
        public int GetTimesCompleted(int recipeResultId)
        {
            if (TimesCompleted != null && TimesCompleted.ContainsKey(recipeResultId))
                return TimesCompleted[recipeResultId];
            return 0;
        }

        /// <summary>
        /// Falls back to false in the same cases.
        /// </summary>
        public bool GetCanBeCompleted(int recipeResultId)
        {
            if (CanBeCompleted != null && CanBeCompleted.ContainsKey(recipeResultId))
                return CanBeCompleted[recipeResultId];
            return false;
        }
    }
}
