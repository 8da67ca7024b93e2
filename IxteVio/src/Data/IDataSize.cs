namespace IxteVio.Data
{
    /// <summary>
    /// A utility class that encapsulates information about the physical storage of a DataKey entity attribute.
    /// </summary>
    public interface IDataSize
    {
        /// <summary>
        /// Storage width of the attribute. FractionalDigits matters only for real or double types.
        /// </summary>
        int Width
        {
            get;
        }

        /// <summary>
        /// For REAL or DOUBLE PRECISION Types, the number of fractional digits after a decimal point.
        /// </summary>
        int FractionalDigits
        {
            get;
        }
    }
}
