/*
 * Checks that a ternary chart built from the test well's A, B and C curves plots every depth
 * sample as normalised proportions, and draws each point where the chart's own mapping puts it.
 * The settings for the well's first entry get the three curves, a range of 0 to 100 for each, and
 * a blue 7-pixel point. The factory returns the chart along with its point count.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using FENVITEC.IP.Charting.TernaryPlot.Helpers;
using FENVITEC.IP.Charting.TernaryPlot.Settings;
using Xunit;

namespace FENVITEC.IP.Charting.Tests
{
    public class TernaryTests
    {
        [Fact]
        public void TernaryPlotTurnsThreeCurvesIntoProportionsAndDrawsThem()
        {
            using (var well = new TestWell())
            {
                var settings = new TernaryPlotSettings(well.Well);
                var wellSettings = settings.Well[0];
                wellSettings.ACurve.Curve = well.A;
                wellSettings.BCurve.Curve = well.B;
                wellSettings.CCurve.Curve = well.C;
                foreach (var curve in new[] { wellSettings.ACurve, wellSettings.BCurve, wellSettings.CCurve })
                {
                    curve.Minimum = 0;
                    curve.Maximum = 100;
                }
                wellSettings.PointColor = Color.Blue;
                wellSettings.PointSize = 7;

                TernaryPointInfo info;
                var chart = TernaryChartFactory.CreateTernaryChart(settings, ImageFormat.Png, 400, 400, TernaryPlotOutputType.Screen, out info);

                // 60/30/10 above 1005 and 20/20/60 from there down: proportions of the three.
                Assert.Equal(10, info.Plotted);
                Assert.Equal(10, chart.DataPoints.Count);
                var first = chart.DataPoints.First();
                // 60, 30 and 10 sum to 100, giving 0.6, 0.3 and 0.1; rounding to six places
                // absorbs floating-point error.
                Assert.Equal(new[] { 0.6, 0.3, 0.1 }, new[] { first.ValueA, first.ValueB, first.ValueC }.Select(v => System.Math.Round(v, 6)));
                var last = chart.DataPoints.Last();
                // The last sample is 20, 20, 60, so C's share is 60 / 100 = 0.6.
                Assert.Equal(0.6, last.ValueC, 6);

                using (var picture = new Bitmap(chart.GetChartImage()))
                {
                    // The chart's own mapping gives the point's pixel position; the cast truncates
                    // to whole pixels, and the 7-pixel point is expected to cover that spot in
                    // pure blue.
                    var at = chart.TernValueToScreen(0.6, 0.3, 0.1);
                    Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel((int)at.X, (int)at.Y).ToArgb());
                }
            }
        }
    }
}
