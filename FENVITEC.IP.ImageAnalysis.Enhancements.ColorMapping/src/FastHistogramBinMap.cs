/*
 * Gives the shared value list a sorted key store, so a value with no exact entry maps to the item
 * of the next larger stored value, or of the largest one when it is above every key. The keys are
 * copied to a cached array for binary search, and that array is rebuilt after each flush.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
    public class FastHistogramBinMap : FastHistogramDynamicMapBase
    {
        private double[] keyArray;

        public FastHistogramBinMap(FastHistogramMethods histMethod)
	    : base(new SortedList<double, ListItem>())
        {
            this.histogramMethod = histMethod;
        }

        protected override bool FlushNewItemBuffer()
        {
            if(base.FlushNewItemBuffer())
            {
                // New keys have arrived, so the cached array is stale; clearing it makes the next
                // lookup copy the keys again.
                this.keyArray = null;
                return true;
            }
            return false;
        }

        protected override ListItem GetCorrespondingItem(double value)
        {
            if (itemLookup.ContainsKey(value))
                return itemLookup[value];

            if (keyArray == null)
            {
                keyArray = new double[itemLookup.Count];
                // SortedList keys come out in ascending order, so no sort is needed before the
                // binary search.
                itemLookup.Keys.CopyTo(keyArray, 0);
            }
            int findIndex = Array.BinarySearch(keyArray, value);
            double surrogateValue = 0;
            if (findIndex >= 0)
                surrogateValue = keyArray[findIndex];
            else if (keyArray.Length > 0)
            {
                // Bitwise not of findIndex the index of next larger element.
                if (~findIndex < keyArray.Length)
                    surrogateValue = keyArray[~findIndex];
                else
                    surrogateValue = keyArray[keyArray.Length - 1];
            }
            if (itemLookup.Count > 0)
                return itemLookup[surrogateValue];
            return null;
        }
    }
}
