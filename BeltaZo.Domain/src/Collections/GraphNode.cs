using System.Collections.Generic;

namespace BeltaZo.Domain.Collections
{
    /// <summary>
    /// A node of a Graph: its id in the graph, the value it carries, and the nodes it leads to.
    /// </summary>
    public class GraphNode<T>
    {
        public int Id { get; private set; }

        public T Value { get; set; }

        /// <summary>
        /// Outgoing edges only; an edge back needs its own entry in the other node.
        /// </summary>
        public List<GraphNode<T>> Connections { get; private set; }

        public GraphNode(int id, T value)
        {
            Id = id;
            Value = value;
            Connections = new List<GraphNode<T>>();
        }
    }
}
