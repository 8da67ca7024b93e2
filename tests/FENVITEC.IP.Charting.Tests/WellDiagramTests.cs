/*
 * Tests that render well diagrams over TestWell's 1000–1009 m range. One draws a full diagram and
 * scans a pixel column to find where the brown open hole begins below the casing. One draws into a
 * track offset from the left edge and checks that the canvas transform is restored. One checks
 * that track settings parsed from XML keep accented letters.
 */
using System.Drawing;
using FENVITEC.IP.Charting.WellDiagram;
using PRIRORA.Common.WellDiagrams.Data;
using PRIRORA.Common.WellDiagrams.Data.Completion;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using Xunit;

namespace FENVITEC.IP.Charting.Tests
{
    public class WellDiagramTests
    {
        [Fact]
        public void WellDiagramDrawsTheCasingDownToItsShoeOnly()
        {
            using (var well = new TestWell())
            {
                var diagram = new PRIRORA.Common.WellDiagrams.Data.WellDiagram { Name = "W-1", DepthUnitSymbol = "m" };
                diagram.DrilledSections.Add(new DrilledSection(diagram, 990, 1020, 12.25, "Hole"));
                // The casing stops at 1005 while the hole goes on to 1020, so brown open hole
                // shows below 1005 inside the drawn range.
                diagram.Pipes.Add(new Pipe(diagram, 990, 1005, 9.625, 8.681, CylindricalType.Casing, "lb/ft", 47, "Casing", "N80"));
                diagram.Tubes.Add(new Tube(diagram, 990, 1009, 2.875, 2.441, "lb/ft", 6.5, "Tubing", "J55"));
                var settings = new WellDiagramDisplayExportSettings(well.Well);
                Assert.Equal(1000, settings.TopDepth);
                Assert.Equal(1009, settings.BottomDepth);

                using (Bitmap picture = WellDiagramRenderer.GenerateWellDiagramImage(well.Well, diagram, settings, 450, 150))
                {
                    // 50 pixels a metre. A quarter of the way across lies inside the casing (blue-grey)
                    // down to its shoe at 1005, row 250, and the open hole (brown) below it.
                    int x = picture.Width / 4, shoe = 0;
                    // This walks down column x from the top until it meets the first brown pixel.
                    // If there is none, shoe ends at the picture height and fails the range check.
                    while (shoe < picture.Height && !Brown(picture.GetPixel(x, shoe)))
                        shoe++;
                    // The shoe is allowed to sit 5 pixels either side of row 250, which is (1005 −
                    // 1000) × 50.
                    Assert.InRange(shoe, 245, 255);
                    // Row 400 is depth 1008, below the shoe, so it must already be open hole.
                    Assert.True(Brown(picture.GetPixel(x, 400)));
                    // The tubing runs the whole way down the middle.
                    Assert.False(Brown(picture.GetPixel(picture.Width / 2, 400)));
                }
            }
        }

        [Fact]
        public void DrawingADiagramInATrackAwayFromTheLeftEdgeLeavesTheCanvasUnshifted()
        {
            using (var well = new TestWell())
            using (var picture = new Bitmap(190, 450))
            {
                var diagram = new PRIRORA.Common.WellDiagrams.Data.WellDiagram { Name = "W-1", DepthUnitSymbol = "m" };
                diagram.Pipes.Add(new Pipe(diagram, 990, 1005, 9.625, 8.681, CylindricalType.Casing, "lb/ft", 47, "Casing", "N80"));
                var track = WellDiagramRenderer.CreateTrackElementPlotterSettings(450, 1000, 1009, picture, well.Well);
                // Moving the track 40 pixels to the right makes the plotter draw away from the
                // canvas origin.
                track.Boundaries = new Rectangle(40, 0, 150, 450);
                var canvas = (FENVITEC.IP.Kernel.GDITCanvas.TCanvas)track.Canvas;
                using (var plotter = new WellDiagramTrackElementPlotter(diagram, new WellDiagramDisplayExportSettings(well.Well).WellDiagramDisplaySettings,
                    track, new PaletteCache(well.Profile), WellDiagramRenderingPreferencesFactory.GetRenderingPreferencesForDiagram(diagram)))
                {
                    plotter.Draw();

                    // An identity transform after Draw means any offset used to reach the track
                    // was undone before returning.
                    Assert.True(canvas.Graphics.Transform.IsIdentity);
                }
            }
        }

        [Fact]
        public void TrackSettingsReadFromATextWithAccentedLettersKeepThem()
        {
            // The settings are serialised with a plain ASCII name, and the accented name is
            // swapped into the XML text so that parsing meets non-ASCII letters.
            string xml = FENVITEC.IP.Utils.PlotFriendlyXmlSerialization.SerializeAsXML(new WellDiagramTrackSettings { WellDiagramName = "NAME" });

            var settings = WellDiagramTrackSettings.ParseFromXml(xml.Replace("NAME", "Bohrung Süd"));

            Assert.Equal("Bohrung Süd", settings.WellDiagramName);
        }

        private static bool Brown(Color c)
        {
            // A pixel counts as brown when red exceeds blue by more than 40; for example, R 150
            // and B 100 qualifies, while the blue-grey casing does not.
            return c.R > c.B + 40;
        }
    }
}
