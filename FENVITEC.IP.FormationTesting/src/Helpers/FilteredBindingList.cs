/*
 * Keeps a full list of items beside a bound view that can be narrowed with filter text such as
 * Depth>'100' AND Depth<'200'. Setting Filter parses each part into a property descriptor, an
 * operator and a converted value. It then rebuilds the visible items from the full list and
 * narrows them part by part with IComparable comparisons. OnListChanged keeps the full list in
 * step: added items are appended and the filter is re-run, and deleted items are removed using the
 * item that RemoveItem captured. List-changed events are switched off while the view is rebuilt,
 * so those rebuilds do not feed back into the full list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace FENVITEC.IP.FormationTesting.Helpers
{
    [Serializable]
    public class FilteredBindingList<T> : BindingList<T>, IBindingListView
    {
        [NonSerialized()]
        private string _filterValue;
        /// <summary>
        /// Holds every item, filtered or not, and is serialized, while the filter text and the
        /// captured removed item are NonSerialized, so a restored instance keeps its items but has
        /// a null Filter.
        /// </summary>
        private List<T> _originalList;   
        [NonSerialized()]
        private T _removedItem;

        public FilteredBindingList()
        {
            this._originalList = new List<T>();
        }

        /// <summary>
        /// The base list receives a copy, but _originalList is the caller's own list, so items
        /// added later through this binding list are also appended to the list that was passed in.
        /// </summary>
        public FilteredBindingList(List<T> items)
            : base(items.ToList())
        {
            this._originalList = items;
        }

        #region Searching

        protected override bool SupportsSearchingCore
        {
            get { return true; }
        }

        /// <summary>
        /// Searches the visible (filtered) items in order and returns the index of the first whose
        /// property equals key by object.Equals, or -1 when key is null or nothing matches.
        /// </summary>
        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            // Traverse will be O(n)
            PropertyInfo propInfo = typeof(T).GetProperty(prop.Name);

            if (key != null)
            {
                T item;

                for (int i = 0; i < this.Count; i++)
                {
                    item = this.Items[i];
                    if (object.Equals(propInfo.GetValue(item, null), key))
                        return i;
                }
            }

            return -1;
        }

        #endregion

        #region Filtering

        /// <summary>
        /// Each Description holds the operator text, and ParseFilter splits a filter part on those
        /// characters, so for NotEqualTo both &lt; and &gt; act as separators.
        /// </summary>
        public enum FilterOperator
        {
            [Description("<>")]
            NotEqualTo = '!',
            [Description("=")]
            EqualTo = '=',
            [Description("<")]
            LessThan = '<',
            [Description(">")]
            GreaterThan = '>',
            [Description("")]
            None = ' '
        }

        public struct SingleFilterInfo
        {
            internal string PropName;
            internal PropertyDescriptor PropDesc;
            internal object CompareValue;
            internal FilterOperator OperatorValue;
        }

        public bool SupportsFiltering
        {
            get { return true; }
        }

        public string Filter
        {
            get
            {
                return _filterValue;
            }
            set
            {
                // Assigning the same text again does nothing and raises no Reset, and the format
                // check runs before events are switched off, so a rejected value leaves the list
                // and the filter untouched.
                if (_filterValue == value)
                {
                    return;
                }
                else if (!String.IsNullOrEmpty(value) &&
                  !Regex.IsMatch(value, BuildRegExForFilterFormat(),
                                 RegexOptions.Singleline))
                {
                    throw new ArgumentException(
                      "Filter is not in  the format: propName[<>=]'value'.");
                }

                // Turn off list changed events.
                this.RaiseListChangedEvents = false;
                // BindingList only calls OnListChanged while RaiseListChangedEvents is true, so
                // the adds and clears made below never reach OnListChanged and never grow
                // _originalList.
                try
                {
                // Remove current filter.
                if (String.IsNullOrEmpty(value))
                {
                    this.ResetList();
                }
                else
                {
                    // Each part narrows the items left by the previous part, so the parts combine
                    // as a conjunction; for example, Depth>'100' AND Depth<'200' keeps only items
                    // with Depth between 100 and 200, both excluded.
                    string[] filterAdditions = value.Split(new string[] { " AND " },
                                                 StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < filterAdditions.Length; i++)
                    {
                        string filter = filterAdditions[i].ToString();
                        // Before the first part, the view is rebuilt from the full list only when
                        // an earlier filter is active; with none, the visible items are filtered
                        // as they stand.
                        if ((!string.IsNullOrEmpty(_filterValue)) && (i == 0))
                        {
                            // Remove current filter.
                            this.ResetList();
                        }
                        // Set new filter.
                        SingleFilterInfo parts = this.ParseFilter(filter);
                        this.ApplyFilter(parts);
                    }
                }
                // The text is stored only after every part has been applied, so a part that fails
                // never leaves it set.
                this._filterValue = value;
                }
                catch
                {
                    // Leave the list unfiltered.
                    this.ResetList();
                    // Clearing the stored text makes Filter report no filter, matching the
                    // unfiltered list the caller is left with when the exception is rethrown.
                    this._filterValue = null;
                    throw;
                }
                finally
                {
                // Turn on list changed events.
                this.RaiseListChangedEvents = true;
                // Reset bindings.
                this.OnListChanged(
                    new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
            }
        }    

        /// <summary>
        /// Setting Filter to null restores the full list and raises a single Reset.
        /// </summary>
        public void RemoveFilter()
        {
            if (this.Filter != null)
            {
                this.Filter = null;
            }
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // The new item sits at e.NewIndex in the visible list.
                    this._originalList.Add(this[e.NewIndex]);
                    if (!string.IsNullOrEmpty(this.Filter))
                    {
                        // Clearing and re-setting the filter rebuilds the view from the full list,
                        // which now holds the new item, and re-applies each part, so an added item
                        // that fails the filter drops out of view; this raises two Reset events.
                        string tempFilter = this.Filter;   
                        this.Filter = "";
                        this.Filter = tempFilter;
                    }
                    break;

                case ListChangedType.ItemDeleted:
                    // The deleted item is already gone from the list here, which is why RemoveItem
                    // captures it first; List.Remove drops the first equal entry in the full list.
                    this._originalList.Remove(this._removedItem);
                    break;
                
            }
            base.OnListChanged(e);
        }

        protected override void RemoveItem(int index)
        {
            // Captured before the base removal, because the ItemDeleted event it raises carries
            // only the index.
            this._removedItem = this[index];
            base.RemoveItem(index);
        }

        private static string BuildRegExForFilterFormat()
        {
            StringBuilder regEx = new StringBuilder();
            // Accepts an optional bracketed name of word characters and spaces, then an optional
            // space, one of > < =, an optional space and quote, and any remaining text; the
            // pattern is unanchored, so it only needs to match somewhere in the text.
            regEx.Append(@"\[?[\w\s]+\]?\s?");
            regEx.Append("[><=]");
            regEx.Append(@"\s?'?.+'?");

            return regEx.ToString();
        }

        private void ResetList()
        {
            // Items.Add writes to the inner list directly and skips InsertItem, so no ItemAdded
            // event is raised for these items.
            this.ClearItems();
            foreach (T item in this._originalList)
            {
                this.Items.Add(item);
            }
            // Reapply any sorting that existed before filter.
            if (this.IsSortedCore)
            {
                // IsSortedCore is false in BindingList unless a derived class overrides the
                // sorting members, so this branch only runs in such a class.
                this.ApplySortCore(this.SortPropertyCore, 
                                   this.SortDirectionCore);
            }
        }

        private void ApplyFilter(SingleFilterInfo filterParts)
        {
            // The property type must implement IComparable, because each item is kept or dropped
            // by the sign of CompareTo against the converted value.
            Type comparedType = TypeDescriptor.GetProperties(
                typeof(T))[filterParts.PropName].PropertyType.GetInterface("IComparable");
            if (comparedType == null)
            {
                throw new InvalidOperationException(
                    "Filtered property must implement IComparable.");
            }
            
            // Traversal method is O(n).
            List<T> matches = new List<T>();
            foreach (T item in this)
            {
                // Items whose property value is null are dropped under every operator.
                if (filterParts.PropDesc.GetValue(item) != null)
                {
                    System.IComparable value = filterParts.PropDesc.GetValue(item) as System.IComparable;
                    // For example, with a value of 150 and a CompareValue of 100 the result is
                    // positive, so only GreaterThan and NotEqualTo keep the item.
                    int result = value.CompareTo(filterParts.CompareValue);
                    if (filterParts.OperatorValue == FilterOperator.EqualTo 
                        && result == 0)
                    {
                        matches.Add(item);
                    }
                    if (filterParts.OperatorValue == FilterOperator.NotEqualTo
                        && result != 0)
                    {
                        matches.Add(item);
                    }
                    if (filterParts.OperatorValue == FilterOperator.GreaterThan
                        && result > 0)
                    {
                        matches.Add(item);
                    }
                    if (filterParts.OperatorValue == FilterOperator.LessThan
                        && result < 0)
                    {
                        matches.Add(item);
                    }
                }
            }

            // The matches replace the view in their previous order, and because events are off
            // these Add calls do not reach OnListChanged.
            this.ClearItems();
            foreach (T item in matches)
            {
                this.Add(item);
            }
        }        

        private SingleFilterInfo ParseFilter(string filterPart)
        {
            SingleFilterInfo parts = new SingleFilterInfo();
            parts.OperatorValue = 
                this.DetermineOperatorFilter(filterPart);
            // For example, Depth>'100' is read as GreaterThan and splits on > into Depth and
            // '100'; StripOffQuotes then leaves 100.
            string[] splitPart = filterPart.Split(
                GetEnumDescription(parts.OperatorValue).ToCharArray(),
                StringSplitOptions.RemoveEmptyEntries);

            // Removing the brackets lets a name written as [Depth] resolve to the Depth property.
            parts.PropName = splitPart[0]
                .Replace("[", "").Replace("]", "").Replace(" AND ","").Trim();
            PropertyDescriptor propDesc =
              TypeDescriptor.GetProperties(typeof(T))[parts.PropName];
            if (propDesc == null)
            {
                throw new InvalidOperationException("Specified property to filter "
                  + parts.PropName + " on does not exist on type: "
                  + typeof(T).Name);
            }

            parts.PropDesc = propDesc;
            string compValue = this.StripOffQuotes(splitPart[1]);
            try
            {
                // Converting with the property type's TypeConverter gives CompareValue the same
                // type as the values it is compared with.
                TypeConverter converter =
                  TypeDescriptor.GetConverter(propDesc.PropertyType);
                parts.CompareValue = converter.ConvertFromString(compValue);
            }
            catch (NotSupportedException)
            {
                throw new InvalidOperationException("Specified filtervalue "
                  + compValue + " can not be convertedfrom string. Implement a type converter for "
                  + propDesc.PropertyType.ToString());
            }

            return parts;
        }  

        private FilterOperator DetermineOperatorFilter(string filterPart)
        {
            // The checks run in this order so that <> is read as NotEqualTo before its single
            // characters can match; EqualTo needs a character other than < or > just before =, and
            // GreaterThan needs a character on each side of >.
            if (Regex.IsMatch(filterPart, "<>"))
            {
                return FilterOperator.NotEqualTo;
            }
            else if (Regex.IsMatch(filterPart, "[^>^<]="))
            {
                return FilterOperator.EqualTo;
            }
            else if (Regex.IsMatch(filterPart, "<[^>^=]"))
            {
                return FilterOperator.LessThan;
            }
            else if (Regex.IsMatch(filterPart, "[^<]>[^=]"))
            {
                return FilterOperator.GreaterThan;
            }

            return FilterOperator.None;
        }

        private string StripOffQuotes(string filterPart)
        {
            // Only the first and last single quotes are removed, and only when some text lies
            // between two quotes; for example, '100' becomes 100, while 100 is returned unchanged.
            if (Regex.IsMatch(filterPart, "'.+'"))
            {
                int singleQuote = filterPart.IndexOf('\'');
                filterPart = filterPart.Remove(singleQuote, 1);
                singleQuote = filterPart.LastIndexOf('\'');
                filterPart = filterPart.Remove(singleQuote, 1);
                filterPart = filterPart.Trim();
            }

            return filterPart;
        }      

        public static string GetEnumDescription(Enum value)
        {
            // Reads the DescriptionAttribute on the enum field named by the value, and returns the
            // member name when there is none.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] attributes = 
                (DescriptionAttribute[])fi.GetCustomAttributes(
                typeof(DescriptionAttribute), false);

            if (attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Multi-column sorting is not offered: there are no sort descriptions,
        /// SupportsAdvancedSorting is false and ApplySort throws.
        /// </summary>
        public ListSortDescriptionCollection SortDescriptions
        {
            get { return null; }
        }

        public bool SupportsAdvancedSorting
        {
            get { return false; }
        }

        public void ApplySort(ListSortDescriptionCollection sorts)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
