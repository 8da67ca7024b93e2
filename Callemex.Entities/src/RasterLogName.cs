using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Globalization;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;

namespace Callemex.Entities
{
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(LogType))]
    [KnownType(typeof(RasterLogTrack))]
    [KnownType(typeof(TRasterLogTrack))]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class RasterLogName : CallemexEntity, IEntityWithAuditUserInfo, ISharedName, IName
    {
        #region Properties

        /// <summary>
        /// Callemex-underlying POCO
        /// </summary>
        internal new GARRALIN.Kingdom.POCO.RasterLogName PocoInstance;
    
        public static class PropertyName
        {        
            /// <summary>
            /// constant
            /// </summary>
            public const string Id = "Id";
            /// <summary>
            /// constant
            /// </summary>
	        public const string Name = "Name";
            /// <summary>
            /// constant
            /// </summary>
	        public const string Abbreviation = "Abbreviation";
            /// <summary>
            /// constant
            /// </summary>
	        public const string LogTypeId = "LogTypeId";
            /// <summary>
            /// constant
            /// </summary>
	        public const string TypeIdValue = "TypeIdValue";
            /// <summary>
            /// constant
            /// </summary>
	        public const string CreateById = "CreateById";
            /// <summary>
            /// constant
            /// </summary>
	        public const string CreateDate = "CreateDate";
            /// <summary>
            /// constant
            /// </summary>
	        public const string LastModifyById = "LastModifyById";
            /// <summary>
            /// constant
            /// </summary>
	        public const string LastModifyDate = "LastModifyDate";
            /// <summary>
            /// constant
            /// </summary>
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(
                new string[] {
                "Name"})
            );
        }

        #endregion

        #region Constructors
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RasterLogName, GARRALIN.Kingdom.POCO.RasterLogName, TResult>(kingdomQueryable as IKingdomQueryable<RasterLogName>, originalExpression as System.Linq.Expressions.Expression<Func<RasterLogName, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<RasterLogName, TEntity>> e1 = null;
            return new SelectedKingdomQueryable<RasterLogName, GARRALIN.Kingdom.POCO.RasterLogName, TEntity>(kingdomQueryable as IKingdomQueryable<RasterLogName>, e1, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.RasterLogName();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RasterLogName"/> class.
        /// </summary>
        public RasterLogName()
        {
            InitializeNewEntity();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RasterLogName"/> class.
        /// </summary>
        internal RasterLogName(GARRALIN.Kingdom.POCO.RasterLogName poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RasterLogName"/> class.
        /// </summary>
        public RasterLogName(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }
       
        #endregion
    
        #region Scalar Properties

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue<string>("Name", PocoInstance.Name); }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty("Name", Name, value, PocoInstance.Name, false, 255, false, (newValue) => SetPocoName(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoName(string newValue)
        {
            PocoInstance.Name = newValue;
        }
        
        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue<string>("Abbreviation", PocoInstance.Abbreviation); }
            set
            {
                ValidateStringProperty("Abbreviation", Abbreviation, value, PocoInstance.Abbreviation, true, 255, false, (newValue) => SetPocoAbbreviation(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoAbbreviation(string newValue)
        {
            PocoInstance.Abbreviation = newValue;
        }
        
        [DataMember]
        public System.Int32? LogTypeId
        {
            get { return GetNullableIdValue("LogTypeId", PocoInstance.LogTypeId); }
            set
            {
                ValidateNullableIntReferenceIdProperty("LogTypeId", LogTypeId, value, PocoInstance.LogTypeId, (newValue) => SetPocoLogTypeId(newValue), (newValue) => { }, () => { }, (newValue) => { ResetLogType(newValue); });
            }
        }

        private void SetPocoLogTypeId(System.Int32? newValue)
        {
            PocoInstance.LogTypeId = newValue;
        }

        private void ResetLogType(System.Int32? newValue)
        {
            if (IsDeserializing)
                return;
                
            if (this.LogType != null)
            {
                var logType1 = (this.LogType.Id != newValue);
                if (logType1)
                {
                    if (this.LogType.Id > 0 || !newValue.IsNull())
                        this.LogType = null;
                }
            }
        }
        
        [DataMember]
        internal System.Int32? TypeIdValue
        {
            get { return GetPropertyValue<System.Nullable<System.Int32>>("TypeIdValue", PocoInstance.TypeIdValue); }
            set
            {
                ValidateIntNonReferenceIdProperty("TypeIdValue", TypeIdValue, value, PocoInstance.TypeIdValue, (newValue) => SetPocoTypeIdValue(newValue), newValue => { }, () => { });
            }
        }

        private void SetPocoTypeIdValue(System.Int32? newValue)
        {
            PocoInstance.TypeIdValue = newValue;
        }
        
        [DataMember]
        public System.Int32? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, (newValue) => SetPocoCreateById(newValue), newValue => { }, () => { });
            }
        }

        private void SetPocoCreateById(System.Int32? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        
        [DataMember]
        public System.DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, (newValue) => SetPocoCreateDate(newValue), newValue => { }, () => { });
            }
        }

        private void SetPocoCreateDate(System.DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
        
        [DataMember]
        public System.Int32? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, (newValue) => SetPocoLastModifyById(newValue), newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyById(System.Int32? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        
        [DataMember]
        public System.DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, (newValue) => SetPocoLastModifyDate(newValue), newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(System.DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        #endregion

        #region Navigation Properties
        
        [DataMember]
        public LogType LogType
        {
            get
            {
                if (_logType == null && PocoInstance.LogType != null)
                {
                _logType = PocoInstance.LogType.GetOrCreateEntity<LogType>();
                }
                return _logType;
            }
            set
            {
                if (!ReferenceEquals(LogType, value) || (value == null))
                {
                    var previousValue = _logType;
                    _logType = value;
                    PocoInstance.LogType = value == null ? null : value.PocoInstance;
                    FixupLogType(previousValue);
                    OnNavigationPropertyChanged("LogType");
                }
            }
        }
        private LogType _logType;
        
        [DataMember]
        internal TrackableCollection<RasterLogTrack> RasterLogTracks
        {
            get
            {
                if (_rasterLogTracks == null)
                {
                   _rasterLogTracks = new TrackableCollection<RasterLogTrack>();
                   foreach (var rasterLogTrack in PocoInstance.RasterLogTracks)
                   {
                       _rasterLogTracks.Add(rasterLogTrack.GetOrCreateEntity<RasterLogTrack>());
                   }
                   _rasterLogTracks.CollectionChanged += FixupRasterLogTracks;
                }
                return _rasterLogTracks;
            }
        }
        private TrackableCollection<RasterLogTrack> _rasterLogTracks;
        
        [DataMember]
        internal TrackableCollection<TRasterLogTrack> TRasterLogTracks
        {
            get
            {
                if (_tRasterLogTracks == null)
                {
                   _tRasterLogTracks = new TrackableCollection<TRasterLogTrack>();
                   foreach (var tRasterLogTrack in PocoInstance.TRasterLogTracks)
                   {
                       _tRasterLogTracks.Add(tRasterLogTrack.GetOrCreateEntity<TRasterLogTrack>());
                   }
                   _tRasterLogTracks.CollectionChanged += FixupTRasterLogTracks;
                }
                return _tRasterLogTracks;
            }
        }
        private TrackableCollection<TRasterLogTrack> _tRasterLogTracks;

        #endregion

        #region Entity Helpers

        /// <summary>
        /// The name of the entity set that holds instances of RasterLogName
        /// </summary>
        public override string EntitySetName
        {
            get { return "RasterLogNameSet"; }
        }

        public override System.Collections.Generic.IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var list = new System.Collections.Generic.List<ICallemexEntity>();
                if (this.LogType.IsNotNull()) list.Add(this.LogType);
                if(!RasterLogTracks.IsNullOrEmpty()) list.AddRange(RasterLogTracks);
                if(!TRasterLogTracks.IsNullOrEmpty()) list.AddRange(TRasterLogTracks);
                return list;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var msg = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(msg));
            }
        }

        protected override void ClearNavigationProperties()
        {
            LogType = null;
        }
        #endregion
    
        #region Association Fixup
        
        /// <summary>
        /// Helper method for setting navigation and nullableId properties within the Association Fixup methods.
        /// </summary>
        /// <param name="previousValue">The previous value of the reference</param>
        /// <param name="skipKeys">
        /// Whether or not nullable navigation id key properties involved in the relationship will be skipped or set.
        /// Fixups to inverse values during a fixup should skip setting the nullableid values to the null value, because in the
        /// case of identifying relationships, the entity key cannot be changed once set.  For example, Category.Products:Product.Category
        /// is a identifying relationship, Product.Category is the child with a Product.CategoryId nullableid fkey property, if a Product
        /// is disassociated from a Category, we don't want to set the Product.CategoryId to null, because it is required for identity.
        /// However in cases where Product.Category and Product.CategoryId are set to null, they should be cleaned up in the
        /// Category fixup operations
        /// </param>
    
        private void FixupLogType(LogType previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
                return;
                
            if (previousValue != null)
            {
                previousValue.RasterLogNames.Remove(this);
            }
    
            if (LogType != null)
            {
                LogType.RasterLogNames.Add(this);
                LogTypeId = LogType.Id;
            }
            else if(!skipKeys)
            {
                LogTypeId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("LogType")
                    && ChangeTracker.OriginalValues["LogType"] == LogType)
                {
                    ChangeTracker.OriginalValues.Remove("LogType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LogType", previousValue);
                }
                if (LogType != null && !LogType.ChangeTracker.ChangeTrackingEnabled)
                {
                    LogType.StartTracking();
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
                    item.RasterLogName = this;

                    FixupChangeTrackerForAddedItemOneToMany((CallemexObjectWithChangeTracker) item, "RasterLogTracks");
                }  
            }

            if (e.OldItems != null)
            {
                foreach (RasterLogTrack item in e.OldItems)
                {
                    PocoInstance.RasterLogTracks.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.RasterLogName, this))
                    {
                        item.RasterLogName = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany((CallemexObjectWithChangeTracker) item, "RasterLogTracks");
                } 
            }
        }

        private void FixupTRasterLogTracks(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;
                
            if (e.NewItems != null)
            {
                foreach (TRasterLogTrack item in e.NewItems)
                {
                    PocoInstance.TRasterLogTracks.Add(item.PocoInstance);
                    item.RasterLogName = this;

                    FixupChangeTrackerForAddedItemOneToMany((CallemexObjectWithChangeTracker) item, "TRasterLogTracks");
                }  
            }

            if (e.OldItems != null)
            {
                foreach (TRasterLogTrack item in e.OldItems)
                {
                    PocoInstance.TRasterLogTracks.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.RasterLogName, this))
                    {
                        item.RasterLogName = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany((CallemexObjectWithChangeTracker) item, "TRasterLogTracks");
                } 
            }
        }
        #endregion
    
        #region Change Tracking

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("RasterLogName.Name", Name))
                return false;
            return true;
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool> {
            { "Name", true }        };

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                    throw new InvalidOperationException("It is not valid property Name");

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            StringBuilder str = new StringBuilder();
            var delimiter = "";
            str.Append(delimiter);
            if (Name.IsNotNull()) str.Append(Name.ToString(CultureInfo.InvariantCulture));
            delimiter = ":";
            
            return str.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string> {
                "Name"
                });
            }
        }
        
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);

            foreach (var item in RasterLogTracks)
            {
                item.RasterLogNameId = id;
            }
            foreach (var item in TRasterLogTracks)
            {
                item.RasterLogNameId = id;
            }
        }

        #endregion

        #region Helper for Views and S.Queryable

        /// <summary>
        ///  The helper class help create its instance from a System.Data.IDataReader returned from it.
        ///  The columns' sequence of db table from SqlDataReader is based on the sequence of "EntityQueryTableName".
        /// </summary>
        internal override string EntityQueryTableName
        {
            get
            {
                return @"
              SELECT nm.ID AS Id, nm.Name AS Name, nm.Abbreviation AS Abbreviation, nm.TypeID as TypeId, outerset.ID as LogTypeId,
              nm.CreateByID, nm.CreateDate, nm.LastModifyByID, nm.LastModifyDate
              FROM T_Name AS nm
              INNER JOIN T_NameSpace AS ns  ON nm.NameSpaceID = ns.ID  AND ns.Name  = 'RasterLogName'
              LEFT OUTER JOIN
              (select outernm.ID, outernm.Name, outernm.TypeID from T_Name AS outernm
              INNER JOIN T_NameSpace AS outerns  ON outernm.NameSpaceID = outerns.ID  AND outerns.Name  = 'LogType') AS outerset
              ON nm.TypeID = outerset.TypeID
            ";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return @"
              SELECT NM.ID ID, NM.NAME NAME, NM.ABBREVIATION ABBREVIATION, NM.TYPEID TYPEID, OUTERSET.ID LOGTYPEID,
              NM.CREATEBYID, NM.CREATEDATE, NM.LASTMODIFYBYID, NM.LASTMODIFYDATE
              FROM T_NAME NM
              INNER JOIN T_NAMESPACE NS  ON NM.NAMESPACEID = NS.ID  AND NS.NAME  = 'RasterLogName'
              LEFT OUTER JOIN
              (SELECT OUTERNM.ID, OUTERNM.NAME, OUTERNM.TYPEID FROM T_NAME OUTERNM
              INNER JOIN T_NAMESPACE OUTERNS  ON OUTERNM.NAMESPACEID = OUTERNS.ID  AND OUTERNS.NAME  = 'LogType') OUTERSET
              ON NM.TYPEID = OUTERSET.TYPEID
            ";
            }
        }


        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string> {
            { "LogTypeId", "LogTypeId" },
            { "TypeIdValue", "TypeId" },
            { "Abbreviation", "Abbreviation" },
            { "Name", "Name" },
            { "Id", "Id" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" }        };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        /// <summary>
        /// Helper method for paged query helper class to use. Create a RasterLogName
        /// data entity from an enumerable entity set. An instance of DataReader will be returned
        /// which contains some of the selected columns from entity set.
        /// </summary>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
              return entities.Select(e => e as RasterLogName).ToList().AsDataReader();
        }



        /// <summary>
        /// TableNoneKeyView must override this method because they are not filled by tracker context,
        /// but they will be filled to entity object by selected query, and these entities by-passed tracker context,
        /// they will be lost if some updating operation will be done and they contains modified properties which have
        /// navigation relations.
        /// </summary>
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("LogType"))
            {
                ChangeTracker.OriginalValues.Remove("LogType");
            }
        }

        #endregion

        #region Helpers for View & S.Queryable

        /// <summary>
        /// Indicate entity set is a view based on the view or table(s).
        /// </summary>
        public override bool IsView
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// During updating at second phase (kingdom context), some bulk load entities, like the views and non updatable entities, which 
        /// were never loaded to tracker context can be not updated scalar properties because aren't loaded into kingdom context.
        /// This method is used to update the entities from underlying datatbase. 
        /// </summary>
        /// <param name="context">ObjectContextWrapper is used to query.</param>
        /// <param name="pocoContext">database context</param>
        /// <param name="entities">bulk load entites to update.</param>
        /// <param name="currentAuthorId">current application user id, the author id is used to filter the data which can be accessed.</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            var ids = entities.Select(e => e.Id).ToList();
            var dentities = pocoContext.RasterLogNameSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var dentityDic = dentities.GroupBy(g => g.Id).ToDictionary(e => e.Key, e => e.First());
            var allDEntityIds = dentities.Select(e => e.Id).ToList(); 
            foreach (RasterLogName entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(allDEntityIds, entity))
                {
                    var ddentity = dentityDic[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(ddentity);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }

        #endregion
        
        #region Validate Consistency for Many-Occurrence Set
 
        internal void ValidateEntity()
        {
        }

        #endregion

        #region IEntityWithAuditUserInfo Members
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
        
        string ISharedName.NamespaceName
        {
            get
            {
                return "RasterLogName";
            }
        }
        
        #endregion
}    
}
