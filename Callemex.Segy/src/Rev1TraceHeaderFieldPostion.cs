/// <summary>
/// Provides well known field positions
/// </summary>
internal static class Rev1TraceHeaderFieldPostion
{
    /// <summary>
    /// Value of the undefined field position
    /// </summary>
    internal const int Undefined = -1;

    /// <summary>
    /// Starting position of the CdpNumber
    /// </summary>
    internal const int CdpNumber = 20;

    /// <summary>
    /// Starting position of the TraceNumber
    /// </summary>
    internal const int TraceNumber = 0;

    /// <summary>
    /// Starting position of the XLocation
    /// </summary>
    internal const int XLocation = 180;

    /// <summary>
    /// Starting position of the YLocation
    /// </summary>
    internal const int YLocation = 184;

    /// <summary>
    /// Starting position of the StartZ
    /// </summary>
    internal const int StartZ = 104;

    /// <summary>
    /// Starting position of the AdditionalStartZ
    /// </summary>
    internal const int AdditionalStartZ = 106;

    /// <summary>
    /// Starting position of the TraceSampleCount
    /// </summary>
    internal const int TraceSampleCount = 114;

    /// <summary>
    /// Starting position of the TraceSampleInterval
    /// </summary>
    internal const int TraceSampleInterval = 116;

    /// <summary>
    /// Starting position of the Shotpoint
    /// </summary>
    internal const int Shotpoint = 196;

    /// <summary>
    /// Starting position of the ShotpointScalar
    /// </summary>
    internal const int ShotpointScalar = 200;

    /// <summary>
    /// Starting position of the CoordinateScalar
    /// </summary>
    internal const int CoordinateScalar = 70;

    /// <summary>
    /// Starting position of the OffsetTraceNumber
    /// </summary>
    internal const int OffsetTraceNumber = 24;

    /// <summary>
    /// Starting position of the OffsetDisstance
    /// </summary>
    internal const int OffsetDistance = 36;

    /// <summary>
    /// Starting position of the Azimuth
    /// </summary>
    internal const int Azimuth = 216;

    /// <summary>
    /// Starting position of the Inline
    /// </summary>
    internal const int Inline = 188;

    /// <summary>
    /// Starting position of the Crossline
    /// </summary>
    internal const int Crossline = 192;

    /// <summary>
    /// Starting position of the CoordinateUnitType
    /// </summary>
    internal const int CoordinateUnitType = 88;
}
