/*
 * Keeps one status entry per gift id for a user in GiftEntries, the protobuf-serialized list that
 * every method reads. InitializeGifts seeds the list from gift data. GetGiftById returns an
 * existing entry or creates and stores a zeroed one, and GetGiftByFacebookId first maps a Facebook
 * object id to a gift id. AddGiftToStatus skips ids already present, SetGiftStatus only replaces
 * existing entries, and RemoveGiftFromStatus drops one match.
 */
using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.UserData
{
    /// <summary>
    /// User Gift Status now, it manages the gifts the user has requested or received
    /// it also manages duplicity and other things related to gifts
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class UserGiftStatus
    {
        [ProtoBuf.ProtoMember(1)]
        public List<UserGiftStatusEntry> GiftEntries;

        /// <summary>    
        /// Default Constructor    
        /// </summary>    
        public UserGiftStatus()
        {
            // Gives a new instance an empty list, so the lookups below can read GiftEntries
            // straight away.
            Initialize();
        }

        /// <summary>
        /// Calling this again discards every stored entry.
        /// </summary>
        public void Initialize()
        {
            GiftEntries = new List<UserGiftStatusEntry>();
        }

        public void InitializeGifts(List<DataGift> gifts)
        {
            // A null list adds nothing. If gifts holds the same id twice, the first converted
            // entry is kept, because AddGiftToStatus ignores later ones.
            if (gifts == null)
                return;
            foreach (var t in gifts)
            {
                UserGiftStatusEntry gift = new UserGiftStatusEntry();
                gift = UserGiftStatusEntry.GetStatusEntryFromDataGift(t);
                AddGiftToStatus(gift);
            }
        }

        public UserGiftStatusEntry GetGiftById(int id)
        {
            var gift = GiftEntries.Find(x => x.Id == id);
            if (gift != null)
            {
                return gift;
            }

            // For an unknown id, the new entry has zero counts and both cooldowns at
            // DateTime.MinValue, the earliest possible time. It is stored so that later calls
            // return this same object.
            var newGift = new UserGiftStatusEntry
            {
                Id = id,
                CooldownTime = DateTime.MinValue,
                GiftsRequested = 0,
                GiftsReceived = 0,
                GiftsReceivedCooldownTime = DateTime.MinValue,
            };
            AddGiftToStatus(newGift);
            return newGift;
        }

        /// <summary>    
        /// Gets the gift by its facebook object id.
        /// </summary>    
        /// <returns>The status entry.</returns>    
        /// <param name="id">Facebook Object Id</param>    
        public UserGiftStatusEntry GetGiftByFacebookId(string id, List<DataGift> dataGifts)
        {
            var dataGift = dataGifts.Find(x => x.FacebookObjId == id);
            // Returns null when no data gift has this Facebook id. Otherwise GetGiftById may
            // create and store an entry.
            if (dataGift == null) return null;
            return GetGiftById(dataGift.Id);
        }

        public bool HasGiftInStatus(int id)
        {
            var gift = GiftEntries.Find(x => x.Id == id);
            if (gift != null)
            {
                return true;
            }
            return false;

        }

        public bool HasGiftInStatus(UserGiftStatusEntry gift)
        {
            return HasGiftInStatus(gift.Id);
        }

        public void AddGiftToStatus(UserGiftStatusEntry gift)
        {
            if (HasGiftInStatus(gift))
                return;

            GiftEntries.Add(gift);
        }

        /// <summary>
        /// Never adds an entry. With stored ids [3, 7], a gift with id 7 replaces index 1 and
        /// returns true, while id 9 returns false.
        /// </summary>
        public bool SetGiftStatus(UserGiftStatusEntry gift)
        {
            if (!HasGiftInStatus(gift))
            {
                return false;
            }

            for (int i = 0; i < GiftEntries.Count; i++)
            {
                if (gift.Id == GiftEntries[i].Id)
                {
                    GiftEntries[i] = gift;
                    return true;
                }
            }

            return false;
        }

        public void RemoveGiftFromStatus(int giftId)
        {
            if (!HasGiftInStatus(giftId))
                return;

            for (int i = 0; i < GiftEntries.Count; i++)
            {
                if (GiftEntries[i].Id == giftId)
                {
                    // Only the first entry with this id is removed.
                    GiftEntries.RemoveAt(i);
                    return;
                }
            }
        }
    }
}
