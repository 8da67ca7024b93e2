namespace Callemex.Entities {

    using GARRALIN.Kingdom.POCO;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using Callemex;
    using Callemex.Data.Objects;
    using Callemex.Entities.Properties;
    using Callemex.Entities.UtilityFunctions;

    [GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [KnownType(typeof(Borehole))]
    [KnownType(typeof(FluidLostType))]
    [KnownType(typeof(FormationName))]
    [DataContract(IsReference=true)]
    [TableGuid("{70A00510-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00510-1D5F-11D1-8BD2-006008A4FABF}")]
    public class DrillLostCirculation: CallemexEntity, ICallemexEntityWithStartEndDepth, ICallemexEntityWithNullableStartEndDate, 
IEntityWithAuditUserInfo {
        
        #region Privates

        internal GARRALIN.Kingdom.POCO.DrillLostCirculation PocoInstance;

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory
            = new Dictionary<string, bool>() { 
            { PropertyName.BoreholeId, true },
            { PropertyName.StartDepth, false },
            { PropertyName.EndDepth, false }
            };

        private static Dictionary<string, string> _dBAttributeColumnPairs
            = new Dictionary<string, string>() { 
            { PropertyName.Comments, "TextBody" },
            { PropertyName.EndDate, "EventDateEnd" },
            { PropertyName.StartDate, "EventDateBegin" },
            { PropertyName.FluidAmountLost, "FluidLostAmount" },
            { PropertyName.FluidLostTypeId, "FluidLostTypeID" },
            { PropertyName.ProbableCause, "CauseLostCirc" },
            { PropertyName.BoreholeId, "BoreholeID" },
            { PropertyName.Id, "ID" },
            { PropertyName.Summary, "Summary" },
            { PropertyName.FormationNameId, "FormationNameID" },
            { PropertyName.Treatment, "Treatment" },
            { PropertyName.EndDepth, "EndDepth" },
            { PropertyName.StartDepth, "StartDepth" },
            { PropertyName.LoadFormat, "LoadFormat" },
            { PropertyName.CreateById, "CreateByID" },
            { PropertyName.CreateDate, "CreateDate" },
            { PropertyName.LastModifyById, "LastModifyByID" },
            { PropertyName.LastModifyDate, "LastModifyDate" }
            }
             ;
        private FormationName _formationName;
        private FluidLostType _fluidLostType;

        #endregion

        
        #region Factory Method

        /// <summary>
        /// Factory method to generate SelectedKingdomQueryable
        /// </summary>

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId) {
            return new SelectedKingdomQueryable<DrillLostCirculation, GARRALIN.Kingdom.POCO.DrillLostCirculation, TResult>
            ( kingdomQueryable as IKingdomQueryable<DrillLostCirculation>, 
              originalExpression as Expression<Func<DrillLostCirculation, TResult>>,currentAuthorId);
        }
        
        /// <summary>
        /// Factory method to generate SelectedKingdomQueryable
        /// </summary>

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId) {
            return new SelectedKingdomQueryable<DrillLostCirculation, GARRALIN.Kingdom.POCO.DrillLostCirculation, TEntity>
            ( kingdomQueryable as IKingdomQueryable<DrillLostCirculation>, 
              null,currentAuthorId);
        }

        private void InitializeNewEntity() {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.DrillLostCirculation();
            BaseInitialize(this.PocoInstance,
                ObjectState.Added, CRUDOption.Create);
        }

        #endregion

        #region Constructors
        
        /// <summary>
        /// Default Constructor used by WCF
        /// </summary>
        public DrillLostCirculation() {
            this.InitializeNewEntity();
        }

        /// <summary>
        /// POCO Entity constructor
        /// </summary>
        internal DrillLostCirculation(GARRALIN.Kingdom.POCO.DrillLostCirculation  poco) {
            this.PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged);
        }

        /// <summary>
        /// Constructor with option for adding new or deleting an entity
        /// used in network client tier
        /// </summary>
        /// <param name="option"></param>
        public DrillLostCirculation(CRUDOption option) {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        #endregion

        #region Primitive Properties

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity {
            get { return PocoInstance; }
        }

        [DataMember]
        public int BoreholeId {
            get {
                return GetPropertyValue<int>(PropertyName.BoreholeId, PocoInstance.BoreholeId);
            }
            set {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.BoreholeId, BoreholeId, value, PocoInstance.BoreholeId,
                    new Action<int>(SetPocoBoreholeId),
                    new Action<int>((int newValue) => { }),
                    new Action(() => { }),
                    new Action<int>((int newValue) => { ResetBorehole(newValue); }));
            }
        }

        private void SetPocoBoreholeId(int newValue) {
            PocoInstance.BoreholeId = newValue;
        }

        private void ResetBorehole(int newValue) {
            if (IsDeserializing)
            {
                return;
            }
            if (this.Borehole != null && this.Borehole.Id != newValue)
            {
                if (this.Borehole.Id > 0 || !newValue.IsNull())
                {
                    this.Borehole = null;
                }
            }
        }

        [DataMember]
        public DateTime? StartDate {
            get {
                return GetPropertyValue(PropertyName.StartDate, PocoInstance.StartDate);
            }
            set {
                ValidateDateTimeProperty(PropertyName.StartDate, StartDate, value, PocoInstance.StartDate,
                    new Action<DateTime?>(SetPocoStartDate),
                    new Action<DateTime?>((DateTime? newValue) => { }),
                    new Action(() => { }));
            }
        }

        private void SetPocoStartDate(DateTime? newValue) {
            PocoInstance.StartDate = newValue;
        }

        [DataMember]
        public DateTime? EndDate {
            get {
                return GetPropertyValue(PropertyName.EndDate, PocoInstance.EndDate);
            }
            set {
                ValidateDateTimeProperty(PropertyName.EndDate, EndDate, value, PocoInstance.EndDate,
                    new Action<DateTime?>(SetPocoEndDate),
                    new Action<DateTime?>((DateTime? newValue) => { }),
                    new Action(() => { }));
            }
        }

        private void SetPocoEndDate(DateTime? newValue) {
            PocoInstance.EndDate = newValue;
        }

        [DataMember]
        public string Summary {
            get {
                return GetPropertyValue<string>(PropertyName.Summary, PocoInstance.Summary);
            }
            set {
                ValidateStringProperty(PropertyName.Summary, Summary, value, PocoInstance.Summary, true, 255, false,
                    new Action<string>(SetPocoSummary),
                    new Action<string>((string newValue) => { }),
                    new Action(() => { }));
            }
        }

        private void SetPocoSummary(string newValue) {
            PocoInstance.Summary = newValue;
        }

        [DataMember]
        internal int? LoadFormat {
            get {
                return GetPropertyValue<int?>(PropertyName.LoadFormat, PocoInstance.LoadFormat);
            }
            set {
                ValidateIntNonReferenceIdProperty(PropertyName.LoadFormat, LoadFormat, value, PocoInstance.LoadFormat,
                    new Action<int?>(SetPocoLoadFormat),
                    new Action<int?>((int? newValue) => { }),
                    new Action(() => { }));
            }
        }

        private void SetPocoLoadFormat(int? newValue) {
            PocoInstance.LoadFormat = newValue;
        }

        [DataMember]
        public double? StartDepth {
            get {
                return GetPropertyValue<double?>(PropertyName.StartDepth, PocoInstance.StartDepth);
            }
            set {
                _dbCompositeKeysString = null;
                ValidateNullableDoubleProperty(false, PropertyName.StartDepth, StartDepth, value, PocoInstance.StartDepth,
                    new Action<double?>(SetPocoStartDepth),
                    new Action<double?>((double? newValue) => { OnStartDepthChanging(newValue); }),
                    new Action(() => { }));
            }
        }

        private void OnStartDepthChanging(double? value) {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Start depth");
        }

        private void SetPocoStartDepth(double? newValue) {
            PocoInstance.StartDepth = newValue;
        }

        [DataMember]
        public double? EndDepth {
            get {
                return GetPropertyValue<double?>(PropertyName.EndDepth, PocoInstance.EndDepth);
            }
            set {
                _dbCompositeKeysString = null;
                ValidateNullableDoubleProperty(false, PropertyName.EndDepth, EndDepth, value, PocoInstance.EndDepth,
                    new Action<double?>(SetPocoEndDepth),
                    new Action<double?>((double? newValue) => { OnEndDepthChanging(newValue); }),
                    new Action(() => { }));
            }
        }

        private void OnEndDepthChanging(double? value) {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "End depth");
        }

        private void SetPocoEndDepth(double? newValue) {
            PocoInstance.EndDepth = newValue;
        }

        [DataMember]
        public int? FormationNameId {
            get {
                return GetNullableIdValue(PropertyName.FormationNameId, PocoInstance.FormationNameId);
            }
            set {
                ValidateNullableIntReferenceIdProperty(PropertyName.FormationNameId, FormationNameId, value, PocoInstance.FormationNameId,
                    new Action<int?>(SetPocoFormationNameId),
                    new Action<int?>((int? newValue) => { }),
                    new Action(() => { }),
                    new Action<int?>((int? newValue) => { ResetFormationName(newValue); }));
            }
        }

        private void SetPocoFormationNameId(int? newValue) {
            PocoInstance.FormationNameId = newValue;
        }

        private void ResetFormationName(int? newValue) {
            if (IsDeserializing)
            {
                return;
            }
            if (this.FormationName != null && this.FormationName.Id != newValue)
            {
                if (this.FormationName.Id > 0 || !newValue.IsNull())
                {
                    this.FormationName = null;
                }
            }
        }

        [DataMember]
        public int? FluidLostTypeId {
            get {
                return GetNullableIdValue(PropertyName.FluidLostTypeId, PocoInstance.FluidLostTypeId);
            }
            set {
                ValidateNullableIntReferenceIdProperty(PropertyName.FluidLostTypeId, FluidLostTypeId, value, PocoInstance.FluidLostTypeId,
                    new Action<int?>(SetPocoFluidLostTypeId),
                    new Action<int?>((int? newValue) => { }),
                    new Action(() => { }),
                    new Action<int?>((int? newValue) => { ResetFluidLostType(newValue); }));
            }
        }

        private void SetPocoFluidLostTypeId(int? newValue) {
            PocoInstance.FluidLostTypeId = newValue;
        }

        private void ResetFluidLostType(int? newValue) {
            if (IsDeserializing)
            {
                return;
            }
            if (this.FluidLostType != null && this.FluidLostType.Id != newValue)
            {
                if (this.FluidLostType.Id > 0 || !newValue.IsNull())
                {
                    this.FluidLostType = null;
                }
            }
        }

        [DataMember]
        public double? FluidAmountLost {
            get {
                return GetPropertyValue<double?>(PropertyName.FluidAmountLost, PocoInstance.FluidAmountLost);
            }
            set {
                ValidateNullableDoubleProperty(false, PropertyName.FluidAmountLost, FluidAmountLost, value, PocoInstance.FluidAmountLost,
                    new Action<double?>(SetPocoFluidAmountLost),
                    new Action<double?>((double? newValue) => { OnFluidAmountLostChanging(newValue); }),
                    new Action(() => { }));
            }
        }

        private void OnFluidAmountLostChanging(double? value) {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Fluid amount lost");
        }

        private void SetPocoFluidAmountLost(double? newValue) {
            PocoInstance.FluidAmountLost = newValue;
        }

        [DataMember]
        public string Treatment {
            get {
                return GetPropertyValue<string>(PropertyName.Treatment, PocoInstance.Treatment);
            }
            set {
                ValidateStringProperty(PropertyName.Treatment, Treatment, value, PocoInstance.Treatment, true, 255, false,
                    new Action<string>(SetPocoTreatment),
                    new Action<string>((string newValue) => { }),
                    new Action(() => { }));
            }
        }

        private void SetPocoTreatment(string newValue) {
            PocoInstance.Treatment = newValue;
        }

        [DataMember]
        public string ProbableCause {
            get {
                return GetPropertyValue<string>(PropertyName.ProbableCause, PocoInstance.ProbableCause);
            }
            set {
                ValidateStringProperty(PropertyName.ProbableCause, ProbableCause, value, PocoInstance.ProbableCause, true, 255, false,
                    new Action<string>(SetPocoProbableCause),
                    new Action<string>((string newValue) => { }),
                    new Action(() => { }));
            }
        }

        private void SetPocoProbableCause(string newValue) {
            PocoInstance.ProbableCause = newValue;
        }

        [DataMember]
        public string Comments {
            get {
                return GetPropertyValue<string>(PropertyName.Comments, PocoInstance.Comments);
            }
            set {
                ValidateStringProperty(PropertyName.Comments, Comments, value, PocoInstance.Comments, true, 255, false,
                    new Action<string>(SetPocoComments),
                    new Action<string>((string newValue) => { }),
                    new Action(() => { }));
            }
        }

        private void SetPocoComments(string newValue) {
            PocoInstance.Comments = newValue;
        }

        [DataMember]
        public int? CreateById {
            get {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById,
                    new Action<int?>(SetPocoCreateById),
                    new Action<int?>((int? newValue) => { }),
                    new Action(() => { }));
            }
        }

        private void SetPocoCreateById(int? newValue) {
            PocoInstance.CreateById = newValue;
        }

        [DataMember]
        public DateTime? CreateDate {
            get {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate,
                    new Action<DateTime?>(SetPocoCreateDate),
                    new Action<DateTime?>((DateTime? newValue) => { }),
                    new Action(() => { }));
            }
        }

        private void SetPocoCreateDate(DateTime? newValue) {
            PocoInstance.CreateDate = newValue;
        }

        [DataMember]
        public int? LastModifyById {
            get {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById,
                    new Action<int?>(SetPocoLastModifyById),
                    new Action<int?>((int? newValue) => { }),
                    new Action(() => { }));
            }
        }

        private void SetPocoLastModifyById(int? newValue) {
            PocoInstance.LastModifyById = newValue;
        }

        [DataMember]
        public DateTime? LastModifyDate {
            get {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate,
                    new Action<DateTime?>(SetPocoLastModifyDate),
                    new Action<DateTime?>((DateTime? newValue) => { }),
                    new Action(() => { }));
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue) {
            PocoInstance.LastModifyDate = newValue;
        }

        #endregion

        #region Navigation Properties

        #region Readonly association properties

        #region readonly FormationName

        [DataMember]
        public FormationName FormationName {
            get {
                if (this._formationName == null 
                    && PocoInstance.FormationName!= null) {
                    this._formationName= PocoInstance.FormationName.GetOrCreateEntity<FormationName>();
                }

                return _formationName;
            }
            set 
            {
                if ( this.FormationName != value || value == null )
                {
                    var previousValue = this._formationName; 
                    this._formationName = value; 
                    this.PocoInstance.FormationName = ( value == null ) ? null : value.PocoInstanceFormationName; 
                    FixupFormationName(previousValue); 
                    OnNavigationPropertyChanged("FormationName"); 
                }
            }
        }
           

        #endregion

        #region readonly FluidLostType

        [DataMember]
        public FluidLostType FluidLostType {
            get {
                if (this._fluidLostType == null 
                    && PocoInstance.FluidLostType!= null) {
                    this._fluidLostType= PocoInstance.FluidLostType.GetOrCreateEntity<FluidLostType>();
                }

                return _fluidLostType;
            }
            set 
            {
                if ( this.FluidLostType != value || value == null )
                {
                    var previousValue = this._fluidLostType; 
                    this._fluidLostType = value; 
                    this.PocoInstance.FluidLostType = ( value == null ) ? null : value.PocoInstanceFluidLostType; 
                    FixupFluidLostType(previousValue); 
                    OnNavigationPropertyChanged("FluidLostType"); 
                }
            }
        }
           

        #endregion


        #endregion

        #region Readwrite association properties

        #region readwrite AssmocitedBorehole

        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole {
            get {
                if (this._borehole == null 
                    && PocoInstance.Borehole!= null) {
                    this._borehole= PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set 
            {
                if ( this.Borehole != value || value == null )
                {
                    var previousValue = this._borehole; 
                    this._borehole = value; 
                    this.PocoInstance.Borehole = ( value == null ) ? null : value.PocoInstance; 
                    FixupBorehole(previousValue); 
                    OnNavigationPropertyChanged("Borehole"); 
                }
            }
        }
    

        #endregion


        #endregion


        #region Fixup Methods
              
        #region FormationName Fixup

        private void FixupFormationName(FormationName previousValue,  bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null)
            {
                previousValue.DrillLostCirculations.Remove(this);
            }

            if (FormationName != null)
            {
                FormationName.DrillLostCirculations.Add(this);
                FormationNameId = FormationName.Id;
            }
            else if (!skipKeys)
            {
                FormationNameId =  default(Int32?);
            }

 

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FormationName")
                    && ChangeTracker.OriginalValues["FormationName"] == FormationName)
                {
                    // Revert modification
                    ChangeTracker.OriginalValues.Remove("FormationName");
                }
                else
                {
                    // Flag:Original value of modified association set.
                    ChangeTracker.RecordOriginalValue("FormationName", previousValue);
                }
                if (FormationName != null && !FormationName.ChangeTracker.ChangeTrackingEnabled)
                {
                    FormationName.StartTracking();
                }
            }
        }

        #endregion

        #region FluidLostType Fixup

        private void FixupFluidLostType(FluidLostType previousValue,  bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null)
            {
                previousValue.DrillLostCirculations.Remove(this);
            }

            if (FluidLostType != null)
            {
                FluidLostType.DrillLostCirculations.Add(this);
                FluidLostTypeId = FluidLostType.Id;
            }
            else if (!skipKeys)
            {
                FluidLostTypeId =  default(Int32?);
            }

 

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FluidLostType")
                    && ChangeTracker.OriginalValues["FluidLostType"] == FluidLostType)
                {
                    // Revert modification
                    ChangeTracker.OriginalValues.Remove("FluidLostType");
                }
                else
                {
                    // Flag:Original value of modified association set.
                    ChangeTracker.RecordOriginalValue("FluidLostType", previousValue);
                }
                if (FluidLostType != null && !FluidLostType.ChangeTracker.ChangeTrackingEnabled)
                {
                    FluidLostType.StartTracking();
                }
            }
        }

        #endregion

        #region Borehole Fixup

        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null)
            {
                previousValue.DrillLostCirculations.Remove(this);
            }

            if (Borehole != null)
            {
                Borehole.DrillLostCirculations.Add(this);
                BoreholeId = Borehole.Id;
            }
 

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Borehole")
                    && ChangeTracker.OriginalValues["Borehole"] == Borehole)
                {
                    // Revert modification
                    ChangeTracker.OriginalValues.Remove("Borehole");
                }
                else
                {
                    // Flag:Original value of modified association set.
                    ChangeTracker.RecordOriginalValue("Borehole", previousValue);
                }
                if (Borehole != null && !Borehole.ChangeTracker.ChangeTrackingEnabled)
                {
                    Borehole.StartTracking();
                }
            }
        }

        #endregion


        #endregion
        
        #endregion

        #region CreateEntitiesAsDeleted

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }
            var collection = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                collection.Add(CreateEntityAsDeleted(id));
            }
            return collection;
        }

        internal static DrillLostCirculation CreateEntityAsDeleted(int id)
        {
            var entity = new DrillLostCirculation{ Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        #endregion

        #region Overriden PropertyNames and base EntitySetName

        public override string EntitySetName
        {
            get { return "DrillLostCirculationSet"; }  
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get { 
                var list = new List<ICallemexEntity>();
                if (FormationName.IsNotNull())
                {
                    list.Add(FormationName);
                }
                
                if (FluidLostType.IsNotNull())
                {
                    list.Add(FluidLostType);
                }
                
                if (Borehole.IsNotNull())
                {
                    list.Add(Borehole);
                }
                return list;
            }
        }
        #endregion

        #region Override for EntityInvalidIfParentInvalid validation

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var message = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }

        #endregion
        #region Overrides for Navigation related Methods

        protected override void ClearNavigationProperties() {
            FormationName = null;
            FluidLostType = null;
            Borehole = null;
        }

        #endregion
        
        #region Constants with Names of Properties of this entity - Can be used in LinqToKingdom queries

        public static class PropertyName {
            public const string Id = "Id";
            public const string BoreholeId = "BoreholeId";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string Summary = "Summary";
            public const string LoadFormat = "LoadFormat";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string FormationNameId = "FormationNameId";
            public const string FluidLostTypeId = "FluidLostTypeId";
            public const string FluidAmountLost = "FluidAmountLost";
            public const string Treatment = "Treatment";
            public const string ProbableCause = "ProbableCause";
            public const string Comments = "Comments";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            
            public static Collection<string> NaturalKeyPropertyNames 
            = new Collection<string>(new List<string>{ BoreholeId, StartDepth, EndDepth });
        }

        #endregion

        #region NaturalKey Methods - Overridden

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => DrillLostCirculation.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        /// <summary>
        /// Implementation of abstract method for naturalkey validation.
        /// It is called from BaseIsNaturalKeyValid generic implementation 
        /// defined in CallemexEntity base class
        /// </summary>
        /// <returns></returns>
        internal override bool IsNaturalKeyValid()
        {
            //reset naturalKeyError
            naturalKeyError = "";

            if( !this.CheckStartAndEndDepthCannotBothBeNull("DrillLostCirculation", this.StartDepth, this.EndDepth ) )
			{
                return false;
            }

            if(!ValidateNaturalKey("DrillLostCirculation.BoreholeId", BoreholeId))
            {
                return false;
            }
            
            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if(!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            var compositekeys = new StringBuilder();
            var separator = "";
            compositekeys.Append(separator);
            if (BoreholeId.IsNotNull())
            {
                compositekeys.Append(BoreholeId.ToString(CultureInfo.InvariantCulture));
            }
            separator = ":";
            compositekeys.Append(separator);
            if (StartDepth.IsNotNull())
            {
                compositekeys.Append(StartDepth.GetValueOrDefault().ToString("0.##", CultureInfo.InvariantCulture));
            }
            separator = ":";
            compositekeys.Append(separator);
            if (EndDepth.IsNotNull())
            {
                compositekeys.Append(EndDepth.GetValueOrDefault().ToString("0.##", CultureInfo.InvariantCulture));
            }
            separator = ":";
            return compositekeys.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>( new List<string> {
                    "BoreholeId",
                    "StartDepth",
                    "EndDepth"
                    });
            }
        }

        #endregion

        #region SetIdAndUpdateItsAssociationReferenceId - Overridden

        /// <summary>
        /// Sets incremental value to id
        /// </summary>
        /// <param name="id">Incremental id</param>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        
        #endregion
        #region Bulk Load

        #region EntityQueryTableName

        internal override string EntityQueryTableName
        {
            get { return "T_BHEDrillLostCirc"; }
        }

        #endregion

        #region EntityQueryOracleTableName

        internal override string EntityQueryOracleTableName
        {
            get { return "T_BHEDRILLLOSTCIRC"; }
        }

        #endregion

        #region DBAttributeColumnPairs

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        #endregion
        #region CreateDataReader

        //Method used to create data reader
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities
                    .Select(e => e as DrillLostCirculation)
                    .ToList()
                    .AsDataReader<DrillLostCirculation>();
        }

        #endregion

        #region RemoveModifiedNavigationPropertyFromModifiedList

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
           
            if (ChangeTracker.OriginalValues.ContainsKey("FormationName"))
            {
                ChangeTracker.OriginalValues.Remove("FormationName");
            }
            
            if (ChangeTracker.OriginalValues.ContainsKey("FluidLostType"))
            {
                ChangeTracker.OriginalValues.Remove("FluidLostType");
            }
            
            if (ChangeTracker.OriginalValues.ContainsKey("Borehole"))
            {
                ChangeTracker.OriginalValues.Remove("Borehole");
            }
            
        }

        #endregion

        #region UpdateEntitysFromDb

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if( entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            var ids = entities.Select(e => e.Id).ToList();
            var pocoEntities = pocoContext.DrillLostCirculationSet
                                .AsNoTracking()
                                .WhereIn(e=> e.Id, ids);
            var pocoEntitiesWithIds = pocoEntities.ToDictionary(e => e.Id);
            var exixtedPocoEntitiesIds = pocoEntities.Select(e => e.Id).ToList();

            foreach( DrillLostCirculation unversionedEntity in entities)
            {
                if(IdDoesNotExistsInDatabase(exixtedPocoEntitiesIds, unversionedEntity))
                {
                    continue;
                }

                var versionedPocoInstanceFromDb = pocoEntitiesWithIds[unversionedEntity.Id];
                unversionedEntity.StopTracking();
                unversionedEntity.BulkActions |= BulkActionFlags.BulkLoad;
                unversionedEntity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(versionedPocoInstanceFromDb);
                unversionedEntity.RemoveModifiedNavigationPropertyFromModifiedList();
                unversionedEntity.StartTracking();
            }
         }

        #endregion
        #endregion
        
        #region Validation Methods

        internal void ValidateEntity() 
        {
            OnStartDepthChanging(this.StartDepth);
            OnEndDepthChanging(this.EndDepth);
            OnFluidAmountLostChanging(this.FluidAmountLost);
        }

        #region IEntityWithAuditUserInfo Members

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
        #endregion

        #endregion
    }
}
