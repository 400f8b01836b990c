/*
 * Converts a set of enums and one key/value pair between in-memory values and protobuf-net wire
 * data, as part of the partial ProtoSerializer type model. Each enum Write emits its own field 1
 * header with wire type Variant and then the member's numeric value, while each enum Read reads
 * only the varint value, so the caller must already have consumed the header. Every Write and Read
 * accepts an explicit list of numbers and throws for anything else, so a writer and its reader
 * must list the same range or data written by one fails in the other. The
 * KeyValuePair<ZoneIdentity, int> pair stores its key as a nested length-delimited field 1 and its
 * int as a varint field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using CalvaDex.Shared.Infrastructure;
using BeltaZo.Domain.Entities;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Slotscraft;

/// <summary>
/// Provides a type model for protobuf-net.
/// </summary>
public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Maps the varint back through an explicit switch that covers only 0 to 20. Any other number,
    /// including a negative one, reaches ThrowEnumException. That call throws, so the return after
    /// it only satisfies the compiler. For example, a stored 7 returns (SpellEffectType)7, while 21
    /// throws.
    /// </summary>
    private static SpellEffectType Read(SpellEffectType _, ProtoReader reader) { int value = reader.ReadInt32(); switch (value) { case 0: return (SpellEffectType)0; case 1: return (SpellEffectType)1; case 2: return (SpellEffectType)2; case 3: return (SpellEffectType)3; case 4: return (SpellEffectType)4; case 5: return (SpellEffectType)5; case 6: return (SpellEffectType)6; case 7: return (SpellEffectType)7; case 8: return (SpellEffectType)8; case 9: return (SpellEffectType)9; case 10: return (SpellEffectType)10; case 11: return (SpellEffectType)11; case 12: return (SpellEffectType)12; case 13: return (SpellEffectType)13; case 14: return (SpellEffectType)14; case 15: return (SpellEffectType)15; case 16: return (SpellEffectType)16; case 17: return (SpellEffectType)17; case 18: return (SpellEffectType)18; case 19: return (SpellEffectType)19; case 20: return (SpellEffectType)20; }; reader.ThrowEnumException(typeof(SpellEffectType), value); return default(SpellEffectType); }
    /// <summary>
    /// Writes field 1 as a varint holding the member's own number. LinkedActionType 8 becomes
    /// header byte 8 (1 &lt;&lt; 3 | 0) and then byte 8. Any member outside 0 to 9 throws, but only
    /// after the header has been written, so the output is left incomplete. A new member needs a
    /// branch here and a case in the matching Read.
    /// </summary>
    private static void Write(LinkedActionType value, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if (value == (LinkedActionType)0) { ProtoWriter.WriteInt32(0, writer); } else if (value == (LinkedActionType)1) { ProtoWriter.WriteInt32(1, writer); } else if (value == (LinkedActionType)2) { ProtoWriter.WriteInt32(2, writer); } else if (value == (LinkedActionType)3) { ProtoWriter.WriteInt32(3, writer); } else if (value == (LinkedActionType)4) { ProtoWriter.WriteInt32(4, writer); } else if (value == (LinkedActionType)5) { ProtoWriter.WriteInt32(5, writer); } else if (value == (LinkedActionType)6) { ProtoWriter.WriteInt32(6, writer); } else if (value == (LinkedActionType)7) { ProtoWriter.WriteInt32(7, writer); } else if (value == (LinkedActionType)8) { ProtoWriter.WriteInt32(8, writer); } else if (value == (LinkedActionType)9) { ProtoWriter.WriteInt32(9, writer); } else { ProtoWriter.ThrowEnumException(writer, value); } }
    /// <summary>
    /// Reads only the value, so the field header must already have been consumed. The first
    /// parameter only selects this overload and is never used. Accepted range: 0 to 9.
    /// </summary>
    private static LinkedActionType Read(LinkedActionType _, ProtoReader reader) { int value = reader.ReadInt32(); switch (value) { case 0: return (LinkedActionType)0; case 1: return (LinkedActionType)1; case 2: return (LinkedActionType)2; case 3: return (LinkedActionType)3; case 4: return (LinkedActionType)4; case 5: return (LinkedActionType)5; case 6: return (LinkedActionType)6; case 7: return (LinkedActionType)7; case 8: return (LinkedActionType)8; case 9: return (LinkedActionType)9; }; reader.ThrowEnumException(typeof(LinkedActionType), value); return default(LinkedActionType); }
    /// <summary>
    /// Compares the enum's underlying value against 0 to 14 in turn and writes the same number, so
    /// 14 becomes header byte 8 followed by the single varint byte 14. A value cast from an
    /// unlisted int, such as (QuestObjectiveType)15, falls to the final else and throws after the
    /// header is already out.
    /// </summary>
    private static void Write(QuestObjectiveType value, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if (value == (QuestObjectiveType)0) { ProtoWriter.WriteInt32(0, writer); } else if (value == (QuestObjectiveType)1) { ProtoWriter.WriteInt32(1, writer); } else if (value == (QuestObjectiveType)2) { ProtoWriter.WriteInt32(2, writer); } else if (value == (QuestObjectiveType)3) { ProtoWriter.WriteInt32(3, writer); } else if (value == (QuestObjectiveType)4) { ProtoWriter.WriteInt32(4, writer); } else if (value == (QuestObjectiveType)5) { ProtoWriter.WriteInt32(5, writer); } else if (value == (QuestObjectiveType)6) { ProtoWriter.WriteInt32(6, writer); } else if (value == (QuestObjectiveType)7) { ProtoWriter.WriteInt32(7, writer); } else if (value == (QuestObjectiveType)8) { ProtoWriter.WriteInt32(8, writer); } else if (value == (QuestObjectiveType)9) { ProtoWriter.WriteInt32(9, writer); } else if (value == (QuestObjectiveType)10) { ProtoWriter.WriteInt32(10, writer); } else if (value == (QuestObjectiveType)11) { ProtoWriter.WriteInt32(11, writer); } else if (value == (QuestObjectiveType)12) { ProtoWriter.WriteInt32(12, writer); } else if (value == (QuestObjectiveType)13) { ProtoWriter.WriteInt32(13, writer); } else if (value == (QuestObjectiveType)14) { ProtoWriter.WriteInt32(14, writer); } else { ProtoWriter.ThrowEnumException(writer, value); } }
    /// <summary>
    /// Accepts exactly the 0 to 14 range that the matching Write emits. The parameter named _ only
    /// picks this overload. A value of 15 or above, or any negative value, throws instead of
    /// producing an undefined enum value.
    /// </summary>
    private static QuestObjectiveType Read(QuestObjectiveType _, ProtoReader reader) { int value = reader.ReadInt32(); switch (value) { case 0: return (QuestObjectiveType)0; case 1: return (QuestObjectiveType)1; case 2: return (QuestObjectiveType)2; case 3: return (QuestObjectiveType)3; case 4: return (QuestObjectiveType)4; case 5: return (QuestObjectiveType)5; case 6: return (QuestObjectiveType)6; case 7: return (QuestObjectiveType)7; case 8: return (QuestObjectiveType)8; case 9: return (QuestObjectiveType)9; case 10: return (QuestObjectiveType)10; case 11: return (QuestObjectiveType)11; case 12: return (QuestObjectiveType)12; case 13: return (QuestObjectiveType)13; case 14: return (QuestObjectiveType)14; }; reader.ThrowEnumException(typeof(QuestObjectiveType), value); return default(QuestObjectiveType); }
    /// <summary>
    /// Handles only the five numbers 0 to 4. Writing (VIPAttributeType)3 produces header byte 8 and
    /// then byte 3. Any other value throws once the field header has been written, which leaves the
    /// writer's output incomplete.
    /// </summary>
    private static void Write(VIPAttributeType value, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if (value == (VIPAttributeType)0) { ProtoWriter.WriteInt32(0, writer); } else if (value == (VIPAttributeType)1) { ProtoWriter.WriteInt32(1, writer); } else if (value == (VIPAttributeType)2) { ProtoWriter.WriteInt32(2, writer); } else if (value == (VIPAttributeType)3) { ProtoWriter.WriteInt32(3, writer); } else if (value == (VIPAttributeType)4) { ProtoWriter.WriteInt32(4, writer); } else { ProtoWriter.ThrowEnumException(writer, value); } }
    /// <summary>
    /// Reverses the writer above over the same 0 to 4 range. Because the switch lists each number,
    /// widening the writer without adding a case here makes the new value unreadable.
    /// </summary>
    private static VIPAttributeType Read(VIPAttributeType _, ProtoReader reader) { int value = reader.ReadInt32(); switch (value) { case 0: return (VIPAttributeType)0; case 1: return (VIPAttributeType)1; case 2: return (VIPAttributeType)2; case 3: return (VIPAttributeType)3; case 4: return (VIPAttributeType)4; }; reader.ThrowEnumException(typeof(VIPAttributeType), value); return default(VIPAttributeType); }
    /// <summary>
    /// Emits field 1 as a varint for members 0 to 4. The if-else chain checks each number until one
    /// matches, so (PushNotificationTriggerTypeAction)4 costs five comparisons and then writes byte
    /// 4. Anything outside the range throws after the header.
    /// </summary>
    private static void Write(PushNotificationTriggerTypeAction value, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if (value == (PushNotificationTriggerTypeAction)0) { ProtoWriter.WriteInt32(0, writer); } else if (value == (PushNotificationTriggerTypeAction)1) { ProtoWriter.WriteInt32(1, writer); } else if (value == (PushNotificationTriggerTypeAction)2) { ProtoWriter.WriteInt32(2, writer); } else if (value == (PushNotificationTriggerTypeAction)3) { ProtoWriter.WriteInt32(3, writer); } else if (value == (PushNotificationTriggerTypeAction)4) { ProtoWriter.WriteInt32(4, writer); } else { ProtoWriter.ThrowEnumException(writer, value); } }
    /// <summary>
    /// Reads the varint left after the header and accepts 0 to 4. Any other number goes to
    /// ThrowEnumException with the offending value and the enum type.
    /// </summary>
    private static PushNotificationTriggerTypeAction Read(PushNotificationTriggerTypeAction _, ProtoReader reader) { int value = reader.ReadInt32(); switch (value) { case 0: return (PushNotificationTriggerTypeAction)0; case 1: return (PushNotificationTriggerTypeAction)1; case 2: return (PushNotificationTriggerTypeAction)2; case 3: return (PushNotificationTriggerTypeAction)3; case 4: return (PushNotificationTriggerTypeAction)4; }; reader.ThrowEnumException(typeof(PushNotificationTriggerTypeAction), value); return default(PushNotificationTriggerTypeAction); }
    /// <summary>
    /// Members 0 to 16 only; anything else throws once the header is out.
    /// </summary>
    private static void Write(PushNotificationTriggerCondition value, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if (value == (PushNotificationTriggerCondition)0) { ProtoWriter.WriteInt32(0, writer); } else if (value == (PushNotificationTriggerCondition)1) { ProtoWriter.WriteInt32(1, writer); } else if (value == (PushNotificationTriggerCondition)2) { ProtoWriter.WriteInt32(2, writer); } else if (value == (PushNotificationTriggerCondition)3) { ProtoWriter.WriteInt32(3, writer); } else if (value == (PushNotificationTriggerCondition)4) { ProtoWriter.WriteInt32(4, writer); } else if (value == (PushNotificationTriggerCondition)5) { ProtoWriter.WriteInt32(5, writer); } else if (value == (PushNotificationTriggerCondition)6) { ProtoWriter.WriteInt32(6, writer); } else if (value == (PushNotificationTriggerCondition)7) { ProtoWriter.WriteInt32(7, writer); } else if (value == (PushNotificationTriggerCondition)8) { ProtoWriter.WriteInt32(8, writer); } else if (value == (PushNotificationTriggerCondition)9) { ProtoWriter.WriteInt32(9, writer); } else if (value == (PushNotificationTriggerCondition)10) { ProtoWriter.WriteInt32(10, writer); } else if (value == (PushNotificationTriggerCondition)11) { ProtoWriter.WriteInt32(11, writer); } else if (value == (PushNotificationTriggerCondition)12) { ProtoWriter.WriteInt32(12, writer); } else if (value == (PushNotificationTriggerCondition)13) { ProtoWriter.WriteInt32(13, writer); } else if (value == (PushNotificationTriggerCondition)14) { ProtoWriter.WriteInt32(14, writer); } else if (value == (PushNotificationTriggerCondition)15) { ProtoWriter.WriteInt32(15, writer); } else if (value == (PushNotificationTriggerCondition)16) { ProtoWriter.WriteInt32(16, writer); } else { ProtoWriter.ThrowEnumException(writer, value); } }
    /// <summary>
    /// Accepts 0 to 16, matching the writer above.
    /// </summary>
    private static PushNotificationTriggerCondition Read(PushNotificationTriggerCondition _, ProtoReader reader) { int value = reader.ReadInt32(); switch (value) { case 0: return (PushNotificationTriggerCondition)0; case 1: return (PushNotificationTriggerCondition)1; case 2: return (PushNotificationTriggerCondition)2; case 3: return (PushNotificationTriggerCondition)3; case 4: return (PushNotificationTriggerCondition)4; case 5: return (PushNotificationTriggerCondition)5; case 6: return (PushNotificationTriggerCondition)6; case 7: return (PushNotificationTriggerCondition)7; case 8: return (PushNotificationTriggerCondition)8; case 9: return (PushNotificationTriggerCondition)9; case 10: return (PushNotificationTriggerCondition)10; case 11: return (PushNotificationTriggerCondition)11; case 12: return (PushNotificationTriggerCondition)12; case 13: return (PushNotificationTriggerCondition)13; case 14: return (PushNotificationTriggerCondition)14; case 15: return (PushNotificationTriggerCondition)15; case 16: return (PushNotificationTriggerCondition)16; }; reader.ThrowEnumException(typeof(PushNotificationTriggerCondition), value); return default(PushNotificationTriggerCondition); }
    /// <summary>
    /// Writes members 0 to 4 of the location enum as field 1. (PushNotificationTriggerLocation)2,
    /// for example, gives bytes 8 and 2. A value outside that range throws after the header has
    /// been emitted.
    /// </summary>
    private static void Write(PushNotificationTriggerLocation value, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if (value == (PushNotificationTriggerLocation)0) { ProtoWriter.WriteInt32(0, writer); } else if (value == (PushNotificationTriggerLocation)1) { ProtoWriter.WriteInt32(1, writer); } else if (value == (PushNotificationTriggerLocation)2) { ProtoWriter.WriteInt32(2, writer); } else if (value == (PushNotificationTriggerLocation)3) { ProtoWriter.WriteInt32(3, writer); } else if (value == (PushNotificationTriggerLocation)4) { ProtoWriter.WriteInt32(4, writer); } else { ProtoWriter.ThrowEnumException(writer, value); } }
    /// <summary>
    /// Accepts the same 0 to 4 as the writer above. The default return after the throw call is
    /// never reached for an unlisted number.
    /// </summary>
    private static PushNotificationTriggerLocation Read(PushNotificationTriggerLocation _, ProtoReader reader) { int value = reader.ReadInt32(); switch (value) { case 0: return (PushNotificationTriggerLocation)0; case 1: return (PushNotificationTriggerLocation)1; case 2: return (PushNotificationTriggerLocation)2; case 3: return (PushNotificationTriggerLocation)3; case 4: return (PushNotificationTriggerLocation)4; }; reader.ThrowEnumException(typeof(PushNotificationTriggerLocation), value); return default(PushNotificationTriggerLocation); }
    /// <summary>
    /// Skips field 1 entirely when the key is null, so a null key leaves no trace in the output.
    /// Field 2 is written every time, even when the int is 0. A non-null key gets header byte 10
    /// ((1 &lt;&lt; 3) | 2), then the ZoneIdentity overload of Write runs between StartSubItem and
    /// EndSubItem, which lets the writer fill in the sub-message's length prefix. A pair with a
    /// null key and value 5 becomes just bytes 16 and 5.
    /// </summary>
    private static void Write(KeyValuePair<ZoneIdentity, int> value, ProtoWriter writer) { ZoneIdentity root; if ((object)(root = value.Key) != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(root, writer); Write(root, writer); ProtoWriter.EndSubItem(token, writer); }; { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(value.Value, writer); } }
    /// <summary>
    /// Starts from the key and int already in the passed-in pair, so fields that are absent keep
    /// those values instead of being reset. The loop ends when ReadFieldHeader returns 0, which
    /// marks the end of the enclosing message. For field 1, the existing key is handed to the
    /// ZoneIdentity reader inside a sub-item token, and a null result keeps the previous key. A
    /// repeated field 2 overwrites the earlier one, so the last value wins. Unknown field numbers
    /// are skipped rather than rejected. The pair is built only after the loop finishes, because
    /// KeyValuePair cannot be changed once created.
    /// </summary>
    private static KeyValuePair<ZoneIdentity, int> Read(KeyValuePair<ZoneIdentity, int> value, ProtoReader reader) { ZoneIdentity key = value.Key; int field = value.Value; int fieldNumber; while (0 < (fieldNumber = reader.ReadFieldHeader())) switch (fieldNumber) { case 1: SubItemToken token = ProtoReader.StartSubItem(reader); ZoneIdentity result = Read(key, reader); ProtoReader.EndSubItem(token, reader); if ((object)result != null) key = result; break; case 2: field = reader.ReadInt32(); break; default: reader.SkipField(); break; }; KeyValuePair<ZoneIdentity, int> result2 = new KeyValuePair<ZoneIdentity, int>(key, field); return result2; }
    /// <summary>
    /// Writes group numbers 0 to 9 as field 1. (QuestGroup)9 becomes header byte 8 and then byte 9.
    /// A value outside that range, for example one cast from 10, throws after the header has been
    /// written.
    /// </summary>
    private static void Write(QuestGroup value, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if (value == (QuestGroup)0) { ProtoWriter.WriteInt32(0, writer); } else if (value == (QuestGroup)1) { ProtoWriter.WriteInt32(1, writer); } else if (value == (QuestGroup)2) { ProtoWriter.WriteInt32(2, writer); } else if (value == (QuestGroup)3) { ProtoWriter.WriteInt32(3, writer); } else if (value == (QuestGroup)4) { ProtoWriter.WriteInt32(4, writer); } else if (value == (QuestGroup)5) { ProtoWriter.WriteInt32(5, writer); } else if (value == (QuestGroup)6) { ProtoWriter.WriteInt32(6, writer); } else if (value == (QuestGroup)7) { ProtoWriter.WriteInt32(7, writer); } else if (value == (QuestGroup)8) { ProtoWriter.WriteInt32(8, writer); } else if (value == (QuestGroup)9) { ProtoWriter.WriteInt32(9, writer); } else { ProtoWriter.ThrowEnumException(writer, value); } }
    /// <summary>
    /// Accepts 0 to 9, matching the writer above. Adding a group number means adding a branch to
    /// the writer and a case here, or values will round-trip in only one direction.
    /// </summary>
    private static QuestGroup Read(QuestGroup _, ProtoReader reader) { int value = reader.ReadInt32(); switch (value) { case 0: return (QuestGroup)0; case 1: return (QuestGroup)1; case 2: return (QuestGroup)2; case 3: return (QuestGroup)3; case 4: return (QuestGroup)4; case 5: return (QuestGroup)5; case 6: return (QuestGroup)6; case 7: return (QuestGroup)7; case 8: return (QuestGroup)8; case 9: return (QuestGroup)9; }; reader.ThrowEnumException(typeof(QuestGroup), value); return default(QuestGroup); }
    /// <summary>
    /// Allows only three members, 0 to 2. (ZonePurpose)1 is written as bytes 8 and 1. Every other
    /// value reaches the throw once the field 1 header is already in the output.
    /// </summary>
    private static void Write(ZonePurpose value, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if (value == (ZonePurpose)0) { ProtoWriter.WriteInt32(0, writer); } else if (value == (ZonePurpose)1) { ProtoWriter.WriteInt32(1, writer); } else if (value == (ZonePurpose)2) { ProtoWriter.WriteInt32(2, writer); } else { ProtoWriter.ThrowEnumException(writer, value); } }
    /// <summary>
    /// Maps 0, 1 and 2 back to ZonePurpose. Any other stored number, such as 3 or a negative value,
    /// throws, so a stream written with a wider range cannot be read here.
    /// </summary>
    private static ZonePurpose Read(ZonePurpose _, ProtoReader reader) { int value = reader.ReadInt32(); switch (value) { case 0: return (ZonePurpose)0; case 1: return (ZonePurpose)1; case 2: return (ZonePurpose)2; }; reader.ThrowEnumException(typeof(ZonePurpose), value); return default(ZonePurpose); }
}
