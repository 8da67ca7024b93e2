using System.Globalization;
using System.Windows.Forms;
using FENVITEC.IP.API;

namespace FENVITEC.IP.ImageAnalysis.HistogramPlots
{
    /// <summary>
    /// One threshold of the histogram plot's output: the name of the curve it writes (with its
    /// cumulative curve) and the threshold value, which the user may edit.
    /// </summary>
    public class HistogramPlotOutputCurve : UserControl
    {
        private readonly Label label = new Label { Dock = DockStyle.Left, Width = 160, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly NumericUpDown value = new NumericUpDown { Dock = DockStyle.Fill, DecimalPlaces = 3, Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
        private ICurveSet curveSet;

        public HistogramPlotOutputCurve(string curveName, double curveValue)
        {
            CurveName = curveName;
            Height = 24;
            value.Value = (decimal)curveValue;
            Controls.Add(value);
            Controls.Add(label);
            value.ValueChanged += (s, e) => Dirty = true;
            ShowName();
        }

        public string CurveName { get; private set; }

        public string CumCurveName
        {
            get { return "Cum" + CurveName; }
        }

        public double CurveValue
        {
            get { return (double)value.Value; }
        }

        /// <summary>Set once the user changes the value.</summary>
        public bool Dirty { get; set; }

        /// <summary>Shows the curve set the curve is written to.</summary>
        public void ChangeOutputCurveSet(ICurveSet curveSet)
        {
            this.curveSet = curveSet;
            ShowName();
        }

        private void ShowName()
        {
            label.Text = curveSet == null ? CurveName : string.Format(CultureInfo.CurrentCulture, "{0}:{1}", curveSet.ShortName, CurveName);
        }
    }
}
