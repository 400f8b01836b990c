using System;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    // A container class holding data about the zone we are supposed to enter into
    // such as wait time for example
    public class EnterZoneData
    {
        public int ZoneId { get; set; }
        public DateTime NextBuildingBonusTime { get; set; }
    }
}
