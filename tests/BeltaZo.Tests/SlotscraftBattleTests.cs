/*
 * Checks the Slotscraft battle and loot services against small games built by hand.
 * SetupSlotMachineService turns a town machine or a resource machine into two versions that share
 * one SlotsCraftExtraData, then prices and takes payment for battles. SpellService and
 * ComboService act on the combat state those versions set up. MonsterService spawns monsters at
 * zone locations and takes monster chests from the win to the opening. Every test starts the
 * Slotscraft setup first so that ServiceFactory hands out the Slotscraft services. The battle
 * tests call things in the host's order: SetupVersions, then a SlotsData built from the first
 * version, then AfterCreateAllSlotsData or BeforeSpinReelsUpdate, and only then pricing, casting
 * or continuing.
 */
using System;
using System.Collections.Generic;
using BeltaZo.Domain;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services;
using BeltaZo.Domain.Services.Slotscraft;
using CalvaDex.Shared.Infrastructure.Services;
using Xunit;

namespace BeltaZo.Tests
{
	public class SlotscraftBattleTests
	{
		// A town machine 10 fought against monster 3, the shared battle machine 99, a battle
		// master building and hero 7 (a starter hero of every new player).
		private static Game BattleGame()
		{
			Game game = new Game();
			game.SlotsVersions = new List<SlotsVersion>
			{
				new SlotsVersion { Id = 10, SymbolData = new List<SlotsSymbolData> { new SlotsSymbolData { SymbolId = 1 }, new SlotsSymbolData { SymbolId = 2010 } } },
				new SlotsVersion { Id = 99, SymbolData = new List<SlotsSymbolData> { new SlotsSymbolData { SymbolId = 5 } } },
			};
			// The symbols of machine 99 join the town machine's symbols in a battle version, as
			// SetupVersionsBuildsABattleMachine checks.
			game.BattleSlotsDatabaseId = 99;
			// Monster 3 costs 3000 of currency 12 to fight and hero 7 adds 1000, so a battle with
			// both costs 4000.
			game.Add(new MonsterType { Id = 3, SlotsDatabaseId = 10, MaxHealth = 500, BattleCurrencyId = 12, BattleCurrencyCost = 3000 });
			game.Add(new HeroType { Id = 7, Rank = 1, MaxHealth = 120, BattleCurrencyId = 12, BattleCurrencyCost = 1000 });
			game.Add(new BuildingType { Id = 40, Rank = 1, Purpose = BuildingPurpose.BattleMaster });
			game.Add(new CurrencyType { Id = 12, Rank = 1 });
			return game;
		}

		// A battle machine for the version's monster, with the user's chosen hero.
		[Fact]
		public void SetupVersionsBuildsABattleMachine()
		{
			Host.StartSlotscraft();
			SetupSlotMachineService setup = ServiceFactory.GetInstance<SetupSlotMachineService>();
			Game game = BattleGame();
			game.Add(new DamageUpgradeType { Id = 50, Rank = 1, SymbolId = 1 });
			// Upgrade 51 is rank 2 of the chain that starts at 50; both upgrades name symbol 1.
			game.Add(new DamageUpgradeType { Id = 51, Rank = 2, ParentId = 50, SymbolId = 1 });
			User user = Host.NewUser(game, false);
			user.CurrentHeroes = new List<int> { 7 };
			// Rank 2 is added before rank 1, so the pick cannot depend on the order the statuses
			// were added.
			user.Add<DamageUpgradeStatus>(51, 1);
			user.Add<DamageUpgradeStatus>(50, 1);

			SlotsVersion[] versions = setup.SetupVersions(user, game, 10, Host.Random());

			// The test expects two versions that share one extra data object, so a change made
			// through either one is seen by the other.
			Assert.Equal(2, versions.Length);
			SlotsCraftExtraData extra = versions[0].ExtraData;
			Assert.Same(extra, versions[1].ExtraData);
			Assert.Equal(3, extra.MonsterTypeId);
			Assert.Equal(500, extra.GetMonster().MaxHealth);
			Assert.Equal(7, Assert.Single(extra.Heroes).EntityItemId);
			Assert.Equal(120, extra.PlayerStatus.MaxHealth);
			// 40 is the BattleMaster building, the only building in BattleGame.
			Assert.Equal(40, extra.BuildingTypeId);
			// The highest rank held counts, whichever status comes first.
			Assert.Equal(51, extra.DamageUpgrades[1].Id);
			// The battle version keeps symbol 2010 of machine 10 and adds symbol 5 of machine 99;
			// symbol 1 is not in it.
			Assert.Equal(new[] { 2010, 5 }, versions[0].SymbolData.ConvertAll(s => s.SymbolId));
		}

		// A resource machine for the player's slot building 19 (a starter building), with
		// the building's hero and the currencies its symbols pay.
		[Fact]
		public void SetupVersionsBuildsAResourceMachine()
		{
			Host.StartSlotscraft();
			SetupSlotMachineService setup = ServiceFactory.GetInstance<SetupSlotMachineService>();
			Game game = new Game();
			game.SlotsVersions = new List<SlotsVersion>
			{
				new SlotsVersion { Id = 20, SymbolData = new List<SlotsSymbolData> { new SlotsSymbolData { SymbolId = 1, RewardType = RewardType.Currency, RewardItemId = 12 } } },
			};
			// EntityTypeId SlotMachine and EntityItemId 20 link building 19 to machine 20.
			game.Add(new BuildingType { Id = 19, Rank = 1, Purpose = BuildingPurpose.Slot, EntityTypeId = RewardType.SlotMachine, EntityItemId = 20 });
			// Hero 5 belongs to no building; building 19 has no parent, so it is not 19's hero.
			game.Add(new HeroType { Id = 5, Rank = 1 });
			game.Add(new HeroType { Id = 7, Rank = 1, BuildingTypeId = 19 });
			CurrencyType wood = new CurrencyType { Id = 12, Rank = 1 };
			game.Add(wood);
			User user = Host.NewUser(game, false);

			SlotsVersion[] versions = setup.SetupVersions(user, game, 20, Host.Random());

			SlotsCraftExtraData extra = versions[0].ExtraData;
			Assert.Same(extra, versions[1].ExtraData);
			Assert.Equal(19, extra.BuildingTypeId);
			Assert.Equal(7, Assert.Single(extra.Heroes).EntityItemId);
			// The currency list holds the game's own CurrencyType object, found through symbol 1's
			// RewardItemId 12.
			Assert.Same(wood, Assert.Single(extra.Currencies));
			Assert.Null(extra.GetMonster());

			// The game's own machine keeps no player's extra data, so the next player gets only its own hero.
			Assert.Null(game.GetSlotsByDatabaseId(20).ExtraData);
			// A new player still gets exactly hero 7.
			versions = setup.SetupVersions(Host.NewUser(game, false), game, 20, Host.Random());
			Assert.Equal(7, Assert.Single(versions[0].ExtraData.Heroes).EntityItemId);

			// An upgraded building's rank brings its payout bonus: 50 percent at rank 2.
			game.Add(new BuildingType { Id = 21, Rank = 2, ParentId = 19, Purpose = BuildingPurpose.Slot, EntityTypeId = RewardType.SlotMachine, EntityItemId = 20 });
			// Index 2 of ResourceMachineUpgrades applies to a rank-2 building and gives a 50
			// percent PayoutMultiplier.
			game.Add(new SpawnTable { Id = 2, InternalName = "ResourceMachineUpgrades", Children = new List<IChildGameItem> { new SpawnItem { Index = 2, RewardType = RewardType.PayoutMultiplier, MinQuantity = 50 } } });
			// A payout of 100 for three in a line becomes 100 + 50 = 150 with the bonus.
			game.GetSlotsByDatabaseId(20).SymbolData[0].Payouts = "0 0 100";
			// The player owns building 21, whose parent is 19, so its rank 2 is the one used.
			user.Add<BuildingStatus>(21, 1);
			versions = setup.SetupVersions(user, game, 20, Host.Random());
			// GetPayout(2) reads the three-reel entry of the adjusted symbol data.
			Assert.Equal(150, Assert.Single(setup.AdjustDataForSlotscraft(user, game, Host.Random(), versions[0])).GetPayout(2));
		}

		// Mistakes: an unknown version, a missing user, an unknown hero, and a
		// machine building that is not a slot building.
		[Fact]
		public void SetupVersionsRefusesBadInput()
		{
			Host.StartSlotscraft();
			SetupSlotMachineService setup = ServiceFactory.GetInstance<SetupSlotMachineService>();
			Game game = BattleGame();
			game.SlotsVersions.Add(new SlotsVersion { Id = 20, SymbolData = new List<SlotsSymbolData>() });
			// Version 20 exists, but the building that names it is a Crafter, so it is refused as
			// well.
			game.Add(new BuildingType { Id = 19, Rank = 1, Purpose = BuildingPurpose.Crafter, EntityTypeId = RewardType.SlotMachine, EntityItemId = 20 });
			User user = Host.NewUser(game, false);

			// Each refusal returns null rather than a partial pair of versions.
			Assert.Null(setup.SetupVersions(user, game, 11, Host.Random()));
			Assert.Null(setup.SetupVersions(null, game, 10, Host.Random()));
			Assert.Null(setup.SetupVersions(user, game, 20, Host.Random()));
			// Hero 8 is not in the game.
			user.CurrentHeroes = new List<int> { 8 };
			Assert.Null(setup.SetupVersions(user, game, 10, Host.Random()));
		}

		// The monster's and the hero's battle costs are priced, then paid when the slots
		// data is made; a continue refills the party and doubles its price.
		[Fact]
		public void BattleIsPricedPaidAndContinued()
		{
			Host.StartSlotscraft();
			SetupSlotMachineService setup = ServiceFactory.GetInstance<SetupSlotMachineService>();
			Game game = BattleGame();
			// This table sets 40 gems per 1000 of currency.
			game.Add(new SpawnTable { Id = 1, InternalName = "GemsPerThousandCurrency", Children = new List<IChildGameItem> { new SpawnItem { Index = 1, MinQuantity = 40 } } });
			User user = Host.NewUser(game, false);
			user.Add<CurrencyStatus>(12, 2000);
			List<int> heroes = new List<int> { 7 };

			// 3000 for the monster plus 1000 for hero 7, both in currency 12.
			Assert.Equal(4000, setup.GetBattleCostDictionary(game, user, 3, heroes)[12]);
			Assert.False(setup.CanPayForBattle(game, user, 3, heroes));
			// The player holds 2000 of the 4000 needed, so 2000 are missing: 2 * 40 = 80 gems.
			Assert.Equal(80, setup.GetGemsCostForBattle(game, user, 3, heroes));

			// 2000 + 3000 = 5000, which now covers the cost of 4000.
			user.Add<CurrencyStatus>(12, 3000);
			Assert.True(setup.CanPayForBattle(game, user, 3, heroes));
			// The battle that gets paid for is read from the player's current monster and heroes.
			user.CurrentMonsterId = 3;
			user.CurrentHeroes = heroes;
			SlotsVersion[] versions = setup.SetupVersions(user, game, 10, Host.Random());
			// The data is built from the first version, which carries the shared extra data.
			SlotsData data = new SlotsData(user, game, Host.Random(), 1, 0, null, "3 3 3", versions[0], null);
			// Payment happens here: 5000 - 4000 = 1000 are left, and the current monster and
			// heroes are cleared.
			ServiceFactory.GetInstance<SlotsService>().AfterCreateAllSlotsData(data, user, game, Host.Random());
			Assert.Equal(1000, user.Quantity<CurrencyStatus>(12));
			Assert.Equal(0, user.CurrentMonsterId);
			Assert.Empty(user.CurrentHeroes);

			// A continue is priced on the full cost of 4000: 4 * 40 = 160 gems.
			Assert.Equal(160, setup.GetGemsCostToContinueBattle(game, user, data, 3, heroes));
			data.ExtraData.PlayerStatus.CurrHealth = 0;
			// The hero is refilled to its MaxHealth of 120, and the continue is counted.
			setup.ContinueMonsterBattle(user, game, data, Host.Random());
			Assert.Equal(120, data.ExtraData.PlayerStatus.CurrHealth);
			Assert.Equal(1, data.ExtraData.ContinueBattleTimes);
			// The next continue costs double, 320.
			Assert.Equal(320, setup.GetGemsCostToContinueBattle(game, user, data, 3, heroes));
			// A continue takes no currency; the 1000 left stay.
			Assert.Equal(1000, user.Quantity<CurrencyStatus>(12));
		}

		// Mistakes: bad input prices at the 100000 default and a monster with no cost is free.
		[Fact]
		public void BattlePricingCopesWithBadInput()
		{
			Host.StartSlotscraft();
			SetupSlotMachineService setup = ServiceFactory.GetInstance<SetupSlotMachineService>();
			Game game = BattleGame();
			User user = Host.NewUser(game, false);

			// A null user and null heroes price at the default.
			Assert.Equal(100000, setup.GetGemsCostForBattle(game, null, 3, null));
			// A SlotsData with no version and no extra data also prices at the default.
			Assert.Equal(100000, setup.GetGemsCostToContinueBattle(game, user, new SlotsData(user, game, Host.Random(), 1, 0, null, null, null, null), 3, null));
			// Monster 4 is not in the game, so nothing is owed and the battle counts as payable.
			Assert.True(setup.CanPayForBattle(game, user, 4, null));
		}

		// On a turn the hero queues its damage spell on the monster; the struck monster may
		// not cast back this turn, and the monster's combo meter takes a respin request.
		[Fact]
		public void HeroCastsASpellOnTheMonster()
		{
			Host.StartSlotscraft();
			SetupSlotMachineService setup = ServiceFactory.GetInstance<SetupSlotMachineService>();
			SpellService spells = ServiceFactory.GetInstance<SpellService>();
			Game game = BattleGame();
			// A start mana of 3 covers the spell's cost of 2.
			game.Get<HeroType>(7).StartMana = 3;
			game.Get<HeroType>(7).Children = new List<IChildGameItem> { new HeroSpell { Index = 1, EffectType = SpellEffectType.Damage, ManaCost = 2 } };
			// The monster's second spell is a combo meter that pays currency 12, with amounts
			// taken from Payouts.
			game.Get<MonsterType>(3).Children = new List<IChildGameItem>
			{
				new MonsterSpell { Index = 1, EffectType = SpellEffectType.Damage },
				new MonsterSpell { Index = 2, EffectType = SpellEffectType.ComboMeter, RewardType = RewardType.Currency, Extra = "12 12 12", Payouts = "0 5 10" },
			};
			User user = Host.NewUser(game, false);
			user.CurrentHeroes = new List<int> { 7 };
			SlotsVersion[] versions = setup.SetupVersions(user, game, 10, Host.Random());
			SlotsData data = new SlotsData(user, game, Host.Random(), 1, 0, null, "3 3 3", versions[0], null);
			((SlotscraftService)ServiceFactory.GetInstance<SlotsService>()).BeforeSpinReelsUpdate(user, game, data, Host.Random());
			CombatStatus hero = data.ExtraData.Heroes[0];
			CombatStatus monster = data.ExtraData.GetMonster();
			BaseSpell spell = hero.CastableSpells[0];

			// An empty string means the cast was accepted.
			Assert.Equal("", spells.CastSpell(user, game, data, hero, Host.Random(), spell, new List<CombatStatus> { monster }, null, null));
			CurrentSpell queued = Assert.Single(data.ExtraData.SpellsToCast);
			Assert.Same(spell, queued.Spell);
			Assert.Same(monster, Assert.Single(queued.CombatTargets));
			Assert.True(hero.CastingSpell);
			Assert.Equal("Caster is disabled", spells.CastSpell(user, game, data, monster, Host.Random(), monster.CastableSpells[0], new List<CombatStatus> { hero }, null, null));

			ComboService combos = ServiceFactory.GetInstance<ComboService>();
			// The meter used is the monster's first combo meter.
			combos.TryComboRespin(user, game, data);
			Assert.Same(monster.ComboMeters[0], data.ComboMeter);
			Assert.True(data.ComboMeter.TryComboRespin);
			// The rewards follow the spell's Payouts "0 5 10" in order.
			Assert.Equal(new long[] { 0, 5, 10 }, data.ComboMeter.Rewards.ConvertAll(r => r.RewardAmount));
			combos.DontTryComboRespin(user, game, data);
			Assert.False(data.ComboMeter.TryComboRespin);

			// Cancelling removes the hero's queued spell.
			spells.CancelSpell(user, game, data, hero);
			Assert.Empty(data.ExtraData.SpellsToCast);
		}

		// Mistakes: CastSpell names what is wrong and queues nothing.
		[Fact]
		public void CastSpellReportsWhatIsWrong()
		{
			Host.StartSlotscraft();
			SpellService spells = ServiceFactory.GetInstance<SpellService>();
			Game game = new Game();
			User user = Host.NewUser(game, false);
			// ExtraData is set but empty, so SpellsToCast starts null and must still be null at
			// the end.
			SlotsData data = new SlotsData(user, game, Host.Random(), 1, 0, null, null, null, null) { ExtraData = new SlotsCraftExtraData() };
			BaseSpell damage = new HeroSpell { EffectType = SpellEffectType.Damage, ManaCost = 2 };
			BaseSpell heal = new HeroSpell { EffectType = SpellEffectType.Heal };
			BaseSpell resist = new HeroSpell { EffectType = SpellEffectType.ResistMult };
			// Mana 1 is below the damage spell's cost of 2; heal and resist set no cost.
			CombatStatus hero = new CombatStatus { DataItem = new HeroType(), CurrHealth = 10, CurrMana = 1, CastableSpells = new List<BaseSpell> { damage, heal, resist } };
			CombatStatus monster = new CombatStatus { DataItem = new MonsterType(), CurrHealth = 10 };
			List<CombatStatus> atMonster = new List<CombatStatus> { monster };

			// Each case gets past the earlier checks and fails at the next one; a null spell fails
			// first.
			Assert.Equal("Missing basic data", spells.CastSpell(user, game, data, hero, Host.Random(), null, atMonster, null, null));
			// The monster has no CastableSpells.
			Assert.Equal("Combatant has no active spells", spells.CastSpell(user, game, data, monster, Host.Random(), damage, atMonster, null, null));
			// A separate heal spell with the same fields is refused, because only spells from the
			// caster's own list are accepted.
			Assert.Equal("This spell doesn't belong to this combatant", spells.CastSpell(user, game, data, hero, Host.Random(), new HeroSpell { EffectType = SpellEffectType.Heal }, atMonster, null, null));
			Assert.Equal("Not enough mana", spells.CastSpell(user, game, data, hero, Host.Random(), damage, atMonster, null, null));
			// ResistMult passes the mana check but fails the type check.
			Assert.Equal("Can't cast a spell of this type", spells.CastSpell(user, game, data, hero, Host.Random(), resist, atMonster, null, null));
			Assert.Equal("No targets selected", spells.CastSpell(user, game, data, hero, Host.Random(), heal, new List<CombatStatus>(), null, null));
			// A heal aimed at the monster is refused as a bad target.
			Assert.Equal("Bad target picked", spells.CastSpell(user, game, data, hero, Host.Random(), heal, atMonster, null, null));
			Assert.Null(data.ExtraData.SpellsToCast);
		}

		// Location 4 of instance zone 2 spawns from table 50, which holds only monster 3.
		private static ZoneLobbyPipData MonsterSpot(Game game)
		{
			game.Add(new MonsterType { Id = 3 });
			// Table 50 holds only monster 3, at chance 1, so a spawn here is always that monster.
			game.Add(new SpawnTable { Id = 50, Children = new List<IChildGameItem> { new SpawnItem { RewardType = RewardType.Monster, RewardItemId = 3, Chance = 1 } } });
			return new ZoneLobbyPipData
			{
				ZoneType = new ZoneType { Id = 2, ZonePurpose = ZonePurpose.Instance },
				ZoneLocation = new ZoneLocation { Id = 4, ParentId = 2, EntityType = RewardType.SpawnTable, EntityItemId = 50 },
				LocationStatus = new LocationStatus(),
			};
		}

		// A monster from the location's table is placed there and the spawn is counted; while
		// it stands, the location keeps it.
		[Fact]
		public void MonsterSpawnsAtALocation()
		{
			Host.StartSlotscraft();
			MonsterService monsters = ServiceFactory.GetInstance<MonsterService>();
			Game game = new Game();
			ZoneLobbyPipData spot = MonsterSpot(game);
			User user = Host.NewUser(game, false);

			// Spawning also creates the player's MonsterStatus 3 and places the new instance at
			// zone 2, location 4.
			MonsterInformation info = monsters.ProcessMonsterAtLocation(game, user, Host.Random(), spot);

			Assert.Same(game.Get<MonsterType>(3), info.GameItem);
			Assert.Same(user.Get<MonsterStatus>(3), info.UserItem);
			Assert.Same(info.Instance, user.GetMonsterAtLocation(2, 4));
			Assert.Equal(1, spot.LocationStatus.SpawnTimes);
			Assert.Equal(3, spot.LocationStatus.EntityTypeId);
			// The location's cooldown is set to 600 when the monster spawns.
			Assert.Equal(600, spot.ZoneLocation.Cooldown);

			spot.MonsterInfo = info;
			Assert.Same(info, monsters.ProcessMonsterAtLocation(game, user, Host.Random(), spot));
			Assert.Equal(1, spot.LocationStatus.SpawnTimes);
			Assert.Single(user.Get<MonsterStatus>(3).Children);
		}

		// Mistakes: incomplete pip data, a daily instance and a spent spawn-once location
		// spawn nothing.
		[Fact]
		public void MonsterDoesNotSpawnWhereItMayNot()
		{
			Host.StartSlotscraft();
			MonsterService monsters = ServiceFactory.GetInstance<MonsterService>();
			Game game = new Game();
			ZoneLobbyPipData spot = MonsterSpot(game);
			User user = Host.NewUser(game, false);

			// LocationStatus is missing here.
			Assert.Null(monsters.ProcessMonsterAtLocation(game, user, Host.Random(), new ZoneLobbyPipData { ZoneType = spot.ZoneType, ZoneLocation = spot.ZoneLocation }));
			// A daily instance zone does not spawn here.
			spot.ZoneType.ZonePurpose = ZonePurpose.DailyInstance;
			Assert.Null(monsters.ProcessMonsterAtLocation(game, user, Host.Random(), spot));
			spot.ZoneType.ZonePurpose = ZonePurpose.Lobby;
			// A spawn-once location that has already spawned.
			spot.ZoneLocation.SpawnOnce = true;
			spot.LocationStatus.SpawnTimes = 1;
			Assert.Null(monsters.ProcessMonsterAtLocation(game, user, Host.Random(), spot));
			// None of the refused calls placed a monster.
			Assert.Null(user.GetMonsterAtLocation(2, 4));
		}

		// Monster 3 drops 5 x 2 of currency 12 at once and a rarity 2 chest that holds 50 credits.
		private static Game ChestGame()
		{
			Game game = new Game();
			// An instant loot multiplier of 2 doubles the 5 of currency 12 from
			// RandomInstantRewards; table 60 holds the chest's credits.
			game.Add(new MonsterType { Id = 3, Rarity = 1, Level = 1, InstantLootMultiplier = 2, DelayedLootTableId = 60 });
			game.Add(new SpawnTable { Id = 60, Children = new List<IChildGameItem> { new SpawnItem { RewardType = RewardType.Credits, MinQuantity = 50, MaxQuantity = 50 } } });
			game.Add(new SpawnTable { Id = 61, InternalName = "RandomInstantRewards", Children = new List<IChildGameItem> { new SpawnItem { RewardType = RewardType.Currency, RewardItemId = 12, MinQuantity = 5, MaxQuantity = 5 } } });
			// The chest rarity table gives rarity 2.
			game.Add(new SpawnTable { Id = 62, Rank = 1, InternalName = "MonsterLootChestRarities", Children = new List<IChildGameItem> { new SpawnItem { RewardItemId = 2, MinQuantity = 100 } } });
			game.Add(new SpawnTable { Id = 63, InternalName = "MonsterRandomRewards", Children = new List<IChildGameItem> { new SpawnItem { RewardType = RewardType.Experience, Chance = 1 } } });
			return game;
		}

		// Beating the monster pays the instant loot and stores its chest in slot 1; the
		// chest is unlocked, and once its time is up, opened for its loot.
		[Fact]
		public void MonsterChestIsWonUnlockedAndOpened()
		{
			Host.StartSlotscraft();
			MonsterService monsters = ServiceFactory.GetInstance<MonsterService>();
			Game game = ChestGame();
			User user = Host.NewUser(game, false);

			MonsterLoot loot = monsters.GetChestAndGiveInitialRewards(user, game, Host.Random(), 3);

			// 5 * 2 = 10 of currency 12, paid at once.
			Assert.Equal(10, user.Quantity<CurrencyStatus>(12));
			Assert.False(loot.ChestWasSpoiled);
			DelayedChest chest = loot.DelayedLoot;
			Assert.Equal(2, chest.Rarity);
			Assert.Same(chest, monsters.GetChestsToShow(game, user)[0]);
			// Slot 1 holds this chest, so the next open slot is 2.
			Assert.Equal(2, monsters.GetOpenChestSlot(user, game));

			Assert.True(monsters.StartUnlockingChest(user, game, chest));
			Assert.True(chest.UnlockingNow);
			// The range allows for the time the call itself takes.
			Assert.InRange(chest.CompleteTime, DateTime.UtcNow.AddMinutes(59), DateTime.UtcNow.AddMinutes(60));
			// Before its time is up, the chest opens to nothing.
			Assert.Empty(monsters.OpenChestAndGiveRewards(user, game, Host.Random(), chest));

			// Setting the end time one second in the past makes the chest ready.
			chest.CompleteTime = DateTime.UtcNow.AddSeconds(-1);
			RewardEntry credits = Assert.Single(monsters.OpenChestAndGiveRewards(user, game, Host.Random(), chest));
			Assert.Equal(RewardType.Credits, credits.RewardType);
			// The new player's 1000 credits plus the chest's 50.
			Assert.Equal(1050, user.PlayerCredits);
			// An opened chest is no longer shown.
			Assert.False(monsters.HasChestToShow(game, user));
		}

		// Mistakes: with all four slots taken the chest spoils but the instant loot is still
		// paid; a second chest cannot unlock while one is unlocking; a locked chest needs gems the
		// player has; a chest the player does not hold neither unlocks nor opens.
		[Fact]
		public void MonsterChestMistakesAreRefused()
		{
			Host.StartSlotscraft();
			MonsterService monsters = ServiceFactory.GetInstance<MonsterService>();
			Game game = ChestGame();
			User user = Host.NewUser(game, false);
			// Four wins fill all four chest slots.
			for (int i = 0; i < 4; i++)
			{
				monsters.GetChestAndGiveInitialRewards(user, game, Host.Random(), 3);
			}

			MonsterLoot spoiled = monsters.GetChestAndGiveInitialRewards(user, game, Host.Random(), 3);
			Assert.True(spoiled.ChestWasSpoiled);
			// Five wins at 10 each give 50.
			Assert.Equal(50, user.Quantity<CurrencyStatus>(12));
			// SpawnStatus 1000 holds the stored chests; the spoiled chest was not added.
			Assert.Equal(4, user.Get<SpawnStatus>(1000).Children.Count);

			DelayedChest[] chests = monsters.GetChestsToShow(game, user);
			Assert.True(monsters.StartUnlockingChest(user, game, chests[0]));
			// Only one chest may unlock at a time.
			Assert.False(monsters.StartUnlockingChest(user, game, chests[1]));
			// Opening the second, locked chest with the extra flag set gives nothing and removes
			// no chest.
			Assert.Empty(monsters.OpenChestAndGiveRewards(user, game, Host.Random(), chests[1], true));
			Assert.Equal(4, user.Get<SpawnStatus>(1000).Children.Count);
			// The spoiled chest is not held, so it cannot start unlocking.
			Assert.False(monsters.StartUnlockingChest(user, game, spoiled.DelayedLoot));
			spoiled.DelayedLoot.CompleteTime = DateTime.UtcNow.AddSeconds(-1);
			// Even when marked ready and unlocking, it opens to nothing and pays no credits.
			spoiled.DelayedLoot.UnlockingNow = true;
			Assert.Empty(monsters.OpenChestAndGiveRewards(user, game, Host.Random(), spoiled.DelayedLoot));
			Assert.Equal(1000, user.PlayerCredits);
		}
	}
}
