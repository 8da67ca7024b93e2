namespace GARRALIN.KingdomProjectInfo.Properties
{
    /// <summary>
    /// Message strings of the project version file reader and writer (the plain form of the resource class).
    /// </summary>
    internal static class ResourcesKingdomProjectInfo
    {
        /// <summary>{0}: file path, {1}: reason.</summary>
        internal static string InvalidVersionFile => "The project version file '{0}' is not valid: {1}";

        /// <summary>{0}: name of the missing argument.</summary>
        internal static string ArgumentNullException => "{0} must not be null.";

        internal static string KingdomVersionsRequirement => "The DB schema and TKS versions must be set before the project version file is written.";

        /// <summary>{0}: reason.</summary>
        internal static string WriteVersionFail => "Writing the project version file failed: {0}";
    }
}
