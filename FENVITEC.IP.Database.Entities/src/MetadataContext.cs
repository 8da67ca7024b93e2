/*
 * Entity Framework context over the eight metadata tables; it can only be built through
 * CreateMetadataContext from MetadataConnectionSettings. DBConsumer uses it to recreate the
 * schema, and QueryService uses it for raw SQL queries.
 */
using System.Data.Common;
using System.Data.Entity;
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.Database.Entities
{
    public class MetadataContext : DbContext
    {
        private readonly MetadataConnectionSettings _metadataConnectionSettings; 
        
        /// <summary>
        /// Passing true makes the context own the connection, so disposing the context also
        /// disposes the connection.
        /// </summary>
        protected MetadataContext(DbConnection connection, MetadataConnectionSettings connectionSettings)
            : base(connection, true)
        {
            _metadataConnectionSettings = connectionSettings;
        }

        /// <summary>
        /// Returns null when the settings produce no connection. The Log delegate ignores every
        /// message, so Entity Framework's generated SQL is discarded, and proxy creation follows
        /// generateProxyEntities.
        /// </summary>
        public static MetadataContext CreateMetadataContext(MetadataConnectionSettings connectionSettings, bool generateProxyEntities)
        {
            DbConnection connection = connectionSettings.CreateConnection();
            if (connection == null)
            {
                return null;
            }

            var context = new MetadataContext(connection, connectionSettings)
            {
                Configuration = { ProxyCreationEnabled = generateProxyEntities, },
                Database = { Log = (s => {;}) }
            };
            
            return context;
        }

        public MetadataConnectionSettings ConnectionSettings => _metadataConnectionSettings;

        public virtual DbSet<IpDatabase> IpDatabases { get; set; }

        public virtual DbSet<Well> Wells { get; set; }

        public virtual DbSet<CurveSet> CurveSets { get; set; }

        public virtual DbSet<Curve> Curves { get; set; }

        public virtual DbSet<ZoneSet> ZoneSets { get; set; }

        public virtual DbSet<Zone> Zones { get; set; }

        public virtual DbSet<Parameter> Parameters { get; set; }

        public virtual DbSet<LogRun> LogRuns { get; set; }
        
    }
}
