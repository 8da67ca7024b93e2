/*
 * Draws a synthetic rotational image through ToolRendererFactory and checks the colours of the
 * resulting bitmap. Scanner writes the same 0 to 35 ramp of samples at every depth and wires an
 * Image360Tool to those curves. Settings asks for a 36-by-20 bitmap over 1000 to 1010 with a
 * blue-to-red palette. Because every row holds the same ramp, colours are expected to rise from
 * left to right and to match between rows. The tests cover static and dynamic colour maps, a
 * depth-shift curve, a renderer that was aborted first, and a tool saved with its well and
 * reopened.
 */
using System.Drawing;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using Xunit;

namespace FENVITEC.IP.ImageAnalysis.Rendering.Tests
{
    public class RenderingTests
    {
        /// <summary>
        /// One sample per pixel column, since the image width in Settings is also Samples.
        /// </summary>
        private const int Samples = 36;

        /// <summary>A rotational imager whose samples rise round the hole, 0 to 35 at every depth.</summary>
        private static Image360Tool Scanner(IWell well)
        {
            var curveSet = well.DefaultCurveSet;
            var image = curveSet.NewArrayCurve("IMG", Samples, 1, false);
            var azimuth = curveSet.NewCurve("HAZI");
            var deviation = curveSet.NewCurve("DEVI");
            // The iterator walks every depth of the default curve set, so the ramp, a zero azimuth
            // and a zero deviation are written at each one.
            var iterator = well.GetCurveDataIterator();
            iterator.SetReferenceCurveSet(curveSet);
            var ramp = new double[Samples];
            for (int i = 0; i < Samples; i++)
                ramp[i] = i;
            while (iterator.MoveNext())
            {
                iterator.XValuesByCurve[image, 1] = ramp;
                iterator.ValueByCurve[azimuth] = 0;
                iterator.ValueByCurve[deviation] = 0;
            }
            var tool = new Image360Tool { Name = "Scanner" };
            tool.Source.Name = "IMG";
            tool.HoleDeviationAzimuth.Name = "HAZI";
            tool.HoleDeviationAngle.Name = "DEVI";
            // Fixup runs after every curve name on the tool is set, and it takes the well that
            // holds those curves.
            tool.Fixup(well);
            return tool;
        }

        private static ToolDrawingSettings Settings(IWell well, ColorMappingTypes mapping)
        {
            // The draw, histogram and overall depth windows all cover the same 1000 to 1010 span,
            // so every row of the bitmap comes from the ramp data.
            var settings = new ToolDrawingSettings
            {
                Well = well,
                ReferenceCurve = well.DefaultCurveSet.DepthCurve,
                TopDepth = 1000, TopDrawDepth = 1000, TopHistogramDepth = 1000,
                BottomDepth = 1010, BottomDrawDepth = 1010, BottomHistogramDepth = 1010,
                ImageSize = new Rectangle(0, 0, Samples, 20),
                ReturnIntermediateProgress = false
            };
            // The colour mapping is the only setting that differs between the renders compared
            // below.
            settings.PaletteSettings.Normalization = mapping;
            for (int i = 0; i < settings.PaletteSettings.Palette.Length; i++)
                settings.PaletteSettings.Palette[i] = i | (255 - i) << 16; // red rising, blue falling, as the palette files hold them
            return settings;
        }

        private static Bitmap Render(IWell well, Tool tool, ColorMappingTypes mapping)
        {
            // The renderer is disposed once it has drawn; the bitmap is returned and outlives it.
            using (var renderer = ToolRendererFactory.Instance.CreateToolRenderer(tool))
                return renderer.DrawNonThreaded(Settings(well, mapping)).Bitmap;
        }

        [Fact]
        public void ToolSamplesAreDrawnThroughStaticAndDynamicColourMaps()
        {
            using (var db = new ImageAnalysisWell())
            {
                var tool = Scanner(db.Well);
                foreach (var mapping in new[] { ColorMappingTypes.Static, ColorMappingTypes.FastHistogram })
                {
                    var bitmap = Render(db.Well, tool, mapping);
                    Assert.Equal(new Size(Samples, 20), bitmap.Size);
                    // Round the hole the samples rise, so the colours run from blue to red.
                    for (int x = 10; x < Samples; x += 5)
                    {
                        Color left = bitmap.GetPixel(x - 5, 10), right = bitmap.GetPixel(x, 10);
                        Assert.True(right.R > left.R && right.B < left.B, mapping + ": " + left + " then " + right);
                        // Row 3 must match row 10, because every depth holds the same ramp.
                        Assert.Equal(right, bitmap.GetPixel(x, 3));
                    }
                }
            }
        }

        [Fact]
        public void ImageShiftedByAnAccelerometerCurveInFeetIsDrawn()
        {
            using (var db = new ImageAnalysisWell())
            {
                var tool = Scanner(db.Well);
                // A 0.5 foot shift at every depth moves whole rows, so the colours round the hole
                // should still rise from left to right.
                var shift = db.Well.DefaultCurveSet.NewCurve("ACCSHIFT");
                shift.Units = "ft";
                var iterator = db.Well.GetCurveDataIterator();
                iterator.SetReferenceCurveSet(db.Well.DefaultCurveSet);
                while (iterator.MoveNext())
                    iterator.ValueByCurve[shift] = 0.5;
                var settings = Settings(db.Well, ColorMappingTypes.Static);
                // Curve depth shifting only takes effect when it is enabled and the curve name is
                // given.
                settings.ToolSettings.EnableCurveDepthShifting = true;
                settings.ToolSettings.DepthShiftCurveName = "ACCSHIFT";

                Bitmap bitmap;
                using (var renderer = ToolRendererFactory.Instance.CreateToolRenderer(tool))
                    bitmap = renderer.DrawNonThreaded(settings).Bitmap;
                Color left = bitmap.GetPixel(5, 10), right = bitmap.GetPixel(30, 10);
                Assert.True(right.R > left.R && right.B < left.B, left + " then " + right);
            }
        }

        [Fact]
        public void ARendererStoppedOnceDrawsTheNextImage()
        {
            using (var db = new ImageAnalysisWell())
            using (var renderer = ToolRendererFactory.Instance.CreateToolRenderer(Scanner(db.Well)))
            {
                // The renderer is aborted before it has drawn anything, and the next draw must
                // still return a result.
                renderer.Abort(false);

                Assert.NotNull(renderer.DrawNonThreaded(Settings(db.Well, ColorMappingTypes.Static)));
            }
        }

        [Fact]
        public void ToolSavedWithItsWellRendersTheSameAfterTheWellIsReopened()
        {
            // Registers the image tool service by type name before the tool is added to the well
            // and saved.
            FENVITEC.IP.Services.Services.Instance.AddService(new ServiceInfo(typeof(IImageToolService), "FENVITEC.IP.ImageAnalysis.Tools.ImageToolService, FENVITEC.IP.ImageAnalysis.Tools"));
            using (var db = new ImageAnalysisWell())
            {
                var tool = Scanner(db.Well);
                var before = Render(db.Well, tool, ColorMappingTypes.Static);
                // Adding the tool to the well's image tool collection is what carries it through
                // SaveAndReopen.
                db.Well.Get<IImageAnalysisCollections>().ImageTools.Add(tool);

                var well = db.SaveAndReopen();
                var loaded = (Tool)well.Get<IImageAnalysisCollections>().ImageTools.Single();
                // The reloaded tool is fixed up against the reopened well, not the old one, before
                // it is drawn.
                loaded.Fixup(well);
                var after = Render(well, loaded, ColorMappingTypes.Static);
                // Every pixel of the 36-by-20 image must match the one drawn before saving.
                for (int x = 0; x < Samples; x++)
                    for (int y = 0; y < 20; y++)
                        Assert.Equal(before.GetPixel(x, y), after.GetPixel(x, y));
            }
        }
    }
}
