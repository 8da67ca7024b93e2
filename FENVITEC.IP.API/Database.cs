using System;
using System.Collections.Generic;

namespace FENVITEC.IP.API
{
    /// <summary>
    /// Where a database lives and how to reach it. For a file-based database the connection is
    /// the folder that holds the well files.
    /// </summary>
    public partial interface IDatabaseConnection
    {
        string ConnectionString { get; set; }

        string DatabasePath { get; }

        /// <summary>False, with the reason, when the database cannot be opened.</summary>
        bool IsConnectionValid(out string errorMessage);

        /// <summary>Makes a new, empty database at the connection's place.</summary>
        bool CreateDatabase(out string errorMessage);
    }

    public partial interface IDatabaseConnectionFactory
    {
        IDatabaseConnection CreateFileBasedDatabaseConnection(string databasePath);
    }

    public interface IDatabaseFactory
    {
        IDatabase CreateDatabase(string databasePath);

        IDatabase CreateDatabase(IDatabaseConnection connection);

        /// <summary>The database connected last, while it is open; null when none is.</summary>
        IDatabase GetConnectedDatabase();
    }

    /// <summary>
    /// An opened database and the wells of it that this session holds.
    /// </summary>
    public partial interface IDatabase
    {
        string ConnectionString { get; }

        bool Connect();

        /// <summary>Closes every well and the database; prompt asks the user about unsaved wells.</summary>
        bool Close(bool prompt);

        /// <summary>One well object for each well in the database, loaded or not.</summary>
        IEnumerable<IWell> Wells { get; }

        IWell NewWell(string wellName);

        IWell LoadWell(int databaseWellNumber);

        bool SaveWells(IEnumerable<IWell> wells);

        bool CloseWells(IEnumerable<IWell> wells);
    }
}
