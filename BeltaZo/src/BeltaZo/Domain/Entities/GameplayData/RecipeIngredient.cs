/*
 * Holds one recipe ingredient definition as public serialized fields with no logic of its own.
 * Class attributes register it for protobuf and mark it for gameplay-data loading under one fixed
 * root path. Field attributes attach sprite name patterns that each contain a {0} placeholder.
 */
using BeltaZo.Domain.Abstractions;
using BeltaZo.Domain.Attributes;

namespace BeltaZo.Domain.Entities.GameplayData;

[RegisterProtobufSerializer]
[LoadFromGameplayData]
[DefaultInjectionType(typeof(RecipeIngredient))]
[RootLevelGameplayDataPath("gameplay_data/recipe/recipe_ingredient_meta")]
public sealed class RecipeIngredient : GameplayEntity
{
    [SerializeField]
    public int Id;

    /// <summary>
    /// Name is the only field here that also carries the quest and loot-splash attributes, in
    /// addition to its sprite pattern.
    /// </summary>
    [SerializeField]
    [QuestEligible]
    [AssetFieldConfig(AssetType.Sprite, "id_{0}")]
    [LootSplash(SplashPriority.High, 0, "{0} Recipe Ingredient Acquired!")]
    public string Name;

    [SerializeField]
    public string Description;

    [SerializeField]
    public int MaxAllowedInInventory;

    [SerializeField]
    public bool IsGiftable;

    [AssetFieldConfig(AssetType.Sprite, "ingredient_{0}")]
    [SerializeField]
    public string DisplayAsset;

    [SerializeField]
    [AssetFieldConfig(AssetType.Sprite, "{0}_loot")]
    public string LootDisplayAsset;

    [SerializeField]
    [AssetFieldConfig(AssetType.Sprite, "{0}")]
    public string PopupDisplayAsset;
}
