/*
 * Reads and writes one family of game-item records in the protobuf wire format: a Read routine
 * that builds a BaseIndexedGameItem or one of its subtypes from a ProtoReader, and a Write routine
 * that emits the subtype-specific fields of a BuildingType to a ProtoWriter. Read creates the
 * instance lazily on the first field it sees and fills the shared fields numbered 1 to 10. A field
 * numbered 302 to 315 carries a nested sub-message for one concrete subtype. For those, Read
 * switches the instance to that subtype, carrying over the fields already read, and then hands the
 * nested message to the subtype's own Read overload. Write emits only non-default values, so a
 * reader sees omitted fields as their defaults.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Slotscraft;
using System.Collections.Generic;

#nullable enable
public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills value from the current message and returns it; value may arrive null, and the returned
    /// object may be a different, more derived instance than the one passed in. Each instance it
    /// creates is registered with NoteObject right away, so the reader can resolve references to it
    /// while reading continues.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem Read(BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 once the current message or sub-message ends, which ends the
        // loop; each case below must consume its field's payload and then continue, so the skip
        // step after the switch only runs for field numbers not handled here.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string text;
            switch (fieldNumber)
            {
                case 1:
                    // Creation is deferred to the first field so that, if a subtype marker comes
                    // first, no base instance is built only to be replaced.
                    if (object.ReferenceEquals(value, null)) { value = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.Id = source.ReadInt32();
                    continue;
                case 2:
                    if (object.ReferenceEquals(value, null)) { value = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    text = source.ReadString();
                    // A null from ReadString leaves the property at whatever it already held; the
                    // same guard appears on every string field below.
                    if (text != null) value.Name = text;
                    continue;
                case 3:
                    if (object.ReferenceEquals(value, null)) { value = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    text = source.ReadString();
                    if (text != null) value.InternalName = text;
                    continue;
                case 4:
                    if (object.ReferenceEquals(value, null)) { value = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    text = source.ReadString();
                    if (text != null) value.SpriteName = text;
                    continue;
                case 5:
                    if (object.ReferenceEquals(value, null)) { value = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    text = source.ReadString();
                    if (text != null) value.PrefabName = text;
                    continue;
                case 6:
                    if (object.ReferenceEquals(value, null)) { value = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.ParentId = source.ReadInt32();
                    continue;
                case 7:
                    if (object.ReferenceEquals(value, null)) { value = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.Rank = source.ReadInt32();
                    continue;
                case 8:
                {
                    if (object.ReferenceEquals(value, null)) { value = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Children is a repeated field of sub-messages. An existing list is reused and
                    // appended to, so reading into an object that already has children adds to
                    // them rather than replacing them. newList remembers the original reference so
                    // the property is only written back when a new list had to be created.
                    System.Collections.Generic.List<BeltaZo.Domain.Entities.Slotscraft.IChildGameItem> old = value.Children, newList = old;
                    if (old == null) old = new System.Collections.Generic.List<BeltaZo.Domain.Entities.Slotscraft.IChildGameItem>();
                    // The field number is captured so the loop below can keep consuming
                    // consecutive entries of the same repeated field without returning to the
                    // outer switch.
                    int listField = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<BeltaZo.Domain.Entities.Slotscraft.IChildGameItem> __sub = old;
                        // StartSubItem bounds the reader to this element's length-prefixed
                        // payload, and EndSubItem must be called with the same token to restore
                        // the outer message before the next header is read.
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element starts from null, so the IChildGameItem Read overload
                        // decides which concrete child object to create.
                        BeltaZo.Domain.Entities.Slotscraft.IChildGameItem __newItem = Read((BeltaZo.Domain.Entities.Slotscraft.IChildGameItem)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        __sub.Add(__newItem);
                    } while (source.TryReadFieldHeader(listField));
                    // Only true when Children was null on entry; a list that already existed was
                    // filled in place and needs no reassignment.
                    if (!object.ReferenceEquals(newList, old)) value.Children = old;
                    continue;
                }
                case 9:
                    if (object.ReferenceEquals(value, null)) { value = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    text = source.ReadString();
                    if (text != null) value.TrayPrefabName = text;
                    continue;
                case 10:
                    if (object.ReferenceEquals(value, null)) { value = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    text = source.ReadString();
                    if (text != null) value.Description = text;
                    continue;
                // Fields 302 to 315 each mark one subtype and carry that subtype's own fields as a
                // nested sub-message; all follow the same pattern, with 304 as the one exception.
                case 302:
                {
                    // If base fields were read first, value is still a plain BaseIndexedGameItem,
                    // or another subtype, and must be switched to BuildingType. For example, with
                    // Id=7 read from field 1 and then field 302 arriving, a BuildingType is
                    // created, the Merge call carries Id=7 into it, and that object replaces
                    // value.
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.BuildingType))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        // Merge copies the state of the existing object into created and returns
                        // the object to continue with; the cast back to the base type keeps
                        // value's declared type unchanged.
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    // When value is null here because the marker came before any base field, null
                    // is passed on to the BuildingType overload, which is then responsible for
                    // producing the instance.
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The cast succeeds because value is now either null or already a
                        // BuildingType; the overload may still return a different object, which is
                        // why its result is taken as the new value.
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.BuildingType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 303:
                {
                    // Same switch-and-merge step as the BuildingType case above, here targeting
                    // CurrencyType for field 303.
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.CurrencyType))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.CurrencyType();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.CurrencyType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 304:
                {
                    // Unlike the other markers, no CombatantType is constructed here; an existing
                    // value of another type leads to ThrowCannotCreateInstance, so this field only
                    // reads successfully when value is null or already a CombatantType.
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.CombatantType))
                    {
                        TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, null);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.CombatantType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 305:
                {
                    // Same subtype handling for QuestType under field 305; the remaining cases up
                    // to 315 repeat it for their own types.
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.QuestType))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.QuestType();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.QuestType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 306:
                {
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.RecipeType))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.RecipeType();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.RecipeType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 307:
                {
                    // Field 307 switches the instance to SpawnTable, merging in any base fields
                    // already read, before the nested message is read into it.
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.SpawnTable))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.SpawnTable();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.SpawnTable)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 308:
                {
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.ZoneType))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.ZoneType();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.ZoneType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 309:
                {
                    // Field 309 applies the same pattern for DamageType, with the nested payload
                    // bounded by StartSubItem and EndSubItem as in the other cases.
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.DamageType))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.DamageType();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.DamageType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 310:
                {
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 311:
                {
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.WheelType))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.WheelType();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.WheelType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 312:
                {
                    // Field 312 applies the same pattern for VIPType.
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.VIPType))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.VIPType();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.VIPType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 313:
                {
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.PushNotificationType))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.PushNotificationType();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.PushNotificationType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 314:
                {
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.TrapType))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.TrapType();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.TrapType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
                case 315:
                {
                    // Field 315 is the last subtype marker handled; any higher or unlisted number
                    // falls through to the skip step below.
                    if (!object.ReferenceEquals(value, null) && !(value is BeltaZo.Domain.Entities.Slotscraft.ConversationType))
                    {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.ConversationType();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)ProtoBuf.ProtoReader.Merge(source, value, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem __tmpValue = value;
                    {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem newValue = Read((BeltaZo.Domain.Entities.Slotscraft.ConversationType)__tmpValue, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                        value = newValue;
                    }
                    continue;
                }
            }
            // An unrecognised field still forces a base instance to exist, so a message made only
            // of unknown fields still yields an object rather than null.
            if (value == null) { value = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            // SkipField discards the unknown field's payload according to its wire type, keeping
            // the reader aligned for the next header.
            source.SkipField();
        }

        // Covers an empty message, where the loop body never ran; the method never returns null.
        if (object.ReferenceEquals(value, null))
        {
            value = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes only the fields that BuildingType adds, numbered 51 to 61, each guarded so that
    /// default values are left out of the output.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.BuildingType value, ProtoBuf.ProtoWriter dest)
    {
        // The exact runtime type is compared, not "is", so an object whose type derives from
        // BuildingType is rejected instead of being written without its extra fields.
        if (((object)value).GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.BuildingType))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.BuildingType), ((object)value).GetType());
        }

        {
            BeltaZo.Domain.Entities.Enums.BuildingPurpose tmp = value.Purpose;
            // NONE is treated as the default and is not written at all; a reader that gets no
            // field 51 leaves Purpose at its default.
            if (tmp != BeltaZo.Domain.Entities.Enums.BuildingPurpose.NONE)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.Variant, dest);
                // Each named member is written as its integer value; the switch exists so that a
                // value outside the named members is caught instead of written.
                switch (tmp)
                {
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.NONE:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.NONE, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.MAIN_HALL:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.MAIN_HALL, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.SALOON:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.SALOON, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.BANK:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.BANK, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.MINE:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.MINE, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.BLACKSMITH:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.BLACKSMITH, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.GUN_SHOP:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.GUN_SHOP, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.BOUNTY_BOARD:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.BOUNTY_BOARD, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.ATM:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.ATM, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.MY_HORSE:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.MY_HORSE, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.BattleMaster:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.BattleMaster, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.Bridge:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.Bridge, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.Crafter:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.Crafter, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.CurrencyHouse:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.CurrencyHouse, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.House:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.House, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.Slot:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.Slot, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.Tavern:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.Tavern, dest);
                        break;
                    case BeltaZo.Domain.Entities.Enums.BuildingPurpose.TownHall:
                        ProtoBuf.ProtoWriter.WriteInt32((int)BeltaZo.Domain.Entities.Enums.BuildingPurpose.TownHall, dest);
                        break;
                    // Any Purpose value that is not one of the listed members, for example an
                    // integer cast to the enum, raises an error through ThrowEnumException instead
                    // of producing output.
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp);
                        break;
                }

            }
        }
        {
            // EntityTypeId and ShortRewardType are written as plain integer casts with no switch,
            // so any value other than None is written, named or not.
            BeltaZo.Domain.Entities.Enums.RewardType tmp = value.EntityTypeId;
            if (tmp != BeltaZo.Domain.Entities.Enums.RewardType.None)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)tmp, dest);
            }
        }
        {
            // Zero is the omitted default for every int field here. For example, EntityItemId 0
            // writes nothing, while 12 writes header 53 as a varint followed by 12.
            int tmp = value.EntityItemId;
            if (tmp != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = value.Timer;
            if (tmp != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(54, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            BeltaZo.Domain.Entities.Enums.RewardType tmp = value.ShortRewardType;
            if (tmp != BeltaZo.Domain.Entities.Enums.RewardType.None)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(55, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)tmp, dest);
            }
        }
        {
            int tmp = value.ShortRewardItemId;
            if (tmp != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(56, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            // The amount is a long and goes through WriteInt64, so values above the int range are
            // kept whole; 0L is the omitted default.
            long tmp = value.ShortRewardAmount;
            if (tmp != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(57, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
            }
        }
        {
            int tmp = value.UnlockedFriendSlots;
            if (tmp != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(58, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = value.MaxFriendSlots;
            if (tmp != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(59, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            // Strings are written with the length-delimited String wire type and skipped only when
            // null; an empty string is still written as a zero-length field.
            string tmp = value.FTUESprite;
            if (tmp != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(60, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        {
            // EmptyPlotPrefab is the last field, 61, and is written under the same null-only
            // omission rule as FTUESprite.
            string tmp = value.EmptyPlotPrefab;
            if (tmp != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(61, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
    }
}
