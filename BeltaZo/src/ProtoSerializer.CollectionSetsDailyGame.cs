/*
 * Protobuf-net serialization for collection items, collection sets and their reward scales, daily
 * game data and gifts, written as static Write and Read overloads on a TypeModel subclass. Each
 * Write emits fields by number and leaves out zero, false, default-enum and null values, so those
 * cost no bytes. Each Read loops over field headers, creates its target on the first field, sets
 * the fields it knows and skips the rest. Nested and repeated messages are framed as
 * length-prefixed sub-items, and the call to Write or Read that handles them is picked by the
 * element's static type.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Promos;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Fills the given CollectionItem, or a new one when it is null, from fields 1 to 3 of the
    /// current message; it never returns null, because an empty message still yields a default
    /// instance.
    /// </summary>
    private static CollectionItem Read(CollectionItem value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop;
        // any positive value is a field number.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created only once a field arrives, and NoteObject registers it with
            // the reader straight after creation, before any field is assigned.
            if (value == null)
            {
                value = new CollectionItem();
                ProtoReader.NoteObject(value, reader);
            }

            switch (field)
            {
                case 1:
                    value.CollectionNumber = reader.ReadInt32();
                    break;
                case 2:
                {
                    string artAssetName = reader.ReadString();
                    // A null string leaves ArtAssetName as it was, so when reading into an
                    // existing item its earlier name is kept.
                    if (artAssetName != null)
                    {
                        value.ArtAssetName = artAssetName;
                    }
                    break;
                }
                case 3:
                    // Field 3 is read as a 32-bit float.
                    value.RewardChance = reader.ReadSingle();
                    break;
                // Unknown field numbers are skipped rather than rejected, so messages carrying
                // extra fields still load.
                default:
                    reader.SkipField();
                    break;
            }
        }

        // Reached when the message had no fields at all, for example a zero-length sub-item;
        // callers then get defaults rather than null.
        if (value == null)
        {
            value = new CollectionItem();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes up to four varint fields; a zero value is left out entirely, so reading it back
    /// leaves the property at whatever the constructor sets. For example, Id 5, LevelMin 0,
    /// LevelMax 10 and CreditsAmount 0 write only fields 1 and 3.
    /// </summary>
    private static void Write(CollectionSetRewardScale value, ProtoWriter writer)
    {
        // Only the exact type is accepted; an instance of a derived type would lose its extra
        // members, so it throws instead.
        if (value.GetType() != typeof(CollectionSetRewardScale))
        {
            ThrowUnexpectedSubtype(typeof(CollectionSetRewardScale), value.GetType());
        }

        int id = value.Id;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }

        int levelMin = value.LevelMin;
        if (levelMin != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(levelMin, writer);
        }

        int levelMax = value.LevelMax;
        if (levelMax != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(levelMax, writer);
        }

        // CreditsAmount is a long and goes out as a 64-bit varint, matching ReadInt64 in the
        // reader.
        long creditsAmount = value.CreditsAmount;
        if (creditsAmount != 0L)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(creditsAmount, writer);
        }
    }

    /// <summary>
    /// Mirror of the writer above, using the same field numbers 1 to 4 and skipping any others.
    /// </summary>
    private static CollectionSetRewardScale Read(CollectionSetRewardScale value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new CollectionSetRewardScale();
                ProtoReader.NoteObject(value, reader);
            }

            switch (field)
            {
                case 1:
                    value.Id = reader.ReadInt32();
                    break;
                case 2:
                    value.LevelMin = reader.ReadInt32();
                    break;
                case 3:
                    value.LevelMax = reader.ReadInt32();
                    break;
                case 4:
                    value.CreditsAmount = reader.ReadInt64();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }

        if (value == null)
        {
            value = new CollectionSetRewardScale();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes scalar fields 1, 2, 3, 6 and 7 plus two repeated nested lists; fields go out in
    /// ascending number, though the reader accepts any order.
    /// </summary>
    private static void Write(CollectionSet value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(CollectionSet))
        {
            ThrowUnexpectedSubtype(typeof(CollectionSet), value.GetType());
        }

        int id = value.Id;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }

        CardTypes cardType = value.CardType;
        // default(CardTypes) is the enum's zero value, which is omitted like a zero int; other
        // values are written as their underlying int.
        if (cardType != default(CardTypes))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)cardType, writer);
        }

        int slotDatabaseId = value.SlotDatabaseId;
        if (slotDatabaseId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(slotDatabaseId, writer);
        }

        // A null list and an empty list both write nothing, so after a round trip CollectionItems
        // is whatever the constructor produced, not necessarily an empty list.
        List<CollectionItem> collectionItems = value.CollectionItems;
        if (collectionItems != null)
        {
            foreach (CollectionItem item in collectionItems)
            {
                // Each element gets its own field-4 header, so the list is a run of repeated
                // length-delimited entries.
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                // StartSubItem reserves the length prefix and EndSubItem fills it in once the
                // nested Write is done; the two calls must pair up around exactly one nested
                // message.
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        List<RewardEntry> rewardEntryList = value.RewardEntryList;
        if (rewardEntryList != null)
        {
            foreach (RewardEntry entry in rewardEntryList)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(entry, writer);
                Write(entry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        int lobbyItemGroupId = value.LobbyItemGroupId;
        if (lobbyItemGroupId != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lobbyItemGroupId, writer);
        }

        // Only true is written; false is the default and costs no bytes.
        bool onlyDefaultChance = value.OnlyDefaultChance;
        if (onlyDefaultChance)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(onlyDefaultChance, writer);
        }
    }

    /// <summary>
    /// Reads a CollectionSet, merging repeated fields into lists the instance may already hold.
    /// </summary>
    private static CollectionSet Read(CollectionSet value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new CollectionSet();
                ProtoReader.NoteObject(value, reader);
            }

            switch (field)
            {
                case 1:
                    value.Id = reader.ReadInt32();
                    break;
                case 2:
                    value.CardType = (CardTypes)reader.ReadInt32();
                    break;
                case 3:
                    value.SlotDatabaseId = reader.ReadInt32();
                    break;
                case 4:
                {
                    // Reuses the existing list if there is one, so reading into a filled instance
                    // appends items rather than replacing them.
                    List<CollectionItem> items = value.CollectionItems;
                    List<CollectionItem> existing = items;
                    if (items == null)
                    {
                        items = new List<CollectionItem>();
                    }
                    // The field number is kept so the loop below can gather consecutive repeats of
                    // this same field in one pass.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing default makes each element a fresh object instead of overwriting
                        // an earlier one.
                        CollectionItem item = Read(default(CollectionItem), reader);
                        ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    // The setter is called only when a new list was made; an existing list was
                    // filled in place.
                    if (!ReferenceEquals(existing, items))
                    {
                        value.CollectionItems = items;
                    }
                    break;
                }
                case 5:
                {
                    // Same append-and-gather pattern as field 4, for RewardEntry elements.
                    List<RewardEntry> entries = value.RewardEntryList;
                    List<RewardEntry> existing = entries;
                    if (entries == null)
                    {
                        entries = new List<RewardEntry>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        RewardEntry entry = Read(default(RewardEntry), reader);
                        ProtoReader.EndSubItem(token, reader);
                        entries.Add(entry);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (!ReferenceEquals(existing, entries))
                    {
                        value.RewardEntryList = entries;
                    }
                    break;
                }
                case 6:
                    value.LobbyItemGroupId = reader.ReadInt32();
                    break;
                case 7:
                    // ReadBoolean gives the flag that the writer emits only when it is true.
                    value.OnlyDefaultChance = reader.ReadBoolean();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }

        // An empty CollectionSet message still returns an instance.
        if (value == null)
        {
            value = new CollectionSet();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes two repeated message fields, 1 for SlotsVersions and 2 for QuickSales; a null list is
    /// skipped.
    /// </summary>
    private static void Write(DailyGameData value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(DailyGameData))
        {
            ThrowUnexpectedSubtype(typeof(DailyGameData), value.GetType());
        }

        List<SlotsVersion> slotsVersions = value.SlotsVersions;
        if (slotsVersions != null)
        {
            // Each version is framed as its own sub-item under a field-1 header so the reader can
            // gather the run in one loop.
            foreach (SlotsVersion version in slotsVersions)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(version, writer);
                Write(version, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        List<QuickSaleItem> quickSales = value.QuickSales;
        if (quickSales != null)
        {
            foreach (QuickSaleItem sale in quickSales)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(sale, writer);
                Write(sale, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Reads DailyGameData, appending to any lists already present in the target.
    /// </summary>
    private static DailyGameData Read(DailyGameData value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new DailyGameData();
                ProtoReader.NoteObject(value, reader);
            }

            switch (field)
            {
                case 1:
                {
                    List<SlotsVersion> versions = value.SlotsVersions;
                    List<SlotsVersion> existing = versions;
                    if (versions == null)
                    {
                        versions = new List<SlotsVersion>();
                    }
                    // Consecutive field-1 entries are read in one pass; a later, separate run of
                    // field 1 comes through the outer switch again and is appended to the same
                    // list.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        SlotsVersion version = Read(default(SlotsVersion), reader);
                        ProtoReader.EndSubItem(token, reader);
                        versions.Add(version);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (!ReferenceEquals(existing, versions))
                    {
                        value.SlotsVersions = versions;
                    }
                    break;
                }
                case 2:
                {
                    List<QuickSaleItem> sales = value.QuickSales;
                    List<QuickSaleItem> existing = sales;
                    if (sales == null)
                    {
                        sales = new List<QuickSaleItem>();
                    }
                    // Same gathering loop for field 2, which builds QuickSaleItem elements.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        QuickSaleItem sale = Read(default(QuickSaleItem), reader);
                        ProtoReader.EndSubItem(token, reader);
                        sales.Add(sale);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (!ReferenceEquals(existing, sales))
                    {
                        value.QuickSales = sales;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }

        // As in the other readers, no fields still yields an instance, not null.
        if (value == null)
        {
            value = new DailyGameData();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes up to 18 fields of a gift. Strings are written whenever they are non-null, so an
    /// empty string still sends a header with zero length, unlike a zero int, which is left out.
    /// </summary>
    private static void Write(DataGift value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(DataGift))
        {
            ThrowUnexpectedSubtype(typeof(DataGift), value.GetType());
        }

        int id = value.Id;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }

        string description = value.Description;
        if (description != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(description, writer);
        }

        // The single RewardEntry is one nested length-delimited message under field 3, written
        // through the same sub-item framing used for lists.
        RewardEntry rewardEntry = value.RewardEntry;
        if (rewardEntry != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(rewardEntry, writer);
            Write(rewardEntry, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        string displayAsset = value.DisplayAsset;
        if (displayAsset != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(displayAsset, writer);
        }

        // Available is written only when true.
        bool available = value.Available;
        if (available)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(available, writer);
        }

        // The cooldown and limit counts in fields 6 to 9 follow the zero-omitted rule, so 0 and an
        // absent field look the same to a reader.
        int cooldownSeconds = value.CooldownSeconds;
        if (cooldownSeconds != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cooldownSeconds, writer);
        }

        int cooldownLimit = value.CooldownLimit;
        if (cooldownLimit != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cooldownLimit, writer);
        }

        int giftReceiveCooldownSeconds = value.GiftReceiveCooldownSeconds;
        if (giftReceiveCooldownSeconds != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(giftReceiveCooldownSeconds, writer);
        }

        int giftReceiveCooldownLimit = value.GiftReceiveCooldownLimit;
        if (giftReceiveCooldownLimit != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(giftReceiveCooldownLimit, writer);
        }

        // ExperationSeconds keeps its spelling as the property name; field number 10 is what
        // identifies it on the wire.
        int experationSeconds = value.ExperationSeconds;
        if (experationSeconds != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(experationSeconds, writer);
        }

        int giftPoolId = value.GiftPoolId;
        if (giftPoolId != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(giftPoolId, writer);
        }

        string requestMessage = value.RequestMessage;
        if (requestMessage != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(requestMessage, writer);
        }

        string requestTitle = value.RequestTitle;
        if (requestTitle != null)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(requestTitle, writer);
        }

        string message = value.Message;
        if (message != null)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            ProtoWriter.WriteString(message, writer);
        }

        string title = value.Title;
        if (title != null)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            ProtoWriter.WriteString(title, writer);
        }

        string imageUrl = value.ImageUrl;
        if (imageUrl != null)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            ProtoWriter.WriteString(imageUrl, writer);
        }

        // FacebookObjId is a plain string field, written only when not null.
        string facebookObjId = value.FacebookObjId;
        if (facebookObjId != null)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            ProtoWriter.WriteString(facebookObjId, writer);
        }

        // RequiredLevel is the last field, number 18, and is left out when 0.
        int requiredLevel = value.RequiredLevel;
        if (requiredLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteInt32(requiredLevel, writer);
        }
    }
}
