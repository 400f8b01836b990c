/*
 * Maps an integer type key to the reader for one serializable type, as the protobuf-net TypeModel
 * deserialization hook for this partial class. Deserialize splits the key into blocks of 128 with
 * an outer switch. An inner switch on the exact key then calls one of three things: a strongly
 * typed Read overload, the ReadCardTypes helper, or one of the numbered methods _188 to _241. Each
 * branch hands the caller's object and the same ProtoReader straight through, and the chosen
 * reader's return value becomes the result. Keys with no branch yield null, so the key numbering
 * here is the whole contract between a key and the type read for it.
 */
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities;
using BeltaZo.Domain.Entities.AdNetworks;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.BundleManager;
using BeltaZo.Domain.Entities.DeepLinks;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Facebook;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.Monetization;
using BeltaZo.Domain.Entities.Promos;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.RequestData;
using BeltaZo.Domain.Entities.ResultData;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.FTUE;
using BeltaZo.Domain.Utilities;
using BeltaZo.Domain.Command;

public sealed partial class ProtoSerializer : TypeModel {
	/// <summary>
	/// Gets its result only by delegation: no branch reads from source itself, and nothing is done
	/// to the returned object before it goes back. The key numbers here have to agree with the
	/// numbers the model gives each type when it looks up a key for a type. If the two numberings
	/// drifted apart, bytes written for one type would be handed to another type's reader. Adding a
	/// type therefore means adding a case with its key in the right block below, alongside the
	/// matching key assignment.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
		// num is only a copy of key; both the outer and the inner switches test it, and it is
		// never changed.
		int num = key;
		// Integer division truncates toward zero in C#, so keys 0..127 give 0, keys 128..255 give
		// 1, and small negatives such as -5 also give 0. Only blocks 0 and 1 have cases. A key of
		// 300 gives 2, matches no outer case and drops to the final return null.
		switch (num / 128)
		{
		// Block 0 covers keys 0 through 127, each mapped to exactly one type. A new key must go in
		// the block its value selects: a case 128 written here would compile but never run,
		// because 128/128 is 1.
		case 0:
			// Case labels use the absolute key, not an offset inside the block. C# rejects a
			// duplicate label within one switch at compile time, but it would not stop the same
			// type from being listed under two different keys.
			switch (num)
			{
			case 0:
				// Each case casts value to the target type, and that static type picks the Read
				// overload at compile time, so changing the cast changes which reader runs. If
				// value is non-null and not of that type, the cast throws InvalidCastException
				// before any reading starts.
				return Read((BeltaZo.Domain.Entities.Slotscraft.ConversationType)value, source);
			case 1:
				return Read((BeltaZo.Domain.Entities.Slotscraft.BaseIndexedGameItem)value, source);
			case 2:
				return Read((BeltaZo.Domain.Entities.Slotscraft.BuildingType)value, source);
			case 3:
				return Read((BeltaZo.Domain.Entities.Slotscraft.CurrencyType)value, source);
			case 4:
				return Read((BeltaZo.Domain.Entities.Slotscraft.CombatantType)value, source);
			case 5:
				return Read((BeltaZo.Domain.Entities.Slotscraft.HeroType)value, source);
			case 6:
				return Read((BeltaZo.Domain.Entities.Slotscraft.MonsterType)value, source);
			case 7:
				return Read((BeltaZo.Domain.Entities.Slotscraft.QuestType)value, source);
			case 8:
				return Read((BeltaZo.Domain.Entities.Slotscraft.RecipeType)value, source);
			case 9:
				return Read((BeltaZo.Domain.Entities.Slotscraft.SpawnTable)value, source);
			// The cases are grouped roughly by namespace, but the switch gives that order no
			// meaning; only the numeric key decides which reader runs.
			case 10:
				return Read((BeltaZo.Domain.Entities.Slotscraft.ZoneType)value, source);
			case 11:
				return Read((BeltaZo.Domain.Entities.Slotscraft.DamageType)value, source);
			case 12:
				return Read((BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType)value, source);
			case 13:
				return Read((BeltaZo.Domain.Entities.Slotscraft.WheelType)value, source);
			case 14:
				return Read((BeltaZo.Domain.Entities.Slotscraft.VIPType)value, source);
			case 15:
				return Read((BeltaZo.Domain.Entities.Slotscraft.PushNotificationType)value, source);
			case 16:
				return Read((BeltaZo.Domain.Entities.Slotscraft.TrapType)value, source);
			case 17:
				return Read((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value, source);
			case 18:
				return Read((BeltaZo.Domain.Entities.Slotscraft.BaseChildGameItem)value, source);
			case 19:
				return Read((BeltaZo.Domain.Entities.Slotscraft.Ingredient)value, source);
			case 20:
				return Read((BeltaZo.Domain.Entities.Slotscraft.SpawnItem)value, source);
			case 21:
				return Read((BeltaZo.Domain.Entities.Slotscraft.ZoneLocation)value, source);
			case 22:
				return Read((BeltaZo.Domain.Entities.Slotscraft.QuestObjective)value, source);
			case 23:
				return Read((BeltaZo.Domain.Entities.Slotscraft.VIPAttribute)value, source);
			case 24:
				return Read((BeltaZo.Domain.Entities.Slotscraft.PushNotificationTriggerType)value, source);
			case 25:
				return Read((BeltaZo.Domain.Entities.Slotscraft.QuestPrereq)value, source);
			case 26:
				return Read((BeltaZo.Domain.Entities.Slotscraft.HeroSpell)value, source);
			case 27:
				return Read((BeltaZo.Domain.Entities.Slotscraft.MonsterSpell)value, source);
			case 28:
				return Read((BeltaZo.Domain.Entities.Slotscraft.ConversationStatus)value, source);
			case 29:
				return Read((BeltaZo.Domain.Entities.Slotscraft.BaseUserStatus)value, source);
			case 30:
				return Read((BeltaZo.Domain.Entities.Slotscraft.BuildingStatus)value, source);
			case 31:
				return Read((BeltaZo.Domain.Entities.Slotscraft.CurrencyStatus)value, source);
			case 32:
				return Read((BeltaZo.Domain.Entities.Slotscraft.HeroStatus)value, source);
			case 33:
				return Read((BeltaZo.Domain.Entities.Slotscraft.MonsterStatus)value, source);
			case 34:
				return Read((BeltaZo.Domain.Entities.Slotscraft.QuestStatus)value, source);
			case 35:
				return Read((BeltaZo.Domain.Entities.Slotscraft.RecipeStatus)value, source);
			case 36:
				return Read((BeltaZo.Domain.Entities.Slotscraft.ZoneStatus)value, source);
			case 37:
				return Read((BeltaZo.Domain.Entities.Slotscraft.SpawnStatus)value, source);
			case 38:
				return Read((BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeStatus)value, source);
			case 39:
				return Read((BeltaZo.Domain.Entities.Slotscraft.WheelStatus)value, source);
			case 40:
				return Read((BeltaZo.Domain.Entities.Slotscraft.VIPStatus)value, source);
			case 41:
				return Read((BeltaZo.Domain.Entities.Slotscraft.PushNotificationStatus)value, source);
			case 42:
				return Read((BeltaZo.Domain.Entities.Slotscraft.TravelingMerchantStatus)value, source);
			case 43:
				return Read((BeltaZo.Domain.Entities.Slotscraft.GiftingStatus)value, source);
			case 44:
				return Read((BeltaZo.Domain.Entities.Slotscraft.FTUEStatus)value, source);
			// Worked example: key 45 gives 45/128 = 0, enters block 0, matches here and runs the
			// BuildingInstance reader with the caller's value and source.
			case 45:
				return Read((BeltaZo.Domain.Entities.Slotscraft.BuildingInstance)value, source);
			case 46:
				return Read((BeltaZo.Domain.Entities.Slotscraft.BaseStatusChild)value, source);
			case 47:
				return Read((BeltaZo.Domain.Entities.Slotscraft.LocationStatus)value, source);
			case 48:
				return Read((BeltaZo.Domain.Entities.Slotscraft.RecipeOutput)value, source);
			case 49:
				return Read((BeltaZo.Domain.Entities.Slotscraft.DelayedChest)value, source);
			case 50:
				return Read((BeltaZo.Domain.Entities.Slotscraft.ObjectiveStatus)value, source);
			case 51:
				return Read((BeltaZo.Domain.Entities.Slotscraft.MonsterInstance)value, source);
			case 52:
				return Read((BeltaZo.Domain.Entities.Lobby.FeaturedLobbyItem)value, source);
			case 53:
				return Read((BeltaZo.Domain.Entities.FTUE.FTUELobbyItemGroup)value, source);
			case 54:
				// FTUELobbySelection is named without a namespace, so it resolves through the
				// using directives above or the global namespace. Renaming or moving that type
				// needs this line changed too, unlike the fully qualified cases around it.
				return Read((FTUELobbySelection)value, source);
			case 55:
				return Read((BeltaZo.Domain.Utilities.CloudyVector3)value, source);
			case 56:
				return Read((BeltaZo.Domain.Utilities.ListInt)value, source);
			case 57:
				return Read((BeltaZo.Domain.Utilities.DictIntInt)value, source);
			case 58:
				return Read((BeltaZo.Domain.Utilities.DictIntListInt)value, source);
			case 59:
				return Read((BeltaZo.Domain.Entities.Promos.PromoData)value, source);
			case 60:
				return Read((BeltaZo.Domain.Entities.Promos.PromoItem)value, source);
			case 61:
				return Read((BeltaZo.Domain.Entities.Promos.PromoMonetization)value, source);
			case 62:
				return Read((BeltaZo.Domain.Entities.Promos.QuickSaleData)value, source);
			case 63:
				return Read((BeltaZo.Domain.Entities.Promos.QuickSaleItem)value, source);
			case 64:
				return Read((BeltaZo.Domain.Entities.Monetization.MonetizationCharm)value, source);
			case 65:
				return Read((BeltaZo.Domain.Entities.Monetization.MonetizationData)value, source);
			case 66:
				return Read((BeltaZo.Domain.Entities.Monetization.MonetizationItem)value, source);
			case 67:
				return Read((BeltaZo.Domain.Entities.Monetization.MonetizationPack)value, source);
			case 68:
				return Read((BeltaZo.Domain.Entities.Monetization.PurchaseData)value, source);
			case 69:
				return Read((BeltaZo.Domain.Entities.UserData.User2)value, source);
			case 70:
				return Read((BeltaZo.Domain.Entities.UserData.UserCollectionSet)value, source);
			case 71:
				return Read((BeltaZo.Domain.Entities.UserData.BlockedChatUser)value, source);
			case 72:
				return Read((BeltaZo.Domain.Entities.UserData.HighScoreData)value, source);
			case 73:
				return Read((BeltaZo.Domain.Entities.UserData.TournamentData)value, source);
			case 74:
				return Read((BeltaZo.Domain.Entities.UserData.User)value, source);
			case 75:
				return Read((BeltaZo.Domain.Entities.UserData.UserGiftStatus)value, source);
			case 76:
				return Read((BeltaZo.Domain.Entities.UserData.UserGiftStatusEntry)value, source);
			case 77:
				return Read((BeltaZo.Domain.Entities.Slots.SlotsBurstData)value, source);
			case 78:
				return Read((BeltaZo.Domain.Entities.Slots.SlotsBonusData)value, source);
			case 79:
				return Read((BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData)value, source);
			case 80:
				return Read((BeltaZo.Domain.Entities.Slots.SlotsRespinData)value, source);
			case 81:
				return Read((BeltaZo.Domain.Entities.Slots.SlotsSymbolData)value, source);
			case 82:
				return Read((BeltaZo.Domain.Entities.Slots.SlotsPayoutLine)value, source);
			case 83:
				return Read((BeltaZo.Domain.Entities.Slotscraft.ComboMeterData)value, source);
			case 84:
				return Read((BeltaZo.Domain.Entities.Slotscraft.EditorSpawnItem)value, source);
			case 85:
				return Read((BeltaZo.Domain.Entities.Slotscraft.EmptyChildGameItem)value, source);
			case 86:
				return Read((BeltaZo.Domain.Entities.Slotscraft.FacebookBuildingData)value, source);
			// Cases 87 to 90 cast to interface types. Any object whose class implements the
			// interface, and also null, passes that cast, and the overload declared for the
			// interface type then handles it.
			case 87:
				return Read((BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem)value, source);
			case 88:
				return Read((BeltaZo.Domain.Entities.Slotscraft.IChildGameItem)value, source);
			case 89:
				return Read((BeltaZo.Domain.Entities.Slotscraft.IUserStatus)value, source);
			case 90:
				return Read((BeltaZo.Domain.Entities.Slotscraft.IStatusChild)value, source);
			case 91:
				return Read((BeltaZo.Domain.Entities.Slotscraft.UserLocationReward)value, source);
			case 92:
				return Read((BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity)value, source);
			case 93:
				return Read((BeltaZo.Domain.Entities.Slotscraft.SpawnReward)value, source);
			case 94:
				return Read((BeltaZo.Domain.Entities.Slotscraft.ZoneLocationPrereq)value, source);
			case 95:
				return Read((BeltaZo.Domain.Entities.Slotscraft.CombatStatus)value, source);
			case 96:
				return Read((BeltaZo.Domain.Entities.ResultData.AmountSpentResultData)value, source);
			case 97:
				return Read((BeltaZo.Domain.Entities.ResultData.BanUserResultData)value, source);
			case 98:
				return Read((BeltaZo.Domain.Entities.ResultData.DailySlotsVersionData)value, source);
			case 99:
				return Read((BeltaZo.Domain.Entities.ResultData.FacebookFriendsResultData)value, source);
			case 100:
				return Read((BeltaZo.Domain.Entities.ResultData.GetBannedChatResultData)value, source);
			case 101:
				return Read((BeltaZo.Domain.Entities.ResultData.GetLoadingData)value, source);
			case 102:
				return Read((BeltaZo.Domain.Entities.ResultData.HighScoreResultData)value, source);
			case 103:
				return Read((BeltaZo.Domain.Entities.ResultData.LoginResultData)value, source);
			case 104:
				return Read((BeltaZo.Domain.Entities.ResultData.SetHighScoreResultData)value, source);
			case 105:
				return Read((BeltaZo.Domain.Entities.RequestData.AuthenticateFacebookUserRequest)value, source);
			case 106:
				return Read((BeltaZo.Domain.Entities.RequestData.BanUserRequest)value, source);
			case 107:
				return Read((BeltaZo.Domain.Entities.RequestData.EventObject)value, source);
			case 108:
				return Read((BeltaZo.Domain.Entities.RequestData.GetBannedChatRequest)value, source);
			case 109:
				return Read((BeltaZo.Domain.Entities.RequestData.GetDailySlotsVersionRequest)value, source);
			case 110:
				return Read((BeltaZo.Domain.Entities.RequestData.InstallTrackingRequest)value, source);
			case 111:
				return Read((BeltaZo.Domain.Entities.RequestData.PushMessageRequest)value, source);
			case 112:
				return Read((BeltaZo.Domain.Entities.RequestData.GetGameDataRequest)value, source);
			case 113:
				return Read((BeltaZo.Domain.Entities.RequestData.GiveRewardRequest)value, source);
			case 114:
				return Read((BeltaZo.Domain.Entities.RequestData.HighScoreRequestData)value, source);
			case 115:
				return Read((BeltaZo.Domain.Entities.RequestData.RedeemAwardTicketRequestData)value, source);
			case 116:
				return Read((BeltaZo.Domain.Entities.RequestData.SavePushwooshTokenRequest)value, source);
			case 117:
				return Read((BeltaZo.Domain.Entities.RequestData.SimpleAnalyticsEventRequest)value, source);
			case 118:
				return Read((BeltaZo.Domain.Entities.RequestData.UserDataRequest)value, source);
			case 119:
				return Read((BeltaZo.Domain.Entities.RequestData.LoginRequest)value, source);
			case 120:
				return Read((BeltaZo.Domain.Entities.RequestData.MonetizationRequest)value, source);
			case 121:
				return Read((BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry)value, source);
			case 122:
				return Read((BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot)value, source);
			case 123:
				return Read((BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus)value, source);
			case 124:
				return Read((BeltaZo.Domain.Entities.Lobby.LobbyItem)value, source);
			case 125:
				return Read((BeltaZo.Domain.Entities.Lobby.LobbyItemGroup)value, source);
			case 126:
				return Read((BeltaZo.Domain.Entities.GameplayData.BetTier)value, source);
			case 127:
				return Read((BeltaZo.Domain.Entities.GameplayData.BonusSpot)value, source);
			}
			// Reached only when no inner case matches. Every key from 0 to 127 is listed, so this
			// happens only for a negative key in -127..-1, which then falls to the final return
			// null.
			break;
		case 1:
			// The inner switch again tests the full key, so block 1 labels keep their absolute
			// numbers 128 to 241.
			switch (num)
			{
			// Worked example: key 130 gives 130/128 = 1, enters this block and lands on the
			// CollectionSetRewardScale reader two cases below.
			case 128:
				return Read((BeltaZo.Domain.Entities.GameplayData.ChatTitle)value, source);
			case 129:
				return Read((BeltaZo.Domain.Entities.GameplayData.CollectionItem)value, source);
			case 130:
				return Read((BeltaZo.Domain.Entities.GameplayData.CollectionSetRewardScale)value, source);
			case 131:
				return Read((BeltaZo.Domain.Entities.GameplayData.CollectionSet)value, source);
			case 132:
				return Read((BeltaZo.Domain.Entities.GameplayData.DailyGameData)value, source);
			case 133:
				return Read((BeltaZo.Domain.Entities.GameplayData.DataGift)value, source);
			case 134:
				return Read((BeltaZo.Domain.Entities.GameplayData.Gift)value, source);
			case 135:
				return Read((BeltaZo.Domain.Entities.GameplayData.Charm)value, source);
			case 136:
				return Read((BeltaZo.Domain.Entities.GameplayData.CharmPiece)value, source);
			case 137:
				return Read((BeltaZo.Domain.Entities.GameplayData.CharmPieces)value, source);
			case 138:
				return Read((BeltaZo.Domain.Entities.GameplayData.Charms)value, source);
			case 139:
				return Read((BeltaZo.Domain.Entities.GameplayData.FillData)value, source);
			case 140:
				return Read((BeltaZo.Domain.Entities.GameplayData.Game)value, source);
			case 141:
				return Read((BeltaZo.Domain.Entities.GameplayData.BakedLevel)value, source);
			case 142:
				return Read((BeltaZo.Domain.Entities.GameplayData.LuckEntry)value, source);
			case 143:
				return Read((BeltaZo.Domain.Entities.GameplayData.MysteryBoxReward)value, source);
			case 144:
				return Read((BeltaZo.Domain.Entities.GameplayData.Recipe)value, source);
			case 145:
				return Read((BeltaZo.Domain.Entities.GameplayData.RecipeIngredient)value, source);
			case 146:
				return Read((BeltaZo.Domain.Entities.GameplayData.RecipeProgress)value, source);
			case 147:
				return Read((BeltaZo.Domain.Entities.GameplayData.RecipeResult)value, source);
			case 148:
				return Read((BeltaZo.Domain.Entities.GameplayData.RecipeResultIngredient)value, source);
			case 149:
				return Read((BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry)value, source);
			case 150:
				return Read((BeltaZo.Domain.Entities.GameplayData.RetentionCalendarItem)value, source);
			case 151:
				return Read((BeltaZo.Domain.Entities.GameplayData.RewardResult)value, source);
			case 152:
				return Read((BeltaZo.Domain.Entities.GameplayData.RewardSplit)value, source);
			case 153:
				return Read((BeltaZo.Domain.Entities.GameplayData.Item)value, source);
			case 154:
				return Read((BeltaZo.Domain.Entities.GameplayData.LobbyPip)value, source);
			case 155:
				return Read((BeltaZo.Domain.Entities.GameplayData.PackPurchase)value, source);
			case 156:
				return Read((BeltaZo.Domain.Entities.GameplayData.Perk)value, source);
			case 157:
				return Read((BeltaZo.Domain.Entities.GameplayData.RewardEntry)value, source);
			case 158:
				return Read((BeltaZo.Domain.Entities.GameplayData.RewardTicket)value, source);
			case 159:
				return Read((BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification)value, source);
			case 160:
				return Read((BeltaZo.Domain.Entities.GameplayData.ScratchCardData)value, source);
			case 161:
				return Read((BeltaZo.Domain.Entities.GameplayData.SlicerMiniGameData)value, source);
			case 162:
				return Read((BeltaZo.Domain.Entities.GameplayData.SlotsVersion)value, source);
			case 163:
				return Read((BeltaZo.Domain.Entities.GameplayData.SMGSpawnerConfig)value, source);
			case 164:
				return Read((BeltaZo.Domain.Entities.GameplayData.UserMomento)value, source);
			case 165:
				return Read((BeltaZo.Domain.Entities.GameplayData.VideoAdData)value, source);
			case 166:
				return Read((BeltaZo.Domain.Entities.GameplayData.VIPLevel)value, source);
			case 167:
				return Read((BeltaZo.Domain.Entities.FTUE.FTUEGameRules)value, source);
			case 168:
				return Read((BeltaZo.Domain.Entities.FTUE.FTUEGroupSet)value, source);
			case 169:
				return Read((BeltaZo.Domain.Entities.FTUE.FTUEStep)value, source);
			case 170:
				return Read((BeltaZo.Domain.Entities.FTUE.FTUELoadFlow)value, source);
			case 171:
				return Read((BeltaZo.Domain.Entities.Facebook.FacebookFriend)value, source);
			case 172:
				return Read((BeltaZo.Domain.Entities.Facebook.FacebookPictureData)value, source);
			case 173:
				return Read((BeltaZo.Domain.Entities.Facebook.FacebookPicture)value, source);
			case 174:
				// Key 174 goes through ReadCardTypes instead of a direct cast, because that helper
				// replaces a null value with a default before the typed Read is called.
				return ReadCardTypes(value, source);
			case 175:
				return Read((BeltaZo.Domain.Entities.DeepLinks.DeepLinkData)value, source);
			case 176:
				return Read((BeltaZo.Domain.Entities.BundleManager.BMConfig)value, source);
			case 177:
				return Read((BeltaZo.Domain.Entities.BundleManager.BMConfiger)value, source);
			case 178:
				return Read((BeltaZo.Domain.Entities.BundleManager.BundleBuildState)value, source);
			case 179:
				return Read((BeltaZo.Domain.Entities.BundleManager.BundleData)value, source);
			case 180:
				return Read((BeltaZo.Domain.Entities.BundleManager.BundleNameData)value, source);
			case 181:
				return Read((BeltaZo.Domain.Entities.BonusGame.BonusGamesData)value, source);
			case 182:
				return Read((BeltaZo.Domain.Entities.BonusGame.BonusGamesReward)value, source);
			case 183:
				return Read((BeltaZo.Domain.Entities.AdNetworks.AdNetwork)value, source);
			case 184:
				return Read((BeltaZo.Domain.Command.ClientCommand)value, source);
			case 185:
				return Read((BeltaZo.Domain.Command.ClientCommandCollection)value, source);
			case 186:
				return Read((BeltaZo.Domain.Command.CommandResult)value, source);
			case 187:
				return Read((BeltaZo.Domain.Command.CommandResultCollection)value, source);
			case 188:
				// Keys 188 through 241 call the numbered methods with the same two arguments and
				// return their results unchanged; no cast happens here, so any type check is up to
				// those methods.
				return _188(value, source);
			case 189:
				return _189(value, source);
			case 190:
				return _190(value, source);
			case 191:
				return _191(value, source);
			case 192:
				return _192(value, source);
			case 193:
				return _193(value, source);
			case 194:
				return _194(value, source);
			case 195:
				return _195(value, source);
			case 196:
				return _196(value, source);
			case 197:
				return _197(value, source);
			case 198:
				return _198(value, source);
			case 199:
				return _199(value, source);
			case 200:
				return _200(value, source);
			case 201:
				return _201(value, source);
			case 202:
				return _202(value, source);
			case 203:
				return _203(value, source);
			case 204:
				return _204(value, source);
			case 205:
				return _205(value, source);
			case 206:
				return _206(value, source);
			case 207:
				return _207(value, source);
			case 208:
				return _208(value, source);
			case 209:
				return _209(value, source);
			case 210:
				return _210(value, source);
			case 211:
				return _211(value, source);
			case 212:
				return _212(value, source);
			case 213:
				return _213(value, source);
			case 214:
				return _214(value, source);
			case 215:
				return _215(value, source);
			case 216:
				return _216(value, source);
			case 217:
				return _217(value, source);
			case 218:
				return _218(value, source);
			case 219:
				return _219(value, source);
			case 220:
				return _220(value, source);
			case 221:
				return _221(value, source);
			case 222:
				return _222(value, source);
			case 223:
				return _223(value, source);
			case 224:
				return _224(value, source);
			case 225:
				return _225(value, source);
			case 226:
				return _226(value, source);
			case 227:
				return _227(value, source);
			case 228:
				return _228(value, source);
			case 229:
				return _229(value, source);
			case 230:
				return _230(value, source);
			case 231:
				return _231(value, source);
			case 232:
				return _232(value, source);
			case 233:
				return _233(value, source);
			case 234:
				return _234(value, source);
			case 235:
				return _235(value, source);
			case 236:
				return _236(value, source);
			case 237:
				return _237(value, source);
			case 238:
				return _238(value, source);
			case 239:
				return _239(value, source);
			case 240:
				return _240(value, source);
			case 241:
				return _241(value, source);
			}
			// Reached for keys 242 through 255, which share block 1 but have no case.
			break;
		}
		// Null is the result for every key without a reader: -127 to -1, 242 to 255, and any key
		// whose block is not 0 or 1, such as -200 (block -1) or 1000 (block 7). A null here can
		// come from an unmapped key and also from any reader that itself returns null, so the two
		// cases look alike to the caller.
		return null;
	}

	/// <summary>
	/// Reads the CardTypes type for key 174, starting from value when one is given. It is internal
	/// static, so it needs no instance and can be called from elsewhere in the assembly with just a
	/// value and a reader.
	/// </summary>
	internal static object ReadCardTypes(object value, ProtoBuf.ProtoReader source) {
		// The null test keeps null away from the cast. Unboxing null into a value type throws
		// NullReferenceException, while casting a non-null boxed value of the right type succeeds.
		if (value != null) {
			return Read((BeltaZo.Domain.Entities.Enums.CardTypes)value, source);
		}
		// With no prior value, default(CardTypes) supplies the starting point: the zero value for
		// a value type, or null for a reference type. The same Read overload runs in both
		// branches, so the only difference is the starting value passed in.
		return Read(default(BeltaZo.Domain.Entities.Enums.CardTypes), source);
	}
}
