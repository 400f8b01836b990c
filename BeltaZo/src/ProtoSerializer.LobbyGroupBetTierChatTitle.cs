/*
 * Converts lobby groups, bet tiers, bonus spots, chat titles and collection items to and from the
 * protobuf wire format, using paired static Write and Read overloads on the partial
 * ProtoSerializer model. Each Write first checks that the object's runtime type is exactly the
 * expected one. It then emits only the fields that hold non-default values, each as a field header
 * followed by its payload. Each Read loops over field headers until the reader reports none,
 * creates its target lazily and registers it with the reader, then dispatches on the field number
 * and skips numbers it does not map. Nested records are wrapped in StartSubItem/EndSubItem calls
 * around the matching overload, so the inner call sees only the bytes of its own sub-item.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Fills obj from the current message, or builds a new LobbyItemGroup when obj is null, and
    /// returns the instance the caller must keep, since field 100 can replace obj with an
    /// FTUELobbyItemGroup. Fields by branch: 1 Id, 2 LobbyItems, 3 NextLobbyItemGroup, 4
    /// ShowPrizePortal, 5 ShowFeaturedGame, 6 Name, 7 Background, 8 ComingSoonTexture, 9 LobbyIcon,
    /// 10 RequiredKeys, 11 IsTopLobby, 12 IsComingSoon, 13 AllowLockedPreview, 14 DisableLobbyPips,
    /// 100 the subtype body.
    /// </summary>
    private static BeltaZo.Domain.Entities.Lobby.LobbyItemGroup Read(BeltaZo.Domain.Entities.Lobby.LobbyItemGroup obj, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader yields the next field number, or zero at the end of the message or
        // sub-item, which ends the loop. Values are applied in stream order, so a scalar field
        // seen twice keeps the later value.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Each failed test descends one level, so the handler for a field sits in the else
            // that pairs with its own test. Field 1 lands in the outermost else at the bottom of
            // the chain and field 14 in the innermost. A number that matches no test, such as 15
            // or 99, reaches the skip branch.
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                if (field != 6)
                                {
                                    if (field != 7)
                                    {
                                        if (field != 8)
                                        {
                                            if (field != 9)
                                            {
                                                if (field != 10)
                                                {
                                                    if (field != 11)
                                                    {
                                                        if (field != 12)
                                                        {
                                                            if (field != 13)
                                                            {
                                                                if (field != 14)
                                                                {
                                                                    if (field != 100)
                                                                    {
                                                                        // Even an unknown field forces obj into existence,
                                                                        // so a message made only of unknown fields still
                                                                        // returns a fresh, registered instance.
                                                                        if (obj == null)
                                                                        {
                                                                            BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                                                                            // NoteObject registers the new instance with the
                                                                            // reader before any field is assigned. Every
                                                                            // creation site in these Read methods repeats this
                                                                            // create-then-register pairing, so a new creation
                                                                            // path should keep both steps.
                                                                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                                                            obj = created;
                                                                        }
                                                                        // SkipField consumes the unmapped field's payload
                                                                        // according to its wire type, which keeps the stream
                                                                        // aligned for the next header. The value itself is
                                                                        // dropped and not stored on obj.
                                                                        reader.SkipField();
                                                                    }
                                                                    else
                                                                    {
                                                                        // Field 100 carries the FTUELobbyItemGroup subtype
                                                                        // body. If obj already exists as a plain
                                                                        // LobbyItemGroup, a new derived instance is created
                                                                        // and passed with it to ProtoReader.Merge, whose
                                                                        // result replaces obj. Without this step, the cast
                                                                        // below would throw InvalidCastException. When obj
                                                                        // is null, or is already the derived type, this step
                                                                        // is skipped.
                                                                        if ((object)obj != null && !((object)obj is BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup))
                                                                        {
                                                                            ProtoBuf.ProtoReader protoReader = reader;
                                                                            BeltaZo.Domain.Entities.Lobby.LobbyItemGroup existing = obj;
                                                                            BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup derived = new BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup();
                                                                            ProtoBuf.ProtoReader.NoteObject((object)derived, reader);
                                                                            obj = (BeltaZo.Domain.Entities.Lobby.LobbyItemGroup)ProtoBuf.ProtoReader.Merge(protoReader, (object)existing, (object)derived);
                                                                        }
                                                                        // When obj is still null here, the cast yields null,
                                                                        // and the derived Read creates the
                                                                        // FTUELobbyItemGroup itself.
                                                                        BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup ftueGroup = (BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup)obj;
                                                                        // StartSubItem limits the reader to the
                                                                        // length-delimited subtype body, so the derived Read
                                                                        // stops at the body's end. EndSubItem with the same
                                                                        // token must follow before the outer loop reads its
                                                                        // next header.
                                                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                        // The derived Read skips every field it meets, so
                                                                        // the body adds no values. Its return is still
                                                                        // assigned back to obj because it may have created
                                                                        // the instance.
                                                                        BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup result = ProtoSerializer.Read(ftueGroup, reader);
                                                                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                        obj = result;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (obj == null)
                                                                    {
                                                                        BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                                                                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                                                        obj = created;
                                                                    }
                                                                    // Booleans are read as varints. DisableLobbyPips is
                                                                    // field 14, the deepest branch of the chain.
                                                                    obj.DisableLobbyPips = reader.ReadBoolean();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (obj == null)
                                                                {
                                                                    BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                                                                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                                                    obj = created;
                                                                }
                                                                obj.AllowLockedPreview = reader.ReadBoolean();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (obj == null)
                                                            {
                                                                BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                                                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                                                obj = created;
                                                            }
                                                            // IsComingSoon is field 12. Like the other flags, it
                                                            // is overwritten on each occurrence in the stream.
                                                            obj.IsComingSoon = reader.ReadBoolean();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (obj == null)
                                                        {
                                                            BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                                                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                                            obj = created;
                                                        }
                                                        obj.IsTopLobby = reader.ReadBoolean();
                                                    }
                                                }
                                                else
                                                {
                                                    if (obj == null)
                                                    {
                                                        BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                                                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                                        obj = created;
                                                    }
                                                    // RequiredKeys is a plain Int32 varint with no range
                                                    // check, so any value in the stream, including a
                                                    // negative one, is stored.
                                                    obj.RequiredKeys = reader.ReadInt32();
                                                }
                                            }
                                            else
                                            {
                                                if (obj == null)
                                                {
                                                    BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                                                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                                    obj = created;
                                                }
                                                // Only a non-null string overwrites LobbyIcon, so a
                                                // null from the reader leaves the earlier value in
                                                // place. Name, Background and ComingSoonTexture use
                                                // the same guard.
                                                string text = reader.ReadString();
                                                if (text != null)
                                                {
                                                    obj.LobbyIcon = text;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (obj == null)
                                            {
                                                BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                                obj = created;
                                            }
                                            string text = reader.ReadString();
                                            if (text != null)
                                            {
                                                obj.ComingSoonTexture = text;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (obj == null)
                                        {
                                            BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                            obj = created;
                                        }
                                        string text = reader.ReadString();
                                        if (text != null)
                                        {
                                            // Background is field 7. It uses the same non-null
                                            // guard as the other string properties.
                                            obj.Background = text;
                                        }
                                    }
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                        obj = created;
                                    }
                                    string text = reader.ReadString();
                                    if (text != null)
                                    {
                                        obj.Name = text;
                                    }
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                    obj = created;
                                }
                                // ShowFeaturedGame is field 5 and ShowPrizePortal, below, is field
                                // 4. Both are single varint booleans.
                                obj.ShowFeaturedGame = reader.ReadBoolean();
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                obj = created;
                            }
                            obj.ShowPrizePortal = reader.ReadBoolean();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            obj = created;
                        }
                        // NextLobbyItemGroup is stored as a raw Int32. Nothing in this method
                        // resolves it to another group.
                        obj.NextLobbyItemGroup = reader.ReadInt32();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        obj = created;
                    }
                    // Repeated field 2 appends items to the list obj already holds, so reading
                    // into an existing group extends its LobbyItems rather than replacing them. A
                    // new list is made only when the property is null.
                    List<BeltaZo.Domain.Entities.Lobby.LobbyItem> existingItems = obj.LobbyItems;
                    List<BeltaZo.Domain.Entities.Lobby.LobbyItem> items = existingItems;
                    if (items == null)
                    {
                        items = new List<BeltaZo.Domain.Entities.Lobby.LobbyItem>();
                    }
                    // The field number is captured so that TryReadFieldHeader can keep consuming
                    // consecutive headers with the same number. The do-while body runs at least
                    // once because the first header has already been read.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read with a null target, so every LobbyItem in the
                        // stream becomes a new instance instead of merging into an existing
                        // element.
                        BeltaZo.Domain.Entities.Lobby.LobbyItem item = ProtoSerializer.Read((BeltaZo.Domain.Entities.Lobby.LobbyItem)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // The property is assigned only when a new list was created, since an existing
                    // list was filled in place. Example: headers 2, 2, 6, 2 produce three elements
                    // over two passes, because the second pass finds the list from the first pass
                    // already on obj.
                    if ((object)existingItems != (object)items)
                    {
                        obj.LobbyItems = items;
                    }
                }
            }
            else
            {
                if (obj == null)
                {
                    BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                // Id is field 1, the outermost test, so its handler is the last else of the chain.
                obj.Id = reader.ReadInt32();
            }
        }
        // An empty message or sub-item never enters the loop, and this block still returns a
        // registered default instance. Because of this block, every path ends with a non-null obj.
        if (obj == null)
        {
            BeltaZo.Domain.Entities.Lobby.LobbyItemGroup created = new BeltaZo.Domain.Entities.Lobby.LobbyItemGroup();
            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes nothing for the derived FTUELobbyItemGroup beyond the exact-type check. This matches
    /// its Read, which skips every field, so the body this method produces is empty.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup obj, ProtoBuf.ProtoWriter writer) {
        // The test compares exact runtime types rather than assignability, so an instance of any
        // further subclass reaches ThrowUnexpectedSubtype instead of being written as this type.
        // The other Write overloads open with the same check.
        if ((object)obj.GetType() != (object)typeof(BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup), obj.GetType());
        }
    }

    /// <summary>
    /// Consumes the subtype body one field at a time and discards each one. It returns an
    /// FTUELobbyItemGroup, creating and registering one when obj is null, so an empty body still
    /// yields a fresh instance.
    /// </summary>
    private static BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup Read(BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup created = new BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                obj = created;
            }
            reader.SkipField();
        }
        if (obj == null)
        {
            BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup created = new BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup();
            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Emits a BetTier using field numbers 4 through 11, each only when its value is not zero.
    /// Because zero values are absent from the output, Read leaves those properties at whatever the
    /// constructed or passed-in object already holds.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.GameplayData.BetTier obj, ProtoBuf.ProtoWriter writer) {
        if ((object)obj.GetType() != (object)typeof(BeltaZo.Domain.Entities.GameplayData.BetTier))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.BetTier), obj.GetType());
        }
        int id = obj.Id;
        if (id != 0)
        {
            // A varint header for field 4 is (4 << 3) | 0 = 32, the single byte 0x20. An Id of 5
            // is therefore written as 0x20 0x05.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        int amount = obj.Amount;
        if (amount != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(amount, writer);
        }
        int tier = obj.Tier;
        if (tier != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tier, writer);
        }
        BeltaZo.Domain.Entities.Enums.CardTypes cardTypes = obj.Card;
        // Card is compared with the zero enum value and written as its underlying Int32. A
        // CardTypes member whose number is 0 is therefore never written.
        if (cardTypes != (BeltaZo.Domain.Entities.Enums.CardTypes)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)cardTypes, writer);
        }
        int level = obj.Level;
        if (level != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        }
        int charmTier = obj.CharmTier;
        if (charmTier != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(charmTier, writer);
        }
        float dailyBonusChance = obj.DailyBonusChance;
        // Floats use Fixed32, a four-byte payload, with header (10 << 3) | 5 = 85. The test != 0f
        // lets NaN through, while -0f compares equal to zero and is not written.
        if (dailyBonusChance != 0f)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(dailyBonusChance, writer);
        }
        // DailyBonusAmount uses 11, the highest number here. A new BetTier field needs a number
        // outside 4 to 11, and matching branches in both this Write and the Read below.
        int dailyBonusAmount = obj.DailyBonusAmount;
        if (dailyBonusAmount != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(dailyBonusAmount, writer);
        }
    }

    /// <summary>
    /// Reads the same field numbers, 4 to 11, that Write emits. Example: headers 4, 7, 10 set Id,
    /// Card and DailyBonusChance and leave every other property as constructed.
    /// </summary>
    private static BeltaZo.Domain.Entities.GameplayData.BetTier Read(BeltaZo.Domain.Entities.GameplayData.BetTier obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 4)
            {
                if (field != 5)
                {
                    if (field != 6)
                    {
                        if (field != 7)
                        {
                            if (field != 8)
                            {
                                if (field != 9)
                                {
                                    if (field != 10)
                                    {
                                        if (field != 11)
                                        {
                                            if (obj == null)
                                            {
                                                BeltaZo.Domain.Entities.GameplayData.BetTier created = new BeltaZo.Domain.Entities.GameplayData.BetTier();
                                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                                obj = created;
                                            }
                                            // Numbers outside 4 to 11, such as 1 to 3, are
                                            // consumed and dropped here, which keeps the reader
                                            // aligned.
                                            reader.SkipField();
                                        }
                                        else
                                        {
                                            if (obj == null)
                                            {
                                                BeltaZo.Domain.Entities.GameplayData.BetTier created = new BeltaZo.Domain.Entities.GameplayData.BetTier();
                                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                                obj = created;
                                            }
                                            obj.DailyBonusAmount = reader.ReadInt32();
                                        }
                                    }
                                    else
                                    {
                                        if (obj == null)
                                        {
                                            BeltaZo.Domain.Entities.GameplayData.BetTier created = new BeltaZo.Domain.Entities.GameplayData.BetTier();
                                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                            obj = created;
                                        }
                                        // ReadSingle expects the Fixed32 payload that Write
                                        // produces for field 10.
                                        obj.DailyBonusChance = reader.ReadSingle();
                                    }
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        BeltaZo.Domain.Entities.GameplayData.BetTier created = new BeltaZo.Domain.Entities.GameplayData.BetTier();
                                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                        obj = created;
                                    }
                                    obj.CharmTier = reader.ReadInt32();
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    BeltaZo.Domain.Entities.GameplayData.BetTier created = new BeltaZo.Domain.Entities.GameplayData.BetTier();
                                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                    obj = created;
                                }
                                obj.Level = reader.ReadInt32();
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                BeltaZo.Domain.Entities.GameplayData.BetTier created = new BeltaZo.Domain.Entities.GameplayData.BetTier();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                obj = created;
                            }
                            // The Int32 is cast to CardTypes without being checked against the
                            // declared members, so an unlisted number is kept as it is.
                            obj.Card = (BeltaZo.Domain.Entities.Enums.CardTypes)reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            BeltaZo.Domain.Entities.GameplayData.BetTier created = new BeltaZo.Domain.Entities.GameplayData.BetTier();
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            obj = created;
                        }
                        obj.Tier = reader.ReadInt32();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        BeltaZo.Domain.Entities.GameplayData.BetTier created = new BeltaZo.Domain.Entities.GameplayData.BetTier();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        obj = created;
                    }
                    obj.Amount = reader.ReadInt32();
                }
            }
            else
            {
                if (obj == null)
                {
                    BeltaZo.Domain.Entities.GameplayData.BetTier created = new BeltaZo.Domain.Entities.GameplayData.BetTier();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                obj.Id = reader.ReadInt32();
            }
        }
        // An empty sub-item still produces a registered default BetTier, so the caller never
        // receives null.
        if (obj == null)
        {
            BeltaZo.Domain.Entities.GameplayData.BetTier created = new BeltaZo.Domain.Entities.GameplayData.BetTier();
            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes Id as varint field 1, BonusSpotChance as Fixed32 field 2, and each reward as its own
    /// length-delimited field 3.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.GameplayData.BonusSpot obj, ProtoBuf.ProtoWriter writer) {
        if ((object)obj.GetType() != (object)typeof(BeltaZo.Domain.Entities.GameplayData.BonusSpot))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.BonusSpot), obj.GetType());
        }
        int id = obj.Id;
        if (id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        float bonusSpotChance = obj.BonusSpotChance;
        if (bonusSpotChance != 0f)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(bonusSpotChance, writer);
        }
        List<BeltaZo.Domain.Entities.GameplayData.RewardEntry> bonusSpotRewards = obj.BonusSpotRewards;
        // A null list writes nothing, and so does an empty list. After a round trip, Read cannot
        // tell the two apart and leaves BonusSpotRewards as the target object already had it.
        if (bonusSpotRewards != null)
        {
            List<BeltaZo.Domain.Entities.GameplayData.RewardEntry> rewards = bonusSpotRewards;
            using (List<BeltaZo.Domain.Entities.GameplayData.RewardEntry>.Enumerator enumerator = rewards.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    BeltaZo.Domain.Entities.GameplayData.RewardEntry item = enumerator.Current;
                    // Each element gets its own field 3 header with wire type String, which marks
                    // it as length-delimited: (3 << 3) | 2 = 26. StartSubItem and EndSubItem
                    // bracket the nested Write so the element's length can be recorded, and they
                    // must stay paired. Elements go out in list order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    ProtoSerializer.Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }

    /// <summary>
    /// Maps field 1 to Id, 2 to BonusSpotChance and 3 to BonusSpotRewards, and skips any other
    /// number. It returns obj, or a new registered BonusSpot when obj is null.
    /// </summary>
    private static BeltaZo.Domain.Entities.GameplayData.BonusSpot Read(BeltaZo.Domain.Entities.GameplayData.BonusSpot obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (obj == null)
                        {
                            BeltaZo.Domain.Entities.GameplayData.BonusSpot created = new BeltaZo.Domain.Entities.GameplayData.BonusSpot();
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            obj = created;
                        }
                        reader.SkipField();
                    }
                    else
                    {
                        if (obj == null)
                        {
                            BeltaZo.Domain.Entities.GameplayData.BonusSpot created = new BeltaZo.Domain.Entities.GameplayData.BonusSpot();
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            obj = created;
                        }
                        // Rewards are appended to any list already on obj, the same way LobbyItems
                        // are handled. Existing entries stay, and the property is set only if a
                        // new list had to be created.
                        List<BeltaZo.Domain.Entities.GameplayData.RewardEntry> bonusSpotRewards = obj.BonusSpotRewards;
                        List<BeltaZo.Domain.Entities.GameplayData.RewardEntry> list = bonusSpotRewards;
                        if (list == null)
                        {
                            list = new List<BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
                        }
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each RewardEntry is read into a fresh instance through the
                            // RewardEntry overload of Read, between its own StartSubItem and
                            // EndSubItem.
                            BeltaZo.Domain.Entities.GameplayData.RewardEntry item = ProtoSerializer.Read((BeltaZo.Domain.Entities.GameplayData.RewardEntry)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        if ((object)bonusSpotRewards != (object)list)
                        {
                            obj.BonusSpotRewards = list;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        BeltaZo.Domain.Entities.GameplayData.BonusSpot created = new BeltaZo.Domain.Entities.GameplayData.BonusSpot();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        obj = created;
                    }
                    // BonusSpotChance reads a Fixed32 float. The stored value is not range
                    // checked.
                    obj.BonusSpotChance = reader.ReadSingle();
                }
            }
            else
            {
                if (obj == null)
                {
                    BeltaZo.Domain.Entities.GameplayData.BonusSpot created = new BeltaZo.Domain.Entities.GameplayData.BonusSpot();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                obj.Id = reader.ReadInt32();
            }
        }
        if (obj == null)
        {
            BeltaZo.Domain.Entities.GameplayData.BonusSpot created = new BeltaZo.Domain.Entities.GameplayData.BonusSpot();
            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Field 6, RewardEntryId, and field 7, TitleRewardEntry, are written independently, and
    /// nothing here checks that they refer to the same entry.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.GameplayData.ChatTitle obj, ProtoBuf.ProtoWriter writer) {
        if ((object)obj.GetType() != (object)typeof(BeltaZo.Domain.Entities.GameplayData.ChatTitle))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.ChatTitle), obj.GetType());
        }
        int id = obj.Id;
        if (id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        int minNumberOfCharms = obj.MinNumberOfCharms;
        // MinNumberOfCharms is field 2 and MaxNumberOfCharms is field 3. Their relative order is
        // not checked on either write or read.
        if (minNumberOfCharms != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(minNumberOfCharms, writer);
        }
        int maxNumberOfCharms = obj.MaxNumberOfCharms;
        if (maxNumberOfCharms != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(maxNumberOfCharms, writer);
        }
        string title = obj.Title;
        // The only test for Title is against null, so any non-null string, whatever its content,
        // is written as field 4.
        if (title != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(title, writer);
        }
        bool isBoldText = obj.IsBoldText;
        // Only true is written. False is the omitted default, so Read leaves IsBoldText as the
        // object already holds it.
        if (isBoldText)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(isBoldText, writer);
        }
        int rewardEntryId = obj.RewardEntryId;
        if (rewardEntryId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rewardEntryId, writer);
        }
        BeltaZo.Domain.Entities.GameplayData.RewardEntry titleRewardEntry = obj.TitleRewardEntry;
        // The nested entry is written as a length-delimited sub-item, and a null reference leaves
        // field 7 out.
        if (titleRewardEntry != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(titleRewardEntry, writer);
            ProtoSerializer.Write(titleRewardEntry, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Maps fields 1 to 7 onto Id, MinNumberOfCharms, MaxNumberOfCharms, Title, IsBoldText,
    /// RewardEntryId and TitleRewardEntry, in that order, and skips any other number. The result is
    /// obj, or a new registered ChatTitle when obj is null.
    /// </summary>
    private static BeltaZo.Domain.Entities.GameplayData.ChatTitle Read(BeltaZo.Domain.Entities.GameplayData.ChatTitle obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                if (field != 6)
                                {
                                    if (field != 7)
                                    {
                                        if (obj == null)
                                        {
                                            BeltaZo.Domain.Entities.GameplayData.ChatTitle created = new BeltaZo.Domain.Entities.GameplayData.ChatTitle();
                                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                            obj = created;
                                        }
                                        reader.SkipField();
                                    }
                                    else
                                    {
                                        if (obj == null)
                                        {
                                            BeltaZo.Domain.Entities.GameplayData.ChatTitle created = new BeltaZo.Domain.Entities.GameplayData.ChatTitle();
                                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                            obj = created;
                                        }
                                        // Unlike the list elements, the existing TitleRewardEntry
                                        // is passed into Read. A second field 7, or a read into an
                                        // already-filled ChatTitle, therefore merges into that
                                        // entry rather than starting from a fresh one.
                                        BeltaZo.Domain.Entities.GameplayData.RewardEntry titleRewardEntry = obj.TitleRewardEntry;
                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        BeltaZo.Domain.Entities.GameplayData.RewardEntry readEntry = ProtoSerializer.Read(titleRewardEntry, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                        BeltaZo.Domain.Entities.GameplayData.RewardEntry rewardEntry = readEntry;
                                        // The property is assigned only for a non-null result, so
                                        // a null return never clears an entry that is already set.
                                        if (rewardEntry != null)
                                        {
                                            obj.TitleRewardEntry = rewardEntry;
                                        }
                                    }
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        BeltaZo.Domain.Entities.GameplayData.ChatTitle created = new BeltaZo.Domain.Entities.GameplayData.ChatTitle();
                                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                        obj = created;
                                    }
                                    obj.RewardEntryId = reader.ReadInt32();
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    BeltaZo.Domain.Entities.GameplayData.ChatTitle created = new BeltaZo.Domain.Entities.GameplayData.ChatTitle();
                                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                    obj = created;
                                }
                                obj.IsBoldText = reader.ReadBoolean();
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                BeltaZo.Domain.Entities.GameplayData.ChatTitle created = new BeltaZo.Domain.Entities.GameplayData.ChatTitle();
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                                obj = created;
                            }
                            // A null string from the reader leaves the earlier Title unchanged.
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                obj.Title = text;
                            }
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            BeltaZo.Domain.Entities.GameplayData.ChatTitle created = new BeltaZo.Domain.Entities.GameplayData.ChatTitle();
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            obj = created;
                        }
                        obj.MaxNumberOfCharms = reader.ReadInt32();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        BeltaZo.Domain.Entities.GameplayData.ChatTitle created = new BeltaZo.Domain.Entities.GameplayData.ChatTitle();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        obj = created;
                    }
                    obj.MinNumberOfCharms = reader.ReadInt32();
                }
            }
            else
            {
                if (obj == null)
                {
                    BeltaZo.Domain.Entities.GameplayData.ChatTitle created = new BeltaZo.Domain.Entities.GameplayData.ChatTitle();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                obj.Id = reader.ReadInt32();
            }
        }
        // An empty message yields a registered default ChatTitle instead of null.
        if (obj == null)
        {
            BeltaZo.Domain.Entities.GameplayData.ChatTitle created = new BeltaZo.Domain.Entities.GameplayData.ChatTitle();
            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes CollectionNumber, ArtAssetName and RewardChance as fields 1 to 3, omitting each one
    /// when it holds zero or null.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.GameplayData.CollectionItem obj, ProtoBuf.ProtoWriter writer) {
        if ((object)obj.GetType() != (object)typeof(BeltaZo.Domain.Entities.GameplayData.CollectionItem))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.CollectionItem), obj.GetType());
        }
        int collectionNumber = obj.CollectionNumber;
        if (collectionNumber != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(collectionNumber, writer);
        }
        string artAssetName = obj.ArtAssetName;
        if (artAssetName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(artAssetName, writer);
        }
        float rewardChance = obj.RewardChance;
        // RewardChance uses Fixed32, with header (3 << 3) | 5 = 29 followed by four bytes.
        if (rewardChance != 0f)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(rewardChance, writer);
        }
    }
}
