/*
 * Holds the combat state of a slot battle: the heroes, the active monster and the extra monsters,
 * plus the player, spells, damage and combo meter values. AddHero and AddMonster build each
 * CombatStatus through AddCombatantStatus. That method fills in spells from the SpellService in
 * ServiceFactory, trims the basic spells to the combatant's rank, and sets health and mana. Lookup
 * methods then find a combatant by symbol, return the active monster or list all combatants. Only
 * the members with a ProtoMember tag go through protobuf; the state below them lives only at
 * runtime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Services;
using ProtoBuf;
using BeltaZo.Domain.Entities.UserData;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Utilities;
using BeltaZo.Domain.Services.Slotscraft;

namespace BeltaZo.Domain.Entities.Slots {
 // Explicit data members to enable select serialization of only what is needed in users from big clients
 [Serializable]
 [ProtoContract]
 public class SlotsCraftExtraData {
  /// <summary>
  /// Only Monsters[0] is used as the active monster by GetMonster. AddMonster puts every later
  /// monster into ExtraMonsters instead.
  /// </summary>
  [ProtoMember(1)] public List<CombatStatus> Monsters;
  [ProtoMember(2)] public List<CombatStatus> Heroes;
  [ProtoMember(4)] public bool StopMonsterFight = false;
  [ProtoMember(5)] public bool DefeatedMonster = false;
  [ProtoMember(6)] public int BuildingTypeId = 0;
  [ProtoMember(7)] public int ZoneTypeId = 0;
  [ProtoMember(8)] public int MonsterTypeId = 0;
  [ProtoMember(9)] public Dictionary<int, DamageUpgradeType> DamageUpgrades {get;set;}
  [ProtoMember(10)] public int HeroTokenBonusPercent {get;set;}
  [ProtoMember(13)] public int CreditsPerGem {get;set;}
  [ProtoMember(15)] public List<CurrencyType> Currencies {get;set;}
  [ProtoMember(16)] public int CreditsPerWorkerToken {get;set;}
  [ProtoMember(17)] public List<SpawnItem> ExtraLootItems {get;set;}
  [ProtoMember(18)] public List<SpawnItem> StickyItems {get;set;}
  [ProtoMember(19)] public int BuildingRank {get;set;}
  [ProtoMember(20)] public CombatStatus PlayerStatus {get;set;}
  [ProtoMember(22)] public List<CombatStatus> ExtraMonsters {get;set;}
  [ProtoMember(23)] public int NoChargeSpins {get;set;}
  [ProtoMember(24)] public bool StopAfterNoChargeSpinsDepleted {get;set;}

  public List<CurrentSpell> SpellsToCast {get;set;}
  public List<CurrentSpell> SpellsToShow {get;set;}
  public List<SlotsBurstData> SpellBursts {get;set;}
  public List<CurrentSpell> SpellSymbols {get;set;}
  public CombatStatus HeroClickedForSpellCast {get;set;}
  public List<CombatStatus> CurrentTargets {get;set;}
  public List<RewardEntry> StolenItems = null;
  public long CurrentMonsterDamage {get;set;}
  public bool MonsterTriedToAttack {get;set;}
  public long TotalMonsterDamage {get;set;}
  public int LuckRollTimes {get;set;}
  public bool HeroesAutoCast {get;set;}
  public int ContinueBattleTimes = 0;
  public int[] FrozenReelSpins {get;set;}
  public bool[] ReelSpellsTriggered {get;set;}
  public bool UnlockHeroStickies {get;set;}
  public bool UnlockMonsterStickies {get;set;}
  public int CombatTurns {get;set;}
  public CombatStatus ReplacementMonster {get;set;}
  public long ComboMeterPayoutMutiplier {get;set;}
  public int ComboMeterPayoutTurns {get;set;}

  /// <summary>
  /// Starts with empty combatant lists, so GetHeroCount and the lookup methods work before anything
  /// is added.
  /// </summary>
  public SlotsCraftExtraData() {
   Monsters = new List<CombatStatus>();
   Heroes = new List<CombatStatus>();
   FrozenReelSpins = new int[7];
  }

  /// <summary>
  /// Never returns less than 1: a null or empty Heroes list gives 1, and three heroes give 3.
  /// </summary>
  public int GetHeroCount() {
   return Heroes == null ? 1 : Math.Max(1, Heroes.Count);
  }

  /// <summary>
  /// Returns false and leaves Heroes unchanged when any argument is null, because
  /// AddCombatantStatus then returns null.
  /// </summary>
  public bool AddHero(User user, Game game, MersenneTwister random, HeroType ht) {
   CombatStatus cs = AddCombatantStatus(user, game, random, ht);
   if (cs == null)
    return false;
   if (Heroes == null)
    Heroes = new List<CombatStatus>();
   Heroes.Add(cs);
   return true;
  }

  private CombatStatus AddCombatantStatus(User user, Game game, MersenneTwister random, CombatantType ct) {
   if (user == null || game == null || random == null || ct == null)
    return null;
   RewardType rt = EntityService.GameToRewardType(ct.GetType());
   CombatStatus cs = new CombatStatus {
    EntityType = rt,
    EntityItemId = ct.Id,
    CastableSpells = new List<BaseSpell>(),
    Effects = new List<CurrentSpell>(),
    AttackMults = new List<BaseSpell>(),
    Resistances = new List<BaseSpell>()
   };
   SpellService ss = ServiceFactory.GetInstance<SpellService>();
   ss.IndexCombatantSpells(game,ct,cs);
   long health = ct.MaxHealth;
   if (cs.CastableSpells != null) {
    // Sorting by ascending ManaCost lets the trimming loop below drop the most expensive basic
    // spells first.
    cs.CastableSpells = cs.CastableSpells.OrderBy(x => x.ManaCost).ToList();
    List<BaseSpell> basicSpells = new List<BaseSpell>();
    foreach (BaseSpell bs in cs.CastableSpells)
     if (bs.ParentSpellId < 1)
      basicSpells.Add(bs);
    // Heroes can cast many basic spells. Old monsters can cast two, but its not fun against a big hero.
    // But too many monster spells is also not fun, but monster spell levels are always easier.
    // A small amount of spell overlap is fine.
    int monsterRank = ct.Rank;
    int limit = 1;
    // The loop has no break, so limit becomes one more than the highest index whose minimum level
    // the rank reaches. For example, with minimum levels 1, 5 and 10 and a rank of 6, limit is 2.
    for (int i=0; i<3; ++i) { // Don't count strong sided spells
     if (CombatStatus.GetCastableSpellMinLevel(game,i) <= monsterRank)
      limit = i + 1;
    }
    while (basicSpells.Count > limit) {
     BaseSpell lastItem = basicSpells[basicSpells.Count-1];
     // Removes the dropped basic spell and every spell whose ParentSpellId points at it, so no
     // child spell stays without its parent.
     cs.CastableSpells.RemoveAll(x => x.ParentSpellId == lastItem.Id || x.Id == lastItem.Id);
     basicSpells.Remove(lastItem);
    }
   }
   // MaxMana becomes the highest ManaCost among the remaining spells without a positive
   // ParentSpellId; costs of 3 and 7 give 7. When every such cost is 0, or none is left,
   // ct.MaxMana is used instead.
   int maxMana = 0;
   foreach (BaseSpell bs in cs.CastableSpells) {
    if (bs.ParentSpellId > 0)
     continue;
    if (bs.ManaCost > maxMana)
     maxMana = bs.ManaCost;
   }
   if (maxMana == 0)
    maxMana = ct.MaxMana;
   cs.MaxHealth = health;
   cs.CurrHealth = health;
   cs.VisibleHealth = health;
   cs.MaxMana = maxMana;
   // Current mana starts from StartMana rather than from the computed maximum.
   cs.CurrMana = ct.StartMana;
   cs.ManaRegen = ct.ManaRegen;
   cs.DataItem = ct;
   return cs;
  }

  /// <summary>
  /// The first monster added becomes the active one; later ones go into ExtraMonsters. Returns
  /// false when AddCombatantStatus rejects the input.
  /// </summary>
  public bool AddMonster(User user, Game game, SlotsVersion version, MersenneTwister random, MonsterType mt, int depth) {
   CombatStatus cs = AddCombatantStatus(user, game, random, mt);
   if (cs == null)
    return false;
   if (Monsters == null)
    Monsters = new List<CombatStatus>();
   if (Monsters.Count < 1) {
    Monsters.Add(cs);
   } else {
    if (ExtraMonsters == null)
     ExtraMonsters = new List<CombatStatus>();
    ExtraMonsters.Add(cs);
   }
   MonsterType mtz = cs.DataItem as MonsterType;
   if (mtz != null) {
    cs.MonsterDepth = depth;
    List<MonsterSpell> masterList = mtz.GetChildListCopy<MonsterSpell>();
    if (masterList != null) {
     MonsterSpell initialReelSymbolMod = masterList.FirstOrDefault(x => x.EffectType == SpellEffectType.InitialReelSymbol);
     if (initialReelSymbolMod != null && (initialReelSymbolMod.Duration > 0 || initialReelSymbolMod.Amount > 0)) {
      // This is set only when the first InitialReelSymbol spell in the list has a positive
      // Duration or Amount; a depth of 2 gives 92.
      cs.InitialReelSymbolId = depth + 90;
     }
    }
   }
   return true;
  }

  /// <summary>
  /// Heroes are searched before Monsters, and the first owner found wins. Ids below 1 return null,
  /// and ExtraMonsters and PlayerStatus are not searched.
  /// </summary>
  public CombatStatus GetStatusFromSymbol(int symbolId) {
   if (symbolId < 1)
    return null;
   if (Heroes != null) {
    foreach (CombatStatus cs in Heroes)
     if (cs.OwnsSymbol(symbolId))
      return cs;
   }
   if (Monsters != null) {
    foreach (CombatStatus cs in Monsters)
     if (cs.OwnsSymbol(symbolId))
      return cs;
   }
   return null;
  }

  public CombatStatus GetMonster() {
   if (Monsters != null && Monsters.Count > 0)
    return Monsters[0];
   return null;
  }

  /// <summary>
  /// The order is the active monster, then the heroes, then PlayerStatus. Null entries are skipped
  /// and ExtraMonsters are left out.
  /// </summary>
  public List<CombatStatus> GetAllCombatants() {
   List<CombatStatus> list = new List<CombatStatus>();
   CombatStatus monster = GetMonster();
   if (monster != null) {
    list.Add(monster);
   }
   if (Heroes != null) {
    foreach (CombatStatus cs in Heroes) {
     list.Add(cs);
    }
   }
   if (PlayerStatus != null) {
    list.Add(PlayerStatus);
   }
   return list;
  }
  /// <summary>
  /// Both must hold: a multiplier of 1 gives false even when turns remain.
  /// </summary>
  public bool InComboPayoutMode() {
   return this.ComboMeterPayoutMutiplier > 1 && this.ComboMeterPayoutTurns > 0;
  }
  /// <summary>
  /// A null spell is ignored. Otherwise the spell is queued and its caster, if any, is flagged as
  /// casting.
  /// </summary>
  public void AddSpellToCast(CurrentSpell spl) {
   if (spl == null)
    return;
   if (SpellsToCast == null) {
    SpellsToCast = new List<CurrentSpell>();
   }
   SpellsToCast.Add(spl);
   if (spl.Caster != null) {
    spl.Caster.CastingSpell = true;
   }
  }
  public bool IsMonsterSlot()
  {
      return MonsterTypeId > 0;
  }
 }

}
