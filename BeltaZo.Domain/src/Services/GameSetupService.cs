/*
 * Registers one instance of each service with ServiceFactory, so other code can fetch it through
 * GetInstance. SetupServices adds the shared services, and SetupScratchersSpecificServices adds
 * the scratchers ones. GetGamePrefix maps a game name to a prefix string.
 */
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.BundleManager;
using BeltaZo.Domain.Services.Slotscraft;

namespace BeltaZo.Domain.Services
{
	public class GameSetupService
	{
		public static void SetupServices()
		{
			
			ServiceFactory.Inject<FTUEService>(new FTUEService());
			ServiceFactory.Inject<ProgressiveJackpotService>(new ProgressiveJackpotService());
			ServiceFactory.Inject<DeepLinkingService>(new DeepLinkingService());
			ServiceFactory.Inject<RewardService>(new RewardService());
			ServiceFactory.Inject<CraftingService>(new CraftingService());
			ServiceFactory.Inject<ScratchCardService>(new ScratchCardService());
			ServiceFactory.Inject<ScaleCardService>(new ScaleCardService());
			ServiceFactory.Inject<LuckService>(new LuckService());
			ServiceFactory.Inject<RetentionService>(new RetentionService());
			
			
			ServiceFactory.Inject<TournamentService>(new TournamentService());
			ServiceFactory.Inject<CharmService>(new CharmService());

			ServiceFactory.Inject<BonusGameService>(new BonusGameService());

			ServiceFactory.Inject<SetupSlotMachineService>(new SetupSlotMachineService());
			ServiceFactory.Inject<ComboService>(new ComboService());
		}

		public static void SetupScratchersSpecificServices()
		{
			ServiceFactory.Inject<VIPService>(new VIPService());
			// Registered under the base QuestService type, so lookups of QuestService receive this
			// subclass instance.
			ServiceFactory.Inject<QuestService>(new ScratchersQuestService());
			
			ServiceFactory.Inject<SlotsService>(new SlotsService());
			
			ServiceFactory.Inject<UserDataService>(new UserDataService());
			ServiceFactory.Inject<StoreService>(new StoreService());
		}

		/// <summary>
		/// Only PanSlots has a prefix, "Pan", and every other game gets an empty string.
		/// </summary>
		public static string GetGamePrefix(GameName gameName)
		{
			switch (gameName)
			{
				case GameName.PanSlots:
					return "Pan";
			}
			return "";
		}
	}
}
