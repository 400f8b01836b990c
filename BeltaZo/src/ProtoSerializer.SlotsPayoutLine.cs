/*
 * Converts a SlotsPayoutLine to and from the protobuf wire format by hand, as part of the
 * ProtoSerializer type model. Write emits the object's members as numbered fields in ascending
 * order, field 1 and then fields 3 through 33. It leaves out every member that holds its type's
 * default or a null reference, and it writes the seven double arrays unpacked, with one header per
 * element. Read walks the field headers of a stream in whatever order they come and creates the
 * target object on the first header if none was passed. It assigns each recognised field, so a
 * later occurrence of a scalar field overwrites an earlier one. The two methods share no state,
 * and their field numbers and wire types must agree for a written line to read back.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Slots;

public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Writes the fields of a straight to b with no length prefix or start and end markers of its
    /// own, so the caller must already have opened the message or sub-item these fields belong to.
    /// Each scalar member becomes a header, which is the field number shifted left three bits and
    /// OR'd with the wire type, followed by its encoded value.
    /// </summary>
    private static void Write(global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine a, ProtoBuf.ProtoWriter b) {
        // Only an instance whose runtime type is exactly SlotsPayoutLine passes this test. For any
        // other type, including a derived one, ThrowUnexpectedSubtype is called with the expected
        // and actual types before anything reaches b.
        if (!object.ReferenceEquals(a.GetType(), typeof(global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine))) ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine), a.GetType());
        
        {
            // One int local is reused for every Int32 member below. A zero value emits nothing, so
            // a reader that merges into an existing object keeps whatever that object already held
            // for the member instead of receiving zero.
            int val = a.Width;
            if(val != default(int))
            {
                // Field 1 with the Variant wire type gives the header byte (1 << 3) | 0 = 8. A
                // Width of 5 then follows as the single byte 5, which makes two bytes in all.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
                // A negative value is sign-extended to 64 bits and written as a ten-byte varint
                // under the protobuf encoding rules, so a Width of -1 costs ten bytes after its
                // header.
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            // The numbering jumps from field 1 to field 3, so no field 2 is ever written, and Read
            // has no case for field 2 either.
            val = a.Id;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            val = a.SymbolId;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            // CategoryId, WinningCategoryId, PayoutMultiplier and Quality follow the same rule of
            // skipping zero and writing an Int32 varint, on fields 5 to 8.
            val = a.CategoryId;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            val = a.WinningCategoryId;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            val = a.PayoutMultiplier;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            val = a.Quality;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            // A false MatchWilds is omitted. A true value goes out as the varint 1 after the
            // header (9 << 3) | 0 = 72.
            bool flag = a.MatchWilds;
            if(flag != default(bool))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, b);
            }
            // Only a null Name is skipped. Any other string is written as a length-delimited field
            // that holds its UTF-8 bytes after a varint byte count.
            string obj = a.Name;
            if(obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(obj, b);
            }
            // The enum is compared with its zero value, and only a non-zero value is cast to int
            // and written as a varint, so the numeric value of the enum is what goes on the wire.
            global::BeltaZo.Domain.Entities.Enums.RewardType enum_val = a.RewardType;
            if(enum_val != default(global::BeltaZo.Domain.Entities.Enums.RewardType))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32((int)enum_val, b);
            }
            // Win1 through Win7 are 64-bit and use WriteInt64. From field 16 on, the header no
            // longer fits in one byte: field 15 gives (15 << 3) | 0 = 120, still one byte, but
            // field 16 gives 128, which needs two varint bytes.
            long lng = a.Win1;
            if(lng != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt64(lng, b);
            }
            lng = a.Win2;
            if(lng != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt64(lng, b);
            }
            lng = a.Win3;
            if(lng != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt64(lng, b);
            }
            lng = a.Win4;
            if(lng != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt64(lng, b);
            }
            lng = a.Win5;
            if(lng != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt64(lng, b);
            }
            lng = a.Win6;
            if(lng != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt64(lng, b);
            }
            lng = a.Win7;
            if(lng != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt64(lng, b);
            }
            // Reel1 to Reel7 use fields 19 to 25 with the same rule of skipping zero.
            val = a.Reel1;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            val = a.Reel2;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            val = a.Reel3;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            val = a.Reel4;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            val = a.Reel5;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            val = a.Reel6;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            val = a.Reel7;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
            // Each double array is written unpacked, so every element gets its own Fixed64 header
            // followed by eight little-endian bytes. Zero elements are written as well, because
            // only the array reference is tested. For field 26 the header is (26 << 3) | 1 = 209,
            // which takes two varint bytes, so an array of seven values costs 7 × (2 + 8) = 70
            // bytes.
            double[] arr = a.SingleReelNoWildChances;
            // A null array and a zero-length array both produce no bytes, so the reading side
            // cannot tell them apart and leaves that member as it was.
            if(arr != null)
            {
                foreach (var dbl in arr)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Fixed64, b);
                    ProtoBuf.ProtoWriter.WriteDouble(dbl, b);
                }
            }
            // Fields 27 to 32 use the same per-element layout as field 26, each under its own
            // field number. Read accepts either this unpacked form or a packed one for every one
            // of them.
            arr = a.SingleReelOverallChances;
            if(arr != null)
            {
                foreach (var dbl in arr)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Fixed64, b);
                    ProtoBuf.ProtoWriter.WriteDouble(dbl, b);
                }
            }
            arr = a.ExpectedValues;
            if(arr != null)
            {
                foreach (var dbl in arr)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Fixed64, b);
                    ProtoBuf.ProtoWriter.WriteDouble(dbl, b);
                }
            }
            arr = a.CumulativeReelChances;
            if(arr != null)
            {
                foreach (var dbl in arr)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Fixed64, b);
                    ProtoBuf.ProtoWriter.WriteDouble(dbl, b);
                }
            }
            arr = a.CumulativeEVMultipliers;
            if(arr != null)
            {
                foreach (var dbl in arr)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Fixed64, b);
                    ProtoBuf.ProtoWriter.WriteDouble(dbl, b);
                }
            }
            arr = a.NoParentCumulativeEVMultipliers;
            if(arr != null)
            {
                foreach (var dbl in arr)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Fixed64, b);
                    ProtoBuf.ProtoWriter.WriteDouble(dbl, b);
                }
            }
            arr = a.SingleReelEVMultiplier;
            if(arr != null)
            {
                foreach (var dbl in arr)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Fixed64, b);
                    ProtoBuf.ProtoWriter.WriteDouble(dbl, b);
                }
            }
            // RewardItemId carries the highest number, 33, and is written last, so the whole
            // output stays in ascending field order.
            val = a.RewardItemId;
            if(val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(val, b);
            }
        }
    }

    /// <summary>
    /// Reads fields until the header reader returns 0, which marks the end of the message or
    /// sub-message. If a is non-null the data is merged into it. Fields missing from the stream
    /// keep their current values, and array fields are replaced.
    /// </summary>
    private static global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine Read(global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine a, ProtoBuf.ProtoReader b) {
        // num holds the field number of the header just read. ReadFieldHeader also records that
        // field's wire type on b, and the array cases consult it.
        int num;
        // Headers are handled in arrival order, so field order on the wire does not matter. A
        // stream that holds Width=3 and then Width=9 runs case 1 twice, and the second assignment
        // leaves Width at 9.
        while ((num = b.ReadFieldHeader()) > 0 
)
        {
            switch (num)
            {
                case 1: //Width
                {
                    // The target is created only when a header of any kind arrives and no object
                    // exists yet. When the caller passes an object, every case writes into that
                    // object instead. NoteObject registers the new instance with the reader right
                    // after construction, before any member is set.
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    // ReadInt32 decodes the varint. The ten-byte negative encoding that Write
                    // produces for -1 therefore reads back as -1.
                    int val = b.ReadInt32();
                    a.Width = val;
                    break;
                }
                case 3: //Id
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    int val = b.ReadInt32();
                    a.Id = val;
                    break;
                }
                case 4: //SymbolId
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    int val = b.ReadInt32();
                    a.SymbolId = val;
                    break;
                }
                case 5: //CategoryId
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    int val = b.ReadInt32();
                    a.CategoryId = val;
                    break;
                }
                case 6: //WinningCategoryId
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    int val = b.ReadInt32();
                    a.WinningCategoryId = val;
                    break;
                }
                case 7: //PayoutMultiplier
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    int val = b.ReadInt32();
                    a.PayoutMultiplier = val;
                    break;
                }
                case 8: //Quality
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    int val = b.ReadInt32();
                    a.Quality = val;
                    break;
                }
                case 9: //MatchWilds
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    bool flag = b.ReadBoolean();
                    a.MatchWilds = flag;
                    break;
                }
                case 10: //Name
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    string objVal = b.ReadString();
                    // Name is assigned only when ReadString gives a non-null value, and otherwise
                    // keeps its current value.
                    if (objVal != default(string)) a.Name = objVal;
                    break;
                }
                case 11: //RewardType
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    // The integer is cast to RewardType without any check that it names a defined
                    // member, so an unrecognised number is stored as that raw value.
                    global::BeltaZo.Domain.Entities.Enums.RewardType enumVal = (global::BeltaZo.Domain.Entities.Enums.RewardType)b.ReadInt32();
                    a.RewardType = enumVal;
                    break;
                }
                case 12: //Win1
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    // Win1 to Win7 are read with ReadInt64 to match the 64-bit writes, so values
                    // beyond the Int32 range survive a round trip.
                    long lng = b.ReadInt64();
                    a.Win1 = lng;
                    break;
                }
                case 13: //Win2
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    long lng = b.ReadInt64();
                    a.Win2 = lng;
                    break;
                }
                case 14: //Win3
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    long lng = b.ReadInt64();
                    a.Win3 = lng;
                    break;
                }
                case 15: //Win4
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    long lng = b.ReadInt64();
                    a.Win4 = lng;
                    break;
                }
                case 16: //Win5
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    long lng = b.ReadInt64();
                    a.Win5 = lng;
                    break;
                }
                case 17: //Win6
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    long lng = b.ReadInt64();
                    a.Win6 = lng;
                    break;
                }
                case 18: //Win7
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    long lng = b.ReadInt64();
                    a.Win7 = lng;
                    break;
                }
                case 19: //Reel1
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    // Reel1 to Reel7, fields 19 to 25, are plain Int32 reads like Width.
                    int val = b.ReadInt32();
                    a.Reel1 = val;
                    break;
                }
                case 20: //Reel2
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    int val = b.ReadInt32();
                    a.Reel2 = val;
                    break;
                }
                case 21: //Reel3
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    int val = b.ReadInt32();
                    a.Reel3 = val;
                    break;
                }
                case 22: //Reel4
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    int val = b.ReadInt32();
                    a.Reel4 = val;
                    break;
                }
                case 23: //Reel5
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    int val = b.ReadInt32();
                    a.Reel5 = val;
                    break;
                }
                case 24: //Reel6
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    int val = b.ReadInt32();
                    a.Reel6 = val;
                    break;
                }
                case 25: //Reel7
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    int val = b.ReadInt32();
                    a.Reel7 = val;
                    break;
                }
                case 26: //SingleReelNoWildChances
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    double[] arr;
                    int readCount;
                    var lst = new List<double>();
                    // A length-delimited wire type means the values arrive packed: one header, a
                    // byte length, and then eight bytes per double, so a packed length of 24 gives
                    // three values. StartSubItem and EndSubItem mark the bounds of that block, and
                    // HasSubValue stops the loop at its end. Write itself only produces the
                    // unpacked form, which the else branch handles.
                    if (b.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, b)) lst.Add(b.ReadDouble());
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                    }
                    else
                    {
                        // In unpacked form the first value's header has already been consumed.
                        // TryReadFieldHeader then consumes following headers only while they carry
                        // this same field number, so a run of consecutive elements is gathered in
                        // one pass. If the run is broken by another field, the case runs again
                        // later and its values replace the earlier ones.
                        readCount = b.FieldNumber;
                        do
                        {
                            lst.Add(b.ReadDouble());
                        } while(b.TryReadFieldHeader(readCount));
                    }
                    // The member is marked OverwriteList, so the values read replace the array
                    // the object held, such as the seven zeros the constructor makes, instead of
                    // being appended to it. ToArray never returns null, so the member is always
                    // assigned, including with a zero-length array.
                    arr = lst.ToArray();
                    if (arr != default(double[])) a.SingleReelNoWildChances = arr;
                    break;
                }
                case 27: //SingleReelOverallChances
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    double[] arr;
                    int readCount;
                    var lst = new List<double>();
                    // This case reads the same way as field 26: packed or unpacked input
                    // replaces the existing elements.
                    if (b.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, b)) lst.Add(b.ReadDouble());
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                    }
                    else
                    {
                        readCount = b.FieldNumber;
                        do
                        {
                            lst.Add(b.ReadDouble());
                        } while(b.TryReadFieldHeader(readCount));
                    }
                    arr = lst.ToArray();
                    if (arr != default(double[])) a.SingleReelOverallChances = arr;
                    break;
                }
                case 28: //ExpectedValues
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    double[] arr;
                    int readCount;
                    var lst = new List<double>();
                    // Field 28 is read the same way as field 26. Each run of the case starts from
                    // a new list, takes packed or unpacked input, and stores the result as a fresh
                    // array.
                    if (b.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, b)) lst.Add(b.ReadDouble());
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                    }
                    else
                    {
                        readCount = b.FieldNumber;
                        do
                        {
                            lst.Add(b.ReadDouble());
                        } while(b.TryReadFieldHeader(readCount));
                    }
                    arr = lst.ToArray();
                    if (arr != default(double[])) a.ExpectedValues = arr;
                    break;
                }
                case 29: //CumulativeReelChances
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    double[] arr;
                    int readCount;
                    var lst = new List<double>();
                    // Because every run of this case starts from an empty list, input that splits
                    // field 29 into two runs leaves only the second run's values. For example, two
                    // values, then another field, then one value leaves CumulativeReelChances
                    // holding that single last value.
                    if (b.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, b)) lst.Add(b.ReadDouble());
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                    }
                    else
                    {
                        readCount = b.FieldNumber;
                        do
                        {
                            lst.Add(b.ReadDouble());
                        } while(b.TryReadFieldHeader(readCount));
                    }
                    arr = lst.ToArray();
                    if (arr != default(double[])) a.CumulativeReelChances = arr;
                    break;
                }
                case 30: //CumulativeEVMultipliers
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    double[] arr;
                    int readCount;
                    var lst = new List<double>();
                    // Same packed-or-unpacked read and replace as field 26.
                    if (b.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, b)) lst.Add(b.ReadDouble());
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                    }
                    else
                    {
                        readCount = b.FieldNumber;
                        do
                        {
                            lst.Add(b.ReadDouble());
                        } while(b.TryReadFieldHeader(readCount));
                    }
                    arr = lst.ToArray();
                    if (arr != default(double[])) a.CumulativeEVMultipliers = arr;
                    break;
                }
                case 31: //NoParentCumulativeEVMultipliers
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    double[] arr;
                    int readCount;
                    var lst = new List<double>();
                    // Same packed-or-unpacked read and replace as field 26.
                    if (b.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, b)) lst.Add(b.ReadDouble());
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                    }
                    else
                    {
                        readCount = b.FieldNumber;
                        do
                        {
                            lst.Add(b.ReadDouble());
                        } while(b.TryReadFieldHeader(readCount));
                    }
                    arr = lst.ToArray();
                    if (arr != default(double[])) a.NoParentCumulativeEVMultipliers = arr;
                    break;
                }
                case 32: //SingleReelEVMultiplier
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    double[] arr;
                    int readCount;
                    var lst = new List<double>();
                    // Same packed-or-unpacked read and replace as field 26.
                    if (b.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, b)) lst.Add(b.ReadDouble());
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                    }
                    else
                    {
                        readCount = b.FieldNumber;
                        do
                        {
                            lst.Add(b.ReadDouble());
                        } while(b.TryReadFieldHeader(readCount));
                    }
                    arr = lst.ToArray();
                    if (arr != default(double[])) a.SingleReelEVMultiplier = arr;
                    break;
                }
                case 33: //RewardItemId
                {
                    if(a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    // RewardItemId is read as a plain Int32 like the other integer fields.
                    int val = b.ReadInt32();
                    a.RewardItemId = val;
                    break;
                }
                default:
                {
                    // Any field number without a case, including 2, lands here. The object is
                    // still created first, so a message made only of unknown fields yields a
                    // SlotsPayoutLine instead of null. SkipField then steps over the value
                    // according to its wire type.
                    if (a == null) {
                        var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
                    }
                    b.SkipField();
                    break;
                }
            }
        }
        // With no headers at all, as for an empty sub-message or a zero-length stream, the loop
        // never runs. If no object was passed, a is still null, and a new instance is created here
        // so that Read never returns null.
        if (a == null) {
            var obj = new global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine();
        ProtoBuf.ProtoReader.NoteObject(obj, b);
        
                        a = obj;
        }
        // The returned reference is the caller's own object when one was passed in, and otherwise
        // the instance created during the read. A caller that passed null must use the return
        // value to get the object.
        return a;
    }
}
