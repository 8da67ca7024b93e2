using System;
using FENVITEC.IP.LowPermTools;
using Xunit;

namespace FENVITEC.IP.LowPermTools.Tests
{
    public class LowPermToolsTests
    {
        private static void Near(double expected, double actual, double relTol)
        {
            Assert.True(Math.Abs(actual - expected) <= relTol * Math.Abs(expected), "expected " + expected + ", got " + actual);
        }

        [Fact]
        public void GasPropertiesFromMethaneTablesAndCorrelations()
        {
            Gas g = new Gas();
            // Pure methane reads the tables: z, density at standard conditions, Bg of 1 there.
            Near(0.91, g.ZG(50, 7000), 0.02);
            Near(0.000678, g.Rhog(g.TSc, g.PSc), 0.01);
            Near(1.0, g.BG(g.TSc, g.PSc), 1e-3);
            Near(0.0137, g.VG(50, 7000), 0.05);

            // A 0.7 gravity gas takes Hall-Yarborough and Carr-Kobayashi-Burrows.
            double z = g.ZG(50, 7000, 0.7, 0, 0, 0);
            Near(0.87, z, 0.02);
            Near(0.7 * 28.97 * 7000 / (z * 8314.51 * 323.15), g.Rhog(50, 7000, 0.7, 0, 0, 0), 1e-9);
            Near(101.325 * z * 323.15 / (g.ZG(g.TSc, g.PSc, 0.7, 0, 0, 0) * (g.TSc + 273.15) * 7000), g.BG(50, 7000, 0.7, 0, 0, 0), 1e-9);
            Near(0.0128, g.VG(50, 7000, 0.7, 0, 0, 0), 0.06);
            // Sour gas lowers the pseudo-critical temperature and changes z.
            Assert.NotEqual(z, g.ZG(50, 7000, 0.7, 0.1, 0.05, 0));
        }

        [Fact]
        public void OilPvtBubblePointSolutionGasAndVolumeFactor()
        {
            Oil o = new Oil();
            double rs = o.Rs(80, 10000);
            // Rs and Pb are the two faces of one correlation (their constants are rounded).
            Near(10000, o.PSat(80, rs), 1e-3);
            // Above the bubble point the oil is compressed and gets more viscous.
            Near(o.BoSat(80, rs), o.Bo(80, 10000, rs), 1e-9);
            Assert.True(o.Bo(80, 20000, rs) < o.Bo(80, 10000, rs));
            Assert.True(o.VO(80, 20000, rs) > o.VO(80, 10000, rs));
            Near((0.999012 * 0.9042 + 0.0 * rs) / o.Bo(80, 10000, 0.0), o.ODen(80, 10000, 0.0), 1e-3);
            // A heavy oil switches to the other set of constants at 30 API.
            o.OGrav = 35;
            Assert.NotEqual(rs, o.Rs(80, 10000));
        }

        [Fact]
        public void ErcbZFactorConvergesToTheHallYarboroughValue()
        {
            Gas g = new Gas();
            // At a reduced temperature of 1.3 and pressure of 5 both correlations give z near 0.72.
            Near(g.ZR_HY_Calc(1.3, 5), g.ZR_ERCB_Calc(1.3, 5), 0.02);
        }

        [Fact]
        public void AlKhafajiDeadOilViscosityAgreesWithBeggsRobinson()
        {
            Oil o = new Oil();
            double rs = o.Rs(80, 10000);
            double beggsRobinson = o.VO(80, 10000, rs);
            o.DeadOilVisMethod = "AK";
            // A 25 API oil at 80 C: about 6 cp dead by Al-Khafaji, 5.6 cp by Beggs-Robinson.
            Near(beggsRobinson, o.VO(80, 10000, rs), 0.15);
        }

        [Fact]
        public void StoneAndKelvinConvertToPoundsAndFahrenheit()
        {
            Units u = new Units();
            Near(14, u.UconvertNU(1, "stone", "lbm"), 1e-6);
            Near(32, u.UconvertNU(273.15, "K", "F"), 1e-9);
            Near(212, u.UconvertNU(373.15, "K", "F"), 1e-9);
        }

        [Fact]
        public void AdsorbedGasFollowsTheExtendedLangmuirIsotherm()
        {
            Gas g = new Gas { YC1 = 0.8, YCO2 = 0.2, Pres = 5000 };
            Rock r = new Rock { GsLoCO2 = 100, PLCO2 = 2000 };
            r.ELangmuir(g);
            double a = 60 * 0.8 / 7000 + 100 * 0.2 / 2000, b = 0.8 / 7000 + 0.2 / 2000;
            Near(0.05 * 5000 * a / (1 + 5000 * b), r.Gsa, 1e-9);
            // The mix behaves as one Langmuir gas.
            Near(a / b, r.GsLo, 1e-6);
            Near(1 / b, r.PL, 1e-6);
            Near(1.0, g.XC1 + g.XCO2, 1e-12);
        }

        [Fact]
        public void GasStorageCapacityAddsFreeDissolvedAndAdsorbedGas()
        {
            Gas g = new Gas();
            Water w = new Water();
            Rock r = new Rock();
            r.GStorageCap(g, w, r);
            Near(r.Gsa + r.Gsf + r.Gsd, r.Gst, 1e-12);
            Near(r.Phi * 0.75, r.Gsf * r.Rhob * g.Bgpt, 1e-9);
            Assert.True(r.Gsd > 0);
            Near(1E6 * r.Area * r.Thick * r.Rhob * r.Gst, r.GipT, 1e-9);

            // With the adsorbed phase taking pore space there is less room for free gas.
            double gsf = r.Gsf;
            r.AdSatFlag = 1;
            r.GStorageCap(g, w, r);
            Assert.True(r.Sga > 0);
            Assert.True(r.Gsf < gsf);
        }

        [Fact]
        public void CondensateMixesIntoTheWellStreamGas()
        {
            Gas g = new Gas();
            double[] dry = g.WSGasGrav(0.65, 0.8, 0.0, 0.0, 0.1, 0.02);
            Near(0.65, dry[0], 1e-9);
            double[] wet = g.WSGasGrav(0.65, 0.8, 0.0005, 0.0, 0.1, 0.02);
            Assert.True(wet[0] > dry[0]);
            Assert.True(wet[2] < 0.1);

            // Fluid evaluates the gas at the well-stream gravity and then restores the dry one.
            g.GGrav = 0.65;
            g.LiquidLoad = 0.0005;
            Oil o = new Oil();
            Water water = new Water();
            new Rock().Fluid(g, o, water);
            Assert.Equal(0.65, g.GGrav);
            Near(g.ZG(g.Tres, g.Pres, g.GwsGrav, 0, 0, 0), g.Zpt, 1e-12);
            Assert.True(water.Bwpt > 1.0 && water.Rhowg > 0.9);
        }

        [Fact]
        public void WaterResistivitySalinityAndCationExchange()
        {
            Water w = new Water();
            double rw = w.Rw(75 / 1.8 - 32 / 1.8, 25000);
            Near(0.0123 + 3647.5 / Math.Pow(25000, 0.955), rw, 1e-6);
            Assert.True(w.Rw(100, 25000) < rw);
            Near(25000, w.Sal(100, w.Rw(100, 25000)), 1e-9);

            Rock r = new Rock();
            Near(2.385, r.Qv(0.1, 2.65, 0.1), 1e-12);
            Assert.Equal(-999.0, r.Qv(-999, 2.65, 0.1));
            Assert.Equal(-999.0, r.BJ(0.05, -999));
        }
    }
}
