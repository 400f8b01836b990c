/*
 * Reads and upgrades player records against game data. UpdateUser moves a user step by step
 * through numbered data versions. Each block runs only when the stored version is below its number
 * and then raises the version, so the blocks apply in order and a user already at 12 is left
 * untouched. Other members derive the player level from experience, multiply economy values, and
 * count the lobbies whose key requirement the player meets. Two virtual methods are empty hooks.
 */
using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services
{
    public class UserDataService
    {
        /// <summary>
        /// The level comes from game.GetLevel applied to experience, so it shifts whenever
        /// experience is rescaled.
        /// </summary>
        public int GetPlayerLevel(User user, Game game)
        {
            return game.GetLevel(user.PlayerExperience);
        }

        /// <summary>
        /// Used to trasform the UserData into an updated version in case there's new data in the Server UserData and in the Game Client
        /// </summary>
        /// <param name="user"></param>
        /// <param name="game"></param>
        public void UpdateUser(User user, Game game)
        {
            int userUnlockedLevel;

            // Version 12 is the last step below; higher versions also pass every check without
            // change.
            if (user.UserVersion == 12)
                return; //Already, no need to do anything.

            if (user.UserVersion < 1)
            {
                user.UserVersion = 1; //no changes, just versioning
            }

            if (user.UserVersion < 3)
            {
                userUnlockedLevel = GetPlayerLevel(user, game);

                if (userUnlockedLevel > 30)
                {
                    int targetLevel = userUnlockedLevel;

                    if (targetLevel > 90)
                        targetLevel = 90;

                    if (user.UnclaimedLobbyRewards == null)
                        user.UnclaimedLobbyRewards = new List<int>();

                    // Queues lobby rewards from level 30 through the level capped at 90; e.g.
                    // level 45 appends 30..45, sixteen entries, to whatever the list already
                    // holds.
                    for (int i = 30; i <= targetLevel; ++i)
                    {
                        user.UnclaimedLobbyRewards.Add(i);
                    }
                }

                if (user.PlayerPackPurchases == null)
                    user.PlayerPackPurchases = new List<PackPurchase>();

                // Sets HasPurchasedCredits if any past purchase is a credit pack; the loop stops
                // at the first match and never clears the flag.
                for (int i = 0; i < user.PlayerPackPurchases.Count; i++)
                {
                    string productId = user.PlayerPackPurchases[i].ProductId;
                    bool isCreditPack = game.Monetization.IsCreditPack(productId);
                    if (isCreditPack)
                    {
                        user.HasPurchasedCredits = true;
                        break;
                    }
                }

                user.UserVersion = 3;
            }

            if (user.UserVersion < 4)
            {
                userUnlockedLevel = GetPlayerLevel(user, game);

                if (userUnlockedLevel > 90)
                {
                    int targetLevel = userUnlockedLevel;

                    if (targetLevel > 1000)
                        targetLevel = 1000;

                    if (user.UnclaimedLobbyRewards == null)
                        user.UnclaimedLobbyRewards = new List<int>();

                    // Continues the queue from 91 up to the level capped at 1000, so a level 95
                    // user gets 91..95 here.
                    for (int i = 91; i <= targetLevel; ++i)
                    {
                        user.UnclaimedLobbyRewards.Add(i);
                    }
                }

                user.UserVersion = 4;
            }

            if (user.UserVersion < 5)
            {
                if (user.MaxBetTier == 0)
                {
                    user.MaxBetTier = game.MaxBetTier(game.GetLevel(user.PlayerExperience), user);
                }

                user.UserVersion = 5;
            }

            if (user.UserVersion < 6)
            {
                // The mute list is rebuilt from the keys of BlockedChatUsers, each with the
                // nickname "Unknown"; any existing mute list is replaced.
                user.MuteChatUsers = new List<BlockedChatUser>();

                if (user.BlockedChatUsers != null)
                {
                    foreach (var chatUsers in user.BlockedChatUsers)
                    {
                        user.MuteChatUsers.Add(new BlockedChatUser {UserId = chatUsers.Key, Nickname = "Unknown"});
                    }
                }
                user.UserVersion = 6;
            }

            if (user.UserVersion < 7)
            {
                // Multiplies experience, credits and extra bonus credits by ten. Levels computed
                // in later blocks use the scaled experience, while the version 3 and 4 blocks used
                // the old value.
                EconomyScaleUser(user, 10);
                user.UserVersion = 7;
            }

            if (user.UserVersion < 8)
            {
                user.TotalScratchCardsPlayed = user.TotalCardsPlayed;
                user.UserVersion = 8;
            }

            if (user.UserVersion < 9)
            {
                user.CurrentCardType = CardTypes.Unknown;
                user.CurrentSlotId = -1;
                // Clears the current card and slot selection and starts an empty jackpot status
                // list.
                user.ProgressiveJackpotStatuses = new List<ProgressiveJackpotStatus>();
                user.UserVersion = 9;
            }
            if (user.UserVersion < 10)
            {
                user.HasAcceptedPushNotifications = true;
                user.UserVersion = 10;
            }
            if (user.UserVersion < 11)
            {
                user.IsFirstTimeUser = false;
                user.UserVersion = 11;
            }
            if (user.UserVersion < 12) 
            {
                // Marks as collected every level from 1 to the current level that is not waiting
                // in UnclaimedLobbyRewards; with no unclaimed list, the collected list stays
                // empty.
                user.CollectedLobbyRewards = new List<int>();

                if (user.UnclaimedLobbyRewards != null) 
                {
                    int userLevel = game.GetLevel(user.PlayerExperience);

                    for (var i = 1; i <= userLevel; ++i)
                    {
                        if (!user.UnclaimedLobbyRewards.Contains(i))
                        {
                            user.CollectedLobbyRewards.Add(i);
                        }
                    }
                }

                user.UserVersion = 12;
            }
        }

        /// <summary>
        /// Empty and virtual; subclasses may override it.
        /// </summary>
        public virtual void EnsureInit(User user, Game gameData)
        {
        }

        /// <summary>
        /// Does nothing for a null user or a scale below 1; a scale of 1 leaves the values
        /// unchanged.
        /// </summary>
        public void EconomyScaleUser(User user, int scale)
        {
            if (user == null || scale < 1)
                return;

            user.PlayerExperience = user.PlayerExperience*scale;
            user.PlayerCredits = user.PlayerCredits*scale;
            user.PlayerExtraBonusCredits = user.PlayerExtraBonusCredits*scale;
        }

        /// <summary>
        /// Counts the lobby groups whose RequiredKeys the collected keys meet or exceed, taken from
        /// the list game.GetLobbyItemGroups returns for the user's IsFTUELobby flag.
        /// </summary>
        public int GetTotalNumberOfLobbiesUnlocked(User user, Game game)
        {
            int numLobbies = 0;

            List<LobbyItemGroup> lobbies = game.GetLobbyItemGroups(user.IsFTUELobby);

            for (int i = 0; i < lobbies.Count; ++i)
            {
                if (user.KeysCollected >= lobbies[i].RequiredKeys)
                    ++numLobbies;
            }

            return numLobbies;
        }

        /// <summary>
        /// Empty and virtual, like EnsureInit.
        /// </summary>
        public virtual void SetupGameSpecificUser(User user, Game game)
        {
            
        }
    }
}
