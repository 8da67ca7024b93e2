/*
 * Keeps the display and analysis settings of a histogram plot over a well's image curves and runs
 * the calculations that read them: the histogram itself, threshold volume curves, net-to-gross
 * facies and bed thickness, and fracture aperture. Setters of depths, ranges and the static-image
 * flag clear histogramValid, so GetHistogram rebuilds the histogram from the input iterator on its
 * next call. Analysis methods read samples through InputIterator and write results through
 * OutputIterator, finding output curves by display-name suffix, so both iterators and the output
 * curves must be assigned first. Settings persist through XmlSerializer; Fixup then reattaches
 * well, tool and plot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml.Serialization;

using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Charting.Helpers;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.ImageAnalysis.DipAnalysis;
using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

using Waitmes.Units;

using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.Discriminator;

namespace FENVITEC.IP.ImageAnalysis.HistogramPlots
{
    /// <summary>
    /// Settings used to determine how to display a Histogram plot
    /// </summary>
    public partial class HistogramPlotSettings
    {
        #region --- constructors / destructors ---
        /// <summary>
        /// Default constructor used for serialization.
        /// </summary>
        public HistogramPlotSettings()
        {
        }

        /// <summary>
        /// Primary constructor
        /// </summary>
        public HistogramPlotSettings(IWell well, IDatabase database, string rootPath, HistogramPlot plot,
            AppConstants.Logplot.ChartMode chartMode)
        {
            // Runtime context comes in here because the matching properties are XmlIgnore and are
            // never read back from saved XML.
            this.well = well;
            dataBase = database;
            this.rootPath = rootPath;
            this.chartMode = chartMode;
            // Runs before Fixup so the color, name and facies lists are filled when Fixup
            // reassigns ThresholdsColors from this same object.
            InitializeColors();
            // With this object as its own source, Fixup copies each value onto itself; what it
            // adds is the tool lookup from the stored tool identifiers, the Dirty flag and the
            // plot.Fixup call, so plot must not be null.
            Fixup(this, plot);
        }
        /// <summary>
        /// Rebuilds three parallel lists (color, facies name, facies number) that
        /// PopulateNet2GrossOutputData and AddOutputTracksToPlot index by bin or facies position.
        /// With NET2GROSS_RATIO and maxThresholds 1, the result is Sand/Yellow/1 then
        /// Shale/Green/5; with maxThresholds 4 it is Sand, Poor Sand, Silt, Other, Shale with
        /// facies numbers 1, 2, 3, 4, 5.
        /// </summary>
        public void InitializeColors()
        {
            // Clearing keeps the same list objects, so a caller holding the list from
            // ThresholdsColors sees the new contents.
            thresholdsColors.Clear();
            thresholdsNames.Clear();
            thresholdFaciesNumber.Clear();
            if (thresholdingType == Tool.ThresholdingHistogramType.NET2GROSS_RATIO)
            {
                // create 1 threshold by default
                thresholdsColors.Add(System.Drawing.Color.Yellow);
                thresholdsNames.Add("Sand");
                thresholdFaciesNumber.Add(1);

                // Entry 0 is always Sand; the loop adds one entry per value of i, where the last i
                // always gives Shale and i values 1 to 3 give the middle facies. An i above 3 that
                // is not the last adds nothing, so maxThresholds 6 still gives five entries.
                for (int i = 1; i <= maxThresholds; i++)
                {
                    // Checked before the 1 to 3 cases, so with maxThresholds 1 the only added
                    // entry is Shale and no middle facies appears.
                    if (i == maxThresholds)
                    {
                        thresholdsColors.Add(System.Drawing.Color.Green);
                        thresholdsNames.Add("Shale");
                        thresholdFaciesNumber.Add(5);
                    }
                    else
                    {
                        if (i == 1)
                        {
                            thresholdsColors.Add(System.Drawing.Color.Gold);
                            thresholdsNames.Add("Poor Sand");
                            thresholdFaciesNumber.Add(2);
                        }
                        else if (i == 2)
                        {
                            thresholdsColors.Add(System.Drawing.Color.Orange);
                            thresholdsNames.Add("Silt");
                            thresholdFaciesNumber.Add(3);
                        }
                        else if (i == 3)
                        {
                            thresholdsColors.Add(System.Drawing.Color.LightGray);
                            thresholdsNames.Add("Other");
                            thresholdFaciesNumber.Add(4);
                        }
                    }
                }
            }
            else
            {
                // Outside net-to-gross mode only six colors are set, and the name and
                // facies-number lists stay empty.
                thresholdsColors.Add(System.Drawing.Color.Blue);
                thresholdsColors.Add(System.Drawing.Color.Green);
                thresholdsColors.Add(System.Drawing.Color.Red);
                thresholdsColors.Add(System.Drawing.Color.Yellow);
                thresholdsColors.Add(System.Drawing.Color.Magenta);
                thresholdsColors.Add(System.Drawing.Color.Aqua);
            }
        }
        #endregion

        #region --- properties ---
        /// <summary>
        /// Curve iterator
        /// </summary>
        [XmlIgnore]
        public ICurveDataIterator InputIterator
        {
            // Every analysis and histogram method reads samples through this iterator without a
            // null check, so it must be set before they run.
            get { return inputIterator; }
            set { inputIterator = value; }
        }
        [XmlIgnore]
        public ICurveDataIterator OutputIterator
        {
            // Target of all written results; it is reset and repositioned by each analysis pass,
            // so its position is not kept between calls.
            get { return outputIterator; }
            set { outputIterator = value; }
        }
        [XmlIgnore]
        public List<IZone> ActiveZones
        {
            // Consulted only when UseZones is true; each zone's TopDepth and BottomDepth bound one
            // pass of the histogram or the analysis.
            get { return activeZones; }
            set { activeZones = value; }
        }
        [XmlIgnore]
        public bool UseZones
        {
            get { return useZones; }
            set { useZones = value; }
        }
        [XmlIgnore]
        public List<ICurve> OutputCurves
        {
            // Searched by GetOutputCurve(int), which takes the first curve in list order whose
            // display name ends in the requested number.
            get { return outputCurves; }
            set { outputCurves = value; }
        }
        [XmlIgnore]
        public List<ICurve> CumOutputCurves
        {
            // Searched the same way as OutputCurves by GetCumOutputCurve, to receive the running
            // sum of each bin's fraction.
            get { return cumOutputCurves; }
            set { cumOutputCurves = value; }
        }
        [XmlIgnore]
        public bool NullOutputCurves
        {
            get { return nullOutputCurves; }
            set { nullOutputCurves = value; }
        }
        /// <summary>
        /// Color map top to bottom, or bottom to top
        /// </summary>
        [XmlIgnore]
        public HistogramPlotsAnalysisDirection AnalysisDirection
        {
            // Selects the walk in MoveInputIteratorToStartDepth and MoveInputIteratorNextDepth;
            // the field starts as BottomUP and AnalysisNet2GrossData sets it to TopDown, where it
            // stays.
            get { return analysisDirection; }
            set { analysisDirection = value; }
        }
        /// <summary>
        /// Well being charted
        /// </summary>
        [XmlIgnore]
        public IWell Well
        {
            get { return well; }
            set { well = value; }
        }
        /// <summary>
        /// Get the Font to use for displaying text on the plot.
        /// </summary>
        [XmlIgnore]
        public Font Font
        {
            // Each read builds a new Font from the stored name and size, so the caller owns the
            // returned object; style and other Font settings are not kept.
            get { return new Font(fontName, fontSize); }
            set
            {
                // Only the name and size are taken from the assigned Font; this setter does not
                // mark the settings Dirty.
                if (fontName != value.Name)
                    fontName = value.Name;
                if (fontSize != value.Size)
                    fontSize = value.Size;
            }
        }
        /// <summary>
        /// Is Histogram Valid?
        /// </summary>
        [XmlIgnore]
        public bool HistogramValid
        {
            get { return histogramValid; }
            set { histogramValid = value; }
        }
        /// <summary>
        /// PaletteFileName as used by PaletteSettings
        /// </summary>
        [XmlIgnore]
        public string PaletteFileName
        {
            // Delegates to PaletteSettings, so it needs a non-null palette settings object.
            get { return PaletteSettings.FileName; }
            set { PaletteSettings.FileName = value; }
        }
        /// <summary>
        /// Necessary for color mapped output curve sets
        /// </summary>
        [XmlIgnore]
        public ICurveSet OutputCurveSet
        {
            get { return outputCurveSet; }
            set { outputCurveSet = value; }
        }
        /// <summary>
        /// HardCopy Settings (Filename & Format for ActiveX Plot)
        /// </summary>
        public HardCopySettings HardCopySettings
        {
            get { return hardCopySettings; }
        }
        /// <summary>
        /// Palette Settings for this plot
        /// </summary>
        public HistogramPlotPaletteSettings PaletteSettings
        {
            get { return paletteSettings; }
            set
            {
                // Dirty is raised only for a different object; changes made inside the existing
                // palette settings object do not set it.
                if (value != paletteSettings)
                    dirty = true;
                paletteSettings = value;
            }
        }
        [XmlIgnore]
        public bool Dirty
        {
            get { return dirty; }
            set { dirty = value; }
        }
        /// <summary>
        /// Values are fractions of the histogram's actual range (CalculateRawValue maps 0 to the
        /// start and 1 to the end). Replacing the list marks the settings Dirty; editing the list
        /// in place does not.
        /// </summary>
        public List<float> Thresholds
        {
            get { return _thresholds; }
            set
            {
                _thresholds = value;
                Dirty = true;
            }
        }
        /// <summary>
        /// Replacing the list marks the settings Dirty, while InitializeColors refills the existing
        /// list in place without doing so.
        /// </summary>
        public List<System.Drawing.Color> ThresholdsColors
        {
            get { return thresholdsColors; }
            set
            {
                thresholdsColors = value;
                Dirty = true;
            }
        }
        /// <summary>
        /// Filled only by InitializeColors and only in net-to-gross mode;
        /// PopulateNet2GrossOutputData reads it at index facies minus one.
        /// </summary>
        public List<string> ThresholdsNames
        {
            get { return thresholdsNames; }
        }
        /// <summary>
        /// Changing this alone does not resize the color and name lists; they follow it only when
        /// InitializeColors runs, for example through the ThresholdingType setter.
        /// </summary>
        public int MaxThresholds
        {
            get { return maxThresholds; }
            set
            {
                maxThresholds = value;
            }
        }
        /// <summary>
        /// Used to determine start/end style threshold
        /// </summary>
        public Tool.ThresholdTestMethod ThresholdTest
        {
            // Decides in AnalysisFractureAperture which side of the first threshold counts as
            // fluorescent; the ThresholdingType setter overwrites it.
            get { return thresholdTest; }
            set { thresholdTest = value; }
        }
        /// <summary>
        /// Used to determine start/end style threshold
        /// </summary>
        [XmlIgnore]
        public Tool.ThresholdingHistogramType ThresholdingType
        {
            // The order matters: the type is stored first, binary and net-to-gross modes force
            // maxThresholds to 1, ThresholdTest is picked from the tool's data type, and only then
            // are the lists rebuilt with the new count. Because the property is XmlIgnore, a
            // deserialized object keeps the enum's default until this setter is called.
            get { return thresholdingType; }
            set
            {
                thresholdingType = value;
                if (thresholdingType == Tool.ThresholdingHistogramType.BINARY_THRESHOLDING ||
                    thresholdingType == Tool.ThresholdingHistogramType.NET2GROSS_RATIO)
                    maxThresholds = 1;
                // Reads the field, not the Tool property, so no tool is picked up lazily here;
                // with no tool the Underside test is chosen.
                PadBasedTool padTool = tool as PadBasedTool;
                if (padTool != null && padTool.SourceDataType == PadBasedTool.ElectricalDataTypes.Conductivity)
                {
                    // when conductivity, sand=conductive(lighter) shale=insulative(darker)
                    ThresholdTest = Tool.ThresholdTestMethod.Highside;
                }
                else
                {
                    // underside things are light like sand, porosity
                    ThresholdTest = Tool.ThresholdTestMethod.Underside;
                }
                InitializeColors();
            }
        }
        [XmlIgnore]
        public int BinCount
        {
            // Dirty is raised only when the count really changes; assigning the same value leaves
            // the flag alone.
            get { return binCount; }
            set
            {
                if (binCount != value)
                {
                    binCount = value;
                    Dirty = true;
                }
            }
        }
        [XmlIgnore]
        public AppConstants.Logplot.ChartMode ChartMode
        {
            get { return chartMode; }
            set
            {
                chartMode = value;
                Dirty = true;
            }
        }

        [XmlIgnore]
        public double TopDepth
        {
            // Clearing histogramValid makes GetHistogram rebuild and makes RangeStartActual and
            // RangeEndActual fall back to the requested range until then.
            get { return topDepth; }
            set
            {
                // The zone loops in AnalysisData and AnalysisNet2GrossData assign this per zone,
                // which also invalidates the histogram.
                topDepth = value;
                Dirty = true;
                histogramValid = false;
            }
        }
        [XmlIgnore]
        public double BottomDepth
        {
            get { return bottomDepth; }
            set
            {
                // Same rules as TopDepth: Dirty is raised and the current histogram stops counting
                // as valid.
                bottomDepth = value;
                Dirty = true;
                histogramValid = false;
            }
        }
        /// <summary>
        /// Project this plot image belongs to.
        /// </summary>
        [XmlIgnore]
        public string RootPath
        {
            get { return rootPath; }
            set { rootPath = value; }
        }
        /// <summary>
        /// Database this plot image belongs to.
        /// </summary>
        [XmlIgnore]
        public IDatabase Database
        {
            get { return dataBase; }
            set { dataBase = value; }
        }
        /// <summary>
        /// Lower histogram bound to use for single image histogram
        /// </summary>
        [XmlIgnore]
        public double HistogramLowerLimit
        {
            get { return histogramLowerLimit; }
            set { histogramLowerLimit = value; }
        }
        /// <summary>
        /// Upper histogram bound to use for single image histogram
        /// </summary>
        [XmlIgnore]
        public double HistogramUpperLimit
        {
            get { return histogramUpperLimit; }
            set { histogramUpperLimit = value; }
        }
        public int DisplayBinCount
        {
            get { return displayBinCount; }
            set
            {
                // Dirty is raised only on a real change.
                if (displayBinCount != value)
                {
                    displayBinCount = value;
                    Dirty = true;
                }
            }
        }
        [XmlIgnore]
        public System.Drawing.Color FillColor
        {
            get { return fillColor; }
            set
            {
                // Dirty is raised only on a real change; the ARGB property below writes the same
                // field without raising it, which keeps deserialization from marking the object
                // Dirty.
                if (fillColor != value)
                {
                    fillColor = value;
                    Dirty = true;
                }
            }
        }
        /// <summary>
        /// Fill Color for Histogram Area
        /// </summary>
        public int FillColorARGB
        {
            // The color is saved as a single ARGB integer; the Color property itself is XmlIgnore.
            get { return fillColor.ToArgb(); }
            set { fillColor = System.Drawing.Color.FromArgb(value); }
        }
        [XmlIgnore]
        public System.Drawing.Color LineColor
        {
            get { return lineColor; }
            set { if (lineColor != value) { lineColor = value; Dirty = true; } }
        }
        /// <summary>
        /// Line Color for Histogram Area
        /// </summary>
        public int LineColorARGB
        {
            // Same scheme as FillColorARGB: the line color is saved as an integer and restored
            // without raising Dirty.
            get { return lineColor.ToArgb(); }
            set { lineColor = System.Drawing.Color.FromArgb(value); }
        }
        /// <summary>
        /// Draw line or fill area?
        /// </summary>
        public AppConstants.Plots.AreaStyle AreaStyle
        {
            get { return areaStyle; }
            // Dirty is raised only when the style changes.
            set { if (areaStyle != value) { areaStyle = value; Dirty = true; } }
        }
        /// <summary>
        /// Start of range to plot
        /// </summary>
        [XmlIgnore]
        public double RangeStart
        {
            get { return rangeStart; }
            set
            {
                // The requested start; AllPropertiesValid replaces the range with the tool's
                // sample limits when RangeEnd is not above RangeStart.
                rangeStart = value;
                Dirty = true;
                histogramValid = false;
            }
        }
        /// <summary>
        /// End of range to plot
        /// </summary>
        [XmlIgnore]
        public double RangeEnd
        {
            get { return rangeEnd; }
            set
            {
                rangeEnd = value;
                Dirty = true;
                histogramValid = false;
            }
        }
        /// <summary>
        /// RangeStart after user specified RangeStart has been honored...
        /// </summary>
        [XmlIgnore]
        public double RangeStartActual
        {
            // Once a valid histogram exists, the histogram's actual start is returned instead of
            // the request, so thresholds map onto the range the histogram really covers.
            get
            {
                if (histogram != null && histogramValid)
                    return histogram.GetActualStart;
                else
                    return rangeStart;
            }
        }
        /// <summary>
        /// RangeEnd after user specified RangeEnd has been honored...
        /// </summary>
        [XmlIgnore]
        public double RangeEndActual
        {
            // Same rule as RangeStartActual; MakeThresholds(true) also appends this value as the
            // top of the last bin.
            get
            {
                if (histogram != null && histogramValid)
                    return histogram.GetActualEnd;
                else
                    return rangeEnd;
            }
        }
        /// <summary>
        /// Is this plot a static image type?
        /// </summary>
        [XmlIgnore]
        public bool IsStaticImage
        {
            get { return staticImage; }
            set
            {
                // When true, PopulateHistogram replaces TopDepth and BottomDepth with the input
                // curve's extent and AllPropertiesValid skips the depth check; the field starts
                // true and Fixup clears it in Interactive mode.
                staticImage = value;
                Dirty = true;
                histogramValid = false;
            }
        }
        [XmlIgnore]
        public Guid PlotUniqueID
        {
            // A new GUID is made for each instance; Fixup copies the one held by its source
            // object.
            get { return plotUniqueID; }
            set { plotUniqueID = value; }
        }
        [XmlIgnore]
        public IPlot Plot
        {
            get { return plot; }
            set { plot = value; }
        }
        [XmlIgnore]
        public ITrack Track
        {
            get { return track; }
            set { track = value; }
        }
        [XmlIgnore]
        public Tool Tool
        {
            get
            {
                // If no tool is set yet, the first image tool of the well is fixed up against the
                // well and adopted. Assigning through the setter raises Dirty, and the as-cast
                // leaves the tool null when that entry is not a Tool.
                if (Well != null && tool == null)
                {
                    if (well.Get<IImageAnalysisCollections>().ImageTools.Count > 0)
                    {
                        well.Get<IImageAnalysisCollections>().ImageTools[0].Fixup(Well);
                        Tool = well.Get<IImageAnalysisCollections>().ImageTools[0] as Tool;
                    }
                }
                return tool;
            }
            set
            {
                // Dirty is raised only when a different tool object is assigned.
                if (value != tool)
                    Dirty = true;
                tool = value;
            }
        }
        /// <summary>
        /// Reads come from the current tool object, while writes only go to toolID. Serializing
        /// therefore saves the current tool's ID, and deserializing fills the field that Fixup
        /// hands to ImageToolManager.FindTool.
        /// </summary>
        public string ToolID
        {
            get
            {
                if (tool != null)
                    return tool.ID.ToString();
                else
                    return "";
            }
            set { toolID = value; }
        }
        /// <summary>
        /// Same read/write split as ToolID: reading gives the current tool's name or an empty
        /// string, writing stores the value for Fixup.
        /// </summary>
        public string ToolName
        {
            get
            {
                if (tool != null)
                    return tool.Name;
                else
                    return "";
            }
            set { toolName = value; }
        }
        /// <summary>
        /// Same read/write split as ToolID, for the tool's template name.
        /// </summary>
        public string ToolTemplateName
        {
            get
            {
                if (tool != null)
                    return tool.TemplateName;
                else
                    return "";
            }
            set { toolTemplateName = value; }
        }
        #endregion

        /// <summary>
        /// Converts each normalized threshold to a raw value; includeLast appends RangeEndActual so
        /// the top bin has an upper bound. With an actual range of 0 to 100 and thresholds 0.25 and
        /// 0.6, the result is 25, 60 and 100 with includeLast, or 25 and 60 without it.
        /// </summary>
        public List<double> MakeThresholds(bool includeLast)
        {
            List<float> floatThresh = Thresholds;
            List<double> doubleThresh = new List<double>();
            for (int i = 0; i < floatThresh.Count; i++)
                doubleThresh.Add(CalculateRawValue(floatThresh[i]));
            if(includeLast)
                doubleThresh.Add(RangeEndActual);
            return doubleThresh;
        }
        
        /// <summary>
        /// Calculates the raw threshold value (i.e. porosity value) given normalized
        /// threshold value x.
        /// </summary>
        /// <returns>raw value</returns>
        public double CalculateRawValue(float xValue)
        {
            // Linear map from a fraction to the actual range: 0.25 on a range of 10 to 50 gives
            // 0.25 × 40 + 10 = 20.
            return xValue * (RangeEndActual - RangeStartActual) + RangeStartActual;
        }
        /// <summary>
        /// Calculates the value of color threshold when user right-clicks... does not
        /// have to be in range of 0->1.
        /// </summary>
        /// <returns>raw value</returns>
        public double CalculatePointValue(float xValue)
        {
            // Turns a pixel position into a fraction of the histogram's x-axis, then maps it like
            // CalculateRawValue. With origin 40 and axis width 200, x = 140 gives 0.5, the middle
            // of the range; points outside the axis give values outside the range. The histogram
            // must already exist.
            float normal = (xValue - histogram.Origin.X) / histogram.XAxisWidth;
            return normal * (RangeEndActual - RangeStartActual) + RangeStartActual;
        }
        public double CalculatePlotValue(double xValue)
        {
            // Inverse of CalculateRawValue: 20 on a range of 10 to 50 gives 0.25. When start
            // equals end, the double division gives an infinite or NaN result.
            return (xValue - RangeStartActual) / (RangeEndActual - RangeStartActual);
        }

        [XmlIgnore]
        public CurveDefinition RmCurve
        {
            // Used by Get_RM_Value when its Curve is set; otherwise RmValue is used as a constant.
            get { return _rmCurve; }
            set { _rmCurve = value; }
        }
        [XmlIgnore]
        public double RmValue
        {
            get { return _rmValue; }
            set { _rmValue = value; }
        }
        [XmlIgnore]
        public CurveDefinition RxoCurve
        {
            // Used by Get_RXO_Value the same way, falling back to RxoValue.
            get { return _rxoCurve; }
            set { _rxoCurve = value; }
        }
        [XmlIgnore]
        public double RxoValue
        {
            get { return _rxoValue; }
            set { _rxoValue = value; }
        }
        [XmlIgnore]
        public double Con1Value
        {
            // Divisor in the aperture formula; written to the Con1 output curve at each dip.
            get { return _con1Value; }
            set { _con1Value = value; }
        }
        [XmlIgnore]
        public double Con2Value
        {
            // Exponent in the aperture formula: Rm is raised to it and Rxo to one minus it.
            get { return _con2Value; }
            set { _con2Value = value; }
        }
        [XmlIgnore]
        public bool EntireWell
        {
            // When true, DipIsInRange accepts every dip depth.
            get { return _entireWell; }
            set { _entireWell = value; }
        }
        [XmlIgnore]
        public IImagePickSet FracturePickSet
        {
            // Pick set searched by GetFractureTypeList and GetDipsInRange; with none set, no dips
            // are analyzed.
            get { return _fracturePickSet; }
            set { _fracturePickSet = value; }
        }
        [XmlIgnore]
        public string FractureType
        {
            // Either "All" or a pick name from GetFractureTypeList; GetDipsInRange keeps only dips
            // whose data type has this name.
            get { return _fractureType; }
            set { _fractureType = value; }
        }
        [XmlIgnore]
        public bool Porosity
        {
            // Together with Permeability, turns on the fracture-frequency iterator and the
            // Porosity and Permeability outputs in AnalysisFractureAperture.
            get { return _porosity; }
            set { _porosity = value; }
        }
        [XmlIgnore]
        public bool Permeability
        {
            get { return _permeability; }
            set { _permeability = value; }
        }
        [XmlIgnore]
        public CurveDefinition FracFreqCurve
        {
            get { return _fracFreqCurve; }
            set { _fracFreqCurve = value; }
        }
        [XmlIgnore]
        public int FractureDirection
        {
            // Multiplies both the porosity and permeability results.
            get { return _fractureDirection; }
            set { _fractureDirection = value; }
        }
        [XmlIgnore]
        public bool AddTracks
        {
            get { return _addTracks; }
            set { _addTracks = value; }
        }
        [XmlIgnore]
        public bool UpdatePlot
        {
            get { return _updatePlot; }
            set { _updatePlot = value; }
        }
        [XmlIgnore]
        public bool InitializedNet2Gross
        {
            // AddOutputTracksToPlot does nothing until this is true.
            get { return _initializedNet2Gross; }
            set { _initializedNet2Gross = value; } 
        }

        [XmlIgnore]
        public IDiscriminatorSet Discriminators
        {
            // Consulted by CheckDiscriminators only in net-to-gross mode.
            get { return discriminators; }
            set { discriminators = value; }
        }
        #region --- methods ---
        /// <summary>
        /// The list always starts with "All"; then each fracture pick name is added once. These are
        /// the values GetDipsInRange accepts in FractureType.
        /// </summary>
        public List<string> GetFractureTypeList()
        {
            List<string> typeList = new List<string>();
            typeList.Add("All");
            if (_fracturePickSet != null)
            {
                ImagePickSet pickset = null;
                pickset = new PickSetManager(well).FindPickSet(_fracturePickSet.ID.ToString(), _fracturePickSet.Name) as ImagePickSet;
                if (pickset != null)
                {
                    pickset.GetUniquePickStyles();
                    pickset.GetUniquePickTypes();

                    foreach (PickBase pick in pickset.DataTypes.Values)
                    {
                        if (pick.IsFracture && !typeList.Contains(pick.Name))
                        {
                            typeList.Add(pick.Name);
                        }
                    }
                }
            }
            return typeList;
        }
        #endregion

        #region --- netting / gropping methods ---
        /// <summary>
        /// Does nothing for a null iterator or curve and skips curves the iterator already holds,
        /// so the same curve is never added twice.
        /// </summary>
        private void AddCurveToIterator(ICurveDataIterator iterator, ICurve curve)
        {
            if (iterator != null && curve != null)
            {
                if (!iterator.Contains(curve))
                    iterator.Add(curve);
            }
        }
        /// <summary>
        /// Load the curve data for a given depth...
        /// </summary>
        /// <param name="inputCurve">Input curve to load</param>
        private void LoadCurveDataForDepth(ICurve inputCurve)
        {
            // Reads every x sample of the curve at the iterator's current row and array index.
            // Values equal to -999 are skipped.
            foreach (double xValue in inputIterator.XValuesByCurve[inputCurve, inputIterator.ArrayIndex])
            {
                double value = xValue;
                if (value != -999d)
                {
                    // In log mode each value becomes log10(value + histogramScaleAddition), the
                    // same transform PopulateHistogram applies to the bounds; a sum of zero or
                    // less gives negative infinity or NaN from Math.Log10.
                    if (PaletteSettings.histogramScale == HistogramScaleMethods.Log)
                        value = Math.Log10(value + PaletteSettings.histogramScaleAddition);

                    histogram.AddValue(value);
                }
            }
        }
        /// <summary>
        /// Check discriminators for the current iterator position
        /// if thresholdingType = NET2GROSS_RATIO
        /// </summary>
        private bool CheckDiscriminators(IWell well, ICurveDataIterator itr)
        {
            // Outside net-to-gross mode, or with no discriminators, every depth is accepted.
            if (thresholdingType != Tool.ThresholdingHistogramType.NET2GROSS_RATIO || discriminators == null || this.discriminators.Count == 0)
                return true;

            // In array-context mode the iterator's array index is passed on; otherwise index 1 is
            // used.
            if (itr.Mode == CurveDataIteratorMode.ArrayContextMode)
                return discriminators.CheckDiscriminators(well, itr.Index, 1, itr.ArrayIndex,
                    itr.ReferenceCurve.CurveSet, true);
            else
                return discriminators.CheckDiscriminators(well, itr.Index, 1,
                    1, itr.ReferenceCurve.CurveSet, true);
        }
        /// <summary>
        /// Are AllPropertiesValid
        /// </summary>
        public bool AllPropertiesValid()
        {
            // Besides checking, this repairs an empty or inverted range with the tool's sample
            // limits. Those setters raise Dirty and clear histogramValid. Reading Tool may also
            // adopt the well's first image tool.
            bool retVal = true;
            if (well == null)
                return false;
            if (Tool == null)
                return false;
            if (RangeEnd - RangeStart <= 0)
            {
                RangeStart = Tool.MinimumSampleValue;
                RangeEnd = Tool.MaximumSampleValue;
            }
            // A static image skips this check because PopulateHistogram takes its depths from the
            // input curve.
            if (!IsStaticImage && (BottomDepth - TopDepth) <= 0)
                return false;
            return retVal;
        }
        /// <summary>
        /// Each zone restarts the iterator at the zone top and reads until the depth passes the
        /// zone bottom. Samples in overlapping zones are counted once per zone.
        /// </summary>
        private void PopulateByZones()
        {
            foreach (IZone z in ActiveZones)
            {
                inputIterator.Reset();
                inputIterator.MoveToDepth(z.TopDepth, false);
                while (inputIterator.MoveNext() && inputIterator.Depth <= z.BottomDepth)
                {
                    if (CheckDiscriminators(Well, inputIterator))
                    {
                        foreach (ICurve inputCurve in inputIterator.Curves)
                            LoadCurveDataForDepth(inputCurve);
                    }
                }
            }
        }
        /// <summary>
        /// Populate Histogram
        /// </summary>
        public void PopulateHistogram()
        {
            // does not calculate if not ready
            if (!AllPropertiesValid())
                return;

            // Built from the requested range, not the actual one; the histogram then decides the
            // actual start and end.
            double histogramStart = RangeStart;
            double histogramEnd = RangeEnd;

            // if log scale then revise start & end 
            if (PaletteSettings.histogramScale == HistogramScaleMethods.Log)
            {
                histogramStart = Math.Log10(histogramStart + PaletteSettings.histogramScaleAddition);
                histogramEnd = Math.Log10(histogramEnd + PaletteSettings.histogramScaleAddition);
            }
            int binCount;
            // Gain-corrected tools whose template name contains this text get one bin per unit of
            // span, capped at numberOfGainImageBins. A span of 0 to 255 gives 256 bins, while 0 to
            // 4095 gives 4096, capped to 1000. In log mode the span is measured in log10 units.
            if (tool.HasGainCorrectionBeenApplied() && tool.TemplateName.Contains("Baker"))
            {
                binCount = (int)(histogramEnd - histogramStart + 1);
                if (binCount > numberOfGainImageBins)
                {
                    binCount = numberOfGainImageBins;
                }

                histogram = new Histogram(histogramStart, histogramEnd, binCount, PaletteSettings.histogramMethod);
            }
            else
            {
                // Every other tool uses the histogram's own bin count.
                histogram = new Histogram(histogramStart, histogramEnd, PaletteSettings.histogramMethod);
            }

            // do not continue if histogram is not valid
            if (!histogram.IsValid)
                return;

            // The returned curve supplies the depth extent when IsStaticImage is set.
            ICurve inputCurve = SetupInputIterator();
            if (UseZones)
            {
                PopulateByZones();
            }
            else
            {
                double topDepth = TopDepth;
                double bottomDepth = BottomDepth;
                // The requested depths are kept before a static image overrides them, because
                // DipIsInRange checks them in binary-thresholding mode.
                viewing_top_Depth = TopDepth; // requested top depth
                viewing_bottom_Depth = BottomDepth; // requested bottom depth
                if (IsStaticImage)
                {
                    topDepth = inputCurve.TopDepth;
                    bottomDepth = inputCurve.BottomDepth;
                    // These setters clear histogramValid, which is harmless because it is set true
                    // only after the fill below completes.
                    TopDepth = topDepth;
                    BottomDepth = bottomDepth;
                }
                // Same walk as PopulateByZones, but over one depth span.
                inputIterator.Reset();
                inputIterator.MoveToDepth(topDepth, false);
                while (inputIterator.MoveNext() && inputIterator.Depth <= bottomDepth)
                {
                    if (CheckDiscriminators(Well, inputIterator))
                    {
                        foreach (ICurve mergeInputCurve in inputIterator.Curves)
                            LoadCurveDataForDepth(mergeInputCurve);
                    }
                }
            }
            // Marking the histogram valid comes last, so an exception during filling leaves it
            // invalid and it is rebuilt later.
            histogram.CalculateCumulative();
            HistogramValid = true;
        }
        public Histogram GetHistogram()
        {
            // Rebuilds lazily. The result can still be null, or an invalid histogram, when
            // AllPropertiesValid or the histogram's own check fails.
            if (histogram == null || !histogramValid)
                PopulateHistogram();
            return histogram;
        }
        /// <summary>
        /// Returns the bin whose upper bound is the first threshold at or above the value, assuming
        /// ascending thresholds. For 25, 60, 100: 25 gives 0, 25.1 gives 1, 100 gives 2. A value
        /// above the last threshold, or a null value, gives -1 and is not counted.
        /// </summary>
        private int CalculateThresholdIndex(double dataValue, List<double> dataThresholds)
        {
            if (!NumericMeasurement.IsNullValueDouble(dataValue))
            {
                for (int i = 0; i < dataThresholds.Count; i++)
                {
                    if (i == 0 && dataValue <= dataThresholds[i])
                        return i;
                    if (i > 0 && (dataValue > dataThresholds[i - 1] && dataValue <= dataThresholds[i]))
                        return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Assign output Iterator reference curve... 
        /// </summary>
        public void SetOutputIteratorReferenceCurve()
        {
            // Uses the first output curve whose name ends in 1: a curve with a second dimension
            // becomes the array reference, otherwise it is passed as the curve-set reference.
            // Either way the method returns, so OutputCurveSet is used only when no such curve
            // exists.
            ICurve outputCurve = GetOutputCurve(1);
            if (outputCurve != null)
            {
                if (outputCurve.YDimension > 1)
                {
                    OutputIterator.SetArrayReferenceCurve(outputCurve);
                    return;
                }
                else
                    OutputIterator.SetReferenceCurveSet(outputCurve);
                    return;
            }
            // Fallback to using curveset
            OutputIterator.SetReferenceCurveSet(OutputCurveSet);
        }
        private ICurve GetOutputCurve(int index)
        {
            // The first match in list order wins.
            foreach (ICurve curve in OutputCurves)
            {
                if (curve.DisplayName.EndsWith(index.ToString()))
                    return curve;
            }
            return null;
        }
        private ICurve GetCumOutputCurve(int index)
        {
            // Same lookup over CumOutputCurves.
            foreach (ICurve curve in CumOutputCurves)
            {
                if (curve.DisplayName.EndsWith(index.ToString()))
                    return curve;
            }
            return null;
        }
        /// <summary>
        /// Writes only if the output iterator reaches the depth. For each output curve, the bin's
        /// fraction of the depth's counted samples is written, and that fraction is added to a
        /// running sum for the cumulative curve. For example, 30 of 120 samples gives 0.25, and
        /// after four such depths the cumulative value is 1.0.
        /// </summary>
        private void PopulateOutputData(int nTotalPoints, int[] dataVolume, double depth)
        {
            if (outputIterator.MoveToDepth(depth, false, true))
            {
                for (int i = 0; i < OutputCurves.Count; i++)
                {
                    // The loop runs over OutputCurves.Count, so dataVolume needs at least that
                    // many entries; callers pass a non-zero total.
                    double cumulativeValue = (double)dataVolume[i] / (double)nTotalPoints;
                    cumDataVolume[i] = cumDataVolume[i] + cumulativeValue;
                    ICurve ar = GetOutputCurve(i + 1);
                    if (ar != null)
                        outputIterator.ArrayValueByCurve[ar, 1,
                            outputIterator.ArrayIndex] = cumulativeValue;
                    ICurve arCum = GetCumOutputCurve(i + 1);
                    double d = cumDataVolume[i];
                    if (arCum != null)
                        outputIterator.ArrayValueByCurve[arCum, 1,
                            outputIterator.ArrayIndex] = d;
                }
            }
        }
        /// <summary>
        /// Places the input iterator at the end where the walk starts.
        /// </summary>
        private void MoveInputIteratorToStartDepth()
        {
            if (analysisDirection == HistogramPlotsAnalysisDirection.BottomUP)
                inputIterator.MoveToDepth(BottomDepth, false);
            else
                inputIterator.MoveToDepth(TopDepth, false);
        }
        /// <summary>
        /// Bottom-up walks with MovePrevious until the depth rises above TopDepth; top-down uses
        /// MoveNext until it passes BottomDepth.
        /// </summary>
        private bool MoveInputIteratorNextDepth()
        {
            if (analysisDirection == HistogramPlotsAnalysisDirection.BottomUP)
                return (inputIterator.MovePrevious() && inputIterator.Depth >= TopDepth);
            else
                return (inputIterator.MoveNext() && inputIterator.Depth <= BottomDepth);
        }
        /// <summary>
        /// Analysis : Data
        /// </summary>
        public void AnalysisData()
        {
            try
            {
                // Zones are analyzed by temporarily setting TopDepth and BottomDepth to each zone
                // and restoring them afterwards; these setters also clear histogramValid. Failures
                // are shown in a message box, not thrown.
                Waitmes.Units.Waitmes.DispWaitMessage("Calculating Threshold Curves", 0, false, true);
                if (UseZones)
                {
                    double saveTopDepth = TopDepth;
                    double saveBottomDepth = BottomDepth;
                    foreach (IZone zone in ActiveZones)
                    {
                        TopDepth = zone.TopDepth;
                        BottomDepth = zone.BottomDepth;
                        AnalysisCurrentDataRange();
                    }
                    TopDepth = saveTopDepth;
                    BottomDepth = saveBottomDepth;
                }
                else
                {
                    AnalysisCurrentDataRange();
                }
                Waitmes.Units.Waitmes.KillWaitMessage(true);
                System.Windows.Forms.MessageBox.Show("Threshold Calculations Complete", "Threshold Calculation",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                Waitmes.Units.Waitmes.KillWaitMessage(true);
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("An error occurred while calculating threshold curves.");
                sb.AppendLine("Output curves may be invalid.");
                sb.AppendLine(ex.Message);

                System.Windows.Forms.MessageBox.Show(sb.ToString(), "Data Threshold Calculation",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        private void AnalysisCurrentDataRange()
        {
            // There is one more bin than there are thresholds; the last one ends at
            // RangeEndActual.
            List<double> thresholds = MakeThresholds(true);
            int[] dataVolume = new int[thresholds.Count];
            // Cumulative sums are reallocated on each call, so they restart for each zone.
            cumDataVolume = new double[thresholds.Count];

            inputIterator.Reset();
            outputIterator.Reset();

            int nTotalPoints;

            for (int i = 0; i < thresholds.Count; i++)
                cumDataVolume[i] = 0;

            MoveInputIteratorToStartDepth();

            while (MoveInputIteratorNextDepth())
            {
                // Counts are per depth: each row's samples are binned and converted to fractions
                // on their own.
                nTotalPoints = 0;

                for (int i = 0; i < thresholds.Count; i++)
                    dataVolume[i] = 0;

                // A depth that fails the discriminators keeps zero counts; in net-to-gross mode it
                // is still written as facies 6, Excluded, while other modes write nothing for it.
                if (CheckDiscriminators(Well, inputIterator))
                {
                    int iVal;
                    foreach (ICurve ic in inputIterator.Curves)
                    {
                        foreach (double dataValue in inputIterator.XValuesByCurve[ic, inputIterator.ArrayIndex])
                        {
                            // Samples that fall outside every bin are left out of both the bin
                            // counts and the total.
                            iVal = CalculateThresholdIndex(dataValue, thresholds);
                            if (iVal > -1)
                            {
                                nTotalPoints++;
                                dataVolume[iVal] = dataVolume[iVal] + 1;
                            }
                        }
                    }
                }

                double dep = inputIterator.Depth;
                // Net-to-gross output is written at every depth, including empty ones; the other
                // output only where at least one sample was counted.
                if (thresholdingType == Tool.ThresholdingHistogramType.NET2GROSS_RATIO)
                    PopulateNet2GrossOutputData(nTotalPoints, dataVolume, dep, thresholds.Count);
                else
                {
                    if (nTotalPoints > 0)
                        PopulateOutputData(nTotalPoints, dataVolume, dep);
                }

            }
        }
        /// <summary>
        /// Writes CutOffN and CumCutOffN for N from 1 to Thresholds.Count + 1, then the facies.
        /// With one threshold the facies is a Sand/Shale choice; with more it is the most populated
        /// bin. FACIES is written as a number and FACIES_T as the matching name, using the lists
        /// from InitializeColors.
        /// </summary>
        private void PopulateNet2GrossOutputData(int nTotalPoints, int[] dataVolume, double depth, int nThresholds)
        {
            bool defaultPaletteOrder = true;
            // With at most one threshold there are two bins, and SAND and SHALE flags are written
            // as well.
            if (Thresholds.Count > 1)
                defaultPaletteOrder = false;
             

            if (outputIterator.MoveToDepth(depth, false, true))

            {
                if (nTotalPoints > 0)
                {
                    // The loop runs once per bin, including the top bin bounded by RangeEndActual.
                    for (int i = 0; i <= Thresholds.Count; i++)
                    {
                        int index = i + 1;
                        double cumulativeValue = (double)dataVolume[i] / (double)nTotalPoints;
                        cumDataVolume[i] = cumDataVolume[i] + cumulativeValue;

                        string cutOffCurveName = "CutOff" + index.ToString();
                        // Curves are matched by name suffix over the output iterator's curves.
                        ICurve cutOffCurve = GetOutputCurve(cutOffCurveName);
                        if (cutOffCurve != null)
                            outputIterator.ArrayValueByCurve[cutOffCurve,
                                1, outputIterator.ArrayIndex] = cumulativeValue;

                        string cumCurveName = "CumCutOff" + index.ToString();
                        ICurve cumCutOffCurve = GetOutputCurve(cumCurveName);
                        double d = cumDataVolume[i];
                        if (cumCutOffCurve != null)
                            outputIterator.ArrayValueByCurve[cumCutOffCurve,
                                1, outputIterator.ArrayIndex] = d;
                    }
                }
                int facies = -1;
                double Sand = 0;
                double Shale = 0;
                string facType = "Excluded";
                // Defaults used when a depth has no counted samples: facies 6 with the name
                // Excluded, which CalculateBedThickness treats as a gap.
                double faciesNo = 6;
                if (nTotalPoints > 0)
                {
                    facies = 1;

                    if (defaultPaletteOrder)
                    {
                        // Compares the bin counts, upper bin against lower. With 30 samples above
                        // and 70 below the threshold, and no conductivity tool, 30 is not at or
                        // above 70, so the depth is Sand, facies 1.
                        if (IsSand(dataVolume[1], dataVolume[0]))
                        {
                            facies = 1;
                            Sand = 1;
                            Shale = 0;
                        }
                        else
                        {
                            // Facies 2 reads list entry 1, which with one threshold is Shale with
                            // facies number 5.
                            facies = 2;
                            Sand = 0;
                            Shale = 1;
                        }
                    }
                    else
                    {
                        // Picks the most populated bin; the >= comparison gives ties to the later
                        // bin. Counts 10, 40, 40 and 5 give facies 3. Bin 0 wins only if it is
                        // strictly larger than every other bin.
                        double maxVolume = dataVolume[0];
                        for (int i = 1; i < nThresholds; i++)
                        {
                            if (dataVolume[i] >= maxVolume)
                            {
                                maxVolume = dataVolume[i];
                                facies = i + 1;
                            }
                        }
                    }
                    // The name and number lists must hold at least as many entries as there are
                    // bins.
                    facType = thresholdsNames[facies - 1];
                    faciesNo = thresholdFaciesNumber[facies - 1];
                }
                if (facies != -1)
                {
                    // SAND and SHALE are written only in the two-bin case and only for depths with
                    // samples.
                    if (defaultPaletteOrder)
                    {
                        outputIterator.ArrayValueByCurve[GetOutputCurve("SAND"), 1,
                                outputIterator.ArrayIndex] = Sand;
                        outputIterator.ArrayValueByCurve[GetOutputCurve("SHALE"), 1,
                                outputIterator.ArrayIndex] = Shale;
                    }
                        
                }
                outputIterator.ArrayValueByCurve[GetOutputCurve("FACIES"), 1,
                    outputIterator.ArrayIndex] = faciesNo;

                outputIterator.ArrayValueByCurveAsString[GetOutputCurve("FACIES_T"), 1,
                    outputIterator.ArrayIndex] = facType;
            }
        }
        /// <summary>
        /// Non-conductivity data is sand when the value is strictly below the cutoff; conductivity
        /// data is sand when strictly above. Equal values are never sand.
        /// </summary>
        private bool IsSand(double dataValue, double cutoffValue)
        {
            bool sand = true;
            
            PadBasedTool padTool = tool as PadBasedTool;
            if (padTool != null && padTool.SourceDataType == PadBasedTool.ElectricalDataTypes.Conductivity)
            {
                // when conductivity, sand=conductive(lighter) shale=insulative(darker)
                sand = false;
            }

            if (sand)
            {
                // underside things are light like sand, porosity
                if (dataValue >= cutoffValue)
                    return false;
            }
            else
            {
                // when conductivity, sand=conductive(lighter) shale=insulative(darker)
                if (dataValue <= cutoffValue)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Two passes assign each sample the thickness of its run of equal facies values. A
        /// top-down pass numbers each sample's position in its run, and a bottom-up pass does the
        /// same from below. The two numbers are summed and scaled. In a 3-sample run the sums are
        /// 1+3, 2+2 and 3+1, so every sample gets 4 × scale.
        /// </summary>
        public void CalculateBedThickness()
        {
            outputIterator.Reset();

            ICurve faciesCurve = GetOutputCurve("FACIES");
            ICurve bedThicknessCurve = GetOutputCurve("BEDTHICK");

            int previous = -1;
            int current = 0;
            List<double> topToBottom = new List<double>();
            topToBottom.Clear();

            // Unlike the histogram loops, the first row is read right after positioning, before
            // any MoveNext.
            outputIterator.MoveToDepth(TopDepth, false);
            double val;

            while (outputIterator.Depth <= BottomDepth)
            {
                val = outputIterator.ArrayValueByCurve[faciesCurve, 1,
                                outputIterator.ArrayIndex];

                //if a gap change current to 0 and store the flag valuse
                if ((int)val == 6)
                {
                    current = 0;
                    previous = (int)val;
                }
                // if the value of the palette has changed then change the record the pointer 
                else if ((int)val != previous)
                {
                    current = 1;
                    previous = (int)val;
                }
                else
                { current++; }

                // Counts are stored in visiting order; the bottom-up pass reads them back from the
                // end of the list, so both passes must visit the same rows.
                topToBottom.Add(current);
                if (!outputIterator.MoveNext())
                    break;

            }

            // interate from bottom to top

            //set the inital variables
            previous = -1;
            current = 0;

            int value = topToBottom.Count - 1;

            // Thickness per counted sample is the curve set's spacing divided by the facies
            // curve's Y dimension.
            double scale = OutputCurveSet.Spacing / faciesCurve.YDimension;

            outputIterator.Reset();

            outputIterator.MoveToDepth(BottomDepth, false);
            while (outputIterator.Depth >= TopDepth)
            {
                double currentVal = outputIterator.ArrayValueByCurve[faciesCurve, 1,
                                outputIterator.ArrayIndex];

                // if a gap change current to 0 and store the flag valuse
                if ((int)currentVal == 6)
                {
                    current = 0;
                    previous = (int)currentVal;
                }
                // if the value of the palette has changed then change the record the pointer 
                else if ((int)currentVal != previous)
                {
                    current = 1;
                    previous = (int)currentVal;
                }
                else
                { current++; }

                // The list index counts down as the iterator moves up, matching this row to its
                // top-down count.
                double topDown = topToBottom[value];
                outputIterator.ArrayValueByCurve[bedThicknessCurve, 1,
                          outputIterator.ArrayIndex] = (current + topDown) * scale;

                value--;
                if (!outputIterator.MovePrevious())
                    break;
            }
        }
        /// <summary>
        /// Returns the first track with this exact title. Otherwise a blank track is added while
        /// the existing count plus one is below 121, that is with at most 119 tracks. Returns null
        /// when there is no plot or the limit is reached.
        /// </summary>
        public ITrack FindOrCreateTrack(string trackTitle)
        {
            int lastTrackNumber = 0;
            if (Plot != null)
            {
                foreach (ITrack pTrack in plot.Tracks)
                {
                    lastTrackNumber++;
                    if (pTrack.TrackTitle == trackTitle)
                        return pTrack;
                }
                if ((lastTrackNumber + 1) < 121)
                {
                    ITrack newTrack = plot.AddBlankTrack(new FENVITEC.IP.API.UI.LogPlot.TrackFormat());
                    newTrack.TrackTitle = trackTitle;
                    return newTrack;
                }
            }
            return null;
        }
        /// <summary>
        /// Average of the curves' maxima, rounded half up by adding 0.5 before the truncating cast:
        /// maxima 3.2 and 4.0 average 3.6, which gives 4.
        /// </summary>
        private int GetCurvesHighLimit(List<ICurve> curves)
        {
            int high = 0;
            double tot = 0.0;

            foreach (ICurve curve in curves)
            {
                tot += curve.Statistics.Maximum;
            }
            high = (int)((tot / curves.Count) + 0.5);
            return high;
        }
        /// <summary>
        /// Does nothing until net-to-gross output has been set up. Otherwise it gathers the cut-off
        /// and cumulative curves by name and rebuilds four tracks found or created by title. It
        /// then refreshes the plot, which happens whenever Plot is set even if no track changed.
        /// </summary>
        public void AddOutputTracksToPlot()
        {
            if (!_initializedNet2Gross)
                return;
            if (Plot != null)
            {
                List<ICurve> faciesRatioCurves = new List<ICurve>();
                List<ICurve> bedThickRatioCuves = new List<ICurve>();
                for (int i = 0; i <= Thresholds.Count; i++)
                {
                    int index = i + 1;
                    string cutOffCurveName = "CutOff" + index.ToString();
                    string cumCurveName = "CumCutOff" + index.ToString();

                    ICurve cutOffCurve = GetOutputCurve(cutOffCurveName);
                    if (cutOffCurve != null)
                        faciesRatioCurves.Add(cutOffCurve);
                    ICurve cumCutOffCurve = GetOutputCurve(cumCurveName);
                    if (cumCutOffCurve != null)
                        bedThickRatioCuves.Add(cumCutOffCurve);
                }
                ICurve faciesCurve = GetOutputCurve("FACIES");
                ICurve bedThickCurve = GetOutputCurve("BEDTHICK");
                // All four tracks are built only when FACIES and BEDTHICK exist and there are at
                // least two curves of each ratio kind.
                if (faciesCurve != null & bedThickCurve != null && faciesRatioCurves.Count > 1 && bedThickRatioCuves.Count > 1)
                {
                    ITrack FaciesTrack = FindOrCreateTrack("FACIES");
                    ITrack BedThickTrack = FindOrCreateTrack("Bed Thickness");
                    ITrack VolumetricTrack = FindOrCreateTrack("Volumetrics");
                    ITrack CumulativeTrack = FindOrCreateTrack("Cumulative");
                    if (FaciesTrack != null)
                    {
                        // Clearing first keeps repeated calls from stacking duplicate curves and
                        // shading.
                        FaciesTrack.ClearAllShading();
                        FaciesTrack.ClearAllCurves();
                        if (faciesCurve != null)
                        {
                            // The 0 to 7 scale covers facies numbers 1 to 6, including the
                            // Excluded value 6.
                            CurveScale curveScale = new CurveScale(faciesCurve, false);
                            curveScale.LeftScale = 0;
                            curveScale.RightScale = 7;
                            CurveDisplay curveDisplay = new CurveDisplay(faciesCurve);
                            curveDisplay.IsBlocked = true;
                            curveDisplay.PlotAsPoints = true;
                            curveDisplay.StyleName = "BSOLID";
                            FaciesTrack.AddDataCurve(faciesCurve, curveScale, curveDisplay);
                            VariableShadingPaletteSettings variableShading = new VariableShadingPaletteSettings(faciesCurve,
                                faciesCurve, 6);
                            variableShading.LeftValue = 0;
                            variableShading.RightValue = 7;
                            variableShading.UseRightValue = true;
                            variableShading.HighValue = 7;
                            variableShading.PaletteName = "SandCount6.pal";
                            FaciesTrack.AddShading(variableShading);
                        }
                    }
                    if (BedThickTrack != null)
                    {
                        BedThickTrack.ClearAllShading();
                        BedThickTrack.ClearAllCurves();
                        if (bedThickCurve != null)
                        {
                            // Log scale from 0.01 to 1000; the shading fills from 0.01 to the
                            // curve.
                            CurveScale curveScale = new CurveScale(bedThickCurve, false);
                            curveScale.LeftScale = 0.01F;
                            curveScale.RightScale = 1000.00F;
                            curveScale.LogCurve = true;
                            CurveDisplay curveDisplay = new CurveDisplay(bedThickCurve);
                            curveDisplay.IsBlocked = true;
                            curveDisplay.PlotAsPoints = true;
                            curveDisplay.StyleName = "BSOLID";
                            BedThickTrack.AddDataCurve(bedThickCurve, curveScale, curveDisplay);
                            ShadingSettings leftShade = new ShadingSettings(0.01, bedThickCurve, "DrkGray");
                            BedThickTrack.AddShading(leftShade);
                        }
                    }
                    if (VolumetricTrack != null)
                    {
                        VolumetricTrack.ClearAllShading();
                        VolumetricTrack.ClearAllCurves();
                        if (faciesRatioCurves.Count > 1)
                        {
                            // Stacked shading: the first curve is filled from 0 and each later one
                            // from the previous curve, colored by thresholdsColors at the same
                            // index. The color list therefore needs at least as many entries as
                            // curves.
                            for (int i = 0; i < faciesRatioCurves.Count; i++)
                            {
                                VolumetricTrack.AddDataCurve(faciesRatioCurves[i], true);
                                if (i == 0)
                                {
                                    ShadingSettings leftShade = new ShadingSettings(0,
                                        faciesRatioCurves[i], thresholdsColors[i].Name);
                                    VolumetricTrack.AddShading(leftShade);
                                }
                                else
                                {
                                    string colorName = thresholdsColors[i].Name;
                                    // Colors are passed by name; LightGray is renamed LtGray and
                                    // other names pass unchanged.
                                    if (colorName.Equals("LightGray"))
                                        colorName = "LtGray";
                                    ShadingSettings rightShade = new ShadingSettings(faciesRatioCurves[i - 1],
                                    faciesRatioCurves[i], colorName);
                                    VolumetricTrack.AddShading(rightShade);
                                }
                            }
                        }
                    }
                    if (CumulativeTrack != null)
                    {
                        CumulativeTrack.ClearAllShading();
                        CumulativeTrack.ClearAllCurves();
                        // Every cumulative curve shares the scale 0 to high, taken from the
                        // average of their maxima.
                        double high = GetCurvesHighLimit(bedThickRatioCuves);
                        if (bedThickRatioCuves.Count > 1)
                        {
                            for (int i = 0; i < bedThickRatioCuves.Count; i++)
                            {
                                CurveScale curveScale = new CurveScale(bedThickRatioCuves[i], true);
                                curveScale.LeftScale = 0;
                                curveScale.RightScale = (float)high;
                                CurveDisplay curveDisplay = new CurveDisplay(bedThickRatioCuves[i]);
                                CumulativeTrack.AddDataCurve(bedThickRatioCuves[i], curveScale, curveDisplay);
                                if (i == 0)
                                {
                                    ShadingSettings leftShade = new ShadingSettings(0,
                                        bedThickRatioCuves[i], thresholdsColors[i].Name);
                                    CumulativeTrack.AddShading(leftShade);
                                }
                                else
                                {
                                    string colorName = thresholdsColors[i].Name;
                                    if (colorName.Equals("LightGray"))
                                        colorName = "LtGray";
                                    ShadingSettings rightShade = new ShadingSettings(bedThickRatioCuves[i - 1],
                                    bedThickRatioCuves[i], colorName);
                                    CumulativeTrack.AddShading(rightShade);
                                }
                            }
                        }
                    }
                }
                Plot.RefreshPlot();
            }
        }
        public void AnalysisNet2GrossData(bool showMessage)
        {
            // Forced to TopDown and left there, so later AnalysisData calls also run top-down.
            analysisDirection = HistogramPlotsAnalysisDirection.TopDown;
            try
            {
                Waitmes.Units.Waitmes.DispWaitMessage("Calculating Net2Gross Curves", 0, false, true);
                if (UseZones)
                {
                    double saveTopDepth = TopDepth;
                    double saveBottomDepth = BottomDepth;
                    foreach (IZone zone in ActiveZones)
                    {
                        TopDepth = zone.TopDepth;
                        BottomDepth = zone.BottomDepth;
                        AnalysisCurrentDataRange();
                    }
                    TopDepth = saveTopDepth;
                    BottomDepth = saveBottomDepth;
                }
                else
                {
                    AnalysisCurrentDataRange();
                }
                // Bed thickness runs once, after all zones, over the restored TopDepth to
                // BottomDepth span.
                CalculateBedThickness();
                Waitmes.Units.Waitmes.KillWaitMessage(true);
                // showMessage hides only the success message; errors are always shown.
                if(showMessage)
                    System.Windows.Forms.MessageBox.Show("Net2Gross Calculations Complete", "Net2Gross Calculation",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                Waitmes.Units.Waitmes.KillWaitMessage(true);
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("An error occurred while calculating Net2Gross curves.");
                sb.AppendLine("Output curves may be invalid.");
                sb.AppendLine(ex.Message);

                System.Windows.Forms.MessageBox.Show(sb.ToString(), "Net2Gross Calculation",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// EntireWell accepts every depth. Binary thresholding also accepts the depths last
        /// requested by PopulateHistogram; otherwise the current TopDepth to BottomDepth span
        /// decides, bounds included.
        /// </summary>
        private bool DipIsInRange(double depth)
        {
            if (_entireWell) // range from top of well to bottom
            {
                return true;
            }
            if (thresholdingType == Tool.ThresholdingHistogramType.BINARY_THRESHOLDING) // use what is in the histogram
            {
                if (depth >= viewing_top_Depth && depth <= viewing_bottom_Depth)
                {
                    return true;
                }
            }
            if ((depth >= TopDepth) && (depth <= BottomDepth))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Gathers the pick set's dips whose data type matches FractureType. It writes each dip's
        /// adjusted depth back into the dip in the well's depth unit before the range check. An
        /// unset pick set gives an empty list.
        /// </summary>
        private DipInformationList GetDipsInRange()
        {
            DipInformationList list = new DipInformationList(Well);
            
            Unit depthUnits = DataHelper.GetDepthUnitForWell(Well);
            
            if (_fracturePickSet == null)
                return list;

            ImagePickSet ps = null;
            ps = new PickSetManager(well).FindPickSet(_fracturePickSet.ID.ToString(), _fracturePickSet.Name) as ImagePickSet;
            if (ps != null)
            {
                foreach (PickBase pick in ps.DataTypes.Values)
                {
                    List<DipInformation> dips = pick.GetDipInformation();
                    if (dips != null)
                    {
                        foreach (DipInformation dip in dips)
                        {
                            if (_fractureType == "All" || dip.DataType.Name == _fractureType)
                            {
                                dip.Depth.SetValue(DataUtils.CalculateAdjustedDepth(dip, tool, well), depthUnits);
                                double depth = dip.Depth.GetValue(depthUnits);
                                if (DipIsInRange(depth))
                                {
                                    list.Add(dip);
                                }
                            }
                        }
                    }
                }
            }
            return list;
        }
        private ICurve GetOutputCurve(string curveName)
        {
            if (outputIterator.Curves != null)
            {
                foreach (ICurve curve in outputIterator.Curves)
                {
                    if (curve.DisplayName.EndsWith(curveName))
                        return curve;
                }
            }
            return null;
        }
        /// <summary>
        /// Concatenates columns 1 to XDimension of each input curve at the current row, in curve
        /// order. Null values are kept, so column positions stay the same from row to row.
        /// </summary>
        private List<double> GetImageDataValues()
        {
            List<double> values = new List<double>();
            values.Clear();
            foreach (ICurve c in inputIterator.Curves)
            {
                ICurve curve = c;
                for (int x = 1; x <= curve.XDimension; x++)
                {
                    double value = inputIterator.ArrayValueByCurve[c, x, inputIterator.ArrayIndex];
                    values.Add(value);
                }
            }
            return values;
        }
        /// <summary>
        /// Uses the constant unless a curve is set; reading moves the given iterator to the depth.
        /// </summary>
        private double Get_RXO_Value(double depth, ICurveDataIterator iterator)
        {
            double rot = _rxoValue;
            
            if (_rxoCurve.Curve != null)
            {
                iterator.MoveToDepth(depth, false);
                rot = iterator.ArrayValueByCurve[_rxoCurve.Curve, 1, iterator.ArrayIndex];
            }

            return rot;
        }
        /// <summary>
        /// Same rule as Get_RXO_Value, for Rm.
        /// </summary>
        private double Get_RM_Value(double depth, ICurveDataIterator iterator)
        {
            double rm = _rmValue;

            if (_rmCurve.Curve != null)
            {
                iterator.MoveToDepth(depth, false);
                rm = iterator.ArrayValueByCurve[_rmCurve.Curve, 1, iterator.ArrayIndex];
            }

            return rm;
        }
        /// <summary>
        /// Reads the fracture-frequency curve at the depth, moving the iterator; otherwise it
        /// returns 0.
        /// </summary>
        private double Get_Fracture_Frequency(double depth, ICurveDataIterator iterator)
        {
            double frac = 0;

            if (_fracFreqCurve != null)
            {
                iterator.MoveToDepth(depth, false);
                frac = iterator.ArrayValueByCurve[_fracFreqCurve.Curve, 1, iterator.ArrayIndex];
            }

            return frac;
        }
        /// <summary>
        /// For each dip in range, the image columns between the pick's top and bottom are split at
        /// the first raw threshold. The mean difference between the two groups becomes Diff Con,
        /// which is combined with Rm and Rxo into an aperture and written at the dip depth. The
        /// iterator setup runs before the try block, so its exceptions go to the caller.
        /// </summary>
        public void AnalysisFractureAperture()
        {
            Unit depthUnits = DataHelper.GetDepthUnitForWell(Well);
            ICurve inputCurve = SetupInputIterator();
            ICurveDataIterator frIterator = well.GetCurveDataIterator();
            // A separate iterator reads Rm and Rxo so the input iterator keeps its position; it
            // uses the input curve's layout as its reference.
            AddCurveToIterator(frIterator, _rmCurve.Curve);
            AddCurveToIterator(frIterator, _rxoCurve.Curve);
            if (inputCurve.YDimension > 1)
                frIterator.SetArrayReferenceCurve(inputCurve);
            else
                frIterator.SetReferenceCurveSet(inputCurve);
            ICurveDataIterator frFrequencyIterator = well.GetCurveDataIterator();
            if (_porosity || _permeability)
            {
                AddCurveToIterator(frFrequencyIterator, _fracFreqCurve.Curve);
                if (_fracFreqCurve.Curve.YDimension > 1)
                    frFrequencyIterator.SetArrayReferenceCurve(_fracFreqCurve.Curve);
                else
                    frFrequencyIterator.SetReferenceCurveSet(_fracFreqCurve.Curve);
            }

            try
            {
                Waitmes.Units.Waitmes.DispWaitMessage("Calculating Fracture Aperture Curves", 0, false, true);
                List<double> fluorescent = new List<double>();
                List<double> nonFluorescent = new List<double>();
                List<int> fluorescentCount = new List<int>();
                List<int> nonFluorescentCount = new List<int>();
                int count = 0;
                bool firstTime = true;
                List<double> difCon = new List<double>();
                List<double> threshold = new List<double>();
                DipInformationList dips = GetDipsInRange();
                List<double> thresholds = MakeThresholds(false);
                double depth;
                double dip_top;
                double dip_bottom;

                // Only the first threshold is used; an empty Thresholds list throws here and ends
                // in the error message box.
                double limit = thresholds[0];

                foreach (DipInformation dip in dips)
                {
                    depth = dip.Depth.GetValue(depthUnits);
                    dip_top = dip.DataType.TopDepth.GetValue(depthUnits);
                    dip_bottom = dip.DataType.BottomDepth.GetValue(depthUnits);

                    inputIterator.Reset();
                    outputIterator.Reset();
                    threshold.Clear();
                    fluorescent.Clear();
                    nonFluorescent.Clear();
                    fluorescentCount.Clear();
                    nonFluorescentCount.Clear();
                    difCon.Clear();
                    // Per-dip accumulators restart, and firstTime sizes them from the first row's
                    // column count.
                    firstTime = true;
                    inputIterator.MoveToDepth(dip_top, false);
                    while (inputIterator.Depth <= dip_bottom)
                    {
                        List<double> dataValues = GetImageDataValues();
                        for (int i = 0; i < dataValues.Count; i++)
                        {
                            if (firstTime)
                            {
                                count = dataValues.Count;
                                fluorescent.Add(0);
                                nonFluorescent.Add(0);
                                threshold.Add(0);
                                fluorescentCount.Add(0);
                                nonFluorescentCount.Add(0);
                            }
                            double value = dataValues[i];
                            if (!NumericMeasurement.IsNullValueDouble(value))
                            {
                                // Underside puts values below the limit in the fluorescent group.
                                // Highside puts values above it in the other group. A value equal
                                // to the limit is non-fluorescent under Underside and fluorescent
                                // under Highside.
                                if (ThresholdTest == Tool.ThresholdTestMethod.Underside)
                                {
                                    if (dataValues[i] < limit)
                                    {
                                        fluorescent[i] = fluorescent[i] + dataValues[i];
                                        fluorescentCount[i] = fluorescentCount[i] + 1;
                                    }
                                    else
                                    {
                                        nonFluorescent[i] = nonFluorescent[i] + dataValues[i];
                                        nonFluorescentCount[i] = nonFluorescentCount[i] + 1;
                                    }
                                }
                                else
                                {
                                    if (dataValues[i] > limit)
                                    {
                                        nonFluorescent[i] = nonFluorescent[i] + dataValues[i];
                                        nonFluorescentCount[i] = nonFluorescentCount[i] + 1;
                                    }
                                    else
                                    {
                                        fluorescent[i] = fluorescent[i] + dataValues[i];
                                        fluorescentCount[i] = fluorescentCount[i] + 1;
                                    }
                                }

                            }
                        }
                        firstTime = false;
                        if (!inputIterator.MoveNext())
                            break;
                    }
                    //use the number of image pictures (count) to calaculate the diffcon curve
                    for (int i = 0; i < count; i++)
                    {
                        // Per column: the non-fluorescent mean minus the fluorescent mean. With
                        // means of 80 and 20 this gives 60. When one group is empty, the other
                        // group's mean is used, negated if it is the fluorescent one.
                        if ((fluorescentCount[i] > 0) && (nonFluorescentCount[i] > 0))
                            difCon.Add((nonFluorescent[i] / nonFluorescentCount[i]) - (fluorescent[i] / fluorescentCount[i]));
                        else if (fluorescentCount[i] == 0)
                            difCon.Add(nonFluorescent[i] / nonFluorescentCount[i]);
                        else
                            difCon.Add(-(fluorescent[i] / fluorescentCount[i]));
                    }
                    // get average difcon value
                    double total = 0;
                    for (int i = 0; i < count; i++)
                    {
                        total = total + difCon[i];
                    }
                    // Averaged over the columns of the first row.
                    total = total / count;

                    PadBasedTool padTool = tool as PadBasedTool;
                    // Conductivity data is converted to its reciprocal scaled by 1000.
                    if (padTool != null && padTool.SourceDataType == PadBasedTool.ElectricalDataTypes.Conductivity)
                        total = 1000 / total;


                    double rxo = Get_RXO_Value(depth, frIterator);
                    double rm = Get_RM_Value(depth, frIterator);

                    // aperture = DiffCon × Rm^Con2 × Rxo^(1−Con2) / Con1. With the defaults Con2 =
                    // 1 and Con1 = 100000, a DiffCon of 60 and Rm of 1 give 0.0006.
                    double aperture = total * Math.Pow(rm, _con2Value) * Math.Pow(rxo, 1 - _con2Value) / _con1Value;
                    // put curves data into iterator

                    outputIterator.MoveToDepth(depth, false);
                    // Output curves are found by name suffix, and each value is written at the row
                    // nearest the dip's adjusted depth.
                    outputIterator.ArrayValueByCurve[GetOutputCurve("Con1"), 1,
                        outputIterator.ArrayIndex] = _con1Value;
                    outputIterator.ArrayValueByCurve[GetOutputCurve("Con2"), 1,
                        outputIterator.ArrayIndex] = _con2Value;
                    outputIterator.ArrayValueByCurve[GetOutputCurve("Rxo"), 1,
                        outputIterator.ArrayIndex] = rxo;
                    outputIterator.ArrayValueByCurve[GetOutputCurve("Rm"), 1,
                        outputIterator.ArrayIndex] = rm;
                    outputIterator.ArrayValueByCurve[GetOutputCurve("Diff Con"), 1,
                        outputIterator.ArrayIndex] = total;
                    outputIterator.ArrayValueByCurve[GetOutputCurve("Aperture"), 1,
                        outputIterator.ArrayIndex] = aperture;
                    if (_porosity || _permeability)
                    {
                        double fracFrequency = Get_Fracture_Frequency(depth, frFrequencyIterator);
                        // Porosity = 1e-3 × aperture × frequency × direction. Permeability = 83300
                        // × aperture³ × frequency × direction. Aperture 0.01 with frequency 2 and
                        // direction 1 gives 2e-5 and about 0.167.
                        double e3 = 1.0E-3 * aperture * fracFrequency * _fractureDirection;
                        double e4 = 8.33E02 * Math.Pow(10, 2) * Math.Pow(aperture, 3) * fracFrequency * _fractureDirection;
                        // put curves data into iterator
                        outputIterator.ArrayValueByCurve[GetOutputCurve("Porosity"), 1,
                            outputIterator.ArrayIndex] = e3;
                        outputIterator.ArrayValueByCurve[GetOutputCurve("Permeability"), 1,
                            outputIterator.ArrayIndex] = e4;
                    }
                }
                Waitmes.Units.Waitmes.KillWaitMessage(true);
                System.Windows.Forms.MessageBox.Show("Fracture Aperture Calculations Complete", "Fracture Aperture Calculation",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                Waitmes.Units.Waitmes.KillWaitMessage(true);
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("An error occurred while calculating Fracture Aperture curves.");
                sb.AppendLine("Output curves may be invalid.");
                sb.AppendLine(ex.Message);

                System.Windows.Forms.MessageBox.Show(sb.ToString(), "Fracture Aperture Calculation",
                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion


        #region --- persistence ---

        /// <summary>
        /// Serialize user settings to a file.
        /// </summary>
        /// <param name="fileName">Settings filename.</param>
        public void SerializeToFile(string fileName)
        {
            // Any existing file is set to normal attributes and deleted so CreateNew can open it.
            // Every failure is rethrown with a message and the original as the inner exception.
            try
            {
                if (File.Exists(fileName))
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }

                using (FileStream stream = new FileStream(fileName, FileMode.CreateNew))
                {
                    // serialize
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(HistogramPlotSettings));
                    // XmlSerializer writes the public read/write members not marked XmlIgnore.
                    // Colors go through the ARGB properties, and the tool through ToolID, ToolName
                    // and ToolTemplateName.
                    xmlSerializer.Serialize(stream, this);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error saving Histogram Plot XML format file:" + Environment.NewLine + ex.Message, ex);
            }
        }

        /// <summary>
        /// Load settings from file
        /// </summary>
        /// <param name="fileName">Settings filename.</param>
        public HistogramPlotSettings DeserializeFromFile(string fileName, HistogramPlot plot)
        {
            // Returns a new object fixed up from this one, or this object itself when loading
            // fails. Errors are shown to the user, not thrown.
            HistogramPlotSettings settings = null;
            try
            {
                // make sure a valid settings file
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(HistogramPlotSettings));
                    settings = xmlSerializer.Deserialize(stream) as HistogramPlotSettings;
                }
            }
            catch (Exception ex)
            {
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage(
                    "Error loading Histogram Plot XML format file", ex);
            }
            finally
            {
                // Fixup takes well, root path, plot ID, chart mode and threshold colors from this
                // object, so those come from the current settings, not from the file.
                if (settings != null)
                    settings.Fixup(this, plot);
                else
                {
                    settings = this;
                }
            }
            return settings;
        }

        /// <summary>
        /// Load settings from string
        /// </summary>
        public HistogramPlotSettings DeserializeFromString(string xml, HistogramPlot plot)
        {
            // Same contract as DeserializeFromFile, reading from an XML string.
            HistogramPlotSettings settings = null;
            try
            {
                // The string is de-escaped and then read as UTF-8, so non-ASCII characters are kept.
                xml = PlotFriendlyXmlSerialization.DeEscapeValues(xml);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(HistogramPlotSettings));
                using (MemoryStream memStream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                {
                    settings = (HistogramPlotSettings)xmlSerializer.Deserialize(memStream);
                }
            }
            catch (Exception ex)
            {
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage(
                    "Error loading Histogram Plot XML format file", ex);
            }
            finally
            {
                if (settings != null)
                    settings.Fixup(this, plot);
                else
                {
                    settings = this;
                }
            }
            return settings;
        }
        /// <summary>
        /// Fixup Deserialized Object
        /// </summary>
        public void Fixup(HistogramPlotSettings settings, HistogramPlot plot)
        {
            // Chart mode is copied first because the static-image and histogram-method checks
            // below read it. Interactive plots are never static images, and the StandardDeviation
            // method is replaced by PercentileLimits there.
            ChartMode = settings.ChartMode;
            Well = settings.Well;
            RootPath = settings.RootPath;
            PlotUniqueID = settings.PlotUniqueID;
            if (ChartMode == AppConstants.Logplot.ChartMode.Interactive)
                staticImage = false;
            ThresholdsColors = settings.ThresholdsColors;
            PaletteSettings.Fixup(settings);
            if (PaletteSettings.histogramMethod == FastHistogramMethods.StandardDeviation 
                && ChartMode == AppConstants.Logplot.ChartMode.Interactive)
                PaletteSettings.histogramMethod = FastHistogramMethods.PercentileLimits;
            // call this method to fix up the tool "object"
            ImageToolManager toolMan = new ImageToolManager(well);
            // The well must be set by now; the identifiers are the ones deserialized through the
            // ToolID, ToolName and ToolTemplateName setters.
            tool = toolMan.FindTool(toolID, toolName, toolTemplateName);
            Dirty = true;
            // Runs last, so the plot sees fully fixed-up settings.
            plot.Fixup(this);
        }

        #endregion

        #region --- member fields ---
        /// <summary>
        /// Upper bound on the bin count for gain-corrected histograms in PopulateHistogram.
        /// </summary>
        private const int numberOfGainImageBins = 1000;
        private string rootPath = "";
        private IWell well;
        private IDatabase dataBase;
        private AppConstants.Logplot.ChartMode chartMode;
        private string toolID = "";
        private string toolName = "";
        private string toolTemplateName = "";
        private Tool tool = null;
        private bool dirty;
        private double topDepth;
        private double bottomDepth;
        private HardCopySettings hardCopySettings = new HardCopySettings();
        private bool staticImage = true;
        private Guid plotUniqueID = Guid.NewGuid();
        IPlot plot = null;
        ITrack track = null;
        string fontName = "Tahoma";
        float fontSize = 8f;
        HistogramPlotsAnalysisDirection analysisDirection = HistogramPlotsAnalysisDirection.BottomUP;
        /// <summary>
        /// One running sum per bin, reallocated by each AnalysisCurrentDataRange call.
        /// </summary>
        double[] cumDataVolume;

        /// <summary>
        /// InputIterator
        /// </summary>
        ICurveDataIterator inputIterator;
        ICurveDataIterator outputIterator;
        ICurveSet outputCurveSet;
        bool nullOutputCurves;


        HistogramPlotPaletteSettings paletteSettings = new HistogramPlotPaletteSettings();
        Tool.ThresholdTestMethod thresholdTest;
        Tool.ThresholdingHistogramType thresholdingType;

        double histogramLowerLimit = 1;
        double histogramUpperLimit = 99;
        int displayBinCount = 256;
        int binCount = 256;

        /// <summary>
        /// Holds the last histogram built; histogramValid tells whether it still matches the
        /// current depths and range.
        /// </summary>
        public Histogram histogram = null;
        double rangeStart;
        double rangeEnd;
        bool useZones;

        /// <summary>
        /// Normalized threshold positions; see Thresholds.
        /// </summary>
        private List<float> _thresholds = new List<float>();
        List<System.Drawing.Color> thresholdsColors = new List<System.Drawing.Color>();
        List<string> thresholdsNames = new List<string>();
        List<int> thresholdFaciesNumber = new List<int>();
        /// <summary>
        /// Forced to 1 by the ThresholdingType setter in binary and net-to-gross modes.
        /// </summary>
        int maxThresholds = 5;
        System.Drawing.Color fillColor = System.Drawing.Color.FromArgb(-2498565);
        System.Drawing.Color lineColor = System.Drawing.Color.Black;
        AppConstants.Plots.AreaStyle areaStyle = AppConstants.Plots.AreaStyle.FillCurveValue;
        List<IZone> activeZones = new List<IZone>();
        List<ICurve> outputCurves = new List<ICurve>();
        List<ICurve> cumOutputCurves = new List<ICurve>();
        private bool histogramValid = false;

        private bool _entireWell;
        private string _fractureType = "All";
        private bool _porosity = false;
        private bool _permeability = false;
        private IImagePickSet _fracturePickSet = null;
        private double _rmValue = 1;
        private CurveDefinition _rmCurve = new CurveDefinition();
        private double _rxoValue = 1;
        private CurveDefinition _rxoCurve = new CurveDefinition();
        private double _con1Value = 100000;
        private double _con2Value = 1;
        private CurveDefinition _fracFreqCurve = new CurveDefinition();
        private int _fractureDirection = 1;
        private bool _addTracks = true;
        /// <summary>
        /// Depths requested at the last non-zone PopulateHistogram call; DipIsInRange uses them.
        /// </summary>
        private double viewing_top_Depth;
        private double viewing_bottom_Depth;
        private bool _updatePlot = false;
        private bool _initializedNet2Gross = false;
        /// <summary>
        /// Field initializers run for every constructor, including the one XmlSerializer uses, so
        /// each instance needs an IDiscriminatorFactory from ServiceContainer.
        /// </summary>
        private IDiscriminatorSet discriminators = ServiceContainer.Instance.GetService<IDiscriminatorFactory>().CreateDiscriminatorSet();
        #endregion
    }
}
