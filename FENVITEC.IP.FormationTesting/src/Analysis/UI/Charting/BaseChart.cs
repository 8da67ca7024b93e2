using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;


namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    /// <summary>
    /// Extends the normal Chart component to add extra functionality including ability to zoom in and out with the mouse wheel.  
    /// </summary>
    /// <seealso cref="System.Windows.Forms.DataVisualization.Charting.Chart" />
    public class BaseChart : Chart
    {
        /// <summary>
        /// The series chart area being used to overlay the additional (upper) y axis.
        /// </summary>
        private ChartArea _seriesChartArea;
        private ChartArea _axisChartArea;
        private Series _seriesCopy;
        private bool _enableY3Axis;
        private bool _canRaiseEvents = true;
        private double _xzoom = 100;
        private double _yzoom = 100;
        private double _xminstep = 2.5;
        private double _yminstep = 2.5;
        private Dictionary<string, Dictionary<AxisName, double>> _originalAxisSizes;
        private System.ComponentModel.IContainer components = null;

        public BaseChart()
        {
            InitializeComponent();
            this.MouseWheel += new MouseEventHandler(BaseChart_MouseWheel);
            // Runs after InitializeComponent and captures only the chart areas that exist at
            // construction.
            InitialiseAxisSizeList();
        }

        /// <summary>
        /// Provides the value of the xminimum step which is used to set a limit on how far you can zoom in or out.
        /// </summary>
        public double XMinstep
        {
            get { return _xminstep; }
            set { _xminstep = value; }
        }

        /// <summary>
        /// Provides the value of the yminimum step which is used to set a limit on how far you can zoom in or out.
        /// </summary>
        public double YMinstep
        {
            get { return _yminstep; }
            set { _yminstep = value; }
        }

        #region Public Methods


        #region ZoomMethods
        #region Zoom
        /// <summary>
        /// Zooms in/out on the chart by the default zoom factor.
        /// </summary>
        /// <param name="direction">Determines whether to zoom in or out.
        /// <value>
        /// <b>In</b> will zoom in by the default zoom factor.
        /// <b> Out</b> will zoom out by the default zoom factor.
        /// </value></param>
        /// <param name="axisType">If the x axis 'and' the y axis are to be zoomed in/out or just one.
        /// <list type="bullet">
        /// <item><description>XAxis - just the xaxis is zoomed in/out.</description></item>
        /// <item><description>YAxis - just the yaxis is zoomed in/out.</description></item>
        /// <item><description>Both - both axis are zoomed in/out.</description></item>
        /// </list></param>
        /// <param name="zoomCentrePoint">The point to zoom from.
        /// <para>Default zooms from the midpoint of the axis.</para></param>
        public void Zoom(ZoomDirection direction, ZoomAxis axisType, PointF zoomCentrePoint)
        {
            // calculate the zoom centre points
            double xCentrePoint = zoomCentrePoint.IsEmpty ? double.NaN : zoomCentrePoint.X;
            double yCentrePoint = zoomCentrePoint.IsEmpty ? double.NaN : zoomCentrePoint.Y;

            // do we need to zoom on the x axis ?
            if (axisType == ZoomAxis.Both || axisType == ZoomAxis.XAxis)
            {
                // apply any zoom and set the new zoom factor
                CalculateNewZoom(ChartAreas[0].AxisX, direction, xCentrePoint);
                // The two upper-axis chart areas have their own X axes, so they are re-matched
                // after every X zoom to stay lined up with the main plot.
                if (_enableY3Axis == true)
                {
                    MatchAxisScale(_axisChartArea.AxisX, ChartAreas[0].AxisX);
                    MatchAxisScale(_seriesChartArea.AxisX, ChartAreas[0].AxisX);
                }
            }

            // do we need to zoom on the y axis ?
            if (axisType == ZoomAxis.Both || axisType == ZoomAxis.YAxis)
            {
                // apply any zoom and set the new zoom factor
                CalculateNewZoom(ChartAreas[0].AxisY, direction, yCentrePoint);

                // The Y2 axis follows Y only when both use the same scale type. A percentage of a
                // linear range would not map onto a logarithmic one.
                if (ChartAreas[0].AxisY2.IsLogarithmic == ChartAreas[0].AxisY.IsLogarithmic)
                {
                    MatchAxisScale(ChartAreas[0].AxisY2, ChartAreas[0].AxisY);
                }
                if (_enableY3Axis == true)
                {
                    MatchAxisScale(_axisChartArea.AxisY2, ChartAreas[0].AxisY);
                    MatchAxisScale(_seriesChartArea.AxisY2, ChartAreas[0].AxisY);
                }
            }
        }
        #endregion Zoom

        #region Zoom
        /// <summary>
        /// Zooms in/out on the chart by the default zoom factor.
        /// </summary>
        /// <param name="direction">Determines whether to zoom in or out.
        /// <value>
        /// <b>In</b> will zoom in by the default zoom factor.
        /// <b> Out</b> will zoom out by the default zoom factor.
        /// </value></param>
        /// <param name="axisType">If the x axis 'and' the y axis are to be zoomed in/out or just one.
        /// <list type="bullet">
        /// <item><description>XAxis - just the xaxis is zoomed in/out.</description></item>
        /// <item><description>YAxis - just the yaxis is zoomed in/out.</description></item>
        /// <item><description>Both - both axis are zoomed in/out.</description></item>
        /// </list></param>
        public void Zoom(ZoomDirection direction, ZoomAxis axisType)
        {
            Zoom(direction, axisType, PointF.Empty);
        }
        #endregion Zoom

        #region Zoom
        /// <summary>
        /// "Zeros" in on the selected section of data.
        /// </summary>
        /// <param name="startPoint">The first point.</param>
        /// <param name="endPoint">The end point.</param>
        public void Zoom(DataPoint startPoint, DataPoint endPoint)
        {
            // With either point null, nothing changes.
            if (startPoint != null && endPoint != null)
            {
                // zoom in on the x axis values
                Zoom(ChartAreas[0].AxisX, startPoint.XValue, endPoint.XValue);

                // zoom in on the y axis values
                Zoom(ChartAreas[0].AxisY, startPoint.YValues[0], endPoint.YValues[0]);

                // set the secondary axis to match
                MatchAxisScale(ChartAreas[0].AxisY2, ChartAreas[0].AxisY);
                if (_enableY3Axis == true)
                {
                    MatchAxisScale(_axisChartArea.AxisX, ChartAreas[0].AxisX);
                    MatchAxisScale(_seriesChartArea.AxisX, ChartAreas[0].AxisX);
                    MatchAxisScale(_axisChartArea.AxisY2, ChartAreas[0].AxisY);
                    MatchAxisScale(_seriesChartArea.AxisY2, ChartAreas[0].AxisY);
                }
            }
        }
        #endregion Zoom
        #endregion ZoomMethods

        #region Axis Properties
        public double XMin
        {
            get
            {
                return ChartAreas[0].AxisX.Minimum;
            }
            set
            {

                if (Double.IsNaN(value))
                {
                    // NaN leaves the minimum automatic, unless the axis is started from zero, in
                    // which case 0 is set explicitly.
                    if (this.ChartAreas[0].AxisX.IsStartedFromZero == true)
                    {
                        value = 0;
                    }
                }
                this.ChartAreas[0].AxisX.Minimum = value;
                // The upper-axis areas share the X range with the default area.
                if (this._enableY3Axis)
                {
                    this._axisChartArea.AxisX.Minimum = value;
                    this._seriesChartArea.AxisX.Minimum = value;
                }
            }
        }

        public double XMax
        {
            get { return ChartAreas[0].AxisX.Maximum; }
            set
            {
                ChartAreas[0].AxisX.Maximum = value;
                if (this._enableY3Axis)
                {
                    this._axisChartArea.AxisX.Maximum = value;
                    this._seriesChartArea.AxisX.Maximum = value;
                }
            }
        }

        public double YMin
        {
            get { return ChartAreas[0].AxisY.Minimum; }
            set { ChartAreas[0].AxisY.Minimum = value; }
        }

        public double YMax
        {
            get { return ChartAreas[0].AxisY.Maximum; }
            set { ChartAreas[0].AxisY.Maximum = value; }
        }

        public double Y2Min
        {
            get { return ChartAreas[0].AxisY2.Minimum; }
            set { ChartAreas[0].AxisY2.Minimum = value; }
        }

        public double Y2Max
        {
            get { return ChartAreas[0].AxisY2.Maximum; }
            set { ChartAreas[0].AxisY2.Maximum = value; }
        }

        public double Y3Min
        {
            get
            {
                // Returns NaN while the upper axis is off. The setter below does nothing in that
                // state.
                return _enableY3Axis ? _axisChartArea.AxisY2.Minimum : Double.NaN;
            }
            set
            {
                if (_enableY3Axis)
                {
                    _axisChartArea.AxisY2.Minimum = value;
                    _seriesChartArea.AxisY2.Minimum = value;
                }
            }
        }

        public double Y3Max
        {
            get
            {
                return _enableY3Axis ? _axisChartArea.AxisY2.Maximum : Double.NaN;
            }
            set
            {
                if (_enableY3Axis)
                {
                    _axisChartArea.AxisY2.Maximum = value;
                    _seriesChartArea.AxisY2.Maximum = value;
                }
            }
        }

        public double XViewMin
        {
            get { return ChartAreas[0].AxisX.ScaleView.ViewMinimum; }
        }

        public double XViewMax
        {
            get { return ChartAreas[0].AxisX.ScaleView.ViewMaximum; }
        }

        public double YViewMin
        {
            get { return ChartAreas[0].AxisY.ScaleView.ViewMinimum; }
        }

        public double YViewMax
        {
            get { return ChartAreas[0].AxisY.ScaleView.ViewMaximum; }
        }

        public double Y2ViewMin
        {
            get { return ChartAreas[0].AxisY2.ScaleView.ViewMinimum; }
        }

        public double Y2ViewMax
        {
            get { return ChartAreas[0].AxisY2.ScaleView.ViewMaximum; }
        }

        public double Y3ViewMin
        {
            get { return _enableY3Axis ? _axisChartArea.AxisY2.ScaleView.ViewMinimum : Double.NaN; }
        }

        public double Y3ViewMax
        {
            get { return _enableY3Axis ? _axisChartArea.AxisY2.ScaleView.ViewMaximum : Double.NaN; }
        }

        #endregion Axis Properties

        /// <summary>
        /// Resets the zoom to the initial full view for X and Y axes
        /// </summary>
        internal void ResetAxes()
        {
            // Annotation factors are taken from the default area's view before and after the
            // reset, so annotations go back to their full-view size.
            foreach (ChartArea chartArea in ChartAreas)
            {
                // work out zoom as a percentage
                double currentMaxValueX = chartArea.AxisX.ScaleView.ViewMaximum;
                double currentMaxValueY = chartArea.AxisY.ScaleView.ViewMaximum;
                double currentMinValueY = chartArea.AxisY.ScaleView.ViewMinimum;
                double currentMinValueX = chartArea.AxisX.ScaleView.ViewMinimum;

                chartArea.AxisX.ScaleView.ZoomReset(0);
                chartArea.AxisY.ScaleView.ZoomReset(0);
                chartArea.AxisY2.ScaleView.ZoomReset(0);

                double newMaxValueX = chartArea.AxisX.ScaleView.ViewMaximum;
                double newMinValueX = chartArea.AxisX.ScaleView.ViewMinimum;

                double xchange = CalculateAnnotationScalingFactor(currentMinValueX, currentMaxValueX, newMinValueX, newMaxValueX);


                double newMaxValueY = chartArea.AxisY.ScaleView.ViewMaximum;
                double newMinValueY = chartArea.AxisY.ScaleView.ViewMinimum;

                double ychange = CalculateAnnotationScalingFactor(currentMinValueY, currentMaxValueY, newMinValueY, newMaxValueY);
                if (ReferenceEquals(chartArea, ChartAreas[0]))
                {
                    this.ScaleAnnotations(xchange, ychange);
                }
            }

            // 100 means the full view. The wheel steps count from here.
            _xzoom = 100;
            _yzoom = 100;
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        #endregion Public Methods

        #region Internal Methods

        #region EnableY3Axis
        /// <summary>
        /// Activates the upper axis for the chart and sets its properties.
        /// </summary>
        internal bool EnableY3Axis
        {
            get { return _enableY3Axis; }
            set
            {
                _enableY3Axis = value;

                // get the default chart area
                ChartArea defaultChartArea = ChartAreas[0];
                if (value == true)
                {
                    // make space on the default chart area axes for the upper axes
                    defaultChartArea.Position = new ElementPosition(0, 0, 90, 85);
                    defaultChartArea.InnerPlotPosition = new ElementPosition(10, 10, 76, 83);

                    // create a new chart area for the upper axis
                    if (this._seriesChartArea == null)
                    {
                        _seriesChartArea = this.ChartAreas.Add("Y3Series");
                        _seriesChartArea.BackColor = System.Drawing.Color.Transparent;
                        _seriesChartArea.BorderColor = System.Drawing.Color.Transparent;

                        // match the axis' to the original            
                        _seriesChartArea.Position.FromRectangleF(defaultChartArea.Position.ToRectangleF());
                        _seriesChartArea.InnerPlotPosition.FromRectangleF(defaultChartArea.InnerPlotPosition.ToRectangleF());

                        _seriesChartArea.AxisX.Minimum = defaultChartArea.AxisX.Minimum;
                        _seriesChartArea.AxisX.MajorGrid.Enabled = false;
                        _seriesChartArea.AxisX.MajorTickMark.Enabled = false;
                        _seriesChartArea.AxisX.LabelStyle.Enabled = false;
                        _seriesChartArea.AxisY2.LabelStyle.Enabled = false;
                        _seriesChartArea.AxisY.MajorGrid.Enabled = false;
                        _seriesChartArea.AxisY.MajorTickMark.Enabled = false;
                        _seriesChartArea.AxisY.LabelStyle.Enabled = false;
                        _seriesChartArea.AxisY.IsStartedFromZero = defaultChartArea.AxisY.IsStartedFromZero;
                        _seriesChartArea.AxisY2.MajorTickMark.Enabled = false;
                        _seriesChartArea.AxisY2.MajorGrid.LineColor = defaultChartArea.AxisY2.MajorGrid.LineColor;
                        _seriesChartArea.AxisY2.MajorGrid.LineWidth = defaultChartArea.AxisY2.MajorGrid.LineWidth;
                        _seriesChartArea.AxisY2.MajorGrid.Enabled = defaultChartArea.AxisY2.MajorGrid.Enabled;
                        // Scrolling is driven from the default area's scroll bars only.
                        _seriesChartArea.AxisY2.ScrollBar.Enabled = false;
                        _seriesChartArea.AxisY2.IsStartedFromZero = defaultChartArea.AxisY2.IsStartedFromZero;
                    }

                    // create a new chart area for the axes
                    if (_axisChartArea == null)
                    {
                        _axisChartArea = this.ChartAreas.Add("Y3Axis");
                        _axisChartArea.BackColor = System.Drawing.Color.Transparent;
                        _axisChartArea.BorderColor = System.Drawing.Color.Transparent;

                        // use the lower scroll bars
                        _axisChartArea.AxisY2.ScrollBar.Enabled = false;
                        _axisChartArea.AxisX.ScrollBar.Enabled = false;
                    }

                    // match the axis' to the original
                    _axisChartArea.AxisX.LineWidth = 0;
                    _axisChartArea.AxisX.Minimum = defaultChartArea.AxisX.Minimum;
                    _axisChartArea.AxisY.LineWidth = 0;
                    _axisChartArea.AxisX.MajorGrid.Enabled = false;
                    _axisChartArea.AxisX.MajorTickMark.Enabled = false;
                    _axisChartArea.AxisX.LabelStyle.Enabled = false;
                    _axisChartArea.AxisY2.MajorGrid.Enabled = false;
                    _axisChartArea.AxisY.MajorGrid.Enabled = defaultChartArea.AxisY2.MajorGrid.Enabled;
                    _axisChartArea.AxisY2.IsStartedFromZero = defaultChartArea.AxisY2.IsStartedFromZero;

                    // in case the original is zoomed
                    _axisChartArea.Position.FromRectangleF(_seriesChartArea.Position.ToRectangleF());
                    _axisChartArea.InnerPlotPosition.FromRectangleF(_seriesChartArea.InnerPlotPosition.ToRectangleF());

                    // move it up and to the left so it doesn't clash with the original
                    _axisChartArea.Position.X += 45;
                    _axisChartArea.InnerPlotPosition.X -= 8;
                }
                else
                {
                    // Turning the axis off only returns the default area to automatic layout. The
                    // extra areas and their series stay in place.
                    defaultChartArea.Position.Auto = true;
                    defaultChartArea.InnerPlotPosition.Auto = true;
                }
            }
        }
        #endregion EnableY3Axis

        #region SetY3Axis
        /// <summary>
        /// Set the y3 axis to contain a copy of the series in question.
        /// </summary>
        internal void SetY3Axis(Series series)
        {
            // Enables the axis first, so the two extra areas exist before they are referenced.
            EnableY3Axis = true;

            // link the actual series to the series area
            series.ChartArea = _seriesChartArea.Name;

            // see if we have previously added a 'Y3' series
            int index = Series.IndexOf(_seriesCopy);
            _seriesCopy = new Series(series.Name + "_Copy");
            if (index != -1)
            {
                Series[index] = _seriesCopy;
            }
            else // insert the new copied series in at the end      
            {
                Series.Add(_seriesCopy);
            }

            // match the copied series
            _seriesCopy.ChartType = series.ChartType;
            foreach (DataPoint point in series.Points)
            {
                _seriesCopy.Points.AddXY(point.XValue, point.YValues[0]);
            }

            _seriesCopy.IsVisibleInLegend = false;
            // The copy is invisible. It only gives the upper axis area's Y2 axis a scale and
            // labels.
            _seriesCopy.Color = Color.Transparent;
            _seriesCopy.BorderColor = Color.Transparent;
            _seriesCopy.ChartArea = _axisChartArea.Name;
            _seriesCopy.YAxisType = AxisType.Secondary;

            // A null Tag leaves no title. A Tag that is not a string throws on the cast.
            _axisChartArea.AxisY2.Title = (string)series.Tag;
            _axisChartArea.AxisY2.LabelStyle = ChartHelper.StandardLabelStyle;

            /* 
             * If we are zooming the axes then we need to match the upper axes scaling to the outer axes scaling otherwise we get a mess :-(
             * 
             */
            if (ChartAreas[0].AxisX.ScaleView.IsZoomed == true)
            {
                _seriesChartArea.RecalculateAxesScale();
                _axisChartArea.RecalculateAxesScale();
                _axisChartArea.AxisX = MatchAxisScale(_axisChartArea.AxisX, ChartAreas[0].AxisX);
                _seriesChartArea.AxisX = MatchAxisScale(_seriesChartArea.AxisX, ChartAreas[0].AxisX);                
            }

            if (ChartAreas[0].AxisY.ScaleView.IsZoomed == true)
            {
                _seriesChartArea.RecalculateAxesScale();
                _axisChartArea.RecalculateAxesScale();
                _axisChartArea.AxisY2 = MatchAxisScale(_axisChartArea.AxisY2, ChartAreas[0].AxisY);
                _seriesChartArea.AxisY2 = MatchAxisScale(_seriesChartArea.AxisY2, ChartAreas[0].AxisY);                
            }

        }
        #endregion SetY3Axis
        #endregion Internal Methods

        #region Private Methods

        #region Zoom
        private void Zoom(Axis axis, double start, double end)
        {
            // cache the view start and end pos
            if (start > end)
            {
                double temp = start;
                start = end;
                end = temp;
            }
            axis.ScaleView.Zoom(start, end);

            // determine the zoom factors for the new view
            ResetZoomFactor(axis);
        }
        #endregion Zoom

        #region CalculateNewZoom
        private void CalculateNewZoom(Axis axis, ZoomDirection direction, double focusPoint)
        {
            // apply the zoom factor
            double baseValue = 100;

            // get the current zoom amount
            double zoomValue;
            double currentValue;
            switch (axis.AxisName)
            {
                case AxisName.X:
                case AxisName.X2:
                    currentValue = _xzoom;
                    // zoomValue is the smallest view allowed, as a percentage of the axis Maximum.
                    // X uses five min steps and Y uses seven. The step formula below takes logs in
                    // base zoomValue, so zoomValue must stay positive and not equal to 1.
                    zoomValue = _xminstep * 5 / axis.Maximum * 100;
                    break;
                default: // y
                    currentValue = _yzoom;
                    zoomValue = _yminstep * 7 / axis.Maximum * 100;
                    break;
            }

            // calculate the zoom
            double decibelsPerFactorOfTwo = Math.Log(baseValue, zoomValue);
            double decibelSteps = (decibelsPerFactorOfTwo - 1) / 10;
            double normalisedZoom = Math.Log(currentValue) / Math.Log(zoomValue);

            if (direction == ZoomDirection.Out)
            {
                currentValue = Math.Pow(zoomValue, normalisedZoom + decibelSteps);
                // A value within 0.01 of full view snaps to exactly 100, so the reset branch below
                // can compare with 100 exactly.
                if (currentValue > (baseValue - 0.01))
                {
                    currentValue = baseValue;
                }
            }
            else
            {
                currentValue = Math.Pow(zoomValue, normalisedZoom - decibelSteps);
                // A value within 0.01 of the floor snaps onto the floor, so zooming in stops at
                // the minimum step.
                if (currentValue < (zoomValue + 0.01))
                {
                    currentValue = zoomValue;
                }
            }

            // calculate the change in float width between the view before and after the zoom
            // (need this to pass back to the bubble charts so it can adjust the bubble sizes accordingly)
            double annotationScalingFactor = 1;
            // At full view the zoom is reset outright instead of being computed, which drops any
            // rounding left from earlier steps.
            if (currentValue == 100)
            {
                double currentMaxValue = axis.ScaleView.ViewMaximum;
                double currentMinValue = axis.ScaleView.ViewMinimum;
                axis.ScaleView.ZoomReset(0);
                double newMinValue = axis.ScaleView.ViewMinimum;
                double newMaxValue = axis.ScaleView.ViewMaximum;

                annotationScalingFactor = CalculateAnnotationScalingFactor(currentMinValue, currentMaxValue, newMinValue, newMaxValue);
            }
            else
            {
                double zoomAmount;
                // check for a logarithm axis
                if (axis.IsLogarithmic)
                {
                    // On a logarithmic axis the scale view works in exponents, so the view width
                    // is measured in log units. A Minimum of zero or less is treated as exponent
                    // 0.
                    double zero = axis.Minimum <= 0 ? 0 : Math.Log(axis.Minimum, axis.LogarithmBase);
                    // Each wheel step moves the view between 100% and the floor zoomValue in equal
                    // steps on a log scale. With the default min step 2.5 and an axis Maximum of
                    // 1000, zoomValue = 2.5 * 5 / 1000 * 100 = 1.25%. Then log base 1.25 of 100 is
                    // about 20.64, one step is (20.64 - 1) / 10, about 1.96, and the first zoom in
                    // from 100% gives 1.25^(20.64 - 1.96), about 64%. About ten steps go from the
                    // full view down to the floor.
                    double diff = Math.Log(axis.Maximum, axis.LogarithmBase) - zero;
                    // work out the zoom area as a percentage of the whole
                    zoomAmount = diff * (currentValue / 100);
                }
                else
                {
                    // work out the zoom area as a percentage of the whole
                    zoomAmount = (axis.Maximum - axis.Minimum) * (currentValue / 100);
                }

                // work out the current size, i.e. the current view
                double currentMaxValue = axis.ScaleView.ViewMaximum;
                double currentMinValue = axis.ScaleView.ViewMinimum;

                // what is the current focus point
                double centrePoint;
                if (Double.IsNaN(focusPoint))
                {
                    // With no pointer position given, the zoom centres on the middle of the
                    // current view.
                    centrePoint = ((currentMaxValue - currentMinValue) / 2d) + currentMinValue;
                }
                else
                {
                    // focusPoint is a pixel coordinate from the mouse, so it is converted to an
                    // axis value here.
                    centrePoint = axis.PixelPositionToValue(focusPoint);
                }

                // calculate where the current focus point is as a % of the current axis size
                double localAxisFocusPointPercentage = (centrePoint - currentMinValue) / (currentMaxValue - currentMinValue) * 100;

                // calculate the zoom area as a % of the current axis size
                double localAxisZoomAmount = zoomAmount * (localAxisFocusPointPercentage / 100);

                // calculate the new zoomed start position
                double zoomStart = Math.Round(centrePoint - localAxisZoomAmount, 2);

                // calculate the new zoom end point 
                double zoomEnd = Math.Round(zoomStart + zoomAmount , 2);

                axis.ScaleView.Zoom(zoomStart, zoomEnd);

                double newMinValue = axis.ScaleView.ViewMinimum;
                double newMaxValue = axis.ScaleView.ViewMaximum;

                annotationScalingFactor = CalculateAnnotationScalingFactor(currentMinValue, currentMaxValue, newMinValue, newMaxValue);


            }

            // scale the annotations
            switch (axis.AxisName)
            {
                case AxisName.X:
                    ScaleAnnotations(annotationScalingFactor, 1);
                    break;
                case AxisName.Y:
                    ScaleAnnotations(1, annotationScalingFactor);
                    break;
            }

            // apply zoom value            
            switch (axis.AxisName)
            {
                // The stored percentage is the starting point for the next wheel step on this
                // axis.
                case AxisName.X:
                case AxisName.X2:
                    _xzoom = currentValue;
                    break;
                default: // y
                    _yzoom = currentValue;
                    break;
            }
        }
        #endregion CalculateNewZoom

        #region ResetZoomFactor
        private void ResetZoomFactor(Axis axis)
        {
            // work out zoom step as a percentage
            double zoomValue = 0;
            if (axis.IsLogarithmic)
            {
                double zero = axis.Minimum;
                // A Minimum of zero has no logarithm, so 1 (exponent 0) is used in its place.
                if (axis.Minimum == 0) zero = 1; // don't support a min zero value for the log based axis
                double currentSize = Math.Log(axis.Maximum, axis.LogarithmBase) - Math.Log(zero, axis.LogarithmBase);
                double newSize = axis.ScaleView.ViewMaximum - axis.ScaleView.ViewMinimum;
                zoomValue = (newSize / currentSize) * 100;
            }
            else
            {
                // Current view width as a percentage of the full axis range. For example, a view
                // of 20 on a 0 to 100 axis gives 20.
                zoomValue = (axis.ScaleView.ViewMaximum - axis.ScaleView.ViewMinimum) / (axis.Maximum - axis.Minimum) * 100;
            }

            Dictionary<AxisName, double> originalAxisXYSizes = null;
            // Stored sizes are looked up only under the area name "ChartArea1". For any other name
            // the factor falls back to the ratio of zoom percentages.
            if (this._originalAxisSizes.ContainsKey("ChartArea1"))
            {
                originalAxisXYSizes = this._originalAxisSizes["ChartArea1"];
            }

            double origianlAxisSize = axis.ScaleView.ViewMaximum - axis.ScaleView.ViewMinimum;
            double originalAxisXYSize = 0;
            double AnnotationScaleMultiplicationFactor = 1.0;

            if (originalAxisXYSizes != null && originalAxisXYSizes.ContainsKey(axis.AxisName))
            {
                originalAxisXYSize = originalAxisXYSizes[axis.AxisName];
                // The factor is the size stored by AxisViewChanging (the width before the change)
                // over the width now.
                AnnotationScaleMultiplicationFactor = originalAxisXYSize / origianlAxisSize;
            }
            else
            {
                double zoomLevel = 100;
                switch (axis.AxisName)
                {
                    case AxisName.X:
                    case AxisName.X2:
                        zoomLevel = _xzoom;
                        break;
                    default: // y
                        zoomLevel = _yzoom;
                        break;
                }
                // Fallback factor: the old zoom percentage over the new one. Going from 100% to
                // 50% gives 2.
                AnnotationScaleMultiplicationFactor = zoomLevel / zoomValue;
            }

            switch (axis.AxisName)
            {
                case AxisName.X:
                    this.ScaleAnnotations(AnnotationScaleMultiplicationFactor, 1);
                    break;
                case AxisName.Y:
                    this.ScaleAnnotations(1, AnnotationScaleMultiplicationFactor);
                    break;
            }

            switch (axis.AxisName)
            {
                case AxisName.X:
                case AxisName.X2:
                    _xzoom = zoomValue;
                    break;
                default: // y
                    _yzoom = zoomValue;
                    break;
            }
        }
        #endregion ResetZoomFactor

        #region FrmBaseChart_MouseWheel
        private void BaseChart_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A negative wheel delta (wheel turned toward the user) zooms out.
            ZoomDirection zoomDirection = e.Delta < 0 ? ZoomDirection.Out : ZoomDirection.In;
            PointF pt = new PointF(e.X, e.Y);

            // check for zoom both.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                Zoom(zoomDirection, ZoomAxis.Both, pt);
            }
            else
            {
                KeyStateInfo ksi = KeyboardInfo.GetKeyState(Keys.Y);
                if (ksi.IsPressed)
                {
                    Zoom(zoomDirection, ZoomAxis.YAxis, pt);
                }
                else if (KeyboardInfo.GetKeyState(Keys.X).IsPressed) //check for x axis
                {
                    Zoom(zoomDirection, ZoomAxis.XAxis, pt);
                }
            }
        }
        #endregion FrmBaseChart_MouseWheel

        #region FrmBaseChart_MouseEnter
        private void BaseChart_MouseEnter(object sender, EventArgs e)
        {
            // Takes focus on entry so the control receives wheel events without being clicked
            // first.
            base.Focus();
        }
        #endregion FrmBaseChart_MouseEnter

        #region BaseChart_AxisViewChanging - New
        /// <summary>
        /// Records each axis's view width just before the chart changes it. ResetZoomFactor uses
        /// this width to scale annotations once the change is done. It overwrites any earlier
        /// value.
        /// </summary>
        private void BaseChart_AxisViewChanging(object sender, ViewEventArgs e)
        {
            Dictionary<AxisName, double> originalAxisXYSizes = null;
            if (this._originalAxisSizes == null)
            {
                this._originalAxisSizes = new Dictionary<string, Dictionary<AxisName, double>>();
            }

            if (this._originalAxisSizes.ContainsKey(e.ChartArea.Name))
            {
                originalAxisXYSizes = this._originalAxisSizes[e.ChartArea.Name];
            }
            else
            {
                originalAxisXYSizes = new Dictionary<AxisName, double>();
                this._originalAxisSizes.Add(e.ChartArea.Name, originalAxisXYSizes);
                originalAxisXYSizes = this._originalAxisSizes[e.ChartArea.Name];
            }

            double originalAxisXYSize = e.Axis.ScaleView.ViewMaximum - e.Axis.ScaleView.ViewMinimum;

            if (originalAxisXYSizes.ContainsKey(e.Axis.AxisName))
            {
                originalAxisXYSizes[e.Axis.AxisName] = originalAxisXYSize;
            }
            else
            {
                originalAxisXYSizes.Add(e.Axis.AxisName, originalAxisXYSize);
            }
        }
        #endregion BaseChart_AxisViewChanging - New
        #region BaseChart_AxisViewChanged
        private void BaseChart_AxisViewChanged(object sender, ViewEventArgs e)
        {
            // Only the default area drives the other axes. Changes in the upper-axis areas are
            // ignored, so matching does not feed back into itself.
            if (!ReferenceEquals(e.ChartArea, this.ChartAreas[0]))
            {
                return;
            }

            if (e.Axis.AxisName.Equals(AxisName.Y) == true)
            {
                if (e.Axis.IsLogarithmic == this.ChartAreas[0].AxisY2.IsLogarithmic)
                {
                    MatchAxisScale(this.ChartAreas[0].AxisY2, e.Axis);
                }

                if (_enableY3Axis == true)
                {
                    MatchAxisScale(_axisChartArea.AxisY2, e.Axis);
                    MatchAxisScale(_seriesChartArea.AxisY2, e.Axis);
                }
            }
            else if (e.Axis.AxisName.Equals(AxisName.X) == true && _enableY3Axis == true)
            {
                MatchAxisScale(_axisChartArea.AxisX, e.Axis);
                MatchAxisScale(_seriesChartArea.AxisX, e.Axis);
            }

            Dictionary<AxisName, double> originalAxisXYSizes = null;
            if (this._originalAxisSizes == null)
            {
                this._originalAxisSizes = new Dictionary<string, Dictionary<AxisName, double>>();
            }


            if (this._originalAxisSizes.ContainsKey(e.ChartArea.Name))
            {
                originalAxisXYSizes = this._originalAxisSizes[e.ChartArea.Name];
            }
            else
            {
                originalAxisXYSizes = new Dictionary<AxisName, double>();
                this._originalAxisSizes.Add(e.ChartArea.Name, originalAxisXYSizes);
                originalAxisXYSizes = this._originalAxisSizes[e.ChartArea.Name];
            }
            if (originalAxisXYSizes.ContainsKey(e.Axis.AxisName))
            {
                // A size is recorded here only when none exists or it is NaN. A width already
                // stored by AxisViewChanging is kept.
                if (Double.IsNaN(originalAxisXYSizes[e.Axis.AxisName]))
                {
                    double originalAxisXYSize = e.Axis.ScaleView.ViewMaximum - e.Axis.ScaleView.ViewMinimum;
                    originalAxisXYSizes[e.Axis.AxisName] = originalAxisXYSize;
                }
            }
            else
            {

                double originalAxisXYSize = e.Axis.ScaleView.ViewMaximum - e.Axis.ScaleView.ViewMinimum;
                originalAxisXYSizes.Add(e.Axis.AxisName, originalAxisXYSize);
            }



            // Runs after the sizes are recorded, because it reads them to work out the annotation
            // scale.
            ResetZoomFactor(e.Axis);
        }
        #endregion BaseChart_AxisViewChanged

        private Axis RepositionAxis(Axis axis, double start, double end)
        {
            double topEdgeValue = axis.PositionToValue(start);
            double bottomEdgeValue = axis.PositionToValue(end);
            axis.ScaleView.Zoom(topEdgeValue, bottomEdgeValue);

            return axis;
        }
        #endregion Private Methods

        #region Internal Methods
        internal Axis MatchAxisScale(Axis axisToScale, Axis scaledAxis)
        {
            // clear any current zoom
            axisToScale.ScaleView.ZoomReset(0);           
            if (scaledAxis.ScaleView.IsZoomed == true)
            {

                // zoom the upper axes to match the scaled axis
                double position = (scaledAxis.ScaleView.Position);
                // A NaN position means the view starts at the axis Minimum.
                if (double.IsNaN(position))
                {
                    position = scaledAxis.Minimum;
                }

                double size = (scaledAxis.ScaleView.Size);
                // A NaN size means the view covers the whole range.
                if (Double.IsNaN(size))
                {
                    size = (scaledAxis.Maximum - scaledAxis.Minimum);
                }

                // The scaled axis is reset to full view first, so that ValueToPosition gives a
                // percentage of the whole range rather than of the zoomed view.
                scaledAxis.ScaleView.ZoomReset(0);
                double pos1 = scaledAxis.ValueToPosition(position);
                double pos2 = scaledAxis.ValueToPosition(position + size);

                // normalise these values to fit (rounding errors)
                if (pos1 < 0)
                    pos1 = 0;
                else if (pos1 > 100)
                    pos1 = 100;

                if (pos2 < 0)
                    pos2 = 0;
                else if (pos2 > 100)
                    pos2 = 100;

                // apply the new zoom
                axisToScale.ScaleView.Zoom(axisToScale.PositionToValue(pos1), axisToScale.PositionToValue(pos2));
                // Restores the scaled axis's own zoom, which the reset above cleared.
                scaledAxis.ScaleView.Zoom(scaledAxis.PositionToValue(pos1), scaledAxis.PositionToValue(pos2));
            }

            return axisToScale;
        }
        #endregion Internal Methods

        #region ScaleAnnotations
        /// <summary>
        /// Used to scale annotations in-proportion when we zoom in and out on the chart so they continue to be in proportion.
        /// </summary>
        public void ScaleAnnotations(double xScale, double yScale)
        {
            // we need to work out if we should be displaying the annotation because it is outside of the graph boundary
            foreach (Annotation annotation in Annotations)
            {

                // get a ref to the scaleview settings
                AxisScaleView xMinMaxSize = ChartAreas[0].AxisX.ScaleView;
                AxisScaleView yMinMaxSize = ChartAreas[0].AxisY.ScaleView;

                // work out if we should be displaying it or not
                annotation.Visible = (!(annotation.X <= xMinMaxSize.Position) && // left
                                      !(annotation.Right >= (xMinMaxSize.Size + xMinMaxSize.Position)) && // right
                                      !(annotation.Y >= (yMinMaxSize.Position + yMinMaxSize.Size)) && // top
                                      !(annotation.Bottom <= yMinMaxSize.Position)); // bottom

                // Only relative-size annotations are resized. Each call multiplies their size, so
                // factors accumulate over successive zooms.
                if (annotation.IsSizeAlwaysRelative == true)
                {
                    annotation.Width = annotation.Width * xScale;
                    annotation.Height = annotation.Height * yScale;
                }
            }
        }
        #endregion ScaleAnnotations

        #region CalculateAnnotationScalingFactor
        public double CalculateAnnotationScalingFactor(double oldMin, double oldMax, double newMin, double newMax)
        {
            // Old width over new width. A view shrinking from 100 to 25 gives 4. A new width of
            // zero gives infinity or NaN.
            double oldSize = oldMax - oldMin;
            double newSize = newMax - newMin;
            double AnnotationScaleMultipler = (oldSize / newSize);
            return AnnotationScaleMultipler;
        }
        #endregion CalculateAnnotationScalingFactor
        #region InitialiseAxisSizeList
        /// <summary>
        /// Initialises the list of the original sizes of all axes, per chart area.
        /// </summary>
        public void InitialiseAxisSizeList()
        {
            // Rebuilt from scratch, so sizes recorded earlier are lost. Only areas present at the
            // time of the call are listed.
            _originalAxisSizes = new Dictionary<string, Dictionary<AxisName, double>>();

            foreach (ChartArea chartarea in ChartAreas)
            {
                Dictionary<AxisName, double> originalAxisXYSizes = new Dictionary<AxisName, double>();
                foreach (Axis axis in chartarea.Axes)
                {
                    double originalAxisXYSize = 0;
                    originalAxisXYSize = axis.ScaleView.ViewMaximum - axis.ScaleView.ViewMinimum;
                    originalAxisXYSizes.Add(axis.AxisName, originalAxisXYSize);

                }
                _originalAxisSizes.Add(chartarea.Name, originalAxisXYSizes);
            }
        }
        #endregion InitialiseAxisSizeList

        #region CanRaiseEventsPublic
        /// <summary>
        /// Gets or sets whether the control should RaiseEvents
        /// </summary>
        public bool CanRaiseEventsPublic
        {
            set { _canRaiseEvents = value; }
            // Reads through the override, so the value returned is the one last set.
            get { return this.CanRaiseEvents; }
        }
        #endregion CanRaiseEventsPublic
        #region CanRaiseEvents
        /// <summary>
        /// When false, the base control suppresses this control's events, including the wheel and
        /// axis view events handled here.
        /// </summary>
        protected override bool CanRaiseEvents
        {
            get { return _canRaiseEvents; }
        }
        #endregion CanRaiseEvents

        #region Attributes
        public double XZoomFactor
        {
            get { return _xzoom; }
        }

        public double YZoomFactor
        {
            get { return _yzoom; }
        }
        #endregion Attributes
        #region AxesChangeType
        private enum AxesChangeType
        {
            ZoomIn,
            ZoomOut,
            Scroll
        }

        #endregion AxesChangeType

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.MouseEnter += new System.EventHandler(this.BaseChart_MouseEnter);
            this.AxisViewChanged += new System.EventHandler<ViewEventArgs>(this.BaseChart_AxisViewChanged);
            this.AxisViewChanging += new System.EventHandler<ViewEventArgs>(this.BaseChart_AxisViewChanging);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }
}
