/*
 * Tests WellSubsetManager against a real SQLite project that is built afresh for each test in its
 * own temporary folder. The constructor creates the project, fills authors, boreholes, subsets and
 * spatial subsets with SQL, writes a project file naming the database, opens it and logs on. The
 * tests check which subsets the logged-on author sees, how static and dynamic subsets yield
 * borehole ids, subsets that name each other, a log's end depth and the spatial subsets. xUnit
 * creates an instance per test and calls Dispose after it, so no test sees another's data.
 */
using System;
using System.IO;
using System.Linq;
using Project = Callemex.Project;
using Callemex.Configuration;
using GARRALIN.Kingdom.WellQuery;
using GARRALIN.Kingdom.WellQuery.Models;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;
using GARRALIN.Kingdom.WellQuery.Serialization;
using GARRALIN.KingdomProjectInfo;
using Microsoft.Practices.Prism.Events;
using Xunit;

public class WellSubsetTests : IDisposable
{
    /// <summary>
    /// A new folder per instance keeps each test's database separate.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    private readonly Project _project;
    private readonly WellSubsetManager _manager;

    /// <summary>
    /// A SQLite project (chosen by App.config) with boreholes 7, 8 and 9 of 1000, 2000 and 3000
    /// total depth, and the subsets saved by Jo (a dynamic one for a total depth of 1500 or more,
    /// a static one and a spatial one), one of the public author and one of Al; opened by Jo.
    /// </summary>
    public WellSubsetTests()
    {
        Directory.CreateDirectory(_folder);
        // Points the DataDirectory token used in connection strings at this folder.
        AppDomain.CurrentDomain.SetData("DataDirectory", _folder);
        // The saved query is Total Depth >= 1500, which from depths 1000, 2000 and 3000 selects
        // boreholes 8 and 9.
        var query = new Query { Category = new CategoryFactory(null, new EventAggregator()).Create("Total Depth"), Operator = Operator.And, IsEnabled = true };
        query.QueryExpressions.Add(new QueryExpression(query.Category, Operator.IsGreaterOrEqualTo, 1500.0));
        var queries = new Queries();
        queries.AllQueries.Add(query);
        // Single quotes are doubled because the XML is spliced into SQL string literals.
        var xml = new XmlSerializer<Queries>().Serialize(queries).Replace("'", "''");
        // Creates the project database that the inserts below fill; the script creates no tables
        // of its own.
        Callemex.ProjectFactory.CreateNew(_folder);
        using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(_folder, "kingdom.db")))
        {
            connection.Open();
            var command = connection.CreateCommand();
            // Static subsets keep their boreholes as a comma list ('7,9'), dynamic ones keep NULL
            // and rely on the query; Hidden and South block belong to Al, not Jo.
            command.CommandText =
                "INSERT INTO T_Author (Id, Name, PathLocator) VALUES (1, 'PUBLIC', 'Public'), (2, 'Jo', 'JoDir'), (3, 'Al', 'AlDir');" +
                "INSERT INTO T_Borehole (Id, WellId, Name, BottomDepth) VALUES (7, 5, 'B-7', 1000), (8, 5, 'B-8', 2000), (9, 5, 'B-9', 3000);" +
                "INSERT INTO T_WellSubset (Id, Name, OwningAuthorId, IsDynamic, VisibilityMask, Query, QueryVisibleWellsOnly, BoreholeIds) VALUES " +
                "(1, 'Deep', 2, 'Y', 107, '" + xml + "', 0, NULL), (2, 'Picked', 2, 'N', 107, '" + xml + "', 0, '7,9'), " +
                "(3, 'Shared', 1, 'N', 107, '" + xml + "', 0, '8'), (4, 'Hidden', 3, 'N', 107, '" + xml + "', 0, '7');" +
                "INSERT INTO T_WellSubsetSpatial VALUES (1, 'North block', 2, '<Polygons/>'), (2, 'South block', 3, '<Polygons/>');";
            command.ExecuteNonQuery();
        }

        var tks = Path.Combine(_folder, "North.tks");
        ProjectTksx.WriteTksxFile(new ProjectTksx { DatabaseInfo = new DatabaseInfo { Provider = ProviderType.Sql, DataSource = "kingdom.db" } }, tks);
        _project = new Project(tks, false);
        // The login is lowercase while the author row says Jo; the tests below expect Jo's subsets
        // to be found through it.
        _project.LogOn("jo");
        _manager = new WellSubsetManager(_project);
    }

    public void Dispose()
    {
        // Closes the project first so the database file is released before the folder is removed.
        _project.Dispose();
        Directory.Delete(_folder, true);
    }

    [Fact]
    public void TheSubsetListHoldsTheAuthorsAndThePublicSubsets()
    {
        var subsets = _manager.NewSubsetsLite.ToList();

        // Al's Hidden subset is left out, while the PUBLIC author's Shared subset is included and
        // marked public.
        Assert.Equal(new[] { "Deep", "Picked", "Shared" }, subsets.Select(s => s.Name));
        Assert.Equal(new[] { true, false, false }, subsets.Select(s => s.IsDynamic));
        Assert.Equal(new[] { false, false, true }, subsets.Select(s => s.IsPublic));
    }

    [Fact]
    public void AStaticSubsetGivesTheBoreholesSavedWithIt()
    {
        // A static subset returns its saved list, not the result of its query.
        Assert.Equal(new[] { 7, 9 }, _manager.GetBoreholeIds("Picked"));
    }

    [Fact]
    public void ADynamicSubsetFindsItsBoreholesByItsSavedQuery()
    {
        // Deep runs its saved query (>= 1500), giving 8 and 9; sorted because the order of the
        // results is not fixed.
        Assert.Equal(new[] { 8, 9 }, _manager.GetBoreholeIds("Deep").OrderBy(id => id));
    }

    [Fact]
    public void SubsetsThatNameEachOtherAreEvaluatedOnce()
    {
        var factory = new CategoryFactory(null, new EventAggregator());
        // Ring A names Ring B, and Ring B names Ring A or depth >= 2500; following the loop once
        // leaves only borehole 9 (depth 3000), and the call must still return.
        SaveDynamicSubset(10, "Ring A", NamedSubsetQuery(factory, "Ring B"));
        var deep = new Query { Category = factory.Create("Total Depth"), Operator = Operator.And, IsEnabled = true };
        deep.QueryExpressions.Add(new QueryExpression(deep.Category, Operator.IsGreaterOrEqualTo, 2500.0));
        SaveDynamicSubset(11, "Ring B", NamedSubsetQuery(factory, "Ring A"), deep);

        Assert.Equal(new[] { 9 }, _manager.GetBoreholeIds("Ring A").OrderBy(id => id));
    }

    /// <summary>
    /// Builds a query whose single expression selects the subset with the given name.
    /// </summary>
    private static Query NamedSubsetQuery(CategoryFactory factory, string subsetName)
    {
        var query = new Query { Category = factory.Create("Named Subset"), Operator = Operator.Or, IsEnabled = true };
        query.QueryExpressions.Add(new QueryExpression(query.Category, Operator.StringIsEqualTo, subsetName));
        return query;
    }

    /// <summary>
    /// Saves a dynamic subset of Jo whose queries are joined by Or.
    /// </summary>
    private void SaveDynamicSubset(int id, string name, params Query[] queries)
    {
        // Or is added before each query after the first, so there is always one fewer operator
        // than queries; three queries get two.
        var allQueries = new Queries();
        foreach (var query in queries)
        {
            if (allQueries.AllQueries.Any())
            {
                allQueries.Operators.Add(Operator.Or);
            }
            allQueries.AllQueries.Add(query);
        }
        // Same quote doubling as in the constructor.
        var xml = new XmlSerializer<Queries>().Serialize(allQueries).Replace("'", "''");
        using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(_folder, "kingdom.db")))
        {
            connection.Open();
            var command = connection.CreateCommand();
            // Dynamic rows store no borehole list; the id and name go straight into the SQL text.
            command.CommandText = "INSERT INTO T_WellSubset (Id, Name, OwningAuthorId, IsDynamic, VisibilityMask, Query, QueryVisibleWellsOnly, BoreholeIds) VALUES " +
                "(" + id + ", '" + name + "', 2, 'Y', 107, '" + xml + "', 0, NULL);";
            command.ExecuteNonQuery();
        }
    }

    [Fact]
    public void ADigitalLogEndsAtItsLastSample()
    {
        using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(_folder, "kingdom.db")))
        {
            connection.Open();
            var command = connection.CreateCommand();
            // The log starts at 1000 with samples every 0.5 and holds 4 values.
            command.CommandText = "INSERT INTO T_LogData (Id, BoreholeId, LogCurveNameId, StartDepth, DepthSampleRate, ValuesCount) VALUES (21, 8, 3, 1000, 0.5, 4);";
            command.ExecuteNonQuery();
        }

        // Looks up logs of curve name id 3 and takes those of borehole 8.
        var log = new KingdomItemsSource(_project, null).BoreholesWithDigitalLogDataLookup(new[] { 3 })[8].Single();

        Assert.Equal(1000, log.StartDepth);
        // The end is 1000 + (4 - 1) * 0.5 = 1001.5, the last sample, not 1000 + 4 * 0.5.
        Assert.Equal(1001.5, log.EndDepth);
    }

    [Fact]
    public void TheSpatialSubsetsAreTheLoggedOnAuthors()
    {
        // Only North block belongs to Jo; South block is Al's.
        var subset = _manager.SpatialSubsets.Single();

        Assert.Equal("North block", subset.Name);
        Assert.Equal("<Polygons/>", subset.SubsetDefinition);
    }
}
