/*
 * Writes one SimpleAnalyticsEventRequest as a protocol buffer message through a protobuf-net
 * ProtoWriter, inside the partial ProtoSerializer type model. It emits up to three fields in
 * ascending order: field 1 is the trigger as a varint, field 2 repeats once per EventData pair as
 * a length-prefixed sub-message, and field 3 is the float value as four fixed bytes. Each field is
 * written only when it differs from its default. The trigger's wire number comes from an explicit
 * switch and not from the enum's own numeric value. Each dictionary pair is handed to another
 * Write overload, nested between a StartSubItem and EndSubItem pair.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Writes the fields of request onto writer in the order 1, 2, 3. request must not be null: the
    /// type check on the first line calls request.GetType(), which would throw
    /// NullReferenceException before anything is written. Because fields are written straight to
    /// the writer, a throw partway through, such as an unmapped trigger, leaves earlier bytes
    /// already in the writer's output.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest request, ProtoBuf.ProtoWriter writer) {
        // Compares the runtime type with the exact declared type, so an instance of any derived
        // type fails this test even though it is assignable to the parameter type.
        if (request.GetType() != typeof(global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest)) {
            // A mismatch is passed to the TypeModel helper with the expected and actual types, so
            // a derived instance is not silently written as if it were the base message.
            ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest), request.GetType());
        }
        // Reads the property once into a local so that the None test and the switch both see the
        // same value.
        global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger trigger = request.AnalyticsTrigger;
        // None is the default and is left out of the message entirely. A reader that finds no
        // field 1 must treat it as None, so None never needs a wire number of its own.
        if (trigger != global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.None) {
            // Writes the tag for field 1 with varint wire type, which encodes as the single byte
            // 0x08, that is (1 << 3) | 0. The header is written before the switch, so the default
            // branch throws after the header is already in the output.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Maps each enum member to its own wire number through an explicit case. A member is
            // named in a case, so reordering or renumbering the enum itself does not change what
            // is sent, but editing a number here changes the wire format for every reader.
            // Example: Trigger.LastStake writes header 0x08 followed by varint 6, giving the two
            // bytes 08 06.
            switch (trigger) {
                // None, at 0, is left out by the skip above and never reaches this case.
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.None: ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
                // Wire numbers run upward by one per case from 1 here, in the order the cases are
                // listed, up to 110 at the last named member.
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.GameOpen: ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.AssetsLoaded: ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.SignInSuccess: ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.RunEnabled: ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.FirstStart: ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
                // Worked case: LastStake goes out as 6 whatever the enum's underlying value is,
                // because the literal in the case and not the cast of trigger is what gets
                // written.
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.LastStake: ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.PartnersSegmentChanged: ProtoBuf.ProtoWriter.WriteInt32((int)7, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.Level: ProtoBuf.ProtoWriter.WriteInt32((int)8, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.LevelRange: ProtoBuf.ProtoWriter.WriteInt32((int)9, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.SecondDeposit: ProtoBuf.ProtoWriter.WriteInt32((int)10, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.LiveOpsUserSegmentChanged: ProtoBuf.ProtoWriter.WriteInt32((int)11, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.AssetsDisabled: ProtoBuf.ProtoWriter.WriteInt32((int)12, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.InternetDisabled: ProtoBuf.ProtoWriter.WriteInt32((int)13, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.BotFastEnabled: ProtoBuf.ProtoWriter.WriteInt32((int)14, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.BotFastDisabled: ProtoBuf.ProtoWriter.WriteInt32((int)15, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.BotAnomalyEnabled: ProtoBuf.ProtoWriter.WriteInt32((int)16, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.BotAnomalyDisabled: ProtoBuf.ProtoWriter.WriteInt32((int)17, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.RootedEnabled: ProtoBuf.ProtoWriter.WriteInt32((int)18, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.RootedDisabled: ProtoBuf.ProtoWriter.WriteInt32((int)19, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ScriptEnabled: ProtoBuf.ProtoWriter.WriteInt32((int)20, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ScriptDisabled: ProtoBuf.ProtoWriter.WriteInt32((int)21, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.SlotTutorialCancelled: ProtoBuf.ProtoWriter.WriteInt32((int)22, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.SlotTutorialCancelStep: ProtoBuf.ProtoWriter.WriteInt32((int)23, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.SlotTutorialCancelReward: ProtoBuf.ProtoWriter.WriteInt32((int)24, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.CoffeeTutorialCancelled: ProtoBuf.ProtoWriter.WriteInt32((int)25, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.CoffeeTutorialCancelStep: ProtoBuf.ProtoWriter.WriteInt32((int)26, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.CoffeeTutorialCancelReward: ProtoBuf.ProtoWriter.WriteInt32((int)27, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ScratchTutorialCancelled: ProtoBuf.ProtoWriter.WriteInt32((int)28, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ScratchTutorialCancelStep: ProtoBuf.ProtoWriter.WriteInt32((int)29, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ScratchTutorialCancelReward: ProtoBuf.ProtoWriter.WriteInt32((int)30, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.RouletteTutorialCancelled: ProtoBuf.ProtoWriter.WriteInt32((int)31, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.RouletteTutorialCancelStep: ProtoBuf.ProtoWriter.WriteInt32((int)32, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.RouletteTutorialCancelReward: ProtoBuf.ProtoWriter.WriteInt32((int)33, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipExchangeNoLuck: ProtoBuf.ProtoWriter.WriteInt32((int)34, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipExchangeBestOffer: ProtoBuf.ProtoWriter.WriteInt32((int)35, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipExchangeCatchAChance: ProtoBuf.ProtoWriter.WriteInt32((int)36, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipExchangeChangePicks: ProtoBuf.ProtoWriter.WriteInt32((int)37, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipExchangeTryAndWin: ProtoBuf.ProtoWriter.WriteInt32((int)38, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipExchangeThrow: ProtoBuf.ProtoWriter.WriteInt32((int)39, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipExchangeSurprise: ProtoBuf.ProtoWriter.WriteInt32((int)40, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipExchangeFirstTime: ProtoBuf.ProtoWriter.WriteInt32((int)41, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipEventActivated: ProtoBuf.ProtoWriter.WriteInt32((int)42, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipEventDeactivated: ProtoBuf.ProtoWriter.WriteInt32((int)43, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.LeagueVipEventActivated: ProtoBuf.ProtoWriter.WriteInt32((int)44, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.LeagueVipEventDeactivated: ProtoBuf.ProtoWriter.WriteInt32((int)45, writer); break;
                // Wire values from 46 to 49 here follow the same one-per-case rule; a new member
                // inserted among these cases would need a number not used by any other case, or
                // two triggers would read back alike.
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.EventNextRangeBonus: ProtoBuf.ProtoWriter.WriteInt32((int)46, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.EventPreviousRangeBonus: ProtoBuf.ProtoWriter.WriteInt32((int)47, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.EventFinalRoundBonus: ProtoBuf.ProtoWriter.WriteInt32((int)48, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.EventRoundCloseBonus: ProtoBuf.ProtoWriter.WriteInt32((int)49, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipEventPlaced: ProtoBuf.ProtoWriter.WriteInt32((int)50, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.LeagueVipEventPlaced: ProtoBuf.ProtoWriter.WriteInt32((int)51, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipEventCompleted: ProtoBuf.ProtoWriter.WriteInt32((int)52, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.VipEventResetPopup: ProtoBuf.ProtoWriter.WriteInt32((int)53, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.LeagueVipEventCompleted: ProtoBuf.ProtoWriter.WriteInt32((int)54, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.CashbackCompleted: ProtoBuf.ProtoWriter.WriteInt32((int)55, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.BonusWHPopupCancel: ProtoBuf.ProtoWriter.WriteInt32((int)56, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.BonusWHPopupSkip: ProtoBuf.ProtoWriter.WriteInt32((int)57, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.BonusWHPopupSpin: ProtoBuf.ProtoWriter.WriteInt32((int)58, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.LampNone: ProtoBuf.ProtoWriter.WriteInt32((int)59, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.LampSuccess: ProtoBuf.ProtoWriter.WriteInt32((int)60, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.LampFail: ProtoBuf.ProtoWriter.WriteInt32((int)61, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.DailyPackOfferDisplayed: ProtoBuf.ProtoWriter.WriteInt32((int)62, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.DailyPackOfferFinished: ProtoBuf.ProtoWriter.WriteInt32((int)63, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.DailyPackOfferAccepted: ProtoBuf.ProtoWriter.WriteInt32((int)64, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.DailyPackOfferPurchased: ProtoBuf.ProtoWriter.WriteInt32((int)65, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.DailyPackOfferDismissed: ProtoBuf.ProtoWriter.WriteInt32((int)66, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ProfileHelloPackageOfferDisplayed: ProtoBuf.ProtoWriter.WriteInt32((int)67, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ProfileHelloPackageOfferAccepted: ProtoBuf.ProtoWriter.WriteInt32((int)68, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ProfileHelloPackageOfferPurchased: ProtoBuf.ProtoWriter.WriteInt32((int)69, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ProfileHelloPackageOfferDismissed: ProtoBuf.ProtoWriter.WriteInt32((int)70, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ProfileDlcPackage2OfferDisplayed: ProtoBuf.ProtoWriter.WriteInt32((int)71, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ProfileDlcPackage2OfferAccepted: ProtoBuf.ProtoWriter.WriteInt32((int)72, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ProfileDlcPackage2OfferPurchased: ProtoBuf.ProtoWriter.WriteInt32((int)73, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ProfileDlcPackage2OfferDismissed: ProtoBuf.ProtoWriter.WriteInt32((int)74, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ProfileDlcPackage3OfferDisplayed: ProtoBuf.ProtoWriter.WriteInt32((int)75, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ProfileDlcPackage3OfferAccepted: ProtoBuf.ProtoWriter.WriteInt32((int)76, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ProfileDlcPackage3OfferPurchased: ProtoBuf.ProtoWriter.WriteInt32((int)77, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ProfileDlcPackage3OfferDismissed: ProtoBuf.ProtoWriter.WriteInt32((int)78, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ExtraChanceOfferDisplayed: ProtoBuf.ProtoWriter.WriteInt32((int)79, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ExtraChanceOfferAccepted: ProtoBuf.ProtoWriter.WriteInt32((int)80, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ExtraChanceOfferPurchased: ProtoBuf.ProtoWriter.WriteInt32((int)81, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.ExtraChanceOfferDismissed: ProtoBuf.ProtoWriter.WriteInt32((int)82, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.SpinsOfferDisplayed: ProtoBuf.ProtoWriter.WriteInt32((int)83, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.SpinsOfferAccepted: ProtoBuf.ProtoWriter.WriteInt32((int)84, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.SpinsOfferPurchased: ProtoBuf.ProtoWriter.WriteInt32((int)85, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.SpinsOfferDismissed: ProtoBuf.ProtoWriter.WriteInt32((int)86, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.WinBoostOfferDisplayed: ProtoBuf.ProtoWriter.WriteInt32((int)87, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.WinBoostOfferAccepted: ProtoBuf.ProtoWriter.WriteInt32((int)88, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.WinBoostOfferPurchased: ProtoBuf.ProtoWriter.WriteInt32((int)89, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.WinBoostOfferDismissed: ProtoBuf.ProtoWriter.WriteInt32((int)90, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.RushHourOfferDisplayed: ProtoBuf.ProtoWriter.WriteInt32((int)91, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.RushHourOfferAccepted: ProtoBuf.ProtoWriter.WriteInt32((int)92, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.RushHourOfferPurchased: ProtoBuf.ProtoWriter.WriteInt32((int)93, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.RushHourOfferDismissed: ProtoBuf.ProtoWriter.WriteInt32((int)94, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.AdditionalBonusOfferDisplayed: ProtoBuf.ProtoWriter.WriteInt32((int)95, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.AdditionalBonusOfferAccepted: ProtoBuf.ProtoWriter.WriteInt32((int)96, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.AdditionalBonusOfferPurchased: ProtoBuf.ProtoWriter.WriteInt32((int)97, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.AdditionalBonusOfferDismissed: ProtoBuf.ProtoWriter.WriteInt32((int)98, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.CrimsonPassLootboxOfferDisplayed: ProtoBuf.ProtoWriter.WriteInt32((int)99, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.CrimsonPassLootboxOfferAccepted: ProtoBuf.ProtoWriter.WriteInt32((int)100, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.CrimsonPassLootboxOfferPurchased: ProtoBuf.ProtoWriter.WriteInt32((int)101, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.CrimsonPassLootboxOfferDismissed: ProtoBuf.ProtoWriter.WriteInt32((int)102, writer); break;
                // These four test members still map to real wire numbers, 103 to 106, so they are
                // sent like any other trigger when set.
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.AnalyticsTest1: ProtoBuf.ProtoWriter.WriteInt32((int)103, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.AnalyticsTest2: ProtoBuf.ProtoWriter.WriteInt32((int)104, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.AnalyticsTest3: ProtoBuf.ProtoWriter.WriteInt32((int)105, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.AnalyticsTest4: ProtoBuf.ProtoWriter.WriteInt32((int)106, writer); break;
                // Wire values 107 to 109 are small positive integers and fit in a single varint
                // byte, as does every value up to 127, so every trigger in this switch, 110 at
                // most, encodes as one byte after the header.
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.PurchaseVideoAdShown: ProtoBuf.ProtoWriter.WriteInt32((int)107, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.PurchaseVideoAdSuccess: ProtoBuf.ProtoWriter.WriteInt32((int)108, writer); break;
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.PurchaseVideoAdFail: ProtoBuf.ProtoWriter.WriteInt32((int)109, writer); break;
                // This is the highest wire number in the switch; a member added to the enum with
                // no case here falls through to the default branch and is not written.
                case global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger.SignInMainSessionFinish: ProtoBuf.ProtoWriter.WriteInt32((int)110, writer); break;
                // Any trigger value without a case, including a member added later or an integer
                // cast to the enum that names no member, reaches this branch and is reported
                // through the writer instead of being written as its raw integer.
                default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, trigger); break;
            }
        }
        // Field 2 is filled from the dictionary; a null dictionary writes nothing and an empty one
        // also writes nothing, since the loop body never runs.
        global::System.Collections.Generic.Dictionary<string, global::BeltaZo.Domain.Entities.RequestData.EventObject> eventData = request.EventData;
        // Null is checked before enumerating, so a request with no EventData is valid and simply
        // has no field 2 on the wire.
        if (eventData != null) {
            // A second local refers to the same dictionary instance; enumerating it must not
            // overlap with changes to the dictionary, or Dictionary's enumerator throws
            // InvalidOperationException.
            global::System.Collections.Generic.Dictionary<string, global::BeltaZo.Domain.Entities.RequestData.EventObject> entries = eventData;
            // Pairs are written in the dictionary's enumeration order, so two requests holding the
            // same entries may still produce different byte sequences. Each pair becomes its own
            // occurrence of field 2, which is how a map field is laid out on the protobuf wire.
            foreach (global::System.Collections.Generic.KeyValuePair<string, global::BeltaZo.Domain.Entities.RequestData.EventObject> entry in entries) {
                // Writes the tag for field 2 with length-delimited wire type, byte 0x12, that is
                // (2 << 3) | 2. The length that must follow it is produced by the sub-item calls
                // below.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // Opens a nested message for this one pair; the returned token records where the
                // length prefix belongs and must be passed to the matching EndSubItem.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                // Overload resolution on the KeyValuePair argument sends this call to the Write
                // overload for a dictionary entry, not back into this method, and that overload
                // writes the pair's key and value inside the open sub-item.
                Write(entry, writer);
                // Closes the sub-item with its own token, which completes the length prefix; every
                // StartSubItem in the loop is paired with exactly one EndSubItem before the next
                // pair starts, keeping nesting balanced.
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Field 3 comes last, keeping the tags in ascending order 1, 2, 3 across the whole
        // message.
        float value = request.Value;
        // Skips the field when the value equals 0.0f. Negative zero also compares equal to 0.0f,
        // so -0.0f is dropped as well, while NaN compares unequal to everything and is therefore
        // written. A reader that finds no field 3 gets only its own default.
        if (value != default(float)) {
            // Writes the tag for field 3 with fixed 32-bit wire type, byte 0x1D, that is (3 << 3)
            // | 5, so the payload is always exactly four bytes rather than a varint.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
            // Writes the IEEE 754 single as four little-endian bytes. Example: 1.5f has bit
            // pattern 0x3FC00000, so the field encodes as 1D 00 00 C0 3F.
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
    }
}
