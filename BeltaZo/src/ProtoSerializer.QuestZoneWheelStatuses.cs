/*
 * Encodes and decodes the Slotscraft status entities in the protobuf wire format, through one
 * static Write and one static Read overload per type on ProtoSerializer. Each Write first rejects
 * derived instances, then emits fields in ascending number from 50. It skips scalars that hold
 * their default value but always writes DateTime fields. Each Read loops over field headers until
 * the reader reports none, creates its target lazily, merges the values it finds into that target
 * and skips any number it does not know. WheelStatus nests its reward entries through the
 * JackpotWheelRewardEntry overloads, each bracketed by sub-item tokens.
 */
#pragma warning disable 1591, 0612, 3021, 8981
using global::System;

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes only the body of a QuestStatus message; the caller owns the enclosing header or
    /// length prefix, as the WheelStatus writer shows for its nested entries.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.Slotscraft.QuestStatus obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The test compares the exact runtime type, so a derived instance goes to
        // ThrowUnexpectedSubtype instead of being written as a plain QuestStatus; every Write in
        // this class opens with the same test.
        if(((object)(obj)).GetType() != typeof(global::BeltaZo.Domain.Entities.Slotscraft.QuestStatus)) ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Slotscraft.QuestStatus), ((object)(obj)).GetType());
bool __schema_TimesCompleted = obj.TimesCompleted;
// False is the default and is omitted. A reader then leaves TimesCompleted at whatever its target
// already held. True encodes as 90 03 01: the tag 50<<3|0 = 400 becomes a two-byte varint,
// followed by the value 1.
if(__schema_TimesCompleted) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteBoolean(__schema_TimesCompleted, writer);
}
global::BeltaZo.Domain.Entities.Enums.QuestGroup __schema_QuestGroup = obj.QuestGroup;
// None maps to 0 and is skipped like any other default; only the other named groups reach the wire.
if(__schema_QuestGroup != default(global::BeltaZo.Domain.Entities.Enums.QuestGroup)) {
    // Example: Daily encodes as 98 03 08, which is the tag 51<<3|0 = 408 followed by the mapped
    // number 8.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.Variant, writer);
    switch(__schema_QuestGroup)
    {
    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.None: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.PersonalQuestGroup: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.WorldQuestGroup: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.RaidQuestGroup: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.LocationQuestGroup: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.Story: global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.NormalQuest: global::ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.Timed: global::ProtoBuf.ProtoWriter.WriteInt32((int)7, writer); break;
    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.Daily: global::ProtoBuf.ProtoWriter.WriteInt32((int)8, writer); break;
    case global::BeltaZo.Domain.Entities.Enums.QuestGroup.CompleteDaily: global::ProtoBuf.ProtoWriter.WriteInt32((int)9, writer); break;
    // An integer cast to QuestGroup that matches no named member lands here rather than having its
    // raw number written.
    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)__schema_QuestGroup); break;
    }
}
int __schema_LocationId = obj.LocationId;
// Negative ids still pass this test. As int32 varints they are sign-extended and take ten bytes
// each.
if(__schema_LocationId != default(int)) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(__schema_LocationId, writer);
}
bool __schema_IsActive = obj.IsActive;
if(__schema_IsActive) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteBoolean(__schema_IsActive, writer);
}
int __schema_ZoneId = obj.ZoneId;
// Example: ZoneId 7 encodes as B0 03 07, because the tag 54<<3|0 = 432 needs two varint bytes.
if(__schema_ZoneId != default(int)) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(__schema_ZoneId, writer);
}
    }

    /// <summary>
    /// The obj argument is either null or an existing instance to merge into. Only fields present
    /// on the wire are assigned, so a default that Write omitted never resets a value already held
    /// by a reused instance. Returns obj, or the instance created on the way.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.Slotscraft.QuestStatus Read(global::BeltaZo.Domain.Entities.Slotscraft.QuestStatus obj, global::ProtoBuf.ProtoReader reader)
    {
        // Declared outside the loop and reassigned on each field 51. If the number appears twice,
        // the last value wins.
        global::BeltaZo.Domain.Entities.Enums.QuestGroup __schema_QuestGroup = default(global::BeltaZo.Domain.Entities.Enums.QuestGroup);
        int field;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        // Fields may arrive in any order, and a repeated scalar number simply overwrites the
        // earlier value.
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 50: {
                // The instance is created by whichever field comes first, and NoteObject registers
                // it with the reader before any value is assigned. Every case repeats this step
                // because any of them may be the first.
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.QuestStatus(), reader);
                bool TimesCompleted = reader.ReadBoolean();
                obj.TimesCompleted = TimesCompleted;
                break;
            }
            case 51: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.QuestStatus(), reader);
                // The value is read as a plain int32 varint, matching the WriteInt32 calls on the
                // write side, and then mapped back by the switch below.
                int __schema_QuestGroup_raw = reader.ReadInt32();
                // Mirrors the write mapping: wire 0 to 9 back to the named groups; any other
                // number throws instead of producing an undefined enum value.
                switch (__schema_QuestGroup_raw)
                {
                    case 0: __schema_QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.None; break;
                    case 1: __schema_QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.PersonalQuestGroup; break;
                    case 2: __schema_QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.WorldQuestGroup; break;
                    case 3: __schema_QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.RaidQuestGroup; break;
                    case 4: __schema_QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.LocationQuestGroup; break;
                    case 5: __schema_QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.Story; break;
                    case 6: __schema_QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.NormalQuest; break;
                    case 7: __schema_QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.Timed; break;
                    case 8: __schema_QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.Daily; break;
                    case 9: __schema_QuestGroup = global::BeltaZo.Domain.Entities.Enums.QuestGroup.CompleteDaily; break;
                    default: reader.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.QuestGroup), __schema_QuestGroup_raw); break;
                }
                // Assigning through a local keeps the property set after the mapping switch has
                // finished.
                var val = __schema_QuestGroup;
                obj.QuestGroup = val;
                break;
            }
            case 52: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.QuestStatus(), reader);
                int LocationId = reader.ReadInt32();
                obj.LocationId = LocationId;
                break;
            }
            case 53: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.QuestStatus(), reader);
                bool IsActive = reader.ReadBoolean();
                obj.IsActive = IsActive;
                break;
            }
            case 54: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.QuestStatus(), reader);
                int ZoneId = reader.ReadInt32();
                obj.ZoneId = ZoneId;
                break;
            }
            default:
                // Unknown numbers are skipped using their wire type, so messages that carry extra
                // fields still parse. The instance is still created here, so a message made only
                // of unknown fields yields an object rather than null.
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.QuestStatus(), reader);
                reader.SkipField();
                break;
        }
        // Covers input with no headers at all. An empty message therefore returns a fresh default
        // QuestStatus rather than null.
        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.QuestStatus(), reader);
        return obj;
    }

    /// <summary>
    /// Emits no fields after the type test, so a RecipeStatus always encodes as an empty body.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.Slotscraft.RecipeStatus obj, global::ProtoBuf.ProtoWriter writer)
    {
        if(((object)(obj)).GetType() != typeof(global::BeltaZo.Domain.Entities.Slotscraft.RecipeStatus)) ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Slotscraft.RecipeStatus), ((object)(obj)).GetType());
    }

    /// <summary>
    /// Every field is skipped. The result is always the passed instance unchanged, or a new default
    /// one.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.Slotscraft.RecipeStatus Read(global::BeltaZo.Domain.Entities.Slotscraft.RecipeStatus obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            default:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.RecipeStatus(), reader);
                reader.SkipField();
                break;
        }
        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.RecipeStatus(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the body of a ZoneStatus in field order 50 to 58. Heroes is written as repeated
    /// entries and LastHealthUpdate is written unconditionally.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus obj, global::ProtoBuf.ProtoWriter writer)
    {
        if(((object)(obj)).GetType() != typeof(global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus)) ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus), ((object)(obj)).GetType());
bool __schema_Active = obj.Active;
if(__schema_Active) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteBoolean(__schema_Active, writer);
}
global::BeltaZo.Domain.Entities.Enums.ZonePurpose __schema_ZonePurpose = obj.ZonePurpose;
// Uses the same scheme as QuestGroup. For example, Farming encodes as 98 03 02.
if(__schema_ZonePurpose != default(global::BeltaZo.Domain.Entities.Enums.ZonePurpose)) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.Variant, writer);
    switch(__schema_ZonePurpose)
    {
    case global::BeltaZo.Domain.Entities.Enums.ZonePurpose.None: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
    case global::BeltaZo.Domain.Entities.Enums.ZonePurpose.Questing: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
    case global::BeltaZo.Domain.Entities.Enums.ZonePurpose.Farming: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)__schema_ZonePurpose); break;
    }
}
{
    // Each hero id gets its own header, in unpacked form. A null list and an empty list both write
    // nothing, so a reader cannot tell them apart. The list [3, 5] encodes as A0 03 03 A0 03 05,
    // using the tag 52<<3|0 = 416.
    var val = obj.Heroes;
    if(val is not null)
    {
        var arr = val;
        foreach(var __schema_Heroes in arr)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__schema_Heroes, writer);
        }
    }
}
long __schema_CurrentHealth = obj.CurrentHealth;
// Zero is skipped. Other values, negative ones included, go out as int64 varints, so a negative
// health takes ten bytes.
if(__schema_CurrentHealth != default(long)) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(__schema_CurrentHealth, writer);
}
long __schema_MaxHealth = obj.MaxHealth;
if(__schema_MaxHealth != default(long)) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(__schema_MaxHealth, writer);
}
int __schema_CurrentLocationId = obj.CurrentLocationId;
if(__schema_CurrentLocationId != default(int)) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(__schema_CurrentLocationId, writer);
}
System.DateTime __schema_LastHealthUpdate = obj.LastHealthUpdate;
// There is no default test here, so even a default DateTime is written. BclHelpers stores it as a
// nested length-delimited value, which is why the header carries the String wire type: the tag is
// 56<<3|2 = 450.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.BclHelpers.WriteDateTime(__schema_LastHealthUpdate, writer);
int __schema_HealthTickInterval = obj.HealthTickInterval;
if(__schema_HealthTickInterval != default(int)) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(__schema_HealthTickInterval, writer);
}
float __schema_HealthTickPercent = obj.HealthTickPercent;
// A negative zero compares equal to default(float) and is dropped, so it reads back as 0, while
// NaN compares unequal and is written. Example: 0.5f encodes as D5 03 00 00 00 3F, the tag 58<<3|5
// = 469 followed by four little-endian bytes.
if(__schema_HealthTickPercent != default(float)) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.Fixed32, writer);
    global::ProtoBuf.ProtoWriter.WriteSingle(__schema_HealthTickPercent, writer);
}
    }

    /// <summary>
    /// Decodes into the passed ZoneStatus or a new one. Field 52 is accumulated into a list, while
    /// every other field is a last-value-wins assignment.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus Read(global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus obj, global::ProtoBuf.ProtoReader reader)
    {
        global::BeltaZo.Domain.Entities.Enums.ZonePurpose __schema_ZonePurpose = default(global::BeltaZo.Domain.Entities.Enums.ZonePurpose);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 50: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus(), reader);
                bool Active = reader.ReadBoolean();
                obj.Active = Active;
                break;
            }
            case 51: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus(), reader);
                int __schema_ZonePurpose_raw = reader.ReadInt32();
                switch (__schema_ZonePurpose_raw)
                {
                    case 0: __schema_ZonePurpose = global::BeltaZo.Domain.Entities.Enums.ZonePurpose.None; break;
                    case 1: __schema_ZonePurpose = global::BeltaZo.Domain.Entities.Enums.ZonePurpose.Questing; break;
                    case 2: __schema_ZonePurpose = global::BeltaZo.Domain.Entities.Enums.ZonePurpose.Farming; break;
                    default: reader.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.ZonePurpose), __schema_ZonePurpose_raw); break;
                }
                var val = __schema_ZonePurpose;
                obj.ZonePurpose = val;
                break;
            }
            case 52: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus(), reader);
                // New ids are appended to any list the target already holds. Reading into an
                // instance that already has heroes therefore extends that list rather than
                // replacing it.
                var oldVal = obj.Heroes;
                int __schema_Heroes;
                var newVal = oldVal ?? new System.Collections.Generic.List<int>();
                // Both encodings are accepted: the unpacked form, one Variant per element as Write
                // produces it, and the packed form, one length-delimited block.
                if (reader.WireType != ProtoBuf.WireType.String)
                {
                    int read_items = field;
                    // The header already consumed by the outer loop covers the first element.
                    // TryReadFieldHeader continues only while the next header is field 52 again;
                    // any other header is left for the outer loop. A0 03 03 A0 03 05 becomes [3,
                    // 5] in a single pass.
                    do
                    {
                         __schema_Heroes = reader.ReadInt32();
                        newVal.Add(__schema_Heroes);
                    }
                    while (reader.TryReadFieldHeader(read_items));
                }
                else
                {
                    // Packed example: A2 03 02 03 05 is the tag 418, a length of 2, then the
                    // varints 3 and 5. HasSubValue keeps looping until those two bytes are used
                    // up.
                    var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                    {
                        __schema_Heroes = reader.ReadInt32();
                        newVal.Add(__schema_Heroes);
                    }
                    ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                }
                // The property is set only when a new list was created. An existing list has
                // already been changed in place.
                if (!ReferenceEquals(oldVal, newVal))
                {
                    obj.Heroes = newVal;
                }
                break;
            }
            case 53: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus(), reader);
                long CurrentHealth = reader.ReadInt64();
                obj.CurrentHealth = CurrentHealth;
                break;
            }
            case 54: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus(), reader);
                long MaxHealth = reader.ReadInt64();
                obj.MaxHealth = MaxHealth;
                break;
            }
            case 55: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus(), reader);
                int CurrentLocationId = reader.ReadInt32();
                obj.CurrentLocationId = CurrentLocationId;
                break;
            }
            case 56: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus(), reader);
                // Reads the nested form that BclHelpers.WriteDateTime produced on the write side.
                System.DateTime LastHealthUpdate = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
                obj.LastHealthUpdate = LastHealthUpdate;
                break;
            }
            case 57: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus(), reader);
                int HealthTickInterval = reader.ReadInt32();
                obj.HealthTickInterval = HealthTickInterval;
                break;
            }
            case 58: {
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus(), reader);
                // Reads the four little-endian bytes written under the Fixed32 wire type.
                float HealthTickPercent = reader.ReadSingle();
                obj.HealthTickPercent = HealthTickPercent;
                break;
            }
            default:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus(), reader);
                reader.SkipField();
                break;
        }
        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneStatus(), reader);
        return obj;
    }

    /// <summary>
    /// Writes nothing beyond the type test, so a SpawnStatus encodes as an empty body.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.Slotscraft.SpawnStatus obj, global::ProtoBuf.ProtoWriter writer)
    {
        if(((object)(obj)).GetType() != typeof(global::BeltaZo.Domain.Entities.Slotscraft.SpawnStatus)) ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Slotscraft.SpawnStatus), ((object)(obj)).GetType());
    }

    /// <summary>
    /// Skips every field, so decoding yields the passed instance untouched or a new default
    /// SpawnStatus.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.Slotscraft.SpawnStatus Read(global::BeltaZo.Domain.Entities.Slotscraft.SpawnStatus obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            default:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.SpawnStatus(), reader);
                reader.SkipField();
                break;
        }
        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.SpawnStatus(), reader);
        return obj;
    }

    /// <summary>
    /// Writes nothing beyond the type test, so a DamageUpgradeStatus encodes as an empty body.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeStatus obj, global::ProtoBuf.ProtoWriter writer)
    {
        if(((object)(obj)).GetType() != typeof(global::BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeStatus)) ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeStatus), ((object)(obj)).GetType());
    }

    /// <summary>
    /// Skips every field, returning the passed instance untouched or a new default
    /// DamageUpgradeStatus.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeStatus Read(global::BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeStatus obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            default:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeStatus(), reader);
                reader.SkipField();
                break;
        }
        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeStatus(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LastResetTime unconditionally, TimesSpun when it is nonzero, and one nested message
    /// per entry in CurrentRewards.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.Slotscraft.WheelStatus obj, global::ProtoBuf.ProtoWriter writer)
    {
        if(((object)(obj)).GetType() != typeof(global::BeltaZo.Domain.Entities.Slotscraft.WheelStatus)) ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Slotscraft.WheelStatus), ((object)(obj)).GetType());
System.DateTime __schema_LastResetTime = obj.LastResetTime;
// There is no default test, so the reset time is always present on the wire under the tag 50<<3|2
// = 402.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.BclHelpers.WriteDateTime(__schema_LastResetTime, writer);
int __schema_TimesSpun = obj.TimesSpun;
if(__schema_TimesSpun != default(int)) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(__schema_TimesSpun, writer);
}
{
    // Each reward is written as its own length-delimited field 52 (tag A2 03). StartSubItem and
    // EndSubItem bracket the nested Write so that the length prefix covers exactly that entry's
    // bytes. A null list writes nothing.
    var val = obj.CurrentRewards;
    if(val is not null)
    {
        var arr = val;
        foreach(var __schema_CurrentRewards in arr)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken __value_token = global::ProtoBuf.ProtoWriter.StartSubItem(__schema_CurrentRewards, writer);
            Write(__schema_CurrentRewards, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(__value_token, writer);
        }
    }
}
    }

    /// <summary>
    /// Decodes into the passed WheelStatus or a new one. Reward entries are appended to the
    /// existing CurrentRewards list when one is present.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.Slotscraft.WheelStatus Read(global::BeltaZo.Domain.Entities.Slotscraft.WheelStatus obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 50:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.WheelStatus(), reader);
                DateTime LastResetTime = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
                obj.LastResetTime = LastResetTime;
                break;
            case 51:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.WheelStatus(), reader);
                int TimesSpun = reader.ReadInt32();
                obj.TimesSpun = TimesSpun;
                break;
            case 52:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.WheelStatus(), reader);
                // New entries are appended to the current list, so rewards already held by a
                // reused instance stay in front of the decoded ones.
                var oldVal = obj.CurrentRewards;
                BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry __schema_CurrentRewards;
                var newVal = oldVal ?? new System.Collections.Generic.List<BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry>();
                { 
                     int read_items = field;
                    // Nested messages cannot be packed, so only the repeated form is handled. The
                    // loop reads one sub-item per consecutive field 52 header.
                    do
                    {
                        var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                         // The typed null selects the JackpotWheelRewardEntry overload of Read and
                         // makes it build a fresh entry for each element.
                         __schema_CurrentRewards =  Read((global::BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        newVal.Add(__schema_CurrentRewards);
                    }
                    while (reader.TryReadFieldHeader(read_items));
                }
                // The property is set only when the list was newly created. An existing list has
                // already been extended in place.
                if (!ReferenceEquals(oldVal, newVal))
                {
                    obj.CurrentRewards = newVal;
                }
                break;
            default:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.WheelStatus(), reader);
                reader.SkipField();
                break;
        }
        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.WheelStatus(), reader);
        return obj;
    }

    /// <summary>
    /// StatusPoints is the only field. It is written when nonzero; for example, 300 encodes as 90
    /// 03 AC 02.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.Slotscraft.VIPStatus obj, global::ProtoBuf.ProtoWriter writer)
    {
        if(((object)(obj)).GetType() != typeof(global::BeltaZo.Domain.Entities.Slotscraft.VIPStatus)) ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Slotscraft.VIPStatus), ((object)(obj)).GetType());
long __schema_StatusPoints = obj.StatusPoints;
if(__schema_StatusPoints != default(long)) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(__schema_StatusPoints, writer);
}
    }

    /// <summary>
    /// Field 50 overwrites StatusPoints each time it appears. Because Write never emits zero, a
    /// reused instance keeps its old points when the sender had zero.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.Slotscraft.VIPStatus Read(global::BeltaZo.Domain.Entities.Slotscraft.VIPStatus obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 50:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.VIPStatus(), reader);
                long StatusPoints = reader.ReadInt64();
                obj.StatusPoints = StatusPoints;
                break;
            default:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.VIPStatus(), reader);
                reader.SkipField();
                break;
        }
        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.VIPStatus(), reader);
        return obj;
    }

    /// <summary>
    /// TriggerTime is always written, even at its default value. IsScheduled is written only when
    /// it is true.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus obj, global::ProtoBuf.ProtoWriter writer)
    {
        if(((object)(obj)).GetType() != typeof(global::BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus)) ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus), ((object)(obj)).GetType());
// Uses the length-delimited DateTime form, with the header tag 50<<3|2 = 402.
System.DateTime __schema_TriggerTime = obj.TriggerTime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.BclHelpers.WriteDateTime(__schema_TriggerTime, writer);
bool __schema_IsScheduled = obj.IsScheduled;
if(__schema_IsScheduled) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteBoolean(__schema_IsScheduled, writer);
}
    }

    /// <summary>
    /// Decoding false for IsScheduled is impossible because Write omits it. A reused instance that
    /// is already scheduled therefore stays scheduled after reading such a message.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus Read(global::BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 50:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus(), reader);
                DateTime TriggerTime = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
                obj.TriggerTime = TriggerTime;
                break;
            case 51:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus(), reader);
                bool IsScheduled = reader.ReadBoolean();
                obj.IsScheduled = IsScheduled;
                break;
            default:
                if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus(), reader);
                reader.SkipField();
                break;
        }
        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus(), reader);
        return obj;
    }
}
