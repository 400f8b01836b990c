using System.Linq;
using System.Collections.Generic;
using BeltaZo.Domain.Collections;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;


namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// Extension of a graph of NodeConnections that knows about the Node.CurrZone
  /// and can access all the data needed to determine whether we can travel down an edge or not
  /// </summary>
  public class MapGraph : Graph<int>
  {
	/// <summary>
	/// These caches outlive a single call: a null argument to GetPath keeps the value from the
	/// previous call.
	/// </summary>
	private List<LocationStatus> _locationStatusList;
    private List<ZoneLocation> _zoneLocationList;
    private Game _game;

    #region PUBLIC FUNCTIONS


    /// <summary>
    /// Gets the node path from node at index source to node at index target
    /// Starts by making a copy of all the location statuses and zone locations for a zone type, then gets the path
    /// </summary>
	public List<GraphNode<int>> GetPath(int source, int target, ZoneStatus zoneStatus, ZoneType zoneType, Game game, bool forceAccessible)
    {
      // Copies are taken so the path search reads a fixed snapshot of the zone.
      if (zoneStatus != null) _locationStatusList = zoneStatus.GetChildListCopy<LocationStatus>();
      if (zoneType != null) _zoneLocationList = zoneType.GetChildListCopy<ZoneLocation>();
      if (game != null) _game = game;

      return GetPath(source, target, forceAccessible);
    }

    /// <summary>
    /// Checks whether a given location is accessible or not by checking the LocationStatus for the challenge
    /// </summary>
    protected override bool IsAccessible(int locationId, int targetId, bool forceAccessible)
    {
      // Without status or location data, or when access is forced, every location is accessible
      if (_locationStatusList == null || _zoneLocationList == null || forceAccessible) return true;

      // A linear search on each node visit, so cost grows with the number of locations.
      var status = _locationStatusList.FirstOrDefault(x => x.LocationId == locationId);
      var location = _zoneLocationList.FirstOrDefault(x => x.Id == locationId);
      // An id without a status or a zone location is treated as open and never blocks a path.
      if (status == null || location == null) return true; // Location id is good, but status hasnt been created? Just say the location is unlocked

      // Doors are only accessible if the location on the other side is completed. Unless it is the target location ID
      // (An edge case to account for the Forest->Castle edge where we travel to a certain zone, but cant travel to the doors because the zone is unlocked)
      if (location.EntityType == RewardType.Door && location.Id != targetId) {
        // Completion unlocks a door; LocationUnlocked alone does not.
        return status.Complete;
      }

      // Bridges can ignore all locks if the target is the entrance to that bridge (similar reason as doors)
      // We can already travel to these locations because we have to travel to traverse them in the routes we want them to
      if (location.EntityType == RewardType.Building && _game != null && location.Id != targetId) {
        // This needs _game; without one a bridge is handled like any other location.
        var buildingType = _game.Get<BuildingType>(location.EntityItemId);
        if (buildingType != null && buildingType.Purpose == BuildingPurpose.Bridge) return status.Complete;
      }

      // Every other location is open once it is either unlocked or complete.
      return status.Complete || status.LocationUnlocked;
    }


    #endregion
  }
}
