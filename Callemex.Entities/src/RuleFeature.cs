namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;


    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(IntervalRuleGroup))]
    [KnownType(typeof(RuleElement))]
    [KnownType(typeof(RuleTextSetting))]
    [KnownType(typeof(RuleSymbolSetting))]
    [KnownType(typeof(RuleLineSetting))]
    [KnownType(typeof(RulePatternSetting))]
    [TableGuidAttribute("{9F8639D7-4AAF-459E-97B5-D29DC50E6919}")]
    [ObjectGuidAttribute("{9F8639D7-4AAF-459E-97B5-D29DC50E6919}")]
    public class RuleFeature : Callemex.Entities.CallemexEntity, Callemex.Data.Objects.IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
    
        internal GARRALIN.Kingdom.POCO.RuleFeature PocoInstance;
    
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
                return new SelectedKingdomQueryable<RuleFeature, GARRALIN.Kingdom.POCO.RuleFeature, TResult>(kingdomQueryable as IKingdomQueryable<RuleFeature>, originalExpression as Expression<Func<RuleFeature, TResult>>, currentAuthorId);
        } 
        
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<RuleFeature, TEntity>> originalExpression = null; 
            return new SelectedKingdomQueryable<RuleFeature, GARRALIN.Kingdom.POCO.RuleFeature, TEntity>(kingdomQueryable as IKingdomQueryable<RuleFeature>, originalExpression, currentAuthorId);                
        }
        

        #region Factory Method
    
        /// <summary>
        /// Create a new RuleFeature Callemex.Entities.Object.
        /// </summary>
        private void InitializeNewEntity()
        {
                PocoInstance = new GARRALIN.Kingdom.POCO.RuleFeature();
    
                BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }
        #endregion 
    
        /// <summary>
        /// Public constructor of RuleFeature.
        /// </summary>
        public RuleFeature()
        {
            InitializeNewEntity();
        }
    
        /// <summary>
        /// Internal constructor of RuleFeature.
        /// </summary>
        internal RuleFeature(GARRALIN.Kingdom.POCO.RuleFeature poco)
        {
            this.PocoInstance = poco;
            BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }
    
        /// <summary>
        /// Public constructor of RuleFeature.
        /// </summary>
        public RuleFeature(CRUDOption option)
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }

        #region Primitive Properties
    
        /// <summary>
        /// IntervalRuleGroupId ID.
        /// </summary>
        [DataMemberAttribute()]
        [DisplayName(@"IntervalRuleGroupId ID")]
        public int IntervalRuleGroupId
        {
            get
            {
                return this.GetPropertyValue<int>("IntervalRuleGroupId", this.PocoInstance.IntervalRuleGroupId);
            }
    
            set
            {
                _dbCompositeKeysString = null;
                this.ValidateIntReferenceIdProperty("IntervalRuleGroupId", this.IntervalRuleGroupId, value, this.PocoInstance.IntervalRuleGroupId, this.SetPocoIntervalRuleGroupId, n => {}, () => {},
                    newValue => ResetIntervalRuleGroup(newValue));
    
            }
        }
    
    
        private void SetPocoIntervalRuleGroupId(int newValue)
        {
            this.PocoInstance.IntervalRuleGroupId = newValue;
        }
    
    
        private void ResetIntervalRuleGroup(int newValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
    
            if (this.IntervalRuleGroup != null && this.IntervalRuleGroup.Id != newValue)
            {
                if(IntervalRuleGroup.Id > 0 || !newValue.IsNull())
                {
                    this.IntervalRuleGroup = null;
                }
            }
        }
    
    
        /// <summary>
        /// Sequence.
        /// </summary>
        [DataMemberAttribute()]
        [DisplayName(@"Sequence")]
        public int Sequence
        {
            get
            {
                return this.GetPropertyValue<int>("Sequence", this.PocoInstance.Sequence);
            }
    
            set
            {
                _dbCompositeKeysString = null;
                this.ValidateIntNonReferenceIdProperty("Sequence", this.Sequence, value, this.PocoInstance.Sequence, this.SetPocoSequence, n => {}, () => {});
            }
        }
    
    
        private void SetPocoSequence(int newValue)
        {
            this.PocoInstance.Sequence = newValue;
        }
    
    
        /// <summary>
        /// Name.
        /// </summary>
        [DataMemberAttribute()]
        [DisplayName(@"Name")]
        public string Name
        {
            get
            {
                return this.GetPropertyValue<string>("Name", this.PocoInstance.Name);
            }
    
            set
            {
                this.ValidateStringProperty("Name", this.Name, value, this.PocoInstance.Name, false, 255, false, s => this.SetPocoName(s), s => {}, () => {});
            }
        }
    
    
        private void SetPocoName(string newValue)
        {
            this.PocoInstance.Name = newValue;
        }
    
    
        /// <summary>
        /// Alpha Value.
        /// </summary>
        [DataMemberAttribute()]
        [DisplayName(@"Alpha Value")]
        public global::System.Nullable<int> AlphaValue
        {
            get
            {
                return this.GetPropertyValue<global::System.Nullable<int>>("AlphaValue", this.PocoInstance.AlphaValue);
            }
    
            set
            {
                this.ValidateIntNonReferenceIdProperty("AlphaValue", this.AlphaValue, value, this.PocoInstance.AlphaValue, this.SetPocoAlphaValue, n => {}, () => {});
            }
        }
    
    
        private void SetPocoAlphaValue(global::System.Nullable<int> newValue)
        {
            this.PocoInstance.AlphaValue = newValue;
        }
    
    
        /// <summary>
        /// Visibility.
        /// </summary>
        [DataMemberAttribute()]
        [DisplayName(@"Visibility")]
        internal string Visibility
        {
            get
            {
                return this.GetPropertyValue<string>("Visibility", this.PocoInstance.Visibility);
            }
    
            set
            {
                this.ValidateStringProperty("Visibility", this.Visibility, value, this.PocoInstance.Visibility, true, 1, false, s => this.SetPocoVisibility(s), s => {}, () => {});
            }
        }
    
    
        private void SetPocoVisibility(string newValue)
        {
            this.PocoInstance.Visibility = newValue;
        }
    
    
        /// <summary>
        /// Create Date.
        /// </summary>
        [DataMemberAttribute()]
        [DisplayName(@"Create Date")]
        public global::System.Nullable<global::System.DateTime> CreateDate
        {
            get
            {
                return this.GetPropertyValue<global::System.Nullable<global::System.DateTime>>("CreateDate", this.PocoInstance.CreateDate);
            }
    
            internal set
            {
                this.ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, this.SetPocoCreateDate, n => {}, () => {});
            }
        }
    
    
        private void SetPocoCreateDate(global::System.Nullable<global::System.DateTime> newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }
    
    
        /// <summary>
        /// Create By.
        /// </summary>
        [DataMemberAttribute()]
        [DisplayName(@"Create By")]
        public string CreateBy
        {
            get
            {
                return this.GetPropertyValue<string>("CreateBy", this.PocoInstance.CreateBy);
            }
    
            internal set
            {
                this.ValidateStringProperty("CreateBy", this.CreateBy, value, this.PocoInstance.CreateBy, true, 255, false, s => this.SetPocoCreateBy(s), s => {}, () => {});
            }
        }
    
    
        private void SetPocoCreateBy(string newValue)
        {
            this.PocoInstance.CreateBy = newValue;
        }
    
    
        /// <summary>
        /// Last Modify Date.
        /// </summary>
        [DataMemberAttribute()]
        [DisplayName(@"Last Modify Date")]
        public global::System.Nullable<global::System.DateTime> LastModifyDate
        {
            get
            {
                return this.GetPropertyValue<global::System.Nullable<global::System.DateTime>>("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
    
            internal set
            {
                this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, this.SetPocoLastModifyDate, n => {}, () => {});
            }
        }
    
    
        private void SetPocoLastModifyDate(global::System.Nullable<global::System.DateTime> newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }
    
    
        /// <summary>
        /// Last Modify By.
        /// </summary>
        [DataMemberAttribute()]
        [DisplayName(@"Last Modify By")]
        public string LastModifyBy
        {
            get
            {
                return this.GetPropertyValue<string>("LastModifyBy", this.PocoInstance.LastModifyBy);
            }
    
            internal set
            {
                this.ValidateStringProperty("LastModifyBy", this.LastModifyBy, value, this.PocoInstance.LastModifyBy, true, 255, false, s => this.SetPocoLastModifyBy(s), s => {}, () => {});
            }
        }
    
    
        private void SetPocoLastModifyBy(string newValue)
        {
            this.PocoInstance.LastModifyBy = newValue;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public int? CreateById
        {
            get
            {
                return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
    
            internal set
            {
                this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, this.SetPocoCreateById, n => {}, () => {});
            }
        }
    
    
        private void SetPocoCreateById(global::System.Nullable<int> newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }
    
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public int? LastModifyById
        {
            get
            {
                return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
    
            internal set
            {
                this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, this.SetPocoLastModifyById, n => {}, () => {});
            }
        }
    
    
        private void SetPocoLastModifyById(global::System.Nullable<int> newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }
    
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public Callemex.Entities.IntervalRuleGroup IntervalRuleGroup
        {
            get
            {
                if (_intervalRuleGroup == null && this.PocoInstance.IntervalRuleGroup != null)
                {
                    _intervalRuleGroup = this.PocoInstance.IntervalRuleGroup.GetOrCreateEntity<Callemex.Entities.IntervalRuleGroup>();
                }
                return _intervalRuleGroup;
            }
            set
            {
                if (this.IntervalRuleGroup != value || value == null)
                {
                    var previousValue = _intervalRuleGroup;
                    _intervalRuleGroup = value;
                    this.PocoInstance.IntervalRuleGroup = value == null ? null : value.PocoInstance;
                    FixupIntervalRuleGroup(previousValue);
                    OnNavigationPropertyChanged("IntervalRuleGroup");
                }
            }
        }
        private Callemex.Entities.IntervalRuleGroup _intervalRuleGroup;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<Callemex.Entities.RuleElement> RuleElements
        {
            get
            {
                if (_ruleElements == null)
                {
                    _ruleElements = new TrackableCollection<Callemex.Entities.RuleElement>();
                    foreach (var item in PocoInstance.RuleElements)
                    {
                        var wrapper = item.GetOrCreateEntity<Callemex.Entities.RuleElement>();
                        _ruleElements.Add(wrapper);
                    }
                    _ruleElements.CollectionChanged += FixupRuleElements;
                }
                return _ruleElements;
            }
        }
        private TrackableCollection<Callemex.Entities.RuleElement> _ruleElements;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public Callemex.Entities.RuleTextSetting RuleTextSetting
        {
            get
            {
                if (_ruleTextSetting == null && this.PocoInstance.RuleTextSetting != null)
                {
                    _ruleTextSetting = this.PocoInstance.RuleTextSetting.GetOrCreateEntity<Callemex.Entities.RuleTextSetting>();
                }
                return _ruleTextSetting;
            }
            set
            {
                if (this.RuleTextSetting != value || value == null)
                {
                    var previousValue = _ruleTextSetting;
                    _ruleTextSetting = value;
                    this.PocoInstance.RuleTextSetting = value == null ? null : value.PocoInstance;
                    FixupRuleTextSetting(previousValue);
                    OnNavigationPropertyChanged("RuleTextSetting");
                }
            }
        }
        private Callemex.Entities.RuleTextSetting _ruleTextSetting;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public Callemex.Entities.RuleSymbolSetting RuleSymbolSetting
        {
            get
            {
                if (_ruleSymbolSetting == null && this.PocoInstance.RuleSymbolSetting != null)
                {
                    _ruleSymbolSetting = this.PocoInstance.RuleSymbolSetting.GetOrCreateEntity<Callemex.Entities.RuleSymbolSetting>();
                }
                return _ruleSymbolSetting;
            }
            set
            {
                if (this.RuleSymbolSetting != value || value == null)
                {
                    var previousValue = _ruleSymbolSetting;
                    _ruleSymbolSetting = value;
                    this.PocoInstance.RuleSymbolSetting = value == null ? null : value.PocoInstance;
                    FixupRuleSymbolSetting(previousValue);
                    OnNavigationPropertyChanged("RuleSymbolSetting");
                }
            }
        }
        private Callemex.Entities.RuleSymbolSetting _ruleSymbolSetting;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public Callemex.Entities.RuleLineSetting RuleLineSetting
        {
            get
            {
                if (_ruleLineSetting == null && this.PocoInstance.RuleLineSetting != null)
                {
                    _ruleLineSetting = this.PocoInstance.RuleLineSetting.GetOrCreateEntity<Callemex.Entities.RuleLineSetting>();
                }
                return _ruleLineSetting;
            }
            set
            {
                if (this.RuleLineSetting != value || value == null)
                {
                    var previousValue = _ruleLineSetting;
                    _ruleLineSetting = value;
                    this.PocoInstance.RuleLineSetting = value == null ? null : value.PocoInstance;
                    FixupRuleLineSetting(previousValue);
                    OnNavigationPropertyChanged("RuleLineSetting");
                }
            }
        }
        private Callemex.Entities.RuleLineSetting _ruleLineSetting;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public Callemex.Entities.RulePatternSetting RulePatternSetting
        {
            get
            {
                if (_rulePatternSetting == null && this.PocoInstance.RulePatternSetting != null)
                {
                    _rulePatternSetting = this.PocoInstance.RulePatternSetting.GetOrCreateEntity<Callemex.Entities.RulePatternSetting>();
                }
                return _rulePatternSetting;
            }
            set
            {
                if (this.RulePatternSetting != value || value == null)
                {
                    var previousValue = _rulePatternSetting;
                    _rulePatternSetting = value;
                    this.PocoInstance.RulePatternSetting = value == null ? null : value.PocoInstance;
                    FixupRulePatternSetting(previousValue);
                    OnNavigationPropertyChanged("RulePatternSetting");
                }
            }
        }
        private Callemex.Entities.RulePatternSetting _rulePatternSetting;
    
        #endregion
    
        /// <summary>
        /// Creates an ICollection of custom Callemex.Entities with the ID property set but no other properties set.  
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }

            var entities = new Collection<CallemexEntity>();

            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        /// <summary>
        /// Creates a new custom Callemex.Entities with the ID set, no other properties set, and marked as deleted.
        /// </summary>
        internal static RuleFeature CreateEntityAsDeleted(int id)
        {
            var customEntity = new RuleFeature { Id = id };
            customEntity.MarkAsDeleted();
            return customEntity;
        }

        /// <summary>
        /// Returns the friendly name of this entity.
        /// </summary>
        public override string EntitySetName
        {
            get { return "RuleFeatureSet"; }
        }

        /// <summary>
        /// Returns all the non-null single navigation properties for this entity.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get 
            {
                var entities = new List<ICallemexEntity>();
                if (this.IntervalRuleGroup.IsNotNull())
                {
                    entities.Add(this.IntervalRuleGroup);
                }
                if (!RuleElements.IsNullOrEmpty())  
                {
                    entities.AddRange(RuleElements);
                }
                if (this.RuleTextSetting.IsNotNull())
                {
                    entities.Add(this.RuleTextSetting);
                }
                if (this.RuleSymbolSetting.IsNotNull())
                {
                    entities.Add(this.RuleSymbolSetting);
                }
                if (this.RuleLineSetting.IsNotNull())
                {
                    entities.Add(this.RuleLineSetting);
                }
                if (this.RulePatternSetting.IsNotNull())
                {
                    entities.Add(this.RulePatternSetting);
                }
    
                return entities;
            }
        }
    
        /// <summary>
        /// Mark the entity invalid if it does not have valid associated parent.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            foreach (var entity in RuleElements)
            {
                entity.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            if (this.RuleTextSetting.IsNotNull())
            {
                this.RuleTextSetting.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            if (this.RuleSymbolSetting.IsNotNull())
            {
                this.RuleSymbolSetting.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            if (this.RuleLineSetting.IsNotNull())
            {
                this.RuleLineSetting.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            if (this.RulePatternSetting.IsNotNull())
            {
                this.RulePatternSetting.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
    
            if (IsEntityValid)
            {
                var errorMessage = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name,  this.GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
        }
    
        /// <summary>
        /// Clears the non-null single navigation properties for this entity.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            this.IntervalRuleGroup = null;
            this.RuleTextSetting = null;
            this.RuleSymbolSetting = null;
            this.RuleLineSetting = null;
            this.RulePatternSetting = null;

        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #region Navigation Methods

        private void FixupIntervalRuleGroup(IntervalRuleGroup previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null)
            {
                previousValue.RuleFeatures.Remove(this);
            }
    
            if (this.IntervalRuleGroup != null)
            {
               this.IntervalRuleGroup.RuleFeatures.Add(this);
               this.IntervalRuleGroupId = this.IntervalRuleGroup.Id;
            }
    
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("IntervalRuleGroup")
                    && (this.ChangeTracker.OriginalValues["IntervalRuleGroup"] == this.IntervalRuleGroup))
                {
                    this.ChangeTracker.OriginalValues.Remove("IntervalRuleGroup");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("IntervalRuleGroup", previousValue);
                }
                if (this.IntervalRuleGroup != null && !this.IntervalRuleGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.IntervalRuleGroup.StartTracking();
                }
            }
        }

        private void FixupRuleTextSetting(RuleTextSetting previousValue)
        {
            if (previousValue != null)
            {
                this.ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }
    
            if (this.RuleTextSetting != null)
            {
                this.ChangeTracker.ObjectStateChanging += this.RuleTextSetting.HandleCascadeDelete;
            }

            if (this.IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.RuleFeature == this)
            {
                previousValue.RuleFeature = null;
            }
    
            if (this.RuleTextSetting != null)
            {
                this.RuleTextSetting.RuleFeature = this;
            }
    
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("RuleTextSetting")
                    && (this.ChangeTracker.OriginalValues["RuleTextSetting"] == this.RuleTextSetting))
                {
                    this.ChangeTracker.OriginalValues.Remove("RuleTextSetting");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("RuleTextSetting", previousValue);
                    if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
                    {
                        previousValue.MarkAsDeleted();
                    }
                }
                if (this.RuleTextSetting != null && !this.RuleTextSetting.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.RuleTextSetting.StartTracking();
                }
            }
        }

        private void FixupRuleSymbolSetting(RuleSymbolSetting previousValue)
        {
            if (previousValue != null)
            {
                this.ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }
    
            if (this.RuleSymbolSetting != null)
            {
                this.ChangeTracker.ObjectStateChanging += this.RuleSymbolSetting.HandleCascadeDelete;
            }

            if (this.IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.RuleFeature == this)
            {
                previousValue.RuleFeature = null;
            }
    
            if (this.RuleSymbolSetting != null)
            {
                this.RuleSymbolSetting.RuleFeature = this;
            }
    
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("RuleSymbolSetting")
                    && (this.ChangeTracker.OriginalValues["RuleSymbolSetting"] == this.RuleSymbolSetting))
                {
                    this.ChangeTracker.OriginalValues.Remove("RuleSymbolSetting");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("RuleSymbolSetting", previousValue);
                    if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
                    {
                        previousValue.MarkAsDeleted();
                    }
                }
                if (this.RuleSymbolSetting != null && !this.RuleSymbolSetting.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.RuleSymbolSetting.StartTracking();
                }
            }
        }

        private void FixupRuleLineSetting(RuleLineSetting previousValue)
        {
            if (previousValue != null)
            {
                this.ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }
    
            if (this.RuleLineSetting != null)
            {
                this.ChangeTracker.ObjectStateChanging += this.RuleLineSetting.HandleCascadeDelete;
            }

            if (this.IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.RuleFeature == this)
            {
                previousValue.RuleFeature = null;
            }
    
            if (this.RuleLineSetting != null)
            {
                this.RuleLineSetting.RuleFeature = this;
            }
    
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("RuleLineSetting")
                    && (this.ChangeTracker.OriginalValues["RuleLineSetting"] == this.RuleLineSetting))
                {
                    this.ChangeTracker.OriginalValues.Remove("RuleLineSetting");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("RuleLineSetting", previousValue);
                    if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
                    {
                        previousValue.MarkAsDeleted();
                    }
                }
                if (this.RuleLineSetting != null && !this.RuleLineSetting.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.RuleLineSetting.StartTracking();
                }
            }
        }

        private void FixupRulePatternSetting(RulePatternSetting previousValue)
        {
            if (previousValue != null)
            {
                this.ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }
    
            if (this.RulePatternSetting != null)
            {
                this.ChangeTracker.ObjectStateChanging += this.RulePatternSetting.HandleCascadeDelete;
            }

            if (this.IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.RuleFeature == this)
            {
                previousValue.RuleFeature = null;
            }
    
            if (this.RulePatternSetting != null)
            {
                this.RulePatternSetting.RuleFeature = this;
            }
    
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("RulePatternSetting")
                    && (this.ChangeTracker.OriginalValues["RulePatternSetting"] == this.RulePatternSetting))
                {
                    this.ChangeTracker.OriginalValues.Remove("RulePatternSetting");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("RulePatternSetting", previousValue);
                    if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
                    {
                        previousValue.MarkAsDeleted();
                    }
                }
                if (this.RulePatternSetting != null && !this.RulePatternSetting.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.RulePatternSetting.StartTracking();
                }
            }
        }

        private void FixupRuleElements(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Callemex.Entities.RuleElement item in e.NewItems)
                {
                    this.PocoInstance.RuleElements.Add(item.PocoInstance);
                    item.RuleFeature = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "RuleElements");
                }
            }
            if (e.OldItems != null)
            {
                foreach (Callemex.Entities.RuleElement item in e.OldItems)
                {
                    this.PocoInstance.RuleElements.Remove(item.PocoInstance);
                    if (item.RuleFeature == this)
                    {
                        item.RuleFeature = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "RuleElements");
                }
            }
        }

        #endregion

        #region IEntityWithChangeTracker
        internal override bool IsNaturalKeyModified()
        {
    
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
    
            if (!this.ValidateNaturalKey("RuleFeature.IntervalRuleGroupId", this.IntervalRuleGroupId)) { return false; }
    
            return true;
        }

        /// <summary>
        /// Determines if a property is a required natural-key property.
        /// </summary>
        /// <remarks>
        /// May throw an exception if property is invalid.
        /// </remarks>
        /// <param name="propertyName"></param>
        /// <returns>True if the property is a required natural-key property; otherwise false.</returns>
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");
    
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        /// <summary>
        /// Creates a comma-delimited string of the composite-keys for this entity.
        /// </summary>
        /// <returns>Composite Keys</returns>
        internal override string GetCompositekeysString()
        {
            var compositeKeysStr = new StringBuilder();
            var delimitator = string.Empty;
    
            compositeKeysStr.Append(delimitator);
            if(IntervalRuleGroupId.IsNotNull())
            {
                compositeKeysStr.Append(IntervalRuleGroupId.ToString(CultureInfo.InvariantCulture));
            }
            delimitator = ":";
    
            compositeKeysStr.Append(delimitator);
            if(Sequence.IsNotNull())
            {
                compositeKeysStr.Append(Sequence.ToString(CultureInfo.InvariantCulture));
            }
            delimitator = ":";
    
    
            return compositeKeysStr.ToString();
        }

        /// <summary>
        /// Returns a ReadOnlyCollection of the composite-keys for this entity.
        /// </summary>
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                var compositeProperties = new List<string>()
                {
                    "IntervalRuleGroupId"    
                    ,"Sequence"
                };

                return new ReadOnlyCollection<string>(compositeProperties);
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);

            foreach (var item in RuleElements)
            {
                item.RuleFeatureId = id;
            }

            if (RuleTextSetting != null)
            {
                RuleTextSetting.Id = id;
            }

            if (RuleSymbolSetting != null)
            {
                RuleSymbolSetting.Id = id;
            }

            if (RuleLineSetting != null)
            {
                RuleLineSetting.Id = id;
            }

            if (RulePatternSetting != null)
            {
                RulePatternSetting.Id = id;
            }
        }

        internal override string EntityQueryTableName
        {
            get
            {
                return "T_RuleFeature";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_RULEFEATURE";
            }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs; 
            }
        }

        #region Data Transfer Related Methods

        /// <summary>
        /// Creates a data reader, which can be used with the bulk copy object for .NET.
        /// </summary>
        /// <returns>A data reader object for the given custom Callemex.Entities.</returns>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities
                    select e as RuleFeature).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (this.ChangeTracker.OriginalValues.ContainsKey("IntervalRuleGroup"))
            {
                this.ChangeTracker.OriginalValues.Remove("IntervalRuleGroup");
            }
            if (this.ChangeTracker.OriginalValues.ContainsKey("RuleTextSetting"))
            {
                this.ChangeTracker.OriginalValues.Remove("RuleTextSetting");
            }
            if (this.ChangeTracker.OriginalValues.ContainsKey("RuleSymbolSetting"))
            {
                this.ChangeTracker.OriginalValues.Remove("RuleSymbolSetting");
            }
            if (this.ChangeTracker.OriginalValues.ContainsKey("RuleLineSetting"))
            {
                this.ChangeTracker.OriginalValues.Remove("RuleLineSetting");
            }
            if (this.ChangeTracker.OriginalValues.ContainsKey("RulePatternSetting"))
            {
                this.ChangeTracker.OriginalValues.Remove("RulePatternSetting");
            }
        }

        /// <summary>
        /// Updates all the custom Callemex.Entities in the collection from the database without changing
        /// the state of the custom Callemex.Entities.
        /// </summary>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var ids = entities.Select(e => e.Id).ToList();

            var pocoEntities = pocoContext.RuleFeatureSet.AsNoTracking().WhereIn((e => e.Id), ids);
            
            var pocoEntityDictionary = pocoEntities.ToDictionary(e => e.Id);
            var idsInDb = pocoEntities.Select(e => e.Id).ToList();

            foreach (RuleFeature entity in entities)
            {
                if (IdDoesNotExistsInDatabase(idsInDb, entity))
                {
                    continue;
                }

                var updatedPocoEntity = pocoEntityDictionary[entity.Id];

                ((CallemexObjectWithChangeTracker)entity).StopTracking();

                entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(updatedPocoEntity);
                
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                
                ((CallemexObjectWithChangeTracker)entity).StartTracking();
                
            }

        }
        #endregion
        #endregion

        #region Properties and Validators
    
        internal void ValidateEntity()
        {
        }
    
        #endregion
    
        #region Entities Metadata
    
        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>{ { "IntervalRuleGroupId",true }, { "Sequence",true }};
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>{{ "Id",@"ID"},{ "IntervalRuleGroupId",@"RuleGroupID"},{ "Sequence",@"Sequence"},{ "Name",@"Name"},{ "AlphaValue",@"AlphaValue"},{ "Visibility",@"Visibility"},{ "CreateDate",@"CreateDate"},{ "CreateBy",@"CreateBy"},{ "LastModifyDate",@"LastModifyDate"},{ "LastModifyBy",@"LastModifyBy"},{ "CreateById",@"CreateByID"},{ "LastModifyById",@"LastModifyByID"}};

        #region Properties Metadata

        /// <summary>
        /// Defines string constants for all the property names in the current entity.
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string IntervalRuleGroupId = "IntervalRuleGroupId";
            public const string Sequence = "Sequence";
            public const string Name = "Name";
            public const string AlphaValue = "AlphaValue";
            public const string Visibility = "Visibility";
            public const string CreateDate = "CreateDate";
            public const string CreateBy = "CreateBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(){ "IntervalRuleGroupId", "Sequence"});
    
            #region Navigation Method Metadata
            #endregion
        }
    
        #endregion
    
        #endregion

    }
}
