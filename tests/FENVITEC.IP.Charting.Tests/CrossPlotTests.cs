/*
 * Tests of the cross plot, all run on the same test well. Each test adds the well with GR on X and
 * C on Y over a depth window, draws the plot, then reads back the displayed points, the point
 * counts, the frequency cell counts and pixels of the rendered picture. A last test saves a Z-axis
 * colour class under a culture that uses a decimal comma and loads it under one that uses a
 * decimal point.
 */
using System.Drawing;
using Borland.Vcl;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.CrossPlot;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.Discriminator;
using Xunit;

namespace FENVITEC.IP.Charting.Tests
{
    public class CrossPlotTests
    {
        /// <summary>
        /// The point colour 0x0000FF is the one the tests later expect to read back as Color.Red
        /// from the picture.
        /// </summary>
        private static CrossPlotWell PlotWell(TestWell well, double top, double bottom)
        {
            return new CrossPlotWell((Wellbore)well.Well)
            {
                XCurve = (Curve)well.Gamma,
                YCurve = (Curve)well.C,
                TopDepth = top,
                BottomDepth = bottom,
                PointColor = (TColor)0x0000FF,
                PointStyle = PointStyle.Square,
                PointSize = 3
            };
        }

        [Fact]
        public void CrossPlotDrawsTheWellsPointsBetweenItsDepthsLeavingOutNullsAndDiscriminatedDepths()
        {
            using (var well = new TestWell())
            using (var plot = new CrossPlotFull())
            {
                // GR is 10 * sample, C is 10 above 1005 and 60 below; B is 30 above 1005 and 20 below.
                well.Gamma.SetValue(ChartingExtensions.NullValue, 4);
                // The window 1003 to 1008 takes GR 30 to 80. GR 40 is null, and GR 30 has B 30,
                // outside 0 to 25, so it is discriminated. That leaves GR 50 to 80, all with C 60.
                var plotWell = PlotWell(well, 1003, 1008);
                plotWell.DiscriminatorSet = ServiceContainer.Instance.GetService<IDiscriminatorFactory>().CreateDiscriminatorSet();
                plotWell.DiscriminatorSet.Add("B", 0, 25);
                plot.ActiveWells.Add(plotWell);
                plot.XAxis.MaxValue = 100;
                plot.YAxis.MaxValue = 100;

                plot.ReDrawAll();
                float[] x = null, y = null, z = null;
                // No Z curve is set, so z comes back null while x and y hold the displayed points.
                plot.GetDisplayedPoints(ref x, ref y, ref z, null, false, false, null);

                Assert.Equal(new float[] { 50, 60, 70, 80 }, x);
                Assert.Equal(new float[] { 60, 60, 60, 60 }, y);
                Assert.Null(z);
                Assert.Equal(4, plot.TotPts);
                Point drawn = plot.ChartToPixel(70, 60);
                Assert.Equal(Color.Red.ToArgb(), plot.Picture.GetPixel(drawn.X, drawn.Y).ToArgb());
                Point discriminated = plot.ChartToPixel(30, 10);
                Assert.NotEqual(Color.Red.ToArgb(), plot.Picture.GetPixel(discriminated.X, discriminated.Y).ToArgb());
                // Far more than the four points are inked, so the test requires that the plot drew
                // more than the points alone.
                Assert.True(Pictures.InkedPixels(plot.Picture) > 1000);
            }
        }

        [Fact]
        public void FrequencyPlotCountsThePointsOfEachCellOnALogAxisDroppingThoseOffTheAxes()
        {
            using (var well = new TestWell())
            using (var plot = new CrossPlotFull())
            {
                plot.ActiveWells.Add(PlotWell(well, 1000, 1009));
                // The log axis from 1 to 100 splits into the decades 1 to 10 and 10 to 100, and
                // the linear Y axis from 0 to 100 splits at 50.
                plot.XAxis.IsLog = true;
                plot.XAxis.MinValue = 1;
                plot.XAxis.MaxValue = 100;
                plot.YAxis.MaxValue = 100;
                plot.FrequencyPlot = new CrossPlotFrequency(plot, new Palette(new[] { 0xFF0000, 0x00FF00, 0x0000FF }), 2, 2);

                plot.ReDrawAll();

                // GR 0 has no log and falls off the axis; GR 10 to 40 (C 10) fall in the lower
                // row, GR 50 to 90 (C 60) in the upper, both in the decade 10 to 100.
                Assert.Equal(10, plot.TotAllPts);
                // TotAllPts counts GR 0 as well; TotPts does not, because GR 0 has no log.
                Assert.Equal(9, plot.TotPts);
                // Row 0 is the upper row, C 60 with GR 50 to 90, and holds 5; row 1 is C 10 with
                // GR 10 to 40 and holds 4. Column 1 is the decade 10 to 100, and column 0 stays
                // empty.
                Assert.Equal(5, plot.FrequencyPlot[0, 1]);
                Assert.Equal(4, plot.FrequencyPlot[1, 1]);
                Assert.Equal(0, plot.FrequencyPlot[0, 0] + plot.FrequencyPlot[1, 0]);
                Point cell = plot.ChartToPixel(50, 60);
                // The upper cell of the 10 to 100 decade, at (50, 60), is expected to be painted
                // red.
                Assert.Equal(Color.Red.ToArgb(), plot.Picture.GetPixel(cell.X, cell.Y).ToArgb());
            }
        }

        [Fact]
        public void FrequencyPlotAskedForMoreThan150RowsOrColumnsKeepsTo150()
        {
            using (var well = new TestWell())
            using (var plot = new CrossPlotFull())
            {
                plot.ActiveWells.Add(PlotWell(well, 1000, 1009));
                plot.XAxis.MaxValue = 100;
                plot.YAxis.MaxValue = 100;
                // Asking for 200 rows and 200 columns must still leave a working grid, capped at
                // 150 each.
                plot.FrequencyPlot = new CrossPlotFrequency(plot, new Palette(new[] { 0xFF0000, 0x00FF00, 0x0000FF }), 200, 200);

                plot.ReDrawAll();

                Assert.Equal(150, plot.FrequencyPlot.RowCount);
                Assert.Equal(150, plot.FrequencyPlot.ColumnCount);
                Assert.True(plot.TotPts > 0);
            }
        }

        [Fact]
        public void ZAxisColourClassSavedUnderACommaCultureLoadsItsBoundariesUnderAPointCulture()
        {
            // The thread culture is saved here and restored in finally so that later tests run
            // under the culture they started with.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                var text = new System.IO.StringWriter();
                // Under de-DE, 1.5 and 2.25 would be written with a decimal comma; reading them
                // back under en-US must still give the same numbers.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                using (var writer = new System.Xml.XmlTextWriter(text))
                    new CrossPlotZaxisColor(new CrossPlotZaxisColorsBase()) { MinVal = 1.5f, MaxVal = 2.25f, Label = "A" }.Serialize(writer);

                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                var read = new CrossPlotZaxisColor(new CrossPlotZaxisColorsBase());
                using (var reader = new System.Xml.XmlTextReader(new System.IO.StringReader(text.ToString())))
                {
                    // MoveToContent places the reader on the root element before Deserialize reads
                    // it.
                    reader.MoveToContent();
                    read.Deserialize(reader);
                }

                Assert.Equal(1.5f, read.MinVal);
                Assert.Equal(2.25f, read.MaxVal);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
