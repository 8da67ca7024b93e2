/*
 * Defines a small interpretation module, ScaleInterpretation, and tests it against a file-based
 * database. The attributes on the enums supply a Scale parameter defaulting to 2 and a Shift
 * parameter defaulting to 0, both in the Factors section, together with a GR input and a GRX
 * output. Each test gets a fresh database in its own temporary folder, holding a well with GR from
 * 10 to 100 at depths 100 to 109. Dispose closes the database and deletes the folder. The tests
 * cover calculation zone by zone, writing and reading .set files, copying a curve-valued
 * parameter, and refusing a foreign file or a missing input curve.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Interpretation;
using FENVITEC.IP.Interpretation;
using FENVITEC.IP.Interpretation.Attributes;
using Xunit;

/// <summary>
/// Flags lets a section value be used as a mask, as it is for SubSection in CopyParamSet.
/// </summary>
[Flags]
public enum ScaleSection
{
    Factors = 1
}

public enum ScaleParameter
{
    /// <summary>
    /// The upper zone keeps these defaults, 2 and 0, which is why it reads back as scale 2 and
    /// shift 0.
    /// </summary>
    [ParameterTypeDetails("Scale", "Scale factor", 2.0f, Sections = ScaleSection.Factors)]
    Scale = 1,
    [ParameterTypeDetails("Shift", "Shift", 0f, Sections = ScaleSection.Factors)]
    Shift = 2
}

public enum ScaleInput
{
    /// <summary>
    /// The input is found in the well under the name GR, as the test of its input curve name
    /// confirms.
    /// </summary>
    [InputCurveTypeDetails("GR", "Gamma ray", "GR", "GR")]
    GammaRay = 1
}

public enum ScaleOutput
{
    /// <summary>
    /// By default the output is written to GRX in the MAIN set, where the calculation test looks it
    /// up.
    /// </summary>
    [OutputCurveTypeDetails("GRX", "Scaled gamma ray", "MAIN:GRX", "GRX")]
    Scaled = 1
}

/// <summary>An interpretation module: the gamma ray times a zone's scale plus its shift.</summary>
public class ScaleInterpretation : InterpretationBase<ScaleParameter, ScaleInput, ScaleOutput>
{
    public ScaleInterpretation(IWell well, int setNumber)
        : base(well, setNumber, ZoneSet.Zones, null, null)
    {
        DisplayName = "Scale";
        ShowError = false;
    }

    protected override string VersionText
    {
        get { return "V1.00"; }
    }

    /// <summary>
    /// Ties the scaled output to the gamma ray, so the output depends on that input.
    /// </summary>
    protected override void CreateCurveDependencies()
    {
        AddDependencyToCollection(ScaleOutput.Scaled, new List<ScaleInput> { ScaleInput.GammaRay });
    }

    protected override bool CalculateInternal(InterpSettings settings, IZone zone)
    {
        // The callback runs once per sample, and zoneNumber selects the zone whose Scale and Shift
        // apply at that depth.
        return Calculate((s, depth, zoneNumber, index) =>
        {
            SetOutputCurveValue(ScaleOutput.Scaled, GetInputCurveValue(ScaleInput.GammaRay) * GetParameterNumericValue(zoneNumber, ScaleParameter.Scale)
                                                    + GetParameterNumericValue(zoneNumber, ScaleParameter.Shift));
            return true;
        }, settings, zone.ZoneIndex);
    }

    protected override void RecordAuditHistory(Enum subSection)
    {
    }

    /// <summary>Reads a .set file as ReadParaSet does once the user has agreed to replace the zones.</summary>
    public void LoadParameterSetFile(string path)
    {
        // The header is checked before the zones are deleted, so a refused file leaves the
        // existing zones in place.
        using (var reader = ParameterSetFileReader.CreateFileReader(path))
        {
            ParameterSetFileReader.ValidateParameterSetFileHeader(reader, null);
            DeleteAllZones();
            InitZones();
            ParameterSetFileReader.ReadInputCurvesFromFile(reader);
            ParameterSetFileReader.ReadOutputCurvesFromFile(reader);
            ParameterSetFileReader.ReadZones(reader, false);
        }
    }
}

public class InterpretationTests : IDisposable
{
    /// <summary>
    /// A unique folder per test instance keeps the databases of different tests apart.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "interp059-" + Guid.NewGuid().ToString("N"));
    private readonly IDatabase database;
    private readonly IWell well;

    public InterpretationTests()
    {
        var api = new FenleVexAPI();
        var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(folder);
        string error;
        Assert.True(connection.CreateDatabase(out error), error);
        database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        Assert.True(database.Connect());
        well = database.NewWell("S-1");
        // Depths 100 to 109 at a step of 1 give 10 samples, and GR is 10, 20 and so on up to 100.
        var gammaRay = well.NewCurveSet("MAIN", 100, 109, 1).NewCurve("GR");
        for (int i = 0; i < 10; i++)
            gammaRay.SetValue(10 * (i + 1), i);
    }

    public void Dispose()
    {
        database.Close(false);
        Directory.Delete(folder, true);
    }

    private ScaleInterpretation NewTwoZoneSet()
    {
        var set = new ScaleInterpretation(well, 1);
        set.AddZone(100, 104.5, "Upper");
        var lower = set.AddZone(104.5, 109, "Lower");
        // Only the lower zone is changed; the upper zone keeps the attribute defaults of scale 2
        // and shift 0.
        lower.FindParameter((int)ScaleParameter.Scale).NumericValue = 1;
        lower.FindParameter((int)ScaleParameter.Shift).NumericValue = 5;
        return set;
    }

    [Fact]
    public void AModuleCalculatesItsOutputCurveZoneByZone()
    {
        var set = NewTwoZoneSet();
        Assert.Equal("GR", set.get_InCrvName((int)ScaleInput.GammaRay));

        Assert.True(set.CalculateAllZones(null));

        var output = well.FindCurve("GRX");
        // Depths 100 to 104 are in the upper zone, where 50 times 2 gives 100; from 105 down the
        // lower zone applies, where 60 times 1 plus 5 gives 65.
        Assert.Equal(new double[] { 20, 40, 60, 80, 100, 65, 75, 85, 95, 105 }, Enumerable.Range(0, 10).Select(i => output.Value(i)));
    }

    [Fact]
    public void AParameterSetIsSavedToAndReadFromASetFile()
    {
        // The path is given with a .txt extension, but the file is expected to appear with .set.
        string path = Path.Combine(folder, "scale.txt");
        var set = NewTwoZoneSet();
        // A renamed output curve must survive the round trip through the file.
        set.set_OutCrvName((int)ScaleOutput.Scaled, "MAIN:GR SCALED");
        set.WriteParaSet(path);
        Assert.True(File.Exists(Path.ChangeExtension(path, ".set")));

        // A second set number gives a separate module, whose zones come only from the file.
        var copy = new ScaleInterpretation(well, 2);
        copy.LoadParameterSetFile(Path.ChangeExtension(path, ".set"));

        Assert.Equal(new[] { "Upper", "Lower" }, copy.Zones.Select(z => z.ZoneName));
        Assert.Equal(new[] { 104.5, 109 }, copy.Zones.Select(z => z.BottomDepth));
        Assert.Equal(new float[] { 2, 1 }, copy.Zones.Select(z => z.FindParameter((int)ScaleParameter.Scale).NumericValue));
        Assert.Equal(new float[] { 0, 5 }, copy.Zones.Select(z => z.FindParameter((int)ScaleParameter.Shift).NumericValue));
        Assert.Equal("MAIN:GR SCALED", copy.get_OutCrvName((int)ScaleOutput.Scaled));
        Assert.Equal("GR", copy.get_InCrvName((int)ScaleInput.GammaRay));
    }

    [Fact]
    public void CopyingASectionKeepsAParameterThatVariesWithDepthOnItsCurve()
    {
        var source = NewTwoZoneSet();
        var shift = (InterpParameter)source.Zones.First().FindParameter((int)ScaleParameter.Shift);
        // Makes the upper zone's shift a curve parameter that follows GR with depth.
        shift.PType = "Curve";
        shift.Text = "GR";
        var copy = NewTwoZoneSet();

        // Copies only the Factors section, which holds both Scale and Shift.
        copy.CopyParamSet(source, new InterpSettings { SubSection = ScaleSection.Factors }, false);

        Assert.Equal("GR", copy.Zones.First().FindParameter((int)ScaleParameter.Shift).CurveNameValue);
    }

    [Fact]
    public void ASetFileOfAnotherInterpretationIsRefusedAndTheZonesStay()
    {
        string path = Path.Combine(folder, "other.set");
        // The file carries the same version text as this module but another name at its head, and
        // it is expected to be refused.
        File.WriteAllLines(path, new[] { "Porosity;;V1.00;" + DateTime.Now, "###End of Input Curves###" });
        var set = NewTwoZoneSet();

        Assert.Throws<InvalidDataException>(() => set.LoadParameterSetFile(path));
        Assert.Equal(2, set.ZoneCount);
    }

    [Fact]
    public void AnInputCurveMissingFromTheWellStopsTheCalculation()
    {
        var set = NewTwoZoneSet();
        set.set_InCrvName((int)ScaleInput.GammaRay, "NOGR");

        // The cast to the message box type chooses which CheckInput overload the null goes to.
        Assert.False(set.CheckInput(null, (FENVITEC.IP.Services.Interfaces.MessageBox.IMessageBoxWithShowDetails)null));
        Assert.Null(well.FindCurve("GRX"));
    }

    [Fact]
    public void ACalculationWithAnInputCurveMissingFromTheWellFailsAndWritesNothing()
    {
        var set = NewTwoZoneSet();
        set.set_InCrvName((int)ScaleInput.GammaRay, "NOGR");

        // The calculation fails before any output curve is created.
        Assert.False(set.CalculateAllZones(null));
        Assert.Null(well.FindCurve("GRX"));
    }
}
