/*
 * Plain message texts for the library's exceptions and checks. Each is an expression-bodied
 * property that returns the same constant text on every read. Several texts carry composite-format
 * placeholders, which callers must fill before showing them.
 */
namespace Callemex.Segy.Properties
{
    /// <summary>
    /// The strings of the Callemex.Segy assembly (its resource class), in their plain form.
    /// </summary>
    internal static class Resources
    {
        internal static string ArgumentNullException => "The argument cannot be null.";
        internal static string DataTypeNameIsDuplicate => "A data type with this name already exists in the version.";
        internal static string DataTypeNameIsInvalid => "The data type name is empty or holds characters that a file name cannot hold.";
        internal static string FileNameIsDuplicate => "A SEG-Y file with this name already exists in the data type.";
        internal static string FileNameIsInvalid => "The SEG-Y file name is empty or holds characters that a file name cannot hold.";
        internal static string InvalidTemplateType => "The file type is not a SEG-Y template type.";
        /// <summary>
        /// Holds a {0} placeholder for the line id; shown without formatting, the braces appear
        /// literally.
        /// </summary>
        internal static string LineIdNotFound => "The survey holds no line with the id {0}.";
        /// <summary>
        /// {0} takes the line that was removed.
        /// </summary>
        internal static string LineIsDeleted => "The line {0} has been removed from the survey.";
        internal static string LineNameIsDuplicate => "A line with this name already exists in the survey.";
        internal static string LineNameIsInvalid => "The line name is empty or holds characters that a file name cannot hold.";
        /// <summary>
        /// {0} takes the line name that was looked up.
        /// </summary>
        internal static string LineNotFound => "The survey holds no line named {0}.";
        internal static string ParameterIsNotSegySurvey2D => "The survey is not a SEG-Y 2D survey of this library.";
        internal static string ProjectIsNull => "The survey belongs to no SEG-Y project.";
        internal static string ProjectRootNotSet => "The root folder of the SEG-Y project is not set.";
        internal static string RepeatedShotpointsIsNegative => "The count of repeated shot points cannot be negative.";
        /// <summary>
        /// Six placeholders: {0} follows the colon and {3} the comma, {1} and {4} name the two
        /// files, and {2} and {5} give their intervals. A composite format call with fewer than six
        /// arguments throws FormatException.
        /// </summary>
        internal static string SampleIntervalsMustBeIdentical => "The sample intervals of the files of a data type must be identical:{0}{1} has {2},{3}{4} has {5}.";
        /// <summary>
        /// A single camel-case word rather than a sentence, so it reads as a name and not as a
        /// message.
        /// </summary>
        internal static string SegySurveyMessage => "segySurvey";
        internal static string SegyTemplatePathIsNullOrEmpty => "The SEG-Y template path is null or empty.";
        internal static string ShotTraceIndexIsOutOfRange => "The shot trace index is out of range.";
        internal static string ShotTraceIsNull => "The shot trace is null.";
        internal static string ShotTraceListIsNull => "The shot trace list is null.";
        internal static string SurveyIsNull => "The survey is not in the project.";
        internal static string SurveyNameIsDuplicate => "A survey with this name already exists in the project.";
        internal static string SurveyNameIsInvalid => "The survey name is empty or holds characters that a file name cannot hold.";
        internal static string TemplateNameIsDuplicate => "A template with this name already exists in the project.";
        internal static string TemplateNameNotFound => "The project holds no template with this name.";
        internal static string ThinningToleranceIsNegative => "The thinning tolerance cannot be negative.";
        internal static string TraceSampleValuesAreNull => "The trace sample values are null.";
        /// <summary>
        /// {0} takes the traces per shot point value that was rejected.
        /// </summary>
        internal static string TracesPerShotpointCannotBeZero => "The traces per shot point cannot be {0}.";
        internal static string VersionMasterIndexIsEmpty => "The version holds no annotations.";
        internal static string VersionMasterIndexIsNotSequential => "The master indexes of the version are not sequential.";
        /// <summary>
        /// The rule covers both ends: a version whose first or last annotation has no shot point
        /// breaks it.
        /// </summary>
        internal static string VersionMasterIndexStartOrEndWithGap => "The first and the last annotation of the version must hold a shot point.";
        internal static string VersionNameIsDuplicate => "A version with this name already exists in the line.";
        internal static string VersionNameIsInvalid => "The version name is empty or holds characters that a file name cannot hold.";
    }
}
