/*
 * Translates several enum types and a string-to-EventObject pair between their in-memory values
 * and protobuf wire data for the ProtoSerializer type model. Each enum writer emits a field-1
 * header with varint wire type, then a fixed integer chosen by a switch. Each enum reader takes an
 * integer from the stream and maps it back through a mirrored switch. Integers or values with no
 * case throw through the protobuf-net enum exception helpers, so the writing side and the reading
 * side must keep the same numbering. The pair is written as field 1 for the key and field 2 for
 * the value as a nested sub-item, and is read back by looping over field headers until none are
 * left.
 */
using System;
using System.Collections.Generic;
using CalvaDex.Shared.Infrastructure.Entities.Analytics;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.RequestData;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Maps a wire integer to a trigger in one dense run: 0 gives None, 1 gives GameOpen, and so on
    /// up to 110, which gives SignInMainSessionFinish. The result comes only from the integer read
    /// from source.
    /// </summary>
    private static AnalyticsTriggers.Trigger Read(AnalyticsTriggers.Trigger value, ProtoBuf.ProtoReader source)
    {
        // This starting value only satisfies definite assignment. Every matched case overwrites
        // it, and an unmatched integer throws before the return is reached.
        AnalyticsTriggers.Trigger result = default(AnalyticsTriggers.Trigger);
        // Reads one 32-bit integer at the reader's current position. No field header is read in
        // this method, so the reader must already be positioned on the value.
        int num = source.ReadInt32();
        // The cases run contiguously from 0 to 110, 111 in all. Changing the number of an existing
        // case would make data carrying the old number decode to a different trigger, so new
        // triggers belong at new numbers.
        switch (num)
        {
            case 0:
                result = AnalyticsTriggers.Trigger.None;
                break;
            case 1:
                result = AnalyticsTriggers.Trigger.GameOpen;
                break;
            case 2:
                result = AnalyticsTriggers.Trigger.AssetsLoaded;
                break;
            case 3:
                result = AnalyticsTriggers.Trigger.SignInSuccess;
                break;
            case 4:
                result = AnalyticsTriggers.Trigger.RunEnabled;
                break;
            case 5:
                result = AnalyticsTriggers.Trigger.FirstStart;
                break;
            case 6:
                result = AnalyticsTriggers.Trigger.LastStake;
                break;
            case 7:
                result = AnalyticsTriggers.Trigger.PartnersSegmentChanged;
                break;
            case 8:
                result = AnalyticsTriggers.Trigger.Level;
                break;
            case 9:
                result = AnalyticsTriggers.Trigger.LevelRange;
                break;
            case 10:
                result = AnalyticsTriggers.Trigger.SecondDeposit;
                break;
            case 11:
                result = AnalyticsTriggers.Trigger.LiveOpsUserSegmentChanged;
                break;
            case 12:
                result = AnalyticsTriggers.Trigger.AssetsDisabled;
                break;
            case 13:
                result = AnalyticsTriggers.Trigger.InternetDisabled;
                break;
            case 14:
                result = AnalyticsTriggers.Trigger.BotFastEnabled;
                break;
            case 15:
                result = AnalyticsTriggers.Trigger.BotFastDisabled;
                break;
            case 16:
                result = AnalyticsTriggers.Trigger.BotAnomalyEnabled;
                break;
            case 17:
                result = AnalyticsTriggers.Trigger.BotAnomalyDisabled;
                break;
            case 18:
                result = AnalyticsTriggers.Trigger.RootedEnabled;
                break;
            case 19:
                result = AnalyticsTriggers.Trigger.RootedDisabled;
                break;
            case 20:
                result = AnalyticsTriggers.Trigger.ScriptEnabled;
                break;
            case 21:
                result = AnalyticsTriggers.Trigger.ScriptDisabled;
                break;
            case 22:
                result = AnalyticsTriggers.Trigger.SlotTutorialCancelled;
                break;
            case 23:
                result = AnalyticsTriggers.Trigger.SlotTutorialCancelStep;
                break;
            case 24:
                result = AnalyticsTriggers.Trigger.SlotTutorialCancelReward;
                break;
            case 25:
                result = AnalyticsTriggers.Trigger.CoffeeTutorialCancelled;
                break;
            case 26:
                result = AnalyticsTriggers.Trigger.CoffeeTutorialCancelStep;
                break;
            case 27:
                result = AnalyticsTriggers.Trigger.CoffeeTutorialCancelReward;
                break;
            case 28:
                result = AnalyticsTriggers.Trigger.ScratchTutorialCancelled;
                break;
            case 29:
                result = AnalyticsTriggers.Trigger.ScratchTutorialCancelStep;
                break;
            case 30:
                result = AnalyticsTriggers.Trigger.ScratchTutorialCancelReward;
                break;
            case 31:
                result = AnalyticsTriggers.Trigger.RouletteTutorialCancelled;
                break;
            case 32:
                result = AnalyticsTriggers.Trigger.RouletteTutorialCancelStep;
                break;
            case 33:
                result = AnalyticsTriggers.Trigger.RouletteTutorialCancelReward;
                break;
            case 34:
                result = AnalyticsTriggers.Trigger.VipExchangeNoLuck;
                break;
            case 35:
                result = AnalyticsTriggers.Trigger.VipExchangeBestOffer;
                break;
            case 36:
                result = AnalyticsTriggers.Trigger.VipExchangeCatchAChance;
                break;
            case 37:
                result = AnalyticsTriggers.Trigger.VipExchangeChangePicks;
                break;
            case 38:
                result = AnalyticsTriggers.Trigger.VipExchangeTryAndWin;
                break;
            case 39:
                result = AnalyticsTriggers.Trigger.VipExchangeThrow;
                break;
            case 40:
                result = AnalyticsTriggers.Trigger.VipExchangeSurprise;
                break;
            case 41:
                result = AnalyticsTriggers.Trigger.VipExchangeFirstTime;
                break;
            case 42:
                result = AnalyticsTriggers.Trigger.VipEventActivated;
                break;
            case 43:
                result = AnalyticsTriggers.Trigger.VipEventDeactivated;
                break;
            case 44:
                result = AnalyticsTriggers.Trigger.LeagueVipEventActivated;
                break;
            case 45:
                result = AnalyticsTriggers.Trigger.LeagueVipEventDeactivated;
                break;
            case 46:
                result = AnalyticsTriggers.Trigger.EventNextRangeBonus;
                break;
            case 47:
                result = AnalyticsTriggers.Trigger.EventPreviousRangeBonus;
                break;
            case 48:
                result = AnalyticsTriggers.Trigger.EventFinalRoundBonus;
                break;
            case 49:
                result = AnalyticsTriggers.Trigger.EventRoundCloseBonus;
                break;
            case 50:
                result = AnalyticsTriggers.Trigger.VipEventPlaced;
                break;
            case 51:
                result = AnalyticsTriggers.Trigger.LeagueVipEventPlaced;
                break;
            case 52:
                result = AnalyticsTriggers.Trigger.VipEventCompleted;
                break;
            case 53:
                result = AnalyticsTriggers.Trigger.VipEventResetPopup;
                break;
            case 54:
                result = AnalyticsTriggers.Trigger.LeagueVipEventCompleted;
                break;
            case 55:
                result = AnalyticsTriggers.Trigger.CashbackCompleted;
                break;
            case 56:
                result = AnalyticsTriggers.Trigger.BonusWHPopupCancel;
                break;
            case 57:
                result = AnalyticsTriggers.Trigger.BonusWHPopupSkip;
                break;
            case 58:
                result = AnalyticsTriggers.Trigger.BonusWHPopupSpin;
                break;
            case 59:
                result = AnalyticsTriggers.Trigger.LampNone;
                break;
            case 60:
                result = AnalyticsTriggers.Trigger.LampSuccess;
                break;
            case 61:
                result = AnalyticsTriggers.Trigger.LampFail;
                break;
            case 62:
                result = AnalyticsTriggers.Trigger.DailyPackOfferDisplayed;
                break;
            case 63:
                result = AnalyticsTriggers.Trigger.DailyPackOfferFinished;
                break;
            case 64:
                result = AnalyticsTriggers.Trigger.DailyPackOfferAccepted;
                break;
            case 65:
                result = AnalyticsTriggers.Trigger.DailyPackOfferPurchased;
                break;
            case 66:
                result = AnalyticsTriggers.Trigger.DailyPackOfferDismissed;
                break;
            case 67:
                result = AnalyticsTriggers.Trigger.ProfileHelloPackageOfferDisplayed;
                break;
            case 68:
                result = AnalyticsTriggers.Trigger.ProfileHelloPackageOfferAccepted;
                break;
            case 69:
                result = AnalyticsTriggers.Trigger.ProfileHelloPackageOfferPurchased;
                break;
            case 70:
                result = AnalyticsTriggers.Trigger.ProfileHelloPackageOfferDismissed;
                break;
            case 71:
                result = AnalyticsTriggers.Trigger.ProfileDlcPackage2OfferDisplayed;
                break;
            case 72:
                result = AnalyticsTriggers.Trigger.ProfileDlcPackage2OfferAccepted;
                break;
            case 73:
                result = AnalyticsTriggers.Trigger.ProfileDlcPackage2OfferPurchased;
                break;
            case 74:
                result = AnalyticsTriggers.Trigger.ProfileDlcPackage2OfferDismissed;
                break;
            case 75:
                result = AnalyticsTriggers.Trigger.ProfileDlcPackage3OfferDisplayed;
                break;
            case 76:
                result = AnalyticsTriggers.Trigger.ProfileDlcPackage3OfferAccepted;
                break;
            case 77:
                result = AnalyticsTriggers.Trigger.ProfileDlcPackage3OfferPurchased;
                break;
            case 78:
                result = AnalyticsTriggers.Trigger.ProfileDlcPackage3OfferDismissed;
                break;
            case 79:
                result = AnalyticsTriggers.Trigger.ExtraChanceOfferDisplayed;
                break;
            case 80:
                result = AnalyticsTriggers.Trigger.ExtraChanceOfferAccepted;
                break;
            case 81:
                result = AnalyticsTriggers.Trigger.ExtraChanceOfferPurchased;
                break;
            case 82:
                result = AnalyticsTriggers.Trigger.ExtraChanceOfferDismissed;
                break;
            case 83:
                result = AnalyticsTriggers.Trigger.SpinsOfferDisplayed;
                break;
            case 84:
                result = AnalyticsTriggers.Trigger.SpinsOfferAccepted;
                break;
            case 85:
                result = AnalyticsTriggers.Trigger.SpinsOfferPurchased;
                break;
            case 86:
                result = AnalyticsTriggers.Trigger.SpinsOfferDismissed;
                break;
            case 87:
                result = AnalyticsTriggers.Trigger.WinBoostOfferDisplayed;
                break;
            case 88:
                result = AnalyticsTriggers.Trigger.WinBoostOfferAccepted;
                break;
            case 89:
                result = AnalyticsTriggers.Trigger.WinBoostOfferPurchased;
                break;
            case 90:
                result = AnalyticsTriggers.Trigger.WinBoostOfferDismissed;
                break;
            case 91:
                result = AnalyticsTriggers.Trigger.RushHourOfferDisplayed;
                break;
            case 92:
                result = AnalyticsTriggers.Trigger.RushHourOfferAccepted;
                break;
            case 93:
                result = AnalyticsTriggers.Trigger.RushHourOfferPurchased;
                break;
            case 94:
                result = AnalyticsTriggers.Trigger.RushHourOfferDismissed;
                break;
            case 95:
                result = AnalyticsTriggers.Trigger.AdditionalBonusOfferDisplayed;
                break;
            case 96:
                result = AnalyticsTriggers.Trigger.AdditionalBonusOfferAccepted;
                break;
            case 97:
                result = AnalyticsTriggers.Trigger.AdditionalBonusOfferPurchased;
                break;
            case 98:
                result = AnalyticsTriggers.Trigger.AdditionalBonusOfferDismissed;
                break;
            case 99:
                result = AnalyticsTriggers.Trigger.CrimsonPassLootboxOfferDisplayed;
                break;
            case 100:
                result = AnalyticsTriggers.Trigger.CrimsonPassLootboxOfferAccepted;
                break;
            case 101:
                result = AnalyticsTriggers.Trigger.CrimsonPassLootboxOfferPurchased;
                break;
            case 102:
                result = AnalyticsTriggers.Trigger.CrimsonPassLootboxOfferDismissed;
                break;
            case 103:
                result = AnalyticsTriggers.Trigger.AnalyticsTest1;
                break;
            case 104:
                result = AnalyticsTriggers.Trigger.AnalyticsTest2;
                break;
            case 105:
                result = AnalyticsTriggers.Trigger.AnalyticsTest3;
                break;
            case 106:
                result = AnalyticsTriggers.Trigger.AnalyticsTest4;
                break;
            case 107:
                result = AnalyticsTriggers.Trigger.PurchaseVideoAdShown;
                break;
            case 108:
                result = AnalyticsTriggers.Trigger.PurchaseVideoAdSuccess;
                break;
            case 109:
                result = AnalyticsTriggers.Trigger.PurchaseVideoAdFail;
                break;
            // 110 is the highest integer accepted here. For example, 111 falls through to the
            // default branch and throws.
            case 110:
                result = AnalyticsTriggers.Trigger.SignInMainSessionFinish;
                break;
            // Any integer outside 0..110, including negatives, lands here. ThrowEnumException
            // reports the enum type and the offending number, so unknown data never becomes a
            // made-up trigger.
            default:
                source.ThrowEnumException(typeof(AnalyticsTriggers.Trigger), num);
                break;
        }
        return result;
    }

    /// <summary>
    /// Writes a dictionary-style entry as two optional fields: field 1 holds the key as a
    /// length-delimited string, and field 2 holds the EventObject as a length-delimited nested
    /// message. A null key or a null value is left out entirely, so an entry with both null writes
    /// no bytes. When a part is missing, the reader below keeps whatever starting part it was
    /// given.
    /// </summary>
    private static void Write(KeyValuePair<string, EventObject> value, ProtoBuf.ProtoWriter dest)
    {
        string key = value.Key;
        if (key != null)
        {
            // The header and the string must be written back to back. The header announces wire
            // type String, and WriteString supplies the length prefix and the UTF-8 bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(key, dest);
        }
        EventObject keyValue = value.Value;
        if (keyValue != null)
        {
            // Field 2 also uses wire type String because protobuf-net encodes nested messages as
            // length-delimited data, the same wire type as strings.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // StartSubItem opens a length-prefixed region for the nested object and returns a
            // token that must go back to EndSubItem on the same writer. The token ties the two
            // calls together so the length covers exactly the bytes written between them.
            ProtoBuf.SubItemToken t = ProtoBuf.ProtoWriter.StartSubItem(keyValue, dest);
            // Resolves to the EventObject overload of Write in this partial class, which writes
            // the object's own fields inside the open sub-item.
            Write(keyValue, dest);
            // The sub-item must be closed before returning, or the length for field 2 would stay
            // unresolved.
            ProtoBuf.ProtoWriter.EndSubItem(t, dest);
        }
    }

    /// <summary>
    /// Rebuilds a pair starting from the key and value passed in, replacing each part only when its
    /// field appears with a non-null result; missing fields keep the incoming parts. For example,
    /// input ("a", X) with a stream holding only field 1 = "b" returns ("b", X). KeyValuePair
    /// cannot be changed after creation, so the parts are held in locals and a new pair is built at
    /// the end.
    /// </summary>
    private static KeyValuePair<string, EventObject> Read(KeyValuePair<string, EventObject> value, ProtoBuf.ProtoReader source)
    {
        string first = value.Key;
        EventObject second = value.Value;
        int num;
        // ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which
        // ends the loop. Fields may arrive in any order and may repeat.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // If field 1 appears twice, the later string wins, because each one overwrites
                // first.
                case 1:
                    string str = source.ReadString();
                    // The check keeps first from being replaced by a null string.
                    if (str != null)
                        first = str;
                    break;
                // The current value is passed into the nested read, so field 2 is read with the
                // existing EventObject as its starting point.
                case 2:
                    EventObject eventObject = second;
                    // StartSubItem reads the length prefix and limits the reader to the nested
                    // bytes. EndSubItem with the same token must follow to return to the outer
                    // field list.
                    var token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Calls the EventObject overload of Read, which consumes the nested fields up
                    // to the end of the sub-item.
                    EventObject eventObject2 = Read(eventObject, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result leaves second as it was before this field.
                    if (eventObject2 != null)
                        second = eventObject2;
                    break;
                // Unknown field numbers are skipped rather than rejected, so data carrying extra
                // fields still yields a pair.
                default:
                    source.SkipField();
                    break;
            }
        }
        return new KeyValuePair<string, EventObject>(first, second);
    }

    /// <summary>
    /// Encodes the ad network as field 1, varint: None 0, Unity 1, Google 2, Facebook 3, Yandex 4.
    /// The reader below uses the same numbers and must change together with this method.
    /// </summary>
    private static void Write(MonetizationNetwork value, ProtoBuf.ProtoWriter dest)
    {
        // The header is written before the switch, so a value that then throws has already put its
        // header into dest.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
            case MonetizationNetwork.None:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case MonetizationNetwork.Unity:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case MonetizationNetwork.Google:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case MonetizationNetwork.Facebook:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case MonetizationNetwork.Yandex:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            // Any numeric value cast into the enum without a name above, such as
            // (MonetizationNetwork)9, throws here instead of being written.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }

    /// <summary>
    /// Reverses the writer above. The integer at the current position selects the network, and
    /// anything outside 0..4 throws.
    /// </summary>
    private static MonetizationNetwork Read(MonetizationNetwork value, ProtoBuf.ProtoReader source)
    {
        MonetizationNetwork result = default(MonetizationNetwork);
        // Reads only the value. The field-1 header that the writer emits is not read here, so it
        // must be consumed before this call.
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                result = MonetizationNetwork.None;
                break;
            case 1:
                result = MonetizationNetwork.Unity;
                break;
            case 2:
                result = MonetizationNetwork.Google;
                break;
            case 3:
                result = MonetizationNetwork.Facebook;
                break;
            case 4:
                result = MonetizationNetwork.Yandex;
                break;
            // Unknown integers, such as 5, throw instead of yielding a default network.
            default:
                source.ThrowEnumException(typeof(MonetizationNetwork), num);
                break;
        }
        return result;
    }

    /// <summary>
    /// Encodes the environment as field 1, varint, with None as 0, Production as 1 and Test as 2.
    /// An unnamed value throws after the header has been written.
    /// </summary>
    private static void Write(MonetizationEnvironment value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
            case MonetizationEnvironment.None:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case MonetizationEnvironment.Production:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case MonetizationEnvironment.Test:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }

    /// <summary>
    /// Mirrors the environment writer: 0, 1 and 2 map to None, Production and Test, and any other
    /// integer, such as 3 or -1, throws.
    /// </summary>
    private static MonetizationEnvironment Read(MonetizationEnvironment value, ProtoBuf.ProtoReader source)
    {
        MonetizationEnvironment result = default(MonetizationEnvironment);
        // As in the other readers here, only the varint body is read, not a field header.
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                result = MonetizationEnvironment.None;
                break;
            case 1:
                result = MonetizationEnvironment.Production;
                break;
            case 2:
                result = MonetizationEnvironment.Test;
                break;
            default:
                source.ThrowEnumException(typeof(MonetizationEnvironment), num);
                break;
        }
        return result;
    }

    /// <summary>
    /// Encodes the jackpot target as field 1, varint: Webview 0, Window 1, WindowType2 2. The
    /// reader below must use the same numbers.
    /// </summary>
    private static void Write(ProgressiveJackpotStatus.JackpotTargets value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
            case ProgressiveJackpotStatus.JackpotTargets.Webview:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case ProgressiveJackpotStatus.JackpotTargets.Window:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case ProgressiveJackpotStatus.JackpotTargets.WindowType2:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }

    /// <summary>
    /// Maps 0, 1 and 2 back to Webview, Window and WindowType2, matching the writer. Any other
    /// integer, such as 3, throws.
    /// </summary>
    private static ProgressiveJackpotStatus.JackpotTargets Read(ProgressiveJackpotStatus.JackpotTargets value, ProtoBuf.ProtoReader source)
    {
        ProgressiveJackpotStatus.JackpotTargets result = default(ProgressiveJackpotStatus.JackpotTargets);
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                result = ProgressiveJackpotStatus.JackpotTargets.Webview;
                break;
            case 1:
                result = ProgressiveJackpotStatus.JackpotTargets.Window;
                break;
            case 2:
                result = ProgressiveJackpotStatus.JackpotTargets.WindowType2;
                break;
            // The exception names this nested enum type and the rejected number.
            default:
                source.ThrowEnumException(typeof(ProgressiveJackpotStatus.JackpotTargets), num);
                break;
        }
        return result;
    }


    /// <summary>
    /// Writes the lobby kind as field 1, varint 0..6, with None as 0 and ZoneLocation as 6; values
    /// beyond these names throw, and a matching reader must use the same numbering.
    /// </summary>
    private static void Write(LobbyItemType value, ProtoBuf.ProtoWriter dest)
    {
        // As in the other enum writers here, the header goes out first and the switch then
        // supplies the varint body.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
            case LobbyItemType.None:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case LobbyItemType.ScratchCard:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case LobbyItemType.SlotMachine:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case LobbyItemType.ComingSoonScratchCard:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case LobbyItemType.ComingSoonSlotMachine:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case LobbyItemType.FeaturedItem:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            case LobbyItemType.ZoneLocation:
                ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                break;
            // Reached for any integer value outside the seven named members. The header written
            // above is already in dest when this throws.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
}
