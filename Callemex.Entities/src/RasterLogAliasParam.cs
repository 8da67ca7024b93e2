using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Entities;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace Callemex.Entities
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Source))]
    [TableGuid("{D36FDD93-E896-4B04-9C6B-06C8C6BE7BB0}")]
    [ObjectGuid("{D36FDD93-E896-4B04-9C6B-06C8C6BE7BB0}")]
    internal class RasterLogAliasParam : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.RasterLogAliasParam PocoInstance;
        private Source _source;

        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RasterLogAliasParam, GARRALIN.Kingdom.POCO.RasterLogAliasParam, TResult>(kingdomQueryable as IKingdomQueryable<RasterLogAliasParam>, originalExpression as Expression<Func<RasterLogAliasParam, TResult>>, currentAuthorId);
        }

        public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<RasterLogAliasParam, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<RasterLogAliasParam, GARRALIN.Kingdom.POCO.RasterLogAliasParam, TEntity>(kingdomQueryable as IKingdomQueryable<RasterLogAliasParam>, originalExpression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.RasterLogAliasParam();
    
            BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public RasterLogAliasParam()
        {
            this.InitializeNewEntity();
        }
    
        internal RasterLogAliasParam(GARRALIN.Kingdom.POCO.RasterLogAliasParam poco)
        {
            this.PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public RasterLogAliasParam(CRUDOption option)
        {
            this.InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }
    
        [DataMember]
        public System.Nullable<int> CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, PocoInstance.CreateById, SetPocoCreateById, (System.Nullable<int> newValue) =>
                    {
                    }, () => 
                    {
                    }
                );
            }
        }
        private void SetPocoCreateById(System.Nullable<int> newValue)
        { 
            this.PocoInstance.CreateById = newValue;
        }
        
        [DataMember]
        public System.Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, (System.Nullable<int> newValue) =>
                    {
                    }, () => 
                    {
                    }
                );
            }
        }
        private void SetPocoLastModifyById(System.Nullable<int> newValue)
        { 
            this.PocoInstance.LastModifyById = newValue;
        }
        
        [DataMember]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {
                this.ValidateDateTimeProperty("CreateDate", this.CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, (System.Nullable<System.DateTime> newValue) =>
                    {
                    }, () => 
                    {
                    }
                );
            }
        }
        private void SetPocoCreateDate(System.Nullable<System.DateTime> newValue)
        { 
            this.PocoInstance.CreateDate = newValue;
        }
        
        [DataMember]
        public string CreateBy
        {
            get
            {
                return GetPropertyValue<string>("CreateBy", PocoInstance.CreateBy);
            }
            internal set
            {
                this.ValidateStringProperty("CreateBy", CreateBy, value, PocoInstance.CreateBy, true, 255, false, SetPocoCreateBy, (string newValue) =>
                    {
                    }, () => 
                    {
                    }
                );
            }
        }
        private void SetPocoCreateBy(string newValue)
        { 
            this.PocoInstance.CreateBy = newValue;
        }

        [DataMember]
        public System.Nullable<int> LogNameId
        {
            get
            {
                return GetNullableIdValue("LogNameId", PocoInstance.LogNameId);
            }
            set
            {
                if(MarkAttributeAsDirty(_IsNaturalKeyAndRequiredPropertyDirectory["LogNameId"]))
                {
                    _dbCompositeKeysString = null;
                    this.ValidateIntNonReferenceIdProperty("LogNameId", this.LogNameId, value, PocoInstance.LogNameId, SetPocoLogNameId, (System.Nullable<int> newValue) =>
                        {
                        }, () => 
                        {
                        }
                    );
                }
            }
        }
        private void SetPocoLogNameId(System.Nullable<int> newValue)
        { 
            this.PocoInstance.LogNameId = newValue;
        }

        [DataMember]
        public System.Nullable<int> LogNameAliasId
        {
            get
            {
                return GetNullableIdValue("LogNameAliasId", PocoInstance.LogNameAliasId);
            }
            set
            {
                if(MarkAttributeAsDirty(_IsNaturalKeyAndRequiredPropertyDirectory["LogNameAliasId"]))
                {
                    _dbCompositeKeysString = null;
                    this.ValidateIntNonReferenceIdProperty("LogNameAliasId", this.LogNameAliasId, value, PocoInstance.LogNameAliasId, SetPocoLogNameAliasId, (System.Nullable<int> newValue) =>
                        {
                        }, () => 
                        {
                        }
                    );
                }
            }
        }
        private void SetPocoLogNameAliasId(System.Nullable<int> newValue)
        { 
            this.PocoInstance.LogNameAliasId = newValue;
        }
        
        [DataMember]
        public System.Nullable<int> SourceId
        {
            get
            {
                return GetNullableIdValue("SourceId", PocoInstance.SourceId);
            }
            set
            {
                this.ValidateNullableIntReferenceIdProperty("SourceId", SourceId, value, PocoInstance.SourceId, SetPocoSourceId, (System.Nullable<int> newValue) =>
                    {
                    }, () => 
                    {
                    }, (System.Nullable<int> newValue) =>
                    {
                        ResetSource(newValue);
                    }
                );
            }
        }
        private void SetPocoSourceId(System.Nullable<int> newValue)
        { 
            this.PocoInstance.SourceId = newValue;
        }

        private void ResetSource(System.Nullable<int> newValue)
        {
            if (this.IsDeserializing)
                return;
            if (this.Source != null && this.Source.Id != newValue && (this.Source.Id > 0 || newValue != null))
                this.Source = null;
        }
    
        
        [DataMember]
        public System.Nullable<double> Scale
        {
            get
            {
                return GetPropertyValue<System.Nullable<double>>("Scale", PocoInstance.Scale);
            }
            set
            {
                this.ValidateNullableDoubleProperty(false, "Scale", this.Scale, value, PocoInstance.Scale, SetPocoScale, (System.Nullable<double> newValue) =>
                    {
                    }, () => 
                    {
                    }
                );
            }
        }
        private void SetPocoScale(System.Nullable<double> newValue)
        { 
            this.PocoInstance.Scale = newValue;
        }
        
        [DataMember]
        public System.Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {
                this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, (System.Nullable<System.DateTime> newValue) =>
                    {
                    }, () => 
                    {
                    }
                );
            }
        }
        private void SetPocoLastModifyDate(System.Nullable<System.DateTime> newValue)
        { 
            this.PocoInstance.LastModifyDate = newValue;
        }
        
        [DataMember]
        public string LastModifyBy
        {
            get
            {
                return GetPropertyValue<string>("LastModifyBy", PocoInstance.LastModifyBy);
            }
            internal set
            {
                this.ValidateStringProperty("LastModifyBy", LastModifyBy, value, PocoInstance.LastModifyBy, true, 255, false, SetPocoLastModifyBy, (string newValue) =>
                    {
                    }, () => 
                    {
                    }
                );
            }
        }
        private void SetPocoLastModifyBy(string newValue)
        { 
            this.PocoInstance.LastModifyBy = newValue;
        }
    
        [DataMember]
        public Source Source
        {
            get
            {
                if (_source == null
                    && PocoInstance.Source != null)
                {
                    _source = PocoInstance.Source.GetOrCreateEntity<Source>();
                }
                return _source;
            }
            set
            {
                
                
                if (!object.ReferenceEquals(this.Source, value) || value == null)
                {
                    var previousValue = _source;
                    _source = value;
                    this.PocoInstance.Source = value == null ? null : value.PocoInstance;
                    FixupSource(previousValue);
                    this.OnNavigationPropertyChanged("Source");
                }
            }
        }
        
    
        public override string EntitySetName {
            get { return "RasterLogAliasParamSet"; }
        }
        
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
    		{
                var enties = new List<ICallemexEntity>();
                if (this.Source.IsNotNull())
                {
                    enties.Add(this.Source);
                }
                return enties;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var errorMessage = String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(errorMessage));
            }
        }
        protected override void ClearNavigationProperties()
        {
            this.Source = null;
        }

        private void FixupSource(Source previousValue, bool skipKeys = false)
        {
            if (this.IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null)
            {
                previousValue.RasterLogAliasParams.Remove(this);
            }
    
            if (this.Source != null)
            {
                this.Source.RasterLogAliasParams.Add(this);
                this.SourceId = this.Source.Id;
            }
            else if (!skipKeys)
            {
                this.SourceId = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Source")
                    && (ChangeTracker.OriginalValues["Source"] == this.Source))
                {
                    ChangeTracker.OriginalValues.Remove("Source");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Source", previousValue);
                }
                if (this.Source != null && !this.Source.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.Source.StartTracking();
                }
            }
        }
        
        
        #region Natural Key Support

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => RasterLogAliasParam.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            StringBuilder dbCompositeKeys = new StringBuilder();
            string dbCompositeKeySegment = "";
            dbCompositeKeys.Append(dbCompositeKeySegment);
            if (LogNameId.IsNotNull())
            {
                dbCompositeKeys.Append(LogNameId.ToString());
            }
            dbCompositeKeySegment = ":";
            dbCompositeKeys.Append(dbCompositeKeySegment);
            if (LogNameAliasId.IsNotNull())
            {
                dbCompositeKeys.Append(LogNameAliasId.ToString());
            }
            dbCompositeKeySegment = ":";
            return dbCompositeKeys.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string> { "LogNameId", "LogNameAliasId" });
            }
        }

        // special implementation   
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        #endregion

        #region Default Database Mapping Information

        // note that this mapping information may not be final because people could later inherite this generated class and define new mapping information on its own
        static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool> { { "LogNameId", false }, { "LogNameAliasId", false } };

        internal override string EntityQueryTableName
        {
            get
            {
                return "T_RasterLogAliasParam";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_RASTERLOGALIASPARAM";
            }
        }

        // special implementation
        // In case of SQLQUery Function code first convension will be used
        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string> 
        { 
            {"LastModifyBy", "LastModifyBy"}, 
            {"CreateBy", "CreateBy"}, 
            {"CreateDate", "CreateDate"}, 
            {"LastModifyDate", "LastModifyDate"}, 
            {"LastModifyById", "LastModifyByID"}, 
            {"CreateById", "CreateByID"}, 
            {"SourceId", "SourceID"}, 
            {"LogNameAliasId", "LogNameAliasID"}, 
            {"LogNameId", "LogNameID"}, 
            {"Id", "ID"}, 
            {"Scale", "Scale"} 
        };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return RasterLogAliasParam._dBAttributeColumnPairs;
            }
        }

        internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as RasterLogAliasParam).ToList().AsDataReader();
        }

        #endregion

        #region Clean up ChangeList Methods

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("Source"))
            {
                ChangeTracker.OriginalValues.Remove("Source");
            }
        }
        #endregion
   
        #region UpdateEntity From Database Methods

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;
            // bulk load current database value
            List<int> ids = entities.Select(e => e.Id).ToList();
            var pocoEntites = pocoContext.RasterLogAliasParamSet.AsNoTracking().WhereIn(e => e.Id, ids);
            Dictionary<int, GARRALIN.Kingdom.POCO.RasterLogAliasParam> pocoIdMapping = pocoEntites.ToDictionary(e => e.Id);
            List<int> dbIDs = pocoEntites.Select(e => e.Id).ToList();

            // update objects in list
            foreach (RasterLogAliasParam e in entities)
            {
                if (IdDoesNotExistsInDatabase(dbIDs, e))
                {
                    continue;
                }
                var dataobject = pocoIdMapping[e.Id];
                e.StopTracking();
                e.BulkActions |= BulkActionFlags.BulkLoad;
                e.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dataobject);
                e.RemoveModifiedNavigationPropertyFromModifiedList();
                e.StartTracking();
            }
        }
        #endregion

        internal void ValidateEntity()
        {
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }


        #region NaturalKeys Informations
        
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";
            public const string CreateDate = "CreateDate";       
            public const string CreateBy = "CreateBy";
            public const string LogNameId = "LogNameId";
            public const string LogNameAliasId = "LogNameAliasId";
            public const string SourceId = "SourceId";
            public const string Scale = "Scale";
            public const string LastModifyDate = "LastModifyDate";       
            public const string LastModifyBy = "LastModifyBy";
    
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> { "LogNameId", "LogNameAliasId" });
    
        }
        #endregion

        /// <summary>
        /// Every attribute change goes ahead; a natural key's change also drops the cached key string.
        /// </summary>
        private bool MarkAttributeAsDirty(bool isNaturalKey)
        {
            if (isNaturalKey)
            {
                _dbCompositeKeysString = null;
            }

            return true;
        }
    }
}
