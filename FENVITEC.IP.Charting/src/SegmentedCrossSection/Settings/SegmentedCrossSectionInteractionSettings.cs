/*
 * Holds the user's interactive view state for a segmented cross section. This covers the chosen
 * curve, the operation mode, the depth window (top depth plus interval) and the data-level limit,
 * along with the highlight and scroll-sync flags. Most setters set the dirty flag only on a real
 * change. The curve itself is XML-ignored and only its name is serialized, so Fixup must run after
 * creation or loading. Fixup attaches the parent settings and resolves the curve again; the depth,
 * highlight and sync getters dereference those settings. Several getters ask the log plot manager
 * whether the linked plot is still active, and reading Mode can switch DataInPlot back to
 * FreeScroll.
 */
using System;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.Implementations;
using FENVITEC.IP.Charting.Util;
using FENVITEC.IP.Events;
using FENVITEC.IP.Charting.SegmentedPlot;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.HighlightablePlot;
using FENVITEC.IP.Services.Interfaces.LogPlot;
using FENVITEC.IP.Services.Implementations;
using FENVITEC.IP.Charting.SegmentedPlot.Implementation;
using FENVITEC.IP.Charting.Util.SupportClasses;
using FENVITEC.IP.Events.WellDisplayOptions;
using FENVITEC.IP.UI.Services;
using FENVITEC.IP.Charting.SegmentedPlot.Implementation.TrueminePlot;
using FENVITEC.IP.Charting.SegmentedPlot.Implementation.GeoChemPlot;
using FENVITEC.IP.Charting.SegmentedPlot.Implementation.TriminePlot;
using FENVITEC.IP.Charting.SegmentedPlot.Implementation.TotalGasPlot;
using FENVITEC.IP.Charting.SegmentedPlot.Implementation.GasHeadspacePlot;
using FENVITEC.IP.Charting.SegmentedPlot.Implementation.IsomerGasPlot;
using FENVITEC.IP.Charting.SegmentedPlot.Implementation.FreeGasPlot;
using FENVITEC.IP.Charting.Shapes;
using FENVITEC.IP.Charting.Util;
using FENVITEC.IP.Kernel.Events;
using FENVITEC.IP.Project;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using PRIRORA.Common.Charting;
using System.Windows.Forms;

namespace FENVITEC.IP.Charting.SegmentedCrossSection.Settings
{
    public class SegmentedCrossSectionInteractionSettings : IHighlightablePlotInteractionSettings
    {
        /// <summary>
        /// The TopDepth setter marks the settings dirty only for moves larger than this amount.
        /// Moving from 1000.00 to 1000.03 stores the new value without marking dirty.
        /// </summary>
        public const double ConsiderDirtyIfDepthsDifferByAmount = 0.05;


        public SegmentedCrossSectionInteractionSettings()
        {
            OperationModeChanged = null;
            Dirty = false;
            HighlightColorProvider = null;
        }

        private ICurve curve;
        [XmlIgnore]
        public ICurve Curve
        {
            get { return curve; }
            // The dirty flag is set only when a different curve is assigned. The name is copied
            // only from a non-null curve, so assigning null keeps the previous CurveName.
            set
            {
                if (curve != value)
                {
                    dirty = true;
                    curve = value;
                    if (curve!=null)
                    {
                        curveName = curve.FullName;
                    }
                }
            }
        }
        private String curveName;
        /// <summary>
        /// CurveName is the serialized link to the curve, and Fixup uses it to look the curve up
        /// again in the well.
        /// </summary>
        public String CurveName
        {
            get { return curveName; }
            set { curveName = value; }
        }
        /// <summary>
        /// Each instance gets a new ID. The ID is XML-ignored, so a loaded instance has a fresh
        /// value unless someone assigns one. The plot manager is asked about this ID to tell
        /// whether the linked plot is still active.
        /// </summary>
        private Guid plotUniqueID = Guid.NewGuid();
        [XmlIgnore]
        public Guid PlotUniqueID
        {
            get { return plotUniqueID; }
            set { plotUniqueID = value; }
        }

        [XmlIgnore]
        internal bool ShouldRespondToScrollEvent
        {
            // This returns true only when the linked plot is active and either the mode is
            // DataInPlot or the mode is FreeScroll with scroll sync on. Reading Mode here may
            // itself reset the mode.
            get
            {
                ILogPlotManager plotManager = ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<ILogPlotManager>();
                if (plotManager.IsPlotStillActive(this.PlotUniqueID))
                {
                    if ((Mode == OperationMode.FreeScroll && SyncScrollingWithPlot == true) || Mode == OperationMode.DataInPlot)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private IHighlightColorProvider highlightColorProvider = null;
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
        private SegmentedCrossSectionSettings settings;
        private OperationMode operationMode = OperationMode.FreeScroll;
        /// <summary>
        /// MinValue means the top depth is not set yet. The TopDepth getter replaces it with the
        /// top of the well's depth curve.
        /// </summary>
        private double topDepth = Double.MinValue;
        /// <summary>
        /// The default window height is 2 in this unit. The minimum of 0 means the interval setters
        /// reject only negative values.
        /// </summary>
        private Scalar depthInterval = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet2),2);
        private Scalar minDepthInterval = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet2),0);
        /// <summary>
        /// MaxNumberDataLevelsDisplayed accepts values from 1 to 2000 inclusive, and the default is
        /// 40.
        /// </summary>
        private int maxNumberDataLevelsDisplayed = 40;
        private int maxNumberDataLevels = 2000;
        public int MaxNumberDataLevels
        {
            get
            {
                return maxNumberDataLevels;
            }
        }
        private int minNumberDataLevels = 1;
        public int MinNumberDataLevels
        {
            get
            {
                return minNumberDataLevels;
            }
        }
        /// <summary>
        /// this is used to determine to save the user's interactive changes
        /// </summary>
        private bool dirty;

        [XmlIgnore]
        public bool Dirty
        {
            get { return dirty; }
            set { dirty = value; }
        }
        public enum OperationMode
        {
            None,
            FreeScroll,
            DataInPlot
        }

        /// <summary>
        /// The Mode, HighlightIntervalOnPlot and SyncScrollingWithPlot setters invoke this callback
        /// after a real change, so subscribers hear about flag changes as well as mode changes.
        /// </summary>
        public delegate void OperationModeChange();
        private OperationModeChange operationModeChanged;
        /// <summary>
        /// subscribe for this event to be notified when the
        /// user switches OperationModes from one to another.
        /// </summary>
        [XmlIgnore]
        public OperationModeChange OperationModeChanged
        {
            get
            {
                return operationModeChanged;
            }
            set
            {
                operationModeChanged = value;
            }
        }
        public OperationMode Mode
        {
            // Once the linked plot is no longer active, a read of DataInPlot goes through the
            // setter to FreeScroll. That marks the settings dirty and fires OperationModeChanged
            // during the read.
            get
            {
                if (operationMode == OperationMode.DataInPlot)
                {
                    if (((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<ILogPlotManager>().IsPlotStillActive(this.PlotUniqueID) == false)
                    {
                        Mode = OperationMode.FreeScroll;
                    }
                }
                return operationMode;
            }
            set
            {
                if (operationMode != value)
                {
                    dirty = true;
                    operationMode = value;
                    if (operationModeChanged != null)
                    {
                        operationModeChanged();
                    }
                }
            }
        }

        /// <summary>
        /// This is the top depth where the cross section plot should
        /// scroll to when in free scroll mode.
        /// </summary>
        public double TopDepth
        {
            // The getter clamps the stored value and writes it back without setting dirty. The
            // interval is converted to the well's depth unit first. For example, with a depth
            // curve from 1000 to 1100 and an interval of 2, an unset value becomes 1000 and 1099.5
            // becomes 1098. If the interval is longer than the whole curve, the second clamp puts
            // the top above the curve's top.
            get
            {
                Unit unit = GetDepthUnitForWell(this.settings.Well);
                
                double interval = (double)DepthInterval.GetValue(unit);
                if (topDepth == Double.MinValue || topDepth < settings.Well.DefaultCurveSet.DepthCurve.TopDepth)
                {
                    topDepth = settings.Well.DefaultCurveSet.DepthCurve.TopDepth;
                }
                if (topDepth + interval > settings.Well.DefaultCurveSet.DepthCurve.BottomDepth)
                {
                    topDepth = settings.Well.DefaultCurveSet.DepthCurve.BottomDepth - interval;
                }
                return topDepth;
            }
            // The value is stored unclamped, and clamping happens only on read.
            set
            {
                double d = Math.Abs(topDepth - value);
                if (topDepth != value && d > ConsiderDirtyIfDepthsDifferByAmount)
                {
                    dirty = true;
                }
                topDepth = value;
            }
        }

        public double BottomDepth
        {
            // The bottom is TopDepth plus the interval, capped at the bottom of the depth curve.
            // For example, a top of 1000 with an interval of 2 gives 1002.
            get
            {
                Unit unit = GetDepthUnitForWell(this.settings.Well);
                double interval = (double)DepthInterval.GetValue(unit);
                if (TopDepth + interval > settings.Well.DefaultCurveSet.DepthCurve.BottomDepth)
                {
                    return settings.Well.DefaultCurveSet.DepthCurve.BottomDepth;
                }
                return TopDepth + interval;
            }
        }
        public double MiddleDepth
        {
            get
            {
                // For example, a window from 1000 to 1002 gives a middle depth of 1001.
                return (TopDepth + (BottomDepth - TopDepth) / 2);
            }
        }
        [XmlIgnore]
        public Scalar DepthInterval
        {
            get
            {
                return depthInterval;
            }
            set
            {
                if (value.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches)) >= minDepthInterval.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches)))
                {
                    if (depthInterval != value)
                    {
                        this.dirty = true;
                    }
                    this.depthInterval = value;
                }
            }
        }
        [XmlIgnore]
        public Unit DepthIntervalUnit
        {
            // This changes the unit on the existing interval object in place rather than replacing
            // it. No minimum check is applied.
            set 
            {
                if (depthInterval.Unit != value)
                {
                    this.dirty = true;
                }
                depthInterval.Unit = value;
            }
        }
        [XmlIgnore]
        public double DepthIntervalValue
        {
            // The minimum is checked in the interval's current unit. The dirty flag is set only
            // for changes larger than 0.01, so going from 2 to 2.005 is stored without marking
            // dirty.
            set 
            {
                if (value >= minDepthInterval.GetValue(depthInterval.Unit))
                {
                    double d = Math.Abs(depthInterval.Value - value);
                    if (depthInterval.Value != value && d>0.01)
                    {
                        this.dirty = true;
                    }
                    depthInterval.Value = value;
                }
            }
        }
        /// <summary>
        /// The setter replaces the interval with an inch-based scalar through DepthInterval, so
        /// that setter's minimum check and dirty rule still apply.
        /// </summary>
        public double DepthIntervalInches
        {
            get
            {
                return depthInterval.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches));
            }
            set 
            { 
                this.DepthInterval = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), value); 
            }
        }

        public int MaxNumberDataLevelsDisplayed
        {
            get
            {
                return maxNumberDataLevelsDisplayed;
            }
            // Values outside MinNumberDataLevels to MaxNumberDataLevels are silently ignored.
            set
            {
                if (value <= MaxNumberDataLevels && value >= MinNumberDataLevels)
                {
                    if (maxNumberDataLevelsDisplayed != value)
                    {
                        this.dirty = true;
                    }
                    this.maxNumberDataLevelsDisplayed = value;
                }
            }
        }

        private bool highlightIntervalOnPlot;
        public bool HighlightIntervalOnPlot
        {
            // The getter reports the stored flag only when the chart is not Monochrome and the
            // linked plot is still active. A read can therefore return false while the field is
            // true.
            set
            {
                if (highlightIntervalOnPlot != value)
                {
                    dirty = true;
                    highlightIntervalOnPlot = value;
                    if (operationModeChanged != null)
                    {
                        operationModeChanged();
                    }
                }
            }
            get
            {
                ILogPlotManager manager = ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<ILogPlotManager>();
                if (this.settings.ChartMode != AppConstants.Logplot.ChartMode.Monochrome && manager.IsPlotStillActive(this.PlotUniqueID) && highlightIntervalOnPlot)
                {
                    return true;
                }
                return false;
            }
        }
        private bool syncScrollingWithPlot;
        public bool SyncScrollingWithPlot
        {
            // This follows the same rules as HighlightIntervalOnPlot. The getter's false result
            // also turns off ShouldRespondToScrollEvent and FreeScrollSyncWithPlot.
            set
            {
                if (syncScrollingWithPlot != value)
                {
                    dirty = true;
                    syncScrollingWithPlot = value;
                    if (operationModeChanged != null)
                    {
                        operationModeChanged();
                    }
                }
            }
            get
            {
                ILogPlotManager manager = ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<ILogPlotManager>();
                if (this.settings.ChartMode != AppConstants.Logplot.ChartMode.Monochrome && manager.IsPlotStillActive(this.PlotUniqueID) && syncScrollingWithPlot)
                {
                    return true;
                }
                return false;
            }
        }

        [XmlIgnore]
        public bool FreeScrollSyncWithPlot
        {
            get
            {
                return this.Mode == OperationMode.FreeScroll && this.SyncScrollingWithPlot;
            }
        }

        /// <summary>
        /// The well's default depth curve has a units string, which is parsed within the Distance
        /// category. The depth getters use the result to convert the interval into the well's depth
        /// unit.
        /// </summary>
        public Unit GetDepthUnitForWell(IWell well)
        {
            UnitCategory category = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Distance);
            string depthUnits = well.DefaultCurveSet.DepthCurve.Units;
            Unit unit = category.GetUnitFromString(depthUnits);
            return unit;
        }

        /// <summary>
        /// This method must run before the depth, highlight or sync getters, because they
        /// dereference the stored settings. The curve field is assigned directly, which bypasses
        /// the Curve setter and leaves CurveName unchanged. The dirty flag is then set
        /// unconditionally.
        /// </summary>
        internal void Fixup(SegmentedCrossSectionSettings settings)
        {
            this.settings = settings;
            if (settings.Well != null)
            {
                if (string.IsNullOrEmpty(settings.InteractionSettings.CurveName) == false)
                {
                    curve = settings.Well.FindCurve(settings.InteractionSettings.CurveName, true);
                }
            }
            dirty = true;
        }

    }
}
