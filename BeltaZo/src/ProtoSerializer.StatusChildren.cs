public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes the fields that every status child shares. If the runtime type is one of the six
    /// handled subtypes, it first writes that subtype's own fields as a nested length-delimited
    /// message under a subtype-specific field number (302, 303, 306, 307, 308 or 314). It then
    /// writes the shared fields 1 to 6 at this level. The Read overload below keys on the same
    /// numbers, so changing any of them breaks round-tripping of existing data.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild a, ProtoBuf.ProtoWriter b)
    {
        // The `as` result is only used inside the branch where the following `is` test succeeds,
        // so s0 is never null where it is passed on.
        BeltaZo.Domain.Entities.Slotscraft.LocationStatus s0 = a as BeltaZo.Domain.Entities.Slotscraft.LocationStatus;
        // The tests run in a fixed order and the first match wins. An instance of a class derived
        // from LocationStatus would take this branch and then be rejected by the exact-type check
        // in Write(LocationStatus).
        if (a is BeltaZo.Domain.Entities.Slotscraft.LocationStatus)
        {
            // Field 302 marks a LocationStatus. Its fields go inside a length-delimited
            // sub-message so their numbers (50 to 61) cannot clash with the shared fields 1 to 6
            // written below.
            ProtoBuf.ProtoWriter.WriteFieldHeader(302, ProtoBuf.WireType.String, b);
            // The token returned here must be passed to the matching EndSubItem call, which closes
            // the nested message.
            ProtoBuf.SubItemToken t0 = ProtoBuf.ProtoWriter.StartSubItem(null, b);
            Write(s0, b);
            ProtoBuf.ProtoWriter.EndSubItem(t0, b);
        }
        else
        {
            BeltaZo.Domain.Entities.Slotscraft.RecipeOutput s1 = a as BeltaZo.Domain.Entities.Slotscraft.RecipeOutput;
            if (a is BeltaZo.Domain.Entities.Slotscraft.RecipeOutput)
            {
                // Field 303 marks a RecipeOutput, wrapped in the same way as the LocationStatus
                // branch.
                ProtoBuf.ProtoWriter.WriteFieldHeader(303, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken t1 = ProtoBuf.ProtoWriter.StartSubItem(null, b);
                Write(s1, b);
                ProtoBuf.ProtoWriter.EndSubItem(t1, b);
            }
            else
            {
                BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus s2 = a as BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus;
                if (a is BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus)
                {
                    // Field 306 carries the ObjectiveStatus fields, written by its own Write
                    // overload inside the nested message.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(306, ProtoBuf.WireType.String, b);
                    ProtoBuf.SubItemToken t2 = ProtoBuf.ProtoWriter.StartSubItem(null, b);
                    Write(s2, b);
                    ProtoBuf.ProtoWriter.EndSubItem(t2, b);
                }
                else
                {
                    BeltaZo.Domain.Entities.Slotscraft.BuildingInstance s3 = a as BeltaZo.Domain.Entities.Slotscraft.BuildingInstance;
                    if (a is BeltaZo.Domain.Entities.Slotscraft.BuildingInstance)
                    {
                        // Field 307 carries the BuildingInstance fields in a nested message.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(307, ProtoBuf.WireType.String, b);
                        ProtoBuf.SubItemToken t3 = ProtoBuf.ProtoWriter.StartSubItem(null, b);
                        Write(s3, b);
                        ProtoBuf.ProtoWriter.EndSubItem(t3, b);
                    }
                    else
                    {
                        BeltaZo.Domain.Entities.Slotscraft.MonsterInstance s4 = a as BeltaZo.Domain.Entities.Slotscraft.MonsterInstance;
                        if (a is BeltaZo.Domain.Entities.Slotscraft.MonsterInstance)
                        {
                            // Field 308 carries the MonsterInstance fields in a nested message.
                            ProtoBuf.ProtoWriter.WriteFieldHeader(308, ProtoBuf.WireType.String, b);
                            ProtoBuf.SubItemToken t4 = ProtoBuf.ProtoWriter.StartSubItem(null, b);
                            Write(s4, b);
                            ProtoBuf.ProtoWriter.EndSubItem(t4, b);
                        }
                        else
                        {
                            BeltaZo.Domain.Entities.Slotscraft.DelayedChest s5 = a as BeltaZo.Domain.Entities.Slotscraft.DelayedChest;
                            if (a is BeltaZo.Domain.Entities.Slotscraft.DelayedChest)
                            {
                                // Field 314 carries the DelayedChest fields. The numbers 304, 305
                                // and 309 to 313 are not handled here, so a reader meeting them
                                // falls to its default branch.
                                ProtoBuf.ProtoWriter.WriteFieldHeader(314, ProtoBuf.WireType.String, b);
                                ProtoBuf.SubItemToken t5 = ProtoBuf.ProtoWriter.StartSubItem(null, b);
                                Write(s5, b);
                                ProtoBuf.ProtoWriter.EndSubItem(t5, b);
                            }
                            else
                            {
                                // This is reached when no listed subtype matched. A plain
                                // BaseStatusChild passes, and only the shared fields are written.
                                // Any other runtime type is rejected, so a new subclass needs its
                                // own branch here and in Read.
                                if (a.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild)) ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild), a.GetType());
                            }
                        }
                    }
                }
            }
        }
        // The shared fields are written after the subtype sub-message. On reading, that order lets
        // the subtype instance exist before these values are assigned, so they land on the final
        // object.
        int x0 = a.ParentStatusId;
        // A value equal to the type's default is not written at all. For example, a ZoneId of 0
        // produces no bytes, and a reader leaves ZoneId as the new instance holds it.
        if (x0 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(x0, b);
        }
        // Index is a 64-bit value written as a varint, and Read uses ReadInt64 to match.
        System.Int64 x1 = a.Index;
        if (x1 != default(System.Int64))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt64(x1, b);
        }
        int x2 = a.ZoneId;
        if (x2 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(x2, b);
        }
        int x3 = a.LocationId;
        if (x3 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(x3, b);
        }
        // Unlike the integer fields, both DateTime values are always written, even when they hold
        // default(DateTime). BclHelpers encodes each one as a nested value, which is why the wire
        // type is String.
        System.DateTime x4 = a.CompleteTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
        ProtoBuf.BclHelpers.WriteDateTime(x4, b);
        System.DateTime x5 = a.StartTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
        ProtoBuf.BclHelpers.WriteDateTime(x5, b);
    }
    /// <summary>
    /// Rebuilds a status child by looping over field headers until ReadFieldHeader returns 0 at the
    /// end of the current message. The instance a may be null, an existing object to merge into, or
    /// replaced midway when a subtype field appears. The return value is the object the caller must
    /// keep, because it may differ from the one passed in.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild Read(BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild a, ProtoBuf.ProtoReader b)
    {
        int x;
        while ((x = b.ReadFieldHeader()) > 0) switch (x)
        {
            case 1:
            {
                // Each case creates the base instance on first need, so a message made only of
                // shared fields yields a plain BaseStatusChild. NoteObject registers the new
                // instance with the reader right after construction.
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                // Fields can arrive in any order, and a repeated number simply overwrites the
                // earlier value, since each case assigns directly to the property.
                int y1 = b.ReadInt32();
                a.ParentStatusId = y1;
            }
            continue;
            case 2:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                long y2 = b.ReadInt64();
                a.Index = y2;
            }
            continue;
            case 3:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                int y3 = b.ReadInt32();
                a.ZoneId = y3;
            }
            continue;
            case 4:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                int y4 = b.ReadInt32();
                a.LocationId = y4;
            }
            continue;
            case 5:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                // Reads the nested DateTime that Write always emits under field 5. Field 6 below
                // follows the same path for StartTime.
                System.DateTime y5 = ProtoBuf.BclHelpers.ReadDateTime(b);
                a.CompleteTime = y5;
            }
            continue;
            case 6:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                System.DateTime y6 = ProtoBuf.BclHelpers.ReadDateTime(b);
                a.StartTime = y6;
            }
            continue;
            // Field 302 means the message describes a LocationStatus. If a is null, u0 is null and
            // Read(LocationStatus) creates the instance itself.
            case 302:
            {
                // A non-null a of another type arises when shared fields arrived before this one
                // and created a plain BaseStatusChild. In that case a LocationStatus is built to
                // take its place.
                if (a != null && !(a is BeltaZo.Domain.Entities.Slotscraft.LocationStatus))
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus u2 = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(u2, b);
                    // The already-read object and the new LocationStatus are handed to
                    // ProtoReader.Merge, and the object it returns becomes a. The cast on the next
                    // line expects that result to be a LocationStatus.
                    a = (global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild)ProtoBuf.ProtoReader.Merge(b, a, u2);
                }
                // This cast throws if a is an incompatible non-null instance. With a null a it
                // yields null, which the nested Read accepts.
                global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus u0 = (global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus)a;
                ProtoBuf.SubItemToken t0 = ProtoBuf.ProtoReader.StartSubItem(b);
                // The subtype reader runs only inside the sub-message bounds opened by
                // StartSubItem, so it stops at the end of the nested fields and not at the end of
                // the outer message.
                global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus u1 = Read(u0, b);
                ProtoBuf.ProtoReader.EndSubItem(t0, b);
                // The result replaces a so that shared fields read afterwards are assigned onto
                // the subtype instance.
                a = u1;
            }
            continue;
            case 303:
            {
                // The same replace-then-read pattern as field 302 applies for RecipeOutput under
                // field 303.
                if (a != null && !(a is BeltaZo.Domain.Entities.Slotscraft.RecipeOutput))
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput u2 = new global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput();
                    ProtoBuf.ProtoReader.NoteObject(u2, b);
                    a = (global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild)ProtoBuf.ProtoReader.Merge(b, a, u2);
                }
                global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput u0 = (global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput)a;
                ProtoBuf.SubItemToken t0 = ProtoBuf.ProtoReader.StartSubItem(b);
                global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput u1 = Read(u0, b);
                ProtoBuf.ProtoReader.EndSubItem(t0, b);
                a = u1;
            }
            continue;
            case 306:
            {
                // ObjectiveStatus under field 306 follows the same pattern, using its own Read
                // overload.
                if (a != null && !(a is BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus))
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus u2 = new global::BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus();
                    ProtoBuf.ProtoReader.NoteObject(u2, b);
                    a = (global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild)ProtoBuf.ProtoReader.Merge(b, a, u2);
                }
                global::BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus u0 = (global::BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus)a;
                ProtoBuf.SubItemToken t0 = ProtoBuf.ProtoReader.StartSubItem(b);
                global::BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus u1 = Read(u0, b);
                ProtoBuf.ProtoReader.EndSubItem(t0, b);
                a = u1;
            }
            continue;
            case 307:
            {
                // BuildingInstance under field 307 follows the same pattern.
                if (a != null && !(a is BeltaZo.Domain.Entities.Slotscraft.BuildingInstance))
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.BuildingInstance u2 = new global::BeltaZo.Domain.Entities.Slotscraft.BuildingInstance();
                    ProtoBuf.ProtoReader.NoteObject(u2, b);
                    a = (global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild)ProtoBuf.ProtoReader.Merge(b, a, u2);
                }
                global::BeltaZo.Domain.Entities.Slotscraft.BuildingInstance u0 = (global::BeltaZo.Domain.Entities.Slotscraft.BuildingInstance)a;
                ProtoBuf.SubItemToken t0 = ProtoBuf.ProtoReader.StartSubItem(b);
                global::BeltaZo.Domain.Entities.Slotscraft.BuildingInstance u1 = Read(u0, b);
                ProtoBuf.ProtoReader.EndSubItem(t0, b);
                a = u1;
            }
            continue;
            case 308:
            {
                // MonsterInstance under field 308 follows the same pattern.
                if (a != null && !(a is BeltaZo.Domain.Entities.Slotscraft.MonsterInstance))
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.MonsterInstance u2 = new global::BeltaZo.Domain.Entities.Slotscraft.MonsterInstance();
                    ProtoBuf.ProtoReader.NoteObject(u2, b);
                    a = (global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild)ProtoBuf.ProtoReader.Merge(b, a, u2);
                }
                global::BeltaZo.Domain.Entities.Slotscraft.MonsterInstance u0 = (global::BeltaZo.Domain.Entities.Slotscraft.MonsterInstance)a;
                ProtoBuf.SubItemToken t0 = ProtoBuf.ProtoReader.StartSubItem(b);
                global::BeltaZo.Domain.Entities.Slotscraft.MonsterInstance u1 = Read(u0, b);
                ProtoBuf.ProtoReader.EndSubItem(t0, b);
                a = u1;
            }
            continue;
            case 314:
            {
                // DelayedChest under field 314 follows the same pattern.
                if (a != null && !(a is BeltaZo.Domain.Entities.Slotscraft.DelayedChest))
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.DelayedChest u2 = new global::BeltaZo.Domain.Entities.Slotscraft.DelayedChest();
                    ProtoBuf.ProtoReader.NoteObject(u2, b);
                    a = (global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild)ProtoBuf.ProtoReader.Merge(b, a, u2);
                }
                global::BeltaZo.Domain.Entities.Slotscraft.DelayedChest u0 = (global::BeltaZo.Domain.Entities.Slotscraft.DelayedChest)a;
                ProtoBuf.SubItemToken t0 = ProtoBuf.ProtoReader.StartSubItem(b);
                global::BeltaZo.Domain.Entities.Slotscraft.DelayedChest u1 = Read(u0, b);
                ProtoBuf.ProtoReader.EndSubItem(t0, b);
                a = u1;
            }
            continue;
            // An unknown field number still forces an instance to exist, then its payload is
            // skipped according to its wire type, so the loop can continue with the next field.
            default:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                b.SkipField();
            }
            continue;
        }
        // An empty message never enters the loop. This still returns a new BaseStatusChild rather
        // than null.
        if (a == null)
        {
            global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild();
            ProtoBuf.ProtoReader.NoteObject(y0, b);
        }
        return a;
    }

    /// <summary>
    /// Writes the LocationStatus fields 50 to 61 into the sub-message opened by the base Write. The
    /// base caller writes the shared fields, so they are not repeated here.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.LocationStatus a, ProtoBuf.ProtoWriter b)
    {
        // Only an exact LocationStatus is accepted. A derived type reaching here through the base
        // `is` test is rejected instead of being written with fields missing.
        if (a.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.LocationStatus)) ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.LocationStatus), a.GetType());
        // LastSpawnTime, LastDespawnTime and LastCooldownTime are always written, like the
        // DateTime fields in the base type.
        System.DateTime x0 = a.LastSpawnTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.String, b);
        ProtoBuf.BclHelpers.WriteDateTime(x0, b);
        // The enum is stored as its int value and is omitted when it equals the enum's default,
        // that is, numeric zero.
        BeltaZo.Domain.Entities.Enums.RewardType x1 = a.EntityType;
        if (x1 != default(BeltaZo.Domain.Entities.Enums.RewardType))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32((int)x1, b);
        }
        int x2 = a.EntityTypeId;
        if (x2 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(x2, b);
        }
        System.Int64 x3 = a.EntityValue;
        if (x3 != default(System.Int64))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt64(x3, b);
        }
        int x4 = a.SpawnTimes;
        if (x4 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(54, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(x4, b);
        }
        System.DateTime x5 = a.LastDespawnTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(55, ProtoBuf.WireType.String, b);
        ProtoBuf.BclHelpers.WriteDateTime(x5, b);
        // A false boolean is omitted, so only true values produce bytes.
        System.Boolean x6 = a.LocationUnlocked;
        if (x6 != default(System.Boolean))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(56, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(x6, b);
        }
        System.Int64 x7 = a.CompleteAmount;
        if (x7 != default(System.Int64))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(57, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt64(x7, b);
        }
        System.Boolean x8 = a.Complete;
        if (x8 != default(System.Boolean))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(58, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(x8, b);
        }
        int x9 = a.AccessTimes;
        if (x9 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(59, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(x9, b);
        }
        int x10 = a.PreviousQuestId;
        if (x10 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(60, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(x10, b);
        }
        System.DateTime x11 = a.LastCooldownTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(61, ProtoBuf.WireType.String, b);
        ProtoBuf.BclHelpers.WriteDateTime(x11, b);
    }

    /// <summary>
    /// Reads the LocationStatus fields until the end of the sub-message. The instance is created on
    /// first need unless the base Read passed one in. Numbers outside 50 to 61 are skipped.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.LocationStatus Read(BeltaZo.Domain.Entities.Slotscraft.LocationStatus a, ProtoBuf.ProtoReader b)
    {
        int x;
        while ((x = b.ReadFieldHeader()) > 0) switch (x)
        {
            case 50:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                System.DateTime y1 = ProtoBuf.BclHelpers.ReadDateTime(b);
                a.LastSpawnTime = y1;
            }
            continue;
            case 51:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                // Any int32 read is cast to RewardType without checking that it names a defined
                // member.
                BeltaZo.Domain.Entities.Enums.RewardType y2 = (BeltaZo.Domain.Entities.Enums.RewardType)b.ReadInt32();
                a.EntityType = y2;
            }
            continue;
            case 52:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                int y3 = b.ReadInt32();
                a.EntityTypeId = y3;
            }
            continue;
            case 53:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                long y4 = b.ReadInt64();
                a.EntityValue = y4;
            }
            continue;
            case 54:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                int y5 = b.ReadInt32();
                a.SpawnTimes = y5;
            }
            continue;
            case 55:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                System.DateTime y6 = ProtoBuf.BclHelpers.ReadDateTime(b);
                a.LastDespawnTime = y6;
            }
            continue;
            case 56:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                // Reads the true or false value for LocationUnlocked; a missing field leaves the
                // property as the instance holds it.
                System.Boolean y7 = b.ReadBoolean();
                a.LocationUnlocked = y7;
            }
            continue;
            case 57:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                long y8 = b.ReadInt64();
                a.CompleteAmount = y8;
            }
            continue;
            case 58:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                System.Boolean y9 = b.ReadBoolean();
                a.Complete = y9;
            }
            continue;
            case 59:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                int y10 = b.ReadInt32();
                a.AccessTimes = y10;
            }
            continue;
            case 60:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                int y11 = b.ReadInt32();
                a.PreviousQuestId = y11;
            }
            continue;
            case 61:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                System.DateTime y12 = ProtoBuf.BclHelpers.ReadDateTime(b);
                a.LastCooldownTime = y12;
            }
            continue;
            // Unknown numbers are skipped, so data that contains extra fields can still be read.
            default:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                b.SkipField();
            }
            continue;
        }
        // An empty sub-message still yields a new LocationStatus.
        if (a == null)
        {
            global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.LocationStatus();
            ProtoBuf.ProtoReader.NoteObject(y0, b);
        }
        return a;
    }

    /// <summary>
    /// Writes the RecipeOutput fields inside the sub-message opened by the base Write. Rewards goes
    /// out as repeated field 52 and GaveRewards as field 53.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.RecipeOutput a, ProtoBuf.ProtoWriter b)
    {
        // Only the exact RecipeOutput type is accepted here.
        if (a.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.RecipeOutput)) ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.RecipeOutput), a.GetType());
        // A null or empty Rewards list writes nothing. For example, a count of 0 emits no field
        // 52, and a reader then leaves Rewards as the instance holds it, not as an empty list.
        if (a.Rewards != default && a.Rewards.Count != default(int))
        {
            var z0 = a.Rewards;
            int z1 = z0.Count;
            // Each element is written as its own field 52 entry, so three rewards produce three
            // consecutive headers with the same number.
            for (int z2 = 0; z2 < z1; z2++)
            {
                var z3 = z0[z2];
                ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.String, b);
                // Unlike the subtype wrappers in the base Write, this StartSubItem call receives
                // the element itself instead of null.
                ProtoBuf.SubItemToken t0 = ProtoBuf.ProtoWriter.StartSubItem(z3, b);
                Write(z3, b);
                ProtoBuf.ProtoWriter.EndSubItem(t0, b);
            }
        }
        // GaveRewards is written only when true.
        System.Boolean x0 = a.GaveRewards;
        if (x0 != default(System.Boolean))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(x0, b);
        }
    }

    /// <summary>
    /// Reads a RecipeOutput from its sub-message. Consecutive field 52 entries are collected into
    /// the Rewards list, field 53 sets GaveRewards, and anything else is skipped.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.RecipeOutput Read(BeltaZo.Domain.Entities.Slotscraft.RecipeOutput a, ProtoBuf.ProtoReader b)
    {
        int x;
        while ((x = b.ReadFieldHeader()) > 0) switch (x)
        {
            case 52:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                // y2 keeps the list the instance already had, so the code can later tell whether a
                // new list was created.
                var y1 = a.Rewards;
                var y2 = y1;
                // A missing list is replaced by a new one. An existing list is appended to, not
                // cleared, so reading into a pre-filled instance adds to its rewards.
                if (y1 == null) y1 = new System.Collections.Generic.List<BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
                // The current field number, 52, is saved so the loop can keep reading entries
                // while the next header repeats it.
                int y3 = b.FieldNumber;
                // The body runs once for the header already read, then TryReadFieldHeader consumes
                // each further header with the same number. For example, three adjacent field 52
                // entries become three list items in one pass.
                do
                {
                    // Each element starts from null, so creating it is left to the RewardEntry
                    // reader.
                    global::BeltaZo.Domain.Entities.GameplayData.RewardEntry y4 = default;
                    ProtoBuf.SubItemToken t0 = ProtoBuf.ProtoReader.StartSubItem(b);
                    global::BeltaZo.Domain.Entities.GameplayData.RewardEntry t1 = Read(y4, b);
                    ProtoBuf.ProtoReader.EndSubItem(t0, b);
                    y1.Add(t1);
                }
                while (b.TryReadFieldHeader(y3));
                // The property is assigned only when a new list was created here. If the existing
                // list was appended to, the reference already in place is kept.
                y2 = ReferenceEquals(y2, y1) ? default : y1;
                if (y2 != default) a.Rewards = y2;
            }
            continue;
            case 53:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                // Reads the GaveRewards flag, which the writer includes only when it is true.
                System.Boolean y6 = b.ReadBoolean();
                a.GaveRewards = y6;
            }
            continue;
            // Unknown numbers are skipped after ensuring an instance exists.
            default:
            {
                if (a == null)
                {
                    global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput();
                    ProtoBuf.ProtoReader.NoteObject(y0, b);
                }
                b.SkipField();
            }
            continue;
        }
        // An empty sub-message yields a new RecipeOutput with its Rewards left as the constructor
        // set it.
        if (a == null)
        {
            global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput y0 = a = new global::BeltaZo.Domain.Entities.Slotscraft.RecipeOutput();
            ProtoBuf.ProtoReader.NoteObject(y0, b);
        }
        return a;
    }
}
