/*
 * Plots formation-test data series and lets the user zoom, copy, save and print the plot, and fit
 * a straight line to points picked out by a polygon the user draws. The constructor sets up the
 * default chart area and the hidden Input series and Regression line that the polygon fit reads
 * and writes. Mouse handlers work through ChartMode: in Draw mode clicks add vertices, a right
 * click closes the polygon and calls BestFitFromAnnotation, and dragging a vertex refits on
 * mouse-up. Axis limits and zoom live in _uiData. They are saved when the control hides or is
 * disposed, and reapplied through a posted window message when it shows again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.WinForms.Components;
using System.Windows.Forms.DataVisualization.Charting;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.Kernel;
using FENVITEC.IP.Units;
using FENVITEC.IP.UI;
using FENVITEC.IP.FormationTesting.Properties;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using Font = System.Drawing.Font;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    public abstract partial class AnalysisChart : UserControl
    {
        /// <summary>
        /// Subclasses rebuild their series here; the base calls it whenever a units-updated event
        /// arrives through Units_Updated.
        /// </summary>
        protected abstract void RefreshData();
        protected abstract void InitializeToolStrip();

        /// <summary>
        /// Private window message id that VisibleChanged posts to this control's own handle and
        /// WndProc catches, so ApplyUI runs later from the message loop rather than inside the
        /// visibility handler.
        /// </summary>
        private const int WM_AfterDisplayMessage = 14329;

        /// <summary>
        /// Win32 PostMessage through its ANSI entry point: it queues the message and returns at
        /// once without waiting for it to be handled.
        /// </summary>
        [DllImport("USER32", EntryPoint = "PostMessageA")]
        public static extern int PostMessage(IntPtr hWnd, uint dwMsg, uint wParam, int lParam);
        /// <summary>
        /// Builds the chart shell every subclass shares. Subclasses add their own series
        /// afterwards, so Input and Regression hold the first two series slots unless ClearChart
        /// removes them.
        /// </summary>
        public AnalysisChart()
        {
            InitializeComponent();
            // The designer adds a sample series and legend; both are dropped so only series
            // created in code appear, with an AnalysisLegend in place of the default legend.
            chart.Series.Clear();
            chart.Legends.Clear();
            chart.Legends.Add(new AnalysisLegend());
            // The chart suppresses its rendering exceptions rather than throwing them to the
            // caller.
            chart.SuppressExceptions = true;
            // Must be set before the setters below run, because MajorGridColor, ZoomEnabled,
            // SelectionEnabled and the others all look the area up by this name.
            _defaultChartArea = chart.ChartAreas[0].Name;
            var defaultChartArea = chart.ChartAreas[_defaultChartArea];

            // Auto lets the chart show Y2 only when some series is bound to it.
            defaultChartArea.AxisY2.Enabled = AxisEnabled.Auto;
            defaultChartArea.AxisX.LabelStyle = ChartHelper.StandardLabelStyle;
            defaultChartArea.AxisY.LabelStyle = ChartHelper.StandardLabelStyle;
            defaultChartArea.AxisY2.LabelStyle = ChartHelper.StandardLabelStyle;
            ZoomEnabled = true;
            SelectionEnabled = true;

            defaultChartArea.AxisY2.ScrollBar.Enabled = false; 

            MajorGridColor = Color.LightGray;
            MajorGridWidth = 1;

            // Registered with the chart under the names ChartImages supplies, so chart items can
            // refer to these images by name.
            chart.Images.Add(new NamedImage(ChartImages.CheckedImageName, Properties.Resources.Checked));
            chart.Images.Add(new NamedImage(ChartImages.UncheckedImageName, Properties.Resources.Unchecked));

            // Wired here because InitializeComponent gives this button no Click handler.
            zoomRubberBandToolStripButton.Click += zoomRubberBandToolStripButton_Click;

            // Input receives the data points that fall inside the user's polygon. It stays
            // disabled so it is never drawn and only feeds the regression.
            Series input = new Series("Input");
            input.Enabled = false;
            input.MarkerSize = 3;
            chart.Series.Add(input);

            // Regression receives the fitted line from BestFitFromAnnotation and is kept out of
            // the legend.
            LineSeries regression = new LineSeries(chart, "Regression", false);
            regression.Color = Color.DarkGray;
            regression.ShadowOffset = 1;
            regression.IsVisibleInLegend = false;
            chart.Series.Add(regression);

            // The polygon's vertices are stored as axis values of the first chart area's X and
            // primary Y axes. GetPixelPosition maps them back to pixels for drawing and hit
            // testing.
            _area = new PolygonArea(chart.ChartAreas[0].AxisX, chart.ChartAreas[0].AxisY);
        }


        /// <summary>
        /// Setting a test refills the drawdown selector from its drawdowns. A null test is stored,
        /// but the selector is left as it was.
        /// </summary>
        public virtual TimeFormationTest FormationTest
        {
            get { return _test; }
            set
            {
                _test = value;
                if (_test != null)
                {
                    DrawdownSelector.SetInitialList(_test.Drawdowns);

                    // If _drawdown not null at this stage, something must have been set
                    // before the FormationTest has been set... eg. inherited forms
                    if (_drawdown != null)
                    {
                        // The selector is hidden when the test treats its drawdowns as one. Its
                        // list position is the drawdown's Index plus one, so Index 0 selects entry
                        // 1.
                        DrawdownSelector.Visible = !_drawdown.Test.TreatAsSingle;
                        DrawdownSelector.SelectedIndex = _drawdown.Index + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the drawdown. The FormationTest setter syncs the selector from it, so assign
        /// this first when both are set.
        /// </summary>
        public virtual TimeDrawdown CurrentDrawdown
        {
            get { return _drawdown; }
            set
            {
                _drawdown = value;
            }
        }

        /// <summary>
        /// Looked up by name on each access, so it follows whichever series currently carries the
        /// name Input.
        /// </summary>
        protected Series InputSeries
        {
            get { return chart.Series["Input"]; }
        }

        protected Series RegressionSeries
        {
            get
            {
                return chart.Series["Regression"];
            }
        }

        /// <summary>
        /// Callback that CalculateZeroXValue invokes with the fitted slope; when it is null, the
        /// slope is reported to nothing.
        /// </summary>
        public Property GradientProperty
        {
            get { return _gradientProperty; }
            set { _gradientProperty = value; }
        }

        public bool ShowToolbar
        {
            set
            {
                toolStrip1.Visible = value;
            }
        }

        /// <summary>
        /// Sets only the first title, creating it if none exists; the font and alignment are
        /// reapplied on every assignment.
        /// </summary>
        public string ChartTitle
        {
            set
            {
                if (chart.Titles.Count < 1)
                {
                    chart.Titles.Add(new Title());
                }

                chart.Titles[0].Font = new Font("Tahoma", 11, FontStyle.Bold);
                chart.Titles[0].Alignment = ContentAlignment.TopCenter;
                chart.Titles[0].Text = value;
            }
        }

        /// <summary>
        /// These grid setters are write-only and apply the same value to the X, Y and Y2 axes of
        /// the default area.
        /// </summary>
        public Color MajorGridColor
        {
            set
            {
                var defaultChartArea = chart.ChartAreas[_defaultChartArea];

                defaultChartArea.AxisX.MajorGrid.LineColor = value;
                defaultChartArea.AxisY.MajorGrid.LineColor = value;
                defaultChartArea.AxisY2.MajorGrid.LineColor = value;
            }
        }

        /// <summary>
        /// Disabling greys out the toolbar and chart and shows the insufficient-drawdown label over
        /// them. The selector follows the flag only when a drawdown is set and its test is not
        /// treated as single; otherwise it stays hidden.
        /// </summary>
        protected bool ChartEnabled
        {
            set
            {
                toolStrip1.Enabled = value;
                if (_drawdown != null)
                {
                    DrawdownSelector.Visible = _drawdown.Test.TreatAsSingle ? false : value;
                }               
                chart.Enabled = value;

                lblNoDrawdownData.Visible = !value;
            }
        }

        public Color MinorGridColor
        {
            set
            {
                var defaultChartArea = chart.ChartAreas[_defaultChartArea];

                defaultChartArea.AxisX.MinorGrid.LineColor = value;
                defaultChartArea.AxisY.MinorGrid.LineColor = value;
                defaultChartArea.AxisY2.MinorGrid.LineColor = value;
            }
        }

        public Int32 MajorGridWidth
        {
            set
            {
                var defaultChartArea = chart.ChartAreas[_defaultChartArea];

                defaultChartArea.AxisX.MajorGrid.LineWidth = value;
                defaultChartArea.AxisY.MajorGrid.LineWidth = value;
                defaultChartArea.AxisY2.MajorGrid.LineWidth = value;
            }
        }

        public Int32 MinorGridWidth
        {
            set
            {
                var defaultChartArea = chart.ChartAreas[_defaultChartArea];

                defaultChartArea.AxisX.MinorGrid.LineWidth = value;
                defaultChartArea.AxisY.MinorGrid.LineWidth = value;
                defaultChartArea.AxisY2.MinorGrid.LineWidth = value;
            }
        }

        /// <summary>
        /// Turning selection on also turns on the user cursors, but turning it off leaves the
        /// cursors as they were; CursorEnabled is what switches them off.
        /// </summary>
        public bool SelectionEnabled
        {
            set
            {
                var defaultChartArea = chart.ChartAreas[_defaultChartArea];

                if (value)
                {
                    defaultChartArea.CursorY.IsUserEnabled = value;
                    defaultChartArea.CursorX.IsUserEnabled = value;
                }
                defaultChartArea.CursorY.IsUserSelectionEnabled = value;
                defaultChartArea.CursorX.IsUserSelectionEnabled = value;
            }
        }

        public bool CursorEnabled
        {
            set
            {
                var defaultChartArea = chart.ChartAreas[_defaultChartArea];

                defaultChartArea.CursorX.IsUserEnabled = value;
                defaultChartArea.CursorY.IsUserEnabled = value;
            }
        }

        public bool ZoomEnabled
        {
            set
            {
                var defaultChartArea = chart.ChartAreas[_defaultChartArea];

                defaultChartArea.AxisX.ScaleView.Zoomable = value;
                defaultChartArea.AxisY.ScaleView.Zoomable = value;
               defaultChartArea.AxisY2.ScaleView.Zoomable = value;
            }
        }

        /// <summary>
        /// Switching mode sets zoom, selection and cursors so that a mouse drag either zooms or
        /// places polygon points. None turns zoom and cursors off. Zoom restores rubber-band zoom.
        /// Draw turns zoom, selection and cursors off, calls StartPlacement on the polygon and sets
        /// _isPlacing so clicks add vertices. The status label shows the mode text, and Cancel Mode
        /// is enabled for any mode other than None.
        /// </summary>
        protected ChartMode CurrentMode
        {
            set
            {
                _chartMode = value;
                String message = "";
                switch (value)
                {
                    case ChartMode.None:
                        ZoomEnabled = false;
                        CursorEnabled = false;
                        _isPlacing = false;
                        SetWindowsCursor(Cursors.Default);
                        break;

                    case ChartMode.Zoom:
                        ZoomEnabled = true;
                        SelectionEnabled = true;
                        SetWindowsCursor(Cursors.Cross);
                        message = "Zoom";
                        _isPlacing = false;
                        break;

                    case ChartMode.Draw:
                        ZoomEnabled = false;
                        SelectionEnabled = false;
                        CursorEnabled = false;
                        _area.StartPlacement();
                        SetWindowsCursor(Cursors.Cross);
                        _isPlacing = true;

                        message = "Select point for regression line";
                        break;
                }
                
                ModeStatusLabel.Text = message;
                cancelModeToolStripButton.Enabled = value != ChartMode.None;
            }
            get
            {
                return _chartMode;
            }
        }

        /// <summary>
        /// Source of the points for the polygon fit. The base expects a series named Filtered
        /// Buildup, and subclasses can override this to supply another.
        /// </summary>
        protected virtual Series FilteredBuildUpSeries
        {
            get { return chart.Series["Filtered Buildup"]; }
        }


        /// <summary>
        /// Refills inputSeries with the points of selectFromSeries that lie inside the polygon. The
        /// vertices and each data point are both converted to pixel positions before the test, so
        /// containment matches what the user sees on screen, including on a log axis. Points are
        /// tested in source order, so inputSeries keeps that order.
        /// </summary>
        private void GetPointsInAnnotation(Series inputSeries, Series selectFromSeries)
        {
            inputSeries.Points.Clear();
            var polygonPoints = new PointF[_area.Points.Count];
            for (var i = 0; i <= _area.Points.Count - 1; i++)
            {
                var point = _area.GetPixelPosition(i);
                polygonPoints[i] = new PointF((float)point.XValue, (float)point.YValues[0]);
            }

            Axis xAxis = chart.ChartAreas[0].AxisX;
            Axis yAxis = chart.ChartAreas[0].AxisY;
            foreach (DataPoint datapoint in selectFromSeries.Points)
            {
                // Pixel positions come from the first area's X and primary Y axes, so a point
                // plotted against Y2 or Y3 is still converted with the primary Y scale.
                var convertedPoint = new PointF((float)xAxis.ValueToPixelPosition(datapoint.XValue), (float)yAxis.ValueToPixelPosition(datapoint.YValues[0]));
                
                if(PolygonArea.PointInPolygon(convertedPoint, polygonPoints))
                    inputSeries.Points.Add(datapoint);
            }
        }

        /// <summary>
        /// Fits a straight line through the points the polygon encloses and writes it to
        /// outputSeries. A fit happens only when the polygon has at least three vertices and at
        /// least three points fall inside. In every case the cursor is reset to the default and the
        /// chart refreshed.
        /// </summary>
        protected virtual void BestFitFromAnnotation(Series inputSeries, Series outputSeries)
        {
            if (_area.Points.Count > 2)
            {
                GetPointsInAnnotation(inputSeries, this.FilteredBuildUpSeries);
                if (inputSeries.Points.Count > 2)
                {
                    outputSeries.Points.Clear();

                    // The chart's Forecasting formula with Linear regression and a zero forecast
                    // period writes the fitted line over the X range of inputSeries.
                    chart.DataManipulator.FinancialFormula(FinancialFormula.Forecasting, "Linear,0,false,false", inputSeries, outputSeries);

                    // On a linear X axis the line is extended to X = 0 by inserting its intercept
                    // as the first point. A log axis cannot show X = 0, so there the line keeps
                    // its first fitted point.
                    if (!chart.ChartAreas[0].AxisX.IsLogarithmic)
                    {
                        outputSeries.Points.InsertXY(0, 0, CalculateZeroXValue(outputSeries));
                    }

                    // Point 0 is the intercept on a linear axis and the first fitted value
                    // otherwise. Example: fitted points (1, 10) and (3, 16) give slope 3 and
                    // intercept 7, so (0, 7) is inserted, the pressure callback receives 7 and the
                    // label reads P* 7.000.
                    double GradientValue = outputSeries.Points[0].YValues[0];

                    if (this._pressureProperty != null)
                    {
                        _pressureProperty(GradientValue);
                    }

                    outputSeries.Points[0].Label = "P* " + GradientValue.ToString("0.000");

                    outputSeries.Points[0].LabelBackColor = Color.LightYellow;
                    outputSeries.Points[0].LabelBorderWidth = 1;
                    outputSeries.Points[0].LabelBorderColor = Color.DarkGray;
                    outputSeries.Points[0].IsValueShownAsLabel = true;
                    outputSeries.SmartLabelStyle.Enabled = true;
                    outputSeries.SmartLabelStyle.AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.No;
                    outputSeries.SmartLabelStyle.CalloutLineWidth = 0;
                }
            }
            SetWindowsCursor(Cursors.Default);
            chart.Refresh();
        }

        /// <summary>
        /// Returns the line's Y value at X = 0 from its first two points and reports the slope to
        /// the gradient callback on the way. The first two points must differ in X; equal X makes
        /// the slope infinite or NaN. Example: (2, 20) and (4, 14) give slope -6 / 2 = -3, and 20 -
        /// (-3 × 2) = 26.
        /// </summary>
        private double CalculateZeroXValue(Series series)
        {
            double zeroXValue, GradientValue;
            double yDelta = series.Points[1].YValues[0] - series.Points[0].YValues[0];
            double xDelta = series.Points[1].XValue - series.Points[0].XValue;

            GradientValue = yDelta / xDelta;

            if (this._gradientProperty != null)
            {
                _gradientProperty(GradientValue);
            }

            zeroXValue = series.Points[0].YValues[0] - GradientValue * series.Points[0].XValue;

            return zeroXValue;
        }

        /// <summary>
        /// Builds a LineSeries from paired X and Y lists and adds it to the chart. Lists of
        /// different length, or empty lists, add nothing and raise no error. With ignoreNulls set,
        /// pairs where either value is -999 are skipped, and with ignoreNegatives also set, pairs
        /// with negative Y are skipped too. With ignoreNulls clear, every pair is kept whatever
        /// ignoreNegatives says.
        /// </summary>
        public void AddSeries(String name, string yLabel, IList<double> xValues, IList<double> yValues, bool ignoreNulls, bool visible, bool useCheckboxLegend, bool ignoreNegatives)
        {
            if (xValues.Count == yValues.Count && xValues.Count > 0)
            {
                LineSeries newSeries = new LineSeries(chart, name, true);
                
                for (Int32 i = 0; i <= xValues.Count - 1; i++)
                {
                    double XValue = xValues[i];
                    double YValue = yValues[i];

                    // Only add non-null data values
                    //  ignoreNegatives - used for eg. derivative plot that displays the derivative on a log scale so can not 
                    //  plot negative values.
                    if (!ignoreNulls || (XValue != -999 && YValue != -999 && (!ignoreNegatives || YValue >= 0)))
                    {
                        newSeries.Points.AddXY(XValue, YValue);
                    }
                }

                // Every call resets the default area's X axis to start at 0 and lets both Y axes
                // float away from zero.
                ChartArea area = chart.ChartAreas[_defaultChartArea];
                area.AxisX.Minimum = 0;
                area.AxisX.IsStartedFromZero = true;
                area.AxisY.IsStartedFromZero = false;
                area.AxisY2.IsStartedFromZero = false;
                area.AxisX.LabelStyle = ChartHelper.StandardLabelStyle;

                // We need the legend name because sometimes (eg. the Profile plot) we need the name of the label
                // in the legend.  However, sometimes (eg. the derivative plot) we need all of the extensive details in
                // the title bar of the chart.  To accommodate different conditions, we have to come up with the shortest
                // version of this name possible that works for each situation.
                string axisLabel = yLabel;
                // Example: name Pressure with yLabel psi gives Pressure - psi, which is stored in
                // Tag; a yLabel that already contains the name is used unchanged.
                if (!yLabel.Contains(name))
                {
                    axisLabel = axisLabel.Insert(0, name + " - ");
                }

                newSeries.Tag = axisLabel;

                newSeries.YValueType = ChartValueType.Single;
                // The axis is chosen by how many series already exist. With the constructor's
                // Input and Regression still present, Count is 2, so the first added series goes
                // to Y3 and later ones are left unassigned here. After ClearChart, the first three
                // additions get Y1, Y2 and Y3 in turn.
                switch (chart.Series.Count)
                {
                    case 0:
                        newSeries.YAxis = YAxis.Y1;
                        break;

                    case 1:
                        newSeries.YAxis = YAxis.Y2;
                        break;

                    case 2:
                        newSeries.YAxis = YAxis.Y3;
                        break;
                }

                // Counts the enabled series already in the default area; Input is disabled and
                // never counts.
                int visibleCount = 0;
                foreach (Series s in chart.Series)
                {
                    if (s.Enabled && s.ChartArea == _defaultChartArea)
                    {
                        visibleCount++;
                    }
                }
                
                // Max 3 series per plot window... (can not display any more)
                newSeries.Enabled = visible && visibleCount < 3;
                newSeries.UseCheckboxLegend = useCheckboxLegend;
                chart.Series.Add(newSeries);
            }
        }

        /// <summary>
        /// Drops every series, annotation and legend and resets the axes. Input, Regression and
        /// Filtered Buildup go too, so anything that reads them by name needs them added back
        /// first.
        /// </summary>
        protected void ClearChart()
        {
            chart.Series.Clear();
            chart.Annotations.Clear();
            chart.Legends.Clear();
            chart.ResetAxes();
            chart.ChartAreas[0].Axes.Initialize();
        }

        /// <summary>
        /// Writes one line for each _labelDict entry: its label, two spaces, then the drawdown
        /// parameter's display text. A Pick whose key contains drawdown shows its end time instead.
        /// Lines sit 26 px apart in columns of four, each new column 190 px to the right: entries 0
        /// to 3 are at Y offsets 0, 26, 52 and 78, and entry 4 returns to offset 0 at X + 190.
        /// startPos is a struct copy, so the caller's point is unchanged, and a null _labelDict
        /// draws nothing.
        /// </summary>
        protected void DrawChartDetails(Graphics g, Drawdown drawdown, Point startPos)
        {

            if (_labelDict != null)
            {
                int index = 0;
                foreach (var key in _labelDict)
                {
                    if (drawdown.Parameters[key.Key] is Pick && key.Key.ToLower().Contains("drawdown"))
                    {
                        g.DrawString(key.Value + "  " + (drawdown.Parameters[key.Key] as Pick).EndTimeToDisplayString(), this.Font, Brushes.Black, startPos.X, startPos.Y + 26 * index);

                    }
                    else
                    {
                        g.DrawString(key.Value + "  " + drawdown.Parameters[key.Key].ToDisplayString(), this.Font, Brushes.Black, startPos.X, startPos.Y + 26 * index);

                    }

                    index++;
                    if (index > 3)
                    {
                        index = 0;
                        startPos.X = startPos.X + 190;
                    }
                }
           }
           
        }
        /// <summary>
        /// Renders the chart with well, tool and depth titles and adds a 150 px white band below it
        /// with a separator rule. It then saves the result to Filename and returns the bitmap to
        /// the caller. The titles are removed from the live chart once rendering is done. Unless
        /// this is a DerivativePlot, the band also holds a bold Drawdown Analysis heading and the
        /// DrawChartDetails text.
        /// </summary>
        public Bitmap SaveChartToFile(TimeDrawdown drawdown, string Filename)
        {
              

            ChartImageFormat format = ChartImageFormat.Png; // Must be either Png or EMF - other formats seem not to capture the whole figure

            using (MemoryStream ms = new MemoryStream())
            {
                using (Graphics g = this.CreateGraphics())
                {
                    // These titles are added to the live chart, not to a copy, and are removed
                    // again once the image has been rendered.
                    var wellTitle = chart.Titles.Add("Well: " + drawdown.Test.Well.Identity.WellName);
                    var toolTitle = chart.Titles.Add("Tool: " + drawdown.Test.TestRun.Tool.ToString());
                    var TVD = drawdown.Test.TVDDepth;
                    var MD = drawdown.Test.MeasuredDepth;
                    var depthTitle = chart.Titles.Add("TVDSS: " + TVD.ToString(new NumericFormat(1,1)) + "    MD: " + MD.ToString(new NumericFormat(1, 1)));

                    if (_uiData.ScaleChartAxes != null)
                    {
                        // Crash when some drawdowns not processed in a test.  The 
                        // ScaleChartAxes will always be not null in the case where we have methods in an 
                        // inherited chart and is handled by that method.  If the choice of plot is one of the inherited 
                        // charts (eg. Falloff, drawdown, etc) then the test has been processed and there 
                        // will be values for X and Y Min/Max points in the ScaleChartAxes.
                        ApplyScaleAxes(_uiData.ScaleChartAxes, false);
                    }

                    // For a buildup chart, PrePaint is hooked so rendering restores the saved
                    // polygon and fits the regression. The second render is written over the
                    // stream from position 0, so the image read back is the one taken with that
                    // line already in place.
                    if (this is BuildUpChart)
                    {
                        chart.PrePaint += chart_PrePaint;
                        chart.SaveImage(ms, format);
                        ms.Position = 0;
                        chart.SaveImage(ms, format);
                        chart.PrePaint -= chart_PrePaint;
                    }
                    else
                    {
                        chart.SaveImage(ms, format);
                    }
                    chart.Titles.Remove(wellTitle);
                    chart.Titles.Remove(toolTitle);
                    chart.Titles.Remove(depthTitle);
                    MemoryStream msOut = new MemoryStream();
                    // Rewound so the Bitmap reads the PNG from its first byte.
                    ms.Position = 0;

                    Bitmap bmpChart = new Bitmap(ms);

                    if (this is DerivativePlot)
                    {
                        // Add the image to a new bitmap to add additional space underneath for the drawdown information box.

                        Bitmap bmpNewChart = new Bitmap(bmpChart.Width, (bmpChart.Height + 150));

                        using (Graphics gNewChart = Graphics.FromImage(bmpNewChart))
                        {
                            gNewChart.SmoothingMode = SmoothingMode.AntiAlias;
                            gNewChart.Clear(Color.White);

                            // Draw Chart
                            gNewChart.DrawImage(bmpChart, 0, 0);

                            // A 2 px black rule along the chart's bottom edge separates the chart
                            // from the band below it.
                            gNewChart.DrawLine(new Pen(Color.Black, 2.0f), 0, bmpChart.Height, bmpChart.Width, bmpChart.Height);
                        }
                        bmpNewChart.Save(Filename);
                        return bmpNewChart;
                    }
                    else
                    {
                        // Add the image to a new bitmap to add additional space underneath for the drawdown information box.
                        Bitmap bmpNewChart = new Bitmap(bmpChart.Width, (bmpChart.Height + 150));
                        using (Graphics gNewChart = Graphics.FromImage(bmpNewChart))
                        {
                            const int columnOffset = 12;
                            gNewChart.SmoothingMode = SmoothingMode.AntiAlias;
                            gNewChart.Clear(Color.White);

                            // Draw Chart
                            gNewChart.DrawImage(bmpChart, 0, 0);

                            gNewChart.DrawLine(new Pen(Color.Black, 2.0f), 0, bmpChart.Height, bmpChart.Width, bmpChart.Height);

                            // Print the Drawdown Test Analysis image
                            Font fontAnalysisTest = new Font(this.Font, FontStyle.Bold);
                            // The heading sits 12 px into the band (3 + 9), with a 12 px left
                            // margin.
                            gNewChart.DrawString("Drawdown Analysis", fontAnalysisTest, Brushes.Black, columnOffset, bmpChart.Height + 3 + 9);

                            // Draw the drawdown summary information box
                            var drawPos = new Point(columnOffset, bmpChart.Height + 3 + 9 + 12 + (int)gNewChart.MeasureString("Drawdown Analysis", fontAnalysisTest).Height);

                            
                            // drawPos lies 12 px below the heading's bottom. For a 400 px chart
                            // and an 18 px heading that is Y = 400 + 24 + 18 = 442.
                            DrawChartDetails(gNewChart, drawdown, drawPos);
                            

                            
                        }
                        bmpNewChart.Save(Filename);
                        return bmpNewChart;
                    }


                }
            }
        }

        /// <summary>
        /// Walks up the parent chain and returns the first ancestor whose runtime type is exactly
        /// t, or null if there is none; a subclass of t does not match.
        /// </summary>
        private Control FindParentControl(Type t)
        {
            Control TabControl = Parent;
            while (TabControl != null && (TabControl.GetType() != t))
            {
                TabControl = TabControl.Parent;
            }

            return TabControl;
        }

        /// <summary>
        /// Invalidate only queues a repaint; the chart.Refresh calls elsewhere are used where the
        /// picture is needed at once.
        /// </summary>
        public void Redraw()
        {
            chart.Invalidate();
        }

        /// <summary>
        /// Chart event raising is switched off while the cursor positions and selection ranges are
        /// set to NaN, then switched back on, so these resets do not reach the chart's event
        /// handlers. NaN clears both the cursor lines and the selection band on each axis.
        /// </summary>
        protected void RemoveCursorSelection()
        {
            chart.CanRaiseEventsPublic = false;
            // Remove selection..
            RemoveCursors();
            var defaultChartArea = chart.ChartAreas[_defaultChartArea];

            defaultChartArea.CursorX.SelectionStart = Double.NaN;
            defaultChartArea.CursorX.SelectionEnd = Double.NaN;
            defaultChartArea.CursorY.SelectionStart = Double.NaN;
            defaultChartArea.CursorY.SelectionEnd = Double.NaN;
            chart.CanRaiseEventsPublic = true;
        }

        protected void RemoveCursors()
        {
            var defaultChartArea = chart.ChartAreas[_defaultChartArea];

            defaultChartArea.CursorX.Position = Double.NaN;
            defaultChartArea.CursorY.Position = Double.NaN;
        }

        protected void SetWindowsCursor(System.Windows.Forms.Cursor cursor)
        {
            chart.Cursor = cursor;
        }

        private void ToggleAxesUI()
        {
            chartAxesUI.Visible = !chartAxesUI.Visible;
        }

        /// <summary>
        /// Clamps the pixel into the chart control's bounds before converting it, so a drag outside
        /// the control still yields the value at the nearest edge. On a 948 px wide chart, x = -5
        /// becomes 0 and x = 1000 becomes 947. The result uses the first area's X and primary Y
        /// axes.
        /// </summary>
        protected DataPoint PixelPointToDataPoint(Int32 x, Int32 y)
        {
            Axis xAxis = chart.ChartAreas[0].AxisX;
            Axis yAxis = chart.ChartAreas[0].AxisY;

            if (x < 0)
            {
                x = 0;
            }
            else if (x > chart.Size.Width - 1)
            {
                x = chart.Size.Width - 1;
            }

            if (y < 0)
            {
                y = 0;
            }
            else if (y > chart.Size.Height - 1)
            {
                y = chart.Size.Height - 1;
            }

            return new DataPoint(xAxis.PixelPositionToValue(x), yAxis.PixelPositionToValue(y));
        }

        /// <summary>
        /// True when the pixel lies inside the default area's current zoom view, edges included.
        /// Pixel Y grows downward, so the view maximum maps to the smaller Y pixel, and the test
        /// checks y between maxY and minY.
        /// </summary>
        protected bool IsOnChart(Int32 x, Int32 y)
        {
            var defaultChartArea = chart.ChartAreas[_defaultChartArea];

            double maxX = defaultChartArea.AxisX.ValueToPixelPosition(defaultChartArea.AxisX.ScaleView.ViewMaximum);
            double minX = defaultChartArea.AxisX.ValueToPixelPosition(defaultChartArea.AxisX.ScaleView.ViewMinimum);
            double maxY = defaultChartArea.AxisY.ValueToPixelPosition(defaultChartArea.AxisY.ScaleView.ViewMaximum);
            double minY = defaultChartArea.AxisY.ValueToPixelPosition(defaultChartArea.AxisY.ScaleView.ViewMinimum);
            return x <= maxX && x >= minX && y >= maxY && y <= minY;
        }

        /// <summary>
        /// PickAnnotation images are tested first by their current image bounds, and the first
        /// match in annotation order is returned as an Annotation hit. Any other pixel falls
        /// through to the chart's own hit test.
        /// </summary>
        protected HitTestResult HitTest(Int32 x, Int32 y, Boolean ignoreTransparent)
        {
            HitTestResult result = new HitTestResult();
            
            foreach (Annotation annotation in chart.Annotations)
            {
                if (annotation is PickAnnotation)
                {
                    PickAnnotation picker = (PickAnnotation)annotation;
                    if (picker.CurrentImagePosition.Contains(x, y))
                    {
                        result.ChartElementType = ChartElementType.Annotation;
                        result.Object = picker;
                        return result;
                    }
                }
            }

            return chart.HitTest(x, y, ignoreTransparent);
        }
        
        /// <summary>
        /// Shows a data point's X and Y rounded to two decimal places; any other hit resets the
        /// labels to bare x: and y:.
        /// </summary>
        protected virtual void UpdateStatusLabel(HitTestResult result)
        {
            if (result.ChartElementType == ChartElementType.DataPoint)
            {
                DataPoint dataPoint = (DataPoint)result.Object;
                xStatusLabel.Text = "x: " + Math.Round(dataPoint.XValue, 2);
                yStatusLabel.Text = "y: " + Math.Round(dataPoint.YValues[0], 2);
            }
            else
            {
                xStatusLabel.Text = "x:";
                yStatusLabel.Text = "y:";
            }
        }

        /// <summary>
        /// The posted after-display message is consumed here and turned into ApplyUI with the
        /// stored _uiData, so it never reaches the base handler. Every other message goes to the
        /// base unchanged.
        /// </summary>
        protected override void WndProc(ref Message Message)
        {

            switch (Message.Msg)
            {
                case WM_AfterDisplayMessage:

                    ApplyUI(_uiData);
                    break;
                default:
                    base.WndProc(ref Message);
                    break;
            }
        }

        /// <summary>
        /// Stores uidata and loads its scale axes into chartAxesUI, with ApplyScaleAxes as the
        /// callback. The axis count passed is 3 when Y3 is enabled, 2 when Y2 is explicitly on, and
        /// 1 otherwise, so a Y2 left on Auto counts as off. A null uidata is stored but loads
        /// nothing.
        /// </summary>
        internal virtual void ApplyUI(UIData uidata)
        {
            _uiData = uidata;
            int axisCount;
            if (chart.EnableY3Axis)
            {
                axisCount = 3;
            }
            else if (chart.ChartAreas[0].AxisY2.Enabled == AxisEnabled.True)
            {
                axisCount = 2;
            }
            else
            {
                axisCount = 1;
            }
            if (uidata != null)
            {
                chartAxesUI.Load(uidata.ScaleChartAxes, axisCount, ApplyScaleAxes);
            }
        }

        /// <summary>
        /// Runs when the control hides and again on dispose.
        /// </summary>
        internal virtual void SaveUIData()
        {
            SaveScaleAxes();
        }

        /// <summary>
        /// Hooked only while SaveChartToFile renders a buildup chart. If the polygon is empty but
        /// the saved buildup data holds points, those points are replayed into the polygon and the
        /// regression is refitted before painting. _uiData must be a UIBuildupData here, or the
        /// cast throws.
        /// </summary>
        private void chart_PrePaint(object sender, ChartPaintEventArgs e)
        {
            if (this._area != null && this._area.Points.Count == 0 && ((UIBuildupData)_uiData).PolygonPoints != null && ((UIBuildupData)_uiData).PolygonPoints.Count > 0)
            {
                this._area.StartPlacement();
                // Added the regression line point
                this._area.Points.AddRange(((UIBuildupData)_uiData).PolygonPoints);
                this._area.EndPlacement();
                BestFitFromAnnotation(this.InputSeries, this.RegressionSeries);
            }
        }

        /// <summary>
        /// Resets the axes, applies the limits in axes, then rescales the annotations by how much
        /// each area's visible range changed. With checkNull set, NaN limits are skipped and the
        /// reset value stays; with it clear, every limit is copied, NaN included.
        /// </summary>
        protected void ApplyScaleAxes(ChartAxes axes, bool checkNull)
        {
            chart.ResetAxes();

            // Get the current Min/Max points for the graph to determine the difference
            IList<double> origXMinPoint = new List<double>();
            IList<double> origXMaxPoint = new List<double>();
            IList<double> origYMinPoint = new List<double>();
            IList<double> origYMaxPoint = new List<double>();
            // View bounds are recorded for each chart area before the new limits go in, in the
            // same order as ChartAreas, so the loop below can pair old and new by index.
            foreach (var area in chart.ChartAreas)
            {
                origXMaxPoint.Add(area.AxisX.ScaleView.ViewMaximum);
                origYMaxPoint.Add(area.AxisY.ScaleView.ViewMaximum);
                origXMinPoint.Add(area.AxisX.ScaleView.ViewMinimum);
                origYMinPoint.Add(area.AxisY.ScaleView.ViewMinimum);
            }

            // Set the minimum and maximum x and y points
            if ((checkNull && !double.IsNaN(axes.XMin)) || !checkNull)
            {
                chart.XMin = axes.XMin;
            }

            if ((checkNull && !double.IsNaN(axes.XMax)) || !checkNull)
            {
                chart.XMax = axes.XMax;
            }

            if ((checkNull && !double.IsNaN(axes.YMin)) || !checkNull)
            {
                chart.YMin = axes.YMin;
            }

            if ((checkNull && !double.IsNaN(axes.YMax)) || !checkNull)
            {
                chart.YMax = axes.YMax;
            }

            if ((checkNull && !double.IsNaN(axes.Y2Min)) || !checkNull)
            {
                chart.Y2Min = axes.Y2Min;
            }

            if ((checkNull && !double.IsNaN(axes.Y2Max)) || !checkNull)
            {
                chart.Y2Max = axes.Y2Max;
            }

            if ((checkNull && !double.IsNaN(axes.Y3Min)) || !checkNull)
            {
                chart.Y3Min = axes.Y3Min;
            }

            if ((checkNull && !double.IsNaN(axes.Y3Max)) || !checkNull)
            {
                chart.Y3Max = axes.Y3Max;
            }

            // Refresh the chart axes by calling the funciton
            chart.Refresh();

            // Get the ratio of min/max points widths to scale the annotations if needed
            for (Int32 i = 0; i < chart.ChartAreas.Count; i++)
            {
                ChartArea area = chart.ChartAreas[i];
                double axMax = area.AxisX.ScaleView.ViewMaximum;
                double axMin = area.AxisX.ScaleView.ViewMinimum;
                double ayMax = area.AxisY.ScaleView.ViewMaximum;
                double ayMin = area.AxisY.ScaleView.ViewMinimum;

                double scaleFactorX, scaleFactorY;
                scaleFactorX = chart.CalculateAnnotationScalingFactor(origXMinPoint[i], origXMaxPoint[i], axMin, axMax);
                scaleFactorY = chart.CalculateAnnotationScalingFactor(origYMinPoint[i], origYMaxPoint[i], ayMin, ayMax);

                // Runs once per chart area with that area's X and Y factors, computed from the old
                // and new view bounds.
                chart.ScaleAnnotations(scaleFactorX, scaleFactorY);
            }
        }
        /// <summary>
        /// Copies the axes panel's values and the current zoom view of X, Y, Y2 and Y3 into
        /// _uiData, creating _uiData on first use.
        /// </summary>
        private void SaveScaleAxes()
        {
            if (_uiData == null)
            {
                _uiData = new UIData();
            }

            // Must save the scale axes here also because when the UserControl is hidden,
            // the min/max points will reset to zero
            _uiData.ScaleChartAxes = chartAxesUI.ChartAxes;

            _uiData.ZoomChartAxes.XMax = chart.XViewMax;
            _uiData.ZoomChartAxes.XMin = chart.XViewMin;
            _uiData.ZoomChartAxes.YMax = chart.YViewMax;
            _uiData.ZoomChartAxes.YMin = chart.YViewMin;
            _uiData.ZoomChartAxes.Y2Max = chart.Y2ViewMax;
            _uiData.ZoomChartAxes.Y2Min = chart.Y2ViewMin;
            _uiData.ZoomChartAxes.Y3Max = chart.Y3ViewMax;
            _uiData.ZoomChartAxes.Y3Min = chart.Y3ViewMin;
        }

        /// <summary>
        /// Places the axes panel right-aligned under the Set Chart Axes button, 2 px below it; this
        /// runs on load and on resize because the button moves with the toolbar.
        /// </summary>
        private void RefreshChartAxesPosition()
        {
            chartAxesUI.Left = setAxesToolStripButton.Bounds.Right - chartAxesUI.Width;
            chartAxesUI.Top = setAxesToolStripButton.Bounds.Bottom + 2;
        }

        /// <summary>
        /// Handler for the units-updated event that SubscribeToEvents registers.
        /// </summary>
        private void Units_Updated(EventArgs args)
        {
            RefreshData();
        }


        /// <summary>
        /// Shows the no-time-data label whenever the control is disabled.
        /// </summary>
        private void AnalysisChart_EnabledChanged(object sender, EventArgs e)
        {
            lblNoTimeData.Visible = !this.Enabled;
        }

        /// <summary>
        /// While the pointer is over the chart, a move of at least one pixel on both axes starts
        /// the status timer and records the new spot; mouse coordinates are whole pixels, so the
        /// 0.5 threshold means one pixel. A purely horizontal or vertical move does not count.
        /// Then, during placement, the chart is repainted and a rubber-band line drawn from the
        /// last vertex to the pointer. During a drag, the vertex follows the pointer; otherwise
        /// hovering a vertex shows a cross cursor.
        /// </summary>
        protected virtual void chart_MouseMove(object sender, MouseEventArgs e)
        {
            const Single Threshold = 0.5f;

            if (this._listening && (Math.Abs(e.X - this._mouseLocation.X) > Threshold) && (Math.Abs(e.Y - this._mouseLocation.Y) > Threshold))
            {
                this.timer.Start();
                this._mouseLocation = new Point(e.X, e.Y);
            }
            // Reset on every move, so it is true only when the latest move ended on a vertex while
            // neither placing nor dragging; chart_KeyDown relies on it for Delete.
            _onCorner = false;
            if (_isPlacing)
            {
                // Refresh first wipes the previous rubber-band line, which is drawn straight onto
                // a new Graphics and is not kept by the chart.
                chart.Refresh();
                if (_area.Points.Count > 0)
                {
                    _area.DrawLine(_area.GetPixelPosition(_area.Points.Count - 1), new DataPoint(e.X, e.Y), true, false, _area.LineColor, chart.CreateGraphics());
                }
            }
            else
            {
                if (_isMoving)
                {
                    var p = PixelPointToDataPoint(e.X, e.Y);
                    _area.MovePoint(_movingIndex, p);
                    chart.Refresh();
                }
                else
                {
                    int index = _area.OnCorner(e.X, e.Y);
                    if (index != -1)
                    {
                        SetWindowsCursor(Cursors.Cross);
                        _onCorner = true;
                    }
                    else
                    {
                        if (_chartMode == ChartMode.Draw)
                        {
                            SetWindowsCursor(Cursors.Default);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every 500 ms tick hit-tests the last recorded pointer spot, ignoring transparent
        /// elements, and updates the status labels.
        /// </summary>
        protected virtual void timer_Tick(Object sender, EventArgs e)
        {
            var result = HitTest(_mouseLocation.X, _mouseLocation.Y, true);
            
            UpdateStatusLabel(result);
        }

        /// <summary>
        /// Seeds the location from the current mouse position, so the first tick has a valid spot
        /// even before any move.
        /// </summary>
        private void chart_MouseEnter(Object sender, EventArgs e)
        {
            Point mousePoint = chart.PointToClient(Control.MousePosition);
            _mouseLocation = new Point(mousePoint.X, mousePoint.Y);
            timer.Start();
            _listening = true;
        }

        private void chart_MouseLeave(Object sender, EventArgs e)
        {
            this.timer.Stop();
            _listening = false;
        }

        /// <summary>
        /// Polling stops for the whole press. A press outside the zoom view is first tested against
        /// the legend checkboxes and toggles the one hit. During placement, a left click adds a
        /// vertex and a right click closes the polygon and fits the regression. Otherwise a press
        /// on a vertex starts a drag, with selection and cursors turned off so the press does not
        /// also begin a zoom selection.
        /// </summary>
        protected virtual void chart_MouseDown(Object sender, MouseEventArgs e)
        {
            // Stop polling so the status labels don't change
            timer.Stop();
            _listening = false;

            if (!IsOnChart(e.X, e.Y))
            {
                HitTestResult result = HitTest(e.X, e.Y, false);
                if (result != null)
                {
                    if ((result.Object != null) && (result.Object is CheckBoxAnalysisLegendItem))
                    {
                        CheckBoxAnalysisLegendItem item = (CheckBoxAnalysisLegendItem)result.Object;
                        item.Checked = !item.Checked;
                        chart.Refresh();
                    }
                }
            }
            // Converted once, clamped to the control, and shared by each branch below.
            var p = PixelPointToDataPoint(e.X, e.Y);
            if (_isPlacing && e.Button == MouseButtons.Left)
            {
                _area.AddPoint(p);
            }
            else if (_isPlacing && e.Button == MouseButtons.Right)
            {
                _area.EndPlacement();
                _isPlacing = false;
                BestFitFromAnnotation(InputSeries, RegressionSeries);
            }
            else
            {
                int index = _area.OnCorner(e.X, e.Y);
                if (index != -1)
                {
                    _isMoving = true;
                    this.SelectionEnabled = false;
                    this.CursorEnabled = false;
                    _movingIndex = index;
                    _area.MovePoint(index, p);
                }
            }
            
        }

        /// <summary>
        /// Restarts polling and clears any cursor selection left by the press. A running drag ends
        /// by moving the vertex to the release point, setting _movingIndex back to -1 and refitting
        /// the regression. Selection stays off after a drag until CurrentMode or the rubber-band
        /// button turns it on again.
        /// </summary>
        protected virtual void chart_MouseUp(Object sender, MouseEventArgs e)
        {
            timer.Start();
            _listening = true;

            RemoveCursorSelection();
            if (_isMoving)
            {
                _isMoving = false;
                var p = PixelPointToDataPoint(e.X, e.Y);
                _area.MovePoint(_movingIndex, p); 
                _movingIndex = -1;
                BestFitFromAnnotation(InputSeries, RegressionSeries);
            }

        }
        /// <summary>
        /// Legend item colours are copied from their series each time the legend is built, so
        /// series colour changes show in the legend.
        /// </summary>
        private void chart_CustomizeLegend(Object sender, CustomizeLegendEventArgs e)
        {
            foreach (LegendItem item in e.LegendItems)
            {
                if (item is AnalysisLegendItem)
                {
                    item.Color = ((AnalysisLegendItem)item).Series.Color;
                }
            }
        }

        /// <summary>
        /// Renders a PNG into memory, decodes it and places the image on the clipboard.
        /// </summary>
        private void copyToolStripButton_Click(Object sender, EventArgs e)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                chart.SaveImage(ms, ChartImageFormat.Png);
                ms.Position = 0;
                Image image = System.Drawing.Image.FromStream(ms);
                Clipboard.SetDataObject(image);
            }

        }

        /// <summary>
        /// FilterIndex is one-based, so 2 preselects JPEG. The format is chosen from the file
        /// name's ending, matched case-sensitively, and an ending not listed falls back to Bmp.
        /// </summary>
        private void saveToolStripButton_Click(Object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            
            saveFileDialog.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ChartImageFormat chartFormat = ChartImageFormat.Bmp;
                if (saveFileDialog.FileName.EndsWith("bmp"))
                {
                    chartFormat = ChartImageFormat.Bmp;
                }
                else if (saveFileDialog.FileName.EndsWith("jpg"))
                {
                    chartFormat = ChartImageFormat.Jpeg;
                }
                else if (saveFileDialog.FileName.EndsWith("emf"))
                {
                    chartFormat = ChartImageFormat.Emf;
                }
                else if (saveFileDialog.FileName.EndsWith("gif"))
                {
                    chartFormat = ChartImageFormat.Gif;
                }
                else if (saveFileDialog.FileName.EndsWith("png"))
                {
                    chartFormat = ChartImageFormat.Png;
                }
                else if (saveFileDialog.FileName.EndsWith("tif"))
                {
                    chartFormat = ChartImageFormat.Tiff;
                }

                chart.SaveImage(saveFileDialog.FileName, chartFormat);
            }
        }

        /// <summary>
        /// Passing true shows the print dialog before printing.
        /// </summary>
        private void printToolStripButton_Click(Object sender, EventArgs e)
        {
            chart.Printing.Print(true);
        }

        /// <summary>
        /// Virtual so subclasses can reset their own state along with the axes; it is wired to the
        /// toolbar reset button and to both Reset Axes menu items.
        /// </summary>
        protected virtual void resetAxes_Click(Object sender, EventArgs e)
        {
            chart.ResetAxes();
        }

        private void chartAxes_Click(Object sender, EventArgs e)
        {
            ToggleAxesUI();
        }

        private void zoomOutToolStripSplitButton_ButtonClick(Object sender, EventArgs e)
        {
            chart.Zoom(ZoomDirection.Out, ZoomAxis.Both);
        }

        private void ZoomInToolStripSplitButton_ButtonClick(Object sender, EventArgs e)
        {
            chart.Zoom(ZoomDirection.In, ZoomAxis.Both);
        }

        private void xAxisInToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            chart.Zoom(ZoomDirection.In, ZoomAxis.XAxis);
        }

        private void yAxisInToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            chart.Zoom(ZoomDirection.In, ZoomAxis.YAxis);
        }

        private void xAxisOutToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            chart.Zoom(ZoomDirection.Out, ZoomAxis.XAxis);
        }

        private void yAxisOutToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            chart.Zoom(ZoomDirection.Out, ZoomAxis.YAxis);
        }

        /// <summary>
        /// Sets zoom and selection, then switches to Zoom mode, which sets both again, updates the
        /// status text and enables Cancel Mode.
        /// </summary>
        protected virtual void zoomRubberBandToolStripButton_Click(Object sender, EventArgs e)
        {
            ZoomEnabled = true;
            SelectionEnabled = true;
            CurrentMode = ChartMode.Zoom;
        }

        private void AnalysisChart_Load(Object sender, EventArgs e)
        {
            RefreshChartAxesPosition();
        }

        private void DrawPolygonToolStripButton_Click(Object sender, EventArgs e)
        {
            CurrentMode = ChartMode.Draw;
        }

        private void cancelModeToolStripButton_Click(Object sender, EventArgs e)
        {
            CurrentMode = ChartMode.None;
        }

        private void chart_Paint(Object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// Paints the polygon after the chart has finished drawing, so it stays on top of the
        /// series.
        /// </summary>
        protected virtual void chart_PostPaint(Object sender, ChartPaintEventArgs args)
        {
            if(_area != null)
                _area.Paint(args.ChartGraphics.Graphics);
        }

        /// <summary>
        /// While placing, any key closes the polygon but fits no regression, unlike a right click.
        /// Outside placement, Delete clears the whole polygon when the pointer last rested on a
        /// vertex.
        /// </summary>
        private void chart_KeyDown(Object sender, KeyEventArgs e)
        {
            if (_isPlacing)
            {
                _area.EndPlacement();
                _isPlacing = false;
            }
            else if(_onCorner &&  e.KeyCode == Keys.Delete)
            {
                _area.Clear();
                chart.Refresh();
            }
        }

        private void AnalysisChart_Resize(Object sender, EventArgs e)
        {
            RefreshChartAxesPosition();
        }

        /// <summary>
        /// Also hooked to the parent tab page's VisibleChanged, and the chart's own visibility
        /// decides the branch, whichever control raised the event. When the chart shows, ApplyUI is
        /// deferred through a posted message. When it hides, the axes and zoom are saved to
        /// _uiData.
        /// </summary>
        private void AnalysisChart_VisibleChanged(Object sender, EventArgs e)
        {
            // Call the WndProc method after display message
            if (chart.Visible)
            {
                AnalysisChart.PostMessage(Handle, (uint)WM_AfterDisplayMessage, 0, 0);
          }
            else
            {
                SaveUIData();
            }
        }

        /// <summary>
        /// Hooks the VisibleChanged event of the nearest TabPage ancestor, so switching tabs also
        /// saves and restores the axes.
        /// </summary>
        private void AnalysisChart_ParentChanged(Object sender, EventArgs e)
        {
            Control tabControl = FindParentControl(typeof(TabPage));
            if (tabControl != null)
            {
                tabControl.VisibleChanged += AnalysisChart_VisibleChanged;
            }
        }

        /// <summary>
        /// Registers Units_Updated with the shared event aggregator; UnsubscribeFromEvents, called
        /// from Dispose, removes it.
        /// </summary>
        protected virtual void SubscribeToEvents()
        {
            ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<FENVITEC.IP.API.Services.IEventAggregator>().GetEvent<FENVITEC.IP.FormationTesting.Events.UnitsUpdatedEvent>().Subscribe(Units_Updated);
        }

        protected virtual void UnsubscribeFromEvents()
        {
            ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<FENVITEC.IP.API.Services.IEventAggregator>().GetEvent<FENVITEC.IP.FormationTesting.Events.UnitsUpdatedEvent>().Unsubscribe(Units_Updated);
        }

        /// <summary>
        /// SaveUIData runs on both dispose paths, before child components are released, so the last
        /// axes and zoom are kept even for a chart that was never shown. Components, the drawdown
        /// selector and the event subscription are released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Do not check for null - may not become visible at all if close program right after open
            SaveUIData();

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (DrawdownSelector != null)
                {
                    DrawdownSelector.Dispose();
                    DrawdownSelector = null;
                }

                this.UnsubscribeFromEvents();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the toolbar, status strip, overlay labels, axes panel and chart. The
        /// timer ticks every 500 ms to drive the status labels. The chart's mouse, paint, legend
        /// and key events, and the control's load, visibility, parent, resize and enabled events,
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisChart));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.lblNoTimeData = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.lblNoDrawdownData = new System.Windows.Forms.Label();
            this.chartAxesUI = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.ChartAxesUI();
            this.StatusBar = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.InheritenceStatusStrip();
            this.xStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.yStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ModeStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.InheritenceToolStrip();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.bothAxesInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xAxisInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yAxisInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetAxesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.bothAxesOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xAxisOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yAxisOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetAxesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomRubberBandToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.resetToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.DrawPolygonToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PolygonToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cancelModeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.setAxesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.DrawdownSelector = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.DrawdownSelector();
            this.chart = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.BaseChart();
            this.StatusBar.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator3.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // lblNoTimeData
            // 
            this.lblNoTimeData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNoTimeData.BackColor = SystemColors.Control;
            this.lblNoTimeData.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoTimeData.Location = new System.Drawing.Point(0, 28);
            this.lblNoTimeData.Name = "lblNoTimeData";
            this.lblNoTimeData.Size = new System.Drawing.Size(948, 612);
            this.lblNoTimeData.TabIndex = 4;
            this.lblNoTimeData.Text = "No Time Data Available.";
            this.lblNoTimeData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoTimeData.Visible = false;
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // lblNoDrawdownData
            // 
            this.lblNoDrawdownData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNoDrawdownData.BackColor = SystemColors.Control;
            this.lblNoDrawdownData.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoDrawdownData.Location = new System.Drawing.Point(0, 28);
            this.lblNoDrawdownData.Name = "lblNoDrawdownData";
            this.lblNoDrawdownData.Size = new System.Drawing.Size(948, 612);
            this.lblNoDrawdownData.TabIndex = 5;
            this.lblNoDrawdownData.Text = "Insufficient Drawdown Pick Data Available.";
            this.lblNoDrawdownData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoDrawdownData.Visible = false;
            // 
            // chartAxesUI
            // 
            this.chartAxesUI.ChartAxes = null;
            this.chartAxesUI.Location = new System.Drawing.Point(198, 28);
            this.chartAxesUI.Name = "chartAxesUI";
            this.chartAxesUI.Size = new System.Drawing.Size(201, 90);
            this.chartAxesUI.TabIndex = 3;
            this.chartAxesUI.Visible = false;
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xStatusLabel,
            this.yStatusLabel,
            this.ModeStatusLabel});
            this.StatusBar.Location = new System.Drawing.Point(0, 640);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(948, 22);
            this.StatusBar.TabIndex = 2;
            this.StatusBar.Text = "statusStrip1";
            // 
            // xStatusLabel
            // 
            this.xStatusLabel.Name = "xStatusLabel";
            this.xStatusLabel.Size = new System.Drawing.Size(17, 17);
            this.xStatusLabel.Text = "x:";
            this.xStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // yStatusLabel
            // 
            this.yStatusLabel.Name = "yStatusLabel";
            this.yStatusLabel.Size = new System.Drawing.Size(17, 17);
            this.yStatusLabel.Text = "y:";
            this.yStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ModeStatusLabel
            // 
            this.ModeStatusLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ModeStatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.ModeStatusLabel.Name = "ModeStatusLabel";
            this.ModeStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripButton,
            this.saveToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator,
            this.zoomInToolStripSplitButton,
            this.zoomOutToolStripSplitButton,
            this.zoomRubberBandToolStripButton,
            this.resetToolStripButton,
            this.toolStripSeparator1,
            this.DrawPolygonToolStripButton,
            this.PolygonToolStripSeparator,
            this.cancelModeToolStripButton,
            this.DrawdownSelector,
            this.toolStripSeparator2,
            this.setAxesToolStripButton});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(948, 28);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripButton.Image")));
            this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.copyToolStripButton.Text = "&Copy";
            this.copyToolStripButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripButton_Click);
            this.copyToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.saveToolStripButton.Text = "&Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            this.saveToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.printToolStripButton.Text = "&Print";
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
            this.printToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // zoomInToolStripSplitButton
            // 
            this.zoomInToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bothAxesInToolStripMenuItem,
            this.xAxisInToolStripMenuItem,
            this.yAxisInToolStripMenuItem,
            this.resetAxesToolStripMenuItem1});
            this.zoomInToolStripSplitButton.Image = global::FENVITEC.IP.FormationTesting.Properties.Resources.ZoomIn;
            this.zoomInToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInToolStripSplitButton.Name = "zoomInToolStripSplitButton";
            this.zoomInToolStripSplitButton.Size = new System.Drawing.Size(32, 25);
            this.zoomInToolStripSplitButton.Text = "toolStripSplitButton1";
            this.zoomInToolStripSplitButton.ToolTipText = "Zoom in both axes (Ctrl + Mouse Wheel) ";
            this.zoomInToolStripSplitButton.ButtonClick += new System.EventHandler(this.ZoomInToolStripSplitButton_ButtonClick);
            this.zoomInToolStripSplitButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // bothAxesInToolStripMenuItem
            // 
            this.bothAxesInToolStripMenuItem.Name = "bothAxesInToolStripMenuItem";
            this.bothAxesInToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.bothAxesInToolStripMenuItem.Text = "Both Axes";
            this.bothAxesInToolStripMenuItem.Click += new System.EventHandler(this.ZoomInToolStripSplitButton_ButtonClick);
            // 
            // xAxisInToolStripMenuItem
            // 
            this.xAxisInToolStripMenuItem.Name = "xAxisInToolStripMenuItem";
            this.xAxisInToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.xAxisInToolStripMenuItem.Text = "X axis only";
            this.xAxisInToolStripMenuItem.Click += new System.EventHandler(this.xAxisInToolStripMenuItem_Click);
            // 
            // yAxisInToolStripMenuItem
            // 
            this.yAxisInToolStripMenuItem.Name = "yAxisInToolStripMenuItem";
            this.yAxisInToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.yAxisInToolStripMenuItem.Text = "Y axis only";
            this.yAxisInToolStripMenuItem.Click += new System.EventHandler(this.yAxisInToolStripMenuItem_Click);
            // 
            // resetAxesToolStripMenuItem1
            // 
            this.resetAxesToolStripMenuItem1.Name = "resetAxesToolStripMenuItem1";
            this.resetAxesToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.resetAxesToolStripMenuItem1.Text = "Reset Axes";
            this.resetAxesToolStripMenuItem1.Click += new System.EventHandler(this.resetAxes_Click);
            // 
            // zoomOutToolStripSplitButton
            // 
            this.zoomOutToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bothAxesOutToolStripMenuItem,
            this.xAxisOutToolStripMenuItem,
            this.yAxisOutToolStripMenuItem,
            this.resetAxesToolStripMenuItem});
            this.zoomOutToolStripSplitButton.Image = global::FENVITEC.IP.FormationTesting.Properties.Resources.ZoomOut;
            this.zoomOutToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutToolStripSplitButton.Name = "zoomOutToolStripSplitButton";
            this.zoomOutToolStripSplitButton.Size = new System.Drawing.Size(32, 25);
            this.zoomOutToolStripSplitButton.Text = "toolStripSplitButton1";
            this.zoomOutToolStripSplitButton.ToolTipText = "Zoom out both axes (Ctrl + Mouse Wheel)";
            this.zoomOutToolStripSplitButton.ButtonClick += new System.EventHandler(this.zoomOutToolStripSplitButton_ButtonClick);
            this.zoomOutToolStripSplitButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // bothAxesOutToolStripMenuItem
            // 
            this.bothAxesOutToolStripMenuItem.Name = "bothAxesOutToolStripMenuItem";
            this.bothAxesOutToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.bothAxesOutToolStripMenuItem.Text = "Both Axes";
            this.bothAxesOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripSplitButton_ButtonClick);
            // 
            // xAxisOutToolStripMenuItem
            // 
            this.xAxisOutToolStripMenuItem.Name = "xAxisOutToolStripMenuItem";
            this.xAxisOutToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.xAxisOutToolStripMenuItem.Text = "X axis only";
            this.xAxisOutToolStripMenuItem.Click += new System.EventHandler(this.xAxisOutToolStripMenuItem_Click);
            // 
            // yAxisOutToolStripMenuItem
            // 
            this.yAxisOutToolStripMenuItem.Name = "yAxisOutToolStripMenuItem";
            this.yAxisOutToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.yAxisOutToolStripMenuItem.Text = "Y axis only";
            this.yAxisOutToolStripMenuItem.Click += new System.EventHandler(this.yAxisOutToolStripMenuItem_Click);
            // 
            // resetAxesToolStripMenuItem
            // 
            this.resetAxesToolStripMenuItem.Name = "resetAxesToolStripMenuItem";
            this.resetAxesToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.resetAxesToolStripMenuItem.Text = "Reset Axes";
            this.resetAxesToolStripMenuItem.Click += new System.EventHandler(this.resetAxes_Click);
            // 
            // zoomRubberBandToolStripButton
            // 
            this.zoomRubberBandToolStripButton.Image = global::FENVITEC.IP.FormationTesting.Properties.Resources.ZoomRubber;
            this.zoomRubberBandToolStripButton.Name = "zoomRubberBandToolStripButton";
            this.zoomRubberBandToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.zoomRubberBandToolStripButton.ToolTipText = "Rubber band zoom - click left mouse button and drag to zoom into area";
            this.zoomRubberBandToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // resetToolStripButton
            // 
            this.resetToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.resetToolStripButton.Image = global::FENVITEC.IP.FormationTesting.Properties.Resources.ZoomReset;
            this.resetToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resetToolStripButton.Name = "resetToolStripButton";
            this.resetToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.resetToolStripButton.Text = "toolStripButton2";
            this.resetToolStripButton.ToolTipText = "Reset Scales";
            this.resetToolStripButton.Click += new System.EventHandler(this.resetAxes_Click);
            this.resetToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator1.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // DrawPolygonToolStripButton
            // 
            this.DrawPolygonToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DrawPolygonToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("DrawPolygonToolStripButton.Image")));
            this.DrawPolygonToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DrawPolygonToolStripButton.Name = "DrawPolygonToolStripButton";
            this.DrawPolygonToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.DrawPolygonToolStripButton.Text = "toolStripButton2";
            this.DrawPolygonToolStripButton.ToolTipText = "Select Points for Regression Line";
            this.DrawPolygonToolStripButton.Visible = false;
            this.DrawPolygonToolStripButton.Click += new System.EventHandler(this.DrawPolygonToolStripButton_Click);
            this.DrawPolygonToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // PolygonToolStripSeparator
            // 
            this.PolygonToolStripSeparator.Name = "PolygonToolStripSeparator";
            this.PolygonToolStripSeparator.Size = new System.Drawing.Size(6, 28);
            this.PolygonToolStripSeparator.Visible = false;
            this.PolygonToolStripSeparator.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // cancelModeToolStripButton
            // 
            this.cancelModeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cancelModeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cancelModeToolStripButton.Name = "cancelModeToolStripButton";
            this.cancelModeToolStripButton.Size = new System.Drawing.Size(72, 25);
            this.cancelModeToolStripButton.Text = "Cancel Mode";
            this.cancelModeToolStripButton.ToolTipText = "Cancel Mode";
            this.cancelModeToolStripButton.Visible = false;
            this.cancelModeToolStripButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.cancelModeToolStripButton.Click += new System.EventHandler(this.cancelModeToolStripButton_Click);
            // 
            // setAxesToolStripButton
            // 
            this.setAxesToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.setAxesToolStripButton.CheckOnClick = true;
            this.setAxesToolStripButton.Name = "setAxesToolStripButton";
            this.setAxesToolStripButton.Size = new System.Drawing.Size(84, 25);
            this.setAxesToolStripButton.Text = "Set Chart Axes";
            this.setAxesToolStripButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.setAxesToolStripButton.Click += new System.EventHandler(this.chartAxes_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator2.Visible = false;
            this.toolStripSeparator2.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // DrawdownSelector
            // 
            this.DrawdownSelector.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.DrawdownSelector.CausesValidation = false;
            this.DrawdownSelector.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.DrawdownSelector.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.DrawdownSelector.Name = "DrawdownSelector";
            this.DrawdownSelector.SelectedIndex = 1;
            this.DrawdownSelector.Size = new System.Drawing.Size(74, 25);
            // 
            // chart
            // 
            this.chart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart.CanRaiseEventsPublic = true;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.Name = "ChartArea1";
            this.chart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart.Legends.Add(legend1);
            this.chart.Location = new System.Drawing.Point(0, 28);
            this.chart.Name = "chart";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart.Series.Add(series1);
            this.chart.Size = new System.Drawing.Size(948, 608);
            this.chart.TabIndex = 0;
            this.chart.Text = "Base Chart";
            this.chart.XMax = Double.NaN;
            this.chart.XMin = 0D;
            this.chart.XMinstep = 2.5;
            this.chart.Y2Max = Double.NaN;
            this.chart.Y2Min = Double.NaN;
            this.chart.Y3Max = Double.NaN;
            this.chart.Y3Min = Double.NaN;
            this.chart.YMax = Double.NaN;
            this.chart.YMin = Double.NaN;
            this.chart.YMinstep = 2.5;
            this.chart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_MouseUp);
            this.chart.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart_PostPaint);
            this.chart.Paint += new System.Windows.Forms.PaintEventHandler(this.chart_Paint);
            this.chart.MouseEnter += new System.EventHandler(this.chart_MouseEnter);
            this.chart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chart.CustomizeLegend += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CustomizeLegendEventArgs>(this.chart_CustomizeLegend);
            this.chart.MouseLeave += new System.EventHandler(this.chart_MouseLeave);
            this.chart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chart_KeyDown);
            // 
            // AnalysisChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNoDrawdownData);
            this.Controls.Add(this.lblNoTimeData);
            this.Controls.Add(this.chartAxesUI);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.chart);
            this.Name = "AnalysisChart";
            this.Size = new System.Drawing.Size(948, 662);
            this.Load += new System.EventHandler(this.AnalysisChart_Load);
            this.VisibleChanged += new System.EventHandler(this.AnalysisChart_VisibleChanged);
            this.ParentChanged += new System.EventHandler(this.AnalysisChart_ParentChanged);
            this.Resize += new System.EventHandler(this.AnalysisChart_Resize);
            this.EnabledChanged += new System.EventHandler(this.AnalysisChart_EnabledChanged);
            this.StatusBar.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// True while the pointer is over the chart and no button is held; MouseMove restarts the
        /// timer only while it is set.
        /// </summary>
        protected Boolean _listening;
        /// <summary>
        /// Last pointer position in chart pixels; timer_Tick hit-tests this spot.
        /// </summary>
        protected System.Drawing.Point _mouseLocation = new System.Drawing.Point();
        
        private IContainer components;
        
        protected BaseChart chart;
        protected InheritenceToolStrip toolStrip1;
        protected ToolStripButton saveToolStripButton;
        protected ToolStripButton printToolStripButton;
        protected ToolStripSeparator toolStripSeparator;
        protected ToolStripButton copyToolStripButton;
        protected ToolStripSeparator toolStripSeparator1;
        protected ToolStripStatusLabel ModeStatusLabel;
        protected ToolStripButton resetToolStripButton;
        protected ToolStripSplitButton zoomOutToolStripSplitButton;
        protected ToolStripMenuItem bothAxesOutToolStripMenuItem;
        protected ToolStripMenuItem xAxisOutToolStripMenuItem;
        protected ToolStripMenuItem yAxisOutToolStripMenuItem;
        protected ToolStripMenuItem resetAxesToolStripMenuItem;
        protected ToolStripSplitButton zoomInToolStripSplitButton;
        protected ToolStripMenuItem bothAxesInToolStripMenuItem;
        protected ToolStripMenuItem xAxisInToolStripMenuItem;
        protected ToolStripMenuItem yAxisInToolStripMenuItem;
        protected ToolStripMenuItem resetAxesToolStripMenuItem1;
        protected ToolStripButton setAxesToolStripButton;
       
        protected ToolStripButton zoomRubberBandToolStripButton;
        protected InheritenceStatusStrip StatusBar;
        protected ToolStripStatusLabel xStatusLabel;
        protected ToolStripStatusLabel yStatusLabel;
        protected ChartAxesUI chartAxesUI;
        private ToolStripSeparator toolStripSeparator2;


        protected ToolStripButton cancelModeToolStripButton;
        protected ToolStripButton DrawPolygonToolStripButton;
        protected ToolStripSeparator toolStripSeparator3;
        private Label lblNoTimeData;
        protected DrawdownSelector DrawdownSelector;

        protected System.Windows.Forms.Timer timer;

        private Label lblNoDrawdownData;
        protected ToolStripSeparator PolygonToolStripSeparator;

        /// <summary>
        /// Name of the designer's first chart area, captured in the constructor and used by every
        /// setter that configures the axes, grids or cursors.
        /// </summary>
        protected readonly String _defaultChartArea;

        /// <summary>
        /// Axis limits and zoom view kept across hide and show; for buildup charts it may be a
        /// UIBuildupData that also carries the saved polygon points.
        /// </summary>
        protected UIData _uiData; 
        /// <summary>
        /// Maps drawdown parameter keys to the labels that DrawChartDetails prints; when it is
        /// null, nothing is printed.
        /// </summary>
        protected Dictionary<String, String> _labelDict;

        protected TimeFormationTest _test;
        protected TimeDrawdown _drawdown;

        /// <summary>
        /// Polygon whose enclosed points feed the regression.
        /// </summary>
        protected PolygonArea _area;
        /// <summary>
        /// True from entering Draw mode until the polygon is closed by a right click or a key
        /// press, or the mode is set to None.
        /// </summary>
        private Boolean _isPlacing = false;
        private Boolean _isMoving = false;
        /// <summary>
        /// Index of the vertex being dragged, or -1 when no drag is in progress.
        /// </summary>
        private Int32 _movingIndex = -1;
        private Boolean _onCorner = false;
        /// <summary>
        /// Callbacks invoked with the fitted slope and with the Y value at the fitted line's first
        /// point.
        /// </summary>
        protected Property _gradientProperty;
        protected Property _pressureProperty;

        private ChartMode _chartMode = ChartMode.None;
    }
}
