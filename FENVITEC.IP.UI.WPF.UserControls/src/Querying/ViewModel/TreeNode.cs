/*
 * Generic tree whose nodes hold data, a parent link and a lazily created child list, and enumerate
 * their whole subtree.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    public class TreeNode<T> : IEnumerable<TreeNode<T>>, IEquatable<TreeNode<T>>
    {
        public TreeNode(T data)
        {
            Data = data;
        }

        public T Data { get; set; }
        public TreeNode<T> Parent { get; protected set; }
        private ICollection<TreeNode<T>> _children;
        public ICollection<TreeNode<T>> Children
        {
            get
            {
                if (_children == null)
                    _children = new List<TreeNode<T>>();
                return _children;
            }
            protected set
            {
                _children = value;
            }
        }

        public IEnumerator<TreeNode<T>> GetEnumerator()
        {
            // Pre-order walk: root with children A (holding A1) and B yields root, A, A1, B.
            yield return this;
            foreach (var child in Children)
                foreach (var subChild in child)
                    yield return subChild;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public bool Equals(TreeNode<T> other)
        {
            // Equality depends only on Data, not on parent or children.
            return other.Data.Equals(Data);
        }

        public void Add(TreeNode<T> node)
        {
            // Parent has a protected setter, so Add is how a node outside a subclass gets its
            // parent set.
            node.Parent = this;
            Children.Add(node);
        }
    }
}
