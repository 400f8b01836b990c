/*
 * Serializes a SlotsBurstData into protobuf wire format through a ProtoWriter, as one static Write
 * method on a partial TypeModel class. Each property is read once into a local and compared with
 * its default. Only when it differs does the method emit a field header and then the value, so the
 * message holds just the fields that carry information. Enum properties pass through switch
 * statements that map each accepted underlying integer to itself and send every other integer to
 * ThrowEnumException. Fields go out strictly in number order, and a throw leaves whatever was
 * already written in the writer.
 */
using ProtoBuf;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes one SlotsBurstData as a sequence of protobuf fields, numbered 1 to 23 in ascending
    /// order. A field whose value equals its default (None, 0, 0f, false or null) is left out
    /// entirely. A reader that finds a field missing therefore has to fall back to that same
    /// default. Changing a field number or a wire type here changes the encoding that existing
    /// readers expect.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slots.SlotsBurstData instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass is rejected because any members it adds
        // would not be written by this method.
        if(instance.GetType() != typeof(BeltaZo.Domain.Entities.Slots.SlotsBurstData))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slots.SlotsBurstData), instance.GetType());
        // The property is read once into a local. That same local feeds both the None check and
        // the switch, so the getter runs once for this field even when the value is encoded.
        BeltaZo.Domain.Entities.Enums.SlotsBurstType tmp1 = instance.BurstType;
        // None is never written. A message without field 1 means None only if the reader's default
        // for this enum is also None.
        if(tmp1 != BeltaZo.Domain.Entities.Enums.SlotsBurstType.None)
        {
            // The header is written before the value is checked. An out-of-range value therefore
            // throws with the field header already in dest and no value after it.
            ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, dest);
            // The switch acts as an allow-list: only the integer values 0 to 6 are encoded. Any
            // other value cast into the enum goes to the default branch. A new enum member must
            // get its own case here, or serializing it will throw.
            switch((int)tmp1)
            {
                // This case is reached only when None has an integer value other than 0, because
                // the None check above filters that value out first.
                case 0:
                    // Each case writes the constant equal to its own label, so the varint on the
                    // wire is the enum's underlying integer unchanged. The header for field 1 is
                    // (1 << 3) | 0 = 8, so a value of 3 goes out as the two bytes 8 and 3.
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case 1:
                    // Every accepted BurstType value is 127 or less, so each one fits in a single
                    // varint byte.
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case 2:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case 3:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case 4:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                case 5:
                    ProtoWriter.WriteInt32(5, dest);
                    break;
                case 6:
                    // Value 6 is the highest BurstType value with a case. With its one-byte
                    // header, field 1 never takes more than two bytes in total.
                    ProtoWriter.WriteInt32(6, dest);
                    break;
                default:
                    // Throws for an enum value that has no case. The header already written for
                    // field 1 stays in dest with no value after it.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException((global::ProtoBuf.ProtoWriter) dest, (object) tmp1);
                    // C# does not know that ThrowEnumException throws, so every switch section
                    // must still end in a jump statement. This break only meets that rule.
                    break;
            }
        }
        // A float field is skipped when it compares equal to 0f. Negative zero also equals 0f, so
        // it is skipped too. NaN never equals 0f, so NaN is always written.
        float tmp4 = instance.BurstChance;
        // default(float) is 0f. The test is exact equality, so even a value as small as 1e-30f
        // differs from 0f and is written in full.
        if(tmp4 != default(float))
        {
            // Fixed32 stores the float as exactly 4 bytes, whatever its value. The header for
            // field 2 is (2 << 3) | 5 = 21, which fits in one byte.
            ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Fixed32, dest);
            // WriteSingle stores the IEEE 754 bits in little-endian order, as fixed32 requires.
            // With the one-byte header, field 2 always costs exactly 5 bytes when present, whether
            // the chance is 0.001f or 1000f.
            ProtoWriter.WriteSingle(tmp4, dest);
        }
        // Read once into a local, as with BurstType. The switch below casts it to int, so an
        // integer with no named enum member still reaches the default branch instead of failing
        // earlier.
        BeltaZo.Domain.Entities.Enums.SlotsAnimationType tmp7 = instance.LargeAnimation;
        // SlotsAnimationType.None is not written, the same as BurstType.None above.
        if(tmp7 != BeltaZo.Domain.Entities.Enums.SlotsAnimationType.None)
        {
            // The header for field 3 is (3 << 3) | 0 = 24, a single byte. It is committed before
            // the switch, so the allow-list check cannot take it back.
            ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, dest);
            // The accepted values are 0 to 88 and 99 to 138. Values 89 to 98 have no case, so they
            // throw like any other unlisted value. This list must match the one for SpawnAnimation
            // below.
            switch((int)tmp7)
            {
                // As in field 1, this case runs only if SlotsAnimationType.None has a nonzero
                // integer value, because the check above removes whatever integer None has.
                case 0:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case 1:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case 2:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case 3:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case 4:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                case 5:
                    ProtoWriter.WriteInt32(5, dest);
                    break;
                case 6:
                    ProtoWriter.WriteInt32(6, dest);
                    break;
                case 7:
                    ProtoWriter.WriteInt32(7, dest);
                    break;
                case 8:
                    ProtoWriter.WriteInt32(8, dest);
                    break;
                case 9:
                    ProtoWriter.WriteInt32(9, dest);
                    break;
                case 10:
                    ProtoWriter.WriteInt32(10, dest);
                    break;
                case 11:
                    ProtoWriter.WriteInt32(11, dest);
                    break;
                case 12:
                    ProtoWriter.WriteInt32(12, dest);
                    break;
                case 13:
                    ProtoWriter.WriteInt32(13, dest);
                    break;
                case 14:
                    ProtoWriter.WriteInt32(14, dest);
                    break;
                case 15:
                    ProtoWriter.WriteInt32(15, dest);
                    break;
                case 16:
                    ProtoWriter.WriteInt32(16, dest);
                    break;
                case 17:
                    ProtoWriter.WriteInt32(17, dest);
                    break;
                case 18:
                    ProtoWriter.WriteInt32(18, dest);
                    break;
                case 19:
                    ProtoWriter.WriteInt32(19, dest);
                    break;
                case 20:
                    ProtoWriter.WriteInt32(20, dest);
                    break;
                case 21:
                    ProtoWriter.WriteInt32(21, dest);
                    break;
                case 22:
                    ProtoWriter.WriteInt32(22, dest);
                    break;
                case 23:
                    ProtoWriter.WriteInt32(23, dest);
                    break;
                case 24:
                    ProtoWriter.WriteInt32(24, dest);
                    break;
                case 25:
                    ProtoWriter.WriteInt32(25, dest);
                    break;
                case 26:
                    ProtoWriter.WriteInt32(26, dest);
                    break;
                case 27:
                    ProtoWriter.WriteInt32(27, dest);
                    break;
                case 28:
                    ProtoWriter.WriteInt32(28, dest);
                    break;
                case 29:
                    ProtoWriter.WriteInt32(29, dest);
                    break;
                case 30:
                    ProtoWriter.WriteInt32(30, dest);
                    break;
                case 31:
                    ProtoWriter.WriteInt32(31, dest);
                    break;
                case 32:
                    ProtoWriter.WriteInt32(32, dest);
                    break;
                case 33:
                    ProtoWriter.WriteInt32(33, dest);
                    break;
                case 34:
                    ProtoWriter.WriteInt32(34, dest);
                    break;
                case 35:
                    ProtoWriter.WriteInt32(35, dest);
                    break;
                case 36:
                    ProtoWriter.WriteInt32(36, dest);
                    break;
                case 37:
                    ProtoWriter.WriteInt32(37, dest);
                    break;
                case 38:
                    ProtoWriter.WriteInt32(38, dest);
                    break;
                case 39:
                    ProtoWriter.WriteInt32(39, dest);
                    break;
                case 40:
                    ProtoWriter.WriteInt32(40, dest);
                    break;
                case 41:
                    ProtoWriter.WriteInt32(41, dest);
                    break;
                case 42:
                    ProtoWriter.WriteInt32(42, dest);
                    break;
                case 43:
                    ProtoWriter.WriteInt32(43, dest);
                    break;
                case 44:
                    ProtoWriter.WriteInt32(44, dest);
                    break;
                case 45:
                    ProtoWriter.WriteInt32(45, dest);
                    break;
                case 46:
                    ProtoWriter.WriteInt32(46, dest);
                    break;
                case 47:
                    ProtoWriter.WriteInt32(47, dest);
                    break;
                case 48:
                    ProtoWriter.WriteInt32(48, dest);
                    break;
                case 49:
                    ProtoWriter.WriteInt32(49, dest);
                    break;
                case 50:
                    ProtoWriter.WriteInt32(50, dest);
                    break;
                case 51:
                    ProtoWriter.WriteInt32(51, dest);
                    break;
                case 52:
                    ProtoWriter.WriteInt32(52, dest);
                    break;
                case 53:
                    ProtoWriter.WriteInt32(53, dest);
                    break;
                case 54:
                    ProtoWriter.WriteInt32(54, dest);
                    break;
                case 55:
                    ProtoWriter.WriteInt32(55, dest);
                    break;
                case 56:
                    ProtoWriter.WriteInt32(56, dest);
                    break;
                case 57:
                    ProtoWriter.WriteInt32(57, dest);
                    break;
                case 58:
                    ProtoWriter.WriteInt32(58, dest);
                    break;
                case 59:
                    ProtoWriter.WriteInt32(59, dest);
                    break;
                case 60:
                    ProtoWriter.WriteInt32(60, dest);
                    break;
                case 61:
                    ProtoWriter.WriteInt32(61, dest);
                    break;
                case 62:
                    ProtoWriter.WriteInt32(62, dest);
                    break;
                case 63:
                    ProtoWriter.WriteInt32(63, dest);
                    break;
                case 64:
                    ProtoWriter.WriteInt32(64, dest);
                    break;
                case 65:
                    ProtoWriter.WriteInt32(65, dest);
                    break;
                case 66:
                    ProtoWriter.WriteInt32(66, dest);
                    break;
                case 67:
                    ProtoWriter.WriteInt32(67, dest);
                    break;
                case 68:
                    ProtoWriter.WriteInt32(68, dest);
                    break;
                case 69:
                    ProtoWriter.WriteInt32(69, dest);
                    break;
                case 70:
                    ProtoWriter.WriteInt32(70, dest);
                    break;
                case 71:
                    ProtoWriter.WriteInt32(71, dest);
                    break;
                case 72:
                    ProtoWriter.WriteInt32(72, dest);
                    break;
                case 73:
                    ProtoWriter.WriteInt32(73, dest);
                    break;
                case 74:
                    ProtoWriter.WriteInt32(74, dest);
                    break;
                case 75:
                    ProtoWriter.WriteInt32(75, dest);
                    break;
                case 76:
                    ProtoWriter.WriteInt32(76, dest);
                    break;
                case 77:
                    ProtoWriter.WriteInt32(77, dest);
                    break;
                case 78:
                    ProtoWriter.WriteInt32(78, dest);
                    break;
                case 79:
                    ProtoWriter.WriteInt32(79, dest);
                    break;
                case 80:
                    ProtoWriter.WriteInt32(80, dest);
                    break;
                case 81:
                    ProtoWriter.WriteInt32(81, dest);
                    break;
                case 82:
                    ProtoWriter.WriteInt32(82, dest);
                    break;
                case 83:
                    ProtoWriter.WriteInt32(83, dest);
                    break;
                case 84:
                    ProtoWriter.WriteInt32(84, dest);
                    break;
                case 85:
                    ProtoWriter.WriteInt32(85, dest);
                    break;
                case 86:
                    ProtoWriter.WriteInt32(86, dest);
                    break;
                case 87:
                    ProtoWriter.WriteInt32(87, dest);
                    break;
                // 88 is the end of the first contiguous run of cases. The cases resume at 99.
                case 88:
                    ProtoWriter.WriteInt32(88, dest);
                    break;
                // 99 starts the second run, which continues without gaps up to 138.
                case 99:
                    ProtoWriter.WriteInt32(99, dest);
                    break;
                case 100:
                    ProtoWriter.WriteInt32(100, dest);
                    break;
                case 101:
                    ProtoWriter.WriteInt32(101, dest);
                    break;
                case 102:
                    ProtoWriter.WriteInt32(102, dest);
                    break;
                case 103:
                    ProtoWriter.WriteInt32(103, dest);
                    break;
                case 104:
                    ProtoWriter.WriteInt32(104, dest);
                    break;
                case 105:
                    ProtoWriter.WriteInt32(105, dest);
                    break;
                case 106:
                    ProtoWriter.WriteInt32(106, dest);
                    break;
                case 107:
                    ProtoWriter.WriteInt32(107, dest);
                    break;
                case 108:
                    ProtoWriter.WriteInt32(108, dest);
                    break;
                case 109:
                    ProtoWriter.WriteInt32(109, dest);
                    break;
                case 110:
                    ProtoWriter.WriteInt32(110, dest);
                    break;
                case 111:
                    ProtoWriter.WriteInt32(111, dest);
                    break;
                case 112:
                    ProtoWriter.WriteInt32(112, dest);
                    break;
                case 113:
                    ProtoWriter.WriteInt32(113, dest);
                    break;
                case 114:
                    ProtoWriter.WriteInt32(114, dest);
                    break;
                case 115:
                    ProtoWriter.WriteInt32(115, dest);
                    break;
                case 116:
                    ProtoWriter.WriteInt32(116, dest);
                    break;
                case 117:
                    ProtoWriter.WriteInt32(117, dest);
                    break;
                case 118:
                    ProtoWriter.WriteInt32(118, dest);
                    break;
                case 119:
                    ProtoWriter.WriteInt32(119, dest);
                    break;
                case 120:
                    ProtoWriter.WriteInt32(120, dest);
                    break;
                case 121:
                    ProtoWriter.WriteInt32(121, dest);
                    break;
                case 122:
                    ProtoWriter.WriteInt32(122, dest);
                    break;
                case 123:
                    ProtoWriter.WriteInt32(123, dest);
                    break;
                case 124:
                    ProtoWriter.WriteInt32(124, dest);
                    break;
                case 125:
                    ProtoWriter.WriteInt32(125, dest);
                    break;
                case 126:
                    ProtoWriter.WriteInt32(126, dest);
                    break;
                // 127 is the largest value a varint holds in one byte, so every accepted value up
                // to here adds exactly one byte after the header.
                case 127:
                    ProtoWriter.WriteInt32(127, dest);
                    break;
                // From 128 on, the varint needs two bytes. 128 goes out as 0x80 and then 0x01: the
                // low seven bits come first, with the continuation bit set. Field 3 with value 128
                // therefore takes three bytes.
                case 128:
                    ProtoWriter.WriteInt32(128, dest);
                    break;
                case 129:
                    ProtoWriter.WriteInt32(129, dest);
                    break;
                case 130:
                    ProtoWriter.WriteInt32(130, dest);
                    break;
                case 131:
                    ProtoWriter.WriteInt32(131, dest);
                    break;
                case 132:
                    ProtoWriter.WriteInt32(132, dest);
                    break;
                case 133:
                    ProtoWriter.WriteInt32(133, dest);
                    break;
                case 134:
                    ProtoWriter.WriteInt32(134, dest);
                    break;
                case 135:
                    ProtoWriter.WriteInt32(135, dest);
                    break;
                case 136:
                    ProtoWriter.WriteInt32(136, dest);
                    break;
                case 137:
                    ProtoWriter.WriteInt32(137, dest);
                    break;
                // 138 is the largest accepted value. It needs a two-byte varint, so with its
                // one-byte header field 3 takes at most three bytes.
                case 138:
                    ProtoWriter.WriteInt32(138, dest);
                    break;
                // Any SlotsAnimationType value outside 0–88 and 99–138 throws here, after the
                // header for field 3 is already written.
                default:
                    // The unmatched value is passed boxed as object, and no value bytes follow the
                    // field 3 header already in dest.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException((global::ProtoBuf.ProtoWriter) dest, (object) tmp7);
                    // This break is the same jump-statement requirement as the one in the field 1
                    // default branch.
                    break;
            }
        }
        // SpawnAnimation uses the same enum as LargeAnimation but is stored under field 4. Its
        // switch accepts the identical set of values.
        BeltaZo.Domain.Entities.Enums.SlotsAnimationType tmp10 = instance.SpawnAnimation;
        // SpawnAnimation gets the same None test as LargeAnimation, so an unset spawn animation
        // leaves field 4 off the wire.
        if(tmp10 != BeltaZo.Domain.Entities.Enums.SlotsAnimationType.None)
        {
            // The header for field 4 is (4 << 3) | 0 = 32, one byte. It is written before the
            // switch checks the value.
            ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.Variant, dest);
            // This case list must stay the same as the one for field 3. A value accepted by one
            // switch but not the other would encode in one field and throw in the other.
            switch((int)tmp10)
            {
                // Each case writes the integer of its own label. Field 4 therefore carries the raw
                // underlying value, encoded exactly as field 3 encodes the same enum.
                case 0:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case 1:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case 2:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case 3:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case 4:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                case 5:
                    ProtoWriter.WriteInt32(5, dest);
                    break;
                case 6:
                    ProtoWriter.WriteInt32(6, dest);
                    break;
                case 7:
                    ProtoWriter.WriteInt32(7, dest);
                    break;
                case 8:
                    ProtoWriter.WriteInt32(8, dest);
                    break;
                case 9:
                    ProtoWriter.WriteInt32(9, dest);
                    break;
                case 10:
                    ProtoWriter.WriteInt32(10, dest);
                    break;
                case 11:
                    ProtoWriter.WriteInt32(11, dest);
                    break;
                case 12:
                    ProtoWriter.WriteInt32(12, dest);
                    break;
                case 13:
                    ProtoWriter.WriteInt32(13, dest);
                    break;
                case 14:
                    ProtoWriter.WriteInt32(14, dest);
                    break;
                case 15:
                    ProtoWriter.WriteInt32(15, dest);
                    break;
                case 16:
                    ProtoWriter.WriteInt32(16, dest);
                    break;
                case 17:
                    ProtoWriter.WriteInt32(17, dest);
                    break;
                case 18:
                    ProtoWriter.WriteInt32(18, dest);
                    break;
                case 19:
                    ProtoWriter.WriteInt32(19, dest);
                    break;
                case 20:
                    ProtoWriter.WriteInt32(20, dest);
                    break;
                case 21:
                    ProtoWriter.WriteInt32(21, dest);
                    break;
                case 22:
                    ProtoWriter.WriteInt32(22, dest);
                    break;
                case 23:
                    ProtoWriter.WriteInt32(23, dest);
                    break;
                case 24:
                    ProtoWriter.WriteInt32(24, dest);
                    break;
                case 25:
                    ProtoWriter.WriteInt32(25, dest);
                    break;
                case 26:
                    ProtoWriter.WriteInt32(26, dest);
                    break;
                case 27:
                    ProtoWriter.WriteInt32(27, dest);
                    break;
                case 28:
                    ProtoWriter.WriteInt32(28, dest);
                    break;
                case 29:
                    ProtoWriter.WriteInt32(29, dest);
                    break;
                case 30:
                    ProtoWriter.WriteInt32(30, dest);
                    break;
                case 31:
                    ProtoWriter.WriteInt32(31, dest);
                    break;
                case 32:
                    ProtoWriter.WriteInt32(32, dest);
                    break;
                case 33:
                    ProtoWriter.WriteInt32(33, dest);
                    break;
                case 34:
                    ProtoWriter.WriteInt32(34, dest);
                    break;
                case 35:
                    ProtoWriter.WriteInt32(35, dest);
                    break;
                case 36:
                    ProtoWriter.WriteInt32(36, dest);
                    break;
                case 37:
                    ProtoWriter.WriteInt32(37, dest);
                    break;
                case 38:
                    ProtoWriter.WriteInt32(38, dest);
                    break;
                case 39:
                    ProtoWriter.WriteInt32(39, dest);
                    break;
                case 40:
                    ProtoWriter.WriteInt32(40, dest);
                    break;
                case 41:
                    ProtoWriter.WriteInt32(41, dest);
                    break;
                case 42:
                    ProtoWriter.WriteInt32(42, dest);
                    break;
                case 43:
                    ProtoWriter.WriteInt32(43, dest);
                    break;
                case 44:
                    ProtoWriter.WriteInt32(44, dest);
                    break;
                case 45:
                    ProtoWriter.WriteInt32(45, dest);
                    break;
                case 46:
                    ProtoWriter.WriteInt32(46, dest);
                    break;
                case 47:
                    ProtoWriter.WriteInt32(47, dest);
                    break;
                case 48:
                    ProtoWriter.WriteInt32(48, dest);
                    break;
                case 49:
                    ProtoWriter.WriteInt32(49, dest);
                    break;
                case 50:
                    ProtoWriter.WriteInt32(50, dest);
                    break;
                case 51:
                    ProtoWriter.WriteInt32(51, dest);
                    break;
                case 52:
                    ProtoWriter.WriteInt32(52, dest);
                    break;
                case 53:
                    ProtoWriter.WriteInt32(53, dest);
                    break;
                case 54:
                    ProtoWriter.WriteInt32(54, dest);
                    break;
                case 55:
                    ProtoWriter.WriteInt32(55, dest);
                    break;
                case 56:
                    ProtoWriter.WriteInt32(56, dest);
                    break;
                case 57:
                    ProtoWriter.WriteInt32(57, dest);
                    break;
                case 58:
                    ProtoWriter.WriteInt32(58, dest);
                    break;
                case 59:
                    ProtoWriter.WriteInt32(59, dest);
                    break;
                case 60:
                    ProtoWriter.WriteInt32(60, dest);
                    break;
                case 61:
                    ProtoWriter.WriteInt32(61, dest);
                    break;
                case 62:
                    ProtoWriter.WriteInt32(62, dest);
                    break;
                case 63:
                    ProtoWriter.WriteInt32(63, dest);
                    break;
                case 64:
                    ProtoWriter.WriteInt32(64, dest);
                    break;
                case 65:
                    ProtoWriter.WriteInt32(65, dest);
                    break;
                case 66:
                    ProtoWriter.WriteInt32(66, dest);
                    break;
                case 67:
                    ProtoWriter.WriteInt32(67, dest);
                    break;
                case 68:
                    ProtoWriter.WriteInt32(68, dest);
                    break;
                case 69:
                    ProtoWriter.WriteInt32(69, dest);
                    break;
                case 70:
                    ProtoWriter.WriteInt32(70, dest);
                    break;
                case 71:
                    ProtoWriter.WriteInt32(71, dest);
                    break;
                case 72:
                    ProtoWriter.WriteInt32(72, dest);
                    break;
                case 73:
                    ProtoWriter.WriteInt32(73, dest);
                    break;
                case 74:
                    ProtoWriter.WriteInt32(74, dest);
                    break;
                case 75:
                    ProtoWriter.WriteInt32(75, dest);
                    break;
                case 76:
                    ProtoWriter.WriteInt32(76, dest);
                    break;
                case 77:
                    ProtoWriter.WriteInt32(77, dest);
                    break;
                case 78:
                    ProtoWriter.WriteInt32(78, dest);
                    break;
                case 79:
                    ProtoWriter.WriteInt32(79, dest);
                    break;
                case 80:
                    ProtoWriter.WriteInt32(80, dest);
                    break;
                case 81:
                    ProtoWriter.WriteInt32(81, dest);
                    break;
                case 82:
                    ProtoWriter.WriteInt32(82, dest);
                    break;
                case 83:
                    ProtoWriter.WriteInt32(83, dest);
                    break;
                case 84:
                    ProtoWriter.WriteInt32(84, dest);
                    break;
                case 85:
                    ProtoWriter.WriteInt32(85, dest);
                    break;
                case 86:
                    ProtoWriter.WriteInt32(86, dest);
                    break;
                case 87:
                    ProtoWriter.WriteInt32(87, dest);
                    break;
                case 88:
                    ProtoWriter.WriteInt32(88, dest);
                    break;
                case 99:
                    ProtoWriter.WriteInt32(99, dest);
                    break;
                case 100:
                    ProtoWriter.WriteInt32(100, dest);
                    break;
                case 101:
                    ProtoWriter.WriteInt32(101, dest);
                    break;
                case 102:
                    ProtoWriter.WriteInt32(102, dest);
                    break;
                case 103:
                    ProtoWriter.WriteInt32(103, dest);
                    break;
                case 104:
                    ProtoWriter.WriteInt32(104, dest);
                    break;
                case 105:
                    ProtoWriter.WriteInt32(105, dest);
                    break;
                case 106:
                    ProtoWriter.WriteInt32(106, dest);
                    break;
                case 107:
                    ProtoWriter.WriteInt32(107, dest);
                    break;
                case 108:
                    ProtoWriter.WriteInt32(108, dest);
                    break;
                case 109:
                    ProtoWriter.WriteInt32(109, dest);
                    break;
                case 110:
                    ProtoWriter.WriteInt32(110, dest);
                    break;
                case 111:
                    ProtoWriter.WriteInt32(111, dest);
                    break;
                case 112:
                    ProtoWriter.WriteInt32(112, dest);
                    break;
                case 113:
                    ProtoWriter.WriteInt32(113, dest);
                    break;
                case 114:
                    ProtoWriter.WriteInt32(114, dest);
                    break;
                case 115:
                    ProtoWriter.WriteInt32(115, dest);
                    break;
                case 116:
                    ProtoWriter.WriteInt32(116, dest);
                    break;
                case 117:
                    ProtoWriter.WriteInt32(117, dest);
                    break;
                case 118:
                    ProtoWriter.WriteInt32(118, dest);
                    break;
                case 119:
                    ProtoWriter.WriteInt32(119, dest);
                    break;
                case 120:
                    ProtoWriter.WriteInt32(120, dest);
                    break;
                case 121:
                    ProtoWriter.WriteInt32(121, dest);
                    break;
                case 122:
                    ProtoWriter.WriteInt32(122, dest);
                    break;
                case 123:
                    ProtoWriter.WriteInt32(123, dest);
                    break;
                case 124:
                    ProtoWriter.WriteInt32(124, dest);
                    break;
                case 125:
                    ProtoWriter.WriteInt32(125, dest);
                    break;
                case 126:
                    ProtoWriter.WriteInt32(126, dest);
                    break;
                // This is the last one-byte value. From the next case on, the varint grows to two
                // bytes, as in field 3.
                case 127:
                    ProtoWriter.WriteInt32(127, dest);
                    break;
                case 128:
                    ProtoWriter.WriteInt32(128, dest);
                    break;
                case 129:
                    ProtoWriter.WriteInt32(129, dest);
                    break;
                case 130:
                    ProtoWriter.WriteInt32(130, dest);
                    break;
                case 131:
                    ProtoWriter.WriteInt32(131, dest);
                    break;
                case 132:
                    ProtoWriter.WriteInt32(132, dest);
                    break;
                case 133:
                    ProtoWriter.WriteInt32(133, dest);
                    break;
                case 134:
                    ProtoWriter.WriteInt32(134, dest);
                    break;
                case 135:
                    ProtoWriter.WriteInt32(135, dest);
                    break;
                case 136:
                    ProtoWriter.WriteInt32(136, dest);
                    break;
                case 137:
                    ProtoWriter.WriteInt32(137, dest);
                    break;
                // This is the largest accepted spawn animation. The header 32 plus the two-byte
                // varint makes three bytes for field 4.
                case 138:
                    ProtoWriter.WriteInt32(138, dest);
                    break;
                // Any SlotsAnimationType value outside 0–88 and 99–138 throws here, after the
                // header for field 4 is already written.
                default:
                    // tmp10 is boxed for the exception, and the field 4 header stays in dest with
                    // no value after it.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException((global::ProtoBuf.ProtoWriter) dest, (object) tmp10);
                    break;
            }
        }
        // Only null is skipped. An empty string is still written, as a header plus a length of 0,
        // so a reader can tell empty apart from absent.
        string tmp13 = instance.LargeAnimationPrefabName;
        // The cast to object makes this a reference comparison with null rather than a call to
        // string's == operator, so only a null reference skips the field.
        if(((global::System.Object)tmp13) != null)
        {
            // Wire type String is length-prefixed. The value is the string encoded as UTF-8,
            // preceded by its byte count as a varint.
            ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.String, dest);
            // The header is (5 << 3) | 2 = 42. For "abc" the output is 42, then the length 3, then
            // the three UTF-8 bytes: five bytes in all.
            ProtoWriter.WriteString(tmp13, dest);
        }
        // A spawn time of exactly 0 is not written and reads back as the default.
        float tmp16 = instance.SpawnAnimTime;
        // This is the same exact test as field 2. SpawnAnimTime is read once and is not changed
        // before the write.
        if(tmp16 != default(float))
        {
            // Field 6 uses wire type 5, so its header is (6 << 3) | 5 = 53, followed by exactly
            // four value bytes.
            ProtoWriter.WriteFieldHeader((int)6, global::ProtoBuf.WireType.Fixed32, dest);
            // The float is stored bit for bit in four bytes, so no precision is lost between write
            // and read.
            ProtoWriter.WriteSingle(tmp16, dest);
        }
        // Int fields are skipped at 0, so a count of 0 and an absent count look the same on the
        // wire.
        int tmp19 = instance.MinWildSpawnCount;
        // Any nonzero int passes, negatives included. This check places no limit on the range.
        if(tmp19 != default(int))
        {
            // The header for field 7 is (7 << 3) | 0 = 56, one byte. A value of 5 adds one more
            // byte. A negative value is sign-extended to 64 bits and takes 10 bytes; for example,
            // -1 encodes as ten bytes.
            ProtoWriter.WriteFieldHeader((int)7, global::ProtoBuf.WireType.Variant, dest);
            // Values from 1 to 127 take one byte. A larger value such as 300 goes out as the two
            // bytes 0xAC and 0x02, with the low seven bits first.
            ProtoWriter.WriteInt32(tmp19, dest);
        }
        // Min and max are each written on their own. This method does not relate one to the other.
        int tmp22 = instance.MaxWildSpawnCount;
        // A max of 0 is dropped even when the min was written, so a reader may see field 7 without
        // field 8.
        if(tmp22 != default(int))
        {
            // The header is (8 << 3) | 0 = 64, one byte.
            ProtoWriter.WriteFieldHeader((int)8, global::ProtoBuf.WireType.Variant, dest);
            // This is the same signed varint encoding as field 7, so a negative max costs ten
            // bytes just as a negative min does.
            ProtoWriter.WriteInt32(tmp22, dest);
        }
        // A multiplier of 0 is skipped, the same as the spawn counts.
        int tmp25 = instance.MinWildMultiplier;
        if(tmp25 != default(int))
        {
            // The header is (9 << 3) | 0 = 72, one byte.
            ProtoWriter.WriteFieldHeader((int)9, global::ProtoBuf.WireType.Variant, dest);
            // A multiplier of 2 goes out as the two bytes 72 and 2.
            ProtoWriter.WriteInt32(tmp25, dest);
        }
        // The max multiplier is read and tested on its own. Nothing here compares it with
        // MinWildMultiplier.
        int tmp28 = instance.MaxWildMultiplier;
        // A max of 0 leaves field 10 out even when field 9 is present.
        if(tmp28 != default(int))
        {
            // The header is (10 << 3) | 0 = 80, one byte.
            ProtoWriter.WriteFieldHeader((int)10, global::ProtoBuf.WireType.Variant, dest);
            // A value of 10 adds the single byte 10 after the header, two bytes in total.
            ProtoWriter.WriteInt32(tmp28, dest);
        }
        // A symbol id of 0 is never written, so 0 cannot be told apart from no symbol.
        int tmp31 = instance.SpawnSymbolId;
        if(tmp31 != default(int))
        {
            // The header is (11 << 3) | 0 = 88, one byte.
            ProtoWriter.WriteFieldHeader((int)11, global::ProtoBuf.WireType.Variant, dest);
            // A negative symbol id is not rejected. It would be written as a ten-byte varint.
            ProtoWriter.WriteInt32(tmp31, dest);
        }
        // Written as a 4-byte float under field 12. 0f is skipped.
        float tmp34 = instance.WildImproveChance;
        if(tmp34 != default(float))
        {
            // The header is (12 << 3) | 5 = 101, then four float bytes: five bytes in all.
            ProtoWriter.WriteFieldHeader((int)12, global::ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(tmp34, dest);
        }
        // BurstPattern is read once into a local, like the other enums. Its switch accepts far
        // fewer values than the animation switches.
        BeltaZo.Domain.Entities.Enums.SlotsBurstPattern tmp37 = instance.BurstPattern;
        // SlotsBurstPattern.None is skipped, the same as the other enums.
        if(tmp37 != BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.None)
        {
            // The header is (13 << 3) | 0 = 104, one byte, committed before the allow-list check.
            ProtoWriter.WriteFieldHeader((int)13, global::ProtoBuf.WireType.Variant, dest);
            // Only the values 0 to 9 are accepted. Anything else throws after the header for field
            // 13 is written.
            switch((int)tmp37)
            {
                // This case is reached only if SlotsBurstPattern.None has a nonzero integer value,
                // as with the other enums.
                case 0:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case 1:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case 2:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case 3:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case 4:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                case 5:
                    ProtoWriter.WriteInt32(5, dest);
                    break;
                case 6:
                    ProtoWriter.WriteInt32(6, dest);
                    break;
                case 7:
                    ProtoWriter.WriteInt32(7, dest);
                    break;
                case 8:
                    ProtoWriter.WriteInt32(8, dest);
                    break;
                case 9:
                    // 9 is the largest BurstPattern value with a case. Any larger integer takes
                    // the default branch.
                    ProtoWriter.WriteInt32(9, dest);
                    break;
                default:
                    // The pattern is boxed for the exception, and the field 13 header is left with
                    // no value after it.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException((global::ProtoBuf.ProtoWriter) dest, (object) tmp37);
                    break;
            }
        }
        // A trigger symbol id of 0 is skipped, like SpawnSymbolId.
        int tmp40 = instance.TriggerSymbolId;
        if(tmp40 != default(int))
        {
            // The header is (14 << 3) | 0 = 112, one byte.
            ProtoWriter.WriteFieldHeader((int)14, global::ProtoBuf.WireType.Variant, dest);
            // The value is written as a varint with no range check, unlike the enum fields.
            ProtoWriter.WriteInt32(tmp40, dest);
        }
        // Null is skipped and an empty string is written, the same rule as field 5.
        string tmp43 = instance.BurstTypeName;
        // This is a reference comparison with null, as for field 5, so only a null name is left
        // out.
        if(((global::System.Object)tmp43) != null)
        {
            // The header is (15 << 3) | 2 = 122, the highest header in this method that still fits
            // in one byte.
            ProtoWriter.WriteFieldHeader((int)15, global::ProtoBuf.WireType.String, dest);
            // The length prefix is the UTF-8 byte count, not the character count. A name with
            // non-ASCII characters can therefore have a prefix larger than its length in chars.
            ProtoWriter.WriteString(tmp43, dest);
        }
        // From field 16 onward each header takes two bytes. For example, (16 << 3) | 0 = 128,
        // which needs two varint bytes.
        int tmp46 = instance.StickySpins;
        // StickySpins is skipped only at 0. Any other value, negative included, is written.
        if(tmp46 != default(int))
        {
            // Field 16 with StickySpins = 3 takes three bytes: the two header bytes 0x80 and 0x01,
            // then 3.
            ProtoWriter.WriteFieldHeader((int)16, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp46, dest);
        }
        // A MatchTimes of 0 is skipped.
        int tmp49 = instance.MatchTimes;
        if(tmp49 != default(int))
        {
            // The header is (17 << 3) | 0 = 136, two varint bytes.
            ProtoWriter.WriteFieldHeader((int)17, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp49, dest);
        }
        // MatchSymbol is a plain int here, not an enum, so any value except 0 is written without a
        // range check.
        int tmp52 = instance.MatchSymbol;
        if(tmp52 != default(int))
        {
            // The header is (18 << 3) | 0 = 144, two varint bytes.
            ProtoWriter.WriteFieldHeader((int)18, global::ProtoBuf.WireType.Variant, dest);
            // Any nonzero symbol value goes straight through as a signed varint.
            ProtoWriter.WriteInt32(tmp52, dest);
        }
        // A bool is written only when it is true. False is never on the wire, and an absent field
        // 19 reads as false.
        bool tmp55 = instance.AlreadyShown;
        // Only true reaches the writer. No path here emits a false value.
        if(tmp55)
        {
            ProtoWriter.WriteFieldHeader((int)19, global::ProtoBuf.WireType.Variant, dest);
            // A true bool takes two bytes: the header (19 << 3) = 152, which takes two varint
            // bytes, and then one byte for the value 1.
            ProtoWriter.WriteBoolean(tmp55, dest);
        }
        // The first-hit and later-hit delays are separate fields, 20 and 21. Each is skipped on
        // its own when it equals 0f.
        float tmp58 = instance.SpawnFirstHitDelay;
        // Each delay is compared with 0f separately, so a message can carry field 21 without field
        // 20.
        if(tmp58 != default(float))
        {
            // The header is (20 << 3) | 5 = 165, which needs two bytes, so field 20 takes six
            // bytes when present.
            ProtoWriter.WriteFieldHeader((int)20, global::ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(tmp58, dest);
        }
        // This is read only after field 20 is finished, which keeps the fields in ascending order.
        float tmp61 = instance.SpawnLaterHitDelay;
        // This is the same exact 0f test as every other float in this method.
        if(tmp61 != default(float))
        {
            // The header is (21 << 3) | 5 = 173, two bytes, then four bytes of float.
            ProtoWriter.WriteFieldHeader((int)21, global::ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(tmp61, dest);
        }
        // Written only when true, the same rule as AlreadyShown.
        bool tmp64 = instance.IsSpecialBurst;
        if(tmp64)
        {
            // The header is (22 << 3) | 0 = 176, two bytes. With the value byte, field 22 takes
            // three bytes.
            ProtoWriter.WriteFieldHeader((int)22, global::ProtoBuf.WireType.Variant, dest);
            // tmp64 is known to be true here, so WriteBoolean writes the varint 1.
            ProtoWriter.WriteBoolean(tmp64, dest);
        }
        // Written only when true. IsSpecialBurst and IsSpellBurst are independent here, so both
        // can be written in the same message.
        bool tmp67 = instance.IsSpellBurst;
        if(tmp67)
        {
            // The header is (23 << 3) | 0 = 184, two bytes. This is the last and highest field
            // this method emits.
            ProtoWriter.WriteFieldHeader((int)23, global::ProtoBuf.WireType.Variant, dest);
            // After this the method returns without writing a length prefix or end marker of its
            // own. With every field at its default, it writes nothing at all.
            ProtoWriter.WriteBoolean(tmp67, dest);
        }
    }
}
