using IxteVio.Unit;


namespace IxteVio.Data.Bulk
{
    /// <summary>
    /// An abstraction that defines the extent of the content of bulk data.
    /// </summary>
    public interface IBulkExtent
    {
        /// <summary>
        /// The name of this dimension.
        /// </summary>
        string BulkDimensionName
        {
            // Each extent describes one axis of the bulk data, with its values held as a 1D array.
            get;
        }

        /// <summary>
        /// The unit of these values.
        /// </summary>
        IUnit Unit
        {
            get;
        }

        /// <summary>
        /// The number of values along this dimension.
        /// </summary>
        int NumValues
        {
            // Should match Values' size. GetValue indices run from 0 to NumValues minus 1.
            get;
        }

        /// <summary>
        /// An in memory array of this dimension's values.
        /// </summary>
        IDataArray1d Values
        {
            get;
        }

        /// <summary>
        /// Returns the Value at index i along this dimension.
        /// </summary>
        /// <param name="i">The index.</param>
        /// <returns>The value at the index i.</returns>
        ScalarData GetValue(int i);
    }
}
