/*
 * Converts a set of game types (user location rewards, zone identities, spawn rewards, zone
 * location prerequisites and combat status) to and from the protobuf wire format using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write first checks the exact runtime type. It
 * then emits only fields whose values are nonzero, true or non-null, each under a fixed field
 * number, and hands child objects to other Write overloads as length-prefixed sub-items. Each Read
 * loops over field headers until none remain, creates and registers its target the first time it
 * needs one, and skips field numbers it does not know. Reads merge into any instance passed in, so
 * absent fields keep their earlier values, and an empty message still yields a fresh instance
 * rather than null. A type's Write and Read must agree on field numbers and enum mappings.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.Slots;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Merges fields 1 to 6 into obj, or into a new instance if obj is null, and returns it. Every
    /// field is a plain Int32 varint, and a field that is absent from the message leaves the
    /// matching property as it was on the instance passed in.
    /// </summary>
    private static UserLocationReward Read(UserLocationReward obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                // The instance is created lazily on the first field so that a caller-supplied obj
                // is filled in place. NoteObject registers the new instance with the reader before
                // any property is set; each case below repeats this same guard.
                if (obj == null)
                {
                    UserLocationReward newObj = new UserLocationReward();
                    ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                int Id = source.ReadInt32();
                obj.Id = Id;
                break;
            case 2:
                if (obj == null)
                {
                    UserLocationReward newObj2 = new UserLocationReward();
                    ProtoReader.NoteObject(newObj2, source);
                    obj = newObj2;
                }
                // The wire integer is cast straight to RewardType with no membership check, so a
                // number with no matching member still becomes a RewardType value instead of
                // failing.
                RewardType RewardType = (RewardType)source.ReadInt32();
                obj.RewardType = RewardType;
                break;
            case 3:
                if (obj == null)
                {
                    UserLocationReward newObj3 = new UserLocationReward();
                    ProtoReader.NoteObject(newObj3, source);
                    obj = newObj3;
                }
                int RewardAmount = source.ReadInt32();
                obj.RewardAmount = RewardAmount;
                break;
            case 4:
                if (obj == null)
                {
                    UserLocationReward newObj4 = new UserLocationReward();
                    ProtoReader.NoteObject(newObj4, source);
                    obj = newObj4;
                }
                int ZoneTypeId = source.ReadInt32();
                obj.ZoneTypeId = ZoneTypeId;
                break;
            case 5:
                if (obj == null)
                {
                    UserLocationReward newObj5 = new UserLocationReward();
                    ProtoReader.NoteObject(newObj5, source);
                    obj = newObj5;
                }
                int LocationId = source.ReadInt32();
                obj.LocationId = LocationId;
                break;
            case 6:
                if (obj == null)
                {
                    UserLocationReward newObj6 = new UserLocationReward();
                    ProtoReader.NoteObject(newObj6, source);
                    obj = newObj6;
                }
                int RewardItemId = source.ReadInt32();
                obj.RewardItemId = RewardItemId;
                break;
            // Unknown field numbers are skipped rather than rejected, so data carrying extra
            // fields still reads. The skipped values are dropped and do not reach the object.
            default:
                if (obj == null)
                {
                    UserLocationReward newObj7 = new UserLocationReward();
                    ProtoReader.NoteObject(newObj7, source);
                    obj = newObj7;
                }
                source.SkipField();
                break;
            }
        }
        // Reached with a null obj only when the message had no fields and no instance was passed
        // in; the caller then gets a default-constructed, registered UserLocationReward, never
        // null.
        if (obj == null)
        {
            UserLocationReward newObj8 = new UserLocationReward();
            ProtoReader.NoteObject(newObj8, source);
            obj = newObj8;
        }
        return obj;
    }

    /// <summary>
    /// Writes the two ids under field numbers 50 and 51, not 1 and 2, and Read below uses the same
    /// pair. A zero id is left out entirely, so reading it back leaves the target's id unchanged;
    /// merging into an instance whose ZoneTypeId is 7 keeps 7 even though the written value was 0.
    /// </summary>
    private static void Write(ZoneIdentity obj, ProtoWriter dest)
    {
        // Only the exact ZoneIdentity type is accepted. A subclass instance throws here instead of
        // being written without its extra members.
        if (obj.GetType() != typeof(ZoneIdentity))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ZoneIdentity), obj.GetType());
        }
        int zoneTypeId = obj.ZoneTypeId;
        if (zoneTypeId != 0)
        {
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, dest);
            ProtoWriter.WriteInt32(zoneTypeId, dest);
        }
        int zoneLocationId = obj.ZoneLocationId;
        if (zoneLocationId != 0)
        {
            ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
            ProtoWriter.WriteInt32(zoneLocationId, dest);
        }
    }

    /// <summary>
    /// Reads fields 50 and 51 into obj, creating the instance on demand as elsewhere in this class.
    /// Any other number, including 1 and 2, is skipped, so data written with different numbers
    /// yields an object with both ids untouched.
    /// </summary>
    private static ZoneIdentity Read(ZoneIdentity obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 50:
                if (obj == null)
                {
                    ZoneIdentity newObj = new ZoneIdentity();
                    ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                int ZoneTypeId = source.ReadInt32();
                obj.ZoneTypeId = ZoneTypeId;
                break;
            case 51:
                if (obj == null)
                {
                    ZoneIdentity newObj2 = new ZoneIdentity();
                    ProtoReader.NoteObject(newObj2, source);
                    obj = newObj2;
                }
                int ZoneLocationId = source.ReadInt32();
                obj.ZoneLocationId = ZoneLocationId;
                break;
            default:
                if (obj == null)
                {
                    ZoneIdentity newObj3 = new ZoneIdentity();
                    ProtoReader.NoteObject(newObj3, source);
                    obj = newObj3;
                }
                source.SkipField();
                break;
            }
        }
        // An empty message with no obj passed in still returns a new, registered ZoneIdentity with
        // both ids at their defaults.
        if (obj == null)
        {
            ZoneIdentity newObj4 = new ZoneIdentity();
            ProtoReader.NoteObject(newObj4, source);
            obj = newObj4;
        }
        return obj;
    }

    /// <summary>
    /// Nests Reward as field 1 and Item as field 2, each as a length-prefixed sub-item.
    /// StartSubItem opens the frame and EndSubItem closes it once the child's bytes are known, so
    /// every StartSubItem needs its EndSubItem with the matching token. A null child writes
    /// nothing.
    /// </summary>
    private static void Write(SpawnReward obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SpawnReward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SpawnReward), obj.GetType());
        }
        RewardEntry reward = obj.Reward;
        if (reward != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(reward, dest);
            Write(reward, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        SpawnItem item = obj.Item;
        if (item != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token2 = ProtoWriter.StartSubItem(item, dest);
            // The cast picks the IChildGameItem overload of Write for the item, so Read must use
            // the IChildGameItem reader to get the same layout back.
            Write((IChildGameItem)item, dest);
            ProtoWriter.EndSubItem(token2, dest);
        }
    }

    /// <summary>
    /// Reads Reward and Item as nested messages, merging into the children already present on obj
    /// when there are any.
    /// </summary>
    private static SpawnReward Read(SpawnReward obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1: {
                if (obj == null)
                {
                    SpawnReward newObj = new SpawnReward();
                    ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // The current Reward is passed in so nested fields merge into the existing child.
                // A null result leaves obj.Reward as it was rather than clearing it.
                RewardEntry reward = obj.Reward;
                SubItemToken token = ProtoReader.StartSubItem(source);
                RewardEntry rewardEntry = Read(reward, source);
                ProtoReader.EndSubItem(token, source);
                RewardEntry value = rewardEntry;
                if (value != null)
                {
                    obj.Reward = value;
                }
                break;
            }
            case 2: {
                if (obj == null)
                {
                    SpawnReward newObj2 = new SpawnReward();
                    ProtoReader.NoteObject(newObj2, source);
                    obj = newObj2;
                }
                SpawnItem item = obj.Item;
                SubItemToken token2 = ProtoReader.StartSubItem(source);
                // The IChildGameItem reader's result is cast to SpawnItem. If that reader produces
                // an object of another type, the cast throws InvalidCastException.
                SpawnItem spawnItem = (SpawnItem)Read((IChildGameItem)item, source);
                ProtoReader.EndSubItem(token2, source);
                SpawnItem value2 = spawnItem;
                if (value2 != null)
                {
                    obj.Item = value2;
                }
                break;
            }
            default:
                if (obj == null)
                {
                    SpawnReward newObj3 = new SpawnReward();
                    ProtoReader.NoteObject(newObj3, source);
                    obj = newObj3;
                }
                source.SkipField();
                break;
            }
        }
        if (obj == null)
        {
            SpawnReward newObj4 = new SpawnReward();
            ProtoReader.NoteObject(newObj4, source);
            obj = newObj4;
        }
        return obj;
    }

    /// <summary>
    /// Writes six fields; a zero value for any of them is omitted. LinkedAction goes through an
    /// explicit member-to-number table, while LinkedEntityType is written as its raw integer.
    /// </summary>
    private static void Write(ZoneLocationPrereq obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(ZoneLocationPrereq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ZoneLocationPrereq), obj.GetType());
        }
        int id = obj.Id;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(id, dest);
        }
        int parentId = obj.ParentId;
        if (parentId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(parentId, dest);
        }
        int linkedLocation = obj.LinkedLocation;
        if (linkedLocation != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(linkedLocation, dest);
        }
        LinkedActionType linkedAction = obj.LinkedAction;
        // This compares against underlying value 0. A LinkedAction whose underlying value is 0 is
        // never written, and reading then leaves the target's LinkedAction unchanged.
        if (linkedAction != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            // The number written comes from this table, not from the enum's underlying values.
            // Renumbering LinkedActionType members therefore does not change the data;
            // OpenItemVillage, for example, is always written as 5. A value that is not one of the
            // ten listed members throws instead of being written.
            switch (linkedAction)
            {
            case LinkedActionType.FreezeSwampMonster:
                ProtoWriter.WriteInt32(0, dest);
                break;
            case LinkedActionType.FreezeOfficeMonster:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case LinkedActionType.FreezeForestMonster:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case LinkedActionType.FreezeAllForestEnemies:
                ProtoWriter.WriteInt32(3, dest);
                break;
            case LinkedActionType.UnlockEncounter:
                ProtoWriter.WriteInt32(4, dest);
                break;
            case LinkedActionType.OpenItemVillage:
                ProtoWriter.WriteInt32(5, dest);
                break;
            case LinkedActionType.RewardItem:
                ProtoWriter.WriteInt32(6, dest);
                break;
            case LinkedActionType.OpenSwampLocations:
                ProtoWriter.WriteInt32(7, dest);
                break;
            case LinkedActionType.OpenHubLocations:
                ProtoWriter.WriteInt32(8, dest);
                break;
            case LinkedActionType.Quest:
                ProtoWriter.WriteInt32(9, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, linkedAction);
                break;
            }
        }
        // Unlike LinkedAction, this RewardType is written as its underlying integer. Changing that
        // enum's numeric values changes what is written and how older data reads back.
        RewardType linkedEntityType = obj.LinkedEntityType;
        if (linkedEntityType != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)linkedEntityType, dest);
        }
        int linkedItemId = obj.LinkedItemId;
        if (linkedItemId != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(linkedItemId, dest);
        }
    }

    /// <summary>
    /// Reads fields 1 to 6 into obj, creating it on demand. Field 4 is decoded through the same 0
    /// to 9 table that Write uses.
    /// </summary>
    private static ZoneLocationPrereq Read(ZoneLocationPrereq obj, ProtoReader source)
    {
        // Declared outside the loop, but each time field 4 is read the switch below either assigns
        // it or throws, so the value stored always comes from the current field.
        LinkedActionType linkedActionType = default(LinkedActionType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                if (obj == null)
                {
                    ZoneLocationPrereq newObj = new ZoneLocationPrereq();
                    ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                int Id = source.ReadInt32();
                obj.Id = Id;
                break;
            case 2:
                if (obj == null)
                {
                    ZoneLocationPrereq newObj2 = new ZoneLocationPrereq();
                    ProtoReader.NoteObject(newObj2, source);
                    obj = newObj2;
                }
                int ParentId = source.ReadInt32();
                obj.ParentId = ParentId;
                break;
            case 3:
                if (obj == null)
                {
                    ZoneLocationPrereq newObj3 = new ZoneLocationPrereq();
                    ProtoReader.NoteObject(newObj3, source);
                    obj = newObj3;
                }
                int LinkedLocation = source.ReadInt32();
                obj.LinkedLocation = LinkedLocation;
                break;
            case 4:
                if (obj == null)
                {
                    ZoneLocationPrereq newObj4 = new ZoneLocationPrereq();
                    ProtoReader.NoteObject(newObj4, source);
                    obj = newObj4;
                }
                int linkedActionValue = source.ReadInt32();
                // Wire numbers 0 to 9 map back to members exactly as in Write. Any other number
                // throws, so data from a writer with more actions cannot be read here.
                switch (linkedActionValue)
                {
                case 0:
                    linkedActionType = LinkedActionType.FreezeSwampMonster;
                    break;
                case 1:
                    linkedActionType = LinkedActionType.FreezeOfficeMonster;
                    break;
                case 2:
                    linkedActionType = LinkedActionType.FreezeForestMonster;
                    break;
                case 3:
                    linkedActionType = LinkedActionType.FreezeAllForestEnemies;
                    break;
                case 4:
                    linkedActionType = LinkedActionType.UnlockEncounter;
                    break;
                case 5:
                    linkedActionType = LinkedActionType.OpenItemVillage;
                    break;
                case 6:
                    linkedActionType = LinkedActionType.RewardItem;
                    break;
                case 7:
                    linkedActionType = LinkedActionType.OpenSwampLocations;
                    break;
                case 8:
                    linkedActionType = LinkedActionType.OpenHubLocations;
                    break;
                case 9:
                    linkedActionType = LinkedActionType.Quest;
                    break;
                default:
                    source.ThrowEnumException(typeof(LinkedActionType), linkedActionValue);
                    break;
                }
                // When field 4 appears more than once, each occurrence overwrites the last, so the
                // final one wins.
                obj.LinkedAction = linkedActionType;
                break;
            case 5:
                if (obj == null)
                {
                    ZoneLocationPrereq newObj5 = new ZoneLocationPrereq();
                    ProtoReader.NoteObject(newObj5, source);
                    obj = newObj5;
                }
                // RewardType is cast with no range check, matching the raw integer that Write
                // emits.
                RewardType LinkedEntityType = (RewardType)source.ReadInt32();
                obj.LinkedEntityType = LinkedEntityType;
                break;
            case 6:
                if (obj == null)
                {
                    ZoneLocationPrereq newObj6 = new ZoneLocationPrereq();
                    ProtoReader.NoteObject(newObj6, source);
                    obj = newObj6;
                }
                int LinkedItemId = source.ReadInt32();
                obj.LinkedItemId = LinkedItemId;
                break;
            default:
                if (obj == null)
                {
                    ZoneLocationPrereq newObj7 = new ZoneLocationPrereq();
                    ProtoReader.NoteObject(newObj7, source);
                    obj = newObj7;
                }
                source.SkipField();
                break;
            }
        }
        if (obj == null)
        {
            ZoneLocationPrereq newObj8 = new ZoneLocationPrereq();
            ProtoReader.NoteObject(newObj8, source);
            obj = newObj8;
        }
        return obj;
    }

    /// <summary>
    /// Writes scalars only when they are nonzero (CastingSpell only when true) and child objects
    /// only when they are non-null. The three spell lists and ComboMeters become repeated fields,
    /// one entry per element. Field number 7 is neither written here nor handled in Read.
    /// </summary>
    private static void Write(CombatStatus obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(CombatStatus))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CombatStatus), obj.GetType());
        }
        RewardType entityType = obj.EntityType;
        if (entityType != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)entityType, dest);
        }
        int entityItemId = obj.EntityItemId;
        if (entityItemId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(entityItemId, dest);
        }
        // DataItem and UserItem are interface-typed and go through their interface overloads of
        // Write; Read passes the existing child to the matching interface Read.
        IIndexedGameItem dataItem = obj.DataItem;
        if (dataItem != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(dataItem, dest);
            Write(dataItem, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        IUserStatus userItem = obj.UserItem;
        if (userItem != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken token2 = ProtoWriter.StartSubItem(userItem, dest);
            Write(userItem, dest);
            ProtoWriter.EndSubItem(token2, dest);
        }
        // Health and shield values are longs written with WriteInt64 and must be read back with
        // ReadInt64.
        long maxHealth = obj.MaxHealth;
        if (maxHealth != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt64(maxHealth, dest);
        }
        long currHealth = obj.CurrHealth;
        if (currHealth != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt64(currHealth, dest);
        }
        // Each spell is written as its own field 8 entry, not as one packed block. An empty list
        // writes nothing, and reading then leaves the target's CastableSpells as it was, which may
        // be null.
        List<BaseSpell> castableSpells = obj.CastableSpells;
        if (castableSpells != null)
        {
            // Changing the list while it is being written makes MoveNext throw
            // InvalidOperationException. The finally block disposes the enumerator on that path as
            // well.
            List<BaseSpell>.Enumerator enumerator = castableSpells.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    BaseSpell current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                    SubItemToken token3 = ProtoWriter.StartSubItem(current, dest);
                    // Spells go through the IChildGameItem overload, and Read casts each result
                    // back to BaseSpell.
                    Write((IChildGameItem)current, dest);
                    ProtoWriter.EndSubItem(token3, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        int currMana = obj.CurrMana;
        if (currMana != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(currMana, dest);
        }
        int maxMana = obj.MaxMana;
        if (maxMana != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(maxMana, dest);
        }
        int manaRegen = obj.ManaRegen;
        if (manaRegen != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteInt32(manaRegen, dest);
        }
        SlotsBurstData burstData = obj.BurstData;
        if (burstData != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
            SubItemToken token4 = ProtoWriter.StartSubItem(burstData, dest);
            Write(burstData, dest);
            ProtoWriter.EndSubItem(token4, dest);
        }
        int symbolId = obj.SymbolId;
        if (symbolId != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
            ProtoWriter.WriteInt32(symbolId, dest);
        }
        int addedReelSymbolId = obj.AddedReelSymbolId;
        if (addedReelSymbolId != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
            ProtoWriter.WriteInt32(addedReelSymbolId, dest);
        }
        // Same repeated-field layout as CastableSpells, under field number 15.
        List<BaseSpell> attackMults = obj.AttackMults;
        if (attackMults != null)
        {
            List<BaseSpell>.Enumerator enumerator2 = attackMults.GetEnumerator();
            try
            {
                while (enumerator2.MoveNext())
                {
                    BaseSpell current2 = enumerator2.Current;
                    ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
                    SubItemToken token5 = ProtoWriter.StartSubItem(current2, dest);
                    Write((IChildGameItem)current2, dest);
                    ProtoWriter.EndSubItem(token5, dest);
                }
            }
            finally
            {
                enumerator2.Dispose();
            }
        }
        // Same repeated-field layout again, under field number 16.
        List<BaseSpell> resistances = obj.Resistances;
        if (resistances != null)
        {
            List<BaseSpell>.Enumerator enumerator3 = resistances.GetEnumerator();
            try
            {
                while (enumerator3.MoveNext())
                {
                    BaseSpell current3 = enumerator3.Current;
                    ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
                    SubItemToken token6 = ProtoWriter.StartSubItem(current3, dest);
                    Write((IChildGameItem)current3, dest);
                    ProtoWriter.EndSubItem(token6, dest);
                }
            }
            finally
            {
                enumerator3.Dispose();
            }
        }
        long visibleHealth = obj.VisibleHealth;
        if (visibleHealth != 0)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
            ProtoWriter.WriteInt64(visibleHealth, dest);
        }
        // False is never written. Reading into an instance whose CastingSpell is already true
        // therefore cannot reset it to false.
        bool castingSpell = obj.CastingSpell;
        if (castingSpell)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(castingSpell, dest);
        }
        SlotsSymbolData triggeredReelSymbol = obj.TriggeredReelSymbol;
        if (triggeredReelSymbol != null)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
            SubItemToken token7 = ProtoWriter.StartSubItem(triggeredReelSymbol, dest);
            Write(triggeredReelSymbol, dest);
            ProtoWriter.EndSubItem(token7, dest);
        }
        // -0f compares equal to 0f and is skipped, while NaN compares unequal and is written as a
        // four-byte Fixed32 float.
        float replacePercent = obj.ReplacePercent;
        if (replacePercent != 0f)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(replacePercent, dest);
        }
        int monsterDamagePerHit = obj.MonsterDamagePerHit;
        if (monsterDamagePerHit != 0)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
            ProtoWriter.WriteInt32(monsterDamagePerHit, dest);
        }
        // Null entries are skipped rather than written. An array of a, null, b therefore reads
        // back as a, b, and every index after the null shifts down by one.
        ComboMeterData[] comboMeters = obj.ComboMeters;
        if (comboMeters != null)
        {
            foreach (ComboMeterData val in comboMeters)
            {
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
                    SubItemToken token8 = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token8, dest);
                }
            }
        }
        // The shield fields reuse the health layout: longs, omitted when zero.
        long currShield = obj.CurrShield;
        if (currShield != 0)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
            ProtoWriter.WriteInt64(currShield, dest);
        }
        long maxShield = obj.MaxShield;
        if (maxShield != 0)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, dest);
            ProtoWriter.WriteInt64(maxShield, dest);
        }
        long visibleShield = obj.VisibleShield;
        if (visibleShield != 0)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
            ProtoWriter.WriteInt64(visibleShield, dest);
        }
        int initialReelSymbolId = obj.InitialReelSymbolId;
        if (initialReelSymbolId != 0)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
            ProtoWriter.WriteInt32(initialReelSymbolId, dest);
        }
        int monsterDepth = obj.MonsterDepth;
        if (monsterDepth != 0)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
            ProtoWriter.WriteInt32(monsterDepth, dest);
        }
    }

    /// <summary>
    /// Reads what the Write above writes. Fields that are absent keep the instance's values; the
    /// spell lists are added to and ComboMeters is extended, not replaced.
    /// </summary>
    private static CombatStatus Read(CombatStatus obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Unlike the other Read methods here, the instance is created once, before the switch.
            // Every case, including default, can then rely on obj being set.
            if (obj == null)
            {
                CombatStatus newObj = new CombatStatus();
                ProtoReader.NoteObject(newObj, source);
                obj = newObj;
            }
            switch (num)
            {
            case 1:
                // The enum is cast from the raw integer without validation, matching the raw
                // write.
                obj.EntityType = (RewardType)source.ReadInt32();
                break;
            case 2:
                obj.EntityItemId = source.ReadInt32();
                break;
            case 3:
            {
                // The existing DataItem is passed in so nested fields merge into it. A null result
                // keeps the current value.
                SubItemToken token = ProtoReader.StartSubItem(source);
                IIndexedGameItem dataItem = Read(obj.DataItem, source);
                ProtoReader.EndSubItem(token, source);
                if (dataItem != null)
                {
                    obj.DataItem = dataItem;
                }
                break;
            }
            case 4:
            {
                SubItemToken token = ProtoReader.StartSubItem(source);
                IUserStatus userItem = Read(obj.UserItem, source);
                ProtoReader.EndSubItem(token, source);
                if (userItem != null)
                {
                    obj.UserItem = userItem;
                }
                break;
            }
            case 5:
                obj.MaxHealth = source.ReadInt64();
                break;
            case 6:
                obj.CurrHealth = source.ReadInt64();
                break;
            case 8:
            {
                // When the target has no list, a new one is created and assigned after the loop.
                // An existing list has items added to it in place, and the setter is not called.
                List<BaseSpell> castableSpells = obj.CastableSpells;
                List<BaseSpell> original = castableSpells;
                if (castableSpells == null)
                {
                    castableSpells = new List<BaseSpell>();
                }
                // The loop keeps the current field number and goes on reading entries while the
                // next header carries that same number. When the number differs, the header is
                // left for the outer loop. If field 8 entries arrive in separate runs, this case
                // runs once per run and each run appends.
                int fieldNumber = source.FieldNumber;
                do
                {
                    // Null is passed to the reader, so each element is a new instance rather than
                    // a merge into an element already in the list.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Written through the IChildGameItem overload, so read back through it too.
                    castableSpells.Add((BaseSpell)Read((IChildGameItem)null, source));
                    ProtoReader.EndSubItem(token, source);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                // The reference comparison shows whether the list was created here; only then does
                // it need to be stored on obj.
                if (original != castableSpells)
                {
                    obj.CastableSpells = castableSpells;
                }
                break;
            }
            case 9:
                obj.CurrMana = source.ReadInt32();
                break;
            case 10:
                obj.MaxMana = source.ReadInt32();
                break;
            case 11:
                obj.ManaRegen = source.ReadInt32();
                break;
            case 12:
            {
                SubItemToken token = ProtoReader.StartSubItem(source);
                SlotsBurstData burstData = Read(obj.BurstData, source);
                ProtoReader.EndSubItem(token, source);
                if (burstData != null)
                {
                    obj.BurstData = burstData;
                }
                break;
            }
            case 13:
                obj.SymbolId = source.ReadInt32();
                break;
            case 14:
                obj.AddedReelSymbolId = source.ReadInt32();
                break;
            case 15:
            {
                // Same append-or-create handling as CastableSpells, for field 15.
                List<BaseSpell> attackMults = obj.AttackMults;
                List<BaseSpell> original = attackMults;
                if (attackMults == null)
                {
                    attackMults = new List<BaseSpell>();
                }
                int fieldNumber = source.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    attackMults.Add((BaseSpell)Read((IChildGameItem)null, source));
                    ProtoReader.EndSubItem(token, source);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                if (original != attackMults)
                {
                    obj.AttackMults = attackMults;
                }
                break;
            }
            case 16:
            {
                // Same append-or-create handling again, for field 16.
                List<BaseSpell> resistances = obj.Resistances;
                List<BaseSpell> original = resistances;
                if (resistances == null)
                {
                    resistances = new List<BaseSpell>();
                }
                int fieldNumber = source.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    resistances.Add((BaseSpell)Read((IChildGameItem)null, source));
                    ProtoReader.EndSubItem(token, source);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                if (original != resistances)
                {
                    obj.Resistances = resistances;
                }
                break;
            }
            case 17:
                obj.VisibleHealth = source.ReadInt64();
                break;
            case 18:
                // A field that is present sets the value either way, so an explicit false on the
                // wire does reset CastingSpell.
                obj.CastingSpell = source.ReadBoolean();
                break;
            case 19:
            {
                SubItemToken token = ProtoReader.StartSubItem(source);
                SlotsSymbolData triggeredReelSymbol = Read(obj.TriggeredReelSymbol, source);
                ProtoReader.EndSubItem(token, source);
                if (triggeredReelSymbol != null)
                {
                    obj.TriggeredReelSymbol = triggeredReelSymbol;
                }
                break;
            }
            case 20:
                // Read as a Fixed32 single, matching the WireType that Write uses for field 20.
                obj.ReplacePercent = source.ReadSingle();
                break;
            case 21:
                obj.MonsterDamagePerHit = source.ReadInt32();
                break;
            case 22:
            {
                // An array cannot grow in place, so the entries read here are appended into a new
                // array that also holds any entries already on obj.
                ComboMeterData[] existing = obj.ComboMeters;
                // Entries are gathered into a list first because the final array length is not
                // known until the run of field 22 entries ends.
                List<ComboMeterData> items = new List<ComboMeterData>();
                int fieldNumber = source.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Null is passed, so every entry read is a new ComboMeterData rather than a
                    // merge into an existing one.
                    items.Add(Read((ComboMeterData)null, source));
                    ProtoReader.EndSubItem(token, source);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                // With 2 existing entries and 3 read, merged has length 5: the old entries at
                // indexes 0 to 1 and the new ones at 2 to 4. With no existing array,
                // existingLength is 0 and merged holds only the new entries.
                int existingLength = existing == null ? 0 : existing.Length;
                ComboMeterData[] merged = new ComboMeterData[existingLength + items.Count];
                // The copy is skipped when there is nothing to keep, which also avoids calling
                // CopyTo on a null array.
                if (existingLength != 0)
                {
                    existing.CopyTo(merged, 0);
                }
                items.CopyTo(merged, existingLength);
                // Unlike the list cases, the property is always reassigned, because merged is a
                // new array each time this case runs.
                obj.ComboMeters = merged;
                break;
            }
            case 23:
                obj.CurrShield = source.ReadInt64();
                break;
            case 24:
                obj.MaxShield = source.ReadInt64();
                break;
            case 25:
                obj.VisibleShield = source.ReadInt64();
                break;
            case 26:
                obj.InitialReelSymbolId = source.ReadInt32();
                break;
            case 27:
                obj.MonsterDepth = source.ReadInt32();
                break;
            // Field 7 and any unknown number are skipped, so extra data never throws here.
            default:
                source.SkipField();
                break;
            }
        }
        // Reached only for a message with no fields and no obj passed in, so the caller gets a
        // default CombatStatus, never null.
        if (obj == null)
        {
            CombatStatus newObj = new CombatStatus();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
}
