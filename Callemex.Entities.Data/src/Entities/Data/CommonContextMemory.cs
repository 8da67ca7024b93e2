using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Objects;
using System.Data.Entity.Infrastructure;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Callemex.Collections;
using Callemex.ComponentModel;
using Callemex.Configuration;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Files;
using Assembly = System.Reflection.Assembly;
using Convert = System.Convert;
using EntityState = System.Data.EntityState;

namespace Callemex.Entities.Data
{
    #region Contexts

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class CommonContextMemory : MemoryObjectContext, ICommonContext
    {
        #region protected Fields
        private IdCounterCollection _idCounters;
        #endregion

        public const string ConnectionStringName = "name=CommonContext";
        public const string ContainerName = "CommonContext";

        #region Constructors
    
        /// <summary>
        /// Constructs a new context instance using the connection string found in the 'CommonContext' section of the application configuration file.
        /// </summary>
        public CommonContextMemory()
            : base(ConnectionStringName, ContainerName)
        {
            this.Initialize();
	        this.Load();
        }

        public ISdkContext SdkContext { get; protected set; }
        /// <summary>
        /// Constructs a new context instance using the specified connection string.
        /// </summary>
        public CommonContextMemory(string connectionString)
            : base(connectionString, ContainerName)
        {
            this.Initialize();
            this.ConnectionString = connectionString;
			this.Load();
        }

	    /// <summary>
        /// Constructs a new context instance using the connection string found in the 'CommonContext' section of the application configuration file.
        /// </summary>
        public CommonContextMemory(bool load)
            : base(ConnectionStringName, ContainerName)
        {
            this.Initialize();

            if (load)
            {
                this.Load();
            }
        }

        /// <summary>
        /// Constructs a new context instance using a MemoryContext to initialized the object sets.
        /// </summary>
        public CommonContextMemory(CommonContextMemory memoryContext)
            : base(ConnectionStringName, ContainerName)
        {
            this.Initialize();

            foreach (var entity in memoryContext.Authors)
                this.Authors.AddObject(entity);
            _authors.SaveChanges();

            this.ResetState<Author>(_authors);
            foreach (var entity in memoryContext.TableNames)
                this.TableNames.AddObject(entity);
            _tableNames.SaveChanges();

            this.ResetState<TableName>(_tableNames);
            foreach (var entity in memoryContext.Permissions)
                this.Permissions.AddObject(entity);
            _permissions.SaveChanges();

            this.ResetState<Permission>(_permissions);
	    }

        internal void ResetState<TEntity>(IObjectSet<TEntity> entities) where TEntity : class, IObjectWithChangeTracker
        {
            foreach (TEntity entity in entities)
            {
                entity.StartTracking();
                entity.ChangeTracker.State = ObjectState.Unchanged;
                entity.StopTracking();
            }
        }

        

	    #endregion
	    #region Private Methods
		public string ConnectionString
	    {
		    get; set;
	    }

        

        /// <summary>
        /// Initialize partial methods and events.
        /// </summary>
        private void Initialize()
        {
            SavingChanges += new EventHandler(ValidateEntries);
        }

        private void ValidateEntries(object sender, EventArgs e)
        {
            var validator = new CommonContextValidator();
            
	        var added = ObjectStateManager
		        .GetObjectStateEntries(EntityState.Added | EntityState.Modified)
		        .Where(item => !item.Entity.IsNull())
		        .Select(item => (CallemexEntity)item.Entity)
		        .ToList();
			validator.ValidateEntries(this, added);
        }

        /// <summary>
        /// Dispose the current context.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose the current context.
        /// </summary>
        /// <param name="disposing">Whether or not to dispose managed objects.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

	    private void Load()
	    {
		    //NOTE: This function need to be in the order of TableName, Author and Permission!!!
            this.LoadTableNameData();
			Debug.Assert(TableNames.Count() !=0);

            this.LoadAuthorData();
            Debug.Assert(TableNames.Count() != 0);

            this.LoadUserDisplayNameData();
            Debug.Assert(TableNames.Count() != 0);

            this.LoadPermissionData();
            Debug.Assert(TableNames.Count() != 0);
	    }

	#endregion
    
        #region ObjectSet Properties
    	private MemoryObjectSet<Author> _authors;
	    public virtual IObjectSet<Author> Authors
        {
            get { return _authors ?? (_authors = CreateObjectSet<Author>("Authors")); }
        }
    
    	private MemoryObjectSet<TableName> _tableNames;
	    public virtual IObjectSet<TableName> TableNames
        {
            get { return _tableNames ?? (_tableNames = CreateObjectSet<TableName>("TableNames")); }
        }
    
    	private MemoryObjectSet<Permission> _permissions;
	    public virtual IObjectSet<Permission> Permissions
        {
            get { return _permissions ?? (_permissions = CreateObjectSet<Permission>("Permissions")); }
        }
    	#endregion
        /// <summary>
        /// Executes a delete on the specified entity.
        /// </summary>
        /// <param name="entity">The entity that should be deleted.</param>
        /// <exception cref="System.ArgumentNullException">An object that implements IEntityWithKey is required.</exception>
        /// <exception cref="System.InvalidOperationException">
        ///     Thrown if the specified entity is part of a relationship where the entity on the other side requires the current entity (like a required parent).
        /// </exception>
        void ICommonContext.DeleteObject(object entity)
        {
            base.DeleteObject(entity);
        }
    
        bool ICommonContext.IsDisposed
        {
            get { return base.IsDisposed; }
        }
        
        System.Data.Objects.ObjectStateManager Callemex.Data.Objects.IObjectContext.ObjectStateManager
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
    
        System.Data.Metadata.Edm.MetadataWorkspace Callemex.Data.Objects.IObjectContext.MetadataWorkspace
        {
            get { return base.MetadataWorkspace; }
        }
    
        string Callemex.Data.Objects.IObjectContext.DefaultContainerName
        {
            get { return base.DefaultContainerName; }
        }
    
        int Callemex.Data.Objects.IObjectContext.SaveChanges()
        {
            return base.SaveChanges();
        }

        public ProviderType ProviderType { get; internal set; }

        public string TablePrefix { get; internal set; }

        public string SimpleConnectionString { get; internal set; }

        internal void LoadTableNameData()
        {
            string[] props;

	        using (var reader = new StreamReader(EmbeddedResourceLoader.LoadResource("EmbeddedFiles.EntityTable.dat")))
		        {
			        var line = reader.ReadLine();
			        while (!String.IsNullOrWhiteSpace(line))
			        {
				        props = line.Split('\t');

				        TableName entitytable = new TableName()
					        {
						        Id = Converter.ToInt32(props[0]),
						        TypeIid = props[1],
						        NextId = Converter.ToInt32(props[2]),
						        EntityName = props[3],
						        LegacyName = props[4]
					        };
				        entitytable.SetIdAndUpdateItsAssociationReferenceId(Converter.ToInt32( props[0]));
				        TableNames.AddObject(entitytable);

				        line = reader.ReadLine();
			        }

		    this.SaveChanges();

            Console.WriteLine("TableName count = " + TableNames.Count());
             }
        }


        internal void LoadAuthorData()
        {
			string[] props;
			using (var reader = new StreamReader(EmbeddedResourceLoader.LoadResource("EmbeddedFiles.Author.dat")))
			{
				Debug.Assert(TableNames.Count() != 0);
				var line = reader.ReadLine();
				while (!String.IsNullOrWhiteSpace(line))
				{

					props = line.Split('\t');



					Author authorEntity = new Author()
					{
						Name = props[1],
						CreatedBy = props[2],
						PathLocator = props[3],
						DateCreated = Convert.ToDateTime(props[4], CultureInfo.InvariantCulture),
						DateLastAccessed = Convert.ToDateTime(props[5], CultureInfo.InvariantCulture),
						DateLastModified = Convert.ToDateTime(props[6], CultureInfo.InvariantCulture),
					};


					authorEntity.SetIdAndUpdateItsAssociationReferenceId(Converter.ToInt32(props[0]));
					this.Authors.AddObject(authorEntity);
					line = reader.ReadLine();
					Debug.Assert(TableNames.Count() != 0);
				}
				Debug.Assert(TableNames.Count() != 0);
				this.SaveChanges();
				Debug.Assert(TableNames.Count() != 0);
				Debug.Assert(this.Authors.Count() == 56);
			}
        }


		internal void LoadUserDisplayNameData()
		{
		}

     
        internal void LoadPermissionData()
        {
			string[] props;
			using (var reader = new StreamReader(EmbeddedResourceLoader.LoadResource("EmbeddedFiles.Permission.dat")))
		        {
			        var line = reader.ReadLine();
			        while (!String.IsNullOrWhiteSpace(line))
			        {
				        
				        props = line.Split('\t');

				        Permission permission = new Permission()
					        {
						        PermissionGuid = props[1],
						        ObjectTableName = props[2],
						        ObjectTableRecordID = Converter.ToInt32(props[3]),
						        UserName = props[4],
						        
						        PermissionTypeValue = Converter.ToInt32(props[5]),
						        Allow = props[6]
					        };
				        permission.SetIdAndUpdateItsAssociationReferenceId(Converter.ToInt32(props[0]));
				        Permissions.AddObject(permission);
				        line = reader.ReadLine();
			        }
			        this.SaveChanges();
		    }
        }

	    #region IVersionable
	    /// <summary>
	    /// Provides access to this context's <see cref="IdCounterCollection"/>.
	    /// </summary>
	    public IdCounterCollection IdCounters
			 {
				 get
				 {
					 return _idCounters ?? (_idCounters = new IdCounterCollection(this));
				 }
			 }

			 public void SetNextID(CallemexEntity entity)
			 {
				 IdCounters.SetNextID(entity);
			 }

			 public void ReserveRangeOfIds(CallemexEntity entity, int idCount)
			 {
				 IdCounters.ReserveRangeOfIds(entity, idCount);
			 }

			 public IEnumerable<CallemexEntity> GetObjectStateEntries(EntityState state)
			 {
				 return new List<CallemexEntity>();
			 }
	    #endregion

	    public virtual ICommonContext Clone()
	    {
		    return new CommonContextMemory();
	    }
    }
    #endregion

}
