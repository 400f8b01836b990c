/*
 * Reads VIP-level settings for a player from game data. Each method finds the first VIP level
 * whose Level equals the player's current VIP level and returns that level's value. It falls back
 * to a fixed default when the game data, its level list, the user or a matching level is missing.
 * Two methods go further: one builds a loot table with raised charm chances, and one swaps the
 * player's charm when moving up from the previous VIP level.
 */
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services
{
    public class VIPService
    {
        public VIPService()
        {
        }

        public virtual float GetRetentionCalendarCreditPackageMultiplier(Game gameData, User user)
        {
            if (gameData == null || user == null || gameData.VIPLevels == null)
                return 1;

            VIPLevel level = gameData.VIPLevels.FirstOrDefault(x => x.Level == user.PlayerCurrentVIPLevel);

            if (level != null)
                return level.RetentionCalendarCreditRewardMultiplier;
            return 1;
        }

        public virtual long GetRetentionCalendarPrizeWheelAmount(Game gameData, User user)
        {
            // The default wheel jackpot of 50000 applies when no level can be read.
            if (gameData == null || user == null || gameData.VIPLevels == null)
                return 50000;

            VIPLevel level = gameData.VIPLevels.FirstOrDefault(x => x.Level == user.PlayerCurrentVIPLevel);

            if (level != null)
                return level.RetentionCalendarWheelJackpot;
            return 50000;
        }

        public virtual float GetCreditPackageMultipler(Game gameData, User user)
        {
            if (gameData == null || user == null || gameData.VIPLevels == null)
                return 1;

            VIPLevel level = gameData.VIPLevels.FirstOrDefault(x => x.Level == user.PlayerCurrentVIPLevel);

            if (level != null)
                return level.CreditPackageMultiplier;
            return 1;
        }

        public virtual string GetCreditPackageMultiplerText(Game gameData, User user)
        {
            if (gameData == null || user == null || gameData.VIPLevels == null)
                return "1x";

            var level = gameData.VIPLevels.FirstOrDefault(x => x.Level == user.PlayerCurrentVIPLevel);

            return level != null ? level.CreditPackageMultiplierText : "1x";
        }

        public virtual float GetDailyBonusTimer(Game gameData, User user)
        {
            // The default timer is 4*60*60 = 14400.
            if (gameData == null || gameData.VIPLevels == null || user == null)
                return 4 * 60 * 60;

            VIPLevel level = gameData.VIPLevels.FirstOrDefault(x => x.Level == user.PlayerCurrentVIPLevel);

			return level != null ? level.DailyBonusTimer : 4 * 60 * 60;
        }

		public virtual float GetChanceOfLegendaryBoost(Game gameData, User user)
		{
			if (gameData == null || gameData.VIPLevels == null || user == null)
				return 0;

			VIPLevel level = gameData.VIPLevels.FirstOrDefault(x => x.Level == user.PlayerCurrentVIPLevel);

			return level != null ? level.ChanceOfLegendaryBoost : 0;
		}

        //Raises the chance of "Charm" entries in the loot table based on the vip level

		public virtual List<RewardEntry> GetChanceOfCharmBoostLootEntryTable(List<RewardEntry> origTable, Game gameData, User user)
        {
			// A null table is returned as it is, before any other check.
			if (origTable == null)
			{
				return origTable;
			}

			// gameData is checked for null here, like the other methods.
			if ((user != null && gameData != null && gameData.VIPLevels != null))
			{
				VIPLevel level = gameData.VIPLevels.FirstOrDefault(x => x.Level == user.PlayerCurrentVIPLevel);
				if (level == null)
					return origTable;

				// The boost is added to a new RewardEntry built from each charm entry, not to the
				// original object; other entries are the same objects in both lists. Example: a
				// chance of 0.1 with a boost of 0.05 becomes 0.15.
				var newTable = new List<RewardEntry>();
				for (int i = 0; i < origTable.Count; i++)
				{
					if (origTable[i].RewardType == RewardType.Charm)
					{
						var rewards = new RewardEntry(origTable[i]);
						rewards.RewardChance += level.ChanceOfCharmBoost;
						newTable.Add(rewards);
					}
					else
					{
						newTable.Add(origTable[i]);
					}
				}

				return newTable;
			}
			return origTable;
  
        }

		/// <summary>
		/// Upgrades the player's VIP charm from the previous VIP level's charm to the current
		/// level's. Nothing changes unless the current level exists with a charm id of 0 or more,
		/// the level one below it exists, and the game uses charms.
		/// </summary>
		public virtual void AwardVIPLevelCharm(List<Charm> charmData, Game gameData, User user)
		{
			if (gameData == null || gameData.VIPLevels == null || user == null || charmData == null)
				return;

			VIPLevel level = gameData.VIPLevels.FirstOrDefault(x => x.Level == user.PlayerCurrentVIPLevel);

			if (level == null)
			{
				return;//not on a charm level
			}
			if (level.VIPCharmUpgrade < 0)
			{
				return;
			}

			VIPLevel prevLevel = gameData.VIPLevels.FirstOrDefault(x => x.Level == user.PlayerCurrentVIPLevel - 1);

			if (prevLevel == null)
			{
				return;
			}

			if (gameData.UseCharms)
			{
				// When the previous charm is known, it is removed and the new charm id is added
				// under the previous charm's group; otherwise the new charm is added under its own
				// group, if it exists.
				Charm prevCharm = charmData.Find(x => x.CharmId == prevLevel.VIPCharmUpgrade);

				if (prevCharm != null)
				{
					if (prevLevel.VIPCharmUpgrade >= 0)
					{
						user.RemoveCharm(prevLevel.VIPCharmUpgrade, prevCharm.CharmGroupId);
					}
					user.AddToCharms(level.VIPCharmUpgrade, prevCharm.CharmGroupId, 1, -1);
				}
				else
				{

					Charm newCharm = charmData.Find(x => x.CharmId == level.VIPCharmUpgrade);

					if (newCharm != null)
					{
						user.AddToCharms(level.VIPCharmUpgrade, newCharm.CharmGroupId, 1, -1);
					}
				}
				int activeCoin = user.PlayerActiveCoinID;
				// If the player had the previous VIP charm active, the active coin moves to the
				// new one.
				if (activeCoin == prevLevel.VIPCharmUpgrade)
				{
					user.PlayerActiveCoinID = level.VIPCharmUpgrade;
				}

			}
   
		}
	}
}
