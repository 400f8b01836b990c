/*
 * Converts an int/bool key-value pair and five enum types (dialogue kind, building purpose, hero
 * role, notification kind, event object kind) to and from the protocol-buffers wire format. Each
 * type gets a static Write that emits field headers and varints through a ProtoWriter, and a Read
 * overload that rebuilds the value from a ProtoReader; the C# type of the first argument picks the
 * overload. The pair's Read loops over field headers itself, while the enum Reads take only the
 * varint value, so their caller must already have read the field header. Each enum maps named
 * members to fixed wire numbers by explicit switch, and both directions throw on anything outside
 * that mapping.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class ProtoSerializer: TypeModel
{
  /// <summary>
  /// Emits the key as field 1 and the value as field 2, both varints. For key 5 and value true the
  /// bytes are 08 05 10 01, since a header is the field number shifted left three bits with wire
  /// type 0 for varint. Nothing here opens or closes a sub-message, so that framing belongs to the
  /// caller.
  /// </summary>
  static void Write(KeyValuePair<int, bool> obj, ProtoWriter dest)
  {
    int key = obj.Key;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(key, dest);
    bool value = obj.Value;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    // The bool goes out as varint 1 for true and 0 for false.
    ProtoWriter.WriteBoolean(value, dest);
  }

  /// <summary>
  /// Rebuilds the pair from whatever fields appear before the current message ends, and the fields
  /// may come in any order.
  /// </summary>
  static KeyValuePair<int, bool> Read(KeyValuePair<int, bool> obj, ProtoReader source)
  {
    // Because it starts from the incoming pair's own key and value, a field absent from the input
    // keeps the value passed in, so an empty message returns obj unchanged.
    int key = obj.Key;
    bool value = obj.Value;
    int num;
    // ReadFieldHeader yields zero at the end of the message, which stops the loop. If a field
    // number repeats, the later value overwrites the earlier one.
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          key = source.ReadInt32();
          break;
        case 2:
          value = source.ReadBoolean();
          break;
        // Unknown field numbers are skipped instead of failing, so data that carries extra fields
        // still reads.
        default:
          source.SkipField();
          break;
      }
    }
    // KeyValuePair is immutable, so a new pair is built from the collected values instead of
    // assigning into obj.
    obj = new KeyValuePair<int, bool>(key, value);
    return obj;
  }

  /// <summary>
  /// Writes DialogueType as field 1 holding a varint: General is 0, IntroRole is 1 and IntroMission
  /// is 2.
  /// </summary>
  static void Write(global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType obj, ProtoWriter dest)
  {
    // The header is written before the switch, so a value that ends in the enum exception has
    // already emitted its header.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);

    // Matching by member makes the wire number independent of the numeric values the enum itself
    // declares. Reordering the enum leaves the output unchanged, but changing these literals
    // changes it.
    switch (obj)
    {
      case global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType.General:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType.IntroRole:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType.IntroMission:
        ProtoWriter.WriteInt32(2, dest);
        break;
      // A value outside the named members, such as an integer cast to the enum, lands here and
      // throws rather than writing an unknown number.
      default:
        ProtoWriter.ThrowEnumException(dest, obj);
        break;
    }
  }

  /// <summary>
  /// Reads only the varint itself, with no field header, so the caller must have positioned the
  /// reader on the field first.
  /// </summary>
  static global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType Read(global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType obj, ProtoReader source)
  {
    // The default only satisfies definite assignment for the throwing branch. Each accepted number
    // assigns a member before returning.
    global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType value = default;
    // A wire value of 2 yields IntroMission, while 3 or -1 falls to the exception.
    int num = source.ReadInt32();
    switch (num)
    {
      case 0:
        value = global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType.General;
        break;
      case 1:
        value = global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType.IntroRole;
        break;
      case 2:
        value = global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType.IntroMission;
        break;
      default:
        source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType), num);
        break;
    }
    return value;
  }

  /// <summary>
  /// BuildingPurpose uses wire numbers 0 to 17, and TownHall is written as 17. A new member needs a new
  /// number in both Write and Read.
  /// </summary>
  static void Write(global::BeltaZo.Domain.Entities.Enums.BuildingPurpose obj, ProtoWriter dest)
  {
    // The field is field 1 with varint encoding, as for the other enums. House, for instance, goes
    // out as header 08 followed by 0E for 14.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);

    switch (obj)
    {
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Farm:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Lumberjack:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Quarry:
        ProtoWriter.WriteInt32(2, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Gold:
        ProtoWriter.WriteInt32(3, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Resource:
        ProtoWriter.WriteInt32(4, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Trade:
        ProtoWriter.WriteInt32(5, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Mail:
        ProtoWriter.WriteInt32(6, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Wall:
        ProtoWriter.WriteInt32(7, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Resting:
        ProtoWriter.WriteInt32(8, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Inn:
        ProtoWriter.WriteInt32(9, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.BattleMaster:
        ProtoWriter.WriteInt32(10, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Bridge:
        ProtoWriter.WriteInt32(11, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Crafter:
        ProtoWriter.WriteInt32(12, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.CurrencyHouse:
        ProtoWriter.WriteInt32(13, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.House:
        ProtoWriter.WriteInt32(14, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Slot:
        ProtoWriter.WriteInt32(15, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Tavern:
        ProtoWriter.WriteInt32(16, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.TownHall:
        ProtoWriter.WriteInt32(17, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, obj);
        break;
    }
  }

  /// <summary>
  /// This must mirror the BuildingPurpose Write exactly. A wire value of 18, or any negative
  /// number, throws.
  /// </summary>
  static global::BeltaZo.Domain.Entities.Enums.BuildingPurpose Read(global::BeltaZo.Domain.Entities.Enums.BuildingPurpose obj, ProtoReader source)
  {
    global::BeltaZo.Domain.Entities.Enums.BuildingPurpose value = default;
    // Reading 16 gives Tavern, matching what Write emits for that member. The value comes back as
    // the enum member, not as the raw number.
    int num = source.ReadInt32();
    switch (num)
    {
      case 0:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Farm;
        break;
      case 1:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Lumberjack;
        break;
      case 2:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Quarry;
        break;
      case 3:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Gold;
        break;
      case 4:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Resource;
        break;
      case 5:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Trade;
        break;
      case 6:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Mail;
        break;
      case 7:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Wall;
        break;
      case 8:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Resting;
        break;
      case 9:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Inn;
        break;
      case 10:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.BattleMaster;
        break;
      case 11:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Bridge;
        break;
      case 12:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Crafter;
        break;
      case 13:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.CurrencyHouse;
        break;
      case 14:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.House;
        break;
      case 15:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Slot;
        break;
      case 16:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.Tavern;
        break;
      case 17:
        value = global::BeltaZo.Domain.Entities.Enums.BuildingPurpose.TownHall;
        break;
      default:
        source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.BuildingPurpose), num);
        break;
    }
    return value;
  }

  /// <summary>
  /// HeroRole maps Stewart through Trader onto 0 to 4 in the order listed. A new role needs a new
  /// number both here and in the matching Read, or the round trip fails.
  /// </summary>
  static void Write(global::BeltaZo.Domain.Entities.Enums.HeroRole obj, ProtoWriter dest)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);

    switch (obj)
    {
      case global::BeltaZo.Domain.Entities.Enums.HeroRole.Stewart:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.HeroRole.Hunter:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.HeroRole.Blacksmith:
        ProtoWriter.WriteInt32(2, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.HeroRole.Warrior:
        ProtoWriter.WriteInt32(3, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.HeroRole.Trader:
        ProtoWriter.WriteInt32(4, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, obj);
        break;
    }
  }

  /// <summary>
  /// Mirrors the HeroRole Write: 3 yields Warrior, and 5 or above, or any negative number, throws.
  /// </summary>
  static global::BeltaZo.Domain.Entities.Enums.HeroRole Read(global::BeltaZo.Domain.Entities.Enums.HeroRole obj, ProtoReader source)
  {
    global::BeltaZo.Domain.Entities.Enums.HeroRole value = default;
    int num = source.ReadInt32();
    switch (num)
    {
      case 0:
        value = global::BeltaZo.Domain.Entities.Enums.HeroRole.Stewart;
        break;
      case 1:
        value = global::BeltaZo.Domain.Entities.Enums.HeroRole.Hunter;
        break;
      case 2:
        value = global::BeltaZo.Domain.Entities.Enums.HeroRole.Blacksmith;
        break;
      case 3:
        value = global::BeltaZo.Domain.Entities.Enums.HeroRole.Warrior;
        break;
      case 4:
        value = global::BeltaZo.Domain.Entities.Enums.HeroRole.Trader;
        break;
      default:
        source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.HeroRole), num);
        break;
    }
    return value;
  }

  /// <summary>
  /// NotificationType uses wire numbers 0 to 2, from Birthday through RetentionQuestionnaire,
  /// behind the same field 1 varint header.
  /// </summary>
  static void Write(global::BeltaZo.Domain.Entities.Enums.NotificationType obj, ProtoWriter dest)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);

    switch (obj)
    {
      case global::BeltaZo.Domain.Entities.Enums.NotificationType.Birthday:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.NotificationType.RetentionNews:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case global::BeltaZo.Domain.Entities.Enums.NotificationType.RetentionQuestionnaire:
        ProtoWriter.WriteInt32(2, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, obj);
        break;
    }
  }

  /// <summary>
  /// Accepts only 0 to 2. For example, 1 becomes RetentionNews, and any other number throws with
  /// the enum type and the number that was read.
  /// </summary>
  static global::BeltaZo.Domain.Entities.Enums.NotificationType Read(global::BeltaZo.Domain.Entities.Enums.NotificationType obj, ProtoReader source)
  {
    global::BeltaZo.Domain.Entities.Enums.NotificationType value = default;
    int num = source.ReadInt32();
    switch (num)
    {
      case 0:
        value = global::BeltaZo.Domain.Entities.Enums.NotificationType.Birthday;
        break;
      case 1:
        value = global::BeltaZo.Domain.Entities.Enums.NotificationType.RetentionNews;
        break;
      case 2:
        value = global::BeltaZo.Domain.Entities.Enums.NotificationType.RetentionQuestionnaire;
        break;
      default:
        source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.NotificationType), num);
        break;
    }
    return value;
  }

  /// <summary>
  /// ObjectType is written with wire numbers 0 to 3, with Facility as 0 and RisingStar as 3.
  /// </summary>
  static void Write(global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType obj, ProtoWriter dest)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);

    switch (obj)
    {
      case global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.Facility:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.Hero:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.Quest:
        ProtoWriter.WriteInt32(2, dest);
        break;
      case global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.RisingStar:
        ProtoWriter.WriteInt32(3, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, obj);
        break;
    }
  }

  /// <summary>
  /// Reads a bare varint like the other enum Reads. A value of 0 gives Facility, and 4 or any
  /// negative value throws.
  /// </summary>
  static global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType Read(global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType obj, ProtoReader source)
  {
    global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType value = default;
    int num = source.ReadInt32();
    switch (num)
    {
      case 0:
        value = global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.Facility;
        break;
      case 1:
        value = global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.Hero;
        break;
      case 2:
        value = global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.Quest;
        break;
      case 3:
        value = global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.RisingStar;
        break;
      default:
        source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType), num);
        break;
    }
    return value;
  }
}
