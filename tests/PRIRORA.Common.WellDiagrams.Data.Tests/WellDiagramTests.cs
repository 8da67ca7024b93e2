/*
 * Exercises the well diagram model. The tests cover placing tube strings side by side or in a
 * triangle inside the innermost pipe, saving and loading through the persistor, deep cloning, and
 * filtering holes and casing by depth. BuildDiagram supplies the same fixture to every test: one
 * hole, one casing, three tubes and one cement section. Tests that touch the disk use a temporary
 * path and delete it in a finally block.
 */
using System.IO;
using System.Linq;
using PRIRORA.Common.WellDiagrams.Data;
using PRIRORA.Common.WellDiagrams.Data.Completion;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;
using PRIRORA.Common.WellDiagrams.Data.Persistor;
using Xunit;

namespace PRIRORA.Common.WellDiagrams.Data.Tests
{
    public class WellDiagramTests
    {
        // A 9 5/8" casing with two tube strings inside: 2 7/8" in two joined tubes, and 2 3/8".
        private static WellDiagram BuildDiagram()
        {
            var wd = new WellDiagram { Name = "W-1", DepthUnitSymbol = "ft" };
            wd.DrilledSections.Add(new DrilledSection(wd, 0, 2500, 12.25, "Hole"));
            wd.Pipes.Add(new Pipe(wd, 0, 2400, 9.625, 8.681, CylindricalType.Casing, "lb/ft", 47, "Casing", "N80"));
            wd.Tubes.Add(new Tube(wd, 0, 1000, 2.875, 2.441, "lb/ft", 6.5, "Upper", "J55"));
            wd.Tubes.Add(new Tube(wd, 0, 1500, 2.375, 1.995, "lb/ft", 4.7, "Short", "J55"));
            wd.Tubes.Add(new Tube(wd, 1000, 2000, 2.875, 2.441, "lb/ft", 6.5, "Lower", "J55"));
            wd.CementSections.Add(new CementSection(wd, 2000, 2400, "Shoe cement") { Density = 15.8 });
            return wd;
        }

        [Fact]
        public void BuiltDiagramPositionsItsTubeStringsSideBySide()
        {
            var wd = BuildDiagram();

            // The tubes are keyed by description, so every tube in the fixture needs a distinct
            // description.
            var offsets = wd.PositionTubeStrings().ToDictionary(o => o.Tube.Description);

            // Joined tubes form one string and share its offset; the gap is a quarter of the first string.
            Assert.Equal(-1.546875, offsets["Upper"].OffsetX, 6);
            Assert.Equal(-1.546875, offsets["Lower"].OffsetX, 6);
            Assert.Equal(1.796875, offsets["Short"].OffsetX, 6);
            Assert.All(offsets.Values, o => Assert.Equal(0, o.OffsetY));
            // One hole, one casing, three tubes and one cement section make six.
            Assert.Equal(6, wd.CompletionItems.Count());
            // The display name adds the depth range and the depth unit to the description.
            Assert.Equal("Casing (0-2400ft)", wd.Pipes[0].DisplayName);
        }

        [Fact]
        public void ThreeStringsWiderThanTheInnermostPipeGoInATriangle()
        {
            var wd = BuildDiagram();
            // Side by side the three strings span 2.875 + 2.375 + 3.5 = 8.75 inches even without
            // gaps, which is wider than the 8.681 inch inside diameter of the casing.
            wd.Tubes.Add(new Tube(wd, 0, 900, 3.5, 2.992, "lb/ft", 9.3, "Third", "J55"));

            var offsets = wd.PositionTubeStrings().ToDictionary(o => o.Tube.Description);

            // Half of 8.681 less each string's radius; the first string sits straight up.
            Assert.Equal(0, offsets["Upper"].OffsetX);
            // 4.3405 − 1.4375 = 2.903: the first string touches the casing wall at the top.
            Assert.Equal(8.681 / 2 - 2.875 / 2, offsets["Upper"].OffsetY, 6);
            Assert.True(offsets["Short"].OffsetX < 0 && offsets["Short"].OffsetY < 0);
            Assert.True(offsets["Third"].OffsetX > 0 && offsets["Third"].OffsetY < 0);
        }

        [Fact]
        public void SavedDiagramLoadsBackWithItsItemsAndSections()
        {
            var wd = BuildDiagram();
            wd.AddCollar(wd.Pipes[0], "Collar 1", 400, 401);
            // The element IDs are captured before saving so the test can check that loading keeps
            // them.
            var elementIds = wd.Pipes[0].PlotElements.Select(e => e.Id).ToList();
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var persistor = new WellDiagramPersistor(new WellDiagramPersistorTypeProvider());
            try
            {
                string error;
                // When Save fails, the error it reports becomes the assertion message.
                Assert.True(persistor.Save(wd, path, out error), error);
                var loaded = persistor.Load(path, out error);

                Assert.NotNull(loaded);
                Assert.Equal(wd.Id, loaded.Id);
                Assert.Equal(3, loaded.Tubes.Count);
                Assert.Equal(15.8, loaded.CementSections.Single().Density);
                var pipe = loaded.Pipes.Single();
                // The loaded collar refers to the loaded pipe instance itself, not to a copy.
                Assert.Same(pipe, loaded.Collars.Single().EnclosedCylinder);
                // The elements still point at the loaded sections, so none are made again.
                Assert.Equal(elementIds, pipe.PlotElements.Select(e => e.Id).ToList());
                Assert.Equal(2, loaded.PlotSections.Count);
                Assert.Equal(5, loaded.PlotSections[0].Elements.Count(e => e.ElementType == PlotElementType.TwoDimensional));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DeepCloneIsANewDiagramUnlessTheIdIsKept()
        {
            var wd = BuildDiagram();

            var clone = wd.DeepClone();

            // A plain clone gets a new Id, while DeepClone(true) keeps the source Id.
            Assert.NotEqual(wd.Id, clone.Id);
            Assert.Equal(wd.Id, wd.DeepClone(true).Id);
            clone.Pipes[0].OutsideDiameter = 7;
            // Changing the clone's pipe leaves the original unchanged, so the pipes are not
            // shared.
            Assert.Equal(9.625, wd.Pipes[0].OutsideDiameter);
        }

        [Fact]
        public void LoadingSomethingElseGivesNoDiagramAndTheReason()
        {
            var persistor = new WellDiagramPersistor(new WellDiagramPersistorTypeProvider());
            string error;

            // A few bytes that are not a saved diagram make Load return null along with an error
            // message.
            var loaded = persistor.Load(new MemoryStream(new byte[] { 60, 120, 47, 62 }), out error);

            Assert.Null(loaded);
            Assert.False(string.IsNullOrEmpty(error));
        }

        [Fact]
        public void FilterOrdersTheVisibleHoleAndCasingWidestFirst()
        {
            var wd = BuildDiagram();
            var settings = new WellDiagramDisplaySettings();

            var ordered = WellDiagramTrackElementFilter.GetOrderedHolesAndCasing(wd.DrilledSections, wd.Pipes, 2450, 3000, settings, wd);

            // Only the hole reaches below the casing shoe at 2400.
            Assert.Equal(new[] { "Hole" }, ordered.Select(s => s.Description));
            ordered = WellDiagramTrackElementFilter.GetOrderedHolesAndCasing(wd.DrilledSections, wd.Pipes, 0, 3000, settings, wd);
            // Starting at 0 also takes in the casing, and the 12.25 inch hole comes before the
            // 9.625 inch casing.
            Assert.Equal(new[] { "Hole", "Casing" }, ordered.Select(s => s.Description));
        }
    }
}
