/*
 * Converts a set of request and result entities to and from protocol buffer wire format with
 * protobuf-net's ProtoWriter and ProtoReader, as part of a partial TypeModel subclass. Each entity
 * has a static Write and a static Read. Write checks that the instance is exactly the expected
 * type, then emits each member under a fixed field number and skips members that hold their
 * default value. Read merges fields from the stream into the instance it is given, or into a new
 * one. Nested messages are passed to the Read or Write overload for their own type, wrapped in
 * StartSubItem and EndSubItem. Field numbers and wire types in each Write must match the cases in
 * the matching Read, or the reader will skip or misread what the writer produced.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges a SetHighScoreResultData from the stream: field 1 is the card type, and fields 2 and
    /// 3 are nested high score messages. Fields missing from the stream leave the instance
    /// untouched. When instance is null, a new object is made at the first field, or after the loop
    /// if the message is empty, so every call that doesn't throw returns a non-null object.
    /// </summary>
    private static BeltaZo.Domain.Entities.ResultData.SetHighScoreResultData Read(BeltaZo.Domain.Entities.ResultData.SetHighScoreResultData instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // sub-item, which ends the loop. Each pass handles exactly one field.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // token and user are declared once outside the switch and shared by cases 2 and 3,
            // each of which sets them before reading them.
            ProtoBuf.SubItemToken token;
            BeltaZo.Domain.Entities.UserData.HighScoreData user;
            switch (num)
            {
                case 1:
                {
                    // NoteObject registers the new object with the reader as soon as it exists,
                    // before any of its fields are read. The same create-and-note block sits in
                    // every case, so whichever field arrives first creates the object.
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader = source;
                        instance = new BeltaZo.Domain.Entities.ResultData.SetHighScoreResultData();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // The int is cast straight to CardTypes with no range check, so a number that
                    // matches no member is still stored in CardType.
                    BeltaZo.Domain.Entities.Enums.CardTypes cardTypes = (BeltaZo.Domain.Entities.Enums.CardTypes)source.ReadInt32();
                    instance.CardType = cardTypes;
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader2 = source;
                        instance = new BeltaZo.Domain.Entities.ResultData.SetHighScoreResultData();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader2);
                    }
                    // The current GlobalHighScoreData is passed in, so the nested Read merges into
                    // it instead of replacing it. A null value lets that Read build a new one.
                    BeltaZo.Domain.Entities.UserData.HighScoreData globalHighScoreData = instance.GlobalHighScoreData;
                    // StartSubItem limits the reader to the length-prefixed sub-message, so the
                    // nested header loop stops at its end instead of consuming the outer message's
                    // remaining fields. EndSubItem must get the same token to return to the outer
                    // scope.
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    BeltaZo.Domain.Entities.UserData.HighScoreData highScoreData = Read(globalHighScoreData, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    user = highScoreData;
                    // Only a non-null result is assigned, so an existing value is kept if the
                    // nested Read gives back null.
                    if (user != null)
                    {
                        instance.GlobalHighScoreData = user;
                    }
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader3 = source;
                        instance = new BeltaZo.Domain.Entities.ResultData.SetHighScoreResultData();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader3);
                    }
                    // Same merge as field 2, applied to FriendHighScoreData.
                    BeltaZo.Domain.Entities.UserData.HighScoreData highScoreData1 = instance.FriendHighScoreData;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    BeltaZo.Domain.Entities.UserData.HighScoreData highScoreData2 = Read(highScoreData1, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    user = highScoreData2;
                    if (user != null)
                    {
                        instance.FriendHighScoreData = user;
                    }
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader4 = source;
                        instance = new BeltaZo.Domain.Entities.ResultData.SetHighScoreResultData();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader4);
                    }
                    // SkipField uses the field's wire type to step over an unknown field number,
                    // so a message carrying extra fields still reads.
                    source.SkipField();
                    break;
                }
            }
        }
        // instance is still null here only when the message had no fields at all. An empty message
        // therefore still yields a default object.
        if (instance == null)
        {
            ProtoBuf.ProtoReader reader5 = source;
            instance = new BeltaZo.Domain.Entities.ResultData.SetHighScoreResultData();
            ProtoBuf.ProtoReader.NoteObject(instance, reader5);
        }
        return instance;
    }

    /// <summary>
    /// Writes fields 1 to 4 in ascending order, each only when it is not at its default. A zero
    /// FacebookId or UserCode and a null AccessToken or User are left out, so the reader sees them
    /// as absent and keeps whatever the target already holds.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest instance, ProtoBuf.ProtoWriter dest)
    {
        // Exact type check: an instance of a subclass is rejected through ThrowUnexpectedSubtype
        // instead of being written as this type and losing its extra members. Every Write in this
        // class opens with the same check.
        if (instance.GetType() != typeof(BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest), instance.GetType());
        }
        long facebookId = instance.FacebookId;
        if (facebookId != (long)0)
        {
            // Variant is varint encoding, so the size grows with the value: an id of 1000 needs
            // two bytes after the header, and large ids need more.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(facebookId, dest);
        }
        string accessToken = instance.AccessToken;
        if (accessToken != null)
        {
            // An empty string is not null, so it is still written, as a header followed by a zero
            // length.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(accessToken, dest);
        }
        int userCode = instance.UserCode;
        if (userCode != 0)
        {
            // WriteInt32 under Variant sign-extends negative values, so a UserCode of -1 takes ten
            // bytes while 1 takes one.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(userCode, dest);
        }
        BeltaZo.Domain.Entities.UserData.User user = instance.User;
        if (user != null)
        {
            // User is a nested message. The String wire type here means length-delimited, and
            // StartSubItem and EndSubItem place the length prefix around whatever the User
            // overload of Write emits.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(user, dest);
            Write(user, dest);
            ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
        }
    }

    /// <summary>
    /// Field numbers match the Write above: 1 FacebookId, 2 AccessToken, 3 UserCode, 4 User. A
    /// scalar field that appears twice is overwritten, so the last value in the stream wins. A zero
    /// is never written, so a merge can't clear a non-zero value already on the instance.
    /// </summary>
    private static BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest Read(BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    long num1 = source.ReadInt64();
                    instance.FacebookId = num1;
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader1 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader1);
                    }
                    // Only a non-null string replaces AccessToken.
                    string str = source.ReadString();
                    if (str != null)
                    {
                        instance.AccessToken = str;
                    }
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader2 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader2);
                    }
                    int num2 = source.ReadInt32();
                    instance.UserCode = num2;
                    break;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader3 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader3);
                    }
                    // The existing User is merged into, in the same way as the high score fields
                    // above, and is replaced only by a non-null result.
                    BeltaZo.Domain.Entities.UserData.User user = instance.User;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    BeltaZo.Domain.Entities.UserData.User user1 = Read(user, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    BeltaZo.Domain.Entities.UserData.User user2 = user1;
                    if (user2 != null)
                    {
                        instance.User = user2;
                    }
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader4 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader4);
                    }
                    // Unknown fields are stepped over so that the loop can go on to the next
                    // header.
                    source.SkipField();
                    break;
                }
            }
        }
        // An empty message still returns a new, noted object.
        if (instance == null)
        {
            ProtoBuf.ProtoReader reader5 = source;
            instance = new BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, reader5);
        }
        return instance;
    }

    /// <summary>
    /// Only true is written. false is the default and produces an empty message, which reads back
    /// as an object whose IsBanned keeps its initial value.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.RequestData.BanUserRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(BeltaZo.Domain.Entities.RequestData.BanUserRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.RequestData.BanUserRequest), instance.GetType());
        }
        bool isBanned = instance.IsBanned;
        if (isBanned)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(isBanned, dest);
        }
    }

    /// <summary>
    /// Reads field 1 into IsBanned and skips any other field. If field 1 appears more than once,
    /// the last value wins.
    /// </summary>
    private static BeltaZo.Domain.Entities.RequestData.BanUserRequest Read(BeltaZo.Domain.Entities.RequestData.BanUserRequest instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.BanUserRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // ReadBoolean reads the varint that WriteBoolean produced under Variant.
                    bool flag = source.ReadBoolean();
                    instance.IsBanned = flag;
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader1 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.BanUserRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader1);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader reader2 = source;
            instance = new BeltaZo.Domain.Entities.RequestData.BanUserRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, reader2);
        }
        return instance;
    }

    /// <summary>
    /// Writes up to five fields. Field 1 is a payload of any runtime type, and fields 2 to 5 are a
    /// long, an int, a float and a type tag, each left out when it is zero.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.RequestData.EventObject instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(BeltaZo.Domain.Entities.RequestData.EventObject))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.RequestData.EventObject), instance.GetType());
        }
        object evtObject = instance.EvtObject;
        if (evtObject != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // WriteNetObject with the DynamicType option stores the runtime type of EvtObject
            // alongside its data, so the matching ReadNetObject can rebuild that type without
            // being told it in advance.
            ProtoBuf.BclHelpers.WriteNetObject(evtObject, dest, -1, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
        }
        long evtLong = instance.EvtLong;
        if (evtLong != (long)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(evtLong, dest);
        }
        int evtInt = instance.EvtInt;
        // A zero EvtInt is omitted. A negative one is written as a ten-byte sign-extended varint.
        if (evtInt != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(evtInt, dest);
        }
        float evtFloat = instance.EvtFloat;
        // This is an IEEE comparison: -0f equals 0f and is omitted, while NaN is unequal to
        // everything, including 0f, and is written.
        if (evtFloat != 0f)
        {
            // Fixed32 is the four-byte little-endian float encoding, the only wire type in this
            // file other than varint and length-delimited.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(evtFloat, dest);
        }
        BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType currentObjectType = instance.CurrentObjectType;
        // The enum goes out as a wire number chosen by member: UserId as 1, FacebookId as 2,
        // IpAddress as 3. A value equal to zero isn't written at all. A value that matches no
        // member, such as an integer cast to the enum, goes to ThrowEnumException and is not
        // written.
        if (currentObjectType != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType objectType = currentObjectType;
            if (objectType == 0)
            {
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                // The early returns end the method once the tag is written. Nothing is lost
                // because field 5 is the last field.
                return;
            }
            if (objectType == BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.UserId)
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                return;
            }
            if (objectType == BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.FacebookId)
            {
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                return;
            }
            if (objectType != BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.IpAddress)
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)currentObjectType);
                return;
            }
            ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        }
    }

    /// <summary>
    /// Reads the five EventObject fields. The local objectType starts at the enum's zero value and
    /// carries each decoded tag into CurrentObjectType.
    /// </summary>
    private static BeltaZo.Domain.Entities.RequestData.EventObject Read(BeltaZo.Domain.Entities.RequestData.EventObject instance, ProtoBuf.ProtoReader source)
    {
        BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType objectType = new BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType();
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.EventObject();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // The current EvtObject is passed as the existing value and null as the
                    // expected type, so the type comes from the data that DynamicType wrote.
                    object evtObject = ProtoBuf.BclHelpers.ReadNetObject(instance.EvtObject, source, -1, null, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
                    if (evtObject != null)
                    {
                        // Only a non-null result replaces EvtObject.
                        instance.EvtObject = evtObject;
                    }
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader1 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.EventObject();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader1);
                    }
                    long num1 = source.ReadInt64();
                    instance.EvtLong = num1;
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader2 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.EventObject();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader2);
                    }
                    int num2 = source.ReadInt32();
                    instance.EvtInt = num2;
                    break;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader3 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.EventObject();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader3);
                    }
                    // Reads the four-byte value that WriteSingle wrote under Fixed32.
                    float num3 = source.ReadSingle();
                    instance.EvtFloat = num3;
                    break;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader4 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.EventObject();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader4);
                    }
                    // This is the inverse of the mapping in Write: 0 None, 1 UserId, 2 FacebookId,
                    // 3 IpAddress. Any other number, 7 for example, goes to ThrowEnumException,
                    // which throws, so the assignment below is never reached with an unmapped
                    // value.
                    int num4 = source.ReadInt32();
                    if (num4 == 0)
                    {
                        objectType = BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.None;
                    }
                    else if (num4 == 1)
                    {
                        objectType = BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.UserId;
                    }
                    else if (num4 == 2)
                    {
                        objectType = BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.FacebookId;
                    }
                    else if (num4 == 3)
                    {
                        objectType = BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType.IpAddress;
                    }
                    else
                    {
                        source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType), num4);
                    }
                    // The assignment runs for every accepted tag, including None, so a field-5
                    // value of 0 sent by another writer resets CurrentObjectType.
                    instance.CurrentObjectType = objectType;
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader5 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.EventObject();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader5);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader reader6 = source;
            instance = new BeltaZo.Domain.Entities.RequestData.EventObject();
            ProtoBuf.ProtoReader.NoteObject(instance, reader6);
        }
        return instance;
    }

    /// <summary>
    /// Same single-bool layout as BanUserRequest: field 1, written only when true.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.RequestData.GetBannedChatRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(BeltaZo.Domain.Entities.RequestData.GetBannedChatRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.RequestData.GetBannedChatRequest), instance.GetType());
        }
        bool isBanned = instance.IsBanned;
        if (isBanned)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(isBanned, dest);
        }
    }

    /// <summary>
    /// Reads field 1 into IsBanned. Any other field number is skipped, and an empty message returns
    /// a new object.
    /// </summary>
    private static BeltaZo.Domain.Entities.RequestData.GetBannedChatRequest Read(BeltaZo.Domain.Entities.RequestData.GetBannedChatRequest instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.GetBannedChatRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    bool flag = source.ReadBoolean();
                    instance.IsBanned = flag;
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader1 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.GetBannedChatRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader1);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader reader2 = source;
            instance = new BeltaZo.Domain.Entities.RequestData.GetBannedChatRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, reader2);
        }
        return instance;
    }

    /// <summary>
    /// The request has no serialised members, so only the exact-type check runs and the output is
    /// an empty message.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.RequestData.GetDailySlotsVersionRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(BeltaZo.Domain.Entities.RequestData.GetDailySlotsVersionRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.RequestData.GetDailySlotsVersionRequest), instance.GetType());
        }
    }

    /// <summary>
    /// Every field is skipped, so any content yields either the given instance unchanged or one new
    /// object. The object is created at the first field or after the loop.
    /// </summary>
    private static BeltaZo.Domain.Entities.RequestData.GetDailySlotsVersionRequest Read(BeltaZo.Domain.Entities.RequestData.GetDailySlotsVersionRequest instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                ProtoBuf.ProtoReader reader = source;
                instance = new BeltaZo.Domain.Entities.RequestData.GetDailySlotsVersionRequest();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            source.SkipField();
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader reader1 = source;
            instance = new BeltaZo.Domain.Entities.RequestData.GetDailySlotsVersionRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, reader1);
        }
        return instance;
    }

    /// <summary>
    /// Three optional strings on fields 1 to 3, each written only when non-null. Any subset of them
    /// may be present in the output.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.RequestData.InstallTrackingRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(BeltaZo.Domain.Entities.RequestData.InstallTrackingRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.RequestData.InstallTrackingRequest), instance.GetType());
        }
        string deviceId = instance.DeviceId;
        if (deviceId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(deviceId, dest);
        }
        string deviceAdId = instance.DeviceAdId;
        if (deviceAdId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(deviceAdId, dest);
        }
        string handoffTicket = instance.HandoffTicket;
        if (handoffTicket != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(handoffTicket, dest);
        }
    }

    /// <summary>
    /// The str local is shared by all three string cases. Each case assigns only a non-null read,
    /// so a field that is absent keeps the instance's current value.
    /// </summary>
    private static BeltaZo.Domain.Entities.RequestData.InstallTrackingRequest Read(BeltaZo.Domain.Entities.RequestData.InstallTrackingRequest instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            string str;
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.InstallTrackingRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.DeviceId = str;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
                case 2:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader1 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.InstallTrackingRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader1);
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.DeviceAdId = str;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
                case 3:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader2 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.InstallTrackingRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader2);
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.HandoffTicket = str;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
                default:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader3 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.InstallTrackingRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader3);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader reader4 = source;
            instance = new BeltaZo.Domain.Entities.RequestData.InstallTrackingRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, reader4);
        }
        return instance;
    }

    /// <summary>
    /// Lists are written unpacked: each element of Platforms and Devices gets its own header. For
    /// example, Platforms of [1, 2] emits two separate field-3 entries.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.RequestData.PushMessageRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(BeltaZo.Domain.Entities.RequestData.PushMessageRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.RequestData.PushMessageRequest), instance.GetType());
        }
        string message = instance.Message;
        if (message != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(message, dest);
        }
        // A Delay of 0 is omitted. A negative delay is written as a ten-byte sign-extended varint.
        int delay = instance.Delay;
        if (delay != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(delay, dest);
        }
        List<int> platforms = instance.Platforms;
        if (platforms != null)
        {
            // An empty list writes nothing, so the reader cannot tell it apart from a null list.
            foreach (int platform in platforms)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(platform, dest);
            }
        }
        List<string> devices = instance.Devices;
        if (devices != null)
        {
            // Each device string is written as its own length-delimited field 4, in list order.
            foreach (string device in devices)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(device, dest);
            }
        }
    }

    /// <summary>
    /// Reads the message text, the delay and the two lists. Both lists accept existing content and
    /// append to it instead of replacing it.
    /// </summary>
    private static BeltaZo.Domain.Entities.RequestData.PushMessageRequest Read(BeltaZo.Domain.Entities.RequestData.PushMessageRequest instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.PushMessageRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    string str = source.ReadString();
                    if (str != null)
                    {
                        instance.Message = str;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
                case 2:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader1 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.PushMessageRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader1);
                    }
                    int num1 = source.ReadInt32();
                    instance.Delay = num1;
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader2 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.PushMessageRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader2);
                    }
                    // nums holds the list as it was before reading. If Platforms was null, a new
                    // list is built and only that new list is assigned back. An existing list is
                    // appended to in place: Platforms of [5] plus a stream of 1, 2 gives [5, 1, 2]
                    // with no reassignment.
                    List<int> platforms = instance.Platforms;
                    List<int> nums = platforms;
                    if (platforms == null)
                    {
                        platforms = new List<int>();
                    }
                    // Two encodings are accepted. In the unpacked form the first value's header is
                    // already consumed, so the do loop reads that value and keeps taking values
                    // while the next header is also field 3. A String wire type means the packed
                    // form: one length-delimited block of varints.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            // TryReadFieldHeader consumes the next header only when it matches
                            // fieldNumber, and leaves any other header for the outer loop.
                            platforms.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue reports whether bytes remain in the packed block. The loop
                        // stops once the block is used up.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            platforms.Add(source.ReadInt32());
                        }
                        // EndSubItem checks that the packed block was consumed exactly, then
                        // restores the outer message's limit.
                        ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    }
                    // Reference comparison: if this is the same list, it was filled in place and
                    // needs no assignment.
                    nums = (nums == platforms ? null : platforms);
                    if (nums != null)
                    {
                        instance.Platforms = nums;
                    }
                    break;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader3 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.PushMessageRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader3);
                    }
                    List<string> devices = instance.Devices;
                    List<string> strs = devices;
                    if (devices == null)
                    {
                        devices = new List<string>();
                    }
                    // Strings have no packed form, so only the run of consecutive field-4 headers
                    // is read here. A later, non-adjacent field 4 re-enters this case and appends
                    // again.
                    int fieldNumber1 = source.FieldNumber;
                    do
                    {
                        // Each ReadString reads one length-delimited value. A zero-length entry
                        // becomes an empty string in the list.
                        devices.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber1));
                    // As with Platforms, only a newly created list is assigned back to the
                    // instance.
                    strs = (strs == devices ? null : devices);
                    if (strs != null)
                    {
                        instance.Devices = strs;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
                default:
                {
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader reader4 = source;
                        instance = new BeltaZo.Domain.Entities.RequestData.PushMessageRequest();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader4);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader reader5 = source;
            instance = new BeltaZo.Domain.Entities.RequestData.PushMessageRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, reader5);
        }
        return instance;
    }

    /// <summary>
    /// Field 1 carries GameVersionNumber as a varint and is omitted when zero.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.RequestData.GetGameDataRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(BeltaZo.Domain.Entities.RequestData.GetGameDataRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.RequestData.GetGameDataRequest), instance.GetType());
        }
        int gameVersionNumber = instance.GameVersionNumber;
        if (gameVersionNumber != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(gameVersionNumber, dest);
        }
    }

    /// <summary>
    /// With a single field, the switch is written as an if: field 1 is read as an Int32 into
    /// GameVersionNumber, and everything else is skipped.
    /// </summary>
    private static BeltaZo.Domain.Entities.RequestData.GetGameDataRequest Read(BeltaZo.Domain.Entities.RequestData.GetGameDataRequest instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader reader = source;
                    instance = new BeltaZo.Domain.Entities.RequestData.GetGameDataRequest();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                int num1 = source.ReadInt32();
                instance.GameVersionNumber = num1;
            }
            else
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader reader1 = source;
                    instance = new BeltaZo.Domain.Entities.RequestData.GetGameDataRequest();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader1);
                }
                source.SkipField();
            }
        }
        // A message with no fields still returns a new, noted GetGameDataRequest.
        if (instance == null)
        {
            ProtoBuf.ProtoReader reader2 = source;
            instance = new BeltaZo.Domain.Entities.RequestData.GetGameDataRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, reader2);
        }
        return instance;
    }
}
