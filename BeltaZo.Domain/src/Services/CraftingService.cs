/*
 * Tracks a user's crafting inventory and per-recipe progress against the game's recipe
 * definitions. Collecting an ingredient raises its count in user.RecipeIngredients up to the
 * ingredient's cap, then creates or refreshes a RecipeProgress for every recipe that uses it.
 * Completing a recipe result checks the recipe and ingredients, grants the reward through
 * RewardService, deducts the ingredients, counts the completion, may raise the recipe level and
 * refreshes the completable flags. UpdateCompletedFlags is the shared step that keeps those flags
 * in line with current ingredient counts.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.DeepLinks;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData; 
#endregion

namespace BeltaZo.Domain.Services
{
    public class CraftingService
    {
        public CraftingService()
        {
        }

        public void CollectRecipeIngredient(int recipeIngredientId, int amount, User user, Game game)
        {
            // Each unit goes through the single-unit path, so the cap is checked per unit: with a
            // cap of 5, a count of 4 and amount 3, only one unit is added and the other two are
            // dropped. Zero or negative amounts do nothing.
            for (int i = 0; i < amount; ++i)
            {
                CollectRecipeIngredient(recipeIngredientId, user, game);
            }
        }

        public void CollectRecipeIngredient(int recipeIngredientId, User user, Game game)
        {
            if (user.RecipeIngredients == null)
                user.RecipeIngredients = new Dictionary<int, int>();

            if (!user.RecipeIngredients.ContainsKey(recipeIngredientId))
            {
                user.RecipeIngredients.Add(recipeIngredientId, 0);
            }

            RecipeIngredient recipeIngredient = game.GetRecipeIngredient(recipeIngredientId);

            // A cap of 0 or less means unlimited. At the cap the method returns before
            // incrementing, so no progress objects are created or refreshed.
            if (recipeIngredient.MaxAllowedInInventory > 0)
            {
                int currentCount = user.RecipeIngredients[recipeIngredientId];
                if (currentCount >= recipeIngredient.MaxAllowedInInventory)
                    return;
            }

            user.RecipeIngredients[recipeIngredientId]++;

            // Create or update our progress objects
            var recipeList = game.GetAllRecipesUsingRecipeIngredient(recipeIngredientId);
            for (int i = 0; i < recipeList.Count; ++i)
            {
                RecipeProgress recipeProgress = user.GetRecipeProgress(recipeList[i].Id);
                // New progress starts at level 1 with empty flag and completion maps, which are
                // later filled per result id.
                if (recipeProgress == null)
                {
                    // Create a new one
                    recipeProgress = new RecipeProgress()
                    {
                        CurrentLevel = 1,
                        CanBeCompleted = new Dictionary<int, bool>(),
                        TimesCompleted = new Dictionary<int, int>()
                    };

                    user.RecipeProgresses.Add(recipeList[i].Id, recipeProgress);
                }

                // Update the completed flags
                UpdateCompletedFlags(recipeList[i], recipeProgress, user);
            }
        }

        /// <summary>
        /// Returns false without granting anything when the recipe or result is missing, the recipe
        /// is outside its level or date window, the ingredients are short, or no progress exists
        /// yet for the recipe, since progress is created only by collecting an ingredient.
        /// </summary>
        public bool CompleteRecipeResult(int recipeId, int recipeResultId, User user, Game game, MersenneTwister random)
        {
            // Pull the recipe from the game
            var currentRecipe = game.GetRecipeById(recipeId);
            if (currentRecipe == null) return false;

            // Pull the recipe result from the recipe
            var recipeResult = currentRecipe.GetRecipeResultById(recipeResultId);
            if (recipeResult == null) return false;

            // Make sure our recipe is still valid
            if (!IsRecipeValid(currentRecipe, user)) return false;

            // Make sure we have all of the recipe ingredients
            if (!recipeResult.CanBeCompleted(user.RecipeIngredients)) return false;
            if (!user.RecipeProgresses.ContainsKey(recipeId)) return false;

            // Give the reward
            RewardService reward = ServiceFactory.GetInstance<RewardService>();
            RewardEntry reEntry = new RewardEntry()
            {
                RewardItemId = recipeResult.ResultId,
                RewardType = recipeResult.ResultType
            };
            reward.GiveReward(user, game, reEntry, CardTypes.Unknown, 1, 0, false, random, null);

            // Subtract those from our inventory
            for (int i = 0; i < recipeResult.RecipeIngredients.Count; ++i)
            {
                if (!user.RecipeIngredients.ContainsKey(recipeResult.RecipeIngredients[i].RecipeIngredientId))
                    return false; // You need that ingredient, just in a lower amount

                user.RecipeIngredients[recipeResult.RecipeIngredients[i].RecipeIngredientId] -= recipeResult.RecipeIngredients[i].Amount;
            }

            // Update times completed
            if (!user.RecipeProgresses[recipeId].TimesCompleted.ContainsKey(recipeResultId))
                user.RecipeProgresses[recipeId].TimesCompleted.Add(recipeResultId, 1);
            else
                user.RecipeProgresses[recipeId].TimesCompleted[recipeResultId]++;

            // See if we can level up
            if (currentRecipe.CanLevelUp(user.RecipeProgresses[recipeId]))
                user.RecipeProgresses[recipeId].CurrentLevel++;

            // Update completed flags
            UpdateCompletedFlags(currentRecipe, user.RecipeProgresses[recipeId], user);

            // The completion count is raised before CanLevelUp is asked, so this completion counts
            // toward the level, and flags are refreshed after any level change so they describe
            // the new level's results.
            return true;
        }

        /// <summary>
        /// Only results for the progress's current level are touched; flags for other levels keep
        /// their last values. Each flag is set from the result's own CanBeCompleted check against
        /// the user's whole ingredient map, with a false entry added first for a result seen for
        /// the first time.
        /// </summary>
        private void UpdateCompletedFlags(Recipe currentRecipe, RecipeProgress currentProgress, User user)
        {
            var resultList = currentRecipe.GetRecipeResultsByLevel(currentProgress.CurrentLevel);
            for (int i = 0; i < resultList.Count; ++i)
            {
                if (!currentProgress.CanBeCompleted.ContainsKey(resultList[i].Id))
                    currentProgress.CanBeCompleted.Add(resultList[i].Id, false);

                if (resultList[i].CanBeCompleted(user.RecipeIngredients))
                {
                    currentProgress.CanBeCompleted[resultList[i].Id] = true;
                }
                else
                {
                    currentProgress.CanBeCompleted[resultList[i].Id] = false;
                }
            }
        }

        #region Helper Methods
        public bool IsRecipeValid(int recipeId, User user, Game game)
        {
            // Check to see if the recipe self is valid
            if (game == null) return false;
            Recipe currentRecipe = game.GetRecipeById(recipeId);
            if (currentRecipe == null) return false;

            return IsRecipeValid(currentRecipe, user);
        }

        /// <summary>
        /// A bound of 0 for MinLevel or MaxLevel, or DateTime.MinValue or MaxValue for the dates,
        /// means no limit on that side. Example: MinLevel 5, MaxLevel 0 and player level 3 fails,
        /// while level 7 passes. Dates are compared with UtcNow.
        /// </summary>
        public bool IsRecipeValid(Recipe currentRecipe, User user)
        {
            // Check to see if the recipe self is valid
            if (currentRecipe.MinLevel > 0 && user.PlayerLevel < currentRecipe.MinLevel) return false;
            if (currentRecipe.MaxLevel > 0 && user.PlayerLevel > currentRecipe.MaxLevel) return false;
            if (currentRecipe.MinDate > DateTime.MinValue && DateTime.UtcNow < currentRecipe.MinDate) return false;
            if (currentRecipe.MaxDate < DateTime.MaxValue && DateTime.UtcNow > currentRecipe.MaxDate) return false;

            return true;
        }

        /// <summary>
        /// True only when every distinct ingredient the recipe uses is at or above its inventory
        /// cap. A null recipe or an ingredient id the game cannot resolve gives false, and a recipe
        /// with no ingredients gives true.
        /// </summary>
        public bool HasMaxIngredients(Recipe currentRecipe, User user, Game game)
        {
            if (currentRecipe == null) return false;
            var ingredientIds = currentRecipe.GetAllUniqueRecipeIngredientIds();
            for (int i = 0; i < ingredientIds.Count; ++i)
            {
                var recipeIngredient = game.GetRecipeIngredient(ingredientIds[i]);
                if (recipeIngredient == null) return false;
                if (user.GetRecipeIngredientCount(recipeIngredient.Id) < recipeIngredient.MaxAllowedInInventory)
                    return false;
            }

            return true;
        }
        #endregion
    }
}
