namespace Callemex.Data.Objects {
    using System;

    using System.Data;

    using System.Data.Metadata.Edm;

    using System.Data.Objects;

    using System.Collections.ObjectModel;

    using System.Diagnostics;

    using Callemex.Entities;

    using Callemex.Properties;

    /// <summary>
    /// Do not instantiate directly. To use a MemoryObjectContext, inherit from this class and add code
    /// that wraps CreateObjectSet() and calls it for every available EntitySetBase.
    /// </summary>
    [DebuggerNonUserCode]
    public class MemoryObjectContext : IDisposable {
        #region Fields
        /// <summary>
        /// Filled by CreateObjectSet; created on first access to ObjectSets, so it is never null
        /// when read through that property.
        /// </summary>
        private Collection<IMemoryObjectSet> _objectSets;
        #endregion

        #region Constructors
        public MemoryObjectContext(string connectionString, string containerName) {
            BackingContext = new ObjectContext(connectionString) {
                DefaultContainerName = containerName
            };
            // Kept here as well because CreateObjectSet prefixes every entity set name with it.
            DefaultContainerName = containerName;
        }
        #endregion

        #region Events
        public event EventHandler SavingChanges;
        #endregion

        #region Methods

        #region IDisposable Methods
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing && !IsDisposed && BackingContext != null) {
                BackingContext.Dispose();
            }
            IsDisposed = true;
        }
        #endregion

        /// <summary>
        /// Does not check for duplicates. The same set added twice is saved twice.
        /// </summary>
        internal void AddObjectSet<TEntity>(MemoryObjectSet<TEntity> newObjectSet)
            where TEntity : CallemexEntity {
            ObjectSets.Add(newObjectSet);
        }

        /// <summary>
        /// Creates a new MemoryObjectSet for internal tracking of Objects of Type TEntity in a
        /// MemoryObjectContext and adds the newly created MemoryObjectSet to the list of ObjectSets.
        /// </summary>
        /// <typeparam name="TEntity">Type of objects that will be tracked in the MemoryObjectSet.</typeparam>
        /// <param name="entitySetName">Name of the EntitySet that will be lazy loaded from schema.</param>
        /// <returns>Newly created MemoryObjectSet.</returns>
        public MemoryObjectSet<TEntity> CreateObjectSet<TEntity>(string entitySetName)
            where TEntity : CallemexEntity {
            // For example, container "Model" and set "Items" become "Model.Items".
            string entitySetNameWithContainer = DefaultContainerName + "." + entitySetName;
            // First Grab the object from the context to run the Entity Framework Lazy loading
            ObjectSet<TEntity> newObjectSet = BackingContext.CreateObjectSet<TEntity>(entitySetNameWithContainer);

            // Create a new MemoryObjectSet to track the TEntity Type
            var result = new MemoryObjectSet<TEntity>(this) {
                EntitySetName = entitySetNameWithContainer
            };
            // The backing context has already accepted the name at this point. An unknown set
            // throws before anything is added to ObjectSets.
            AddObjectSet(result);
            // Assign the lazy loaded object to the Entity set.
            result.EntitySet = newObjectSet.EntitySet;
            return result;
        }

        /// <summary>
        /// Performs SaveChanges on all the ObjectSets in the MemoryObjectContext.
        /// </summary>
        public int SaveChanges() {
            // Raised before any set saves, so handlers still see and can change every pending
            // change.
            if (SavingChanges.IsNotNull()) {
                SavingChanges(this, new EventArgs());
            }

            // The total is the sum of each set's count, and 0 when no sets exist. If one set
            // throws, the sets before it have already saved and the rest are skipped.
            var resultCount = 0;
            foreach (IMemoryObjectSet objectSet in ObjectSets) {
                resultCount += objectSet.SaveChanges();
            }
            return resultCount;
        }

        /// <summary>
        /// Attempts to add the specified IObjectWithChangeTracker object to the EntitySet "entitySetName"
        /// for the CurrentObjectContext
        /// </summary>
        public void AddObject(string entitySetName, IObjectWithChangeTracker objectWithChangeTracker) {
            // The set name is passed on unchanged. Unlike CreateObjectSet, this adds no container
            // prefix.
            BackingContext.AddObject(entitySetName, objectWithChangeTracker);
        }

        /// <summary>
        /// Attempts to delete the specified entity.
        /// </summary>
        public void DeleteObject(object entity) {
            BackingContext.DeleteObject(entity);
        }

        /// <summary>
        /// Attempts to attach the specified object instance to the ObjectSet.
        /// </summary>
        /// <param name="objectWithChangeTracker">The object to attach.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when passed "objectWithChangeTracker" parameter is null.
        /// </exception>
        public void Attach(ICallemexEntity objectWithChangeTracker) {
            // Checked first, so a null argument reports ArgumentNullException rather than the type
            // error below.
            if (objectWithChangeTracker.IsNull()) {
                throw new ArgumentNullException("objectWithChangeTracker");
            }

            // Only entities that carry their own key can be attached. Any other ICallemexEntity
            // throws ArgumentException.
            var convertedEntity = objectWithChangeTracker as System.Data.Objects.DataClasses.IEntityWithKey;

            if (convertedEntity.IsNotNull()) {
                BackingContext.Attach(convertedEntity);
            }
            else {
                throw new ArgumentException(Resources.InvalidArgumentType, "objectWithChangeTracker");
            }
        }

        /// <summary>
        /// Attempts to remove the specified object from the ObjectSet.
        /// </summary>
        public void Detach(ICallemexEntity objectWithChangeTracker) {
            BackingContext.Detach(objectWithChangeTracker);
        }

        /// <summary>
        /// Gets the System.Data.EntityKey of the specified entity. 
        /// </summary>
        public EntityKey CreateEntityKey(string entitySetName, object entity) {
            return BackingContext.CreateEntityKey(entitySetName, entity);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Private, so callers reach the context only through the members of this class.
        /// </summary>
        private ObjectContext BackingContext {
            get;
            set;
        }

        public bool IsDisposed {
            get;
            protected set;
        }

        public ObjectContextOptions ContextOptions {
            get {
                return BackingContext.ContextOptions;
            }
        }

        public MetadataWorkspace MetadataWorkspace {
            get {
                return BackingContext.MetadataWorkspace;
            }
        }

        public ObjectStateManager ObjectStateManager {
            get {
                return BackingContext.ObjectStateManager;
            }
        }

        public Collection<IMemoryObjectSet> ObjectSets {
            get {
                return _objectSets ?? (_objectSets = new Collection<IMemoryObjectSet>());
            }
        }

        public string DefaultContainerName {
            get;
            private set;
        }
        #endregion
    }
}
