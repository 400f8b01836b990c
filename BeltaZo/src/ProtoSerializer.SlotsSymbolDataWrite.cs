/*
 * Encodes a SlotsSymbolData entity into protocol buffer wire format through protobuf-net's
 * ProtoWriter, as one static Write method of the partial ProtoSerializer model. Each property is
 * read once into a local and compared with its type's default. Only a non-default value gets a
 * field header and a payload, and fields go out in ascending field number order: 1 to 8, then 10
 * to 19. Integers are written as varints, floats as fixed 32-bit values and strings as
 * length-prefixed data. The two SlotsAnimationType properties pass through an explicit switch that
 * maps each enum member to a wire number. The method writes no length prefix or end marker of its
 * own around these fields.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes the fields of one SlotsSymbolData into dest and returns nothing. A null value fails
    /// at the GetType call below with a NullReferenceException, so callers must pass a real
    /// instance.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slots.SlotsSymbolData value, global::ProtoBuf.ProtoWriter dest) {
      // The comparison is on the exact runtime type, so an instance of any subclass of
      // SlotsSymbolData reaches ThrowUnexpectedSubtype before any byte is written to dest.
      if(value.GetType() != typeof(BeltaZo.Domain.Entities.Slots.SlotsSymbolData)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slots.SlotsSymbolData), value.GetType());
      }
      // Each property is read once into a local, and that local is both tested and written. A
      // getter is therefore called only once per serialization, even if it computes its value.
      int num = value.Id;
      // A zero Id is omitted entirely, and a reader that finds no field 1 falls back to its own
      // default. A negative Id is still written: under the protobuf int32 rules it becomes a
      // ten-byte sign-extended varint.
      if(num != default(int)) {
        // With Variant wire type the tag is (1 << 3) | 0 = 0x08. For example, Id = 5 produces the
        // bytes 0x08 0x05.
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // The header must come first, because the writer uses it to know how to encode the value
        // that follows. Writing the value without a preceding header would leave the stream
        // unreadable at this point.
        ProtoWriter.WriteInt32(num, dest);
        
      }
      // Field 2 follows the same omit-when-zero rule. SlotsVersionId = 300 encodes as the tag 0x10
      // followed by the two-byte varint 0xAC 0x02.
      int num2 = value.SlotsVersionId;
      if(num2 != default(int)) {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);
        
      }
      // Field 3 has the tag (3 << 3) | 0 = 0x18. A zero SymbolId takes no bytes at all.
      int num3 = value.SymbolId;
      if(num3 != default(int)) {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(num3, dest);
        
      }
      // String fields are skipped only when the property is null. Any non-null string, however
      // short, gets a header and a length-prefixed UTF-8 payload, so a reader can tell a set value
      // from an absent one.
      string beltaZo_Domain_Entities_Slots_SlotsSymbolData_Counts = value.Counts;
      if(beltaZo_Domain_Entities_Slots_SlotsSymbolData_Counts!= null) {
        // For String wire type the tag for field 4 is (4 << 3) | 2 = 0x22. The length of the
        // encoded text follows it, then the bytes themselves.
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        ProtoWriter.WriteString(beltaZo_Domain_Entities_Slots_SlotsSymbolData_Counts, dest);
        
      }
      // Field 5 has the tag (5 << 3) | 2 = 0x2A and follows the same null-only skip as field 4.
      string beltaZo_Domain_Entities_Slots_SlotsSymbolData_Payouts = value.Payouts;
      if(beltaZo_Domain_Entities_Slots_SlotsSymbolData_Payouts!= null) {
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        ProtoWriter.WriteString(beltaZo_Domain_Entities_Slots_SlotsSymbolData_Payouts, dest);
        
      }
      // Fields 6 to 8 are plain int32 varints with single-byte tags 0x30, 0x38 and 0x40. Each is
      // omitted when it is zero.
      int num4 = value.Height;
      if(num4 != default(int)) {
        ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4, dest);
        
      }
      // Width is field 7. As with every numeric field here, a zero value cannot be told apart on
      // the wire from a property that was never set.
      int num5 = value.Width;
      if(num5 != default(int)) {
        ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        
      }
      // StackSize is field 8. The next field written is 10, so field 9 never appears in output
      // produced by this method.
      int num6 = value.StackSize;
      if(num6 != default(int)) {
        ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(num6, dest);
        
      }
      // CrossWinCategory goes out as field 10 with tag (10 << 3) | 0 = 0x50. It is a plain int
      // with no range check, so any int32 value is written as is.
      int num7 = value.CrossWinCategory;
      if(num7 != default(int)) {
        ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(num7, dest);
        
      }
      // WinAnim is not cast to int like RewardType below. Each member goes through the switch, so
      // the number written is set by the case label, not by the enum's underlying value.
      BeltaZo.Domain.Entities.Enums.SlotsAnimationType beltaZo_Domain_Entities_Slots_SlotsSymbolData_WinAnim = value.WinAnim;
      // The enum is compared with its default before the switch runs. A WinAnim equal to
      // default(SlotsAnimationType) is therefore never written, whichever member that default
      // turns out to be. If the default is a member mapped below, such as None to 0, that member's
      // case can never be reached from this guard.
      if(beltaZo_Domain_Entities_Slots_SlotsSymbolData_WinAnim != default(BeltaZo.Domain.Entities.Enums.SlotsAnimationType)) {
        // The header for field 11 is written before the switch picks the value. If the default
        // case throws, dest is left holding this header with no value after it.
        ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        // Wire numbers up to 127 fit in one varint byte. From 128 on they take two bytes; for
        // example, 138 is written as 0x8A 0x01.
        switch (beltaZo_Domain_Entities_Slots_SlotsSymbolData_WinAnim
) {
          // The None case writes 0, but the guard above has already filtered out the enum's
          // default value. This case only matters if None is not that default.
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.None:
            ProtoWriter.WriteInt32(0, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Great:
            ProtoWriter.WriteInt32(1, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Super:
            ProtoWriter.WriteInt32(2, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Mega:
            ProtoWriter.WriteInt32(3, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Epic:
            ProtoWriter.WriteInt32(4, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BigWin:
            ProtoWriter.WriteInt32(5, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FreeSpin:
            ProtoWriter.WriteInt32(6, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WildWin:
            ProtoWriter.WriteInt32(7, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ultra:
            ProtoWriter.WriteInt32(8, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TripleAce:
            ProtoWriter.WriteInt32(9, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DoubleAce:
            ProtoWriter.WriteInt32(10, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SingleAce:
            ProtoWriter.WriteInt32(11, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Wall:
            ProtoWriter.WriteInt32(12, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Coin:
            ProtoWriter.WriteInt32(13, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Rail:
            ProtoWriter.WriteInt32(14, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Vet:
            ProtoWriter.WriteInt32(15, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Thunder:
            ProtoWriter.WriteInt32(16, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Wallch:
            ProtoWriter.WriteInt32(17, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.LongShot:
            ProtoWriter.WriteInt32(18, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ther:
            ProtoWriter.WriteInt32(19, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OneWin:
            ProtoWriter.WriteInt32(20, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FruitA:
            ProtoWriter.WriteInt32(21, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PurpleA:
            ProtoWriter.WriteInt32(22, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PurpleB:
            ProtoWriter.WriteInt32(23, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PurpleC:
            ProtoWriter.WriteInt32(24, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BlueA:
            ProtoWriter.WriteInt32(25, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BlueB:
            ProtoWriter.WriteInt32(26, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BlueC:
            ProtoWriter.WriteInt32(27, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GreenA:
            ProtoWriter.WriteInt32(28, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GreenB:
            ProtoWriter.WriteInt32(29, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GreenC:
            ProtoWriter.WriteInt32(30, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.RedA:
            ProtoWriter.WriteInt32(31, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.RedB:
            ProtoWriter.WriteInt32(32, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.RedC:
            ProtoWriter.WriteInt32(33, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.YellowA:
            ProtoWriter.WriteInt32(34, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.YellowB:
            ProtoWriter.WriteInt32(35, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.YellowC:
            ProtoWriter.WriteInt32(36, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharA:
            ProtoWriter.WriteInt32(37, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharB:
            ProtoWriter.WriteInt32(38, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharC:
            ProtoWriter.WriteInt32(39, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharD:
            ProtoWriter.WriteInt32(40, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharE:
            ProtoWriter.WriteInt32(41, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharF:
            ProtoWriter.WriteInt32(42, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharG:
            ProtoWriter.WriteInt32(43, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Fourth:
            ProtoWriter.WriteInt32(44, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PurpleD:
            ProtoWriter.WriteInt32(45, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PurpleE:
            ProtoWriter.WriteInt32(46, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FifthD:
            ProtoWriter.WriteInt32(47, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FifthE:
            ProtoWriter.WriteInt32(48, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Sixth:
            ProtoWriter.WriteInt32(49, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Seventh:
            ProtoWriter.WriteInt32(50, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Eighth:
            ProtoWriter.WriteInt32(51, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Nineth:
            ProtoWriter.WriteInt32(52, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Tenth:
            ProtoWriter.WriteInt32(53, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.J:
            ProtoWriter.WriteInt32(54, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Q:
            ProtoWriter.WriteInt32(55, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.K:
            ProtoWriter.WriteInt32(56, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.XA:
            ProtoWriter.WriteInt32(57, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ka:
            ProtoWriter.WriteInt32(58, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Pig:
            ProtoWriter.WriteInt32(59, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Tru:
            ProtoWriter.WriteInt32(60, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bir:
            ProtoWriter.WriteInt32(61, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Cock:
            ProtoWriter.WriteInt32(62, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Pan:
            ProtoWriter.WriteInt32(63, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Chi:
            ProtoWriter.WriteInt32(64, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Horse:
            ProtoWriter.WriteInt32(65, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Plate:
            ProtoWriter.WriteInt32(66, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bar:
            ProtoWriter.WriteInt32(67, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Dai:
            ProtoWriter.WriteInt32(68, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WWW:
            ProtoWriter.WriteInt32(69, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MM:
            ProtoWriter.WriteInt32(70, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.J_:
            ProtoWriter.WriteInt32(71, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.R:
            ProtoWriter.WriteInt32(72, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.B:
            ProtoWriter.WriteInt32(73, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.AB:
            ProtoWriter.WriteInt32(74, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WA:
            ProtoWriter.WriteInt32(75, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TED:
            ProtoWriter.WriteInt32(76, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Cop:
            ProtoWriter.WriteInt32(77, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.APP:
            ProtoWriter.WriteInt32(78, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ba:
            ProtoWriter.WriteInt32(79, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Key:
            ProtoWriter.WriteInt32(80, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Rope:
            ProtoWriter.WriteInt32(81, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Fly:
            ProtoWriter.WriteInt32(82, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DC:
            ProtoWriter.WriteInt32(83, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Elephant:
            ProtoWriter.WriteInt32(84, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Loco:
            ProtoWriter.WriteInt32(85, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BP3:
            ProtoWriter.WriteInt32(86, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Pike:
            ProtoWriter.WriteInt32(87, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Water:
            ProtoWriter.WriteInt32(88, dest);
            // Water is the last member before the numbering gap, so the next case writes 99.
            break;
          // The wire numbers jump from 88 to 99 here, so nothing in this method ever writes 89
          // through 98. From this case the numbers run consecutively again up to 138. Any new
          // number should stay clear of the ones already taken.
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.LionCanyon:
            ProtoWriter.WriteInt32(99, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TempleField:
            ProtoWriter.WriteInt32(100, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CloudGarden:
            ProtoWriter.WriteInt32(101, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BlueSky:
            ProtoWriter.WriteInt32(102, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DragonVale:
            ProtoWriter.WriteInt32(103, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BirdRoller:
            ProtoWriter.WriteInt32(104, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ConchPond:
            ProtoWriter.WriteInt32(105, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BurningHills:
            ProtoWriter.WriteInt32(106, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Fujur:
            ProtoWriter.WriteInt32(107, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PineTree:
            ProtoWriter.WriteInt32(108, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ebihara:
            ProtoWriter.WriteInt32(109, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Susobana:
            ProtoWriter.WriteInt32(110, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Tank:
            ProtoWriter.WriteInt32(111, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Dolphin:
            ProtoWriter.WriteInt32(112, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Shark:
            ProtoWriter.WriteInt32(113, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Awabi:
            ProtoWriter.WriteInt32(114, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Salmon:
            ProtoWriter.WriteInt32(115, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Tai:
            ProtoWriter.WriteInt32(116, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Squid:
            ProtoWriter.WriteInt32(117, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CostaRica:
            ProtoWriter.WriteInt32(118, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChickenFarm:
            ProtoWriter.WriteInt32(119, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CatchTheFish:
            ProtoWriter.WriteInt32(120, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DessertParty:
            ProtoWriter.WriteInt32(121, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.HpSq400SuperNinja:
            ProtoWriter.WriteInt32(122, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.HpSq400MassageMonster:
            ProtoWriter.WriteInt32(123, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.HpSq400SaunaSanta:
            ProtoWriter.WriteInt32(124, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.HpSq400BandPop:
            ProtoWriter.WriteInt32(125, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.HpSq400TestyOyaji:
            ProtoWriter.WriteInt32(126, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.HpSq400BathroomAngels:
            ProtoWriter.WriteInt32(127, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SugarCrushSlot:
            ProtoWriter.WriteInt32(128, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SugarCrushTreasures:
            ProtoWriter.WriteInt32(129, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SugarCrushBonus:
            ProtoWriter.WriteInt32(130, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CoconutSundayRandomChosenSymbol:
            ProtoWriter.WriteInt32(131, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SandsOfKhonshuSuperBonus:
            ProtoWriter.WriteInt32(132, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MovingTilesGameBackground:
            ProtoWriter.WriteInt32(133, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Generic_Low_1:
            ProtoWriter.WriteInt32(134, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BurstingLarge_Cthulhu_Random_1:
            ProtoWriter.WriteInt32(135, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bursting_Cthulhu_Spawn_1:
            ProtoWriter.WriteInt32(136, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OverlapAll_WildRotate_8:
            ProtoWriter.WriteInt32(137, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OverlapTop_PunchExpand_3:
            // 138 is the highest number either switch in this method writes. A new member needs a
            // case here and in the HitAnim switch, or it falls through to the default.
            ProtoWriter.WriteInt32(138, dest);
            break;
          default:
            // Any value with no case above ends here, including an integer cast to
            // SlotsAnimationType that names no member. ProtoWriter raises the enum exception, so
            // no number is written for it.
            ProtoWriter.ThrowEnumException(dest, beltaZo_Domain_Entities_Slots_SlotsSymbolData_WinAnim
);
            break;
        }
        
      }
      // HitAnim uses the same enum and the same member-to-number table as WinAnim. The two
      // switches must be kept identical for the fields to encode alike.
      BeltaZo.Domain.Entities.Enums.SlotsAnimationType beltaZo_Domain_Entities_Slots_SlotsSymbolData_HitAnim = value.HitAnim;
      // As with WinAnim, a HitAnim equal to the enum's default is not written at all.
      if(beltaZo_Domain_Entities_Slots_SlotsSymbolData_HitAnim != default(BeltaZo.Domain.Entities.Enums.SlotsAnimationType)) {
        // Field 12 has the tag (12 << 3) | 0 = 0x60. It is written before the switch, with the
        // same consequence on an unknown value as field 11.
        ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        switch (beltaZo_Domain_Entities_Slots_SlotsSymbolData_HitAnim
) {
          // This case is subject to the same guard as WinAnim's None case and is only reached if
          // None is not the default value.
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.None:
            ProtoWriter.WriteInt32(0, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Great:
            ProtoWriter.WriteInt32(1, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Super:
            ProtoWriter.WriteInt32(2, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Mega:
            ProtoWriter.WriteInt32(3, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Epic:
            ProtoWriter.WriteInt32(4, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BigWin:
            ProtoWriter.WriteInt32(5, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FreeSpin:
            ProtoWriter.WriteInt32(6, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WildWin:
            ProtoWriter.WriteInt32(7, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ultra:
            ProtoWriter.WriteInt32(8, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TripleAce:
            ProtoWriter.WriteInt32(9, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DoubleAce:
            ProtoWriter.WriteInt32(10, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SingleAce:
            ProtoWriter.WriteInt32(11, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Wall:
            ProtoWriter.WriteInt32(12, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Coin:
            ProtoWriter.WriteInt32(13, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Rail:
            ProtoWriter.WriteInt32(14, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Vet:
            ProtoWriter.WriteInt32(15, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Thunder:
            ProtoWriter.WriteInt32(16, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Wallch:
            ProtoWriter.WriteInt32(17, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.LongShot:
            ProtoWriter.WriteInt32(18, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ther:
            ProtoWriter.WriteInt32(19, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OneWin:
            ProtoWriter.WriteInt32(20, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FruitA:
            ProtoWriter.WriteInt32(21, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PurpleA:
            ProtoWriter.WriteInt32(22, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PurpleB:
            ProtoWriter.WriteInt32(23, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PurpleC:
            ProtoWriter.WriteInt32(24, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BlueA:
            ProtoWriter.WriteInt32(25, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BlueB:
            ProtoWriter.WriteInt32(26, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BlueC:
            ProtoWriter.WriteInt32(27, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GreenA:
            ProtoWriter.WriteInt32(28, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GreenB:
            ProtoWriter.WriteInt32(29, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GreenC:
            ProtoWriter.WriteInt32(30, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.RedA:
            ProtoWriter.WriteInt32(31, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.RedB:
            ProtoWriter.WriteInt32(32, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.RedC:
            ProtoWriter.WriteInt32(33, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.YellowA:
            ProtoWriter.WriteInt32(34, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.YellowB:
            ProtoWriter.WriteInt32(35, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.YellowC:
            ProtoWriter.WriteInt32(36, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharA:
            ProtoWriter.WriteInt32(37, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharB:
            ProtoWriter.WriteInt32(38, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharC:
            ProtoWriter.WriteInt32(39, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharD:
            ProtoWriter.WriteInt32(40, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharE:
            ProtoWriter.WriteInt32(41, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharF:
            ProtoWriter.WriteInt32(42, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CharG:
            ProtoWriter.WriteInt32(43, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Fourth:
            ProtoWriter.WriteInt32(44, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PurpleD:
            ProtoWriter.WriteInt32(45, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PurpleE:
            ProtoWriter.WriteInt32(46, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FifthD:
            ProtoWriter.WriteInt32(47, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FifthE:
            ProtoWriter.WriteInt32(48, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Sixth:
            ProtoWriter.WriteInt32(49, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Seventh:
            ProtoWriter.WriteInt32(50, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Eighth:
            ProtoWriter.WriteInt32(51, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Nineth:
            ProtoWriter.WriteInt32(52, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Tenth:
            ProtoWriter.WriteInt32(53, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.J:
            ProtoWriter.WriteInt32(54, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Q:
            ProtoWriter.WriteInt32(55, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.K:
            ProtoWriter.WriteInt32(56, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.XA:
            ProtoWriter.WriteInt32(57, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ka:
            ProtoWriter.WriteInt32(58, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Pig:
            ProtoWriter.WriteInt32(59, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Tru:
            ProtoWriter.WriteInt32(60, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bir:
            ProtoWriter.WriteInt32(61, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Cock:
            ProtoWriter.WriteInt32(62, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Pan:
            ProtoWriter.WriteInt32(63, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Chi:
            ProtoWriter.WriteInt32(64, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Horse:
            ProtoWriter.WriteInt32(65, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Plate:
            ProtoWriter.WriteInt32(66, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bar:
            ProtoWriter.WriteInt32(67, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Dai:
            ProtoWriter.WriteInt32(68, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WWW:
            ProtoWriter.WriteInt32(69, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MM:
            ProtoWriter.WriteInt32(70, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.J_:
            ProtoWriter.WriteInt32(71, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.R:
            ProtoWriter.WriteInt32(72, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.B:
            ProtoWriter.WriteInt32(73, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.AB:
            ProtoWriter.WriteInt32(74, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WA:
            ProtoWriter.WriteInt32(75, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TED:
            ProtoWriter.WriteInt32(76, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Cop:
            ProtoWriter.WriteInt32(77, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.APP:
            ProtoWriter.WriteInt32(78, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ba:
            ProtoWriter.WriteInt32(79, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Key:
            ProtoWriter.WriteInt32(80, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Rope:
            ProtoWriter.WriteInt32(81, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Fly:
            ProtoWriter.WriteInt32(82, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DC:
            ProtoWriter.WriteInt32(83, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Elephant:
            ProtoWriter.WriteInt32(84, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Loco:
            ProtoWriter.WriteInt32(85, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BP3:
            ProtoWriter.WriteInt32(86, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Pike:
            ProtoWriter.WriteInt32(87, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Water:
            ProtoWriter.WriteInt32(88, dest);
            break;
          // This is the same jump from 88 to 99 as in the WinAnim switch, so the numbers 89 to 98
          // are never produced for HitAnim either.
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.LionCanyon:
            ProtoWriter.WriteInt32(99, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TempleField:
            ProtoWriter.WriteInt32(100, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CloudGarden:
            ProtoWriter.WriteInt32(101, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BlueSky:
            ProtoWriter.WriteInt32(102, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DragonVale:
            ProtoWriter.WriteInt32(103, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BirdRoller:
            ProtoWriter.WriteInt32(104, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ConchPond:
            ProtoWriter.WriteInt32(105, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BurningHills:
            ProtoWriter.WriteInt32(106, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Fujur:
            ProtoWriter.WriteInt32(107, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PineTree:
            ProtoWriter.WriteInt32(108, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ebihara:
            ProtoWriter.WriteInt32(109, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Susobana:
            ProtoWriter.WriteInt32(110, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Tank:
            ProtoWriter.WriteInt32(111, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Dolphin:
            ProtoWriter.WriteInt32(112, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Shark:
            ProtoWriter.WriteInt32(113, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Awabi:
            ProtoWriter.WriteInt32(114, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Salmon:
            ProtoWriter.WriteInt32(115, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Tai:
            ProtoWriter.WriteInt32(116, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Squid:
            ProtoWriter.WriteInt32(117, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CostaRica:
            ProtoWriter.WriteInt32(118, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChickenFarm:
            ProtoWriter.WriteInt32(119, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CatchTheFish:
            ProtoWriter.WriteInt32(120, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.DessertParty:
            ProtoWriter.WriteInt32(121, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.HpSq400SuperNinja:
            ProtoWriter.WriteInt32(122, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.HpSq400MassageMonster:
            ProtoWriter.WriteInt32(123, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.HpSq400SaunaSanta:
            ProtoWriter.WriteInt32(124, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.HpSq400BandPop:
            ProtoWriter.WriteInt32(125, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.HpSq400TestyOyaji:
            ProtoWriter.WriteInt32(126, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.HpSq400BathroomAngels:
            ProtoWriter.WriteInt32(127, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SugarCrushSlot:
            ProtoWriter.WriteInt32(128, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SugarCrushTreasures:
            ProtoWriter.WriteInt32(129, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SugarCrushBonus:
            ProtoWriter.WriteInt32(130, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CoconutSundayRandomChosenSymbol:
            ProtoWriter.WriteInt32(131, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SandsOfKhonshuSuperBonus:
            ProtoWriter.WriteInt32(132, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MovingTilesGameBackground:
            ProtoWriter.WriteInt32(133, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Generic_Low_1:
            ProtoWriter.WriteInt32(134, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BurstingLarge_Cthulhu_Random_1:
            ProtoWriter.WriteInt32(135, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bursting_Cthulhu_Spawn_1:
            ProtoWriter.WriteInt32(136, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OverlapAll_WildRotate_8:
            ProtoWriter.WriteInt32(137, dest);
            break;
          case BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OverlapTop_PunchExpand_3:
            ProtoWriter.WriteInt32(138, dest);
            // 138 is also the highest number written for HitAnim. The two switches end on the same
            // member.
            break;
          default:
            ProtoWriter.ThrowEnumException(dest, beltaZo_Domain_Entities_Slots_SlotsSymbolData_HitAnim
);
            break;
        }
        
      }
      // Float fields are skipped when they equal 0f. Negative zero also compares equal and is
      // dropped, while NaN never equals 0 and is always written.
      float num8 = value.HitAnimTime;
      if(num8 != default(float)) {
        // Fixed32 fields have the tag (13 << 3) | 5 = 0x6D, followed by exactly four bytes of the
        // IEEE 754 single, least significant byte first. For example, HitAnimTime = 1.5f yields
        // 0x6D 0x00 0x00 0xC0 0x3F.
        ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(num8, dest);
        
      }
      // HitFirstDelay is field 14 with tag 0x75. It follows the same zero, negative-zero and NaN
      // rules as HitAnimTime.
      float num9 = value.HitFirstDelay;
      if(num9 != default(float)) {
        ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(num9, dest);
        
      }
      // HitLaterDelay is field 15 with tag 0x7D. This is the last field whose tag fits in a single
      // byte.
      float num10 = value.HitLaterDelay;
      if(num10 != default(float)) {
        ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(num10, dest);
        
      }
      // Fields 16 and above need two-byte tags. Field 16 as a Variant gives (16 << 3) | 0 = 128,
      // which is written as 0x80 0x01.
      int num11 = value.Enhancement;
      if(num11 != default(int)) {
        ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(num11, dest);
        
      }
      // Extra is field 17 with tag (17 << 3) | 2 = 138, written as 0x8A 0x01. Only null skips it,
      // as with Counts and Payouts.
      string beltaZo_Domain_Entities_Slots_SlotsSymbolData_Extra = value.Extra;
      if(beltaZo_Domain_Entities_Slots_SlotsSymbolData_Extra!= null) {
        ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
        ProtoWriter.WriteString(beltaZo_Domain_Entities_Slots_SlotsSymbolData_Extra, dest);
        
      }
      // RewardType is omitted when it equals its enum's default value, whatever member that
      // default turns out to be.
      BeltaZo.Domain.Entities.Enums.RewardType beltaZo_Domain_Entities_Slots_SlotsSymbolData_RewardType = value.RewardType;
      if(beltaZo_Domain_Entities_Slots_SlotsSymbolData_RewardType != default(BeltaZo.Domain.Entities.Enums.RewardType)) {
        ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
        // Unlike the animation fields, RewardType is cast straight to int with no switch and no
        // default case. Any underlying value is written unchecked, including one that names no
        // member. The number on the wire is the enum's own integer value, so renumbering
        // RewardType members changes the output.
        ProtoWriter.WriteInt32((int)beltaZo_Domain_Entities_Slots_SlotsSymbolData_RewardType
, dest);
        
      }
      // RewardItemId is the final field, number 19 with tag 0x98 0x01. Like the other ints, it is
      // left out when it is zero.
      int num12 = value.RewardItemId;
      if(num12 != default(int)) {
        // Nothing is written after this field. The method does not flush or close dest, so the
        // caller stays responsible for completing the message.
        ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(num12, dest);
        
      }
    }
}
