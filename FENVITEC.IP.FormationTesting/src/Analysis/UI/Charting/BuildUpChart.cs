using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.API.Utils;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters.Units;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.History;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using FENVITEC.IP.UI.WinForms.Components.Templates.Buttons;
using System.Linq;
using FENVITEC.IP.FormationTesting.Helpers;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    /// <summary>
    /// This class is derived from AnalysisChart and models a 
    /// user control that can display spherical or radial build-up data.
    /// </summary>
    public class BuildUpChart : AnalysisChart
    {
        private const int PERCENT_SHOWN = 60;

        /// <summary>
        /// A function that takes the RADfunction(time) value and returns a time value
        /// that can be used as the build up x-axis.
        /// </summary>
        /// <param name="time">The RADfunction(time) value</param>
        /// <returns>The build up time function evaluated at time</returns>
        public delegate double TimeFunction(double time);
        
        private TimeFunction _timeFunction; //The spherical or radial build time function delegate

        //This series contains all the points along the build up curve
        private Series _buildUpSeries;

        //The data type to display
        private AnalysisHelper.BuildUpChartType _chartType;

        //Strip lines
        private StripLine zeroStripLine;
        private StripLine halfGradStripLine;
        private StripLine userStripLine;

        private System.ComponentModel.IContainer components = null;

        //Buttons
        private ToolStripButton tsbAddZeroStripLine;
        private ToolStripButton tsbAddHalfGradientStripLine;
        private ToolStripButton tsbAddUserStripLine;
        private ToolStripButton autoscaleToolStripButton;

        /// <summary>
        /// Default empty build up chart constructor
        /// </summary>
        public BuildUpChart() : this(true, null, AnalysisHelper.BuildUpChartType.None) { }

        /// <summary>
        /// The default build up chart constructor. Initializes the various data members used
        /// for user interaction.
        /// </summary>
        public BuildUpChart(bool subcribeToEvents, TimeDrawdown drawdown, AnalysisHelper.BuildUpChartType chartType)
            : base()
        {
            // InitializeComponent must run first, because InitializeToolStrip inserts the buttons
            // it creates.
            InitializeComponent();

            InitializeToolStrip();

            chart.Legends.Clear();
            CurrentMode = ChartMode.None;
            _buildUpSeries = new Series("Buildup");
            // The raw buildup series is never added to the chart. Only the filtered copy is drawn.
            _buildUpSeries.Enabled = false;
            BuildUpSeries.MarkerSize = 0;

            // This series contains all the data ponits that appear to the right of the low end marker
            // on the buildup plot.
            Series filteredBuildupSeries = new Series("Filtered Buildup");
            filteredBuildupSeries.ChartType = SeriesChartType.Point;
            filteredBuildupSeries.MarkerSize = 3;
            chart.Series.Add(filteredBuildupSeries);

            //Set chart axes titles
            chart.ChartAreas[0].AxisX.Title = "Buildup Time (" + AnalysisHelper.TimeBaseUnit.Symbol + ")";
            chart.ChartAreas[0].AxisY.Title = "Pressure (" + UserPreferences.Current.PressureUnits.Symbol + ")";

            //Initally zoom the xmin to 0
            chart.ChartAreas[0].AxisX.Minimum = 0.0;
            // The pressure axis is not forced to start at zero, so small pressure changes stay
            // readable.
            chart.ChartAreas[0].AxisY.IsStartedFromZero = false;
            chart.ChartAreas[0].AxisX.IsReversed = UserPreferences.Current.ReverseTimeFunctionAxes;
            chart.ChartAreas[0].AxisX.Title = "Buildup Time (" + AnalysisHelper.TimeBaseUnit.Symbol + ")";
            chart.ChartAreas[0].AxisX.LabelStyle.Format = "0.000";
            
            zeroStripLine = new StripLine();
            zeroStripLine.BorderWidth = 1;
            zeroStripLine.BorderColor = Color.Gray;
            zeroStripLine.BorderDashStyle = ChartDashStyle.Solid;
            zeroStripLine.BackColor = Color.FromArgb(20, Color.LightBlue);
            zeroStripLine.BackSecondaryColor = Color.FromArgb(80, Color.SlateGray);
            zeroStripLine.BackGradientStyle = GradientStyle.LeftRight;

            // Make a half slope stripline that looks the same as the zero grad stripline
            halfGradStripLine = new StripLine();
            halfGradStripLine.BorderWidth = zeroStripLine.BorderWidth;
            halfGradStripLine.BorderColor = zeroStripLine.BorderColor;
            halfGradStripLine.BorderDashStyle = zeroStripLine.BorderDashStyle;
            halfGradStripLine.BackGradientStyle = zeroStripLine.BackGradientStyle;

            halfGradStripLine.BackColor = Color.FromArgb(20, Color.LightGreen);
            halfGradStripLine.BackSecondaryColor = Color.FromArgb(80, Color.DarkGreen);
            
            userStripLine = new StripLine();
            userStripLine.BorderWidth = zeroStripLine.BorderWidth;
            userStripLine.BorderColor = zeroStripLine.BorderColor;
            userStripLine.BorderDashStyle = zeroStripLine.BorderDashStyle;
            userStripLine.BackGradientStyle = zeroStripLine.BackGradientStyle;
            userStripLine.BorderDashStyle = ChartDashStyle.Solid;
            userStripLine.BackSecondaryColor = Color.FromArgb(80, Color.DarkRed);

            // These minimum steps limit how finely the axes can be zoomed. The cursor X interval
            // sets how finely the cursor moves.
            chart.YMinstep = 5;
            chart.XMinstep = 0.01;
            chart.ChartAreas[0].CursorX.Interval = 0.005;

            chart.PostPaint += new EventHandler<ChartPaintEventArgs>(chart_PostPaint);

            DrawPolygonToolStripButton.Visible = true;
            PolygonToolStripSeparator.Visible = true;
            cancelModeToolStripButton.Visible = true;

            if (subcribeToEvents)
            {
                SubscribeToEvents();
            }

            // ChartType is set before CurrentDrawdown, so the label dictionary exists before the
            // first drawdown is loaded. The time function must also be set before CurrentDrawdown,
            // or SetSeries plots nothing.
            ChartType = chartType;
            if (chartType == AnalysisHelper.BuildUpChartType.SphericalBuildUpChart)
            {
                // A null drawdown throws here for the spherical and radial types. Only the None
                // type accepts null.
                AnalysisTimeFunction = drawdown.SphericalTime;
                GradientProperty = new Property(drawdown.SphericalBuildupGradient.SetDisplayValue);
                PressureProperty = new Property(drawdown.SphericalPressure.SetDisplayValue);
                Label = "Spherical";
            }
            else if (chartType == AnalysisHelper.BuildUpChartType.RadialBuildUpChart)
            {
                AnalysisTimeFunction = drawdown.CylindricalTime;
                GradientProperty = new Property(drawdown.RadialBuildupGradient.SetDisplayValue);
                PressureProperty = new Property(drawdown.RadialPressure.SetDisplayValue);
                Label = "Radial";
            }
            CurrentDrawdown = drawdown;
        }

        /// <summary>
        /// Sets the current drawdown. All UI data that appears on the chart is in the form 
        /// of drawdown.UIData.
        /// </summary>
        public override TimeDrawdown CurrentDrawdown
        {
            set
            {
                // UI state is saved before Clear and the base assignment, so it goes to the
                // outgoing drawdown's UI data.
                SaveUIData();
                Clear();

                base.CurrentDrawdown = value;

                if (_drawdown != null)
                {
                    // RFT drawdowns are plotted only when both their own flowrate and their first
                    // drawdown's flowrate are numbers. Any other drawdown only needs its picks
                    // set.
                    if (_drawdown.PicksSet
                        && (!(_drawdown is RFTDrawdown)
                            || ((_drawdown is RFTDrawdown) && !double.IsNaN(_drawdown.Flowrate.Value)
                                && !double.IsNaN(((RFTDrawdown)_drawdown).FirstDrawdown.Flowrate.Value))))
                    {
                        SetSeries();
                    }
                    else
                    {
                        ChartEnabled = false;
                    }
                    if (_timeFunction != null)
                    {
                        // The spherical or radial UI data is picked by comparing the delegate with
                        // the drawdown's SphericalTime. Any other function, including
                        // CylindricalTime, falls back to the radial data.
                        if (_timeFunction == _drawdown.SphericalTime)
                        {
                            _uiData = _drawdown.UIData.SphericalBuildUp;
                        }
                        else
                        {
                            _uiData = _drawdown.UIData.RadialBuildUp;
                        }

                        // The area is loaded only once the control has a parent. The stored UI is
                        // applied only while the control is visible.
                        if(Parent != null)
                        {
                            LoadArea(_uiData);
                            if (Visible)
                            {
                                ApplyUI(_uiData);
                            }
                        }
                    }
                }
                else
                {
                    // Clearing the time function means SetSeries and strip line toggles do nothing
                    // until AnalysisTimeFunction is set again.
                    this.ChartEnabled = false;
                    _timeFunction = null;
                }
            }
        }

        /// <summary>
        /// This delegate should point to the select available time function for the currently
        /// selected Flow Period. PTA supports both Radial and Spherical time functions.
        /// </summary>
        public TimeFunction AnalysisTimeFunction
        {
            get
            {
                return _timeFunction;
            }
            set
            {
                _timeFunction = value;
            }
        }

        /// <summary>
        /// Sets the pressure property, drawdown select currently pressure value to be 
        /// either the Spherical or Radial pressure.
        /// </summary>
        public Property PressureProperty
        {
            get
            {
                return _pressureProperty;
            }
            set
            {
                _pressureProperty = value;
            }
        }

        /// <summary>
        /// Sets the x-axis title and the chart title for 
        /// either the Spherical or Radial build-up.
        /// </summary>
        public string Label
        {
            set
            {
                chart.ChartAreas[0].AxisX.Title = value + " Build-up Time Function";
                ChartTitle = value + " Build-up Analysis";
            }
        }

        /// <summary>
        /// Type of build up chart ( Spherical or Radial )
        /// </summary>
        public AnalysisHelper.BuildUpChartType ChartType
        {
            get { return _chartType; }
            set
            {
                _chartType = value;
                PopulateDictionary();
            }
        }

        protected Series BuildUpSeries
        {
            get { return _buildUpSeries; }
        }

        protected override Series FilteredBuildUpSeries
        {
            get { return chart.Series["Filtered Buildup"]; }
        }

        protected override void InitializeToolStrip()
        {
            // The buttons go right after toolStripSeparator1, in the order autoscale, zero, half
            // gradient, user.
            int insertAt = toolStrip1.Items.IndexOfKey("toolStripSeparator1") + 1;
            toolStrip1.Items.Insert(insertAt++, autoscaleToolStripButton);
            toolStrip1.Items.Insert(insertAt++, tsbAddZeroStripLine);
            toolStrip1.Items.Insert(insertAt++, tsbAddHalfGradientStripLine);
            toolStrip1.Items.Insert(insertAt, tsbAddUserStripLine);
        }

        /// <summary>
        /// Clears all data from all series in the chart, as well as the polygon area
        /// </summary>
        private void Clear()
        {
            foreach (Series s in chart.Series)
            {
                s.Points.Clear();
            }
            // The polygon area is cleared along with the points, so a regression area never
            // outlives its data.
            _area.Clear();
            _buildUpSeries.Points.Clear();
        }

        private void PopulateDictionary()
        {
            // Keys are drawdown parameter names and values are display labels. The dictionary is
            // rebuilt whenever ChartType changes, and the None type leaves it empty.
            _labelDict = new Dictionary<string, string>();
            if (_chartType == AnalysisHelper.BuildUpChartType.SphericalBuildUpChart)
            {
                _labelDict.Add("Flowrate", "Rate");
                _labelDict.Add("SphericalBuildupGradient", "Spherical Buildup Gradient");
                _labelDict.Add("SphericalViscosity", "Viscosity");
                _labelDict.Add("Compressibility", "Compressibility");
                _labelDict.Add("Porosity", "Porosity");
                _labelDict.Add("SphericalPressure", "P* Spherical");
                _labelDict.Add("SphericalPermeability", "Spherical Permability");
                _labelDict.Add("SphericalMobility", "Spherical Mobility");
            }
            else if (_chartType == AnalysisHelper.BuildUpChartType.RadialBuildUpChart)
            {
                _labelDict.Add("Flowrate", "Rate");
                _labelDict.Add("RadialBuildupGradient", "Radial Buildup Gradient");
                _labelDict.Add("RadialViscosity", "Viscosity");
                _labelDict.Add("Thickness", "Thickness");
                _labelDict.Add("RadialPressure", "P* Radial");
                _labelDict.Add("RadialPermeability", "Radial Permability");
                _labelDict.Add("RadialMobility", "Radial Mobility");
            }
        }

        /// <summary>
        /// Set the buildup and filtered series and update all corresponding builup user
        /// interface controls.
        /// </summary>
        private void SetSeries()
        {
                Clear();
                ChartEnabled = true;
                if (_drawdown != null && _timeFunction != null)
                {
                    double startTime = CurrentDrawdown.DrawdownEnd.EndTime;
                    IList<double> times = _drawdown.Test.TimeValuesRange(startTime, CurrentDrawdown.FinalBuildUpPressure.EndTime);
                    IList<double> pressures = _drawdown.Test.PressureValuesRange(startTime, CurrentDrawdown.FinalBuildUpPressure.EndTime);

                    //Puts in each point from the buildup period (except invalid points)
                    for (int i = 0; i <= times.Count - 1; i++)
                    {
                        // Points whose time or pressure equals -999.0 are skipped and never reach
                        // either series.
                        if (times[i] != -999.0 && pressures[i] != -999.0)
                        {
                            // The time function takes elapsed time since the drawdown end, not
                            // absolute test time. Points where it returns NaN are dropped.
                            double time = _timeFunction(times[i] - startTime);
                            if (!double.IsNaN(time))
                            {
                                BuildUpSeries.Points.AddXY(_timeFunction(times[i] - startTime), pressures[i]);
                            }
                        }
                    }

                    // mirror the buildup series for the filtered series
                    // the filtered series will be used to set the min and max zoom on the buildup plot.
                    for (int i = 1; i <= BuildUpSeries.Points.Count - 1; i++)
                    {
                        // The loop starts at 1, so the first buildup point is never copied into
                        // the filtered series that drives the scaling.
                        FilteredBuildUpSeries.Points.Add(BuildUpSeries.Points[i]);
                    }

                    if (FilteredBuildUpSeries.Points.Count > 0)
                    {
                        // Scaling starts at the index from GetStartIndex, so the axis limits come
                        // only from the points at and after it.
                        int startIndex = GetStartIndex(FilteredBuildUpSeries, PERCENT_SHOWN);
                        SetScales(startIndex, false);
                    }
                }

        }

        private void autoscaleToolStripButton_Click(object sender, EventArgs e)
        {
            if (FilteredBuildUpSeries.Points.Count > 0)
                SetScales(GetStartIndex(FilteredBuildUpSeries, PERCENT_SHOWN), true);
        }

        /// <summary>
        /// This function sets the build up chart axes to extrema of the filtered buildup series. It 
        /// is called any time the filtered buildup series is refreshed.
        /// </summary>
        /// <param name="refresh">if true, the chart is refreshed at the end.  If false, continue processing.</param>
        private void SetScales(int startIndex, bool refresh)
        {

            double maxX, minX, maxY, minY;
            AnalysisHelper.GetRoundedMinMax(
                FilteredBuildUpSeries.Points.FindMinByValue("X", startIndex).XValue,
                FilteredBuildUpSeries.Points.FindMaxByValue("X", startIndex).XValue,
                    out minX, out maxX);

            AnalysisHelper.GetRoundedMinMax(
                FilteredBuildUpSeries.Points.FindMinByValue("Y1", startIndex).YValues[0],
                FilteredBuildUpSeries.Points.FindMaxByValue("Y1", startIndex).YValues[0],
                out minY, out maxY);

            var ca = new ChartAxes()
            {
                XMax = maxX,
                XMin = minX < 0 ? 0 : minX,
                YMax = maxY,
                YMin = minY
            };

            // Axes are stored on the drawdown's spherical or radial UI data every time. They reach
            // the on-screen axes only when refresh is true.
            if (_timeFunction == _drawdown.SphericalTime)
            {
                _drawdown.UIData.SphericalBuildUp.ScaleChartAxes = ca;
            }
            else
            {
                _drawdown.UIData.RadialBuildUp.ScaleChartAxes = ca;
            }

            if (refresh)
            {
                _uiData.ScaleChartAxes = ca;
                chartAxesUI.ChartAxes = ca;
                ApplyScaleAxes(_uiData.ScaleChartAxes, false);
            }
        }

        private void LoadArea(UIData uidata)
        {
            if (uidata != null)
            {
                base.ApplyUI(uidata);
                //Draw the line area if it exsists
                _area.Clear();
                if (uidata is UIBuildupData)
                {
                    var data = (UIBuildupData)uidata;
                    if (data.PolygonPoints != null)
                    {
                        _area.StartPlacement();
                        _area.Points.AddRange(data.PolygonPoints);
                        _area.EndPlacement();
                    }
                }
            }
        }
        internal override void ApplyUI(UIData uidata)
        {
            LoadArea(uidata);
            if (uidata != null)
            {
                //Select Regression Points if there is an Area present
                if (uidata is UIBuildupData)
                {
                    var data = (UIBuildupData)uidata;
                    if (data.PolygonPoints != null)
                    {
                        // A saved polygon means a regression area exists, so the best fit is
                        // recomputed from it after the area is loaded.
                        BestFitFromAnnotation(InputSeries, RegressionSeries);
                    }
                }

                if (_drawdown != null)
                {
                    Axis xAxis = chart.ChartAreas[0].AxisX;
                    xAxis.StripLines.Remove(zeroStripLine);
                    // A band is redrawn only when the derivative chart has the line on and this
                    // chart had the band saved as on. It is first removed, so the toggle always
                    // adds rather than removes.
                    if (_drawdown.UIData.Derivative.ZeroGradLineOn && ((UIBuildupData)uidata).ZeroGradStripLineOn)
                    {
                        tsbAddZeroStripLine_Click(null, null);
                    }

                    xAxis.StripLines.Remove(halfGradStripLine);
                    if (_drawdown.UIData.Derivative.NegHalfGradLineOn && ((UIBuildupData)uidata).NegGradStripLineOn)
                    {
                        tsbAddHalfGradientStripLine_Click(null, null);
                    }

                    xAxis.StripLines.Remove(userStripLine);
                    if (_drawdown.UIData.Derivative.UserLineOn && ((UIBuildupData)uidata).UserGradStripLineOn)
                    {
                        tsbAddUserStripLine_Click(null, null);
                    }

                    tsbAddZeroStripLine.Enabled = _drawdown.UIData.Derivative.ZeroGradLineOn;
                    tsbAddHalfGradientStripLine.Enabled = _drawdown.UIData.Derivative.NegHalfGradLineOn;
                    tsbAddUserStripLine.Enabled = _drawdown.UIData.Derivative.UserLineOn;

                    // Checked states are read back from the axis after the toggles, so the buttons
                    // match the bands actually shown.
                    tsbAddHalfGradientStripLine.Checked = xAxis.StripLines.Contains(halfGradStripLine);
                    tsbAddZeroStripLine.Checked = xAxis.StripLines.Contains(zeroStripLine);
                    tsbAddUserStripLine.Checked = xAxis.StripLines.Contains(userStripLine);
                }
            }
        }
        internal override void SaveUIData()
        {
            base.SaveUIData();
            if (CurrentDrawdown != null)
            {
                if (_uiData is UIBuildupData)
                {
                    UIBuildupData uiBuildupData = (UIBuildupData)_uiData;
                    // Checked states are saved before switching drawdowns, so ApplyUI can restore
                    // the bands later.
                    uiBuildupData.UserGradStripLineOn = tsbAddUserStripLine.Checked;
                    uiBuildupData.ZeroGradStripLineOn = tsbAddZeroStripLine.Checked;
                    uiBuildupData.NegGradStripLineOn = tsbAddHalfGradientStripLine.Checked;
                    SavePoints((UIBuildupData)_uiData);
                }
            }
        }

        protected override void BestFitFromAnnotation(Series inputSeries, Series outputSeries)
        {
            base.BestFitFromAnnotation(inputSeries, outputSeries);

            if (outputSeries.Points.Count > 0)
            {
                // A fresh ChartAxes holds NaN for every limit, so only the limits set below carry
                // values.
                if (_uiData.ScaleChartAxes == null)
                {
                    _uiData.ScaleChartAxes = new ChartAxes();
                }
                
                _uiData.ScaleChartAxes.XMin = 0.0;

                double bestFitY = outputSeries.Points[0].YValues[0];
                double roundMin, roundMax;
                // If the best fit's first Y lies above the visible maximum, YMax is widened to
                // include it. If it lies below the visible minimum, YMin is lowered instead. Both
                // use the 40 percent tail of the filtered series.
                if (!Double.IsNaN(chart.YMax) && chart.YMax < bestFitY)
                {
                    int startIndex = GetStartIndex(FilteredBuildUpSeries, PERCENT_SHOWN);
                    AnalysisHelper.GetRoundedMinMax(FilteredBuildUpSeries.Points.FindMinByValue("Y1", startIndex).YValues[0], bestFitY, out roundMin, out roundMax);
                    _uiData.ScaleChartAxes.YMax = roundMax;
                }
                else if (!Double.IsNaN(chart.YMin) && chart.YMin > bestFitY)
                {
                    int startIndex = GetStartIndex(FilteredBuildUpSeries, PERCENT_SHOWN);
                    AnalysisHelper.GetRoundedMinMax(bestFitY, FilteredBuildUpSeries.Points.FindMaxByValue("Y1", startIndex).YValues[0], out roundMin, out roundMax);
                    _uiData.ScaleChartAxes.YMin = roundMin;
                }

                var dataPoint = inputSeries.Points.FindMaxByValue("X", 0);
                // The x axis grows to the largest input X, rounded from zero.
                if (chart.XMax < dataPoint.XValue)
                {
                    AnalysisHelper.GetRoundedMinMax(0.0, dataPoint.XValue, out roundMin, out roundMax);
                    _uiData.ScaleChartAxes.XMax = roundMax;
                }
                dataPoint = inputSeries.Points.FindMinByValue("Y", 0);
                // The y axis drops to the smallest input Y, keeping the current maximum as the
                // upper bound for rounding.
                if (chart.YMin > dataPoint.YValues[0])
                {
                    double roundMinY, roundMaxY;
                    AnalysisHelper.GetRoundedMinMax(dataPoint.YValues[0], chart.YMax, out roundMinY, out roundMaxY);
                    _uiData.ScaleChartAxes.YMin = roundMinY;
                }

                ApplyScaleAxes(_uiData.ScaleChartAxes, false);
            }
        }

        /// <summary>
        /// Gets the index where the series starts if the series is truncated at a given percentage point.
        /// Percentages are considered as 
        /// the fraction of points at the end of the series which will be excluded from the portion to be 
        /// returned.
        /// </summary>
        /// <param name="series">the series to look at</param>
        /// <param name="percentage">the percentage of data points which are excluded</param>
        /// <returns>integer index informing from which data point the series starts</returns>
        private int GetStartIndex(Series series, int percentage)
        {
            if (series != null)
            {
                double percentageToKeep = 100 - percentage;
                // With PERCENT_SHOWN at 60 this keeps 40 percent: 100 points give index 40, so
                // scaling searches only points 40 to 99. The integer cast truncates, so 7 points
                // give index 2, and an empty series gives 0.
                return (int) (series.Points.Count*percentageToKeep/100);
            }
            return 0;
        }

        /// <summary>
        /// Gets the index that refers to the closest point of a series' XValue at a maximum value of it's XValue. 
        /// That is, it searches for the first point in a series with XValue equal or immediately 
        /// smaller than the XValue passed as parameter
        /// </summary>
        private int GetStartIndex(Series series, double maxXValue)
        {
            if (series != null)
            {
                // Points are searched in reverse order with the NextLargest option. The index
                // returned is the point's position in the unreversed series, or -1 if it is not
                // found.
                DataPoint foundPoint = SearchUtilities.GetClosestValue(series.Points.Reverse().ToList(),
                    new DataPoint(maxXValue, 0),
                    (d1, d2) => d2.XValue - d1.XValue,
                    new LineSeries.DataPointComparer(),
                    FindOption.NextLargest);
                return series.Points.IndexOf(foundPoint);
            }
            return 0;
        }

        private void SavePoints(UIBuildupData data)
        {
            // This calls base.SaveUIData again, so base state is saved twice when reached from
            // SaveUIData.
            base.SaveUIData();
            // The area's point collection is stored by reference.
            data.PolygonPoints = _area.Points;
        }

        protected override void RefreshData()
        {
            // Reassigning the same drawdown runs the full save, clear and reload, picking up
            // changed units or data.
            CurrentDrawdown = _drawdown;
            chart.ChartAreas[0].AxisY.Title = "Pressure (" + UserPreferences.Current.PressureUnits.Symbol + ")";
        }

        /// <summary>
        /// Turns on or off a stripline.
        /// </summary>
        private void ToggleStripLine(StripLine stripLine, double derivativeLineX1, double derivativeLineX2)
        {
            Axis xAxis = chart.ChartAreas[0].AxisX;

            //If the stripline isn't there
            if (!xAxis.StripLines.Contains(stripLine))
            {
                // Both band edges go through the current time function, so they match this chart's
                // x axis. The edges may come in either order, and the band always starts at the
                // smaller value.
                double x0 = _timeFunction(derivativeLineX1);
                double x1 = _timeFunction(derivativeLineX2);

                if (x0 > x1)
                {
                    stripLine.StripWidth = x0 - x1;
                    stripLine.IntervalOffset = x1;
                    // The axis is rescaled from the point nearest the band's far edge, so the
                    // whole band fits on screen.
                    ExtendAxisTo(xAxis, x0);
                }
                else
                {
                    stripLine.StripWidth = x1 - x0;
                    stripLine.IntervalOffset = x0;
                    ExtendAxisTo(xAxis, x1);

                }
                xAxis.StripLines.Add(stripLine);
            }
            else
            {
                // Removing a band leaves the axis scale as it is.
                xAxis.StripLines.Remove(stripLine);
            }
        }

        private void RetractAxis(Axis xAxis)
        {
            int startIndex = GetStartIndex(FilteredBuildUpSeries, PERCENT_SHOWN);
            // Rescales only when the axis maximum is past the first point of the 40 percent tail.
            // The series must not be empty, or the index lookup throws.
            if (xAxis.Maximum > FilteredBuildUpSeries.Points[startIndex].XValue)
            {
                SetScales(startIndex, true);
            }
        }

        private void ExtendAxisTo(Axis xAxis, double maxXValue)
        {
            int startIndex = GetStartIndex(FilteredBuildUpSeries, maxXValue);
            SetScales(startIndex, true);
        }

        protected override void chart_PostPaint(object sender, ChartPaintEventArgs e)
        {
            base.chart_PostPaint(sender, e);
        }

        /// <summary>
        /// Refreshes the build up series when a drawdown pick or the flowrate of an RFT drawdown changes.
        /// </summary>
        private void Parameter_Updated(ParameterUpdatedEventArgs args)
        {
            // Only drawdown pick changes, and flowrate changes on an RFT drawdown, rebuild the
            // series. Other parameter updates are ignored.
            if ((args is PickUpdatedEventArgs && ((PickUpdatedEventArgs)args).Pick is DrawdownPick)
                || (args.Parameter.Name == "Flowrate" && _drawdown is RFTDrawdown))
            {
                //Set the series
                if (_drawdown != null
                   && _drawdown.PicksSet)
                {
                    // The same flowrate rule as CurrentDrawdown applies. When picks are set but a
                    // flowrate is NaN, the chart keeps its existing points.
                    if (!(_drawdown is RFTDrawdown)
                        || ((_drawdown is RFTDrawdown) && !double.IsNaN(_drawdown.Flowrate.Value)
                            && !double.IsNaN(((RFTDrawdown)_drawdown).FirstDrawdown.Flowrate.Value)))
                    {
                        SetSeries();
                    }
                }
                else
                {
                    ChartEnabled = false;
                    Clear();
                }
            }
        }

        private void tsbAddZeroStripLine_Click(object sender, EventArgs e)
        {
            ToggleStripLine(zeroStripLine, _drawdown.UIData.Derivative.ZeroGradLineX, _drawdown.UIData.Derivative.ZeroGradLineX2);
        }

        private void tsbAddHalfGradientStripLine_Click(object sender, EventArgs e)
        {
            ToggleStripLine(halfGradStripLine, _drawdown.UIData.Derivative.NegHalfGradLineX, _drawdown.UIData.Derivative.NegHalfGradLineX2);
        }

        private void tsbAddUserStripLine_Click(object sender, EventArgs e)
        {
            ToggleStripLine(userStripLine, _drawdown.UIData.Derivative.UserLineX, _drawdown.UIData.Derivative.UserLineX2);
        }

        protected override void SubscribeToEvents()
        {
            base.SubscribeToEvents();

            // Refresh the chart series in response to pick changes.
            var eventAgg = ServiceContainer.Instance.GetService<IEventAggregator>();
            // Parameter_Updated is registered with the shared event aggregator.
            // UnsubscribeFromEvents must run to detach it.
            eventAgg.GetEvent<ParameterUpdatedEvent>().Subscribe(Parameter_Updated);
        }

        protected override void UnsubscribeFromEvents()
        {
            base.UnsubscribeFromEvents();

            var eventAgg = ServiceContainer.Instance.GetService<IEventAggregator>();
            eventAgg.GetEvent<ParameterUpdatedEvent>().Unsubscribe(Parameter_Updated);
        }

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor!
        /// </summary>
        private void InitializeComponent()
        {
            this.tsbAddZeroStripLine = new ToolStripButton();
            this.tsbAddHalfGradientStripLine = new ToolStripButton();
            this.tsbAddUserStripLine = new ToolStripButton();
            this.autoscaleToolStripButton = new ToolStripButton("Autoscale", null, autoscaleToolStripButton_Click) { Name = "autoscaleToolStripButton", ToolTipText = "Scale the axes to the build-up data." };
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildUpChart));
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            SuspendLayout();

            this.tsbAddZeroStripLine.Name = "tsbAddZeroStripLine";
            this.tsbAddZeroStripLine.ToolTipText = "Add zero gradient time band to the chart.";
            this.tsbAddZeroStripLine.Image = Properties.Resources.ZeroGradLine;
            this.tsbAddZeroStripLine.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbAddZeroStripLine.CheckOnClick = true;
            this.tsbAddZeroStripLine.Click += new EventHandler(tsbAddZeroStripLine_Click);
            this.tsbAddZeroStripLine.Dock = DockStyle.Left;

            // 
            // tsbAddHalfGradientStripLine
            // 
            this.tsbAddHalfGradientStripLine.Name = "tsbAddHalfGradientStripLine";
            this.tsbAddHalfGradientStripLine.ToolTipText = "Add negative half slope gradient time band to the chart.";
            this.tsbAddHalfGradientStripLine.Image = Properties.Resources.NegGradLine;
            this.tsbAddHalfGradientStripLine.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbAddHalfGradientStripLine.CheckOnClick = true;
            this.tsbAddHalfGradientStripLine.Click += new EventHandler(tsbAddHalfGradientStripLine_Click);
            this.tsbAddHalfGradientStripLine.Dock = DockStyle.Left;

            // 
            // tsbAddUserStripLine
            // 
            this.tsbAddUserStripLine.Name = "tsbAddUserStripLine";
            this.tsbAddUserStripLine.ToolTipText = "Add user gradient time band to the chart.";
            this.tsbAddUserStripLine.Image = Properties.Resources.UserLine;
            this.tsbAddUserStripLine.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbAddUserStripLine.CheckOnClick = true;
            this.tsbAddUserStripLine.Click += new EventHandler(tsbAddUserStripLine_Click);
            this.tsbAddUserStripLine.Dock = DockStyle.Left;

            this.chartAxesUI.Location = new Point(-117, 28);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "BuildUpChart";
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Defines an object for storing/retrieving a chart axes.
    /// </summary>
    [Serializable]
    public class ChartAxes
    {
        // Private Data Members

        private double _xMax;
        private double _xMin;
        private double _yMax;
        private double _yMin;
        private double _y2Max;
        private double _y2Min;
        private double _y3Max;
        private double _y3Min;

        /// <summary>
        /// Constructor for the Chart Axes
        /// </summary>
        public ChartAxes(double xMax, double xMin, double yMax, double yMin, double y2Max, double y2Min, double y3Max, double y3Min)
        {
            _xMax = xMax;
            _xMin = xMin;
            _yMax = yMax;
            _yMin = yMin;
            _y2Max = y2Max;
            _y2Min = y2Min;
            _y3Max = y3Max;
            _y3Min = y3Min;
        }

        /// <summary>
        /// Every limit defaults to NaN, meaning not set.
        /// </summary>
        public ChartAxes() : this(Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN) { }

        /// <summary>
        /// Property to get or set the xMax.
        /// </summary>
        public double XMax
        {
            get { return _xMax; }
            set { _xMax = value; }
        }

        /// <summary>
        /// Property to get or set the xMin.
        /// </summary>
        public double XMin
        {
            get { return _xMin; }
            set { _xMin = value; }
        }

        /// <summary>
        /// Property to get or set the yMax.
        /// </summary>
        public double YMax
        {
            get { return _yMax; }
            set { _yMax = value; }
        }

        /// <summary>
        /// Property to get or set the yMin.
        /// </summary>
        public double YMin
        {
            get { return _yMin; }
            set { _yMin = value; }
        }

        /// <summary>
        /// Property to get or set the y2Max.
        /// </summary>
        public double Y2Max
        {
            get { return _y2Max; }
            set { _y2Max = value; }
        }

        /// <summary>
        /// Property to get or set the y2Min.
        /// </summary>
        public double Y2Min
        {
            get { return _y2Min; }
            set { _y2Min = value; }
        }

        /// <summary>
        /// Property to get or set the y3Max.
        /// </summary>
        public double Y3Max
        {
            get { return _y3Max; }
            set { _y3Max = value; }
        }

        /// <summary>
        /// Property to get or set the y3Min.
        /// </summary>
        public double Y3Min
        {
            get { return _y3Min; }
            set { _y3Min = value; }
        }

    }
}
