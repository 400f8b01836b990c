/*
 * Limits gift collection to a fixed number per timed period, using the user's GiftingStatus
 * record. UpdateGiftingStatus resets the counter once the period has expired. CanCollectGift and
 * GetRemainingGiftsToCollect read only the counter, so the update must run first for an expired
 * period to be reopened.
 */
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using System;
using System.Linq;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class GiftingService
    {
        public const int TotalGiftsCanCollectPerPeriod = 15;
        public const int TimeBetweenGiftCollectionPeriods = 300; // 5 minutes.

        public void UpdateGiftingStatus(User user, Game game, DateTime currentTime)
        {
            #region Sanity Check
            if (user == null || game == null) { return; }

            GiftingStatus giftingStatus = user.Get<GiftingStatus>(1, true);
            if (giftingStatus == null) { return; }
            
            // Before the reset time nothing changes. At or after it, the next period starts from
            // currentTime rather than the old reset time, so a call made 420 seconds after the
            // reset was due sets the next reset 300 seconds after that call.
            if (currentTime < giftingStatus.NextGiftResetTime) { return; }
            #endregion

            giftingStatus.NextGiftResetTime = currentTime.AddSeconds(TimeBetweenGiftCollectionPeriods);
            giftingStatus.GiftsCollected = 0;
        }


        public bool CanCollectGift(User user, Game game, DateTime currentTime)
        {
            #region Sanity Check
            if (user == null || game == null) { return false; }

            GiftingStatus giftingStatus = user.Get<GiftingStatus>(1, true);
            if (giftingStatus == null) { return false; }
            
            // Allows collection while fewer than 15 gifts are counted, that is, for counts 0 to
            // 14.
            if(giftingStatus.GiftsCollected >= TotalGiftsCanCollectPerPeriod) { return false; }
            #endregion

            return true;
        }

        public int GetRemainingGiftsToCollect(User user, Game game)
        {
            #region Sanity Check
            if (user == null || game == null) { return 0; }

            GiftingStatus giftingStatus = user.Get<GiftingStatus>(1, true);
            if (giftingStatus == null) { return 0; }
            #endregion

            // Clamped at zero, so a count of 17 reports 0 rather than -2.
            return Math.Max(0, TotalGiftsCanCollectPerPeriod - giftingStatus.GiftsCollected);
        }

    }
}
