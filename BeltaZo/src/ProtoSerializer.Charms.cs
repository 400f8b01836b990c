/*
 * Reads and writes Charm, CharmPiece, CharmPieces, Charms and FillData in the protobuf wire
 * format, as Read and Write overloads on the serializer's type model. Each writer shown first
 * rejects subclasses. It then emits only the fields whose value is not zero or null, each under a
 * fixed field number and wire type. Each reader loops over field headers, dispatches on the field
 * number and skips numbers it does not know. Readers take either an existing instance to merge
 * into or null. The container types Charms and CharmPieces nest their items as length-delimited
 * sub-messages under field 1, using the single-item overloads.
 */
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities;
using BeltaZo.Domain.Entities.GameplayData;
using ProtoBuf;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.Enums;

    
    public sealed partial class ProtoSerializer : TypeModel
    {
        /// <summary>
        /// Fills a Charm from the current message, or from the current sub-message when a caller
        /// has opened one, and returns it. When instance is not null, fields present on the wire
        /// overwrite its properties and absent fields keep their current values. This makes the
        /// call a merge rather than a fresh decode.
        /// </summary>
        private static Charm Read(Charm instance, ProtoReader source)
        {
            // ReadFieldHeader returns 0 when the message or the open sub-item is exhausted, which
            // ends the loop.
            while (source.ReadFieldHeader() > 0)
            {
                switch (source.FieldNumber)
                {
                    case 1:
                        // The object is created only when the first field arrives. NoteObject
                        // registers it with the reader before any field is set, so reference
                        // tracking in the reader sees this same instance.
                        if (instance == null) ProtoReader.NoteObject(instance = new Charm(), source);
                        {
                        int value = source.ReadInt32();
                        switch (value){
                            default:
                                // Only wire values 0 to 12 map to a CharmType. Any other number
                                // goes to ThrowEnumException, so the case numbers here must stay
                                // in step with the enum's wire values.
                                source.ThrowEnumException(typeof(CharmType), value);
                                instance.CharmType = CharmType.CHAMP;
                                break;
                            case 0:
                            	instance.CharmType = CharmType.CHAMP;
                            	break;
                            case 1:
                            	instance.CharmType = CharmType.UPDATED;
                            	break;
                            case 2:
                            	instance.CharmType = CharmType.ENHANCED;
                            	break;
                            case 3:
                            	instance.CharmType = CharmType.PERK;
                            	break;
                            case 4:
                            	instance.CharmType = CharmType.CURSE;
                            	break;
                            case 5:
                            	instance.CharmType = CharmType.STONE;
                            	break;
                            case 6:
                            	instance.CharmType = CharmType.PERMA;
                            	break;
                            case 7:
                            	instance.CharmType = CharmType.Card;
                            	break;
                            case 8:
                            	instance.CharmType = CharmType.Golden;
                            	break;
                            case 9:
                            	instance.CharmType = CharmType.Pack;
                            	break;
                            case 10:
                            	instance.CharmType = CharmType.Special;
                            	break;
                            case 11:
                            	instance.CharmType = CharmType.VIP;
                            	break;
                            case 12:
                            	instance.CharmType = CharmType.Calendar;
                            	break;
                        }
                        }
                        break;
                    case 2:
                        if (instance == null) ProtoReader.NoteObject(instance = new Charm(), source);
                        // Unlike field 1, this cast does no range check. Any int on the wire,
                        // including numbers with no named CardTypes member, is stored as it is.
                        instance.CardType = (CardTypes)source.ReadInt32();
                        
                        break;
                    case 3:
                        if (instance == null) ProtoReader.NoteObject(instance = new Charm(), source);
                        {
                        int value = source.ReadInt32();
                        instance.CharmId = value;
                        }
                        break;
                    case 4:
                        if (instance == null) ProtoReader.NoteObject(instance = new Charm(), source);
                        {
                        int value = source.ReadInt32();
                        instance.NextCharmId = value;
                        }
                        break;
                    case 5:
                        if (instance == null) ProtoReader.NoteObject(instance = new Charm(), source);
                        {
                        int value = source.ReadInt32();
                        instance.PiecesToMakeCharm = value;
                        }
                        break;
                    case 6:
                        if (instance == null) ProtoReader.NoteObject(instance = new Charm(), source);
                        {
                        int value = source.ReadInt32();
                        instance.CharmsToUpgradeToNextLevel = value;
                        }
                        break;
                    case 7:
                        if (instance == null) ProtoReader.NoteObject(instance = new Charm(), source);
                        {
                        string value = source.ReadString();
                        // A null from ReadString leaves the existing text in place instead of
                        // clearing it.
                        if (value != null) instance.CharmNextLevelText = value;
                        }
                        break;
                    case 8:
                        if (instance == null) ProtoReader.NoteObject(instance = new Charm(), source);
                        {
                        int value = source.ReadInt32();
                        instance.ReplaceCharmId = value;
                        }
                        break;
                    case 9:
                        if (instance == null) ProtoReader.NoteObject(instance = new Charm(), source);
                        {
                        int value = source.ReadInt32();
                        instance.CharmGroupId = value;
                        }
                        break;
                    case 10:
                        if (instance == null) ProtoReader.NoteObject(instance = new Charm(), source);
                        {
                        // The current CharmItem is handed to the Item reader so that it merges
                        // into that object. If CharmItem is null, the reader creates a new one.
                        Item tmpItem = instance.CharmItem;
                        // StartSubItem reads the length prefix and limits the nested Read to those
                        // bytes. EndSubItem then checks that the nested reader stopped exactly at
                        // that boundary, so the outer loop resumes at the next Charm field.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Item subItem = Read(tmpItem, source);
                        ProtoReader.EndSubItem(token, source);
                        // The property is only replaced when the nested read produced an object,
                        // so an existing CharmItem is kept if nothing comes back.
                        if (subItem != null) instance.CharmItem = subItem;
                        }
                        break;
                    default:
                        // Unknown field numbers are consumed and dropped, so data with extra
                        // fields still loads. Those fields are lost if the object is written back.
                        if (instance == null) ProtoReader.NoteObject(instance = new Charm(), source);
                        source.SkipField();
                        break;
                }
            }
            // An empty message never enters the switch, so the instance is created here. The
            // method therefore never returns null.
            if (instance == null) ProtoReader.NoteObject(instance = new Charm(), source);
            return instance;
        }
        /// <summary>
        /// Writes a CharmPiece's fields in field-number order 1 to 9. Zero ints and null strings
        /// are left out, which the CharmPiece reader turns back into untouched defaults.
        /// </summary>
        private static void Write(CharmPiece instance, ProtoWriter destination)
        {
            {
                var __type = instance.GetType();
                // Only the exact CharmPiece type is accepted, because these fields are all the
                // writer knows. A derived instance throws instead of silently losing its extra
                // data.
                if (__type != typeof(CharmPiece)) TypeModel.ThrowUnexpectedSubtype(typeof(CharmPiece), __type);
            }
            {
                int value = instance.CharmPieceId;
                // A zero id is not written at all. On reading, the property keeps whatever value
                // the target object already had, which is 0 for a fresh instance.
                if (value != 0)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, destination);
                    // Int32 values use varint encoding. A negative number is sign-extended and
                    // takes 10 bytes, while small positive numbers take 1 or 2.
                    ProtoWriter.WriteInt32(value, destination);
                }
            }
            {
                int value = instance.CharmId;
                if (value != 0)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, destination);
                    ProtoWriter.WriteInt32(value, destination);
                }
            }
            {
                int value = instance.PiecesForCharm;
                if (value != 0)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, destination);
                    ProtoWriter.WriteInt32(value, destination);
                }
            }
            {
                string value = instance.PieceAtlas;
                // Only null is skipped. An empty string is written as a zero-length field and
                // reads back as an empty string, not as null.
                if (value != null)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, destination);
                    ProtoWriter.WriteString(value, destination);
                }
            }
            {
                string value = instance.PieceSprite;
                if (value != null)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, destination);
                    ProtoWriter.WriteString(value, destination);
                }
            }
            {
                string value = instance.PiecePrefab;
                if (value != null)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, destination);
                    ProtoWriter.WriteString(value, destination);
                }
            }
            {
                string value = instance.PieceLootPrefab;
                if (value != null)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, destination);
                    ProtoWriter.WriteString(value, destination);
                }
            }
            {
                string value = instance.PiecePerkPrefab;
                if (value != null)
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, destination);
                    ProtoWriter.WriteString(value, destination);
                }
            }
            {
                string value = instance.PieceCombinePrefab;
                if (value != null)
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, destination);
                    ProtoWriter.WriteString(value, destination);
                }
            }
        }
        /// <summary>
        /// Decodes a CharmPiece with the same merge rules as the Charm reader. Fields 1 to 3 are
        /// varint ints and fields 4 to 9 are length-delimited strings, matching the numbers the
        /// CharmPiece writer uses.
        /// </summary>
        private static CharmPiece Read(CharmPiece instance, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0)
            {
                switch (source.FieldNumber)
                {
                    case 1:
                        if (instance == null) ProtoReader.NoteObject(instance = new CharmPiece(), source);
                        {
                        int value = source.ReadInt32();
                        instance.CharmPieceId = value;
                        }
                        break;
                    case 2:
                        if (instance == null) ProtoReader.NoteObject(instance = new CharmPiece(), source);
                        {
                        int value = source.ReadInt32();
                        instance.CharmId = value;
                        }
                        break;
                    case 3:
                        if (instance == null) ProtoReader.NoteObject(instance = new CharmPiece(), source);
                        {
                        int value = source.ReadInt32();
                        instance.PiecesForCharm = value;
                        }
                        break;
                    case 4:
                        if (instance == null) ProtoReader.NoteObject(instance = new CharmPiece(), source);
                        {
                        string value = source.ReadString();
                        // A missing or null value leaves the current PieceAtlas unchanged. The
                        // same rule holds for the other string fields below.
                        if (value != null) instance.PieceAtlas = value;
                        }
                        break;
                    case 5:
                        if (instance == null) ProtoReader.NoteObject(instance = new CharmPiece(), source);
                        {
                        string value = source.ReadString();
                        if (value != null) instance.PieceSprite = value;
                        }
                        break;
                    case 6:
                        if (instance == null) ProtoReader.NoteObject(instance = new CharmPiece(), source);
                        {
                        string value = source.ReadString();
                        if (value != null) instance.PiecePrefab = value;
                        }
                        break;
                    case 7:
                        if (instance == null) ProtoReader.NoteObject(instance = new CharmPiece(), source);
                        {
                        string value = source.ReadString();
                        if (value != null) instance.PieceLootPrefab = value;
                        }
                        break;
                    case 8:
                        if (instance == null) ProtoReader.NoteObject(instance = new CharmPiece(), source);
                        {
                        string value = source.ReadString();
                        if (value != null) instance.PiecePerkPrefab = value;
                        }
                        break;
                    case 9:
                        if (instance == null) ProtoReader.NoteObject(instance = new CharmPiece(), source);
                        {
                        string value = source.ReadString();
                        if (value != null) instance.PieceCombinePrefab = value;
                        }
                        break;
                    default:
                        if (instance == null) ProtoReader.NoteObject(instance = new CharmPiece(), source);
                        source.SkipField();
                        break;
                }
            }
            if (instance == null) ProtoReader.NoteObject(instance = new CharmPiece(), source);
            return instance;
        }
        /// <summary>
        /// Writes each element of CharmPiecesList as its own field-1 entry. A null list writes
        /// nothing, and an empty list also writes nothing, so both read back the same way.
        /// </summary>
        private static void Write(CharmPieces instance, ProtoWriter destination)
        {
            {
                var __type = instance.GetType();
                if (__type != typeof(CharmPieces)) TypeModel.ThrowUnexpectedSubtype(typeof(CharmPieces), __type);
            }
            {
                List<CharmPiece> list = instance.CharmPiecesList;
                if(list != null)
                    foreach(CharmPiece value in list)
                    {
                        // Field 1 with the length-delimited wire type gives the tag byte (1 << 3)
                        // | 2 = 0x0A before every piece. Two pieces therefore produce 0x0A,
                        // length, bytes, 0x0A, length, bytes.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, destination);
                        // StartSubItem reserves room for the length prefix. EndSubItem fills in
                        // the piece's byte count after the nested Write has run.
                        SubItemToken token = ProtoWriter.StartSubItem(value, destination);
                        Write(value, destination);
                        ProtoWriter.EndSubItem(token, destination);
                    }
            }
        }
        /// <summary>
        /// Rebuilds CharmPieces by appending every field-1 sub-message to CharmPiecesList. If the
        /// instance passed in already holds pieces, the decoded pieces are added after them, not
        /// put in their place.
        /// </summary>
        private static CharmPieces Read(CharmPieces instance, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0)
            {
                switch (source.FieldNumber)
                {
                    case 1:
                        if (instance == null) ProtoReader.NoteObject(instance = new CharmPieces(), source);
                        {List<CharmPiece> list = instance.CharmPiecesList; List<CharmPiece> originalList = list;
                        if (list == null) { list = new List<CharmPiece>(); }
                        int fieldNumber = source.FieldNumber;
                        // For the two-piece example, the first piece is read after the header that
                        // reached this case. TryReadFieldHeader(1) then finds the second header
                        // and reads it too, and on the next call returns false so the outer loop
                        // continues.
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing default(CharmPiece), which is null, makes every element a
                            // new object rather than a merge into an earlier one.
                            CharmPiece item = Read(default(CharmPiece), source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        // The property is assigned only when a new list was created. A reused list
                        // has already been changed in place.
                        if (originalList != list) instance.CharmPiecesList = list;
                        }
                        break;
                    default:
                        if (instance == null) ProtoReader.NoteObject(instance = new CharmPieces(), source);
                        source.SkipField();
                        break;
                }
            }
            if (instance == null) ProtoReader.NoteObject(instance = new CharmPieces(), source);
            return instance;
        }
        /// <summary>
        /// Writes each Charm in CharmsList as a length-delimited field-1 entry, using the Write
        /// overload for Charm between StartSubItem and EndSubItem.
        /// </summary>
        private static void Write(Charms instance, ProtoWriter destination)
        {
            {
                var __type = instance.GetType();
                if (__type != typeof(Charms)) TypeModel.ThrowUnexpectedSubtype(typeof(Charms), __type);
            }
            {
                List<Charm> list = instance.CharmsList;
                if(list != null)
                    foreach(Charm value in list)
                    {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, destination);
                        SubItemToken token = ProtoWriter.StartSubItem(value, destination);
                        Write(value, destination);
                        ProtoWriter.EndSubItem(token, destination);
                    }
            }
        }
        /// <summary>
        /// Decodes Charms with the same list handling as the CharmPieces reader. Decoded charms are
        /// appended to any list already on the instance, and consecutive field-1 entries are read
        /// in one inner loop.
        /// </summary>
        private static Charms Read(Charms instance, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0)
            {
                switch (source.FieldNumber)
                {
                    case 1:
                        if (instance == null) ProtoReader.NoteObject(instance = new Charms(), source);
                        {List<Charm> list = instance.CharmsList; List<Charm> originalList = list;
                        if (list == null) { list = new List<Charm>(); }
                        int fieldNumber = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each element is read from null through the Charm reader above. The
                            // reader creates a Charm even for an empty sub-message, so a Charm is
                            // added for every entry.
                            Charm item = Read(default(Charm), source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        if (originalList != list) instance.CharmsList = list;
                        }
                        break;
                    default:
                        if (instance == null) ProtoReader.NoteObject(instance = new Charms(), source);
                        source.SkipField();
                        break;
                }
            }
            if (instance == null) ProtoReader.NoteObject(instance = new Charms(), source);
            return instance;
        }
        /// <summary>
        /// Writes FillData using three encodings: varint for the ints and the long, fixed 64-bit
        /// for the double, and fixed 32-bit for the float.
        /// </summary>
        private static void Write(FillData instance, ProtoWriter destination)
        {
            {
                var __type = instance.GetType();
                if (__type != typeof(FillData)) TypeModel.ThrowUnexpectedSubtype(typeof(FillData), __type);
            }
            {
                int value = instance.Id;
                if (value != 0)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, destination);
                    ProtoWriter.WriteInt32(value, destination);
                }
            }
            {
                double value = instance.FillAmount;
                // The comparison follows IEEE rules. Negative zero equals 0 and is not written, so
                // it reads back as the target's current value. NaN is not equal to 0, so it is
                // written.
                if (value != 0)
                {
                    // The tag for field 2 with wire type 1 is (2 << 3) | 1 = 0x11. It is followed
                    // by exactly 8 little-endian bytes, whatever the value.
                    ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, destination);
                    ProtoWriter.WriteDouble(value, destination);
                }
            }
            {
                float value = instance.FillChance;
                if (value != 0)
                {
                    // The tag for field 3 with wire type 5 is (3 << 3) | 5 = 0x1D. It is followed
                    // by exactly 4 bytes, so the float keeps its full single precision.
                    ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, destination);
                    ProtoWriter.WriteSingle(value, destination);
                }
            }
            {
                int value = instance.FillMax;
                if (value != 0)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, destination);
                    ProtoWriter.WriteInt32(value, destination);
                }
            }
            {
                long value = instance.LongFillAmount;
                if (value != 0L)
                {
                    // The long is written as a plain varint. A value such as 300 takes 2 bytes,
                    // and a negative value takes 10.
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, destination);
                    ProtoWriter.WriteInt64(value, destination);
                }
            }
        }
        /// <summary>
        /// Decodes FillData with the same merge rules as the other readers. Each field is read with
        /// the width and encoding the FillData writer used for that number.
        /// </summary>
        private static FillData Read(FillData instance, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0)
            {
                switch (source.FieldNumber)
                {
                    case 1:
                        if (instance == null) ProtoReader.NoteObject(instance = new FillData(), source);
                        {
                        int value = source.ReadInt32();
                        instance.Id = value;
                        }
                        break;
                    case 2:
                        if (instance == null) ProtoReader.NoteObject(instance = new FillData(), source);
                        {
                        // ReadDouble relies on the header's wire type, which the FillData writer
                        // sets to fixed 64-bit for field 2. Both sides must change together if
                        // this field's type ever changes.
                        double value = source.ReadDouble();
                        instance.FillAmount = value;
                        }
                        break;
                    case 3:
                        if (instance == null) ProtoReader.NoteObject(instance = new FillData(), source);
                        {
                        float value = source.ReadSingle();
                        instance.FillChance = value;
                        }
                        break;
                    case 4:
                        if (instance == null) ProtoReader.NoteObject(instance = new FillData(), source);
                        {
                        int value = source.ReadInt32();
                        instance.FillMax = value;
                        }
                        break;
                    case 5:
                        if (instance == null) ProtoReader.NoteObject(instance = new FillData(), source);
                        {
                        // ReadInt64 decodes the full varint, so values beyond the Int32 range
                        // round-trip through this field, unlike FillMax.
                        long value = source.ReadInt64();
                        instance.LongFillAmount = value;
                        }
                        break;
                    default:
                        if (instance == null) ProtoReader.NoteObject(instance = new FillData(), source);
                        source.SkipField();
                        break;
                }
            }
            // As in the other readers, a message with no fields still yields a new FillData with
            // default values, never null.
            if (instance == null) ProtoReader.NoteObject(instance = new FillData(), source);
            return instance;
        }
    }
