/*
 * Converts five game-data entity types to and from the protobuf wire format, as partial members of
 * a protobuf-net TypeModel. Each Write overload first rejects any runtime subtype, then emits
 * every property whose value differs from its type's default, tagging it with a fixed field number
 * and wire type. Each Read overload loops over incoming field headers, creates and registers the
 * instance when the first field arrives, assigns the matching property and skips numbers it does
 * not know. QuestType's prerequisite list is the one nested structure; its items travel as
 * sub-messages handled by the IChildGameItem overloads of Write and Read. If a Write and its Read
 * disagree on a number, the value falls into the default branch and is skipped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Slotscraft;
public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Writes a MonsterType as a flat list of fields numbered 101 to 113, leaving out 104 and 105.
    /// A property equal to its default (0, false or null) emits nothing at all, so an all-default
    /// instance produces zero bytes, and a reader cannot tell an explicit zero from an absent
    /// field.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.MonsterType value, ProtoWriter dest)
    {
        // This is an exact type match, not assignability: an instance of a class derived from
        // MonsterType reaches ThrowUnexpectedSubtype instead of being written with only the base
        // fields. A null value fails earlier, on the GetType call.
        if(value.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.MonsterType))
        ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.MonsterType), value.GetType());
        {
            // Each property sits in its own block, so every block can reuse the local name val
            // with a different type.
            global::System.Int32 val = value.InstantLootMultiplier;
            // Because a default value is skipped here, an absent 101 on read leaves
            // InstantLootMultiplier at whatever the target instance already holds.
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(101, WireType.Variant, dest);
                // WriteInt32 encodes as a varint. Small positive values take one or two bytes,
                // while a negative value is sign-extended and always takes ten bytes.
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = value.DelayedLootTableId;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(102, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = value.SlotsDatabaseId;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(103, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = value.RequiredSpawnMinLevel;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(106, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // RewardType goes out as its raw underlying integer, with no check that it names a
            // defined member; any int cast to the enum is written as is.
            global::BeltaZo.Domain.Entities.Enums.RewardType val = value.RequiredSpawnEntityType;
            if (val != default(global::BeltaZo.Domain.Entities.Enums.RewardType))
            {
                ProtoWriter.WriteFieldHeader(107, WireType.Variant, dest);
                ProtoWriter.WriteInt32((int)val, dest);
            }
        }
        {
            global::System.Int32 val = value.RequiredSpawnEntityItemId;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(108, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = value.RequiredSpawnMaxLevel;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(109, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = value.SpawnCooldown;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(110, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // A bool reaching this point is always true, so it goes out as a varint of 1.
            global::System.Boolean val = value.SkipChest;
            if (val != default(global::System.Boolean))
            {
                ProtoWriter.WriteFieldHeader(111, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            // For strings the default is null, so only a null description is skipped; any other
            // string is written length-delimited under WireType.String.
            global::System.String val = value.DefeatDescription;
            if (val != default(global::System.String))
            {
                ProtoWriter.WriteFieldHeader(112, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        {
            global::System.Int32 val = value.BattleConversationId;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(113, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
    }
    /// <summary>
    /// Reads a MonsterType message until ReadFieldHeader returns 0, which marks the end of the
    /// current message or sub-item. The caller may pass an existing instance to fill, or null to
    /// have one created. Fields absent from the input leave the instance's properties untouched.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.MonsterType Read(BeltaZo.Domain.Entities.Slotscraft.MonsterType value, ProtoReader source)
    {
        int field;
        // Fields are accepted in any order, and a repeated number overwrites the earlier value, so
        // the last occurrence wins. For example, 110=5 followed by 110=9 leaves SpawnCooldown at
        // 9.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 101:
                    // Creation waits for the first field and is repeated in every case, so
                    // whichever number arrives first builds the instance. NoteObject registers it
                    // with the reader right away, before any property is set.
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
                    value.InstantLootMultiplier = source.ReadInt32();
                    break;
                case 102:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
                    value.DelayedLootTableId = source.ReadInt32();
                    break;
                case 103:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
                    value.SlotsDatabaseId = source.ReadInt32();
                    break;
                case 106:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
                    value.RequiredSpawnMinLevel = source.ReadInt32();
                    break;
                case 107:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
                    // The incoming int is cast straight to RewardType, so a value with no matching
                    // member, say 42, is stored as (RewardType)42 rather than rejected, the same
                    // as on the write side.
                    value.RequiredSpawnEntityType = (global::BeltaZo.Domain.Entities.Enums.RewardType)source.ReadInt32();
                    break;
                case 108:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
                    value.RequiredSpawnEntityItemId = source.ReadInt32();
                    break;
                case 109:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
                    value.RequiredSpawnMaxLevel = source.ReadInt32();
                    break;
                case 110:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
                    value.SpawnCooldown = source.ReadInt32();
                    break;
                case 111:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
                    value.SkipChest = source.ReadBoolean();
                    break;
                case 112:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
                    global::System.String tmp112 = source.ReadString();
                    // The null check means a null result from ReadString never overwrites a
                    // description already on the instance.
                    if(tmp112 != null) value.DefeatDescription = tmp112;
                    break;
                case 113:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
                    value.BattleConversationId = source.ReadInt32();
                    break;
                // Unknown numbers, including 104, 105 and anything outside 101 to 113, are
                // consumed by SkipField so the reader stays aligned on the next header. An unknown
                // field still creates the instance.
                default:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        }
        // Value is still null here only when the message had no fields at all, as with an
        // all-default instance written above. The caller then gets a fresh MonsterType rather than
        // null.
        if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.MonsterType(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a QuestType using field numbers 51 to 61, with 54 unused. Scalars follow the same
    /// default-skipping rule as MonsterType; QuestGroup is mapped through an explicit table, and
    /// Prereqs is written as a repeated sub-message field.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.QuestType value, ProtoWriter dest)
    {
        if(value.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.QuestType))
        ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.QuestType), value.GetType());
        {
            global::System.Int32 val = value.BaseRewardMultiplier;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = value.ExtraRewardSpawnTableId;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(52, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Boolean val = value.AlwaysAvailable;
            if (val != default(global::System.Boolean))
            {
                ProtoWriter.WriteFieldHeader(53, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            global::BeltaZo.Domain.Entities.Enums.QuestGroup val = value.QuestGroup;
            // If General is the enum's default value, it is filtered out here and never written,
            // so its case below is reached only when some other member is the default.
            if (val != default(global::BeltaZo.Domain.Entities.Enums.QuestGroup))
            {
                ProtoWriter.WriteFieldHeader(55, WireType.Variant, dest);
                // The wire number comes from this table, not from the enum's own integer values,
                // so renumbering QuestGroup members does not change the bytes; for example, Daily
                // is always sent as 8. The matching table in Read must stay identical.
                switch (val)
                {
                    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.General:
                        ProtoWriter.WriteInt32((int)0, dest);
                        break;
                    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.Active:
                        ProtoWriter.WriteInt32((int)1, dest);
                        break;
                    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.Layla:
                        ProtoWriter.WriteInt32((int)2, dest);
                        break;
                    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.Lucky:
                        ProtoWriter.WriteInt32((int)3, dest);
                        break;
                    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.Main:
                        ProtoWriter.WriteInt32((int)4, dest);
                        break;
                    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.Story:
                        ProtoWriter.WriteInt32((int)5, dest);
                        break;
                    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.NormalQuest:
                        ProtoWriter.WriteInt32((int)6, dest);
                        break;
                    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.Timed:
                        ProtoWriter.WriteInt32((int)7, dest);
                        break;
                    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.Daily:
                        ProtoWriter.WriteInt32((int)8, dest);
                        break;
                    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.CompleteDaily:
                        ProtoWriter.WriteInt32((int)9, dest);
                        break;
                    default:
                        // Any value that is not one of the ten listed members, such as an
                        // out-of-range cast, raises an enum exception instead of being written.
                        ProtoWriter.ThrowEnumException(dest, val);
                        break;
                }
            }
        }
        {
            global::System.Int32 val = value.Timer;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(56, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Boolean val = value.RequiresTurnIn;
            if (val != default(global::System.Boolean))
            {
                ProtoWriter.WriteFieldHeader(57, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            global::System.Collections.Generic.List<BeltaZo.Domain.Entities.Slotscraft.QuestPrereq> val = value.Prereqs;
            // A null list and an empty list both write nothing, so a reader cannot tell them
            // apart.
            if (val != null)
                foreach (var item in val)
                {
                    // Each element gets its own field-58 header, so three prerequisites produce
                    // three separate length-delimited entries rather than one packed block.
                    ProtoWriter.WriteFieldHeader(58, WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the item's bytes so the length prefix
                    // covers exactly what the nested Write emitted. The token returned here must
                    // be passed back to EndSubItem for this same item.
                    var tok = ProtoWriter.StartSubItem(item, dest);
                    // The cast to IChildGameItem selects that overload of Write, which emits the
                    // item's own fields.
                    Write((BeltaZo.Domain.Entities.Slotscraft.IChildGameItem)item, dest);
                    ProtoWriter.EndSubItem(tok, dest);
                }
        }
        {
            global::System.Boolean val = value.InstanceReset;
            if (val != default(global::System.Boolean))
            {
                ProtoWriter.WriteFieldHeader(59, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            global::System.Boolean val = value.InstanceOnly;
            if (val != default(global::System.Boolean))
            {
                ProtoWriter.WriteFieldHeader(60, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            global::System.Int32 val = value.ZoneId;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(61, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
    }
    /// <summary>
    /// Reads a QuestType with the same loop and lazy creation as the MonsterType reader; the
    /// QuestGroup enum and the Prereqs list need extra handling.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.QuestType Read(BeltaZo.Domain.Entities.Slotscraft.QuestType value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 51:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.QuestType(); ProtoReader.NoteObject(value, source); }
                    value.BaseRewardMultiplier = source.ReadInt32();
                    break;
                case 52:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.QuestType(); ProtoReader.NoteObject(value, source); }
                    value.ExtraRewardSpawnTableId = source.ReadInt32();
                    break;
                case 53:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.QuestType(); ProtoReader.NoteObject(value, source); }
                    value.AlwaysAvailable = source.ReadBoolean();
                    break;
                case 55:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.QuestType(); ProtoReader.NoteObject(value, source); }
                    int tmp55 = source.ReadInt32();
                    // This is the inverse of the Write table: wire numbers 0 to 9 map back to the
                    // same ten members. Any other number throws via ThrowEnumException rather than
                    // storing an unnamed enum value.
                    switch (tmp55)
                    {
                        case 0: 
                            value.QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.General;
                            break;
                        case 1: 
                            value.QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.Active;
                            break;
                        case 2: 
                            value.QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.Layla;
                            break;
                        case 3: 
                            value.QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.Lucky;
                            break;
                        case 4: 
                            value.QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.Main;
                            break;
                        case 5: 
                            value.QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.Story;
                            break;
                        case 6: 
                            value.QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.NormalQuest;
                            break;
                        case 7: 
                            value.QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.Timed;
                            break;
                        case 8: 
                            value.QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.Daily;
                            break;
                        case 9: 
                            value.QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.CompleteDaily;
                            break;
                        default:
                            source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.QuestGroup), tmp55);
                            break;
                    }
                    break;
                case 56:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.QuestType(); ProtoReader.NoteObject(value, source); }
                    value.Timer = source.ReadInt32();
                    break;
                case 57:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.QuestType(); ProtoReader.NoteObject(value, source); }
                    value.RequiresTurnIn = source.ReadBoolean();
                    break;
                case 58:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.QuestType(); ProtoReader.NoteObject(value, source); }
                    // An existing Prereqs list is kept and appended to, not replaced, so reading
                    // into a QuestType that already has prerequisites adds the incoming ones after
                    // them.
                    var tmp58 = value.Prereqs;
                    bool creating = tmp58 == null;
                    if(tmp58 == null) tmp58 = new global::System.Collections.Generic.List<BeltaZo.Domain.Entities.Slotscraft.QuestPrereq>();
                    // This sets field to the number of the header just read, 58, so
                    // TryReadFieldHeader below matches only further 58 entries.
                    field = source.FieldNumber;
                    // The do-while consumes a run of back-to-back 58 entries in one pass. If
                    // another field appears between two 58 entries, the later ones come back
                    // through this case and, because Prereqs is now set, are appended to the same
                    // list.
                    do
                    {
                        // StartSubItem reads the length prefix and limits reading to it, so the
                        // nested Read sees end-of-message at the item's boundary instead of
                        // running into QuestType's next field.
                        var tok = ProtoReader.StartSubItem(source);
                        // Passing null makes the IChildGameItem reader create the item. The result
                        // is cast to QuestPrereq, which throws InvalidCastException if that reader
                        // returns a different IChildGameItem type.
                        var item = (BeltaZo.Domain.Entities.Slotscraft.QuestPrereq)Read((BeltaZo.Domain.Entities.Slotscraft.IChildGameItem)null, source);
                        ProtoReader.EndSubItem(tok, source);
                        tmp58.Add(item);
                    } while (source.TryReadFieldHeader(field));
                    // Only a newly created list needs assigning back; an existing list was filled
                    // in place.
                    if (creating) value.Prereqs = tmp58;
                    break;
                case 59:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.QuestType(); ProtoReader.NoteObject(value, source); }
                    value.InstanceReset = source.ReadBoolean();
                    break;
                case 60:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.QuestType(); ProtoReader.NoteObject(value, source); }
                    value.InstanceOnly = source.ReadBoolean();
                    break;
                case 61:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.QuestType(); ProtoReader.NoteObject(value, source); }
                    value.ZoneId = source.ReadInt32();
                    break;
                default:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.QuestType(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        }
        if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.QuestType(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a RecipeType using numbers 50 to 56, with 54 unused. All six properties are scalars
    /// under the default-skipping rule, and OutputType is sent unchecked as a raw integer.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.RecipeType value, ProtoWriter dest)
    {
        if(value.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.RecipeType))
        ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.RecipeType), value.GetType());
        {
            global::BeltaZo.Domain.Entities.Enums.RewardType val = value.OutputType;
            if (val != default(global::BeltaZo.Domain.Entities.Enums.RewardType))
            {
                ProtoWriter.WriteFieldHeader(50, WireType.Variant, dest);
                ProtoWriter.WriteInt32((int)val, dest);
            }
        }
        {
            global::System.Int32 val = value.OutputQuantity;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = value.OutputItemId;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(52, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = value.BuildingRank;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(53, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = value.CraftTime;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(55, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = value.InstantLootMultiplier;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(56, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
    }
    /// <summary>
    /// Reads RecipeType fields 50 to 56 into a new or passed-in instance; numbers such as 54 fall
    /// through to SkipField.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.RecipeType Read(BeltaZo.Domain.Entities.Slotscraft.RecipeType value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 50:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.RecipeType(); ProtoReader.NoteObject(value, source); }
                    // There is no range check on this cast, so any integer becomes an OutputType
                    // value.
                    value.OutputType = (global::BeltaZo.Domain.Entities.Enums.RewardType)source.ReadInt32();
                    break;
                case 51:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.RecipeType(); ProtoReader.NoteObject(value, source); }
                    value.OutputQuantity = source.ReadInt32();
                    break;
                case 52:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.RecipeType(); ProtoReader.NoteObject(value, source); }
                    value.OutputItemId = source.ReadInt32();
                    break;
                case 53:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.RecipeType(); ProtoReader.NoteObject(value, source); }
                    value.BuildingRank = source.ReadInt32();
                    break;
                case 55:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.RecipeType(); ProtoReader.NoteObject(value, source); }
                    value.CraftTime = source.ReadInt32();
                    break;
                case 56:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.RecipeType(); ProtoReader.NoteObject(value, source); }
                    value.InstantLootMultiplier = source.ReadInt32();
                    break;
                default:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.RecipeType(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        }
        if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.RecipeType(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Nothing is written after the subtype check, so every SpawnTable becomes an empty message.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.SpawnTable value, ProtoWriter dest)
    {
        if(value.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.SpawnTable))
        ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.SpawnTable), value.GetType());
    }
    /// <summary>
    /// Every field is skipped, so whatever the input holds, the result is a SpawnTable in its
    /// constructed state, or the passed-in instance unchanged.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.SpawnTable Read(BeltaZo.Domain.Entities.Slotscraft.SpawnTable value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.SpawnTable(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        }
        if(value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.SpawnTable(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a ZoneType using numbers 50 to 55. ZonePurpose goes through an explicit table like
    /// QuestGroup, while CostEntityType is sent unchecked as a raw RewardType integer.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.ZoneType value, ProtoWriter dest)
    {
        if(value.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.ZoneType))
        ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.ZoneType), value.GetType());
        {
            global::System.Int32 val = value.LobbyItemGroupId;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(50, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::BeltaZo.Domain.Entities.Enums.ZonePurpose val = value.ZonePurpose;
            if (val != default(global::BeltaZo.Domain.Entities.Enums.ZonePurpose))
            {
                ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
                // Wire numbers are fixed per member: Lobby 0, Instance 1, DailyInstance 2; any
                // other value throws.
                switch (val)
                {
                    case global::BeltaZo.Domain.Entities.Enums.ZonePurpose.Lobby:
                        // Member Lobby maps to 0. If it is also the enum's default, it is skipped
                        // by the check above and never reaches this branch.
                        ProtoWriter.WriteInt32((int)0, dest);
                        break;
                    case global::BeltaZo.Domain.Entities.Enums.ZonePurpose.Instance:
                        ProtoWriter.WriteInt32((int)1, dest);
                        break;
                    case global::BeltaZo.Domain.Entities.Enums.ZonePurpose.DailyInstance:
                        ProtoWriter.WriteInt32((int)2, dest);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(dest, val);
                        break;
                }
            }
        }
        {
            // As with RecipeType.OutputType, this cast writes undefined RewardType values without
            // complaint.
            global::BeltaZo.Domain.Entities.Enums.RewardType val = value.CostEntityType;
            if (val != default(global::BeltaZo.Domain.Entities.Enums.RewardType))
            {
                ProtoWriter.WriteFieldHeader(52, WireType.Variant, dest);
                ProtoWriter.WriteInt32((int)val, dest);
            }
        }
        {
            global::System.Int32 val = value.CostItemId;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(53, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = value.CostAmount;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(54, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // CompleteTimer is the last field, 55; a zero timer is omitted like every other
            // default scalar.
            global::System.Int32 val = value.CompleteTimer;
            if (val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(55, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
    }
}
