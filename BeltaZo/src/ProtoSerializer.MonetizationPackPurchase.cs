/*
 * Converts MonetizationPack and PurchaseData objects to and from the protobuf wire format, using
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each Write overload first checks the exact
 * runtime type. It then emits fields in ascending field-number order and skips zero integers and
 * null strings or lists. Nested charms, reward entries and the pack purchase are framed as
 * length-delimited sub-items and passed to the Write and Read overloads for their own types. Each
 * Read overload loops over field headers, creates its target lazily, merges into an object passed
 * in, skips unknown fields and never returns null.
 */
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Monetization;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Serializes one pack as the body of a message; the caller owns any framing around it. Fields
    /// holding their default are omitted, so a pack with Id 5 and everything else zero or null
    /// produces only the field 1 header and the varint 5.
    /// </summary>
    private static void Write(MonetizationPack obj, ProtoWriter dest)
    {
        // Only the exact MonetizationPack type is accepted; any derived instance makes
        // ThrowUnexpectedSubtype throw.
        if (obj.GetType() != typeof(MonetizationPack)) TypeModel.ThrowUnexpectedSubtype(typeof(MonetizationPack), obj.GetType());

        int tmp1 = obj.Id;
        // Zero is not written. On read the field is then absent, and the target keeps whatever
        // value it already had.
        if (tmp1 != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);
        }

        int tmp2 = obj.NumCredits;
        if (tmp2 != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp2, dest);
        }

        int tmp3 = obj.SaleNumCredits;
        if (tmp3 != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp3, dest);
        }

        // A null list writes nothing, and so does an empty list, so the reader cannot tell the two
        // apart.
        IList<MonetizationCharm> tmp4 = obj.Charms;
        if (tmp4 != null)
        {
            // Each charm gets its own field 4 header and length-delimited body, which is the
            // unpacked repeated form. StartSubItem and EndSubItem bracket the nested Write so the
            // body is emitted with its length prefix.
            foreach (MonetizationCharm tmp5 in tmp4)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken tmp6 = ProtoWriter.StartSubItem(tmp5, dest);
                Write(tmp5, dest);
                ProtoWriter.EndSubItem(tmp6, dest);
            }
        }

        int tmp7 = obj.NumCharms;
        if (tmp7 != default(int))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp7, dest);
        }

        // Strings are tested only for null, so an empty string is still written as field 6 with
        // length zero.
        string tmp8 = obj.AnimationFileName;
        if (tmp8 != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(tmp8, dest);
        }

        string tmp9 = obj.AnimationClassName;
        if (tmp9 != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteString(tmp9, dest);
        }

        string tmp10 = obj.MobileAnimationFileName;
        if (tmp10 != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            ProtoWriter.WriteString(tmp10, dest);
        }

        // Reward entries follow the same repeated sub-item pattern as the charms, under field 9.
        IList<RewardEntry> tmp11 = obj.OtherItems;
        if (tmp11 != null)
        {
            foreach (RewardEntry tmp12 in tmp11)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                SubItemToken tmp13 = ProtoWriter.StartSubItem(tmp12, dest);
                Write(tmp12, dest);
                ProtoWriter.EndSubItem(tmp13, dest);
            }
        }

        string tmp14 = obj.Name;
        if (tmp14 != null)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
            ProtoWriter.WriteString(tmp14, dest);
        }
    }

    /// <summary>
    /// Merges fields from the reader into obj, or into a new pack when obj is null, until
    /// ReadFieldHeader returns zero at the end of the current message or sub-item. Fields may
    /// arrive in any order, and a scalar field seen twice keeps the later value.
    /// </summary>
    private static MonetizationPack Read(MonetizationPack obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The pack is created only when the first field needs it and is registered
                    // with the reader through NoteObject; an object passed in is never replaced.
                    if (obj == null) ProtoReader.NoteObject(obj = new MonetizationPack(), source);
                    int tmp1 = source.ReadInt32();
                    obj.Id = tmp1;
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new MonetizationPack(), source);
                    int tmp2 = source.ReadInt32();
                    obj.NumCredits = tmp2;
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new MonetizationPack(), source);
                    int tmp3 = source.ReadInt32();
                    obj.SaleNumCredits = tmp3;
                    break;
                case 4:
                    if (obj == null) ProtoReader.NoteObject(obj = new MonetizationPack(), source);
                    // tmp5 keeps the original list reference so the code can later tell whether a
                    // new list was created.
                    IList<MonetizationCharm> tmp4 = obj.Charms, tmp5 = tmp4;
                    // An existing list is appended to in place rather than replaced.
                    if (tmp4 == null) tmp4 = new List<MonetizationCharm>();
                    // The current field number is remembered so the loop below keeps consuming
                    // entries only while the next header repeats it.
                    field = source.FieldNumber;
                    // Consecutive field 4 entries are read in one pass. TryReadFieldHeader
                    // consumes the next header only if it is field 4 again and leaves any other
                    // header for the outer while loop. Entries split by other fields re-enter this
                    // case and append to obj.Charms again.
                    do
                    {
                        IList<MonetizationCharm> tmp6 = tmp4;
                        SubItemToken tmp7 = ProtoReader.StartSubItem(source);
                        MonetizationCharm tmp8 = Read((MonetizationCharm)null, source);
                        ProtoReader.EndSubItem(tmp7, source);
                        tmp6.Add(tmp8);
                    } while (source.TryReadFieldHeader(field));

                    // The setter runs only when a new list was built. For example, with Charms
                    // null and three charm entries in a row, a new three-item list is assigned. If
                    // Charms already held two items, that same list now holds five and the setter
                    // is not called.
                    tmp5 = ReferenceEquals(tmp5, tmp4) ? null : tmp4;
                    if (tmp5 != null)
                    {
                        obj.Charms = tmp5;
                    }

                    break;
                case 5:
                    if (obj == null) ProtoReader.NoteObject(obj = new MonetizationPack(), source);
                    int tmp9 = source.ReadInt32();
                    obj.NumCharms = tmp9;
                    break;
                case 6:
                    if (obj == null) ProtoReader.NoteObject(obj = new MonetizationPack(), source);
                    string tmp10 = source.ReadString();
                    // Only a non-null string is assigned; otherwise the existing value stays.
                    if (tmp10 != null)
                    {
                        obj.AnimationFileName = tmp10;
                    }

                    break;
                case 7:
                    if (obj == null) ProtoReader.NoteObject(obj = new MonetizationPack(), source);
                    string tmp11 = source.ReadString();
                    if (tmp11 != null)
                    {
                        obj.AnimationClassName = tmp11;
                    }

                    break;
                case 8:
                    if (obj == null) ProtoReader.NoteObject(obj = new MonetizationPack(), source);
                    string tmp12 = source.ReadString();
                    if (tmp12 != null)
                    {
                        obj.MobileAnimationFileName = tmp12;
                    }

                    break;
                case 9:
                    if (obj == null) ProtoReader.NoteObject(obj = new MonetizationPack(), source);
                    // Same list-merge pattern as the charms in case 4, applied to field 9.
                    IList<RewardEntry> tmp13 = obj.OtherItems, tmp14 = tmp13;
                    if (tmp13 == null) tmp13 = new List<RewardEntry>();
                    field = source.FieldNumber;
                    do
                    {
                        IList<RewardEntry> tmp15 = tmp13;
                        SubItemToken tmp16 = ProtoReader.StartSubItem(source);
                        RewardEntry tmp17 = Read((RewardEntry)null, source);
                        ProtoReader.EndSubItem(tmp16, source);
                        tmp15.Add(tmp17);
                    } while (source.TryReadFieldHeader(field));

                    tmp14 = ReferenceEquals(tmp14, tmp13) ? null : tmp13;
                    if (tmp14 != null)
                    {
                        obj.OtherItems = tmp14;
                    }

                    break;
                case 10:
                    if (obj == null) ProtoReader.NoteObject(obj = new MonetizationPack(), source);
                    string tmp18 = source.ReadString();
                    if (tmp18 != null)
                    {
                        obj.Name = tmp18;
                    }

                    break;
                // Unknown field numbers are skipped rather than rejected, so data carrying extra
                // fields can still be read.
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new MonetizationPack(), source);
                    source.SkipField();
                    break;
            }
        }

        // An empty message still yields a fresh pack, so the result is never null.
        if (obj == null) ProtoReader.NoteObject(obj = new MonetizationPack(), source);
        return obj;
    }
    
    /// <summary>
    /// Writes the purchase record with the same rules: exact type only, null members omitted, and
    /// field 1 as a nested sub-item.
    /// </summary>
    private static void Write(PurchaseData obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PurchaseData)) TypeModel.ThrowUnexpectedSubtype(typeof(PurchaseData), obj.GetType());

        PackPurchase tmp1 = obj.PurchaseInfo;
        if (tmp1 != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken tmp2 = ProtoWriter.StartSubItem(tmp1, dest);
            Write(tmp1, dest);
            ProtoWriter.EndSubItem(tmp2, dest);
        }

        string tmp3 = obj.TransactionReceipt;
        if (tmp3 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(tmp3, dest);
        }

        string tmp4 = obj.OriginalPurchaseInfo;
        if (tmp4 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(tmp4, dest);
        }

        string tmp5 = obj.DeveloperPayload;
        if (tmp5 != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(tmp5, dest);
        }

        string tmp6 = obj.UserId;
        if (tmp6 != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(tmp6, dest);
        }
    }
    
    /// <summary>
    /// Mirrors the pack reader: it creates the object lazily, merges into it, skips unknown fields
    /// and never returns null.
    /// </summary>
    private static PurchaseData Read(PurchaseData obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new PurchaseData(), source);
                    // The existing PurchaseInfo is passed to the nested Read, so repeated field 1
                    // entries merge into one object instead of replacing it.
                    PackPurchase tmp1 = obj.PurchaseInfo;
                    SubItemToken tmp2 = ProtoReader.StartSubItem(source);
                    PackPurchase tmp3 = Read(tmp1, source);
                    ProtoReader.EndSubItem(tmp2, source);
                    tmp1 = tmp3;
                    // The nested result is assigned back only when non-null, which also stores an
                    // instance that the nested Read created itself.
                    if (tmp1 != null)
                    {
                        obj.PurchaseInfo = tmp1;
                    }

                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new PurchaseData(), source);
                    string tmp4 = source.ReadString();
                    if (tmp4 != null)
                    {
                        obj.TransactionReceipt = tmp4;
                    }

                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new PurchaseData(), source);
                    string tmp5 = source.ReadString();
                    if (tmp5 != null)
                    {
                        obj.OriginalPurchaseInfo = tmp5;
                    }

                    break;
                case 4:
                    if (obj == null) ProtoReader.NoteObject(obj = new PurchaseData(), source);
                    string tmp6 = source.ReadString();
                    if (tmp6 != null)
                    {
                        obj.DeveloperPayload = tmp6;
                    }

                    break;
                case 5:
                    if (obj == null) ProtoReader.NoteObject(obj = new PurchaseData(), source);
                    string tmp7 = source.ReadString();
                    if (tmp7 != null)
                    {
                        obj.UserId = tmp7;
                    }

                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new PurchaseData(), source);
                    source.SkipField();
                    break;
            }
        }

        // Guarantees a non-null result even for an empty sub-message.
        if (obj == null) ProtoReader.NoteObject(obj = new PurchaseData(), source);
        return obj;
    }
}
