/*
 * Encodes and decodes dictionary entries, plus one enum, for a protobuf-net TypeModel. Each entry
 * is a small message whose field 1 holds the key and field 2 the value. Every Write has a Read
 * partner with the same field numbers and wire types, so a change to one must be made to the
 * other. Each Read starts from the pair it is given and loops over field headers, so absent fields
 * keep the incoming key or value and unknown fields are skipped. Message values go through the
 * matching Write or Read overload inside a StartSubItem/EndSubItem bracket, and enums are mapped
 * to wire numbers by explicit switches.
 */
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Slotscraft;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Field 1 is the key and field 2 the count as a varint. A null key writes no field 1.
    /// </summary>
    static void Write(KeyValuePair<string, int> pair, ProtoBuf.ProtoWriter writer)
    {
        // Field 1 is written before field 2, but Read below does not rely on that order because it
        // dispatches on each header it meets.
        string key = pair.Key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(key, writer);
        }
        int value = pair.Value;
        // The count is written even when it is zero, so an entry written here always carries field
        // 2. Under protobuf's int32 varint rules a negative count such as -1 is sign-extended and
        // takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    }

    /// <summary>
    /// Either field may be absent, in which case the value from pair is kept.
    /// </summary>
    static KeyValuePair<string, int> Read(KeyValuePair<string, int> pair, ProtoBuf.ProtoReader reader)
    {
        // Seeding the locals from the incoming pair means a default pair yields a null key and 0
        // for any field that never appears.
        string key = pair.Key;
        int value = pair.Value;
        int num;
        // ReadFieldHeader returns 0 once the current message's data is exhausted, which ends the
        // loop at the entry boundary. A field that appears twice keeps its last value.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        string text = reader.ReadString();
                        // A null string leaves the previous key in place instead of clearing it.
                        if (text != null)
                        {
                            key = text;
                        }
                        break;
                    }
                case 2:
                    value = reader.ReadInt32();
                    break;
                default:
                    // Field numbers other than 1 and 2, such as a field 3, are skipped rather than
                    // rejected.
                    reader.SkipField();
                    break;
            }
        }
        // KeyValuePair cannot be changed in place, so the result is built fresh from the locals.
        pair = new KeyValuePair<string, int>(key, value);
        return pair;
    }

    /// <summary>
    /// Field 1 is the key and field 2 the flag as a varint. A null key writes no field 1.
    /// </summary>
    static void Write(KeyValuePair<string, bool> pair, ProtoBuf.ProtoWriter writer)
    {
        string key = pair.Key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(key, writer);
        }
        bool value = pair.Value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // The flag is written whether it is true or false, so false still produces a field 2.
        ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
    }

    /// <summary>
    /// Either field may be absent, in which case the value from pair is kept.
    /// </summary>
    static KeyValuePair<string, bool> Read(KeyValuePair<string, bool> pair, ProtoBuf.ProtoReader reader)
    {
        // Same loop as the string-to-int reader. Only the value's wire read differs.
        string key = pair.Key;
        bool value = pair.Value;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            key = text;
                        }
                        break;
                    }
                case 2:
                    value = reader.ReadBoolean();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        pair = new KeyValuePair<string, bool>(key, value);
        return pair;
    }

    /// <summary>
    /// Field 1 is the key as a varint and field 2 the score as a sub-message. A null score writes
    /// no field 2.
    /// </summary>
    static void Write(KeyValuePair<int, BeltaZo.Domain.Entities.UserData.HighScoreData> pair, ProtoBuf.ProtoWriter writer)
    {
        int key = pair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // The key is always written, including 0, so only a missing score can make an entry
        // shorter.
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        BeltaZo.Domain.Entities.UserData.HighScoreData value = pair.Value;
        // When the score is null, field 2 is left out. The reading side then keeps the value of
        // the pair it starts from, which is null for a default pair.
        if (value != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // StartSubItem opens the length-delimited field 2 and EndSubItem closes it once the
            // nested Write has emitted the score's fields. The two calls must stay paired around
            // the nested write.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// The score in field 2 is read into the value from pair; a null result keeps that value.
    /// </summary>
    static KeyValuePair<int, BeltaZo.Domain.Entities.UserData.HighScoreData> Read(KeyValuePair<int, BeltaZo.Domain.Entities.UserData.HighScoreData> pair, ProtoBuf.ProtoReader reader)
    {
        int key = pair.Key;
        BeltaZo.Domain.Entities.UserData.HighScoreData value = pair.Value;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    {
                        // StartSubItem bounds the reader to the score's bytes, so the nested
                        // Read's header loop stops at the end of the score instead of consuming
                        // the rest of the entry. EndSubItem then restores the outer bound.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The current value is passed as the nested Read's starting value. If
                        // field 2 occurs twice, the second read starts from what the first
                        // produced.
                        BeltaZo.Domain.Entities.UserData.HighScoreData value2 = Read(value, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Only a non-null result replaces the value, so a null from the nested
                        // Read keeps the earlier score.
                        if (value2 != null)
                        {
                            value = value2;
                        }
                        break;
                    }
                default:
                    reader.SkipField();
                    break;
            }
        }
        pair = new KeyValuePair<int, BeltaZo.Domain.Entities.UserData.HighScoreData>(key, value);
        return pair;
    }

    /// <summary>
    /// Field 1 is the key as a varint and field 2 the progress as a sub-message. A null progress
    /// writes no field 2.
    /// </summary>
    static void Write(KeyValuePair<int, BeltaZo.Domain.Entities.GameplayData.RecipeProgress> pair, ProtoBuf.ProtoWriter writer)
    {
        int key = pair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Same layout as the score entry: varint key always present, and the sub-message only when
        // the progress is not null.
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        BeltaZo.Domain.Entities.GameplayData.RecipeProgress value = pair.Value;
        if (value != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// The progress in field 2 is read into the value from pair; a null result keeps that value.
    /// </summary>
    static KeyValuePair<int, BeltaZo.Domain.Entities.GameplayData.RecipeProgress> Read(KeyValuePair<int, BeltaZo.Domain.Entities.GameplayData.RecipeProgress> pair, ProtoBuf.ProtoReader reader)
    {
        int key = pair.Key;
        BeltaZo.Domain.Entities.GameplayData.RecipeProgress value = pair.Value;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The progress read is bounded by the surrounding sub-item token exactly
                        // as in the score reader, and it also starts from the current value.
                        BeltaZo.Domain.Entities.GameplayData.RecipeProgress value2 = Read(value, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (value2 != null)
                        {
                            value = value2;
                        }
                        break;
                    }
                default:
                    reader.SkipField();
                    break;
            }
        }
        pair = new KeyValuePair<int, BeltaZo.Domain.Entities.GameplayData.RecipeProgress>(key, value);
        return pair;
    }

    /// <summary>
    /// Field 1 is the key and field 2 the amount as a varint. A null key writes no field 1.
    /// </summary>
    static void Write(KeyValuePair<string, long> pair, ProtoBuf.ProtoWriter writer)
    {
        string key = pair.Key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(key, writer);
        }
        long value = pair.Value;
        // A 64-bit varint keeps amounts beyond int range intact. For example, 5000000000
        // round-trips, where an Int32 write could not hold it.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(value, writer);
    }

    /// <summary>
    /// Either field may be absent, in which case the value from pair is kept.
    /// </summary>
    static KeyValuePair<string, long> Read(KeyValuePair<string, long> pair, ProtoBuf.ProtoReader reader)
    {
        string key = pair.Key;
        long value = pair.Value;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            key = text;
                        }
                        break;
                    }
                case 2:
                    // ReadInt64 matches the writer's Int64 varint, so the full 64-bit amount comes
                    // back.
                    value = reader.ReadInt64();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        pair = new KeyValuePair<string, long>(key, value);
        return pair;
    }

    /// <summary>
    /// Field 1 is the key; field 2 repeats once per status, each written through the IUserStatus
    /// overload as its own sub-message. A null key or list writes nothing for that field.
    /// </summary>
    static void Write(KeyValuePair<string, List<IUserStatus>> pair, ProtoBuf.ProtoWriter writer)
    {
        string key = pair.Key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(key, writer);
        }
        List<IUserStatus> list = pair.Value;
        // A null list and an empty list both write no field 2, so both read back as the starting
        // pair's value.
        if (list != null)
        {
            // Each status becomes its own field 2 occurrence, so a list of three writes three
            // field 2 headers in list order.
            foreach (IUserStatus item in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // Each status gets its own length-delimited bracket around the IUserStatus
                // overload of Write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Rebuilds the key and the status list. Every field 2 occurrence is appended to one list in
    /// wire order.
    /// </summary>
    static KeyValuePair<string, List<IUserStatus>> Read(KeyValuePair<string, List<IUserStatus>> pair, ProtoBuf.ProtoReader reader)
    {
        string key = pair.Key;
        List<IUserStatus> list = pair.Value;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        key = text;
                    }
                    break;
                case 2:
                    {
                        // list2 remembers whether the pair already supplied a list, so the code
                        // can tell a list it created apart from one it was handed.
                        List<IUserStatus> list2 = list;
                        // With a starting list, the statuses are appended after its existing
                        // items. Without one, a new list is created to hold them.
                        if (list == null)
                        {
                            list = new List<IUserStatus>();
                        }
                        // The do-while reads the first occurrence, whose header the outer loop
                        // already consumed. TryReadFieldHeader then consumes further headers only
                        // while they carry the same number, so three adjacent field 2 items run
                        // the body three times. A later non-adjacent field 2 comes back through
                        // the outer loop and, with list now set, is appended to the same list.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<IUserStatus> target = list;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each status is read from a null start, so every element is whatever
                            // the IUserStatus overload of Read produces from nothing.
                            IUserStatus item = Read((IUserStatus)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // The item is added as returned, with no null check, so the list
                            // length equals the number of field 2 occurrences.
                            target.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        // list3 is null when the statuses went into the supplied list and is the
                        // new list otherwise. In both cases list ends up referring to the list
                        // that holds the items.
                        List<IUserStatus> list3 = ((object)list2 == (object)list) ? null : list;
                        if (list3 != null)
                        {
                            list = list3;
                        }
                        break;
                    }
                default:
                    reader.SkipField();
                    break;
            }
        }
        // The key comes from field 1 if present. The list is the supplied one, a new one, or null
        // when no field 2 was seen.
        pair = new KeyValuePair<string, List<IUserStatus>>(key, list);
        return pair;
    }

    /// <summary>
    /// Field 1 is the key as a varint and field 2 the value as a fixed32 float. Both are always
    /// written, including 0 and 0f.
    /// </summary>
    static void Write(KeyValuePair<int, float> pair, ProtoBuf.ProtoWriter writer)
    {
        int key = pair.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        float value = pair.Value;
        // Fixed32 always takes four bytes, so 0f and 1.5f cost the same. Read must use ReadSingle
        // to match this wire type.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(value, writer);
    }

    /// <summary>
    /// Mirrors the float writer above. A missing field keeps the value from pair, and other field
    /// numbers are skipped.
    /// </summary>
    static KeyValuePair<int, float> Read(KeyValuePair<int, float> pair, ProtoBuf.ProtoReader reader)
    {
        int key = pair.Key;
        float value = pair.Value;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    value = reader.ReadSingle();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        pair = new KeyValuePair<int, float>(key, value);
        return pair;
    }

    /// <summary>
    /// Field 1 is the key when it is not null. Field 2 is the state as a varint, with the number
    /// chosen by an explicit switch rather than taken from the enum's underlying value.
    /// </summary>
    static void Write(KeyValuePair<string, FTUEStepState> pair, ProtoBuf.ProtoWriter writer)
    {
        string key = pair.Key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(key, writer);
        }
        FTUEStepState value = pair.Value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        FTUEStepState fTUEStepState = value;
        // Because each case names its own wire number, reordering the enum's members leaves stored
        // data readable. A new member needs a case here and a matching branch in Read below.
        switch (fTUEStepState)
        {
            case FTUEStepState.LOCKED:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case FTUEStepState.AVAILABLE:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case FTUEStepState.IN_PROGRESS:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case FTUEStepState.COMPLETED:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case FTUEStepState.Show:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case FTUEStepState.DontShow:
                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            case FTUEStepState.Inactive:
                ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                break;
            default:
                // A value outside the named members, such as an undefined int cast to the enum,
                // reaches this branch and is passed to ThrowEnumException.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, fTUEStepState);
                break;
        }
    }

    /// <summary>
    /// Reads the key like the other string-keyed readers, and reads the state through the same wire
    /// numbers the writer uses.
    /// </summary>
    static KeyValuePair<string, FTUEStepState> Read(KeyValuePair<string, FTUEStepState> pair, ProtoBuf.ProtoReader reader)
    {
        string key = pair.Key;
        FTUEStepState value = pair.Value;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            key = text;
                        }
                        break;
                    }
                case 2:
                    {
                        // Wire numbers 0 to 6 map to LOCKED, AVAILABLE, IN_PROGRESS, COMPLETED, Show,
                        // DontShow and Inactive; any other number is rejected rather than cast.
                        int num2 = reader.ReadInt32();
                        FTUEStepState value2;
                        // The chain tests 0, 1 and 2, then 4, 5 and 6, and reaches 3 last. For 3,
                        // every earlier test fails until num2 != 3 is false, which gives
                        // COMPLETED.
                        if (num2 != 0)
                        {
                            if (num2 != 1)
                            {
                                if (num2 != 2)
                                {
                                    if (num2 == 4)
                                    {
                                        value2 = FTUEStepState.Show;
                                    }
                                    else if (num2 == 5)
                                    {
                                        value2 = FTUEStepState.DontShow;
                                    }
                                    else if (num2 == 6)
                                    {
                                        value2 = FTUEStepState.Inactive;
                                    }
                                    else if (num2 != 3)
                                    {
                                        // An undefined number such as 7 is handed to
                                        // ThrowEnumException together with the enum type. The
                                        // assignment that follows keeps value2 definitely assigned
                                        // with the current value.
                                        reader.ThrowEnumException(typeof(FTUEStepState), num2);
                                        value2 = value;
                                    }
                                    else
                                    {
                                        value2 = FTUEStepState.COMPLETED;
                                    }
                                }
                                else
                                {
                                    value2 = FTUEStepState.IN_PROGRESS;
                                }
                            }
                            else
                            {
                                value2 = FTUEStepState.AVAILABLE;
                            }
                        }
                        else
                        {
                            value2 = FTUEStepState.LOCKED;
                        }
                        // The last field 2 read wins, as with the other scalar values.
                        value = value2;
                        break;
                    }
                default:
                    reader.SkipField();
                    break;
            }
        }
        pair = new KeyValuePair<string, FTUEStepState>(key, value);
        return pair;
    }

    /// <summary>
    /// Wire numbers must match Read below: GOLDEN 0, PRIZE 1, NO_PRIZE 2, PRIZE_ON_THE_WAY 3,
    /// Chance 4, Symbol 5, Trigger 6.
    /// </summary>
    static void Write(SlotsBurstType value, ProtoBuf.ProtoWriter writer)
    {
        // This overload writes its own field 1 header, so a caller must not write one first. The
        // enum is stored like a one-field message.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        SlotsBurstType slotsBurstType = value;
        // The wire numbers are fixed per member, so renumbering SlotsBurstType in C# does not
        // change stored data.
        switch (slotsBurstType)
        {
            case SlotsBurstType.GOLDEN:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case SlotsBurstType.PRIZE:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case SlotsBurstType.NO_PRIZE:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case SlotsBurstType.PRIZE_ON_THE_WAY:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case SlotsBurstType.Chance:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case SlotsBurstType.Symbol:
                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            case SlotsBurstType.Trigger:
                ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                break;
            default:
                // Any value outside the seven named members, such as an undefined int cast to the
                // enum, is passed to ThrowEnumException.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Unlike the writer, this reads only the varint, so the caller must already have consumed the
    /// field 1 header.
    /// </summary>
    static SlotsBurstType Read(SlotsBurstType value, ProtoBuf.ProtoReader reader)
    {
        SlotsBurstType result;
        // The raw number is read as Int32 to match the writer's WriteInt32.
        int num = reader.ReadInt32();
        switch (num)
        {
            case 0:
                result = SlotsBurstType.GOLDEN;
                break;
            case 1:
                result = SlotsBurstType.PRIZE;
                break;
            case 2:
                result = SlotsBurstType.NO_PRIZE;
                break;
            case 3:
                result = SlotsBurstType.PRIZE_ON_THE_WAY;
                break;
            case 4:
                result = SlotsBurstType.Chance;
                break;
            case 5:
                result = SlotsBurstType.Symbol;
                break;
            case 6:
                result = SlotsBurstType.Trigger;
                break;
            default:
                reader.ThrowEnumException(typeof(SlotsBurstType), num);
                // default(SlotsBurstType) only gives result a value after the exception call, so
                // the method still compiles with a single return.
                result = default(SlotsBurstType);
                break;
        }
        return result;
    }
}
