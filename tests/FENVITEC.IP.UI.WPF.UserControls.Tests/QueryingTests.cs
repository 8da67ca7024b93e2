/*
 * Tests querying over a metadata database gathered from two folder databases: North holds N-1 and
 * N-2, and South holds S-1 and S-2. The constructor creates and closes both databases, then
 * gathers them into metadata.sdf with settings that build a connection string without a password.
 * NewTool places those settings in a settings panel's private field. Term picks a class, property
 * and operator by display name. Each test builds its terms, runs the query, and checks the SQL
 * produced, the databases found, the browser tree or the saved terms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using FENVITEC.IP.Database.Entities;
using FENVITEC.IP.Database.Entities.Model;
using FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel;
using FENVITEC.IP.WCF.Services;
using Xunit;

namespace FENVITEC.IP.UI.WPF.UserControls.Tests
{
    /// <summary>
    /// The SQL Server Compact settings from behind the protection check: the test begins where
    /// the password would have been found, on a file that has none. No key is made.
    /// </summary>
    class SettingsBehindProtection : SqlCeConnectionSettings
    {
        public override string CreateConnectionString()
        {
            // The connection string is built without a password, which matches the metadata file
            // the constructor creates.
            return CreateConnectionStringNoPassword();
        }
    }

    public class QueryingTests : Program
    {
        /// <summary>
        /// One settings object is shared by every tool a test makes; one test points it at the
        /// folder to make queries fail.
        /// </summary>
        private readonly SettingsBehindProtection metadata;

        public QueryingTests()
        {
            var sources = new List<string>();
            foreach (var name in new[] { "North", "South" })
            {
                // Each database is closed as soon as its wells are saved, so the gather step opens
                // them from their folders.
                OpenDatabase(name, name.Substring(0, 1) + "-1", name.Substring(0, 1) + "-2").Close(false);
                sources.Add(Path.Combine(Folder, name));
            }
            // Database is cleared so that Program.Dispose does not close the last database again.
            Database = null;
            metadata = new SettingsBehindProtection { Location = Path.Combine(Folder, "metadata.sdf") };
            // The gather must succeed for every test, because each one queries this file.
            Assert.True(new GatherDataService().GatherData(metadata, sources));
        }

        /// <summary>
        /// The tool as its window makes it. Its settings panel holds the metadata database as it
        /// would past the protection check; the panel is made without its constructor, which
        /// reads the settings file and would warn through a WPF message box (no WPF under Mono).
        /// </summary>
        private MainWindowViewModel NewTool()
        {
            var tool = new MainWindowViewModel();
            var settings = (SettingsPanelViewModel)FormatterServices.GetUninitializedObject(typeof(SettingsPanelViewModel));
            // Only _connectionSettings is set; the panel's constructor, and any other field it
            // would fill, is skipped.
            typeof(SettingsPanelViewModel).GetField("_connectionSettings", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(settings, metadata);
            tool.SettingsPanelViewModel = settings;
            return tool;
        }

        /// <summary>
        /// Each Single throws if no entry, or more than one, carries the given name.
        /// </summary>
        private static QueryTerm Term(MainWindowViewModel tool, string entity, string property, string @operator, string operand)
        {
            var term = new QueryTerm(tool);
            term.SelectedClass = tool.EntityFrameworkStructure.FlattenedClasses.Single(c => c.Name == entity);
            term.SelectedProperty = term.SelectedClass.Properties.Single(p => p.Name == property);
            term.SelectedOperator = term.SelectedProperty.Operators.Single(o => o.Name == @operator);
            term.Operand = operand;
            return term;
        }

        [Fact]
        public void AQueryOnWellNamesBrowsesTheMatchingDatabaseDownToItsCurveSets()
        {
            var tool = NewTool();
            // Clearing the tool's initial terms leaves only the terms the test adds.
            tool.QueryTerms.Clear();
            tool.QueryTerms.Add(Term(tool, "Well", "Name", "starts with", "S-"));

            tool.RunQuery();

            Assert.Null(tool.QueryException);
            // "starts with" becomes a LIKE with a trailing %, so "S-" becomes 'S-%'.
            Assert.Contains("Wells.Name LIKE 'S-%'", tool.Sql);
            var database = Assert.Single(tool.BrowserViewModel.DatabaseViewModelCollection);
            Assert.Equal("South", Path.GetFileName(database.IpDatabase.Location));
            database.IsExpanded = true;
            // Expanding the database node loads its wells as children.
            Assert.Equal(new[] { "S-1", "S-2" }, database.Children.Cast<WellViewModel>().Select(w => w.Well.Name).OrderBy(n => n));
            var well = (WellViewModel)database.Children[0];
            well.IsExpanded = true;
            // The well's second child is the node for its curve sets.
            var curveSets = well.Children[1];
            curveSets.IsExpanded = true;
            Assert.Equal("Main", ((CurveSet)Assert.Single(curveSets.Children).BusinessLayerObject).ShortName);
        }
    
        [Fact]
        public void TermsOnCurvesJoinThroughWellsAndCurveSetsAndOperandsAreQuotedOrParsed()
        {
            var tool = NewTool();
            tool.QueryTerms.Clear();
            tool.QueryTerms.Add(Term(tool, "Curve", "Name", "equals", "GR"));
            // The apostrophe is doubled when the operand is quoted, so N'-1 becomes 'N''-1' behind
            // the %.
            tool.QueryTerms.Add(Term(tool, "Well", "Name", "ends with", "N'-1"));

            var databases = tool.RunQuery<IpDatabase, object>(null);

            Assert.Null(tool.QueryException);
            // No well name ends in N'-1, so no database matches.
            Assert.Empty(databases);
            Assert.Contains("inner join CurveSets on Wells.WellID = CurveSets.WellID", tool.Sql);
            Assert.Contains("LIKE '%N''-1'", tool.Sql);
            // A numeric property parses its operand, so "1e0" becomes 1, and both N-1 and S-1
            // match.
            tool.QueryTerms[1] = Term(tool, "Well", "WellNumber", "equals", "1e0");
            Assert.Equal(new[] { "North", "South" }, tool.RunQuery<IpDatabase, object>(null).Select(d => Path.GetFileName(d.Location)).OrderBy(n => n));
            Assert.Contains("Wells.WellNumber = 1", tool.Sql);
            tool.QueryTerms[1].Operand = "1; drop table Wells";
            // An operand that does not parse throws FormatException out of RunQuery, before any
            // SQL runs.
            Assert.Throws<FormatException>(() => tool.RunQuery<IpDatabase, object>(null));
        }

        [Fact]
        public void ATermOnTheDatabasesThemselvesFindsTheMatchingDatabase()
        {
            var tool = NewTool();
            tool.QueryTerms.Clear();
            tool.QueryTerms.Add(Term(tool, "IpDatabase", "Location", "contains", "North"));

            var databases = tool.RunQuery<IpDatabase, object>(null);

            Assert.Null(tool.QueryException);
            Assert.Equal("North", Path.GetFileName(Assert.Single(databases).Location));
        }

        [Fact]
        public void SavingTheWellListOfAQueryThatFailsReportsTheFailure()
        {
            var tool = NewTool();
            // The folder is not a database file, so the query behind the well list fails.
            metadata.Location = Folder;

            tool.SaveWellList();

            // The failure is stored in QueryException instead of being thrown.
            Assert.NotNull(tool.QueryException);
        }

        [Fact]
        public void SavedQueryTermsReopenWithTheToolHoldingOnlyTheCompleteOnes()
        {
            var tool = NewTool();
            // The term is added after the tool's initial terms, so the saved file can hold
            // incomplete rows as well.
            tool.QueryTerms.Add(Term(tool, "ZoneSet", "Name", "contains", "Poro"));
            string file = Path.Combine(Folder, "QueryTerms.xml");

            tool.SaveQueryTerms(file);

            // A new tool loads the saved terms and keeps only the complete term; as the only row,
            // that term cannot be removed.
            var term = Assert.Single(new MainWindowViewModel().QueryTerms);
            Assert.Equal(new object[] { "ZoneSet", "Name", "contains", "Poro" }, new object[] { term.SelectedClass.Name, term.SelectedProperty.Name, term.SelectedOperator.Name, term.Operand });
            Assert.False(term.CanRemoveRow());
        }
    }
}
