using System.Collections.Generic;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.UserData;

/// <summary>
/// Contains a collection of RecipeIngredientInfo that represents a collection of 
/// user owned ingredients and how much the user has of each ingredient
/// </summary>
namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// One info per ingredient id; a second add for the same id replaces the first.
  /// </summary>
  public class RecipeIngredientInfoCollection
  {
    public Dictionary<int, RecipeIngredientInfo> IngredientInfo; // Ingredient Id, and fields

    public RecipeIngredientInfo GetIngredientInfo(int ingredientId)
    {
      // An unknown id gets a new empty info, not null, and it is not stored.
      return IngredientInfo != null && IngredientInfo.ContainsKey(ingredientId) ? IngredientInfo[ingredientId] : new RecipeIngredientInfo();
    }

    public void AddIngredientInfo(int ingredientId, RecipeIngredientInfo info)
    {
      // The map is created on first add.
      if (IngredientInfo == null) IngredientInfo = new Dictionary<int, RecipeIngredientInfo>();
      
      if (IngredientInfo.ContainsKey(ingredientId)) IngredientInfo[ingredientId] = info;
      else IngredientInfo.Add(ingredientId, info);
    }
  }
}
