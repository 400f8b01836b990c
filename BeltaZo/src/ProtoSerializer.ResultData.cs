/*
 * Converts a set of result-data types to and from the protobuf wire format by hand, as one part of
 * a partial TypeModel. Each Write first rejects any runtime subtype, then writes the type's fields
 * in numeric order and skips scalars at their default and collections or objects that are null.
 * Child objects and list elements are written as length-delimited sub-messages through the Write
 * and Read overloads for their own types. Each Read merges a stream into the instance it is given,
 * or builds one on the first field header when given null, and skips field numbers it does not
 * know. Repeated fields append to any list already on the target, and an empty stream still yields
 * a fresh instance.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.FTUE;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.ResultData;
using BeltaZo.Domain.Entities.UserData;

public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Writes the amount spent as a fixed 8-byte double. Zero is omitted.
    /// </summary>
    private static void Write(AmountSpentResultData value, ProtoWriter writer) {
        // value must be non-null because GetType is called on it. The exact-type check makes a
        // derived instance throw rather than be written with only the fields listed here, which
        // would silently drop whatever the subtype adds.
        if (value.GetType() != typeof(AmountSpentResultData))
            ThrowUnexpectedSubtype(typeof(AmountSpentResultData), value.GetType());
        var amountSpent = value.AmountSpent;
        // -0.0 compares equal to 0.0, so it is also omitted and reads back as whatever the target
        // holds, which is +0.0 for a new instance. NaN compares unequal to 0.0 and is written.
        if (amountSpent != 0.0) {
            // Fixed64 is the wire type for a double: the header is followed by exactly eight
            // bytes, so the value round-trips without rounding.
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(amountSpent, writer);
        }
    }

    /// <summary>
    /// Merges the stream into value, or into a new instance when value is null. Callers must keep
    /// the returned reference, because in the null case it is not the argument they passed.
    /// </summary>
    private static AmountSpentResultData Read(AmountSpentResultData value, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns zero at the end of the current message or sub-message, and that
        // ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The instance is created only once a header has been seen. NoteObject registers it
            // with the reader before any field is applied to it.
            if (value == null) {
                var created = new AmountSpentResultData();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }

            if (field == 1) {
                value.AmountSpent = reader.ReadDouble();
                continue;
            }

            // An unrecognised field number is consumed and discarded, so streams that carry extra
            // fields still parse.
            reader.SkipField();
        }

        // An empty message never enters the loop, so this block makes sure the result is non-null
        // even then.
        if (value == null) {
            var created = new AmountSpentResultData();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// Writes the ban flag. False is omitted.
    /// </summary>
    private static void Write(BanUserResultData value, ProtoWriter writer) {
        if (value.GetType() != typeof(BanUserResultData))
            ThrowUnexpectedSubtype(typeof(BanUserResultData), value.GetType());
        var isBanned = value.IsBanned;
        // Only true is written, as field 1 with a one-byte varint. A false flag leaves this type's
        // message empty.
        if (isBanned) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isBanned, writer);
        }
    }

    private static BanUserResultData Read(BanUserResultData value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                var created = new BanUserResultData();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }

            if (field == 1) {
                // A stream without field 1 leaves IsBanned as it was, which is false on a new
                // instance.
                value.IsBanned = reader.ReadBoolean();
                continue;
            }

            reader.SkipField();
        }

        if (value == null) {
            var created = new BanUserResultData();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// Writes the slots version as a sub-message in field 1. A null version writes nothing.
    /// </summary>
    private static void Write(DailySlotsVersionData value, ProtoWriter writer) {
        if (value.GetType() != typeof(DailySlotsVersionData))
            ThrowUnexpectedSubtype(typeof(DailySlotsVersionData), value.GetType());
        var version = value.Version;
        // The version object is written by its own Write overload inside a length-prefixed
        // sub-message. StartSubItem and EndSubItem must bracket that call so the length prefix
        // matches the bytes written between them.
        if (version != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(version, writer);
            Write(version, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads the slots version into the one already on the instance, if any.
    /// </summary>
    private static DailySlotsVersionData Read(DailySlotsVersionData value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                var created = new DailySlotsVersionData();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }

            // Passing the current Version as the seed makes a repeated field 1 merge into the
            // object already read instead of replacing it.
            if (field == 1) {
                var token = ProtoReader.StartSubItem(reader);
                var version = Read(value.Version, reader);
                ProtoReader.EndSubItem(token, reader);
                // Only a non-null result is stored, so an existing Version stays in place when
                // nothing comes back.
                if (version != null) value.Version = version;
                continue;
            }

            reader.SkipField();
        }

        if (value == null) {
            var created = new DailySlotsVersionData();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// Writes both friend lists, one sub-message per friend: field 1 for friends, field 2 for
    /// invitable friends. A null list writes nothing.
    /// </summary>
    private static void Write(FacebookFriendsResultData value, ProtoWriter writer) {
        if (value.GetType() != typeof(FacebookFriendsResultData))
            ThrowUnexpectedSubtype(typeof(FacebookFriendsResultData), value.GetType());
        // Each friend gets its own field header and sub-message. A null list and an empty list
        // both produce no bytes, and on read either one leaves the target's list as it was.
        var friends = value.FacebookFriends;
        if (friends != null)
            foreach (var friend in friends) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(friend, writer);
                Write(friend, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        var invitableFriends = value.InvitableFriends;
        if (invitableFriends != null)
            foreach (var friend in invitableFriends) {
                // Field 2 is written only after every field-1 entry, but the reader below accepts
                // the two fields in any order.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(friend, writer);
                Write(friend, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
    }

    /// <summary>
    /// Reads both friend lists, appending to lists already on the instance.
    /// </summary>
    private static FacebookFriendsResultData Read(FacebookFriendsResultData value, ProtoReader reader) {
        // Field 1 fills FacebookFriends and field 2 fills InvitableFriends. The two may be
        // interleaved in the stream, and each branch appends to its own list.
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int fieldNumber;
            SubItemToken token;
            if (value == null) {
                var created = new FacebookFriendsResultData();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }

            if (field == 1) {
                var friends = value.FacebookFriends;
                // existing remembers the list found on the instance, so that after the loop the
                // code can tell whether a new list was made and must be stored back.
                var existing = friends;
                // A new list is made only when the instance has none.
                if (friends == null)
                    friends = new List<BeltaZo.Domain.Entities.Facebook.FacebookFriend>();
                // FieldNumber is the number of the header just read. TryReadFieldHeader below
                // consumes the next header only when it has that same number, so a run of
                // consecutive entries is read in one pass.
                fieldNumber = reader.FieldNumber;
                do {
                    token = ProtoReader.StartSubItem(reader);
                    // Each element is read with a null seed, so every entry becomes a fresh object
                    // and never merges into the previous one.
                    var friend = Read((BeltaZo.Domain.Entities.Facebook.FacebookFriend) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    friends.Add(friend);
                } while (reader.TryReadFieldHeader(fieldNumber));
                // When the instance already held a list, entries were appended to it in place and
                // no assignment is needed, so only a newly made list is stored. Example: an
                // instance holding two friends, read against a stream with three field-1 entries,
                // ends with five friends in the same list object.
                existing = ReferenceEquals(existing, friends) ? null : friends;
                if (existing != null) value.FacebookFriends = existing;
                continue;
            }

            // Field-2 entries that arrive after a field-1 entry re-enter this branch and append to
            // the list stored on the earlier pass.
            if (field == 2) {
                var invitableFriends = value.InvitableFriends;
                var existing = invitableFriends;
                if (invitableFriends == null)
                    invitableFriends = new List<BeltaZo.Domain.Entities.Facebook.FacebookFriend>();
                fieldNumber = reader.FieldNumber;
                do {
                    token = ProtoReader.StartSubItem(reader);
                    var friend = Read((BeltaZo.Domain.Entities.Facebook.FacebookFriend) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    invitableFriends.Add(friend);
                } while (reader.TryReadFieldHeader(fieldNumber));
                existing = ReferenceEquals(existing, invitableFriends) ? null : invitableFriends;
                if (existing != null) value.InvitableFriends = existing;
                continue;
            }

            reader.SkipField();
        }

        if (value == null) {
            var created = new FacebookFriendsResultData();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// Writes the chat-ban flag. False is omitted, and the Read below then leaves the target's
    /// value, which is false for a new instance.
    /// </summary>
    private static void Write(GetBannedChatResultData value, ProtoWriter writer) {
        if (value.GetType() != typeof(GetBannedChatResultData))
            ThrowUnexpectedSubtype(typeof(GetBannedChatResultData), value.GetType());
        var isChatBanned = value.IsChatBanned;
        if (isChatBanned) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isChatBanned, writer);
        }
    }

    private static GetBannedChatResultData Read(GetBannedChatResultData value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // Here each branch creates the instance itself instead of doing so once at the top of
            // the loop. The effect is the same: the first header of any number triggers creation.
            if (field == 1) {
                if (value == null) {
                    var created = new GetBannedChatResultData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                // Without field 1 the flag keeps the target's value, which is false on a new
                // instance.
                var isChatBanned = reader.ReadBoolean();
                value.IsChatBanned = isChatBanned;
                continue;
            }

            if (value == null) {
                var created = new GetBannedChatResultData();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }

            reader.SkipField();
        }

        if (value == null) {
            var created = new GetBannedChatResultData();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// Five fields are written in order 1 to 5. Each collection is written as one sub-message per
    /// element, and a null collection is skipped entirely.
    /// </summary>
    private static void Write(GetLoadingData value, ProtoWriter writer) {
        if (value.GetType() != typeof(GetLoadingData))
            ThrowUnexpectedSubtype(typeof(GetLoadingData), value.GetType());
        var loadFlows = value.FTUELoadData;
        if (loadFlows != null)
            foreach (var loadFlow in loadFlows) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(loadFlow, writer);
                Write(loadFlow, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        var lobbyGroups = value.LobbyItemGroups;
        if (lobbyGroups != null)
            foreach (var group in lobbyGroups) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(group, writer);
                Write(group, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        var featuredItems = value.FeaturedLobbyItems;
        if (featuredItems != null)
            foreach (var featured in featuredItems) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(featured, writer);
                // Featured items go through the LobbyItem overload, so their subtype handling and
                // field layout come from that writer.
                Write((LobbyItem) featured, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        var ftueGroups = value.FTUELobbyItemGroups;
        if (ftueGroups != null)
            foreach (var group in ftueGroups) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(group, writer);
                Write(group, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        var slotVersions = value.DatabaseIdToSlotVersion;
        if (slotVersions != null)
            foreach (var entry in slotVersions) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                // A key/value pair is a struct with no object identity, so the sub-item is started
                // with null instead of the entry. Each pair becomes its own sub-message, written
                // by the KeyValuePair overload.
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(entry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
    }

    private static GetLoadingData Read(GetLoadingData value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int fieldNumber;
            SubItemToken token;
            // Field numbers match the Write above: 1 load flows, 2 lobby groups, 3 featured items,
            // 4 FTUE groups, 5 slot-version map. Each list branch uses the same
            // append-and-store-back steps as the friend lists.
            if (field == 1) {
                if (value == null) {
                    var created = new GetLoadingData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                var loadFlows = value.FTUELoadData;
                var existing = loadFlows;
                if (loadFlows == null)
                    loadFlows = new List<FTUELoadFlow>();
                fieldNumber = reader.FieldNumber;
                do {
                    token = ProtoReader.StartSubItem(reader);
                    var loadFlow = Read((FTUELoadFlow) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    loadFlows.Add(loadFlow);
                } while (reader.TryReadFieldHeader(fieldNumber));
                existing = ReferenceEquals(existing, loadFlows) ? null : loadFlows;
                if (existing != null) value.FTUELoadData = existing;
                continue;
            }

            if (field == 2) {
                if (value == null) {
                    var created = new GetLoadingData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                var groups = value.LobbyItemGroups;
                var existing = groups;
                if (groups == null)
                    groups = new List<LobbyItemGroup>();
                fieldNumber = reader.FieldNumber;
                do {
                    token = ProtoReader.StartSubItem(reader);
                    var group = Read((LobbyItemGroup) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    groups.Add(group);
                } while (reader.TryReadFieldHeader(fieldNumber));
                existing = ReferenceEquals(existing, groups) ? null : groups;
                if (existing != null) value.LobbyItemGroups = existing;
                continue;
            }

            if (field == 3) {
                if (value == null) {
                    var created = new GetLoadingData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                var featuredItems = value.FeaturedLobbyItems;
                var existing = featuredItems;
                if (featuredItems == null)
                    featuredItems = new List<FeaturedLobbyItem>();
                fieldNumber = reader.FieldNumber;
                do {
                    token = ProtoReader.StartSubItem(reader);
                    // The element is read through the LobbyItem reader and cast down. If that
                    // reader returns an object that is not a FeaturedLobbyItem, the cast throws
                    // InvalidCastException.
                    var featured = (FeaturedLobbyItem) Read((LobbyItem) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    featuredItems.Add(featured);
                } while (reader.TryReadFieldHeader(fieldNumber));
                existing = ReferenceEquals(existing, featuredItems) ? null : featuredItems;
                if (existing != null) value.FeaturedLobbyItems = existing;
                continue;
            }

            if (field == 4) {
                if (value == null) {
                    var created = new GetLoadingData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                // Field 4 uses the same LobbyItemGroup reader as field 2 but fills a separate
                // list.
                var groups = value.FTUELobbyItemGroups;
                var existing = groups;
                if (groups == null)
                    groups = new List<LobbyItemGroup>();
                fieldNumber = reader.FieldNumber;
                do {
                    token = ProtoReader.StartSubItem(reader);
                    var group = Read((LobbyItemGroup) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    groups.Add(group);
                } while (reader.TryReadFieldHeader(fieldNumber));
                existing = ReferenceEquals(existing, groups) ? null : groups;
                if (existing != null) value.FTUELobbyItemGroups = existing;
                continue;
            }

            if (field == 5) {
                if (value == null) {
                    var created = new GetLoadingData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                var slotVersions = value.DatabaseIdToSlotVersion;
                var existing = slotVersions;
                if (slotVersions == null)
                    slotVersions = new Dictionary<int, int>();
                fieldNumber = reader.FieldNumber;
                do {
                    // Each entry is read into a default pair and then added through ICollection.
                    // On a Dictionary that acts like Add, which throws ArgumentException when the
                    // key is already present, whether it came from an earlier entry in the stream
                    // or from a map already on the instance.
                    var entry = new KeyValuePair<int, int>();
                    token = ProtoReader.StartSubItem(reader);
                    var readEntry = Read(entry, reader);
                    ProtoReader.EndSubItem(token, reader);
                    ((ICollection<KeyValuePair<int, int>>) slotVersions).Add(readEntry);
                } while (reader.TryReadFieldHeader(fieldNumber));
                // As with the lists, a map that was already on the instance was filled in place,
                // so only a newly made map is assigned.
                existing = ReferenceEquals(existing, slotVersions) ? null : slotVersions;
                if (existing != null) value.DatabaseIdToSlotVersion = existing;
                continue;
            }

            if (value == null) {
                var created = new GetLoadingData();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }

            reader.SkipField();
        }

        if (value == null) {
            var created = new GetLoadingData();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// A zero CardType is omitted. Fields 2 and 3 are lists written as one sub-message per score,
    /// and fields 4 and 5 are single score objects.
    /// </summary>
    private static void Write(HighScoreResultData value, ProtoWriter writer) {
        if (value.GetType() != typeof(HighScoreResultData))
            ThrowUnexpectedSubtype(typeof(HighScoreResultData), value.GetType());
        var cardType = value.CardType;
        if (cardType != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // A negative CardType is still written as a plain varint, which for a 32-bit value
            // sign-extends to ten bytes.
            ProtoWriter.WriteInt32(cardType, writer);
        }

        var globalScores = value.GlobalHighScoreData;
        if (globalScores != null)
            foreach (var score in globalScores) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(score, writer);
                Write(score, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        var friendScores = value.FriendHighScoreData;
        if (friendScores != null)
            foreach (var score in friendScores) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(score, writer);
                Write(score, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        var currentScore = value.CurrentUserScoreData;
        if (currentScore != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(currentScore, writer);
            Write(currentScore, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        var currentScoreAmongFriends = value.CurrentUserScoreDataAmongFriends;
        if (currentScoreAmongFriends != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(currentScoreAmongFriends, writer);
            Write(currentScoreAmongFriends, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    private static HighScoreResultData Read(HighScoreResultData value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int fieldNumber;
            SubItemToken token;
            if (field == 1) {
                if (value == null) {
                    var created = new HighScoreResultData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                // A missing field 1 leaves CardType unchanged, which is zero on a new instance.
                var cardType = reader.ReadInt32();
                value.CardType = cardType;
                continue;
            }

            if (field == 2) {
                if (value == null) {
                    var created = new HighScoreResultData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                var scores = value.GlobalHighScoreData;
                var existing = scores;
                if (scores == null)
                    scores = new List<HighScoreData>();
                fieldNumber = reader.FieldNumber;
                do {
                    token = ProtoReader.StartSubItem(reader);
                    var score = Read((HighScoreData) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    scores.Add(score);
                } while (reader.TryReadFieldHeader(fieldNumber));
                existing = ReferenceEquals(existing, scores) ? null : scores;
                if (existing != null) value.GlobalHighScoreData = existing;
                continue;
            }

            if (field == 3) {
                if (value == null) {
                    var created = new HighScoreResultData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                var scores = value.FriendHighScoreData;
                var existing = scores;
                if (scores == null)
                    scores = new List<HighScoreData>();
                fieldNumber = reader.FieldNumber;
                do {
                    token = ProtoReader.StartSubItem(reader);
                    var score = Read((HighScoreData) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    scores.Add(score);
                } while (reader.TryReadFieldHeader(fieldNumber));
                existing = ReferenceEquals(existing, scores) ? null : scores;
                if (existing != null) value.FriendHighScoreData = existing;
                continue;
            }

            // readScore is shared by the field-4 and field-5 branches, which differ only in which
            // property they merge into.
            HighScoreData readScore;
            if (field == 4) {
                if (value == null) {
                    var created = new HighScoreResultData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                var current = value.CurrentUserScoreData;
                token = ProtoReader.StartSubItem(reader);
                // Seeding with the current score merges a repeated field 4 into the object already
                // present, overwriting it field by field instead of swapping the object.
                readScore = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readScore != null) value.CurrentUserScoreData = readScore;
                continue;
            }

            if (field == 5) {
                if (value == null) {
                    var created = new HighScoreResultData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                var current = value.CurrentUserScoreDataAmongFriends;
                token = ProtoReader.StartSubItem(reader);
                readScore = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);
                // Field 5 follows the same merge rule for the score among friends.
                if (readScore != null) value.CurrentUserScoreDataAmongFriends = readScore;
                continue;
            }

            if (value == null) {
                var created = new HighScoreResultData();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }

            reader.SkipField();
        }

        if (value == null) {
            var created = new HighScoreResultData();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// The two strings are skipped when null, UserCode is skipped at zero, and the two flags are
    /// written only when true.
    /// </summary>
    private static void Write(LoginResultData value, ProtoWriter writer) {
        if (value.GetType() != typeof(LoginResultData))
            ThrowUnexpectedSubtype(typeof(LoginResultData), value.GetType());
        var token = value.Token;
        if (token != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // An empty token is non-null, so it is written as a zero-length string and reads back
            // as empty. An omitted token instead leaves the target's value alone.
            ProtoWriter.WriteString(token, writer);
        }

        var userId = value.UserId;
        if (userId != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(userId, writer);
        }

        var userCode = value.UserCode;
        if (userCode != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            // A negative UserCode is written as a sign-extended ten-byte varint.
            ProtoWriter.WriteInt32(userCode, writer);
        }

        var reinstall = value.Reinstall;
        if (reinstall) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(reinstall, writer);
        }

        var isNewUser = value.IsNewUser;
        if (isNewUser) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isNewUser, writer);
        }
    }

    private static LoginResultData Read(LoginResultData value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            string text;
            if (field == 1) {
                if (value == null) {
                    var created = new LoginResultData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                // Token is assigned only when ReadString returns a non-null string; otherwise the
                // existing value is kept.
                text = reader.ReadString();
                if (text != null) value.Token = text;
                continue;
            }

            if (field == 2) {
                if (value == null) {
                    var created = new LoginResultData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                text = reader.ReadString();
                if (text != null) value.UserId = text;
                continue;
            }

            int number;
            if (field == 3) {
                if (value == null) {
                    var created = new LoginResultData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                // UserCode is assigned unconditionally, so an explicit zero on the wire overwrites
                // a non-zero value already on the target.
                number = reader.ReadInt32();
                value.UserCode = number;
                continue;
            }

            bool flag;
            if (field == 4) {
                if (value == null) {
                    var created = new LoginResultData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                // The flags are assigned as read, so an explicit false in the stream clears a true
                // already on the target.
                flag = reader.ReadBoolean();
                value.Reinstall = flag;
                continue;
            }

            if (field == 5) {
                if (value == null) {
                    var created = new LoginResultData();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                flag = reader.ReadBoolean();
                value.IsNewUser = flag;
                continue;
            }

            if (value == null) {
                var created = new LoginResultData();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }

            reader.SkipField();
        }

        if (value == null) {
            var created = new LoginResultData();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// CardType is written only when it is non-zero. The two score fields here are single objects
    /// rather than the lists used by HighScoreResultData.
    /// </summary>
    private static void Write(SetHighScoreResultData value, ProtoWriter writer) {
        if (value.GetType() != typeof(SetHighScoreResultData))
            ThrowUnexpectedSubtype(typeof(SetHighScoreResultData), value.GetType());
        var cardType = value.CardType;
        if (cardType != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // CardType is cast to int for WriteInt32.
            ProtoWriter.WriteInt32((int) cardType, writer);
        }

        var globalScore = value.GlobalHighScoreData;
        // The global score is written through the HighScoreData overload inside one sub-message,
        // and a null score writes nothing.
        if (globalScore != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(globalScore, writer);
            Write(globalScore, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        var friendScore = value.FriendHighScoreData;
        // Field 3 carries the friend score the same way, after field 2.
        if (friendScore != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(friendScore, writer);
            Write(friendScore, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
}
