/*
 * Converts PackPurchase and Perk objects to and from the protobuf wire format, and writes
 * RewardEntry objects, using protobuf-net's ProtoWriter and ProtoReader directly rather than
 * reflection. Each Write method rejects subclasses, then emits the non-default members in
 * ascending field-number order as tag-plus-value pairs. Each Read method loops over incoming field
 * headers, creates the target instance lazily, and assigns each known field as it arrives. Unknown
 * field numbers are skipped. Zero, false and null values are never written, so on read those
 * members keep whatever the instance already holds. Perk's type enum is mapped through explicit
 * switch tables so the wire numbers stay independent of the enum's own values.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Emits fields 1 to 8 of a PackPurchase to dest in ascending order, with no surrounding length
    /// or terminator. The caller frames the message, either at the top level or inside a sub-item.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.GameplayData.PackPurchase obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact PackPurchase type is accepted. A subclass would have extra state that
        // these fixed field writes would silently drop, so ThrowUnexpectedSubtype rejects it
        // before anything reaches dest.
        if (obj.GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.PackPurchase)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.PackPurchase), obj.GetType());
        {
            // A null string is omitted entirely. An empty string is not null, so it is written as
            // a zero-length value and reads back as empty rather than as null.
            string text = obj.ProductId;
            if (text != null)
            {
                // The header packs the field number and wire type into one varint, (field << 3) |
                // wiretype. For field 1 with the String (length-delimited, type 2) wire type that
                // is (1 << 3) | 2 = 10.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }
        }
        {
            string text = obj.PackId;
            if (text != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }
        }
        {
            int val = obj.PackIdNumeric;
            // Zero is the proto3-style default and is not written, so a PackIdNumeric of 0
            // produces no bytes. After a read, the member simply keeps its prior value.
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                // WriteInt32 uses plain varint encoding, not zigzag. Under standard protobuf
                // encoding, a negative number such as -1 therefore costs ten bytes on the wire,
                // while small positives like 5 cost one.
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            string text = obj.OrderId;
            if (text != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }
        }
        {
            int val = obj.QuantityUnopened;
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            bool val = obj.IsSale;
            // Booleans are written only when true. False therefore costs nothing, and on read it
            // depends on the instance's existing value.
            if (val)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            int val = obj.QuickSaleItemId;
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = obj.QuantityPurchased;
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
    }
    /// <summary>
    /// Fills obj from source, or creates a fresh PackPurchase if obj is null, and returns the
    /// instance that was populated. A non-null obj is merged into: only fields present in the
    /// stream are overwritten.
    /// </summary>
    private static BeltaZo.Domain.Entities.GameplayData.PackPurchase Read(BeltaZo.Domain.Entities.GameplayData.PackPurchase obj, ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Fields may arrive in any order and may repeat.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The instance is created only when the first field arrives. NoteObject
                    // registers it with the reader right away, before any member is set, so the
                    // reader's object tracking refers to this same instance.
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.PackPurchase(); ProtoReader.NoteObject(obj, source); }
                    {
                        string text = source.ReadString();
                        // Guarding against a null result means a read never clears an existing
                        // ProductId. The property is assigned only with a real string.
                        if (text != null) obj.ProductId = text;
                    }
                    continue;
                case 2:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.PackPurchase(); ProtoReader.NoteObject(obj, source); }
                    {
                        string text = source.ReadString();
                        if (text != null) obj.PackId = text;
                    }
                    continue;
                case 3:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.PackPurchase(); ProtoReader.NoteObject(obj, source); }
                    // If field 3 appears more than once, each occurrence overwrites the last, so
                    // the final value in the stream wins.
                    obj.PackIdNumeric = source.ReadInt32();
                    continue;
                case 4:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.PackPurchase(); ProtoReader.NoteObject(obj, source); }
                    {
                        string text = source.ReadString();
                        if (text != null) obj.OrderId = text;
                    }
                    continue;
                case 5:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.PackPurchase(); ProtoReader.NoteObject(obj, source); }
                    obj.QuantityUnopened = source.ReadInt32();
                    continue;
                case 6:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.PackPurchase(); ProtoReader.NoteObject(obj, source); }
                    obj.IsSale = source.ReadBoolean();
                    continue;
                case 7:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.PackPurchase(); ProtoReader.NoteObject(obj, source); }
                    obj.QuickSaleItemId = source.ReadInt32();
                    continue;
                case 8:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.PackPurchase(); ProtoReader.NoteObject(obj, source); }
                    obj.QuantityPurchased = source.ReadInt32();
                    continue;
                // Unrecognised field numbers are consumed with SkipField, which moves past their
                // payload according to the wire type. Data carrying extra fields still reads, and
                // those fields are dropped.
                default:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.PackPurchase(); ProtoReader.NoteObject(obj, source); }
                    source.SkipField();
                    continue;
            }
        }
        // An empty message, or one ended before any field, still returns a new PackPurchase rather
        // than null. When no field arrived, the returned object therefore holds only the
        // constructor's values.
        if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.PackPurchase(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes a Perk's eleven members as fields 1 to 11. Strings and numbers are written directly,
    /// and m_Type is translated to a fixed wire number through a switch.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.GameplayData.Perk obj, ProtoBuf.ProtoWriter dest)
    {
        // Same exact-type check as for PackPurchase: any subclass of Perk is refused before any
        // byte is written.
        if (obj.GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.Perk)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.Perk), obj.GetType());
        {
            int val = obj.m_PerkWeight;
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            bool val = obj.m_PerkLockedOnCharm;
            if (val)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            bool val = obj.m_PerkLockedToHomeGame;
            if (val)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            // CardTypes is written as its raw integer via a cast, so its wire number is whatever
            // the enum member's underlying value is. This differs from m_Type, which goes through
            // a switch.
            BeltaZo.Domain.Entities.Enums.CardTypes val = obj.m_PerkHomeCard;
            if (val != default(BeltaZo.Domain.Entities.Enums.CardTypes))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32((int)val, dest);
            }
        }
        {
            string text = obj.m_Name;
            if (text != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }
        }
        {
            string text = obj.m_Description;
            if (text != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }
        }
        {
            string text = obj.m_PerkIcon;
            if (text != null)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }
        }
        {
            // Floats use the Fixed32 wire type, which is always four bytes with no varint. Since
            // -0.0f equals 0f in C#, both are skipped, whereas NaN compares unequal to zero and is
            // written.
            float val = obj.m_PerkRating;
            if (val != default(float))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(val, dest);
            }
        }
        {
            BeltaZo.Domain.Entities.GameplayData.Perk.PerkType val = obj.m_Type;
            // default(PerkType) is the enum value with underlying number zero. A perk holding it
            // writes no field 9, and a reader then leaves m_Type at the instance's existing value.
            if (val != default(BeltaZo.Domain.Entities.GameplayData.Perk.PerkType))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                // Each PerkType member is given an explicit wire number, 0 to 23, in the order of
                // the cases. Reordering or renumbering the enum in code does not change the
                // stream, but changing a number here breaks existing data.
                switch (val)
                {
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eBagAnimSlotCashout:
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eBonusSpin:
                        ProtoWriter.WriteInt32(1, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCardSupport:
                        ProtoWriter.WriteInt32(2, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCashDrop:
                        ProtoWriter.WriteInt32(3, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCashSave:
                        ProtoWriter.WriteInt32(4, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCharmIncreaseTimer:
                        ProtoWriter.WriteInt32(5, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCharmScore:
                        ProtoWriter.WriteInt32(6, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCoinFlip:
                        ProtoWriter.WriteInt32(7, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCollectHomeCard:
                        ProtoWriter.WriteInt32(8, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eFreeSpin:
                        ProtoWriter.WriteInt32(9, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eIncreaseInsurance:
                        ProtoWriter.WriteInt32(10, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eIncreaseStampPickGame:
                        ProtoWriter.WriteInt32(11, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eLuck:
                        ProtoWriter.WriteInt32(12, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eLuckChuck:
                        ProtoWriter.WriteInt32(13, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eLuckThief:
                        ProtoWriter.WriteInt32(14, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eRerollsInPicking:
                        ProtoWriter.WriteInt32(15, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eRerollsInScratch:
                        ProtoWriter.WriteInt32(16, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eRerollsInSpinning:
                        ProtoWriter.WriteInt32(17, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eRerollsInStamping:
                        ProtoWriter.WriteInt32(18, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eResetStampPickCard:
                        ProtoWriter.WriteInt32(19, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eRiggerPin:
                        ProtoWriter.WriteInt32(20, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eShortcutBagCash:
                        ProtoWriter.WriteInt32(21, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eStampCount:
                        ProtoWriter.WriteInt32(22, dest);
                        break;
                    case BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eStampProgress:
                        ProtoWriter.WriteInt32(23, dest);
                        break;
                    default:
                        // A PerkType value not listed above, such as an integer cast into the
                        // enum, has no wire number. It is handed to ThrowEnumException instead of
                        // being written.
                        ProtoWriter.ThrowEnumException(dest, val);
                        break;
                }
            }
        }
        {
            // m_Value follows the same Fixed32 rule as m_PerkRating. For example, 1.5f is written
            // as field 10 with header (10 << 3) | 5 = 85, followed by four bytes.
            float val = obj.m_Value;
            if (val != default(float))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(val, dest);
            }
        }
        {
            bool val = obj.m_CharmPerkIncreaseNextLevel;
            if (val)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
    }
    /// <summary>
    /// Reads a Perk with the same lazy-creation and merge rules as the PackPurchase reader. Field 9
    /// is decoded through the reverse of the writer's PerkType table.
    /// </summary>
    private static BeltaZo.Domain.Entities.GameplayData.Perk Read(BeltaZo.Domain.Entities.GameplayData.Perk obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
                    obj.m_PerkWeight = source.ReadInt32();
                    continue;
                case 2:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
                    obj.m_PerkLockedOnCharm = source.ReadBoolean();
                    continue;
                case 3:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
                    obj.m_PerkLockedToHomeGame = source.ReadBoolean();
                    continue;
                case 4:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
                    // The integer is cast straight into CardTypes without a range check. A number
                    // with no named CardTypes member is stored as-is rather than rejected, unlike
                    // field 9.
                    obj.m_PerkHomeCard = (BeltaZo.Domain.Entities.Enums.CardTypes)source.ReadInt32();
                    continue;
                case 5:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
                    {
                        string text = source.ReadString();
                        if (text != null) obj.m_Name = text;
                    }
                    continue;
                case 6:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
                    {
                        string text = source.ReadString();
                        if (text != null) obj.m_Description = text;
                    }
                    continue;
                case 7:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
                    {
                        string text = source.ReadString();
                        if (text != null) obj.m_PerkIcon = text;
                    }
                    continue;
                case 8:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
                    // ReadSingle consumes the four Fixed32 bytes the writer produced for field 8,
                    // giving back the same float bit pattern.
                    obj.m_PerkRating = source.ReadSingle();
                    continue;
                case 9:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
                    {
                        // The wire number is read as a plain int first, so it can be checked
                        // against the table before anything is assigned to m_Type.
                        int value = source.ReadInt32();
                        BeltaZo.Domain.Entities.GameplayData.Perk.PerkType required = default(BeltaZo.Domain.Entities.GameplayData.Perk.PerkType);
                        // This is the exact inverse of the writer's switch. For example, wire 15
                        // yields eRerollsInPicking, and 23 yields eStampProgress.
                        switch (value)
                        {
                            case 0:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eBagAnimSlotCashout;
                                break;
                            case 1:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eBonusSpin;
                                break;
                            case 2:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCardSupport;
                                break;
                            case 3:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCashDrop;
                                break;
                            case 4:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCashSave;
                                break;
                            case 5:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCharmIncreaseTimer;
                                break;
                            case 6:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCharmScore;
                                break;
                            case 7:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCoinFlip;
                                break;
                            case 8:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eCollectHomeCard;
                                break;
                            case 9:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eFreeSpin;
                                break;
                            case 10:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eIncreaseInsurance;
                                break;
                            case 11:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eIncreaseStampPickGame;
                                break;
                            case 12:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eLuck;
                                break;
                            case 13:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eLuckChuck;
                                break;
                            case 14:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eLuckThief;
                                break;
                            case 15:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eRerollsInPicking;
                                break;
                            case 16:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eRerollsInScratch;
                                break;
                            case 17:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eRerollsInSpinning;
                                break;
                            case 18:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eRerollsInStamping;
                                break;
                            case 19:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eResetStampPickCard;
                                break;
                            case 20:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eRiggerPin;
                                break;
                            case 21:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eShortcutBagCash;
                                break;
                            case 22:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eStampCount;
                                break;
                            case 23:
                                required = BeltaZo.Domain.Entities.GameplayData.Perk.PerkType.eStampProgress;
                                break;
                            default:
                                // A number outside 0 to 23 is passed to ThrowEnumException along
                                // with the enum type. m_Type is only set after this switch.
                                source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.GameplayData.Perk.PerkType), value);
                                break;
                        }
                        // Assignment happens after the lookup. For any number in the table, m_Type
                        // receives the mapped member, and in the default case it receives whatever
                        // required holds once ThrowEnumException returns.
                        obj.m_Type = required;
                    }
                    continue;
                case 10:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
                    obj.m_Value = source.ReadSingle();
                    continue;
                case 11:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
                    obj.m_CharmPerkIncreaseNextLevel = source.ReadBoolean();
                    continue;
                // As in PackPurchase, unknown field numbers are skipped, so the Perk still forms
                // even when the stream holds fields beyond 11.
                default:
                    if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
                    source.SkipField();
                    continue;
            }
        }
        // Guarantees a non-null Perk even when the message had no fields.
        if (obj == null) { obj = new BeltaZo.Domain.Entities.GameplayData.Perk(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes a RewardEntry as fields 1 to 9. Field 6 is a repeated nested message holding each
    /// RewardSplit in list order.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.GameplayData.RewardEntry obj, ProtoBuf.ProtoWriter dest)
    {
        // Subclasses of RewardEntry are refused, just as for the other entity types.
        if (obj.GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.RewardEntry)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.RewardEntry), obj.GetType());
        {
            int val = obj.Id;
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            BeltaZo.Domain.Entities.Enums.RewardType val = obj.RewardType;
            if (val != default(BeltaZo.Domain.Entities.Enums.RewardType))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                // RewardType, like CardTypes, is written as its raw integer through a cast and is
                // skipped when it equals the enum's zero default.
                ProtoWriter.WriteInt32((int)val, dest);
            }
        }
        {
            int val = obj.RewardItemId;
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // RewardAmount is a long and is written with WriteInt64 as a varint. For example, 1000
            // takes two bytes, while a negative amount takes ten.
            long val = obj.RewardAmount;
            if (val != default(long))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt64(val, dest);
            }
        }
        {
            // RewardChance is a float in Fixed32 form. A chance of exactly 0 is not written, so an
            // absent field 5 means the reader keeps its existing value.
            float val = obj.RewardChance;
            if (val != default(float))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(val, dest);
            }
        }
        {
            List<BeltaZo.Domain.Entities.GameplayData.RewardSplit> val = obj.RewardSplit;
            // A null list and an empty list both produce no field 6 at all, so a reader cannot
            // tell the two apart.
            if (val != null)
            {
                foreach (BeltaZo.Domain.Entities.GameplayData.RewardSplit split in val)
                {
                    // Each element gets its own field 6 header with the length-delimited wire
                    // type. The list is written as repeated fields, not as one packed block, and
                    // element order is preserved.
                    ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                    // StartSubItem opens a length-prefixed region for this element and returns a
                    // token. That token must be passed to the matching EndSubItem, which completes
                    // the length once the element's bytes are known.
                    var token = ProtoWriter.StartSubItem(split, dest);
                    // This resolves to the Write overload taking a RewardSplit, which writes the
                    // split's own fields inside the open sub-item.
                    Write(split, dest);
                    // Closing the sub-item after each element keeps the nesting balanced. Leaving
                    // it open would make the following fields part of the element's payload.
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            bool val = obj.AwardOnWinOnly;
            if (val)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            // ChestOneTimeReward, like AwardOnWinOnly, is emitted only when true.
            bool val = obj.ChestOneTimeReward;
            if (val)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            // Data is the last field. A null value writes nothing, while an empty string is still
            // written as field 9 with zero length.
            string text = obj.Data;
            if (text != null)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }
        }
    }
}
