using System.Collections.Generic;
using ProtoBuf;
using System.Linq;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// Per-player record of how often conversations were completed, overall and per zone location. It
  /// is serialized with protobuf, so member numbers 50 and 51 must not change.
  /// </summary>
  [System.Serializable, ProtoContract]
  public class ConversationStatus : BaseUserStatus, IUserStatus
    {      
        // how many times we completed this conversation
        [ProtoMember(50)]
        public int TimesCompleted { get; set; }

        // how many times we have finished per a unique location
        // key is ZoneIdentity
        // value is times completed count
        [ProtoMember(51)]
        public Dictionary<ZoneIdentity, int> TimesCompletedPerLocation { get; set; }

        // reset times completed for dialogue's within a certain zone
        public void Reset(int zoneTypeId)
        {
            // Zone type ids of zero or below mean "no zone" and leave every count untouched.
            if (zoneTypeId <= 0)
                return;

            if (TimesCompletedPerLocation == null)
                return;

            // iterate through our dictionary
            // checking to make sure we are within
            // passed in zone type
            // and we set the value to 0
            foreach (var pair in TimesCompletedPerLocation.ToList())
            {
                // Matching on zone type alone resets every location in that zone. Entries are kept
                // with a count of 0 rather than removed.
                if (pair.Key.ZoneTypeId == zoneTypeId)
                {
                    // The loop walks a ToList snapshot because writing to the dictionary while
                    // enumerating it directly would throw.
                    TimesCompletedPerLocation[pair.Key] = 0;
                }
            }
        }

        // get times completed for a certain zone type and zone location
        public int GetTimesCompleted(int zoneTypeId, int zoneLocationId)
        {
            // Non-positive ids return 0, the same as a location that was never recorded.
            if (zoneTypeId <= 0)
                return 0;

            if (zoneLocationId <= 0)
                return 0;

            // A deserialized record may arrive without a dictionary, so one is created here. When
            // no entry matches, FirstOrDefault yields 0.
            if (TimesCompletedPerLocation == null)
                TimesCompletedPerLocation = new Dictionary<ZoneIdentity, int>();

            // uses linq to select our zone type and zone location
            return TimesCompletedPerLocation.Where(kvp => kvp.Key.ZoneTypeId == zoneTypeId 
                    && kvp.Key.ZoneLocationId == zoneLocationId)
                .Select(kvp => kvp.Value).FirstOrDefault();
        }
        
        // add to our times completed
        // for a certain zone type and zone location
        public void AddTimesCompleted(int zoneTypeId, int zoneLocationId, int count)
        {
            // Invalid ids are ignored silently, so the count is not recorded anywhere.
            if (zoneTypeId <= 0)
                return;

            if (zoneLocationId <= 0)
                return;

            if (TimesCompletedPerLocation == null)
                TimesCompletedPerLocation = new Dictionary<ZoneIdentity, int>();

            // if we allready have this stored add more too it
            foreach (var pair in TimesCompletedPerLocation.ToList())
            {
                // Matching compares both id fields instead of doing a key lookup, so it does not
                // depend on how ZoneIdentity keys compare.
                if (pair.Key.ZoneTypeId == zoneTypeId && pair.Key.ZoneLocationId == zoneLocationId)
                {
                    // The count is added as given, so a negative count lowers the total.
                    TimesCompletedPerLocation[pair.Key] = TimesCompletedPerLocation[pair.Key] + count;
                    return;
                }
            }

            // make a new zone identity and start it off with our passed in count
            ZoneIdentity zID = new ZoneIdentity { ZoneTypeId = zoneTypeId, ZoneLocationId = zoneLocationId };
            // Reached only when no entry matched, so this path never adds a second entry for the
            // same type and location pair.
            TimesCompletedPerLocation.Add(zID, count);
        }
    }
}
