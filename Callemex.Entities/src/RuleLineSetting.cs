/*
 * Wraps a stored rule-line record that holds a line colour, line type and line thickness for one
 * rule feature, plus audit dates, user names and user ids. Every property reads from the wrapped
 * PocoInstance through GetPropertyValue and writes through a base-class validation helper, which
 * is handed the matching SetPoco* method. The record is the dependent end of a one-to-one
 * identifying relationship with RuleFeature: Id and RuleFeatureId are kept equal by
 * OnRuleFeatureIdChanged, OnPropertyChanged and FixupRuleFeature, and the key may only change
 * while the entity is Added. The class also provides SQL Server and Oracle table and column
 * mapping, the composite key text, delete-marked stub creation, and a bulk refresh of entities
 * from the database.
 */
namespace Callemex.Entities
{
    #region NameSpaces

    using Callemex.Data.Objects;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Runtime.Serialization;  
    using Callemex.Entities.Properties;
    using Callemex.Data;
    using System.Data;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System.Globalization;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using System.Data.Common;
    using System.ComponentModel;

    #endregion 

    #region Entity Class
    /// <summary>
    /// There are no comments for Entity in the schema.
    /// </summary>
    /// <remarks>
    /// Line settings for rule features
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [KnownType(typeof(RuleFeature))]
    [TableGuid("{A2BCC1F7-F18C-4326-A338-F270B1A777BF}")]
    [ObjectGuid("{A2BCC1F7-F18C-4326-A338-F270B1A777BF}")]
    public class RuleLineSetting : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
        /// <summary>
        /// The POCO record behind every property. Each constructor sets it before calling
        /// BaseInitialize, so the base class and this class work on the same object.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.RuleLineSetting PocoInstance;
        /// <summary>
        /// Cached wrapper for PocoInstance.RuleFeature. The RuleFeature getter fills it lazily and
        /// the RuleFeature setter replaces it.
        /// </summary>
        private RuleFeature _ruleFeature;
        #region GetInstance
        /// <summary>
        /// Builds a projected query over the POCO set. The queryable and the expression are
        /// converted with "as", so a TEntity or TResult of another type passes null to the
        /// constructor rather than failing at this line.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RuleLineSetting, GARRALIN.Kingdom.POCO.RuleLineSetting, TResult>(kingdomQueryable as IKingdomQueryable<RuleLineSetting>, originalExpression as Expression<Func<RuleLineSetting, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// This non-projected overload passes a null expression, so the query yields
        /// RuleLineSetting rows themselves.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<RuleLineSetting, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<RuleLineSetting, GARRALIN.Kingdom.POCO.RuleLineSetting, TEntity>(kingdomQueryable as IKingdomQueryable<RuleLineSetting>, originalExpression, currentAuthorId);
        }
        #endregion
        #region constructors
        /// <summary>
        /// Shared by the public constructors. A fresh POCO is registered as Added with the Create
        /// option, so a new entity counts as an insert.
        /// </summary>
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.RuleLineSetting();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public RuleLineSetting()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an existing POCO as Unchanged with no CRUD option, so nothing is pending until a
        /// property changes.
        /// </summary>
        internal RuleLineSetting(GARRALIN.Kingdom.POCO.RuleLineSetting poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Runs the normal new-entity setup and then replaces its Create option. The assignment
        /// must come after InitializeNewEntity, which would otherwise overwrite it.
        /// </summary>
        public RuleLineSetting(CRUDOption option)
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        #endregion

        #region ISetle POCO instance

        /// <summary>
        /// Gives the base class access to the POCO through the interface type.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        #endregion

        #region Primitive Properties

        [DisplayName("Rule Feature ID")]
        [DataMember()]
        public int RuleFeatureId
        {
            get
            {
                return GetPropertyValue(PropertyName.RuleFeatureId, PocoInstance.RuleFeatureId);
            }
            set
            {
                // Clears the cached composite key text, because RuleFeatureId is the only part
                // that GetCompositekeysString builds from.
                _dbCompositeKeysString = null;

                // The helper gets the current value, the new value and the stored POCO value. It
                // also gets SetPocoRuleFeatureId as the writer and OnRuleFeatureIdChanged as the
                // after-change callback; the empty lambda is a no-op hook.
                ValidateIntNonReferenceIdProperty(PropertyName.RuleFeatureId,
                                     RuleFeatureId,
                                     value,
                                     PocoInstance.RuleFeatureId,
                                     SetPocoRuleFeatureId,
                                     newValue => { },
                                     OnRuleFeatureIdChanged);
            }
        }

        /// <summary>
        /// Enforces the identifying relationship. The key may change only in the Added state, and
        /// it must agree with any attached RuleFeature. Example: with a RuleFeature of Id 7
        /// attached, setting RuleFeatureId to 8 throws; with none attached, setting 8 also makes Id
        /// 8.
        /// </summary>
        private void OnRuleFeatureIdChanged()
        {
            if (this.ChangeTracker.State == ObjectState.Added)
            {
                if (this.RuleFeature != null && this.RuleFeature.Id != this.RuleFeatureId)
                {
                    throw new InvalidOperationException(Resources.SetRuleFeatureIdWhenRuleFeatureAttachedIsNotAllowed);
                }

                // The primary key equals the foreign key. Copying it here and passing it on to
                // associations keeps Id and RuleFeatureId identical.
                this.Id = RuleFeatureId;
                SetIdAndUpdateItsAssociationReferenceId(Id);
            }
            else
            {
                // Any state other than Added rejects a key change, including Unchanged, Modified
                // and Deleted.
                throw new InvalidOperationException(Resources.RuleFeatureIdCanOnlyBeChangedInAddedState);
            }
        }

        private void SetPocoRuleFeatureId(int newValue)
        {
            PocoInstance.RuleFeatureId = newValue;
        }

        /// <summary>
        /// Stored as a plain int with no change callback. Any check beyond that is left to the base
        /// helper.
        /// </summary>
        [DisplayName("Line Color")]
        [DataMember()]
        public int LineColor
        {
            get
            {
                return GetPropertyValue(PropertyName.LineColor, PocoInstance.LineColor);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LineColor,
                                     LineColor,
                                     value,
                                     PocoInstance.LineColor,
                                     SetPocoLineColor,
                                     newValue => { },
                                     () => { });
            }
        }

        private void SetPocoLineColor(int newValue)
        {
            PocoInstance.LineColor = newValue;
        }

        /// <summary>
        /// Internal raw value; outside code uses Type, which maps it onto LineTypes.
        /// CustomInitialization sets it to -1 for new records.
        /// </summary>
        [DisplayName("Line Type")]
        [DataMember()]
        internal int LineType
        {
            get
            {
                return GetPropertyValue(PropertyName.LineType, PocoInstance.LineType);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LineType,
                                     LineType,
                                     value,
                                     PocoInstance.LineType,
                                     SetPocoLineType,
                                     newValue => { },
                                     () => { });
            }
        }

        private void SetPocoLineType(int newValue)
        {
            PocoInstance.LineType = newValue;
        }

        /// <summary>
        /// CustomInitialization sets this to -1 for new records; loaded records keep their stored
        /// value.
        /// </summary>
        [DisplayName("Line Thickness")]
        [DataMember()]
        public int LineThickness
        {
            get
            {
                return GetPropertyValue(PropertyName.LineThickness, PocoInstance.LineThickness);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LineThickness,
                                     LineThickness,
                                     value,
                                     PocoInstance.LineThickness,
                                     SetPocoLineThickness,
                                     newValue => { },
                                     () => { });
            }
        }

        private void SetPocoLineThickness(int newValue)
        {
            PocoInstance.LineThickness = newValue;
        }

        /// <summary>
        /// Audit timestamp. The setter is internal, so only this assembly assigns it.
        /// </summary>
        [DisplayName("Create Date")]
        [DataMember()]
        public DateTime? CreateDate
        {
            get
            {
                return  GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                
                ValidateDateTimeProperty(PropertyName.CreateDate,
                                         CreateDate,
                                         value,
                                         PocoInstance.CreateDate,
                                         SetPocoCreateDate,
                                         newValue => { },
                                         () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        [DisplayName("Create By")]
        [DataMember()]
        public string CreateBy
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateBy, PocoInstance.CreateBy);
            }
            internal set
            {
                
                // The literals true, 255 and false go to the base string validator. LastModifyBy
                // passes the same three values.
                ValidateStringProperty(PropertyName.CreateBy,
                                       CreateBy,
                                       value,
                                       PocoInstance.CreateBy,
                                        true,
                                        255,
                                        false,
                                       SetPocoCreateBy,
                                       newValue => { },
                                       () => { });
            }
        }

        private void SetPocoCreateBy(string newValue)
        {
            PocoInstance.CreateBy = newValue;
        }

        [DisplayName("Last Modify Date")]
        [DataMember()]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                
                ValidateDateTimeProperty(PropertyName.LastModifyDate,
                                         LastModifyDate,
                                         value,
                                         PocoInstance.LastModifyDate,
                                         SetPocoLastModifyDate,
                                         newValue => { },
                                         () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        [DisplayName("Last Modify By")]
        [DataMember()]
        public string LastModifyBy
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyBy, PocoInstance.LastModifyBy);
            }
            internal set
            {
                
                ValidateStringProperty(PropertyName.LastModifyBy,
                                       LastModifyBy,
                                       value,
                                       PocoInstance.LastModifyBy,
                                        true,
                                        255,
                                        false,
                                       SetPocoLastModifyBy,
                                       newValue => { },
                                       () => { });
            }
        }

        private void SetPocoLastModifyBy(string newValue)
        {
            PocoInstance.LastModifyBy = newValue;
        }

        /// <summary>
        /// Read through GetNullableIdValue rather than GetPropertyValue, unlike the non-id
        /// properties.
        /// </summary>
        [DataMember()]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById,
                                     CreateById,
                                     value,
                                     PocoInstance.CreateById,
                                     SetPocoCreateById,
                                     newValue => { },
                                     () => { });
            }
        }

        

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        /// <summary>
        /// Assigned from the IEntityWithAuditUserInfo.SetLastModifyById implementation further
        /// down.
        /// </summary>
        [DataMember()]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById,
                                     LastModifyById,
                                     value,
                                     PocoInstance.LastModifyById,
                                     SetPocoLastModifyById,
                                     newValue => { },
                                     () => { });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        #endregion


        #region Navigation Properties

        [DataMember()]
        public RuleFeature RuleFeature
        {
            get
            {
                // Wraps the POCO's feature once and caches it. After that the cached wrapper is
                // returned without rechecking the POCO; the setter keeps both in step.
                if (_ruleFeature == null && PocoInstance.RuleFeature != null)
                {
                    _ruleFeature = PocoInstance.RuleFeature.GetOrCreateEntity<RuleFeature>();
                }

                return _ruleFeature;
            }
            // Runs when the value differs, or whenever null is assigned even if it is already
            // null. Clearing therefore always goes through fixup and notification.
            set
            {
                //the navigation entity property is tracking changes and current value is different
                if (this.RuleFeature != value || value == null)
                {
                    //Foreigh Key for dependent property is not valid
                    if (this.ChangeTracker.ChangeTrackingEnabled && 
                        this.ChangeTracker.State != ObjectState.Added &&
                        value != null && this.PocoInstance.Id != value.PocoInstance.Id)
                    {
                        // Thrown only when tracking is on, the entity is not Added, and the new
                        // feature's Id differs from this record's POCO Id. Assigning a feature
                        // with the same Id is allowed in any state.
                        throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }

                    // The previous wrapper is captured before the wrapper and the POCO reference
                    // are replaced. FixupRuleFeature needs it to detach the old back-reference and
                    // to record the original value.
                    var previousValue = _ruleFeature;
                    _ruleFeature = value;
                    this.PocoInstance.RuleFeature = value == null ? null : value.PocoInstance;
                    FixupRuleFeature(previousValue);
                    OnNavigationPropertyChanged("RuleFeature");
                }
            }
        }

        #endregion

        #region Parent Method
        /// <summary>
        /// Follows a principal into deletion: when the reported new state is Deleted this record is
        /// marked deleted too. Every other transition is ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// A null list yields an empty collection. Duplicate ids yield one stub each.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }

            var collection = new Collection<CallemexEntity>();

            foreach (var id in ids)
            {
                collection.Add(RuleLineSetting.CreateEntityAsDeleted(id));
            }

            return collection;
        }

        /// <summary>
        /// Builds a delete stub that carries only the Id, so a delete can be issued without loading
        /// the stored row.
        /// </summary>
        internal static RuleLineSetting CreateEntityAsDeleted(int id)
        {
            var entityToDelete = new RuleLineSetting();
            entityToDelete.Id = id;
            entityToDelete.MarkAsDeleted();

            return entityToDelete;
        }
        #endregion

        #region Table Guid
        public override string EntitySetName
        {
            get { return "RuleLineSettingSet"; }
        }
        #endregion

        #region All Navigation Entity
        /// <summary>
        /// Lists only RuleFeature when it is present; otherwise the list is empty.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> entities = new List<ICallemexEntity>();
                if (RuleFeature.IsNotNull())entities.Add(RuleFeature);
                return entities;
            }
        }
        #endregion

        #region Utility Methods
        
        /// <summary>
        /// Mark all the current entity and its all childs are of type invalids form database
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            // Reports only while the entity is still valid, so an entity already marked invalid
            // raises no further error. The message names the parent's type and this type.
            if (this.IsEntityValid)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture,
                                                    Resources.InvalidParent,
                                                    patentEntity.GetType().Name, this.GetType().Name);

                errorHandler(this, new ConstraintException(errorMessage));
            }
        }

        /// <summary>
        /// Sets all navigation properties to null.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            // Goes through the setter so fixup detaches the back-reference and records the
            // original.
            RuleFeature = null;
        }
        #endregion

        #region Foreign Keys

        /// <summary>
        /// Keeps both ends of the one-to-one link in step and records the change for the tracker.
        /// </summary>
        private void FixupRuleFeature(RuleFeature previousValue)
        {
            // Skipped while deserializing, so rebuilding the graph does not rewrite references or
            // original values.
            if (IsDeserializing)
            {
                return;
            }

            // The old feature is cleared only if it still points back to this record, which leaves
            // a feature already moved to another setting untouched.
            if (previousValue != null && previousValue.RuleLineSetting == this)
            {
                previousValue.RuleLineSetting = null;
            }

            if (this.RuleFeature != null)
            {
                // Points the new feature back here and adopts its Id, so the primary key follows
                // the principal.
                this.RuleFeature.RuleLineSetting = this;
                Id = this.RuleFeature.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the recorded original undoes the change, so the entry is removed;
                // any other change records previousValue. Example: switching A to B records A, and
                // switching B back to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("RuleFeature") && ChangeTracker.OriginalValues["RuleFeature"] == this.RuleFeature)
                {
                    ChangeTracker.OriginalValues.Remove("RuleFeature");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("RuleFeature", previousValue);
                }
                if (this.RuleFeature != null && !this.RuleFeature.ChangeTracker.ChangeTrackingEnabled)
                {
                    // Starts tracking on the principal so its later changes are also captured.
                    this.RuleFeature.StartTracking();
                }
            }
        }
        #endregion

        /// <summary>
        /// Is the natural key property modified
        /// </summary>
        internal override bool IsNaturalKeyModified()
        {
            // True when any original-value entry belongs to a natural key property. RuleFeatureId
            // is the only one.
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        /// <summary>
        /// Check whether all natural key property is valid
        /// </summary>
        internal override bool IsNaturalKeyValid()
        {
            // Clears the error text first, so a message from an earlier check is not reported
            // again.
            naturalKeyError = "";

            if (!ValidateNaturalKey("RuleLineSetting.RuleFeatureId", RuleFeatureId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Whether each natural key property is required
        /// </summary>
        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
		{
		    {"RuleFeatureId", true},
		};

        /// <summary>
        /// Throws for any name other than RuleFeatureId and returns true for that name.
        /// </summary>
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        /// <summary>
        /// Builds the key text from RuleFeatureId alone in invariant culture; for example, 42 gives
        /// "42". The delimiter is set only after the single part, so no separator appears.
        /// </summary>
        internal override string GetCompositekeysString()
        {

            var sb = new StringBuilder();
            string delimitter = "";

            sb.Append(delimitter);
            if (RuleFeatureId.IsNotNull()) sb.Append(RuleFeatureId.ToString(CultureInfo.InvariantCulture));
            delimitter = ":";


            return sb.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
	    {
            get
            {
                // A new read-only list is built on each read, so callers cannot change the shared
                // key set.
                var naturalkeys = new List<string> {  "RuleFeatureId"  };
                return new ReadOnlyCollection<string>(naturalkeys);
            }
	    }
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        #region Table Mapping
        internal override string EntityQueryTableName
        {
            // Table name for the default provider. The Oracle property below returns the
            // upper-case form.
            get { return "T_RuleLineSetting"; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return "T_RULELINESETTING"; }
        }
        /// <summary>
        /// Maps property names to column names, for example RuleFeatureId to RuleFeatureID and
        /// CreateById to CreateByID.
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        #endregion

        #region Bulk Load
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            // Each item is converted with "as", so an entity of another type becomes a null row in
            // the reader.
            return entities.Select(e => e as RuleLineSetting).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            // Drops the recorded RuleFeature original so a bulk load does not treat the navigation
            // property as modified.
            if (ChangeTracker.OriginalValues.ContainsKey("RuleFeature"))
                ChangeTracker.OriginalValues.Remove("RuleFeature");
        }

        /// <summary>
        /// Refreshes the given entities from stored rows. Rows are read without EF tracking,
        /// unmodified values are copied into each entity, and ids with no row become inserts. It
        /// returns early on a null or empty list or a null context.
        /// </summary>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            var entityIds = entities.Select(e => e.Id).ToList();

            var dbEntities = pocoContext.RuleLineSettingSet.AsNoTracking().WhereIn(e => e.Id, entityIds);

            var dictionary = dbEntities.ToDictionary(e => e.Id);

            var dataBaseIdList = dbEntities.Select(e => e.Id).ToList();

            // The foreach casts each element, so an element of another CallemexEntity type throws
            // InvalidCastException.
            foreach (RuleLineSetting item in entities)
            {
                // Ids with no stored row are switched to Added by the check and skipped, so they
                // are saved as inserts.
                if (IdDoesNotExistsInDatabase(dataBaseIdList, item))
                {
                    continue;
                }

                var dbEntity = dictionary[item.Id];

                // Tracking is paused while stored values are copied in, so the copies are not
                // recorded as user changes. The BulkLoad flag marks the entity, and tracking
                // resumes afterwards.
                item.StopTracking();
                item.BulkActions |= BulkActionFlags.BulkLoad;
                item.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                item.RemoveModifiedNavigationPropertyFromModifiedList();
                item.StartTracking();
            }
        }
        #endregion

        internal void ValidateEntity()
        {
        }

        #region IEntityWithAuditUserInfo Members

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            // Audit code sets the modifier id through this interface, since the property setter is
            // internal.
            this.LastModifyById = id;
        }

        #endregion

        

        #region Custom Initialization

		internal override void CustomInitialization()
		{
            // New records (POCO Id zero or below) get -1 for LineType and LineThickness; loaded
            // records keep their stored values. Type reports Undefined for -1 unless LineTypes
            // defines that value.
            if (this.PocoInstance.Id <= 0)
            {
			    this.LineType = -1;
			    this.LineThickness = -1;
            }
		}
		#endregion
        #region Partial extension methods

        public LineTypes Type 
        { 
            get
            {
                // Maps the stored int onto LineTypes. Any value not defined there, such as 99,
                // reads as LineTypes.Undefined.
                if (LineType.IsNotNull() && Enum.IsDefined(typeof(LineTypes), LineType))
                {
                    return (LineTypes)LineType;
                }
                else
                {
                    return LineTypes.Undefined;
                }
			}
			set
			{
				// Writes only a defined value that is not Undefined and differs from the current
				// one. Other values are ignored silently, so Undefined is never written back
				// through Type.
				if(Type != value && value != LineTypes.Undefined && Enum.IsDefined(typeof(LineTypes), value))
                {
					LineType = (int)value;
				}
			}
        }

        /// <summary>
        /// In the Added state an Id change is copied into RuleFeatureId before listeners are
        /// notified. This is the mirror of OnRuleFeatureIdChanged, which copies the other way.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State == ObjectState.Added && propertyName == PropertyName.Id)
            {
                RuleFeatureId = Id;
            }

            base.OnPropertyChanged(propertyName);
        }
        #endregion
        #region PropertyName Enum

        /// <summary>
        /// Contain all the property name in this class
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Names used as keys by the base helpers and the change tracker. They must match the
            /// property names and the keys of _dBAttributeColumnPairs.
            /// </summary>
            public const string Id = "Id";
            public const string RuleFeatureId = "RuleFeatureId";
            public const string LineColor = "LineColor";
            public const string LineType = "LineType";
            public const string LineThickness = "LineThickness";
            public const string CreateDate = "CreateDate";
            public const string CreateBy = "CreateBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";

            /// <summary>
            /// The only natural key; IsNaturalKeyModified checks original values against this list.
            /// </summary>
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string> { "RuleFeatureId" };
        }
        #endregion

        #region Column Mapping Directory
        /// <summary>
        /// Used by DBAttributeColumnPairs. Keys are property names and values are column names,
        /// which differ only in the casing of id suffixes.
        /// </summary>
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            {"Id", "ID"},
            {"RuleFeatureId", "RuleFeatureID"},
            {"LineColor", "LineColor"},
            {"LineType", "LineType"},
            {"LineThickness", "LineThickness"},
            {"CreateDate", "CreateDate"},
            {"CreateBy", "CreateBy"},
            {"LastModifyDate", "LastModifyDate"},
            {"LastModifyBy", "LastModifyBy"},
            {"CreateById", "CreateByID"},
            {"LastModifyById", "LastModifyByID"},
            };
        #endregion
		internal override bool IdDoesNotExistsInDatabase(List<int> actuaIdList, CallemexEntity newItem)
        {
            // Has a side effect beyond the check: a missing item is switched to Added before true
            // is returned.
            if (!actuaIdList.Contains(newItem.Id))
            {
                newItem.ChangeTracker.State = ObjectState.Added;
                return true;
            }
            return false;
        }
        
    }

    #endregion //Entity Class
}
