/*
 * Converts five gameplay entity types to and from the protobuf wire format, as Write and Read
 * overloads on the ProtoSerializer TypeModel. Each Write checks the exact runtime type, then emits
 * fields in ascending number order. It skips zero scalars and null references, and wraps each
 * nested entity in a length-prefixed sub-item that calls the Write overload for that member's
 * type. Each Read loops over field headers and creates its target lazily, so it never returns
 * null. It merges into a passed-in object rather than replacing it, appends to existing lists in
 * place and skips unknown field numbers.
 */
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes a RetentionCalendarItem as tagged fields 1 to 5. Zero numbers and a null entry or list
    /// are left out, so the Read below keeps the target's values for them.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem obj, ProtoBuf.ProtoWriter writer)
    {
        // Only an object whose runtime type is exactly RetentionCalendarItem gets past this check
        // without the ThrowUnexpectedSubtype call; the fields written below are the ones declared
        // on that type.
        if (obj.GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem), obj.GetType());
        // Only zero is skipped, so a negative Id is still written, and a negative int32 varint
        // takes ten bytes on the wire.
        if(obj.Id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant,writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.Id,writer);
        }
        if(obj.RewardEntry != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String,writer);
            // The token marks a length-prefixed block, and the nested Write must run between
            // StartSubItem and EndSubItem so the prefix covers exactly the child's bytes.
            var tokenRewardEntry = ProtoBuf.ProtoWriter.StartSubItem(obj.RewardEntry,writer);
            Write(obj.RewardEntry, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tokenRewardEntry,writer);
        }
        if(obj.LootTable != null)
        {
            // Each entry gets its own field-3 header, so three entries yield three field-3 blocks
            // in a row; an empty list writes nothing and cannot be told apart from a null one when
            // read.
            foreach(var subItem in obj.LootTable)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String,writer);
                var tokenLootTable = ProtoBuf.ProtoWriter.StartSubItem(subItem,writer);
                Write(subItem, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tokenLootTable,writer);
            }
        }
        if(obj.UpToValue != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant,writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.UpToValue,writer);
        }
        // WinUpToValue is 64-bit and goes through WriteInt64, matched by ReadInt64 for field 5 in
        // Read.
        if(obj.WinUpToValue != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant,writer);
            ProtoBuf.ProtoWriter.WriteInt64(obj.WinUpToValue,writer);
        }
    }
    private static BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem Read(BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNum;
        // ReadFieldHeader returns zero at the end of the stream or of the enclosing sub-item,
        // which ends the loop.
        while((fieldNum = reader.ReadFieldHeader()) > 0)
        {
        switch (fieldNum)
        {
case 1:
// The target is created on the first field seen rather than up front, so a caller's object is used
// when one is given; NoteObject registers the new instance with the reader.
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem(),reader);
obj.Id = reader.ReadInt32();
break;
case 2:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem(),reader);
        // The current RewardEntry is passed in so the nested fields merge into it instead of
        // replacing it; when it is null, the nested Read creates one.
        var tmpA5dee331e1114d7fa7eb3e06fa33003c = obj.RewardEntry;
    var tokenA5dee331e1114d7fa7eb3e06fa33003c = ProtoBuf.ProtoReader.StartSubItem(reader);
    var valueA5dee331e1114d7fa7eb3e06fa33003c = Read(tmpA5dee331e1114d7fa7eb3e06fa33003c, reader);
    ProtoBuf.ProtoReader.EndSubItem(tokenA5dee331e1114d7fa7eb3e06fa33003c,reader);
    // The nested Read returns a non-null object on every path, so this assignment happens whenever
    // field 2 appears.
    if(valueA5dee331e1114d7fa7eb3e06fa33003c != null) obj.RewardEntry = valueA5dee331e1114d7fa7eb3e06fa33003c;
break;
case 3:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem(),reader);
// tmpA keeps the list reference the target had before reading, so the code can tell afterwards
// whether a new list was made.
var tmpdd90789e9cbe4f1f9ee644eff0cee96f = obj.LootTable; 
var tmpA = tmpdd90789e9cbe4f1f9ee644eff0cee96f;
if(tmpdd90789e9cbe4f1f9ee644eff0cee96f == null) tmpdd90789e9cbe4f1f9ee644eff0cee96f = new System.Collections.Generic.List<BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
// FieldNumber holds 3 from the header already consumed; reusing fieldNum here does not disturb the
// outer loop, which overwrites it on the next header.
fieldNum = reader.FieldNumber;
// A do-while is needed because the first element's header is already consumed. TryReadFieldHeader
// takes the next header only if it is also field 3, so consecutive entries are read here and any
// other field goes back to the outer loop.
do
{
    var tokenA48be89be7d44b348843c89f114ff289 = ProtoBuf.ProtoReader.StartSubItem(reader);
// Each element is read with a null target, so every entry becomes a new RewardEntry. Entries are
// appended: a target holding two entries, read with two more on the wire, ends with four.
tmpdd90789e9cbe4f1f9ee644eff0cee96f.Add(Read((BeltaZo.Domain.Entities.GameplayData.RewardEntry)null, reader));
    ProtoBuf.ProtoReader.EndSubItem(tokenA48be89be7d44b348843c89f114ff289,reader);
} while (reader.TryReadFieldHeader(fieldNum));

// If the list existed beforehand, it was filled in place, tmpA becomes null and the property is
// left alone. If the list was null, the new list is assigned, so a later non-adjacent run of field
// 3 finds it non-null and appends to it.
tmpA = (object)tmpA == (object)tmpdd90789e9cbe4f1f9ee644eff0cee96f ? null : tmpdd90789e9cbe4f1f9ee644eff0cee96f;
if(tmpA != null) obj.LootTable = tmpA;
break;
case 4:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem(),reader);
obj.UpToValue = reader.ReadInt32();
break;
case 5:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem(),reader);
obj.WinUpToValue = reader.ReadInt64();
break;
default:
// Unknown field numbers are skipped, so input carrying extra fields still reads, and the target is
// still created.
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem(),reader);
reader.SkipField();
break;
        }
    }
    // Input with no fields still yields a new instance here, so Read returns a non-null object on
    // every path.
    if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem(),reader);
return obj;
    }
    private static void Write(BeltaZo.Domain.Entities.GameplayData.RewardResult obj, ProtoBuf.ProtoWriter writer)
    {
        // Only an exact RewardResult gets past this check without the ThrowUnexpectedSubtype call.
        if (obj.GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.RewardResult))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.RewardResult), obj.GetType());
            // Field numbers run 1, 2, 3, 4 and then 6; this overload writes no field 5, and a
            // field 5 in the input is skipped by the default branch of Read.
            if(obj.MainRewardEntry != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String,writer);
                var tokenA80d06688c1845dc8fcda124c6894e62 = ProtoBuf.ProtoWriter.StartSubItem(obj.MainRewardEntry,writer);
                Write(obj.MainRewardEntry, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tokenA80d06688c1845dc8fcda124c6894e62,writer);
            }
            if(obj.ResultingRewardEntry != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String,writer);
                var tokena9cd7a2216424d5bb578139aa6168378 = ProtoBuf.ProtoWriter.StartSubItem(obj.ResultingRewardEntry,writer);
                Write(obj.ResultingRewardEntry, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tokena9cd7a2216424d5bb578139aa6168378,writer);
            }
            // UserMomento and PriorUserMomento go through the Write overload for their declared
            // type, each as its own length-prefixed block under fields 3 and 4.
            if(obj.UserMomento != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String,writer);
                var tokenb370f54832e84095b279cda935935c69 = ProtoBuf.ProtoWriter.StartSubItem(obj.UserMomento,writer);
                Write(obj.UserMomento, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tokenb370f54832e84095b279cda935935c69,writer);
            }
            if(obj.PriorUserMomento != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String,writer);
                var tokenc720596e7fc54974b453de55a3fb183c = ProtoBuf.ProtoWriter.StartSubItem(obj.PriorUserMomento,writer);
                Write(obj.PriorUserMomento, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tokenc720596e7fc54974b453de55a3fb183c,writer);
            }
            // ResultingRewardList holds RewardResult objects, so each element recurses into this
            // same overload, and the nesting depth of the output follows the depth of the object
            // graph.
            if(obj.ResultingRewardList != null)
            {
                var tmp06b4fe50840642498ca010dfefba12b7 = obj.ResultingRewardList;
        foreach(var subItem in tmp06b4fe50840642498ca010dfefba12b7)
        {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String,writer);
                var token7da493afee86446e8de974652e510ef2 = ProtoBuf.ProtoWriter.StartSubItem(subItem,writer);
                Write(subItem, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token7da493afee86446e8de974652e510ef2,writer);
        }
    }
    }
    private static BeltaZo.Domain.Entities.GameplayData.RewardResult Read(BeltaZo.Domain.Entities.GameplayData.RewardResult obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNum;
        while((fieldNum = reader.ReadFieldHeader()) > 0)
        {
        switch (fieldNum)
        {
case 1:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RewardResult(),reader);
        // The existing MainRewardEntry is handed to Read so a message carrying only some fields
        // updates just those; fields 2 to 4 repeat this pattern.
        var tmpc81c4c251ad04e0bb85fd58bc8da753b = obj.MainRewardEntry;
    var tokenc81c4c251ad04e0bb85fd58bc8da753b = ProtoBuf.ProtoReader.StartSubItem(reader);
    var valuec81c4c251ad04e0bb85fd58bc8da753b = Read(tmpc81c4c251ad04e0bb85fd58bc8da753b, reader);
    ProtoBuf.ProtoReader.EndSubItem(tokenc81c4c251ad04e0bb85fd58bc8da753b,reader);
    if(valuec81c4c251ad04e0bb85fd58bc8da753b != null) obj.MainRewardEntry = valuec81c4c251ad04e0bb85fd58bc8da753b;
break;
case 2:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RewardResult(),reader);
        var tmp972a60d5a40247d3bfc6bcee24c527f4 = obj.ResultingRewardEntry;
    var token972a60d5a40247d3bfc6bcee24c527f4 = ProtoBuf.ProtoReader.StartSubItem(reader);
    var value972a60d5a40247d3bfc6bcee24c527f4 = Read(tmp972a60d5a40247d3bfc6bcee24c527f4, reader);
    ProtoBuf.ProtoReader.EndSubItem(token972a60d5a40247d3bfc6bcee24c527f4,reader);
    if(value972a60d5a40247d3bfc6bcee24c527f4 != null) obj.ResultingRewardEntry = value972a60d5a40247d3bfc6bcee24c527f4;
break;
case 3:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RewardResult(),reader);
        var tmp772b0d7bbb104c9f92c3813de651e4ee = obj.UserMomento;
    var token772b0d7bbb104c9f92c3813de651e4ee = ProtoBuf.ProtoReader.StartSubItem(reader);
    var value772b0d7bbb104c9f92c3813de651e4ee = Read(tmp772b0d7bbb104c9f92c3813de651e4ee, reader);
    ProtoBuf.ProtoReader.EndSubItem(token772b0d7bbb104c9f92c3813de651e4ee,reader);
    if(value772b0d7bbb104c9f92c3813de651e4ee != null) obj.UserMomento = value772b0d7bbb104c9f92c3813de651e4ee;
break;
case 4:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RewardResult(),reader);
        var tmp134c4d79e8a042d1ad2a2e133e871af7 = obj.PriorUserMomento;
    var token134c4d79e8a042d1ad2a2e133e871af7 = ProtoBuf.ProtoReader.StartSubItem(reader);
    var value134c4d79e8a042d1ad2a2e133e871af7 = Read(tmp134c4d79e8a042d1ad2a2e133e871af7, reader);
    ProtoBuf.ProtoReader.EndSubItem(token134c4d79e8a042d1ad2a2e133e871af7,reader);
    if(value134c4d79e8a042d1ad2a2e133e871af7 != null) obj.PriorUserMomento = value134c4d79e8a042d1ad2a2e133e871af7;
break;
case 6:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RewardResult(),reader);
// tmpB preserves the original ResultingRewardList reference, and the following steps mirror the
// LootTable case.
var tmp616588b9afb746d2a2f5627b74af3c30 = obj.ResultingRewardList; 
var tmpB = tmp616588b9afb746d2a2f5627b74af3c30;
if(tmp616588b9afb746d2a2f5627b74af3c30 == null) tmp616588b9afb746d2a2f5627b74af3c30 = new System.Collections.Generic.List<BeltaZo.Domain.Entities.GameplayData.RewardResult>();
// number6 captures 6 from the consumed header, so TryReadFieldHeader continues only through
// consecutive field-6 entries.
int number6 = reader.FieldNumber;
do
{
    var token84f6bab23d8e4cd4ac84bff129e784c3 = ProtoBuf.ProtoReader.StartSubItem(reader);
// Each nested RewardResult is read with a null target, so the recursive call creates it, and it
// can itself carry a further list.
tmp616588b9afb746d2a2f5627b74af3c30.Add(Read((BeltaZo.Domain.Entities.GameplayData.RewardResult)null, reader));
    ProtoBuf.ProtoReader.EndSubItem(token84f6bab23d8e4cd4ac84bff129e784c3,reader);
} while (reader.TryReadFieldHeader(number6));

// The list is assigned only when a fresh one was created here; an existing list has already been
// appended to in place.
tmpB = (object)tmpB == (object)tmp616588b9afb746d2a2f5627b74af3c30 ? null : tmp616588b9afb746d2a2f5627b74af3c30;
if(tmpB != null) obj.ResultingRewardList = tmpB;
break;
default:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RewardResult(),reader);
reader.SkipField();
break;
        }
    }
    if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RewardResult(),reader);
return obj;
    }
    private static void Write(BeltaZo.Domain.Entities.GameplayData.RewardSplit obj, ProtoBuf.ProtoWriter writer)
    {
        // Only an exact RewardSplit gets past this check without the ThrowUnexpectedSubtype call.
        if (obj.GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.RewardSplit))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.RewardSplit), obj.GetType());
            // Values are written unpacked, one field-1 varint per element: [3, 5] becomes header 1
            // then 3, then header 1 then 5. Null and empty lists write nothing.
            if(obj.SplitAmounts != null)
            {
                var tmpb2c86f1de27149e5ba784cbcf126001d = obj.SplitAmounts;
        foreach(var item in tmpb2c86f1de27149e5ba784cbcf126001d)
        {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant,writer);
                // WriteInt64 uses a plain two's-complement varint without zigzag, so a negative
                // amount takes ten bytes.
                ProtoBuf.ProtoWriter.WriteInt64(item,writer);
        }
    }
    }
    private static BeltaZo.Domain.Entities.GameplayData.RewardSplit Read(BeltaZo.Domain.Entities.GameplayData.RewardSplit obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNum;
        while((fieldNum = reader.ReadFieldHeader()) > 0)
        {
        switch (fieldNum)
        {
case 1:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RewardSplit(),reader);
// tmpC records the prior list reference, so the property is assigned only when a new list is
// created here.
var tmp8c686126164749dd8080eb669bb1e5ba = obj.SplitAmounts; 
var tmpC = tmp8c686126164749dd8080eb669bb1e5ba;
if(tmp8c686126164749dd8080eb669bb1e5ba == null) tmp8c686126164749dd8080eb669bb1e5ba = new System.Collections.Generic.List<long>();
// Both encodings of a repeated int64 are accepted: a varint wire type means unpacked values, each
// with its own header, and String means one packed block.
if (reader.WireType != ProtoBuf.WireType.String)
{
    do
    {
        // TryReadFieldHeader continues only through consecutive field-1 values; a later run of
        // field 1 comes back through the outer loop and appends to the same list.
        tmp8c686126164749dd8080eb669bb1e5ba.Add(reader.ReadInt64());
    } while (reader.TryReadFieldHeader(fieldNum));
}
else
{
    // A packed block is one length-prefixed run of varints with no per-value headers; a block of
    // length 2 holding 3 and 5 adds both values.
    var tokenB7337829f326447ca9b303e78e36eae0 = ProtoBuf.ProtoReader.StartSubItem(reader);
    // HasSubValue reports whether bytes remain inside the block, so reading stops at the end given
    // by the length prefix.
    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
    {
        tmp8c686126164749dd8080eb669bb1e5ba.Add(reader.ReadInt64());
    }
    ProtoBuf.ProtoReader.EndSubItem(tokenB7337829f326447ca9b303e78e36eae0,reader);
}

// An existing SplitAmounts was extended in place and keeps its reference; only a newly created
// list is assigned.
tmpC = (object)tmpC == (object)tmp8c686126164749dd8080eb669bb1e5ba ? null : tmp8c686126164749dd8080eb669bb1e5ba;
if(tmpC != null) obj.SplitAmounts = tmpC;
break;
default:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RewardSplit(),reader);
reader.SkipField();
break;
        }
    }
    if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.RewardSplit(),reader);
return obj;
    }
    private static void Write(BeltaZo.Domain.Entities.GameplayData.Item obj, ProtoBuf.ProtoWriter writer)
    {
        // Only an exact Item gets past this check without the ThrowUnexpectedSubtype call.
        if (obj.GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.Item))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.Item), obj.GetType());
            // Strings are skipped only when null, so an empty string is still written as a
            // zero-length field and reads back as empty rather than leaving the target's value.
            if(obj.m_Name != null)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String,writer);
            ProtoBuf.ProtoWriter.WriteString(obj.m_Name, writer);
            }
            if(obj.m_Description != null)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String,writer);
            ProtoBuf.ProtoWriter.WriteString(obj.m_Description, writer);
            }
            // Zero is omitted, so reading into an existing Item keeps its nonzero m_Level when the
            // written value was zero.
            if(obj.m_Level != 0)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant,writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.m_Level, writer);
            }
            if(obj.m_PlayerLevelToUnlockCharm != 0)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant,writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.m_PlayerLevelToUnlockCharm, writer);
            }
            if(obj.m_Perks != null)
            {
                var tmp93b28e0a5c3c4e40807ee3e04cd96aa1 = obj.m_Perks;
        // Each Perk is written as its own field-5 sub-item through the Perk overload.
        foreach(var subItem in tmp93b28e0a5c3c4e40807ee3e04cd96aa1)
        {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String,writer);
                var token9c0407709d084fc5b143b8bd90d6b1b6 = ProtoBuf.ProtoWriter.StartSubItem(subItem,writer);
                Write(subItem, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token9c0407709d084fc5b143b8bd90d6b1b6,writer);
        }
    }
// m_timeAdded has no default check, so field 6 appears in every written Item, including one with a
// default DateTime; BclHelpers writes it as a length-delimited nested value.
ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String,writer);
ProtoBuf.BclHelpers.WriteDateTime(obj.m_timeAdded, writer);
            if(obj.m_DisplayPrefab != null)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String,writer);
            ProtoBuf.ProtoWriter.WriteString(obj.m_DisplayPrefab, writer);
            }
            if(obj.m_ScratchPrefab != null)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String,writer);
            ProtoBuf.ProtoWriter.WriteString(obj.m_ScratchPrefab, writer);
            }
            if(obj.m_2dDisplayPrefab != null)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String,writer);
            ProtoBuf.ProtoWriter.WriteString(obj.m_2dDisplayPrefab, writer);
            }
            if(obj.m_CardLootPrefab != null)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String,writer);
            ProtoBuf.ProtoWriter.WriteString(obj.m_CardLootPrefab, writer);
            }
    }
    private static BeltaZo.Domain.Entities.GameplayData.Item Read(BeltaZo.Domain.Entities.GameplayData.Item obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNum;
        while((fieldNum = reader.ReadFieldHeader()) > 0)
        {
        switch (fieldNum)
        {
case 1:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.Item(),reader);
// The assignment is guarded by a null check, so m_Name changes only when a string comes back;
// fields 2, 7, 8, 9 and 10 follow the same pattern.
var tmp253f6d10398c446f803999352854f38f = reader.ReadString();
if(tmp253f6d10398c446f803999352854f38f != null) obj.m_Name = tmp253f6d10398c446f803999352854f38f;
break;
case 2:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.Item(),reader);
var tmpe1740a38afda46eeb06b0bc64fd0e387 = reader.ReadString();
if(tmpe1740a38afda46eeb06b0bc64fd0e387 != null) obj.m_Description = tmpe1740a38afda46eeb06b0bc64fd0e387;
break;
case 3:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.Item(),reader);
obj.m_Level = reader.ReadInt32();
break;
case 4:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.Item(),reader);
obj.m_PlayerLevelToUnlockCharm = reader.ReadInt32();
break;
case 5:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.Item(),reader);
// tmpE keeps the prior m_Perks reference, and the append-then-assign steps follow the LootTable
// case, with numberE holding 5.
var tmp93b28e0a5c3c4e40807ee3e04cd96aa1 = obj.m_Perks; 
var tmpE = tmp93b28e0a5c3c4e40807ee3e04cd96aa1;
if(tmp93b28e0a5c3c4e40807ee3e04cd96aa1 == null) tmp93b28e0a5c3c4e40807ee3e04cd96aa1 = new System.Collections.Generic.List<BeltaZo.Domain.Entities.GameplayData.Perk>();
int numberE = reader.FieldNumber;
do
{
    var token9c0407709d084fc5b143b8bd90d6b1b6 = ProtoBuf.ProtoReader.StartSubItem(reader);
tmp93b28e0a5c3c4e40807ee3e04cd96aa1.Add(Read((BeltaZo.Domain.Entities.GameplayData.Perk)null, reader));
    ProtoBuf.ProtoReader.EndSubItem(token9c0407709d084fc5b143b8bd90d6b1b6,reader);
} while (reader.TryReadFieldHeader(numberE));

tmpE = (object)tmpE == (object)tmp93b28e0a5c3c4e40807ee3e04cd96aa1 ? null : tmp93b28e0a5c3c4e40807ee3e04cd96aa1;
if(tmpE != null) obj.m_Perks = tmpE;
break;
case 6:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.Item(),reader);
// Field 6 is read back through BclHelpers, matching the nested DateTime form that Write emits.
obj.m_timeAdded = ProtoBuf.BclHelpers.ReadDateTime(reader);
break;
case 7:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.Item(),reader);
var tmp00eb7de11bd14252890625f855f1a171 = reader.ReadString();
if(tmp00eb7de11bd14252890625f855f1a171 != null) obj.m_DisplayPrefab = tmp00eb7de11bd14252890625f855f1a171;
break;
case 8:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.Item(),reader);
var tmp9b05855e4e434519b94670972d697d4e = reader.ReadString();
if(tmp9b05855e4e434519b94670972d697d4e != null) obj.m_ScratchPrefab = tmp9b05855e4e434519b94670972d697d4e;
break;
case 9:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.Item(),reader);
var tmp1345cc05226f4d2493e37721f981c8fe = reader.ReadString();
if(tmp1345cc05226f4d2493e37721f981c8fe != null) obj.m_2dDisplayPrefab = tmp1345cc05226f4d2493e37721f981c8fe;
break;
case 10:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.Item(),reader);
var tmp4b0a6f24caa34950a95b9f8f15f9a209 = reader.ReadString();
if(tmp4b0a6f24caa34950a95b9f8f15f9a209 != null) obj.m_CardLootPrefab = tmp4b0a6f24caa34950a95b9f8f15f9a209;
break;
default:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.Item(),reader);
reader.SkipField();
break;
        }
    }
    if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.Item(),reader);
return obj;
    }
    private static void Write(BeltaZo.Domain.Entities.GameplayData.LobbyPip obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.LobbyPip))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.LobbyPip), obj.GetType());
            // LobbyPip has only scalar fields, so its message is flat with no sub-items: Id 7,
            // Level 0, RewardId 2 and IsCard true produce only fields 1, 3 and 4.
            if(obj.Id != 0)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant,writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.Id, writer);
            }
            if(obj.Level != 0)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant,writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.Level, writer);
            }
            if(obj.RewardId != 0)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant,writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.RewardId, writer);
            }
            // A false IsCard is omitted like a zero number, so when read into an existing target,
            // a true IsCard stays true even though false was written.
            if(obj.IsCard != false)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant,writer);
            ProtoBuf.ProtoWriter.WriteBoolean(obj.IsCard, writer);
            }
    }
    private static BeltaZo.Domain.Entities.GameplayData.LobbyPip Read(BeltaZo.Domain.Entities.GameplayData.LobbyPip obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNum;
        while((fieldNum = reader.ReadFieldHeader()) > 0)
        {
        switch (fieldNum)
        {
// Each case overwrites the property, so a field repeated in the input keeps the last value read.
case 1:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.LobbyPip(),reader);
obj.Id = reader.ReadInt32();
break;
case 2:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.LobbyPip(),reader);
obj.Level = reader.ReadInt32();
break;
case 3:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.LobbyPip(),reader);
obj.RewardId = reader.ReadInt32();
break;
case 4:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.LobbyPip(),reader);
obj.IsCard = reader.ReadBoolean();
break;
default:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.LobbyPip(),reader);
reader.SkipField();
break;
        }
    }
    // Input with no fields yields a LobbyPip holding all default values.
    if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.GameplayData.LobbyPip(),reader);
return obj;
    }
}
