/*
 * Encodes and decodes several gameplay data types as protocol buffer messages through
 * protobuf-net's ProtoWriter and ProtoReader, with one static Write and one static Read overload
 * per type that C# overload resolution picks by argument type. Each Write checks the object's
 * exact runtime type, then emits each non-default field as a header plus value, and emits
 * collections as repeated length-delimited sub-messages, calling the element type's Write between
 * StartSubItem and EndSubItem. Each Read loops over field headers until the reader reports the end
 * of the current message, creating and registering the target instance when first needed,
 * dispatching on field number and skipping numbers it does not know. Nested Reads run inside
 * StartSubItem/EndSubItem pairs so they see only the sub-message's bytes, and every Read returns a
 * non-null instance, even for an empty message. The field numbers here are the wire contract:
 * renumbering makes earlier data decode into different fields.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using CalvaDex.Shared.Infrastructure;
public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Writes a BakedLevel as at most two varint fields and leaves out any that are zero, so a level
  /// whose Level and RequiredExp are both 0 encodes as an empty message.
  /// </summary>
  private static void Write(global::BeltaZo.Domain.Entities.GameplayData.BakedLevel obj, ProtoBuf.ProtoWriter dest) {
    // Only the exact BakedLevel type is accepted; an instance of a derived class makes
    // ThrowUnexpectedSubtype raise instead of writing just the base fields. Every Write below
    // starts with the same check for its own type.
    if (((object)obj).GetType() != typeof(global::BeltaZo.Domain.Entities.GameplayData.BakedLevel)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.GameplayData.BakedLevel), ((object)obj).GetType());
    {
      int val = obj.Level;
      // Zero is what a reader assumes when a field is absent, so skipping it saves bytes without
      // changing what a fresh instance reads back. When reading into an existing instance, a zero
      // left out this way does not overwrite a non-zero value already there.
      if (val != default(int)) {
        // The header packs field number and wire type: (1 << 3) | 0 gives the byte 0x08, so Level
        // = 3 goes out as the two bytes 08 03.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      int val = obj.RequiredExp;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
  }
  /// <summary>
  /// Reads BakedLevel fields into obj, or into a new instance when obj is null, until
  /// ReadFieldHeader returns 0 at the end of the message or sub-item.
  /// </summary>
  private static global::BeltaZo.Domain.Entities.GameplayData.BakedLevel Read(global::BeltaZo.Domain.Entities.GameplayData.BakedLevel obj, ProtoBuf.ProtoReader source) {
    int num;
    // Fields may arrive in any order and more than once; each occurrence of a scalar overwrites
    // the previous one, so the last value wins.
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          // The instance is created on the first field seen, whichever case handles it, so a
          // caller-supplied obj is filled in place rather than replaced.
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.BakedLevel created = new global::BeltaZo.Domain.Entities.GameplayData.BakedLevel();
            // NoteObject registers the new instance with the reader as soon as it exists, before
            // any field is assigned to it.
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.Level = source.ReadInt32();
          continue;
        case 2:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.BakedLevel created = new global::BeltaZo.Domain.Entities.GameplayData.BakedLevel();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.RequiredExp = source.ReadInt32();
          continue;
        // Unknown field numbers are skipped by SkipField according to their wire type, so extra
        // data in the message does not fail the read.
        default:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.BakedLevel created = new global::BeltaZo.Domain.Entities.GameplayData.BakedLevel();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          source.SkipField();
          continue;
      }
    }
    // Reached when the message had no fields at all, for instance a BakedLevel written with Level
    // and RequiredExp both 0; the caller still gets an instance with default values.
    if (obj==null) {
      {
      global::BeltaZo.Domain.Entities.GameplayData.BakedLevel created = new global::BeltaZo.Domain.Entities.GameplayData.BakedLevel();
      ProtoBuf.ProtoReader.NoteObject(created,source);
      obj = created;
      }
    }
    return obj;
  }
  /// <summary>
  /// Writes a LuckEntry as up to ten fields. LuckType is sent not as its underlying value but as
  /// its position in the switch below, floats use fixed 32-bit encoding, and booleans are written
  /// only when true.
  /// </summary>
  private static void Write(global::BeltaZo.Domain.Entities.GameplayData.LuckEntry obj, ProtoBuf.ProtoWriter dest) {
    if (((object)obj).GetType() != typeof(global::BeltaZo.Domain.Entities.GameplayData.LuckEntry)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.GameplayData.LuckEntry), ((object)obj).GetType());
    {
      global::BeltaZo.Domain.Entities.Enums.LuckType val = obj.m_LuckType;
      // A LuckType equal to the enum's default is left out entirely, so a reader sees no field 1
      // and keeps whatever m_LuckType the target instance already has.
      if (val != default(global::BeltaZo.Domain.Entities.Enums.LuckType)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Each listed member maps to a fixed wire number from 0 to 8, for example Luck30X to 2 and
        // Luck1X to 8; the LuckEntry Read inverts this table, so the two switches must be changed
        // together.
        switch(val) {
          case global::BeltaZo.Domain.Entities.Enums.LuckType.Luck500X:
            ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
          case global::BeltaZo.Domain.Entities.Enums.LuckType.Luck100X:
            ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
          case global::BeltaZo.Domain.Entities.Enums.LuckType.Luck30X:
            ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
          case global::BeltaZo.Domain.Entities.Enums.LuckType.Luck20X:
            ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
          case global::BeltaZo.Domain.Entities.Enums.LuckType.Luck15X:
            ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
          case global::BeltaZo.Domain.Entities.Enums.LuckType.Luck12X:
            ProtoBuf.ProtoWriter.WriteInt32(5, dest); break;
          case global::BeltaZo.Domain.Entities.Enums.LuckType.Luck5X:
            ProtoBuf.ProtoWriter.WriteInt32(6, dest); break;
          case global::BeltaZo.Domain.Entities.Enums.LuckType.Luck2X:
            ProtoBuf.ProtoWriter.WriteInt32(7, dest); break;
          case global::BeltaZo.Domain.Entities.Enums.LuckType.Luck1X:
            ProtoBuf.ProtoWriter.WriteInt32(8, dest); break;
          // Any value outside the nine listed members, such as an arbitrary integer cast to
          // LuckType, stops the write with an enum exception instead of emitting a number the
          // reader could not map.
          default:
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
        }
      }
    }
    {
      int val = obj.m_LuckXFactor;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      bool val = obj.m_LuckCooldown;
      // False is the wire default for a boolean, so only true is written; reading back onto a
      // fresh instance restores false by absence.
      if (val) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
      }
    }
    {
      float val = obj.m_LuckCooldownDurationDays;
      if (val != default(float)) {
        // Fixed32 takes four bytes whatever the magnitude; the header for field 4 is (4 << 3) | 5,
        // the byte 0x25. Negative zero compares equal to zero and is omitted like it.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(val, dest);
      }
    }
    {
      bool val = obj.m_LuckTimeout;
      if (val) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
      }
    }
    {
      float val = obj.m_LuckTimeoutDurationDays;
      if (val != default(float)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(val, dest);
      }
    }
    {
      int val = obj.m_LuckCardsMinimum;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      int val = obj.m_LuckCardsMaximum;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      int val = obj.m_LuckRollsMinimum;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      int val = obj.m_LuckRollsMaximum;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
  }
  /// <summary>
  /// Reads a LuckEntry into obj or a new instance, translating the wire number in field 1 back to a
  /// LuckType with the same table the Write uses.
  /// </summary>
  private static global::BeltaZo.Domain.Entities.GameplayData.LuckEntry Read(global::BeltaZo.Domain.Entities.GameplayData.LuckEntry obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.LuckEntry created = new global::BeltaZo.Domain.Entities.GameplayData.LuckEntry();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          {
            // The number is read as a plain varint; it is the position written by the LuckEntry
            // Write, not the enum's own value, so 2 becomes Luck30X.
            int luckValue = source.ReadInt32();
            global::BeltaZo.Domain.Entities.Enums.LuckType luckType = default(global::BeltaZo.Domain.Entities.Enums.LuckType);
            switch(luckValue) {
              case 0:
                luckType = global::BeltaZo.Domain.Entities.Enums.LuckType.Luck500X; break;
              case 1:
                luckType = global::BeltaZo.Domain.Entities.Enums.LuckType.Luck100X; break;
              case 2:
                luckType = global::BeltaZo.Domain.Entities.Enums.LuckType.Luck30X; break;
              case 3:
                luckType = global::BeltaZo.Domain.Entities.Enums.LuckType.Luck20X; break;
              case 4:
                luckType = global::BeltaZo.Domain.Entities.Enums.LuckType.Luck15X; break;
              case 5:
                luckType = global::BeltaZo.Domain.Entities.Enums.LuckType.Luck12X; break;
              case 6:
                luckType = global::BeltaZo.Domain.Entities.Enums.LuckType.Luck5X; break;
              case 7:
                luckType = global::BeltaZo.Domain.Entities.Enums.LuckType.Luck2X; break;
              case 8:
                luckType = global::BeltaZo.Domain.Entities.Enums.LuckType.Luck1X; break;
              default:
                // A number outside 0 to 8 has no LuckType in this table and raises an enum
                // exception naming the type and the offending value.
                source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.LuckType), luckValue); break;
            }
            obj.m_LuckType = luckType;
          }
          continue;
        case 2:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.LuckEntry created = new global::BeltaZo.Domain.Entities.GameplayData.LuckEntry();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.m_LuckXFactor = source.ReadInt32();
          continue;
        case 3:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.LuckEntry created = new global::BeltaZo.Domain.Entities.GameplayData.LuckEntry();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          // A field 3 holding false on the wire still sets the flag, overwriting a true already on
          // the instance.
          obj.m_LuckCooldown = source.ReadBoolean();
          continue;
        case 4:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.LuckEntry created = new global::BeltaZo.Domain.Entities.GameplayData.LuckEntry();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.m_LuckCooldownDurationDays = source.ReadSingle();
          continue;
        case 5:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.LuckEntry created = new global::BeltaZo.Domain.Entities.GameplayData.LuckEntry();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.m_LuckTimeout = source.ReadBoolean();
          continue;
        case 6:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.LuckEntry created = new global::BeltaZo.Domain.Entities.GameplayData.LuckEntry();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.m_LuckTimeoutDurationDays = source.ReadSingle();
          continue;
        case 7:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.LuckEntry created = new global::BeltaZo.Domain.Entities.GameplayData.LuckEntry();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.m_LuckCardsMinimum = source.ReadInt32();
          continue;
        case 8:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.LuckEntry created = new global::BeltaZo.Domain.Entities.GameplayData.LuckEntry();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.m_LuckCardsMaximum = source.ReadInt32();
          continue;
        case 9:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.LuckEntry created = new global::BeltaZo.Domain.Entities.GameplayData.LuckEntry();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.m_LuckRollsMinimum = source.ReadInt32();
          continue;
        case 10:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.LuckEntry created = new global::BeltaZo.Domain.Entities.GameplayData.LuckEntry();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.m_LuckRollsMaximum = source.ReadInt32();
          continue;
        default:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.LuckEntry created = new global::BeltaZo.Domain.Entities.GameplayData.LuckEntry();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          source.SkipField();
          continue;
      }
    }
    if (obj==null) {
      {
      global::BeltaZo.Domain.Entities.GameplayData.LuckEntry created = new global::BeltaZo.Domain.Entities.GameplayData.LuckEntry();
      ProtoBuf.ProtoReader.NoteObject(created,source);
      obj = created;
      }
    }
    return obj;
  }
  /// <summary>
  /// Writes a MysteryBoxReward: its Id as a varint, then every RewardEntry in Rewards as its own
  /// field-2 sub-message, in enumeration order.
  /// </summary>
  private static void Write(global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward obj, ProtoBuf.ProtoWriter dest) {
    if (((object)obj).GetType() != typeof(global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward), ((object)obj).GetType());
    {
      int val = obj.Id;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      IEnumerable<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> val = obj.Rewards;
      // A null Rewards and an empty one encode the same way, as no field 2 at all, so a reader
      // cannot tell them apart.
      if (val != null) {
      IEnumerator<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> enumerator = val.GetEnumerator();
        while (enumerator.MoveNext()) {
        // Each element gets its own header and the list is not packed, so three rewards produce
        // three field-2 entries one after another.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      global::BeltaZo.Domain.Entities.GameplayData.RewardEntry fieldValue = enumerator.Current;
      // StartSubItem opens the length-delimited body of the nested message and EndSubItem closes
      // it once the entry's bytes are written; the token ties the two calls together, and they
      // must be paired around each element.
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(fieldValue, dest);
      // Overload resolution sends this to the RewardEntry Write, which lays out the entry's own
      // fields inside the sub-message.
      Write(fieldValue, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
    }
  }
  /// <summary>
  /// Reads a MysteryBoxReward into obj or a new instance; rewards are appended to any Rewards list
  /// the instance already holds rather than replacing it.
  /// </summary>
  private static global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward Read(global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward created = new global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.Id = source.ReadInt32();
          continue;
        case 2:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward created = new global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> rewards;
          global::BeltaZo.Domain.Entities.GameplayData.RewardEntry reward;
          // The existing list is kept so repeated reads onto the same object accumulate entries; a
          // list is created only when Rewards is null.
          rewards = obj.Rewards;
          System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> originalRewards = rewards; 
          if (rewards == null) {
            rewards = new System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
          }
          // The current field number is remembered so the loop below can keep consuming entries
          // while the next header repeats it.
          int rewardsFieldNumber = source.FieldNumber;
          // One pass reads one sub-message. TryReadFieldHeader consumes the next header only if it
          // is field 2 again, so a run of consecutive rewards is read within this case, while a
          // later, non-adjacent field 2 re-enters the case and appends to the same list.
          do {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            // Starting each entry from default makes the nested Read build a fresh RewardEntry
            // rather than merge into an earlier one.
            reward = Read(default(global::BeltaZo.Domain.Entities.GameplayData.RewardEntry), source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            rewards.Add(reward);
          }while (source.TryReadFieldHeader(rewardsFieldNumber));
          // Assigns back only when a new list was created; when the instance already had a list,
          // entries were added to it in place and the setter is not called.
          originalRewards = (originalRewards == rewards ? null : rewards);
          if (originalRewards != null) {
            obj.Rewards = originalRewards;
          }
          continue;
        default:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward created = new global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          source.SkipField();
          continue;
      }
    }
    if (obj==null) {
      {
      global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward created = new global::BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward();
      ProtoBuf.ProtoReader.NoteObject(created,source);
      obj = created;
      }
    }
    return obj;
  }
  /// <summary>
  /// Writes a Recipe. Zero integers and null strings are omitted, but the two dates are always
  /// written, and RecipeResults follow as repeated field-10 sub-messages.
  /// </summary>
  private static void Write(global::BeltaZo.Domain.Entities.GameplayData.Recipe obj, ProtoBuf.ProtoWriter dest) {
    if (((object)obj).GetType() != typeof(global::BeltaZo.Domain.Entities.GameplayData.Recipe)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.GameplayData.Recipe), ((object)obj).GetType());
    {
      int val = obj.Id;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      string val = obj.Name;
      // Only null is skipped; an empty string is still written as a zero-length field, so it comes
      // back as empty rather than null.
      if (val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    {
      string val = obj.Description;
      if (val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    {
      int val = obj.MinLevel;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      int val = obj.MaxLevel;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      // Dates have no default check: MinDate and MaxDate are emitted even when they hold
      // DateTime.MinValue, through BclHelpers as a nested message under WireType.String.
      System.DateTime val = obj.MinDate;
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
      ProtoBuf.BclHelpers.WriteDateTime(val, dest);
    }
    {
      System.DateTime val = obj.MaxDate;
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
      ProtoBuf.BclHelpers.WriteDateTime(val, dest);
    }
    {
      string val = obj.PopupAsset;
      if (val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    {
      string val = obj.CombineAsset;
      if (val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    {
      IEnumerable<global::BeltaZo.Domain.Entities.GameplayData.RecipeResult> val = obj.RecipeResults;
      if (val != null) {
      IEnumerator<global::BeltaZo.Domain.Entities.GameplayData.RecipeResult> enumerator = val.GetEnumerator();
        while (enumerator.MoveNext()) {
        // The header is (10 << 3) | 2 = 82, still one byte, since field numbers up to 15 fit in a
        // single header byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
      global::BeltaZo.Domain.Entities.GameplayData.RecipeResult fieldValue = enumerator.Current;
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(fieldValue, dest);
      Write(fieldValue, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
    }
  }
  /// <summary>
  /// Reads a Recipe into obj or a new instance. Strings and dates replace existing values, and
  /// RecipeResults are appended to any list already present.
  /// </summary>
  private static global::BeltaZo.Domain.Entities.GameplayData.Recipe Read(global::BeltaZo.Domain.Entities.GameplayData.Recipe obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.Recipe created = new global::BeltaZo.Domain.Entities.GameplayData.Recipe();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.Id = source.ReadInt32();
          continue;
        // A null from ReadString leaves the current value untouched, so a present string field can
        // never clear a property to null; the same holds for every string field read below.
        case 2:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.Recipe created = new global::BeltaZo.Domain.Entities.GameplayData.Recipe();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          {string text = source.ReadString();if (text != null) obj.Name = text;};
          continue;
        case 3:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.Recipe created = new global::BeltaZo.Domain.Entities.GameplayData.Recipe();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          {string text = source.ReadString();if (text != null) obj.Description = text;};
          continue;
        case 4:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.Recipe created = new global::BeltaZo.Domain.Entities.GameplayData.Recipe();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.MinLevel = source.ReadInt32();
          continue;
        case 5:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.Recipe created = new global::BeltaZo.Domain.Entities.GameplayData.Recipe();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.MaxLevel = source.ReadInt32();
          continue;
        case 6:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.Recipe created = new global::BeltaZo.Domain.Entities.GameplayData.Recipe();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          // ReadDateTime consumes the nested message WriteDateTime produced; data from the Recipe
          // Write always carries both dates, so both are set on each such read.
          obj.MinDate = ProtoBuf.BclHelpers.ReadDateTime(source);
          continue;
        case 7:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.Recipe created = new global::BeltaZo.Domain.Entities.GameplayData.Recipe();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          obj.MaxDate = ProtoBuf.BclHelpers.ReadDateTime(source);
          continue;
        case 8:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.Recipe created = new global::BeltaZo.Domain.Entities.GameplayData.Recipe();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          {string text = source.ReadString();if (text != null) obj.PopupAsset = text;};
          continue;
        case 9:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.Recipe created = new global::BeltaZo.Domain.Entities.GameplayData.Recipe();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          {string text = source.ReadString();if (text != null) obj.CombineAsset = text;};
          continue;
        case 10:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.Recipe created = new global::BeltaZo.Domain.Entities.GameplayData.Recipe();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RecipeResult> results;
          global::BeltaZo.Domain.Entities.GameplayData.RecipeResult result;
          // As with the rewards of a MysteryBoxReward, results are appended to an existing
          // RecipeResults list, and a new list is created and assigned only when it was null.
          results = obj.RecipeResults;
          System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RecipeResult> originalResults = results; 
          if (results == null) {
            results = new System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RecipeResult>();
          }
          int resultsFieldNumber = source.FieldNumber;
          do {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            // default is null for this class, so the RecipeResult Read creates a new instance for
            // each sub-message.
            result = Read(default(global::BeltaZo.Domain.Entities.GameplayData.RecipeResult), source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            results.Add(result);
          }while (source.TryReadFieldHeader(resultsFieldNumber));
          // Comparing references tells whether the list was newly made; only then is the setter
          // called.
          originalResults = (originalResults == results ? null : results);
          if (originalResults != null) {
            obj.RecipeResults = originalResults;
          }
          continue;
        default:
          if (obj==null) {
            {
            global::BeltaZo.Domain.Entities.GameplayData.Recipe created = new global::BeltaZo.Domain.Entities.GameplayData.Recipe();
            ProtoBuf.ProtoReader.NoteObject(created,source);
            obj = created;
            }
          }
          source.SkipField();
          continue;
      }
    }
    if (obj==null) {
      {
      global::BeltaZo.Domain.Entities.GameplayData.Recipe created = new global::BeltaZo.Domain.Entities.GameplayData.Recipe();
      ProtoBuf.ProtoReader.NoteObject(created,source);
      obj = created;
      }
    }
    return obj;
  }
  /// <summary>
  /// Writes a RecipeIngredient as eight optional fields: zero integers, a false IsGiftable and null
  /// strings are left out.
  /// </summary>
  private static void Write(global::BeltaZo.Domain.Entities.GameplayData.RecipeIngredient obj, ProtoBuf.ProtoWriter dest) {
    if (((object)obj).GetType() != typeof(global::BeltaZo.Domain.Entities.GameplayData.RecipeIngredient)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.GameplayData.RecipeIngredient), ((object)obj).GetType());
    {
      int val = obj.Id;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      string val = obj.Name;
      if (val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    {
      string val = obj.Description;
      if (val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    {
      int val = obj.MaxAllowedInInventory;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      bool val = obj.IsGiftable;
      if (val) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
      }
    }
    {
      string val = obj.DisplayAsset;
      if (val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    {
      string val = obj.LootDisplayAsset;
      if (val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    {
      string val = obj.PopupDisplayAsset;
      if (val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
  }
  /// <summary>
  /// Reads a RecipeIngredient written by the Write above. Absent fields keep the instance's values.
  /// </summary>
  private static global::BeltaZo.Domain.Entities.GameplayData.RecipeIngredient Read(global::BeltaZo.Domain.Entities.GameplayData.RecipeIngredient obj, ProtoBuf.ProtoReader source) {
    // Unlike the Reads above, the instance is created once at the top of the loop before dispatch,
    // with the same effect: it exists before any field, known or unknown, is applied.
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (obj==null) {
        obj = new global::BeltaZo.Domain.Entities.GameplayData.RecipeIngredient();
        ProtoBuf.ProtoReader.NoteObject(obj,source);
      }
      switch (num) {
        case 1:
          obj.Id = source.ReadInt32();
          continue;
        case 2:
          {string text = source.ReadString();if (text != null) obj.Name = text;};
          continue;
        case 3:
          {string text = source.ReadString();if (text != null) obj.Description = text;};
          continue;
        case 4:
          obj.MaxAllowedInInventory = source.ReadInt32();
          continue;
        case 5:
          obj.IsGiftable = source.ReadBoolean();
          continue;
        case 6:
          {string text = source.ReadString();if (text != null) obj.DisplayAsset = text;};
          continue;
        case 7:
          {string text = source.ReadString();if (text != null) obj.LootDisplayAsset = text;};
          continue;
        case 8:
          {string text = source.ReadString();if (text != null) obj.PopupDisplayAsset = text;};
          continue;
        default:
          // Skipped fields still cause the instance to be created, so a message with only unknown
          // fields returns a new, all-default RecipeIngredient.
          source.SkipField();
          continue;
      }
    }
    // Covers the empty message, where the loop body never ran.
    if (obj==null) {
      obj = new global::BeltaZo.Domain.Entities.GameplayData.RecipeIngredient();
      ProtoBuf.ProtoReader.NoteObject(obj,source);
    }
    return obj;
  }
  /// <summary>
  /// Writes a RecipeProgress. Both dictionaries are written one entry per sub-message, key in field
  /// 1 and value in field 2 of the entry.
  /// </summary>
  private static void Write(global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress obj, ProtoBuf.ProtoWriter dest) {
    // Rejects derived types, then writes CurrentLevel unless zero, and each dictionary in the
    // order the Dictionary enumerates it, which the Dictionary type does not define.
    if (((object)obj).GetType() != typeof(global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress), ((object)obj).GetType());
    {
      int val = obj.CurrentLevel;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      Dictionary<int, int> val = obj.TimesCompleted;
      // A null or empty TimesCompleted writes nothing, so it reads back as whatever dictionary the
      // target already has, null included.
      if (val != null) {
        foreach (KeyValuePair<int, int> entry in val) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
          // A KeyValuePair is a struct value, so no object is passed to StartSubItem; the token
          // still brackets the entry's bytes.
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
          // Overload resolution picks the KeyValuePair<int, int> Write, which lays out key and
          // value inside the sub-message.
          Write(entry, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
    }
    {
      Dictionary<int, bool> val = obj.CanBeCompleted;
      if (val != null) {
        foreach (KeyValuePair<int, bool> entry in val) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
          Write(entry, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
    }
  }
  /// <summary>
  /// Reads a RecipeProgress. Entries are added to dictionaries already on the instance.
  /// </summary>
  private static global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress Read(global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (obj==null) {
        obj = new global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress();
        ProtoBuf.ProtoReader.NoteObject(obj,source);
      }
      switch (num) {
        case 1:
          obj.CurrentLevel = source.ReadInt32();
          continue;
        case 2: {
          // Entries are merged into the existing TimesCompleted; a new Dictionary is made and
          // assigned only when it was null.
          Dictionary<int, int> dict = obj.TimesCompleted;
          Dictionary<int, int> originalDict = dict;
          if (dict == null) {
            dict = new Dictionary<int, int>();
          }
          int fieldNumber = source.FieldNumber;
          // Each pass decodes one entry from a default pair and adds it through ICollection, which
          // for a Dictionary throws ArgumentException on a key already present, so data repeating
          // a key, or a target that already holds it, fails instead of overwriting.
          do {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            KeyValuePair<int, int> entry = Read(default(KeyValuePair<int, int>), source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            ((ICollection<KeyValuePair<int, int>>)dict).Add(entry);
          } while (source.TryReadFieldHeader(fieldNumber));
          if (originalDict != dict) {
            obj.TimesCompleted = dict;
          }
          continue;
        }
        case 3: {
          // Same merge rule for CanBeCompleted: the existing dictionary is kept, a duplicate key
          // throws, and a new dictionary is assigned only when it was null.
          Dictionary<int, bool> dict = obj.CanBeCompleted;
          Dictionary<int, bool> originalDict = dict;
          if (dict == null) {
            dict = new Dictionary<int, bool>();
          }
          int fieldNumber = source.FieldNumber;
          do {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            KeyValuePair<int, bool> entry = Read(default(KeyValuePair<int, bool>), source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            ((ICollection<KeyValuePair<int, bool>>)dict).Add(entry);
          } while (source.TryReadFieldHeader(fieldNumber));
          if (originalDict != dict) {
            obj.CanBeCompleted = dict;
          }
          continue;
        }
        default:
          source.SkipField();
          continue;
      }
    }
    if (obj==null) {
      obj = new global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress();
      ProtoBuf.ProtoReader.NoteObject(obj,source);
    }
    return obj;
  }
  /// <summary>
  /// Writes a RecipeResult. ResultType is written as its raw integer; zero values and null strings
  /// and lists are omitted.
  /// </summary>
  private static void Write(global::BeltaZo.Domain.Entities.GameplayData.RecipeResult obj, ProtoBuf.ProtoWriter dest) {
    if (((object)obj).GetType() != typeof(global::BeltaZo.Domain.Entities.GameplayData.RecipeResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.GameplayData.RecipeResult), ((object)obj).GetType());
    {
      int val = obj.Id;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      int val = obj.Level;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      int val = obj.NumberToNextLevel;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      global::BeltaZo.Domain.Entities.Enums.RewardType val = obj.ResultType;
      // The enum's default is omitted like a zero integer, so it reads back as whatever ResultType
      // the target already has.
      if (val != default(global::BeltaZo.Domain.Entities.Enums.RewardType)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        // The cast writes the enum's underlying integer, so renumbering RewardType members changes
        // the meaning of data already written.
        ProtoBuf.ProtoWriter.WriteInt32((int)val, dest);
      }
    }
    {
      int val = obj.ResultId;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      string val = obj.DisplayAsset;
      if (val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    {
      string val = obj.CombineAsset;
      if (val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    {
      int val = obj.MaxAllowedCompletions;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      // Each ingredient becomes its own field-9 sub-message in list order; a null list writes
      // nothing.
      List<global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient> val = obj.RecipeIngredients;
      if (val != null) {
        foreach (global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient fieldValue in val) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(fieldValue, dest);
          Write(fieldValue, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
    }
  }
  /// <summary>
  /// Reads a RecipeResult. Ingredients are appended to a list already on the instance.
  /// </summary>
  private static global::BeltaZo.Domain.Entities.GameplayData.RecipeResult Read(global::BeltaZo.Domain.Entities.GameplayData.RecipeResult obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (obj==null) {
        obj = new global::BeltaZo.Domain.Entities.GameplayData.RecipeResult();
        ProtoBuf.ProtoReader.NoteObject(obj,source);
      }
      switch (num) {
        case 1:
          obj.Id = source.ReadInt32();
          continue;
        case 2:
          obj.Level = source.ReadInt32();
          continue;
        case 3:
          obj.NumberToNextLevel = source.ReadInt32();
          continue;
        case 4:
          // The integer is cast straight to RewardType with no range check, so a number with no
          // named member is stored as is, unlike LuckType, which throws for unknown numbers.
          obj.ResultType = (global::BeltaZo.Domain.Entities.Enums.RewardType)source.ReadInt32();
          continue;
        case 5:
          obj.ResultId = source.ReadInt32();
          continue;
        case 6:
          {string text = source.ReadString();if (text != null) obj.DisplayAsset = text;};
          continue;
        case 7:
          {string text = source.ReadString();if (text != null) obj.CombineAsset = text;};
          continue;
        case 8:
          obj.MaxAllowedCompletions = source.ReadInt32();
          continue;
        case 9: {
          List<global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient> ingredients = obj.RecipeIngredients;
          List<global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient> originalIngredients = ingredients;
          if (ingredients == null) {
            ingredients = new List<global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient>();
          }
          int fieldNumber = source.FieldNumber;
          do {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            // Passing null makes the RecipeResultIngredient Read create a new ingredient per
            // sub-message, which is added before EndSubItem closes it.
            ingredients.Add(Read((global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient)null, source));
            ProtoBuf.ProtoReader.EndSubItem(token, source);
          } while (source.TryReadFieldHeader(fieldNumber));
          // Assigns only a newly created list; an existing RecipeIngredients list was extended in
          // place.
          if (originalIngredients != ingredients) {
            obj.RecipeIngredients = ingredients;
          }
          continue;
        }
        default:
          source.SkipField();
          continue;
      }
    }
    if (obj==null) {
      obj = new global::BeltaZo.Domain.Entities.GameplayData.RecipeResult();
      ProtoBuf.ProtoReader.NoteObject(obj,source);
    }
    return obj;
  }
  /// <summary>
  /// Writes a RecipeResultIngredient as up to three varint fields; zeros are omitted.
  /// </summary>
  private static void Write(global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient obj, ProtoBuf.ProtoWriter dest) {
    // Rejects derived types; the three varints follow when non-zero, so Amount = 5 with the other
    // two zero encodes as 18 05, since (3 << 3) | 0 is 0x18.
    if (((object)obj).GetType() != typeof(global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient), ((object)obj).GetType());
    {
      int val = obj.Id;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      int val = obj.RecipeIngredientId;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      int val = obj.Amount;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
  }
  /// <summary>
  /// Reads the three varints into obj or a new instance; any missing field keeps the instance's
  /// current value, which is 0 on a fresh one.
  /// </summary>
  private static global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient Read(global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (obj==null) {
        obj = new global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient();
        ProtoBuf.ProtoReader.NoteObject(obj,source);
      }
      switch (num) {
        case 1:
          obj.Id = source.ReadInt32();
          continue;
        case 2:
          obj.RecipeIngredientId = source.ReadInt32();
          continue;
        case 3:
          obj.Amount = source.ReadInt32();
          continue;
        default:
          source.SkipField();
          continue;
      }
    }
    if (obj==null) {
      obj = new global::BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient();
      ProtoBuf.ProtoReader.NoteObject(obj,source);
    }
    return obj;
  }
  /// <summary>
  /// Writes a RedeemedTicketEntry: the ticket id in field 1 (omitted when null) and the count in
  /// field 2 (omitted when zero).
  /// </summary>
  private static void Write(global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry obj, ProtoBuf.ProtoWriter dest) {
    if (((object)obj).GetType() != typeof(global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry), ((object)obj).GetType());
    {
      // The header for field 1 with WireType.String is (1 << 3) | 2, the byte 0x0A, followed by
      // the string's length and UTF-8 bytes; an empty id is still written.
      string val = obj.RewardTicketId;
      if (val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    {
      int val = obj.TimesRedeemed;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
  }
  /// <summary>
  /// Reads a RedeemedTicketEntry into obj or a new instance; a null string from the reader does not
  /// clear an existing RewardTicketId.
  /// </summary>
  private static global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry Read(global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (obj==null) {
        obj = new global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry();
        ProtoBuf.ProtoReader.NoteObject(obj,source);
      }
      switch (num) {
        case 1:
          {string text = source.ReadString();if (text != null) obj.RewardTicketId = text;};
          continue;
        case 2:
          // TimesRedeemed is replaced, not added to, so reading two entries onto the same object
          // keeps only the last count.
          obj.TimesRedeemed = source.ReadInt32();
          continue;
        default:
          source.SkipField();
          continue;
      }
    }
    // An entry written with a null id and a zero count has no fields, and this branch still
    // returns a fresh instance.
    if (obj==null) {
      obj = new global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry();
      ProtoBuf.ProtoReader.NoteObject(obj,source);
    }
    return obj;
  }
}
