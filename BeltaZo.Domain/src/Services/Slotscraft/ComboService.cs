/*
 * Tracks a combo meter that moves up one step for each spin with a qualifying win and pays the
 * reward of the step where the chain ends. SetupCombos builds two meters for each combatant from
 * its combo-meter spells: index 0 for regular spins and index 1 for free spins. SetComboMeter
 * copies the meter that matches the current spin mode onto SlotsData, preferring the monster over
 * the first hero. AfterSpinUpdate then reads that meter after each spin. It uses flags left by its
 * previous call and by TryComboRespin or DontTryComboRespin, and it turns a paid step into payout
 * lines, coin tray loot or a payout multiplier.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CalvaDex.Shared.Infrastructure.Services;

using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Utilities;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Services.Slotscraft
{
    public class ComboService
    {
        /// <summary>
        /// This runs once per spin, after FinalPayoutLines is complete, because its decision
        /// depends on JustIncreased from the previous call and on TryComboRespin set between calls.
        /// RewardToGive and StepWhenRewardGiven are cleared first, so after the call they describe
        /// only this spin's payout.
        /// </summary>
        public void AfterSpinUpdate(User user, Game game, ScratchCardData card, SlotsData data, SlotsVersion version, ScratchCardRewardData rewardData, SlotsResult result, MersenneTwister random)
        {
            // A missing input, or a meter with fewer than three steps, returns before anything is
            // touched, including the meter's flags.
            if (user == null || game == null || card == null || version == null || rewardData == null || data == null ||
                data.ExtraData == null ||
                data.ComboMeter == null || data.ComboMeter.Rewards == null || data.ComboMeter.Rewards.Count < 3 ||
                result == null || random == null ||
                result.FinalPayoutLines == null)
            {
                return;
            }

            // While combo payout mode is active the meter does not progress. It is emptied so no
            // reward carries over to a later spin.
            if (data.ExtraData.InComboPayoutMode())
            {
                data.ComboMeter.RewardToGive = null;
                data.ComboMeter.Reset();
                return;
            }

            ComboMeterData meter = data.ComboMeter;
            List<RewardEntry> rewards = data.ComboMeter.Rewards;

            meter.RewardToGive = null;
            meter.StepWhenRewardGiven = 0;

            // Each spin that follows a respin attempt raises the respin cost by the base cost, so
            // with a base of 10 the cost goes 10, 20, 30 over successive attempts.
            if (meter.TryComboRespin)
            {
                meter.CurrentRespinCost += meter.BaseRespinCost;
            }

            // These flags describe the previous spin. They are captured and then cleared here, so
            // each one is true afterwards only if this spin sets it again.
            bool wasAllowRespin = meter.AllowComboRespin;
            bool wasTryRespin = meter.TryComboRespin;
            bool wasJustIncreased = meter.JustIncreased;
            meter.AllowComboRespin = false;
            meter.TryComboRespin = false;
            meter.JustIncreased = false;

            // Only this local copy is clamped into [0, reward count]. It indexes Rewards[step - 1]
            // below, so step 3 with three rewards reads the last entry.
            int step = meter.CurrentStep;
            int numRewardSteps = data.ComboMeter.Rewards.Count;
            if (step < 0)
                step = 0;
            if (step > numRewardSteps)
                step = numRewardSteps;

            // The spin qualifies for the meter when any payout line has a symbol id in [1, 41).
            bool anyWildWin = false;
            int firstScatter = 1;
            foreach (SlotsFinalPayoutOnLine lineWin in result.FinalPayoutLines)
            {
                if (lineWin.SymbolId >= firstScatter &&
                    lineWin.SymbolId < 41)
                {
                    anyWildWin = true;
                    break;
                }
            }

            RewardEntry reward = null; // @REWARD

            // The chain breaks when the previous spin neither advanced the meter nor was a respin
            // attempt. The reward at the reached step is then paid, whatever this spin's result,
            // and the meter resets. With amounts [0, 5, 10] at step 2, Rewards[1] pays 5; at step
            // 1 nothing is paid because that amount is 0.
            if (!wasJustIncreased && !wasTryRespin && step > 0)
            {
                // didn't get a win, or couldn't afford respin, get the reward at the current step
                reward = meter.Rewards[step - 1];
                if (reward != null && reward.RewardAmount > 0)
                {
                    meter.RewardToGive = reward;
                    meter.StepWhenRewardGiven = step;
                }

                meter.Reset();
            }
            else
            {
                // This branch is reached when the previous spin advanced the meter, a respin was
                // attempted, or the meter is at step 0.
                if (anyWildWin)
                {
                    // got a win, so increment the step
                    meter.CurrentStep++;
                    meter.JustIncreased = true;

                    // Reaching the last step pays it at once. With three rewards, going from step
                    // 2 to step 3 pays Rewards[2] and resets the meter.
                    if (meter.CurrentStep > numRewardSteps)
                    {
                        meter.CurrentStep = numRewardSteps;
                    }

                    if (meter.CurrentStep >= meter.Rewards.Count)
                    {
                        // final step was achieved, so give the reward and reset
                        reward = meter.Rewards[meter.Rewards.Count - 1];
                        if (reward != null && reward.RewardAmount > 0)
                        {
                            meter.RewardToGive = reward;
                            meter.StepWhenRewardGiven = meter.CurrentStep;
                        }
                        meter.Reset();
                    }
                }
                else
                {
                    // no win, next step
                    meter.JustIncreased = false;
                    // preStep is one past the current step, so the test passes only for a current
                    // step from 1 to count - 1. At step 0 a miss changes nothing else.
                    int preStep = meter.CurrentStep + 1;
                    if (preStep > 1 && preStep <= numRewardSteps)
                    {
                        // prevReward is the reward held at the current step, and nextReward is the
                        // one a further win would reach.
                        RewardEntry prevReward = meter.Rewards[preStep - 2];
                        RewardEntry nextReward = meter.Rewards[preStep - 1];

                        // A respin is offered only when the current step pays nothing but the next
                        // one does, for example amounts [0, 5, 10] at step 1. The meter is left as
                        // is so TryComboRespin or DontTryComboRespin can decide before the next
                        // spin.
                        if (prevReward != null && nextReward != null &&
                            prevReward.RewardAmount == 0 && nextReward.RewardAmount > 0)
                        {
                            meter.AllowComboRespin = true;
                        }
                        else
                        {
                            // didn't get a win, give the reward at the current step
                            if (step > 0)
                            {
                                // This path pays without calling Reset. The step still returns to
                                // 0 at the end of the method because RewardToGive is set.
                                reward = meter.Rewards[step - 1];
                                if (reward != null && reward.RewardAmount > 0)
                                {
                                    meter.RewardToGive = reward;
                                    meter.StepWhenRewardGiven = step;
                                }
                                else
                                {
                                    meter.Reset();
                                }
                            }
                            else
                            {
                                meter.Reset();
                            }
                        }
                    }
                }
            }

            // give rewards, if any
            if (meter.RewardToGive != null && meter.RewardToGive.RewardAmount > 0)
            {
                // ScratchFrenzy and ChestProgress rewards become extra payout lines on the spin
                // result. ChestProgress always adds a line of amount 1.
                if (meter.RewardToGive.RewardType == RewardType.ScratchFrenzy)
                {
                    if (result.FinalPayoutLines == null)
                        result.FinalPayoutLines = new List<SlotsFinalPayoutOnLine>();

                    SlotsFinalPayoutOnLine payout = new SlotsFinalPayoutOnLine();
                    payout.RewardType = RewardType.ScratchFrenzy;
                    payout.RewardAmount = meter.RewardToGive.RewardAmount;
                    result.FinalPayoutLines.Add(payout);
                }
                else if (meter.RewardToGive.RewardType == RewardType.ChestProgress)
                {
                    if (result.FinalPayoutLines == null)
                        result.FinalPayoutLines = new List<SlotsFinalPayoutOnLine>();

                    SlotsFinalPayoutOnLine payout = new SlotsFinalPayoutOnLine();
                    payout.RewardType = RewardType.ChestProgress;
                    payout.RewardAmount = 1;
                    result.FinalPayoutLines.Add(payout);
                }
                else if (meter.RewardToGive.RewardType == RewardType.Currency)
                {
                    if (rewardData != null)
                    {
                        // Currency rewards go to the coin tray as the entry returned by
                        // CopyUtils.CopyObject, wrapped in a RewardResult, not as the meter's own
                        // RewardEntry object.
                        RewardEntry rew = CopyUtils.CopyObject<RewardEntry>(meter.RewardToGive);
                        rewardData.AddCoinTrayLoot(new RewardResult() { MainRewardEntry = rew });
                    }
                }
                else if (meter.RewardToGive.RewardType == RewardType.PayoutMultiplier)
                {
                    if (data.ExtraData != null)
                    {
                        // The multiplier keeps the larger of the active value and the new one,
                        // while turns add up. RewardItemId is the turn count here, at least 1, and
                        // SetupComboFromSpell sets it to at least 2. For example, an active 3 with
                        // a reward amount of 2 stays 3, and a RewardItemId of 4 adds four turns.
                        data.ExtraData.ComboMeterPayoutMutiplier = Math.Max(data.ExtraData.ComboMeterPayoutMutiplier, meter.RewardToGive.RewardAmount);
                        data.ExtraData.ComboMeterPayoutTurns += Math.Max(1, meter.RewardToGive.RewardItemId);
                    }
                }
            }

            // Whenever a reward was paid, the next combo starts from step 0. This also covers the
            // no-win payout path, which does not call Reset.
            if (meter.RewardToGive != null)
            {
                meter.CurrentStep = 0;
            }
        }

        /// <summary>
        /// Once the arguments are non-null, this always replaces status.ComboMeters with a new
        /// two-slot array. A combatant without combo-meter spells therefore ends up with two null
        /// meters.
        /// </summary>
        public void SetupCombos(User user, Game game, SlotsVersion version, CombatStatus status)
        {
            if (user == null || game == null || version == null || status == null)
                return;

            status.ComboMeters = new ComboMeterData[2];
            CombatantType combatant = status.DataItem as CombatantType;
            if (combatant == null)
            {
                return;
            }
            List<BaseSpell> spells = combatant.GetChildListCopy<BaseSpell>();
            if (spells == null || spells.Count < 1)
            {
                return;
            }

            // Slot 0 takes the last combo-meter spell that is not free-spins-only, and slot 1
            // takes the last free-spins-only one. When only a regular spell exists it fills both
            // slots. A free-spins-only spell on its own leaves slot 0 empty.
            BaseSpell[] spellsForMeters = new BaseSpell[2];
            foreach (BaseSpell curSpell in spells)
            {
                if (curSpell.EffectType != SpellEffectType.ComboMeter)
                    continue;
                if (!curSpell.FreeSpinsOnly)
                {
                    spellsForMeters[0] = curSpell;
                }
                else
                {
                    spellsForMeters[1] = curSpell;
                }
            }
            if (spellsForMeters[0] != null && spellsForMeters[1] == null)
            {
                spellsForMeters[1] = spellsForMeters[0];
            }

            for (int i = 0; i < spellsForMeters.Length; i++)
            {
                 // Each slot gets its own new ComboMeterData even when both slots share a spell,
                 // so regular and free-spin progress stay separate.
                 status.ComboMeters[i] = SetupComboFromSpell(user, game, spellsForMeters[i]);
            }

        }

        /// <summary>
        /// Builds a meter from a spell's space-separated strings: Extra gives an item id for each
        /// step and Payouts an amount for each step, with one step per amount. It returns null for
        /// an unsupported reward type, for fewer than three steps, or for a gap after the first
        /// paying step.
        /// </summary>
        private ComboMeterData SetupComboFromSpell(User user, Game game, BaseSpell spl)
        {
            if (user == null || game == null || spl == null ||
                spl.EffectType != SpellEffectType.ComboMeter)
                return null;

            ComboMeterData meter = new ComboMeterData();

            RewardType rewType = spl.RewardType;
            if (rewType == RewardType.None)
                return null;

            string[] names = new string[0];
            string[] quantities = new string[0];
            if (spl.Extra != null)
            {
                names = spl.Extra.Split(' ');
            }
            if (spl.Payouts != null)
            {
                quantities = spl.Payouts.Split(' ');
            }
            if (quantities.Length < 3)
                return null;

            // The respin cost never goes below 10, whatever value the game sets.
            meter.BaseRespinCost = Math.Max(10, game.ComboMeterBaseRespinCost);
            meter.CurrentRespinCost = meter.BaseRespinCost;

            // first one will always be 0, last one must have a value
            meter.Rewards = new List<RewardEntry>();
            bool hadAnyReward = false;
            for (int i = 0; i < quantities.Length; i++)
            {
                int rewId = 0;
                int rewAmount = 0;
                // A missing id or text that does not parse leaves the value at 0, since
                // int.TryParse writes 0 when it fails.
                if (names.Length > i)
                {
                    int.TryParse(names[i], out rewId);
                }
                int.TryParse(quantities[i], out rewAmount);

                // Leading zero steps are allowed, but zero steps after a paying one are not: "0 0
                // 5 10" builds four steps, while "0 5 0 10" rejects the whole spell.
                if (hadAnyReward && rewAmount < 1)
                    return null; // prevent invalid rewards with missing reward in the middle

                RewardEntry re = new RewardEntry(); // @REWARD
                re.RewardType = rewType;
                if (rewType == RewardType.Currency)
                {
                    re.RewardItemId = rewId;
                    re.RewardAmount = rewAmount;
                    meter.Rewards.Add(re);
                }
                else if (rewType == RewardType.ScratchFrenzy)
                {
                    re.RewardItemId = 0;
                    re.RewardAmount = rewAmount;
                    meter.Rewards.Add(re);
                }
                else if (rewType == RewardType.ChestProgress)
                {
                    re.RewardItemId = 0;
                    // ChestProgress amounts are capped at 1, matching the single unit
                    // AfterSpinUpdate grants.
                    re.RewardAmount = Math.Min(1, rewAmount);
                    meter.Rewards.Add(re);
                }
                else if (rewType == RewardType.PayoutMultiplier)
                {
                    // For PayoutMultiplier the id is the number of boosted turns, raised to at
                    // least 2.
                    re.RewardItemId = Math.Max(2, rewId);
                    re.RewardAmount = rewAmount;
                    meter.Rewards.Add(re);
                }
                else
                {
                    return null;
                }

                if (re.RewardAmount > 0)
                    hadAnyReward = true;
            }

            if (meter.Rewards.Count < 3)
                return null;

            return meter;
        }

        public void SetComboMeter(SlotsData data)
        {
            if (data == null || data.ExtraData == null)
                return;
            // Index 1 holds the free-spins meter and index 0 the regular one, as SetupCombos lays
            // them out.
            int spellType = data.IsFreeSpins ? 1 : 0;

            CombatStatus monster = data.ExtraData.GetMonster();
            // The monster's meter wins when it has a slot for this mode; otherwise the first
            // hero's meter is used. With neither, the current meter stays. The previous meter is
            // kept in OldComboMeter before switching, and the slot assigned may itself be null.
            if (monster != null && monster.ComboMeters != null && monster.ComboMeters.Length > spellType)
            {
                data.OldComboMeter = data.ComboMeter;
                data.ComboMeter = monster.ComboMeters[spellType];
            }
            else if (data.ExtraData.Heroes != null &&
                data.ExtraData.Heroes.Count > 0)
            {
                CombatStatus active = data.ExtraData.Heroes[0];
                if (active.ComboMeters != null && active.ComboMeters.Length > spellType)
                {
                    data.OldComboMeter = data.ComboMeter;
                    data.ComboMeter = active.ComboMeters[spellType];
                }
            }
        }

        public void TryComboRespin(User user, Game game, SlotsData data)
        {
            if (user == null || game == null || data == null || data.ComboMeter == null)
                return;

            // The flag takes effect only in the next AfterSpinUpdate, which then treats the spin
            // as a continuation and raises the respin cost.
            data.ComboMeter.TryComboRespin = true;
        }

        public void DontTryComboRespin(User user, Game game, SlotsData data)
        {
            if (user == null || game == null || data == null || data.ComboMeter == null)
                return;

            // Declining drops the step to 0, so the next AfterSpinUpdate pays nothing for the
            // abandoned chain and counts from the start.
            data.ComboMeter.TryComboRespin = false;
            data.ComboMeter.CurrentStep = 0; // combo passes, start new one
        }
    }
}
