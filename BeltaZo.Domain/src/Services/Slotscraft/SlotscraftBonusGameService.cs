/*
 * Applies game-specific rules to bonus game rewards on top of the base BonusGameService. It
 * decides whether an item may still be granted, builds the currency reward list and adds up the
 * lose-square chance, shrinks small-id currency amounts tenfold, and rewrites hero rewards the
 * user already holds as upgrade currency. Rewards passed to the rescale and disallowed-reward
 * methods are changed in place.
 */
using System.Collections.Generic;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services.Slotscraft;
using BeltaZo.Domain.Entities.BonusGame;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class SlotscraftBonusGameService : BonusGameService
    {
        /// <summary>
        /// Null inputs give false; otherwise EntityService is asked about one unit of the item.
        /// </summary>
        protected override bool CanGetMoreOfItem(User user, Game game, MersenneTwister random, RewardType rtype, int rewardItemId)
        {
            if (user == null || game == null || random == null) return false;

            var entityService = ServiceFactory.GetInstance<EntityService>();
            if (!entityService.CanGetMore(user, game, random, rtype, rewardItemId, 1, false))
            {
                // When EntityService refuses, a hero still counts as obtainable, while every other
                // type is refused.
                return rtype == RewardType.Hero;
            }

            if (rtype == RewardType.Monster)
            {
                // A monster the user already has a status for cannot be granted again.
                MonsterStatus monsterStatus = user.Get<MonsterStatus>(rewardItemId, false);
                if (monsterStatus != null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Currency entries pass through as the same objects, hero entries become new currency
        /// rewards, and other types are left out of the list.
        /// </summary>
        public override List<BonusGamesReward> GetCurrencyList(User user, Game game, List<BonusGamesReward> allStageRewards, ref float loseSquareChance)
        {
            List<BonusGamesReward> l = new List<BonusGamesReward>();

            if (allStageRewards != null)
            {
                foreach (BonusGamesReward bonusGamesReward in allStageRewards)
                {
                    // The chances of all ExtraSquaresLose entries are added to the caller's value
                    // through ref; e.g. a start of 0.1 and two entries of 0.05 return 0.2.
                    if (bonusGamesReward.RewardType == RewardType.ExtraSquaresLose) {
						loseSquareChance += bonusGamesReward.RewardChance;
					}

                    if (bonusGamesReward.RewardType == RewardType.Currency)
                    {
                        l.Add(bonusGamesReward);
                    }
                    else if (bonusGamesReward.RewardType == RewardType.Hero)
                    {
                        IUserStatus userStatus = user.MaxObject(game, RewardType.Hero, bonusGamesReward.RewardItemId);
                        if (userStatus != null)
                        {
                            // The hero type is looked up by the status's EntityId, not by the
                            // reward's item id.
                            HeroType heroType = game.Get<HeroType>(userStatus.EntityId, 0);
                            if (heroType != null && heroType.UpgradeCurrencyId > 0)
                            {
                                // The replacement keeps the hero entry's chance and gives one unit
                                // of that hero's upgrade currency.
                                BonusGamesReward newReward = new BonusGamesReward
                                {
                                    RewardItemId = heroType.UpgradeCurrencyId,
                                    RewardType = RewardType.Currency,
                                    RewardChance = bonusGamesReward.RewardChance,
                                    RewardAmount = 1
                                };
                                l.Add(newReward);
                            }
                        }
                    }
                }
            }
            return l;
        }

        //Rescale the items where the original rewards where scaled by 10
        public override void RescaleRewardAmount(RewardEntry rew)
        {
            if (rew == null) return;
            if (rew.RewardType != RewardType.Currency) return;
            // Only currency ids up to 10 are rescaled.
            if (rew.RewardItemId > 10) return;

            rew.RewardAmount /= 10;
            // Amounts under 10 end as 1 after the floor, e.g. 50 gives 5 and 7 gives 1.
            if (rew.RewardAmount < 1) rew.RewardAmount = 1;
        }

        public override void UpdateDisallowedReward(User user, Game game, RewardEntry rew)
        {
            if (user == null || game == null || rew == null) return;

            if (rew.RewardType == RewardType.Hero)
            {
                // A non-null status from MaxObject makes the hero count as held, so the reward is
                // rewritten in place.
                HeroStatus heroStatus = user.MaxObject<HeroStatus>(game, rew.RewardItemId);
                if (heroStatus != null)
                {
                    HeroType hero = game.Get<HeroType>(rew.RewardItemId, 0);
                    if (hero != null)
                    {
                        //we already own this hero, so upgrade it
                        rew.RewardType = RewardType.Currency;
                        rew.RewardItemId = hero.UpgradeCurrencyId;
                        rew.RewardAmount = 1;
                    }
                }
            }
        }
    }
}
