using System;
using System.Collections.Generic;
using System.Data;
using System.Data.EntityClient;
using System.Linq;


using Callemex;

using System.Data.Objects;

using Callemex.Entities;

using Callemex.ServiceModel;

using Callemex.Data;
using Callemex.Data.Objects;
using System.Collections;

using System.IO;
using System.Globalization;

namespace Callemex.Entities.Data
{
    /// <summary>
    ///    This class provides an Object Context.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    class ProjectContextMemory : MemoryObjectContext, IProjectContext
    {
        #region Constructors

            /// <summary>
            /// Default constructor. This constructor uses the default connection string for the EntityContainer named 'ProjectContext'.
            /// </summary>
            public ProjectContextMemory() : base("name=ProjectContext", "ProjectContext") 
            {
                Initialize();
                Load();
            }
            public const string ConnectionStringName = "name=ProjectContext";
            public const string ContainerName = "ProjectContext";

            /// <summary>
            /// This constructor uses the given connection string for the EntityContainer named 'ProjectContext'.
            /// </summary>
            /// <param name='connectionString'> A string representing a connection to a database.</param>
            public ProjectContextMemory(string connectionString)
                : base(connectionString, "ProjectContext")
            {
                ConnectionString = connectionString;
                Initialize();
            }



            /// <summary>
            /// This constructor creates a new, empty project file.
            /// </summary>
            /// <param name='load'> Specifies whether to load the database to the context.</param>
            public ProjectContextMemory(bool load)
                : base("name=ProjectContext", "ProjectContext") 
            {
                Initialize();

                if (load)
                {
                    Load();
                }

            }



        public string ConnectionString 
        { 
            get;
            set;
        }


        public ISdkContext SdkContext { get; protected set; }

        /// <summary>
        ///    This constructor creates a new project file based on the ProjectContextMemory.
        /// </summary>
        /// <param name="memoryContext">
        ///    The ProjectContextMemory.
        /// </param>
        public ProjectContextMemory(ProjectContextMemory memoryContext) : base("name=ProjectContext", "ProjectContext")
        {
            Initialize();

            foreach (var item in memoryContext.ProjectTableSet)
            {
                ProjectTableSet.AddObject(item);
            }
            _projectTableSet.SaveChanges();

            ResetState(_projectTableSet);
        }

        internal void ResetState<TEntity>(IObjectSet<TEntity> entities) where TEntity : class, IObjectWithChangeTracker
        {
            foreach (var entity in entities)
            {
                entity.StartTracking();
                entity.ChangeTracker.State = ObjectState.Unchanged;
                entity.StopTracking();
            }
        }
                

        #endregion

        #region ObjectSet Properties
    
        private MemoryObjectSet<ProjectTable> _projectTableSet;
    
        /// <summary>
        ///    This method provides access to the ObjectSet for the ProjectTable EntitySet in the ProjectContext.
        /// </summary>

        public virtual IObjectSet<ProjectTable> ProjectTableSet
        {
            get
            {
                if ((_projectTableSet == null))
                {
                    _projectTableSet = CreateObjectSet<ProjectTable>("ProjectTableSet");
                }
                return _projectTableSet;
            }
        }

        #endregion

        void IProjectContext.DeleteObject(object entity)
        {
            DeleteObject(entity);
        }

        #region dummy functions
        public void SetNextID(object entry)
        {
            throw new NotImplementedException("ProjectModel class does not have SetNextId method.");
        }
        
        /// <summary>
        /// Load Project table with the data from the embedded project resource. 
        /// </summary>
        internal void LoadProjectTableData()
        {
            using (var reader = new StreamReader(EmbeddedResourceLoader.LoadResource(@"EmbeddedFiles.Project.dat")))
            {
                string ptLine = reader.ReadLine();
                while (!string.IsNullOrWhiteSpace(ptLine))
                {
                    string[] ptFields = ptLine.Split('\t');
                    ProjectTable projTable = new ProjectTable(Converter.ToInt32(ptFields[4]))
                    {
                        CreatedBy = ptFields[0],
                        DateCreated = System.Convert.ToDateTime(ptFields[1], CultureInfo.InvariantCulture),
                        DateLastAccessed = System.Convert.ToDateTime(ptFields[2], CultureInfo.InvariantCulture),
                        DateLastModified = System.Convert.ToDateTime(ptFields[3], CultureInfo.InvariantCulture),
                        LastOpenedInPath = ptFields[5],
                        Locked = ptFields[6],
                        Name = ptFields[7],
                        Prefix = ptFields[8],
                        ProjectGuid = ptFields[9]
                    };
         
                    ProjectTableSet.AddObject(projTable);
                    ptLine = reader.ReadLine();

                }
                this.SaveChanges();
            }
        }

        public IEnumerable<CallemexEntity> GetObjectStateEntries(EntityState state)
        {
            return new List<CallemexEntity>();
        }

        /// <summary>
        ///    This method validates all newly added or changed entries in this context.
        /// </summary>
        /// <param name="sender">
        ///    The sender.
        /// </param>
        /// <param name="e">
        ///    The EventArgs.
        /// </param>
        private void ValidateEntries(object sender, EventArgs e)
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

        #region Initializers

        private void Initialize()
        {
            this.SavingChanges += ValidateEntries;
        }


        /// <summary>
        ///    This method loads data into the ProjectContext.
        /// </summary>
        private void Load()
        {            
            //only loading project data  
            this.LoadProjectTableData();
        }

        #endregion

        bool IProjectContext.IsDisposed
        {
            get { return base.IsDisposed; }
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
}
