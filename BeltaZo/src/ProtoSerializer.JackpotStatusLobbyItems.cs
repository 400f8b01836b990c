/*
 * Converts progressive jackpot status records, featured lobby items, lobby items and lobby item
 * groups to and from protobuf wire format with protobuf-net's ProtoWriter and ProtoReader. Each
 * Write emits numbered fields and leaves out zero, false and null values; DateTime fields are the
 * exception and are written every time. Each Read loops over field headers, creates its target on
 * the first field it sees, registers it with NoteObject, and skips unknown fields. Subclasses are
 * carried as nested messages written before the base fields: FeaturedLobbyItem as field 1 of
 * LobbyItem, and FTUELobbyItemGroup as field 100 of LobbyItemGroup.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    #region Local objects

    private static void Write(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus a, ProtoWriter b)
    {
        // Only the exact type is accepted. This writer has no branch for subtype fields, so a
        // derived instance throws here instead of being written as its base.
        if ((object)a.GetType() != typeof(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus)) TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus), a.GetType());
        int num = a.ProgressiveJackpotId;
        // A zero id produces no bytes. On Read the property then keeps whatever value the newly
        // constructed object already has.
        if (num != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
        }
        System.DateTime num2 = a.StartTime;
        // StartTime has no default check, so it is written even when it holds DateTime.MinValue.
        // BclHelpers encodes it as a length-delimited value, which is why the header uses
        // WireType.String.
        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        BclHelpers.WriteDateTime(num2, b);
        int num3 = a.TimesCompleted;
        if (num3 != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num3, b);
        }
        BeltaZo.Domain.Entities.Enums.CardTypes num4 = a.CardType;
        if (num4 != default(BeltaZo.Domain.Entities.Enums.CardTypes))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            // CardTypes is cast straight to int, so any numeric value goes on the wire as is.
            // JackpotTarget below works differently and maps each named value through a switch.
            ProtoWriter.WriteInt32((int)num4, b);
        }
        long num5 = a.CurrentJackpotMin;
        if (num5 != default(long))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt64(num5, b);
        }
        long num6 = a.CurrentJackpotMax;
        if (num6 != default(long))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt64(num6, b);
        }
        int num7 = a.SlotId;
        if (num7 != default(int))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteInt32(num7, b);
        }
        BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets num8 = a.JackpotTarget;
        // When JackpotTarget equals the enum's default, neither the header nor the switch is
        // reached.
        if (num8 != default(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
            // Each named member maps to a fixed wire number: SingleSlot is 0, Independent is 1,
            // Shared is 2. Any other value throws, and by then the field header has already been
            // written.
            switch (num8)
            {
                case BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets.SingleSlot: ProtoWriter.WriteInt32(0, b); break;
                case BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets.Independent: ProtoWriter.WriteInt32(1, b); break;
                case BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets.Shared: ProtoWriter.WriteInt32(2, b); break;
                default: ProtoWriter.ThrowEnumException(b, num8); break;
            }
        }
    }
    /// <summary>
    /// The argument a may be null, in which case a new object is made, or an existing instance
    /// whose properties are overwritten by the fields present in the stream.
    /// </summary>
    private static BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus Read(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus a, ProtoReader b)
    {
        // Holds the decoded enum between the number-to-member switch and the assignment to
        // JackpotTarget.
        BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets worker = default(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets);
        int num;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, and that ends the loop.
        // If a field number repeats, the last value read wins.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Every case follows the same pattern. The object is created only if still null,
                // and NoteObject registers the new instance with the reader before any property is
                // set.
                case 1: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus(), b); a.ProgressiveJackpotId = b.ReadInt32(); break;
                case 2: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus(), b); a.StartTime = BclHelpers.ReadDateTime(b); break;
                case 3: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus(), b); a.TimesCompleted = b.ReadInt32(); break;
                case 4: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus(), b); a.CardType = (BeltaZo.Domain.Entities.Enums.CardTypes)b.ReadInt32(); break;
                case 5: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus(), b); a.CurrentJackpotMin = b.ReadInt64(); break;
                case 6: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus(), b); a.CurrentJackpotMax = b.ReadInt64(); break;
                case 7: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus(), b); a.SlotId = b.ReadInt32(); break;
                case 8:
                    if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus(), b);
                    int value = b.ReadInt32();
                    // This is the inverse of the write mapping, so wire value 2 becomes Shared. A
                    // value outside 0 to 2, such as 5, throws instead of being stored.
                    switch (value)
                    {
                        case 0: worker = BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets.SingleSlot; break;
                        case 1: worker = BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets.Independent; break;
                        case 2: worker = BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets.Shared; break;
                        default: b.ThrowEnumException(typeof(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets), value); break;
                    }
                    a.JackpotTarget = worker;
                    break;
                default:
                    // Unknown field numbers still force the object to be created before SkipField
                    // discards their payload.
                    if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus(), b);
                    b.SkipField();
                    break;
            }
        }
        // For an empty message the loop exits at once, and a fresh instance with constructor
        // defaults is returned. The result is never null.
        if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus(), b);
        return a;
    }
    private static void Write(BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem a, ProtoWriter b)
    {
        if ((object)a.GetType() != typeof(BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem)) TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem), a.GetType());
        // Both dates are written unconditionally, so a FeaturedLobbyItem nested in a LobbyItem
        // always produces at least fields 1 and 2.
        System.DateTime num = a.StartDate;
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        BclHelpers.WriteDateTime(num, b);
        System.DateTime num2 = a.EndDate;
        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        BclHelpers.WriteDateTime(num2, b);
        bool num3 = a.ForceUnlockInLobby;
        // False is left out, so Read keeps the constructor's value for ForceUnlockInLobby when
        // field 3 is absent.
        if (num3)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteBoolean(num3, b);
        }
    }
    /// <summary>
    /// Called both on its own and from the LobbyItem Read below. In the second case a is already a
    /// FeaturedLobbyItem, or null, and its fields are read inside the nested sub-item.
    /// </summary>
    private static BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem Read(BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem(), b); a.StartDate = BclHelpers.ReadDateTime(b); break;
                case 2: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem(), b); a.EndDate = BclHelpers.ReadDateTime(b); break;
                case 3: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem(), b); a.ForceUnlockInLobby = b.ReadBoolean(); break;
                default:
                    if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem(), b);
                    b.SkipField();
                    break;
            }
        }
        if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem(), b);
        return a;
    }
    private static void Write(BeltaZo.Domain.Entities.Lobby.LobbyItem a, ProtoWriter b)
    {
        // The derived part is written first as nested field 1. Read can then create a
        // FeaturedLobbyItem before any base field arrives and avoid the Merge copy it needs when
        // base fields come first.
        BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem num = a as BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem;
        if (a is BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            // Passing null means no instance is given to the writer for this nested block. The
            // list items in LobbyItemGroup pass the item itself.
            SubItemToken token = ProtoWriter.StartSubItem(null, b);
            Write(num, b);
            ProtoWriter.EndSubItem(token, b);
        }
        else
        {
            // A LobbyItem subclass other than FeaturedLobbyItem throws here.
            if ((object)a.GetType() != typeof(BeltaZo.Domain.Entities.Lobby.LobbyItem)) TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Lobby.LobbyItem), a.GetType());
        }
        int num2 = a.Id;
        if (num2 != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num2, b);
        }
        int num3 = a.Position;
        if (num3 != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num3, b);
        }
        BeltaZo.Domain.Entities.Lobby.LobbyItemType num4 = a.ItemType;
        if (num4 != default(BeltaZo.Domain.Entities.Lobby.LobbyItemType))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            // Fixed mapping from member to wire number: Button 0, ProgJackpot 1, MoneyRoad 2,
            // BlackjackTournament 3, CardRace 4, NoAction 5, VoteOption 6. Anything else throws.
            switch (num4)
            {
                case BeltaZo.Domain.Entities.Lobby.LobbyItemType.Button: ProtoWriter.WriteInt32(0, b); break;
                case BeltaZo.Domain.Entities.Lobby.LobbyItemType.ProgJackpot: ProtoWriter.WriteInt32(1, b); break;
                case BeltaZo.Domain.Entities.Lobby.LobbyItemType.MoneyRoad: ProtoWriter.WriteInt32(2, b); break;
                case BeltaZo.Domain.Entities.Lobby.LobbyItemType.BlackjackTournament: ProtoWriter.WriteInt32(3, b); break;
                case BeltaZo.Domain.Entities.Lobby.LobbyItemType.CardRace: ProtoWriter.WriteInt32(4, b); break;
                case BeltaZo.Domain.Entities.Lobby.LobbyItemType.NoAction: ProtoWriter.WriteInt32(5, b); break;
                case BeltaZo.Domain.Entities.Lobby.LobbyItemType.VoteOption: ProtoWriter.WriteInt32(6, b); break;
                default: ProtoWriter.ThrowEnumException(b, num4); break;
            }
        }
        BeltaZo.Domain.Entities.Enums.CardTypes num5 = a.CardType;
        if (num5 != default(BeltaZo.Domain.Entities.Enums.CardTypes))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            // Like CardType in ProgressiveJackpotStatus, this is cast to int with no check against
            // named members.
            ProtoWriter.WriteInt32((int)num5, b);
        }
        int num6 = a.ItemTypeId;
        if (num6 != default(int))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(num6, b);
        }
        int num7 = a.UnlockLevel;
        if (num7 != default(int))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteInt32(num7, b);
        }
        int num8 = a.RequiredKeys;
        if (num8 != default(int))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
            ProtoWriter.WriteInt32(num8, b);
        }
        bool num9 = a.IsFtueItem;
        // IsFtueItem is written only when true, as field 9.
        if (num9)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
            ProtoWriter.WriteBoolean(num9, b);
        }
    }
    private static BeltaZo.Domain.Entities.Lobby.LobbyItem Read(BeltaZo.Domain.Entities.Lobby.LobbyItem a, ProtoReader b)
    {
        BeltaZo.Domain.Entities.Lobby.LobbyItemType worker = default(BeltaZo.Domain.Entities.Lobby.LobbyItemType);
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // If a is already a plain LobbyItem, either passed in or created by a base
                    // field read earlier, a new FeaturedLobbyItem is registered and Merge copies
                    // a's state into it. That lets the object change type mid-read.
                    if (a != null && !(a is BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem))
                    {
                        BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem merged = new BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem();
                        ProtoReader.NoteObject(merged, b);
                        a = (BeltaZo.Domain.Entities.Lobby.LobbyItem)ProtoReader.Merge(b, a, merged);
                    }
                    // When a is null the cast yields null, and the nested Read creates the
                    // FeaturedLobbyItem itself. In every other case a is a FeaturedLobbyItem by
                    // now.
                    BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem num2 = (BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem)a;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem num3 = Read(num2, b);
                    ProtoReader.EndSubItem(token, b);
                    // Reassigning a makes base fields 2 to 9 that follow land on the derived
                    // object, not on a separate base instance.
                    a = num3;
                    break;
                case 2: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.LobbyItem(), b); a.Id = b.ReadInt32(); break;
                case 3: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.LobbyItem(), b); a.Position = b.ReadInt32(); break;
                case 4:
                    // If field 1 has not been seen yet, a plain LobbyItem is created here. Should
                    // field 1 arrive later, the merge branch above upgrades it.
                    if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.LobbyItem(), b);
                    int value = b.ReadInt32();
                    switch (value)
                    {
                        case 0: worker = BeltaZo.Domain.Entities.Lobby.LobbyItemType.Button; break;
                        case 1: worker = BeltaZo.Domain.Entities.Lobby.LobbyItemType.ProgJackpot; break;
                        case 2: worker = BeltaZo.Domain.Entities.Lobby.LobbyItemType.MoneyRoad; break;
                        case 3: worker = BeltaZo.Domain.Entities.Lobby.LobbyItemType.BlackjackTournament; break;
                        case 4: worker = BeltaZo.Domain.Entities.Lobby.LobbyItemType.CardRace; break;
                        case 5: worker = BeltaZo.Domain.Entities.Lobby.LobbyItemType.NoAction; break;
                        case 6: worker = BeltaZo.Domain.Entities.Lobby.LobbyItemType.VoteOption; break;
                        // Wire values outside 0 to 6 throw, so an item written with an unmapped
                        // number cannot be read back.
                        default: b.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Lobby.LobbyItemType), value); break;
                    }
                    a.ItemType = worker;
                    break;
                case 5:
                    if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.LobbyItem(), b);
                    // No range check is applied, so any integer becomes a CardTypes value.
                    BeltaZo.Domain.Entities.Enums.CardTypes num4 = (BeltaZo.Domain.Entities.Enums.CardTypes)b.ReadInt32();
                    a.CardType = num4;
                    break;
                case 6: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.LobbyItem(), b); a.ItemTypeId = b.ReadInt32(); break;
                case 7: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.LobbyItem(), b); a.UnlockLevel = b.ReadInt32(); break;
                case 8: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.LobbyItem(), b); a.RequiredKeys = b.ReadInt32(); break;
                case 9: if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.LobbyItem(), b); a.IsFtueItem = b.ReadBoolean(); break;
                default:
                    if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.LobbyItem(), b);
                    b.SkipField();
                    break;
            }
        }
        // An empty message yields a plain LobbyItem, never a FeaturedLobbyItem and never null.
        if (a == null) ProtoReader.NoteObject(a = new BeltaZo.Domain.Entities.Lobby.LobbyItem(), b);
        return a;
    }
    private static void Write(BeltaZo.Domain.Entities.Lobby.LobbyItemGroup a, ProtoWriter b)
    {
        BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup num = a as BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup;
        // An FTUELobbyItemGroup is written as nested field 100, before the base group fields, in
        // the same way FeaturedLobbyItem is handled as field 1.
        if (a is BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup)
        {
            ProtoWriter.WriteFieldHeader(100, WireType.String, b);
            SubItemToken token = ProtoWriter.StartSubItem(null, b);
            Write(num, b);
            ProtoWriter.EndSubItem(token, b);
        }
        else
        {
            // Any other subclass of LobbyItemGroup throws.
            if ((object)a.GetType() != typeof(BeltaZo.Domain.Entities.Lobby.LobbyItemGroup)) TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Lobby.LobbyItemGroup), a.GetType());
        }
        int num2 = a.Id;
        if (num2 != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num2, b);
        }
        System.Collections.Generic.List<BeltaZo.Domain.Entities.Lobby.LobbyItem> num3 = a.LobbyItems;
        // A null list and an empty list both produce no field 2 entries, so the two look the same
        // on the wire.
        if (num3 != null)
        {
            System.Collections.Generic.List<BeltaZo.Domain.Entities.Lobby.LobbyItem> list = num3;
            // Each item becomes its own field 2 entry, in list order. Each one goes through
            // Write(LobbyItem), so featured items carry their nested field 1 inside the entry. For
            // three items the stream holds three separate field 2 headers.
            foreach (BeltaZo.Domain.Entities.Lobby.LobbyItem item in list)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                // Unlike the null passed for subtype blocks, the item instance is handed to
                // StartSubItem here.
                SubItemToken token2 = ProtoWriter.StartSubItem(item, b);
                Write(item, b);
                ProtoWriter.EndSubItem(token2, b);
            }
        }
        // NextLobbyItemGroup is stored as a plain int, and zero is omitted like the other ints.
        int num4 = a.NextLobbyItemGroup;
        if (num4 != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num4, b);
        }
        bool num5 = a.ShowPrizePortal;
        if (num5)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteBoolean(num5, b);
        }
        bool num6 = a.ShowFeaturedGame;
        if (num6)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteBoolean(num6, b);
        }
        string num7 = a.Name;
        // Null strings are left out. Any non-null string, including an empty one, is written with
        // a length prefix.
        if (num7 != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, b);
            ProtoWriter.WriteString(num7, b);
        }
        string num8 = a.Background;
        if (num8 != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, b);
            ProtoWriter.WriteString(num8, b);
        }
        string num9 = a.ComingSoonTexture;
        if (num9 != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, b);
            ProtoWriter.WriteString(num9, b);
        }
        string num10 = a.LobbyIcon;
        if (num10 != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, b);
            ProtoWriter.WriteString(num10, b);
        }
        // Group-level RequiredKeys uses field 10. This is separate from LobbyItem's own
        // RequiredKeys, which is field 8 inside each nested item.
        int num11 = a.RequiredKeys;
        if (num11 != default(int))
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
            ProtoWriter.WriteInt32(num11, b);
        }
        bool num12 = a.IsTopLobby;
        // The flags in fields 11 to 14 follow the same rule as 4 and 5: written only when true, so
        // a reader that finds one absent keeps its own default.
        if (num12)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
            ProtoWriter.WriteBoolean(num12, b);
        }
        bool num13 = a.IsComingSoon;
        if (num13)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
            ProtoWriter.WriteBoolean(num13, b);
        }
        bool num14 = a.AllowLockedPreview;
        if (num14)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, b);
            ProtoWriter.WriteBoolean(num14, b);
        }
        bool num15 = a.DisableLobbyPips;
        if (num15)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
            ProtoWriter.WriteBoolean(num15, b);
        }
    }

    #endregion
}
