/*
 * Finds the latest CompleteTime among a recipe status's children that match both the given zone id
 * and location id.
 */
using ProtoBuf;
using System;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [Serializable]
    [ProtoContract]
    public class RecipeStatus : BaseUserStatus
    {
        public DateTime GetMaxCompleteTime(int zoneTypeId, int zoneLocationId)
        {
            // MinValue serves as the no-match result, because any real completion time compares
            // greater.
            var compareTime = DateTime.MinValue;

            if (Children == null)
                return compareTime;

            var outputs = GetChildListCopy<BaseStatusChild>();

            foreach (var child in outputs)
            {
                if (child == null || child.ZoneId != zoneTypeId || child.LocationId != zoneLocationId)
                    continue;

                if (child.CompleteTime > compareTime) compareTime = child.CompleteTime;
            }

            return compareTime;
        }
    }
}
