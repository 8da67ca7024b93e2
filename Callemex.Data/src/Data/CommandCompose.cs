using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Data.SqlClient;

namespace Callemex.Data
{
    /// <summary>
    /// Static class containing  methods used to assemble database connection strings, command strings,
    /// and query strings.
    /// </summary>
    public static class CommandCompose
    {
        #region Constants

        /// <summary>
        /// Database User Name
        /// </summary>
        internal const String user = @"SMTKINGDOM";

        /// <summary>
        /// Database user password.
        /// </summary>
        internal const String password = @"<database-password>";

        /// <summary>
        /// Table name of the Master Database
        /// </summary>
        internal const String Master = "master";

        /// <summary>
        /// Switch command to use Master database
        /// </summary>
        internal const String useMaster = "USE [" + Master + "];";

        /// <summary>
        /// File extension of internal database file
        /// </summary>
        internal const String mdfFileExt = ".mdf";

        /// <summary>
        /// Part of the file name with external database log file
        /// </summary>
        internal const String logFileSuffix = "_log";

        /// <summary>
        /// File extension of internal database log file
        /// </summary>
        internal const String logFileExt = ".ldf";

        /// <summary>
        /// Name of the internal database sub directory
        /// </summary>
        internal const String DatabaseSubdirectory = "ProjectDatabase";

        /// <summary>
        /// Instance Name
        /// </summary>
        internal const string CallemexInstance = @"SMTKINGDOM";

        /// <summary>
        /// Enable network drive to eat the SQL Server data and log file
        /// </summary>
        private const string EnableNetworkDriveForSqlServerDatabase = "DBCC TRACEON(1802);DBCC TRACEON(1807);";

        #endregion

        #region ConnectionString
        /// <summary>
        /// Connection String for Default user for the specified Server and Database.
        /// </summary>
        /// <param name="serverName">Instance Name</param>
        /// <param name="databaseName">Database Name</param>
        /// <returns></returns>
        public static String ConnectionString(String serverName, String databaseName)
        {
            // Uses the fixed user and password constants of this class.
            return ConnectionString(serverName, databaseName, user, password);
        }

        /// <summary>
        /// Connection String for a specified user for the specified Server and Database.
        /// </summary>
        /// <param name="serverName">Instance name</param>
        /// <param name="databaseName">Database Name</param>
        /// <param name="userName">User Name</param>
        /// <param name="password">User password</param>
        /// <returns></returns>
        public static String ConnectionString(String serverName, String databaseName, String userName, String password)
        {
            // MultipleActiveResultSets lets one connection keep more than one open reader.
            return (new SqlConnectionStringBuilder
            {
                DataSource = serverName,
                InitialCatalog = databaseName,
                UserID = userName,
                Password = password,
                MultipleActiveResultSets = true,

            }).ConnectionString;
        }
        
        #endregion

        #region AttachString

        /// <summary>
        /// Attach project database string based upon the folder path
        /// </summary>
        /// <param name="projectPath">Project path</param>
        /// <param name="databaseName">Database name</param>
        /// <returns></returns>
        public static String AttachString(string projectPath, string projectName, String databaseName)
        {
            // Files are expected as <projectPath>\ProjectDatabase\<projectName>.mdf and
            // <projectName>_log.ldf; for projectPath C:\P and name Alpha this gives
            // C:\P\ProjectDatabase\Alpha.mdf and C:\P\ProjectDatabase\Alpha_log.ldf.
            var databaseFileName = DataFileName(projectPath, projectName);
            var databaseLogFileName = LogFileName(projectPath, projectName);
            // Note: need "DBCC TRACEON(1807);" in case the db file does not have write permission for everyone
            const String enableAttachingAfterUnplugPower = useMaster + EnableNetworkDriveForSqlServerDatabase + "CREATE DATABASE {0} ON " + "(FILENAME = '{1}'), " + // Primary File
                                                              "(FILENAME = '{2}') " + // Log File
                                                              "FOR ATTACH;";

            // File paths are escaped as quoted literals and the name as a bracketed identifier, so
            // quotes in a path or ] in a name do not end the SQL token early.
            return String.Format(CultureInfo.InvariantCulture, enableAttachingAfterUnplugPower, BracketDatabaseName(databaseName), EscapeLiteral(databaseFileName), EscapeLiteral(databaseLogFileName));
        }

        /// <summary>
        /// AttachString for New Attach database method that calls two different file names
        /// </summary>
        /// <param name="databaseName">Instance Name</param>
        /// <param name="databaseFileName">Database File Name</param>
        /// <param name="databaseLogFileName">Log File Name</param>
        /// <returns></returns>
        internal static string AttachString2(string databaseName, string databaseFileName, string databaseLogFileName)
        {
            // Same statement as AttachString but with caller-supplied file paths, so the files
            // need not follow the ProjectDatabase naming.
            const String enableAttachingAfterUnplugPower = useMaster + EnableNetworkDriveForSqlServerDatabase + "CREATE DATABASE {0} ON " + "(FILENAME = '{1}'), " + // Primary File
                                                              "(FILENAME = '{2}') " + // Log File
                                                              "FOR ATTACH;";

            return String.Format(CultureInfo.InvariantCulture, enableAttachingAfterUnplugPower, BracketDatabaseName(databaseName), EscapeLiteral(databaseFileName), EscapeLiteral(databaseLogFileName));
        }


        /// <summary>
        /// Puts brackets around the string for use in command definition
        /// </summary>
        /// <param name="databasename">Database name</param>
        /// <returns></returns>
        internal static String BracketDatabaseName(String databasename)
        {
            // A name that already starts with [ is returned unchanged and unescaped, so such a
            // caller must supply a complete, correctly escaped identifier.
            if (databasename.StartsWith("[", StringComparison.OrdinalIgnoreCase))
            {
                return databasename;
            }
            return "[" + EscapeIdentifier(databasename) + "]";
        }

        /// <summary>
        /// Doubles single quotes so that the value can be placed inside a quoted SQL literal.
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns></returns>
        internal static String EscapeLiteral(String value)
        {
            // Only for text inside single quotes; e.g. O'Brien becomes O''Brien. Null stays null,
            // which String.Format renders as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles closing brackets so that the value can be placed inside a bracketed SQL identifier.
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns></returns>
        internal static String EscapeIdentifier(String value)
        {
            // Only for text inside square brackets; e.g. a]b becomes a]]b.
            return value == null ? null : value.Replace("]", "]]");
        }

        #endregion

        #region Helpers for Database, Connection String, Share Name and more

        /// <summary>
        /// Returns the Database Data File Name
        /// </summary>
        /// <param name="projectPath">Project path</param>
        /// <param name="projectName">Project name</param>
        /// <returns></returns>
        public static String DataFileName(string projectPath, string projectName)
        {
            return Path.Combine(DatabaseDirectory(projectPath), (projectName + mdfFileExt));
        }

        /// <summary>
        /// Returns the Database Log File Name
        /// </summary>
        /// <param name="projectPath">Project path</param>
        /// <param name="projectName">Project name</param>
        /// <returns></returns>
        public static String LogFileName(string projectPath, string projectName)
        {
            return Path.Combine(DatabaseDirectory(projectPath), (projectName + logFileSuffix + logFileExt));
        }

        /// <summary>
        /// Database Directory path
        /// </summary>
        /// <param name="projectPath">Project path</param>
        /// <returns></returns>
        public static String DatabaseDirectory(string projectPath)
        {
            return Path.Combine(projectPath, DatabaseSubdirectory);
        }

        /// <summary>
        /// Connection string for the Master database
        /// </summary>
        /// <param name="serverName">Instance name</param>
        /// <param name="userName">User Name</param>
        /// <param name="password">User password</param>
        /// <returns></returns>
        public static String ConnectionStringForMaster(String serverName, String userName, String password)
        {
            return ConnectionString(serverName, Master, userName, password);
        }

        /// <summary>
        /// Connection string for Default user for the Master database
        /// </summary>
        /// <param name="serverName">Instance name</param>
        /// <returns></returns>
        internal static String ConnectionStringForMaster(String serverName)
        {
            // Asynchronous Processing is appended to the built string, so it applies only to
            // master connections made through this overload.
            return ConnectionString(serverName, Master) + "; Asynchronous Processing=true";
        }


        /// <summary>
        /// Query a database by their MDF file name will return the logical name of the database
        /// </summary>
        /// <param name="projectPath">Project path</param>
        /// <param name="projectName">Project name</param>
        /// <returns></returns>
        internal static String FindDatabaseNameByMdfFile(string projectPath, string projectName)
        {
            // type = 0 restricts the match to data files, so the log file row cannot return a
            // name; the physical path must match exactly as stored by the server.
            const String command = "SELECT name FROM sys.databases " +
                                    "where database_id in (SELECT database_id from sys.master_files " +
                                    "WHERE type = 0 and physical_name = '{0}')";

            return String.Format(CultureInfo.InvariantCulture, command, EscapeLiteral(DataFileName(projectPath, projectName)));
        }

        /// <summary>
        /// Query a database by their MDF file name will return the logical name of the database
        /// </summary>
        /// <param name="databaseFilePath">MDF file path</param>
        /// <returns></returns>
        internal static String FindDatabaseNameByMdfFile(string databaseFilePath)
        {
            const String command = "SELECT name FROM sys.databases " +
                                    "where database_id in (SELECT database_id from sys.master_files " +
                                    "WHERE type = 0 and physical_name = '{0}')";

            return String.Format(CultureInfo.InvariantCulture, command, EscapeLiteral(databaseFilePath));
        }

        /// <summary>
        /// Detach callemex database command string.
        /// </summary>
        /// <param name="databaseName">Instance Name</param>
        /// <returns></returns>
        internal static String DetachString(String databaseName)
        {
            // sp_detach_db fails while other sessions use the database; DetachByForceString is the
            // variant that removes them first.
            const String enableDetachAfterUnplugPower = useMaster + EnableNetworkDriveForSqlServerDatabase + "EXEC sp_detach_db @dbname = N'{0}';";
            return String.Format(CultureInfo.InvariantCulture, enableDetachAfterUnplugPower, EscapeLiteral(databaseName));
        }

        /// <summary>
        /// Detach callemex database command string.
        /// </summary>
        /// <param name="databaseName">Instance Name</param>
        /// <returns></returns>
        internal static String DetachByForceString(String databaseName)
        {
            // The name appears twice with different escaping: as an identifier inside [] for ALTER
            // and as an N'' literal for sp_detach_db.
            const String command = useMaster + EnableNetworkDriveForSqlServerDatabase + "ALTER DATABASE [{0}] SET  SINGLE_USER WITH ROLLBACK IMMEDIATE; EXEC sp_detach_db @dbname = N'{1}';";
            return String.Format(CultureInfo.InvariantCulture, command, EscapeIdentifier(databaseName), EscapeLiteral(databaseName));
        }

        /// <summary>
        /// ShareName Command string.
        /// </summary>
        /// <param name="shareName">Name used to create the share.</param>
        /// <returns>Command for querying for a the local path of a share.</returns>
        internal static String ShareName(string shareName)
        {
            // Reads the share definition from the registry under ControlSet001;
            // GetLocalPathFromShareName reads the second column and strips the Path= prefix.
            const String command = @"EXEC master..xp_regread 'HKEY_LOCAL_MACHINE', 'SYSTEM\ControlSet001\services\LanmanServer\Shares', '{0}'";
            return String.Format(CultureInfo.InvariantCulture, command, EscapeLiteral(shareName));
        }

        /// <summary>
        /// Query the database, is the CALLEMEX database read only?
        /// </summary>
        /// <param name="dbname">Instance Name</param>
        /// <returns></returns>
        internal static String IsDatabaseReadOnlyString(String dbname)
        {
            return "SELECT is_read_only FROM sys.databases WHERE NAME = '" + EscapeLiteral(dbname) + "'";
        }


        /// <summary>
        /// Query the database, is the database attached?
        /// </summary>
        /// <param name="databaseName">Instance Name</param>
        /// <returns></returns>
        internal static String IsDatabaseAttachedString(String databaseName)
        {
            return "SELECT NAME FROM sys.databases WHERE NAME = '" + EscapeLiteral(databaseName) + "'";
        }


        /// <summary>
        /// Query for who else is using the CALLEMEX database.
        /// </summary>
        /// <param name="databaseName">Instance Name</param>
        /// <returns></returns>
        internal static String WhoElseLoggedInString(String databaseName)
        {
            const String command = "SELECT program_name, hostname, hostprocess FROM MASTER..SysProcesses " +
                                    "WHERE DBId = DB_ID('{0}') AND " +
                                    "NOT(hostprocess = {1} AND " +
                                    "hostname = '{2}') " +
                                    "ORDER BY hostprocess";
            return String.Format(CultureInfo.InvariantCulture,
                                 command,
                                 EscapeLiteral(databaseName),
                                 Process.GetCurrentProcess().Id,
                                 Environment.MachineName);
        }

        internal static String GetProjectTableRows()
        {
            const String command = "SELECT Name FROM T_Project";
            return String.Format(CultureInfo.InvariantCulture, command);
        }


        /// <summary>
        /// Replace certain characters from the Project name so that it is accepted by SQL Server
        /// </summary>
        /// <param name="projectName">Project name</param>
        /// <returns></returns>
        internal static string ReplaceUnhandledCharacters(string projectName)
        {
            // Null or empty names return an empty string, so the leading-digit check below never
            // indexes an empty string.
            if (String.IsNullOrEmpty(projectName))
            {
                return String.Empty;
            }

            string[] unhandledCharacters = new[]
                                               {
                                                   ".", " ", "-", "(", ")", "~", "!", "%", "^", "&", "+", "@", "#",
                                                   "$", "{", "}"
                                               };
            var correctedProjectName = projectName;
            // A leading digit gets a D prefix; e.g. 2024 Plan (v1) becomes D2024_Plan__v1_.
            if (Char.IsDigit(correctedProjectName[0]))
            {
                correctedProjectName = "D" + correctedProjectName;
            }

            // Each listed character becomes an underscore; other characters, including quotes and
            // brackets, pass through unchanged.
            foreach (var character in unhandledCharacters)
            {
                correctedProjectName = correctedProjectName.Replace(character, "_");
            }
            return correctedProjectName;
        }

        /// <summary>
        /// Command string for changing an attached project database file to read only
        /// </summary>
        /// <param name="dbname">Database name</param>
        /// <returns></returns>
        internal static String ChangeDbToReadOnlyString(String dbname)
        {
            // The name is concatenated without brackets or escaping, so it must already be a valid
            // identifier.
            return @"EXEC sp_dboption " + dbname + @", ""read only"", ""TRUE""";
        }

        /// <summary>
        /// Command string for getting the prepend from the project database using the project guid
        /// </summary>
        /// <param name="guid">Project guid</param>
        /// <returns></returns>
        internal static string GetProjectPrepend(string guid)
        {
            const String command = "SELECT prepend FROM T_Project " +
                                    "WHERE ProjectGUID = '{0}'";

            return String.Format(CultureInfo.InvariantCulture, command, EscapeLiteral(guid));
        }

        /// <summary>
        /// Command string for finding a MDF physical file name using the database name
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <returns></returns>
        internal static string FindMdfFileByDatabaseName(string databaseName)
        {
            const String command = "SELECT physical_name FROM master.sys.master_files " +
                                    "WHERE database_id = DB_ID('{0}') and FILE_ID = 1";

            return String.Format(CultureInfo.InvariantCulture, command, EscapeLiteral(databaseName));
        }

        /// <summary>
        /// Beginning with a new instance installation, the internal database must be updated when the project is opened.
        /// The renaming of the database and its files are needed if the database is not currently attached.
        /// ALTER DATABASE can only be performed when the database is attached.
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <param name="oldName">Old name</param>
        /// <param name="newName">New name</param>
        /// <returns>command string</returns>
        internal static string RenameDatabaseLogicalNameString(string databaseName, string oldName, string newName)
        {
            // Switching to single user with rollback disconnects others so the file can be
            // modified, then the last step restores multi-user access.
            const String command = @"ALTER DATABASE {0} SET SINGLE_USER WITH ROLLBACK IMMEDIATE; " +
                                    @"ALTER DATABASE {1} MODIFY FILE (NAME = '{2}', NEWNAME = '{3}'); " +
                                    @"ALTER DATABASE {4} SET MULTI_USER WITH NO_WAIT;";

            var bracketedDatabaseName = BracketDatabaseName(databaseName);
            // The bracketed name fills three slots, and the logical names are escaped as literals
            // for the quoted NAME and NEWNAME values.
            return String.Format(CultureInfo.InvariantCulture, command, bracketedDatabaseName, bracketedDatabaseName, EscapeLiteral(oldName), EscapeLiteral(newName), bracketedDatabaseName);
        }

        /// <summary>
        /// Beginning with a new instance installation, the internal database must be updated when the project is opened.
        /// The renaming of the database and its files are needed if the database is not currently attached.
        /// ALTER DATABASE can only be performed when the database is attached.
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <param name="oldFileName">Old File name</param>
        /// <param name="newFileName">New File name</param>
        /// <returns>command string</returns>
        internal static string RenameDatabaseFileNameString(string databaseName, string oldFileName, string newFileName)
        {
            const String command = @"ALTER DATABASE {0} SET SINGLE_USER WITH ROLLBACK IMMEDIATE; " +
                                    @"ALTER DATABASE {1} MODIFY FILE (NAME = '{2}', FILENAME = N'{3}'); " +
                                    @"ALTER DATABASE {4} SET MULTI_USER WITH NO_WAIT;";

            var bracketedDatabaseName = BracketDatabaseName(databaseName);
            // The new physical path applies only after the database is next brought online; it is
            // not moved by this statement.
            return String.Format(CultureInfo.InvariantCulture, command, bracketedDatabaseName, bracketedDatabaseName, EscapeLiteral(oldFileName), EscapeLiteral(newFileName), bracketedDatabaseName);
        }

        /// <summary>
        /// Command string for offline
        /// </summary>
        /// <param name="databaseName">Instance Name</param>
        /// <returns></returns>
        internal static String DatabaseOfflineString(String databaseName)
        {
            const String enableDetachAfterUnplugPower = @"ALTER DATABASE {0} SET OFFLINE;";
            return String.Format(CultureInfo.InvariantCulture, enableDetachAfterUnplugPower, BracketDatabaseName(databaseName));
        }

        /// <summary>
        /// Command string for online
        /// </summary>
        /// <param name="databaseName">Instance Name</param>
        /// <returns></returns>
        internal static String DatabaseOnlineString(String databaseName)
        {
            const String enableDetachAfterUnplugPower = @"ALTER DATABASE {0} SET ONLINE;";
            return String.Format(CultureInfo.InvariantCulture, enableDetachAfterUnplugPower, BracketDatabaseName(databaseName));
        }

        /// <summary>
        /// Command string for deleting the backup history of a database and dropping the database.
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <returns></returns>
        internal static string DeleteDatabaseString(string databaseName)
        {
           // Backup history is removed before DROP; the two statements use literal and identifier
           // escaping of the same name.
           const String command = @"EXEC msdb.dbo.sp_delete_database_backuphistory @database_name = N'{0}';" +
                                   "USE [master];DROP DATABASE [{1}]";

            return String.Format(CultureInfo.InvariantCulture, command, EscapeLiteral(databaseName), EscapeIdentifier(databaseName));
        }
        #endregion

        #region Macro templates support

        internal static string DatabaseNameString(string userName)
        {
            // Returns the default database of the given login from sys.server_principals, or no
            // rows if the login does not exist.
            const String command = @"select default_database_name from sys.server_principals where name = '{0}';";
            return String.Format(CultureInfo.InvariantCulture, command, EscapeLiteral(userName));
        }
        #endregion
    }
}
