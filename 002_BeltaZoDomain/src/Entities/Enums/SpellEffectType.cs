namespace BeltaZo.Domain.Entities.Enums
{
    /// <summary>
    /// Implicit values follow declaration order; append new effects after InitialReelSymbol.
    /// </summary>
    public enum SpellEffectType
    {
        None,
        ResistMult,
        AttackMult,
        BurstData,
        LockReel,
        Heal,
        Damage,
        ReelSymbol,
        RegenSpeed,
        BurstSpawn,
        Steal,
        TriggerBurst,
        TriggerSymbol,
        UnlockSymbols,
        ReplaceMonster,
        ComboMeter,
        Invulnerable,
        Shield,
        Root,
        Silence,
        InitialReelSymbol
    }
}
