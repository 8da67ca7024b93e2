namespace Callemex
{
    /// <summary>
    /// The type of the fault segment.
    /// </summary>
    public enum FaultSegmentType
    {
        /// <summary>
        /// The seismic line / survey type is not Inline, Crossline, Slice or FaultPolygon or Line2D
        /// </summary>
        None = 0,

        /// <summary>
        /// The seismic line / survey type is Inline
        /// </summary>
        Inline = 1,

        /// <summary>
        /// The seismic line / survey type is Crossline
        /// </summary>
        Crossline = 2,

        /// <summary>
        /// The seismic line / survey type is Slice
        /// </summary>
        Slice = 3,

        /// <summary>
        /// The seismic line / survey type is ArbitraryLine
        /// </summary>
        ArbitraryLine = 4,

        /// <summary>
        /// The seismic line / survey type is 2D Line
        /// </summary>
        Line2D = 5,

        /// <summary>
        /// The seismic line / survey type is FaultPolygon
        /// </summary>
        FaultPolygon = 6,

        /// <summary>
        /// The seismic line / survey type is CrossSection
        /// </summary>
        CrossSection = 8,

        /// <summary>
        /// The segment is an interpreted fault on a known survey (older name: Fault).
        /// </summary>
        KnownInterpretation = 7,
        Fault = KnownInterpretation,

        /// <summary>
        /// The segment is an interpreted fault with no survey, in subsea depth (older name:
        /// FaultSubSea).
        /// </summary>
        Normal = 9,
        FaultSubSea = Normal,

        /// <summary>
        /// The segment was picked on a seismic line of unstated kind; new segments start so.
        /// </summary>
        SeismicLine = 10
    }
}
