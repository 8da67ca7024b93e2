using System.Drawing;
using System.IO;
using System.Linq;
using FENVITEC.IP.Charting.ColorGridPlots;
using Steema.TeeChart.Styles;
using Xunit;

namespace FENVITEC.IP.Charting.Tests
{
    public class ColorGridTests
    {
        [Fact]
        public void ColourGridAveragesEachCellOverTheIntervalAndColoursItFromThePalette()
        {
            using (var well = new TestWell())
            {
                File.WriteAllLines(Path.Combine(well.Profile, "grid.pal"), new[] { "0=255", "1=65280", "2=16711680", "3=0" });
                var settings = new ColorGridSettings
                {
                    SelectedCurve = well.Array,
                    ColumnCount = 4,
                    RowCount = 1,
                    PaletteFileName = "grid.pal",
                    // The palette spans the values shown.
                    UseIntervalValues = true,
                };
                var creator = new ColorGridCreateTChart(settings);
                var chart = creator.CreateChart(1000, 1009);

                // Column x over the whole well averages 4.5 + x.
                var grid = Assert.IsType<ColorGrid>(chart.Series[0]);
                Assert.Equal(new[] { 5.5, 6.5, 7.5, 8.5 }, grid.YValues.Select(v => System.Math.Round(v, 6)));
                Assert.Equal(new[] { Color.Red, Color.Lime, Color.Blue, Color.Black }.Select(c => c.ToArgb()), Enumerable.Range(0, 4).Select(i => grid.ValueColor(i).ToArgb()));

                using (Bitmap picture = creator.CreateChartBitmap(1000, 1009, 200, 60, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
                {
                    Assert.True(Pictures.PixelsOf(picture, Color.Red) > 100);
                    Assert.True(Pictures.PixelsOf(picture, Color.Blue) > 100);
                }
            }
        }
    }
}
