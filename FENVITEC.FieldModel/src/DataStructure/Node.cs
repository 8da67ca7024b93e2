/*
 * Graph node holding a value and a neighbor list that stays null unless passed in or set by a
 * subclass, since the property is protected.
 */
namespace FENVITEC.FieldModel.DataStructure
{
    public class Node<T>
    {
        public Node()
        {
        }
        public Node(T data) : this(data, null)
        {
        }
        public Node(T data, NodeList<T> neighbors)
        {
            this.data = data;
            this.neighbors = neighbors;
        }

        private T data;

        public T Value
        {
            get { return data; }
            set { data = value; }
        }

        private NodeList<T> neighbors = null;

        protected NodeList<T> Neighbors
        {
            get { return neighbors; }
            set { neighbors = value; }
        }
    }
}
