/*
 * Checks the general-purpose building blocks: command-line argument parsing, set-once 2D points
 * and growable rectangles, a collection removal extension, the indexed colour palette, project
 * settings read from XML, and a licence provider. The tests are independent of each other. Only
 * the project XML test touches disk: it writes a temporary file and deletes it in a finally block.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Callemex.Configuration;
using Callemex.Geometry;
using Callemex.Security;
using Xunit;

namespace Callemex.Tests
{
    public class BasicsTests
    {
        [Fact]
        public void ArgumentsTakeSwitchesValuesAndFlags()
        {
            // Covers the accepted forms: a switch followed by a separate value, a quoted value
            // with its quotes stripped, "--name:value" where only the first colon splits, and
            // "/name=value". A bare switch is stored as "true". Lookups ignore case, and for the
            // repeated author switch the first value is kept.
            var arguments = new Arguments(new[] { "-project", "'north field.tks'", "--mode:edit:all", "/Quiet", "/author=7", "/author=8", "-last" });

            Assert.Equal("north field.tks", arguments["PROJECT"]);
            Assert.Equal("edit:all", arguments["mode"]);
            Assert.Equal("true", arguments["quiet"]);
            Assert.Equal("7", arguments["author"]);
            Assert.Equal("true", arguments["last"]);
            Assert.False(arguments.ContainsKey("missing"));
        }

        [Fact]
        public void PointsAreSetOnceAndRectanglesGrowToTheirPoints()
        {
            var point = new Point2D(1.5, -2);
            // X can be set only once, and the constructor has already set it, so this assignment
            // throws.
            Assert.Throws<InvalidOperationException>(() => point.X = 3);
            // The type converter parses the ToString output back into an equal point.
            Assert.Equal(point, TypeDescriptor.GetConverter(typeof(Point2D)).ConvertFrom(point.ToString()));
            // This is equality within a tolerance: 1.5 and 1.6 differ by 0.1, which is inside 0.2.
            Assert.True(point.Equals(new Point2D(1.6, -2), 0.2));

            // The arguments read as min X, max X, min Y, max Y. Adding (-2, 8) lowers min X to -2
            // and raises max Y to 8, and the other bounds stay.
            var bounds = Rectangle.GetMinMaxRectangle(0, 10, 0, 5);
            bounds.UpdateBounds(new Point2D(-2, 8));
            Assert.Equal(Rectangle.GetMinMaxRectangle(-2, 10, 0, 8), bounds);
            // A negative size argument throws ArgumentException.
            Assert.Throws<ArgumentException>(() => new Rectangle(0, 0, -1, 1));

            // The lines are given as 200 and 100 and come back ordered as 100 to 200. Crosslines 5
            // to 50 pass through unchanged.
            var survey = new Survey3DGeometry(200, 100, 5, 50, 1, 2);
            Assert.Equal(new[] { 100.0, 200, 5, 50 }, new[] { survey.FirstLine, survey.LastLine, survey.FirstCrossLine, survey.LastCrossLine });
        }

        [Fact]
        public void TwoMissingRectanglesAreEqual()
        {
            Rectangle none = null;

            // The overloaded operators accept a null left operand and treat null compared with
            // null as equal.
            Assert.True(none == null);
            Assert.False(none != null);
        }

        [Fact]
        public void RemoveAllKeepsTheOrderOfTheItemsLeft()
        {
            var items = new Collection<string> { "a", "b", "a", "c" };

            // RemoveAll returns the number of items it removed.
            Assert.Equal(1, items.RemoveAll(i => i == "c"));
            Assert.Equal(new[] { "a", "b", "a" }, items);
        }

        [Fact]
        public void PaletteMatchesNamesAndNearestColors()
        {
            // An RGB triple resolves to a named colour. Index 64 resolves to DefaultColor.
            Assert.Equal(ColorName.Orange, new IndexedColor(250, 130, 5).Name);
            Assert.Equal(ColorName.DefaultColor, new IndexedColor(64).Name);
            var tan = IndexedColor.GetColorRgba(ColorName.Tan);
            Assert.Equal(new byte[] { 233, 208, 168, 255 }, new[] { tan.R, tan.G, tan.B, tan.A });
        }

        [Fact]
        public void ProjectXmlTakesTheNewestCompleteVersion()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                // Settings are stored per version under suffixed elements (_83, _84). The reader
                // takes 8.4, the newest version with a full set of entries, and maps the LocalORA
                // driver to Oracle.
                File.WriteAllText(path, "<Project><DriverIdentifier_83>SQLServer</DriverIdentifier_83><ProjectGUID_83>g83</ProjectGUID_83>" +
                    "<Connect_83>old</Connect_83><DriverIdentifier_84>LocalORA</DriverIdentifier_84><ProjectGUID_84>g84</ProjectGUID_84>" +
                    "<Connect_84>orahost</Connect_84><Schema_84>KINGDOM</Schema_84><Database_84>R&D</Database_84></Project>");

                // Given the project's .tks path, the reader opens the .xml file of the same name.
                var project = new ProjectXml(Path.ChangeExtension(path, "tks"));

                Assert.Equal("8.4", project.Version);
                Assert.Equal(ProviderType.Oracle, project.DBType);
                Assert.Equal(new[] { "g84", "orahost", "KINGDOM", "R&D" }, new[] { project.Guid, project.Server, project.SchemaName, project.Database });
                Assert.Empty(project.Users);

                // A file holding only a driver entry has no complete version, and reading it
                // throws InvalidOperationException.
                File.WriteAllText(path, "<Project><DriverIdentifier_84>SQLServer</DriverIdentifier_84></Project>");
                Assert.Throws<InvalidOperationException>(() => new ProjectXml(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Marked with the Kingdom data service licence provider, so LicenseManager consults that
        /// provider for this type.
        /// </summary>
        [LicenseProvider(typeof(KingdomDataServiceLicenseProvider))]
        private class LicensedService
        {
        }

        [Fact]
        public void LicenceIsRefusedWithoutALicenceResource()
        {
            // No licence resource exists in the test run, so the licence is not valid.
            Assert.False(LicenseManager.IsValid(typeof(LicensedService)));
        }
    }
}
