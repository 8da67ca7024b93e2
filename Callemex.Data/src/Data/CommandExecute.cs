using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Security.Principal;

namespace Callemex.Data
{
    /// <summary>
    /// A static class containing methods for sending queries, commands, or opening a connection for particular server name.
    /// </summary>
    public static class CommandExecute
    {
        #region User definitions

        /// <summary>
        /// Same login values as in CommandCompose; changing one without the other gives different
        /// credentials in different code paths.
        /// </summary>
        internal const string User = @"SMTKINGDOM";
        internal const string Password = @"<database-password>";

        #endregion

        #region ExecuteNonQuery

        /// <summary>
        /// Open the connection and Command for the server name given and  Execute
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <param name="commandString">Command string</param>
        internal static void ExecuteNonQuery(string connectionString, String commandString)
        {
            // Closed in finally so the connection returns to the pool even when Open or the
            // command throws.
            var connection = new SqlConnection(connectionString);
            try
            {
                connection.Open();
                SqlCommand command = connection.CreateCommand();
                command.CommandText = commandString;
                command.ExecuteNonQuery();
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Open the connection and Query for the server name given and  Execute
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <param name="commandString">Command string</param>
        internal static Collection<String> ExecuteQuery(string connectionString, String commandString)
        {
            var result = new Collection<string>();
            var connection = new SqlConnection(connectionString);
            try
            {
                connection.Open();
                SqlCommand command = connection.CreateCommand();
                command.CommandText = commandString;
                // Only the first column of each row is collected, as a string; a DBNull becomes an
                // empty string.
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    result.Add(reader[0].ToString());
                }
            }
            finally
            {
                connection.Close();
            }
            return result;
        }

        /// <summary>
        /// Try to open the connection
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <returns>True/false if the connection was opened</returns>
        internal static bool TryOpen(String connectionString)
        {
            var result = false;
            // Any failure to open, whatever its cause, is reported as the server not running; the
            // method therefore either returns true or throws.
            using (var connection = new SqlConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    if (connection.State == ConnectionState.Open)
                    {
                        result = true;
                    }
                }
                catch
                {
                       throw new SseException(SseExceptionValue.SqlServerIsNotRunning, Callemex.Properties.Resources.ServerIsNotRunning);
                }
            }
            return result;
        }

        /// <summary>
        /// Get the share name local path using the server name.
        /// </summary>
        /// <param name="serverName">Name of the server</param>
        /// <param name="shareName">Local path name.</param>
        /// <returns></returns>
        internal static String GetLocalPathFromShareName(String serverName, String shareName)
        {
            String connectionString = CommandCompose.ConnectionStringForMaster(serverName);
            var commandString = CommandCompose.ShareName(shareName);
            var path = String.Empty;
            var connection = new SqlConnection(connectionString);
            try
            {
                connection.Open();
                SqlCommand command = connection.CreateCommand();
                command.CommandText = commandString;
                SqlDataReader reader = command.ExecuteReader();
                bool done = false;
                // Stops at the first row whose value starts with Path=; if none does, the last
                // row's value is returned unstripped, or an empty string when no rows come back.
                while (reader.Read() && !done)
                {
                    // Column index 1 holds the registry value returned by xp_regread.
                    path = reader[1].ToString();
                    if (!String.IsNullOrEmpty(path))
                    {
                        const string pathIdentifier = @"Path=";
                        if (path.StartsWith(pathIdentifier, StringComparison.OrdinalIgnoreCase))
                        {
                            path = path.Substring(pathIdentifier.Length);
                            done = true;
                        }
                    }
                }

            }
            finally
            {
                connection.Close();
            }
            return path;
        }

        /// <summary>
        /// Get a list of who else that is using the database
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <param name="commandText">Command string</param>
        /// <returns></returns>
        public static string WhoElseUsingTheDatabase(string connectionString, String commandText)
        {
            var message = string.Empty;

                var machineNames = new List<string>();

                var connection = new SqlConnection(connectionString);
                try
                {
                    using (var command = new SqlCommand(commandText, connection))
                    {
                        connection.Open();
                        var reader = command.ExecuteReader();
                        String previousId = "-1";
                        var headerFound = true;
                        while (reader.Read())
                        {
                            // Columns follow WhoElseLoggedInString: 0 program, 1 host, 2 host
                            // process. The casts assume non-null strings and throw on DBNull.
                            var currentProcessId = (String)reader[2];
                            currentProcessId = currentProcessId.Trim();
                            if (currentProcessId.Length != 0)
                            {
                                var hostName = (String)reader[1];
                                hostName = hostName.Trim();  // Remove white spaces
                                // Each host is listed once, compared case-insensitively, so
                                // several processes on one machine produce one line.
                                if (hostName.Length > 0 && !machineNames.Exists(existingName =>
                                {
                                    return String.Compare(existingName, hostName, StringComparison.OrdinalIgnoreCase) == 0;
                                }))
                                {
                                    machineNames.Add(hostName);
                                    // The header is added only when a first other user is found;
                                    // with none, an empty string is returned.
                                    if (headerFound)
                                    {
                                        headerFound = false;
                                        message = Callemex.Properties.Resources.OtherUserCurrentlyLoggedIn + ":\n";
                                    }

                                    // previousId is updated only for newly listed hosts, so the
                                    // duplicate check in AddOtherProcessUsingDatabase compares
                                    // against the last listed process.
                                    message += AddOtherProcessUsingDatabase((string) reader[0], (string) reader[1], currentProcessId,
                                                                            previousId);
                                    previousId = currentProcessId;
                                }
                            }
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    connection.Close();
                }
            return message;
        }

        /// <summary>
        /// Other Process using the database
        /// </summary>
        /// <param name="program">Program</param>
        /// <param name="host">Host</param>
        /// <param name="currentProcessId">Current process Id</param>
        /// <param name="previousId">Previous process Id</param>
        /// <returns></returns>
        internal static string AddOtherProcessUsingDatabase(String program, String host, string currentProcessId,
                                               string previousId)
        {
            program = program.ToString().Trim();
            host = host.ToString().Trim();
            // Entries with a blank host or program add nothing to the message.
            if (String.IsNullOrEmpty(host) || String.IsNullOrEmpty(program))
            {
                return string.Empty;
            }

            currentProcessId = currentProcessId.ToString().Trim();
            // Relies on rows sorted by hostprocess, so repeats of one process id are adjacent.
            if (currentProcessId == previousId) // We are checking for single dup's since sorted
            {
                return String.Empty;
            }

            // Return string containing a entry that contains all the other processes using a database.
            return String.Format(CultureInfo.InvariantCulture, Callemex.Properties.Resources.WhoElseUsingTheDatabaseLineItem, program, host);
        } 
        #endregion

        #region Project Management validation functions

        /// <summary>
        /// Project Management function to validate that a project database is an ANSI database by ability to query the Project table rows.
        /// </summary>
        /// <param name="serverName">Server name</param>
        /// <param name="databaseName">Database name</param>
        /// <returns></returns>
        internal static bool IsProjectDatabaseValid(string serverName, string databaseName)
        {
            // Valid means the Project table can be queried and has at least one row; an
            // SqlException, such as a missing table or failed login, gives false, while other
            // exceptions are not caught.
            try
            {
                var connectionString = CommandCompose.ConnectionString(serverName, databaseName);
                var commandString = CommandCompose.GetProjectTableRows();
                return ExecuteQuery(connectionString, commandString).Count > 0;
            }
            catch (SqlException)
            {
                return false;
            }
        }
        #endregion
    }
}
