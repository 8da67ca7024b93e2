/*
 * Marks a list as changed: each insert, remove, replace or clear sets Dirty once the base change
 * has gone through, so a failing call leaves the flag as it was.
 */
using System.Collections.ObjectModel;

namespace FENVITEC.IP.Utils
{
    /// <summary>A list that becomes Dirty whenever an item is added, removed or replaced.</summary>
    public class DirtyCollection<T> : Collection<T>
    {
        /// <summary>
        /// Starts false and nothing here clears it, so it stays true until set false from outside.
        /// </summary>
        public bool Dirty { get; set; }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Dirty = true;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Dirty = true;
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Dirty = true;
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Dirty = true;
        }
    }
}
