/*
 * Draws a histogram cross-section of a test well's array curve over a depth range, then checks the
 * bins it reports through DataChanged, its collected data and the drawn picture.
 */
using System.Drawing;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting.HistogramCrossSection.Controls;
using FENVITEC.IP.Charting.HistogramCrossSection.Settings;
using Xunit;

namespace FENVITEC.IP.Charting.Tests
{
    public class HistogramTests
    {
        [Fact]
        public void HistogramOfAnArrayCurveAveragesEachColumnOverTheInterval()
        {
            using (var well = new TestWell())
            using (var plot = new HistogramCrossSectionPlot())
            {
                HistogramBins shown = null;
                // DataChanged hands over the bins of the latest draw; shown is read after
                // GetBitmapForRange has run.
                plot.DataChanged += bins => shown = bins;
                plot.InitialisePlot(well.Well, AppConstants.Logplot.ChartMode.MINIPLOT, well.Array);

                // Depths 1002 to 1004: column x holds depth - 1000 + x, so its mean is 3 + x.
                using (Bitmap picture = plot.GetBitmapForRange(new BitmapDimensions(120, 1.25), 1002, 1004))
                {
                    Assert.Equal(4, shown.Count);
                    for (int x = 1; x <= 4; x++)
                    {
                        Assert.Equal(3, shown[x - 1].Count);
                        // Each column gets three samples, at 1002, 1003 and 1004, and its bin
                        // Value is their sum: 3 times the mean, 3 + x.
                        Assert.Equal(3 * (3 + x), shown[x - 1].Value, 6);
                    }
                    Assert.Equal(4, plot.DataCollection[0].Values.Count);
                    // DataCollection holds the means: the fourth column's is 3 + 4 = 7.
                    Assert.Equal(7, plot.DataCollection[0].Values[3].Value, 6);
                    Assert.True(Pictures.InkedPixels(picture) > 100);
                }
            }
        }
    }
}
