/*
 * Holds the settings that choose which depth window of a well a rose plot draws and how it follows
 * a linked log plot, and serializes them to XML. The top and bottom depth getters recompute the
 * window from the mode, the depth interval, the well's default depth curve and the displayed
 * zones, and store the result back into the fields. The linked plot is identified by PlotUniqueID
 * and checked through the ILogPlotManager from the service container, so those checks need the
 * two-argument constructor. Setters raise Dirty on real changes, and changes to the mode and link
 * flags also call OperationModeChanged.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using FormMessageUnit.Units;
using FENVITEC.IP.API;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.HighlightablePlot;
using FENVITEC.IP.Services.Interfaces.LogPlot;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.Charting.RosePlotCurve.Settings
{
    public class RosePlotCurveInteractionSettings : IRosePlotCurveInteractionSettings, IHighlightablePlotInteractionSettings
    {
        public enum OperationMode
        {
            None = 0,
            FreeScroll = 1,
            DataInPlot = 2,
            ByInterval = 3,
            ByZones = 4
        }

        public delegate void OperationModeChange();

        /// <summary>
        /// Allowed range for MaxNumberDataLevelsDisplayed; its setter ignores values outside
        /// 1..2000.
        /// </summary>
        private const int maxNumberDataLevels = 2000;
        private const int minNumberDataLevels = 1;

        private IRosePlotCurveSettings settings;
        private ServiceContainer container;

        private string curveName = string.Empty;
        private ICurve curve;
        private Guid plotUniqueID;
        private OperationMode operationMode = OperationMode.FreeScroll;
        /// <summary>
        /// MinValue and MaxValue mean the window is not set yet; the depth getters replace or clamp
        /// them against the well's depth curve.
        /// </summary>
        private double topDepth = double.MinValue;
        private double botDepth = double.MaxValue;
        /// <summary>
        /// The interval defaults to 20 feet, and the setters refuse anything below the 0-foot
        /// minimum.
        /// </summary>
        private Scalar depthInterval = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.EMUnits_Length_FOOT), 20);
        private Scalar minDepthInterval = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.EMUnits_Length_FOOT), 0);
        private int maxNumberDataLevelsDisplayed = 40;
        private OperationModeChange operationModeChanged;
        private bool highlightIntervalOnPlot = false;
        private bool syncScrollingWithPlot = false;
        private IHighlightColorProvider highlightColorProvider;

        /// <summary>
        /// Depth changes up to this amount, in the depth's own unit, are stored without marking
        /// Dirty; for example, 1000 to 1000.03 leaves Dirty as it was.
        /// </summary>
        public const double ConsiderDirtyIfDepthsDifferByAmount = 0.05;

        public RosePlotCurveInteractionSettings()
        {
        }

        /// <summary>
        /// Instances made with the parameterless constructor have no parent settings or container,
        /// so their depth, mode and flag getters return the stored fields unchanged.
        /// </summary>
        public RosePlotCurveInteractionSettings(IRosePlotCurveSettings parentSettings, ServiceContainer serviceContainer) {
            container = serviceContainer;
            this.settings = parentSettings;
        }

        /// <summary>
        /// Resolved lazily from CurveName through the parent well and then cached. The curve is not
        /// serialized, so after loading it is found again by name once parent settings and a well
        /// exist. Setting a different curve marks Dirty and records its full name.
        /// </summary>
        [XmlIgnore]
        public ICurve Curve
        {
            get {
                if (curve != null)
                    return curve;
                if (settings != null && settings.Well != null && !string.IsNullOrEmpty(curveName)) {
                   curve = settings.Well.FindCurve(curveName, true);
                 }

                return curve;
            }
            set {
                if (curve != value) {
                    Dirty = true;
                    curve = value;
                    if (curve != null)
                        curveName = curve.FullName;
                }
            }
        }

        /// <summary>
        /// Changing the name drops the cached curve, so the next Curve read looks it up again.
        /// </summary>
        public string CurveName
        {
            get
            {
                return this.curveName;
            }
            set
            {
                if (this.curveName != value)
                    this.curve = null;
                this.curveName = value;
            }
        }

        public Guid PlotUniqueID
        {
            get {
                return this.plotUniqueID;
            }
            set
            {
                this.plotUniqueID = value;
            }
        }

        /// <summary>
        /// True only while the linked log plot is still active and the mode is either DataInPlot or
        /// FreeScroll with sync enabled. Needs the container from the two-argument constructor.
        /// </summary>
        [XmlIgnore]
        public bool ShouldRespondToScrollEvent
        {
            get {
                var logPlotManager = container.GetService<ILogPlotManager>();
                if (logPlotManager.IsPlotStillActive(PlotUniqueID))
                {
                    if ((Mode == OperationMode.FreeScroll && SyncScrollingWithPlot) ||
                        (Mode == OperationMode.DataInPlot))
                        return true;
                }

                return false;
            }
        }

        [XmlIgnore]
        public IHighlightColorProvider HighlightColorProvider
        {
            get
            {
                return highlightColorProvider;
            }
            set
            {
                highlightColorProvider = value;
            }
        }

        #region Interactive Plot Operation

        [XmlIgnore]
        public int MaxNumberDataLevels
        {
            get
            {
                return maxNumberDataLevels;
            }
        }

        [XmlIgnore]
        public int MinNumberDataLevels
        {
            get
            {
                return minNumberDataLevels;
            }
        }

        /// <summary>
        /// Checks whether the settings themselves have changed. A "don't care" member of the settings is
        /// not really considered a change. (e.g. an interaction setting).
        /// </summary>
        [XmlIgnore]
        public bool Dirty
        {
            get;
            set;
        } = false;

        [XmlIgnore]
        public OperationModeChange OperationModeChanged
        {
            get
            {
                return this.operationModeChanged;
            }
            set
            {
                this.operationModeChanged = value;
            }
        }

        /// <summary>
        /// With a container, a DataInPlot mode whose linked plot is no longer active is switched to
        /// FreeScroll through the setter. Reading Mode can therefore set Dirty and fire
        /// OperationModeChanged.
        /// </summary>
        public OperationMode Mode
        {
            get
            {
                if (container == null)
                    return operationMode;

                var logPlotManager = container.GetService<ILogPlotManager>();
                if (this.operationMode == OperationMode.DataInPlot && !logPlotManager.IsPlotStillActive(PlotUniqueID))
                    Mode = OperationMode.FreeScroll;

                return this.operationMode;
            }
            set
            {
                if (operationMode != value)
                {
                    Dirty = true;
                    this.operationMode = value;
                    if (this.operationModeChanged != null)
                        this.operationModeChanged();
                }
            }
        }

        /// <summary>
        /// Reading TopDepth rewrites the stored top. In ByZones mode it becomes the smallest top
        /// among the displayed zones, or 999999 when none is displayed. Otherwise an unset or
        /// too-shallow top is raised to the well's top, and a top within one interval of the well's
        /// bottom is moved to bottom minus interval. For example, with a well bottom of 5000, an
        /// interval of 20 and a top of 4990, the top becomes 4980.
        /// </summary>
        public double TopDepth
        {
            get
            {
                if (settings == null)
                    return this.topDepth;

                // Need the depth interval to check for bounds
                Unit unitLower = GetDepthUnitForWell(settings.Well);
                // Despite the variable name, the interval is converted to the well's depth unit so
                // it can be compared with curve depths.
                double depthIntervalInches = DepthInterval.GetValue(unitLower);

                if (this.Mode == OperationMode.ByZones && settings.ZoneSet != null)
                {
                    double zt = 999999;
                    foreach (IZone z in settings.ZoneSet.Zones)
                    {
                        if (settings.DisplayedZones.Contains(z.ZoneIndex) && zt > z.TopDepth)
                            zt = z.TopDepth;
                    }

                    topDepth = zt;
                }
                else
                {
                    if (this.topDepth == double.MinValue || this.topDepth < settings.Well.DefaultCurveSet.DepthCurve.TopDepth)
                        this.topDepth = settings.Well.DefaultCurveSet.DepthCurve.TopDepth;

                    if (this.topDepth + depthIntervalInches > settings.Well.DefaultCurveSet.DepthCurve.BottomDepth)
                        this.topDepth = settings.Well.DefaultCurveSet.DepthCurve.BottomDepth - depthIntervalInches;
                }

                return this.topDepth;
            }
            set
            {
                double change = Math.Abs(topDepth - value);
                if (topDepth != value && change > ConsiderDirtyIfDepthsDifferByAmount )
                    Dirty = true;

                this.topDepth = value;
            }
        }

        /// <summary>
        /// Reading BottomDepth rewrites the stored bottom according to the mode. In FreeScroll it
        /// reads TopDepth, which may correct the top first.
        /// </summary>
        public double BottomDepth
        {
            get
            {
            if (settings == null)
                return this.botDepth;

                switch (Mode)
                {
                    // Free scrolling keeps a window one interval deep below the top, cut off at
                    // the well's bottom; a top of 1000 and an interval of 20 give 1020.
                    case OperationMode.FreeScroll:
                        // Need to maintain this.botDepth !!
                        Unit unitLower = GetDepthUnitForWell(settings.Well);
                        double depthIntervalInches = DepthInterval.GetValue(unitLower);

                        if (this.TopDepth + depthIntervalInches > settings.Well.DefaultCurveSet.DepthCurve.BottomDepth)
                        {
                            this.botDepth = settings.Well.DefaultCurveSet.DepthCurve.BottomDepth;
                        }
                        else
                        {
                            this.botDepth = this.TopDepth + depthIntervalInches;
                        }
                        break;
                    // The bottom becomes the largest bottom among the displayed zones, or -999999
                    // when none is displayed; with no zone set, the stored value is kept.
                    case OperationMode.ByZones:
                        if (settings.ZoneSet != null)
                        {
                            double zb = -999999;
                            foreach (IZone z in settings.ZoneSet.Zones)
                            {
                                if (settings.DisplayedZones.Contains(z.ZoneIndex) && zb < z.BottomDepth)
                                    zb = z.BottomDepth;
                            }

                            this.botDepth = zb;
                        }
                        break;
                    // Other modes keep the stored bottom but never let it go past the well's
                    // bottom.
                    default:
                        if (this.botDepth > settings.Well.DefaultCurveSet.DepthCurve.BottomDepth)
                            this.botDepth = settings.Well.DefaultCurveSet.DepthCurve.BottomDepth;

                        break;
                }

                return this.botDepth;
            }
            set
            {
                double change = Math.Abs(botDepth - value);
                if (botDepth != value && change > ConsiderDirtyIfDepthsDifferByAmount )
                    Dirty = true;

                this.botDepth = value;
            }
        }

        /// <summary>
        /// Goes through both getters, so their corrections apply here too; 1000 and 1020 give 1010.
        /// </summary>
        [XmlIgnore]
        public double MiddleDepth
        {
            get
            {
                return this.TopDepth + (this.BottomDepth - this.TopDepth) / 2;
            }
        }

        /// <summary>
        /// Not serialized directly, since DepthIntervalInches carries the interval to XML. A value
        /// below the minimum, compared in inches, is ignored without notice.
        /// </summary>
        [XmlIgnore]
        public Scalar DepthInterval
        {
            get
            {
                return depthInterval;
            }
            set
            {
                if (value.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.EMUnits_Length_INCH)) >= minDepthInterval.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.EMUnits_Length_INCH)))
                {
                    if (depthInterval != value)
                        Dirty = true;

                    this.depthInterval = value;
                }
            }
        }

        /// <summary>
        /// Replaces the unit on the shared interval Scalar and marks Dirty when the unit differs.
        /// </summary>
        [XmlIgnore]
        public Unit DepthIntervalUnit
        {
            set {
                if (depthInterval.Unit != value)
                    Dirty = true;

                depthInterval.Unit = value;
            }
        }

        /// <summary>
        /// Takes a number in the interval's current unit. Values below the minimum are ignored, and
        /// changes of 0.01 or less do not mark Dirty.
        /// </summary>
        [XmlIgnore]
        public double DepthIntervalValue
        {
            set {
                if (value >= minDepthInterval.GetValue(depthInterval.Unit))
                {
                    double change = Math.Abs(depthInterval.Value - value);
                    if (depthInterval.Value != value && change > 0.01)
                        Dirty = true;

                    this.depthInterval.Value = value;
                }
            }
        }

        /// <summary>
        /// The serialized form of the interval: it reads in inches and writes a new inch Scalar
        /// through DepthInterval, so the same minimum check applies.
        /// </summary>
        public double DepthIntervalInches
        {
            get
            {
                return depthInterval.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.EMUnits_Length_INCH));
            }
            set
            {
                this.DepthInterval = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.EMUnits_Length_INCH), value);
            }
        }

        /// <summary>
        /// RosePlotBins.CheckPointLimit compares the visible bin population with this value in
        /// free-scroll mode. Values outside MinNumberDataLevels..MaxNumberDataLevels are ignored.
        /// </summary>
        public int MaxNumberDataLevelsDisplayed
        {
            get
            {
                return this.maxNumberDataLevelsDisplayed;
            }
            set
            {
                if (value <= this.MaxNumberDataLevels && value >= this.MinNumberDataLevels)
                {
                    if (this.maxNumberDataLevelsDisplayed != value)
                        Dirty = true;

                    this.maxNumberDataLevelsDisplayed = value;
                }
            }
        }

        /// <summary>
        /// With parent settings, the flag reads true only outside miniplots and while the linked
        /// plot is active, so a stored true can read as false. The setter also notifies
        /// OperationModeChanged.
        /// </summary>
        public bool HighlightIntervalOnPlot
        {
            get
            {
                if (settings == null)
                    return highlightIntervalOnPlot;

                var logPlotManager = container.GetService<ILogPlotManager>();
                return (settings.ChartMode != AppConstants.Logplot.ChartMode.MINIPLOT &&
                        logPlotManager.IsPlotStillActive(PlotUniqueID) &&
                        this.highlightIntervalOnPlot);
            }
            set
            {
                if (highlightIntervalOnPlot != value)
                {
                    Dirty = true;
                    this.highlightIntervalOnPlot = value;
                    if (this.operationModeChanged != null)
                        this.operationModeChanged();
                }
            }
        }

        /// <summary>
        /// Gated the same way as HighlightIntervalOnPlot; ShouldRespondToScrollEvent and
        /// FreeScrollSyncWithPlot both depend on it.
        /// </summary>
        public bool SyncScrollingWithPlot
        {
            get
            {
                if (settings == null)
                    return syncScrollingWithPlot;

                var logPlotManager = container.GetService<ILogPlotManager>();
                return (settings.ChartMode != AppConstants.Logplot.ChartMode.MINIPLOT &&
                        logPlotManager.IsPlotStillActive(PlotUniqueID) &&
                        this.syncScrollingWithPlot);
            }
            set
            {
                if (syncScrollingWithPlot != value)
                {
                    Dirty = true;
                    this.syncScrollingWithPlot = value;
                    if (this.operationModeChanged != null)
                        this.operationModeChanged();

                }
            }
        }

        [XmlIgnore]
        public bool FreeScrollSyncWithPlot
        {
            get {
                return Mode == OperationMode.FreeScroll && SyncScrollingWithPlot;
            }
        }

        #endregion

        #region Public Subroutines

        /// <summary>
        /// gets the depth unit that's passed in by the well in its default units.
        /// </summary>
        /// <param name="well">Well!</param>
        /// <returns>Unit - aka in1 or m or atm-cc</returns>
        public Unit GetDepthUnitForWell(IWell well)
        {
            if (well == null)
            {
                return null;
            }

            // The unit string of the well's depth curve is resolved within the Length category.
            UnitCategory unitCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length);
            return unitCategory.GetUnitFromString(well.DefaultCurveSet.DepthCurve.Units);
        }

        /// <summary>
        /// ParseInteractionSettingsFromXML reads this form back after passing it through
        /// PlotFriendlyXmlSerialization.DeEscapeValues.
        /// </summary>
        public string GetAsXml()
        {
            return PlotFriendlyXmlSerialization.SerializeAsXML(this);
        }

        public void ParseInteractionSettingsFromXML(string xml)
        {
            IRosePlotCurveInteractionSettings tempInteractionSettings = null;
            // A malformed document shows an error message and leaves these settings unchanged.
            try
            {
                xml = PlotFriendlyXmlSerialization.DeEscapeValues(xml);

                XmlSerializer serializer = new XmlSerializer(this.GetType());
                using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                {
                    tempInteractionSettings = (RosePlotCurveInteractionSettings)serializer.Deserialize(ms);
                }
            }
            catch (Exception ex)
            {
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage("Error loading XML format file", ex);
            }

            // The temporary instance has no parent settings or container, so its getters return
            // the raw loaded values. CurveName is copied first so the cached curve is dropped, and
            // the setters below apply their range checks, Dirty marking and change notifications.
            if (tempInteractionSettings != null)
            {
                this.CurveName = tempInteractionSettings.CurveName;
                this.PlotUniqueID = tempInteractionSettings.PlotUniqueID;
                this.Mode = tempInteractionSettings.Mode;
                this.MaxNumberDataLevelsDisplayed = tempInteractionSettings.MaxNumberDataLevelsDisplayed;
                this.DepthIntervalInches = tempInteractionSettings.DepthIntervalInches;
                this.HighlightIntervalOnPlot = tempInteractionSettings.HighlightIntervalOnPlot;
                this.SyncScrollingWithPlot = tempInteractionSettings.SyncScrollingWithPlot;
                // Depths are written to the fields directly, skipping the setters' Dirty
                // threshold; the next TopDepth or BottomDepth read corrects them against the well.
                this.topDepth = tempInteractionSettings.TopDepth;
                this.botDepth = tempInteractionSettings.BottomDepth;
            }
        }

        #endregion
    }
}
