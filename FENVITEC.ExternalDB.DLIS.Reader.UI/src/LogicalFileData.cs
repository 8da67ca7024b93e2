/*
 * Holds one logical file's header values, its index unit and depth range, and the CurveData
 * objects built for its channels, and keeps them consistent when the unit or the chosen well
 * changes. Setting IndexUnit rescales the file's spacing, its depths and every curve by the
 * multiplier between the old and new unit. Setting Well informs the session, adopts the session's
 * well unit through that same setter, and picks up the well's depth reference curve. Sorting
 * reorders the live curve list in place through the nested comparer.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using static AppConstants.DataLoading;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	public class LogicalFileData
	{ // Provides file/logical/physical information and curve data for further processing.
		
		private string id = "";
		private string sequence = "";
		private string hint = "";
		private string information = "";
		private string indexUnit = "";
		private string lisFileIndexUnit = "";
		private ImportType type;
		private FileData fileData;
		private ILogicalFile data;
		private double indexSpacing = 0.0;
		private double minDepth = 0.0;
		private double maxDepth = 0.0;
		private List<CurveData> curves = new List<CurveData>();
		private string currentMask = "No Mask";
		private bool processed = false;
		private IWell well = null;
		private string wellName = "";
		private string company = "";
		private string field = "";
		private string depthReferenceCurve = "";
		private bool complete = false;
		private ImportSession session;

		public LogicalFileData(ImportSession session)
		{
			this.session = session;
			// Every new instance keeps existing header parameters unless a caller changes this.
			this.LoadHeaderParameters = LoadHeaderParameters.KeepExisting;
		}

		private void resetLoadSets()
		{
			foreach (CurveData curve in curves)
				curve.LoadSet = "Default";
		}

		public void AddCurve(CurveData curve)
		{
			// Contains goes by CurveData equality, so adding the same curve twice leaves one
			// entry.
			if (!curves.Contains(curve))
				curves.Add(curve);
		}

		public void RemoveCurve(CurveData curve)
		{
			if (curves.Contains(curve))
				curves.Remove(curve);
		}

		public List<CurveData> SortCurves(string column, bool ascending)
		{
			// Sorts the live list in place, so Curves itself is reordered and the returned list is
			// that same object.
			List<CurveData> list = Curves;
			list.Sort(new CurveComparer(column, ascending));

			return list;
		}

		public static List<CurveData> SortCurves(string column, bool ascending, List<CurveData> curvesToSort)
		{
			// The passed list is reordered in place and returned.
			List<CurveData> list = curvesToSort;
			list.Sort(new CurveComparer(column, ascending));

			return list;
		}

		public List<CurveData> UnsortChannels()
		{
			// Reloads every curve and returns the live list in its current order; nothing is
			// reordered here.
			ImportUtils.ReloadChannels(this);

			return curves;
		}

		public void WellUpdated(global::WellAction action, IWell well)
		{
			// A closing well that is this file's well clears the link, and a newly created well is
			// adopted only when GlobalOptions.UseWellName is set. Both changes go through the Well
			// setter and its side effects.
			if (well == this.Well && action == WellAction.WellClosing)
				this.Well = null;
			else if (action == WellAction.WellCreated && GlobalOptions.UseWellName)
				this.Well = well;
		}

		public void CurveSetUpdated(global::CurveSetAction action, ICurveSet curveSet)
		{
			// When a set is added to this file's well, curves whose load set names that set,
			// compared case-insensitively, fall back to "Default".
			if (curveSet.Well == Well && action == CurveSetAction.CurveSetAdded)
			{
				string set = curveSet.ShortName;
				foreach (CurveData curve in curves)
				{
					if (String.Compare(set, curve.LoadSet, true) == 0)
						curve.LoadSet = "Default";
				}
			}
		}

		public void UpdateSets(string curveSetName, ICurveSet curveSet)
		{
			foreach (CurveData curve in curves)
				if (curve.LoadSet == curveSetName)
					curve.CurveSet = curveSet;
		}
		
		public void Reset()
		{
		}
		
		public ImportType Type
		{
			get{return type;}
			set{type = value;}
		}
		
		public FileData FileData
		{
			get{return fileData;}
			set{fileData = value;}
		}
		
		public ILogicalFile Data
		{
			get{return data;}
			set{data = value;}
		}
		
		public string ID
		{
			get{return id;}
			set{id = value;}
		}
		
		public string Sequence
		{
			get{return sequence;}
			set{sequence = value;}
		}
		
		public string Hint
		{
			get{return hint;}
			set{hint = value;}
		}
		
		public string Information
		{
			get{return information;}
			set{information = value;}
		}
		
		public double IndexSpacing
		{
			get{return indexSpacing;}
			set
			{
				// Stored as an absolute value, so -0.5 becomes 0.5.
				if (indexSpacing != value)
					indexSpacing = Math.Abs(value);
			}
		}
		
		public string IndexUnit
		{
			get{return indexUnit;}
			set
			{
				if (indexUnit != value)
				{
					// The multiplier is taken before indexUnit is overwritten. For example, with a
					// multiplier of 0.3048 a MaxDepth of 1000 becomes 304.8, and each curve is
					// rescaled by the same factor and given the new unit name.
					double diff = ImportSession.UnitMultiplier(indexUnit, value);
					indexUnit = value;
					indexSpacing *= diff;
					minDepth *= diff;
					maxDepth *= diff;
					foreach (CurveData curve in curves)
					{
						curve.RecalcSpacingAndDepths(diff);
						curve.IndexUnits = indexUnit;
					}
				}
			}
		}
		
		public string IndexUnitSymbol
		{
			get{return ImportSession.UnitSymbolFromString(indexUnit);}
		}
		
		public double MinDepth
		{
			get{return minDepth;}
			set{minDepth = value;}
		}
		
		public double MaxDepth
		{
			get{return maxDepth;}
			set{maxDepth = value;}
		}
		
		public List<CurveData> Curves
		{
			get{return curves;}
		}
		
		public string CurrentMask
		{
			get { return currentMask; }
			set { currentMask = value; }
		}
		
		public bool Processed
		{
			get{return processed;}
			set{processed = value;}
		}
		
		public List<double> Steps 
		{
			get
			{
				List<double> steps = new List<double>();
				
				// Collects the distinct spacings of all curves, loaded or not, in list order.
				foreach (CurveData curve in Curves)
				{
					if (!steps.Contains(curve.Spacing))
						steps.Add(curve.Spacing);
				}
				
				return steps;
			}
		}
		
		public IWell Well
		{
			get{return well;}
			set
			{
				if (well != value)
				{
					well = value;
					// Assigning null still passes null to the session.
					session.SetCurrentWell(well);

					// An empty session well unit leaves the file's unit and depths as they are;
					// otherwise the IndexUnit setter rescales everything.
					if (session.WellUnit != "")
					{
						IndexUnit = session.WellUnit;
					}
										
					// The depth reference curve changes only when the well has curve sets and its
					// default set has a depth curve; otherwise the earlier name stays.
					if (well != null && System.Linq.Enumerable.Any(well.CurveSets) && well.DefaultCurveSet.DepthCurve != null)
					{
						depthReferenceCurve = well.DefaultCurveSet.DepthCurve.DisplayName;
					}
				}
			}
		}
		
		public string WellName
		{
			get{return wellName;}
			set{wellName = value;}
		}
		
		public string Company
		{
			get{return company;}
			set{company = value;}
		}
		
		public string Field
		{
			get{return this.field;}
			set{this.field = value;}
		}
		
		public string DepthReferenceCurve
		{
			get{return depthReferenceCurve;}
			set{depthReferenceCurve = value;}
		}
		
		public string LISFileIndexUnit
		{
			get{return lisFileIndexUnit;}
			set{lisFileIndexUnit = value;}
		}
		
		public bool Complete
		{
			get{return complete;}
			set{complete = value;}
		}
		
		public bool ReplaceSpacesWithUnderscoresInCurveNames { get; set; }
		
		public bool RunNumberFromFile { get; set; }
		
		public int RunNumberStart { get; set; }
		
		public LoadHeaderParameters LoadHeaderParameters { get; set; }

		private class CurveComparer : IComparer<CurveData>
		{
			public int Compare(CurveData x, CurveData y)
			{
				// Nulls sort before any curve, and an unknown column leaves every pair equal.
				if (x == null)
				{
					if (y == null)
						return 0;
					else
						return -1;
				}
				else
				{
					if (y == null)
						return 1;
				}
				
				int retVal = 0;
				switch (column)
				{
					case "name":
						retVal = string.Compare(x.Name, y.Name);
						break;
					case "step":
						// With ascending true, "step" puts larger spacings first.
						if (x.Spacing < y.Spacing)
							retVal = 1;
						else if (x.Spacing > y.Spacing)
							retVal = -1;
						break;
					case "vals":
						retVal = string.Compare(x.Vals, y.Vals);
						break;
					case "import name":
						retVal = string.Compare(x.IPName, y.IPName);
						break;
					case "description":
						retVal = string.Compare(x.Description, y.Description);
						break;
					case "units":
						retVal = string.Compare(x.Units, y.Units);
						break;
					case "type":
						retVal = string.Compare(x.Type, y.Type);
						break;
					case "load set":
						retVal = string.Compare(x.LoadSet, y.LoadSet);
						break;
					case "tools found":
						retVal = string.Compare(x.ImageTool, y.ImageTool);
						break;
				}
				
				if (ascending)
					return retVal;
				else
					return -retVal;
			}

			private string column = "";
			private bool ascending = true;

			public CurveComparer(string column, bool ascending)
			{
				// Lower-casing here lets callers pass column names in any case.
				this.column = column.ToLower();
				this.ascending = ascending;
			}
		}
	}
}
