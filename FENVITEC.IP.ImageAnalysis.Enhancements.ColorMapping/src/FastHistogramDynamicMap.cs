/*
 * Keeps the shared value list with a hash dictionary and exact-match lookups only, so a value
 * never added yields no item and the indexer returns 0 for it.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
    public class FastHistogramDynamicMap : FastHistogramDynamicMapBase
    {
        public FastHistogramDynamicMap(FastHistogramMethods histMethod)
	    : base(
		new Dictionary<double, ListItem>()
		) 
        {
            this.histogramMethod = histMethod;
        }

        protected override ListItem GetCorrespondingItem(double value)
        {
            if (itemLookup.ContainsKey(value))
                return itemLookup[value];
            return null;
        }
    }

}
