using System;
using System.Linq;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.HighlightablePlot;
using FENVITEC.IP.Services.Interfaces.LogPlot;

using FENVITEC.IP.API;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using System.Xml.Serialization;

namespace FENVITEC.IP.Charting.HistogramCrossSection.Settings
{
    /// <summary>
    /// This clase contains the information from what th user is driving the HistogramCrossSection, the well on which he wants to draw and what
    /// part it is of the well he wants to see on the screen
    /// This is a model, any class that wants to persist it needs to have a member of this type
    /// </summary>
    public class HistogramCrossSectionInteractionSettings : IHighlightablePlotInteractionSettings
    {
        /// <summary>
        /// The consider dirty if depths differ by amount
        /// </summary>
        public const double ConsiderDirtyIfDepthsDifferByAmount = 0.05;

        /// <summary>
        /// Plot Operation mode
        /// </summary>
        public enum OperationMode
        {
            /// <summary>
            /// The none
            /// </summary>
            None,

            /// <summary>
            /// The free scroll
            /// </summary>
            FreeScroll,

            /// <summary>
            /// The data in plot
            /// </summary>
            DataInPlot,
        };

        /// <summary>
        /// The Histogram settings
        /// </summary>
        private HistogramCrossSectionSettings settings;
        /// <summary>
        /// the ICurve that the Histogram has been crosseded for.
        /// </summary>
        private ICurve curve;


        /// <summary>
        /// The curve name
        /// </summary>
        private String curveName;

        /// <summary>
        /// This is a delegate definition for the event raised when we change the operation mode
        /// </summary>
        public delegate void OperationModeChange();
        /// <summary>
        /// Raised only from setters when Mode, HighlightIntervalOnPlot or SyncScrollingWithPlot
        /// actually changes value.
        /// </summary>
        private OperationModeChange operationModeChanged;

        /// <summary>
        /// if the user wants to and the HistogramCrossSections is on DataInPlot, the area on the screen where we are
        /// should be highlighted
        /// </summary>
        private Boolean highlightIntervalOnPlot;
        /// <summary>
        /// if the user wants to and we are on free scroll mode, the view should move aver the plot following what we are seing.
        /// </summary>
        private Boolean syncScrollingWithPlot;

        /// <summary>
        /// should a change be made to anyone of the before mentioned members
        /// </summary>
        private Boolean dirty;
        private IHighlightColorProvider highlightColorProvider;

        /// <summary>
        /// this is an unique identification for every specific plot this settings is in,
        /// it's used so the quiery of the mode and the events subscribed for the plot are all as specific as needed
        /// </summary>
        private Guid plotUniqueID = Guid.NewGuid();

        /// <summary>
        /// the mode the we are on for visualising the plot
        /// </summary>
        private OperationMode operationMode = OperationMode.FreeScroll;
        /// <summary>
        /// the top depth we are seing of the plot, not necessary the top of the plot
        /// </summary>
        private double topDepth = Double.MinValue;
        /// <summary>
        /// the interval of depth there is on the plot Rectangle
        /// </summary>
        private Scalar depthInterval = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet), 2.0);
        /// <summary>
        /// the minimum depth interval possible
        /// </summary>
        private Scalar minDepthInterval = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet), 0.0);

        /// <summary>
        /// number of levels to show in the plot per area of the rectangle showed 
        /// </summary>
        private int maxNumberDataLevelsDisplayed = 40;
        /// <summary>
        /// The maximum value to show
        /// </summary>
        private int maxNumberDataLevels = 2000;
        /// <summary>
        /// The minimum value to show
        /// </summary>
        private int minNumberDataLevels = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="HistogramCrossSectionInteractionSettings"/> class.
        /// </summary>
        public HistogramCrossSectionInteractionSettings()
        {
            // Dirty starts false; Fixup sets it to true once the settings are attached.
            this.OperationModeChanged = null;
            this.Dirty = false;
            this.HighlightColorProvider = null;
        }

        #region public properties

        /// <summary>
        /// Gets or sets the curve.
        /// </summary>
        /// <value>The curve.</value>
        [XmlIgnore]
        public ICurve Curve
        {
            get
            {
                return curve;
            }
            set
            {
                if (curve != value)
                {
                    // Assigning the same curve does nothing, and so does not set dirty.
                    dirty = true;

                    curve = value;

                    // A null curve keeps the previous curveName, so Fixup can look that name up
                    // again later.
                    if (curve != null)
                        curveName = curve.FullName;
                }
            }
        }
        /// <summary>
        /// Gets or sets the name of the curve.
        /// </summary>
        /// <value>The name of the curve.</value>
        public string CurveName
        {
            get { return curveName; }
            set
            {
                curveName = value;
            }
        }

        /// <summary>
        /// Gets or sets the plot unique ID.
        /// </summary>
        /// <value>The plot unique ID.</value>
        [XmlIgnore]
        public Guid PlotUniqueID
        {
            get { return plotUniqueID; }
            set { plotUniqueID = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [should respond to scroll event].
        /// </summary>
        /// <value><c>true</c> if [should respond to scroll event]; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        internal bool ShouldRespondToScrollEvent
        {
            get
            {
                // True only while the linked log plot is still active, and then either in
                // DataInPlot or in FreeScroll with syncing turned on.
                if (FENVITEC.IP.Services.ServiceContainer.Instance.GetService<ILogPlotManager>().IsPlotStillActive(PlotUniqueID) &&
                    ((Mode == OperationMode.FreeScroll && SyncScrollingWithPlot) || Mode == OperationMode.DataInPlot))
                    return true;

                return false;
            }
        }


        /// <summary>
        /// Gets or sets the highlight color provider.
        /// </summary>
        /// <value>The highlight color provider.</value>
        [XmlIgnore]
        public IHighlightColorProvider HighlightColorProvider
        {
            get { return highlightColorProvider; }
            set { highlightColorProvider = value; }
        }

        /// <summary>
        /// Gets the maximum value to allow to be shown
        /// </summary>
        public int MaxNumberDataLevels { get { return maxNumberDataLevels; } }
        /// <summary>
        /// Gets the minimum value allows to be shown
        /// </summary>
        public int MinNumberDataLevels { get { return minNumberDataLevels; } }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="FENVITEC.IP.Charting.HistogramCrossSection.Settings.HistogramCrossSectionInteractionSettings"/> is dirty.
        /// </summary>
        /// <value><c>true</c> if dirty; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool Dirty
        {
            get{return dirty;}
            set{ dirty = value;}
        }

        /// <summary>
        /// Gets or sets the operation mode changed.
        /// </summary>
        /// <value>The operation mode changed.</value>
        [XmlIgnore]
        public OperationModeChange OperationModeChanged
        {
            get{return operationModeChanged;}
            set{operationModeChanged = value;}
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>The mode.</value>
        public OperationMode Mode
        {
            get 
            {
                // Reading Mode while in DataInPlot after the linked plot has closed drops back to
                // FreeScroll, which sets dirty and raises OperationModeChanged from inside this
                // getter.
                if (operationMode == OperationMode.DataInPlot && !FENVITEC.IP.Services.ServiceContainer.Instance.GetService<ILogPlotManager>().IsPlotStillActive(PlotUniqueID))
                    Mode = OperationMode.FreeScroll;

                return operationMode;
            }
            set 
            {
                if (operationMode != value)
                {
                    dirty = true;

                    operationMode = value;

                    if (operationModeChanged != null)
                        operationModeChanged.Invoke();
                }
            }
        }

        /// <summary>
        /// Gets or sets the top depth.
        /// </summary>
        /// <value>The top depth.</value>
        public double TopDepth
        {
            get
            {
                // This getter reads settings.Well, so it needs Fixup to have run first with a well
                // set.
                Unit curveDepthUnit = GetDepthUnitForWell(settings.Well);
                double dSpan = DepthInterval.GetValue(curveDepthUnit);

                //check for and reset the new top depth if needed
                if (topDepth == Double.MinValue || topDepth < settings.Well.DefaultCurveSet.DepthCurve.TopDepth)
                    topDepth = settings.Well.DefaultCurveSet.DepthCurve.TopDepth;

                // Keeps the whole window inside the well; for example, with the well bottom at
                // 1000 and a span of 2, a top of 999 becomes 998. This runs after the lower clamp,
                // so if the span is larger than the well, top can end up above the well's top
                // depth.
                if ((topDepth + dSpan) > settings.Well.DefaultCurveSet.DepthCurve.BottomDepth)
                    topDepth = settings.Well.DefaultCurveSet.DepthCurve.BottomDepth - dSpan;

                return topDepth;
            }
            set
            {
                double diff = Math.Abs(topDepth - value);
                // Changes of ConsiderDirtyIfDepthsDifferByAmount or less are stored but do not
                // trigger a redraw.
                if (topDepth != value && diff > ConsiderDirtyIfDepthsDifferByAmount)
                    dirty = true;

                topDepth = value;
            }
        }
        /// <summary>
        /// Gets the bottom depth.
        /// </summary>
        /// <value>The bottom depth.</value>
        public double BottomDepth
        {
            get
            {
                Unit curveDepthUnit = GetDepthUnitForWell(settings.Well);
                double dSpan = DepthInterval.GetValue(curveDepthUnit);

                // BottomDepth is clamped to the well bottom on its own, apart from the clamp in
                // TopDepth.
                if ((TopDepth + dSpan) > settings.Well.DefaultCurveSet.DepthCurve.BottomDepth)
                    return settings.Well.DefaultCurveSet.DepthCurve.BottomDepth;

                return TopDepth + dSpan;
            }
        }
        /// <summary>
        /// Gets the middle depth.
        /// </summary>
        /// <value>The middle depth.</value>
        public double MiddleDepth
        {
            get
            {
                // For example, Top 100 and Bottom 102 give a middle depth of 101.
                return TopDepth + ((BottomDepth - TopDepth) / 2);
            }
        }

        /// <summary>
        /// Gets or sets the depth interval.
        /// </summary>
        /// <value>The depth interval.</value>
        [XmlIgnore]
        public Scalar DepthInterval
        {
            get
            {
                return depthInterval;
            }
            set
            {
                // The two values are compared in inches so that intervals in different units can
                // be compared. A value below the minimum is ignored without any error.
                if (value.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches)) >= minDepthInterval.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches)))
                {
                    // This uses reference inequality on Scalar unless Scalar overloads !=, so a
                    // new object with the same value may still set dirty.
                    if (depthInterval != value)
                        dirty = true;

                    depthInterval = value;
                }
            }
        }
        /// <summary>
        /// Sets the depth interval unit.
        /// </summary>
        /// <value>The depth interval unit.</value>
        [XmlIgnore]
        public Unit DepthIntervalUnit
        {
            set
            {
                if (depthInterval.Unit != value)
                    dirty = true;

                // This changes the unit label on the existing Scalar without converting its
                // number.
                depthInterval.Unit = value;
            }
        }
        /// <summary>
        /// Sets the depth interval value.
        /// </summary>
        /// <value>The depth interval value.</value>
        [XmlIgnore]
        public double DepthIntervalValue
        {
            set
            {
                // The new value is taken in the current unit of depthInterval.
                if (value >= minDepthInterval.GetValue(depthInterval.Unit))
                {
                    double diff = Math.Abs(depthInterval.Value - value);
                    // Changes of 0.01 or less are stored but do not set dirty.
                    if (depthInterval.Value != value && diff > 0.01)
                        dirty = true;

                    depthInterval.Value = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the depth interval inches.
        /// </summary>
        /// <value>The depth interval inches.</value>
        public double DepthIntervalInches
        {
            get
            {
                return depthInterval.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches));
            }
            set
            {
                // This goes through DepthInterval, so the minimum check and the dirty rule apply.
                this.DepthInterval =
                    new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), value);
            }
        }

        /// <summary>
        /// Gets or sets the maximum number data levels displayed.
        /// </summary>
        /// <value>The maximum number data levels displayed.</value>
        public int MaxNumberDataLevelsDisplayed
        {
            get
            {
                return maxNumberDataLevelsDisplayed;
            }
            set
            {
                // Values outside MinNumberDataLevels to MaxNumberDataLevels (1 to 2000) are
                // ignored.
                if (value <= MaxNumberDataLevels && value >= MinNumberDataLevels)
                {
                    // The |= keeps dirty set if it was already true.
                    dirty |= maxNumberDataLevelsDisplayed != value;
                    maxNumberDataLevelsDisplayed = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [highlight interval on plot].
        /// </summary>
        /// <value><c>true</c> if [highlight interval on plot]; otherwise, <c>false</c>.</value>
        public Boolean HighlightIntervalOnPlot
        {
            get
            {
                // Always false for a Histogram chart or when the linked plot has closed, whatever
                // value was stored.
                return settings.ChartMode != AppConstants.Logplot.ChartMode.Histogram && FENVITEC.IP.Services.ServiceContainer.Instance.GetService<ILogPlotManager>().IsPlotStillActive(PlotUniqueID)
                    && highlightIntervalOnPlot;
            }

            set
            {
                if (highlightIntervalOnPlot != value)
                {
                    dirty = true;
                    highlightIntervalOnPlot = value;

                    // Listeners are told here as well as on a mode change, because highlighting
                    // and syncing affect how the plot reacts.
                    if (operationModeChanged != null)
                        operationModeChanged.Invoke();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [sync scrolling with plot].
        /// </summary>
        /// <value><c>true</c> if [sync scrolling with plot]; otherwise, <c>false</c>.</value>
        public Boolean SyncScrollingWithPlot
        {
            get
            {
                return settings.ChartMode != AppConstants.Logplot.ChartMode.Histogram && FENVITEC.IP.Services.ServiceContainer.Instance.GetService<ILogPlotManager>().IsPlotStillActive(PlotUniqueID)
                    && syncScrollingWithPlot;
            }

            set
            {
                if (syncScrollingWithPlot != value)
                {
                    dirty = true;
                    syncScrollingWithPlot = value;

                    if (operationModeChanged != null)
                        operationModeChanged.Invoke();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [free scroll sync with plot].
        /// </summary>
        /// <value><c>true</c> if [free scroll sync with plot]; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public Boolean FreeScrollSyncWithPlot
        {
            get
            {
                // This reads Mode, so it can also cause the switch back to FreeScroll.
                return Mode == OperationMode.FreeScroll && SyncScrollingWithPlot;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Gets the depth unit for well.
        /// </summary>
        /// <param name="well">The well.</param>
        /// <returns></returns>
        public Unit GetDepthUnitForWell(IWell well)
        {
            UnitCategory cat = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Depth);
            // The depth unit string comes from the well's default depth curve and is resolved
            // within the Depth category.
            string curveDepthUnit = well.DefaultCurveSet.DepthCurve.Units;
            return cat.GetUnitFromString(curveDepthUnit);
        }
        #endregion

        #region internals
        /// <summary>
        /// Fixups the specified settings.
        /// </summary>
        /// <param name="settings">The settings.</param>
        internal void Fixup(HistogramCrossSectionSettings settings)
        {
            // Attaching the settings is what lets TopDepth, BottomDepth and the highlight getters
            // work.
            this.settings = settings;

            // Only the stored name is used here, so after loading the curve is found again by
            // name; the Curve setter is bypassed, so curveName stays as it was.
            if (settings.Well != null && settings.InteractionSettings.CurveName != null && !String.IsNullOrEmpty(settings.InteractionSettings.CurveName))
            {
                this.curve = settings.Well.FindCurve(settings.InteractionSettings.CurveName, true);
            }

            // Always marked dirty so the first draw after Fixup recomputes.
            dirty = true;
        }
        #endregion
    }
}
