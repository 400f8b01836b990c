/*
 * Registers the Slotscraft set of services with ServiceFactory in one static call. Most entries
 * put a new instance under its own type. The slots and user-data keys get Slotscraft subclasses.
 * The bonus-game key is removed and a Slotscraft bonus-game service is added. Other code looks
 * these instances up by type, as the store service does with SlotscraftVIPService, so this must
 * run before those lookups.
 */
using CalvaDex.Shared.Infrastructure.Services;

namespace BeltaZo.Domain.Services.Slotscraft
{
	using System.Collections.Generic;
	using BeltaZo.Domain.Entities.Enums;
	using BeltaZo.Domain.Entities.GameplayData;
	using BeltaZo.Domain.Entities.Slotscraft;
	using BeltaZo.Domain.Entities.UserData;

	/// <summary>
	/// A class to handle injecting the correct services for Slotscraft.
	/// </summary>
	public class SlotsCraftSetup
	{
		/// <summary>
		/// Injects the appropriate service implementations to create an instance of each service.
		/// </summary>
		public static void SetupServices()
		{
			// injects services we want to customize
			ServiceFactory.Inject<SlotsService>(new SlotscraftService());
			// SlotscraftStoreService fetches this instance by this exact type to apply the
			// purchase multiplier, and skips that step when the lookup yields null.
			ServiceFactory.Inject<SlotscraftVIPService>(new SlotscraftVIPService());
			ServiceFactory.Inject<BuildingService>(new BuildingService());
			ServiceFactory.Inject<CurrencyService>(new CurrencyService());
			ServiceFactory.Inject<EntityService>(new EntityService());
			ServiceFactory.Inject<HeroService>(new HeroService());
			ServiceFactory.Inject<MonsterService>(new MonsterService());
			ServiceFactory.Inject<QuestService>(new QuestService());
			ServiceFactory.Inject<RecipeService>(new RecipeService());
			ServiceFactory.Inject<SpawnService>(new SpawnService());
			ServiceFactory.Inject<ZoneService>(new ZoneService());
			ServiceFactory.Inject<SetupSlotMachineService>(new SetupSlotMachineService());
			ServiceFactory.Inject<BattleService>(new BattleService());
			ServiceFactory.Inject<TownHallService>(new TownHallService());
			ServiceFactory.Inject<SpellService>(new SpellService());
			ServiceFactory.Inject<DamageUpgradeService>(new DamageUpgradeService());
			// The base bonus-game key is cleared, and the Slotscraft bonus game is then registered
			// under its own type rather than under BonusGameService.
			ServiceFactory.Remove<BonusGameService>(); //this doesn't follow the usual injection concept
			ServiceFactory.Inject<SlotscraftBonusGameService>(new SlotscraftBonusGameService());
			// Lookups by UserDataService get the Slotscraft subclass, whose EnsureInit seeds
			// starter buildings, heroes, VIP, wheel and zone statuses.
			ServiceFactory.Inject<UserDataService>(new SlotscraftUserDataService());
			ServiceFactory.Inject<QuestService>(new QuestService());
			ServiceFactory.Inject<WheelService>(new WheelService());
			ServiceFactory.Inject<SlotscraftStoreService>(new SlotscraftStoreService());
			ServiceFactory.Inject<PushNotificationProcessingService>(new PushNotificationProcessingService());
			ServiceFactory.Inject<TravelingMerchantService>(new TravelingMerchantService());
			ServiceFactory.Inject<GiftingService>(new GiftingService());
		}
	}
}
