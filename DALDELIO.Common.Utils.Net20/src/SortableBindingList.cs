/*
 * A BindingList that sorts itself by a property chosen through the binding sort interface. It
 * reorders its inner list in place and then raises one Reset notification. String properties use
 * StringSortComparer when one is set, and other values use Comparer.Default. Move relocates one
 * item, reports it as a single ItemMoved change and drops the sorted state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DALDELIO.Common.Utils.Net20
{
    [Serializable]
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private ListSortDirection sortDirection;
        /// <summary>
        /// Excluded from serialization, so a deserialized list comes back with no sort property.
        /// </summary>
        [NonSerialized]
        private PropertyDescriptor sortProperty;

        protected override bool SupportsSortingCore
        {
            get
            {
                return true;
            }
        }

        protected override bool SupportsChangeNotificationCore
        {
            get
            {
                return true;
            }
        }

        protected override bool IsSortedCore
        {
            get
            {
                return isSorted;
            }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get
            {
                return sortDirection;
            }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                return sortProperty;
            }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            sortProperty = prop;
            sortDirection = direction;

            // A null property only clears the sorted flag, so the items keep their order and no
            // change event is raised.
            if (sortProperty == null) 
            { 
                isSorted = false; 
                return; 
            }

            // The cast holds because the only constructor calls BindingList's parameterless one,
            // which backs the list with a List<T>.
            List<T> list = (List<T>)this.Items;
            // Multiplying by this flips every comparison for descending order, so a comparer
            // result of -1 becomes 1.
            int reverse = sortDirection == ListSortDirection.Ascending ? 1 : -1;
            if (sortProperty.PropertyType == typeof(string) && StringSortComparer != null)
                list.Sort((lhs, rhs) => { return reverse * StringSortComparer.Compare(sortProperty.GetValue(lhs) as string, sortProperty.GetValue(rhs) as string); });
            else
                list.Sort((lhs, rhs) => { return reverse * Comparer.Default.Compare(sortProperty.GetValue(lhs), sortProperty.GetValue(rhs)); });
            
            isSorted = true;

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            sortDirection = ListSortDirection.Ascending;
            sortProperty = null;
            isSorted = false;

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Set this to enable AlphaNumeric Sort
        /// </summary>
        public IComparer<string> StringSortComparer { get; set; }

        public bool Move(int newIndex, int oldIndex)
        {
            if (!IsValidIndex(newIndex) || !IsValidIndex(oldIndex)) { return false; }
            // Silences the ItemDeleted and ItemAdded notifications that RemoveAt and Insert would
            // raise, so listeners see only the single ItemMoved below.
            RaiseListChangedEvents = false;
            T item = this.Items[oldIndex];

            // Both indices were checked against the count before the removal. For example, Move(0,
            // 2) on [a, b, c] removes c and inserts it first, giving [c, a, b].
            base.RemoveAt(oldIndex);

            base.Insert(newIndex, item);

            RaiseListChangedEvents = true;

            isSorted = false;

            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemMoved, newIndex, oldIndex));

            return true;
        }

        private bool IsValidIndex(int index)
        {
            return (index >= 0 && index < this.Count);
        }

    }
}
