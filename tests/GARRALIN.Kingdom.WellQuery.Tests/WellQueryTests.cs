/*
 * Checks, without a database, how well-query categories turn user input into C# predicate text
 * over a borehole b. The tests cover range bounds, whole-day date ranges, location filters whose
 * fields are all empty, escaping of typed quotes, and splitting an id list and reading it back.
 * The last test serializes saved queries to XML and reads them back. One CategoryFactory, built
 * with null and a fresh EventAggregator, creates every category by its display name.
 */
using System.Linq;
using GARRALIN.Kingdom.WellQuery;
using GARRALIN.Kingdom.WellQuery.Models;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Serialization;
using Microsoft.Practices.Prism.Events;
using Xunit;

public class WellQueryTests
{
    /// <summary>
    /// Shared by all tests; categories are created from it by display name.
    /// </summary>
    private readonly CategoryFactory _factory = new CategoryFactory(null, new EventAggregator());

    [Fact]
    public void CategoriesTurnUserInputIntoBoreholePredicates()
    {
        // Each expression added to this query comes out as its own group of strings.
        var query = new Query { Category = _factory.Create("Total Depth"), Operator = Operator.And, IsEnabled = true };
        query.QueryExpressions.Add(new QueryExpression(_factory.Create("Total Depth"), Operator.IsGreaterOrEqualTo, "1500"));
        // The bounds are given high first and come out low first: "3000", "2000" gives >=2000 &&
        // <=3000.
        query.QueryExpressions.Add(new QueryExpression(_factory.Create("Total Depth"), Operator.IsInRange, "3000", "2000"));

        // Materialized so each group can be indexed.
        var groups = query.ExpressionStringGroups.Select(g => g.ToList()).ToList();

        // Total Depth maps to b.BottomDepth, and the comparison is guarded by a null check.
        Assert.Equal("(b.BottomDepth != null&&(b.BottomDepth>=1500))", groups[0].Single());
        Assert.Equal("(b.BottomDepth != null&&(b.BottomDepth>=2000&&b.BottomDepth<=3000))", groups[1].Single());
    }

    [Fact]
    public void ADateRangeCoversBothWholeDays()
    {
        var spudDate = _factory.Create("Spud Date");

        // Again given end first; the upper bound becomes 23:59:59 of 31 March, so the whole last
        // day is included.
        var expression = spudDate.ExpressionBuilderBehavior.BuildExpressionString(spudDate, Operator.IsInRange, "2020-03-31", "2020-03-01").Single();

        Assert.Equal("(b.SpudDate!=null&&b.SpudDate>=new DateTime(2020, 3, 1)&&b.SpudDate<=new DateTime(2020, 3, 31, 23, 59, 59))", expression);
    }

    [Fact]
    public void LocationFiltersWithEveryFieldEmptyMatchAnyLocationRow()
    {
        var congressional = _factory.Create("Congressional");
        var offshore = _factory.Create("Offshore");
        var neAndOhio = _factory.Create("NEandOhio");

        // With five values the Congressional filter reads the well's township rows and with eight
        // the borehole's; with every field empty the row condition is just true.
        Assert.Equal("b.Well.WellTownshipRange.Any(r=>(true))", congressional.ExpressionBuilderBehavior.BuildExpressionString(congressional, Operator.StringIsEqualTo, null, null, null, null, null).Single());
        Assert.Equal("b.BoreholeTownshipRange.Any(r=>(true))", congressional.ExpressionBuilderBehavior.BuildExpressionString(congressional, Operator.StringIsEqualTo, null, null, null, null, null, null, null, null).Single());
        // For Offshore the last value chooses the table: "Surface" reads the well's rows and
        // "Bottomhole" the borehole's.
        Assert.Equal("b.Well.WellOffshore.Any(r=>(true))", offshore.ExpressionBuilderBehavior.BuildExpressionString(offshore, Operator.StringIsEqualTo, "", "", "", "", "Surface").Single());
        Assert.Equal("b.BoreholeOffshore.Any(r=>(true))", offshore.ExpressionBuilderBehavior.BuildExpressionString(offshore, Operator.StringIsEqualTo, "", "", "", "", "Bottomhole").Single());
        Assert.Equal("b.Well.WellNEandOhios.Any(r=>(true))", neAndOhio.ExpressionBuilderBehavior.BuildExpressionString(neAndOhio, Operator.StringIsEqualTo, null, null, "", "", "", null, "Surface").Single());
    }

    [Fact]
    public void TypedTextWithAQuoteStaysOneCSharpStringLiteral()
    {
        var neAndOhio = _factory.Create("NEandOhio");
        var offshore = _factory.Create("Offshore");

        // A typed quote becomes \" and a backslash becomes \\ inside the generated literal; for
        // example 12 "N" is emitted as "12 \"N\"".
        Assert.Equal("b.Well.WellNEandOhios.Any(r=>(r.Township==\"12 \\\"N\\\"\"))", neAndOhio.ExpressionBuilderBehavior.BuildExpressionString(neAndOhio, Operator.StringIsEqualTo, null, null, "12 \"N\"", "", "", null, "Surface").Single());
        Assert.Equal("b.Well.WellOffshore.Any(r=>(r.AreaName==\"Main \\\\ \\\"East\\\"\"))", offshore.ExpressionBuilderBehavior.BuildExpressionString(offshore, Operator.StringIsEqualTo, "", "", "Main \\ \"East\"", "", "Surface").Single());
    }

    [Fact]
    public void IdListPredicatesAreReadBackWithoutTheDatabase()
    {
        // 1500 ids are enough to make the builder split them across more than one expression.
        var ids = Enumerable.Range(1, 1500).ToList();

        var expressions = ExpressionHelper.BuildExpressionByIds("b.Id", ids).ToList();

        Assert.Equal(2, expressions.Count);
        // Reading the ids back out of every piece returns the same ids in the same order.
        Assert.Equal(ids, expressions.SelectMany(WellSubsetManager.ExtractBoreholeIds));
        // An empty id list becomes the single predicate "false", which matches no borehole.
        Assert.Equal("false", ExpressionHelper.BuildExpressionByIds("b.Id", Enumerable.Empty<int>()).Single());
    }

    [Fact]
    public void SavedQueriesComeBackWithTheirOperators()
    {
        // The Not flag, the query's own Or and the joining And are each set so the round trip can
        // check them separately.
        var queries = new Queries { Not = true };
        var query = new Query { Category = _factory.Create("Total Depth"), Operator = Operator.Or };
        query.QueryExpressions.Add(new QueryExpression(_factory.Create("Total Depth"), Operator.ValueIsEqualTo, 1500.0));
        queries.AllQueries.Add(query);
        queries.Operators.Add(Operator.And);
        var serializer = new XmlSerializer<Queries>();

        // Serialize to XML text and parse that text straight back.
        var loaded = serializer.Deserialize(serializer.Serialize(queries));

        Assert.True(loaded.Not);
        Assert.Equal(Operator.And, loaded.Operators.Single());
        var loadedQuery = loaded.AllQueries.Single();
        Assert.Equal("Total Depth", loadedQuery.Category.Name);
        Assert.Equal(Operator.Or, loadedQuery.Operator);
        Assert.Equal(Operator.ValueIsEqualTo, loadedQuery.QueryExpressions.Single().Operator);
        // The value is stored as a double, and 1500.0 survives the round trip.
        Assert.Equal(1500.0, loadedQuery.QueryExpressions.Single().Values.Single());
    }
}
