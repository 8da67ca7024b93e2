using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using System.Timers;
using System.Xml.Serialization;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using POCO = GARRALIN.Kingdom.POCO;
using Callemex;
using Callemex.Data.Objects;
using Callemex.Entities.Properties;
using Callemex.Xml.Serialization;
using System.Collections.ObjectModel;

namespace Callemex.Entities
{
    #region Entity class

    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(IntervalAttribute))]
    [KnownType(typeof(IntervalRecord))]
	[TableGuid("{212E3004-41B7-48F7-BFDC-97EC78E1CE10}")]
	[ObjectGuid("{212E3004-41B7-48F7-BFDC-97EC78E1CE10}")]
    public class IntervalNumericValue : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Factories

        internal POCO.IntervalNumericValue PocoInstance;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<IntervalNumericValue, POCO.IntervalNumericValue, TResult>(kingdomQueryable as IKingdomQueryable<IntervalNumericValue>, originalExpression as Expression<Func<IntervalNumericValue, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<IntervalNumericValue, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<IntervalNumericValue, POCO.IntervalNumericValue, TEntity>(kingdomQueryable as IKingdomQueryable<IntervalNumericValue>, originalExpression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            this.PocoInstance = new POCO.IntervalNumericValue();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.None);
        }

        public IntervalNumericValue()
            : base()
        {
            InitializeNewEntity();
        }
        internal IntervalNumericValue(POCO.IntervalNumericValue poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public IntervalNumericValue(CRUDOption option)
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }

        #endregion

        #region Primitive Properties

        [DataMember]
        public Int32 IntervalAttributeId
        {
            get
            {
                return GetPropertyValue<Int32>(Entities.IntervalNumericValue.PropertyName.IntervalAttributeId, PocoInstance.IntervalAttributeId); ;
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.IntervalAttributeId, IntervalAttributeId, value, PocoInstance.IntervalAttributeId, SetPocoIntervalAttributeId, newValue => { }, () => { }, newValue => { ResetIntervalAttribute(newValue); });
            }
        }

        private void SetPocoIntervalAttributeId(Int32 newValue)
        {
            PocoInstance.IntervalAttributeId = newValue;
        }

        private void ResetIntervalAttribute(Int32 newValue)
        {
            if (IsDeserializing) { return; }
            if (this.IntervalAttribute != null && this.IntervalAttribute.Id != newValue)
            {
                if (this.IntervalAttribute.Id > 0 || !(newValue == null))
                {
                    this.IntervalAttribute = null;
                }
            }
        }

        [DataMember]
        public Int32 IntervalRecordId
        {
            get
            {
                return GetPropertyValue<Int32>(Entities.IntervalNumericValue.PropertyName.IntervalRecordId, PocoInstance.IntervalRecordId); ;
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.IntervalRecordId, IntervalRecordId, value, PocoInstance.IntervalRecordId, SetPocoIntervalRecordId, newValue => { }, () => { }, newValue => { ResetIntervalRecord(newValue); });
            }
        }

        private void SetPocoIntervalRecordId(Int32 newValue)
        {
            PocoInstance.IntervalRecordId = newValue;
        }

        private void ResetIntervalRecord(Int32 newValue)
        {
            if (IsDeserializing) { return; }
            if (this.IntervalRecord != null && this.IntervalRecord.Id != newValue)
            {
                if (this.IntervalRecord.Id > 0 || !(newValue == null))
                {
                    this.IntervalRecord = null;
                }
            }
        }

        [DataMember]
        public Double Value
        {
            get
            {
                return GetPropertyValue<Double>(Entities.IntervalNumericValue.PropertyName.Value, PocoInstance.Value); ;
            }
            set
            {
                ValidateDoubleProperty(PropertyName.Value, Value, value, PocoInstance.Value, SetPocoValue, newValue => { }, () => { });
            }
        }

        private void SetPocoValue(Double newValue)
        {
            PocoInstance.Value = newValue;
        }

        [DataMember]
        public Int32? CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById); ;
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { });
            }
        }

        private void SetPocoCreateById(Int32? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue<DateTime?>(Entities.IntervalNumericValue.PropertyName.CreateDate, PocoInstance.CreateDate); ;
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        [DataMember]
        public Int32? LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById); ;
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyById(Int32? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue<DateTime?>(Entities.IntervalNumericValue.PropertyName.LastModifyDate, PocoInstance.LastModifyDate); ;
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        #endregion

        #region Navigation Properties

        private IntervalAttribute _intervalAttribute;

        [DataMember]
        public IntervalAttribute IntervalAttribute
        {
            get
            {
                if (_intervalAttribute == null && PocoInstance.IntervalAttribute != null)
                {
                    _intervalAttribute = ExtensionMethods.GetOrCreateEntity<IntervalAttribute>(PocoInstance.IntervalAttribute);
                }
                return _intervalAttribute;
            }
            set
            {
                if (IntervalAttribute != value || value == null)
                {
                    var previousValue = this._intervalAttribute;
                    this._intervalAttribute = value;
                    PocoInstance.IntervalAttribute = (value == null ? null : value.PocoInstance);
                    FixupIntervalAttribute(previousValue);
                    OnNavigationPropertyChanged("IntervalAttribute");
                }
            }
        }

        private IntervalRecord _intervalRecord;

        [DataMember]
        public IntervalRecord IntervalRecord
        {
            get
            {
                if (_intervalRecord == null && PocoInstance.IntervalRecord != null)
                {
                    _intervalRecord = ExtensionMethods.GetOrCreateEntity<IntervalRecord>(PocoInstance.IntervalRecord);
                }
                return _intervalRecord;
            }
            set
            {
                if (IntervalRecord != value || value == null)
                {
                    var previousValue = this._intervalRecord;
                    this._intervalRecord = value;
                    PocoInstance.IntervalRecord = (value == null ? null : value.PocoInstance);
                    FixupIntervalRecord(previousValue);
                    OnNavigationPropertyChanged("IntervalRecord");
                }
            }
        }

        #endregion

        #region ChangeTracking
        #endregion

        #region Foreign Keys

        #endregion

        #region Custom Properties
        #endregion
        static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
            { Entities.IntervalNumericValue.PropertyName.IntervalAttributeId, true },
            { Entities.IntervalNumericValue.PropertyName.IntervalRecordId, true }
        };



        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null) return new Collection<CallemexEntity>();
            Collection<CallemexEntity> list = new Collection<CallemexEntity>();
            foreach (int id in ids)
            {
                list.Add(CreateEntityAsDeleted(id));
            }
            return list;
        }

        internal static IntervalNumericValue CreateEntityAsDeleted(int id)
        {
            var entity = new IntervalNumericValue() { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        public override string EntitySetName
        {
            get
            {
                return "IntervalNumericValueSet";
            }
        }
        /// <summary>
        /// Returns the list of all the navigation properties
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var list = new List<ICallemexEntity>();
                if (IntervalAttribute.IsNotNull())
                {
                    list.Add(IntervalAttribute);
                }
                if (IntervalRecord.IsNotNull())
                {
                    list.Add(IntervalRecord);
                }
                return list;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var error = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(error));
            }
        }

        protected override void ClearNavigationProperties()
        {
            this.IntervalAttribute = null;
            this.IntervalRecord = null;
        }

        private void FixupIntervalAttribute(IntervalAttribute previousValue)
        {
            if (IsDeserializing) { return; }
            if (previousValue != null)
            {
                previousValue.IntervalNumericValues.Remove(this);
            }
            if (IntervalAttribute != null)
            {
                IntervalAttribute.IntervalNumericValues.Add(this);
                this.IntervalAttributeId = IntervalAttribute.Id;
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

        private void FixupIntervalRecord(IntervalRecord previousValue)
        {
            if (IsDeserializing) { return; }
            if (previousValue != null)
            {
                previousValue.IntervalNumericValues.Remove(this);
            }
            if (IntervalRecord != null)
            {
                IntervalRecord.IntervalNumericValues.Add(this);
                this.IntervalRecordId = IntervalRecord.Id;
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

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => Entities.IntervalNumericValue.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("IntervalNumericValue.IntervalAttributeId", IntervalAttributeId)) return false;
            if (!ValidateNaturalKey("IntervalNumericValue.IntervalRecordId", IntervalRecordId)) return false;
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
            var result = new StringBuilder();
            var separator = "";
            result.Append(separator);
            if (IntervalAttributeId.IsNotNull())
            {
                result.Append(IntervalAttributeId.ToString(CultureInfo.InvariantCulture));
            }
            separator = ":";
            result.Append(separator);
            if (IntervalRecordId.IsNotNull())
            {
                result.Append(IntervalRecordId.ToString(CultureInfo.InvariantCulture));
            }
            separator = ":";
            return result.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return (new List<string>() { Entities.IntervalNumericValue.PropertyName.IntervalAttributeId, Entities.IntervalNumericValue.PropertyName.IntervalRecordId }).AsReadOnly();
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        internal override string EntityQueryTableName { get { return "T_IntervalNumericValue"; } }

        internal override string EntityQueryOracleTableName { get { return "T_INTERVALNUMERICVALUE"; } }

        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string> {{ Entities.IntervalNumericValue.PropertyName.IntervalRecordId, "IntervalRecordID" },
                                                        { Entities.IntervalNumericValue.PropertyName.IntervalAttributeId, "IntervalAttributeID" },
                                                        { Entities.IntervalNumericValue.PropertyName.Id, "ID" },
                                                        { Entities.IntervalNumericValue.PropertyName.Value, "AttributeValue" },
                                                        { Entities.IntervalNumericValue.PropertyName.CreateById, "CreateByID" },
                                                        { Entities.IntervalNumericValue.PropertyName.CreateDate, "CreateDate" },
                                                        { Entities.IntervalNumericValue.PropertyName.LastModifyById, "LastModifyByID" },
                                                        { Entities.IntervalNumericValue.PropertyName.LastModifyDate, "LastModifyDate" }};
        



        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as IntervalNumericValue).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("IntervalAttribute"))
            {
                ChangeTracker.OriginalValues.Remove("IntervalAttribute");
            }
            if (ChangeTracker.OriginalValues.ContainsKey("IntervalRecord"))
            {
                ChangeTracker.OriginalValues.Remove("IntervalRecord");
            }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            List<int> idList = entities.Select(e => e.Id).ToList();
            #region Fetch records from db using poco
            var validRecordQueryable = pocoContext.IntervalNumericValueSet.AsNoTracking().WhereIn<POCO.IntervalNumericValue, int>(e => e.Id, idList);
            Dictionary<int, POCO.IntervalNumericValue> dictionary = validRecordQueryable.ToDictionary(e => e.Id);
            List<int> existingRecordIdList = validRecordQueryable.Select(e => e.Id).ToList();
            #endregion
            foreach (IntervalNumericValue entity in entities)
            {
                if (IdDoesNotExistsInDatabase(existingRecordIdList, entity)) continue;
                #region Update best results records list, in order to avoid retreiving all over database


                var item = dictionary[entity.Id]; // item is the poco entity loaded from the database
                // StopTracking()/StartTracking() is carefully bracketing code that synchronizes navigation managers, and correctly updates the change-tracking state (without doing that you may end up with invalid change tracking state)
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(item);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();

                entity.StartTracking();
                
                #endregion

            }

        }

        internal void ValidateEntity()
        {
            
        }

        void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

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

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(new string[] { "IntervalAttributeId", "IntervalRecordId" }));
        }
    }

    #endregion
}
