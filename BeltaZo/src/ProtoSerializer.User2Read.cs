/*
 * Decodes a protobuf-net stream into a User2 record, field by field, as a static Read overload on
 * the ProtoSerializer type model. A loop reads each field header and switches on its number. Each
 * case creates the User2 target if it is still null, then stores the decoded value on the matching
 * property: a scalar, string, DateTime, enum, nested object or collection. Repeated fields are
 * gathered in runs with TryReadFieldHeader and appended to any collection the target already
 * holds. Nested messages and map entries go to sibling Read overloads between StartSubItem and
 * EndSubItem calls. Unknown field numbers are skipped, and the method returns a non-null target
 * whenever it finishes, even for an empty message.
 */
using System;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Enums;
using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.ProgJackpot;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Takes the instance to fill, or null, and returns the populated instance. When a target is
    /// passed in, properties whose fields are absent from the stream keep their current values, so
    /// calling this on an existing user merges into it rather than replacing it. Field numbers
    /// start at 3 here. Numbers 1 and 2, like any number without a case, fall to the default branch
    /// and are skipped.
    /// </summary>
    static BeltaZo.Domain.Entities.UserData.User2 Read(BeltaZo.Domain.Entities.UserData.User2 user2, ProtoBuf.ProtoReader reader)
    {
        // Declared once outside the loop and written only by the field 20 case. It holds the most
        // recently validated LuckType and starts at the enum's default value.
        LuckType luckType = default(LuckType);
        int fieldNo;
        // ReadFieldHeader returns 0 when the current message or sub-item is exhausted, which ends
        // the loop. A positive return is the field number, and the reader keeps that header's wire
        // type for the typed read that follows.
        while ((fieldNo = reader.ReadFieldHeader()) > 0) {
            switch(fieldNo)
            {
                
                case 3: {// "Id"
                    // Every case repeats this lazy creation so the first field seen, whatever its
                    // number, creates the target. NoteObject registers the new instance with the
                    // reader's object tracking at once, before any nested reads run.
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Only a non-null string replaces Id. A null result leaves the existing value
                    // untouched instead of clearing it, while an empty string still overwrites.
                    string val3 = reader.ReadString();
                    if (val3 != null) {
                        user2.Id = val3;
                    }
                    break;
                }
                case 4: {// "UserCode"
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // If field 4 occurs more than once, each occurrence overwrites the previous
                    // one, so the last value in the stream wins. The same holds for every scalar,
                    // DateTime and enum case in this switch.
                    int val4 = reader.ReadInt32();
                    user2.UserCode = val4;
                    break;
                }
                case 5: {// "EffectsVolume"
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Read as a float with no range check, so any value on the wire, negative or
                    // above one, is stored unchanged. EffectsVolume and MusicVolume are
                    // independent fields.
                    float val5 = reader.ReadSingle();
                    user2.EffectsVolume = val5;
                    break;
                }
                case 6: {// "MusicVolume"
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Same float handling as field 5. The two volume properties can arrive in
                    // either order, because each case sets only its own property.
                    float val6 = reader.ReadSingle();
                    user2.MusicVolume = val6;
                    break;
                }
                case 7: {// "PlayerCredits"
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Credits and tokens use 64-bit reads, so a value such as 3,000,000,000
                    // decodes intact. An Int32 read could not hold it.
                    long val7 = reader.ReadInt64();
                    user2.PlayerCredits = val7;
                    break;
                }
                case 8: {// "Tokens"
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Tokens share the 64-bit handling of field 7. Nothing here relates the two
                    // amounts or rejects a negative number.
                    long val8 = reader.ReadInt64();
                    user2.Tokens = val8;
                    break;
                }
                // This section, like those for fields 23 and 24, has no braces, so its locals sit
                // in the switch block's own scope. Any local added to a brace-less section must
                // use a name that no other section of this switch declares, or the code will not
                // compile.
                case 9: // PlayerRank
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    int val9 = reader.ReadInt32();
                    user2.PlayerRank = val9;
                    break;
                
                // PlayerLevel is stored as read. No check ties it to PlayerRank or
                // PlayerExperience, and those fields can arrive in any order.
                case 10: { // PlayerLevel
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    int val10 = reader.ReadInt32();
                    user2.PlayerLevel = val10;
                    break;
                }
                case 11: {// PlayerExperience
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Experience is 64-bit like credits, while rank and level are 32-bit. A writer
                    // must keep these sizes consistent with the reads here.
                    long val11 = reader.ReadInt64();
                    user2.PlayerExperience = val11;
                    break;
                }
                case 12: {// MaxBetTier
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // MaxBetTier and CurrentBetTier are decoded separately with no check between
                    // them. A stream can therefore leave the current tier above the maximum, and
                    // this method stores it that way.
                    int val12 = reader.ReadInt32();
                    user2.MaxBetTier = val12;
                    break;
                }
                case 13: {// HasUsedChatSubmit
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // A boolean flag. Like every scalar, it overwrites whatever value the
                    // passed-in target already had.
                    bool val13 = reader.ReadBoolean();
                    user2.HasUsedChatSubmit = val13;
                    break;
                }
                case 14: {// CurrentBetTier
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    int val14 = reader.ReadInt32();
                    user2.CurrentBetTier = val14;
                    break;
                }
                case 15: {// PlayerLosingStreak
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // PlayerLosingStreak is a plain 32-bit count. It is stored as read, including
                    // zero or negative values.
                    int val15 = reader.ReadInt32();
                    user2.PlayerLosingStreak = val15;
                    break;
                }
                case 16: {// PromoLastShownTime
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // BclHelpers.ReadDateTime decodes protobuf-net's own DateTime encoding.
                    // Whatever writes field 16, and every other DateTime field below, must use
                    // that matching BclHelpers format.
                    DateTime val16 = BclHelpers.ReadDateTime(reader);
                    user2.PromoLastShownTime = val16;
                    break;
                }
                case 17: {// PlayerLastPlayTime
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Same DateTime decoding as field 16. Only the last occurrence of field 17 is
                    // kept.
                    DateTime val17 = BclHelpers.ReadDateTime(reader);
                    user2.PlayerLastPlayTime = val17;
                    break;
                }
                case 18: {// SessionId
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Same null guard as Id: a null read keeps the existing SessionId, and any
                    // non-null string, empty included, replaces it.
                    string val18 = reader.ReadString();
                    if (val18 != null) {
                        user2.SessionId = val18;
                    }

                    break;
                }
                case 19: {// FacebookThirdPartyId
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // This string field follows the same rule: only a non-null result is stored on
                    // FacebookThirdPartyId.
                    string val19 = reader.ReadString();
                    if (val19 != null) {
                        user2.FacebookThirdPartyId = val19;
                    }
                    break;
                }
                case 20: {// PlayerLuckEntryActive
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Only 0 through 8 are accepted. A wire value of 5 becomes LuckType 5, while 9
                    // or -1 goes to ThrowEnumException, which raises an exception and aborts the
                    // whole read. If LuckType gains members, this upper bound must be raised with
                    // it, or the new values will be rejected.
                    int luckValue = reader.ReadInt32();
                    if (luckValue >= 0 && luckValue <= 8) {
                        luckType = (LuckType)luckValue;
                    } else {
                        reader.ThrowEnumException(typeof(LuckType), luckValue);
                    }
                    // Copied from the shared local, so it is the value just validated above. After
                    // an out-of-range value the exception means this assignment is never reached.
                    var val20 = luckType;
                    user2.PlayerLuckEntryActive = val20;
                    break;
                }
                case 21: {// LuckActivatedDate
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // LuckActivatedDate uses the same BclHelpers DateTime decoding as the other
                    // timestamps.
                    DateTime val21 = BclHelpers.ReadDateTime(reader);
                    user2.LuckActivatedDate = val21;
                    break;
                }
                case 22: {// PlayerLuckLastCardCooldown
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // The last-card cooldown is stored as a DateTime. Its neighbour for field 23
                    // is decoded the same way.
                    DateTime val22 = BclHelpers.ReadDateTime(reader);
                    user2.PlayerLuckLastCardCooldown = val22;
                    break;
                }
                case 23: // PlayerLuckLosingstreakCooldown
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Brace-less like field 9, so val23 lives in the switch's shared scope.
                    DateTime val23 = BclHelpers.ReadDateTime(reader);
                    user2.PlayerLuckLosingstreakCooldown = val23;
                    break;
                
                case 24: // PlayerLuckNewPackCooldown
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Unlike the DateTime cooldowns in fields 22 and 23, field 24 is read as a
                    // string. The writer must send a length-delimited string for it, and the text
                    // is stored as received when non-null.
                    string val24 = reader.ReadString();
                    if (val24 != null) {
                        user2.PlayerLuckNewPackCooldown = val24;
                    }
                    break;
                
                case 25: {// LuckCardsPlayable
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // LuckCardsPlayable is a plain 32-bit count. It is stored without any range
                    // check.
                    int val25 = reader.ReadInt32();
                    user2.LuckCardsPlayable = val25;
                    break;
                }
                case 26: {// PlayerLuckLuckNewPackCooldown
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Field 26 is another string cooldown, separate from field 24. Each is guarded
                    // against null on its own.
                    string val26 = reader.ReadString();
                    if (val26 != null) {
                        user2.PlayerLuckLuckNewPackCooldown = val26;
                    }
                    break;
                }
                case 27: {// PlayerActiveCoinID
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // The active coin identifier is a 32-bit int. Nothing here checks that it
                    // appears as a key in PlayerCoins.
                    int val27 = reader.ReadInt32();
                    user2.PlayerActiveCoinID = val27;
                    break;
                }
                case 28: {// PlayerCoins
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Maps merge into any dictionary the target already holds, and a fresh one is
                    // created only when the property is null. When the collection is a Dictionary,
                    // adding through ICollection<KeyValuePair> calls its Add. A key already
                    // present, either from before the read or from an earlier entry, then throws
                    // ArgumentException instead of overwriting.
                    var oldVal28 = user2.PlayerCoins;
                    var newVal28 = oldVal28;
                    if (newVal28 == null) {
                        newVal28 = new Dictionary<int, int>();
                    }
                    // Remembers the field number so the do-while can keep consuming consecutive
                    // entries of this same map. TryReadFieldHeader reads the next header only if
                    // it carries this number; otherwise it leaves the header for the outer loop.
                    var tmpKeyVal28 = reader.FieldNumber;
                    do {
                        var tmpItemVal28 = default(KeyValuePair<int, int>);
                        // Each map entry is a length-prefixed sub-message. StartSubItem limits
                        // reading to that entry, and its token must be passed back to EndSubItem,
                        // which moves the reader past the entry's end. The KeyValuePair overload
                        // of Read is given a default pair, and the pair it returns is what gets
                        // added.
                        var token93 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem28 = Read(tmpItemVal28, reader);
                        ProtoReader.EndSubItem(token93, reader);
                        KeyValuePair<int, int> val28 = tmpInnerItem28;
                        ((ICollection<KeyValuePair<int, int>>)newVal28).Add(val28);
                    } while (reader.TryReadFieldHeader(tmpKeyVal28));
                    // A reference comparison that is true only when a new collection was created
                    // above, so the property is assigned in that case alone. An existing
                    // collection has already been updated in place. Example: PlayerCoins holding
                    // {1:5}, plus a stream entry 2:7, ends as {1:5, 2:7} in the same dictionary
                    // object.
                    if (!(oldVal28 == newVal28)) {
                        user2.PlayerCoins = newVal28;
                    }
                    break;
                }
                case 29: {// PlayerCoinPieces
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Same map pattern as field 28. If field 29 entries are split by other fields,
                    // the outer loop comes back here and appends to the dictionary, which is now
                    // non-null, rather than replacing it.
                    var oldVal29 = user2.PlayerCoinPieces;
                    var newVal29 = oldVal29;
                    if (newVal29 == null) {
                        newVal29 = new Dictionary<int,int>();
                    }
                    var tmpKeyVal29 = reader.FieldNumber;
                    do {
                        var tmpItemVal29 = default(KeyValuePair<int, int>);
                        var token101 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem29 = Read(tmpItemVal29, reader);
                        ProtoReader.EndSubItem(token101, reader);
                        KeyValuePair<int, int> val29 = tmpInnerItem29;
                        ((ICollection<KeyValuePair<int, int>>)newVal29).Add(val29);
                    } while (reader.TryReadFieldHeader(tmpKeyVal29));
                    if (!(oldVal29 == newVal29)) {
                        user2.PlayerCoinPieces = newVal29;
                    }
                    break;
                }
                case 30: {// PlayerCardFreePlays
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // The string-keyed form of the same merge. Keys come from each entry's
                    // sub-message, and a repeated key in a Dictionary throws rather than updating
                    // the count.
                    var oldVal30 = user2.PlayerCardFreePlays;
                    var newVal30 = oldVal30;
                    if (newVal30 == null) {
                        newVal30 = new Dictionary<string,int>();
                    }
                    var tmpKeyVal30 = reader.FieldNumber;
                    do {
                        var tmpItemVal30 = default(KeyValuePair<string, int>);
                        var token109 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem30 = Read(tmpItemVal30, reader);
                        ProtoReader.EndSubItem(token109, reader);
                        KeyValuePair<string, int> val30 = tmpInnerItem30;
                        ((ICollection<KeyValuePair<string, int>>)newVal30).Add(val30);
                    } while (reader.TryReadFieldHeader(tmpKeyVal30));
                    if (!(oldVal30 == newVal30)) {
                        user2.PlayerCardFreePlays = newVal30;
                    }
                    break;
                }
                case 31: {// PlayerCardsOnFire
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // PlayerCardsOnFire uses the same string-to-int merge as field 30, under its
                    // own field number and property.
                    var oldVal31 = user2.PlayerCardsOnFire;
                    var newVal31 = oldVal31;
                    if (newVal31 == null) {
                        newVal31 = new Dictionary<string,int>();
                    }
                    var tmpKeyVal31 = reader.FieldNumber;
                    do {
                        var tmpItemVal31 = default(KeyValuePair<string, int>);
                        var token117 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem31 = Read(tmpItemVal31, reader);
                        ProtoReader.EndSubItem(token117, reader);
                        KeyValuePair<string, int> val31 = tmpInnerItem31;
                        ((ICollection<KeyValuePair<string, int>>)newVal31).Add(val31);
                    } while (reader.TryReadFieldHeader(tmpKeyVal31));
                    if (!(oldVal31 == newVal31)) {
                        user2.PlayerCardsOnFire = newVal31;
                    }
                    break;
                }
                case 32: {// PlayerLastCollectTime
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // PlayerLastCollectTime is a single DateTime, and the last occurrence wins.
                    DateTime val32 = BclHelpers.ReadDateTime(reader);
                    user2.PlayerLastCollectTime = val32;
                    break;
                }
                case 33: {// CardGems
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // CardGems merges string-keyed int entries the same way. Entries already in
                    // the target's dictionary stay, and new keys are added beside them.
                    var oldVal33 = user2.CardGems;
                    var newVal33 = oldVal33;
                    if (newVal33 == null) {
                        newVal33 = new Dictionary<string,int>();
                    }
                    var tmpKeyVal33 = reader.FieldNumber;
                    do {
                        var tmpItemVal33 = default(KeyValuePair<string, int>);
                        var token133 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem33 = Read(tmpItemVal33, reader);
                        ProtoReader.EndSubItem(token133, reader);
                        KeyValuePair<string, int> val33 = tmpInnerItem33;
                        ((ICollection<KeyValuePair<string, int>>)newVal33).Add(val33);
                    } while (reader.TryReadFieldHeader(tmpKeyVal33));
                    if (!(oldVal33 == newVal33)) {
                        user2.CardGems = newVal33;
                    }
                    break;
                }
                case 34: {// LastTimeOpenInventory
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // LastTimeOpenInventory is another BclHelpers DateTime.
                    DateTime val34 = BclHelpers.ReadDateTime(reader);
                    user2.LastTimeOpenInventory = val34;
                    break;
                }
                case 35: {// IsConnectedToFacebook
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // IsConnectedToFacebook is a flag decoded independently of
                    // FacebookThirdPartyId. Either can be set without the other.
                    bool val35 = reader.ReadBoolean();
                    user2.IsConnectedToFacebook = val35;
                    break;
                }
                case 36: {// LastSMSInviteSent
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // The three invite timestamps in fields 36, 37 and 38 are decoded separately,
                    // each keeping only its last occurrence.
                    DateTime val36 = BclHelpers.ReadDateTime(reader);
                    user2.LastSMSInviteSent = val36;
                    break;
                }
                case 37: {// LastEmailInviteSent
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    DateTime val37 = BclHelpers.ReadDateTime(reader);
                    user2.LastEmailInviteSent = val37;
                    break;
                }
                case 38: {// LastFacebookInviteSent
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    DateTime val38 = BclHelpers.ReadDateTime(reader);
                    user2.LastFacebookInviteSent = val38;
                    break;
                }
                case 39: {// HasCompletedFacebookConnectIncentive
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // A completion flag. Like the other booleans, it is stored exactly as read and
                    // overwrites any earlier value.
                    bool val39 = reader.ReadBoolean();
                    user2.HasCompletedFacebookConnectIncentive = val39;
                    break;
                }
                case 40: {// HasLikedFanPage
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    bool val40 = reader.ReadBoolean();
                    user2.HasLikedFanPage = val40;
                    break;
                }
                case 41: {// HasPurchasedCredits
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // HasPurchasedCredits is a flag with no link to PlayerCredits or the credit
                    // amounts.
                    bool val41 = reader.ReadBoolean();
                    user2.HasPurchasedCredits = val41;
                    break;
                }
                case 42: {// UnclaimedLobbyRewards
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Lists follow the maps' rule: an existing list is appended to, and a new one
                    // is created only when the property is null.
                    var oldVal42 = user2.UnclaimedLobbyRewards;
                    var newVal42 = oldVal42;
                    if (newVal42 == null) {
                        newVal42 = new List<int>();
                    }
                    // Repeated ints may arrive unpacked, with a header per element, or packed, as
                    // one length-delimited block of varints; WireType.String marks the packed
                    // form. Example: values 3 and 9 come either as two field-42 varints, read by
                    // the do-while, or as one field-42 block holding both, read by the HasSubValue
                    // loop.
                    if (reader.WireType != WireType.String) {
                        var tmpKeyVal42 = reader.FieldNumber;
                        do {
                            int val42 = reader.ReadInt32();
                            newVal42.Add(val42);
                        } while (reader.TryReadFieldHeader(tmpKeyVal42));
                    } else {
                        var token160 = ProtoReader.StartSubItem(reader);
                        // HasSubValue returns true while bytes remain inside the packed block and
                        // sets the reader up to read each value as a varint. An empty block adds
                        // nothing, but it still creates and assigns a list when the property was
                        // null.
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                            int val42 = reader.ReadInt32();
                            newVal42.Add(val42);
                        }
                        ProtoReader.EndSubItem(token160, reader);
                    }
                    // Same reference check as the maps: the property is assigned only when the
                    // list was created during this read.
                    if (!(oldVal42 == newVal42)) {
                        user2.UnclaimedLobbyRewards = newVal42;
                    }

                    break;
                }
                case 43: {// PlayerExtraBonusCredits
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // PlayerExtraBonusCredits is a 32-bit int, unlike the 64-bit PlayerCredits.
                    // Large amounts written here must fit in an int.
                    int val43 = reader.ReadInt32();
                    user2.PlayerExtraBonusCredits = val43;
                    break;
                }
                case 44: {// PlayerPackPurchases
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Each PackPurchase element is its own sub-message, and the element reader is
                    // passed null rather than an existing element. Earlier items are never merged
                    // into; each decoded result is appended after whatever the list already held,
                    // with no null check before Add.
                    var oldVal44 = user2.PlayerPackPurchases;
                    var newVal44 = oldVal44;
                    if (newVal44 == null) {
                        newVal44 = new List<PackPurchase>();
                    }
                    var tmpKeyVal44 = reader.FieldNumber;
                    do {
                        var token167 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem44 = Read((BeltaZo.Domain.Entities.GameplayData.PackPurchase)null, reader);
                        ProtoReader.EndSubItem(token167, reader);
                        BeltaZo.Domain.Entities.GameplayData.PackPurchase val44 = tmpInnerItem44;
                        newVal44.Add(val44);
                    } while (reader.TryReadFieldHeader(tmpKeyVal44));
                    if (!(oldVal44 == newVal44)) {
                        user2.PlayerPackPurchases = newVal44;
                    }
                    break;
                }
                case 45: {// PlayerViewedPacks
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    var oldVal45 = user2.PlayerViewedPacks;
                    var newVal45 = oldVal45;
                    if (newVal45 == null) {
                        newVal45 = new List<string>();
                    }
                    var tmpKeyVal45 = reader.FieldNumber;
                    do {
                        // Strings are appended without the null guard used for single string
                        // fields, and duplicates are kept. A list holding "a" that reads "a" again
                        // ends with two entries.
                        string val45 = reader.ReadString();
                        newVal45.Add(val45);
                    } while (reader.TryReadFieldHeader(tmpKeyVal45));
                    if (!(oldVal45 == newVal45)) {
                        user2.PlayerViewedPacks = newVal45;
                    }
                    break;
                }
                case 46: {// PlayerUnopenedPacks
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // PlayerUnopenedPacks uses the same PackPurchase element reader as field 44
                    // but fills a separate list. The two lists are not checked against each other.
                    var oldVal46 = user2.PlayerUnopenedPacks;
                    var newVal46 = oldVal46;
                    if (newVal46 == null) {
                        newVal46 = new List<PackPurchase>();
                    }
                    var tmpKeyVal46 = reader.FieldNumber;
                    do {
                        var token179 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem46 = Read((BeltaZo.Domain.Entities.GameplayData.PackPurchase)null, reader);
                        ProtoReader.EndSubItem(token179, reader);
                        BeltaZo.Domain.Entities.GameplayData.PackPurchase val46 = tmpInnerItem46;
                        newVal46.Add(val46);
                    } while (reader.TryReadFieldHeader(tmpKeyVal46));
                    if (!(oldVal46 == newVal46)) {
                        user2.PlayerUnopenedPacks = newVal46;
                    }
                    break;
                }
                case 47: {// PlayerLastBoughtQuickPickCredits
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // PlayerLastBoughtQuickPickCredits keeps only its last occurrence, like every
                    // DateTime field.
                    DateTime val47 = BclHelpers.ReadDateTime(reader);
                    user2.PlayerLastBoughtQuickPickCredits = val47;
                    break;
                }
                case 48: {// CharmGroupCount
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // CharmGroupCount is an int-to-int map merged like PlayerCoins. A key repeated
                    // within the stream, or one already in the target's dictionary, throws rather
                    // than summing.
                    var oldVal48 = user2.CharmGroupCount;
                    var newVal48 = oldVal48;
                    if (newVal48 == null) {
                        newVal48 = new Dictionary<int,int>();
                    }
                    var tmpKeyVal48 = reader.FieldNumber;
                    do {
                        var tmpItemVal48 = default(KeyValuePair<int, int>);
                        var token187 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem48 = Read(tmpItemVal48, reader);
                        ProtoReader.EndSubItem(token187, reader);
                        KeyValuePair<int, int> val48 = tmpInnerItem48;
                        ((ICollection<KeyValuePair<int, int>>)newVal48).Add(val48);
                    } while (reader.TryReadFieldHeader(tmpKeyVal48));
                    if (!(oldVal48 == newVal48)) {
                        user2.CharmGroupCount = newVal48;
                    }
                    break;
                }
                case 49: {// HasGatheredFirstCharmGroup
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // HasGatheredFirstCharmGroup is a list of ints, not a flag, and accepts both
                    // packed and unpacked encodings like field 42.
                    var oldVal49 = user2.HasGatheredFirstCharmGroup;
                    var newVal49 = oldVal49;
                    if (newVal49 == null) {
                        newVal49 = new List<int>();
                    }
                    // Same packed check as field 42. A packed block and unpacked elements can both
                    // appear for field 49, and their values all end up in one list.
                    if (reader.WireType != WireType.String) {
                        var tmpKeyVal49 = reader.FieldNumber;
                        do {
                            int val49 = reader.ReadInt32();
                            newVal49.Add(val49);
                        } while (reader.TryReadFieldHeader(tmpKeyVal49));
                    } else {
                        var token201 = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                            int val49 = reader.ReadInt32();
                            newVal49.Add(val49);
                        }
                        ProtoReader.EndSubItem(token201, reader);
                    }
                    if (!(oldVal49 == newVal49)) {
                        user2.HasGatheredFirstCharmGroup = newVal49;
                    }

                    break;
                }
                case 50: {// CardCollectedBonusCredits
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // A string-to-bool map. Entries with false values are stored like true ones,
                    // so a key's presence alone does not mean the flag is set.
                    var oldVal50 = user2.CardCollectedBonusCredits;
                    var newVal50 = oldVal50;
                    if (newVal50 == null) {
                        newVal50 = new Dictionary<string,bool>();
                    }
                    var tmpKeyVal50 = reader.FieldNumber;
                    do {
                        var tmpItemVal50 = default(KeyValuePair<string, bool>);
                        var token211 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem50 = Read(tmpItemVal50, reader);
                        ProtoReader.EndSubItem(token211, reader);
                        KeyValuePair<string, bool> val50 = tmpInnerItem50;
                        ((ICollection<KeyValuePair<string, bool>>)newVal50).Add(val50);
                    } while (reader.TryReadFieldHeader(tmpKeyVal50));
                    if (!(oldVal50 == newVal50)) {
                        user2.CardCollectedBonusCredits = newVal50;
                    }
                    break;
                }
                case 51: {// PlayerCurrentVIPLevel
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // The VIP level is stored as read, with no range check.
                    int val51 = reader.ReadInt32();
                    user2.PlayerCurrentVIPLevel = val51;
                    break;
                }
                case 52: {// HiddenPopups
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // HiddenPopups and BlockedChatUsers are separate string-to-bool maps using the
                    // same entry reader. Each merges into its own existing dictionary.
                    var oldVal52 = user2.HiddenPopups;
                    var newVal52 = oldVal52;
                    if (newVal52 == null) {
                        newVal52 = new Dictionary<string,bool>();
                    }
                    var tmpKeyVal52 = reader.FieldNumber;
                    do {
                        var tmpItemVal52 = default(KeyValuePair<string, bool>);
                        var token219 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem52 = Read(tmpItemVal52, reader);
                        ProtoReader.EndSubItem(token219, reader);
                        KeyValuePair<string, bool> val52 = tmpInnerItem52;
                        ((ICollection<KeyValuePair<string, bool>>)newVal52).Add(val52);
                    } while (reader.TryReadFieldHeader(tmpKeyVal52));
                    if (!(oldVal52 == newVal52)) {
                        user2.HiddenPopups = newVal52;
                    }
                    break;
                }
                case 53: {// BlockedChatUsers
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    var oldVal53 = user2.BlockedChatUsers;
                    var newVal53 = oldVal53;
                    if (newVal53 == null) {
                        newVal53 = new Dictionary<string,bool>();
                    }
                    var tmpKeyVal53 = reader.FieldNumber;
                    do {
                        var tmpItemVal53 = default(KeyValuePair<string, bool>);
                        var token227 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem53 = Read(tmpItemVal53, reader);
                        ProtoReader.EndSubItem(token227, reader);
                        KeyValuePair<string, bool> val53 = tmpInnerItem53;
                        ((ICollection<KeyValuePair<string, bool>>)newVal53).Add(val53);
                    } while (reader.TryReadFieldHeader(tmpKeyVal53));
                    if (!(oldVal53 == newVal53)) {
                        user2.BlockedChatUsers = newVal53;
                    }
                    break;
                }
                case 54: {// MuteChatUsers
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // MuteChatUsers is a list of BlockedChatUser objects, read element by element
                    // as sub-messages. It is separate from the BlockedChatUsers map of field 53.
                    var oldVal54 = user2.MuteChatUsers;
                    var newVal54 = oldVal54;
                    if (newVal54 == null) {
                        newVal54 = new List<BlockedChatUser>();
                    }
                    var tmpKeyVal54 = reader.FieldNumber;
                    do {
                        var token234 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem54 = Read((BeltaZo.Domain.Entities.UserData.BlockedChatUser)null, reader);
                        ProtoReader.EndSubItem(token234, reader);
                        BeltaZo.Domain.Entities.UserData.BlockedChatUser val54 = tmpInnerItem54;
                        newVal54.Add(val54);
                    } while (reader.TryReadFieldHeader(tmpKeyVal54));
                    if (!(oldVal54 == newVal54)) {
                        user2.MuteChatUsers = newVal54;
                    }
                    break;
                }
                case 55: {// ScheduledPushNotifications
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Scheduled notifications are appended to any existing list, so reading into a
                    // target that already holds them keeps the old entries too.
                    var oldVal55 = user2.ScheduledPushNotifications;
                    var newVal55 = oldVal55;
                    if (newVal55 == null) {
                        newVal55 = new List<ScheduledPushNotification>();
                    }
                    var tmpKeyVal55 = reader.FieldNumber;
                    do {
                        var token241 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem55 = Read((BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification)null, reader);
                        ProtoReader.EndSubItem(token241, reader);
                        BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification val55 = tmpInnerItem55;
                        newVal55.Add(val55);
                    } while (reader.TryReadFieldHeader(tmpKeyVal55));
                    if (!(oldVal55 == newVal55)) {
                        user2.ScheduledPushNotifications = newVal55;
                    }
                    break;
                }
                case 56: {// PlayerHasGatheredFirstDailyBonus
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // PlayerHasGatheredFirstDailyBonus is a single boolean flag.
                    bool val56 = reader.ReadBoolean();
                    user2.PlayerHasGatheredFirstDailyBonus = val56;
                    break;
                }
                case 57: {// TotalCardsPlayed
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // The three play counters in fields 57, 58 and 59 are independent. Nothing
                    // requires the total to equal the sum of the scratch and slots counts.
                    int val57 = reader.ReadInt32();
                    user2.TotalCardsPlayed = val57;
                    break;
                }
                case 58: {// TotalScratchCardsPlayed
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    int val58 = reader.ReadInt32();
                    user2.TotalScratchCardsPlayed = val58;
                    break;
                }
                case 59: {// TotalSlotsCardsPlayed
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    int val59 = reader.ReadInt32();
                    user2.TotalSlotsCardsPlayed = val59;
                    break;
                }
                case 60: {// AllTimeBestHighScores
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Map values here are HighScoreData objects decoded inside each entry's
                    // sub-message by the pair overload. As with the other maps, a key that already
                    // exists in a Dictionary throws instead of replacing the score.
                    var oldVal60 = user2.AllTimeBestHighScores;
                    var newVal60 = oldVal60;
                    if (newVal60 == null) {
                        newVal60 = new Dictionary<int, HighScoreData>();
                    }
                    var tmpKeyVal60 = reader.FieldNumber;
                    do {
                        var tmpItemVal60 = default(KeyValuePair<int, HighScoreData>);
                        var token259 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem60 = Read(tmpItemVal60, reader);
                        ProtoReader.EndSubItem(token259, reader);
                        KeyValuePair<int, HighScoreData> val60 = tmpInnerItem60;
                        ((ICollection<KeyValuePair<int, HighScoreData>>)newVal60).Add(val60);
                    } while (reader.TryReadFieldHeader(tmpKeyVal60));
                    if (!(oldVal60 == newVal60)) {
                        user2.AllTimeBestHighScores = newVal60;
                    }
                    break;
                }
                case 61: {// AllTimeBestHighScoresAmongFriends
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Same shape and merge rule as field 60, stored on the friends variant of the
                    // high-score map.
                    var oldVal61 = user2.AllTimeBestHighScoresAmongFriends;
                    var newVal61 = oldVal61;
                    if (newVal61 == null) {
                        newVal61 = new Dictionary<int, HighScoreData>();
                    }
                    var tmpKeyVal61 = reader.FieldNumber;
                    do {
                        var tmpItemVal61 = default(KeyValuePair<int, HighScoreData>);
                        var token271 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem61 = Read(tmpItemVal61, reader);
                        ProtoReader.EndSubItem(token271, reader);
                        KeyValuePair<int, HighScoreData> val61 = tmpInnerItem61;
                        ((ICollection<KeyValuePair<int, HighScoreData>>)newVal61).Add(val61);
                    } while (reader.TryReadFieldHeader(tmpKeyVal61));
                    if (!(oldVal61 == newVal61)) {
                        user2.AllTimeBestHighScoresAmongFriends = newVal61;
                    }
                    break;
                }
                case 62: {// RecipeProgresses
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // RecipeProgress values arrive inside int-keyed entries. Each entry is bounded
                    // by its own StartSubItem and EndSubItem pair, so a malformed value cannot run
                    // into the next entry.
                    var oldVal62 = user2.RecipeProgresses;
                    var newVal62 = oldVal62;
                    if (newVal62 == null) {
                        newVal62 = new Dictionary<int, RecipeProgress>();
                    }
                    var tmpKeyVal62 = reader.FieldNumber;
                    do {
                        var tmpItemVal62 = default(KeyValuePair<int, RecipeProgress>);
                        var token283 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem62 = Read(tmpItemVal62, reader);
                        ProtoReader.EndSubItem(token283, reader);
                        KeyValuePair<int, RecipeProgress> val62 = tmpInnerItem62;
                        ((ICollection<KeyValuePair<int, RecipeProgress>>)newVal62).Add(val62);
                    } while (reader.TryReadFieldHeader(tmpKeyVal62));
                    if (!(oldVal62 == newVal62)) {
                        user2.RecipeProgresses = newVal62;
                    }
                    break;
                }
                case 63: {// RecipeIngredients
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // RecipeIngredients is an int-to-int map with the same duplicate-key and merge
                    // behaviour as PlayerCoins.
                    var oldVal63 = user2.RecipeIngredients;
                    var newVal63 = oldVal63;
                    if (newVal63 == null) {
                        newVal63 = new Dictionary<int,int>();
                    }
                    var tmpKeyVal63 = reader.FieldNumber;
                    do {
                        var tmpItemVal63 = default(KeyValuePair<int, int>);
                        var token293 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem63 = Read(tmpItemVal63, reader);
                        ProtoReader.EndSubItem(token293, reader);
                        KeyValuePair<int, int> val63 = tmpInnerItem63;
                        ((ICollection<KeyValuePair<int, int>>)newVal63).Add(val63);
                    } while (reader.TryReadFieldHeader(tmpKeyVal63));
                    if (!(oldVal63 == newVal63)) {
                        user2.RecipeIngredients = newVal63;
                    }
                    break;
                }
                case 64: {// UserVersion
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // UserVersion is stored like any other int. Nothing in this method branches on
                    // it, so decoding is the same whatever version the stream carries.
                    int val64 = reader.ReadInt32();
                    user2.UserVersion = val64;
                    break;
                }
                case 65: {// LastBackupDate
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // LastBackupDate is another BclHelpers DateTime.
                    DateTime val65 = BclHelpers.ReadDateTime(reader);
                    user2.LastBackupDate = val65;
                    break;
                }
                case 66: {// Gifts
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Gift elements are read from null, appended in stream order and added without
                    // a null check, the same as the other object lists.
                    var oldVal66 = user2.Gifts;
                    var newVal66 = oldVal66;
                    if (newVal66 == null) {
                        newVal66 = new List<Gift>();
                    }
                    var tmpKeyVal66 = reader.FieldNumber;
                    do {
                        var token301 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem66 = Read((BeltaZo.Domain.Entities.GameplayData.Gift)null, reader);
                        ProtoReader.EndSubItem(token301, reader);
                        BeltaZo.Domain.Entities.GameplayData.Gift val66 = tmpInnerItem66;
                        newVal66.Add(val66);
                    } while (reader.TryReadFieldHeader(tmpKeyVal66));
                    if (!(oldVal66 == newVal66)) {
                        user2.Gifts = newVal66;
                    }
                    break;
                }
                case 67: {// GiftStatus
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // A single nested object. The current GiftStatus is passed as the target, the
                    // same way this method takes user2. The result replaces the property only when
                    // it is non-null, so a null return keeps the existing value.
                    var oldVal67 = user2.GiftStatus;
                    var token309 = ProtoReader.StartSubItem(reader);
                    var tmpInnerItem67 = Read(oldVal67, reader);
                    ProtoReader.EndSubItem(token309, reader);
                    BeltaZo.Domain.Entities.UserData.UserGiftStatus val67 = tmpInnerItem67;
                    if ((object) val67 != null) {
                        user2.GiftStatus = val67;
                    }
                    break;
                }
                case 68: {// QuickSalesBought
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    var oldVal68 = user2.QuickSalesBought;
                    var newVal68 = oldVal68;
                    if (newVal68 == null) {
                        newVal68 = new List<int>();
                    }
                    if (reader.WireType != WireType.String) {
                        var tmpKeyVal68 = reader.FieldNumber;
                        do {
                            int val68 = reader.ReadInt32();
                            newVal68.Add(val68);
                        } while (reader.TryReadFieldHeader(tmpKeyVal68));
                    } else {
                        var token313 = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                            int val68 = reader.ReadInt32();
                            newVal68.Add(val68);
                        }
                        ProtoReader.EndSubItem(token313, reader);
                    }
                    if (!(oldVal68 == newVal68)) {
                        user2.QuickSalesBought = newVal68;
                    }

                    break;
                }
                case 69: {// CurrentCardType
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Unlike field 20, the int is cast to CardTypes with no range check. Any value
                    // is stored as is, including one with no named member, such as -1.
                    var val69 = (CardTypes)reader.ReadInt32();
                    user2.CurrentCardType = val69;
                    break;
                }
                case 70: {// FriendCount
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // FriendCount is stored as read. Nothing here derives it from any list in the
                    // record.
                    int val70 = reader.ReadInt32();
                    user2.FriendCount = val70;
                    break;
                }
                case 71: {// Tournament
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Tournament follows the GiftStatus pattern: the existing TournamentData is
                    // handed to the nested Read, and only a non-null result is stored.
                    var oldVal71 = user2.Tournament;
                    var token319 = ProtoReader.StartSubItem(reader);
                    var tmpInnerItem71 = Read(oldVal71, reader);
                    ProtoReader.EndSubItem(token319, reader);
                    BeltaZo.Domain.Entities.UserData.TournamentData val71 = tmpInnerItem71;
                    if ((object) val71 != null) {
                        user2.Tournament = val71;
                    }
                    break;
                }
                case 72: {// CurrentRetentionCalendarLevel
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // The retention calendar level, day and credits bonus in fields 72, 73 and 74
                    // are independent ints. No combination of them is checked.
                    int val72 = reader.ReadInt32();
                    user2.CurrentRetentionCalendarLevel = val72;
                    break;
                }
                case 73: {// CurrentRetentionCalendarDay
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    int val73 = reader.ReadInt32();
                    user2.CurrentRetentionCalendarDay = val73;
                    break;
                }
                case 74: {// RentionCalendarCreditsBonus
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    int val74 = reader.ReadInt32();
                    user2.RentionCalendarCreditsBonus = val74;
                    break;
                }
                case 75: {// UnlockedCards
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    var oldVal75 = user2.UnlockedCards;
                    var newVal75 = oldVal75;
                    if (newVal75 == null) {
                        newVal75 = new List<CardTypes>();
                    }
                    // A packed-or-unpacked list like field 42, but each int is cast to CardTypes
                    // without range validation. Unlocked cards already in the list are kept, and
                    // repeats are not removed.
                    if (reader.WireType != WireType.String) {
                        var tmpKeyVal75 = reader.FieldNumber;
                        do {
                            var val75 = (CardTypes)reader.ReadInt32();
                            newVal75.Add(val75);
                        } while (reader.TryReadFieldHeader(tmpKeyVal75));
                    } else {
                        var token325 = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                            var val75 = (CardTypes)reader.ReadInt32();
                            newVal75.Add(val75);
                        }
                        ProtoReader.EndSubItem(token325, reader);
                    }
                    if (!(oldVal75 == newVal75)) {
                        user2.UnlockedCards = newVal75;
                    }

                    break;
                }
                case 76: {// RetentionCalendarCollected
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // RetentionCalendarCollected is a DateTime, decoded separately from the
                    // calendar counters above.
                    DateTime val76 = BclHelpers.ReadDateTime(reader);
                    user2.RetentionCalendarCollected = val76;
                    break;
                }
                case 77: {// ViewedVideoAd
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // ViewedVideoAd is a flag, and VideoAdsSeen in field 79 is a separate count.
                    // Setting one does not change the other.
                    bool val77 = reader.ReadBoolean();
                    user2.ViewedVideoAd = val77;
                    break;
                }
                case 78: {// SeenParrot
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    bool val78 = reader.ReadBoolean();
                    user2.SeenParrot = val78;
                    break;
                }
                case 79: {// VideoAdsSeen
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    int val79 = reader.ReadInt32();
                    user2.VideoAdsSeen = val79;
                    break;
                }
                case 80: {// VideoAdViewTime
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // VideoAdViewTime keeps the last DateTime in the stream.
                    DateTime val80 = BclHelpers.ReadDateTime(reader);
                    user2.VideoAdViewTime = val80;
                    break;
                }
                case 81: {// RedeemedRewardTickets
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // Redeemed ticket entries are sub-messages read from null and appended.
                    // Re-reading into a populated target appends the same tickets again.
                    var oldVal81 = user2.RedeemedRewardTickets;
                    var newVal81 = oldVal81;
                    if (newVal81 == null) {
                        newVal81 = new List<RedeemedTicketEntry>();
                    }
                    var tmpKeyVal81 = reader.FieldNumber;
                    do {
                        var token333 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem81 = Read((BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry)null, reader);
                        ProtoReader.EndSubItem(token333, reader);
                        BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry val81 = tmpInnerItem81;
                        newVal81.Add(val81);
                    } while (reader.TryReadFieldHeader(tmpKeyVal81));
                    if (!(oldVal81 == newVal81)) {
                        user2.RedeemedRewardTickets = newVal81;
                    }
                    break;
                }
                case 82: {// ProgressiveJackpotStatuses
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // ProgressiveJackpotStatus elements come from the ProgJackpot namespace but
                    // are collected with the same run-and-append loop as the other object lists.
                    var oldVal82 = user2.ProgressiveJackpotStatuses;
                    var newVal82 = oldVal82;
                    if (newVal82 == null) {
                        newVal82 = new List<ProgressiveJackpotStatus>();
                    }
                    var tmpKeyVal82 = reader.FieldNumber;
                    do {
                        var token341 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem82 = Read((BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus)null, reader);
                        ProtoReader.EndSubItem(token341, reader);
                        BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus val82 = tmpInnerItem82;
                        newVal82.Add(val82);
                    } while (reader.TryReadFieldHeader(tmpKeyVal82));
                    if (!(oldVal82 == newVal82)) {
                        user2.ProgressiveJackpotStatuses = newVal82;
                    }
                    break;
                }
                case 83: {// CompletedFTUESteps
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    var oldVal83 = user2.CompletedFTUESteps;
                    var newVal83 = oldVal83;
                    if (newVal83 == null) {
                        newVal83 = new List<int>();
                    }
                    // CompletedFTUESteps accepts packed and unpacked ints like field 42. Repeated
                    // step numbers are all kept, so the list is not a set.
                    if (reader.WireType != WireType.String) {
                        var tmpKeyVal83 = reader.FieldNumber;
                        do {
                            int val83 = reader.ReadInt32();
                            newVal83.Add(val83);
                        } while (reader.TryReadFieldHeader(tmpKeyVal83));
                    } else {
                        var token349 = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                            int val83 = reader.ReadInt32();
                            newVal83.Add(val83);
                        }
                        ProtoReader.EndSubItem(token349, reader);
                    }
                    if (!(oldVal83 == newVal83)) {
                        user2.CompletedFTUESteps = newVal83;
                    }

                    break;
                }
                case 84: {// LastExtraSpinPurchaseTime
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // LastExtraSpinPurchaseTime is the last DateTime case in the switch.
                    DateTime val84 = BclHelpers.ReadDateTime(reader);
                    user2.LastExtraSpinPurchaseTime = val84;
                    break;
                }
                case 85: {// CollectionSets
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // UserCollectionSet elements are read one sub-message at a time and appended
                    // after any sets the target already had.
                    var oldVal85 = user2.CollectionSets;
                    var newVal85 = oldVal85;
                    if (newVal85 == null) {
                        newVal85 = new List<UserCollectionSet>();
                    }
                    var tmpKeyVal85 = reader.FieldNumber;
                    do {
                        var token361 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem85 = Read((BeltaZo.Domain.Entities.UserData.UserCollectionSet)null, reader);
                        ProtoReader.EndSubItem(token361, reader);
                        BeltaZo.Domain.Entities.UserData.UserCollectionSet val85 = tmpInnerItem85;
                        newVal85.Add(val85);
                    } while (reader.TryReadFieldHeader(tmpKeyVal85));
                    if (!(oldVal85 == newVal85)) {
                        user2.CollectionSets = newVal85;
                    }
                    break;
                }
                case 86: {// QuickSaleShownCounts
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    // QuickSaleShownCounts is an int-to-int map, separate from the
                    // QuickSalesBought list of field 68. A key already present in a Dictionary
                    // throws rather than incrementing the count.
                    var oldVal86 = user2.QuickSaleShownCounts;
                    var newVal86 = oldVal86;
                    if (newVal86 == null) {
                        newVal86 = new Dictionary<int,int>();
                    }
                    var tmpKeyVal86 = reader.FieldNumber;
                    do {
                        var tmpItemVal86 = default(KeyValuePair<int, int>);
                        var token369 = ProtoReader.StartSubItem(reader);
                        var tmpInnerItem86 = Read(tmpItemVal86, reader);
                        ProtoReader.EndSubItem(token369, reader);
                        KeyValuePair<int, int> val86 = tmpInnerItem86;
                        ((ICollection<KeyValuePair<int, int>>)newVal86).Add(val86);
                    } while (reader.TryReadFieldHeader(tmpKeyVal86));
                    if (!(oldVal86 == newVal86)) {
                        user2.QuickSaleShownCounts = newVal86;
                    }
                    break;
                }
                // Any field number without a case, including 1, 2 and anything above 86, creates
                // the target and is then skipped, so streams with extra fields still decode.
                // SkipField must consume the payload; without it the next ReadFieldHeader would
                // treat payload bytes as a header.
                default:
                    if ((object) user2 == null) {
                        user2 = new BeltaZo.Domain.Entities.UserData.User2();
                        ProtoReader.NoteObject((object) user2, reader);
                    }
                    reader.SkipField();
                    break;
            }
        }
        // Reached with a null target only when the stream held no fields at all. An empty message
        // then yields a new, registered User2 rather than null.
        if ((object) user2 == null) {
            user2 = new BeltaZo.Domain.Entities.UserData.User2();
            ProtoReader.NoteObject((object) user2, reader);
        }
        // Returns the caller's own object when a non-null target was passed in, now updated in
        // place; otherwise it returns the instance created during the read.
        return user2;
    }
}
