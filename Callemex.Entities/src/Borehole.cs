using System;
using System.Collections.Generic;
using System.Linq;

//GARRALIN.Kingdom - Poco Objects
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;

//Entities Dlls from CALLEMEX
using Callemex.Data.Objects;
using Callemex;

namespace Callemex.Entities
{
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [System.Runtime.Serialization.KnownType(typeof(ActiveDeviation))]
    [System.Runtime.Serialization.KnownType(typeof(DeviationSurvey))]
    [System.Runtime.Serialization.KnownType(typeof(TimeDepthData))]
    [System.Runtime.Serialization.KnownType(typeof(LogData))]
    [System.Runtime.Serialization.KnownType(typeof(Symbol))]
    [System.Runtime.Serialization.KnownType(typeof(ProducingField))]
    [System.Runtime.Serialization.KnownType(typeof(Well))]
    [System.Runtime.Serialization.KnownType(typeof(Geophone))]
    [System.Runtime.Serialization.KnownType(typeof(CompletionHeader))]
    [System.Runtime.Serialization.KnownType(typeof(CoreRecoveryOperation))]
    [System.Runtime.Serialization.KnownType(typeof(CompletionTubing))]
    [System.Runtime.Serialization.KnownType(typeof(BottomLocationEvent))]
    [System.Runtime.Serialization.KnownType(typeof(TubingEquipment))]
    [System.Runtime.Serialization.KnownType(typeof(CompletionPacker))]
    [System.Runtime.Serialization.KnownType(typeof(FormationTopPick))]
    [System.Runtime.Serialization.KnownType(typeof(DrillLog))]
    [System.Runtime.Serialization.KnownType(typeof(DrillObjective))]
    [System.Runtime.Serialization.KnownType(typeof(DrillShow))]
    [System.Runtime.Serialization.KnownType(typeof(FaultCutPick))]
    [System.Runtime.Serialization.KnownType(typeof(WellPlan))]
    [System.Runtime.Serialization.KnownType(typeof(WellOperator))]
    [System.Runtime.Serialization.KnownType(typeof(BoreholeNoteText))]
    [System.Runtime.Serialization.KnownType(typeof(CompletionSqueeze))]
    [System.Runtime.Serialization.KnownType(typeof(FormationName))]
    [System.Runtime.Serialization.KnownType(typeof(RasterLogFile))]
    [System.Runtime.Serialization.KnownType(typeof(ZoneInterval))]
    [System.Runtime.Serialization.KnownType(typeof(IntervalRecord))]
    [System.Runtime.Serialization.KnownType(typeof(ProductionDispositionHistory))]
    [System.Runtime.Serialization.KnownType(typeof(LeaseName))]
    [System.Runtime.Serialization.KnownType(typeof(ProductionVolumeHistory))]
    [System.Runtime.Serialization.KnownType(typeof(ProductionImportedCumulative))]
    [System.Runtime.Serialization.KnownType(typeof(ProductionCumulativeCustomized))]
    [System.Runtime.Serialization.KnownType(typeof(ProductionCumulativeTotal))]
    [System.Runtime.Serialization.KnownType(typeof(PickedInterval))]
    [System.Runtime.Serialization.KnownType(typeof(DrillLostCirculation))]
    [System.Runtime.Serialization.KnownType(typeof(DrillMudReport))]
    [System.Runtime.Serialization.KnownType(typeof(DrillCasing))]
    [System.Runtime.Serialization.KnownType(typeof(DrillLiner))]
    [System.Runtime.Serialization.KnownType(typeof(BoreholeRemark))]
    [System.Runtime.Serialization.KnownType(typeof(CompositeLogInterval))]
    [System.Runtime.Serialization.KnownType(typeof(FormationTestHeader))]
    [System.Runtime.Serialization.KnownType(typeof(ProductionTestHeader))]
    [System.Runtime.Serialization.KnownType(typeof(Synthetic))]
    [System.Runtime.Serialization.KnownType(typeof(Status))]
    [System.Runtime.Serialization.KnownType(typeof(BoreholeFootage))]
    [System.Runtime.Serialization.KnownType(typeof(BoreholeTownshipRange))]
    [System.Runtime.Serialization.KnownType(typeof(BoreholeLandingFootage))]
    [System.Runtime.Serialization.KnownType(typeof(BoreholeTexas))]
    [System.Runtime.Serialization.KnownType(typeof(BoreholeNEandOhio))]
    [System.Runtime.Serialization.KnownType(typeof(BoreholeOffshore))]
    [TableGuidAttribute("{70A00009-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00009-1D5F-11D1-8BD2-006008A4FABF}")]
    public partial class Borehole : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditInfo, Callemex.Data.Objects.IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.Borehole PocoInstance = null;

        #region Declarations of safeguarded parent navigation and collection properties (CallemexEntity)
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.ActiveDeviation> _activeDeviations;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.DeviationSurvey> _deviationSurveys;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.TimeDepthData> _timeDepthDatas;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.LogData> _logDatas;
        private Callemex.Entities.Symbol _symbol;
        private Callemex.Entities.ProducingField _producingField;
        private Callemex.Entities.Well _well;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.Geophone> _geophones;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CompletionHeader> _completionHeaders;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CoreRecoveryOperation> _coreRecoveryOperations;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CompletionTubing> _completionTubings;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.BottomLocationEvent> _bottomLocationEvents;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.TubingEquipment> _tubingEquipments;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CompletionPacker> _completionPackers;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.FormationTopPick> _formationTopPicks;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.DrillLog> _drillLogs;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.DrillObjective> _drillObjectives;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.DrillShow> _drillShows;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.FaultCutPick> _faultCutPicks;
        private Callemex.Entities.WellPlan _wellPlan;
        private Callemex.Entities.WellOperator _originalOperator;
        private Callemex.Entities.WellOperator _previousOperator;
        private Callemex.Entities.WellOperator _operator;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.BoreholeNoteText> _boreholeNoteTexts;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CompletionSqueeze> _completionSqueezes;
        private Callemex.Entities.FormationName _producingFormation;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.RasterLogFile> _rasterLogFiles;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.ZoneInterval> _zoneIntervals;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.IntervalRecord> _intervalRecords;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.ProductionDispositionHistory> _productionDispositionHistories;
        private Callemex.Entities.LeaseName _leaseName;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.ProductionVolumeHistory> _productionVolumeHistories;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.ProductionImportedCumulative> _productionImportedCumulatives;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.ProductionCumulativeCustomized> _productionCumulativeCustomizeds;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.ProductionCumulativeTotal> _productionCumulativeTotals;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.PickedInterval> _pickedIntervals;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.DrillLostCirculation> _drillLostCirculations;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.DrillMudReport> _drillMudReports;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.DrillCasing> _drillCasings;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.DrillLiner> _drillLiners;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.BoreholeRemark> _boreholeRemarks;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CompositeLogInterval> _compositeLogIntervals;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.FormationTestHeader> _formationTestHeaders;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.ProductionTestHeader> _productionTestHeaders;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.Synthetic> _synthetics;
        private Callemex.Entities.Status _status;
        private Callemex.Entities.FormationName _formationName;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.BoreholeFootage> _boreholeFootage;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.BoreholeTownshipRange> _boreholeTownshipRange;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.BoreholeLandingFootage> _boreholeLandingFootage;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.BoreholeTexas> _boreholeTexas;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.BoreholeNEandOhio> _boreholeNEandOhio;
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.BoreholeOffshore> _boreholeOffshore;
        #endregion Declarations of safeguarded parent navigation and collection properties (CallemexEntity)



        /// <summary>
        /// Returns instance of SelectedKingdomQueryable for Borehole,
        /// using the provided TEntity as the navigation property type 
        /// in the selection expression.
        /// <para/>   Note that using this method will create a new
        /// instance, replacing any previously supplied kingdomQueryable,
        /// and that the currentAuthorId will maintain any previously set value
        /// if a sentinel value (-1) is passed.
        /// </summary>
        /// <typeparam name="TEntity">Entity type containing the 
        /// selection property.</typeparam>
        /// <typeparam name="TResult">Type of the property identified in the 
        /// selection expression</typeparam>
        /// <param name="kingdomQueryable">Optional reference to source queryable</param>
        /// <param name="originalExpression">Selection expression</param>
        /// <param name="currentAuthorId">Optional value, sentinel = -1</param>
        /// <returns></returns>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            var source = kingdomQueryable as IKingdomQueryable<Borehole>;
            var expression = originalExpression as System.Linq.Expressions.Expression<Func<Borehole, TResult>>;

            return new SelectedKingdomQueryable<Borehole, GARRALIN.Kingdom.POCO.Borehole, TResult>(source, expression, currentAuthorId);
        }

        /// <summary>
        /// Returns instance of SelectedKingdomQueryable for Borehole,
        /// using the Borehole as type for the navigation property type 
        /// in the selection expression.
        /// </summary>
        /// <typeparam name="TEntity">TEntity extends Borehole</typeparam>
        /// <param name="kingdomQueryable">Optional - but supply if chaining to the source queryable</param>
        /// <param name="currentAuthorId">Optional - will retain the value of the source queryable if not provided</param>
        /// <returns></returns>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<Borehole, TEntity>> selectAll = null;
            return new SelectedKingdomQueryable<Borehole, GARRALIN.Kingdom.POCO.Borehole, TEntity>(kingdomQueryable as IKingdomQueryable<Borehole>, selectAll, currentAuthorId);
        }


        private DateTime _displayNameLastSet = DateTime.MinValue;
        internal string _iniFilePath = string.Empty;


        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Borehole();

            BaseInitialize(PocoInstance,
                ObjectState.Added, CRUDOption.Create);
        }

        internal static List<WellDisplayNameElement> _displayFormat = null;

        /// <summary>
        /// Constructs a new instance of Borehole.
        /// </summary>
        public Borehole() : base()
        {
            InitializeNewEntity();
        }

        /// <summary>
        ///  Constructs  Borehole using the state of the passed POCO instance.
        /// </summary>
        /// <param name="poco">POCO DataObject for GARRALIN.Kingdom.POCO.Borehole</param>
        internal Borehole(GARRALIN.Kingdom.POCO.Borehole poco) : base()
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        ///  Constructs a new instance of Borehole,
        /// </summary>
        /// <param name="option">Initiial CRUD operation for instance</param>
        public Borehole(CRUDOption option) : base()
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        /// <summary>
        /// Interface implementation for tieing POCO object to the CALLEMEX entity
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance;  }
        }

        #region CALLEMEX Entity Field/Property definitions
        [System.ComponentModel.DisplayName("Unique Well Identifier")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.String Uwi
        {
            get { return GetPropertyValue<System.String>("Uwi", PocoInstance.Uwi); }
            set
            {
                // Invalidate UWI composite key cache since that it has been changed
                _dbCompositeKeysString = null;

                ValidateStringProperty("Uwi", Uwi, value, PocoInstance.Uwi, false, 255, false,
                    SetPocoUwi,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoUwi(System.String newValue)
        {
            PocoInstance.Uwi = newValue;
        }

        [System.ComponentModel.DisplayName("Borehole Name")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.String Name
        {
            get { return GetPropertyValue<System.String>("Name", PocoInstance.Name); }
            set
            {
                ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 255, false,
                    SetPocoName,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoName(System.String newValue)
        {
            PocoInstance.Name = newValue;
        }

        [System.ComponentModel.DisplayName("Borehole Number")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.String BoreholeNumber
        {
            get { return GetPropertyValue<System.String>("BoreholeNumber", PocoInstance.BoreholeNumber); }
            set
            {
                ValidateStringProperty("BoreholeNumber", BoreholeNumber, value, PocoInstance.BoreholeNumber, true, 255, false,
                    SetPocoBoreholeNumber,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoBoreholeNumber(System.String newValue)
        {
            PocoInstance.BoreholeNumber = newValue;
        }

        [System.ComponentModel.DisplayName("Active Time Depth Data ID")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32? ActiveTimeDepthDataId
        {
            get { return GetNullableIdValue("ActiveTimeDepthDataId", PocoInstance.ActiveTimeDepthDataId); }
            set
            {
                ValidateIntNonReferenceIdProperty("ActiveTimeDepthDataId", ActiveTimeDepthDataId, value, PocoInstance.ActiveTimeDepthDataId,
                    SetPocoActiveTimeDepthDataId,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoActiveTimeDepthDataId(System.Int32? newValue)
        {
            PocoInstance.ActiveTimeDepthDataId = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32? Flags
        {
            get { return GetPropertyValue<System.Int32?>("Flags", PocoInstance.Flags); }
            set
            {
                ValidateIntNonReferenceIdProperty("Flags", Flags, value, PocoInstance.Flags,
                    SetPocoFlags,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoFlags(System.Int32? newValue)
        {
            PocoInstance.Flags = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32? LoadFormat
        {
            get { return GetPropertyValue<System.Int32?>("LoadFormat", PocoInstance.LoadFormat); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LoadFormat", LoadFormat, value, PocoInstance.LoadFormat,
                    SetPocoLoadFormat,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoLoadFormat(System.Int32? newValue)
        {
            PocoInstance.LoadFormat = newValue;
        }

        [System.ComponentModel.DisplayName("Start Depth")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double? TopDepth
        {
            get { return GetPropertyValue<System.Double?>("TopDepth", PocoInstance.TopDepth); }
            set
            {
                ValidateNullableDoubleProperty(false, "TopDepth", TopDepth, value, PocoInstance.TopDepth,
                    SetPocoTopDepth,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoTopDepth(System.Double? newValue)
        {
            PocoInstance.TopDepth = newValue;
        }

        [System.ComponentModel.DisplayName("Bottom Depth")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double? BottomDepth
        {
            get { return GetPropertyValue<System.Double?>("BottomDepth", PocoInstance.BottomDepth); }
            set
            {
                ValidateNullableDoubleProperty(false, "BottomDepth", BottomDepth, value, PocoInstance.BottomDepth,
                    SetPocoBottomDepth,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoBottomDepth(System.Double? newValue)
        {
            PocoInstance.BottomDepth = newValue;
        }

        [System.ComponentModel.DisplayName("Symbol Identifier")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32? SymbolId
        {
            get { return GetNullableIdValue("SymbolId", PocoInstance.SymbolId); }
            set
            {
                ValidateNullableIntReferenceIdProperty("SymbolId", SymbolId, value, PocoInstance.SymbolId,
                    SetPocoSymbolId,
                    (newValue) => { }, () => { },
                    (newValue) => { ResetSymbol(newValue); });
            }
        }

        private void SetPocoSymbolId(System.Int32? newValue)
        {
            PocoInstance.SymbolId = newValue;
        }

        void ResetSymbol(System.Int32? newValue)
        {
            if (IsDeserializing)
                return;
            //Reset the navigation property if empty or null assigned to the key
            if (this.Symbol != null && this.Symbol.Id != newValue)
            {
                if (this.Symbol.Id > 0 || !newValue.IsNull())
                {
                    this.Symbol = null;
                };
            }; 
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32? StatusId
        {
            get { return GetNullableIdValue("StatusId", PocoInstance.StatusId); }
            set
            {
                ValidateNullableIntReferenceIdProperty("StatusId", StatusId, value, PocoInstance.StatusId,
                    SetPocoStatusId,
                    (newValue) => { }, () => { },
                    (newValue) => { ResetStatus(newValue); });
            }
        }

        private void SetPocoStatusId(System.Int32? newValue)
        {
            PocoInstance.StatusId = newValue;
        }

        void ResetStatus(System.Int32? newValue)
        {
            if (IsDeserializing)
                return;
            //Reset the navigation property if empty or null assigned to the key
            if (this.Status != null && this.Status.Id != newValue)
            {
                if (this.Status.Id > 0 || !newValue.IsNull())
                {
                    this.Status = null;
                };
            }; 
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32? FormationNameId
        {
            get { return GetNullableIdValue("FormationNameId", PocoInstance.FormationNameId); }
            set
            {
                ValidateNullableIntReferenceIdProperty("FormationNameId", FormationNameId, value, PocoInstance.FormationNameId,
                    SetPocoFormationNameId,
                    (newValue) => { }, () => { },
                    (newValue) => { ResetFormationName(newValue); });
            }
        }

        private void SetPocoFormationNameId(System.Int32? newValue)
        {
            PocoInstance.FormationNameId = newValue;
        }

        void ResetFormationName(System.Int32? newValue)
        {
            if (IsDeserializing)
                return;
            //Reset the navigation property if empty or null assigned to the key
            if (this.FormationName != null && this.FormationName.Id != newValue)
            {
                if (this.FormationName.Id > 0 || !newValue.IsNull())
                {
                    this.FormationName = null;
                };
            }; 
        }


        [System.ComponentModel.DisplayName("Spud Date")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? SpudDate
        {
            get { return GetPropertyValue("SpudDate", PocoInstance.SpudDate); }
            set
            {
                ValidateDateTimeProperty("SpudDate", SpudDate, value, PocoInstance.SpudDate,
                    SetPocoSpudDate,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoSpudDate(System.DateTime? newValue)
        {
            PocoInstance.SpudDate = newValue;
        }

        [System.ComponentModel.DisplayName("Operator ID")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32? OperatorId
        {
            get { return GetNullableIdValue("OperatorId", PocoInstance.OperatorId); }
            set
            {
                ValidateNullableIntReferenceIdProperty("OperatorId", OperatorId, value, PocoInstance.OperatorId,
                    SetPocoOperatorId,
                    (newValue) => { }, () => { },
                    (newValue) => { ResetOperator(newValue); });
            }
        }

        private void SetPocoOperatorId(System.Int32? newValue)
        {
            PocoInstance.OperatorId = newValue;
        }

        void ResetOperator(System.Int32? newValue)
        {
            if (IsDeserializing)
                return;
            //Reset the navigation property if empty or null assigned to the key
            if (this.Operator != null && this.Operator.Id != newValue)
            {
                if (this.Operator.Id > 0 || !newValue.IsNull())
                {
                    this.Operator = null;
                };
            }; 
        }

        [System.ComponentModel.DisplayName("Lease Name ID")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32? LeaseNameId
        {
            get { return GetNullableIdValue("LeaseNameId", PocoInstance.LeaseNameId); }
            set
            {
                ValidateNullableIntReferenceIdProperty("LeaseNameId", LeaseNameId, value, PocoInstance.LeaseNameId,
                    SetPocoLeaseNameId,
                    (newValue) => { }, () => { },
                    (newValue) => { ResetLeaseName(newValue); });
            }
        }

        private void SetPocoLeaseNameId(System.Int32? newValue)
        {
            PocoInstance.LeaseNameId = newValue;
        }

        void ResetLeaseName(System.Int32? newValue)
        {
            if (IsDeserializing)
                return;
            //Reset the navigation property if empty or null assigned to the key
            if (this.LeaseName != null && this.LeaseName.Id != newValue)
            {
                if (this.LeaseName.Id > 0 || !newValue.IsNull())
                {
                    this.LeaseName = null;
                };
            }; 
        }

        [System.ComponentModel.DisplayName("Producing Field ID")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32? ProducingFieldId
        {
            get { return GetNullableIdValue("ProducingFieldId", PocoInstance.ProducingFieldId); }
            set
            {
                ValidateNullableIntReferenceIdProperty("ProducingFieldId", ProducingFieldId, value, PocoInstance.ProducingFieldId,
                    SetPocoProducingFieldId,
                    (newValue) => { }, () => { },
                    (newValue) => { ResetProducingField(newValue); });
            }
        }

        private void SetPocoProducingFieldId(System.Int32? newValue)
        {
            PocoInstance.ProducingFieldId = newValue;
        }

        void ResetProducingField(System.Int32? newValue)
        {
            if (IsDeserializing)
                return;
            //Reset the navigation property if empty or null assigned to the key
            if (this.ProducingField != null && this.ProducingField.Id != newValue)
            {
                if (this.ProducingField.Id > 0 || !newValue.IsNull())
                {
                    this.ProducingField = null;
                };
            }; 
        }

        [System.ComponentModel.DisplayName("Well identifier")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 WellId
        {
            get { return GetPropertyValue<System.Int32>("WellId", PocoInstance.WellId); }
            set
            {
                ValidateIntReferenceIdProperty("WellId", WellId, value, PocoInstance.WellId,
                    SetPocoWellId,
                    (newValue) => { }, () => { },
                    (newValue) => { ResetWell(newValue); });
            }
        }

        private void SetPocoWellId(System.Int32 newValue)
        {
            PocoInstance.WellId = newValue;
        }

        void ResetWell(System.Int32 newValue)
        {
            if (IsDeserializing)
                return;
            //Reset the navigation property if empty or null assigned to the key
            if (this.Well != null && this.Well.Id != newValue)
            {
                if (this.Well.Id > 0 || !newValue.IsNull())
                {
                    this.Well = null;
                };
            }; 
        }

        [System.ComponentModel.DisplayName("Lease Number")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.String LeaseNumber
        {
            get { return GetPropertyValue<System.String>("LeaseNumber", PocoInstance.LeaseNumber); }
            set
            {
                ValidateStringProperty("LeaseNumber", LeaseNumber, value, PocoInstance.LeaseNumber, true, 255, false,
                    SetPocoLeaseNumber,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoLeaseNumber(System.String newValue)
        {
            PocoInstance.LeaseNumber = newValue;
        }

        [System.ComponentModel.DisplayName("Create date")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate,
                    SetPocoCreateDate,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateDate(System.DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.String CreateBy
        {
            get { return GetPropertyValue<System.String>("CreateBy", PocoInstance.CreateBy); }
            internal set
            {
                ValidateStringProperty("CreateBy", CreateBy, value, PocoInstance.CreateBy, true, 255, false,
                    SetPocoCreateBy,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateBy(System.String newValue)
        {
            PocoInstance.CreateBy = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate,
                    SetPocoLastModifyDate,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(System.DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.String LastModifyBy
        {
            get { return GetPropertyValue<System.String>("LastModifyBy", PocoInstance.LastModifyBy); }
            internal set
            {
                ValidateStringProperty("LastModifyBy", LastModifyBy, value, PocoInstance.LastModifyBy, true, 255, false,
                    SetPocoLastModifyBy,
                    (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyBy(System.String newValue)
        {
            PocoInstance.LastModifyBy = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32? PreviousOperatorId
        {
            get { return GetNullableIdValue("PreviousOperatorId", PocoInstance.PreviousOperatorId); }
            set
            {
                ValidateNullableIntReferenceIdProperty("PreviousOperatorId", PreviousOperatorId, value, PocoInstance.PreviousOperatorId,
                    SetPocoPreviousOperatorId,
                    (newValue) => { }, () => { },
                    (newValue) => { ResetPreviousOperator(newValue); });
            }
        }

        private void SetPocoPreviousOperatorId(System.Int32? newValue)
        {
            PocoInstance.PreviousOperatorId = newValue;
        }

        private string _displayName;
        #endregion CALLEMEX Entity Field/Property definitions


        #region Entity-specific State Properties (read/write)
        /// <summary>
        ///  Indicates the state of the Well Symbol Lock bit flag in Flags.
        /// </summary>
        internal const int WellSymbloLockBitMask = 0x0001;

        bool _hasWellSymbolLockChanged = false;
        bool _wellSymbolLock = false;

        /// <summary>
        ///  Indicates the state of the Current Operator Lock bit flag in Flags.
        /// </summary>
        internal const int CurrentOperatorLockBitMask = 0x0002;

        bool _currentOperatorLock = false;
        #endregion Entity-specific State Properties (read/write)


    }
}
