using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Runtime.Serialization;

using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;

using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using POCO = GARRALIN.Kingdom.POCO;

namespace Callemex.Entities
{
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(IntervalRecord))]
    [KnownType(typeof(IntervalAttribute))]
    [TableGuidAttribute("{6E9C665F-1B2F-402B-9CD6-2F9450AE56F9}")]
    [ObjectGuidAttribute("{6E9C665F-1B2F-402B-9CD6-2F9450AE56F9}")]
    public class IntervalTextValue : CallemexEntity, IEntityWithAuditUserInfo
    {
    #region Static Methods
    #region GetInstance Methods

        /// <summary>
        /// Creates a new <see cref="ISelectedKingdomQueryable"/> that projects the result of executing the specified
        /// originalExpression against the specified kingdomQueryable.
        /// </summary>
        /// <returns>An instance of ISelectedKingdomQueryable.</returns>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
            IKingdomQueryable<TEntity> kingdomQueryable,
            System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression,
            Int32 currentAuthorId)
        {
            return new SelectedKingdomQueryable<IntervalTextValue, POCO.IntervalTextValue, TResult>(kingdomQueryable as IKingdomQueryable<IntervalTextValue>, originalExpression as System.Linq.Expressions.Expression<Func<IntervalTextValue, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Creates a new <see cref="ISelectedKingdomQueryable"/> that projects the result of executing originalExpression
        /// against the specified kingdomQueryable.
        /// </summary>
        /// <returns>An instance of ISelectedKingdomQueryable.</returns>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(
            IKingdomQueryable<TEntity> kingdomQueryable,
            Int32 currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<IntervalTextValue, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<IntervalTextValue, POCO.IntervalTextValue, TEntity>(kingdomQueryable as IKingdomQueryable<IntervalTextValue>, originalExpression, currentAuthorId);
        }

        #endregion
    #endregion

    #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="IntervalTextValue"/> class using default values.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new POCO.IntervalTextValue();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.None);
        }

        /// <summary>
        /// Initializes a new instance of <see cref="IntervalTextValue"/> class.
        /// </summary>
        public IntervalTextValue()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Creates an Callemex instance of the specified POCO entity.
        /// </summary>
        internal IntervalTextValue(POCO.IntervalTextValue poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Initializes a new instance of <see cref="IntervalTextValue"/> class using the specified <see cref="CRUDOption"/>.
        /// </summary>
        /// <param name="option">Specifies the type of CRUD option</param>
        public IntervalTextValue(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }
    #endregion
    #region Properties
        #region POCO Instance
        internal POCO.IntervalTextValue PocoInstance;
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        #endregion

        #region Simple Scalar Properties
        /// <summary>
        /// Gets the value of the IntervalAttributeId.
        /// </summary>
        [DataMember]
        public int IntervalAttributeId
        {
            get
            {
                return GetPropertyValue(PropertyName.IntervalAttributeId, PocoInstance.IntervalAttributeId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.IntervalAttributeId, IntervalAttributeId, value,
                    PocoInstance.IntervalAttributeId, SetPocoIntervalAttributeId, newValue => { }, () => { }, newValue => ResetIntervalAttribute(newValue));
            }
        }

        private void SetPocoIntervalAttributeId(int newValue)
        {
            PocoInstance.IntervalAttributeId = newValue;
        }

        private void ResetIntervalAttribute(int newValue)
        {   // This reset function is for navigation property not match with the reference id
            if (IsDeserializing)    // We don't need to keep consistent while deserailizing
                return;

            if (IntervalAttribute != null && IntervalAttribute.Id != newValue)
            {   // We shouldn't null the navigation scalar instance if instance id = 0 and new value is null
                if (IntervalAttribute.Id > 0 || ObjectExtensions.IsNull(newValue) == false)
                    IntervalAttribute = null;
            }
        }

        /// <summary>
        /// Gets the value of the IntervalRecordId.
        /// </summary>
        [DataMember]
        public int IntervalRecordId
        {
            get
            {
                return GetPropertyValue(PropertyName.IntervalRecordId, PocoInstance.IntervalRecordId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.IntervalRecordId, IntervalRecordId, value,
                    PocoInstance.IntervalRecordId, SetPocoIntervalRecordId, newValue => { }, () => { }, newValue => ResetIntervalRecord(newValue));
            }
        }

        private void SetPocoIntervalRecordId(int newValue)
        {
            PocoInstance.IntervalRecordId = newValue;
        }

        private void ResetIntervalRecord(int newValue)
        {   // This reset function is for navigation property not match with the reference id
            if (IsDeserializing)    // We don't need to keep consistent while deserailizing
                return;

            if (IntervalRecord != null && IntervalRecord.Id != newValue)
            {   // We shouldn't null the navigation scalar instance if instance id = 0 and new value is null
                if (IntervalRecord.Id > 0 || ObjectExtensions.IsNull(newValue) == false)
                    IntervalRecord = null;
            }
        }

        /// <summary>
        /// Gets the value of the Value.
        /// </summary>
        [DataMember]
        public string Value
        {
            get
            {
                return GetPropertyValue(PropertyName.Value, PocoInstance.Value);
            }
            set
            {
                ValidateStringProperty(PropertyName.Value, Value, value,
                    PocoInstance.Value, false, 255, false, SetPocoValue, newValue => { }, () => { });
            }
        }

        private void SetPocoValue(string newValue)
        {
            PocoInstance.Value = newValue;
        }

        /// <summary>
        /// Gets the value of the CreateById.
        /// </summary>
        [DataMember]
        public Int32? CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value,
                    PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { });
            }
        }

        private void SetPocoCreateById(Int32? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        /// <summary>
        /// Gets the value of the CreateDate.
        /// </summary>
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value,
                    PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        /// <summary>
        /// Gets the value of the LastModifyById.
        /// </summary>
        [DataMember]
        public Int32? LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value,
                    PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyById(Int32? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        /// <summary>
        /// Gets the value of the LastModifyDate.
        /// </summary>
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value,
                    PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        #endregion

        #region Scalar Navigation Properties
        /// <summary>
        /// Get the IntervalRecord related to
        /// current object.
        /// </summary>
        [DataMember]
        public IntervalRecord IntervalRecord
        {
            get
            {
                if (_intervalRecord == null && PocoInstance.IntervalRecord != null)
                {
                    _intervalRecord = PocoInstance.IntervalRecord.GetOrCreateEntity<IntervalRecord>();
                }
                return _intervalRecord;
            }
            set
            {
                if (!ReferenceEquals(IntervalRecord, value) || value == null)
                {
                    var previousValue = _intervalRecord;
                    _intervalRecord = value;
                    PocoInstance.IntervalRecord = value == null ? null : value.PocoInstance;
                    FixupIntervalRecord(previousValue);
                    OnNavigationPropertyChanged("IntervalRecord");
                }
            }
        }


        private IntervalRecord _intervalRecord;

        /// <summary>
        /// Get the IntervalAttribute related to
        /// current object.
        /// </summary>
        [DataMember]
        public IntervalAttribute IntervalAttribute
        {
            get
            {
                if (_intervalAttribute == null && PocoInstance.IntervalAttribute != null)
                {
                    _intervalAttribute = PocoInstance.IntervalAttribute.GetOrCreateEntity<IntervalAttribute>();
                }
                return _intervalAttribute;
            }
            set
            {
                if (!ReferenceEquals(IntervalAttribute, value) || value == null)
                {
                    var previousValue = _intervalAttribute;
                    _intervalAttribute = value;
                    PocoInstance.IntervalAttribute = value == null ? null : value.PocoInstance;
                    FixupIntervalAttribute(previousValue);
                    OnNavigationPropertyChanged("IntervalAttribute");
                }
            }
        }


        private IntervalAttribute _intervalAttribute;

        #endregion
        #region Business Object Set
        internal static new Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
                return new Collection<CallemexEntity>();
            var result = new Collection<CallemexEntity>();
            foreach (var id in ids)
                result.Add(CreateEntityAsDeleted(id));
            return result;
        }

        internal static IntervalTextValue CreateEntityAsDeleted(int id)
        {
            var entity = new IntervalTextValue { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }
        #endregion

        #region Child Set
        public override string EntitySetName {
            get
            {
                return "IntervalTextValueSet";
            }
        }
        #endregion

        #region All Navigation Entities
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> entities = new List<ICallemexEntity>();
                if (IntervalRecord.IsNotNull())
                    entities.Add(IntervalRecord);
                if (IntervalAttribute.IsNotNull())
                    entities.Add(IntervalAttribute);
                return entities;
            }
        }
        #endregion

        #region Mark Valid Methods
            internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
            {   // Make sure mark valid can be passed
                if (IsEntityValid)
                {   // Mark myself first
                    string errorMessage = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                    errorHandler(this, new ConstraintException(errorMessage));
                }
            }
        #endregion
        #endregion

        protected override void ClearNavigationProperties()
        {
            IntervalRecord = null;
            IntervalAttribute = null;
        }

        #region Association Fixup
        private void FixupIntervalRecord(IntervalRecord previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null)
            {
                previousValue.IntervalTextValues.Remove(this);
            }

            if (IntervalRecord != null)
            {
                IntervalRecord.IntervalTextValues.Add(this);
                IntervalRecordId = IntervalRecord.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("IntervalRecord")
                    && (ChangeTracker.OriginalValues["IntervalRecord"] == IntervalRecord))
                {
                    ChangeTracker.OriginalValues.Remove("IntervalRecord");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("IntervalRecord", previousValue);
                }
                if (IntervalRecord != null && !IntervalRecord.ChangeTracker.ChangeTrackingEnabled)
                {
                    IntervalRecord.StartTracking();
                }
            }
        }

        private void FixupIntervalAttribute(IntervalAttribute previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null)
            {
                previousValue.IntervalTextValues.Remove(this);
            }

            if (IntervalAttribute != null)
            {
                IntervalAttribute.IntervalTextValues.Add(this);
                IntervalAttributeId = IntervalAttribute.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("IntervalAttribute")
                    && (ChangeTracker.OriginalValues["IntervalAttribute"] == IntervalAttribute))
                {
                    ChangeTracker.OriginalValues.Remove("IntervalAttribute");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("IntervalAttribute", previousValue);
                }
                if (IntervalAttribute != null && !IntervalAttribute.ChangeTracker.ChangeTrackingEnabled)
                {
                    IntervalAttribute.StartTracking();
                }
            }
        }
        #endregion

        #region Natural Key
        /// <summary>
        /// Determines whether the natural key is modified or not for the 'IntervalTextValue'.
        /// </summary>
        /// <returns>Returns true if natural key is modified, otherwise false.</returns>
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

       /// <summary>
       /// Determines whether the integrity of the natural key is maintained or not for the 'IntervalTextValue'.
       /// </summary>
       /// <returns>Returns true if natural key is valid, otherwise false.</returns>
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("IntervalTextValue.IntervalAttributeId", IntervalAttributeId))
                return false;
            if (!ValidateNaturalKey("IntervalTextValue.IntervalRecordId", IntervalRecordId))
                return false;
            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!(_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName)))
                throw new InvalidOperationException("It is not valid property Name");
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
        internal override string GetCompositekeysString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            string delimeter = "";
            stringBuilder.Append(delimeter);
            if (IntervalAttributeId.IsNotNull())
                stringBuilder.Append(IntervalAttributeId.ToString(CultureInfo.InvariantCulture));
            delimeter = ":";
            stringBuilder.Append(delimeter);
            if (IntervalRecordId.IsNotNull())
                stringBuilder.Append(IntervalRecordId.ToString(CultureInfo.InvariantCulture));
            delimeter = ":";
            return stringBuilder.ToString();
        }

        internal override System.Collections.ObjectModel.ReadOnlyCollection<string> CompositeKeys
        { 
            get
            {
                return new System.Collections.ObjectModel.ReadOnlyCollection<string>(new List<string>() {
                    "IntervalAttributeId", "IntervalRecordId"
                });
            }
        }
        #endregion

        internal override void  SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        #region Database table and column info
        /// <summary>
        /// Returns query string that used to query data from the database
        /// </summary>
        /// <returns>Table name</returns>
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_" + "IntervalTextValue";
            }
        }

        /// <summary>
        /// Returns query string that used to query data from the Oracle database
        /// </summary>
        /// <returns>Table name</returns>
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_" + "INTERVALTEXTVALUE";
            }
        }


        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()
        {
            { "IntervalAttributeId", true },
            { "IntervalRecordId", true }
        };

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
            { "Value", "AttributeValue" },
            { "IntervalAttributeId", "IntervalAttributeID" },
            { "IntervalRecordId", "IntervalRecordID" },
            { "Id", "ID" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" }
        };

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string IntervalAttributeId = "IntervalAttributeId";
            public const string IntervalRecordId = "IntervalRecordId";
            public const string Value = "Value";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            public static Collection<string> NaturalKeyPropertyNames =new Collection<string>( new List<string>{
                	IntervalAttributeId, 
                	IntervalRecordId, 
            });
        }

        #endregion
     
        #region data reader
        /// <summary>
        /// Create data reader for the specified entities
        /// </summary>
        /// <param name="entities">The specified entities</param>
        /// <returns>The data reader</returns>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
             return entities.Select(e => e as IntervalTextValue).ToList().AsDataReader();
        }
        #endregion
        #region remove navogation property from modified list
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
             if (ChangeTracker.OriginalValues.ContainsKey("IntervalRecord"))
                ChangeTracker.OriginalValues.Remove("IntervalRecord");
             if (ChangeTracker.OriginalValues.ContainsKey("IntervalAttribute"))
                ChangeTracker.OriginalValues.Remove("IntervalAttribute");
        }
        #endregion
        #region Db Updating Methods

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;
            List<int> ids = entities.Select(e => e.Id).ToList();
            IQueryable<POCO.IntervalTextValue> pocoEntityQuery = pocoContext.IntervalTextValueSet
                .AsNoTracking().WhereIn(e => e.Id, ids);
           Dictionary<int, POCO.IntervalTextValue> dbEntities = pocoEntityQuery.ToDictionary(e => e.Id);
            List<int> dbIdEntities = pocoEntityQuery.Select(e => e.Id).ToList();
            foreach (IntervalTextValue entity in entities)
            {
                if (IdDoesNotExistsInDatabase(dbIdEntities, entity))
                    continue;
                POCO.IntervalTextValue dbEntity = dbEntities[entity.Id];
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }
        #endregion
        #region CallemexValidation

        internal void ValidateEntity()
        {
        }
        #endregion

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
    }
}
