/*
 * Gives spell effect kinds implicit integer values 0 through 20, and a second set of names maps
 * one-to-one onto those same twenty-one values by position.
 */
namespace BeltaZo.Domain.Entities.Enums
{
    /// <summary>
    /// Implicit values follow declaration order; append new effects after InitialReelSymbol.
    /// </summary>
    public enum SpellEffectType
    {
        /// <summary>
        /// None is zero, so a default or unset SpellEffectType reads as no effect.
        /// </summary>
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
        /// <summary>
        /// InitialReelSymbol is 20, the highest value, and every alias below resolves to a value at
        /// or below it.
        /// </summary>
        InitialReelSymbol,
        // Names the serializer uses for the same values.
        AttackEvaded = None,
        /// <summary>
        /// Each alias takes the value of its paired name, so AttackMiss equals ResistMult, which is
        /// 1, and turning such a value into text may give either name.
        /// </summary>
        AttackMiss = ResistMult,
        AutoAttack = AttackMult,
        BuffAddAttSpeed = BurstData,
        BuffAddDef = LockReel,
        BuffAddDmg = Heal,
        BuffAddHp = Damage,
        BuffAddMp = ReelSymbol,
        BuffAddMpRegen = RegenSpeed,
        BuffAddRegen = BurstSpawn,
        BuffAddSplash = Steal,
        BuffPartyAddAtt = TriggerBurst,
        BuffPartyAddMp = TriggerSymbol,
        BuffSubAttSpeed = UnlockSymbols,
        BuffSubDef = ReplaceMonster,
        BuffSubMp = ComboMeter,
        BuffSubMpRegen = Invulnerable,
        BuffSubRange = Shield,
        BuffSubSplash = Root,
        DamageEnvPassive = Silence,
        HealPassive = InitialReelSymbol
    }
}
