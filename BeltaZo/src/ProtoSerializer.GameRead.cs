/*
 * Builds or updates a Game object from a protobuf-net ProtoReader stream by reading one field
 * header at a time and routing each field number to a single Game property. Integers, floats,
 * booleans, 64-bit integers, strings and DateTimes are read directly. Nested messages are read by
 * the matching Read overload in this partial class, wrapped in StartSubItem/EndSubItem. Repeated
 * fields are appended to the collection the instance already holds, or to a new one. Reading works
 * as a merge: only fields present in the stream overwrite or extend the instance passed in, and
 * field numbers with no case are skipped.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.Promos;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Utilities;
using BeltaZo.Domain.Entities.Monetization;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.FTUE;
using BeltaZo.Domain.Entities.AdNetworks;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Pass null to get a fresh Game, or pass an existing Game to merge stream data into it. The
	/// result is never null, because a Game is created either on the first field or after the loop
	/// when the message has no fields. Throws on duplicate dictionary keys or on a malformed
	/// stream, leaving the instance partly filled.
	/// </summary>
	private static BeltaZo.Domain.Entities.GameplayData.Game Read(BeltaZo.Domain.Entities.GameplayData.Game instance, ProtoBuf.ProtoReader protoReader)
	{
		// Holds the current field number; ReadFieldHeader also records the wire type that the
		// Read* calls below depend on.
		int num;
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, so the
		// loop stops at the right boundary both for a top-level Game and for a Game nested inside
		// another message.
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			// Creation is deferred until a field actually arrives. A caller-supplied instance is
			// never replaced here; fields are written straight into it.
			if (instance == null)
			{
				Game obj = new Game();
				// Registers the new object with the reader before any of its fields are read, so
				// reference tracking inside nested reads can resolve to this same object.
				ProtoReader.NoteObject(obj, protoReader);
				instance = obj;
			}
			// These locals are shared by every case: num2 keeps the field number for
			// repeated-field loops, text holds string reads, and token pairs each StartSubItem
			// with its EndSubItem.
			int num2;
			string text;
			SubItemToken token;
			// Field numbers are the wire contract. Changing the number in a case silently moves
			// data to another property, and a number with no case, such as 7 through 9, 64 or 99,
			// goes to the default branch and is discarded.
			switch (num)
			{
			// Plain integer fields assign whatever the stream holds, replacing any earlier value;
			// a field repeated in the stream leaves the last occurrence in place.
			case 1:
				instance.MajorVersion = protoReader.ReadInt32();
				break;
			case 2:
				instance.MinorVersion = protoReader.ReadInt32();
				break;
			case 3:
				instance.PatchVersion = protoReader.ReadInt32();
				break;
			case 4:
				instance.NumberOfCardsToShowScratchAllTutorial = protoReader.ReadInt32();
				break;
			case 5:
				instance.NumberOfCardsForMiniGame = protoReader.ReadInt32();
				break;
			case 6:
				instance.NumberOfCardsForCosmicCard = protoReader.ReadInt32();
				break;
			case 10:
				text = protoReader.ReadString();
				// A null result leaves the existing Id untouched instead of clearing it, so an
				// instance passed in keeps its previous value.
				if (text != null)
				{
					instance.Id = text;
				}
				break;
			case 11:
			{
				// Keeps the current collection; list2 remembers whether it existed before this
				// field so the property is only assigned when a new list had to be made.
				List<ScratchCardData> list = instance.ScratchCards;
				List<ScratchCardData> list2 = list;
				// When the instance already owns a list, items are appended to it in place rather
				// than replacing it, so merging twice doubles the entries.
				if (list == null)
				{
					list = new List<ScratchCardData>();
				}
				// Saved because TryReadFieldHeader below must compare each following header
				// against this exact field number.
				num2 = protoReader.FieldNumber;
				do
				{
					// Each element is a length-delimited nested message; StartSubItem limits the
					// nested Read to that element's bytes, and EndSubItem checks that exactly
					// those bytes were consumed before the next element.
					token = ProtoReader.StartSubItem(protoReader);
					// Passing null makes the element reader allocate a fresh ScratchCardData for
					// every entry rather than reusing one object.
					ScratchCardData item = Read((ScratchCardData)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				// Example: with ScratchCards already holding two cards and the stream carrying
				// three field-11 records, the first header is taken by the outer loop and the next
				// two by TryReadFieldHeader(11). A following field-12 header is not consumed, so
				// the do-loop ends after five cards and the outer loop handles field 12 next.
				// list2 becomes null here because the list is the same object, so no setter call
				// follows.
				list2 = ((list2 == list) ? null : list);
				// Only reached for a newly created list, which is then stored on the instance; an
				// existing list was already updated in place.
				if (list2 != null)
				{
					instance.ScratchCards = list2;
				}
				break;
			}
			case 12:
			{
				List<LuckEntry> list = instance.LuckEntries;
				List<LuckEntry> list2 = list;
				if (list == null)
				{
					list = new List<LuckEntry>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					LuckEntry item = Read((LuckEntry)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.LuckEntries = list2;
				}
				break;
			}
			case 13:
				instance.GameDataVersion = protoReader.ReadInt32();
				break;
			case 14:
			{
				List<DataGift> list = instance.Gifts;
				List<DataGift> list2 = list;
				if (list == null)
				{
					list = new List<DataGift>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					DataGift item = Read((DataGift)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.Gifts = list2;
				}
				break;
			}
			case 15:
			{
				// Dictionary fields use the same merge pattern, but each entry is a nested
				// key/value message read through the KeyValuePair overload.
				Dictionary<int, ListInt> dictionary = instance.TicTacToeWinArray;
				Dictionary<int, ListInt> dictionary2 = dictionary;
				if (dictionary == null)
				{
					dictionary = new Dictionary<int, ListInt>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					KeyValuePair<int, ListInt> keyValuePair = Read(default(KeyValuePair<int, ListInt>), protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					// Dictionary.Add throws ArgumentException if a key appears twice in the stream
					// or already exists in a dictionary the instance held before reading, so
					// merging the same data twice fails here.
					dictionary.Add(keyValuePair.Key, keyValuePair.Value);
				}
				while (protoReader.TryReadFieldHeader(num2));
				// As with lists, the setter runs only when a new dictionary was allocated, leaving
				// an existing dictionary object in place.
				dictionary2 = ((dictionary2 == dictionary) ? null : dictionary);
				if (dictionary2 != null)
				{
					instance.TicTacToeWinArray = dictionary2;
				}
				break;
			}
			case 16:
			{
				Dictionary<int, ListInt> dictionary = instance.TicTacToeLossArray;
				Dictionary<int, ListInt> dictionary2 = dictionary;
				if (dictionary == null)
				{
					dictionary = new Dictionary<int, ListInt>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					KeyValuePair<int, ListInt> keyValuePair = Read(default(KeyValuePair<int, ListInt>), protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					dictionary.Add(keyValuePair.Key, keyValuePair.Value);
				}
				while (protoReader.TryReadFieldHeader(num2));
				dictionary2 = ((dictionary2 == dictionary) ? null : dictionary);
				if (dictionary2 != null)
				{
					instance.TicTacToeLossArray = dictionary2;
				}
				break;
			}
			case 17:
			{
				// Each element here is itself a map-like message, so this is a list of nested
				// objects rather than a dictionary entry stream.
				List<DictIntListInt> list = instance.FruityWinArrayGroups;
				List<DictIntListInt> list2 = list;
				if (list == null)
				{
					list = new List<DictIntListInt>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					DictIntListInt item = Read((DictIntListInt)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.FruityWinArrayGroups = list2;
				}
				break;
			}
			case 18:
			{
				Dictionary<int, ListInt> dictionary = instance.FruityLossArray;
				Dictionary<int, ListInt> dictionary2 = dictionary;
				if (dictionary == null)
				{
					dictionary = new Dictionary<int, ListInt>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					KeyValuePair<int, ListInt> keyValuePair = Read(default(KeyValuePair<int, ListInt>), protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					dictionary.Add(keyValuePair.Key, keyValuePair.Value);
				}
				while (protoReader.TryReadFieldHeader(num2));
				dictionary2 = ((dictionary2 == dictionary) ? null : dictionary);
				if (dictionary2 != null)
				{
					instance.FruityLossArray = dictionary2;
				}
				break;
			}
			case 19:
			{
				// Integer lists accept both protobuf encodings for repeated scalars, chosen from
				// the wire type of the header just read.
				List<int> list = instance.FruityFillArray;
				List<int> list2 = list;
				if (list == null)
				{
					list = new List<int>();
				}
				// Unpacked form: each integer has its own field-19 header. Example: three headers
				// with values 3, 5 and 7 yield three ReadInt32 calls in the do-loop.
				if (protoReader.WireType != WireType.String)
				{
					num2 = protoReader.FieldNumber;
					do
					{
						list.Add(protoReader.ReadInt32());
					}
					while (protoReader.TryReadFieldHeader(num2));
				}
				else
				{
					// Packed form: a single length-delimited block holds all values back to back,
					// so the reader enters it once as a sub-item instead of looping over headers.
					token = ProtoReader.StartSubItem(protoReader);
					// HasSubValue reports whether bytes remain in the packed block and sets the
					// expected wire type to varint. A block holding 3, 5 and 7 gives three
					// iterations, and an empty block adds nothing.
					while (ProtoReader.HasSubValue(WireType.Variant, protoReader))
					{
						list.Add(protoReader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, protoReader);
				}
				// Because both encodings append to the same list, a stream that mixes packed and
				// unpacked records for this field still collects every value in order.
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.FruityFillArray = list2;
				}
				break;
			}
			case 20:
			{
				Dictionary<string, DictIntInt> dictionary = instance.FruityWinArrayMaps;
				Dictionary<string, DictIntInt> dictionary2 = dictionary;
				if (dictionary == null)
				{
					dictionary = new Dictionary<string, DictIntInt>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					KeyValuePair<string, DictIntInt> keyValuePair = Read(default(KeyValuePair<string, DictIntInt>), protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					dictionary.Add(keyValuePair.Key, keyValuePair.Value);
				}
				while (protoReader.TryReadFieldHeader(num2));
				dictionary2 = ((dictionary2 == dictionary) ? null : dictionary);
				if (dictionary2 != null)
				{
					instance.FruityWinArrayMaps = dictionary2;
				}
				break;
			}
			case 21:
			{
				List<QuickSaleItem> list = instance.QuickSales;
				List<QuickSaleItem> list2 = list;
				if (list == null)
				{
					list = new List<QuickSaleItem>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					QuickSaleItem item = Read((QuickSaleItem)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.QuickSales = list2;
				}
				break;
			}
			case 22:
			{
				// Single nested messages are merged: the existing CharmPieces object, if any, is
				// handed to its reader so fields absent from the stream keep their current values.
				CharmPieces existing = instance.CharmPieces;
				token = ProtoReader.StartSubItem(protoReader);
				CharmPieces charmPieces = Read(existing, protoReader);
				ProtoReader.EndSubItem(token, protoReader);
				// The nested reader returns the object it filled. The null check only prevents
				// clearing the property; a non-null result is assigned even when it is the same
				// object.
				if (charmPieces != null)
				{
					instance.CharmPieces = charmPieces;
				}
				break;
			}
			case 23:
			{
				Charms existing = instance.Charms;
				token = ProtoReader.StartSubItem(protoReader);
				Charms charms = Read(existing, protoReader);
				ProtoReader.EndSubItem(token, protoReader);
				if (charms != null)
				{
					instance.Charms = charms;
				}
				break;
			}
			case 24:
			{
				List<VIPLevel> list = instance.VIPLevels;
				List<VIPLevel> list2 = list;
				if (list == null)
				{
					list = new List<VIPLevel>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					VIPLevel item = Read((VIPLevel)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.VIPLevels = list2;
				}
				break;
			}
			case 25:
			{
				List<RewardEntry> list = instance.RewardTable;
				List<RewardEntry> list2 = list;
				if (list == null)
				{
					list = new List<RewardEntry>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					RewardEntry item = Read((RewardEntry)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.RewardTable = list2;
				}
				break;
			}
			case 26:
			{
				List<MysteryBoxReward> list = instance.MysteryBoxRewards;
				List<MysteryBoxReward> list2 = list;
				if (list == null)
				{
					list = new List<MysteryBoxReward>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					MysteryBoxReward item = Read((MysteryBoxReward)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.MysteryBoxRewards = list2;
				}
				break;
			}
			case 27:
			{
				List<Recipe> list = instance.Recipes;
				List<Recipe> list2 = list;
				if (list == null)
				{
					list = new List<Recipe>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					Recipe item = Read((Recipe)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.Recipes = list2;
				}
				break;
			}
			case 28:
			{
				List<RecipeIngredient> list = instance.RecipeIngredients;
				List<RecipeIngredient> list2 = list;
				if (list == null)
				{
					list = new List<RecipeIngredient>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					RecipeIngredient item = Read((RecipeIngredient)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.RecipeIngredients = list2;
				}
				break;
			}
			case 29:
			{
				List<BakedLevel> list = instance.Levels;
				List<BakedLevel> list2 = list;
				if (list == null)
				{
					list = new List<BakedLevel>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					BakedLevel item = Read((BakedLevel)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.Levels = list2;
				}
				break;
			}
			case 30:
				instance.StartingExp = protoReader.ReadInt32();
				break;
			case 31:
				// Floats are read as 32-bit values, so the field must be written with fixed32
				// encoding or in a form ReadSingle accepts for the current wire type.
				instance.ExpRate = protoReader.ReadSingle();
				break;
			case 32:
				instance.ReviewPopupLevel = protoReader.ReadInt32();
				break;
			case 33:
				instance.ReviewPopupSessionsBetweenDisplay = protoReader.ReadInt32();
				break;
			case 34:
				instance.StartingDailyBonusCredits = protoReader.ReadInt32();
				break;
			case 35:
			{
				List<SlotsVersion> list = instance.SlotsVersions;
				List<SlotsVersion> list2 = list;
				if (list == null)
				{
					list = new List<SlotsVersion>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					SlotsVersion item = Read((SlotsVersion)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.SlotsVersions = list2;
				}
				break;
			}
			case 36:
			{
				VideoAdData existing = instance.VideoData;
				token = ProtoReader.StartSubItem(protoReader);
				// Same merge rule as CharmPieces: an existing VideoAdData is updated in place and
				// kept, and a new one is only created by its reader when none existed.
				VideoAdData videoAdData = Read(existing, protoReader);
				ProtoReader.EndSubItem(token, protoReader);
				if (videoAdData != null)
				{
					instance.VideoData = videoAdData;
				}
				break;
			}
			case 37:
			{
				List<BetTier> list = instance.BetTiers;
				List<BetTier> list2 = list;
				if (list == null)
				{
					list = new List<BetTier>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					BetTier item = Read((BetTier)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.BetTiers = list2;
				}
				break;
			}
			case 38:
				// DateTimes use protobuf-net's BCL helper format rather than a plain integer, so
				// the writer must use the matching helper for the value to round-trip.
				instance.LastBackupDate = BclHelpers.ReadDateTime(protoReader);
				break;
			case 39:
				instance.TikiLockTime = BclHelpers.ReadDateTime(protoReader);
				break;
			case 40:
			{
				MonetizationData existing = instance.Monetization;
				token = ProtoReader.StartSubItem(protoReader);
				MonetizationData monetizationData = Read(existing, protoReader);
				ProtoReader.EndSubItem(token, protoReader);
				if (monetizationData != null)
				{
					instance.Monetization = monetizationData;
				}
				break;
			}
			case 41:
			{
				PromoData existing = instance.Promos;
				token = ProtoReader.StartSubItem(protoReader);
				PromoData promoData = Read(existing, protoReader);
				ProtoReader.EndSubItem(token, protoReader);
				if (promoData != null)
				{
					instance.Promos = promoData;
				}
				break;
			}
			case 42:
			{
				// RiskOrRiseData reuses the MysteryBoxReward element reader, so its entries have
				// exactly the same wire layout as field 26.
				List<MysteryBoxReward> list = instance.RiskOrRiseData;
				List<MysteryBoxReward> list2 = list;
				if (list == null)
				{
					list = new List<MysteryBoxReward>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					MysteryBoxReward item = Read((MysteryBoxReward)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.RiskOrRiseData = list2;
				}
				break;
			}
			case 43:
			{
				List<LobbyPip> list = instance.LobbyPips;
				List<LobbyPip> list2 = list;
				if (list == null)
				{
					list = new List<LobbyPip>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					LobbyPip item = Read((LobbyPip)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.LobbyPips = list2;
				}
				break;
			}
			case 44:
			{
				List<RetentionCalendarItem> list = instance.RetentionCalendarItems;
				List<RetentionCalendarItem> list2 = list;
				if (list == null)
				{
					list = new List<RetentionCalendarItem>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					RetentionCalendarItem item = Read((RetentionCalendarItem)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.RetentionCalendarItems = list2;
				}
				break;
			}
			case 45:
				instance.RetentionCollectTime = protoReader.ReadInt32();
				break;
			case 46:
				instance.RetentionResetTime = protoReader.ReadInt32();
				break;
			case 47:
			{
				List<ChatTitle> list = instance.ChatTitles;
				List<ChatTitle> list2 = list;
				if (list == null)
				{
					list = new List<ChatTitle>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					ChatTitle item = Read((ChatTitle)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.ChatTitles = list2;
				}
				break;
			}
			case 48:
			{
				List<RewardTicket> list = instance.RewardTickets;
				List<RewardTicket> list2 = list;
				if (list == null)
				{
					list = new List<RewardTicket>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					RewardTicket item = Read((RewardTicket)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.RewardTickets = list2;
				}
				break;
			}
			case 49:
			{
				// Same dual-encoding handling as field 19, so packed and unpacked integer lists
				// are both accepted for PackCharms.
				List<int> list = instance.PackCharms;
				List<int> list2 = list;
				if (list == null)
				{
					list = new List<int>();
				}
				if (protoReader.WireType != WireType.String)
				{
					num2 = protoReader.FieldNumber;
					do
					{
						list.Add(protoReader.ReadInt32());
					}
					while (protoReader.TryReadFieldHeader(num2));
				}
				else
				{
					token = ProtoReader.StartSubItem(protoReader);
					while (ProtoReader.HasSubValue(WireType.Variant, protoReader))
					{
						list.Add(protoReader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, protoReader);
				}
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.PackCharms = list2;
				}
				break;
			}
			case 50:
			{
				List<ProgressiveJackpot> list = instance.ProgressiveJackpots;
				List<ProgressiveJackpot> list2 = list;
				if (list == null)
				{
					list = new List<ProgressiveJackpot>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					ProgressiveJackpot item = Read((ProgressiveJackpot)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.ProgressiveJackpots = list2;
				}
				break;
			}
			case 51:
				instance.HighRollerCharmChance = protoReader.ReadSingle();
				break;
			case 52:
				instance.HighRollerCharmPieceMinBetTier = protoReader.ReadInt32();
				break;
			case 53:
				instance.HighRollerCharmMinBetTier = protoReader.ReadInt32();
				break;
			case 54:
				instance.PackCharmMinBetTier = protoReader.ReadInt32();
				break;
			case 55:
				instance.PackCharmReplaceChance = protoReader.ReadSingle();
				break;
			case 56:
				instance.PerkFireChanceScaling = protoReader.ReadSingle();
				break;
			case 57:
				instance.DailySlotsAssetVersion = protoReader.ReadInt32();
				break;
			case 58:
				instance.JackpotAmountToMinBetRatio = protoReader.ReadInt32();
				break;
			case 59:
				instance.PerkWeightSum = protoReader.ReadInt32();
				break;
			case 60:
				instance.ScratchFrenzyGuaranteedWinChance = protoReader.ReadSingle();
				break;
			case 61:
				instance.ScratchCardPartialWin = protoReader.ReadSingle();
				break;
			case 62:
				instance.SlotsBaseSpinTime = protoReader.ReadSingle();
				break;
			case 63:
				instance.SlotsTotalSpinTime = protoReader.ReadSingle();
				break;
			// There is no case 64, so a field 64 in the stream is skipped by the default branch
			// rather than stored anywhere.
			case 65:
				instance.SlotsWinLineAnimationTime = protoReader.ReadSingle();
				break;
			case 66:
				instance.SlotsResultExtraTime = protoReader.ReadSingle();
				break;
			case 67:
				instance.SlotsDaysShownInLobby = protoReader.ReadInt32();
				break;
			case 68:
				instance.SlotsSpinSpeedPerSecond = protoReader.ReadInt32();
				break;
			case 69:
				instance.SlotsBonusReelExtraSpins = protoReader.ReadInt32();
				break;
			case 70:
				instance.SlotsBonusReelSpinTime = protoReader.ReadSingle();
				break;
			case 71:
				instance.SlotsCoinDropWinDivisor = protoReader.ReadInt32();
				break;
			case 72:
				instance.SlotsTargetRTP = protoReader.ReadSingle();
				break;
			case 73:
				instance.SlotsNearMissMiddleReelTime = protoReader.ReadSingle();
				break;
			case 74:
				instance.SlotsNearMissLastReelTime = protoReader.ReadSingle();
				break;
			case 75:
				instance.SlotsNudgeTimeFirstCell = protoReader.ReadSingle();
				break;
			case 76:
				instance.SlotsNudgeTimeExtraCells = protoReader.ReadSingle();
				break;
			case 77:
				instance.SlotsRandomCharmPieceChance = protoReader.ReadSingle();
				break;
			case 78:
				instance.SlotsRandomCharmChance = protoReader.ReadSingle();
				break;
			case 79:
				instance.SMGNumVisits = protoReader.ReadInt32();
				break;
			case 80:
			{
				List<SMGSpawnerConfig> list = instance.SMGSpawnerConfigs;
				List<SMGSpawnerConfig> list2 = list;
				if (list == null)
				{
					list = new List<SMGSpawnerConfig>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					SMGSpawnerConfig item = Read((SMGSpawnerConfig)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.SMGSpawnerConfigs = list2;
				}
				break;
			}
			case 81:
				instance.PrizeWheelExtraSpinPurchaseTimeout = protoReader.ReadInt32();
				break;
			case 82:
			{
				List<CollectionSet> list = instance.CollectionSets;
				List<CollectionSet> list2 = list;
				if (list == null)
				{
					list = new List<CollectionSet>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					CollectionSet item = Read((CollectionSet)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.CollectionSets = list2;
				}
				break;
			}
			case 83:
			{
				List<CollectionSetRewardScale> list = instance.CollectionSetRewardScaleList;
				List<CollectionSetRewardScale> list2 = list;
				if (list == null)
				{
					list = new List<CollectionSetRewardScale>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					CollectionSetRewardScale item = Read((CollectionSetRewardScale)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.CollectionSetRewardScaleList = list2;
				}
				break;
			}
			case 84:
				instance.NewUserBonusRTP = protoReader.ReadSingle();
				break;
			case 85:
				instance.NewUserBonusRTPLevelDecay = protoReader.ReadInt32();
				break;
			case 86:
			{
				// The fully qualified type names the LobbyItemGroup declared in the Lobby
				// namespace; the same element reader serves FTUELobbyItemGroups at field 108.
				List<BeltaZo.Domain.Entities.Lobby.LobbyItemGroup> list = instance.LobbyItemGroups;
				List<BeltaZo.Domain.Entities.Lobby.LobbyItemGroup> list2 = list;
				if (list == null)
				{
					list = new List<BeltaZo.Domain.Entities.Lobby.LobbyItemGroup>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					BeltaZo.Domain.Entities.Lobby.LobbyItemGroup item = Read((BeltaZo.Domain.Entities.Lobby.LobbyItemGroup)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.LobbyItemGroups = list2;
				}
				break;
			}
			case 87:
			{
				List<FeaturedLobbyItem> list = instance.FeaturedLobbyItems;
				List<FeaturedLobbyItem> list2 = list;
				if (list == null)
				{
					list = new List<FeaturedLobbyItem>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					// Elements are read through the LobbyItem overload, which may return a derived
					// type, and then cast. If the stream produces a LobbyItem that is not a
					// FeaturedLobbyItem, the cast throws InvalidCastException and reading stops
					// part-way.
					FeaturedLobbyItem item = (FeaturedLobbyItem)Read((LobbyItem)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.FeaturedLobbyItems = list2;
				}
				break;
			}
			case 88:
				instance.SlotsRespinNearMissTime = protoReader.ReadSingle();
				break;
			case 89:
				instance.ScratchFrenzyBaseCount = protoReader.ReadInt32();
				break;
			case 90:
				// Booleans are read as varints; a later occurrence of the field in the stream
				// overwrites an earlier one.
				instance.TriggerLuckOnPurchase = protoReader.ReadBoolean();
				break;
			case 91:
			{
				// CollectionSetsDefaults, CollectionSets and FTUECollectionSets all use the
				// CollectionSet reader but stay separate lists on the instance.
				List<CollectionSet> list = instance.CollectionSetsDefaults;
				List<CollectionSet> list2 = list;
				if (list == null)
				{
					list = new List<CollectionSet>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					CollectionSet item = Read((CollectionSet)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.CollectionSetsDefaults = list2;
				}
				break;
			}
			case 92:
				instance.ScratchBaseRTPScale = protoReader.ReadSingle();
				break;
			case 93:
			{
				List<AdNetwork> list = instance.AdNetworks;
				List<AdNetwork> list2 = list;
				if (list == null)
				{
					list = new List<AdNetwork>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					AdNetwork item = Read((AdNetwork)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.AdNetworks = list2;
				}
				break;
			}
			case 94:
				instance.SlotsSkillStopAnimationTime = protoReader.ReadSingle();
				break;
			case 95:
				instance.SlotsReelMusicFadeOutTime = protoReader.ReadSingle();
				break;
			case 96:
				instance.SlotsReelMusicFadeInTime = protoReader.ReadSingle();
				break;
			case 97:
				instance.SlotsShowBigWinDuringSkillStop = protoReader.ReadBoolean();
				break;
			case 98:
			{
				List<FTUELoadFlow> list = instance.FTUELoadFlowList;
				List<FTUELoadFlow> list2 = list;
				if (list == null)
				{
					list = new List<FTUELoadFlow>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					FTUELoadFlow item = Read((FTUELoadFlow)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.FTUELoadFlowList = list2;
				}
				break;
			}
			// Field 99 has no case and falls through to SkipField, so numbering jumps from 98 to
			// 100 here.
			case 100:
				instance.SlotsDefaultBurstChance = protoReader.ReadSingle();
				break;
			case 101:
				instance.SlotsAutoSpinTimeScale = protoReader.ReadSingle();
				break;
			case 102:
			{
				List<FTUEStep> list = instance.FTUEStepList;
				List<FTUEStep> list2 = list;
				if (list == null)
				{
					list = new List<FTUEStep>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					FTUEStep item = Read((FTUEStep)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.FTUEStepList = list2;
				}
				break;
			}
			case 103:
				instance.SlotsSkillStopSpeedMult = protoReader.ReadSingle();
				break;
			case 104:
				instance.SlotsSkillStopBouncePower = protoReader.ReadSingle();
				break;
			case 105:
				instance.SlotsSkillStopBounceTimeMult = protoReader.ReadSingle();
				break;
			case 106:
				instance.SlotsSkillStopBounceScaleMult = protoReader.ReadSingle();
				break;
			case 107:
				instance.InitialCharmPieceChance = protoReader.ReadSingle();
				break;
			case 108:
			{
				List<BeltaZo.Domain.Entities.Lobby.LobbyItemGroup> list = instance.FTUELobbyItemGroups;
				List<BeltaZo.Domain.Entities.Lobby.LobbyItemGroup> list2 = list;
				if (list == null)
				{
					list = new List<BeltaZo.Domain.Entities.Lobby.LobbyItemGroup>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					BeltaZo.Domain.Entities.Lobby.LobbyItemGroup item = Read((BeltaZo.Domain.Entities.Lobby.LobbyItemGroup)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.FTUELobbyItemGroups = list2;
				}
				break;
			}
			case 109:
			{
				List<CollectionSet> list = instance.FTUECollectionSets;
				List<CollectionSet> list2 = list;
				if (list == null)
				{
					list = new List<CollectionSet>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					CollectionSet item = Read((CollectionSet)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.FTUECollectionSets = list2;
				}
				break;
			}
			case 110:
			{
				List<FTUEGroupSet> list = instance.FTUEGroupSets;
				List<FTUEGroupSet> list2 = list;
				if (list == null)
				{
					list = new List<FTUEGroupSet>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					FTUEGroupSet item = Read((FTUEGroupSet)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.FTUEGroupSets = list2;
				}
				break;
			}
			case 111:
			{
				List<FTUEGameRules> list = instance.FTUEGameRules;
				List<FTUEGameRules> list2 = list;
				if (list == null)
				{
					list = new List<FTUEGameRules>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					FTUEGameRules item = Read((FTUEGameRules)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.FTUEGameRules = list2;
				}
				break;
			}
			case 112:
				instance.AfterChestOpenDelay = protoReader.ReadSingle();
				break;
			case 113:
				instance.SlotsFastSpinSpeedScale = protoReader.ReadSingle();
				break;
			case 114:
				instance.ScratchWinPause = protoReader.ReadSingle();
				break;
			case 115:
				instance.FlashSaleFirstShowingDelay = protoReader.ReadSingle();
				break;
			case 116:
				instance.SlotsReelSongFadeDelay = protoReader.ReadSingle();
				break;
			case 117:
				instance.SlotsReelSoundFadeDelay = protoReader.ReadSingle();
				break;
			case 118:
				instance.SlotsReelSongFadeTime = protoReader.ReadSingle();
				break;
			case 119:
				instance.SlotsReelSoundFadeTime = protoReader.ReadSingle();
				break;
			case 120:
				instance.SlotsReelAudioFadeUpTime = protoReader.ReadSingle();
				break;
			case 121:
				instance.PushNotifIncentiveLevel = protoReader.ReadInt32();
				break;
			case 122:
			{
				// Maps one integer to another through a KeyValuePair<int,int> entry reader;
				// duplicate keys throw just as they do in the other dictionaries.
				Dictionary<int, int> dictionary = instance.DatabaseIdToSlotVersion;
				Dictionary<int, int> dictionary2 = dictionary;
				if (dictionary == null)
				{
					dictionary = new Dictionary<int, int>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					KeyValuePair<int, int> keyValuePair = Read(default(KeyValuePair<int, int>), protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					dictionary.Add(keyValuePair.Key, keyValuePair.Value);
				}
				while (protoReader.TryReadFieldHeader(num2));
				dictionary2 = ((dictionary2 == dictionary) ? null : dictionary);
				if (dictionary2 != null)
				{
					instance.DatabaseIdToSlotVersion = dictionary2;
				}
				break;
			}
			case 123:
			{
				List<BonusGamesData> list = instance.BonusGames;
				List<BonusGamesData> list2 = list;
				if (list == null)
				{
					list = new List<BonusGamesData>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					BonusGamesData item = Read((BonusGamesData)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					list.Add(item);
				}
				while (protoReader.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					instance.BonusGames = list2;
				}
				break;
			}
			case 124:
				// The only 64-bit integer field in this message, so it must be written with a
				// 64-bit-compatible encoding for large values to survive.
				instance.CreditExploitThreshold = protoReader.ReadInt64();
				break;
			case 130:
			{
				// Each entry maps a string key to a whole list of IIndexedGameItem, and both parts
				// come from a single nested entry message.
				Dictionary<string, List<IIndexedGameItem>> dictionary = instance.SlotsCraftGameData;
				Dictionary<string, List<IIndexedGameItem>> dictionary2 = dictionary;
				if (dictionary == null)
				{
					dictionary = new Dictionary<string, List<IIndexedGameItem>>();
				}
				num2 = protoReader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(protoReader);
					// The entry reader builds the value list, which is stored as given; an
					// existing dictionary only gains new keys and never has its lists merged.
					KeyValuePair<string, List<IIndexedGameItem>> keyValuePair = Read(default(KeyValuePair<string, List<IIndexedGameItem>>), protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					dictionary.Add(keyValuePair.Key, keyValuePair.Value);
				}
				while (protoReader.TryReadFieldHeader(num2));
				dictionary2 = ((dictionary2 == dictionary) ? null : dictionary);
				if (dictionary2 != null)
				{
					instance.SlotsCraftGameData = dictionary2;
				}
				break;
			}
			case 132:
				instance.CraftTrayQuantityDivisor = protoReader.ReadInt32();
				break;
			case 135:
				instance.BattleSlotsDatabaseId = protoReader.ReadInt32();
				break;
			case 137:
				instance.MonsterChestGemsPerHour = protoReader.ReadInt32();
				break;
			case 138:
				instance.BaseCommunityChestCredits = protoReader.ReadInt32();
				break;
			case 139:
				instance.FirstHeroFindChanceScale = protoReader.ReadSingle();
				break;
			case 140:
				instance.SpellHitAnimationTime = protoReader.ReadSingle();
				break;
			case 141:
				// Like Id, a null string leaves ChestRarityIconNames unchanged rather than
				// clearing it.
				text = protoReader.ReadString();
				if (text != null)
				{
					instance.ChestRarityIconNames = text;
				}
				break;
			case 142:
				instance.PlayerStartCredits = protoReader.ReadInt32();
				break;
			case 144:
				instance.ExtraLootChanceMult = protoReader.ReadSingle();
				break;
			case 145:
				instance.PlayerHeroId = protoReader.ReadInt32();
				break;
			case 146:
				instance.ContinueBattleExtraGemsCost = protoReader.ReadInt32();
				break;
			case 147:
				instance.TravelingMerchantMaxItems = protoReader.ReadInt32();
				break;
			case 148:
				instance.TravelingMerchantResetMinutes = protoReader.ReadInt32();
				break;
			case 149:
				instance.BattleDefeatTimerSeconds = protoReader.ReadInt32();
				break;
			case 150:
				instance.ContinueBattleBaseCostPercent = protoReader.ReadSingle();
				break;
			case 151:
				instance.ComboMeterBaseRespinCost = protoReader.ReadInt32();
				break;
			case 152:
				instance.HealthTickInterval = protoReader.ReadInt32();
				break;
			case 153:
				instance.HealthTickPercent = protoReader.ReadSingle();
				break;
			case 154:
				instance.UseCharms = protoReader.ReadBoolean();
				break;
			// SkipField consumes the unknown field's payload according to its wire type. This lets
			// newer or unrelated data pass through without breaking the read, at the cost of
			// losing that data.
			default:
				protoReader.SkipField();
				break;
			}
		}
		// Reached when the message contained no fields and no instance was supplied, such as an
		// empty sub-item; a Game with default values is created and registered so the caller still
		// gets an object.
		if (instance == null)
		{
			Game obj = new Game();
			ProtoReader.NoteObject(obj, protoReader);
			instance = obj;
		}
		// Returns the caller's own instance when one was passed in, otherwise the Game created
		// during reading.
		return instance;
	}
}
