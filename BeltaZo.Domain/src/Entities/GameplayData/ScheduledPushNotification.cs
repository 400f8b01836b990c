/*
 * Pairs a push notification id and type with the time it is scheduled for, serializable through
 * .NET binary serialization and protobuf-net.
 */
using System;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class ScheduledPushNotification
    {
        [ProtoMember(1)]
        public Int32 Id;
        [ProtoMember(2)]
        public Int32 PushNotificationId;
        [ProtoMember(3)]
        public NotificationType PushNotificationType;
        [ProtoMember(4)]
        public DateTime ScheduledTime;
    }
}
