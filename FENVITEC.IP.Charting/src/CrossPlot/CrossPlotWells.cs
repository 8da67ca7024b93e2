using System.Collections;

namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>
    /// List to hold cross plot wells.
    /// </summary>
    public class CrossPlotWells : ArrayList
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="CrossPlotWells"/> class.
        /// </summary>
        public CrossPlotWells() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrossPlotWells"/> class.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public CrossPlotWells(ICollection collection) : base(collection) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrossPlotWells"/> class.
        /// </summary>
        /// <param name="capacity">The capacity.</param>
        public CrossPlotWells(int capacity) : base(capacity) { }

        /// <summary>
        /// Creates a shallow copy of the System.Collections.ArrayList.
        /// </summary>
        /// <returns>A shallow copy of the System.Collections.ArrayList.</returns>
        public override object Clone()
        {
            // This is a deep copy: every well is cloned, so the zones can be changed in the copy
            // apart from the original. The base summary describes a shallow copy, which this does
            // not make.
            var clone = new CrossPlotWells(Capacity);
            for (int i = 0; i <= Count - 1; i++)
            {
                // Every element is cast to CrossPlotWell, so any other type of object stored
                // through the untyped ArrayList methods makes Clone throw.
                clone.Add((CrossPlotWell)this[i].Clone());
            }
            return clone;
        }

        /// <summary>
        /// Adds the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public int Add(CrossPlotWell value) { return base.Add(value); }

        /// <summary>
        /// Determines whether [contains] [the specified value].
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// 	<c>true</c> if [contains] [the specified value]; otherwise, <c>false</c>.
        /// </returns>
        public bool Contains(CrossPlotWell value) { return base.Contains(value); }

        /// <summary>
        /// Indexes the of.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        public int IndexOf(CrossPlotWell value, int startIndex, int count) { return base.IndexOf(value, startIndex, count); }

        /// <summary>
        /// Indexes the of.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public int IndexOf(CrossPlotWell value) { return base.IndexOf(value); }

        /// <summary>
        /// Indexes the of.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="startIndex">The start index.</param>
        /// <returns></returns>
        public int IndexOf(CrossPlotWell value, int startIndex) { return base.IndexOf(value, startIndex); }

        /// <summary>
        /// Binaries the search.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="comparer">The comparer.</param>
        /// <returns></returns>
        public int BinarySearch(CrossPlotWell value, System.Collections.IComparer comparer) { return base.BinarySearch(value, comparer); }

        /// <summary>
        /// Binaries the search.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public int BinarySearch(CrossPlotWell value) { return base.BinarySearch(value); }

        /// <summary>
        /// Binaries the search.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="count">The count.</param>
        /// <param name="value">The value.</param>
        /// <param name="comparer">The comparer.</param>
        /// <returns></returns>
        public int BinarySearch(int index, int count, CrossPlotWell value, System.Collections.IComparer comparer) { return base.BinarySearch(index, count, value, comparer); }

        /// <summary>
        /// Inserts the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="value">The value.</param>
        public void Insert(int index, CrossPlotWell value) { base.Insert(index, value); }

        /// <summary>
        /// Lasts the index of.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="startIndex">The start index.</param>
        /// <returns></returns>
        public int LastIndexOf(CrossPlotWell value, int startIndex) { return base.LastIndexOf(value, startIndex); }

        /// <summary>
        /// Lasts the index of.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public int LastIndexOf(CrossPlotWell value) { return base.LastIndexOf(value); }

        /// <summary>
        /// Lasts the index of.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        public int LastIndexOf(CrossPlotWell value, int startIndex, int count) { return base.LastIndexOf(value, startIndex, count); }

        /// <summary>
        /// Removes the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        public void Remove(CrossPlotWell value) { base.Remove(value); }

        /// <summary>
        /// Gets or sets the <see cref="FENVITEC.IP.Charting.CrossPlot.CrossPlotWell"/> at the specified index.
        /// </summary>
        /// <value>
        /// Wells.
        /// </value>
        public new CrossPlotWell this[int index]
        {
            // The typed indexer casts each stored object, so a non-CrossPlotWell element throws
            // InvalidCastException when read.
            get { return (CrossPlotWell)base[index]; }
            set { base[index] = value; }
        }
    }
}
