/*
 * Stores recipe progress as a current level plus two int-keyed dictionaries: one holds completion
 * counts and the other holds a completable flag for each key.
 */
using System.Collections.Generic;
using BeltaZo.Domain.Abstractions;
using BeltaZo.Domain.Attributes;

namespace BeltaZo.Domain.Entities.GameplayData;

[RegisterProtobufSerializer(ProtobufReadFunctionType.Create, NeverReadNull = true)]
[DefaultInjectionType(typeof(RecipeProgress))]
public sealed class RecipeProgress : GameplayEntity
{
    [SerializeField]
    public int CurrentLevel { get; set; }

    [SerializeField]
    public Dictionary<int, int> TimesCompleted;

    [SerializeField]
    public Dictionary<int, bool> CanBeCompleted;
}
