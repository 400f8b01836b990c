/*
 * Pairs an ingredient id with an amount, forming one element of RecipeResult.RecipeIngredients.
 * Unlike RecipeIngredient, it has no gameplay-data loading or path attribute.
 */
using BeltaZo.Domain.Abstractions;
using BeltaZo.Domain.Attributes;

namespace BeltaZo.Domain.Entities.GameplayData;

[RegisterProtobufSerializer]
[DefaultInjectionType(typeof(RecipeResultIngredient))]
public sealed class RecipeResultIngredient : GameplayEntity
{
    [SerializeField]
    public int Id;

    [SerializeField]
    public int RecipeIngredientId;

    [SerializeField]
    [QuestEligible]
    [AssetFieldConfig(AssetType.Sprite, "count_ingredients_{0}")]
    [LootSplash(SplashPriority.Default, 1, "{0} Parts Acquired!")]
    public int Amount;
}
