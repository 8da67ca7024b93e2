/*
 * Checks and creates database folders, builds connections and databases, and manages a connected
 * file-based database and its wells. Connect opens a FileBasedDatabaseAccess on the folder and
 * makes one Well per stored well id. It registers the access with ProjectManager and records the
 * database in the static Connected. NewWell and LoadWell need a connection and throw without one.
 * Close undoes Connect in reverse order, closing the wells first and disposing the access last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Project;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>A file-based database's folder.</summary>
    public partial class FileDatabaseConnection : IDatabaseConnection
    {
        public FileDatabaseConnection(string databasePath)
        {
            ConnectionString = databasePath;
        }

        public string ConnectionString { get; set; }

        public string DatabasePath
        {
            get { return ConnectionString; }
        }

        public bool IsConnectionValid(out string errorMessage)
        {
            // Only the folder's existence is checked, not its contents.
            errorMessage = Directory.Exists(DatabasePath) ? null : "The database folder " + DatabasePath + " does not exist.";
            return errorMessage == null;
        }

        /// <summary>Makes the folder; a folder that already holds wells is not a new database.</summary>
        public bool CreateDatabase(out string errorMessage)
        {
            errorMessage = null;
            // An existing folder with no wells is accepted, and CreateDirectory leaves an existing
            // folder as it is.
            if (Directory.Exists(DatabasePath) && new FileBasedDatabaseAccess(DatabasePath).GetWellIds().Any())
                errorMessage = "The folder " + DatabasePath + " already holds a database.";
            else
            {
                try
                {
                    Directory.CreateDirectory(DatabasePath);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    errorMessage = ex.Message;
                }
            }
            return errorMessage == null;
        }
    }

    public partial class DatabaseConnectionFactory : IDatabaseConnectionFactory
    {
        public IDatabaseConnection CreateFileBasedDatabaseConnection(string databasePath)
        {
            return new FileDatabaseConnection(databasePath);
        }
    }

    /// <summary>
    /// Each CreateDatabase gives a new, unconnected FileDatabase, while GetConnectedDatabase
    /// returns whichever database connected last.
    /// </summary>
    public class DatabaseFactory : IDatabaseFactory
    {
        public IDatabase CreateDatabase(string databasePath)
        {
            return new FileDatabase(new FileDatabaseConnection(databasePath));
        }

        public IDatabase CreateDatabase(IDatabaseConnection connection)
        {
            return new FileDatabase(connection);
        }

        public IDatabase GetConnectedDatabase()
        {
            return FileDatabase.Connected;
        }
    }

    /// <summary>
    /// A file-based database opened through the API. Connecting makes it the project's open
    /// database and gives it one well object for each well file; a well's data is read when the
    /// well is loaded.
    /// </summary>
    public partial class FileDatabase : IDatabase
    {
        private readonly IDatabaseConnection connection;
        /// <summary>
        /// One Well per stored id, read at the first Connect, plus wells made by NewWell. Close
        /// empties it.
        /// </summary>
        private readonly List<Well> wells = new List<Well>();

        public FileDatabase(IDatabaseConnection connection)
        {
            this.connection = connection;
        }

        public string ConnectionString
        {
            get { return connection.ConnectionString; }
        }

        /// <summary>
        /// Null until Connect succeeds and set back to null by Close. Other members use it as the
        /// connected flag.
        /// </summary>
        internal FileBasedDatabaseAccess Access { get; private set; }

        /// <summary>The database connected last, until it closes.</summary>
        internal static FileDatabase Connected { get; private set; }

        /// <summary>False when the database folder does not exist. Connecting again makes it the open database once more.</summary>
        public bool Connect()
        {
            // On a later Connect the same access and well list are reused without reading the
            // folder again. Only the project registration, Connected and the connect notifications
            // are repeated.
            if (Access != null)
            {
                ProjectManager.Instance.OpenDatabase(Access);
                Connected = this;
                RaiseConnected();
                return true;
            }
            string errorMessage;
            if (!connection.IsConnectionValid(out errorMessage))
                return false;
            var access = new FileBasedDatabaseAccess(connection.DatabasePath);
            access.Initialise();
            // Access is set only after Initialise returns, so an exception there leaves the
            // database unconnected.
            Access = access;
            wells.AddRange(access.GetWellIds().Select(id => new Well(this, id)));
            ProjectManager.Instance.OpenDatabase(access);
            Connected = this;
            RaiseConnected();
            return true;
        }

        private FileBasedDatabaseAccess CheckConnected()
        {
            if (Access == null)
                throw new InvalidOperationException("The database " + ConnectionString + " is not connected.");
            return Access;
        }

        /// <summary>Closes the wells without saving them; prompt is for interactive callers.</summary>
        public bool Close(bool prompt)
        {
            // Closing a database that is not connected, or closing it twice, just returns true.
            if (Access == null)
                return true;
            // The wells are closed while the access is still open. A copy of the list is passed
            // because it is cleared right after.
            CloseWells(wells.ToArray());
            wells.Clear();
            ProjectManager.Instance.CloseDatabase(Access);
            // Connected is cleared only when it still points here, so a database connected later
            // keeps its place.
            if (Connected == this)
                Connected = null;
            Access.Dispose();
            Access = null;
            Well.Publish<FENVITEC.IP.Services.Interfaces.Project.DatabaseClosedEvent, FENVITEC.IP.Services.Interfaces.Project.DatabaseEventArgs>(
                new FENVITEC.IP.Services.Interfaces.Project.DatabaseEventArgs(ConnectionString));
            return true;
        }

        public IEnumerable<IWell> Wells
        {
            // A copy is returned, so callers cannot change the database's list.
            get { return wells.ToArray(); }
        }

        /// <summary>A new well, stored at once under the next free number and loaded, locked for this session.</summary>
        public IWell NewWell(string wellName)
        {
            var access = CheckConnected();
            // CreateWell receives 0 and returns the new id through the ref argument.
            int wellId = 0;
            if (!access.CreateWell(ref wellId, 0, ""))
                throw new IOException("The database " + ConnectionString + " has no room for another well.");
            var well = new Well(this, wellId);
            wells.Add(well);
            // The well is loaded before it is named, so the name is set on its loaded data.
            well.LoadDataFromDB();
            well.Name = wellName;
            Well.Publish<Events.WellCreatedEvent, WellEventArgs>(new WellEventArgs(well));
            return well;
        }

        /// <summary>The loaded well of that number, or null when the database has none.</summary>
        public IWell LoadWell(int databaseWellNumber)
        {
            CheckConnected();
            // Only wells found at connect time or made by NewWell can be loaded, and a failed load
            // also gives null.
            var well = wells.FirstOrDefault(w => w.DatabaseNumber == databaseWellNumber);
            if (well == null || !well.LoadDataFromDB())
                return null;
            return well;
        }

        public bool SaveWells(IEnumerable<IWell> wellsToSave)
        {
            bool saved = true;
            // Each well is saved even after another fails, because &= does not short-circuit. The
            // result is true only when all saves succeed, and an empty sequence gives true.
            foreach (var well in wellsToSave)
            {
                // False asks for no confirmation prompt, and it is reset for every well.
                bool ask = false;
                saved &= well.SaveDataToDB(ref ask);
            }
            return saved;
        }

        public bool CloseWells(IEnumerable<IWell> wellsToClose)
        {
            bool closed = true;
            // As in SaveWells, every well gets its Close call and the result is true only when all
            // of them close.
            foreach (var well in wellsToClose)
                closed &= well.Close();
            return closed;
        }
    }
}
