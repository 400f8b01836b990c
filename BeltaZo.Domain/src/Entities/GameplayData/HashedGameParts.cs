using System;
using System.Collections.Generic;
using CalvaDex.Shared.Infrastructure.Entities.Interfaces;
namespace BeltaZo.Domain.Entities.GameplayData {
    /// <summary>
    /// This will contain the sha256 hashes of parts of the game-save data.  When it comes time to restore the player data,
    /// here is where we will check if someone has tampered with the game save data.
    /// </summary>
    public class HashedGameParts : IEntity {
        /// <summary>
        /// Id of the user.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Last date this user has backed up their data to Parse.
        /// </summary>
        public DateTime LastBackupDate { get; set; }
        /// <summary>
        /// The dictionary that holds the various types of game-state parts.  Ie. inventory, user, cabinet
        /// </summary>
        public Dictionary<string, string> GameDataParts { get; set; }

        /// <summary>
        /// Starts with an empty dictionary so lookups and adds work without a null check.
        /// </summary>
        public HashedGameParts() {
            GameDataParts = new Dictionary<string, string>();
        }
    }
}
