/*
 * Serializes a ScratchCardData object into a protobuf stream by hand through protobuf-net's
 * ProtoWriter, as one private static Write member of the partial ProtoSerializer type model. Each
 * scalar property is read into a local and compared with its default. It is emitted as a field
 * header plus a value only when it differs, so a reader must restore zero, false, null or the
 * Unknown/Regular enum member for any absent field. Nested lists are written element by element,
 * each wrapped in a length-delimited sub-item and passed to the Write overload for that element
 * type. Fields go out in ascending field-number order, from 5 to 80.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slots;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes only the body fields of one message and no framing for the instance itself, so the
    /// caller must already have positioned the writer inside the message. A null instance fails at
    /// the first GetType call with a NullReferenceException before anything is written.
    /// </summary>
    private static void Write(ScratchCardData instance, ProtoWriter writer)
    {
        // The exact-type comparison rejects any subclass, because only the fields listed below
        // would be written and a subtype's extra state would not reach the stream. The casts to
        // object make this a reference comparison of the two Type objects.
        if ((object) instance.GetType() != (object) typeof (ScratchCardData))
            TypeModel.ThrowUnexpectedSubtype(typeof (ScratchCardData), instance.GetType());
        BeltaZo.Domain.Entities.Enums.CardTypes val1 = instance.CardType;
        // Unknown is treated as the default and omitted. Any other value, including one outside
        // the declared members, is written as its raw integer through the cast, with no range
        // check.
        if (val1 != BeltaZo.Domain.Entities.Enums.CardTypes.Unknown)
        {
            // Every field follows the same two steps: the header (field number and wire type)
            // first, then a value whose encoding must match that wire type. Variant means a
            // base-128 varint.
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int) val1, writer);
        }
        bool val2 = instance.IsActive;
        // For booleans, presence carries the value: false is never written, so a true IsActive
        // produces the header and a single byte 1.
        if (val2)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val2, writer);
        }
        string name = instance.Name;
        // Null strings are skipped; any non-null string is written as a length-prefixed UTF-8
        // field.
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        string flashNameId = instance.FlashNameId;
        if (flashNameId != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(flashNameId, writer);
        }
        int cardTier = instance.CardTier;
        // Only zero is omitted. A negative tier such as -1 still passes this guard and, as a
        // protobuf int32 varint, is sign-extended to ten bytes on the wire.
        if (cardTier != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cardTier, writer);
        }
        long cardCost = instance.CardCost;
        // CardCost is a long written with WriteInt64, so a value beyond the int range, such as
        // 5,000,000,000, is kept intact.
        if (cardCost != 0L)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt64(cardCost, writer);
        }
        bool isCosmic = instance.IsCosmic;
        if (isCosmic)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isCosmic, writer);
        }
        int winningNumbers = instance.WinningNumbers;
        if (winningNumbers != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(winningNumbers, writer);
        }
        int scratchSpots = instance.ScratchSpots;
        if (scratchSpots != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(scratchSpots, writer);
        }
        bool repeatNumbers = instance.RepeatNumbers;
        if (repeatNumbers)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(repeatNumbers, writer);
        }
        int boardColumns = instance.BoardColumns;
        if (boardColumns != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(boardColumns, writer);
        }
        int boardRows = instance.BoardRows;
        if (boardRows != 0)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteInt32(boardRows, writer);
        }
        int minNumber = instance.MinNumber;
        // MinNumber and MaxNumber are each skipped at zero on their own, so a range of 0 to 50
        // writes only field 18, and nothing checks that min is below max.
        if (minNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt32(minNumber, writer);
        }
        int maxNumber = instance.MaxNumber;
        if (maxNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxNumber, writer);
        }
        float cosmicChance = instance.CosmicChance;
        // The float is widened to double only for the comparison. Positive and negative zero both
        // equal 0.0 and are skipped, while NaN compares unequal and is written.
        if ((double) cosmicChance != 0.0)
        {
            // Fixed32 matches WriteSingle's four-byte little-endian encoding; pairing it with
            // Variant instead would leave the field unreadable.
            ProtoWriter.WriteFieldHeader(19, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(cosmicChance, writer);
        }
        int charmId = instance.CharmId;
        if (charmId != 0)
        {
            // Numbering jumps from 19 to 29 here. Readers match fields by these numbers, so
            // changing one breaks data already written with it.
            ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
            ProtoWriter.WriteInt32(charmId, writer);
        }
        int goldenCharmId = instance.GoldenCharmId;
        if (goldenCharmId != 0)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
            ProtoWriter.WriteInt32(goldenCharmId, writer);
        }
        double goldenCharmWinChance = instance.GoldenCharmWinChance;
        // Doubles use Fixed64 with WriteDouble, eight bytes each. The same != 0.0 guard omits a
        // negative zero just like zero.
        if (goldenCharmWinChance != 0.0)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(goldenCharmWinChance, writer);
        }
        int charmGroupId = instance.CharmGroupId;
        if (charmGroupId != 0)
        {
            ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
            ProtoWriter.WriteInt32(charmGroupId, writer);
        }
        int rollerMinBetTier = instance.HighRollerMinBetTier;
        if (rollerMinBetTier != 0)
        {
            ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rollerMinBetTier, writer);
        }
        int rollerCharmId = instance.HighRollerCharmId;
        if (rollerCharmId != 0)
        {
            ProtoWriter.WriteFieldHeader(34, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rollerCharmId, writer);
        }
        int rollerGoldenCharmId = instance.HighRollerGoldenCharmId;
        if (rollerGoldenCharmId != 0)
        {
            ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rollerGoldenCharmId, writer);
        }
        // The HighRoller fields 33 to 39 each get their own default check, so any subset of them
        // can appear independently of the regular charm, prefab and name fields.
        string rollerCardPrefab = instance.HighRollerCardPrefab;
        if (rollerCardPrefab != null)
        {
            ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
            ProtoWriter.WriteString(rollerCardPrefab, writer);
        }
        string rollerCosmicCardPrefab = instance.HighRollerCosmicCardPrefab;
        if (rollerCosmicCardPrefab != null)
        {
            ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
            ProtoWriter.WriteString(rollerCosmicCardPrefab, writer);
        }
        int ingredientId = instance.HighRollerRecipeIngredientId;
        if (ingredientId != 0)
        {
            ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ingredientId, writer);
        }
        string rollerName = instance.HighRollerName;
        if (rollerName != null)
        {
            ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
            ProtoWriter.WriteString(rollerName, writer);
        }
        double jackpotrtp = instance.JackpotRTP;
        // For field 40 with wire type 1, the tag is 40*8+1 = 321, which needs a two-byte varint,
        // so a nonzero JackpotRTP such as 0.95 takes ten bytes in total.
        if (jackpotrtp != 0.0)
        {
            ProtoWriter.WriteFieldHeader(40, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(jackpotrtp, writer);
        }
        double jackpotWheelChance = instance.JackpotWheelChance;
        if (jackpotWheelChance != 0.0)
        {
            ProtoWriter.WriteFieldHeader(41, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(jackpotWheelChance, writer);
        }
        SymbolPoolType symbolPoolType = instance.SymbolPoolType;
        // Regular is the default and is omitted, so only other members reach the header and switch
        // below.
        if (symbolPoolType != SymbolPoolType.Regular)
        {
            ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
            // Unlike CardType, this enum is mapped member by member to fixed wire values, so
            // renumbering the C# members does not change the stream; Elegant always goes out as 1.
            switch (symbolPoolType)
            {
                case SymbolPoolType.Regular:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case SymbolPoolType.Elegant:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    // Any value without a case, such as an arbitrary integer cast to
                    // SymbolPoolType, throws through ThrowEnumException. The field-42 header has
                    // already been written by then, so the output ends in an incomplete field.
                    ProtoWriter.ThrowEnumException(writer, (object) symbolPoolType);
                    break;
            }
        }
        List<RewardEntry> rewardEntries = instance.RewardEntries;
        // A null list and an empty list both produce no bytes, so a reader cannot tell them apart.
        if (rewardEntries != null)
        {
            foreach(var rewardEntry in rewardEntries)
            {
                // Repeated messages are not packed: each element gets its own field-43 header, so
                // a three-entry list yields three separate field-43 records in list order.
                ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
                // StartSubItem opens a length-prefixed nested message and returns a token. That
                // token must go to the matching EndSubItem after the element's fields are written;
                // unbalanced pairs corrupt the enclosing lengths.
                var token = ProtoWriter.StartSubItem(rewardEntry, writer);
                // Overload resolution on the element's static type picks the RewardEntry writer,
                // which emits only that entry's inner fields.
                Write(rewardEntry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<RewardEntry> cosmicRewardTiers = instance.CosmicRewardTiers;
        if (cosmicRewardTiers != null)
        {
            foreach(var rewardEntry in cosmicRewardTiers)
            {
                // RewardEntry is reused under fields 43, 44, 45, 47, 49, 50 and 52 for different
                // lists; only the field number tells a reader which list an entry belongs to.
                ProtoWriter.WriteFieldHeader(44, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(rewardEntry, writer);
                Write(rewardEntry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<RewardEntry> goodRewardTiers = instance.GoodRewardTiers;
        if (goodRewardTiers != null)
        {
            foreach(var rewardEntry in goodRewardTiers)
            {
                ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(rewardEntry, writer);
                Write(rewardEntry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<BonusSpot> bonusSpots = instance.BonusSpots;
        if (bonusSpots != null)
        {
            foreach(var bonusSpot in bonusSpots)
            {
                ProtoWriter.WriteFieldHeader(46, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(bonusSpot, writer);
                // BonusSpot elements go through their own Write overload, with the same header,
                // StartSubItem and EndSubItem framing as the reward lists.
                Write(bonusSpot, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<RewardEntry> chestRewards = instance.ChestRewards;
        if (chestRewards != null)
        {
            foreach(var rewardEntry in chestRewards)
            {
                ProtoWriter.WriteFieldHeader(47, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(rewardEntry, writer);
                Write(rewardEntry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<SlotsPayoutLine> payoutLines = instance.PayoutLines;
        if (payoutLines != null)
        {
            foreach(var slotsPayoutLine in payoutLines)
            {
                ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(slotsPayoutLine, writer);
                // Payout lines use the identical sub-item pattern under field 48, written in list
                // order.
                Write(slotsPayoutLine, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<RewardEntry> mysteryBoxRewards = instance.MysteryBoxRewards;
        if (mysteryBoxRewards != null)
        {
            foreach(var rewardEntry in mysteryBoxRewards)
            {
                ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(rewardEntry, writer);
                Write(rewardEntry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<RewardEntry> charmRewards = instance.CharmRewards;
        if (charmRewards != null)
        {
            foreach(var rewardEntry in charmRewards)
            {
                ProtoWriter.WriteFieldHeader(50, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(rewardEntry, writer);
                Write(rewardEntry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<FillData> fillData = instance.FillData;
        if (fillData != null)
        {
            foreach(var fillData1 in fillData)
            {
                ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(fillData1, writer);
                // Each FillData element is framed the same way under field 51.
                Write(fillData1, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<RewardEntry> highLevelRewards = instance.HighLevelRewards;
        if (highLevelRewards != null)
        {
            foreach(var rewardEntry in highLevelRewards)
            {
                ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(rewardEntry, writer);
                Write(rewardEntry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<int> xpSpots = instance.XpSpots;
        if (xpSpots != null)
        {
            foreach(var num in xpSpots)
            {
                // XpSpots integers are also written unpacked, one field-53 header per value. For
                // example, [4, 0] becomes two Variant fields, and the zero element is still
                // written because no default check applies inside the loop.
                ProtoWriter.WriteFieldHeader(53, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
        }
        bool hasBonusSpot = instance.HasBonusSpot;
        // HasBonusSpot and BonusSpotMax are written independently, so a max can be stored while
        // the flag is false.
        if (hasBonusSpot)
        {
            ProtoWriter.WriteFieldHeader(54, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(hasBonusSpot, writer);
        }
        int bonusSpotMax = instance.BonusSpotMax;
        if (bonusSpotMax != 0)
        {
            ProtoWriter.WriteFieldHeader(55, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bonusSpotMax, writer);
        }
        int xpSpotsMin = instance.XpSpotsMin;
        // XpSpotsMin/Max and XpPerSpotMin/Max are written as given, each skipped only at zero,
        // with no check that a min does not exceed its max.
        if (xpSpotsMin != 0)
        {
            ProtoWriter.WriteFieldHeader(56, WireType.Variant, writer);
            ProtoWriter.WriteInt32(xpSpotsMin, writer);
        }
        int xpSpotsMax = instance.XpSpotsMax;
        if (xpSpotsMax != 0)
        {
            ProtoWriter.WriteFieldHeader(57, WireType.Variant, writer);
            ProtoWriter.WriteInt32(xpSpotsMax, writer);
        }
        int xpPerSpotMin = instance.XpPerSpotMin;
        if (xpPerSpotMin != 0)
        {
            ProtoWriter.WriteFieldHeader(58, WireType.Variant, writer);
            ProtoWriter.WriteInt32(xpPerSpotMin, writer);
        }
        int xpPerSpotMax = instance.XpPerSpotMax;
        if (xpPerSpotMax != 0)
        {
            ProtoWriter.WriteFieldHeader(59, WireType.Variant, writer);
            ProtoWriter.WriteInt32(xpPerSpotMax, writer);
        }
        bool hasChest = instance.HasChest;
        if (hasChest)
        {
            ProtoWriter.WriteFieldHeader(60, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(hasChest, writer);
        }
        int chestUnlockAmount = instance.ChestUnlockAmount;
        // ChestUnlockAmount is written regardless of HasChest; the two fields share nothing here
        // except their adjacent numbers.
        if (chestUnlockAmount != 0)
        {
            ProtoWriter.WriteFieldHeader(61, WireType.Variant, writer);
            ProtoWriter.WriteInt32(chestUnlockAmount, writer);
        }
        int scratchEntrySpots = instance.ScratchEntrySpots;
        if (scratchEntrySpots != 0)
        {
            ProtoWriter.WriteFieldHeader(62, WireType.Variant, writer);
            ProtoWriter.WriteInt32(scratchEntrySpots, writer);
        }
        string cardPrefab = instance.CardPrefab;
        if (cardPrefab != null)
        {
            ProtoWriter.WriteFieldHeader(63, WireType.String, writer);
            ProtoWriter.WriteString(cardPrefab, writer);
        }
        string cosmicCardPrefab = instance.CosmicCardPrefab;
        if (cosmicCardPrefab != null)
        {
            ProtoWriter.WriteFieldHeader(64, WireType.String, writer);
            ProtoWriter.WriteString(cosmicCardPrefab, writer);
        }
        double baselineRtpScale = instance.BaselineRTPScale;
        if (baselineRtpScale != 0.0)
        {
            // These RTP, multiplier and chance doubles up to field 74 all follow the same Fixed64
            // pattern, and each is omitted only when exactly 0.0.
            ProtoWriter.WriteFieldHeader(66, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(baselineRtpScale, writer);
        }
        double baselineRtpIncrease = instance.BaselineRTPIncrease;
        if (baselineRtpIncrease != 0.0)
        {
            ProtoWriter.WriteFieldHeader(67, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(baselineRtpIncrease, writer);
        }
        double rtpcosmic = instance.CosmicRTP;
        if (rtpcosmic != 0.0)
        {
            ProtoWriter.WriteFieldHeader(68, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(rtpcosmic, writer);
        }
        double cosmicPrizeMult = instance.CosmicPrizeMult;
        if (cosmicPrizeMult != 0.0)
        {
            ProtoWriter.WriteFieldHeader(69, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(cosmicPrizeMult, writer);
        }
        double cosmicTierRtpIncrease = instance.CosmicTierRTPIncrease;
        if (cosmicTierRtpIncrease != 0.0)
        {
            ProtoWriter.WriteFieldHeader(70, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(cosmicTierRtpIncrease, writer);
        }
        double cosmicExpMult = instance.CosmicExpMult;
        if (cosmicExpMult != 0.0)
        {
            ProtoWriter.WriteFieldHeader(71, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(cosmicExpMult, writer);
        }
        double scratchFrenzyRtp = instance.ScratchFrenzyRTP;
        if (scratchFrenzyRtp != 0.0)
        {
            ProtoWriter.WriteFieldHeader(72, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(scratchFrenzyRtp, writer);
        }
        double scratchFrenzyRtpPerCard = instance.ScratchFrenzyRTPPerCard;
        if (scratchFrenzyRtpPerCard != 0.0)
        {
            ProtoWriter.WriteFieldHeader(73, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(scratchFrenzyRtpPerCard, writer);
        }
        double chestGemRtp = instance.ChestGemRTP;
        if (chestGemRtp != 0.0)
        {
            ProtoWriter.WriteFieldHeader(74, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(chestGemRtp, writer);
        }
        int maxSplitCount = instance.MaxSplitCount;
        if (maxSplitCount != 0)
        {
            ProtoWriter.WriteFieldHeader(75, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxSplitCount, writer);
        }
        // The local name drops the Min prefix but holds MinSplitCountDesired, written under field
        // 76; nothing relates it to MaxSplitCount here.
        int splitCountDesired = instance.MinSplitCountDesired;
        if (splitCountDesired != 0)
        {
            ProtoWriter.WriteFieldHeader(76, WireType.Variant, writer);
            ProtoWriter.WriteInt32(splitCountDesired, writer);
        }
        // The local holds CurrentSlotsDatabaseId, written under field 77 when nonzero.
        int slotsDatabaseId = instance.CurrentSlotsDatabaseId;
        if (slotsDatabaseId != 0)
        {
            ProtoWriter.WriteFieldHeader(77, WireType.Variant, writer);
            ProtoWriter.WriteInt32(slotsDatabaseId, writer);
        }
        int minBetTier = instance.MinBetTier;
        if (minBetTier != 0)
        {
            ProtoWriter.WriteFieldHeader(78, WireType.Variant, writer);
            ProtoWriter.WriteInt32(minBetTier, writer);
        }

        string prefab = instance.ChestPrefab;
        if (prefab != null)
        {
            ProtoWriter.WriteFieldHeader(79, WireType.String, writer);
            ProtoWriter.WriteString(prefab, writer);
        }
        string highRollerChestPrefab = instance.HighRollerChestPrefab;
        // The last field uses an early return instead of an if-block. This is equivalent only
        // because nothing follows, so a field added after 80 must go above this check, or it would
        // be skipped whenever HighRollerChestPrefab is null.
        if (highRollerChestPrefab == null)
            return;
        ProtoWriter.WriteFieldHeader(80, WireType.String, writer);
        ProtoWriter.WriteString(highRollerChestPrefab, writer);
    }
}
