/*
 * Holds the messages that the project file readers raise for corrupt or out-of-range grid, fault,
 * horizon and subset data, each a static read-only property returning a fixed English sentence. No
 * resource lookup happens, so the text does not vary with culture. Five entries carry {0} or {1}
 * placeholders and must be formatted with matching arguments; the rest are used as they are.
 */
namespace Callemex.Entities.Files.Properties
{
    /// <summary>
    /// The strings of the Kingdom project file readers (their resource class), in their plain form.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// A constant sentence; the range it refers to is not part of the text, so a caller that
        /// wants the bounds shown has to append them.
        /// </summary>
        internal static string BoxDimensionOutOfRange => "The box dimension is out of range.";
        internal static string ColumnTooSmallMessage => "The grid must have at least two columns.";
        /// <summary>
        /// The {0} slot sits where the file type goes, so string.Format(ContourFileNotSupported, t)
        /// yields "Contour files of type t are not supported."
        /// </summary>
        internal static string ContourFileNotSupported => "Contour files of type {0} are not supported.";
        /// <summary>
        /// The {0} slot follows the colon, so the message ends with whatever value is passed.
        /// </summary>
        internal static string DynamicWellSubsetNotExists => "Dynamic well subset not exists: {0}";
        internal static string FaultFileCorrupt => "The fault file is corrupt.";
        internal static string FileNotFound => "The file was not found.";
        internal static string GridFileCorrupt => "The grid file is corrupt.";
        internal static string GridIncrementZero => "The grid increment cannot be zero.";
        internal static string HorizonFileCorrupt => "The horizon file is corrupt.";
        internal static string IllegalCharacterForSubsetName => "The subset name holds a character that is not allowed.";
        internal static string IncorrectSurveySubsetFileFormat => "The survey subset file has an incorrect format.";
        internal static string IncorrectWellSubsetFileFormat => "The well subset file has an incorrect format.";
        internal static string IncorrectWellSubsetFileFormatOrInvalidId => "The well subset file has an incorrect format or an invalid id.";
        internal static string IncXTooLargeMessage => "The x increment is larger than the grid width.";
        internal static string IncXTooSmallMaxXMessage => "The x increment is too small for the maximum x.";
        internal static string IncYTooLargeMessage => "The y increment is larger than the grid height.";
        internal static string IncYTooSmallMaxXMessage => "The y increment is too small for the maximum y.";
        internal static string InvalidDataExceptionMessage => "The data is not valid.";
        internal static string InvalidDepthConversionToSubseaOrTVDSeismic => "The depth cannot be converted to subsea or TVD seismic.";
        internal static string InvalidGridRowCount => "The grid row count is not valid.";
        internal static string MinXBiggerThanMaxXMessage => "The minimum x is bigger than the maximum x.";
        internal static string MinYBiggerThanMaxYMessage => "The minimum y is bigger than the maximum y.";
        internal static string NoStartingSubsegment => "The fault segment has no starting subsegment.";
        internal static string NoXYDataAvailableForVertex => "No x and y data is available for the vertex.";
        internal static string OnlySegmentsSameDomainCanBeCombined => "Only segments of the same domain can be combined.";
        internal static string RowCountTooSmallMessage => "The grid must have at least two rows.";
        /// <summary>
        /// Argument order matters: the first argument fills the subject segment and the second the
        /// target, so swapping them inverts the meaning of the message.
        /// </summary>
        internal static string SegmentDoesNotPointToAnotherSegment => "Segment {0} does not point to segment {1}.";
        internal static string StaticWellSubsetNotExists => "Static well subset not exists: {0}";
        internal static string UnableToEnlargeHorizonFile => "Unable to enlarge the horizon file.";
        /// <summary>
        /// A single-placeholder template like the two subset-not-exists messages; formatting it
        /// without an argument throws FormatException.
        /// </summary>
        internal static string WellSubsetSqlStatementStreamNotExists => "Well subset sql statement stream not exists: {0}";
        internal static string XOutsideGridXRange => "The x value is outside the x range of the grid.";
        internal static string YOutsideGridYRange => "The y value is outside the y range of the grid.";
    }
}
