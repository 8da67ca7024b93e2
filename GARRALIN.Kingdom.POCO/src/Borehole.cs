/*
 * Holds one Borehole row and its related data as plain settable properties: the row's ids and
 * values, single related objects such as Well, Operator and Status, and 42 collections of child
 * rows. The constructor gives each of the 42 collections an empty HashSet, so a new borehole can
 * take children at once, but any setter can still replace a collection with null. Nothing keeps an
 * id and its matching object in step, because each is a separate auto-property.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the Borehole table.
    /// </summary>
    public partial class Borehole : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Each line only assigns a fresh empty set to its own property, so their order does not
        /// matter. A collection property added to the class needs a line here as well, or it starts
        /// as null.
        /// </summary>
        public Borehole()
        {
            this.ActiveDeviations = new HashSet<ActiveDeviation>();
            this.DeviationSurveys = new HashSet<DeviationSurvey>();
            this.TimeDepthDatas = new HashSet<TimeDepthData>();
            this.LogDatas = new HashSet<LogData>();
            this.Geophones = new HashSet<Geophone>();
            this.CompletionHeaders = new HashSet<CompletionHeader>();
            this.CoreRecoveryOperations = new HashSet<CoreRecoveryOperation>();
            this.CompletionTubings = new HashSet<CompletionTubing>();
            this.BottomLocationEvents = new HashSet<BottomLocationEvent>();
            this.TubingEquipments = new HashSet<TubingEquipment>();
            this.CompletionPackers = new HashSet<CompletionPacker>();
            this.FormationTopPicks = new HashSet<FormationTopPick>();
            this.DrillLogs = new HashSet<DrillLog>();
            this.DrillObjectives = new HashSet<DrillObjective>();
            this.DrillShows = new HashSet<DrillShow>();
            this.FaultCutPicks = new HashSet<FaultCutPick>();
            this.BoreholeNoteTexts = new HashSet<BoreholeNoteText>();
            this.CompletionSqueezes = new HashSet<CompletionSqueeze>();
            this.RasterLogFiles = new HashSet<RasterLogFile>();
            this.ZoneIntervals = new HashSet<ZoneInterval>();
            this.IntervalRecords = new HashSet<IntervalRecord>();
            this.ProductionDispositionHistories = new HashSet<ProductionDispositionHistory>();
            this.ProductionVolumeHistories = new HashSet<ProductionVolumeHistory>();
            this.ProductionImportedCumulatives = new HashSet<ProductionImportedCumulative>();
            this.ProductionCumulativeCustomizeds = new HashSet<ProductionCumulativeCustomized>();
            this.ProductionCumulativeTotals = new HashSet<ProductionCumulativeTotal>();
            this.PickedIntervals = new HashSet<PickedInterval>();
            this.DrillLostCirculations = new HashSet<DrillLostCirculation>();
            this.DrillMudReports = new HashSet<DrillMudReport>();
            this.DrillCasings = new HashSet<DrillCasing>();
            this.DrillLiners = new HashSet<DrillLiner>();
            this.BoreholeRemarks = new HashSet<BoreholeRemark>();
            this.CompositeLogIntervals = new HashSet<CompositeLogInterval>();
            this.FormationTestHeaders = new HashSet<FormationTestHeader>();
            this.ProductionTestHeaders = new HashSet<ProductionTestHeader>();
            this.Synthetics = new HashSet<Synthetic>();
            this.BoreholeFootage = new HashSet<BoreholeFootage>();
            this.BoreholeTownshipRange = new HashSet<BoreholeTownshipRange>();
            this.BoreholeLandingFootage = new HashSet<BoreholeLandingFootage>();
            this.BoreholeTexas = new HashSet<BoreholeTexas>();
            this.BoreholeNEandOhio = new HashSet<BoreholeNEandOhio>();
            this.BoreholeOffshore = new HashSet<BoreholeOffshore>();
        }

        /// <summary>
        /// These 26 collections, like the ten and the six further down, are virtual, so a derived
        /// type may override their accessors. The sets made in the constructor are only starting
        /// values.
        /// </summary>
        public virtual ICollection<ActiveDeviation> ActiveDeviations { get; set; }
        public virtual ICollection<DeviationSurvey> DeviationSurveys { get; set; }
        public virtual ICollection<TimeDepthData> TimeDepthDatas { get; set; }
        public virtual ICollection<LogData> LogDatas { get; set; }
        public virtual ICollection<Geophone> Geophones { get; set; }
        public virtual ICollection<CompletionHeader> CompletionHeaders { get; set; }
        public virtual ICollection<CoreRecoveryOperation> CoreRecoveryOperations { get; set; }
        public virtual ICollection<CompletionTubing> CompletionTubings { get; set; }
        public virtual ICollection<BottomLocationEvent> BottomLocationEvents { get; set; }
        public virtual ICollection<TubingEquipment> TubingEquipments { get; set; }
        public virtual ICollection<CompletionPacker> CompletionPackers { get; set; }
        public virtual ICollection<FormationTopPick> FormationTopPicks { get; set; }
        public virtual ICollection<DrillLog> DrillLogs { get; set; }
        public virtual ICollection<DrillObjective> DrillObjectives { get; set; }
        public virtual ICollection<DrillShow> DrillShows { get; set; }
        public virtual ICollection<FaultCutPick> FaultCutPicks { get; set; }
        public virtual ICollection<BoreholeNoteText> BoreholeNoteTexts { get; set; }
        public virtual ICollection<CompletionSqueeze> CompletionSqueezes { get; set; }
        public virtual ICollection<RasterLogFile> RasterLogFiles { get; set; }
        public virtual ICollection<ZoneInterval> ZoneIntervals { get; set; }
        public virtual ICollection<IntervalRecord> IntervalRecords { get; set; }
        public virtual ICollection<ProductionDispositionHistory> ProductionDispositionHistories { get; set; }
        public virtual ICollection<ProductionVolumeHistory> ProductionVolumeHistories { get; set; }
        public virtual ICollection<ProductionImportedCumulative> ProductionImportedCumulatives { get; set; }
        public virtual ICollection<ProductionCumulativeCustomized> ProductionCumulativeCustomizeds { get; set; }
        public virtual ICollection<ProductionCumulativeTotal> ProductionCumulativeTotals { get; set; }
        /// <summary>
        /// OriginalOperatorId, PreviousOperatorId and OperatorId each sit beside a WellOperator
        /// object: OriginalOperator, PreviousOperator and Operator. All three ids are nullable, and
        /// setting an id leaves its object unchanged.
        /// </summary>
        public int? OriginalOperatorId { get; set; }
        /// <summary>
        /// ProducingFormationId goes with ProducingFormation, and FormationNameId goes with
        /// FormationName. These are two separate references to the FormationName type, and nothing
        /// here makes them agree.
        /// </summary>
        public int? ProducingFormationId { get; set; }
        /// <summary>
        /// The landing location is stored twice, as X/Y and as Lat/Long, all nullable. Nothing in
        /// this class derives one pair from the other or checks that they match.
        /// </summary>
        public double? LandingLocation_X { get; set; }
        public double? LandingLocation_Y { get; set; }
        public double? LandingLocation_Lat { get; set; }
        public double? LandingLocation_Long { get; set; }
        /// <summary>
        /// AlternateUWI is a second identifier text beside Uwi, and neither is checked for format
        /// or uniqueness in this class.
        /// </summary>
        public string AlternateUWI { get; set; }
        public string ProducingFormationSource { get; set; }
        public string HoleDirection { get; set; }
        /// <summary>
        /// These event dates, like SpudDate further down, are nullable, so null stands for a date
        /// that was not recorded.
        /// </summary>
        public DateTime? PermitDate { get; set; }
        public DateTime? CompletionDate { get; set; }
        public DateTime? RigDate { get; set; }
        public DateTime? AbandonmentDate { get; set; }
        public double? WaterDepth { get; set; }
        /// <summary>
        /// CreateById and LastModifyById are ints, while CreateBy and LastModifyBy further down
        /// hold text. The four are independent properties and are not kept in step.
        /// </summary>
        public int? CreateById { get; set; }
        public int? LastModifyById { get; set; }
        /// <summary>
        /// Symbol, ProducingField and Well stand beside SymbolId, ProducingFieldId and WellId,
        /// which are declared further down and are not updated when these objects change.
        /// </summary>
        public virtual Symbol Symbol { get; set; }
        public virtual ProducingField ProducingField { get; set; }
        public virtual Well Well { get; set; }
        public string Uwi { get; set; }
        public string Name { get; set; }
        public string BoreholeNumber { get; set; }
        /// <summary>
        /// ActiveTimeDepthDataId has no matching object property, only the TimeDepthDatas
        /// collection above, and nothing checks that it names one of that collection's rows.
        /// </summary>
        public int? ActiveTimeDepthDataId { get; set; }
        public int? Flags { get; set; }
        public int? LoadFormat { get; set; }
        /// <summary>
        /// Both depths are nullable, and nothing here requires either one to be set or TopDepth to
        /// lie above BottomDepth.
        /// </summary>
        public double? TopDepth { get; set; }
        public double? BottomDepth { get; set; }
        public int? SymbolId { get; set; }
        public int? StatusId { get; set; }
        public int? FormationNameId { get; set; }
        public DateTime? SpudDate { get; set; }
        public int? OperatorId { get; set; }
        public int? LeaseNameId { get; set; }
        public int? ProducingFieldId { get; set; }
        /// <summary>
        /// WellId is the only non-nullable id in this class, so it reads 0 on a new borehole until
        /// set, while the ids around it read null.
        /// </summary>
        public int WellId { get; set; }
        public string LeaseNumber { get; set; }
        public DateTime? CreateDate { get; set; }
        public string CreateBy { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public int? PreviousOperatorId { get; set; }
        /// <summary>
        /// WellPlan has no id property beside it in this class.
        /// </summary>
        public virtual WellPlan WellPlan { get; set; }
        public virtual WellOperator OriginalOperator { get; set; }
        public virtual WellOperator PreviousOperator { get; set; }
        public virtual WellOperator Operator { get; set; }
        public virtual FormationName ProducingFormation { get; set; }
        public virtual LeaseName LeaseName { get; set; }
        /// <summary>
        /// These ten collections are also filled with empty sets by the constructor.
        /// </summary>
        public virtual ICollection<PickedInterval> PickedIntervals { get; set; }
        public virtual ICollection<DrillLostCirculation> DrillLostCirculations { get; set; }
        public virtual ICollection<DrillMudReport> DrillMudReports { get; set; }
        public virtual ICollection<DrillCasing> DrillCasings { get; set; }
        public virtual ICollection<DrillLiner> DrillLiners { get; set; }
        public virtual ICollection<BoreholeRemark> BoreholeRemarks { get; set; }
        public virtual ICollection<CompositeLogInterval> CompositeLogIntervals { get; set; }
        public virtual ICollection<FormationTestHeader> FormationTestHeaders { get; set; }
        public virtual ICollection<ProductionTestHeader> ProductionTestHeaders { get; set; }
        public virtual ICollection<Synthetic> Synthetics { get; set; }
        public virtual Status Status { get; set; }
        public virtual FormationName FormationName { get; set; }
        /// <summary>
        /// These six location collections have singular names, but each holds any number of rows.
        /// The BoreholeLandingFootage and BoreholeOffshore elements each carry their own BoreholeId
        /// and Borehole.
        /// </summary>
        public virtual ICollection<BoreholeFootage> BoreholeFootage { get; set; }
        public virtual ICollection<BoreholeTownshipRange> BoreholeTownshipRange { get; set; }
        public virtual ICollection<BoreholeLandingFootage> BoreholeLandingFootage { get; set; }
        public virtual ICollection<BoreholeTexas> BoreholeTexas { get; set; }
        public virtual ICollection<BoreholeNEandOhio> BoreholeNEandOhio { get; set; }
        public virtual ICollection<BoreholeOffshore> BoreholeOffshore { get; set; }
    }
}
