namespace Callemex.Segy.Template
{
    /// <summary>
    /// Provides well known field positions
    /// </summary>
    internal static class Rev1BinaryHeaderFieldPostion
    {
        /// <summary>
        /// SampleInterval
        /// </summary>
        internal const int SampleInterval = 16;

        /// <summary>
        /// SamplesPerTrace
        /// </summary>
        internal const int SamplesPerTrace = 20;

        /// <summary>
        /// SampleFormatCode
        /// </summary>
        internal const int SampleFormatCode = 24;

        /// <summary>
        /// MeasurementSystem
        /// </summary>
        internal const int MeasurementSystem = 54;

        /// <summary>
        /// FixedLengthTrace
        /// </summary>
        internal const int FixedLengthTrace = 302;
    }
}
