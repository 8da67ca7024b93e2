using System;
using System.Collections.Generic;
using System.Data;
using System.Data.EntityClient;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Linq;

using Callemex.Configuration;
using Callemex.Diagnostics;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.ServiceModel;

using Callemex.Data.Objects;

namespace Callemex.Entities.Data
{
    /// <summary>
    /// Object context for working with entity objects as part of the CommonContext conceptual model.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal  class CommonContext : ObjectContext, ICommonContext, Callemex.Data.Objects.IObjectContext, IDisposable
    {
        #region Constants and Fields
    
        /// <summary>
        /// Name of the connection string in the application configuration file.
        /// </summary>
        public const string ConnectionStringName = "name=CommonContext";
        public const string ContainerName = "CommonContext";

        private ObjectSet<Author> _authors;
        private ObjectSet<TableName> _tableNames;
        private ObjectSet<Permission> _permissions;
        
        /// <summary>
        /// Id counter collection for this context.
        /// </summary>
        private IdCounterCollection _idCounters;

        #endregion

        #region Context Interface

        /// <summary>
        /// Sets the connection string for this context.
        /// </summary>
        /// <remarks>
        /// Not all context implementations will support this.
        /// </remarks>
        public string ConnectionString { get; set; }

        private ProviderType _providerType = ProviderType.Sql;
        private string _tablePrefix = string.Empty;
        private string _simpleConnectionString = string.Empty;

        #region Constructors

        /// <summary>
        /// Initializes a new CommonContext object using the specified connection string.
        /// </summary>
        /// <param name="connectionString">Connection string for the target database</param>
        public CommonContext(string connectionString)
            : base(connectionString, ContainerName)
        {
            this.ConnectionString = connectionString;
            Initialize();
        }

        #endregion

        #region IDisposable Members
        /// <summary>Whether or not this context has been disposed.</summary>
        public bool IsDisposed
        {
            get;
            private set;
        }

        /// <summary>Releases all resources used by the context.</summary>
        /// <filterpriority>2</filterpriority>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed because the base context has already been released by
            // Dispose(true).
            GC.SuppressFinalize(this);
        }

        /// <summary>Overrides the base Dispose(bool) to record that the context has been disposed.</summary>
        /// <param name="disposing">Whether or not the context itself is being disposed. If false, this
        /// is being called from the finalizer.</param>
        protected override void Dispose(bool disposing)
        {
            // The base context is disposed only on an explicit Dispose call; on the finalizer path
            // only the flag is set.
            if (disposing)
            {
                base.Dispose(disposing);
            }
            // IsDisposed is set on both paths, so it reads true after either explicit disposal or
            // finalization.
            IsDisposed = true;
        }
        #endregion

        private void Initialize()
        {
            // #AB-II-251 This change is requested in order to hydrate entities immediately when they are received from the client.
            // #AB-II-254 ObjectReferences are now correctly loaded.
            ContextOptions.ProxyCreationEnabled = false;

            // Every entity loaded through this context passes through HandleObjectMaterialized, so
            // loaded entities start out unchanged.
            ObjectMaterialized += HandleObjectMaterialized;
        }

        /// <summary>
        /// Sets the SdkContext property
        /// </summary>
        public ISdkContext SdkContext { get; protected set; }

        private void HandleObjectMaterialized(object sender, ObjectMaterializedEventArgs e)
        {
            // Entities that do not carry a change tracker are left exactly as materialized.
            IObjectWithChangeTracker entity = e.Entity as IObjectWithChangeTracker;

            if (entity != null)
            {
                // Remember the change tracking state so that it is restored after the entity
                // has been marked as unchanged.
                var tracking = entity.ChangeTracker.ChangeTrackingEnabled;

                // MarkAsUnchanged can change the tracker's enabled flag, so the previous value is
                // captured first and put back in the finally block even if marking throws.
                try
                {
                    // Mark it as unchanged
                    entity.MarkAsUnchanged();
                }
                finally
                {
                    entity.ChangeTracker.ChangeTrackingEnabled = tracking;
                }

                //~AB-II-34 start saving original keys once the entity is ready
                this.StoreReferenceKeyValues(entity);
            }
        }
        #endregion

        #region Entity Set Properties
        #region Context Validation
        protected void ValidateEntries(object sender, EventArgs e)
        {
            CommonContextValidator cv = new CommonContextValidator();
            // Only Added and Modified entries are checked; relationship entries have a null Entity
            // and are filtered out before the cast, so a non-CallemexEntity entity here would
            // throw InvalidCastException.
            var changedEntities = ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Modified)
                                    .Where(item => !item.Entity.IsNull())
                                    .Select(item => (CallemexEntity)item.Entity)
                                    .ToList();

            // Validate the relationship end cardinalities
            cv.ValidateEntries(this, changedEntities);
        }
        #endregion
        /// <summary>
        /// Collection of (Author) entities using paired collection
        /// </summary>
        public IObjectSet<Author> Authors
        {
            // Each object set is created on first access and cached; repeated reads return the
            // same set.
            get { return _authors ?? (_authors = CreateObjectSet<Author>("Authors")); }
        }

        /// <summary>
        /// Collection of (TableName) entities using paired collection
        /// </summary>
        public IObjectSet<TableName> TableNames
        {
            get { return _tableNames ?? (_tableNames = CreateObjectSet<TableName>("TableNames")); }
        }

        /// <summary>
        /// Collection of (Permission) entities using paired collection
        /// </summary>
        public IObjectSet<Permission> Permissions
        {
            get { return _permissions ?? (_permissions = CreateObjectSet<Permission>("Permissions")); }
        }

        #endregion


        /// <summary>
        /// Gets the id counter collection for this context.
        /// </summary>
        internal IdCounterCollection IdCounters
        {
            // The counter collection is created on first use and then reused, so every SetNextID
            // and ReserveRangeOfIds call on this context goes through the same instance.
            get { return _idCounters ?? (_idCounters = new IdCounterCollection(this)); }
        }

        /// <summary>
        /// Gets the provider name that will be used internally to determine connection strings.
        /// </summary>
        public ProviderType ProviderType { get { return _providerType; } internal set { _providerType = value; } }

        /// <summary>
        /// Gets the prefix that will be inserted before every table and table name.
        /// </summary>
        public string TablePrefix { get { return _tablePrefix; } internal set { _tablePrefix = value; } }

        /// <summary>
        /// Sets the ID on the entity parameter to the Next ID value recorded for that entity type
        /// and increments the number
        /// </summary>
        /// <param name="entity">Every entity type has it's own distinct numbering, so you must pass the entity to determine which numbering
        /// series to reference.</param>
        public void SetNextID(CallemexEntity entity) { IdCounters.SetNextID(entity); }

        /// <summary>
        /// Reserves an Id range by adding the number to the current value in the id table.
        /// </summary>
        /// <param name="entity">Entity instance for determining the entity type</param>
        /// <param name="idCount">Number which will be reserved.</param>
        public void ReserveRangeOfIds(CallemexEntity entity, int idCount) { IdCounters.ReserveRangeOfIds(entity, idCount); }

        /// <summary>
        /// Gets a SimpleEntityConnection string which does not contain the Metadata section.
        /// Useful for opening connections without having to pay the cost of the Metadata section.
        /// </summary>
        public string SimpleConnectionString { get { return _simpleConnectionString; } internal set { _simpleConnectionString = value; } }

        /// <summary>
        /// List of entities whose state entries are in the given state.
        /// </summary>
        /// <returns>Enumerable of CALLEMEX Entities</returns>
        public IEnumerable<CallemexEntity> GetObjectStateEntries(EntityState state)
        {
            // Entries whose Entity is null or not a CallemexEntity come back as null elements;
            // callers must allow for nulls.
            return this.ObjectStateManager.GetObjectStateEntries(state).Select(b => b.Entity as CallemexEntity);
        }

        /// <summary>
        /// Returns a copy of this context.  The new instance will be configured with the same connection settings.
        /// Changes to either context will not have any effect on the other.
        /// </summary>
        public virtual ICommonContext Clone()
        {
            // The clone gets a fresh context from the same connection string, so it runs
            // Initialize again and shares no tracked objects, id counters or object sets with this
            // one.
            return new CommonContext(this.ConnectionString)
            {
                ProviderType = ProviderType,
                TablePrefix = TablePrefix,
                SimpleConnectionString = SimpleConnectionString
            };
        }

        /// <summary>
        /// Explicit interface member that forwards to ObjectContext.DeleteObject, so callers
        /// holding only ICommonContext can delete.
        /// </summary>
        void ICommonContext.DeleteObject(object entity) { DeleteObject(entity); }

        #region IObjectContext Members
        /// <summary>
        /// The IObjectContext members below all pass straight through to the base ObjectContext,
        /// exposing it without the concrete type.
        /// </summary>
        ObjectStateManager Callemex.Data.Objects.IObjectContext.ObjectStateManager
        {
            get { return base.ObjectStateManager; }
        }

        ObjectContextOptions Callemex.Data.Objects.IObjectContext.ContextOptions
        {
            get { return base.ContextOptions; }
        }

        EntityKey Callemex.Data.Objects.IObjectContext.CreateEntityKey(string entitySetName, object entity)
        {
            return base.CreateEntityKey(entitySetName, entity);
        }

        MetadataWorkspace Callemex.Data.Objects.IObjectContext.MetadataWorkspace
        {
            get { return base.MetadataWorkspace; }
        }

        string Callemex.Data.Objects.IObjectContext.DefaultContainerName
        {
            get { return base.DefaultContainerName; }
        }


        /// <summary>
        /// Goes straight to the base save; it does not call ValidateEntries itself.
        /// </summary>
        int Callemex.Data.Objects.IObjectContext.SaveChanges()
        {
            return base.SaveChanges();
        }

        #endregion
    }
}
