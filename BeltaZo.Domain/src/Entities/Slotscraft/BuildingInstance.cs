/*
 * Per-building instance state that adds a list of friend slots, one entry per slot, to the common
 * status child. One method builds the slots, one counts the filled ones, and one reads a single
 * slot without throwing.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
    public class BuildingInstance : BaseStatusChild, IStatusChild
    {
        [ProtoMember(50)]
        public List<FacebookBuildingData> FacebookBookBuildingData { get; set; }

        /// <summary>
        /// Replaces any existing list with maxSlots entries indexed 0 to maxSlots-1, each with an
        /// empty id, which counts as an unfilled slot. A zero or negative maxSlots yields an empty
        /// list.
        /// </summary>
        public void InitFacebookBuildingData(int maxSlots)
        {
            FacebookBookBuildingData = new List<FacebookBuildingData>();
            for (int i = 0; i < maxSlots; i++)
            {
                FacebookBuildingData  data = new FacebookBuildingData();
                data.Index = i;
                data.FacebookId = string.Empty;
                
                FacebookBookBuildingData.Add(data);
            }
        }

        /// <summary>
        /// Counts entries that are non-null and have a non-empty id. With three slots where only
        /// slot 1 has an id, the result is 1.
        /// </summary>
        public int GetNumFriends()
        {
            if (FacebookBookBuildingData == null) return 0;
            
            var i = 0;
            for (int j = 0; j < FacebookBookBuildingData.Count; j++)
            {
                var data = FacebookBookBuildingData[j];
                if (data == null) continue;
                if (string.IsNullOrEmpty(data.FacebookId)) continue;
                i++;
            }

            return i;
        }

        /// <summary>
        /// For a null list or an index outside 0..Count-1 it returns a new detached entry, so
        /// changes made to that result are not stored on the building.
        /// </summary>
        public FacebookBuildingData GetFacebookBuildingDataAtIndex(int index)
        {
            if (FacebookBookBuildingData == null) return new FacebookBuildingData();
            
            return index < 0 || index >= FacebookBookBuildingData.Count ? new FacebookBuildingData() : FacebookBookBuildingData[index];
        }
    }
}
