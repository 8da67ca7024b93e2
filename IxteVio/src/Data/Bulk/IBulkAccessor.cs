namespace IxteVio.Data.Bulk
{
    /// <summary>
    /// An abstraction that encapsulates the data type of some
    /// bulk data.
    /// </summary>
    public interface IBulkAccessor
    {
        /// <summary>
        /// The data key of this bulk data.
        /// </summary>
        IDataKey DataKey
        {
            // Record that holds this bulk data.
            get;
        }

        /// <summary>
        /// The bulk data type.
        /// </summary>
        GalriniaBulkType DataType
        {
            // Accessors of other value types must not be used against this one.
            get;
        }

        /// <summary>
        /// Closes any underlying resources
        /// </summary>
        void Close();
    }
}
