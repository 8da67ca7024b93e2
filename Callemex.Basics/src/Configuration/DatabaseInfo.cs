namespace Callemex.Configuration
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// This class defines the database information object that contains the connection info required by the Kingdom data service application and the background service application.
    /// </summary>
    [Serializable]
    public class DatabaseInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseInfo"/> class.
        /// </summary>
        public DatabaseInfo()
        {
            // Users starts as an empty collection, so callers can add entries without a null
            // check. The setter can still replace it with null or with a shared instance.
            Users = new Collection<DatabaseUser>();
        }

        /// <summary>
        /// Gets or sets provider type.
        /// </summary>
        public ProviderType Provider { get; set; }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        public string DataSource { get; set; }

        /// <summary>
        /// Gets or sets schema name.
        /// </summary>
        public string SchemaName { get; set; }

        /// <summary>
        /// Gets or sets the initial catalog.
        /// </summary>
        public string InitialCatalog { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether connection is direct.
        /// </summary>
        public bool IsDirect { get; set; }

        /// <summary>
        /// Gets or sets port number.
        /// </summary>
        public int PortNumber { get; set; }

        /// <summary>
        /// Gets or sets a list of users.
        /// </summary>
        public Collection<DatabaseUser> Users { get; set; }
    }
}
