/*
 * Runs the rock-property engines over a three-sample well in a temporary file database and checks
 * the results against closed-form values. The constructor creates the database, well G-1 and curve
 * set MAIN from 9000 to 9010 ft every 5 ft, with five input logs. AlongWell walks those depths,
 * fills a fresh GeomechanicsData from the logs, calls the test's calculation and writes its return
 * value to a new output curve, then returns that curve's samples. Several tests also call the
 * engines directly on hand-built records. Dispose closes the database and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Units;
using PRIRORA.Common.Geomechanics.Data;
using PRIRORA.Common.Geomechanics.Data.Enums;
using PRIRORA.Common.Geomechanics.RockProperties;
using PRIRORA.Common.Geomechanics.RockProperties.FrictionAngle;
using Xunit;

// The calculations run depth by depth over a well of the file database, from its log curves
// (the way the geomechanics module drives them), and write their results to output curves.
public class RockPropertiesAlongWellTests : IDisposable
{
    /// <summary>
    /// Turns ppg times ft into psi: the overburden checks multiply TVD in ft by a density in ppg
    /// and by this factor.
    /// </summary>
    private const double PsiPerFtPerPpg = 0.0519480519;
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own folder and database.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "geomech-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// The horizontal-stress and fracture-gradient calculations are given this folder beside the
    /// test binaries for their coefficient tables.
    /// </summary>
    private readonly string referenceFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reference");
    private readonly IDatabase database;
    private readonly IWell well;
    private readonly ICurveSet curveSet;

    public RockPropertiesAlongWellTests()
    {
        var api = new FENVITEC.IP.API.FenleVexAPI();
        var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(folder);
        string error;
        Assert.True(connection.CreateDatabase(out error), error);
        database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        Assert.True(database.Connect());
        well = database.NewWell("G-1");
        // 9000, 9005 and 9010 give three samples, indexes 0 to 2, matching the three values each
        // Curve call writes.
        curveSet = well.NewCurveSet("MAIN", 9000, 9010, 5);
        Curve("DT", 100, 90, 80);
        Curve("DTS", 180, 160, 150);
        Curve("RHOB", 2.3, 2.4, 2.5);
        Curve("PHI", 0.25, 0.20, 0.15);
        Curve("VCL", 0.2, 0.3, 0.4);
    }

    public void Dispose()
    {
        database.Close(false);
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    /// <summary>
    /// Values are written by sample index, so the i-th value lands at depth 9000 + 5i.
    /// </summary>
    private void Curve(string name, params double[] values)
    {
        var curve = curveSet.NewCurve(name);
        for (int i = 0; i < values.Length; i++)
            curve.SetValue(values[i], i);
    }

    /// <summary>Runs calculate at each depth on a record filled from the logs; the result goes to a new curve.</summary>
    private double[] AlongWell(string output, Func<GeomechanicsData, double> calculate)
    {
        var result = curveSet.NewCurve(output);
        var iterator = well.GetCurveDataIterator();
        // The iterator steps through MAIN's depth samples, and reads and writes values at the
        // current one.
        iterator.SetReferenceCurveSet(curveSet);
        // Looks up the curve by name on every call and reads its value at the iterator's current
        // depth.
        Func<string, double> log = name => iterator.get_ValueByCurve(well.FindCurve(name));
        while (iterator.MoveNext())
        {
            var data = new GeomechanicsData
            {
                Depth = iterator.Depth, DepthFt = iterator.Depth, TvdKBFt = iterator.Depth, GeoWellTvdFt = iterator.Depth,
                TvdForOutputGradientsFt = iterator.Depth, AirGapFeet = 0, WaterDepthFeet = 0,
                SonicUsPerFt = log("DT"), ShearSonicUsPerFt = log("DTS"), DensityGramsPerCC = log("RHOB"),
                Porosity = log("PHI"), VClay = log("VCL")
            };
            // The calculate delegate may itself assert, and a failed assertion ends the walk and
            // the test.
            iterator.set_ValueByCurve(result, calculate(data));
        }
        // Reads the output curve back by sample index after the walk, giving one value per depth
        // in depth order.
        return Enumerable.Range(0, curveSet.NumberOfDepthSamples).Select(i => result.Value(i)).ToArray();
    }

    [Fact]
    public void RockStrengthAndTensileStrength()
    {
        var ucs = AlongWell("UCS", data =>
        {
            data.Lithology = LithologyTypes.Sand;
            data.SandUcsModel = SandUcsTypes.FormelPhi;
            data.T0CoefficientA = 0.1;
            data.T0CoefficientB = 1;
            new SandStrengthCalcs().RunCalculations(data);
            new T0Calcs().RunCalculations(data);
            Assert.Equal(0.1 * data.UcsPsi, data.T0Psi, 6);
            return data.UcsPsi;
        });
        // The expected value is (43 - 140 phi + 63 phi^2) times 145.038, the psi in one MPa. At
        // 9000 ft, phi 0.25 gives 43 - 35 + 3.9375 = 11.9375, or about 1731.4 psi.
        Assert.Equal((43 - 140 * 0.25 + 63 * 0.0625) * 145.038, ucs[0], 6);
        Assert.Equal((43 - 140 * 0.15 + 63 * 0.0225) * 145.038, ucs[2], 6);

        // Only the engine of the record's lithology sets the final UCS.
        var shale = new GeomechanicsData { Lithology = LithologyTypes.Shale, Porosity = 0.2 };
        new SandStrengthCalcs().RunCalculations(shale);
        // Left untouched, UcsPsi on a new record reads NaN, not 0.
        Assert.True(double.IsNaN(shale.UcsPsi));
    }

    [Fact]
    public void DynamicElasticModuli()
    {
        var poisson = AlongWell("PR_DYN", data =>
        {
            new ElasticModuliCalcs().RunCalculations(data);
            // Shear modulus is 1.34747e10 x density / DTS^2. At 9000 ft that is 1.34747e10 x 2.3 /
            // 32400, about 9.565e5 psi, and Young's is 2G(1 + nu).
            double shear = 1.34747e10 * data.DensityGramsPerCC / (data.ShearSonicUsPerFt * data.ShearSonicUsPerFt);
            Assert.Equal(2 * shear * (1 + data.DynamicPoissonRatio), data.DynamicYoungsPsi, 3);
            return data.DynamicPoissonRatio;
        });
        // r is Vs slowness over Vp slowness, 180/100 at 9000 ft. Poisson's ratio is (1.62 -
        // 1)/(3.24 - 1), about 0.2768.
        double r = 1.8;
        Assert.Equal((0.5 * r * r - 1) / (r * r - 1), poisson[0], 9);
    }

    [Fact]
    public void FrictionAngleFromTheSelectedModel()
    {
        var friction = AlongWell("FANG", data =>
        {
            data.FrictionAngleModel = FrictionAngleModelEnumeration.DtLal;
            new FrictionAngleEngine().RunCalculations(data);
            return data.FrictionAngleOutDeg;
        });
        // DT 100 us/ft is 10000 ft/s, or about 3.048 km/s. asin(2.048/4.048) is about 30.4
        // degrees.
        double velocityKmPerSec = 1e6 / (100 * 3280.839895);
        Assert.Equal(Math.Asin((velocityKmPerSec - 1) / (velocityKmPerSec + 1)) * 180 / Math.PI, friction[0], 6);
        // The sonic falls from 100 to 80 down the well, so the velocity and the angle rise.
        Assert.True(friction[2] > friction[0]);

        var plumb = new GeomechanicsData { FrictionAngleModel = FrictionAngleModelEnumeration.Plumb, VClay = 0.2, Porosity = 0.2, SonicUsPerFt = 100 };
        new FrictionAngleEngine().RunCalculations(plumb);
        // Worked through: 26.5 - 22.44 + 22.356 = 26.416 degrees.
        Assert.Equal(26.5 - 37.4 * 0.6 + 62.1 * 0.36, plumb.FrictionAngleOutDeg, 6);
        var unknown = new GeomechanicsData { FrictionAngleModel = FrictionAngleModelEnumeration.VClaySandstones, SonicUsPerFt = 100 };
        new FrictionAngleEngine().RunCalculations(unknown);
        // This record sets only the sonic, and the VClaySandstones model leaves the angle NaN.
        Assert.True(double.IsNaN(unknown.FrictionAngleOutDeg));
    }

    /// <summary>
    /// Treats the well as vertical: every depth conversion returns its input unchanged, so TVD
    /// equals MD everywhere.
    /// </summary>
    private sealed class VerticalWell : ITvdCalculator
    {
        private readonly IWell well;

        public VerticalWell(IWell well)
        {
            this.well = well;
        }

        public double GetTvdFt(double measuredDepth, DepthReferenceType depthReference)
        {
            return measuredDepth;
        }

        public IWell GetWell()
        {
            return well;
        }

        public double GetTvdFromMd(double measuredDepth)
        {
            return measuredDepth;
        }

        public double ConvertTvd(double tvd, Unit sourceUnit, DepthReferenceType sourceReference, Unit wellUnit, DepthReferenceType targetReference)
        {
            return tvd;
        }
    }

    [Fact]
    public void OverburdenFromTheCompactionDensityModel()
    {
        // InitialiseCalculations runs once before the walk, and the same calcs object is then
        // reused at every depth.
        var calcs = new VerticalStressCalcs(null, null, new VerticalWell(well));
        calcs.InitialiseCalculations();
        var overburden = AlongWell("SV", data =>
        {
            data.VertStressDensityModel = VerticalStessDensityModels.Eaton;
            calcs.RunCalculations(data.Depth, data);
            // Gradient is pressure over depth, in psi/ft.
            Assert.Equal(data.VerticalStressOBPressure / data.Depth, data.VerticalStressOBGradient, 9);
            return data.VerticalStressOBPressure;
        });
        // Density 16.3 + (TVD / 3125)^0.6 ppg over the whole depth below the air gap.
        for (int i = 0; i < 3; i++)
        {
            double tvd = 9000 + 5 * i;
            // At 9000 ft, 9000 / 3125 = 2.88 and 2.88^0.6 is about 1.886, so the density is about
            // 18.19 ppg. Times 9000 x 0.05195 that is about 8503 psi, compared to the nearest psi.
            Assert.Equal(tvd * (16.3 + Math.Pow(tvd / 3125, 0.6)) * PsiPerFtPerPpg, overburden[i], 0);
        }
        Assert.True(overburden[2] > overburden[1]);
    }

    [Fact]
    public void OverburdenFromAUserDefinedDensityInKilogramsPerCubicMetre()
    {
        var calcs = new VerticalStressCalcs(null, null, new VerticalWell(well));
        calcs.InitialiseCalculations();
        var overburden = AlongWell("SV_USER", data =>
        {
            data.VertStressDensityModel = VerticalStessDensityModels.UserDefinedGradient;
            data.VerticalStressUserDefinedDensity = 2000;
            data.VerticalStressUserDefinedDensityUnits = PressureGradientUnits.kg_m3;
            calcs.RunCalculations(data.Depth, data);
            return data.VerticalStressOBPressure;
        });
        // 2000 kg/m3 is 2 g/cc, a gradient of 2 x 0.4335 psi/ft.
        Assert.Equal(9000 * 2 * 0.4335, overburden[0], 0);
    }

    [Fact]
    public void HorizontalStressesWithPoissonRatioFromTheDepthTrend()
    {
        var calcs = new HorizontalStressCalcs(referenceFolder);
        var minimum = AlongWell("SHMIN", data =>
        {
            data.HorizontalStressPoissonModel = PoissonTypes.GrColoradoOConnellF4a;
            data.WellTvdType = TrueVerticalDepthType.Rkb;
            var inputs = new MinHorizontalStressInputs
            {
                TrueVerticalDepthFeet = data.Depth, VerticalStressGradientPsiPerFoot = 1.0, PorePressureGradientPsiPerFoot = 0.465,
                PoissonRatio = calcs.DeterminePoissonRatio(data), BiotFactor = 1, MinHorizStressCalcType = MinimumHorizontalStressType.Eaton
            };
            var result = calcs.PerformMinHorizontalStressCalc(inputs);
            // With Eaton selected, the combined result is the Eaton value itself.
            Assert.Equal(result.EatonMinHorizontalStressValuePsi, result.MinHorizontalStressCalcResult, 6);
            var maximum = calcs.PerformMaxHorizontalStressCalc(new MaxHorizontalStressInputs
            {
                EnableMaxHorizontalStressShMin = true, TrueVerticalDepthFeet = data.Depth, MinHorizontalStress = result.MinHorizontalStressCalcResult,
                MaxHorizontalStressFactorShMin = 1.2, MaxHorizontalStressCalcType = MaximumHorizontalStressType.ShminMultiplier
            });
            // ShminMultiplier scales the minimum by the factor, here 1.2 times the minimum.
            Assert.Equal(1.2 * result.MinHorizontalStressCalcResult, maximum.MaxHorizontalStressCalcResultPsi, 6);
            return result.MinHorizontalStressCalcResult;
        });
        // Gulf Coast Poisson trend 0.25 + 1e-5 ft: 0.34 at 9000 ft.
        double poisson = 0.34;
        // (0.535 x 0.34 / 0.66 + 0.465) x 9000 = (0.2756 + 0.465) x 9000, about 6665 psi.
        Assert.Equal(((1.0 - 0.465) * poisson / (1 - poisson) + 0.465) * 9000, minimum[0], 3);
    }

    [Fact]
    public void TablePoissonRatioForASeaBedDepthTakesNoWaterDepthOff()
    {
        var calcs = new HorizontalStressCalcs(referenceFolder);
        // If the 3000 ft of water were taken off, the trend would give 0.25 + 1e-5 x 6000 = 0.31
        // instead of the expected 0.34.
        var data = new GeomechanicsData { GeoWellTvdFt = 9000, WaterDepthFeet = 3000, WellTvdType = TrueVerticalDepthType.Mudline };
        // A sea bed TVD is already below mudline: the Gulf Coast trend gives 0.34 at 9000 ft.
        Assert.Equal(0.34, calcs.DeterminePoissonRatio(data, PoissonTypes.GrColoradoOConnellF4a, double.NaN), 6);
    }

    [Fact]
    public void FractureGradientFromMatthewsAndKelly()
    {
        var calcs = new HorizontalStressCalcs(referenceFolder);
        var gradient = AlongWell("FG", data =>
        {
            data.KiType = KiTypes.GSt;
            var inputs = new MinHorizontalStressInputs
            {
                EnableEaton = false, EnableAnderson = false, EnableBreckelsVanEekelen = false, EnableDaines = false, EnableTectonicStrain = false,
                TrueVerticalDepthFeet = data.Depth, VerticalStressPsi = data.Depth, PorePressurePsi = 0.465 * data.Depth,
                VerticalStressGradientPsiPerFoot = 1.0, PorePressureGradientPsiPerFoot = 0.465, MinHorizStressCalcType = MinimumHorizontalStressType.MattAndKelly
            };
            // Ki depends on the stresses already set on inputs, so it is computed after them and
            // stored back on the same object before the calculation.
            inputs.KiAtDepth = calcs.DetermineMatthewsAndKellyKi(data, inputs);
            return calcs.PerformMinHorizontalStressCalc(inputs).MattKellyMinHorizontalStressGradientPsiPerFoot;
        });
        // Effective depth (Sv - Pp) / (1 - 0.433) ft; South Texas Ki 0.45 + 3.5e-5 per ft.
        double ki = 0.45 + 3.5e-5 * (0.535 * 9000 / 0.567);
        // At 9000 ft the effective depth is about 8492 ft, so Ki is about 0.4500 + 0.2972 =
        // 0.7472. The gradient is then about 0.465 + 0.3998 = 0.8648 psi/ft.
        Assert.Equal(0.465 + ki * 0.535, gradient[0], 6);

        var model = new FractureGradientModel(referenceFolder);
        // Depth limits and Ki come from the reference tables. SGC at 1000 ft gives 0.53, while GM
        // gives 0.
        Assert.Equal(0, model.GetModelTopDepth(ModelType.MatthewsAndKelly));
        Assert.Equal(30000, model.GetModelBottomDepth(ModelType.Eaton));
        Assert.Equal(0.5 + 3e-5 * 1000, model.GetMatthewsKellyKiValueAtDepth(KiTypes.SGC, 1000), 6);
        Assert.Equal(0, model.GetMatthewsKellyKiValueAtDepth(KiTypes.GM, 1000));
    }

    [Fact]
    public void EachFractureGradientModelReadsItsOwnFileWithWideColumnsAndDecimalPoints()
    {
        var reference = new FractureGradientModel(referenceFolder);
        Assert.Equal(0.5 + 3e-5 * 1000, reference.GetMatthewsKellyKiValueAtDepth(KiTypes.SGC, 1000), 6);

        // A coefficient file of the test's own, with 0.60 and 2.0E-5, gives a different result
        // from the reference tables.
        string ownFolder = Directory.CreateDirectory(Path.Combine(folder, "reference")).FullName;
        // Columns are separated by runs of spaces, and the numbers use a decimal point, one of
        // them with an exponent.
        File.WriteAllLines(Path.Combine(ownFolder, "Fract_Grad_Coeff.par"), new[]
        {
            "Matt & Kelly",
            "0     30000 : LA G Coast",
            "0.60     2.0E-5     0     0     0"
        });
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        try
        {
            // de-DE uses a comma as its decimal separator, so '0.60' gives the expected Ki of 0.6
            // + 0.02 = 0.62 only if parsing ignores the thread culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            Assert.Equal(0.6 + 2e-5 * 1000, new FractureGradientModel(ownFolder).GetMatthewsKellyKiValueAtDepth(KiTypes.SGC, 1000), 6);
        }
        finally
        {
            // Restored in finally so the culture change does not leak into later tests on this
            // thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void BreckelsVanEekelenAndFaultPlaneStresses()
    {
        // The second and third arguments differ by 500, which adds 0.46 x 500 = 230 psi in both
        // cases. 9000 ft is checked against the power law and 12000 ft against the linear form.
        Assert.Equal(0.197 * Math.Pow(9000, 1.145) + 0.46 * 500, BreckelsVanEekelenStressModel.CalculateMinHorizontalStressAtDepth(9000, 4685, 4185), 6);
        Assert.Equal(1.167 * 12000 - 4596 + 0.46 * 500, BreckelsVanEekelenStressModel.CalculateMinHorizontalStressAtDepth(12000, 6080, 5580), 6);

        // Normal faulting, friction 25 deg: a plane dipping 60 deg is critically stressed, a flat one is not.
        var inputs = new FaultFractureCalcInputs
        {
            FractureFaultTVD = 9000, FractureFaultVerticalStress = 9000, FractureFaultMaxHorzStress = 6000, FractureFaultMinHorzStress = 6000,
            FractureFaultPorePressure = 4500, FractureFaultBiotAlphaFactor = 1, FractureFaultMaxHorzStressDirection = 0,
            FractureFaultFrictionAngle = 25, FractureFaultCohesionFracture = 0
        };
        FaultFractureCalcOutputs outputs;
        // Effective stresses are 9000 - 4500 = 4500 vertically and 1500 horizontally.
        new FractureFaultStressCalcs().RunCalculations(9000, 60, 90, inputs, out outputs);
        // For the 60 degree dip the normal stress is 4500 cos^2 60 + 1500 sin^2 60 = 1125 + 1125 =
        // 2250. The shear is 1500 sin 120, about 1299.
        Assert.Equal(2250, outputs.FractureFaultSNP_EFF_Fracture, 6);
        Assert.Equal(1500 * Math.Sin(Math.PI / 3) * 2 * 0.5, outputs.FractureFaultTAUP_Fracture, 6);
        // tan 25 is about 0.466, and times 2250 that gives about 1049, below the 1299 of shear.
        Assert.True(outputs.FractureFaultCriticallyStressed);
        new FractureFaultStressCalcs().RunCalculations(9000, 0, 90, inputs, out outputs);
        // With dip 0 and equal horizontal stresses the plane carries no shear.
        Assert.False(outputs.FractureFaultCriticallyStressed);
    }
}
