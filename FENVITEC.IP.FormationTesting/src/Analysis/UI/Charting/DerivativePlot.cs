/*
 * Plots how far pressure has risen since the end of a drawdown against the time elapsed since
 * then, together with a log-log derivative of that rise, on logarithmic axes. Optional filtered
 * copies of both curves can be added, along with three movable reference lines. Assigning
 * CurrentDrawdown saves the outgoing drawdown's lines and filters into its UIData, clears the
 * chart, rebuilds the series through SetupSeries when picks are set, and then restores the new
 * drawdown's saved state through ApplyUI. Toolbar buttons open a modal FilterForm or toggle the
 * line annotations. Annotation and axis-view events keep the negative half-gradient line at slope
 * -0.5 and report the user line's gradient in DerivativeAnalysis. A ParameterUpdatedEvent
 * subscription rebuilds the series whenever a drawdown pick changes.
 */
using Bytescout.PDF;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.UI.Parameters;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using FENVITEC.IP.Resources;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.Units;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.UI.WinForms.Interpretations.FormationTester;
using FENVITEC.IP.UI.WinForms.Interpretations.FormationTester.CustomLegendItems;
using FENVITEC.IP.Units;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static Borland.Vcl.Units.Forms;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    /// <summary>
    /// Builds on AnalysisChart for chart, toolStrip1, _drawdown, _uiData and ChartEnabled, and adds
    /// series, filters and annotations specific to derivative analysis.
    /// </summary>
    public class DerivativePlot : AnalysisChart
    {    
        /// <summary>
        /// Subscribes to events and starts with no drawdown, so the setter's null branch leaves the
        /// chart disabled until a drawdown is assigned.
        /// </summary>
        public DerivativePlot() : this(true, null)
        {
			
		}

        /// <summary>
        /// These four names are the keys used to look up series in chart.Series, and the two
        /// filtered names are also matched in Legend_CheckChanged.
        /// </summary>
        private const string RAW_BUILDUP = "Raw Build-up";
        private const string RAW_DERIVATIVE = "Raw Derivative";
        private const string FILTERED_RAW_BUILDUP = "Filtered Raw Build-up";
        private const string FILTERED_RAW_DERIVATIVE = "Filtered Raw Derivative";
        private const string AREA_SERIES_NAME = "Input";
        private const string X_AXIS_TITLE = "Build-up Time";
        private const string Y_AXIS_TITLE = "Delta P";

        /// <summary>
        /// A null filter means no filtering for that curve. A filter is set from the FilterForm
        /// Apply handler or from saved UIData, and is moved into its button's Tag when the button
        /// is unchecked.
        /// </summary>
        private FENVITEC.IP.FormationTesting.Analysis.Data.FilterData buildUpFilter;
        private FENVITEC.IP.FormationTesting.Analysis.Data.FilterData derivativeFilter;
        /// <summary>
        /// Keep each filtered series from being added to the custom legend more than once, since
        /// SetupSeries can run many times.
        /// </summary>
        private bool legendFilteredBuildUpAdded = false;
        private bool legendFilteredDerivateAdded = false;
        /// <summary>
        /// Created lazily on their first toggle and reused afterwards. Whether a line is shown is
        /// decided by whether it is in chart.Annotations, not by whether the field is null.
        /// </summary>
        private HorizontalLineAnnotation zeroLine;
        private LineAnnotation halfGradLine;
        private LineAnnotation userLine;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripButton tsbFilterBuildUp;
        private System.Windows.Forms.ToolStripButton tsbFilterDerivative;
        private System.Windows.Forms.ToolStripButton tsbDerivativeFromFiltered;
        private System.Windows.Forms.ToolStripButton tsbAddZeroLine;
        private System.Windows.Forms.ToolStripButton tsbAddHalfGradientLine;
        private System.Windows.Forms.ToolStripButton tsbAddUserLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// InitializeComponent must run first because InitializeToolStrip inserts the buttons it
        /// creates. The drawdown is assigned before events are subscribed, so the initial setup
        /// does not depend on ParameterUpdatedEvent.
        /// </summary>
        public DerivativePlot(bool subscribeToEvents, TimeDrawdown drawdown)
        {
            this.InitializeComponent();

            InitializeToolStrip();

            // Raw series are hidden from the built-in legend and shown instead as check-box items
            // in the custom AnalysisLegend.
            AddSeries(RAW_BUILDUP).IsVisibleInLegend = false;
            AddSeries(RAW_DERIVATIVE).IsVisibleInLegend = false;
            AnalysisLegend legend = (AnalysisLegend)chart.Legends[0];
            legend.AddItem(this.chart.Series[RAW_BUILDUP], true, LegendImageStyle.Marker);
            legend.AddItem(this.chart.Series[RAW_DERIVATIVE], true, LegendImageStyle.Marker);
            // Lifts the checked-item limit so the raw and filtered series can all be checked at
            // once.
            legend.MaximumCheckedItems = int.MaxValue;

            // The filtered series get no legend item here; FilterBuildUpData and
            // FilterDerivativeData add one the first time a filter is applied.
            AddSeries(FILTERED_RAW_BUILDUP).IsVisibleInLegend = false;
            AddSeries(FILTERED_RAW_DERIVATIVE).IsVisibleInLegend = false;
            this.chart.Series[FILTERED_RAW_DERIVATIVE].Color = Color.Green;

            // Titles use the current time base and pressure units; RefreshData re-reads the
            // pressure unit for the Y title.
            this.chart.ChartAreas[0].AxisX.Title = $"Build-up Time ({AnalysisHelper.TimeBaseUnit.Symbol})";
            this.chart.ChartAreas[0].AxisY.Title = $"Delta P ({UserPreferences.Current.PressureUnits.Symbol})";

            this.chart.YMinstep = 5;
            this.chart.XMinstep = 0.01;
            this.chart.ChartAreas[0].CursorX.Interval = 0.005;

            this.ChartTitle = "Derivative Analysis";

            // Legend check changes keep the filter buttons in step and switch the axes between log
            // and linear scale.
            legend.CheckChanged += this.Legend_CheckChanged;

            this.chart.AnnotationPositionChanging += this.chart_AnnotationPositionChanging;
            this.chart.AnnotationPositionChanged += this.chart_AnnotationPositionChanged;

            this.CurrentDrawdown = drawdown;

            // Passing false lets a caller build the plot without listening for parameter updates.
            if (subscribeToEvents)
            {
                this.SubscribeToEvents();
            }
            
            this.CurrentMode = ChartMode.None;
        }

        /// <summary>
        /// Only the setter is overridden; the getter comes from the base. Assigning a different
        /// drawdown saves, clears and rebuilds. Assigning the same non-null drawdown does nothing,
        /// which is why RefreshData assigns null first.
        /// </summary>
        public override TimeDrawdown CurrentDrawdown
        {
            set
            {
                if (this.CurrentDrawdown != value)
                {
                    // Must run before Clear and before the base assignment, because SaveUIData
                    // reads the current annotations and writes them into the outgoing drawdown's
                    // UIData.
                    this.SaveUIData();

                    this.Clear();

                    base.CurrentDrawdown = value;

                    if (this.CurrentDrawdown != null)
                    {
                        // Without picks there is no drawdown end or build-up window to measure
                        // from, so the chart is disabled instead of plotted.
                        if (this._drawdown.PicksSet)
                        {
                            this.SetupSeries();
                        }
                        else
                        {
                            this.ChartEnabled = false;
                        }

                        // ApplyUI reads this field rather than its argument, so it has to be
                        // assigned before the call below.
                        this._uiData = this.CurrentDrawdown.UIData.Derivative;

                        // Saved lines and filters are restored only while the control is visible
                        // and parented; otherwise only _uiData is stored.
                        if (this.Visible && this.Parent != null)
                        {
                            this.ApplyUI(_uiData);
                        }
                    }
                    else
                    {
                        this.ChartEnabled = false;
                    }
                }
                else
                {
                    // Re-assigning null when already null keeps the chart disabled.
                    if (value == null)
                    {
                        this.ChartEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Must be set before the user line is removed or dragged, because its tbUserLineGradient
        /// text box is written at those points with no null check.
        /// </summary>
        public FENVITEC.IP.FormationTesting.Analysis.UI.Parameters.DerivativeAnalysis DerivativeAnalysis { get; set; }

        /// <summary>
        /// Gives the base class access to the filtered build-up series by its key.
        /// </summary>
        protected override Series FilteredBuildUpSeries
        {
            get
            {
                return chart.Series[FILTERED_RAW_BUILDUP];
            }
        }

        /// <summary>
        /// Inserts the buttons right after the item keyed "toolStripSeparator1" in toolStrip1. If
        /// no item has that key, IndexOfKey returns -1, so insertion starts at index 0. The index
        /// increments so the items keep the listed order.
        /// </summary>
        protected override void InitializeToolStrip()
        {
            int index = toolStrip1.Items.IndexOfKey("toolStripSeparator1") + 1;
            toolStrip1.Items.Insert(index++, tsbFilterBuildUp);
            toolStrip1.Items.Insert(index++, toolStripSeparator1);
            toolStrip1.Items.Insert(index++, tsbFilterDerivative);
            toolStrip1.Items.Insert(index++, toolStripSeparator2);
            toolStrip1.Items.Insert(index++, tsbDerivativeFromFiltered);
            toolStrip1.Items.Insert(index++, tsbAddZeroLine);
            toolStrip1.Items.Insert(index++, tsbAddHalfGradientLine);
            toolStrip1.Items.Insert(index++, tsbAddUserLine);
            toolStrip1.Items.Insert(index++, toolStripSeparator3);
        }
        
        /// <summary>
        /// Every curve in this chart is a point series with marker size 3; the series is returned
        /// so callers can adjust legend visibility or colour.
        /// </summary>
        private Series AddSeries(string seriesName)
        {
            Series series = new Series(seriesName);
            series.ChartType = SeriesChartType.Point;
            series.MarkerSize = 3;
            
            this.chart.Series.Add(series);
            
            return series;
        }

        /// <summary>
        /// Rebuilds every curve from the drawdown's test data. Clear resets the axes to linear, so
        /// they are switched back to logarithmic here. At least three build-up points and three
        /// derivative points are needed; otherwise the chart is disabled and left empty.
        /// </summary>
        private void SetupSeries()
        {
            this.ChartEnabled = true;
            this.Clear();

            if (this._drawdown != null)
            {
                // Log axes cannot show values of zero or below. The helpers below keep only
                // positive pressure rises, positive derivatives, and times after the drawdown end.
                this.chart.ChartAreas[0].AxisX.IsLogarithmic = true;
                this.chart.ChartAreas[0].AxisY.IsLogarithmic = true;


                IList<double> timeValues = this._drawdown.Test.TimeValues;
                IList<double> pressureValues = this._drawdown.Test.PressureValues;

                IList<double> buildupTimeValues;
                IList<double> buildUpValues;

                this.GetBuildUpValueLists(timeValues, pressureValues, out buildupTimeValues, out buildUpValues);
                
                // When derivative-from-filtered is on, the build-up filter is handed the full
                // pressure list before the derivative is computed from that same list.
                if (this.tsbDerivativeFromFiltered.Checked)
                {
                    this.FilterData(pressureValues, this.buildUpFilter);
                }

                List<double> derivativeTimeValues;
                List<double> derivativeValues;

                this.CalculateDerivative(timeValues, pressureValues, out derivativeTimeValues, out derivativeValues);

                if (buildUpValues.Count > 2 && derivativeValues.Count > 2)
                {
                    // AddXY stores copies of the doubles, so the raw series keeps these values
                    // whatever the filters later do to the lists.
                    this.AddPointsToSeries(this.chart.Series[RAW_BUILDUP], buildupTimeValues, buildUpValues);
                    this.AddPointsToSeries(this.chart.Series[RAW_DERIVATIVE], derivativeTimeValues, derivativeValues);

                    // The same lists are passed on to the filters; each helper does nothing when
                    // its filter is null.
                    this.FilterBuildUpData(buildupTimeValues, buildUpValues);

                    this.FilterDerivativeData(derivativeTimeValues, derivativeValues);
                }
                else
                {
                    this.ChartEnabled = false;
                }
            }
        }

        /// <summary>
        /// Keeps samples inside the build-up window whose pressure is above the drawdown-end value.
        /// Example: with a drawdown-end value of 1000, EndTime of 100, and a sample of 1012 at time
        /// 130, the point added is (30, 12). The half-count capacity is only an initial size and
        /// does not limit the lists.
        /// </summary>
        private void GetBuildUpValueLists(IList<double> timeValues, IList<double> pressureValues, out IList<double> buildupTimeValues, out IList<double> buildUpValues)
        {
            buildUpValues = new List<double>(timeValues.Count / 2);
            buildupTimeValues = new List<double>(timeValues.Count / 2);

            double drawdownEnd = this.CurrentDrawdown.DrawdownEnd.DisplayValue;
            
            // Indexes pressureValues by the time count, so the pressure list must be at least as
            // long as the time list.
            for (int i = 0; i <= timeValues.Count - 1; i++)
            {
                if (this.CheckValues(timeValues[i], pressureValues[i]) && (pressureValues[i] - drawdownEnd) > 0)
                {
                    buildUpValues.Add(pressureValues[i] - drawdownEnd);
                    buildupTimeValues.Add(this.GetBuildUpTime(timeValues[i]));
                }
            }
        }

        /// <summary>
        /// The window is open at the drawdown end and closed at the final build-up end. Samples
        /// whose time or pressure equals -999 are rejected.
        /// </summary>
        private bool CheckValues(double timeValue, double pressureValue)
        {
            return timeValue > CurrentDrawdown.DrawdownEnd.EndTime && timeValue <= this.CurrentDrawdown.FinalBuildUpPressure.EndTime && timeValue != -999 && pressureValue != -999;
        }

        /// <summary>
        /// Example: EndTime 100 and time 130 give 30.
        /// </summary>
        private double GetBuildUpTime(double timeValue)
        {
            return timeValue - this.CurrentDrawdown.DrawdownEnd.EndTime;
        }

        private double  GetDeltaP(double pressureValue)
        {
            return pressureValue - this.CurrentDrawdown.DrawdownEnd.DisplayValue;
        }

        /// <summary>
        /// For each index from 1, uses the sample and its predecessor to get the slope of pressure
        /// against the natural log of absolute time. The drawdown-end offset cancels out in the
        /// difference. Example: going from 1010 at t=120 to 1012 at t=130 gives 2/ln(130/120) ≈
        /// 2/0.080 ≈ 25. Only the current sample is window-checked, and only positive slopes are
        /// kept.
        /// </summary>
        private void CalculateDerivative(IList<double> timeValues, IList<double> pressureValues, out List<double> derivativeTimeValues, out List<double> derivativeValues)
        {
            derivativeTimeValues = new List<double>(timeValues.Count / 2);
            derivativeValues = new List<double>(timeValues.Count / 2);

            double drawdownEnd = this.CurrentDrawdown.DrawdownEnd.DisplayValue;
            
            // Bounding by the shorter list keeps both index lookups in range.
            for (int i = 1; i < Math.Min(timeValues.Count, pressureValues.Count); i++)
            {
                if (this.CheckValues(timeValues[i], pressureValues[i]))
                {
                    double derivativeValue = GetGradient(Math.Log(timeValues[i]), Math.Log(timeValues[i - 1]), pressureValues[i] - drawdownEnd, pressureValues[i - 1] - drawdownEnd);

                    if (derivativeValue > 0)
                    {
                        derivativeValues.Add(derivativeValue);
                        derivativeTimeValues.Add(this.GetBuildUpTime(timeValues[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Returns (y2-y1)/(x2-x1). The caller passes the current sample first, so the sign equals
        /// the forward difference from the previous sample.
        /// </summary>
        private static double GetGradient(double x1, double x2, double y1, double y2)
        {
            return (y2 - y1) / (x2 - x1);
        }

        /// <summary>
        /// The list handed to the filter is what gets plotted as the filtered derivative; the raw
        /// series was filled earlier and is unaffected.
        /// </summary>
        private void FilterDerivativeData(IList<double> timeValues, IList<double> pressureValues)
        {
            if (this.derivativeFilter != null)
            {
                this.FilterData(pressureValues, this.derivativeFilter);
                this.AddPointsToSeries(this.chart.Series[FILTERED_RAW_DERIVATIVE], timeValues, pressureValues);
                
                if(!legendFilteredDerivateAdded)
                {
                    AnalysisLegend legend = (AnalysisLegend)chart.Legends[0];
                    legend.AddItem(this.chart.Series[FILTERED_RAW_DERIVATIVE], true, LegendImageStyle.Marker);
                    legendFilteredDerivateAdded = true;
                }
            }
        }

        /// <summary>
        /// Same pattern as the derivative helper. The legend item is added only the first time the
        /// filter is applied.
        /// </summary>
        private void FilterBuildUpData(IList<double> timeValues, IList<double> pressureValues)
        {
            if (this.buildUpFilter != null)
            {
                this.FilterData(pressureValues, this.buildUpFilter);
                this.AddPointsToSeries(this.chart.Series[FILTERED_RAW_BUILDUP], timeValues, pressureValues);

                AnalysisLegend legend = (AnalysisLegend)chart.Legends[0];

                if (!legendFilteredBuildUpAdded)
                {
                    legend.AddItem(this.chart.Series[FILTERED_RAW_BUILDUP], true, LegendImageStyle.Marker);
                    legendFilteredBuildUpAdded = true;
                }
            }
        }

        /// <summary>
        /// A null filter leaves the list untouched.
        /// </summary>
        private void FilterData(IList<double> pressureValues, FENVITEC.IP.FormationTesting.Analysis.Data.FilterData filter)
        {
            if (filter != null)
            {
                filter.ApplyFilter(pressureValues);
            }
        }

        /// <summary>
        /// Loops over xValues, so yValues must have at least as many items.
        /// </summary>
        private void AddPointsToSeries(Series series, IList<double> xValues, IList<double> yValues)
        {
            for (int i = 0; i < xValues.Count; i++)
            {
                series.Points.AddXY(xValues[i], yValues[i]);
            }
        }

        /// <summary>
        /// Series objects and the annotation fields survive; only points and annotation membership
        /// are cleared, so later toggles reuse the same annotation instances.
        /// </summary>
        private void Clear()
        {
            foreach (Series item in this.chart.Series)
            {
                item.Points.Clear();
            }

            this.chart.Annotations.Clear();

            this.chart.ChartAreas[0].AxisX.IsLogarithmic = false;
            this.chart.ChartAreas[0].AxisY.IsLogarithmic = false;
        }
        
        /// <summary>
        /// Converts an annotation's start, anchored in axis values, and its end, start plus a
        /// relative width and height, into values through PositionToValue. Callers treat the
        /// results as base-10 exponents and raise 10 to them before converting back or storing
        /// them.
        /// </summary>
        private void GetLinearAnnotationPoints(LineAnnotation annotation, out double linearX1, out double linearY1, out double linearX2, out double linearY2)
        {
            double x1 = annotation.AxisX.GetPosition(annotation.X);
            double y1 = annotation.AxisY.GetPosition(annotation.Y);

            double x2 = x1 + annotation.Width;
            double y2 = y1 + annotation.Height;

            linearX1 = annotation.AxisX.PositionToValue(x1);
            linearY1 = annotation.AxisY.PositionToValue(y1);

            linearX2 = annotation.AxisX.PositionToValue(x2);
            linearY2 = annotation.AxisY.PositionToValue(y2);
        }

        /// <summary>
        /// True when the value is at least the natural log of the axis view's minimum.
        /// </summary>
        private bool IsShown(double value, Axis axis)
        {
            return value >= Math.Log(axis.ScaleView.ViewMinimum);
        }

        /// <summary>
        /// Pre-fills the form with a filter's method name, levels and weights, both for the
        /// last-used filter and for a filter loaded from a stream.
        /// </summary>
        private void InitializeFilterForm(FilterForm frm, FENVITEC.IP.FormationTesting.Analysis.Data.FilterData filter)
        {
            frm.FilterType = filter.FilterMethod.Name;
            frm.FilterLevels = filter.FilterMethod.Levels;
            frm.SetUserWeights(filter.FilterMethod.Weights);
        }

        /// <summary>
        /// For each line marked on in the saved data, removes any existing instance so the toggle
        /// helper takes its add branch. The saved geometry then overwrites the defaults. Filters
        /// are rebuilt from saved strings, and button check states are set to match the annotations
        /// actually present.
        /// </summary>
        internal override void ApplyUI(UIData uidata)
        {
            base.ApplyUI(uidata);

            UIDerivativeData derivativeData = _uiData as UIDerivativeData;

            if (derivativeData != null)
            {
                if (derivativeData.UserLineOn)
                {
                    if (userLine != null)
                    {
                        this.chart.Annotations.Remove(userLine);
                    }
                    // Toggling adds the line with default geometry and axis bindings; the saved X,
                    // Y, width and height replace that geometry next.
                    this.tsbAddUserLine_Clicked();

                    this.userLine.X = derivativeData.UserLineX;
                    this.userLine.Y = derivativeData.UserLineY;
                    this.userLine.Width = derivativeData.UserLineWidth;
                    this.userLine.Height = derivativeData.UserLineHeight;
                }

                if (derivativeData.NegHalfGradLineOn)
                {
                    if (this.halfGradLine != null)
                    {
                        this.chart.Annotations.Remove(this.halfGradLine);
                    }
                    this.tsbAddHalfGradientLine_Clicked();
                    this.halfGradLine.X = derivativeData.NegHalfGradLineX;
                    this.halfGradLine.Y = derivativeData.NegHalfGradLineY;
                    this.halfGradLine.Width = derivativeData.NegHalfGradLineWidth;
                    this.halfGradLine.Height = derivativeData.NegHalfGradLineHeight;
                }

                if (derivativeData.ZeroGradLineOn)
                {
                    if (this.zeroLine != null)
                    {
                        this.chart.Annotations.Remove(this.zeroLine);
                    }
                    this.tsbAddZeroLine_Clicked();
                    this.zeroLine.X = derivativeData.ZeroGradLineX;
                    this.zeroLine.Y = derivativeData.ZeroGradLineY;
                    this.zeroLine.Width = derivativeData.ZeroGradLineWidth;
                    this.zeroLine.Height = derivativeData.ZeroGradLineHeight;
                }

                // Decoded with Encoding.Default to match the encoding SaveUIData uses. A null or
                // empty string leaves the current filter field as it is.
                if (!string.IsNullOrEmpty(derivativeData.BuildUpFilterData))
                {
                    this.buildUpFilter = new FENVITEC.IP.FormationTesting.Analysis.Data.FilterData();
                    this.buildUpFilter.Load(new MemoryStream(Encoding.Default.GetBytes(derivativeData.BuildUpFilterData)) );
                }

                if (!string.IsNullOrEmpty(derivativeData.DerivativeFilterData))
                {
                    this.derivativeFilter = new FENVITEC.IP.FormationTesting.Analysis.Data.FilterData();
                    this.derivativeFilter.Load(new MemoryStream(Encoding.Default.GetBytes(derivativeData.DerivativeFilterData)) );
                }
                
                tsbDerivativeFromFiltered.Checked = derivativeData.DerivativeFromFilteredBuildUp;

                // Buttons are derived from annotation membership, so a line whose saved flag was
                // off shows as unchecked.
                tsbAddHalfGradientLine.Checked = halfGradLine != null && this.chart.Annotations.Contains(halfGradLine);
                tsbAddZeroLine.Checked = zeroLine != null  && this.chart.Annotations.Contains(zeroLine);
                tsbAddUserLine.Checked = userLine != null && this.chart.Annotations.Contains(userLine);
            }
        }

        /// <summary>
        /// Does nothing without a drawdown. Otherwise it writes into that drawdown's
        /// UIData.Derivative: each line's on flag and geometry, and the end point's X as 10 raised
        /// to the axis value at the end position. Example: if the end position gives 1.5, X2 is
        /// 10^1.5 ≈ 31.6.
        /// </summary>
        internal override void SaveUIData()
        {
			if (this.CurrentDrawdown == null) return;

			base.SaveUIData();

            UIDerivativeData derivativeData = this.CurrentDrawdown.UIData.Derivative;

            if (derivativeData != null)
            {
                derivativeData.UserLineOn = userLine != null && this.chart.Annotations.Contains(userLine);

                if (derivativeData.UserLineOn)
                {
                    derivativeData.UserLineX = this.userLine.X;
                    derivativeData.UserLineY = this.userLine.Y;
                    derivativeData.UserLineWidth = this.userLine.Width;
                    derivativeData.UserLineHeight = this.userLine.Height;

                    double x1 = userLine.AxisX.GetPosition(userLine.X);
                    double x2 = x1 + userLine.Width;

                    // The end point is converted only when its relative position is strictly
                    // between 0 and 100; otherwise X2 is stored as NaN.
                    if (x2 > 0 && x2 < 100)
                    {
                       derivativeData.UserLineX2 = Math.Pow(10, userLine.AxisX.PositionToValue(x2));
                    }
                    else
                    {
                        derivativeData.UserLineX2 = double.NaN;
                    }
                }
                
                derivativeData.NegHalfGradLineOn = halfGradLine != null && this.chart.Annotations.Contains(halfGradLine);

                if (derivativeData.NegHalfGradLineOn)
                {
                    derivativeData.NegHalfGradLineX = this.halfGradLine.X;
                    derivativeData.NegHalfGradLineY = this.halfGradLine.Y;
                    derivativeData.NegHalfGradLineWidth = this.halfGradLine.Width;
                    derivativeData.NegHalfGradLineHeight = this.halfGradLine.Height;


                    double x1 = halfGradLine.AxisX.GetPosition(halfGradLine.X);
                    double x2 = x1 + halfGradLine.Width;

                    if (x2 > 0 && x2 < 100)
                    {
                        derivativeData.NegHalfGradLineX2 = Math.Pow(10, halfGradLine.AxisX.PositionToValue(x2));
                    }
                    else
                    {
                        derivativeData.NegHalfGradLineX2 = double.NaN;
                    }
                }

                derivativeData.ZeroGradLineOn = zeroLine != null && this.chart.Annotations.Contains(zeroLine);

                if (derivativeData.ZeroGradLineOn)
                {
                    derivativeData.ZeroGradLineX = this.zeroLine.X;
                    derivativeData.ZeroGradLineY = this.zeroLine.Y;
                    derivativeData.ZeroGradLineWidth = this.zeroLine.Width;
                    derivativeData.ZeroGradLineHeight = this.zeroLine.Height;


                    double x1 = zeroLine.AxisX.GetPosition(zeroLine.X);
                    double x2 = x1 + zeroLine.Width;

                    if (x2 > 0 && x2 < 100)
                    {
                        derivativeData.ZeroGradLineX2 = Math.Pow(10, zeroLine.AxisX.PositionToValue(x2));
                    }
                    else
                    {
                        derivativeData.ZeroGradLineX2 = double.NaN;
                    }

                }

                // A filter is saved only while it exists and its series is enabled. Otherwise the
                // previously stored string stays in the data.
                if (this.buildUpFilter != null && this.chart.Series[FILTERED_RAW_BUILDUP].Enabled)
                {
                    MemoryStream ms = new MemoryStream();
                    this.buildUpFilter.Save(ms);
                    derivativeData.BuildUpFilterData = Encoding.Default.GetString(ms.ToArray());
                }

                if (this.derivativeFilter != null && this.chart.Series[FILTERED_RAW_DERIVATIVE].Enabled)
                {
                    MemoryStream ms = new MemoryStream();
                    this.derivativeFilter.Save(ms);
                    derivativeData.DerivativeFilterData = Encoding.Default.GetString(ms.ToArray());
                }
                
                derivativeData.DerivativeFromFilteredBuildUp = tsbDerivativeFromFiltered.Checked;
            }
        }

        /// <summary>
        /// Assigning null and then the same drawdown forces the setter down its change path twice:
        /// the first pass saves and clears, the second rebuilds and reapplies the saved state.
        /// </summary>
        protected override void RefreshData()
        {
            TimeDrawdown temp = this._drawdown;
            this.CurrentDrawdown = null;
            this.CurrentDrawdown = temp;

            this.chart.ChartAreas[0].AxisY.Title = $"Delta P ({UserPreferences.Current.PressureUnits.Symbol})";
        }

        /// <summary>
        /// Keeps the half-gradient line at slope -0.5 in decades by fixing its start and width and
        /// recomputing the end's height. Example: with start exponents (0, 1) and end X exponent 2,
        /// y2 = -0.5*(2-0)+1 = 0, so the end sits at pressure 10^0 = 1.
        /// </summary>
        private void SetupHalfGradientLine()
        {
            double x1;
            double y1;
            double x2;
            double y2;

            this.GetLinearAnnotationPoints(this.halfGradLine, out x1, out y1, out x2, out y2);

            y2 =  -0.5 * (x2 - x1) + y1;
            double p2 = halfGradLine.AxisY.ValueToPosition(Math.Pow(10, y2));

            // Height is the relative distance from the start's position to the new end position.
            halfGradLine.Height = p2 - halfGradLine.AxisY.GetPosition(halfGradLine.Y);
        }

        /// <summary>
        /// True when the point, given in axis values, maps inside the 0 to 100 relative range on
        /// both axes.
        /// </summary>
        private bool IsShown(double x, double y)
        {
            double ps1 = this.chart.ChartAreas[0].AxisX.GetPosition(x);
            double ps2 = this.chart.ChartAreas[0].AxisY.GetPosition(y);

            return ps1 >= 0 && ps1 <= 100 && ps2 >= 0 && ps2 <= 100;
        }

        /// <summary>
        /// Only pick updates whose pick is a DrawdownPick are handled; the series are rebuilt when
        /// that pick's drawdown has all picks set and cleared otherwise.
        /// </summary>
        private void Parameter_Updated(ParameterUpdatedEventArgs args)
        {
            if (args is PickUpdatedEventArgs && ((PickUpdatedEventArgs)args).Pick is DrawdownPick)
            {
                if (((DrawdownPick)((PickUpdatedEventArgs)args).Pick).Drawdown.PicksSet)
                {
                    this.SetupSeries();
                }
                else
                {
                    this.ChartEnabled = false;
                    this.Clear();
                }
            }
        }

        /// <summary>
        /// Assumes the sender is a CheckBoxAnalysisLegendItem. The filter buttons mirror their
        /// series' check boxes. The axes are logarithmic while any item is checked and linear when
        /// none are.
        /// </summary>
        private void Legend_CheckChanged(object sender, EventArgs e)
        {
            CheckBoxAnalysisLegendItem item = (CheckBoxAnalysisLegendItem)sender;

            switch (item.Series.Name)
            {
            case FILTERED_RAW_BUILDUP:
                this.tsbFilterBuildUp.Checked = item.Checked;
                break;

            case FILTERED_RAW_DERIVATIVE:
                this.tsbFilterDerivative.Checked = item.Checked;
                break;
            }

            if (item.Legend.NumberChecked == 0)
            {
                this.chart.ChartAreas[0].AxisX.IsLogarithmic = false;
                this.chart.ChartAreas[0].AxisY.IsLogarithmic = false;
            }
            else
            {
                this.chart.ChartAreas[0].AxisX.IsLogarithmic = true;
                this.chart.ChartAreas[0].AxisY.IsLogarithmic = true;
            }
        }

        /// <summary>
        /// The three line buttons use CheckOnClick, so their checked state flips by itself. The
        /// filter and derivative-from-filtered buttons set Checked in their own handlers.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == tsbFilterBuildUp ||
                e.ClickedItem == tsbFilterDerivative)
            {
                this.FilterButton_Clicked((ToolStripButton)e.ClickedItem);
            }
            else if (e.ClickedItem == tsbDerivativeFromFiltered)
            {
                this.DerivativeFromFiltered_Clicked();
            }
            else if (e.ClickedItem == tsbAddHalfGradientLine)
            {
                this.tsbAddHalfGradientLine_Clicked();
            }
            else if (e.ClickedItem == tsbAddUserLine)
            {
                this.tsbAddUserLine_Clicked();
            }
            else if (e.ClickedItem == tsbAddZeroLine)
            {
                this.tsbAddZeroLine_Clicked();
            }
        }

        /// <summary>
        /// Adds the zero gradient line when it is absent and removes it otherwise. Each time it is
        /// added, its geometry is reset to the defaults below.
        /// </summary>
        private void tsbAddZeroLine_Clicked()
        {
            if (!this.chart.Annotations.Contains(this.zeroLine))
            {   
                if (this.zeroLine == null)
                {
                    this.zeroLine = new HorizontalLineAnnotation();
                }
                this.zeroLine.ClipToChartArea = this.chart.ChartAreas[0].Name;
                this.zeroLine.AllowMoving = true;
                this.zeroLine.AllowResizing = true;
                this.zeroLine.AllowSelecting = true;
                this.zeroLine.AxisX = this.chart.ChartAreas[0].AxisX;
                this.zeroLine.AxisY = this.chart.ChartAreas[0].AxisY;
                // X and Y are axis values because the annotation is bound to the axes; Width is a
                // percentage because IsSizeAlwaysRelative is set.
                this.zeroLine.X = 1;
                this.zeroLine.Y = 10;
                this.zeroLine.Width = 10;
                this.zeroLine.LineWidth = 2;
                this.zeroLine.IsSizeAlwaysRelative = true;
                this.zeroLine.LineColor = Color.Blue;
                this.zeroLine.Name = "Zero Gradient Line";
                
                this.chart.Annotations.Add(this.zeroLine);
            }
            else
            {
                this.chart.Annotations.Remove(this.zeroLine);
            }
        }

        /// <summary>
        /// Same toggle pattern for the free user line, which can also be re-anchored. Removing it
        /// clears the gradient text box.
        /// </summary>
        private void tsbAddUserLine_Clicked()
        {
            if (!this.chart.Annotations.Contains(this.userLine))
            {
                if (this.userLine == null)
                {
                    this.userLine = new LineAnnotation();
                }
                this.userLine.AllowMoving = true;
                this.userLine.AllowResizing = true;
                this.userLine.AllowSelecting = true;
                this.userLine.AllowAnchorMoving = true;
                this.userLine.ClipToChartArea = this.chart.ChartAreas[0].Name;
                this.userLine.IsSizeAlwaysRelative = true;
                this.userLine.AxisX = this.chart.ChartAreas[0].AxisX;
                this.userLine.AxisY = this.chart.ChartAreas[0].AxisY;
                this.userLine.X = 1;
                this.userLine.Y = 10;
                this.userLine.Width = 1;
                this.userLine.Height = 10;
                this.userLine.LineWidth = 2;
                this.userLine.LineColor = Color.Purple;
                this.userLine.Name = "User Line";
                this.userLine.Visible = true;
                
                this.chart.Annotations.Add(this.userLine);
            }
            else
            {
                this.chart.Annotations.Remove(this.userLine);
                DerivativeAnalysis.tbUserLineGradient.Text = "";
            }
        }

        /// <summary>
        /// Same toggle pattern. The default height of 4.16 is replaced by a computed slope -0.5
        /// height only when the chart is visible and the start point lies inside the plot area,
        /// since the position conversions need a laid-out axis.
        /// </summary>
        private void tsbAddHalfGradientLine_Clicked()
        {
            if (!this.chart.Annotations.Contains(this.halfGradLine))
            {
                if (this.halfGradLine == null)
                {
                    this.halfGradLine = new LineAnnotation();
                }
                this.halfGradLine.ClipToChartArea = this.chart.ChartAreas[0].Name;
                this.halfGradLine.AllowMoving = true;
                this.halfGradLine.AllowResizing = true;
                this.halfGradLine.AllowSelecting = true;
                this.halfGradLine.AxisX = this.chart.ChartAreas[0].AxisX;
                this.halfGradLine.AxisY = this.chart.ChartAreas[0].AxisY;
                this.halfGradLine.X = 1;
                this.halfGradLine.Y = 10;
                this.halfGradLine.Width = 10;
                this.halfGradLine.Height = 4.16;
                this.halfGradLine.LineWidth = 2;
                if (this.chart.Visible && this.IsShown(halfGradLine.X, halfGradLine.Y))
                {
                    this.SetupHalfGradientLine();
                }
                this.halfGradLine.IsSizeAlwaysRelative = true;
                this.halfGradLine.LineColor = Color.Aquamarine;
                this.halfGradLine.Name = "Negative Half Gradient Line";
                
                this.chart.Annotations.Add(this.halfGradLine);
            }
            else
            {
                this.chart.Annotations.Remove(this.halfGradLine);
            }
        }

        /// <summary>
        /// Runs while the user drags an annotation. For the half-gradient line, any move or resize
        /// that would put either end outside the 0 to 100 relative range is cancelled by restoring
        /// the current geometry.
        /// </summary>
        private void chart_AnnotationPositionChanging(object sender, AnnotationPositionChangingEventArgs e)
        {
            if (e.Annotation == this.halfGradLine)
            {
                double x1 = e.Annotation.AxisX.GetPosition(e.NewLocationX);
                double y1 = e.Annotation.AxisY.GetPosition(e.NewLocationY);
                double x2 = x1 + e.NewSizeWidth;
                double y2 = y1 + e.NewSizeHeight;

                if (x1 < 0 || x1 > 100|| x2 < 0 || x2 > 100|| y1 < 0 || y1 > 100 || y2 < 0 || y2 > 100)
                {
                    e.NewLocationX = e.Annotation.X;
                    e.NewLocationY = e.Annotation.Y;
                    e.NewSizeHeight = e.Annotation.Height;
                    e.NewSizeWidth = e.Annotation.Width;
                }
                else
                {
                    double linearX1 = e.Annotation.AxisX.PositionToValue(x1);
                    double linearY1 = e.Annotation.AxisY.PositionToValue(y1);
                    double linearX2 = e.Annotation.AxisX.PositionToValue(x2);
                    double linearY2 = e.Annotation.AxisY.PositionToValue(y2);
                    double halfGradient = -0.5;


                    // Sizes are compared to two decimals so tiny floating-point differences do not
                    // count as a resize; a move without resizing keeps the existing width and
                    // height.
                    if (Math.Round(e.NewSizeHeight, 2) != Math.Round(e.Annotation.Height, 2) || Math.Round(e.NewSizeWidth, 2) != Math.Round(e.Annotation.Width, 2))
                    {
                        //if changing location of annotation have to change size of start or end annotation and vv
                        if (Math.Round(e.Annotation.X, 2) == Math.Round(e.NewLocationX, 2) && Math.Round(e.Annotation.Y, 2) == Math.Round(e.NewLocationY, 2))
                        {
                            // Start unchanged, so the start is held and the end exponent is
                            // recomputed, the same calculation as in SetupHalfGradientLine.
                            linearY2 = halfGradient * (linearX2 - linearX1) + linearY1;
                            double newLocY2 = e.Annotation.AxisY.ValueToPosition(Math.Pow(10, linearY2));
                            e.NewSizeHeight = newLocY2 - y1;
                        }
                        else
                        {
                            // Start moved during a resize, so the end is held and the start
                            // exponent is recomputed. Example: end exponents (2, 0) and start X
                            // exponent 0 give y1 = -0.5*(0-2)+0 = 1.
                            linearY1 = halfGradient * (linearX1 - linearX2) + linearY2;
                            double newLocY1 = e.Annotation.AxisY.ValueToPosition(Math.Pow(10, linearY1));
                            e.NewSizeHeight = y2 - newLocY1;
                        }
                    }
                }
            }
            // Any drag of the user line blanks its gradient until AnnotationPositionChanged
            // recomputes it.
            if (e.Annotation == this.userLine)
            {
                DerivativeAnalysis.tbUserLineGradient.Text = "";
            }
        }

        /// <summary>
        /// Runs after any annotation finishes moving. While the user line is shown, its gradient is
        /// written as the change in Y exponent over the change in X exponent. Example: from (0, 1)
        /// to (2, 2) gives 0.5.
        /// </summary>
        private void chart_AnnotationPositionChanged(object sender, EventArgs e)
        {
            if (this.chart.Annotations.Contains(userLine))
            {
                double linearX1;
                double linearY1;
                double linearX2;
                double linearY2;

                this.GetLinearAnnotationPoints(this.userLine, out linearX1, out linearY1, out linearX2, out linearY2);

                // A zero X span would divide by zero, so the text box shows "Vert" instead.
                if ((linearX2 - linearX1) != 0)
                {
                    DerivativeAnalysis.tbUserLineGradient.Text = System.Convert.ToString((linearY2 - linearY1) / (linearX2 - linearX1));
                }
                else
                {
                    DerivativeAnalysis.tbUserLineGradient.Text = "Vert";
                }
            }
        }

        /// <summary>
        /// Zooming or scrolling changes axis positions but not the relative height, so the
        /// half-gradient height is recomputed while the line's start is on screen.
        /// </summary>
        private void chart_AxisViewChanged(object sender, ViewEventArgs e)
        {
            if (this.halfGradLine != null && this.halfGradLine.Visible)
            {
                if (this.IsShown(halfGradLine.X, halfGradLine.Y))
                {
                    this.SetupHalfGradientLine();
                }
            }
        }

        /// <summary>
        /// This button has no CheckOnClick, so its state is flipped here before the series are
        /// rebuilt with or without pre-filtered pressures.
        /// </summary>
        private void DerivativeFromFiltered_Clicked()
        {
            this.tsbDerivativeFromFiltered.Checked = !this.tsbDerivativeFromFiltered.Checked;
            this.SetupSeries();
        }

        /// <summary>
        /// An unchecked button opens a modal FilterForm whose Apply handler installs a new filter,
        /// checks the button and rebuilds the series. A checked button is unchecked, and its filter
        /// moves into Tag so the form can offer it again next time. Legend images are refreshed in
        /// both cases.
        /// </summary>
        private void FilterButton_Clicked(ToolStripButton button)
        {
            if (!button.Checked)
            {
                using (FilterForm frm = new FilterForm())
                {
                    if (button == this.tsbFilterBuildUp)
                    {
                        frm.Text += " Raw Build-up Data";
                    }
                    if (button == this.tsbFilterDerivative)
                    {
                        frm.Text += " Raw Derivative Data";
                    }

                    // Show the last used settings if available
                    if (button.Tag != null)
                    {
                        this.InitializeFilterForm(frm, (FENVITEC.IP.FormationTesting.Analysis.Data.FilterData)button.Tag);
                    }

                    // Places the dialog just below the clicked button.
                    frm.Location = toolStrip1.PointToScreen(button.Bounds.Location);
                    frm.Top = frm.Top + toolStrip1.Height;

                    frm.ApplyFilter += (snd, args) =>
                                {
                                    // A new FilterData is built on each Apply, so earlier filters
                                    // are never changed in place.
                                    FENVITEC.IP.FormationTesting.Analysis.Data.FilterData temp = new FENVITEC.IP.FormationTesting.Analysis.Data.FilterData();

                                    // FilterType must be non-empty, because its first character
                                    // selects the filter method.
                                    temp.FilterMethod = temp.GetFilterFromChar(frm.FilterType[0]);
                                    temp.FilterMethod.Levels = frm.FilterLevels;
                                    temp.FilterMethod.Weights = frm.GetUserWeights();

                                    if (button == this.tsbFilterBuildUp)
                                    {
                                        this.buildUpFilter = temp;
                                        // Derivative-from-filtered only makes sense with a
                                        // build-up filter, so its button is shown only while one
                                        // is set.
                                        this.tsbDerivativeFromFiltered.Visible = true;
                                        this.chart.Series[FILTERED_RAW_BUILDUP].Enabled = true;
                                    }
                                    if (button == this.tsbFilterDerivative)
                                    {
                                        this.derivativeFilter = temp;
                                        this.chart.Series[FILTERED_RAW_DERIVATIVE].Enabled = true;
                                    }

                                    button.Tag = temp;
                                    button.Checked = true;
                                    this.SetupSeries();
                                };

                    // Writes the form's current settings to the stream the form supplies, without
                    // changing the chart.
                    frm.SaveFilter += (snd, args) =>
                                {
                                    FENVITEC.IP.FormationTesting.Analysis.Data.FilterData temp = new FENVITEC.IP.FormationTesting.Analysis.Data.FilterData();

                                    temp.FilterMethod = temp.GetFilterFromChar(frm.FilterType[0]);
                                    temp.FilterMethod.Levels = frm.FilterLevels;
                                    temp.FilterMethod.Weights = frm.GetUserWeights();

                                    temp.Save(args.DataStream);
                                };

                    // A loaded filter only refills the form; the chart changes only when the user
                    // applies it.
                    frm.LoadFilter += (snd, args) =>
                                {
                                    FENVITEC.IP.FormationTesting.Analysis.Data.FilterData temp = new FENVITEC.IP.FormationTesting.Analysis.Data.FilterData();

                                    temp.Load(args.DataStream);
                                    this.InitializeFilterForm(frm, temp);
                                };

                    frm.OnHelp += (snd, helpID) =>
                                {
                                    Borland.Vcl.Units.Forms.Application.HelpSystem.ShowContextHelp(helpID, "");
                                };
                    frm.HelpID = 5217;

                    // Blocks until the dialog closes; the handlers above run while it is open, and
                    // the form is disposed afterwards.
                    frm.ShowDialog(this);
                }
            }
            else
            {
                // Turning a filter off disables its series instead of rebuilding, so its points
                // stay in the series while it is hidden.
                button.Checked = false;

                if (button == this.tsbFilterBuildUp)
                {
                    button.Tag = this.buildUpFilter;
                    this.buildUpFilter = null;
                    this.tsbDerivativeFromFiltered.Visible = false;
                    this.chart.Series[FILTERED_RAW_BUILDUP].Enabled = false;
                }
                if (button == this.tsbFilterDerivative)
                {
                    button.Tag = this.derivativeFilter;
                    this.derivativeFilter = null;
                    this.chart.Series[FILTERED_RAW_DERIVATIVE].Enabled = false;
                }
            }
            // Assumes every custom legend item is a CheckBoxAnalysisLegendItem; SetImage refreshes
            // each item's image after series were enabled or disabled.
            AnalysisLegend legend = (AnalysisLegend)chart.Legends[0];
            foreach(CheckBoxAnalysisLegendItem item in legend.CustomItems)
            {
                item.SetImage();
            }
        }

        /// <summary>
        /// Resetting the axes changes the axis-to-position mapping, so the half-gradient height is
        /// recomputed whenever that line exists.
        /// </summary>
        protected override void resetAxes_Click(object sender, EventArgs e)
        {
            base.resetAxes_Click(sender, e);

            if (this.halfGradLine != null)
            {
                this.SetupHalfGradientLine();
            }
        }

        /// <summary>
        /// Adds this plot's ParameterUpdatedEvent handler on top of the base subscriptions;
        /// UnsubscribeFromEvents removes the same handler.
        /// </summary>
        protected override void SubscribeToEvents()
        {
            base.SubscribeToEvents();

            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ParameterUpdatedEvent>().Subscribe(Parameter_Updated);
        }

        protected override void UnsubscribeFromEvents()
        {
            base.UnsubscribeFromEvents();

            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ParameterUpdatedEvent>().Unsubscribe(Parameter_Updated);
        }

        /// <summary>
        /// Disposes the designer container when present before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
			
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the extra buttons and separators and wires toolStrip1.ItemClicked and
        /// chart.AxisViewChanged. The items are placed into the strip afterwards by
        /// InitializeToolStrip.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsbFilterBuildUp = new System.Windows.Forms.ToolStripButton();
            this.tsbFilterDerivative = new System.Windows.Forms.ToolStripButton();
            this.tsbDerivativeFromFiltered = new System.Windows.Forms.ToolStripButton();
            this.tsbAddZeroLine = new System.Windows.Forms.ToolStripButton();
            this.tsbAddHalfGradientLine = new System.Windows.Forms.ToolStripButton();
            this.tsbAddUserLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Size = new System.Drawing.Size(948, 28);
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // chart
            // 
            this.chart.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.chart_AxisViewChanged);
            // 
            // chartAxesUI
			// 
			this.chartAxesUI.Location = new System.Drawing.Point(-117, 28);
            // 
            // tsbFilterBuildUp
            // 
            this.tsbFilterBuildUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbFilterBuildUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFilterBuildUp.Name = "tsbFilterBuildUp";
            this.tsbFilterBuildUp.Text = "Filter Raw Build-up Data";
            this.tsbFilterBuildUp.Dock = DockStyle.Left;
            // 
            // tsbFilterDerivative
            // 
            this.tsbFilterDerivative.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbFilterDerivative.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFilterDerivative.Name = "tsbFilterDerivative";
            this.tsbFilterDerivative.Text = "Filter Raw Derivative Data";
            this.tsbFilterDerivative.Dock = DockStyle.Left;
            // 
            // tsbDerivativeFromFiltered
            // 
            this.tsbDerivativeFromFiltered.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDerivativeFromFiltered.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDerivativeFromFiltered.Name = "tsbFilterDerivative";
            this.tsbDerivativeFromFiltered.Text = "Use Filtered Raw Build-up";
            this.tsbDerivativeFromFiltered.ToolTipText = "Use the filtered raw build-up data when calculating the derivative";
            this.tsbDerivativeFromFiltered.Visible = false;
            this.tsbDerivativeFromFiltered.Dock = DockStyle.Left;
			//
			// tsbAddZeroLine
			//
			this.tsbAddZeroLine.Name = "tsbAddZeroLine";
			this.tsbAddZeroLine.ToolTipText = "Add zero gradient line to the chart.";
            this.tsbAddZeroLine.Image = FENVITEC.IP.FormationTesting.Properties.Resources.ZeroGradLine;
            this.tsbAddZeroLine.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbAddZeroLine.CheckOnClick = true;
            this.tsbAddZeroLine.Dock = DockStyle.Left;
            // 
            // tsbAddHalfGradientLine
            // 
            this.tsbAddHalfGradientLine.Name = "tsbAddHalfGradientLine";
            this.tsbAddHalfGradientLine.ToolTipText = "Add negative half gradient line to the chart.";
            this.tsbAddHalfGradientLine.Image = FENVITEC.IP.FormationTesting.Properties.Resources.NegGradLine;
            this.tsbAddHalfGradientLine.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbAddHalfGradientLine.CheckOnClick = true;
            this.tsbAddHalfGradientLine.Dock = DockStyle.Left;
            // 
            // tsbAddUserLine
            // 
            this.tsbAddUserLine.Name = "tsbAddUserLine";
            this.tsbAddUserLine.ToolTipText = "Add user line to the chart.";
            this.tsbAddUserLine.Image = FENVITEC.IP.FormationTesting.Properties.Resources.UserLine;
            this.tsbAddUserLine.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbAddUserLine.CheckOnClick = true;
            this.tsbAddUserLine.Dock = DockStyle.Left;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator2.Dock = DockStyle.Left;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator1.Dock = DockStyle.Left;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator3.Dock = DockStyle.Left;
            // 
            // DerivativePlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DerivativePlot";
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
