/*
 * Graph node that exposes its neighbor list publicly and adds a list of costs.
 */
using System.Collections.Generic;

namespace FENVITEC.FieldModel.DataStructure
{
    public class GraphNode<T> : Node<T>
    {
        public GraphNode()
        {
        }
        public GraphNode(T value)
            : base(value)
        {
        }
        public GraphNode(T value, NodeList<T> neighbors)
            : base(value, neighbors)
        {
        }

        /// <summary>
        /// Hides the protected base property and creates an empty list on first read, so callers
        /// never get null.
        /// </summary>
        public new NodeList<T> Neighbors
        {
            get {
                if (base.Neighbors == null)
                    base.Neighbors = new NodeList<T>();
                return base.Neighbors;
            }
        }

        List<int> costs;
        /// <summary>
        /// Also created empty on first read; callers add entries separately from Neighbors.
        /// </summary>
        public List<int> Costs
        {
            get
            {
                if (costs == null)
                    costs = new List<int>();
                return costs;
            }
        }

    }
}
