/*
 * Reads and writes several request types in the protocol buffers wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as overloads of one partial serializer class. Each
 * Read loop pulls field headers until the reader reports none are left. It creates the target
 * object on first need and registers it with NoteObject, dispatches on the field number, and skips
 * numbers it does not know. Each Write rejects subclasses and emits a field only when its value
 * differs from the default. Nested messages, such as dictionary entries and the user object, are
 * wrapped in StartSubItem/EndSubItem pairs and handed to other Read/Write overloads of the same
 * class.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.RequestData;
using static CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Merges wire data into the given request, or into a new one when the argument is null. Field
    /// 1 carries the trigger as an int32 mapped to the Trigger enum. Field 2 carries dictionary
    /// entries, one sub-message each. Field 3 carries a float value. Every path through the method
    /// leaves the request non-null, so callers always get an instance back.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest Read(global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest request, ProtoReader reader)
    {
        // Declared outside the loop and overwritten on each field 1 occurrence, so if the field
        // appears twice the last value is the one stored.
        Trigger trigger = default(Trigger);
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // sub-item, which ends the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Shared scratch variable: in case 1 it holds the enum's wire value, and in case 2 it
            // holds the current field number for TryReadFieldHeader.
            int value;
            switch (fieldNumber)
            {
               case 1:
                    // The object is created lazily and registered with NoteObject before its
                    // content is read. This lets protobuf-net's reference tracking resolve it
                    // while nested reads are still in progress.
                    if (request == null)
                    {
                        global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest created = new global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest();
                        ProtoReader.NoteObject(created, reader);
                        request = created;
                    }
                    // The trigger arrives as a varint int32, so a negative or out-of-range number
                    // is still read here and only rejected by the switch below.
                    value = reader.ReadInt32();
                    // Wire numbers 0 to 110 map one to one onto Trigger members in a contiguous
                    // run, for example 5 gives FirstStart and 110 gives SignInMainSessionFinish. A
                    // new enum member needs its own case here; until then, its number lands in
                    // default and throws.
                    switch (value)
                    {
                       // Wire value 0 maps to None, the value written when the trigger was
                       // never set.
                       case 0:
                            trigger = Trigger.None;
                            break;
                       case 1:
                            trigger = Trigger.GameOpen;
                            break;
                       case 2:
                            trigger = Trigger.AssetsLoaded;
                            break;
                       case 3:
                            trigger = Trigger.SignInSuccess;
                            break;
                       case 4:
                            trigger = Trigger.RunEnabled;
                            break;
                       case 5:
                            trigger = Trigger.FirstStart;
                            break;
                       case 6:
                            trigger = Trigger.LastStake;
                            break;
                       case 7:
                            trigger = Trigger.PartnersSegmentChanged;
                            break;
                       case 8:
                            trigger = Trigger.Level;
                            break;
                       case 9:
                            trigger = Trigger.LevelRange;
                            break;
                       case 10:
                            trigger = Trigger.SecondDeposit;
                            break;
                       case 11:
                            trigger = Trigger.LiveOpsUserSegmentChanged;
                            break;
                       case 12:
                            trigger = Trigger.AssetsDisabled;
                            break;
                       case 13:
                            trigger = Trigger.InternetDisabled;
                            break;
                       case 14:
                            trigger = Trigger.BotFastEnabled;
                            break;
                       case 15:
                            trigger = Trigger.BotFastDisabled;
                            break;
                       case 16:
                            trigger = Trigger.BotAnomalyEnabled;
                            break;
                       case 17:
                            trigger = Trigger.BotAnomalyDisabled;
                            break;
                       case 18:
                            trigger = Trigger.RootedEnabled;
                            break;
                       case 19:
                            trigger = Trigger.RootedDisabled;
                            break;
                       case 20:
                            trigger = Trigger.ScriptEnabled;
                            break;
                       case 21:
                            trigger = Trigger.ScriptDisabled;
                            break;
                       case 22:
                            trigger = Trigger.SlotTutorialCancelled;
                            break;
                       case 23:
                            trigger = Trigger.SlotTutorialCancelStep;
                            break;
                       case 24:
                            trigger = Trigger.SlotTutorialCancelReward;
                            break;
                       case 25:
                            trigger = Trigger.CoffeeTutorialCancelled;
                            break;
                       case 26:
                            trigger = Trigger.CoffeeTutorialCancelStep;
                            break;
                       case 27:
                            trigger = Trigger.CoffeeTutorialCancelReward;
                            break;
                       case 28:
                            trigger = Trigger.ScratchTutorialCancelled;
                            break;
                       case 29:
                            trigger = Trigger.ScratchTutorialCancelStep;
                            break;
                       case 30:
                            trigger = Trigger.ScratchTutorialCancelReward;
                            break;
                       case 31:
                            trigger = Trigger.RouletteTutorialCancelled;
                            break;
                       case 32:
                            trigger = Trigger.RouletteTutorialCancelStep;
                            break;
                       case 33:
                            trigger = Trigger.RouletteTutorialCancelReward;
                            break;
                       case 34:
                            trigger = Trigger.VipExchangeNoLuck;
                            break;
                       case 35:
                            trigger = Trigger.VipExchangeBestOffer;
                            break;
                       case 36:
                            trigger = Trigger.VipExchangeCatchAChance;
                            break;
                       case 37:
                            trigger = Trigger.VipExchangeChangePicks;
                            break;
                       case 38:
                            trigger = Trigger.VipExchangeTryAndWin;
                            break;
                       case 39:
                            trigger = Trigger.VipExchangeThrow;
                            break;
                       case 40:
                            trigger = Trigger.VipExchangeSurprise;
                            break;
                       case 41:
                            trigger = Trigger.VipExchangeFirstTime;
                            break;
                       case 42:
                            trigger = Trigger.VipEventActivated;
                            break;
                       case 43:
                            trigger = Trigger.VipEventDeactivated;
                            break;
                       case 44:
                            trigger = Trigger.LeagueVipEventActivated;
                            break;
                       case 45:
                            trigger = Trigger.LeagueVipEventDeactivated;
                            break;
                       case 46:
                            trigger = Trigger.EventNextRangeBonus;
                            break;
                       case 47:
                            trigger = Trigger.EventPreviousRangeBonus;
                            break;
                       case 48:
                            trigger = Trigger.EventFinalRoundBonus;
                            break;
                       case 49:
                            trigger = Trigger.EventRoundCloseBonus;
                            break;
                       case 50:
                            trigger = Trigger.VipEventPlaced;
                            break;
                       case 51:
                            trigger = Trigger.LeagueVipEventPlaced;
                            break;
                       case 52:
                            trigger = Trigger.VipEventCompleted;
                            break;
                       case 53:
                            trigger = Trigger.VipEventResetPopup;
                            break;
                       case 54:
                            trigger = Trigger.LeagueVipEventCompleted;
                            break;
                       case 55:
                            trigger = Trigger.CashbackCompleted;
                            break;
                       case 56:
                            trigger = Trigger.BonusWHPopupCancel;
                            break;
                       case 57:
                            trigger = Trigger.BonusWHPopupSkip;
                            break;
                       case 58:
                            trigger = Trigger.BonusWHPopupSpin;
                            break;
                       case 59:
                            trigger = Trigger.LampNone;
                            break;
                       case 60:
                            trigger = Trigger.LampSuccess;
                            break;
                       case 61:
                            trigger = Trigger.LampFail;
                            break;
                       case 62:
                            trigger = Trigger.DailyPackOfferDisplayed;
                            break;
                       case 63:
                            trigger = Trigger.DailyPackOfferFinished;
                            break;
                       case 64:
                            trigger = Trigger.DailyPackOfferAccepted;
                            break;
                       case 65:
                            trigger = Trigger.DailyPackOfferPurchased;
                            break;
                       case 66:
                            trigger = Trigger.DailyPackOfferDismissed;
                            break;
                       case 67:
                            trigger = Trigger.ProfileHelloPackageOfferDisplayed;
                            break;
                       case 68:
                            trigger = Trigger.ProfileHelloPackageOfferAccepted;
                            break;
                       case 69:
                            trigger = Trigger.ProfileHelloPackageOfferPurchased;
                            break;
                       case 70:
                            trigger = Trigger.ProfileHelloPackageOfferDismissed;
                            break;
                       case 71:
                            trigger = Trigger.ProfileDlcPackage2OfferDisplayed;
                            break;
                       case 72:
                            trigger = Trigger.ProfileDlcPackage2OfferAccepted;
                            break;
                       case 73:
                            trigger = Trigger.ProfileDlcPackage2OfferPurchased;
                            break;
                       case 74:
                            trigger = Trigger.ProfileDlcPackage2OfferDismissed;
                            break;
                       case 75:
                            trigger = Trigger.ProfileDlcPackage3OfferDisplayed;
                            break;
                       case 76:
                            trigger = Trigger.ProfileDlcPackage3OfferAccepted;
                            break;
                       case 77:
                            trigger = Trigger.ProfileDlcPackage3OfferPurchased;
                            break;
                       case 78:
                            trigger = Trigger.ProfileDlcPackage3OfferDismissed;
                            break;
                       case 79:
                            trigger = Trigger.ExtraChanceOfferDisplayed;
                            break;
                       case 80:
                            trigger = Trigger.ExtraChanceOfferAccepted;
                            break;
                       case 81:
                            trigger = Trigger.ExtraChanceOfferPurchased;
                            break;
                       case 82:
                            trigger = Trigger.ExtraChanceOfferDismissed;
                            break;
                       case 83:
                            trigger = Trigger.SpinsOfferDisplayed;
                            break;
                       case 84:
                            trigger = Trigger.SpinsOfferAccepted;
                            break;
                       case 85:
                            trigger = Trigger.SpinsOfferPurchased;
                            break;
                       case 86:
                            trigger = Trigger.SpinsOfferDismissed;
                            break;
                       case 87:
                            trigger = Trigger.WinBoostOfferDisplayed;
                            break;
                       case 88:
                            trigger = Trigger.WinBoostOfferAccepted;
                            break;
                       case 89:
                            trigger = Trigger.WinBoostOfferPurchased;
                            break;
                       case 90:
                            trigger = Trigger.WinBoostOfferDismissed;
                            break;
                       case 91:
                            trigger = Trigger.RushHourOfferDisplayed;
                            break;
                       case 92:
                            trigger = Trigger.RushHourOfferAccepted;
                            break;
                       case 93:
                            trigger = Trigger.RushHourOfferPurchased;
                            break;
                       case 94:
                            trigger = Trigger.RushHourOfferDismissed;
                            break;
                       case 95:
                            trigger = Trigger.AdditionalBonusOfferDisplayed;
                            break;
                       case 96:
                            trigger = Trigger.AdditionalBonusOfferAccepted;
                            break;
                       case 97:
                            trigger = Trigger.AdditionalBonusOfferPurchased;
                            break;
                       case 98:
                            trigger = Trigger.AdditionalBonusOfferDismissed;
                            break;
                       case 99:
                            trigger = Trigger.CrimsonPassLootboxOfferDisplayed;
                            break;
                       case 100:
                            trigger = Trigger.CrimsonPassLootboxOfferAccepted;
                            break;
                       case 101:
                            trigger = Trigger.CrimsonPassLootboxOfferPurchased;
                            break;
                       case 102:
                            trigger = Trigger.CrimsonPassLootboxOfferDismissed;
                            break;
                       case 103:
                            trigger = Trigger.AnalyticsTest1;
                            break;
                       case 104:
                            trigger = Trigger.AnalyticsTest2;
                            break;
                       case 105:
                            trigger = Trigger.AnalyticsTest3;
                            break;
                       case 106:
                            trigger = Trigger.AnalyticsTest4;
                            break;
                       case 107:
                            trigger = Trigger.PurchaseVideoAdShown;
                            break;
                       case 108:
                            trigger = Trigger.PurchaseVideoAdSuccess;
                            break;
                       case 109:
                            trigger = Trigger.PurchaseVideoAdFail;
                            break;
                       case 110:
                            trigger = Trigger.SignInMainSessionFinish;
                            break;
                        // Any value with no case, such as 111 or -1, ends up here, and the read
                        // fails with an enum exception instead of storing an undefined Trigger.
                        default:
                            reader.ThrowEnumException(typeof(Trigger), value);
                            break;
                    }
                    // Assigned on every occurrence of field 1, so request.AnalyticsTrigger ends up
                    // with the last decoded trigger.
                    request.AnalyticsTrigger = trigger;
                    continue;
               case 2:
                    if (request == null)
                    {
                        global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest created = new global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest();
                        ProtoReader.NoteObject(created, reader);
                        request = created;
                    }
                    // Entries are merged into any dictionary the request already holds, so data
                    // read earlier, or preset by the caller, is kept.
                    global::System.Collections.Generic.Dictionary<string, BeltaZo.Domain.Entities.RequestData.EventObject> eventData=request.EventData;
                    global::System.Collections.Generic.Dictionary<string, BeltaZo.Domain.Entities.RequestData.EventObject> originalEventData=eventData;
                    if(eventData==null)
                    {
                        eventData=new global::System.Collections.Generic.Dictionary<string, BeltaZo.Domain.Entities.RequestData.EventObject>();
                    }
                    // Records field number 2 so the do/while below consumes only further field-2
                    // headers, reading a run of consecutive map entries in one pass. Any other
                    // header is left for the outer loop.
                    value = reader.FieldNumber;
                    do
                    {
                        // Entries are added through ICollection<KeyValuePair>.Add, which calls
                        // Dictionary.Add. A key repeated on the wire, or one already present from
                        // a previous merge, therefore throws instead of overwriting the stored
                        // entry.
                        global::System.Collections.Generic.Dictionary<string, BeltaZo.Domain.Entities.RequestData.EventObject> target=eventData;
                        // A default pair is only a seed; the KeyValuePair Read overload builds the
                        // pair from the entry's own key and value fields.
                        global::System.Collections.Generic.KeyValuePair<string, BeltaZo.Domain.Entities.RequestData.EventObject> emptyPair=default(global::System.Collections.Generic.KeyValuePair<string, BeltaZo.Domain.Entities.RequestData.EventObject>);
                        // Each entry is a length-prefixed sub-message. StartSubItem limits reading
                        // to that length and EndSubItem restores the outer position, so the two
                        // calls must stay paired around the entry read.
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                        global::System.Collections.Generic.KeyValuePair<string, BeltaZo.Domain.Entities.RequestData.EventObject> pair = Read(emptyPair, reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<string, BeltaZo.Domain.Entities.RequestData.EventObject>>)target).Add(pair);
                    }
                    while (reader.TryReadFieldHeader(value));
                    // Set to null when entries went into the dictionary the request already held,
                    // because nothing needs reassigning. Example: request.EventData was null, so a
                    // new dictionary was created, the two references differ, and the new
                    // dictionary is kept and assigned below.
                    originalEventData=(object)originalEventData==(object)eventData?null:eventData;
                    if(originalEventData!=null)
                    {
                        // Only reached when a new dictionary was created, which attaches it to the
                        // request.
                        request.EventData=originalEventData;
                    }
                    continue;
               case 3:
                    if (request == null)
                    {
                        global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest created = new global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest();
                        ProtoReader.NoteObject(created, reader);
                        request = created;
                    }
                    // Field 3 is a 32-bit float read by ReadSingle; a later occurrence overwrites
                    // request.Value.
                    float eventValue = reader.ReadSingle();
                    request.Value = eventValue;
                    continue;
                // Unknown field numbers are skipped rather than rejected, so messages carrying
                // newer fields still deserialize; the object is still created so the result is
                // never null.
                default:
                    if (request == null)
                    {
                        global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest created = new global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest();
                        ProtoReader.NoteObject(created, reader);
                        request = created;
                    }
                    reader.SkipField();
                    continue;
            }
        }
        // Reached with a null request only when the message had no fields at all, for example a
        // zero-length payload; it still yields a fresh, registered instance.
        if (request == null)
        {
            global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest created = new global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest();
            ProtoReader.NoteObject(created, reader);
            request = created;
        }
        return request;
    }
    /// <summary>
    /// Serializes a UserDataRequest. Its only field is the user, written as nested message 1, and a
    /// null user produces an empty message.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.RequestData.UserDataRequest request, ProtoWriter writer)
    {
        // The type must match exactly. A derived instance makes ThrowUnexpectedSubtype throw,
        // because this writer knows only the base type's fields and would silently drop a
        // subclass's data.
        if ((object)(((object)request).GetType()) != (object)typeof(BeltaZo.Domain.Entities.RequestData.UserDataRequest)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.RequestData.UserDataRequest), ((object)request).GetType()); }
        global::BeltaZo.Domain.Entities.UserData.User user = request.ProtoUser;
        if (user != null)
        {
            // WireType.String marks the field as length-delimited, which is how a nested message
            // is encoded.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The token returned here marks where the nested length belongs; EndSubItem uses it to
            // close the sub-message once the User overload has written its fields.
            global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(user, writer);
            Write(user, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    /// <summary>
    /// Reads a UserDataRequest, merging field 1 into any user the request already holds and
    /// skipping every other field number. As in the other Read, the result is never null.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.RequestData.UserDataRequest Read(global::BeltaZo.Domain.Entities.RequestData.UserDataRequest request, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (request == null)
                    {
                        global::BeltaZo.Domain.Entities.RequestData.UserDataRequest created = new global::BeltaZo.Domain.Entities.RequestData.UserDataRequest();
                        ProtoReader.NoteObject(created, reader);
                        request = created;
                    }
                    // The existing user is passed in so the nested read merges into it rather than
                    // replacing it. Repeated field-1 occurrences therefore accumulate into one
                    // user.
                    global::BeltaZo.Domain.Entities.UserData.User existingUser= request.ProtoUser;
                    global::ProtoBuf.SubItemToken token =  ProtoReader.StartSubItem(reader);
                    global::BeltaZo.Domain.Entities.UserData.User readUser = Read(existingUser, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::BeltaZo.Domain.Entities.UserData.User user=readUser;
                    // A null result leaves the request's current user in place instead of clearing
                    // it.
                    if(user!=null)
                    {
                        request.ProtoUser=user;
                    }
                    continue;
                default:
                    if (request == null)
                    {
                        global::BeltaZo.Domain.Entities.RequestData.UserDataRequest created = new global::BeltaZo.Domain.Entities.RequestData.UserDataRequest();
                        ProtoReader.NoteObject(created, reader);
                        request = created;
                    }
                    reader.SkipField();
                    continue;
            }
        }
        if (request == null)
        {
            global::BeltaZo.Domain.Entities.RequestData.UserDataRequest created = new global::BeltaZo.Domain.Entities.RequestData.UserDataRequest();
            ProtoReader.NoteObject(created, reader);
            request = created;
        }
        return request;
    }
    /// <summary>
    /// Writes the eight LoginRequest fields in ascending field-number order, omitting each one that
    /// holds its type's default, so a request with all defaults produces an empty message.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.RequestData.LoginRequest request, ProtoWriter writer)
    {
        if ((object)(((object)request).GetType()) != (object)typeof(BeltaZo.Domain.Entities.RequestData.LoginRequest)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.RequestData.LoginRequest), ((object)request).GetType()); }
        global::System.Int64 facebookId = request.FacebookId;
        // A zero id is not written. The reader then leaves the property at 0, so the round trip
        // still gives the same value.
        if (facebookId != default(global::System.Int64))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(facebookId, writer);
        }
        global::System.String facebookAccessToken = request.FacebookAccessToken;
        // Only null is skipped: an empty string is still written as a zero-length field, so a
        // reader can tell it apart from an absent one.
        if (facebookAccessToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(facebookAccessToken, writer);
        }
        // Same rule as above for field 3: written unless null.
        global::System.String userId = request.UserId;
        if (userId != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(userId, writer);
        }
        global::System.Int32 userCode = request.UserCode;
        // Zero is omitted. A negative code is written with WriteInt32 as a varint, which the
        // protocol buffers encoding stretches to ten bytes.
        if (userCode != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(userCode, writer);
        }
        // Field 5 follows the same null-only rule as the other strings.
        global::System.String platform = request.Platform;
        if (platform != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(platform, writer);
        }
        // Field 6 is written whenever it is not null, including when it is empty.
        global::System.String deviceId = request.DeviceId;
        if (deviceId != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(deviceId, writer);
        }
        // Field 7, written on the same terms as field 6.
        global::System.String deviceAdId = request.DeviceAdId;
        if (deviceAdId != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(deviceAdId, writer);
        }
        // Field 8 closes the message and is written only when it is not null.
        global::System.String handoffTicket = request.HandoffTicket;
        if (handoffTicket != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(handoffTicket, writer);
        }
    }
}
