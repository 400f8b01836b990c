/*
 * Maps integer keys to LocationConnections, starting empty so callers can add entries without null
 * checks.
 */
using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    public class ConnectionMap
    {
        public Dictionary<int, LocationConnections> Map { get; set; }

        public ConnectionMap()
        {
            Map = new Dictionary<int, LocationConnections>();
        }
    }
}
