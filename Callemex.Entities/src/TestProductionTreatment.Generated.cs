using System; 
using System.Collections.Generic; 
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data; 
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Entities.Properties;
using Callemex.Entities.UtilityFunctions;
using System.Data.Objects.DataClasses;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Callemex.Entities;
using System.Data.Entity;
using System.Runtime.Serialization;
           
namespace Callemex.Entities
{
    /// <summary>
    /// There are no comments for Callemex.Entities.TestProductionTreatment in the schema.
    /// </summary>
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(ProppantType))]
    [KnownType(typeof(TestProduction))]
    [TableGuid("{70A00521-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00521-1D5F-11D1-8BD2-006008A4FABF}")]
    public partial class TestProductionTreatment : CallemexEntity, Callemex.Data.Objects.ICallemexEntityWithStartEndDepth, Callemex.Data.Objects.IEntityAudit, Callemex.Data.Objects.ICallemexEntityWithNullableStartEndDate, Callemex.Data.Objects.IEntityWithAuditUserInfo
    {   
        
        #region CURD-R methods

        /// <summary>Gets an instance of SelectedKingdomQueryable with the table columns of the TestProductionTreatment expression and the number of rows to be returned by the query.</summary>
        /// <returns>Returns a SelectedKingdomQueryable instance.</returns>
        /// <param name="kingdomQueryable">IKingdomQueryable</param>
        /// <param name="originalExpression">Expression</param>
        /// <param name="currentAuthorId">the id of the user currently logged in</param>
        /// <typeparam name="TEntity">The type of TEntity</typeparam>
        /// <typeparam name="TResult">The type of TResult</typeparam>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestProductionTreatment, GARRALIN.Kingdom.POCO.TestProductionTreatment, TResult>(kingdomQueryable as IKingdomQueryable<TestProductionTreatment>, originalExpression as Expression<Func<TestProductionTreatment, TResult>>, currentAuthorId);
        }

        /// <summary>Gets an instance of SelectedKingdomQueryable with the table columns of the TestProductionTreatment expression and the number of rows to be returned by the query.</summary>
        /// <returns>Returns a SelectedKingdomQueryable instance.</returns>
        /// <param name="kingdomQueryable">IKingdomQueryable</param>
        /// <param name="currentAuthorId">the id of the user currently logged in</param>
        /// <typeparam name="TEntity">The type of TEntity</typeparam>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TestProductionTreatment, TEntity>> selector = null;
            return new SelectedKingdomQueryable<TestProductionTreatment, GARRALIN.Kingdom.POCO.TestProductionTreatment, TEntity>(kingdomQueryable as IKingdomQueryable<TestProductionTreatment>, selector, currentAuthorId);
        }

        #endregion
        //Initialize private reference fields to null
        internal GARRALIN.Kingdom.POCO.TestProductionTreatment PocoInstance;
        private ProppantType _proppantType;
        private TestProduction _testProduction;
    
        #region Constructors
    
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestProductionTreatment();
            
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>Default constructor</summary>
        public TestProductionTreatment()
        {
            InitializeNewEntity();
        }
    
        /// <summary>Internal constructor for database get operations only</summary>
        /// <param name="poco">Specify the POCO as parameter.</param>
        internal TestProductionTreatment(GARRALIN.Kingdom.POCO.TestProductionTreatment poco)
        {
            PocoInstance = poco;

            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        
        /// <summary>Create a new TestProductionTreatment object with specified option</summary>
        /// <param name="option">Specify the crud option.</param>
        public TestProductionTreatment(CRUDOption option)
        {
            InitializeNewEntity();
                        
            EntityCRUDOption = option;
        }
        
        #endregion

        
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
                
        /// <summary>
        /// There are no comments for StartDepth in the schema.
        ///</summary>
        [DataMember]
        
        public double? StartDepth
        {
            get
            {
                return GetPropertyValue<double?>("StartDepth", PocoInstance.StartDepth);
            }
            set
            {
                _dbCompositeKeysString = null;
                
                ValidateNullableDoubleProperty(false, "StartDepth", 
                    this.StartDepth, value, PocoInstance.StartDepth, (newValue) =>
                {
                    SetPocoStartDepth(newValue);
                }, (newValue) =>
                { 
                    OnStartDepthChanging(newValue);
                }, () => 
                { 
                });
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
    
        /// <summary>
        /// There are no comments for EndDepth in the schema.
        ///</summary>
        [DataMember]
        
        public double? EndDepth
        {
            get
            {
                return GetPropertyValue<double?>("EndDepth", PocoInstance.EndDepth);
            }
            set
            {
                _dbCompositeKeysString = null;
                
                ValidateNullableDoubleProperty(false, "EndDepth", 
                    this.EndDepth, value, PocoInstance.EndDepth, (newValue) =>
                {
                    SetPocoEndDepth(newValue);
                }, (newValue) =>
                { 
                    OnEndDepthChanging(newValue);
                }, () => 
                { 
                });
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
    
        /// <summary>
        /// There are no comments for TestProductionId in the schema.
        ///</summary>
        [DataMember]
        
        public int TestProductionId
        {
            get
            {
                return GetPropertyValue<int>("TestProductionId", PocoInstance.TestProductionId);
            }
            set
            {
                _dbCompositeKeysString = null;
                
                ValidateIntReferenceIdProperty("TestProductionId", TestProductionId, value, PocoInstance.TestProductionId, (newValue) =>
                {
                    SetPocoTestProductionId(newValue);
                }, (newValue) =>
                {
                }, () =>
                {
                }, (newValue) =>
                {
                    ResetTestProduction(newValue);
                });
            }
        }

        private void SetPocoTestProductionId(int newValue)
        {
            PocoInstance.TestProductionId = newValue;
        }

        private void ResetTestProduction(int newValue)
        {
            if (IsDeserializing)
                return;

            if (TestProduction != null && 
                TestProduction.Id != newValue)
            {
                bool isTestProductionValueNull = ((TestProduction != null && TestProduction.Id > 0) || !newValue.IsNull());
                
                if (isTestProductionValueNull)
                    TestProduction = null;
                
            }
        }
    
        /// <summary>
        /// There are no comments for TreatmentNumber in the schema.
        ///</summary>
        [DataMember]
        
        public int? TreatmentNumber
        {
            get
            {
                return GetPropertyValue<int?>("TreatmentNumber", PocoInstance.TreatmentNumber);
            }
            set
            {
                _dbCompositeKeysString = null;
                
                ValidateIntNonReferenceIdProperty("TreatmentNumber", this.TreatmentNumber, value, PocoInstance.TreatmentNumber, (newValue) =>
                {
                    SetPocoTreatmentNumber(newValue);
                }, (newValue) =>
                { 
                    OnTreatmentNumberChanging(newValue);
                }, () => 
                { 
                });
            }
        }

        private void OnTreatmentNumberChanging(int? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Treatment number");
        }

        private void SetPocoTreatmentNumber(int? newValue)
        {
            PocoInstance.TreatmentNumber = newValue;
        }
    
        /// <summary>
        /// There are no comments for TreatmentType in the schema.
        ///</summary>
        [DataMember]
        
        public string TreatmentType
        {
            get
            {
                return GetPropertyValue<string>("TreatmentType", PocoInstance.TreatmentType);
            }
            set
            {
                _dbCompositeKeysString = null;
                
                ValidateStringProperty("TreatmentType", this.TreatmentType, value, PocoInstance.TreatmentType, true, 255, false, (newValue) =>
                {
                    SetPocoTreatmentType(newValue);
                }, (newValue) =>
                {
                }, () =>
                { 
                });
            }
        }

        private void SetPocoTreatmentType(string newValue)
        {
            PocoInstance.TreatmentType = newValue;
        }
    
        /// <summary>
        /// There are no comments for TreatmentAmount in the schema.
        ///</summary>
        [DataMember]
        
        public double? TreatmentAmount
        {
            get
            {
                return GetPropertyValue<double?>("TreatmentAmount", PocoInstance.TreatmentAmount);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "TreatmentAmount", 
                    this.TreatmentAmount, value, PocoInstance.TreatmentAmount, (newValue) =>
                {
                    SetPocoTreatmentAmount(newValue);
                }, (newValue) =>
                { 
                    OnTreatmentAmountChanging(newValue);
                }, () => 
                { 
                });
            }
        }

        private void OnTreatmentAmountChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Treatment amount");
        }

        private void SetPocoTreatmentAmount(double? newValue)
        {
            PocoInstance.TreatmentAmount = newValue;
        }
    
        /// <summary>
        /// There are no comments for TreatmentUnit in the schema.
        ///</summary>
        [DataMember]
        
        public string TreatmentUnit
        {
            get
            {
                return GetPropertyValue<string>("TreatmentUnit", PocoInstance.TreatmentUnit);
            }
            set
            {
                ValidateStringProperty("TreatmentUnit", TreatmentUnit, value, PocoInstance.TreatmentUnit, true, 255, false, (newValue) =>
                {
                    SetPocoTreatmentUnit(newValue);
                }, (newValue) =>
                {
                }, () => 
                { 
                });
            }
        }

        private void SetPocoTreatmentUnit(string newValue)
        {
            PocoInstance.TreatmentUnit = newValue;
        }
    
        /// <summary>
        /// There are no comments for InjectionRate in the schema.
        ///</summary>
        [DataMember]
        
        public double? InjectionRate
        {
            get
            {
                return GetPropertyValue<double?>("InjectionRate", PocoInstance.InjectionRate);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "InjectionRate", 
                    this.InjectionRate, value, PocoInstance.InjectionRate, (newValue) =>
                {
                    SetPocoInjectionRate(newValue);
                }, (newValue) =>
                { 
                    OnInjectionRateChanging(newValue);
                }, () => 
                { 
                });
            }
        }

        private void OnInjectionRateChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Injection rate");
        }

        private void SetPocoInjectionRate(double? newValue)
        {
            PocoInstance.InjectionRate = newValue;
        }
    
        /// <summary>
        /// There are no comments for StageNumber in the schema.
        ///</summary>
        [DataMember]
        
        public double? StageNumber
        {
            get
            {
                return GetPropertyValue<double?>("StageNumber", PocoInstance.StageNumber);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "StageNumber", 
                    this.StageNumber, value, PocoInstance.StageNumber, (newValue) =>
                {
                    SetPocoStageNumber(newValue);
                }, (newValue) =>
                { 
                    OnStageNumberChanging(newValue);
                }, () => 
                { 
                });
            }
        }

        private void OnStageNumberChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Stage number");
        }

        private void SetPocoStageNumber(double? newValue)
        {
            PocoInstance.StageNumber = newValue;
        }
    
        /// <summary>
        /// There are no comments for FormationBreakdownPressure in the schema.
        ///</summary>
        [DataMember]
        
        public double? FormationBreakdownPressure
        {
            get
            {
                return GetPropertyValue<double?>("FormationBreakdownPressure", PocoInstance.FormationBreakdownPressure);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "FormationBreakdownPressure", 
                    this.FormationBreakdownPressure, value, PocoInstance.FormationBreakdownPressure, (newValue) =>
                {
                    SetPocoFormationBreakdownPressure(newValue);
                }, (newValue) =>
                { 
                    OnFormationBreakdownPressureChanging(newValue);
                }, () => 
                { 
                });
            }
        }

        private void OnFormationBreakdownPressureChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Formation breakdown pressure");
        }

        private void SetPocoFormationBreakdownPressure(double? newValue)
        {
            PocoInstance.FormationBreakdownPressure = newValue;
        }
    
        /// <summary>
        /// There are no comments for ProppantAmount in the schema.
        ///</summary>
        [DataMember]
        
        public double? ProppantAmount
        {
            get
            {
                return GetPropertyValue<double?>("ProppantAmount", PocoInstance.ProppantAmount);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "ProppantAmount", 
                    this.ProppantAmount, value, PocoInstance.ProppantAmount, (newValue) =>
                {
                    SetPocoProppantAmount(newValue);
                }, (newValue) =>
                { 
                    OnProppantAmountChanging(newValue);
                }, () => 
                { 
                });
            }
        }

        private void OnProppantAmountChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Proppant amount");
        }

        private void SetPocoProppantAmount(double? newValue)
        {
            PocoInstance.ProppantAmount = newValue;
        }
    
        /// <summary>
        /// There are no comments for ProppantUnit in the schema.
        ///</summary>
        [DataMember]
        
        public string ProppantUnit
        {
            get
            {
                return GetPropertyValue<string>("ProppantUnit", PocoInstance.ProppantUnit);
            }
            set
            {
                ValidateStringProperty("ProppantUnit", ProppantUnit, value, PocoInstance.ProppantUnit, true, 255, false, (newValue) =>
                {
                    SetPocoProppantUnit(newValue);
                }, (newValue) =>
                {
                }, () => 
                { 
                });
            }
        }

        private void SetPocoProppantUnit(string newValue)
        {
            PocoInstance.ProppantUnit = newValue;
        }
    
        /// <summary>
        /// There are no comments for ProppantTypeId in the schema.
        ///</summary>
        [DataMember]
        
        public int? ProppantTypeId
        {
            get
            {
                return GetNullableIdValue("ProppantTypeId", PocoInstance.ProppantTypeId);
            }
            set 
            {
                ValidateNullableIntReferenceIdProperty("ProppantTypeId", this.ProppantTypeId, value, PocoInstance.ProppantTypeId, (newValue) =>
                {
                    SetPocoProppantTypeId(newValue);
                }, (newValue) =>
                {
                }, () =>
                {
                }, (newValue) =>
                {
                    ResetProppantType(newValue);
                });
            }
        }

        private void SetPocoProppantTypeId(int? newValue)
        {
            PocoInstance.ProppantTypeId = newValue;
        }

        private void ResetProppantType(int? newValue)
        {
            if (IsDeserializing)
                return;

            if (ProppantType != null && 
                ProppantType.Id != newValue)
            {
                bool isProppantTypeValueNull = ((ProppantType != null && ProppantType.Id > 0) || !newValue.IsNull());
                
                if (isProppantTypeValueNull)
                    ProppantType = null;
                
            }
        }
    
        /// <summary>
        /// There are no comments for ProppantAgent in the schema.
        ///</summary>
        [DataMember]
        
        public string ProppantAgent
        {
            get
            {
                return GetPropertyValue<string>("ProppantAgent", PocoInstance.ProppantAgent);
            }
            set
            {
                ValidateStringProperty("ProppantAgent", ProppantAgent, value, PocoInstance.ProppantAgent, true, 255, false, (newValue) =>
                {
                    SetPocoProppantAgent(newValue);
                }, (newValue) =>
                {
                }, () => 
                { 
                });
            }
        }

        private void SetPocoProppantAgent(string newValue)
        {
            PocoInstance.ProppantAgent = newValue;
        }
    
        /// <summary>
        /// There are no comments for Comment in the schema.
        ///</summary>
        [DataMember]
        
        public string Comment
        {
            get
            {
                return GetPropertyValue<string>("Comment", PocoInstance.Comment);
            }
            set
            {
                ValidateStringProperty("Comment", Comment, value, PocoInstance.Comment, true, 255, false, (newValue) =>
                {
                    SetPocoComment(newValue);
                }, (newValue) =>
                {
                }, () => 
                { 
                });
            }
        }

        private void SetPocoComment(string newValue)
        {
            PocoInstance.Comment = newValue;
        }
    
        /// <summary>
        /// There are no comments for StartDate in the schema.
        ///</summary>
        [DataMember]
        
        public DateTime? StartDate
        {
            get
            {
                return GetPropertyValue<DateTime?>("StartDate", PocoInstance.StartDate);
            }
            set
            {
                ValidateDateTimeProperty("StartDate", StartDate, value, PocoInstance.StartDate, (newValue) =>
                {
                    SetPocoStartDate(newValue);
                }, (newValue) =>
                {
                }, () => 
                { 
                });
            }
        }

        private void SetPocoStartDate(DateTime? newValue)
        {
            PocoInstance.StartDate = newValue;
        }
    
        /// <summary>
        /// There are no comments for EndDate in the schema.
        ///</summary>
        [DataMember]
        
        public DateTime? EndDate
        {
            get
            {
                return GetPropertyValue<DateTime?>("EndDate", PocoInstance.EndDate);
            }
            set
            {
                ValidateDateTimeProperty("EndDate", EndDate, value, PocoInstance.EndDate, (newValue) =>
                {
                    SetPocoEndDate(newValue);
                }, (newValue) =>
                {
                }, () => 
                { 
                });
            }
        }

        private void SetPocoEndDate(DateTime? newValue)
        {
            PocoInstance.EndDate = newValue;
        }
    
        /// <summary>
        /// There are no comments for Summary in the schema.
        ///</summary>
        [DataMember]
        
        public string Summary
        {
            get
            {
                return GetPropertyValue<string>("Summary", PocoInstance.Summary);
            }
            set
            {
                ValidateStringProperty("Summary", Summary, value, PocoInstance.Summary, true, 255, false, (newValue) =>
                {
                    SetPocoSummary(newValue);
                }, (newValue) =>
                {
                }, () => 
                { 
                });
            }
        }

        private void SetPocoSummary(string newValue)
        {
            PocoInstance.Summary = newValue;
        }
    
        /// <summary>
        /// There are no comments for CreateById in the schema.
        ///</summary>
        [DataMember]
        
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, (newValue) =>
                {
                    SetPocoCreateById(newValue);
                }, (newValue) =>
                {
                }, () => 
                { 
                });
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
    
        /// <summary>
        /// There are no comments for CreateDate in the schema.
        ///</summary>
        [DataMember]
        
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue<DateTime?>("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, (newValue) =>
                {
                    SetPocoCreateDate(newValue);
                }, (newValue) =>
                {
                }, () => 
                { 
                });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
    
        /// <summary>
        /// There are no comments for LastModifyById in the schema.
        ///</summary>
        [DataMember]
        
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, (newValue) =>
                {
                    SetPocoLastModifyById(newValue);
                }, (newValue) =>
                {
                }, () => 
                { 
                });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
    
        /// <summary>
        /// There are no comments for LastModifyDate in the schema.
        ///</summary>
        [DataMember]
        
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue<DateTime?>("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, (newValue) =>
                {
                    SetPocoLastModifyDate(newValue);
                }, (newValue) =>
                {
                }, () => 
                { 
                });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
    
        /// <summary>
        /// There are no comments for ProppantType in the schema.
        /// </summary>
        [DataMember]
        
        public ProppantType ProppantType
        {
            get
            {
                if (_proppantType == null && PocoInstance.ProppantType != null)
                    _proppantType = PocoInstance.ProppantType.GetOrCreateEntity<ProppantType>();
                return _proppantType;
            }
            set
            {
                if ((!ReferenceEquals(ProppantType, value)) ||
                    value == null)
                {
                    var previousValue = _proppantType;
                    _proppantType = value;
                    PocoInstance.ProppantType = value == null ? null : value.PocoInstanceProppantType;
                    FixupProppantType(previousValue);
                    
                    OnNavigationPropertyChanged("ProppantType");
                    
                }
            }
        }

        /// <summary>
        /// There are no comments for TestProduction in the schema.
        /// </summary>
        [DataMember]
        
        public TestProduction TestProduction
        {
            get
            {
                if (_testProduction == null && PocoInstance.TestProduction != null)
                    _testProduction = PocoInstance.TestProduction.GetOrCreateEntity<TestProduction>();
                return _testProduction;
            }
            set
            {
                if ((!ReferenceEquals(TestProduction, value)) ||
                    value == null)
                {
                    var previousValue = _testProduction;
                    _testProduction = value;
                    PocoInstance.TestProduction = value == null ? null : value.PocoInstance;
                    FixupTestProduction(previousValue);
                    
                    OnNavigationPropertyChanged("TestProduction");
                    
                }
            }
        }

        public override string EntitySetName
        {
            get { return "TestProductionTreatmentSet"; }
        }
        
        /// <summary>
        /// Get all the associated entities.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> sutEntities = new List<ICallemexEntity>();
                if (this.ProppantType.IsNotNull())
                    sutEntities.Add(this.ProppantType);
                if (this.TestProduction.IsNotNull())
                    sutEntities.Add(this.TestProduction);
                return sutEntities;
            }
        }

        /// <summary>
        /// Mark the current entity as invalid if the argument patentEntity is valid.
        /// Also mark all its child as invalid as well if they are valid.
        /// </summary>
        /// <param name="patentEntity"></param>
        /// <param name="errorHandler"></param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            //Only update state if it is valid
            //Default is valid state
            if (IsEntityValid)
            {
                string errorMsg = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidParent,
                    patentEntity.GetType().Name, GetType().Name);
                errorHandler.Invoke(this, new ConstraintException(errorMsg));
            }
            
        }

        protected override void ClearNavigationProperties()
        {
            this.ProppantType = null;
            this.TestProduction = null;
        }
        
        private void FixupProppantType(ProppantType previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.TestProductionTreatments.Remove(this);
            }
            
            if (ProppantType != null)
            {
                ProppantType.TestProductionTreatments.Add(this);
                ProppantTypeId = ProppantType.Id;
            }
            else if (!skipKeys)
            {
                ProppantTypeId = null;
            } 
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ProppantType")
                    && (ChangeTracker.OriginalValues["ProppantType"] == ProppantType))
                {
                    ChangeTracker.OriginalValues.Remove("ProppantType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ProppantType", previousValue);
                }
                if (ProppantType != null && !ProppantType.ChangeTracker.ChangeTrackingEnabled)
                {
                    ProppantType.StartTracking();
                }
            }
        }

        private void FixupTestProduction(TestProduction previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.TestProductionTreatments.Remove(this);
            }
            
            if (TestProduction != null)
            {
                TestProduction.TestProductionTreatments.Add(this);
                TestProductionId = TestProduction.Id;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestProduction")
                    && (ChangeTracker.OriginalValues["TestProduction"] == TestProduction))
                {
                    ChangeTracker.OriginalValues.Remove("TestProduction");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestProduction", previousValue);
                }
                if (TestProduction != null && !TestProduction.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestProduction.StartTracking();
                }
            }
        }
        
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => 
                    TestProductionTreatment.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()        
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("TestProductionTreatment.TestProductionId", this.TestProductionId))
                return false;
            return true;
        }

        /// <summary>
        /// If the property is a natural key, return whether it is required.
        /// Else throw an exception.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            StringBuilder sb = new StringBuilder();
            string split = "";
            sb.Append(split);
            if (StartDepth.IsNotNull())
                sb.Append(StartDepth.Value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
            split = ":";
            sb.Append(split);
            if (EndDepth.IsNotNull())
                sb.Append(EndDepth.Value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
            split = ":";
            sb.Append(split);
            if (TestProductionId.IsNotNull())
                sb.Append(TestProductionId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            split = ":";
            sb.Append(split);
            if (TreatmentNumber.IsNotNull())
                sb.Append(TreatmentNumber.ToString());
            split = ":";
            sb.Append(split);
            if (TreatmentType.IsNotNull())
                sb.Append(TreatmentType.ToString());
            split = ":";
            return sb.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>() { "StartDepth", "EndDepth", "TestProductionId", "TreatmentNumber", "TreatmentType" });
            }
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory =
            new Dictionary<string, bool>
            {
                {"StartDepth", false},  
                {"EndDepth", false},  
                {"TestProductionId", true},  
                {"TreatmentNumber", false},  
                {"TreatmentType", false}  
            };

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        internal override string EntityQueryTableName
        {
            get
            {
                return @"
              SELECT TIpTr.*
              FROM T_BHETestIpTreatment AS TIpTr
              INNER JOIN T_BHETestIp AS TIp ON TIpTr.BHETestIpID = TIp.ID
              INNER JOIN T_BHETestheader AS THd ON TIp.BHETestHeaderID = THd.ID
              INNER JOIN T_Name AS na ON THd.BhTestTypeID = na.ID AND na.Name = 'Production'
            ";
            }
        }
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return @"
              SELECT TIPTR.*
              FROM T_BHETESTIPTREATMENT TIPTR
              INNER JOIN T_BHETESTIP TIP ON TIPTR.BHETESTIPID = TIP.ID
              INNER JOIN T_BHETESTHEADER THD ON TIP.BHETESTHEADERID = THD.ID
              INNER JOIN T_NAME NA ON THD.BHTESTTYPEID = NA.ID AND NA.NAME = 'Production'
            ";
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs =
            new Dictionary<string, string>
            {
                {"EndDate", "EventDateEnd"},  
                {"StartDate", "EventDateBegin"},  
                {"Comment", "TextBody"},  
                {"ProppantTypeId", "ProppantTypeID"},  
                {"FormationBreakdownPressure", "FormBreakdownPress"},  
                {"TestProductionId", "BHETestIpID"},  
                {"Id", "ID"},  
                {"Summary", "Summary"},  
                {"ProppantAgent", "ProppantAgent"},  
                {"ProppantUnit", "ProppantUnit"},  
                {"ProppantAmount", "ProppantAmount"},  
                {"StageNumber", "StageNumber"},  
                {"InjectionRate", "InjectionRate"},  
                {"TreatmentUnit", "TreatmentUnit"},  
                {"TreatmentAmount", "TreatmentAmount"},  
                {"TreatmentType", "TreatmentType"},  
                {"TreatmentNumber", "TreatmentNo"},  
                {"EndDepth", "EndDepth"},  
                {"StartDepth", "StartDepth"},  
                {"CreateById", "CreateByID"},  
                {"CreateDate", "CreateDate"},  
                {"LastModifyById", "LastModifyByID"},  
                {"LastModifyDate", "LastModifyDate"}  
            };

        internal override System.Collections.Generic.Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }
        internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities
                select e as TestProductionTreatment)
                .ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("ProppantType"))
            {
                ChangeTracker.OriginalValues.Remove("ProppantType");
            }
            if (ChangeTracker.OriginalValues.ContainsKey("TestProduction"))
            {
                ChangeTracker.OriginalValues.Remove("TestProduction");
            }
        }

        public override bool IsView
        {
            get { return true; }
        }

        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            var ids = entities.Select(e => e.Id).ToList();
            var query = pocoContext.TestProductionTreatmentSet.AsNoTracking()
                .WhereIn(e => e.Id, ids);
            var allEntities = query.ToDictionary(e => e.Id);
            var allIds = query.Select(e => e.Id).ToList();

            foreach (TestProductionTreatment entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(allIds, entity))
                {
                    var instanceFromDb = allEntities[entity.Id];
                    ((IObjectWithChangeTracker)entity).StopTracking();
                    entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(instanceFromDb);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();

                    ((IObjectWithChangeTracker)entity).StartTracking();
                }
            }

        }
        internal void ValidateEntity()
        {
            OnStartDepthChanging(StartDepth);
            OnEndDepthChanging(EndDepth);
            OnTreatmentNumberChanging(TreatmentNumber);
            OnTreatmentAmountChanging(TreatmentAmount);
            OnInjectionRateChanging(InjectionRate);
            OnStageNumberChanging(StageNumber);
            OnFormationBreakdownPressureChanging(FormationBreakdownPressure);
            OnProppantAmountChanging(ProppantAmount);
        }
        
        void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
    }
    
}
