using System.Collections.Generic;

namespace FENVITEC.FieldModel.DataStructure
{
    /// <summary>
    /// A directed graph of nodes; an edge from one node to another makes the second a neighbour
    /// of the first.
    /// </summary>
    public class Graph<T>
    {
        private readonly NodeList<T> nodeSet = new NodeList<T>();

        public NodeList<T> Nodes
        {
            get { return nodeSet; }
        }

        public void AddNode(GraphNode<T> node)
        {
            nodeSet.Add(node);
        }

        public void AddDirectedEdge(GraphNode<T> from, GraphNode<T> to)
        {
            from.Neighbors.Add(to);
        }

        /// <summary>
        /// Removes the node holding value, and every edge that leads to it; false when no node
        /// holds it.
        /// </summary>
        public bool Remove(T value)
        {
            GraphNode<T> nodeToRemove = (GraphNode<T>)nodeSet.FindByValue(value);
            if (nodeToRemove == null)
                return false;

            nodeSet.Remove(nodeToRemove);
            foreach (GraphNode<T> node in nodeSet)
            {
                node.Neighbors.Remove(nodeToRemove);
            }
            return true;
        }

        public void Clear()
        {
            nodeSet.Clear();
        }
    }
}
