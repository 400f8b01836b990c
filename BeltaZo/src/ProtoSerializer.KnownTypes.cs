/*
 * Fills the static knownTypes table of ProtoSerializer, a protobuf-net TypeModel subclass, with a
 * mapping from each registered CLR type to an integer. The table is filled in the static
 * constructor, so it is complete before any instance is created or any static member of the class
 * is first used. Keys are unique but numbers are not: the four Slotscraft interfaces and their
 * implementations share the numbers 87 to 90, and two lobby pairs share 124 and 125. The 242
 * entries use every integer from 54 to 241 and none outside that range.
 */
using System;
using ProtoBuf.Meta;
using System.Collections.Generic;
using ProtoBuf;

public sealed partial class ProtoSerializer : TypeModel
{

	/// <summary>
	/// The runtime runs this constructor at most once per application domain. Every registration
	/// goes through Dictionary.Add, which throws ArgumentException when a key is already present.
	/// Registering a type twice would therefore fail the type initializer, and every later use of
	/// ProtoSerializer would throw TypeInitializationException. Two different types given the same
	/// number is allowed and happens several times below.
	/// </summary>
	static ProtoSerializer(){
		// The initial capacity of 242 equals the number of Add calls that follow. It only sizes
		// the dictionary up front and is not a limit. If more entries are added without raising
		// it, the dictionary grows on its own, at the cost of one resize.
		knownTypes = new Dictionary<Type,int>(242);
		// Seventeen concrete types from here on, plus IIndexedGameItem further down, all map to
		// 87. A lookup with typeof(HeroType) and one with typeof(ZoneType) both return 87, so the
		// number alone cannot tell these types apart, even though each Type is still a separate
		// key.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.ConversationType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.BuildingType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.CurrencyType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.HeroType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.MonsterType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.QuestType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.RecipeType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.SpawnTable), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.ZoneType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.DamageType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.WheelType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.VIPType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.PushNotificationType), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.TrapType), 87);
		// The same pattern repeats for 88. Eleven types are registered here, and IChildGameItem is
		// added later with the same number, for twelve types in total.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.BaseSpell), 88);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.BaseChildGameItem), 88);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.Ingredient), 88);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.SpawnItem), 88);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.ZoneLocation), 88);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.QuestObjective), 88);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.VIPAttribute), 88);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.PushNotificationTriggerType), 88);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.QuestPrereq), 88);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.HeroSpell), 88);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.MonsterSpell), 88);
		// This is the 89 block: seventeen status types plus IUserStatus further down. FTUEStatus
		// in this block is unrelated to FTUEStepState, which has its own number, 241, at the very
		// end.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.ConversationStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.BaseUserStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.BuildingStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.CurrencyStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.HeroStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.MonsterStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.QuestStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.RecipeStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.ZoneStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.SpawnStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.WheelStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.VIPStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.TravelingMerchantStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.GiftingStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.FTUEStatus), 89);
		// Seven types are registered under 90 here, and IStatusChild joins them later. This makes
		// eight types sharing 90.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.BuildingInstance), 90);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild), 90);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.LocationStatus), 90);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.RecipeOutput), 90);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.DelayedChest), 90);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus), 90);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.MonsterInstance), 90);
		// FeaturedLobbyItem gets 124, the same number that LobbyItem receives much further down.
		// The order of Add calls does not change what a lookup returns; only a repeated key, not a
		// repeated value, would fail.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem), 124);
		// FTUELobbyItemGroup shares 125 with LobbyItemGroup, which is registered later. This
		// mirrors the pairing on the previous entry.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup), 125);
		// FTUELobbySelection is written without a namespace, so it must resolve through the global
		// namespace or one of the four using directives at the top. Its 54 is the smallest number
		// in the whole table.
		knownTypes.Add(typeof(FTUELobbySelection), 54);
		// From 55 onward each entry takes the next integer, up to 86 for FacebookBuildingData.
		// After that the numbering pauses for the four interfaces, which reuse 87 to 90.
		knownTypes.Add(typeof(BeltaZo.Domain.Utilities.CloudyVector3), 55);
		knownTypes.Add(typeof(BeltaZo.Domain.Utilities.ListInt), 56);
		// Wrapper types such as DictIntInt and DictIntListInt get numbers of their own. Using them
		// later as type arguments inside KeyValuePair types registers nothing for them; only the
		// exact constructed pair type becomes a key.
		knownTypes.Add(typeof(BeltaZo.Domain.Utilities.DictIntInt), 57);
		knownTypes.Add(typeof(BeltaZo.Domain.Utilities.DictIntListInt), 58);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Promos.PromoData), 59);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Promos.PromoItem), 60);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Promos.PromoMonetization), 61);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Promos.QuickSaleData), 62);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Promos.QuickSaleItem), 63);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Monetization.MonetizationCharm), 64);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Monetization.MonetizationData), 65);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Monetization.MonetizationItem), 66);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Monetization.MonetizationPack), 67);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Monetization.PurchaseData), 68);
		// User2 (69) and User (74) are separate keys with separate numbers. A lookup for one never
		// returns the other's value.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.UserData.User2), 69);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.UserData.UserCollectionSet), 70);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.UserData.BlockedChatUser), 71);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.UserData.HighScoreData), 72);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.UserData.TournamentData), 73);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.UserData.User), 74);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.UserData.UserGiftStatus), 75);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.UserData.UserGiftStatusEntry), 76);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slots.SlotsBurstData), 77);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slots.SlotsBonusData), 78);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData), 79);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slots.SlotsRespinData), 80);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slots.SlotsSymbolData), 81);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slots.SlotsPayoutLine), 82);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.ComboMeterData), 83);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.EditorSpawnItem), 84);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.EmptyChildGameItem), 85);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.FacebookBuildingData), 86);
		// These four interfaces close the shared groups: IIndexedGameItem takes 87, IChildGameItem
		// 88, IUserStatus 89 and IStatusChild 90. So the number for an interface equals the number
		// for every type listed in its block.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem), 87);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.IChildGameItem), 88);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.IUserStatus), 89);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.IStatusChild), 90);
		// From here each new entry takes the next integer in order, 91 through 241 at the end,
		// with no gaps. The next unused number after the last entry is 242.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.UserLocationReward), 91);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity), 92);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.SpawnReward), 93);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.ZoneLocationPrereq), 94);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatStatus), 95);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ResultData.AmountSpentResultData), 96);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ResultData.BanUserResultData), 97);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ResultData.DailySlotsVersionData), 98);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ResultData.FacebookFriendsResultData), 99);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ResultData.GetBannedChatResultData), 100);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ResultData.GetLoadingData), 101);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ResultData.HighScoreResultData), 102);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ResultData.LoginResultData), 103);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ResultData.SetHighScoreResultData), 104);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest), 105);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.BanUserRequest), 106);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.EventObject), 107);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.GetBannedChatRequest), 108);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.GetDailySlotsVersionRequest), 109);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.InstallTrackingRequest), 110);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.PushMessageRequest), 111);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.GetGameDataRequest), 112);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.GiveRewardRequest), 113);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.HighScoreRequestData), 114);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.RedeemAwardTicketRequestData), 115);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.SavePushwooshTokenRequest), 116);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest), 117);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.UserDataRequest), 118);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.LoginRequest), 119);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.MonetizationRequest), 120);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry), 121);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot), 122);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus), 123);
		// LobbyItem gets 124, already held by FeaturedLobbyItem. Both types are keys, and a lookup
		// for either returns 124.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Lobby.LobbyItem), 124);
		// LobbyItemGroup gets 125, the number FTUELobbyItemGroup already holds.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Lobby.LobbyItemGroup), 125);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.BetTier), 126);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.BonusSpot), 127);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.ChatTitle), 128);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.CollectionItem), 129);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.CollectionSetRewardScale), 130);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.CollectionSet), 131);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.DailyGameData), 132);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.DataGift), 133);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.Gift), 134);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.Charm), 135);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.CharmPiece), 136);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.CharmPieces), 137);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.Charms), 138);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.FillData), 139);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.Game), 140);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.BakedLevel), 141);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.LuckEntry), 142);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward), 143);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.Recipe), 144);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.RecipeIngredient), 145);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.RecipeProgress), 146);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.RecipeResult), 147);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient), 148);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry), 149);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem), 150);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.RewardResult), 151);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.RewardSplit), 152);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.Item), 153);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.LobbyPip), 154);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.PackPurchase), 155);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.Perk), 156);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.RewardEntry), 157);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.RewardTicket), 158);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification), 159);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.ScratchCardData), 160);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.SlicerMiniGameData), 161);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.SlotsVersion), 162);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig), 163);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.UserMomento), 164);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.VideoAdData), 165);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.VIPLevel), 166);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.FTUE.FTUEGameRules), 167);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.FTUE.FTUEGroupSet), 168);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.FTUE.FTUEStep), 169);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.FTUE.FTUELoadFlow), 170);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Facebook.FacebookFriend), 171);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Facebook.FacebookPictureData), 172);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Facebook.FacebookPicture), 173);
		// Enum-like types such as CardTypes, RewardType and LuckType are registered one by one
		// with their own numbers, just like classes. None of them shares a number with another
		// entry.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.CardTypes), 174);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.DeepLinks.DeepLinkData), 175);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.BundleManager.BMConfig), 176);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.BundleManager.BMConfiger), 177);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.BundleManager.BundleBuildState), 178);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.BundleManager.BundleData), 179);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.BundleManager.BundleNameData), 180);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.BonusGame.BonusGamesData), 181);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.BonusGame.BonusGamesReward), 182);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.AdNetworks.AdNetwork), 183);
		knownTypes.Add(typeof(BeltaZo.Domain.Command.ClientCommand), 184);
		knownTypes.Add(typeof(BeltaZo.Domain.Command.ClientCommandCollection), 185);
		knownTypes.Add(typeof(BeltaZo.Domain.Command.CommandResult), 186);
		knownTypes.Add(typeof(BeltaZo.Domain.Command.CommandResultCollection), 187);
		// Every constructed generic is a distinct Type. KeyValuePair<int, int> (188),
		// KeyValuePair<int, float> (200) and KeyValuePair<int, bool> (216) are three unrelated
		// keys. The open KeyValuePair<,> is not registered, so a pair with any other argument
		// combination is absent: TryGetValue returns false and the indexer throws
		// KeyNotFoundException.
		knownTypes.Add(typeof(KeyValuePair<int, int>), 188);
		// This pair uses ListInt, itself registered as 56, as its value type. The pair still needs
		// its own entry, 189, because registering ListInt does not cover pairs that contain it.
		knownTypes.Add(typeof(KeyValuePair<int, BeltaZo.Domain.Utilities.ListInt>), 189);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.FlashSaleScreenType), 190);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.SaleButtonColor), 191);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.RewardType), 192);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.LuckType), 193);
		knownTypes.Add(typeof(KeyValuePair<string, int>), 194);
		knownTypes.Add(typeof(KeyValuePair<string, bool>), 195);
		knownTypes.Add(typeof(KeyValuePair<int, BeltaZo.Domain.Entities.UserData.HighScoreData>), 196);
		knownTypes.Add(typeof(KeyValuePair<int, BeltaZo.Domain.Entities.GameplayData.RecipeProgress>), 197);
		knownTypes.Add(typeof(KeyValuePair<string, long>), 198);
		// Here the value type is List<IUserStatus>. KeyValuePair<string, List<IIndexedGameItem>>
		// further down, at 230, differs only in the list's element type and is a separate key.
		// List<T> on its own is not registered for either element type.
		knownTypes.Add(typeof(KeyValuePair<string, List<BeltaZo.Domain.Entities.Slotscraft.IUserStatus>>), 199);
		knownTypes.Add(typeof(KeyValuePair<int, float>), 200);
		// FTUEStepState appears here only as a type argument. typeof does not need the enum to be
		// in the dictionary yet, so this pair can be registered before FTUEStepState gets its own
		// entry at the end.
		knownTypes.Add(typeof(KeyValuePair<string, BeltaZo.Domain.Entities.Enums.FTUEStepState>), 201);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.SlotsBurstType), 202);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.SlotsAnimationType), 203);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.SlotsBurstPattern), 204);
		knownTypes.Add(typeof(KeyValuePair<int, BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType>), 205);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.SpellEffectType), 206);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.LinkedActionType), 207);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.QuestObjectiveType), 208);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.VIPAttributeType), 209);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction), 210);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition), 211);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation), 212);
		// A pair keyed by ZoneIdentity gets 213. ZoneIdentity by itself has 92 and is unaffected
		// by this entry.
		knownTypes.Add(typeof(KeyValuePair<BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity, int>), 213);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.QuestGroup), 214);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.ZonePurpose), 215);
		knownTypes.Add(typeof(KeyValuePair<int, bool>), 216);
		// DialogueType is nested inside ConversationType but is a separate Type. It gets 217
		// rather than sharing the 87 held by its enclosing type.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType), 217);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.BuildingPurpose), 218);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.HeroRole), 219);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.NotificationType), 220);
		// EventObject.ObjectType gets 221, while its enclosing EventObject keeps 107. The pair of
		// string and EventObject that follows gets yet another number, 223.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType), 221);
		// The only registered type from outside the BeltaZo namespaces. Its key still
		// comes from the same numbering as the entries around it.
		knownTypes.Add(typeof(CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger), 222);
		// Only this exact pairing of string with EventObject is a key. A dictionary entry type
		// pairing string with some other class would need its own registration.
		knownTypes.Add(typeof(KeyValuePair<string, BeltaZo.Domain.Entities.RequestData.EventObject>), 223);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.MonetizationNetwork), 224);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.MonetizationEnvironment), 225);
		// JackpotTargets, nested in ProgressiveJackpotStatus, gets 226, distinct from the 123 held
		// by the enclosing status type.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets), 226);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Lobby.LobbyItemType), 227);
		// GiftTransmissionTypes (228) and PerkType further down (232) follow the same rule. A
		// nested type never inherits the number of the Gift or Perk type that contains it.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.Gift.GiftTransmissionTypes), 228);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.CharmType), 229);
		// This is the counterpart of the List<IUserStatus> pair registered earlier. The two share
		// the same key type but differ in the list element type, so they are two keys with two
		// numbers.
		knownTypes.Add(typeof(KeyValuePair<string, List<BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem>>), 230);
		knownTypes.Add(typeof(KeyValuePair<string, BeltaZo.Domain.Utilities.DictIntInt>), 231);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.GameplayData.Perk.PerkType), 232);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.SymbolPoolType), 233);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode), 234);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.SlotsLineAmount), 235);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.VIPLevelName), 236);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity), 237);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.DeepLinks.DeepLinkService), 238);
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.BundleManager.GameName), 239);
		// AdNetworkType, nested in AdNetwork, takes 240, while AdNetwork itself holds 183.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.AdNetworks.AdNetwork.AdNetworkType), 240);
		// FTUEStepState closes the table with 241, the highest number used. Together with the 54
		// at FTUELobbySelection, this makes 188 distinct numbers spread over the 242 keys.
		knownTypes.Add(typeof(BeltaZo.Domain.Entities.Enums.FTUEStepState), 241);	
	}
}
