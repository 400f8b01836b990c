/*
 * Describes one recipe outcome loaded from gameplay data. It holds a level and a count toward the
 * next level, a reward type and id, sprite and audio assets, a completion cap, and its required
 * ingredients.
 */
using System.Collections.Generic;
using BeltaZo.Domain.Abstractions;
using BeltaZo.Domain.Attributes;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.GameplayData;

[RegisterProtobufSerializer]
[LoadFromGameplayData]
[DefaultInjectionType(typeof(RecipeResult))]
public sealed class RecipeResult : GameplayEntity
{
    [SerializeField]
    public int Id;

    [SerializeField]
    public int Level;

    [SerializeField]
    public int NumberToNextLevel;

    [SerializeField]
    public RewardType ResultType;

    [SerializeField]
    public int ResultId;

    [SerializeField]
    [AssetFieldConfig(AssetType.Sprite)]
    public string DisplayAsset;

    [SerializeField]
    [AssetFieldConfig(AssetType.Audio)]
    public string CombineAsset;

    [SerializeField]
    public int MaxAllowedCompletions;

    /// <summary>
    /// Each entry points to an ingredient by RecipeIngredientId rather than holding a
    /// RecipeIngredient object.
    /// </summary>
    [SerializeField]
    public List<RecipeResultIngredient> RecipeIngredients;
}
