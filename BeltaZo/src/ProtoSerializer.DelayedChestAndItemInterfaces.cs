/*
 * Converts several game-entity types to and from the protobuf wire format by hand, through
 * overloaded Write and Read methods of the partial ProtoSerializer model. Each concrete Write
 * first checks the exact runtime type, then emits only members whose values differ from their
 * defaults, so a zeroed object yields an empty message. Each Read loops over field headers until
 * the reader returns zero, creates the target lazily, registers it with NoteObject, assigns known
 * fields and skips unknown ones. The interface serializers wrap their base class in field 301 as a
 * nested sub-item and recurse into the matching concrete Write or Read between paired
 * Start/EndSubItem calls.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

using CalvaDex.Shared.Infrastructure;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Slotscraft;


public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Serializes a DelayedChest as varint fields 50, 51, 53, 54 and 55. The field numbers are the
    /// wire contract, so changing one makes previously written data land in a different property or
    /// be skipped on read.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.DelayedChest obj, ProtoWriter dest) {
        // The comparison is exact type equality, so an instance of a class derived from
        // DelayedChest is rejected through ThrowUnexpectedSubtype rather than written with only
        // the base fields.
        if(obj.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.DelayedChest))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.DelayedChest), obj.GetType());

        // .OriginRewardType
        {
            var val = obj.OriginRewardType;
            // Default-valued members are omitted: the enum member whose underlying number is zero
            // is never written, and Read then leaves the property at whatever the parameterless
            // constructor set.
            if(val != default(BeltaZo.Domain.Entities.Enums.RewardType)) {
                ProtoWriter.WriteFieldHeader(50, WireType.Variant, dest);
                // The enum is cast to Int32 before writing. A negative value is sign-extended and
                // takes ten bytes as a varint, as for any negative Int32 in protobuf.
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
        // .OriginRewardId
        {
            var val = obj.OriginRewardId;
            if(val != default(Int32)) {
                ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
        // .Rarity
        {
            var val = obj.Rarity;
            if(val != default(Int32)) {
                ProtoWriter.WriteFieldHeader(53, WireType.Variant, dest);
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
        // .Level
        {
            var val = obj.Level;
            if(val != default(Int32)) {
                // Worked example of the header format used throughout: a tag is (field << 3) |
                // wire type, sent as a varint. Field 54 with Variant gives 432, encoded as bytes
                // B0 03, and a Level of 3 then adds byte 03, three bytes in all.
                ProtoWriter.WriteFieldHeader(54, WireType.Variant, dest);
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
        // .UnlockingNow
        {
            var val = obj.UnlockingNow;
            // Only true is written, because false is the default and produces no bytes. A message
            // without field 55 therefore reads back as false only if the constructor leaves
            // UnlockingNow false.
            if(val != default(Boolean)) {
                ProtoWriter.WriteFieldHeader(55, WireType.Variant, dest);
                ProtoWriter.WriteBoolean((Boolean) val, dest);
            }
        }
    }

    /// <summary>
    /// Fills obj from the current message or sub-item, or creates a new DelayedChest when obj is
    /// null. ReadFieldHeader returns zero at the end of the enclosing message, which ends the loop.
    /// A field number that appears twice is assigned twice, so the later value wins.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.DelayedChest Read(BeltaZo.Domain.Entities.Slotscraft.DelayedChest obj, ProtoReader source) {
        Int32 num;
        while((num = source.ReadFieldHeader()) > 0) switch(num) {
            // Each branch creates the instance before touching it and passes it to NoteObject so
            // the reader can track the object under construction. Creation waits for the first
            // header, so a caller-supplied obj is filled in rather than replaced.
            case 50: {
                    // obj.OriginRewardType
                    if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.DelayedChest(), source);
                    var tmp = (BeltaZo.Domain.Entities.Enums.RewardType) source.ReadInt32();
                    obj.OriginRewardType = tmp;
                    break;
                }
            case 51: {
                    // obj.OriginRewardId
                    if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.DelayedChest(), source);
                    var tmp = source.ReadInt32();
                    obj.OriginRewardId = tmp;
                    break;
                }
            case 53: {
                    // obj.Rarity
                    if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.DelayedChest(), source);
                    var tmp = source.ReadInt32();
                    obj.Rarity = tmp;
                    break;
                }
            case 54: {
                    // obj.Level
                    if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.DelayedChest(), source);
                    var tmp = source.ReadInt32();
                    obj.Level = tmp;
                    break;
                }
            case 55: {
                    // obj.UnlockingNow
                    if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.DelayedChest(), source);
                    var tmp = source.ReadBoolean();
                    obj.UnlockingNow = tmp;
                    break;
                }
            // Unknown field numbers, including 52 here, are consumed by SkipField according to
            // their wire type, so data carrying extra fields still reads. The instance is created
            // here too, so that the return value is not null.
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.DelayedChest(), source);
                source.SkipField();
                break;
            }
        // An empty message runs the loop zero times, so this line is what turns an empty input
        // into a fresh DelayedChest instead of null.
        if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.DelayedChest(), source);
        return obj;
    }

    /// <summary>
    /// Writes CurrentQuantity as field 50 and Id as field 52, each skipped when zero, so an
    /// objective with both at zero serializes to an empty body.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus obj, ProtoWriter dest) {
        if(obj.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus), obj.GetType());

        // .CurrentQuantity
        {
            var val = obj.CurrentQuantity;
            if(val != default(Int32)) {
                ProtoWriter.WriteFieldHeader(50, WireType.Variant, dest);
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
        // .Id
        {
            var val = obj.Id;
            if(val != default(Int32)) {
                ProtoWriter.WriteFieldHeader(52, WireType.Variant, dest);
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
    }

    /// <summary>
    /// Mirrors the Write above: field 50 goes to CurrentQuantity, 52 to Id, and anything else is
    /// skipped, including field 51.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus Read(BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus obj, ProtoReader source) {
        Int32 num;
        while((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 50: {
                    // obj.CurrentQuantity
                    if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus(), source);
                    var tmp = source.ReadInt32();
                    obj.CurrentQuantity = tmp;
                    break;
                }
            case 52: {
                    // obj.Id
                    if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus(), source);
                    var tmp = source.ReadInt32();
                    obj.Id = tmp;
                    break;
                }
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus(), source);
                source.SkipField();
                break;
            }
        if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus(), source);
        return obj;
    }

    /// <summary>
    /// Nothing is written after the type check, so a MonsterInstance is encoded as an empty
    /// message. When nested under a parent, it occupies only its header and a zero length.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.MonsterInstance obj, ProtoWriter dest) {
        if(obj.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.MonsterInstance))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.MonsterInstance), obj.GetType());
    }

    /// <summary>
    /// Every incoming field goes to the default branch and is skipped, so the result is either the
    /// caller's obj unchanged or a newly constructed instance.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.MonsterInstance Read(BeltaZo.Domain.Entities.Slotscraft.MonsterInstance obj, ProtoReader source) {
        Int32 num;
        while((num = source.ReadFieldHeader()) > 0) switch(num) {
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.MonsterInstance(), source);
                source.SkipField();
                break;
            }
        if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.MonsterInstance(), source);
        return obj;
    }

    /// <summary>
    /// Same shape as the MonsterInstance pair: the exact-type check is the only work, and the body
    /// is empty.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.EditorSpawnItem obj, ProtoWriter dest) {
        if(obj.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.EditorSpawnItem))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.EditorSpawnItem), obj.GetType());
    }

    /// <summary>
    /// Consumes and discards whatever fields are present. A null obj becomes a new EditorSpawnItem
    /// even when the message holds nothing.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.EditorSpawnItem Read(BeltaZo.Domain.Entities.Slotscraft.EditorSpawnItem obj, ProtoReader source) {
        Int32 num;
        while((num = source.ReadFieldHeader()) > 0) switch(num) {
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.EditorSpawnItem(), source);
                source.SkipField();
                break;
            }
        if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.EditorSpawnItem(), source);
        return obj;
    }

    /// <summary>
    /// EmptyChildGameItem carries no serialized members either, so only its presence is recorded by
    /// the caller's enclosing field.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.EmptyChildGameItem obj, ProtoWriter dest) {
        if(obj.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.EmptyChildGameItem))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.EmptyChildGameItem), obj.GetType());
    }

    /// <summary>
    /// Skips all fields and returns a non-null instance, creating one if needed.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.EmptyChildGameItem Read(BeltaZo.Domain.Entities.Slotscraft.EmptyChildGameItem obj, ProtoReader source) {
        Int32 num;
        while((num = source.ReadFieldHeader()) > 0) switch(num) {
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.EmptyChildGameItem(), source);
                source.SkipField();
                break;
            }
        if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.EmptyChildGameItem(), source);
        return obj;
    }

    /// <summary>
    /// Writes an integer index as field 1 and a string identifier as field 2, using the
    /// length-delimited wire type for the string.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.FacebookBuildingData obj, ProtoWriter dest) {
        if(obj.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.FacebookBuildingData))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.FacebookBuildingData), obj.GetType());

        // .Index
        {
            var val = obj.Index;
            if(val != default(Int32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
        // .FacebookId
        {
            var val = obj.FacebookId;
            // Only null counts as absent, so an empty string is still written as field 2 with a
            // zero length.
            if(val != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString((String) val, dest);
            }
        }
    }

    private static BeltaZo.Domain.Entities.Slotscraft.FacebookBuildingData Read(BeltaZo.Domain.Entities.Slotscraft.FacebookBuildingData obj, ProtoReader source) {
        Int32 num;
        while((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1: {
                    // obj.Index
                    if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.FacebookBuildingData(), source);
                    var tmp = source.ReadInt32();
                    obj.Index = tmp;
                    break;
                }
            case 2: {
                    // obj.FacebookId
                    if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.FacebookBuildingData(), source);
                    var tmp = source.ReadString();
                    // A null result from ReadString leaves the property as it was, so a supplied
                    // obj keeps its earlier string.
                    if(tmp != null) obj.FacebookId = tmp;
                    break;
                }
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.FacebookBuildingData(), source);
                source.SkipField();
                break;
            }
        if(obj == null) ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Slotscraft.FacebookBuildingData(), source);
        return obj;
    }

    /// <summary>
    /// Handles values typed as the interface by routing them through the base class. A
    /// BaseIndexedGameItem, or anything derived from it, is written as a nested message in field
    /// 301, whose length is settled when EndSubItem runs.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem obj, ProtoWriter dest) {
        // Any object not derived from BaseIndexedGameItem falls to the else branch. Because
        // GetType never returns an interface type, that comparison is always unequal, so such
        // objects always reach ThrowUnexpectedSubtype.
        if(obj is BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem) {
            var sub = obj as BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem;
            {
                // StartSubItem(null, dest) must be matched by EndSubItem with the same token after
                // the nested Write. Without it, the writer is left with an unfinished
                // length-prefixed item.
                ProtoWriter.WriteFieldHeader(301, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(null, dest);
                Write(sub, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        } else if(obj.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem), obj.GetType());
    }

    /// <summary>
    /// Reads the wrapper message: field 301 carries the nested base-class data, and any other field
    /// is skipped. An interface cannot be constructed, so if no 301 arrives and no obj was
    /// supplied, the method throws through ThrowCannotCreateInstance instead of returning null.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem Read(BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem obj, ProtoReader source) {
        Int32 num;
        while((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 301: {
                    // When the caller supplied an object that is not a BaseIndexedGameItem, a new
                    // base instance is created and registered. Merge then carries the existing
                    // object's state into it through the reader's model, so the nested Read below
                    // has a compatible target.
                    if(obj != null && !(obj is BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)) {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem();
                        ProtoReader.NoteObject(created, source);
                        obj = (BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem) ProtoReader.Merge(source, obj, created);
                    }
                    // tmp is null when obj was null, and the nested Read then constructs the
                    // BaseIndexedGameItem itself. StartSubItem and EndSubItem bound the nested
                    // length, so that Read stops at the sub-item's end rather than the outer
                    // message's.
                    BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem tmp = obj as BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem;
                    var token = ProtoReader.StartSubItem(source);
                    tmp = Read(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    obj = tmp;
                    break;
                }
            default:
                // An unrecognized field arriving before field 301, with no supplied obj, throws
                // here, so field order matters. For example, a stream holding field 5 then field
                // 301 fails on field 5.
                if(obj == null) ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem));
                source.SkipField();
                break;
            }
        if(obj == null) ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem));
        return obj;
    }

    /// <summary>
    /// Same routing as the IIndexedGameItem writer, with BaseChildGameItem as the only accepted
    /// branch and field 301 as the wrapper.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.IChildGameItem obj, ProtoWriter dest) {
        if(obj is BeltaZo.Domain.Entities.Slotscraft.BaseChildGameItem) {
            var sub = obj as BeltaZo.Domain.Entities.Slotscraft.BaseChildGameItem;
            {
                ProtoWriter.WriteFieldHeader(301, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(null, dest);
                Write(sub, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        } else if(obj.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.IChildGameItem))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.IChildGameItem), obj.GetType());
    }

    /// <summary>
    /// Same contract as the IIndexedGameItem reader. Field 301 becomes a BaseChildGameItem, a
    /// non-matching supplied obj is merged into a fresh base instance first, and a null obj with no
    /// 301 throws.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.IChildGameItem Read(BeltaZo.Domain.Entities.Slotscraft.IChildGameItem obj, ProtoReader source) {
        Int32 num;
        while((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 301: {
                    if(obj != null && !(obj is BeltaZo.Domain.Entities.Slotscraft.BaseChildGameItem)) {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.BaseChildGameItem();
                        ProtoReader.NoteObject(created, source);
                        obj = (BeltaZo.Domain.Entities.Slotscraft.IChildGameItem) ProtoReader.Merge(source, obj, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseChildGameItem tmp = obj as BeltaZo.Domain.Entities.Slotscraft.BaseChildGameItem;
                    var token = ProtoReader.StartSubItem(source);
                    tmp = Read(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    obj = tmp;
                    break;
                }
            default:
                if(obj == null) ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.IChildGameItem));
                source.SkipField();
                break;
            }
        if(obj == null) ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.IChildGameItem));
        return obj;
    }

    /// <summary>
    /// Wraps a BaseUserStatus in field 301. Other implementations of the interface reach
    /// ThrowUnexpectedSubtype.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.IUserStatus obj, ProtoWriter dest) {
        if(obj is BeltaZo.Domain.Entities.Slotscraft.BaseUserStatus) {
            var sub = obj as BeltaZo.Domain.Entities.Slotscraft.BaseUserStatus;
            {
                ProtoWriter.WriteFieldHeader(301, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(null, dest);
                Write(sub, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        } else if(obj.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.IUserStatus))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.IUserStatus), obj.GetType());
    }

    /// <summary>
    /// Produces a BaseUserStatus from field 301, or returns the supplied obj if that field is
    /// absent. With neither, it throws.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.IUserStatus Read(BeltaZo.Domain.Entities.Slotscraft.IUserStatus obj, ProtoReader source) {
        Int32 num;
        while((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 301: {
                    if(obj != null && !(obj is BeltaZo.Domain.Entities.Slotscraft.BaseUserStatus)) {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.BaseUserStatus();
                        ProtoReader.NoteObject(created, source);
                        obj = (BeltaZo.Domain.Entities.Slotscraft.IUserStatus) ProtoReader.Merge(source, obj, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseUserStatus tmp = obj as BeltaZo.Domain.Entities.Slotscraft.BaseUserStatus;
                    var token = ProtoReader.StartSubItem(source);
                    tmp = Read(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    obj = tmp;
                    break;
                }
            default:
                if(obj == null) ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.IUserStatus));
                source.SkipField();
                break;
            }
        if(obj == null) ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.IUserStatus));
        return obj;
    }

    /// <summary>
    /// Wraps a BaseStatusChild in field 301. Each wrapper is its own message, so reusing 301 across
    /// the interface wrappers does not make their fields collide.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.IStatusChild obj, ProtoWriter dest) {
        if(obj is BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild) {
            var sub = obj as BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild;
            {
                ProtoWriter.WriteFieldHeader(301, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(null, dest);
                Write(sub, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        } else if(obj.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.IStatusChild))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.IStatusChild), obj.GetType());
    }

    /// <summary>
    /// Reads field 301 into a BaseStatusChild, merging a non-matching supplied obj first. A
    /// repeated 301 field reuses the same obj, so later data is read into the instance built from
    /// earlier data.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.IStatusChild Read(BeltaZo.Domain.Entities.Slotscraft.IStatusChild obj, ProtoReader source) {
        Int32 num;
        while((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 301: {
                    if(obj != null && !(obj is BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild)) {
                        var created = new BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild();
                        ProtoReader.NoteObject(created, source);
                        obj = (BeltaZo.Domain.Entities.Slotscraft.IStatusChild) ProtoReader.Merge(source, obj, created);
                    }
                    BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild tmp = obj as BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild;
                    var token = ProtoReader.StartSubItem(source);
                    tmp = Read(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    obj = tmp;
                    break;
                }
            default:
                if(obj == null) ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.IStatusChild));
                source.SkipField();
                break;
            }
        if(obj == null) ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.IStatusChild));
        return obj;
    }

    /// <summary>
    /// Writes a location reward as six varint fields numbered 1 through 6, each omitted when it
    /// equals its default. A reward with only RewardType and RewardAmount set therefore emits two
    /// fields.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.UserLocationReward obj, ProtoWriter dest) {
        if(obj.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.UserLocationReward))
            ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.UserLocationReward), obj.GetType());

        // .Id
        {
            var val = obj.Id;
            if(val != default(Int32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
        // .RewardType
        {
            var val = obj.RewardType;
            // The enum is written as its underlying Int32, so its zero-valued member cannot be
            // told apart on the wire from an absent field.
            if(val != default(BeltaZo.Domain.Entities.Enums.RewardType)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
        // .RewardAmount
        {
            var val = obj.RewardAmount;
            if(val != default(Int32)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
        // .ZoneTypeId
        {
            var val = obj.ZoneTypeId;
            if(val != default(Int32)) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
        // .LocationId
        {
            var val = obj.LocationId;
            if(val != default(Int32)) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
        // .RewardItemId
        {
            // A RewardItemId of 0 is not written, so a reader sees no field 6 at all. The same
            // holds for Id, ZoneTypeId and LocationId above.
            var val = obj.RewardItemId;
            if(val != default(Int32)) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32((Int32) val, dest);
            }
        }
    }
}
