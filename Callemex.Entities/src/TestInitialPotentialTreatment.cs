#pragma warning disable 1591

namespace Callemex.Entities
{
    using Callemex.Entities.UtilityFunctions;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data.Entity.Infrastructure;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// The DatabaseTableOrViewName for the object is T_BHETestIpTreatment.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(ProppantType))]
    [KnownType(typeof(TestInitialPotential))]
    [TableGuidAttribute("{70A00521-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00521-1D5F-11D1-8BD2-006008A4FABF}")]
    public class TestInitialPotentialTreatment : CallemexEntity, ICallemexEntityWithStartEndDepth, ICallemexEntityWithNullableStartEndDate, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.TestInitialPotentialTreatment PocoInstance;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestInitialPotentialTreatment, GARRALIN.Kingdom.POCO.TestInitialPotentialTreatment, TResult>(
                kingdomQueryable as IKingdomQueryable<Callemex.Entities.TestInitialPotentialTreatment>, originalExpression as Expression<Func<Callemex.Entities.TestInitialPotentialTreatment, TResult>>,
                currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TestInitialPotentialTreatment, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<TestInitialPotentialTreatment, GARRALIN.Kingdom.POCO.TestInitialPotentialTreatment, TEntity>(
                kingdomQueryable as IKingdomQueryable<Callemex.Entities.TestInitialPotentialTreatment>,
                originalExpression, currentAuthorId);
        }
        
        #region Constructors
    
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestInitialPotentialTreatment();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        /// <summary>
        /// The default constructor
        /// </summary>
        public TestInitialPotentialTreatment()
        {
            InitializeNewEntity();
        }

        internal TestInitialPotentialTreatment(GARRALIN.Kingdom.POCO.TestInitialPotentialTreatment poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        
        public TestInitialPotentialTreatment(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }
    
        #endregion

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }

        #region Primitive Properties
    
        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth);}
            set
            {
                _dbCompositeKeysString = null;
                ValidateNullableDoubleProperty(
                    false,
                    PropertyName.StartDepth,
                    this.StartDepth,
                    value,
                    PocoInstance.StartDepth,
                    SetPocoStartDepth,
                    newValue =>
                    {
                        OnStartDepthChanging(newValue);
                    },
                    () =>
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
            PocoInstance.StartDepth = (double?)newValue;
        }
    
        [DataMember]
        public double? EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth);}
            set
            {
                _dbCompositeKeysString = null;
                ValidateNullableDoubleProperty(
                    false,
                    PropertyName.EndDepth,
                    this.EndDepth,
                    value,
                    PocoInstance.EndDepth,
                    SetPocoEndDepth,
                    newValue =>
                    {
                        OnEndDepthChanging(newValue);
                    },
                    () =>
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
            PocoInstance.EndDepth = (double?)newValue;
        }
    
        [DataMember]
        public int TestInitialPotentialId
        {
            get { return GetPropertyValue("TestInitialPotentialId", PocoInstance.TestInitialPotentialId);}
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(
                    PropertyName.TestInitialPotentialId,
                    TestInitialPotentialId,
                    value,
                    PocoInstance.TestInitialPotentialId,
                    SetPocoTestInitialPotentialId,
                    (newValue) => {},
                    () =>
                    {

                    },
                    (newValue) =>
                    {
                        ResetTestInitialPotential(newValue);
                    });
            }
        }

        private void SetPocoTestInitialPotentialId(int newValue)
        {
            PocoInstance.TestInitialPotentialId = newValue;
        }

        private void ResetTestInitialPotential(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TestInitialPotential != null && TestInitialPotential.Id != newValue)
            {
                if (TestInitialPotential.Id > 0 || !newValue.IsNull())
                {
                    TestInitialPotential = null;
                }
            }
        }
    
        [DataMember]
        public int? TreatmentNumber
        {
            get { return GetPropertyValue("TreatmentNumber", PocoInstance.TreatmentNumber);}
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty(
                    PropertyName.TreatmentNumber,
                    TreatmentNumber,
                    value,
                    PocoInstance.TreatmentNumber,
                    SetPocoTreatmentNumber,
                    newValue =>
                    {
                        OnTreatmentNumberChanging(newValue);
                    },
                    () =>
                    {
                        
                    });
            }
        }
        private void OnTreatmentNumberChanging(int? value)
        {
            Callemex.Entities.UtilityFunctions.CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Treatment number");
        }

        private void SetPocoTreatmentNumber(int? newValue)
        {
            PocoInstance.TreatmentNumber = (int?)newValue;
        }
    
        [DataMember]
        public string TreatmentType
        {
            get { return GetPropertyValue("TreatmentType", PocoInstance.TreatmentType);}
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty(
                    PropertyName.TreatmentType,
                    this.TreatmentType,
                    value,
                    PocoInstance.TreatmentType,
                    true,
                    255,
                    false,
                    SetPocoTreatmentType,
                    (newValue) => {},
                    () =>
                    {
                        
                    });
            }
        }

        private void SetPocoTreatmentType(string newValue)
        {
            PocoInstance.TreatmentType = newValue;
        }
    
        [DataMember]
        public double? TreatmentAmount
        {
            get { return GetPropertyValue("TreatmentAmount", PocoInstance.TreatmentAmount);}
            set
            {
                ValidateNullableDoubleProperty(
                    false,
                    PropertyName.TreatmentAmount,
                    this.TreatmentAmount,
                    value,
                    PocoInstance.TreatmentAmount,
                    SetPocoTreatmentAmount,
                    newValue =>
                    {
                        OnTreatmentAmountChanging(newValue);
                    },
                    () =>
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
            PocoInstance.TreatmentAmount = (double?)newValue;
        }
    
        [DataMember]
        public string TreatmentUnit
        {
            get { return GetPropertyValue("TreatmentUnit", PocoInstance.TreatmentUnit);}
            set
            {
                ValidateStringProperty(
                    PropertyName.TreatmentUnit,
                    this.TreatmentUnit,
                    value,
                    PocoInstance.TreatmentUnit,
                    true,
                    255,
                    false,
                    SetPocoTreatmentUnit,
                    (newValue) => {},
                    () =>
                    {
                        
                    });
            }
        }

        private void SetPocoTreatmentUnit(string newValue)
        {
            PocoInstance.TreatmentUnit = newValue;
        }
    
        [DataMember]
        public double? InjectionRate
        {
            get { return GetPropertyValue("InjectionRate", PocoInstance.InjectionRate);}
            set
            {
                ValidateNullableDoubleProperty(
                    false,
                    PropertyName.InjectionRate,
                    this.InjectionRate,
                    value,
                    PocoInstance.InjectionRate,
                    SetPocoInjectionRate,
                    newValue =>
                    {
                        OnInjectionRateChanging(newValue);
                    },
                    () =>
                    {
                        
                    });
            }
        }
        private void OnInjectionRateChanging(double? value)
        {
            Callemex.Entities.UtilityFunctions.CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Injection rate");
        }

        private void SetPocoInjectionRate(double? newValue)
        {
            PocoInstance.InjectionRate = (double?)newValue;
        }
    
        [DataMember]
        public double? StageNumber
        {
            get { return GetPropertyValue("StageNumber", PocoInstance.StageNumber);}
            set
            {
                ValidateNullableDoubleProperty(
                    false,
                    PropertyName.StageNumber,
                    this.StageNumber,
                    value,
                    PocoInstance.StageNumber,
                    SetPocoStageNumber,
                    newValue =>
                    {
                        OnStageNumberChanging(newValue);
                    },
                    () =>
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
            PocoInstance.StageNumber = (double?)newValue;
        }
    
        [DataMember]
        public double? FormationBreakdownPressure
        {
            get { return GetPropertyValue("FormationBreakdownPressure", PocoInstance.FormationBreakdownPressure);}
            set
            {
                ValidateNullableDoubleProperty(
                    false,
                    PropertyName.FormationBreakdownPressure,
                    this.FormationBreakdownPressure,
                    value,
                    PocoInstance.FormationBreakdownPressure,
                    SetPocoFormationBreakdownPressure,
                    newValue =>
                    {
                        OnFormationBreakdownPressureChanging(newValue);
                    },
                    () =>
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
            PocoInstance.FormationBreakdownPressure = (double?)newValue;
        }
    
        [DataMember]
        public double? ProppantAmount
        {
            get { return GetPropertyValue("ProppantAmount", PocoInstance.ProppantAmount);}
            set
            {
                ValidateNullableDoubleProperty(
                    false,
                    PropertyName.ProppantAmount,
                    this.ProppantAmount,
                    value,
                    PocoInstance.ProppantAmount,
                    SetPocoProppantAmount,
                    newValue =>
                    {
                        OnProppantAmountChanging(newValue);
                    },
                    () =>
                    {
                        
                    });
            }
        }
        private void OnProppantAmountChanging(double? value)
        {
            Callemex.Entities.UtilityFunctions.CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Proppant amount");
        }

        private void SetPocoProppantAmount(double? newValue)
        {
            PocoInstance.ProppantAmount = (double?)newValue;
        }
    
        [DataMember]
        public string ProppantUnit
        {
            get { return GetPropertyValue("ProppantUnit", PocoInstance.ProppantUnit);}
            set
            {
                ValidateStringProperty(
                    PropertyName.ProppantUnit,
                    this.ProppantUnit,
                    value,
                    PocoInstance.ProppantUnit,
                    true,
                    255,
                    false,
                    SetPocoProppantUnit,
                    (newValue) => {},
                    () =>
                    {
                        
                    });
            }
        }

        private void SetPocoProppantUnit(string newValue)
        {
            PocoInstance.ProppantUnit = newValue;
        }
    
        [DataMember]
        public int? ProppantTypeId
        {
            get { return GetNullableIdValue("ProppantTypeId", PocoInstance.ProppantTypeId);}
            set
            {
                ValidateNullableIntReferenceIdProperty(
                    PropertyName.ProppantTypeId,
                    ProppantTypeId,
                    value,
                    PocoInstance.ProppantTypeId,
                    SetPocoProppantTypeId,
                    (newValue) => {},
                    () =>
                    {

                    },
                    (newValue) =>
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
            {
                return;
            }

            if (ProppantType != null && ProppantType.Id != newValue)
            {
                if (ProppantType.Id > 0 || !newValue.IsNull())
                {
                    ProppantType = null;
                }
            }
        }
    
        [DataMember]
        public string ProppantAgent
        {
            get { return GetPropertyValue("ProppantAgent", PocoInstance.ProppantAgent);}
            set
            {
                ValidateStringProperty(
                    PropertyName.ProppantAgent,
                    this.ProppantAgent,
                    value,
                    PocoInstance.ProppantAgent,
                    true,
                    255,
                    false,
                    SetPocoProppantAgent,
                    (newValue) => {},
                    () =>
                    {
                        
                    });
            }
        }

        private void SetPocoProppantAgent(string newValue)
        {
            PocoInstance.ProppantAgent = newValue;
        }
    
        [DataMember]
        public string Comment
        {
            get { return GetPropertyValue("Comment", PocoInstance.Comment);}
            set
            {
                ValidateStringProperty(
                    PropertyName.Comment,
                    this.Comment,
                    value,
                    PocoInstance.Comment,
                    true,
                    255,
                    false,
                    SetPocoComment,
                    (newValue) => {},
                    () =>
                    {
                        
                    });
            }
        }

        private void SetPocoComment(string newValue)
        {
            PocoInstance.Comment = newValue;
        }
    
        [DataMember]
        public DateTime? StartDate
        {
            get { return GetPropertyValue("StartDate", PocoInstance.StartDate);}
            set
            {
                ValidateDateTimeProperty(
                    PropertyName.StartDate,
                    this.StartDate,
                    value,
                    PocoInstance.StartDate,
                    SetPocoStartDate,
                    (newValue) => {},
                    () =>
                    {
                        
                    });
            }
        }

        private void SetPocoStartDate(DateTime? newValue)
        {
            PocoInstance.StartDate = newValue;
        }
    
        [DataMember]
        public DateTime? EndDate
        {
            get { return GetPropertyValue("EndDate", PocoInstance.EndDate);}
            set
            {
                ValidateDateTimeProperty(
                    PropertyName.EndDate,
                    this.EndDate,
                    value,
                    PocoInstance.EndDate,
                    SetPocoEndDate,
                    (newValue) => {},
                    () =>
                    {
                        
                    });
            }
        }

        private void SetPocoEndDate(DateTime? newValue)
        {
            PocoInstance.EndDate = newValue;
        }
        
        [DataMember]
        public string Summary
        {
            get { return GetPropertyValue("Summary", PocoInstance.Summary);}
            set
            {
                ValidateStringProperty(
                    PropertyName.Summary,
                    this.Summary,
                    value,
                    PocoInstance.Summary,
                    true,
                    255,
                    false,
                    SetPocoSummary,
                    (newValue) => {},
                    () =>
                    {
                        
                    });
            }
        }

        private void SetPocoSummary(string newValue)
        {
            PocoInstance.Summary = newValue;
        }
    
        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById);}
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                    PropertyName.CreateById,
                    CreateById,
                    value,
                    PocoInstance.CreateById,
                    SetPocoCreateById,
                    (newValue) => {},
                    () =>
                    {
                        
                    });
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
    
        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set
            {
                ValidateDateTimeProperty(
                    PropertyName.CreateDate,
                    this.CreateDate,
                    value,
                    PocoInstance.CreateDate,
                    SetPocoCreateDate,
                    (newValue) => {},
                    () =>
                    {
                        
                    });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
    
        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);}
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                    PropertyName.LastModifyById,
                    LastModifyById,
                    value,
                    PocoInstance.LastModifyById,
                    SetPocoLastModifyById,
                    (newValue) => {},
                    () =>
                    {
                        
                    });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
    
        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set
            {
                ValidateDateTimeProperty(
                    PropertyName.LastModifyDate,
                    this.LastModifyDate,
                    value,
                    PocoInstance.LastModifyDate,
                    SetPocoLastModifyDate,
                    (newValue) => {},
                    () =>
                    {
                        
                    });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
    
        #endregion

        #region Navigation Properties
    
        [DataMember]
        public ProppantType ProppantType
        {
            get
            {
                if (_proppantType == null && PocoInstance.ProppantType != null)
                {
                    _proppantType = PocoInstance.ProppantType.GetOrCreateEntity<ProppantType>();
                }
                return _proppantType;
            }
            set
            {
                if (!ReferenceEquals(ProppantType, value) || value == null)
                {
                    var previousValue = _proppantType;
                    _proppantType = value;
                    PocoInstance.ProppantType = value == null ? (GARRALIN.Kingdom.POCO.ProppantType)null : value.PocoInstanceProppantType;
                    FixupProppantType(previousValue);
                    OnNavigationPropertyChanged("ProppantType");
                }
            }
        }
        private ProppantType _proppantType;
    
        [DataMember]
        public TestInitialPotential TestInitialPotential
        {
            get
            {
                if (_testInitialPotential == null && PocoInstance.TestInitialPotential != null)
                {
                    _testInitialPotential = PocoInstance.TestInitialPotential.GetOrCreateEntity<TestInitialPotential>();
                }
                return _testInitialPotential;
            }
            set
            {
                if (!ReferenceEquals(TestInitialPotential, value) || value == null)
                {
                    var previousValue = _testInitialPotential;
                    _testInitialPotential = value;
                    PocoInstance.TestInitialPotential = value == null ? (GARRALIN.Kingdom.POCO.TestInitialPotential)null : value.PocoInstance;
                    FixupTestInitialPotential(previousValue);
                    OnNavigationPropertyChanged("TestInitialPotential");
                }
            }
        }
        private TestInitialPotential _testInitialPotential;

        #endregion

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null) return new Collection<CallemexEntity>();
            var entities = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }
            return entities;
        }

        internal static TestInitialPotentialTreatment CreateEntityAsDeleted(int id)
        {
            var entity = new TestInitialPotentialTreatment{Id = id};
            entity.MarkAsDeleted();
            return (entity);
        }

        // callemex entity set name
        public override string EntitySetName
        {
            get
            {
                return "TestInitialPotentialTreatmentSet";
            }
        }

        // simpler way to get to all the navigation entities
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var entities = new List<ICallemexEntity>();
                if (ProppantType.IsNotNull()) entities.Add(ProppantType);
                if (TestInitialPotential.IsNotNull()) entities.Add(TestInitialPotential);
                return entities;
            }
        }


        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            // Mark self invalid
            if (IsEntityValid)
            {
                var message = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name,
                this.GetType().Name);

                errorHandler(this, new System.Data.ConstraintException(message));
            }
        }

        protected override void ClearNavigationProperties()
        {
             ProppantType = null;
             TestInitialPotential = null;
        }
    
        #region Association Fixup
    
        private void FixupProppantType(ProppantType previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null)
            {
                previousValue.TestInitialPotentialTreatments.Remove(this);
            }
    
            if (ProppantType != null)
            {
                ProppantType.TestInitialPotentialTreatments.Add(this);
                ProppantTypeId = ProppantType.Id;
            }
            else if(!skipKeys)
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
    
        private void FixupTestInitialPotential(TestInitialPotential previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null)
            {
                previousValue.TestInitialPotentialTreatments.Remove(this);
            }
    
            if (TestInitialPotential != null)
            {
                TestInitialPotential.TestInitialPotentialTreatments.Add(this);
                TestInitialPotentialId = TestInitialPotential.Id;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestInitialPotential")
                    && (ChangeTracker.OriginalValues["TestInitialPotential"] == TestInitialPotential))
                {
                    ChangeTracker.OriginalValues.Remove("TestInitialPotential");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestInitialPotential", previousValue);
                }
                if (TestInitialPotential != null && !TestInitialPotential.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestInitialPotential.StartTracking();
                }
            }
        }

        #endregion

         // checks to see if there are any values in the collection marked as modified for natural key check
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }


            internal override bool IsNaturalKeyValid()
            {
                naturalKeyError = "";
                if (ValidateNaturalKey("TestInitialPotentialTreatment.TestInitialPotentialId", TestInitialPotentialId) == false) return false;
                return true;
            }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
            {"StartDepth", false},
            {"EndDepth", false},
            {"TestInitialPotentialId", true},
            {"TreatmentNumber", false},
            {"TreatmentType", false}
        };

        // Checks if this property is a natural key (and required)
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }


        public static class PropertyName
        {
            public const string Id = "Id";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string TestInitialPotentialId = "TestInitialPotentialId";
            public const string TreatmentNumber = "TreatmentNumber";
            public const string TreatmentType = "TreatmentType";
            public const string TreatmentAmount = "TreatmentAmount";
            public const string TreatmentUnit = "TreatmentUnit";
            public const string InjectionRate = "InjectionRate";
            public const string StageNumber = "StageNumber";
            public const string FormationBreakdownPressure = "FormationBreakdownPressure";
            public const string ProppantAmount = "ProppantAmount";
            public const string ProppantUnit = "ProppantUnit";
            public const string ProppantTypeId = "ProppantTypeId";
            public const string ProppantAgent = "ProppantAgent";
            public const string Comment = "Comment";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string Summary = "Summary";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>
            {
                StartDepth,
                EndDepth,
                TestInitialPotentialId,
                TreatmentNumber,
                TreatmentType,
            };
        }
        

        internal override string GetCompositekeysString()
        {
            var stringBuilder = new System.Text.StringBuilder();

            var separator = "";
            stringBuilder.Append(separator);
            if (StartDepth.IsNotNull()) stringBuilder.Append(StartDepth.Value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));

            separator = ":";
            stringBuilder.Append(separator);
            if (EndDepth.IsNotNull()) stringBuilder.Append(EndDepth.Value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));

            separator = ":";
            stringBuilder.Append(separator);
            if (TestInitialPotentialId.IsNotNull()) stringBuilder.Append(TestInitialPotentialId.ToString(System.Globalization.CultureInfo.InvariantCulture));

            separator = ":";
            stringBuilder.Append(separator);
            if (TreatmentNumber.IsNotNull()) stringBuilder.Append(TreatmentNumber);

            separator = ":";
            stringBuilder.Append(separator);
            if (TreatmentType.IsNotNull()) stringBuilder.Append(TreatmentType);

            separator = ":";

            return stringBuilder.ToString();            
        }

        internal override System.Collections.ObjectModel.ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>
                {
                    "StartDepth",
                    "EndDepth",
                    "TestInitialPotentialId",
                    "TreatmentNumber",
                    "TreatmentType",
                });
            }
        }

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
              INNER JOIN T_Name AS na ON THd.BhTestTypeID = na.ID AND na.Name = 'Initial Potential'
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
              INNER JOIN T_NAME NA ON THD.BHTESTTYPEID = NA.ID AND NA.NAME = 'Initial Potential'
            ";
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            {"EndDate", "EventDateEnd"},
            {"StartDate", "EventDateBegin"},
            {"Comment", "TextBody"},
            {"ProppantTypeId", "ProppantTypeID"},
            {"FormationBreakdownPressure", "FormBreakdownPress"},
            {"TreatmentNumber", "TreatmentNo"},
            {"TestInitialPotentialId", "BHETestIpID"},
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
            {"EndDepth", "EndDepth"},
            {"StartDepth", "StartDepth"},
            {"CreateById", "CreateByID"},
            {"CreateDate", "CreateDate"},
            {"LastModifyById", "LastModifyByID"},
            {"LastModifyDate", "LastModifyDate"},
        };

        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }

        internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as TestInitialPotentialTreatment).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("ProppantType")) ChangeTracker.OriginalValues.Remove("ProppantType");
            if (ChangeTracker.OriginalValues.ContainsKey("TestInitialPotential")) ChangeTracker.OriginalValues.Remove("TestInitialPotential");
        }

        public override bool IsView
        {
            get { return true; }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            var ids = entities.Select(e => e.Id).ToList();

            var pocoInDatabase = pocoContext.TestInitialPotentialTreatmentSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var pocosById = pocoInDatabase.ToDictionary(e => e.Id, e => e);
            var dbIdsList = pocoInDatabase.Select(e => e.Id).ToList();
            foreach (TestInitialPotentialTreatment entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(dbIdsList, entity))
                {
                    var pocoEntity = pocosById[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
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

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
    }

#pragma warning restore 1591
}
