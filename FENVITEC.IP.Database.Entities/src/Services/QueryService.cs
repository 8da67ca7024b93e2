/*
 * Answers raw SQL metadata queries against the database described by ConnectionSettings, and
 * compacts a SQL Server Compact database using the settings' connection string together with a
 * form of it without the password. One context is created lazily and reused by every later call.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.Database.Entities.Services
{
    public class QueryService : IQueryService
    {
        public const string TestMessage = "The service is alive.";

        private MetadataContext _context;

        public MetadataConnectionSettings ConnectionSettings { get; set; }

        /// <summary>
        /// The context is created once, on the first read after ConnectionSettings is set; changing
        /// ConnectionSettings later does not replace it.
        /// </summary>
        private MetadataContext Context
        {
            get
            {
                if (_context == null && ConnectionSettings != null)
                {
                    _context = MetadataContext.CreateMetadataContext(ConnectionSettings, false);
                }
                return _context;
            }
        }

        /// <summary>
        /// Returns null rather than a result when no context can be made. Each row of sql is read
        /// as a T. If an error occurs, rows read before it stay in the collection and the error
        /// goes into Exception instead of being thrown.
        /// </summary>
        public MetaDataQueryResult QueryMetaData<T>(string sql)
        {
            MetaDataQueryResult result = new MetaDataQueryResult();
            try
            {
                if (Context == null)
                {
                    return null;
                }
                var query = Context.Database.SqlQuery<T>(sql);
                var e = query.GetEnumerator();
                while (e.MoveNext())
                {
                    result.EntityCollection.Add(e.Current);
                }

                
            }
            catch (Exception ex)
            {
                result.Exception = ex;                
            }
            return result;
        }

        /// <summary>
        /// Rencrypts an existing database with a password.
        /// </summary>
        /// <returns>True if everything worked, False if there was a problem</returns>
        public bool ApplyPasswordToExistingDatabase()
        {
            // filename holds the settings' full connection string, and cs holds the same
            // connection without the password, which is used to open the source.
            string filename = Context.ConnectionSettings.ConnectionString;
            string cs = Context.ConnectionSettings.CreateConnectionStringNoPassword();

            SqlCeConnection connection = null;
            try
            {
                SqlCeEngine engine = new SqlCeEngine(cs);

                // SqlCeEngine.Compact takes the destination connection string, so the compacted
                // copy is written with the settings' connection string.
                engine.Compact(filename);

                // Opening a connection with that string checks that the result can be read; a
                // failure here or in the engine returns false.
                connection = new SqlCeConnection(filename);
                connection.Open();
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the fixed TestMessage so a client can check that the service responds.
        /// </summary>
        public string GetTestMessage()
        {
            return TestMessage;
        }
    }
}
