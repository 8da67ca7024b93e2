/*
 * Builds colour-grid charts of a test well's array curve, using a palette file written into the
 * well's profile, and checks the cell averages, their colours and the drawn picture.
 * ColorGridCreateTChart turns a ColorGridSettings into a chart or a bitmap for a depth range.
 * PaletteHelper is tested on its own for values outside its range.
 */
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
                // Each palette line maps an index to a colour integer with red in the low byte:
                // 255 is red, 65280 lime, 16711680 blue and 0 black, as the colour assert below
                // shows.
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
                // One row spanning 1000 to 1009 is split into four columns, one for each array
                // element.
                var chart = creator.CreateChart(1000, 1009);

                // Column x over the whole well averages 4.5 + x.
                var grid = Assert.IsType<ColorGrid>(chart.Series[0]);
                Assert.Equal(new[] { 5.5, 6.5, 7.5, 8.5 }, grid.YValues.Select(v => System.Math.Round(v, 6)));
                // With interval values, the lowest average, 5.5, takes the first palette colour
                // and the highest, 8.5, the last; four evenly spaced averages thus take the four
                // colours in order.
                Assert.Equal(new[] { Color.Red, Color.Lime, Color.Blue, Color.Black }.Select(c => c.ToArgb()), Enumerable.Range(0, 4).Select(i => grid.ValueColor(i).ToArgb()));

                using (Bitmap picture = creator.CreateChartBitmap(1000, 1009, 200, 60, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
                {
                    // In a 200 by 60 picture, the red and blue cells each cover more than 100
                    // pixels.
                    Assert.True(Pictures.PixelsOf(picture, Color.Red) > 100);
                    Assert.True(Pictures.PixelsOf(picture, Color.Blue) > 100);
                }
            }
        }

        [Fact]
        public void ColourGridLeavesMissingSamplesOutOfTheIntervalAverage()
        {
            using (var well = new TestWell())
            {
                // Column 1 has no value at 1000; at 1001 it holds 2.
                var iterator = well.Well.GetCurveDataIterator();
                iterator.Add(well.Array);
                iterator.SetReferenceCurveSet(well.Array.CurveSet);
                iterator.MoveNext();
                // -999 is written at the first level the iterator reaches.
                iterator.ArrayValueByCurve[well.Array, 1, 1] = -999;
                File.WriteAllLines(Path.Combine(well.Profile, "grid.pal"), new[] { "0=255", "1=65280", "2=16711680", "3=0" });
                var settings = new ColorGridSettings
                {
                    SelectedCurve = well.Array,
                    ColumnCount = 4,
                    RowCount = 1,
                    PaletteFileName = "grid.pal",
                    UseIntervalValues = true,
                };

                var chart = new ColorGridCreateTChart(settings).CreateChart(1000, 1001);

                var grid = Assert.IsType<ColorGrid>(chart.Series[0]);
                // Over 1000 to 1001, column x averages x + 0.5. Column 1 keeps only its 2 instead
                // of averaging in -999, so it shows 2.0.
                Assert.Equal(new[] { 2.0, 2.5, 3.5, 4.5 }, grid.YValues.Select(v => System.Math.Round(v, 6)));
            }
        }

        [Fact]
        public void PaletteWithoutClippingWrapsAValuePastTheRangeIntoAShortPalette()
        {
            // Colours in the same integer form as the palette files above.
            int[] palette = { 0x0000FF, 0x00FF00, 0xFF0000, 0x000000 };

            // Over 0 to 3, value 5 is index 5, which wraps to index 1; -1 wraps to index 3.
            Assert.Equal(PaletteHelper.GetColorFromPalette(palette, 1, 0, 3, false), PaletteHelper.GetColorFromPalette(palette, 5, 0, 3, false));
            Assert.Equal(PaletteHelper.GetColorFromPalette(palette, 3, 0, 3, false), PaletteHelper.GetColorFromPalette(palette, -1, 0, 3, false));
        }
    }
}
