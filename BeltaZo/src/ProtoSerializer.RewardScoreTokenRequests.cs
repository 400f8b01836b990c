/*
 * Maps four request types to and from the protocol buffer wire format, with one hand-written Write
 * and Read pair per type on the shared ProtoSerializer model. Each Write emits fields in ascending
 * field-number order and leaves out any field that holds its default (zero, enum zero or null).
 * Each Read loops over field headers until the reader reports none left. It creates the target
 * instance only when it first needs one, then assigns fields as they arrive.
 * RedeemAwardTicketRequestData nests a DeepLinkData message, which goes through the separate
 * DeepLinkData overloads of Write and Read inside a sub-item.
 */
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.DeepLinks;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.RequestData;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes RewardType, RewardAmount and RewardItemId as varint fields 1, 2 and 3, and skips any
    /// field that is zero.
    /// </summary>
    private static void Write(GiveRewardRequest value, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted: for a derived instance this hands off to
        // ThrowUnexpectedSubtype instead of quietly writing only the base fields.
        if (value.GetType() != typeof (GiveRewardRequest))
            ThrowUnexpectedSubtype(typeof (GiveRewardRequest), value.GetType());
        RewardType rewardType = value.RewardType;
        // A zero value is not written, so a reader sees the field as absent and leaves the
        // property at its default.
        if (rewardType != 0)
        {
            // For example, RewardAmount 5 goes out as header byte 0x10 (field 2 shifted left by 3,
            // wire type 0) followed by 0x05.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int) rewardType, writer);
        }
        int rewardAmount = value.RewardAmount;
        if (rewardAmount != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rewardAmount, writer);
        }
        int rewardItemId = value.RewardItemId;
        // The last field returns early on zero rather than nesting an if; the effect is the same
        // as the two blocks above.
        if (rewardItemId == 0)
            return;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(rewardItemId, writer);
    }

    /// <summary>
    /// Merges into value when a caller passes an existing instance, so fields absent from the
    /// stream keep their current values.
    /// </summary>
    private static GiveRewardRequest Read(GiveRewardRequest value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields are handled in whatever order they appear. A field number that repeats overwrites
        // the earlier value, so the last one read wins.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        // An unknown field number still forces the instance to exist and is then
                        // skipped, so data from newer writers does not stop the read.
                        if (value == null)
                            ProtoBuf.ProtoReader.NoteObject((object) (value = new GiveRewardRequest()), reader);
                        reader.SkipField();
                    }
                    else
                    {
                        if (value == null)
                            ProtoBuf.ProtoReader.NoteObject((object) (value = new GiveRewardRequest()), reader);
                        int rewardItemId = reader.ReadInt32();
                        value.RewardItemId = rewardItemId;
                    }
                }
                else
                {
                    if (value == null)
                        ProtoBuf.ProtoReader.NoteObject((object) (value = new GiveRewardRequest()), reader);
                    int rewardAmount = reader.ReadInt32();
                    value.RewardAmount = rewardAmount;
                }
            }
            else
            {
                if (value == null)
                    ProtoBuf.ProtoReader.NoteObject((object) (value = new GiveRewardRequest()), reader);
                // The integer is cast without a range check, so a number with no named RewardType
                // member is still stored.
                RewardType rewardType = (RewardType) reader.ReadInt32();
                value.RewardType = rewardType;
            }
        }
        // An empty message still yields a new, registered instance rather than null.
        if (value == null)
            ProtoBuf.ProtoReader.NoteObject((object) (value = new GiveRewardRequest()), reader);
        return value;
    }

    /// <summary>
    /// Writes FacebookId and Score as 64-bit varints (fields 1 and 3), CardType as an int32 enum
    /// (field 2) and SlotId as field 4, omitting any field that is zero.
    /// </summary>
    private static void Write(HighScoreRequestData value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof (HighScoreRequestData))
            ThrowUnexpectedSubtype(typeof (HighScoreRequestData), value.GetType());
        long facebookId = value.FacebookId;
        if (facebookId != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(facebookId, writer);
        }
        CardTypes cardType = value.CardType;
        if (cardType != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int) cardType, writer);
        }
        long score = value.Score;
        if (score != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(score, writer);
        }
        int slotId = value.SlotId;
        if (slotId == 0)
            return;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(slotId, writer);
    }

    /// <summary>
    /// The read widths here must match Write: fields 1 and 3 are read as Int64, and fields 2 and 4
    /// as Int32.
    /// </summary>
    private static HighScoreRequestData Read(HighScoreRequestData value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        if (fieldNumber != 4)
                        {
                            if (value == null)
                                ProtoBuf.ProtoReader.NoteObject((object) (value = new HighScoreRequestData()), reader);
                            reader.SkipField();
                        }
                        else
                        {
                            if (value == null)
                                ProtoBuf.ProtoReader.NoteObject((object) (value = new HighScoreRequestData()), reader);
                            int slotId = reader.ReadInt32();
                            value.SlotId = slotId;
                        }
                    }
                    else
                    {
                        if (value == null)
                            ProtoBuf.ProtoReader.NoteObject((object) (value = new HighScoreRequestData()), reader);
                        long score = reader.ReadInt64();
                        value.Score = score;
                    }
                }
                else
                {
                    if (value == null)
                        ProtoBuf.ProtoReader.NoteObject((object) (value = new HighScoreRequestData()), reader);
                    CardTypes cardType = (CardTypes) reader.ReadInt32();
                    value.CardType = cardType;
                }
            }
            else
            {
                if (value == null)
                    ProtoBuf.ProtoReader.NoteObject((object) (value = new HighScoreRequestData()), reader);
                long facebookId = reader.ReadInt64();
                value.FacebookId = facebookId;
            }
        }
        if (value == null)
            ProtoBuf.ProtoReader.NoteObject((object) (value = new HighScoreRequestData()), reader);
        return value;
    }

    /// <summary>
    /// Writes DeepLinkData as length-delimited field 1 holding a nested message, and UserId as
    /// string field 2.
    /// </summary>
    private static void Write(RedeemAwardTicketRequestData value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof (RedeemAwardTicketRequestData))
            ThrowUnexpectedSubtype(typeof (RedeemAwardTicketRequestData), value.GetType());
        DeepLinkData deepLinkData = value.DeepLinkData;
        if (deepLinkData != null)
        {
            // Wire type String here means length-delimited, giving a header byte of 0x0A for field
            // 1.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem must stay paired around the nested Write so the nested
            // bytes get their length prefix.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) deepLinkData, writer);
            Write(deepLinkData, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        string userId = value.UserId;
        // Only null is omitted; a non-null string, even one with no characters, is written as
        // field 2.
        if (userId == null)
            return;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(userId, writer);
    }

    /// <summary>
    /// Reads field 1 as a nested DeepLinkData sub-item and field 2 as UserId; any other field is
    /// skipped.
    /// </summary>
    private static RedeemAwardTicketRequestData Read(RedeemAwardTicketRequestData value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (value == null)
                        ProtoBuf.ProtoReader.NoteObject((object) (value = new RedeemAwardTicketRequestData()), reader);
                    reader.SkipField();
                }
                else
                {
                    if (value == null)
                        ProtoBuf.ProtoReader.NoteObject((object) (value = new RedeemAwardTicketRequestData()), reader);
                    string str = reader.ReadString();
                    // A null result from ReadString leaves any existing UserId in place.
                    if (str != null)
                        value.UserId = str;
                }
            }
            else
            {
                if (value == null)
                    ProtoBuf.ProtoReader.NoteObject((object) (value = new RedeemAwardTicketRequestData()), reader);
                // The current DeepLinkData is passed into the nested Read, so the sub-message
                // merges into it instead of replacing it field by field.
                DeepLinkData existingDeepLinkData = value.DeepLinkData;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                DeepLinkData readDeepLinkData = Read(existingDeepLinkData, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                DeepLinkData deepLinkData = readDeepLinkData;
                // The property is assigned only when the nested Read returns an instance, so a
                // null result cannot clear an existing value.
                if (deepLinkData != null)
                    value.DeepLinkData = deepLinkData;
            }
        }
        if (value == null)
            ProtoBuf.ProtoReader.NoteObject((object) (value = new RedeemAwardTicketRequestData()), reader);
        return value;
    }

    /// <summary>
    /// Has a single field: a non-null PushwooshToken is written as string field 1, and a null one
    /// produces an empty message.
    /// </summary>
    private static void Write(SavePushwooshTokenRequest value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof (SavePushwooshTokenRequest))
            ThrowUnexpectedSubtype(typeof (SavePushwooshTokenRequest), value.GetType());
        string pushwooshToken = value.PushwooshToken;
        if (pushwooshToken == null)
            return;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(pushwooshToken, writer);
    }

    /// <summary>
    /// Any field other than 1 is skipped. When the stream has no field 1, an instance passed in
    /// keeps its token, and a new instance keeps its default.
    /// </summary>
    private static SavePushwooshTokenRequest Read(SavePushwooshTokenRequest value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (value == null)
                    ProtoBuf.ProtoReader.NoteObject((object) (value = new SavePushwooshTokenRequest()), reader);
                reader.SkipField();
            }
            else
            {
                if (value == null)
                    ProtoBuf.ProtoReader.NoteObject((object) (value = new SavePushwooshTokenRequest()), reader);
                string str = reader.ReadString();
                if (str != null)
                    value.PushwooshToken = str;
            }
        }
        // As in the other readers, a message with no fields still returns a new, registered
        // instance.
        if (value == null)
            ProtoBuf.ProtoReader.NoteObject((object) (value = new SavePushwooshTokenRequest()), reader);
        return value;
    }
}
