namespace Callemex.IO.LAS
{
    /// <summary>
    /// Reusable values for reading and writing LAS files.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The standard file extensions for this file type.
        /// </summary>
        public static readonly string LasFileExtensions = ".las";

        /// <summary>
        /// The new line marker.
        /// </summary>
        public static readonly char NewLineMarker = '\n';

        /// <summary>
        /// A white space.
        /// </summary>
        public static readonly char WhiteSpace = ' ';

        /// <summary>
        /// A comma character.
        /// </summary>
        public static readonly char Comma = ',';

        /// <summary>
        /// A tab character: \t
        /// </summary>
        public static readonly char Tab = '\t';

        /// <summary>
        /// The symbol that marks the beginning of a section.
        /// </summary>
        public static readonly string SectionBeginMarker = "~";

        /// <summary>
        /// The symbol that marks a comment or information line.
        /// </summary>
        public static readonly string CommentMarker = "#";

        /// <summary>
        /// The symbol that marks the start of a LAS 2.0 series mnemonic.
        /// </summary>
        public static readonly char StartMarker = '.';

        /// <summary>
        /// The symbol that marks the end of a standard LAS mnemonic.
        /// </summary>
        public static readonly char EndMarker = ':';

        /// <summary>
        /// The default value for the name of an unknown curve.
        /// </summary>
        public static readonly string UnknownCurveName = "Unknown";

        /// <summary>
        /// The indentifier for the version section in a LAS file.
        /// </summary>
        public static readonly string VersionSectionMarker = "V";

        /// <summary>
        /// The indentifier for the well information section in a LAS file.
        /// </summary>
        public static readonly string WellSectionMarker = "W";

        /// <summary>
        /// The indentifier for the curve information section in a LAS file.
        /// </summary>
        public static readonly string CurveSectionMarker = "C";

        /// <summary>
        /// The indentifier for the parameter information section in a LAS file.
        /// </summary>
        public static readonly string ParameterSectionMarker = "P";

        /// <summary>
        /// The indentifier for the other information section in a LAS file.
        /// </summary>
        public static readonly string OtherSectionMarker = "O";

        /// <summary>
        /// The indentifier for the curve data section in a LAS file.
        /// </summary>
        public static readonly string AsciiSectionMarker = "A";

        /// <summary>
        /// The indentifier for the curve information section in a LAS version 3.0 file.
        /// </summary>
        public static readonly string CurveSectionMarkerVersion30 = "Curve";

        /// <summary>
        /// A version 3.0 alternate identifier for the curve information section in a LAS file.
        /// </summary>
        public static readonly string CurveSectionMarkerVersion30Alt = "Log_Definition";

        /// <summary>
        /// The indentifier for the curve data section in a LAS version 3.0 file.
        /// </summary>
        public static readonly string CurveDataMarkerVersion30 = "Ascii";

        /// <summary>
        /// A version 3.0 alternate identifier for the curve data section in a LAS file.
        /// </summary>
        public static readonly string CurveDataMarkerVersion30Alt = "Log_Data";

        /// <summary>
        /// A common invalid value's identifier.
        /// </summary>
        public static readonly string NullKey = "NULL";

        /// <summary>
        /// The common depth mnemonic,
        /// </summary>
        public static readonly string DepthKey = "DEPT";

        /// <summary>
        /// The common well name mnemonic.
        /// </summary>
        public static readonly string WellNameKey = "WELL";

        /// <summary>
        /// The common date mnemonic.
        /// </summary>
        public static readonly string DateKey = "DATE";

        /// <summary>
        /// The common start depth mnemonic.
        /// </summary>
        public static readonly string StartDepthKey = "STRT";

        /// <summary>
        /// The common end depth mnemonic.
        /// </summary>
        public static readonly string EndDepthKey = "STOP";

        /// <summary>
        /// The common step depth mnemonic.
        /// </summary>
        public static readonly string StepKey = "STEP";

        /// <summary>
        /// The common unique well ID mnemonic.
        /// </summary>
        public static readonly string UwiKey = "UWI";

        /// <summary>
        /// The common API file number mnemonic.
        /// </summary>
        public static readonly string ApiKey = "API";

        /// <summary>
        /// The common WRAP mnemonic.
        /// </summary>
        public static readonly string WrapKey = "WRAP";

        /// <summary>
        /// The common version mnemonic.
        /// </summary>
        public static readonly string VersionKey = "VERS";

        /// <summary>
        /// The common delimiter mnemonic.
        /// </summary>
        public static readonly string DelimiterKey = "DLM";

        /// <summary>
        /// The error message for a irregular sampling rate.
        /// </summary>
        public static readonly string IrregularStepError = "The data has an irregular sample rate.";


        /// <summary>
        /// The error message for a curve name data mismatch.
        /// </summary>
        public static readonly string CurveNameCountError = "The number of curve names does not match the number of data columns.";

        /// <summary>
        /// The error message for an unknown curve data parsing error.
        /// </summary>
        public static readonly string CurveParseError = "An unknown error occurred when parsing the curve data.";
    }
}
