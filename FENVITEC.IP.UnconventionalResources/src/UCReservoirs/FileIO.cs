/*
 * Reads and writes a plain-text parameter file for gas, oil, rock and water objects, and checks
 * single numeric entries typed by the user. Each file line holds a name, whitespace, then a
 * number. LoadFileContents maps the names onto properties of the four objects, and
 * SaveFileContents writes them out in that format, storing method choices as numeric codes.
 * ReadVal and CheckVal parse and range-check one value, report problems in a message box and
 * return -999 on failure. All methods are static and share no state.
 */
using System;
using System.IO;
using System.Windows.Forms;

using FENVITEC.IP.LowPermTools;

namespace FENVITEC.IP.UnconventionalResources.UCReservoirs
{
    // the class, not the namespace FENVITEC.IP.Units
    using Units = FENVITEC.IP.LowPermTools.Units;
	public class FileIO 
	{
		/// <summary>
		/// Applies each "name value" line of file to the matching property of r, g, o or w. Lines
		/// are applied in order, so when a name repeats the last value wins. Unknown names, such as
		/// "pres", "tres" or "sal", fall to default and are ignored. Any parse failure shows one
		/// error box and ends the load, and earlier lines keep their effect.
		/// </summary>
		public static void LoadFileContents(Gas g, Oil o, Rock r, Water w, string[] file) 
		{
			string[] ar;
			
			string mess;
			
			mess = "Gr Grs Grc ShCl ShToc";
			mess += " Cec Rhob Rhoma RhoToc Rt";
			mess += " A M N Wsal GGrav";
			mess += " YH2S YN2 YCO2";
			mess += " Pres";
			mess += " Tres";
			mess += " AdSatFlag";
			mess += " SwCorFlag";
			mess += " GsLoC1 GsLoC2 GsLoC3 GsLoN2 GsLoCO2";
			mess += " PLC1 PLC2 PLC3 PLN2 PLCO2";
			mess += " YC1 YC2 YC3 YN2 YCO2";
			mess += " Pres";
			mess += " Tres";
			mess += " Rhob";
			mess += " Phi";
			mess += " Toc";
			mess += " So";
			mess += " Sg";
			mess += " Sw";
			mess += " Wsal";
			mess += " Area";
			mess += " Thick";
			mess += " gz ograv ggravsep seprs sepp sept dovis bpovis usovis";
			mess += " chlorite illite kaolinite mixedclay montmor vermic";
			mess += " ggravf YN2F YCO2f YH2Sf LiqLoad LiqGrav";

			ar = mess.Split(null);			
			
			try 
			{
				for(int i=0; i < file.Length; i++) 
				{
					// An empty line, such as a trailing blank one, trims to "" and counts as a
					// line with no space or tab.
					string line = file[i].ToString().Trim();
					// The name runs up to the first space or tab and the number follows it. A line
					// with no space or tab throws, which jumps to the catch and stops the load.
					// Lines read before it stay applied.
					int sep = line.IndexOfAny(new char[] {' ', '\t'});
					double val = Convert.ToDouble(line.Substring(sep));

					line = line.Substring(0, sep);
						
					// Lowercasing makes name matching case-insensitive, so "GGrav" and "ggrav"
					// reach the same case. Each case only assigns, so line order matters only for
					// repeated names.
					switch(line.ToLower()) 
					{
						case "gr":
							r.Gr = val;
							break;
						case "grs":
							r.Grs = val;
							break;
						case "grc":
							r.Grc = val;
							break;
						case "shcl":
							r.ShCl = val;
							break;
						case "shtoc":
							r.ShToc = val;
							break;
						case "ceccl":
							r.CecCl = val;
							break;
						case "rhob":
							r.Rhob = val;
							break;
						case "rhoma":
							r.Rhoma = val;
							break;
						case "rhotoc":
							r.RhoToc = val;
							break;
						case "rt":
							r.Rt = val;
							break;
						case "a":
							r.A = val;
							break;
						case "m":
							r.M = val;
							break;
						case "n":
							r.N = val;
							break;
						case "wsal":
							w.Wsal = val;
							break;
						case "ggrav":
							g.GGrav = val;
							break;
						case "yh2s":
							g.YH2S = val;
							break;
						case "yn2":
							g.YN2 = val;
							break;
						case "yco2":
							g.YCO2 = val;
							break;
						case "gpres":
							g.Pres = val;
							break;
						case "gtres":
							g.Tres = val;
							break;
						case "opres":
							o.Pres = val;
							break;
						case "otres":
							o.Tres = val;
							break;

						case "adsatflag":
							// The cast truncates toward zero, so 1.9 loads as 1 and -0.5 as 0.
							r.AdSatFlag = (int)val;
							break;
						case "swcorflag":
							r.SwCorFlag = (int)val;
							break;

						case "gsloc1":
							r.GsLoC1 = val;
							break;
						case "gsloc2":
							r.GsLoC2 = val;
							break;
						case "gsloc3":
							r.GsLoC3 = val;
							break;
						case "gslon2":
							r.GsLoN2 = val;
							break;
						case "gsloco2":
							r.GsLoCO2 = val;
							break;

						case "plc1":
							r.PLC1 = val;
							break;
						case "plc2":
							r.PLC2 = val;
							break;
						case "plc3":
							r.PLC3 = val;
							break;
						case "pln2":
							r.PLN2 = val;
							break;
						case "plco2":
							r.PLCO2 = val;
							break;

						case "yc1":
							g.YC1 = val;
							break;
						case "yc2":
							g.YC2 = val;
							break;
						case "yc3":
							g.YC3 = val;
							break;
						case "phi":
							r.Phi = val;
							break;
						case "toc":
							r.Toc = val;
							break;
						case "so":
							r.So = val;
							break;
						case "sg":
							r.Sg = val;
							break;
						case "sw":
							r.Sw = val;
							break;

						case "area":
							r.Area = val;
							break;
						case "thick":
							r.Thick = val;
							break;

						case "ograv":
							o.OGrav = val;
							break;
						case "ggravsep":
							o.GGravSep = val;
							break;
						case "seprs":
							o.RsSep = val;
							break;
						case "sepp":
							o.PSep = val;
							break;
						case "sept":
							o.TSep = val;
							break;

						case "gz":
							// The comparison is exact: 0 selects "HY", 1 selects "ERCB", and any
							// other number, such as 0.5, leaves ZMethod as it was. Saved values
							// "0.0000" and "1.0000" parse to exactly 0 and 1.
							if(val == 0.0) 
								g.ZMethod = "HY";
							else if(val == 1.0) 
								g.ZMethod = "ERCB";
							break;

						case "dovis":
							// Codes 0, 1 and 2 select "BR", "Berg" and "AK". Other numbers leave
							// the method unchanged.
							if(val == 0.0) 
								o.DeadOilVisMethod = "BR";
							else if(val == 1.0) 
								o.DeadOilVisMethod = "Berg";
							else if(val == 2.0) 
								o.DeadOilVisMethod = "AK";
							break;

						// Uses the same code table as dovis.
						case "bpovis":
							if(val == 0.0) 
								o.BpOilVisMethod = "BR";
							else if(val == 1.0) 
								o.BpOilVisMethod = "Berg";
							else if(val == 2.0) 
								o.BpOilVisMethod = "AK";
							break;

						case "usovis":
							// Here code 1 selects "AM" rather than "Berg", and there is no code 2.
							if(val == 0.0) 
								o.UsOilVisMethod = "BR";
							else if(val == 1.0) 
								o.UsOilVisMethod = "AM";
							break;


						case "chlorite":
							r.ChloriteContent = val;
							break;
						case "illite":
							r.IlliteContent = val;
							break;
						case "kaolinite":
							r.KaoliniteContent = val;
							break;
						case "mixedclay":
							r.MixedClayContent = val;
							break;
						case "montmor":
							r.MontContent = val;
							break;
						case "vermic":
							r.VermContent = val;
							break;

						case "ggravf":
							g.GGravf = val;
							break;
						case "yn2f":
							g.YN2f = val;
							break;
						case "yco2f":
							g.YCO2f = val;
							break;
						case "yh2sf":
							g.YH2Sf = val;
							break;
						case "liqload":
							g.LiquidLoad = val;
							break;
						case "liqgrav":
							g.CondGrav = val;
							break;
				
						// Unrecognised names are skipped without any message.
						default:
							break;
					}
				}
			} 
			catch 
			{
				// Reached on the first bad line. The loop does not resume, so later lines are not
				// applied and the objects keep a partial load.
				MessageBox.Show("Input File Format Incorrect", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes every value as a padded "Name value" line in a fixed order, creating or
		/// overwriting fileName; a null name writes nothing. The tabs and spaces only line up the
		/// columns, since the loader splits at the first whitespace. Some names, such as YN2, Phi
		/// and Sw, are written twice with the same value. "Pres", "Tres" and "Sal" lines are also
		/// written, though the loader has no case for them.
		/// </summary>
		public static void SaveFileContents(Gas g, Oil o, Rock r, Water w, string fileName) 
		{
			if(fileName != null) 
			{
				StreamWriter file = new StreamWriter(fileName);

				// G10 keeps ten significant digits, so 1.0/3 is saved as 0.3333333333 and reloads
				// slightly different from the value in memory.
				file.WriteLine("Gr\t\t" + r.Gr.ToString("G10"));
				file.WriteLine("Grs\t   " + r.Grs.ToString("G10"));
				file.WriteLine("Grc\t   " + r.Grc.ToString("G10"));
				file.WriteLine("ShCl\t  " + r.ShCl.ToString("G10"));
				file.WriteLine("ShToc\t " + r.ShToc.ToString("G10"));
				file.WriteLine("CecCl\t " + r.CecCl.ToString("G10"));
				file.WriteLine("Rhob\t  " + r.Rhob.ToString("G10"));
				file.WriteLine("Rhoma\t " + r.Rhoma.ToString("G10"));
				file.WriteLine("Rhotoc\t" + r.RhoToc.ToString("G10"));
				file.WriteLine("Toc\t   " + r.Toc.ToString("G10"));
				file.WriteLine("Rt\t\t" + r.Rt.ToString("G10"));

				file.WriteLine("A\t\t " + r.A.ToString("G10"));
				file.WriteLine("M\t\t " + r.M.ToString("G10"));
				file.WriteLine("N\t\t " + r.N.ToString("G10"));
				file.WriteLine("Wsal\t  " + w.Wsal.ToString("G10"));

				file.WriteLine("GGrav\t " + g.GGrav.ToString("G10"));
				file.WriteLine("YH2S\t  " + g.YH2S.ToString("G10"));
				file.WriteLine("YN2\t   " + g.YN2.ToString("G10"));
				file.WriteLine("YCO2\t  " + g.YCO2.ToString("G10"));

				file.WriteLine("gPres\t " + g.Pres.ToString("G10"));
				file.WriteLine("gTres\t " + g.Tres.ToString("G10"));
				file.WriteLine("oPres\t " + o.Pres.ToString("G10"));
				file.WriteLine("oTres\t " + o.Tres.ToString("G10"));

				file.WriteLine("Phi\t   " + r.Phi.ToString("G10"));
				file.WriteLine("Sw\t\t" + r.Sw.ToString("G10"));
				file.WriteLine("Sg\t\t" + r.Sg.ToString("G10"));
				file.WriteLine("So\t\t" + r.So.ToString("G10"));

				file.WriteLine("AdSatFlag " + r.AdSatFlag.ToString("G10"));
				file.WriteLine("SwCorFlag " + r.SwCorFlag.ToString("G10"));
				
				file.WriteLine("GsLoC1\t" + r.GsLoC1.ToString("G10"));
				file.WriteLine("GsLoC2\t" + r.GsLoC2.ToString("G10"));
				file.WriteLine("GsLoC3\t" + r.GsLoC3.ToString("G10"));
				file.WriteLine("GsLoN2\t" + r.GsLoN2.ToString("G10"));
				file.WriteLine("GsLoCO2   " + r.GsLoCO2.ToString("G10"));

				file.WriteLine("PLC1\t  " + r.PLC1.ToString("G10"));
				file.WriteLine("PLC2\t  " + r.PLC2.ToString("G10"));
				file.WriteLine("PLC3\t  " + r.PLC3.ToString("G10"));
				file.WriteLine("PLN2\t  " + r.PLN2.ToString("G10"));
				file.WriteLine("PLCO2\t " + r.PLCO2.ToString("G10"));

				file.WriteLine("YC1\t   " + g.YC1.ToString("G10"));
				file.WriteLine("YC2\t   " + g.YC2.ToString("G10"));
				file.WriteLine("YC3\t   " + g.YC3.ToString("G10"));
				file.WriteLine("YN2\t   " + g.YN2.ToString("G10"));
				file.WriteLine("YCO2\t  " + g.YCO2.ToString("G10"));

				file.WriteLine("Pres\t  " + g.Pres.ToString("G10"));
				file.WriteLine("Tres\t  " + g.Tres.ToString("G10"));
				file.WriteLine("Rhob\t  " + r.Rhob.ToString("G10"));

				file.WriteLine("Phi\t   " + r.Phi.ToString("G10"));
				file.WriteLine("Toc\t   " + r.Toc.ToString("G10"));
				file.WriteLine("Sg\t\t" + r.Sg.ToString("G10"));
				file.WriteLine("Sw\t\t" + r.Sw.ToString("G10"));
				file.WriteLine("Sal\t   " + w.Wsal.ToString("G10"));

				file.WriteLine("Area\t  " + r.Area.ToString("G10"));
				file.WriteLine("Thick\t " + r.Thick.ToString("G10"));

				file.WriteLine("ggravf\t" + g.GGravf.ToString("G10"));
				file.WriteLine("YN2f\t  " + g.YN2f.ToString("G10"));
				file.WriteLine("YCO2f\t " + g.YCO2f.ToString("G10"));
				file.WriteLine("YH2Sf\t " + g.YH2Sf.ToString("G10"));
				file.WriteLine("LiqLoad   " + g.LiquidLoad.ToString("G10"));
				file.WriteLine("LiqGrav   " + g.CondGrav.ToString("G10"));
				
				file.WriteLine("ograv\t " + o.OGrav.ToString("G10"));
				file.WriteLine("ggravsep  " + o.GGravSep.ToString("G10"));
				file.WriteLine("seprs\t " + o.RsSep.ToString("G10"));
				file.WriteLine("sepp\t  " + o.PSep.ToString("G10"));
				file.WriteLine("sept\t  " + o.TSep.ToString("G10"));

				
				// Any ZMethod other than "HY", including null, is saved as code 1 and so reloads
				// as "ERCB".
				if(g.ZMethod == "HY") {
					file.WriteLine("gz\t\t0.0000");
				}
				else {
					file.WriteLine("gz\t\t1.0000");
				}
					
				// When the method matches none of the listed names, no dovis line is written, and
				// a later load leaves that method unchanged. The same holds for bpovis and usovis
				// below.
				if(o.DeadOilVisMethod == "BR")
					file.WriteLine("dovis\t 0.00000");
				else if(o.DeadOilVisMethod == "Berg")
					file.WriteLine("dovis\t 1.00000");
				else if(o.DeadOilVisMethod == "AK")
					file.WriteLine("dovis\t 2.00000");

				if(o.BpOilVisMethod == "BR")
					file.WriteLine("bpovis\t0.00000");
				else if(o.BpOilVisMethod == "Berg")
					file.WriteLine("bpovis\t1.00000");
				else if(o.BpOilVisMethod == "AK")
					file.WriteLine("bpovis\t2.00000");

				if(o.UsOilVisMethod == "BR")
					file.WriteLine("usovis\t0.00000");
				else if(o.UsOilVisMethod == "AM")
					file.WriteLine("usovis\t1.00000");


				file.WriteLine("chlorite   " + r.ChloriteContent.ToString("G10"));
				file.WriteLine("illite\t " + r.IlliteContent.ToString("G10"));
				file.WriteLine("kaolinite  " + r.KaoliniteContent.ToString("G10"));
				file.WriteLine("mixedclay  " + r.MixedClayContent.ToString("G10"));
				file.WriteLine("montmor\t" + r.MontContent.ToString("G10"));
				file.WriteLine("vermic\t " + r.VermContent.ToString("G10"));

				// Close flushes the buffered lines, so the file content is complete only once it
				// has run.
				file.Close();
			}
		}


		/// <summary>
		/// Null or whitespace-only text is rejected before TryParse. Otherwise the result is
		/// TryParse under the current culture, so the decimal separator accepted follows the
		/// machine's settings.
		/// </summary>
		private static bool IsDouble(string baseString)
		{
			if (baseString == null || baseString.Trim().Length == 0)
				return false;
			double value;
			return Double.TryParse(baseString, out value);
		}

		/// <summary>
		/// Parses a text entry into a double. On null, blank or non-numeric text it shows an error
		/// box and returns -999, the same failure value CheckVal uses. The catch path gives the
		/// same message and result.
		/// </summary>
		public static double ReadVal(string txt) 
		{
			double val = 0.0;
			Units u = new Units();

			val = -999;

			try 
			{
				if(IsDouble(txt))
				{
					val = Convert.ToDouble(txt);
					return val;
				}
				else
				{
					MessageBox.Show("Improper Numeric Entry", "Improper Conversion", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
					return val;
				}
			} 
			catch 
			{
				MessageBox.Show("Improper Numeric Entry", "Improper Conversion", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return val;
			}
		}

		/// <summary>
		/// Converts val from vunit into checkunit with Uconvert, whose result array carries the
		/// converted number at index 1. It accepts that number when min &lt;= value &lt;= max; both
		/// bounds are inclusive and given in checkunit. On success it returns the converted value,
		/// not val in its own unit. When the value is out of range, it converts min and max back to
		/// vunit, so the message shows the limits in the caller's unit, and it returns -999. With
		/// min 0 and max 1, 1.0 passes and 1.0001 fails.
		/// </summary>
		public static double CheckVal(double val, string vunit, string checkunit, double min, double max) 
		{
			Units u = new Units();
			double cval = -999;

			// A val that MathFns.IsValueNull flags returns -999 at once, with no message and no
			// conversion.
			if(MathFns.IsValueNull(val))
				return cval;

			object[] result;
			result = u.Uconvert(val, vunit, checkunit);
			double tempVal = (double)result[1];
			
			if(tempVal >= min && tempVal <= max) 
				cval = tempVal;
			else {
				result = u.Uconvert(min, checkunit, vunit);
				double tmin = (double)result[1];

				result = u.Uconvert(max, checkunit, vunit);
				double tmax = (double)result[1];					

				MessageBox.Show("Value Must be Between " 
					+ tmin.ToString("G5") + " and " + tmax.ToString("G5") + " " + vunit, "Limit Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
	
			return cval;			
		}
	}
}
