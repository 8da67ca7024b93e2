/*
 * Holds the English user-interface text for the charting library's extra series, functions, tools,
 * actions, menus and error messages in public static string fields. The static constructor first
 * forces the class constructors of Borland.Delphi.Units.System and TeeConst.Units.TeeConst to run,
 * then fills the fields through InitProConstants, which delegates to TeeSetProConstants.
 * TeeSetEnglish re-runs the same assignments after switching TeeConst to its English language and
 * reloading its base constants. The fields are plain mutable statics shared across the whole
 * process, so whichever routine assigns them last decides the text every reader sees.
 */
using System;
using TeeConst.Units;

namespace TeeProCo.Units {

/// <summary>
/// Sealed and used only through static members; the fields act as one global table of display
/// strings rather than per-instance state.
/// </summary>
public sealed class TeeProCo {

    /// <summary>
    /// Caption fields for series kinds start here. Because the class has an explicit static
    /// constructor, reading any of these fields from outside first runs that constructor, so
    /// callers see the English values rather than null. Until TeeSetProConstants has run, a field
    /// still holds its default of null.
    /// </summary>
    public static string TeeMsg_GalleryPolar;
    public static string TeeMsg_GalleryCandle;
    public static string TeeMsg_GalleryVolume;
    public static string TeeMsg_GallerySurface;
    public static string TeeMsg_GalleryContour;
    public static string TeeMsg_GalleryBezier;
    public static string TeeMsg_GalleryPoint3D;
    public static string TeeMsg_GalleryRadar;
    public static string TeeMsg_GalleryDonut;
    public static string TeeMsg_GalleryCursor;
    public static string TeeMsg_GalleryBar3D;
    public static string TeeMsg_GalleryBigCandle;
    public static string TeeMsg_GalleryLinePoint;
    public static string TeeMsg_GalleryHistogram;
    public static string TeeMsg_GalleryWaterFall;
    public static string TeeMsg_GalleryWindRose;
    public static string TeeMsg_GalleryClock;
    public static string TeeMsg_GalleryColorGrid;
    public static string TeeMsg_GalleryBoxPlot;
    public static string TeeMsg_GalleryHorizBoxPlot;
    public static string TeeMsg_GalleryBarJoin;
    public static string TeeMsg_GallerySmith;
    public static string TeeMsg_GalleryPyramid;
    public static string TeeMsg_GalleryMap;
    /// <summary>
    /// Error and validation messages. Several embed the accepted range as literal text, such as 1
    /// to 20 for the polynomial degree, so the wording has to be changed together with whatever
    /// check raises the message or the two will disagree.
    /// </summary>
    public static string TeeMsg_PolyDegreeRange;
    /// <summary>
    /// Its value contains a %d placeholder for the upper bound, so it is meant to be filled by a
    /// printf-style formatter before display; .NET string.Format leaves %d untouched.
    /// </summary>
    public static string TeeMsg_AnswerVectorIndex;
    public static string TeeMsg_FittingError;
    public static string TeeMsg_PeriodRange;
    public static string TeeMsg_ExpAverageWeight;
    public static string TeeMsg_GalleryErrorBar;
    public static string TeeMsg_GalleryError;
    public static string TeeMsg_GalleryHighLow;
    /// <summary>
    /// Names of calculation functions. Several values put a carriage return (character 13) between
    /// two words, for example "Moving" + CR + "Average", so the caption can be split across two
    /// lines.
    /// </summary>
    public static string TeeMsg_FunctionMomentum;
    public static string TeeMsg_FunctionMomentumDiv;
    public static string TeeMsg_FunctionExpAverage;
    public static string TeeMsg_FunctionMovingAverage;
    public static string TeeMsg_FunctionExpMovAve;
    public static string TeeMsg_FunctionRSI;
    public static string TeeMsg_FunctionCurveFitting;
    public static string TeeMsg_FunctionTrend;
    public static string TeeMsg_FunctionExpTrend;
    public static string TeeMsg_FunctionLogTrend;
    public static string TeeMsg_FunctionCumulative;
    public static string TeeMsg_FunctionStdDeviation;
    public static string TeeMsg_FunctionBollinger;
    public static string TeeMsg_FunctionRMS;
    public static string TeeMsg_FunctionMACD;
    public static string TeeMsg_FunctionStochastic;
    public static string TeeMsg_FunctionADX;
    public static string TeeMsg_FunctionCount;
    /// <summary>
    /// Open and save captions, a file-type description and the caption of the "Other" group.
    /// </summary>
    public static string TeeMsg_LoadChart;
    public static string TeeMsg_SaveChart;
    public static string TeeMsg_TeeFiles;
    public static string TeeMsg_GallerySamples;
    public static string TeeMsg_GalleryStats;
    /// <summary>
    /// Holds "Cannot find Series editor Form: %s"; the %s receives a name and must be substituted
    /// by a printf-style formatter, not string.Format.
    /// </summary>
    public static string TeeMsg_CannotFindEditor;
    /// <summary>
    /// Labels for the extra value lists of financial and error series, for example "Open", "High",
    /// "Low", "Close" and "StdError".
    /// </summary>
    public static string TeeMsg_ValuesDate;
    public static string TeeMsg_ValuesOpen;
    public static string TeeMsg_ValuesHigh;
    public static string TeeMsg_ValuesLow;
    public static string TeeMsg_ValuesClose;
    public static string TeeMsg_ValuesOffset;
    public static string TeeMsg_ValuesStdError;
    public static string TeeMsg_Grid3D;
    /// <summary>
    /// Its value states the rule that more than one Bezier point is required; the text must match
    /// the check that raises it.
    /// </summary>
    public static string TeeMsg_LowBezierPoints;
    /// <summary>
    /// The TeeCommanMsg_ group: button captions and status texts. Pairs such as Rotating and Rotate
    /// differ: the -ing form is a status line with %d placeholders, the plain form is a short
    /// button caption.
    /// </summary>
    public static string TeeCommanMsg_Normal;
    public static string TeeCommanMsg_Edit;
    public static string TeeCommanMsg_Print;
    public static string TeeCommanMsg_Copy;
    public static string TeeCommanMsg_Save;
    public static string TeeCommanMsg_3D;
    /// <summary>
    /// Assigned "Rotation: %d° Elevation: %d°", with the degree sign built from character 176; a
    /// formatter has to supply two integers in that order.
    /// </summary>
    public static string TeeCommanMsg_Rotating;
    public static string TeeCommanMsg_Rotate;
    public static string TeeCommanMsg_Moving;
    public static string TeeCommanMsg_Move;
    /// <summary>
    /// "%%" in "Zoom: %d %%" is the printf escape for a literal percent sign, so 150 formats as
    /// "Zoom: 150 %"; writing a single % would be read as the start of another placeholder.
    /// </summary>
    public static string TeeCommanMsg_Zooming;
    public static string TeeCommanMsg_Zoom;
    public static string TeeCommanMsg_Depthing;
    public static string TeeCommanMsg_Depth;
    public static string TeeCommanMsg_Chart;
    public static string TeeCommanMsg_Panel;
    /// <summary>
    /// Hint templates of the form "Drag %s to ..."; the %s takes a single piece of text, one per
    /// template.
    /// </summary>
    public static string TeeCommanMsg_RotateLabel;
    public static string TeeCommanMsg_MoveLabel;
    public static string TeeCommanMsg_ZoomLabel;
    public static string TeeCommanMsg_DepthLabel;
    public static string TeeCommanMsg_NormalLabel;
    public static string TeeCommanMsg_NormalPieLabel;
    /// <summary>
    /// Assigned "Slice: %d Exploded: %d %%", which needs two integers, the slice number first, and
    /// ends in a literal percent sign after formatting.
    /// </summary>
    public static string TeeCommanMsg_PieExploding;
    /// <summary>
    /// Triangle-surface errors; the first states a minimum of four points, and the other two are
    /// plain sentences with no placeholders.
    /// </summary>
    public static string TeeMsg_TriSurfaceLess;
    public static string TeeMsg_TriSurfaceAllColinear;
    public static string TeeMsg_TriSurfaceSimilar;
    public static string TeeMsg_GalleryTriSurface;
    /// <summary>
    /// TeeMsg_Edit is a separate field from TeeCommanMsg_Edit even though both hold "Edit";
    /// changing one leaves the other as it was.
    /// </summary>
    public static string TeeMsg_AllSeries;
    public static string TeeMsg_Edit;
    public static string TeeMsg_GalleryFinancial;
    /// <summary>
    /// Short tool names. Most have a matching ...Desc field declared further down holding a
    /// one-sentence description, but the pairing goes by name only and nothing in this class links
    /// them.
    /// </summary>
    public static string TeeMsg_CursorTool;
    public static string TeeMsg_DragMarksTool;
    public static string TeeMsg_AxisArrowTool;
    public static string TeeMsg_DrawLineTool;
    public static string TeeMsg_NearestTool;
    public static string TeeMsg_ColorBandTool;
    public static string TeeMsg_ColorLineTool;
    public static string TeeMsg_RotateTool;
    public static string TeeMsg_ImageTool;
    public static string TeeMsg_MarksTipTool;
    public static string TeeMsg_AnnotationTool;
    public static string TeeMsg_CantDeleteAncestor;
    public static string TeeMsg_Load;
    /// <summary>
    /// Action categories, captions and hints. In the captions the ampersand comes before the letter
    /// used as a keyboard mnemonic under the common Windows menu convention, so "&amp;Copy" is
    /// shown as Copy with C as the access key. The matching ...Hint fields hold the longer tooltip
    /// text without an ampersand.
    /// </summary>
    public static string TeeMsg_CategoryChartActions;
    public static string TeeMsg_CategorySeriesActions;
    public static string TeeMsg_Action3D;
    public static string TeeMsg_Action3DHint;
    public static string TeeMsg_ActionSeriesActive;
    public static string TeeMsg_ActionSeriesActiveHint;
    public static string TeeMsg_ActionEditHint;
    public static string TeeMsg_ActionEdit;
    public static string TeeMsg_ActionCopyHint;
    public static string TeeMsg_ActionCopy;
    public static string TeeMsg_ActionPrintHint;
    public static string TeeMsg_ActionPrint;
    public static string TeeMsg_ActionAxesHint;
    public static string TeeMsg_ActionAxes;
    public static string TeeMsg_ActionGridsHint;
    public static string TeeMsg_ActionGrids;
    public static string TeeMsg_ActionLegendHint;
    public static string TeeMsg_ActionLegend;
    public static string TeeMsg_ActionSeriesEditHint;
    public static string TeeMsg_ActionSeriesMarksHint;
    public static string TeeMsg_ActionSeriesMarks;
    public static string TeeMsg_ActionSaveHint;
    public static string TeeMsg_ActionSave;
    /// <summary>
    /// Option captions for candle, surface, Smith and similar settings, most of them short phrases
    /// such as "No Open" or "Wireframe".
    /// </summary>
    public static string TeeMsg_CandleBar;
    public static string TeeMsg_CandleNoOpen;
    public static string TeeMsg_CandleNoClose;
    public static string TeeMsg_NoHigh;
    public static string TeeMsg_NoLow;
    public static string TeeMsg_ColorRange;
    public static string TeeMsg_WireFrame;
    public static string TeeMsg_DotFrame;
    public static string TeeMsg_Positions;
    public static string TeeMsg_NoGrid;
    public static string TeeMsg_NoPoint;
    public static string TeeMsg_NoLine;
    public static string TeeMsg_Labels;
    public static string TeeMsg_NoCircle;
    public static string TeeMsg_Lines;
    public static string TeeMsg_Border;
    public static string TeeMsg_SmithResistance;
    public static string TeeMsg_SmithReactance;
    public static string TeeMsg_Column;
    public static string TeeMsg_Separator;
    /// <summary>
    /// Funnel texts. FunnelSegment ends with a space and FunnelWithin and FunnelBelow begin with
    /// one; those spaces are part of the values, so any text built by joining them to other text
    /// depends on them being kept when the values are translated.
    /// </summary>
    public static string TeeMsg_FunnelSegment;
    public static string TeeMsg_FunnelSeries;
    /// <summary>
    /// Holds "0.00 %", text shaped like a numeric pattern rather than a sentence; translators
    /// should keep its shape.
    /// </summary>
    public static string TeeMsg_FunnelPercent;
    public static string TeeMsg_FunnelExceed;
    public static string TeeMsg_FunnelWithin;
    public static string TeeMsg_FunnelBelow;
    public static string TeeMsg_CalendarSeries;
    public static string TeeMsg_DeltaPointSeries;
    public static string TeeMsg_ImagePointSeries;
    public static string TeeMsg_ImageBarSeries;
    /// <summary>
    /// Describes the rule that the SeriesText field index must be greater than zero; the text must
    /// agree with the check that raises it.
    /// </summary>
    public static string TeeMsg_SeriesTextFieldZero;
    public static string TeeMsg_Origin;
    public static string TeeMsg_Transparency;
    public static string TeeMsg_Box;
    /// <summary>
    /// Holds the short labels "ExtrOut" and "MildOut" as they stand, without expansion.
    /// </summary>
    public static string TeeMsg_ExtrOut;
    public static string TeeMsg_MildOut;
    public static string TeeMsg_PageNumber;
    public static string TeeMsg_DragPoint;
    public static string TeeMsg_OpportunityValues;
    public static string TeeMsg_QuoteValues;
    public static string TeeMsg_FunctionSmooth;
    public static string TeeMsg_FunctionCross;
    public static string TeeMsg_GridTranspose;
    public static string TeeMsg_FunctionCompress;
    public static string TeeMsg_ExtraLegendTool;
    public static string TeeMsg_FunctionCLV;
    public static string TeeMsg_FunctionOBV;
    public static string TeeMsg_FunctionCCI;
    public static string TeeMsg_FunctionPVO;
    public static string TeeMsg_SeriesAnimTool;
    /// <summary>
    /// Holds "Point &amp; Figure". The ampersand here is part of a plain caption; if the value is
    /// shown where &amp; marks a mnemonic, it may not appear as typed.
    /// </summary>
    public static string TeeMsg_GalleryPointFigure;
    public static string TeeMsg_Up;
    public static string TeeMsg_Down;
    public static string TeeMsg_GanttTool;
    public static string TeeMsg_XMLFile;
    public static string TeeMsg_GridBandTool;
    public static string TeeMsg_FunctionPerf;
    public static string TeeMsg_GalleryGauge;
    public static string TeeMsg_GalleryGauges;
    public static string TeeMsg_ValuesVectorEndZ;
    public static string TeeMsg_GalleryVector3D;
    public static string TeeMsg_Gallery3D;
    public static string TeeMsg_GalleryTower;
    public static string TeeMsg_SingleColor;
    public static string TeeMsg_Cover;
    public static string TeeMsg_Cone;
    public static string TeeMsg_PieTool;
    public static string TeeMsg_Stop;
    public static string TeeMsg_Execute;
    public static string TeeMsg_Themes;
    public static string TeeMsg_LightTool;
    public static string TeeMsg_Current;
    public static string TeeMsg_FunctionCorrelation;
    public static string TeeMsg_FunctionVariance;
    public static string TeeMsg_GalleryBubble3D;
    public static string TeeMsg_GalleryHorizHistogram;
    public static string TeeMsg_FunctionPerimeter;
    public static string TeeMsg_SurfaceNearestTool;
    public static string TeeMsg_AxisScrollTool;
    public static string TeeMsg_RectangleTool;
    public static string TeeMsg_GalleryPolarBar;
    /// <summary>
    /// The filter value "Wap Bitmaps (*.wbmp)|*.wbmp" follows the file-dialog convention of a
    /// description, a vertical bar, then the pattern; both halves must stay when it is reworded.
    /// </summary>
    public static string TeeMsg_AsWapBitmap;
    public static string TeeMsg_WapBMPFilter;
    public static string TeeMsg_ClipSeries;
    public static string TeeMsg_SeriesBandTool;
    public static string TeeMsg_ThemeFacts;
    public static string TeeMsg_FunctionDownSampling;
    public static string TeeMsg_SelectorTool;
    public static string TeeMsg_LegendScrollBar;
    public static string TeeMsg_GalleryVolumePipe;
    public static string TeeMsg_DataTableTool;
    public static string TeeMsg_IsoSurfaceSeries;
    public static string TeeMsg_UpToValue;
    public static string TeeMsg_NoCompression;
    public static string TeeMsg_GalleryDarvas;
    public static string TeeMsg_VideoTool;
    /// <summary>
    /// The ...Desc fields declared from here on are full sentences for tool descriptions; several
    /// are assigned as two or more literals joined with + only to keep source lines short, and the
    /// joined value has no line breaks.
    /// </summary>
    public static string TeeMsg_VideoToolDesc;
    public static string TeeMsg_VideoPlayerTool;
    public static string TeeMsg_VideoPlayerToolDesc;
    public static string TeeMsg_CursorToolDesc;
    public static string TeeMsg_AxisArrowDesc;
    public static string TeeMsg_DrawLineDesc;
    public static string TeeMsg_NearestToolDesc;
    public static string TeeMsg_ColorBandDesc;
    public static string TeeMsg_ColorLineDesc;
    public static string TeeMsg_RotateDesc;
    public static string TeeMsg_ImageToolDesc;
    public static string TeeMsg_MarksTipDesc;
    public static string TeeMsg_AnnotationDesc;
    public static string TeeMsg_DragMarksDesc;
    public static string TeeMsg_DragPointDesc;
    public static string TeeMsg_ExtraLegendDesc;
    public static string TeeMsg_GanttToolDesc;
    public static string TeeMsg_PieToolDesc;
    public static string TeeMsg_SeriesAnimationDesc;
    public static string TeeMsg_GridBandDesc;
    public static string TeeMsg_GridTransposeDesc;
    public static string TeeMsg_RectangleToolDesc;
    public static string TeeMsg_LightToolDesc;
    public static string TeeMsg_SurfaceNearestDesc;
    public static string TeeMsg_AxisScrollDesc;
    public static string TeeMsg_LegendScrollBarDesc;
    public static string TeeMsg_ClipSeriesDesc;
    public static string TeeMsg_SelectorDesc;
    public static string TeeMsg_StatsToolDesc;
    public static string TeeMsg_PageNumberDesc;
    /// <summary>
    /// TransposeSeries and its description, then GridTranspDesc, which is a separate field from
    /// GridTransposeDesc with different wording.
    /// </summary>
    public static string TeeMsg_TransposeSeries;
    public static string TeeMsg_TransposeSeriesDesc;
    public static string TeeMsg_GridTranspDesc;
    public static string TeeMsg_LegendScrollDesc;
    public static string TeeMsg_DataTableDesc;
    public static string TeeMsg_SeriesBandDesc;
    public static string TeeMsg_ThemeRandom;
    public static string TeeMsg_Play;
    public static string TeeMsg_GalleryHighLowLine;
    public static string TeeMsg_Mirrored;
    public static string TeeMsg_PolarGridSeries;
    public static string TeeMsg_FullScreen;
    public static string TeeMsg_FullScreenDesc;
    public static string TeeMsg_MagnifyTool;
    public static string TeeMsg_MagnifyToolDesc;
    public static string TeeMsg_Statistics;
    public static string TeeMsg_Fader;
    public static string TeeMsg_FaderDesc;
    public static string TeeMsg_SubChartTool;
    public static string TeeMsg_SubChartDesc;
    public static string TeeMsg_AntiAlias;
    public static string TeeMsg_AntiAliasDesc;
    public static string TeeMsg_SeriesRegion;
    public static string TeeMsg_SeriesRegionDesc;
    public static string TeeMsg_Text3D;
    public static string TeeMsg_Text3DDesc;
    public static string TeeMsg_BannerTool;
    public static string TeeMsg_BannerToolDesc;
    /// <summary>
    /// Menu captions using the same ampersand mnemonic marking as the action captions.
    /// </summary>
    public static string TeeMsg_MenuNew;
    public static string TeeMsg_MenuDelete;
    public static string TeeMsg_MenuRename;
    public static string TeeMsg_MenuEdit;
    public static string TeeMsg_MenuViewToolbar;
    public static string TeeMsg_RenamePage;
    public static string TeeMsg_NewName;
    public static string TeeMsg_FrameTool;
    public static string TeeMsg_FrameToolDesc;
    public static string TeeMsg_HistogramFunction;
    /// <summary>
    /// Excel import messages. ExcelRangeMissing spells out an example range in its text, so a
    /// different range syntax would need new wording here.
    /// </summary>
    public static string TeeMsg_ExcelEmptyFile;
    public static string TeeMsg_ExcelFile;
    public static string TeeMsg_ExcelSheetEmpty;
    public static string TeeMsg_ExcelRangeMissing;
    public static string TeeMsg_DBSumEditCaption;
    public static string TeeMsg_LegendPalette;
    public static string TeeMsg_LegendPaletteDesc;
    public static string TeeMsg_TeeScrollBar;
    public static string TeeMsg_GalleryOrgSeries;
    /// <summary>
    /// Region names for map series. Each is a separate field, so renaming one region leaves the
    /// others unchanged.
    /// </summary>
    public static string TeeMsg_GalleryWorld;
    public static string TeeMsg_GalleryAfrica;
    public static string TeeMsg_GalleryAsia;
    public static string TeeMsg_GalleryAustralia;
    public static string TeeMsg_GalleryCentralAmerica;
    public static string TeeMsg_GalleryEurope;
    public static string TeeMsg_GalleryEurope15;
    public static string TeeMsg_GalleryEurope27;
    public static string TeeMsg_GallerySpain;
    public static string TeeMsg_GalleryMiddleEast;
    public static string TeeMsg_GalleryNorthAmerica;
    public static string TeeMsg_GallerySouthAmerica;
    public static string TeeMsg_GalleryUSA;
    public static string TeeMsg_GalleryUSAHawaiiAlaska;
    public static string TeeMsg_GalleryMaps;
    public static string TeeMsg_GalleryTagCloud;
    public static string TeeMsg_GalleryRenko;
    public static string TeeMsg_GalleryKagi;
    /// <summary>
    /// Gauge names; three of them use the carriage-return split between "Numeric", "Circular" or
    /// "Linear" and "Gauge".
    /// </summary>
    public static string TeeMsg_NumericGauge;
    public static string TeeMsg_CircularGauge;
    public static string TeeMsg_LEDGauge;
    public static string TeeMsg_LinearGauge;
    public static string TeeMsg_LinkTool;
    public static string TeeMsg_LinkToolDesc;
    public static string TeeMsg_Fibonacci;
    public static string TeeMsg_FibonacciDesc;
    public static string TeeMsg_LinearGaugeVertical;
    /// <summary>
    /// Video file captions and the prompt shown when choosing where to store a video.
    /// </summary>
    public static string TeeMsg_AVIFile;
    public static string TeeMsg_SelectAVIFile;
    public static string TeeMsg_MPEGFile;

/// <summary>
/// The runtime runs this at most once, before the first access to any static member of the class.
/// The two RunClassConstructor calls make sure the class constructors of the Delphi System unit and
/// of TeeConst have finished before the fields are filled; a type whose constructor has already run
/// is not run again. InitProConstants comes last so the fields hold English text by the time any
/// outside read returns.
/// </summary>
static TeeProCo()
{
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);

    InitProConstants();
}

/// <summary>
/// Assigns an English literal to the fields of this class in one straight pass, with no branches
/// and no reads of other state, so calling it again simply resets those fields to the same English
/// values and undoes any earlier overwrite. The order of assignments does not match the order of
/// declarations, for example TeeMsg_GalleryVolumePipe and TeeMsg_Statistics, but since every step
/// is an independent store the order has no effect. Being internal, it can be called directly only
/// from within this assembly; outside code reaches it through InitProConstants or TeeSetEnglish.
/// </summary>
internal static void TeeSetProConstants()
{
    TeeMsg_GalleryPolar = "Polar";
    TeeMsg_GalleryCandle = "Candle";
    TeeMsg_GalleryVolume = "Volume";
    TeeMsg_GallerySurface = "Surface";
    TeeMsg_GalleryContour = "Contour";
    TeeMsg_GalleryBezier = "Bezier";
    TeeMsg_GalleryPoint3D = "Point 3D";
    TeeMsg_GalleryRadar = "Radar";
    TeeMsg_GalleryDonut = "Donut";
    TeeMsg_GalleryCursor = "Cursor";
    TeeMsg_GalleryBar3D = "Bar 3D";
    TeeMsg_GalleryBigCandle = "Big Candle";
    TeeMsg_GalleryLinePoint = "Line Point";
    TeeMsg_GalleryHistogram = "Histogram";
    TeeMsg_GalleryWaterFall = "Water Fall";
    TeeMsg_GalleryWindRose = "Wind Rose";
    TeeMsg_GalleryClock = "Clock";
    TeeMsg_GalleryColorGrid = "Color Grid";
    TeeMsg_GalleryBoxPlot = "BoxPlot";
    // Convert.ToChar(13) yields a carriage return, so this caption is "Horizontal", CR, "BoxPlot",
    // 18 characters in all; code that measures or compares the caption sees that control
    // character.
    TeeMsg_GalleryHorizBoxPlot = "Horizontal" + System.Convert.ToChar(13) + "BoxPlot";
    TeeMsg_GalleryBarJoin = "Bar Join";
    TeeMsg_GallerySmith = "Smith";
    TeeMsg_GalleryPyramid = "Pyramid";
    TeeMsg_GalleryMap = "Map";
    TeeMsg_GalleryVolumePipe = "VolumePipe";
    // The two literals are joined at compile time into "Polynomial degree must be between 1 and
    // 20"; the bound is fixed text, not a placeholder.
    TeeMsg_PolyDegreeRange = "Polynomial degree must be between 1 and "
                             + "20";
    // Unlike the message above, this bound is left as %d and must be supplied by a printf-style
    // formatter at the time the error is raised.
    TeeMsg_AnswerVectorIndex = "Answer Vector index must be between 1 and "
                               + "%d";
    TeeMsg_FittingError = "Cannot process fitting";
    TeeMsg_PeriodRange = "Period must be >= 0";
    TeeMsg_ExpAverageWeight = "ExpAverage Weight must be between 0 and 1";
    TeeMsg_GalleryErrorBar = "Error Bar";
    TeeMsg_GalleryError = "Error";
    TeeMsg_GalleryHighLow = "High-Low";
    TeeMsg_FunctionMomentum = "Momentum";
    TeeMsg_FunctionMomentumDiv = "Momentum" + System.Convert.ToChar(13) + "Division";
    TeeMsg_FunctionExpAverage = "Exponential" + System.Convert.ToChar(13) + "Average";
    TeeMsg_FunctionMovingAverage = "Moving" + System.Convert.ToChar(13) + "Average";
    TeeMsg_FunctionExpMovAve = "Exp.Moving" + System.Convert.ToChar(13) + "Average";
    TeeMsg_FunctionRSI = "R.S.I.";
    TeeMsg_FunctionCurveFitting = "Curve Fitting";
    TeeMsg_FunctionTrend = "Trend";
    TeeMsg_FunctionExpTrend = "Exponential" + System.Convert.ToChar(13) + "Trend";
    TeeMsg_FunctionLogTrend = "Logarithmic" + System.Convert.ToChar(13) + "Trend";
    TeeMsg_FunctionCumulative = "Cumulative";
    TeeMsg_FunctionStdDeviation = "Standard" + System.Convert.ToChar(13) + "Deviation";
    TeeMsg_FunctionBollinger = "Bollinger" + System.Convert.ToChar(13) + "bands";
    TeeMsg_FunctionRMS = "Root Mean" + System.Convert.ToChar(13) + "Square";
    TeeMsg_FunctionMACD = "MACD";
    TeeMsg_FunctionStochastic = "Stochastic";
    TeeMsg_FunctionADX = "ADX";
    TeeMsg_FunctionCount = "Count";
    TeeMsg_LoadChart = "Open TeeChart...";
    TeeMsg_SaveChart = "Save TeeChart...";
    TeeMsg_TeeFiles = "TeeChart Pro files";
    TeeMsg_GallerySamples = "Other";
    TeeMsg_GalleryStats = "Stats";
    TeeMsg_CannotFindEditor = "Cannot find Series editor Form: %s";
    TeeMsg_ValuesDate = "Date";
    TeeMsg_ValuesOpen = "Open";
    TeeMsg_ValuesHigh = "High";
    TeeMsg_ValuesLow = "Low";
    TeeMsg_ValuesClose = "Close";
    TeeMsg_ValuesOffset = "Offset";
    TeeMsg_ValuesStdError = "StdError";
    TeeMsg_Grid3D = "Grid 3D";
    TeeMsg_LowBezierPoints = "Number of Bezier points should be > 1";
    TeeCommanMsg_Normal = "Normal";
    TeeCommanMsg_Edit = "Edit";
    TeeCommanMsg_Print = "Print";
    TeeCommanMsg_Copy = "Copy";
    TeeCommanMsg_Save = "Save";
    TeeCommanMsg_3D = "3D";
    // Character 176 is the degree sign, so after formatting with 30 and 15 the status reads
    // "Rotation: 30° Elevation: 15°".
    TeeCommanMsg_Rotating = "Rotation: %d" + System.Convert.ToChar(176) +
                            " Elevation: %d" +
                            System.Convert.ToChar(176);
    TeeCommanMsg_Rotate = "Rotate";
    TeeCommanMsg_Moving = "Horiz.Offset: %d Vert.Offset: %d";
    TeeCommanMsg_Move = "Move";
    TeeCommanMsg_Zooming = "Zoom: %d %%";
    TeeCommanMsg_Zoom = "Zoom";
    TeeCommanMsg_Depthing = "3D: %d %%";
    TeeCommanMsg_Depth = "Depth";
    TeeCommanMsg_Chart = "Chart";
    TeeCommanMsg_Panel = "Panel";
    TeeCommanMsg_RotateLabel = "Drag %s to Rotate";
    TeeCommanMsg_MoveLabel = "Drag %s to Move";
    TeeCommanMsg_ZoomLabel = "Drag %s to Zoom";
    TeeCommanMsg_DepthLabel = "Drag %s to resize 3D";
    // Joined into one line, "Drag Left button to Zoom, Right button to Scroll"; it has no
    // placeholders and can be shown as is.
    TeeCommanMsg_NormalLabel = "Drag Left button to Zoom, Right button to"
                               + " Scroll";
    TeeCommanMsg_NormalPieLabel = "Drag a Pie Slice to Explode it";
    TeeCommanMsg_PieExploding = "Slice: %d Exploded: %d %%";
    TeeMsg_TriSurfaceLess = "Number of points must be >= 4";
    TeeMsg_TriSurfaceAllColinear = "All colinear data points";
    TeeMsg_TriSurfaceSimilar = "Similar XYZ points. Cannot calculate triangles.";
    TeeMsg_GalleryTriSurface = "Triangle Surf.";
    TeeMsg_AllSeries = "All Series";
    TeeMsg_Edit = "Edit";
    TeeMsg_GalleryFinancial = "Financial";
    TeeMsg_CursorTool = "Cursor";
    TeeMsg_DragMarksTool = "Drag Marks";
    TeeMsg_AxisArrowTool = "Axis Arrows";
    TeeMsg_DrawLineTool = "Draw Line";
    TeeMsg_NearestTool = "Nearest Point";
    TeeMsg_ColorBandTool = "Color Band";
    TeeMsg_ColorLineTool = "Color Line";
    TeeMsg_RotateTool = "Rotate";
    TeeMsg_ImageTool = "Image";
    TeeMsg_MarksTipTool = "Mark Tips";
    TeeMsg_AnnotationTool = "Annotation";
    TeeMsg_CantDeleteAncestor = "Can not delete ancestor";
    TeeMsg_Load = "Load...";
    TeeMsg_CategoryChartActions = "Chart";
    TeeMsg_CategorySeriesActions = "Chart Series";
    // In "&3D" the mnemonic falls on the digit 3.
    TeeMsg_Action3D = "&3D";
    TeeMsg_Action3DHint = "Switch 2D / 3D";
    TeeMsg_ActionSeriesActive = "&Active";
    TeeMsg_ActionSeriesActiveHint = "Show / Hide Series";
    TeeMsg_ActionEditHint = "Edit Chart";
    TeeMsg_ActionEdit = "&Edit...";
    TeeMsg_ActionCopyHint = "Copy to Clipboard";
    TeeMsg_ActionCopy = "&Copy";
    TeeMsg_ActionPrintHint = "Print preview Chart";
    TeeMsg_ActionPrint = "&Print...";
    TeeMsg_ActionAxesHint = "Show / Hide Axes";
    TeeMsg_ActionAxes = "&Axes";
    TeeMsg_ActionGridsHint = "Show / Hide Grids";
    TeeMsg_ActionGrids = "&Grids";
    TeeMsg_ActionLegendHint = "Show / Hide Legend";
    TeeMsg_ActionLegend = "&Legend";
    TeeMsg_ActionSeriesEditHint = "Edit Series";
    TeeMsg_ActionSeriesMarksHint = "Show / Hide Series Marks";
    TeeMsg_ActionSeriesMarks = "&Marks";
    TeeMsg_ActionSaveHint = "Save Chart";
    TeeMsg_ActionSave = "&Save...";
    TeeMsg_CandleBar = "Bar";
    TeeMsg_CandleNoOpen = "No Open";
    TeeMsg_CandleNoClose = "No Close";
    TeeMsg_NoHigh = "No High";
    TeeMsg_NoLow = "No Low";
    TeeMsg_ColorRange = "Color Range";
    TeeMsg_WireFrame = "Wireframe";
    TeeMsg_DotFrame = "Dot Frame";
    TeeMsg_Positions = "Positions";
    TeeMsg_NoGrid = "No Grid";
    TeeMsg_NoPoint = "No Point";
    TeeMsg_NoLine = "No Line";
    TeeMsg_Labels = "Labels";
    TeeMsg_NoCircle = "No Circle";
    TeeMsg_Lines = "Lines";
    TeeMsg_Border = "Border";
    TeeMsg_SmithResistance = "Resistance";
    TeeMsg_SmithReactance = "Reactance";
    TeeMsg_Column = "Column";
    TeeMsg_Separator = "Separator";
    TeeMsg_FunnelSegment = "Segment ";
    TeeMsg_FunnelSeries = "Funnel";
    // Stored as the literal text "0.00 %"; no formatting is applied here.
    TeeMsg_FunnelPercent = "0.00 %";
    TeeMsg_FunnelExceed = "Exceeds quota";
    TeeMsg_FunnelWithin = " within quota";
    TeeMsg_FunnelBelow = " or more below quota";
    TeeMsg_CalendarSeries = "Calendar";
    TeeMsg_DeltaPointSeries = "DeltaPoint";
    TeeMsg_ImagePointSeries = "ImagePoint";
    TeeMsg_ImageBarSeries = "ImageBar";
    TeeMsg_SeriesTextFieldZero = "SeriesText: Field index should be"
                                 + " greater than zero.";
    TeeMsg_Origin = "Origin";
    TeeMsg_Transparency = "Transparency";
    TeeMsg_Box = "Box";
    TeeMsg_ExtrOut = "ExtrOut";
    TeeMsg_MildOut = "MildOut";
    TeeMsg_PageNumber = "Page Number";
    TeeMsg_DragPoint = "Drag Point";
    TeeMsg_OpportunityValues = "OpportunityValues";
    TeeMsg_QuoteValues = "QuoteValues";
    TeeMsg_FunctionSmooth = "Smoothing";
    TeeMsg_FunctionCross = "Cross Points";
    TeeMsg_GridTranspose = "3D Grid Transpose";
    TeeMsg_FunctionCompress = "Compression";
    TeeMsg_ExtraLegendTool = "Extra Legend";
    TeeMsg_FunctionCLV = "Close Location" + System.Convert.ToChar(13) + "Value";
    TeeMsg_FunctionOBV = "On Balance" + System.Convert.ToChar(13) + "Volume";
    TeeMsg_FunctionCCI = "Commodity" + System.Convert.ToChar(13) + "Channel Index";
    TeeMsg_FunctionPVO = "Volume" + System.Convert.ToChar(13) + "Oscillator";
    TeeMsg_SeriesAnimTool = "Series Animation";
    TeeMsg_GalleryPointFigure = "Point & Figure";
    TeeMsg_Up = "Up";
    TeeMsg_Down = "Down";
    TeeMsg_GanttTool = "Gantt Drag";
    TeeMsg_XMLFile = "XML file";
    TeeMsg_GridBandTool = "Grid Band";
    TeeMsg_FunctionPerf = "Performance";
    TeeMsg_GalleryGauge = "Gauge";
    TeeMsg_GalleryGauges = "Gauges";
    TeeMsg_ValuesVectorEndZ = "EndZ";
    TeeMsg_GalleryVector3D = "Vector 3D";
    TeeMsg_Gallery3D = "3D";
    TeeMsg_GalleryTower = "Tower";
    TeeMsg_SingleColor = "Single Color";
    TeeMsg_Cover = "Cover";
    TeeMsg_Cone = "Cone";
    TeeMsg_PieTool = "Pie Slices";
    TeeMsg_Stop = "Stop";
    TeeMsg_Execute = "Execute !";
    TeeMsg_Themes = "Themes";
    TeeMsg_LightTool = "2D Lighting";
    TeeMsg_Current = "Current";
    TeeMsg_FunctionCorrelation = "Correlation";
    TeeMsg_FunctionVariance = "Variance";
    TeeMsg_GalleryBubble3D = "Bubble 3D";
    TeeMsg_GalleryHorizHistogram = "Horizontal" + System.Convert.ToChar(13) + "Histogram";
    TeeMsg_FunctionPerimeter = "Perimeter";
    TeeMsg_SurfaceNearestTool = "Surface Nearest";
    TeeMsg_AxisScrollTool = "Axis Scroll";
    TeeMsg_RectangleTool = "Rectangle";
    TeeMsg_GalleryPolarBar = "Polar Bar";
    TeeMsg_AsWapBitmap = "Wap Bitmap";
    // The vertical bar separates the description shown in a file dialog from the *.wbmp pattern
    // used to match files.
    TeeMsg_WapBMPFilter = "Wap Bitmaps (*.wbmp)|*.wbmp";
    TeeMsg_ClipSeries = "Clip Series";
    TeeMsg_SeriesBandTool = "Series Band";
    TeeMsg_ThemeFacts = "Facts";
    TeeMsg_FunctionDownSampling = "Downsampling";
    TeeMsg_SelectorTool = "Selector";
    TeeMsg_LegendScrollBar = "Legend Scrollbar";
    TeeMsg_DataTableTool = "Data Table";
    TeeMsg_IsoSurfaceSeries = "Iso-Surface";
    TeeMsg_UpToValue = "Up to Value";
    TeeMsg_NoCompression = "No Compression";
    TeeMsg_GalleryDarvas = "Darvas";
    TeeMsg_VideoTool = "Video creator";
    TeeMsg_VideoToolDesc = "Creates an AVI video with Chart images";
    TeeMsg_VideoPlayerTool = "Video player";
    TeeMsg_VideoPlayerToolDesc = "Play videos inside Chart regions";
    TeeMsg_CursorToolDesc = "Displays draggable Cursor lines on top of Series.";
    TeeMsg_DragMarksDesc = "Moves Series marks when dragging them with mouse.";
    TeeMsg_DragPointDesc = "Moves a Series point when dragging it with mouse.";
    TeeMsg_DrawLineDesc = "Allows drawing custom lines by dragging the mouse.";
    TeeMsg_ExtraLegendDesc = "Displays a custom legend at any location inside"
                             + " Chart.";
    TeeMsg_GanttToolDesc = "Allows dragging and resizing Gantt bars.";
    // The backslash-quote escapes put literal double quotes around tips and hints in the stored
    // sentence.
    TeeMsg_MarksTipDesc = "Displays \"tips\" or \"hints\" when the "
                          + "end-user moves or clicks the mouse over a"
                          + " series point.";
    TeeMsg_NearestToolDesc = "Displays a graphical signal when the mouse is"
                             + " moving near a series point.";
    TeeMsg_PieToolDesc = "Outlines or expands Pie slices when moving or"
                         + " clicking with mouse.";
    TeeMsg_SeriesAnimationDesc = "Performs growing animation of Series"
                                 + " points.";
    TeeMsg_AxisArrowDesc = "Displays clickable arrows at axis start and ending"
                           + " points, to scroll axis.";
    TeeMsg_ColorBandDesc = "Displays a coloured rectangle (band) at the"
                           + " specified axis and position.";
    TeeMsg_ColorLineDesc = "Displays a draggable line across axes.";
    TeeMsg_GridBandDesc = "Grid Band tool, use it to display a coloured"
                          + " rectangles (bands) at the grid lines of the"
                          + " specified axis and position.";
    TeeMsg_GridTransposeDesc = "Exchanges X and Z coordinates to rotate Series"
                               + " 90 degree.";
    TeeMsg_AnnotationDesc = "Displays custom text at any location inside"
                            + " Chart.";
    TeeMsg_RectangleToolDesc = "Displays custom text at any location inside"
                               + " Chart within a resizable box.";
    TeeMsg_RotateDesc = "Allows rotating Chart dragging with mouse button.";
    TeeMsg_ImageToolDesc = "Displays a picture using the specified Series"
                           + " axes as boundaries. When the axis are zoomed or"
                           + " scrolled, the picture will follow the new"
                           + " boundaries.";
    TeeMsg_LightToolDesc = "Displays a 2 dimensional \"light\" effect"
                           + " over the chart Canvas.";
    TeeMsg_SurfaceNearestDesc = "Displays a visual indication of selecting a"
                                + " Surface cell when the user moves the mouse"
                                + " over a surface series.";
    TeeMsg_AxisScrollDesc = "Allows the scrolling of Axes by mouse dragging";
    TeeMsg_LegendScrollBarDesc = "Allows scrolling of the Chart Legend.";
    TeeMsg_ClipSeriesDesc = "Restricts Series painting outside Series"
                            + " associated axes boundaries.";
    TeeMsg_SelectorDesc = "Enables selecting and dragging Chart items and"
                          + " annotations.";
    TeeMsg_StatsToolDesc = "Reports statistical information about Series"
                           + " data.";
    TeeMsg_PageNumberDesc = "Shows current chart Page number and total number"
                            + " of Pages in chart.";
    TeeMsg_TransposeSeries = "Transpose Series";
    TeeMsg_TransposeSeriesDesc = "Swaps Series rows and columns.";
    TeeMsg_GridTranspDesc = "Swaps 3D Series XYZ cell data (X by Z)";
    TeeMsg_LegendScrollDesc = "Displays a scrollbar at Chart Legend to enable"
                              + " scroll it by dragging the mouse.";
    TeeMsg_DataTableDesc = "Displays a grid with Series data values.";
    TeeMsg_SeriesBandDesc = "Fills the region between two Series.";
    TeeMsg_ThemeRandom = "Random";
    TeeMsg_Play = "&Play";
    TeeMsg_GalleryHighLowLine = "HighLow Line";
    TeeMsg_Mirrored = "Mirrored";
    TeeMsg_PolarGridSeries = "Polar Grid";
    TeeMsg_FullScreen = "Full Screen";
    TeeMsg_FullScreenDesc = "Show Chart maximized to full screen";
    TeeMsg_MagnifyTool = "Magnify";
    TeeMsg_MagnifyToolDesc = "Magnifies a portion of chart";
    TeeMsg_Fader = "Fader";
    TeeMsg_FaderDesc = "Fade-in or fade-out Chart animation";
    TeeMsg_SubChartTool = "SubChart";
    TeeMsg_SubChartDesc = "Multiple Charts inside a single Chart";
    TeeMsg_AntiAlias = "Anti-Alias";
    TeeMsg_AntiAliasDesc = "Improves display of diagonal and curved lines,"
                           + " removing zig-zag.";
    TeeMsg_SeriesRegion = "Region";
    TeeMsg_SeriesRegionDesc = "Fills the region between a fixed value and"
                              + " Series points.";
    TeeMsg_Text3D = "Text 3D";
    TeeMsg_Text3DDesc = "Displays text with 3D font and 3D rotation.";
    TeeMsg_BannerTool = "Banner";
    TeeMsg_BannerToolDesc = "Scrolling and blinking text";
    TeeMsg_MenuNew = "&New";
    TeeMsg_MenuDelete = "&Delete";
    TeeMsg_MenuRename = "&Rename...";
    TeeMsg_MenuEdit = "&Edit...";
    TeeMsg_MenuViewToolbar = "&View Toolbar";
    TeeMsg_RenamePage = "Rename Chart page";
    TeeMsg_NewName = "New name:";
    TeeMsg_FrameTool = "Frame";
    TeeMsg_FrameToolDesc = "Draws a decorating frame around Chart panel";
    TeeMsg_HistogramFunction = "Histogram";
    TeeMsg_ExcelEmptyFile = "Excel file empty";
    TeeMsg_ExcelFile = "Excel";
    TeeMsg_ExcelSheetEmpty = "Excel WorkSheet must be specified";
    // The example "From A1 to A10" is literal text; the message makes no check of its own.
    TeeMsg_ExcelRangeMissing = "Range must be specified. (ie: From A1 to"
                               + " A10)";
    TeeMsg_DBSumEditCaption = "Summary properties";
    TeeMsg_LegendPalette = "Legend Palette";
    TeeMsg_LegendPaletteDesc = "Displays legend made with 3D series palette"
                               + " colors";
    TeeMsg_Statistics = "Statistics";
    TeeMsg_TeeScrollBar = "Scrollbar";
    TeeMsg_GalleryOrgSeries = "Org.Chart";
    TeeMsg_GalleryWorld = "World";
    TeeMsg_GalleryAfrica = "Africa";
    TeeMsg_GalleryAsia = "Asia";
    TeeMsg_GalleryAustralia = "Australia";
    TeeMsg_GalleryCentralAmerica = "Central America";
    TeeMsg_GalleryEurope = "Europe";
    TeeMsg_GalleryEurope15 = "Europe 15";
    TeeMsg_GalleryEurope27 = "Europe 27";
    TeeMsg_GallerySpain = "Spain";
    TeeMsg_GalleryMiddleEast = "Middle East";
    TeeMsg_GalleryNorthAmerica = "North America";
    TeeMsg_GallerySouthAmerica = "South America";
    TeeMsg_GalleryUSA = "USA";
    TeeMsg_GalleryUSAHawaiiAlaska = "USA Alaska";
    TeeMsg_GalleryMaps = "Maps";
    TeeMsg_GalleryTagCloud = "Tag Cloud";
    TeeMsg_GalleryRenko = "Renko";
    TeeMsg_GalleryKagi = "Kagi";
    TeeMsg_NumericGauge = "Numeric" + System.Convert.ToChar(13) + "Gauge";
    TeeMsg_CircularGauge = "Circular" + System.Convert.ToChar(13) + "Gauge";
    TeeMsg_LEDGauge = "LED";
    TeeMsg_LinearGauge = "Linear" + System.Convert.ToChar(13) + "Gauge";
    TeeMsg_LinkTool = "Link";
    TeeMsg_LinkToolDesc = "Displays clickable text to navigate to a URL"
                          + " internet address.";
    TeeMsg_Fibonacci = "Fibonacci";
    TeeMsg_FibonacciDesc = "Draws Fibonacci arcs and fans over financial"
                           + " data.";
    TeeMsg_LinearGaugeVertical = "Vertical";
    TeeMsg_AVIFile = "AVI file";
    TeeMsg_SelectAVIFile = "Select AVI file to store video";
    TeeMsg_MPEGFile = "MPEG Video files";
}

/// <summary>
/// Switches the whole string set to English. The TeeConst language is chosen first, then
/// TeeConst.TeeSetConstants reloads the base strings, then TeeSetProConstants reloads the fields
/// here, and the two TeeConst flags are set last. Running the pro assignments after the base ones
/// means both groups end up English together. The flag values, hot key not at the end and
/// upper-casing allowed, are fixed here regardless of what they were before the call.
/// </summary>
public static void TeeSetEnglish()
{
    TeeConst.Units.TeeConst.TeeLanguage = TeeConst.Units.TeeConst.TeeEnglishLanguage;
    TeeConst.Units.TeeConst.TeeSetConstants();
    TeeSetProConstants();
    // Set after the strings are loaded, so these settings are the ones left in place when the
    // method returns.
    TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd = false;
    TeeConst.Units.TeeConst.TeeLanguageCanUpper = true;
}
/// <summary>
/// Public entry point used by the static constructor; it only forwards to TeeSetProConstants and
/// does not touch the TeeConst language or flags, unlike TeeSetEnglish.
/// </summary>
public static void InitProConstants()
{
    TeeSetProConstants();
}
}}
