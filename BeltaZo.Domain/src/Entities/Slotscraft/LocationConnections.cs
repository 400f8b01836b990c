using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Tracks which other locations a certain locations can access, across both monster maps and hero lobbies
	/// </summary>
	public class LocationConnections
	{
		/// <summary>
		/// Set of location ids this location connects to
		/// </summary>
		public HashSet<int> Connections { get; set; }


		/// <summary>
		/// Starts with an empty set so callers can add ids without a null check.
		/// </summary>
		public LocationConnections()
		{
			Connections = new HashSet<int>();
		}
	}
}
