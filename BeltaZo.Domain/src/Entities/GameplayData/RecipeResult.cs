/*
 * Describes one result of a recipe at a given level: how many completions advance the level, what
 * reward it yields, and which ingredients it needs in what amounts. It can be checked against a
 * map of held ingredient counts.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class RecipeResult
    {
        [ProtoMember(1)] public int Id { get; set; }
        [ProtoMember(2)] public int Level { get; set; }
        [ProtoMember(3)] public int NumberToNextLevel { get; set; }
        [ProtoMember(4)] public RewardType ResultType { get; set; }
        [ProtoMember(5)] public int ResultId { get; set; }
        [ProtoMember(6)] public string DisplayAsset { get; set; }
        [ProtoMember(7)] public string CombineAsset { get; set; }
        [ProtoMember(8)] public int MaxAllowedCompletions { get; set; }
        [ProtoMember(9)] public List<RecipeResultIngredient> RecipeIngredients { get; set; }

        /// <summary>
        /// Matches on RecipeIngredientId, not on the entry's own Id, and returns the first match or
        /// null.
        /// </summary>
        public RecipeResultIngredient GetRecipeResultIngredientByRecipeIngredientId(int recipeIngredientId)
        {
            for (int i = 0; i < RecipeIngredients.Count; i++)
                if (RecipeIngredients[i].RecipeIngredientId == recipeIngredientId)
                    return RecipeIngredients[i];
            return null;
        }

        /// <summary>
        /// ingredientMap maps ingredient id to held count. Each requirement must be present and at
        /// least Amount, so needing 3 of id 7 with {7: 2} gives false. An empty ingredient list
        /// gives true.
        /// </summary>
        public bool CanBeCompleted(Dictionary<int, int> ingredientMap)
        {
            for (int i = 0; i < RecipeIngredients.Count; i++)
            {
                if (!ingredientMap.ContainsKey(RecipeIngredients[i].RecipeIngredientId))
                    return false;
                else if (ingredientMap[RecipeIngredients[i].RecipeIngredientId] < RecipeIngredients[i].Amount)
                    return false;
            }
            return true;
        }
    }
}
