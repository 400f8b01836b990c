/*
 * Reads and writes protobuf-net messages for the BaseUserStatus family by hand, using ProtoReader
 * and ProtoWriter directly. The base Read handles the shared fields 1 to 4. Fields 302 to 317 each
 * carry a nested sub-message that turns the object into one concrete subtype: the value is
 * re-created as that subtype, the data already read is carried over with ProtoReader.Merge, and
 * the subtype's own Read fills it. Every instance is registered with ProtoReader.NoteObject as
 * soon as it is created. Each Read returns a non-null object, even for an empty message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Slotscraft;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, the end of the current message or sub-item.
    /// Value may arrive null or as an existing instance to merge into, and it may be swapped for a
    /// subtype partway through. Base fields that come after a subtype field are then set on the
    /// subtype object.
    /// </summary>
    private static BaseUserStatus Read(BaseUserStatus value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // Any field can arrive first, so each base case creates the instance lazily
                    // and notes it with the reader before setting the property.
                    if (value == null) { var __newValue = new BaseUserStatus(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
                    // The local only receives the assignment's value. The field itself is a plain
                    // int32 varint.
                    int num1 = value.EntityId = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { var __newValue = new BaseUserStatus(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
                    long num2 = value.Quantity = source.ReadInt64();
                    continue;
                case 3:
                    if (value == null) { var __newValue = new BaseUserStatus(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
                    // Uses protobuf-net's BclHelpers encoding for DateTime, the same helper
                    // MonsterStatus uses for LastKillTime.
                    DateTime dateTime = value.StartDate = ProtoBuf.BclHelpers.ReadDateTime(source);
                    continue;
                case 4:
                    if (value == null) { var __newValue = new BaseUserStatus(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
                    List<IStatusChild> children = value.Children;
                    List<IStatusChild> statusChildList1 = children;
                    if (statusChildList1 == null)
                        children = new List<IStatusChild>();
                    // Remembers the field number so the do-while keeps reading back-to-back
                    // entries that share it. For example, three children written in a row with
                    // header 4 are all read in one visit to this case. A later, non-adjacent field
                    // 4 comes back here and appends to the same list.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<IStatusChild> statusChildList2 = children;
                        // Each child is a length-delimited sub-message. StartSubItem and
                        // EndSubItem must bracket the nested Read so the reader stops at the
                        // child's boundary and then resumes the parent.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passes null, so the IStatusChild overload always builds a new child
                        // rather than merging into one.
                        IStatusChild statusChild = ProtoSerializer.Read((IStatusChild)null, source);
                        ProtoReader.EndSubItem(token, source);
                        statusChildList2.Add(statusChild);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // The setter is called only when a new list was created because the property
                    // was null. An existing list has already been filled in place.
                    List<IStatusChild> statusChildList3 = ReferenceEquals(statusChildList1, children) ? null : children;
                    if (statusChildList3 != null)
                        value.Children = statusChildList3;
                    continue;
                // Field 302 selects BuildingStatus. A value that is already a BuildingStatus is
                // reused. A value of another type is replaced by a new BuildingStatus, and Merge
                // carries the data already read into it. A null value is left for the subtype Read
                // to create.
                case 302:
                    if (value != null && !(value is BuildingStatus))
                    {
                        var __newValue = new BuildingStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    // The as cast yields null when value is still null. The subtype Read then
                    // creates and notes the instance itself.
                    BuildingStatus a = value as BuildingStatus;
                    // The subtype's fields sit inside their own sub-message. Their field numbers,
                    // such as 50 for HeroStatus and MonsterStatus, are therefore read by the
                    // subtype Read and never reach this switch.
                    SubItemToken token1 = ProtoReader.StartSubItem(source);
                    BuildingStatus buildingStatus = ProtoSerializer.Read(a, source);
                    ProtoReader.EndSubItem(token1, source);
                    // From here on, value is the subtype instance, so any remaining base fields in
                    // the outer loop are stored on it.
                    value = buildingStatus;
                    continue;
                // Field 303 follows the same replace, merge and delegate steps for CurrencyStatus.
                case 303:
                    if (value != null && !(value is CurrencyStatus))
                    {
                        var __newValue = new CurrencyStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    CurrencyStatus a1 = value as CurrencyStatus;
                    SubItemToken token2 = ProtoReader.StartSubItem(source);
                    CurrencyStatus currencyStatus = ProtoSerializer.Read(a1, source);
                    ProtoReader.EndSubItem(token2, source);
                    value = currencyStatus;
                    continue;
                // Field 304 maps to HeroStatus, whose Read below consumes field 50 inside the
                // sub-message.
                case 304:
                    if (value != null && !(value is HeroStatus))
                    {
                        var __newValue = new HeroStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    HeroStatus a2 = value as HeroStatus;
                    SubItemToken token3 = ProtoReader.StartSubItem(source);
                    HeroStatus heroStatus = ProtoSerializer.Read(a2, source);
                    ProtoReader.EndSubItem(token3, source);
                    value = heroStatus;
                    continue;
                // Field 305 maps to MonsterStatus, whose sub-message holds LastKillTime as field
                // 50.
                case 305:
                    if (value != null && !(value is MonsterStatus))
                    {
                        var __newValue = new MonsterStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    MonsterStatus a3 = value as MonsterStatus;
                    SubItemToken token4 = ProtoReader.StartSubItem(source);
                    MonsterStatus monsterStatus = ProtoSerializer.Read(a3, source);
                    ProtoReader.EndSubItem(token4, source);
                    value = monsterStatus;
                    continue;
                // Field 306 maps to QuestStatus, using the same pattern as 302.
                case 306:
                    if (value != null && !(value is QuestStatus))
                    {
                        var __newValue = new QuestStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    QuestStatus a4 = value as QuestStatus;
                    SubItemToken token5 = ProtoReader.StartSubItem(source);
                    QuestStatus questStatus = ProtoSerializer.Read(a4, source);
                    ProtoReader.EndSubItem(token5, source);
                    value = questStatus;
                    continue;
                // Field 307 maps to RecipeStatus.
                case 307:
                    if (value != null && !(value is RecipeStatus))
                    {
                        var __newValue = new RecipeStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    RecipeStatus a5 = value as RecipeStatus;
                    SubItemToken token6 = ProtoReader.StartSubItem(source);
                    RecipeStatus recipeStatus = ProtoSerializer.Read(a5, source);
                    ProtoReader.EndSubItem(token6, source);
                    value = recipeStatus;
                    continue;
                // Field 308 maps to ZoneStatus.
                case 308:
                    if (value != null && !(value is ZoneStatus))
                    {
                        var __newValue = new ZoneStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    ZoneStatus a6 = value as ZoneStatus;
                    SubItemToken token7 = ProtoReader.StartSubItem(source);
                    ZoneStatus zoneStatus = ProtoSerializer.Read(a6, source);
                    ProtoReader.EndSubItem(token7, source);
                    value = zoneStatus;
                    continue;
                // Field 309 maps to SpawnStatus.
                case 309:
                    if (value != null && !(value is SpawnStatus))
                    {
                        var __newValue = new SpawnStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    SpawnStatus a7 = value as SpawnStatus;
                    SubItemToken token8 = ProtoReader.StartSubItem(source);
                    SpawnStatus spawnStatus = ProtoSerializer.Read(a7, source);
                    ProtoReader.EndSubItem(token8, source);
                    value = spawnStatus;
                    continue;
                // Field 310 maps to DamageUpgradeStatus.
                case 310:
                    if (value != null && !(value is DamageUpgradeStatus))
                    {
                        var __newValue = new DamageUpgradeStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    DamageUpgradeStatus a8 = value as DamageUpgradeStatus;
                    SubItemToken token9 = ProtoReader.StartSubItem(source);
                    DamageUpgradeStatus damageUpgradeStatus = ProtoSerializer.Read(a8, source);
                    ProtoReader.EndSubItem(token9, source);
                    value = damageUpgradeStatus;
                    continue;
                // Field 311 maps to WheelStatus.
                case 311:
                    if (value != null && !(value is WheelStatus))
                    {
                        var __newValue = new WheelStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    WheelStatus a9 = value as WheelStatus;
                    SubItemToken token10 = ProtoReader.StartSubItem(source);
                    WheelStatus wheelStatus = ProtoSerializer.Read(a9, source);
                    ProtoReader.EndSubItem(token10, source);
                    value = wheelStatus;
                    continue;
                // Field 312 maps to VIPStatus.
                case 312:
                    if (value != null && !(value is VIPStatus))
                    {
                        var __newValue = new VIPStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    VIPStatus a10 = value as VIPStatus;
                    SubItemToken token11 = ProtoReader.StartSubItem(source);
                    VIPStatus vipStatus = ProtoSerializer.Read(a10, source);
                    ProtoReader.EndSubItem(token11, source);
                    value = vipStatus;
                    continue;
                // Field 313 maps to PushNotificationStatus.
                case 313:
                    if (value != null && !(value is PushNotificationStatus))
                    {
                        var __newValue = new PushNotificationStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    PushNotificationStatus a11 = value as PushNotificationStatus;
                    SubItemToken token12 = ProtoReader.StartSubItem(source);
                    PushNotificationStatus pushNotificationStatus = ProtoSerializer.Read(a11, source);
                    ProtoReader.EndSubItem(token12, source);
                    value = pushNotificationStatus;
                    continue;
                // Field 314 maps to TravelingMerchantStatus.
                case 314:
                    if (value != null && !(value is TravelingMerchantStatus))
                    {
                        var __newValue = new TravelingMerchantStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    TravelingMerchantStatus a12 = value as TravelingMerchantStatus;
                    SubItemToken token13 = ProtoReader.StartSubItem(source);
                    TravelingMerchantStatus travelingMerchantStatus = ProtoSerializer.Read(a12, source);
                    ProtoReader.EndSubItem(token13, source);
                    value = travelingMerchantStatus;
                    continue;
                // Field 315 maps to GiftingStatus.
                case 315:
                    if (value != null && !(value is GiftingStatus))
                    {
                        var __newValue = new GiftingStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    GiftingStatus a13 = value as GiftingStatus;
                    SubItemToken token14 = ProtoReader.StartSubItem(source);
                    GiftingStatus giftingStatus = ProtoSerializer.Read(a13, source);
                    ProtoReader.EndSubItem(token14, source);
                    value = giftingStatus;
                    continue;
                // Field 316 maps to FTUEStatus.
                case 316:
                    if (value != null && !(value is FTUEStatus))
                    {
                        var __newValue = new FTUEStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    FTUEStatus a14 = value as FTUEStatus;
                    SubItemToken token15 = ProtoReader.StartSubItem(source);
                    FTUEStatus ftueStatus = ProtoSerializer.Read(a14, source);
                    ProtoReader.EndSubItem(token15, source);
                    value = ftueStatus;
                    continue;
                // Field 317 maps to ConversationStatus, the highest subtype field handled here.
                case 317:
                    if (value != null && !(value is ConversationStatus))
                    {
                        var __newValue = new ConversationStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = (BaseUserStatus)ProtoReader.Merge(source, value, __newValue);
                    }
                    ConversationStatus a15 = value as ConversationStatus;
                    SubItemToken token16 = ProtoReader.StartSubItem(source);
                    ConversationStatus conversationStatus = ProtoSerializer.Read(a15, source);
                    ProtoReader.EndSubItem(token16, source);
                    value = conversationStatus;
                    continue;
                // An unrecognised field still forces the base instance into existence, so a
                // message made only of unknown fields yields an object rather than null. SkipField
                // then discards the payload according to its wire type.
                default:
                    if (value == null)
                    {
                        var __newValue = new BaseUserStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = __newValue;
                    }
                    source.SkipField();
                    continue;
            }
        }
        // This is reached only for a message with no fields at all and a null input. That case
        // gets a fresh, noted BaseUserStatus, so callers never receive null.
        if (value != null)
            return value;
        var __value = new BaseUserStatus(); ProtoReader.NoteObject(__value, source); return __value;
    }
    /// <summary>
    /// The only check is for the exact type: an instance of a class derived from BuildingStatus
    /// makes ThrowUnexpectedSubtype throw. No fields are written, so the sub-message body is empty.
    /// </summary>
    private static void Write(BuildingStatus value, ProtoWriter dest)
    {
        if (!ReferenceEquals(value.GetType(), typeof(BuildingStatus)))
            TypeModel.ThrowUnexpectedSubtype(typeof(BuildingStatus), value.GetType());
    }
    /// <summary>
    /// No fields are recognised, so every field is skipped. The first header still creates the
    /// instance, and an empty body creates it at the end.
    /// </summary>
    private static BuildingStatus Read(BuildingStatus value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                var __newValue = new BuildingStatus();
                ProtoReader.NoteObject(__newValue, source);
                value = __newValue;
            }
            source.SkipField();
        }
        if (value != null)
            return value;
        var __value = new BuildingStatus(); ProtoReader.NoteObject(__value, source); return __value;
    }
    /// <summary>
    /// Same exact-type check as BuildingStatus. Nothing else is written.
    /// </summary>
    private static void Write(CurrencyStatus value, ProtoWriter dest)
    {
        if (!ReferenceEquals(value.GetType(), typeof(CurrencyStatus)))
            TypeModel.ThrowUnexpectedSubtype(typeof(CurrencyStatus), value.GetType());
    }
    /// <summary>
    /// Mirrors the BuildingStatus Read: it skips all fields and always returns a noted
    /// CurrencyStatus.
    /// </summary>
    private static CurrencyStatus Read(CurrencyStatus value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                var __newValue = new CurrencyStatus();
                ProtoReader.NoteObject(__newValue, source);
                value = __newValue;
            }
            source.SkipField();
        }
        if (value != null)
            return value;
        var __value = new CurrencyStatus(); ProtoReader.NoteObject(__value, source); return __value;
    }
    /// <summary>
    /// Throws for any runtime type other than exactly HeroStatus before writing anything.
    /// </summary>
    private static void Write(HeroStatus value, ProtoWriter dest)
    {
        if (!ReferenceEquals(value.GetType(), typeof(HeroStatus)))
            TypeModel.ThrowUnexpectedSubtype(typeof(HeroStatus), value.GetType());
        int currentZoneId = value.CurrentZoneId;
        // Zero is omitted from the stream. A reader therefore keeps whatever CurrentZoneId the
        // instance it fills already holds, which is the constructor's value for a new object.
        if (currentZoneId != 0)
        {
            // Variant encoding of int32: small positive ids take one or two bytes, while a
            // negative id is sign-extended and takes ten.
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, dest);
            ProtoWriter.WriteInt32(currentZoneId, dest);
        }
    }
    /// <summary>
    /// Reads the single HeroStatus field, 50, and skips any other field while still creating the
    /// instance.
    /// </summary>
    private static HeroStatus Read(HeroStatus value, ProtoReader source)
    {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0)
        {
            switch (num1)
            {
                case 50:
                    if (value == null) { var __newValue = new HeroStatus(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
                    // The local only receives the assignment's value. The property gets the int32
                    // varint read from field 50.
                    int num2 = value.CurrentZoneId = source.ReadInt32();
                    continue;
                default:
                    if (value == null)
                    {
                        var __newValue = new HeroStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = __newValue;
                    }
                    source.SkipField();
                    continue;
            }
        }
        // An empty HeroStatus sub-message still produces a new, noted instance.
        if (value != null)
            return value;
        var __value = new HeroStatus(); ProtoReader.NoteObject(__value, source); return __value;
    }
    /// <summary>
    /// Throws unless the runtime type is exactly MonsterStatus.
    /// </summary>
    private static void Write(MonsterStatus value, ProtoWriter dest)
    {
        if (!ReferenceEquals(value.GetType(), typeof(MonsterStatus)))
            TypeModel.ThrowUnexpectedSubtype(typeof(MonsterStatus), value.GetType());
        // Unlike CurrentZoneId, LastKillTime is written every time, including a default DateTime,
        // so field 50 is always present.
        DateTime lastKillTime = value.LastKillTime;
        // WireType.String marks a length-delimited value, which is the form the BclHelpers
        // DateTime encoding takes.
        ProtoWriter.WriteFieldHeader(50, WireType.String, dest);
        ProtoBuf.BclHelpers.WriteDateTime(lastKillTime, dest);
    }
    /// <summary>
    /// Reads field 50 back through the matching BclHelpers.ReadDateTime call. Other fields are
    /// skipped, and the instance is still created.
    /// </summary>
    private static MonsterStatus Read(MonsterStatus value, ProtoReader source)
    {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0)
        {
            switch (num1)
            {
                case 50:
                    if (value == null) { var __newValue = new MonsterStatus(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
                    DateTime num2 = value.LastKillTime = ProtoBuf.BclHelpers.ReadDateTime(source);
                    continue;
                default:
                    if (value == null)
                    {
                        var __newValue = new MonsterStatus();
                        ProtoReader.NoteObject(__newValue, source);
                        value = __newValue;
                    }
                    source.SkipField();
                    continue;
            }
        }
        // As in the other subtype readers, a null input with no fields yields a fresh
        // MonsterStatus, never null.
        if (value != null)
            return value;
        var __value = new MonsterStatus(); ProtoReader.NoteObject(__value, source); return __value;
    }
}
