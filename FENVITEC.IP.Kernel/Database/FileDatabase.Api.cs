/*
 * Turns file-based connections into command-line switches and back, and opens the wells that those
 * switches name. The factory wraps each argument's value in quotes and joins the arguments into
 * one string. A connection with an empty path then takes its folder from -FileDB and builds
 * post-connect options from -Wells and -ActiveWell. After the database connects,
 * ProcessDatabaseConnectionPostConnectOptions loads those wells by number and picks the active
 * one. Connect handlers run before the database-loaded event is published.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// A file-based connection on the command line: -FileDB:"folder", with the wells to open
    /// after it as -Wells:1,2 and the active one as -ActiveWell:2 (wells by database number).
    /// The folder keeps no previous session. Its save, load and formula folders, alias, number
    /// and date last opened last while the connection does.
    /// </summary>
    public partial class FileDatabaseConnection : IFileBasedDatabaseConnection
    {
        /// <summary>
        /// A switch is "-", a word, ":" and a value. A quoted value may hold spaces and stops at
        /// the next quote, while a bare value stops at whitespace. For example, -FileDB:"C:\My
        /// Data" -Wells:1,2 gives FileDB = C:\My Data and Wells = 1,2.
        /// </summary>
        private static readonly Regex Switch = new Regex("-(?<name>\\w+):(\"(?<value>[^\"]*)\"|(?<value>\\S+))");

        /// <summary>
        /// Null arguments count as empty and names match ignoring case. The first matching switch
        /// wins and absence gives null, while -FileDB:"" gives an empty string.
        /// </summary>
        internal static string FindSwitch(string commandLineArguments, string name)
        {
            return Switch.Matches(commandLineArguments ?? "").Cast<Match>()
                .Where(m => string.Equals(m.Groups["name"].Value, name, StringComparison.OrdinalIgnoreCase))
                .Select(m => m.Groups["value"].Value).FirstOrDefault();
        }

        /// <summary>
        /// A missing or empty folder gives false and leaves ConnectionString as it was.
        /// </summary>
        public bool PopulateFromCommandLineArguments(string commandLineArguments)
        {
            string folder = FindSwitch(commandLineArguments, CommandLineSwitch);
            if (string.IsNullOrEmpty(folder))
                return false;
            ConnectionString = folder;
            return true;
        }

        /// <summary>
        /// The options are parsed before ConnectionString is set, so their list of available wells
        /// comes from the folder the connection held before this call.
        /// </summary>
        public bool PopulateFromCommandLineArguments(string commandLineArguments, out IDatabaseConnectionPostConnectOptions postConnectOptions)
        {
            postConnectOptions = ParsePostConnectOptionsFromCommandLineArguments(commandLineArguments);
            return PopulateFromCommandLineArguments(commandLineArguments);
        }

        public string GenerateCommandLineArguments()
        {
            // The path is quoted so that a folder with spaces comes back whole through FindSwitch.
            return "-" + CommandLineSwitch + ":\"" + DatabasePath + "\"";
        }

        public bool AreCommandLineArgumentsEquivalent(string commandLineArguments)
        {
            string folder = FindSwitch(commandLineArguments, CommandLineSwitch);
            // Both paths are made absolute against the current directory and lose a trailing
            // separator, and case is ignored, so "Data\" and "data" in the same directory count as
            // equal.
            return folder != null && string.Equals(Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar),
                Path.GetFullPath(DatabasePath).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
        }

        public IDatabaseConnectionPostConnectOptions ParsePostConnectOptionsFromCommandLineArguments(string commandLineArguments)
        {
            // A missing -Wells gives no wells to open.
            string wells = FindSwitch(commandLineArguments, "Wells") ?? "";
            // The available wells are the folder's well ids as invariant-culture strings, or none
            // when the folder does not exist.
            var available = Directory.Exists(DatabasePath)
                ? new FileBasedDatabaseAccess(DatabasePath).GetWellIds().Select(id => id.ToString(System.Globalization.CultureInfo.InvariantCulture)).ToArray()
                : new string[0];
            // "1, 2,,3" gives "1", "2" and "3". Identifiers are not checked for numbers here, and
            // a missing -ActiveWell leaves the active identifier null.
            return new PostConnectOptions(wells.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(w => w.Trim()).ToArray(),
                available, FindSwitch(commandLineArguments, "ActiveWell"));
        }

        public bool LoadPreviousSession(IDatabaseConnectionPostConnectOptions options)
        {
            return false;
        }

        public string SavePath { get; set; }

        public string LoadPath { get; set; }

        public string FormulaPath { get; set; }

        public DateTime DateLastOpened { get; set; }

        public string Alias { get; set; }

        /// <summary>
        /// An alias that is null or empty falls back to the folder path.
        /// </summary>
        public string DisplayAlias
        {
            get { return string.IsNullOrEmpty(Alias) ? DatabasePath : Alias; }
        }

        public int ID { get; set; }

        public string Description
        {
            get { return "File-based database"; }
        }

        public string CommandLineSwitch
        {
            get { return "FileDB"; }
        }

        public bool SupportsCreatingDatabases
        {
            get { return true; }
        }

        public bool SupportsZoneSetBackups
        {
            get { return false; }
        }

        /// <summary>A connection holds nothing to let go of.</summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Holds the three values exactly as given. ProcessDatabaseConnectionPostConnectOptions
        /// reads them later.
        /// </summary>
        private class PostConnectOptions : IDatabaseConnectionPostConnectOptions
        {
            public PostConnectOptions(IEnumerable<string> toOpen, IEnumerable<string> available, string active)
            {
                WellIdentifiersToOpen = toOpen;
                WellIdentifiersAvailable = available;
                ActiveWellIdentifier = active;
            }

            public IEnumerable<string> WellIdentifiersToOpen { get; private set; }

            public IEnumerable<string> WellIdentifiersAvailable { get; private set; }

            public string ActiveWellIdentifier { get; private set; }
        }
    }

    public partial class DatabaseConnectionFactory
    {
        /// <summary>The file-based connection that -FileDB:"folder" names, or null.</summary>
        public IDatabaseConnection CreateConnectionFromCommandLineArguments(IEnumerable<string> commandLineArguments)
        {
            IDatabaseConnectionPostConnectOptions options;
            return CreateConnectionFromCommandLineArguments(commandLineArguments, out options);
        }

        public IDatabaseConnection CreateConnectionFromCommandLineArguments(IEnumerable<string> commandLineArguments, out IDatabaseConnectionPostConnectOptions postConnectOptions)
        {
            // The connection starts with an empty path, and PopulateFromCommandLineArguments fills
            // it in when -FileDB is found.
            var connection = new FileDatabaseConnection("");
            // Each -name:value argument becomes -name:"value", with any quotes it already had
            // stripped first, so -FileDB:C:\My Data keeps its spaces once the arguments are joined
            // with spaces. Arguments of any other form pass through unchanged.
            string arguments = string.Join(" ", commandLineArguments.Select(a => Regex.Replace(a, "^-(\\w+):\"?(.*?)\"?$", "-$1:\"$2\"")));
            bool found = connection.PopulateFromCommandLineArguments(arguments, out postConnectOptions);
            // Without -FileDB the caller gets neither a connection nor options.
            if (!found)
                postConnectOptions = null;
            return found ? connection : null;
        }

        /// <summary>No demonstration database comes with this program.</summary>
        public IDatabaseConnection CreateDemoDataConnection()
        {
            throw new NotSupportedException("No demonstration database comes with this program.");
        }

        public bool SupportsCreatingDatabases
        {
            get { return true; }
        }
    }

    public partial class FileDatabase
    {
        private event EventHandler Connecting;

        public void AddOnConnect(EventHandler eventHandler)
        {
            Connecting += eventHandler;
        }

        public void RemoveOnConnect(EventHandler eventHandler)
        {
            Connecting -= eventHandler;
        }

        /// <summary>
        /// The handler is copied first so it cannot become null between the check and the call.
        /// Registered handlers run before the database-loaded event is published with the
        /// connection string.
        /// </summary>
        private void RaiseConnected()
        {
            var handler = Connecting;
            if (handler != null)
                handler(this, EventArgs.Empty);
            Well.Publish<FENVITEC.IP.Events.DatabaseLoadedEvent, FENVITEC.IP.Events.DatabaseLoadedEventArgs>(new FENVITEC.IP.Events.DatabaseLoadedEventArgs(ConnectionString));
        }

        /// <summary>Loads the wells (by database number) that the options name and makes their active one the active well.</summary>
        public void ProcessDatabaseConnectionPostConnectOptions(IDatabaseConnectionPostConnectOptions options)
        {
            // LoadWell throws unless the database is connected, so this must follow Connect.
            foreach (string identifier in options.WellIdentifiersToOpen)
            {
                int number;
                // Identifiers that are not numbers are skipped. A number the database lacks makes
                // LoadWell return null and is skipped too.
                if (int.TryParse(identifier, out number))
                    LoadWell(number);
            }
            int active;
            if (int.TryParse(options.ActiveWellIdentifier, out active))
                ActiveWell = wells.FirstOrDefault(w => w.DatabaseNumber == active && w.IsLoaded) ?? ActiveWell;
        }

        public IWell NewWell(string wellName, bool setToActiveWell)
        {
            // NewWell(string) already stores and loads the well, so this overload only adds the
            // choice of making it active.
            var well = NewWell(wellName);
            if (setToActiveWell)
                ActiveWell = well;
            return well;
        }

        /// <summary>The file-based database does not copy wells.</summary>
        public int DuplicateWell(int databaseWellNumber)
        {
            throw new NotSupportedException("The file-based database does not copy wells.");
        }

        public int MaxSupportedVersion
        {
            get { return FileBasedDatabaseAccess.CurrentDatabaseVersion; }
        }

        /// <summary>The session's working folder: the profile folder of the file paths service; null without it.</summary>
        public string WorkingDirectory
        {
            get
            {
                // The service is looked up on every read, so a file paths service registered later
                // is picked up.
                var filePath = FENVITEC.IP.Services.Services.Instance.GetService<IFilePath>();
                return filePath == null ? null : filePath.ApplicationProfilePath;
            }
        }
    }
}
