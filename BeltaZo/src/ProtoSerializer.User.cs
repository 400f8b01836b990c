/*
 * Converts a User entity to and from the protocol buffers wire format through protobuf-net's
 * ProtoWriter and ProtoReader, with one field number per member. Write emits each number, bool and
 * enum only when it differs from its type's default, and each string and nested object only when
 * it is non-null. It emits every DateTime with no check, and each list element or dictionary entry
 * as its own occurrence of a repeated field. Read loops over incoming field headers, dispatches on
 * the number and merges into a given User or a new one. Unknown numbers are skipped. Both methods
 * must agree on every field number and wire type, and both call Write and Read overloads of this
 * partial class for nested types and dictionary pairs.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;
    public sealed partial class ProtoSerializer : TypeModel
    {
        #pragma warning disable CS0169, CS0649, CS1570, CS1584, CS1591, CS8999
        /// <summary>
        /// Serializes obj member by member onto dest in ascending field-number order, from 3 up to
        /// 130. It adds no enclosing header or length of its own, so the caller decides where this
        /// User's message begins and ends. A null obj fails at the GetType call before anything is
        /// written.
        /// </summary>
        private static void Write(global::BeltaZo.Domain.Entities.UserData.User obj, ProtoBuf.ProtoWriter dest)
        {
            // Only an exact User instance is accepted. An object of a class derived from User goes
            // to ThrowUnexpectedSubtype instead of being written as a plain User, since this
            // method knows only User's own members. The casts to object make both sides plain
            // reference comparisons of the Type objects.
            if((object)obj.GetType() != (object)typeof(global::BeltaZo.Domain.Entities.UserData.User)) TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.UserData.User), obj.GetType());
            {
                // Strings are read into a local once, so the property getter runs a single time
                // for both the null test and the write.
                string tmp = obj.Id;
                // Only null is tested. An empty Id still goes out as a zero-length value, which
                // Read turns back into an empty string rather than leaving the target's Id
                // unchanged.
                if (tmp != null)
                {
                    // The header for field 3 is a single byte because field numbers up to 15 fit
                    // in one varint byte with the wire type. An Id of "ab" therefore costs one
                    // header byte, one length byte and two UTF-8 data bytes.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                // Numeric members follow one pattern: a value equal to zero is not written at all.
                // For example, UserCode 0 produces no bytes, while UserCode 5 produces the field-4
                // header and then the varint 5. Because zero never reaches the wire, a merging
                // Read cannot use this message to reset a non-zero value to zero.
                global::System.Int32 tmp = obj.UserCode;
                if(tmp != default(global::System.Int32))
                {
                    // The header has to say WireType.Variant because WriteInt32 produces a varint,
                    // and Read's case 4 reads it back with ReadInt32.
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                    // Plain varint encoding is used, not zigzag. Values 1 through 127 take one
                    // byte, but a negative value such as -1 is sign-extended and takes the full
                    // ten-byte varint width.
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // Floats go out as four fixed bytes under field 5. The != test treats -0.0f as
                // equal to zero, so negative zero is dropped. NaN compares unequal to everything,
                // so it is written.
                global::System.Single tmp = obj.EffectsVolume;
                if(tmp != default(global::System.Single))
                {
                    // Fixed32 must match WriteSingle's four-byte encoding; Read's case 5 uses
                    // ReadSingle for the same layout.
                    ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp, dest);
                }
            }
            {
                // MusicVolume takes the same Fixed32 path under field 6. A volume of 0.5f costs
                // five bytes: one header byte and four value bytes.
                global::System.Single tmp = obj.MusicVolume;
                if(tmp != default(global::System.Single))
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp, dest);
                }
            }
            {
                // PlayerCredits is 64-bit, so field 7 carries an Int64 varint and values beyond
                // Int32 range survive the round trip. Read's case 7 uses ReadInt64 to match.
                global::System.Int64 tmp = obj.PlayerCredits;
                if(tmp != default(global::System.Int64))
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                    ProtoWriter.WriteInt64(tmp, dest);
                }
            }
            {
                // Tokens is also Int64 and follows the same rule under field 8: zero is skipped
                // and any other value is written as a varint.
                global::System.Int64 tmp = obj.Tokens;
                if(tmp != default(global::System.Int64))
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                    ProtoWriter.WriteInt64(tmp, dest);
                }
            }
            {
                // PlayerRank, and the Int32 members that follow, reuse the zero-skip pattern with
                // only the field number changing. Each number here must match the Read case that
                // assigns the same property.
                global::System.Int32 tmp = obj.PlayerRank;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // PlayerLevel uses field 10. From field 16 on, headers take two bytes instead of
                // one, because the field number shifted left by three no longer fits in seven
                // bits.
                global::System.Int32 tmp = obj.PlayerLevel;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // PlayerExperience is Int64 under field 11. A value of 300 needs two varint bytes
                // after the one-byte header, because 300 exceeds the 127 that a single varint byte
                // can hold.
                global::System.Int64 tmp = obj.PlayerExperience;
                if(tmp != default(global::System.Int64))
                {
                    ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                    ProtoWriter.WriteInt64(tmp, dest);
                }
            }
            {
                // MaxBetTier under field 12 is skipped at zero, so a merging Read keeps the
                // target's current tier when this member is zero here.
                global::System.Int32 tmp = obj.MaxBetTier;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // Booleans are written only when true, as a one-byte varint 1. A stored true on
                // the reading side therefore cannot be reset to false by a message from this
                // method.
                global::System.Boolean tmp = obj.HasUsedChatSubmit;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                // CurrentBetTier goes under field 14, two numbers after MaxBetTier, with the bool
                // field 13 in between. Only the number ties each value to its property, not its
                // position in the stream.
                global::System.Int32 tmp = obj.CurrentBetTier;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // PlayerLosingStreak under field 15 is the last member whose header still fits in
                // one byte.
                global::System.Int32 tmp = obj.PlayerLosingStreak;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // DateTime members skip the default test. PromoLastShownTime is written even at
                // DateTime.MinValue, so field 16 appears in every message from this method. The
                // header says WireType.String because BclHelpers.WriteDateTime encodes the value
                // as a nested length-delimited message.
                global::System.DateTime tmp = obj.PromoLastShownTime;
                {
                    ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
                    // WriteDateTime takes over after the header and opens and closes the nested
                    // block itself, so no StartSubItem or EndSubItem pair appears around it,
                    // unlike the object members further down.
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // PlayerLastPlayTime is written unconditionally under field 17. Every Read of this
                // output overwrites the target's value, even when the source User still held the
                // default.
                global::System.DateTime tmp = obj.PlayerLastPlayTime;
                {
                    ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // SessionId under field 18 follows the string rule: left out when null, written
                // when empty or filled.
                string tmp = obj.SessionId;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                // FacebookThirdPartyId under field 19 uses the same null test. When it is absent,
                // a merging Read keeps the target's current value.
                string tmp = obj.FacebookThirdPartyId;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                // LuckType is mapped member by member to fixed wire numbers 0 through 8 instead of
                // being cast. The stored numbers stay the same even if the enum's underlying
                // values change, as long as this switch and the one in Read keep the same pairs.
                global::BeltaZo.Domain.Entities.Enums.LuckType tmp = obj.PlayerLuckEntryActive;
                // The default test compares against the enum's own zero value, whichever member
                // that is, not against wire number 0. Which member is left out therefore depends
                // on the enum declaration, not on the numbering in this switch.
                if(tmp != default(global::BeltaZo.Domain.Entities.Enums.LuckType))
                {
                    // The header is written before the switch, so any value that ends in
                    // ThrowEnumException leaves a field-20 header already in dest.
                    ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
                    switch (tmp) {
                        // NewUser is wire number 0. Read's case 0 maps it back to NewUser. When
                        // NewUser is not the enum default, it is still written explicitly as field
                        // 20 with value 0.
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.NewUser: ProtoWriter.WriteInt32(0, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.LastCard: ProtoWriter.WriteInt32(1, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.LosingStreakXCards: ProtoWriter.WriteInt32(2, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.NewPackPurchase: ProtoWriter.WriteInt32(3, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.DaysIdle: ProtoWriter.WriteInt32(4, dest); break;
                        // LuckyCoin1 and LuckyCoin2 get consecutive numbers 5 and 6. Read maps 5
                        // and 6 back to these two members in the same order.
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.LuckyCoin1: ProtoWriter.WriteInt32(5, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.LuckyCoin2: ProtoWriter.WriteInt32(6, dest); break;
                        // Unknown is an ordinary member here with wire number 7. It is written and
                        // read back like the others, with no special treatment.
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.Unknown: ProtoWriter.WriteInt32(7, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.Luck1X: ProtoWriter.WriteInt32(8, dest); break;
                        // This branch handles any LuckType value outside the nine listed members,
                        // such as an integer cast straight into the enum. The exception leaves
                        // dest holding a partial message.
                        default: ProtoWriter.ThrowEnumException(dest, tmp); break;
                    }
                }
            }
            {
                // LuckActivatedDate is written under field 21 with no default check, like every
                // DateTime member here.
                global::System.DateTime tmp = obj.LuckActivatedDate;
                {
                    ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // The last-card and losing-streak cooldowns under fields 22 and 23 are DateTime
                // values, so both are always present in the output.
                global::System.DateTime tmp = obj.PlayerLuckLastCardCooldown;
                {
                    ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                global::System.DateTime tmp = obj.PlayerLuckLosingstreakCooldown;
                {
                    ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // Unlike the two cooldowns above, this cooldown is a string, so it follows the
                // null rule and is omitted when null.
                string tmp = obj.PlayerLuckNewPackCooldown;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                // LuckCardsPlayable under field 25 is skipped when zero, so a reader merging into
                // an existing User keeps its old count in that case.
                global::System.Int32 tmp = obj.LuckCardsPlayable;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // PlayerLuckLuckNewPackCooldown is a separate string member from field 24 and has
                // its own field number, 26. Read assigns each to its own property.
                string tmp = obj.PlayerLuckLuckNewPackCooldown;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(26, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                // PlayerActiveCoinID under field 27 is zero-skipped like the other Int32 members.
                global::System.Int32 tmp = obj.PlayerActiveCoinID;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // Each dictionary entry becomes its own occurrence of field 28, holding one nested
                // block. An empty dictionary writes nothing, exactly like a null one, so Read
                // cannot tell the two apart. Entries go out in the dictionary's enumeration order.
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.PlayerCoins;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(28, WireType.String, dest);
                    // StartSubItem gets null because each entry is a KeyValuePair struct with no
                    // object to pass. The returned token has to go back to EndSubItem so the
                    // writer can complete this entry's length-delimited block.
                    var token = ProtoWriter.StartSubItem(null, dest);
                    // The KeyValuePair<int, int> overload of Write is chosen from tmpItem's static
                    // type and fills the block just opened.
                    Write(tmpItem, dest);
                    // EndSubItem closes the entry's block using the token. Every StartSubItem in
                    // this method is paired with exactly one EndSubItem in the same loop iteration
                    // or block.
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // PlayerCoinPieces has the same key and value types as PlayerCoins, but field 29
                // keeps the two dictionaries apart on the wire.
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.PlayerCoinPieces;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(29, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // PlayerCardFreePlays has string keys, so the KeyValuePair<string, int> overload
                // of Write is selected for each field-30 entry.
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> tmp = obj.PlayerCardFreePlays;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // PlayerCardsOnFire shares the string-to-int shape with field 30 and is written
                // entry by entry under field 31.
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> tmp = obj.PlayerCardsOnFire;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(31, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // PlayerLastCollectTime under field 32 is emitted unconditionally, like the other
                // DateTime members.
                global::System.DateTime tmp = obj.PlayerLastCollectTime;
                {
                    ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // CardGems holds Int64 values, so its entries go through the KeyValuePair<string,
                // long> overload under field 33.
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int64> tmp = obj.CardGems;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(33, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // LastTimeOpenInventory is written under field 34 whether or not it holds the
                // default DateTime.
                global::System.DateTime tmp = obj.LastTimeOpenInventory;
                {
                    ProtoWriter.WriteFieldHeader(34, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // IsConnectedToFacebook appears under field 35 only when true.
                global::System.Boolean tmp = obj.IsConnectedToFacebook;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(35, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                // The three invite timestamps under fields 36, 37 and 38 are each written with no
                // default check, so all three appear in every message.
                global::System.DateTime tmp = obj.LastSMSInviteSent;
                {
                    ProtoWriter.WriteFieldHeader(36, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                global::System.DateTime tmp = obj.LastEmailInviteSent;
                {
                    ProtoWriter.WriteFieldHeader(37, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                global::System.DateTime tmp = obj.LastFacebookInviteSent;
                {
                    ProtoWriter.WriteFieldHeader(38, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // HasCompletedFacebookConnectIncentive, HasLikedFanPage and HasPurchasedCredits
                // under fields 39 to 41 are each written only when true.
                global::System.Boolean tmp = obj.HasCompletedFacebookConnectIncentive;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(39, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                global::System.Boolean tmp = obj.HasLikedFanPage;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(40, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                global::System.Boolean tmp = obj.HasPurchasedCredits;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(41, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                // List<int> elements are written unpacked: one field-42 header per element, with
                // no length block around them. A list [3, 7] yields two field-42 varints, 3 and 7.
                // Elements equal to zero are still written, because the zero test applies only to
                // single members.
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.UnclaimedLobbyRewards;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(42, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
                // PlayerExtraBonusCredits is Int32, unlike the 64-bit PlayerCredits, so field 43
                // goes through WriteInt32.
                global::System.Int32 tmp = obj.PlayerExtraBonusCredits;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(43, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // Each PackPurchase is written as its own field-44 block, filled by the
                // PackPurchase overload of Write. A null list writes nothing, and an empty list
                // also writes nothing.
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.PackPurchase> tmp = obj.PlayerPackPurchases;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(44, WireType.String, dest);
                    // Here the element itself is passed to StartSubItem, unlike the null passed
                    // for dictionary pairs, because each element is a class instance rather than a
                    // struct.
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // Each string element gets its own field-45 header and length prefix, so a list of
                // three strings yields three separate field-45 values in list order.
                global::System.Collections.Generic.List<global::System.String> tmp = obj.PlayerViewedPacks;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(45, WireType.String, dest);
                    ProtoWriter.WriteString(tmpItem, dest);
                }}
            }
            {
                // PlayerUnopenedPacks uses the same PackPurchase type as field 44 but field 46, so
                // the two lists stay distinct when read back.
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.PackPurchase> tmp = obj.PlayerUnopenedPacks;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(46, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // PlayerLastBoughtQuickPickCredits under field 47 is always written.
                global::System.DateTime tmp = obj.PlayerLastBoughtQuickPickCredits;
                {
                    ProtoWriter.WriteFieldHeader(47, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // CharmGroupCount uses the int-to-int pair overload, with one field-48 block per
                // entry.
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.CharmGroupCount;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(48, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // HasGatheredFirstCharmGroup is a List<int> and follows the unpacked rule under
                // field 49, one varint per element.
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.HasGatheredFirstCharmGroup;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(49, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
                // Every entry is written, including entries whose bool value is false, since the
                // false-skip rule applies only to single bool members and not to dictionary
                // entries.
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean> tmp = obj.CardCollectedBonusCredits;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(50, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Int32 tmp = obj.PlayerCurrentVIPLevel;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // HiddenPopups has the same string-to-bool shape as field 50 and is written per
                // entry under field 52.
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean> tmp = obj.HiddenPopups;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(52, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // BlockedChatUsers is a string-to-bool dictionary under field 53. It is separate
                // from MuteChatUsers just below, which is a list of BlockedChatUser objects.
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean> tmp = obj.BlockedChatUsers;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(53, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // MuteChatUsers writes each BlockedChatUser object as its own field-54 block,
                // passing the element to StartSubItem.
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.UserData.BlockedChatUser> tmp = obj.MuteChatUsers;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(54, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // ScheduledPushNotifications follows the object-list pattern under field 55, one
                // nested block per notification in list order.
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification> tmp = obj.ScheduledPushNotifications;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(55, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // PlayerHasGatheredFirstDailyBonus appears under field 56 only when true.
                global::System.Boolean tmp = obj.PlayerHasGatheredFirstDailyBonus;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(56, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                // The three play counters under fields 57, 58 and 59 are each zero-skipped Int32
                // values.
                global::System.Int32 tmp = obj.TotalCardsPlayed;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(57, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.TotalScratchCardsPlayed;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(58, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.TotalSlotsCardsPlayed;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(59, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // The values are HighScoreData objects, so each field-60 block holds both the int
                // key and a nested HighScoreData, written by the KeyValuePair<int, HighScoreData>
                // overload.
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData> tmp = obj.AllTimeBestHighScores;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(60, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // AllTimeBestHighScoresAmongFriends has the same shape as field 60 and is written
                // under field 61.
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData> tmp = obj.AllTimeBestHighScoresAmongFriends;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(61, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // RecipeProgresses maps int keys to RecipeProgress objects, one field-62 block per
                // entry.
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress> tmp = obj.RecipeProgresses;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(62, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // RecipeIngredients is int to int under field 63, the same shape as PlayerCoins.
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.RecipeIngredients;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(63, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // UserVersion is an ordinary zero-skipped Int32 under field 64. Nothing in this
                // method changes its behaviour based on its value.
                global::System.Int32 tmp = obj.UserVersion;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(64, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // LastBackupDate under field 65 is always emitted.
                global::System.DateTime tmp = obj.LastBackupDate;
                {
                    ProtoWriter.WriteFieldHeader(65, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // Each Gift in the list gets its own field-66 block. Read appends these to any
                // gifts the target already holds.
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.Gift> tmp = obj.Gifts;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(66, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // A single nested object is written only when present. Read's case 67 passes the
                // target's current GiftStatus into the nested Read, so the incoming data updates
                // that instance instead of replacing it.
                global::BeltaZo.Domain.Entities.UserData.UserGiftStatus tmp = obj.GiftStatus;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(67, WireType.String, dest);
                    // StartSubItem receives the GiftStatus instance and returns a token. The Write
                    // overload for UserGiftStatus fills the block before EndSubItem closes it.
                    var token = ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                // QuickSalesBought is written unpacked under field 68, one varint per element.
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.QuickSalesBought;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(68, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
                // CardTypes, unlike LuckType, is written as its underlying integer via a plain
                // cast to int, with no mapping and no range check. Changing the enum's numeric
                // values therefore changes how stored data is read back.
                global::BeltaZo.Domain.Entities.Enums.CardTypes tmp = obj.CurrentCardType;
                if(tmp != default(global::BeltaZo.Domain.Entities.Enums.CardTypes))
                {
                    ProtoWriter.WriteFieldHeader(69, WireType.Variant, dest);
                    ProtoWriter.WriteInt32((int)tmp, dest);
                }
            }
            {
                // FriendCount under field 70 is zero-skipped.
                global::System.Int32 tmp = obj.FriendCount;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(70, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // Tournament is written as one nested block under field 71 only when it is not
                // null. Otherwise the field is absent and a merging Read keeps the target's
                // Tournament.
                global::BeltaZo.Domain.Entities.UserData.TournamentData tmp = obj.Tournament;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(71, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                // The retention calendar level, day and credits bonus under fields 72 to 74 each
                // use the zero-skip Int32 pattern.
                global::System.Int32 tmp = obj.CurrentRetentionCalendarLevel;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(72, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.CurrentRetentionCalendarDay;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(73, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.RentionCalendarCreditsBonus;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(74, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // Each CardTypes element is cast to int and written unpacked under field 75. An
                // element equal to the enum's default is still written, since list items are not
                // tested.
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Enums.CardTypes> tmp = obj.UnlockedCards;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(75, WireType.Variant, dest);
                    ProtoWriter.WriteInt32((int)tmpItem, dest);
                }}
            }
            {
                // RetentionCalendarCollected under field 76 is always written.
                global::System.DateTime tmp = obj.RetentionCalendarCollected;
                {
                    ProtoWriter.WriteFieldHeader(76, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // ViewedVideoAd and SeenParrot, under fields 77 and 78, are written only when
                // true.
                global::System.Boolean tmp = obj.ViewedVideoAd;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(77, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                global::System.Boolean tmp = obj.SeenParrot;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(78, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                // VideoAdsSeen under field 79 is a zero-skipped counter. VideoAdViewTime just
                // below is always written.
                global::System.Int32 tmp = obj.VideoAdsSeen;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(79, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.DateTime tmp = obj.VideoAdViewTime;
                {
                    ProtoWriter.WriteFieldHeader(80, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // RedeemedRewardTickets writes each RedeemedTicketEntry as its own nested field-81
                // block.
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry> tmp = obj.RedeemedRewardTickets;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(81, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // ProgressiveJackpotStatuses follows the same object-list pattern under field 82.
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus> tmp = obj.ProgressiveJackpotStatuses;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(82, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // CompletedFTUESteps is a list of ints under field 83. It is separate from
                // FTUEStepsCompleted, a list of strings under field 105.
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.CompletedFTUESteps;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(83, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
                // LastExtraSpinPurchaseTime under field 84 is emitted regardless of value.
                global::System.DateTime tmp = obj.LastExtraSpinPurchaseTime;
                {
                    ProtoWriter.WriteFieldHeader(84, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // Each UserCollectionSet becomes a field-85 block in list order.
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.UserData.UserCollectionSet> tmp = obj.CollectionSets;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(85, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // QuickSaleShownCounts is int to int, one field-86 block per entry.
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.QuickSaleShownCounts;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(86, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // KeysCollected is Int64 under field 87, written with WriteInt64 and read back
                // with ReadInt64.
                global::System.Int64 tmp = obj.KeysCollected;
                if(tmp != default(global::System.Int64))
                {
                    ProtoWriter.WriteFieldHeader(87, WireType.Variant, dest);
                    ProtoWriter.WriteInt64(tmp, dest);
                }
            }
            {
                // CurrentSlotId under field 88 is zero-skipped.
                global::System.Int32 tmp = obj.CurrentSlotId;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(88, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // ChatBanned is written under field 89 only when true. A reader merging into a
                // User that already has true keeps true when this User has false.
                global::System.Boolean tmp = obj.ChatBanned;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(89, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                // The two FTUE strings under fields 90 and 91 follow the null rule.
                string tmp = obj.FTUELoadType;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(90, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                string tmp = obj.FTUEChoiceType;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(91, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                // CompletedLoadFTUE under field 92 is the last member before the numbering jumps
                // to 100. Read's switch jumps the same way, and any number in between that arrives
                // on the wire goes to SkipField.
                global::System.Boolean tmp = obj.CompletedLoadFTUE;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(92, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                // TimeToCompleteCollectionSet maps int keys to float values and is written per
                // entry under field 100.
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Single> tmp = obj.TimeToCompleteCollectionSet;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // IsLowPowerModeActive appears under field 101 only when true.
                global::System.Boolean tmp = obj.IsLowPowerModeActive;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(101, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                // NewCharmIds is written unpacked under field 102.
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.NewCharmIds;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(102, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
                // FacebookFriends and InvitableFacebookFriends under fields 103 and 104 both hold
                // FacebookFriend objects, each element in its own nested block.
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Facebook.FacebookFriend> tmp = obj.FacebookFriends;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(103, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Facebook.FacebookFriend> tmp = obj.InvitableFacebookFriends;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(104, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // FTUEStepsCompleted and FTUEStepsToRepeat under fields 105 and 106 write each
                // string element as a separate length-delimited value.
                global::System.Collections.Generic.List<global::System.String> tmp = obj.FTUEStepsCompleted;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(105, WireType.String, dest);
                    ProtoWriter.WriteString(tmpItem, dest);
                }}
            }
            {
                global::System.Collections.Generic.List<global::System.String> tmp = obj.FTUEStepsToRepeat;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(106, WireType.String, dest);
                    ProtoWriter.WriteString(tmpItem, dest);
                }}
            }
            {
                // FTUEGroups maps strings to FTUEStepState enum values. The pair overload writes
                // each entry inside a field-107 block.
                global::System.Collections.Generic.Dictionary<global::System.String, global::BeltaZo.Domain.Entities.Enums.FTUEStepState> tmp = obj.FTUEGroups;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(107, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // The five flags under fields 108 to 112 are each written only when true.
                global::System.Boolean tmp = obj.IsFTUELobby;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(108, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                global::System.Boolean tmp = obj.FastSlotsSpin;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(109, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                global::System.Boolean tmp = obj.HasCompletedPushNotifIncentive;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(110, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                global::System.Boolean tmp = obj.HasAcceptedPushNotifications;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(111, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                global::System.Boolean tmp = obj.IsFirstTimeUser;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(112, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                // AmountSpent is a double written as eight fixed bytes under field 113. As with
                // the floats, 0.0 and -0.0 are skipped and NaN is written.
                global::System.Double tmp = obj.AmountSpent;
                if(tmp != default(global::System.Double))
                {
                    ProtoWriter.WriteFieldHeader(113, WireType.Fixed64, dest);
                    ProtoWriter.WriteDouble(tmp, dest);
                }
            }
            {
                // CollectedLobbyRewards is an unpacked int list under field 114. Its counterpart
                // UnclaimedLobbyRewards uses field 42.
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.CollectedLobbyRewards;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(114, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
                // FirstActionsCount under field 115 is zero-skipped.
                global::System.Int32 tmp = obj.FirstActionsCount;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(115, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // Each SlotsCraftData entry pairs a string key with a whole list of IUserStatus.
                // That list is written inside the same field-120 block by the matching
                // KeyValuePair overload.
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.IUserStatus>> tmp = obj.SlotsCraftData;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(120, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                // CurrentHeroes is written unpacked under field 122.
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.CurrentHeroes;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(122, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
                // The monster, zone type and zone location ids under fields 123 to 125 are
                // zero-skipped Int32 values.
                global::System.Int32 tmp = obj.CurrentMonsterId;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(123, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.CurrentZoneTypeId;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(124, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.CurrentZoneLocationId;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(125, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // ZoneCameraPosition is a nested object under field 126, written only when not
                // null and read back by merging into the target's current instance.
                global::BeltaZo.Domain.Utilities.CloudyVector3 tmp = obj.ZoneCameraPosition;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(126, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                // LastQuestRefreshTime under field 127 is always written.
                global::System.DateTime tmp = obj.LastQuestRefreshTime;
                {
                    ProtoWriter.WriteFieldHeader(127, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                // HeroAppearanceId under field 128 still has a two-byte header, because field
                // numbers up to 2047 fit in two varint bytes.
                global::System.Int32 tmp = obj.HeroAppearanceId;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(128, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // AutoCast appears under field 129 only when true.
                global::System.Boolean tmp = obj.AutoCast;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(129, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                // CurrentInstanceZoneId under field 130 is the highest number written. The method
                // ends after it with no terminator, since the enclosing block or stream end marks
                // where the message stops.
                global::System.Int32 tmp = obj.CurrentInstanceZoneId;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(130, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
        }
        /// <summary>
        /// Reads a User written by the Write above, field by field. Fields that are absent keep the
        /// instance's current values; lists and dictionaries are added to, not replaced.
        /// </summary>
        private static global::BeltaZo.Domain.Entities.UserData.User Read(global::BeltaZo.Domain.Entities.UserData.User obj, ProtoBuf.ProtoReader source)
        {
            // field holds the number from each header as it is read. It is reused for every
            // iteration of the loop below.
            int field;
            // ReadFieldHeader returns zero at the end of the current message or nested block,
            // which ends the loop. The reader's wire type for the field just read stays available
            // for the cases that need it.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // The instance is created lazily on the first field. A caller passing null gets a
                // fresh User, while a caller passing an existing User has the incoming fields
                // merged into it.
                if (obj == null)
                {
                    obj = new global::BeltaZo.Domain.Entities.UserData.User();
                    // NoteObject registers the new User with the reader right after construction,
                    // before any of its fields are assigned.
                    ProtoReader.NoteObject(obj, source);
                }
                // Each case consumes exactly the value belonging to its field. A case that read
                // too little or too much would leave the reader misaligned for the next header.
                switch (field)
                {
                    case 3:
                        {
                            // A null result leaves Id as it was; otherwise the incoming value
                            // replaces it. If field 3 appears more than once, the last occurrence
                            // wins.
                            string tmp = source.ReadString();
                            if (tmp != null) obj.Id = tmp;
                        }
                        break;
                    case 4:
                        // Scalars are assigned directly. A member that Write skipped for being
                        // zero never arrives, so when reading into a fresh User it keeps whatever
                        // the User constructor set.
                        obj.UserCode = source.ReadInt32();
                        break;
                    case 5:
                        // ReadSingle consumes the four fixed bytes announced by the Fixed32 header
                        // that Write put on field 5.
                        obj.EffectsVolume = source.ReadSingle();
                        break;
                    case 6:
                        obj.MusicVolume = source.ReadSingle();
                        break;
                    case 7:
                        // Field 7 is read as Int64 to match WriteInt64, so credit values above
                        // Int32.MaxValue come back intact.
                        obj.PlayerCredits = source.ReadInt64();
                        break;
                    case 8:
                        obj.Tokens = source.ReadInt64();
                        break;
                    case 9:
                        obj.PlayerRank = source.ReadInt32();
                        break;
                    case 10:
                        obj.PlayerLevel = source.ReadInt32();
                        break;
                    case 11:
                        obj.PlayerExperience = source.ReadInt64();
                        break;
                    case 12:
                        obj.MaxBetTier = source.ReadInt32();
                        break;
                    case 13:
                        // A bool arrives only when true on the writing side, so this assignment in
                        // practice sets true. A false on the wire from another writer would still
                        // be assigned.
                        obj.HasUsedChatSubmit = source.ReadBoolean();
                        break;
                    case 14:
                        obj.CurrentBetTier = source.ReadInt32();
                        break;
                    case 15:
                        obj.PlayerLosingStreak = source.ReadInt32();
                        break;
                    case 16:
                        // ReadDateTime consumes the nested block written by WriteDateTime. Because
                        // Write emits every DateTime member, reading its output replaces each of
                        // these properties on the target, even those that held the default in the
                        // source.
                        obj.PromoLastShownTime = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 17:
                        obj.PlayerLastPlayTime = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 18:
                        {
                            string tmp = source.ReadString();
                            if (tmp != null) obj.SessionId = tmp;
                        }
                        break;
                    case 19:
                        {
                            string tmp = source.ReadString();
                            if (tmp != null) obj.FacebookThirdPartyId = tmp;
                        }
                        break;
                    case 20:
                        {
                            // The wire number is mapped back through the same nine pairs used in
                            // Write, so 3 becomes NewPackPurchase and 8 becomes Luck1X.
                            int tmp = source.ReadInt32();
                            switch (tmp) {
                                case 0: obj.PlayerLuckEntryActive = global::BeltaZo.Domain.Entities.Enums.LuckType.NewUser; break;
                                case 1: obj.PlayerLuckEntryActive = global::BeltaZo.Domain.Entities.Enums.LuckType.LastCard; break;
                                case 2: obj.PlayerLuckEntryActive = global::BeltaZo.Domain.Entities.Enums.LuckType.LosingStreakXCards; break;
                                case 3: obj.PlayerLuckEntryActive = global::BeltaZo.Domain.Entities.Enums.LuckType.NewPackPurchase; break;
                                case 4: obj.PlayerLuckEntryActive = global::BeltaZo.Domain.Entities.Enums.LuckType.DaysIdle; break;
                                case 5: obj.PlayerLuckEntryActive = global::BeltaZo.Domain.Entities.Enums.LuckType.LuckyCoin1; break;
                                case 6: obj.PlayerLuckEntryActive = global::BeltaZo.Domain.Entities.Enums.LuckType.LuckyCoin2; break;
                                case 7: obj.PlayerLuckEntryActive = global::BeltaZo.Domain.Entities.Enums.LuckType.Unknown; break;
                                case 8: obj.PlayerLuckEntryActive = global::BeltaZo.Domain.Entities.Enums.LuckType.Luck1X; break;
                                // Any other number, such as 9, reaches ThrowEnumException and
                                // aborts the whole read, leaving the User partly filled with the
                                // fields read so far.
                                default: source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.LuckType), tmp); break;
                            }
                        }
                        break;
                    case 21:
                        obj.LuckActivatedDate = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 22:
                        obj.PlayerLuckLastCardCooldown = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 23:
                        obj.PlayerLuckLosingstreakCooldown = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 24:
                        {
                            string tmp = source.ReadString();
                            if (tmp != null) obj.PlayerLuckNewPackCooldown = tmp;
                        }
                        break;
                    case 25:
                        obj.LuckCardsPlayable = source.ReadInt32();
                        break;
                    case 26:
                        {
                            string tmp = source.ReadString();
                            if (tmp != null) obj.PlayerLuckLuckNewPackCooldown = tmp;
                        }
                        break;
                    case 27:
                        obj.PlayerActiveCoinID = source.ReadInt32();
                        break;
                    case 28:
                        {
                            // Dictionaries are merged: the target's existing dictionary is reused,
                            // and a new one is created only when the property was null.
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.PlayerCoins;
                            // original remembers the reference taken from the User, so the end of
                            // the case can tell whether a new dictionary was created.
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32>();
                            // The current field number is saved so that TryReadFieldHeader can
                            // later check whether the next header continues the same repeated
                            // field.
                            int fieldNumber = source.FieldNumber;
                            // The do/while drains every consecutive field-28 entry.
                            // TryReadFieldHeader consumes the next header only if it carries the
                            // same number; otherwise that header is left for the outer loop. A
                            // later, non-adjacent field-28 entry re-enters this case and adds to
                            // the same dictionary.
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                // Each entry is decoded from its nested block by the
                                // KeyValuePair<int, int> overload of Read, starting from a default
                                // pair.
                                global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32>), source);
                                // After the entry's block is closed, the pair is added through
                                // ICollection<KeyValuePair>. That goes through the dictionary's
                                // own add, so a key already present throws instead of overwriting,
                                // whether it came from an earlier entry or from data the User
                                // already held.
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            // The reference comparison reassigns the property only when a new
                            // dictionary was created. For example, PlayerCoins is null on entry
                            // and two field-28 entries arrive: a new two-entry dictionary is
                            // stored.
                            if ((object)original != (object)tmp) obj.PlayerCoins = tmp;
                        }
                        break;
                    case 29:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.PlayerCoinPieces;
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.PlayerCoinPieces = tmp;
                        }
                        break;
                    case 30:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> tmp = obj.PlayerCardFreePlays;
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Int32> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Int32>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Int32>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.PlayerCardFreePlays = tmp;
                        }
                        break;
                    case 31:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> tmp = obj.PlayerCardsOnFire;
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Int32> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Int32>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Int32>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.PlayerCardsOnFire = tmp;
                        }
                        break;
                    case 32:
                        obj.PlayerLastCollectTime = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 33:
                        {
                            // CardGems follows the same merge pattern with long values. Duplicate
                            // string keys throw on add, just as duplicate int keys do for field
                            // 28.
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int64> tmp = obj.CardGems;
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int64> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int64>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Int64> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Int64>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Int64>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.CardGems = tmp;
                        }
                        break;
                    case 34:
                        obj.LastTimeOpenInventory = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 35:
                        obj.IsConnectedToFacebook = source.ReadBoolean();
                        break;
                    case 36:
                        obj.LastSMSInviteSent = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 37:
                        obj.LastEmailInviteSent = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 38:
                        obj.LastFacebookInviteSent = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 39:
                        obj.HasCompletedFacebookConnectIncentive = source.ReadBoolean();
                        break;
                    case 40:
                        obj.HasLikedFanPage = source.ReadBoolean();
                        break;
                    case 41:
                        obj.HasPurchasedCredits = source.ReadBoolean();
                        break;
                    case 42:
                        {
                            global::System.Collections.Generic.List<global::System.Int32> tmp = obj.UnclaimedLobbyRewards;
                            global::System.Collections.Generic.List<global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::System.Int32>();
                            // Int lists accept two encodings. A length-delimited header means a
                            // packed block of varints, read until HasSubValue reports the block is
                            // used up. A varint header means the unpacked form that this class's
                            // Write produces.
                            if (source.WireType == WireType.String) {
                                var token = ProtoReader.StartSubItem(source);
                                // In the packed block, each loop pass reads one varint. A block
                                // holding 3 and 7 adds two elements before EndSubItem closes the
                                // block.
                                while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                    tmp.Add(source.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, source);
                            } else {
                                // The unpacked branch reads one element per header and keeps going
                                // while the next header is also field 42.
                                int fieldNumber = source.FieldNumber;
                                do {
                                    tmp.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }
                            // As with dictionaries, the property is set only when a new list had
                            // to be created. An existing list is extended in place.
                            if ((object)original != (object)tmp) obj.UnclaimedLobbyRewards = tmp;
                        }
                        break;
                    case 43:
                        obj.PlayerExtraBonusCredits = source.ReadInt32();
                        break;
                    case 44:
                        {
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.PackPurchase> tmp = obj.PlayerPackPurchases;
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.PackPurchase> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.PackPurchase>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                // Passing null makes the PackPurchase overload of Read create each
                                // element. Elements are appended, so reading into a User whose
                                // list is not empty keeps the old entries and adds the new ones
                                // after them.
                                tmp.Add(Read((global::BeltaZo.Domain.Entities.GameplayData.PackPurchase)null, source));
                                ProtoReader.EndSubItem(token, source);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.PlayerPackPurchases = tmp;
                        }
                        break;
                    case 45:
                        {
                            global::System.Collections.Generic.List<global::System.String> tmp = obj.PlayerViewedPacks;
                            global::System.Collections.Generic.List<global::System.String> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::System.String>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                // Each string value is appended as read. Repeated field-45 values
                                // arrive as separate headers, so there is no packed form to handle
                                // here.
                                tmp.Add(source.ReadString());
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.PlayerViewedPacks = tmp;
                        }
                        break;
                    case 46:
                        {
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.PackPurchase> tmp = obj.PlayerUnopenedPacks;
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.PackPurchase> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.PackPurchase>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                // PlayerUnopenedPacks fills a separate list from field 44 even
                                // though the element type is the same, because dispatch is by
                                // field number alone.
                                tmp.Add(Read((global::BeltaZo.Domain.Entities.GameplayData.PackPurchase)null, source));
                                ProtoReader.EndSubItem(token, source);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.PlayerUnopenedPacks = tmp;
                        }
                        break;
                    case 47:
                        obj.PlayerLastBoughtQuickPickCredits = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 48:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.CharmGroupCount;
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.CharmGroupCount = tmp;
                        }
                        break;
                    case 49:
                        {
                            global::System.Collections.Generic.List<global::System.Int32> tmp = obj.HasGatheredFirstCharmGroup;
                            global::System.Collections.Generic.List<global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::System.Int32>();
                            if (source.WireType == WireType.String) {
                                var token = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                    tmp.Add(source.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, source);
                            } else {
                                int fieldNumber = source.FieldNumber;
                                do {
                                    tmp.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }
                            if ((object)original != (object)tmp) obj.HasGatheredFirstCharmGroup = tmp;
                        }
                        break;
                    case 50:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean> tmp = obj.CardCollectedBonusCredits;
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Boolean> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Boolean>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Boolean>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.CardCollectedBonusCredits = tmp;
                        }
                        break;
                    case 51:
                        obj.PlayerCurrentVIPLevel = source.ReadInt32();
                        break;
                    case 52:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean> tmp = obj.HiddenPopups;
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Boolean> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Boolean>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Boolean>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.HiddenPopups = tmp;
                        }
                        break;
                    case 53:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean> tmp = obj.BlockedChatUsers;
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Boolean> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Boolean>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Boolean>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.BlockedChatUsers = tmp;
                        }
                        break;
                    case 54:
                        {
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.UserData.BlockedChatUser> tmp = obj.MuteChatUsers;
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.UserData.BlockedChatUser> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.UserData.BlockedChatUser>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                // Each BlockedChatUser block is read into a new instance and
                                // appended to MuteChatUsers. The string-to-bool BlockedChatUsers
                                // dictionary from field 53 is not affected.
                                tmp.Add(Read((global::BeltaZo.Domain.Entities.UserData.BlockedChatUser)null, source));
                                ProtoReader.EndSubItem(token, source);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.MuteChatUsers = tmp;
                        }
                        break;
                    case 55:
                        {
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification> tmp = obj.ScheduledPushNotifications;
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                tmp.Add(Read((global::BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification)null, source));
                                ProtoReader.EndSubItem(token, source);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.ScheduledPushNotifications = tmp;
                        }
                        break;
                    case 56:
                        obj.PlayerHasGatheredFirstDailyBonus = source.ReadBoolean();
                        break;
                    case 57:
                        obj.TotalCardsPlayed = source.ReadInt32();
                        break;
                    case 58:
                        obj.TotalScratchCardsPlayed = source.ReadInt32();
                        break;
                    case 59:
                        obj.TotalSlotsCardsPlayed = source.ReadInt32();
                        break;
                    case 60:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData> tmp = obj.AllTimeBestHighScores;
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.AllTimeBestHighScores = tmp;
                        }
                        break;
                    case 61:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData> tmp = obj.AllTimeBestHighScoresAmongFriends;
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.AllTimeBestHighScoresAmongFriends = tmp;
                        }
                        break;
                    case 62:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress> tmp = obj.RecipeProgresses;
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.RecipeProgresses = tmp;
                        }
                        break;
                    case 63:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.RecipeIngredients;
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.RecipeIngredients = tmp;
                        }
                        break;
                    case 64:
                        obj.UserVersion = source.ReadInt32();
                        break;
                    case 65:
                        obj.LastBackupDate = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 66:
                        {
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.Gift> tmp = obj.Gifts;
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.Gift> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.Gift>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                tmp.Add(Read((global::BeltaZo.Domain.Entities.GameplayData.Gift)null, source));
                                ProtoReader.EndSubItem(token, source);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.Gifts = tmp;
                        }
                        break;
                    case 67:
                        {
                            var token = ProtoReader.StartSubItem(source);
                            // Unlike list elements, the existing GiftStatus is passed in, so an
                            // incoming block updates its fields in place; when GiftStatus is null,
                            // the overload creates one.
                            global::BeltaZo.Domain.Entities.UserData.UserGiftStatus tmp = Read(obj.GiftStatus, source);
                            ProtoReader.EndSubItem(token, source);
                            // The null check only guards the assignment, so a non-null GiftStatus
                            // already on the User is not replaced by null.
                            if (tmp != null) obj.GiftStatus = tmp;
                        }
                        break;
                    case 68:
                        {
                            global::System.Collections.Generic.List<global::System.Int32> tmp = obj.QuickSalesBought;
                            global::System.Collections.Generic.List<global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::System.Int32>();
                            if (source.WireType == WireType.String) {
                                var token = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                    tmp.Add(source.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, source);
                            } else {
                                int fieldNumber = source.FieldNumber;
                                do {
                                    tmp.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }
                            if ((object)original != (object)tmp) obj.QuickSalesBought = tmp;
                        }
                        break;
                    case 69:
                        // The integer is cast straight to CardTypes with no validation. A number
                        // that names no member is stored as it is, where the LuckType case would
                        // throw.
                        obj.CurrentCardType = (global::BeltaZo.Domain.Entities.Enums.CardTypes)source.ReadInt32();
                        break;
                    case 70:
                        obj.FriendCount = source.ReadInt32();
                        break;
                    case 71:
                        {
                            var token = ProtoReader.StartSubItem(source);
                            // Tournament is merged the same way as GiftStatus: the nested block
                            // updates the current instance, or a new one is created when it is
                            // null.
                            global::BeltaZo.Domain.Entities.UserData.TournamentData tmp = Read(obj.Tournament, source);
                            ProtoReader.EndSubItem(token, source);
                            if (tmp != null) obj.Tournament = tmp;
                        }
                        break;
                    case 72:
                        obj.CurrentRetentionCalendarLevel = source.ReadInt32();
                        break;
                    case 73:
                        obj.CurrentRetentionCalendarDay = source.ReadInt32();
                        break;
                    case 74:
                        obj.RentionCalendarCreditsBonus = source.ReadInt32();
                        break;
                    case 75:
                        {
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Enums.CardTypes> tmp = obj.UnlockedCards;
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Enums.CardTypes> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Enums.CardTypes>();
                            if (source.WireType == WireType.String) {
                                var token = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                    // List elements are also cast without checks, in both the
                                    // packed and the unpacked branch, so an undefined number ends
                                    // up in UnlockedCards unchanged.
                                    tmp.Add((global::BeltaZo.Domain.Entities.Enums.CardTypes)source.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, source);
                            } else {
                                int fieldNumber = source.FieldNumber;
                                do {
                                    tmp.Add((global::BeltaZo.Domain.Entities.Enums.CardTypes)source.ReadInt32());
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }
                            if ((object)original != (object)tmp) obj.UnlockedCards = tmp;
                        }
                        break;
                    case 76:
                        obj.RetentionCalendarCollected = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 77:
                        obj.ViewedVideoAd = source.ReadBoolean();
                        break;
                    case 78:
                        obj.SeenParrot = source.ReadBoolean();
                        break;
                    case 79:
                        obj.VideoAdsSeen = source.ReadInt32();
                        break;
                    case 80:
                        obj.VideoAdViewTime = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 81:
                        {
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry> tmp = obj.RedeemedRewardTickets;
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                tmp.Add(Read((global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry)null, source));
                                ProtoReader.EndSubItem(token, source);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.RedeemedRewardTickets = tmp;
                        }
                        break;
                    case 82:
                        {
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus> tmp = obj.ProgressiveJackpotStatuses;
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                tmp.Add(Read((global::BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus)null, source));
                                ProtoReader.EndSubItem(token, source);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.ProgressiveJackpotStatuses = tmp;
                        }
                        break;
                    case 83:
                        {
                            global::System.Collections.Generic.List<global::System.Int32> tmp = obj.CompletedFTUESteps;
                            global::System.Collections.Generic.List<global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::System.Int32>();
                            if (source.WireType == WireType.String) {
                                var token = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                    tmp.Add(source.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, source);
                            } else {
                                int fieldNumber = source.FieldNumber;
                                do {
                                    tmp.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }
                            if ((object)original != (object)tmp) obj.CompletedFTUESteps = tmp;
                        }
                        break;
                    case 84:
                        obj.LastExtraSpinPurchaseTime = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 85:
                        {
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.UserData.UserCollectionSet> tmp = obj.CollectionSets;
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.UserData.UserCollectionSet> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.UserData.UserCollectionSet>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                // Each UserCollectionSet block produces a new instance that is
                                // appended to CollectionSets.
                                tmp.Add(Read((global::BeltaZo.Domain.Entities.UserData.UserCollectionSet)null, source));
                                ProtoReader.EndSubItem(token, source);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.CollectionSets = tmp;
                        }
                        break;
                    case 86:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.QuickSaleShownCounts;
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Int32>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.QuickSaleShownCounts = tmp;
                        }
                        break;
                    case 87:
                        obj.KeysCollected = source.ReadInt64();
                        break;
                    case 88:
                        obj.CurrentSlotId = source.ReadInt32();
                        break;
                    case 89:
                        obj.ChatBanned = source.ReadBoolean();
                        break;
                    case 90:
                        {
                            string tmp = source.ReadString();
                            if (tmp != null) obj.FTUELoadType = tmp;
                        }
                        break;
                    case 91:
                        {
                            string tmp = source.ReadString();
                            if (tmp != null) obj.FTUEChoiceType = tmp;
                        }
                        break;
                    case 92:
                        obj.CompletedLoadFTUE = source.ReadBoolean();
                        break;
                    case 100:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Single> tmp = obj.TimeToCompleteCollectionSet;
                            global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Single> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Single>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                // Float values come back inside each pair's block through the
                                // KeyValuePair<int, float> overload, matching the writer's
                                // field-100 entries.
                                global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Single> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Single>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.Int32, global::System.Single>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.TimeToCompleteCollectionSet = tmp;
                        }
                        break;
                    case 101:
                        obj.IsLowPowerModeActive = source.ReadBoolean();
                        break;
                    case 102:
                        {
                            global::System.Collections.Generic.List<global::System.Int32> tmp = obj.NewCharmIds;
                            global::System.Collections.Generic.List<global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::System.Int32>();
                            if (source.WireType == WireType.String) {
                                var token = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                    tmp.Add(source.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, source);
                            } else {
                                int fieldNumber = source.FieldNumber;
                                do {
                                    tmp.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }
                            if ((object)original != (object)tmp) obj.NewCharmIds = tmp;
                        }
                        break;
                    case 103:
                        {
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Facebook.FacebookFriend> tmp = obj.FacebookFriends;
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Facebook.FacebookFriend> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Facebook.FacebookFriend>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                tmp.Add(Read((global::BeltaZo.Domain.Entities.Facebook.FacebookFriend)null, source));
                                ProtoReader.EndSubItem(token, source);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.FacebookFriends = tmp;
                        }
                        break;
                    case 104:
                        {
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Facebook.FacebookFriend> tmp = obj.InvitableFacebookFriends;
                            global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Facebook.FacebookFriend> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Facebook.FacebookFriend>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                tmp.Add(Read((global::BeltaZo.Domain.Entities.Facebook.FacebookFriend)null, source));
                                ProtoReader.EndSubItem(token, source);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.InvitableFacebookFriends = tmp;
                        }
                        break;
                    case 105:
                        {
                            global::System.Collections.Generic.List<global::System.String> tmp = obj.FTUEStepsCompleted;
                            global::System.Collections.Generic.List<global::System.String> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::System.String>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                tmp.Add(source.ReadString());
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.FTUEStepsCompleted = tmp;
                        }
                        break;
                    case 106:
                        {
                            global::System.Collections.Generic.List<global::System.String> tmp = obj.FTUEStepsToRepeat;
                            global::System.Collections.Generic.List<global::System.String> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::System.String>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                tmp.Add(source.ReadString());
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.FTUEStepsToRepeat = tmp;
                        }
                        break;
                    case 107:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.String, global::BeltaZo.Domain.Entities.Enums.FTUEStepState> tmp = obj.FTUEGroups;
                            global::System.Collections.Generic.Dictionary<global::System.String, global::BeltaZo.Domain.Entities.Enums.FTUEStepState> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.String, global::BeltaZo.Domain.Entities.Enums.FTUEStepState>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                global::System.Collections.Generic.KeyValuePair<global::System.String, global::BeltaZo.Domain.Entities.Enums.FTUEStepState> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.String, global::BeltaZo.Domain.Entities.Enums.FTUEStepState>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.String, global::BeltaZo.Domain.Entities.Enums.FTUEStepState>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.FTUEGroups = tmp;
                        }
                        break;
                    case 108:
                        obj.IsFTUELobby = source.ReadBoolean();
                        break;
                    case 109:
                        obj.FastSlotsSpin = source.ReadBoolean();
                        break;
                    case 110:
                        obj.HasCompletedPushNotifIncentive = source.ReadBoolean();
                        break;
                    case 111:
                        obj.HasAcceptedPushNotifications = source.ReadBoolean();
                        break;
                    case 112:
                        obj.IsFirstTimeUser = source.ReadBoolean();
                        break;
                    case 113:
                        // ReadDouble consumes the eight fixed bytes that WriteDouble put under
                        // field 113.
                        obj.AmountSpent = source.ReadDouble();
                        break;
                    case 114:
                        {
                            global::System.Collections.Generic.List<global::System.Int32> tmp = obj.CollectedLobbyRewards;
                            global::System.Collections.Generic.List<global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::System.Int32>();
                            if (source.WireType == WireType.String) {
                                var token = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                    tmp.Add(source.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, source);
                            } else {
                                int fieldNumber = source.FieldNumber;
                                do {
                                    tmp.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }
                            if ((object)original != (object)tmp) obj.CollectedLobbyRewards = tmp;
                        }
                        break;
                    case 115:
                        obj.FirstActionsCount = source.ReadInt32();
                        break;
                    case 120:
                        {
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.IUserStatus>> tmp = obj.SlotsCraftData;
                            global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.IUserStatus>> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.IUserStatus>>();
                            int fieldNumber = source.FieldNumber;
                            do {
                                var token = ProtoReader.StartSubItem(source);
                                // The KeyValuePair overload reads both the string key and the
                                // whole IUserStatus list from one block. The list for a key that
                                // is already present is not combined with the old one; the add
                                // throws.
                                global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.IUserStatus>> tmpItem = Read(default(global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.IUserStatus>>), source);
                                ProtoReader.EndSubItem(token, source);
                                ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.IUserStatus>>>)tmp).Add(tmpItem);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            if ((object)original != (object)tmp) obj.SlotsCraftData = tmp;
                        }
                        break;
                    case 122:
                        {
                            global::System.Collections.Generic.List<global::System.Int32> tmp = obj.CurrentHeroes;
                            global::System.Collections.Generic.List<global::System.Int32> original = tmp;
                            if (tmp == null) tmp = new global::System.Collections.Generic.List<global::System.Int32>();
                            if (source.WireType == WireType.String) {
                                var token = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                    tmp.Add(source.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, source);
                            } else {
                                int fieldNumber = source.FieldNumber;
                                do {
                                    tmp.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }
                            if ((object)original != (object)tmp) obj.CurrentHeroes = tmp;
                        }
                        break;
                    case 123:
                        obj.CurrentMonsterId = source.ReadInt32();
                        break;
                    case 124:
                        obj.CurrentZoneTypeId = source.ReadInt32();
                        break;
                    case 125:
                        obj.CurrentZoneLocationId = source.ReadInt32();
                        break;
                    case 126:
                        {
                            var token = ProtoReader.StartSubItem(source);
                            // ZoneCameraPosition is merged like the other single nested objects,
                            // updating the current instance or creating one when it is null.
                            global::BeltaZo.Domain.Utilities.CloudyVector3 tmp = Read(obj.ZoneCameraPosition, source);
                            ProtoReader.EndSubItem(token, source);
                            if (tmp != null) obj.ZoneCameraPosition = tmp;
                        }
                        break;
                    case 127:
                        obj.LastQuestRefreshTime = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 128:
                        obj.HeroAppearanceId = source.ReadInt32();
                        break;
                    case 129:
                        obj.AutoCast = source.ReadBoolean();
                        break;
                    case 130:
                        obj.CurrentInstanceZoneId = source.ReadInt32();
                        break;
                    default:
                        // Numbers not matched above, including those between 92 and 100 and
                        // between 115 and 130, are skipped with SkipField. A message carrying
                        // extra fields therefore still loads, but that data is not kept on the
                        // User.
                        source.SkipField();
                        break;
                }
            }
            // This path runs when the message had no fields at all and no instance was passed. An
            // empty User is created and registered here.
            if (obj == null)
            {
                obj = new global::BeltaZo.Domain.Entities.UserData.User();
                ProtoReader.NoteObject(obj, source);
            }
            // Returns the passed-in instance when it was not null, otherwise the one created
            // during the read. On any path that does not throw, the result is non-null.
            return obj;
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
