using System.Collections.Generic;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Utilities
{
    public static class GameplayDataExtensions
    {
        /// <summary>
        /// The highest Level among the recipe results, i.e. a recipe's top level; 0 for an empty
        /// list.
        /// </summary>
        public static int GetMax(this List<RecipeResult> recipeResults)
        {
            int max = 0;
            for (int i = 0; i < recipeResults.Count; i++)
            {
                if (recipeResults[i].Level > max)
                    max = recipeResults[i].Level;
            }
            return max;
        }

        /// <summary>
        /// The baked level with the highest Level (the first one on a tie), or null for an empty
        /// list.
        /// </summary>
        public static BakedLevel GetMaxBakedLevel(this List<BakedLevel> levels)
        {
            BakedLevel max = null;
            for (int i = 0; i < levels.Count; i++)
            {
                if (max == null || levels[i].Level > max.Level)
                    max = levels[i];
            }
            return max;
        }
    }
}
