/*
 * Checks that a segmented cross-section plot of the four-column array curve yields one bin per
 * column over the depth range, and colours each band from a palette on a fixed scale. A palette
 * file is written into the test well's profile and the plot's drawing settings point at it. The
 * bins come out through DataChanged when GetBitmapForRange draws. FirstColumnOf then finds where
 * each colour first appears along the middle row.
 */
using System.Drawing;
using System.IO;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting.SegmentedCrossSection.Controls;
using FENVITEC.IP.Charting.SegmentedCrossSection.Settings;
using FENVITEC.IP.Charting.SegmentedPlot;
using Xunit;

namespace FENVITEC.IP.Charting.Tests
{
    public class SegmentedTests
    {
        [Fact]
        public void GasPlotColoursOneBandPerColumnFromItsMean()
        {
            using (var well = new TestWell())
            using (var plot = new SegmentedCrossSectionPlot())
            {
                // Palette entries are BGR: red, green, blue, black.
                string palette = Path.Combine(well.Profile, "gas.pal");
                File.WriteAllLines(palette, new[] { "0=255", "1=65280", "2=16711680", "3=0" });
                SegmentedBins shown = null;
                // Keeps the last bin set the plot reports; the assertions read it after drawing.
                plot.DataChanged += bins => shown = bins;
                plot.InitialisePlot(well.Well, AppConstants.Logplot.ChartMode.MINIPLOT, well.Array);
                var drawing = plot.SegmentedCrossSectionSettings.SegmentedPlotDrawingSettings;
                drawing.PaletteName = palette;
                drawing.Orientation = SegmentedPlotDrawingSettings.PlotOrientation.LeftToRight;
                // A scale of 4 to 7 puts the four column means on the four palette entries, in
                // order.
                drawing.ScaleMinimum = 4;
                drawing.ScaleMaximum = 7;

                using (Bitmap picture = plot.GetBitmapForRange(new BitmapDimensions(160, 1.6), 1002, 1004))
                {
                    // Column x over 1002 to 1004 averages 3 + x: 4, 5, 6 and 7, the palette's four entries.
                    Assert.Equal(new[] { 12.0, 15, 18, 21 }, new[] { shown[0].Value, shown[1].Value, shown[2].Value, shown[3].Value });
                    // Color.Lime is pure green (0, 255, 0); Color.Green is (0, 128, 0) and would
                    // not match the palette's green.
                    int redAt = FirstColumnOf(picture, Color.Red), greenAt = FirstColumnOf(picture, Color.Lime), blueAt = FirstColumnOf(picture, Color.Blue);
                    // Drawn left to right, the lower means come first, so red, green and blue must
                    // start in that column order; black is not looked for.
                    Assert.True(redAt >= 0 && redAt < greenAt && greenAt < blueAt, redAt + " " + greenAt + " " + blueAt);
                }
            }
        }

        /// <summary>
        /// Scans the middle row from left to right and returns the first column whose RGB matches
        /// exactly, ignoring alpha, or -1 if no column matches.
        /// </summary>
        private static int FirstColumnOf(Bitmap picture, Color colour)
        {
            for (int x = 0; x < picture.Width; x++)
            {
                Color c = picture.GetPixel(x, picture.Height / 2);
                if (c.R == colour.R && c.G == colour.G && c.B == colour.B)
                    return x;
            }
            return -1;
        }
    }
}
