/*
 * Computes oil properties from empirical correlations for a single oil described by its API
 * gravity, separator gas gravity and separator conditions. The public methods take temperature in
 * C, pressure in kPa absolute and solution gas in m3/m3, convert to F, psia and ft3/bbl
 * internally, and convert results back. Most methods first call GGravSepCor, which rewrites the
 * shared GGravSepC field from TSep, PSep, OGrav and GGravSep, so setting those properties is
 * enough to update every later result. Bo combines PSat, BoSat and Co; ODen divides by Bo; OVel
 * and OK build on ODen and Co; ODt builds on OVel. VO selects its correlations from three method
 * strings.
 */
using System;


namespace FENVITEC.IP.LowPermTools
   {
   //Provides oil properties.
   public class Oil
      {

#region private properties
      /// <summary>
      /// Standard conditions in kPa absolute and C; ODen reads both through PSc and TSc to build
      /// the surface gas density term.
      /// </summary>
      private double pSc = 101.325;      //kpaa
      private double tSc = 15.555555555555555;  //C



      /// <summary>
      /// Reservoir temperature and pressure are read only by GradO among the methods here; the Min,
      /// Max and Unit fields beside them are stored for callers and never checked or applied by
      /// this class.
      /// </summary>
      private double tres = 50;          //res temp
      private double tMax = 250;
      private double tMin = -50;
      private string tUnit = "C";
      private double pres = 7000;        //reservoir pres
      private double pMax = 175000;
      private double pMin = 0.00001;
      private string pUnit = "kpaa";

      /// <summary>
      /// Result holders exposed as properties; the calculation methods return their values and
      /// never write these fields.
      /// </summary>
      private double bopt = 0.01;        
      private string boptUnit = "res v/surf v";
      private double odenpt;
      private string odenUnit = "g/cm3";
      private double rspt;
      private string rsUnit = "m3/m3";

      private double psat;

      /// <summary>
      /// API gravity, read directly by every correlation; values at or below 30 select the first
      /// coefficient set in PSat, Rs and BoSat.
      /// </summary>
      private double oGrav = 25;         //oil grav
      private double oGravMin = 1;
      private double oGravMax = 70;
      private string oGravUnit = "api";


      /// <summary>
      /// Overwritten by each GGravSepCor call, so the 0.6 default only matters to code that reads
      /// GGravSepC before any calculation method runs.
      /// </summary>
      private double gGravSepC = 0.6;    //corrected gas grav at tSep/pSep
      private double gGravSep = 0.6;     //gas grav at tSep.  Defaults to O+U (Worthington '87).  Frash.
      private double gGravSepMin = 0.5538;
      private double gGravSepMax = 4.0;
      private string gGravSepUnit = "frac";

      /// <summary>
      /// Separator pressure and temperature feed only GGravSepCor; at these defaults the pressure
      /// term there cancels.
      /// </summary>
      private double pSep = 790.83;      //separator pres
      private double pSepMin = 101.325;
      private double pSepMax = 68948;
      private string pSepUnit = "kpaa";

      private double tSep = 37.77777777777778;      //separator temp
      private double tSepMin;
      private double tSepMax = 150;
      private string tSepUnit = "C";

      /// <summary>
      /// Defaults to zero; GradO passes it as the solution gas ratio, so a gradient computed before
      /// it is set uses dead oil.
      /// </summary>
      private double rsSep;             //RS at sep, no shrinkage 
      private double rsSepMin;
      private double rsSepMax = 5000;
      private string rsSepUnit = "m3/m3";

      /// <summary>
      /// Correlation selectors read by VO; the property setters accept only the listed codes, so a
      /// rejected value leaves the previous one in place.
      /// </summary>
      private string deadOilVisMethod = "BR";   // AK, BR, Berg
      private string bpOilVisMethod = "BR";     // AK, BR, Berg
      private string usOilVisMethod = "BR";     // BR, AM

      private string gsUnit = "m3/m3";   //no such thing as GORSep



      private double vopt;               //live oil vis
      private string voptUnit = "cp";

      private double copt = 0.00001;     //undersat oil compress
      private string coptUnit = "1/kpa";

      private double rsGravCor = 0.6;    //calc rsGrav
      private double sepOShrink = 1;     //oil shrinkage factor at sep
      private string sepOShrinkUnit = "frac";

      private double sepDRs;             //actual GOR @sep
      private string sepDRsUnit = "m3/m3";

      private double rsTot;              //RS total, with shrinkage

      private double ovelpt;             //oil Vp
      private string ovelUnit = "m/s";

      private double oKpt;               //oil k
      private string oKUnit = "kpa";

      private double odtpt;              //oil dt
      private string odtUnit = "us/m";


      /// <summary>
      /// math supplies the coefficient evaluation for VO and the array helpers for GenSensorP; un
      /// performs every unit conversion through UconvertNU.
      /// </summary>
      private MathFns math = new MathFns();                        //mathlib
      private Units un = new Units();                          //unitslib
#endregion

#region constructors
      public Oil()
         {
         }
#endregion

#region public properties
      //get/set TRES
      public double Tres
         {
         get { return tres; }
         set { tres = value; }
         }
      //get/set TRESMax
      public double TMax
         {
         get { return tMax; }
         set { tMax = value; }
         }
      //get/set TRESMin
      public double TMin
         {
         get { return tMin; }
         set { tMin = value; }
         }
      //get/set TRESUnit
      public string TUnit
         {
         get { return tUnit; }
         set { tUnit = value; }
         }
      //get/set PRES
      public double Pres
         {
         get { return pres; }
         set { pres = value; }
         }
      //get/set PRESMax
      public double PMax
         {
         get { return pMax; }
         set { pMax = value; }
         }
      //get/set PRESMin
      public double PMin
         {
         get { return pMin; }
         set { pMin = value; }
         }
      //get/set PRESUnit
      public string PUnit
         {
         get { return pUnit; }
         set { pUnit = value; }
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


      //get/set BOPT

      public double Bopt
         {
         get
            {
            return bopt;
            }
         set
            {
            bopt = value;
            }
         }

      //get/set BOPTUNIT

      public string BoptUnit
         {
         get
            {
            return boptUnit;
            }
         set
            {
            boptUnit = value;
            }
         }

      public double Odenpt
         {
         //get/set ODEN
         get
            {
            return odenpt;
            }
         set
            {
            odenpt = value;
            }
         }

      //get/set ODENUNIT

      public string OdenUnit
         {
         get
            {
            return odenUnit;
            }
         set
            {
            odenUnit = value;
            }
         }

      public double Rspt
         {
         //get/set RS
         get
            {
            return rspt;
            }
         set
            {
            rspt = value;
            }
         }

      //get/set RSUNIT

      public string RsUnit
         {
         get
            {
            return rsUnit;
            }
         set
            {
            rsUnit = value;
            }
         }

      //get/set PSAT
      public double Psat
         {
         get
            {
            return psat;
            }
         set
            {
            psat = value;
            }
         }

      //get/set OGRAV
      public double OGrav
         {
         get
            {
            return oGrav;
            }
         set
            {
            oGrav = value;
            }
         }

      //get/set OGRAVMIN
      public double OGravMin
         {
         get
            {
            return oGravMin;
            }
         set
            {
            oGravMin = value;
            }
         }

      //get/set OGRAVMAX
      public double OGravMax
         {
         get
            {
            return oGravMax;
            }
         set
            {
            oGravMax = value;
            }
         }

      //get/set OGRAVUNIT
      public string OGravUnit
         {
         get
            {
            return oGravUnit;
            }
         set
            {
            oGravUnit = value;
            }
         }


      //get/set GGRAVSEPC
      public double GGravSepC
         {
         get
            {
            return gGravSepC;
            }
         set
            {
            gGravSepC = value;
            }
         }

      //get/set GGRAVSEP
      public double GGravSep
         {
         get
            {
            return gGravSep;
            }
         set
            {
            gGravSep = value;
            }
         }

      //get/set GGRAVSEPMIN
      public double GGravSepMin
         {
         get
            {
            return gGravSepMin;
            }
         set
            {
            gGravSepMin = value;
            }
         }

      //get/set GGRAVSEPMAX
      public double GGravSepMax
         {
         get
            {
            return gGravSepMax;
            }
         set
            {
            gGravSepMax = value;
            }
         }

      //get/set GGRAVSEPUNIT
      public string GGravSepUnit
         {
         get
            {
            return gGravSepUnit;
            }
         set
            {
            gGravSepUnit = value;
            }
         }


      //get/set PSEP
      public double PSep
         {
         get
            {
            return pSep;
            }
         set
            {
            pSep = value;
            }
         }
      public double PSepMin
         {
         get
            {
            return pSepMin;
            }
         set
            {
            pSepMin = value;
            }
         }

      public double PSepMax
         {
         get
            {
            return pSepMax;
            }
         set
            {
            pSepMax = value;
            }
         }

      public string PSepUnit
         {
         get
            {
            return pSepUnit;
            }
         set
            {
            pSepUnit = value;
            }
         }

      public double TSep
         {
         //get/set TSEP
         get
            {
            return tSep;
            }
         set
            {
            tSep = value;
            }
         }

      //get/set TSEPMIN
      public double TSepMin
         {
         get
            {
            return tSepMin;
            }
         set
            {
            tSepMin = value;
            }
         }

      //get set TSEPMAX
      public double TSepMax
         {
         get
            {
            return tSepMax;
            }
         set
            {
            tSepMax = value;
            }
         }

      //get/set TSEPUNIT
      public string TSepUnit
         {
         get
            {
            return tSepUnit;
            }
         set
            {
            tSepUnit = value;
            }
         }

      //get/set RSSEP
      public double RsSep
         {
         get
            {
            return rsSep;
            }
         set
            {
            rsSep = value;
            }
         }

      //get/set RSSEPMIN
      public double RsSepMin
         {
         get
            {
            return rsSepMin;
            }
         set
            {
            rsSepMin = value;
            }
         }

      //get/set RSSEPMAX
      public double RsSepMax
         {
         get
            {
            return rsSepMax;
            }
         set
            {
            rsSepMax = value;
            }
         }

      //get/set RSSEPUNIT
      public string RsSepUnit
         {
         get
            {
            return rsSepUnit;
            }
         set
            {
            rsSepUnit = value;
            }
         }



      public string DeadOilVisMethod
         {
         //get/set DEADOILVISMETHOD
         get
            {
            return deadOilVisMethod;
            }
         set
            {
            // The match is case-sensitive; any other value shows an error box and is not stored.
            if ((value == "AK") | (value == "BR") | (value == "Berg"))
               deadOilVisMethod = value;
            else
               System.Windows.Forms.MessageBox.Show("Allowable Inputs: AK, BR, or Berg", "Error: Dead Oil Viscosity Correlation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

            }
         }

      public string BpOilVisMethod
         {
         //get/set BPOILVISMETHOD    
         get
            {
            return bpOilVisMethod;
            }
         set
            {
            if ((value == "AK") | (value == "BR") | (value == "Berg"))
               bpOilVisMethod = value;
            else
               System.Windows.Forms.MessageBox.Show("Allowable Inputs: AK, BR, or Berg", "Error: Saturated Oil Viscosity Correlation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

            }
         }

      public string UsOilVisMethod
         {
         //get/set USOILVISMETHOD
         get
            {
            return usOilVisMethod;
            }
         set
            {
            // The undersaturated selector has its own set, AM or BR, matching the two branches at
            // the end of VO.
            if ((value == "AM") | (value == "BR"))
               usOilVisMethod = value;
            else
               System.Windows.Forms.MessageBox.Show("Allowable Inputs: AM or BR", "Error: Undersaturated Oil Viscosity Correlation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

            }
         }

      //get/set GSUNIT
      public string GsUnit 
         {
         get
            {
            return gsUnit;
            }
         set
            {
            gsUnit = value;
            }
         }

      public double Vopt
         {
         //get/set VOPT
         get
            {
            return vopt;
            }
         set
            {
            vopt = value;
            }
         }

      //get/set VOPTUNIT
      public string VoptUnit
         {
         get
            {
            return voptUnit;
            }
         set
            {
            voptUnit = value;
            }
         }
      public double Copt
         {
         //get/set COPT
         get
            {
            return copt;
            }
         set
            {
            copt = value;
            }
         }

      //get/set COPTUNIT
      public string CoptUnit
         {
         get
            {
            return coptUnit;
            }
         set
            {
            coptUnit = value;
            }
         }
      public double RsGravCor
         {
         //get/set RSGRAVCOR
         get
            {
            return rsGravCor;
            }
         set
            {
            rsGravCor = value;
            }
         }

      //get/set SEPOSHRINK
      public double SepOShrink
         {
         get
            {
            return sepOShrink;
            }
         set
            {
            sepOShrink = value;
            }
         }

      //get/set SEPOSHRINKUNIT
      public string SepOShrinkUnit
         {
         get
            {
            return sepOShrinkUnit;
            }
         set
            {
            sepOShrinkUnit = value;
            }
         }

      //get/set SEPDRS
      public double SepDRs
         {
         get
            {
            return sepDRs;
            }
         set
            {
            sepDRs = value;
            }
         }

      //get/set SEPDRSUNIT
      public string SepDRsUnit
         {
         get
            {
            return sepDRsUnit;
            }
         set
            {
            sepDRsUnit = value;
            }
         }

      //get/set RSTOT
      public double RsTot
         {
         get
            {
            return rsTot;
            }
         set
            {
            rsTot = value;
            }
         }

      public double Ovelpt
         {
         //get/set OVEL
         get
            {
            return ovelpt;
            }
         set
            {
            ovelpt = value;
            }
         }

      //get/set OVELUNIT
      public string OvelUnit
         {
         get
            {
            return ovelUnit;
            }
         set
            {
            ovelUnit = value;
            }
         }

      public double OKpt
         {
         //get/set OK
         get
            {
            return oKpt;
            }
         set
            {
            oKpt = value;
            }
         }

      //get/set OKUNIT
      public string OKUnit
         {
         get
            {
            return oKUnit;
            }
         set
            {
            oKUnit = value;
            }
         }

      public double Odtpt
         {
         //get/set ODT
         get
            {
            return odtpt;
            }
         set
            {
            odtpt = value;
            }
         }

      //get/set ODTUNIT
      public string OdtUnit
         {
         get
            {
            return odtUnit;
            }
         set
            {
            odtUnit = value;
            }
         }

      #endregion

      #region public functions
      //GGRAVSEPC
      public void GGravSepCor()
         {
         // Worked case at the defaults: 37.78 C is 100 F and 790.83 kPa is about 114.7 psia, so
         // the log term is zero and GGravSepC equals GGravSep, 0.6.
         double tsepF = un.UconvertNU(this.TSep, "C", "F");
         double psepPsia = un.UconvertNU(this.PSep, "kpaa", "psia");
			// The result is floored at 0.556, so a low separator pressure that makes the log
			// negative cannot push the corrected gravity below that value.
			this.GGravSepC = Math.Max(this.GGravSep * (1 + 5.912E-05 * this.OGrav * tsepF * System.Math.Log10(psepPsia / 114.7)), .556);
         }

      /// <summary>
      /// Worked case: api 35 gives 6084 / 29.1, about 209.1.
      /// </summary>
      public double OilMw(double api)
          {
          //OILMWAVG
          double mw = 6084 / (api - 5.9);
          return mw;
          }
      
      public double RsGrav(double api, double rs)
         {
         // An ACTUAL gas gravity relative to air at 520 R and saturated with
         // evolved gas.  Relation:
         //   RSGRAV calls are with RS in M3/M3
         //   Gas gravity @60 F
        
         double gg = -999;
         // rs is converted to ft3/bbl and capped at 1400 before use, so larger inputs all give the
         // same gravity.
         rs = un.UconvertNU(rs, "m3/m3", "ft3/bbl");
         rs = Math.Min(rs, 1400.0);

         double gg1 = 0.25 + 0.02 * api;

         double gg2 = 7.2704E-06 - 3.80102E-06 *api;

         // Worked case with api 30 and rs already 500 ft3/bbl: gg1 is 0.85, gg2 is about
         // -1.0676E-04, so gg is about 0.797, inside the 0.556 to 1.35 clamp applied next.
         gg = gg1+ gg2*rs;
         gg = Math.Min(gg, 1.35);
         gg = Math.Max(gg, 0.556);

         return gg;
         }
      
      /// <summary>
      /// Gives the saturation pressure in kPa absolute for a temperature in C and a solution gas
      /// ratio in m3/m3, using the corrected separator gas gravity.
      /// </summary>
      public double PSat(double t, double rs)
         {
         double pSat = -999;
         t = un.UconvertNU(t, "C", "F");
         rs = un.UconvertNU(rs, "m3/m3", "ft3/bbl");
         GGravSepCor();
         // The API gravity threshold of 30 chooses between two coefficient sets; exactly 30 uses
         // the first.
         if (OGrav <= 30)
            {
            pSat = Math.Pow(27.64 * (rs / GGravSepC) * Math.Pow(10, (-11.172 * OGrav / (t + 460))), 0.9143);            
            }
         else
            {
            pSat = Math.Pow(56.06 * (rs / GGravSepC) * Math.Pow(10, (-10.393 * OGrav / (t + 460))), 0.8425);
            }
         // The correlation yields psia, so the result is converted back to kPa absolute to match
         // the Pres and Psat fields.
         pSat = un.UconvertNU(pSat, "psia", "kpaa");
         return pSat;
         }
      
      /// <summary>
      /// Gives the solution gas ratio at a temperature and pressure, using the same API threshold
      /// and converting back to m3/m3.
      /// </summary>
      public double Rs(double t, double p)
         {
         double rs = -999;
         t = un.UconvertNU(t, "C", "F");
         p = un.UconvertNU(p, "kpaa", "psia");
         GGravSepCor();
         if (OGrav <= 30)
            {
            rs = 0.0362 * GGravSepC * Math.Pow(p, 1.0937) * Math.Exp(25.7240 * OGrav / (t + 460));          
            }
         else
            {
            rs = 0.0178 * GGravSepC * Math.Pow(p, 1.187) * Math.Exp(23.9310 * OGrav / (t + 460));
            }
         rs = un.UconvertNU(rs, "ft3/bbl", "m3/m3");
         return rs;
         }   

      //CO
      public double Co(double t, double p, double rs)
         {
         double co = -999;
         // All three inputs are converted so the expression below works in F, psia and ft3/bbl;
         // its per-psi result is converted to per-kPa before return.
         t = un.UconvertNU(t, "C", "F");
         p = un.UconvertNU(p, "kpaa", "psia");
         rs = un.UconvertNU(rs, "m3/m3", "ft3/bbl");
         
         GGravSepCor();
         //// New empirical generalized co=f(api, Tres, Psat) equation from Vazquez-Beggs 
         //// developed for reservoir pressures less than Pb, so use Pres instead.  
         //// Start with units Psi, F.
         co = (-1433 + 5*rs + 17.2*t + -1180*GGravSepC + 12.61*OGrav)/(100000*p) ;

         //// Convert result to kpa (no correlation specified here for UsVoil units).
         co =un.UconvertNU(co, "psi-1", "kpa-1");

         return co;
         }

      //BOSAT
      public double BoSat(double t, double rs)
         {
         // Formation volume factor at saturation; the result is a volume ratio, so no conversion
         // back is needed.
         double bo = -999;
         t = un.UconvertNU(t, "C", "F");
         rs = un.UconvertNU(rs, "m3/m3", "ft3/bbl");
         GGravSepCor();
         if (OGrav <= 30)
            {
				// (t - 60) is the temperature above 60 F, so at 60 F both temperature terms vanish
				// and bo is 1 + 0.0004677 * rs.
				bo = 1 + 0.0004677 * rs + 0.00001751 * (t - 60) * OGrav / GGravSepC + -0.00000001811 * rs * (t - 60) * OGrav / GGravSepC;
            }
         else
            {
				bo = 1 + 0.000467 * rs + 0.0000111 * (t - 60) * OGrav / GGravSepC + 0.000000001337 * rs * (t - 60) * OGrav / GGravSepC;
            }
         return bo;
         }

      //BO
      public double Bo(double t, double p, double rs)
        {
            // Gets the saturated volume factor first and applies compressibility only when the
            // pressure is above the saturation pressure for this rs.
            GGravSepCor();
            double ps = PSat(t, rs);
            double bo = BoSat(t, rs);
            // p and ps are both in kPa absolute here; at or below ps the saturated value is
            // returned unchanged.
            if (p > ps)
               {
					double co = Co(t, p, rs);
               // co is per kPa and the pressure difference is in kPa, so the exponent has no unit.
               // Example: co 1E-06, ps 10000, p 20000 gives exp(-0.01), about 0.990 times the
               // saturated value.
               bo *= Math.Exp(co * (ps - p));
               }
            return bo;
        }
      //ODEN
      public double ODen(double t, double p, double rs)
         {
         double oDen = -999;
         GGravSepCor();
         double gasConstant = 8314.51;
         // Mass of dissolved gas per unit surface volume at standard conditions, using 28.97 for
         // air and a gas constant per kmol; with PSc in kPa this comes out in g/cm3, about
         // 7.35E-04 at the defaults.
         double gas = GGravSepC * 28.97 * this.PSc/ (0.998 * gasConstant * (273.15 + this.TSc));
			// Stock tank oil density in g/cm3 from the API gravity.
			double ogrv = 0.999012 * un.UconvertNU(this.OGrav, "api", "g/cm3");

         // Mass of oil plus dissolved gas per surface volume, divided by the reservoir volume
         // factor; rs 100 m3/m3 adds about 0.0735 g/cm3 at the defaults.
         oDen = (ogrv + gas * rs) / Bo(t, p, rs);
         return oDen;
         }
      //VO
      public double VO(double t, double p, double rs)
      {
		double vo = -999;		// worst case scenario
		// Computed before the conversions below because PSat expects C and m3/m3; its kPa result
		// is then converted to psia alongside p.
		double ps = PSat(t, rs);
		t = un.UconvertNU(t, "C", "F");
		p = un.UconvertNU(p, "kpaa", "psia");
		rs = un.UconvertNU(rs, "m3/m3", "ft3/bbl");
		ps = un.UconvertNU(ps, "kpaa", "psia");
		GGravSepCor();

		// apparent viscosity of dead oil (correction for solution gas)	
		double muOD = 0d;
		// Dead oil viscosity, chosen by DeadOilVisMethod, from API gravity and temperature in F.
		if (DeadOilVisMethod == "Berg")
		{
			double[] m1 = { 22.33, -0.194, 0.00033 };
			double[] m2 = { -3.2, 0.0185 };

			double mu1 = math.Calc(m1, this.OGrav);
			double mu2 = math.Calc(m2, this.OGrav);
			double muD = Math.Exp(mu1 + mu2 * Math.Log(t + 310));

			muOD = -1 + Math.Exp(muD);
		}
		else if (DeadOilVisMethod == "BR")
		{
			double[] m = { 6.9824, -0.04658 };
			double temp1 = Math.Pow(t, -1.163) * Math.Exp(math.Calc(m, this.OGrav));
			muOD = -1 + Math.Pow(10, temp1);
		}
		else if (DeadOilVisMethod == "AK")
		{
			double[] m = { 4.9563, -0.00488 };
			muOD = Math.Pow(10, math.Calc(m, t)) / Math.Pow(-14.29 + this.OGrav + t / 30, 2.709);
		}
		else
		{
			// An unmatched method string returns the -999 marker instead of a viscosity.
			return vo;
		}

		// apparent viscosity of oil saturated at original temperature and pressure	
		double muSO = 0;
		// Saturated viscosity, chosen by BpOilVisMethod, scales the dead oil value as a * muOD^b,
		// with a and b depending on rs in ft3/bbl.
		if (BpOilVisMethod == "AK")
		{
			double[] m1 = { 0.247, 0.2824, 0.5657, -0.4065, 0.0631 };
			double[] m2 = { 0.894, 0.0546, 0.07667, -0.0736, 0.01008 };

			double a = 0d;
			double b = 0d;

			// When rs equals exactly 0.1, a and b are set to 1 so muSO equals muOD.
			if (rs == 0.1)
			{
				a = 1d;
				b = 1d;
			}
			else
			{
				a = math.Calc(m1, Math.Log10(rs));
				b = math.Calc(m2, Math.Log10(rs));
			}

			muSO = a * Math.Pow(muOD, b);
		}
		else if (BpOilVisMethod == "BR")
		{
			double a = 10.715 * Math.Pow((rs + 100), -0.515);
			double b = 5.44 * Math.Pow((rs + 150), -0.338);

			muSO = a * Math.Pow(muOD, b);
		}
		else if (BpOilVisMethod == "Berg")
		{
			double a = Math.Exp(4.768 - 0.8359 * Math.Log(rs + 300));
			double b = 0.555 + 133 / (rs + 300);

			muSO = a * Math.Pow(muOD, b);
		}
		else
		{
			return vo;
		}

		// At or below the saturation pressure the saturated viscosity is the answer; p and ps are
		// both in psia here.
		if (p <= ps)
		{
			return vo = muSO;
		}

		// corrected for pressures above the saturation pressure
		double muO = 0;
		if (UsOilVisMethod == "AM")
		{
			double tmp1 = 1.9311 + -0.89941 * Math.Log(rs) + -0.001194 * Math.Pow(OGrav, 2) + 0.0092545 * OGrav * Math.Log(rs);
			// tmp2 is the kPa value of 1 psia, so tmp2 * (p - ps) expresses the excess pressure in
			// kPa for the AM term.
			double tmp2 = un.UconvertNU(1, "psia", "kpaa");
			// The AM branch adds a pressure-dependent increment to the saturated viscosity.
			double factor = 1000 * Math.Pow(10, -5.2106 + tmp1 + 1.11 * Math.Log10(tmp2 * (p - ps)));
			muO = muSO + factor;

			return vo = muO;
		}
		else if (UsOilVisMethod == "BR")
		{
			double[] m = { -11.513, -0.00008980 };
			// The BR branch multiplies muSO by (p / ps) raised to an exponent computed from p in
			// psia; p > ps here, so the ratio is above 1.
			double temp1 = 2.6 * Math.Pow(p, 1.187) * Math.Exp(math.Calc(m, p));
			muO = muSO * Math.Pow(p / ps, temp1);

			return vo = muO;
		}

		return vo;

      }
      //OVEL
      public double OVel(double t, double p, double rs)
         {
         //ODEN has GGRAVSEPC call
         double oVel = -999;
         // ODen and Co each call GGravSepCor themselves, so no call is needed here.
         double rho_o = ODen(t, p, rs);
         //CO has GGRAVSEPC call
         double co = Co(t, p, rs);
         // With density in g/cm3 and co per kPa, the units cancel to m/s. Example: rho 0.8 and co
         // 1E-06 give 1 / sqrt(8E-07), about 1118 m/s.
         oVel = Math.Pow((rho_o * co), -0.5);
         return oVel;
         }

      //OK
      public double OK(double t, double p, double rs)
         {
         //CO has GGRAVSEPC call
         //       OK  KPA
         //    C   1/KPA
         double oK = -999;
         double co = Co(t, p, rs);
         // Bulk modulus in kPa as the reciprocal of compressibility per kPa.
         oK = 1 / co;
         return oK;
         }

      //ODT
      public double ODt(double t, double p, double rs)
         {
         //OVEL has ODEN has GGRAVSEPC call
         double odt = 1E+06 / OVel(t, p, rs);
         // Slowness in us/m from velocity in m/s; 1118 m/s gives about 894.
         return odt;
         }
      //GRADO
      public double GradO()
         {
         // Pressure gradient at reservoir conditions from Tres, Pres and RsSep; density in g/cm3
         // times 9.80665 gives kPa per metre.
         double gradO = 9.80665 * ODen(this.Tres, this.Pres, this.RsSep);
         return gradO;
         }

      public double[] GenSensorP(double psat, double max)
			{
			double[] sensorP = new double[1];
			// The upper bound is raised to at least psat + 1000 so the upper segment is never
			// shorter than 1000.
			max = Math.Max(psat + 1000.0, max);
			// Formatting with "E0" keeps one significant digit, so psat 12345 becomes 10000; this
			// rounded value joins the two segments.
			double psat2= Convert.ToDouble((psat).ToString("E0"));  //string value using exponential format
			sensorP = MathFns.Catenate(15, math.GenLin(100, psat2, 250.0));
			// The lower segment runs from 100 to psat2 and the upper from psat2 to max, with
			// math.Drop applied to the upper segment before the two are joined.
			sensorP = math.Catenate(sensorP, math.Drop(math.GenLin(psat2, max, 1000.0), 1));
			// The exact psat is added when the grid does not already hold it, so it always appears
			// as a sample point.
			if (!math.Member(sensorP, psat))
				{
				sensorP = math.Catenate(sensorP, psat);
				}
			// The grid is reordered by the computed sort order so the appended psat lands in
			// ascending position.
			int[] sortOrder = math.SortOrder(sensorP);
			sensorP = math.ASort(sensorP, sortOrder);
			return sensorP;
			}
#endregion
	}
}
