/*
 * Converts six domain types to and from the protocol buffers wire format, using protobuf-net's
 * ProtoWriter and ProtoReader inside a partial TypeModel subclass. Each Write overload first
 * rejects derived types, then emits every member that differs from its default as a field header
 * followed by a value. Each Read overload loops over incoming field headers, creates the instance
 * on first need and assigns members by field number. Enums with an explicit switch go through
 * fixed wire numbers, not their numeric values. A Write and Read for the same type must agree on
 * field numbers and wire types, or data round-trips wrongly.
 */
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities;

    public sealed partial class ProtoSerializer : TypeModel
    {
        /// <summary>
        /// Writes a VIPAttribute as fields 50 to 53. Any member equal to its type's default (zero
        /// enum, 0f, 0) is left off the wire, so a later Read never sees that field and the
        /// property keeps whatever a new VIPAttribute starts with.
        /// </summary>
        private static void Write(VIPAttribute instance, ProtoBuf.ProtoWriter dest)
        {
            // Exact-type check: an instance of a type derived from VIPAttribute throws here
            // instead of being written with only the base members.
            if (instance.GetType() != typeof(VIPAttribute)) TypeModel.ThrowUnexpectedSubtype(typeof(VIPAttribute), instance.GetType());
            {
                var typedValue = instance.AttributeType;
                // default(enum) is the enum's numeric zero, whatever member that is; such a value
                // produces no field 50 at all.
                if (typedValue != default(BeltaZo.Domain.Entities.Enums.VIPAttributeType)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.Variant, dest);
                    // Each named member maps to its own wire number, independent of the member's
                    // underlying value; for example Respin is always sent as 2. A value cast from
                    // an unnamed integer reaches the default branch and throws.
                    switch (typedValue) {
                        case BeltaZo.Domain.Entities.Enums.VIPAttributeType.Bonus: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
                        case BeltaZo.Domain.Entities.Enums.VIPAttributeType.FreeSpin: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                        case BeltaZo.Domain.Entities.Enums.VIPAttributeType.Respin: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                        case BeltaZo.Domain.Entities.Enums.VIPAttributeType.Silent: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                        case BeltaZo.Domain.Entities.Enums.VIPAttributeType.Reward: ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
                        default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, typedValue); break;
                    }
                }
            }
            {
                var typedValue = instance.Value;
                if (typedValue != default(float)) {
                // Float uses the Fixed32 wire type (four bytes), which is why Read pairs field 51
                // with ReadSingle.
                ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(typedValue, dest);
                }
            }
            {
                var typedValue = instance.RewardType;
                if (typedValue != default(BeltaZo.Domain.Entities.Enums.RewardType)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.Variant, dest);
                // Unlike AttributeType, RewardType is sent as its raw numeric value with no
                // switch, so any integer value, named or not, is written.
                ProtoBuf.ProtoWriter.WriteInt32((int) typedValue, dest);
                }
            }
            {
                var typedValue = instance.RewardItemId;
                if (typedValue != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(typedValue, dest);
                }
            }
        }

        /// <summary>
        /// Merges fields from source into instance, which may be null. The loop ends when
        /// ReadFieldHeader returns 0, at the end of the message or sub-item, and field numbers 50
        /// to 53 match those in Write.
        /// </summary>
        private static VIPAttribute Read(VIPAttribute instance, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 50:
                    // The object is created only when a field arrives and is registered with the
                    // reader through NoteObject before its value is read.
                    if (instance == null) { instance = new VIPAttribute(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var typedValue = BeltaZo.Domain.Entities.Enums.VIPAttributeType.Bonus;
                    var rawValue = source.ReadInt32();
                    // Reverses the Write mapping: wire 0 to 4 become Bonus, FreeSpin, Respin,
                    // Silent and Reward; any other number, e.g. 9, throws through
                    // ThrowEnumException instead of assigning a value.
                    switch (rawValue)
                    {
                        case 0: typedValue = BeltaZo.Domain.Entities.Enums.VIPAttributeType.Bonus; break;
                        case 1: typedValue = BeltaZo.Domain.Entities.Enums.VIPAttributeType.FreeSpin; break;
                        case 2: typedValue = BeltaZo.Domain.Entities.Enums.VIPAttributeType.Respin; break;
                        case 3: typedValue = BeltaZo.Domain.Entities.Enums.VIPAttributeType.Silent; break;
                        case 4: typedValue = BeltaZo.Domain.Entities.Enums.VIPAttributeType.Reward; break;
                        default: source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.VIPAttributeType), rawValue); break;
                    }
                    instance.AttributeType = typedValue;
                    break;
                case 51:
                    if (instance == null) { instance = new VIPAttribute(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Matches the Fixed32 encoding Write uses for Value.
                    instance.Value = source.ReadSingle();
                    break;
                case 52:
                    if (instance == null) { instance = new VIPAttribute(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Cast without range checking, so an unnamed number read from the wire is
                    // stored as is, mirroring the raw cast in Write.
                    instance.RewardType = (BeltaZo.Domain.Entities.Enums.RewardType) source.ReadInt32();
                    break;
                case 53:
                    if (instance == null) { instance = new VIPAttribute(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RewardItemId = source.ReadInt32();
                    break;
                // Field numbers not listed above are skipped, so a message carrying extra fields
                // still reads; the instance is still created for them.
                default:
                    if (instance == null) { instance = new VIPAttribute(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
        }
            // A message with no fields still yields a fresh VIPAttribute rather than null; an
            // instance passed in is returned as given.
            if (instance == null) { instance = new VIPAttribute(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes a PushNotificationTriggerType as fields 50 to 56. Type, TriggerCondition and
        /// TriggerLocation go through explicit wire-number switches, while EntityType is sent as a
        /// raw integer.
        /// </summary>
        private static void Write(PushNotificationTriggerType instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PushNotificationTriggerType)) TypeModel.ThrowUnexpectedSubtype(typeof(PushNotificationTriggerType), instance.GetType());
            {
                var typedValue = instance.Type;
                // Field 50 is omitted when Type equals the enum's numeric zero.
                if (typedValue != default(BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.Variant, dest);
                    switch (typedValue) {
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction.Request: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction.Response: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction.Both: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction.Schedule: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction.Clear: ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
                        default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, typedValue); break;
                    }
                }
            }
            {
                var typedValue = instance.TriggerCondition;
                // Wire numbers 0 to 16 must match case for case with the mapping in Read.
                if (typedValue != default(BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition)) {
                // Seventeen named conditions map to wire 0 to 16; a value outside them throws from
                // the default branch.
                ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.Variant, dest);
                    switch (typedValue) {
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.None: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.Win: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.Lose: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.Victory: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.Defeat: ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.BoostGained: ProtoBuf.ProtoWriter.WriteInt32(5, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.SessionFull: ProtoBuf.ProtoWriter.WriteInt32(6, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.SpecificBonusBuild: ProtoBuf.ProtoWriter.WriteInt32(7, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.NormalWheelSpinCount: ProtoBuf.ProtoWriter.WriteInt32(8, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.EntryCount: ProtoBuf.ProtoWriter.WriteInt32(9, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.DailyQuestReady: ProtoBuf.ProtoWriter.WriteInt32(10, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.AllResourcePlotReadyToCollect: ProtoBuf.ProtoWriter.WriteInt32(11, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.CommunityChestIsReady: ProtoBuf.ProtoWriter.WriteInt32(12, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.ChestSlotIsReady: ProtoBuf.ProtoWriter.WriteInt32(13, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.MonsterHasSpawned: ProtoBuf.ProtoWriter.WriteInt32(14, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.GameOpen: ProtoBuf.ProtoWriter.WriteInt32(15, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.GameClosed: ProtoBuf.ProtoWriter.WriteInt32(16, dest); break;
                        default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, typedValue); break;
                    }
                }
            }
            {
                var typedValue = instance.EntityType;
                // EntityType is typed as RewardType and, as with VIPAttribute.RewardType, written
                // by plain cast with no check that the value is named.
                if (typedValue != default(BeltaZo.Domain.Entities.Enums.RewardType)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int) typedValue, dest);
                }
            }
            {
                var typedValue = instance.EntityId;
                // An EntityId of 0 is not written, so 0 and "absent" look the same to the reader.
                if (typedValue != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(typedValue, dest);
                }
            }
            {
                var typedValue = instance.MinValue;
                // MinValue and MaxValue are each omitted independently when 0; nothing here checks
                // one against the other. Negative values are valid but take ten bytes as int32
                // varints.
                if (typedValue != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(54, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(typedValue, dest);
                }
            }
            {
                var typedValue = instance.MaxValue;
                if (typedValue != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(55, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(typedValue, dest);
                }
            }
            {
                var typedValue = instance.TriggerLocation;
                // TriggerLocation uses wire 0 to 4 for Global, Referral, Vip, Promo and Any, in
                // that order; the Read switch must keep the same order.
                if (typedValue != default(BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(56, ProtoBuf.WireType.Variant, dest);
                    switch (typedValue) {
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation.Global: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation.Referral: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation.Vip: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation.Promo: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                        case BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation.Any: ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
                        default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, typedValue); break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads fields 50 to 56 into instance, creating it on the first field seen, and skips any
        /// other field number.
        /// </summary>
        private static PushNotificationTriggerType Read(PushNotificationTriggerType instance, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 50:
                    if (instance == null) { instance = new PushNotificationTriggerType(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Replaced by the switch below; a raw value outside 0 to 4 throws before the
                    // assignment to Type runs.
                    var typedValue = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction.Request;
                    var rawValue = source.ReadInt32();
                    switch (rawValue)
                    {
                        case 0: typedValue = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction.Request; break;
                        case 1: typedValue = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction.Response; break;
                        case 2: typedValue = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction.Both; break;
                        case 3: typedValue = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction.Schedule; break;
                        case 4: typedValue = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction.Clear; break;
                        default: source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction), rawValue); break;
                    }
                    instance.Type = typedValue;
                    break;
                case 51:
                    if (instance == null) { instance = new PushNotificationTriggerType(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Raw wire values are turned back into conditions one to one; for example raw
                    // 11 becomes AllResourcePlotReadyToCollect and raw 17 throws.
                    var typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.None;
                    var rawValue1 = source.ReadInt32();
                    switch (rawValue1)
                    {
                        case 0: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.None; break;
                        case 1: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.Win; break;
                        case 2: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.Lose; break;
                        case 3: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.Victory; break;
                        case 4: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.Defeat; break;
                        case 5: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.BoostGained; break;
                        case 6: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.SessionFull; break;
                        case 7: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.SpecificBonusBuild; break;
                        case 8: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.NormalWheelSpinCount; break;
                        case 9: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.EntryCount; break;
                        case 10: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.DailyQuestReady; break;
                        case 11: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.AllResourcePlotReadyToCollect; break;
                        case 12: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.CommunityChestIsReady; break;
                        case 13: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.ChestSlotIsReady; break;
                        case 14: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.MonsterHasSpawned; break;
                        case 15: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.GameOpen; break;
                        case 16: typedValue1 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition.GameClosed; break;
                        default: source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition), rawValue1); break;
                    }
                    instance.TriggerCondition = typedValue1;
                    break;
                case 52:
                    if (instance == null) { instance = new PushNotificationTriggerType(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Raw cast back to RewardType, matching the unchecked cast Write uses for
                    // EntityType.
                    instance.EntityType = (BeltaZo.Domain.Entities.Enums.RewardType) source.ReadInt32();
                    break;
                case 53:
                    if (instance == null) { instance = new PushNotificationTriggerType(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.EntityId = source.ReadInt32();
                    break;
                case 54:
                    if (instance == null) { instance = new PushNotificationTriggerType(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // MinValue and MaxValue arrive as int32 varints, matching WriteInt32 in Write.
                    instance.MinValue = source.ReadInt32();
                    break;
                case 55:
                    if (instance == null) { instance = new PushNotificationTriggerType(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.MaxValue = source.ReadInt32();
                    break;
                case 56:
                    if (instance == null) { instance = new PushNotificationTriggerType(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Decodes TriggerLocation: raw 2 becomes Vip; anything above 4 or below 0
                    // throws.
                    var typedValue2 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation.Global;
                    var rawValue2 = source.ReadInt32();
                    switch (rawValue2)
                    {
                        case 0: typedValue2 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation.Global; break;
                        case 1: typedValue2 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation.Referral; break;
                        case 2: typedValue2 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation.Vip; break;
                        case 3: typedValue2 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation.Promo; break;
                        case 4: typedValue2 = BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation.Any; break;
                        default: source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation), rawValue2); break;
                    }
                    instance.TriggerLocation = typedValue2;
                    break;
                // Unlisted field numbers are skipped, but the object is still created so the
                // result is never null.
                default:
                    if (instance == null) { instance = new PushNotificationTriggerType(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
        }
            // Covers an empty message: a new instance is returned when no field was read and none
            // was passed in.
            if (instance == null) { instance = new PushNotificationTriggerType(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// QuestPrereq has no members written, so after the type check its message body is empty.
        /// </summary>
        private static void Write(QuestPrereq instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(QuestPrereq)) TypeModel.ThrowUnexpectedSubtype(typeof(QuestPrereq), instance.GetType());
        }

        /// <summary>
        /// Every incoming field is skipped; the result is a new QuestPrereq, or the passed instance
        /// unchanged.
        /// </summary>
        private static QuestPrereq Read(QuestPrereq instance, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                default:
                    // Even skipped fields force creation, so a message with content still returns
                    // an object.
                    if (instance == null) { instance = new QuestPrereq(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
        }
            if (instance == null) { instance = new QuestPrereq(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// HeroSpell writes no fields; only the exact-type check runs.
        /// </summary>
        private static void Write(HeroSpell instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(HeroSpell)) TypeModel.ThrowUnexpectedSubtype(typeof(HeroSpell), instance.GetType());
        }

        /// <summary>
        /// Skips every field and returns a new HeroSpell or the given one untouched.
        /// </summary>
        private static HeroSpell Read(HeroSpell instance, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                default:
                    if (instance == null) { instance = new HeroSpell(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
        }
            if (instance == null) { instance = new HeroSpell(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// MonsterSpell also writes no fields beyond passing the exact-type check.
        /// </summary>
        private static void Write(MonsterSpell instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MonsterSpell)) TypeModel.ThrowUnexpectedSubtype(typeof(MonsterSpell), instance.GetType());
        }

        /// <summary>
        /// Same pattern as HeroSpell: all fields skipped, never returns null.
        /// </summary>
        private static MonsterSpell Read(MonsterSpell instance, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                default:
                    if (instance == null) { instance = new MonsterSpell(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
        }
            if (instance == null) { instance = new MonsterSpell(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes ComboMeterData as fields 1 to 9: a repeated nested message, a single nested
        /// message, three ints, three bools and one more int, each left out when null, 0 or false.
        /// </summary>
        private static void Write(ComboMeterData instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(ComboMeterData)) TypeModel.ThrowUnexpectedSubtype(typeof(ComboMeterData), instance.GetType());
            {
                // A null Rewards collection writes nothing, and so does an empty one, so the
                // reader cannot tell them apart.
                var typedValue = instance.Rewards;
                if (typedValue != null) {
                    foreach (var item in typedValue) {
                        // Each element gets its own field-1 header with the length-delimited
                        // String wire type, giving a repeated, unpacked field.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        // StartSubItem returns a token that must be passed to the matching
                        // EndSubItem after the nested Write, so the nested message is framed
                        // correctly; the Write called is the overload for the element type.
                        var tok = ProtoBuf.ProtoWriter.StartSubItem(item, dest); Write(item, dest); ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                    }
                }
            }
            {
                var typedValue = instance.CurrentStep;
                // CurrentStep, BaseRespinCost and CurrentRespinCost are each skipped when 0.
                if (typedValue != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(typedValue, dest);
                }
            }
            {
                var typedValue = instance.BaseRespinCost;
                if (typedValue != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(typedValue, dest);
                }
            }
            {
                var typedValue = instance.CurrentRespinCost;
                if (typedValue != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(typedValue, dest);
                }
            }
            {
                var typedValue = instance.JustIncreased;
                // Bools are written only when true, as a varint, so false values produce no bytes.
                if (typedValue != default(bool)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(typedValue, dest);
                }
            }
            {
                var typedValue = instance.TryComboRespin;
                // TryComboRespin goes to field 6 by the same true-only rule.
                if (typedValue != default(bool)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(typedValue, dest);
                }
            }
            {
                var typedValue = instance.RewardToGive;
                // RewardToGive is a single nested message in field 7, framed with StartSubItem and
                // EndSubItem like each Rewards element, and omitted when null.
                if (typedValue != null) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(typedValue, dest); Write(typedValue, dest); ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            {
                var typedValue = instance.AllowComboRespin;
                // AllowComboRespin is field 8, written only when true.
                if (typedValue != default(bool)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(typedValue, dest);
                }
            }
            {
                var typedValue = instance.StepWhenRewardGiven;
                // StepWhenRewardGiven is field 9, the last one; a value of 0 is not written.
                if (typedValue != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(typedValue, dest);
                }
            }
        }
    }
