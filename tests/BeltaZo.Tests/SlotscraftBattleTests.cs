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
			game.BattleSlotsDatabaseId = 99;
			game.Add(new MonsterType { Id = 3, SlotsDatabaseId = 10, MaxHealth = 500, BattleCurrencyId = 12, BattleCurrencyCost = 3000 });
			game.Add(new HeroType { Id = 7, Rank = 1, MaxHealth = 120, BattleCurrencyId = 12, BattleCurrencyCost = 1000 });
			game.Add(new BuildingType { Id = 40, Rank = 1, Purpose = BuildingPurpose.BattleMaster });
			game.Add(new CurrencyType { Id = 12, Rank = 1 });
			return game;
		}

		private static User NewUser(Game game)
		{
			User user = new User();
			user.CreateNewUser(game);
			return user;
		}

		// J28: a battle machine for the version's monster, with the user's chosen hero.
		[Fact]
		public void SetupVersionsBuildsABattleMachine()
		{
			Host.StartSlotscraft();
			SetupSlotMachineService setup = ServiceFactory.GetInstance<SetupSlotMachineService>();
			Game game = BattleGame();
			User user = NewUser(game);
			user.CurrentHeroes = new List<int> { 7 };

			SlotsVersion[] versions = setup.SetupVersions(user, game, 10, Host.Random());

			Assert.Equal(2, versions.Length);
			SlotsCraftExtraData extra = versions[0].ExtraData;
			Assert.Same(extra, versions[1].ExtraData);
			Assert.Equal(3, extra.MonsterTypeId);
			Assert.Equal(500, extra.GetMonster().MaxHealth);
			Assert.Equal(7, Assert.Single(extra.Heroes).EntityItemId);
			Assert.Equal(120, extra.PlayerStatus.MaxHealth);
			Assert.Equal(40, extra.BuildingTypeId);
			Assert.Equal(new[] { 2010, 5 }, versions[0].SymbolData.ConvertAll(s => s.SymbolId));
		}

		// J28: a resource machine for the player's slot building 19 (a starter building), with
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
			game.Add(new BuildingType { Id = 19, Rank = 1, Purpose = BuildingPurpose.Slot, EntityTypeId = RewardType.SlotMachine, EntityItemId = 20 });
			game.Add(new HeroType { Id = 7, Rank = 1, BuildingTypeId = 19 });
			CurrencyType wood = new CurrencyType { Id = 12, Rank = 1 };
			game.Add(wood);
			User user = NewUser(game);

			SlotsVersion[] versions = setup.SetupVersions(user, game, 20, Host.Random());

			SlotsCraftExtraData extra = versions[0].ExtraData;
			Assert.Same(extra, versions[1].ExtraData);
			Assert.Equal(19, extra.BuildingTypeId);
			Assert.Equal(7, Assert.Single(extra.Heroes).EntityItemId);
			Assert.Same(wood, Assert.Single(extra.Currencies));
			Assert.Null(extra.GetMonster());
		}

		// J28 mistakes: an unknown version, a missing user, a hero the player lacks, and a
		// machine building that is not a slot building.
		[Fact]
		public void SetupVersionsRefusesBadInput()
		{
			Host.StartSlotscraft();
			SetupSlotMachineService setup = ServiceFactory.GetInstance<SetupSlotMachineService>();
			Game game = BattleGame();
			game.SlotsVersions.Add(new SlotsVersion { Id = 20, SymbolData = new List<SlotsSymbolData>() });
			game.Add(new BuildingType { Id = 19, Rank = 1, Purpose = BuildingPurpose.Crafter, EntityTypeId = RewardType.SlotMachine, EntityItemId = 20 });
			User user = NewUser(game);

			Assert.Null(setup.SetupVersions(user, game, 11, Host.Random()));
			Assert.Null(setup.SetupVersions(null, game, 10, Host.Random()));
			Assert.Null(setup.SetupVersions(user, game, 20, Host.Random()));
			user.CurrentHeroes = new List<int> { 8 };
			Assert.Null(setup.SetupVersions(user, game, 10, Host.Random()));
		}

		// J29: the monster's and the hero's battle costs are priced, then paid when the slots
		// data is made; a continue refills the party and doubles its price.
		[Fact]
		public void BattleIsPricedPaidAndContinued()
		{
			Host.StartSlotscraft();
			SetupSlotMachineService setup = ServiceFactory.GetInstance<SetupSlotMachineService>();
			Game game = BattleGame();
			game.Add(new SpawnTable { Id = 1, InternalName = "GemsPerThousandCurrency", Children = new List<IChildGameItem> { new SpawnItem { Index = 1, MinQuantity = 40 } } });
			User user = NewUser(game);
			user.Add<CurrencyStatus>(12, 2000);
			List<int> heroes = new List<int> { 7 };

			Assert.Equal(4000, setup.GetBattleCostDictionary(game, user, 3, heroes)[12]);
			Assert.False(setup.CanPayForBattle(game, user, 3, heroes));
			Assert.Equal(80, setup.GetGemsCostForBattle(game, user, 3, heroes));

			user.Add<CurrencyStatus>(12, 3000);
			Assert.True(setup.CanPayForBattle(game, user, 3, heroes));
			user.CurrentMonsterId = 3;
			user.CurrentHeroes = heroes;
			SlotsVersion[] versions = setup.SetupVersions(user, game, 10, Host.Random());
			SlotsData data = new SlotsData(user, game, Host.Random(), 1, 0, null, "3 3 3", versions[0], null);
			ServiceFactory.GetInstance<SlotsService>().AfterCreateAllSlotsData(data, user, game, Host.Random());
			Assert.Equal(1000, user.Quantity<CurrencyStatus>(12));
			Assert.Equal(0, user.CurrentMonsterId);
			Assert.Empty(user.CurrentHeroes);

			Assert.Equal(160, setup.GetGemsCostToContinueBattle(game, user, data, 3, heroes));
			data.ExtraData.PlayerStatus.CurrHealth = 0;
			setup.ContinueMonsterBattle(user, game, data, Host.Random());
			Assert.Equal(120, data.ExtraData.PlayerStatus.CurrHealth);
			Assert.Equal(1, data.ExtraData.ContinueBattleTimes);
			Assert.Equal(320, setup.GetGemsCostToContinueBattle(game, user, data, 3, heroes));
			Assert.Equal(1000, user.Quantity<CurrencyStatus>(12));
		}

		// J29 mistakes: bad input prices at the 100000 default and a monster with no cost is free.
		[Fact]
		public void BattlePricingCopesWithBadInput()
		{
			Host.StartSlotscraft();
			SetupSlotMachineService setup = ServiceFactory.GetInstance<SetupSlotMachineService>();
			Game game = BattleGame();
			User user = NewUser(game);

			Assert.Equal(100000, setup.GetGemsCostForBattle(game, null, 3, null));
			Assert.Equal(100000, setup.GetGemsCostToContinueBattle(game, user, new SlotsData(user, game, Host.Random(), 1, 0, null, null, null, null), 3, null));
			Assert.True(setup.CanPayForBattle(game, user, 4, null));
		}

		// J30: on a turn the hero queues its damage spell on the monster; the struck monster may
		// not cast back this turn, and the monster's combo meter takes a respin request.
		[Fact]
		public void HeroCastsASpellOnTheMonster()
		{
			Host.StartSlotscraft();
			SetupSlotMachineService setup = ServiceFactory.GetInstance<SetupSlotMachineService>();
			SpellService spells = ServiceFactory.GetInstance<SpellService>();
			Game game = BattleGame();
			game.Get<HeroType>(7).StartMana = 3;
			game.Get<HeroType>(7).Children = new List<IChildGameItem> { new HeroSpell { Index = 1, EffectType = SpellEffectType.Damage, ManaCost = 2 } };
			game.Get<MonsterType>(3).Children = new List<IChildGameItem>
			{
				new MonsterSpell { Index = 1, EffectType = SpellEffectType.Damage },
				new MonsterSpell { Index = 2, EffectType = SpellEffectType.ComboMeter, RewardType = RewardType.Currency, Extra = "12 12 12", Payouts = "0 5 10" },
			};
			User user = NewUser(game);
			user.CurrentHeroes = new List<int> { 7 };
			SlotsVersion[] versions = setup.SetupVersions(user, game, 10, Host.Random());
			SlotsData data = new SlotsData(user, game, Host.Random(), 1, 0, null, "3 3 3", versions[0], null);
			((SlotscraftService)ServiceFactory.GetInstance<SlotsService>()).BeforeSpinReelsUpdate(user, game, data, Host.Random());
			CombatStatus hero = data.ExtraData.Heroes[0];
			CombatStatus monster = data.ExtraData.GetMonster();
			BaseSpell spell = hero.CastableSpells[0];

			Assert.Equal("", spells.CastSpell(user, game, data, hero, Host.Random(), spell, new List<CombatStatus> { monster }, null, null));
			CurrentSpell queued = Assert.Single(data.ExtraData.SpellsToCast);
			Assert.Same(spell, queued.Spell);
			Assert.Same(monster, Assert.Single(queued.CombatTargets));
			Assert.True(hero.CastingSpell);
			Assert.Equal("Caster is disabled", spells.CastSpell(user, game, data, monster, Host.Random(), monster.CastableSpells[0], new List<CombatStatus> { hero }, null, null));

			ComboService combos = ServiceFactory.GetInstance<ComboService>();
			combos.TryComboRespin(user, game, data);
			Assert.Same(monster.ComboMeters[0], data.ComboMeter);
			Assert.True(data.ComboMeter.TryComboRespin);
			Assert.Equal(new long[] { 0, 5, 10 }, data.ComboMeter.Rewards.ConvertAll(r => r.RewardAmount));
			combos.DontTryComboRespin(user, game, data);
			Assert.False(data.ComboMeter.TryComboRespin);

			spells.CancelSpell(user, game, data, hero);
			Assert.Empty(data.ExtraData.SpellsToCast);
		}

		// J30 mistakes: CastSpell names what is wrong and queues nothing.
		[Fact]
		public void CastSpellReportsWhatIsWrong()
		{
			Host.StartSlotscraft();
			SpellService spells = ServiceFactory.GetInstance<SpellService>();
			Game game = new Game();
			User user = NewUser(game);
			SlotsData data = new SlotsData(user, game, Host.Random(), 1, 0, null, null, null, null) { ExtraData = new SlotsCraftExtraData() };
			BaseSpell damage = new HeroSpell { EffectType = SpellEffectType.Damage, ManaCost = 2 };
			BaseSpell heal = new HeroSpell { EffectType = SpellEffectType.Heal };
			BaseSpell resist = new HeroSpell { EffectType = SpellEffectType.ResistMult };
			CombatStatus hero = new CombatStatus { DataItem = new HeroType(), CurrHealth = 10, CurrMana = 1, CastableSpells = new List<BaseSpell> { damage, heal, resist } };
			CombatStatus monster = new CombatStatus { DataItem = new MonsterType(), CurrHealth = 10 };
			List<CombatStatus> atMonster = new List<CombatStatus> { monster };

			Assert.Equal("Missing basic data", spells.CastSpell(user, game, data, hero, Host.Random(), null, atMonster, null, null));
			Assert.Equal("Combatant has no active spells", spells.CastSpell(user, game, data, monster, Host.Random(), damage, atMonster, null, null));
			Assert.Equal("This spell doesn't belong to this combatant", spells.CastSpell(user, game, data, hero, Host.Random(), new HeroSpell { EffectType = SpellEffectType.Heal }, atMonster, null, null));
			Assert.Equal("Not enough mana", spells.CastSpell(user, game, data, hero, Host.Random(), damage, atMonster, null, null));
			Assert.Equal("Can't cast a spell of this type", spells.CastSpell(user, game, data, hero, Host.Random(), resist, atMonster, null, null));
			Assert.Equal("No targets selected", spells.CastSpell(user, game, data, hero, Host.Random(), heal, new List<CombatStatus>(), null, null));
			Assert.Equal("Bad target picked", spells.CastSpell(user, game, data, hero, Host.Random(), heal, atMonster, null, null));
			Assert.Null(data.ExtraData.SpellsToCast);
		}
	}
}
