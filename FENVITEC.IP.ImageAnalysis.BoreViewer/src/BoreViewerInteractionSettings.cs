/*
 * Holds the bore viewer's scroll and display state: the operation mode, the top of the scroll
 * window, the window height, the number of data levels shown and the plot-link flags. It turns
 * that state into the depth range to draw. Fixup must attach the owning BoreViewerSettings before
 * any depth getter runs, because those getters read the well's default depth curve from it to
 * clamp the window. The CurrentDrawing properties pick either the scroll window or the extent of
 * the selected picks, depending on the mode, and the range tests compare pick and trace depths
 * against that result. Setters raise the shared dirty flag only on real changes; mode, highlight
 * and sync changes also call the OperationModeChanged callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

using FENVITEC.IP.Charting.Helpers;
using FENVITEC.IP.Event;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.LogPlot;
using FENVITEC.IP.Units;
using FENVITEC.IP.Services.Interfaces.HighlightablePlot;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{

    public class BoreViewerInteractionSettings : IHighlightablePlotInteractionSettings
    {
        /// <summary>
        /// Tolerance used by the TopDepth setter. A move of 0.05 or less is still stored but does
        /// not raise dirty, so going from 100.00 to 100.04 is not reported as a change.
        /// </summary>
        public const double ConsiderDirtyIfDepthsDifferByAmount = .05;
        private BoreViewerSettings settings;
        /// <summary>
        /// Each instance gets its own id. The plot checks pass it to
        /// ILogPlotManager.IsPlotStillActive to tell whether the linked log plot is still open.
        /// </summary>
        private Guid plotUniqueID = Guid.NewGuid();
        private OperationMode operationMode = OperationMode.FreeScroll;
        /// <summary>
        /// Double.MinValue marks the top as not yet set. The TopDepth getter replaces it with the
        /// depth curve top on first read.
        /// </summary>
        private double topDepth = Double.MinValue;
        /// <summary>
        /// Window height, in the depth unit. The DepthInterval setters reject any height below
        /// minDepthInterval, which starts at 0.25.
        /// </summary>
        private Scalar depthInterval = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Depth), 2);
        private Scalar minDepthInterval = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Depth), .25);
        /// <summary>
        /// Only the MaxNumberDataLevelsDisplayed setter enforces the range minNumberDataLevels to
        /// maxNumberDataLevels, inclusive; the initializer is not checked.
        /// </summary>
        private int maxNumberDataLevelsDisplayed = 40; // always less than or equal to maxNumberDataLevels
        private int maxNumberDataLevels = 2000; // how many zoom levels of data are defined
        private int minNumberDataLevels = 1; // how many zoom levels of data are defined at a minimum
        private bool highlightIntervalOnPlot;
        private bool syncScrollingWithPlot;
        /// <summary>
        /// Raised by setters on a real change and by Fixup. Nothing in this class lowers it except
        /// an outside call to the Dirty setter.
        /// </summary>
        private bool dirty;
        /// <summary>
        /// Double.MinValue until a caller assigns it; this class only stores it.
        /// </summary>
        private double currentDepth = Double.MinValue;
        private DisplayPickPropertiesForm displayPickProperties;
        private GetHighlightColorForBoreViewer getColorForBoreViewer;
        private OperationModeChange operationModeChanged;

        /// <summary>
        /// Determines if the BoreViewer should display pick properties because
        /// a point was unselected.
        /// </summary>
        /// <value>The display pick properties.</value>
        [XmlIgnore]
        public DisplayPickPropertiesForm DisplayPickProperties
        {
            get { return displayPickProperties; }
            set { displayPickProperties = value; }
        }

        [XmlIgnore]
        public bool IsThereAnyDataToDisplay
        {
            get
            {
                // Only the active-picks mode depends on the selection: with no selected data types
                // it reports false, and every other mode reports true. Reading Mode here may
                // itself switch DataInPlot to FreeScroll.
                if (Mode == OperationMode.DataInActivePicks && settings.PickSet.SelectedDataTypes.Count <= 0) { return false; }

                return true;
            }
        }

        [XmlIgnore]
        public bool IsThereAPickSet
        {
            get
            {
                if (settings.ToolSettings.PickSetID.Equals(Guid.Empty)) { return false; }

                return true;
            }
        }

        /// <summary>
        /// Returns the top depth (assuming that the pick set is loaded) of selected breakouts, picks, and trace points.
        /// </summary>
        [XmlIgnore]
        private double CurrentActivePicksTopDepth
        {
            get
            {
                // Finds the shallowest top over the selected data types, converted to well depth
                // units, with Double.MinValue as the not-yet-found sentinel, then raises it to the
                // depth curve top if shallower. With no selection the sentinel survives the loop
                // and the clamp turns it into the curve top.
                double topDepth = Double.MinValue;
                if (settings != null)
                {
                    double measuredDepthInWellsUnits;
                    foreach (PickBase dataType in settings.PickSet.SelectedDataTypes)
                    {
                        measuredDepthInWellsUnits = DataHelper.GetMeasuredDepthInWellsUnits(settings.Well, this.GetTopDepthForDataType(dataType));
                        if (measuredDepthInWellsUnits < topDepth || topDepth == Double.MinValue)
                        {
                            topDepth = measuredDepthInWellsUnits;
                        }
                    }
                }

                if (topDepth < settings.Well.DefaultCurveSet.DepthCurve.TopDepth)
                {
                    topDepth = settings.Well.DefaultCurveSet.DepthCurve.TopDepth;
                }

                return topDepth;
            }
        }

        /// <summary>
        /// Returns the bottom depth (assuming that the pick set is loaded) of selected breakouts, picks, and trace points.
        /// </summary>
        [XmlIgnore]
        private double CurrentActivePicksBottomDepth
        {
            get
            {
                // Mirror of the top search: Double.MaxValue is the sentinel, the first data type
                // replaces it and later ones only push it deeper. For example, bottoms of 820 and
                // 845 give 845, cut to the curve bottom if that is shallower. No selection yields
                // the curve bottom.
                double bottomDepth = Double.MaxValue;
                if (settings != null)
                {
                    double measuredDepthInWellsUnits;
                    foreach (PickBase dataType in settings.PickSet.SelectedDataTypes)
                    {
                        measuredDepthInWellsUnits = DataHelper.GetMeasuredDepthInWellsUnits(settings.Well, GetBottomDepthForDataType(dataType));
                        if (measuredDepthInWellsUnits > bottomDepth || bottomDepth == Double.MaxValue)
                        {
                            bottomDepth = measuredDepthInWellsUnits;
                        }
                    }
                }

                if (bottomDepth > settings.Well.DefaultCurveSet.DepthCurve.BottomDepth)
                {
                    bottomDepth = settings.Well.DefaultCurveSet.DepthCurve.BottomDepth;
                }

                return bottomDepth;
            }
        }

        [XmlIgnore]
        public double CurrentDrawingTopDepth
        {
            get
            {
                // Reads mode and window through settings.InteractionSettings rather than this
                // instance's fields. FreeScroll draws the scroll window; DataInPlot starts at the
                // picks' top only when it lies inside the window, else at the window top;
                // DataInActivePicks and None start at the picks' top. Example: window 100–102 with
                // picks top 101.3 gives 101.3, and picks top 95 gives 100.
                if (settings.InteractionSettings.Mode == OperationMode.FreeScroll)
                {
                    return settings.InteractionSettings.TopDepth;
                }
                else if (settings.InteractionSettings.Mode == OperationMode.DataInPlot)
                {
                    double currentTopDepth = this.CurrentActivePicksTopDepth;
                    if (currentTopDepth < settings.InteractionSettings.TopDepth || currentTopDepth > settings.InteractionSettings.BottomDepth)
                    {
                        return settings.InteractionSettings.TopDepth;
                    }
                    else
                    {
                        return currentTopDepth;
                    }
                }
                else
                {
                    return this.CurrentActivePicksTopDepth;
                }
            }
        }

        [XmlIgnore]
        public double CurrentDrawingBottomDepth
        {
            get
            {
                // Same choice as CurrentDrawingTopDepth, applied to the bottom. In DataInPlot the
                // two ends are tested separately, so the drawn range can run from window top to
                // picks bottom, or from picks top to window bottom.
                if (settings.InteractionSettings.Mode == OperationMode.FreeScroll)
                {
                    return settings.InteractionSettings.BottomDepth;
                }
                else if (settings.InteractionSettings.Mode == OperationMode.DataInPlot)
                {
                    double currentBottomDepth = this.CurrentActivePicksBottomDepth;
                    if (currentBottomDepth < settings.InteractionSettings.TopDepth || currentBottomDepth > settings.InteractionSettings.BottomDepth)
                    {
                        return settings.InteractionSettings.BottomDepth;
                    }
                    else
                    {
                        return currentBottomDepth;
                    }
                }
                else
                {
                    return this.CurrentActivePicksBottomDepth;
                }
            }
        }

        [XmlIgnore]
        public double CurrentDrawingMidPoint
        {
            get
            {
                double topDepth = CurrentDrawingTopDepth;
                double bottomDepth = CurrentDrawingBottomDepth;
                // Halfway point of the drawn range, e.g. 100 to 102 gives 101.
                return topDepth + ((bottomDepth - topDepth) / 2);
            }
        }

        [XmlIgnore]
        public double CurrentDepth
        {
            get { return currentDepth; }
            set { currentDepth = value; }
        }

        [XmlIgnore]
        public GetHighlightColorForBoreViewer HighlightColorForBoreViewer
        {
            get { return getColorForBoreViewer; }
            set { getColorForBoreViewer = value; }
        }

        // This will be used when we're highlighting a plot
        [XmlIgnore]
        public Guid PlotUniqueID
        {
            get { return plotUniqueID; }
            set { plotUniqueID = value; }
        }

        [XmlIgnore]
        internal bool ShouldRespondToScrollEvent
        {
            get
            {
                // We need to take this one step further... to see if the plot is still open
                if (ServiceContainer.Instance.GetService<ILogPlotManager>().IsPlotStillActive(this.PlotUniqueID))
                {
                    // Responds only while the linked plot is open and either the viewer
                    // free-scrolls with sync on or shows data in the plot. SyncScrollingWithPlot
                    // checks the plot again and also returns false for ImageWell charts.
                    if ((this.Mode == OperationMode.FreeScroll && this.SyncScrollingWithPlot) || this.Mode == OperationMode.DataInPlot)
                    {
                        // Yes we still want to try and respond to this event message
                        return true;
                    }
                    else
                    {
                        // We don't want to respond to this event message
                        return false;
                    }
                }
                else
                {
                    // We don't want to respond to this event message
                    return false;
                }
            }
        }

        [XmlIgnore]
        public OperationModeChange OperationModeChanged
        {
            get { return operationModeChanged; }
            set { operationModeChanged = value; }
        }

        public int MaxNumberDataLevels
        {
            get { return maxNumberDataLevels; }
        }

        public int MinNumberDataLevels
        {
            get { return minNumberDataLevels; }
        }

        [XmlIgnore]
        public bool Dirty
        {
            get { return dirty; }
            set { dirty = value; }
        }

        public OperationMode Mode
        {
            get
            {
                // If DataInPlot, but we are not connected to any logplot, switch to FreeScroll
                if (this.operationMode == OperationMode.DataInPlot)
                {
                    // Goes through the Mode setter, so merely reading Mode can mark the settings
                    // dirty and fire OperationModeChanged.
                    if (!ServiceContainer.Instance.GetService<ILogPlotManager>().IsPlotStillActive(this.PlotUniqueID))
                    {
                        this.Mode = OperationMode.FreeScroll;
                    }
                }

                return this.operationMode;
            }
            set
            {
                // Equal values are ignored. On a real change the mode is stored before the
                // callback runs, so the callback sees the new mode.
                if (this.operationMode != value)
                {
                    this.dirty = true;
                    this.operationMode = value;
                    if (this.operationModeChanged != null)
                    {
                        operationModeChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Top Depth will now calulate based on the well's top depth using the settings min max ranging functionality
        /// </summary>
        public double TopDepth
        {
            get
            {
                // Clamps the stored top so the whole window fits on the well's default depth
                // curve, and writes the result back into the field. The interval is converted to
                // the well's depth unit first. Example: curve 100–500 with a 2-unit window turns
                // an unset top into 100 and a top of 499 into 498. The bottom clamp runs last, so
                // a window longer than the curve puts the top above the curve top.
                Unit wellsDepthUnit = DataHelper.GetDepthUnitForWell(this.settings.Well);
                double depthSpan = this.depthInterval.GetValue(wellsDepthUnit);

                if (this.topDepth == Double.MinValue || this.topDepth < this.settings.Well.DefaultCurveSet.DepthCurve.TopDepth)
                {
                    this.topDepth = this.settings.Well.DefaultCurveSet.DepthCurve.TopDepth;
                }

                if ((this.topDepth + depthSpan) > this.settings.Well.DefaultCurveSet.DepthCurve.BottomDepth)
                {
                    this.topDepth = this.settings.Well.DefaultCurveSet.DepthCurve.BottomDepth - depthSpan;
                }

                return this.topDepth;
            }

            set
            {
                // If the new value is different from the old value, flag as dirty
                double difference = Math.Abs(this.topDepth - value);
                // Any value is stored unclamped; clamping happens on the next read. Only a change
                // larger than ConsiderDirtyIfDepthsDifferByAmount raises dirty.
                if (this.topDepth != value && difference > ConsiderDirtyIfDepthsDifferByAmount)
                {
                    this.dirty = true;
                }

                this.topDepth = value;
            }
        }

        public double BottomDepth
        {
            get
            {
                Unit wellsDepthUnit = DataHelper.GetDepthUnitForWell(this.settings.Well);
                double depthSpan = this.depthInterval.GetValue(wellsDepthUnit);

                // Bottom is the clamped TopDepth plus the interval in well units, capped at the
                // curve bottom. For example, top 498 with span 2 on a curve ending at 500 gives
                // 500.
                if ((this.TopDepth + depthSpan) > this.settings.Well.DefaultCurveSet.DepthCurve.BottomDepth)
                {
                    return this.settings.Well.DefaultCurveSet.DepthCurve.BottomDepth;
                }
                return this.TopDepth + depthSpan;
            }
        }

        public double MiddleDepth
        {
            get
            {
                // Midpoint of the clamped window, e.g. top 250 with span 3 gives 251.5.
                return this.TopDepth + ((this.BottomDepth - this.TopDepth) / 2);
            }
        }

        [XmlIgnore]
        public Scalar DepthInterval
        {
            get { return this.depthInterval; }
            set
            {
                // When the new value's unit and the minimum's unit both convert to the Length
                // unit, the two are compared in that unit, and a smaller value is silently
                // ignored. Otherwise the interval and minimum are reset to 2 and 0.25 in the
                // well's depth unit, and the new value is compared by raw number without unit
                // conversion.
                if (value.Unit.CanConvert(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Length)) &&
                    this.minDepthInterval.Unit.CanConvert(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Length)))
                {
                    if (value.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Length)) >= this.minDepthInterval.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Length)))
                    {
                        if (this.depthInterval != value)
                        {
                            this.dirty = true;
                        }
                        this.depthInterval = value;
                    }
                }
                // we had to change the DepthInterval setings prior to 4.0.2.16 that did 
                // not have the proper defaults in place.  Had to be this or breaks users data
                else
                {
                    // THIS will override settings for files before 4.0.2.16 to use current default settings
                    this.depthInterval = new Scalar(DataHelper.GetDepthUnitForWell(this.settings.Well), 2);
                    this.minDepthInterval = new Scalar(DataHelper.GetDepthUnitForWell(this.settings.Well), .25);

                    // The reset above has already replaced depthInterval. A rejected value
                    // therefore leaves the 2-unit default in place, and the dirty test compares
                    // against that default.
                    if (value.Value >= this.minDepthInterval.Value)
                    {
                        if (this.depthInterval != value)
                        {
                            this.dirty = true;
                        }
                        this.depthInterval = value;
                    }
                }
            }
        }

        [XmlIgnore]
        public Unit DepthIntervalUnit
        {
            set
            {
                // Relabels the unit without converting the number, so an interval of 2 keeps the
                // value 2 in the new unit. No minimum check is made here.
                if (this.depthInterval.Unit != value) { this.dirty = true; }
                this.depthInterval.Unit = value;
            }
        }

        [XmlIgnore]
        public double DepthIntervalValue
        {
            set
            {
                // The minimum is converted into the interval's current unit before comparing, and
                // smaller values are dropped. Changes of 0.01 or less are stored without raising
                // dirty.
                if (value >= this.minDepthInterval.GetValue(this.depthInterval.Unit))
                {
                    double difference = Math.Abs(this.depthInterval.Value - value);
                    if (this.depthInterval.Value != value && difference > .01)
                    {
                        this.dirty = true;
                    }
                    this.depthInterval.Value = value;
                }
            }
        }

        public double DepthIntervalInches
        {
            // DepthInterval is XmlIgnored, so this Length-unit number is the form XmlSerializer
            // writes and reads. Its setter goes through DepthInterval, including the minimum
            // check.
            get { return this.depthInterval.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Length)); }
            set { DepthInterval = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Length), value); }
        }

        public int MaxNumberDataLevelsDisplayed
        {
            get { return this.maxNumberDataLevelsDisplayed; }
            set
            {
                // Values outside 1 to 2000 are silently ignored; 0 or 2001 leave the current count
                // unchanged.
                if (value <= this.MaxNumberDataLevels && value >= this.MinNumberDataLevels)
                {
                    if (this.maxNumberDataLevelsDisplayed != value)
                    {
                        this.dirty = true;
                    }
                    this.maxNumberDataLevelsDisplayed = value;
                }
            }
        }

        public bool HighlightIntervalOnPlot
        {
            get
            {
                // The stored flag counts only when the chart mode is not ImageWell and the linked
                // plot is still open. XmlSerializer reads this getter, so the saved value is the
                // filtered one rather than the raw field.
                if (this.settings.ChartMode != AppConstants.Logplot.ChartMode.ImageWell
                    && ServiceContainer.Instance.GetService<ILogPlotManager>().IsPlotStillActive(this.PlotUniqueID)
                    && this.highlightIntervalOnPlot)
                {
                    return true;
                }

                return false;
            }

            set
            {
                // Stores the raw flag whatever the chart mode or plot state, and reuses the
                // OperationModeChanged callback to announce the change.
                if (this.highlightIntervalOnPlot != value)
                {
                    this.dirty = true;
                    this.highlightIntervalOnPlot = value;
                    if (this.operationModeChanged != null)
                    {
                        operationModeChanged();
                    }
                }
            }
        }

        public bool SyncScrollingWithPlot
        {
            get
            {
                // Filtered like HighlightIntervalOnPlot: ImageWell charts and closed plots read
                // false.
                if (this.settings.ChartMode != AppConstants.Logplot.ChartMode.ImageWell
                    && ServiceContainer.Instance.GetService<ILogPlotManager>().IsPlotStillActive(this.PlotUniqueID)
                    && this.syncScrollingWithPlot)
                {
                    return true;
                }
                return false;
            }

            set
            {
                // Same pattern as HighlightIntervalOnPlot: the raw flag is stored, dirty is raised
                // and OperationModeChanged is called.
                if (this.syncScrollingWithPlot != value)
                {
                    this.dirty = true;
                    this.syncScrollingWithPlot = value;
                    if (this.operationModeChanged != null)
                    {
                        operationModeChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Consolidates the should do update logic - This indicates FreeScroll and SyncScrolling are both true
        /// </summary>
        [XmlIgnore]
        public bool FreeScrollSyncWithPlot
        {
            get
            {
                return this.Mode == OperationMode.FreeScroll && SyncScrollingWithPlot;
            }
        }

        [XmlIgnore]
        public bool DataInPlotMode
        {
            get
            {
                // True only when DataInPlot drawing has fallen back to the scroll window at both
                // ends. That happens when the picks' top and bottom each lie outside the window or
                // coincide with its edges.
                return (this.Mode == OperationMode.DataInPlot && CurrentDrawingTopDepth == TopDepth && CurrentDrawingBottomDepth == BottomDepth);
            }
        }

        /// <summary>
        /// This checks to see if the breakout's top or bottom depth fall within the viewable range
        /// </summary>
        /// <param name="dataType">The data type to check</param>
        /// <returns>true (at least part of the data type is on this plot), false (the data type doesn't touch this plot)</returns>
        public bool IsDataTypeInCurrentDepthRange(PickBase dataType)
        {
            // Converts the data type's padded extent to well units, then tests three overlap
            // cases: it spans the whole drawn range, its top lies inside, or its bottom lies
            // inside. The second case reads the bottom through settings.InteractionSettings.
            // Example: drawn range 100–102 with a pick at 101.5–104 passes on its top; a pick at
            // 98–99 fails all three.
            double topDepth = DataHelper.GetMeasuredDepthInWellsUnits(settings.Well, this.GetTopDepthForDataType(dataType));
            double bottomDepth = DataHelper.GetMeasuredDepthInWellsUnits(settings.Well, this.GetBottomDepthForDataType(dataType));

            // above and below (large)
            if (topDepth <= this.CurrentDrawingTopDepth && bottomDepth >= this.CurrentDrawingBottomDepth)
            {
                return true;
            }
            // In the middle
            if (topDepth >= this.CurrentDrawingTopDepth && topDepth <= settings.InteractionSettings.CurrentDrawingBottomDepth)
            {
                return true;
            }
            if (bottomDepth >= this.CurrentDrawingTopDepth && bottomDepth <= this.CurrentDrawingBottomDepth)
            {
                return true;
            }

            // must be outside the viewable range
            return false;
        }

        public bool IsKeySeatTraceInCurrentDepthRange(KeySeatType keySeat, Trace trace)
        {
            // A keyseat trace counts only when its keyseat overlaps the drawn range and the
            // trace's first point, in well units, lies inside that range. Later points of the
            // trace are not consulted.
            if (IsDataTypeInCurrentDepthRange(keySeat))
            {
                RelativeLocation mdLocation = trace.Points[0];
                double mdValue = DataHelper.GetMeasuredDepthInWellsUnits(settings.Well, mdLocation.MeasuredDepth);

                // Trace depth in the middle
                if (mdValue >= this.CurrentDrawingTopDepth && mdValue <= this.CurrentDrawingBottomDepth)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        private Scalar GetTopDepthForDataType(PickBase dataType)
        {
            // Breakout axes with a height are padded upward by half the height, so top 100 with
            // height 4 gives 98.
            BreakoutAxis breakoutAxisType = dataType as BreakoutAxis;
            if (breakoutAxisType != null && breakoutAxisType.Height != null)
            {
                Scalar value = breakoutAxisType.TopDepth - (((NumericMeasurement)breakoutAxisType.Height).Value / 2);
                return value;
            }

            KeySeatType keySeatType = dataType as KeySeatType;
            // For keyseats with selected traces, the top comes from the shallowest selected trace,
            // moved up by half the gap to its neighbour in keySeatType.Traces. Example: traces at
            // 10, 12 and 15, with 12 the shallowest selected, give 12 − 2/2 = 11.
            if (keySeatType != null && keySeatType.SelectedTraces.Count > 0)
            {
                // get a sorted list of selected traces
                List<Trace> selectedTraces = new List<Trace>();
                foreach (Trace trace in keySeatType.SelectedTraces)
                {
                    selectedTraces.Add(trace);
                }
                selectedTraces.Sort(this.ListTraceSortByDepth);

                // use the first
                {
                    Trace firstTrace = selectedTraces[0];

                    double md = 0, diffPrevious = 0, diffNext = 0;
                    Unit mdUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MeasuredDepth);
                    this.GetDistancesFromNearestTraces(keySeatType.Traces, firstTrace, mdUnit, ref md, ref diffPrevious, ref diffNext);
                    // With no earlier neighbour, the 0.5 default makes the pad 0.25, so a lone
                    // trace at 100 starts at 99.75. A gap to the previous trace of zero or less
                    // falls back to half the next gap.
                    if (diffPrevious > 0)
                        return new Scalar(mdUnit, md - (diffPrevious / 2));

                    return new Scalar(mdUnit, md - (diffNext / 2));
                }
            }

            // Other data types, and keyseats with no selected trace, use the depth stored on the
            // pick.
            return dataType.TopDepth;
        }

        private Scalar GetBottomDepthForDataType(PickBase dataType)
        {
            // Mirror of GetTopDepthForDataType: breakouts pad downward by half the height.
            // Keyseats use the deepest selected trace plus half the gap to the next trace, so
            // traces at 10, 12 and 15 with 12 deepest selected give 13.5. They fall back to half
            // the previous gap when there is no next gap.
            BreakoutAxis breakoutAxisType = dataType as BreakoutAxis;
            if (breakoutAxisType != null && breakoutAxisType.Height != null)
            {
                Scalar value = breakoutAxisType.BottomDepth + (((NumericMeasurement)breakoutAxisType.Height).Value / 2);
                return value;
            }

            KeySeatType keySeatType = dataType as KeySeatType;
            if (keySeatType != null && keySeatType.SelectedTraces.Count > 0)
            {
                // get a sorted list of selected traces
                List<Trace> selectedTraces = new List<Trace>();
                foreach (Trace trace in keySeatType.SelectedTraces)
                {
                    selectedTraces.Add(trace);
                }
                selectedTraces.Sort(this.ListTraceSortByDepth);

                // use the last
                {
                    Trace lastTrace = selectedTraces[selectedTraces.Count - 1];

                    double md = 0, diffPrevious = 0, diffNext = 0;
                    Unit mdUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MeasuredDepth);
                    this.GetDistancesFromNearestTraces(keySeatType.Traces, lastTrace, mdUnit, ref md, ref diffPrevious, ref diffNext);
                    if (diffNext > 0)
                        return new Scalar(mdUnit, md + (diffNext / 2));

                    return new Scalar(mdUnit, md + (diffPrevious / 2));
                }
            }

            return dataType.BottomDepth;
        }

        private void GetDistancesFromNearestTraces(List<Trace> sortedTraces, Trace trace, Unit unit, ref double value, ref double diffPrevious, ref double diffNext)
        {
            // Neighbours are taken by position in the list as passed, not re-sorted here, so the
            // gaps are depth gaps only when the list is already in depth order. A first or only
            // trace starts with both gaps at 0.5, and each gap is then replaced by the distance to
            // an existing neighbour. A gap with neither default nor neighbour keeps the caller's
            // value, which both callers set to 0.
            value = trace.Points[0].MeasuredDepth.GetValue(unit);

            // either single or first one
            if (sortedTraces.Count == 1 || sortedTraces.IndexOf(trace) == 0)
            {
                diffPrevious = .5;
                diffNext = .5;
            }

            // previous
            Trace traceToTheLeft = null;
            if (sortedTraces.IndexOf(trace) > 0)
            {
                traceToTheLeft = sortedTraces[sortedTraces.IndexOf(trace) - 1];
            }
            if (traceToTheLeft != null)
            {
                diffPrevious = value - traceToTheLeft.Points[0].MeasuredDepth.GetValue(unit);
            }

            // next
            Trace traceToTheRight = null;
            if (sortedTraces.IndexOf(trace) + 1 < sortedTraces.Count)
            {
                traceToTheRight = sortedTraces[sortedTraces.IndexOf(trace) + 1];
            }
            if (traceToTheRight != null)
            {
                diffNext = traceToTheRight.Points[0].MeasuredDepth.GetValue(unit) - value;
            }

        }

        private int ListTraceSortByDepth(Trace trace1, Trace trace2)
        {
            // Ascending order of first-point measured depth, in the shape List.Sort expects.
            Unit mdUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MeasuredDepth);
            return trace1.Points[0].MeasuredDepth.GetValue(mdUnit).CompareTo(trace2.Points[0].MeasuredDepth.GetValue(mdUnit));
        }

        internal void Fixup(BoreViewerSettings settings)
        {
            // Attaches the owning settings that the depth and mode getters read, and marks dirty.
            // It must run before those getters are used.
            this.settings = settings;
            this.dirty = true;
        }

        public delegate void DisplayPickPropertiesForm();

        public delegate Color GetHighlightColorForBoreViewer(IHighlightablePlot boreViewer);
        /// <summary>
        /// None has no branch of its own; the CurrentDrawing getters treat it like
        /// DataInActivePicks.
        /// </summary>
        public enum OperationMode
        {
            None,
            FreeScroll,
            DataInPlot,
            DataInActivePicks,
        };

        public delegate void OperationModeChange();
    }
}
