using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.VclRtl;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.API.UI.CrossPlot;
using FENVITEC.IP.Charting.CrossPlot.Internal;
using FENVITEC.IP.Core;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Core.Interpretation;
using FENVITEC.IP.Core.Misc;
using FENVITEC.IP.Events;
using FENVITEC.IP.Events.Internal.Data;
using FENVITEC.IP.FieldModel;
using FENVITEC.IP.Folders;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.LargeArrays;
using FENVITEC.IP.MiscGraphics.Units;
using FENVITEC.IP.Project;
using FENVITEC.IP.Resources.Utils;
using FENVITEC.IP.Services.Exceptions;
using FENVITEC.IP.Services.Commands;
using FENVITEC.IP.Services.Interfaces.Curves;
using FENVITEC.IP.Services.Interfaces.Discriminator;
using FENVITEC.IP.Services.Interfaces.Drawing;
using FENVITEC.IP.Services.Interfaces.Internal.Histogram;
using FENVITEC.IP.Services.Interfaces.Plot2D;
using FENVITEC.IP.Services.Internal.Services.Discriminator;
using FENVITEC.IP.UI.Services.Services.Project;
using FENVITEC.IP.UI.VclForms.Bindings.Charting;
using FENVITEC.IP.UI.VclForms.Bindings.Misc;
using FENVITEC.IP.UI.WinForms.Bindings.Misc;
using FENVITEC.IP.Units;
using FENVITEC.IP.UI.Services.Services.Drawing;
using FENVITEC.IP.UI.WinForms.Components.CrossPlot;
using FENVITEC.IP.UI.WinForms.Components.PickettPlot;
using FENVITEC.Utils;
using FENVITEC.Utils.Lists;
using FENVITEC.IP.Utils.Collections;
using MiscGraphics = FENVITEC.IP.MiscGraphics.Units.MiscGraphics;
using PRIRORA.Common.Utils;

namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>
    /// Abstract base for cross-plots. It holds the shared settings, the output canvases and the
    /// plot state, and leaves rendering, saving and coordinate mapping to the concrete classes.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ICrossPlot))]
    [ComVisible(true)]
    public abstract class CrossPlotBase : ICrossPlot, IDisposable
    {
        // Settings element names //

        protected const string pickettPlotSwSettingsStartElementName = "PickettPlot";
        /// <summary>
        /// The Pickett Sw settings are stored under these element names. Renaming a constant stops
        /// previously saved settings from loading.
        /// </summary>
        protected const string displayPickettSwLinesSettingName = "ShowPickSw";
        /// <summary>
        /// This is a format string: the {0} slot takes the line number, so line 3 is stored as
        /// "PickSw3".
        /// </summary>
        protected const string picketSwLineSettingNameFormat = "PickSw{0}";

        /// <summary>
        /// The Hingle settings use their own element names, kept separate from the Pickett ones.
        /// Changing them breaks the reading of stored settings.
        /// </summary>
        protected const string hinglePlotSwSettingsStartElementName = "HinglePlot";
        protected const string displayHingleSwLinesSettingName = "ShowHingleSw";
        /// <summary>
        /// The {0} slot takes the line number, so line 2 is stored as "HingleSw2".
        /// </summary>
        protected const string hingleSwLineSettingNameFormat = "HingleSw{0}";

        protected const string drawFullPickettSwLinesSettingsName = "DrawFullPickettLines";

        public IServiceContainer fServiceContainer;

        public int Inst;
        public bool UseArray;
        public bool UseZaxesCol;
        public int TotPts;
        public int TotAllPts;
        protected int OutlierPts;
        protected int DiscrimPts;
        protected int SkippedPts;
        protected int NullPts;
        public TRect Coord;
        public string ParaName;
        public int ParaNum;
        public bool PlotZ;
        public bool PlotWell;
        public bool PlotDepth;
        public bool UseLogPlotHighlightColours;
        public bool ThreeD;
        public CrossPlotAreaList Areas;
        public string ArOutFlagCname;
        public string ArOutTextFlagCname;
        public bool ArOutTextFlag;
        public bool ArAddResult;
        public bool ArAllWell;
        public bool ArAddToPlot;

        protected CrossPlotAxis _xAxis;
        protected CrossPlotAxis _yAxis;
        protected CrossPlotZ1Axis _z1Axis;
        protected CrossPlotZ2Axis _z2Axis;

        public int Numline;
        public bool regressionLineMargin = false;
        protected int parameterLineWidth;
        protected int parameterPointSize;

        protected TColor HistogramInteractiveLine1Color;
        protected TColor HistogramInteractiveLine2Color;

        protected TPoint Pos1;
        protected TPoint Pos2;
        protected TPoint Pos1b;
        protected TPoint Pos2b;

        protected bool SecondLine;

        protected int SecondLineNum;
        protected string fMainTitle;
        public string SecTitle;
        public bool HCparm;
        public bool HCZone;

        protected bool fMinSUse;
        protected int fActiveMinSWell;
        protected int MinSXrow;
        protected int MinSYrow;
        protected int MinSnCol;
        protected float fMineralSolverPreviousXValue;
        protected float fMineralSolverPreviousYValue;

        protected Point CursorPt;
        protected bool CursorPtVisible;

        protected bool FStandAlonePickettPlot;
        protected bool FStandAloneButterfly;
        protected bool FStandAloneThomasSteiber;

        protected Interp IntrpObj;

        protected bool _hardCopy;
        public float HCwidth;
        public float HCheight;
        public float HistoHCheight;

        public bool TreatZArrayAsPoint = false;
        protected bool FJoinPoints = false;
        protected bool FMultiWell = false;
        protected bool FDrawFullPickettLines = false;
        protected bool FSwitchPoint;

        protected TCommandHistory FCommandHistory;

        protected int FDataFilter = 0;

        // This is set when metadata is rendered
        // It indicates that the background to use is white 
        // as opposed to the transparent background needed when MPRS is plotted
        protected bool FHardCopyBackground = false;

        protected bool FPickettRwLocked = false;
        protected bool FPickettMLocked = false;

        //this is set when the user has switched well and zone start in the main plot to allow them to change the zone
        //to a different zone start
        protected bool AskDifferentZoneStarting = false;

        protected const int MinimumHardCopyMetadataWidth = 450;

        protected IRegressionDiscriminatorSets FRegressionDiscriminatorSets;

        public IDiscriminatorSets DiscriminatorSets { get; set; }

        protected List<API.UI.CrossPlot.Internal.ICrossPlotInteractor> FInteractors;
        protected List<API.UI.CrossPlot.Internal.ICrossPlotGraphics> FGraphics;
        protected List<API.UI.CrossPlot.Internal.ICrossPlotWellGraphics> FWellGraphics;

        protected API.UI.CrossPlot.Internal.ICrossPlotInteractor curInteraction = null;

        public bool ShowHingleSw;
        public bool HingleGrid; // True if a gridded trumptet is drawn
        /// <summary>
        /// The list starts at index 1 and has a fixed length of MaxIntLines. Index HingleSw from 1
        /// to 5, not from 0.
        /// </summary>
        public BasedList<float> HingleSw = BasedListCreator.CreateFixedArrayReplacement<float>(1, MaxIntLines);

        /// <summary>
        /// Holds our copy of the histogram object that is at the top
        /// </summary>
        protected IHistogram _topHisto;
        /// <summary>
        /// Holds our copy of the histogram object at the bottom
        /// </summary>
        protected IHistogram _bottomHisto;
        /// <summary>
        /// Holds our copy of the histogram object on the left
        /// </summary>
        protected IHistogram _leftHisto;
        /// <summary>
        /// Holds our copy of the histogram object on the right
        /// </summary>
        protected IHistogram _rightHisto;

        /// <summary>
        /// Holds our copy of the histogram object on the footer left
        /// </summary>
        protected IHistogram _footerLeftHisto;
        /// <summary>
        /// Holds our copy of the histogram object on the footer right
        /// </summary>
        protected IHistogram _footerRightHisto;

        //the postition where we should draw the top histogram
        protected AppConstants.Histogram.CrossPlotAxisPosition fTopHistoAxis;
        //the postition where we should draw the bottom histogram
        protected AppConstants.Histogram.CrossPlotAxisPosition fBottomHistoAxis;
        //the postition where we should draw the left most histogram
        protected AppConstants.Histogram.CrossPlotAxisPosition fLeftHistoAxis;
        //the postition where we should draw the right most histogram
        protected AppConstants.Histogram.CrossPlotAxisPosition fRightHistoAxis;

        private int _topHistoNDivs;
        private int _bottomHistoNDivs;
        private int _leftHistoNDivs;
        private int _rightHistoNDivs;
        private int _footerLeftHistoNDivs;
        private int _footerRightHistoNDivs;

        private int _topHistoSize;
        private int _bottomHistoSize;
        private int _leftHistoSize;
        private int _rightHistoSize;
        private int _footerHistoSize;

        //if true we invert our bottom histo co-ords (replicating an old silverlight behavour)
        //we'd only want to do this in a construction environment where a histo axis does not exist
        protected bool fInvertBottomHisto;

        protected bool fShowHistograms;

        //these details are used only for the histograms as the CrossPlotFull class has multiple sections and the 
        //historgrams occupy different parts of the graphic than the xplot itself does

        protected bool fHClandscapeMode;

        //size (in pixels) of the bits we are drawing - used for hardcopying
        protected int HCtitleHeight;
        //the height and width of the few histogram (top/left/right) when handling the hardcopy of a combined histogram
        protected int HCtophistoHeight;
        protected int HClefthistoWidth;
        protected int HCrighthistoWidth;
        //the height and width of the main xplot when handling (hardcopying) a histogram
        protected int HCxplotHeight;
        protected int HCxplotWidth;
        //the height of the bottom histogram when handling (hardcopying) a combnied histogram
        protected int HCbottomhistoHeight;
        //the height of the footer when hardcopying
        protected int HCfooterHeight;

        protected int HCtotalHeight;
        protected int HCtotalWidth;

        public bool PdfHardcopy = false;
        /// <summary>
        /// Canvas to code directly against (avoiding the locking in the MetaCanvasWrapper)
        /// </summary>
        public FENVITEC.IP.Kernel.GDITCanvas.IPCanvas MetaCanvasInternal;
        /// <summary>
        /// Canvas to code directly against (avoiding the locking in the TitleMetaCanvasWrapper)
        /// </summary>
        public FENVITEC.IP.Kernel.GDITCanvas.IPCanvas TitleMetaCanvasInternal;
        /// <summary>
        /// Canvas to code directly against (avoiding the locking in the FooterMetaCanvasWrapper)
        /// </summary>
        public FENVITEC.IP.Kernel.GDITCanvas.IPCanvas FooterMetaCanvasInternal;
        /// <summary>
        /// Canvas to code directly against (avoiding the locking in the ComboMetaCanvasWrapper)
        /// </summary>
        public FENVITEC.IP.Kernel.GDITCanvas.IPCanvas ComboMetaCanvasInternal;
        /// <summary>
        /// Canvas to code directly against (avoiding the locking in the PdfCanvasWrapper)
        /// </summary>
        public FENVITEC.IP.Kernel.GDITCanvas.IPCanvas PdfCanvasInternal;

        public TGraphic XplotMetafile;
        public TGraphic XplotTitleMetafile;
        public TGraphic XplotFooterMetafile;
        public TGraphic XplotComboMetafile;

        protected bool fAllowRegressionEdits;

        protected List<string> HCRegressionReportStrings;
        protected ArrayPointCollection fDiscretePoints;
        protected List<int> fDiscreteParametersRecreateRegression;
        protected List<int> fDiscreteParametersRecalculateRegression;

        protected FENVITEC.IP.Services.Interfaces.MiscLogAnalysis.IMiscLogAnalysisService MiscLogAnalysisService;

        /// <summary>
        /// ActiveWells and SelectionPoints are created here and their setters are private, so
        /// derived classes can rely on them being non-null. The histograms, canvases and axes are
        /// not set here and may be null.
        /// </summary>
        public CrossPlotBase()
        {
            ActiveWells = new CrossPlotWells();
            DefaultFontSize = DefaultXplotFontSize;
            // Default selection marker is size 20, drawn in FireBrick.
            SelectionPoints = new CrossPlotSelectionPoints()
                                  {
                                      SelectionSize = 20,
                                      SelectionColor = Color.FromName("FireBrick")
                                  };
        }

        /// <summary>
        /// Render the cross plot
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="hardCopyOutput"></param>
        public abstract void Render(Graphics graphics, bool hardCopyOutput);

        public abstract void ExportAsImage(string fileName);

        public abstract void Save(System.IO.Stream stream, bool genericFormat);
        public abstract void Save(string fileName, bool genericFormat);

        public abstract void Dispose();

        public abstract void ReDrawAll();
        public abstract void GetDisplayedPoints(ref float[] xOut, ref float[] yOut, ref float[] zOut, CrossPlotAreaList selectedAreas, bool IncludeAreas, bool UseRegressionDiscriminators, ArrayPointCollection individualPoints);


        public abstract API.UI.CrossPlot.ICrossPlotSettings Settings { get; }

        public abstract Point ChartToPixel(float x, float y, bool ForceLinear = false);

        public abstract void DrawLineEx(int X1, int Y1, int X2, int Y2, bool StartPoint, bool EndPoint, TColor clr, TPenStyle PenStyle = TPenStyle.psSolid, int PenWidth = 1, int alpha = 255);

        public abstract void DrawLine(int X1, int Y1, int X2, int Y2, bool Bpt, bool Ept, TColor clr, TPenStyle PenStyle = TPenStyle.psSolid, int PenWidth = 1, bool Errasable = true, bool showLine = true);

        public abstract int MaxNzone(Wellbore aWell);

        public abstract bool ShowAxisForHisto(AppConstants.Histogram.CrossPlotAxisPosition xpAxisPos);

        public abstract bool HardcopyAndSizesAreSet();

        public TRect PlotAreaRect
        {
            get { return Coord; }
        }

        public CrossPlotWells ActiveWells { get; private set; } 

        public CrossPlotAxis XAxis
        {
            get { return _xAxis; }
        }

        public CrossPlotAxis YAxis
        {
            get { return _yAxis; }
        }

        public CrossPlotZ1Axis Z1Axis
        {
            get { return _z1Axis; }
        }

        public CrossPlotZ2Axis Z2Axis
        {
            get { return _z2Axis; }
        }

        public CrossPlotZaxisColorsBase ZAxisColors { get; set; } 

        /// <summary>
        /// Gets the Z1 curve ID for the index well
        /// </summary>
        /// <param name="index">Which well to get the Z1 curve ID for. Note index is 1 base! Example:The first well in the list would have index 1</param>
        /// <returns>The Z1 curve ID. -1 if no curve is associated with the Z1 axis</returns>
        [Obsolete("Use ActiveWells[i].Z1Curve instead")]
        public int GetZ1CurveId(int index)
        {
            // The index is 1-based. An index of 0 or below is not caught by this check and fails
            // on the list access. An index past the end returns -1.
            if (index > ActiveWells.Count || ActiveWells[index - 1].Z1Curve == null)
                return -1;

            return ActiveWells[index - 1].Z1Curve.ID;
        }

        /// <summary>
        /// Gets the Z2 curve ID for the index well
        /// </summary>
        /// <param name="index">Which well to get the Z2 curve ID for. Note index is 1 base! Example:The first well in the list would have index 1</param>
        /// <returns>The Z2 curve ID. -1 if no curve is associated with the Z2 axis</returns>
        [Obsolete("Use ActiveWells[i].Z2Curve instead")]
        public int GetZ2CurveId(int index)
        {
            // Uses the same 1-based indexing as GetZ1CurveId. An index past the end returns -1.
            if (index > ActiveWells.Count || ActiveWells[index - 1].Z2Curve == null)
                return -1;

            return ActiveWells[index - 1].Z2Curve.ID;
        }

        public bool HardCopy
        {
            get { return _hardCopy; }
            set
            {
                // Every existing histogram is given the new hard-copy flag so its drawing matches
                // the plot. Histograms created after this setter runs do not pick up the flag
                // here.
                if (_hardCopy != value)
                {
                    _hardCopy = value;
                    if (_topHisto != null) { _topHisto.IsHardCopyDrawing = value; }
                    if (_bottomHisto != null) { _bottomHisto.IsHardCopyDrawing = value; }
                    if (_leftHisto != null) { _leftHisto.IsHardCopyDrawing = value; }
                    if (_rightHisto != null) { _rightHisto.IsHardCopyDrawing = value; }
                    if (_footerLeftHisto != null) { _footerLeftHisto.IsHardCopyDrawing = value; }
                    if (_footerRightHisto != null) { _footerRightHisto.IsHardCopyDrawing = value; }
                }
            }
        }

        public void PlotSelections()
        {
            // Drawing is skipped when there is no active canvas or no selection. Which canvas is
            // active depends on PdfHardcopy.
            if (MetaCanvas != null && SelectionPoints != null && SelectionPoints.Count > 0)
            {
                SelectionPoints.Render(this);
            }
        }

        public IRegressionDiscriminatorSets RegressionDiscriminatorSets
        {
            get
            {
                // The sets are created on first read using the service container, so
                // fServiceContainer must be assigned before this getter is called. Assigning null
                // makes the next read create a new set.
                if (FRegressionDiscriminatorSets == null)
                {
                    FRegressionDiscriminatorSets = fServiceContainer.GetService<IDiscriminatorFactory>().CreateRegressionDiscriminatorSets();
                }

                return FRegressionDiscriminatorSets;
            }
            set
            {
                FRegressionDiscriminatorSets = value;
            }
        }

        public bool AxesDisplayUnits { get; set; }

        public bool HCAxesDisplayUnits { get; set; }

        public CrossPlotFrequency FrequencyPlot { get; set; }

        public IHistogram TopHisto
        {
            get
            {
                return _topHisto;
            }
        }

        public IHistogram BottomHisto
        {
            get
            {
                return _bottomHisto;
            }
        }

        public IHistogram LeftHisto
        {
            get
            {
                return _leftHisto;
            }
        }

        public IHistogram RightHisto
        {
            get
            {
                return _rightHisto;
            }
        }

        public IHistogram FooterLeftHisto
        {
            get
            {
                return _footerLeftHisto;
            }
        }

        public IHistogram FooterRightHisto
        {
            get
            {
                return _footerRightHisto;
            }
        }

        public AppConstants.Histogram.CrossPlotAxisPosition TopHistoAxis
        {
            get
            {
                return fTopHistoAxis;
            }
            set
            {
                // A horizontal histogram cannot use the Y axis. A request for Y is stored as None
                // instead of being rejected.
                if (value == AppConstants.Histogram.CrossPlotAxisPosition.Y)
                {
                    //we dont allow top axes set to the Y axis
                    fTopHistoAxis = AppConstants.Histogram.CrossPlotAxisPosition.None;
                }
                else
                {
                    fTopHistoAxis = value;
                }
            }
        }

        public AppConstants.Histogram.CrossPlotAxisPosition BottomHistoAxis
        {
            get
            {
                return fBottomHistoAxis;
            }
            set
            {
                if (value == AppConstants.Histogram.CrossPlotAxisPosition.Y)
                {
                    //we dont allow bottom axes set to the Y axis
                    fBottomHistoAxis = AppConstants.Histogram.CrossPlotAxisPosition.None;
                }
                else
                {
                    fBottomHistoAxis = value;
                }
            }
        }

        public AppConstants.Histogram.CrossPlotAxisPosition LeftHistoAxis
        {
            get
            {
                return fLeftHistoAxis;
            }
            set
            {
                // A vertical histogram cannot use the X axis. A request for X is stored as None.
                if (value == AppConstants.Histogram.CrossPlotAxisPosition.X)
                {
                    //we dont allow left axes set to the X axis
                    fLeftHistoAxis = AppConstants.Histogram.CrossPlotAxisPosition.None;
                }
                else
                {
                    fLeftHistoAxis = value;
                }
            }
        }

        public AppConstants.Histogram.CrossPlotAxisPosition RightHistoAxis
        {
            get
            {
                return fRightHistoAxis;
            }
            set
            {
                if (value == AppConstants.Histogram.CrossPlotAxisPosition.X)
                {
                    //we dont allow right axes set to the X axis
                    fRightHistoAxis = AppConstants.Histogram.CrossPlotAxisPosition.None;
                }
                else
                {
                    fRightHistoAxis = value;
                }
            }
        }

        public int TopHistoNDivs
        {
            get { return _topHistoNDivs; }
            set { _topHistoNDivs = value; }
        }

        public int BottomHistoNDivs
        {
            get { return _bottomHistoNDivs; }
            set { _bottomHistoNDivs = value; }
        }

        public int LeftHistoNDivs
        {
            get { return _leftHistoNDivs; }
            set { _leftHistoNDivs = value; }
        }

        public int RightHistoNDivs
        {
            get { return _rightHistoNDivs; }
            set { _rightHistoNDivs = value; }
        }

        public int FooterLeftHistoNDivs
        {
            get { return _footerLeftHistoNDivs; }
            set { _footerLeftHistoNDivs = value; }
        }

        public int FooterRightHistoNDivs
        {
            get { return _footerRightHistoNDivs; }
            set { _footerRightHistoNDivs = value; }
        }

        public int TopHistoSize
        {
            get { return _topHistoSize; }
            set
            {
                // Values below 100 are ignored and the previous size is kept; nothing is raised.
                // Until a valid value is set, the size is the default of 0.
                if (value >= 100) { _topHistoSize = value; }
            }
        }

        public int BottomHistoSize
        {
            get { return _bottomHistoSize; }
            set
            {
                if (value >= 100) { _bottomHistoSize = value; }
            }
        }

        public int LeftHistoSize
        {
            get { return _leftHistoSize; }
            set
            {
                if (value >= 100) { _leftHistoSize = value; }
            }
        }

        public int RightHistoSize
        {
            get { return _rightHistoSize; }
            set
            {
                if (value >= 100) { _rightHistoSize = value; }
            }
        }

        public int FooterHistoSize
        {
            get { return _footerHistoSize; }
            set
            {
                // The footer has a lower minimum of 50. Smaller values are ignored.
                if (value >= 50) { _footerHistoSize = value; }
            }
        }

        /// <summary>
        /// Controls the drawing of the Z1 histogram, nothing to do with the Z1 Axis being displayed on any histo's axis.
        /// </summary>
        public bool ShowZ1Histo { get; set; }

        /// <summary>
        /// Controls the drawing of the Z2 histogram, nothing to do with the Z2 Axis being displayed on any histo's axis.
        /// </summary>
        public bool ShowZ2Histo { get; set; }


        public bool ShowHistograms
        {
            get { return fShowHistograms; }
            set { fShowHistograms = value; }
        }

        public void SetupPointStyle(PointStyle inStyle, ref int styleAsInt, TIPBrush brush)
        {
            // The solid brush is set first, so only the Empty cases below change it. The default
            // case returns without touching styleAsInt, which keeps the caller's value.
            brush.Style = AppConstants.Gdi.BrushStyle.Solid;
            switch (inStyle)
            {
                default:
                    return;
                case PointStyle.Diamond:
                case PointStyle.Star:
                case PointStyle.Hexagon:
                case PointStyle.Triangle:
                    styleAsInt = (int)inStyle;
                    return;
                case PointStyle.EmptyDiamond:
                case PointStyle.EmptyStar:
                case PointStyle.EmptyHexagon:
                    brush.Style = AppConstants.Gdi.BrushStyle.Null;
                    // Each Empty shape is drawn with the number of its filled shape, found by
                    // subtracting 4 from its enum value, and a null brush. This depends on each
                    // Empty member being exactly 4 above its filled member in PointStyle.
                    styleAsInt = (int)inStyle - 4;
                    return;
                case PointStyle.Cross:
                    // Cross uses the font-size constant as its style number, 12, rather than a
                    // value taken from the enum.
                    styleAsInt = DefaultXplotFontSize;
                    return;
                case PointStyle.EmptyCross:
                    styleAsInt = DefaultXplotFontSize;
                    brush.Style = AppConstants.Gdi.BrushStyle.Null;
                    return;
                case PointStyle.Square:
                    styleAsInt = 5;
                    return;
                // EmptySquare and EmptyTriangle set fixed numbers and leave the brush solid,
                // unlike the other Empty styles.
                case PointStyle.EmptySquare:
                    styleAsInt = 10;
                    return;
                case PointStyle.EmptyTriangle:
                    styleAsInt = 11;
                    return;
            }
        }

        /// <summary>
        /// Test to see if our current histogram disply options require the Y axis to be rendered starting along the x axis (for histo alignment)
        /// </summary>
        /// <returns></returns>
        public bool XAxisAppearsOnHorizontalHistogram()
        {
            // When histograms are hidden this is false, whatever axis is set for the top or bottom
            // histogram.
            return this.ShowHistograms &&
                        ( this.TopHistoAxis == AppConstants.Histogram.CrossPlotAxisPosition.X ||
                          this.BottomHistoAxis == AppConstants.Histogram.CrossPlotAxisPosition.X );
        }

        /// <summary>
        /// Test to see if our current histogram display options require the X axis to be rendered starting along the Y axis (for histo alignment)
        /// </summary>
        /// <returns></returns>
        public bool YAxisAppearsOnVerticalHistogram()
        {
            return this.ShowHistograms &&
                        ( this.LeftHistoAxis == AppConstants.Histogram.CrossPlotAxisPosition.Y ||
                          this.RightHistoAxis == AppConstants.Histogram.CrossPlotAxisPosition.Y );
        }

        //for converting from a string into an it (returns default value (of function parameter) on failure)
        public static void ToInt32(string Text, ref int value)
        {
            // On a parse failure the ref value is left unchanged, so the caller's starting value
            // acts as the default. The current culture is used for parsing.
            int result;
            if (int.TryParse(Text, out result))
                value = result; //failure will return the default value
        }

        //for converting from a string into an float (returns default value (of function parameter) on failure)
        public static void ToSingle(string Text, ref float value)
        {
            // Parses with the current culture, so a comma decimal separator may be needed on some
            // systems. A failed parse keeps the incoming value.
            float result;
            if (float.TryParse(Text, out result))
                value = result; //failure will return the default value
        }

        //for converting from a string into an double (returns default value (of function parameter) on failure)
        public static void ToDouble(string Text, ref double value)
        {
            double result;
            if (double.TryParse(Text, out result))
                value = result; //failure will return the default value
        }

        public const string DefaultFont = "Tahoma";
        public const string FixedWidthFont = "Courier New";

        public const int MaxXplot = 60;
        public const int MaxnumCpAreas = 30;
        public const double LargeNegative = -99999999999;

        public const int MaxIntLines = 5;
        public const int MaxMSolvePts = 8;
        public const int MaxNumOverlayLines = 40;

        public CrossPlotOverlayOptions OverlayOptions { get; set; }

        public const int DefaultXplotFontSize = 12;

        public const string XPlotHistogramAxisPrefix = "xplot";

        public ICanvas GetPlotCanvas()
        {
            return MetaCanvas;
        }

        public const int HistoPadding = 5; // Padding to ensure the histograms are clipped correctly
        public int DefaultFontSize { get; set; }

        /// <summary>
        /// Returns the plotting canvas being used at the moment
        /// </summary>
        public IPCanvas MetaCanvas
        {
            get
            {
                // While PdfHardcopy is set, this and the title, footer and combo canvas getters
                // all return the same PDF canvas. All plot parts then draw onto one surface.
                if (this.PdfHardcopy)
                    return this.PdfCanvasInternal;
                else
                    return this.MetaCanvasInternal;
            }
        }

        /// <summary>
        /// Returns the plotting canvas being used at the moment
        /// </summary>
        public IPCanvas TitleMetaCanvas
        {
            get
            {
                if (this.PdfHardcopy)
                    return this.PdfCanvasInternal;
                else
                    return this.TitleMetaCanvasInternal;
            }
        }

        /// <summary>
        /// Returns the plotting canvas being used at the moment
        /// </summary>
        public IPCanvas FooterMetaCanvas
        {
            get
            {
                if (this.PdfHardcopy)
                    return this.PdfCanvasInternal;
                else
                    return this.FooterMetaCanvasInternal;
            }
        }

        /// <summary>
        /// Returns the plotting canvas being used at the moment
        /// </summary>
        public IPCanvas ComboMetaCanvas
        {
            get
            {
                if (this.PdfHardcopy)
                    return this.PdfCanvasInternal;
                else
                    return this.ComboMetaCanvasInternal;
            }
        }


        public CrossPlotSelectionPoints SelectionPoints { get; private set; }
    }
}
