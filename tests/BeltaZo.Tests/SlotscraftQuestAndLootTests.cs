using System.Collections.Generic;
using BeltaZo.Domain;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services.Slotscraft;
using CalvaDex.Shared.Infrastructure.Services;
using Xunit;

namespace BeltaZo.Tests
{
	public class SlotscraftQuestAndLootTests
	{
		[Fact]
		public void FinishingADailyQuestCompletesTheTrackerAndPaysItsPrize()
		{
			Host.StartSlotscraft();
			QuestService quests = ServiceFactory.GetInstance<QuestService>();
			Game game = new Game();
			// The objective names no monster, so killing monster 5 counts.
			game.Add(Quest(1, "KillThree", QuestObjectiveType.Kill, RewardType.Monster, 3));
			// The tracker counts completed quests and needs one.
			QuestType tracker = Quest(2, QuestService.CompleteQuests, QuestObjectiveType.CompleteQuest, RewardType.Quest, 1);
			// The tracker pays the 50 of InstantRewards twice over, 100 in all.
			tracker.BaseRewardMultiplier = 2;
			game.Add(tracker);
			game.Add(Table(1, "InstantRewards", Item(RewardType.Currency, 11, 50, 50, 1, false)));
			User user = Host.NewUser(game, false);
			MersenneTwister random = Host.Random();

			quests.RefreshDailyQuestList(game, user, random);
			Assert.Equal(QuestGroup.Daily, user.Get<QuestStatus>(1).QuestGroup);
			// A second refresh on the same day is refused.
			Assert.False(quests.CanRefreshQuests(user));

			List<QuestInfo> finished = quests.AddQuestProgress(user, game, QuestObjectiveType.Kill, RewardType.Monster, 5, 2, 0, random);
			Assert.Empty(finished);
			Assert.Equal(2, user.Get<QuestStatus>(1).GetTypedChildAtIndex<ObjectiveStatus>(1).CurrentQuantity);

			// 4 more kills stop at the objective's 3.
			finished = quests.AddQuestProgress(user, game, QuestObjectiveType.Kill, RewardType.Monster, 5, 4, 0, random);
			Assert.Equal(3, user.Get<QuestStatus>(1).GetTypedChildAtIndex<ObjectiveStatus>(1).CurrentQuantity);
			Assert.True(user.Get<QuestStatus>(1).IsComplete(game));
			// Only the tracker is returned, although quest 1 finished as well.
			QuestInfo paid = Assert.Single(finished);
			Assert.Equal(2, paid.QuestType.Id);
			Assert.True(user.Get<QuestStatus>(2).IsComplete(game));
			Assert.Equal(100, user.Quantity(RewardType.Currency, 11));

			// A day later the dailies start over and the tracker pays again.
			MoveBackADay(user);
			quests.RefreshDailyQuestList(game, user, random);
			Assert.False(user.Get<QuestStatus>(2).IsComplete(game));

			finished = quests.AddQuestProgress(user, game, QuestObjectiveType.Kill, RewardType.Monster, 5, 3, 0, random);
			Assert.Equal(2, Assert.Single(finished).QuestType.Id);
			// A second payment of 100.
			Assert.Equal(200, user.Quantity(RewardType.Currency, 11));
		}

		// An objective this event does not match is skipped, and a quest of several
		// objectives is reported, and counted as a daily, once the event that finishes it comes.
		[Fact]
		public void QuestsOfSeveralObjectivesProgressEachAndFinish()
		{
			Host.StartSlotscraft();
			QuestService quests = ServiceFactory.GetInstance<QuestService>();
			Game game = new Game();
			QuestType twoMonsters = Quest(1, "KillFiveAndSix", QuestObjectiveType.Kill, RewardType.Monster, 2);
			((QuestObjective)twoMonsters.Children[0]).EntityItemId = 5;
			twoMonsters.Children.Add(new QuestObjective { Id = 11, Index = 2, ObjectiveType = QuestObjectiveType.Kill, EntityType = RewardType.Monster, EntityItemId = 6, Amount = 2 });
			game.Add(twoMonsters);
			QuestType killAndCraft = Quest(3, "KillAndCraft", QuestObjectiveType.Kill, RewardType.Monster, 1);
			killAndCraft.Children.Add(new QuestObjective { Id = 13, Index = 2, ObjectiveType = QuestObjectiveType.Craft, EntityType = RewardType.Recipe, Amount = 1 });
			game.Add(killAndCraft);
			game.Add(Quest(2, QuestService.CompleteQuests, QuestObjectiveType.CompleteQuest, RewardType.Quest, 5));
			User user = Host.NewUser(game, false);
			MersenneTwister random = Host.Random();
			quests.RefreshDailyQuestList(game, user, random);

			// Two kills of monster 6 fill objective 2 and the any-monster kill objective of
			// KillAndCraft, yet neither quest is done.
			Assert.Empty(quests.AddQuestProgress(user, game, QuestObjectiveType.Kill, RewardType.Monster, 6, 2, 0, random));
			Assert.Equal(2, user.Get<QuestStatus>(1).GetTypedChildAtIndex<ObjectiveStatus>(2).CurrentQuantity);
			Assert.Equal(1, Assert.Single(quests.AddQuestProgress(user, game, QuestObjectiveType.Kill, RewardType.Monster, 5, 2, 0, random)).QuestType.Id);
			// The craft finishes quest 3, and the tracker has counted two of its five.
			Assert.Equal(3, Assert.Single(quests.AddQuestProgress(user, game, QuestObjectiveType.Craft, RewardType.Recipe, 100, 1, 0, random)).QuestType.Id);
			Assert.Equal(2, user.Get<QuestStatus>(2).GetTypedChildAtIndex<ObjectiveStatus>(1).CurrentQuantity);
		}

		[Fact]
		public void RandomDailiesComeBackTheNextDay()
		{
			Host.StartSlotscraft();
			QuestService quests = ServiceFactory.GetInstance<QuestService>();
			Game game = new Game();
			game.Add(Quest(1, "KillOne", QuestObjectiveType.Kill, RewardType.Monster, 1));
			// Quests 2 to 7 form the pool of six.
			for (int id = 2; id <= 7; id++)
			{
				QuestType pooled = Quest(id, "Random", QuestObjectiveType.Kill, RewardType.Monster, 1);
				pooled.AlwaysAvailable = false;
				game.Add(pooled);
			}
			User user = Host.NewUser(game, false);
			MersenneTwister random = Host.Random();

			// One quest always, five of the six from the pool.
			quests.RefreshDailyQuestList(game, user, random);
			// A single kill finishes all six, since each needs only one.
			Assert.Equal(6, quests.AddQuestProgress(user, game, QuestObjectiveType.Kill, RewardType.Monster, 5, 1, 0, random).Count);

			MoveBackADay(user);
			quests.RefreshDailyQuestList(game, user, random);
			Assert.Equal(6, quests.AddQuestProgress(user, game, QuestObjectiveType.Kill, RewardType.Monster, 5, 1, 0, random).Count);
		}

		[Fact]
		public void AddingAQuestAgainStartsItsObjectivesAfresh()
		{
			Host.StartSlotscraft();
			QuestService quests = ServiceFactory.GetInstance<QuestService>();
			Game game = new Game();
			QuestType quest = Quest(1, "KillThree", QuestObjectiveType.Kill, RewardType.Monster, 3);
			quest.QuestGroup = QuestGroup.Timed;
			game.Add(quest);
			User user = Host.NewUser(game, false);
			MersenneTwister random = Host.Random();

			quests.AddQuest(user, quest, 1, 2);
			Assert.True(quests.HasQuest(1, game, user));
			QuestInfo done = Assert.Single(quests.AddQuestProgress(user, game, QuestObjectiveType.Kill, RewardType.Monster, 5, 3, 0, random));
			Assert.True(done.QuestStatus.IsComplete(game));

			// Adding the quest again returns a status with no progress, which 3 more kills finish.
			QuestStatus again = quests.AddQuest(user, quest, 1, 2);
			Assert.False(again.IsComplete(game));
			Assert.Single(quests.AddQuestProgress(user, game, QuestObjectiveType.Kill, RewardType.Monster, 5, 3, 0, random));
			Assert.True(again.IsComplete(game));
		}

		[Fact]
		public void QuestsAreNotRefreshedTwiceInOneDayNorAddedForNothing()
		{
			Host.StartSlotscraft();
			QuestService quests = ServiceFactory.GetInstance<QuestService>();
			Game game = new Game();
			game.Add(Quest(1, "KillThree", QuestObjectiveType.Kill, RewardType.Monster, 3));
			User user = Host.NewUser(game, false);
			// Marks today's refresh as done, so the refresh below adds nothing.
			user.LastQuestRefreshTime = quests.GetQuestStartTime();

			quests.RefreshDailyQuestList(game, user, Host.Random());

			Assert.Null(user.Get<QuestStatus>(1));
			// A null quest or a null user adds nothing.
			Assert.Null(quests.AddQuest(user, null, 1, 1));
			Assert.Null(quests.AddQuest(null, game.Get<QuestType>(1), 1, 1));
		}

		[Fact]
		public void RollingATableGivesTheRolledRewards()
		{
			Host.StartSlotscraft();
			SpawnService spawns = ServiceFactory.GetInstance<SpawnService>();
			Game game = new Game();
			// Currency 11 always rolls 10; currency 12 has a half chance of 3.
			game.Add(Table(5, "Chest", Item(RewardType.Currency, 11, 10, 10, 1, true), Item(RewardType.Currency, 12, 3, 3, 0.5, false)));
			User user = Host.NewUser(game, false);

			Assert.True(spawns.RollAndGiveRewards(user, game, Host.Random(), 5, 2));

			Assert.Equal(20, user.Quantity(RewardType.Currency, 11));
			// 3 from each of the two rolls.
			Assert.Equal(6, user.Quantity(RewardType.Currency, 12));
		}

		[Fact]
		public void RollingAnUnknownTableOrNoTimesGivesNothing()
		{
			Host.StartSlotscraft();
			SpawnService spawns = ServiceFactory.GetInstance<SpawnService>();
			Game game = new Game();
			game.Add(Table(5, "Chest", Item(RewardType.Currency, 11, 10, 10, 1, true)));
			User user = Host.NewUser(game, false);
			MersenneTwister random = Host.Random();

			// Table 6 does not exist.
			Assert.Empty(spawns.RollImmediate(user, game, random, 6));
			Assert.False(spawns.RollAndGiveRewards(user, game, random, 6, 1));
			// Zero rolls succeed but give nothing.
			Assert.True(spawns.RollAndGiveRewards(user, game, random, 5, 0));
			Assert.Equal(0, user.Quantity(RewardType.Currency, 11));
		}

		[Fact]
		public void GemCostPricesTheMissingCurrency()
		{
			Host.StartSlotscraft();
			CurrencyService currencies = ServiceFactory.GetInstance<CurrencyService>();
			Game game = new Game();
			game.Add(new CurrencyType { Id = 11, Rank = 2, InternalName = "Stone" });
			// One gem rate per thousand for each currency rank: 20 at index 1, 40 at index 2.
			game.Add(Table(1, "GemsPerThousandCurrency", Item(RewardType.Currency, 0, 20, 20, 1, false), Item(RewardType.Currency, 0, 40, 40, 1, false)));
			User user = Host.NewUser(game, false);
			user.Add(RewardType.Currency, 11, 500);

			// The 2500 missing at rank 2's 40 per thousand is 100; with true the full 3000 is
			// priced, which gives 120.
			Assert.Equal(100.0, currencies.GetSingleCurrencyGemsCost(user, game, 11, 3000), 3);
			Assert.Equal(120.0, currencies.GetSingleCurrencyGemsCost(user, game, 11, 3000, true), 3);
			// 200 missing at 40 per thousand is exactly 8, which the callers' rounding up keeps at 8.
			Assert.Equal(8.0, currencies.GetSingleCurrencyGemsCost(user, game, 11, 700));
		}

		[Fact]
		public void GemCostIsZeroForAnUnknownCurrencyOrEnoughHeld()
		{
			Host.StartSlotscraft();
			CurrencyService currencies = ServiceFactory.GetInstance<CurrencyService>();
			Game game = new Game();
			game.Add(new CurrencyType { Id = 11, Rank = 2, InternalName = "Stone" });
			User user = Host.NewUser(game, false);
			user.Add(RewardType.Currency, 11, 500);

			Assert.Equal(0.0, currencies.GetSingleCurrencyGemsCost(user, game, 12, 3000));
			// Exactly enough is held.
			Assert.Equal(0.0, currencies.GetSingleCurrencyGemsCost(user, game, 11, 500));
		}

		[Fact]
		public void EntityRulesFindTheNextRankAndCoalesceRewards()
		{
			Host.StartSlotscraft();
			EntityService entities = ServiceFactory.GetInstance<EntityService>();
			Game game = HeroGame();
			game.Add(new CurrencyType { Id = 11, Rank = 3 });
			game.Add(new CurrencyType { Id = 12, Rank = 2 });
			User user = Host.NewUser(game, false);
			MersenneTwister random = Host.Random();

			Assert.Equal(2, entities.GetNextRankObject<HeroType, HeroStatus>(user, game, 1).Id);
			Assert.True(entities.CanGetMore(user, game, random, RewardType.Hero, 2));

			List<RewardEntry> rewards = new List<RewardEntry>
			{
				new RewardEntry { RewardType = RewardType.Currency, RewardItemId = 11, RewardAmount = 2 },
				new RewardEntry { RewardType = RewardType.Currency, RewardItemId = 12, RewardAmount = 5 },
				new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 100 },
				new RewardEntry { RewardType = RewardType.Currency, RewardItemId = 12, RewardAmount = 3 },
			};
			List<RewardEntry> merged = entities.CoalesceRewards(user, game, random, rewards);

			Assert.Equal(3, merged.Count);
			// Credits come first, then currencies by rank: 12 (rank 2) before 11 (rank 3), with
			// its two entries merged as 5 + 3 = 8.
			Assert.Equal(RewardType.Credits, merged[0].RewardType);
			Assert.Equal(12, merged[1].RewardItemId);
			Assert.Equal(8, merged[1].RewardAmount);
			Assert.Equal(11, merged[2].RewardItemId);
			// The input list is left unchanged.
			Assert.Equal(5, rewards[1].RewardAmount);
		}

		[Fact]
		public void CanGetMoreRefusesOwnedRanksAndMissingInput()
		{
			Host.StartSlotscraft();
			EntityService entities = ServiceFactory.GetInstance<EntityService>();
			Game game = HeroGame();
			User user = Host.NewUser(game, false);
			MersenneTwister random = Host.Random();

			// A new user cannot get more of hero 1, while hero 2 was allowed above.
			Assert.False(entities.CanGetMore(user, game, random, RewardType.Hero, 1));
			Assert.False(entities.CanGetMore(null, game, random, RewardType.Hero, 2));
			Assert.True(entities.CanGetMore(user, game, random, RewardType.Hero, 1, 0));
		}

		/// <summary>
		/// Moves the refresh time and every quest start a day back, so that the next refresh sees a
		/// new day.
		/// </summary>
		private static void MoveBackADay(User user)
		{
			user.LastQuestRefreshTime = user.LastQuestRefreshTime.AddDays(-1);
			foreach (QuestStatus status in user.GetTypedListCopy<QuestStatus>())
			{
				status.StartDate = status.StartDate.AddDays(-1);
			}
		}

		private static Game HeroGame()
		{
			Game game = new Game();
			game.Add(new HeroType { Id = 1, Rank = 1 });
			game.Add(new HeroType { Id = 2, ParentId = 1, Rank = 2 });
			game.Add(new HeroType { Id = 3, ParentId = 1, Rank = 3 });
			return game;
		}

		/// <summary>
		/// A daily, always available quest with one objective at index 1 that shares the quest's
		/// id.
		/// </summary>
		private static QuestType Quest(int id, string name, QuestObjectiveType objectiveType, RewardType entityType, int amount)
		{
			QuestType quest = new QuestType { Id = id, InternalName = name, QuestGroup = QuestGroup.Daily, AlwaysAvailable = true };
			quest.Children.Add(new QuestObjective { Id = id, Index = 1, ObjectiveType = objectiveType, EntityType = entityType, Amount = amount });
			return quest;
		}

		/// <summary>
		/// Indexes run from 1 in argument order; GemCostPricesTheMissingCurrency relies on this,
		/// since its rank 2 currency is priced at the second item's rate.
		/// </summary>
		private static SpawnTable Table(int id, string name, params SpawnItem[] items)
		{
			SpawnTable table = new SpawnTable { Id = id, InternalName = name };
			for (int i = 0; i < items.Length; i++)
			{
				items[i].Index = i + 1;
				table.Children.Add(items[i]);
			}
			return table;
		}

		private static SpawnItem Item(RewardType type, int id, int min, int max, double chance, bool alwaysRoll)
		{
			return new SpawnItem { RewardType = type, RewardItemId = id, MinQuantity = min, MaxQuantity = max, Chance = chance, AlwaysRoll = alwaysRoll };
		}
	}
}
