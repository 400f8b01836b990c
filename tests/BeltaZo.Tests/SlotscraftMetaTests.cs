using System;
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
	/// <summary>
	/// Each test builds its own game with one of the helpers at the end of the class.
	/// </summary>
	public class SlotscraftMetaTests
	{
		[Fact]
		public void PurchasePointsRaiseTheVipRank()
		{
			Host.StartSlotscraft();
			SlotscraftVIPService vip = ServiceFactory.GetInstance<SlotscraftVIPService>();
			Game game = VipGame();
			User user = Host.NewUser(game, false);

			// Rank 1 carries a status points multiplier of 1.5.
			long points = vip.GetStatusPointsFromPrice(user, game, 4.99f);
			vip.AddStatusPoints(user, game, points);

			Assert.Equal(748, points);
			// 748 passes rank 2's 500 but not rank 3's 1000.
			Assert.Equal(2, vip.GetCurrentVipLevel(user, game).Id);
			Assert.Equal(748, vip.GetUserVIPStatus(user, game).StatusPoints);
			// Reaching rank 2 gives one VIP status with id 2.
			Assert.Equal(1, user.Quantity<VIPStatus>(2));
			Assert.Equal(3, vip.GetNextVipLevel(user, game).Id);
		}

		[Fact]
		public void VipPointsAreNotAddedForNothingOrAnUnknownRankAndKeepTheRankBelowTheNext()
		{
			Host.StartSlotscraft();
			SlotscraftVIPService vip = ServiceFactory.GetInstance<SlotscraftVIPService>();
			Game game = VipGame();
			User user = Host.NewUser(game, false);

			vip.AddStatusPoints(user, game, 0);
			Assert.Equal(0, vip.GetUserVIPStatus(user, game).StatusPoints);

			// A game with no VIP types stores no points.
			vip.AddStatusPoints(user, new Game(), 600);
			Assert.Equal(0, vip.GetUserVIPStatus(user, game).StatusPoints);

			// The 100 points are added as given, not multiplied by rank 1's 1.5, and stay below
			// the 500 for rank 2.
			vip.AddStatusPoints(user, game, 100);
			Assert.Equal(100, vip.GetUserVIPStatus(user, game).StatusPoints);
			Assert.Equal(1, vip.GetCurrentVipLevel(user, game).Id);
		}

		[Fact]
		public void SpinningTheWheelCountsTheSpinAndTakesItsCost()
		{
			Host.StartSlotscraft();
			WheelService wheels = ServiceFactory.GetInstance<WheelService>();
			Game game = WheelGame();
			User user = Host.NewUser(game, false);
			user.Add(RewardType.Currency, 11, 50);

			// One spin is paid with currency 11 at 30 and one with -1 at 100, which is taken from
			// credits.
			Assert.True(wheels.CanSpinWheel(game, user, 1, 11));
			wheels.ProcessWheelSpin(game, user, 1, 11);
			Assert.True(wheels.CanSpinWheel(game, user, 1, -1));
			wheels.ProcessWheelSpin(game, user, 1, -1);

			Assert.Equal(2, user.Get<WheelStatus>(1).TimesSpun);
			// 50 less 30.
			Assert.Equal(20, user.Quantity(RewardType.Currency, 11));
			// A new user's 1000 credits less 100.
			Assert.Equal(900, user.PlayerCredits);
		}

		[Fact]
		public void TheWheelCannotBeSpunWithoutStatusWheelSpinsOrCurrency()
		{
			Host.StartSlotscraft();
			WheelService wheels = ServiceFactory.GetInstance<WheelService>();
			Game game = WheelGame();
			User user = Host.NewUser(game, false);
			user.Add(RewardType.Currency, 11, 29);
			// Wheel 2 gets a status but has no WheelType.
			user.Get<WheelStatus>(2, true);

			// Wheel 3 does not exist.
			Assert.False(wheels.CanSpinWheel(game, user, 3, 11));
			Assert.False(wheels.CanSpinWheel(game, user, 2, 11));
			// 29 held is below the cost of 30.
			Assert.False(wheels.CanSpinWheel(game, user, 1, 11));
			// Two spins use up the MaxSpinsPerReset of 2.
			user.Get<WheelStatus>(1).TimesSpun = 2;
			Assert.False(wheels.CanSpinWheel(game, user, 1, -1));
		}

		[Fact]
		public void TheMerchantOffersANeededCurrencyAndSellsIt()
		{
			Host.StartSlotscraft();
			TravelingMerchantService merchant = ServiceFactory.GetInstance<TravelingMerchantService>();
			Game game = MerchantGame();
			User user = Host.NewUser(game, false);
			user.Add(RewardType.Currency, 13, 35);

			MersenneTwister random = Host.Random();

			// Gold 14 is offered because the recipe raising building 19 to 20 needs 5 of it; the
			// first unit costs 10 stone.
			TravelingMerchantStatus offer = Assert.Single(merchant.GetTraderItems(user, game, random, false));
			Assert.Same(offer, Assert.Single(user.GetTypedListCopy<TravelingMerchantStatus>()));
			Assert.Equal(13, offer.StartCurrencyId);
			Assert.Equal(14, offer.EndCurrencyId);
			Assert.Equal(10, offer.StartCurrencyQuantity);
			Assert.Equal(5, offer.NumNeeded);

			// The two buys cost 10 and then 20, leaving 35 − 30 = 5 stone and 2 gold; each buy
			// lowers NumNeeded by one.
			Assert.True(merchant.PurchaseResources(user, game, offer));
			Assert.True(merchant.PurchaseResources(user, game, offer));

			Assert.Equal(5, user.Quantity(RewardType.Currency, 13));
			Assert.Equal(2, user.Quantity(RewardType.Currency, 14));
			Assert.Equal(3, offer.NumNeeded);
			// A third buy would cost 30.
			Assert.Equal(30, merchant.GetPurchaseCost(user, game, offer));

			// A forced update drops the old offer; 5 stone buy nothing new.
			Assert.Empty(merchant.GetTraderItems(user, game, random, true));
			Assert.Empty(user.GetTypedListCopy<TravelingMerchantStatus>());
		}

		[Fact]
		public void TheMerchantRefusesUntradedIdsFilledNeedsAndShortFunds()
		{
			Host.StartSlotscraft();
			TravelingMerchantService merchant = ServiceFactory.GetInstance<TravelingMerchantService>();
			Game game = MerchantGame();
			User user = Host.NewUser(game, false);
			user.Add(RewardType.Currency, 13, 15);

			// Currency 3 is not in the game.
			Assert.False(merchant.PurchaseResources(user, game, Offer(3, 14, 1)));
			// Nothing is needed.
			Assert.False(merchant.PurchaseResources(user, game, Offer(13, 14, 0)));
			TravelingMerchantStatus offer = Offer(13, 14, 1);
			// One earlier purchase raises the price to 20, above the 15 held.
			offer.PurchaseTimes = 1;
			Assert.False(merchant.PurchaseResources(user, game, offer));

			Assert.Equal(15, user.Quantity(RewardType.Currency, 13));
			Assert.Equal(0, user.Quantity(RewardType.Currency, 14));
			Assert.Equal(1, offer.NumNeeded);
		}

		[Fact]
		public void GiftingLimitResetsEveryPeriod()
		{
			Host.StartSlotscraft();
			GiftingService gifting = ServiceFactory.GetInstance<GiftingService>();
			Game game = new Game();
			User user = Host.NewUser(game, false);
			// A fixed time keeps the 300 second period boundaries exact.
			DateTime now = new DateTime(2024, 1, 1, 12, 0, 0, DateTimeKind.Utc);

			gifting.UpdateGiftingStatus(user, game, now);
			Assert.Equal(15, gifting.GetRemainingGiftsToCollect(user, game));
			user.Get<GiftingStatus>(1).GiftsCollected = 15;
			Assert.False(gifting.CanCollectGift(user, game, now));

			// At 299 seconds the first period has not yet ended.
			gifting.UpdateGiftingStatus(user, game, now.AddSeconds(299));
			Assert.Equal(0, gifting.GetRemainingGiftsToCollect(user, game));

			// At 300 seconds the limit resets, and the next reset falls 300 seconds later, at 600.
			gifting.UpdateGiftingStatus(user, game, now.AddSeconds(300));
			Assert.True(gifting.CanCollectGift(user, game, now.AddSeconds(300)));
			Assert.Equal(15, gifting.GetRemainingGiftsToCollect(user, game));
			Assert.Equal(now.AddSeconds(600), user.Get<GiftingStatus>(1).NextGiftResetTime);
		}

		[Fact]
		public void GiftingWithoutUserOrGameAllowsNothing()
		{
			Host.StartSlotscraft();
			GiftingService gifting = ServiceFactory.GetInstance<GiftingService>();
			Game game = new Game();
			User user = Host.NewUser(game, false);

			Assert.False(gifting.CanCollectGift(null, game, DateTime.UtcNow));
			Assert.Equal(0, gifting.GetRemainingGiftsToCollect(user, null));
		}

		[Fact]
		public void TriggersScheduleAndClearPushes()
		{
			Host.StartSlotscraft();
			PushNotificationProcessingService pushes = ServiceFactory.GetInstance<PushNotificationProcessingService>();
			Game game = PushGame();
			User user = Host.NewUser(game, false);
			DateTime now = new DateTime(2024, 1, 1, 12, 0, 0, DateTimeKind.Utc);

			// The GameClosed trigger at Global schedules push 1 after its delay of 3600 seconds.
			List<PushNotificationType> fired = pushes.ProcessPushNotificationTrigger(game, user, PushNotificationTriggerLocation.Global, now);

			Assert.Equal(1, Assert.Single(fired).Id);
			PushNotificationStatus status = user.Get<PushNotificationStatus>(1);
			Assert.True(status.IsScheduled);
			Assert.Equal(now.AddHours(1), status.TriggerTime);

			// The Vip trigger clears the push, and the cleared push is still returned.
			fired = pushes.ProcessPushNotificationTrigger(game, user, PushNotificationTriggerLocation.Vip, now);

			Assert.Equal(1, Assert.Single(fired).Id);
			Assert.False(status.IsScheduled);
			Assert.Equal(DateTime.MinValue, status.TriggerTime);
		}

		[Fact]
		public void UnknownOrUnscheduledPushesLeaveTheUserAlone()
		{
			Host.StartSlotscraft();
			PushNotificationProcessingService pushes = ServiceFactory.GetInstance<PushNotificationProcessingService>();
			Game game = PushGame();
			User user = Host.NewUser(game, false);

			// Push 9 does not exist; cancelling push 1, which was never scheduled, creates no
			// status.
			pushes.SchedulePushNotification(game, user, 9, DateTime.UtcNow);
			pushes.CancelPushNotification(game, user, 1);

			Assert.Empty(user.GetTypedListCopy<PushNotificationStatus>());
		}

		private static Game VipGame()
		{
			Game game = new Game();
			VIPType first = new VIPType { Id = 1, Rank = 1, StatusPointsRequired = 0 };
			first.Children.Add(new VIPAttribute { Index = 1, AttributeType = VIPAttributeType.StatusPointsMultiplier, Value = 1.5f });
			game.Add(first);
			game.Add(new VIPType { Id = 2, Rank = 2, StatusPointsRequired = 500 });
			game.Add(new VIPType { Id = 3, Rank = 3, StatusPointsRequired = 1000 });
			return game;
		}

		private static Game WheelGame()
		{
			Game game = new Game();
			game.Add(new WheelType { Id = 1, MaxSpinsPerReset = 2, SpinCostPerCurrencyType = new Dictionary<int, int> { { 11, 30 }, { -1, 100 } } });
			return game;
		}

		private static Game MerchantGame()
		{
			// The starter building 19 (placed by the new-user setup) can be raised to 20 with a
			// recipe that needs 5 of the rank 4 currency 14; the player holds the rank 3 currency 13.
			Game game = new Game();
			game.Add(new BuildingType { Id = 19, Rank = 1 });
			game.Add(new BuildingType { Id = 20, ParentId = 19, Rank = 2 });
			RecipeType recipe = new RecipeType { Id = 1, OutputType = RewardType.Building, OutputItemId = 20, OutputQuantity = 1 };
			recipe.Children.Add(new Ingredient { Index = 1, IngredientType = RewardType.Currency, IngredientId = 14, Quantity = 5 });
			game.Add(recipe);
			game.Add(new CurrencyType { Id = 13, Rank = 3, Name = "Stone", InternalName = "Stone" });
			game.Add(new CurrencyType { Id = 14, Rank = 4, Name = "Gold", InternalName = "Gold" });
			return game;
		}

		private static TravelingMerchantStatus Offer(int startId, int endId, int numNeeded)
		{
			return new TravelingMerchantStatus { StartCurrencyId = startId, EndCurrencyId = endId, StartCurrencyQuantity = 10, NumNeeded = numNeeded };
		}

		private static Game PushGame()
		{
			Game game = new Game();
			PushNotificationType push = new PushNotificationType { Id = 1, Delay = 3600 };
			push.Children.Add(new PushNotificationTriggerType { Index = 1, Type = PushNotificationTriggerTypeAction.Schedule, TriggerCondition = PushNotificationTriggerCondition.GameClosed, TriggerLocation = PushNotificationTriggerLocation.Global });
			push.Children.Add(new PushNotificationTriggerType { Index = 2, Type = PushNotificationTriggerTypeAction.Clear, TriggerCondition = PushNotificationTriggerCondition.GameOpen, TriggerLocation = PushNotificationTriggerLocation.Vip });
			game.Add(push);
			return game;
		}
	}
}
