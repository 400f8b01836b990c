/*
 * Builds and queries the store catalogue of purchasable items and the packs they grant. Each
 * MonetizationItem is a store entry keyed by Id and ProductId, and its Packs list holds ids that
 * resolve to MonetizationPack entries in PackItems. The pack entries carry credits, weighted charm
 * lists or other rewards. SetupData fills both lists in a fixed order, using AddMonetizationPack
 * for the single-pack credit entries and inline initializers for charm, starter, lobby and
 * seasonal packs. The query methods all resolve through GetStoreItemByProductId or
 * GetStoreItemById and then GetPackItemById, and PrintMonetizationCreditsPacks reports credits per
 * price from the same two lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Services;

namespace BeltaZo.Domain.Entities.Monetization {
	[Serializable]
	[ProtoContract]
	public class MonetizationData {
		/// <summary>
		/// Pack id of the random single-charm pack built in SetupData; no store item lists it, so
		/// GetProductIdByPackId returns string.Empty for it.
		/// </summary>
		[ProtoMember( 1 )]
		public const int RandomCharmsPackId = 20000;
		[ProtoMember( 2 )]
		public const int CharmsStartId = 1000;
		[ProtoMember( 3 )]
		public const int StarterPackId = 5000;
		/// <summary>
		/// Pack-only id: SetupData adds a pack with this id but no store item that references it.
		/// </summary>
		[ProtoMember( 6 )]
		public const int Halloween2014PackId = 3210;
		/// <summary>
		/// The three lobby pack ids are also used as the ids of their hidden store items, so item
		/// id and pack id coincide for these entries.
		/// </summary>
		[ProtoMember( 7 )]
		public const int LobbyCharmPackId = 3211;
		[ProtoMember( 8 )]
		public const int LobbyCharmPackId2 = 3212;
		[ProtoMember( 9 )]
		public const int LobbyCharmPackId3 = 3213;

		/// <summary>
		/// Product id of the starter pack item. PrintMonetizationCreditsPacks skips any product id
		/// containing "starterpack", which matches this value.
		/// </summary>
		[ProtoMember( 10 )]
		public const string StarterPackProductId = "calvadex_pack_starterpack_01";
		[ProtoMember( 11 )]
		public const string QuickPickCreditsProductId = "calvadex_pack_credits_07";
		[ProtoMember( 12 )]
		public const string ExtraSpinProductId = "calvadex_pack_extraspin_01";
		/// <summary>
		/// Used as both the pack id and the store item id of the hidden push-notification entry.
		/// </summary>
		[ProtoMember( 11 )]
		public const int PushNotificationPackId = 10000;
		/// <summary>
		/// Gem packs are numbered from here: SetupData resets its counter to this value and
		/// pre-increments it, so they get ids 30001–30006.
		/// </summary>
		[ProtoMember( 12 )]
		public const int SlotscraftStartId = 30000;

		/// <summary>
		/// Store entries, searched linearly and in insertion order by every lookup, so on duplicate
		/// ids or product ids the first added wins.
		/// </summary>
		[ProtoMember( 4 )]
		public IList<MonetizationItem> StoreItems { get; set; }
		/// <summary>
		/// Pack definitions referenced by id from MonetizationItem.Packs. GetPackItemById returns
		/// the first match, or null when no pack has the id.
		/// </summary>
		[ProtoMember( 5 )]
		public IList<MonetizationPack> PackItems { get; set; }

		/// <summary>
		/// True only when the product exists and every one of its packs grants credits and no
		/// charms. The loop resets the flag and stops at the first pack that fails, so one mixed
		/// pack makes the whole item false.
		/// </summary>
		public bool IsCreditPack( string productId ) {
			MonetizationItem item = GetStoreItemByProductId( productId );
			if(item == null) {
				return false;
			}

			// Starts false, so an item with an empty Packs list reports false rather than true.
			bool containsCredits = false;

			foreach(int packId in item.Packs) {
				MonetizationPack pack = GetPackItemById( packId );
				if(pack.NumCredits > 0 && pack.NumCharms == 0) {
					containsCredits = true;
				}
				else {
					containsCredits = false;
					break;
				}
			}

			return containsCredits;
		}

		/// <summary>
		/// Same all-packs scan as IsCreditPack but the test is only NumCharms &gt; 0; credits in a
		/// pack do not disqualify it. An unknown product id or an empty Packs list gives false.
		/// </summary>
		public bool IsCharmPack( string productId ) {
			MonetizationItem item = GetStoreItemByProductId( productId );
			if(item == null) {
				return false;
			}

			bool containsCharms = false;

			foreach(int packId in item.Packs) {
				MonetizationPack pack = GetPackItemById( packId );
				if(pack.NumCharms > 0) {
					containsCharms = true;
				}
				else {
					containsCharms = false;
					break;
				}
			}

			return containsCharms;
		}

		/// <summary>
		/// Collects store-visible items whose packs all carry charms, keeping StoreItems order;
		/// hidden entries such as the lobby and push-notification items are filtered by ShowInStore
		/// first.
		/// </summary>
		public List<MonetizationItem> GetStoreCharmPacks() {
			List<MonetizationItem> packs = new List<MonetizationItem>();

			foreach(MonetizationItem item in StoreItems) {
				// Visibility is checked before IsCharmPack so hidden items never reach the pack
				// lookups.
				if(item.ShowInStore == false) {
					continue;
				}

				if(!IsCharmPack( item.ProductId )) {
					continue;
				}

				packs.Add( item );
			}

			return packs;
		}


		/// <summary>
		/// Maps a pack id (not a store item id) to a prefab path. For example, 1009 gives
		/// "CharmPacks/Pack_SpiritAnimals". The dictionary is rebuilt on every call.
		/// </summary>
		public string GetStorePackPrefabName( int packId ) {
			string prefix = "Pack_";
			Dictionary<int, string> dict = new Dictionary<int, string>();
			dict[CharmsStartId + 1] = "LuckyTreasures";
			dict[CharmsStartId + 2] = "MagicAmulets";
			dict[CharmsStartId + 3] = "PuppyPack";
			dict[CharmsStartId + 4] = "Wings";
			dict[CharmsStartId + 9] = "SpiritAnimals";
			dict[CharmsStartId + 11] = "GoldenRelics";
			// Any unmapped id, such as a credit pack id or 1005, falls back to the Lucky Treasures
			// entry, so the result is never a missing-key lookup.
			if(dict.ContainsKey( packId ) == false) {
				packId = CharmsStartId + 1;
			}
			return "CharmPacks/" + prefix + dict[packId];
		}

		/// <summary>
		/// First store item with the id, or null; item ids and pack ids share numbers in places, so
		/// pass an item id here.
		/// </summary>
		public MonetizationItem GetStoreItemById( int id ) {
			return StoreItems.FirstOrDefault( x => x.Id == id );
		}

		/// <summary>
		/// Exact, case-sensitive ProductId match; returns null when absent, which the Is*Pack and
		/// GetCreditsSum methods treat as false or 0.
		/// </summary>
		public MonetizationItem GetStoreItemByProductId( string productId ) {
			return StoreItems.FirstOrDefault( x => x.ProductId == productId );
		}

		/// <summary>
		/// Returns the first store item, in list order, whose Packs contains the id. Pack 1001 is
		/// listed by items 1001, 1002 and the starter item, and item 1001 was added first, so its
		/// product id is returned. An id with no owner, such as 3210, gives string.Empty.
		/// </summary>
		public string GetProductIdByPackId( int id ) {
			MonetizationItem item = StoreItems.FirstOrDefault( x => x.Packs.Contains( id ) );
			return item != null ? item.ProductId : string.Empty;
		}

		/// <summary>
		/// Linear search of PackItems; null when the id is unknown.
		/// </summary>
		public MonetizationPack GetPackItemById( int id ) {
			return PackItems.FirstOrDefault( x => x.Id == id );
		}

		/// <summary>
		/// Adds NumCredits across all packs of the product, skipping packs that are missing or hold
		/// no positive credits. Null lists, an unknown product or null Packs give 0. For example, a
		/// pack defined with "100" is stored as 1000, so that product sums to 1000.
		/// </summary>
		public int GetCreditsSum( string productId ) {
			if(StoreItems == null || PackItems == null) {
				return 0;
			}

			MonetizationItem item = GetStoreItemByProductId( productId );

			if(item == null || item.Packs == null) {
				return 0;
			}

			int sum = 0;

			foreach(int packId in item.Packs) {
				MonetizationPack pack = GetPackItemById( packId );
				// Null-checking here lets an item refer to a pack id that is absent without
				// throwing.
				if(pack != null && pack.NumCredits > 0) {
					sum += pack.NumCredits;
				}
			}

			return sum;
		}

		/// <summary>
		/// Same summation as the product-id overload, but the item is found by store item id.
		/// </summary>
		public int GetCreditsSum( int monetizationItemId ) {
			if(StoreItems == null || PackItems == null) {
				return 0;
			}

			MonetizationItem item = GetStoreItemById( monetizationItemId );

			if(item == null || item.Packs == null) {
				return 0;
			}

			int sum = 0;

			foreach(int packId in item.Packs) {
				MonetizationPack pack = GetPackItemById( packId );
				if(pack != null && pack.NumCredits > 0) {
					sum += pack.NumCredits;
				}
			}

			return sum;
		}

		/// <summary>
		/// True when the product exists and has a positive NumberInStore; in the shown catalogue
		/// only the starter pack item sets it, to 1.
		/// </summary>
		public bool HasLimitedInventory( string productId ) {
			MonetizationItem item = GetStoreItemByProductId( productId );
			return item != null && item.NumberInStore > 0;
		}

		/// <summary>
		/// Starts with empty lists so the lookup methods and SetupData can add and search without
		/// null checks.
		/// </summary>
		public MonetizationData() {
			StoreItems = new List<MonetizationItem>();
			PackItems = new List<MonetizationPack>();
		}

		/// <summary>
		/// Builds the full catalogue from scratch on each call. The order matters: credit entries
		/// first, then charm, starter, push, lobby, spirit, golden and Halloween entries. Id-based
		/// lookups return the first match, so this order decides which entry wins.
		/// </summary>
		public static MonetizationData SetupData() {
			MonetizationData data = new MonetizationData();

			MonetizationPack pack = null;
			MonetizationItem item = null;

			// Shared counter for AddMonetizationPack calls; it is pre-incremented, so the first
			// credit entry gets id 1.
			int incrementId = 0;

			// Credit amounts are passed as text and multiplied by 10 in AddMonetizationPack, so
			// "100" becomes 1000 credits. The seven entries with ids 1–7 are the only ones flagged
			// showInStore. Id 5 is marked most popular and id 7 best value.
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_001", "0.99", "", "100", "", true );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_002", "1.99", "", "300", "", true );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_003", "4.99", "", "1000", "", true );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_004", "9.99", "", "2400", "", true );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_005", "19.99", "", "6000", "", true, null, true );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_006", "49.99", "", "20000", "", true );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_009", "99.99", "", "50000", "", true, null, false, true );
			
			// Gets id 8 and, with no showInStore argument, stays hidden.
			AddMonetizationPack( data, ++incrementId, QuickPickCreditsProductId, "0.99", "Quick Pick", "500" );
			// Resetting to 9 makes the next pre-increment produce id 10, so id 9 is never assigned
			// here and the ids 10–22 line up with product suffixes 010–022.
			incrementId = 9;
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_010", "2.99", "Stack of Credits", "500" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_011", "3.99", "Supply of Credits", "750" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_012", "5.99", "Bag of Credits", "1250" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_013", "7.99", "Bucket of Credits", "1750" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_014", "11.99", "Ton of Credits", "3000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_015", "13.99", "Tower of Credits", "3600" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_016", "15.99", "Large Bag of Credits", "4200" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_017", "17.99", "Large Pile of Credits", "5000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_018", "24.99", "Large Bucket of Credits", "8000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_019", "29.99", "Large Tower of Credits", "10000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_020", "34.99", "Massive Stack of Credits", "12500" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_021", "39.99", "Massive Pile of Credits", "15000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_022", "74.99", "Massive Truckload of Credits", "35000" );
			// Kept in step with incrementId: the first call below pre-increments both to 23,
			// giving product suffix "023" and item id 23. The last call gets 39 and "039".
			int hiddenId = 22;
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "6.99", "", "1500" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "8.99", "", "2100" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "10.99", "", "2750" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "12.99", "", "3300" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "14.99", "", "3900" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "16.99", "", "4600" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "18.99", "", "5500" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "23.99", "", "7500" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "27.99", "", "9000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "31.99", "", "11000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "35.99", "", "13000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "43.99", "", "17000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "47.99", "", "19000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "59.99", "", "26000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "69.99", "", "32000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "79.99", "", "38000" );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_credits_0" + ++hiddenId, "84.99", "", "41000" );

			// Id 40. Passing "0" credits gives a pack with zero credits whose only grant is the
			// extra wheel spin in OtherItems, so IsCreditPack returns false for it.
			AddMonetizationPack( data, ++incrementId, ExtraSpinProductId, "1.99", "", "0", "", false, new List<RewardEntry>{new RewardEntry{RewardAmount = 1, RewardType = RewardType.ExtraPrizeWheelSpin}} );

			// Ids 41 and 42. Both are zero-credit packs that grant a collection set through
			// OtherItems, priced differently.
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_completeset_01", "4.99", "", "0", "", false, new List<RewardEntry>{new RewardEntry{RewardAmount = 1, RewardType = RewardType.CollectionSet}} );
			AddMonetizationPack( data, ++incrementId, "calvadex_pack_completeset_02", "2.99", "", "0", "", false, new List<RewardEntry>{new RewardEntry{RewardAmount = 1, RewardType = RewardType.CollectionSet}} );

			// Jumps to the gem range so these ids cannot collide with the credit ids 1–42.
			incrementId = SlotscraftStartId;
			// Here "Gems" lands in the descStr parameter, so these items get "Gems" as their
			// description and the default name, since nameStr is empty.
			AddMonetizationPack( data, ++incrementId, "calvadex_slotscraft_pack_gems_001", "0.99", "", "100", "Gems", true );
			AddMonetizationPack( data, ++incrementId, "calvadex_slotscraft_pack_gems_002", "4.99", "", "300", "Gems", true );
			AddMonetizationPack( data, ++incrementId, "calvadex_slotscraft_pack_gems_003", "9.99", "", "1000", "Gems", true );
			AddMonetizationPack( data, ++incrementId, "calvadex_slotscraft_pack_gems_004", "19.99", "", "2400", "Gems", true );
			AddMonetizationPack( data, ++incrementId, "calvadex_slotscraft_pack_gems_005", "49.99", "", "6000", "Gems", true );
			AddMonetizationPack( data, ++incrementId, "calvadex_slotscraft_pack_gems_006", "99.99", "", "20000", "Gems", true );

			#region RandomCharmsPack

			// The charms and mcharm variables are reused for every section below; each section
			// assigns a fresh list before filling it, so no list is shared between packs.
			List<MonetizationCharm> charms = null;
			MonetizationCharm mcharm = null;

			charms = new List<MonetizationCharm>();

			// The five entries each weigh 0.2, so the weights add to 1.0.
			mcharm = new MonetizationCharm();
			mcharm.CharmId = 0;
			mcharm.Weight = 0.2f;
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 29;
			mcharm.Weight = 0.2f;
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 41;
			mcharm.Weight = 0.2f;
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 53;
			mcharm.Weight = 0.2f;
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 65;
			mcharm.Weight = 0.2f;
			charms.Add( mcharm );

			// NumCharms 1 with no store item referencing this pack.
			pack = new MonetizationPack {
				Id = RandomCharmsPackId,
				Charms = charms,
				NumCharms = 1
			};

			pack.Charms = charms;

			data.PackItems.Add( pack );

			#endregion

			#region LuckyTreasuresID = 1

			// In this table and the Magic Amulet table the weights are 0.1, 0.15, 0.25 and 0.5,
			// summing to 1.0.
			charms = new List<MonetizationCharm>();

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 107;
			mcharm.Weight = 0.1f;
			mcharm.Animation = "PopupCharms/PopupCharmRabbitsFoot_v2";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmRabbitsFoot_v2";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 95;
			mcharm.Weight = 0.15f;
			mcharm.Animation = "PopupCharms/PopupCharmEmeraldFive_v2";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmEmeraldFive_v2";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 83;
			mcharm.Weight = 0.25f;
			mcharm.Animation = "PopupCharms/PopupCharmHorseshoe";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmHorseshoe";
			charms.Add( mcharm );

			// CharmId -1 has empty animation strings, unlike the real charms above it; each charm
			// pack here ends with such an entry.
			mcharm = new MonetizationCharm();
			mcharm.CharmId = -1;
			mcharm.Weight = 0.5f;
			mcharm.Animation = "";
			mcharm.LargeAnimation = "";
			charms.Add( mcharm );

			// Pack id 1001 is owned by the two Lucky Treasures items and, through packId below, by
			// the starter item as well.
			pack = new MonetizationPack {
				Id = CharmsStartId + 1,
				Charms = charms,
				NumCharms = 3,
				AnimationFileName = "charmPurchases/LuckyPack_v2.swf",
				AnimationClassName = "CharmPackLucky",
				MobileAnimationFileName = "StoreOpenPackLucky"
			};


			data.PackItems.Add( pack );

			// Single-pack item at 0.99; the x4 item below points at the same pack and sets
			// NumberToPurchase to 4 instead of adding more pack ids.
			item = new MonetizationItem {
				Id = CharmsStartId + 1,
				ProductId = "calvadex_pack_charm_01",
				Name = "Lucky Treasures",
				Description = "Get a Lucky Treasures Pack!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_luckytreasures_128x128_001.jpg",
				Price = 0.99f,
				NumberToPurchase = 1,
				ImageUrl = "LuckyTreasuresPack",
				LogoUrl = "LuckyTreasuresLogo",
				IconUrl = "LuckyTreasuresIcon",
				SpecialRewardPackId = 0,
				SpecialRewardPackChance = 0
			};


			// The item stores only the pack id; the pack itself is reached later through
			// GetPackItemById.
			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );

			// Same pack as the single item, at 2.99 for four.
			item = new MonetizationItem {
				Id = CharmsStartId + 2,
				ProductId = "calvadex_pack_charm_02",
				Name = "Lucky Treasures x4",
				Description = "Get Four Lucky Treasures Packs!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_luckytreasures_128x128_001.jpg",
				Price = 2.99f,
				NumberToPurchase = 4,
				ImageUrl = "LuckyTreasuresPack",
				LogoUrl = "LuckyTreasuresLogo",
				IconUrl = "LuckyTreasuresIcon",
				SpecialRewardPackId = 0,
				SpecialRewardPackChance = 0
			};


			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );

			#endregion

			// Captures 1001, the Lucky Treasures pack id, before pack is reassigned. The starter
			// item adds it alongside the starter pack.
			int packId = pack.Id;

			#region MagicAmuletsID=3

			charms = new List<MonetizationCharm>();

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 143;
			mcharm.Weight = 0.1f;
			mcharm.Animation = "PopupCharms/PopupCharmHeart_v2";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmHeart_v2";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 131;
			mcharm.Weight = 0.15f;
			mcharm.Animation = "PopupCharms/PopupCharmTeardrop_v2";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmTeardrop_v2";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 119;
			mcharm.Weight = 0.25f;
			mcharm.Animation = "PopupCharms/PopupCharmGuitarPick";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmGuitarPick";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = -1;
			mcharm.Weight = 0.5f;
			mcharm.Animation = "";
			mcharm.LargeAnimation = "";
			charms.Add( mcharm );

			// Pack id 1002, reused by the lobby packs' mobile animation name.
			pack = new MonetizationPack {
				Id = CharmsStartId + 2,
				Charms = charms,
				NumCharms = 3,
				AnimationFileName = "charmPurchases/AmuletPack_v2.swf",
				AnimationClassName = "CharmPackAmulet",
				MobileAnimationFileName = "StoreOpenPackGem"
			};


			data.PackItems.Add( pack );

			// From here store item ids run one step ahead of pack ids: item 1003 points at pack
			// 1002.
			item = new MonetizationItem {
				Id = CharmsStartId + 3,
				ProductId = "calvadex_pack_charm_03",
				Name = "Magic Amulet Pack",
				Description = "Get a Magic Amulet Pack!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_magicamulets_128x128_001.jpg",
				Price = 0.99f,
				NumberToPurchase = 1,
				ImageUrl = "MagicAmuletPack",
				LogoUrl = "MagicAmuletsLogo",
				IconUrl = "MagicAmuletIcon",
				SpecialRewardPackId = 0,
				SpecialRewardPackChance = 0
			};


			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );

			item = new MonetizationItem {
				Id = CharmsStartId + 4,
				ProductId = "calvadex_pack_charm_04",
				Name = "Magic Amulet Pack x4",
				Description = "Get Four Magic Amulet Packs!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_magicamulets_128x128_001.jpg",
				Price = 2.99f,
				NumberToPurchase = 4,
				ImageUrl = "MagicAmuletPack",
				LogoUrl = "MagicAmuletsLogo",
				IconUrl = "MagicAmuletIcon",
				SpecialRewardPackId = 0,
				SpecialRewardPackChance = 0
			};


			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );
			#endregion

			#region PuppyPackID = 4

			charms = new List<MonetizationCharm>();

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 179;
			mcharm.Weight = 0.1f;
			mcharm.Animation = "PopupCharms/PopupCharmDogRane";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmDogRane";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 167;
			mcharm.Weight = 0.2f;
			mcharm.Animation = "PopupCharms/PopupCharmDogOthello";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmDogOthello";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 155;
			mcharm.Weight = 0.3f;
			mcharm.Animation = "PopupCharms/PopupCharmDogRoary_v2";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmDogRoary_v2";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = -1;
			mcharm.Weight = 0.4f;
			mcharm.Animation = "";
			mcharm.LargeAnimation = "";
			charms.Add( mcharm );

			// Pack id 1003. Its weights are 0.1, 0.2, 0.3 and 0.4, summing to 1.0.
			pack = new MonetizationPack {
				Id = CharmsStartId + 3,
				Charms = charms,
				NumCharms = 3,
				AnimationFileName = "charmPurchases/PuppyPack_v2.swf",
				AnimationClassName = "CharmPackPuppy",
				MobileAnimationFileName = "StoreOpenPackPuppy"
			};


			data.PackItems.Add( pack );

			// Items 1005 and 1006 both reference pack 1003.
			item = new MonetizationItem {
				Id = CharmsStartId + 5,
				ProductId = "calvadex_pack_charm_05",
				Name = "Puppy Pack",
				Description = "Get a Puppy Pack!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_puppypack_128x128_001.jpg",
				Price = 1.99f,
				NumberToPurchase = 1,
				ImageUrl = "PuppyPack",
				LogoUrl = "PuppyPackLogo",
				IconUrl = "PuppyIcon",
				SpecialRewardPackId = 0,
				SpecialRewardPackChance = 0
			};


			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );

			item = new MonetizationItem {
				Id = CharmsStartId + 6,
				ProductId = "calvadex_pack_charm_06",
				Name = "Puppy Pack x4",
				Description = "Get Four Puppy Packs!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_puppypack_128x128_001.jpg",
				Price = 5.99f,
				NumberToPurchase = 4,
				ImageUrl = "PuppyPack",
				LogoUrl = "PuppyPackLogo",
				IconUrl = "PuppyIcon",
				SpecialRewardPackId = 0,
				SpecialRewardPackChance = 0
			};

			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );
			#endregion

			#region WingPackID = 5

			// Weights 0.15, 0.25, 0.3 and 0.3, summing to 1.0.
			charms = new List<MonetizationCharm>();

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 215;
			mcharm.Weight = 0.15f;
			mcharm.Animation = "PopupCharms/PopupCharmButterfly_v2";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmButterfly_v2";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 203;
			mcharm.Weight = 0.25f;
			mcharm.Animation = "PopupCharms/PopupCharmPeacock";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmPeacock";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 191;
			mcharm.Weight = 0.3f;
			mcharm.Animation = "PopupCharms/PopupCharmHummingbird";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmHummingbird";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = -1;
			mcharm.Weight = 0.3f;
			mcharm.Animation = "";
			mcharm.LargeAnimation = "";
			charms.Add( mcharm );

			// Pack id 1004, referenced by items 1007 and 1008.
			pack = new MonetizationPack {
				Id = CharmsStartId + 4,
				Charms = charms,
				NumCharms = 3,
				AnimationFileName = "charmPurchases/WingPack_v2.swf",
				AnimationClassName = "CharmPackWing",
				MobileAnimationFileName = "StoreOpenPackWings"
			};


			data.PackItems.Add( pack );

			item = new MonetizationItem {
				Id = CharmsStartId + 7,
				ProductId = "calvadex_pack_charm_07",
				Name = "Wings of Fortune",
				Description = "Get a Wings of Fortune Pack!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_wingsoffortune_128x128_001.jpg",
				Price = 2.99f,
				NumberToPurchase = 1,
				ImageUrl = "WingsOfFortunePack",
				LogoUrl = "WingsOfFortuneLogo",
				IconUrl = "WingsOfFortuneIcon",
				SpecialRewardPackId = 0,
				SpecialRewardPackChance = 0
			};


			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );

			item = new MonetizationItem {
				Id = CharmsStartId + 8,
				ProductId = "calvadex_pack_charm_08",
				Name = "Wings of Fortune x4",
				Description = "Get Four Wings of Fortune Packs!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_wingsoffortune_128x128_001.jpg",
				Price = 8.99f,
				NumberToPurchase = 4,
				ImageUrl = "WingsOfFortunePack",
				LogoUrl = "WingsOfFortuneLogo",
				IconUrl = "WingsOfFortuneIcon",
				SpecialRewardPackId = 0,
				SpecialRewardPackChance = 0
			};

			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );

			#endregion

			#region StarterPackItemPackId=6 (credits pack + other specific items pack )

			// One charm with weight 1.0, so the starter pack's charm list has a single entry.
			charms = new List<MonetizationCharm>();

			mcharm = new MonetizationCharm();
			mcharm.Weight = 1.0f;
			mcharm.CharmId = 700;
			charms.Add( mcharm );

			// Credits are written directly here and are not multiplied by 10, unlike the entries
			// created by AddMonetizationPack.
			pack = new MonetizationPack {
				Id = StarterPackId,
				NumCredits = 10000,
				SaleNumCredits = 10000,
				Charms = charms
			};

			data.PackItems.Add( pack );

			// Limited to one (NumberInStore), which HasLimitedInventory reports. SalePrice is 0.99
			// against a Price of 3.99.
			item = new MonetizationItem {
				Id = StarterPackId,
				NumberInStore = 1,
				ProductId = StarterPackProductId,
				Name = "Starter Pack",
				Description = "Get a Starter Pack with a Magic Amulet Pack, a Puppy Pack and 2500 Credits!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_starter_128x128_001.jpg",
				Price = 3.99f,
				SalePrice = 0.99f,
				NumberToPurchase = 1,
				ImageUrl = "WingsOfFortunePack",
				LogoUrl = "WingsOfFortuneLogo",
				IconUrl = "WingsOfFortuneIcon"
			};


			// Order of Packs: the Lucky Treasures pack 1001 first, then the starter pack 5000.
			// Because of this, IsCreditPack sees a charm pack first and returns false for this
			// product.
			item.Packs.Add( packId );
			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );

			#endregion

			#region PushNotificationsPack = 7
			// Single charm with weight 1.0.
			charms = new List<MonetizationCharm>();

			mcharm = new MonetizationCharm();
			mcharm.Weight = 1.0f;
			mcharm.CharmId = 941;
			charms.Add( mcharm );

			// Credit fields are set from the StarterPackId constant, so they hold 5000.
			pack = new MonetizationPack {
				Id = PushNotificationPackId,
				NumCredits = StarterPackId,
				SaleNumCredits = StarterPackId,
				NumCharms = 1,
				Charms = charms
			};

			data.PackItems.Add( pack );

			// Hidden entry (ShowInStore false) whose item id and pack id are both 10000; it has no
			// price set.
			item = new MonetizationItem {
				Id = PushNotificationPackId
			};
			
			item.Packs.Add( PushNotificationPackId );
			item.ShowInStore = false;
			item.ProductId = "pushnotification_charm_pack_001";
			item.NumberToPurchase = 1;
			data.StoreItems.Add( item );
			#endregion

			#region LobbyCharmPackID = 3211

			// Lobby packs are built before their charm list and share the Magic Amulet animations.
			pack = new MonetizationPack {
				Id = LobbyCharmPackId,
				NumCharms = 3,
				MobileAnimationFileName = "StoreOpenPackGem",
				AnimationFileName = "charmPurchases/AmuletPack_v2.swf"
			};

			// Each lobby table gives 0.3 to three charms and 0.1 to -1, summing to 1.0.
			charms = new List<MonetizationCharm>();

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 83;
			mcharm.Weight = 0.3f;
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 143;
			mcharm.Weight = 0.3f;
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 203;
			mcharm.Weight = 0.3f;
			charms.Add( mcharm );

			// In the lobby tables the -1 entry gets no animation fields.
			mcharm = new MonetizationCharm();
			mcharm.CharmId = -1;
			mcharm.Weight = 0.1f;
			charms.Add( mcharm );

			pack.Charms = charms;

			data.PackItems.Add( pack );

			item = new MonetizationItem {
				Id = LobbyCharmPackId
			};

			item.Packs.Add( LobbyCharmPackId );
			item.ShowInStore = false;
			item.ProductId = "lobby_charm_pack_001";
			item.NumberToPurchase = 1;
			data.StoreItems.Add( item );

			#endregion

			#region LobbyCharmPackID = 3212

			pack = new MonetizationPack {
				Id = LobbyCharmPackId2,
				NumCharms = 3,
				MobileAnimationFileName = "StoreOpenPackGem",
				AnimationFileName = "charmPurchases/AmuletPack_v2.swf"
			};

			charms = new List<MonetizationCharm>();

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 95;
			mcharm.Weight = 0.3f;
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 119;
			mcharm.Weight = 0.3f;
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 215;
			mcharm.Weight = 0.3f;
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = -1;
			mcharm.Weight = 0.1f;
			charms.Add( mcharm );

			pack.Charms = charms;

			data.PackItems.Add( pack );

			item = new MonetizationItem {
				Id = LobbyCharmPackId2
			};

			item.Packs.Add( LobbyCharmPackId2 );
			item.ShowInStore = false;
			item.ProductId = "lobby_charm_pack_002";
			item.NumberToPurchase = 1;
			data.StoreItems.Add( item );

			#endregion

			#region LobbyCharmPackID = 3213

			pack = new MonetizationPack {
				Id = LobbyCharmPackId3,
				NumCharms = 3,
				MobileAnimationFileName = "StoreOpenPackGem",
				AnimationFileName = "charmPurchases/AmuletPack_v2.swf"
			};

			charms = new List<MonetizationCharm>();

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 83;
			mcharm.Weight = 0.3f;
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 131;
			mcharm.Weight = 0.3f;
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 191;
			mcharm.Weight = 0.3f;
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = -1;
			mcharm.Weight = 0.1f;
			charms.Add( mcharm );

			pack.Charms = charms;

			data.PackItems.Add( pack );

			item = new MonetizationItem {
				Id = LobbyCharmPackId3
			};

			item.Packs.Add( LobbyCharmPackId3 );
			item.ShowInStore = false;
			item.ProductId = "lobby_charm_pack_003";
			item.NumberToPurchase = 1;
			data.StoreItems.Add( item );

			#endregion

			#region SpiritAnimalPackId = 1009


			// Weights 0.15, 0.25, 0.3 and 0.3, summing to 1.0.
			charms = new List<MonetizationCharm>();

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 388;
			mcharm.Weight = 0.15f;
			mcharm.Animation = "PopupCharms/PopupCharmSpiritDragon";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmSpiritDragon";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 412;
			mcharm.Weight = 0.25f;
			mcharm.Animation = "PopupCharms/PopupCharmSpiritTiger";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmSpiritTiger";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 400;
			mcharm.Weight = 0.3f;
			mcharm.Animation = "PopupCharms/PopupCharmSpiritSnake";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmSpiritSnake";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = -1;
			mcharm.Weight = 0.3f;
			mcharm.Animation = "";
			mcharm.LargeAnimation = "";
			charms.Add( mcharm );

			// Pack id 1009, which GetStorePackPrefabName maps to the Spirit Animals prefab.
			pack = new MonetizationPack {
				Id = CharmsStartId + 9,
				Charms = charms,
				NumCharms = 3,
				AnimationFileName = "charmPurchases/SpiritPack.swf",
				AnimationClassName = "CharmPackSpirit",
				MobileAnimationFileName = "StoreOpenPackSpiritAnimals"
			};


			data.PackItems.Add( pack );

			// Items 1010 and 1011 both reference pack 1009.
			item = new MonetizationItem {
				Id = CharmsStartId + 10,
				ProductId = "calvadex_pack_charm_09",
				Name = "Spirit Animals!",
				Description = "Get a Spirit Animals Pack!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_spiritanimals_128x128_001.jpg",
				Price = 2.99f,
				NumberToPurchase = 1,
				ImageUrl = "SpiritAnimalsPack",
				LogoUrl = "SpiritAnimalsLogo",
				IconUrl = "SpiritAnimalsIcon",
				SpecialRewardPackId = 0,
				SpecialRewardPackChance = 0
			};


			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );

			item = new MonetizationItem {
				Id = CharmsStartId + 11,
				ProductId = "calvadex_pack_charm_10",
				Name = "Spirit Animals x4",
				Description = "Get Four Spirit Animals Packs!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_spiritanimals_128x128_001.jpg",
				Price = 8.99f,
				NumberToPurchase = 4,
				ImageUrl = "SpiritAnimalsPack",
				LogoUrl = "SpiritAnimalsLogo",
				IconUrl = "SpiritAnimalsIcon",
				SpecialRewardPackId = 0,
				SpecialRewardPackChance = 0
			};


			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );

			#endregion

			#region GoldenRelicsPack = 1011

			charms = new List<MonetizationCharm>();

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 736;
			mcharm.Weight = 0.15f;
			mcharm.Animation = "PopupCharms/PopupCharmHinduBrahma";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmHinduBrahma";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 724;
			mcharm.Weight = 0.25f;
			mcharm.Animation = "PopupCharms/PopupCharmHinduBydda";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmHinduBydda";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 712;
			mcharm.Weight = 0.3f;
			mcharm.Animation = "PopupCharms/PopupCharmHinduGanesh";
			mcharm.LargeAnimation = "PopupCharms/PopupCharmHinduGanesh";
			charms.Add( mcharm );

			mcharm = new MonetizationCharm();
			mcharm.CharmId = -1;
			mcharm.Weight = 0.3f;
			mcharm.Animation = "";
			mcharm.LargeAnimation = "";
			charms.Add( mcharm );

			pack = new MonetizationPack {
				Id = CharmsStartId + 11,
				Charms = charms,
				NumCharms = 3,
				AnimationFileName = "charmPurchases/GoldenRelicsPack.swf",
				AnimationClassName = "CharmPackGoldenRelics",
				MobileAnimationFileName = "StoreOpenPackGoldenRelics"
			};


			data.PackItems.Add( pack );

			item = new MonetizationItem {
				Id = CharmsStartId + 12,
				ProductId = "calvadex_pack_charm_11",
				Name = "Golden Relics!",
				Description = "Get a Golden Relics Pack!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_goldenrelics_128x128_001.jpg",
				Price = 2.99f,
				NumberToPurchase = 1,
				ImageUrl = "GoldenRelicsPack",
				LogoUrl = "GoldenRelicsLogo",
				IconUrl = "GoldenRelicsIcon",
				SpecialRewardPackId = 0,
				SpecialRewardPackChance = 0
			};


			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );

			item = new MonetizationItem {
				Id = CharmsStartId + 13,
				ProductId = "calvadex_pack_charm_12",
				Name = "Golden Relics x4",
				Description = "Get Four Golden Relics Packs!",
				OpenGraphImageUrl = "/store/fb_purchase_pack_goldenrelics_128x128_001.jpg",
				Price = 8.99f,
				NumberToPurchase = 4,
				ImageUrl = "GoldenRelicsPack",
				LogoUrl = "GoldenRelicsLogo",
				IconUrl = "GoldenRelicsIcon",
				SpecialRewardPackId = 0,
				SpecialRewardPackChance = 0
			};


			item.Packs.Add( pack.Id );
			data.StoreItems.Add( item );

			#endregion

			#region Halloween2014 = 3210

			// Pack 3210 holds one charm with weight 1, and its LargeAnimation path differs from
			// its Animation path.
			pack = new MonetizationPack {
				Id = Halloween2014PackId,
				NumCharms = 1
			};

			charms = new List<MonetizationCharm>();

			mcharm = new MonetizationCharm();
			mcharm.CharmId = 242;
			mcharm.Weight = 1;
			mcharm.Animation = "Charms_Scratch/CharmHalloweenPumpkin";
			mcharm.LargeAnimation = "Charms_2d/Charm2dRuby";
			charms.Add( mcharm );

			pack.Charms = charms;

			data.PackItems.Add( pack );

			#endregion

			// The returned instance owns all lists created above; nothing else holds references to
			// them.
			return data;
		}

		/// <summary>
		/// Appends one pack and one store item sharing itemId, with the item listing only that
		/// pack. It returns without adding anything when md is null, a required string is empty, or
		/// the price parses to zero or less.
		/// </summary>
		static void AddMonetizationPack( MonetizationData md, int itemId, string productId, string priceStr, string nameStr, string creditsStr, string descStr = "", bool showInStore = false, List<RewardEntry> otherItems = null, bool mostPopular = false, bool bestValue = false ) {
			if(md == null) {
				return;
			}

			// Defaults are applied before validation, so an empty name or description never causes
			// a skip.
			if(string.IsNullOrEmpty( nameStr )) {
				nameStr = "A Bag of Credits";
			}

			// The default description quotes the raw creditsStr, not the multiplied value, so
			// "100" reads as 100 credits while the pack holds 1000.
			if(string.IsNullOrEmpty( descStr )) {
				descStr = "Gives the player " + creditsStr + " credits plus applicable player VIP or promotion bonus to play scratch cards with.";
			}

			// After the defaults, only productId, priceStr and creditsStr can still be empty here.
			if(string.IsNullOrEmpty( productId ) ||
				string.IsNullOrEmpty( priceStr ) ||
				string.IsNullOrEmpty( nameStr ) ||
				string.IsNullOrEmpty( creditsStr ) ||
				string.IsNullOrEmpty( descStr )) {
				return;
			}

			// Lets the helper work on an instance whose lists were set to null after construction.
			if(md.StoreItems == null) {
				md.StoreItems = new List<MonetizationItem>();
			}

			if(md.PackItems == null) {
				md.PackItems = new List<MonetizationPack>();
			}

			MonetizationPack pack;
			MonetizationItem item;

			int credits = 0;
			float price = 0.0f;

			// A non-numeric credit string leaves credits at 0, and the entry is still added if the
			// price is valid.
			int.TryParse( creditsStr, out credits );
			// Invariant culture makes "0.99" parse as 0.99 on any machine locale; a failed parse
			// leaves 0 and triggers the return below.
			float.TryParse( priceStr, NumberStyles.Float, CultureInfo.InvariantCulture, out price );

			if(price <= 0) {
				return;
			}

			pack = new MonetizationPack();
			pack.Id = itemId;
			//we multiply by 10 because of CreditsMultipleByTen parameter
			pack.NumCredits = credits * 10;
			pack.SaleNumCredits = credits * 10;
			pack.OtherItems = otherItems;

			// The pack is added before the item; both lists grow by exactly one per successful
			// call.
			md.PackItems.Add( pack );

			item = new MonetizationItem();
			item.Id = itemId;
			item.Name = nameStr;
			item.ProductId = productId;
			item.Description = descStr;
			item.OpenGraphImageUrl = "/store/fb_purchase_credits_128x128_001.jpg";
			item.Price = price;
			item.BannerText = "A Great value!";
			item.VipLevelBonus = 0;
			item.ShowInStore = showInStore;
			item.NumberToPurchase = 1;
			item.MostPopular = mostPopular;
			item.BestValue = bestValue;

			// The single pack id ties this item to the pack just added, so GetCreditsSum on it
			// returns credits * 10.
			item.Packs.Add( pack.Id );

			md.StoreItems.Add( item );
		}

		/// <summary>
		/// Builds a text report of credit packs sorted by price, either as aligned lines or as CSV
		/// rows with a header. Null lists produce a fixed message instead.
		/// </summary>
		public string PrintMonetizationCreditsPacks( bool csvPrint = false ) {
			if(StoreItems == null ||
				PackItems == null) {
				return "No packs to show\n";
			}

			// A throwaway Game pointing at this catalogue and a fresh User are passed to
			// StoreService for the bonus column, so the bonus reflects a default user.
			Game game = new Game();

			game.Monetization = this;

			User user = new User();

			// Ascending price; LINQ orderby is stable, so items with equal prices keep their
			// StoreItems order.
			var items = from item in StoreItems orderby item.Price select item;

			StoreService storeService = new StoreService();

			StringBuilder builder = new StringBuilder();

			if(csvPrint) {
				builder.Append("Platforms,Status,Price,Rounded Price,Base Credits, Actual Credits, Percent Bonus,Credits Per Dollar,Reference Name (iTunes Connect), Product ID, New Display Name, Description\n");
			}

			foreach(MonetizationItem item in items) {
				// Drops the starter pack item by substring match on its product id.
				if(item.ProductId.IndexOf( "starterpack" ) >= 0) {
					continue;
				}
				// Drops entries priced under 0.50, which excludes the hidden entries that never
				// set a price.
				if(item.Packs == null || item.Price < 0.50) {
					continue;
				}

				// Rounded up for the ratio. For example, 4.99 becomes 5.
				int roundedPrice = (int)Math.Ceiling( item.Price );
				foreach(int packId in item.Packs) {
					MonetizationPack pack = GetPackItemById( packId );
					if(pack == null || pack.NumCredits <= 0) {
						continue;
					}

					// Integer division on the rounded price. For example, credits_003 holds 10000
					// credits at 5, giving 2000; credits_001 holds 1000 at 1, giving 1000.
					// Zero-credit packs were skipped above.
					int ratio = pack.NumCredits / roundedPrice;

					if(csvPrint) {
						// Ids below 23 are the credit entries 1–8 and 10–22, marked active. Every
						// other id, including the 023–039 entries, gems and charm items, is marked
						// "To Add".
						if(item.Id < 23) {
							builder.Append( "Dev iTunes Android," + "Active," );
						}else {
							builder.Append("," + "To Add," );
						}
						builder.Append( "$" + item.Price + "," );
						builder.Append(roundedPrice+",");
						// Base credits are derived as rounded price times 1000 rather than read
						// from the pack. For example, 4.99 gives 5000.
						builder.Append(roundedPrice*1000+",");
						builder.Append( pack.NumCredits + "," );
						// Bonus lookup is per product id and uses the throwaway game and user
						// built above.
						int bonusPercent = storeService.GetCreditsPackageBonusPercent( item.ProductId, game,user,false );
						builder.Append( bonusPercent + " Percent Bonus,");
						builder.Append( ratio + " Credits per dollar," );
						builder.Append( "$" + item.Price + " - " + pack.NumCredits + " Credits," );
						builder.Append( item.ProductId + "," );
						builder.Append(pack.NumCredits+" Credits Pack,");
						builder.Append("Give the player "+pack.NumCredits+" Credits plus applicable player VIP and promotional bonuses to use to play Scratch Cards.");

						builder.Append( "\n" );
					}
					else {
						// The spacing after the rounded price shrinks as the price gains digits:
						// two spaces under 9, one under 99 and none above, which keeps the
						// bracketed ratio in a column.
						builder.Append( item.ProductId + " Credits: " + pack.NumCredits.ToString().PadRight( 10 ) + " for $" + item.Price.ToString().PadRight( 8 ) + "  (" + Math.Ceiling( item.Price ) + ") " + (item.Price < 9 ? "  " : item.Price < 99 ? " " : "") + " [" + ratio + "] credits per dollar.\n" );
					}
				}
			}

			return builder.ToString();
		}
	}
}
