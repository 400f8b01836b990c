/*
 * Defines the operation name constants and two shapes of a client command batch: a protobuf
 * contract whose payload is raw bytes, and a matching plain-serializable JSON shape whose payload
 * is an untyped object. Each command pairs an integer Id with an Operation string. The collection
 * classes wrap a list, so a batch of commands travels as one message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Command
{

    /// <summary>
    /// Some constant values differ from their member names. For example, SendPushMessage holds
    /// "PushMessage" and GetBannedChat holds "GetBannedChatList", so any string comparison must go
    /// through the constant, not the name.
    /// </summary>
    public class ServerCommands
    {
        public const string GetUserData = "GetUserData";
        public const string SaveUserData = "SaveUserData";

        public const string GetGameData = "GetGameData";
        public const string SavePushwooshToken = "SavePushwooshToken";

        public const string GetDailyGameData = "GetDailyGameData";
        public const string GetBannedChat = "GetBannedChatList";
        public const string GetLoadingData = "GetLoadingData";

        public const string LoginOrRegister = "LoginOrRegister";
        public const string AuthenticateFacebookUser = "AuthenticateFacebookUser";
        public const string BanUser = "BanUser";

        public const string GetHighScores = "GetHighScores";
        public const string SetHighScore = "SetHighScore";

        public const string RedeemAwardTicket = "RedeemAwardTicket";
        public const string VerifyMonetizationTransaction = "VerifyMonetizationTransaction";
        public const string SyncAmountSpent = "SyncAmountSpent";
        public const string GiveReward = "GiveReward";

        public const string SendClientCrashLog = "SendClientCrashLog";
        public const string SimpleAnalyticsEvent = "SimpleAnalyticsEvent";
        public const string InstallTracking = "InstallTracking";

        public const string SendPushMessage = "PushMessage";
        public const string DeletePushMessage = "DeletePushMessage";

        /// <summary>
        /// Unlike the others, this is a static field, not a const. It can be reassigned at runtime,
        /// and it cannot be used as a switch case label.
        /// </summary>
        public static string GetFacebookFriends = "GetFacebookFriends";

        public const string FlashSaveUserData = "FlashSaveUserData";
        public const string FlashGetUserData = "FlashGetUserData";
        public const string FlashLoginOrRegister = "FlashLoginOrRegister";
    }

    [Serializable, ProtoContract]
    public class ClientCommandCollection
    {
        public ClientCommandCollection()
        {
            Commands = new List<ClientCommand>();
        }

        /// <summary>
        /// Protobuf field numbers fix the wire layout. Renumbering them makes existing payloads
        /// read into the wrong members.
        /// </summary>
        [ProtoMember(1)]
        public List<ClientCommand> Commands { get; set; }
    }

    /// <summary>
    /// Defines a client command which is recieved by the server and processed.
    /// </summary>
    [Serializable, ProtoContract]
    public class ClientCommand
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string Operation { get; set; }

        [ProtoMember(3)]
        public byte[] Data { get; set; }
    }

    [Serializable]
    public class ClientCommandJsonCollection
    {
        public ClientCommandJsonCollection()
        {
            Commands = new List<ClientCommandJson>();
        }

        public List<ClientCommandJson> Commands { get; set; }
    }

    /// <summary>
    /// Defines a client command which is recieved by the server and processed.
    /// </summary>
    [Serializable]
    public class ClientCommandJson
    {
        public int Id { get; set; }

        public string Operation { get; set; }

        public object Data { get; set; }
    }
}
