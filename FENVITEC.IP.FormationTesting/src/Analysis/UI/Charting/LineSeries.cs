/*
 * Wraps a chart series as a line plot tied to a BaseChart, letting callers choose which Y axis it
 * plots against and whether it appears in the chart's checkbox legend. The YAxis setter rewires
 * the first chart area's axes; the Y2 and Y3 cases hand scale matching and axis setup to the
 * chart. GetNearestDataPoints snaps an X range to existing points using an X-ordering comparer.
 * AverageValue then averages the Y values of the points between those two snapped points.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using FENVITEC.IP.FormationTesting.Helpers;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    public class LineSeries : Series
    {
        #region Private Fields

        private YAxis _yAxis;
        private BaseChart _chart;

        #endregion Private Fields

        #region Public Constructors

        public LineSeries(BaseChart chart, string name, bool useFastLine)
            : base(name)
        {
            Name = name;

            //Chart charting type, FastLine or Line
            ChartType = useFastLine ? System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine : System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;

            //Setup LineSeries
            BorderWidth = 2;

            _chart = chart;
        }

        #endregion Public Constructors

        #region Public Properties

        public bool UseCheckboxLegend
        {
            set
            {
                //Add the lineSeries to the legend's custom items
                if (value)
                {
                    // This only takes effect when the first legend is an AnalysisLegend. The
                    // default legend entry is hidden so the series is not listed twice.
                    if (_chart.Legends.Count > 0 && _chart.Legends[0] is AnalysisLegend)
                    {
                        IsVisibleInLegend = false;
                        var analysisLegend = (AnalysisLegend)_chart.Legends[0];

                        analysisLegend.AddItem(this.Name, this, true);
                    }
                }
                else
                {
                    ResetIsVisibleInLegend();
                }
            }
        }

        public YAxis YAxis
        {
            get
            {
                return _yAxis;
            }
            set
            {
                _yAxis = value;

                // Tag must hold a string or null, because it is cast directly and becomes the axis
                // title.
                string title = (string)Tag;
                var chartArea = _chart.ChartAreas[0];

                // Every case works on the first chart area only.
                switch (_yAxis)
                {
                    case YAxis.Y1:
                        YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
                        chartArea.AxisY.Title = title;
                        chartArea.AxisY.LabelStyle = ChartHelper.StandardLabelStyle;
                        ChartArea = chartArea.Name;
                        break;

                    case YAxis.Y2:
                        YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                        ChartArea = chartArea.Name;

                        //We need to force a recalc of the axes for the sake of min to max order
                        chartArea.RecalculateAxesScale();

                        // This runs after the recalculation, so the chart gets freshly computed
                        // primary scale values when aligning the secondary axis with the primary
                        // one.
                        _chart.MatchAxisScale(chartArea.AxisY2, chartArea.AxisY);
                        chartArea.AxisY2.Enabled = AxisEnabled.True;
                        chartArea.AxisY2.Title = title;
                        chartArea.AxisY2.LabelStyle = ChartHelper.StandardLabelStyle;
                        break;

                    case YAxis.Y3:
                        YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                        // In the Y3 case, axis and chart area setup are left to the chart's
                        // SetY3Axis.
                        _chart.SetY3Axis(this);
                        break;
                }
            }
        }

        #endregion Public Properties

        #region Public Fields

        public static readonly string AxisValueNameY = "Y";

        public static readonly string AxisValueNameX = "X";

        #endregion Public Fields

        #region Internal Methods

        internal void GetNearestDataPoints(double startValue, double endValue,
                                           out DataPoint closestStartPoint,
                                           out DataPoint closestEndPoint)
        {
            var points = Points.ToList();
            var comparer = new DataPointComparer();
            // Signed distance along X between two points, ignoring Y; the probe points built below
            // therefore carry Y = 0.
            var calculator = new System.Func<DataPoint, DataPoint, double>((dp1, dp2) => dp2.XValue - dp1.XValue);

            closestStartPoint = SearchUtilities.GetClosestValue(points, new DataPoint(startValue, 0), calculator, comparer);
            closestEndPoint = SearchUtilities.GetClosestValue(points, new DataPoint(endValue, 0), calculator, comparer);
        }

        internal double AverageValue(double xStart, double xEnd)
        {
            int count = 0;
            double value = 0.0;

            DataPoint startPoint;
            DataPoint endPoint;

            GetNearestDataPoints(xStart, xEnd, out startPoint, out endPoint);

            foreach (DataPoint point in Points)
            {
                // The range is inclusive at both ends. For example, points at X 1, 2, 3, 4 with Y
                // 10, 20, 30, 40, and nearest points at X 2 and 3, give (20+30)/2 = 25. If the
                // start point lies to the right of the end point, nothing matches.
                if (point.XValue >= startPoint.XValue && point.XValue <= endPoint.XValue)
                {
                    count++;
                    value += point.GetValueByName(AxisValueNameY);
                }
            }

            // An empty range returns 0 instead of dividing by zero.
            if (count > 0)
            {
                return value / count;
            }
            else
            {
                return 0;
            }
        }

        #endregion Internal Methods

        /// <summary>
        /// Orders points by X value only, for the nearest-point search.
        /// </summary>
        internal class DataPointComparer : IComparer<DataPoint>
        {
            #region Public Methods

            public int Compare(DataPoint x, DataPoint y)
            {
                return x.XValue.CompareTo(y.XValue);
            }

            #endregion Public Methods
        }
    }
}
