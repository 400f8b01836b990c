/*
 * Serializes one User2 record into a protobuf stream through a ProtoWriter, one field at a time,
 * in ascending tag order from 3 to 86. Scalar and string fields are skipped when they hold their
 * default value (zero, false or null). DateTime fields are always written. Lists and dictionaries
 * produce one header per element. Nested objects and dictionary entries are written as
 * length-delimited sub-items: each is opened with StartSubItem, filled by the matching Write
 * overload, and closed with EndSubItem. Calls must stay in that order, because the returned token
 * is how the writer patches in the length of the finished block.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Reflection.Emit;

public sealed partial class ProtoSerializer : TypeModel {
/// <summary>
/// Writes only the body of a User2 message into dest. It writes no outer header and no length, so a
/// caller nesting a User2 must wrap this call in its own StartSubItem/EndSubItem pair, as this
/// method does for its own children. The method returns nothing and writes straight into dest's
/// buffer.
/// </summary>
static void Write(BeltaZo.Domain.Entities.UserData.User2 obj, ProtoWriter dest) {
				// Only the exact User2 type is accepted. A subclass instance fails here before any
				// byte is written, rather than being silently truncated to the base fields. obj is
				// dereferenced here, so a null obj never gets as far as the field checks.
				if (((object)obj).GetType() != typeof(BeltaZo.Domain.Entities.UserData.User2)) TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.UserData.User2), ((object)obj).GetType());
				string id = obj.Id;
				// A null string is omitted entirely, so a reader sees the field as absent. An
				// empty string is not null, so it still gets a header and a zero length.
				if (id != null) {
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					ProtoWriter.WriteString(id, dest);
				}
				int userCode = obj.UserCode;
				// Zero is the protobuf default for int32, so skipping it loses nothing on read.
				// Negative values are still written, and as varints they take ten bytes because
				// the sign is extended to 64 bits.
				if (userCode != 0) {
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
					ProtoWriter.WriteInt32(userCode, dest);
				}
				float effectsVolume = obj.EffectsVolume;
				// The float comparison means -0f counts as zero and is skipped. NaN compares
				// unequal to 0f, so NaN is written as four Fixed32 bytes.
				if (effectsVolume != 0f) {
					ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
					ProtoWriter.WriteSingle(effectsVolume, dest);
				}
				float musicVolume = obj.MusicVolume;
				if (musicVolume != 0f) {
					ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
					ProtoWriter.WriteSingle(musicVolume, dest);
				}
				long playerCredits = obj.PlayerCredits;
				// Longs use plain varint encoding, not zigzag. A value of 300 takes two bytes,
				// while any negative balance takes ten.
				if (playerCredits != 0L) {
					ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
					ProtoWriter.WriteInt64(playerCredits, dest);
				}
				long tokens = obj.Tokens;
				if (tokens != 0L) {
					ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
					ProtoWriter.WriteInt64(tokens, dest);
				}
				int playerRank = obj.PlayerRank;
				if (playerRank != 0) {
					ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
					ProtoWriter.WriteInt32(playerRank, dest);
				}
				int playerLevel = obj.PlayerLevel;
				if (playerLevel != 0) {
					ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
					ProtoWriter.WriteInt32(playerLevel, dest);
				}
				long playerExperience = obj.PlayerExperience;
				if (playerExperience != 0L) {
					ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
					ProtoWriter.WriteInt64(playerExperience, dest);
				}
				int maxBetTier = obj.MaxBetTier;
				if (maxBetTier != 0) {
					ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
					ProtoWriter.WriteInt32(maxBetTier, dest);
				}
				bool hasUsedChatSubmit = obj.HasUsedChatSubmit;
				// Booleans are written only when true. A false value is left off the wire and
				// decodes back as false by default.
				if (hasUsedChatSubmit) {
					ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
					ProtoWriter.WriteBoolean(hasUsedChatSubmit, dest);
				}
				int currentBetTier = obj.CurrentBetTier;
				if (currentBetTier != 0) {
					ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
					ProtoWriter.WriteInt32(currentBetTier, dest);
				}
				int playerLosingStreak = obj.PlayerLosingStreak;
				if (playerLosingStreak != 0) {
					ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
					ProtoWriter.WriteInt32(playerLosingStreak, dest);
				}
				// Unlike the scalars, DateTime fields have no default check. Even
				// DateTime.MinValue produces a header plus a length-delimited block from
				// BclHelpers.WriteDateTime. This block is why the header uses WireType.String and
				// not a numeric wire type.
				DateTime promoLastShownTime = obj.PromoLastShownTime;
				ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
				BclHelpers.WriteDateTime(promoLastShownTime, dest);
				DateTime playerLastPlayTime = obj.PlayerLastPlayTime;
				ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
				BclHelpers.WriteDateTime(playerLastPlayTime, dest);
				string sessionId = obj.SessionId;
				if (sessionId != null) {
					ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
					ProtoWriter.WriteString(sessionId, dest);
				}
				string facebookThirdPartyId = obj.FacebookThirdPartyId;
				if (facebookThirdPartyId != null) {
					ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
					ProtoWriter.WriteString(facebookThirdPartyId, dest);
				}
				BeltaZo.Domain.Entities.Enums.LuckType playerLuckEntryActive = obj.PlayerLuckEntryActive;
				// An enum value of zero is treated as the default and omitted, so no tag-20 header
				// is written at all in that case.
				if (playerLuckEntryActive != 0) {
					// Each known LuckType is mapped by name to a fixed wire number, from 1 to 8,
					// instead of being cast. The bytes therefore stay the same even if the enum's
					// declared numeric values are reordered. For example, LuckyCoin1 always goes
					// out as 5, whatever its underlying value is.
					switch (playerLuckEntryActive) {
					case BeltaZo.Domain.Entities.Enums.LuckType.LastCard:
						ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
						ProtoWriter.WriteInt32(1, dest);
						break;
					case BeltaZo.Domain.Entities.Enums.LuckType.LosingStreakXCards:
						ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
						ProtoWriter.WriteInt32(2, dest);
						break;
					case BeltaZo.Domain.Entities.Enums.LuckType.NewPackPurchase:
						ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
						ProtoWriter.WriteInt32(3, dest);
						break;
					case BeltaZo.Domain.Entities.Enums.LuckType.DaysIdle:
						ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
						ProtoWriter.WriteInt32(4, dest);
						break;
					case BeltaZo.Domain.Entities.Enums.LuckType.LuckyCoin1:
						ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
						ProtoWriter.WriteInt32(5, dest);
						break;
					case BeltaZo.Domain.Entities.Enums.LuckType.LuckyCoin2:
						ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
						ProtoWriter.WriteInt32(6, dest);
						break;
					// Unknown is a real member here with its own wire number, 7. It is not the
					// zero default that the guard above filters out.
					case BeltaZo.Domain.Entities.Enums.LuckType.Unknown:
						ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
						ProtoWriter.WriteInt32(7, dest);
						break;
					case BeltaZo.Domain.Entities.Enums.LuckType.Luck1X:
						ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
						ProtoWriter.WriteInt32(8, dest);
						break;
					// Any nonzero value that matches no case raises an enum error through the
					// writer. The header is written first, so the stream is left partly written
					// when the exception leaves this method.
					default:
						ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
						ProtoWriter.ThrowEnumException(dest, playerLuckEntryActive);
						break;
					}
				}
				DateTime luckActivatedDate = obj.LuckActivatedDate;
				ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
				BclHelpers.WriteDateTime(luckActivatedDate, dest);
				// Each cooldown field of DateTime type is written every time, just like the other
				// timestamps. This differs from the string-typed cooldowns at tags 24 and 26,
				// which are skipped when null.
				DateTime playerLuckLastCardCooldown = obj.PlayerLuckLastCardCooldown;
				ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
				BclHelpers.WriteDateTime(playerLuckLastCardCooldown, dest);
				DateTime playerLuckLosingstreakCooldown = obj.PlayerLuckLosingstreakCooldown;
				ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
				BclHelpers.WriteDateTime(playerLuckLosingstreakCooldown, dest);
				string playerLuckNewPackCooldown = obj.PlayerLuckNewPackCooldown;
				if (playerLuckNewPackCooldown != null) {
					ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
					ProtoWriter.WriteString(playerLuckNewPackCooldown, dest);
				}
				int luckCardsPlayable = obj.LuckCardsPlayable;
				if (luckCardsPlayable != 0) {
					ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
					ProtoWriter.WriteInt32(luckCardsPlayable, dest);
				}
				string playerLuckLuckNewPackCooldown = obj.PlayerLuckLuckNewPackCooldown;
				if (playerLuckLuckNewPackCooldown != null) {
					ProtoWriter.WriteFieldHeader(26, WireType.String, dest);
					ProtoWriter.WriteString(playerLuckLuckNewPackCooldown, dest);
				}
				int playerActiveCoinId = obj.PlayerActiveCoinID;
				if (playerActiveCoinId != 0) {
					ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
					ProtoWriter.WriteInt32(playerActiveCoinId, dest);
				}
				Dictionary<int, int> playerCoins = obj.PlayerCoins;
				// A null dictionary writes nothing. An empty dictionary also writes nothing, so a
				// reader cannot tell the two apart.
				if (playerCoins != null) {
					// Each entry becomes its own repeated tag-28 element holding a nested
					// key/value message. The order on the wire follows the dictionary's
					// enumeration order. Duplicate keys cannot occur because the source is a
					// Dictionary.
					foreach (KeyValuePair<int, int> pair in playerCoins) {
						ProtoWriter.WriteFieldHeader(28, WireType.String, dest);
						// KeyValuePair is a struct, so null is passed as the instance here. The
						// token alone ties this StartSubItem to the EndSubItem below.
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						// The KeyValuePair overload of Write fills the entry's content. The
						// overload is chosen by the pair's generic arguments, so int/int,
						// string/int, string/bool and the object-valued pairs each resolve to
						// their own method.
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				Dictionary<int, int> playerCoinPieces = obj.PlayerCoinPieces;
				if (playerCoinPieces != null) {
					foreach (KeyValuePair<int, int> pair in playerCoinPieces) {
						ProtoWriter.WriteFieldHeader(29, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				Dictionary<string, int> playerCardFreePlays = obj.PlayerCardFreePlays;
				if (playerCardFreePlays != null) {
					foreach (KeyValuePair<string, int> pair in playerCardFreePlays) {
						ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				Dictionary<string, int> playerCardsOnFire = obj.PlayerCardsOnFire;
				if (playerCardsOnFire != null) {
					foreach (KeyValuePair<string, int> pair in playerCardsOnFire) {
						ProtoWriter.WriteFieldHeader(31, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				// This timestamp is written unconditionally between two dictionary fields, so its
				// tag-32 block appears in the stream even for a freshly constructed user.
				DateTime playerLastCollectTime = obj.PlayerLastCollectTime;
				ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
				BclHelpers.WriteDateTime(playerLastCollectTime, dest);
				Dictionary<string, int> cardGems = obj.CardGems;
				if (cardGems != null) {
					foreach (KeyValuePair<string, int> pair in cardGems) {
						ProtoWriter.WriteFieldHeader(33, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				DateTime lastTimeOpenInventory = obj.LastTimeOpenInventory;
				ProtoWriter.WriteFieldHeader(34, WireType.String, dest);
				BclHelpers.WriteDateTime(lastTimeOpenInventory, dest);
				bool isConnectedToFacebook = obj.IsConnectedToFacebook;
				if (isConnectedToFacebook) {
					ProtoWriter.WriteFieldHeader(35, WireType.Variant, dest);
					ProtoWriter.WriteBoolean(isConnectedToFacebook, dest);
				}
				DateTime lastSmsInviteSent = obj.LastSMSInviteSent;
				ProtoWriter.WriteFieldHeader(36, WireType.String, dest);
				BclHelpers.WriteDateTime(lastSmsInviteSent, dest);
				DateTime lastEmailInviteSent = obj.LastEmailInviteSent;
				ProtoWriter.WriteFieldHeader(37, WireType.String, dest);
				BclHelpers.WriteDateTime(lastEmailInviteSent, dest);
				DateTime lastFacebookInviteSent = obj.LastFacebookInviteSent;
				ProtoWriter.WriteFieldHeader(38, WireType.String, dest);
				BclHelpers.WriteDateTime(lastFacebookInviteSent, dest);
				bool hasCompletedFacebookConnectIncentive = obj.HasCompletedFacebookConnectIncentive;
				if (hasCompletedFacebookConnectIncentive) {
					ProtoWriter.WriteFieldHeader(39, WireType.Variant, dest);
					ProtoWriter.WriteBoolean(hasCompletedFacebookConnectIncentive, dest);
				}
				bool hasLikedFanPage = obj.HasLikedFanPage;
				if (hasLikedFanPage) {
					ProtoWriter.WriteFieldHeader(40, WireType.Variant, dest);
					ProtoWriter.WriteBoolean(hasLikedFanPage, dest);
				}
				bool hasPurchasedCredits = obj.HasPurchasedCredits;
				if (hasPurchasedCredits) {
					ProtoWriter.WriteFieldHeader(41, WireType.Variant, dest);
					ProtoWriter.WriteBoolean(hasPurchasedCredits, dest);
				}
				List<int> unclaimedLobbyRewards = obj.UnclaimedLobbyRewards;
				// Integer lists are written unpacked. Each item gets its own tag-42 Variant
				// header. A list [5, 0, 5] produces three headers, and the zero and the duplicate
				// 5 are both kept, because the per-item writes have no default check.
				if (unclaimedLobbyRewards != null) {
					foreach (int item in unclaimedLobbyRewards) {
						ProtoWriter.WriteFieldHeader(42, WireType.Variant, dest);
						ProtoWriter.WriteInt32(item, dest);
					}
				}
				int playerExtraBonusCredits = obj.PlayerExtraBonusCredits;
				if (playerExtraBonusCredits != 0) {
					ProtoWriter.WriteFieldHeader(43, WireType.Variant, dest);
					ProtoWriter.WriteInt32(playerExtraBonusCredits, dest);
				}
				List<BeltaZo.Domain.Entities.GameplayData.PackPurchase> playerPackPurchases = obj.PlayerPackPurchases;
				if (playerPackPurchases != null) {
					// Each PackPurchase becomes one tag-44 sub-message. The purchase instance is
					// passed to StartSubItem along with the token, and the nested Write call fills
					// in that purchase's own fields.
					foreach (BeltaZo.Domain.Entities.GameplayData.PackPurchase purchase in playerPackPurchases) {
						ProtoWriter.WriteFieldHeader(44, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(purchase, dest);
						Write(purchase, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				List<string> playerViewedPacks = obj.PlayerViewedPacks;
				if (playerViewedPacks != null) {
					// Each string in the list is written under its own tag-45 header. The list is
					// not joined or packed into one field.
					foreach (string pack in playerViewedPacks) {
						ProtoWriter.WriteFieldHeader(45, WireType.String, dest);
						ProtoWriter.WriteString(pack, dest);
					}
				}
				List<BeltaZo.Domain.Entities.GameplayData.PackPurchase> playerUnopenedPacks = obj.PlayerUnopenedPacks;
				if (playerUnopenedPacks != null) {
					// Unopened packs reuse the PackPurchase encoding under tag 46. A reader
					// separates them from the purchases at tag 44 only by tag number.
					foreach (BeltaZo.Domain.Entities.GameplayData.PackPurchase purchase in playerUnopenedPacks) {
						ProtoWriter.WriteFieldHeader(46, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(purchase, dest);
						Write(purchase, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				DateTime playerLastBoughtQuickPickCredits = obj.PlayerLastBoughtQuickPickCredits;
				ProtoWriter.WriteFieldHeader(47, WireType.String, dest);
				BclHelpers.WriteDateTime(playerLastBoughtQuickPickCredits, dest);
				Dictionary<int, int> charmGroupCount = obj.CharmGroupCount;
				if (charmGroupCount != null) {
					foreach (KeyValuePair<int, int> pair in charmGroupCount) {
						ProtoWriter.WriteFieldHeader(48, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				List<int> hasGatheredFirstCharmGroup = obj.HasGatheredFirstCharmGroup;
				if (hasGatheredFirstCharmGroup != null) {
					foreach (int item in hasGatheredFirstCharmGroup) {
						ProtoWriter.WriteFieldHeader(49, WireType.Variant, dest);
						ProtoWriter.WriteInt32(item, dest);
					}
				}
				// This is the first string-to-bool map. Its entries go through the
				// KeyValuePair<string, bool> overload, and each is wrapped as a tag-50 sub-item
				// like the other maps.
				Dictionary<string, bool> cardCollectedBonusCredits = obj.CardCollectedBonusCredits;
				if (cardCollectedBonusCredits != null) {
					foreach (KeyValuePair<string, bool> pair in cardCollectedBonusCredits) {
						ProtoWriter.WriteFieldHeader(50, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				int playerCurrentVipLevel = obj.PlayerCurrentVIPLevel;
				if (playerCurrentVipLevel != 0) {
					ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
					ProtoWriter.WriteInt32(playerCurrentVipLevel, dest);
				}
				Dictionary<string, bool> hiddenPopups = obj.HiddenPopups;
				if (hiddenPopups != null) {
					foreach (KeyValuePair<string, bool> pair in hiddenPopups) {
						ProtoWriter.WriteFieldHeader(52, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				Dictionary<string, bool> blockedChatUsers = obj.BlockedChatUsers;
				if (blockedChatUsers != null) {
					foreach (KeyValuePair<string, bool> pair in blockedChatUsers) {
						ProtoWriter.WriteFieldHeader(53, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				// MuteChatUsers holds BlockedChatUser objects. It is a list, not a map, so each
				// element is passed directly to StartSubItem and its own Write overload under tag
				// 54.
				List<BeltaZo.Domain.Entities.UserData.BlockedChatUser> muteChatUsers = obj.MuteChatUsers;
				if (muteChatUsers != null) {
					foreach (BeltaZo.Domain.Entities.UserData.BlockedChatUser chatUser in muteChatUsers) {
						ProtoWriter.WriteFieldHeader(54, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(chatUser, dest);
						Write(chatUser, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				List<BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification> scheduledPushNotifications = obj.ScheduledPushNotifications;
				if (scheduledPushNotifications != null) {
					foreach (BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification notification in scheduledPushNotifications) {
						ProtoWriter.WriteFieldHeader(55, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(notification, dest);
						Write(notification, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				bool playerHasGatheredFirstDailyBonus = obj.PlayerHasGatheredFirstDailyBonus;
				if (playerHasGatheredFirstDailyBonus) {
					ProtoWriter.WriteFieldHeader(56, WireType.Variant, dest);
					ProtoWriter.WriteBoolean(playerHasGatheredFirstDailyBonus, dest);
				}
				int totalCardsPlayed = obj.TotalCardsPlayed;
				if (totalCardsPlayed != 0) {
					ProtoWriter.WriteFieldHeader(57, WireType.Variant, dest);
					ProtoWriter.WriteInt32(totalCardsPlayed, dest);
				}
				int totalScratchCardsPlayed = obj.TotalScratchCardsPlayed;
				if (totalScratchCardsPlayed != 0) {
					ProtoWriter.WriteFieldHeader(58, WireType.Variant, dest);
					ProtoWriter.WriteInt32(totalScratchCardsPlayed, dest);
				}
				int totalSlotsCardsPlayed = obj.TotalSlotsCardsPlayed;
				if (totalSlotsCardsPlayed != 0) {
					ProtoWriter.WriteFieldHeader(59, WireType.Variant, dest);
					ProtoWriter.WriteInt32(totalSlotsCardsPlayed, dest);
				}
				// The map values here are objects, so each entry is a nested message that itself
				// contains a nested HighScoreData. The writer's token stack handles both levels,
				// as long as every StartSubItem is matched in order.
				Dictionary<int, BeltaZo.Domain.Entities.UserData.HighScoreData> allTimeBestHighScores = obj.AllTimeBestHighScores;
				if (allTimeBestHighScores != null) {
					foreach (KeyValuePair<int, BeltaZo.Domain.Entities.UserData.HighScoreData> pair in allTimeBestHighScores) {
						ProtoWriter.WriteFieldHeader(60, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				Dictionary<int, BeltaZo.Domain.Entities.UserData.HighScoreData> allTimeBestHighScoresAmongFriends = obj.AllTimeBestHighScoresAmongFriends;
				if (allTimeBestHighScoresAmongFriends != null) {
					foreach (KeyValuePair<int, BeltaZo.Domain.Entities.UserData.HighScoreData> pair in allTimeBestHighScoresAmongFriends) {
						ProtoWriter.WriteFieldHeader(61, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				Dictionary<int, BeltaZo.Domain.Entities.GameplayData.RecipeProgress> recipeProgresses = obj.RecipeProgresses;
				if (recipeProgresses != null) {
					foreach (KeyValuePair<int, BeltaZo.Domain.Entities.GameplayData.RecipeProgress> pair in recipeProgresses) {
						ProtoWriter.WriteFieldHeader(62, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				Dictionary<int, int> recipeIngredients = obj.RecipeIngredients;
				if (recipeIngredients != null) {
					foreach (KeyValuePair<int, int> pair in recipeIngredients) {
						ProtoWriter.WriteFieldHeader(63, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				int userVersion = obj.UserVersion;
				if (userVersion != 0) {
					ProtoWriter.WriteFieldHeader(64, WireType.Variant, dest);
					ProtoWriter.WriteInt32(userVersion, dest);
				}
				DateTime lastBackupDate = obj.LastBackupDate;
				ProtoWriter.WriteFieldHeader(65, WireType.String, dest);
				BclHelpers.WriteDateTime(lastBackupDate, dest);
				// A null Gift element in a non-null list reaches StartSubItem and Write exactly
				// like a real one. No per-element null check is made here.
				List<BeltaZo.Domain.Entities.GameplayData.Gift> gifts = obj.Gifts;
				if (gifts != null) {
					foreach (BeltaZo.Domain.Entities.GameplayData.Gift gift in gifts) {
						ProtoWriter.WriteFieldHeader(66, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(gift, dest);
						Write(gift, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				BeltaZo.Domain.Entities.UserData.UserGiftStatus giftStatus = obj.GiftStatus;
				// A single nested object, not a list, is written at most once under tag 67, and
				// only when it is non-null.
				if (giftStatus != null) {
					ProtoWriter.WriteFieldHeader(67, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(giftStatus, dest);
					Write(giftStatus, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
				List<int> quickSalesBought = obj.QuickSalesBought;
				if (quickSalesBought != null) {
					foreach (int item in quickSalesBought) {
						ProtoWriter.WriteFieldHeader(68, WireType.Variant, dest);
						ProtoWriter.WriteInt32(item, dest);
					}
				}
				BeltaZo.Domain.Entities.Enums.CardTypes currentCardType = obj.CurrentCardType;
				// CardTypes is written by plain casting to int, unlike LuckType's explicit
				// mapping. Its wire value is therefore whatever numeric value the enum member
				// declares, and zero is skipped.
				if (currentCardType != 0) {
					ProtoWriter.WriteFieldHeader(69, WireType.Variant, dest);
					ProtoWriter.WriteInt32((int)currentCardType, dest);
				}
				int friendCount = obj.FriendCount;
				if (friendCount != 0) {
					ProtoWriter.WriteFieldHeader(70, WireType.Variant, dest);
					ProtoWriter.WriteInt32(friendCount, dest);
				}
				BeltaZo.Domain.Entities.UserData.TournamentData tournament = obj.Tournament;
				if (tournament != null) {
					ProtoWriter.WriteFieldHeader(71, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(tournament, dest);
					Write(tournament, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
				int currentRetentionCalendarLevel = obj.CurrentRetentionCalendarLevel;
				if (currentRetentionCalendarLevel != 0) {
					ProtoWriter.WriteFieldHeader(72, WireType.Variant, dest);
					ProtoWriter.WriteInt32(currentRetentionCalendarLevel, dest);
				}
				int currentRetentionCalendarDay = obj.CurrentRetentionCalendarDay;
				if (currentRetentionCalendarDay != 0) {
					ProtoWriter.WriteFieldHeader(73, WireType.Variant, dest);
					ProtoWriter.WriteInt32(currentRetentionCalendarDay, dest);
				}
				// The property is read under the name RentionCalendarCreditsBonus and written at
				// tag 74 as an int32 varint.
				int retentionCalendarCreditsBonus = obj.RentionCalendarCreditsBonus;
				if (retentionCalendarCreditsBonus != 0) {
					ProtoWriter.WriteFieldHeader(74, WireType.Variant, dest);
					ProtoWriter.WriteInt32(retentionCalendarCreditsBonus, dest);
				}
				List<BeltaZo.Domain.Entities.Enums.CardTypes> unlockedCards = obj.UnlockedCards;
				if (unlockedCards != null) {
					// Each unlocked card type is cast to int and written with its own tag-75
					// header. Zero-valued members are kept here because there is no per-item
					// default check.
					foreach (BeltaZo.Domain.Entities.Enums.CardTypes cardType in unlockedCards) {
						ProtoWriter.WriteFieldHeader(75, WireType.Variant, dest);
						ProtoWriter.WriteInt32((int)cardType, dest);
					}
				}
				// This is another unconditional DateTime, written as a tag-76 length-delimited
				// block even when it holds the default value.
				DateTime retentionCalendarCollected = obj.RetentionCalendarCollected;
				ProtoWriter.WriteFieldHeader(76, WireType.String, dest);
				BclHelpers.WriteDateTime(retentionCalendarCollected, dest);
				bool viewedVideoAd = obj.ViewedVideoAd;
				if (viewedVideoAd) {
					ProtoWriter.WriteFieldHeader(77, WireType.Variant, dest);
					ProtoWriter.WriteBoolean(viewedVideoAd, dest);
				}
				bool seenParrot = obj.SeenParrot;
				if (seenParrot) {
					ProtoWriter.WriteFieldHeader(78, WireType.Variant, dest);
					ProtoWriter.WriteBoolean(seenParrot, dest);
				}
				int videoAdsSeen = obj.VideoAdsSeen;
				if (videoAdsSeen != 0) {
					ProtoWriter.WriteFieldHeader(79, WireType.Variant, dest);
					ProtoWriter.WriteInt32(videoAdsSeen, dest);
				}
				DateTime videoAdViewTime = obj.VideoAdViewTime;
				ProtoWriter.WriteFieldHeader(80, WireType.String, dest);
				BclHelpers.WriteDateTime(videoAdViewTime, dest);
				List<BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry> redeemedRewardTickets = obj.RedeemedRewardTickets;
				if (redeemedRewardTickets != null) {
					// Each redeemed ticket entry becomes a tag-81 sub-message, using the same
					// start, write and end sequence as the other object lists.
					foreach (BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry ticket in redeemedRewardTickets) {
						ProtoWriter.WriteFieldHeader(81, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(ticket, dest);
						Write(ticket, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				List<BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus> progressiveJackpotStatuses = obj.ProgressiveJackpotStatuses;
				if (progressiveJackpotStatuses != null) {
					// Jackpot statuses follow the same per-element sub-item pattern under tag 82.
					// Each status is passed to StartSubItem before its own fields are written.
					foreach (BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus jackpotStatus in progressiveJackpotStatuses) {
						ProtoWriter.WriteFieldHeader(82, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(jackpotStatus, dest);
						Write(jackpotStatus, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				List<int> completedFtueSteps = obj.CompletedFTUESteps;
				if (completedFtueSteps != null) {
					foreach (int item in completedFtueSteps) {
						ProtoWriter.WriteFieldHeader(83, WireType.Variant, dest);
						ProtoWriter.WriteInt32(item, dest);
					}
				}
				// The last DateTime in the method is written at tag 84, again with no default
				// check.
				DateTime lastExtraSpinPurchaseTime = obj.LastExtraSpinPurchaseTime;
				ProtoWriter.WriteFieldHeader(84, WireType.String, dest);
				BclHelpers.WriteDateTime(lastExtraSpinPurchaseTime, dest);
				List<BeltaZo.Domain.Entities.UserData.UserCollectionSet> collectionSets = obj.CollectionSets;
				if (collectionSets != null) {
					foreach (BeltaZo.Domain.Entities.UserData.UserCollectionSet collectionSet in collectionSets) {
						ProtoWriter.WriteFieldHeader(85, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(collectionSet, dest);
						Write(collectionSet, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
				Dictionary<int, int> quickSaleShownCounts = obj.QuickSaleShownCounts;
				// This is the final field. When the method returns, all sub-items opened here have
				// been closed, so the caller's enclosing sub-item can be ended safely.
				if (quickSaleShownCounts != null) {
					foreach (KeyValuePair<int, int> pair in quickSaleShownCounts) {
						ProtoWriter.WriteFieldHeader(86, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(null, dest);
						Write(pair, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
}
