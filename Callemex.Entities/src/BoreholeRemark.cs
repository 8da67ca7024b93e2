namespace Callemex.Entities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Objects;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Resources;
    using System.Runtime.Serialization;
    using System.Text;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Microsoft.SqlServer.Server;
    using Callemex.Data.Objects;
    using Callemex.Entities.Files;
    using Callemex.Entities.Properties;
    using Callemex.Exceptions;
    using ObjectState = Callemex.Data.Objects.ObjectState;

    [DataContract(IsReference = true)]
    [KnownType(typeof(Borehole))]
    [TableGuid("{70A00047-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00047-1D5F-11D1-8BD2-006008A4FABF}")]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    public class BoreholeRemark : CallemexEntity, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.BoreholeRemark PocoInstance;

        private Borehole _borehole;

        #region Primitive Entities Factory Methods

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<BoreholeRemark, GARRALIN.Kingdom.POCO.BoreholeRemark, TResult>(kingdomQueryable as IKingdomQueryable<BoreholeRemark>, originalExpression as Expression<Func<BoreholeRemark, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<BoreholeRemark, TEntity>> nullref = null;
            return new SelectedKingdomQueryable<BoreholeRemark, GARRALIN.Kingdom.POCO.BoreholeRemark, TEntity>(kingdomQueryable as IKingdomQueryable<BoreholeRemark>, nullref, currentAuthorId);
        }

        #endregion

        #region Constructors

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.BoreholeRemark();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Initializes a new instance of BoreholeRemark.
        /// </summary>
        public BoreholeRemark()
            : base()
        {
            this.InitializeNewEntity();
        }

        /// <summary>
        /// POCO based BoreholeRemark constructor.
        /// </summary>
        internal BoreholeRemark(GARRALIN.Kingdom.POCO.BoreholeRemark poco)
            : base()
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.Update);
        }
        public BoreholeRemark(CRUDOption option)
            : base()
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        #endregion

        #region Methods

        #endregion

        #region Properties

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }

        #region BoreholeId

        [DataMember]
        public Int32 BoreholeId
        {
            get
            {
                return this.GetPropertyValue<Int32>("BoreholeId", this.PocoInstance.BoreholeId);
            }
            set
            {
                this._dbCompositeKeysString = null;
                this.ValidateIntReferenceIdProperty("BoreholeId", this.BoreholeId, value, this.PocoInstance.BoreholeId, (newValue) => { this.SetPocoBoreholeId(newValue); }, (newValue) => { }, () => { }, (newValue) => { this.ResetBorehole(newValue); });
            }
        }

        private void SetPocoBoreholeId(Int32 newValue)
        {
            this.PocoInstance.BoreholeId = newValue;
        }

        private void ResetBorehole(Int32 newValue)
        {
            // Avoid resetting the related navigation object while deserialization
            if (this.IsDeserializing)
            {
                return;
            }

            if (this.Borehole != null && this.Borehole.Id != newValue)
            {
                if ((this.Borehole.Id > 0) || (!newValue.IsNull()))
                {
                    this.Borehole = null;
                }
            }
        }
        #endregion

        #region ParentIID

        [DataMember]
        internal string ParentIID
        {
            get
            {
                return this.GetPropertyValue<string>("ParentIID", this.PocoInstance.ParentIID);
            }
            set
            {
                this._dbCompositeKeysString = null;
                this.ValidateStringProperty("ParentIID", this.ParentIID, value, this.PocoInstance.ParentIID, true, 255, false, (newValue) => { this.SetPocoParentIID(newValue); }, (newValue) => { }, () => { });
            }
        }

        private void SetPocoParentIID(String newValue)
        {
            this.PocoInstance.ParentIID = newValue;
        }
        #endregion

        #region Summary

        [DataMember]
        public string Summary
        {
            get
            {
                return this.GetPropertyValue<string>("Summary", this.PocoInstance.Summary);
            }
            set
            {
                this.ValidateStringProperty("Summary", this.Summary, value, this.PocoInstance.Summary, true, 4000, false, (newValue) => { this.SetPocoSummary(newValue); }, (newValue) => { }, () => { });
            }
        }

        private void SetPocoSummary(String newValue)
        {
            this.PocoInstance.Summary = newValue;
        }
        #endregion

        #region CreateById

        [DataMember]
        public Nullable<Int32> CreateById
        {
            get
            {
                return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, (newValue) => { this.SetPocoCreateById(newValue); }, (newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateById(Nullable<Int32> newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }
        #endregion

        #region CreateDate

        [DataMember]
        public Nullable<DateTime> CreateDate
        {
            get
            {
                return this.GetPropertyValue<Nullable<DateTime>>("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                this.ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, (newValue) => { this.SetPocoCreateDate(newValue); }, (newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateDate(Nullable<DateTime> newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }
        #endregion

        #region LastModifyById

        [DataMember]
        public Nullable<Int32> LastModifyById
        {
            get
            {
                return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, (newValue) => { this.SetPocoLastModifyById(newValue); }, (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyById(Nullable<Int32> newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }
        #endregion

        #region LastModifyDate

        [DataMember]
        public Nullable<DateTime> LastModifyDate
        {
            get
            {
                return this.GetPropertyValue<Nullable<DateTime>>("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, (newValue) => { this.SetPocoLastModifyDate(newValue); }, (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(Nullable<DateTime> newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }
        #endregion
        #endregion

        #region Related One to One or Many to One Properties

        #region Borehole

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if (this._borehole == null && this.PocoInstance.Borehole != null)
                {
                    this._borehole = this.PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }
                return this._borehole;
            }
            set
            {
                if (this.Borehole != value || value == null)
                {
#pragma warning disable 78
                    Borehole previousValue = this._borehole;
                    this._borehole = value;
                    this.PocoInstance.Borehole = (value == null) ? null : value.PocoInstance;
                    this.FixupBorehole(previousValue);
                    this.OnNavigationPropertyChanged("Borehole");
#pragma warning restore 78
                }
            }
        }

        #endregion
        #endregion

        #region Factory Methods

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<Int32> ids)
        {
            if (ids == null) { return new Collection<CallemexEntity>(); }
            Collection<CallemexEntity> collection = new Collection<CallemexEntity>();
            foreach (Int32 id in ids)
            {
                collection.Add(CreateEntityAsDeleted(id));
            }
            return collection;
        }

        internal static BoreholeRemark CreateEntityAsDeleted(Int32 id)
        {
            var entity = new BoreholeRemark() { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }
        #endregion

        #region Overriden Methods
        public override string EntitySetName
        {
            get
            {
                return "BoreholeRemarkSet";
            }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var list = new List<ICallemexEntity>();
                if (this.Borehole.IsNotNull())
                {
                    list.Add(this.Borehole);
                }
                return list;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var errorMessage = String.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
        }

        protected override void ClearNavigationProperties()
        {
            this.Borehole = null;
        }
        #endregion

        #region Private methods

        private void FixupBorehole(Borehole previousValue)
        {
            // Avoid the fixup while deserialization
            if (this.IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.BoreholeRemarks.Remove(this);
            }

            if (this.Borehole != null)
            {
                this.Borehole.BoreholeRemarks.Add(this);
                this.BoreholeId = this.Borehole.Id;
            }

            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("Borehole")
                    && (this.ChangeTracker.OriginalValues["Borehole"] == this.Borehole))
                {
                    this.ChangeTracker.OriginalValues.Remove("Borehole");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("Borehole", previousValue);
                }
                if ((this.Borehole != null) && (!this.Borehole.ChangeTracker.ChangeTrackingEnabled))
                {
                    this.Borehole.StartTracking();
                }
            }
        }
        #endregion

        #region Natural Key

        internal override bool IsNaturalKeyModified()
        {
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";

            if (!ValidateNaturalKey("BoreholeRemark.BoreholeId", this.BoreholeId)) return false;
            if (!ValidateNaturalKey("BoreholeRemark.ParentIID", this.ParentIID)) return false;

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
            StringBuilder sb = new StringBuilder();
            string delimiter = "";
            sb.Append(delimiter);
            if (this.BoreholeId.IsNotNull())
            {
                sb.Append(this.BoreholeId.ToString(CultureInfo.InvariantCulture));
            }
            delimiter = ":";
            sb.Append(delimiter);
            if (this.ParentIID.IsNotNull())
            {
                sb.Append(this.ParentIID.ToString());
            }
            delimiter = ":";
            return sb.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>() { "BoreholeId", "ParentIID" });
            }
        }
        #endregion

        #region Methods

        internal override void SetIdAndUpdateItsAssociationReferenceId(Int32 id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        internal override string EntityQueryTableName
        {
            get
            {
                return @"
              SELECT ID AS Id, ParentID AS BoreholeId, ParentIID, DateCreated, Summary,
              CreateDate, CreateByID, LastModifyDate, LastModifyByID
              FROM T_Comment
              WHERE ParentIID = '{70A00009-1D5F-11D1-8BD2-006008A4FABF}'
            ";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return @"
              SELECT ID ID, PARENTID BOREHOLEID, PARENTIID, DATECREATED, SUMMARY,
              CREATEDATE, CREATEBYID, LASTMODIFYDATE, LASTMODIFYBYID
              FROM T_COMMENT
              WHERE PARENTIID = '{70A00009-1D5F-11D1-8BD2-006008A4FABF}'
            ";
            }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as BoreholeRemark).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (this.ChangeTracker.OriginalValues.ContainsKey("Borehole"))
                this.ChangeTracker.OriginalValues.Remove("Borehole");
        }

        public override bool IsView
        {
            get { return true; }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities==null || entities.Count() == 0 || pocoContext == null) return;
            var ids = entities.Select(e => e.Id).ToList();
            var pocoEntities = pocoContext.BoreholeRemarkSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var dictination = pocoEntities.ToDictionary(e => e.Id);
            var allEntityIds = pocoEntities.Select(e => e.Id).ToList();
            foreach (BoreholeRemark entity in entities)
            {
                if (IdDoesNotExistsInDatabase(allEntityIds, entity))
                    continue;
                var entityFromDb = dictination[entity.Id];
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(entityFromDb);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }

        internal void ValidateEntity()
        {

        }
        #endregion


        #region IEntityWithAuditUserInfo implementation

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        #endregion

        internal override void CustomInitialization()
        {
            this.ParentIID = "{70A00009-1D5F-11D1-8BD2-006008A4FABF}";
        }

        #region PropertyName Class

        public static class PropertyName
        {
            #region Properties

            public const string Id = "Id";
            public const string BoreholeId = "BoreholeId";
            public const string ParentIID = "ParentIID";
            public const string Summary = "Summary";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";


            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<String>() { "BoreholeId", "ParentIID" }); 

            #endregion
        }
        #endregion
        private static  Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>() 
        { 
          { "BoreholeId", true }, { "ParentIID", true }
        };
        private static  Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>() 
        { 
          { "BoreholeId", "BoreholeId" }, { "Id", "Id" }, { "Summary", "Summary" }, { "ParentIID", "ParentIID" }, 
          { "CreateById", "CreateByID" }, { "CreateDate", "CreateDate" }, { "LastModifyById", "LastModifyByID" }, { "LastModifyDate", "LastModifyDate" }
        };
    }
}
