/*
 * Converts reward entries, reward tickets and scheduled push notifications to and from the
 * protobuf wire format by driving protobuf-net's ProtoReader and ProtoWriter directly, inside a
 * partial TypeModel. Each Read loops over field headers, creates its target lazily on the first
 * field and registers it with NoteObject, assigns the member matching each field number, and skips
 * numbers it does not know. Each Write first rejects anything but the exact runtime type, then
 * emits members in ascending field order, leaving out zero and null values but always writing
 * DateTime members. A type's Write and Read must agree on field numbers and wire types, or round
 * trips lose or misread data.
 */
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills value when the caller passes an existing instance, so fields found in the stream
    /// overwrite its members and absent fields keep their current values; with null, a new
    /// RewardEntry is built.
    /// </summary>
    private static BeltaZo.Domain.Entities.GameplayData.RewardEntry Read(BeltaZo.Domain.Entities.GameplayData.RewardEntry value, ProtoBuf.ProtoReader source)
    {
        // ReadFieldHeader returns the next field number, or 0 at the end of the current message or
        // sub-item, which ends the loop.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Each case repeats this lazy creation because fields can arrive in any order;
                    // NoteObject registers the new instance with the reader as soon as it exists.
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardEntry()), source);
                    }
                    value.Id = source.ReadInt32();
                    break;
                case 2:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardEntry()), source);
                    }
                    // The integer is cast without a range check, so a number not defined in
                    // RewardType still lands in the property.
                    value.RewardType = (RewardType)source.ReadInt32();
                    break;
                case 3:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardEntry()), source);
                    }
                    value.RewardItemId = source.ReadInt32();
                    break;
                case 4:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardEntry()), source);
                    }
                    // Field 4 is read as a 64-bit varint here, whereas RewardTicket below reads
                    // its RewardAmount as 32-bit.
                    value.RewardAmount = source.ReadInt64();
                    break;
                case 5:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardEntry()), source);
                    }
                    // Field 5 is decoded with ReadSingle as a 32-bit float.
                    value.RewardChance = source.ReadSingle();
                    break;
                case 6:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardEntry()), source);
                    }
                    // When the instance already holds a list, that list is reused and new elements
                    // are appended to it; otherwise a fresh list collects them.
                    var newArrayItem_6 = value.RewardSplit;
                    var oldArrayItem_6 = newArrayItem_6;
                    if (newArrayItem_6 == null)
                    {
                        newArrayItem_6 = new System.Collections.Generic.List<RewardSplit>();
                    }
                    // The current field number is kept so the loop consumes consecutive field-6
                    // headers; three RewardSplit messages sent back to back are all added in one
                    // pass, and a field 6 arriving after some other field re-enters this case and
                    // appends to the list already stored on value.
                    int knownField_6 = source.FieldNumber;
                    do
                    {
                        // Each element is a length-delimited sub-message; StartSubItem bounds
                        // reading to it and EndSubItem returns to the enclosing message. Passing
                        // null makes the nested Read create a new RewardSplit for every element.
                        ProtoBuf.SubItemToken item_6 = ProtoBuf.ProtoReader.StartSubItem(source);
                        newArrayItem_6.Add(Read((RewardSplit)null, source));
                        ProtoBuf.ProtoReader.EndSubItem(item_6, source);
                    } while (source.TryReadFieldHeader(knownField_6));
                    // The property is set only when a new list was created; a reused list already
                    // contains the added items, so no assignment is needed.
                    var assignValue_6 = ((object)oldArrayItem_6 == (object)newArrayItem_6) ? null : newArrayItem_6;
                    if (assignValue_6 != null) value.RewardSplit = assignValue_6;
                    break;
                case 7:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardEntry()), source);
                    }
                    value.AwardOnWinOnly = source.ReadBoolean();
                    break;
                case 8:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardEntry()), source);
                    }
                    value.ChestOneTimeReward = source.ReadBoolean();
                    break;
                case 9:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardEntry()), source);
                    }
                    var snapValue_9 = source.ReadString();
                    // A null result is not assigned, so Data keeps its previous value in that
                    // case.
                    if (snapValue_9 != null) value.Data = snapValue_9;
                    break;
                default:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardEntry()), source);
                    }
                    // Unknown field numbers are skipped so streams carrying extra fields still
                    // read; the instance is created anyway, so a message with only unknown fields
                    // still yields an object.
                    source.SkipField();
                    break;
            }
        }
        // An empty message never enters the loop, so this guarantees a non-null result for
        // callers.
        if ((object)value == null)
        {
            ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardEntry()), source);
        }
        return value;
    }
    /// <summary>
    /// Emits RewardTicket fields 1 to 9 in ascending order, matching the numbers the RewardTicket
    /// Read below expects.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.GameplayData.RewardTicket value, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact RewardTicket type is accepted; for a derived instance
        // ThrowUnexpectedSubtype raises an error instead of writing it as the base type.
        if (((object)value).GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.RewardTicket))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.RewardTicket), ((object)value).GetType());
        }
        var currentValue_1 = value.Id;
        // Zero is left out, and the reader then keeps Id at its default. With Id 5, the output is
        // tag byte 0x08, which is (1 << 3) | 0 for a varint, followed by 0x05.
        if (currentValue_1 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteInt32(currentValue_1, dest);
        }
        var snapValue_2 = value.Name;
        // Only null strings are omitted; an empty string is still written as a zero-length field.
        if (snapValue_2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, (ProtoBuf.WireType)2, dest);
            ProtoBuf.ProtoWriter.WriteString(snapValue_2, dest);
        }
        var snapValue_3 = value.UniqueId;
        if (snapValue_3 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, (ProtoBuf.WireType)2, dest);
            ProtoBuf.ProtoWriter.WriteString(snapValue_3, dest);
        }
        var currentValue_4 = value.RewardType;
        // RewardType goes out as its underlying int with no check that it names a defined member;
        // the zero member is omitted like any other default.
        if (currentValue_4 != (BeltaZo.Domain.Entities.Enums.RewardType)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteInt32((int)currentValue_4, dest);
        }
        var currentValue_5 = value.RewardId;
        if (currentValue_5 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteInt32(currentValue_5, dest);
        }
        var currentValue_6 = value.RewardAmount;
        // RewardAmount is compared with 0 and written as a 32-bit varint, matching the ReadInt32
        // for field 6 in the Read below.
        if (currentValue_6 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)6, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteInt32(currentValue_6, dest);
        }
        var currentValue_7 = value.StartDate;
        // StartDate and EndDate have no default check, so both are always emitted. WireType 2
        // marks them length-delimited because BclHelpers.WriteDateTime writes the value as a
        // nested message; field 7's tag is (7 << 3) | 2 = 58.
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)7, (ProtoBuf.WireType)2, dest);
        ProtoBuf.BclHelpers.WriteDateTime(currentValue_7, dest);
        var currentValue_8 = value.EndDate;
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)8, (ProtoBuf.WireType)2, dest);
        ProtoBuf.BclHelpers.WriteDateTime(currentValue_8, dest);
        var currentValue_9 = value.RedemptionsPerUser;
        if (currentValue_9 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)9, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteInt32(currentValue_9, dest);
        }
    }
    /// <summary>
    /// Mirrors the Write above with the same field numbers; RewardAmount and RedemptionsPerUser are
    /// read as 32-bit integers, and a passed-in instance is merged into as in the RewardEntry
    /// reader.
    /// </summary>
    private static BeltaZo.Domain.Entities.GameplayData.RewardTicket Read(BeltaZo.Domain.Entities.GameplayData.RewardTicket value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardTicket()), source);
                    }
                    value.Id = source.ReadInt32();
                    break;
                case 2:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardTicket()), source);
                    }
                    var snapValue_2 = source.ReadString();
                    // A null string is not assigned, leaving Name as it was.
                    if (snapValue_2 != null) value.Name = snapValue_2;
                    break;
                case 3:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardTicket()), source);
                    }
                    var snapValue_3 = source.ReadString();
                    if (snapValue_3 != null) value.UniqueId = snapValue_3;
                    break;
                case 4:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardTicket()), source);
                    }
                    // As with RewardEntry, the integer is cast straight to RewardType without
                    // validation.
                    value.RewardType = (BeltaZo.Domain.Entities.Enums.RewardType)source.ReadInt32();
                    break;
                case 5:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardTicket()), source);
                    }
                    value.RewardId = source.ReadInt32();
                    break;
                case 6:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardTicket()), source);
                    }
                    value.RewardAmount = source.ReadInt32();
                    break;
                case 7:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardTicket()), source);
                    }
                    // BclHelpers.ReadDateTime decodes the nested message produced by
                    // WriteDateTime; the header was written with WireType 2, so the value is read
                    // as a sub-message, not a plain varint.
                    value.StartDate = ProtoBuf.BclHelpers.ReadDateTime(source);
                    break;
                case 8:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardTicket()), source);
                    }
                    value.EndDate = ProtoBuf.BclHelpers.ReadDateTime(source);
                    break;
                case 9:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardTicket()), source);
                    }
                    value.RedemptionsPerUser = source.ReadInt32();
                    break;
                default:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardTicket()), source);
                    }
                    // Unrecognised fields are skipped, keeping reads working when the stream
                    // carries extra fields.
                    source.SkipField();
                    break;
            }
        }
        if ((object)value == null)
        {
            ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.RewardTicket()), source);
        }
        return value;
    }
    /// <summary>
    /// Emits ScheduledPushNotification fields 1 to 4; only the exact type is accepted, as with
    /// RewardTicket.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)value).GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification), ((object)value).GetType());
        }
        var currentValue_1 = value.Id;
        if (currentValue_1 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteInt32(currentValue_1, dest);
        }
        var currentValue_2 = value.PushNotificationId;
        if (currentValue_2 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteInt32(currentValue_2, dest);
        }
        var currentValue_3 = value.PushNotificationType;
        // A zero value is omitted before the switch. Other values are mapped explicitly to their
        // wire numbers, OneTime to 1 and Daily to 2, and any value outside the listed members
        // makes ThrowEnumException raise an error instead of writing an unknown number.
        if (currentValue_3 != (NotificationType)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, (ProtoBuf.WireType)0, dest);
            switch (currentValue_3)
            {
                case NotificationType.Undefined:
                    ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
                    break;
                case NotificationType.OneTime:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                    break;
                case NotificationType.Daily:
                    ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)currentValue_3);
                    break;
            }
        }
        // ScheduledTime is always written, even when it holds the default DateTime, using the same
        // nested-message format as the reward ticket dates.
        var currentValue_4 = value.ScheduledTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, (ProtoBuf.WireType)2, dest);
        ProtoBuf.BclHelpers.WriteDateTime(currentValue_4, dest);
    }
    /// <summary>
    /// Reads a ScheduledPushNotification, validating the enum field strictly unlike the plain casts
    /// used for RewardType above.
    /// </summary>
    private static BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification Read(BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification value, ProtoBuf.ProtoReader source)
    {
        // The enum is decoded into this local, declared outside the loop, and then copied to the
        // property once a valid member is known.
        BeltaZo.Domain.Entities.Enums.NotificationType nmsp_pushNotificationType = default(BeltaZo.Domain.Entities.Enums.NotificationType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification()), source);
                    }
                    value.Id = source.ReadInt32();
                    break;
                case 2:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification()), source);
                    }
                    value.PushNotificationId = source.ReadInt32();
                    break;
                case 3:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification()), source);
                    }

                    // Each wire number is mapped back to its member explicitly: 0 gives Undefined,
                    // 1 OneTime, 2 Daily. Any other number, such as 5, goes to ThrowEnumException,
                    // which ends the read with an error rather than storing an undefined value.
                    var enumValue_3 = source.ReadInt32();
                    switch (enumValue_3)
                    {
                        case (int)0:
                            nmsp_pushNotificationType = (BeltaZo.Domain.Entities.Enums.NotificationType)(
                                NotificationType.Undefined);
                            break;
                        case (int)1:
                            nmsp_pushNotificationType = (BeltaZo.Domain.Entities.Enums.NotificationType)(
                                NotificationType.OneTime);
                            break;
                        case (int)2:
                            nmsp_pushNotificationType = (BeltaZo.Domain.Entities.Enums.NotificationType)(
                                NotificationType.Daily);
                            break;
                        default:
                            source.ThrowEnumException(
                                typeof(BeltaZo.Domain.Entities.Enums.NotificationType),
                                enumValue_3);
                            break;
                    }
                    // The property is set only after the switch has produced a named member.
                    value.PushNotificationType = nmsp_pushNotificationType;
                    break;
                case 4:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification()), source);
                    }
                    // Decodes the nested DateTime written under field 4.
                    value.ScheduledTime = ProtoBuf.BclHelpers.ReadDateTime(source);
                    break;
                default:
                    if ((object)value == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification()), source);
                    }
                    source.SkipField();
                    break;
            }
        }
        // An empty message still yields a new, default-valued instance, so the method never
        // returns null.
        if ((object)value == null)
        {
            ProtoBuf.ProtoReader.NoteObject((object)(value = new BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification()), source);
        }
        return value;
    }
}
