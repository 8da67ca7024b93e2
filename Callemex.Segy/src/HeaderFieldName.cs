/*
 * Names the header fields the code can refer to. Most have a matching byte position and data
 * format in the Rev1 trace-header or binary-header constant classes. LineName, Latitude,
 * Longitude, RecordIdentification and a few others have no such constant.
 */
namespace Callemex.Segy
{
    public enum HeaderFieldName
    {
        /// <summary>
        /// Value zero, so an unset field name reads as Invalid.
        /// </summary>
        Invalid,

        ExtendedHeaderCount,

        MeasurementSystem,

        /// <summary>
        /// SamplesPerTrace
        /// </summary>
        SamplesPerTrace,

        SampleFormatCode,

        SampleInterval,

        FixedLengthTrace,

        /// <summary>
        /// CdpNumber
        /// </summary>
        CdpNumber,

        TraceNumber,

        Shotpoint,

        ShotpointScalar,

        TraceSampleCount,

        TraceSampleInterval,

        XLocation,

        YLocation,

        OffsetTraceNumber,

        OffsetDistance,

        Azimuth,

        CoordinateScalar,

        StartZ,

        AdditionalStartZ,

        RecordIdentification,

        Latitude,

        Longitude,

        LineName,

        Inline,

        Crossline,

        CoordinateUnitType
    }
}
