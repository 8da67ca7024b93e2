/*
 * Checks that a log-plot track given one-per-zone settings asks its mini plot for one bitmap per
 * zone, and that each rose is binned only from its own zone's samples. NotingMiniPlot sits between
 * the plotter and a real rose plot. It records each requested depth range and then passes the call
 * on. Settings carries the zone set and the editor that the plotter reads. The test records bin
 * populations through the rose plot's DataChanged event, draws the whole track into one bitmap,
 * and then checks the ranges, the populations and the red fill in each zone's band.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting.MiniPlots;
using FENVITEC.IP.Charting.RosePlotCurve.Controls;
using FENVITEC.IP.Charting.WellDiagram;
using Xunit;

namespace FENVITEC.IP.Charting.Tests
{
    public class MiniPlotTests
    {
        /// <summary>A mini plot that notes the depth ranges the track asks it to draw.</summary>
        private class NotingMiniPlot : IMiniPlot, IMiniPlotEditor
        {
            /// <summary>
            /// The plot that does the drawing; every call is passed on to it unchanged.
            /// </summary>
            private readonly IMiniPlot plot;
            /// <summary>
            /// One "top-bottom" entry per GetBitmapForRange call, in call order, which the test
            /// compares with the zone bounds.
            /// </summary>
            public readonly List<string> Ranges = new List<string>();

            public NotingMiniPlot(IMiniPlot plot)
            {
                this.plot = plot;
            }

            public Bitmap GetBitmapForRange(BitmapDimensions dimensions, double topDepth, double bottomDepth)
            {
                // The range is noted before the call is passed on, so it shows up even if the
                // wrapped plot's drawing fails.
                Ranges.Add(topDepth + "-" + bottomDepth);
                return plot.GetBitmapForRange(dimensions, topDepth, bottomDepth);
            }

            public void LoadSettingsFromSingleLineString(string settings) { }
            public void LoadSettingsFromFile(string fileName) { }
            public string SettingsAsSingleLineString { get { return ""; } }
            public string LogPlotHeaderDescription { get { return plot.LogPlotHeaderDescription; } }
            public string LogPlotHeaderSubDescription { get { return plot.LogPlotHeaderSubDescription; } }
            /// <summary>
            /// Returns the wrapper itself, so a caller that reaches the plot through the editor
            /// draws through GetBitmapForRange here and gets noted.
            /// </summary>
            public IMiniPlot MiniPlot { get { return this; } }
            public Control GetControl() { return null; }
            public Control GetQuickSetupControl(IWell well) { return null; }
        }

        /// <summary>A log-plot track's mini-plot settings: one plot a zone.</summary>
        private class Settings : IMiniPlotDrawingSettings
        {
            public Settings(IWell well) { Well = well; }
            public double DisplayEvery { get; set; }
            public DisplayInterval Interval { get; set; }
            public IntervalMarker Marker { get; set; }
            public IMiniPlotEditor MiniPlotEditor { get; set; }
            public PlotType PlotType { get; set; }
            public IWell Well { get; private set; }
            public IZoneSet ZoneSet { get; set; }
            public string ZoneSetName { get; set; }
            public ICurve GridDatumCurve { get; set; }
            public int HorizontalOffset { get; set; }
            public PlotRotation PlotRotation { get; set; }
            public void PublishUpdatedEvent() { }
            public bool IsImageToolMiniPlot() { return false; }
            /// <summary>
            /// A shallow copy: the clone shares the well, zone set and editor with the original.
            /// </summary>
            public object Clone() { return MemberwiseClone(); }
            public void Dispose() { }
        }

        [Fact]
        public void TrackDrawsOneRoseAZoneFromThatZonesSamples()
        {
            using (var well = new TestWell())
            using (var rose = new RosePlotCurvePlot())
            using (var track = new Bitmap(200, 900))
            {
                rose.InitialisePlot(well.Well, AppConstants.Logplot.ChartMode.MINIPLOT, well.Azimuth);
                // The expected populations fit four 90-degree bins with the first centred on
                // north, running from 315 to 45; that is why 355 lands in the lower zone's first
                // bin, the bin that holds 5 and 15 in the upper zone.
                rose.RosePlotCurveSettings.NumberOfBins = 4;
                rose.RosePlotCurveSettings.FillColor = Color.Red;
                var populations = new List<string>();
                // Each DataChanged adds one string of bin counts, so the list ends with one entry
                // per rose drawn, in drawing order.
                rose.DataChanged += bins => populations.Add(string.Join(",", bins.ConvertAll(b => b.BinPopulation)));
                var noting = new NotingMiniPlot(rose);
                var settings = new Settings(well.Well)
                {
                    Interval = DisplayInterval.OnePerZone,
                    ZoneSet = well.Zones,
                    MiniPlotEditor = noting,
                    PlotType = PlotType.CurveRosePlot,
                };

                // 100 pixels a metre over 1000 to 1009.
                MiniPlotPlotter.DrawMiniPlot(WellDiagramRenderer.CreateTrackElementPlotterSettings(900, 1000, 1009, track, well.Well), settings);

                // One request per zone, using exactly the zone bounds 1000-1005 and 1005-1009, in
                // zone order.
                Assert.Equal(new[] { "1000-1005", "1005-1009" }, noting.Ranges);
                // A mini plot leaves out its bottom sample: 5, 15, 95, 100, 185 above 1005; 190,
                // 195, 275, 355 below.
                Assert.Equal(new[] { "2,2,1,0", "1,0,2,1" }, populations);
                // At 100 pixels a metre, depth 1005 sits at row 500, so rows 0 to 499 hold the
                // upper zone's rose and rows 500 to 899 hold the lower one; red in both bands
                // shows each zone got its own filled rose.
                Assert.True(Pictures.PixelsOf(track.Clone(new Rectangle(0, 0, 200, 500), track.PixelFormat), Color.Red) > 20);
                Assert.True(Pictures.PixelsOf(track.Clone(new Rectangle(0, 500, 200, 400), track.PixelFormat), Color.Red) > 20);
            }
        }
    }
}
