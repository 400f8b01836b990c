using System.Collections.Generic;

namespace BeltaZo.Domain.Collections
{
    /// <summary>
    /// A directed graph of nodes keyed by an int id. Subclasses decide which nodes a path may
    /// enter by overriding IsAccessible.
    /// </summary>
    public class Graph<T>
    {
        protected Dictionary<int, GraphNode<T>> Nodes { get; private set; }

        public Graph()
        {
            Nodes = new Dictionary<int, GraphNode<T>>();
        }

        /// <summary>
        /// Adds a node, or replaces the value of the node that already has this id.
        /// </summary>
        public GraphNode<T> AddNode(int id, T value)
        {
            GraphNode<T> node;
            if (Nodes.TryGetValue(id, out node))
            {
                node.Value = value;
                return node;
            }
            node = new GraphNode<T>(id, value);
            Nodes[id] = node;
            return node;
        }

        /// <summary>
        /// Adds a one-way edge between two nodes that exist; returns false if either is missing.
        /// </summary>
        public bool AddEdge(int sourceId, int targetId)
        {
            GraphNode<T> source;
            GraphNode<T> target;
            if (!Nodes.TryGetValue(sourceId, out source) || !Nodes.TryGetValue(targetId, out target))
                return false;
            if (!source.Connections.Contains(target))
                source.Connections.Add(target);
            return true;
        }

        /// <summary>
        /// The shortest path (fewest nodes) from node source to node target, both included; a
        /// breadth-first search over the connections. Every node entered after the source,
        /// the target too, must pass IsAccessible. Null when either node is missing or no path
        /// exists.
        /// </summary>
        public List<GraphNode<T>> GetPath(int source, int target, bool forceAccessible)
        {
            GraphNode<T> start;
            if (!Nodes.TryGetValue(source, out start) || !Nodes.ContainsKey(target))
                return null;

            Dictionary<int, GraphNode<T>> cameFrom = new Dictionary<int, GraphNode<T>>();
            cameFrom[start.Id] = null;
            Queue<GraphNode<T>> queue = new Queue<GraphNode<T>>();
            queue.Enqueue(start);

            while (queue.Count > 0)
            {
                GraphNode<T> current = queue.Dequeue();
                if (current.Id == target)
                {
                    List<GraphNode<T>> path = new List<GraphNode<T>>();
                    for (GraphNode<T> node = current; node != null; node = cameFrom[node.Id])
                    {
                        path.Add(node);
                    }
                    path.Reverse();
                    return path;
                }

                foreach (GraphNode<T> next in current.Connections)
                {
                    if (cameFrom.ContainsKey(next.Id))
                        continue;
                    if (!IsAccessible(next.Id, target, forceAccessible))
                        continue;
                    cameFrom[next.Id] = current;
                    queue.Enqueue(next);
                }
            }

            return null;
        }

        /// <summary>
        /// Whether a path may enter the node with this id on its way to targetId. The base graph
        /// lets every node be entered.
        /// </summary>
        protected virtual bool IsAccessible(int locationId, int targetId, bool forceAccessible)
        {
            return true;
        }
    }
}
