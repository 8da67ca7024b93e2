using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GARRALIN.Kingdom.POCO;

namespace Callemex.Entities
{
    /// <summary>
    ///   Represents a borehole entity.
    /// </summary>
    [KnownType(typeof (ActiveDeviation))]
    [KnownType(typeof (DeviationSurvey))]
    [KnownType(typeof (TimeDepthData))]
    [KnownType(typeof (LogData))]
    [KnownType(typeof (Symbol))]
    [KnownType(typeof (ProducingField))]
    [KnownType(typeof (Well))]
    [KnownType(typeof (Geophone))]
    [KnownType(typeof (CompletionHeader))]
    [KnownType(typeof (CoreRecoveryOperation))]
    [KnownType(typeof (CompletionTubing))]
    [KnownType(typeof (BottomLocationEvent))]
    [KnownType(typeof (TubingEquipment))]
    [KnownType(typeof (CompletionPacker))]
    [KnownType(typeof (FormationTopPick))]
    [KnownType(typeof (DrillLog))]
    [KnownType(typeof (DrillObjective))]
    [KnownType(typeof (DrillShow))]
    [KnownType(typeof (FaultCutPick))]
    [KnownType(typeof (WellPlan))]
    [KnownType(typeof (WellOperator))]
    [KnownType(typeof (BoreholeNoteText))]
    [KnownType(typeof (CompletionSqueeze))]
    [KnownType(typeof (FormationName))]
    [KnownType(typeof (RasterLogFile))]
    [KnownType(typeof (ZoneInterval))]
    [KnownType(typeof (IntervalRecord))]
    [KnownType(typeof (ProductionDispositionHistory))]
    [KnownType(typeof (LeaseName))]
    [KnownType(typeof (ProductionVolumeHistory))]
    [KnownType(typeof (ProductionImportedCumulative))]
    [KnownType(typeof (ProductionCumulativeCustomized))]
    [KnownType(typeof (ProductionCumulativeTotal))]
    [KnownType(typeof (PickedInterval))]
    [KnownType(typeof (DrillLostCirculation))]
    [KnownType(typeof (DrillMudReport))]
    [KnownType(typeof (DrillCasing))]
    [KnownType(typeof (DrillLiner))]
    [KnownType(typeof (BoreholeRemark))]
    [KnownType(typeof (CompositeLogInterval))]
    [KnownType(typeof (FormationTestHeader))]
    [KnownType(typeof (ProductionTestHeader))]
    [KnownType(typeof (Synthetic))]
    [KnownType(typeof (Status))]
    [KnownType(typeof (BoreholeFootage))]
    [KnownType(typeof (BoreholeTownshipRange))]
    [KnownType(typeof (BoreholeLandingFootage))]
    [KnownType(typeof (BoreholeTexas))]
    [KnownType(typeof (BoreholeNEandOhio))]
    [KnownType(typeof (BoreholeOffshore))]
    public partial class Borehole : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditInfo, Callemex.Data.Objects.IEntityWithAuditUserInfo    {
        #region Navigation Properties

        /// <summary>
        /// Gets all 'DrillObjective' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<DrillObjective> DrillObjectives
        {
            get
            {
                // Built only once, on the first read. After that the cached collection is returned
                // as it is, so items added straight to PocoInstance.DrillObjectives later do not
                // show up here. An empty source still gives a non-null, empty collection.
                if (_drillObjectives == null)
                {
                    _drillObjectives = new Callemex.Data.Objects.TrackableCollection<DrillObjective>();
                    // Needs PocoInstance and its DrillObjectives to be non-null at the first read,
                    // because the loop uses both without a check.
                    foreach (var _entity in PocoInstance.DrillObjectives)
                    {
                        // Each POCO item goes through GetOrCreateEntity, so the collection holds
                        // DrillObjective entities, not the POCO objects.
                        _drillObjectives.Add(_entity.GetOrCreateEntity<DrillObjective>());
                    }
                    // The handler is attached only after the loop. That way the first fill raises
                    // no FixupDrillObjectives, and only later changes reach it. Moving this line
                    // above the loop would run the fixup once for every item already in the POCO.
                    _drillObjectives.CollectionChanged += FixupDrillObjectives;
                }
                return _drillObjectives;
            }
        }


        /// <summary>
        /// Gets all 'DrillShow' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<DrillShow> DrillShows
        {
            get
            {
                // Built once from PocoInstance.DrillShows, in the same way as DrillObjectives. The
                // handler is attached after the fill, so only later changes reach FixupDrillShows.
                if (_drillShows == null)
                {
                    _drillShows = new Callemex.Data.Objects.TrackableCollection<DrillShow>();
                    foreach (var _entity in PocoInstance.DrillShows)
                    {
                        _drillShows.Add(_entity.GetOrCreateEntity<DrillShow>());
                    }
                    _drillShows.CollectionChanged += FixupDrillShows;
                }
                return _drillShows;
            }
        }


        /// <summary>
        /// Gets all 'FaultCutPick' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<FaultCutPick> FaultCutPicks
        {
            get
            {
                // Built once from PocoInstance.FaultCutPicks. The handler is attached after the
                // fill, so the first load does not run FixupFaultCutPicks.
                if (_faultCutPicks == null)
                {
                    _faultCutPicks = new Callemex.Data.Objects.TrackableCollection<FaultCutPick>();
                    foreach (var _entity in PocoInstance.FaultCutPicks)
                    {
                        _faultCutPicks.Add(_entity.GetOrCreateEntity<FaultCutPick>());
                    }
                    _faultCutPicks.CollectionChanged += FixupFaultCutPicks;
                }
                return _faultCutPicks;
            }
        }


        /// <summary>
        /// Gets all 'WellPlan' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public WellPlan WellPlan
        {
           get
           {
                // Holds at most one WellPlan, or null. While the POCO reference is null, the field
                // stays null and this check runs again on every read. Once the entity is cached, a
                // later direct change to PocoInstance.WellPlan is not seen here.
                if (_wellPlan == null && PocoInstance.WellPlan != null)
                {
                    _wellPlan = PocoInstance.WellPlan.GetOrCreateEntity<WellPlan>();
                }
                return _wellPlan;
            }
            set
            {
                // Compares against the getter, not the field, so an entity that was never read is
                // loaded first. This makes _previousValue below the real old entity rather than
                // null. Setting the same instance again does nothing, but null always passes, so
                // clearing an empty reference still runs the fixup and raises the notification.
                if (!ReferenceEquals(WellPlan, value) || value == null)
                {
                   var _previousValue = _wellPlan;
                    _wellPlan = value;
                    // Keeps the POCO reference in step with the entity, and null clears it on both
                    // sides. WellPlan is mapped through value.PocoInstance, while the other
                    // references in this file use a type-named member.
                    PocoInstance.WellPlan = value == null ? null : value.PocoInstance;
                    // Runs after both the field and the POCO are updated, and gets the old entity,
                    // so the fixup sees the new state and still has the instance that was
                    // replaced.
                    FixupWellPlan(_previousValue);
                    // Raised last, so listeners only see the change after the field, the POCO and
                    // the fixup are all done.
                    OnNavigationPropertyChanged("WellPlan");
                }
            }
        }


        /// <summary>
        /// Gets all 'OriginalOperator' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public WellOperator OriginalOperator
        {
           get
           {
                // One of three separate WellOperator references, together with PreviousOperator
                // and Operator. Each has its own cached field, POCO reference and fixup, so
                // setting one never changes the others here.
                if (_originalOperator == null && PocoInstance.OriginalOperator != null)
                {
                    _originalOperator = PocoInstance.OriginalOperator.GetOrCreateEntity<WellOperator>();
                }
                return _originalOperator;
            }
            set
            {
                // Uses the same rule as WellPlan: the getter is read first so the old entity is
                // loaded, the same instance is ignored, and null always goes through.
                if (!ReferenceEquals(OriginalOperator, value) || value == null)
                {
                   var _previousValue = _originalOperator;
                    _originalOperator = value;
                    // The POCO side is taken from PocoInstanceWellOperator, the same member used
                    // by PreviousOperator and Operator.
                    PocoInstance.OriginalOperator = value == null ? null : value.PocoInstanceWellOperator;
                    // Runs after the field and the POCO are both set, and gets the replaced
                    // entity.
                    FixupOriginalOperator(_previousValue, false);
                    OnNavigationPropertyChanged("OriginalOperator");
                }
            }
        }


        /// <summary>
        /// Gets all 'PreviousOperator' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public WellOperator PreviousOperator
        {
           get
           {
                // Loaded lazily from PocoInstance.PreviousOperator. It is not rebuilt once cached,
                // and null is checked again on every read.
                if (_previousOperator == null && PocoInstance.PreviousOperator != null)
                {
                    _previousOperator = PocoInstance.PreviousOperator.GetOrCreateEntity<WellOperator>();
                }
                return _previousOperator;
            }
            set
            {
                // Reads the getter first so _previousValue is the loaded old entity. An equal
                // reference is ignored and null always passes.
                if (!ReferenceEquals(PreviousOperator, value) || value == null)
                {
                   var _previousValue = _previousOperator;
                    _previousOperator = value;
                    PocoInstance.PreviousOperator = value == null ? null : value.PocoInstanceWellOperator;
                    FixupPreviousOperator(_previousValue, false);
                    OnNavigationPropertyChanged("PreviousOperator");
                }
            }
        }


        /// <summary>
        /// Gets all 'Operator' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public WellOperator Operator
        {
           get
           {
                // Loaded lazily from PocoInstance.Operator, with the same caching rule as
                // OriginalOperator and PreviousOperator.
                if (_operator == null && PocoInstance.Operator != null)
                {
                    _operator = PocoInstance.Operator.GetOrCreateEntity<WellOperator>();
                }
                return _operator;
            }
            set
            {
                // Reads the getter first so _previousValue is the loaded old entity. An equal
                // reference is ignored and null always passes.
                if (!ReferenceEquals(Operator, value) || value == null)
                {
                   var _previousValue = _operator;
                    _operator = value;
                    PocoInstance.Operator = value == null ? null : value.PocoInstanceWellOperator;
                    FixupOperator(_previousValue, false);
                    OnNavigationPropertyChanged("Operator");
                }
            }
        }


        /// <summary>
        /// Gets all 'BoreholeNoteText' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<BoreholeNoteText> BoreholeNoteTexts
        {
            get
            {
                // Built once from PocoInstance.BoreholeNoteTexts. The handler is attached after
                // the fill.
                if (_boreholeNoteTexts == null)
                {
                    _boreholeNoteTexts = new Callemex.Data.Objects.TrackableCollection<BoreholeNoteText>();
                    foreach (var _entity in PocoInstance.BoreholeNoteTexts)
                    {
                        _boreholeNoteTexts.Add(_entity.GetOrCreateEntity<BoreholeNoteText>());
                    }
                    _boreholeNoteTexts.CollectionChanged += FixupBoreholeNoteTexts;
                }
                return _boreholeNoteTexts;
            }
        }


        /// <summary>
        /// Gets all 'CompletionSqueeze' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<CompletionSqueeze> CompletionSqueezes
        {
            get
            {
                // Built once from PocoInstance.CompletionSqueezes. The handler is attached after
                // the fill, so the first load does not run the fixup.
                if (_completionSqueezes == null)
                {
                    _completionSqueezes = new Callemex.Data.Objects.TrackableCollection<CompletionSqueeze>();
                    foreach (var _entity in PocoInstance.CompletionSqueezes)
                    {
                        _completionSqueezes.Add(_entity.GetOrCreateEntity<CompletionSqueeze>());
                    }
                    _completionSqueezes.CollectionChanged += FixupCompletionSqueezes;
                }
                return _completionSqueezes;
            }
        }


        /// <summary>
        /// Gets all 'ProducingFormation' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public FormationName ProducingFormation
        {
           get
           {
                // ProducingFormation and FormationName are both of type FormationName but are kept
                // apart, each with its own field, POCO reference and fixup.
                if (_producingFormation == null && PocoInstance.ProducingFormation != null)
                {
                    _producingFormation = PocoInstance.ProducingFormation.GetOrCreateEntity<FormationName>();
                }
                return _producingFormation;
            }
            set
            {
                // Reads the getter first so _previousValue is the loaded old entity. An equal
                // reference is ignored and null always passes.
                if (!ReferenceEquals(ProducingFormation, value) || value == null)
                {
                   var _previousValue = _producingFormation;
                    _producingFormation = value;
                    PocoInstance.ProducingFormation = value == null ? null : value.PocoInstanceFormationName;
                    FixupProducingFormation(_previousValue, false);
                    OnNavigationPropertyChanged("ProducingFormation");
                }
            }
        }


        /// <summary>
        /// Gets all 'RasterLogFile' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<RasterLogFile> RasterLogFiles
        {
            get
            {
                // Built once from PocoInstance.RasterLogFiles. The handler is attached after the
                // fill.
                if (_rasterLogFiles == null)
                {
                    _rasterLogFiles = new Callemex.Data.Objects.TrackableCollection<RasterLogFile>();
                    foreach (var _entity in PocoInstance.RasterLogFiles)
                    {
                        _rasterLogFiles.Add(_entity.GetOrCreateEntity<RasterLogFile>());
                    }
                    _rasterLogFiles.CollectionChanged += FixupRasterLogFiles;
                }
                return _rasterLogFiles;
            }
        }


        /// <summary>
        /// Gets all 'ZoneInterval' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<ZoneInterval> ZoneIntervals
        {
            get
            {
                // Built once from PocoInstance.ZoneIntervals. The handler is attached after the
                // fill.
                if (_zoneIntervals == null)
                {
                    _zoneIntervals = new Callemex.Data.Objects.TrackableCollection<ZoneInterval>();
                    foreach (var _entity in PocoInstance.ZoneIntervals)
                    {
                        _zoneIntervals.Add(_entity.GetOrCreateEntity<ZoneInterval>());
                    }
                    _zoneIntervals.CollectionChanged += FixupZoneIntervals;
                }
                return _zoneIntervals;
            }
        }


        /// <summary>
        /// Gets all 'IntervalRecord' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<IntervalRecord> IntervalRecords
        {
            get
            {
                // Built once from PocoInstance.IntervalRecords. The handler is attached after the
                // fill.
                if (_intervalRecords == null)
                {
                    _intervalRecords = new Callemex.Data.Objects.TrackableCollection<IntervalRecord>();
                    foreach (var _entity in PocoInstance.IntervalRecords)
                    {
                        _intervalRecords.Add(_entity.GetOrCreateEntity<IntervalRecord>());
                    }
                    _intervalRecords.CollectionChanged += FixupIntervalRecords;
                }
                return _intervalRecords;
            }
        }


        /// <summary>
        /// Gets all 'ProductionDispositionHistory' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<ProductionDispositionHistory> ProductionDispositionHistories
        {
            get
            {
                // Built once from PocoInstance.ProductionDispositionHistories. The handler is
                // attached after the fill.
                if (_productionDispositionHistories == null)
                {
                    _productionDispositionHistories = new Callemex.Data.Objects.TrackableCollection<ProductionDispositionHistory>();
                    foreach (var _entity in PocoInstance.ProductionDispositionHistories)
                    {
                        _productionDispositionHistories.Add(_entity.GetOrCreateEntity<ProductionDispositionHistory>());
                    }
                    _productionDispositionHistories.CollectionChanged += FixupProductionDispositionHistories;
                }
                return _productionDispositionHistories;
            }
        }


        /// <summary>
        /// Gets all 'LeaseName' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public LeaseName LeaseName
        {
           get
           {
                // Loaded lazily from PocoInstance.LeaseName. Null is checked again on every read,
                // and a cached entity is kept.
                if (_leaseName == null && PocoInstance.LeaseName != null)
                {
                    _leaseName = PocoInstance.LeaseName.GetOrCreateEntity<LeaseName>();
                }
                return _leaseName;
            }
            set
            {
                // Reads the getter first so _previousValue is the loaded old entity. An equal
                // reference is ignored and null always passes.
                if (!ReferenceEquals(LeaseName, value) || value == null)
                {
                   var _previousValue = _leaseName;
                    _leaseName = value;
                    PocoInstance.LeaseName = value == null ? null : value.PocoInstanceLeaseName;
                    FixupLeaseName(_previousValue, false);
                    OnNavigationPropertyChanged("LeaseName");
                }
            }
        }


        /// <summary>
        /// Gets all 'ProductionVolumeHistory' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<ProductionVolumeHistory> ProductionVolumeHistories
        {
            get
            {
                // Built once from PocoInstance.ProductionVolumeHistories. The handler is attached
                // after the fill.
                if (_productionVolumeHistories == null)
                {
                    _productionVolumeHistories = new Callemex.Data.Objects.TrackableCollection<ProductionVolumeHistory>();
                    foreach (var _entity in PocoInstance.ProductionVolumeHistories)
                    {
                        _productionVolumeHistories.Add(_entity.GetOrCreateEntity<ProductionVolumeHistory>());
                    }
                    _productionVolumeHistories.CollectionChanged += FixupProductionVolumeHistories;
                }
                return _productionVolumeHistories;
            }
        }


        /// <summary>
        /// Gets all 'ProductionImportedCumulative' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<ProductionImportedCumulative> ProductionImportedCumulatives
        {
            get
            {
                // Built once from PocoInstance.ProductionImportedCumulatives. The handler is
                // attached after the fill.
                if (_productionImportedCumulatives == null)
                {
                    _productionImportedCumulatives = new Callemex.Data.Objects.TrackableCollection<ProductionImportedCumulative>();
                    foreach (var _entity in PocoInstance.ProductionImportedCumulatives)
                    {
                        _productionImportedCumulatives.Add(_entity.GetOrCreateEntity<ProductionImportedCumulative>());
                    }
                    _productionImportedCumulatives.CollectionChanged += FixupProductionImportedCumulatives;
                }
                return _productionImportedCumulatives;
            }
        }


        /// <summary>
        /// Gets all 'ProductionCumulativeCustomized' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<ProductionCumulativeCustomized> ProductionCumulativeCustomizeds
        {
            get
            {
                // Built once from PocoInstance.ProductionCumulativeCustomizeds. The handler is
                // attached after the fill.
                if (_productionCumulativeCustomizeds == null)
                {
                    _productionCumulativeCustomizeds = new Callemex.Data.Objects.TrackableCollection<ProductionCumulativeCustomized>();
                    foreach (var _entity in PocoInstance.ProductionCumulativeCustomizeds)
                    {
                        _productionCumulativeCustomizeds.Add(_entity.GetOrCreateEntity<ProductionCumulativeCustomized>());
                    }
                    _productionCumulativeCustomizeds.CollectionChanged += FixupProductionCumulativeCustomizeds;
                }
                return _productionCumulativeCustomizeds;
            }
        }


        /// <summary>
        /// Gets all 'ProductionCumulativeTotal' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<ProductionCumulativeTotal> ProductionCumulativeTotals
        {
            get
            {
                // Built once from PocoInstance.ProductionCumulativeTotals. The handler is attached
                // after the fill.
                if (_productionCumulativeTotals == null)
                {
                    _productionCumulativeTotals = new Callemex.Data.Objects.TrackableCollection<ProductionCumulativeTotal>();
                    foreach (var _entity in PocoInstance.ProductionCumulativeTotals)
                    {
                        _productionCumulativeTotals.Add(_entity.GetOrCreateEntity<ProductionCumulativeTotal>());
                    }
                    _productionCumulativeTotals.CollectionChanged += FixupProductionCumulativeTotals;
                }
                return _productionCumulativeTotals;
            }
        }


        /// <summary>
        /// Gets all 'PickedInterval' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<PickedInterval> PickedIntervals
        {
            get
            {
                // Built once from PocoInstance.PickedIntervals. The handler is attached after the
                // fill.
                if (_pickedIntervals == null)
                {
                    _pickedIntervals = new Callemex.Data.Objects.TrackableCollection<PickedInterval>();
                    foreach (var _entity in PocoInstance.PickedIntervals)
                    {
                        _pickedIntervals.Add(_entity.GetOrCreateEntity<PickedInterval>());
                    }
                    _pickedIntervals.CollectionChanged += FixupPickedIntervals;
                }
                return _pickedIntervals;
            }
        }


        /// <summary>
        /// Gets all 'DrillLostCirculation' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<DrillLostCirculation> DrillLostCirculations
        {
            get
            {
                // Built once from PocoInstance.DrillLostCirculations. The handler is attached
                // after the fill.
                if (_drillLostCirculations == null)
                {
                    _drillLostCirculations = new Callemex.Data.Objects.TrackableCollection<DrillLostCirculation>();
                    foreach (var _entity in PocoInstance.DrillLostCirculations)
                    {
                        _drillLostCirculations.Add(_entity.GetOrCreateEntity<DrillLostCirculation>());
                    }
                    _drillLostCirculations.CollectionChanged += FixupDrillLostCirculations;
                }
                return _drillLostCirculations;
            }
        }


        /// <summary>
        /// Gets all 'DrillMudReport' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<DrillMudReport> DrillMudReports
        {
            get
            {
                // Built once from PocoInstance.DrillMudReports. The handler is attached after the
                // fill.
                if (_drillMudReports == null)
                {
                    _drillMudReports = new Callemex.Data.Objects.TrackableCollection<DrillMudReport>();
                    foreach (var _entity in PocoInstance.DrillMudReports)
                    {
                        _drillMudReports.Add(_entity.GetOrCreateEntity<DrillMudReport>());
                    }
                    _drillMudReports.CollectionChanged += FixupDrillMudReports;
                }
                return _drillMudReports;
            }
        }


        /// <summary>
        /// Gets all 'DrillCasing' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<DrillCasing> DrillCasings
        {
            get
            {
                // Built once from PocoInstance.DrillCasings. The handler is attached after the
                // fill.
                if (_drillCasings == null)
                {
                    _drillCasings = new Callemex.Data.Objects.TrackableCollection<DrillCasing>();
                    foreach (var _entity in PocoInstance.DrillCasings)
                    {
                        _drillCasings.Add(_entity.GetOrCreateEntity<DrillCasing>());
                    }
                    _drillCasings.CollectionChanged += FixupDrillCasings;
                }
                return _drillCasings;
            }
        }


        /// <summary>
        /// Gets all 'DrillLiner' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<DrillLiner> DrillLiners
        {
            get
            {
                // Built once from PocoInstance.DrillLiners. The handler is attached after the
                // fill.
                if (_drillLiners == null)
                {
                    _drillLiners = new Callemex.Data.Objects.TrackableCollection<DrillLiner>();
                    foreach (var _entity in PocoInstance.DrillLiners)
                    {
                        _drillLiners.Add(_entity.GetOrCreateEntity<DrillLiner>());
                    }
                    _drillLiners.CollectionChanged += FixupDrillLiners;
                }
                return _drillLiners;
            }
        }


        /// <summary>
        /// Gets all 'BoreholeRemark' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<BoreholeRemark> BoreholeRemarks
        {
            get
            {
                // Built once from PocoInstance.BoreholeRemarks. The handler is attached after the
                // fill.
                if (_boreholeRemarks == null)
                {
                    _boreholeRemarks = new Callemex.Data.Objects.TrackableCollection<BoreholeRemark>();
                    foreach (var _entity in PocoInstance.BoreholeRemarks)
                    {
                        _boreholeRemarks.Add(_entity.GetOrCreateEntity<BoreholeRemark>());
                    }
                    _boreholeRemarks.CollectionChanged += FixupBoreholeRemarks;
                }
                return _boreholeRemarks;
            }
        }


        /// <summary>
        /// Gets all 'CompositeLogInterval' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<CompositeLogInterval> CompositeLogIntervals
        {
            get
            {
                // Built once from PocoInstance.CompositeLogIntervals. The handler is attached
                // after the fill.
                if (_compositeLogIntervals == null)
                {
                    _compositeLogIntervals = new Callemex.Data.Objects.TrackableCollection<CompositeLogInterval>();
                    foreach (var _entity in PocoInstance.CompositeLogIntervals)
                    {
                        _compositeLogIntervals.Add(_entity.GetOrCreateEntity<CompositeLogInterval>());
                    }
                    _compositeLogIntervals.CollectionChanged += FixupCompositeLogIntervals;
                }
                return _compositeLogIntervals;
            }
        }


        /// <summary>
        /// Gets all 'FormationTestHeader' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<FormationTestHeader> FormationTestHeaders
        {
            get
            {
                // Built once from PocoInstance.FormationTestHeaders. The handler is attached after
                // the fill.
                if (_formationTestHeaders == null)
                {
                    _formationTestHeaders = new Callemex.Data.Objects.TrackableCollection<FormationTestHeader>();
                    foreach (var _entity in PocoInstance.FormationTestHeaders)
                    {
                        _formationTestHeaders.Add(_entity.GetOrCreateEntity<FormationTestHeader>());
                    }
                    _formationTestHeaders.CollectionChanged += FixupFormationTestHeaders;
                }
                return _formationTestHeaders;
            }
        }


        /// <summary>
        /// Gets all 'ProductionTestHeader' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<ProductionTestHeader> ProductionTestHeaders
        {
            get
            {
                // Built once from PocoInstance.ProductionTestHeaders. The handler is attached
                // after the fill.
                if (_productionTestHeaders == null)
                {
                    _productionTestHeaders = new Callemex.Data.Objects.TrackableCollection<ProductionTestHeader>();
                    foreach (var _entity in PocoInstance.ProductionTestHeaders)
                    {
                        _productionTestHeaders.Add(_entity.GetOrCreateEntity<ProductionTestHeader>());
                    }
                    _productionTestHeaders.CollectionChanged += FixupProductionTestHeaders;
                }
                return _productionTestHeaders;
            }
        }


        /// <summary>
        /// Gets all 'Synthetics' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<Synthetic> Synthetics
        {
            get
            {
                // Built once from PocoInstance.Synthetics. The handler is attached after the fill.
                if (_synthetics == null)
                {
                    _synthetics = new Callemex.Data.Objects.TrackableCollection<Synthetic>();
                    foreach (var _entity in PocoInstance.Synthetics)
                    {
                        _synthetics.Add(_entity.GetOrCreateEntity<Synthetic>());
                    }
                    _synthetics.CollectionChanged += FixupSynthetics;
                }
                return _synthetics;
            }
        }


        /// <summary>
        /// Gets all 'Status' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public Status Status
        {
           get
           {
                // Holds at most one Status, or null. It is loaded lazily and kept once cached.
                if (_status == null && PocoInstance.Status != null)
                {
                    _status = PocoInstance.Status.GetOrCreateEntity<Status>();
                }
                return _status;
            }
            set
            {
                // Reads the getter first so _previousValue is the loaded old entity. An equal
                // reference is ignored and null always passes.
                if (!ReferenceEquals(Status, value) || value == null)
                {
                   var _previousValue = _status;
                    _status = value;
                    PocoInstance.Status = value == null ? null : value.PocoInstanceStatus;
                    FixupStatus(_previousValue, false);
                    OnNavigationPropertyChanged("Status");
                }
            }
        }


        /// <summary>
        /// Gets all 'FormationName' entities for a given 'Borehole'.
        /// </summary>
        [DataMember]
        public FormationName FormationName
        {
           get
           {
                // Loaded lazily from PocoInstance.FormationName. This reference is separate from
                // ProducingFormation.
                if (_formationName == null && PocoInstance.FormationName != null)
                {
                    _formationName = PocoInstance.FormationName.GetOrCreateEntity<FormationName>();
                }
                return _formationName;
            }
            set
            {
                // Reads the getter first so _previousValue is the loaded old entity. An equal
                // reference is ignored and null always passes.
                if (!ReferenceEquals(FormationName, value) || value == null)
                {
                   var _previousValue = _formationName;
                    _formationName = value;
                    PocoInstance.FormationName = value == null ? null : value.PocoInstanceFormationName;
                    FixupFormationName(_previousValue, false);
                    OnNavigationPropertyChanged("FormationName");
                }
            }
        }
        #endregion
    }
}
