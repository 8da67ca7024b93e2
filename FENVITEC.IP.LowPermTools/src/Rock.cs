/*
 * Holds a formation's rock, saturation, Langmuir, mineral and log-curve parameters behind plain
 * properties, and computes gas, oil and water storage and rock mechanics from them. GStorageCap
 * and OStorageCap combine porosity, saturations and the fluid properties of Gas, Oil and Water
 * objects into contents per gram and per bulk volume, then into in-place volumes over Area ×
 * Thick. GStorageCap calls ELangmuir, which calls Rhoa. Fluid and the two Top*PropCalc methods
 * write pressure, temperature and PVT values into their Gas, Oil and Water arguments, and the
 * storage methods read those values back. RockMech derives elastic moduli from sonic slowness and
 * bulk density.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using FENVITEC.IP.API;
using FENVITEC.IP.Services;
using FENVITEC.IP.Resources;

//The namespace for the Low Perm Tools
namespace FENVITEC.IP.LowPermTools
{
    //The definition for the prototype Rock class
    public class Rock
    {
        /// <summary>
        /// Shared helpers: math evaluates the coefficient arrays in BJ, and un does the unit
        /// conversions for the fixed separator conditions and for the static Young's modulus.
        /// </summary>
        private MathFns math = new MathFns();
        private Units un = new Units();

        /// <summary>
        /// ipFlag makes OStorageCap and Fluid use fixed separator conditions with no separator
        /// solution gas. In GStorageCap, adSatFlag 1 turns on the adsorbed-gas saturation term, and
        /// adsGravOverRideFlag 1 moves free gas to wet-gas gravity and makes oil in place nonzero.
        /// </summary>
        private bool ipFlag = false;
        private int adSatFlag = 0;
        private int adsGravOverRideFlag = 0;
        /// <summary>
        /// Adsorbed-phase densities, in the index order Rhoa reads them: [0] CO2, [1] N2, [2] C1,
        /// [3] C2, [4] C3. The array must keep at least five entries. grhoa starts at the C1 entry,
        /// which is also what Rhoa gives for pure C1, 1 / (1 / 0.4423).
        /// </summary>
        private double[] gasAdDensity = new double[] { 1.178, 0.8061, 0.4423, 0.544, 0.5812 };
        private double grhoa = 0.4423;
        private string addenUnit = "g/cm3";

        /// <summary>
        /// The Min/Max fields in this class are exposed only through properties, and no method here
        /// clamps the matching values to them.
        /// </summary>
        private double rhoma = 2.65;
        private double rhomaIn = 2.65;
        private double rhomaMax = 5.0;
        private double rhomaMin = 1.0;
        private string rhoUnit = "g/cm3";
        private double rhob = 2.55;
        private double rhobMax = 5.0;
        private double rhobMin = 1.0;
        /// <summary>
        /// GStorageCap writes these per-gram gas contents in gsUnit: gsf free, gsd dissolved in
        /// water, gsa adsorbed, gst their sum, and gso the oil share. The gsv* fields are per bulk
        /// rock volume. Most are Rhob times their per-gram partner, but gsvw and gsvo are computed
        /// directly as volume fractions, and OStorageCap alone sets gsvg.
        /// </summary>
        private double gsf = 0.0;
        private double gsd = 0.0;
        private double gst = 0.0;
        private double gsa = 0.0;
        private double gso = 0.0;
        private double gsvo = 0.0;
        private double gsvw = 0.0;
        private double gsva = 0.0;
        private double gsvd = 0.0;
        private double gsvg = 0.0;
        private double gsvf = 0.0;
        private double gsvt = 0.0;
        private string gsvUnit = "m3/m3";

        private double gsMin = 0.0;
        private double gsMax = 10000.0;
        private string gsUnit = "cm3/g";
        /// <summary>
        /// The per-component C1, C2, C3, CO2 and N2 Langmuir volumes and pressures are inputs to
        /// ELangmuir. It overwrites gsLo and pL with a single-component fit of the mixture at the
        /// current gas pressure, so those two change on every call.
        /// </summary>
        private double gsLo = 60.0;
        private double gsLoC1 = 60.0;
        private double gsLoC2 = 60.0;
        private double gsLoC3 = 60.0;
        private double gsLoCO2 = 60.0;
        private double gsLoN2 = 60.0;
        private double pLMin = 1.0;
        private double pLMax = 100000.0;
        private string pLUnit = "kpaa";
        /// <summary>
        /// g.Pres must be in the same unit as these Langmuir pressures, because ELangmuir divides
        /// one by the other to get a dimensionless loading term.
        /// </summary>
        private double pL = 7000.0;
        private double pLC1 = 7000.0;
        private double pLC2 = 7000.0;
        private double pLC3 = 7000.0;
        private double pLCO2 = 7000.0;
        private double pLN2 = 7000.0;

        /// <summary>
        /// TOC is stored as a weight fraction. GStorageCap derives the volume fraction tocv = Toc ×
        /// Rhob / RhoToc, which is 0.05 × 2.55 / 1.25 = 0.102 with the defaults.
        /// </summary>
        private double toc = 0.05;
        private double tocMax = 1.0;
        private double tocMin = 0.0;
        private string tocUnit = "wfrac";
        private double tocv = 0.1;

        private double phi = 0.05;
        private double phiMax = 0.5;
        private double phiMin = 0.00001;
        private string phiUnit = "fraction";
        private double phitWs = 0.05;

        /// <summary>
        /// sg, sw and so are input saturations. GStorageCap derives the rest: swc is Sw clamped to
        /// [0, 1], optionally scaled by Bw; sga is the adsorbed-gas saturation; sgc = 1 − (swc +
        /// sga), also clamped. With sw 0.25 and sga 0 this gives sgc 0.75, the default.
        /// </summary>
        private double sg = 0.75;
        private double sgc = 0.75;
        private double satMax = 1.0;
        private double satMin = 0.0;
        private string satUnit = "fraction";
        private double sga = 0.0;
        private double sw = 0.25;
        private double swc = 0.25;
        private double so = 0.00;

        /// <summary>
        /// The storage methods scale each content by 1E6 × Area × Thick. With area in km2 and
        /// thickness in m, that is the rock volume in m3: 2.59 × 1E6 × 10 = 2.59E7 m3 with the
        /// defaults.
        /// </summary>
        private string gipUnit = "m3";
        private double gipD;
        private double gipF;
        private double gipA;
        private double gipT;
        private string oipFUnit = "m3";
        private double oipF;
        private double thick = 10.0;
        private double thickMin = 0.001;
        private double thickMax = 100000.0;
        private string thickUnit = "m";
        private double area = 2.59;
        private double areaMin = 0.0001;
        private double areaMax = 1e10;
        private string areaUnit = "km2";
        private double oip;
        private double gip;
        private double wip;
        private string ipUnit = "m3";

        /// <summary>
        /// When satFlag is set, OStorageCap, Fluid and TopOilPropCalc take the total solution GOR
        /// from Rs at reservoir conditions, and RsSep is then derived from that total.
        /// </summary>
        private bool satFlag = false;
        private double a = 1.0;
        private double m = 2;
        private double n = 2;
        private double swWs = 0.25;
        private double cec = 0.0;
        private double cecCl = 0.1;
        private bool rhomaCorrect = false;
        /// <summary>
        /// rhoToc is the organic-matter density that GStorageCap divides by to turn the TOC weight
        /// fraction into tocv.
        /// </summary>
        private double rhoToc = 1.25;
        private double temp = 100;
        private double rw = 0.01;
        private double rhoHc = 1.0;
        private double rhoW = 1.0;
        private double rwa = 0.01;
        private double sala = 1000.0;

        private double phid = 0.1;
        private double phiShcWs = 0.10;
        private double phiSwWs = 0.10;
        private double qvWs;
        private double roWs = 0.2;

        private double rhobW = 2.0;

        /// <summary>
        /// Compressional and shear slowness in us/m. The mechanics methods turn each into a
        /// velocity in m/s as 1E6 / slowness, so 50 and 250 give 20000 and 4000 m/s.
        /// </summary>
        private double dTc = 50;
        private double dTs = 250;
        private string dTUnit = "us/m";
        private double rt = 10;
        private double nPhi = 0.3;
        private double nPhiLs = 0.3;
        private double nPhiSs = 0.3;
        private double nPhiDol = 0.3;
        private string nPhiType = "nphi";
        private string nPhiLith = "ls";
        private double gr = 0;
        private double grc;
        private double clay;
        /// <summary>
        /// pe and u are single values settable through properties. The per-clay U fields are
        /// computed separately by UCalc in the constructor.
        /// </summary>
        private double pe = 1.80;
        private double u = 4.773;

        //Matrix parameters
        //mineral constant
        private double anhydriteDtc = 177.2;
        private double bariteDtc = 288.7;
        private double calciteDtc = 150.6;
        private double clayDtc = 694.6;
        private double coalDtc = 393.7;
        private double dolomiteDtc = 136.6;
        private double feldsparDtc = 154.9;
        private double pyriteDtc = 123.4;
        private double quartzDtc = 165.7;
        private double sideriteDtc = 143.7;
        private double tocDtc = 393.7;
        private string dtUnit = "us/m";
        private string sonicVelUnit = "m/s";
        private double grs = 200;
        private double shCl = 0.5;
        private double shToc = 0.01;

        private int swCorFlag = 0;
        /// <summary>
        /// surfElev has no initializer and starts at 0. The datum depth SurfElev − SSDatumElev is
        /// then 0 − (−2000) = 2000, which equals the default topTvdDepth, so by default both
        /// Top*PropCalc methods take their at-datum branch.
        /// </summary>
        private double surfElev;
        //Rock mechanical properties
        private double yM = 3447400;
        private double kM = 3447400;
        private double gM = 3447400;
        private double pR = 0.25;
        private double yMSt = 3447400;
        private double vpVs = 1.5;

        //bulkK0
        private double anhydriteK0 = 5.61E+07;
        private double bariteK0 = 5.46E+07;
        private double calciteK0 = 7.68E+07;
        private double clayK0 = 1.5E+06;
        private double coalK0 = 680000;
        private double dolomiteK0 = 9.49E+07;
        private double feldsparK0 = 7.561E+07;
        private double pyriteK0 = 1.477E+08;
        private double quartzK0 = 3.66E+07;
        private double sideriteK0 = 1.237E+08;
        private double tocK0 = 680000;

        //density
        private double anhydriteRho = 2.96;
        private double bariteRho = 4.08;
        private double calciteRho = 2.71;
        private double clayRho = 2.64;
        private double coalRho = 1.35;
        private double dolomiteRho = 2.87;
        private double feldsparRho = 2.62;
        private double pyriteRho = 5.01;
        private double quartzRho = 2.65;
        private double sideriteRho = 3.96;
        private double tocRho = 1.25;

        private string modulusUnit = "kpa";

        //Darcy specific parameters
        private double surfTemp = 10.0;
        private double tempGrad = 0.04;
        private double pDatum = 20000;
        private double tDatum = 100;
        private double sSDatumElev = -2000;
        private double topTvdDepth = 2000;
        private double botTvdDepth = 2001;
        private double topPGrad = 9.79780;
        private double topPress = 20000;
        private double topTemp = 100;

        #region chlorite
        /// <summary>
        /// Chlorite constants. CEC, porosity and the densities are get-only through properties.
        /// chloriteU is filled by the constructor from the dry density and chloritePe.
        /// </summary>
        private double chloriteCecMin = 0.05;
        private double chloriteCecAve = 0.143;
        private double chloriteCecMax = 0.35;
        private double chloritePorosity = 0.011;
        private double chloriteDryDensity = 2.79;
        private double chloriteWetDensity = 2.77;
        private double chloriteContent = 0.0;
        private double chloriteVContent = 0.0;
        private double chloriteMgPe = 1.39;
        private double chloriteMgU = 3.70;
        private double chloriteFePe = 12.39;
        private double chloriteFeU = 41.47;
        private double chloritePe = 6.33;
        private double chloriteU;
        #endregion
        #region illite
        /// <summary>
        /// Illite starts as the only clay present, with content and volume content 1.0; the other
        /// clays start at 0.
        /// </summary>
        private double illiteContent = 1.0;
        private double illiteVContent = 1.0;
        private double illiteCecMin = 0.1;
        private double illiteCecAve = 0.25;
        private double illiteCecMax = 0.4;
        private double illitePorosity = 0.072;
        private double illiteDryDensity = 2.65;
        private double illiteWetDensity = 2.53;
        private double illitePe = 3.03;
        private double illiteU;
        #endregion

        #region kaolinite
        private double kaoliniteContent = 0.0;
        private double kaoliniteVContent = 0.0;
        private double kaoliniteCecMin = 0.03;
        private double kaoliniteCecAve = 0.09;
        private double kaoliniteCecMax = 0.15;
        private double kaolinitePorosity = 0.014;
        private double kaoliniteDryDensity = 2.44;
        private double kaoliniteWetDensity = 2.42;
        private double kaolinitePe = 1.49;
        private double kaoliniteU;
        #endregion
        #region mixedclay
        /// <summary>
        /// Apart from content, the mixed-layer clay fields have no initializers and start at 0. The
        /// constructor computes no U value for this clay.
        /// </summary>
        private double mixedClayContent = 0.0;
        private double mixedClayVContent;
        private double mixedClayDryDensity;
        private double mixedClayWetDensity;
        private double mixedClayPorosity;
        private double mixedClayPe;
        private double mixedClayU;
        #endregion
        #region Mont
        private double montContent = 0.0;
        private double montVContent = 0.0;
        private double montCecMin = 0.8;
        private double montCecAve = 1.15;
        private double montCecMax = 1.5;
        private double montPorosity = 0.268;
        private double montDryDensity = 2.53;
        private double montWetDensity = 2.12;
        private double montPe = 1.63;
        private double montU;
        #endregion
        #region verm
        private double vermContent = 0.0;
        private double vermVContent = 0.0;
        private double vermCecMin = 1.0;
        private double vermCecAve = 1.25;
        private double vermCecMax = 1.5;
        private double vermPorosity = 0.265;
        private double vermDryDensity = 2.55;
        private double vermWetDensity = 2.14;
        private double vermPe = 1.53;
        private double vermU;
        #endregion

        private double clayContentMin = 0.0;
        private double clayContentMax = 1.0;
        private string clayContentUnit = "fraction";
        private double mixedISExp = 0.15;
        private double mixedISExpV;
        private string mineralVolUnit = "fraction";

        #region Logging data arrays
        /// <summary>
        /// Log curves start as one-element arrays. Callers replace them whole through the setters,
        /// and nothing in this class ties their lengths together.
        /// </summary>
        private double[] depthA = new double[1];
        private double[] dtcA = new double[1];
        private double[] dtsA = new double[1];
        private double[] rhobA = new double[1];
        private double[] phiA = new double[1];
        private double[] swA = new double[1];
        private double[] khyA = new double[1];
        private double[] kWaterA = new double[1];
        private double[] rhohyA = new double[1];
        private double[] rhoWaterA = new double[1];
        private double[] dtchyA = new double[1];
        private double[] dtcWaterA = new double[1];
        private double[] anhydriteA = new double[1];
        private double[] bariteA = new double[1];
        private double[] calciteA = new double[1];
        private double[] clayA = new double[1];
        private double[] coalA = new double[1];
        private double[] dolomiteA = new double[1];
        private double[] feldsparA = new double[1];
        private double[] pyriteA = new double[1];
        private double[] quartzA = new double[1];
        private double[] sideriteA = new double[1];
        private double[] tocA = new double[1];
        private double[] dtcWetA = new double[1];
        private double[] dtcWetGMA = new double[1];
        private double[] dtsWetA = new double[1];
        private double[] rhobWetA = new double[1];
        private double[] vpWetA = new double[1];
        private double[] vsWetA = new double[1];
        private double[] vpvsWetA = new double[1];
        private double[] biotA = new double[1];
        private double[] ymA = new double[1];
        private double[] prA = new double[1];
        private double[] hvsA = new double[1];
        private double[] kA = new double[1];
        private double[] gA = new double[1];
        private double[] lame1A = new double[1];
        private double[] rhoLame1A = new double[1];
        private double[] kDryA = new double[1];
        private double[] k0A = new double[1];
        #endregion

        //Class constructor
        public Rock()
        {
            // Field initializers have already run, so UCalc sees the clay constants; chlorite
            // gives 6.33 × (2.79 + 0.1883) / 1.0704 ≈ 17.61. Each U is fixed here: a later change
            // to a Pe property does not update its U unless the caller sets it again.
            ChloriteU = UCalc(ChloriteDryDensity, ChloritePe);
            IlliteU = UCalc(IlliteDryDensity, IllitePe);
            KaoliniteU = UCalc(KaoliniteDryDensity, KaolinitePe);
            MontU = UCalc(MontDryDensity, MontPe);
            VermU = UCalc(VermDryDensity, VermPe);
        } //End constructor

        #region Property interface
        /// <summary>
        /// Each property passes straight through to its field, with no range check and no
        /// recomputation of dependent values. Array properties hand out and accept the array object
        /// itself, so writes into a returned array change this Rock's data.
        /// </summary>
        public bool IpFlag
        {
            get { return ipFlag; }
            set { ipFlag = value; }
        }
        public int AdSatFlag
        {
            get { return adSatFlag; }
            set { adSatFlag = value; }
        }
        public int AdsGravOverRideFlag
        {
            get { return adsGravOverRideFlag; }
            set { adsGravOverRideFlag = value; }
        }
        public double[] GasAdDensity
        {
            get { return gasAdDensity; }
            set { gasAdDensity = value; }
        }
        public double Grhoa
        {
            get { return grhoa; }
            set { grhoa = value; }
        }
        public string AddenUnit
        {
            get { return addenUnit; }
            set { addenUnit = value; }
        }
        public double Rhoma
        {
            get { return rhoma; }
            set { rhoma = value; }
        }
        public double RhomaIn
        {
            get { return rhomaIn; }
            set { rhomaIn = value; }
        }
        public double RhomaMax
        {
            get { return rhomaMax; }
            set { rhomaMax = value; }
        }
        public double RhomaMin
        {
            get { return rhomaMin; }
            set { rhomaMin = value; }
        }
        public string RhoUnit
        {
            get { return rhoUnit; }
            set { rhoUnit = value; }
        }
        public double Rhob
        {
            get { return rhob; }
            set { rhob = value; }
        }
        public double RhobMax
        {
            get { return rhobMax; }
            set { rhobMax = value; }
        }
        public double RhobMin
        {
            get { return rhobMin; }
            set { rhobMin = value; }
        }
        public double Gsf
        {
            get { return gsf; }
            set { gsf = value; }
        }
        public double Gsd
        {
            get { return gsd; }
            set { gsd = value; }
        }
        public double Gst
        {
            get { return gst; }
            set { gst = value; }
        }
        public double Gsa
        {
            get { return gsa; }
            set { gsa = value; }
        }
        public double Gso
        {
            get { return gso; }
            set { gso = value; }
        }
        public double Gsvo
        {
            get { return gsvo; }
            set { gsvo = value; }
        }
        public double Gsvw
        {
            get { return gsvw; }
            set { gsvw = value; }
        }
        public double Gsva
        {
            get { return gsva; }
            set { gsva = value; }
        }
        public double Gsvd
        {
            get { return gsvd; }
            set { gsvd = value; }
        }
        public double Gsvg
        {
            get { return gsvg; }
            set { gsvg = value; }
        }
        public double Gsvf
        {
            get { return gsvf; }
            set { gsvf = value; }
        }
        public double Gsvt
        {
            get { return gsvt; }
            set { gsvt = value; }
        }
        public string GsvUnit
        {
            get { return gsvUnit; }
            set { gsvUnit = value; }
        }
        public double GsMin
        {
            get { return gsMin; }
            set { gsMin = value; }
        }
        public double GsMax
        {
            get { return gsMax; }
            set { gsMax = value; }
        }
        public string GsUnit
        {
            get { return gsUnit; }
            set { gsUnit = value; }
        }
        public double GsLo
        {
            get { return gsLo; }
            set { gsLo = value; }
        }
        public double GsLoC1
        {
            get { return gsLoC1; }
            set { gsLoC1 = value; }
        }
        public double GsLoC2
        {
            get { return gsLoC2; }
            set { gsLoC2 = value; }
        }
        public double GsLoC3
        {
            get { return gsLoC3; }
            set { gsLoC3 = value; }
        }
        public double GsLoCO2
        {
            get { return gsLoCO2; }
            set { gsLoCO2 = value; }
        }
        public double GsLoN2
        {
            get { return gsLoN2; }
            set { gsLoN2 = value; }
        }
        public double PLMin
        {
            get { return pLMin; }
            set { pLMin = value; }
        }
        public double PLMax
        {
            get { return pLMax; }
            set { pLMax = value; }
        }
        public string PLUnit
        {
            get { return pLUnit; }
            set { pLUnit = value; }
        }
        public double PL
        {
            get { return pL; }
            set { pL = value; }
        }
        public double PLC1
        {
            get { return pLC1; }
            set { pLC1 = value; }
        }
        public double PLC2
        {
            get { return pLC2; }
            set { pLC2 = value; }
        }
        public double PLC3
        {
            get { return pLC3; }
            set { pLC3 = value; }
        }
        public double PLCO2
        {
            get { return pLCO2; }
            set { pLCO2 = value; }
        }
        public double PLN2
        {
            get { return pLN2; }
            set { pLN2 = value; }
        }
        public double Toc
        {
            get { return toc; }
            set { toc = value; }
        }
        public double TocMax
        {
            get { return tocMax; }
            set { tocMax = value; }
        }
        public double TocMin
        {
            get { return tocMin; }
            set { tocMin = value; }
        }
        public string TocUnit
        {
            get { return tocUnit; }
            set { tocUnit = value; }
        }
        public double Tocv
        {
            get { return tocv; }
            set { tocv = value; }
        }
        public double Phi
        {
            get { return phi; }
            set { phi = value; }
        }
        public double PhiMax
        {
            get { return phiMax; }
            set { phiMax = value; }
        }
        public double PhiMin
        {
            get { return phiMin; }
            set { phiMin = value; }
        }
        public string PhiUnit
        {
            get { return phiUnit; }
            set { phiUnit = value; }
        }
        public double PhitWs
        {
            get { return phitWs; }
            set { phitWs = value; }
        }
        public double Sg
        {
            get { return sg; }
            set { sg = value; }
        }
        public double Sgc
        {
            get { return sgc; }
            set { sgc = value; }
        }
        public double SatMax
        {
            get { return satMax; }
            set { satMax = value; }
        }
        public double SatMin
        {
            get { return satMin; }
            set { satMin = value; }
        }
        public string SatUnit
        {
            get { return satUnit; }
            set { satUnit = value; }
        }
        public double Sga
        {
            get { return sga; }
            set { sga = value; }
        }
        public double Sw
        {
            get { return sw; }
            set { sw = value; }
        }
        public double Swc
        {
            get { return swc; }
            set { swc = value; }
        }
        public double So
        {
            get { return so; }
            set { so = value; }
        }
        public double GipD
        {
            get { return gipD; }
            set { gipD = value; }
        }
        public double GipF
        {
            get { return gipF; }
            set { gipF = value; }
        }
        public double GipA
        {
            get { return gipA; }
            set { gipA = value; }
        }
        public double GipT
        {
            get { return gipT; }
            set { gipT = value; }
        }
        public string GipUnit
        {
            get { return gipUnit; }
            set { gipUnit = value; }
        }
        public double OipF
        {
            get { return oipF; }
            set { oipF = value; }
        }
        public string OipFUnit
        {
            get { return oipFUnit; }
            set { oipFUnit = value; }
        }
        public double Thick
        {
            get { return thick; }
            set { thick = value; }
        }
        public double ThickMin
        {
            get { return thickMin; }
            set { thickMin = value; }
        }
        public double ThickMax
        {
            get { return thickMax; }
            set { thickMax = value; }
        }
        public string ThickUnit
        {
            get { return thickUnit; }
            set { thickUnit = value; }
        }
        public double Area
        {
            get { return area; }
            set { area = value; }
        }
        public double AreaMin
        {
            get { return areaMin; }
            set { areaMin = value; }
        }
        public double AreaMax
        {
            get { return areaMax; }
            set { areaMax = value; }
        }
        public string AreaUnit
        {
            get { return areaUnit; }
            set { areaUnit = value; }
        }
        public double Oip
        {
            get { return oip; }
            set { oip = value; }
        }
        public double Gip
        {
            get { return gip; }
            set { gip = value; }
        }
        public double Wip
        {
            get { return wip; }
            set { wip = value; }
        }
        public string IpUnit
        {
            get { return ipUnit; }
            set { ipUnit = value; }
        }
        public bool SatFlag
        {
            get { return satFlag; }
            set { satFlag = value; }
        }
        public double A
        {
            get { return a; }
            set { a = value; }
        }
        public double M
        {
            get { return m; }
            set { m = value; }
        }
        public double N
        {
            get { return n; }
            set { n = value; }
        }
        public double SwWs
        {
            get { return swWs; }
            set { swWs = value; }
        }
        public double Cec
        {
            get { return cec; }
            set { cec = value; }
        }
        public double CecCl
        {
            get { return cecCl; }
            set { cecCl = value; }
        }
        public double RhoToc
        {
            get { return rhoToc; }
            set { rhoToc = value; }
        }
        public double Temp
        {
            get { return temp; }
            set { temp = value; }
        }
        public double Rw
        {
            get { return rw; }
            set { rw = value; }
        }
        public double RhoHc
        {
            get { return rhoHc; }
            set { rhoHc = value; }
        }
        public double RhoW
        {
            get { return rhoW; }
            set { rhoW = value; }
        }
        public double Rwa
        {
            get { return rwa; }
            set { rwa = value; }
        }
        public double Sala
        {
            get { return sala; }
            set { sala = value; }
        }
        public double Phid
        {
            get { return phid; }
            set { phid = value; }
        }
        public double PhiShcWs
        {
            get { return phiShcWs; }
            set { phiShcWs = value; }
        }
        public double PhiSwWs
        {
            get { return phiSwWs; }
            set { phiSwWs = value; }
        }
        public double QvWs
        {
            get { return qvWs; }
            set { qvWs = value; }
        }
        public bool RhomaCorrect
        {
            get { return rhomaCorrect; }
            set { rhomaCorrect = value; }
        }
        public double RoWs
        {
            get { return roWs; }
            set { roWs = value; }
        }
        public double RhobW
        {
            get { return rhobW; }
            set { rhobW = value; }
        }
        public double DTc
        {
            get { return dTc; }
            set { dTc = value; }
        }
        public double DTs
        {
            get { return dTs; }
            set { dTs = value; }
        }
        /// <summary>
        /// DTUnit has no setter, so dTUnit stays us/m, the unit the mechanics methods assume when
        /// they turn slowness into velocity.
        /// </summary>
        public string DTUnit
        {
            get { return dTUnit; }
        }
        public double Rt
        {
            get { return rt; }
            set { rt = value; }
        }
        public double NPhi
        {
            get { return nPhi; }
            set { nPhi = value; }
        }
        public double NPhiLs
        {
            get { return nPhiLs; }
            set { nPhiLs = value; }
        }
        public double NPhiSs
        {
            get { return nPhiSs; }
            set { nPhiSs = value; }
        }
        public double NPhiDol
        {
            get { return nPhiDol; }
            set { nPhiDol = value; }
        }
        public string NPhiType
        {
            get { return nPhiType; }
            set { nPhiType = value; }
        }
        public string NPhiLith
        {
            get { return nPhiLith; }
            set { nPhiLith = value; }
        }
        public double Gr
        {
            get { return gr; }
            set { gr = value; }
        }
        public double Pe
        {
            get { return pe; }
            set { pe = value; }
        }
        public double U
        {
            get { return u; }
            set { u = value; }
        }
        public double AnhydriteDtc
        {
            get { return anhydriteDtc; }
            set { anhydriteDtc = value; }
        }
        public double BariteDtc
        {
            get { return bariteDtc; }
            set { bariteDtc = value; }
        }
        public double CalciteDtc
        {
            get { return calciteDtc; }
            set { calciteDtc = value; }
        }
        public double ClayDtc
        {
            get { return clayDtc; }
            set { clayDtc = value; }
        }
        public double CoalDtc
        {
            get { return coalDtc; }
            set { coalDtc = value; }
        }
        public double DolomiteDtc
        {
            get { return dolomiteDtc; }
            set { dolomiteDtc = value; }
        }
        public double FeldsparDtc
        {
            get { return feldsparDtc; }
            set { feldsparDtc = value; }
        }
        public double PyriteDtc
        {
            get { return pyriteDtc; }
            set { pyriteDtc = value; }
        }
        public double QuartzDtc
        {
            get { return quartzDtc; }
            set { quartzDtc = value; }
        }
        public double SideriteDtc
        {
            get { return sideriteDtc; }
            set { sideriteDtc = value; }
        }
        public double TocDtc
        {
            get { return tocDtc; }
            set { tocDtc = value; }
        }
        public string DtUnit
        {
            get { return dtUnit; }
            set { dtUnit = value; }
        }
        public string SonicVelUnit
        {
            get { return sonicVelUnit; }
            set { sonicVelUnit = value; }
        }
        public double Grs
        {
            get { return grs; }
            set { grs = value; }
        }
        public double Grc
        {
            get { return grc; }
            set { grc = value; }
        }
        public double ShCl
        {
            get { return shCl; }
            set { shCl = value; }
        }
        public double Clay
        {
            get { return clay; }
            set { clay = value; }
        }
        public double ShToc
        {
            get { return shToc; }
            set { shToc = value; }
        }
        public int SwCorFlag
        {
            get { return swCorFlag; }
            set { swCorFlag = value; }
        }
        public double YM
        {
            get { return yM; }
            set { yM = value; }
        }
        public double KM
        {
            get { return kM; }
            set { kM = value; }
        }
        public double GM
        {
            get { return gM; }
            set { gM = value; }
        }
        public double PR
        {
            get { return pR; }
            set { pR = value; }
        }
        public double YMSt
        {
            get { return yMSt; }
            set { yMSt = value; }
        }
        public double VpVs
        {
            get { return vpVs; }
            set { vpVs = value; }
        }
        public double AnhydriteK0
        {
            get { return anhydriteK0; }
            set { anhydriteK0 = value; }
        }
        public double BariteK0
        {
            get { return bariteK0; }
            set { bariteK0 = value; }
        }
        public double CalciteK0
        {
            get { return calciteK0; }
            set { calciteK0 = value; }
        }
        public double ClayK0
        {
            get { return clayK0; }
            set { clayK0 = value; }
        }
        public double CoalK0
        {
            get { return coalK0; }
            set { coalK0 = value; }
        }
        public double DolomiteK0
        {
            get { return dolomiteK0; }
            set { dolomiteK0 = value; }
        }
        public double FeldsparK0
        {
            get { return feldsparK0; }
            set { feldsparK0 = value; }
        }
        public double PyriteK0
        {
            get { return pyriteK0; }
            set { pyriteK0 = value; }
        }
        public double QuartzK0
        {
            get { return quartzK0; }
            set { quartzK0 = value; }
        }
        public double SideriteK0
        {
            get { return sideriteK0; }
            set { sideriteK0 = value; }
        }
        public double TocK0
        {
            get { return tocK0; }
            set { tocK0 = value; }
        }
        public double AnhydriteRho
        {
            get { return anhydriteRho; }
            set { anhydriteRho = value; }
        }
        public double BariteRho
        {
            get { return bariteRho; }
            set { bariteRho = value; }
        }
        public double CalciteRho
        {
            get { return calciteRho; }
            set { calciteRho = value; }
        }
        public double ClayRho
        {
            get { return clayRho; }
            set { clayRho = value; }
        }
        public double CoalRho
        {
            get { return coalRho; }
            set { coalRho = value; }
        }
        public double DolomiteRho
        {
            get { return dolomiteRho; }
            set { dolomiteRho = value; }
        }
        public double FeldsparRho
        {
            get { return feldsparRho; }
            set { feldsparRho = value; }
        }
        public double PyriteRho
        {
            get { return pyriteRho; }
            set { pyriteRho = value; }
        }
        public double QuartzRho
        {
            get { return quartzRho; }
            set { quartzRho = value; }
        }
        public double SideriteRho
        {
            get { return sideriteRho; }
            set { sideriteRho = value; }
        }
        public double TocRho
        {
            get { return tocRho; }
            set { tocRho = value; }
        }
        public string ModulusUnit
        {
            get { return modulusUnit; }
            set { modulusUnit = value; }
        }
        public double SurfTemp
        {
            get { return surfTemp; }
            set { surfTemp = value; }
        }
        public double TempGrad
        {
            get { return tempGrad; }
            set { tempGrad = value; }
        }
        public double PDatum
        {
            get { return pDatum; }
            set { pDatum = value; }
        }
        public double TDatum
        {
            get { return tDatum; }
            set { tDatum = value; }
        }

        public double SSDatumElev
        {
            get { return sSDatumElev; }
            set { sSDatumElev = value; }
        }

        public double SurfElev
        {
            get { return surfElev; }
            set { surfElev = value; }
        }
        public double TopTvdDepth
        {
            get { return topTvdDepth; }
            set { topTvdDepth = value; }
        }
        public double BotTvdDepth
        {
            get { return botTvdDepth; }
            set { botTvdDepth = value; }
        }
        public double TopPGrad
        {
            get { return topPGrad; }
            set { topPGrad = value; }
        }
        public double TopPress
        {
            get { return topPress; }
            set { topPress = value; }
        }
        public double TopTemp
        {
            get { return topTemp; }
            set { topTemp = value; }
        }
        public double ChloriteContent
        {
            get { return chloriteContent; }
            set { chloriteContent = value; }
        }
        public double ChloriteVContent
        {
            get { return chloriteVContent; }
            set { chloriteVContent = value; }
        }
        /// <summary>
        /// The clay CEC, porosity and density constants are get-only, so the initializers are their
        /// only values. The Pe and U properties stay settable.
        /// </summary>
        public double ChloriteCecMin
        {
            get { return chloriteCecMin; }
        }
        public double ChloriteCecAve
        {
            get { return chloriteCecAve; }
        }
        public double ChloriteCecMax
        {
            get { return chloriteCecMax; }
        }
        public double ChloritePorosity
        {
            get { return chloritePorosity; }
        }
        public double ChloriteDryDensity
        {
            get { return chloriteDryDensity; }
        }
        public double ChloriteWetDensity
        {
            get { return chloriteWetDensity; }
        }
        public double ChloriteMgPe
        {
            get { return chloriteMgPe; }
            set { chloriteMgPe = value; }
        }
        public double ChloriteMgU
        {
            get { return chloriteMgU; }
            set { chloriteMgU = value; }
        }
        public double ChloriteFePe
        {
            get { return chloriteFePe; }
            set { chloriteFePe = value; }
        }
        public double ChloriteFeU
        {
            get { return chloriteFeU; }
            set { chloriteFeU = value; }
        }
        public double ChloritePe
        {
            get { return chloritePe; }
            set { chloritePe = value; }
        }
        public double ChloriteU
        {
            get { return chloriteU; }
            set { chloriteU = value; }
        }
        public double IlliteContent
        {
            get { return illiteContent; }
            set { illiteContent = value; }
        }
        public double IlliteVContent
        {
            get { return illiteVContent; }
            set { illiteVContent = value; }
        }
        public double IlliteCecMin
        {
            get { return illiteCecMin; }
        }
        public double IlliteCecAve
        {
            get { return illiteCecAve; }
        }
        public double IlliteCecMax
        {
            get { return illiteCecMax; }
        }
        public double IllitePorosity
        {
            get { return illitePorosity; }
        }
        public double IlliteDryDensity
        {
            get { return illiteDryDensity; }
        }
        public double IlliteWetDensity
        {
            get { return illiteWetDensity; }
        }
        public double IllitePe
        {
            get { return illitePe; }
            set { illitePe = value; }
        }
        public double IlliteU
        {
            get { return illiteU; }
            set { illiteU = value; }
        }
        public double KaoliniteContent
        {
            get { return kaoliniteContent; }
            set { kaoliniteContent = value; }
        }
        public double KaoliniteVContent
        {
            get { return kaoliniteVContent; }
            set { kaoliniteVContent = value; }
        }
        public double KaoliniteCecMin
        {
            get { return kaoliniteCecMin; }
        }
        public double KaoliniteCecAve
        {
            get { return kaoliniteCecAve; }
        }
        public double KaoliniteCecMax
        {
            get { return kaoliniteCecMax; }
        }
        public double KaolinitePorosity
        {
            get { return kaolinitePorosity; }
        }
        public double KaoliniteDryDensity
        {
            get { return kaoliniteDryDensity; }
        }
        public double KaoliniteWetDensity
        {
            get { return kaoliniteWetDensity; }
        }
        public double KaolinitePe
        {
            get { return kaolinitePe; }
            set { kaolinitePe = value; }
        }
        public double KaoliniteU
        {
            get { return kaoliniteU; }
            set { kaoliniteU = value; }
        }
        public double MixedClayContent
        {
            get { return mixedClayContent; }
            set { mixedClayContent = value; }
        }
        public double MixedClayVContent
        {
            get { return mixedClayVContent; }
            set { mixedClayVContent = value; }
        }
        public double MixedClayDryDensity
        {
            get { return mixedClayDryDensity; }
            set { mixedClayDryDensity = value; }
        }
        public double MixedClayWetDensity
        {
            get { return mixedClayWetDensity; }
            set { mixedClayWetDensity = value; }
        }
        public double MixedClayPorosity
        {
            get { return mixedClayPorosity; }
            set { mixedClayPorosity = value; }
        }
        public double MixedClayPe
        {
            get { return mixedClayPe; }
            set { mixedClayPe = value; }
        }
        public double MixedClayU
        {
            get { return mixedClayU; }
            set { mixedClayU = value; }
        }
        public double MontContent
        {
            get { return montContent; }
            set { montContent = value; }
        }
        public double MontVContent
        {
            get { return montVContent; }
            set { montVContent = value; }
        }
        public double MontCecMin
        {
            get { return montCecMin; }
        }
        public double MontCecAve
        {
            get { return montCecAve; }
        }
        public double MontCecMax
        {
            get { return montCecMax; }
        }
        public double MontPorosity
        {
            get { return montPorosity; }
        }
        public double MontDryDensity
        {
            get { return montDryDensity; }
        }
        public double MontWetDensity
        {
            get { return montWetDensity; }
        }
        public double MontPe
        {
            get { return montPe; }
            set { montPe = value; }
        }
        public double MontU
        {
            get { return montU; }
            set { montU = value; }
        }
        public double VermContent
        {
            get { return vermContent; }
            set { vermContent = value; }
        }
        public double VermVContent
        {
            get { return vermVContent; }
            set { vermVContent = value; }
        }
        public double VermCecMin
        {
            get { return vermCecMin; }
        }
        public double VermCecAve
        {
            get { return vermCecAve; }
        }
        public double VermCecMax
        {
            get { return vermCecMax; }
        }
        public double VermPorosity
        {
            get { return vermPorosity; }
        }
        public double VermDryDensity
        {
            get { return vermDryDensity; }
        }
        public double VermWetDensity
        {
            get { return vermWetDensity; }
        }
        public double VermPe
        {
            get { return vermPe; }
            set { vermPe = value; }
        }
        public double VermU
        {
            get { return vermU; }
            set { vermU = value; }
        }
        public double ClayContentMin
        {
            get { return clayContentMin; }
        }
        public double ClayContentMax
        {
            get { return clayContentMax; }
        }
        public string ClayContentUnit
        {
            get { return clayContentUnit; }
        }
        public double MixedISExp
        {
            get { return mixedISExp; }
            set { mixedISExp = value; }
        }
        public double MixedISExpV
        {
            get { return mixedISExpV; }
            set { mixedISExpV = value; }
        }
        public string MineralVolUnit
        {
            get { return mineralVolUnit; }
            set { mineralVolUnit = value; }
        }
        public double[] DepthA
        {
            get { return depthA; }
            set { depthA = value; }
        }
        public double[] DtcA
        {
            get { return dtcA; }
            set { dtcA = value; }
        }
        public double[] DtsA
        {
            get { return dtsA; }
            set { dtsA = value; }
        }
        public double[] RhobA
        {
            get { return rhobA; }
            set { rhobA = value; }
        }
        public double[] PhiA
        {
            get { return phiA; }
            set { phiA = value; }
        }
        public double[] SwA
        {
            get { return swA; }
            set { swA = value; }
        }
        public double[] KhyA
        {
            get { return khyA; }
            set { khyA = value; }
        }
        public double[] KWaterA
        {
            get { return kWaterA; }
            set { kWaterA = value; }
        }
        public double[] RhohyA
        {
            get { return rhohyA; }
            set { rhohyA = value; }
        }
        public double[] RhoWaterA
        {
            get { return rhoWaterA; }
            set { rhoWaterA = value; }
        }
        public double[] DtchyA
        {
            get { return dtchyA; }
            set { dtchyA = value; }
        }
        public double[] DtcWaterA
        {
            get { return dtcWaterA; }
            set { dtcWaterA = value; }
        }
        public double[] AnhydriteA
        {
            get { return anhydriteA; }
            set { anhydriteA = value; }
        }
        public double[] BariteA
        {
            get { return bariteA; }
            set { bariteA = value; }
        }
        public double[] CalciteA
        {
            get { return calciteA; }
            set { calciteA = value; }
        }
        public double[] ClayA
        {
            get { return clayA; }
            set { clayA = value; }
        }
        public double[] CoalA
        {
            get { return coalA; }
            set { coalA = value; }
        }
        public double[] DolomiteA
        {
            get { return dolomiteA; }
            set { dolomiteA = value; }
        }
        public double[] FeldsparA
        {
            get { return feldsparA; }
            set { feldsparA = value; }
        }
        public double[] PyriteA
        {
            get { return pyriteA; }
            set { pyriteA = value; }
        }
        public double[] QuartzA
        {
            get { return quartzA; }
            set { quartzA = value; }
        }
        public double[] SideriteA
        {
            get { return sideriteA; }
            set { sideriteA = value; }
        }
        public double[] TocA
        {
            get { return tocA; }
            set { tocA = value; }
        }
        public double[] DtcWetA
        {
            get { return dtcWetA; }
            set { dtcWetA = value; }
        }
        public double[] DtcWetGMA
        {
            get { return dtcWetGMA; }
            set { dtcWetGMA = value; }
        }
        public double[] DtsWetA
        {
            get { return dtsWetA; }
            set { dtsWetA = value; }
        }
        public double[] RhobWetA
        {
            get { return rhobWetA; }
            set { rhobWetA = value; }
        }
        public double[] VpWetA
        {
            get { return vpWetA; }
            set { vpWetA = value; }
        }
        public double[] VsWetA
        {
            get { return vsWetA; }
            set { vsWetA = value; }
        }
        public double[] VpvsWetA
        {
            get { return vpvsWetA; }
            set { vpvsWetA = value; }
        }
        public double[] BiotA
        {
            get { return biotA; }
            set { biotA = value; }
        }
        public double[] YmA
        {
            get { return ymA; }
            set { ymA = value; }
        }
        public double[] PrA
        {
            get { return prA; }
            set { prA = value; }
        }
        public double[] HvsA
        {
            get { return hvsA; }
            set { hvsA = value; }
        }
        public double[] KA
        {
            get { return kA; }
            set { kA = value; }
        }
        public double[] GA
        {
            get { return gA; }
            set { gA = value; }
        }
        public double[] Lame1A
        {
            get { return lame1A; }
            set { lame1A = value; }
        }
        public double[] RhoLame1A
        {
            get { return rhoLame1A; }
            set { rhoLame1A = value; }
        }
        public double[] KDryA
        {
            get { return kDryA; }
            set { kDryA = value; }
        }
        public double[] K0A
        {
            get { return k0A; }
            set { k0A = value; }
        }
        #endregion
        #region Formation Properties

        //Recalculate Modified Langmuir Adsorption Isotherm
        public void ELangmuir(Gas g)
        {
            // pAds is the pressure offset for the second point of the fit. The mixed isotherm is
            // evaluated at g.Pres and at g.Pres + 100, and a straight line through P/V at those
            // two points gives the mixture's Langmuir constants. GasGrav and GasMw are run on g
            // before its composition is read.
            double pAds = 100.0;

            g.GasGrav();
            g.GasMw();

            // The shared denominator is 1 + P Σ yi / PLi, so every component competes for the same
            // sites. sumFactorAdj is the same sum at the offset pressure. A zero PL for any
            // component divides by zero.
            double sumFactor = 1.0 + g.Pres * (g.YC1 / PLC1 + g.YC2 / PLC2 + g.YC3 / PLC3 + g.YN2 / PLN2 + g.YCO2 / PLCO2);
            double sumFactorAdj = 1.0 + (g.Pres + pAds) * (g.YC1 / PLC1 + g.YC2 / PLC2 + g.YC3 / PLC3 + g.YN2 / PLN2 + g.YCO2 / PLCO2);

            // Each component's adsorbed content is GsLo_i × P × y_i / (PL_i × sumFactor). For pure
            // C1 at 7000 with the defaults, sumFactor is 1 + 7000 / 7000 = 2, so CC1 = 60 × 7000 /
            // (7000 × 2) = 30.
            double CC1 = GsLoC1 * g.Pres * g.YC1 / (PLC1 * sumFactor);
            double CC2 = GsLoC2 * g.Pres * g.YC2 / (PLC2 * sumFactor);
            double CC3 = GsLoC3 * g.Pres * g.YC3 / (PLC3 * sumFactor);
            double CN2 = GsLoN2 * g.Pres * g.YN2 / (PLN2 * sumFactor);
            double CCO2 = GsLoCO2 * g.Pres * g.YCO2 / (PLCO2 * sumFactor);

            double AdsCC1 = GsLoC1 * (g.Pres + pAds) * g.YC1 / (PLC1 * sumFactorAdj);
            double AdsCC2 = GsLoC2 * (g.Pres + pAds) * g.YC2 / (PLC2 * sumFactorAdj);
            double AdsCC3 = GsLoC3 * (g.Pres + pAds) * g.YC3 / (PLC3 * sumFactorAdj);
            double AdsCN2 = GsLoN2 * (g.Pres + pAds) * g.YN2 / (PLN2 * sumFactorAdj);
            double AdsCCO2 = GsLoCO2 * (g.Pres + pAds) * g.YCO2 / (PLCO2 * sumFactorAdj);

            // At zero pressure or with all mole fractions zero, sumGsLo is 0, and the adsorbed
            // fractions below become NaN from 0 / 0.
            double sumGsLo = CC1 + CC2 + CC3 + CN2 + CCO2;
            double sumGsLoAdj = AdsCC1 + AdsCC2 + AdsCC3 + AdsCN2 + AdsCCO2;

            // Adsorbed-phase mole fractions. They sum to 1 and are read by Rhoa and by the
            // total-composition weighting in GStorageCap.
            g.XC1 = CC1 / sumGsLo;
            g.XC2 = CC2 / sumGsLo;
            g.XC3 = CC3 / sumGsLo;
            g.XN2 = CN2 / sumGsLo;
            g.XCO2 = CCO2 / sumGsLo;

            // Gsa scales the isotherm sum by the TOC weight fraction: 30 × 0.05 = 1.5 in the
            // pure-C1 example.
            Gsa = sumGsLo * Toc;

            // Rhoa must come after the X assignments because it reads them. It sets Grhoa as the
            // mole-fraction-weighted harmonic mean of the GasAdDensity entries.
            Rhoa(g);

            //Langmuir Isotherm
            double m1 = ((g.Pres + pAds) / sumGsLoAdj - g.Pres / sumGsLo) / pAds;
            // Langmuir V = VL P / (PL + P) gives P / V = PL / VL + P / VL, a line in P. So m1 is
            // the slope 1 / VL and b1 the intercept PL / VL. Pure C1: 7000 / 30 = 233.33 and 7100
            // / 30.213 = 235.00, so m1 = 0.016667 and b1 = 116.67. That yields GsLo 60 and PL
            // 7000, reproducing the inputs.
            double b1 = g.Pres / sumGsLo - m1 * g.Pres;

            // GsLo and PL are overwritten with the fitted mixture values on every call, so they
            // track the latest g.Pres and composition rather than any earlier state.
            GsLo = 1 / m1;
            PL = b1 * GsLo;
        }

        //Rock/Water/Gas storage calculation subroutine
        public void GStorageCap(Gas g, Water w, Rock r)
        {
            //TOC volume
            Tocv = Toc * Rhob / RhoToc;

            //Adsorption
            ELangmuir(g);
            // Gsva turns the adsorbed content set by ELangmuir into a per-bulk-volume value with
            // Rhob. This method reads some inputs through r and others from this instance, so
            // passing a Rock other than this one mixes their values.
            Gsva = Rhob * Gsa;

            //Gas and water properties
            w.Rspt = w.Rsw(g.Tres, g.Pres, w.Wsal);
            // Water properties are taken at the gas object's reservoir temperature and pressure,
            // so g.Tres and g.Pres must be set before this call.
            w.Bwpt = w.BW(g.Tres, g.Pres, w.Wsal, 1);
            w.Rhowg = w.WDen(g.Tres, g.Pres, w.Wsal, 1);

            //StartUp
            Gsvw = r.Phi * r.Sw / w.Bwpt;

            // Swc is Sw clamped to [0, 1]. When SwCorFlag is 1, Sw is first multiplied by the
            // water volume factor; for example, Sw 0.25 with Bw 1.02 gives 0.255.
            if (SwCorFlag == 1)
            {
                Swc = Math.Max(0.0, Math.Min(1.0, Sw * w.Bwpt));
            }
            else
            {
                Swc = Math.Max(0.0, Math.Min(1.0, Sw));
            }

            // This water content per bulk volume reads r.Phi and r.Swc. They equal this instance's
            // values only when r is this instance.
            Gsvw = r.Phi * r.Swc / w.Bwpt;

            //Dissolution
            Gsd = Phi * Swc * w.Rspt / (Rhob * w.Bwpt);
            // Dissolved gas per gram is pore water volume times gas solubility over the water
            // volume factor, divided by Rhob. Gsvd multiplies it back by Rhob to get a per-volume
            // value.
            Gsvd = Rhob * Gsd;

            //Residual gas saturation (gravity)
            if (AdSatFlag == 1)
            {
                // Adsorbed-gas saturation comes from Gmw, Rhob, Gsa, the adsorbed density Grhoa
                // and porosity. It is clamped, then capped at 1 − Swc so water plus adsorbed gas
                // never exceeds the pore space. Any flag value other than 1 zeroes it. Phi of 0 or
                // Grhoa of 0 divides by zero.
                Sga = 0.00004221 * g.Gmw * Rhob * Gsa / Grhoa / Phi;
                Sga = Math.Max(0.0, Math.Min(1.0, Sga));

                if (Sga + Swc > 1.0)
                {
                    Sga = Math.Max(0.0, Math.Min(1.0, 1.0 - Swc));
                }
            }
            else
            {
                Sga = 0.0;
            }

            // Free-gas saturation is what the pore space leaves over: Swc 0.25 and Sga 0.1 give
            // Sgc 0.65.
            Sgc = 1.0 - (Swc + Sga);
            Sgc = Math.Max(0.0, Math.Min(1.0, Sgc));

            //Free gas from Bg
            if (r.AdsGravOverRideFlag != 1)
            {
                // Without the override, Bg and free-gas density come from g's own gravity at
                // reservoir conditions.
                g.Bgpt = g.BG(g.Tres, g.Pres);
                g.Grhof = g.Rhog(g.Tres, g.Pres);
            }
            else
            {
                // In override mode, WSGasGrav returns at least four values, which are passed to BG
                // and Rhog unchanged. Element 0 also replaces g.GGrav, so g keeps that gravity
                // after this method returns.
                double[] wSGasParameters = g.WSGasGrav(g.GGravf, g.CondGrav, g.LiquidLoad, g.YH2Sf, g.YCO2f, g.YN2f);

                g.GGrav = wSGasParameters[0];

                g.Bgpt = g.BG(g.Tres, g.Pres, wSGasParameters[0], wSGasParameters[1], wSGasParameters[2], wSGasParameters[3]);
                g.Grhof = g.Rhog(g.Tres, g.Pres, wSGasParameters[0], wSGasParameters[1], wSGasParameters[2], wSGasParameters[3]);
            }

            // Free gas per gram is pore gas volume Phi × Sgc divided by Bg, then per gram of rock
            // through Rhob.
            Gsf = Phi * Sgc / (Rhob * g.Bgpt);
            Gsvf = Rhob * Gsf;

            //Total gas saturation
            Gst = Gsf + Gsd + Gsa;
            // Gst sums the free, dissolved and adsorbed contents, and Gsvt is the same total per
            // bulk volume.
            Gsvt = Rhob * Gst;

            if (0 != (Gsa + Gsf))
            {
                // The total gas composition weights the adsorbed fractions X by Gsa and the free
                // fractions Y by Gsf; dissolved gas is left out. When both contents are 0, each
                // fraction is set to −999 instead of dividing by zero.
                g.TC1 = (Gsa * g.XC1 + Gsf * g.YC1) / (Gsa + Gsf);
                g.TC2 = (Gsa * g.XC2 + Gsf * g.YC2) / (Gsa + Gsf);
                g.TC3 = (Gsa * g.XC3 + Gsf * g.YC3) / (Gsa + Gsf);
                g.TN2 = (Gsa * g.XN2 + Gsf * g.YN2) / (Gsa + Gsf);
                g.TCO2 = (Gsa * g.XCO2 + Gsf * g.YCO2) / (Gsa + Gsf);
            }
            else
            {
                g.TC1 = -999;
                g.TC2 = -999;
                g.TC3 = -999;
                g.TN2 = -999;
                g.TCO2 = -999;
            }

            // Each gas in-place volume is rock volume × Rhob × per-gram content. With the defaults
            // the rock volume is 2.59E7 m3, so Gsa 1.5 cm3/g gives GipA = 2.59E7 × 2.55 × 1.5 ≈
            // 9.91E7 m3.
            GipD = 1E6 * Area * Thick * Rhob * Gsd;
            GipA = 1E6 * Area * Thick * Rhob * Gsa;
            GipF = 1E6 * Area * Thick * Rhob * Gsf;
            GipT = GipD + GipA + GipF;

            if (r.AdsGravOverRideFlag != 1)
            {
                // Oil in place is nonzero only in override mode, as free gas times g.LiquidLoad.
                // Gsvo and Gso then spread it back over rock volume and rock mass, and both are 0
                // otherwise.
                OipF = 0;
            }
            else
            {
                OipF = GipF * g.LiquidLoad;
            }

            Gsvo = OipF / (1E6 * Area * Thick);
            Gso = Gsvo / Rhob;

            // Water in place uses the Gsvw computed above from r.Swc.
            Wip = 1E6 * Area * Thick * Gsvw;
        } //End Gas and water method

        //Rock/Oil/Water storage capacity
        public void OStorageCap(Oil o, Water w, Rock r)
        {
            //Solution gas/oil ratio, volume factor, phase densities

            o.RsGravCor = o.RsGrav(o.OGrav, o.RsSep);

            // SwCorFlag is forced to 0 here. The Swc below is therefore always Sw clamped to [0,
            // 1], and later GStorageCap calls also see the flag at 0.
            SwCorFlag = 0;

            if (IpFlag)
            {
                //Get IP Settings
                o.GGravSep = o.RsGravCor;
                // Fixed separator conditions of 114.7 psia and 100 °F are converted to kPa
                // absolute and °C. No separator solution gas is counted, so RsTot equals RsSep.
                o.PSep = un.UconvertNU(114.7, "psia", "kpaa");
                o.TSep = un.UconvertNU(100, "F", "C");
                o.SepDRs = 0.0;
                o.RsTot = o.RsSep;
            }
            else
            {
                // Otherwise, the gas still in solution at separator conditions is added to the
                // separator GOR.
                o.SepDRs = o.Rs(o.TSep, o.PSep);
                o.RsTot = o.RsSep + o.SepDRs;
            }

            if (SatFlag)
            {
                // Saturated oil takes its total GOR from Rs at reservoir conditions. RsSep is then
                // back-derived and floored at 0 when separator solution gas exceeds the total. The
                // else branch rebuilds the same sum as above.
                o.RsTot = o.Rs(o.Tres, o.Pres);
                o.RsSep = Math.Max(o.RsTot - o.SepDRs, 0.0);
            }
            else
            {
                o.RsTot = o.SepDRs + o.RsSep;
            }

            // Oil and water factors are evaluated at the oil object's reservoir conditions and the
            // RsTot just chosen, so o.Tres and o.Pres must already be set.
            o.Rspt = o.Rs(o.Tres, o.Pres);
            o.Bopt = o.Bo(o.Tres, o.Pres, o.RsTot);
            o.Odenpt = o.ODen(o.Tres, o.Pres, o.RsTot);
            o.Psat = o.PSat(o.Tres, o.RsTot);
            w.Bwpt = w.BW(o.Tres, o.Pres, w.Wsal);
            w.Rspt = w.Rsw(o.Tres, o.Pres, w.Wsal);

            if (SwCorFlag == 1)
            {
                Swc = Math.Max(0.0, Math.Min(1.0, Sw * w.Bwpt));
            }
            else
            {
                Swc = Math.Max(0.0, Math.Min(1.0, Sw));
            }

            //Return stock tank volumes
            Gsvo = r.Phi * r.So / o.Bopt;
            // Stock-tank oil and water per bulk rock volume are the pore fraction over the volume
            // factor. For example, Phi 0.05, So 0.2 and Bo 1.25 give Gsvo 0.008.
            Gsvw = r.Phi * r.Sw / w.Bwpt;

            //Return the rock gas, oil, and water content per unit rock volume at reservoir press and temp
            Gsvg = r.Gsvo * o.RsTot + Gsvw * w.Rspt;

            // Gsvg above sums the gas released from the oil (Gsvo × RsTot) and from the water
            // (Gsvw × Rspt). Each in-place volume multiplies a per-volume content by the rock
            // volume 1E6 × Area × Thick.
            Oip = 1E6 * Area * Thick * Gsvo;
            Gip = 1E6 * Area * Thick * Gsvg;
            Wip = 1E6 * Area * Thick * Gsvw;
        }

        //Fluid parameter calc
        public void Fluid(Gas g, Oil o, Water w)
        {
            // The gas object's pressure and temperature drive everything here: they are copied to
            // the oil, and every water property is computed at them.
            o.Pres = g.Pres;
            o.Tres = g.Tres;
            // WDen and BW are called both with a trailing 0 and without it. The results go to
            // separate fields: Rhow/Bwptng and Rhowg/Bwpt.
            w.Rhow = w.WDen(o.Tres, o.Pres, w.Wsal, 0);
            w.Bwptng = w.BW(o.Tres, o.Pres, w.Wsal, 0);
            w.WVispt = w.VW(o.Tres, o.Pres, w.Wsal);
            w.Rwat = w.Rw(o.Tres, w.Wsal);
            w.Wvelpt = w.WVel(o.Tres, o.Pres, w.Wsal, 1);
            w.WKpt = w.WK(o.Tres, o.Pres, w.Wsal);
            w.Wdtpt = w.WDt(o.Tres, o.Pres, w.Wsal);
            w.Rhowg = w.WDen(o.Tres, o.Pres, w.Wsal);
            w.Bwpt = w.BW(o.Tres, o.Pres, w.Wsal);
            w.Cwpt = w.CW(o.Tres, o.Pres, w.Wsal);
            w.Rspt = w.Rsw(o.Tres, o.Pres, w.Wsal);

            // The wet-gas gravity from WSGasGrav is swapped into GGrav only for the gas property
            // calls below, then the original is restored. Later code reading g.GGrav therefore
            // sees the caller's value.
            double origGsgGrav = g.GGrav;

            g.WSGasGrav();
            g.GGrav = g.GwsGrav;

            //Gas parameters
            g.Zpt = g.ZG(g.Tres, g.Pres);
            g.Grhof = g.Rhog(g.Tres, g.Pres);
            g.Bgpt = g.BG(g.Tres, g.Pres);
            g.GVispt = g.VG(g.Tres, g.Pres);
            g.Cgpt = g.CG(g.Tres, g.Pres);
            g.Gvelpt = g.Gvel(g.Tres, g.Pres, g.GGrav, g.YH2S, g.YCO2, g.YN2);
            g.GKpt = g.GKa(g.Tres, g.Pres, g.GGrav, g.YH2S, g.YCO2, g.YN2);
            g.Gdtpt = g.GDt(g.Tres, g.Pres, g.GGrav, g.YH2S, g.YCO2, g.YN2);

            g.GGrav = origGsgGrav;

            //////Initialize separator/GOR (Rs) parameters
            if (IpFlag)
            {
                //Get IP Settings
                o.TSep = un.UconvertNU(100, "F", "C");
                // IP settings fix the separator at 114.7 psia and 100 °F, with no separator
                // solution gas and a shrinkage of 1.
                o.PSep = un.UconvertNU(114.7, "psia", "kpaa");
                o.RsGravCor = o.RsGrav(o.OGrav, o.RsSep);
                o.GGravSep = o.RsGravCor;
                o.SepDRs = 0.0;
                o.SepOShrink = 1.0;
                o.RsTot = o.SepDRs + o.RsSep;
            }
            else
            {
                o.RsGravCor = o.RsGrav(o.OGrav, o.RsSep);
                // Otherwise, separator solution gas comes from Rs at separator conditions, and
                // shrinkage is the inverse of BoSat at those conditions.
                o.SepDRs = o.Rs(o.TSep, o.PSep);
                o.SepOShrink = 1.0 / o.BoSat(o.TSep, o.SepDRs);
                o.RsTot = o.SepDRs + o.RsSep;
            }

            // Rspt is always computed. For saturated oil it also becomes the total GOR that every
            // oil property below uses.
            o.Rspt = o.Rs(o.Tres, o.Pres);

            if (SatFlag)
            {
                o.RsTot = o.Rspt;
            }

            //Oil parameters
            o.Bopt = o.Bo(o.Tres, o.Pres, o.RsTot);
            o.Vopt = o.VO(o.Tres, o.Pres, o.RsTot);
            o.Odenpt = o.ODen(o.Tres, o.Pres, o.RsTot);
            o.Psat = o.PSat(o.Tres, o.RsTot);
            o.Copt = o.Co(o.Tres, o.Pres, o.RsTot);
            o.Ovelpt = o.OVel(o.Tres, o.Pres, o.RsTot);
            o.OKpt = o.OK(o.Tres, o.Pres, o.RsTot);
            o.Odtpt = o.ODt(o.Tres, o.Pres, o.RsTot);
        }

        //Traditional Modified Gutierrez Hacquebard RDZ for Gas
        public void TopGasPropCalc(Gas g, Rock r)
        {
            // H is the depth step of one unit. Its sign is set below so that the walk moves from
            // the datum toward the top depth.
            double H = 1.0;

            //If the TVD is within 0.1 of the datum then return
            if (0.1 >= Math.Abs(this.TopTvdDepth - (r.SurfElev - r.SSDatumElev)))
            {
                //TVD is so close it is basically the datum
                g.Pres = r.PDatum;
                // The datum depth is SurfElev − SSDatumElev. When TopTvdDepth is within 0.1 of it,
                // datum pressure and temperature are used directly and the gradient is evaluated
                // once there.
                g.Tres = r.TDatum;
                r.TopPGrad = g.GradG();
                r.TopPress = g.Pres;
                r.TopTemp = g.Tres;
                return;
            }
            else
            {
                //Get array length
                int nH = Convert.ToInt32(1 + ((Math.Abs(r.SurfElev - r.SSDatumElev - this.TopTvdDepth) / H)));

                //Declare local variables
                //The depth array
                double[] ha = new double[nH];

                //H/dz
                if (r.topTvdDepth > (r.SurfElev - r.SSDatumElev))
                {
                    // nH above rounds the distance over a unit step with Convert.ToInt32, which
                    // rounds to nearest with ties to even, so a distance of 10 gives 11 points. H
                    // becomes −1 when the top is deeper than the datum, so pressure rises while
                    // stepping down.
                    H = -H;
                }

                //Var
                ha[0] = r.TopTvdDepth;

                int n;

                for (n = 1; n < ha.Length; n++)
                {
                    ha[n] = ha[n - 1] + H;
                }

                //Other array variables
                double[] pg = new double[ha.Length];
                double[] tempa = new double[ha.Length];
                double[] gPg = new double[ha.Length];

                //Datum Conditions
                pg[ha.Length - 1] = r.PDatum;
                // The last index holds the datum conditions, and the loop walks back to index 0,
                // the top. For a top 10 units above a 100 °C datum, the default gradient gives 100
                // − 10 × 0.04 = 99.6 at the top.
                tempa[ha.Length - 1] = r.TDatum;

                //Semi-Implicit method
                for (int i = ha.Length - 2; i >= 0; i--)
                {
                    // Each step predicts then corrects. The gradient at the lower point's pressure
                    // predicts pg[i]; the gradient is then recomputed at that predicted pressure,
                    // and the step is redone from pg[i + 1] using it. g.Tres ends at the top
                    // temperature.
                    pg[i] = pg[i + 1];
                    g.Pres = pg[i];

                    tempa[i] = tempa[i + 1] - H * this.TempGrad;
                    g.Tres = tempa[i];

                    //Calc the fluid gradient
                    gPg[i] = g.GradG();

                    //Compute Pressure by explicit method
                    pg[i] = pg[i + 1] - (H * gPg[i]);

                    //Assign the temperature and place the pressure at the actual depth
                    g.Pres = pg[i];

                    //Calc the fluid gradient
                    gPg[i] = g.GradG();

                    //Compute Pressure at the previous calc point using the average gradient in the layer
                    pg[i] = pg[i + 1] - (H * gPg[i]);
                }

                //Assign the Gas bearing zone top properties
                r.TopPGrad = gPg[0];
                // The results go to r, and the gradient stored is the last one computed at the
                // top.
                r.TopPress = pg[0];
                r.TopTemp = tempa[0];
            }
        }

        //Traditional Modified Gutierrez Hacquebard RDZ for Oil
        public void TopOilPropCalc(Oil o, Rock r)
        {
            double H = 1.0;

            //If the TVD is within 0.1 of the datum then the top dataum is the ssdatum
            if (0.1 >= Math.Abs(this.TopTvdDepth - (r.SurfElev - r.SSDatumElev)))
            {
                //TVD is so close it is basically the datum
                o.Pres = r.PDatum;
                // At the datum, TopPress is written on this instance, while TopTemp and TopPGrad
                // go to r. For saturated oil, the GOR is reset from Rs at datum conditions and the
                // gradient is recomputed with it, replacing the first value.
                o.Tres = r.TDatum;
                this.TopPress = o.Pres;
                r.TopTemp = o.Tres;
                r.TopPGrad = o.GradO();

                if (r.SatFlag)
                {
                    o.RsTot = o.Rs(o.Tres, o.Pres);
                    o.RsSep = Math.Max(o.RsTot - o.SepDRs, 0.0);
                    r.TopPGrad = o.GradO();
                }
            }
            else
            {
                //Logic if TOP_TVD != SS. Get array length
                int nH = Convert.ToInt32(1 + ((Math.Abs(r.SurfElev - r.SSDatumElev - this.TopTvdDepth) / H)));

                //The depth array
                double[] ha = new double[nH];

                //H/dz
                if (r.topTvdDepth > (r.SurfElev - r.SSDatumElev))
                {
                    // Grid setup, direction and datum seeding match TopGasPropCalc, except that
                    // datum pressure and temperature come from this instance rather than r.
                    H = -H;
                }

                //Var
                ha[0] = r.TopTvdDepth;
                int n;

                for (n = 1; n < ha.Length; n++)
                {
                    ha[n] = ha[n - 1] + H;
                }

                //Other array variables
                double[] pg = new double[ha.Length];
                double[] tempa = new double[ha.Length];
                double[] gPg = new double[ha.Length];

                //Datum Conditions
                pg[ha.Length - 1] = this.PDatum;
                tempa[ha.Length - 1] = this.TDatum;

                //Semi-Implicit method
                for (int i = ha.Length - 2; i >= 0; i--)
                {
                    //Carry Forward Pressure
                    pg[i] = pg[i + 1];
                    // This uses the same predict-then-correct step as the gas walk. For saturated
                    // oil, RsTot and RsSep are refreshed from Rs before each gradient, so the
                    // oil's GOR follows the changing pressure and temperature.
                    o.Pres = pg[i];

                    tempa[i] = tempa[i + 1] - H * this.TempGrad;
                    o.Tres = tempa[i];

                    //Calc Rs, PSat

                    if (r.SatFlag)
                    {
                        o.RsTot = o.Rs(o.Tres, o.Pres);
                        o.RsSep = Math.Max(o.RsTot - o.SepDRs, 0.0);
                    }

                    //Calc radial fluid gradient
                    gPg[i] = o.GradO();

                    //Compute Pressure by explicit method
                    pg[i] = pg[i + 1] - (H * gPg[i]);

                    //Assign Pressure to the actual depth
                    o.Pres = pg[i];

                    //Get the corrected Rs, PSat for Bo calc
                    if (r.SatFlag)
                    {
                        o.RsTot = o.Rs(o.Tres, o.Pres);
                        o.RsSep = Math.Max(o.RsTot - o.SepDRs, 0.0);
                    }

                    //Calc radial fluid gradient
                    gPg[i] = o.GradO();

                    //Compute radial Pressure at the previous calc point
                    pg[i] = pg[i + 1] - (H * gPg[i]);
                }

                //Assign the Gas bearing zone top properties
                r.TopPGrad = gPg[0];
                // When SatFlag is set, o.RsTot and o.RsSep are left at the values from the final
                // step at the top depth.
                r.TopPress = pg[0];
                r.TopTemp = tempa[0];
            }
        }

        /// <summary>
        /// Returns −999 unless both inputs pass MathFns.IsValueNull. Otherwise math.Calc evaluates
        /// A1 and B1 at temp, and the result is Calc(A1, temp) / (1 + rw^1.23 × Calc(B1, temp)).
        /// The parameters hide the rw and temp fields.
        /// </summary>
        public double BJ(double rw, double temp)
        {
            //Brick-Johnson exponent

            double value = -999.0;

            //Brick-Johnson formula coefficients
            //Intercept

            double[] A1 = new double[] { -1.28, 0.225, -0.0004059 };

            //BJ [A,B,C]
            //-0.270,0.045, 0		        Sand
            //-0.421,0.109, 0	        Carb
            //-0.254,0.108, 0					Shale

            double[] B1;

            // Only the Sand row of the table, −0.27 and 0.045 without its zero term, is loaded
            // into B1.
            double[] rock = new double[2];
            rock[0] = -0.27;
            rock[1] = 0.045;
            B1 = rock;

            if (!MathFns.IsValueNull(rw) && !MathFns.IsValueNull(temp))
            {
                value = math.Calc(A1, temp) / (1 + Math.Pow(rw, 1.23) * math.Calc(B1, temp));
            }

            return value;
        }

        /// <summary>
        /// Computes cec × rhoma × (1 − phi) / phi, or returns −999 when any input fails
        /// IsValueNull. For example, cec 0.1, rhoma 2.65 and phi 0.05 give 0.1 × 2.65 × 0.95 / 0.05
        /// = 5.035. The parameters hide the fields of the same names.
        /// </summary>
        public double Qv(double cec, double rhoma, double phi)
        {
            //Cationic exchange surface charge density

            double value = -999.0;

            if (!MathFns.IsValueNull(cec) && !MathFns.IsValueNull(rhoma) && !MathFns.IsValueNull(phi))
            {
                value = cec * rhoma * (1.0 - phi) / phi;
            }

            return value;
        }

        //Calculate Rock or dynamic form of YM = Young's modulus (Gpa)
        public void YModulus()
        {
            //Modified Mitchell, Beliveau, et. al's Jan 2015 paper

            double velCom = 1E6 / DTc;
            // Slowness in us/m becomes velocity in m/s, and density in g/cm3 becomes kg/m3, so the
            // formula gives Pa and the 0.001 gives kPa. The defaults 50, 250 and 2.55 give YM =
            // 0.001 × 2550 × 1.6E7 × 1.136E9 / 3.84E8 ≈ 1.21E8 kPa. Equal velocities divide by
            // zero.
            double velShe = 1E6 / DTs;
            double rhobyk = 1000.0 * Rhob;

            YM = 0.001 * rhobyk * Math.Pow(velShe, 2) * (3.0 * Math.Pow(velCom, 2) - 4.0 * Math.Pow(velShe, 2)) / (Math.Pow(velCom, 2) - Math.Pow(velShe, 2));
        }

        //Converts dynamic YM to a static value
        public void YModulusStatic()
        {
            // Converts YM to GPa and Rhob to g/cm3, then computes 10^(log10(ρE) − 0.55), which is
            // ρE / 3.548. ρ 2.55 and E 120.7 GPa give about 86.8 GPa, converted back to
            // ModulusUnit. YModulus must run first, and a zero or negative product makes Log10
            // return −∞ or NaN.
            double yValGpa = un.UconvertNU(YM, ModulusUnit, "Gpa"); ;
            double rhobG_cc = un.UconvertNU(Rhob, RhoUnit, "g/cm3"); ;
            double logRL = Math.Log10((rhobG_cc * yValGpa));

            //Straight Modified Horsrud (2001)
            double staYM = Math.Pow(10.0, (logRL - 0.55));

            YMSt = un.UconvertNU(staYM, "Gpa", ModulusUnit);
        }

        //Calculate Rock or dynamic form of K
        public void KModulus()
        {
            double velCom = 1E6 / DTc;
            double velShe = 1E6 / DTs;
            double rhobyk = 1000.0 * Rhob;

            // K = ρ(Vp² − 4Vs² / 3). The defaults give 0.001 × 2550 × (4E8 − 2.13E7) ≈ 9.66E8 kPa.
            KM = 0.001 * rhobyk * (Math.Pow(velCom, 2) - 4.0 * Math.Pow(velShe, 2) / 3.0);
        }

        //Calculate Rock or dynamic form of G
        public void GModulus()
        {
            double velShe = 1E6 / DTs;
            double rhobyk = 1000.0 * Rhob;

            // G = ρVs², which is 0.001 × 2550 × 1.6E7 = 4.08E7 kPa with the defaults.
            GM = 0.001 * rhobyk * Math.Pow(velShe, 2);
        }

        //Calculate Rock or Dynamic Poisson Ratio
        public void PRatio()
        {
            double velCom = 1E6 / DTc;
            double velShe = 1E6 / DTs;

            // Poisson's ratio depends on the velocities alone. The defaults give (4E8 − 3.2E7) /
            // (2 × 3.84E8) ≈ 0.479, and equal Vp and Vs divide by zero.
            PR = (Math.Pow(velCom, 2) - 2.0 * Math.Pow(velShe, 2)) / (2 * (Math.Pow(velCom, 2) - Math.Pow(velShe, 2)));
        }

        //Calculate mechanical properties of the rock
        public void VpVsCalc()
        {
            // Vp / Vs equals the slowness ratio DTs / DTc because each velocity is 1E6 over its
            // slowness, so 250 / 50 gives 5.
            VpVs = this.dTs / this.DTc;
        }

        //calc routine
        public void RockMech()
        {
            // VpVsCalc and the moduli read only slowness and Rhob. YModulusStatic, however, reads
            // YM, so it must stay after YModulus.
            VpVsCalc();

            YModulus();
            YModulusStatic();
            KModulus();
            GModulus();
            PRatio();
        }

        //Recalculate rhoa
        public void Rhoa(Gas g)
        {
            //Grhoa
            Grhoa = 1.0 / (g.XC1 / GasAdDensity[2] +
                                 (g.XC2 / GasAdDensity[3] +
                                 g.XC3 / GasAdDensity[4] +
                                 g.XN2 / GasAdDensity[1]) +
                                 g.XCO2 / GasAdDensity[0]);
        }

        //Calc the U factor for pe lookup
        public double UCalc(double rhob, double pe)
        {
            // Returns −999 unless both inputs pass IsValueNull. Otherwise the result is pe × (rhob
            // + 0.1883) / 1.0704, floored at 0; for illite, 3.03 × 2.8383 / 1.0704 ≈ 8.03.
            double value = -999;

            if (!MathFns.IsValueNull(rhob) && !MathFns.IsValueNull(pe))
            {
                value = Math.Max(pe * (rhob + 0.1883) / 1.0704, 0);
            }

            return value;
        }
        #endregion
    };
}
