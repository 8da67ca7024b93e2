/*
 * Keeps the depth window, operation mode and display limits of a three-dimensional view, and
 * decides which picks fall inside the range being drawn. Fixup must attach the parent
 * ThreeDimensionalViewSettings first, because the depth, pick and flag getters read the well, pick
 * set and chart mode through it. TopDepth is clamped into the well's depth curve on every read,
 * and BottomDepth adds the depth interval to it. The CurrentDrawing properties choose, by mode,
 * between that window and the extent of the selected picks. Setters raise Dirty only on real
 * changes, and mode, highlight and sync changes also invoke the OperationModeChanged callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.LogPlot;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Charting.Helpers;


namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView
{
   [Serializable]
    public class ThreeDimensionalViewInteractionSettings
    {
        /// <summary>
        /// FreeScroll draws the scrolled window. DataInPlot uses a pick edge only when it lies
        /// inside that window and the window edge otherwise. Every other value, None included,
        /// falls through to the extent of the selected picks.
        /// </summary>
        public enum OperationMode
        {
            None,
            FreeScroll,
            DataInPlot,
            DataInActivePicks
        }

        public delegate void OperationModeChange();

        public delegate void DisplayPickPropertiesForm();

        public delegate Color GetHighlightColorForThreeDimensionalView(ThreeDimensionalView ThreeDimensionalView);

        /// <summary>
        /// Top-depth changes no larger than this, in the units TopDepth holds, keep the settings
        /// clean. Moving from 1000 to 1000.03 stays clean, while moving to 1000.1 sets Dirty.
        /// </summary>
        public const double ConsiderDirtyIfDepthsDifferByAmount = 0.05;
        private ThreeDimensionalViewSettings settings;
        private Guid plotUniqueID = Guid.NewGuid();
        private OperationMode operationMode = OperationMode.FreeScroll;
        /// <summary>
        /// double.MinValue marks an unset top, which the TopDepth getter replaces with the depth
        /// curve's top on the first read.
        /// </summary>
        private double topDepth = double.MinValue;
        /// <summary>
        /// Height of the scrolled window, 2 inches by default, converted into the well's depth unit
        /// whenever TopDepth or BottomDepth is read.
        /// </summary>
        private Scalar depthInterval = new Scalar(
            UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch), 2);
        /// <summary>
        /// Floor for the interval; the DepthInterval and DepthIntervalValue setters ignore anything
        /// smaller.
        /// </summary>
        private Scalar minDepthInterval = new Scalar(
            UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch), .25);
        /// <summary>
        /// MaxNumberDataLevelsDisplayed accepts only values from minNumberDataLevels (1) to
        /// maxNumberDataLevels (2000).
        /// </summary>
        private int maxNumberDataLevelsDisplayed = 400;
        private int maxNumberDataLevels = 2000;
        private int minNumberDataLevels = 1;
        private OperationModeChange operationModeChanged;
        private DisplayPickPropertiesForm displayPickProperties;
        private GetHighlightColorForThreeDimensionalView getColorForThreeDimensionalView;
        private bool highlightIntervalOnPlot = false;
        private bool syncScrollingWithPlot = false;
        /// <summary>
        /// Set by setters, by Fixup and by the Mode getter's fallback; it is cleared only through
        /// the Dirty setter.
        /// </summary>
        private bool dirty = false;

        [XmlIgnore]
        public DisplayPickPropertiesForm DisplayPickProperties
        {
            get { return displayPickProperties; }
            set { displayPickProperties = value; }
        }

        /// <summary>
        /// Only DataInActivePicks depends on picks, and it needs at least one selected pick type;
        /// every other mode reports data. Reading Mode here can itself switch DataInPlot to
        /// FreeScroll.
        /// </summary>
        [XmlIgnore]
        public bool IsThereAnyDataToDisplay
        {
            get 
            {
                if(Mode != OperationMode.DataInActivePicks)
                    return true;
                return settings.PickSet.SelectedDataTypes.Count > 0;
            }
        }

        [XmlIgnore]
        public bool IsThereAPickSet
        {
            get
            {
                // An empty PickSetID in the tool settings means no pick set is chosen.
                return !settings.ToolSettings.PickSetID.Equals(Guid.Empty);
            }
        }

        /// <summary>
        /// Returns the shallowest top among the selected pick types, in the well's depth unit,
        /// raised to the depth curve's top when it lies above it. With no selected picks the
        /// MinValue start is raised, so the curve top comes back. For example, tops 1005 and 998 on
        /// a curve starting at 1000 give 1000.
        /// </summary>
        [XmlIgnore]
        private double CurrentActivePicksTopDepth
        {
            get
            {
                double topDepth = double.MinValue;
                if (settings != null)
                {
                    foreach (PickBase dataType in settings.PickSet.SelectedDataTypes)
                    {
                        double thisTop = DataHelper.GetMeasuredDepthInWellsUnits(
                            settings.Well, GetTopDepthForDataType(dataType));
                        // The MinValue test lets the first pick seed the minimum.
                        if (thisTop < topDepth || topDepth== double.MinValue)
                        {
                            topDepth = thisTop;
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
        /// Returns the deepest bottom among the selected pick types, lowered to the depth curve's
        /// bottom when it lies past it. With no selected picks the curve bottom is returned.
        /// </summary>
        [XmlIgnore]
        private double CurrentActivePicksBottomDepth
        {
            get
            {
                double bottomDepth = double.MaxValue;
                if (settings != null)
                {
                    foreach (PickBase dataType in settings.PickSet.SelectedDataTypes)
                    {
                        double thisBottom = DataHelper.GetMeasuredDepthInWellsUnits(
                            settings.Well, GetBottomDepthForDataType(dataType));
                        if (thisBottom > bottomDepth || bottomDepth == double.MaxValue)
                        {
                            bottomDepth = thisBottom;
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

        /// <summary>
        /// Gives the top of the range actually drawn, read through the parent settings'
        /// InteractionSettings. With a window of 1000 to 1010 in DataInPlot, picks starting at 1004
        /// give 1004, but picks starting at 990 give 1000.
        /// </summary>
        [XmlIgnore]
        public double CurrentDrawingTopDepth
        {
            get
            {
                if (settings.InteractionSettings.Mode == OperationMode.FreeScroll)
                    return settings.InteractionSettings.TopDepth;
                else if (settings.InteractionSettings.Mode == OperationMode.DataInPlot)
                {
                    double depth = CurrentActivePicksTopDepth;
                    if (depth < settings.InteractionSettings.TopDepth ||
                        depth > settings.InteractionSettings.BottomDepth)
                        return settings.InteractionSettings.TopDepth;
                    return depth;
                }
                return CurrentActivePicksTopDepth;
            }
        }

        /// <summary>
        /// Mirrors CurrentDrawingTopDepth for the bottom edge, falling back to the window bottom in
        /// DataInPlot when the picks' bottom lies outside the window.
        /// </summary>
        [XmlIgnore]
        public double CurrentDrawingBottomDepth
        {
            get
            {
                if (settings.InteractionSettings.Mode == OperationMode.FreeScroll)
                    return settings.InteractionSettings.BottomDepth;
                else if (settings.InteractionSettings.Mode == OperationMode.DataInPlot)
                {
                    double depth = CurrentActivePicksBottomDepth;
                    if (depth < settings.InteractionSettings.TopDepth ||
                        depth > settings.InteractionSettings.BottomDepth)
                        return settings.InteractionSettings.BottomDepth;
                    return depth;
                }
                return CurrentActivePicksBottomDepth;
            }
        }

        /// <summary>
        /// Halfway point of the drawn range, so a range of 1000 to 1010 gives 1005.
        /// </summary>
        [XmlIgnore]
        public double CurrentDrawingMidPoint
        {
            get
            {
                double top = CurrentDrawingTopDepth;
                double bottom = CurrentDrawingBottomDepth;

                return top + ((bottom - top)/2);
            }
        }

        [XmlIgnore]
        public GetHighlightColorForThreeDimensionalView
            HighlightColorForThreeDimensionalView
        {
            get { return getColorForThreeDimensionalView; }
            set { getColorForThreeDimensionalView = value; }
        }

        [XmlIgnore]
        public Guid PlotUniqueID
        {
            get { return plotUniqueID; }
            set { plotUniqueID = value; }
        }

        /// <summary>
        /// Plot scroll events apply only while the plot with PlotUniqueID is still active and the
        /// mode is FreeScroll or DataInPlot.
        /// </summary>
        [XmlIgnore]
        internal bool ShouldRespondToScrollEvent
        {
            get 
            {
                if (ServiceContainer.Instance.GetService<ILogPlotManager>().IsPlotStillActive(PlotUniqueID))
                {
                    if (Mode == ThreeDimensionalViewInteractionSettings.OperationMode.FreeScroll ||
                        Mode == OperationMode.DataInPlot)
                        return true;
                    return false;
                }
                else
                    return false;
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

        /// <summary>
        /// Reading can change the mode. If DataInPlot is stored but its plot is no longer active,
        /// the getter switches to FreeScroll through the setter, which marks the settings dirty and
        /// invokes OperationModeChanged.
        /// </summary>
        public OperationMode Mode
        {
            get
            {
                if (operationMode == OperationMode.DataInPlot &&
                    !ServiceContainer.Instance.GetService<ILogPlotManager>().IsPlotStillActive(PlotUniqueID))
                {
                    Mode = OperationMode.FreeScroll;
                }
                return operationMode;
            }
            set 
            {
                // Assigning the current mode again does nothing, so the callback fires only on a
                // real change.
                if (operationMode != value)
                {
                    dirty = true;
                    operationMode = value;
                    if(operationModeChanged!=null)
                        operationModeChanged();
                }
            }
        }

        /// <summary>
        /// The getter clamps the stored top and writes the result back. An unset or too-shallow top
        /// becomes the curve top, and a top that would push the window past the curve bottom is
        /// moved to bottom minus interval. For example, on a curve from 1000 to 1500 with an
        /// interval worth 10 in the well's unit, a stored 1495 reads as 1490.
        /// </summary>
        public double TopDepth
        {
            get 
            {
                Unit unit = DataHelper.GetDepthUnitForWell(settings.Well);
                double depth = depthInterval.GetValue(unit);
                if (topDepth == double.MinValue || 
                    topDepth < settings.Well.DefaultCurveSet.DepthCurve.TopDepth)
                    topDepth = settings.Well.DefaultCurveSet.DepthCurve.TopDepth;
                if (topDepth + depth > settings.Well.DefaultCurveSet.DepthCurve.BottomDepth)
                    topDepth = settings.Well.DefaultCurveSet.DepthCurve.BottomDepth - depth;
                return topDepth;
            }
            set
            {
                // Stores the value unclamped; only a move larger than
                // ConsiderDirtyIfDepthsDifferByAmount marks the settings dirty.
                double difference = Math.Abs(topDepth - value);
                if (topDepth != value && 
                    difference > ConsiderDirtyIfDepthsDifferByAmount)
                    dirty = true;
                topDepth = value;
            }
        }

        /// <summary>
        /// Derived rather than stored: TopDepth plus the interval in the well's unit, capped at the
        /// curve bottom. A top of 1490 with an interval of 10 on a curve ending at 1500 gives 1500.
        /// </summary>
        public double BottomDepth
        {
            get 
            {
                Unit unit = DataHelper.GetDepthUnitForWell(settings.Well);
                double depth = depthInterval.GetValue(unit);
                if (TopDepth + depth >
                    settings.Well.DefaultCurveSet.DepthCurve.BottomDepth)
                    return settings.Well.DefaultCurveSet.DepthCurve.BottomDepth;
                return TopDepth + depth;
            }
        }

        /// <summary>
        /// Midpoint of the scrolled window, whereas CurrentDrawingMidPoint uses the drawn range.
        /// </summary>
        public double MiddleDepth
        {
            get
            {
                return TopDepth + ((BottomDepth - TopDepth) / 2);
            }
        }

        [XmlIgnore]
        public Scalar DepthInterval
        {
            get { return depthInterval; }
            set
            {
                // Both sides are converted to the ShortLength unit before comparing, and values
                // below the minimum are dropped without notice.
                if (value.GetValue(UnitCatalogue.GetUnit(
                    UnitCatalogue.UnitTypes.ShortLength)) >=
                    minDepthInterval.GetValue(UnitCatalogue.GetUnit(
                    UnitCatalogue.UnitTypes.ShortLength)))
                {
                    if (depthInterval != value)
                        dirty = true;
                    depthInterval = value;
                }
            }
        }

        [XmlIgnore]
        public Unit DepthIntervalUnit
        {
            // Replaces the unit on the existing interval Scalar in place, with no minimum check.
            set
            {
                if (depthInterval.Unit != value)
                    dirty = true;
                depthInterval.Unit = value;
            }
        }

        [XmlIgnore]
        public double DepthIntervalValue
        {
            // Sets the number on the existing interval in its current unit, ignoring values under
            // the minimum expressed in that unit. Changes of 0.01 or less keep the settings clean,
            // so going from 2 to 2.005 stays clean.
            set
            {
                if (value >= minDepthInterval.GetValue(depthInterval.Unit))
                {
                    double difference = Math.Abs(depthInterval.Value - value);
                    if (depthInterval.Value != value && difference > .01)
                        dirty = true;
                    depthInterval.Value = value;
                }
            }
        }

        /// <summary>
        /// Exposes the interval in the ShortLength unit. The setter builds a new Scalar and goes
        /// through DepthInterval, so the minimum check and dirty marking still apply.
        /// </summary>
        public double DepthIntervalInches
        {
            get { return depthInterval.GetValue(UnitCatalogue.GetUnit(
                UnitCatalogue.UnitTypes.ShortLength)); }
            set
            {
                DepthInterval = new Scalar(UnitCatalogue.GetUnit(
                    UnitCatalogue.UnitTypes.ShortLength), value);
            }
        }

        public int MaxNumberDataLevelsDisplayed
        {
            get { return maxNumberDataLevelsDisplayed; }
            set
            {
                // Out-of-range values are ignored; 0 or 2001 leaves the current value unchanged.
                if (value <= MaxNumberDataLevels && 
                    value >= MinNumberDataLevels)
                {
                    if (maxNumberDataLevelsDisplayed != value)
                        dirty = true;
                    maxNumberDataLevelsDisplayed = value;
                }
            }
        }

        /// <summary>
        /// The stored flag is reported only while the chart mode is not Manual and the plot is
        /// active; otherwise false is read, but the flag is kept. The setter also invokes
        /// OperationModeChanged.
        /// </summary>
        public bool HighlightIntervalOnPlot
        {
            get
            {
                if (settings.ChartMode != AppConstants.Logplot.ChartMode.Manual &&
                   ServiceContainer.Instance.GetService<ILogPlotManager>().IsPlotStillActive(PlotUniqueID))
                    return highlightIntervalOnPlot;
                return false;
            }
            set
            {
                if (highlightIntervalOnPlot != value)
                {
                    dirty = true;
                    highlightIntervalOnPlot = value;
                    if (operationModeChanged != null)
                        operationModeChanged();
                }
            }
        }

        /// <summary>
        /// Gated and notified the same way as HighlightIntervalOnPlot.
        /// </summary>
        public bool SyncScrollingWithPlot
        {
            get
            {                
                if (settings.ChartMode != AppConstants.Logplot.ChartMode.Manual &&
                    ServiceContainer.Instance.GetService<ILogPlotManager>().IsPlotStillActive(PlotUniqueID))
                    return syncScrollingWithPlot;
                return false;
            }
            set
            {
                if (syncScrollingWithPlot != value)
                {
                    dirty = true;
                    syncScrollingWithPlot = value;
                    if (operationModeChanged != null)
                        operationModeChanged();
                }
            }
        }

        /// <summary>
        /// A pick overlaps the drawn range if it covers the whole range, or if its top or its
        /// bottom lies inside it. Edges come from the GetTop/BottomDepthForDataType helpers, so
        /// breakouts and key seats include their padding. With a drawn range of 1000 to 1010, a
        /// pick from 995 to 1003 matches on the third test.
        /// </summary>
        public bool IsDataTypeInCurrentDepthRange(PickBase dataType)
        {
            double dataTopDepth = DataHelper.GetMeasuredDepthInWellsUnits(settings.Well, GetTopDepthForDataType(dataType));
            double dataBottomDepth = DataHelper.GetMeasuredDepthInWellsUnits(settings.Well, GetBottomDepthForDataType(dataType));
            if (dataTopDepth <= CurrentDrawingTopDepth &&
                dataBottomDepth >= CurrentDrawingBottomDepth)
                return true;
            else if (dataTopDepth >= CurrentDrawingTopDepth && 
                     dataTopDepth <= settings.InteractionSettings.CurrentDrawingBottomDepth)
                return true;
            else if (dataBottomDepth >= CurrentDrawingTopDepth && 
                     dataBottomDepth <= CurrentDrawingBottomDepth)
                return true;
            return false;
        }

        /// <summary>
        /// A trace counts only if its key seat overlaps the drawn range and the trace's first point
        /// lies within that range, edges included.
        /// </summary>
        public bool IsKeySeatTraceInCurrentDepthRange(KeySeatType keySeat, Trace trace)
        {
            if (IsDataTypeInCurrentDepthRange(keySeat))
            {
                RelativeLocation location = trace.Points[0];
                double measuredDepth = DataHelper.GetMeasuredDepthInWellsUnits(settings.Well, location.MeasuredDepth);
                if (measuredDepth >= CurrentDrawingTopDepth &&
                    measuredDepth <= CurrentDrawingBottomDepth)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// A breakout with a height extends half that height above its top. For a key seat with
        /// selected traces, the top is placed halfway from the shallowest selected trace toward the
        /// previous trace in keySeat.Traces, or toward the next one when the gap to the previous
        /// trace is not positive. Other picks use their own TopDepth.
        /// </summary>
        private Scalar GetTopDepthForDataType(PickBase dataType)
        {
            BreakoutAxis breakOut = dataType as BreakoutAxis;
            if (breakOut != null && breakOut.Height != null)
                return breakOut.TopDepth - (breakOut.Height.Value / 2);

            KeySeatType keySeat = dataType as KeySeatType;
            if (keySeat != null && keySeat.SelectedTraces.Count > 0)
            {
                List<Trace> sortedTraces = new List<Trace>();
                foreach (Trace trace in keySeat.SelectedTraces)
                    sortedTraces.Add(trace);
                // Sorting a copy leaves the key seat's SelectedTraces order untouched.
                sortedTraces.Sort(ListTraceSortByDepth);
                Trace selectedTrace = sortedTraces[0];

                double depth, diffPrevious, diffNext;
                depth = diffPrevious = diffNext = 0;
                Unit unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Length);
                GetDistancesFromNearestTraces(keySeat.Traces, selectedTrace, unit,
                    ref depth, ref diffPrevious, ref diffNext);
                // With traces at 100, 102 and 105 and 102 selected, the result is 101. With 100
                // selected, the first-trace default of 0.5 gives 99.75.
                if (diffPrevious > 0)
                    return new Scalar(unit, depth - (diffPrevious / 2));
                else
                    return new Scalar(unit, depth - (diffNext / 2));
            }
            return dataType.TopDepth;
        }

        /// <summary>
        /// Mirror of the top case: breakouts extend half their height below the bottom, and key
        /// seats reach halfway past the deepest selected trace toward the next trace, or toward the
        /// previous one when there is no positive next gap.
        /// </summary>
        private Scalar GetBottomDepthForDataType(PickBase dataType)
        {
            BreakoutAxis breakOut = dataType as BreakoutAxis;
            if (breakOut != null && breakOut.Height != null)
                return breakOut.BottomDepth + (breakOut.Height.Value / 2);

            KeySeatType keySeat = dataType as KeySeatType;
            if (keySeat != null && keySeat.SelectedTraces.Count > 0)
            {
                List<Trace> sortedTraces = new List<Trace>();
                foreach (Trace trace in keySeat.SelectedTraces)
                    sortedTraces.Add(trace);
                sortedTraces.Sort(ListTraceSortByDepth);
                Trace selectedTrace = sortedTraces[sortedTraces.Count - 1];

                double depth, diffPrevious, diffNext;
                depth = diffPrevious = diffNext = 0;
                Unit unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Length);
                GetDistancesFromNearestTraces(keySeat.Traces, selectedTrace, unit,
                    ref depth, ref diffPrevious, ref diffNext);
                // With traces at 100, 102 and 105 and 105 selected, having no next trace leaves
                // diffNext at 0, so the bottom is 105 + 3/2 = 106.5.
                if (diffNext > 0)
                    return new Scalar(unit, depth + (diffNext / 2));
                else
                    return new Scalar(unit, depth + (diffPrevious / 2));
            }
            return dataType.BottomDepth;
        }

        /// <summary>
        /// Returns through the ref parameters the trace's first-point depth in the given unit and
        /// its gaps to the traces on either side, by position in the list passed. A single trace,
        /// or the first one, gets 0.5 for both gaps until a real neighbour overwrites them. Any
        /// other missing neighbour keeps the caller's value, which is 0 here.
        /// </summary>
        private void GetDistancesFromNearestTraces(List<Trace> sortedTraces, Trace trace, Unit unit, ref double value,
            ref double diffPrevious, ref double diffNext)
        {
            value = trace.Points[0].MeasuredDepth.GetValue(unit);
            if (sortedTraces.Count == 1 || sortedTraces.IndexOf(trace) == 0)
            {
                diffPrevious = .5;
                diffNext = .5;
            }

            Trace traceToTheLeft = null;
            if (sortedTraces.IndexOf(trace) > 0)
                traceToTheLeft = sortedTraces[sortedTraces.IndexOf(trace) - 1];
            if (traceToTheLeft != null)
                diffPrevious = value - traceToTheLeft.Points[0].MeasuredDepth.GetValue(unit);

            Trace traceToTheRight = null;
            if (sortedTraces.IndexOf(trace) + 1 < sortedTraces.Count)
                traceToTheRight = sortedTraces[sortedTraces.IndexOf(trace) + 1];
            if (traceToTheRight != null)
                diffNext = traceToTheRight.Points[0].MeasuredDepth.GetValue(unit) - value;
        }

        /// <summary>
        /// Comparison for List.Sort that orders traces by the measured depth of their first point,
        /// shallowest first.
        /// </summary>
        private int ListTraceSortByDepth(Trace trace1, Trace trace2)
        {
            Unit unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Length);
            return trace1.Points[0].MeasuredDepth.GetValue(unit).CompareTo(
                    trace2.Points[0].MeasuredDepth.GetValue(unit));
        }

        /// <summary>
        /// Attaches the parent settings that the depth, pick and flag members read and marks the
        /// object dirty; it must run before any of those members are used.
        /// </summary>
        internal void Fixup(ThreeDimensionalViewSettings settings)
        {
            this.settings = settings;
            dirty = true;
        }
    }
}
