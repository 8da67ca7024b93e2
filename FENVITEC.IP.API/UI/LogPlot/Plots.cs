using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

// Log plots: the factory that makes them, a plot's tracks, and what a track holds.
namespace FENVITEC.IP.API.UI.LogPlot
{
    /// <summary>The curve name of the well that a curve name of a plot format stands for; null to leave it.</summary>
    public delegate string CustomCurveNameResolverDelegate(string curveName);

    /// <summary>The image tool of the well that an image tool of a plot format stands for; null to leave it.</summary>
    public delegate string CustomImageToolResolverDelegate(string imageToolName);

    /// <summary>A zone set named by a tag in a plot format, and the zone set that takes its place.</summary>
    public class ZoneSetTagReplacement
    {
        public string Tag { get; set; }

        public string ZoneSetName { get; set; }
    }

    /// <summary>The settings of how a plot shows its well.</summary>
    public class LogPlotDisplaySettings
    {
    }

    /// <summary>How a new log plot is made and shown.</summary>
    public class LogPlotCreationSettings
    {
        public LogPlotCreationSettings(IWell well)
        {
            Well = well;
            ShowForm = true;
        }

        public IWell Well { get; private set; }

        public bool ShowForm { get; set; }

        public bool ShowAsDetatched { get; set; }

        public bool PlotAsHorizontal { get; set; }

        public bool LoadDefaultPresentation { get; set; }

        public bool SetPresentationAsDefault { get; set; }

        /// <summary>The depth curve the plot is drawn against; the well's when null.</summary>
        public ICurve DepthCurve { get; set; }

        public LogPlotDisplaySettings DisplaySettings { get; set; }
    }

    /// <summary>The look of a track, as another track can take it.</summary>
    public class TrackStyles
    {
        public TrackStyles(TrackFormat format)
        {
            Format = format;
        }

        public TrackFormat Format { get; private set; }
    }

    /// <summary>Makes log plots of wells and keeps those of the session.</summary>
    public interface IPlotFactory
    {
        IPlot CreatePlot(IWell well);

        /// <summary>setDefaultButton makes the plot the well's default presentation; loadDefaultPlot starts it from that presentation.</summary>
        IPlot CreatePlot(IWell well, bool setDefaultButton, bool showForm, bool loadDefaultPlot, bool plotHorizontal);

        IPlot CreatePlot(IWell well, bool setDefaultButton, bool showForm, bool loadDefaultPlot, bool plotHorizontal, ICurve depthCurve);

        IPlot CreatePlot(LogPlotCreationSettings plotSettings);

        IEnumerable<IPlot> Plots { get; }

        /// <summary>The plot made or shown last; null when there is none.</summary>
        IPlot ActivePlot { get; }
    }

    public partial interface IPlot
    {
        /// <summary>The measured depth of a depth of the plot's depth curve.</summary>
        double ConvertToMeasuredDepth(double depth);

        LogPlotDisplaySettings GetDisplaySettings();

        void UpdateDisplaySettings(LogPlotDisplaySettings displaySettings);

        ITrack AddBlankTrack();

        ITrack AddBlankTrack(TrackFormat format);

        /// <summary>A track that writes the depths of the depth curve.</summary>
        ITrack AddDepthTrack(TrackFormat format, CurveScale depthCurveScale, CurveDisplay depthCurveDisplay, ICurve depthCurve);

        ITrack AddZoneTrack(TrackFormat format, IZoneSet zoneSet);

        /// <summary>A track of the well's first zone set of that kind.</summary>
        ITrack AddZoneTrack(TrackFormat format, ZoneSet zoneSetType);

        /// <summary>A track of the well's zone set of that name.</summary>
        ITrack AddZoneTrack(TrackFormat format, string zoneSetType);

        void DeleteAllTracks();

        /// <summary>Writes the plot's tracks and curves to a plot format file.</summary>
        void SavePlotFormat(string fileName);

        /// <summary>Replaces the plot's tracks by those of a plot format file, its curves found in the plot's well.</summary>
        void LoadPlotFormat(string fileName);

        /// <summary>As LoadPlotFormat; a curve name of the file that is a key of curveTagReplacements stands for its value, and a zone set tag for its zone set.</summary>
        void LoadPlotFormat(string fileName, Dictionary<string, string> curveTagReplacements, List<ZoneSetTagReplacement> zoneSetTagReplacements);

        /// <summary>hideTracksWithOnlyUnusedCurves hides the tracks none of whose curves the well has.</summary>
        void LoadPlotFormat(string fileName, Dictionary<string, string> curveTagReplacements, List<ZoneSetTagReplacement> zoneSetTagReplacements, bool hideTracksWithOnlyUnusedCurves);

        /// <summary>The resolver names the well's curve for a curve the well lacks; zone tracks of the file show zoneSetName when it is given.</summary>
        void LoadPlotFormat(string fileName, Dictionary<string, string> curveTagReplacements, List<ZoneSetTagReplacement> zoneSetTagReplacements, bool hideTracksWithOnlyUnusedCurves,
            CustomCurveNameResolverDelegate customCurveNameResolver, CustomImageToolResolverDelegate imageToolResolver, string zoneSetType, string zoneSetName);

        /// <summary>Writes a picture of the whole plot, of that size, to the file (its format from its extension).</summary>
        void ExportAsImage(string fileName, double desiredWidthInInches, double desiredHeightInInches);

        void ExportAsImage(Stream stream, ImageFormat imageFormat, double desiredWidthInInches, double desiredHeightInInches);

        /// <summary>A picture of the depths from topDepth to botDepth at scale (depth units per inch of paper) and imageResolution dots per inch.</summary>
        void ExportAsImage(string fileName, double topDepth, double botDepth, double scale, int imageResolution);

        /// <summary>The plot's number in the session, from 1.</summary>
        int IndexNumber { get; }

        string PlotName { get; set; }

        IEnumerable<ITrack> Tracks { get; }

        ICollection<ITrack> SelectedTracks { get; set; }

        /// <summary>True when depth runs across the plot rather than down it.</summary>
        bool Horizontal { get; }

        string HeadTitle { get; set; }

        /// <summary>False once the plot's well is closed.</summary>
        bool IsValid { get; }

        ImageAnalysisPlotType ImageAnalysisPlotType { get; }

        /// <summary>The buttons that callers add to the plot's tool bar.</summary>
        IList<ILogPlotCustomButton> CustomButtons { get; }

        bool EnableAreaSelection { get; set; }

        bool EnableTrackSelection { get; set; }
    }

    public partial interface ITrack
    {
        /// <summary>The settings of the track's first VDL; null when it has none.</summary>
        VDLSettings GetVDLSettings();

        /// <summary>Adds a curve drawn as a line; false when the track already holds it.</summary>
        bool AddDataCurve(ICurve curve, CurveScale curveScale, CurveDisplay curveDisplay);

        /// <summary>As AddDataCurve, on the curve's own scale and line.</summary>
        bool AddDataCurve(ICurve curve, bool isCumulative);

        void AddIndexCurve(IndexCurveSettings settings);

        void AddNumericCurve(NumericCurveSettings settings);

        /// <summary>
        /// Adds the well diagram of that id; settings are its display settings
        /// (PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering.WellDiagramDisplaySettings, an
        /// assembly that builds on this one). False when the track already shows it.
        /// </summary>
        bool AddWellDiagram(string wellDiagramId, string wellDiagramName, bool visible, object settings);

        void AddWaveform(WaveformSettings settings);

        /// <summary>Adds a curve drawn as pips: marks at its values.</summary>
        void AddPipCurve(CurveSettings settings);

        /// <summary>Adds the flag of parameter parameterNumber of the well's zone set of that kind.</summary>
        void AddFlag(ZoneSet zoneSet, int parameterNumber);

        /// <summary>Shows the zones of the set; false when it is null.</summary>
        bool AddZones(IZoneSet zoneSet);

        bool AddZones(ZoneSet zoneSetType);

        bool AddZones(string zoneSetType);

        /// <summary>Shows the tops of the zones of the named set, with their names when renderNames.</summary>
        void AddTops(string zoneSetName, bool renderNames);

        void AddMiniPlot(IMiniPlotSettings settings);

        void AddVDL(VDLSettings settings);

        /// <summary>Adds the image of the curve of that number (see AddImageCurve); transparentColor is a Win32 colour.</summary>
        void AddImageLog(int curveId, string paletteName, bool clipOutliers, float paletteMinimumValue, float paletteMaximumValue, float headerLeftScale, float headerRightScale,
            bool dynamicShadingNormalization, bool dynamicShadingNormalizationUseWindow, double dynamicShadingNormalizationWindowLength, int transparentColor, bool visible, bool reversePalette, bool smoothImage);

        /// <summary>Adds an array curve drawn as an image, its values shaded through the palette between the minimum and maximum.</summary>
        void AddImageCurve(ICurve curve, string paletteName, bool clipOutliers, float paletteMinimumValue, float paletteMaximumValue, float headerLeftScale, float headerRightScale,
            bool dynamicShadingNormalization, bool dynamicShadingNormalizationUseWindow, double dynamicShadingNormalizationWindowLength, Color transparentColor, bool visible, bool reversePalette, bool smoothImage);

        void AddStackCurve(ICurve curve, float leftScale, float rightScale, Color curveColor, StackCurveDisplay settings);

        void AddStackArrayCurve(ICurve curve, float leftScale, float rightScale, Color curveColor, StackArrayCurveDisplay settings);

        /// <summary>Adds the text curve of that number; color is a Win32 colour and alignmentText names the alignment.</summary>
        void AddTextCurve(int curveId, int color, string alignmentText, TextCurveLogPlotAlignment alignment, TextCurveLogPlotAnchorAlignment anchorAlignment, TextCurveLogPlotStyle style,
            string fontName, int fontSize, TextCurveFontStyle fontStyle, bool visible);

        void AddTextCurve(ICurve curve, Color color, TextCurveLogPlotAlignment alignment, TextCurveLogPlotAnchorAlignment anchorAlignment, TextCurveLogPlotStyle style,
            string fontName, int fontSize, TextCurveFontStyle fontStyle, bool visible);

        void AddTextCurve(TextCurveSettings textCurveSettings);

        /// <summary>Draws the value of parameter parameterNumber of the well's zone set of that kind across each zone, on the curve's scale from minimumValue to maximumValue.</summary>
        void AddParameterLine(ZoneSet zoneSet, int parameterNumber, ICurve curve, Color lineColor, double minimumValue, double maximumValue);

        void AddParameterLine(ZoneSet zoneSet, int parameterNumber, ICurve curve, Color lineColor, double minimumValue, double maximumValue, string zoneSetName);

        void AddParameterLine(IParameter parameter, ICurve curve, Color lineColor, double minimumValue, double maximumValue);

        void AddShading(ICurve leftCurve, ICurve rightCurve, string description, ShadingAppearance appearance);

        /// <summary>A shading from the curve to a value read on valueScale's scale.</summary>
        void AddShading(ICurve leftCurve, double rightValue, string description, ShadingAppearance appearance, ICurve valueScale);

        void AddShading(double leftValue, ICurve rightCurve, string description, ShadingAppearance appearance, ICurve valueScale);

        void AddShading(double leftValue, double rightValue, string description, ShadingAppearance appearance, ICurve leftValueScale, ICurve rightValueScale);

        void AddShading(ShadingSettings settings);

        void AddShading(VariableShadingSpectrumSettings settings);

        void AddShading(VariableShadingPaletteSettings settings);

        void AddShading(VariableShadingFaciesSettings settings);

        void AddShading(VariableShadingRgbSettings settings);

        void AddShading(CustomBrushShadingSettings settings);

        /// <summary>Takes the curve, and what it draws, off the track; false when the track does not hold it.</summary>
        bool RemoveCurve(ICurve curve);

        /// <summary>Draws the well's curve of the new name where the track drew the old one; false when it holds no curve of the old name or the well none of the new.</summary>
        bool ReplaceCurve(string oldCurveName, string newCurveName);

        /// <summary>Takes every curve, and what it draws, off the track.</summary>
        void ClearAllCurves();

        void ClearAllShading();

        /// <summary>Adds a cross plot of the curves over each zone of the well's zone set of that kind, with its parameter's line.</summary>
        void AddCrossplot(ZoneSet zoneSet, ICurve curveX, ICurve curveY, int parameterNumber);

        /// <summary>Adds the function of parameter parameterNumber of the well's zone set of that kind.</summary>
        void AddFunction(ZoneSet zoneSet, int parameterNumber);

        /// <summary>The settings of the track's first mesh plot; null when it has none.</summary>
        MeshPlotSettings GetMeshPlotSettings();

        void AddMeshPlot(MeshPlotSettings settings);

        void AddTickCurve(TickPlotSettings settings);

        /// <summary>The settings of the track's borehole profile plot; null when it has none.</summary>
        BoreholeProfileSettings GetBoreholeProfileSettings();

        void AddBoreholeProfilePlot(BoreholeProfileSettings settings);

        TrackStyles GetStyles();

        void ApplyStyles(TrackStyles styles);

        bool ContainsVDL { get; }

        ImageAnalysisPlotType ImageAnalysisPlotType { get; }

        /// <summary>The curves the track draws, each once.</summary>
        IEnumerable<ICurve> Curves { get; }

        /// <summary>True for a track that shows the whole well beside the plot's depth range.</summary>
        bool IsOverviewTrack { get; set; }

        bool IsVisible { get; set; }

        string TrackTitle { get; set; }

        /// <summary>The patterns of the track's shadings.</summary>
        IEnumerable<string> ShadingPatterns { get; }

        /// <summary>The palettes that the track's shadings, images and VDLs use.</summary>
        IEnumerable<string> ShadingPalettes { get; }

        bool ContainsMeshPlot { get; }

        /// <summary>True when the track shows a segmented presentation, as cross plots and functions of zones are.</summary>
        bool ContainsSegmentedPresentation { get; }

        bool ContainsBoreholeProfilePlot { get; }
    }
}
