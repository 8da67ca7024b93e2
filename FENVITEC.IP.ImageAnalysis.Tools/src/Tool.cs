using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.API.AuditLogging;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Utils;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.Enums;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.Units;
using FENVITEC.IP.Events;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.Utils;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    [Serializable]
    public abstract class Tool : ToolBase, ITool, IDomainObject, IAuditable
	{
        #region private fields

        protected const string AccelerometerID = "Accelerometer";
        protected const string SlipID = "Slip";
        protected const string SlipJnrID = "SlipJnr";
        protected const string DepthID = "Depth";
        protected const string TestCardID = "TestCard";
        protected const string CenterReProjectionID = "CenterReProjection";
        protected const string DepthAlignID = "Depth Align";
        protected const string GainID = "EMEX";

        private const string rootNodeName = "InteractivePetrophysicsImagingTool";
        private const string magneticDeclinationAttributeTag = "MagneticDeclination";
        private const double magneticDeclinationTolerance = .1; // degs


        private string _idStr = Guid.NewGuid().ToString();

        private string _name = "";

        private string _shortName = "";

        private string _description = "";

        /// <summary>
        /// Stores name of template
        /// </summary>
        private string _templateName = "";

        /// <summary>
        /// Name of default colour palette
        /// </summary>
        private string _defaultPaletteFileName = "Brown.pal";

        /// <summary>
        /// Whether palette should be reversed or not
        /// </summary>
        private bool _reversePalette = false;

		private RenderStyles _renderStyle = Tool.RenderStyles.Normal;

        private DrawFrom _drawfrom = DrawFrom.North;

        private float _drawFromCustomAngle = 0;

        private List<string> _appliedCorrectionIDs = new List<string>();

        private string _dataSourceName = "Data Source";

        /// <summary>
        /// double.MinValue here means "not computed yet". Fixup resets both fields to it.
        /// </summary>
        private double depthOfInvestigationVal = double.MinValue;
        private double depthOfInvestigationMultiplier = double.MinValue;

        private double _diameterInches = 4.0;

        [NonSerialized]
        [XmlIgnore]
        private IWell _well = null;

        /// <summary>
        ///  Tool Attribute Curves:
        /// </summary>
        private CurveDefinition _holeDeviationAngle = new CurveDefinition();

        private CurveDefinition _holeDeviationAzimuth = new CurveDefinition();

        private CurveDefinition _pad1Azimuth = new CurveDefinition();
        
        private CurveDefinition _relativeBearing = new CurveDefinition();

        /// <summary>
        /// Normaliser used for each curve drawn (can be very slow!!)
        /// </summary>
        private INormaliser _normaliser = null;

        /// <summary>
        /// If true does not render bins which are not in the current Discriminator range.
        /// </summary>
        private bool _doThresholding = false;

        private List<double> _thresholds = new List<double>();

        private List<Color> _thresholdColors = new List<Color>();

        private ThresholdTestMethod _thresholdTest = ThresholdTestMethod.LessThen;

        private ThresholdingHistogramType _thresholdType = ThresholdingHistogramType.Normal;

        [NonSerialized]
        [XmlIgnore]
        private IDiscriminatorSet _thresholdDiscriminators = null;

        /// <summary>
        /// Number of colors to split display into
        /// </summary>
        private int _numColours = 256;

        /// <summary>
        /// Whether to use Active Zones for Thresholding
        /// </summary>
		private bool _useZones = false;

        private List<IZone> _activeZones = new List<IZone>();


        /// <summary>
        /// If true the hole deviation curves are checked.
        /// </summary>
        private bool _holeDeviationRequired = true;


        /// <summary>
        /// Depth of Investigation 
        /// </summary>
        private ScalarDefinition _depthOfInvestigationValue; 

        private CurveDefinition _depthOfInvestigation = new CurveDefinition();

        /// <summary>
        /// Magnetic Declination 
        /// </summary>
        private ScalarDefinition _magneticDeclinationValue;

        private CurveDefinition _magneticDeclination = new CurveDefinition();
        
        /// <summary>
        /// If this tool has the magnetic declination corrections for AZI built in are applied.
        /// </summary>
        private bool _magneticDeclinationApplied = false;

        /// <summary>
        /// Vertical Orientation of fixed mounted Tool
        /// </summary>
        private ToolOrientation orientation;


        /// <summary>
        /// Hole Diameter
        /// </summary>
        private ScalarDefinition _bitSizeValue;
        private CurveDefinition _bitSize = new CurveDefinition();

        /// <summary>
        /// Z-Axis Acceleration 
        /// </summary>
        private CurveDefinition _zAcceleration = new CurveDefinition();
        private ScalarDefinition _accelerometerOffset;

        /// <summary>
        /// Interval Time 
        /// </summary>
		private CurveDefinition _intervalTime = new CurveDefinition();

        /// <summary>
        /// Cumulative Time 
        /// </summary>
		private CurveDefinition _cumulativeTime = new CurveDefinition();

        /// <summary>
        /// Surface Velocity 
        /// </summary>
		private CurveDefinition _surfaceVelocity = new CurveDefinition();

        /// <summary>
        /// Q-Accelerometer 
        /// </summary>
		private CurveDefinition _qAccelerometer = new CurveDefinition();

        /// <summary>
        /// X-Accelerometer 
        /// </summary>
		private CurveDefinition _xAccelerometer = new CurveDefinition();

        /// <summary>
        /// Y-Accelerometer 
        /// </summary>
		private CurveDefinition _yAccelerometer = new CurveDefinition();

        /// <summary>
        /// Z-Accelerometer 
        /// </summary>
		private CurveDefinition _zAccelerometer = new CurveDefinition();

        /// <summary>
        /// X-Magnetometer 
        /// </summary>
		private CurveDefinition _xMagnetometer = new CurveDefinition();

        /// <summary>
        /// Y-Magnetometer
        /// </summary>
		private CurveDefinition _yMagnetometer = new CurveDefinition();

        /// <summary>
        /// Z-Magnetometer 
        /// </summary>
		private CurveDefinition _zMagnetometer = new CurveDefinition();

        /// <summary>
        /// Gamma Ray
        /// </summary>
		private CurveDefinition _gammaRay = new CurveDefinition();

        /// <summary>
        /// RB Offset
        /// </summary>
        private CurveDefinition _rbOffset = new CurveDefinition();

        /// <summary>
        /// Depth Offset
        /// </summary>
        private CurveDefinition _depthOffset = new CurveDefinition();
        private ScalarDefinition _depthOffsetValue;

        /// <summary>
        /// The full-range sentinels stay in place until CalculateDataRange finds real data.
        /// </summary>
        private double _dataMinDepth = double.MinValue;
        private double _dataMaxDepth = double.MaxValue;
        private bool _needToCalculateDataDepthRange = true;
        private string _dataDepthRangeString = "";

        /// <summary>
        /// Center offsets are cached per thread ID and then per depth, guarded by the lock below,
        /// so render threads do not share one dictionary.
        /// </summary>
        internal Dictionary<int, Dictionary<double, CenterOffset>> centerOffsetsPerThread = new Dictionary<int, Dictionary<double, CenterOffset>>();

        internal object centerOffsetsThreadLock = new object();

        /// <summary>
        /// Static angle of 0 value for Scalar - used as the minimum bounds for range checking in properties such as
        /// Relative Bearing where we don't have an upper bound of 360 - we just wrap
        /// </summary>
        private static Scalar emptyAngle = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Angle), 0);

        private bool _speedCorrected = false;

        private bool _centerReProjectionNotRequired = false;

        /// <summary>
        /// Object version in which changes to an image where introduced
        /// </summary>
        private int _toolVersion = 0;

        private ImageResolution _imageResolutionLevel = ImageResolution.Undefined;

        private bool raiseEvents = false;

        private int busyCount = 0;
        private bool _isMergingImages = false;
        private bool _isDepthMatchingImages = false;
        private bool _isReferenceTool = false;
        private bool _isCorrelationTool = false;
        #endregion


        #region Obsolete Public Enums

        /// <summary>
        /// Type of azimuth references (TrueNorth, MagneticNorth) that are used 
        /// depending on the tool data.
        /// </summary>
        [Obsolete("Retained for backwards compatibility only", false)]
        public enum AzimuthReferences
		{
			Undefined = 0,
			TrueNorth = 1,
            MagneticNorth = 2
        }
        #endregion

        #region Public Enums & constants

        /// <summary>
        /// Tool Orienation modes
        /// </summary>
        public enum ToolOrientation
        {
            [Description("Tool")]
            Azimuth = 0,
            North = 1, //P1AZ = 0
            [Description("High Side")]
            HighSide = 2, // P1AZ = HAZI
            [Description("Low Side")]
            LowSide = 3, // P1AZ = 180 + HAZI
            HAZI = HighSide,
            /// <summary>The names the DLIS import (029) uses: images oriented by their relative bearing to the high side, or by their own pad 1 azimuth.</summary>
            RelativeBearing = HighSide,
            PadAzimuth = Azimuth
        }

        public enum ThresholdingHistogramType
        {
            Normal,
            FractureAperture,
            Net2Gross,
            /// <summary>Thresholds on the colour's brightness rather than the data value.</summary>
            Luminance,
            /// <summary>Names the renderers use for thresholds on the data value.</summary>
            Amplitude = Normal,
            Data = Normal,
            /// <summary>Names the histogram plot (053) uses: net-to-gross, and the one-threshold split of fracture apertures.</summary>
            NET2GROSS_RATIO = Net2Gross,
            BINARY_THRESHOLDING = FractureAperture
        }

        public enum ThresholdTestMethod
        {
            LessThen,
            GreaterThen,
            /// <summary>Names the renderers use for LessThen.</summary>
            LTCutoff = LessThen,
            fromMin = LessThen,
            /// <summary>Names the histogram plot (053) uses: light samples lie under the threshold, or above it.</summary>
            Underside = LessThen,
            Highside = GreaterThen
        }

        public enum ImageAnalysisDragDropType
        {
            Replace = 0,
            AddNew = 1,
            Overlay = 2,
            None = 3
        }

		/// <summary>
		/// Render modes.
		/// </summary>
		public enum RenderStyles
		{
            /// <summary>
            /// Default render mode.
            /// </summary>
			Normal = 0,
            /// <summary>
            /// Use interpolation for all computations (HAZI etc) apart from azimuth. This has bi-variance 
            /// built into it for a more accurate result. This mode uses central differences to determine
            /// stiching offsets and linearly interpolates elsewhere.
            /// </summary>
			Interpolated = 1,
            /// <summary>
            /// This mode truncates the depth of each array entry but expands its width to 
            /// cover the next / previous data sample. There is therefore no blank space between entries.
            /// </summary>
            ExtendedInterpolation = 3,
            /// <summary>
            /// This mode creates a "wide" entry for each data point (from the previous to the next). There is no
            /// vertical space between the entries but they all have the width of the mid-point +/- 1 sample.
            /// </summary>
            WideButton = 2,

			Curves = 4,

            /// <summary>Block rendering with each block edged in white.</summary>
            Clear = 5,

            /// <summary>Names the renderers use for the modes above.</summary>
            LinearInterpolation = Interpolated,
            ExtendedLinearInterpolation = ExtendedInterpolation,
            CurveInterpolation = Curves
        }

        /// <summary>
        /// The modes for handling data samples with no valid data (length,  1.70141E+038)
        /// </summary>
        public enum MissingDataOptions
        {
            /// <summary>
            /// Ignore the missing data (leaving it blank) - this is the default mode
            /// </summary>
            Ignore = 0,
            /// <summary>
            /// Replace the data with the minimum value in the valid data range.
            /// </summary>
            [Description("Set to Data Min")]
            DataMin = 1,
            /// <summary>The name the renderers use for Ignore.</summary>
            NoSample = Ignore
        }
        #endregion

        /// <summary>
        /// Defaults: bit size 8.5 in, and zero for depth of investigation, declination,
        /// accelerometer offset and depth offset.
        /// </summary>
        public Tool()
		{
            _depthOfInvestigationValue = new ScalarDefinition(Inches, 0);
            _magneticDeclinationValue = new ScalarDefinition(Degrees, 0);
            _bitSizeValue = new ScalarDefinition(Inches, 8.5);
            _accelerometerOffset = new ScalarDefinition(Inches, 0);
            _depthOffsetValue = new ScalarDefinition(Feet, 0);
		}

        [XmlIgnore]
        public abstract string ToolType { get; }

        [XmlIgnore]
        public abstract int SampleCount { get; }

        [XmlIgnore]
        public abstract bool HasCenterOffsets { get; }

        public abstract List<ICurve> GetRadiusCurves();

        public abstract List<ICurve> GetCaliperCurves();

        public abstract void CalculatePercentiles();

        public abstract ICurve GetReferenceCurve();

        public abstract bool IsToolProfileValid();

        internal abstract void SortContents();

        public abstract void ResetButtonSources();

        public abstract Unit GetCaliperUnit(Unit defaultUnit);

        public abstract void InitialiseDrawing(RenderSettings settings);

        public abstract DepthInformation InitialiseDepth(ICurveDataIterator iterator, double depth, RenderSettings settings, RenderInformation processingInformation, AccelerometerHelper accelerometerHelper);

        protected abstract ToolValidity ToolTypeSpecificChecks(IWell well, ref string error, bool checkWellboreNavigationCurvesForGaps);

        /// <summary>
        /// Unique identifier for this scanning tool. (Used when saving state)
        /// </summary>
        [XmlAttribute]
        public string ID
        {
            get
            {
                return _idStr;
            }
            set
            {
                _idStr = value;
            }
        }

        /// <summary>
        /// friendly, human readable version of the tool name (used in drop downs etc)
        /// (Just calls Name)
        /// </summary>
        [XmlIgnore]
        public string DisplayName
        {
            get
            {
                return Name;
            }
        }

        /// <summary>
        /// friendly, human readable version of the tool name (used in tool tip etc)
        /// </summary>
        [XmlIgnore]
        public string FullName
        {
            // Unless the setting is exactly "No", the depth range is appended once the reference
            // curve has been scanned. An unlinked tool shows only its name.
            get
            {
                //determine if should append depth range to tool name
                string toolNameAppend = ServiceContainer.Instance.GetService<IConfigSettingsService>().ReadSetting(@"ImageAnalysis.ToolNameAppendDepthRange", false);

                //if setting exists and should not use depth append then return name
                if (!string.IsNullOrEmpty(toolNameAppend) && toolNameAppend.Equals(@"No"))
                {
                    return Name;
                }

                //calculate the range (if we need to)
                CalculateDataRange();

                //return name + depth range (not calculated - maybe tool not added to well etc.)
                if (!_needToCalculateDataDepthRange)
                {
                    return Name + ": " + _dataDepthRangeString;
                }
                else
                {
                    return Name;
                }

            }
        }

        /// <summary>
        /// Friendly, human readable name used for this scanning tool
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // No event is raised until Fixup() has enabled events, so setting the name during
                // deserialization stays silent. Setting the same name again is also silent.
                bool doEvent = raiseEvents && _name != value;
                _name = value;
                if (doEvent)
                {
                    ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ImageToolNameChangedEvent>().Publish(new ImageToolEventArgs(this));
                }
            }
        }

        public string ShortName
        {
            get
            {
                return _shortName;
            }
            set
            {
                _shortName = value;
            }
        }

        /// <summary>
        /// Description of tool.
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Name of the template that this tool was derived from  (used for persisted state only)
        /// </summary>
        [XmlAttribute]
        public string TemplateName
        {
            get
            {
                return _templateName;
            }
            set
            {
                _templateName = value;
            }
        }


        /// <summary>
        /// Company that defines this tool
        /// </summary>
        [XmlAttribute]
        public string Company
        {
            get
            {
                return _company;
            }
            set
            {
                _company = value;
            }
        }

        string _company = "";

        /// <summary>
        /// Name to be used in dropdown for the interpretation source  EG Range or Data Source
        /// </summary>
        [XmlAttribute]
        public string DataSourceName
        {
            get
            {
                return _dataSourceName;
            }
            set
            {
                _dataSourceName = value;
            }
        }

        /// <summary>
        /// Default color palette to use with this tool
        /// </summary>
        public string DefaultPaletteFileName
        {
            get
            {
                return _defaultPaletteFileName;
            }
            set
            {
                _defaultPaletteFileName = value;
            }
        }

        /// <summary>
        /// Whether the default palette should be reversed
        /// </summary>
        public bool ReversePalette
        {
            get
            {
                return _reversePalette;
            }
            set
            {
                _reversePalette = value;
            }
        }

        /// <summary>
        /// The logger is only reached through a Wellbore. A tool with no well has none, and then
        /// audit calls do nothing.
        /// </summary>
        public IAuditLogger AuditLogger
        {
            get
            {
                return _well == null ? null : (_well as IAuditable).AuditLogger;
            }
        }

        #region "Azimuth Reference handling"

        /// <summary>
        /// [Obsolete] Specify if azimuths  are Magnetic North  or True North references
        /// </summary>
        [XmlAttribute]
        public AzimuthReferences AzimuthReference
        {
            // Always reports TrueNorth, and the setter ignores input. The member is kept so older
            // files still deserialize.
            get
            {
                return AzimuthReferences.TrueNorth;
            }
            set
            {
            }
        }

        #endregion

        /// <summary>
        /// Diameter of this tool when in borehole in inches.
        /// </summary>
        [XmlAttribute]
        public double Diameter
        {
            get { return _diameterInches; }
            set { _diameterInches = value; }
        }

        /// <summary>
        /// Hole Deviation (Angle) source curve for this tool. Not required if Pad 1 Azimuth & Relative Bearings are used
        /// </summary>
        [XmlElement("HoleDeviationAngleCurve")]
        public CurveDefinition HoleDeviationAngle
        {
            get { return _holeDeviationAngle; }
            set { _holeDeviationAngle = value; }
        }

        /// <summary>
        /// Hole Deviation (Azimuth) source curve for this tool. Not required if Pad 1 Azimuth & Relative Bearings are used
        /// </summary>
        [XmlElement("HoleDeviationAzimuthCurve")]
        public CurveDefinition HoleDeviationAzimuth
        {
            get { return _holeDeviationAzimuth; }
            set { _holeDeviationAzimuth = value; }

        }

        /// <summary>
        /// PAD 1 Azimuth source curve for this tool. Required for most tools (if not derived from Hole Deviation & Relative Bearings)
        /// </summary>
        [XmlElement("Pad1AzimuthCurve")]
        public CurveDefinition Pad1Azimuth
        {
            get { return _pad1Azimuth; }
            set { _pad1Azimuth = value; }
        }

        /// <summary>
        /// Relative Bearing source curve for this tool. Not required is Tool Azimuth is supplied.
        /// </summary>
        [XmlElement("RelativeBearingCurve")]
        public CurveDefinition RelativeBearing
        {
            get { return _relativeBearing; }
            set { _relativeBearing = value; }
        }

        /// <summary>
        /// Normaliser used for each curve drawn (can be very slow!!)
        /// </summary>
        [XmlIgnore]
        public INormaliser Normaliser
        {
            get { return _normaliser; }
            set { _normaliser = value; }
        }


        /// <summary>
        /// If true does not render bins which are not in the current Discriminator range.
        /// </summary>
        [XmlIgnore]
        public bool DoThresholding
        {
            get { return _doThresholding; }
            set { _doThresholding = value; }
        }

        /// <summary>
        /// A list of thresholds to segment display into. These should be between zero and one 
        /// (ascending order && inclusive at end points)
        /// </summary>
        [XmlIgnore]
        public List<double> Thresholds
        {
            get { return _thresholds; }
            set { _thresholds = value; }
        }

        [XmlIgnore]
        public List<System.Drawing.Color> ThresholdColors
        {
            get { return _thresholdColors; }
            set { _thresholdColors = value; }
        }

        [XmlIgnore]
        public ThresholdTestMethod ThresholdTest
        {
            get { return _thresholdTest; }
            set { _thresholdTest = value; }
        }

        [XmlIgnore]
        public ThresholdingHistogramType ThresholdType
        {
            get { return _thresholdType; }
            set { _thresholdType = value; }
        }

        [XmlIgnore]
        public IDiscriminatorSet ThresholdDiscriminators
        {
            get { return _thresholdDiscriminators; }
            set { _thresholdDiscriminators = value; }
        }


        /// <summary>
        /// Number of colours to split display into
        /// </summary>
        [XmlIgnore]
        public int NumColours
        {
            get { return _numColours; }
            set { _numColours = value; }
        }

        /// <summary>
        /// If true then only the Active Zones will be displayed
        /// </summary>
        [XmlIgnore]
        public bool UseZones
        {
            get { return _useZones; }
            set { _useZones = value; }
        }

        [XmlIgnore]
        public List<IZone> ActiveZones
        {
            get { return _activeZones; }
            set { _activeZones = value; }
        }


        /// <summary>
        /// If true the hole deviation curves are checked.
        /// </summary>
        [XmlElement("HoleDeviationRequired")]
        public bool HoleDeviationRequired
        {
            get { return _holeDeviationRequired; }
            set { _holeDeviationRequired = value; } 
        }



        /// <summary>
        /// Magnetic Declination Value for this tool. If set to a non-zero value and the MagneticDeclination
        /// curve is null then this will be the default value otherwise this value will be ignored. If both are specified
        /// the curve has precedence.
        /// </summary>
        public ScalarDefinition MagneticDeclinationValue
        {
            get { return _magneticDeclinationValue; }
            set { _magneticDeclinationValue = value; }
        }

        /// <summary>
        /// Magnetic Declination Curve definition for this tool. If null the MagneticDeclinationValue definition is used.
        /// </summary>
        [XmlElement("MagneticDeclinationCurve")]
        public CurveDefinition MagneticDeclination
        {
            get { return _magneticDeclination; }
            set { _magneticDeclination = value; }
        }

        /// <summary>
        /// Vertical Orientation of fixed mounted Tool
        /// </summary>
        [XmlElement("ToolOrientation")]
        public ToolOrientation Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }





        /// <summary>
        /// Depth of Investigation
        /// </summary>
        public ScalarDefinition DepthOfInvestigationValue
        {
            get { return _depthOfInvestigationValue;}
            set { _depthOfInvestigationValue = value; }
        }

        /// <summary>
        /// Depth of Investigation curve for this tool. Not required if user is OK with standard image size.
        /// </summary>
        [XmlElement("DepthOfInvestigationCurve")]
        public CurveDefinition DepthOfInvestigation
        {
            get { return _depthOfInvestigation; }
            set { _depthOfInvestigation = value; }
        }

        /// <summary>
        /// Minimum value of the tool data. This depends on the Images attached and the 
        /// selected color.
        /// </summary>
        [XmlIgnore]
        public virtual double MinimumSampleValue
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Maximum value of the tool data. This depends on the Images attached and the 
        /// selected color.
        /// </summary>
        [XmlIgnore]
        public virtual double MaximumSampleValue
        {
            get
            {
                return 0;
            }
        }

        [XmlIgnore]
        public virtual double Get1Percentile
        {
            get
            {
                return 0;
            }
        }

        [XmlIgnore]
        public virtual double Get99Percentile
        {
            get
            {
                return 0;
            }
        }

        [XmlIgnore]
        public double DataMinDepth
        {
            get
            {
                CalculateDataRange();
                return _dataMinDepth;
            }
        }

        [XmlIgnore]
        public double DataMaxDepth
        {
            get
            {
                CalculateDataRange();
                return _dataMaxDepth;
            }
        }

        [XmlIgnore]
        public virtual int SlipiStageCount
        {
            get
            {
                return 1;
            }
        }


        /// <summary>
        /// Collection of corrections which have been applied to the tool.  These should be marked as locked & hence
        /// forced into the starting image data when displayed/picked on.
        /// </summary>
        [XmlElement("AppliedCorrection")]
        public List<string> AppliedCorrectionIDs
        {
            get { return _appliedCorrectionIDs; }
            set { _appliedCorrectionIDs = value; }
        }

        /// <summary>
        /// Default rendering mode to use on tool data. This determines how the tool data is rendered:
        /// Normal, Interpolated, Extended or Wide Button.
        /// </summary>
        public RenderStyles RenderStyle
        {
            get
            {
                return _renderStyle;
            }
            set
            {
                _renderStyle = value;
            }
        }

        public DrawFrom DrawFromType
        {
            get { return _drawfrom; }
            set { _drawfrom = value; }
        }

        public float DrawFromCustomAngle
        {
            get { return _drawFromCustomAngle; }
            set { _drawFromCustomAngle = value; }
        }





		/// <summary>
		/// Bit size for this tool.
		/// </summary>
		public ScalarDefinition BitSizeValue
        {
            get { return _bitSizeValue;}
            set { _bitSizeValue = value; }
        }

        /// <summary>
        /// Curve definition for bit size for this tool.
        /// </summary>
        [XmlElement("BitSizeCurve")]
        public CurveDefinition BitSize
        {
            get { return _bitSize; }
            set { _bitSize = value; }
        }

        /// <summary>
		/// Z-Axis Acceleration correction to be applied
		/// </summary>
		public ScalarDefinition AccelerometerOffset
        {
            get{ return _accelerometerOffset;}
            set { _accelerometerOffset = value; }
        }

		/// <summary>
		/// Curve definition for Z-Axis Acceleration correction to be applied
		/// </summary>
		[XmlElement("ZAccelerationCurve")]
		public CurveDefinition ZAcceleration
        {
            get{ return _zAcceleration;}
            set { _zAcceleration = value; }
        }

		/// <summary>
		/// Curve definition for Interval Time
		/// </summary>
		[XmlElement("IntervalTimeCurve")]
		public CurveDefinition IntervalTime
        {
            get{ return _intervalTime;}
            set { _intervalTime = value; }
        }

		/// <summary>
		/// Curve definition for Cumulative Time
		/// </summary>
		[XmlElement("CumulativeTimeCurve")]
		public CurveDefinition CumulativeTime
        {
            get{ return _cumulativeTime;}
            set { _cumulativeTime = value; }
        }

		/// <summary>
		/// Curve definition for Surface Velocity
		/// </summary>
		[XmlElement("SurfaceVelocityCurve")]
		public CurveDefinition SurfaceVelocity
        {
            get{ return _surfaceVelocity;}
            set { _surfaceVelocity = value; }
        }

		/// <summary>
		/// Curve definition for Q-Accelerometer 
		/// </summary>
		[XmlElement("QAccelerometerCurve")]
		public CurveDefinition QAccelerometer
        {
            get{ return _qAccelerometer;}
            set { _qAccelerometer = value; }
        }

		/// <summary>
		/// Curve definition for X-Accelerometer 
		/// </summary>
		[XmlElement("XAccelerometerCurve")]
		public CurveDefinition XAccelerometer
        {
            get{ return _xAccelerometer;}
            set { _xAccelerometer = value; }
        }

		/// <summary>
		/// Curve definition for Y-Accelerometer 
		/// </summary>
		[XmlElement("YAccelerometerCurve")]
		public CurveDefinition YAccelerometer
        {
            get{ return _yAccelerometer;}
            set { _yAccelerometer = value; }
        }

		/// <summary>
		/// Curve definition for Z-Accelerometer 
		/// </summary>
		[XmlElement("ZAccelerometerCurve")]
		public CurveDefinition ZAccelerometer
        {
            get{ return _zAccelerometer;}
            set { _zAccelerometer = value; }
        }

		/// <summary>
		/// Curve definition for X-Magnetometer 
		/// </summary>
		[XmlElement("XMagnetometerCurve")]
		public CurveDefinition XMagnetometer
        {
            get{return _xMagnetometer;}
            set { _xMagnetometer = value; }
        }

		/// <summary>
		/// Curve definition for Y-Magnetometer
		/// </summary>
		[XmlElement("YMagnetometerCurve")]
		public CurveDefinition YMagnetometer
        {
            get{ return _yMagnetometer;}
            set { _yMagnetometer = value; }
        }

		/// <summary>
		/// Curve definition for Z-Magnetometer 
		/// </summary>
		[XmlElement("ZMagnetometerCurve")]
		public CurveDefinition ZMagnetometer
        {
            get{ return _zMagnetometer;}
            set { _zMagnetometer = value; }
        }

		/// <summary>
		/// Curve definition for Gamma Ray
		/// </summary>
		[XmlElement("GammaRayCurve")]
		public CurveDefinition GammaRay
        {
            get{ return _gammaRay;}
            set { _gammaRay = value; }
        }

        /// <summary>
        /// Curve definition for Depth Offset
        /// </summary>
        [XmlElement("DepthOffsetCurve")]
        public CurveDefinition DepthOffset
        {
            get { return _depthOffset; }
            set { _depthOffset = value; }
        }

        /// <summary>
        /// Depth Offset value.
        /// </summary>
        public ScalarDefinition DepthOffsetValue
        {
            get { return _depthOffsetValue; }
            set { _depthOffsetValue = value; }
        }

        /// <summary>
        /// Curve definition for Rb Offset
        /// </summary>
        [XmlElement("RBOffsetCurve")]
        public CurveDefinition RBOffset
        {
            get { return _rbOffset; }
            set { _rbOffset = value; }
        }

        /// <summary>
        /// Flags that for this tool the "speed" effect has been correctly applied. If no 
        /// Slip curve was defined this is the same as marking this image as TestCard corrected.
        /// </summary>
        public bool SpeedCorrected
        {
            get
            {
                // A locked correction forces the flag to true whatever was stored, so the setter
                // cannot clear it.
                if (SpeedCorrectedLocked) return true;
                return _speedCorrected;
            }
            set
            {
                _speedCorrected = value;
            }
        }


        [XmlIgnore]
        public bool SpeedCorrectedLocked
        {
            get
            {
                return AppliedCorrectionIDs.Contains(AccelerometerID) || AppliedCorrectionIDs.Contains(SlipID)
                    || AppliedCorrectionIDs.Contains(SlipJnrID) || AppliedCorrectionIDs.Contains(TestCardID);
            }
        }

        /// <summary>
        /// If this tool has the magnetic declination corrections for AZI built in are applied.
        /// </summary>
        public bool MagneticDeclinationApplied
        {
            get
            { 
                return _magneticDeclinationApplied;
            }
            
            set
            { 
                _magneticDeclinationApplied = value;
            }
        }

        /// <summary>
        /// Flags that for this tool the "CenterReProjection" has been done to ensure the logs have uniform "bore" sizes.
        /// </summary>
        public bool CenterReProjectionNotRequired
        {
            get
            {
                // As with SpeedCorrected, an applied CenterReProjection correction locks this to
                // true.
                if (CenterReProjectionNotRequiredLocked) return true;
                return _centerReProjectionNotRequired;
            }
            set
            {
                _centerReProjectionNotRequired = value;
            }
        }

        [XmlIgnore]
        public bool CenterReProjectionNotRequiredLocked
        {
            get
            {
                return AppliedCorrectionIDs.Contains(CenterReProjectionID);
            }
        }

        /// <summary>
        /// Object version in which changes to an image where introduced
        /// </summary>
        public int ToolVersion
        {
            get
            {
                return _toolVersion;
            }
            set
            {
                _toolVersion = value;
            }
        }


        /// <summary>
        /// Image resolution level
        /// </summary>
        [XmlElement("ImageResolutionLevel")]
        public ImageResolution ImageResolutionLevel
        {
            get
            {
                return _imageResolutionLevel;
            }
            set
            {
                _imageResolutionLevel = value;
            }
        }


        [XmlIgnore]
        public bool IsMergingImages
        {
            get { return _isMergingImages; }
            set { _isMergingImages = value; }
        }

        [XmlIgnore]
        public bool IsDepthMatchingImages
        {
            get { return _isDepthMatchingImages; }
            set { _isDepthMatchingImages = value; }
        }

        [XmlIgnore]
        public bool IsReferenceImage
        {
            get { return _isReferenceTool; }
            set { _isReferenceTool = value; }
        }
        
        [XmlIgnore]
        public bool IsCorrelationImage
        {
            get { return _isCorrelationTool; }
            set { _isCorrelationTool = value; }
        }

        public CurveDefinition ProfileDisplayCurve
        {
            get { return _profileDisplayCurve; }
            set { _profileDisplayCurve = value; }
        }

        public CurveDefinition ProfileCaliperCurve
        {
            get { return _profileCaliperCurve; }
            set { _profileCaliperCurve = value; }
        }

        private CurveDefinition _profileDisplayCurve = new CurveDefinition();

        private CurveDefinition _profileCaliperCurve = new CurveDefinition();

        #region Useful methods


        /// <summary>
        /// Returns how many 'to' units make up one 'from' unit. For example, feet to inches gives
        /// 12.
        /// </summary>
        private double GetMultiplier(Unit from, Unit to)
        {
            double multiplier = 1.0;
            // Convert everything to inter units first
            Scalar scale = new Scalar(from, multiplier);
            scale.Unit = to;
            multiplier = scale.Value;
            return multiplier;
        }

        /// <summary>
        /// Finds the multiplier once per Fixup, from the first iterator curve's well. When the
        /// curve or its unit cannot be found, 1.0 is used, so raw values pass through unscaled.
        /// </summary>
        private void CheckDoIMultiplier(ICurveDataIterator iterator)
        {
            if (depthOfInvestigationMultiplier == double.MinValue)
            {
                ICurve curve = null;
                if (iterator.Count > 0)
                {
                    IWell well = (new List<ICurve>(iterator.Curves))[0].CurveSet.Well;
                    curve = well.FindCurve(DepthOfInvestigation.Curve.DisplayName, true);
                }

                if (curve != null)
                {
                    // The fallback unit is inches. When the curve's units string is not a
                    // length unit, inches are assumed, and the multiplier then converts the
                    // curve's length unit to Inches.
                    Unit curveUnits = GetLengthUnitFromCurve(curve, Inches);
                    if (curveUnits != null)
                    {
                        depthOfInvestigationMultiplier = GetMultiplier(curveUnits, Inches);
                    }
                    else
                    {
                        depthOfInvestigationMultiplier = 1.0;
                    }
                }
                else
                {
                    depthOfInvestigationMultiplier = 1.0;
                }
            }
        }

        /// <summary>
        /// Lists only the curves that are linked. Subclasses add their own image curves.
        /// </summary>
        public virtual List<ICurve> GetAllCurves()
        {
            List<ICurve> allCurves = new List<ICurve>();

            if (_holeDeviationAngle.Curve != null)
            {
                allCurves.Add(_holeDeviationAngle.Curve);
            }

            if (_holeDeviationAzimuth.Curve != null)
            {
                allCurves.Add(_holeDeviationAzimuth.Curve);
            }

            if (_pad1Azimuth.Curve != null)
            {
                allCurves.Add(_pad1Azimuth.Curve);
            }
            if (_relativeBearing.Curve != null)
            {
                allCurves.Add(_relativeBearing.Curve);
            }
            if (_magneticDeclination.Curve != null)
            {
                allCurves.Add(_magneticDeclination.Curve);
            }
            if (_bitSize.Curve != null)
            {
                allCurves.Add(_bitSize.Curve); 
            }

            if (_gammaRay.Curve != null)
            {
                allCurves.Add(_gammaRay.Curve);
            }

            if (_rbOffset.Curve != null)
            {
                allCurves.Add(_rbOffset.Curve);
            }

            if (_depthOffset.Curve != null)
            {
                allCurves.Add(_depthOffset.Curve);
            }

            if (_depthOfInvestigation.Curve != null)
            {
                allCurves.Add(_depthOfInvestigation.Curve);
            }


            if (_zAcceleration.Curve != null)
            {
                allCurves.Add(_zAcceleration.Curve);
            }
            if (_intervalTime.Curve != null)
            {
                allCurves.Add(_intervalTime.Curve);
            }
            if (_cumulativeTime.Curve != null)
            {
                allCurves.Add(_cumulativeTime.Curve);
            }
            if (_surfaceVelocity.Curve != null)
            {
                allCurves.Add(_surfaceVelocity.Curve);
            }
            if (_qAccelerometer.Curve != null)
            {
                allCurves.Add(_qAccelerometer.Curve);
            }
            if (_xAccelerometer.Curve != null)
            {
                allCurves.Add(_xAccelerometer.Curve);
            }
            if (_yAccelerometer.Curve != null)
            {
                allCurves.Add(_yAccelerometer.Curve);
            }
            if (_zAccelerometer.Curve != null)
            {
                allCurves.Add(_zAccelerometer.Curve);
            }
            if (_xMagnetometer.Curve != null)
            {
                allCurves.Add(_xMagnetometer.Curve);
            }
            if (_yMagnetometer.Curve != null)
            {
                allCurves.Add(_yMagnetometer.Curve);
            }
            if (_zMagnetometer.Curve != null)
            {
                allCurves.Add(_zMagnetometer.Curve);
            }

            if (_profileDisplayCurve.Curve != null)
            {
                allCurves.Add(_profileDisplayCurve.Curve);
            }

            if (_profileCaliperCurve.Curve != null)
            {
                allCurves.Add(_profileCaliperCurve.Curve);
            }

            return allCurves;
        }

        public virtual ICurve GetPadAzimuthCurve()
        {
            return Pad1Azimuth.Curve;
        }

        /// <summary>
        /// -999 is the null marker this class checks for throughout, and only that exact value
        /// counts as null.
        /// </summary>
        private static bool IsNullValue(double value)
        {
            if (value != ToolBase.NA)
                return false;

            return true;
        }

        /// <summary>
        /// Computes the depth range of real data on the reference curve once and caches it, along
        /// with the text used by FullName. It does nothing when GetReferenceCurve returns null, and
        /// the flag then stays set.
        /// </summary>
        public void CalculateDataRange()
        {
            if (!_needToCalculateDataDepthRange)
                return;

            //get reference curve
            ICurve refCurve = GetReferenceCurve();
            if (refCurve != null)
            {
                //get the iterator
                ICurveDataIterator curveDataIterator = refCurve.CurveSet.Well.GetCurveDataIterator();

                //set iterator to reference the correct curve
                if (refCurve.YDimension > 1)
                {
                    curveDataIterator.SetArrayReferenceCurve(refCurve);
                }
                else
                {
                    curveDataIterator.SetReferenceCurveSet(refCurve);
                }

                //************************************************************************************
                //reset & move
                curveDataIterator.Reset();
                curveDataIterator.MoveToDepth(refCurve.TopDepth, false);

                //iterate forward
                while (curveDataIterator.MoveNext() && curveDataIterator.Depth <= refCurve.BottomDepth)
                {
                    double[] xValues = null;
                    int depthIndex = refCurve.CurveSet.DepthCurve.GetIndex(curveDataIterator.Depth);

                    xValues = refCurve.GetXValues(depthIndex, curveDataIterator.ArrayIndex, refCurve.CurveSet);

                    //Check the array to see if ALL values are -999 - if so then the data at this depth level is invalid
                    if (!Array.TrueForAll(xValues, IsNullValue))
                    {
                        _dataMinDepth = curveDataIterator.Depth;
                        break;
                    }
                }

                //************************************************************************************
                //reset &  move
                curveDataIterator.Reset();
                curveDataIterator.MoveToDepth(refCurve.BottomDepth, false);

                //move backward
                while (curveDataIterator.MovePrevious() && curveDataIterator.Depth >= refCurve.TopDepth)
                {
                    double[] xValues = null;
                    int depthIndex = refCurve.CurveSet.DepthCurve.GetIndex(curveDataIterator.Depth);

                    xValues = refCurve.GetXValues(depthIndex, curveDataIterator.ArrayIndex, refCurve.CurveSet);

                    //Check the array to see if ALL values are -999 - if so then the data at this depth level is invalid
                    if (!Array.TrueForAll(xValues, IsNullValue))
                    {
                        _dataMaxDepth = curveDataIterator.Depth;
                        break;
                    }
                }

                //************************************************************************************
                //set flag to that we do not need to recalculate
                _needToCalculateDataDepthRange = false;

                //build string
                string depthIndex1 = refCurve.CurveSet.DepthCurve.Units;
                // The top is truncated and the bottom is rounded half up. For example, 1234.7 to
                // 2345.4 ft gives "1234ft - 2345ft".
                int min = (int)(_dataMinDepth);
                int max = (int)(_dataMaxDepth + 0.5);
                _dataDepthRangeString = min.ToString() + depthIndex1 + " - " + max.ToString() + depthIndex1;

            }
        }

        internal virtual void Fixup()
        {
            raiseEvents = true;
        }

        public void Fixup(IWell well)
        {
            _well = well;
            Fixup(well, false);
        }

        public virtual void Fixup(IWell well, bool initialFixup)
        {
            _well = well;
            Fixup(well, initialFixup, null, null);
        }

        /// <summary>
        /// Re-links every curve definition to the given well, then clears the cached depth of
        /// investigation, its unit multiplier and the data depth range. Each of these depends on
        /// the well's curves, so all must be recomputed. On an initial fixup, magnetic declination
        /// is also reloaded from the well attribute.
        /// </summary>
        /// <summary>Finds the tool's curves in curveSet, as the DLIS import (029) does for a tool cloned from a template.</summary>
        public void Fixup(IWell well, bool initialFixup, ICurveSet curveSet)
        {
            Fixup(well, initialFixup, curveSet, null);
        }

        public virtual void Fixup(IWell well, bool initialFixup, ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper)
        {
            _well = well;

            _pad1Azimuth.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _holeDeviationAngle.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _holeDeviationAzimuth.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _relativeBearing.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _magneticDeclination.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            _bitSize.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            // On an initial fixup, a bit size curve that this well does not have has its name
            // cleared. Validation then falls back to the manual BitSizeValue instead of reporting
            // a missing curve.
            if (initialFixup && !_bitSize.IsValid(well)) //force the Curve an Curve name to be null and hence revert to Manual option from the profile well file
            {
                _bitSize.Name = "";
            }

            _zAcceleration.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _surfaceVelocity.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _intervalTime.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _cumulativeTime.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _qAccelerometer.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _xAccelerometer.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _yAccelerometer.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _zAccelerometer.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _xMagnetometer.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _yMagnetometer.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _zMagnetometer.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _gammaRay.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _rbOffset.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _depthOffset.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _depthOfInvestigation.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            _profileDisplayCurve.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _profileCaliperCurve.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            // MinValue is the "not yet computed" sentinel read by GetDepthOfInvestigation and
            // CheckDoIMultiplier.
            depthOfInvestigationVal = double.MinValue;
            depthOfInvestigationMultiplier = double.MinValue;

            _needToCalculateDataDepthRange = true;

            // Running this only on the initial fixup keeps a declination the user edited later
            // from being overwritten by the well attribute on every re-link.
            if (initialFixup)
                InitialiseMagneticDeclination(well);
        }

        /// <summary>
        /// Brings older saved tools up to version 2. Version 0 tools get generated orientation
        /// curves. Anything below 2 gets its depth range computed. The version is then stamped as 2
        /// regardless.
        /// </summary>
        public void UpgradeTool(IWell well)
        {
            if (ToolVersion == 0) //may need to generate P1AZandRB for old models
            {
                GenerateP1AZandRB(well, Orientation);
            }

            if (ToolVersion < 2) //may need to calc depth range if < 2
            {
                CalculateDataRange();
            }

            //update version
            ToolVersion = 2;
        }


        /// <summary>
        /// For tools that have neither Pad 1 Azimuth nor Relative Bearing, this builds both as new
        /// array curves from the hole deviation curves in the angle curve's curve set. It returns
        /// true only when it generated them. It returns false when either hole deviation curve is
        /// missing, and it does nothing when either target curve already exists.
        /// </summary>
        public bool GenerateP1AZandRB(IWell well, ToolOrientation dataOrientation)
        {

            bool generatedCurves = false;

            //only generate curves if not they are both null.
            if ((Pad1Azimuth.Curve == null) && (RelativeBearing.Curve == null))
            {
                _holeDeviationAngle.Fixup(well, false);
                _holeDeviationAzimuth.Fixup(well, false);

                //both must be there else abort
                if (HoleDeviationAngle.Curve == null || HoleDeviationAzimuth.Curve == null)
                    return false;


                //get ref to iterator
                ICurveDataIterator boreholeIterator = well.GetCurveDataIterator();
                boreholeIterator.Add(HoleDeviationAngle.Curve);
                boreholeIterator.Add(HoleDeviationAzimuth.Curve);

                //set ref curve for iterator
                if (HoleDeviationAngle.Curve.YDimension > 1)
                {
                    //set array reference curve, if iterator has an array curve attached otherwise set reference curveset.
                    boreholeIterator.SetArrayReferenceCurve(HoleDeviationAngle.Curve);
                }
                else
                {
                    //set reference curveset
                    boreholeIterator.SetReferenceCurveSet(HoleDeviationAngle.Curve);
                }

                //get ref to cs
                ICurveSet curveSet = HoleDeviationAngle.Curve.CurveSet;

                //should not clash with existing curves of this type, or else links get confused
                string newName = "P1AZ";
                string newRBName = "RB";
                int index = 1;
                // Both names share one suffix and move on together, so the pair stays matched, for
                // example P1AZ2 with RB2. The comparison ignores case.
                while (DoesCurveExist(newName, curveSet) || DoesCurveExist(newRBName, curveSet))
                {
                    index++;
                    newName = "P1AZ" + index.ToString();
                    newRBName = "RB" + index.ToString();

                }

                double top = curveSet.DepthCurve.TopDepth;
                double bottom = curveSet.DepthCurve.BottomDepth;

                //create either P1AZ or RB if needed (or both)
                if (Pad1Azimuth.Curve == null)
                {
                    //create new curve
                    Pad1Azimuth.Curve = curveSet.NewArrayCurve(newName, 1, HoleDeviationAngle.Curve.YDimension, false);
                    Pad1Azimuth.Curve.Units = "deg";
                    if (Pad1Azimuth.Curve.CurveType == "") Pad1Azimuth.Curve.CurveType = "Tool_Azimuth";
                    if (Pad1Azimuth.Curve.Description == "") Pad1Azimuth.Curve.Description = "Pad 1 Azimuth";
                }
            
                //create RB  - same process as above to create TA (Tool Azimuth)
                if (RelativeBearing.Curve == null)
                {
                    RelativeBearing.Curve = curveSet.NewArrayCurve(newRBName, 1, HoleDeviationAngle.Curve.YDimension, false);
                    RelativeBearing.Curve.Units = "deg";
                    if (RelativeBearing.Curve.CurveType == "") RelativeBearing.Curve.CurveType = "Tool_RelBearing";
                    if (RelativeBearing.Curve.Description == "") RelativeBearing.Curve.Description = "Relative Bearing";
                }


                if (Pad1Azimuth.Curve == null || RelativeBearing.Curve == null) 
                    return false;

                //add to iterator
                boreholeIterator.Add(Pad1Azimuth.Curve);
                boreholeIterator.Add(RelativeBearing.Curve);

                boreholeIterator.Reset();

                boreholeIterator.MoveToDepth(top, false);

                //iterate
                while (boreholeIterator.MoveNext() && boreholeIterator.Depth <= bottom)
                {
                    //get current angle & azimuth value values for current depth
                    double angle = GetAngleFromCurve(boreholeIterator, HoleDeviationAzimuth.Curve, Degrees, false);
                    double azimuth = GetAngleFromCurve(boreholeIterator, HoleDeviationAngle.Curve, Degrees, false);

                    //the purpose of this function is to generate Pad1Azimuth and RB curves
                    double newAzimuth;
                    double newRelativeBearing;
                    // -999 marks a level where no orientation could be computed. NaN results from
                    // the geometry functions are mapped to -999 so that later readers see the
                    // usual null marker.
                    newAzimuth = ToolBase.NA;
                    newRelativeBearing = ToolBase.NA;

                    //only need special processing if high/low orientation selected 
                    if (dataOrientation == ToolOrientation.HighSide)
                    {
                        //Rb is zero (0)
                        newRelativeBearing = 0.0;
                        newAzimuth = GeometryFunctions.CalculatePad1Azimuth(angle, azimuth, newRelativeBearing);

                        if (double.IsNaN(newAzimuth))
                        {
                            newAzimuth = ToolBase.NA;
                        }
                    }
                    else
                    {

                        if (dataOrientation == ToolOrientation.LowSide)
                        {
                            //Rb is 180 (-180)
                            newRelativeBearing = 180.0;
                            newAzimuth = GeometryFunctions.CalculatePad1Azimuth(angle, azimuth, newRelativeBearing);

                            if (double.IsNaN(newAzimuth))
                            {
                                newAzimuth = ToolBase.NA;
                            }
                        }
                        else
                        {
                            //otherwise just set to zero
                            newAzimuth = 0.0;
                            newRelativeBearing = GeometryFunctions.CalculateRelativeBearing(angle, azimuth, newAzimuth);


                            if (double.IsNaN(newRelativeBearing))
                            {
                                newRelativeBearing = ToolBase.NA;
                            }
                        }
                    }

                    // The generated values are written through the iterator at the current array
                    // index, so the new curves share the depth sampling and Y dimension of the
                    // hole deviation angle curve.
                    boreholeIterator.ArrayValueByCurve[Pad1Azimuth.Curve, 1, boreholeIterator.ArrayIndex] = newAzimuth;
                    boreholeIterator.ArrayValueByCurve[RelativeBearing.Curve, 1, boreholeIterator.ArrayIndex] = newRelativeBearing;
                }

                generatedCurves = true;
            }

            return generatedCurves;
        }

        private bool DoesCurveExist(string curveName, ICurveSet curveSet)
        {

            foreach (ICurve curve in curveSet.Curves)
            {
                if (curve.DisplayName.ToLower() == curveName.ToLower())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Counts as fixed up when any orientation or declination curve is linked. A tool that uses
        /// none of them always reports false.
        /// </summary>
        public bool IsFixedUp()
        {
            // For v3.1 this could probably be the only check required. For backwards compatibility
            // we need to be more thourough (however incomplete).
            if (Pad1Azimuth.Curve == null && HoleDeviationAngle.Curve == null
                && HoleDeviationAzimuth.Curve == null && RelativeBearing.Curve == null && (MagneticDeclination.Curve == null))
            {
                return false;
            }
            return true;
        }

		/// <summary>
		/// Clone gives the copy a new ID. When the copy is made from a template, it records the
		/// template name, and fromTemplate is passed as initialFixup so that well-specific defaults
		/// are applied.
		/// </summary>
		public Tool Clone(IWell well, bool fromTemplate, ICurveSet curveSet = null, CurveFinderHelperFn toolCurveFixupHelper = null)
		{
			Tool toolClone = Clone() as Tool;
			if (fromTemplate)
                toolClone._templateName = Name;
			if (well != null)
                toolClone.Fixup(well, fromTemplate, curveSet, toolCurveFixupHelper);
			return toolClone;
		}

        public override string ToString()
        {
            return FullName;
        }



        /// <summary>
        /// Uses the per-sample curve when the iterator carries it, scaled by a unit multiplier that
        /// is found once. Otherwise it uses the fixed value converted to inches and caches it until
        /// the next Fixup.
        /// </summary>
        protected double GetDepthOfInvestigation(ICurveDataIterator iterator)
        {
            double depOfInvestigation = 0.0;

            if (iterator.Contains(_depthOfInvestigation.Curve))
            {
                CheckDoIMultiplier(iterator);
                depOfInvestigation = iterator.ValueByCurve[_depthOfInvestigation.Curve]
                                     * depthOfInvestigationMultiplier;
            }
            else
            {
                depOfInvestigation = depthOfInvestigationVal;

                // MinValue doubles as the "not cached" sentinel, so a stored value that really
                // were MinValue would be recomputed every time.
                if (depOfInvestigation == double.MinValue)
                {
                    depOfInvestigation = _depthOfInvestigationValue.Scalar.GetValue(Inches);
                    depthOfInvestigationVal = depOfInvestigation;
                }
            }

            return depOfInvestigation;
        }

        /// <summary>
        /// Get the depth of investigation value from the tool (this is either fixed from the tool data or 
        /// from a curve in the well (as interpreted by the iterator). In vertical rendering this can 
        /// vary with each slice of the data - in traditional panel mode it is usually fixed.
        /// </summary>
        /// <param name="iterator">Iterator which has reference curves attached</param>
        /// <returns>Depth of Investigation in Inches</returns>
        public double GetDepthOfInvestigationInInches(ICurveDataIterator iterator)
        {
            return GetDepthOfInvestigation(iterator);
        }

        public virtual double CalcHoleDiameterInInches(double wellDepth)
        {
            return 0;
        }

        /// <summary>
        /// Get the bit size value from the tool (this is either fixed from the tool data or 
        /// from a curve in the well (as interpreted by the iterator). In vertical rendering this can 
        /// vary with each slice of the data - in traditional panel mode it is usually fixed.
        /// </summary>
        /// <param name="iterator">Iterator which has reference curves attached</param>
        /// <returns>Bitsize in Inches</returns>
        public double GetBitSizeInches(ICurveDataIterator iterator, Unit defaultUnits)
        {
            Scalar scalar = null;

            if (defaultUnits == null)
                defaultUnits = Inches;

            if (iterator.Contains(_bitSize.Curve))
            {

                scalar = new Scalar(
                    UnitHelper.GetCurveLengthUnit(_bitSize.Curve, defaultUnits),
					iterator.ValueByCurve[_bitSize.Curve]);
            }

            //Check scalar first to see if there is a default value (otherwise null scalar is returned from above)
            if ((scalar == null) || (scalar.Value <= 0))
            {
                scalar = new Scalar(_bitSizeValue.Scalar.Unit, _bitSizeValue.Scalar.Value);
            }

            return scalar.GetValue(Inches);
        }

        /// <summary>
        /// The same as the iterator form, but it builds its own iterator on the bit size curve and
        /// moves to the given depth. This is costlier per call.
        /// </summary>
        public double GetBitSizeInches(double depthInWellUnits, Unit defaultUnits)
        {
            Scalar scalar = null;

            if (this._bitSize.Curve != null)
            {
                ICurveDataIterator iterator = _bitSize.Curve.CurveSet.Well.GetCurveDataIterator();
                iterator.Add(_bitSize.Curve);

                iterator.SetReferenceCurveSet(_bitSize.Curve);
                iterator.MoveToDepth(depthInWellUnits, false);

                scalar = new Scalar(
                    UnitHelper.GetCurveLengthUnit(_bitSize.Curve, defaultUnits),
					iterator.ValueByCurve[_bitSize.Curve]);
            }

            //Check scalar first to see if there is a default value (otherwise null scalar is returned from above)
            if ((scalar == null) || (scalar.Value <= 0))
            {
                scalar = _bitSizeValue.Scalar;
            }

            return scalar.GetValue(Inches);
        }

        /// <summary>
        /// The curve's maximum over all depths is used as a single offset, not a value per depth.
        /// The result is in defaultUnits.
        /// </summary>
        public double GetDepthOffset(Unit defaultUnits)
        {
            Scalar scalar = null;

            if (_depthOffset.Curve != null)
            {
                scalar = new Scalar(UnitHelper.GetCurveLengthUnit(_depthOffset.Curve, defaultUnits), _depthOffset.Curve.Statistics.Maximum);
            }

            //Check scalar first to see if there is a default value (otherwise null scalar is returned from above)
            if (scalar == null)
            {
                scalar = _depthOffsetValue.Scalar;
            }

            return scalar.GetValue(defaultUnits);
        }

        /// <summary>
        /// A missing or non-numeric attribute gives 0 degrees. The value is stored in degrees
        /// whatever units the definition held before.
        /// </summary>
        private void InitialiseMagneticDeclination(IWell well)
        {
            double md;

            if (!double.TryParse(well.WellAttribute[magneticDeclinationAttributeTag], out md))
            {
                md = 0;
            }

            _magneticDeclinationValue.Units = Degrees;
            _magneticDeclinationValue.Value = md;
        }

        /// <summary>
        /// When the declination is already built into the azimuth data, zero is returned so it is
        /// not added a second time.
        /// </summary>
        public Scalar GetMagneticDeclination()
        {
            if (MagneticDeclinationApplied)
                return emptyAngle;

            return GetMagneticDeclinationValue();
        }

        /// <summary>
        /// A non-zero scalar takes precedence. The curve is used only when the scalar is exactly 0.
        /// A curve whose range is within 0.1 degrees is treated as constant and its minimum is
        /// used; otherwise the curve's mode is used. For example, min 3.02 and max 3.10 give 3.02.
        /// </summary>
        public Scalar GetMagneticDeclinationValue()
        {
            if (_magneticDeclinationValue.Value == 0 && _magneticDeclination.Curve != null)
            {
                Unit unit = _magneticDeclination.Curve.MeasurementUnit;
                if (unit == null)
                    unit = Degrees;

                Scalar scalar = new Scalar(unit);

                if ((_magneticDeclination.Curve.Statistics.Maximum - _magneticDeclination.Curve.Statistics.Minimum) <= magneticDeclinationTolerance)
                    scalar.Value = _magneticDeclination.Curve.Statistics.Minimum;
                else
                {
                    scalar.Value = CurveUtils.GetModeFromCurve(_magneticDeclination.Curve);
                }

                return scalar;
            }
            return _magneticDeclinationValue.Scalar;
        }

        public bool IsToolOrientationHighSide()
        {
            if (Orientation == ToolOrientation.HighSide)
            {
                return true;
            }
            return false;
        }

        public bool HasGainCorrectionBeenApplied()
        {

            if (_appliedCorrectionIDs.Contains(GainID))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Static Data Retrieval Helper Methods

        protected static Unit GetLengthUnitFromCurve(ICurve curve, Unit defaultUnit)
        {
            if (curve != null)
            {
                return UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(curve.Units, defaultUnit);
            }

            return defaultUnit;
        }

        protected bool CheckNavigationCurvesForDepth(ICurveDataIterator iterator)
        {
            bool canPickAtThisDepth = true;

            if (HoleDeviationAngle.Curve != null)
            {
                canPickAtThisDepth = canPickAtThisDepth &&
                                    (iterator.ValueByCurve[HoleDeviationAngle.Curve] != ToolBase.NA);
            }


            if (HoleDeviationAzimuth.Curve != null)
            {
                canPickAtThisDepth = canPickAtThisDepth &&
                                    (iterator.ValueByCurve[HoleDeviationAzimuth.Curve] != ToolBase.NA);
            }

            return canPickAtThisDepth;
        }

        /// <summary>
        /// Moves the iterator as a side effect. A depth where either hole deviation value is -999
        /// cannot be picked on.
        /// </summary>
        public bool CanPickAtThisDepth(ICurveDataIterator iterator, double depth)
        {
            iterator.MoveToDepth(depth, false);

            return CheckNavigationCurvesForDepth(iterator);
        }

        /// <summary>
        /// Returns false and zeros when either hole deviation curve is missing. The azimuth
        /// includes declination unless the declination is already applied.
        /// </summary>
        public bool GetHoleOrientationForDepth(ICurveDataIterator iterator, double depth, ref double holeAngle, ref double holeAzimuth)
        {
            holeAngle = 0.0;
            holeAzimuth = 0.0;

            //get cure info from iterator
            iterator.MoveToDepth(depth, true);

            if ((_holeDeviationAzimuth.Curve != null) && (_holeDeviationAngle.Curve != null))
            {
                //obtain values
                holeAngle = GetAngleFromCurve(iterator, _holeDeviationAngle.Curve, Degrees, false);
                holeAzimuth = GetAngleFromCurve(iterator, _holeDeviationAzimuth.Curve, Degrees, false);

                holeAzimuth += GetMagneticDeclination().GetValue(Degrees);

                return true;
            }

            return false;
        }

        /// <summary>
        /// The reference azimuth in degrees depends on the orientation. Azimuth uses P1AZ. HighSide
        /// uses P1AZ when that curve is linked, otherwise the hole azimuth. LowSide does the same
        /// and adds 180. Declination is then added and the result normalised. The value before the
        /// 180 is added is stored in PreviousReferenceAzimuth, and it serves as the default at the
        /// next depth when the curve is null there.
        /// </summary>
        protected internal virtual double CalcReferenceAzimuthDegrees(ICurveDataIterator iterator, RenderSettings settings)
        {
            double result = 0.0;
            double angle;
            // Any other orientation value, such as North, keeps the result at 0 before declination
            // is added.
            switch (orientation)
            {
                case ToolOrientation.Azimuth:
                    result = settings.PreviousReferenceAzimuth = GetP1AZ(iterator, settings.DefaultAngleUnit, (settings.PreviousReferenceAzimuth));
                    break;

                case ToolOrientation.HighSide:
                    if (_pad1Azimuth.Curve != null)
                    {
                        result = settings.PreviousReferenceAzimuth = GetP1AZ(iterator, settings.DefaultAngleUnit, (settings.PreviousReferenceAzimuth));
                    }
                    else
                    {
                        result = settings.PreviousReferenceAzimuth = GetHAZI(iterator, settings.DefaultAngleUnit, (settings.PreviousReferenceAzimuth));
                    }
                    break;
                case ToolOrientation.LowSide:
                    // 180 is converted into the settings angle unit, but it is added to a value
                    // already in degrees. The two agree only when the default angle unit is
                    // degrees.
                    angle = Degrees.ToUnit(settings.DefaultAngleUnit, 180.0);
                    if (_pad1Azimuth.Curve != null)
                    {
                        result = settings.PreviousReferenceAzimuth = GetP1AZ(iterator, settings.DefaultAngleUnit, (settings.PreviousReferenceAzimuth));
                    }
                    else
                    {
                        result = settings.PreviousReferenceAzimuth = GetHAZI(iterator, settings.DefaultAngleUnit, (settings.PreviousReferenceAzimuth));
                    }

                    // For example, a hole azimuth of 250, plus 180, plus a declination of 5, gives
                    // 435, which is normalised to 75.
                    result += angle;
                    break;
            }

            //apply magnetic declination
            result += GetMagneticDeclination().GetValue(Degrees);

            return Angle.NormaliseAngleInDegrees(result);
        }

        internal double GetP1AZ(ICurveDataIterator iterator, Unit defaultAngleUnit,
            double defaultValue)
        {
            if (_pad1Azimuth.Curve != null)
            {
                return GetAngleFromCurve(iterator, _pad1Azimuth.Curve,
                    defaultAngleUnit, false, defaultValue).GetValue(
                                                    Degrees);
            }

            return CalculateP1AZ(iterator, defaultAngleUnit);
        }

        internal double GetRB(ICurveDataIterator iterator, Unit defaultAngleUnit,
            double defaultValue)
        {
            if (_relativeBearing.Curve != null)
            {
                return GetAngleFromCurve(iterator, _relativeBearing.Curve,
                    defaultAngleUnit, false, defaultValue).GetValue(
                                                    Degrees);
            }

            return CalculateRB(iterator, defaultAngleUnit);
        }

        internal double GetHAZI(ICurveDataIterator iterator, Unit defaultAngleUnit,
            double defaultValue)
        {
            if (_holeDeviationAzimuth.Curve != null)
            {
                return
                    GetAngleFromCurve(iterator, _holeDeviationAzimuth.Curve,
                                      defaultAngleUnit, false, defaultValue).GetValue(
                                                    Degrees);
            }

            return CalculateHAZI(iterator, defaultAngleUnit);

        }

        internal double CalculateP1AZ(ICurveDataIterator iterator,
            Unit defaultAngleUnit)
        {
            double azimuth = GetAngleFromCurve(iterator, _holeDeviationAzimuth.Curve,
                defaultAngleUnit, false);

            double azimuthAngle = GetAngleFromCurve(iterator, _holeDeviationAngle.Curve,
                    defaultAngleUnit, false);

            double relativeBearing = GetAngleFromCurve(iterator, _relativeBearing.Curve,
                    defaultAngleUnit, false);

            return GeometryFunctions.CalculatePad1Azimuth(azimuth, azimuthAngle, relativeBearing);
        }

        internal double CalculateRB(ICurveDataIterator iterator,
            Unit defaultAngleUnit)
        {

            double azimuth = GetAngleFromCurve(iterator, _holeDeviationAzimuth.Curve, defaultAngleUnit, false);

            double azimuthAngle = GetAngleFromCurve(iterator, _holeDeviationAngle.Curve, defaultAngleUnit, false);

            double pad1Azimuth = GetAngleFromCurve(iterator, _pad1Azimuth.Curve, defaultAngleUnit, false);

            return GeometryFunctions.CalculateRelativeBearing(azimuth, azimuthAngle, pad1Azimuth);
        }

        internal double CalculateHAZI(ICurveDataIterator iterator,
            Unit defaultAngleUnit)
        {
            double rb = GetAngleFromCurve(iterator, _relativeBearing.Curve,
                    defaultAngleUnit, false);

            double azimuthAngle = GetAngleFromCurve(iterator, _holeDeviationAngle.Curve,
                defaultAngleUnit, false);

            double azimuth = GetAngleFromCurve(iterator, _pad1Azimuth.Curve,
                defaultAngleUnit, false);

            return GeometryFunctions.CalculateHoleAzimuth(azimuthAngle, azimuth, rb);
        }

        internal static double GetValueFromCurve(ICurveDataIterator iterator, ICurve curve)
        {
            return GetValueFromCurve(iterator, curve, 0);
        }

        /// <summary>
        /// Returns NaN when there is no curve and defaultValue when the value is -999. Callers use
        /// NaN to tell "no curve" apart from a null sample.
        /// </summary>
        internal static double GetValueFromCurve(ICurveDataIterator iterator, ICurve curve, double defaultValue)
        {
            if (curve != null)
            {
                //get value
                double result = iterator.ValueByCurve[curve];

                if (result != ToolBase.NA)
                    return result;

                //return default value if -999 returned
                return defaultValue;
            }

            return double.NaN;
        }

        internal static double GetAngleFromCurve(ICurveDataIterator iterator, ICurve curve, Unit defaultUnit,
            bool allowNullResponse)
        {
            return GetAngleFromCurve(iterator, curve, defaultUnit, allowNullResponse, new Angle(0)).GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Angle));
        }

        internal static Angle GetAngleFromCurve(ICurveDataIterator iterator, ICurve curve, Unit defaultUnit,
            bool allowNullResponse, double defaultValue)
        {
            return GetAngleFromCurve(iterator, curve, defaultUnit, allowNullResponse, new Angle(defaultValue));
        }

        /// <summary>
        /// The unit comes from the curve's units string, falling back to defaultUnit. The default
        /// angle is returned when the curve is missing, since the lookup then yields NaN.
        /// </summary>
        internal static Angle GetAngleFromCurve(ICurveDataIterator iterator, ICurve curve, Unit defaultUnit,
            bool allowNullResponse, Angle defaultAngle)
        {
            Angle result = null;

            if (defaultAngle != null)
            {
                result = new Angle(defaultAngle);
            }
            else
            {
                if (!allowNullResponse)
                {
                    result = new Angle(0);
                }
            }

            if (curve != null)
            {
                result.Unit = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(curve.Units, defaultUnit);
            }
            double value = GetValueFromCurveAsAngle(iterator, curve, (float)(result.Value));

            if (value.Equals(Double.NaN))
                return result;


            return new Angle(value, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(curve.Units, defaultUnit));
        }

        internal static double GetValueFromCurveAsAngle(ICurveDataIterator iterator, ICurve curve, double defaultValue)
        {
            if (curve != null)
            {
                //get value
                double result = iterator.ValueByCurveAsAngle[curve];

                if (result != ToolBase.NA)
                    return result;

                //return default value if -999 returned
                return defaultValue;
            }

            return double.NaN;
        }

        internal static Scalar GetLengthFromCurve(ICurveDataIterator iterator, RenderSettings settings, ICurve curve,
            bool allowNullResponse)
        {
            return GetLengthFromCurve(iterator, settings, curve, allowNullResponse, 0);
        }

        internal static Scalar GetLengthFromCurve(ICurveDataIterator iterator, RenderSettings settings, ICurve curve,
            bool allowNullResponse, float defaultValue)
        {
            // defaultValue is not passed on. The chain always uses 0.
            return GetLengthFromCurve(iterator, curve, allowNullResponse, 0, settings.DefaultCaliperUnit);
        }

        /// <summary>
        /// A missing curve gives null only when allowNullResponse is set. Otherwise it gives 0 in
        /// the curve's length unit.
        /// </summary>
        internal static Scalar GetLengthFromCurve(ICurveDataIterator iterator, ICurve curve,
            bool allowNullResponse, float defaultValue, Unit defaultUnit)
        {

            double value = GetValueFromCurve(iterator, curve, defaultValue);

            if (!value.Equals(Double.NaN) || !allowNullResponse)
            {
                if (value.Equals(Double.NaN))
                {
                    value = 0.0;
                }

                Scalar result = new Scalar();
                result.Unit = GetLengthUnitFromCurve(curve, defaultUnit);
                result.Value = value;
                return result;
            }

            return null;
        }

        #endregion

        #region Persistence

        /// <summary>
        /// Serialize the object (and sub-objects) to file. The object can be reloaded using
        /// the load static function.
        /// </summary>
        /// <param name="filename">Filename to reload - this should be an xml file typically ending
        /// in the .ipii extention</param>
        public void ExportAsTemplate(string filename)
        {
            XmlDocument doc = SerialiseToXml(true, true);

            // Save the file
            doc.Save(filename);
        }

        /// <summary>
        /// Serialize the object (and sub-objects) to file. The object can be reloaded using
        /// the load static function.
        /// </summary>
        /// <param name="filename">Filename to save to - this should be an xml file typically ending
        /// in the .ipii extention</param>
        public void Save(string filename)
        {
            XmlDocument doc = SerialiseToXml(true, false);
            // Save the file
            doc.Save(filename);
        }

        /// <summary>
        /// Serialize the object (and sub-objects) to file. The object can be reloaded using
        /// either the load static function.
        /// </summary>
        /// <param name="stream">Stream to write to</param>
        public void Save(Stream stream)
        {
            // The stream form writes a 4-byte length prefix (from BitConverter, so in machine byte
            // order) and then the XML. This lets a reader know how many bytes belong to this tool.
            // The prefix is the size of the document as saved to the memory stream.
            XmlDocument doc = SerialiseToXml(false, false);

            //prepare document
            using (MemoryStream ms = new MemoryStream())
            {
                using (StreamWriter sw = new StreamWriter(ms, Encoding.UTF8))
                {
                    //save the file into the memory stream (to get length)
                    doc.Save(ms);

                    //set back to beginning of the memory stream
                    ms.Position = 0;

                    //get the length of the memory stream as bytes
                    //write the number of bytes to the actual stream so we know
                    //how many bytes to read at the other end of the operation
                    byte[] lengthBytes = System.BitConverter.GetBytes((int)ms.Length);
                    stream.Write(lengthBytes, 0, lengthBytes.Length);
                    stream.Flush();
                }
            }

            //save the XDocument (using the context of the stream & not closing it)
            doc.Save(stream);
        }

        /// <summary>
        /// Wraps the serializer's output in a fixed root element. includeComments adds the help
        /// comment in front of the root. stripCurveNumbers removes IndexNumber attributes so that a
        /// template does not carry curve indexes from a particular well.
        /// </summary>
        private XmlDocument SerialiseToXml(bool includeComments, bool stripCurveNumbers)
		{
            XmlDocument newDoc = new XmlDocument();

            //add first element
            XmlElement rootElement = newDoc.CreateElement(rootNodeName);
            newDoc.AppendChild(rootElement);

            //serialize tool to a stream
            XmlSerializer serializer = new XmlSerializer(GetType());

            //create loading doc
            //create a memory element
            XmlDocument childDoc = new XmlDocument();

            using (Stream stream = new MemoryStream())
            {
                serializer.Serialize(stream, this);




                string xmlAsString = "";


                // The position is reset inside the reader's using block, before ReadToEnd. Without
                // it the reader would start at the end of the stream and return an empty string.
                using (StreamReader sr = new StreamReader(stream))
                {
                    //re-position pointer to start of the stream
                    stream.Position = 0;
                    xmlAsString = sr.ReadToEnd();
                    sr.Close();
                }


                //convert the xml to elements
                childDoc.LoadXml(xmlAsString);
            }

            if (includeComments)
            {
                //Add xml comments
                string comments = GetXmlComments();

                if (comments.Trim() != "")
                {
                    XmlComment xmlComment = newDoc.CreateComment(comments);
                    newDoc.InsertBefore(xmlComment, newDoc.DocumentElement);
                }
            }

            // Only childDoc is stripped. This must happen before ImportNode, because the imported
            // copy does not change when childDoc changes afterwards.
            if (stripCurveNumbers)
            {
                //remove the curve numbers for all nodes
                XmlNodeList indexNumberXmlNodeList = childDoc.SelectNodes("//*[@IndexNumber]");

                foreach (XmlNode curveIndexNode in indexNumberXmlNodeList)
                {
                    curveIndexNode.Attributes.Remove(curveIndexNode.Attributes["IndexNumber"]);
                }
            }


            //import the first element - we do not want any namespace/xmlns info added by serialize - it causes an invalid schema 
            //to be generated when ole documents are uploaded)
            XmlNode importedNode = newDoc.ImportNode(childDoc.DocumentElement, true);
            rootElement.AppendChild(importedNode);
            importedNode.Attributes.Remove(importedNode.Attributes["xmlns:xsi"]);
            importedNode.Attributes.Remove(importedNode.Attributes["xmlns:xsd"]);

            //add namespaces etc.
            XmlAttribute attribute1 = newDoc.CreateAttribute("xmlns:xsi");
            attribute1.Value = "http://www.w3.org/2001/XMLSchema-instance";
            rootElement.Attributes.Append(attribute1);

            XmlAttribute attribute2 = newDoc.CreateAttribute("xmlns");
            attribute2.Value = ToolFactory.ImageToolSchemaNamespace;
            rootElement.Attributes.Append(attribute2);
			return newDoc;
		}

        /// <summary>
        /// The text goes into an XML comment, so it must never contain "--".
        /// </summary>
        protected virtual string GetXmlComments()
        {
            string result;

            result = "\r\n    Tool/AzimuthReference, Tool/MagneticInclinationValue, Tool/MagneticInclinationCurve, Tool/MagneticDeclinationValue and Tool/MagneticDeclinationCurve are all now obsolete - if specified their values will be ignored.";
            result += "\r\n    Tool/Diameter is in inches.";
            result += "\r\n    Tool/DepthOfInvestigationValue/Units can be Centimetres, Decimetres, Feet, Inches, Metres, Millimetres or Yards.";
            result += "\r\n    Tool/MagneticDeclinationApplied can be either true or false.";

            return result; 
        }

        /// <summary>
        /// A fresh GUID keeps a clone from colliding with its source in saved state and audit
        /// history, which key on ID.
        /// </summary>
        public override ToolBase Clone()
        {
            Tool t = base.Clone() as Tool;
            t.ID = Guid.NewGuid().ToString();
            return t;
        }

        public Tool CloneWithHistory()
        {
            Tool t = Clone() as Tool;
            // Clone events to new instance
            t.CloneHistoryEvents(this);
            return t;
        }

        /// <summary>
        /// Failure to copy audit events must not stop a clone, so every exception is ignored here.
        /// With no audit logger, nothing is copied.
        /// </summary>
        public void CloneHistoryEvents(Tool from)
        {
            try
            {
                if (from.AuditLogger != null)
                {
                    from.AuditLogger.CloneEvents(from, this);
                }
            }
            catch
            {
                // Nothing major
            }
        }

        #endregion

        /// <summary>
        /// Detaches all of the curves used by top level widgets owned by this class.
        /// </summary>
        /// <remarks>
        /// <see cref="ReatachCommonCurves"/> is the correcsponding method to reattach the curves.
        /// </remarks>
        /// <param name="curves">A dictionary that will be populated with the detached curves.</param>
        protected void DetachCommonCurves(Dictionary<Guid, ICurve> curves)
        {
            DetachCurve(this.HoleDeviationAngle, curves);
            DetachCurve(this.HoleDeviationAzimuth, curves);

            DetachCurve(this.Pad1Azimuth, curves);
            DetachCurve(this.RelativeBearing, curves);

            DetachCurve(this.MagneticDeclination, curves);
            DetachCurve(this.DepthOfInvestigation, curves);
            DetachCurve(this.BitSize, curves);
            DetachCurve(this.ZAcceleration, curves);
            DetachCurve(this.IntervalTime, curves);
            DetachCurve(this.CumulativeTime, curves);
            DetachCurve(this.SurfaceVelocity, curves);
            DetachCurve(this.QAccelerometer, curves);
            DetachCurve(this.XAccelerometer, curves);
            DetachCurve(this.YAccelerometer, curves);
            DetachCurve(this.ZAccelerometer, curves);
            DetachCurve(this.XMagnetometer, curves);
            DetachCurve(this.YMagnetometer, curves);
            DetachCurve(this.ZMagnetometer, curves);
            DetachCurve(this.GammaRay, curves);
            DetachCurve(this.RBOffset, curves);
            DetachCurve(this.DepthOffset, curves);
            DetachCurve(this.ProfileDisplayCurve, curves);
            DetachCurve(this.ProfileCaliperCurve, curves);

        }

        /// <summary>
        /// Reatachs the curves used by top level widgets owned by this class.
        /// </summary>
        /// <remarks>
        /// <see cref="DetachCommonCurves"/> is the correcsponding method to detach the curves.
        /// </remarks>
        /// <param name="curves">A dictionary holding the curves to reattach.</param>
        protected void ReatachCommonCurves(Dictionary<Guid, ICurve> curves)
        {
            ReatachCurve(this.HoleDeviationAngle, curves);
            ReatachCurve(this.HoleDeviationAzimuth, curves);

            ReatachCurve(this.Pad1Azimuth, curves);
            ReatachCurve(this.RelativeBearing, curves);

            ReatachCurve(this.MagneticDeclination, curves);
            ReatachCurve(this.DepthOfInvestigation, curves);
            ReatachCurve(this.BitSize, curves);
            ReatachCurve(this.ZAcceleration, curves);
            ReatachCurve(this.IntervalTime, curves);
            ReatachCurve(this.CumulativeTime, curves);
            ReatachCurve(this.SurfaceVelocity, curves);
            ReatachCurve(this.QAccelerometer, curves);
            ReatachCurve(this.XAccelerometer, curves);
            ReatachCurve(this.YAccelerometer, curves);
            ReatachCurve(this.ZAccelerometer, curves);
            ReatachCurve(this.XMagnetometer, curves);
            ReatachCurve(this.YMagnetometer, curves);
            ReatachCurve(this.ZMagnetometer, curves);
            ReatachCurve(this.GammaRay, curves);
            ReatachCurve(this.RBOffset, curves);
            ReatachCurve(this.DepthOffset, curves);
            ReatachCurve(this.ProfileDisplayCurve, curves);
            ReatachCurve(this.ProfileCaliperCurve, curves);
        }

        /// <summary>
        /// Detaches a curve attached to a 'CurveDefinition'. This is used for cloning.
        /// </summary>
        /// <param name="curveDefinition">The CurveDefinition containing the curve to detach.</param>
        /// <param name="curves">A dictionary that will be populated with the detached curves.</param>
        protected void DetachCurve(CurveDefinition curveDefinition, Dictionary<Guid, ICurve> curves)
        {
            if (curveDefinition.Curve != null)
            {
                if (!curves.ContainsKey(curveDefinition.ID))
                {
                    curves.Add(curveDefinition.ID, curveDefinition.Curve);
                }
                curveDefinition.Curve = null;
            }

        }

        /// <summary>
        /// Reatachs a curve to an 'CurveDefinition'. This is used in cloning.
        /// </summary>
        /// <param name="curveDefinition">The CurveDefinition that will be attached.</param>
        /// <param name="curves">A dictionary containing the curves to reattach.</param>
        protected void ReatachCurve(CurveDefinition curveDefinition, Dictionary<Guid, ICurve> curves)
        {
            if (curves.ContainsKey(curveDefinition.ID))
            {
                curveDefinition.Curve = curves[curveDefinition.ID];
            }

        }

        public virtual void ReplaceCurves(Dictionary<ICurve, ICurve> curves)
        {
            ReplaceCurve(this.HoleDeviationAngle, curves);
            ReplaceCurve(this.HoleDeviationAzimuth, curves);

            ReplaceCurve(this.Pad1Azimuth, curves);
            ReplaceCurve(this.RelativeBearing, curves);

            ReplaceCurve(this.MagneticDeclination, curves);
            ReplaceCurve(this.DepthOfInvestigation, curves);
            ReplaceCurve(this.BitSize, curves);

            ReplaceCurve(this.GammaRay, curves);
            ReplaceCurve(this.RBOffset, curves);
            ReplaceCurve(this.DepthOffset, curves);

            ReplaceCurve(this.ZAcceleration, curves);
            ReplaceCurve(this.IntervalTime, curves);
            ReplaceCurve(this.CumulativeTime, curves);
            ReplaceCurve(this.SurfaceVelocity, curves);
            ReplaceCurve(this.QAccelerometer, curves);
            ReplaceCurve(this.XAccelerometer, curves);
            ReplaceCurve(this.YAccelerometer, curves);
            ReplaceCurve(this.ZAccelerometer, curves);
            ReplaceCurve(this.XMagnetometer, curves);
            ReplaceCurve(this.YMagnetometer, curves);
            ReplaceCurve(this.ZMagnetometer, curves);

            ReplaceCurve(this.ProfileDisplayCurve, curves);
            ReplaceCurve(this.ProfileCaliperCurve, curves);
        }


        public bool Busy
        {
            get { return busyCount > 0; }
        }

        /// <summary>
        /// Nested Begin/End pairs raise a single definition-changed event, when the outermost
        /// EndUpdate runs.
        /// </summary>
        public void BeginUpdate()
        {
            busyCount += 1;
        }

        public void EndUpdate()
        {
            busyCount -= 1;
            // Extra EndUpdate calls clamp the count at zero, and each of them still publishes a
            // change event.
            if (busyCount <= 0)
            {
                busyCount = 0;
                NotifyChange();
            }
        }

        private void NotifyChange()
        {
            //publish event notifying that we are done  
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ImageToolDefinitionChangedEvent>().Publish(new ImageToolEventArgs(this));
        }

        public ToolValidity Check(IWell well, ref string error)
        {
            return Check(well, ref error, false);
        }

        /// <summary>
        /// Validity is the minimum over every check, so a single Invalid result wins over Pick and
        /// Valid. Messages build up in error with line breaks between them. A null error is treated
        /// as empty.
        /// </summary>
        public ToolValidity Check(IWell well, ref string error, bool checkWellboreNavigationCurvesForGaps)
        {
            ToolValidity cumulativeValidity = ToolValidity.Valid;

            if (error == null) error = "";

            // This check calls Fixup(well) first, so Check re-links all curves and resets the
            // cached depth range and depth of investigation as a side effect.
            ToolValidity curveSetSpacingValidity = CheckForIrregularReferenceCurve(well, ref error);
            cumulativeValidity = MinValidity(curveSetSpacingValidity, cumulativeValidity);

            //hole deviation issues being checked.
            if (_holeDeviationRequired == true)
            {
                ToolValidity tv = CheckCurvesAll(well, "", ref error, false);
                cumulativeValidity = MinValidity(tv, cumulativeValidity);
            }

            ToolValidity tvb = CheckValueCurvePair(well, "", BitSizeValue, 0, Double.MaxValue, BitSize,
                "Bit Size", ref error, false);
            cumulativeValidity = MinValidity(tvb, cumulativeValidity);

            ToolValidity val = ToolTypeSpecificChecks(well, ref error, checkWellboreNavigationCurvesForGaps);
            cumulativeValidity = MinValidity(val, cumulativeValidity);

            if (checkWellboreNavigationCurvesForGaps)
            {
                ICurve curve4 = HoleDeviationAzimuth.FindCurve(well);
                ICurve curve3 = HoleDeviationAngle.FindCurve(well);
                ICurve curve2 = Pad1Azimuth.FindCurve(well);
                ICurve curve1 = RelativeBearing.FindCurve(well);

                if (curve3 != null)
                    CheckNavigationCurveState(well, curve3, ref error);

                // The angle and azimuth may resolve to the same curve, and it is checked only once
                // so the gap warning does not appear twice.
                if (curve4 != null && curve4 != curve3)
                    CheckNavigationCurveState(well, curve4, ref error);

                if (curve2 != null)
                    CheckNavigationCurveState(well, curve2, ref error);

                if (curve1 != null)
                    CheckNavigationCurveState(well, curve1, ref error);
            }

            return cumulativeValidity;
        }

        /// <summary>
        /// Valid needs all four curves. Pad 1 Azimuth on its own, or Relative Bearing together with
        /// Hole Deviation Azimuth, is enough to display but gives only Pick. Anything else is
        /// Invalid. Rotational tools call the first curve Tool Azimuth.
        /// </summary>
        protected ToolValidity CheckToolAzimuthCurves(IWell well, ref string error)
        {
            ICurve curve1 = Pad1Azimuth.FindCurve(well);
            ICurve curve2 = RelativeBearing.FindCurve(well);
            ICurve curve3 = HoleDeviationAzimuth.FindCurve(well);
            ICurve curve4 = HoleDeviationAngle.FindCurve(well);

            if (curve1 != null && curve2 != null && curve3 != null && curve4 != null)
                return ToolValidity.Valid;

            string curveName;

            if (curve1 != null
                || (curve2 != null && curve3 != null))
            {
                curveName = "Pad 1 Azimuth";
                if (this is RotationalTool)
                    curveName = "Tool Azimuth";
                error = error + ReturnIfRequired(error)
                    + curveName + ", Hole Deviation Angle, Hole Deviation Azimuth and Relative Bearing required to pick";
                return ToolValidity.Pick;
            }
            else
            {
                curveName = "Pad 1 Azimuth";
                if (this is RotationalTool)
                    curveName = "Tool Azimuth";
                error = error + ReturnIfRequired(error) + curveName
                    + ", or Relative Bearing and Hole Deviation Azimuth required to display:";
                error = error + ReturnIfRequired(error) + "    " + BuildMessage("", curveName, Pad1Azimuth.Name);
                if (curve2 == null)
                    error = error + ReturnIfRequired(error) + "    " + BuildMessage("", "Relative Bearing", RelativeBearing.Name);
                if (curve3 == null)
                    error = error + ReturnIfRequired(error) + "    " + BuildMessage("", "Hole Deviation Azimuth", HoleDeviationAzimuth.Name);
                return ToolValidity.Invalid;
            }
        }


        class NavigationCurveInfo
        {
            public int NullCount { get; set; }
            public double AverageNullSize { get; set; }
            public bool AllNull { get; set; }
        }

        /// <summary>
        /// Picks one warning by gap size. An average gap of 5 samples or fewer gets the Fill Gaps
        /// hint. A curve with no data at all gets its own message. Otherwise the gap count and
        /// average size in well depth units are given.
        /// </summary>
        private void CheckNavigationCurveState(IWell well, ICurve curve, ref string error)
        {
            NavigationCurveInfo curveInfo = CheckNavigationCurveState(well, curve);

            if (curveInfo.NullCount > 0)
            {
                //process results
                if (curveInfo.AverageNullSize <= 5)
                {
                    error += ReturnIfRequired(error) + "The navigation curve " + curve.FullName + " contains gaps - these sections cannot be rendered or picked on - consider using the Fill Gaps module to complete the data";
                }
                else if (curveInfo.AllNull)
                {
                    error += ReturnIfRequired(error) + "The navigation curve " + curve.FullName + " contains no data - the tool cannot be rendered or picked on - consider using the True Vertical Depth module to create navigation curves";
                }
                else
                {
                    //Add average gap size & depth range to warning message
                    string gapAdditionalDepthInfo = "";
                    ICurve refCurve = GetReferenceCurve();
                    if (refCurve != null)
                    {
                        Unit wDepUnit = UnitHelper.GetWellDepthUnit(well);
                        // Samples are converted to depth by dividing by samples per depth unit,
                        // which is YDimension / Spacing. For example, 40 null samples with a
                        // YDimension of 8 and a spacing of 0.5 give 40 / 16 = 2.5.
                        double averageDepthInterval = curveInfo.AverageNullSize / (refCurve.YDimension / refCurve.CurveSet.Spacing);

                        gapAdditionalDepthInfo = " averaging "
                            + averageDepthInterval.ToString("0.##") + wDepUnit.Symbol
                            + " in size";
                    }

                    string gapString = "gaps";
                    if (curveInfo.NullCount == 1)
                    {
                        gapString = "gap";
                    }
                    error += ReturnIfRequired(error) + "The navigation curve " + curve.FullName + " contains " + curveInfo.NullCount + " " + gapString + gapAdditionalDepthInfo +
                             " - these sections cannot be rendered or picked on - consider using the True Vertical Depth module to create more complete curves";
                }
            }
        }

        /// <summary>
        /// Walks the whole curve. It counts runs of consecutive -999 samples as gaps and counts
        /// null samples in total. AllNull is set when every sample is null, which also holds for a
        /// curve with no samples at all.
        /// </summary>
        private NavigationCurveInfo CheckNavigationCurveState(IWell well, ICurve curve)
        {
            ICurveDataIterator iterator = well.GetCurveDataIterator();
            iterator.Add(curve);
            if (curve.YDimension > 1)
            {
                //data is array data..
                iterator.SetArrayReferenceCurve(curve);
            }
            else
            {
                //standard image..
                iterator.SetReferenceCurveSet(curve);
            }
            iterator.Reset();

            //process entire well depth
            int entryCount = 0;
            int nullCount = 0;
            int nullEntryCount = 0;
            bool inNullSection = false;

            while (iterator.MoveNext())
            {
                double value = iterator.Current;

                if (value == ToolBase.NA)
                {
                    //the curve contains a null value
                    if (!inNullSection)
                    {
                        nullCount++;
                        inNullSection = true;
                        nullEntryCount++;
                    }
                    else
                    {
                        nullEntryCount++;
                    }
                }
                else
                {
                    inNullSection = false;
                }

                entryCount++;
            }

            NavigationCurveInfo result = new NavigationCurveInfo();

            //compute the average size of each gap
            result.NullCount = nullCount;

            if (nullCount > 0)
            {
                // Both operands are ints, so the average is truncated before it is stored. For
                // example, 7 null samples over 2 gaps gives 3.
                result.AverageNullSize = nullEntryCount / nullCount;
            }

            if (nullEntryCount == entryCount)
            {
                result.AllNull = true;
            }

            return result;
        }


        /// <summary>
        /// Turns the validity into a sentence, adding the gathered error text only when verbose is
        /// set.
        /// </summary>
        public string CheckAsString(IWell well, bool verbose)
        {
            string error = "";
            switch (Check(well, ref error))
            {
                case ToolValidity.Pick:
                    if (verbose)
                    {
                        return "Can display, but not pick - " + error;
                    }
                    return "Can display, but not pick";
                case ToolValidity.Invalid:
                    if (verbose)
                    {
                        return "Cannot display - " + error;
                    }
                    return "Cannot display";
            }
            return "Can display and pick";
        }

        /// <summary>
        /// A named curve that cannot be found fails. With no curve name, the scalar must lie
        /// strictly between min and max. A failure returns Invalid or Pick, depending on
        /// requiredToDisplay.
        /// </summary>
        internal ToolValidity CheckValueCurvePair(IWell well, string itemName,
            ScalarDefinition value, double min, double max, CurveDefinition curve, string description,
            ref string error, bool requiredToDisplay)
        {
            bool isValid = true;
            ICurve c = curve.FindCurve(well);
            if (c == null)
            {
                if (curve.Name.Trim() != "")
                {
                    error = error + ReturnIfRequired(error) + (itemName + " " + description + " curve \"" + curve.Name + "\" not found").Trim();
                    isValid = false;
                }
                else
                {
                    // Both bounds are exclusive. With min 0, as used for bit size, a bit size of 0
                    // fails.
                    if (value.Value <= min || value.Value >= max)
                    {
                        error = error + ReturnIfRequired(error) + (itemName + " " + description + " not valid").Trim();
                        // Bounds left at double.MinValue or double.MaxValue mean "unbounded" and
                        // are left out of the message.
                        if (min != Double.MinValue)
                        {
                            error = error + ", must be greater than " + min;
                            if (max != Double.MaxValue)
                            {
                                error = error + " and less than " + max;
                            }
                        }
                        else if (max != Double.MaxValue)
                        {
                            error = error + ", must be less than " + max;
                        }
                        isValid = false;
                    }
                }

                if (!isValid)
                {
                    if (requiredToDisplay)
                    {
                        error = error + " - required to display.";
                        return ToolValidity.Invalid;
                    }
                    else
                    {
                        error = error + " - required to pick.";
                        return ToolValidity.Pick;
                    }
                }
            }

            return ToolValidity.Valid;
        }

        /// <summary>
        /// Only checks when an option is selected. The bounds are exclusive, as in CheckValue.
        /// </summary>
        internal ToolValidity CheckOptionalValue(IWell well, string itemName,
            OptionsDefinition value, double min, double max, string description,
            ref string error, bool requiredToDisplay)
        {
            bool isValid = true;

            if (value.SelectedValue != null)
            {
                if (value.SelectedValue.Value <= min || value.SelectedValue.Value >= max)
                {
                    error = error + ReturnIfRequired(error) + (itemName + " " + description + " not valid").Trim();
                    if (min != Double.MinValue)
                    {
                        error = error + ", must be greater than " + min;
                        if (max != Double.MaxValue)
                        {
                            error = error + " and less than " + max;
                        }
                    }
                    else if (max != Double.MaxValue)
                    {
                        error = error + ", must be less than " + max;
                    }
                    isValid = false;
                }
            }

            if (!isValid)
            {
                if (requiredToDisplay)
                {
                    error = error + " - required to display.";
                    return ToolValidity.Invalid;
                }
                else
                {
                    error = error + " - required to pick.";
                    return ToolValidity.Pick;
                }
            }

            return ToolValidity.Valid;
        }

        internal ToolValidity CheckValue(IWell well, string itemName,
            ScalarDefinition value, double min, double max, string description, ref string error,
            bool requiredToDisplay)
        {
            bool isValid = true;

            if (value.Value <= min || value.Value >= max)
            {
                error = error + ReturnIfRequired(error) + (itemName + " " + description + " not valid").Trim();
                if (min != Double.MinValue)
                {
                    error = error + ", must be greater than " + min;
                    if (max != Double.MaxValue)
                    {
                        error = error + " and less than " + max;
                    }
                }
                else if (max != Double.MaxValue)
                {
                    error = error + ", must be less than " + max;
                }
                isValid = false;
            }

            if (!isValid)
            {
                if (requiredToDisplay)
                {
                    error = error + " - required to display.";
                    return ToolValidity.Invalid;
                }
                else
                {
                    error = error + " - required to pick.";
                    return ToolValidity.Pick;
                }
            }

            return ToolValidity.Valid;
        }

        /// <summary>
        /// A curve that is not found fails. The message tells a named but missing curve apart from
        /// one that was never specified.
        /// </summary>
        internal ToolValidity CheckCurve(IWell well, string itemName,
            CurveDefinition curve, string curveDescription,
            ref string error, bool requiredToDisplay)
        {
            bool isValid = true;
            ICurve curve3 = curve.FindCurve(well);
            if (curve3 == null)
            {
                isValid = false;
                if (curve.Name.Trim() != "")
                {
                    error = error + ReturnIfRequired(error) + (itemName
                        + " " + curveDescription + " curve \"" + curve.Name
                        + "\" not found").Trim();
                }
                else
                {
                    error = error + ReturnIfRequired(error) + (itemName
                        + " " + curveDescription + " curve not specified").Trim();
                }
            }

            if (!isValid)
            {
                if (requiredToDisplay)
                {
                    error = error + " - required to display.";
                    return ToolValidity.Invalid;
                }
                else
                {
                    error = error + " - required to pick.";
                    return ToolValidity.Pick;
                }
            }

            return ToolValidity.Valid;
        }

        /// <summary>
        /// Fails only when both curves are missing. The message then lists each missing one.
        /// </summary>
        internal ToolValidity CheckCurvePairEither(IWell well, string itemName,
            CurveDefinition curve1, string curve1Description, CurveDefinition curve2,
            string curve2Description, ref string error, bool requiredToDisplay)
        {
            bool isValid = true;
            ICurve c1 = curve1.FindCurve(well);
            ICurve c2 = curve2.FindCurve(well);
            if (c1 == null && c2 == null)
            {
                isValid = false;

                error = error + ReturnIfRequired(error) + (itemName
                + " " + curve1Description + " or " + curve2Description + " required to")
                .Trim();

                if (requiredToDisplay)
                {
                    error = error + " display:";
                }
                else
                {
                    error = error + " pick:";
                }

                if (c1 == null)
                {
                    error = error + ReturnIfRequired(error) + "    " + BuildMessage(itemName, curve1Description, curve1.Name);
                }

                if (c2 == null)
                {
                    error = error + ReturnIfRequired(error) + "    " + BuildMessage(itemName, curve2Description, curve2.Name);
                }
            }

            if (!isValid)
            {
                if (requiredToDisplay)
                {
                    return ToolValidity.Invalid;
                }
                else
                {
                    return ToolValidity.Pick;
                }
            }

            return ToolValidity.Valid;
        }


        /// <summary>
        /// A curve set with a spacing of 0 is irregular and cannot be a data source, except for
        /// Scan360Tool.
        /// </summary>
        internal ToolValidity CheckForIrregularReferenceCurve(IWell well, ref string error)
        {
            bool isValid = true;

            Fixup(well);

            ICurve c1 = GetReferenceCurve();

            if (c1 != null)
            {
                if (c1.CurveSet.Spacing == 0 && !(this is Scan360Tool))
                {
                    error = error + ReturnIfRequired(error) + "Cannot use an irregular curve as the Data Source.";
                    isValid = false;
                }
            }

            if (!isValid)
            {
                return ToolValidity.Invalid;
            }

            return ToolValidity.Valid;
        }



        /// <summary>
        /// Needs all four orientation curves to pick. When requiredToDisplay is set, only the hole
        /// deviation angle and azimuth being missing makes the result Invalid; anything else
        /// missing gives Pick.
        /// </summary>
        internal ToolValidity CheckCurvesAll(IWell well, string itemName, ref string error,
            bool requiredToDisplay)
        {
            bool isValid = true;

            ICurve curve1 = HoleDeviationAngle.FindCurve(well);
            ICurve curve2 = HoleDeviationAzimuth.FindCurve(well);
            ICurve curve3 = Pad1Azimuth.FindCurve(well);
            ICurve curve4 = RelativeBearing.FindCurve(well);

            if (curve3 == null || curve2 == null || curve1 == null || curve4 == null)
            {
                isValid = false;

                error = error + ReturnIfRequired(error) + itemName
                    + " Tool Azimuth, Hole Deviation,Hole Azimuth, and Relative Bearing required to ";
                error = error + " pick:";
                if (curve3 == null)
                {
                    error = error + ReturnIfRequired(error) + "   " + BuildMessage(itemName, "(Pad 1/Tool) Azimuth", Pad1Azimuth.Name);
                }
                if (curve2 == null)
                {
                    error = error + ReturnIfRequired(error) + "   " + BuildMessage(itemName, "Hole Deviation Azimuth", HoleDeviationAzimuth.Name);
                }
                if (curve1 == null)
                {
                    error = error + ReturnIfRequired(error) + "   " + BuildMessage(itemName, "Hole Deviation Angle", HoleDeviationAngle.Name);
                }
                if (curve4 == null)
                {
                    error = error + ReturnIfRequired(error) + "   " + BuildMessage(itemName, "Relative Bearing", RelativeBearing.Name);
                }
            }

            if (!isValid)
            {
                if (requiredToDisplay)
                {
                    //if either those absolutely required for display not found..??
                    if (curve2 == null || curve1 == null)
                    {
                        return ToolValidity.Invalid;
                    }

                }
                return ToolValidity.Pick;
            }

            return ToolValidity.Valid;
        }

        /// <summary>
        /// Fails when either curve is missing. The message lists each missing one.
        /// </summary>
        internal ToolValidity CheckCurvePairBoth(IWell well, string itemName,
            CurveDefinition curve1, string curve1Description, CurveDefinition curve2,
            string curve2Description, ref string error, bool requiredToDisplay)
        {
            bool isValid = true;
            ICurve c1 = curve1.FindCurve(well);
            ICurve c2 = curve2.FindCurve(well);
            if (c1 == null || c2 == null)
            {
                isValid = false;

                error = error + ReturnIfRequired(error) + (itemName + " " + curve1Description
                    + " and " + curve2Description + " required to ").Trim();

                if (requiredToDisplay)
                {
                    error = error + " display:";
                }
                else
                {
                    error = error + " pick:";
                }

                if (c1 == null)
                {
                    error = error + ReturnIfRequired(error) + "    " + BuildMessage(itemName, curve1Description, curve1.Name);
                }

                if (c2 == null)
                {
                    error = error + ReturnIfRequired(error) + "    " + BuildMessage(itemName, curve2Description, curve2.Name);
                }
            }

            if (!isValid)
            {
                if (requiredToDisplay)
                {
                    return ToolValidity.Invalid;
                }
                else
                {
                    return ToolValidity.Pick;
                }
            }

            return ToolValidity.Valid;
        }

        /// <summary>
        /// The message says "not found" when a name is set and "not specified" when the name is
        /// blank. Trimming drops the leading space when itemName is empty.
        /// </summary>
        protected string BuildMessage(string itemName, string curveDescription, string curveName)
        {
            string errorMessage = "";
            if (curveName.Trim() != "")
            {
                errorMessage = (itemName
                    + " " + curveDescription + " curve \"" + curveName
                    + "\" not found.").Trim();
            }
            else
            {
                errorMessage = (itemName
                    + " " + curveDescription + " curve not specified.").Trim();
            }

            return errorMessage;
        }

        #region logging and history management

        /// <summary>
        /// Attaches the well if none is held yet, so the wellbore event below has a target. It
        /// sends a save point and a run start against the tool, then the parameters as JSON to the
        /// wellbore. The returned ID must be passed to EndHistoryLog.
        /// </summary>
        public string BeginHistoryLog(IWell well, string module, string paramStr, List<ImageToolHistoryParameterItem> mnemonics, bool isCorrection)
        {
            if( _well == null )
            {
                _well = well;
            }

            string type = isCorrection ? "Correction" : "Module";
            AuditEventType eventType = isCorrection ? AuditEventType.ImageAnalysisCorrectionApplied : AuditEventType.ImageAnalysisModuleApplied;

            string historyID = AuditingDecode.AuditEvent(eventType);

            SendEvent(new AuditEventArgs(this, historyID, AuditEventType.BeginAudit, String.Format("Image Analysis {1} {0} save", module,type)));       // save point
            SendEvent(new AuditEventArgs(this, historyID, AuditEventType.BeginAuditRun, String.Format("Image Analysis {1} {0} begin run", module,type)));  // run start

            ImageToolHistoryItem historyParameters = new ImageToolHistoryItem();
            historyParameters.DisplayText = (paramStr);
            historyParameters.AddParameters(mnemonics);

            SendEvent(new AuditEventArgs(_well, _well.DisplayName, eventType, String.Format("Image Analysis {2} {0} applied to tool {1}", module, this.Name, type), historyParameters.ToJsonString()));        // Wellbore

            return historyID;
        }

        /// <summary>
        /// Each curve gets an audit event, has its comments replaced by the message, and is updated
        /// with the label "Correction: module" or "Module: module".
        /// </summary>
        private void AddCurveHistory(string module, AuditEventType eventType, IEnumerable<ICurve> curves, bool isCorrection)
        {
            if (curves == null)
            {
                return;
            }

            string type = isCorrection ? "Correction" : "Module";

            foreach (ICurve c in curves)
            {
                string message = String.Format("Image Analysis {0} applied to curve {1}.", module, c.FullName);
                (c as IAuditable).SendEvent(new AuditEventArgs(c, c.DisplayName, eventType, message));  // Curve
                c.Comments = message;
                c.Update(String.Format("{1}: {0}",module,type));
            }
        }

        /// <summary>
        /// A cancelled run skips the curve and tool entries but still closes the run and adds a
        /// save point, so every BeginHistoryLog is paired with an end.
        /// </summary>
        public void EndHistoryLog(string module, IEnumerable<ICurve> curves, string historyID, ITool historyTool, bool cancelled, bool isCorrection)
        {
            string type = isCorrection ? "Correction" : "Module";
            AuditEventType eventType = isCorrection ? AuditEventType.ImageAnalysisCorrectionApplied : AuditEventType.ImageAnalysisModuleApplied;

            if (!cancelled)
            {
                AddCurveHistory(module, eventType, curves, isCorrection);

                if (isCorrection)
                {
                    string message = String.Format("Image Analysis Correction {0} applied to image tool {1}.", module, historyTool.Name);
                    SendEvent(new AuditEventArgs(historyTool, historyTool.Name, eventType, message)); // Tool
                }
                else
                {
                    string message = String.Format("Image Analysis Module {0} run with image tool {1}.", module, historyTool.Name);
                    SendEvent(new AuditEventArgs(historyTool, historyTool.Name, eventType, message)); // Tool
                }
            }

            SendEvent(new AuditEventArgs(this, historyID, AuditEventType.EndAuditRun, String.Format("Image Analysis {0} run complete", type))); // run finish
            SendEvent(new AuditEventArgs(this, historyID, AuditEventType.BeginAudit, String.Format("Image Analysis {0} save point", type)));      // save point
        }

        #endregion

        IToolCurveDefinition ITool.HoleDeviationAngle
        {
            get { return this.HoleDeviationAngle; }
        }

        IToolCurveDefinition ITool.HoleDeviationAzimuth
        {
            get { return this.HoleDeviationAzimuth; }
        }

        IToolCurveDefinition ITool.Pad1Azimuth
        {
            get { return this.Pad1Azimuth; }
        }

        IToolCurveDefinition ITool.RelativeBearing
        {
            get { return this.RelativeBearing; }
        }

        IToolCurveDefinition ITool.DepthOfInvestigation
        {
            get { return this.DepthOfInvestigation; }
        }

        #region IAuditable Implementation
        [XmlIgnore]
        public string HistoryID
        {
            get { return Name; }
        }

        [XmlIgnore]
        public string HistoryType
        {
            get { return "ImageTool"; }
        }

        [XmlIgnore]
        public string UniqueID
        {
            get { return ID; }
        }

        /// <summary>
        /// Events are dropped when no logger exists. Otherwise each one is logged and also
        /// published for listeners of the tool's audit history.
        /// </summary>
        public void SendEvent(IAuditEventArgs args)
        {
            if (AuditLogger != null)
            {
                AuditLogger.LogEvent(this, args);
                ImageToolAuditHistoryAddedEvent eventHandler = ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ImageToolAuditHistoryAddedEvent>();
                eventHandler.Publish(new ImageToolAuditHistoryAddedEventArgs(this, args));
            }
        }
        #endregion
    }
}
