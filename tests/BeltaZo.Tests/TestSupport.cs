using System.Collections.Generic;
using BeltaZo.Domain;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Log;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services;
using BeltaZo.Domain.Services.Slotscraft;
using CalvaDex.Shared.Infrastructure.Services;
using Xunit;

// The services are process-wide singletons, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BeltaZo.Tests
{
	/// <summary>The host's log, which the host injects before the setup.</summary>
	public class ListLog : ILogService
	{
		public readonly List<string> Messages = new List<string>();

		public void Log(string message, LogLevel logLevel)
		{
			Messages.Add(message);
		}
	}

	/// <summary>Starts the library as the host does.</summary>
	public static class Host
	{
		public static ListLog StartScratchers()
		{
			ListLog log = Reset();
			GameSetupService.SetupServices();
			GameSetupService.SetupScratchersSpecificServices();
			ServiceFactory.GetInstance<ScratchCardService>().ClearCardCache();
			return log;
		}

		public static ListLog StartSlotscraft()
		{
			ListLog log = Reset();
			GameSetupService.SetupServices();
			SlotsCraftSetup.SetupServices();
			ServiceFactory.GetInstance<ScratchCardService>().ClearCardCache();
			return log;
		}

		/// <summary>
		/// A new player as the host makes one; the scratchers host also calls EnsureInit itself,
		/// while in Slotscraft CreateNewUser reaches it through SlotscraftUserDataService.
		/// </summary>
		public static User NewUser(Game game, bool ensureInit)
		{
			User user = new User();
			user.CreateNewUser(game);
			if (ensureInit)
			{
				user.EnsureInit(game);
			}
			return user;
		}

		public static MersenneTwister Random(int seed = 42)
		{
			return new MersenneTwister(seed);
		}

		private static ListLog Reset()
		{
			// Services a setup does not inject are made on first request; forget those of an
			// earlier test so each test starts from its own setup.
			ServiceFactory.Remove<CardRTPAnalysisService>();
			ServiceFactory.Remove<VIPService>();
			ServiceFactory.Remove<BonusGameService>();
			ServiceFactory.Remove<SlotscraftBonusGameService>();
			ListLog log = new ListLog();
			ServiceFactory.Inject<ILogService>(log);
			return log;
		}
	}
}
