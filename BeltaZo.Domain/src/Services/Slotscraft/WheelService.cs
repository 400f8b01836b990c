/*
 * Reads a wheel's spin limit and per-currency spin costs from the Game, and the user's WheelStatus
 * for the same wheel id. From these it reports costs, checks spin limits and applies spins.
 * CanSpinWheel checks both the limit and the balance, while ProcessWheelSpin checks neither and
 * only counts the spin and deducts the cost, so callers check first. A cost key of -1 is paid from
 * PlayerCredits instead of a CurrencyStatus.
 */
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class WheelService
    {
        public int GetWheelCurrencyCost(Game game, int currencyId, int wheelId)
        {
            WheelType wheel = game.Get<WheelType>(wheelId, 0);

            if (wheel == null)
                return 0;

            // Returns 0 both for an unknown wheel and for a currency the wheel does not price, so
            // 0 alone cannot tell these apart from a free spin.
            return wheel.SpinCostPerCurrencyType.ContainsKey(currencyId) ? wheel.SpinCostPerCurrencyType[currencyId] : 0;
        }

        /// <summary>
        /// Returns true only when both records exist and TimesSpun is still below MaxSpinsPerReset:
        /// 2 spins of a max of 3 gives true, and 3 of 3 gives false.
        /// </summary>
        public bool HasMaximumSpinsBeenReached(Game game, User user, int wheelId)
        {
            // Get both wheel and status
            WheelStatus wheelStatus = user.Get<WheelStatus>(wheelId, false);

            if (wheelStatus == null)
                return false;

            WheelType wheelType = game.Get<WheelType>(wheelId, 0);

            if (wheelType == null)
                return false;

            // Determine how many spins this user has on this type of wheel
            if (!(wheelStatus.TimesSpun < wheelType.MaxSpinsPerReset))
            {
                return false;
            }

            return true;
        }

        public bool CanSpinWheel(Game game, User user, int wheelId, int currencyId)
        {
            WheelStatus wheelStatus = user.Get<WheelStatus>(wheelId, false);

            if (wheelStatus == null)
                return false;

            WheelType wheelType = game.Get<WheelType>(wheelId, 0);

            if (wheelType == null)
                return false;

            // Determine how many spins this user has on this type of wheel
            if (!(wheelStatus.TimesSpun < wheelType.MaxSpinsPerReset))
            {
                return false;
            }
            
            // Determine how many of this currency this user has, if sufficient
            foreach (var cost in wheelType.SpinCostPerCurrencyType)
            {
                // Only the cost entry for the chosen currency is checked; if the wheel lists no
                // cost for it, the loop ends and the method returns true.
                if (currencyId != cost.Key)
                {
                    continue;
                }

                // Key -1 is checked against PlayerCredits: a cost of 50 with 40 credits returns
                // false.
                if (cost.Key == -1)
                {
                    if (user.PlayerCredits < cost.Value)
                        return false;

                    continue;
                }

                CurrencyStatus currencyStatus = user.Get<CurrencyStatus>(currencyId, false);

                if (currencyStatus == null)
                    return false;

                if (currencyStatus.Quantity < cost.Value)
                    return false;

            }

            return true;
        }

        public void ProcessWheelSpin(Game game, User user, int wheelId, int currencyId)
        {
            // Increase the amount of time the wheel has been spun
            WheelStatus wheelStatus = user.Get<WheelStatus>(wheelId, false);

            if (wheelStatus == null)
                return;

            WheelType wheelType = game.Get<WheelType>(wheelId, 0);

            if (wheelType == null)
                return;

            // The spin is counted before any deduction, so it stays counted even when the return
            // below is taken.
            wheelStatus.TimesSpun++;

            // Take out the price of that for the user
            foreach (var cost in wheelType.SpinCostPerCurrencyType)
            {
                if (cost.Key != currencyId)
                {
                    continue;
                }

                if (cost.Key == -1)
                {
                    user.PlayerCredits -= cost.Value;
                    continue;
                }

                CurrencyStatus currencyStatus = user.Get<CurrencyStatus>(cost.Key, false);

                if (currencyStatus == null)
                    return;

                currencyStatus.Quantity -= cost.Value;
            }
        }
    }
}
