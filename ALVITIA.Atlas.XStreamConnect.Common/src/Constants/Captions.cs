/*
 * Fixed English texts for the connection wizard. They cover progress and failure captions while
 * server objects load, titles for the log and trajectory groups, parts of a run-number label, and
 * messages for failed server connection tests and for missing form entries.
 */
namespace ALVITIA.Atlas.XStreamConnect.Common.Constants
{
    /// <summary>
    /// Texts that the connection wizard shows.
    /// </summary>
    public static class Captions
    {
        /// <summary>
        /// The trailing space here and the leading space in ServerObjects leave room for a word
        /// placed between the two.
        /// </summary>
        public const string Populating = "Populating ";
        public const string ServerObjects = " server objects...";
        public const string FailedToLoad = "Failed to load ";
        public const string Loading = "Loading...";
        public const string DataChannels = "Logs";
        public const string Course = "Trajectories";
        /// <summary>
        /// A composite format string: it joins two arguments with one space.
        /// </summary>
        public const string RunNumberTemplate = "{0} {1}";
        public const string RunNumberPrefix = "Run ";
        public const string ValidatingDetails = "Testing the connection to the server...";
        public const string ServerConnectionFailed = "The connection to the server failed.";
        public const string ServerConnectionError = "The server did not accept the request; check the server address.";
        public const string InvalidServerAddress = "The server address is not valid.";
        public const string FailedToConnectToServer = "Failed to connect to the server.";
        public const string ServerForbidden = "The server refused access; check the user name and password.";
        public const string ServerNotFound = "No data service was found at the server address.";
        public const string ServerServiceUnavailable = "The server is not available at the moment.";
        public const string FailedToTestServerConnection = "Failed to test the server connection.";
        public const string SelectDataServer = "Select a data server type.";
        public const string ConnectionNameRequired = "Enter a name for the connection.";
        public const string ServerAddressRequired = "Enter the server address.";
        public const string NoDataMapped = "Map at least one data object.";
    }
}
