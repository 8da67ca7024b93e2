/*
 * Plots a formation test's pressure against time in a WinForms chart, with optional volume, rate,
 * temperature and extra curves. The user can place picks (hydrostatic before and after, drawdown
 * start and end, final build-up) and mark drawdown regions with the mouse. The CurrentMode
 * property (Zoom, Pick, Drawdown or None) decides what mouse events mean. In Pick mode a mouse
 * down stores the pick's start time and the mouse up completes the pick; in Drawdown mode a drag
 * opens a dialog that defines the drawdown. Setting FormationTest rebuilds the series through
 * InitializeChart, and ApplyUI rebuilds the annotations from the test's picks and drawdowns.
 * Parameter-updated and drawdown-selected events arrive through the service container's event
 * aggregator and refresh the pressure lines or zoom to the chosen drawdown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.API.UI;
using FENVITEC.IP.API.Units;
using FENVITEC.IP.Events;
using FENVITEC.IP.FormationTesting;
using FENVITEC.IP.FormationTesting.Charting;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.UI.WinForms.Controls;
using FENVITEC.IP.Utils;
using FENVITEC.Utils.Debugging;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    /// <summary>
    /// Drawdown analysis chart. The mouse, key and paint handlers share state through _chartMode,
    /// _currentPick and _tempDrawdownStart, so a press and its matching release must be read
    /// together.
    /// </summary>
    public class DrawdownChart : AnalysisChart
    {
        /// <summary>
        /// Represents a mode for the drawdown chart.
        /// </summary>
        private enum ChartMode
        {
            /// <summary>
            /// Enters chart zoom mode.
            /// </summary>
            Zoom,
            /// <summary>
            /// Enters pick mode.
            /// </summary>
            Pick,
            /// <summary>
            /// Enters drawdown selection mode.
            /// </summary>
            Drawdown,
            /// <summary>
            /// Cancels current mode.
            /// </summary>
            None
        }
        #region Private fields
        /// <summary>
        /// Written only by the CurrentMode setter, so every mode change also updates zoom,
        /// selection, cursor and labels. Until InitializeChart runs with a test, it holds Zoom, the
        /// enum's zero value, and none of the setter's side effects have been applied.
        /// </summary>
        private ChartMode _chartMode;
        /// <summary>
        /// Set to true only by InitializeChart, once a test is present and at least one series
        /// exists on the chart.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Visibility applied to every DrawdownAnnotation. ApplyUI reads it when it creates new
        /// drawdown annotations, and it is also passed to the drawdown input dialog.
        /// </summary>
        private bool _showDrawdowns;
        /// <summary>
        /// The pick being placed in Pick mode. A mouse down writes its StartTime and the mouse up
        /// writes its EndTime. It must be non-null before CurrentMode is set to Pick, because that
        /// branch reads IsDiscrete.
        /// </summary>
        private Pick _currentPick;
        /// <summary>
        /// Non-public Cursor_MouseDown handler of the chart cursor, found by reflection. GetMethod
        /// returns null when no such method exists, and chart_MouseDown checks for that before
        /// invoking it.
        /// </summary>
        private MethodInfo _cursorMouseDownMethodInfo;
        /// <summary>
        /// Non-public ScrollBar_MouseDown handler of the axis scroll bar, found by reflection. It
        /// may be null, and the caller checks for that.
        /// </summary>
        private MethodInfo _scrollbarMouseDownMethodInfo;
        /// <summary>
        /// Start of a drawdown drag in axis units (time, pressure), recorded on mouse down in
        /// Drawdown mode. chart_MouseUp consumes it and then sets it back to null.
        /// </summary>
        private DataPoint _tempDrawdownStart;
        #endregion

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PickToolStripButton HydrostaticBeforeToolStripButton;
        private PickToolStripButton HydrostaticAfterToolStripButton;
        protected PickToolStripButton DrawdownStartToolStripButton;
        protected PickToolStripButton DrawdownEndToolStripButton;
        protected PickToolStripButton FinalBuildUpToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton ResetPicksToolStripButton;
        protected ToolStripButton DrawdownSelectionToolStripButton;
        protected ToolStripButton ResetDrawdownsToolStripButton;
        protected ToolbarCheckbox DrawdownViewCheckbox;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton ResetModeToolStripButton;

        /// <summary>
        /// Subscribes to the aggregator events by default.
        /// </summary>
        public DrawdownChart() : this(true) 
        {
        }

        /// <summary>
        /// Passing false skips the event aggregator subscriptions. InitializeComponent must run
        /// before InitializeToolStrip, because it creates the buttons and separators that
        /// InitializeToolStrip inserts.
        /// </summary>
        public DrawdownChart(bool subscribeToEvents)
        {
            _initialized = false;
            InitializeComponent();
            InitializeToolStrip();
            if(subscribeToEvents)
                SubscribeToEvents();
            // Turns off the grid lines of the secondary Y axis, so only the pressure axis draws a
            // major grid.
            chart.ChartAreas[_defaultChartArea].AxisY2.MajorGrid.Enabled = false;
            ZoomEnabled = false;
            PopulateDictionary();
            _showDrawdowns = true;
            // Resolves the chart's private mouse-down handlers by name once. chart_MouseDown uses
            // them to pass presses that land on a drawdown box straight to the cursors and scroll
            // bars.
            Type cursorType = typeof(System.Windows.Forms.DataVisualization.Charting.Cursor);
            _cursorMouseDownMethodInfo = cursorType.GetMethod(
                    "Cursor_MouseDown", 
                    BindingFlags.NonPublic | BindingFlags.Instance);
            Type axisScrollbarType = typeof(AxisScrollBar);
            _scrollbarMouseDownMethodInfo = axisScrollbarType.GetMethod(
                    "ScrollBar_MouseDown", 
                    BindingFlags.NonPublic | BindingFlags.Instance);
        }

        /// <summary>
        /// Stores the test through the base setter first, because InitializeChart reads _test to
        /// rebuild the series, pick buttons and annotations.
        /// </summary>
        public override TimeFormationTest FormationTest
        {
            set 
            {
                base.FormationTest = value;
                InitializeChart();
            }
        }

        /// <summary>
        /// True once a test has been loaded and produced at least one series.
        /// </summary>
        public bool Initialized { get { return _initialized; } }
        #region Private properties

        /// <summary>
        /// Gets or sets the current mode for the chart.
        /// </summary>
        private ChartMode CurrentMode
        {
            get { return _chartMode; } 
            // Each mode sets zoom, selection and cursor, then labels the status bar and the cancel
            // button. In None mode modeText stays empty, so the status label is cleared and the
            // disabled button reads "Cancel ". Pick mode sets no cursor here; SetCurrentPick sets
            // the pick's image as the cursor afterwards.
            set 
            {
                _chartMode = value;
                string modeText = "";
                switch(value)
                {
                    case ChartMode.Zoom:
                        ZoomEnabled = true;
                        SelectionEnabled = true;
                        SetWindowsCursor(Cursors.Cross);
                        modeText = "Zoom";
                        break;
                    case ChartMode.Pick:
                        ZoomEnabled = false;
                        // Range selection is enabled only for non-discrete picks, which cover a
                        // span of time. A discrete pick is a single click.
                        SelectionEnabled = !_currentPick.IsDiscrete;
                        modeText = "Pick Selection";
                        break;
                    case ChartMode.Drawdown:
                        // Zooming during drawdown selection follows the ZoomAfterDrawdownSelection
                        // preference. chart_MouseUp reads the same preference to choose the end
                        // point.
                        ZoomEnabled = Setup.Preferences.UserPreferences.Current.ZoomAfterDrawdownSelection;
                        SelectionEnabled = true;
                        SetWindowsCursor(Cursors.Cross);
                        modeText = "Drawdown Selection";
                        break;
                    case ChartMode.None:
                        SelectionEnabled = false;
                        ZoomEnabled = false;
                        CursorEnabled = true;
                        SetWindowsCursor(Cursors.Default);
                        break;
                }
                ModeStatusLabel.Text = modeText;
                ResetModeToolStripButton.Text = "Cancel " + modeText;
                ResetModeToolStripButton.ToolTipText = "Cancel " + modeText;
                ResetModeToolStripButton.Enabled = (value != ChartMode.None);
            }
        }

        /// <summary>
        /// Gets the time axis of the chart.
        /// </summary>
        private Axis TimeAxis
        {
            // Time axis of the first chart area, used to convert pixel X positions to time values.
            get { return chart.ChartAreas[0].AxisX; }
        }

        /// <summary>
        /// Gets the pressure axis of the chart.
        /// </summary>
        private Axis PressureAxis
        {
            get { return chart.ChartAreas[0].AxisY; }
        }

        internal LineSeries PressureSeries
        {
            get 
            {
                // FindByName returns null when no series is named "Pressure", and the cast then
                // yields null as well.
                return (LineSeries)chart.Series.FindByName("Pressure");
            }
        }

        /// <summary>
        /// Gets or sets whether the drawdowns are to be shown.
        /// </summary>
        private bool ShowDrawdowns
        {
            get { return _showDrawdowns; }
            // Updates the drawdown annotations already on the chart. Annotations created later
            // take their visibility from _showDrawdowns in ApplyUI.
            set 
            { 
                _showDrawdowns = value;
                foreach(Annotation a in chart.Annotations)
                {
                    if(a is DrawdownAnnotation)
                        a.Visible = _showDrawdowns;
                }
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Initializes the toolstrip with the drawdown test tools.
        /// </summary>
        protected override void InitializeToolStrip()
        {
            // Inserts the drawdown tools directly after the item keyed "toolStripSeparator1",
            // keeping the insert order as the visual order. IndexOfKey returns -1 when no item has
            // that key, so the tools would then start at position 0.
            int index = toolStrip1.Items.IndexOfKey("toolStripSeparator1") + 1;
            toolStrip1.Items.Insert(index++, HydrostaticBeforeToolStripButton);
            toolStrip1.Items.Insert(index++, HydrostaticAfterToolStripButton);
            toolStrip1.Items.Insert(index++, toolStripSeparator2);
            toolStrip1.Items.Insert(index++, DrawdownStartToolStripButton);
            toolStrip1.Items.Insert(index++, DrawdownEndToolStripButton);
            toolStrip1.Items.Insert(index++, FinalBuildUpToolStripButton);
            toolStrip1.Items.Insert(index++, toolStripSeparator3);
            toolStrip1.Items.Insert(index++, ResetPicksToolStripButton);
            toolStrip1.Items.Insert(index++, toolStripSeparator4);
            toolStrip1.Items.Insert(index++, ResetModeToolStripButton);
            toolStrip1.Items.Insert(index++, toolStripSeparator6);
            toolStrip1.Items.Insert(index++, DrawdownSelectionToolStripButton);
            toolStrip1.Items.Insert(index++, toolStripSeparator1);
            toolStrip1.Items.Insert(index++, ResetDrawdownsToolStripButton);
            toolStrip1.Items.Insert(index++, DrawdownViewCheckbox);
            toolStrip1.Items.Insert(index++, toolStripSeparator7);
        }

        /// <summary>
        /// Initializes the chart.
        /// </summary>
        private void InitializeChart()
        {
            // Detaches the handler from the current first legend before a new legend is added, so
            // the old legend no longer calls Legend_CheckChanged.
            AnalysisLegend oldLegend = 
                    (AnalysisLegend)chart.Legends[0];
            oldLegend.CheckChanged -= Legend_CheckChanged;
            ClearChart();
            AnalysisLegend legend = new AnalysisLegend();
            chart.Legends.Add(legend);
            // Up to two legend items can be checked. Legend_CheckChanged places the first two
            // enabled line series on Y1 and Y2.
            legend.MaximumCheckedItems = 2;
            legend.CheckChanged += Legend_CheckChanged;
            // Without a test, only the legend is replaced and _initialized keeps its value.
            if(_test != null)
            {
                ChartTitle = "Drawdown Analysis";
                ChartArea chartArea = chart.ChartAreas[_defaultChartArea];
                chartArea.AxisX.Title = string.Format("{0} - {1}",
                        _test.TimeCurve.DisplayName, AnalysisHelper.TimeBaseUnit.Symbol);
                // The pressure series is always added under the name "Pressure", which
                // PressureSeries and every pick-snapping step look up. For volume, rate and
                // temperature, the sixth argument comes from the matching Show…Curve preference.
                AddSeries("Pressure",
                        string.Format("{0} - {1}", _test.PressureCurve.DisplayName,
                                Setup.Preferences.UserPreferences.Current.PressureUnits.Symbol),
                        _test.TimeValues, _test.PressureValues,
                        true, true, false, true);
                if(_test.VolumeCurve != null)
                    AddSeries("Volume",
                            string.Format("{0} - {1}", _test.VolumeCurve.DisplayName,
                                    Setup.Preferences.UserPreferences.Current.VolumeUnits.Symbol),
                            _test.TimeValues, _test.VolumeValues,
                            true, Setup.Preferences.UserPreferences.Current.ShowVolumeCurve, 
                            true, true);
                if(_test.RateCurve != null)
                    AddSeries("Rate",
                            string.Format("{0} - {1}", _test.RateCurve.DisplayName,
                                    Setup.Preferences.UserPreferences.Current.FlowrateUnits.Symbol),
                            _test.TimeValues, _test.RateValues,
                            true, Setup.Preferences.UserPreferences.Current.ShowRateCurve,
                            true, true);
                if(_test.TemperatureCurve != null)
                    AddSeries("Temperature",
                            string.Format("{0} - {1}", _test.TemperatureCurve.DisplayName,
                                    _test.TemperatureCurve.Units.Trim()),
                            _test.TimeValues, _test.TemperatureValues,
                            true, Setup.Preferences.UserPreferences.Current.ShowTemperatureCurve, 
                            true, true);
                // The two auxiliary curves are fetched by the fixed keys "Auxilary" and
                // "Auxilary2", but their series are named by display name.
                if(_test.AuxilaryCurve != null)
                    AddSeries(_test.AuxilaryCurve.DisplayName,
                            _test.AuxilaryCurve.DisplayName + " - " + _test.AuxilaryCurve.Units,
                            _test.TimeValues, _test.GetValues(
                                    "Auxilary", null), 
                            true, false, true, false);
                if(_test.Auxilary2Curve != null)
                    AddSeries(_test.Auxilary2Curve.DisplayName,
                            _test.Auxilary2Curve.DisplayName + " - " + _test.Auxilary2Curve.Units,
                            _test.TimeValues, _test.GetValues(
                                    "Auxilary2", null),
                            true, false, true, false);
                // Every non-standard time curve of the test run gets a series, with values looked
                // up by display name.
                foreach(ICurve c in _test.TestRun.TestCurves.NonStandardTimeCurves)
                {
                    AddSeries(c.DisplayName,
                            c.DisplayName + " - " + c.Units,
                            _test.TimeValues, _test.GetValues(c.DisplayName, null),
                            true, false, true, false);
                }
                // Only the hydrostatic buttons are bound here. The drawdown pick buttons are bound
                // by SetCurrentDrawdown when a drawdown becomes current.
                HydrostaticBeforeToolStripButton.Pick = _test.HydrostaticBefore;
                HydrostaticAfterToolStripButton.Pick = _test.HydrostaticAfter;
                DrawdownSelector.SetInitialList(_test.Drawdowns);
                // When the test is treated as a single drawdown, drawdown selection, the selector,
                // reset and visibility tools are all hidden.
                DrawdownSelectionToolStripButton.Visible = !_test.TreatAsSingle;
                DrawdownSelector.Visible = !_test.TreatAsSingle;
                ResetDrawdownsToolStripButton.Visible = !_test.TreatAsSingle;
                DrawdownViewCheckbox.Visible = !_test.TreatAsSingle;
                // Mode is reset to None before ApplyUI rebuilds the annotations from the test's
                // stored UI data.
                CurrentMode = ChartMode.None;
                _uiData = _test.UIData;
                ApplyUI(_uiData);
                // A test with no plotted series gets a warning outside the designer and leaves
                // _initialized false.
                if(chart.Series.Count == 0 && !DesignMode)
                {
                    MessageBox.Show("The input curves have been setup incorrectly - please check the setup.",
                            "Invalid input curves", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    _initialized = true;
                }
            }
        }
        private void PopulateDictionary()
        {
            // Maps parameter names to the shorter labels shown for them. A new dictionary is
            // created on each call, and Add throws on a duplicate key, so each key may appear only
            // once.
            _labelDict = new Dictionary<string, string>();
            _labelDict.Add("Volume", "Drawdown Vol.");
            _labelDict.Add("DrawdownStart", "Drawdown Start");
            _labelDict.Add("DrawdownEnd", "Drawdown End");
            _labelDict.Add("DeltaTime", "Drawdown Time");
            _labelDict.Add("Flowrate", "Rate");
            _labelDict.Add("FlowingPressure", "Flowing Pressure");
            _labelDict.Add("FinalBuildUpPressure", "Final Build Up Pressure");
            _labelDict.Add("DrawdownPressure", "Drawdown Pressure");
            _labelDict.Add("ShapeFactor", "Shape Factor");
            _labelDict.Add("DrawdownViscosity", "Viscosity");
            _labelDict.Add("ProbeRadius", "Probe Radius");
            _labelDict.Add("ProbeRadiusMultiplier", "Probe Radius Mult.");
            _labelDict.Add("EffectiveProbeRadius", "Effective Probe Radius");
            _labelDict.Add("DrawdownPermeability", "Drawdown Perm.");
            _labelDict.Add("DrawdownMobility", "Drawdown Mobility");
        }
        private void DrawMarker(DataPoint datapoint, ChartGraphics graphics)
        {
            // Draws a short vertical tick at a data point. GetPositionFromAxis gives relative
            // coordinates in percent of the chart, so the second point sits one percent higher; on
            // a 500 px tall chart that is a 5 px tick. Both points are tested against the inner
            // plot rectangle, and nothing is drawn if either lies outside.
            Graphics g = graphics.Graphics;
            PointF relativePoint = PointF.Empty;
            PointF relativeTopPoint = PointF.Empty;
            relativePoint.X = (float)graphics.GetPositionFromAxis(_defaultChartArea, 
                    AxisName.X, datapoint.XValue);
            relativePoint.Y = (float)graphics.GetPositionFromAxis(_defaultChartArea,
                    AxisName.Y, datapoint.YValues[0]);
            relativeTopPoint.X = relativePoint.X;
            relativeTopPoint.Y = relativePoint.Y - 1;
            RectangleF plotArea = chart.ChartAreas[_defaultChartArea].InnerPlotPosition.ToRectangleF();
            if(plotArea.Contains(relativePoint) && plotArea.Contains(relativeTopPoint))
            {
                relativePoint = graphics.GetAbsolutePoint(relativePoint);
                relativeTopPoint = graphics.GetAbsolutePoint(relativeTopPoint);
                g.DrawLine(new Pen(Color.Black, 1f), relativePoint, relativeTopPoint);
            }
        }
        private RectangleF DrawImage(DataPoint point, Image image, 
                ChartGraphics graphics, ContentAlignment imageAlignment)
        {
            // Draws an image anchored at a data point and returns its pixel rectangle. It returns
            // an all-zero rectangle when the anchor lies outside the inner plot area.
            // chart_PrePaint stores the result in the annotation's CurrentImagePosition.
            Graphics g = graphics.Graphics;
            RectangleF imageRect = RectangleF.Empty;
            imageRect.X = (float)graphics.GetPositionFromAxis(_defaultChartArea, 
                    AxisName.X, point.XValue);
            imageRect.Y = (float)graphics.GetPositionFromAxis(_defaultChartArea, 
                    AxisName.Y, point.YValues[0]);
            if(!chart.ChartAreas[_defaultChartArea].InnerPlotPosition.ToRectangleF().Contains(imageRect))
            {
                imageRect = new RectangleF(0, 0, 0, 0);
            }
            else
            {
                imageRect = graphics.GetAbsoluteRectangle(imageRect);
                imageRect.Width = image.Width;
                imageRect.Height = image.Height;
                // Moves the image so the anchor sits on the named side. For a 16×16 image,
                // TopCenter shifts it by (-8, -16), putting the point at its bottom centre;
                // MiddleLeft shifts it by (-16, -8). Any other alignment, including BottomLeft and
                // BottomRight, leaves the image's top-left corner on the point. Halving uses
                // integer division, so a 15 px width shifts by 7.
                switch(imageAlignment)
                {
                    case ContentAlignment.MiddleLeft:
                        imageRect.Y -= image.Height / 2;
                        imageRect.X -= image.Width;
                        break;
                    case ContentAlignment.TopCenter:
                        imageRect.Y -= image.Height;
                        imageRect.X -= image.Width / 2;
                        break;
                    case ContentAlignment.BottomCenter:
                        imageRect.X -= image.Width / 2;
                        break;
                    case ContentAlignment.MiddleRight:
                        imageRect.Y -= image.Height / 2;
                        break;
                }
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawImage(image, Rectangle.Round(imageRect), 0, 0, image.Width, image.Height,
                        GraphicsUnit.Pixel);
            }
            return imageRect;
        }
        /// <summary>
        /// Sets the current pick and change the mode to Pick mode from the
        /// mode toolstrip dropdown.
        /// </summary>
        /// <param name="pick">The pick.</param>
        private void SetCurrentPick(Pick pick)
        {
            // _currentPick must be assigned before CurrentMode, because the Pick branch of the
            // setter reads IsDiscrete. The pick's normal image becomes the mouse cursor, and the
            // status text is replaced by the pick's output-curve label.
            _currentPick = pick;
            CurrentMode = ChartMode.Pick;
            Image imageToUse = _currentPick.NormalImage;
            SetWindowsCursor(new System.Windows.Forms.Cursor(((Bitmap)imageToUse).GetHicon()));
            ModeStatusLabel.Text = "Pick " + _test.TestRun.Project.OutputCurves[pick.Name].Label;
        }

        /// <summary>
        /// Sets the current drawdown. It also sets the appropriate fields to match
        /// the specified drawdown.
        /// </summary>
        /// <param name="drawdown"></param>
        protected virtual void SetCurrentDrawdown(TimeDrawdown drawdown)
        {
            // Binds the three drawdown pick buttons to this drawdown's picks when the test is not
            // of Multiple type, is treated as single, or the drawdown itself is set. Otherwise,
            // including for null, the buttons are unbound. For example, an unset drawdown in a
            // Multiple test that is not treated as single clears the buttons.
            CurrentDrawdown = drawdown;
            if(drawdown != null && ((drawdown.IsSet && (drawdown.Test.TestType == TestType.Multiple)) ||
                    (drawdown.Test.TestType != TestType.Multiple) ||
                    ((drawdown.Test.TestType == TestType.Multiple) && drawdown.Test.TreatAsSingle)))
            {
                DrawdownStartToolStripButton.Pick = CurrentDrawdown.DrawdownStart;
                DrawdownEndToolStripButton.Pick = CurrentDrawdown.DrawdownEnd;
                FinalBuildUpToolStripButton.Pick = CurrentDrawdown.FinalBuildUpPressure;
            }
            else 
            {
                DrawdownStartToolStripButton.Pick = null;
                DrawdownEndToolStripButton.Pick = null;
                FinalBuildUpToolStripButton.Pick = null;
            }
        }
       
        /// <summary>
        /// Sets up and opens the <see cref="SingleNumberInputBoxForm"/> window.
        /// </summary>
        /// <param name="start">The x, y coordinates of the mouse down event.</param>
        /// <param name="end">The x, y coordinates of the mouse up event.</param>
        /// <returns></returns>
        private Drawdown SetupDrawdown(DataPoint start, DataPoint end)
        {
            // Opens the input dialog modally for the dragged rectangle. It returns the dialog's
            // SelectedDrawdown on OK and null on any other result.
            Drawdown drawdown = null;
            SingleNumberInputBoxForm form = 
                    new SingleNumberInputBoxForm(_test, chart, TimeAxis, 
                            PressureAxis, _defaultChartArea, _showDrawdowns, start, end);
            if(form.ShowDialog() == DialogResult.OK)
            {
                drawdown = form.SelectedDrawdown;
            }
            return drawdown;
        }

        private void AddPickAnnotation(Pick pick)
        {
            // Only picks that are set get an annotation. Alignment is chosen by pick name, and
            // names not listed fall back to BottomLeft image with MiddleLeft text. The annotation
            // is anchored to the pressure points nearest the pick's start and end times and
            // clipped to the default chart area.
            if(pick.IsSet)
            {
                ContentAlignment imageAlignment, textAlignment;
                DataPoint currentDataPoint, previousDataPoint;
                switch(pick.Name)
                {
                    case "HydrostaticBefore":
                        imageAlignment = ContentAlignment.BottomLeft;
                        textAlignment = ContentAlignment.MiddleLeft;
                        break;
                    case "HydrostaticAfter":
                    case "FinalBuildUpPressure":
                        imageAlignment = ContentAlignment.BottomRight;
                        textAlignment = ContentAlignment.MiddleRight;
                        break;
                    case "DrawdownStart":
                        imageAlignment = ContentAlignment.BottomLeft;
                        textAlignment = ContentAlignment.TopCenter;
                        break;
                    case "DrawdownEnd":
                        imageAlignment = ContentAlignment.BottomLeft;
                        textAlignment = ContentAlignment.BottomCenter;
                        break;
                    default:
                        imageAlignment = ContentAlignment.BottomLeft;
                        textAlignment = ContentAlignment.MiddleLeft;
                        break;
                }
                PressureSeries.GetNearestDataPoints(pick.StartTime,
                        pick.EndTime,
                        out currentDataPoint,
                        out previousDataPoint);
                PickAnnotation pa = new PickAnnotation(pick, imageAlignment, textAlignment,
                        currentDataPoint, previousDataPoint, TimeAxis, PressureAxis);
                pa.ClipToChartArea = _defaultChartArea;
                chart.Annotations.Add(pa);
            }
        }
        /// <summary>
        /// Resets the drawdown of the picks.
        /// </summary>
        protected void ResetDrawdownPicks(Drawdown drawdown)
        {
            // Resets the drawdown's picks and then removes the annotations belonging to it. The
            // index only advances when nothing is removed, because RemoveAt shifts the following
            // items down. The && terms bind tighter than ||, so there are three separate tests:
            // pick annotations of its picks, its flowing-pressure line with the same Index, and
            // pick-pressure lines of its picks.
            drawdown.ResetPicks();
            //remove any annotations that have been drawn for the drawdown
            int i = 0;
            while(i <= chart.Annotations.Count - 1)
            {
                if(chart.Annotations[i] is PickAnnotation && drawdown.PickIsInDrawdown(((PickAnnotation)chart.Annotations[i]).Pick) ||
                        chart.Annotations[i] is FlowingPressureAnnotation && ((FlowingPressureAnnotation)chart.Annotations[i]).Drawdown.Index == drawdown.Index ||
                        chart.Annotations[i] is PickPressureAnnotation && drawdown.PickIsInDrawdown(((PickPressureAnnotation)chart.Annotations[i]).Pick))
                {
                    chart.Annotations.RemoveAt(i);
                }
                else
                    i++;
            }
        }

        protected void ResetTestPicks(TimeFormationTest test)
        {
            // Removes all pick annotations and every PressureLineAnnotation, which includes the
            // flowing-pressure and pick-pressure lines since both are used as that type. Drawdown
            // rectangle annotations are kept.
            test.ResetPicks();
            //remove any annotations that have been drawn for the test
            int i = 0;
            while(i <= chart.Annotations.Count - 1)
            {
                if(chart.Annotations[i] is PickAnnotation || chart.Annotations[i] is PressureLineAnnotation)
                    chart.Annotations.RemoveAt(i);
                else
                    i++;
            }
        }

        /// <summary>
        /// Gets the next pick.
        /// </summary>
        /// <param name="currentPick">The current pick.</param>
        /// <returns></returns>
        protected virtual Pick GetNextPick(Pick currentPick)
        {
            // Gives the next pick for semi-automatic picking in the order HydrostaticBefore,
            // HydrostaticAfter, DrawdownStart, DrawdownEnd, FinalBuildUpPressure. It returns null
            // when the next pick in line is already set rather than skipping ahead. Drawdown picks
            // also need a current drawdown that is set or belongs to a test treated as single.
            // FinalBuildUpPressure and unknown names end the chain.
            Pick nextPick = null;
            bool drawdownSet = (CurrentDrawdown != null) && (CurrentDrawdown.Test.TreatAsSingle ||
                    (!CurrentDrawdown.Test.TreatAsSingle && CurrentDrawdown.IsSet));
            switch(currentPick.Name)
            {
                case "FinalBuildUpPressure":
                    break;
                case "HydrostaticBefore":
                    if(!_test.HydrostaticAfter.IsSet)
                        nextPick = _test.HydrostaticAfter;
                    break;
                case "HydrostaticAfter":
                    if(drawdownSet && !CurrentDrawdown.DrawdownStart.IsSet)
                        nextPick = CurrentDrawdown.DrawdownStart;
                    break;
                case "DrawdownStart":
                    if(drawdownSet && !CurrentDrawdown.DrawdownEnd.IsSet)
                        nextPick = CurrentDrawdown.DrawdownEnd;
                    break;
                case "DrawdownEnd":
                    if(drawdownSet && !CurrentDrawdown.FinalBuildUpPressure.IsSet)
                        nextPick = CurrentDrawdown.FinalBuildUpPressure;
                    break;
            }
            return nextPick;
        }
        #endregion

        #region Internal Methods
        internal override void ApplyUI(UIData uidata)
        {
            // Calls the base first, then clears and rebuilds all annotations. These are the
            // hydrostatic picks with their average-pressure lines, and for each drawdown: a
            // rectangle when it is set and the test is not treated as single, the flowing-pressure
            // line and the three pick annotations.
            base.ApplyUI(uidata);
            if(_test != null)
            {
                chart.Annotations.Clear();
                AddPickAnnotation(_test.HydrostaticBefore);
                SetPickPressureAnnotation(_test.HydrostaticBefore);
                AddPickAnnotation(_test.HydrostaticAfter);
                SetPickPressureAnnotation(_test.HydrostaticAfter);
                foreach(TimeDrawdown d in _test.Drawdowns)
                {
                    if(d.IsSet && !_test.TreatAsSingle)
                    {
                        DrawdownAnnotation drawdownAnnotation = 
                                new DrawdownAnnotation(d, TimeAxis, PressureAxis, _defaultChartArea);
                        drawdownAnnotation.Visible = _showDrawdowns;
                        drawdownAnnotation.Refresh();
                        chart.Annotations.Add(drawdownAnnotation);
                    }
                    SetFlowingPressureAnnotation(d);
                    AddPickAnnotation(d.DrawdownStart);
                    AddPickAnnotation(d.DrawdownEnd);
                    AddPickAnnotation(d.FinalBuildUpPressure);
                }
            }
        }

        private void SetFlowingPressureAnnotation(TimeDrawdown drawdown)
        {
            // Needs both the start and end picks set and the ShowFlowingPressureLine preference
            // on. An annotation named FlowingPressure plus the drawdown index (for example
            // FlowingPressure2) is moved to the current span and pressure when found; otherwise a
            // new one is added.
            if(drawdown.DrawdownStart.IsSet && drawdown.DrawdownEnd.IsSet &&
                    Setup.Preferences.UserPreferences.Current.ShowFlowingPressureLine)
            {
                string name = string.Format("FlowingPressure{0}", drawdown.Index);
                PressureLineAnnotation fpa =
                        (PressureLineAnnotation)chart.Annotations.FindByName(name);
                if(fpa == null)
                {
                    fpa = new FlowingPressureAnnotation(drawdown, _defaultChartArea, 
                            TimeAxis, PressureAxis);
                    chart.Annotations.Add(fpa);
                }
                else
                    fpa.UpdatePosition(drawdown.DrawdownStart.StartTime, 
                            drawdown.DrawdownEnd.EndTime,
                            drawdown.FlowingPressure.DisplayValue);
            }
        }

        private void SetPickPressureAnnotation(Pick pick)
        {
            // Only non-discrete picks spanning a non-zero time range get an average-pressure line,
            // and only when the ShowAveragePressureLine preference is on. The existing line is
            // looked up by the pick's ID and updated in place when found.
            if(!pick.IsDiscrete && pick.StartTime != pick.EndTime &&
                    Setup.Preferences.UserPreferences.Current.ShowAveragePressureLine)
            {
                PressureLineAnnotation ppa =
                        (PressureLineAnnotation)chart.Annotations.FindByName(pick.ID);
                if(ppa == null)
                {
                    ppa = new PickPressureAnnotation(pick, _defaultChartArea,
                            TimeAxis, PressureAxis);
                    chart.Annotations.Add(ppa);
                }
                else
                    ppa.UpdatePosition(pick.StartTime, pick.EndTime, pick.DisplayValue);
            }
        }

        /// <summary>
        /// Refreshing rebuilds the whole chart from the current test.
        /// </summary>
        protected override void RefreshData()
        {
            InitializeChart();
        }

        protected override void UpdateStatusLabel(HitTestResult result)
        {
            // When the hit is a pick annotation, the status shows its label, end time and pressure
            // rounded to two decimals; an end time of 123.456 shows as 123.46. Any other hit falls
            // back to the base status text.
            if(result.ChartElementType == ChartElementType.Annotation && result.Object is PickAnnotation)
            {
                PickAnnotation pick = (PickAnnotation)result.Object;
                xStatusLabel.Text = _test.TestRun.Project.OutputCurves[pick.Pick.Name].Label +
                        " - time: " + Math.Round(pick.Pick.EndTime, 2).ToString();
                yStatusLabel.Text = "pressure: " + Math.Round(pick.Pick.DisplayValue, 2).ToString();
            }
            else
                base.UpdateStatusLabel(result);
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Handles the legend check changed event and ensures that only two series
        /// have a different axis.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Legend_CheckChanged(object sender, EventArgs args)
        {
            // Counts only enabled line series, in series order. The first goes on Y1, the second
            // on Y2, the third on Y3 if that axis is enabled, and any later ones keep their axis.
            // With Pressure and Rate enabled and Volume disabled, Pressure goes on Y1 and Rate on
            // Y2.
            int i = 0;
            for(int j = 0; j <= chart.Series.Count - 1; j++)
            {
                if(chart.Series[j].Enabled && chart.Series[j] is LineSeries)
                {
                    LineSeries ls = (LineSeries)chart.Series[j];
                    switch(i)
                    {
                        case 0:
                            ls.YAxis = YAxis.Y1;
                            break;
                        case 1:
                            ls.YAxis = YAxis.Y2;
                            break;
                        case 2:
                            if(chart.EnableY3Axis)
                                ls.YAxis = YAxis.Y3;
                            break;
                    }
                    i++;
                }
            }
        }

        #region Event Handlers

        private void DrawdownChart_MouseClick(object sender, MouseEventArgs e)
        {
            // Takes focus on click so keyboard input is directed to this control.
            this.Focus();
        }
        #endregion


        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clicking any pick button enters Pick mode for that button's pick. Focus moves to the
            // chart so the following mouse and Delete key events reach it.
            if(e.ClickedItem is PickToolStripButton)
            {
                SetCurrentPick(((PickToolStripButton)e.ClickedItem).Pick);
                ZoomEnabled = false;
                chart.Focus();
            }
        }

        protected override void zoomRubberBandToolStripButton_Click(object sender, EventArgs e)
        {
            CurrentMode = ChartMode.Zoom;
        }

        private void HydrostaticBeforeToolStripButton_Click(object sender, EventArgs e)
        {
            // Runs in addition to the toolstrip's ItemClicked handler, so picking the
            // hydrostatic-before point also resets the axes to full range.
            chart.ResetAxes();
        }

        protected virtual void ResetPicksToolStripButton_Click(object sender, EventArgs e)
        {
            // With several drawdowns and a current one, only that drawdown's picks are reset.
            // Otherwise the whole test is reset, without a prompt when it is treated as single.
            // The || short-circuits, so the confirmation box only appears when it is not treated
            // as single.
            if(!_test.TreatAsSingle && CurrentDrawdown != null)
            {
                    ResetDrawdownPicks(CurrentDrawdown);
            }
            else
            {
                if(_test.TreatAsSingle || MessageBox.Show("Note this will reset picks in all drawdowns - do you want to continue?",
                        "Reset Picks", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    ResetTestPicks(_test);
            }
        }

        private void DrawdownSelectionToolStripButton_Click(object sender, EventArgs e)
        {
            // The next drag on the chart defines a drawdown.
            CurrentMode = ChartMode.Drawdown;
        }

        private void ResetDrawdownsToolStripButton_Click(object sender, EventArgs e)
        {
            // Leaves any mode and unbinds the drawdown pick buttons. Each drawdown's picks and
            // their annotations are reset while the list still exists, so the annotations can be
            // matched. The rectangles are then removed and the list is replaced by one new
            // TimeDrawdown.
            CurrentMode = ChartMode.None;
            SetCurrentDrawdown(null);
            foreach(Drawdown d in _test.Drawdowns)
            {
                ResetDrawdownPicks(d);
            }
			//remove all drawdown annotations
			int i = 0;
			// Index advances only when nothing is removed, because RemoveAt shifts later items
			// down.
			while(i <= chart.Annotations.Count - 1)
			{
				if(chart.Annotations[i] is DrawdownAnnotation)
				{
                    chart.Annotations.RemoveAt(i);
				}
				else
					i++;
            }
            //remove existing drawdowns and add a default one
            _test.Drawdowns.Clear();
            _test.Drawdowns.Add(new TimeDrawdown(_test));
        }
        private void ResetModeToolStripButton_Click(object sender, EventArgs e)
        {
            CurrentMode = ChartMode.None;
        }

        private void chart_PrePaint(object sender, ChartPaintEventArgs e)
        {
            // Before each paint, every pick annotation is anchored to the pressure points nearest
            // its Start and End. A tick is drawn at both points. The image goes at the earlier
            // point for BottomRight annotations and at the later point otherwise, and the drawn
            // rectangle is stored on the annotation.
            for(int i = 0; i <= chart.Annotations.Count - 1; i++)
            {
                if(chart.Annotations[i] is PickAnnotation)
                {
                    PickAnnotation pickAnnotation = (PickAnnotation)chart.Annotations[i];
                    DataPoint currentDataPoint, previousDataPoint;
                    PressureSeries.GetNearestDataPoints(pickAnnotation.Start, pickAnnotation.End, 
                            out currentDataPoint, out previousDataPoint);
                    DrawMarker(currentDataPoint, e.ChartGraphics);
                    DrawMarker(previousDataPoint, e.ChartGraphics);
                    DataPoint imagePoint;
                    if(pickAnnotation.Alignment == ContentAlignment.BottomRight)
                        imagePoint = previousDataPoint;
                    else
                        imagePoint = currentDataPoint;
                    RectangleF imageRect = DrawImage(imagePoint, 
                            pickAnnotation.CurrentImage, e.ChartGraphics,
                            pickAnnotation.ImageAlignment);
                    pickAnnotation.CurrentImagePosition = imageRect;
                }
            }
        }
        protected override void chart_MouseDown(object sender, MouseEventArgs e)
        {
            base.chart_MouseDown(sender, e);
            // A press inside a set drawdown's box is forwarded to both chart cursors' own
            // mouse-down handlers, and to both axis scroll bars' handlers when it is also on a
            // scroll bar.
            if(IsOnDrawdown(e.X, e.Y))
            {
                if(_cursorMouseDownMethodInfo != null)
                {
                    _cursorMouseDownMethodInfo.Invoke(chart.ChartAreas[_defaultChartArea].CursorX,
                            new object[] { chart, e });
                    _cursorMouseDownMethodInfo.Invoke(chart.ChartAreas[_defaultChartArea].CursorY,
                            new object[] { chart, e });
                }
                if(IsOnScrollbar(e.X, e.Y))
                {
                    if(_scrollbarMouseDownMethodInfo != null)
                    {
                        _scrollbarMouseDownMethodInfo.Invoke(PressureAxis.ScrollBar, 
                                new object[] { chart, e });
                        _scrollbarMouseDownMethodInfo.Invoke(TimeAxis.ScrollBar,
                                new object[] { chart, e });
                    }
                }
            }
            if(IsOnChart(e.X, e.Y))
            {
                // Mode-specific handling. Pick records the start time in axis units, Drawdown
                // records the start point, and Zoom does nothing here. With no mode, a click on a
                // pick annotation selects it (so Delete can remove it) and hides both cursors by
                // setting their positions to NaN.
                switch(CurrentMode)
                {
                    case ChartMode.Zoom:
                        break;
                    case ChartMode.Pick:
                        _currentPick.StartTime = TimeAxis.PixelPositionToValue(e.X);
                        break;
                    case ChartMode.Drawdown:
                        _tempDrawdownStart = new DataPoint(
                                TimeAxis.PixelPositionToValue(e.X),
                                PressureAxis.PixelPositionToValue(e.Y));
                        break;
                    default:
                        HitTestResult result = HitTest(e.X, e.Y, false);
                        if(result.ChartElementType == ChartElementType.Annotation &&
                                result.Object is PickAnnotation)
                        {
                            ((PickAnnotation)result.Object).IsSelected = true;
                            chart.ChartAreas[_defaultChartArea].CursorX.Position = double.NaN;
                            chart.ChartAreas[_defaultChartArea].CursorY.Position = double.NaN;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Tests whether a pixel lies in the box spanned by a set drawdown's analysis start and end
        /// points, bounds included. The left edge is widened by the time scroll bar size and the
        /// yMax edge by the pressure scroll bar size. With start at pixel (100, 50), end at (300,
        /// 200) and a size of 14, x must be in [86, 300] and y in [50, 214].
        /// </summary>
        private bool IsOnDrawdown(int x, int y)
        {
            double xMax, xMin, yMin, yMax;
            ChartArea chartArea = chart.ChartAreas[_defaultChartArea];
            foreach(Analysis.Data.Drawdown d in FormationTest.Drawdowns)
            {
                if(d.IsSet)
                {
                    xMax = chartArea.AxisX.ValueToPixelPosition(d.AnalysisEnd.XValue);
                    xMin = chartArea.AxisX.ValueToPixelPosition(d.AnalysisStart.XValue) - 
                            TimeAxis.ScrollBar.Size;
                    yMin = chartArea.AxisY.ValueToPixelPosition(d.AnalysisStart.YValues[0]);
                    yMax = chartArea.AxisY.ValueToPixelPosition(d.AnalysisEnd.YValues[0]) +
                            PressureAxis.ScrollBar.Size;
                    if(x <= xMax && x >= xMin && y <= yMax && y >= yMin)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Tests two bands. For the pressure axis, it is a band ScrollBar.Size tall starting at the
        /// pixel of the Y view minimum and spanning the visible X range. For the time axis, it is a
        /// band ScrollBar.Size wide just left of the X view minimum, spanning the visible Y range.
        /// Each band is checked only while its scroll bar is visible.
        /// </summary>
        private bool IsOnScrollbar(int x, int y)
        {
            double xMax, xMin, yMin, yMax;
            ChartArea chartArea = chart.ChartAreas[_defaultChartArea];
            if(PressureAxis.ScrollBar.IsVisible)
            {
                xMax = chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.ScaleView.ViewMaximum);
                xMin = chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.ScaleView.ViewMinimum);
                yMin = chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.ScaleView.ViewMinimum);
                yMax = yMin + PressureAxis.ScrollBar.Size;
                if(x <= xMax && x >= xMin && y <= yMax && y >= yMin)
                    return true;
            }
            if(TimeAxis.ScrollBar.IsVisible)
            {
                xMax = chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.ScaleView.ViewMinimum);
                xMin = xMax - TimeAxis.ScrollBar.Size;
                yMin = chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.ScaleView.ViewMaximum);
                yMax = chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.ScaleView.ViewMinimum);
                if(x <= xMax && x >= xMin && y <= yMax && y >= yMin)
                    return true;
            }
            return false;
        }
        protected override void chart_MouseUp(object sender, MouseEventArgs e)
        {
            base.chart_MouseUp(sender, e);
            // A zoom drag is a single action, so Zoom mode ends on release.
            switch(CurrentMode)
            {
                case ChartMode.Zoom:
                    CurrentMode = ChartMode.None;
                    break;
                case ChartMode.Pick:
                    if(IsOnChart(e.X, e.Y))
                    {
                        // Clamps x to the chart width, 0 to Width-1, before converting it to a
                        // time value.
                        int x = e.X;
                        if(x < 0)
                            x = 0;
                        else if(x > chart.Size.Width - 1)
                            x = chart.Size.Width - 1;
                        double newTime = TimeAxis.PixelPositionToValue(x);
                        // A range pick dragged leftwards is swapped so StartTime ≤ EndTime; a
                        // press at 120 and release at 100 gives start 100 and end 120. Discrete
                        // picks only take the release time as EndTime.
                        if(!_currentPick.IsDiscrete && newTime < _currentPick.StartTime)
                        {
                            _currentPick.EndTime = _currentPick.StartTime;
                            _currentPick.StartTime = newTime;
                        }
                        else
                            _currentPick.EndTime = newTime;
                        AddPickAnnotation(_currentPick);
                        // In semi-automatic pick mode the next unset pick in the chain becomes
                        // current; otherwise, or when the chain ends, the mode returns to None.
                        if(Setup.Preferences.UserPreferences.Current.PickMode.Equals(Setup.Preferences.PickMode.SemiAutomatic))
                        {
                            Pick next_pick = GetNextPick(_currentPick);
                            if(next_pick != null)
                                SetCurrentPick(next_pick);
                            else
                                CurrentMode = ChartMode.None;
                        }
                        else
                            CurrentMode = ChartMode.None;
                        RemoveCursors();
                    }
            		break;
                case ChartMode.Drawdown:
                    if(_tempDrawdownStart != null)
                    {
                        DataPoint endPixelPoint = PixelPointToDataPoint(e.X, e.Y);
                        DataPoint end;
                        // With ZoomAfterDrawdownSelection on, the end point is taken from the
                        // current view's maximum time and minimum pressure rather than from the
                        // release point.
                        if(Setup.Preferences.UserPreferences.Current.ZoomAfterDrawdownSelection)
                            end = new DataPoint(TimeAxis.ScaleView.ViewMaximum,
                                    PressureAxis.ScaleView.ViewMinimum);
                        else
                            end = PixelPointToDataPoint(e.X, e.Y);
                        Drawdown selected = null;
                        // Start and end are compared after truncating to integers. A drag from
                        // (100.3, 5000.7) to (100.9, 5000.2) counts as the same point, so no
                        // dialog opens.
                        bool samePoint = ((int)_tempDrawdownStart.XValue) == ((int)end.XValue) && 
                                ((int)_tempDrawdownStart.YValues[0]) == ((int)end.YValues[0]);
                        if(_tempDrawdownStart != null && 
                                end != null && !samePoint)
                        {
                            selected = SetupDrawdown(_tempDrawdownStart, end);
                        }
                        _tempDrawdownStart = null;
                        // The selection event is published even when the dialog was cancelled and
                        // selected is null. The semi-automatic branch then starts at the
                        // DrawdownStart of CurrentDrawdown, which is whatever Drawdown_Selected
                        // last set. With the preference off, the mode stays Drawdown.
                        if(Setup.Preferences.UserPreferences.Current.ZoomAfterDrawdownSelection)
                        {
                            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<DrawdownSelectedEvent>().Publish(new DrawdownEventArgs(selected));
                            if(Setup.Preferences.UserPreferences.Current.PickMode == Setup.Preferences.PickMode.SemiAutomatic &&
                                selected != null)
                            {
                                SetCurrentPick(CurrentDrawdown.DrawdownStart);
                                CurrentMode = ChartMode.Pick;
                            }
                            else
                                CurrentMode = ChartMode.None;
                        }
                    }
                    RemoveCursorSelection();
                    break;
            }
            // Redraws so the PrePaint markers and images reflect the new picks.
            chart.Invalidate();
        }

        private void chart_AnnotationPositionChanging(object sender, 
                AnnotationPositionChangingEventArgs e)
        {
            // While a pick annotation is dragged, its position is snapped to the nearest pressure
            // point. Its end is its X plus its width when the width is not NaN.
            if(e.Annotation is PickAnnotation)
            {
                PickAnnotation pa = (PickAnnotation)e.Annotation; 
                DataPoint currentDataPoint, previousDataPoint;
                double newEndPos = e.NewLocationX;
                if(!double.IsNaN(e.NewSizeWidth))
                    newEndPos += e.NewSizeWidth;
                PressureSeries.GetNearestDataPoints(e.NewLocationX, newEndPos, 
                    out currentDataPoint, out previousDataPoint);
                pa.X = currentDataPoint.XValue;
                pa.Y = currentDataPoint.YValues[0];
                e.NewLocationX = currentDataPoint.XValue;
                e.NewLocationY = currentDataPoint.YValues[0];
            }
            else if(e.Annotation is PressureLineAnnotation)
            {
                // Pressure lines keep their X, so they can only move vertically.
                e.NewLocationX = e.Annotation.X;
            }
        }
        private void chart_AnnotationPositionChanged(object sender, EventArgs e)
        {
            // After a pick annotation is dropped, Start and End are reset from the nearest
            // pressure points so that Start is never greater than End.
            if(sender is PickAnnotation)
            {
                PickAnnotation pa = (PickAnnotation)sender;
                DataPoint currentDataPoint, previousDataPoint;
                double newEndPos = pa.X;
                if(!double.IsNaN(pa.Width))
                    newEndPos += pa.Width;
                PressureSeries.GetNearestDataPoints(pa.X, newEndPos,
                        out currentDataPoint, out previousDataPoint);
                if(currentDataPoint.XValue <= previousDataPoint.XValue)
                {
                    pa.Start = currentDataPoint.XValue;
                    pa.End = previousDataPoint.XValue;
                }
                else
                {
                    pa.End = currentDataPoint.XValue;
                    pa.Start = previousDataPoint.XValue;
                }
            }
            if(sender is PressureLineAnnotation)
                ((PressureLineAnnotation)sender).Update();
        }

        private void chart_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the first selected annotation. For a pick annotation its pick is
            // reset, and for drawdown start or end picks the drawdown's flowing pressure is also
            // reset and its FlowingPressure line removed. Those two names are cast to
            // DrawdownPick.
            if(e.KeyCode == Keys.Delete)
            {
                Annotation annotation = null;
                foreach(Annotation a in chart.Annotations)
                {
                    if(a.IsSelected)
                    {
                        annotation = a;
                        break;
                    }
                }
                // If the delete key is pressed when there is a pick selected then delete this pick annotation.
                if(annotation is PickAnnotation)
                {
                    Pick pick = ((PickAnnotation)annotation).Pick;
                    //if the pick is the drawdown start or end also remove the flowing annotation
                    if(pick.Name.Equals("DrawdownStart") ||
                            pick.Name.Equals("DrawdownEnd"))
                    {
                        ((DrawdownPick)pick).Drawdown.FlowingPressure.Reset();
                        string name = string.Format("FlowingPressure{0}",
                                ((DrawdownPick)pick).Drawdown.Index);
                        PressureLineAnnotation fpa = 
                                (PressureLineAnnotation)chart.Annotations.FindByName(name);
                        if(fpa != null)
                            chart.Annotations.Remove(fpa);
                    }
                    pick.Reset();
                }
                chart.Annotations.Remove(annotation);
            }
        }
        #endregion

        #region Event Implementations
        // Event handling methods

        /// <summary>
        /// Handles the IParameterUpdated event.
        /// </summary>
        /// <param name="args">The <see cref="ParameterUpdatedEventArgs"/> instance containing the event data.</param>
        internal void Parameter_Updated(ParameterUpdatedEventArgs args)
        {
            // For an updated pick, its toolbar button is disabled while the pick is set and
            // enabled while it is unset. The drawdown's flowing-pressure line is refreshed for
            // drawdown start or end picks, and the pick's average-pressure line is refreshed in
            // every case.
            if(args is PickUpdatedEventArgs)
            {
                Pick pick = (args as PickUpdatedEventArgs).Pick;
                PickToolStripButton button = PickToolStripButton.FindButton(toolStrip1, pick);
                if(button != null)
                    button.Enabled = !(pick.IsSet);
                //update the flowing pressure if it is a drawdownpick
                if(pick is DrawdownPick)
                {
                    DrawdownPick drawdownPick = (DrawdownPick)pick;
                    if(pick.Name == "DrawdownEnd" || pick.Name == "DrawdownStart")
                    {
                        SetFlowingPressureAnnotation(drawdownPick.Drawdown);
                    }
                }
                SetPickPressureAnnotation(pick);
            }
        }

        /// <summary>
        /// Handles the DrawdownSelectedEvent event.
        /// </summary>
        /// <param name="args">The <see cref="FENVITEC.IP.FormationTesting.Events.DrawdownEventArgs"/> instance containing the event data.</param>
        internal void Drawdown_Selected(DrawdownEventArgs args)
        {
            // A drawdown that is not a TimeDrawdown becomes null through the as cast and unbinds
            // the pick buttons. A null or unset drawdown restores the full axes. If the analysis
            // start lies outside the current axis limits, the axes are reset and the base UI is
            // reapplied with default ChartAxes before zooming to the drawdown.
            TimeDrawdown selected = args.Drawdown as TimeDrawdown;
            SetCurrentDrawdown(selected);
            if(args.Drawdown == null || !args.Drawdown.IsSet)
            {
                chart.ResetAxes();
            }
            else
            {
                ChartArea chartArea = chart.ChartAreas[_defaultChartArea];
                if(chartArea.AxisX.Maximum < args.Drawdown.AnalysisStart.XValue ||
                        chartArea.AxisX.Minimum > args.Drawdown.AnalysisStart.XValue ||
                        chartArea.AxisY.Maximum < args.Drawdown.AnalysisStart.YValues[0] ||
                        chartArea.AxisY.Minimum > args.Drawdown.AnalysisStart.YValues[0])
                {
                    chart.ResetAxes();
                    _uiData.ScaleChartAxes = new ChartAxes();
                    base.ApplyUI(_uiData);
                }
                chart.Zoom(args.Drawdown.AnalysisStart, args.Drawdown.AnalysisEnd);
                
            }
        }

        private void DrawdownViewCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the checkbox state to every drawdown rectangle.
            ShowDrawdowns = ((ToolbarCheckbox)sender).Checked;
        }

        #endregion
        #region Event subscription methods

        /// <summary>
        /// Subscribes to events.
        /// </summary>
        protected override void SubscribeToEvents()
        {
            // Drawdown selections are filtered by AnalysisHelper.TimeDrawdownEventFilter, so only
            // events passing that filter reach Drawdown_Selected.
            base.SubscribeToEvents();
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ParameterUpdatedEvent>().Subscribe(Parameter_Updated);
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<DrawdownSelectedEvent>().Subscribe(Drawdown_Selected, AnalysisHelper.TimeDrawdownEventFilter);
        }

        /// <summary>
        /// Unsubscribes to events.
        /// </summary>
        protected override void UnsubscribeFromEvents()
        {
            // Unsubscribes the same two handlers that SubscribeToEvents registered.
            base.UnsubscribeFromEvents();
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ParameterUpdatedEvent>().Unsubscribe(Parameter_Updated);
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<DrawdownSelectedEvent>().Unsubscribe(Drawdown_Selected);
        }
        #endregion

        /// <summary>
        /// Disposes the designer components before the base releases the chart.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the drawdown tool items and hooks the chart's paint, annotation and key events.
        /// The items are not added to toolStrip1 here; InitializeToolStrip inserts them afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FENVITEC.IP.FormationTesting.Analysis.UI.Charting.DrawdownChart));
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.HydrostaticBeforeToolStripButton = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.PickToolStripButton();
            this.HydrostaticAfterToolStripButton = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.PickToolStripButton();
            this.DrawdownStartToolStripButton = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.PickToolStripButton();
            this.DrawdownEndToolStripButton = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.PickToolStripButton();
            this.FinalBuildUpToolStripButton = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.PickToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ResetPicksToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.DrawdownSelectionToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.DrawdownViewCheckbox = new FENVITEC.IP.UI.WinForms.Components.ToolbarCheckbox("Show Drawdowns");
            this.ResetDrawdownsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ResetModeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart
            // 
            this.chart.AnnotationPositionChanged += new System.EventHandler(this.chart_AnnotationPositionChanged);
            this.chart.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart_PrePaint);
            this.chart.AnnotationPositionChanging += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.AnnotationPositionChangingEventArgs>(this.chart_AnnotationPositionChanging);
            this.chart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chart_KeyDown);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Size = new System.Drawing.Size(948, 28);
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // chartAxesUI
            // 
            this.chartAxesUI.Location = new System.Drawing.Point(-117, 28);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator2.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator1.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator5.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // HydrostaticBeforeToolStripButton
            // 
            this.HydrostaticBeforeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HydrostaticBeforeToolStripButton.Enabled = false;
            this.HydrostaticBeforeToolStripButton.Image = global::FENVITEC.IP.FormationTesting.Properties.Resources.HydrostaticBeforeNormal;
            this.HydrostaticBeforeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HydrostaticBeforeToolStripButton.Name = "HydrostaticBeforeToolStripButton";
            this.HydrostaticBeforeToolStripButton.Pick = null;
            this.HydrostaticBeforeToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.HydrostaticBeforeToolStripButton.Text = "toolStripButton1";
            this.HydrostaticBeforeToolStripButton.ToolTipText = "Hydrostatic Start";
            this.HydrostaticBeforeToolStripButton.Click += new System.EventHandler(this.HydrostaticBeforeToolStripButton_Click);
            this.HydrostaticBeforeToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // HydrostaticAfterToolStripButton
            // 
            this.HydrostaticAfterToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HydrostaticAfterToolStripButton.Enabled = false;
            this.HydrostaticAfterToolStripButton.Image = global::FENVITEC.IP.FormationTesting.Properties.Resources.HydrostaticAfterNormal;
            this.HydrostaticAfterToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HydrostaticAfterToolStripButton.Name = "HydrostaticAfterToolStripButton";
            this.HydrostaticAfterToolStripButton.Pick = null;
            this.HydrostaticAfterToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.HydrostaticAfterToolStripButton.Text = "toolStripButton1";
            this.HydrostaticAfterToolStripButton.ToolTipText = "Hydrostatic End";
            this.HydrostaticAfterToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // DrawdownStartToolStripButton
            // 
            this.DrawdownStartToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DrawdownStartToolStripButton.Enabled = false;
            this.DrawdownStartToolStripButton.Image = global::FENVITEC.IP.FormationTesting.Properties.Resources.DrawdownStartNormal;
            this.DrawdownStartToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DrawdownStartToolStripButton.Name = "DrawdownStartToolStripButton";
            this.DrawdownStartToolStripButton.Pick = null;
            this.DrawdownStartToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.DrawdownStartToolStripButton.Text = "toolStripButton1";
            this.DrawdownStartToolStripButton.ToolTipText = "Drawdown Start";
            this.DrawdownStartToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // DrawdownEndToolStripButton
            // 
            this.DrawdownEndToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DrawdownEndToolStripButton.Enabled = false;
            this.DrawdownEndToolStripButton.Image = global::FENVITEC.IP.FormationTesting.Properties.Resources.DrawdownEndNormal;
            this.DrawdownEndToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DrawdownEndToolStripButton.Name = "DrawdownEndToolStripButton";
            this.DrawdownEndToolStripButton.Pick = null;
            this.DrawdownEndToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.DrawdownEndToolStripButton.Text = "toolStripButton1";
            this.DrawdownEndToolStripButton.ToolTipText = "Drawdown End";
            this.DrawdownEndToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // FinalBuildUpToolStripButton
            // 
            this.FinalBuildUpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FinalBuildUpToolStripButton.Enabled = false;
            this.FinalBuildUpToolStripButton.Image = global::FENVITEC.IP.FormationTesting.Properties.Resources.FinalBuildUpNormal;
            this.FinalBuildUpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FinalBuildUpToolStripButton.Name = "FinalBuildUpToolStripButton";
            this.FinalBuildUpToolStripButton.Pick = null;
            this.FinalBuildUpToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.FinalBuildUpToolStripButton.Text = "toolStripButton1";
            this.FinalBuildUpToolStripButton.ToolTipText = "Final Build Up";
            this.FinalBuildUpToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator3.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // ResetPicksToolStripButton
            // 
            this.ResetPicksToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ResetPicksToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ResetPicksToolStripButton.Name = "ResetPicksToolStripButton";
            this.ResetPicksToolStripButton.Size = new System.Drawing.Size(65, 25);
            this.ResetPicksToolStripButton.Text = "Reset Picks";
            this.ResetPicksToolStripButton.ToolTipText = "Clear Picks";
            this.ResetPicksToolStripButton.Click += new System.EventHandler(this.ResetPicksToolStripButton_Click);
            this.ResetPicksToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // DrawdownViewCheckbox
            // 
            this.DrawdownViewCheckbox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.DrawdownViewCheckbox.BackColor = System.Drawing.Color.Transparent;
            this.DrawdownViewCheckbox.Checked = true;
            this.DrawdownViewCheckbox.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.DrawdownViewCheckbox.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.DrawdownViewCheckbox.Name = "DrawdownViewCheckbox";
            this.DrawdownViewCheckbox.Size = new System.Drawing.Size(111, 25);
            this.DrawdownViewCheckbox.Text = "Show Drawdowns";
            this.DrawdownViewCheckbox.CheckedChanged += new System.EventHandler(this.DrawdownViewCheckbox_CheckedChanged);
            this.DrawdownViewCheckbox.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // DrawdownSelectionToolStripButton
            // 
            this.DrawdownSelectionToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.DrawdownSelectionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DrawdownSelectionToolStripButton.Image = global::FENVITEC.IP.FormationTesting.Properties.Resources.DrawdownSelection;
            this.DrawdownSelectionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DrawdownSelectionToolStripButton.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.DrawdownSelectionToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.DrawdownSelectionToolStripButton.Name = "DrawdownSelectionToolStripButton";
            this.DrawdownSelectionToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.DrawdownSelectionToolStripButton.Text = "toolStripButton1";
            this.DrawdownSelectionToolStripButton.ToolTipText = "Select Drawdowns";
            this.DrawdownSelectionToolStripButton.Click += new System.EventHandler(this.DrawdownSelectionToolStripButton_Click);
            this.DrawdownSelectionToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // ResetDrawdownsToolStripButton
            // 
            this.ResetDrawdownsToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ResetDrawdownsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ResetDrawdownsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ResetDrawdownsToolStripButton.Name = "ResetDrawdownsToolStripButton";
            this.ResetDrawdownsToolStripButton.Size = new System.Drawing.Size(98, 25);
            this.ResetDrawdownsToolStripButton.Text = "Reset Drawdowns";
            this.ResetDrawdownsToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.ResetDrawdownsToolStripButton.Click += new System.EventHandler(this.ResetDrawdownsToolStripButton_Click);
            // 
            // ResetModeToolStripButton
            // 
            this.ResetModeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ResetModeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ResetModeToolStripButton.Image")));
            this.ResetModeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ResetModeToolStripButton.Name = "ResetModeToolStripButton";
            this.ResetModeToolStripButton.Size = new System.Drawing.Size(72, 25);
            this.ResetModeToolStripButton.Text = "Cancel Mode";
            this.ResetModeToolStripButton.ToolTipText = "Cancel the current chart mode if in Drawdown Selection, Pick or Zoom mode";
            this.ResetModeToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.ResetModeToolStripButton.Click += new System.EventHandler(this.ResetModeToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator4.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator6.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator7.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // DrawdownChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "DrawdownChart";
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DrawdownChart_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
