using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

// How a log plot draws what its tracks hold: scales, lines, text, shading and the special plots.
namespace FENVITEC.IP.API.UI.LogPlot
{
    /// <summary>What a curve does where it leaves its track's scale.</summary>
    public enum BackUpType
    {
        None,
        /// <summary>Drawn again on a scale shifted by the scale's width.</summary>
        ActualScale,
        /// <summary>Drawn again on a scale ten times smaller or bigger.</summary>
        SmallerOrBigger
    }

    /// <summary>The symbol a curve's points are drawn with.</summary>
    public enum LogPlotPointStyle
    {
        SmallestPoint,
        SmallestPointInScale,
        Circle,
        CircleSolid,
        Square,
        SquareSolid,
        Diamond,
        DiamondSolid,
        PlusOutline,
        PlusOutlineSolid
    }

    /// <summary>Which edge of the track the ticks stand on.</summary>
    public enum TickMarkPosition
    {
        Left,
        Right,
        Both
    }

    /// <summary>Where a value's text stands in its track.</summary>
    public enum TextPosition
    {
        Left,
        Centre,
        Right
    }

    public enum TextRotation
    {
        None,
        Rotate90,
        Rotate270
    }

    /// <summary>Whether a numeric curve's values are written at fixed intervals or at every sample.</summary>
    public enum NumericIntervalMode
    {
        Interval,
        EverySample
    }

    /// <summary>The depth lines a track draws across itself.</summary>
    public enum DepthLines
    {
        None,
        Major,
        MajorAndMinor
    }

    public enum TextCurveLogPlotAlignment
    {
        Left,
        Centre,
        Right
    }

    /// <summary>Whether a text curve's text stands at, above or below its depth.</summary>
    public enum TextCurveLogPlotAnchorAlignment
    {
        Centre,
        Top,
        Bottom
    }

    /// <summary>How a text curve's values are drawn: as text, or as text in a box.</summary>
    public enum TextCurveLogPlotStyle
    {
        Text,
        Boxed
    }

    [System.Flags]
    public enum TextCurveFontStyle
    {
        Regular = 0,
        Bold = 1,
        Italic = 2,
        Underline = 4
    }

    /// <summary>What a waveform's or VDL's horizontal scale measures.</summary>
    public enum WaveformScalesType
    {
        Amplitude,
        Offset
    }

    /// <summary>How a VDL colours its values: along a spectrum, through a palette, or by facies.</summary>
    public enum VDLShadingType
    {
        Spectrum,
        Palette,
        Facies
    }

    /// <summary>What a VDL does with values outside its data range.</summary>
    public enum VDLOutsideRangeHandling
    {
        Clip,
        Transparent
    }

    /// <summary>The horizontal scale of a curve in its track.</summary>
    public class CurveScale
    {
        public CurveScale()
        {
            RightScale = 1;
        }

        public CurveScale(float leftScale, float rightScale, BackUpType backupMethod, bool isLogarithmic, bool isCumulative)
        {
            LeftScale = leftScale;
            RightScale = rightScale;
            BackupMethod = backupMethod;
            LogCurve = isLogarithmic;
            Cumulative = isCumulative;
        }

        /// <summary>The curve's own scale.</summary>
        public CurveScale(ICurve curve, bool isCumulative)
            : this((float)curve.LScale, (float)curve.RScale, BackUpType.None, curve.Logarithmic, isCumulative)
        {
        }

        public float LeftScale { get; set; }

        public float RightScale { get; set; }

        public BackUpType BackupMethod { get; set; }

        public bool LogCurve { get; set; }

        /// <summary>True when the curve is drawn added to the curves before it in the track.</summary>
        public bool Cumulative { get; set; }
    }

    /// <summary>How the ticks of a curve drawn as numbers stand.</summary>
    public class CurveTicks
    {
        public float NumericTickSpacing { get; set; }

        public string NumericTickAlignment { get; set; }

        public float NumericTickMinorSpacing { get; set; }
    }

    /// <summary>How a curve drawn as numbers is written.</summary>
    public class NumericPointFormat
    {
        public int NumericDecimalPlaces { get; set; }

        public bool NumericUseDepthSpacing { get; set; }

        public bool NumericPlotAllValues { get; set; }

        public CurveTicks NumericTickFormat { get; set; }

        public bool NumericTickUse { get; set; }
    }

    /// <summary>How a curve's line (or points) look.</summary>
    public class CurveDisplay
    {
        public CurveDisplay()
        {
            Thickness = 1;
            CurveColor = Color.Black;
            XIndex = 1;
            Visible = true;
        }

        public CurveDisplay(int thickness, DashStyle style, bool isBlocked, Color curveColour, bool plotAsPoints, LogPlotPointStyle pointShape, NumericPointFormat numericPointAppearance, string styleName)
            : this()
        {
            Thickness = thickness;
            Style = style;
            IsBlocked = isBlocked;
            CurveColor = curveColour;
            PlotAsPoints = plotAsPoints;
            PointShape = pointShape;
            NumericPointAppearance = numericPointAppearance;
            StyleName = styleName;
        }

        /// <summary>The curve's own line: its width, colour and dash style (by name).</summary>
        public CurveDisplay(ICurve curve)
            : this()
        {
            Thickness = curve.LineWidth;
            CurveColor = curve.Color;
            StyleName = curve.LineStyle;
            DashStyle style;
            if (System.Enum.TryParse(curve.LineStyle, true, out style))
                Style = style;
        }

        public int Thickness { get; set; }

        public DashStyle Style { get; set; }

        public Color CurveColor { get; set; }

        public bool PlotAsPoints { get; set; }

        public LogPlotPointStyle PointShape { get; set; }

        public NumericPointFormat NumericPointAppearance { get; set; }

        /// <summary>True when each value is drawn as a step, held down to the next sample.</summary>
        public bool IsBlocked { get; set; }

        public string StyleName { get; set; }

        /// <summary>The column (from 1) of an array curve that is drawn.</summary>
        public int XIndex { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>A curve drawn on a track.</summary>
    public abstract class CurveSettingsBase
    {
        protected CurveSettingsBase(ICurve curve)
        {
            Curve = curve;
            Visible = true;
        }

        public ICurve Curve { get; protected set; }

        public bool Visible { get; set; }
    }

    /// <summary>A curve drawn as a line on its scale.</summary>
    public class CurveSettings : CurveSettingsBase
    {
        public CurveSettings(ICurve curve)
            : base(curve)
        {
            LeftScale = (float)curve.LScale;
            RightScale = (float)curve.RScale;
            IsLogarithmic = curve.Logarithmic;
            Width = curve.LineWidth;
            Color = curve.Color;
        }

        public float LeftScale { get; set; }

        public float RightScale { get; set; }

        public bool IsLogarithmic { get; set; }

        public int Width { get; set; }

        public Color Color { get; set; }
    }

    /// <summary>A curve whose values are written as text down the track, as the depth track writes depths.</summary>
    public class IndexCurveSettings : CurveSettingsBase
    {
        public IndexCurveSettings(ICurve curve)
            : base(curve)
        {
            FontSize = 8;
            FontColor = Color.Black;
        }

        public int FontSize { get; set; }

        public Color FontColor { get; set; }

        public TextPosition Position { get; set; }

        public TextRotation Rotation { get; set; }
    }

    /// <summary>A curve whose values are written as numbers, at intervals or at every sample.</summary>
    public class NumericCurveSettings : IndexCurveSettings
    {
        public NumericCurveSettings(ICurve curve)
            : base(curve)
        {
            DecimalPlaces = 2;
        }

        public int DecimalPlaces { get; set; }

        public NumericIntervalMode IntervalMode { get; set; }

        public float MajorInterval { get; set; }

        public float MinorInterval { get; set; }

        public bool PlotAllData { get; set; }

        public TickMarkPosition TickPosition { get; set; }
    }

    /// <summary>A text curve drawn on a track; the curve is kept by name (TextCurveName) in a plot format.</summary>
    public class TextCurveSettings : CurveSettingsBase
    {
        public TextCurveSettings(ICurve curve)
            : base(curve)
        {
            TextCurveName = curve == null ? "" : curve.FullName;
            Color = Color.Black;
            FontName = "Arial";
            FontSize = 8;
        }

        public string TextCurveName { get; set; }

        public TextCurveLogPlotAlignment Alignment { get; set; }

        public TextCurveLogPlotAnchorAlignment AnchorAlignment { get; set; }

        /// <summary>Color as ARGB, as a plot format keeps it.</summary>
        public int ColourAsInt
        {
            get { return Color.ToArgb(); }
            set { Color = Color.FromArgb(value); }
        }

        public Color Color { get; set; }

        public TextCurveLogPlotStyle ValueRenderStyle { get; set; }

        public string FontName { get; set; }

        public int FontSize { get; set; }

        public TextCurveFontStyle FontStyle { get; set; }

        /// <summary>After the settings are read from a plot format: finds the curve of TextCurveName in the well; false when it has none.</summary>
        public bool PostDeserializationFixUp(IWell well)
        {
            Curve = well.FindCurve(TextCurveName, true);
            return Curve != null;
        }

        public TextCurveSettings Clone()
        {
            return (TextCurveSettings)MemberwiseClone();
        }
    }

    /// <summary>The line that marks an annotation on a track.</summary>
    public class TrackAnnotationSettings
    {
        public TrackAnnotationSettings()
        {
            LineColor = Color.Black;
            LineWidth = 1;
            Visible = true;
        }

        /// <summary>LineColor as ARGB, as a plot format keeps it.</summary>
        public int ColourAsInt
        {
            get { return LineColor.ToArgb(); }
            set { LineColor = Color.FromArgb(value); }
        }

        public Color LineColor { get; set; }

        public int LineWidth { get; set; }

        public bool Visible { get; set; }

        /// <summary>The annotations of the group that are drawn.</summary>
        public string Group { get; set; }
    }

    /// <summary>The pattern a shading is filled with, by name.</summary>
    public class ShadingAppearance
    {
        public ShadingAppearance(string patternName)
        {
            PatternName = patternName;
        }

        public string PatternName { get; private set; }
    }

    /// <summary>A range of values (or a text value) and the shading it is drawn with.</summary>
    public class ShadingFacies
    {
        public float LowValue { get; set; }

        public float HighValue { get; set; }

        public string TextValue { get; set; }

        public string ShadingName { get; set; }

        public string Description { get; set; }
    }

    /// <summary>
    /// A shading between two edges of a track: each a curve, or a fixed value on a curve's scale.
    /// The curve index is the column of an array curve (from 1).
    /// </summary>
    public abstract class ShadingSettingsBase
    {
        protected ShadingSettingsBase(ICurve leftCurve, ICurve rightCurve)
        {
            LeftCurve = leftCurve;
            RightCurve = rightCurve;
            LeftCurveIndex = 1;
            RightCurveIndex = 1;
            Visible = true;
            ShadingAlphaValue = 255;
        }

        public ICurve LeftCurve { get; private set; }

        public ICurve RightCurve { get; private set; }

        public int LeftCurveIndex { get; set; }

        public int RightCurveIndex { get; set; }

        public double LeftValue { get; set; }

        public double RightValue { get; set; }

        /// <summary>True when the left edge is LeftValue rather than LeftCurve.</summary>
        public bool UseLeftValue { get; set; }

        public bool UseRightValue { get; set; }

        /// <summary>The curve whose scale LeftValue is read on.</summary>
        public ICurve LeftValueScaleCurve { get; set; }

        public ICurve RightValueScaleCurve { get; set; }

        /// <summary>The number of LeftCurve; -1 without one.</summary>
        public int LeftCurveId
        {
            get { return LeftCurve == null ? -1 : LeftCurve.ID; }
        }

        public int RightCurveId
        {
            get { return RightCurve == null ? -1 : RightCurve.ID; }
        }

        public bool Visible { get; set; }

        /// <summary>The opacity of the shading, 0 to 255.</summary>
        public int ShadingAlphaValue { get; set; }

        public string Description { get; set; }
    }

    /// <summary>A shading filled with one pattern.</summary>
    public class ShadingSettings : ShadingSettingsBase
    {
        public ShadingSettings(ICurve leftCurve, ICurve rightCurve, string pattern)
            : base(leftCurve, rightCurve)
        {
            Pattern = pattern;
        }

        /// <summary>A shading from a fixed value, on the curve's scale, to the curve.</summary>
        public ShadingSettings(double leftValue, ICurve rightCurve, string pattern)
            : this(null, rightCurve, pattern)
        {
            LeftValue = leftValue;
            UseLeftValue = true;
            LeftValueScaleCurve = rightCurve;
        }

        public string Pattern { get; private set; }
    }

    /// <summary>A shading filled with a brush of the caller's.</summary>
    public class CustomBrushShadingSettings : ShadingSettingsBase
    {
        public CustomBrushShadingSettings(ICurve leftCurve, ICurve rightCurve)
            : base(leftCurve, rightCurve)
        {
        }
    }

    /// <summary>A shading whose colour follows the value of a third curve.</summary>
    public abstract class VariableShadingSettings : ShadingSettings
    {
        protected VariableShadingSettings(ICurve variableCurve, ICurve leftCurve, ICurve rightCurve)
            : base(leftCurve, rightCurve, "Solid")
        {
            VariableCurve = variableCurve;
            VariableCurveIndex = 1;
        }

        protected VariableShadingSettings(ICurve variableCurve, double leftValue, ICurve rightCurve)
            : this(variableCurve, null, rightCurve)
        {
            LeftValue = leftValue;
            UseLeftValue = true;
        }

        protected VariableShadingSettings(ICurve variableCurve, ICurve leftCurve, double rightValue)
            : this(variableCurve, leftCurve, null)
        {
            RightValue = rightValue;
            UseRightValue = true;
        }

        public ICurve VariableCurve { get; private set; }

        public int VariableCurveIndex { get; set; }
    }

    /// <summary>Shades from LowColor at LowValue to HighColor at HighValue (colours as ARGB).</summary>
    public class VariableShadingSpectrumSettings : VariableShadingSettings
    {
        public VariableShadingSpectrumSettings(ICurve variableCurve, ICurve leftCurve, ICurve rightCurve)
            : base(variableCurve, leftCurve, rightCurve)
        {
        }

        public VariableShadingSpectrumSettings(ICurve variableCurve, double leftValue, ICurve rightCurve)
            : base(variableCurve, leftValue, rightCurve)
        {
        }

        public VariableShadingSpectrumSettings(ICurve variableCurve, ICurve leftCurve, double rightValue)
            : base(variableCurve, leftCurve, rightValue)
        {
        }

        public double LowValue { get; set; }

        public double HighValue { get; set; }

        public int LowColor { get; set; }

        public int HighColor { get; set; }

        /// <summary>True when values outside the range are not shaded.</summary>
        public bool ClipValues { get; set; }
    }

    /// <summary>Shades through the named palette from LowValue to HighValue.</summary>
    public class VariableShadingPaletteSettings : VariableShadingSettings
    {
        public VariableShadingPaletteSettings(ICurve variableCurve, ICurve leftCurve, ICurve rightCurve)
            : base(variableCurve, leftCurve, rightCurve)
        {
        }

        public VariableShadingPaletteSettings(ICurve variableCurve, double leftValue, ICurve rightCurve)
            : base(variableCurve, leftValue, rightCurve)
        {
        }

        public VariableShadingPaletteSettings(ICurve variableCurve, ICurve leftCurve, double rightValue)
            : base(variableCurve, leftCurve, rightValue)
        {
        }

        public double LowValue { get; set; }

        public double HighValue { get; set; }

        public string PaletteName { get; set; }

        public bool ClipValues { get; set; }
    }

    /// <summary>Shades each range of values (its facies) with its own shading.</summary>
    public class VariableShadingFaciesSettings : VariableShadingSettings
    {
        public VariableShadingFaciesSettings(ICurve variableCurve, ICurve leftCurve, ICurve rightCurve)
            : base(variableCurve, leftCurve, rightCurve)
        {
            Facies = new List<ShadingFacies>();
        }

        public VariableShadingFaciesSettings(ICurve variableCurve, double leftValue, ICurve rightCurve)
            : base(variableCurve, leftValue, rightCurve)
        {
            Facies = new List<ShadingFacies>();
        }

        public VariableShadingFaciesSettings(ICurve variableCurve, ICurve leftCurve, double rightValue)
            : base(variableCurve, leftCurve, rightValue)
        {
            Facies = new List<ShadingFacies>();
        }

        public List<ShadingFacies> Facies { get; private set; }
    }

    /// <summary>
    /// Shades in the colour mixed from red, green and blue, each a curve (by name) or a value,
    /// scaled between its low and high curve or value.
    /// </summary>
    public class VariableShadingRgbSettings : ShadingSettings
    {
        public VariableShadingRgbSettings(ICurve leftCurve, ICurve rightCurve)
            : base(leftCurve, rightCurve, "Solid")
        {
        }

        public VariableShadingRgbSettings(double leftValue, ICurve rightCurve)
            : this(null, rightCurve)
        {
            LeftValue = leftValue;
            UseLeftValue = true;
        }

        public VariableShadingRgbSettings(ICurve leftCurve, double rightValue)
            : this(leftCurve, null)
        {
            RightValue = rightValue;
            UseRightValue = true;
        }

        public string RedCurveOrValue { get; set; }

        public string GreenCurveOrValue { get; set; }

        public string BlueCurveOrValue { get; set; }

        public string RedLowCurveOrValue { get; set; }

        public string GreenLowCurveOrValue { get; set; }

        public string BlueLowCurveOrValue { get; set; }

        public string RedHighCurveOrValue { get; set; }

        public string GreenHighCurveOrValue { get; set; }

        public string BlueHighCurveOrValue { get; set; }
    }

    /// <summary>An array curve drawn as a variable density log: each column's value shaded across the track.</summary>
    public class VDLSettings
    {
        public VDLSettings(ICurve curve)
        {
            Curve = curve;
            FaciesDefinitions = new List<ShadingFacies>();
            RightScale = 1;
            DataRangeHighValue = 1;
            Visible = true;
        }

        public ICurve Curve { get; private set; }

        public VDLShadingType ShadingType { get; set; }

        public VDLOutsideRangeHandling OutsideRangeHandling { get; set; }

        public float DataRangeLowValue { get; set; }

        public float DataRangeHighValue { get; set; }

        public int SpectrumLowColorIndex { get; set; }

        public int SpectrumHighColorIndex { get; set; }

        public string PaletteName { get; set; }

        public List<ShadingFacies> FaciesDefinitions { get; private set; }

        public WaveformScalesType ScaleType { get; set; }

        public float LeftScale { get; set; }

        public float RightScale { get; set; }

        public bool Visible { get; set; }

        public bool SmoothImage { get; set; }

        public bool LogarithmicXScale { get; set; }

        public bool LogarithmicShadingScale { get; set; }
    }

    /// <summary>An array curve drawn as waveforms (or histograms), one every DistanceBetweenWaveformsInWellUnits.</summary>
    public class WaveformSettings
    {
        public WaveformSettings(ICurve curve)
        {
            Curve = curve;
            HeightInches = 0.5f;
            MaximumScaleValue = 1;
            RightScale = 1;
            LineColor = Color.Black;
            ShadingColor = Color.Black;
            LineWidth = 1;
            AlphaTransparency = 255;
            StopSampleNumber = curve == null ? 0 : curve.XDimension;
            HistogramBinCount = 10;
            Visible = true;
            LineStyle = "Solid";
        }

        public ICurve Curve { get; private set; }

        public float HeightInches { get; set; }

        public float MinimumScaleValue { get; set; }

        public float MaximumScaleValue { get; set; }

        /// <summary>Values above the cut-off are shaded; null for no shading.</summary>
        public float? ShadingCutoffValue { get; set; }

        public float DistanceBetweenWaveformsInWellUnits { get; set; }

        public Color LineColor { get; set; }

        public Color ShadingColor { get; set; }

        public int LineWidth { get; set; }

        public int AlphaTransparency { get; set; }

        /// <summary>True when the waveforms between two drawn ones are averaged into them.</summary>
        public bool AverageData { get; set; }

        public float LeftScale { get; set; }

        public float RightScale { get; set; }

        public int StartSampleNumber { get; set; }

        public int StopSampleNumber { get; set; }

        public bool Visible { get; set; }

        public bool RenderAsHistograms { get; set; }

        public int HistogramBinCount { get; set; }

        public bool HistogramNormalize { get; set; }

        public bool HistogramRenderEmptyBins { get; set; }

        public bool HistogramLogarithmicScale { get; set; }

        public WaveformScalesType ScaleType { get; set; }

        public bool YAxisLogScale { get; set; }

        public string LineStyle { get; set; }
    }

    /// <summary>An array curve of radii drawn as a mesh around the borehole, turned by an azimuth curve.</summary>
    public class MeshPlotSettings
    {
        public MeshPlotSettings(ICurve curve)
        {
            Curve = curve;
            RadialScaleStop = 1;
            LineWidth = 1;
            Visible = true;
        }

        public ICurve Curve { get; private set; }

        public ICurve AzimuthOffsetCurve { get; set; }

        /// <summary>True when the azimuth curve's value is added to AzimuthOffset.</summary>
        public bool AddAzimuthValue { get; set; }

        public double AzimuthOffset { get; set; }

        public bool VariableShading { get; set; }

        public float RadialScaleStart { get; set; }

        public float RadialScaleStop { get; set; }

        public int LineWidth { get; set; }

        public bool DrawAziReferences { get; set; }

        public int AzimuthCurveLabel { get; set; }

        public int AzimuthLineStyle { get; set; }

        public bool DrawInReverse { get; set; }

        public bool DrawBackFace { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>A tick that a tick plot draws for a value of its curve.</summary>
    public class TickSetting
    {
    }

    /// <summary>A curve drawn as ticks at the edge of its track.</summary>
    public class TickPlotSettings
    {
        public TickPlotSettings()
        {
            TickSettings = new List<TickSetting>();
            TickWeight = 1;
            Visible = true;
        }

        /// <summary>The curve, by name.</summary>
        public string CurveName { get; set; }

        public bool Visible { get; set; }

        public TickMarkPosition TickPosition { get; set; }

        public int TickWeight { get; set; }

        public List<TickSetting> TickSettings { get; set; }

        /// <summary>A copy with its own list of ticks.</summary>
        public TickPlotSettings Clone()
        {
            var clone = (TickPlotSettings)MemberwiseClone();
            clone.TickSettings = TickSettings.ToList();
            return clone;
        }
    }

    /// <summary>A curve drawn as a stack of traces.</summary>
    public class StackArrayCurveDisplay
    {
        public StackArrayCurveDisplay()
        {
            StackWidthAsPercentageOfTrack = 100;
            AmplitudeScaleFactor = 1;
            CurveWidth = 1;
            AlphaTransparency = 255;
            Visible = true;
        }

        /// <summary>The colour left of the trace; null for none.</summary>
        public Color? LeftShading { get; set; }

        public Color? RightShading { get; set; }

        public float StackWidthAsPercentageOfTrack { get; set; }

        public float AmplitudeScaleFactor { get; set; }

        public int CurveWidth { get; set; }

        public int AlphaTransparency { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>A plain curve drawn as TraceRepeatCount traces side by side.</summary>
    public class StackCurveDisplay : StackArrayCurveDisplay
    {
        public StackCurveDisplay()
        {
            TraceRepeatCount = 1;
        }

        public int TraceRepeatCount { get; set; }
    }

    /// <summary>A log track's scale: LogDecades decades from LogStart.</summary>
    public class LogTrackFormat
    {
        public LogTrackFormat()
        {
            LogDecades = 4;
            LogStart = 0.1f;
            LogMinor = true;
        }

        public int LogDecades { get; set; }

        public float LogStart { get; set; }

        /// <summary>True when the minor grid lines of each decade are drawn.</summary>
        public bool LogMinor { get; set; }
    }

    /// <summary>A track's width (inches), name and grid.</summary>
    public class TrackFormat
    {
        public TrackFormat()
        {
            TrackWidth = 1.5f;
            GridLines = 10;
            TrackName = "";
            TrackDepthLines = DepthLines.MajorAndMinor;
        }

        public float TrackWidth { get; set; }

        public bool Grid { get; set; }

        /// <summary>The vertical grid lines across the track.</summary>
        public int GridLines { get; set; }

        public bool LogGrid { get; set; }

        public string TrackName { get; set; }

        public DepthLines TrackDepthLines { get; set; }

        public LogTrackFormat LogFormat { get; set; }
    }
}
