#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;
    public sealed partial class ProtoSerializer : TypeModel
    {
        #pragma warning disable CS0169, CS0649, CS1570, CS1584, CS1591, CS8999
        private static void Write(global::BeltaZo.Domain.Entities.UserData.User obj, ProtoBuf.ProtoWriter dest)
        {
            if((object)obj.GetType() != (object)typeof(global::BeltaZo.Domain.Entities.UserData.User)) TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.UserData.User), obj.GetType());
            {
                string tmp = obj.Id;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.UserCode;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Single tmp = obj.EffectsVolume;
                if(tmp != default(global::System.Single))
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp, dest);
                }
            }
            {
                global::System.Single tmp = obj.MusicVolume;
                if(tmp != default(global::System.Single))
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp, dest);
                }
            }
            {
                global::System.Int64 tmp = obj.PlayerCredits;
                if(tmp != default(global::System.Int64))
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                    ProtoWriter.WriteInt64(tmp, dest);
                }
            }
            {
                global::System.Int64 tmp = obj.Tokens;
                if(tmp != default(global::System.Int64))
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                    ProtoWriter.WriteInt64(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.PlayerRank;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.PlayerLevel;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Int64 tmp = obj.PlayerExperience;
                if(tmp != default(global::System.Int64))
                {
                    ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                    ProtoWriter.WriteInt64(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.MaxBetTier;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Boolean tmp = obj.HasUsedChatSubmit;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.CurrentBetTier;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.PlayerLosingStreak;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.DateTime tmp = obj.PromoLastShownTime;
                {
                    ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                global::System.DateTime tmp = obj.PlayerLastPlayTime;
                {
                    ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                string tmp = obj.SessionId;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                string tmp = obj.FacebookThirdPartyId;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                global::BeltaZo.Domain.Entities.Enums.LuckType tmp = obj.PlayerLuckEntryActive;
                if(tmp != default(global::BeltaZo.Domain.Entities.Enums.LuckType))
                {
                    ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
                    switch (tmp) {
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.NewUser: ProtoWriter.WriteInt32(0, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.LastCard: ProtoWriter.WriteInt32(1, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.LosingStreakXCards: ProtoWriter.WriteInt32(2, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.NewPackPurchase: ProtoWriter.WriteInt32(3, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.DaysIdle: ProtoWriter.WriteInt32(4, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.LuckyCoin1: ProtoWriter.WriteInt32(5, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.LuckyCoin2: ProtoWriter.WriteInt32(6, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.Unknown: ProtoWriter.WriteInt32(7, dest); break;
                        case global::BeltaZo.Domain.Entities.Enums.LuckType.Luck1X: ProtoWriter.WriteInt32(8, dest); break;
                        default: ProtoWriter.ThrowEnumException(dest, tmp); break;
                    }
                }
            }
            {
                global::System.DateTime tmp = obj.LuckActivatedDate;
                {
                    ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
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
                string tmp = obj.PlayerLuckNewPackCooldown;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.LuckCardsPlayable;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                string tmp = obj.PlayerLuckLuckNewPackCooldown;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(26, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.PlayerActiveCoinID;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.PlayerCoins;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(28, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.PlayerCoinPieces;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(29, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> tmp = obj.PlayerCardFreePlays;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> tmp = obj.PlayerCardsOnFire;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(31, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.DateTime tmp = obj.PlayerLastCollectTime;
                {
                    ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int64> tmp = obj.CardGems;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(33, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.DateTime tmp = obj.LastTimeOpenInventory;
                {
                    ProtoWriter.WriteFieldHeader(34, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                global::System.Boolean tmp = obj.IsConnectedToFacebook;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(35, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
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
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.UnclaimedLobbyRewards;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(42, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
                global::System.Int32 tmp = obj.PlayerExtraBonusCredits;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(43, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.PackPurchase> tmp = obj.PlayerPackPurchases;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(44, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.List<global::System.String> tmp = obj.PlayerViewedPacks;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(45, WireType.String, dest);
                    ProtoWriter.WriteString(tmpItem, dest);
                }}
            }
            {
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.PackPurchase> tmp = obj.PlayerUnopenedPacks;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(46, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.DateTime tmp = obj.PlayerLastBoughtQuickPickCredits;
                {
                    ProtoWriter.WriteFieldHeader(47, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.CharmGroupCount;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(48, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.HasGatheredFirstCharmGroup;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(49, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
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
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean> tmp = obj.HiddenPopups;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(52, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Boolean> tmp = obj.BlockedChatUsers;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(53, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.UserData.BlockedChatUser> tmp = obj.MuteChatUsers;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(54, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.ScheduledPushNotification> tmp = obj.ScheduledPushNotifications;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(55, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Boolean tmp = obj.PlayerHasGatheredFirstDailyBonus;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(56, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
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
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData> tmp = obj.AllTimeBestHighScores;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(60, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.UserData.HighScoreData> tmp = obj.AllTimeBestHighScoresAmongFriends;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(61, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress> tmp = obj.RecipeProgresses;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(62, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.RecipeIngredients;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(63, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Int32 tmp = obj.UserVersion;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(64, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.DateTime tmp = obj.LastBackupDate;
                {
                    ProtoWriter.WriteFieldHeader(65, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.Gift> tmp = obj.Gifts;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(66, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::BeltaZo.Domain.Entities.UserData.UserGiftStatus tmp = obj.GiftStatus;
                if (tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(67, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.QuickSalesBought;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(68, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
                global::BeltaZo.Domain.Entities.Enums.CardTypes tmp = obj.CurrentCardType;
                if(tmp != default(global::BeltaZo.Domain.Entities.Enums.CardTypes))
                {
                    ProtoWriter.WriteFieldHeader(69, WireType.Variant, dest);
                    ProtoWriter.WriteInt32((int)tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.FriendCount;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(70, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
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
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Enums.CardTypes> tmp = obj.UnlockedCards;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(75, WireType.Variant, dest);
                    ProtoWriter.WriteInt32((int)tmpItem, dest);
                }}
            }
            {
                global::System.DateTime tmp = obj.RetentionCalendarCollected;
                {
                    ProtoWriter.WriteFieldHeader(76, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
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
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RedeemedTicketEntry> tmp = obj.RedeemedRewardTickets;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(81, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus> tmp = obj.ProgressiveJackpotStatuses;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(82, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.CompletedFTUESteps;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(83, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
                global::System.DateTime tmp = obj.LastExtraSpinPurchaseTime;
                {
                    ProtoWriter.WriteFieldHeader(84, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.UserData.UserCollectionSet> tmp = obj.CollectionSets;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(85, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(tmpItem, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32> tmp = obj.QuickSaleShownCounts;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(86, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Int64 tmp = obj.KeysCollected;
                if(tmp != default(global::System.Int64))
                {
                    ProtoWriter.WriteFieldHeader(87, WireType.Variant, dest);
                    ProtoWriter.WriteInt64(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.CurrentSlotId;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(88, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Boolean tmp = obj.ChatBanned;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(89, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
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
                global::System.Boolean tmp = obj.CompletedLoadFTUE;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(92, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Single> tmp = obj.TimeToCompleteCollectionSet;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Boolean tmp = obj.IsLowPowerModeActive;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(101, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.NewCharmIds;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(102, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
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
                global::System.Collections.Generic.Dictionary<global::System.String, global::BeltaZo.Domain.Entities.Enums.FTUEStepState> tmp = obj.FTUEGroups;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(107, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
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
                global::System.Double tmp = obj.AmountSpent;
                if(tmp != default(global::System.Double))
                {
                    ProtoWriter.WriteFieldHeader(113, WireType.Fixed64, dest);
                    ProtoWriter.WriteDouble(tmp, dest);
                }
            }
            {
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.CollectedLobbyRewards;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(114, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
                global::System.Int32 tmp = obj.FirstActionsCount;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(115, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.IUserStatus>> tmp = obj.SlotsCraftData;
                if (tmp != null) { foreach(var tmpItem in tmp){
                    ProtoWriter.WriteFieldHeader(120, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(null, dest);
                    Write(tmpItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }}
            }
            {
                global::System.Collections.Generic.List<global::System.Int32> tmp = obj.CurrentHeroes;
                if (tmp != null) { foreach (var tmpItem in tmp) {
                    ProtoWriter.WriteFieldHeader(122, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmpItem, dest);
                }}
            }
            {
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
                global::System.DateTime tmp = obj.LastQuestRefreshTime;
                {
                    ProtoWriter.WriteFieldHeader(127, WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteDateTime(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.HeroAppearanceId;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(128, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                global::System.Boolean tmp = obj.AutoCast;
                if(tmp != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(129, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                global::System.Int32 tmp = obj.CurrentInstanceZoneId;
                if(tmp != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(130, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
