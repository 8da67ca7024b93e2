namespace FENVITEC.IP.SyntheticSeismic.Data.Convolution
{
    /// <summary>
    /// Describes a something whose amplitudes can be enumerated including time indices, and at any valid index
    /// </summary>
    public interface IConvolvable
    {
        /// <summary>
        /// The minimum index where a value will be found
        /// </summary>
        int MinIndex { get; }

        /// <summary>
        /// The maximum index where value will be found
        /// </summary>
        int MaxIndex { get; }

        /// <summary>
        /// The total number of values in the collection
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Method to get the amplitude at any index
        /// </summary>
        /// <param name="index">The index at which to retrieve the amplitude, where index should be within the MinIndex and MaxIndex.</param>
        /// <returns>The amplitude at the given sample, or 0 if index is outside MinIndex and MaxIndex (inclusive)</returns>
        double GetAmplitude( int index );
    }
}
