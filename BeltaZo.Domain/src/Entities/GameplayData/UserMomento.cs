/*
 * Snapshots a user's charm pieces, charm group counts, collected card coins and collection sets
 * into new dictionaries and lists, so later changes to the User's own collections do not reach it.
 * The constructor fills the charm data only when the game uses charms, and the query methods then
 * answer from this copy rather than from the User. PlayerCoins marks only the starting id of each
 * card charm, and HasUserCollectedCoin maps any id within the following twelve back to that start.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [ProtoContract, Serializable]
    public class UserMomento
    {
        [ProtoMember(1)]
        public Dictionary<int, int> CharmPieces { get; set; }
        [ProtoMember(2)]
        public Dictionary<int, int> CharmGroupCount { get; set; }

        [ProtoMember(3)] 
        public Dictionary<int, int> PlayerCoins = new Dictionary<int, int>();

        [ProtoMember(4)]
        public int OldLevel = 0;

        [ProtoMember(5)]
        public List<UserCollectionSet> CollectionSets = new List<UserCollectionSet>();

        public UserMomento() { }

        /// <summary>
        /// With a null user or game it returns early, leaving both charm dictionaries null,
        /// PlayerCoins empty and CollectionSets an empty list.
        /// </summary>
        public UserMomento(Game gameData, User user)
        {
            if (user == null || gameData == null)
            {
                CharmPieces = null;
                return;
            }

            // When charms are off, CharmPieces and CharmGroupCount stay null and PlayerCoins stays
            // empty.
            if (gameData.UseCharms)
            {
                if (user.PlayerCoinPieces != null)
                {
                    CharmPieces = new Dictionary<int, int>(user.PlayerCoinPieces.Count);
                    foreach (var playerCharm in user.PlayerCoinPieces)
                    {
                        CharmPieces.Add(playerCharm.Key, playerCharm.Value);
                    }
                }

                if (user.CharmGroupCount != null)
                {
                    CharmGroupCount = new Dictionary<int, int>(user.CharmGroupCount.Count);
                    foreach (var playerCharm in user.CharmGroupCount)
                    {
                        CharmGroupCount.Add(playerCharm.Key, playerCharm.Value);
                    }
                }
                
                var cardCharmIdList = gameData.GetCardCharmIdList();
                foreach (var charmId in cardCharmIdList)
                {
                    if (user.HasUserCollectedCoin(gameData, charmId, true))
                    {
                        // Only charm ids from GetCardCharmIdList are recorded, each with the value
                        // 1.
                        PlayerCoins[charmId] = 1;
                    }
                }
            }

            if (user.CollectionSets != null)
            {
                CollectionSets = new List<UserCollectionSet>(user.CollectionSets.Count);
                foreach (var collectionSet in user.CollectionSets)
                {
                    // CollectedItem is copied with ToList, or left null when the user's list is
                    // null, so the snapshot never shares that list.
                    CollectionSets.Add(new UserCollectionSet
                    {
                        CollectedItem = collectionSet.CollectedItem?.ToList(),
                        CollectionSetId = collectionSet.CollectionSetId
                    });
                }
            }
        }

        public bool HasUserCollectedCoin(Game gameData, int coinId)
        {
            if (gameData == null)
            {
                return false;
            } 
            if (PlayerCoins == null)
            {
                PlayerCoins = new Dictionary<int, int>();
            }

            var cardCharmIdList = gameData.GetCardCharmIdList();
            foreach (var charmId in cardCharmIdList)
            {
                // Each card charm id opens a block of twelve ids. For example, charm id 100 covers
                // 100 to 111, so coin id 105 is true if any of 100 to 111 holds a positive count.
                // The first block in list order that contains the coin decides the answer.
                if (coinId >= charmId && coinId < (charmId + 12))
                {
                    for (int i = charmId; i < charmId + 12; i++)
                    {
                        if (PlayerCoins.ContainsKey(i) && PlayerCoins[i] > 0)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }

            // A coin id that falls outside every block counts as collected.
            return true;
        }

        public bool HasCompletedCollectionSet(CollectionSet collectionSet){
            // Each of the three collection queries handles a null CollectionSets by creating an
            // empty list and answering as if nothing were collected.
            if(CollectionSets == null){
                CollectionSets = new List<UserCollectionSet>();
                return false;
            }
            var userCollectionSet = CollectionSets.FirstOrDefault(x => x.CollectionSetId == collectionSet.Id);
            if(userCollectionSet == null || userCollectionSet.CollectedItem == null ||  collectionSet.CollectionItems == null) return false;
            // Every item's CollectionNumber must be in CollectedItem, so a set with an empty
            // CollectionItems list counts as complete once the user has an entry for it.
            for (int i = 0; i < collectionSet.CollectionItems.Count; i++)
            {
                if(!userCollectionSet.CollectedItem.Contains(collectionSet.CollectionItems[i].CollectionNumber))
                    return false;
            }
            return true;
        }

        public bool HasCollectionSetItem(CollectionSet collectionSet, CollectionItem collectionSetItemWon){
            if(CollectionSets == null){
                CollectionSets = new List<UserCollectionSet>();
                return false;
            }
            var userCollectionSet = CollectionSets.FirstOrDefault(x => x.CollectionSetId == collectionSet.Id);
            if(userCollectionSet == null || userCollectionSet.CollectedItem == null ||  collectionSet.CollectionItems == null) return false;
            return userCollectionSet.CollectedItem.Contains(collectionSetItemWon.CollectionNumber);
        }

        public int NumberItemsCollected(CollectionSet collectionSet){
            if(CollectionSets == null){
                CollectionSets = new List<UserCollectionSet>();
                return 0;
            }
            var userCollectionSet = CollectionSets.FirstOrDefault(x => x.CollectionSetId == collectionSet.Id);
            if(userCollectionSet == null || userCollectionSet.CollectedItem == null ||  collectionSet.CollectionItems == null) return 0;
            // Counts every stored number, including repeats or numbers not in this set, and gives
            // 0 when the set's CollectionItems is null even if the user has items.
            return userCollectionSet.CollectedItem.Count;
        }
    }
}
