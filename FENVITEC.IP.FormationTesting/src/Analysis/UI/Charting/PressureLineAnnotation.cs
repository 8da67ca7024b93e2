/*
 * Draws a draggable dashed horizontal line for a pressure value across a time interval and writes
 * the line's current height back to the model object it came from. The base class places the line
 * in axis units. Each subclass keeps its model object, and its Update copies Y into that object's
 * DisplayValue.
 */
using System;
using System.Drawing;

using System.Windows.Forms.DataVisualization.Charting;

using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting {
    public abstract class PressureLineAnnotation : HorizontalLineAnnotation {
        public abstract void Update();

        public double Pressure {
            get { return this.Y; }
        }
        public PressureLineAnnotation(string name, string chartArea, Axis xAxis, Axis yAxis,
            double startTime, double endTime, double pressure) {
            this.Name = name;
            this.LineWidth = 2;
            this.LineDashStyle = ChartDashStyle.Dash;
            this.LineColor = System.Drawing.Color.Brown;
            this.ClipToChartArea = chartArea;
            this.AxisX = xAxis;
            this.AxisY = yAxis;
            this.X = startTime;
            this.Y = pressure;
            // With relative sizing off, X and Width are in X-axis units, so a line from 100 to 160
            // gets a Width of 60.
            this.IsSizeAlwaysRelative = false;
            this.Width = endTime - startTime;
            this.AllowMoving = true;
        }
        /// <summary>
        /// A NaN start or end sets Y to NaN. Otherwise a NaN Y is filled from pressure, while an
        /// existing Y, such as one set by dragging, is kept and the pressure argument is ignored.
        /// </summary>
        internal virtual void UpdatePosition(double startTime, double endTime, double pressure) {
            this.X = startTime;
            this.Width = endTime - startTime;
            if (double.IsNaN(startTime) || double.IsNaN(endTime)) {
                this.Y = double.NaN;
            } else if (double.IsNaN(this.Y)) {
                this.Y = pressure;
            }
        }
        /// <summary>
        /// Returns the line's Y whatever series is passed.
        /// </summary>
        public double GetValue(LineSeries pressureSeries) {
            return this.Y;
        }
    }

    public class FlowingPressureAnnotation : PressureLineAnnotation {

        private Drawdown _drawdown;
        /// <summary>
        /// Named FlowingPressure plus the drawdown's index (for example FlowingPressure3), spanning
        /// from the drawdown start's StartTime to the drawdown end's EndTime.
        /// </summary>
        public FlowingPressureAnnotation(TimeDrawdown drawdown, string chartArea, Axis xAxis, Axis yAxis) :
            base(String.Format("FlowingPressure{0}", drawdown.Index), chartArea, xAxis, yAxis,
                drawdown.DrawdownStart.StartTime, drawdown.DrawdownEnd.EndTime, drawdown.FlowingPressure.DisplayValue) {
            _drawdown = drawdown;
        }

        public Drawdown Drawdown {
            get { return _drawdown; }
        }

        public override void Update() {
            _drawdown.FlowingPressure.DisplayValue = this.Y;
        }
    }

    public class PickPressureAnnotation : PressureLineAnnotation {

        private Pick _pick;
        public PickPressureAnnotation(Pick pick, string chartArea, Axis xAxis, Axis yAxis) :
            base(pick.ID, chartArea, xAxis, yAxis, pick.StartTime, pick.EndTime, pick.DisplayValue) {
            _pick = pick;
        }
        public PickPressureAnnotation(DrawdownPick pick, string chartArea, Axis xAxis, Axis yAxis) :
            base(pick.ID, chartArea, xAxis, yAxis, pick.StartTime, pick.EndTime, pick.DisplayValue) {
            _pick = pick;
        }
        public Pick Pick {
            get { return _pick; }
        }

        public override void Update() {
            _pick.DisplayValue = this.Y;
        }
    }
}
