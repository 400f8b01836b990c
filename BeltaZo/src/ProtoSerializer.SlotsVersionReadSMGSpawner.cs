/*
 * Reads and writes three gameplay data types field by field with protobuf-net's low-level
 * ProtoReader and ProtoWriter, inside the ProtoSerializer type model. Each Read loops over the
 * field headers of one message until the reader reports its end. It dispatches on the field
 * number, creates and registers the target object when it first needs one, and skips numbers it
 * does not know. Nested messages and list elements are bracketed by StartSubItem and EndSubItem
 * and handed to the matching Read or Write overload, so the overloads recurse through one shared
 * reader or writer. Each Write rejects subclasses, then emits fields in ascending field-number
 * order, omitting zero numbers and null collections. The numbers a Write uses must stay equal to
 * those its Read expects.
 */
using System;
using System.Collections.Generic;
using CalvaDex.Shared.Infrastructure;

using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Builds or fills a SlotsVersion from the message at the reader's current position. When
    /// global is non-null, fields present in the stream overwrite its properties and absent fields
    /// keep their current values. When it is null, a new instance is created as soon as the first
    /// header arrives, or after the loop for an empty message, so the result is never null. The
    /// reader must already sit at the message's first header, as StartSubItem leaves it for nested
    /// reads.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion Read(global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion global, ProtoReader source)
    {
        // num holds the current field number. It is also reused below to hold raw enum integers.
        // This does not disturb dispatch, because the loop condition reloads num from the next
        // header before it is compared again.
        int num;
        // value receives the mapped RandomSpin member (field 15) and value2 the LineAmount member
        // (field 18). Each case of their switches assigns them, as does the default branch, so
        // they are always set before they are stored.
        global::BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode value;
        global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount value2;
        // ReadFieldHeader returns the next field number, or 0 once the current message or
        // enclosing sub-item is exhausted, which ends the loop. A header is compared against the
        // known numbers in turn. Field 126 passes 25 inequality tests before reaching its branch,
        // and any number outside the 26 handled ones falls to the skip branch at the bottom of the
        // nest.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Field map for this nest: 1 Id, 2 StartTime, 3 Name, 4 InternalName, 5 VersionId, 6
            // CharmId, 7 CardType, 15 RandomSpin, 18 LineAmount, 19 ReferenceId, 30 RTPScale, 31
            // SpecialRTPScale, 111 ColumnHeights through 122 MinBetTier, 125 ExtraData and 126
            // IsFreeSpins. Each handler sits in the else of its own test, so the block for field 1
            // is the last one in the method.
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    if (num != 7)
                                    {
                                        if (num != 15)
                                        {
                                            if (num != 18)
                                            {
                                                if (num != 19)
                                                {
                                                    if (num != 30)
                                                    {
                                                        if (num != 31)
                                                        {
                                                            if (num != 111)
                                                            {
                                                                if (num != 112)
                                                                {
                                                                    if (num != 113)
                                                                    {
                                                                        if (num != 114)
                                                                        {
                                                                            if (num != 115)
                                                                            {
                                                                                if (num != 116)
                                                                                {
                                                                                    if (num != 117)
                                                                                    {
                                                                                        if (num != 118)
                                                                                        {
                                                                                            if (num != 119)
                                                                                            {
                                                                                                if (num != 120)
                                                                                                {
                                                                                                    if (num != 121)
                                                                                                    {
                                                                                                        if (num != 122)
                                                                                                        {
                                                                                                            if (num != 125)
                                                                                                            {
                                                                                                                if (num != 126)
                                                                                                                {
                                                                                                                    // Reached only by field numbers outside the 26
                                                                                                                    // handled, for example 8, 20 or 123. The object is
                                                                                                                    // still created here, so a message holding nothing
                                                                                                                    // but such fields yields a registered,
                                                                                                                    // default-valued instance rather than null.
                                                                                                                    if (global == null)
                                                                                                                    {
                                                                                                                        global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                                                                        // NoteObject records the fresh instance with the
                                                                                                                        // reader's reference tracking before any of its
                                                                                                                        // fields are read. Every branch repeats this
                                                                                                                        // create-and-note step because the first header to
                                                                                                                        // arrive may carry any field number, and the
                                                                                                                        // registration must happen exactly once, on
                                                                                                                        // whichever branch comes first.
                                                                                                                        ProtoReader.NoteObject(global, source);
                                                                                                                    }
                                                                                                                    // SkipField consumes the unknown field's payload
                                                                                                                    // according to its wire type. Without it, the
                                                                                                                    // payload bytes would be read as the next field
                                                                                                                    // header and every later field would be misparsed.
                                                                                                                    source.SkipField();
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if (global == null)
                                                                                                                    {
                                                                                                                        global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                                                                        ProtoReader.NoteObject(global, source);
                                                                                                                    }
                                                                                                                    // Field 126 is a varint read as a boolean; a later
                                                                                                                    // occurrence of the same field in the stream simply
                                                                                                                    // overwrites an earlier one, as with every scalar
                                                                                                                    // field here.
                                                                                                                    bool isFreeSpins = source.ReadBoolean();
                                                                                                                    global.IsFreeSpins = isFreeSpins;
                                                                                                                }
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                if (global == null)
                                                                                                                {
                                                                                                                    global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                                                                    ProtoReader.NoteObject(global, source);
                                                                                                                }
                                                                                                                // The current ExtraData, possibly null, is handed to
                                                                                                                // the nested Read as its target. Fields of the
                                                                                                                // sub-message are therefore read into the instance
                                                                                                                // the object already holds, if any.
                                                                                                                global::BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData extraData = global.ExtraData;
                                                                                                                // StartSubItem reads the length prefix of field 125
                                                                                                                // and limits the reader to that many bytes, so the
                                                                                                                // nested Read sees header 0 at the sub-message's end
                                                                                                                // instead of running into SlotsVersion's remaining
                                                                                                                // fields. EndSubItem must then be called with the
                                                                                                                // same token to restore the outer limit; skipping it
                                                                                                                // would leave the reader confined to the finished
                                                                                                                // sub-message.
                                                                                                                SubItemToken token = ProtoReader.StartSubItem(source);
                                                                                                                global::BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData extraData2 = Read(extraData, source);
                                                                                                                ProtoReader.EndSubItem(token, source);
                                                                                                                global::BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData extraData3 = extraData2;
                                                                                                                // Only a non-null result is stored, so a null from
                                                                                                                // the nested Read leaves the existing ExtraData
                                                                                                                // reference untouched.
                                                                                                                if (extraData3 != null)
                                                                                                                {
                                                                                                                    global.ExtraData = extraData3;
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (global == null)
                                                                                                            {
                                                                                                                global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                                                                ProtoReader.NoteObject(global, source);
                                                                                                            }
                                                                                                            int minBetTier = source.ReadInt32();
                                                                                                            global.MinBetTier = minBetTier;
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (global == null)
                                                                                                        {
                                                                                                            global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                                                            ProtoReader.NoteObject(global, source);
                                                                                                        }
                                                                                                        // SymbolData is a repeated field 121 of
                                                                                                        // length-delimited SlotsSymbolData messages. Items
                                                                                                        // are appended to the list the object already holds,
                                                                                                        // or to a new list when the property is null.
                                                                                                        List<global::BeltaZo.Domain.Entities.Slots.SlotsSymbolData> list = global.SymbolData;
                                                                                                        // obj keeps the reference the property held before
                                                                                                        // reading. After the element loop, comparing it with
                                                                                                        // list tells whether a new list had to be created
                                                                                                        // and must be assigned back.
                                                                                                        List<global::BeltaZo.Domain.Entities.Slots.SlotsSymbolData> obj = list;
                                                                                                        if (list == null)
                                                                                                        {
                                                                                                            list = new List<global::BeltaZo.Domain.Entities.Slots.SlotsSymbolData>();
                                                                                                        }
                                                                                                        // FieldNumber is the number of the header the outer
                                                                                                        // loop just consumed, here 121. Each element of the
                                                                                                        // repeated field carries its own header with this
                                                                                                        // number, which the loop below uses to recognise the
                                                                                                        // next element.
                                                                                                        int fieldNumber = source.FieldNumber;
                                                                                                        // A do-while is used because the outer loop has
                                                                                                        // already consumed the first element's header, so
                                                                                                        // the first element is read unconditionally.
                                                                                                        do
                                                                                                        {
                                                                                                            List<global::BeltaZo.Domain.Entities.Slots.SlotsSymbolData> items = list;
                                                                                                            SubItemToken token2 = ProtoReader.StartSubItem(source);
                                                                                                            // Each element is read with a null target, so the
                                                                                                            // nested Read supplies a separate object per
                                                                                                            // element. Its result is appended as returned, with
                                                                                                            // no null check.
                                                                                                            global::BeltaZo.Domain.Entities.Slots.SlotsSymbolData value3 = Read((global::BeltaZo.Domain.Entities.Slots.SlotsSymbolData)null, source);
                                                                                                            ProtoReader.EndSubItem(token2, source);
                                                                                                            // The loop repeats only while the next header also
                                                                                                            // has field number 121; TryReadFieldHeader leaves
                                                                                                            // any other header unread so the outer loop
                                                                                                            // dispatches it. For example, three field 121
                                                                                                            // entries followed by field 122 give three
                                                                                                            // iterations, after which 122 is handled by the
                                                                                                            // MinBetTier branch.
                                                                                                            items.Add(value3);
                                                                                                        }
                                                                                                        while (source.TryReadFieldHeader(fieldNumber));
                                                                                                        // When the property already held a list, obj equals
                                                                                                        // list: items were appended in place and nothing is
                                                                                                        // reassigned. When it was null, the new list is
                                                                                                        // assigned. Existing entries are never cleared: with
                                                                                                        // 2 items already present and 3 on the wire, the
                                                                                                        // result holds 5. Field 121 entries split into
                                                                                                        // separate runs by other fields are appended run
                                                                                                        // after run.
                                                                                                        List<global::BeltaZo.Domain.Entities.Slots.SlotsSymbolData> symbolData = (obj == list) ? null : list;
                                                                                                        if (symbolData != null)
                                                                                                        {
                                                                                                            global.SymbolData = symbolData;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (global == null)
                                                                                                    {
                                                                                                        global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                                                        ProtoReader.NoteObject(global, source);
                                                                                                    }
                                                                                                    // Fields 118 to 120 are floats read as 32-bit values
                                                                                                    // with ReadSingle and stored without any range
                                                                                                    // check.
                                                                                                    float reelBouncePower = source.ReadSingle();
                                                                                                    global.ReelBouncePower = reelBouncePower;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (global == null)
                                                                                                {
                                                                                                    global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                                                    ProtoReader.NoteObject(global, source);
                                                                                                }
                                                                                                float reelBounceScale = source.ReadSingle();
                                                                                                global.ReelBounceScale = reelBounceScale;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (global == null)
                                                                                            {
                                                                                                global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                                                ProtoReader.NoteObject(global, source);
                                                                                            }
                                                                                            float reelBounceTime = source.ReadSingle();
                                                                                            global.ReelBounceTime = reelBounceTime;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (global == null)
                                                                                        {
                                                                                            global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                                            ProtoReader.NoteObject(global, source);
                                                                                        }
                                                                                        // Fields 114 to 117 are stored as read. No check
                                                                                        // relates each minimum to its maximum, so a stream
                                                                                        // may set FirstReelMinDistance above
                                                                                        // FirstReelMaxDistance and both values are kept.
                                                                                        int laterReelMaxDistance = source.ReadInt32();
                                                                                        global.LaterReelMaxDistance = laterReelMaxDistance;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (global == null)
                                                                                    {
                                                                                        global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                                        ProtoReader.NoteObject(global, source);
                                                                                    }
                                                                                    int laterReelMinDistance = source.ReadInt32();
                                                                                    global.LaterReelMinDistance = laterReelMinDistance;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (global == null)
                                                                                {
                                                                                    global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                                    ProtoReader.NoteObject(global, source);
                                                                                }
                                                                                int firstReelMaxDistance = source.ReadInt32();
                                                                                global.FirstReelMaxDistance = firstReelMaxDistance;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (global == null)
                                                                            {
                                                                                global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                                ProtoReader.NoteObject(global, source);
                                                                            }
                                                                            int firstReelMinDistance = source.ReadInt32();
                                                                            global.FirstReelMinDistance = firstReelMinDistance;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (global == null)
                                                                        {
                                                                            global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                            ProtoReader.NoteObject(global, source);
                                                                        }
                                                                        // Field 113, ReelSpinTime, is a 32-bit float read
                                                                        // with ReadSingle and stored as is.
                                                                        float reelSpinTime = source.ReadSingle();
                                                                        global.ReelSpinTime = reelSpinTime;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (global == null)
                                                                    {
                                                                        global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                        ProtoReader.NoteObject(global, source);
                                                                    }
                                                                    // The guard means a null from ReadString leaves
                                                                    // ReelPrefab at its previous value instead of
                                                                    // overwriting it. The same pattern is used for
                                                                    // ColumnHeights, Name and InternalName.
                                                                    string reelPrefab = source.ReadString();
                                                                    if (reelPrefab != null)
                                                                    {
                                                                        global.ReelPrefab = reelPrefab;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (global == null)
                                                                {
                                                                    global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                    ProtoReader.NoteObject(global, source);
                                                                }
                                                                // ColumnHeights is kept as the raw string from the
                                                                // stream. No parsing or validation of its contents
                                                                // happens during deserialization.
                                                                string columnHeights = source.ReadString();
                                                                if (columnHeights != null)
                                                                {
                                                                    global.ColumnHeights = columnHeights;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (global == null)
                                                            {
                                                                global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                                ProtoReader.NoteObject(global, source);
                                                            }
                                                            // Fields 30 and 31 are 64-bit doubles read with
                                                            // ReadDouble, unlike the 32-bit float fields in the
                                                            // 113 to 120 range.
                                                            double specialRTPScale = source.ReadDouble();
                                                            global.SpecialRTPScale = specialRTPScale;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (global == null)
                                                        {
                                                            global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                            ProtoReader.NoteObject(global, source);
                                                        }
                                                        double rTPScale = source.ReadDouble();
                                                        global.RTPScale = rTPScale;
                                                    }
                                                }
                                                else
                                                {
                                                    if (global == null)
                                                    {
                                                        global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                        ProtoReader.NoteObject(global, source);
                                                    }
                                                    // ReferenceId, field 19, is a plain Int32 with no
                                                    // lookup or validation during reading.
                                                    int referenceId = source.ReadInt32();
                                                    global.ReferenceId = referenceId;
                                                }
                                            }
                                            else
                                            {
                                                if (global == null)
                                                {
                                                    global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                    ProtoReader.NoteObject(global, source);
                                                }
                                                // num now holds the raw enum integer rather than the
                                                // field number. The switch below translates it into
                                                // a SlotsLineAmount member by wire position instead
                                                // of casting it.
                                                num = source.ReadInt32();
                                                // Wire values 0–25 map one-to-one onto
                                                // Line100…Line200. Any other integer, negative ones
                                                // included, is rejected through ThrowEnumException
                                                // rather than stored.
                                                switch (num)
                                                {
                                                    case 0:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line100;
                                                        break;
                                                    case 1:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line95;
                                                        break;
                                                    case 2:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line90;
                                                        break;
                                                    case 3:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line85;
                                                        break;
                                                    case 4:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line80;
                                                        break;
                                                    case 5:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line75;
                                                        break;
                                                    case 6:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line70;
                                                        break;
                                                    case 7:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line65;
                                                        break;
                                                    case 8:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line60;
                                                        break;
                                                    case 9:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line55;
                                                        break;
                                                    case 10:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line50;
                                                        break;
                                                    case 11:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line40;
                                                        break;
                                                    case 12:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line30;
                                                        break;
                                                    case 13:
                                                        // Example trace: wire value 13 yields Line105, while
                                                        // 12 yields Line30. Wire values 0 to 12 run down
                                                        // from Line100 and 13 onward run up from Line105, so
                                                        // numeric order on the wire does not follow the line
                                                        // counts in the member names.
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line105;
                                                        break;
                                                    case 14:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line110;
                                                        break;
                                                    case 15:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line115;
                                                        break;
                                                    case 16:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line120;
                                                        break;
                                                    case 17:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line125;
                                                        break;
                                                    case 18:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line130;
                                                        break;
                                                    case 19:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line135;
                                                        break;
                                                    case 20:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line140;
                                                        break;
                                                    case 21:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line145;
                                                        break;
                                                    case 22:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line150;
                                                        break;
                                                    case 23:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line180;
                                                        break;
                                                    case 24:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line190;
                                                        break;
                                                    case 25:
                                                        value2 = global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line200;
                                                        break;
                                                    default:
                                                        // ThrowEnumException raises a protobuf-net exception
                                                        // naming SlotsLineAmount and the bad value, so
                                                        // deserialization of the whole message stops here.
                                                        source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount), num);
                                                        // This assignment exists only to satisfy C#
                                                        // definite-assignment rules after the throwing call;
                                                        // it is not reached at run time.
                                                        value2 = default(global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount);
                                                        break;
                                                }
                                                // For example, a stream whose field 18 carries wire
                                                // value 0 stores Line100 here, whatever member the
                                                // object held before.
                                                global.LineAmount = value2;
                                            }
                                        }
                                        else
                                        {
                                            if (global == null)
                                            {
                                                global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                                ProtoReader.NoteObject(global, source);
                                            }
                                            // num now holds the raw RandomSpin integer rather than
                                            // the field number. Like LineAmount, it is mapped
                                            // through an explicit switch and not cast.
                                            num = source.ReadInt32();
                                            // Wire values 0 to 6 each select one
                                            // SlotsRandomSpinMode member; for example, 3 yields
                                            // FreeSpinsNoneBack and 6 yields AlwaysBack. Any other
                                            // value, negative ones included, goes to the default
                                            // branch.
                                            switch (num)
                                            {
                                                case 0:
                                                    value = global::BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.FreeSpinsAllBack;
                                                    break;
                                                case 1:
                                                    value = global::BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.FreeSpinsRandom;
                                                    break;
                                                case 2:
                                                    value = global::BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.RandomAll;
                                                    break;
                                                case 3:
                                                    value = global::BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.FreeSpinsNoneBack;
                                                    break;
                                                case 4:
                                                    value = global::BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.FreeSpinsOddBack;
                                                    break;
                                                case 5:
                                                    value = global::BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.FreeSpinsEvenBack;
                                                    break;
                                                case 6:
                                                    value = global::BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.AlwaysBack;
                                                    break;
                                                default:
                                                    // Unlike CardType, an unlisted RandomSpin value is
                                                    // rejected through ThrowEnumException rather than
                                                    // stored, and the exception ends deserialization of
                                                    // the message.
                                                    source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode), num);
                                                    // Present only so value is definitely assigned in
                                                    // every branch; the preceding call throws before
                                                    // this line would run.
                                                    value = default(global::BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode);
                                                    break;
                                            }
                                            global.RandomSpin = value;
                                        }
                                    }
                                    else
                                    {
                                        if (global == null)
                                        {
                                            global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                            ProtoReader.NoteObject(global, source);
                                        }
                                        // CardType is taken by a direct cast with no switch. Any
                                        // integer is stored, including ones matching no named
                                        // CardTypes member: wire value 42 becomes (CardTypes)42
                                        // without an exception, unlike fields 15 and 18.
                                        global::BeltaZo.Domain.Entities.Enums.CardTypes cardType = (global::BeltaZo.Domain.Entities.Enums.CardTypes)source.ReadInt32();
                                        global.CardType = cardType;
                                    }
                                }
                                else
                                {
                                    if (global == null)
                                    {
                                        global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                        ProtoReader.NoteObject(global, source);
                                    }
                                    // CharmId, field 6, and VersionId, field 5, are plain Int32
                                    // values stored as read, with no lookup against other data.
                                    int charmId = source.ReadInt32();
                                    global.CharmId = charmId;
                                }
                            }
                            else
                            {
                                if (global == null)
                                {
                                    global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                    ProtoReader.NoteObject(global, source);
                                }
                                int versionId = source.ReadInt32();
                                global.VersionId = versionId;
                            }
                        }
                        else
                        {
                            if (global == null)
                            {
                                global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                                ProtoReader.NoteObject(global, source);
                            }
                            // InternalName, field 4, follows the same null guard as Name. A null
                            // result from ReadString leaves the existing value in place.
                            string internalName = source.ReadString();
                            if (internalName != null)
                            {
                                global.InternalName = internalName;
                            }
                        }
                    }
                    else
                    {
                        if (global == null)
                        {
                            global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                            ProtoReader.NoteObject(global, source);
                        }
                        string name = source.ReadString();
                        if (name != null)
                        {
                            global.Name = name;
                        }
                    }
                }
                else
                {
                    if (global == null)
                    {
                        global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                        ProtoReader.NoteObject(global, source);
                    }
                    // StartTime, field 2, is read through protobuf-net's BclHelpers DateTime
                    // encoding rather than as a plain integer. The writer for this field must
                    // therefore use the matching BclHelpers form.
                    DateTime startTime = BclHelpers.ReadDateTime(source);
                    global.StartTime = startTime;
                }
            }
            else
            {
                if (global == null)
                {
                    global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
                    ProtoReader.NoteObject(global, source);
                }
                // Id, field 1, is handled by the innermost else because it is the first number
                // tested. Each other field is tested against 1 before it moves on.
                int id = source.ReadInt32();
                global.Id = id;
            }
        }
        // Reached with global still null only when the message held no fields at all. Creating and
        // noting an instance here ensures an empty message deserializes to a default SlotsVersion
        // rather than null.
        if (global == null)
        {
            global = new global::BeltaZo.Domain.Entities.GameplayData.SlotsVersion();
            ProtoReader.NoteObject(global, source);
        }
        // Returns the instance the caller passed in when there was one; otherwise, the one created
        // during reading.
        return global;
    }

    /// <summary>
    /// Writes an SMGSpawnerConfig as up to ten fields, numbered 1 to 10 in ascending order. Integer
    /// weights and Id use varint encoding and the six float settings use fixed 32-bit encoding.
    /// Fields equal to zero are omitted entirely, so the matching Read leaves them at the
    /// constructor's default.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig obj, ProtoWriter dest)
    {
        Type type = obj.GetType();
        // Only the exact type is accepted. An instance of a subclass makes ThrowUnexpectedSubtype
        // throw instead of silently dropping the subclass's extra data.
        if (type != typeof(global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig), type);
        }
        int id = obj.Id;
        // Zero is omitted. Example trace: Id 150 is written as header byte 0x08 (field 1, varint)
        // followed by the varint bytes 0x96 0x01, three bytes in all, while Id 0 writes nothing.
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(id, dest);
        }
        // Fields 2 to 4 are Int32 varints. A negative weight is still written, because only zero
        // is skipped, and under protobuf's Int32 varint rules it occupies ten bytes.
        int additionalTimeWeight = obj.AdditionalTimeWeight;
        if (additionalTimeWeight != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(additionalTimeWeight, dest);
        }
        int creditItemWeight = obj.CreditItemWeight;
        if (creditItemWeight != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(creditItemWeight, dest);
        }
        int multiplierWeight = obj.MultiplierWeight;
        if (multiplierWeight != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(multiplierWeight, dest);
        }
        float spawnAngle = obj.SpawnAngle;
        // The comparison with 0f also treats -0f as zero, so negative zero is omitted and reads
        // back as the default. A NaN compares unequal to 0f and is written.
        if (spawnAngle != 0f)
        {
            // The header for field 5 with wire type Fixed32 is the single byte 0x2D, that is (5 <<
            // 3) | 5. It is followed by the float's four bytes.
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(spawnAngle, dest);
        }
        float spawnAngleVarianceLow = obj.SpawnAngleVarianceLow;
        if (spawnAngleVarianceLow != 0f)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(spawnAngleVarianceLow, dest);
        }
        // SpawnAngleVarianceLow and SpawnAngleVarianceHigh are written independently. No ordering
        // between the low and high values is enforced when writing.
        float spawnAngleVarianceHigh = obj.SpawnAngleVarianceHigh;
        if (spawnAngleVarianceHigh != 0f)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(spawnAngleVarianceHigh, dest);
        }
        float spawnRadius = obj.SpawnRadius;
        if (spawnRadius != 0f)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(spawnRadius, dest);
        }
        // VelocityRangeLow and VelocityRangeHigh, fields 9 and 10, are likewise written
        // independently, each only when non-zero.
        float velocityRangeLow = obj.VelocityRangeLow;
        if (velocityRangeLow != 0f)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(velocityRangeLow, dest);
        }
        float velocityRangeHigh = obj.VelocityRangeHigh;
        if (velocityRangeHigh != 0f)
        {
            // The header for field 10 with Fixed32 is 0x55, that is (10 << 3) | 5. It still fits
            // in one byte, as every field number up to 15 does.
            ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(velocityRangeHigh, dest);
        }
    }

    /// <summary>
    /// Reads an SMGSpawnerConfig, using the same field numbers as the Write above: 1 Id, 2 to 4
    /// weights, 5 to 10 spawn floats. A non-null global is filled in place; fields absent from the
    /// stream, including zeros the writer omitted, keep their current values.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig Read(global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig global, ProtoReader source)
    {
        int num;
        // Dispatch works as in the SlotsVersion reader: the loop ends at header 0, each known
        // number is tested in turn, and field 1 is handled by the innermost else.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    if (num != 7)
                                    {
                                        if (num != 8)
                                        {
                                            if (num != 9)
                                            {
                                                if (num != 10)
                                                {
                                                    // Reached only by field numbers other than 1 to 10.
                                                    // The object is still created and noted, so a
                                                    // message holding only unknown fields still yields a
                                                    // registered instance.
                                                    if (global == null)
                                                    {
                                                        global = new global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig();
                                                        ProtoReader.NoteObject(global, source);
                                                    }
                                                    // Skipping by wire type keeps the reader aligned on
                                                    // the next header when the stream carries fields
                                                    // this reader does not handle.
                                                    source.SkipField();
                                                }
                                                else
                                                {
                                                    if (global == null)
                                                    {
                                                        global = new global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig();
                                                        ProtoReader.NoteObject(global, source);
                                                    }
                                                    float velocityRangeHigh = source.ReadSingle();
                                                    global.VelocityRangeHigh = velocityRangeHigh;
                                                }
                                            }
                                            else
                                            {
                                                if (global == null)
                                                {
                                                    global = new global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig();
                                                    ProtoReader.NoteObject(global, source);
                                                }
                                                float velocityRangeLow = source.ReadSingle();
                                                global.VelocityRangeLow = velocityRangeLow;
                                            }
                                        }
                                        else
                                        {
                                            if (global == null)
                                            {
                                                global = new global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig();
                                                ProtoReader.NoteObject(global, source);
                                            }
                                            float spawnRadius = source.ReadSingle();
                                            global.SpawnRadius = spawnRadius;
                                        }
                                    }
                                    else
                                    {
                                        if (global == null)
                                        {
                                            global = new global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig();
                                            ProtoReader.NoteObject(global, source);
                                        }
                                        float spawnAngleVarianceHigh = source.ReadSingle();
                                        global.SpawnAngleVarianceHigh = spawnAngleVarianceHigh;
                                    }
                                }
                                else
                                {
                                    if (global == null)
                                    {
                                        global = new global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig();
                                        ProtoReader.NoteObject(global, source);
                                    }
                                    float spawnAngleVarianceLow = source.ReadSingle();
                                    global.SpawnAngleVarianceLow = spawnAngleVarianceLow;
                                }
                            }
                            else
                            {
                                if (global == null)
                                {
                                    global = new global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig();
                                    ProtoReader.NoteObject(global, source);
                                }
                                float spawnAngle = source.ReadSingle();
                                global.SpawnAngle = spawnAngle;
                            }
                        }
                        else
                        {
                            if (global == null)
                            {
                                global = new global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig();
                                ProtoReader.NoteObject(global, source);
                            }
                            int multiplierWeight = source.ReadInt32();
                            global.MultiplierWeight = multiplierWeight;
                        }
                    }
                    else
                    {
                        if (global == null)
                        {
                            global = new global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig();
                            ProtoReader.NoteObject(global, source);
                        }
                        int creditItemWeight = source.ReadInt32();
                        global.CreditItemWeight = creditItemWeight;
                    }
                }
                else
                {
                    if (global == null)
                    {
                        global = new global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig();
                        ProtoReader.NoteObject(global, source);
                    }
                    int additionalTimeWeight = source.ReadInt32();
                    global.AdditionalTimeWeight = additionalTimeWeight;
                }
            }
            else
            {
                if (global == null)
                {
                    global = new global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig();
                    ProtoReader.NoteObject(global, source);
                }
                int id = source.ReadInt32();
                global.Id = id;
            }
        }
        // Only an empty message leaves global null at this point. A default SMGSpawnerConfig is
        // then created and registered so the method never returns null.
        if (global == null)
        {
            global = new global::BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig();
            ProtoReader.NoteObject(global, source);
        }
        // Returns either the caller's instance, filled in place, or the one created during
        // reading.
        return global;
    }

    /// <summary>
    /// Writes a UserMomento. Three int-to-int dictionaries become repeated fields 1 to 3 with one
    /// length-delimited entry per pair, OldLevel becomes varint field 4 when non-zero, and each
    /// CollectionSets element becomes a length-delimited field 5.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.GameplayData.UserMomento obj, ProtoWriter dest)
    {
        Type type = obj.GetType();
        if (type != typeof(global::BeltaZo.Domain.Entities.GameplayData.UserMomento))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.GameplayData.UserMomento), type);
        }
        // A null dictionary writes nothing, and so does an empty one. Both therefore produce the
        // same bytes, and a reader of this stream cannot tell them apart.
        Dictionary<int, int> charmPieces = obj.CharmPieces;
        if (charmPieces != null)
        {
            // Each pair becomes its own field 1 entry. A dictionary with three pairs emits three
            // separate field 1 headers, each followed by its own sub-message.
            foreach (KeyValuePair<int, int> current in charmPieces)
            {
                // WireType.String marks a length-delimited payload; for field 1 this header is the
                // byte 0x0A, that is (1 << 3) | 2.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // The pair is a value type with no object identity, so null is passed as the
                // instance. EndSubItem, called with the same token, completes the length prefix
                // for the bytes written between the two calls.
                SubItemToken token = ProtoWriter.StartSubItem(null, dest);
                // The KeyValuePair<int, int> overload of Write writes the pair's contents inside
                // the sub-item opened just above.
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        Dictionary<int, int> charmGroupCount = obj.CharmGroupCount;
        if (charmGroupCount != null)
        {
            foreach (KeyValuePair<int, int> current2 in charmGroupCount)
            {
                // CharmGroupCount uses field 2 with header byte 0x12. PlayerCoins below uses field
                // 3 with header byte 0x1A. Both follow the same per-pair sub-item pattern as
                // CharmPieces.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(null, dest);
                Write(current2, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        Dictionary<int, int> playerCoins = obj.PlayerCoins;
        if (playerCoins != null)
        {
            foreach (KeyValuePair<int, int> current3 in playerCoins)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(null, dest);
                Write(current3, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        int oldLevel = obj.OldLevel;
        // OldLevel 0 is omitted, like the other zero integers in these writers. A reader therefore
        // keeps its default when the stream has no field 4.
        if (oldLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(oldLevel, dest);
        }
        // CollectionSets is written as repeated field 5, header byte 0x2A, one length-delimited
        // UserCollectionSet message per element. A null list writes nothing.
        List<global::BeltaZo.Domain.Entities.UserData.UserCollectionSet> collectionSets = obj.CollectionSets;
        if (collectionSets != null)
        {
            List<global::BeltaZo.Domain.Entities.UserData.UserCollectionSet> list = collectionSets;
            // Iterating by index writes the elements in list order, so a reader that appends field
            // 5 entries rebuilds them in the same order.
            for (int i = 0; i < list.Count; i++)
            {
                global::BeltaZo.Domain.Entities.UserData.UserCollectionSet value = list[i];
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                // Unlike the dictionary pairs, the element object itself is passed to
                // StartSubItem, which lets protobuf-net associate the sub-item with that instance
                // while its nested Write runs.
                SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
}
