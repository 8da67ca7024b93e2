using System;
using System.Data.Common;
using System.IO;
using System.Runtime.Serialization;

using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.Database.Entities
{
    /// <summary>
    /// ConnectionSettings is a base class to represent a connection to a
    /// data store.  Derived classes will represent specific types of
    /// database connections, such as SQL Server or SQL CE.
    /// </summary>
    [DataContract]
    [KnownType(typeof(SqlExpressConnectionSettings))]
    [KnownType(typeof(SqlCeConnectionSettings))]
    public class MetadataConnectionSettings : ProtectedConnectionSettings
    {
        #region Member Variables

        private string _location;
        private string _connectionString;

        #endregion

        #region Public Properties

        /// <summary>
        /// Setting the location rebuilds the cached connection string at once, replacing any value
        /// set through ConnectionString.
        /// </summary>
        [DataMember]
        public string Location
        {
            get { return _location; }
            set { 
                _location = value;
                _connectionString = CreateConnectionString();
            }
        }

        public string ConnectionString
        {
            get 
            {
                // A blank cached string is rebuilt on each read, so an empty value set here never
                // sticks.
                if (string.IsNullOrWhiteSpace(_connectionString))
                    _connectionString = CreateConnectionString();

                return _connectionString; 
            }
            set { _connectionString = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Only derived classes can be created, and the virtual members below throw unless they are
        /// overridden.
        /// </summary>
        protected MetadataConnectionSettings() { }

        #endregion

        /// <summary>
        ///     Returns a MetadataConnectionType that represents the IP metadata database
        /// </summary>
        public virtual MetadataConnectionType GetConnectionType()
        {
            throw new NotImplementedException();
        }

        public virtual DbConnection CreateConnection()
        {
            throw new NotImplementedException();            
        }

        public virtual string CreateConnectionString()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns null unless overridden.
        /// </summary>
        public virtual string CreateConnectionStringNoPassword()
        {
            return null;
        }

        /// <summary>
        ///     Returns true if the database file or server exists.
        /// </summary>
        public virtual bool DoesLocationExist()
        {
            // Only a file path counts; a location naming a server returns false unless a derived
            // class overrides this.
            if (string.IsNullOrWhiteSpace(Location))
                return false;

            if (File.Exists(Location))
                return true;

            return false;
        }

        public virtual bool IsDatabaseEncrypted()
        {
            throw new NotImplementedException();
        }
    }
}
