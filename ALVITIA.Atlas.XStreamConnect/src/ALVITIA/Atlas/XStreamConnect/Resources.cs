/*
 * Constant texts of XStreamConnect's error messages and the caption they share.
 */
namespace ALVITIA.Atlas.XStreamConnect
{
    /// <summary>
    /// Messages that XStreamConnect shows or reports.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// {0} takes the connection's name and {1} the missing data source, as composite format
        /// items.
        /// </summary>
        internal const string ErrorConnectionIncompatible = "The connection '{0}' needs the data source {1}, which is not installed; it was not loaded.";
        internal const string ErrorNoSupportPlugin_Message = "No data source is installed, so no connection can be made.";
        internal const string Error_Caption = "XStreamConnect";
    }
}
