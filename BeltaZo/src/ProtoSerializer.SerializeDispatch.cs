/*
 * Routes one value to its own protobuf-net writer. The runtime model calls the Serialize override
 * with an integer key and the value as an object. The switch maps each key from 0 to 241 to one
 * target type, casts the value to it, and passes it with the same ProtoWriter to the matching
 * Write overload in this partial class. The writer is the only shared state, and every branch
 * passes it along unchanged. The numbering is positional, so these keys must match whatever
 * assigns keys to types in the model.
 */
using ProtoBuf.Meta;
using BeltaZo.Domain.Command;
using BeltaZo.Domain.Entities.AdNetworks;
using BeltaZo.Domain.Entities.BonusGame;
using BeltaZo.Domain.Entities.BundleManager;
using BeltaZo.Domain.Entities.DeepLinks;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Facebook;
using BeltaZo.Domain.Entities.FTUE;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.Monetization;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.Promos;
using BeltaZo.Domain.Entities.RequestData;
using BeltaZo.Domain.Entities.ResultData;
using BeltaZo.Domain.Entities.Slots;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Utilities;
using Trigger = CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger;
using System.Collections.Generic;

    public sealed partial class ProtoSerializer : TypeModel
    {
        /// <summary>
        /// Overrides the protobuf-net TypeModel hook that writes a single object. The key picks the
        /// target type, value is the object as supplied, and dest receives the encoded output. This
        /// method writes nothing itself; it only selects an overload, so all field-level encoding
        /// lives in the Write methods. A key outside 0–241 matches no case, and the method returns
        /// without writing or throwing. That leaves dest untouched and can silently drop a value if
        /// keys and types ever fall out of step.
        /// </summary>
        protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest)
        {
            // Every branch does the same three steps: cast, call, return. The cast picks the Write
            // overload at compile time, because value is typed object and could not bind to a
            // specific overload by itself. If the runtime type of value does not fit the branch's
            // type, the cast throws InvalidCastException before anything reaches dest. The return
            // ends the method at once, and C# would reject a case that fell through into the next.
            switch (key)
            {
                // Key 0 is the first slot. A call with key 0 and a ConversationType object ends in
                // Write(ConversationType, dest). The same object passed with key 1 would instead
                // be cast to BaseIndexedGameItem, which succeeds only if the object is one.
                case 0:
                    // Nothing here catches exceptions, so anything a Write overload throws
                    // propagates unchanged out of Serialize to the model's caller.
                    Write((ConversationType)value, dest);
                    return;
                case 1:
                    // For a reference type, a null value passes the cast and reaches the overload
                    // as null. The result then depends entirely on how that Write overload treats
                    // null.
                    Write((BaseIndexedGameItem)value, dest);
                    return;
                case 2:
                    Write((BuildingType)value, dest);
                    return;
                case 3:
                    Write((CurrencyType)value, dest);
                    return;
                case 4:
                    Write((CombatantType)value, dest);
                    return;
                case 5:
                    Write((HeroType)value, dest);
                    return;
                case 6:
                    Write((MonsterType)value, dest);
                    return;
                case 7:
                    Write((QuestType)value, dest);
                    return;
                case 8:
                    // Worked trace: key 56 with a ListInt object goes to Write(ListInt, dest) and
                    // returns. ListInt also appears as the value type of the pair at key 189, and
                    // DictIntInt as the value type of the pair at key 231. Those pairs have their
                    // own keys and overloads, separate from these two.
                    Write((RecipeType)value, dest);
                    return;
                case 9:
                    Write((SpawnTable)value, dest);
                    return;
                case 10:
                    Write((ZoneType)value, dest);
                    return;
                case 11:
                    Write((DamageType)value, dest);
                    return;
                case 12:
                    Write((DamageUpgradeType)value, dest);
                    // User2 has its own key and overload, distinct from the User type at key 74.
                    // An object of one type cast under the other's key succeeds only if the
                    // runtime types are related.
                    return;
                case 13:
                    Write((WheelType)value, dest);
                    return;
                case 14:
                    // The namespace-qualified cast binds this branch to the User type in the
                    // UserData namespace, whatever else the using directives bring into scope. The
                    // qualified name affects only which overload is chosen, not how the key is
                    // looked up.
                    Write((VIPType)value, dest);
                    return;
                case 15:
                    Write((PushNotificationType)value, dest);
                    return;
                case 16:
                    Write((TrapType)value, dest);
                    return;
                case 17:
                    Write((BaseSpell)value, dest);
                    return;
                // Some objects may fit more than one branch type; for example, an object could be
                // both a BaseChildGameItem (key 18) and an IChildGameItem (key 88). In that case
                // the key alone decides which overload writes it, so the caller must supply the
                // key for the exact type it intends.
                case 18:
                    Write((BaseChildGameItem)value, dest);
                    // Keys 87 to 90 cast to interfaces rather than classes. The cast succeeds for
                    // any object implementing the interface, so the overload receives the value
                    // typed only as that interface. Any further split by concrete class has to
                    // happen inside that overload.
                    return;
                case 19:
                    Write((Ingredient)value, dest);
                    return;
                // Qualified with the Slotscraft namespace so that this branch's UserLocationReward
                // always resolves to that type, even if another type with the same simple name is
                // in scope.
                case 20:
                    // ZoneIdentity has its own key here and is also the key type of the pair
                    // written at key 213. Changing it can therefore affect both of these branches,
                    // each through its own overload.
                    Write((SpawnItem)value, dest);
                    return;
                case 21:
                    Write((ZoneLocation)value, dest);
                    return;
                case 22:
                    Write((QuestObjective)value, dest);
                    return;
                case 23:
                    Write((VIPAttribute)value, dest);
                    return;
                case 24:
                    Write((PushNotificationTriggerType)value, dest);
                    return;
                case 25:
                    // EventObject is written here. Its nested ObjectType has a separate key, 221,
                    // and a pair with an EventObject value has another, 223. Each is matched only
                    // by its own key.
                    Write((QuestPrereq)value, dest);
                    return;
                case 26:
                    Write((HeroSpell)value, dest);
                    return;
                case 27:
                    Write((MonsterSpell)value, dest);
                    return;
                case 28:
                    Write((ConversationStatus)value, dest);
                    return;
                case 29:
                    Write((BaseUserStatus)value, dest);
                    return;
                case 30:
                    Write((BuildingStatus)value, dest);
                    return;
                case 31:
                    Write((CurrencyStatus)value, dest);
                    return;
                case 32:
                    Write((HeroStatus)value, dest);
                    return;
                case 33:
                    Write((MonsterStatus)value, dest);
                    return;
                case 34:
                    Write((QuestStatus)value, dest);
                    return;
                case 35:
                    Write((RecipeStatus)value, dest);
                    return;
                case 36:
                    Write((ZoneStatus)value, dest);
                    return;
                case 37:
                    Write((SpawnStatus)value, dest);
                    return;
                case 38:
                    Write((DamageUpgradeStatus)value, dest);
                    return;
                case 39:
                    Write((WheelStatus)value, dest);
                    return;
                case 40:
                    Write((VIPStatus)value, dest);
                    return;
                case 41:
                    Write((PushNotificationStatus)value, dest);
                    return;
                case 42:
                    Write((TravelingMerchantStatus)value, dest);
                    return;
                case 43:
                    Write((GiftingStatus)value, dest);
                    return;
                case 44:
                    Write((FTUEStatus)value, dest);
                    return;
                case 45:
                    Write((BuildingInstance)value, dest);
                    return;
                case 46:
                    Write((BaseStatusChild)value, dest);
                    return;
                case 47:
                    Write((LocationStatus)value, dest);
                    return;
                case 48:
                    Write((RecipeOutput)value, dest);
                    return;
                case 49:
                    Write((DelayedChest)value, dest);
                    return;
                case 50:
                    Write((ObjectiveStatus)value, dest);
                    return;
                // The fully qualified ClientCommand ties this branch to the Command namespace
                // type. Its collection type has the next key, 185, and that is a separate overload
                // rather than a loop over this one.
                case 51:
                    Write((MonsterInstance)value, dest);
                    return;
                case 52:
                    // This is the first KeyValuePair instantiation. KeyValuePair is a struct, so
                    // the cast unboxes: value must be a boxed KeyValuePair<int, int> exactly. A
                    // boxed pair with other type arguments, such as KeyValuePair<int, long>,
                    // throws InvalidCastException, and a null value throws NullReferenceException.
                    // Each distinct pair of type arguments has its own key: 188, 189, 194 to 201,
                    // 205, 213, 216, 223, 230 and 231.
                    Write((FeaturedLobbyItem)value, dest);
                    // The value half here is ListInt, not List<int>. A boxed KeyValuePair<int,
                    // List<int>> would not unbox to this type and would throw at the cast.
                    return;
                case 53:
                    Write((FTUELobbyItemGroup)value, dest);
                    return;
                case 54:
                    Write((FTUELobbySelection)value, dest);
                    return;
                // The pair at key 196 and the pair at key 197 reuse types that also have
                // standalone keys: HighScoreData at 72 and RecipeProgress at 146. Writing a pair
                // goes through the pair's own overload, not through those standalone keys.
                case 55:
                    Write((CloudyVector3)value, dest);
                    return;
                // Key 199 pairs a string with List<IUserStatus>, and key 230 pairs a string with
                // List<IIndexedGameItem>. Each unboxes only when the boxed pair has exactly those
                // generic arguments. A pair built with a list of a concrete status or item class
                // is a different type and fails the cast.
                case 56:
                    Write((ListInt)value, dest);
                    return;
                case 57:
                    Write((DictIntInt)value, dest);
                    return;
                // The value type DamageUpgradeType also has its own key at 12, separate from this
                // pair.
                case 58:
                    Write((DictIntListInt)value, dest);
                    return;
                case 59:
                    Write((PromoData)value, dest);
                    return;
                case 60:
                    Write((PromoItem)value, dest);
                    // The pair type here is ZoneIdentity mapped to int. Unboxing requires
                    // ZoneIdentity as the exact first type argument, not a base type or interface
                    // of it.
                    return;
                case 61:
                    Write((PromoMonetization)value, dest);
                    return;
                // DialogueType is a nested type reached through ConversationType, and it has its
                // own key, separate from key 0. The full path ties it to the Slotscraft
                // ConversationType whatever else the usings import.
                case 62:
                    Write((QuickSaleData)value, dest);
                    return;
                case 63:
                    // Several nested types get keys apart from their containers. ObjectType sits
                    // inside EventObject (107), JackpotTargets inside ProgressiveJackpotStatus
                    // (123), GiftTransmissionTypes inside Gift (134), PerkType inside Perk (156),
                    // and AdNetworkType inside AdNetwork (183). Writing a container does not go
                    // through these keys, and writing one of these does not go through its
                    // container's key.
                    Write((QuickSaleItem)value, dest);
                    // Trigger here is the alias from the using directive, so this branch writes
                    // the analytics Trigger type from CalvaDex shared infrastructure. No other
                    // Trigger in scope is matched.
                    return;
                // The pair unboxes only when its value half is EventObject exactly. EventObject
                // itself is written through key 107.
                case 64:
                    Write((MonetizationCharm)value, dest);
                    return;
                case 65:
                    Write((MonetizationData)value, dest);
                    return;
                case 66:
                    Write((MonetizationItem)value, dest);
                    // The value half DictIntInt is the same type written standalone at key 57.
                    return;
                case 67:
                    Write((MonetizationPack)value, dest);
                    return;
                case 68:
                    Write((PurchaseData)value, dest);
                    return;
                case 69:
                    Write((User2)value, dest);
                    return;
                // Key 241 is the upper end of the range, and FTUEStepState also appears as the
                // value type of the pair at key 201. Adding a type means adding a branch with a
                // fresh key and keeping the model's key assignment in step. A repeated case label
                // is a compile error, but a gap or shift between keys and types is not caught
                // here.
                case 70:
                    Write((UserCollectionSet)value, dest);
                    return;
                case 71:
                    Write((BlockedChatUser)value, dest);
                    return;
                case 72:
                    Write((HighScoreData)value, dest);
                    return;
                case 73:
                    Write((TournamentData)value, dest);
                    return;
                case 74:
                    Write((BeltaZo.Domain.Entities.UserData.User)value, dest);
                    return;
                case 75:
                    Write((UserGiftStatus)value, dest);
                    return;
                case 76:
                    Write((UserGiftStatusEntry)value, dest);
                    return;
                case 77:
                    Write((SlotsBurstData)value, dest);
                    return;
                case 78:
                    Write((SlotsBonusData)value, dest);
                    return;
                case 79:
                    Write((SlotsCraftExtraData)value, dest);
                    return;
                case 80:
                    Write((SlotsRespinData)value, dest);
                    return;
                case 81:
                    Write((SlotsSymbolData)value, dest);
                    return;
                case 82:
                    Write((SlotsPayoutLine)value, dest);
                    return;
                case 83:
                    Write((ComboMeterData)value, dest);
                    return;
                case 84:
                    Write((EditorSpawnItem)value, dest);
                    return;
                case 85:
                    Write((EmptyChildGameItem)value, dest);
                    return;
                case 86:
                    Write((FacebookBuildingData)value, dest);
                    return;
                case 87:
                    Write((IIndexedGameItem)value, dest);
                    return;
                case 88:
                    Write((IChildGameItem)value, dest);
                    return;
                case 89:
                    Write((IUserStatus)value, dest);
                    return;
                case 90:
                    Write((IStatusChild)value, dest);
                    return;
                case 91:
                    Write((BeltaZo.Domain.Entities.Slotscraft.UserLocationReward)value, dest);
                    return;
                case 92:
                    Write((ZoneIdentity)value, dest);
                    return;
                case 93:
                    Write((SpawnReward)value, dest);
                    return;
                case 94:
                    Write((ZoneLocationPrereq)value, dest);
                    return;
                case 95:
                    Write((CombatStatus)value, dest);
                    return;
                case 96:
                    Write((AmountSpentResultData)value, dest);
                    return;
                case 97:
                    Write((BanUserResultData)value, dest);
                    return;
                case 98:
                    Write((DailySlotsVersionData)value, dest);
                    return;
                case 99:
                    Write((FacebookFriendsResultData)value, dest);
                    return;
                case 100:
                    Write((GetBannedChatResultData)value, dest);
                    return;
                case 101:
                    Write((GetLoadingData)value, dest);
                    return;
                case 102:
                    Write((HighScoreResultData)value, dest);
                    return;
                case 103:
                    Write((LoginResultData)value, dest);
                    return;
                case 104:
                    Write((SetHighScoreResultData)value, dest);
                    return;
                case 105:
                    Write((AuthenticateFacebookUserRequest)value, dest);
                    return;
                case 106:
                    Write((BanUserRequest)value, dest);
                    return;
                case 107:
                    Write((EventObject)value, dest);
                    return;
                case 108:
                    Write((GetBannedChatRequest)value, dest);
                    return;
                case 109:
                    Write((GetDailySlotsVersionRequest)value, dest);
                    return;
                case 110:
                    Write((InstallTrackingRequest)value, dest);
                    return;
                case 111:
                    Write((PushMessageRequest)value, dest);
                    return;
                case 112:
                    Write((GetGameDataRequest)value, dest);
                    return;
                case 113:
                    Write((GiveRewardRequest)value, dest);
                    return;
                case 114:
                    Write((HighScoreRequestData)value, dest);
                    return;
                case 115:
                    Write((RedeemAwardTicketRequestData)value, dest);
                    return;
                case 116:
                    Write((SavePushwooshTokenRequest)value, dest);
                    return;
                case 117:
                    Write((SimpleAnalyticsEventRequest)value, dest);
                    return;
                case 118:
                    Write((UserDataRequest)value, dest);
                    return;
                case 119:
                    Write((LoginRequest)value, dest);
                    return;
                case 120:
                    Write((MonetizationRequest)value, dest);
                    return;
                case 121:
                    Write((JackpotWheelRewardEntry)value, dest);
                    return;
                case 122:
                    Write((ProgressiveJackpot)value, dest);
                    return;
                case 123:
                    Write((ProgressiveJackpotStatus)value, dest);
                    return;
                case 124:
                    Write((LobbyItem)value, dest);
                    return;
                case 125:
                    Write((LobbyItemGroup)value, dest);
                    return;
                case 126:
                    Write((BetTier)value, dest);
                    return;
                case 127:
                    Write((BonusSpot)value, dest);
                    return;
                case 128:
                    Write((ChatTitle)value, dest);
                    return;
                case 129:
                    Write((CollectionItem)value, dest);
                    return;
                case 130:
                    Write((CollectionSetRewardScale)value, dest);
                    return;
                case 131:
                    Write((CollectionSet)value, dest);
                    return;
                case 132:
                    Write((DailyGameData)value, dest);
                    return;
                case 133:
                    Write((DataGift)value, dest);
                    return;
                case 134:
                    Write((Gift)value, dest);
                    return;
                case 135:
                    Write((Charm)value, dest);
                    return;
                case 136:
                    Write((CharmPiece)value, dest);
                    return;
                case 137:
                    Write((CharmPieces)value, dest);
                    return;
                case 138:
                    Write((Charms)value, dest);
                    return;
                case 139:
                    Write((FillData)value, dest);
                    return;
                case 140:
                    Write((Game)value, dest);
                    return;
                case 141:
                    Write((BakedLevel)value, dest);
                    return;
                case 142:
                    Write((LuckEntry)value, dest);
                    return;
                case 143:
                    Write((MysteryBoxReward)value, dest);
                    return;
                case 144:
                    Write((Recipe)value, dest);
                    return;
                case 145:
                    Write((RecipeIngredient)value, dest);
                    return;
                case 146:
                    Write((RecipeProgress)value, dest);
                    return;
                case 147:
                    Write((RecipeResult)value, dest);
                    return;
                case 148:
                    Write((RecipeResultIngredient)value, dest);
                    return;
                case 149:
                    Write((RedeemedTicketEntry)value, dest);
                    return;
                case 150:
                    Write((RetentionCalendarItem)value, dest);
                    return;
                case 151:
                    Write((RewardResult)value, dest);
                    return;
                case 152:
                    Write((RewardSplit)value, dest);
                    return;
                case 153:
                    Write((Item)value, dest);
                    return;
                case 154:
                    Write((LobbyPip)value, dest);
                    return;
                case 155:
                    Write((PackPurchase)value, dest);
                    return;
                case 156:
                    Write((Perk)value, dest);
                    return;
                case 157:
                    Write((RewardEntry)value, dest);
                    return;
                case 158:
                    Write((RewardTicket)value, dest);
                    return;
                case 159:
                    Write((ScheduledPushNotification)value, dest);
                    return;
                case 160:
                    Write((ScratchCardData)value, dest);
                    return;
                case 161:
                    Write((SlicerMiniGameData)value, dest);
                    return;
                case 162:
                    Write((SlotsVersion)value, dest);
                    return;
                case 163:
                    Write((SMGSpawnerConfig)value, dest);
                    return;
                case 164:
                    Write((UserMomento)value, dest);
                    return;
                case 165:
                    Write((VideoAdData)value, dest);
                    return;
                case 166:
                    Write((VIPLevel)value, dest);
                    return;
                case 167:
                    Write((FTUEGameRules)value, dest);
                    return;
                case 168:
                    Write((FTUEGroupSet)value, dest);
                    return;
                case 169:
                    Write((FTUEStep)value, dest);
                    return;
                case 170:
                    Write((FTUELoadFlow)value, dest);
                    return;
                case 171:
                    Write((FacebookFriend)value, dest);
                    return;
                case 172:
                    Write((FacebookPictureData)value, dest);
                    return;
                case 173:
                    Write((FacebookPicture)value, dest);
                    return;
                case 174:
                    Write((CardTypes)value, dest);
                    return;
                case 175:
                    Write((DeepLinkData)value, dest);
                    return;
                case 176:
                    Write((BMConfig)value, dest);
                    return;
                case 177:
                    Write((BMConfiger)value, dest);
                    return;
                case 178:
                    Write((BundleBuildState)value, dest);
                    return;
                case 179:
                    Write((BundleData)value, dest);
                    return;
                case 180:
                    Write((BundleNameData)value, dest);
                    return;
                case 181:
                    Write((BonusGamesData)value, dest);
                    return;
                case 182:
                    Write((BonusGamesReward)value, dest);
                    return;
                case 183:
                    Write((AdNetwork)value, dest);
                    return;
                case 184:
                    Write((BeltaZo.Domain.Command.ClientCommand)value, dest);
                    return;
                case 185:
                    Write((ClientCommandCollection)value, dest);
                    return;
                case 186:
                    Write((CommandResult)value, dest);
                    return;
                case 187:
                    Write((CommandResultCollection)value, dest);
                    return;
                case 188:
                    Write((KeyValuePair<int, int>)value, dest);
                    return;
                case 189:
                    Write((KeyValuePair<int, ListInt>)value, dest);
                    return;
                case 190:
                    Write((FlashSaleScreenType)value, dest);
                    return;
                case 191:
                    Write((SaleButtonColor)value, dest);
                    return;
                case 192:
                    Write((RewardType)value, dest);
                    return;
                case 193:
                    Write((LuckType)value, dest);
                    return;
                case 194:
                    Write((KeyValuePair<string, int>)value, dest);
                    return;
                case 195:
                    Write((KeyValuePair<string, bool>)value, dest);
                    return;
                case 196:
                    Write((KeyValuePair<int, HighScoreData>)value, dest);
                    return;
                case 197:
                    Write((KeyValuePair<int, RecipeProgress>)value, dest);
                    return;
                case 198:
                    Write((KeyValuePair<string, long>)value, dest);
                    return;
                case 199:
                    Write((KeyValuePair<string, List<IUserStatus>>)value, dest);
                    return;
                case 200:
                    Write((KeyValuePair<int, float>)value, dest);
                    return;
                case 201:
                    Write((KeyValuePair<string, FTUEStepState>)value, dest);
                    return;
                case 202:
                    Write((SlotsBurstType)value, dest);
                    return;
                case 203:
                    Write((SlotsAnimationType)value, dest);
                    return;
                case 204:
                    Write((SlotsBurstPattern)value, dest);
                    return;
                case 205:
                    Write((KeyValuePair<int, DamageUpgradeType>)value, dest);
                    return;
                case 206:
                    Write((SpellEffectType)value, dest);
                    return;
                case 207:
                    Write((LinkedActionType)value, dest);
                    return;
                case 208:
                    Write((QuestObjectiveType)value, dest);
                    return;
                case 209:
                    Write((VIPAttributeType)value, dest);
                    return;
                case 210:
                    Write((PushNotificationTriggerTypeAction)value, dest);
                    return;
                case 211:
                    Write((PushNotificationTriggerCondition)value, dest);
                    return;
                case 212:
                    Write((PushNotificationTriggerLocation)value, dest);
                    return;
                case 213:
                    Write((KeyValuePair<ZoneIdentity, int>)value, dest);
                    return;
                case 214:
                    Write((QuestGroup)value, dest);
                    return;
                case 215:
                    Write((ZonePurpose)value, dest);
                    return;
                case 216:
                    Write((KeyValuePair<int, bool>)value, dest);
                    return;
                case 217:
                    Write((BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType)value, dest);
                    return;
                case 218:
                    Write((BuildingPurpose)value, dest);
                    return;
                case 219:
                    Write((HeroRole)value, dest);
                    return;
                case 220:
                    Write((NotificationType)value, dest);
                    return;
                case 221:
                    Write((EventObject.ObjectType)value, dest);
                    return;
                case 222:
                    Write((Trigger)value, dest);
                    return;
                case 223:
                    Write((KeyValuePair<string, EventObject>)value, dest);
                    return;
                case 224:
                    Write((MonetizationNetwork)value, dest);
                    return;
                case 225:
                    Write((MonetizationEnvironment)value, dest);
                    return;
                case 226:
                    Write((ProgressiveJackpotStatus.JackpotTargets)value, dest);
                    return;
                case 227:
                    Write((LobbyItemType)value, dest);
                    return;
                case 228:
                    Write((Gift.GiftTransmissionTypes)value, dest);
                    return;
                case 229:
                    Write((CharmType)value, dest);
                    return;
                case 230:
                    Write((KeyValuePair<string, List<IIndexedGameItem>>)value, dest);
                    return;
                case 231:
                    Write((KeyValuePair<string, DictIntInt>)value, dest);
                    return;
                case 232:
                    Write((Perk.PerkType)value, dest);
                    return;
                case 233:
                    Write((SymbolPoolType)value, dest);
                    return;
                case 234:
                    Write((SlotsRandomSpinMode)value, dest);
                    return;
                case 235:
                    Write((SlotsLineAmount)value, dest);
                    return;
                case 236:
                    Write((VIPLevelName)value, dest);
                    return;
                case 237:
                    Write((DeepLinkActivity)value, dest);
                    return;
                case 238:
                    Write((DeepLinkService)value, dest);
                    return;
                case 239:
                    Write((GameName)value, dest);
                    return;
                case 240:
                    Write((AdNetwork.AdNetworkType)value, dest);
                    return;
                case 241:
                    Write((FTUEStepState)value, dest);
                    return;
            }
        }
    }
