/*
 * Converts several game enums and one keyed pair to and from protobuf-net's wire format by hand,
 * inside a partial TypeModel subclass. Each enum has an explicit switch from member to wire
 * integer and back, so the number on the wire is fixed by these tables and not by the enum's
 * underlying numeric values. The writers emit their own field 1 header before the value. The enum
 * readers take the integer at the reader's current position and leave header handling to the
 * caller. The int to DamageUpgradeType pair is encoded as a small message: the key in field 1 and
 * the value in field 2 as a nested sub-item handled by the IIndexedGameItem overloads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Slotscraft;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes a SlotsAnimationType from a wire integer. Every matching case overwrites the
        /// incoming value argument, so on success the result depends only on the wire integer and
        /// the argument never passes through. Wire numbers do not follow the numeric suffixes in
        /// member names: wire 17 yields FinalBossSlotsUpgradePowerLevelm0 and wire 18 yields
        /// FinalBossSlotsUpgradePowerLevelm1. The mapping therefore has to be read entry by entry
        /// rather than inferred from a pattern.
        /// </summary>
        private static BeltaZo.Domain.Entities.Enums.SlotsAnimationType Read(BeltaZo.Domain.Entities.Enums.SlotsAnimationType value, ProtoBuf.ProtoReader source)
        {
            // ReadInt32 consumes the varint of a field whose header has already been read. No
            // header is read in this method, so the reader must already be positioned on the
            // value.
            int wireValue = source.ReadInt32();
            switch (wireValue)
            {
                // Each wire number appears in exactly one case. Changing which member a number
                // maps to changes what already stored data decodes to, so existing numbers have to
                // stay attached to their members.
                case 0: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.None; break;
                case 1: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Tier5WeaponUpgradeOpen; break;
                case 2: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Tier4ArmorUpgradeOpen; break;
                case 3: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Tier5ArmorUpgradeOpen; break;
                case 4: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DamageBaseOpen; break;
                case 5: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DamageEmpowermentOpen; break;
                case 6: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MagicWeaponUpgradeOpen; break;
                case 7: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MagicArmorUpgradeOpen; break;
                case 8: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DamageModifierOpen; break;
                case 9: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DamageOrbOpen; break;
                case 10: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.AllUpgradeBoxesOpen; break;
                case 11: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FullSlots; break;
                case 12: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DamageBooster; break;
                // The FinalBossSlotsUpgradePowerLevel members are not numbered in suffix order.
                // For example, wire 20 maps to FinalBossSlotsUpgradePowerLevel10 and wire 22 to
                // FinalBossSlotsUpgradePowerLevel1, so no arithmetic on the suffix reproduces
                // these cases.
                case 13: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm5; break;
                case 14: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm4; break;
                case 15: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm3; break;
                case 16: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm2; break;
                case 17: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm0; break;
                case 18: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm1; break;
                case 19: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm6; break;
                case 20: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel10; break;
                case 21: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel5; break;
                case 22: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel1; break;
                case 23: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel2; break;
                case 24: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel4; break;
                case 25: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel3; break;
                case 26: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel9; break;
                case 27: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel8; break;
                case 28: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel7; break;
                case 29: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel6; break;
                case 30: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm12; break;
                case 31: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm11; break;
                case 32: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm10; break;
                case 33: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm9; break;
                case 34: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm8; break;
                case 35: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm7; break;
                case 36: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm18; break;
                case 37: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm17; break;
                case 38: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm16; break;
                case 39: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm15; break;
                case 40: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm14; break;
                case 41: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm13; break;
                case 42: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm20; break;
                case 43: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm19; break;
                case 44: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm40; break;
                case 45: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm30; break;
                case 46: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm29; break;
                // Members with the m prefix and those with a 107 ending are interleaved with the
                // plain ones here. Wire 72 maps to FinalBossSlotsUpgradePowerLevel44 between two
                // m107 entries, so each lookup goes through its own case.
                case 47: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm39; break;
                case 48: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm28; break;
                case 49: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm38; break;
                case 50: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm27; break;
                case 51: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm37; break;
                case 52: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm26; break;
                case 53: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm36; break;
                case 54: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm25; break;
                case 55: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm35; break;
                case 56: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm24; break;
                case 57: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm34; break;
                case 58: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm23; break;
                case 59: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm33; break;
                case 60: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm22; break;
                case 61: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm32; break;
                case 62: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm21; break;
                case 63: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm31; break;
                case 64: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm32107; break;
                case 65: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm31107; break;
                case 66: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm30107; break;
                case 67: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm29107; break;
                case 68: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm28107; break;
                case 69: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm27107; break;
                case 70: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm26107; break;
                case 71: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm25107; break;
                case 72: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel44; break;
                case 73: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm60107; break;
                case 74: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm59107; break;
                case 75: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm58107; break;
                case 76: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm57107; break;
                case 77: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm56107; break;
                case 78: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm55107; break;
                case 79: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm54107; break;
                case 80: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm53107; break;
                case 81: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm52107; break;
                case 82: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm51107; break;
                case 83: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm50107; break;
                case 84: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm49107; break;
                case 85: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel45; break;
                case 86: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevelm51107b; break;
                case 87: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TalkatheVincesTraitor; break;
                case 88: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MarziaTheFifthFaceOfDeath; break;
                // Numbering resumes at 99. From here through 138 the wire numbers are contiguous
                // again.
                case 99: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlots; break;
                case 100: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossAllVictoryBundlesOpen; break;
                case 101: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossQuestSlots; break;
                case 102: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSVBRespin; break;
                case 103: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel19; break;
                case 104: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel13; break;
                case 105: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel12; break;
                case 106: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel20; break;
                case 107: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel11; break;
                case 108: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel18; break;
                case 109: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel31; break;
                case 110: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel17; break;
                case 111: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel32; break;
                case 112: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel16; break;
                case 113: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel33; break;
                case 114: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel15; break;
                case 115: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel41; break;
                case 116: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel14; break;
                case 117: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel23; break;
                case 118: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel21; break;
                case 119: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel22; break;
                case 120: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel30; break;
                case 121: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel40; break;
                case 122: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel29; break;
                case 123: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel39; break;
                case 124: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel28; break;
                case 125: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel38; break;
                case 126: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel27; break;
                case 127: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel37; break;
                case 128: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel26; break;
                case 129: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel36; break;
                case 130: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel35; break;
                case 131: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel25; break;
                case 132: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel34; break;
                case 133: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel24; break;
                // Wire 134 to 138 are the highest mapped numbers. A new member can only be decoded
                // once it has its own case with a number not already used in this switch.
                case 134: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Generic_Low_1; break;
                case 135: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BurstingLarge_Cthulhu_Random_1; break;
                case 136: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bursting_Cthulhu_Spawn_1; break;
                case 137: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OverlapAll_WildRotate_8; break;
                case 138: value = BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OverlapTop_PunchExpand_3; break;
                // Any wire value without a case, including the unused gap 89 to 98 and anything
                // above 138, throws instead of returning the incoming value. An unknown animation
                // type therefore fails the whole read rather than passing through silently.
                default: source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.SlotsAnimationType), wireValue); break;
            }
            // Reached only after a matching case, because the default branch throws before its
            // break.
            return value;
        }

        /// <summary>
        /// Encodes a SlotsBurstPattern as field 1 with a varint payload taken from this table, not
        /// from the enum's own numeric value. None is written as 4 and TwoBurst as 0, so the
        /// default member cannot be assumed to be zero on the wire. Example: RightToLeft writes the
        /// header for field 1 with wire type Variant, then the varint 7, and the Read below turns 7
        /// back into RightToLeft.
        /// </summary>
        private static void Write(BeltaZo.Domain.Entities.Enums.SlotsBurstPattern value, ProtoBuf.ProtoWriter dest)
        {
            // The header is emitted before the switch picks the payload, so each accepted member
            // produces one header followed by one varint.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.TwoBurst: ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                case BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.FourBurst: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                case BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.FourOneBurst: ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
                case BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.ThreeBurst: ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
                case BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.None: ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); break;
                case BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.Random: ProtoBuf.ProtoWriter.WriteInt32((int)5, dest); break;
                case BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.LeftToRight: ProtoBuf.ProtoWriter.WriteInt32((int)6, dest); break;
                case BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.RightToLeft: ProtoBuf.ProtoWriter.WriteInt32((int)7, dest); break;
                case BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.TopToBottom: ProtoBuf.ProtoWriter.WriteInt32((int)8, dest); break;
                case BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.BottomToTop: ProtoBuf.ProtoWriter.WriteInt32((int)9, dest); break;
                // Values outside the ten named members, for example an integer cast to the enum,
                // throw rather than writing a number the reader could not map back.
                default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Decodes a SlotsBurstPattern using the inverse of the Write table above. Wire values 0 to
        /// 9 are accepted and anything else throws.
        /// </summary>
        private static BeltaZo.Domain.Entities.Enums.SlotsBurstPattern Read(BeltaZo.Domain.Entities.Enums.SlotsBurstPattern value, ProtoBuf.ProtoReader source)
        {
            // Unlike Write, this method reads no field header. The reader must already be
            // positioned on the value that follows the header.
            int wireValue = source.ReadInt32();
            switch (wireValue)
            {
                case 0: value = BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.TwoBurst; break;
                case 1: value = BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.FourBurst; break;
                case 2: value = BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.FourOneBurst; break;
                case 3: value = BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.ThreeBurst; break;
                // Wire 4 decodes to None, mirroring Write, while wire 0 decodes to TwoBurst.
                case 4: value = BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.None; break;
                case 5: value = BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.Random; break;
                case 6: value = BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.LeftToRight; break;
                case 7: value = BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.RightToLeft; break;
                case 8: value = BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.TopToBottom; break;
                case 9: value = BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.BottomToTop; break;
                default: source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.SlotsBurstPattern), wireValue); break;
            }
            return value;
        }
        /// <summary>
        /// Encodes one int to DamageUpgradeType entry as a two-field message. The key is written
        /// unconditionally, including zero. A null value leaves field 2 out entirely, so on
        /// reading, the value in the pair passed to Read is kept.
        /// </summary>
        private static void Write(KeyValuePair<int, BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType> value, ProtoBuf.ProtoWriter dest)
        {
            int x = value.Key;
            // Field 1 carries the key as a varint. Under protobuf's Int32 encoding, a negative key
            // is sign-extended and takes ten bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            
            ProtoBuf.ProtoWriter.WriteInt32(x, dest);
    
            var y = value.Value;
            // write y as a sub-object
            if (y != null)
            {
                // WireType.String is protobuf's length-delimited type. StartSubItem and EndSubItem
                // bracket the nested bytes so their length is recorded for the reader.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(y, dest);
                // The cast selects the IIndexedGameItem overload, so the value's fields are
                // written by that shared item writer. The Read below relies on the same overload
                // family to decode them.
                Write((BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem)y, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        
        /// <summary>
        /// Rebuilds an entry by starting from the incoming pair's key and value and letting each
        /// field found on the wire replace them. Example: starting from (0, null) and reading only
        /// field 1 with value 7 gives (7, null). A pair written with a null value therefore comes
        /// back with whatever value the incoming pair held.
        /// </summary>
        private static KeyValuePair<int, BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType> Read(KeyValuePair<int, BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType> value, ProtoBuf.ProtoReader source)
        {
            // These locals hold the defaults. A KeyValuePair cannot be changed in place, so a new
            // pair is built after the loop.
            int x = value.Key;
            BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType y = value.Value;
    
            int field;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which stops
            // the loop. Fields may arrive in any order.
            while ((field = source.ReadFieldHeader()) > 0)
                switch (field)
                {
                    // If the key field appears twice, the later value overwrites the earlier one.
                    case 1: x = source.ReadInt32(); break;
                    case 2:
                        {
                            // The current value is handed to the item reader as its starting
                            // object.
                            var oldY = y;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // The reader's result is typed as the interface and is cast through
                            // object to DamageUpgradeType. A non-null item of a different concrete
                            // type makes this cast throw instead of being stored.
                            var newY = (BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType)(object) Read((BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem) oldY, source);
                            // EndSubItem closes the nested region opened above, so the outer loop
                            // continues with the pair's own fields after it.
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            // A null result keeps the previous value instead of clearing it.
                            if (newY != null) y = newY;
                            break;
                        }
                    // Unknown field numbers are skipped, so data carrying extra fields still
                    // reads.
                    default: source.SkipField(); break;
                }
    

            // The pair is built from the last key and value seen, after all fields are consumed.
            value = new KeyValuePair<int, DamageUpgradeType>(x, y);
            
            return value;
        }
        
        /// <summary>
        /// Encodes a SpellEffectType as field 1 with a varint from 0 to 20. Unlike
        /// SlotsBurstPattern, this table follows the listed member order with None at 0. Example:
        /// Heal writes the field 1 header and then 5, and Invulnerable writes 16.
        /// </summary>
        private static void Write(BeltaZo.Domain.Entities.Enums.SpellEffectType value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case SpellEffectType.None: ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                case SpellEffectType.ResistMult: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                case SpellEffectType.AttackMult: ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
                case SpellEffectType.BurstData: ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
                case SpellEffectType.LockReel: ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); break;
                case SpellEffectType.Heal: ProtoBuf.ProtoWriter.WriteInt32((int)5, dest); break;
                case SpellEffectType.Damage: ProtoBuf.ProtoWriter.WriteInt32((int)6, dest); break;
                case SpellEffectType.ReelSymbol: ProtoBuf.ProtoWriter.WriteInt32((int)7, dest); break;
                case SpellEffectType.RegenSpeed: ProtoBuf.ProtoWriter.WriteInt32((int)8, dest); break;
                case SpellEffectType.BurstSpawn: ProtoBuf.ProtoWriter.WriteInt32((int)9, dest); break;
                case SpellEffectType.Steal: ProtoBuf.ProtoWriter.WriteInt32((int)10, dest); break;
                case SpellEffectType.TriggerBurst: ProtoBuf.ProtoWriter.WriteInt32((int)11, dest); break;
                case SpellEffectType.TriggerSymbol: ProtoBuf.ProtoWriter.WriteInt32((int)12, dest); break;
                case SpellEffectType.UnlockSymbols: ProtoBuf.ProtoWriter.WriteInt32((int)13, dest); break;
                case SpellEffectType.ReplaceMonster: ProtoBuf.ProtoWriter.WriteInt32((int)14, dest); break;
                case SpellEffectType.ComboMeter: ProtoBuf.ProtoWriter.WriteInt32((int)15, dest); break;
                case SpellEffectType.Invulnerable: ProtoBuf.ProtoWriter.WriteInt32((int)16, dest); break;
                case SpellEffectType.Shield: ProtoBuf.ProtoWriter.WriteInt32((int)17, dest); break;
                case SpellEffectType.Root: ProtoBuf.ProtoWriter.WriteInt32((int)18, dest); break;
                case SpellEffectType.Silence: ProtoBuf.ProtoWriter.WriteInt32((int)19, dest); break;
                case SpellEffectType.InitialReelSymbol: ProtoBuf.ProtoWriter.WriteInt32((int)20, dest); break;
                
                // Any value outside the 21 mapped members throws, including an integer cast to the
                // enum. A new spell effect can only be written once it has its own case with a
                // number not already used here.
                default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
    
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
