/*
 * Tests for the rose plot, the var-shading service, the polar plot, reading data-selection XML,
 * and drawing hollow points. The rose and shading tests first build a TestWell, which loads the
 * packages into the shared service container and opens a database. The other tests make their
 * controls, bitmaps or readers directly. Results are checked through bin counts, values read back
 * after a dialog has been answered, and pixels sampled from rendered bitmaps.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting.Interfaces;
using FENVITEC.IP.Charting.PolarPlot;
using FENVITEC.IP.Charting.RosePlotCurve.Controls;
using FENVITEC.IP.Charting.RosePlotCurve.Settings;
using FENVITEC.IP.Measurements;
using Xunit;

namespace FENVITEC.IP.Charting.Tests
{
    public class PolarAndRoseTests
    {
        /// <summary>
        /// With four 90-degree bins, the east bin (45 to 135) takes 95 and 100, giving 2. The south
        /// bin (135 to 225) takes 185, 190 and 195, giving 3. The west bin (225 to 315) takes 275,
        /// giving 1. Together with the north three, that makes 9 counted samples.
        /// </summary>
        [Fact]
        public void RoseOfAzimuthsCountsEachQuarterAndDrawsItsPetals()
        {
            using (var well = new TestWell())
            using (var plot = new RosePlotCurvePlot())
            {
                RosePlotBins shown = null;
                // The handler keeps the bins from the most recent DataChanged event, so the
                // assertions see whatever the plot last computed while it drew.
                plot.DataChanged += bins => shown = bins;
                plot.InitialisePlot(well.Well, AppConstants.Logplot.ChartMode.NORMAL, well.Azimuth);
                // The bin count and fill colour are changed after initialisation, and the drawing
                // below uses these settings.
                plot.RosePlotCurveSettings.NumberOfBins = 4;
                plot.RosePlotCurveSettings.FillColor = Color.Red;

                // The depth range 1000 to 1009 spans all ten samples of TestWell's azimuth curve,
                // including the trailing -999.
                using (Bitmap picture = plot.GetBitmapForRange(new BitmapDimensions(200, 2.0), 1000, 1009))
                {
                    // Quarters centred on north, east, south and west: 5, 15 and 355 fall in the
                    // first; the last sample is the null.
                    Assert.Equal(new[] { 3, 2, 3, 1 }, new[] { shown[0].BinPopulation, shown[1].BinPopulation, shown[2].BinPopulation, shown[3].BinPopulation });
                    Assert.Equal(9, shown.TotalBinPopulation);
                    Assert.Equal(1, shown.NullValues);
                    // More than 200 red pixels shows that the petals were filled with FillColor
                    // and not just outlined.
                    Assert.True(Pictures.PixelsOf(picture, Color.Red) > 200);
                }
            }
        }

        /// <summary>
        /// The var-shading service, got as the program gets it, opens the shading dialog on a map
        /// scale through the view manager: OK hands back the edited copy, Cancel returns false.
        /// </summary>
        [Fact]
        public void VarShadingServiceEditsAMapScaleInItsDialog()
        {
            // The TestWell is made only for its side effects: it initialises the package manager
            // and the service container that the shading service comes from.
            using (new TestWell())
            using (var answerer = new Timer { Interval = 50 })
            {
                var service = new FenleVexAPI().GetService<IVarShadingService>();
                var scale = new PolarPlotMapScale(new List<PolarPlotMapRange> { new PolarPlotMapRange(6, 10, Color.Blue), new PolarPlotMapRange(10, 20, Color.Red) });
                var dialogs = new List<string>();
                bool accept = true;
                // A Forms timer ticks through the message loop, and the modal dialog keeps that
                // loop running, so this handler answers the dialog while SelectPolarPlotShading is
                // blocked inside it.
                answerer.Tick += (s, e) =>
                {
                    // The modal forms are copied with ToList first, because clicking a button
                    // closes the form and changes OpenForms while it is being looped over.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        dialogs.Add(open.GetType().FullName);
                        // This sets the second range's upper limit, changing the red range from
                        // 10–20 to 10–25 in the dialog's grid.
                        open.Controls.OfType<DataGridView>().Single().Rows[1].Cells[1].Value = 25d;
                        (accept ? open.AcceptButton : open.CancelButton).PerformClick();
                    }
                };
                answerer.Start();

                // The scale is passed by ref: on OK the service replaces the reference with an
                // edited copy, so the original scale keeps its limit of 20.
                PolarPlotMapScale edited = scale;
                Assert.True(service.SelectPolarPlotShading(null, ref edited, true));
                accept = false;
                PolarPlotMapScale cancelled = scale;
                // On Cancel the call returns false and leaves the ref argument pointing at the
                // original object.
                Assert.False(service.SelectPolarPlotShading(null, ref cancelled));

                Assert.Equal(new[] { "VarShading.TPolarPlotShading", "VarShading.TPolarPlotShading" }, dialogs);
                Assert.Same(scale, cancelled);
                Assert.Equal(20, scale.Ranges[1].UpperLimit);
                Assert.Equal(new[] { 6d, 10, 10, 25 }, edited.Ranges.SelectMany(r => new[] { r.LowerLimit, r.UpperLimit }));
                Assert.Equal(new[] { Color.Blue, Color.Red }, edited.Ranges.Select(r => r.Color));
                // The extent runs from the lowest limit, 6, to the new top, 25, which gives 19.
                Assert.Equal(19, edited.TotalRangeExtent);
            }
        }

        [Fact]
        public void PolarPlotPlacesAPointByAngleAndValue()
        {
            // The plot is docked to fill a 400 by 400 form, so its size and centre come from the
            // form's client area.
            using (var form = new System.Windows.Forms.Form { Width = 400, Height = 400 })
            using (var plot = new PolarPlot.PolarPlot { Dock = System.Windows.Forms.DockStyle.Fill })
            {
                form.Controls.Add(plot);
                // Turning off automatic scaling and fixing the scale at 0 to 100 puts the value 50
                // at exactly half the radius.
                plot.PolarPlotSettings.AutomaticMinimumScale = false;
                plot.PolarPlotSettings.AutomaticMaximumScale = false;
                plot.PolarPlotSettings.ScaleMinimum = 0;
                plot.PolarPlotSettings.ScaleMaximum = 100;
                var data = new PolarPlotData();
                data.AddValue(new SinglePolarPlotValue(new Angle(90), 50, Color.Blue, Color.Blue, 8, PointDrawingStyle.Circle));
                plot.DataCollection.Add(data);
                // The form is shown so that the plot has a handle and its final size before
                // RedrawPlot and DrawToBitmap run.
                form.Show();
                plot.RedrawPlot();
                using (var picture = new Bitmap(plot.Width, plot.Height))
                {
                    plot.DrawToBitmap(picture, new Rectangle(0, 0, plot.Width, plot.Height));

                    // 90 degrees is east of the centre, half the radius out.
                    PointF at = plot.CalculatePoint(new Angle(90), 50);
                    // A precision of 0 compares the coordinates rounded to whole pixels.
                    Assert.Equal(plot.Centre.X + plot.RadiusPixels / 2, at.X, 0);
                    Assert.Equal(plot.Centre.Y, at.Y, 0);
                    // The point is 8 pixels wide and both its line and fill are blue, so the pixel
                    // at its centre must be blue.
                    Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel((int)at.X, (int)at.Y).ToArgb());
                }
            }
        }

        /// <summary>
        /// This empty subclass gives the test an instance of DataSelection to read into.
        /// </summary>
        private class Selection : DataSelection.DataSelection { }

        [Fact]
        public void DataSelectionWrittenUnderACommaCultureReadsItsVerticesUnderAPointCulture()
        {
            // The culture is set for the whole thread, so it is saved here and restored in
            // finally; otherwise later tests on the same thread would inherit en-US.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // en-US reads a point as the decimal mark, while the vertex text is written with
                // commas, so ReadXml must accept the comma form.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                var selection = new Selection();
                using (var reader = System.Xml.XmlReader.Create(new System.IO.StringReader(
                    "<DataSelection><Areas><Area><Id>" + System.Guid.NewGuid() + "</Id><Name>A</Name><Polygons><Polygon><LineColor>-65536</LineColor>" +
                    "<Vertices><Vertex><X>1,5</X><Y>-2,25</Y></Vertex></Vertices></Polygon></Polygons></Area></Areas></DataSelection>")))
                    selection.ReadXml(reader);

                Assert.Equal(new PointF(1.5f, -2.25f), selection.Polygons.Single().Vertices.Single());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void HollowCircleDrawnOnTheCanvasLeavesItsInsideUnfilled()
        {
            using (var picture = new Bitmap(30, 30))
            using (var canvas = new FENVITEC.IP.Kernel.GDITCanvas.TCanvas(picture))
            {
                PointDrawing.DrawPoint(canvas, PointDrawingStyle.Circle_hollow, Pens.Black, Brushes.Red, new PointF(15, 15), 20);

                // The hollow style leaves the red brush unused inside the circle, so the centre
                // keeps the blank bitmap's colour.
                Assert.NotEqual(Color.Red.ToArgb(), picture.GetPixel(15, 15).ToArgb());
            }
        }
    }
}
