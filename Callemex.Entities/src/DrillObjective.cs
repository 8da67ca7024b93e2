namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Diagnostics.Contracts;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Runtime.Serialization;
    using GARRALIN.Kingdom.POCO;
    using Callemex.Data.Objects;
    using Callemex.Entities.UtilityFunctions;
    using POCO = GARRALIN.Kingdom.POCO;

    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Borehole))]
    [KnownType(typeof(FormationName))]
    [TableGuid("{70A00503-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00503-1D5F-11D1-8BD2-006008A4FABF}")]
    public class DrillObjective : CallemexEntity, ICallemexEntityWithStartEndDepth, ICallemexEntityWithNullableStartEndDate, IEntityAudit, IEntityWithAuditUserInfo
    {
        internal POCO.DrillObjective PocoInstance;

        public static class PropertyName
        {
            /// <summary>
            /// POCO Property Name: ID
            /// </summary>
            public const string Id = "Id";

            /// <summary>
            /// POCO Property Name: BoreholeID
            /// </summary>
            public const string BoreholeId = "BoreholeId";

            /// <summary>
            /// POCO Property Name: EventDateBegin
            /// </summary>
            public const string StartDate = "StartDate";

            /// <summary>
            /// POCO Property Name: EventDateEnd
            /// </summary>
            public const string EndDate = "EndDate";

            /// <summary>
            /// POCO Property Name: Summary
            /// </summary>
            public const string Summary = "Summary";

            /// <summary>
            /// POCO Property Name: StartDepth
            /// </summary>
            public const string StartDepth = "StartDepth";

            /// <summary>
            /// POCO Property Name: EndDepth
            /// </summary>
            public const string EndDepth = "EndDepth";

            /// <summary>
            /// POCO Property Name: Objective
            /// </summary>
            public const string Objective = "Objective";

            /// <summary>
            /// POCO Property Name: TextBody
            /// </summary>
            public const string Comments = "Comments";

            /// <summary>
            /// POCO Property Name: FormationNameID
            /// </summary>
            public const string FormationNameId = "FormationNameId";

            /// <summary>
            /// POCO Property Name: CreateByID
            /// </summary>
            public const string CreateById = "CreateById";

            /// <summary>
            /// POCO Property Name: CreateDate
            /// </summary>
            public const string CreateDate = "CreateDate";

            /// <summary>
            /// POCO Property Name: LastModifyByID
            /// </summary>
            public const string LastModifyById = "LastModifyById";

            /// <summary>
            /// POCO Property Name: LastModifyDate
            /// </summary>
            public const string LastModifyDate = "LastModifyDate";

            /// <summary>
            /// The natural key property names.
            /// </summary>
            public static System.Collections.ObjectModel.Collection<string> NaturalKeyPropertyNames = new System.Collections.ObjectModel.Collection<string>(new List<string>() { "BoreholeId", "StartDepth", "EndDepth" });
        }

        #region Queryable

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DrillObjective, POCO.DrillObjective, TResult>(kingdomQueryable as IKingdomQueryable<DrillObjective>, originalExpression as System.Linq.Expressions.Expression<System.Func<DrillObjective, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<System.Func<DrillObjective, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<DrillObjective, POCO.DrillObjective, TEntity>(kingdomQueryable as IKingdomQueryable<DrillObjective>, originalExpression, currentAuthorId);
        }
        #endregion

        #region Constructors

        private void InitializeNewEntity()
        {
            PocoInstance = new POCO.DrillObjective();
            BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        public DrillObjective()
        {
            InitializeNewEntity();
        }

        internal DrillObjective(POCO.DrillObjective poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        public DrillObjective(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        #endregion

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        #region Properties

        [DataMember]
        public int BoreholeId
        {
            get
            {
                return GetPropertyValue(PropertyName.BoreholeId, PocoInstance.BoreholeId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.BoreholeId, BoreholeId, value, PocoInstance.BoreholeId, (v) => SetPocoBoreholeId(v), (newValue) => { }, () => { }, (newValue) => { ResetBorehole(newValue); });
            }
        }

        private void SetPocoBoreholeId(int newValue)
        {
            PocoInstance.BoreholeId = newValue;
        }

        private void ResetBorehole(int newValue)
        {
            // We need to avoid circular referencing during deserilaization
            if (IsDeserializing) return;

            if (Borehole != null && Borehole.Id != newValue)
            {
                if (Borehole.Id > 0 || !ObjectExtensions.IsNull(newValue))
                    Borehole = null;
            }
        }

        [DataMember]
        public DateTime? StartDate
        {
            get
            {
                return GetPropertyValue(PropertyName.StartDate, PocoInstance.StartDate);
            }
            set
            {
                ValidateDateTimeProperty(PropertyName.StartDate, StartDate, value, PocoInstance.StartDate, (v) => SetPocoStartDate(v), (newValue) => { }, () => { });
            }
        }

        private void SetPocoStartDate(DateTime? newValue)
        {
            PocoInstance.StartDate = newValue;
        }

        [DataMember]
        public DateTime? EndDate
        {
            get
            {
                return GetPropertyValue(PropertyName.EndDate, PocoInstance.EndDate);
            }
            set
            {
                ValidateDateTimeProperty(PropertyName.EndDate, EndDate, value, PocoInstance.EndDate, (v) => SetPocoEndDate(v), (newValue) => { }, () => { });
            }
        }

        private void SetPocoEndDate(DateTime? newValue)
        {
            PocoInstance.EndDate = newValue;
        }

        [DataMember]
        public string Summary
        {
            get
            {
                return GetPropertyValue(PropertyName.Summary, PocoInstance.Summary);
            }
            set
            {
                ValidateStringProperty(PropertyName.Summary, Summary, value, PocoInstance.Summary, true, 255, false, (v) => SetPocoSummary(v), (newValue) => { }, () => { });
            }
        }

        private void SetPocoSummary(string newValue)
        {
            PocoInstance.Summary = newValue;
        }

        [DataMember]
        public double? StartDepth
        {
            get
            {
                return GetPropertyValue(PropertyName.StartDepth, PocoInstance.StartDepth);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateNullableDoubleProperty(false, PropertyName.StartDepth, StartDepth, value, PocoInstance.StartDepth, (v) => SetPocoStartDepth(v), (newValue) => { OnStartDepthChanging(newValue); }, () => { });
            }
        }

        private void OnStartDepthChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Start depth");
        }
        
        private void SetPocoStartDepth(double? newValue)
        {
            PocoInstance.StartDepth = newValue;
        }

        [DataMember]
        public double? EndDepth
        {
            get
            {
                return GetPropertyValue(PropertyName.EndDepth, PocoInstance.EndDepth);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateNullableDoubleProperty(false, PropertyName.EndDepth, EndDepth, value, PocoInstance.EndDepth, (v) => SetPocoEndDepth(v), (newValue) => { OnEndDepthChanging(newValue); }, () => { });
            }
        }

        private void OnEndDepthChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "End depth");
        }

        private void SetPocoEndDepth(double? newValue)
        {
            PocoInstance.EndDepth = newValue;
        }

        [DataMember]
        public string Objective
        {
            get
            {
                return GetPropertyValue(PropertyName.Objective, PocoInstance.Objective);
            }
            set
            {
                ValidateStringProperty(PropertyName.Objective, Objective, value, PocoInstance.Objective, true, 255, false, (v) => SetPocoObjective(v), (newValue) => { }, () => { });
            }
        }

        private void SetPocoObjective(string newValue)
        {
            PocoInstance.Objective = newValue;
        }

        [DataMember]
        public string Comments
        {
            get
            {
                return GetPropertyValue(PropertyName.Comments, PocoInstance.Comments);
            }
            set
            {
                ValidateStringProperty(PropertyName.Comments, Comments, value, PocoInstance.Comments, true, 255, false, (v) => SetPocoComments(v), (newValue) => { }, () => { });
            }
        }

        private void SetPocoComments(string newValue)
        {
            PocoInstance.Comments = newValue;
        }

        [DataMember]
        public int? FormationNameId
        {
            get
            {
                return GetNullableIdValue(PropertyName.FormationNameId, PocoInstance.FormationNameId);
            }
            set
            {
                ValidateNullableIntReferenceIdProperty(PropertyName.FormationNameId, FormationNameId, value, PocoInstance.FormationNameId, (v) => SetPocoFormationNameId(v), (newValue) => { }, () => { }, (newValue) => { ResetFormationName(newValue); });
            }
        }

        private void SetPocoFormationNameId(int? newValue)
        {
            PocoInstance.FormationNameId = newValue;
        }

        private void ResetFormationName(int? newValue)
        {
            // We need to avoid circular referencing during deserilaization
            if (IsDeserializing) return;

            if (FormationName != null && FormationName.Id != newValue)
            {
                if (FormationName.Id > 0 || !ObjectExtensions.IsNull(newValue))
                    FormationName = null;
            }
        }

        [DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, (v) => SetPocoCreateById(v), (newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, (v) => SetPocoCreateDate(v), (newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, (v) => SetPocoLastModifyById(v), (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, (v) => SetPocoLastModifyDate(v), (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        #endregion

        #region Navigation Properties

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }
                return _borehole;
            }
            set
            {
                if (Borehole != value || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    PocoInstance.Borehole = (value == null) ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }
        private Borehole _borehole;

        [DataMember]
        public FormationName FormationName
        {
            get
            {
                if (_formationName == null && PocoInstance.FormationName != null)
                {
                    _formationName = PocoInstance.FormationName.GetOrCreateEntity<FormationName>();
                }
                return _formationName;
            }
            set
            {
                if (FormationName != value || value == null)
                {
                    var previousValue = _formationName;
                    _formationName = value;
                    PocoInstance.FormationName = (value == null) ? null : value.PocoInstanceFormationName;
                    FixupFormationName(previousValue);
                    OnNavigationPropertyChanged("FormationName");
                }
            }
        }
        private FormationName _formationName;

        #endregion

        #region Deleted entity creation

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }
            Collection<CallemexEntity> deletedEntities = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                deletedEntities.Add(CreateEntityAsDeleted(id));
            }
            return deletedEntities;
        }

        internal static DrillObjective CreateEntityAsDeleted(int id)
        {
            var entity = new DrillObjective()
            {
                Id = id
            };
            entity.MarkAsDeleted();
            return entity;
        }
        #endregion

        #region Entity Set Name
        public override string EntitySetName
        {
            get
            {
                return "DrillObjectiveSet";
            }
        }

        #endregion

        #region Enum Naviagtion Entities

        /// <summary>
        /// Gets all navigation CallemexEntities.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> all = new List<ICallemexEntity>();
				
                if (Borehole.IsNotNull())
                {
                    all.Add(Borehole);
                }
				
                if (FormationName.IsNotNull())
                {
                    all.Add(FormationName);
                }
				
                return all;
            }
        }
        #endregion

        #region Mark related entity invalid
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            // Invalidate self
            if (IsEntityValid)
            {
                var errMsg = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errMsg));
            }
        }
        #endregion

        #region Association Fixup
        /// <summary>
        /// Clear all navigation properties.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            // BoreholeNavigation
            Borehole = null;
            // FormationNameNavigation
            FormationName = null;
        }

        private void FixupBorehole(Borehole previousValue)
        {
            // We need to avoid circular referencing during deserilaization
            if (IsDeserializing) return;
            
            if (previousValue != null)
            {
                previousValue.DrillObjectives.Remove(this);
            }

            if (Borehole != null)
            {
                Borehole.DrillObjectives.Add(this);
                BoreholeId = Borehole.Id;
            }
            // Focus On Entity info gurantees ChangeTracker won't be null.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Borehole")
                    && (ChangeTracker.OriginalValues["Borehole"]
                        == Borehole))
                {
                    // Restore old value - only if the relationship was not cascade deleted (and is not to be deleted).
                    ChangeTracker.OriginalValues.Remove("Borehole");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Borehole", previousValue);
                }
                if (Borehole != null && !Borehole.ChangeTracker.ChangeTrackingEnabled)
                {
                    Borehole.StartTracking();
                }
            }
        }

        private void FixupFormationName(FormationName previousValue, bool skipKeys = false)
        {
            // We need to avoid circular referencing during deserilaization
            if (IsDeserializing) return;
            
            if (previousValue != null)
            {
                previousValue.DrillObjectives.Remove(this);
            }

            if (FormationName != null)
            {
                FormationName.DrillObjectives.Add(this);
                FormationNameId = FormationName.Id;
            }
            else if (!skipKeys)
            {
                FormationNameId = null;
            }
            // Focus On Entity info gurantees ChangeTracker won't be null.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FormationName")
                    && (ChangeTracker.OriginalValues["FormationName"]
                        == FormationName))
                {
                    // Restore old value - only if the relationship was not cascade deleted (and is not to be deleted).
                    ChangeTracker.OriginalValues.Remove("FormationName");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FormationName", previousValue);
                }
                if (FormationName != null && !FormationName.ChangeTracker.ChangeTrackingEnabled)
                {
                    FormationName.StartTracking();
                }
            }
        }
        #endregion

        #region Validation

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()
        {
            { "BoreholeId", true},
            { "StartDepth", false},
            { "EndDepth", false},
        };

        internal override bool IsNaturalKeyModified() => ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = string.Empty;
            if (!CheckStartAndEndDepthCannotBothBeNull("DrillObjective", StartDepth, EndDepth))
            {
                return false;
            }
            if (!ValidateNaturalKey("DrillObjective.BoreholeId", this.BoreholeId))
            {
                return false;
            }
            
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
            StringBuilder s = new StringBuilder();
            string kseparator = "";
            
            s.Append(kseparator);
            if(this.BoreholeId.IsNotNull())
            {
                s.Append(this.BoreholeId.ToString(CultureInfo.InvariantCulture));
            }
            kseparator = ":";
            
            s.Append(kseparator);
            if(this.StartDepth.IsNotNull())
            {
                s.Append(this.StartDepth.Value.ToString("0.##", CultureInfo.InvariantCulture));
            }
            kseparator = ":";
            
            s.Append(kseparator);
            if(this.EndDepth.IsNotNull())
            {
                s.Append(this.EndDepth.Value.ToString("0.##", CultureInfo.InvariantCulture));
            }
            kseparator = ":";
            return s.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>() { PropertyName.BoreholeId, PropertyName.StartDepth, PropertyName.EndDepth });
            }
        }
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            // Set ID
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        #endregion

        #region Database Table Map

        internal override string EntityQueryTableName
        {
            get { return "T_BHEDrillObjective"; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return "T_BHEDRILLOBJECTIVE"; }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
            { PropertyName.FormationNameId, "FormationNameID"},
            { PropertyName.Comments, "TextBody"},
            { PropertyName.Objective, "Objective"},
            { PropertyName.Summary, "Summary"},
            { PropertyName.EndDate, "EventDateEnd"},
            { PropertyName.StartDate, "EventDateBegin"},
            { PropertyName.EndDepth, "EndDepth"},
            { PropertyName.StartDepth, "StartDepth"},
            { PropertyName.BoreholeId, "BoreholeID"},
            { PropertyName.Id, "ID"},
            { PropertyName.CreateById, "CreateByID"},
            { PropertyName.CreateDate, "CreateDate"},
            { PropertyName.LastModifyById, "LastModifyByID"},
            { PropertyName.LastModifyDate, "LastModifyDate"},
        };
        #endregion

        #region Database import and update
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities
                    .Select(e => e as DrillObjective)
                    .ToList()
                    .AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            // if the _borehole is replaced by a new value, since it's a selective bulk load,
            // it does not consider the value replace, so we need to manually update it back.

            if (ChangeTracker.OriginalValues.ContainsKey("Borehole"))
            {
                ChangeTracker.OriginalValues.Remove("Borehole");
            }

            // if the _formationName is replaced by a new value, since it's a selective bulk load,
            // it does not consider the value replace, so we need to manually update it back.

            if (ChangeTracker.OriginalValues.ContainsKey("FormationName"))
            {
                ChangeTracker.OriginalValues.Remove("FormationName");
            }
        }

        /// <summary>
        /// Update entities by reloading data.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="pocoContext"></param>
        /// <param name="entities"></param>
        /// <param name="currentAuthorId"></param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            var ids = entities.Select(e => e.Id).ToList();
            var pocoSet = pocoContext.DrillObjectiveSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var pocoDict = pocoSet.ToDictionary(e => e.Id);

            var validIds = pocoSet.Select(e => e.Id).ToList();

            foreach (DrillObjective entity in entities)
            {
                if (IdDoesNotExistsInDatabase(validIds, entity))
                    continue;

                var poco = pocoDict[entity.Id];

                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }
        #endregion

        #region Other Validation

        internal void ValidateEntity()
        {
            OnStartDepthChanging(StartDepth);
            OnEndDepthChanging(EndDepth);
        }
        #endregion

        #region Other

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        #endregion
    }
}
