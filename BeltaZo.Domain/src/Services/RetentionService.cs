/*
 * Computes retention rewards and timing checks for a player: a credit bonus scaled by friend
 * count, and two time-window tests on the last calendar collection. The methods share no state;
 * each reads the passed user and game data on every call and compares against the current UTC
 * time.
 */
using System;

using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services {
    public class RetentionService {        
        public long GetFacebookFriendCredits(User userData, Game gameData) {
            var facebookCreditsCount = 0;
            if (userData == null) return 0;
            // Tiers are half-open ranges; for example 30 friends falls in 25 to 49, giving 100,
            // which the return scales to 1000. Zero or negative counts match no tier and yield 0.
            if (userData.FriendCount >= 1 && userData.FriendCount < 5)
                facebookCreditsCount = 10;
            else if (userData.FriendCount >= 5 && userData.FriendCount < 10)
                facebookCreditsCount = 25;
            else if (userData.FriendCount >= 10 && userData.FriendCount < 25)
                facebookCreditsCount = 50;
            else if (userData.FriendCount >= 25 && userData.FriendCount < 50)
                facebookCreditsCount = 100;
            else if (userData.FriendCount >= 50 && userData.FriendCount < 100)
                facebookCreditsCount = 500;
            else if (userData.FriendCount >= 100 && userData.FriendCount < 250)
                facebookCreditsCount = 2000;
            else if (userData.FriendCount >= 250)
                facebookCreditsCount = 5000;
            return facebookCreditsCount * 10;
        }

        public bool IsRetentionCalendarReady(User user, Game gameData) {
            if (gameData == null) return false;
            if (user == null) return false;
            var retentionMinLevel = 5;
            var playerLevel = gameData.GetLevel(user.PlayerExperience);
            // Players below level 5 never see the calendar, even after the collect window passes.
            if (playerLevel < retentionMinLevel) return false;
            // True only once more than RetentionCollectTime minutes have elapsed since the last
            // collection; exactly at the boundary it returns false.
            if (user.RetentionCalendarCollected.AddMinutes(gameData.RetentionCollectTime) < DateTime.UtcNow)
                return true;
            return false;
        }

        public bool ShouldRetentionCalendarReset(User user, Game gameData) {
            if (gameData == null) return false;
            if (user == null) return false;
            // Uses the same strict comparison with RetentionResetTime, but applies no level check.
            if (user.RetentionCalendarCollected.AddMinutes(gameData.RetentionResetTime) < DateTime.UtcNow)
                return true;
            return false;
        }
    }
}
