/*
 * Reads and writes protobuf messages for bundle-name lists, bonus games and their rewards, ad
 * networks, and client commands with their results, as part of a protobuf-net TypeModel. Each
 * Write emits a field only when its value differs from the default for its type: zero, null,
 * false, or the None or Undefined enum member. So a reader that meets no field leaves the new
 * object's own value in place. Each Read loops over field headers, creates its object on the first
 * header and registers it through NoteObject, skips unknown fields, and returns a fresh object for
 * an empty message. Lists go out as one length-delimited sub-message per element and come back
 * through the element's own Read between StartSubItem and EndSubItem, so every Write and Read pair
 * must use the same field numbers.
 */
using System;
using System.Collections.Generic;
using BeltaZo.Domain.Command;
using BeltaZo.Domain.Entities.AdNetworks;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.BundleManager;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Builds or fills a BundleNameData from the current message. Field 1 is Id, field 2 is
    /// LastBackupDate and each field 3 entry is one bundle name. A passed-in obj is filled in
    /// place; a null one is replaced by a new instance when the first header arrives.
    /// </summary>
    private static BundleNameData Read(BundleNameData obj, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop;
        // any positive value is a field number handled by the switch.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    // The object is made lazily here, not before the loop, so a caller's obj is
                    // kept. NoteObject records the new instance with the reader before any of its
                    // contents are read.
                    if (obj == null) ProtoReader.NoteObject(obj = new BundleNameData(), reader);
                    string value = reader.ReadString();
                    // A null string leaves the previous Id untouched.
                    if (value != null) obj.Id = value;
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new BundleNameData(), reader);
                    // BclHelpers.ReadDateTime decodes protobuf-net's DateTime layout; the result
                    // is assigned even when it is the default value.
                    DateTime newValue = BclHelpers.ReadDateTime(reader);
                    obj.LastBackupDate = newValue;
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new BundleNameData(), reader);
                    // The object's own set is reused when present, so names are added to it in
                    // place; a new set is made only when BundleNames is null.
                    HashSet<string> bundleNames = obj.BundleNames;
                    HashSet<string> originalNames = bundleNames;
                    int listFieldNumber = reader.FieldNumber;
                    if (bundleNames == null)
                        bundleNames = new HashSet<string>();
                    // TryReadFieldHeader consumes the next header only if it repeats this field
                    // number, so a run of field 3 entries is read in one pass. HashSet.Add drops
                    // duplicates: names a, b, a on the wire leave a set of two.
                    do
                        bundleNames.Add(reader.ReadString());
                    while (reader.TryReadFieldHeader(listFieldNumber));
                    // The reference comparison shows whether a new set was created here; only then
                    // is it assigned back, since an existing set already holds the added names.
                    HashSet<string> newNames = originalNames == bundleNames ? (HashSet<string>) null : bundleNames;
                    if (newNames != null)
                    {
                        obj.BundleNames = newNames;
                        break;
                    }
                    break;
                default:
                    // Unknown field numbers still create the object, and SkipField then moves past
                    // the value by its wire type, so messages with extra fields still read.
                    if (obj == null)
                        ProtoReader.NoteObject(obj = new BundleNameData(), reader);
                    reader.SkipField();
                    break;
            }
        // A message with no headers at all still yields a fresh object, so the caller never
        // receives null.
        if (obj == null)
            ProtoReader.NoteObject(obj = new BundleNameData(), reader);
        return obj;
    }
    
    /// <summary>
    /// Writes a BonusGamesData as fields 1 to 10, the same numbers Read(BonusGamesData) switches
    /// on.
    /// </summary>
    private static void Write(BonusGamesData obj, ProtoWriter writer)
    {
        // Only the exact type is accepted; a subclass instance throws through
        // ThrowUnexpectedSubtype, and a null obj throws on GetType.
        if (((object) obj).GetType() != typeof (BonusGamesData))
            TypeModel.ThrowUnexpectedSubtype(typeof (BonusGamesData), ((object) obj).GetType());
        int id = obj.Id;
        // A zero Id is not written, and a reader then keeps whatever the new object holds. The
        // varint header for field 1 is the single byte 8: 1 shifted left by 3, with wire type 0.
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }

        // Strings are length-delimited. A null is skipped, but an empty string is still written as
        // a header followed by a zero length.
        string name = obj.Name;
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }

        string prefabName = obj.PrefabName;
        if (prefabName != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(prefabName, writer);
        }

        // MaxWhammy, MaxSelect and the two fill sizes travel as strings exactly as held; nothing
        // here parses them.
        string maxWhammy = obj.MaxWhammy;
        if (maxWhammy != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(maxWhammy, writer);
        }

        string maxSelect = obj.MaxSelect;
        if (maxSelect != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(maxSelect, writer);
        }

        string minFillSize = obj.MinFillSize;
        if (minFillSize != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(minFillSize, writer);
        }

        string maxFillSize = obj.MaxFillSize;
        if (maxFillSize != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(maxFillSize, writer);
        }

        string maxNonCreditRewards = obj.MaxNonCreditRewards;
        if (maxNonCreditRewards != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(maxNonCreditRewards, writer);
        }

        float nonCreditRewardChance = obj.NonCreditRewardChance;
        // The float is widened to double only for the comparison. Negative zero equals 0.0 and is
        // skipped; NaN is unequal and is written. Fixed32 stores the four IEEE bytes, and the
        // header is (9 << 3) | 5 = 77.
        if ((double) nonCreditRewardChance != 0.0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(nonCreditRewardChance, writer);
        }

        List<BonusGamesReward> rewards = obj.Rewards;
        // A null Rewards list ends the message after field 9, and an empty list writes no field 10
        // either.
        if (rewards == null) return;
        // The enumerator is disposed in finally, so it is released even if a nested Write throws.
        // Changing the list during the loop makes MoveNext throw.
        List<BonusGamesReward>.Enumerator enumerator = rewards.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                BonusGamesReward current = enumerator.Current;
                // Each reward is its own field 10 entry; the header is (10 << 3) | 2 = 82, where
                // wire type 2 means length-delimited.
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested message so its length prefix
                // covers exactly what Write(BonusGamesReward) emits; the two calls must stay
                // paired.
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        finally
        {
            ((IDisposable) enumerator).Dispose();
        }
    }
    
    /// <summary>
    /// Reads a BonusGamesData with field numbers that mirror Write(BonusGamesData). Fields may
    /// arrive in any order, and a later copy of a scalar field overwrites an earlier one.
    /// </summary>
    private static BonusGamesData Read(BonusGamesData obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesData(), reader);
                    // The varint is assigned even when it is zero, though the writer never sends a
                    // zero.
                    int id = reader.ReadInt32();
                    obj.Id = id;
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesData(), reader);
                    string name = reader.ReadString();
                    if (name != null) obj.Name = name;
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesData(), reader);
                    string prefabName = reader.ReadString();
                    if (prefabName != null) obj.PrefabName = prefabName;
                    break;
                case 4:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesData(), reader);
                    string maxWhammy = reader.ReadString();
                    if (maxWhammy != null) obj.MaxWhammy = maxWhammy;
                    break;
                case 5:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesData(), reader);
                    string maxSelect = reader.ReadString();
                    if (maxSelect != null) obj.MaxSelect = maxSelect;
                    break;
                case 6:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesData(), reader);
                    string minFillSize = reader.ReadString();
                    if (minFillSize != null) obj.MinFillSize = minFillSize;
                    break;
                case 7:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesData(), reader);
                    string maxFillSize = reader.ReadString();
                    if (maxFillSize != null) obj.MaxFillSize = maxFillSize;
                    break;
                case 8:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesData(), reader);
                    string maxNonCreditRewards = reader.ReadString();
                    if (maxNonCreditRewards != null) obj.MaxNonCreditRewards = maxNonCreditRewards;
                    break;
                case 9:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesData(), reader);
                    // ReadSingle takes the four Fixed32 bytes that WriteSingle produced.
                    float chance = reader.ReadSingle();
                    obj.NonCreditRewardChance = chance;
                    break;
                case 10:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesData(), reader);
                    // An existing Rewards list is appended to rather than replaced, so reading
                    // into a filled object keeps its old rewards ahead of the new ones.
                    List<BonusGamesReward> rewards = obj.Rewards;
                    List<BonusGamesReward> originalRewards = rewards;
                    int listFieldNumber = reader.FieldNumber;
                    if (rewards == null)
                        rewards = new List<BonusGamesReward>();
                    // The loop continues while the next header is field 10 again. If field 10
                    // entries are split by other fields, this case runs once more and appends to
                    // the same list, which by then is on obj.
                    do
                    {
                        List<BonusGamesReward> target = rewards;
                        // Each reward is read into a fresh object, since null is passed, inside
                        // its own sub-item. EndSubItem then returns the reader to the enclosing
                        // message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        BonusGamesReward reward = Read((BonusGamesReward) null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(reward);
                    } while (reader.TryReadFieldHeader(listFieldNumber));
                    // The list is assigned back only when it was created in this case.
                    List<BonusGamesReward> newRewards = originalRewards == rewards ? (List<BonusGamesReward>) null : rewards;
                    if (newRewards != null)
                    {
                        obj.Rewards = newRewards;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject(obj = new BonusGamesData(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null)
            ProtoReader.NoteObject(obj = new BonusGamesData(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the seven scalar fields of one reward. Write(BonusGamesData) calls it once per
    /// element after opening the sub-item.
    /// </summary>
    private static void Write(BonusGamesReward obj, ProtoWriter writer)
    {
        if (((object) obj).GetType() != typeof (BonusGamesReward))
            TypeModel.ThrowUnexpectedSubtype(typeof (BonusGamesReward), ((object) obj).GetType());
        int id = obj.Id;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }

        int bonusGameId = obj.BonusGameId;
        // BonusGameId and Stage follow the same skip-on-zero rule as Id; a reward at stage 0
        // writes no field 3 at all.
        if (bonusGameId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bonusGameId, writer);
        }

        int stage = obj.Stage;
        if (stage != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(stage, writer);
        }

        RewardType rewardType = obj.RewardType;
        // Only RewardType.None is skipped. Any other value, named or not, is cast to int and
        // written with no range check.
        if (rewardType != RewardType.None)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int) rewardType, writer);
        }

        float rewardChance = obj.RewardChance;
        // RewardChance follows the float rule above: only an exact zero, including negative zero,
        // is left out.
        if ((double) rewardChance != 0.0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(rewardChance, writer);
        }

        long rewardAmount = obj.RewardAmount;
        // RewardAmount is a 64-bit varint; a negative amount takes ten bytes on the wire, and so
        // does a negative Int32 written with WriteInt32.
        if (rewardAmount != 0L)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt64(rewardAmount, writer);
        }

        int rewardItemId = obj.RewardItemId;
        // A zero item id ends the message with no field 7.
        if (rewardItemId == 0)
            return;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(rewardItemId, writer);
    }

    /// <summary>
    /// Fills a reward from fields 1 to 7. Unlike the AdNetwork reader, it casts the RewardType int
    /// straight to the enum, so an unknown number is kept as an unnamed enum value instead of being
    /// rejected.
    /// </summary>
    private static BonusGamesReward Read(BonusGamesReward obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesReward(), reader);
                    int id = reader.ReadInt32();
                    obj.Id = id;
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesReward(), reader);
                    int bonusGameId = reader.ReadInt32();
                    obj.BonusGameId = bonusGameId;
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesReward(), reader);
                    int stage = reader.ReadInt32();
                    obj.Stage = stage;
                    break;
                case 4:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesReward(), reader);
                    RewardType rewardType = (RewardType) reader.ReadInt32();
                    obj.RewardType = rewardType;
                    break;
                case 5:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesReward(), reader);
                    float rewardChance = reader.ReadSingle();
                    obj.RewardChance = rewardChance;
                    break;
                case 6:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesReward(), reader);
                    long rewardAmount = reader.ReadInt64();
                    obj.RewardAmount = rewardAmount;
                    break;
                case 7:
                    if (obj == null) ProtoReader.NoteObject(obj = new BonusGamesReward(), reader);
                    int rewardItemId = reader.ReadInt32();
                    obj.RewardItemId = rewardItemId;
                    break;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject(obj = new BonusGamesReward(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null)
            ProtoReader.NoteObject(obj = new BonusGamesReward(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the network type, priority and active flag. An explicit switch maps the type to the
    /// wire numbers 0 to 3, so the bytes match the reader's switch rather than whatever numbers the
    /// enum declares.
    /// </summary>
    private static void Write(AdNetwork obj, ProtoWriter writer)
    {
        if (((object) obj).GetType() != typeof (AdNetwork))
            TypeModel.ThrowUnexpectedSubtype(typeof (AdNetwork), ((object) obj).GetType());
        AdNetwork.AdNetworkType type = obj.Type;
        // Undefined is skipped like a zero, so a reader sets no Type for it.
        if (type != AdNetwork.AdNetworkType.Undefined)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (type)
            {
                case AdNetwork.AdNetworkType.Undefined:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case AdNetwork.AdNetworkType.VungleRewarded:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case AdNetwork.AdNetworkType.AdMobRewarded:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case AdNetwork.AdNetworkType.SuperRewardRewarded:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    // A type outside the four named members throws through ThrowEnumException,
                    // after the field 1 header has already been written.
                    ProtoWriter.ThrowEnumException(writer, (object) type);
                    break;
            }
        }

        // Priority is a plain Int32 varint; a negative priority is written in ten bytes.
        int priority = obj.Priority;
        if (priority != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(priority, writer);
        }

        bool isActive = obj.IsActive;
        // IsActive is written only when true. False writes nothing, and a reader then leaves
        // IsActive at the new object's value.
        if (!isActive)
            return;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isActive, writer);
    }

    /// <summary>
    /// Reads fields 1 to 3 of an AdNetwork and maps the wire numbers 0 to 3 back to the same enum
    /// members the writer used.
    /// </summary>
    private static AdNetwork Read(AdNetwork obj, ProtoReader reader)
    {
        // Declared outside the loop, so it carries over between repeated field 1 entries; each
        // entry still overwrites obj.Type.
        AdNetwork.AdNetworkType adNetworkType = AdNetwork.AdNetworkType.Undefined;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new AdNetwork(), reader);
                    int rawType = reader.ReadInt32();
                    switch (rawType)
                    {
                        case 0:
                            adNetworkType = AdNetwork.AdNetworkType.Undefined;
                            break;
                        case 1:
                            adNetworkType = AdNetwork.AdNetworkType.VungleRewarded;
                            break;
                        case 2:
                            adNetworkType = AdNetwork.AdNetworkType.AdMobRewarded;
                            break;
                        case 3:
                            adNetworkType = AdNetwork.AdNetworkType.SuperRewardRewarded;
                            break;
                        default:
                            // A number outside 0 to 3, such as 4, goes to the reader's enum
                            // exception instead of being cast.
                            reader.ThrowEnumException(typeof (AdNetwork.AdNetworkType), rawType);
                            break;
                    }

                    AdNetwork.AdNetworkType type = adNetworkType;
                    obj.Type = type;
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new AdNetwork(), reader);
                    int priority = reader.ReadInt32();
                    obj.Priority = priority;
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new AdNetwork(), reader);
                    bool isActive = reader.ReadBoolean();
                    obj.IsActive = isActive;
                    break;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject(obj = new AdNetwork(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null)
            ProtoReader.NoteObject(obj = new AdNetwork(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a command as its Id, its Operation name and an opaque Data payload. The payload is
    /// written as it is, behind a length prefix.
    /// </summary>
    private static void Write(ClientCommand obj, ProtoWriter writer)
    {
        if (((object) obj).GetType() != typeof (ClientCommand))
            TypeModel.ThrowUnexpectedSubtype(typeof(ClientCommand), ((object) obj).GetType());
        int id = obj.Id;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }

        // A null Operation is left out, and the reader then keeps the Operation the new object
        // already has.
        string operation = obj.Operation;
        if (operation != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(operation, writer);
        }

        // A null Data writes nothing, while an empty array still writes field 3 with length 0.
        byte[] data = obj.Data;
        if (data == null)
            return;
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteBytes(data, writer);
    }
    
    /// <summary>
    /// Reads the three ClientCommand fields in any order; strings and bytes are assigned only when
    /// the reader returns a non-null value.
    /// </summary>
    private static ClientCommand Read(ClientCommand obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new ClientCommand(), reader);
                    int id = reader.ReadInt32();
                    obj.Id = id;
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new ClientCommand(), reader);
                    string value = reader.ReadString();
                    if (value != null) obj.Operation = value;
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new ClientCommand(), reader);
                    // AppendBytes adds this field's bytes after any already in obj.Data. Two field
                    // 3 entries of 3 and 2 bytes give a 5-byte array, and with Data null the
                    // result holds just the new bytes.
                    byte[] data = ProtoReader.AppendBytes(obj.Data, reader);
                    if (data != null)
                    {
                        obj.Data = data;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject(obj = new ClientCommand(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null)
            ProtoReader.NoteObject(obj = new ClientCommand(), reader);
        return obj;
    }
    
    /// <summary>
    /// Writes each command in list order as a field 1 sub-message through Write(ClientCommand). A
    /// null list writes an empty message, which reads back as a collection with no commands set.
    /// </summary>
    private static void Write(ClientCommandCollection obj, ProtoWriter writer)
    {
        if (((object) obj).GetType() != typeof (ClientCommandCollection))
            TypeModel.ThrowUnexpectedSubtype(typeof (ClientCommandCollection), ((object) obj).GetType());
        List<ClientCommand> commands = obj.Commands;
        if (commands == null)
            return;
        List<ClientCommand>.Enumerator enumerator = commands.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                ClientCommand current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        finally
        {
            ((IDisposable) enumerator).Dispose();
        }
    }
    
    /// <summary>
    /// Reads every field 1 sub-message as one ClientCommand, in wire order, and adds it to
    /// Commands.
    /// </summary>
    private static ClientCommandCollection Read(ClientCommandCollection obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new ClientCommandCollection(), reader);
                    List<ClientCommand> commands = obj.Commands;
                    List<ClientCommand> originalCommands = commands;
                    // The field number is saved so the do-while keeps reading only headers that
                    // repeat field 1.
                    int listFieldNumber = reader.FieldNumber;
                    if (commands == null)
                        commands = new List<ClientCommand>();
                    do
                    {
                        List<ClientCommand> target = commands;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        ClientCommand clientCommand = Read((ClientCommand) null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(clientCommand);
                    } while (reader.TryReadFieldHeader(listFieldNumber));
                    // Only a list created here needs assigning; an existing Commands list has
                    // already been filled in place.
                    List<ClientCommand> newCommands = originalCommands == commands ? (List<ClientCommand>) null : commands;
                    if (newCommands != null)
                    {
                        obj.Commands = newCommands;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject(obj = new ClientCommandCollection(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null)
            ProtoReader.NoteObject(obj = new ClientCommandCollection(), reader);
        return obj;
    }

    /// <summary>
    /// Message is free text and Data is raw bytes. Neither one is parsed here.
    /// </summary>
    private static void Write(CommandResult obj, ProtoWriter writer)
    {
        // Fields 1 to 5 mirror Read(CommandResult), with the same exact-type check and
        // skip-on-default rules as the other writers.
        if (((object) obj).GetType() != typeof (CommandResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(CommandResult), ((object) obj).GetType());
        int id = obj.Id;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }

        string operation = obj.Operation;
        if (operation != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(operation, writer);
        }

        // Only a true Success is written, so a failed result carries no field 3 on the wire.
        bool success = obj.Success;
        if (success)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(success, writer);
        }

        string message = obj.Message;
        if (message != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(message, writer);
        }

        byte[] data = obj.Data;
        if (data == null)
            return;
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        ProtoWriter.WriteBytes(data, writer);
    }

    /// <summary>
    /// Reads fields 1 to 5. Success is set only when field 3 arrives, so a result written with
    /// Success false keeps the new object's own value.
    /// </summary>
    private static CommandResult Read(CommandResult obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new CommandResult(), reader);
                    int id = reader.ReadInt32();
                    obj.Id = id;
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new CommandResult(), reader);
                    string operation = reader.ReadString();
                    if (operation != null) obj.Operation = operation;
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new CommandResult(), reader);
                    bool success = reader.ReadBoolean();
                    obj.Success = success;
                    break;
                case 4:
                    if (obj == null) ProtoReader.NoteObject(obj = new CommandResult(), reader);
                    string message = reader.ReadString();
                    if (message != null) obj.Message = message;
                    break;
                case 5:
                    if (obj == null) ProtoReader.NoteObject(obj = new CommandResult(), reader);
                    // As for ClientCommand, the bytes are appended to any already in Data.
                    byte[] data = ProtoReader.AppendBytes(obj.Data, reader);
                    if (data != null)
                    {
                        obj.Data = data;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject(obj = new CommandResult(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null)
            ProtoReader.NoteObject(obj = new CommandResult(), reader);
        return obj;
    }

    /// <summary>
    /// Results are written in list order, each as a sub-message under field 1. A null list writes
    /// an empty message.
    /// </summary>
    private static void Write(CommandResultCollection obj, ProtoWriter writer)
    {
        // Each result is written through Write(CommandResult) inside its own sub-item, in list
        // order.
        if (((object) obj).GetType() != typeof (CommandResultCollection))
            TypeModel.ThrowUnexpectedSubtype(typeof (CommandResultCollection), ((object) obj).GetType());
        List<CommandResult> results = obj.Results;
        if (results == null)
            return;
        List<CommandResult>.Enumerator enumerator = results.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                CommandResult current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        finally
        {
            ((IDisposable) enumerator).Dispose();
        }
    }

    /// <summary>
    /// The result is never null. Results read are added after the ones the constructor's list
    /// already holds.
    /// </summary>
    private static CommandResultCollection Read(CommandResultCollection obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new CommandResultCollection(), reader);
                    // If Results was null, the list built here is assigned back once the run of
                    // field 1 entries ends; otherwise the existing list grows in place.
                    List<CommandResult> results = obj.Results;
                    List<CommandResult> originalResults = results;
                    int listFieldNumber = reader.FieldNumber;
                    if (results == null)
                        results = new List<CommandResult>();
                    do
                    {
                        List<CommandResult> target = results;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each result is read with null, so a new CommandResult is built and its
                        // Data holds only the bytes of this one sub-message.
                        CommandResult commandResult = Read((CommandResult) null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(commandResult);
                    } while (reader.TryReadFieldHeader(listFieldNumber));
                    List<CommandResult> newResults = originalResults == results ? (List<CommandResult>) null : results;
                    if (newResults != null)
                    {
                        obj.Results = newResults;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject(obj = new CommandResultCollection(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null)
            ProtoReader.NoteObject(obj = new CommandResultCollection(), reader);
        return obj;
    }
}
