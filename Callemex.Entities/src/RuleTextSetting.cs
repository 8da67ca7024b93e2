/*
 * Wraps a persistence object from the POCO layer and exposes its text-drawing settings (colour,
 * font name, style, size) and audit fields as tracked entity properties. Getters read through
 * GetPropertyValue, and setters pass through the base class's Validate* helpers, which receive a
 * private SetPoco* delegate that writes the value into PocoInstance. While the entity is Added,
 * its Id is kept in step with its owning RuleFeature: RuleFeatureId, Id and the RuleFeature
 * navigation update each other, and FixupRuleFeature keeps RuleFeature.RuleTextSetting pointing
 * back here. The natural key is RuleFeatureId alone, and the table names and column map support
 * the bulk database path, including UpdateEntitysFromDb.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using System.Runtime.Serialization;
    using GARRALIN.Kingdom.POCO;
    using Callemex.Data.Objects;
    using POCO = GARRALIN.Kingdom.POCO;
    
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so the cycle
    /// between this entity and RuleFeature.RuleTextSetting serializes as references rather than
    /// recursing.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(RuleFeature))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuid("{D0F7CBF8-1CD2-4CF4-B454-E2098FFFBC87}")]
    [ObjectGuid("{D0F7CBF8-1CD2-4CF4-B454-E2098FFFBC87}")]
    public class RuleTextSetting : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
        #region Primitive Properties

        /// <summary>
        /// The wrapped persistence object that backs every property. Each constructor assigns it
        /// before BaseInitialize runs, so the properties can read it immediately.
        /// </summary>
        internal POCO.RuleTextSetting PocoInstance;

        #endregion
        #region GetInstance

        /// <summary>
        /// The `as` casts yield null unless TEntity is RuleTextSetting, so call this only on
        /// queryables of this entity type. The projection and author id are passed on unchanged.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RuleTextSetting, POCO.RuleTextSetting, TResult>(kingdomQueryable as IKingdomQueryable<RuleTextSetting>, originalExpression as Expression<Func<RuleTextSetting, TResult>>, currentAuthorId);
        }
           
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // No projection is supplied here, unlike the overload above, which passes the caller's
            // selector.
            Expression<Func<RuleTextSetting, TEntity>> selector = null;

            return new SelectedKingdomQueryable<RuleTextSetting, POCO.RuleTextSetting, TEntity>(kingdomQueryable as IKingdomQueryable<RuleTextSetting>, selector, currentAuthorId);
        }
        #endregion
        #region Constructors
        
        /// <summary>
        /// Initialize the new entity's parameter and inner object
        /// </summary>
        private void InitializeNewEntity()
        {
            // A fresh persistence object is registered in the Added state with no CRUD option.
            // Both public constructors go through this method.
            this.PocoInstance = new POCO.RuleTextSetting();
            this.BaseInitialize(PocoInstance, ObjectState.Added,CRUDOption.None);
        }
        
        /// <summary>
        /// Initialize a new RuleTextSetting object.
        /// </summary>
        public RuleTextSetting()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a persistence object that already exists, so the entity starts Unchanged rather
        /// than Added.
        /// </summary>
        internal RuleTextSetting(POCO.RuleTextSetting poco)
        {
            this.PocoInstance = poco;

            this.BaseInitialize(poco, ObjectState.Unchanged);
        }

        public RuleTextSetting(CRUDOption option)
        {
            InitializeNewEntity();
            // Assigned after InitializeNewEntity, so it replaces the None option that
            // initialization set.
            EntityCRUDOption = option;
        }

        #endregion
        #region Primitive properties

        internal override POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }

        [DisplayName("Display Feature ID")]
        [DataMember]
        public int RuleFeatureId
        {
            get { return GetPropertyValue<int>(PropertyName.RuleFeatureId, PocoInstance.RuleFeatureId); }
            set 
            {
                // RuleFeatureId is the only part of the composite key, so the cached key string is
                // cleared here to make it be rebuilt from the new value.
                this._dbCompositeKeysString = null;

                // OnRuleFeatureIdChanged is passed as the final callback, and it enforces the rule
                // that this key may change only while the entity is Added.
                ValidateIntNonReferenceIdProperty(PropertyName.RuleFeatureId, this.RuleFeatureId, value, PocoInstance.RuleFeatureId, SetPocoRuleFeatureId, _ => { }, () => OnRuleFeatureIdChanged());
            }
        }
        
        /// <summary>
        /// Work out the RuleFeature changes when RuleTextSetting.RuleFeatureId changed
        /// </summary>
        private void OnRuleFeatureIdChanged()
        {
            // For example, a new setting with no RuleFeature attached that is given RuleFeatureId
            // 42 ends with Id 42. If a RuleFeature with Id 5 is attached, the same assignment
            // throws. Outside the Added state any change throws.
            if (this.ChangeTracker.State == ObjectState.Added)
            {
                if (this.RuleFeature != null && this.RuleFeature.Id != this.RuleFeatureId)
                {
                    throw new InvalidOperationException(global::Callemex.Entities.Properties.Resources.SetRuleFeatureIdWhenRuleFeatureAttachedIsNotAllowed);
                }
                
                this.Id = this.RuleFeatureId;

                // Passes the new Id to the base class so associated reference ids can follow it.
                SetIdAndUpdateItsAssociationReferenceId(this.Id);
            }
            else
            {
                throw new InvalidOperationException(global::Callemex.Entities.Properties.Resources.RuleFeatureIdCanOnlyBeChangedInAddedState);
            }
        }
        
        private void SetPocoRuleFeatureId(int newValue)
        {
            this.PocoInstance.RuleFeatureId = newValue;
        }
    
        /// <summary>
        /// The Value of the RuleTextSetting.TextColor property. 
        /// Color of the rule text 
        /// </summary>
        [DisplayName("Text Color")]
        [DataMember]
        public int TextColor
        {
            get { return GetPropertyValue<int>(PropertyName.TextColor, PocoInstance.TextColor); }
            // Stored as a plain int, and no range check is made in this class.
            set { ValidateIntNonReferenceIdProperty(PropertyName.TextColor, this.TextColor, value, PocoInstance.TextColor, SetPocoTextColor,_ => { }, () => { }); }
        }
        
        private void SetPocoTextColor(int newValue)
        {
            this.PocoInstance.TextColor = newValue;
        }
    
        /// <summary>
        /// The Value of the RuleTextSetting.FontName property. 
        /// Name of the font used to draw the rule text 
        /// Length is between 0 and 255.
        /// </summary>
        [DisplayName("Font Name")]
        [DataMember]
        public string FontName
        {
            get { return GetPropertyValue<string>(PropertyName.FontName, PocoInstance.FontName); }
            // Besides the 255 limit, this passes false as the first flag, whereas CreateBy and
            // LastModifyBy pass true there.
            set { ValidateStringProperty(PropertyName.FontName, this.FontName, value, PocoInstance.FontName, false, 255, false, SetPocoFontName,_ => { }, () => { }); }
        }
        
        private void SetPocoFontName(string newValue)
        {
            this.PocoInstance.FontName = newValue;
        }
    
        /// <summary>
        /// The Value of the RuleTextSetting.FontStyle property. 
        /// Font style (bold, italic) 
        /// </summary>
        [DisplayName("Font Style")]
        [DataMember]
        internal int FontStyle
        {
            // Internal, so callers outside the assembly reach this value only through Style.
            // CustomInitialization gives new entities -1.
            get { return GetPropertyValue<int>(PropertyName.FontStyle, PocoInstance.FontStyle); }
            set { ValidateIntNonReferenceIdProperty(PropertyName.FontStyle, this.FontStyle, value, PocoInstance.FontStyle, SetPocoFontStyle,_ => { }, () => { }); }
        }
        
        private void SetPocoFontStyle(int newValue)
        {
            this.PocoInstance.FontStyle = newValue;
        }
    
        /// <summary>
        /// The Value of the RuleTextSetting.FontSize property. 
        /// Size of the font used to used to draw the rule text 
        /// </summary>
        [DisplayName("Font Size")]
        [DataMember]
        public double FontSize
        {
            get { return GetPropertyValue<double>(PropertyName.FontSize, PocoInstance.FontSize); }
            // Stored as a double with no range check in this class.
            set { ValidateDoubleProperty(PropertyName.FontSize, this.FontSize, value, PocoInstance.FontSize, SetPocoFontSize,_ => { }, () => { }); }
        }
        
        private void SetPocoFontSize(double newValue)
        {
            this.PocoInstance.FontSize = newValue;
        }

        /// <summary>
        /// The database's Create Date
        /// </summary>
        [DisplayName("Create Date")]
        [DataMember]
        public Nullable<DateTime> CreateDate
        {
            get { return GetPropertyValue<Nullable<DateTime>>(PropertyName.CreateDate, PocoInstance.CreateDate); }
            // The audit setters are internal, so only code inside this assembly can stamp creation
            // and modification data.
            internal set { ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate,_ => { }, () => { }); }
        }
        
        private void SetPocoCreateDate(Nullable<DateTime> newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }
    
        /// <summary>
        /// The database's Create By
        /// Length is between 0 and 255.
        /// </summary>
        [DisplayName("Create By")]
        [DataMember]
        public string CreateBy
        {
            get { return GetPropertyValue<string>(PropertyName.CreateBy, PocoInstance.CreateBy); }
            internal set { ValidateStringProperty(PropertyName.CreateBy, this.CreateBy, value, PocoInstance.CreateBy, true, 255, false, SetPocoCreateBy,_ => { }, () => { }); }
        }
        
        private void SetPocoCreateBy(string newValue)
        {
            this.PocoInstance.CreateBy = newValue;
        }

        /// <summary>
        /// The database's LastModifyDate
        /// </summary>
        [DisplayName("Last Modify Date")]
        [DataMember]
        public Nullable<DateTime> LastModifyDate
        {
            get { return GetPropertyValue<Nullable<DateTime>>(PropertyName.LastModifyDate, PocoInstance.LastModifyDate); }
            internal set { ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate,_ => { }, () => { }); }
        }
        
        private void SetPocoLastModifyDate(Nullable<DateTime> newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }
    
        /// <summary>
        /// The database's LastModifyBy
        /// Length is between 0 and 255.
        /// </summary>
        [DisplayName("Last Modify By")]
        [DataMember]
        public string LastModifyBy
        {
            get { return GetPropertyValue<string>(PropertyName.LastModifyBy, PocoInstance.LastModifyBy); }
            internal set { ValidateStringProperty(PropertyName.LastModifyBy, this.LastModifyBy, value, PocoInstance.LastModifyBy, true, 255, false, SetPocoLastModifyBy,_ => { }, () => { }); }
        }
        
        private void SetPocoLastModifyBy(string newValue)
        {
            this.PocoInstance.LastModifyBy = newValue;
        }

        [DataMember]
        public Nullable<int> CreateById
        {
            // The literal names match the PropertyName constants CreateById and LastModifyById.
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set { ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, PocoInstance.CreateById, SetPocoCreateById, _ => { }, () => { }); }
        }
        
        private void SetPocoCreateById(Nullable<int> newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }
        
        [DataMember]
        public Nullable<int> LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set { ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, _ => { }, () => { }); }
        }
        
        private void SetPocoLastModifyById(Nullable<int> newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// A cache of the wrapper for PocoInstance.RuleFeature, filled lazily by the getter and
        /// replaced by the setter.
        /// </summary>
        private RuleFeature _ruleFeature;
        
        /// <summary>
        /// The many to one association with RuleFeature class from RuleTextSetting class.
        /// </summary>
        [DataMember]
        public RuleFeature RuleFeature
        {
            get
            {
                // The wrapper is created only once. After that the cache is returned even if
                // PocoInstance.RuleFeature has since been changed directly.
                if (this._ruleFeature == null && this.PocoInstance.RuleFeature != null)
                {
                    this._ruleFeature = this.PocoInstance.RuleFeature.GetOrCreateEntity<RuleFeature>();
                }
    
                return this._ruleFeature;
            }
            set
            {
                // The block runs when the reference changes, and also every time null is assigned,
                // so clearing twice still runs the fixup and raises the notification.
                if (!ReferenceEquals(RuleFeature, value) || value == null)
                {
                    // The two entities share an Id, so a tracked entity that is not Added may only
                    // be pointed at a feature with the same Id. For example, an Unchanged setting
                    // with Id 7 accepts a feature wrapper with Id 7 but throws for one with Id 8.
                    if (this.ChangeTracker.ChangeTrackingEnabled && this.ChangeTracker.State != ObjectState.Added && (value != null && this.PocoInstance.Id != value.PocoInstance.Id))
                    {
                        throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    // The order matters: capture the old wrapper, update both the cache and the
                    // persistence reference, then let FixupRuleFeature detach the old wrapper
                    // before notifying listeners.
                    var previousValue = this._ruleFeature;
                    this._ruleFeature = value;
                    this.PocoInstance.RuleFeature = value == null ? null : value.PocoInstance;
                    FixupRuleFeature(previousValue);
                    OnNavigationPropertyChanged("RuleFeature");
                }
            }
        }

        /// <summary>
        /// An event handler: when the observed object is moving to Deleted, this entity is marked
        /// deleted as well. Other state changes are ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender,ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                MarkAsDeleted();
            }
        }

        /// <summary>
        /// A null list gives an empty collection. Otherwise there is one new deleted entity per id,
        /// duplicates included.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }

            var coll = new Collection<CallemexEntity>();

            foreach (var item in ids)
            {
                coll.Add((CallemexEntity)CreateEntityAsDeleted(item));
            }

            return coll;
        }
        
        internal static RuleTextSetting CreateEntityAsDeleted(int id)
        {
            // Built with the public constructor, so the entity starts Added with a fresh
            // persistence object. Only Id is set before it is marked deleted.
            RuleTextSetting e = new RuleTextSetting
            {
                Id = id
            };

            e.MarkAsDeleted();

            return e;
        }

        #endregion
        #region Methods

        /// <summary>
        /// Gets the entity set name for this entity type.
        /// </summary>
        public override string EntitySetName
        {
            // Yields "RuleTextSettingSet".
            get { return @"RuleTextSetting" + @"Set"; }
        }

        /// <summary>
        /// Gets the entities this instance is associated with.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var t = new List<ICallemexEntity>();
                // The list holds at most one entity, the RuleFeature, and is empty when none is
                // attached.
                if (this.RuleFeature.IsNotNull())
                {
                    t.Add(this.RuleFeature);
                }
    
                return t;
            }
        }

        /// <summary>
        /// This entity has no children to visit, so it only reports itself, and only if it is
        /// currently valid. patentEntity must not be null, because its type name goes into the
        /// message.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                string errorMessage = String.Format(CultureInfo.CurrentCulture,
                                                    global::Callemex.Entities.Properties.Resources.InvalidParent,
                                                    patentEntity.GetType().Name,
                                                    this.GetType().Name);
                errorHandler(this,new ConstraintException(errorMessage));
            }
        }

        /// <summary>
        /// Goes through the property setter, so FixupRuleFeature also clears the old feature's
        /// back-reference and records the change.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            RuleFeature = null;
        }
        
        /// <summary>
        /// Fix up method for the RuleFeature navigation property
        /// </summary>
        /// <param name="previousValue"></param>
        private void FixupRuleFeature(RuleFeature previousValue)
        {
            // During deserialization the serializer restores both ends itself, so no
            // back-references or tracking entries are changed.
            if (this.IsDeserializing)
            {
                return;
            } 

            // The old feature is detached only if it still points here, so a feature already moved
            // to another setting is left alone.
            if (previousValue != null && ReferenceEquals(previousValue.RuleTextSetting,this))
            {
                previousValue.RuleTextSetting = null;
            }

            if (this.RuleFeature != null)
            {
                this.RuleFeature.RuleTextSetting = this;
                // The identifying relationship: this entity's Id always follows the attached
                // feature's Id.
                this.Id = this.RuleFeature.Id;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference equals the recorded original, the change has been undone
                // and its entry is dropped. Otherwise the previous value is recorded. For example,
                // A to B records A, and then B back to A removes the entry.
                if (this.ChangeTracker.OriginalValues.ContainsKey("RuleFeature")
                    && (ReferenceEquals(this.ChangeTracker.OriginalValues["RuleFeature"],this.RuleFeature)))
                {
                    this.ChangeTracker.OriginalValues.Remove("RuleFeature");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("RuleFeature", previousValue);
                }
                // Starts tracking on a newly attached feature so that its own changes are recorded
                // too.
                if (this.RuleFeature != null && !this.RuleFeature.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.RuleFeature.StartTracking();
                }
            }
        }

        #endregion
        #region IDirtyMarkable Implementation

        internal override bool IsNaturalKeyModified()
        {
            // True when any property with a recorded original value is in NaturalKeyPropertyNames,
            // which here is only RuleFeatureId.
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            // The error text is reset before checking, so a message from an earlier failed check
            // does not persist.
            this.naturalKeyError = "";
            if (!ValidateNaturalKey("RuleTextSetting.RuleFeatureId", this.RuleFeatureId))
            {
                return false;
            }

            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            // Only RuleFeatureId is registered, so any other name throws rather than returning
            // false.
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                 throw new InvalidOperationException("It is not valid property Name");
            }

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        /// <summary>
        /// With a single key part, the result is just RuleFeatureId in invariant culture. For
        /// example, 42 gives "42", with no delimiter.
        /// </summary>
        internal override string GetCompositekeysString()
        {
            var sb = new StringBuilder();
            var delimiter = string.Empty;
    
            // append id of parent
            sb.Append(delimiter);
    
            if (this.RuleFeatureId.IsNotNull())
            {
                sb.Append(this.RuleFeatureId.ToString(CultureInfo.InvariantCulture));
            }
            delimiter = ":";

            return sb.ToString();
        }

        /// <summary>
        /// A new read-only list is built on each access.
        /// </summary>
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new List<string>
                {
			        PropertyName.RuleFeatureId
                }.AsReadOnly();
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        /// <summary>
        /// The SQL Server name. The Oracle name below is the same text in upper case.
        /// </summary>
        internal override string EntityQueryTableName
        {
            get { return "T_RuleTextSetting"; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return "T_RULETEXTSETTING"; }
        }

        /// <summary>
        /// Returns the shared static map itself, not a copy, so a change made through it affects
        /// every instance.
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            // Every item is expected to be a RuleTextSetting, because the `as` cast turns any
            // other item into a null entry.
            return entities.Select(e => e as RuleTextSetting).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (this.ChangeTracker.OriginalValues.ContainsKey("RuleFeature"))
            {
                this.ChangeTracker.OriginalValues.Remove("RuleFeature");
            }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            // A null or empty list, or a missing persistence context, makes this a no-op.
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var ids = entities.Select(e => e.Id).ToList();

            // A single query loads all requested rows. AsNoTracking keeps the loaded objects out
            // of the context's change tracking.
            var list = pocoContext.RuleTextSettingSet.AsNoTracking().WhereIn(e => e.Id, ids).ToList();
            
            var dict = list.ToDictionary(e => e.Id);
            
            var actualIdList = list.Select(e => e.Id).ToList();

            // The foreach cast throws InvalidCastException if the list holds any other entity
            // type.
            foreach (RuleTextSetting newEntity in entities)
            {
                // Entities whose Id is not found in the database are marked Added and not refreshed.
                if (this.IdDoesNotExistsInDatabase(actualIdList, newEntity))
                {
                    continue;
                }

                // The existence check above guarantees that this key is present in the dictionary.
                var poco = dict[newEntity.Id];

                // Tracking is paused so that the values copied from the database are not recorded
                // as user changes. StartTracking resumes it once the copy and cleanup are done.
                newEntity.StopTracking();

                newEntity.BulkActions |= BulkActionFlags.BulkLoad;
                
                newEntity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                
                // The RuleFeature entry is dropped from the original values, so after the refresh
                // the navigation is no longer reported as modified.
                newEntity.RemoveModifiedNavigationPropertyFromModifiedList();
                
                newEntity.StartTracking();
            }
        }

        internal void ValidateEntity()
        {
            //do nothing
        }

        /// <summary>
        /// Writes through the internal setter, so the usual validation applies.
        /// </summary>
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        internal override void CustomInitialization()
        {
            // Only entities not yet stored (Id zero or below) get FontStyle -1. Style reports
            // Undefined for that value unless TextStyles defines -1.
            if (PocoInstance.Id <= 0)
            {
                this.FontStyle = -1;
            }
        }
        
        /// <summary>
        /// Maps each natural-key property name to whether it is required. It is read by
        /// IsNaturalKeyRequired.
        /// </summary>
        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()
        {
			{PropertyName.RuleFeatureId, true}
        };
        
        /// <summary>
        /// Maps property names to database column names. Some differ only in case, such as
        /// RuleFeatureId to RuleFeatureID and CreateById to CreateByID.
        /// </summary>
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
			{PropertyName.Id, "ID"},
			{PropertyName.RuleFeatureId, "RuleFeatureID"},
			{PropertyName.TextColor, "TextColor"},
			{PropertyName.FontName, "FontName"},
			{PropertyName.FontStyle, "FontStyle"},
			{PropertyName.FontSize, "FontSize"},
			{PropertyName.CreateDate, "CreateDate"},
			{PropertyName.CreateBy, "CreateBy"},
			{PropertyName.LastModifyDate, "LastModifyDate"},
			{PropertyName.LastModifyBy, "LastModifyBy"},
			{PropertyName.CreateById, "CreateByID"},
			{PropertyName.LastModifyById, "LastModifyByID"}
        };
        #endregion

        /// <summary>
        /// Each constant's text equals the property name it stands for, and these are the keys used
        /// by the validators and the static maps.
        /// </summary>
        public static class PropertyName
        {
    		/// <summary>
    		/// Constant for Id property name. 
    		/// </summary>
    		public const string Id = "Id";
    		/// <summary>
    		/// Constant for RuleFeatureId property name. 
    		/// </summary>
    		public const string RuleFeatureId = "RuleFeatureId";
    		/// <summary>
    		/// Constant for TextColor property name. 
    		/// </summary>
    		public const string TextColor = "TextColor";
    		/// <summary>
    		/// Constant for FontName property name. 
    		/// </summary>
    		public const string FontName = "FontName";
    		/// <summary>
    		/// Constant for FontStyle property name. 
    		/// </summary>
    		public const string FontStyle = "FontStyle";
    		/// <summary>
    		/// Constant for FontSize property name. 
    		/// </summary>
    		public const string FontSize = "FontSize";
    		/// <summary>
    		/// Constant for CreateDate property name. 
    		/// </summary>
    		public const string CreateDate = "CreateDate";
    		/// <summary>
    		/// Constant for CreateBy property name. 
    		/// </summary>
    		public const string CreateBy = "CreateBy";
    		/// <summary>
    		/// Constant for LastModifyDate property name. 
    		/// </summary>
    		public const string LastModifyDate = "LastModifyDate";
    		/// <summary>
    		/// Constant for LastModifyBy property name. 
    		/// </summary>
    		public const string LastModifyBy = "LastModifyBy";
    		/// <summary>
    		/// Constant for CreateById property name. 
    		/// </summary>
    		public const string CreateById = "CreateById";
    		/// <summary>
    		/// Constant for LastModifyById property name. 
    		/// </summary>
    		public const string LastModifyById = "LastModifyById";
    		
            /// <summary>
            /// Read by IsNaturalKeyModified. This is a public, mutable static collection, shared by
            /// all instances.
            /// </summary>
            public static Collection<string>
                NaturalKeyPropertyNames = new Collection<string>(new List<String>
                {
				    "RuleFeatureId"
                }
            );
        }

        /// <summary> 
        /// Foreign property change, not works if composite key value contains self. 
        /// </summary> 
        protected override void OnPropertyChanged(String propertyName) 
        { 
            // This is the counterpart of OnRuleFeatureIdChanged: while the entity is Added, an Id
            // change is copied into RuleFeatureId before listeners are notified.
            if (this.ChangeTracker.State == ObjectState.Added && propertyName == "Id") 
            { 
                this.RuleFeatureId = this.Id; 
            } 
             
            base.OnPropertyChanged(propertyName); 
        }

        /// <summary>
        /// Returns true when newItem's Id is not among the loaded ids. In that case newItem's
        /// state is also set to Added.
        /// </summary>
        internal override bool IdDoesNotExistsInDatabase(List<int> actuaIdList, CallemexEntity newItem)
        {
            // Besides answering the question, this has a side effect: an entity whose Id was not
            // loaded from the database is switched to Added, so UpdateEntitysFromDb skips
            // refreshing it.
            if (!actuaIdList.Contains(newItem.Id))
            {
                newItem.ChangeTracker.State = ObjectState.Added;
                
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// A typed view over the internal FontStyle integer.
        /// </summary>
        public TextStyles Style
     	{
     	    get
     	    {
     	        // Values with no TextStyles member read as Undefined. For example, FontStyle 99
     	        // gives Undefined unless 99 is a defined member.
     	        if (Enum.IsDefined(typeof(TextStyles), FontStyle))
     	        {
     	            return (TextStyles)FontStyle;
     	        }
     	        
     	        return TextStyles.Undefined;
     	    }
     	
     	    set
     	    {
     	        // Assigning Undefined, a value outside the enum or the current style changes
     	        // nothing, so this setter cannot bring FontStyle back to -1.
     	        if (Style != value && value != TextStyles.Undefined && Enum.IsDefined(typeof(TextStyles), value))
     	        {
     	            FontStyle = (int)value;
     	        }
     	    }
    }
    }
}
