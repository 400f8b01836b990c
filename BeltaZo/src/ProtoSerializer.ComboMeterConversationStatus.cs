/*
 * Serializes the game's status data with protobuf-net's reader and writer. It reads
 * ComboMeterData, reads and writes ConversationStatus, and writes any BaseUserStatus, handing
 * nested values to the matching Read or Write overloads of this class. Every Read follows the same
 * pattern: it loops over field headers until the reader returns 0, and it creates the instance
 * lazily on the first field. It registers that new object with ProtoReader.NoteObject and brackets
 * each nested message between a StartSubItem and EndSubItem token pair. Writing a BaseUserStatus
 * emits the concrete subtype's fields first, as one nested message under a subtype field number,
 * and then the shared base fields 1 to 4.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills the given ComboMeterData, or a new one when instance is null, from the current message
    /// or sub-item. The loop ends when ReadFieldHeader returns 0. Fields 1 to 9 map to properties,
    /// and any other field number is skipped. The result is never null, because an instance is
    /// created on the first field of any kind, or after the loop if the message has no fields.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.ComboMeterData Read(BeltaZo.Domain.Entities.Slotscraft.ComboMeterData instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            List<BeltaZo.Domain.Entities.GameplayData.RewardEntry> list;
            int field;
            SubItemToken token;
            if (num == 1)
            {
                // This create-then-NoteObject block appears in every branch. NoteObject runs
                // straight after construction so that the reader knows the object before any
                // nested item is read into it.
                if (instance == null)
                {
                    BeltaZo.Domain.Entities.Slotscraft.ComboMeterData combo = new BeltaZo.Domain.Entities.Slotscraft.ComboMeterData();
                    ProtoReader.NoteObject(combo, source);
                    instance = combo;
                }
                // list2 keeps the list the property already held. If one existed, entries are
                // appended to it in place. Otherwise a new list is built and assigned at the end.
                list = instance.Rewards;
                List<BeltaZo.Domain.Entities.GameplayData.RewardEntry> list2 = list;
                if (list == null)
                {
                    list = new List<BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
                }
                // Repeated entries arrive as separate length-delimited records that all carry
                // field 1. Remembering the number lets TryReadFieldHeader take only the
                // consecutive ones. Example: with headers 1, 1, 2 on the wire, two entries are
                // read, TryReadFieldHeader sees 2 and returns false, and the outer loop then
                // handles field 2.
                field = source.FieldNumber;
                do
                {
                    List<BeltaZo.Domain.Entities.GameplayData.RewardEntry> list3 = list;
                    token = ProtoReader.StartSubItem(source);
                    // Each entry is read with a null seed, so the RewardEntry overload builds a
                    // fresh object. The token pair limits that read to the entry's length-prefixed
                    // body.
                    BeltaZo.Domain.Entities.GameplayData.RewardEntry item = Read((BeltaZo.Domain.Entities.GameplayData.RewardEntry)null, source);
                    ProtoReader.EndSubItem(token, source);
                    list3.Add(item);
                }
                while (source.TryReadFieldHeader(field));
                // The property is assigned only when a new list was created here. An existing list
                // has already been extended in place.
                list = ((list == list2) ? null : list);
                if (list != null)
                {
                    instance.Rewards = list;
                }
                continue;
            }
            if (num == 2)
            {
                if (instance == null)
                {
                    BeltaZo.Domain.Entities.Slotscraft.ComboMeterData combo2 = new BeltaZo.Domain.Entities.Slotscraft.ComboMeterData();
                    ProtoReader.NoteObject(combo2, source);
                    instance = combo2;
                }
                // field is reused as scratch storage for the int values of fields 2, 3, 4 and 9
                // once the repeated-field loop no longer needs it.
                field = source.ReadInt32();
                instance.CurrentStep = field;
                continue;
            }
            if (num == 3)
            {
                if (instance == null)
                {
                    BeltaZo.Domain.Entities.Slotscraft.ComboMeterData combo3 = new BeltaZo.Domain.Entities.Slotscraft.ComboMeterData();
                    ProtoReader.NoteObject(combo3, source);
                    instance = combo3;
                }
                field = source.ReadInt32();
                instance.BaseRespinCost = field;
                continue;
            }
            if (num == 4)
            {
                if (instance == null)
                {
                    BeltaZo.Domain.Entities.Slotscraft.ComboMeterData combo4 = new BeltaZo.Domain.Entities.Slotscraft.ComboMeterData();
                    ProtoReader.NoteObject(combo4, source);
                    instance = combo4;
                }
                field = source.ReadInt32();
                instance.CurrentRespinCost = field;
                continue;
            }
            // flag holds the boolean for fields 5, 6 and 8.
            bool flag;
            if (num == 5)
            {
                if (instance == null)
                {
                    BeltaZo.Domain.Entities.Slotscraft.ComboMeterData combo5 = new BeltaZo.Domain.Entities.Slotscraft.ComboMeterData();
                    ProtoReader.NoteObject(combo5, source);
                    instance = combo5;
                }
                flag = source.ReadBoolean();
                instance.JustIncreased = flag;
                continue;
            }
            if (num == 6)
            {
                if (instance == null)
                {
                    BeltaZo.Domain.Entities.Slotscraft.ComboMeterData combo6 = new BeltaZo.Domain.Entities.Slotscraft.ComboMeterData();
                    ProtoReader.NoteObject(combo6, source);
                    instance = combo6;
                }
                flag = source.ReadBoolean();
                instance.TryComboRespin = flag;
                continue;
            }
            if (num == 7)
            {
                if (instance == null)
                {
                    BeltaZo.Domain.Entities.Slotscraft.ComboMeterData combo7 = new BeltaZo.Domain.Entities.Slotscraft.ComboMeterData();
                    ProtoReader.NoteObject(combo7, source);
                    instance = combo7;
                }
                // The current RewardToGive is passed in as the seed, so a field 7 record merges
                // into an existing object rather than replacing it. If field 7 appears more than
                // once, each later record merges into the same object. The property is overwritten
                // only when the read returns a non-null object.
                BeltaZo.Domain.Entities.GameplayData.RewardEntry rewardEntry2 = instance.RewardToGive;
                token = ProtoReader.StartSubItem(source);
                BeltaZo.Domain.Entities.GameplayData.RewardEntry rewardEntry3 = Read(rewardEntry2, source);
                ProtoReader.EndSubItem(token, source);
                BeltaZo.Domain.Entities.GameplayData.RewardEntry rewardEntry4 = rewardEntry3;
                if (rewardEntry4 != null)
                {
                    instance.RewardToGive = rewardEntry4;
                }
                continue;
            }
            if (num == 8)
            {
                if (instance == null)
                {
                    BeltaZo.Domain.Entities.Slotscraft.ComboMeterData combo8 = new BeltaZo.Domain.Entities.Slotscraft.ComboMeterData();
                    ProtoReader.NoteObject(combo8, source);
                    instance = combo8;
                }
                flag = source.ReadBoolean();
                instance.AllowComboRespin = flag;
                continue;
            }
            if (num == 9)
            {
                if (instance == null)
                {
                    BeltaZo.Domain.Entities.Slotscraft.ComboMeterData combo9 = new BeltaZo.Domain.Entities.Slotscraft.ComboMeterData();
                    ProtoReader.NoteObject(combo9, source);
                    instance = combo9;
                }
                field = source.ReadInt32();
                instance.StepWhenRewardGiven = field;
                continue;
            }
            // An unrecognized field still causes the instance to be created, so a message made
            // only of unknown fields yields a default object. SkipField then discards the field,
            // whatever its wire type.
            if (instance == null)
            {
                BeltaZo.Domain.Entities.Slotscraft.ComboMeterData combo10 = new BeltaZo.Domain.Entities.Slotscraft.ComboMeterData();
                ProtoReader.NoteObject(combo10, source);
                instance = combo10;
            }
            source.SkipField();
        }
        // Reached on an empty message. The caller still gets a default-constructed object, never
        // null.
        if (instance == null)
        {
            BeltaZo.Domain.Entities.Slotscraft.ComboMeterData combo11 = new BeltaZo.Domain.Entities.Slotscraft.ComboMeterData();
            ProtoReader.NoteObject(combo11, source);
            instance = combo11;
        }
        return instance;
    }

    /// <summary>
    /// Writes a ConversationStatus as field 50 for the total and repeated field 51 for the per-zone
    /// map. Only the exact type is accepted. A TimesCompleted of 0 is omitted, so on reading the
    /// property keeps whatever value the constructor gives it. A null or empty map writes no field
    /// 51 at all.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.ConversationStatus instance, ProtoWriter dest)
    {
        // This overload writes no subtype fields, so an instance of a derived class would lose
        // data. ThrowUnexpectedSubtype rejects it instead.
        if (instance.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.ConversationStatus))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.ConversationStatus), instance.GetType());
        }
        int timesCompleted = instance.TimesCompleted;
        if (timesCompleted != 0)
        {
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, dest);
            ProtoWriter.WriteInt32(timesCompleted, dest);
        }
        Dictionary<BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity, int> timesCompletedPerLocation = instance.TimesCompletedPerLocation;
        // The map is the last field written, so returning early on null skips nothing else.
        if (timesCompletedPerLocation == null)
        {
            return;
        }
        Dictionary<BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity, int> dictionary = timesCompletedPerLocation;
        foreach (KeyValuePair<BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity, int> keyValuePair in dictionary)
        {
            ProtoWriter.WriteFieldHeader(51, WireType.String, dest);
            // Each dictionary entry becomes one length-delimited sub-message that the KeyValuePair
            // overload fills. Passing null means no object is associated with the sub-item.
            SubItemToken token = ProtoWriter.StartSubItem(null, dest);
            Write(keyValuePair, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Mirrors the ConversationStatus writer. Field 50 sets TimesCompleted, consecutive field 51
    /// records rebuild the map, and other fields are skipped. As in the other Read, an instance is
    /// created lazily and is also returned for an empty message.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.ConversationStatus Read(BeltaZo.Domain.Entities.Slotscraft.ConversationStatus instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num == 50)
            {
                if (instance == null)
                {
                    BeltaZo.Domain.Entities.Slotscraft.ConversationStatus conversationStatus = new BeltaZo.Domain.Entities.Slotscraft.ConversationStatus();
                    ProtoReader.NoteObject(conversationStatus, source);
                    instance = conversationStatus;
                }
                num2 = source.ReadInt32();
                instance.TimesCompleted = num2;
                continue;
            }
            if (num == 51)
            {
                if (instance == null)
                {
                    BeltaZo.Domain.Entities.Slotscraft.ConversationStatus conversationStatus2 = new BeltaZo.Domain.Entities.Slotscraft.ConversationStatus();
                    ProtoReader.NoteObject(conversationStatus2, source);
                    instance = conversationStatus2;
                }
                // dictionary remembers the map that was already present. Entries go into that map
                // in place when it exists. Only a newly created map is assigned back to the
                // property.
                Dictionary<BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity, int> timesCompletedPerLocation = instance.TimesCompletedPerLocation;
                Dictionary<BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity, int> dictionary = timesCompletedPerLocation;
                if (timesCompletedPerLocation == null)
                {
                    timesCompletedPerLocation = new Dictionary<BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity, int>();
                }
                // Only an unbroken run of field 51 headers is consumed here. If another field
                // comes between two runs, the second run re-enters this branch and adds to the
                // same map.
                num2 = source.FieldNumber;
                do
                {
                    Dictionary<BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity, int> dictionary4 = timesCompletedPerLocation;
                    // Each entry starts from a default pair, so the key and value are whatever the
                    // KeyValuePair overload reads from the sub-message.
                    KeyValuePair<BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity, int> keyValuePair = default(KeyValuePair<BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity, int>);
                    KeyValuePair<BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity, int> keyValuePair2 = keyValuePair;
                    SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                    KeyValuePair<BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity, int> keyValuePair3 = Read(keyValuePair2, source);
                    ProtoReader.EndSubItem(subItemToken, source);
                    // Dictionary.Add throws ArgumentException on a key already present. A stream
                    // that repeats a zone, or a zone already in a pre-existing map, therefore
                    // makes the read fail rather than overwrite the value.
                    dictionary4.Add(keyValuePair3.Key, keyValuePair3.Value);
                }
                while (source.TryReadFieldHeader(num2));
                dictionary = ((timesCompletedPerLocation == dictionary) ? null : timesCompletedPerLocation);
                if (dictionary != null)
                {
                    instance.TimesCompletedPerLocation = dictionary;
                }
                continue;
            }
            if (instance == null)
            {
                BeltaZo.Domain.Entities.Slotscraft.ConversationStatus conversationStatus3 = new BeltaZo.Domain.Entities.Slotscraft.ConversationStatus();
                ProtoReader.NoteObject(conversationStatus3, source);
                instance = conversationStatus3;
            }
            source.SkipField();
        }
        if (instance == null)
        {
            BeltaZo.Domain.Entities.Slotscraft.ConversationStatus conversationStatus4 = new BeltaZo.Domain.Entities.Slotscraft.ConversationStatus();
            ProtoReader.NoteObject(conversationStatus4, source);
            instance = conversationStatus4;
        }
        return instance;
    }

    /// <summary>
    /// Writes any BaseUserStatus. The subtype checks run in order and the first match wins, so a
    /// listed type that derives from one listed earlier is written by the earlier branch. The
    /// subtype's fields go into one sub-message numbered 302 to 317. After that branch, the base
    /// fields are always written for the same instance.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.BaseUserStatus instance, ProtoWriter dest)
    {
        // Each subtype writer called here may apply its own exact-type check, as the
        // ConversationStatus writer does. A class derived from a listed subtype can therefore
        // still be rejected inside that call.
        if (instance is BeltaZo.Domain.Entities.Slotscraft.BuildingStatus)
        {
            ProtoWriter.WriteFieldHeader(302, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.BuildingStatus)instance, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.CurrencyStatus)
        {
            ProtoWriter.WriteFieldHeader(303, WireType.String, dest);
            SubItemToken token2 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.CurrencyStatus)instance, dest);
            ProtoWriter.EndSubItem(token2, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.HeroStatus)
        {
            ProtoWriter.WriteFieldHeader(304, WireType.String, dest);
            SubItemToken token3 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.HeroStatus)instance, dest);
            ProtoWriter.EndSubItem(token3, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.MonsterStatus)
        {
            ProtoWriter.WriteFieldHeader(305, WireType.String, dest);
            SubItemToken token4 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.MonsterStatus)instance, dest);
            ProtoWriter.EndSubItem(token4, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.QuestStatus)
        {
            ProtoWriter.WriteFieldHeader(306, WireType.String, dest);
            SubItemToken token5 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.QuestStatus)instance, dest);
            ProtoWriter.EndSubItem(token5, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.RecipeStatus)
        {
            ProtoWriter.WriteFieldHeader(307, WireType.String, dest);
            SubItemToken token6 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.RecipeStatus)instance, dest);
            ProtoWriter.EndSubItem(token6, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.ZoneStatus)
        {
            ProtoWriter.WriteFieldHeader(308, WireType.String, dest);
            SubItemToken token7 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.ZoneStatus)instance, dest);
            ProtoWriter.EndSubItem(token7, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.SpawnStatus)
        {
            ProtoWriter.WriteFieldHeader(309, WireType.String, dest);
            SubItemToken token8 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.SpawnStatus)instance, dest);
            ProtoWriter.EndSubItem(token8, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeStatus)
        {
            ProtoWriter.WriteFieldHeader(310, WireType.String, dest);
            SubItemToken token9 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeStatus)instance, dest);
            ProtoWriter.EndSubItem(token9, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.WheelStatus)
        {
            ProtoWriter.WriteFieldHeader(311, WireType.String, dest);
            SubItemToken token10 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.WheelStatus)instance, dest);
            ProtoWriter.EndSubItem(token10, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.VIPStatus)
        {
            ProtoWriter.WriteFieldHeader(312, WireType.String, dest);
            SubItemToken token11 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.VIPStatus)instance, dest);
            ProtoWriter.EndSubItem(token11, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus)
        {
            ProtoWriter.WriteFieldHeader(313, WireType.String, dest);
            SubItemToken token12 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus)instance, dest);
            ProtoWriter.EndSubItem(token12, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.TravelingMerchantStatus)
        {
            ProtoWriter.WriteFieldHeader(314, WireType.String, dest);
            SubItemToken token13 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.TravelingMerchantStatus)instance, dest);
            ProtoWriter.EndSubItem(token13, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.GiftingStatus)
        {
            ProtoWriter.WriteFieldHeader(315, WireType.String, dest);
            SubItemToken token14 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.GiftingStatus)instance, dest);
            ProtoWriter.EndSubItem(token14, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.FTUEStatus)
        {
            ProtoWriter.WriteFieldHeader(316, WireType.String, dest);
            SubItemToken token15 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.FTUEStatus)instance, dest);
            ProtoWriter.EndSubItem(token15, dest);
        }
        else if (instance is BeltaZo.Domain.Entities.Slotscraft.ConversationStatus)
        {
            ProtoWriter.WriteFieldHeader(317, WireType.String, dest);
            SubItemToken token16 = ProtoWriter.StartSubItem(null, dest);
            Write((BeltaZo.Domain.Entities.Slotscraft.ConversationStatus)instance, dest);
            ProtoWriter.EndSubItem(token16, dest);
        }
        else if (instance.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.BaseUserStatus))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.BaseUserStatus), instance.GetType());
        }
        int entityId = instance.EntityId;
        // A zero EntityId is left out, and the same rule applies to Quantity below.
        if (entityId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(entityId, dest);
        }
        long quantity = instance.Quantity;
        if (quantity != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt64(quantity, dest);
        }
        // Unlike the numeric fields, StartDate has no default check. Field 3 is always present,
        // even for DateTime.MinValue, and WriteDateTime encodes it as a length-delimited value
        // under this header.
        DateTime startDate = instance.StartDate;
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        BclHelpers.WriteDateTime(startDate, dest);
        List<BeltaZo.Domain.Entities.Slotscraft.IStatusChild> children = instance.Children;
        // A null Children list ends the write. An empty list writes no field 4 records.
        if (children == null)
        {
            return;
        }
        List<BeltaZo.Domain.Entities.Slotscraft.IStatusChild> list = children;
        foreach (BeltaZo.Domain.Entities.Slotscraft.IStatusChild statusChild in list)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            // Each child goes in its own field 4 sub-message. Unlike the other StartSubItem calls,
            // the child object itself is passed, so the writer associates the sub-item with that
            // instance.
            SubItemToken token17 = ProtoWriter.StartSubItem(statusChild, dest);
            // Resolved at compile time to the IStatusChild overload, which receives the child
            // through its interface type.
            Write(statusChild, dest);
            ProtoWriter.EndSubItem(token17, dest);
        }
    }
}
