using System;
using System.Collections.ObjectModel;

namespace FENVITEC.FieldModel.DataStructure
{
    public class NodeList<T> : Collection<Node<T>>
    {
        public NodeList()
        {
        }
        /// <summary>
        /// Fills every slot with null, so Count equals initialSize and slots can then be assigned
        /// by index.
        /// </summary>
        public NodeList(int initialSize)
        {
            // Add the specified number of items
            for (int i = 0; i < initialSize; i++)
                Items.Add(null);
        }
        /// <summary>
        /// Returns the first match and null if none. Every slot must hold a node whose Value is
        /// non-null, or Equals throws.
        /// </summary>
        public Node<T> FindByValue(T value)
        {
            // search the list for the value
            foreach (Node<T> node in Items)
                if (node.Value.Equals(value))
                    return node;
            // if we reached here, we didn't find a matching node
            return null;
        }

    }
}
