/*
 * Computes depth-sampled fracture statistics from an image pick set and writes them as curves into
 * a regular output curve set of the well. Analyze runs a fixed sequence. Initialize resolves the
 * well, the depth unit and the output set. Input curves are found, and analysis intervals are
 * built, clipped and snapped to the output grid. Qualifying picks are loaded and sorted by
 * adjusted depth, and output curves are created. Each interval is then sampled, counted,
 * finalized, cumulated and written. The steps share state through fields set by earlier steps, so
 * their order matters. Per-type arrays are indexed by position in NewTargetFractureTypes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Internal;
using FENVITEC.IP.API.UI.Core;
using FENVITEC.IP.API.UI.Core.MinimalInterfaces;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Filters;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Methods;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.ImageAnalysis.Data.Export;
using FENVITEC.IP.ImageAnalysis.Data.Statistics;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.ImageAnalysis.DipAnalysis;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Views.UserControls;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.Wells;
using FENVITEC.IP.Services.Interfaces.LogPlot;
using FENVITEC.IP.Services.Interfaces.Messaging;
using FENVITEC.IP.Services.Interfaces.UI;
using FENVITEC.IP.Services.Interfaces.Curves;
using FENVITEC.IP.Services.ServiceExceptions;
using FENVITEC.IP.UI.Measurements;
using FENVITEC.IP.UI.DataEntry;
using FENVITEC.IP.Core.Services;
using FENVITEC.IP.Core.Services.DatabaseManagement;
using FENVITEC.IP.Core.Services.Messaging;
using FENVITEC.IP.Core.Services.UI;
using FENVITEC.IP.Core.Services.WellData;
using FENVITEC.IP.Core.Services.LogPlot;
using FENVITEC.IP.Core.Services.FileIO.Curves.GeoFrame.Stores;
using FENVITEC.IP.Core.Utils;
using Waitmes.Units;

namespace FENVITEC.IP.ImageAnalysis.FractureAnalysis
{
    /// <summary>
    /// Calculator of fracture statistics
    /// </summary>
    public class FractureAnalyzer
    {
        /// <summary>
        /// Curve info
        /// </summary>
        protected class CurveInfo
        {
            /// <summary/>
            public string Name;
            /// <summary/>
            public string Units;
            /// <summary/>
            public string Description;
            /// <summary/>
            public CurveInfo(string name, string units, string descrip)
            {
                // Holds the three strings that GetCurveInfo assembles and CreateOutputCurves hands
                // to FindOrCreateCurve for one output curve.
                Name = name;
                Units = units;
                Description = descrip;
            }
        }
        /// <summary>
        /// Analysis interval
        /// </summary>
        public struct AnalysisInterval
        {
            /// <summary/>
            public double TopDepth;
            /// <summary/>
            public double BottomDepth;
            /// <summary/>
            public AnalysisInterval(double top, double bottom)
            {
                // A value type, so copies made by foreach or by assignment are independent. Code
                // that adjusts interval depths must write back through the array element, as
                // AlignAnalysisIntervals does.
                TopDepth = top;
                BottomDepth = bottom;
            }
        }
        /// <summary>
        /// Fracture
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("{Depth} {Type}")]
        public class Fracture
        {
            /// <summary/>
            public DipInformation Dip;
            /// <summary/>
            public string Name;
            /// <summary/>
            public double Depth;
            /// <summary/>
            public double TopDepth;
            /// <summary/>
            public double BottomDepth;
            /// <summary/>
            public bool HasHoleAzimuthAndDeviation;
            /// <summary>
            /// Azimuth of borehole, in degrees
            /// </summary>
            public double HoleAzimuth_deg;
            /// <summary>
            /// Deviation of borehole, in degrees
            /// </summary>
            public double HoleDeviation_deg;
            /// <summary>
            /// Terzaghi weighting factor
            /// </summary>
            public double Weighting;

            /// <summary/>
            public DataTypes Type { get { return Dip.DataType.Type; } }
            /// <summary>
            /// Azimuth of fracture
            /// </summary>
            public double Azimuth_rad { get { return Dip.Orientation.Azimuth.ValueAsRadians; } }
            /// <summary>
            /// Angle of pole to fracture from horizontal, in radians
            /// </summary>
            public double Angle_rad { get { return Dip.Orientation.Angle.ValueAsRadians; } }

            /// <summary/>
            public Fracture() { }

            /// <summary>
            /// Constructor for unit testing
            /// </summary>
            public Fracture(IWell well, string pickSetName, double fractureDepth, string fractureName,
                DataTypes type, double azimuth_deg, double angle_deg, double holeAz_deg, double holeDev_deg)
            {
                // Builds a standalone fracture: a new pick set and a SurfaceType pick of the given
                // type carry an oriented dip at the given depth. Hole azimuth and deviation are
                // taken as given and marked present, so weighting can run without curves. TopDepth
                // and BottomDepth stay 0.
                PlanarOrientation o = new PlanarOrientation();
                o.Azimuth.Value = azimuth_deg;
                o.Angle.Value = angle_deg;

                // The raw depth is also stored in Depth below, which is what the counting code
                // reads; this Scalar only feeds the DipInformation.
                Scalar depth = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.WellboreDepth), fractureDepth);

                ImagePickSet pickSet = new ImagePickSet(well, pickSetName, string.Empty);
                PickBase pick = new SurfaceType(type, pickSet);
                Dip = new DipInformation(pick, depth, o, DipOrientator.Orientation.Oriented);

                Depth = fractureDepth;
                HoleAzimuth_deg = holeAz_deg;
                HoleDeviation_deg = holeDev_deg;
                HasHoleAzimuthAndDeviation = true;

                Name = fractureName;
            }
            /// <summary/>
            public Fracture(DipInformation theDip, double theDepth)
            {
                // Depth is the adjusted depth computed by GetPickDips, which can differ from the
                // dip's own depth. All window tests and sorting use this value.
                Dip = theDip;
                Depth = theDepth;
            }
            /// <summary>
            /// Planar surface orientation (azimuth and pole angle from horizontal, radians)
            /// </summary>
            public PlanarOrientation SurfaceOrientation
            {
                get
                {
                    // Returns a new PlanarOrientation rebuilt from the dip's angle and azimuth on
                    // each call, so changes to the returned object do not reach the dip.
                    // CountFractures takes its Pole for the weighting.
                    PlanarOrientation o = new PlanarOrientation();
                    o.Set(Dip.Orientation.Angle.Value, Dip.Orientation.Azimuth.Value);
                    return o;
                }
            }
            /// <summary>
            /// Vector orientation of borehole (azimuth and angle from horizonal, radians)
            /// </summary>
            public Vector BoreholeVector
            {
                get
                {
                    Vector o = new Vector();
                    // Angle is the complement of the deviation: a deviation of 0 gives 90, and a
                    // deviation of 30 gives 60. Both values go in as they are stored in the
                    // fracture's _deg fields.
                    o.Angle.Value = 90 - this.HoleDeviation_deg;
                    o.Azimuth.Value = this.HoleAzimuth_deg;
                    return o;
                }
            }
        }

        /// <summary>
        /// Curve name suffixes, one per statistic type; GetCurveName appends one after an
        /// underscore to the combined prefix or the pick name.
        /// </summary>
        private const string WindowHeightSuffix = "Ht";
        private const string CountSuffix = "Cnt";
        private const string DensitySuffix = "P10";
        private const string SpacingSuffix = "Spc";
        private const string CumulativeCountSuffix = "CCnt";
        private const string WeightedCountSuffix = "WCnt";
        private const string WeightedDensitySuffix = "P32";
        private const string CorrectedSpacingSuffix = "Spc_Av";
        private const string CumulativeWeightedCountSuffix = "CWCnt";
        private const string FractureIntensitySuffix = "P21";

        /// <summary>
        /// All the available types of statistics
        /// </summary>
        private static StatisticType[] statsTypes = StatisticTypeHelper.StatsTypes;

        /// <summary>
        /// Prefix for the combined, all-types curve names. Per-type curves use the pick name in its
        /// place, with spaces turned into underscores.
        /// </summary>
        private const string AllTypesPrefix = "AllFr";
        private const string FracturePrefix = "Fr";
        private const string MixedModeFracturePrefix = "MMFr";
        private const string ClosedFracturePrefix = "ClsFr";
        private const string OpenFracturePrefix = "OpnFr";
        private const string TensionGashPrefix = "TnGash";
        private const string JointPrefix = "Joint";
        private const string PinnateJointPrefix = "PntJnt";
        private const string ContainedJointPrefix = "CntJnt";
        private const string FaultPlanePrefix = "FltPln";
        private const string NormalFaultPrefix = "NrmFlt";
        private const string ReverseFaultPrefix = "RevFlt";
        private const string PolyphaseSlipPrefix = "PlySlp";
        private const string FaultDamageZonePrefix = "FltDmg";
        private const string StylolitePrefix = "Styl";
        private const string SlickolitePrefix = "Slick";
        private const string DeformationBandPrefix = "DefBnd";
        private const string PolyphaseFracturePrefix = "PlyFr";
        private const string DrillingInducedFracturePrefix = "DInFrc";
        private const string DrillingEnhancedFracturePrefix = "DEnFrc";
        private const string PetalFracturePrefix = "PtlFrc";

        /// <summary>
        /// Type text used in combined curve descriptions, in place of a pick name.
        /// </summary>
        private const string AllFracturesDescription = "All fracture types";

        /// <summary>
        /// Format string to help build curve units
        /// </summary>
        private const string CountUnitsFormat = "Frcts/{0}{1}";

        /// <summary>
        /// Format string to help build curve units
        /// </summary>
        private const string DensityUnitsFormat = "Frcts/{0}";

        /// <summary>
        /// Format string to help build the description for a fracture statistic curve
        /// </summary>
        private const string CurveDescriptionFormat = "{0}, {1} ({2} {3} window)";

        /// <summary>
        /// Tolerance, in well depth units, for deciding whether the output set step already matches
        /// the calculation step; IsSetStepCorrect uses the same test.
        /// </summary>
        private const double SetDepthAccuracy = .001;
        /// <summary>
        /// Tolerance, in well depth units, for snapping interval ends to the output grid and for
        /// warning that the intervals fall short of the requested range.
        /// </summary>
        private const double IntervalDepthAccuracy = .001;

        private const double HalfPi = Math.PI / 2;

        /// <summary>
        /// Well under analysis, taken from the settings by Initialize. Every curve lookup, iterator
        /// and new curve goes through it.
        /// </summary>
        private IWell well;

        /// <summary>
        /// Well depth unit
        /// </summary>
        protected Unit WellDepthUnit;
        /// <summary>
        /// Depth unit category: Length units
        /// </summary>
        private UnitCategory depthUnitCategory;

        /// <summary/>
        protected double OutputSetTopDepth;
        /// <summary/>
        protected double OutputSetBottomDepth;

        /// <summary>
        /// Factor turning one hole-diameter catalogue unit into well depth units, set by
        /// Initialize. CountFractures multiplies diameters by it; the default of 1 applies only
        /// before Initialize runs.
        /// </summary>
        private double inchesToWellUnits = 1;

        /// <summary/>
        protected FractureAnalysisSettings Settings;

        /// <summary/>
        protected ImagePickSet PickSet;

        /// <summary/>
        protected double OutputCurveSetSpacing;

        /// <summary/>
        protected int FractureCount;

        /// <summary/>
        protected Fracture[] OrderedFractures;

        /// <summary/>
        protected double[] FractureDepths;

        /// <summary>
        /// A list of found fracture classifications in the pick set.
        /// </summary>
        protected DataTypes[] TargetFractureTypes;
        //Keep track of the label and dt enum value chosen for each fracture type for results.
        protected Dictionary<string, DataTypes> NewTargetFractureTypes;
        /// <summary>
        /// Drawing style per pick name, taken from the first qualifying pick with that name. It is
        /// handed to the output together with the per-type curves.
        /// </summary>
        Dictionary<string, PaletteItemStyle> fractureTypeDrawingAttributes;

        /// <summary/>
        protected FractureStats[,] FractureTypeStats;
        /// <summary/>
        protected FractureStats[] CombinedStats;
        /// <summary>
        /// Half the height of the counting window, in depth units
        /// </summary>
        protected double WindowHalfHeight;

        /// <summary>
        /// Regular curve set the statistics go into, found or created by GetOutputCurveSetInfo. Its
        /// top and bottom bound every analysis interval.
        /// </summary>
        private ICurveSet outputCurveSet;
        /// <summary/>
        protected AnalysisInterval[] AnalysisIntervals;

        private NumericFormat depthFormat = new NumericFormat(3, 0);

        private UnitCategory angleUnitCategory;
        private Unit radiansUnit;

        /// <summary>
        /// One curve map per entry of NewTargetFractureTypes, in its enumeration order, holding one
        /// curve per statistic type written.
        /// </summary>
        private Dictionary<StatisticType, ICurve>[] fractureCurves;
        /// <summary>
        /// Curves for statistics combined over every counted fracture, keyed by statistic type.
        /// Only unweighted types are present, or all types when weighting is on.
        /// </summary>
        private Dictionary<StatisticType, ICurve> combinedCurves;

        /// <summary>
        /// Borehole azimuth and deviation curves, looked up only when weighting is on; GetPickDips
        /// samples both at each fracture depth.
        /// </summary>
        private ICurve holeAzimuthCurve;
        private ICurve holeDeviationCurve;
        /// <summary>
        /// Angular unit of the hole azimuth curve
        /// </summary>
        protected Unit HoleAzimuthUnit;
        /// <summary>
        /// Angular unit of the hole deviation curve
        /// </summary>
        protected Unit HoleDeviationUnit;

        /// <summary>
        /// Weighting calculator
        /// </summary>
        protected TerzaghiWeighter Weighter;

        /// <summary>
        /// Number of output curves created by CreateOutputCurves, reported in the completion
        /// message and the log.
        /// </summary>
        private int curveCount;

        /// <summary>
        /// Hole diameter curve, looked up only when no Tool is set. When it is null,
        /// GetHoleDiameter returns the fixed diameter from the settings.
        /// </summary>
        private ICurve holeDiameterCurve;
        /// <summary>
        /// null if using a tool pusher, else a (probably non-regular) curve set should cover the entire analysis depth range
        /// </summary>
        private ICurveDataIterator holeDiameterIterator;

        /// <summary/>
        public FractureAnalyzer() { }

        //For us with trace methods.
        private void Log(string msg)
        {
            // Thin wrappers over System.Diagnostics.Trace, so analysis messages go to whatever
            // trace listeners the host has set up. The format overloads pass their arguments on to
            // Trace's composite formatting.
            System.Diagnostics.Trace.TraceInformation(msg);
        }
        private void Log(string format, params object[] args)
        {
            System.Diagnostics.Trace.TraceInformation(format, args);
        }
        private void LogWarning(string msg)
        {
            System.Diagnostics.Trace.TraceWarning(msg);
        }
        private void LogWarning(string format, params object[] args)
        {
            System.Diagnostics.Trace.TraceWarning(format, args);
        }
        private void LogError(string msg)
        {
            System.Diagnostics.Trace.TraceError(msg);
        }
        private void LogError(string format, params object[] args)
        {
            System.Diagnostics.Trace.TraceError(format, args);
        }
        /// <summary>
        /// Analyze well fractures using the specified settings
        /// </summary>
        /// <param name="theSettings"></param>
        public FractureAnalysisOutput Analyze(FractureAnalysisSettings theSettings)
        {
            // Runs with user feedback on: wait cursor, progress message and message boxes.
            return Analyze(theSettings, true);
        }
        /// <summary>
        /// Analyze well fractures using the specified settings
        /// </summary>
        public FractureAnalysisOutput Analyze(FractureAnalysisSettings theSettings, bool giveUserFeedback)
        {
            double depth;
            int numDepths;
            // Saved so the finally block can restore trace indentation even when an exception
            // leaves an interval's Indent without its Unindent.
            int originalIndentLevel = System.Diagnostics.Trace.IndentLevel;

            FractureAnalysisOutput output = new FractureAnalysisOutput();

            // Initialize and CheckSettings run outside the try block. An unusable output set or a
            // non-positive window height therefore reaches the caller as an exception, instead of
            // being reported by the handler below.
            Settings = theSettings;
            Initialize();
            this.CheckSettings();

            // When a Tool is supplied, a history log entry is opened here. EndHistoryLog closes it
            // on both the success path and the error path, with a different flag on each.
            string bhLogId = string.Empty;
            if (theSettings.Tool != null)
            {
                bhLogId = ((Tool)theSettings.Tool).BeginHistoryLog(well, "Fracture Analysis", GetParams(theSettings), GetMnemonics(theSettings), false);
            }

            try
            {
                try
                {
                    if (giveUserFeedback)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        Waitmes.Units.Waitmes.DispWaitMessage("Analysing fractures", 0, false, true);
                    }

                    // Measured in well depth units: a 2-unit window gives 1 unit above and 1 unit
                    // below each sample.
                    WindowHalfHeight = Settings.WindowHeight / 2.0;

                    // Replaces the spacing read by GetOutputCurveSetInfo with the requested step.
                    // That method has already respaced the set whenever the two differed by more
                    // than SetDepthAccuracy.
                    OutputCurveSetSpacing = Settings.CalculationStep;

                    Weighter = new TerzaghiWeighter(Settings.WeightingLimitType,
                        Settings.WeightingMaxAngle_deg,
                        Settings.WeightingMaxFactor);

                    //Ensure all input curves exist, and identify output curve set
                    this.FindInputCurves();

                    //Create intervals for analysis
                    this.CreateAnalysisIntervals();

                    //Align analysis intervals to the output curve set
                    this.AlignAnalysisIntervals();

                    // Fractures are loaded after FindInputCurves, since weighting samples the
                    // azimuth and deviation curves found there. A zero count ends the run early,
                    // with an empty output and no curves created.
                    if (this.GetPickDips() == 0)
                    {
                        this.LogWarning("There are no fractures in the specified depth range that satisfy the data source and discriminator settings");
                        if (giveUserFeedback)
                        {
                            Cursor.Current = Cursors.Default;
                            Waitmes.Units.Waitmes.KillWaitMessage(true);
                            MessageBox.Show("There are no fractures in the specified depth range that satisfy the data source and discriminator settings,",
                                "Fracture Analysis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return output;
                    }

                    // Curves are created only once at least one fracture qualifies. Per-type
                    // curves follow the names and types found by GetPickDips.
                    this.CreateOutputCurves();

                    // Each interval gets fresh statistics arrays sized to its own sample count. It
                    // is counted, cumulated and written before the next interval starts, so the
                    // arrays never hold more than one interval.
                    int intervalIdx = 0;
                    foreach (AnalysisInterval interval in this.AnalysisIntervals)
                    {
                        this.Log("Depth interval {0}: analyzing fractures from {1:F4}{2} to {3:F4}{2}", intervalIdx, interval.TopDepth, WellDepthUnit.Symbol, interval.BottomDepth);
                        System.Diagnostics.Trace.Indent();
                        intervalIdx++;

                        if (giveUserFeedback)
                        {
                            Waitmes.Units.Waitmes.DispWaitMessage("Analyzing fractures",
                                Convert.ToInt32((100 * intervalIdx) / this.AnalysisIntervals.Length), false, true);
                        }

                        //Figure out how many samples will be calculated in this interval:
                        numDepths = Convert.ToInt32(Math.Floor((interval.BottomDepth - interval.TopDepth) / this.OutputCurveSetSpacing)) + 1;
                        // The sample count includes both ends: top 1000, bottom 1010 and step 0.5
                        // give floor(20) + 1 = 21 samples, at 1000, 1000.5, ..., 1010.
                        this.Log("Analysing fractures at {0} depths", numDepths);

                        if (this.Settings.CombinedStats)
                        {
                            this.CombinedStats = new FractureStats[numDepths];
                        }

                        if (this.Settings.FractureTypeStats)
                        {
                            // The second dimension follows the enumeration order of
                            // NewTargetFractureTypes, the same order GetTypeIndexForFracture
                            // counts in.
                            this.FractureTypeStats = new FractureStats[numDepths, this.NewTargetFractureTypes.Count];
                        }

                        for (int sampleIdx = 0; sampleIdx < numDepths; sampleIdx++)
                        {
                            // Sample depths step down from the interval top, which
                            // AlignAnalysisIntervals snapped to the output grid, so sample i lands
                            // on the output row i steps below that top.
                            depth = interval.TopDepth + sampleIdx * this.OutputCurveSetSpacing;

                            //CountFractures() will also calculate hole diameter
                            this.CountFractures(interval, depth, sampleIdx);

                            if (this.Settings.CombinedStats)
                            {
                                // Calculate runs once the sample's counts, window height and hole
                                // diameter have been filled in by CountFractures, and is told
                                // whether weighted values are wanted.
                                this.CombinedStats[sampleIdx].Calculate(this.Settings.WeightedAnalysis);
                            }

                            if (this.Settings.FractureTypeStats)
                            {
                                for (int i = 0; i < NewTargetFractureTypes.Count; i++)
                                {
                                    this.FractureTypeStats[sampleIdx, i].Calculate(this.Settings.WeightedAnalysis);
                                }
                            }
                        }

                        // Cumulative counts read every fracture's Weighting as set by
                        // CountFractures, so they run only after all samples of the interval are
                        // counted.
                        this.GetCumulativeCounts(interval, numDepths);

                        this.WriteStats(interval, numDepths);

                        System.Diagnostics.Trace.Unindent();
                    }

                    //Output environment corrections
                    this.WriteTerzaghiCorrections();

                    // User feedback ends before the result is built. The result spans from the
                    // first interval's top to the last interval's bottom, which relies on the
                    // intervals being sorted by top depth.
                    if (giveUserFeedback)
                    {
                        Cursor.Current = Cursors.Default;
                        Waitmes.Units.Waitmes.KillWaitMessage(true);
                        MessageBox.Show(string.Format("Analysis complete. Statistics written to {0} curves.", curveCount),
                            "Fracture Analysis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    //Return the results too:
                    output = new FractureAnalysisOutput(well, this.AnalysisIntervals[0].TopDepth, this.AnalysisIntervals[this.AnalysisIntervals.Length-1].BottomDepth, Settings.OutputCurveSetName, NewTargetFractureTypes, this.Settings.FractureTypeStats,
                         fractureCurves, this.Settings.CombinedStats, combinedCurves, fractureTypeDrawingAttributes);

                    if (theSettings.Tool != null)
                    {
                        ((Tool) theSettings.Tool).EndHistoryLog("Fracture Analysis", null, bhLogId, theSettings.Tool, false, false);
                    }
                }
                catch (Exception e)
                {
                    // Any failure inside this block is logged and, with feedback on, shown, and is
                    // then swallowed. The caller gets the empty output created at the start, and
                    // curves written for earlier intervals are not removed here.
                    if (theSettings.Tool != null)
                    {
                        ((Tool)theSettings.Tool).EndHistoryLog("Fracture Analysis", null, bhLogId, theSettings.Tool, true, false);
                    }

                    this.LogError("Error calculating fracture statistics");
                    this.LogError(e.ToString());

                    if (giveUserFeedback)
                    {
                        Cursor.Current = Cursors.Default;
                        Waitmes.Units.Waitmes.KillWaitMessage(true);
                        StringBuilder msg = new StringBuilder();
                        msg.AppendLine("An error occurred while calculating fracture statistics.");
                        msg.AppendLine("Output curves may be invalid.");
                        msg.AppendLine(e.Message);
                        MessageBox.Show(msg.ToString(), "Fracture Analysis", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            finally
            {
                // Restores the saved trace indentation, because an exception inside an interval
                // skips that interval's Unindent.
                System.Diagnostics.Trace.IndentLevel = originalIndentLevel;
            }
            return output;

        }
        /// <summary>
        /// Useful method to set all the essential data up, from the settings object.
        /// </summary>
        protected void Initialize()
        {
            // The depth unit comes from the default curve set's depth curve. Settings depths, zone
            // depths and output set depths are all compared directly against each other in this
            // unit.
            well = Settings.InputData.Well;
            depthUnitCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.WellboreDepth);
            WellDepthUnit = depthUnitCategory.GetUnitFromString(well.DefaultCurveSet.DepthCurve.Units);
            // Converts 1 hole-diameter unit into the well depth unit, giving the multiplier
            // CountFractures applies to hole diameters.
            inchesToWellUnits = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.HoleDiameter).ToUnit(WellDepthUnit, 1);

            this.Log("Analysing fractures in '{0}' (depth range {1:F4}{2} - {3:F4}{2}).", this.well.DisplayName,
                this.well.DefaultCurveSet.DepthCurve.TopDepth, this.WellDepthUnit.Symbol,
                this.well.DefaultCurveSet.DepthCurve.BottomDepth);

            // Uses WellDepthUnit in its log message, so it must run after that is set. It records
            // the output set bounds that interval building later clips and snaps against.
            this.GetOutputCurveSetInfo();

            angleUnitCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle);
            radiansUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Radian);

            PickSet = Settings.InputData.PickSet;
        }
        private void CheckSettings()
        {
            // Rejects zero or negative window heights before any curves are touched; the exception
            // reaches the caller, because this runs outside Analyze's try block.
            if (Settings.WindowHeight <= 0)
            {
                this.LogError("Window height ({0} {1}) must be greater than 0", Settings.WindowHeight, WellDepthUnit.Symbol);
                throw new System.ExecutionEngineException("Window height must be greater than 0");
            }
        }
        /// <summary>
        /// Load dips from pick set and alter coordinate system, as necessary.
        /// Initialize drawing attributes for the subset of the picks that are fracture types.
        /// </summary>
        protected int GetPickDips()
        {
            List<DipInformation> pickDips = new List<DipInformation>();
            List<string> pickNames = new List<string>();
            List<DipInformation> dips;
            List<DataTypes> foundFractureTypes = new List<DataTypes>();
            fractureTypeDrawingAttributes = new Dictionary<string, PaletteItemStyle>();
            NewTargetFractureTypes = new Dictionary<string, DataTypes>();

            ICurveSet wellOutputSet = well.DefaultCurveSet;

            // The discriminator iterator walks the well's default curve set, not the output set.
            // Discriminators are checked at the position MoveToDepth finds for each dip's depth.
            ICurveDataIterator discriminatorIterator = well.GetCurveDataIterator();
            discriminatorIterator.SetReferenceCurveSet(wellOutputSet);
            discriminatorIterator.Add(wellOutputSet.DepthCurve);

            // Each pick passes four gates in turn: the data-type filter, a defined type, exactly
            // one dip, and the discriminators at the dip depth. Failing picks are skipped, with a
            // warning for the middle two.
            foreach (PickBase pick in ((System.Collections.Generic.Dictionary<System.Guid, PickBase>)PickSet.DataTypes).Values)
            {
                if (!Settings.InputData.Filter.DoesDataTypePassFilter(pick))
                    continue;

                DataTypes pickType = pick.Type;

                if (pickType == DataTypes.Undefined)
                {
                    this.LogWarning("Unexpected type '{0}' for pick at {1}", pick.Type, pick.NominalDepth.ToString(WellDepthUnit));
                    continue;
                }


                dips = pick.GetDipInformation();

                // Picks with no dips or with several dips are both dropped, so each fracture
                // carries exactly one orientation.
                if (dips == null || dips.Count == 0)
                {
                    this.LogWarning("Fracture pick '{0}' at {1} has no dips", pick.Type, pick.NominalDepth.ToString(WellDepthUnit));
                    continue;
                }
                else if (dips.Count > 1)
                {
                    this.LogWarning("Fracture pick '{0}' at {1} has {2} dips, expected 1", pick.Type, pick.NominalDepth.ToString(WellDepthUnit), dips.Count);
                    continue;
                }

                // The dip depth is read in WellDepthUnit, so the iterator moves in the same unit
                // as the default curve set.
                discriminatorIterator.MoveToDepth(dips[0].Depth.GetValue(WellDepthUnit), true);

                if (Settings.InputData.Discriminators.CheckDiscriminators(well, discriminatorIterator.Index, 1, 1, wellOutputSet, true))
                {
                    pickDips.Add(dips[0]);
                    pickNames.Add(pick.Name);
                    if (!foundFractureTypes.Contains(pickType))
                    {
                        foundFractureTypes.Add(pickType);
                    }

                    // Each name maps to the type and style of the first qualifying pick with that
                    // name. A later pick with the same name but another type matches no entry, so
                    // CountFractures counts it nowhere, combined statistics included.
                    if (!fractureTypeDrawingAttributes.ContainsKey(pick.Name))
                    {
                        fractureTypeDrawingAttributes.Add(pick.Name, pick.ItemStyle);
                    }
                    if (!NewTargetFractureTypes.ContainsKey(pick.Name))
                    {
                        NewTargetFractureTypes.Add(pick.Name, pickType);
                    }
                }
            }

            // Fractures are built in pick order and then sorted together with their depths.
            // Array.Sort with a key array reorders OrderedFractures in step, so FractureDepths[i]
            // is always the depth of OrderedFractures[i].
            FractureCount = pickDips.Count;
            OrderedFractures = new Fracture[FractureCount];
            FractureDepths = new double[FractureCount];

            int index = 0;
            foreach (DipInformation dip in pickDips)
            {
                // CalculateAdjustedDepth is given the settings Tool, so fracture depths can differ
                // from the picks' nominal depths. Counting windows and cumulative bins use these
                // adjusted values.
                FractureDepths[index] = DataUtils.CalculateAdjustedDepth(dip, Settings.Tool, well);

                Fracture frac = new Fracture(dip, FractureDepths[index]);
                frac.Name = pickNames[index];
                // Top and bottom of the planar trace are read in the default depth curve's unit.
                // fractureInRange uses them when the whole plane, not only its centre, may touch a
                // window.
                frac.TopDepth = frac.Dip.DataType.TopDepth.GetValue(this.well.DefaultCurveSet.DepthCurve.MeasurementUnit);
                frac.BottomDepth = frac.Dip.DataType.BottomDepth.GetValue(this.well.DefaultCurveSet.DepthCurve.MeasurementUnit);

                OrderedFractures[index] = frac;
                index++;
            }

            Array.Sort(FractureDepths, OrderedFractures);

            // Borehole orientation is sampled once per fracture here and stored on it, so the
            // per-sample weighting in CountFractures does not need the curves.
            if (Settings.WeightedAnalysis)
            {
                ICurveDataIterator azDevIterator = well.GetCurveDataIterator();
                azDevIterator.SetReferenceCurveSet(holeAzimuthCurve);
                azDevIterator.Add(holeDeviationCurve);

                double azimuthValue,
                       deviationValue;

                //Retrieve whole borehole azimith and deviation, which will be used to calculate vector orientation of fractures
                foreach (Fracture fracture in OrderedFractures)
                {
                    // A depth the iterator cannot reach aborts the whole analysis. A reached depth
                    // with -999 in either curve only marks the fracture as lacking orientation,
                    // which keeps it in the counts but leaves it out of weighting.
                    if (azDevIterator.MoveToDepth(fracture.Depth, false, true))
                    {
                        azimuthValue = azDevIterator.ValueByCurveAsAngle[holeAzimuthCurve];
                        deviationValue = azDevIterator.ValueByCurveAsAngle[holeDeviationCurve];

                        if (azimuthValue == -999 || deviationValue == -999)
                        {
                            fracture.HasHoleAzimuthAndDeviation = false;
                        }
                        else
                        {
                            fracture.HasHoleAzimuthAndDeviation = true;
                            // ToBase converts each value from its curve's own angle unit, found in
                            // FindInputCurves, before it is stored.
                            fracture.HoleAzimuth_deg = this.HoleAzimuthUnit.ToBase(azimuthValue);
                            fracture.HoleDeviation_deg = this.HoleDeviationUnit.ToBase(deviationValue);
                        }
                    }
                    else
                    {
                        this.LogError("Could not get borehole azimuth or deviation for dip.");
                        this.Log("Failed to move to depth {0:F4}{1}", fracture.Depth, this.WellDepthUnit.Symbol);
                        throw new FractureAnalysisException("Could not get borehole azimuth or deviation for dip at depth {0:F4}{1}", fracture.Depth, this.WellDepthUnit.Symbol);
                    }
                }
            }

            //make an enumberation of fracture types found in the  pick set.
            this.TargetFractureTypes = new DataTypes[foundFractureTypes.Count];
            // TargetFractureTypes lists the found types in the order of FractureTypeHelper's list
            // for the pick set, not in pick order. The per-type output is driven by
            // NewTargetFractureTypes instead.
            List<DataTypes> possibleDataTypes = FractureTypeHelper.GetFractureTypeList(this.Settings.InputData.PickSet);
            int counter = 0;
            foreach (DataTypes dt in possibleDataTypes)
            {
                if (foundFractureTypes.Contains(dt))
                {
                    TargetFractureTypes[counter] = dt;
                    counter++;
                }
            }

            // The return value is the qualifying fracture count; Analyze stops when it is zero.
            this.Log("Pick set '{0}' contains {1} fractures ({2} types) meeting type and discriminator filters.", PickSet.Name, OrderedFractures.Length, foundFractureTypes.Count);
                return OrderedFractures.Length;
        }
        /// <summary>
        /// Write Terzaghi Weighting corrections to each fracture pick, for re-export
        /// </summary>
        protected void WriteTerzaghiCorrections()
        {
            // Copies each fracture's last computed Weighting onto its pick. A fracture never
            // counted in a window, or one lacking borehole orientation, keeps its starting value,
            // which is 0 for fractures built in GetPickDips.
            if (this.Settings.WeightedAnalysis)
            {
                DipInformation dip;
                PickBase pick;
                foreach (Fracture fracture in OrderedFractures)
                {
                    dip = fracture.Dip;
                    pick = dip.DataType;
                    pick.Terzaghi_Correction_Factor = fracture.Weighting;
                }
            }
        }
        /// <summary>
        /// Define depth intervals to be analyzed, based on the analyze mode
        /// </summary>
        protected void CreateAnalysisIntervals()
        {
            // These record the range that was asked for, before clipping to the output set, so the
            // final check can warn when the intervals cover less.
            double operationModeTopDepth = 0;
            double operationModeBottomDepth = 0;
            string message;

            switch (this.Settings.InputData.Mode)
            {
                case DipAnalysisWellDataBase.OperationMode.PlotDepthRange:
                    double depthTopLimit;
                    double depthBottomLimit;

                    // Plot mode reads the depths last shown on the given plot through the log plot
                    // service; a plot that is no longer active is an error.
                    ILogPlotManager lpm = ServiceContainer.Instance.GetService<ILogPlotManager>();
                    if (!lpm.IsPlotStillActive(this.Settings.InputData.PlotUniqueID))
                    {
                        this.LogError("Fracture analysis depth mode is '{0}' but plot is no longer active", this.Settings.InputData.Mode);
                        throw new FractureAnalysisException("Depth setting 'Data displayed in plot' cannot be used because the plot no longer exists");
                    }

                    //returns last depth, not current, go figure
                    IPlot plot = lpm.FindLogPlot(this.Settings.InputData.PlotUniqueID);
                    lpm.GetLastOnScreenDepthsForPlot(plot, out depthTopLimit, out depthBottomLimit);

                    //make sure the depth range is valid:
                    this.ValidateAnalysisDepthRange(depthTopLimit, depthBottomLimit);

                    this.AnalysisIntervals = new AnalysisInterval[1];

                    this.AnalysisIntervals[0] = this.CreateAnalysisInterval(depthTopLimit, depthBottomLimit);

                    if (depthTopLimit >= depthBottomLimit)
                    {
                        message = string.Format("Plot depth range ({0:F4}{1} to {2:F4}{1}) is invalid", depthTopLimit, this.WellDepthUnit.Symbol, depthBottomLimit);
                        this.LogError(message);
                        throw new FractureAnalysisException(message);
                    }
                    this.Log("Depth range of current plot is {0:F4}{1} to {2:F4}{1}", depthTopLimit, WellDepthUnit.Symbol, depthBottomLimit);
                    operationModeTopDepth = depthTopLimit;
                    operationModeBottomDepth = depthBottomLimit;
                    break;

                case DipAnalysisWellDataBase.OperationMode.BatchDepthRange:
                    ValidateAnalysisDepthRange(this.Settings.InputData.TopDepth, this.Settings.InputData.BottomDepth);
                    this.AnalysisIntervals = new AnalysisInterval[1];
                    this.AnalysisIntervals[0] = this.CreateAnalysisInterval(this.Settings.InputData.TopDepth, this.Settings.InputData.BottomDepth);
                    operationModeTopDepth = this.Settings.InputData.TopDepth;
                    operationModeBottomDepth = this.Settings.InputData.BottomDepth;
                    break;

                case DipAnalysisWellDataBase.OperationMode.SelectedZonesOnly:
                    // Zones mode builds one interval per zone that overlaps the output set,
                    // clipped to it. The requested range starts inverted, at MaxValue to MinValue,
                    // and widens to the union of all zones, including zones left out because they
                    // do not overlap.
                    List<AnalysisInterval> intervals = new List<AnalysisInterval>();

                    operationModeTopDepth = double.MaxValue;
                    operationModeBottomDepth = double.MinValue;

                    foreach (IZone zone in this.Settings.InputData.Zones)
                    {
                        // An inverted or zero-height zone stops the analysis before any interval
                        // is used.
                        if (zone.TopDepth >= zone.BottomDepth)
                        {
                            message = string.Format("Depth range ({0:F4}{1} to {2:F4}{1}) of zone '{3}' is invalid", zone.TopDepth, this.WellDepthUnit.Symbol, zone.BottomDepth, zone);
                            this.LogError(message);
                            throw new FractureAnalysisException(message);
                        }
                        if (zone.TopDepth < operationModeTopDepth)
                        {
                            operationModeTopDepth = zone.TopDepth;
                        }
                        if (zone.BottomDepth > operationModeBottomDepth)
                        {
                            operationModeBottomDepth = zone.BottomDepth;
                        }

                        if (this.DepthRangesOverlap(zone.TopDepth, zone.BottomDepth, OutputSetTopDepth, OutputSetBottomDepth))
                        {
                            intervals.Add(this.CreateAnalysisInterval(zone.TopDepth, zone.BottomDepth));
                        }
                    }
                    // The union of all zones must overlap the output set; this is checked after
                    // the loop.
                    this.ValidateAnalysisDepthRange(operationModeTopDepth, operationModeBottomDepth);
                    this.AnalysisIntervals = intervals.ToArray();
                    break;
            }

            //Sort intervals
            double[] intervalDepths = new double[this.AnalysisIntervals.Length];
            // Intervals are ordered by top depth through a parallel key array. Analyze relies on
            // this order when it takes the first top and the last bottom as the overall range.
            for (int i = 0; i < this.AnalysisIntervals.Length; i++)
                intervalDepths[i] = this.AnalysisIntervals[i].TopDepth;
            Array.Sort(intervalDepths, this.AnalysisIntervals);

            //Warn if the analysis intervals do not cover the operation mode range
            if (this.AnalysisIntervals[0].TopDepth - operationModeTopDepth > IntervalDepthAccuracy
                || operationModeBottomDepth - this.AnalysisIntervals[this.AnalysisIntervals.Length - 1].BottomDepth > IntervalDepthAccuracy)
            {
                // A gap of more than IntervalDepthAccuracy at either end only logs a warning, and
                // analysis continues over what the output set covers. Example: a request of
                // 900–1100 against an output set of 1000–1100 gives one interval, 1000–1100, and a
                // warning.
                this.LogWarning("Output set '{0}' does not cover the requested analysis depth range {1:F4}{2} to {3:F4}{2}",
                    this.Settings.OutputCurveSetName, operationModeTopDepth, this.WellDepthUnit.Symbol, operationModeBottomDepth);
            }
        }

        private void ValidateAnalysisDepthRange(double topDepth, double bottomDepth)
        {
            // Throws only for an upright range that misses the output set entirely. An inverted
            // range passes here and is left to the caller's own checks.
            if (topDepth < bottomDepth && !DepthRangesOverlap(topDepth, bottomDepth, OutputSetTopDepth, OutputSetBottomDepth))
            {
                this.LogError("Output set depth range and analysis depth range do not overlap.");
                throw new FractureAnalysisException("Output set depth range and analysis depth range do not overlap.");
            }
        }

        private bool DepthRangesOverlap(double top1, double bottom1, double top2, double bottom2)
        {
            // Ranges that merely touch do not overlap: 100–200 against 200–300 gives top2 >=
            // bottom1, so it returns false.
            return !(bottom2 <= top1 || top2 >= bottom1);
        }

        private AnalysisInterval CreateAnalysisInterval(double topDepth, double bottomDepth)
        {
            // Clips the requested range to the output set bounds. Example: 950–1200 against an
            // output set of 1000–1100 becomes 1000–1100.
            if (topDepth < OutputSetTopDepth)
            {
                topDepth = OutputSetTopDepth;
            }
            if (bottomDepth > OutputSetBottomDepth)
            {
                bottomDepth = OutputSetBottomDepth;
            }
            return new AnalysisInterval(topDepth, bottomDepth);
        }
        /// <summary>
        /// Make sure analysis intervals align evenly with output curve set
        /// </summary>
        protected void AlignAnalysisIntervals()
        {
            int index;
            double neededDepth;
            for (int idx = 0; idx < this.AnalysisIntervals.Length; idx++)
            {
                // Snaps the top to the nearest output grid row, with halves rounding away from
                // zero. With output top 1000 and step 0.5, a top of 1000.3 gives 0.6 and rounds to
                // row 1, which is 1000.5. A top of 1000.25 gives exactly 0.5 and also rounds to
                // row 1.
                index = Convert.ToInt32(Math.Round((this.AnalysisIntervals[idx].TopDepth - OutputSetTopDepth) / this.OutputCurveSetSpacing, MidpointRounding.AwayFromZero));
                neededDepth = OutputSetTopDepth + (index * OutputCurveSetSpacing);
                if (neededDepth < OutputSetTopDepth)
                {
                    neededDepth = OutputSetTopDepth;
                }

                // Only moves larger than IntervalDepthAccuracy are applied and logged, so ends
                // already on the grid within tolerance keep their value.
                if (Math.Abs(neededDepth - this.AnalysisIntervals[idx].TopDepth) > IntervalDepthAccuracy)
                {
                    this.Log("Interval {0}: aligning top depth {1:F4}{2} to depth value {3:F4}{2} (idx {4})", idx, this.AnalysisIntervals[idx].TopDepth, this.WellDepthUnit.Symbol, neededDepth, index);
                    // Assigns through the array element, so the struct stored in the array is
                    // changed rather than a copy.
                    this.AnalysisIntervals[idx].TopDepth = neededDepth;
                }

                // The bottom is snapped the same way but capped at the output set bottom, since
                // rounding up could land one step past the last row.
                index = Convert.ToInt32(Math.Round((this.AnalysisIntervals[idx].BottomDepth - OutputSetTopDepth) / this.OutputCurveSetSpacing, MidpointRounding.AwayFromZero));
                neededDepth = OutputSetTopDepth + (index * OutputCurveSetSpacing);
                if (neededDepth > OutputSetBottomDepth)
                {
                    neededDepth = OutputSetBottomDepth;
                }

                if (Math.Abs(neededDepth - this.AnalysisIntervals[idx].BottomDepth) > IntervalDepthAccuracy)
                {
                    this.Log("Interval {0}: aligning bottom depth {1:F4}{2} to depth value {3:F4}{2} (idx {4})", idx, this.AnalysisIntervals[idx].BottomDepth, this.WellDepthUnit.Symbol, neededDepth, index);
                    this.AnalysisIntervals[idx].BottomDepth = neededDepth;
                }
            }
        }
        //Returns the top and bottom depth of a calculation window, making sure
        //subsequent calculations don't take place outside of the approved boundary
        private void GetWindowLimits(double depth, double halfWindowHeight, AnalysisInterval interval, out double windowTop, out double windowBottom, out double windowHeight)
        {
            // Centres a window on the sample and clips it to the interval, so windows near
            // interval ends are shorter. Example: depth 100, half height 2.5 and interval 99–200
            // give top 99, bottom 102.5 and height 3.5 instead of 5.
            windowTop = depth - halfWindowHeight;
            if (windowTop < interval.TopDepth)
            {
                windowTop = interval.TopDepth;
            }

            windowBottom = depth + halfWindowHeight;
            if (windowBottom > interval.BottomDepth)
            {
                windowBottom = interval.BottomDepth;
            }

            windowHeight = windowBottom - windowTop;
        }

        /// <summary>
        /// Both ends are inclusive, so a fracture exactly on a boundary is inside the window, and
        /// it can fall in the windows of two adjacent samples.
        /// </summary>
        private bool depthInRange(double depth, double top, double bottom)
        {
            if (depth >= top && depth <= bottom)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// In centre-only mode only the adjusted centre depth decides. Otherwise a fracture also
        /// counts when its top-to-bottom trace overlaps the window, ends inclusive, even if its
        /// centre lies outside.
        /// </summary>
        private bool fractureInRange(Fracture fracture, double top, double bottom)
        {
            if (this.Settings.UseFractureCenterOnly)
            {
                return depthInRange(fracture.Depth, top, bottom);
            }
            else
            {
                //considers the fracture center OR any overlap of the whole planar fracture
                if (depthInRange(fracture.Depth, top, bottom))
                {
                    return true;
                }
                else
                {
                    if (fracture.TopDepth <= bottom && fracture.BottomDepth >= top)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The index is the position of the matching name-and-type pair in the enumeration of
        /// NewTargetFractureTypes. FractureTypeStats, fractureCurves and the cumulative and writing
        /// loops use the same positions, because they all enumerate the same unmodified dictionary.
        /// When nothing matches, it returns false with typeIdx equal to the entry count.
        /// </summary>
        private bool GetTypeIndexForFracture(Fracture fracture, out int typeIdx)
        {
            typeIdx = 0;
            foreach (KeyValuePair<string, DataTypes> pair in NewTargetFractureTypes)
            {
                if (fracture.Type == pair.Value && fracture.Name == pair.Key)
                {
                    return true;
                }
                typeIdx++;
            }
            return false;

        }

        /// <summary>
        /// Reads the diameter curve at the iterator position found for the depth; without a curve
        /// it returns the fixed diameter from the settings. CountFractures scales either value to
        /// depth units, not this method.
        /// </summary>
        private double GetHoleDiameter(double depth)
        {
            if (holeDiameterCurve != null)
            {
                holeDiameterIterator.MoveToDepth(depth, false);
                return holeDiameterIterator.ArrayValueByCurve[holeDiameterCurve, 1, holeDiameterIterator.ArrayIndex];
            }

            return Settings.HoleDiameterValue;
        }
        /// <summary/>
        protected void CountFractures(AnalysisInterval interval, double depth, int depthIdx)
        {
            double windowFractureTop, //top and bottom of "window", expressed in depth-style coordinates, not distinguished from optional Tool coordinates 
                windowFractureBottom,
                windowFractureHeight;
            double windowFractureForP21Top, 
            //top and bottom of shorter "window", used for P21 unweighted fracture counts, expressed in depth-style coordinates, not distinguished from optional Tool coordinates 
                windowFractureForP21Bottom,
                windowFractureForP21Height;
            //This is our temporary index storage value for searching into our fracture depth index values.
            int fractureArrayIndex = -1;
            Fracture fracture;
            // The starting 8.5 is replaced on both branches. A Tool, when present, takes
            // precedence over both the diameter curve and the fixed setting.
            double holeDiameter = 8.5;

            if (this.Settings.Tool != null)
            {
                holeDiameter = ((Tool) (this.Settings.Tool)).CalcHoleDiameterInInches(depth);
            }
            else
            {
                holeDiameter = this.GetHoleDiameter(depth);
            }
            // A value of -999 is passed on unscaled; any other diameter is converted into well
            // depth units. Every stats slot at this sample gets the same value.
            if (holeDiameter != -999)
            {
                holeDiameter *= inchesToWellUnits;
            }

            if (this.Settings.CombinedStats)
            {
                this.CombinedStats[depthIdx].HoleDiameter = holeDiameter;
            }

            if (this.Settings.FractureTypeStats)
            {
                for (int i = 0; i < this.NewTargetFractureTypes.Count; i++)
                {
                    this.FractureTypeStats[depthIdx, i].HoleDiameter = holeDiameter;
                }
            }

            // Two windows are built around each sample: the count window of the configured height,
            // and one with half height 0.5, one depth unit tall, whose hits feed
            // FractureCountForP21. Both are clipped to the interval.
            GetWindowLimits(depth, this.WindowHalfHeight, interval, out windowFractureTop, out windowFractureBottom, out windowFractureHeight);
            GetWindowLimits(depth, 0.5, interval, out windowFractureForP21Top, out windowFractureForP21Bottom, out windowFractureForP21Height);

            if (this.Settings.CombinedStats)
            {
                CombinedStats[depthIdx].WindowHeight = windowFractureHeight;
            }

            if (this.Settings.FractureTypeStats)
            {
                for (int i = 0; i < NewTargetFractureTypes.Count; i++)
                {
                    FractureTypeStats[depthIdx, i].WindowHeight = windowFractureHeight;
                }
            }

            // Finds the first depth-sorted fracture inside whichever window is taller; counting
            // starts there. Both windows share a centre and the same clipping, so the taller one
            // contains the shorter. With no hit, this sample keeps zero counts.
            for (int idx = 0; idx < FractureCount; idx++)
            {
                if (windowFractureHeight > windowFractureForP21Height)
                {
                    if (!this.fractureInRange(OrderedFractures[idx], windowFractureTop, windowFractureBottom))
                    {
                        //skip this fracture..
                        continue;
                    }
                    else
                    {
                        fractureArrayIndex = idx;
                        break;
                    }
                }
                else
                {
                    if (this.fractureInRange(OrderedFractures[idx], windowFractureForP21Top, windowFractureForP21Bottom))
                    {
                        fractureArrayIndex = idx;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            if (fractureArrayIndex == -1)
            {
                return;
            }

            for (int idx = fractureArrayIndex; idx < FractureCount; idx++)
            {
                // Stops early only in centre-only mode, once a centre lies below both windows.
                // With whole-plane matching the loop runs to the last fracture, since a plane
                // whose centre lies deeper can still reach up into a window.
                if (this.Settings.UseFractureCenterOnly && FractureDepths[idx] > windowFractureBottom
                        && FractureDepths[idx] > windowFractureForP21Bottom)
                {
                    return;
                }

                fracture = OrderedFractures[idx];

                // A fracture can hit both windows, and each hit is counted separately.
                bool isCountWindowHit = this.fractureInRange(fracture, windowFractureTop, windowFractureBottom);
                bool isFracturesForP21WindowHit = this.fractureInRange(fracture, windowFractureForP21Top, windowFractureForP21Bottom);

                if (isCountWindowHit || isFracturesForP21WindowHit)
                {
                    int typeIdx;
                    // Fractures whose name-and-type pair has no per-type slot are skipped
                    // entirely, for the combined statistics too.
                    if (GetTypeIndexForFracture(fracture, out typeIdx))
                    {
                        if (isCountWindowHit)
                        {
                            if (this.Settings.CombinedStats)
                            {
                                this.CombinedStats[depthIdx].Count++;
                            }

                            if (this.Settings.FractureTypeStats)
                            {
                                this.FractureTypeStats[depthIdx, typeIdx].Count++;
                            }

                            // The factor comes from the borehole vector and the fracture pole and
                            // is stored on the fracture, recomputed from the same inputs each time
                            // the fracture falls in a count window. Without borehole orientation
                            // the fracture adds to Count but not to WeightedCount.
                            if (this.Settings.WeightedAnalysis && fracture.HasHoleAzimuthAndDeviation)
                            {
                                fracture.Weighting = this.Weighter.GetWeightingFactor(fracture.BoreholeVector, fracture.SurfaceOrientation.Pole);

                                if (Settings.CombinedStats)
                                {
                                    this.CombinedStats[depthIdx].WeightedCount += fracture.Weighting;
                                }

                                if (Settings.FractureTypeStats)
                                {
                                    FractureTypeStats[depthIdx, typeIdx].WeightedCount += fracture.Weighting;
                                }
                            }
                        }
                        if (isFracturesForP21WindowHit)
                        {
                            if (this.Settings.CombinedStats)
                            {
                                this.CombinedStats[depthIdx].FractureCountForP21++;
                            }

                            if (this.Settings.FractureTypeStats)
                            {
                                this.FractureTypeStats[depthIdx, typeIdx].FractureCountForP21++;
                            }
                        }
                    }
                }
            }
        }
        /// <summary/>
        protected void GetCumulativeCounts(AnalysisInterval interval, int depthCount)
        {
            // Fills the cumulative counts for each sample: first combined over all fractures, then
            // per entry of NewTargetFractureTypes in enumeration order, matching the second index
            // of FractureTypeStats.
            int[] cumCounts;
            double[] cumWeightedCounts;

            if (Settings.CombinedStats)
            {
                // The type and name arguments are ignored when allFractures is true.
                this.GetCumulativeCounts(interval, depthCount, true, DataTypes.Undefined, string.Empty, out cumCounts, out cumWeightedCounts);
                for (int i = 0; i < depthCount; i++)
                {
                    CombinedStats[i].CumulativeCount = cumCounts[i];
                    if (Settings.WeightedAnalysis)
                    {
                        CombinedStats[i].CumulativeWeightedCount = cumWeightedCounts[i];
                    }
                }
            }

            if (Settings.FractureTypeStats)
            {
                int idx = 0;
                foreach (KeyValuePair<string, DataTypes> fracInfo in NewTargetFractureTypes)
                {
                    GetCumulativeCounts(interval, depthCount, false, fracInfo.Value, fracInfo.Key, out cumCounts, out cumWeightedCounts);
                    for (int i = 0; i < depthCount; i++)
                    {
                        FractureTypeStats[i, idx].CumulativeCount = cumCounts[i];
                        if (Settings.WeightedAnalysis)
                        {
                            FractureTypeStats[i, idx].CumulativeWeightedCount = cumWeightedCounts[i];
                        }
                    }
                    idx++;
                }
            }
        }

        /// <summary>
        /// Builds per-sample cumulative counts from the bottom of the interval upward. Each
        /// matching fracture inside the interval goes into bin floor((depth - top) /
        /// CalculationStep); the bins are then summed from the last one upward, so entry i counts
        /// matching fractures in bin i or deeper. Example: three bins with fractures in bins 0, 2
        /// and 2 give raw counts 1, 0, 2 and cumulative counts 3, 2, 2.
        /// </summary>
        private void GetCumulativeCounts(AnalysisInterval interval, int depthCount,
            bool allFractures, DataTypes fractureType, string fractureName,
            out int[] outCumCounts, out double[] outCumWeightedCounts)
        {
            int index;
            int idx;
            int lastUsedIdx = -1;
            int[] cumCounts = new int[depthCount];
            double[] cumWeightedCounts = null;

            outCumCounts = new int[depthCount];
            if (Settings.WeightedAnalysis)
            {
                outCumWeightedCounts = new double[depthCount];
                cumWeightedCounts = new double[depthCount];
            }
            else
            {
                outCumWeightedCounts = null;
            }

            // Scans upward from the deepest fracture for the last one that matches and lies inside
            // the interval. If there is none, the zero-filled output arrays are returned as they
            // are.
            for (idx = FractureCount - 1; idx >= 0; idx--)
            {
                // Per-type matching reduces the fracture's type flags with GetFractureType before
                // comparing, and also requires the pick name to match.
                if (allFractures || (GetFractureType(OrderedFractures[idx].Type) == fractureType && OrderedFractures[idx].Name == fractureName))
                {
                    if (FractureDepths[idx] <= interval.BottomDepth && FractureDepths[idx] >= interval.TopDepth)
                    {
                        lastUsedIdx = idx;
                        break;
                    }
                }
            }
            if (lastUsedIdx == -1)
            {
                return;
            }
            idx = lastUsedIdx;
            // Walks upward from that fracture while depths stay at or below the interval top; in
            // per-type mode the inner do-while skips fractures that do not match.
            while (idx >= 0 && FractureDepths[idx] >= interval.TopDepth)
            {
                // A fracture exactly at the interval bottom lands in the last bin when the bottom
                // is on the step grid. Example: top 1000, step 0.5 and bottom 1010 give floor(20)
                // = 20, the 21st and last bin.
                index = Convert.ToInt32(Math.Floor((FractureDepths[idx] - interval.TopDepth) / Settings.CalculationStep));
                cumCounts[index]++;
                if (Settings.WeightedAnalysis)
                {
                    // Weighting was set by CountFractures; a fracture that never received a factor
                    // adds its stored value, which is 0.
                    cumWeightedCounts[index] += OrderedFractures[idx].Weighting;
                }

                do
                {
                    idx--;
                }
                while (idx >= 0 && (!allFractures && (GetFractureType(OrderedFractures[idx].Type) != fractureType || OrderedFractures[idx].Name != fractureName)));
            }

            outCumCounts[depthCount - 1] = cumCounts[depthCount - 1];
            if (Settings.WeightedAnalysis)
            {
                outCumWeightedCounts[depthCount - 1] = cumWeightedCounts[depthCount - 1];
            }

            // A single sample needs nothing beyond the copy of its own bin above.
            if (depthCount == 1)
            {
                return;
            }

            for (index = depthCount - 2; index >= 0; index--)
            {
                outCumCounts[index] = outCumCounts[index + 1] + cumCounts[index];
                if (Settings.WeightedAnalysis)
                {
                    outCumWeightedCounts[index] = outCumWeightedCounts[index + 1] + cumWeightedCounts[index];
                }
            }
        }
        /// <summary/>
        protected void FindInputCurves()
        {
            // A weighted analysis needs both borehole curves, in units the angle category
            // recognises, and any gap throws before picks are read. The units found here convert
            // the sampled values in GetPickDips.
            if (Settings.WeightedAnalysis)
            {
                holeAzimuthCurve = well.FindCurve(Settings.HoleAzimuthCurveName);
                if (holeAzimuthCurve == null)
                {
                    this.LogError("Could not find borehole azimuth curve '{0}'", Settings.HoleAzimuthCurveName);
                    throw new FractureAnalysisException("Could not find borehole azimuth curve '{0}'", Settings.HoleAzimuthCurveName);
                }
                holeDeviationCurve = well.FindCurve(Settings.HoleDeviationCurveName);
                if (holeDeviationCurve == null)
                {
                    this.LogError("Could not find borehole deviation curve '{0}'", Settings.HoleDeviationCurveName);
                    throw new FractureAnalysisException("Could not find borehole deviation curve '{0}'", Settings.HoleDeviationCurveName);
                }

                if (!this.angleUnitCategory.TryUnitFromString(this.holeAzimuthCurve.Units, out this.HoleAzimuthUnit))
                {
                    this.LogError("Units '{0}' of curve '{1}' are not valid for borehole azimuth", this.holeAzimuthCurve.Units, this.holeAzimuthCurve.FullName);
                    throw new FractureAnalysisException("Units '{0}' of curve '{1}' are not valid for borehole azimuth", this.holeAzimuthCurve.Units, this.holeAzimuthCurve.FullName);
                }

                if (!this.angleUnitCategory.TryUnitFromString(this.holeDeviationCurve.Units, out this.HoleDeviationUnit))
                {
                    this.LogError("Units '{0}' of curve '{1}' are not valid for borehole deviaiton", this.holeDeviationCurve.Units, this.holeDeviationCurve.FullName);
                    throw new FractureAnalysisException("Units '{0}' of curve '{1}' are not valid for borehole deviation", this.holeDeviationCurve.Units, this.holeDeviationCurve.FullName);
                }
            }
            // Without a Tool the diameter may come from a named curve. An unknown name leaves
            // holeDiameterCurve null without an error, and GetHoleDiameter falls back to the fixed
            // value.
            if (Settings.Tool == null)
            {
                holeDiameterCurve = well.FindCurve(Settings.HoleDiameterCurveName);
                if (holeDiameterCurve != null)
                {
                    holeDiameterIterator = well.GetCurveDataIterator();
                    holeDiameterIterator.Add(holeDiameterCurve);
                    holeDiameterIterator.SetReferenceCurveSet(holeDiameterCurve);
                }
            }
        }

        /// <summary/>
        protected void GetOutputCurveSetInfo()
        {
            // A missing output set is created under the requested name. Only a failed creation or
            // an irregular set stops the analysis, since sample rows are reached by fixed steps.
            outputCurveSet = well.FindCurveSet(Settings.OutputCurveSetName);

            if (outputCurveSet == null)
            {
                outputCurveSet = well.NewCurveSet(Settings.OutputCurveSetName);
            }

            if (outputCurveSet == null)
            {
                this.LogError("Output curve set '{0}' does not exist in well '{1}'", Settings.OutputCurveSetName, well.Identity.ExtendedPwi);
                throw new FractureAnalysisException("Could not find output curve set '{0}'", Settings.OutputCurveSetName);
            }

            if (outputCurveSet.IsIrregular)
            {
                this.LogError("Output curve set '{0}' of well '{1}' is irregular", Settings.OutputCurveSetName, well.Identity.ExtendedPwi);
                throw new FractureAnalysisException("Output curve set '{0}' is irregular", Settings.OutputCurveSetName);
            }

            IWellInternal iWell = this.well as IWellInternal;
            if (iWell != null)
                iWell.SetOutWorkingSet(outputCurveSet.DepthCurve.ID);

            this.OutputSetTopDepth = outputCurveSet.DepthCurve.TopDepth;
            this.OutputSetBottomDepth = outputCurveSet.DepthCurve.BottomDepth;

            // When the set's step differs from the calculation step by more than SetDepthAccuracy,
            // the set is respaced over its existing top and bottom; if that fails, the analysis
            // stops.
            if (Math.Abs(outputCurveSet.Spacing - Settings.CalculationStep) > SetDepthAccuracy)
            {
                this.Log("Modifying output curve set '{0}' step from {1}{2} to {3}{2}", Settings.OutputCurveSetName, outputCurveSet.Spacing, WellDepthUnit.Symbol, OutputCurveSetSpacing);
                if (!outputCurveSet.ChangeDepths(outputCurveSet.DepthCurve.TopDepth, outputCurveSet.DepthCurve.BottomDepth, Settings.CalculationStep))
                {
                    this.LogError("Failed to modify output curve set '{0}' of well '{1}' step from {2}{3} to {4}{3}",
                        Settings.OutputCurveSetName, well.DisplayName, outputCurveSet.Spacing, WellDepthUnit.Symbol, OutputCurveSetSpacing);
                    throw new FractureAnalysisException("Could not change spacing of output curve set '{0}'", Settings.OutputCurveSetName);
                }
            }

            // The spacing is read back after any respacing. Analyze later replaces this field with
            // the calculation step before the intervals are aligned.
            OutputCurveSetSpacing = this.outputCurveSet.Spacing;

            this.Log("Output curve set '{0}' top {1:F4}{2} bottom {3:F4}{2} step {4}{2}",
                outputCurveSet.ShortName,
                this.OutputSetTopDepth, this.WellDepthUnit.Symbol,
                this.OutputSetBottomDepth, this.OutputCurveSetSpacing);
        }

        /// <summary>
        /// Create new curves in output set for writing statistics
        /// </summary>
        protected void CreateOutputCurves()
        {
            // Curves are found by name or created in the output set, with the NullCurves setting
            // passed to FindOrCreateCurve for each. Weighted statistic types are skipped unless
            // weighting is on, and curveCount tallies every curve handed back.
            this.curveCount = 0;

            CurveInfo curveInfo;
            if (Settings.CombinedStats)
            {
                this.combinedCurves = new Dictionary<StatisticType, ICurve>();
                foreach (StatisticType statsType in statsTypes)
                {
                    if (StatisticTypeHelper.IsUnweightedStat(statsType) || Settings.WeightedAnalysis)
                    {
                        curveInfo = GetCurveInfo(statsType);
                        this.combinedCurves.Add(statsType, CurveUtils.FindOrCreateCurve(
                            this.outputCurveSet, curveInfo.Name, curveInfo.Units, curveInfo.Description, Settings.NullCurves));
                        this.curveCount++;
                    }
                }
            }
            if (Settings.FractureTypeStats)
            {
                //Output curves for each of the pick types.
                fractureCurves = new Dictionary<StatisticType, ICurve>[NewTargetFractureTypes.Count];
                // Per-type maps are filled in NewTargetFractureTypes enumeration order, so
                // fractureCurves[i] pairs with the FractureTypeStats entries at type index i.
                int typeCounter = 0;
                foreach (KeyValuePair<string, DataTypes> fracInfo in NewTargetFractureTypes)
                {
                    this.fractureCurves[typeCounter] = new Dictionary<StatisticType, ICurve>();
                    foreach (StatisticType st in statsTypes)
                    {
                        if (StatisticTypeHelper.IsUnweightedStat(st) || Settings.WeightedAnalysis)
                        {
                            curveInfo = GetCurveInfo(fracInfo.Value, fracInfo.Key, st);
                            this.fractureCurves[typeCounter].Add(st, CurveUtils.FindOrCreateCurve(
                                outputCurveSet, curveInfo.Name, curveInfo.Units, curveInfo.Description, Settings.NullCurves));
                            this.curveCount++;
                        }
                    }
                    typeCounter++;
                }
            }
        }
        private CurveInfo GetCurveInfo(DataTypes fractureType, string fractureName, StatisticType statsType)
        {
            return GetCurveInfo(false, fractureType, fractureName, statsType);
        }

        private CurveInfo GetCurveInfo(StatisticType statsType)
        {
            return GetCurveInfo(true, DataTypes.Undefined, "", statsType);
        }
        /// <summary>
        /// Assembles the name, units and description. With a 1-unit window and depth symbol m,
        /// count units read Frcts/1m, densities and intensity read Frcts/m, and heights and
        /// spacings read m. The description reads like "All fracture types, &lt;statistic
        /// description&gt; (1 m window)". Cumulative counts have no case here and get empty units.
        /// </summary>
        private CurveInfo GetCurveInfo(bool allFractureTypes, DataTypes fractureType, string fractureName, StatisticType statsType)
        {
            string units = "";
            string typeDescription = "";

            if (allFractureTypes)
            {
                typeDescription = AllFracturesDescription;
            }
            else
            {
                typeDescription = fractureName;
            }

            string curveName = GetCurveName(allFractureTypes, fractureType, fractureName, statsType);

            switch (statsType)
            {
                case StatisticType.Count:
                case StatisticType.WeightedCount:
                    units = string.Format(CountUnitsFormat, Settings.WindowHeight, WellDepthUnit.Symbol);
                    break;
                case StatisticType.Density:
                case StatisticType.WeightedDensity:
                case StatisticType.FractureIntensity:
                    units = string.Format(DensityUnitsFormat, WellDepthUnit.Symbol);
                    break;
                case StatisticType.WindowHeight:
                case StatisticType.Spacing:
                case StatisticType.CorrectedSpacing:
                    units = WellDepthUnit.Symbol;
                    break;
            }

            return new CurveInfo(curveName, units, string.Format(CurveDescriptionFormat, typeDescription, StatisticTypeHelper.GetDescriptionForType(statsType), Settings.WindowHeight, WellDepthUnit.Symbol));
        }

        /// <summary>
        /// Joins prefix and suffix with an underscore, then trims characters off the end of the
        /// prefix until the name is at most 32 characters. Example: a 30-character pick name with
        /// suffix CWCnt gives 36 characters, so four are cut from the name.
        /// </summary>
        private static string GetCurveName(bool allFractureTypes, DataTypes fractureType, string fractureName, StatisticType statsType)
        {
            string prefix = "";
            string suffix = "";

            if (allFractureTypes)
            {
                prefix = AllTypesPrefix;
            }
            else
            {
                prefix = fractureName;
                prefix = prefix.Replace(" ", "_");
            }

            switch(statsType)
            {
                case (StatisticType.WindowHeight):
                    suffix = WindowHeightSuffix;
                    break;
                case (StatisticType.Count) :
                    suffix = CountSuffix;
                    break;
                case (StatisticType.Density) :
                    suffix = DensitySuffix;
                    break;
                case (StatisticType.Spacing):
                    suffix = SpacingSuffix;
                    break;
                case (StatisticType.CumulativeCount):
                    suffix = CumulativeCountSuffix;
                    break;
                case (StatisticType.WeightedCount) :
                    suffix = WeightedCountSuffix;
                    break;
                case (StatisticType.WeightedDensity):
                    suffix = WeightedDensitySuffix;
                    break;
                case (StatisticType.CorrectedSpacing):
                    suffix = CorrectedSpacingSuffix;
                    break;
                case (StatisticType.CumulativeWeightedCount):
                    suffix = CumulativeWeightedCountSuffix;
                    break;
                case (StatisticType.FractureIntensity):
                    suffix = FractureIntensitySuffix;
                    break;
            }
            
            
            string curveName = prefix + "_" + suffix;
            while (curveName.Length > 32)
            {
                prefix = prefix.Substring(0, prefix.Length - 1);
                curveName = prefix + "_" + suffix;
            }
            return curveName;
        }

        /// <summary>
        /// After calculating fracture statistics for each depth in the input range,
        /// write the results to the output curves
        /// </summary>
        protected void WriteStats(AnalysisInterval interval, int depthCount)
        {
            // A curve is added to the iterator for every statistic written. The iterator is then
            // placed on the interval top and advanced one row per sample, so sample i is written
            // to the row i steps below the top.
            double depth;

            ICurveDataIterator iterator = well.GetCurveDataIterator();
            iterator.SetReferenceCurveSet(outputCurveSet);
            Log("Writing output curves");

            //Add curves to iterator:
            foreach (StatisticType statsType in statsTypes)
            {
                if (StatisticTypeHelper.IsUnweightedStat(statsType) || Settings.WeightedAnalysis)
                {
                    if (Settings.CombinedStats)
                    {
                        iterator.Add(this.combinedCurves[statsType]);
                    }
                }
                if (StatisticTypeHelper.IsUnweightedStat(statsType) || Settings.WeightedAnalysis)
                {
                    if (Settings.FractureTypeStats)
                    {
                        for (int fracTypeIdx = 0; fracTypeIdx < NewTargetFractureTypes.Count; fracTypeIdx++)
                        {
                            iterator.Add(this.fractureCurves[fracTypeIdx][statsType]);
                        }
                    }
                }
            }
            // The move must land on the interval top, which alignment placed on a grid row; a
            // failure throws.
            if (!iterator.MoveToDepth(interval.TopDepth, false, true))
            {
                this.LogError("Failed to move to depth {0:F4} {1} of output curve set '{2}'",
                    interval.TopDepth, this.WellDepthUnit.Symbol, this.outputCurveSet.ShortName);
                throw new FractureAnalysisException("Failed to move to depth {0:F4} {1}", interval.TopDepth, this.WellDepthUnit.Symbol);
            }

            //Write out the values:
            for (int i = 0; i < depthCount; i++)
            {
                if (Settings.CombinedStats)
                {
                    CombinedStats[i].WriteToCurves(iterator, combinedCurves, Settings.WeightedAnalysis);
                }

                if (Settings.FractureTypeStats)
                {
                    int counter = 0;
                    foreach (KeyValuePair<string, DataTypes> fracInfo in NewTargetFractureTypes)
                    {
                        FractureTypeStats[i, counter].WriteToCurves(iterator, fractureCurves[counter], Settings.WeightedAnalysis);
                        counter++;
                    }
                }

                // depth is computed only for the error message. Rows are reached by MoveNext,
                // which is skipped after the last sample.
                depth = interval.TopDepth + (i + 1) * OutputCurveSetSpacing;
                if (i < depthCount - 1 && !iterator.MoveNext())
                {
                    this.LogError("Failed to move to depth {0:F4} {1} of output curve set '{2}'",
                        depth, this.WellDepthUnit.Symbol, this.outputCurveSet.ShortName);
                    throw new FractureAnalysisException("Failed to move to depth {0:F4} {1}", depth, this.WellDepthUnit.Symbol);
                }
            }

            this.Log("Wrote statistics to {0} curves in curve set {1}", this.curveCount, this.outputCurveSet.ShortName);
        }

        /// <summary>
        /// Reduces a type that may carry several flags to one, checking in a fixed order and
        /// returning the first flag whose bits are all present. A value with ClosedFracture and
        /// OpenFracture bits, and no earlier flag, resolves to ClosedFracture; a value with none of
        /// the listed flags gives Undefined.
        /// </summary>
        private static DataTypes GetFractureType(DataTypes types)
        {
            if (PickTypeContains(types, DataTypes.AberrantFracture))
            {
                return DataTypes.AberrantFracture;
            }
            else if (PickTypeContains(types, DataTypes.ClosedFracture))
            {
                return DataTypes.ClosedFracture;
            }
            else if (PickTypeContains(types, DataTypes.OpenFracture))
            {
                return DataTypes.OpenFracture;
            }
            else if (PickTypeContains(types, DataTypes.MixedModeFracture))
            {
                return DataTypes.MixedModeFracture;
            }
            else if (PickTypeContains(types, DataTypes.TensionGash))
            {
                return DataTypes.TensionGash;
            }
            else if (PickTypeContains(types, DataTypes.TightJoint))
            {
                return DataTypes.TightJoint;
            }
            else if (PickTypeContains(types, DataTypes.SealedJoint))
            {
                return DataTypes.SealedJoint;
            }
            else if (PickTypeContains(types, DataTypes.OpenJoint))
            {
                return DataTypes.OpenJoint;
            }
            else if (PickTypeContains(types, DataTypes.PinnateJoint))
            {
                return DataTypes.PinnateJoint;
            }
            else if (PickTypeContains(types, DataTypes.ContainedJoint))
            {
                return DataTypes.ContainedJoint;
            }
            else if (PickTypeContains(types, DataTypes.FaultPlane))
            {
                return DataTypes.FaultPlane;
            }
            else if (PickTypeContains(types, DataTypes.NormalFaultPlane))
            {
                return DataTypes.NormalFaultPlane;
            }
            else if (PickTypeContains(types, DataTypes.ReverseFaultPlane))
            {
                return DataTypes.ReverseFaultPlane;
            }
            else if (PickTypeContains(types, DataTypes.PolyphaseSlip))
            {
                return DataTypes.PolyphaseSlip;
            }
            else if (PickTypeContains(types, DataTypes.FaultDamageZone))
            {
                return DataTypes.FaultDamageZone;
            }
            else if (PickTypeContains(types, DataTypes.Stylolite))
            {
                return DataTypes.Stylolite;
            }
            else if (PickTypeContains(types, DataTypes.Slickolite))
            {
                return DataTypes.Slickolite;
            }
            else if (PickTypeContains(types, DataTypes.DeformationBand))
            {
                return DataTypes.DeformationBand;
            }
            else if (PickTypeContains(types, DataTypes.PolyphaseFracture))
            {
                return DataTypes.PolyphaseFracture;
            }
            else if (PickTypeContains(types, DataTypes.DrillingInducedFracture))
            {
                return DataTypes.DrillingInducedFracture;
            }
            else if (PickTypeContains(types, DataTypes.DrillingEnhancedFracture))
            {
                return DataTypes.DrillingEnhancedFracture;
            }
            else if (PickTypeContains(types, DataTypes.PetalFracture))
            {
                return DataTypes.PetalFracture;
            }
            else
            {
                return DataTypes.Undefined;
            }
        }

        private static bool PickTypeContains(DataTypes types, DataTypes specificType)
        {
            // True only when every bit of specificType is also set in types.
            return (types & specificType) == specificType;
        }

        /// <summary>
        /// Get all the names of the curves which would be written for the specified inputs.
        /// </summary>
        /// <param name="combinedStats"></param>
        /// <param name="individualStats"></param>
        /// <param name="fractureTypes"></param>
        /// <param name="weightedStats"></param>
        /// <returns></returns>
        public static System.Collections.Specialized.StringCollection GetCurveNames(bool combinedStats,
            bool individualStats, List<DataTypes> fractureTypes, bool weightedStats)
        {
            // Predicts curve names with the same naming as GetCurveName, without needing a well or
            // a pick set; combined names always begin with the all-types prefix.
            System.Collections.Specialized.StringCollection curveNames = new System.Collections.Specialized.StringCollection();

            if (combinedStats)
            {
                foreach (StatisticType statType in statsTypes)
                {
                    if (StatisticTypeHelper.IsUnweightedStat(statType) || weightedStats)
                    {
                        curveNames.Add(GetCurveName(true, DataTypes.Undefined, "", statType));
                    }
                }
            }

            if (individualStats)
            {
                foreach (DataTypes fracType in fractureTypes)
                {
                    foreach (StatisticType statType in statsTypes)
                    {
                        if (StatisticTypeHelper.IsUnweightedStat(statType) || weightedStats)
                        {
                            curveNames.Add(GetCurveName(false, fracType, string.Empty, statType));
                        }
                    }
                }
            }

            return curveNames;
        }
        /// <summary/>
        public static bool IsSetStepCorrect(ICurveSet outputSet, FractureAnalysisSettings settings)
        {
            // Uses the same tolerance as GetOutputCurveSetInfo, so true means Analyze will not
            // respace the set.
            return (Math.Abs(outputSet.Spacing - settings.CalculationStep) <= SetDepthAccuracy);
        }

        private string GetStatsString(FractureAnalysisSettings settings)
        {
            // Any other combination, including neither option set, reports combined statistics.
            if (settings.CombinedStats && settings.FractureTypeStats)
            {
                return "Both individual and combined statistics";
            }
            else if (settings.FractureTypeStats)
            {
                return "Statistics for each individual fracture type";
            }
            else
            {
                return "Combined statistics across all fracture types";
            }
        }

        private string GetParams(FractureAnalysisSettings settings)
        {
            StringBuilder sb = new StringBuilder();

            // Builds the parameter text for the history log, one padded line per setting. Borehole
            // curves and the weighting limit are listed only for weighted runs, showing either the
            // factor or the angle depending on the limit mode.
            sb.AppendFormat("Image Analysis: Fracture Analysis");

            sb.AppendLine();
            sb.AppendLine();
            sb.AppendFormat("   Window height:              {0}", settings.WindowHeight.ToString());
            sb.AppendLine();
            sb.AppendFormat("   Calculation step:           {0}", settings.CalculationStep.ToString());
            sb.AppendLine();
            sb.AppendFormat("   Statistics:                 {0}", GetStatsString(settings));
            sb.AppendLine();

            if (settings.WeightedAnalysis)
            {
                sb.AppendFormat("   Borehole Azimuth Curve:     {0}", settings.HoleAzimuthCurveName);
                sb.AppendLine();
                sb.AppendFormat("   Borehole Deviation Curve:   {0}", settings.HoleDeviationCurveName);
                sb.AppendLine();
                if (settings.WeightingLimitType == TerzaghiWeighter.LimitMode.ByFactor)
                {
                    sb.AppendFormat("   Maximum Factor:             {0}", settings.WeightingMaxFactor.ToString());
                    sb.AppendLine();
                }
                else
                {
                    sb.AppendFormat("   Maximum Angle:              {0}", settings.WeightingMaxAngle_deg.ToString());
                    sb.AppendLine();
                }
            }

            return sb.ToString();
        }

        private List<ImageToolHistoryParameterItem> GetMnemonics(FractureAnalysisSettings settings)
        {
            // Carries the same settings as GetParams, but as mnemonic items for the history log;
            // only the max angle item carries units.
            List<ImageToolHistoryParameterItem> paramItems = new List<ImageToolHistoryParameterItem>();

            paramItems.Add(new ImageToolHistoryParameterItem()
            {
                Mnemonic = "IA_FRAC",
                Description = "Module completed",
                Value = "Fracture Analysis"
            });
            paramItems.Add(new ImageToolHistoryParameterItem()
            {
                Mnemonic = "IA_FRAC_WINDOW_HEIGHT",
                Description = "Fracture Analysis Window Height",
                Value = settings.WindowHeight.ToString()
            });
            paramItems.Add(new ImageToolHistoryParameterItem()
            {
                Mnemonic = "IA_FRAC_CALC_STEP",
                Description = "Fracture Analysis Calculation Step",
                Value = settings.CalculationStep.ToString()
            });
            paramItems.Add(new ImageToolHistoryParameterItem()
            {
                Mnemonic = "IA_FRAC_CALC_STATS",
                Description = "Fracture Analysis Statistics",
                Value = GetStatsString(settings)
            });

            if (settings.WeightedAnalysis)
            {
                paramItems.Add(new ImageToolHistoryParameterItem()
                {
                    Mnemonic = "IA_FRAC_CALC_AZI_CURVE",
                    Description = "Fracture Analysis Azimuth Curve",
                    Value = settings.HoleAzimuthCurveName
                });
                paramItems.Add(new ImageToolHistoryParameterItem()
                {
                    Mnemonic = "IA_FRAC_CALC_DEVI_CURVE",
                    Description = "Fracture Analysis Deviation Curve",
                    Value = settings.HoleDeviationCurveName
                });

                if (settings.WeightingLimitType == TerzaghiWeighter.LimitMode.ByFactor)
                {
                    paramItems.Add(new ImageToolHistoryParameterItem()
                    {
                        Mnemonic = "IA_FRAC_CALC_WEIGHTING_MAX_FACTOR",
                        Description = "Fracture Analysis Max Factor Limit",
                        Value = settings.WeightingMaxFactor.ToString()
                    });
                }
                else
                {
                    paramItems.Add(new ImageToolHistoryParameterItem()
                    {
                        Mnemonic = "IA_FRAC_CALC_WEIGHTING_MAX_ANGLE",
                        Description = "Fracture Analysis Max Angle Limit",
                        Value = settings.WeightingMaxAngle_deg.ToString(),
                        Units = "deg"
                    });
                }
            }

            return paramItems;
        }
    }
}
