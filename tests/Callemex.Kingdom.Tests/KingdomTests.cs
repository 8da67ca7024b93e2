/*
 * Tests of the Kingdom project layer, run against a real SQLite database kept in a fresh folder
 * under the temporary path. Each test gets its own instance and folder: the constructor creates it
 * and Dispose deletes it with everything written there. Most tests go through OpenSQLiteProject,
 * which does the setup in a fixed order: point DataDirectory at the folder, create the project,
 * seed rows with plain SQL, write the .tksx, open the project and log on. Queries, depth
 * conversion, list building and MicroSeismic saving and export are then checked against those
 * seeded rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Callemex;
using Callemex.Configuration;
using Callemex.Entities;
using Callemex.ServiceModel.Dto;
using GARRALIN.KingdomProjectInfo;
using Xunit;

namespace CallemexKingdom.Tests
{
    public class KingdomTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance gets its own folder
        /// name.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public KingdomTests()
        {
            Directory.CreateDirectory(_folder);
        }

        /// <summary>
        /// Deletes recursively, which removes the database, the project files and any exported
        /// workbook the test wrote.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void ANewProjectIsMarkedWithTheKingdom2015VersionAndGetsTheTablesOfTheSQLiteModels()
        {
            // DataDirectory is set before ProjectFactory.CreateNew, here and in OpenSQLiteProject,
            // so the created database ends up in this test's folder where kingdom.db is opened
            // below.
            AppDomain.CurrentDomain.SetData("DataDirectory", _folder);

            ProjectFactory.CreateNew(_folder);

            Assert.Equal(KingdomVersions.Kingdom2015.ToString(), File.ReadAllText(Path.Combine(_folder, "version.txt")));
            // The SSDL storage models are read as embedded resources of this assembly, so the test
            // follows whatever tables the models declare.
            var models = Assembly.Load("Callemex.Entities.Data");
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(_folder, "kingdom.db")))
            {
                connection.Open();
                foreach (var model in new[] { "KingdomContext.SQLite.ssdl", "CommonContext.SQLite.ssdl" })
                {
                    // Each EntityType element of a storage model describes one table, named by its
                    // Name attribute.
                    foreach (var table in XDocument.Load(models.GetManifestResourceStream(model)).Root.Elements().Where(e => e.Name.LocalName == "EntityType"))
                    {
                        // The third restriction filters the schema rows to the columns of the
                        // table with this name.
                        var columns = connection.GetSchema("Columns", new[] { null, null, table.Attribute("Name").Value }).Rows.Cast<System.Data.DataRow>();
                        // Assert.Equal compares the sequences in order, so the table's columns
                        // must match the model's properties in both name and position.
                        Assert.Equal(table.Elements().Where(e => e.Name.LocalName == "Property").Select(p => p.Attribute("Name").Value), columns.Select(c => (string)c["COLUMN_NAME"]));
                    }
                }
            }
        }

        [Fact]
        public void AProjectDescribedOnlyByItsXmlIsConvertedAndOpensOnItsOracleSchema()
        {
            // An older project has only the .xml description beside its .tks file; opening it
            // writes the .tksx that the project then reads.
            var tks = Path.Combine(_folder, "North.tks");
            // The description names an Oracle driver, a connection, the schema north and a
            // database, but no .tksx is written beside it.
            File.WriteAllText(Path.ChangeExtension(tks, ".xml"),
                "<Project><DriverIdentifier_84>LocalORA</DriverIdentifier_84><ProjectGUID_84>" + Guid.NewGuid() +
                "</ProjectGUID_84><Connect_84>dbhost</Connect_84><Schema_84>north</Schema_84><Database_84>KDB</Database_84></Project>");

            using (var project = new Project(tks, false))
            {
                Assert.True(File.Exists(Path.ChangeExtension(tks, ".tksx")));
                Assert.Equal(_folder, project.ProjectDirectory);
                Assert.Equal(ProviderType.Oracle, project.ProjectProviderType);
                // The prefix is the schema name with a dot added, "north" becoming "north.".
                Assert.Equal("north.", project.TablePrefix);
                // No LogOn call is made here, so no author directory is known yet.
                Assert.False(project.IsLoggedOn);
                Assert.Null(project.AuthorDirectory);
            }
        }

        [Fact]
        public void TheLoggedOnAuthorsKingdomQueriesTheProjectDatabase()
        {
            using (var project = OpenSQLiteProject())
            {
                var kingdom = project.GetKingdom();

                // PUBLIC is seeded as author 1.
                Assert.Equal(1, project.PublicAuthorId);
                // The author directory is the project folder joined with the PathLocator of the
                // author Jo, found from the lower-case name "jo" passed to LogOn.
                Assert.Equal(Path.Combine(_folder, "JoDir"), project.AuthorDirectory);
                // Of the seeded counties Harris, Brazoria and Hale, only two start with "H". The
                // names are sorted because the query's order is not part of the check.
                Assert.Equal(new[] { "Hale", "Harris" }, kingdom.Get<County>(c => c.Name.StartsWith("H")).Select(c => c.Name).OrderBy(n => n));
            }
        }

        [Fact]
        public void AVerticalBoreholesMeasuredDepthsAreItsVerticalDepthsBelowTheSeismicDatum()
        {
            using (var project = OpenSQLiteProject())
            {
                var kingdom = project.GetKingdom();
                var md = new ReadOnlyCollection<float>(new[] { 1000f, 1500f });

                // No deviation survey rows are seeded for borehole 7, so it counts as vertical.
                Assert.False(kingdom.IsDeviatedBorehole(7));
                // For a vertical borehole the very collection passed in comes back, not a copy.
                Assert.Same(md, kingdom.MDToTVD(7, md));
                // Seismic datum 100 less the well's KB elevation 25.
                Assert.Equal(new[] { 1075f, 1575f }, kingdom.MDToTVDSeismic(7, md));
            }
        }

        [Fact]
        public void MicroSeismicPointSetsAreSavedInTheProjectAndExportedToExcel()
        {
            // Two rows, each holding one value for the single attribute X.
            var pointSet = new EventPointSet { Name = "Stage 1" };
            pointSet.EventPointAttributeMetadata.Add(new EventPointAttributeMetadata { Name = "X" });
            pointSet.EventPointRows.Add(new EventPointRow { EventPointAttributes = new Collection<double?> { 1.5 } });
            pointSet.EventPointRows.Add(new EventPointRow { EventPointAttributes = new Collection<double?> { 2.5 } });

            using (var project = OpenSQLiteProject())
            {
                var kingdom = project.GetKingdom();
                var workbook = Path.Combine(_folder, "stage1.xlsx");

                // An empty string is the expected reply of a save that succeeds.
                Assert.Equal(string.Empty, kingdom.SaveMicroSeismicPointsetData(pointSet));
                Assert.Equal("Stage 1", kingdom.GetAllMicroSeismicPointsSets().Single().Name);
                Assert.Equal(new[] { "X" }, kingdom.GetAttributeNames("Stage 1"));
                // With the arguments 1 and 5, only the second of the two stored rows comes back,
                // with its value 2.5.
                Assert.Equal(2.5, kingdom.GetDataRows("Stage 1", null, 1, 5).Single().EventPointAttributes.Single());
                Assert.Equal(string.Empty, kingdom.ExcelExportEventPointData(workbook, "Stage 1", null));
                // A non-empty file shows the workbook was actually written.
                Assert.True(new FileInfo(workbook).Length > 0);
            }
        }

        [Fact]
        public void TheExportedSheetNamesItsCellsByColumnLetterAndWritesDatesInvariantly()
        {
            var pointSet = new EventPointSet { Name = "Stage 2" };
            pointSet.EventPointAttributeMetadata.Add(new EventPointAttributeMetadata { Name = "X" });
            pointSet.EventPointAttributeMetadata.Add(new EventPointAttributeMetadata { Name = "TIMESTAMP" });
            var row = new EventPointRow();
            row.SetEventPointAttributes(new Collection<double?> { 1.5, 43831.5 });
            pointSet.EventPointRows.Add(row);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // German formatting uses a comma as the decimal separator, so a value written with the
            // thread's culture would not read "43831.5".
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                using (var project = OpenSQLiteProject())
                {
                    var kingdom = project.GetKingdom();
                    var workbook = Path.Combine(_folder, "stage2.xlsx");

                    Assert.Equal(string.Empty, kingdom.SaveMicroSeismicPointsetData(pointSet));
                    Assert.Equal(string.Empty, kingdom.ExcelExportEventPointData(workbook, "Stage 2", null));
                    using (var document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(workbook, false))
                    {
                        var cells = document.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>().ToList();

                        // Cells come back in row-major order. Row 1 holds a single cell, and rows
                        // 2 and 3 hold one cell for each of the two attributes, in columns A and
                        // B.
                        Assert.Equal(new[] { "A1", "A2", "B2", "A3", "B3" }, cells.Select(c => c.CellReference.Value));
                        // cells[4] is B3, the TIMESTAMP value of the only row.
                        Assert.Equal("43831.5", cells[4].CellValue.Text);
                    }
                }
            }
            finally
            {
                // Restored in finally so a failing assertion does not leave the thread on the
                // German culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ADeviationLookupStillWorksAfterAQuery()
        {
            // Each query refreshes the query context; the Kingdom's own lookups keep the first one.
            using (var project = OpenSQLiteProject())
            {
                var kingdom = project.GetKingdom();

                Assert.NotEmpty(kingdom.Get<County>(c => c.Name.StartsWith("H")));
                // This lookup runs after the query above has refreshed the query context.
                Assert.False(kingdom.IsDeviatedBorehole(7));
            }
        }

        [Fact]
        public void SavingAnEditedBoreholeKeepsItsWellsActiveBorehole()
        {
            // The well North has the boreholes 7 and 9, with 9 active; renaming 7 leaves 9 active.
            using (var project = OpenSQLiteProject())
            {
                // Borehole 9 is inserted under well 5 with plain SQL after the project is open, so
                // the Kingdom sees it only through the database.
                using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(_folder, "kingdom.db")))
                {
                    connection.Open();
                    var command = connection.CreateCommand();
                    command.CommandText = "INSERT INTO T_Borehole (Id, WellId, Name) VALUES (9, 5, 'B-9');";
                    command.ExecuteNonQuery();
                }
                var kingdom = (Kingdom)project.GetKingdom();
                var well = kingdom.Get<Well>(w => w.Id == 5).Single();
                var borehole = kingdom.Get<Borehole>(b => b.Id == 7).Single();
                // Both entities are handed to the Kingdom so the pre-save step processes them
                // together.
                kingdom.AddObject(well);
                kingdom.AddObject(borehole);
                well.ActiveBoreholeId = 9;
                borehole.Name = "B-7 renamed";

                // Runs the processing that comes before a save, without writing anything.
                kingdom.PreProcess();

                Assert.Equal(9, well.ActiveBoreholeId);
            }
        }

        [Fact]
        public void TheWellListHoldsTheWellsWithBoreholes()
        {
            using (var project = OpenSQLiteProject())
            {
                // The seed has two wells, North and South, and each has one borehole.
                var wells = project.GetKingdom().GetWellList().Children;

                Assert.Equal(new[] { 5, 6 }, wells.Select(w => w.Id));
                Assert.Equal(new[] { "North", "South" }, wells.Select(w => w.Name));
            }
        }

        [Fact]
        public void TheBoreholeListNamesEachBoreholeByItsWell()
        {
            using (var project = OpenSQLiteProject())
            {
                var boreholes = project.GetKingdom().GetBoreholeList().Children;

                Assert.Equal(new[] { 7, 8 }, boreholes.Select(b => b.Id));
                // Each entry carries its well's name, not the borehole's own name such as B-7.
                Assert.Equal(new[] { "North", "South" }, boreholes.Select(b => b.Name));
            }
        }

        [Fact]
        public void TheCurvesOfTheBoreholesAreListedOnceEach()
        {
            using (var project = OpenSQLiteProject())
            {
                // Log data rows 11 and 12 both use curve name 3, yet GR is expected once. The ids
                // listed are curve-name ids, not log data ids.
                var curves = project.GetKingdom().GetLogDataNameAndId(new List<int> { 7, 8 });

                Assert.Equal(new[] { "3 GR", "4 RHOB" }, curves.Select(c => c.Id + " " + c.Name).OrderBy(c => c));
            }
        }

        [Fact]
        public void TheStratColumnsAreTheStratColumnFilesOfTheProjectFolder()
        {
            // North.xml has a Project root, so it must not be counted as a strat column, while
            // Tertiary.xml has the strat column root.
            File.WriteAllText(Path.Combine(_folder, "North.xml"), "<Project/>");
            File.WriteAllText(Path.Combine(_folder, "Tertiary.xml"), "<TKS_Stratagraphic_Column><Version>1</Version><Author>Jo</Author><Formation_Top_List>" +
                "<Formation_Top><Formation_Top_Name>Frio</Formation_Top_Name><Formation_Top_ID>4</Formation_Top_ID></Formation_Top>" +
                "<Formation_Top><Formation_Top_Name>Yegua</Formation_Top_Name><Formation_Top_ID>9</Formation_Top_ID></Formation_Top></Formation_Top_List></TKS_Stratagraphic_Column>");

            // The variable is typed IProject, so these calls resolve through that interface.
            using (IProject project = OpenSQLiteProject())
            {
                Assert.Equal(new[] { "Tertiary" }, project.GetStratColumnNames());
                // The formation top ids come in the order they appear in the file, Frio 4 before
                // Yegua 9.
                Assert.Equal(new[] { 4, 9 }, project.GetFormationTopsInStratColumn("Tertiary"));
            }
        }

        [Fact]
        public void TheLoggedOnAuthorsFormationTopsComeFirst()
        {
            using (var project = OpenSQLiteProject())
            {
                // Jo is author 2 and is logged on, so Jo comes before PUBLIC, author 1.
                Assert.Equal(new[] { 2, 1 }, project.GetFormationTopAuthorPriority());
            }
        }

        /// <summary>
        /// A new project whose database is SQLite (chosen by the settings in App.config), with two
        /// authors, three counties, the wells North (KB elevation 25) and South with the vertical
        /// boreholes 7 and 8 (under the lease Lee and the operator Acme), the GR curve of both and
        /// the RHOB curve of 8, opened by the author Jo.
        /// </summary>
        private Project OpenSQLiteProject()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", _folder);
            ProjectFactory.CreateNew(_folder);
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(_folder, "kingdom.db")))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // Borehole 7 has no lease or operator while borehole 8 has both. Borehole 8 has
                // the GR and RHOB curves and borehole 7 only GR.
                command.CommandText =
                    "INSERT INTO T_Author (Id, Name, PathLocator) VALUES (1, 'PUBLIC', 'Public'), (2, 'Jo', 'JoDir');" +
                    "INSERT INTO T_RefCounty (Id, Name) VALUES (1, 'Harris'), (2, 'Brazoria'), (3, 'Hale');" +
                    "INSERT INTO T_Well (Id, Name, KBElevation) VALUES (5, 'North', 25), (6, 'South', 30);" +
                    "INSERT INTO T_LeaseName VALUES (1, 'Lee', 'L'); INSERT INTO T_WellOperator VALUES (1, 'Acme', 'A');" +
                    "INSERT INTO T_Borehole (Id, WellId, Name, BottomDepth, LeaseNameId, OperatorId) VALUES (7, 5, 'B-7', 1500, NULL, NULL), (8, 6, 'B-8', 2000, 1, 1);" +
                    "INSERT INTO T_LogCurveName VALUES (3, 'GR'), (4, 'RHOB');" +
                    "INSERT INTO T_LogData (Id, BoreholeId, LogCurveNameId) VALUES (11, 7, 3), (12, 8, 3), (13, 8, 4);";
                // All the INSERT statements are sent as one batch in a single command.
                command.ExecuteNonQuery();
            }

            var tks = Path.Combine(_folder, "North.tks");
            // The seismic datum of 100 is the one used in the MD to TVD seismic expectation.
            ProjectTksx.WriteTksxFile(new ProjectTksx { SeismicDatum = 100, DatabaseInfo = new DatabaseInfo { Provider = ProviderType.Sql, DataSource = "kingdom.db" } }, tks);
            var project = new Project(tks, false);
            // Logging on before returning means every caller starts with an author directory and
            // author priorities.
            project.LogOn("jo");
            return project;
        }

        [Fact]
        public void AnEventPointSetIsStoredAsHeadersWithOneAttributeColumnEach()
        {
            // Saving a MicroSeismic point set converts the transfer object into its stored form:
            // one header for the events (and one for a pressure curve), the row values turned into
            // one value column per attribute, and each subset into indices of events.
            var pointSet = new EventPointSet { Name = "Stage 1", TDCurveWellId = 12 };
            pointSet.EventPointAttributeMetadata.Add(new EventPointAttributeMetadata { Name = "X" });
            pointSet.EventPointAttributeMetadata.Add(new EventPointAttributeMetadata { Name = "Y" });
            pointSet.EventPointRows.Add(new EventPointRow { EventPointAttributes = new Collection<double?> { 1, 10 } });
            pointSet.EventPointRows.Add(new EventPointRow { EventPointAttributes = new Collection<double?> { 2, null } });
            pointSet.PressureCurve = new EventPointSet { Name = "Pressure" };

            // The conversion is static and needs no project or database.
            var stored = Callemex.Kingdom.ConvertEventPointSetDtoToEntities(pointSet);

            Assert.Equal("Stage 1", stored.Name);
            // TDCurveWellId is carried over as the stored set's TimeDepthId.
            Assert.Equal(12, stored.TimeDepthId);
            var events = stored.PointSetHeaders.Single(h => h.TypeInt == (int)PointSetType.EventType);
            Assert.Equal(new[] { "X", "Y" }, events.PointSetAttributes.Select(a => a.Name));
            // Row values are turned into attribute columns: Y holds 10 from the first row and null
            // from the second.
            Assert.Equal(new double?[] { 10, null }, events.PointSetAttributes[1].Values);
            // One event date is kept for each of the two rows.
            Assert.Equal(2, events.EventPointDate.Count);
            // The pressure curve gets a header of its own, separate from the event header.
            Assert.Single(stored.PointSetHeaders, h => h.TypeInt == (int)PointSetType.PressureCurveType);
        }

        [Fact]
        public void AQueryWrittenOnTheEntityFiltersTheStoredObjects()
        {
            // Get<T> builds a chain of query steps on the entity type; each step is applied to the
            // stored objects of the project database, here a list of stored boreholes.
            var stored = new[]
            {
                new GARRALIN.Kingdom.POCO.Borehole { Id = 1, Name = "A-1" },
                new GARRALIN.Kingdom.POCO.Borehole { Id = 2, Name = "B-7" },
                new GARRALIN.Kingdom.POCO.Borehole { Id = 3, Name = "B-9" }
            };
            // Each Where or Distinct call links a new step to the one before through Previous.
            var query = new KingdomQueryable<Borehole>().Where(b => b.Name.StartsWith("B")).Where(b => b.Id != 3).Distinct();
            var context = new ExecutableContext<GARRALIN.Kingdom.POCO.Borehole> { ObjectSet = stored.AsQueryable() };

            // Steps run oldest first, from the root through the two filters to Distinct. OfType
            // drops any link in the chain that is not a KingdomQueryableBase<Borehole>.
            foreach (var step in new[] { query.Previous.Previous.Previous, query.Previous.Previous, query.Previous, query }.OfType<KingdomQueryableBase<Borehole>>())
            {
                // Each step changes the context's ObjectSet in place, so the next step works on
                // the narrowed set.
                step.ApplyToExecutableContext(context, null);
            }

            // A-1 fails the "B" prefix and B-9 fails Id != 3, leaving only id 2.
            Assert.Equal(new[] { 2 }, context.ObjectSet.Select(b => b.Id));
        }
    }
}
