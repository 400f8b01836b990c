/*
 * Reads and writes several game definition types in the protobuf wire format using protobuf-net's
 * ProtoReader and ProtoWriter, with a fixed field number for each property. Each Write method
 * first rejects derived types, then emits only properties that are non-zero or non-null. Each Read
 * method loops over field headers, fills matching properties, skips unknown fields and creates its
 * target lazily. Because of this, a property absent from the stream keeps the value it already
 * had. Wheel spin costs and building data are repeated fields: each element is written as its own
 * length-prefixed sub-message and read back by a loop that consumes consecutive headers with the
 * same number.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection.Emit;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Slotscraft;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Decodes a ZoneType from fields 50 to 55: 50 is LobbyItemGroupId, 51 ZonePurpose, 52
    /// CostEntityType, 53 CostItemId, 54 CostAmount and 55 CompleteTimer. The nested inequality
    /// tests act as a switch, so a header ends up in the branch for the first number it matches, or
    /// in the innermost branch, which skips it. The caller may pass an existing instance to fill,
    /// or null to have one made.
    /// </summary>
    private static ZoneType Read(ZoneType zoneType, ProtoReader reader)
    {
        // ReadFieldHeader returns 0 at the end of the current message or stream, which ends the
        // loop; each pass consumes exactly one field.
        while (reader.ReadFieldHeader() > 0)

            if (reader.FieldNumber != 50)
                if (reader.FieldNumber != 51)
                    if (reader.FieldNumber != 52)
                        if (reader.FieldNumber != 53)
                            if (reader.FieldNumber != 54)
                                if (reader.FieldNumber != 55)
                                {
                                    // Unknown field numbers are consumed with SkipField so the
                                    // reader stays aligned on the next header. The instance is
                                    // still created first, so a message holding only unknown
                                    // fields yields an empty object rather than null.
                                    if (zoneType == null)
                                    {
                                        var obj = new ZoneType();
                                        // NoteObject registers the new instance with the reader
                                        // before any field value is assigned to it; every creation
                                        // point in this file does the same.
                                        ProtoReader.NoteObject(obj, reader);
                                    
                                        zoneType = obj;
                                    }

                                    reader.SkipField();
                                }
                                else
                                {
                                    if (zoneType == null)
                                    {
                                        var obj = new ZoneType();
                                        ProtoReader.NoteObject(obj, reader);
                                    
                                        zoneType = obj;
                                    }

                                    // Field 55 is a plain varint, so a negative CompleteTimer is
                                    // read back as written.
                                    var int32 = reader.ReadInt32();
                                    zoneType.CompleteTimer = int32;
                                }
                            else
                            {
                                if (zoneType == null)
                                {
                                    var obj = new ZoneType();
                                    ProtoReader.NoteObject(obj, reader);
                                    
                                    zoneType = obj;
                                }

                                var int32 = reader.ReadInt32();
                                zoneType.CostAmount = int32;
                            }
                        else
                        {
                            if (zoneType == null)
                            {
                                var obj = new ZoneType();
                                ProtoReader.NoteObject(obj, reader);
                                
                                zoneType = obj;
                            }

                            var int32 = reader.ReadInt32();
                            zoneType.CostItemId = int32;
                        }
                    else
                    {
                        if (zoneType == null)
                        {
                            var obj = new ZoneType();
                            ProtoReader.NoteObject(obj, reader);
                            zoneType = obj;
                        }

                        // Field 52 is cast straight to RewardType with no range check, so any
                        // number on the wire is stored as is; ZonePurpose below, by contrast,
                        // accepts only its listed values.
                        var costEntityType = (RewardType) reader.ReadInt32();
                        zoneType.CostEntityType = costEntityType;
                    }
                else
                {
                    if (zoneType == null)
                    {
                        var obj = new ZoneType();
                        ProtoReader.NoteObject(obj, reader);
                        zoneType = obj;
                    }

                    var int32_1 = reader.ReadInt32();
                    ZonePurpose zonePurpose;
                    // Wire values map 0 to Lobby, 1 to Instance and 2 to DailyInstance; for
                    // example, 2 yields DailyInstance, while 3 goes to ThrowEnumException.
                    switch (int32_1)
                    {
                        case 0:
                            zonePurpose = ZonePurpose.Lobby;
                            break;
                        case 1:
                            zonePurpose = ZonePurpose.Instance;
                            break;
                        case 2:
                            zonePurpose = ZonePurpose.DailyInstance;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(ZonePurpose), int32_1);
                            zonePurpose = default(ZonePurpose);
                            break;
                    }

                    zoneType.ZonePurpose = zonePurpose;
                }
            else
            {
                if (zoneType == null)
                {
                    var obj = new ZoneType();
                    ProtoReader.NoteObject(obj, reader);
                    zoneType = obj;
                }

                var int32 = reader.ReadInt32();
                zoneType.LobbyItemGroupId = int32;
            }
        // An empty message never enters the loop body, so the instance is created here; the method
        // therefore never returns null.
        if (zoneType == null)
        {
            var obj = new ZoneType();
            ProtoReader.NoteObject(obj, reader);
            
            zoneType = obj;
        }

        return zoneType;
    }

    /// <summary>
    /// DamageType carries no fields of its own here: after the subtype check nothing is written, so
    /// its sub-message body is empty.
    /// </summary>
    private static void Write(DamageType body, ProtoWriter writer)
    {
        // GetType is compared for exact equality, so an instance of a class derived from
        // DamageType throws here instead of being written with only this type's fields; the other
        // Write methods use the same guard.
        if (body.GetType() != typeof(DamageType))
            TypeModel.ThrowUnexpectedSubtype(typeof(DamageType), body.GetType());
    }

    /// <summary>
    /// Every field found is skipped, so the result is a new DamageType, or the passed-in instance
    /// unchanged.
    /// </summary>
    private static DamageType Read(DamageType damageType, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (damageType == null)
            {
                var obj = new DamageType();
                ProtoReader.NoteObject((object) obj, reader);
                damageType = obj;
            }

            reader.SkipField();
        }
        if (damageType == null)
        {
            var obj = new DamageType();
            ProtoReader.NoteObject(obj, reader);
            damageType = obj;
        }

        return damageType;
    }

    /// <summary>
    /// Writes SymbolId, UpgradeCost, PercentBonus and UpgradeCurrencyId as varints under fields 51
    /// to 54, each only when non-zero. For example, SymbolId 7, UpgradeCost 0, PercentBonus 25 and
    /// UpgradeCurrencyId 0 emit only fields 51 and 53.
    /// </summary>
    private static void Write(DamageUpgradeType body, ProtoWriter writer)
    {
        if (body.GetType() != typeof(DamageUpgradeType))
            TypeModel.ThrowUnexpectedSubtype(typeof(DamageUpgradeType), body.GetType());
        var symbolId = body.SymbolId;
        if (symbolId != 0)
        {
            ProtoWriter.WriteFieldHeader(51, WireType.Variant, writer);
            ProtoWriter.WriteInt32(symbolId, writer);
        }

        var upgradeCost = body.UpgradeCost;
        if (upgradeCost != 0)
        {
            ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
            ProtoWriter.WriteInt32(upgradeCost, writer);
        }

        var percentBonus = body.PercentBonus;
        if (percentBonus != 0)
        {
            ProtoWriter.WriteFieldHeader(53, WireType.Variant, writer);
            ProtoWriter.WriteInt32(percentBonus, writer);
        }

        // The last field uses an early return, so any field appended after it must go before this
        // check; otherwise it would be dropped whenever the currency id is zero.
        var currencyId = body.UpgradeCurrencyId;
        if (currencyId == 0)
            return;

        ProtoWriter.WriteFieldHeader(54, WireType.Variant, writer);
        ProtoWriter.WriteInt32(currencyId, writer);
    }

    /// <summary>
    /// Mirrors the Write above, field for field. A field missing from the stream leaves that
    /// property untouched: a zero that was omitted on write comes back as the constructor's value
    /// for a new instance, or as the old value when an existing instance is passed in.
    /// </summary>
    private static DamageUpgradeType Read(DamageUpgradeType damageType, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            if (reader.FieldNumber != 51)
                if (reader.FieldNumber != 52)
                    if (reader.FieldNumber != 53)
                        if (reader.FieldNumber != 54)
                        {
                            if (damageType == null)
                            {
                                var obj = new DamageUpgradeType();
                                ProtoReader.NoteObject((object)obj, reader);
                                damageType = obj;
                            }

                            reader.SkipField();
                        }
                        else
                        {
                            if (damageType == null)
                            {
                                var obj = new DamageUpgradeType();
                                ProtoReader.NoteObject(obj, reader);
                                damageType = obj;
                            }

                            var int32 = reader.ReadInt32();
                            damageType.UpgradeCurrencyId = int32;
                        }
                    else
                    {
                        if (damageType == null)
                        {
                            var obj = new DamageUpgradeType();
                            ProtoReader.NoteObject(obj, reader);
                            damageType = obj;
                        }

                        var int32 = reader.ReadInt32();
                        damageType.PercentBonus = int32;
                    }
                else
                {
                    if (damageType == null)
                    {
                        var obj = new DamageUpgradeType();
                        ProtoReader.NoteObject(obj, reader);
                        damageType = obj;
                    }

                    var int32 = reader.ReadInt32();
                    damageType.UpgradeCost = int32;
                }
            else
            {
                if (damageType == null)
                {
                    var obj = new DamageUpgradeType();
                    ProtoReader.NoteObject(obj, reader);
                    damageType = obj;
                }

                var int32 = reader.ReadInt32();
                damageType.SymbolId = int32;
            }
        if (damageType == null)
        {
            var obj = new DamageUpgradeType();
            ProtoReader.NoteObject(obj, reader);
            damageType = obj;
        }

        return damageType;
    }

    /// <summary>
    /// The three counters go out as varints under fields 50 to 52 when non-zero. Each spin-cost
    /// dictionary entry then becomes its own field-53 sub-message.
    /// </summary>
    private static void Write(WheelType body, ProtoWriter writer)
    {
        if (body.GetType() != typeof(WheelType))
            TypeModel.ThrowUnexpectedSubtype(typeof(WheelType), body.GetType());
        var resetTime = body.ResetTime;
        if (resetTime != 0)
        {
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
            ProtoWriter.WriteInt32(resetTime, writer);
        }

        var maxSpinsPerReset = body.MaxSpinsPerReset;
        if (maxSpinsPerReset != 0)
        {
            ProtoWriter.WriteFieldHeader(51, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxSpinsPerReset, writer);
        }

        var numberOfRewards = body.NumberOfRewards;
        if (numberOfRewards != 0)
        {
            ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
            ProtoWriter.WriteInt32(numberOfRewards, writer);
        }

        // A null dictionary writes nothing. An empty one also writes nothing because the loop has
        // no entries, so both read back without any field 53.
        var currencyType = body.SpinCostPerCurrencyType;
        if (currencyType == null)
            return;

        foreach (var keyValuePair in currencyType)
        {
            ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
            // StartSubItem opens the length-delimited entry and EndSubItem closes it; the two
            // calls must stay paired around the nested Write. The entry itself is encoded by the
            // KeyValuePair overload of Write.
            var token = ProtoWriter.StartSubItem(null, writer);
            Write(keyValuePair, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Decodes a WheelType: fields 50 to 52 are the counters and 53 holds the spin-cost entries,
    /// collected into a dictionary of int to int.
    /// </summary>
    private static WheelType Read(WheelType wheelType, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            if (reader.FieldNumber != 50)
                if (reader.FieldNumber != 51)
                    if (reader.FieldNumber != 52)
                        if (reader.FieldNumber != 53)
                        {
                            if (wheelType == null)
                            {
                                WheelType obj = new WheelType();
                                ProtoReader.NoteObject((object)obj, reader);
                                wheelType = obj;
                            }

                            reader.SkipField();
                        }
                        else
                        {
                            if (wheelType == null)
                            {
                                var obj = new WheelType();
                                ProtoReader.NoteObject(obj, reader);
                                wheelType = obj;
                            }

                            // Keeps the original dictionary reference so that the code below can
                            // tell whether a new dictionary had to be created.
                            var costPerCurrencyType = wheelType.SpinCostPerCurrencyType;
                            var spinCostPerCurrencyType = costPerCurrencyType;
                            if (costPerCurrencyType == null)
                                costPerCurrencyType =
                                    new Dictionary<int, int>();
                            var num = reader.FieldNumber;
                            // The current header is already field 53, so one entry is read before
                            // TryReadFieldHeader checks whether the next header is another 53. The
                            // loop stops at the first different field, which the outer loop then
                            // handles. For example, headers 53, 53, 50, 53 read two entries here,
                            // then ResetTime, then the last entry on a later pass into the same
                            // dictionary.
                            do
                            {
                                var dictionary = costPerCurrencyType;
                                var keyValuePair = new KeyValuePair<int, int>();
                                var key = keyValuePair;
                                // Each entry is a nested message decoded by the KeyValuePair
                                // overload of Read, starting from a default pair.
                                var token = ProtoReader.StartSubItem(reader);
                                var keyValue = Read(key, reader);
                                // Once the sub-item is closed, the entry is added through
                                // ICollection, which calls the dictionary's Add. A key repeated in
                                // the stream therefore throws ArgumentException instead of
                                // overwriting the earlier value.
                                ProtoReader.EndSubItem(token, reader);
                                ((ICollection<KeyValuePair<int, int>>) dictionary).Add(keyValue);
                            } while (reader.TryReadFieldHeader(num));

                            // When an existing dictionary was reused, entries were added in place
                            // and no assignment is needed. Only a dictionary created in this pass
                            // is stored back on the property.
                            var costPerCurrencyType1 =
                                spinCostPerCurrencyType == costPerCurrencyType ? null : costPerCurrencyType;
                            if (costPerCurrencyType1 != null)
                                wheelType.SpinCostPerCurrencyType = costPerCurrencyType1;
                        }
                    else
                    {
                        if (wheelType == null)
                        {
                            var obj = new WheelType();
                            ProtoReader.NoteObject(obj, reader);
                            wheelType = obj;
                        }

                        var int32 = reader.ReadInt32();
                        wheelType.NumberOfRewards = int32;
                    }
                else
                {
                    if (wheelType == null)
                    {
                        var obj = new WheelType();
                        ProtoReader.NoteObject(obj, reader);
                        
                        wheelType = obj;
                    }

                    var int32 = reader.ReadInt32();
                    wheelType.MaxSpinsPerReset = int32;
                }
            else
            {
                if (wheelType == null)
                {
                    var obj = new WheelType();
                    ProtoReader.NoteObject(obj, reader);
                    wheelType = obj;
                }

                var int32 = reader.ReadInt32();
                wheelType.ResetTime = int32;
            }
        if (wheelType == null)
        {
            var obj = new WheelType();
            ProtoReader.NoteObject(obj, reader);
           
            wheelType = obj;
        }

        return wheelType;
    }

    /// <summary>
    /// StatusPointsRequired is a long, so it goes out with WriteInt64 under field 50; zero is
    /// omitted.
    /// </summary>
    private static void Write(VIPType body, ProtoWriter writer)
    {
        if (body.GetType() != typeof(VIPType))
            TypeModel.ThrowUnexpectedSubtype(typeof(VIPType), body.GetType());
        var statusPointsRequired = body.StatusPointsRequired;
        if (statusPointsRequired == 0L)
            return;

        ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
        ProtoWriter.WriteInt64(statusPointsRequired, writer);
    }

    /// <summary>
    /// Field 50 is read with ReadInt64 to match the writer's WriteInt64; any other field is
    /// skipped.
    /// </summary>
    private static VIPType Read(VIPType vipType, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            if (reader.FieldNumber != 50)
            {
                if (vipType == null)
                {
                    var obj = new VIPType();
                    ProtoReader.NoteObject((object)obj, reader);
                    vipType = obj;
                }

                reader.SkipField();
            }
            else
            {
                if (vipType == null)
                {
                    var obj = new VIPType();
                    ProtoReader.NoteObject(obj, reader);
            
                    vipType = obj;
                }

                var int64 = reader.ReadInt64();
                vipType.StatusPointsRequired = int64;
            }
        if (vipType == null)
        {
            var obj = new VIPType();
            ProtoReader.NoteObject(obj, reader);
            
            vipType = obj;
        }

        return vipType;
    }

    /// <summary>
    /// NotificationType is written as 1 for Coin and 2 for Spin. Item is left off entirely, and any
    /// other value reaches ThrowEnumException. Message is written whenever it is non-null, so an
    /// empty string still produces field 51. Delay is written only when non-zero.
    /// </summary>
    private static void Write(PushNotificationType body, ProtoWriter writer)
    {
        if (body.GetType() != typeof(PushNotificationType))
            TypeModel.ThrowUnexpectedSubtype(typeof(PushNotificationType), body.GetType());
        var notificationType = body.NotificationType;
        if (notificationType != NotificationType.Item)
        {
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
            if (notificationType != NotificationType.Item)
                if (notificationType != NotificationType.Coin)
                    if (notificationType != NotificationType.Spin)
                        ProtoWriter.ThrowEnumException(writer, notificationType);
                    else
                        ProtoWriter.WriteInt32(2, writer);
                else
                    ProtoWriter.WriteInt32(1, writer);
            else
                ProtoWriter.WriteInt32(0, writer);
        }

        var message = body.Message;
        if (message != null)
        {
            ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
            ProtoWriter.WriteString(message, writer);
        }

        var delay = body.Delay;
        if (delay == 0)
            return;

        ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
        ProtoWriter.WriteInt32(delay, writer);
    }

    /// <summary>
    /// Field 50 maps 0, 1 and 2 back to Item, Coin and Spin and sends anything else to
    /// ThrowEnumException. Because Item is never written, an Item notification reads back as
    /// whatever value the instance already holds.
    /// </summary>
    private static PushNotificationType Read(PushNotificationType pushNotificationType, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            if (reader.FieldNumber != 50)
                if (reader.FieldNumber != 51)
                    if (reader.FieldNumber != 52)
                    {
                        if (pushNotificationType == null)
                        {
                            var obj = new PushNotificationType();
                            ProtoReader.NoteObject((object) obj, reader);
                            pushNotificationType = obj;
                        }

                        reader.SkipField();
                    }
                    else
                    {
                        if (pushNotificationType == null)
                        {
                            var obj = new PushNotificationType();
                            ProtoReader.NoteObject(obj, reader);
                
                            pushNotificationType = obj;
                        }

                        var int32 = reader.ReadInt32();
                        pushNotificationType.Delay = int32;
                    }
                else
                {
                    if (pushNotificationType == null)
                    {
                        var obj = new PushNotificationType();
                        ProtoReader.NoteObject(obj, reader);
                        pushNotificationType = obj;
                    }

                    // A null from ReadString leaves any existing Message in place rather than
                    // clearing it.
                    var str = reader.ReadString();
                    if (str != null)
                        pushNotificationType.Message = str;
                }
            else
            {
                if (pushNotificationType == null)
                {
                    var obj = new PushNotificationType();
                    ProtoReader.NoteObject((object)obj, reader);
                    pushNotificationType = obj;
                }

                NotificationType num;
                // The enum is decoded through an explicit switch rather than a cast, so only the
                // three listed wire values are accepted.
                var int32 = reader.ReadInt32();
                switch (int32)
                {
                    case 0:
                        num = NotificationType.Item;
                        break;
                    case 1:
                        num = NotificationType.Coin;
                        break;
                    case 2:
                        num = NotificationType.Spin;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(NotificationType), int32);
                        num = default(NotificationType);
                        break;
                }

                pushNotificationType.NotificationType = num;
            }
        if (pushNotificationType == null)
        {
            var obj = new PushNotificationType();
            ProtoReader.NoteObject(obj, reader);
            pushNotificationType = obj;
        }

        return pushNotificationType;
    }

    /// <summary>
    /// Only UIPrefabName is written, as field 51 and only when non-null; the message is empty
    /// otherwise.
    /// </summary>
    private static void Write(TrapType body, ProtoWriter writer)
    {
        if (body.GetType() != typeof(TrapType))
            TypeModel.ThrowUnexpectedSubtype(typeof(TrapType), body.GetType());
        var prefabName = body.UIPrefabName;
        if (prefabName == null)
            return;

        ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
        ProtoWriter.WriteString(prefabName, writer);
    }

    /// <summary>
    /// Field 51 fills UIPrefabName; any other field is skipped, including a field 50, which nothing
    /// here writes.
    /// </summary>
    private static TrapType Read(TrapType trapType, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            if (reader.FieldNumber != 51)
            {
                if (trapType == null)
                {
                    var obj = new TrapType();
                    ProtoReader.NoteObject((object)obj, reader);
                    trapType = obj;
                }

                reader.SkipField();
            }
            else
            {
                if (trapType == null)
                {
                    var obj = new TrapType();
                    ProtoReader.NoteObject(obj, reader);
                    trapType = obj;
                }

                // As with Message above, a null string does not overwrite a prefab name already
                // set on a passed-in instance.
                var str = reader.ReadString();
                if (str != null)
                    trapType.UIPrefabName = str;
            }
        if (trapType == null)
        {
            var obj = new TrapType();
            ProtoReader.NoteObject(obj, reader);
            
            trapType = obj;
        }

        return trapType;
    }

    /// <summary>
    /// Each element of the building-data list becomes a separate field-50 sub-message encoded by
    /// the matching Write overload, and a null list writes nothing. Here the element itself is
    /// passed to StartSubItem, whereas the wheel entries above pass null.
    /// </summary>
    private static void Write(BuildingInstance body, ProtoWriter writer)
    {
        if (body.GetType() != typeof(BuildingInstance))
            TypeModel.ThrowUnexpectedSubtype(typeof(BuildingInstance), body.GetType());
        var buildingData = body.FacebookBookBuildingData;
        if (buildingData == null)
            return;

        foreach (var body1 in buildingData)
        {
            ProtoWriter.WriteFieldHeader(50, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(body1, writer);
            Write(body1, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Decodes a BuildingInstance whose only known field, 50, is a repeated list of building-data
    /// sub-messages. It uses the same reuse-or-create pattern as the wheel's spin-cost dictionary.
    /// </summary>
    private static BuildingInstance Read(BuildingInstance buildingInstance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            if (reader.FieldNumber != 50)
            {
                if (buildingInstance == null)
                {
                    var obj = new BuildingInstance();
                    ProtoReader.NoteObject((object) obj, reader);
                    buildingInstance = obj;
                }

                reader.SkipField();
            }
            else
            {
                if (buildingInstance == null)
                {
                    var obj = new BuildingInstance();
                    ProtoReader.NoteObject(obj, reader);
                    buildingInstance = obj;
                }

                // Keeps the current list reference so that it can be compared after the loop to
                // decide whether the property needs assigning.
                var facebookBookBuildingData = buildingInstance.FacebookBookBuildingData;
                var bookBuildingData = facebookBookBuildingData;
                if (facebookBookBuildingData == null)
                    facebookBookBuildingData =
                        new List<FacebookBuildingData>();
                var num = reader.FieldNumber;
                // Reads one element for each consecutive field-50 header. Passing null to Read
                // makes each element a new object, and the list keeps the stream order, duplicates
                // included.
                do
                {
                    var buildingDataList = facebookBookBuildingData;
                    var token = ProtoReader.StartSubItem(reader);
                    var buildingData = Read((FacebookBuildingData) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    buildingDataList.Add(buildingData);
                } while (reader.TryReadFieldHeader(num));

                // A list that already existed has been appended to in place; only a newly created
                // list is assigned to the property. For example, two separate runs of field 50 end
                // up in one list, with the second run appended to the first.
                var facebookBookBuildingData1 =
                    bookBuildingData == facebookBookBuildingData ? null : facebookBookBuildingData;
                if (facebookBookBuildingData1 != null)
                    buildingInstance.FacebookBookBuildingData = facebookBookBuildingData1;
            }
        // An empty BuildingInstance message returns an instance whose list is left exactly as the
        // constructor made it.
        if (buildingInstance == null)
        {
            var obj = new BuildingInstance();
            ProtoReader.NoteObject(obj, reader);
            
            buildingInstance = obj;
        }

        return buildingInstance;
    }
}
