/*
 * Computes natural-gas properties from a temperature in °C and a pressure, the same pressure unit
 * as the methane table headers (the code passes 101.325 for standard pressure and converts "kpaa"
 * to "psia"). The properties are Z factor, density, formation volume factor, compressibility,
 * viscosity, modulus, sonic speed and transit time, plus gravity and molar mass from a
 * composition. The constructor parses methane tables from embedded CSV resources and derives Z,
 * compressibility, modulus and a reduced-coordinate Cp/Cv grid from them, so every lookup depends
 * on that load. Most property methods first test for pure methane (gravity at most 0.56, no H2S,
 * CO2 or N2) and interpolate the tables. Otherwise they work from pseudo-critical properties and
 * an iterative Z correlation, and the short overloads supply the instance's GGrav and impurity
 * fractions.
 */
using System;
using System.Linq;

namespace FENVITEC.IP.LowPermTools
{
    /// <summary>
    /// The fields are mutable state shared by all methods. Most unit strings are never read by the
    /// calculations, which use fixed units inside each method. LiquidLoadUnit is the only unit
    /// field that is converted from, and ZMethod, GGrav, the Y fractions, Tres and Pres are the
    /// other fields that change results.
    /// </summary>
    public class Gas
    {
        /// <summary>
        /// Split() with no arguments splits on whitespace, giving 15 names. The four data arrays
        /// below are parallel to this one: index 1 is co2, 2 is n2, 3 is c1, 4 is c2 and 5 is c3.
        /// GasGrav, GasMw and PcCpCv pick their values by these positions.
        /// </summary>
        private string[] gasNames = "h2s co2 n2 c1 c2 c3 ic4 nc4 ic5 nc5 c6 c7 c8 c9 c10".Split();
        private double[] gasGravData = new double[] { 1.1764, 1.5192, 0.9670, 0.5538, 1.0379, 1.5221, 2.0063, 2.0063, 2.4905, 2.4905, 2.9746, 3.4588, 3.9430, 4.4273, 4.9113 };
        private double[] gasMwData = new double[] { 34.081, 44.01, 28.013, 16.043, 30.069, 44.096, 58.122, 58.122, 72.149, 72.149, 86.175, 100.2, 114.23, 128.26, 142.28 };
        /// <summary>
        /// PcCpCv divides Kelvin temperatures by index 3 of this array, so these values are used as
        /// Kelvin.
        /// </summary>
        private double[] gasCritTempData = new double[] { 373.1, 304.13, 126.19, 190.56, 305.32, 369.89, 407.81, 425.13, 460.35, 469.7, 507.82, 540.13, 569.32, 594.55, 617.7 };
        /// <summary>
        /// PcCpCv divides the methane Cp/Cv table's pressure header by index 3 of this array, so
        /// these values must share that header's pressure unit.
        /// </summary>
        private double[] gasCritPressData = new double[] { 9000.0, 7377.3, 3395.8, 4599.2, 4872.2, 4251.2, 3629.0, 3796.0, 3378.0, 3370.0, 3034.0, 2736.0, 2497.0, 2281.0, 2103.0 };
        private MathFns math = new MathFns();
        private Units un = new Units();
        private ReadForm rf = new ReadForm();

        private double grhof = 0.1;
        private string fgdenUnit = "g/cm3";
        /// <summary>
        /// Standard pressure and temperature (°C) used by BG as the reference state; 15.5556 °C is
        /// 60 °F.
        /// </summary>
        private double pSc = 101.325;
        private double tSc = 15.555555555555555;
        /// <summary>
        /// Read by ZR to choose the correlation: "HY" and "ERCB" compute a value, and any other
        /// string makes ZR return -999.
        /// </summary>
        private string zMethod = "HY";
        /// <summary>
        /// Gravity used by every short overload; GasGrav overwrites it from the normalised
        /// composition.
        /// </summary>
        private double gGrav = 0.5538;
        private double gGravf = 0.5538;
        /// <summary>
        /// Set only by the instance WSGasGrav, from element 0 of the full overload's result.
        /// </summary>
        private double gwsGrav = 0.5538;
        private double gmw = 28.97;
        private string gmwUnit = "g/gmol";
        private double gGravMin = 0.5538;
        private double gGravMax = 4.9113;
        private string ggravUnit = "frac";
        private double tPc = 190.56;
        private double tPcMax = 617.7;
        private double tPcMin = 190.56;
        private string tpcUnit = "K";
        private double pPc = 4599.2;
        private double pPcMin = 4599.2;
        private double pPcMax = 2103.0;
        private string pPcUnit = "kpa";
        private double cMax = 1.0;
        private double cMin;
        private string cUnit = "molf";
        private double xC1 = 1.0;
        private double xC2;
        private double xC3;
        private double xCO2;
        private double xN2;
        /// <summary>
        /// GasGrav and GasMw renormalise YC1, YC2, YC3, YN2 and YCO2 in place. Because YCO2 and YN2
        /// also feed the short overloads as impurity fractions, running either method changes later
        /// ZG, BG, Rhog and similar results.
        /// </summary>
        private double yC1 = 1.0;
        private double yC2;
        private double yC3;
        private double yCO2;
        private double yCO2f;
        private double yN2f;
        private double yH2Sf;
        private double yN2;
        private double yH2S;
        private double tC1 = 1.0;
        private double tC2;
        private double tC3;
        private double tCO2;
        private double tN2;
        /// <summary>
        /// Reservoir temperature and pressure, read only by GradG.
        /// </summary>
        private double tres = 50.0;
        private double tMax = 250.0;
        private double tMin = -50.0;
        private string tUnit = "C";
        private double pres = 7000.0;
        private double pMax = 175000.0;
        private double pMin = 1e-5;
        private string pUnit = "kpaa";
        private double bgpt = 0.01;
        private string bgptUnit = "res v/surf v";
        private string visUnit = "cp";
        private double cgpt = 1e-5;
        private string cgptUnit = "1/kpa";
        private string zUnit = "frac";
        private double zpt = 1.0;
        private double gVispt = 0.02;
        /// <summary>
        /// WSGasGrav converts this from LiquidLoadUnit to m3/m3 before use.
        /// </summary>
        private double liquidLoad;
        private double liquidLoadMin;
        private double liquidLoadMax = 0.0028073;
        private string liquidLoadUnit = "m3/m3";
        private double gvelpt;
        private string gvelUnit = "m/s";
        private double gKpt;
        private string gKUnit = "kpa";
        private double gdtpt;
        private string gdtUnit = "us/m";
        /// <summary>
        /// Condensate gravity in g/cm3; WSGasGrav converts it to API gravity to estimate the
        /// condensate molar mass.
        /// </summary>
        private double condGrav = 0.8;
        private double condGravMin = 0.7;
        private double condGravMax = 0.85;
        private string condGravUnit = "g/cm3";

        /// <summary>
        /// Header-framed grids. Element [0,0] holds -999, row 0 holds temperatures in °C, column 0
        /// holds pressures, and [i,j] is the property at pressure row i and temperature column j.
        /// The first four grids are parsed from resources; the others are filled by LoadMethane's
        /// derivation steps.
        /// </summary>
        private double[,] methaneDen;
        private double[,] methaneVis;
        private double[,] methaneVel;
        private double[,] methaneCpCv;
        /// <summary>
        /// Same Cp/Cv values as methaneCpCv, but the headers are reduced temperature and reduced
        /// pressure, so GKa can look up any gas by its pseudo-critical state.
        /// </summary>
        private double[,] genCpCv;
        private double[,] methaneZ;
        private double[,] methaneCg;
        private double[,] methaneKa;


        /// <summary>
        /// Every instance parses the resources and builds all derived tables here, so no property
        /// method can be used before construction finishes.
        /// </summary>
        public Gas()
        {
            LoadMethane();
        }

        #region Properties

        /// <summary>
        /// These array properties return and accept the arrays themselves. A caller editing an
        /// element changes the data used by GasGrav, GasMw and PcCpCv for this instance.
        /// </summary>
        public string[] GasNames
        {
            get { return gasNames; }
            set { gasNames = value; }
        }

        public double[] GasGravData
        {
            get { return gasGravData; }
            set { gasGravData = value; }
        }

        public double[] GasMwData
        {
            get { return gasMwData; }
            set { gasMwData = value; }
        }

        public double[] GasCritTempData
        {
            get { return gasCritTempData; }
            set { gasCritTempData = value; }
        }

        public double[] GasCritPressData
        {
            get { return gasCritPressData; }
            set { gasCritPressData = value; }
        }

        public double Grhof
        {
            get { return grhof; }
            set { grhof = value; }
        }

        public string FgdenUnit
        {
            get { return fgdenUnit; }
            set { fgdenUnit = value; }
        }

        public double PSc
        {
            get { return pSc; }
            set { pSc = value; }
        }

        public double TSc
        {
            get { return tSc; }
            set { tSc = value; }
        }

        public string ZMethod
        {
            get { return zMethod; }
            set { zMethod = value; }
        }

        public double GGrav
        {
            get { return gGrav; }
            set { gGrav = value; }
        }

        public double GGravf
        {
            get { return gGravf; }
            set { gGravf = value; }
        }

        public double GwsGrav
        {
            get { return gwsGrav; }
            set { gwsGrav = value; }
        }

        public double Gmw
        {
            get { return gmw; }
            set { gmw = value; }
        }

        public string GmwUnit
        {
            get { return gmwUnit; }
            set { gmwUnit = value; }
        }

        public double GGravMin
        {
            get { return gGravMin; }
            set { gGravMin = value; }
        }

        public double GGravMax
        {
            get { return gGravMax; }
            set { gGravMax = value; }
        }

        public string GgravUnit
        {
            get { return ggravUnit; }
            set { ggravUnit = value; }
        }

        public double TPc
        {
            get { return tPc; }
            set { tPc = value; }
        }

        public double TPcMax
        {
            get { return tPcMax; }
            set { tPcMax = value; }
        }

        public double TPcMin
        {
            get { return tPcMin; }
            set { tPcMin = value; }
        }

        public string TpcUnit
        {
            get { return tpcUnit; }
            set { tpcUnit = value; }
        }

        public double PPc
        {
            get { return pPc; }
            set { pPc = value; }
        }

        public double PPcMin
        {
            get { return pPcMin; }
            set { pPcMin = value; }
        }

        public double PPcMax
        {
            get { return pPcMax; }
            set { pPcMax = value; }
        }

        public string PPcUnit
        {
            get { return pPcUnit; }
            set { pPcUnit = value; }
        }

        public double CMin
        {
            get { return cMin; }
            set { cMin = value; }
        }

        public double CMax
        {
            get { return cMax; }
            set { cMax = value; }
        }

        public string CUnit
        {
            get { return cUnit; }
            set { cUnit = value; }
        }

        public double XC1
        {
            get { return xC1; }
            set { xC1 = value; }
        }

        public double XC2
        {
            get { return xC2; }
            set { xC2 = value; }
        }

        public double XC3
        {
            get { return xC3; }
            set { xC3 = value; }
        }

        public double XCO2
        {
            get { return xCO2; }
            set { xCO2 = value; }
        }

        public double XN2
        {
            get { return xN2; }
            set { xN2 = value; }
        }

        public double YC1
        {
            get { return yC1; }
            set { yC1 = value; }
        }

        public double YC2
        {
            get { return yC2; }
            set { yC2 = value; }
        }

        public double YC3
        {
            get { return yC3; }
            set { yC3 = value; }
        }

        public double YCO2
        {
            get { return yCO2; }
            set { yCO2 = value; }
        }

        public double YCO2f
        {
            get { return yCO2f; }
            set { yCO2f = value; }
        }

        public double YN2f
        {
            get { return yN2f; }
            set { yN2f = value; }
        }

        public double YH2Sf
        {
            get { return yH2Sf; }
            set { yH2Sf = value; }
        }

        public double YN2
        {
            get { return yN2; }
            set { yN2 = value; }
        }

        public double YH2S
        {
            get { return yH2S; }
            set { yH2S = value; }
        }

        public double TC1
        {
            get { return tC1; }
            set { tC1 = value; }
        }

        public double TC2
        {
            get { return tC2; }
            set { tC2 = value; }
        }

        public double TC3
        {
            get { return tC3; }
            set { tC3 = value; }
        }

        public double TCO2
        {
            get { return tCO2; }
            set { tCO2 = value; }
        }

        public double TN2
        {
            get { return tN2; }
            set { tN2 = value; }
        }

        public double Tres
        {
            get { return tres; }
            set { tres = value; }
        }

        public double TMax
        {
            get { return tMax; }
            set { tMax = value; }
        }

        public double TMin
        {
            get { return tMin; }
            set { tMin = value; }
        }

        public string TUnit
        {
            get { return tUnit; }
            set { tUnit = value; }
        }

        public double Pres
        {
            get { return pres; }
            set { pres = value; }
        }

        public double PMax
        {
            get { return pMax; }
            set { pMax = value; }
        }

        public double PMin
        {
            get { return pMin; }
            set { pMin = value; }
        }

        public string PUnit
        {
            get { return pUnit; }
            set { pUnit = value; }
        }

        public double Bgpt
        {
            get { return bgpt; }
            set { bgpt = value; }
        }

        public string BgptUnit
        {
            get { return bgptUnit; }
            set { bgptUnit = value; }
        }

        public string VisUnit
        {
            get { return visUnit; }
            set { visUnit = value; }
        }

        public double Cgpt
        {
            get { return cgpt; }
            set { cgpt = value; }
        }

        public string CgptUnit
        {
            get { return cgptUnit; }
            set { cgptUnit = value; }
        }

        public string ZUnit
        {
            get { return zUnit; }
            set { zUnit = value; }
        }

        public double Zpt
        {
            get { return zpt; }
            set { zpt = value; }
        }

        public double GVispt
        {
            get { return gVispt; }
            set { gVispt = value; }
        }

        public double LiquidLoad
        {
            get { return liquidLoad; }
            set { liquidLoad = value; }
        }

        public double LiquidLoadMin
        {
            get { return liquidLoadMin; }
            set { liquidLoadMin = value; }
        }

        public double LiquidLoadMax
        {
            get { return liquidLoadMax; }
            set { liquidLoadMax = value; }
        }

        public string LiquidLoadUnit
        {
            get { return liquidLoadUnit; }
            set { liquidLoadUnit = value; }
        }

        public double Gvelpt
        {
            get { return gvelpt; }
            set { gvelpt = value; }
        }

        public string GvelUnit
        {
            get { return gvelUnit; }
            set { gvelUnit = value; }
        }

        public double GKpt
        {
            get { return gKpt; }
            set { gKpt = value; }
        }

        public string GKUnit
        {
            get { return gKUnit; }
            set { gKUnit = value; }
        }

        public double Gdtpt
        {
            get { return gdtpt; }
            set { gdtpt = value; }
        }

        public string GdtUnit
        {
            get { return gdtUnit; }
            set { gdtUnit = value; }
        }

        public double CondGrav
        {
            get { return condGrav; }
            set { condGrav = value; }
        }

        public double CondGravMin
        {
            get { return condGravMin; }
            set { condGravMin = value; }
        }

        public double CondGravMax
        {
            get { return condGravMax; }
            set { condGravMax = value; }
        }

        public string CondGravUnit
        {
            get { return condGravUnit; }
            set { condGravUnit = value; }
        }
        #endregion



        /// <summary>
        /// Order matters. The four parsed tables must exist first. MethaneFVF calls CH4Den, which
        /// needs methaneDen. MethaneComp reads methaneKa, so it must follow MethaneKa, and it calls
        /// CH4CpCv, which needs methaneCpCv. PcCpCv also needs methaneCpCv.
        /// </summary>
        private void LoadMethane()
        {
            methaneDen = rf.StripCSVFile(FENVITEC.IP.LowPermTools.Properties.Resources.Methane_Density);
            methaneVis = rf.StripCSVFile(FENVITEC.IP.LowPermTools.Properties.Resources.Methane_Viscosity);
            methaneVel = rf.StripCSVFile(FENVITEC.IP.LowPermTools.Properties.Resources.Methane_Sonic_Speed);
            methaneCpCv = rf.StripCSVFile(FENVITEC.IP.LowPermTools.Properties.Resources.Methane_cpcv);
            MethaneZFac();
            MethaneFVF();
            MethaneKa();
            MethaneComp();
            PcCpCv();
        }

        /// <summary>
        /// Rebuilds the methane Cp/Cv grid in reduced coordinates: values are unchanged, and only
        /// the header row and column are divided by methane's critical temperature and pressure.
        /// </summary>
        private void PcCpCv()
        {
            double[,] val = new double[methaneCpCv.GetLength(0), methaneCpCv.GetLength(1)];
            double[] tcs = new double[methaneCpCv.GetLength(1) - 1];
            for (int i = 0; i < tcs.Length; i++)
            {
                // The header is in °C, so 273.15 is added before dividing by methane Tc (index 3,
                // 190.56 K); for example, 25 °C becomes 298.15 / 190.56 ≈ 1.565.
                tcs[i] = (methaneCpCv[0, i + 1] + 273.15) / GasCritTempData[3];
            }
            double[] pcs = new double[methaneCpCv.GetLength(0) - 1];
            for (int i = 0; i < pcs.Length; i++)
            {
                // The pressure header is divided by methane Pc (4599.2), so 10000 becomes about
                // 2.174.
                pcs[i] = methaneCpCv[i + 1, 0] / GasCritPressData[3];
            }
            double[,] temp = new double[pcs.Length, tcs.Length];
            for (int i = 0; i < temp.GetLength(0); i++)
            {
                for (int j = 0; j < temp.GetLength(1); j++)
                {
                    temp[i, j] = methaneCpCv[i + 1, j + 1];
                }
            }

            // The -999 corner keeps the same layout as the other tables, so Int2 can read this
            // grid the same way.
            val[0, 0] = -999.0;
            for (int j = 1; j < tcs.Length + 1; j++)
            {
                val[0, j] = tcs[j - 1];
            }

            for (int i = 1; i < pcs.Length + 1; i++)
            {
                val[i, 0] = pcs[i - 1];
            }

            for (int i = 1; i < pcs.Length + 1; i++)
            {
                for (int j = 1; j < tcs.Length + 1; j++)
                {
                    val[i, j] = temp[i - 1, j - 1];
                }
            }

            genCpCv = val;
        }

        /// <summary>
        /// Derives methane Z from the density table through Z = M·p / (ρ·R·T), keeping the density
        /// grid's headers.
        /// </summary>
        private void MethaneZFac()
        {
            double[,] val = new double[methaneDen.GetLength(0), methaneDen.GetLength(1)];
            double mw = 16.042; //Molecular weight of methane
            double r = 8.31451;

            double[] temp = new double[methaneDen.GetLength(1) - 1]; //Holds temperature values along "columns"
            for (int j = 0; j < temp.Length; j++)
            {
                temp[j] = methaneDen[0, j + 1];
            }
            double[] pres = new double[methaneDen.GetLength(0) - 1]; //Holds pressure values along "rows"
            for (int i = 0; i < pres.Length; i++)
            {
                pres[i] = methaneDen[i + 1, 0];
            }

            double[,] dens = new double[pres.Length, temp.Length]; //Temp array to hold just density data that is easier to manipulate
            for (int i = 0; i < dens.GetLength(0); i++)
            {
                for (int j = 0; j < dens.GetLength(1); j++)
                {
                    dens[i, j] = methaneDen[i + 1, j + 1];
                }
            }

            val[0, 0] = -999.0;
            for (int j = 1; j < temp.Length + 1; j++)
            {
                val[0, j] = temp[j - 1];
            }

            for (int i = 1; i < pres.Length + 1; i++)
            {
                val[i, 0] = pres[i - 1];
            }

            for (int i = 1; i < pres.Length + 1; i++)
            {
                for (int j = 1; j < temp.Length + 1; j++)
                {
                    // With pressure in kPa, density in kg/m3 and R in J/(mol·K), the units cancel.
                    // For example, 101.325 kPa at 15.556 °C with density 0.6772 gives Z ≈ 1.000.
                    val[i, j] = mw * pres[i - 1] / (dens[i - 1, j - 1] * r * (temp[j - 1] + 273.15));
                }
            }


            methaneZ = val;
        }

        private void MethaneFVF()
        {
            double[,] val = new double[methaneDen.GetLength(0), methaneDen.GetLength(1)];
            // Standard-condition methane density is interpolated from methaneDen, so that table
            // must already be loaded.
            double gsc = CH4Den(15.556, 101.325); //Methane density at standard conditions

            double[] temp = new double[methaneDen.GetLength(1) - 1];
            for (int j = 0; j < temp.Length; j++)
            {
                temp[j] = methaneDen[0, j + 1];
            }
            double[] pres = new double[methaneDen.GetLength(0) - 1];
            for (int i = 0; i < pres.Length; i++)
            {
                pres[i] = methaneDen[i + 1, 0];
            }

            double[,] dens = new double[pres.Length, temp.Length];
            for (int i = 0; i < dens.GetLength(0); i++)
            {
                for (int j = 0; j < dens.GetLength(1); j++)
                {
                    dens[i, j] = methaneDen[i + 1, j + 1];
                }
            }
            val[0, 0] = -999.0;
            for (int j = 1; j < temp.Length + 1; j++)
            {
                val[0, j] = temp[j - 1];
            }

            for (int i = 1; i < pres.Length + 1; i++)
            {
                val[i, 0] = pres[i - 1];
            }

            for (int i = 1; i < pres.Length + 1; i++)
            {
                for (int j = 1; j < temp.Length + 1; j++)
                {
                    // Each cell is standard density divided by the density at that grid point; for
                    // example, 0.68 / 68 gives 0.01.
                    val[i, j] = gsc / dens[i - 1, j - 1];
                }
            }
        }

        /// <summary>
        /// Builds the methane modulus grid as density times sonic speed squared. It reads the
        /// sonic-speed table over the density table's dimensions and labels the result with the
        /// density headers, so both files must share one pressure/temperature grid.
        /// </summary>
        private void MethaneKa()
        {
            double[] temp = new double[methaneDen.GetLength(1) - 1];
            for (int j = 0; j < temp.Length; j++)
            {
                temp[j] = methaneDen[0, j + 1];
            }
            double[] pres = new double[methaneDen.GetLength(0) - 1];
            for (int i = 0; i < pres.Length; i++)
            {
                pres[i] = methaneDen[i + 1, 0];
            }
            double[,] dens = new double[pres.Length, temp.Length];
            for (int i = 0; i < dens.GetLength(0); i++)
            {
                for (int j = 0; j < dens.GetLength(1); j++)
                {
                    dens[i, j] = methaneDen[i + 1, j + 1];
                }
            }

            double[,] speed = new double[pres.Length, temp.Length];
            for (int i = 0; i < speed.GetLength(0); i++)
            {
                for (int j = 0; j < speed.GetLength(1); j++)
                {
                    speed[i, j] = methaneVel[i + 1, j + 1];
                }
            }

            double[,] val = new double[pres.Length, temp.Length];
            for (int i = 0; i < pres.Length; i++)
            {
                for (int j = 0; j < temp.Length; j++)
                {
                    // With density in kg/m3 and speed in m/s, the product is in Pa, and 0.001
                    // turns it into kPa. For example, 100 kg/m3 at 450 m/s gives 0.001 × 100 ×
                    // 202500 = 20250.
                    val[i, j] = 0.001 * dens[i, j] * Math.Pow(speed[i, j], 2);
                }
            }

            double[,] val2 = new double[pres.Length + 1, temp.Length + 1];
            val2[0, 0] = -999.0;

            for (int j = 1; j < temp.Length + 1; j++)
            {
                val2[0, j] = temp[j - 1];
            }

            for (int i = 1; i < pres.Length + 1; i++)
            {
                val2[i, 0] = pres[i - 1];
            }

            for (int i = 1; i < pres.Length + 1; i++)
            {
                for (int j = 1; j < temp.Length + 1; j++)
                {
                    val2[i, j] = val[i - 1, j - 1];
                }
            }

            methaneKa = val2;
        }

        /// <summary>
        /// Derives methane compressibility from the modulus grid by dividing modulus by the
        /// heat-capacity ratio and inverting. It uses the methaneKa headers, so MethaneKa must have
        /// run.
        /// </summary>
        private void MethaneComp()
        {
            double[] temp = new double[methaneKa.GetLength(1) - 1];
            for (int j = 0; j < temp.Length; j++)
            {
                temp[j] = methaneKa[0, j + 1];
            }
            double[] pres = new double[methaneKa.GetLength(0) - 1];
            for (int i = 0; i < pres.Length; i++)
            {
                pres[i] = methaneKa[i + 1, 0];
            }

            double[,] ka = new double[pres.Length, temp.Length];
            for (int i = 0; i < ka.GetLength(0); i++)
            {
                for (int j = 0; j < ka.GetLength(1); j++)
                {
                    ka[i, j] = methaneKa[i + 1, j + 1];
                }
            }

            double[,] val = new double[ka.GetLength(0), ka.GetLength(1)];
            double[,] val2 = new double[ka.GetLength(0), ka.GetLength(1)];
            for (int i = 0; i < val.GetLength(0); i++)
            {
                for (int j = 0; j < val.GetLength(1); j++)
                {
                    // Cp/Cv is interpolated at this cell's temperature and pressure. For example,
                    // a modulus of 20250 kPa and a ratio of 1.35 give 15000, and the inverse of
                    // that is 6.67e-5 per kPa.
                    val[i, j] = ka[i, j] / CH4CpCv(temp[j], pres[i]);
                    val2[i, j] = 1 / val[i, j];
                }
            }

            double[,] res2 = new double[val.GetLength(0) + 1, val.GetLength(1) + 1];
            res2[0, 0] = -999.0;
            for (int j = 1; j < temp.Length + 1; j++)
            {
                res2[0, j] = temp[j - 1];
            }
            for (int i = 1; i < pres.Length + 1; i++)
            {
                res2[i, 0] = pres[i - 1];
            }
            for (int i = 1; i < res2.GetLength(0); i++)
            {
                for (int j = 1; j < res2.GetLength(1); j++)
                {
                    res2[i, j] = val2[i - 1, j - 1];
                }
            }

            methaneCg = res2;
        }

        /// <summary>
        /// Every CH4 pair follows this pattern. The array form passes the header-framed table with
        /// query temperatures (°C) and pressures to Int2. The scalar form wraps its two arguments
        /// in one-element arrays and returns element [0,0].
        /// </summary>
        public double[,] CH4Ka(double[] t, double[] p)
        {
            double[,] ret = math.Int2(methaneKa, t, p);
            return ret;
        }

        public double CH4Ka(double t, double p)
        {
            double[] ts = new double[] { t };
            double[] ps = new double[] { p };
            return CH4Ka(ts, ps)[0, 0];
        }

        /// <summary>
        /// MethaneComp calls the scalar form once per grid cell during construction, so methaneCpCv
        /// must already be parsed.
        /// </summary>
        public double[,] CH4CpCv(double[] t, double[] p)
        {
            double[,] ret = math.Int2(methaneCpCv, t, p);
            return ret;
        }

        public double CH4CpCv(double t, double p)
        {
            double[] ts = new double[] { t };
            double[] ps = new double[] { p };
            double ret = CH4CpCv(ts, ps)[0, 0];
            return ret;
        }

        /// <summary>
        /// MethaneFVF uses this during construction to get the standard-condition density.
        /// </summary>
        public double[,] CH4Den(double[] t, double[] p)
        {
            double[,] ret = math.Int2(methaneDen, t, p);
            return ret;
        }

        public double CH4Den(double t, double p)
        {
            double[] ts = new double[] { t };
            double[] ps = new double[] { p };
            double ret = CH4Den(ts, ps)[0, 0];
            return ret;
        }

        public double[,] CH4Vis(double[] t, double[] p)
        {
            double[,] ret = math.Int2(methaneVis, t, p);
            return ret;
        }

        public double CH4Vis(double t, double p)
        {
            double[] ts = new double[] { t };
            double[] ps = new double[] { p };
            double ret = CH4Vis(ts, ps)[0, 0];
            return ret;
        }

        public double[,] CH4Vel(double[] t, double[] p)
        {
            double[,] ret = math.Int2(methaneVel, t, p);
            return ret;
        }

        public double CH4Vel(double t, double p)
        {
            double[] ts = new double[] { t };
            double[] ps = new double[] { p };
            double ret = CH4Vel(ts, ps)[0, 0];
            return ret;
        }

        /// <summary>
        /// Reads the grid derived by MethaneZFac, not a parsed resource.
        /// </summary>
        public double[,] CH4Z(double[] t, double[] p)
        {
            double[,] ret = math.Int2(methaneZ, t, p);
            return ret;
        }

        public double CH4Z(double t, double p)
        {
            double[] ts = new double[] { t };
            double[] ps = new double[] { p };
            double ret = CH4Z(ts, ps)[0, 0];
            return ret;
        }

        /// <summary>
        /// Reads the grid derived by MethaneComp, in 1/kPa if the tables use kPa.
        /// </summary>
        public double[,] CH4Cg(double[] t, double[] p)
        {
            double[,] ret = math.Int2(methaneCg, t, p);
            return ret;
        }

        public double CH4Cg(double t, double p)
        {
            double[] ts = new double[] { t };
            double[] ps = new double[] { p };
            double ret = CH4Cg(ts, ps)[0, 0];
            return ret;
        }

        /// <summary>
        /// Uses the instance gravity and impurity fractions.
        /// </summary>
        public double VG(double t, double p)
        {
            double ret = VG(t, p, GGrav, YH2S, YCO2, YN2);
            return ret;
        }

        /// <summary>
        /// Returns gas viscosity. Pure methane comes straight from the table. Any other gas starts
        /// from a base viscosity at one atmosphere built from gravity, temperature and impurity
        /// terms, and then applies an exponential correction in reduced temperature and pressure.
        /// </summary>
        public double VG(double t, double p, double gg, double yh2s, double yco2, double yn2)
        {
            // The 0.56 threshold sits just above methane's listed gravity of 0.5538, so a gas that
            // is nearly pure methane with no impurities uses the table.
            if (gg <= 0.56 && yh2s == 0 && yn2 == 0 && yco2 == 0)
            {
                double vis = CH4Vis(t, p);
                return vis;
            }
            double[] coeffsVis = new double[4];
            double[] muG1 = new double[] { 1.709e-5, -2.06e-6 };
            double[] muG2 = new double[] { 0.008188, -0.00615 };
            double[] muH2S = new double[] { 0.003725, 0.008487 };
            double[] muCO2 = new double[] { 0.006237, 0.00908 };
            double[] muN2 = new double[] { 0.00959, 0.008476 };

            double[,] a = new double[,] { { -2.4621182, 2.97054714, -0.286264504, 0.0080520522 },
                { 2.80860949, -3.49803305, 0.36037302, -0.010432413 },
                {-0.793385684,1.39643306, -0.149144925, 0.00441015512 },
                {0.0839387178,-0.186408848, 0.0203367881, -0.000609579263 }};

            // PseudoCrit returns pseudo-critical temperature in K and pressure in kPa.
            double[] pcPTemp = PseudoCrit(gg, yh2s, yco2, yn2);
            double tPc = pcPTemp[0];
            double pPc = pcPTemp[1];

            // The coefficients here work in °F, psia and °R, so the inputs and the pseudo-critical
            // values are converted first.
            t = un.UconvertNU(t, "C", "F");
            p = un.UconvertNU(p, "kpaa", "psia");

            tPc = un.UconvertNU(tPc, "K", "R");
            pPc = un.UconvertNU(pPc, "kpaa", "psia");

            // math.Calc is used throughout as a polynomial in ascending powers, as the ee array in
            // ZR_HY_Calc being the term-by-term derivative of dd shows. Here the base viscosity is
            // linear in temperature with gravity-dependent slope, plus terms in log10 of gravity.
            double mu = t * math.Calc(muG1, gg) + math.Calc(muG2, Math.Log10(gg));
            mu += yh2s * math.Calc(muH2S, Math.Log10(gg)) + yco2 * math.Calc(muCO2, Math.Log10(gg)) + yn2 * math.Calc(muN2, Math.Log10(gg));
            // Adding 459.67 turns °F into °R to match the Rankine pseudo-critical temperature.
            double tr = (t + 459.67) / tPc;
            double pr = p / pPc;
            mu /= tr;

            // The pressure-power column [1, pr, pr², pr³] multiplied by matrix a gives one sum per
            // temperature power.
            coeffsVis[0] = 1.0;
            coeffsVis[1] = pr;
            coeffsVis[2] = Math.Pow(pr, 2);
            coeffsVis[3] = Math.Pow(pr, 3);
            double[,] coeffs2 = math.Reshape(coeffsVis, 4, 1);
            double[,] vals = math.MMult(a, coeffs2);
            // The row [1, tr, tr², tr³] times that column collapses to a single value, so the
            // exponent is Σ tr^i·a[i,j]·pr^j over i, j = 0..3.
            coeffsVis[0] = 1.0;
            coeffsVis[1] = tr;
            coeffsVis[2] = Math.Pow(tr, 2);
            coeffsVis[3] = Math.Pow(tr, 3);
            coeffs2 = math.Reshape(coeffsVis, 1, 4);
            double[] vals2 = math.Ravel(math.MMult(coeffs2, vals));
            double expon = math.Sum(vals2);
            // The returned value is viscosity in the unit of the base term, even though the
            // variable is named z.
            double z = mu * Math.Exp(expon);
            return z;
        }

        /// <summary>
        /// Uses the instance gravity and impurity fractions.
        /// </summary>
        public double CG(double t, double p)
        {
            double ret = CG(t, p, GGrav, YH2S, YCO2, YN2);
            return ret;
        }

        public double CG(double t, double p, double gg, double yh2s, double yco2, double yn2)
        {
            //Method to calculate gas compressibility in 1/kpa
            if (gg <= 0.56 && yh2s == 0 && yn2 == 0 && yco2 == 0)
            {
                double ret = CH4Cg(t, p);
                return ret;
            }

            double pdif;
            double[] z = new double[3];
            double[] pares = new double[3];
            // The finite-difference step is 50 above 1000 and 10 otherwise. With p = 5000 the
            // three Z points are taken at 4950, 5000 and 5050.
            if (p > 1000)
            {
                pdif = 50.0;
            }
            else
            {
                pdif = 10.0;
            }
            pares[0] = p - pdif;
            pares[1] = p;
            pares[2] = p + pdif;

            z = ZG(t, pares, gg, yh2s, yco2, yn2);
            // Isothermal compressibility is 1/p minus (1/Z)·dZ/dp, with dZ/dp from a central
            // difference. For example, p = 5000, Z values 0.901, 0.9 and 0.899 give 2e-4 + 2.22e-5
            // ≈ 2.22e-4.
            double cg = 1 / p - (z[2] - z[0]) / (2 * pdif * z[1]);

            return cg;
        }

        /// <summary>
        /// Uses the instance gravity and impurity fractions.
        /// </summary>
        public double BG(double t, double p)
        {
            double ret = BG(t, p, GGrav, YH2S, YCO2, YN2);
            return ret;
        }

        public double BG(double t, double p, double gg, double yh2s, double yco2, double yn2)
        {
            // Bg = Psc·Z·T / (Zsc·Tsc·p) with temperatures converted to K. If both Z are 1, t = 50
            // °C and p = 7000 give 101.325 × 323.15 / (288.706 × 7000) ≈ 0.0162. Both Z values go
            // through ZG, so pure methane uses the table.
            double bg = PSc * ZG(t, p, gg, yh2s, yco2, yn2) * (t + 273.15) / (ZG(TSc, PSc, gg, yh2s, yco2, yn2) * (TSc + 273.15) * p);

            return bg;
        }

        /// <summary>
        /// Uses the instance gravity and impurity fractions.
        /// </summary>
        public double ZG(double t, double p)
        {
            double ret = ZG(t, p, GGrav, YH2S, YCO2, YN2);
            return ret;
        }

        public double ZG(double t, double p, double gg, double yh2s, double yco2, double yn2)
        {

            if (gg <= 0.56 && yh2s == 0 && yn2 == 0 && yco2 == 0)
            {
                double zm = CH4Z(t, p);
                return zm;
            }

            double[] pcTemp = PseudoCrit(gg, yh2s, yco2, yn2);
            double tpc = pcTemp[0];
            double ppc = pcTemp[1];
            // Reduced temperature uses Kelvin and reduced pressure uses the PseudoCrit pressure
            // unit. For example, with Tpc 202.84 K and Ppc 4620.4, 50 °C and 7000 give Tr ≈ 1.593
            // and Pr ≈ 1.515.
            double z = ZR((273.15 + t) / tpc, p / ppc);
            return z;
        }

        /// <summary>
        /// Evaluates ZG at one temperature for several pressures. The reshaped buffer has one slot
        /// per pressure, and each slot is overwritten by the loop.
        /// </summary>
        public double[] ZG(double t, double[] p, double gg, double yh2s, double yco2, double yn2)
        {
            double[] ret = new double[] { -999.0 };
            ret = math.Reshape(ret, p.Length);
            for (int i = 0; i < p.Length; i++)
            {
                ret[i] = ZG(t, p[i], gg, yh2s, yco2, yn2);
            }
            return ret;
        }

        /// <summary>
        /// Any exception from the chosen correlation is caught, and the result falls back to -999.
        /// </summary>
        public double ZR(double tr, double pr)
        {
            double ret = -999.0;
            try
            {
                switch (zMethod)
                {
                    default:
                        break;
                    case "HY":
                        ret = ZR_HY_Calc(tr, pr);
                        break;
                    case "ERCB":
                        ret = ZR_ERCB_Calc(tr, pr);
                        break;
                }
                return ret;
            }
            catch
            {
                return ret;
            }
        }

        /// <summary>
        /// Solves for reduced density by Newton iteration on the polynomial-exponential equation
        /// built from the coefficient arrays, then turns that density into Z. It stops when the
        /// relative change drops below 1e-4 or after 100 steps, and either way it returns the value
        /// from the last step. Double arithmetic gives NaN or Infinity rather than throwing, so the
        /// catch covers only exceptions from the helper calls.
        /// </summary>
        public double ZR_HY_Calc(double tr, double pr)
        {
            int count = 0;
            double zr = -999.0;
            try
            {
                double[] aa = new double[] { 0.0, -14.76, 9.76, -4.58 };
                double[] bb = new double[] { 0.0, 90.7, -242.2, 42.4 };
                double[] cc = new double[] { 2.18, 2.82 };
                double[] dd = new double[] { 0.0, 1.0, 1.0, 1.0, -1.0 };
                double[] ee = new double[] { 1.0, 2.0, 3.0, -4.0 };

                // The correlation is written in the reciprocal reduced temperature.
                double t = 1 / tr;
                double aa1 = -0.06125 * pr * t * Math.Exp(-1.2 * Math.Pow((1 - t), 2));
                double bb1 = math.Calc(aa, t);
                double cl = math.Calc(bb, t);
                // The density exponent varies with temperature: e = 2.18 + 2.82·t.
                double e = math.Calc(cc, t);
                // Starting guess for reduced density, proportional to Pr/Tr.
                double rho = 0.00005 * pr / tr;
                double error = 1.0;
                while (error >= 0.0001 && count < 100)
                {
                    count++;
                    // cP is the residual of the density equation, and cD is its derivative with
                    // respect to rho, giving the Newton step rho − cP/cD.
                    double cP = aa1 + math.Calc(dd, rho) * Math.Pow((1 - rho), -3) + bb1 * Math.Pow(rho, 2) + cl * Math.Pow(rho, e);
                    double cD = math.Calc(ee, rho) * Math.Pow((1 - rho), -3) + math.Calc(dd, rho) * 3 * Math.Pow((1 - rho), -4) + 2 * bb1 * rho + cl * e * Math.Pow(rho, (e - 1));
                    double rhon = rho - (cP / cD);
                    error = Math.Abs((rhon - rho) / rho);
                    rho = rhon;
                }
                // Z is the same pressure-temperature term that forms aa1 (without its sign)
                // divided by the converged reduced density.
                zr = 0.06125 * pr * t * Math.Exp(-1.2 * Math.Pow((1 - t), 2)) / rho;

                return zr;
            }
            catch
            {
                return zr;
            }
        }

        /// <summary>
        /// Another Newton solve for reduced density, with its own coefficient set. It starts from
        /// 0.27·Pr/Tr, stops at a relative change below 1e-3 or after 100 steps, and converts with
        /// Z = 0.27·Pr / (Tr·rho).
        /// </summary>
        public double ZR_ERCB_Calc(double tr, double pr)
        {
            int count = 0;
            double zr = -999.0;

            try
            {
                double[] a = new double[] { 0.31506237, -1.0467099, -0.57832729, 0.53530771, -0.61232032, -0.10488813, 0.68157001, 0.68446549 };

                double bb = a[0] * tr + a[1] + a[2] / Math.Pow(tr, 2);
                double cl = a[4] + a[3] * tr;
                double e = a[6] / Math.Pow(tr, 2);
                double f = a[4] * a[5];
                double c = -0.27 * pr;
                double rho = 0.27 * pr / tr;
                double error = 1.0;
                while (error >= 0.001 && count < 100)
                {
                    count++;
                    double g = a[7] * Math.Pow(rho, 2);
                    double h = f * Math.Pow(rho, 3);
                    // val is the residual written in nested (Horner-like) form, and diff is its
                    // derivative with respect to rho.
                    double val = c + rho * (tr + rho * (bb + rho * (cl + h + e * (1 + g) * Math.Exp(-g))));
                    double diff = tr + rho * (2 * bb + rho * (3 * cl + 6 * h + e * ((3 + g * (3 - 2 * g)) * Math.Exp(-g))));
                    double rhon = rho - (val / diff);
                    error = Math.Abs((rhon - rho) / rho);
                    rho = rhon;
                }
                zr = 0.27 * pr / tr / rho;

                return zr;
            }
            catch
            {
                return zr;
            }
        }

        /// <summary>
        /// Returns {Tpc in K, Ppc in kPa}. The gravity is first stripped of the H2S, CO2 and N2
        /// contributions to get a hydrocarbon-only gravity, which feeds quadratic correlations in
        /// °R and psia. Impurity terms are then added and an acid-gas correction is applied. If the
        /// impurity fractions sum to 1, xC1 is zero and the division yields Infinity or NaN.
        /// </summary>
        public double[] PseudoCrit(double gg, double yh2s, double yco2, double yn2)
        {
            double[] pc = new double[2];
            double[] sg = new double[] { 1.1764, 1.5192, 0.96928 };
            double[] p1 = new double[] { 169.2, 349.5, -74.0 };
            double[] p2 = new double[] { 756.8, -131.0, -3.6 };

            double xC1 = 1.0 - (yh2s + yco2 + yn2);
            gg = (gg - (yh2s * sg[0] + yco2 * sg[1] + yn2 * sg[2])) / xC1;
            // Example with no impurities and gg = 0.65: Tpc = 169.2 + 349.5·0.65 − 74·0.4225 ≈
            // 365.11 °R, and Ppc = 756.8 − 131·0.65 − 3.6·0.4225 ≈ 670.13 psia, which convert to
            // about 202.84 K and 4620.4 kPa.
            double tPc = xC1 * math.Calc(p1, gg) + 673 * yh2s + 548 * yco2 + 227 * yn2;
            double pPc = xC1 * math.Calc(p2, gg) + 1306 * yh2s + 1072 * yco2 + 492 * yn2;
            // The correction m is zero when there is no H2S or CO2, leaving both values unchanged.
            double m = 120 * (Math.Pow((yh2s + yco2), 0.9) - Math.Pow((yh2s + yco2), 1.6)) + 15 * (Math.Pow(yh2s, 0.5) - Math.Pow(yh2s, 4));
            // Ppc is adjusted using Tpc before m is subtracted from it, so these two lines must
            // stay in this order.
            pPc = pPc * (tPc - m) / (tPc + yh2s * (1 - yh2s) * m);
            tPc = tPc - m;
            pPc = un.UconvertNU(pPc, "psia", "kpaa");
            tPc = un.UconvertNU(tPc, "R", "K");

            pc[0] = tPc;
            pc[1] = pPc;
            return pc;
        }

        /// <summary>
        /// Normalises the C1, C2, C3, N2 and CO2 fractions so they sum to 1, writes them back, and
        /// mixes the component gravities by mole fraction. H2S is not part of the mix. For example,
        /// YC1 = 0.9 and YC2 = 0.1 give 0.9 × 0.5538 + 0.1 × 1.0379 ≈ 0.6022.
        /// </summary>
        public void GasGrav()
        {
            double[] temp = new double[5];
            temp[0] = YC1;
            temp[1] = YC2;
            temp[2] = YC3;
            temp[3] = YN2;
            temp[4] = YCO2;

            double[] normTemp = NormComp(temp);
            YC1 = normTemp[0];
            YC2 = normTemp[1];
            YC3 = normTemp[2];
            YN2 = normTemp[3];
            YCO2 = normTemp[4];

            GGrav = YC1 * GasGravData[3] + YC2 * GasGravData[4] + YC3 * GasGravData[5] +
                YN2 * GasGravData[2] + YCO2 * GasGravData[1];
        }

        /// <summary>
        /// Stores only the mixed gravity; the adjusted impurity fractions that the full overload
        /// returns are discarded here.
        /// </summary>
        public void WSGasGrav()
        {
            double load = un.UconvertNU(LiquidLoad, LiquidLoadUnit, "m3/m3");
            double[] wsGravTemp = WSGasGrav(GGrav, CondGrav, load, YH2S, YCO2, YN2);
            GwsGrav = wsGravTemp[0];
        }

        /// <summary>
        /// Returns {wellstream gravity, adjusted H2S, CO2, N2 fractions}. It blends the hydrocarbon
        /// gas gravity with condensate at the given liquid load, scales the impurities by the gas
        /// weight fraction, and then re-adds their gravities.
        /// </summary>
        public double[] WSGasGrav(double gg, double cgrav, double lload, double yh2s, double yco2, double yn2)
        {
            double[] sg = new double[] { 1.1764, 1.5192, 0.96928 };
            double[] ret = new double[4];
            double xC1 = 1.0 - (yh2s + yco2 + yn2);
            // Hydrocarbon-only gravity, found the same way as in PseudoCrit.
            double gmix = (gg - (yh2s * sg[0] + yco2 * sg[1] + yn2 * sg[2])) / xC1;
            Oil o = new Oil();
            // Condensate molar mass comes from Oil.OilMw, which is given API gravity.
            double mwo = o.OilMw(un.UconvertNU(cgrav, "g/cm3", "api"));

            double ld = un.UconvertNU(lload, "m3/m3", "bbl/ft3");
            double cgMix = (gmix + 4580.0 * ld * cgrav) / (1.0 + 133000.0 * ld * cgrav / mwo);
            double wtFrac = (1.0 - (133000.0 * ld * cgrav / (mwo + 133000.0 * ld * cgrav)));
            // The gas weight fraction is clamped to [0, 1] before it scales the impurity
            // fractions.
            wtFrac = Math.Max(Math.Min(wtFrac, 1.0), 0.0);
            double yh2sn = yh2s * wtFrac;
            double yco2n = yco2 * wtFrac;
            double yn2n = yn2 * wtFrac;
            double yc1n = 1.0 - (yh2sn + yco2n + yn2n);
            // With zero liquid load, ld = 0 makes cgMix equal gmix and wtFrac equal 1, so this
            // line rebuilds the input gravity gg exactly.
            cgMix = cgMix * yc1n + sg[0] * yh2sn + sg[1] * yco2n + sg[2] * yn2n;
            ret[0] = cgMix;
            ret[1] = yh2sn;
            ret[2] = yco2n;
            ret[3] = yn2n;

            return ret;
        }

        /// <summary>
        /// Same normalise-and-write-back as GasGrav, but weights molar masses. For example, YC1 =
        /// 0.9 and YC2 = 0.1 give 0.9 × 16.043 + 0.1 × 30.069 ≈ 17.446.
        /// </summary>
        public void GasMw()
        {
            double[] temp = new double[5];
            temp[0] = YC1;
            temp[1] = YC2;
            temp[2] = YC3;
            temp[3] = YN2;
            temp[4] = YCO2;

            double[] normTemp = NormComp(temp);
            YC1 = normTemp[0];
            YC2 = normTemp[1];
            YC3 = normTemp[2];
            YN2 = normTemp[3];
            YCO2 = normTemp[4];

            Gmw = YC1 * GasMwData[3] + YC2 * GasMwData[4] + YC3 * GasMwData[5] +
                YN2 * GasMwData[2] + YCO2 * GasMwData[1];
        }

        /// <summary>
        /// Divides each entry by the total. The output always has five slots, so an input longer
        /// than five entries throws, a shorter one leaves zeros in the trailing slots, and an
        /// all-zero input gives NaN.
        /// </summary>
        public double[] NormComp(double[] gasL)
        {
            double[] retGas = new double[5];
            double temp = math.Sum(gasL);
            for (int i = 0; i < gasL.Length; i++)
            {
                retGas[i] = gasL[i] / temp;
            }
            return retGas;
        }

        /// <summary>
        /// Uses the instance gravity and impurity fractions.
        /// </summary>
        public double Rhog(double t, double p)
        {
            double ret = Rhog(t, p, GGrav, YH2S, YCO2, YN2);
            return ret;
        }

        public double Rhog(double t, double p, double gg, double yh2s, double yco2, double yn2)
        {
            // The table density is scaled by 0.001; assuming kg/m3 tables, both branches return
            // g/cm3.
            if (gg <= 0.56 && yh2s == 0 && yn2 == 0 && yco2 == 0)
            {
                double z = 0.001 * CH4Den(t, p);
                return z;
            }
            // Molar mass is gravity × 28.97, the molar mass of air. With p in kPa and R in
            // J/(kmol·K), ρ = M·p / (Z·R·T) comes out in g/cm3.
            double r = 8314.51;//Universal gas constant

            //Gradient uses SI units
            double den = gg * 28.97 * p / (ZG(t, p, gg, yh2s, yco2, yn2) * r * (t + 273.15));

            return den;
        }

        /// <summary>
        /// Standard gravity times density at Tres and Pres. With density in g/cm3, the result is a
        /// pressure gradient in kPa per metre; for example, 0.1 gives about 0.981.
        /// </summary>
        public double GradG()
        {
            double rv = 9.80665 * Rhog(Tres, Pres, GGrav, YH2S, YCO2, YN2);
            return rv;
        }

        /// <summary>
        /// Returns the gas modulus. Pure methane comes from its table. Any other gas uses Cp/Cv
        /// read from the reduced-coordinate methane grid at its own reduced state, divided by its
        /// isothermal compressibility, which mirrors the Cg = CpCv/Ka relation used to build
        /// methaneCg.
        /// </summary>
        public double GKa(double t, double p, double gg, double yh2s, double yco2, double yn2)
        {
            if (gg <= 0.56 && yh2s == 0 && yn2 == 0 && yco2 == 0)
            {
                double ka = CH4Ka(t, p);
                return ka;
            }
            double[] pcFind = PseudoCrit(gg, yh2s, yco2, yn2);
            double[] tpc = new double[1];
            double[] ppc = new double[1];
            // Reduced temperature uses Kelvin and reduced pressure uses the PseudoCrit unit,
            // matching the genCpCv headers built in PcCpCv.
            tpc[0] = (t + 273.15) / pcFind[0];
            ppc[0] = p / pcFind[1];

            double cpcv = math.Int2(genCpCv, tpc, ppc)[0, 0];
            double cg = CG(t, p, gg, yh2s, yco2, yn2);

            double z = (cpcv) / cg;
            return z;
        }

        /// <summary>
        /// Sonic speed is √(modulus / density). A modulus in kPa over a density in g/cm3 gives
        /// m²/s², so the result is in m/s. Pure methane reads its speed table directly.
        /// </summary>
        public double Gvel(double t, double p, double gg, double yh2s, double yco2, double yn2)
        {
            if (gg <= 0.56 && yh2s == 0 && yn2 == 0 && yco2 == 0)
            {
                double vel = CH4Vel(t, p);
                return vel;
            }
            double k = GKa(t, p, gg, yh2s, yco2, yn2);
            double den = Rhog(t, p, gg, yh2s, yco2, yn2);
            double cv = Math.Pow(k / den, 0.5);
            return cv;
        }

        /// <summary>
        /// Transit time per metre is one million divided by speed in m/s, in µs/m; for example, 400
        /// m/s gives 2500.
        /// </summary>
        public double GDt(double t, double p, double gg, double yh2s, double yco2, double yn2)
        {
            double vel = 1000000 / Gvel(t, p, gg, yh2s, yco2, yn2);
            return vel;
        }
    }
}
