/*
 * Tests the graphical workflow: layouts saved and loaded as XML, and how the layout list names
 * files from shared and local folders. It also covers the curve matching rules and running
 * external-program, cutoff-and-summation and zoned user-app steps. Each test instance creates a
 * file-based database in its own temp folder through the API's services and connects to it;
 * Dispose closes it and deletes the folder. NewWell gives the tests wells with a PHI curve built
 * from the values passed in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Folders;
using FENVITEC.IP.GraphicalWorkflow;
using FENVITEC.IP.GraphicalWorkflow.CurveMatching;
using FENVITEC.IP.Services;
using FENVITEC.IP.ZoneSets.CutoffSummation;
using Xunit;

public class GraphicalWorkflowTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "workflow043-" + Guid.NewGuid().ToString("N"));
    private readonly IDatabase database;

    public GraphicalWorkflowTests()
    {
        var api = new FenleVexAPI();
        var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
        string error;
        // CreateDatabase reports failure through its out string, which becomes the assertion
        // message.
        Assert.True(connection.CreateDatabase(out error), error);
        database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        Assert.True(database.Connect());
    }

    public void Dispose()
    {
        database.Close(false);
        Directory.Delete(folder, true);
    }

    private IWell NewWell(string name, params double[] porosity)
    {
        var well = database.NewWell(name);
        // With step 1 the set runs from 1000 to 999 + n, one index per value. Two values give
        // depths 1000 and 1001 at indexes 0 and 1.
        var phi = well.NewCurveSet("MAIN", 1000, 999 + porosity.Length, 1).NewCurve("PHI");
        for (int i = 0; i < porosity.Length; i++)
            phi.SetValue(porosity[i], i);
        return well;
    }

    [Fact]
    public void ALayoutIsSavedAsXmlAndItsStepsComeBack()
    {
        // Running /bin/sh with "-c true" exits with code 0 and has no other effect.
        var step = new ExternalExecutableWorkflowItem();
        step.Module.FileName = "/bin/sh";
        step.Module.Arguments = "-c true";
        step.Module.ShowWindow = false;
        var layout = new WorkflowLayout { Id = Guid.NewGuid(), InputCurveOption = AppConstants.GraphicalWorkflow.InputCurveOptionType.Merge };
        // The item stores the step's id, position and type, plus the property bag from
        // GetProperties, which SetProperties reads back below.
        layout.WorkflowLayoutItems.Add(new WorkflowLayoutItem
        {
            Id = step.Id, Location = new IpPoint(40, 25), LayoutItemType = step.Module.WorkflowItemType, ModuleProperties = step.GetProperties()
        });
        string file = Path.Combine(folder, "layout" + WorkflowLayout.FileExtension);
        WorkflowLayout.SerializeToFile(layout, file);
        File.SetAttributes(file, FileAttributes.ReadOnly);
        WorkflowLayout.SerializeToFile(layout, file);   // saving again replaces the read-only file

        var loaded = WorkflowLayout.DeserializeFromFile(file);
        var item = loaded.WorkflowLayoutItems.Single();
        // A fresh step is given the saved id and then the saved properties.
        var restored = new ExternalExecutableWorkflowItem { Id = item.Id };
        restored.SetProperties(item.ModuleProperties);

        Assert.Equal(AppConstants.GraphicalWorkflow.InputCurveOptionType.Merge, loaded.InputCurveOption);
        Assert.Equal(new[] { 40, 25 }, new[] { item.Location.X, item.Location.Y });
        Assert.Equal(AppConstants.GraphicalWorkflow.WorkflowLayoutItemType.ExternalApp, item.LayoutItemType);
        Assert.Equal("/bin/sh", restored.Module.FileName);
        Assert.Equal("-c true", restored.Module.Arguments);
        Assert.False(restored.Module.ShowWindow);
        // WaitForExit was never set on the saved step, so its default must be true and survive the
        // round trip.
        Assert.True(restored.Module.WaitForExit);
    }

    [Fact]
    public void AFileThatIsNoLayoutIsReportedAsALoadError()
    {
        string file = Path.Combine(folder, "broken.gwl");
        // The root element is never closed, so the XML cannot be parsed.
        File.WriteAllText(file, "<WorkflowLayout><Id>x</Id>");

        // Assert.Throws requires exactly Exception, not a subclass.
        var error = Assert.Throws<Exception>(() => WorkflowLayout.DeserializeFromFile(file));
        Assert.StartsWith("Error loading Workflow Layout XML format file:", error.Message);
    }

    [Fact]
    public void LayoutFilesOfTheSameNameInTheSharedAndLocalFoldersAreToldApart()
    {
        // Shared holds a.gwl and b.gwl; local holds another a.gwl and a text file that is not a
        // layout.
        string shared = Path.Combine(folder, "Shared"), local = Path.Combine(folder, "Local");
        Directory.CreateDirectory(shared);
        Directory.CreateDirectory(local);
        File.WriteAllText(Path.Combine(shared, "a.gwl"), "");
        File.WriteAllText(Path.Combine(shared, "b.gwl"), "");
        File.WriteAllText(Path.Combine(local, "a.gwl"), "");
        File.WriteAllText(Path.Combine(local, "notes.txt"), "");
        var settings = new ConfigSettingsService(folder, folder);
        settings.WriteSetting(IPCorporateFolderManager.FoldersSetting, shared);
        Services.Instance.AddService<IConfigSettingsService>(settings);

        var files = new WorkflowLayouts().RefreshFileList(Path.Combine(local, "a.gwl"));

        // A name found in both folders is prefixed with its folder, and a name found in one is
        // shown bare. The text file is left out, and shared files come first.
        Assert.Equal(new[] { "Shared/a.gwl", "b.gwl", "Local/a.gwl" }, files.Select(f => f.DisplayName));
    }

    [Fact]
    public void TheReplaceRuleMatchesByNameThenTypeAndTheMergeRuleKeepsTheNameItCannotMatch()
    {
        var well = NewWell("W-1", 0.1, 0.2);
        var curves = well.DefaultCurveSet;
        // Two curves share the type GR, so a match by type has to choose between them.
        curves.NewCurve("GR_OLD").CurveType = "GR";
        curves.NewCurve("GR_NEW").CurveType = "GR";
        curves.NewCurve("RHOB");
        var upstream = well.Curves.ToList();
        var replace = new CurveMatcher(upstream, new ReplaceCurveMatchRule());
        var merge = new CurveMatcher(upstream, new MergeCurveMatchRule());

        // An exact name wins over the type criteria.
        Assert.Equal("PHI", replace.MatchCurve(new CurveMatcher.Criteria("PHI", "GR", "GR")));
        // GR1 is not a name in the well, so the GR type decides. GR_NEW, the later of the two GR
        // curves, is picked whichever criteria slot holds GR.
        Assert.Equal("GR_NEW", replace.MatchCurve(new CurveMatcher.Criteria("GR1", "GR", null)));
        Assert.Equal("GR_NEW", replace.MatchCurve(new CurveMatcher.Criteria("GR1", null, "GR")));
        // The part before the colon is ignored, leaving RHOB.
        Assert.Equal("RHOB", replace.MatchCurve(new CurveMatcher.Criteria("OLD:RHOB", null, null)));
        // No DT curve or type exists: replace returns an empty name, while merge keeps DT.
        Assert.Equal("", replace.MatchCurve(new CurveMatcher.Criteria("DT", null, "DT")));
        Assert.Equal("DT", merge.MatchCurve(new CurveMatcher.Criteria("DT", null, "DT")));
        // With the do-nothing rule or no rule, the requested name comes back unchanged even though
        // GR curves exist.
        Assert.Equal("DT", new CurveMatcher(upstream, new DoNothingCurveMatchRule()).MatchCurve(new CurveMatcher.Criteria("DT", "GR", "GR")));
        Assert.Equal("DT", new CurveMatcher(upstream, null).MatchCurve(new CurveMatcher.Criteria("DT", "GR", "GR")));
    }

    [Fact]
    public void TheExternalProgramStepRunsTheProgramAndFailsOnItsErrorCode()
    {
        var step = new ExternalExecutableWorkflowItem();
        step.Module.FileName = "/bin/sh";
        step.Module.Arguments = "-c \"exit 0\"";
        Assert.Equal(RunResultType.Success, step.ValidateAndRun(null));
        Assert.Equal(WorkflowModuleRunStatusType.Success, step.RunStatus);

        step.Module.Arguments = "-c \"exit 3\"";
        // A non-zero exit code makes the step throw and marks it failed.
        var error = Assert.Throws<Exception>(() => step.ValidateAndRun(null));
        Assert.Equal("Error code = 3", error.Message);
        Assert.Equal(WorkflowModuleRunStatusType.Failure, step.RunStatus);

        step.Module.FileName = Path.Combine(folder, "missing.exe");
        // A missing program is caught in validation. The step throws nothing, returns Failure and
        // records one validation error naming the file.
        Assert.Equal(RunResultType.Failure, step.ValidateAndRun(null));
        Assert.Equal(new[] { "Could not find executable file " + step.Module.FileName }, step.ValidationErrors);
    }

    [Fact]
    public void TheCutoffAndSummationStepCarriesItsParameterSetToAnotherWellAndRunsIt()
    {
        var source = NewWell("S-1", 0.05, 0.15);
        var cutoff = new Cutoff(source.IndexNumber, 1);
        cutoff.set_InCrvName(1, "PHI");
        // Zone Z covers 1000 to 1010 with a cut value of 0.1 for PHI.
        cutoff.AddZone(1000, 1010, "Z").FindParameter(cutoff.InputCurveDefinitions[1].CutValueParameterNumber[1]).NumericValue = 0.1f;
        var sourceStep = new CutoffAndSummationWorkflowItem { Well = source };
        // The properties carry the cutoff parameters, so SetProperties below moves them to a well
        // for which no cutoff was made.
        var properties = sourceStep.GetProperties();

        var target = NewWell("T-1", 0.12, 0.02, 0.3);
        var step = new CutoffAndSummationWorkflowItem { Well = target };
        step.SetProperties(properties);

        Assert.Equal(RunResultType.Success, step.ValidateAndRun(null));
        var outputs = step.OutputCurves.ToList();
        Assert.Equal(new[] { "FLAG_RES", "FLAG_PAY", "NETH_RES", "NETH_PAY" }, outputs.Select(c => c.FullName));
        // Against the 0.1 cut, PHI values 0.12 and 0.3 flag 1 and 0.02 flags 0.
        Assert.Equal(new double[] { 1, 0, 1 }, Enumerable.Range(0, 3).Select(i => outputs[0].Value(i)));
        // NETH_RES accumulates the flags down the well with step 1: 1, then 1 + 0, then 1 + 0 + 1.
        Assert.Equal(new double[] { 1, 1, 2 }, Enumerable.Range(0, 3).Select(i => outputs[2].Value(i)));
    }

    [Fact]
    public void AZonedUserAppStepWithoutAProgramListsNoOutputCurves()
    {
        // With no program set, the step has no output curves to list.
        Assert.Empty(new ZonedUserAppWorkflowItem().OutputCurves);
    }
}
