using System;
using FENVITEC.IP.SyntheticSeismic.Data.CustomExceptions;

namespace FENVITEC.IP.SyntheticSeismic.Data.Convolution
{
    /// <summary>
    /// Implements IConvolvable as commonly practiced in mathematics - values occur on an even-spaced integer index,
    /// with data stored in an array (minimum index 0), and the set can be both indexed and freely enumerated.
    /// 
    /// Additional data stored can provide access to the minimum index in the data collection, and index-based access to amplitudes
    /// at each index value in the rather unlikely situation that other code wants to enumerate it somehow.
    /// </summary>
    [Serializable]
    public class ArrayBasedConvolvable : IConvolvable
    {
        /// <summary>
        /// Element 0 of this array holds the value at MinIndex, not at index 0.
        /// </summary>
        private double[] data;

        public ArrayBasedConvolvable( double[] data ) : this(data, 0)
        { }

        /// <summary>
        /// Throws on a null or empty array, so Count is always at least 1 and MaxIndex is never
        /// below MinIndex.
        /// </summary>
        public ArrayBasedConvolvable(double[] data, int minIndex)
        {
            if (data == null)
            {
                throw new ConvolvableDataException("data");
            }

            if (data.Length == 0)
            {
                throw new ConvolvableDataException("data parameter must have length at least one value");
            }

            this.data = data;

            MinIndex = minIndex;
            // For example, minIndex -2 with 5 values gives MaxIndex 2.
            MaxIndex = minIndex + data.Length - 1;
            Count = data.Length;
        }

        /// <summary>
        /// The minimum index where a value will be found
        /// </summary>
        public int MinIndex { get; private set; }

        /// <summary>
        /// The maximum index where value will be found
        /// </summary>
        public int MaxIndex { get; private set; }

        /// <summary>
        /// The total number of values in the collection
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// Method to get the amplitude at any index
        /// </summary>
        /// <param name="index">The index at which to retrieve the amplitude, where index should be within the MinIndex and MaxIndex.</param>
        /// <returns>The amplitude at the given sample, or 0 if index is outside MinIndex and MaxIndex (inclusive)</returns>
        public double GetAmplitude(int index)
        {
            // Out-of-range indices read as zero amplitude instead of throwing, so callers can sum
            // over any window.
            if (index < MinIndex || index > MaxIndex)
            {
                return 0;
            }

            // Shifts the index into the array. With MinIndex -2, index 0 reads data[2].
            return data[index - MinIndex];
        }
    }
}
