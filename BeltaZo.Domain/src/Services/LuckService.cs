using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services
{
    public class LuckService
    {
        #region Constants

        /// <summary>
        /// BetTierChangeRemovesLuckLevel is not read in these files. The three level caps are
        /// compared against the player level from game.GetLevel.
        /// </summary>
        public const int BetTierChangeRemovesLuckLevel = 3;
        public const int MaxDaysIdleUserLuckLevel = 100;
        public const int MaxLastCardLuckUserLevel = 100;
        public const int MaxLosingStreakLuckLevel = 10000;

        #endregion


        #region Variables

        #region Public

        /// <summary>
        /// Index into game.LuckEntries for the active luck. Any value that is negative or at least
        /// the count means no luck is active.
        /// </summary>
        public int m_LuckEntry
        {
            get { return _LuckEntry; }
            set { _LuckEntry = value; }
        }

        #endregion

        #region Private

        private int _LuckEntry = -1;

        #endregion

        #endregion


        #region Methods

        #region Constructor

        public LuckService()
        {
        }

        #endregion

        /// <summary>
        /// The index is set to -1, so no luck counts as active afterwards.
        /// </summary>
        public void ClearLuckEntry(User user, Game game)
        {
            // Clear this out
            m_LuckEntry = -1;
            user.PlayerLuckEntryActive = LuckType.Unknown;
        }

        /// <summary>
        /// Clears the luck once whole days since LuckActivatedDate reach the entry's timeout. With
        /// a 3-day timeout, activating at noon on day 0 clears it at noon on day 3.
        /// </summary>
        public void UpdateLuck(User user, Game game)
        {
            // Grab the luck entries
            List<LuckEntry> luckEntries = game.LuckEntries;
            if (luckEntries == null) return;

            // just use the local from user
            if (m_LuckEntry < 0 || m_LuckEntry >= luckEntries.Count || luckEntries[m_LuckEntry].m_LuckType == LuckType.Unknown)
            {
                // Nothing active to time out
            }
            else // check for luck timeout here
            {
                // Load up our VARS - store our start times in the user if needed
                DateTime currTime = DateTime.UtcNow;

                // See if this was a timeout based feature
                if (luckEntries[m_LuckEntry].m_LuckTimeout)
                {
                    // grab our date - store in user
                    DateTime nextTime = user.LuckActivatedDate;

                    // See if this is more than N days from our start date
                    if ((currTime - nextTime).Days >= luckEntries[m_LuckEntry].m_LuckTimeoutDurationDays)
                    {
                        ClearLuckEntry(user, game);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only for the lucky coin types and only when no luck is active. It changes
        /// no state.
        /// </summary>
        public bool CharmTriggerLuck(LuckType type, Game game)
        {
            // Grab the luck entries
            List<LuckEntry> luckEntries = game.LuckEntries;
            if (luckEntries == null) return false;

            // Make sure there are no current entries just skip
            if (m_LuckEntry >= 0 && m_LuckEntry < luckEntries.Count && !(luckEntries[m_LuckEntry].m_LuckType == LuckType.Unknown))
            {
                return false;
            }


            // do the normal checks
            if (type == LuckType.LuckyCoin1 || type == LuckType.LuckyCoin2)
            {

                // let this pass to cause the original code to kick in
                return true;
            }

            return false;
        }

        /// <summary>
        /// For the lucky coin types, the index comes from GetLuckEntryByType with no check. A coin
        /// type missing from the game makes it -1 and the list lookup throws.
        /// </summary>
        public void CharmPerkAddLuck(LuckType type, Game game, User user, MersenneTwister random)
        {
            // Grab the luck entries
            List<LuckEntry> luckEntries = game.LuckEntries;
            int localIndex = GetLuckEntryByType(type, game);

            // Grab a date
            DateTime dateTime = DateTime.UtcNow;

            if (type == LuckType.LuckyCoin1 || type == LuckType.LuckyCoin2)
            {
                // Create a new LuckEntry
                m_LuckEntry = localIndex;

                user.PlayerLuckEntryActive = type;
                user.LuckActivatedDate = dateTime;

                // randomize 
                int updated = random.Next(luckEntries[m_LuckEntry].m_LuckCardsMinimum, luckEntries[m_LuckEntry].m_LuckCardsMaximum);
                user.LuckCardsPlayable = updated;
            }

        }

        /// <summary>
        /// Clamped at zero, so extra calls never push the count below zero.
        /// </summary>
        public void DecrimentLuckCardsPlayable(User user, Game game)
        {
            user.LuckCardsPlayable--;
            if (user.LuckCardsPlayable < 0)
            {
                // this can't happen since luck stops at 0 but just in case we missed a few cards
                user.LuckCardsPlayable = 0;
            }
        }

        public void LuckCardLost(User user)
        {
            user.PlayerLosingStreak++;
        }

        public void LuckCardWin(User user)
        {
            user.PlayerLosingStreak = 0;
        }

        /// <summary>
        /// Initializes the Luck flags
        /// </summary>
        public void InitializeLuck(ScratchCardData scratchCardData, User user, Game game, MersenneTwister random)
        {


            // Grab the luck entries
            List<LuckEntry> luckEntries = game.LuckEntries;

            // Clear out any temp use
            m_LuckEntry = -1;


            #region Flags lets update our local handles 

            // is this in our index values
            LuckType luck = user.PlayerLuckEntryActive;
            // This maps the enum value straight to a list index. It works only when the first 8
            // LuckEntries are ordered to match the LuckType values.
            if ((int)luck >= 0 && (int)luck < 8)
            {
                // This should help make the changes we need
                m_LuckEntry = (int)luck;
            }

            #endregion

            // Here we should see what things we need to match
            if (luck == LuckType.Unknown)
            {
                foreach (LuckEntry luckItem in luckEntries)
                {
                    TryTriggeringLuck(luckItem.m_LuckType, scratchCardData, user, game, random, true);
                }
            }
        }

        public int GetLuckEntryByType(LuckType type, Game game)
        {
            for (int i = 0; i < game.LuckEntries.Count; ++i)
            {
                if (game.LuckEntries[i].m_LuckType == type)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// NewPackPurchase always activates, and it adds cards instead of replacing them. Every
        /// other type needs zero playable cards and no active entry.
        /// </summary>
        public void TryTriggeringLuck(LuckType type, ScratchCardData scratchCardData, User user, Game game, MersenneTwister random, bool reinit = false, int count = 1)
        {
            // Grab the luck entries
            List<LuckEntry> luckEntries = game.LuckEntries;

            // Grab a reference to your user
            if (user == null || game == null)
            {
                // no user or game
                return;
            }

            int userLevel = game.GetLevel(user.PlayerExperience);

            if (luckEntries == null) return;

            // grab the index
            int localIndex = GetLuckEntryByType(type, game);
            DateTime dateTime = DateTime.UtcNow;
            if (localIndex < 0)
            {
                // No local array entries
                return;
            }

            // Does not use a bet
            if (type == LuckType.NewPackPurchase && !reinit)
            {
                // Create a new LuckEntry
                m_LuckEntry = localIndex;

                user.PlayerLuckEntryActive = type;
                user.LuckActivatedDate = dateTime;

                // Make sure our user has that feature also
                if (count < 1) count = 1;

                // A single purchase adds only while fewer than 2 remain. For example, with 1 left
                // it adds 1; with 3 left and count 1 nothing is added, but a count of 3 always
                // adds 3.
                if (user.LuckCardsPlayable < (count * 2) || count > 1)
                {
                    user.LuckCardsPlayable += count;
                }
            }
            else
            {
                // We only have one of this type at any given time when the cooldown is done
                // We don't want to let this one trigger if you have any cards left
                if (user.LuckCardsPlayable > 0)
                {
                    return;
                }

                // If there is a current entry, this one will not be added - you have to finish the previous ones
                if (m_LuckEntry >= 0 && m_LuckEntry < luckEntries.Count && !(luckEntries[m_LuckEntry].m_LuckType == LuckType.Unknown))
                {
                    return;
                }

                // Check our local rules
                if (type == LuckType.NewUser)
                {
                    // Grab the info from the user packet
                    DateTime lastPlayTime = user.PlayerLastPlayTime;

                    // New User: This one kicks off FIRST.. 
                    if (lastPlayTime == DateTime.MinValue && user.PlayerExperience < 10)
                    {
                        // Create a new LuckEntry
                        m_LuckEntry = localIndex;

                        // flag what this type is
                        user.PlayerLuckEntryActive = type;
                        user.LuckActivatedDate = dateTime;


                        // randomize 
                        int updated = random.Next(luckEntries[localIndex].m_LuckCardsMinimum, luckEntries[localIndex].m_LuckCardsMaximum);
                        user.LuckCardsPlayable = updated;
                    }
                }
                else if (type == LuckType.LosingStreakXCards && userLevel <= MaxLosingStreakLuckLevel && (scratchCardData == null || !ScratchCardData.IsSlotsCard(scratchCardData.CardType)))
                {
                    // grab our current losing streak From the user data
                    int LosingStreak = user.PlayerLosingStreak;

                    if(luckEntries[localIndex].m_LuckXFactor <= LosingStreak)
                    {
                        // if cooldown is NOT expired then the user should not see this feature
                        if(user.PlayerLuckLosingstreakCooldown > dateTime)
                        {
                            if (luckEntries[localIndex].m_LuckCooldown == true)
                            {
                                return;
                            }
                        }

                        // Create a new LuckEntry
                        m_LuckEntry = localIndex;

                        // flag what this type is
                        user.PlayerLuckEntryActive = type;
                        // The entry is activated and dated only after the cooldown check passes.
                        user.LuckActivatedDate = dateTime;

                        // The cooldown restarts from the moment of triggering. For example, a
                        // 2-day cooldown blocks the next trigger for 48 hours.
                        DateTime cooldownPeriod = dateTime.AddDays(luckEntries[localIndex].m_LuckCooldownDurationDays);
                        user.PlayerLuckLosingstreakCooldown = cooldownPeriod;

                        // randomize 
                        int updated = random.Next(luckEntries[localIndex].m_LuckCardsMinimum, luckEntries[localIndex].m_LuckCardsMaximum);
                        user.LuckCardsPlayable = updated;
                    }

                }
                else if (type == LuckType.DaysIdle && userLevel <= MaxDaysIdleUserLuckLevel)
                {
                    // User has not played in a while
                    // Lets make sure the user has at least played before

                    // grab our last play date from the user data
                    DateTime dtPlayTime = user.PlayerLastPlayTime;

                    // Just in case this is a new user playing without a start date
                    if (dtPlayTime == DateTime.MinValue)
                    {
                        user.PlayerLastPlayTime = dateTime;
                    }
                    else if ((dateTime - user.PlayerLastPlayTime).Days >= luckEntries[localIndex].m_LuckXFactor)
                    {
                        // Create a new LuckEntry
                        m_LuckEntry = localIndex;

                        // flag what this type is
                        user.PlayerLuckEntryActive = type;
                        user.LuckActivatedDate = dateTime;

                        // randomize 
                        int updated = random.Next(luckEntries[localIndex].m_LuckCardsMinimum, luckEntries[localIndex].m_LuckCardsMaximum);
                        user.LuckCardsPlayable = updated;
                    }
                }
                else if (type == LuckType.LastCard && userLevel <= MaxLastCardLuckUserLevel && (scratchCardData == null || !ScratchCardData.IsSlotsCard(scratchCardData.CardType)))
                {
                    // Last Card Luck is for when you are running low on credits
                    long updatedCredits = user.PlayerCredits;

                    // Check the cooldown flag first
                    if (user.PlayerLuckLastCardCooldown > dateTime)
                        return;

                    // current card check
                    bool isAffordable = scratchCardData != null && scratchCardData.CardCost * 2 > updatedCredits;

                    // Notify that we hit our luck cards
                    if (isAffordable)
                    {

                        // Create a new LuckEntry
                        m_LuckEntry = localIndex;

                        // flag what this type is
                        user.PlayerLuckEntryActive = type;
                        user.LuckActivatedDate = dateTime;

                        // Update the cool down parameters
                        DateTime cooldownPeriod = dateTime.AddDays(luckEntries[localIndex].m_LuckCooldownDurationDays);
                        user.PlayerLuckLastCardCooldown = cooldownPeriod;

                        // Set a flag for this type
                        user.LuckCardsPlayable = 1;

                         
                    }
                }


            }
        }

        /// <summary>
        /// Returns an empty string for a negative index, null entries or an index out of range.
        /// </summary>
        public string GetLuckName(int luckEntryId, Game game)
        {
            if (luckEntryId < 0 || game.LuckEntries == null) return string.Empty;

            if (luckEntryId >= 0 && luckEntryId < game.LuckEntries.Count)
            {
                LuckEntry localValue = game.LuckEntries[luckEntryId];

                return localValue.m_LuckType.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Retrieves the amount of Luck Rolls allowed for this BAT
        /// </summary>
        public int GetLuckRolls(User user, Game game, MersenneTwister random)
        {
            // Grab the luck entries

            // Verify these parameters are set
            if (user == null || game == null || random == null)
            {
                return 0;
            }

            List<LuckEntry> luckEntries = game.LuckEntries;

            // Running out of cards clears the active luck as a side effect and returns the base
            // roll of 1.
            if (user.LuckCardsPlayable <= 0)
            {
                // Clear out the luck array as it has expired
                ClearLuckEntry(user, game);
                return 1;
            }
            else
            {
                // We need to figure out which one of these are active
                // This is a new implementation - should handle the middle of a chain for bonus's
                int luckIndex = (int)user.PlayerLuckEntryActive;

                // Verify that this is a valid entry
                if (luckIndex < 0 || user.PlayerLuckEntryActive == LuckType.Unknown)
                {
                    return 1;
                }
                else
                {
                    LuckEntry luckEntry = luckEntries.FirstOrDefault(x => x.m_LuckType == user.PlayerLuckEntryActive);
                    if (luckEntry == null)
                    {
                        return 1;
                    }
                    else
                    {
                        // Rolls below 1 are raised to 1, so callers always get at least one roll.
                        int luckRolls = random.Next(luckEntry.m_LuckRollsMinimum, luckEntry.m_LuckRollsMaximum);
                        if (luckRolls < 1)
                        {
                            luckRolls = 1;
                        }

                        // Return that
                        return luckRolls;
                    }
                }
            }
        }

        /// <summary>
        /// Throws when game.LuckEntries is null, unlike UpdateLuck and CharmTriggerLuck, which
        /// check for it first.
        /// </summary>
        public bool IsLuckActive(Game game)
        {
            List<LuckEntry> luckEntries = game.LuckEntries;
            if (m_LuckEntry > -1 && m_LuckEntry < luckEntries.Count
                && !(luckEntries[m_LuckEntry].m_LuckType == LuckType.Unknown))
            {
                return true;
            }

            return false;

        }


        #endregion // Methods 
    }
}
