using System;
using System.Collections.Generic;
using System.Data;
using System.Data.EntityClient;
using System.Linq;


using System.Data.Objects;
using System.Data.Objects.DataClasses;


using Callemex.Entities;

using Callemex.ServiceModel;

using Callemex.Data;
using Callemex.Data.Objects;

namespace Callemex.Entities.Data
{
    #region Contexts

    /// <summary>
    ///    This class provides an Object Context.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    class ProjectContext : ObjectContext, IProjectContext
    {
        #region Constructors

        public const string ConnectionStringName = "name=ProjectContext";
        public const string ContainerName = "ProjectContext";
        

        // Assigns the connection string passed in to the base ObjectContext member.
        /// <summary>
        /// This constructor uses the given connection string for the EntityContainer named 'ProjectContext'.
        /// </summary>
        public ProjectContext(string connectionString) : base(connectionString, ContainerName)
        {
            ConnectionString = connectionString;

            Initialize();
        }

        public string ConnectionString { get; set; }

        #endregion

        public void SetNextID(object entry)
        {
            throw new NotImplementedException("ProjectModel class does not have SetNextId method.");
        }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.Dispose(disposing);
            }

            IsDisposed = true;
        }

        public ISdkContext SdkContext { get; protected set; }


        public IEnumerable<CallemexEntity> GetObjectStateEntries(EntityState state)
        {
            return ObjectStateManager.GetObjectStateEntries(state).Select(b => b.Entity as CallemexEntity);
        }

        /// <summary>
        /// Initializes this ProjectContext.
        /// </summary>
        private void Initialize()
        {
            this.ContextOptions.ProxyCreationEnabled = false;

            //...the ObjectMaterialized event is defined on the ObjectContext. 

            //...an event handler is added to handle the objects that are materialized...
            this.ObjectMaterialized += new ObjectMaterializedEventHandler(HandleObjectMaterialized);
        }

        private void HandleObjectMaterialized(object sender, ObjectMaterializedEventArgs e)
        {
            //...this code is used to create an EntityKeyReference for every foreign key in an entity...
            //...the created EntityKeyReferences let us access related entity values w/out forcing a load of the associated entity value... 

            //...HandleObjectMaterialized is a handler for the ObjectContext.ObjectMaterialized event.
            //...we need to do stuff some subset of the materialized entities, specifically the KingdomModel entities, 
            //which have entity keys. So we try to cast the e.Entity as these "tracker" entities... 

            IObjectWithChangeTracker objectWithTracker = e.Entity as IObjectWithChangeTracker;

            if (objectWithTracker != null)
            {
                bool changeTracking = objectWithTracker.ChangeTracker.ChangeTrackingEnabled;

                try
                {
                    //...MarkAsUnchanged creates a ObjectStateEntry for the object and sets the state to Unchanged...
                    objectWithTracker.MarkAsUnchanged();
                }
                finally
                {
                    //...restore change tracking...
                    objectWithTracker.ChangeTracker.ChangeTrackingEnabled = changeTracking;
                }

                //...create EntityKeyReference, also...
                this.StoreReferenceKeyValues(objectWithTracker);
            }
        }

        #region Partial Methods

        protected void ValidateEntries(object sender, EventArgs e)
        {
            //do validation
            ProjectContextValidator validator;
            validator = new ProjectContextValidator();

            {
                IList<IEntityValidate> addedEntities = ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Modified).Where(item => !item.Entity.IsNull()).Select(item => (IEntityValidate)item.Entity).ToList();

                validator.ValidateEntries(this, addedEntities);
            }
        }
        #endregion

        #region ObjectSet Properties
    
        private ObjectSet<ProjectTable> _projectTableSet;
    
        /// <summary>
        ///    This method provides access to the ObjectSet for the ProjectTable EntitySet in the ProjectContext.
        /// </summary>

        public IObjectSet<ProjectTable> ProjectTableSet
        {
            get
            {
                return _projectTableSet ?? (_projectTableSet = CreateObjectSet<ProjectTable>("ProjectTableSet"));
            }
        }

        #endregion

        void IProjectContext.DeleteObject(object entity)
        {
            DeleteObject(entity);
        }

        #region IObjectContext

        ObjectStateManager IObjectContext.ObjectStateManager
        {
            get { return base.ObjectStateManager; }
        }

        ObjectContextOptions IObjectContext.ContextOptions
        {
            get { return base.ContextOptions; }
        }

        EntityKey IObjectContext.CreateEntityKey(string entitySetName, object entity)
        {
            return base.CreateEntityKey(entitySetName, entity);
        }

        System.Data.Metadata.Edm.MetadataWorkspace IObjectContext.MetadataWorkspace
        {
            get { return base.MetadataWorkspace; }
        }

        string IObjectContext.DefaultContainerName
        {
            get { return base.DefaultContainerName; }
        }

        int IObjectContext.SaveChanges()
        {
            return base.SaveChanges();
        }

        #endregion
    }

    #endregion
}
