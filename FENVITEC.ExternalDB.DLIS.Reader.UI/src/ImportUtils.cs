/*
 * Turns a parsed DLIS logical file into the LogicalFileData and CurveData objects the import UI
 * works with, and holds helpers for units, steps, curve names and set names. ParseFile stores the
 * caller's handlers and starts a DlisFile parser. For each file found, the parser's callback
 * builds a LogicalFileData through loadFileFromParser and hands the subscriber's Cancel flag back
 * to the parser. Depths and spacings are kept in feet for depth-indexed files and in seconds for
 * time-indexed ones, while LISFileIndexUnit keeps the file's own unit string for later
 * conversions. Initialize supplies the program directory used for the information template and
 * summary reports.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Borland.Vcl;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Exceptions;
using FENVITEC.IP.Services.Interfaces.Settings;
using FENVITEC.IP.Services.Interfaces.CurveDefaults;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using FENVITEC.ExternalDB.DLIS.Reader.UI.Classes;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	public class ImportUtils
	{
		/// <summary>
		/// ParseFile sets these caller handlers, and the instance callbacks forward to them only
		/// when they are set.
		/// </summary>
		private FileFoundEventHandler onFileFound;
		private FileCompleteEventHandler onParsingComplete;
		private ImportSession session;

		public ImportUtils(ImportSession session)
		{
			this.session = session;
		}

		/// <summary>
		/// Copies header values first, then sets IndexUnit before any depth is assigned. The
		/// IndexUnit setter rescales the stored depths and spacing, which are still zero at this
		/// point, so the converted values written afterwards are not scaled a second time.
		/// </summary>
		public static LogicalFileData loadFileFromParser(ImportSession session, ILogicalFile logicalFile, string logicalFileInfo)
		{
			LogicalFileData fileData = new LogicalFileData(session);
			fileData.Data = logicalFile;
			fileData.Type = ImportType.DLIS;
			
			fileData.ID = logicalFile.ID;
			fileData.WellName = fileData.Data.WellName;
			fileData.Company = fileData.Data.Company;
			fileData.Field = fileData.Data.Field;
			fileData.Sequence = fileData.Data.SequenceNumber;
			
			fileData.LISFileIndexUnit = fileData.Data.IndexUnit;
			fileData.IndexUnit = InternalUnits(fileData.Data.IndexUnit);
			
			fileData.MinDepth = ToInternal(fileData.Data.MinDepth, fileData.LISFileIndexUnit);
			fileData.MaxDepth = ToInternal(fileData.Data.MaxDepth, fileData.LISFileIndexUnit);
			fileData.IndexSpacing = ToInternal(fileData.Data.IndexSpacing, fileData.LISFileIndexUnit);
			fileData.Hint = fileData.Data.ToolTip;
			fileData.Information = fileData.Data.Information(logicalFileInfo);
			
			loadChannels(fileData);
			
			return fileData;
		}
		
		private static void loadChannels(LogicalFileData fileData)
		{
			fileData.Curves.Clear();
			
			// A zero at either end makes CheckDepths run, after which both ends are read again and
			// converted from the file's own unit.
			if (fileData.MinDepth == 0.0 || fileData.MaxDepth == 0.0)
			{
				fileData.Data.CheckDepths();
				fileData.MinDepth = ToInternal(fileData.Data.MinDepth, fileData.LISFileIndexUnit);
				fileData.MaxDepth = ToInternal(fileData.Data.MaxDepth, fileData.LISFileIndexUnit);
			}
			
			CurveData curveData;
			foreach (ILogicalCurve logicalCurve in fileData.Data.LogicalCurves)
			{
				// Each curve is reloaded before it is added, and AddCurve skips a curve already in
				// the list.
				curveData = new CurveData(fileData);
				
				curveData.Data = logicalCurve;
				curveData.Reload();
				fileData.AddCurve(curveData);
			}
		}

		private void onFileFoundHandler(object sender, ILogicalFile logicalFile, ref bool cancel)
		{
			if (this.onFileFound != null)
			{
				// dirProg is joined to the template name with no separator added, so Initialize
				// needs a directory string that ends in a separator.
				LogicalFileData fileData = ImportUtils.loadFileFromParser(session, logicalFile, dirProg + wizardInfoTemplate);
				FileFoundEventArgs e = new FileFoundEventArgs(fileData);

				this.onFileFound(sender, e);

				// Hands the subscriber's Cancel value back to the parser through the ref
				// parameter.
				cancel = e.Cancel;
			}
		}

		public void onParsingCompleteHandler(object sender, IFileParser parser)
		{
			if (onParsingComplete != null)
				this.onParsingComplete(sender, new FileCompleteEventArgs(parser.FileName));
		}

		public static string InternalUnits(string lisUnits)
		{
			// The "DateTime" index passes through unchanged. Any other string is resolved within
			// the depth category with feet passed as the default; the result is "feet" when it
			// resolves to a depth unit and "seconds" otherwise.
			if (lisUnits == "DateTime")
				return lisUnits;
			
			Unit lisUnit = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Depth).GetUnitFromString(lisUnits, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet));
			
			if (lisUnit.Category.Type == UnitCatalogue.UnitCategories.Depth)
				return "feet";
			else
				return "seconds";
		}

		public static double ToInternal(double value, string units)
		{
			double retVal = value;
			// The value is returned unchanged unless the unit resolves to the depth or time
			// category. For example, 100 in a unit that resolves to metres becomes about 328.08
			// feet.
			Unit lisUnit = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Depth).GetUnitFromString(units, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet));
			
			if (lisUnit.Category.Type == UnitCatalogue.UnitCategories.Depth)
			{
				Scalar s = new Scalar(lisUnit, value);
				s.Unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);
				retVal = s.Value;
			}
			else if (lisUnit.Category.Type == UnitCatalogue.UnitCategories.Time)
			{
				Scalar s = new Scalar(lisUnit, value);
				s.Unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.TimeSecond);
				retVal = s.Value;
			}
			
			return retVal;
		}

		private string dirProg = "";
		private string wizardInfoTemplate = "DlisWizardInfoTemplate.htm";

		public void Initialize(string dirProg)
		{
			// Should run before ParseFile, because onFileFoundHandler and GenerateSummaryReport
			// both read dirProg, which starts empty.
			this.dirProg = dirProg;
		}
		
		public static LogicalFileData ReloadChannels(LogicalFileData fileData)
		{
			// data and fileData are the same instance, so the depths and curves are updated in
			// place and the argument itself is returned.
			LogicalFileData data = fileData;
			
			if (fileData.MinDepth == 0.0 || fileData.MaxDepth == 0.0)
			{
				fileData.Data.CheckDepths();
				fileData.MinDepth = ToInternal(fileData.Data.MinDepth, fileData.LISFileIndexUnit);
				fileData.MaxDepth = ToInternal(fileData.Data.MaxDepth, fileData.LISFileIndexUnit);
			}
			
			foreach (CurveData curve in data.Curves)
			{
				curve.Reload();
			}
			
			return data;
		}

		public static LogicalFileData ReloadChannelDepths(LogicalFileData fileData)
		{
			LogicalFileData data = fileData;

			// The file is switched for now to the internal form of the well's unit, or of the
			// file's own unit when no well is chosen. The IndexUnit setter rescales the stored
			// spacing, depths and curves to that unit.
			string oldUnit = "";
			if (fileData.Well != null)
			{
				fileData.IndexUnit = ImportUtils.InternalUnits(ImportSession.GetWellUnit(fileData.Well));
			}
			else
			{
				oldUnit = fileData.IndexUnit;
				fileData.IndexUnit = ImportUtils.InternalUnits(fileData.Data.IndexUnit);
			}
			
			fileData.Data.CheckDepths();

			// Starting from the extreme values means a file with no curves ends with MinDepth at
			// double.MaxValue and MaxDepth at double.MinValue.
			double min = double.MaxValue;
			double max = double.MinValue;
			foreach (CurveData curve in data.Curves)
			{
				curve.ReloadDepths();
				if (curve.TopDepth < min)
					min = curve.TopDepth;
				if (curve.BottomDepth > max)
					max = curve.BottomDepth;
			}
			
			// The range is written before IndexUnit is switched back below, so that switch
			// rescales it, along with the curves, into the well's unit or the earlier one.
			fileData.MinDepth = min;
			fileData.MaxDepth = max;

			if (fileData.Well != null)
			{
				fileData.IndexUnit = ImportSession.GetWellUnit(fileData.Well);
			}
			else
			{
				fileData.IndexUnit = oldUnit;
			}
			
			return data;
		}

		public IFileParser ParseFile(string fileName, ImportType type, System.Windows.Forms.Control control, FileFoundEventHandler onFileFound, FileCompleteEventHandler onParsingComplete
			, NetworkCopyInitiated networkCopyInitiated, NetworkCopyProgress networkCopyProgress, NetworkCopyCompleted networkCopyCompleted)
		{
			if (type == ImportType.DLIS)
			{
				// The handlers are stored before Parse so they are in place for any callback the
				// parser raises.
				IFileParser fileParser = new DlisFile(fileName, 0, control, networkCopyInitiated, networkCopyProgress, networkCopyCompleted);
				this.onFileFound = onFileFound;
				this.onParsingComplete = onParsingComplete;
				fileParser.Parse(new FileFoundEvent(this.onFileFoundHandler)
					, new ParsingCompleteEvent(this.onParsingCompleteHandler));

				return fileParser;
			}

			// Any type other than DLIS returns null and leaves the stored handlers unchanged.
			return null;
		}

		public string GenerateSummaryReport(ILogicalFile logicalFile)
		{
			return logicalFile.SummaryReport(dirProg);
		}
		
		public static bool HasOptionsDialog(object data)
		{
			bool retVal = false;
			
			// Only a LogicalFile instance reports an options dialog, so null gives false.
			if (data is LogicalFile)
			{
				retVal = true;
			}
			
			return retVal;
		}
		
		private static List<KeyValuePair<double, int>> sortDictionary(Dictionary<double, int> unsorted)
		{
			// Orders the spacing/count pairs by count, highest first. List.Sort is not stable, so
			// spacings with equal counts can come out in any order.
			List<KeyValuePair<double, int>> sortedDictionary = new List<KeyValuePair<double, int>>(unsorted);
			sortedDictionary.Sort(
				delegate(KeyValuePair<double, int> firstPair,
				         KeyValuePair<double, int> secondPair)
				{
				         return -firstPair.Value.CompareTo(secondPair.Value);
				}
			);
			return sortedDictionary;
		}

        /// <summary>
        /// Gets the largest step among the most common steps of the curves for which Load is true.
        /// Typical step values might be 0.25, 0.5, 0.6, 1.25, and 2.5.
        /// </summary>
		public static double GetBestStep(List<CurveData> curves)
		{
			// With no loaded curves the result stays 0.0. The loop checks the two most common
			// spacings, or the three most common when there are more than three distinct spacings,
			// and keeps the largest. For example, counts of 0.5×5, 0.25×3 and 1.0×1 give 0.5: 1.0
			// is only third, and there are just three distinct spacings.
			double retValue = 0.0;
			Dictionary<double, int> dictionary = new Dictionary<double, int>();
			foreach (CurveData curve in curves)
			{
				if (curve.Load)
				{
					if (!dictionary.ContainsKey(curve.Spacing))
						dictionary.Add(curve.Spacing, 1);
					else
						dictionary[curve.Spacing] = dictionary[curve.Spacing] + 1;
				}
			}
			List<KeyValuePair<double, int>> sortedDictionary = sortDictionary(dictionary);
			
			int start = 0;
			if (sortedDictionary.Count > 3)
				start = 1;
			
			for (int i = 0; i < sortedDictionary.Count; i++)
			{
				if (sortedDictionary[i].Key > retValue)
					retValue = sortedDictionary[i].Key;
				if (i > start)
					break;
			}			
			return retValue;
		}
		
		public static string GetNewCurveName(string root, int zIndex)
		{
			// Characters are dropped from the end of root until the name fits in 32 characters.
			// For example, a 31-character root with zIndex 12 gives 34 characters, so two are
			// removed.
			string vectorString = "_" + zIndex.ToString();			
			string newName = root + vectorString;
			while (newName.Length > 32)
			{
				root = root.Substring(0, root.Length - 1);
				newName = root + vectorString;
			}
			
			return newName;
		}
		
		public static string GetNewCurveName(string root, int yIndex, int zIndex)
		{
			// The same 32-character limit applies, and both indices are kept. For example, root
			// "ABC" with yIndex 1 and zIndex 2 gives "ABC_1_2".
			string vectorString = "_" + yIndex.ToString() + "_" + zIndex.ToString();
			
			string newName = root + vectorString;
			while (newName.Length > 32)
			{
				root = root.Substring(0, root.Length - 1);
				newName = root + vectorString;
			}
			
			return newName;
		}
		
		public static bool AreDoublesDifferent(double double1, double double2, double tolerance)
		{
			// Two values count as different only when the gap is strictly greater than tolerance,
			// so a gap exactly equal to it counts as equal. A NaN input never counts as different,
			// because every comparison with NaN is false.
			if (double1 == double2)
				return false;
			else if (double1 > double2)
				return ((double1 - double2) > tolerance);
			else
				return ((double2 - double1) > tolerance);
		}
		
		public static bool AreDoublesDifferent(double double1, double double2)
		{
			return AreDoublesDifferent(double1, double2, 0.0000001);
		}
		
		public static bool OutOfRange(double top, double bottom, double destTop, double destBottom)
		{
			// Ranges that match at both ends within 1e-7 are never out of range. Otherwise the
			// result is true when either end falls outside destTop..destBottom, which takes
			// destTop as the smaller value. For example, 100–200 is in range against 90–210 and
			// out of range against 110–210.
			if (!AreDoublesDifferent(top, destTop) && !AreDoublesDifferent(bottom, destBottom))
				return false;
			else
				return (top > destBottom || top < destTop || bottom > destBottom || bottom < destTop);
		}

		public static void Swap(ref double val1, ref double val2)
		{
			double temp = val1;
			val1 = val2;
			val2 = temp;
		}
		
		public static string CurveName(string name)
		{
			string retString = name;
			
			// Drops everything up to and including the first colon, then cuts the rest to 32
			// characters. For example, "A:B:GR" gives "B:GR".
			if (retString.Contains(":"))
				retString = retString.Substring(retString.IndexOf(':') + 1);
			
			if (retString.Length > 32)
				retString = retString.Substring(0,32);
			
			return retString;
		}
		
		public static string StripOutNonNumeric(string value)
		{
			string numericString = "";
			// Keeps only digits, periods and commas, in their order. For example, "Run 1.5 ft"
			// gives "1.5".
			string numerics = "0123456789.,";
			for (int i = 0; i < value.Length; i++)
			{
				if (numerics.IndexOf(value[i]) > -1)
					numericString = numericString + value[i];
			}
			
			return numericString;
		}
		
		public static string GetObviousNumbers(string value)
		{
			// Any input other than the words ONE to TEN, matched in any case, comes back
			// upper-cased rather than unchanged.
			string retString = value.ToUpper();
			
			switch(value.ToUpper())
			{
				case "ONE":
					retString = "1";
					break;
				case "TWO":
					retString = "2";
					break;
				case "THREE":
					retString = "3";
					break;
				case "FOUR":
					retString = "4";
					break;
				case "FIVE":
					retString = "5";
					break;
				case "SIX":
					retString = "6";
					break;
				case "SEVEN":
					retString = "7";
					break;
				case "EIGHT":
					retString = "8";
					break;
				case "NINE":
					retString = "9";
					break;
				case "TEN":
					retString = "10";
					break;
			}
			
			return retString;
		}
		
		public static string DepthAsString(double depth)
		{
			// Rounds to two decimals using Math.Round's default to-even rule for midpoints, and
			// formats with the current culture. For example, 1234.567 gives "1234.57".
			return (Math.Round(depth * 100.0) / 100.0).ToString();
		}
		
		public static string GetLogicalFileSequenceString(string sequence)
		{
			string retVal = sequence;
			int seq = 0;
			
			// Only strings that parse as integers are padded to three characters: "7" becomes
			// "007" and "42" becomes "042". Values of 100 or more and non-numeric strings come
			// back as given.
			if (Int32.TryParse(sequence, out seq))
			{
				if (seq < 10)
				{
					retVal = "00" + sequence.ToString();
				}
				else if (seq < 100)
				{
					retVal = "0" + sequence.ToString();
				}
				else
				{
					retVal = sequence;
				}
			}
			
			return retVal;
		}
		
		public static string GetRecallLogServiceType(CurveData curve)
		{
			// Reads LTYP with a setValue of 0, the same lookup GetRecallLogKeys uses.
			// Preprocessor.ApplyOptions compares this result with "SAVE".
			uint setValue = 0;
			
			string result =  curve.FileData.Data.ParameterValueAsString("LTYP", setValue);

			return result;
		}

		public static string GetParameterKeys(CurveData curve)
		{
			// Parameters here are read with a setValue of 1, while the recall-log lookups use 0.
			uint setValue = 1;
			string result;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			//only for valid companies - parameters don't appear to be reliable otherwise
			if (curve.FileData.Data.GeneratedByValidCompany)
			{
				//Parameters => "TNM_SXX_PXX_XXX"
				if (curve.FileData.Data.ProducerName.ToLower().Contains("nabors")
				    || curve.FileData.Data.ProducerName.ToLower().Contains("petromar"))
				{
					// When both producer checks pass, the key reads TNM, then "_S" with
					// WELLSECTION, "_P" with PASS and "_". It ends with "HS" when OREF is
					// "high_side" in any case and "MAG" otherwise, for example "T1_S2_P3_HS".
					sb.Append(curve.FileData.Data.ParameterValueAsString("TNM", setValue));
					sb.Append("_");
					
					sb.Append("S");
					sb.Append(curve.FileData.Data.ParameterValueAsString("WELLSECTION", setValue));
					sb.Append("_");
					
					sb.Append("P");
					sb.Append(curve.FileData.Data.ParameterValueAsString("PASS", setValue));
					sb.Append("_");

					result = curve.FileData.Data.ParameterValueAsString("OREF", setValue);
					if (result.ToLower().Equals("high_side"))
					{
						sb.Append("HS");
					}
					else
					{
						sb.Append("MAG");
					}
				}
			}

			// Any file that fails either check gives an empty string.
			return sb.ToString();
		}

		public static string GetRecallLogKeys(CurveData curve)
		{
			uint setValue = 0;
			
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			string value;
			
			bool isZone1 = false;
			bool isZone2 = false;
			bool isFrqInfo = false;
			
			// The curve name picks the code used for "CORR" logs below. The cases are ZONE1 or
			// names starting with Z1, ZONE2 or names starting with Z2, and five frame-info names,
			// all compared case-sensitively.
			if (String.Equals(curve.Name, "ZONE1") || curve.Name.StartsWith("Z1"))
			{
				isZone1 = true;
			}
			else if (String.Equals(curve.Name,"ZONE2") || curve.Name.StartsWith("Z2"))
			{
				isZone2 = true;
			}
			else if (String.Equals(curve.Name,"FNAME") || String.Equals(curve.Name,"FOTHER")
			         || String.Equals(curve.Name,"FPATTN") || String.Equals(curve.Name,"FSIZE") || String.Equals(curve.Name,"FCOLOR"))
			{
				isFrqInfo = true;
			}

			
			//LNAM
			sb.Append(curve.FileData.Data.ParameterValueAsString("LNAM", setValue));
			sb.Append("_");
			
			//LSRV
			sb.Append(curve.FileData.Data.ParameterValueAsString("LSRV", setValue));
			sb.Append("_");
			
			//LTYP
			value = curve.FileData.Data.ParameterValueAsString("LTYP", setValue);
			// An empty LTYP adds nothing, which leaves two underscores side by side. "CORR"
			// becomes Z1, Z2 or F for the curves flagged above and "C" for the rest, and any other
			// type is cut to its first character. A full key looks like LNAM_LSRV_Z1_LACT_LVSN.
			if (value.Length > 0)
			{
				if (String.Equals(value, "CORR"))
				{
					if (isZone1 || isZone2 || isFrqInfo)
					{
					    if (isZone1)
					    {
					        sb.Append("Z1");
					    }
					    else if (isZone2)
					    {
					        sb.Append("Z2");
					    }
					    else if (isFrqInfo)
					    {
					        sb.Append("F");
					    }
					}
					else
					{
				    	sb.Append(value[0]);
					}	
				}
				else
				{
				    sb.Append(value[0]);
				}
			}
			sb.Append("_");
			
			//LACT
			sb.Append(curve.FileData.Data.ParameterValueAsString("LACT", setValue));
			sb.Append("_");
			
			//LVSN
			sb.Append(curve.FileData.Data.ParameterValueAsString("LVSN", setValue));

			return sb.ToString();
		}

		public static bool IsCurrentMaskValid(string currentMask)
		{
			// These three names, including the "No Mask" default that LogicalFileData starts with,
			// are the only values reported as not valid. The comparisons are case-sensitive.
			if (currentMask.Equals("No Mask") || currentMask.Equals("Selected")
			    || currentMask.Equals("IP Defaults"))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public string DirProg
		{
			get { return dirProg; }
		}
	}
}
