/*
 * Connection settings for a SQL Server Compact database file at Location. The password connection
 * string uses a password from GetDatabasePassword, which calls Protect by reflection on the loaded
 * DataProtector. IsDatabaseEncrypted probes the file by opening it first with the password and
 * then without one.
 */
using FENVITEC.IP.Database.Entities;
using System;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

namespace FENVITEC.IP.Database.Entities
{
    [DataContract]
    public class SqlCeConnectionSettings : MetadataConnectionSettings
    {

        public override MetadataConnectionType GetConnectionType()
        {
            return MetadataConnectionType.MicrosoftSqlCompactEdition;
        }

        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection(ConnectionString);
        }

        public override string CreateConnectionString()
        {
            string password = GetDatabasePassword();
            return $"Data Source = {Location};Max Database Size=4091;Password={password}";
        }

        public override string CreateConnectionStringNoPassword()
        {
            return $"Data Source = {Location};Max Database Size=4091";
        }

        /// <summary>
        /// Returns true when the password connection opens and false when only the passwordless one
        /// does. If neither opens, the first failure is rethrown, since a failure without a
        /// password too points to something other than encryption.
        /// </summary>
        public override bool IsDatabaseEncrypted()
        {
            // A missing file would make both opens fail, so it is rejected before any probing.
            if (!File.Exists(Location))
            {
                throw new InvalidOperationException("The Location property is invalid");
            }

            SqlCeConnection passwordConnection = null;

            try
            {
                passwordConnection =
                    new SqlCeConnection(ConnectionString);
                passwordConnection.Open();
            }
            catch (Exception e)
            {
               
                //POSSIBLE PROBLEM - CE DB drivers are not installed on computer. 
                //in these cases we want to throw the original client.Open() exception.

                string connectionString = CreateConnectionStringNoPassword();

                passwordConnection = new SqlCeConnection(connectionString);

                // If this second attempt also fails, rethrowing e keeps the original
                // password-connection error rather than the passwordless one.
                try
                {
                    passwordConnection.Open();
                }
                catch (Exception) { throw e; }

                //we have to close it so a second exception will not occur after getting a message.
                if (passwordConnection.State == System.Data.ConnectionState.Open)
                {
                    passwordConnection.Close();
                }
                return false;
            }

            if (passwordConnection.State == System.Data.ConnectionState.Open)
            {
                passwordConnection.Close();
            }

            return true;
        }

        /// <summary>
        /// Throws if Protect returns false or reports errors. The Base64 result is capped at 40
        /// characters.
        /// </summary>
        private string GetDatabasePassword()
        {
            this.LoadDataProtector();
            //need to get a db password for each user instance.
            byte[] b = Encoding.UTF8.GetBytes("YOUR_DATABASE_PASSWORD_SEED");
            String errors = String.Empty;

            // Protect is invoked through reflection on DataProtectorType, so it is bound only at
            // run time and the cast to bool assumes it returns one.
            bool result = (bool)DataProtectorType.InvokeMember("Protect", BindingFlags.InvokeMethod, null, this.DataProtector, new object[2] { b, errors });

            if (!result)
            {
                throw new Exception("Error getting password for IP Query database");
            }

            if (!String.IsNullOrWhiteSpace(errors))
            {
                throw new Exception("Error getting password for IP Query database: " + errors);
            }

            // Whatever bytes b holds after the Protect call are Base64-encoded here.
            var s = Convert.ToBase64String(b);

            //hopefully will never happen but if the key becomes greater than 40 it breaks
            if(s.Length > 40)
            {
                s = s.Substring(0, 40);
            }

            return s;
        }
    }

}
