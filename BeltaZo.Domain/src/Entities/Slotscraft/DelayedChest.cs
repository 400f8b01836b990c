/*
 * Reward chest held as a status child that opens after a delay and can be opened early for gems.
 * GetGemOpenCost takes the delay for the chest's Rarity from MonsterService, or the time left when
 * the chest is already unlocking. It then prices that time at the game's gems-per-hour rate, never
 * below 2 per hour.
 */
using System;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Services.Slotscraft;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	[System.Serializable, ProtoContract]
	public class DelayedChest : BaseStatusChild, IStatusChild
	{
		public const int MinGemsPerHour = 2;
		public const int MinOpenDelaySeconds = 60;
        public const int MaxChestQuantity = 4;

        public const int ContainerStatusId = 1000;

        public const int MinMonsterChestQuantity = 5;

        [ProtoMember(50)]
        public RewardType OriginRewardType { get; set; }
        
        [ProtoMember(51)]
        public int OriginRewardId { get; set; }

        [ProtoMember(53)]
        public int Rarity { get; set; }

        [ProtoMember(54)]
        public int Level { get; set; }

        [ProtoMember(55)]
        public bool UnlockingNow { get; set; }

        public int GetGemOpenCost(Game game)
        {
            if (game == null)
            {
                return 100;
            }

            var monsterService = ServiceFactory.GetInstance<MonsterService>();
            int delayMinutes = monsterService.GetDelayMinutesFromChestRarity(game, Rarity);
            // Minutes become seconds by multiplying by MinOpenDelaySeconds (60), and the result is
            // raised to at least 60 seconds. A 30-minute rarity gives 1800 seconds.
            int delayTimeInSeconds = delayMinutes * MinOpenDelaySeconds;
            if (delayTimeInSeconds < MinOpenDelaySeconds)
            {
                delayTimeInSeconds = MinOpenDelaySeconds;
            }

            // Once the chest is unlocking, only the remaining time counts, rounded up to whole
            // seconds. A chest already past CompleteTime costs 0.
            if (UnlockingNow)
            {
                if (CompleteTime <= DateTime.UtcNow)
                {
                    delayTimeInSeconds = 0;
                }
                else
                {
                    delayTimeInSeconds = (int)Math.Ceiling((CompleteTime - DateTime.UtcNow).TotalSeconds);
                }
            }

            if (delayTimeInSeconds <= 0)
            {
                return 0;
            }

            int gemsPerHour = 8;
            if (game != null)
            {
                gemsPerHour = game.MonsterChestGemsPerHour;
            }
            if (gemsPerHour < MinGemsPerHour)
            {
                gemsPerHour = MinGemsPerHour;
            }

            // Rounds up and charges at least 1 gem. For example, 1800 seconds at 8 gems per hour
            // costs 4, and 90 seconds left at 8 per hour gives 0.2, which is raised to 1.
            int cost = (int)Math.Ceiling(delayTimeInSeconds * gemsPerHour / 3600.0);

            if (cost < 1)
            {
                cost = 1;
            }

            return cost;
        }
	}
}
