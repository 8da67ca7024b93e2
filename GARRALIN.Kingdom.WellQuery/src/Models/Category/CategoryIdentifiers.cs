/*
 * String constants naming query categories, where each value is the text a category is known by
 * rather than a numeric code. They are grouped loosely by subject: well header fields, deviation
 * surveys, formation tops, completions, logs, production, dates and location systems. Several
 * categories come as a base key plus a companion whose value ends in "Subcategory", and some have
 * a "List" variant. ICategoryFactory.Create takes a category name as a string, and its
 * documentation points here for the accepted values, so these strings act as the keys that tie a
 * requested name to a category.
 */
namespace GARRALIN.Kingdom.WellQuery.Models.Category
{
    /// <summary>
    /// The class is not static but holds only const members, so it is used through the type name
    /// and an instance gives access to nothing. Public const values are copied by C# into every
    /// assembly compiled against them, so a changed value reaches other assemblies only after they
    /// are rebuilt.
    /// </summary>
    public class CategoryIdentifiers
    {
        /// <summary>
        /// Unlike most values here, this one has no spaces between its words; FracData and
        /// NEandOhio are the only multiword values written that way, so text built by joining
        /// spaced words will not match them.
        /// </summary>
        public const string FracData = "FracData";
        public const string UWI = "UWI";
        public const string AlternateUWI = "Alternate UWI";
        public const string BoreholeName = "Borehole Name";
        public const string WellName = "Well Name";
        public const string WellNumber = "Well Number";
        public const string WellLabel = "Well Label";
        public const string Operator = "Operator";
        /// <summary>
        /// Operator, Original Operator and Historical Operator are three separate keys. A lookup by
        /// substring would match all three because each contains "Operator", so exact comparison is
        /// what keeps them apart.
        /// </summary>
        public const string OriginalOperator = "Original Operator";
        public const string HistoricalOperator = "Historical Operator";
        public const string LeaseName = "Lease Name";
        public const string LeaseNumber = "Lease Number";
        public const string ProducingField = "Producing Field";
        public const string ProducingFormation = "Producing Formation";
        public const string WellSymbol = "Well Symbol";
        public const string ActiveElevationReference = "Active Elevation Reference";
        public const string ActiveDatumType = "Active Datum Type";
        public const string TotalDepth = "Total Depth";
        public const string FormationAtTotalDepth = "Formation at Total Depth";
        public const string County = "County";
        public const string Country = "Country";
        public const string State = "State";
        /// <summary>
        /// The value drops "Status" from the constant name ("Elevation Lock"), as
        /// SurfaceLocationLockStatus does two lines below. Code that derives the text from the
        /// constant name would therefore not find these categories.
        /// </summary>
        public const string ElevationLockStatus = "Elevation Lock";
        public const string SpudDate = "Spud Date";
        public const string SurfaceLocationLockStatus = "Surface Location Lock";
        /// <summary>
        /// "Deviation Survey List", "Deviation Survey" and "Deviation Survey Type" are distinct
        /// keys. More survey categories (dates, reference type, max inclination, TD range, 2pt,
        /// multiple surveys) are declared further down, so the group is not contiguous.
        /// </summary>
        public const string DeviationSurveyList = "Deviation Survey List";
        public const string DeviationSurvey = "Deviation Survey";
        public const string DeviationSurveyType = "Deviation Survey Type";
        public const string FormationTopList = "Formation Top List";
        /// <summary>
        /// The base value is "Formation Top Data", and the companion on the next line appends "
        /// Subcategory" to that value, not to the constant name. The same value-plus-suffix pattern
        /// holds for PickedIntervalData, SyntheticSeismogramData, FormationTopDepthRange and most
        /// other pairs below.
        /// </summary>
        public const string FormationTop = "Formation Top Data";
        public const string FormationTopDataSubcategory = "Formation Top Data Subcategory";
        public const string FormationTopByAuthor = "Formation Top by Author";
        public const string FormationTopSource = "Formation Top Source";
        public const string FaultCutList = "Fault Cut List";
        public const string FaultCut = "Fault Cut";
        public const string PickedIntervalList = "Picked Interval List";
        public const string FormationTestsData = "Formation Tests Data";
        public const string MonthlyProduction = "Monthly Production";
        public const string CasingData = "Casing Data";
        public const string ShowData = "Show Data";
        public const string DrillingEventsLiners = "Drilling Events Liners";
        public const string DrillingEventsLogs = "Drilling Events Logs";
        public const string DrillingEventsLostCirculations = "Drilling Events Lost Circulation";
        public const string DrillingEventsMudReports = "Drilling Events Mud Report";
        public const string DrillingEventsObjectives = "Drilling Events Objective";
        public const string PerforationData = "Perforation Data";
        public const string WithCompletionHeaders = "With Completion Headers";
        /// <summary>
        /// These constants all start with WithCompletion, but every value except the headers one
        /// leaves out "Completion"; for example WithCompletionPackers is "With Packers".
        /// </summary>
        public const string WithCompletionPackers = "With Packers";
        public const string WithCompletionSqueezes = "With Squeezes";
        public const string WithCompletionTubingEquipment = "With Tubing Equipment";
        public const string WithCompletionTubing = "With Tubing";
        public const string CoredIntervalData = "Cored Interval Data";
        public const string LatestCompletionDate = "Latest Completion Date";
        public const string ProductionDataFormationList = "Production Data Formation List";
        public const string ProductionTests = "Production Tests";
        public const string ProductionTestsFormationList = "Production Tests Formation List";
        /// <summary>
        /// The constant name is shortened while its value is the full phrase "Completion
        /// Perforation Depth Range", so the two cannot be derived from each other.
        /// </summary>
        public const string PerfDepthsComp = "Completion Perforation Depth Range";
        public const string DigitalLogCurveData = "Digital Log Curve Data";
        public const string RasterLogCurveData = "Raster Log Curve Data";
        public const string FormationTopsRepeated = "Formation Tops Repeated";
        public const string RasterLogCurveNameList = "Raster Log Curve Name List";
        public const string DigitalLogCurveNameList = "Digital Log Curve Name List";
        /// <summary>
        /// This companion pairs with DigitalLogCurveNameList two lines up: its value is that base
        /// value followed by " Subcategory".
        /// </summary>
        public const string DigitalLogCurveNameListSubcategory= "Digital Log Curve Name List Subcategory";
		public const string CompositeLogList = "Composite Log List";
        public const string BoreholeNote = "Borehole Notes";
        public const string CalculatedCumulativeProduction = "Calculated Cumulative Production";
        public const string ImportedCumulativeProduction = "Imported Cumulative Production";
        public const string FormationTopQuality = "Formation Top Quality";
        public const string FormationTopQualitySubcategory = "Formation Top Quality Subcategory";
        /// <summary>
        /// Location-range keys take several forms: "XY Range" here, "Lat Lon Limits" and "Within
        /// Radius" further down, each a separate category.
        /// </summary>
        public const string XYLocationRange = "XY Range";
        public const string SyntheticSeismogramList = "Synthetic Seismogram List";
        public const string SyntheticSeismogramData = "Synthetic Seismogram Data";
        public const string SyntheticSeismogramDataSubcategory = "Synthetic Seismogram Data Subcategory";
        public const string PickedIntervalData = "Picked Interval Data";
        public const string PickedIntervalDataSubcategory = "Picked Interval Data Subcategory";
        public const string FormationTopDepthRange = "Formation Top Depth Range";
        public const string FormationTopDepthRangeSubcategory = "Formation Top Depth Range Subcategory";
        /// <summary>
        /// The value is "Survey Location", without the "3D" that appears in the constant name.
        /// </summary>
        public const string Survey3DLocation = "Survey Location";
        public const string IPPerfDepthRange = "IP Perf Depth Range";
        public const string ZoneAttributes = "Zone Attributes";
        public const string DigitalLogCurveMean = "Digital Log Curve Mean";
        public const string DigitalLogCurveType = "Digital Log Curve Type";
        public const string DigitalLogCurveTypeSubcategory = "Digital Log Curve Type Subcategory";
        public const string RasterLogCurveType = "Raster Log Curve Type";
        /// <summary>
        /// TdChart and TdChartList differ in their last word: "Time Depth Chart Data" versus "Time
        /// Depth Chart Name". Likewise IntervalList is "Interval Name" and SubsetList on the next
        /// line is "Named Subset", so a "List" constant does not imply "List" in its value.
        /// </summary>
        public const string TdChart = "Time Depth Chart Data";
        public const string SubsetList = "Named Subset";
        public const string CumProductionVolumeRange = "Cum Production Volume Range";
        public const string WithWellPlan = "With Well Plan";
        public const string NativeSqlStatement = "Native SQL Statement";
        /// <summary>
        /// Creation and last-modified date keys for well headers, formation tops, deviation surveys
        /// and zone attributes follow. Only the formation top and zone attribute dates have a
        /// Subcategory companion.
        /// </summary>
        public const string WellHeaderCreateDate = "Well Header Create Date";
        public const string WellHeaderLastModifiedDate = "Well Header Last Modified Date";
        public const string FormationTopLastModifiedDate = "Formation Top Last Modified Date";
        public const string FormationTopLastModifiedDateSubcategory = "Formation Top Last Modified Date Subcategory";
        public const string DeviationSurveyCreateDate = "Deviation Survey Create Date";
        public const string DeviationSurveyLastModifiedDate = "Deviation Survey Last Modified Date";
        public const string ZoneAttributeLastModifiedDate = "Zone Attribute Last Modified Date";
        public const string ZoneAttributeLastModifiedDateSubcategory = "Zone Attribute Last Modified Date Subcategory";
        /// <summary>
        /// The value leaves out the "North" that appears in the constant name.
        /// </summary>
        public const string DeviationSurveyNorthReferenceType = "Deviation Survey Reference Type";
        public const string ProducingFormationSource = "Producing Formation Source";
        public const string RasterLogCurveNameListSubcategory = "Raster Log Curve Name List Subcategory";
        /// <summary>
        /// This value contains "List", while RasterLogCurveType is just "Raster Log Curve Type".
        /// Appending " Subcategory" to the base value therefore does not give this key, unlike most
        /// other pairs.
        /// </summary>
        public const string RasterLogCurveTypeListSubcategory = "Raster Log Curve Type List Subcategory";
        public const string DigitalLogCurveSource = "Digital Log Curve Source";
        public const string RasterLogCurveSource = "Raster Log Curve Source";
        public const string HoleDirection = "Hole Direction";
        public const string PermitDate = "Permit Date";
        /// <summary>
        /// The value reads "Rig On Site Date", longer than the constant name.
        /// </summary>
        public const string RigDate = "Rig On Site Date";
        public const string AbandonmentDate = "Abandonment Date";
        public const string CompletionDate = "Completion Date";
        public const string CompletionType = "Completion Type";
        public const string InitialCompletionDate = "Initial Completion Date";
        public const string DeviationSurveyInclination = "Deviation Survey Max Inclination";
        public const string IntervalData = "Interval Data";
        public const string IntervalDataSubcategory = "Interval Data Subcategory";
        public const string IntervalAttributes = "Interval Attributes";
        public const string TdChartList = "Time Depth Chart Name";
        public const string FaultCutDataSubcategory = " Fault Cut Data Subcategory";
        /// <summary>
        /// The location-system keys here and at 336-339 use a single short word as their value
        /// ("Congressional", "Footage", "Offshore", "Texas", "NEandOhio"), although each constant
        /// name ends in "Location".
        /// </summary>
        public const string CongressionalLocation = "Congressional";
        public const string WaterDepth = "Water Depth";
        public const string IntervalList = "Interval Name";
        /// <summary>
        /// The two digital-curve range keys say "Digital Curves", not "Digital Log Curve" as the
        /// other digital log keys do.
        /// </summary>
        public const string DigitalLogTd = "Digital Curves at TD Range";
        public const string DigitalLogDeviationSurveyRange = "Digital Curves at Deviation Survey Range";
        public const string DeviationSurvey2Pt = "Deviation Survey 2pt";
        public const string CompletionObservationNumber = "Completion Observation Number";
        public const string DigitalLogCurveLastModifiedDate = "Digital Log Curve Last Modified Date";
        public const string DigitalLogCurveCreateDate = "Digital Log Curve Create Date";
        public const string PerforationFormationName = "Perforation Formation Name";
        public const string LatLongLimits = "Lat Lon Limits";
        public const string WithinRadius = "Within Radius";
        public const string ProducingReservoir = "Producing Reservoir";
        public const string ProductionActivityType = "Production Activity Type";
        public const string SurfaceBottomDistance = "Distace between Surface and Bottomhole";
        public const string FormationTopRemarks = "Formation Top Remarks";
        public const string FootageLocation = "Footage";
        public const string OffshoreLocation = "Offshore";
        public const string TexasLocation = "Texas";
        public const string NEandOhioLocation = "NEandOhio";
        public const string RasterLogCurveScale = "Raster Log Curve Scale";
        public const string RasterLogCurveAliases = "Raster Log Curve Aliases";
        public const string CompletionPerfType = "Completion Perf Type";
        public const string FormationTestType = "Formation Test Type";
        /// <summary>
        /// Raster log curves have four audit keys (create date, create by, last modified date, last
        /// modified by), while digital log curves above have only the two date keys.
        /// </summary>
        public const string RasterLogCurveCreateDate = "Raster Log Curve Create Date";
        public const string RasterLogCurveCreateBy = "Raster Log Curve Create By";
        public const string RasterLogCurveLastModifiedDate = "Raster Log Curve Last Modified Date";
        public const string RasterLogCurveLastModifiedBy = "Raster Log Curve Last Modified By";
        public const string WithCoreAnalysisData = "With Core Analysis Data";
        public const string WithCoreDescriptionData = "With Core Description Data";
        public const string WithCoreSampleAnalysisData = "With Core Sample Analysis Data";
        public const string CompletionPerfSource = "Completion Perf Source";
        public const string DigitalLogCurveUnit = "Digital Log Curve Unit";
        public const string WithBoreholeRemarks = "With Borehole Remarks";
        /// <summary>
        /// The date-range key and its Subcategory companion on the next line follow the usual
        /// value-plus-suffix pattern.
        /// </summary>
        public const string MonthlyProductionDateRange = "Monthly Production Date Range";
        public const string MonthlyProductionDateRangeSubcategory = "Monthly Production Date Range Subcategory";
        public const string DeviationSurveyTdRange = "Deviation Survey at TD Range";
        public const string WellsWithMultipleBoreholes = "Wells with Multiple Boreholes";
        public const string WithMultipleDeviationSurveys = "With Mutiple Deviation Surveys";
        /// <summary>
        /// This is a separate key from the Elevation Lock and Surface Location Lock categories,
        /// even though all three refer to a lock.
        /// </summary>
        public const string LockedBoreholes = "Locked Boreholes";
    }
}
