/*
 * Works out how many credits a store product grants and how the offer is advertised. Every method
 * first looks up the store item by product id, and a missing item or pack list gives zero. The
 * base amount turns the rounded-up price into 1000 credits per whole price unit. The scaled amount
 * sums the item's packs, applies the player's VIP multiplier and, for credit packs, adds a
 * daily-bonus extra. The bonus percent compares scaled credits per price unit with the base rate.
 */
using System;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Monetization;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services
{
    public class StoreService
    {
        /// <summary>
        /// Math.Ceiling turns this into 1, so base pricing works out as 1000 credits per whole
        /// price unit.
        /// </summary>
        public const float BaseCreditsPrice = 0.99f;
        public const float BaseCreditsAmount = 1000;

        /// <summary>
        /// Pack ids with no matching pack are skipped, and the VIP multiplier applies to pack
        /// credits only, truncated before the daily bonus is added; e.g. packs of 5000 and 2000
        /// with multiplier 1.5 give 10500 plus the bonus.
        /// </summary>
        public virtual int GetCreditsPackageScaledAmount(string productId, Game game, User user, bool isCreditsPack)
        {
            if (string.IsNullOrEmpty(productId) || game == null || game.Monetization == null || user == null)
                return 0;

            var storeItem = game.Monetization.GetStoreItemByProductId(productId);
            if (storeItem == null || storeItem.Packs == null)
                return 0;

            var numCredits = 0;
            int consideredPrice = (int) Math.Ceiling(storeItem.Price);

            foreach (int packId in storeItem.Packs)
            {
                var pack = game.Monetization.GetPackItemById(packId);

                if (pack != null)
                    numCredits += pack.NumCredits;
            }

            //VIP boost

            float vipMultiplier = 1;

            if (game.VIPLevels != null)
            {
                // The first VIP level whose Level equals the player's current VIP level wins; with
                // no match the multiplier stays 1.
                foreach (var vipLevel in game.VIPLevels)
                {
                    if (vipLevel.Level == user.PlayerCurrentVIPLevel)
                    {
                        vipMultiplier = vipLevel.CreditPackageMultiplier;
                        break;
                    }
                }
            }

            //Daily Bonus boost

            int dailyBonusAmount = GetCreditsPackageDailyBonusAmount(productId, game, user, isCreditsPack);

            // The bonus is computed above in every case, but only credit packs keep it.
            if (!isCreditsPack)
                dailyBonusAmount = 0;

            return (int) (numCredits*vipMultiplier) + dailyBonusAmount;
        }

        /// <summary>
        /// Scales the player's daily bonus (the game's starting value plus the player's extra) by
        /// how many times the pack credits exceed the base amount, clamped to 0..50. Example: price
        /// 4.99 rounds up to 5 and gives a base of 5000, so packs totalling 12000 give 2.4, and a
        /// 500 daily bonus yields 1200.
        /// </summary>
        public virtual int GetCreditsPackageDailyBonusAmount(string productId, Game game, User user, bool isCreditsPack)
        {
            if (string.IsNullOrEmpty(productId) || game == null || user == null)
                return 0;

            var storeItem = game.Monetization.GetStoreItemByProductId(productId);
            if (storeItem == null || storeItem.Packs == null)
                return 0;

            // The price is rounded up to a whole number, so the check below trips only when the
            // price is zero or below.
            float consideredPrice = (int) Math.Ceiling(storeItem.Price);

            //With prices less than 0.5, daily bonus gets insane compared to real amount, so we ignore it
            if (consideredPrice < 0.5f)
                return 0;

            float consideredPriceCredits = GetCreditsPackageBaseAmount(productId, game, user, false);

            if (consideredPriceCredits < 1)
                return 0;

            int numCredits = 0;

            foreach (int packId in storeItem.Packs)
            {
                var pack = game.Monetization.GetPackItemById(packId);

                if (pack != null)
                    numCredits += pack.NumCredits;
            }

            float unclampedTargetMultiplier = 1*numCredits/consideredPriceCredits;

            if (unclampedTargetMultiplier < 0)
                unclampedTargetMultiplier = 0;

            if (unclampedTargetMultiplier > 50)
                unclampedTargetMultiplier = 50;

            return (int) ((game.StartingDailyBonusCredits + user.PlayerExtraBonusCredits)*unclampedTargetMultiplier);
        }

        /// <summary>
        /// Returns the rounded-up price times 1000; the user and isCreditsPack matter only for the
        /// null check. Example: 2.49 gives 3 * 1000 = 3000.
        /// </summary>
        public virtual int GetCreditsPackageBaseAmount(string productId, Game game, User user, bool isCreditsPack)
        {
            if (string.IsNullOrEmpty(productId) || game == null || game.Monetization == null || user == null)
                return 0;

            var storeItem = game.Monetization.GetStoreItemByProductId(productId);
            if (storeItem == null || storeItem.Packs == null)
                return 0;
            double ceilingPrice = Math.Ceiling(BaseCreditsPrice);
            double ceilingPrice2 = Math.Ceiling(storeItem.Price);

            return (int) (ceilingPrice2/ceilingPrice*BaseCreditsAmount);
        }

        /// <summary>
        /// Percent by which the scaled credits per whole price unit exceed the base rate of 1000,
        /// rounded to the nearest whole number, and zero when not above it. Example: price 4.99 (5)
        /// with a scaled amount of 7500 gives 1500 per unit, which is 1.5 times the base, so the
        /// result is 50.
        /// </summary>
        public virtual int GetCreditsPackageBonusPercent(string productId, Game game, User user, bool isCreditsPack)
        {
            if (string.IsNullOrEmpty(productId) || game == null || game.Monetization == null || user == null)
                return 0;

            var storeItem = game.Monetization.GetStoreItemByProductId(productId);
            if (storeItem == null || storeItem.Packs == null)
                return 0;

            float ceilingPrice = (int) Math.Ceiling(storeItem.Price);

            //With prices less than 0.5, daily bonus gets insane, so we ignore it
            if (ceilingPrice < 0.5f)
                return 0;

            int baseCredits = GetCreditsPackageBaseAmount(productId, game, user, isCreditsPack);
            int scaledAmount = GetCreditsPackageScaledAmount(productId, game, user, isCreditsPack);

            if (scaledAmount < 1 || baseCredits < 1)
                return 0;

            double unroundedamount = 1d*scaledAmount/baseCredits;

            double creditsPrice = BaseCreditsAmount/Math.Ceiling(BaseCreditsPrice);
            float priceMultiplier = scaledAmount/ceilingPrice;

            if (priceMultiplier <= creditsPrice)
                return 0;

            double index = priceMultiplier/creditsPrice;
            double index1 = index - 1;

            return (int) Math.Round(index1*100);
        }
    }
}
