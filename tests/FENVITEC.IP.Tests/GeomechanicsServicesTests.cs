/*
 * Builds a fresh file database with well G-1 and loads the geomechanics package, then tests the
 * services it registers in ServiceContainer.Instance. These cover the discrete-depth result store
 * and its cache, wellbore stability results, Monte Carlo based probabilistic results, saved user
 * settings, and filling the ends of a curve. Two nested classes supply fixed inputs to those
 * services. GeomechanicsParameterSet passes every IZoneSet member through to a real zone set and
 * returns the same stresses at every depth. MonteCarloParameterSet only names the output curves SF
 * and TF.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Interpretation;
using FENVITEC.IP.Events;
using FENVITEC.IP.Geomechanics.Service;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Geomechanics;
using FENVITEC.IP.Services.Interfaces.Geomechanics;
using FENVITEC.IP.Services.Interfaces.ViewManager;
using FENVITEC.IP.Services.WellboreStability;
using PRIRORA.Common.Geomechanics.Data;
using PRIRORA.Common.WellboreStability.Data.Enums;
using PRIRORA.Common.WellboreStability.Service;
using Xunit;

// The services come from the part's package file, as the program's package manager registers
// them; the zone set stands for a geomechanics parameter set of the program.
public class GeomechanicsServicesTests : IDisposable
{
    /// <summary>
    /// A new GUID per instance gives each test its own database folder, which Dispose deletes.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "geo042-" + Guid.NewGuid().ToString("N"));
    private readonly IDatabase database;
    private readonly IWell well;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts on an empty database. The
    /// MAIN set, 9000 to 9100 ft every 10 ft, holds eleven samples.
    /// </summary>
    public GeomechanicsServicesTests()
    {
        var api = new FenleVexAPI();
        var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
        string error;
        Assert.True(connection.CreateDatabase(out error), error);
        database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        Assert.True(database.Connect());
        well = database.NewWell("G-1");
        well.NewCurveSet("MAIN", 9000, 9100, 10);
        new FENVITEC.IP.Services.PackageManager().Initialize(AppDomain.CurrentDomain.BaseDirectory, folder);
    }

    public void Dispose()
    {
        database.Close(false);
        Directory.Delete(folder, true);
    }

    /// <summary>A parameter set with one zone, 9000-9050 ft, of a vertical well in a normal faulting regime.</summary>
    public class GeomechanicsParameterSet : IZoneSet
    {
        /// <summary>
        /// The real zone set that every IZoneSet member of this class forwards to.
        /// </summary>
        private readonly IZoneSet zones;

        public GeomechanicsParameterSet(IWell well)
        {
            zones = well.ZoneSetManager.CreateZoneSet("Geomechanics", ZoneSet.Zones);
            zones.AddZone(9000, 9050, "Z1");
        }

        /// <summary>
        /// Ignores section and zone and returns the same inputs at every depth. Only DepthFt
        /// changes, by 10 ft per depth index to match the MAIN step, so index 2 is 9020 ft.
        /// </summary>
        public GeomechanicsData InitialiseAndCalculateAtDepth(Enum section, int zoneIndex, int depthIndex)
        {
            var data = new GeomechanicsData { DepthFt = 9000 + 10 * depthIndex, TvdForOutputGradientsFt = 10000, ShearFailureModel = ShearFailureCriteria.MohrCoulomb,
                MaxAllowableBreakoutDeg = 0, Deviation = 0, DeviationUnit = "deg", WellborePlannedMudweightParamPsi = 5000, T0Psi = 500 };
            var values = data.WellboreCalculationInputs;
            values.TvdFeet = 10000; values.MeasuredDepthFeet = data.DepthFt; values.WellAzimuthDeg = 0; values.DeviationDeg = 0; values.StressAzimuthDeg = 0;
            values.VertStressPsi = 9000; values.MaxHorzStressPsi = 8000; values.MinHorzStressPsi = 6000; values.PorePressurePsi = 4500;
            values.BiotFactor = 1; values.PoissonRatio = 0.25; values.FrictionAngleDeg = 30; values.UcsPsi = 5000; values.UcsMultiplier = 1;
            var fault = data.FaultFractureInputs;
            // The fault inputs give equal horizontal stresses of 6000 psi. With pore pressure 4500
            // and Biot 1, the effective stresses are 4500, 1500 and 1500.
            fault.FractureFaultVerticalStress = 9000; fault.FractureFaultMaxHorzStress = 6000; fault.FractureFaultMinHorzStress = 6000;
            fault.FractureFaultPorePressure = 4500; fault.FractureFaultBiotAlphaFactor = 1; fault.FractureFaultMaxHorzStressDirection = 0;
            fault.FractureFaultFrictionAngle = 30; fault.FractureFaultCohesionFracture = 0;
            return data;
        }

        public int IndexNumber { get { return zones.IndexNumber; } }
        public string DisplayName { get { return zones.DisplayName; } }
        public ZoneSet ZoneSetType { get { return zones.ZoneSetType; } }
        public IWell Well { get { return zones.Well; } }
        public IEnumerable<IZone> Zones { get { return zones.Zones; } }
        public int ZoneCount { get { return zones.ZoneCount; } }
        public IZone AddZone(double topDepth, double bottomDepth, string name) { return zones.AddZone(topDepth, bottomDepth, name); }
        public IZone AddZone(double topDepth, double bottomDepth, string name, bool locked) { return zones.AddZone(topDepth, bottomDepth, name, locked); }
        public IZone AddZone(double topDepth, double bottomDepth, string name, bool locked, System.Drawing.Color color) { return zones.AddZone(topDepth, bottomDepth, name, locked, color); }
        public IZone AddZone(double topDepth, double bottomDepth, string name, bool locked, bool colorAuto) { return zones.AddZone(topDepth, bottomDepth, name, locked, colorAuto); }
        public IZone AddZone(double topDepth, double bottomDepth, string name, bool locked, System.Drawing.Color color, System.Guid bedId) { return zones.AddZone(topDepth, bottomDepth, name, locked, color, bedId); }
        public IZone FindZone(string name) { return zones.FindZone(name); }
        public void AddAttribute(string name) { zones.AddAttribute(name); }
        public IZoneSetManager ZoneSetManager { get { return zones.ZoneSetManager; } }
        public bool IsStatic { get { return zones.IsStatic; } set { zones.IsStatic = value; } }
        public bool IsReadOnly { get { return zones.IsReadOnly; } set { zones.IsReadOnly = value; } }
        public bool IsRunnable { get { return zones.IsRunnable; } }
        public bool IsBackupSet { get { return zones.IsBackupSet; } }
        public IEnumerable<ICurve> InputCurves { get { return zones.InputCurves; } }
        public IEnumerable<ICurve> OutputCurves { get { return zones.OutputCurves; } }
        public IEnumerable<string> Errors { get { return zones.Errors; } }
        public void SortZones() { zones.SortZones(); }
        public void DeleteZone(IZone zone) { zones.DeleteZone(zone); }
        public void DeleteAllZones() { zones.DeleteAllZones(); }
    }

    /// <summary>A geomechanics interpretation whose shear and tensile failure output curves are SF and TF.</summary>
    public class MonteCarloParameterSet : Interp
    {
        /// <summary>
        /// Z1, at 9000 to 9050 ft, matches the zone of GeomechanicsParameterSet.
        /// </summary>
        public MonteCarloParameterSet(IWell well) : base(well.IndexNumber, 1, ZoneSet.Zones, "Geomechanics", DateTime.Now, null)
        {
            AddZone(9000, 9050, "Z1");
            // Names are given as set:curve. The probabilistic test expects their Monte Carlo
            // copies as SF_mc and TF_mc in set MC.
            set_OutCrvName((int)z_crv_types.crv_pvar_BoreHoleShearFailureMudWeight_psi, "MAIN:SF");
            set_OutCrvName((int)z_crv_types.crv_pvar_TensileFailureCollapsePressure_psi, "MAIN:TF");
        }

        /// <summary>
        /// Computes nothing, because the probabilistic result is read from the Monte Carlo curves
        /// alone.
        /// </summary>
        protected override bool CalculateInternal(IZone zone) { return true; }

        public GeomechanicsData InitialiseAndCalculateAtDepth(Enum section, int zoneIndex, int depthIndex) { return new GeomechanicsData(); }
    }

    /// <summary>No Monte Carlo screen: its curves keep the default set name MC and suffix _mc.</summary>
    private class NoMonteCarloScreen : IViewManager
    {
        public object StartForm(string formTypeName, string entryMethod, params object[] args) { return null; }
        public object StartForm(string formTypeName, string entryMethod) { return null; }
        public object ShowForm(string formTypeName) { return null; }
        public object ShowForm(string formTypeName, object owner) { return null; }
        public object ShowDialog(string formTypeName) { return null; }
        public object ShowDialog(string formTypeName, object owner) { return null; }
        public object ShowSingleInstance(string formTypeName) { return null; }
        public object ShowSingleInstance(string formTypeName, object owner) { return null; }
        public object CreateForm(string typeName, params object[] args) { return null; }
    }

    [Fact]
    public void ThePackageRegistersTheGeomechanicsServices()
    {
        var services = ServiceContainer.Instance;
        // Each interface must resolve to its concrete class, which shows the package file was
        // read.
        Assert.IsType<DiscreteDepthAnalysisStore>(services.GetService<IDiscreteDepthAnalysisStore>());
        Assert.IsType<WellboreStabilityService>(services.GetService<IWellboreStabilityService>());
        Assert.IsType<GeomechanicsSettingsService>(services.GetService<IGeomechanicsSettingsService>());
        Assert.IsType<GeomechanicsExtrapolationService>(services.GetService<IGeomechanicsExtrapolationService>());
    }

    [Fact]
    public void DiscreteDepthResultsAreCachedUntilTheParameterSetIsRecalculated()
    {
        var store = ServiceContainer.Instance.GetService<IDiscreteDepthAnalysisStore>();
        var parameterSet = new GeomechanicsParameterSet(well);
        // 9020 ft lies inside Z1, 9000 to 9050 ft.
        var mohr = store.GetDiscreteDepthResult(parameterSet, 9020, DiscreteDepthResultType.MohrCircle);
        // Effective principal stresses 4500, 1500, 1500: the big circle reaches a shear of 1500.
        Assert.Equal(1500, mohr.MohrCircleResult.MohrCircle1.Values.Max(), 6);
        var damage = store.GetDiscreteDepthResult(parameterSet, 9020, DiscreteDepthResultType.DamageAngle);
        // A second request at the same depth returns the same object even for another result type,
        // so one cached result holds every type.
        Assert.Same(mohr, damage);
        // No breakout needs 5500 psi at 10000 ft TVD.
        Assert.Equal(5500 / 10000.0 / 0.0519480519, damage.DamageAngleResult.BreakoutMwPpg[0], 2);
        // 0.0519480519 psi/ft per ppg is 1/19.25. So 4500 psi over 10000 ft TVD is 0.45 psi/ft, or
        // 8.6625 ppg.
        Assert.Equal(4500 / 10000.0 / 0.0519480519, damage.DamageAngleResult.PorePressurePpg, 6);
        // 9080 ft lies outside every zone, so no Mohr circle is computed there.
        Assert.Null(store.GetDiscreteDepthResult(parameterSet, 9080, DiscreteDepthResultType.MohrCircle).MohrCircleResult);

        // Publishing the recalculation event for this parameter set empties its cache, so the next
        // request builds a new result.
        ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ParameterSetRecalculatedEvent>().Publish(new InterpEventArgs(parameterSet, null, false));
        Assert.NotSame(mohr, store.GetDiscreteDepthResult(parameterSet, 9020, DiscreteDepthResultType.MohrCircle));
    }

    [Fact]
    public void WellboreStabilityResultsAtADepth()
    {
        var service = (WellboreStabilityService)ServiceContainer.Instance.GetService<IWellboreStabilityService>();
        var parameterSet = new GeomechanicsParameterSet(well);
        var polygon = service.GetStressPolygonData(parameterSet, 9030, double.NaN, double.NaN, Math.Atan(0.6), double.NaN, double.NaN, double.NaN, DiscreteDepthResultType.StressPolygon).StressPolygonResult;
        Assert.Equal(100, polygon.ShearFailureLine.Length);
        Assert.Equal(50, polygon.TensileFailureLine.Length);
        var local = service.GetOutputData(parameterSet, 9030, DiscreteDepthResultType.LocalStress).LocalWellStressResult;
        // 8500 equals the Kirsch hoop stress at the wall perpendicular to the maximum horizontal
        // stress: 3 × 8000 − 6000 − 5000 mud − 4500 pore.
        Assert.Equal(8500, local.HoopStressPsi[90], 6);
        var proximity = service.GetProximityToFailureData(parameterSet, 9030, double.NaN, double.NaN, 90, 30, FractureFaultPlotType.Planes, DiscreteDepthResultType.ProximityToFailure).ProximityToFailureResult;
        Assert.Equal(1, proximity.StressRatios[1, 2], 6);
        var deviation = service.GetOutputData(parameterSet, 9030, DiscreteDepthResultType.DeviationSensitivity).DeviationSensitivityResult;
        // The first deviation entry equals the breakout mud weight: 5500 psi over 10000 ft is
        // about 10.59 ppg.
        Assert.Equal(5500 / 10000.0 / 0.0519480519, deviation.MudweightsPpgAtWellAzimuth[0], 2);
        Assert.Equal(19, deviation.HFGPpgAtWellAzimuth.Count);
    }

    [Fact]
    public void ProbabilisticWellboreStabilityTakesEachCurveFromItsOwnMonteCarloCurve()
    {
        // The screen is replaced with one that opens nothing, so the service falls back to its
        // default set and suffix.
        ServiceContainer.Instance.AddService<IViewManager>(new NoMonteCarloScreen());
        var monteCarlo = well.NewCurveSet("MC", 9000, 9100, 10);
        // Row 2 of a set from 9000 ft every 10 ft is 9020 ft, the depth asked for below. Its two
        // realisations are 10 and 12 for SF, and 20 and 22 for TF.
        monteCarlo.NewArrayCurve("SF_mc", 2, 1, false, CurveDataType.Single).SetXValues(2, 1, new double[] { 10, 12 });
        monteCarlo.NewArrayCurve("TF_mc", 2, 1, false, CurveDataType.Single).SetXValues(2, 1, new double[] { 20, 22 });
        var result = ServiceContainer.Instance.GetService<IDiscreteDepthAnalysisStore>().GetDiscreteDepthResult(new MonteCarloParameterSet(well), 9020,
            DiscreteDepthResultType.ProbabilisticWellboreStability).ProbabilisticWellboreStabilityResult;
        // The second point of a cumulative curve is the lowest realisation.
        Assert.Equal(10, result.ShearFailurePsi[1].X);
        // The lowest realisation of TF_mc, 20, is what the result reports as PorePressurePsi.
        Assert.Equal(20, result.PorePressurePsi[1].X);
    }

    [Fact]
    public void SettingsAreSavedForTheUser()
    {
        var settings = new GeomechanicsSettingsService();
        // Before anything is saved, the loaded project settings hold no output curve options.
        Assert.Empty(settings.LoadGeomechanicsProjectSettings().OutputCurveOptions);
        settings.GeomechanicsProjectSettings.OutputCurveOptions.Add(new GeomechanicsOutputCurveOptions(GeomechanicsSection.WellboreStability, "SHmin", "psi"));
        settings.SaveGeomechanicsProjectSettings();
        // A second, new service reads back the one saved option, so saving outlives the instance
        // that made it.
        var saved = new GeomechanicsSettingsService().GeomechanicsProjectSettings.OutputCurveOptions.Single();
        Assert.Equal("SHmin", saved.CurveType);
        Assert.Equal(GeomechanicsSection.WellboreStability, saved.Sections);
    }

    [Fact]
    public void CurveEndsAreFilledInTrueVerticalDepth()
    {
        var curveSet = well.DefaultCurveSet;
        var curve = curveSet.NewCurve("SHMIN");
        var tvd = curveSet.NewCurve("TVD");
        double[] values = { -999, 10, -999, -999, 14, 16, -999, -999, -999, -999, -999 };
        for (int i = 0; i < values.Length; i++)
        {
            curve.SetValue(values[i], i);
            // TVD rises 1 ft per sample, so a fill by TVD moves in equal steps along the index.
            tvd.SetValue(1000 + i, i);
        }
        var service = ServiceContainer.Instance.GetService<IGeomechanicsExtrapolationService>();
        // Only indexes 2 to 8 are filled, so indexes 0, 9 and 10 stay -999. Gaps 2 and 3 take 10 +
        // 4 × (1002 − 1001) / 3 = 11.333 and 12.667. Indexes 6 to 8 come after the last good
        // value, 16.
        service.FillToTopAndBottomIndexes(curve, tvd, 2, 8);
        // Above: between 10 (index 1) and 14 (index 4); below: no good value, so the last one is held.
        Assert.Equal(new[] { -999, 10, 11.333, 12.667, 14, 16, 16, 16, 16, -999, -999 }, Enumerable.Range(0, values.Length).Select(i => Math.Round(curve.Value(i), 3)));
    }

    [Fact]
    public void CurveEndsInAHorizontalSectionTakeTheValueAbove()
    {
        var curveSet = well.DefaultCurveSet;
        var curve = curveSet.NewCurve("SHMIN");
        var tvd = curveSet.NewCurve("TVD");
        double[] values = { -999, 10, -999, -999, 14, 16 };
        for (int i = 0; i < values.Length; i++)
        {
            curve.SetValue(values[i], i);
            // Every TVD is 1000, so TVD gives no distance to interpolate over.
            tvd.SetValue(1000, i);
        }
        // Indexes 2 and 3 take 10, the good value above them at index 1, not 14 from index 4
        // below.
        ServiceContainer.Instance.GetService<IGeomechanicsExtrapolationService>().FillToTopAndBottomIndexes(curve, tvd, 2, 5);
        Assert.Equal(new double[] { 10, 10 }, new[] { curve.Value(2), curve.Value(3) });
    }
}
