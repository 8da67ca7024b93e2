using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using E = GARRALIN.Kingdom.POCO;
using Callemex.Data.Objects;
using Callemex.Data;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Globalization;
using System.Linq;
using System.Text;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace Callemex.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuidAttribute("{70A00150-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00150-1D5F-11D1-8BD2-006008A4FABF}")]
    [KnownType(typeof(DatumShift))]
    [DataContract(IsReference = true)]
    public partial class DatumShiftDetail : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Kingdom.POCO Instance
        internal E.DatumShiftDetail PocoInstance;

        #endregion // Kingdom.POCO Instance

        #region Primitive Properties

        [DataMember]
        public int DatumShiftId
        {
            get
            {
                return GetPropertyValue<int>("DatumShiftId", PocoInstance.DatumShiftId);
            }
            internal set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty("DatumShiftId", DatumShiftId, value, PocoInstance.DatumShiftId,
                    (newValue) => PocoInstance.DatumShiftId = (int)newValue // Set Property
                    , (newValue) =>
                    {
                        if (this.DatumShift != null)
                        { this.DatumShift.InternalDatumShiftDetails.Remove(this); }
                    } // OnOldValueIsNotNull
                    , () =>
                    {
                        if (this.DatumShift != null)
                        { this.DatumShift.InternalDatumShiftDetails.Remove(this); }
                    } // OnOldValueIsNull
                    , (newValue) => ResetDatumShift(newValue) // OnNewValueIsNotNull
                 );
            }
        }

        private void ResetDatumShift(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (this.DatumShift != null && this.DatumShift.Id != newValue)
            {
                if (this.DatumShift.Id > 0 || !newValue.IsNull())
                {
                    this.DatumShift = null;
                }
            }
        }

        [DataMember]
        public string GCCodeShift
        {
            get
            {
                return GetPropertyValue<string>("GCCodeShift", PocoInstance.GCCodeShift);
            }
            internal set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty("GCCodeShift", GCCodeShift, value, PocoInstance.GCCodeShift,
                    false, 255, false,
                    (newValue) => PocoInstance.GCCodeShift = (string)newValue
                );
            }
        }

        [DataMember]
        public string EPSGCodeShift
        {
            get
            {
                return GetPropertyValue<string>("EPSGCodeShift", PocoInstance.EPSGCodeShift);
            }
            internal set
            {
                ValidateStringProperty("EPSGCodeShift", EPSGCodeShift, value, PocoInstance.EPSGCodeShift,
                    true, 255, false,
                    (newValue) => PocoInstance.EPSGCodeShift = (string)newValue
                );
            }
        }

        [DataMember]
        internal string Reverse
        {
            get
            {
                return GetPropertyValue<string>("Reverse", PocoInstance.Reverse);
            }
            set
            {
                ValidateStringProperty("Reverse", Reverse, value, PocoInstance.Reverse,
                    false, 1, false,
                    (newValue) => PocoInstance.Reverse = (string)newValue
                );
            }
        }

        [DataMember]
        public Nullable<int> CreateById
        {
            get
            {
                return (Nullable<int>)GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById,
                    (newValue) => PocoInstance.CreateById = (Nullable<int>)newValue // Set Property
                );
            }
        }

        [DataMember]
        public Nullable<DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue<Nullable<DateTime>>("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate,
                    (newValue) => PocoInstance.CreateDate = (Nullable<DateTime>)newValue // Set Property
                );
            }
        }

        [DataMember]
        public Nullable<int> LastModifyById
        {
            get
            {
                return (Nullable<int>)GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById,
                    (newValue) => PocoInstance.LastModifyById = (Nullable<int>)newValue // Set Property
                );
            }
        }

        [DataMember]
        public Nullable<DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue<Nullable<DateTime>>("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate,
                    (newValue) => PocoInstance.LastModifyDate = (Nullable<DateTime>)newValue // Set Property
                );
            }
        }
        #endregion // Primitive Properties

        #region Navigation Properties
        private DatumShift _datumShift;
        [DataMember]
        internal DatumShift DatumShift
        {
            get
            {
                if (_datumShift == null && PocoInstance.DatumShift != null)
                {
                    _datumShift = PocoInstance.DatumShift.GetOrCreateEntity<DatumShift>();
                }
                return _datumShift;
            }
            set
            {
                if ((this.DatumShift != value) || (value == null))
                {
                    DatumShift previousValue = this._datumShift;
                    this._datumShift = value;
                    PocoInstance.DatumShift = value == null ? null : value.PocoInstance;
                    // Since we are not using partial method FixupDatumShift, we are calling it manually
                    FixupDatumShift(previousValue);
                    OnNavigationPropertyChanged("DatumShift");
                }
            }
        }
        #endregion  // Navigation Properties     

        #region Entity Factory Methods & Methods used to create different type of entity.

        #region Constructors

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DatumShiftDetail, E.DatumShiftDetail, TResult>(
                 kingdomQueryable as IKingdomQueryable<DatumShiftDetail>,
                    originalExpression as Expression<Func<DatumShiftDetail, TResult>>,
                    currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<DatumShiftDetail, TEntity>> newClause = null;
            return new SelectedKingdomQueryable<DatumShiftDetail, E.DatumShiftDetail, TEntity>(
                 kingdomQueryable as IKingdomQueryable<DatumShiftDetail>,
                    newClause,
                    currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            this.PocoInstance = new E.DatumShiftDetail();
            this.BaseInitialize(this.PocoInstance, Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Constructor For new object
        /// </summary>
        public DatumShiftDetail()
            : base()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Constructor for loading data in DB using standard Dot net query
        /// </summary>
        /// <param name="poco"></param>
        internal DatumShiftDetail(E.DatumShiftDetail poco) : base()
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, Data.Objects.ObjectState.Unchanged, CRUDOption.None); // Initialize entity with the POCO
        }

        public DatumShiftDetail(CRUDOption option)
            : this()
        {
            this.EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }
        #endregion // Constructors
        #endregion // Entity Factory Methods & Methods used to create different type of entity.

        #region Methods used when entities are created by entity framework

        #region Methods Required for Attrition
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }
            Collection<CallemexEntity> deletedEntities = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                DatumShiftDetail e = CreateEntityAsDeleted((int)id);
                deletedEntities.Add(e);
            }
            return deletedEntities;
        }

        internal static DatumShiftDetail CreateEntityAsDeleted(int id)
        {
            var e = new DatumShiftDetail { Id = id };
            e.MarkAsDeleted();
            return e;
        }

        #endregion // Methods Required for Attrition

        public override string EntitySetName
        {
            get { return "DatumShiftDetailSet"; }
        }

        /// <summary>
        /// This property returns all the navigation entities held by CallemexEntity instance.
        /// If there is no navigation entity then, it returns empty collection.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> allNavigationEntities = new List<ICallemexEntity>();
                if (this.DatumShift.IsNotNull())
                    allNavigationEntities.Add(this.DatumShift);
                return allNavigationEntities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var message = string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(message));
            }
        }
        /// <summary>
        ///  To clear all the navigation properties, so it can garbage collected.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            this.DatumShift = null;
        }

        #region Fixup Partial Methods
        private void FixupDatumShift(DatumShift previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                previousValue.InternalDatumShiftDetails.Remove(this);
            }

            if (this.DatumShift != null)
            {
                this.DatumShift.InternalDatumShiftDetails.Add(this);
                // Update child entity reference property from this entity
                DatumShiftId = this.DatumShift.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DatumShift")
                    && (ChangeTracker.OriginalValues["DatumShift"] == this.DatumShift))
                {
                    ChangeTracker.OriginalValues.Remove("DatumShift");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DatumShift", previousValue);
                }
                if (this.DatumShift != null && !this.DatumShift.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.DatumShift.StartTracking();
                }
            }
        }

        #endregion // Fixup Partial Methods
        #endregion // Methods used when entities are created by entity framework

        #region Natural Key Validation

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";

            if (!ValidateNaturalKey("DatumShiftDetail.DatumShiftId", DatumShiftId)) return false;
            if (!ValidateNaturalKey("DatumShiftDetail.GCCodeShift", GCCodeShift)) return false;
            return true;
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()
            {
                { "DatumShiftId", true },
                { "GCCodeShift", true }
            };

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        #endregion //Natural Key Validation

        #region Surrogate Key

        internal override string GetCompositekeysString()
        {
            StringBuilder Id = new StringBuilder();

            string delimiter = "";
            Id.Append(delimiter);
            if (DatumShiftId.IsNotNull())
            {
                Id.Append(DatumShiftId.ToString(CultureInfo.InvariantCulture));
            }

            delimiter = ":";
            Id.Append(delimiter);
            if (GCCodeShift.IsNotNull())
            {
                Id.Append(GCCodeShift.ToString(CultureInfo.InvariantCulture));
            }

            delimiter = ":";

            return Id.ToString();
        }

        internal override System.Collections.ObjectModel.ReadOnlyCollection<string> CompositeKeys
        {
            get { return new ReadOnlyCollection<string>(new List<string> { "DatumShiftId", "GCCodeShift" }); }
        }

        #endregion //Surrogate Key

        #region Reference Id
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        #endregion // Reference Id

        #region Database Operation Methods

        internal override string EntityQueryTableName { get { return "T_DatumShiftDetail"; } }
        internal override string EntityQueryOracleTableName { get { return "T_DATUMSHIFTDETAIL"; } }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
           {
             { "DatumShiftId", "DatumShiftID" },
             { "Id", "ID" },
             { "Reverse", "Reverse" },
             { "EPSGCodeShift", "EPSGCodeShift" },
             { "GCCodeShift", "GCCodeShift" },
             { "CreateById", "CreateByID" },
             { "CreateDate", "CreateDate" },
             { "LastModifyById", "LastModifyByID" },
             { "LastModifyDate", "LastModifyDate" },
           };

        internal override System.Data.IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as DatumShiftDetail).ToList().AsDataReader();
        }
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("DatumShift"))
            {
                ChangeTracker.OriginalValues.Remove("DatumShift");
            }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context,
            E.KingdomContext pocoContext,
            List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            { return; }
        
            var entityIds = entities.Select(e => e.Id).ToList();
            var pocoEntities = pocoContext.DatumShiftDetailSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            var pocoEntitydictionary = pocoEntities.ToDictionary(e => e.Id);
            List<int> presentDbIds = pocoEntities.Select(e => e.Id).ToList();
            foreach (DatumShiftDetail entity in entities)
            {
              
                if (!IdDoesNotExistsInDatabase(presentDbIds, entity))
                {
                    var pocoEntity = pocoEntitydictionary[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions = entity.BulkActions | Callemex.Entities.CallemexEntity.BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }
        internal void ValidateEntity()
        {

        }
        #endregion

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #region [Method] DatumShiftDetail(String gCCodeShift, String ePSGCodeShift, bool isReverse)

        public DatumShiftDetail(String gCCodeShift, String ePSGCodeShift, bool isReverse)
        {
            InitializeNewEntity();
            GCCodeShift = gCCodeShift == null ? null : gCCodeShift.Trim();
            EPSGCodeShift = ePSGCodeShift == null ? null : ePSGCodeShift.Trim();
            Reverse = isReverse ? "Y" : "N";
        }
        #endregion //Method


        #region IsReverse
        public bool IsReverse
        {
            get
            {
                if (Reverse.IsNotNull() && Reverse.StartsWith("Y", true, System.Globalization.CultureInfo.InvariantCulture))
                    return true;
                return false;
            }
        } //IsReverse
        #endregion //IsReverse

        public static class PropertyName
        {
            public static System.Collections.ObjectModel.Collection<string> NaturalKeyPropertyNames =
                new System.Collections.ObjectModel.Collection<string>(
                    new System.Collections.Generic.List<string> { "DatumShiftId", "GCCodeShift" });

            public const string Id = "Id";
            public const string DatumShiftId = "DatumShiftId";
            public const string GCCodeShift = "GCCodeShift";
            public const string EPSGCodeShift = "EPSGCodeShift";
            public const string Reverse = "Reverse";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }
    }
}
