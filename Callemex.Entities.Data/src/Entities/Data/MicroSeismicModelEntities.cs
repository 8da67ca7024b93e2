using System;
using System.Data.EntityClient;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Callemex;
using Callemex.Data.Objects;
using Callemex.Entities.Data;
using ConnectionState = System.Data.ConnectionState;
using IsolationLevel = System.Data.IsolationLevel;
using Callemex.Data;
using Callemex.Entities;
using Callemex.Entities.Files;

namespace Callemex.Entities.Data
{
    #region Contexts

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class MicroSeismicModelEntities : ObjectContext, ICallemexSelfTrackingContext, IMicroSeismicModelEntities, IObjectContext, IDisposable, IFileContext, ICurrentAuthor
    {
        #region Constructors
    
        public const string ContainerName = "MicroSeismicModelEntities";
        [DebuggerNonUserCode]
        public string ConnectionString { get; set; }
        [DebuggerNonUserCode]
        public string AuthorDirectory { get; set; }
        [DebuggerNonUserCode]
        public string TksxFile { get; set; }
        [DebuggerNonUserCode]
        public int CurrentAuthorId { get; set; }
        [DebuggerNonUserCode]
        public string CurrentAuthorName { get; set; }
        List<string> _notificationEntityTypes = new List<string>{"EntityTableInfo", "MicroSeismicPointSet", "PointSetAttribute", "PointSetAttributeCalculationParameters", "PointSetHeader", "PointSetLoadingParameters", "PointSetNameHistory", "PointSetSubset"};

        [DebuggerNonUserCode]
        public MicroSeismicModelEntities(string entityConnectionString) : 
                base(entityConnectionString, "MicroSeismicModelEntities")
        {
            this.ConnectionString = entityConnectionString;
            this.Initialize();	
        }
    
        [DebuggerNonUserCode]
        void Initialize()
        {
            this.ContextOptions.ProxyCreationEnabled = false;
            this.ObjectMaterialized += HandleObjectMaterialized;
            this.SdkContext = new SdkContext();
        }
        #endregion
        #region ISdkContext Copy
        public ISdkContext SdkContext { get; protected set; }
        [DebuggerNonUserCode]
        void HandleObjectMaterialized(object sender, ObjectMaterializedEventArgs e)
        {
            ICallemexEntity entityWithChangeTracker = e.Entity as ICallemexEntity;
            if (entityWithChangeTracker == null) return; 
                   
            var previousValue = entityWithChangeTracker.ChangeTracker.ChangeTrackingEnabled;
            try
            {
               entityWithChangeTracker.MarkAsUnchanged();
            }
            finally
            {
               entityWithChangeTracker.ChangeTracker.ChangeTrackingEnabled = previousValue;
            }

            this.StoreReferenceKeyValues(entityWithChangeTracker);		
        }
        #endregion    
    
        /// <summary>
        /// GetObjectSetList
        /// </summary>
        /// <returns>A collection based on the entity sets for this context (eg. Customers).</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public Collection<Object> GetObjectSetList()
        {
            return new Collection<Object> 
            { 
                 MicroSeismicPointSets, EntityTableInfoSet, PointSetHeaders, PointSetLoadingParametersSet, PointSetNameHistories, PointSetSubsets, PointSetAttributes, PointSetAttributeCalculationParametersSet 
            };
        }
        #region ObjectSet Properties

    [DebuggerNonUserCode]
    public void StartTrackingOnDispose()
    {
        OnStartTrackingOnDispose();
    }

    void OnStartTrackingOnDispose()
    {
        foreach (var item in this.ObjectStateManager.GetObjectStateEntries(EntityState.Unchanged | EntityState.Added | EntityState.Modified))
        {
            if (!item.IsRelationship && item.Entity != null)
            {
                ((ICallemexEntity)item.Entity).StartTracking();
            }
        }
    }

        private MicroSeismicIdCounterCollection _idCounters;
        internal MicroSeismicIdCounterCollection IdCounters
        {
            get { return _idCounters ?? (_idCounters = new MicroSeismicIdCounterCollection(this)); }
        }

        public void SetNextID(CallemexEntity entity)
        {
            IdCounters.SetNextID(entity);
        }

        private ObjectSet<MicroSeismicPointSet> _microSeismicPointSets;
        [DebuggerNonUserCode]
        internal IObjectSet<MicroSeismicPointSet> MicroSeismicPointSets
        {
            get { return _microSeismicPointSets  ?? (_microSeismicPointSets = CreateObjectSet<MicroSeismicPointSet>("MicroSeismicPointSets")); }
        }

        private ObjectSet<EntityTableInfo> _entityTableInfoSet;
        [DebuggerNonUserCode]
        internal IObjectSet<EntityTableInfo> EntityTableInfoSet
        {
            get { return _entityTableInfoSet  ?? (_entityTableInfoSet = CreateObjectSet<EntityTableInfo>("EntityTableInfoSet")); }
        }

        private ObjectSet<PointSetHeader> _pointSetHeaders;
        [DebuggerNonUserCode]
        internal IObjectSet<PointSetHeader> PointSetHeaders
        {
            get { return _pointSetHeaders  ?? (_pointSetHeaders = CreateObjectSet<PointSetHeader>("PointSetHeaders")); }
        }

        private ObjectSet<PointSetLoadingParameters> _pointSetLoadingParametersSet;
        [DebuggerNonUserCode]
        internal IObjectSet<PointSetLoadingParameters> PointSetLoadingParametersSet
        {
            get { return _pointSetLoadingParametersSet  ?? (_pointSetLoadingParametersSet = CreateObjectSet<PointSetLoadingParameters>("PointSetLoadingParametersSet")); }
        }

        private ObjectSet<PointSetNameHistory> _pointSetNameHistories;
        [DebuggerNonUserCode]
        internal IObjectSet<PointSetNameHistory> PointSetNameHistories
        {
            get { return _pointSetNameHistories  ?? (_pointSetNameHistories = CreateObjectSet<PointSetNameHistory>("PointSetNameHistories")); }
        }

        private ObjectSet<PointSetSubset> _pointSetSubsets;
        [DebuggerNonUserCode]
        internal IObjectSet<PointSetSubset> PointSetSubsets
        {
            get { return _pointSetSubsets  ?? (_pointSetSubsets = CreateObjectSet<PointSetSubset>("PointSetSubsets")); }
        }

        private ObjectSet<PointSetAttribute> _pointSetAttributes;
        [DebuggerNonUserCode]
        internal IObjectSet<PointSetAttribute> PointSetAttributes
        {
            get { return _pointSetAttributes  ?? (_pointSetAttributes = CreateObjectSet<PointSetAttribute>("PointSetAttributes")); }
        }

        private ObjectSet<PointSetAttributeCalculationParameters> _pointSetAttributeCalculationParametersSet;
        [DebuggerNonUserCode]
        internal IObjectSet<PointSetAttributeCalculationParameters> PointSetAttributeCalculationParametersSet
        {
            get { return _pointSetAttributeCalculationParametersSet  ?? (_pointSetAttributeCalculationParametersSet = CreateObjectSet<PointSetAttributeCalculationParameters>("PointSetAttributeCalculationParametersSet")); }
        }

        [DebuggerNonUserCode]
        public void ApplyChanges(ICallemexEntity entity)
        {
            ((IObjectContext) new ObjectContextWrapper(this)).ApplyChanges(entity);
        }

        [DebuggerNonUserCode]
        public void Detach(ICallemexEntity entity)
        {
            base.Detach(entity);
        }

        #endregion
        #region AutoSave implementation

        private bool _autoSave;
        internal bool AutoSave { get { return _autoSave; } set { _autoSave = value; } }
 
        [DebuggerNonUserCode]
        public MicroSeismicModelEntitiesSeparator Separator { get; set; }
        
        [DebuggerNonUserCode]
        public void SeparateViews()
        {
           if (Separator.IsNull()) Separator = new MicroSeismicModelEntitiesSeparator();

              var changes = ObjectStateManager.GetObjectStateEntries(
                                EntityState.Added
                              | EntityState.Deleted
                              | EntityState.Modified
                          )
                                      .Where(item => !item.Entity.IsNull())
                                      .Select(item => (ICallemexEntity)item.Entity)
                                      .ToList();
        }

        MicroSeismicModelEntitiesValidator Validator { get; set; }

        public MicroSeismicModelEntities(string entityConnectionString, bool autoSave)
            : this(entityConnectionString)
        { 
                AutoSave = autoSave;
        }

            
        public void DeleteObject(ICallemexEntity entity)
        {
            var previousAutoSave = AutoSave;
            AutoSave = false;

            DeleteChildren(entity);  

            ObjectStateEntry ose = null;
            entity.InternalMarkAsDeleted();
            if (ObjectStateManager.TryGetObjectStateEntry(entity, out ose))
            {
               base.DeleteObject(entity);
            }
            else
            {
                ApplyChanges(entity);
            }

            AutoSave = previousAutoSave;
            if (AutoSave)
            {
                SaveChanges();
            }
        }

        public void DeleteObjects(params ICallemexEntity[] objects)
        {
            var previousAutoSave = AutoSave;
            AutoSave = false;

            foreach (var obj in objects)
            {
              DeleteObject(obj);
            }

            AutoSave = previousAutoSave;
            if (AutoSave)
            {
                SaveChanges();
            }
        }

        public IEnumerable<CallemexEntity> GetObjectStateEntries(EntityState state)
        {
            return ObjectStateManager.GetObjectStateEntries(state).Select(b => b.Entity as CallemexEntity);
        }


        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public new void SaveChanges()
        {
         if (Validator.IsNull()) Validator = new MicroSeismicModelEntitiesValidator();

         var entries = ObjectStateManager.GetObjectStateEntries(
                               EntityState.Added
                             | EntityState.Deleted
                             | EntityState.Modified
                         )
                                     .Where(item => !item.Entity.IsNull())
                                     .Select(item => (CallemexEntity)item.Entity)
                                     .ToList();
     
         Validator.ValidateEntries(new MicroSeismicModelEntitiesWrapped(this), entries);

         base.SaveChanges();
        } 

        internal void DeleteChildren(ICallemexEntity entity)
        {
           if (entity is MicroSeismicPointSet)
               foreach (int hid in (from h in PointSetHeaders
                                    where h.MicroSeismicPointSetId == entity.Id
                                    select h.Id).ToList())
               {
                   var s = new PointSetHeader {Id = hid};
                   CreateEntityKey("PointSetHeaders", s);
                   DeleteObject(s);
               }
           if (entity is PointSetHeader)
            {
               foreach (int hid in (from h in PointSetNameHistories
                                    where h.PointSetHeaderId == entity.Id
                                    select h.Id).ToList())
               {
                   var s = new PointSetNameHistory { Id = hid };
                   CreateEntityKey("PointSetNameHistories", s);
                   DeleteObject(s);
               }
               foreach (int sid in (from s in PointSetSubsets
                                    where s.PointSetHeaderId == entity.Id
                                    select s.Id).ToList())
               {
                   var s = new PointSetSubset { Id = sid };
                   CreateEntityKey("PointSetSubsets", s);
                   DeleteObject(s);
               }
               foreach (int aid in (from a in PointSetAttributes
                                    where a.PointSetHeaderId == entity.Id
                                    select a.Id).ToList())
               {
                   var s = new PointSetAttribute { Id = aid };
                   CreateEntityKey("PointSetAttributes", s);
                   DeleteObject(s);
               }
               
               }
           if (entity is PointSetAttribute)
            {
                int acId = (from a in PointSetAttributeCalculationParametersSet where a.Id == entity.Id select a.Id).FirstOrDefault();
                if (acId > 0)
                {
                    var ac = new PointSetAttributeCalculationParameters {Id = acId};
                    CreateEntityKey("PointSetAttributeCalculationParametersSet", ac);
                    DeleteObject(ac);
                }
            }
        }

        #endregion

        [DebuggerNonUserCode]
        public bool CheckEntitySupportsNotification(ICallemexEntity entity)
        {
            return false;
        }

        [DebuggerNonUserCode]
        public List<string> GetListOfNotificationEntityTypes()
        {
            return _notificationEntityTypes;
        }
        #region IObjectContext
        ObjectStateManager IObjectContext.ObjectStateManager
        {
            get { return this.ObjectStateManager; }
        }

        ObjectContextOptions IObjectContext.ContextOptions
        {
            get { return ContextOptions; }
        }

        EntityKey IObjectContext.CreateEntityKey(string entitySetName, object entity)
        {
            return CreateEntityKey(entitySetName, entity);
        }

        System.Data.Metadata.Edm.MetadataWorkspace IObjectContext.MetadataWorkspace
        {
            get { return MetadataWorkspace; }
        }

        string IObjectContext.DefaultContainerName
        {
            get { return DefaultContainerName; }
        }

        int IObjectContext.SaveChanges()
        {
            return base.SaveChanges();
        }
        #endregion
    }
    #endregion

}
