using System;

namespace FENVITEC.IP.LowPermTools
{
    /// <summary>
    /// Formation water (NaCl brine) properties. Temperatures are in C, pressures in kpaa and
    /// salinity in ppm NaCl; the gas argument is 1 for water saturated with solution gas and 0 for
    /// gas-free water.
    /// </summary>
    public class Water
    {
        #region private properties
        private const double pSc = 101.325;               //kpaa
        private const double tSc = 15.555555555555555;    //C
        private const double gasGravSc = 0.5538;          //solution gas taken as methane

        private double wsal = 25000.0;
        private double wsalMin = 10.0;
        private double wsalMax = 250000.0;
        private string wsalUnit = "ppm";

        private double bwpt = 1.0;         //with solution gas
        private double bwptng = 1.0;       //gas free
        private string bwUnit = "res v/surf v";
        private double cwpt = 4.35e-7;
        private string cwUnit = "1/kpa";
        private double rhow = 1.0;         //gas free
        private double rhowg = 1.0;        //with solution gas
        private string rhowUnit = "g/cm3";
        private double wVispt = 0.5;
        private string wVisUnit = "cp";
        private double rspt;
        private string rsptUnit = "m3/m3";
        private string rswUnit = "m3/m3";
        private double rwat = 0.24185;
        private string rwUnit = "ohmm";
        private double wvelpt = 1500.0;
        private string wvelUnit = "m/s";
        private double wKpt = 2.2e6;
        private string wKUnit = "kpa";
        private double wdtpt = 666.7;
        private string wdtUnit = "us/m";

        private Units un = new Units();
        #endregion

        #region public properties
        public double Wsal { get { return wsal; } set { wsal = value; } }
        public double WsalMin { get { return wsalMin; } set { wsalMin = value; } }
        public double WsalMax { get { return wsalMax; } set { wsalMax = value; } }
        public string WsalUnit { get { return wsalUnit; } set { wsalUnit = value; } }
        public double Bwpt { get { return bwpt; } set { bwpt = value; } }
        public double Bwptng { get { return bwptng; } set { bwptng = value; } }
        public string BwUnit { get { return bwUnit; } set { bwUnit = value; } }
        public double Cwpt { get { return cwpt; } set { cwpt = value; } }
        public string CwUnit { get { return cwUnit; } set { cwUnit = value; } }
        public double Rhow { get { return rhow; } set { rhow = value; } }
        public double Rhowg { get { return rhowg; } set { rhowg = value; } }
        public string RhowUnit { get { return rhowUnit; } set { rhowUnit = value; } }
        public double WVispt { get { return wVispt; } set { wVispt = value; } }
        public string WVisUnit { get { return wVisUnit; } set { wVisUnit = value; } }
        public double Rspt { get { return rspt; } set { rspt = value; } }
        public string RsptUnit { get { return rsptUnit; } set { rsptUnit = value; } }
        public string RswUnit { get { return rswUnit; } set { rswUnit = value; } }
        public double Rwat { get { return rwat; } set { rwat = value; } }
        public string RwUnit { get { return rwUnit; } set { rwUnit = value; } }
        public double Wvelpt { get { return wvelpt; } set { wvelpt = value; } }
        public string WvelUnit { get { return wvelUnit; } set { wvelUnit = value; } }
        public double WKpt { get { return wKpt; } set { wKpt = value; } }
        public string WKUnit { get { return wKUnit; } set { wKUnit = value; } }
        public double Wdtpt { get { return wdtpt; } set { wdtpt = value; } }
        public string WdtUnit { get { return wdtUnit; } set { wdtUnit = value; } }
        #endregion

        #region public functions
        /// <summary>
        /// Gas-free brine density in g/cm3 (Batzle and Wang 1992; T in C, P in MPa, S weight
        /// fraction).
        /// </summary>
        private double BrineDen(double t, double p, double sal)
        {
            double pm = p / 1000.0;
            double s = sal / 1E6;
            double rw = 1 + 1E-6 * (-80 * t - 3.3 * t * t + 0.00175 * t * t * t + 489 * pm - 2 * t * pm
                + 0.016 * t * t * pm - 1.3E-5 * t * t * t * pm - 0.333 * pm * pm - 0.002 * t * pm * pm);
            return rw + s * (0.668 + 0.44 * s + 1E-6 * (300 * pm - 2400 * pm * s
                + t * (80 + 3 * t - 3300 * s - 13 * pm + 47 * pm * s)));
        }

        /// <summary>
        /// Solution gas-water ratio in m3/m3 (McCain 1990, fitted for 1000 to 10000 psia; below
        /// 1000 psia it goes linearly to zero at zero pressure).
        /// </summary>
        public double Rsw(double t, double p, double sal)
        {
            double tf = un.UconvertNU(t, "C", "F");
            double pa = un.UconvertNU(p, "kpaa", "psia");
            double pc = Math.Max(pa, 1000.0);
            double a = 8.15839 - 6.12265E-2 * tf + 1.91663E-4 * tf * tf - 2.1654E-7 * tf * tf * tf;
            double b = 1.01021E-2 - 7.44241E-5 * tf + 3.05553E-7 * tf * tf - 2.94883E-10 * tf * tf * tf;
            double c = -1E-7 * (9.02505 - 0.130237 * tf + 8.53425E-4 * tf * tf - 2.34122E-6 * Math.Pow(tf, 3) + 2.37049E-9 * Math.Pow(tf, 4));
            double rswp = a + b * pc + c * pc * pc;
            if (pa < 1000.0)
            {
                rswp *= Math.Max(pa, 0.0) / 1000.0;
            }
            // salinity correction, S in weight percent
            double rsw = rswp * Math.Pow(10, -0.0840655 * (sal / 1E4) * Math.Pow(tf, -0.285854));
            return un.UconvertNU(Math.Max(rsw, 0.0), "ft3/bbl", "m3/m3");
        }

        /// <summary>
        /// Formation volume factor, reservoir volume per stock tank volume. Gas-saturated water
        /// follows McCain (1990); gas-free water is the ratio of the standard to the reservoir
        /// brine density.
        /// </summary>
        public double BW(double t, double p, double sal, int gas = 1)
        {
            if (gas == 0)
            {
                return BrineDen(tSc, pSc, sal) / BrineDen(t, p, sal);
            }
            double tf = un.UconvertNU(t, "C", "F");
            double pa = un.UconvertNU(p, "kpaa", "psia");
            double dvwt = -1.0001E-2 + 1.33391E-4 * tf + 5.50654E-7 * tf * tf;
            double dvwp = -1.95301E-9 * pa * tf - 1.72834E-13 * pa * pa * tf - 3.58922E-7 * pa - 2.25341E-10 * pa * pa;
            return (1 + dvwp) * (1 + dvwt);
        }

        /// <summary>
        /// Density in g/cm3. Gas-saturated water carries the mass of its solution gas, as oil does
        /// in Oil.ODen.
        /// </summary>
        public double WDen(double t, double p, double sal, int gas = 1)
        {
            if (gas == 0)
            {
                return BrineDen(t, p, sal);
            }
            double gasDen = gasGravSc * 28.97 * pSc / (8314.51 * (273.15 + tSc));
            return (BrineDen(tSc, pSc, sal) + gasDen * Rsw(t, p, sal)) / BW(t, p, sal, 1);
        }

        /// <summary>
        /// Compressibility in 1/kpa (Osif 1988: p in psia, NaCl in g/l, T in F).
        /// </summary>
        public double CW(double t, double p, double sal)
        {
            double tf = un.UconvertNU(t, "C", "F");
            double pa = un.UconvertNU(p, "kpaa", "psia");
            double cgl = sal * BrineDen(tSc, pSc, sal) / 1000.0;
            double cw = 1.0 / (7.033 * pa + 541.5 * cgl - 537.0 * tf + 403300.0);
            return un.UconvertNU(cw, "psi-1", "kpa-1");
        }

        /// <summary>
        /// Viscosity in cp (McCain 1990: T in F, S in weight percent, p in psia).
        /// </summary>
        public double VW(double t, double p, double sal)
        {
            double tf = un.UconvertNU(t, "C", "F");
            double pa = un.UconvertNU(p, "kpaa", "psia");
            double s = sal / 1E4;
            double a = 109.574 - 8.40564 * s + 0.313314 * s * s + 8.72213E-3 * s * s * s;
            double b = -1.12166 + 2.63951E-2 * s - 6.79461E-4 * s * s - 5.47119E-5 * s * s * s + 1.55586E-6 * Math.Pow(s, 4);
            double vw1 = a * Math.Pow(tf, b);
            return vw1 * (0.9994 + 4.0295E-5 * pa + 3.1062E-9 * pa * pa);
        }

        /// <summary>
        /// Resistivity in ohmm of NaCl water at t C: 0.0123 + 3647.5/ppm^0.955 at 75 F, carried to
        /// t by Arps' relation.
        /// </summary>
        public double Rw(double t, double sal)
        {
            double tf = un.UconvertNU(t, "C", "F");
            double rw75 = 0.0123 + 3647.5 / Math.Pow(sal, 0.955);
            return rw75 * (75.0 + 6.77) / (tf + 6.77);
        }

        /// <summary>
        /// Salinity in ppm NaCl that gives resistivity rw at t C; the inverse of Rw.
        /// </summary>
        public double Sal(double t, double rw)
        {
            double tf = un.UconvertNU(t, "C", "F");
            double rw75 = rw * (tf + 6.77) / (75.0 + 6.77);
            return Math.Pow(3647.5 / (rw75 - 0.0123), 1.0 / 0.955);
        }

        /// <summary>
        /// Sound velocity in m/s from 1/sqrt(rho*cw), as Oil.OVel.
        /// </summary>
        public double WVel(double t, double p, double sal, int gas = 1)
        {
            return Math.Pow(WDen(t, p, sal, gas) * CW(t, p, sal), -0.5);
        }

        /// <summary>
        /// Bulk modulus in kpa.
        /// </summary>
        public double WK(double t, double p, double sal)
        {
            return 1 / CW(t, p, sal);
        }

        /// <summary>
        /// Transit time in us/m.
        /// </summary>
        public double WDt(double t, double p, double sal)
        {
            return 1E+06 / WVel(t, p, sal);
        }
        #endregion
    }
}
