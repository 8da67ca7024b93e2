using System;
using System.Collections.Generic;
using System.Linq;

// Database connections as the command line names them, and the members of a database that
// native callers reach.
namespace FENVITEC.IP.API
{
    /// <summary>What to do once a database is connected: the wells to open, and which of them is active.</summary>
    public interface IDatabaseConnectionPostConnectOptions
    {
        IEnumerable<string> WellIdentifiersToOpen { get; }

        /// <summary>The wells that the database offers, as identifiers.</summary>
        IEnumerable<string> WellIdentifiersAvailable { get; }

        string ActiveWellIdentifier { get; }
    }

    public partial interface IDatabaseConnection : IDisposable
    {
        /// <summary>Takes the connection from arguments such as -FileDB:"folder"; false when they name none of this kind.</summary>
        bool PopulateFromCommandLineArguments(string commandLineArguments);

        /// <summary>As PopulateFromCommandLineArguments; options are the wells the arguments ask to open (-Wells:1,2 -ActiveWell:2).</summary>
        bool PopulateFromCommandLineArguments(string commandLineArguments, out IDatabaseConnectionPostConnectOptions postConnectOptions);

        /// <summary>The arguments that name this connection.</summary>
        string GenerateCommandLineArguments();

        /// <summary>True when the arguments name this same connection.</summary>
        bool AreCommandLineArgumentsEquivalent(string commandLineArguments);

        IDatabaseConnectionPostConnectOptions ParsePostConnectOptionsFromCommandLineArguments(string commandLineArguments);

        /// <summary>Reopens the wells of the database's last session; false when it keeps none.</summary>
        bool LoadPreviousSession(IDatabaseConnectionPostConnectOptions options);

        string SavePath { get; set; }

        string LoadPath { get; set; }

        string FormulaPath { get; set; }

        DateTime DateLastOpened { get; set; }

        string Alias { get; set; }

        /// <summary>Alias, or the database path when there is none.</summary>
        string DisplayAlias { get; }

        int ID { get; set; }

        /// <summary>The kind of database, as lists show it.</summary>
        string Description { get; }

        /// <summary>The switch, without its dash, that names a connection of this kind on the command line.</summary>
        string CommandLineSwitch { get; }

        bool SupportsCreatingDatabases { get; }

        bool SupportsZoneSetBackups { get; }
    }

    /// <summary>A connection to a folder of well files.</summary>
    public interface IFileBasedDatabaseConnection : IDatabaseConnection
    {
    }

    public partial interface IDatabaseConnectionFactory
    {
        /// <summary>The connection that the arguments name, or null when none does.</summary>
        IDatabaseConnection CreateConnectionFromCommandLineArguments(IEnumerable<string> commandLineArguments);

        IDatabaseConnection CreateConnectionFromCommandLineArguments(IEnumerable<string> commandLineArguments, out IDatabaseConnectionPostConnectOptions postConnectOptions);

        /// <summary>The connection to the demonstration database that comes with the program.</summary>
        IDatabaseConnection CreateDemoDataConnection();

        bool SupportsCreatingDatabases { get; }
    }

    public partial interface IDatabase
    {
        /// <summary>The handler runs each time the database is connected.</summary>
        void AddOnConnect(EventHandler eventHandler);

        void RemoveOnConnect(EventHandler eventHandler);

        /// <summary>Opens the wells that the options name and makes their active well the active one.</summary>
        void ProcessDatabaseConnectionPostConnectOptions(IDatabaseConnectionPostConnectOptions options);

        /// <summary>As NewWell(wellName); setToActiveWell makes it the active well.</summary>
        IWell NewWell(string wellName, bool setToActiveWell);

        /// <summary>A copy of the stored well under the next free number, which it returns; 0 when there is no such well.</summary>
        int DuplicateWell(int databaseWellNumber);

        /// <summary>The newest well version this database reads and writes.</summary>
        int MaxSupportedVersion { get; }

        /// <summary>The folder the session keeps its files in.</summary>
        string WorkingDirectory { get; }
    }

    /// <summary>The database members that follow from its others.</summary>
    public static class DatabaseExtensions
    {
        /// <summary>Saves every loaded well.</summary>
        public static bool SaveAllWells(this IDatabase database)
        {
            return database.SaveWells(database.Wells.Where(w => w.IsLoaded).ToArray());
        }

        /// <summary>Closes every well.</summary>
        public static bool CloseAllWells(this IDatabase database)
        {
            return database.CloseWells(database.Wells.ToArray());
        }
    }
}
