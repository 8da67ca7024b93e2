using System;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.Statistics;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.ImageAnalysis.FractureAnalysis
{
    /// <summary>
    /// This is the delegate to use to create a drawing item for the fracture analysis process.
    /// </summary>
    public delegate void FractureAnalysisPlotDelegate(
        FractureAnalysisSettings settings,
        FractureAnalysisOutput output,
        Tool plotTool);

    /// <summary>
    /// Encapsulates all of the settings that make up a fracture analysis calculation.
    /// Maintains all of the settings that describe the limits and parameters of 
    /// a fracture analysis analyzer.
    /// </summary>
    public class FractureAnalysisSettings
    {
        private const bool DefaultWeightedAnalysis = true;
        private const double DefaultWindowHeight = 10.0; //ft
        private const double DefaultCalculationStep = 1.0; //ft
        private const bool DefaultNullCurves = true;
        private const string DefaultHoleAzimuthCurveName = "HAZI";
        private const string DefaultHoleDeviationCurveName = "DEVI";


        /// <summary>
        /// Parameterless form delegates to the full constructor with no database, tool or pick set,
        /// so the hole curve names keep their "HAZI"/"DEVI" defaults.
        /// </summary>
        public FractureAnalysisSettings()
            : this(null, null, Guid.Empty, null, null)
        { }

        /// <summary>
        /// A non-null tool overrides the default hole curve names with the tool's own; a null tool
        /// leaves the defaults in place.
        /// </summary>
        public FractureAnalysisSettings(IDatabase database, IWell activeWell, Guid plotUniqueID, Tool tool, ImagePickSet pickSet)
        {
            _Database = database;
            // Input data is always created here, even when well, plot and pick set are null, so
            // InputData starts non-null.
            _InputData = new FractureAnalysisInputDataSettings(activeWell, plotUniqueID, pickSet);

            _Tool = tool;
            if (tool != null)
            {
                // Reads the names through the tool's curves, so a tool whose HoleDeviationAngle or
                // HoleDeviationAzimuth is null throws here.
                _HoleDeviationCurveName = _Tool.HoleDeviationAngle.Name;
                _HoleAzimuthCurveName = _Tool.HoleDeviationAzimuth.Name;
            }
        }

        IDatabase _Database;
        /// <summary>
        /// Gets or sets the database.
        /// </summary>
        /// <value>The database.</value>
        public IDatabase Database
        {
            get { return _Database; }
            set { _Database = value; }
        }

        string _OutputCurveSet;
        public string OutputCurveSetName
        {
            get { return _OutputCurveSet; }
            set { _OutputCurveSet = value; }
        }

        /// <summary>
        /// Stays "HAZI" until a tool is supplied or the name is set directly.
        /// </summary>
        string _HoleAzimuthCurveName = DefaultHoleAzimuthCurveName;
        /// <summary>
        /// Gets or sets the hole azimuth curve name.
        /// </summary>
        /// <value>The name of the hole azimuth curve.</value>
        public string HoleAzimuthCurveName
        {
            get { return _HoleAzimuthCurveName; }
            set { _HoleAzimuthCurveName = value; }
        }

        string _HoleDeviationCurveName = DefaultHoleDeviationCurveName;
        /// <summary>
        /// Gets or sets the hole deviation curve name.
        /// </summary>
        /// <value>The name of the hole deviation curve.</value>
        public string HoleDeviationCurveName
        {
            get { return _HoleDeviationCurveName; }
            set { _HoleDeviationCurveName = value; }
        }

        /// <summary>
        /// In feet; FractureStats divides counts by this, so a value of zero or below leaves
        /// density and spacing uncalculated. Default 10 ft.
        /// </summary>
        double _WindowHeight = DefaultWindowHeight;
        /// <summary>
        /// This is the analysis window height in feet.
        /// </summary>
        public double WindowHeight
        {
            get { return _WindowHeight; }
            set { _WindowHeight = value; }
        }

        bool _UseFractureCenterOnly = true;
        /// <summary>
        /// Determined whether to create fracture attribute based on the center of the fracture or the whole fracture.
        /// </summary>
        public bool UseFractureCenterOnly
        {
            get { return _UseFractureCenterOnly; }
            set { _UseFractureCenterOnly = value; }
        }

        /// <summary>
        /// Default 1 ft, so with the default 10 ft window successive windows overlap by 9 ft.
        /// </summary>
        double _CalculationStep = DefaultCalculationStep;
        /// <summary>
        /// Gets or sets the calculation step.
        /// </summary>
        /// <value>The calculation step.</value>
        public double CalculationStep
        {
            get { return _CalculationStep; }
            set { _CalculationStep = value; }
        }

        bool _FractureTypeStats = true;
        public bool FractureTypeStats
        {
            get { return _FractureTypeStats; }
            set { _FractureTypeStats = value; }
        }

        bool _CombinedStats = true;
        public bool CombinedStats
        {
            get { return _CombinedStats; }
            set { _CombinedStats = value; }
        }

        bool _NullCurves = DefaultNullCurves;
        /// <summary>
        /// Gets or sets a value indicating whether null the output curves.
        /// </summary>
        /// <value>
        ///   <c>true</c> if null curves; otherwise, <c>false</c>.
        /// </value>
        public bool NullCurves
        {
            get { return _NullCurves; }
            set { _NullCurves = value; }
        }

        bool _WeightedAnalysis = DefaultWeightedAnalysis;
        /// <summary>
        /// Gets or sets a value indicating whether weighted analysis is used.
        /// </summary>
        /// <value>
        ///   <c>true</c> if weighted analysis; otherwise, <c>false</c>.
        /// </value>
        public bool WeightedAnalysis
        {
            get { return _WeightedAnalysis; }
            set { _WeightedAnalysis = value; }
        }

        TerzaghiWeighter.LimitMode _WeightingLimitType = TerzaghiWeighter.LimitMode.MaxAngle;
        /// <summary>
        /// Gets or sets the type of the weighting limit.
        /// </summary>
        /// <value>The type of the weighting limit.</value>
        public TerzaghiWeighter.LimitMode WeightingLimitType
        {
            get { return _WeightingLimitType; }
            set { _WeightingLimitType = value; }
        }

        /// <summary>
        /// Default 85 degrees, the limit used when WeightingLimitType is MaxAngle, which is the
        /// default mode.
        /// </summary>
        double _WeightingMaxAngle_deg = 85.0;
        /// <summary>
        /// Gets or sets the weighting max angle_deg.
        /// </summary>
        /// <value>The weighting max angle_deg.</value>
        public double WeightingMaxAngle_deg
        {
            get { return _WeightingMaxAngle_deg; }
            set { _WeightingMaxAngle_deg = value; }
        }

        /// <summary>
        /// Default 15, the weighting cap that goes with the factor-based limit mode.
        /// </summary>
        double _WeightingMaxFactor = 15.0;
        /// <summary>
        /// Gets or sets the weighting max factor.
        /// </summary>
        /// <value>The weighting max factor.</value>
        public double WeightingMaxFactor
        {
            get { return _WeightingMaxFactor; }
            set { _WeightingMaxFactor = value; }
        }

        FractureAnalysisInputDataSettings _InputData;
        /// <summary>
        /// Gets or sets the input data for this analysis.
        /// </summary>
        /// <value>The input data.</value>
        public FractureAnalysisInputDataSettings InputData
        {
            get { return _InputData; }
            set { _InputData = value; }
        }

        ITool _Tool;
        /// <summary>
        /// Gets or sets the tool associated w/this analysis (for naming conventions).
        /// </summary>
        /// <value>The tool.</value>
        public ITool Tool
        {
            get { return _Tool; }
            set 
            { 
                // Assigning null clears the tool but keeps the curve names last taken from a
                // previous tool or set by hand.
                _Tool = value;
                if( _Tool != null)
                {
                    // Setting the tool overwrites any hole curve names set earlier; set custom
                    // names after the tool, not before.
                    _HoleDeviationCurveName = _Tool.HoleDeviationAngle.Name;
                    _HoleAzimuthCurveName = _Tool.HoleDeviationAzimuth.Name;
                }
            }
        }

        /// <summary>
        /// Empty by default, meaning the fixed HoleDiameterValue is used instead of a curve.
        /// </summary>
        string holeDiameterCurveName = "";
        /// <summary>
        /// This is the name of a hole diameter curve to use rather than the value
        /// in <see cref="HoleDiameterValue"/>.
        /// </summary>
        public string HoleDiameterCurveName
        {
            get { return holeDiameterCurveName; }
            set { holeDiameterCurveName = value; }
        }

        /// <summary>
        /// Default 8.5, in the same unit as WindowHeight; FractureStats divides by twice this for
        /// areal intensity.
        /// </summary>
        double holeDiameterValue = 8.5;
        public double HoleDiameterValue
        {
            get { return holeDiameterValue; }
            set { holeDiameterValue = value; }
        }
    }
}
