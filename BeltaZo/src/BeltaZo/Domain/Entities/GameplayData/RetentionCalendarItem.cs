/*
 * Defines one retention calendar item: a single reward entry, a loot table of further reward
 * entries, and two up-to values, one typed int and one typed long.
 */
using System.Collections.Generic;
using BeltaZo.Domain.Abstractions;
using BeltaZo.Domain.Attributes;

namespace BeltaZo.Domain.Entities.GameplayData;

[RegisterProtobufSerializer]
[DefaultInjectionType(typeof(RetentionCalendarItem))]
public sealed class RetentionCalendarItem : GameplayEntity
{
    [SerializeField]
    public int Id;

    [SerializeField]
    public RewardEntry RewardEntry;

    [SerializeField]
    public List<RewardEntry> LootTable;

    [SerializeField]
    public int UpToValue;

    [SerializeField]
    public long WinUpToValue;
}
