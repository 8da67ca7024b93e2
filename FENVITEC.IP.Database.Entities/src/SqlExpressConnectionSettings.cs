/*
 * Connection settings for a SQL Server Express .mdf file at Location. The file is attached to the
 * local SQLEXPRESS instance as a user instance with Windows authentication, and the catalog is
 * named after the file. The location counts as existing only when its matching log file is there
 * too.
 */
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization;

namespace FENVITEC.IP.Database.Entities
{
    [DataContract]
    public class SqlExpressConnectionSettings : MetadataConnectionSettings
    {
        public override MetadataConnectionType GetConnectionType()
        {
            return MetadataConnectionType.MicrosoftSqlExpress;
        }

        public override DbConnection CreateConnection()
        {
            return new SqlConnection(ConnectionString);
        }

        public override string CreateConnectionString()
        {
            string dbName = GetDbNameFromLocation(Location);
            return $"Data Source=.\\SQLEXPRESS; Integrated Security=SSPI; AttachDbFilename={Location}; User Instance=True; Initial Catalog={dbName};";
        }

        /// <summary>
        /// Strips the extension from the file name: "C:\data\ip.mdf" has Name "ip.mdf" and
        /// Extension ".mdf", giving "ip".
        /// </summary>
        private string GetDbNameFromLocation(string path)
        {
            FileInfo info = new FileInfo(path);
            return info.Name.Substring(0, info.Name.Length - (info.Extension.Length));
        }

        public override bool DoesLocationExist()
        {
            //Check MdfFile
            if (!base.DoesLocationExist()) { return false; }

            FileInfo info = new FileInfo(Location);
            // The log path is the full path without its extension plus "_log.ldf", so
            // "C:\data\ip.mdf" becomes "C:\data\ip_log.ldf".
            string log = info.FullName.Substring(0, info.FullName.Length - (info.Extension.Length));
            log += "_log.ldf";
            if (File.Exists(log)) { return true; }
            return false;
        }
    }
}
