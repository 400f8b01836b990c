using System;
using System.Collections.Generic;
using System.IO;
using BeltaZo.Domain;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Log;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services;
using BeltaZo.Domain.Services.Slotscraft;
using CalvaDex.Shared.Infrastructure.Services;

namespace BeltaZo.Example
{
	/// <summary>The host's own log, which it injects before the setup.</summary>
	public class ConsoleLog : ILogService
	{
		public void Log(string message, LogLevel logLevel)
		{
			Console.WriteLine("[" + logLevel + "] " + message);
		}
	}

	/// <summary>Does the host's part: starts the library, hands in its data, saves the player.</summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			int seed;
			// Exit code 2 marks bad arguments. A seed that is not an int is rejected here rather
			// than given a default.
			if (args.Length != 2 || (args[0] != "scratchers" && args[0] != "slotscraft") || !int.TryParse(args[1], out seed))
			{
				Console.WriteLine("usage: BeltaZo.Example scratchers|slotscraft <seed>");
				return 2;
			}

			// The log goes in before any setup call so that anything the setup writes through
			// ILogService reaches the console.
			ServiceFactory.Inject<ILogService>(new ConsoleLog());
			// Every roll in the scratchers run comes from this one seeded generator, so the same
			// seed replays the same card.
			MersenneTwister random = new MersenneTwister(seed);
			GameSetupService.SetupServices();
			User user = args[0] == "scratchers" ? PlayScratchers(random) : StartSlotscraft();

			MemoryStream stream = new MemoryStream();
			new ProtoSerializer().Serialize(stream, user);
			// Serialize leaves the stream at its end. Without rewinding, Deserialize would find
			// nothing left to read.
			stream.Position = 0;
			User saved = (User)new ProtoSerializer().Deserialize(stream, null, typeof(User));
			// Only the credit balance is compared after the round trip.
			Console.WriteLine("saved player: " + stream.Length + " bytes, credits match: " + (saved.PlayerCredits == user.PlayerCredits));
			return 0;
		}

		private static User PlayScratchers(MersenneTwister random)
		{
			GameSetupService.SetupScratchersSpecificServices();
			Game game = new Game
			{
				BetTiers = new List<BetTier> { new BetTier { Id = 1, Amount = 10 }, new BetTier { Id = 2, Amount = 20 } },
				ScratchCards = new List<ScratchCardData>
				{
					new ScratchCardData
					{
						CardType = CardTypes.EmeraldMatchFive, CardTier = 0, WinningNumbers = 3, MinNumber = 1, MaxNumber = 20, MaxSplitCount = 2,
						RewardEntries = new List<RewardEntry>
						{
							new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 50, RewardChance = 0.5f },
							new RewardEntry { RewardType = RewardType.Credits, RewardAmount = 25, RewardChance = 0.25f },
						},
					},
				},
				SlotsVersions = new List<SlotsVersion> { new SlotsVersion { Id = 1, ColumnHeights = "3 3 3" } },
			};
			User user = new User();
			user.CreateNewUser(game);
			user.EnsureInit(game);
			Console.WriteLine("credits before: " + user.PlayerCredits);

			ScratchCardService cards = ServiceFactory.GetInstance<ScratchCardService>();
			ScratchCardData card = cards.GetCard(user, game, CardTypes.EmeraldMatchFive, 2, 0, false, random);
			// The card is bought before it is scratched, and GiveAllCardRewards then credits any
			// win. The before and after lines therefore reflect both the cost and the win.
			cards.BuyCard(card.CardType, card.CardTier, user, game);
			Console.WriteLine("bought " + card.CardType + " tier " + card.CardTier + " for " + card.CardCost);
			ScratchCardRewardData result = cards.GetScratchCardRewardData(card, user, game, 0, null, random);
			ServiceFactory.GetInstance<RewardService>().GiveAllCardRewards(user, game, null, result, random, new ScratchSummary());
			Console.WriteLine("scratched: " + (result.IsWinner ? "won " + result.TotalWon : "no win"));
			Console.WriteLine("credits after: " + user.PlayerCredits);
			return user;
		}

		private static User StartSlotscraft()
		{
			SlotsCraftSetup.SetupServices();
			Game game = new Game();
			User user = new User();
			user.CreateNewUser(game);
			Console.WriteLine("starter buildings: " + Ids(user.GetTypedListCopy<BuildingStatus>()));
			Console.WriteLine("heroes: " + Ids(user.GetTypedListCopy<HeroStatus>()));
			Console.WriteLine("VIP rank: " + Ids(user.GetTypedListCopy<VIPStatus>()));
			return user;
		}

		/// <summary>
		/// An empty list prints as an empty string.
		/// </summary>
		private static string Ids<T>(List<T> statuses) where T : IUserStatus
		{
			List<string> ids = new List<string>();
			foreach (T status in statuses)
			{
				ids.Add(status.EntityId.ToString());
			}
			return string.Join(", ", ids);
		}
	}
}
