/*
 * Builds and inspects file-based well databases for the upgrader tests through the product's API
 * and ProjectManager. Make creates a database, saves one well per requested version, then
 * overwrites each well's DatabaseVersion object. MakeReadOnly and Version reopen the folder
 * through WithDatabase, which keeps the database connected only while its action runs. SetObject
 * and Version act through ProjectManager.Instance, so they are only called while one of these
 * databases is connected.
 */
using System;
using System.IO;
using BinObject;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.Project;

namespace FENVITEC.IP.DatabaseUpgrader.Tests
{
    /// <summary>
    /// Well databases made by the file-based database, with wells stamped with the versions and
    /// security records that the tests need.
    /// </summary>
    static class Databases
    {
        /// <summary>
        /// The stamp that a well carries after a successful upgrade, in the tests' assertions.
        /// </summary>
        public const int Current = 500000;

        /// <summary>One well for each version, numbered from 1 and named W-1, W-2 and so on.</summary>
        public static string Make(string folder, params int[] versions)
        {
            var api = new FenleVexAPI();
            var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(folder);
            string error;
            if (!connection.CreateDatabase(out error))
                throw new IOException(error);
            IDatabase database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            database.Connect();
            try
            {
                for (int i = 0; i < versions.Length; i++)
                {
                    IWell well = database.NewWell("W-" + (i + 1));
                    database.SaveWells(new[] { well });
                    // Overwrites the stamp the save just wrote. BitConverter gives four bytes in
                    // machine byte order, and Version reads them back the same way.
                    SetObject(well.DatabaseNumber, "DatabaseVersion", BitConverter.GetBytes(versions[i]));
                }
            }
            finally
            {
                // Closed in finally, so the database is closed even when a save throws.
                database.Close(false);
            }
            return folder;
        }

        /// <summary>Gives the well a security record owned by someone else that lets every user only read.</summary>
        public static void MakeReadOnly(string folder, int wellNumber)
        {
            var buffer = new TbinObj();
            new TWellSecurity("someone-else", AppConstants.Well.WellAccessLevel.Read).WriteToDataFile(buffer);
            WithDatabase(folder, () => SetObject(wellNumber, "WellSecurity", buffer.GetObj()));
        }

        public static int Version(string folder, int wellNumber)
        {
            int version = 0;
            WithDatabase(folder, () =>
            {
                IDatabaseSession session;
                ProjectManager.Instance.BeginTransaction(wellNumber, out session, TimeoutBehaviour.None);
                // Reads the stamp's first four bytes as an int, the reverse of the write in Make.
                version = BitConverter.ToInt32(ProjectManager.Instance.GetMiscObject(session, "DatabaseVersion"), 0);
                session.EndTransaction();
            });
            return version;
        }

        private static void WithDatabase(string folder, Action action)
        {
            IDatabase database = new FenleVexAPI().GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(folder);
            database.Connect();
            try
            {
                action();
            }
            finally
            {
                database.Close(false);
            }
        }

        private static void SetObject(int wellNumber, string name, byte[] value)
        {
            IDatabaseSession session;
            ProjectManager.Instance.BeginTransaction(wellNumber, out session, TimeoutBehaviour.None);
            ProjectManager.Instance.Database.SetMiscObject(session, name, value.Length, value);
            session.EndTransaction();
        }
    }
}
