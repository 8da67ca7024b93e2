namespace Callemex.Entities {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using Callemex.Data.Objects;
    using Callemex.Entities.Properties;
    using Callemex.Entities.UtilityFunctions;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(CoreRecoveryOperation))]
    [KnownType(typeof(CutFluidName))]
    [KnownType(typeof(CoreSampleAnalysis))]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuid("{70A0000A-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0000A-1D5F-11D1-8BD2-006008A4FABF}")]
    public class CoreAnalysis : CallemexEntity, IEntityWithAuditUserInfo {
        internal GARRALIN.Kingdom.POCO.CoreAnalysis PocoInstance;

        #region Factory Method
        /// <summary>
        /// new instance of ISelectedKingdomQueryable
        /// </summary>
        /// <typeparam name="TEntity">The entity type</typeparam>
        /// <typeparam name="TResult">The result type</typeparam>
        /// <param name="kingdomQueryable">The Kingdom query provider</param>
        /// <param name="originalExpression">The original expression</param>
        /// <param name="currentAuthorId">The current author id</param>
        /// <returns></returns>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CoreAnalysis,GARRALIN.Kingdom.POCO.CoreAnalysis, TResult>(
                kingdomQueryable as IKingdomQueryable<CoreAnalysis>, originalExpression as Expression<Func<CoreAnalysis, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// new instance of ISelectedKingdomQueryable
        /// </summary>
        /// <typeparam name="TEntity">The entity type</typeparam>
        /// <param name="kingdomQueryable">The Kingdom query provider</param>
        /// <param name="currentAuthorId">The current author id</param>
        /// <returns></returns>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<CoreAnalysis, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<CoreAnalysis, GARRALIN.Kingdom.POCO.CoreAnalysis, TEntity>(
                kingdomQueryable as IKingdomQueryable<CoreAnalysis>, originalExpression, currentAuthorId);
        }
        #endregion

        #region ctor
        private void InitializeNewEntity() {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.CoreAnalysis();
            BaseInitialize(PocoInstance, Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// ctor.
        /// </summary>
        public CoreAnalysis() {
            this.InitializeNewEntity();
        }
        
        /// <summary>
        /// ctor.
        /// </summary>
        /// <param name="poco">GARRALIN.Kingdom.POCO.CoreAnalysis</param>
        internal CoreAnalysis(GARRALIN.Kingdom.POCO.CoreAnalysis poco) {
            this.PocoInstance = poco;
            BaseInitialize(poco, Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }
		
		/// <summary>
        /// ctor.
        /// </summary>
        /// <param name="option">CRUDOption</param>
        public CoreAnalysis(CRUDOption option) {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        #endregion

        #region IKingdomPocoEntity implementation
        /// <summary>
        /// Gets Kingdom POCO entity.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity {
            get { return this.PocoInstance; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Core Recovery Operation ID Number.
        /// </summary>
        [DataMember]
        public int CoreRecoveryOperationId {
            get {
                return GetPropertyValue<System.Int32>("CoreRecoveryOperationId", this.PocoInstance.CoreRecoveryOperationId);
            }
            set {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty("CoreRecoveryOperationId", this.CoreRecoveryOperationId, value, this.PocoInstance.CoreRecoveryOperationId, SetPocoCoreRecoveryOperationId, newValue => { }, () => { }, ResetCoreRecoveryOperation);
            }
        }
        private void SetPocoCoreRecoveryOperationId(int newValue) {
            this.PocoInstance.CoreRecoveryOperationId = newValue;
        }
        private void ResetCoreRecoveryOperation(int newValue) {
            if(IsDeserializing)
            {
                return;
            }
            if(this.CoreRecoveryOperation != null && this.CoreRecoveryOperation.Id != newValue)
            {
                if(this.CoreRecoveryOperation.Id > 0 || !newValue.IsNull())
                {
                    this.CoreRecoveryOperation = null;
                }
            }
        }
        
        /// <summary>
        /// The analysis number.
        /// </summary>
        [DataMember]
        public Int32? AnalysisNumber {
            get {
                return GetPropertyValue<Nullable<System.Int32>>("AnalysisNumber", this.PocoInstance.AnalysisNumber);
            }
            set {
                _dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty("AnalysisNumber", this.AnalysisNumber, value, this.PocoInstance.AnalysisNumber, SetPocoAnalysisNumber, OnAnalysisNumberChanging, () => { });
            }
        }
        private void OnAnalysisNumberChanging(Int32? value) {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Analysis number");
        }
        private void SetPocoAnalysisNumber(Int32? newValue) {
            this.PocoInstance.AnalysisNumber = newValue;
        }
        
        /// <summary>
        /// The density method.
        /// </summary>
        [DataMember]
        public String DensityMethod {
            get {
                return GetPropertyValue<System.String>("DensityMethod", this.PocoInstance.DensityMethod);
            }
            set {
                ValidateStringProperty("DensityMethod", this.DensityMethod, value, this.PocoInstance.DensityMethod, true, 255, false, SetPocoDensityMethod, newValue => { }, () => { });
            }
        }
        private void SetPocoDensityMethod(String newValue) {
            this.PocoInstance.DensityMethod = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public String ExtractionMethod {
            get {
                return GetPropertyValue<System.String>("ExtractionMethod", this.PocoInstance.ExtractionMethod);
            }
            set {
                ValidateStringProperty("ExtractionMethod", this.ExtractionMethod, value, this.PocoInstance.ExtractionMethod, true, 255, false, SetPocoExtractionMethod, newValue => { }, () => { });
            }
        }
        private void SetPocoExtractionMethod(String newValue) {
            this.PocoInstance.ExtractionMethod = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Double? ExtractionTime {
            get {
                return GetPropertyValue<Nullable<System.Double>>("ExtractionTime", this.PocoInstance.ExtractionTime);
            }
            set {
                ValidateNullableDoubleProperty(false, "ExtractionTime", this.ExtractionTime, value, this.PocoInstance.ExtractionTime, SetPocoExtractionTime, OnExtractionTimeChanging, () => { });
            }
        }
        private void OnExtractionTimeChanging(Double? value) {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Extraction time");
        }
        private void SetPocoExtractionTime(Double? newValue) {
            this.PocoInstance.ExtractionTime = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public String ExtractionSolvent {
            get {
                return GetPropertyValue<System.String>("ExtractionSolvent", this.PocoInstance.ExtractionSolvent);
            }
            set {
                ValidateStringProperty("ExtractionSolvent", this.ExtractionSolvent, value, this.PocoInstance.ExtractionSolvent, true, 255, false, SetPocoExtractionSolvent, newValue => { }, () => { });
            }
        }
        private void SetPocoExtractionSolvent(String newValue) {
            this.PocoInstance.ExtractionSolvent = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public String PorosityMethod {
            get {
                return GetPropertyValue<System.String>("PorosityMethod", this.PocoInstance.PorosityMethod);
            }
            set {
                ValidateStringProperty("PorosityMethod", this.PorosityMethod, value, this.PocoInstance.PorosityMethod, true, 255, false, SetPocoPorosityMethod, newValue => { }, () => { });
            }
        }
        private void SetPocoPorosityMethod(String newValue) {
            this.PocoInstance.PorosityMethod = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public String PermeabilityMethod {
            get {
                return GetPropertyValue<System.String>("PermeabilityMethod", this.PocoInstance.PermeabilityMethod);
            }
            set {
                ValidateStringProperty("PermeabilityMethod", this.PermeabilityMethod, value, this.PocoInstance.PermeabilityMethod, true, 255, false, SetPocoPermeabilityMethod, newValue => { }, () => { });
            }
        }
        private void SetPocoPermeabilityMethod(String newValue) {
            this.PocoInstance.PermeabilityMethod = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public String StatiateMethod {
            get {
                return GetPropertyValue<System.String>("StatiateMethod", this.PocoInstance.StatiateMethod);
            }
            set {
                ValidateStringProperty("StatiateMethod", this.StatiateMethod, value, this.PocoInstance.StatiateMethod, true, 255, false, SetPocoStatiateMethod, newValue => { }, () => { });
            }
        }
        private void SetPocoStatiateMethod(String newValue) {
            this.PocoInstance.StatiateMethod = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public String DryingMethod {
            get {
                return GetPropertyValue<System.String>("DryingMethod", this.PocoInstance.DryingMethod);
            }
            set {
                ValidateStringProperty("DryingMethod", this.DryingMethod, value, this.PocoInstance.DryingMethod, true, 255, false, SetPocoDryingMethod, newValue => { }, () => { });
            }
        }
        private void SetPocoDryingMethod(String newValue) {
            this.PocoInstance.DryingMethod = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Double? DryingTemperature {
            get {
                return GetPropertyValue<Nullable<System.Double>>("DryingTemperature", this.PocoInstance.DryingTemperature);
            }
            set {
                ValidateNullableDoubleProperty(false, "DryingTemperature", this.DryingTemperature, value, this.PocoInstance.DryingTemperature, SetPocoDryingTemperature, newValue => {}, () => { });
            }
        }
        private void SetPocoDryingTemperature(Double? newValue) {
            this.PocoInstance.DryingTemperature = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Double? DryingTime {
            get {
                return GetPropertyValue<Nullable<System.Double>>("DryingTime", this.PocoInstance.DryingTime);
            }
            set {
                ValidateNullableDoubleProperty(false, "DryingTime", this.DryingTime, value, this.PocoInstance.DryingTime, SetPocoDryingTime, OnDryingTimeChanging, () => { });
            }
        }
        private void OnDryingTimeChanging(Double? value) {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Drying time");
        }
        private void SetPocoDryingTime(Double? newValue) {
            this.PocoInstance.DryingTime = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Int32? CutFluidNameId {
            get {
                return GetNullableIdValue("CutFluidNameId", this.PocoInstance.CutFluidNameId);
            }
            set {
                ValidateNullableIntReferenceIdProperty("CutFluidNameId", this.CutFluidNameId, value, this.PocoInstance.CutFluidNameId, SetPocoCutFluidNameId, newValue => { }, () => { }, ResetCutFluidName);
            }
        }
        private void SetPocoCutFluidNameId(Int32? newValue) {
            this.PocoInstance.CutFluidNameId = newValue;
        }
        private void ResetCutFluidName(Int32? newValue) {
            if(IsDeserializing)
            {
                return;
            }
            if(this.CutFluidName != null && this.CutFluidName.Id != newValue)
            {
                if(this.CutFluidName.Id > 0 || !newValue.IsNull())
                {
                    this.CutFluidName = null;
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public String Notes {
            get {
                return GetPropertyValue<System.String>("Notes", this.PocoInstance.Notes);
            }
            set {
                ValidateStringProperty("Notes", this.Notes, value, this.PocoInstance.Notes, true, 255, false, SetPocoNotes, newValue => { }, () => { });
            }
        }
        private void SetPocoNotes(String newValue) {
            this.PocoInstance.Notes = newValue;
        }
        
        /// <summary>
        /// Author ID.
        /// </summary>
        [DataMember]
        public Int32? CreateById {
            get {
                return GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set {
                ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { });
            }
        }
        private void SetPocoCreateById(Int32? newValue) {
            this.PocoInstance.CreateById = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public DateTime? CreateDate {
            get {
                return GetPropertyValue<Nullable<System.DateTime>>("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set {
                ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { });
            }
        }
        private void SetPocoCreateDate(DateTime? newValue) {
            this.PocoInstance.CreateDate = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Int32? LastModifyById {
            get {
                return GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set {
                ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { });
            }
        }
        private void SetPocoLastModifyById(Int32? newValue) {
            this.PocoInstance.LastModifyById = newValue;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public DateTime? LastModifyDate {
            get {
                return GetPropertyValue<Nullable<System.DateTime>>("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set {
                ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { });
            }
        }
        private void SetPocoLastModifyDate(DateTime? newValue) {
            this.PocoInstance.LastModifyDate = newValue;
        }
        #endregion

        #region Navigation Properties
    		
    	private CoreRecoveryOperation _coreRecoveryOperation;
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public CoreRecoveryOperation CoreRecoveryOperation {
            get {
                if (_coreRecoveryOperation == null && this.PocoInstance.CoreRecoveryOperation != null)
                {
                    _coreRecoveryOperation = this.PocoInstance.CoreRecoveryOperation.GetOrCreateEntity<CoreRecoveryOperation>();
                }
                return _coreRecoveryOperation;
            }
            set {
                if(!ReferenceEquals(this.CoreRecoveryOperation, value) || value == null)
                {
                    var previousValue = _coreRecoveryOperation;
                    _coreRecoveryOperation = value;
                    this.PocoInstance.CoreRecoveryOperation = value == null? null:value.PocoInstance;
                    FixupCoreRecoveryOperation(previousValue);
            
                    OnNavigationPropertyChanged("CoreRecoveryOperation");
                }
            }
        }
            
    	private CutFluidName _cutFluidName;
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public CutFluidName CutFluidName {
            get {
                if (_cutFluidName == null && this.PocoInstance.CutFluidName != null)
                {
                    _cutFluidName = this.PocoInstance.CutFluidName.GetOrCreateEntity<CutFluidName>();
                }
                return _cutFluidName;
            }
            set {
                if(!ReferenceEquals(this.CutFluidName, value) || value == null)
                {
                    var previousValue = _cutFluidName;
                    _cutFluidName = value;
                    this.PocoInstance.CutFluidName = value == null? null:value.PocoInstanceCutFluidName;
                    FixupCutFluidName(previousValue);
            
                    OnNavigationPropertyChanged("CutFluidName");
                }
            }
        }
            
    	private TrackableCollection<CoreSampleAnalysis> _coreSampleAnalyses;
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public TrackableCollection<CoreSampleAnalysis> CoreSampleAnalyses
        {
            get
            {
                if (this._coreSampleAnalyses == null)
                {
                    this._coreSampleAnalyses = new TrackableCollection<CoreSampleAnalysis>();
                    foreach (var item in this.PocoInstance.CoreSampleAnalyses)
                    {
                        this._coreSampleAnalyses.Add(item.GetOrCreateEntity<CoreSampleAnalysis>());
                    }
                    this._coreSampleAnalyses.CollectionChanged += FixupCoreSampleAnalyses;
                }
                return _coreSampleAnalyses;
            }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids) {
            if(ids == null) {
                return new Collection<CallemexEntity>();
            }
            var entities = new Collection<CallemexEntity>();
            foreach(var id in ids) {
                entities.Add(CreateEntityAsDeleted(id));
            }
            return entities;
        }
            
        internal static CoreAnalysis CreateEntityAsDeleted(int id) {
            var entity = new CoreAnalysis{Id = id};
            entity.MarkAsDeleted();
            return entity;
        }
        #endregion

        #region overrides of  CallemexEntity

        /// <summary>
        /// The entity set name
        /// </summary>
        public override string EntitySetName {
            get {
                return "CoreAnalysisSet";
            }
        }

        /// <summary>
        /// gets an enumerable collection of navigation entities.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities {
            get {
                var entities = new List<ICallemexEntity>();
                if(this.CoreRecoveryOperation.IsNotNull()) {
                    entities.Add(this.CoreRecoveryOperation);
                }
                if(this.CutFluidName.IsNotNull()) {
                    entities.Add(this.CutFluidName);
                }
                if(!this.CoreSampleAnalyses.IsNullOrEmpty()) {
                    entities.AddRange(this.CoreSampleAnalyses);
                }
                return entities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity,Exception> errorHandler) {
            foreach(var entity in this.CoreSampleAnalyses) {
                entity.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            if(this.IsEntityValid) {
                var msg = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(msg));
            }
        }

        /// <summary>
        /// clear navigation properties.
        /// </summary>
        protected override void ClearNavigationProperties() {
            this.CoreRecoveryOperation = null;
            this.CutFluidName = null;
        }
        #endregion

        #region navigation fixup
        private void FixupCoreRecoveryOperation(CoreRecoveryOperation previousValue) {
            if(IsDeserializing) {
                return;
            }
            if(previousValue != null) {
                previousValue.CoreAnalyses.Remove(this);
            }
            if(this.CoreRecoveryOperation != null) {
                this.CoreRecoveryOperation.CoreAnalyses.Add(this);
                this.CoreRecoveryOperationId = this.CoreRecoveryOperation.Id;
            }
            if(this.ChangeTracker.ChangeTrackingEnabled) {
                if(this.ChangeTracker.OriginalValues.ContainsKey("CoreRecoveryOperation")
                    && (this.ChangeTracker.OriginalValues["CoreRecoveryOperation"] == this.CoreRecoveryOperation)) {
                    this.ChangeTracker.OriginalValues.Remove("CoreRecoveryOperation");
                }
                else {
                    this.ChangeTracker.RecordOriginalValue("CoreRecoveryOperation", previousValue);
                }
                if(this.CoreRecoveryOperation != null && !this.CoreRecoveryOperation.ChangeTracker.ChangeTrackingEnabled) {
                    this.CoreRecoveryOperation.StartTracking();
                }
            }
        }
        private void FixupCutFluidName(CutFluidName previousValue, bool skipKeys = false) {
            if(IsDeserializing) {
                return;
            }
            if(previousValue != null) {
                previousValue.CoreAnalysis.Remove(this);
            }
            if(this.CutFluidName != null) {
                this.CutFluidName.CoreAnalysis.Add(this);
                this.CutFluidNameId = this.CutFluidName.Id;
            } else if(!skipKeys) {
                this.CutFluidNameId = null;
            }
            if(this.ChangeTracker.ChangeTrackingEnabled) {
                if(this.ChangeTracker.OriginalValues.ContainsKey("CutFluidName")
                    && (this.ChangeTracker.OriginalValues["CutFluidName"] == this.CutFluidName)) {
                    this.ChangeTracker.OriginalValues.Remove("CutFluidName");
                }
                else {
                    this.ChangeTracker.RecordOriginalValue("CutFluidName", previousValue);
                }
                if(this.CutFluidName != null && !this.CutFluidName.ChangeTracker.ChangeTrackingEnabled) {
                    this.CutFluidName.StartTracking();
                }
            }
        }
        private void FixupCoreSampleAnalyses(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(IsDeserializing) {
                return;
            }
            if(e.NewItems != null)
            {
                foreach(CoreSampleAnalysis item in e.NewItems)
                {
                    this.PocoInstance.CoreSampleAnalyses.Add(item.PocoInstance);
                    item.CoreAnalysis = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreSampleAnalyses");
                }
            }
    
            if(e.OldItems != null)
            {
                foreach(CoreSampleAnalysis item in e.OldItems)
                {
                    this.PocoInstance.CoreSampleAnalyses.Remove(item.PocoInstance);
                    if(ReferenceEquals(item.CoreAnalysis, this))
                    {
                        item.CoreAnalysis = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CoreSampleAnalyses");
                }
            }
        }
        #endregion

        #region natural keys

        internal override bool IsNaturalKeyModified() {
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }
        
        internal override bool IsNaturalKeyValid() {
            naturalKeyError = "";            
            if(this.ValidateNaturalKey("CoreAnalysis.CoreRecoveryOperationId", this.CoreRecoveryOperationId) == false) {
                return false;
            }
            if(this.ValidateNaturalKey("CoreAnalysis.AnalysisNumber", this.AnalysisNumber) == false) {
                return false;
            }
            return true;
        }

        private static readonly Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>() {
            {"CoreRecoveryOperationId", true},
            {"AnalysisNumber", true}
        };

        internal override bool IsNaturalKeyRequired(string propertyName) {
            if(!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName)) {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        #endregion

        #region composite keys methods

        internal override string GetCompositekeysString() {
            var sBuilder = new StringBuilder();
            string spliter="";
            sBuilder.Append(spliter);
            if(this.CoreRecoveryOperationId.IsNotNull()) {
                sBuilder.Append(this.CoreRecoveryOperationId.ToString(CultureInfo.InvariantCulture));
            }
            spliter=":";
            sBuilder.Append(spliter);
            if(this.AnalysisNumber.IsNotNull()) {
                sBuilder.Append(this.AnalysisNumber.ToString());
            }
            return sBuilder.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys {
            get {
                return new ReadOnlyCollection<string>(new List<string>
                       {
                           "CoreRecoveryOperationId",
                           "AnalysisNumber"
                       });
            }
        }

		#endregion

        #region for Insert method optimization
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id) {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            
            foreach(var item in this.CoreSampleAnalyses) {
                item.CoreAnalysisId = id;
            }
        }
        
        /// <summary>
        /// The entity query table name.
        /// </summary>
        internal override string EntityQueryTableName {
            get {
                return "T_CoreAnalysis";
            }
        }
        
        /// <summary>
        /// The entity query Oracle database table name.
        /// </summary>
        internal override string EntityQueryOracleTableName {
            get {
                return "T_COREANALYSIS";
            }
        }

        private static readonly Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string,string>() {
            {"CutFluidNameId", "CutFluidNameID"},
            {"DryingTemperature", "DryingTemp"},
            {"CoreRecoveryOperationId", "CoreRecoveryOpID"},
            {"Id", "ID"},
            {"Notes", "Notes"},
            {"DryingTime", "DryingTime"},
            {"DryingMethod", "DryingMeth"},
            {"StatiateMethod", "SatiateMeth"},
            {"PermeabilityMethod", "PermMeth"},
            {"PorosityMethod", "PorosMeth"},
            {"ExtractionSolvent", "ExtrSolvent"},
            {"ExtractionTime", "ExtrTime"},
            {"ExtractionMethod", "ExtrMeth"},
            {"DensityMethod", "DensityMeth"},
            {"AnalysisNumber", "AnalysisNumber"},
            {"CreateById", "CreateByID"},
            {"CreateDate", "CreateDate"},
            {"LastModifyById", "LastModifyByID"},
            {"LastModifyDate", "LastModifyDate"}
        };

        /// <summary>
        /// The Entity engineer and database column pairs.
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs {
            get {
                return _dBAttributeColumnPairs;
            }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities) {
            return (from e in entities select e as CoreAnalysis).ToList().AsDataReader();
        }
        #endregion

        #region bulk loading from db methods

        internal override void RemoveModifiedNavigationPropertyFromModifiedList() {
            if(this.ChangeTracker.OriginalValues.ContainsKey("CoreRecoveryOperation"))
            {
                this.ChangeTracker.OriginalValues.Remove("CoreRecoveryOperation");
            }
            if(this.ChangeTracker.OriginalValues.ContainsKey("CutFluidName"))
            {
                this.ChangeTracker.OriginalValues.Remove("CutFluidName");
            }
        }
        
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId) {
            if(entities == null || entities.Count() == 0 || pocoContext == null) {
                return;
            }
            var ids = entities.Select(e => e.Id).ToList();
            var query = pocoContext.CoreAnalysisSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var dbPocoEntities = query.ToDictionary(e => e.Id);
            var idList = query.Select(e => e.Id).ToList();
            foreach(var entity in entities.Cast<CoreAnalysis>().Where(e => IdDoesNotExistsInDatabase(idList, e) == false)) {
                var pocoEntity = dbPocoEntities[entity.Id];
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }
        #endregion

        void IEntityWithAuditUserInfo.SetLastModifyById(int id) {
            this.LastModifyById = id;
        }

        internal void ValidateEntity() {
            this.OnAnalysisNumberChanging(this.AnalysisNumber);
            this.OnExtractionTimeChanging(this.ExtractionTime);
            this.OnDryingTimeChanging(this.DryingTime);
        }

        /// <summary>
        /// This class is used inside LINQ expressions in queries.
        /// This class contains constants that represent the property names in the entity.
        /// </summary>
        public static class PropertyName {
            public const string Id = "Id";

            public const string CoreRecoveryOperationId = "CoreRecoveryOperationId";

            public const string AnalysisNumber = "AnalysisNumber";

            public const string DensityMethod = "DensityMethod";

            public const string ExtractionMethod = "ExtractionMethod";

            public const string ExtractionTime = "ExtractionTime";

            public const string ExtractionSolvent = "ExtractionSolvent";

            public const string PorosityMethod = "PorosityMethod";

            public const string PermeabilityMethod = "PermeabilityMethod";

            public const string StatiateMethod = "StatiateMethod";

            public const string DryingMethod = "DryingMethod";

            public const string DryingTemperature = "DryingTemperature";

            public const string DryingTime = "DryingTime";

            public const string CutFluidNameId = "CutFluidNameId";

            public const string Notes = "Notes";

            public const string CreateById = "CreateById";

            public const string CreateDate = "CreateDate";

            public const string LastModifyById = "LastModifyById";

            public const string LastModifyDate = "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> {
                "CoreRecoveryOperationId",
                "AnalysisNumber"
            });
        }
    }
}
