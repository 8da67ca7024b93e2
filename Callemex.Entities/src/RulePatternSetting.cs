#pragma warning disable 1591

namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using Callemex.Data.Objects;

    /// <summary>
    /// The Callemex rule pattern setting entity.
    /// </summary>
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010"),
     DataContract(IsReference = true),
     KnownType(typeof(RuleFeature)),
     TableGuid("{65DCE1DB-9E11-4630-8790-068375E0373F}"),
     ObjectGuid("{65DCE1DB-9E11-4630-8790-068375E0373F}")]
    public class RulePatternSetting : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
        #region Private fields
        internal GARRALIN.Kingdom.POCO.RulePatternSetting PocoInstance;
        RuleFeature _ruleFeature;

        #endregion

        #region Region: GetInstance

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RulePatternSetting, GARRALIN.Kingdom.POCO.RulePatternSetting, TResult>(kingdomQueryable as IKingdomQueryable<RulePatternSetting> /*subsetQuery*/, originalExpression as Expression<Func<RulePatternSetting, TResult>> /*selectExp*/, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<RulePatternSetting, TEntity>> selectExp = null;
            return new SelectedKingdomQueryable<RulePatternSetting, GARRALIN.Kingdom.POCO.RulePatternSetting, TEntity>(kingdomQueryable as IKingdomQueryable<RulePatternSetting> /*subsetQuery*/, selectExp /*selectExp*/, currentAuthorId);

        }
        #endregion

        #region Constructors
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.RulePatternSetting();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Initializes a new <see cref="RulePatternSetting" /> object.
        /// </summary>
        public RulePatternSetting()
        {
            InitializeNewEntity();
        }

        internal RulePatternSetting(GARRALIN.Kingdom.POCO.RulePatternSetting poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Initializes a new <see cref="RulePatternSetting" /> object.
        /// </summary>
        public RulePatternSetting(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        #endregion

        #region PocoInstance

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }

        #endregion

        #region Primitive Properties

        [DisplayName(@"Rule Feature ID"),
         DataMember]
        public Int32 RuleFeatureId
        {
            get { return GetPropertyValue<Int32>(RulePatternSetting.PropertyName.RuleFeatureId, PocoInstance.RuleFeatureId); }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty(RulePatternSetting.PropertyName.RuleFeatureId, RuleFeatureId, value, PocoInstance.RuleFeatureId, (newValue) => SetPocoRuleFeatureId(newValue), (newValue) => { return; }, () => OnRuleFeatureIdChanged());
            }
        }

        private void OnRuleFeatureIdChanged()
        {
            if (ChangeTracker.State == ObjectState.Added)
            {
                if (RuleFeature != null && RuleFeature.Id != RuleFeatureId)
                {
                    throw new InvalidOperationException(Callemex.Entities.Properties.Resources.SetRuleFeatureIdWhenRuleFeatureAttachedIsNotAllowed);
                }
                base.Id = RuleFeatureId;
                SetIdAndUpdateItsAssociationReferenceId(base.Id);
            }
            else
            {
                throw new InvalidOperationException(Callemex.Entities.Properties.Resources.RuleFeatureIdCanOnlyBeChangedInAddedState);
            }
        }

        private void SetPocoRuleFeatureId(Int32 newValue)
        { PocoInstance.RuleFeatureId = newValue; }

        [DisplayName(@"Pattern Color"),
         DataMember]
        public Int32 PatternColor
        {
            get { return GetPropertyValue<Int32>(RulePatternSetting.PropertyName.PatternColor, PocoInstance.PatternColor); }
            set
            {
                ValidateIntNonReferenceIdProperty(RulePatternSetting.PropertyName.PatternColor, PatternColor, value, PocoInstance.PatternColor, (newValue) => SetPocoPatternColor(newValue), (newValue) => { return; }, () => { return; });
            }
        }

        private void SetPocoPatternColor(Int32 newValue)
        { PocoInstance.PatternColor = newValue; }

        [DisplayName(@"Pattern Type"),
         DataMember]
        public Int32 PatternType
        {
            get { return GetPropertyValue<Int32>(RulePatternSetting.PropertyName.PatternType, PocoInstance.PatternType); }
            set
            {
                ValidateIntNonReferenceIdProperty(RulePatternSetting.PropertyName.PatternType, PatternType, value, PocoInstance.PatternType, (newValue) => SetPocoPatternType(newValue), (newValue) => { return; }, () => { return; });
            }
        }

        private void SetPocoPatternType(Int32 newValue)
        { PocoInstance.PatternType = newValue; }

        [DisplayName(@"Pattern Size"),
         DataMember]
        public Double PatternSize
        {
            get { return GetPropertyValue<Double>(RulePatternSetting.PropertyName.PatternSize, PocoInstance.PatternSize); }
            set
            {
                ValidateDoubleProperty(RulePatternSetting.PropertyName.PatternSize, PatternSize, value, PocoInstance.PatternSize, (newValue) => SetPocoPatternSize(newValue), (newValue) => { return; }, () => { return; });
            }
        }

        private void SetPocoPatternSize(Double newValue)
        { PocoInstance.PatternSize = newValue; }

        [DisplayName(@"Is Fill Enabled"),
         DataMember]
        internal String IsFillEnabled
        {
            get { return GetPropertyValue<String>(RulePatternSetting.PropertyName.IsFillEnabled, PocoInstance.IsFillEnabled); }
            set
            {
                ValidateStringProperty(RulePatternSetting.PropertyName.IsFillEnabled, IsFillEnabled, value, PocoInstance.IsFillEnabled, false, 1, false, (newValue) => SetPocoIsFillEnabled(newValue), (newValue) => { return; }, () => { return; });
            }
        }

        private void SetPocoIsFillEnabled(String newValue)
        { PocoInstance.IsFillEnabled = newValue; }

        [DisplayName(@"Fill Color"),
         DataMember]
        public Int32 FillColor
        {
            get { return GetPropertyValue<Int32>(RulePatternSetting.PropertyName.FillColor, PocoInstance.FillColor); }
            set
            {
                ValidateIntNonReferenceIdProperty(RulePatternSetting.PropertyName.FillColor, FillColor, value, PocoInstance.FillColor, (newValue) => SetPocoFillColor(newValue), (newValue) => { return; }, () => { return; });
            }
        }

        private void SetPocoFillColor(Int32 newValue)
        { PocoInstance.FillColor = newValue; }

        [DisplayName(@"Create Date"),
         DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue<DateTime?>(RulePatternSetting.PropertyName.CreateDate, PocoInstance.CreateDate); }
            internal set
            {
                ValidateDateTimeProperty(RulePatternSetting.PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, (newValue) => SetPocoCreateDate(newValue), (newValue) => { return; }, () => { return; });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        { PocoInstance.CreateDate = newValue; }

        [DisplayName(@"Create By"),
         DataMember]
        public String CreateBy
        {
            get { return GetPropertyValue<String>(RulePatternSetting.PropertyName.CreateBy, PocoInstance.CreateBy); }
            internal set
            {
                ValidateStringProperty(RulePatternSetting.PropertyName.CreateBy, CreateBy, value, PocoInstance.CreateBy, true, 255, false, (newValue) => SetPocoCreateBy(newValue), (newValue) => { return; }, () => { return; });
            }
        }

        private void SetPocoCreateBy(String newValue)
        { PocoInstance.CreateBy = newValue; }

        [DisplayName(@"Last Modify Date"),
         DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue<DateTime?>(RulePatternSetting.PropertyName.LastModifyDate, PocoInstance.LastModifyDate); }
            internal set
            {
                ValidateDateTimeProperty(RulePatternSetting.PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, (newValue) => SetPocoLastModifyDate(newValue), (newValue) => { return; }, () => { return; });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        { PocoInstance.LastModifyDate = newValue; }

        [DisplayName(@"Last Modify By"),
         DataMember]
        public String LastModifyBy
        {
            get { return GetPropertyValue<String>(RulePatternSetting.PropertyName.LastModifyBy, PocoInstance.LastModifyBy); }
            internal set
            {
                ValidateStringProperty(RulePatternSetting.PropertyName.LastModifyBy, LastModifyBy, value, PocoInstance.LastModifyBy, true, 255, false, (newValue) => SetPocoLastModifyBy(newValue), (newValue) => { return; }, () => { return; });
            }
        }

        private void SetPocoLastModifyBy(String newValue)
        { PocoInstance.LastModifyBy = newValue; }

        [DataMember]
        public Nullable<Int32> CreateById
        {
            get { return GetNullableIdValue(RulePatternSetting.PropertyName.CreateById, PocoInstance.CreateById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty(RulePatternSetting.PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, (newValue) => SetPocoCreateById(newValue), (newValue) => { return; }, () => { return; });
            }
        }

        private void SetPocoCreateById(Nullable<Int32> newValue)
        { PocoInstance.CreateById = newValue; }

        [DataMember]
        public Nullable<Int32> LastModifyById
        {
            get { return GetNullableIdValue(RulePatternSetting.PropertyName.LastModifyById, PocoInstance.LastModifyById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty(RulePatternSetting.PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, (newValue) => SetPocoLastModifyById(newValue), (newValue) => { return; }, () => { return; });
            }
        }

        private void SetPocoLastModifyById(Nullable<Int32> newValue)
        { PocoInstance.LastModifyById = newValue; }


        #endregion

        #region Navigation Properties
        [DataMember]
        public RuleFeature RuleFeature
        {
            get
            {
                if (_ruleFeature == null && PocoInstance.RuleFeature != null)
                {
                    _ruleFeature = PocoInstance.RuleFeature.GetOrCreateEntity<RuleFeature>();
                }

                return _ruleFeature;
            }
            set
            {
                if (RuleFeature != value || value == null)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        if (PocoInstance.Id != value.PocoInstance.Id)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = _ruleFeature;
                    _ruleFeature = value;
                    PocoInstance.RuleFeature = value == null ? null : value.PocoInstance;
                    FixupRuleFeature(previousValue);
                    OnNavigationPropertyChanged("RuleFeature");
                }
            }
        }

        #endregion

        #region FKRelationship

        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                MarkAsDeleted();
            }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
                return new Collection<CallemexEntity>();

            var entities = new Collection<CallemexEntity>();
            foreach (int id in ids)
                entities.Add(CreateEntityAsDeleted(id));
            return entities;
        }

        internal static RulePatternSetting CreateEntityAsDeleted(int id)
        {
            var entity = new RulePatternSetting { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        #endregion

        #region Property Names
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string RuleFeatureId = "RuleFeatureId";
            public const string PatternColor = "PatternColor";
            public const string PatternType = "PatternType";
            public const string PatternSize = "PatternSize";
            public const string IsFillEnabled = "IsFillEnabled";
            public const string FillColor = "FillColor";
            public const string CreateDate = "CreateDate";
            public const string CreateBy = "CreateBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";

            public static Collection<string> NaturalKeyPropertyNames =
                   new Collection<string>(new List<string> { PropertyName.RuleFeatureId });
        }
        #endregion

        #region Service Client (WCF RIA) Members (private)
        /// <summary>
        /// The name of the entity set to which this entity belongs.
        /// </summary>
        public override string EntitySetName { get { return "RulePatternSettingSet"; } }

        #endregion

        #region IModifiableEntity
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> nevEntities = new List<ICallemexEntity>();
                if (RuleFeature.IsNotNull())
                { nevEntities.Add(this.RuleFeature); }

                return nevEntities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var constarintViolationMsg = string.Format(CultureInfo.CurrentCulture,
                                                           Callemex.Entities.Properties.Resources.InvalidParent,
                                                           patentEntity.GetType().Name,
                                                           this.GetType().Name);
                errorHandler(this, new ConstraintException(constarintViolationMsg));
            }
        }

        #endregion

        #region Association Fixup

        protected override void ClearNavigationProperties()
        {
            RuleFeature = null;
        }

        void FixupRuleFeature(RuleFeature previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.RulePatternSetting == this)
            {
                previousValue.RulePatternSetting = null;
            }

            if (RuleFeature != null)
            {
                RuleFeature.RulePatternSetting = this;
                base.Id = RuleFeature.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("RuleFeature")
                    && (ChangeTracker.OriginalValues["RuleFeature"] == RuleFeature))
                {
                    ChangeTracker.OriginalValues.Remove("RuleFeature");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("RuleFeature", previousValue);
                }
                if (RuleFeature != null && !RuleFeature.ChangeTracker.ChangeTrackingEnabled)
                {
                    RuleFeature.StartTracking();
                }
            }
        }

        #endregion

        #region IValidator
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override Boolean IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("RulePatternSetting.RuleFeatureId", RuleFeatureId)) { return false; }

            return true;
        }



        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()
        {
            { PropertyName.RuleFeatureId, true },
        };

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        #endregion

        #region TokenMethod
        internal override string GetCompositekeysString()
        {
            StringBuilder buffer = new StringBuilder();
            string keyDelimiter = "";
            // Integer keys are appended to the end of the buffer
            buffer.Append(keyDelimiter);
            if (this.RuleFeatureId.IsNotNull())
                buffer.Append(this.RuleFeatureId.ToString(CultureInfo.InvariantCulture));
            keyDelimiter = ":";
            return buffer.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return (new List<string>() { PropertyName.RuleFeatureId }).AsReadOnly();
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        #endregion

        #region PocoDbTableName
        internal override string EntityQueryTableName { get { return "T_RulePatternSetting"; } }
        internal override string EntityQueryOracleTableName { get { return "T_RULEPATTERNSETTING"; } }
        #endregion

        #region DBAttributes
        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
            { PropertyName.Id, "ID" },
            { PropertyName.RuleFeatureId, "RuleFeatureID" },
            { PropertyName.PatternColor, "PatternColor" },
            { PropertyName.PatternType, "PatternType" },
            { PropertyName.PatternSize, "PatternSize" },
            { PropertyName.IsFillEnabled, "IsFillEnabled" },
            { PropertyName.FillColor, "FillColor" },
            { PropertyName.CreateDate, "CreateDate" },
            { PropertyName.CreateBy, "CreateBy" },
            { PropertyName.LastModifyDate, "LastModifyDate" },
            { PropertyName.LastModifyBy, "LastModifyBy" },
            { PropertyName.CreateById, "CreateByID" },
            { PropertyName.LastModifyById, "LastModifyByID" },
        };

        #endregion
        #region Data Reader
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as RulePatternSetting).ToList().AsDataReader();
        }
        #endregion

        // A finder is searching only the modified the FK property which has a correct value.
        // In fact, it could be still having a navigation property set to null, but it cause a circular cal stack with chage properties events.
        // so this method will be called by madaging moddified property name list   
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("RuleFeature"))
            {
                ChangeTracker.OriginalValues.Remove("RuleFeature");
            }
        }


        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if ((entities == null) || (entities.Count() == 0) || (pocoContext == null)) return;

            // Load a POCO entity from the database
            var idList = entities.Select(e => e.Id).ToList();
            var actualItems = pocoContext.RulePatternSettingSet
                                  .AsNoTracking()
                                  .WhereIn(e => e.Id, idList);

            // Create a dictionary with the ID and the POCO entity which is an actual item.
            var pocoEntityDictonary = actualItems.ToDictionary(e => e.Id);

            // Check id existence and Update Context Status
            // Generate a id list which an actual item has
            var actualIds = actualItems.Select(e => e.Id).ToList();


            // Check all key items if they are existing in a id list.
            // Id Key item has been check here, the attempt with another natural key item is losing the performance while it would be executed once.
            // It should be called before BulkActions.Loading has been set in this method.

            foreach (RulePatternSetting entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(actualIds, entity))
                {
                    var pocoItem = pocoEntityDictonary[entity.Id];

                    // Entity tracking is causing overhead while updating properties
                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoItem);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }

        #region IAudit
        internal void ValidateEntity()
        { }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        #endregion

        #region Customizing
        internal override void CustomInitialization()
        {
            if (PocoInstance.Id <= 0)
            {
                this.PatternType = -1;
                this.PatternSize = -1;
            }
        }

        public bool FillEnabled
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(IsFillEnabled) &&
                    IsFillEnabled.StartsWith("Y", true, CultureInfo.InvariantCulture ))
                    return true;

                return false;
            }
            set
            {
                IsFillEnabled = value ? "Y" : "N";
            }
        }
        #endregion
        #region Private Method
        protected override void OnPropertyChanged(string propertyName)
        {
            if ((ChangeTracker.State == ObjectState.Added) && (propertyName == "Id"))
            {
                this.RuleFeatureId = this.Id;
            }
            base.OnPropertyChanged(propertyName);
        }

        #endregion
        internal override bool IdDoesNotExistsInDatabase(List<int> actuaIdList, CallemexEntity newItem)
        {
            if ((actuaIdList.Contains(newItem.Id)) == false)  // if a key does not exists in a DB
            {
                // set it as a new Item. 
                newItem.ChangeTracker.State = ObjectState.Added;
                return true;
            }
            return false;
        }
    }
}
