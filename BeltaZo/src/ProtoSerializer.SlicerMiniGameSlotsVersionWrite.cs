/*
 * Serializes and deserializes two game data types with protobuf-net's low-level ProtoWriter and
 * ProtoReader. The Write overloads check that the object is exactly the expected type, then emit
 * each member under a fixed field number. Numeric, string, enum and reference members equal to
 * their default value are left out, so the stream carries only members that were set. StartTime
 * and some sub-messages take different paths, described where they occur. SlicerMiniGameData also
 * has a Read counterpart that rebuilds an instance field by field and ignores field numbers it
 * does not know.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ProtoBuf.Meta;
using ProtoBuf;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf.Serializers;

    public sealed partial class ProtoSerializer : TypeModel
    {
        private static void Write(BeltaZo.Domain.Entities.GameplayData.SlicerMiniGameData
            obj, ProtoWriter dest)
        {
            // The exact-type comparison rejects derived classes, because this writer knows only
            // the members of this type and would silently drop any extra ones.
            if (obj.GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.SlicerMiniGameData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.SlicerMiniGameData), obj.GetType());
            }
            Int32 tmp0 = obj.NumVisits;
            // A NumVisits of zero writes nothing, so zero and "never set" look the same on the
            // wire; a non-zero value such as 3 comes out as the tag byte 0x08 (field 1, varint)
            // followed by 0x03.
            if (tmp0 != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                // WriteInt32 in varint form spends ten bytes on any negative count, against one
                // byte for 0 through 127.
                ProtoWriter.WriteInt32(tmp0, dest);
            }
        }


        /// <summary>
        /// Takes an existing instance or null, and returns the instance it filled, creating one if
        /// none was passed in.
        /// </summary>
        private static BeltaZo.Domain.Entities.GameplayData.SlicerMiniGameData Read(
            BeltaZo.Domain.Entities.GameplayData.SlicerMiniGameData value, ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns zero when the current message ends, so the loop reads until
            // no fields are left.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if(num != 1)
                {
                    // The instance is created even for a field that is skipped, so a message
                    // holding only unknown fields still yields an object.
                    if(value == null)
                    {
                        value = new BeltaZo.Domain.Entities.GameplayData.SlicerMiniGameData();
                        // NoteObject registers each new instance with the reader as soon as it is
                        // created, before any of its fields are read.
                        ProtoReader.NoteObject(value, source);
                    }
                    // SkipField consumes the unknown field's payload according to its wire type,
                    // which keeps the reader aligned on the next header.
                    source.SkipField();
                    continue;
                }
                if(value == null)
                {
                    value = new BeltaZo.Domain.Entities.GameplayData.SlicerMiniGameData();
                    ProtoReader.NoteObject(value, source);
                }
                Int32 tmp;
                tmp = source.ReadInt32();
                // If field 1 occurs more than once, each occurrence overwrites the last, so the
                // final value in the stream wins.
                value.NumVisits = tmp;
            }
            // An empty message never enters the loop, and a fresh default instance is returned
            // instead of null.
            if(value == null)
            {
                value = new BeltaZo.Domain.Entities.GameplayData.SlicerMiniGameData();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }


        private static void Write(BeltaZo.Domain.Entities.GameplayData.SlotsVersion
            obj, ProtoWriter dest)
        {
            // Same exact-type guard as the other Write overload; a subclass of SlotsVersion throws
            // instead of being written with only its base members.
            if (obj.GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.SlotsVersion))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.SlotsVersion), obj.GetType());
            }
            Int32 tmp0 = obj.Id;
            if (tmp0 != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp0, dest);
            }
            // StartTime has no default check, so it is written for every object, even one still
            // holding DateTime's default value.
            System.DateTime tmp1 = obj.StartTime;
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // BclHelpers.WriteDateTime encodes the value as a length-delimited nested message,
            // which is why the header uses the String wire type and not Variant.
            BclHelpers.WriteDateTime(tmp1, dest);
            String tmp2 = obj.Name;
            // Only a null Name is skipped; an empty string is not equal to null and is still
            // written with a zero length prefix.
            if (tmp2 != default(String))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(tmp2, dest);
            }
            String tmp3 = obj.InternalName;
            if (tmp3 != default(String))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(tmp3, dest);
            }
            Int32 tmp4 = obj.VersionId;
            if (tmp4 != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp4, dest);
            }
            Int32 tmp5 = obj.CharmId;
            if (tmp5 != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp5, dest);
            }
            // CardType is cast straight to int with no member check, so any numeric value, named
            // or not, goes onto the wire, unlike RandomSpin and LineAmount below.
            BeltaZo.Domain.Entities.Enums.CardTypes tmp6 = obj.CardType;
            if (tmp6 != default(BeltaZo.Domain.Entities.Enums.CardTypes))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt32((int) (tmp6), dest);
            }
            BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode tmp7 = obj.RandomSpin;
            // RandomSpin equal to the enum's default is omitted entirely, before the switch below
            // is reached.
            if (tmp7 != default(BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode))
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
                // Each member is written as a fixed wire number from 0 to 6. Any value that is not
                // one of the seven listed members ends in ThrowEnumException, which aborts the
                // write after the field header has already gone out.
                switch (tmp7)
                {
                    case BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.FreeSpinsAllBack:
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.FreeSpinsRandom:
                        ProtoWriter.WriteInt32(1, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.RandomAll:
                        ProtoWriter.WriteInt32(2, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.FreeSpinsNoneBack:
                        ProtoWriter.WriteInt32(3, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.FreeSpinsOddBack:
                        ProtoWriter.WriteInt32(4, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.FreeSpinsEvenBack:
                        ProtoWriter.WriteInt32(5, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode.AlwaysBack:
                        ProtoWriter.WriteInt32(6, dest);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(dest, tmp7);
                        break;
                }
            }
            BeltaZo.Domain.Entities.Enums.SlotsLineAmount tmp8 = obj.LineAmount;
            if (tmp8 != default(BeltaZo.Domain.Entities.Enums.SlotsLineAmount))
            {
                // Field 18 is above 15, so its tag needs two varint bytes: (18 << 3) | 0 = 144
                // does not fit in seven bits.
                ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
                // Same rule as RandomSpin: the wire number matches the member, and any value
                // outside Line100 through Line200 throws.
                switch (tmp8)
                {
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line100:
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line95:
                        ProtoWriter.WriteInt32(1, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line90:
                        ProtoWriter.WriteInt32(2, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line85:
                        ProtoWriter.WriteInt32(3, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line80:
                        ProtoWriter.WriteInt32(4, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line75:
                        ProtoWriter.WriteInt32(5, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line70:
                        ProtoWriter.WriteInt32(6, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line65:
                        ProtoWriter.WriteInt32(7, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line60:
                        ProtoWriter.WriteInt32(8, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line55:
                        ProtoWriter.WriteInt32(9, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line50:
                        ProtoWriter.WriteInt32(10, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line40:
                        ProtoWriter.WriteInt32(11, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line30:
                        ProtoWriter.WriteInt32(12, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line105:
                        ProtoWriter.WriteInt32(13, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line110:
                        ProtoWriter.WriteInt32(14, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line115:
                        ProtoWriter.WriteInt32(15, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line120:
                        ProtoWriter.WriteInt32(16, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line125:
                        ProtoWriter.WriteInt32(17, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line130:
                        ProtoWriter.WriteInt32(18, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line135:
                        ProtoWriter.WriteInt32(19, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line140:
                        ProtoWriter.WriteInt32(20, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line145:
                        ProtoWriter.WriteInt32(21, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line150:
                        ProtoWriter.WriteInt32(22, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line180:
                        ProtoWriter.WriteInt32(23, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line190:
                        ProtoWriter.WriteInt32(24, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.SlotsLineAmount.Line200:
                        ProtoWriter.WriteInt32(25, dest);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(dest, tmp8);
                        break;
                }
            }
            Int32 tmp9 = obj.ReferenceId;
            if (tmp9 != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp9, dest);
            }
            Double tmp10 = obj.RTPScale;
            // The comparison with zero means a 0.0 or -0.0 scale is omitted, while NaN, which
            // never compares equal, is written.
            if (tmp10 != default(Double))
            {
                // Fixed64 stores the double as exactly eight bytes, whatever its value.
                ProtoWriter.WriteFieldHeader(30, WireType.Fixed64, dest);
                ProtoWriter.WriteDouble(tmp10, dest);
            }
            Double tmp11 = obj.SpecialRTPScale;
            if (tmp11 != default(Double))
            {
                ProtoWriter.WriteFieldHeader(31, WireType.Fixed64, dest);
                ProtoWriter.WriteDouble(tmp11, dest);
            }
            String tmp12 = obj.ColumnHeights;
            // ColumnHeights travels as one string; any structure inside it is neither parsed nor
            // checked here.
            if (tmp12 != default(String))
            {
                ProtoWriter.WriteFieldHeader(111, WireType.String, dest);
                ProtoWriter.WriteString(tmp12, dest);
            }
            String tmp13 = obj.ReelPrefab;
            if (tmp13 != default(String))
            {
                ProtoWriter.WriteFieldHeader(112, WireType.String, dest);
                ProtoWriter.WriteString(tmp13, dest);
            }
            Single tmp14 = obj.ReelSpinTime;
            // Single values use Fixed32, four bytes each, and the same zero rule as the doubles.
            if (tmp14 != default(Single))
            {
                ProtoWriter.WriteFieldHeader(113, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(tmp14, dest);
            }
            Int32 tmp15 = obj.FirstReelMinDistance;
            // The four distance members are written separately and independently, so a min greater
            // than its max is written without any check.
            if (tmp15 != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(114, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp15, dest);
            }
            Int32 tmp16 = obj.FirstReelMaxDistance;
            if (tmp16 != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(115, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp16, dest);
            }
            Int32 tmp17 = obj.LaterReelMinDistance;
            if (tmp17 != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(116, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp17, dest);
            }
            Int32 tmp18 = obj.LaterReelMaxDistance;
            if (tmp18 != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(117, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp18, dest);
            }
            Single tmp19 = obj.ReelBounceTime;
            if (tmp19 != default(Single))
            {
                ProtoWriter.WriteFieldHeader(118, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(tmp19, dest);
            }
            Single tmp20 = obj.ReelBounceScale;
            if (tmp20 != default(Single))
            {
                ProtoWriter.WriteFieldHeader(119, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(tmp20, dest);
            }
            Single tmp21 = obj.ReelBouncePower;
            if (tmp21 != default(Single))
            {
                ProtoWriter.WriteFieldHeader(120, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(tmp21, dest);
            }
            List<BeltaZo.Domain.Entities.Slots.SlotsSymbolData> tmp22 = obj.SymbolData;
            // A null list and an empty list both write nothing, so a reader cannot tell them
            // apart.
            if (tmp22 != default(List<BeltaZo.Domain.Entities.Slots.SlotsSymbolData>))
            {
                // Each element gets its own field 121 entry, not one packed block, so N symbols
                // produce N headers in list order; the tag for field 121 with the String wire type
                // is 970, written as the two bytes 0xCA 0x07.
                foreach (BeltaZo.Domain.Entities.Slots.SlotsSymbolData subItem in tmp22)
                {
                    ProtoWriter.WriteFieldHeader(121, WireType.String, dest);
                    // StartSubItem and EndSubItem frame the element as a length-prefixed nested
                    // message. The token from StartSubItem must be passed to the matching
                    // EndSubItem after the element's own Write call returns.
                    SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            Int32 tmp23 = obj.MinBetTier;
            if (tmp23 != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(122, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp23, dest);
            }
            BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData tmp24 = obj.ExtraData;
            // ExtraData is written only when the reference is not null, as a single
            // length-prefixed nested message under field 125.
            if (tmp24 != default(BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData))
            {
                ProtoWriter.WriteFieldHeader(125, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(tmp24, dest);
                Write(tmp24, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            Boolean tmp25 = obj.IsFreeSpins;
            // Only true is written, as field 126, so false and "absent" look the same on the wire.
            if (tmp25 == true)
            {
                ProtoWriter.WriteFieldHeader(126, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(tmp25, dest);
            }
        }
    }
