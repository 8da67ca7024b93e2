/*
 * Checks how the database-backed field model builds the 3-D engine's wells from a file-based well
 * database. The constructor makes a fresh database with two wells, each with a curve set from 1000
 * to 1100, then saves and closes it, so each test reopens it from disk. Dispose cleans up the
 * engine and deletes the folder. One test hands an open database and per-well settings to the
 * field: a diagram, a tool and a pick set, all for W-1 only. It then sets the field up in the
 * engine. The other test lets the field open the database itself from its settings.
 */
using System;
using System.IO;
using System.Linq;
using FENVITEC.Engine3D;
using FENVITEC.FieldModel.Settings;
using FENVITEC.IP.API;
using FENVITEC.IP.DBFieldModel;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using PRIRORA.Common.WellDiagrams.Data;
using PRIRORA.Common.WellDiagrams.Data.Completion;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using Xunit;

namespace FENVITEC.IP.DBFieldModel.Tests
{
    /// <summary>
    /// The field model of a file-based well database, built as the 3D engine shows it.
    /// </summary>
    public class DbFieldTests : IDisposable
    {
        /// <summary>
        /// A fixed panel handle; AddModelViewer and SetUp must get the same value so they refer to
        /// one viewer.
        /// </summary>
        private static readonly IntPtr panel = new IntPtr(3901);
        /// <summary>
        /// A new folder per test instance, so tests never share a database.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dbfield-" + Guid.NewGuid().ToString("N"));
        private readonly FenleVexAPI api = new FenleVexAPI();

        public DbFieldTests()
        {
            var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(folder);
            string error;
            Assert.True(connection.CreateDatabase(out error), error);
            var database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            Assert.True(database.Connect());
            var wells = new[] { database.NewWell("W-1"), database.NewWell("W-2") };
            foreach (var well in wells)
                well.NewCurveSet("MAIN", 1000, 1100, 0.5);
            Assert.True(database.SaveWells(wells));
            database.Close(false);
        }

        public void Dispose()
        {
            // The engine is cleaned up first, and then the folder is removed with everything in
            // it.
            Coin3dWrapper.CleanUp();
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void TheEngineBuildsWellsWellboresDiagramsToolsAndPicksFromTheDatabase()
        {
            // This time the database is opened by its folder path rather than through a
            // connection, reading back what the constructor saved.
            var database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(folder);
            Assert.True(database.Connect());
            var w1 = database.Wells.Single(w => w.Name == "W-1");
            // The field names its wells this way, and the per-well settings below are keyed by the
            // same string.
            string wellName = DbWell.FormatWellName(w1.DisplayName, w1.DatabaseNumber);

            var diagram = new WellDiagram { Name = "Completion", DepthUnitSymbol = "ft" };
            diagram.Pipes.Add(new Pipe(diagram, 0, 1050, 9.625, 8.681, CylindricalType.Casing, "lb/ft", 47, "Casing", "N80"));
            diagram.Tubes.Add(new Tube(diagram, 0, 1000, 2.875, 2.441, "lb/ft", 6.5, "Tubing", "J55"));
            // The pick set holds one surface type, bedding, and no picks are added to it here.
            var tool = new AcousticTool();
            var pickSet = new ImagePickSet();
            var bedding = new SurfaceType(DataTypes.Bedding, pickSet);
            pickSet.DataTypes.Add(bedding.ID, bedding);

            var settings = new DbModelSettings();
            settings.SetCurrentWellDiagram(wellName, diagram);
            settings.SetCurrentTool(wellName, tool);
            settings.SetCurrentPickSet(wellName, pickSet);
            // A DepthUnitSymbol of ft matches the diagram's depth unit.
            var field = new DbField(database) { ModelSettings = settings, DepthUnitSymbol = "ft" };

            // A viewer is registered for the panel before SetUp builds the field into it.
            Coin3dWrapper.Instance(true).AddModelViewer(panel, IntPtr.Zero);
            Coin3dWrapper.Instance().SetUp(panel, field, new ViewerSettings());

            Assert.Equal(new[] { wellName, DbWell.FormatWellName("W-2", database.Wells.Single(w => w.Name == "W-2").DatabaseNumber) },
                field.Wells.Select(w => w.Name).OrderBy(n => n));
            // Only a well with a current tool gets a wellbore, spanning its depth curve.
            var well = field.Wells.Single(w => w.Name == wellName);
            // W-2 had no current tool, so it has no wellbore.
            Assert.Null(field.Wells.Single(w => w != well).Wellbore);
            // The wellbore spans the curve set made in the constructor, from 1000 to 1100.
            Assert.Equal(new[] { 1000d, 1100 }, new[] { well.Wellbore.DepthTop, well.Wellbore.DepthBottom });
            // Diameters come in feet, the model's unit, from the diagram's inches.
            Assert.Equal(9.625 / 12, well.WellDiagram.Pipes.Single().DiameterOutside, 6);
            // Only the first word of the name is checked; the field's tube name carries more after
            // a space.
            Assert.Equal("Tubing", well.WellDiagram.Tubes.Single().Name.Split(' ')[0]);
            Assert.NotNull(well.Wellbore.CurrentTool.Image);
            // One pick comes back carrying the bedding type's name.
            Assert.Equal(bedding.Name, well.Wellbore.CurrentPickSet.Picks.Single().DataTypeName);
            Assert.True(field.HasWellDiagram && field.HasImageToolData && field.HasPickData);
        }

        [Fact]
        public void WithoutADatabaseTheFieldOpensTheOneItsSettingsName()
        {
            var field = new DbField();
            // Only the location is given; the field opens the database there on its own.
            field.Initialise(new DbModelSettings { DataBaseLocation = folder });

            Assert.Equal(2, field.Wells.Count());
            // No diagram was set in these settings, so none is reported.
            Assert.False(field.HasWellDiagram);
        }
    }
}
