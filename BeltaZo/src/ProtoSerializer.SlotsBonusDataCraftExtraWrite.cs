/*
 * Encodes SlotsBonusData and SlotsCraftExtraData as protobuf messages and decodes SlotsBonusData,
 * using protobuf-net's low-level ProtoWriter and ProtoReader calls with fixed field numbers. Each
 * writer emits a field header followed by its value and leaves out fields holding their default
 * (zero, false or null), so a reader keeps the default for any tag it never sees. Nested objects,
 * list elements and dictionary entries are written as length-delimited sub-messages bracketed by
 * StartSubItem and EndSubItem, with the body delegated to other Write overloads of this partial
 * class. The reader builds its object only when it first needs one and registers it with
 * NoteObject.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.Slotscraft;

public sealed partial class ProtoSerializer : TypeModel
{

    /// <summary>
    /// Writes the six scalar fields in ascending tag order; the field numbers here must match the
    /// case labels in Read below, or values come back in the wrong properties.
    /// </summary>
    private static void Write(SlotsBonusData o, ProtoBuf.ProtoWriter dest)
    {

        // Only the exact type is accepted, because this method knows only SlotsBonusData's fields;
        // a derived instance makes protobuf-net throw instead of silently dropping the subtype's
        // data.
        if (o.GetType() != typeof(SlotsBonusData))
            TypeModel.ThrowUnexpectedSubtype(typeof(SlotsBonusData), o.GetType());
        int num1 = o.Id;
        // Zero is skipped, so an Id of 0 puts no bytes on the wire and Read leaves the property at
        // its default; an Id of 5 writes header byte 8 ((1 << 3) | 0 for varint) followed by 5.
        if (num1 != 0)
         {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
         }
        int num2 = o.DatabaseId;
        if (num2 != 0)
         {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
         }
        int num3 = o.SymbolId;
        if (num3 != 0)
         {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
         }
        int num4 = o.Height;
        if (num4 != 0)
         {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
         }
        int num5 = o.Width;
        if (num5 != 0)
         {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
         }
        string str = o.ColumnCounts;
        // ColumnCounts is the last field, so returning here on null just ends the method; an empty
        // string is still written, as a header with length zero.
        if (str == null)
            return;
        // The header for tag 6 with the length-delimited wire type encodes as (6 << 3) | 2 = 50.
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);

    }

    /// <summary>
    /// Reads field headers until ReadFieldHeader returns zero at the end of the message; when a
    /// non-null o is passed in, fields found in the stream overwrite it and absent fields keep
    /// their current values.
    /// </summary>
    private static SlotsBonusData Read(SlotsBonusData o, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
          switch(num)
          {
            case 1:
              // Each case creates the instance lazily and calls NoteObject before assigning
              // anything, so the reader knows this object as soon as it exists; the same block
              // repeats in every branch because any tag may come first.
              if (o== null)
              {
                SlotsBonusData local = new SlotsBonusData();
                ProtoBuf.ProtoReader.NoteObject((object) local, source);
                o = local;
              }
              int num1 = source.ReadInt32();
              o.Id= num1;
              continue;
            case 2:
              if (o== null)
              {
                SlotsBonusData local = new SlotsBonusData();
                ProtoBuf.ProtoReader.NoteObject((object) local, source);
                o = local;
              }
              int num2 = source.ReadInt32();
              o.DatabaseId= num2;
              continue;
            case 3:
              if (o== null)
              {
                SlotsBonusData local = new SlotsBonusData();
                ProtoBuf.ProtoReader.NoteObject((object) local, source);
                o = local;
              }
              int num3 = source.ReadInt32();
              o.SymbolId= num3;
              continue;
            case 4:
              if (o== null)
              {
                SlotsBonusData local = new SlotsBonusData();
                ProtoBuf.ProtoReader.NoteObject((object) local, source);
                o = local;
              }
              int num4 = source.ReadInt32();
              o.Height= num4;
              continue;
            case 5:
              if (o== null)
              {
                SlotsBonusData local = new SlotsBonusData();
                ProtoBuf.ProtoReader.NoteObject((object) local, source);
                o = local;
              }
              int num5 = source.ReadInt32();
              o.Width= num5;
              continue;
            case 6:
              if (o== null)
              {
                SlotsBonusData local = new SlotsBonusData();
                ProtoBuf.ProtoReader.NoteObject((object) local, source);
                o = local;
              }
              string str = source.ReadString();
              // A null result leaves any existing ColumnCounts in place rather than clearing it.
              if (str != null)
                o.ColumnCounts= str;
              continue;
            // Unknown tags are skipped rather than rejected, so data carrying extra fields still
            // loads.
            default:
              if (o== null)
              {
                SlotsBonusData local = new SlotsBonusData();
                ProtoBuf.ProtoReader.NoteObject((object) local, source);
                o = local;
              }
              source.SkipField();
              continue;
          }
        // An empty message, with no fields at all, still yields a new default instance, so the
        // method never returns null.
        if (o == null)
        {
          SlotsBonusData local = new SlotsBonusData();
          ProtoBuf.ProtoReader.NoteObject((object) local, source);
          o = local;
        }
    
        return o;
    }

    /// <summary>
    /// Writes SlotsCraftExtraData in ascending tag order; as with the method above, a subtype is
    /// rejected before anything is written.
    /// </summary>
    private static void Write(SlotsCraftExtraData o, ProtoBuf.ProtoWriter dest)
    {
      if (o.GetType() != typeof(SlotsCraftExtraData))
        TypeModel.ThrowUnexpectedSubtype(typeof(SlotsCraftExtraData), o.GetType());
      List<CombatStatus> monsters = o.Monsters;
      // A null list and an empty list both produce no bytes, so after a round trip the reader
      // cannot tell them apart.
      if (monsters != null)
      {
        List<CombatStatus>.Enumerator enumerator = monsters.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            CombatStatus current = enumerator.Current;
            // Repeated fields are not packed: each element gets its own tag-1 header and its own
            // length-prefixed body, so three monsters produce three separate field-1 entries.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem reserves the length prefix and EndSubItem fills it in afterwards, so
            // the nested Write must run between the two, and every Start must be matched by an
            // End.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
            ProtoSerializer.Write(current, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
        finally
        {
          // The enumerator is disposed in finally, so a failure inside a nested Write still
          // releases it.
          enumerator.Dispose();
        }
      }
      List<CombatStatus> heroes = o.Heroes;
      if (heroes != null)
      {
        List<CombatStatus>.Enumerator enumerator = heroes.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            CombatStatus current = enumerator.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
            ProtoSerializer.Write(current, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      bool stopMonsterFight = o.StopMonsterFight;
      // Booleans are written only when true; a false value simply leaves the tag out.
      if (stopMonsterFight)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(stopMonsterFight, dest);
      }
      bool defeatedMonster = o.DefeatedMonster;
      if (defeatedMonster)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(defeatedMonster, dest);
      }
      int buildingTypeId = o.BuildingTypeId;
      if (buildingTypeId != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(buildingTypeId, dest);
      }
      int zoneTypeId = o.ZoneTypeId;
      if (zoneTypeId != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(zoneTypeId, dest);
      }
      int monsterTypeId = o.MonsterTypeId;
      if (monsterTypeId != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(monsterTypeId, dest);
      }
      // Each dictionary entry becomes a tag-9 sub-message whose body is written by the
      // KeyValuePair overload; entries come out in the dictionary's enumeration order.
      Dictionary<int, DamageUpgradeType> damageUpgrades = o.DamageUpgrades;
      if (damageUpgrades != null)
      {
        Dictionary<int, DamageUpgradeType>.Enumerator enumerator = damageUpgrades.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            KeyValuePair<int, DamageUpgradeType> current = enumerator.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            // The entry is handed to StartSubItem as null instead of as an object instance, unlike
            // the list elements.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) null, dest);
            ProtoSerializer.Write(current, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      int tokenBonusPercent = o.HeroTokenBonusPercent;
      if (tokenBonusPercent != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tokenBonusPercent, dest);
      }
      int creditsPerGem = o.CreditsPerGem;
      if (creditsPerGem != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(creditsPerGem, dest);
      }
      List<CurrencyType> currencies = o.Currencies;
      if (currencies != null)
      {
        List<CurrencyType>.Enumerator enumerator = currencies.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            CurrencyType current = enumerator.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) current, dest);
            // The cast to IIndexedGameItem decides which Write overload encodes each currency
            // body.
            ProtoSerializer.Write((IIndexedGameItem) current, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      int creditsPerWorkerToken = o.CreditsPerWorkerToken;
      if (creditsPerWorkerToken != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(creditsPerWorkerToken, dest);
      }
      List<SpawnItem> extraLootItems = o.ExtraLootItems;
      if (extraLootItems != null)
      {
        List<SpawnItem>.Enumerator enumerator = extraLootItems.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            SpawnItem current = enumerator.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) current, dest);
            // SpawnItem elements are encoded through the IChildGameItem overload; the sticky item
            // list below uses the same overload under tag 18.
            ProtoSerializer.Write((IChildGameItem) current, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      List<SpawnItem> stickyItems = o.StickyItems;
      if (stickyItems != null)
      {
        List<SpawnItem>.Enumerator enumerator = stickyItems.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            SpawnItem current = enumerator.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) current, dest);
            ProtoSerializer.Write((IChildGameItem) current, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      int buildingRank = o.BuildingRank;
      if (buildingRank != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(buildingRank, dest);
      }
      CombatStatus playerStatus = o.PlayerStatus;
      // PlayerStatus is a single optional sub-message: when it is null, tag 20 is omitted entirely
      // instead of being written as an empty body.
      if (playerStatus != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) playerStatus, dest);
        ProtoSerializer.Write(playerStatus, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      List<CombatStatus> extraMonsters = o.ExtraMonsters;
      if (extraMonsters != null)
      {
        List<CombatStatus>.Enumerator enumerator = extraMonsters.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            CombatStatus current = enumerator.Current;
            // ExtraMonsters are encoded in the same way as Monsters and Heroes, but under tag 22,
            // so the three CombatStatus lists stay separate in the output.
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
            ProtoSerializer.Write(current, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      int noChargeSpins = o.NoChargeSpins;
      if (noChargeSpins != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(noChargeSpins, dest);
      }
      bool chargeSpinsDepleted = o.StopAfterNoChargeSpinsDepleted;
      // The last field written; like the other flags, it appears only when true.
      if (chargeSpinsDepleted)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(chargeSpinsDepleted, dest);
      }
    }
}
