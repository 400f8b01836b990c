/*
 * Turns one Game object into protocol buffer bytes on a ProtoWriter by visiting its members in
 * rising field-number order, from 1 to 154, and writing each as a tagged field. Int, long, float
 * and bool members are skipped when they hold zero or false, and strings, lists, dictionaries and
 * single nested objects are skipped when null. The two DateTime members are written
 * unconditionally. Lists and dictionaries become repeated fields with one tag per element, and
 * nested messages other than the DateTime values are framed by StartSubItem and EndSubItem around
 * the Write overload for their static type. The writer is the only shared state, so each header
 * must be followed by its value before the next header starts.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.AdNetworks;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.FTUE;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.Monetization;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.Promos;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Utilities;
using System;
using System.Collections.Generic;
public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes the Game body only: no tag or length for Game itself is produced here, so the
    /// surrounding context, either the stream or an enclosing sub-item, decides where this message
    /// ends. Each member sits in its own braced block, so every block can reuse the names val,
    /// token, item and entry. The field numbers in these calls are the wire contract. A reader
    /// matches bytes to members by number, so renumbering a field, or giving a used number to
    /// another member, changes what existing data decodes into.
    /// </summary>
    private static void Write(Game instance, ProtoWriter __writer)
    {
        // Only an object whose runtime type is exactly Game passes. For any derived type the check
        // calls ThrowUnexpectedSubtype with the expected and actual types before a single byte is
        // written. A null instance fails here too, because GetType on null raises
        // NullReferenceException, so callers must pass a live object.
        if (instance.GetType() != typeof(Game)) ThrowUnexpectedSubtype(typeof(Game), instance.GetType());
        {
            // This is the scalar pattern used for every int below. Zero writes nothing at all, so
            // on the wire an unset value and an explicit 0 look identical. A nonzero value gets a
            // varint tag of (field << 3) | 0 followed by the varint value. For example,
            // MajorVersion 3 gives tag 1 << 3 = 8, and the bytes are 08 03.
            int val = instance.MajorVersion;
            if (val != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            // WriteInt32 encodes a negative number as its 64-bit sign extension. A MinorVersion of
            // -1 therefore takes the one-byte tag 0x10 plus ten value bytes, while any value from
            // 1 to 127 takes a single value byte.
            int val = instance.MinorVersion;
            if (val != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.PatchVersion;
            if (val != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.NumberOfCardsToShowScratchAllTutorial;
            if (val != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.NumberOfCardsForMiniGame;
            if (val != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.NumberOfCardsForCosmicCard;
            if (val != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            // Only null is skipped. A zero-length Id still produces the tag (10 << 3) | 2 = 0x52
            // and a length of zero, so null and a zero-length string stay distinguishable on the
            // wire. The jump from field 6 to 10 means numbers 7 to 9 are never produced by this
            // method.
            string val = instance.Id;
            if (val != null) { ProtoWriter.WriteFieldHeader(10, WireType.String, __writer); ProtoWriter.WriteString(val, __writer); }
        }
        {
            // This is the repeated-message pattern used for every list of objects below. A null
            // list and an empty list both write nothing. Each element gets its own copy of the
            // field 11 header in list order, followed by a length-delimited body. Three cards
            // therefore appear as three separate field 11 entries rather than one block, and a
            // reader gathers them back into a list by number.
            List<ScratchCardData> val = instance.ScratchCards;
            if (val != null)
                foreach (ScratchCardData item in val)
                {
                    // The header must come before StartSubItem. WireType.String announces a length
                    // prefix, and the sub-item is what produces that prefix for the bytes that
                    // Write(item) adds.
                    ProtoWriter.WriteFieldHeader(11, WireType.String, __writer);
                    // The token marks where the nested body begins. Passing item lets the writer
                    // track this object among the ones currently open.
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    // EndSubItem settles the length of everything written since the matching
                    // StartSubItem. Omitting it, or ending tokens out of order, would leave the
                    // prefix wrong and misplace every later field.
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<LuckEntry> val = instance.LuckEntries;
            if (val != null)
                foreach (LuckEntry item in val)
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // GameDataVersion is field 13 although it comes after two lists, which keeps the
            // emission order rising by field number. Fields 1 to 15 fit their whole tag in one
            // byte; from 16 on the tag needs two.
            int val = instance.GameDataVersion;
            if (val != 0) { ProtoWriter.WriteFieldHeader(13, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            List<DataGift> val = instance.Gifts;
            if (val != null)
                foreach (DataGift item in val)
                {
                    ProtoWriter.WriteFieldHeader(14, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // This is the dictionary pattern. Each key/value pair is written as its own field 15
            // sub-message, so a map with three keys yields three field 15 entries, and null and
            // empty maps both write nothing. Entries come out in the dictionary's enumeration
            // order. The contents of each pair are left to the Write overload chosen for
            // KeyValuePair<int, ListInt>.
            Dictionary<int, ListInt> val = instance.TicTacToeWinArray;
            if (val != null)
                foreach (KeyValuePair<int, ListInt> entry in val)
                {
                    ProtoWriter.WriteFieldHeader(15, WireType.String, __writer);
                    // The entry is a struct, and null is passed in its place. No object is
                    // registered with the writer for this sub-item, and the token alone pairs the
                    // start with the end.
                    SubItemToken token = ProtoWriter.StartSubItem(null, __writer);
                    Write(entry, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            Dictionary<int, ListInt> val = instance.TicTacToeLossArray;
            if (val != null)
                foreach (KeyValuePair<int, ListInt> entry in val)
                {
                    // TicTacToeLossArray has the same shape as the win map and goes through the
                    // same entry overload, so only field 16 separates the two on the wire. Sixteen
                    // is the first number whose tag, (16 << 3) | 2 = 130, needs two bytes: 82 01.
                    ProtoWriter.WriteFieldHeader(16, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(null, __writer);
                    Write(entry, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // Unlike the neighbouring maps, FruityWinArrayGroups is a list. Each DictIntListInt is
            // written as a whole object through its own Write overload, and its reference is
            // handed to StartSubItem.
            List<DictIntListInt> val = instance.FruityWinArrayGroups;
            if (val != null)
                foreach (DictIntListInt item in val)
                {
                    ProtoWriter.WriteFieldHeader(17, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            Dictionary<int, ListInt> val = instance.FruityLossArray;
            if (val != null)
                foreach (KeyValuePair<int, ListInt> entry in val)
                {
                    ProtoWriter.WriteFieldHeader(18, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(null, __writer);
                    Write(entry, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // Plain int lists are written unpacked: every element repeats the field 19 varint tag,
            // (19 << 3) | 0 = 152, encoded 98 01. A list [5, 7] becomes 98 01 05 98 01 07. Zeros
            // inside the list are still written, since the zero check applies only to single int
            // members and not to list elements.
            List<int> val = instance.FruityFillArray;
            if (val != null)
                foreach (int item in val)
                {
                    ProtoWriter.WriteFieldHeader(19, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(item, __writer);
                }
        }
        {
            // This is a string-keyed map of DictIntInt values. It produces one field 20 entry per
            // key, framed the same way as the int-keyed maps above.
            Dictionary<string, DictIntInt> val = instance.FruityWinArrayMaps;
            if (val != null)
                foreach (KeyValuePair<string, DictIntInt> entry in val)
                {
                    ProtoWriter.WriteFieldHeader(20, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(null, __writer);
                    Write(entry, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<QuickSaleItem> val = instance.QuickSales;
            if (val != null)
                foreach (QuickSaleItem item in val)
                {
                    ProtoWriter.WriteFieldHeader(21, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // This is a single nested object, written at most once and only when not null. It uses
            // the header, sub-item and Write overload for the static type of CharmPieces. When it
            // is null no field 22 appears at all.
            var val = instance.CharmPieces;
            if (val != null)
            {
                ProtoWriter.WriteFieldHeader(22, WireType.String, __writer);
                SubItemToken token = ProtoWriter.StartSubItem(val, __writer);
                Write(val, __writer);
                ProtoWriter.EndSubItem(token, __writer);
            }
        }
        {
            var val = instance.Charms;
            if (val != null)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.String, __writer);
                SubItemToken token = ProtoWriter.StartSubItem(val, __writer);
                Write(val, __writer);
                ProtoWriter.EndSubItem(token, __writer);
            }
        }
        {
            // VIPLevels and the lists after it repeat the list pattern from field 11. Only the
            // element type, which selects the Write overload, and the field number differ.
            List<VIPLevel> val = instance.VIPLevels;
            if (val != null)
                foreach (VIPLevel item in val)
                {
                    ProtoWriter.WriteFieldHeader(24, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<RewardEntry> val = instance.RewardTable;
            if (val != null)
                foreach (RewardEntry item in val)
                {
                    ProtoWriter.WriteFieldHeader(25, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<MysteryBoxReward> val = instance.MysteryBoxRewards;
            if (val != null)
                foreach (MysteryBoxReward item in val)
                {
                    ProtoWriter.WriteFieldHeader(26, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<Recipe> val = instance.Recipes;
            if (val != null)
                foreach (Recipe item in val)
                {
                    ProtoWriter.WriteFieldHeader(27, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<RecipeIngredient> val = instance.RecipeIngredients;
            if (val != null)
                foreach (RecipeIngredient item in val)
                {
                    ProtoWriter.WriteFieldHeader(28, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<BakedLevel> val = instance.Levels;
            if (val != null)
                foreach (BakedLevel item in val)
                {
                    ProtoWriter.WriteFieldHeader(29, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            int val = instance.StartingExp;
            if (val != 0) { ProtoWriter.WriteFieldHeader(30, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            // This is the float pattern used for every float below. A nonzero value gets a Fixed32
            // tag and exactly four bytes from WriteSingle, however large or small the value is.
            // The check is an IEEE comparison, so -0F equals 0F and is dropped, while NaN is not
            // equal to 0F and is written. Field 31's tag is (31 << 3) | 5 = 253, encoded FD 01.
            float val = instance.ExpRate;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(31, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            int val = instance.ReviewPopupLevel;
            if (val != 0) { ProtoWriter.WriteFieldHeader(32, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.ReviewPopupSessionsBetweenDisplay;
            if (val != 0) { ProtoWriter.WriteFieldHeader(33, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.StartingDailyBonusCredits;
            if (val != 0) { ProtoWriter.WriteFieldHeader(34, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            // SlotsVersions uses the list pattern. Its tag (35 << 3) | 2 = 282 is encoded 9A 02
            // before each element's length and body.
            List<SlotsVersion> val = instance.SlotsVersions;
            if (val != null)
                foreach (SlotsVersion item in val)
                {
                    ProtoWriter.WriteFieldHeader(35, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // VideoData is a single nested object like CharmPieces: it gives one field 36 entry
            // when set and none when null.
            var val = instance.VideoData;
            if (val != null)
            {
                ProtoWriter.WriteFieldHeader(36, WireType.String, __writer);
                SubItemToken token = ProtoWriter.StartSubItem(val, __writer);
                Write(val, __writer);
                ProtoWriter.EndSubItem(token, __writer);
            }
        }
        {
            List<BetTier> val = instance.BetTiers;
            if (val != null)
                foreach (BetTier item in val)
                {
                    ProtoWriter.WriteFieldHeader(37, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // DateTime members have no default check, so fields 38 and 39 are written for every
            // Game, including one whose dates were never assigned. BclHelpers.WriteDateTime
            // produces the body announced by the String wire type and handles its framing, so no
            // StartSubItem call appears in this block.
            DateTime val = instance.LastBackupDate;
            ProtoWriter.WriteFieldHeader(38, WireType.String, __writer); BclHelpers.WriteDateTime(val, __writer);
        }
        {
            // TikiLockTime takes the same unconditional DateTime path as field 38, so it adds
            // bytes even when left at its default value.
            DateTime val = instance.TikiLockTime;
            ProtoWriter.WriteFieldHeader(39, WireType.String, __writer); BclHelpers.WriteDateTime(val, __writer);
        }
        {
            // Monetization here and Promos as field 41 are single nested objects. Each is written
            // at most once and is dropped entirely when null.
            var val = instance.Monetization;
            if (val != null)
            {
                ProtoWriter.WriteFieldHeader(40, WireType.String, __writer);
                SubItemToken token = ProtoWriter.StartSubItem(val, __writer);
                Write(val, __writer);
                ProtoWriter.EndSubItem(token, __writer);
            }
        }
        {
            var val = instance.Promos;
            if (val != null)
            {
                ProtoWriter.WriteFieldHeader(41, WireType.String, __writer);
                SubItemToken token = ProtoWriter.StartSubItem(val, __writer);
                Write(val, __writer);
                ProtoWriter.EndSubItem(token, __writer);
            }
        }
        {
            // RiskOrRiseData holds the same element type as MysteryBoxRewards and goes through the
            // same overload. Only the field number, 42 versus 26, keeps the two lists apart on the
            // wire.
            List<MysteryBoxReward> val = instance.RiskOrRiseData;
            if (val != null)
                foreach (MysteryBoxReward item in val)
                {
                    ProtoWriter.WriteFieldHeader(42, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<LobbyPip> val = instance.LobbyPips;
            if (val != null)
                foreach (LobbyPip item in val)
                {
                    ProtoWriter.WriteFieldHeader(43, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<RetentionCalendarItem> val = instance.RetentionCalendarItems;
            if (val != null)
                foreach (RetentionCalendarItem item in val)
                {
                    ProtoWriter.WriteFieldHeader(44, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            int val = instance.RetentionCollectTime;
            if (val != 0) { ProtoWriter.WriteFieldHeader(45, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.RetentionResetTime;
            if (val != 0) { ProtoWriter.WriteFieldHeader(46, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            List<ChatTitle> val = instance.ChatTitles;
            if (val != null)
                foreach (ChatTitle item in val)
                {
                    ProtoWriter.WriteFieldHeader(47, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<RewardTicket> val = instance.RewardTickets;
            if (val != null)
                foreach (RewardTicket item in val)
                {
                    ProtoWriter.WriteFieldHeader(48, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // PackCharms is another unpacked int list. Each element carries the tag (49 << 3) | 0
            // = 392, encoded 88 03, so n values cost 2n tag bytes plus their own varint bytes.
            List<int> val = instance.PackCharms;
            if (val != null)
                foreach (int item in val)
                {
                    ProtoWriter.WriteFieldHeader(49, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(item, __writer);
                }
        }
        {
            // ProgressiveJackpots continues the list pattern with field 50. The order of the list
            // is exactly the order in which the entries are written.
            List<ProgressiveJackpot> val = instance.ProgressiveJackpots;
            if (val != null)
                foreach (ProgressiveJackpot item in val)
                {
                    ProtoWriter.WriteFieldHeader(50, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // HighRollerCharmChance and the float settings that follow use the float pattern from
            // field 31. Each nonzero value costs its tag plus four bytes.
            float val = instance.HighRollerCharmChance;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(51, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            int val = instance.HighRollerCharmPieceMinBetTier;
            if (val != 0) { ProtoWriter.WriteFieldHeader(52, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.HighRollerCharmMinBetTier;
            if (val != 0) { ProtoWriter.WriteFieldHeader(53, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.PackCharmMinBetTier;
            if (val != 0) { ProtoWriter.WriteFieldHeader(54, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            float val = instance.PackCharmReplaceChance;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(55, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.PerkFireChanceScaling;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(56, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            int val = instance.DailySlotsAssetVersion;
            if (val != 0) { ProtoWriter.WriteFieldHeader(57, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.JackpotAmountToMinBetRatio;
            if (val != 0) { ProtoWriter.WriteFieldHeader(58, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.PerkWeightSum;
            if (val != 0) { ProtoWriter.WriteFieldHeader(59, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            float val = instance.ScratchFrenzyGuaranteedWinChance;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(60, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.ScratchCardPartialWin;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(61, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsBaseSpinTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(62, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsTotalSpinTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(63, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            // Field 64 is never written. Numbering jumps from SlotsTotalSpinTime at 63 to this
            // member at 65.
            float val = instance.SlotsWinLineAnimationTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(65, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsResultExtraTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(66, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            int val = instance.SlotsDaysShownInLobby;
            if (val != 0) { ProtoWriter.WriteFieldHeader(67, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.SlotsSpinSpeedPerSecond;
            if (val != 0) { ProtoWriter.WriteFieldHeader(68, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.SlotsBonusReelExtraSpins;
            if (val != 0) { ProtoWriter.WriteFieldHeader(69, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            float val = instance.SlotsBonusReelSpinTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(70, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            int val = instance.SlotsCoinDropWinDivisor;
            if (val != 0) { ProtoWriter.WriteFieldHeader(71, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            float val = instance.SlotsTargetRTP;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(72, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsNearMissMiddleReelTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(73, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsNearMissLastReelTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(74, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsNudgeTimeFirstCell;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(75, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsNudgeTimeExtraCells;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(76, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsRandomCharmPieceChance;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(77, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsRandomCharmChance;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(78, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            int val = instance.SMGNumVisits;
            if (val != 0) { ProtoWriter.WriteFieldHeader(79, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            // SMGSpawnerConfigs, field 80, uses the list pattern. An empty list leaves no trace,
            // exactly like null.
            List<SMGSpawnerConfig> val = instance.SMGSpawnerConfigs;
            if (val != null)
                foreach (SMGSpawnerConfig item in val)
                {
                    ProtoWriter.WriteFieldHeader(80, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            int val = instance.PrizeWheelExtraSpinPurchaseTimeout;
            if (val != 0) { ProtoWriter.WriteFieldHeader(81, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            List<CollectionSet> val = instance.CollectionSets;
            if (val != null)
                foreach (CollectionSet item in val)
                {
                    ProtoWriter.WriteFieldHeader(82, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<CollectionSetRewardScale> val = instance.CollectionSetRewardScaleList;
            if (val != null)
                foreach (CollectionSetRewardScale item in val)
                {
                    ProtoWriter.WriteFieldHeader(83, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // NewUserBonusRTP is skipped only at exactly 0F. Any other float, however small, is
            // written in full.
            float val = instance.NewUserBonusRTP;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(84, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            int val = instance.NewUserBonusRTPLevelDecay;
            if (val != 0) { ProtoWriter.WriteFieldHeader(85, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            List<LobbyItemGroup> val = instance.LobbyItemGroups;
            if (val != null)
                foreach (LobbyItemGroup item in val)
                {
                    ProtoWriter.WriteFieldHeader(86, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<FeaturedLobbyItem> val = instance.FeaturedLobbyItems;
            if (val != null)
                foreach (FeaturedLobbyItem item in val)
                {
                    ProtoWriter.WriteFieldHeader(87, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    // The cast selects the Write overload that takes LobbyItem at compile time, so
                    // that overload produces each body, while StartSubItem still receives the
                    // FeaturedLobbyItem reference. Changing the cast would change which overload
                    // runs and therefore the bytes of every field 87 entry.
                    Write((LobbyItem)item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            float val = instance.SlotsRespinNearMissTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(88, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            int val = instance.ScratchFrenzyBaseCount;
            if (val != 0) { ProtoWriter.WriteFieldHeader(89, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            // This is the bool pattern. False writes nothing, and true writes varint 1 after the
            // tag (90 << 3) | 0 = 720, encoded D0 05. A true TriggerLuckOnPurchase therefore costs
            // three bytes: D0 05 01.
            bool val = instance.TriggerLuckOnPurchase;
            if (val != false) { ProtoWriter.WriteFieldHeader(90, WireType.Variant, __writer); ProtoWriter.WriteBoolean(val, __writer); }
        }
        {
            // CollectionSet lists appear three times, as fields 82, 91 and 109. All three share
            // one element overload, so only the field number tells a reader which list an element
            // belongs to.
            List<CollectionSet> val = instance.CollectionSetsDefaults;
            if (val != null)
                foreach (CollectionSet item in val)
                {
                    ProtoWriter.WriteFieldHeader(91, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            float val = instance.ScratchBaseRTPScale;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(92, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            // AdNetworks, field 93, is written with the list pattern, and the element type
            // AdNetwork selects its overload.
            List<AdNetwork> val = instance.AdNetworks;
            if (val != null)
                foreach (AdNetwork item in val)
                {
                    ProtoWriter.WriteFieldHeader(93, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            float val = instance.SlotsSkillStopAnimationTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(94, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsReelMusicFadeOutTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(95, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsReelMusicFadeInTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(96, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            bool val = instance.SlotsShowBigWinDuringSkillStop;
            if (val != false) { ProtoWriter.WriteFieldHeader(97, WireType.Variant, __writer); ProtoWriter.WriteBoolean(val, __writer); }
        }
        {
            // FTUELoadFlowList is field 98, and the next member written is field 100, so 99 is
            // never produced here.
            List<FTUELoadFlow> val = instance.FTUELoadFlowList;
            if (val != null)
                foreach (FTUELoadFlow item in val)
                {
                    ProtoWriter.WriteFieldHeader(98, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            float val = instance.SlotsDefaultBurstChance;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(100, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsAutoSpinTimeScale;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(101, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            List<FTUEStep> val = instance.FTUEStepList;
            if (val != null)
                foreach (FTUEStep item in val)
                {
                    ProtoWriter.WriteFieldHeader(102, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            float val = instance.SlotsSkillStopSpeedMult;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(103, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsSkillStopBouncePower;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(104, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsSkillStopBounceTimeMult;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(105, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsSkillStopBounceScaleMult;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(106, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.InitialCharmPieceChance;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(107, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            // FTUELobbyItemGroups reuses LobbyItemGroup and its overload from field 86. Field
            // number 108 keeps the two lists apart.
            List<LobbyItemGroup> val = instance.FTUELobbyItemGroups;
            if (val != null)
                foreach (LobbyItemGroup item in val)
                {
                    ProtoWriter.WriteFieldHeader(108, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<CollectionSet> val = instance.FTUECollectionSets;
            if (val != null)
                foreach (CollectionSet item in val)
                {
                    ProtoWriter.WriteFieldHeader(109, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // FTUEGroupSets at 110 and FTUEGameRules at 111 follow the list pattern, with each
            // element framed on its own.
            List<FTUEGroupSet> val = instance.FTUEGroupSets;
            if (val != null)
                foreach (FTUEGroupSet item in val)
                {
                    ProtoWriter.WriteFieldHeader(110, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<FTUEGameRules> val = instance.FTUEGameRules;
            if (val != null)
                foreach (FTUEGameRules item in val)
                {
                    ProtoWriter.WriteFieldHeader(111, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            float val = instance.AfterChestOpenDelay;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(112, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsFastSpinSpeedScale;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(113, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.ScratchWinPause;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(114, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.FlashSaleFirstShowingDelay;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(115, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsReelSongFadeDelay;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(116, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsReelSoundFadeDelay;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(117, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsReelSongFadeTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(118, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsReelSoundFadeTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(119, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SlotsReelAudioFadeUpTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(120, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            int val = instance.PushNotifIncentiveLevel;
            if (val != 0) { ProtoWriter.WriteFieldHeader(121, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            // DatabaseIdToSlotVersion maps int to int. Each pair still becomes a full field 122
            // sub-message through the KeyValuePair<int, int> overload, so even a two-number entry
            // carries its own tag and length.
            Dictionary<int, int> val = instance.DatabaseIdToSlotVersion;
            if (val != null)
                foreach (KeyValuePair<int, int> entry in val)
                {
                    ProtoWriter.WriteFieldHeader(122, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(null, __writer);
                    Write(entry, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            List<BonusGamesData> val = instance.BonusGames;
            if (val != null)
                foreach (BonusGamesData item in val)
                {
                    ProtoWriter.WriteFieldHeader(123, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, __writer);
                    Write(item, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // This is the only long member. WriteInt64 writes a varint of up to ten bytes, and 0L
            // is skipped like the int zeros. Values beyond the int range fit here, unlike in the
            // WriteInt32 fields.
            long val = instance.CreditExploitThreshold;
            if (val != 0L) { ProtoWriter.WriteFieldHeader(124, WireType.Variant, __writer); ProtoWriter.WriteInt64(val, __writer); }
        }
        {
            // Each map entry holds a string key and a list typed by the interface
            // IIndexedGameItem. How that list's elements are written is left to the
            // KeyValuePair<string, List<IIndexedGameItem>> overload called below.
            Dictionary<string, List<IIndexedGameItem>> val = instance.SlotsCraftGameData;
            if (val != null)
                foreach (KeyValuePair<string, List<IIndexedGameItem>> entry in val)
                {
                    // Numbers 125 to 129 are skipped between CreditExploitThreshold and this map.
                    // The tag for field 130 is (130 << 3) | 2 = 1042, which encodes as 92 08.
                    ProtoWriter.WriteFieldHeader(130, WireType.String, __writer);
                    SubItemToken token = ProtoWriter.StartSubItem(null, __writer);
                    Write(entry, __writer);
                    ProtoWriter.EndSubItem(token, __writer);
                }
        }
        {
            // Gaps continue from here on: 131, 133, 134, 136 and 143 have no member in this
            // method, so nothing is written under those numbers.
            int val = instance.CraftTrayQuantityDivisor;
            if (val != 0) { ProtoWriter.WriteFieldHeader(132, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.BattleSlotsDatabaseId;
            if (val != 0) { ProtoWriter.WriteFieldHeader(135, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.MonsterChestGemsPerHour;
            if (val != 0) { ProtoWriter.WriteFieldHeader(137, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.BaseCommunityChestCredits;
            if (val != 0) { ProtoWriter.WriteFieldHeader(138, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            float val = instance.FirstHeroFindChanceScale;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(139, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            float val = instance.SpellHitAnimationTime;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(140, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            // Like Id, ChestRarityIconNames is skipped only when null. Its whole content goes out
            // as one length-delimited field of UTF-8 bytes.
            string val = instance.ChestRarityIconNames;
            if (val != null) { ProtoWriter.WriteFieldHeader(141, WireType.String, __writer); ProtoWriter.WriteString(val, __writer); }
        }
        {
            int val = instance.PlayerStartCredits;
            if (val != 0) { ProtoWriter.WriteFieldHeader(142, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            float val = instance.ExtraLootChanceMult;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(144, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            int val = instance.PlayerHeroId;
            if (val != 0) { ProtoWriter.WriteFieldHeader(145, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.ContinueBattleExtraGemsCost;
            if (val != 0) { ProtoWriter.WriteFieldHeader(146, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.TravelingMerchantMaxItems;
            if (val != 0) { ProtoWriter.WriteFieldHeader(147, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.TravelingMerchantResetMinutes;
            if (val != 0) { ProtoWriter.WriteFieldHeader(148, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.BattleDefeatTimerSeconds;
            if (val != 0) { ProtoWriter.WriteFieldHeader(149, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            float val = instance.ContinueBattleBaseCostPercent;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(150, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            int val = instance.ComboMeterBaseRespinCost;
            if (val != 0) { ProtoWriter.WriteFieldHeader(151, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            int val = instance.HealthTickInterval;
            if (val != 0) { ProtoWriter.WriteFieldHeader(152, WireType.Variant, __writer); ProtoWriter.WriteInt32(val, __writer); }
        }
        {
            float val = instance.HealthTickPercent;
            if (val != 0F) { ProtoWriter.WriteFieldHeader(153, WireType.Fixed32, __writer); ProtoWriter.WriteSingle(val, __writer); }
        }
        {
            // Field 154 is the last member written. The method then returns without an end marker,
            // because a protocol buffer message body has none; its end comes from the enclosing
            // length or the end of the stream.
            bool val = instance.UseCharms;
            if (val != false) { ProtoWriter.WriteFieldHeader(154, WireType.Variant, __writer); ProtoWriter.WriteBoolean(val, __writer); }
        }
    }
}
