/*
 * Collects sample values and maps each one to a colour bin. Add only appends to an unsorted
 * buffer. An indexer read that falls back to the list, or any Remove once a flush has happened,
 * sorts that buffer and merges it into an ascending linked list of ListItem nodes, with itemLookup
 * pointing at one node per distinct value. The indexer assigns bins once, either from a histogram
 * object built by SetDataMinMax or by walking the list for equal-area, equal-width or ranked bins,
 * and spreads them when there are fewer than 256 distinct values. Derived classes decide how a
 * value finds its node, and Add and Remove clear areBinsAssigned so the next read recomputes.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
    public abstract class FastHistogramDynamicMapBase : MapBase
    {
	/// <summary>
	/// Number of colour bins; equal-width and spread bin numbers run from 0 to 255.
	/// </summary>
	private const int ColormapCount = 256;
	/// <summary>
	/// Holds one entry per distinct value, pointing at the leftmost list node of that value's run;
	/// repeated values exist only as extra nodes in the list.
	/// </summary>
	protected IDictionary<double, ListItem> itemLookup;
	protected ListItem firstItem;
	/// <summary>
	/// Counts every added value, including repeats and values still in the buffer.
	/// </summary>
	private ulong itemCount;
	private List<double> newValueBuffer = new List<double>();
	/// <summary>
	/// Set by the first flush; until then Remove deletes straight from the buffer.
	/// </summary>
	private bool newValueBufferFlushed = false;
	private double minDataValue;
	private double maxDataValue;
	/// <summary>
	/// When true, the indexer clamps out-of-range values to 0 or 255, and equal-width bins use
	/// these bounds in place of percentiles.
	/// </summary>
	private bool userDefinedMinMax = false;
	private bool useNewMethods = false;
	private HistogramData histogram;

	public FastHistogramMethods histogramMethod = FastHistogramMethods.EqualArea;

	protected FastHistogramDynamicMapBase(IDictionary<double, ListItem> dictionaryInstance)
	{
	    itemLookup = dictionaryInstance;
	}

	public override void Add(double value)
	{
	    // Any change makes the bins stale, so the next indexer read recomputes them.
	    areBinsAssigned = false;
	    itemCount++;
	    newValueBuffer.Add(value);
	    if( useNewMethods && histogram != null) histogram.AddValue(value);
	}

    public override void SetDataMinMax(double minValue, double maxValue, bool newMethods)
	{
        // EqualColorMap ignores the bounds, which leaves both the histogram path and clamping off.
        if (histogramMethod != FastHistogramMethods.EqualColorMap)
        {
            if (newMethods)
            {
                histogram = new HistogramData(minValue, maxValue, histogramMethod);
                if (histogram.IsValid) { useNewMethods = true; };
            }
            minDataValue = minValue;
            maxDataValue = maxValue;
            userDefinedMinMax = true;
        }
    }

	private double[] keyArray;

	protected virtual bool FlushNewItemBuffer()
	{
	    if (newValueBuffer.Count > 0)
	    {
		this.newValueBufferFlushed = true;
		// Sorted input lets one forward pass do the merge, because leftIterator never moves back.
		// Example: list 2,5 and buffer 7,3 sort to 3,7; 3 goes between 2 and 5, then the walk
		// continues from 3 past 5, and 7 lands at the end.
		newValueBuffer.Sort();

		// First Add new items before items with larger values.
		int i = 0;
		double value = this.newValueBuffer[i];
		// The smallest new value becomes the head when it is not above the old head. A repeat of
		// the head value goes in front, so the lookup moves to the new leftmost node.
		if (this.firstItem == null || value <= this.firstItem.value)
		{
		    this.firstItem = ListItem.InsertBefore(value, this.firstItem);
		    this.itemLookup[value] = this.firstItem;
		    i++;
		}

		// Add the remaining new items in order.
		ListItem leftIterator = this.firstItem;
		for (; i < this.newValueBuffer.Count; i++)
		{
		    value = this.newValueBuffer[i];
		    ListItem newItem = null;
		    while (newItem == null)
		    {
			ListItem rightIterator = leftIterator.Right;
			// Inserting before the first node that is not below value keeps the list ascending and
			// puts a repeat ahead of its equal nodes. The lookup changes only when the node to the
			// left differs, so it stays on the leftmost node of each run.
			if (rightIterator == null || value <= rightIterator.value)
			{
			    newItem = ListItem.InsertAfter(value, leftIterator);
			    if (leftIterator.value != value)
			    {
				this.itemLookup[value] = newItem;
			    }
			    leftIterator = newItem;
			}
			else
			{
			    leftIterator = rightIterator;
			}
		    }
		}
		newValueBuffer.Clear();
		this.keyArray = null;
		return true;
	    }
        return false;
	}

	public override void Remove(double value)
	{
	    areBinsAssigned = false;
	    if (useNewMethods && histogram != null) histogram.RemoveValue(value);
	    // Before any flush every value is still in the buffer; a value that is not there is
	    // ignored and the count is kept.
	    if (!newValueBufferFlushed)
	    {
		if (newValueBuffer.Contains(value))
		{
		    newValueBuffer.Remove(value);
		    this.itemCount--;
		}
		return;
	    }

	    // Convert new values in buffer to fast list items.
	    this.FlushNewItemBuffer();

	    // The flush above first moves buffered values into the list, so this lookup can find them.
	    ListItem foundItem = this.GetCorrespondingItem(value);

	    if (foundItem != null)
	    {
		// Copy the found item to the right in the list.
		ListItem swappingItem = foundItem.Right;

		// Remove the item leaving repeated items.
		foundItem.RemoveFromList();
		// The leftmost node of the run is taken out, so its key is dropped here and, below, handed
		// to the right neighbour when that node holds the same value.
		this.itemLookup.Remove(value);
		this.itemCount--;

		// The swapped item (if available) is still repeated - update lookup
		if (swappingItem != null && foundItem.value == swappingItem.value)
		{
		    this.itemLookup[value] = swappingItem;
		}

		// Removing the head moves the head to its right neighbour, or to null when the list
		// becomes empty.
		if (Object.ReferenceEquals(this.firstItem, foundItem))
		{
		    this.firstItem = swappingItem;
		}
	    }
	}

	public override double this[double value]
        {
            get
            {
                AssignBins();
                int colour;
                // A valid histogram answers directly with its display bin and bypasses the list.
                if (useNewMethods && histogram != null && histogram.IsValid)
                {
                    colour = histogram.GetDisplayBinNumber(value);
                    return colour;
                }
                if (this.userDefinedMinMax)
                {
                    if (value < minDataValue) return 0;
                    if (value > maxDataValue) return 255;
                }

                ListItem returnItem = this.GetCorrespondingItem(value);

                if (returnItem != null)
                {
                    // EqualColorMap bins are ranks, so the result is rank over total count: with 4
                    // values, the third smallest gives 2 / 4 = 0.5. Other methods return the bin
                    // number itself.
                    if (histogramMethod != FastHistogramMethods.EqualColorMap)
                    {
                        return returnItem.binNo;
                    }
                    return (double)(returnItem.binNo / (double)itemCount);
                }
                return 0;
            }
	}

	/// <summary>
	/// Exact keys hit the dictionary. Other values go by binary search to the next larger key, or
	/// to the largest key when the value is above them all. Dictionary keys have no set order, so
	/// the copy is sorted, and a flush clears the cache.
	/// </summary>
	virtual protected ListItem GetCorrespondingItem(double value)
	{
	    if (itemLookup.ContainsKey(value))
		return itemLookup[value];

	    // New list item.
		// Set up key array for binary search.
		if (keyArray == null)
		{
			keyArray = new double[itemLookup.Count];
			itemLookup.Keys.CopyTo(keyArray, 0);
			Array.Sort(keyArray);
		}
		// Map to a lookup_table key, or closest value.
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

		if (itemLookup.Count > 0 && itemLookup.ContainsKey(surrogateValue))
			return itemLookup[surrogateValue];
	    return null;
	}

	public override ulong Count
	{
	    get { return itemCount; }
	}


	// percent should be between 0 and 100
        double GetNthPercentile(double percent)
	{
	// Walks the list to the node at position itemCount * percent / 100, truncated: 250 values at
	// 99 give position 247. The result stays 0 when the list is shorter than that position, as
	// when it is empty.
	double result = 0;

	// Calculate index
	int index = (int)(this.itemCount * percent / 100);

	ListItem tempItem = this.firstItem;
	int i = 0;
	for (; tempItem != null; tempItem = tempItem.Right)
	{
	    if (i == index)
	    {
		result = tempItem.value;
		break;
	    }
	    i++;
	}

	return result;
	}

	bool areBinsAssigned = false;

	void AssignEqualBins()
	{
	    if (!areBinsAssigned)
	    {

		ListItem tempItem;
		double bin_range;
		double value;
		ulong binValue;
		double minValue; double maxValue;

		// Get lower and upper percentile values.
		minValue = GetNthPercentile(1);
		maxValue = GetNthPercentile(99);

		// If the user assigns values assign the colour bins for those values.
		if (userDefinedMinMax)
		{
		    minValue = this.minDataValue;
		    maxValue = this.maxDataValue;
		}

		// There are 256 equal-width bins. Values at or above maxValue take the last bin.
		bin_range = (maxValue - minValue) / ColormapCount;

		// Bounds 0 and 512 give a width of 2, so value 100 lands in bin 50. When both bounds are
		// equal every value is either below min or at max, so the division never runs.
		tempItem = this.firstItem;
		for (; tempItem != null; tempItem = tempItem.Right)
		{
		    value = tempItem.value;
		    if (value < minValue)
		    {
			binValue = 0;
		    }
		    else if (value >= maxValue)
		    {
			binValue = 255;
		    }
		    else
		    {
			binValue = (ulong)((value - minValue) / bin_range);
		    }

		    tempItem.binNo = binValue;
		}
		areBinsAssigned = true;
	    }
	}

	void AssignEqualArea()
	{
	    if (!areBinsAssigned)
	    {
		ListItem tempItem = this.firstItem;
		ulong nPixels = 0;
		ulong binNo = 0;
		double prevValue = 0;
		// Integer width: 1024 values give 4. A new bin starts only after more nodes than the
		// running threshold have passed and the value rises, so equal values share a bin; in this
		// example bin 0 takes 5 nodes and later bins take 4. Below 256 values the width is 0, and
		// each new distinct value gets the next bin.
		ulong binWidth = this.itemCount / ColormapCount;
		ulong startBinWidth = binWidth;
		for (; tempItem != null; tempItem = tempItem.Right)
		{
		    if (nPixels > startBinWidth && tempItem.value > prevValue)
		    {
			binNo++;
			startBinWidth += binWidth;
		    }
		    tempItem.binNo = binNo;
		    prevValue = tempItem.value;
		    nPixels++;
		}

		areBinsAssigned = true;
	    }
	}

	void AssignNormalizeBins()
	{
	    if (!areBinsAssigned)
	    {
		// Bins are list ranks, so repeated values get different numbers; lookups read the leftmost
		// one.
		ListItem tempItem = this.firstItem;
		ulong binNo = 0;
		for (; tempItem != null; tempItem = tempItem.Right)
		{
		    tempItem.binNo = binNo;
		    binNo++;
		}
		areBinsAssigned = true;
	    }
	}

	private bool AssignBinsNew()
	{
	    if (this.histogram != null && this.histogram.IsValid)
	    {
		this.histogram.CalculateCumulative();
		// If the histogram rejects its range, areBinsAssigned stays false and AssignBins falls
		// back to the list methods.
		if (this.histogram.CalculateNumberOfActualBins())
		{
		    this.histogram.AssignPaletteBins();
		    this.areBinsAssigned = true;
		    return true;
		}
	    }
	    return false;
	}

	private void AssignBins()
	{
	    if (!areBinsAssigned)
	    {
		if (useNewMethods) AssignBinsNew();
		// Reached when the histogram path is off or has failed.
		if (!areBinsAssigned)
		{
		    FlushNewItemBuffer();
		    if (this.histogramMethod == FastHistogramMethods.EqualArea)
		    {
			AssignEqualArea();
		    }
		    else if (this.histogramMethod == FastHistogramMethods.EqualBins)
		    {
			AssignEqualBins();
		    }
		    else
		    { // Normalize the bins
			AssignNormalizeBins();
		    }
		    // With fewer than 256 distinct values, the bins are stretched over the whole colour
		    // range.
		    if (this.itemLookup.Count < ColormapCount &&
			this.histogramMethod != FastHistogramMethods.EqualColorMap)
		    {
			this.SpreadBins();
		    }
		}
	    }
	}

	void SpreadBins()
	{
	    if (this.itemLookup.Count < ColormapCount)
	    {
		// Each distinct value, in order, gets floor(ratio * k): 4 distinct values give ratio 64
		// and bins 0, 64, 128 and 192. Only the node the lookup returns is updated, which is the
		// node the indexer reads.
		double ratio = ColormapCount / (double)this.itemLookup.Count;
		// How many of the colormap bins have been assigned.
		int binsAssigned = 0;
		double lastValue = 0;
		for (ListItem current = this.firstItem; current != null; current = current.Right)
		{
		    // Skips repeated values.
		    if (Object.ReferenceEquals(current, this.firstItem) || current.value > lastValue)
		    {
			ListItem lookupBin = this.GetCorrespondingItem(current.value);
			if (lookupBin != null)
			{
			    lookupBin.binNo = (ulong)(ratio * binsAssigned);
			    binsAssigned++;
			}
		    }
		    lastValue = current.value;
		}
	    }
	}

	public override void Add(int n)
	{
	    this.Add((double)n);
	}

	public override void Remove(int n)
	{
	    this.Remove((double)n);
	}

	public override void Dispose()
	{
	    // Empties the lookup and the buffer, then unlinks every node.
	    if (this.itemLookup != null)
	    {
		this.itemLookup.Clear();
		this.itemLookup = null;
	    }
	    if (this.newValueBuffer != null)
	    {
		this.newValueBuffer.Clear();
		this.newValueBuffer = null;
	    }
	    if (this.firstItem != null)
	    {
		ListItem nextItem;
		for (ListItem item = this.firstItem; item != null; item = nextItem)
		{
		    nextItem = item.Right;
		    item.RemoveFromList();
		}
	    }
	}
    }
}
