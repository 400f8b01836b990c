/*
 * Defines DataGift, a gift template with its reward, cooldowns, expiry and request text, and Gift,
 * a single sent or received gift between two users. DataGift.Clone copies every property into a
 * new object, and Gift converts its expiration time to UTC whenever it is set.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class DataGift
    {
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public string Description { get; set; }
        [ProtoMember(3)]
        public RewardEntry RewardEntry { get; set; }
        [ProtoMember(4)]
        public string DisplayAsset { get; set; }
        [ProtoMember(5)]
        public bool Available { get; set; }
        [ProtoMember(6)]
        public int CooldownSeconds { get; set; }
        [ProtoMember(7)]
        public int CooldownLimit { get; set; }
        [ProtoMember(8)]
        public int GiftReceiveCooldownSeconds { get; set; }
        [ProtoMember(9)]
        public int GiftReceiveCooldownLimit { get; set; }
        [ProtoMember(10)]
        public int ExperationSeconds { get; set; }
        [ProtoMember(11)]
        public int GiftPoolId { get; set; }
        [ProtoMember(12)]
        public string RequestMessage { get; set; }
        [ProtoMember(13)]
        public string RequestTitle { get; set; }
        [ProtoMember(14)]
        public string Message { get; set; }
        [ProtoMember(15)]
        public string Title { get; set; }
        [ProtoMember(16)]
        public string ImageUrl { get; set; }
        [ProtoMember(17)]
        public string FacebookObjId { get; set; }
        [ProtoMember(18)]
        public int RequiredLevel { get; set; }

        /// <summary>
        /// Copies all eighteen properties one by one; RewardEntry is assigned as is, not cloned. A
        /// null argument throws NullReferenceException.
        /// </summary>
        public static DataGift Clone(DataGift dataGift)
        {
            return new DataGift()
            {
                Id = dataGift.Id,
                Description = dataGift.Description,
                RewardEntry = dataGift.RewardEntry,
                DisplayAsset = dataGift.DisplayAsset,
                Available = dataGift.Available,
                CooldownSeconds = dataGift.CooldownSeconds,
                CooldownLimit = dataGift.CooldownLimit,
                GiftReceiveCooldownSeconds = dataGift.GiftReceiveCooldownSeconds,
                GiftReceiveCooldownLimit = dataGift.GiftReceiveCooldownLimit,
                ExperationSeconds = dataGift.ExperationSeconds,
                GiftPoolId = dataGift.GiftPoolId,
                RequestMessage = dataGift.RequestMessage,
                RequestTitle = dataGift.RequestTitle,
                Message = dataGift.Message,
                Title = dataGift.Title,
                ImageUrl = dataGift.ImageUrl,
                FacebookObjId = dataGift.FacebookObjId,
                RequiredLevel = dataGift.RequiredLevel
            };
        }
    }

    [Serializable]
    [ProtoContract]
    public class Gift
    {
        /// <summary>
        /// Only two underlying values exist, Send as 0 and Recieve as 1, so SendToFriend and Both
        /// equal Send, and PooledGift and Gift equal Recieve; a comparison cannot tell the aliases
        /// apart.
        /// </summary>
        public enum GiftTransmissionTypes
        {
            Send = 0,
            Recieve = 1,
            // Names the serializer uses for the same values.
            SendToFriend = Send,
            PooledGift = Recieve,
            Both = Send,
            Gift = Recieve
        }

        [ProtoMember(1)]
        public GiftTransmissionTypes GiftTransmissionType
        {
            get;
            set;
        }

        [ProtoMember(2)]
        public RewardEntry GiftReward
        {
            get;
            set;
        }

        /// <summary>
        /// The attribute above the blank line and comment still applies to SourceUserID, the next
        /// member declared.
        /// </summary>
        [ProtoMember(3)]

        // Source User (Sending the gift)
        public string SourceUserID;

        [ProtoMember(4)]
        public string SourceFacebookUserID;

        [ProtoMember(5)]
        public string SourceFacebookUserName;

        // Target User (Recieving the gift)
        [ProtoMember(6)]
        public string TargetUserID;

        [ProtoMember(7)]
        public string TargetFacebookUserID;

        [ProtoMember(8)]
        public string TargetFacebookUserName;

        [ProtoMember(9)]
        public int GiftId { get; set; }

        [ProtoMember(10)]
        public string GiftFacebookId { get; set; }

        /// <summary>
        /// Until the setter runs, this holds DateTime.MinValue with Kind Unspecified.
        /// </summary>
        private DateTime _giftExpiration;
        [ProtoMember(11)]
        public DateTime GiftExpiration
        {
            get { return _giftExpiration; }
            // Local times are converted to UTC, while Utc and Unspecified values keep their clock
            // reading and are only labeled Utc. For example, an Unspecified 12:00 stays 12:00 UTC,
            // but a Local 12:00 on a machine at UTC+2 becomes 10:00 UTC.
            set
            {
                if (value.Kind == DateTimeKind.Local)
				{
				    _giftExpiration = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
				    _giftExpiration = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                }
            }
        }

        [ProtoMember(12)]
        public bool GiftIsDuplicate { get; set; }

        [ProtoMember(13)]
        public bool GiftIsClaimed { get; set; }
    }
}
