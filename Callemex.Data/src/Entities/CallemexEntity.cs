/*
 * Base class for entities that wrap a POCO object and send every property write through
 * validation, change tracking and error recording. Each typed Validate*Property method and
 * PropertySet follow the same sequence: clear the property's errors, run checks and the onChanging
 * hook, record the original value, clear any attempted value, write the new value to the POCO,
 * then raise change notifications. If any step throws, the rejected input is kept in
 * ChangeTracker.AttemptedValues and the exception is added to EntityErrors. The GetPropertyValue
 * readers return that attempted value ahead of the stored one, so a failed input stays visible.
 * BaseInitialize links an instance to its POCO and sets the CRUD option and tracker state. Most
 * key, table and bulk members are virtual and return empty, null or false here.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Common;
using System.Data.Objects.DataClasses;
using System.Data.Metadata.Edm;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    /// <summary>
    /// The CALLEMEX entity base
    /// </summary>
    public abstract class CallemexEntity : CallemexObjectWithChangeTracker, ICallemexEntity, IObjectWithChangeTracker, IEntityValidate, IEntityWithKey, INotifyPropertyChanged, IDataErrorInfo, IEntityWithCallemexId,
        IEntityAudit
    {
        /// <summary>
        /// Raised in the finally block of every setter in this class, so listeners re-read
        /// IsEntityValid after both successful and failed writes.
        /// </summary>
        private const string IsEntityValidPropertyName = "IsEntityValid";

        /// <summary>
        /// The value used in place of a missing double.
        /// </summary>
        private const double NullDoubleValue = -1.0000000409184788e+35;

        /// <summary>
        /// The _entity key
        /// </summary>
        private EntityKey _entityKey;

        /// <summary>
        /// The _Audit
        /// </summary>
        private Audit _audit;

        /// <summary>
        /// The natural key error
        /// </summary>
        internal string naturalKeyError;

        /// <summary>
        /// The _db composite keys string
        /// </summary>
        internal string _dbCompositeKeysString;

        /// <summary>
        /// Gets the ICallemexPocoEntity
        /// We should be able to get all the SE functionalities from CallemexEntity
        /// </summary>
        /// <value>The ISMT poco entity.</value>
        internal virtual IKingdomPocoEntity ICallemexPocoEntity
        {
            // The base getter builds a new KingdomPocoEntityBase on every read, so a value written
            // through one read (as the Id setter does) is not seen by the next read unless this is
            // overridden.
            get { return new KingdomPocoEntityBase(); }
        }

        /// <summary>
        /// Gets or sets the entity CRUD option.
        /// </summary>
        /// <value>
        /// The entity CRUD option.
        /// </value>
        public CRUDOption EntityCRUDOption
        {
            // Backed by _CRUDOption, which starts as CreateOrUpdate until BaseInitialize,
            // MarkAsDeleted or SetId replaces it.
            get { return _CRUDOption; }
            set { _CRUDOption = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="CallemexEntity"/> is updated publicly.
        /// </summary>
        /// <value>
        ///   <c>true</c> if updated publicly; otherwise, <c>false</c>.
        /// </value>
        internal bool AllowedPublicAuthor { get; set; }

        /// <summary>
        /// Customs the initialization.
        /// </summary>
        internal virtual void CustomInitialization()
        {
            
        }

        /// <summary>
        /// Bases the initialize.
        /// </summary>
        /// <param name="poco">The poco.</param>
        /// <param name="objectState">State of the object.</param>
        /// <param name="option">The option.</param>
        protected internal void BaseInitialize(object poco, ObjectState objectState, CRUDOption option)
        {
            // Only a KingdomPocoEntityBase gets a back-reference to this entity; any other POCO
            // type, or null, is accepted without one.
            var callemexObject = poco as KingdomPocoEntityBase;
            if (callemexObject != null)
            {
                callemexObject.EntityInstance = this;
            }
            // The CRUD option is set before CustomInitialization runs, so a derived initializer
            // can read it or change it.
            EntityCRUDOption = option;
            CustomInitialization();
            // Tracking is switched on and the state assigned after CustomInitialization, so the
            // state passed in overrides anything the initializer set on ChangeTracker.State.
            ChangeTracker.ChangeTrackingEnabled = true;
            ChangeTracker.State = objectState;
        }

        /// <summary>
        /// A new entity (Added) is to be created; any other one is taken as it is.
        /// </summary>
        protected internal void BaseInitialize(object poco, ObjectState objectState)
        {
            // The CRUD option is derived from the state. Added maps to Create, and every other
            // state maps to None. For example, BaseInitialize(poco, ObjectState.Modified) gives
            // CRUDOption.None.
            BaseInitialize(poco, objectState, objectState == ObjectState.Added ? CRUDOption.Create : CRUDOption.None);
        }

        /// <summary>
        /// An entity over a stored object, taken as it is.
        /// </summary>
        protected internal void BaseInitialize(object poco)
        {
            // Unchanged state and, through the overload above, CRUDOption.None.
            BaseInitialize(poco, ObjectState.Unchanged);
        }

        #region Constructors.
        /// <summary>
        /// Initializes a new instance of the <see cref="CallemexEntity" /> class.
        /// </summary>
        protected CallemexEntity()
        {
            // GenerateException starts as a no-op so that PropertySet can call it without a null
            // check.
            AllowedPublicAuthor = false;
            GenerateException = () => { };
        }
        #endregion

        private CRUDOption _CRUDOption = CRUDOption.CreateOrUpdate;

        /// <summary>
        /// Marks as deleted.
        /// </summary>
        public void MarkAsDeleted()
        {
            // Only the CRUD option changes. ChangeTracker.State is left as it was.
            EntityCRUDOption = CRUDOption.Delete;
        }


        /// <summary>
        /// Tracks the changes.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        protected void TrackChanges<T>(string propertyName, T propertyValue)
        {
            // Records the original value first and then drops any attempted value, so a later read
            // through GetPropertyValue returns the stored value again. Its signature matches the
            // trackChanges delegate that PropertySet expects.
            ChangeTracker.RecordOriginalValue(propertyName, propertyValue);
            ChangeTracker.ClearAttemptedValue(propertyName);
        }

        /// <summary>
        /// Handles the property change exception.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The value.</param>
        /// <param name="exception">The exception.</param>
        protected internal void HandlePropertyChangeException(string propertyName, object value, Exception exception)
        {
            // Shared failure path of the Validate*Property methods: the rejected input is kept as
            // an attempted value and the exception is recorded as this property's error.
            ChangeTracker.RecordAttemptedValue(propertyName, value);
            AddEntityError(propertyName, exception);
        }

        /// <summary>
        /// Gets or sets the generate exception.
        /// </summary>
        /// <value>
        /// The generate exception.
        /// </value>
        protected Action GenerateException { get; set; }

        /// <summary>
        /// Properties the set.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="oldPropertyValue">The old property value.</param>
        /// <param name="newPropertyValue">The new property value.</param>
        /// <param name="updatePropertyValue">The update property value.</param>
        /// <param name="trackChanges">The track changes.</param>
        /// <param name="onPropertyChanging">The on property changing.</param>
        /// <param name="onPropertyChanged">The on property changed.</param>
        protected void PropertySet<T>(string propertyName, T oldPropertyValue, T newPropertyValue, Action updatePropertyValue,
            Action<string, T> trackChanges, Action<T> onPropertyChanging = null,  Action onPropertyChanged = null)
        {
            // Errors are cleared up front, so after this call the property holds only the error
            // raised by this attempt, if any.
            EntityErrors.ClearErrors(propertyName);
            try
            {
                // The onChanging hook sees the new value before anything is recorded. If it
                // throws, neither the original value nor the POCO is touched.
                if (onPropertyChanging != null) onPropertyChanging(newPropertyValue);

                // Runs before tracking. A throwing action sends every PropertySet call into the
                // catch block, where the new value becomes an attempted value.
                GenerateException();

                // The old value is recorded before updatePropertyValue writes the new one, so the
                // tracker keeps the pre-change value.
                trackChanges(propertyName, oldPropertyValue);
                updatePropertyValue();
                
                if (onPropertyChanged != null) onPropertyChanged();

                OnPropertyChanged(propertyName);
            }
            catch (Exception exception)
            {
                // This has the same effect as HandlePropertyChangeException, so GetPropertyValue
                // will return the rejected newPropertyValue for this property.
                ChangeTracker.RecordAttemptedValue(propertyName, newPropertyValue);
                AddEntityError(propertyName, exception);
            }
            finally
            {
                // Runs on success and on failure.
                OnPropertyChanged(IsEntityValidPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the entity key.
        /// </summary>
        /// <value>The entity key.</value>
        [DataMember]
        public EntityKey EntityKey
        {
            get { return _entityKey; }
            set { _entityKey = value; }
        }

        /// <summary>
        /// Gets or sets the Audit entity.
        /// </summary>
        /// <value>
        /// The Audit entity.
        /// </value>
        [DataMember]
        public Audit Audit
        {
            get { return _audit; }
            set { _audit = value; }
        }

        /// <summary>
        /// The base returns null for this overload and for the overload that follows.
        /// </summary>
        public virtual ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
            where TEntity : class
        {
            return null;
        }

        public virtual ISelectedKingdomQueryable<TResult> GetInstance<TResult>(IKingdomQueryable<TResult> kingdomQueryable, int currentAuthorId)
        {
            return null;
        }

        /// <summary>
        /// The base reports no match criteria for any property and none overall.
        /// </summary>
        internal virtual MatchCriteria GetMatchCriteria(string propertyName)
        {
            return null;
        }

        internal virtual IEnumerable<MatchCriteria> AllMatchCriteria
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The base returns an empty string and reports that no match criteria exist.
        /// </summary>
        internal virtual string GetCompositekeysStringWithoutMatchCriterias()
        {
            return string.Empty;
        }

        internal virtual bool HasAnyMatchCriteria()
        {
            return false;
        }

        /// <summary>
        /// Each member from FilterdByNaturalKeySearchAlready onward uses its own bit (1, 2, 4 …
        /// 128), and None is 0, so flags combine with |. For example, EntityWIthInvalidId |
        /// EntityIdHasBeenChecked equals 6.
        /// </summary>
        [Flags]
        internal enum BulkActionFlags
        {
            None,
            FilterdByNaturalKeySearchAlready = 1 << 0,
            EntityWIthInvalidId = 1 << 1,
            EntityIdHasBeenChecked  = 1 << 2,
            /// <summary>
            /// The entity's unchanged values were refreshed from the database during a bulk load.
            /// </summary>
            BulkLoad = 1 << 3,
            /// <summary>
            /// A delete was attempted on an entity that is not in the database.
            /// </summary>
            Attempted = 1 << 4,
            ModifiedNavigationPropertiesPreset = 1 << 5,
            /// <summary>
            /// The entity is only ever inserted, never updated.
            /// </summary>
            InsertOnly = 1 << 6,
            /// <summary>
            /// A bulk entity that is saved even though it holds errors.
            /// </summary>
            SaveAndIgnoreError = 1 << 7
        }

        /// <summary>
        /// Bulk-processing flags for this instance. IdDoesNotExistsInDatabase sets bits here with
        /// |=.
        /// </summary>
        internal BulkActionFlags BulkActions;
        public virtual IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            // A new empty list on every read in the base.
            get { return new List<ICallemexEntity>(); }

        }

        internal virtual bool IsNaturalKeyModified()
        {
            return false;
        }

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        /// <value>
        /// The CallemexEntity Identifier.
        /// </value>
        [DataMember]
        public int Id
        {
            get
            {
                // A rejected Id that is still held as an attempted value takes precedence over the
                // POCO's Id. This means the comparison in the setter, and IsIdSet, see the
                // attempted value.
                if (ChangeTracker.AttemptedValues.ContainsKey("Id"))
                {
                    return (int)ChangeTracker.AttemptedValues["Id"];
                }
                return ICallemexPocoEntity.Id;
            }
            internal set
            {
                // A set is skipped only when the value is unchanged and no Id error is pending.
                // Re-assigning the same value therefore retries the write and clears a stale
                // error.
                if (Id != value || EntityErrors.HasError("Id"))
                {
                    EntityErrors.ClearErrors("Id");
                    try 
					{
						// If the POCO rejects the Id, the catch block keeps the value as an
						// attempted value, so later reads of Id return it.
						ICallemexPocoEntity.Id = value;
						ChangeTracker.ClearAttemptedValue("Id");
						OnPropertyChanged("Id");
					}
					catch (Exception e)
					{
						ChangeTracker.RecordAttemptedValue("Id", value);
						AddEntityError("Id", e);
					}
					finally
					{
						OnPropertyChanged(IsEntityValidPropertyName);
					}
                }
            }
        }

        internal void InternalSetId(int id)
        {
            // Writes straight to the POCO. There is no error clearing, no attempted-value handling
            // and no notification.
            ICallemexPocoEntity.Id = id;
        }

        internal virtual void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            // The base only assigns Id. Overrides may also update association ids, as the name
            // indicates.
            Id = id;
        }

        public void SetId(int id)
        {
            SetIdAndUpdateItsAssociationReferenceId(id);

            // A zero or negative id is still assigned, but it leaves the tracker state and CRUD
            // option as they are.
            if (id <= 0) return;
            
            ChangeTracker.State = ObjectState.Modified;
            // Only None is upgraded to Update. For example, an entity with CRUDOption.Create and
            // SetId(5) becomes Modified but keeps Create.
            EntityCRUDOption = EntityCRUDOption == CRUDOption.None ? CRUDOption.Update : EntityCRUDOption;
        }

        [DataMember]
        internal bool IsIdSet
        {
            // True for any positive Id, including an attempted value held after a failed set.
            get { return Id > 0; }
        }


        internal string DBCompositeKeyString
        {
            get
            {
                // The cache is treated as empty when null or whitespace, so an entity whose key
                // string is empty rebuilds it on every read.
                if(String.IsNullOrWhiteSpace(_dbCompositeKeysString))
                {
                    _dbCompositeKeysString = GetCompositekeysString();
                }
                
                return _dbCompositeKeysString;                
            }
        }

        public string NaturalKeyValues
        {
            // Wraps the key string in colons. For example, a key string "12:North" gives
            // ":12:North:", and an empty one gives "::".
            get { return ":" + DBCompositeKeyString + ":"; }
        }

        public string NaturalKeyNames
        {
            get {

                // Joins the key names with ':' and drops the trailing separator. For example,
                // ["WellId", "Name"] gives "WellId:Name". Null or empty CompositeKeys gives an
                // empty string.
                string retVal = string.Empty;
                if(CompositeKeys == null)
                {
                    return retVal;
                }
                foreach(string key in CompositeKeys)
                {
                    retVal += (key + ":");
                }

                // Guards the empty case, where there is no trailing separator to remove.
                if (retVal.Length > 0) retVal = retVal.Substring(0, retVal.Length - 1);

                return retVal;
            }
        }

        public virtual string ExtendedCompositeKeyEntityType
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string ExtendedCompositeKeyString
        {
            get
            {
                return string.Empty;
            }
        }

        internal virtual void SetNaturalKeyAttributesDefault()
        {
            
        }

        internal virtual string GetCompositekeysString()
        {
            return string.Empty;
        }

        internal virtual ReadOnlyCollection<string> CompositeKeys
        {
            // A new empty read-only list in the base, so the base has no natural key names.
            get { return new List<string>().AsReadOnly(); }
        }

        int ICallemexEntity.AuthorId
        {
            // Explicit interface member that exposes the owning author id through ICallemexEntity.
            get { return OwningAuthorId; }
        }

        /// <summary>
        /// The owning author of an entity that has one; 0 for the others.
        /// </summary>
        internal int OwningAuthorId
        {
            get
            {
                // Entities that do not implement ICallemexEntityWithOwningAuthor report 0.
                var owned = this as ICallemexEntityWithOwningAuthor;
                return owned == null ? 0 : owned.OwningAuthorId;
            }
        }

        internal virtual bool IsNaturalKeyRequired(string propertyName)
        {
            // The base treats every property as required.
            return true;
        }

        internal Dictionary<string, string> DBCompositeKeyAttributeColumnPairs
        {
            get
            {
                // Returns an empty dictionary unless both maps exist, there is at least one
                // composite key, and the key count does not exceed the column-pair count. For
                // example, two keys and three pairs copy both key entries.
                var compositeKeyPairs = new Dictionary<string, string>();
                var queryPairs = DBAttributeColumnPairs;
                var compositeKeys = CompositeKeys;

                if ((queryPairs != null && compositeKeys != null) && queryPairs.Count >= compositeKeys.Count && compositeKeys.Count > 0)
                {
                    foreach (var compKey in compositeKeys)
                    {
                        // The indexer reads directly, so every composite key must be present in
                        // DBAttributeColumnPairs.
                        compositeKeyPairs[compKey] = queryPairs[compKey];
                    }
                }
                
                return compositeKeyPairs;        
            }
        }

        protected bool ValidateNaturalKey(string keyName, string keyValue)
        {
            // Null, empty and whitespace-only values are all rejected. Each failing validator in
            // this group leaves its message in naturalKeyError and returns false.
            if(string.IsNullOrWhiteSpace(keyValue))
            {
                naturalKeyError= keyName + " cannot be empty.";
                return false;
            }

            return true;
        }

        protected bool ValidateNaturalKey(string keyName, int keyValue)
        {
            // A value of zero or less fails only when the key name ends in "Id", compared
            // ordinally and case-sensitively. For example, ("WellId", 0) fails, while ("Count", 0)
            // and ("Wellid", 0) pass.
            if (keyValue <= 0 && !string.IsNullOrWhiteSpace(keyName) && keyName.EndsWith("Id", StringComparison.Ordinal))
            {
                naturalKeyError = keyName + " is invalid.";
                return false;
            }

            return true;
        }

        protected bool ValidateNaturalKey(string keyName, double? keyValue)
        {
            // Rejects only a missing value. Zero, negative numbers and NaN all pass.
            if (!keyValue.HasValue)
            {
                naturalKeyError = keyName + " cannot be null.";
                return false;
            }
            return true;
        }

        protected bool ValidateNaturalKey(string keyName, DateTime? keyValue)
        {
            if (!keyValue.HasValue)
            {
                naturalKeyError = keyName + " cannot be null.";
                return false;
            }
            return true;
        }

        protected bool ValidateNaturalKey(string keyName, int? keyValue)
        {
            if (!keyValue.HasValue)
            {
                naturalKeyError = keyName + " cannot be null.";
                return false;
            }
            return true;
        }

        protected bool CheckStartAndEndDepthCannotBothBeNull(string entityName, double? startDepth, double? endDepth)
        {
            // Fails only when both are missing. Either depth alone is enough.
            if (!startDepth.HasValue && !endDepth.HasValue)
            {
                naturalKeyError = "StartDepth and EndDepth in " + entityName + " cannot both be null.";
                return false;
            }
            return true;
        }

        protected bool ValidateNaturalKeyAllowZeroIntValue(string keyName, int keyValue)
        {
            // Unlike the int overload above, zero is accepted and the key name is not checked. For
            // example, 0 passes and -1 fails for any name.
            if (keyValue < 0)
            {
                naturalKeyError = keyName + " is invalid.";
                return false;
            }

            return true;
        }

        internal virtual bool IsNaturalKeyValid()
        {
            // The base resets naturalKeyError to an empty string and accepts every key.
            naturalKeyError = "";
            return true;
        }  
        /// <summary>
        /// Records the addition of an item to a one-to-many collection in the change tracker.
        /// </summary>
        /// <param name="newItem">The new entity</param>
        /// <param name="recordNameToBeTracked">Name of the record name to be tracked.</param>
        protected void FixupChangeTrackerForAddedItemOneToMany(CallemexObjectWithChangeTracker newItem, string recordNameToBeTracked)
        {
            // Sets the change tracker for an added item to a collection.
            if (newItem == null)
            {
                return;
            }

            // Nothing is recorded while this entity is not tracking. When it is tracking, an
            // untracked item is switched to tracking before it is recorded as an addition.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (!newItem.ChangeTracker.ChangeTrackingEnabled)
                {
                    newItem.StartTracking();
                }
                ChangeTracker.RecordAdditionToCollectionProperties(recordNameToBeTracked, newItem);
            }
        }
        /// <summary>
        /// Records the removal of an item from a one-to-many collection in the change tracker.
        /// </summary>
        /// <param name="newItem">The removed entity</param>
        /// <param name="recordNameToBeTracked">Name of the record name to be tracked.</param>
        protected void FixupChangeTrackerForRemovedItemOneToMany(CallemexObjectWithChangeTracker newItem, string recordNameToBeTracked)
        {
            // Sets the change tracker for an item removed from a collection.
            if (newItem == null)
            {
                return;
            }

            // Removals are recorded only while this entity is tracking. The removed item's own
            // tracker is not changed.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordRemovalFromCollectionProperties(recordNameToBeTracked, newItem);
            }

        }

        /// <summary>
        /// The base does nothing.
        /// </summary>
        internal virtual void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            
        }
        /// <summary>
        /// The base returns null.
        /// </summary>
        internal virtual CallemexEntity CreateEmptyEntityWithUnchangedStateForBulkLoad()
        {
            return null;
        }

        public virtual bool IsView
        {
            get { return false; }
        }

        internal virtual IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            // The base returns null.
            return null;
        }

        internal virtual Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return null;
            }
        }

        internal string DBTableName
        {
            get 
            {
                // A non-blank BaseTableForNaturalKeyChecking takes precedence. Otherwise
                // EntityQueryTableName is used, which is empty in the base.
                if(!String.IsNullOrWhiteSpace(BaseTableForNaturalKeyChecking))
                {
                    return BaseTableForNaturalKeyChecking;
                }

                return EntityQueryTableName;
            }
        }

        internal virtual string EntityQueryTableName
        {
            get
            {
                return string.Empty;
            }
        }

        internal string DBOracleTableName
        {
            get
            {
                // Same precedence as DBTableName, but using the Oracle-specific names.
                if (!String.IsNullOrWhiteSpace(OracleBaseTableForNaturalKeyChecking))
                {
                    return OracleBaseTableForNaturalKeyChecking;
                }

                return EntityQueryOracleTableName;
            }
        }

        internal virtual string EntityQueryOracleTableName
        {
            get
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Gets the property value.
        /// </summary>
        /// <typeparam name="TType">The type of the type.</typeparam>
        /// <param name="key">The key.</param>
        /// <param name="currentValue">The current value.</param>
        /// <returns>It returns updated value if already updated otherwise returns present value</returns>
        internal TType GetPropertyValue<TType>(string key, TType currentValue)
        {
            // An attempted value, left by a failed set, takes precedence over the stored value.
            // That stored object must be castable to TType, or the cast throws.
            return ChangeTracker.AttemptedValues.ContainsKey(key) ? (TType)ChangeTracker.AttemptedValues[key] : currentValue;
        }

        internal DateTime? GetPropertyValue(string key, DateTime? currentValue)
        {
            if (ChangeTracker.AttemptedValues.ContainsKey(key))
            {
                return (DateTime?)ChangeTracker.AttemptedValues[key];
            }

            // Any stored date on or before this value reads as null. For example, the same day
            // returns null, and the following day is returned unchanged. An attempted value is
            // returned as it is, without this check.
            DateTime nullAsDateTime = new DateTime(1899, 12, 30);

            if (currentValue != null && DateTime.Compare(currentValue.Value, nullAsDateTime) <= 0)
            {
                return null;
            }

            return currentValue;
        }

        internal double? GetPropertyValueWithNegativeAsNull(string key, double? currentValue)
        {
            if (ChangeTracker.AttemptedValues.ContainsKey(key))
            {
                return (double?)ChangeTracker.AttemptedValues[key];
            }

            // Any negative stored value reads as null. For example, -0.5 returns null and 0.0 is
            // returned. An attempted value bypasses the mapping.
            if (currentValue != null && currentValue.Value < 0)
            {
                return null;
            }

            return currentValue;
        }

        internal int? GetPropertyValueWithNegativeAsNull(string key, int? currentValue)
        {
            if (ChangeTracker.AttemptedValues.ContainsKey(key))
            {
                return (int?)ChangeTracker.AttemptedValues[key];
            }

            // Same rule for ints: -3 returns null, and 0 is returned.
            if (currentValue != null && currentValue.Value < 0)
            {
                return null;
            }

            return currentValue;
        }

        internal int? GetPropertyValueWithZeroAsNull(string key, int? currentValue)
        {
            if (ChangeTracker.AttemptedValues.ContainsKey(key))
            {
                return (int?)ChangeTracker.AttemptedValues[key];
            }

            // Only exactly zero reads as null. For example, 0 returns null and -3 is returned.
            if (currentValue != null && currentValue.Value == 0)
            {
                return null;
            }

            return currentValue;
        }

        internal int? GetNullableIdValue(string key, int? currentValue)
        {
            if (ChangeTracker.AttemptedValues.ContainsKey(key))
            {
                return (int?)ChangeTracker.AttemptedValues[key];
            }

            // Zero and negative ids both read as null. For example, 0 and -1 return null, and 4 is
            // returned.
            if (currentValue != null && currentValue.Value <= 0)
            {
                return null;
            }

            return currentValue;
        }
        
        internal static void ValidateStringLength(string value, int stringLength, string propertyName)
        {
            // Null passes. A longer string throws ArgumentException with the resource message
            // formatted with the property name and limit. For example, "abcdef" with a limit of 5
            // throws, and "abcde" passes.
            if (ObjectExtensions.IsNotNull(value) && (value.Length > stringLength))
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.EntityFrameworkStringMaxLengthError, propertyName, stringLength));
        }

        internal bool IsDataValid(double? valueProperty, double? valueToBeSet, string propertyName)
        {
            // Returns true when the value should be treated as a change and false when it is
            // unchanged. NaN input is always a change. ValidateNullableDoubleProperty uses it,
            // negated, for well entities.
            if (valueToBeSet.HasValue && double.IsNaN((valueToBeSet.Value))) 
            { return true; }

            // A value counts as unchanged when both sides read as the sentinel null or are equal;
            // it is still treated as new when an attempted value for the property carries an
            // error. NaN always counts as new (checked above). Missing values are replaced by
            // NullDoubleValue so Converter.IsCallemexNull can compare them.
            if (!((Converter.IsCallemexNull(valueProperty ?? NullDoubleValue) && Converter.IsCallemexNull(valueToBeSet ?? NullDoubleValue)) ||
                  (valueProperty ?? NullDoubleValue) == (valueToBeSet ?? NullDoubleValue)) ||
                         ChangeTracker.AttemptedValues.ContainsKey(propertyName) && EntityErrors.HasError(propertyName))
            { return true; }

            // For example, 2.0 against 2.0 with no pending error returns false, and 2.0 against
            // 3.0 returns true.
            return false;
        }

        internal bool ValueIsTheSameAsOriginal(double? currentValue, double? valueToBeSet, string propertyName)
        {
            // NaN is never treated as unchanged, so it always proceeds to the write path.
            if (valueToBeSet.HasValue && double.IsNaN((valueToBeSet.Value))) return false;

            // When both sides are the null value, any pending attempted value and error for the
            // property are dropped and the set is treated as a no-op.
            if (Converter.IsCallemexNull(currentValue) && Converter.IsCallemexNull(valueToBeSet))
            {
                ClearPropertyError(propertyName);
                return true;
            }

            // Exactly one side missing counts as a change.
            if (!currentValue.HasValue || !valueToBeSet.HasValue)
                return false;

            return ValueIsTheSameAsOriginal(currentValue.Value, valueToBeSet.Value, propertyName);
        }

        internal bool ValueIsTheSameAsOriginal(double currentValue, double valueToBeSet, string propertyName)
        {
            // double.Equals is used rather than ==, and it treats NaN as equal to NaN. On a match,
            // a pending attempted value and error are cleared.
            if (!currentValue.Equals(valueToBeSet)) return false;
            ClearPropertyError(propertyName);

            return true;
        }

        private void ClearPropertyError(string propertyName)
        {
            // Errors are cleared only when an attempted value exists. A property without one keeps
            // its errors.
            if (ChangeTracker.AttemptedValues.ContainsKey(propertyName))
            {
                ChangeTracker.ClearAttemptedValue(propertyName);
                EntityErrors.ClearErrors(propertyName);
            }
        }

        internal virtual bool IdDoesNotExistsInDatabase(List<int> actuaIdList, CallemexEntity newItem)
        {
            // An entity whose Id is not in the list gets both flags and an entity-level error (the
            // property name is null). The method then returns true, meaning the Id is missing.
            if (!actuaIdList.Contains(newItem.Id))
            {
                newItem.BulkActions |= BulkActionFlags.EntityIdHasBeenChecked;
                newItem.BulkActions |= BulkActionFlags.EntityWIthInvalidId;
                newItem.AddEntityError(null, new InvalidOperationException(Properties.Resources.EntityIdIsInValid));
                return true;
            }

            return false;
        }

        internal virtual void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            
        }

        internal virtual string BaseTableForNaturalKeyChecking
        {
            // Null in the base, so DBTableName falls back to EntityQueryTableName.
            get { return null; }
        }

        internal virtual string OracleBaseTableForNaturalKeyChecking
        {
            get { return null; }
        }

        #region mark all child as invalid

        /// <summary>
        /// The base does nothing.
        /// </summary>
        internal virtual void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        { }

        #endregion

        #region Validation part
        #region common validation properties

        protected internal void ValidateStringProperty(string propertyName, string originalValue, string newValue, string pocoValue, bool allowNullOrWhiteSpace, int maxLength,
      bool isSharedOrAuthoredName, Action<String> setPocoValue, Action<String> onChanging = null, Action onChanged = null)
        {
            // Returns early only when the value is unchanged and non-blank. Re-assigning a blank
            // value runs validation again, so a required property gets its error back.
            if (originalValue == newValue && !String.IsNullOrWhiteSpace(originalValue))
            {
                return;
            }

            EntityErrors.ClearErrors(propertyName);
            try
            {
                // The required check runs before the length check, and both run before onChanging.
                // A failure here skips the hook and tracking entirely.
                if (!allowNullOrWhiteSpace && string.IsNullOrWhiteSpace(newValue))
                    throw new ArgumentException("Validation failed because string property " + propertyName + " is null or empty.");

                // A maxLength of zero or less disables the length check.
                if (maxLength > 0)
                    ValidateStringLength(newValue, maxLength, propertyName);

                onChanging?.Invoke(newValue);

                // Shared or authored names are recorded with RecordOriginalNameValue, and their
                // attempted value is removed straight from the dictionary instead of through
                // ClearAttemptedValue.
                if (!isSharedOrAuthoredName)
                {
                    ChangeTracker.RecordOriginalValue(propertyName, pocoValue);
                    ChangeTracker.ClearAttemptedValue(propertyName);
                }
                else
                {
                    ChangeTracker.RecordOriginalNameValue(propertyName, pocoValue);
                    if (ChangeTracker.AttemptedValues.ContainsKey(propertyName))
                        ChangeTracker.AttemptedValues.Remove(propertyName);
                }

                // A null setter skips the POCO write, but onChanged and the notifications still
                // run.
                if (setPocoValue != null)
                    setPocoValue(newValue);
                onChanged?.Invoke();
                OnPropertyChanged(propertyName);
            }
            catch (Exception exception)
            {
                HandlePropertyChangeException(propertyName, newValue, exception);
            }
            finally
            {
                OnPropertyChanged(IsEntityValidPropertyName);
            }
        }

        protected internal void ValidateDoubleProperty(string propertyName, double originalValue, double newValue, double pocoValue, Action<double> setPocoValue,
            Action<double> onChanging = null, Action onChanged = null)
        {
            // Returns early only when the value is unchanged and not 0.0. Setting 0.0 over 0.0
            // always runs validation again. An unchanged match also clears any pending error
            // inside ValueIsTheSameAsOriginal.
            if (ValueIsTheSameAsOriginal(originalValue, newValue, propertyName) && !originalValue.Equals(0.0)) return;

            EntityErrors.ClearErrors(propertyName);
            try
            {
                // A non-nullable double cannot take the null value. The exception is caught below,
                // so the value becomes an attempted value with an error.
                if (Converter.IsCallemexNull(newValue))
                    throw new ArgumentException("Attempting to set null value to property " + propertyName + " that is not nullable.");

                onChanging?.Invoke(newValue);
                
                ChangeTracker.RecordOriginalValue(propertyName, pocoValue);
                ChangeTracker.ClearAttemptedValue(propertyName);
                setPocoValue(newValue);

                onChanged?.Invoke();
                OnPropertyChanged(propertyName);
            }
            catch (Exception exception)
            {
                HandlePropertyChangeException(propertyName, newValue, exception);
            }
            finally
            {
                OnPropertyChanged(IsEntityValidPropertyName);
            }
        }

        protected internal void ValidateNullableDoubleProperty(bool isWellEntity, string propertyName, double? originalValue, double? newValue, double? pocoValue, 
            Action<double?> setPocoValue, Action<double?> onChanging = null, Action onChanged = null)
        {
            // For well entities, the no-change test is IsDataValid. For others, it is
            // ValueIsTheSameAsOriginal. The early return also needs a present, non-null original,
            // so a missing original always goes through the write path.
            if (((isWellEntity) ? (!IsDataValid(originalValue, newValue, propertyName)) : (ValueIsTheSameAsOriginal(originalValue, newValue, propertyName))) && originalValue != null && !Converter.IsCallemexNull(originalValue))
            {
                return;
            }

            EntityErrors.ClearErrors(propertyName);
            try
            {
                onChanging?.Invoke(newValue);

                ChangeTracker.RecordOriginalValue(propertyName, pocoValue);
                ChangeTracker.ClearAttemptedValue(propertyName);

                // A null newValue is coalesced to NullDoubleValue before the check. Whatever
                // IsCallemexNull reports as null is stored as null, and any other value is stored
                // as it is.
                setPocoValue(Converter.IsCallemexNull(newValue ?? NullDoubleValue) ? (double?)null : newValue);
                
                onChanged?.Invoke();
                OnPropertyChanged(propertyName);
            }
            catch (Exception exception)
            {
                HandlePropertyChangeException(propertyName, newValue, exception);
            }
            finally
            {
                OnPropertyChanged(IsEntityValidPropertyName);
            }
        }

        protected internal void ValidateBinaryProperty(string propertyName, byte[] originalValue, byte[] newValue, byte[] pocoValue, Action<byte[]> setPocoValue,
            Action<byte[]> onChanging = null, Action onChanged = null)
        {
            // Compares references, not contents. Two arrays with the same bytes still count as a
            // change, and null to null returns early.
            if (originalValue == newValue)
            {
                return;
            }

            EntityErrors.ClearErrors(propertyName);
            try
            {
                onChanging?.Invoke(newValue);

                ChangeTracker.RecordOriginalValue(propertyName, pocoValue);
                ChangeTracker.ClearAttemptedValue(propertyName);
                setPocoValue(newValue);

                onChanged?.Invoke();
                OnPropertyChanged(propertyName);
            }
            catch (Exception exception)
            {
                HandlePropertyChangeException(propertyName, newValue, exception);
            }
            finally
            {
                OnPropertyChanged(IsEntityValidPropertyName);
            }
        }

        protected internal void ValidateNullableIntReferenceIdProperty(string propertyName, int? originalValue, int? newValue, int? pocoValue, Action<int?> setPocoValue,
            Action<int?> onChanging = null, Action onChanged = null, Action<int?> resetReference = null)
        {
            // Returns early only for an equal, non-null value, so assigning null over null still
            // goes through the write path.
            if (newValue == originalValue && originalValue != null)
            {
                return;
            }

            EntityErrors.ClearErrors(propertyName);
            try
            {
                onChanging?.Invoke(newValue);

                ChangeTracker.RecordOriginalValue(propertyName, pocoValue);
                ChangeTracker.ClearAttemptedValue(propertyName);

                // Runs after the original value is recorded and before the POCO write. If it
                // throws, the original has been recorded but the POCO keeps its old value.
                resetReference?.Invoke(newValue);

                setPocoValue(newValue);

                onChanged?.Invoke();
                OnPropertyChanged(propertyName);
            }
            catch (Exception exception)
            {
                HandlePropertyChangeException(propertyName, newValue, exception);
            }
            finally
            {
                OnPropertyChanged(IsEntityValidPropertyName);
            }
        }

        protected internal void ValidateIntReferenceIdProperty(string propertyName, int originalValue, int newValue, int pocoValue, Action<int> setPocoValue,
            Action<int> onChanging = null, Action onChanged = null, Action<int> resetReference = null)
        {
            // Zero over zero is not treated as unchanged, so an unset reference id is always
            // written again.
            if (originalValue == newValue && originalValue != 0)
            {
                return;
            }

            EntityErrors.ClearErrors(propertyName);
            try
            {
                onChanging?.Invoke(newValue);

                ChangeTracker.RecordOriginalValue(propertyName, pocoValue);
                ChangeTracker.ClearAttemptedValue(propertyName);

                resetReference?.Invoke(newValue);

                setPocoValue(newValue);

                onChanged?.Invoke();
                OnPropertyChanged(propertyName);
            }
            catch (OperationCanceledException exception)
            {
                // An OperationCanceledException whose message equals the
                // SkipNullIdForMultipleParent resource is swallowed. No attempted value or error
                // is recorded, but IsEntityValid is still raised. Any other message goes through
                // the usual failure path.
                if (exception.Message != Properties.Resources.SkipNullIdForMultipleParent)
                    HandlePropertyChangeException(propertyName, newValue, exception);
            }
            catch (Exception exception)
            {
                HandlePropertyChangeException(propertyName, newValue, exception);
            }
            finally
            {
                OnPropertyChanged(IsEntityValidPropertyName);
            }
        }

        protected internal void ValidateIntNonReferenceIdProperty(string propertyName, int? originalValue, int? newValue, int? pocoValue, Action<int?> setPocoValue,
            Action<int?> onChanging = null, Action onChanged = null)
        {
            // Same early-return rule as the nullable reference-id setter, but without a
            // reference-reset step.
            if (newValue == originalValue && originalValue != null)
            {
                return;
            }

            EntityErrors.ClearErrors(propertyName);
            try
            {
                onChanging?.Invoke(newValue);

                ChangeTracker.RecordOriginalValue(propertyName, pocoValue);
                ChangeTracker.ClearAttemptedValue(propertyName);

                setPocoValue(newValue);
                
                onChanged?.Invoke();
                OnPropertyChanged(propertyName);
            }
            catch (Exception exception)
            {
                HandlePropertyChangeException(propertyName, newValue, exception);
            }
            finally
            {
                OnPropertyChanged(IsEntityValidPropertyName);
            }
        }

        protected internal void ValidateIntNonReferenceIdProperty(string propertyName, int originalValue, int newValue, int pocoValue, Action<int> setPocoValue,
           Action<int> onChanging = null, Action onChanged = null)
        {
            // Zero over zero runs again, as in ValidateIntReferenceIdProperty. Unlike that method,
            // every exception is recorded.
            if (newValue == originalValue && originalValue != 0)
            {
                return;
            }


            EntityErrors.ClearErrors(propertyName);
            try
            {
                onChanging?.Invoke(newValue);

                ChangeTracker.RecordOriginalValue(propertyName, pocoValue);
                ChangeTracker.ClearAttemptedValue(propertyName);

                setPocoValue(newValue);
                onChanged?.Invoke();
                OnPropertyChanged(propertyName);
            }
            catch (Exception exception)
            {
                HandlePropertyChangeException(propertyName, newValue, exception);
            }
            finally
            {
                OnPropertyChanged(IsEntityValidPropertyName);
            }
        }

        protected internal void ValidateDateTimeProperty(string propertyName, DateTime? originalValue, DateTime? newValue, DateTime? pocoValue, 
            Action<DateTime?> setPocoValue, Action<DateTime?> onChanging = null, Action onChanged = null)
        {
            // Null over null is written again. An equal non-null date returns early.
            if (newValue == originalValue && originalValue != null)
            {
                return;
            }

            EntityErrors.ClearErrors(propertyName);
            try
            {
                onChanging?.Invoke(newValue);

                ChangeTracker.RecordOriginalValue(propertyName, pocoValue);
                ChangeTracker.ClearAttemptedValue(propertyName);

                setPocoValue(newValue);

                onChanged?.Invoke();
                OnPropertyChanged(propertyName);
            }
            catch (Exception exception)
            {
                HandlePropertyChangeException(propertyName, newValue, exception);
            }
            finally
            {
                OnPropertyChanged(IsEntityValidPropertyName);
            }
        }

        protected internal void ValidateDateTimeProperty(string propertyName, DateTime originalValue, DateTime newValue, DateTime pocoValue, Action<DateTime> setPocoValue,
            Action<DateTime> onChanging = null, Action onChanged = null)
        {
            // Any equal value returns early, including DateTime.MinValue, because this
            // non-nullable overload has no special zero case.
            if (newValue == originalValue)
            {
                return;
            }

            EntityErrors.ClearErrors(propertyName);
            try
            {
                onChanging?.Invoke(newValue);

                ChangeTracker.RecordOriginalValue(propertyName, pocoValue);
                ChangeTracker.ClearAttemptedValue(propertyName);

                setPocoValue(newValue);

                onChanged?.Invoke();
                OnPropertyChanged(propertyName);
            }
            catch (Exception exception)
            {
                HandlePropertyChangeException(propertyName, newValue, exception);
            }
            finally
            {
                OnPropertyChanged(IsEntityValidPropertyName);
            }
        }
        #endregion

        #endregion

        internal void ClearError(string errorName)
        {
            // Removes only the named error. An attempted value stays, so GetPropertyValue
            // continues to return it.
            EntityErrors.ClearErrors(errorName);
        }
    }
}
