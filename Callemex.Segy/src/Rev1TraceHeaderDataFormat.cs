/// <summary>
/// Provides well known data format
/// </summary>
internal static class Rev1TraceHeaderDataFormat
{
    /// <summary>
    /// Data format of the CdpNumber
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat CdpNumber = Callemex.Segy.SegyDataFormat.Integer4Byte;

    /// <summary>
    /// Data format of the TraceNumber
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat TraceNumber = Callemex.Segy.SegyDataFormat.Integer4Byte;

    /// <summary>
    /// Data format of the XLocation
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat XLocation = Callemex.Segy.SegyDataFormat.Integer4Byte;

    /// <summary>
    /// Data format of the YLocation
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat YLocation = Callemex.Segy.SegyDataFormat.Integer4Byte;

    /// <summary>
    /// Data format of the StartZ
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat StartZ = Callemex.Segy.SegyDataFormat.Integer2Byte;

    /// <summary>
    /// Data format of the AdditionalStartZ
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat AdditionalStartZ = Callemex.Segy.SegyDataFormat.Integer2Byte;

    /// <summary>
    /// Data format of the TraceSampleCount
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat TraceSampleCount = Callemex.Segy.SegyDataFormat.Integer2Byte;

    /// <summary>
    /// Data format of the TraceSampleInterval
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat TraceSampleInterval = Callemex.Segy.SegyDataFormat.Integer2Byte;

    /// <summary>
    /// Data format of the Shotpoint
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat Shotpoint = Callemex.Segy.SegyDataFormat.Integer4Byte;

    /// <summary>
    /// Data format of the ShotpointScalar
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat ShotpointScalar = Callemex.Segy.SegyDataFormat.Integer2Byte;

    /// <summary>
    /// Data format of the CoordinateScalar
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat CoordinateScalar = Callemex.Segy.SegyDataFormat.Integer2Byte;

    /// <summary>
    /// Data format of the OffsetTraceNumber
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat OffsetTraceNumber = Callemex.Segy.SegyDataFormat.Integer4Byte;

    /// <summary>
    /// Data format of the OffsetDistance
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat OffsetDistance = Callemex.Segy.SegyDataFormat.Integer4Byte;

    /// <summary>
    /// Data format of the Azimuth
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat Azimuth = Callemex.Segy.SegyDataFormat.Integer2Byte;

    /// <summary>
    /// Data format of the Inline
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat Inline = Callemex.Segy.SegyDataFormat.Integer4Byte;

    /// <summary>
    /// Data format of the Crossline
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat Crossline = Callemex.Segy.SegyDataFormat.Integer4Byte;

    /// <summary>
    /// Data format of the CoordinateUnitType
    /// </summary>
    internal const Callemex.Segy.SegyDataFormat CoordinateUnitType = Callemex.Segy.SegyDataFormat.Integer2Byte;
}
