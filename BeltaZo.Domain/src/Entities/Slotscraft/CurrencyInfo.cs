using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    // A container class holding the info about a given resource/currency type ID
    public class CurrencyInfo
    {
        /// <summary>
        /// The list of building types, searchable by matching the building type resource id to the passed in resource id.
        /// </summary>
        public List<BuildingType> BuildingTypes { get; set; }

        /// <summary>
        /// The list of monster types, searchable by matching the monster type battle currency id to the passed in resource id.
        /// </summary>
        public List<MonsterType> MonsterTypes { get; set; }

        /// <summary>
        /// Constructor
        /// Initialize the list of building and monster types.
        /// </summary>
        public CurrencyInfo()
        {
            // Both lists start empty so callers can add matches without checking for null.
            BuildingTypes = new List<BuildingType>();
            MonsterTypes = new List<MonsterType>();
        }
    }
}
