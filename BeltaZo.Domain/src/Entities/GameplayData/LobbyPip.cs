/*
 * Builds and caches a fixed table of 100 lobby pip entries, one per level from 1 to 100, each
 * naming either a reward table id or a card. GetData fills a new list on its first call, stores it
 * in the static _pips field and hands that same list back on every later call. Entries are marked
 * for both .NET binary serialization and protobuf-net, but the static cache is not part of either
 * wire shape. Callers share one list instance, so any change they make to it or to its entries is
 * seen by every later caller.
 */
using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.GameplayData
{
    using System;

    using ProtoBuf;

    /// <summary>
    /// Both attributes are present so the same type can go through .NET binary serialization and
    /// protobuf-net. The ProtoMember numbers below are the protobuf field tags, so renumbering them
    /// changes how stored or sent data is read.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class LobbyPip
    {
        /// <summary>
        /// In every built entry Id equals Level and runs from 1 to 100 without gaps, so an entry's
        /// list index is Id minus one; for example GetData()[9] is the entry with Id 10.
        /// </summary>
        [ProtoMember(1)]
        public int Id;
        /// <summary>
        /// Level is set to the same value as Id in each row, and nothing in this file enforces
        /// that, so a new row must keep both in step to keep the index rule above true.
        /// </summary>
        [ProtoMember(2)]
        public int Level;
        // From Reward Table
        [ProtoMember(3)]
        public int RewardId;
        /// <summary>
        /// Defaults to false, so only rows that set it are cards. Every such row also has RewardId
        /// -1 and no non-card row uses -1, so either field tells the two kinds apart.
        /// </summary>
        [ProtoMember(4)]
        public bool IsCard = false;

        /// <summary>
        /// Static cache shared by all callers: it is null until the first GetData call, then holds
        /// the completed list, and it is never cleared here.
        /// </summary>
        [NonSerialized]
        private static List<LobbyPip> _pips;
        /// <summary>
        /// Returns the level table, building it only while the cache is still empty; the list is
        /// ordered by Level ascending.
        /// </summary>
        public static List<LobbyPip> GetData()
        {

            // Once the table has been built, later calls skip the rebuild and return the same
            // instance, not a copy.
            if( _pips != null )
            {
                return _pips;
            }

            // Entries are added in Level order; blank lines between rows only group them visually
            // and have no effect on the data.
            var lobbyPipList = new List<LobbyPip>();

            // Card entries sit at levels 1, 3, 10, 18, 24, 30, 40, 47, 54, 64, 71, 81 and 90,
            // thirteen in all, with gaps of two to ten levels; no card appears after level 90.
            lobbyPipList.Add( new LobbyPip() { Id = 1, Level = 1, RewardId = -1, IsCard = true } );
            lobbyPipList.Add( new LobbyPip() { Id = 2, Level = 2, RewardId = 0 } );
            lobbyPipList.Add( new LobbyPip() { Id = 3, Level = 3, RewardId = -1, IsCard = true } );
            lobbyPipList.Add( new LobbyPip() { Id = 4, Level = 4, RewardId = 1 } );
            lobbyPipList.Add( new LobbyPip() { Id = 5, Level = 5, RewardId = 1 } );
            lobbyPipList.Add( new LobbyPip() { Id = 6, Level = 6, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 7, Level = 7, RewardId = 1 } );
            lobbyPipList.Add( new LobbyPip() { Id = 8, Level = 8, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 9, Level = 9, RewardId = 0 } );
            
            lobbyPipList.Add( new LobbyPip() { Id = 10, Level = 10, RewardId = -1, IsCard = true } );
            lobbyPipList.Add( new LobbyPip() { Id = 11, Level = 11, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 12, Level = 12, RewardId = 1 } );
            lobbyPipList.Add( new LobbyPip() { Id = 13, Level = 13, RewardId = 1 } );
            lobbyPipList.Add( new LobbyPip() { Id = 14, Level = 14, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 15, Level = 15, RewardId = 1 } );
            lobbyPipList.Add( new LobbyPip() { Id = 16, Level = 16, RewardId = 1 } );
            lobbyPipList.Add( new LobbyPip() { Id = 17, Level = 17, RewardId = 0 } );

            lobbyPipList.Add( new LobbyPip() { Id = 18, Level = 18, RewardId = -1, IsCard = true } );
            lobbyPipList.Add( new LobbyPip() { Id = 19, Level = 19, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 20, Level = 20, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 21, Level = 21, RewardId = 1 } );
            lobbyPipList.Add( new LobbyPip() { Id = 22, Level = 22, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 23, Level = 23, RewardId = 0 } );
            lobbyPipList.Add( new LobbyPip() { Id = 24, Level = 24, RewardId = -1, IsCard = true } );
            // Consecutive rows may share one RewardId, as levels 25 to 27 all do here; the table
            // puts no limit on repeats.
            lobbyPipList.Add( new LobbyPip() { Id = 25, Level = 25, RewardId = 13 } );
            lobbyPipList.Add( new LobbyPip() { Id = 26, Level = 26, RewardId = 13 } );
            lobbyPipList.Add( new LobbyPip() { Id = 27, Level = 27, RewardId = 13 } );
            lobbyPipList.Add( new LobbyPip() { Id = 28, Level = 28, RewardId = 1 } );
            lobbyPipList.Add( new LobbyPip() { Id = 29, Level = 29, RewardId = 0 } );

            lobbyPipList.Add( new LobbyPip() { Id = 30, Level = 30, RewardId = -1, IsCard = true } );
            lobbyPipList.Add( new LobbyPip() { Id = 31, Level = 31, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 32, Level = 32, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 33, Level = 33, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 34, Level = 34, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 35, Level = 35, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 36, Level = 36, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 37, Level = 37, RewardId = 13 } );
            lobbyPipList.Add( new LobbyPip() { Id = 38, Level = 38, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 39, Level = 39, RewardId = 0 } );

            lobbyPipList.Add( new LobbyPip() { Id = 40, Level = 40, RewardId = -1, IsCard = true } );
            lobbyPipList.Add( new LobbyPip() { Id = 41, Level = 41, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 42, Level = 42, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 43, Level = 43, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 44, Level = 44, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 45, Level = 45, RewardId = 13 } );
            lobbyPipList.Add( new LobbyPip() { Id = 46, Level = 46, RewardId = 4 } );

            lobbyPipList.Add( new LobbyPip() { Id = 47, Level = 47, RewardId = -1, IsCard = true } );
            lobbyPipList.Add( new LobbyPip() { Id = 48, Level = 48, RewardId = 15 } );
            lobbyPipList.Add( new LobbyPip() { Id = 49, Level = 49, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 50, Level = 50, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 51, Level = 51, RewardId = 13 } );
            lobbyPipList.Add( new LobbyPip() { Id = 52, Level = 52, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 53, Level = 53, RewardId = 17 } );

            lobbyPipList.Add( new LobbyPip() { Id = 54, Level = 54, RewardId = -1, IsCard = true } );
            lobbyPipList.Add( new LobbyPip() { Id = 55, Level = 55, RewardId = 13 } );
            lobbyPipList.Add( new LobbyPip() { Id = 56, Level = 56, RewardId = 4 } );
            lobbyPipList.Add( new LobbyPip() { Id = 57, Level = 57, RewardId = 4 } );
            lobbyPipList.Add( new LobbyPip() { Id = 58, Level = 58, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 59, Level = 59, RewardId = 19 } );
            lobbyPipList.Add( new LobbyPip() { Id = 60, Level = 60, RewardId = 13 } );
            lobbyPipList.Add( new LobbyPip() { Id = 61, Level = 61, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 62, Level = 62, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 63, Level = 63, RewardId = 3 } );

            lobbyPipList.Add( new LobbyPip() { Id = 64, Level = 64, RewardId = -1, IsCard = true } );
            lobbyPipList.Add( new LobbyPip() { Id = 65, Level = 65, RewardId = 4 } );
            lobbyPipList.Add( new LobbyPip() { Id = 66, Level = 66, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 67, Level = 67, RewardId = 26 } );
            lobbyPipList.Add( new LobbyPip() { Id = 68, Level = 68, RewardId = 26 } );
            lobbyPipList.Add( new LobbyPip() { Id = 69, Level = 69, RewardId = 15 } );
            lobbyPipList.Add( new LobbyPip() { Id = 70, Level = 70, RewardId = 4 } );
            
            lobbyPipList.Add( new LobbyPip() { Id = 71, Level = 71, RewardId = -1, IsCard = true } );
            lobbyPipList.Add( new LobbyPip() { Id = 72, Level = 72, RewardId = 13 } );
            lobbyPipList.Add( new LobbyPip() { Id = 73, Level = 73, RewardId = 13 } );
            lobbyPipList.Add( new LobbyPip() { Id = 74, Level = 74, RewardId = 3 } );
            lobbyPipList.Add( new LobbyPip() { Id = 75, Level = 75, RewardId = 4 } );
            lobbyPipList.Add( new LobbyPip() { Id = 76, Level = 76, RewardId = 4 } );
            lobbyPipList.Add( new LobbyPip() { Id = 77, Level = 77, RewardId = 15 } );
            lobbyPipList.Add( new LobbyPip() { Id = 78, Level = 78, RewardId = 4 } );
            lobbyPipList.Add( new LobbyPip() { Id = 79, Level = 79, RewardId = 13 } );

            lobbyPipList.Add( new LobbyPip() { Id = 80, Level = 80, RewardId = 13 } );
            lobbyPipList.Add( new LobbyPip() { Id = 81, Level = 81, RewardId = -1, IsCard = true } );
            lobbyPipList.Add( new LobbyPip() { Id = 82, Level = 82, RewardId = 24 } );
            lobbyPipList.Add( new LobbyPip() { Id = 83, Level = 83, RewardId = 15 } );

            lobbyPipList.Add( new LobbyPip() { Id = 84, Level = 84, RewardId = 4 } );
            lobbyPipList.Add( new LobbyPip() { Id = 85, Level = 85, RewardId = 24 } );
            lobbyPipList.Add( new LobbyPip() { Id = 86, Level = 86, RewardId = 24 } );
            lobbyPipList.Add( new LobbyPip() { Id = 87, Level = 87, RewardId = 24 } );
            lobbyPipList.Add( new LobbyPip() { Id = 88, Level = 88, RewardId = 24 } );
            lobbyPipList.Add( new LobbyPip() { Id = 89, Level = 89, RewardId = 25 } );

            lobbyPipList.Add( new LobbyPip() { Id = 90, Level = 90, RewardId = -1, IsCard = true } );
            lobbyPipList.Add( new LobbyPip() { Id = 91, Level = 91, RewardId = 4 } );
            lobbyPipList.Add( new LobbyPip() { Id = 92, Level = 92, RewardId = 26 } );
            lobbyPipList.Add( new LobbyPip() { Id = 93, Level = 93, RewardId = 24 } );

            lobbyPipList.Add( new LobbyPip() { Id = 94, Level = 94, RewardId = 24 } );
            lobbyPipList.Add( new LobbyPip() { Id = 95, Level = 95, RewardId = 19 } );
            lobbyPipList.Add( new LobbyPip() { Id = 96, Level = 96, RewardId = 13 } );
            lobbyPipList.Add( new LobbyPip() { Id = 97, Level = 97, RewardId = 13 } );

            lobbyPipList.Add( new LobbyPip() { Id = 98, Level = 98, RewardId = 24 } );
            lobbyPipList.Add( new LobbyPip() { Id = 99, Level = 99, RewardId = 24 } );
            // Level 100 is the final entry, so a lookup for a level above 100 or below 1 finds
            // nothing in this table.
            lobbyPipList.Add( new LobbyPip() { Id = 100, Level = 100, RewardId = 12 } );

            // The cache is assigned only after all 100 rows are added, so a non-null _pips holds
            // the full table.
            _pips = lobbyPipList;
            return _pips;
        }
    }
}
