using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex;
using Callemex.Data.Objects;
using Callemex.Entities.Properties;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

namespace Callemex.Entities
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(LogData))]
    [KnownType(typeof(RasterLogFile))]
    [KnownType(typeof(TRasterLogTrack))]
    [KnownType(typeof(RasterLogTrack))]
    [TableGuid("{F3948AFB-F2AE-4E13-BE07-EFEF8E12F531}")]
    [ObjectGuid("{F3948AFB-F2AE-4E13-BE07-EFEF8E12F531}")]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    public class Unit : CallemexEntity, IEntityWithAuditUserInfo, IName
    {

        #region Kingdom Instance
    
        internal GARRALIN.Kingdom.POCO.Unit PocoInstance;
    
        #endregion

        #region Child Collections Private Member Variables
    
        private TrackableCollection<LogData> _logData;
        private TrackableCollection<RasterLogFile> _rasterLogFiles;
        private TrackableCollection<TRasterLogTrack> _tRasterLogTrack;
        private TrackableCollection<RasterLogTrack> _rasterLogTracks;
        #endregion

        #region Kingdom Loading

        ///<Summary>
        ///Gets an instance of ISelectedKingdomQueryable for this entity.  This method is called any time a query is constructed.
        ///</Summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Unit, GARRALIN.Kingdom.POCO.Unit, TResult>(kingdomQueryable as IKingdomQueryable<Unit>, originalExpression as Expression<Func<Unit, TResult>>, currentAuthorId);
        }

        ///<Summary>
        ///Gets an instance of ISelectedKingdomQueryable for this entity.  This method is called any time a query is constructed.
        ///</Summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<Unit, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<Unit, GARRALIN.Kingdom.POCO.Unit, TEntity>(kingdomQueryable as IKingdomQueryable<Unit>, originalExpression, currentAuthorId);
        }

        #endregion

        #region Constructors

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Unit();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public Unit() : base()
        {
            InitializeNewEntity();
        }

        internal Unit(GARRALIN.Kingdom.POCO.Unit poco)
            : base()
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public Unit(CRUDOption option)
            : base()
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        #endregion

        #region Kingdom Support

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        #endregion

        #region CRUD Method Support

        #region Name

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                return GetPropertyValue<string>("Name", PocoInstance.Name);
            }
            set
            {
                _dbCompositeKeysString = null; 
                ValidateStringProperty("Name", Name, value, PocoInstance.Name, false, 255, false, newValue => SetPocoName(newValue), newValue => { }, () => { });
            }
        }

        private void SetPocoName(string newValue)
        {
            this.PocoInstance.Name = newValue;
        }

        #endregion

        #region CreateById

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int? CreateById
        {
            get
            {
                 return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, newValue => SetPocoCreateById(newValue), newValue => { }, () => { });
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }

        #endregion

        #region CreateDate

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, newValue => SetPocoCreateDate(newValue), newValue => { }, () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }

        #endregion

        #region LastModifyById

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                 return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, newValue => SetPocoLastModifyById(newValue), newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }

        #endregion

        #region LastModifyDate

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, newValue => SetPocoLastModifyDate(newValue), newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }

        #endregion

        #endregion

        #region Kingdom Navigation Properties
    
        /// <summary>
        /// Child Collection LogData
        /// </summary>
        [DataMember]
        internal TrackableCollection<LogData> LogData
        {
            get
            {
                if (_logData == null)
                {
                    _logData = new TrackableCollection<LogData>();
                    foreach (IKingdomPocoEntity item in PocoInstance.LogData)
                        _logData.Add(item.GetOrCreateEntity<LogData>());
                    _logData.CollectionChanged += FixupLogData;
                }
                return _logData;
            }
        }
    
        /// <summary>
        /// Child Collection RasterLogFiles
        /// </summary>
        [DataMember]
        internal TrackableCollection<RasterLogFile> RasterLogFiles
        {
            get
            {
                if (_rasterLogFiles == null)
                {
                    _rasterLogFiles = new TrackableCollection<RasterLogFile>();
                    foreach (IKingdomPocoEntity item in PocoInstance.RasterLogFiles)
                        _rasterLogFiles.Add(item.GetOrCreateEntity<RasterLogFile>());
                    _rasterLogFiles.CollectionChanged += FixupRasterLogFiles;
                }
                return _rasterLogFiles;
            }
        }
    
        /// <summary>
        /// Child Collection TRasterLogTrack
        /// </summary>
        [DataMember]
        internal TrackableCollection<TRasterLogTrack> TRasterLogTrack
        {
            get
            {
                if (_tRasterLogTrack == null)
                {
                    _tRasterLogTrack = new TrackableCollection<TRasterLogTrack>();
                    foreach (IKingdomPocoEntity item in PocoInstance.TRasterLogTrack)
                        _tRasterLogTrack.Add(item.GetOrCreateEntity<TRasterLogTrack>());
                    _tRasterLogTrack.CollectionChanged += FixupTRasterLogTrack;
                }
                return _tRasterLogTrack;
            }
        }
    
        /// <summary>
        /// Child Collection RasterLogTracks
        /// </summary>
        [DataMember]
        internal TrackableCollection<RasterLogTrack> RasterLogTracks
        {
            get
            {
                if (_rasterLogTracks == null)
                {
                    _rasterLogTracks = new TrackableCollection<RasterLogTrack>();
                    foreach (IKingdomPocoEntity item in PocoInstance.RasterLogTracks)
                        _rasterLogTracks.Add(item.GetOrCreateEntity<RasterLogTrack>());
                    _rasterLogTracks.CollectionChanged += FixupRasterLogTracks;
                }
                return _rasterLogTracks;
            }
        }
    
        #endregion
    
        #region EF Method Support

        public override string EntitySetName
        {
            get
            {
                 return "UnitSet";
            }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var entities = new List<ICallemexEntity>();
                
                if (!LogData.IsNullOrEmpty())
                    entities.AddRange(LogData);
                
                if (!RasterLogFiles.IsNullOrEmpty())
                    entities.AddRange(RasterLogFiles);
                
                if (!TRasterLogTrack.IsNullOrEmpty())
                    entities.AddRange(TRasterLogTrack);
                
                if (!RasterLogTracks.IsNullOrEmpty())
                    entities.AddRange(RasterLogTracks);
                
                return entities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var message = String.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }
    
        protected override void ClearNavigationProperties()
        {
    
        }

        #endregion

        #region Navigation Fixup

        private void FixupLogData(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;
    
            if (e.NewItems != null)
            {
                foreach (LogData item in e.NewItems)
                {
                    PocoInstance.LogData.Add(item.PocoInstance);
                    item.Unit = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "LogData");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (LogData item in e.OldItems)
                {
                    PocoInstance.LogData.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Unit, this))
                    {
                        item.Unit = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "LogData");
                }
            }
        }
    
        private void FixupRasterLogFiles(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;
    
            if (e.NewItems != null)
            {
                foreach (RasterLogFile item in e.NewItems)
                {
                    PocoInstance.RasterLogFiles.Add(item.PocoInstance);
                    item.Unit = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "RasterLogFiles");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RasterLogFile item in e.OldItems)
                {
                    PocoInstance.RasterLogFiles.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Unit, this))
                    {
                        item.Unit = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "RasterLogFiles");
                }
            }
        }
    
        private void FixupTRasterLogTrack(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;
    
            if (e.NewItems != null)
            {
                foreach (TRasterLogTrack item in e.NewItems)
                {
                    PocoInstance.TRasterLogTrack.Add(item.PocoInstance);
                    item.Unit = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TRasterLogTrack");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TRasterLogTrack item in e.OldItems)
                {
                    PocoInstance.TRasterLogTrack.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Unit, this))
                    {
                        item.Unit = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "TRasterLogTrack");
                }
            }
        }
    
        private void FixupRasterLogTracks(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;
    
            if (e.NewItems != null)
            {
                foreach (RasterLogTrack item in e.NewItems)
                {
                    PocoInstance.RasterLogTracks.Add(item.PocoInstance);
                    item.Unit = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "RasterLogTracks");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RasterLogTrack item in e.OldItems)
                {
                    PocoInstance.RasterLogTracks.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Unit, this))
                    {
                        item.Unit = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "RasterLogTracks");
                }
            }
        }
    
        #endregion

        #region Natural Key

        internal override bool IsNaturalKeyModified()
        {
            //We will not loop throught collection and see if the any one of the natural key property were modified.  We just check to see if Any were modified.
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            this.naturalKeyError = string.Empty;
            if (!ValidateNaturalKey("Unit.Name",this.Name))
                return false;
            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
           if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                    throw new InvalidOperationException("It is not valid property Name");
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            StringBuilder returnValue = new StringBuilder();
            string Separator = "";
            returnValue.Append(Separator);
            if (this.Name.IsNotNull())
            {
                returnValue.Append(Name.ToString(CultureInfo.InvariantCulture));
            }
            Separator = ":";
            return returnValue.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return  
                    new ReadOnlyCollection<string>(new List<string>
                    {
                        PropertyName.Name,
                    });
            }
        }

        #endregion

        #region Overrides of CallemexEntity

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (LogData item in LogData.ToList())
            {
                item.UnitId = id <= 0 ? (int?)null : id;
            }
            foreach (RasterLogFile item in RasterLogFiles.ToList())
            {
                item.OriginalDepthUnitId = id <= 0 ? (int?)null : id;
            }
            foreach (TRasterLogTrack item in TRasterLogTrack.ToList())
            {
                item.UnitId = id <= 0 ? (int?)null : id;
            }
            foreach (RasterLogTrack item in RasterLogTracks.ToList())
            {
                item.UnitId = id <= 0 ? (int?)null : id;
            }
        }
        #endregion

        #region Overrides to EntityFrmaework Custom Support

        internal override string EntityQueryTableName
        {
            get { return "T_RefUnit"; }
        }
        internal override string EntityQueryOracleTableName
        {
            get { return "T_REFUNIT"; }
        }
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            var list = entities.Select(e => e as Unit).ToList();
            return list.AsDataReader();
        }

        #endregion

        #region Fixup & Modified navigation

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            
        }

        #endregion

        #region Bulkload

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;
            List<int> Ids = entities.Select(e => e.Id).ToList();

            var entitiesCollection = pocoContext.UnitSet.AsNoTracking().WhereIn(e => e.Id, Ids);
            var dictionaryFromDb = entitiesCollection.ToDictionary(e => e.Id);
            var idListFromDb = entitiesCollection.Select(e => e.Id).ToList();
            foreach (Unit entity in entities)
            {
                //We not find entity in db so continue with next one 
                if (this.IdDoesNotExistsInDatabase(idListFromDb, entity))
                    continue;

                var pocoType = dictionaryFromDb[entity.Id];

                entity.StopTracking();

                entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;

                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoType);

                entity.RemoveModifiedNavigationPropertyFromModifiedList();

                entity.StartTracking();
            }
        }

        #endregion

        #region Validate Entity

        internal void ValidateEntity()
        {

        }

        #endregion

        #region IEntityWithAuditUserInfo implementation

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #endregion

        #region DataDictionary properties
        public static class PropertyName
        { 

            public const string Id = "Id";

            public const string Name = "Name";

            public const string CreateById = "CreateById";

            public const string CreateDate = "CreateDate";

            public const string LastModifyById = "LastModifyById";

            public const string LastModifyDate = "LastModifyDate";


            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> { Name });
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory =
        new Dictionary<string, bool> 
        {

            { "Name", true },
        };

        private static Dictionary<string, string> _dBAttributeColumnPairs =
        new Dictionary<string, string> 
        {
            { "Name", "Name" },
            { "Id", "Id" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" },
        };

        #endregion
    }
}
