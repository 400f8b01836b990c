using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.Promos;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using ProtoBuf;
using Xunit;

namespace BeltaZo.Tests
{
	/// <summary>
	/// These are round trips of player, gameplay and Slotscraft data. RoundTrip and AssertSameData
	/// are shared with the other serializer tests.
	/// </summary>
	public class SerializerRoundTripTests
	{
		[Fact]
		public void PlayerDataComesBackEqual()
		{
			Host.StartSlotscraft();
			User user = new User();
			user.CreateNewUser(new Game());
			// 123456789012 is above int.MaxValue (2147483647), so a long member cut to 32 bits
			// would fail the comparison.
			user.PlayerCredits = 123456789012L;
			user.PlayerExperience = 98765;
			user.MaxBetTier = 9;
			user.CurrentBetTier = 5;
			user.FTUEStepsCompleted = new List<string> { "Intro", "FirstSpin" };
			user.FTUEGroups = new Dictionary<string, FTUEStepState> { { "Lobby", FTUEStepState.COMPLETED }, { "Town", FTUEStepState.IN_PROGRESS } };
			// This is a dictionary nested inside a dictionary value, with int and bool values.
			user.RecipeProgresses[4] = new RecipeProgress { CurrentLevel = 2, TimesCompleted = new Dictionary<int, int> { { 11, 3 } }, CanBeCompleted = new Dictionary<int, bool> { { 11, true } } };
			user.AllTimeBestHighScores[9] = new HighScoreData { FacebookId = 55501, CardType = CardTypes.Poker, Score = 5000, Index = 2, SlotId = 3 };
			user.CharmGroupCount = new Dictionary<int, int> { { 2, 4 } };
			user.NewCharmIds = new List<int> { 31, 32 };
			user.ProgressiveJackpotStatuses = new List<ProgressiveJackpotStatus>
			{
				new ProgressiveJackpotStatus { ProgressiveJackpotId = 6, TimesCompleted = 2, CardType = CardTypes.Tiki, StartTime = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc), CurrentJackpotMin = 1000, CurrentJackpotMax = 50000, SlotId = 12, JackpotTarget = ProgressiveJackpotStatus.JackpotTargets.Slot }
			};
			user.Add<HeroStatus>(7, 2);
			user.Get<HeroStatus>(7).CurrentZoneId = 3;
			user.Add<CurrencyStatus>(2, 500);
			user.Add<BuildingStatus>(40, 1);
			user.Get<BuildingStatus>(40).Add(new BuildingInstance { ZoneId = 1, LocationId = 8 });

			User read = RoundTrip(user);

			AssertSameData(user, read, "User");
			// The typed getter must find the status as its own subtype after reading, not just as
			// a base type.
			Assert.IsType<HeroStatus>(read.Get<HeroStatus>(7));
			Assert.IsType<BuildingInstance>(read.Get<BuildingStatus>(40).Children.Single());
		}

		[Fact]
		public void GameplayDataComesBackEqual()
		{
			Host.StartScratchers();
			Game game = new Game();
			game.BetTiers = new List<BetTier> { new BetTier { Id = 1, Amount = 2, Tier = 1, Level = 1 }, new BetTier { Id = 4, Amount = 250, Tier = 4, Card = CardTypes.Bingo, Level = 12, CharmTier = 3, DailyBonusChance = 0.25f, DailyBonusAmount = 40 } };
			game.ScratchCards = new List<ScratchCardData> { new ScratchCardData { CardType = CardTypes.FruityFortunes, IsActive = true, Name = "Fruity", CardTier = 2, CardCost = 40, BoardColumns = 3, BoardRows = 4, CosmicChance = 0.05f } };
			game.SlotsVersions = new List<SlotsVersion>
			{
				new SlotsVersion
				{
					// Floats and doubles are compared with Equals, so they must come back bit for
					// bit. 0.95 has no exact binary form, but it must still survive unchanged.
					Id = 21, Name = "Vegas", VersionId = 2, CardType = CardTypes.SlotsYesFreeSpins, RTPScale = 0.95, ReelSpinTime = 1.5f,
					SymbolData = new List<SlotsSymbolData> { new SlotsSymbolData { Id = 5, SlotsVersionId = 21, SymbolId = 8, Counts = "1,2,3", Payouts = "0,5,20", Height = 2, HitAnimTime = 0.75f } }
				}
			};
			game.BonusGames = new List<BonusGamesData>
			{
				new BonusGamesData { Id = 2, Name = "Pick", PrefabName = "PickGame", NonCreditRewardChance = 0.3f, Rewards = new List<BonusGamesReward> { new BonusGamesReward { Id = 7, BonusGameId = 2, Stage = 1, RewardType = RewardType.Credits, RewardChance = 0.5f, RewardAmount = 300 } } }
			};
			game.Levels = new List<BakedLevel> { new BakedLevel { Level = 2, RequiredExp = 150 }, new BakedLevel { Level = 3, RequiredExp = 400 } };
			game.QuickSales = new List<QuickSaleItem> { new QuickSaleItem { Id = 14, QuickSaleId = 2, ScreenName = "Flash", MinLevel = 5, StartTime = new DateTime(2024, 1, 2, 0, 0, 0, DateTimeKind.Utc) } };
			game.Promos = new PromoData { QuickSaleId = 2, QuickSales = new List<QuickSaleData> { new QuickSaleData { Id = 2, SaleProductId = "sale_2", SalePrice = 1.99f, SaleAmount = 5000 } } };

			SlotsPayoutLine line = new SlotsPayoutLine(5) { SymbolId = 8, Win3 = 20 };
			line.SetSingleReelOverallChance(2, 0.25);

			Game read = RoundTrip(game);

			AssertSameData(game, read, "Game");
			// The payout line is round tripped on its own, not as part of the Game.
			AssertSameData(line, RoundTrip(line), "SlotsPayoutLine");
		}

		[Fact]
		public void SlotscraftItemsComeBackAsTheirOwnSubtypes()
		{
			Host.StartSlotscraft();
			// 9000000000 is above the int range, the same check as the long credits on the user.
			BuildingType building = new BuildingType { Id = 19, Name = "Farm", Rank = 2, Purpose = BuildingPurpose.Farm, EntityTypeId = RewardType.Credits, Timer = 60, ShortRewardAmount = 9000000000L };
			building.Children.Add(new Ingredient { Id = 3, ParentId = 19, Index = 1, IngredientId = 12, Quantity = 4 });
			HeroStatus hero = new HeroStatus { EntityId = 7, Quantity = 1, CurrentZoneId = 2, StartDate = new DateTime(2024, 3, 4, 5, 6, 7, DateTimeKind.Utc) };
			hero.Add(new DelayedChest { OriginRewardType = RewardType.Credits, OriginRewardId = 4, Rarity = 2 });
			hero.Add(new LocationStatus { ZoneId = 2, LocationId = 5 });

			// Reading back through the interface means the serializer has to record the concrete
			// subtype. The IsType checks below prove that it did.
			IIndexedGameItem readBuilding = RoundTrip<IIndexedGameItem>(building);
			IUserStatus readHero = RoundTrip<IUserStatus>(hero);

			Assert.IsType<BuildingType>(readBuilding);
			Assert.IsType<Ingredient>(readBuilding.Children.Single());
			Assert.IsType<HeroStatus>(readHero);
			// The children must keep both their subtypes and their order.
			Assert.Equal(new[] { typeof(DelayedChest), typeof(LocationStatus) }, readHero.Children.Select(c => c.GetType()));
			AssertSameData(building, readBuilding, "BuildingType");
			AssertSameData(hero, readHero, "HeroStatus");
		}

		/// <summary>Writes the value with the serializer and reads it back as T.</summary>
		internal static T RoundTrip<T>(T value)
		{
			ProtoSerializer serializer = new ProtoSerializer();
			using (MemoryStream stream = new MemoryStream())
			{
				serializer.Serialize(stream, value);
				// The stream must be rewound before reading; otherwise the read starts at the end
				// of what was just written.
				stream.Position = 0;
				// The cast throws if a different type comes back.
				return (T)serializer.Deserialize(stream, null, typeof(T));
			}
		}

		/// <summary>
		/// Compares every ProtoMember of the two objects, going into lists, dictionaries and nested
		/// contracts. A null and an empty collection count as equal, as neither is written.
		/// </summary>
		internal static void AssertSameData(object expected, object actual, string path)
		{
			// Two nulls, or a null and an empty collection, count as equal in either direction.
			if (IsEmpty(expected) && IsEmpty(actual))
			{
				return;
			}
			// The type must match exactly, so a subclass read back as its base type fails here.
			Assert.True(expected != null && actual != null && expected.GetType() == actual.GetType(), path + ": " + expected + " came back as " + actual);
			Type type = expected.GetType();
			// Strings are handled here, before the IEnumerable branch, so they are not compared
			// char by char.
			if (type.IsPrimitive || type.IsEnum || expected is string || expected is DateTime)
			{
				Assert.True(expected.Equals(actual), path + ": " + expected + " came back as " + actual);
			}
			else if (expected is IDictionary dictionary)
			{
				// Dictionaries are enumerable too, so this branch comes first. Entries are matched
				// by key, so their order need not survive.
				IDictionary other = (IDictionary)actual;
				Assert.True(dictionary.Count == other.Count, path + ": " + dictionary.Count + " entries came back as " + other.Count);
				foreach (object key in dictionary.Keys)
				{
					Assert.True(other.Contains(key), path + ": key " + key + " is missing");
					AssertSameData(dictionary[key], other[key], path + "[" + key + "]");
				}
			}
			else if (expected is IEnumerable)
			{
				// List items are compared by position, so the order must come back the same.
				List<object> items = ((IEnumerable)expected).Cast<object>().ToList();
				List<object> otherItems = ((IEnumerable)actual).Cast<object>().ToList();
				Assert.True(items.Count == otherItems.Count, path + ": " + items.Count + " items came back as " + otherItems.Count);
				for (int i = 0; i < items.Count; i++)
				{
					AssertSameData(items[i], otherItems[i], path + "[" + i + "]");
				}
			}
			else
			{
				// DeclaredOnly returns only a type's own members. Walking up through each base
				// type reaches inherited and private ProtoMembers.
				for (; type != null; type = type.BaseType)
				{
					foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					{
						// Members without ProtoMember are skipped, so any state that is not
						// serialized may differ.
						if (member.IsDefined(typeof(ProtoMemberAttribute)) && (member is FieldInfo || member is PropertyInfo))
						{
							AssertSameData(ValueOf(member, expected), ValueOf(member, actual), path + "." + member.Name);
						}
					}
				}
			}
		}

		private static bool IsEmpty(object value)
		{
			// Arrays are ICollection, so an empty array counts as empty here.
			return value == null || (value is ICollection && ((ICollection)value).Count == 0);
		}

		private static object ValueOf(MemberInfo member, object owner)
		{
			return member is FieldInfo ? ((FieldInfo)member).GetValue(owner) : ((PropertyInfo)member).GetValue(owner);
		}
	}
}
