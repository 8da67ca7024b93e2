namespace Callemex.Segy.Template
{
    /// <summary>
    /// Default field value for the binary header
    /// </summary>
    internal static class Rev1BinaryHeaderDataFormat
    {
        /// <summary>
        /// Data format of the SampleInterval
        /// </summary>
        internal const SegyDataFormat SampleInterval = SegyDataFormat.Integer2Byte;

        /// <summary>
        ///  Data format of the SamplesPerTrace
        /// </summary>
        internal const SegyDataFormat SamplesPerTrace = SegyDataFormat.Integer2Byte;

        /// <summary>
        ///  Data format of the SampleFormatCode
        /// </summary>
        internal const SegyDataFormat SampleFormatCode = SegyDataFormat.Integer2Byte;

        /// <summary>
        ///  Data format of the MeasurementSystem
        /// </summary>
        internal const SegyDataFormat MeasurementSystem = SegyDataFormat.Integer2Byte;

        /// <summary>
        ///  Data format of the FixedLengthTrace
        /// </summary>
        internal const SegyDataFormat FixedLengthTrace = SegyDataFormat.Integer2Byte;
    }
}
