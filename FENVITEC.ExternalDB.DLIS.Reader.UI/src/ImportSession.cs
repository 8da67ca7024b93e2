/*
 * Imports channel data from DLIS logical files into wells and curve sets of the host database, and
 * creates or widens the wells and sets that receive it. A caller prepares each queued LoadItem:
 * the target curve is found or created, its old range is nulled, and a ReadProgressData is built
 * with the depth window and unit multiplier. LoadCurves then reads the rows of the file in one
 * pass, and rowReadDelegate writes each row into the target curves, handing split-by-dimension
 * work to background workers through a bounded job queue. FinalizeCurves and LoadCurveAttributes
 * revisit the same items, ProcessCDefaults applies defaults to every curve prepared or loaded, and
 * GenerateLoadReport records the successful items in the audit trail. The null-value settings, the
 * cancel flag, the curve-default list and the static run-number table are shared across these
 * calls, and Reset clears the last three.
 */
using FENVITEC.ExternalDB.DLIS.Reader.UI.Interfaces;
using FENVITEC.IP.API;
using FENVITEC.IP.API.AuditLogging;
using FENVITEC.IP.Core;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.IP.Events;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.Attributes;
using FENVITEC.IP.Services.Interfaces.CoordinateConversion;
using FENVITEC.IP.Services.Interfaces.CurveDefaults;
using FENVITEC.IP.Services.Interfaces.Licenses;
using FENVITEC.IP.Services.Interfaces.Status;
using FENVITEC.IP.Units;
using FENVITEC.IP.UI.ViewManager;
using FENVITEC.IP.UI.VclForms.Controls;
using FENVITEC.Utils.Lists;
using FENVITEC.Utils.LargeArray;
using PRIRORA.Common.EventAggregation;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Waitmes.Units;
using Misc = FENVITEC.IP.Misc;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
    /// <summary>
    /// A representation of an import session
    /// </summary>
    public class ImportSession
    {
        /// <summary>
        /// Seconds in a day.
        /// </summary>
        private const int secondsPerDay = 86400;

        /// <summary>
        /// Maps each logical file to the run number given to each origin in it, so later parameters
        /// from the same origin land in the same run. Being static, it is shared by every
        /// ImportSession and lasts until Reset clears it.
        /// </summary>
        private static Dictionary<LogicalFileData, Dictionary<uint, int>> lastRunNumber = new Dictionary<LogicalFileData, Dictionary<uint, int>>();

        /// <summary>
        /// The maximum length for a set name.
        /// </summary>
        public static int MaxSetLength = 32;

        /// <summary>
        /// The preprocessor class.
        /// </summary>
        public Preprocessor Preprocessor { get; private set; }

        /// <summary>
        /// The utilities class.
        /// </summary>
        public ImportUtils ImportUtils { get; private set; }

        /// <summary>
        /// The collection queue class.
        /// </summary>
        public LoadQueue LoadQueue { get; private set; }
        /// <summary>
        /// Cached program directory; the empty string means it has not been resolved yet, so
        /// DirProg looks it up once on first read.
        /// </summary>
        private string dirProg = "";
        private FENVITEC.IP.TIPDateTime todFormat = new FENVITEC.IP.TIPDateTime();
        private IDatabase database;
        private Wellbore currentWell;
        /// <summary>
        /// Null value of the curve being prepared, copied from its logical curve by prepareCurve,
        /// setProgressData and LoadCurve; checkForNull compares every value read against whichever
        /// of these ran last.
        /// </summary>
        private double dataNullValue;
        /// <summary>
        /// Extra null value recognised only while checkForTechlogNull is set; checkForNull compares
        /// it with the read value truncated to an integer.
        /// </summary>
        private double techlogNullValue = -9999.0;
        /// <summary>
        /// Extra null value recognised only while checkForEclipsNull is set, compared in the same
        /// truncated way.
        /// </summary>
        private double eclipsNullValue = -32767.0;
        /// <summary>
        /// Both flags are copied from the GeneratedByTechlog and GeneratedByEclips flags of the
        /// file of the item prepared last.
        /// </summary>
        private bool checkForTechlogNull;
        private bool checkForEclipsNull;
        /// <summary>
        /// The cancel flag is held as a long so Interlocked can read and write it atomically; the
        /// reading thread, the worker tasks, the parallel finalize tasks and the wait-dialog
        /// polling all touch it.
        /// </summary>
        private long cancelled = 0;
        /// <summary>
        /// Well number to the IDs of curves written in that well, collected as each curve is
        /// prepared or loaded; processCDefaults applies curve defaults per well from it. A curve
        /// prepared twice appears twice.
        /// </summary>
        private Dictionary<int, List<int>> cDefItems = new Dictionary<int, List<int>>();
        /// <summary>
        /// Count of job failures since the last StartWorkers; once it is above zero, jobs that have
        /// not run yet return without writing.
        /// </summary>
        private long _errorCount;

        /// <summary>
        /// Constructor
        /// </summary>
        public ImportSession()
        {
            // Each helper is given this session so it can reach the shared queue, utilities and
            // state.
            this.Preprocessor = new Preprocessor(this);
            this.ImportUtils = new ImportUtils(this);
            this.LoadQueue = new LoadQueue(this);
        }

        /// <summary>
        /// Resolves a unit string within the length category, with the Feet unit passed as the
        /// second argument. "DateTime" returns null, so IsLengthUnit and ValidateDepthCurve treat
        /// it as neither a length nor a time unit.
        /// </summary>
        private static Unit getUnits(string units)
        {
            if (units == "DateTime")
                return null;
            return UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(units, (Unit)UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet));
        }

        /// <summary>
        /// Returns the name of the resolved length unit, except that a result equal to the Feet
        /// unit is reported as "feet" instead of its own name.
        /// </summary>
        private static string unitFromString(string units)
        {
            Unit unitFromString = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(units, (Unit)UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet));
            if (unitFromString == UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet))
                return "feet";
            return unitFromString.Name;
        }

        /// <summary>
        /// Truncates or right-pads with spaces to exactly length characters so the report columns
        /// line up; ("GR", 5) gives "GR" plus three spaces and ("GAMMARAY", 5) gives "GAMMA". A
        /// null value throws.
        /// </summary>
        private static string padStr(string value, int length)
        {
            if (value.Length > length)
                return value.Substring(0, length);
            while (value.Length < length)
                value += " ";
            return value;
        }

        /// <summary>
        /// Forwards the global well-created event to OnWellUpdated with the matching WellAction;
        /// with no subscribers it does nothing. The four handlers below forward the other well and
        /// curve-set events the same way.
        /// </summary>
        private void onWellCreated(WellEventArgs e)
        {
            if (this.OnWellUpdated == null)
                return;
            this.OnWellUpdated(this, WellAction.WellCreated, e.Well);
        }

        private void onWellOpened(WellEventArgs e)
        {
            if (this.OnWellUpdated == null)
                return;
            this.OnWellUpdated(this, WellAction.WellOpened, e.Well);
        }

        private void onWellClosing(WellEventArgs e)
        {
            if (this.OnWellUpdated == null)
                return;
            this.OnWellUpdated(this, WellAction.WellClosing, e.Well);
        }

        private void onCurveSetCreated(CurveSetEventArgs e)
        {
            if (this.OnCurveSetUpdated == null)
                return;
            this.OnCurveSetUpdated(this, CurveSetAction.CurveSetCreated, e.CurveSet);
        }

        private void onCurveSetDeleting(CurveSetEventArgs e)
        {
            if (this.OnCurveSetUpdated == null)
                return;
            this.OnCurveSetUpdated(this, CurveSetAction.CurveSetDeleting, e.CurveSet);
        }

        /// <summary>
        /// The FenleVex directory
        /// </summary>
        public string DirProg
        {
            get
            {
                // Resolved once through the file-path service from the root path and then cached
                // in dirProg; if that service is not registered, the lookup throws.
                if (this.dirProg == "")
                    this.dirProg = ServiceContainer.Instance.GetServiceThrowIfMissing<FENVITEC.IP.API.Services.IFilePath>().ResolveApplicationFilePath("\\", false);
                return this.dirProg;
            }
        }

        /// <summary>
        /// The FenleVex database
        /// </summary>
        public IDatabase Database
        {
            get
            {
                return this.database;
            }
        }

        /// <summary>
        /// The current well
        /// </summary>
        public Wellbore CurrentWell
        {
            get
            {
                return this.currentWell;
            }
        }

        /// <summary>
        /// The units of the current well
        /// </summary>
        public string WellUnit
        {
            get
            {
                string str = "";
                // The units are taken from curve 1 of the well's Logcurve, and only for a Dbase
                // well; otherwise the empty string is returned.
                if (this.currentWell != null && this.currentWell.Dbase)
                    str = unitFromString(((IIndexer<int, Curve>)this.currentWell.Logcurve)[1].Units);
                return str;
            }
        }

        /// <summary>
        /// The symbol of the units for the current well
        /// </summary>
        public string WellUnitSymbol
        {
            get
            {
                string str = "ft";
                // Unlike SymbolFromString, UnitSymbolFromString returns the resolved unit's own
                // symbol even for Feet; "ft" here is only the fallback when there is no Dbase
                // well.
                if (this.currentWell != null && this.currentWell.Dbase)
                    str = UnitSymbolFromString(((IIndexer<int, Curve>)this.currentWell.Logcurve)[1].Units);
                return str;
            }
        }

        /// <summary>
        /// The current step of the current well
        /// </summary>
        public string WellSpacing
        {
            get
            {
                string str = "0.5";
                // The spacing is the step increment of curve 1, formatted with the current
                // culture; "0.5" is returned when there is no Dbase well.
                if (this.currentWell != null && this.currentWell.Dbase)
                    str = ((IIndexer<int, Curve>)this.CurrentWell.Logcurve)[1].StepInc().ToString();
                return str;
            }
        }

        /// <summary>
        /// The value representing null.
        /// </summary>
        public static double IPNullValue
        {
            get
            {
                // Every null found by checkForNull is turned into this value, and NullCurve writes
                // it over the range to be reloaded.
                return -999.0;
            }
        }

        /// <summary>
        /// Whether the import process is cancelled.
        /// </summary>
        public bool Cancelled
        {
            get
            {
                // A stored 1 reads as cancelled; any other stored value reads as not cancelled.
                return Interlocked.Read(ref this.cancelled) == 1L;
            }
            set
            {
                Interlocked.Exchange(ref this.cancelled, value ? 1L : 0L);
            }
        }

        /// <summary>
        /// The current active well.
        /// </summary>
        public IWell ActiveWell
        {
            get
            {
                IWell iwell = null;
                if (this.Database != null)
                {
                    // Linear search for the well whose IndexNumber equals the focused well number;
                    // null when there is no database or no match.
                    foreach (IWell well in this.Database.Wells)
                    {
                        if (well.IndexNumber == Globals.FocusWn.Value)
                        {
                            iwell = well;
                            break;
                        }
                    }
                }
                return iwell;
            }
        }

        /// <summary>
        /// The list of wells in the database.
        /// </summary>
        public List<IWell> Wells
        {
            get
            {
                // A new list is built on each read, so callers can change it without touching the
                // database's own collection.
                List<IWell> iwellList = new List<IWell>();
                if (this.Database != null)
                {
                    foreach (IWell well in this.Database.Wells)
                        iwellList.Add(well);
                }
                return iwellList;
            }
        }

        /// <summary>
        /// An event for monitoring wells.
        /// </summary>
        public event WellEvent OnWellUpdated;

        /// <summary>
        /// An event for monitoring curve sets.
        /// </summary>
        public event CurveSetEvent OnCurveSetUpdated;

        /// <summary>
        /// Finds a curve by a "Set:Curve" name, comparing set and curve display names ignoring
        /// case; a name without a colon is looked up in the set named "Default". For example
        /// "RUN2:TDEP" searches set RUN2 for TDEP. The inner break ends only the current set, so
        /// when several sets share the display name, the match from the last of them is returned;
        /// null when nothing matches.
        /// </summary>
        private static ICurve findDepthCurve(IWell well, string curveName)
        {
            ICurve iCurve = null;
            string str1 = "Default";
            string str2;
            // The name is split at the first colon only; everything after it, including any
            // further colons, is the curve name.
            if (curveName.IndexOf(':') > -1)
            {
                str1 = curveName.Substring(0, curveName.IndexOf(':'));
                str2 = curveName.Substring(curveName.IndexOf(':') + 1);
            }
            else
                str2 = curveName;
            foreach (ICurveSet curveSet in (IEnumerable<ICurveSet>)((Wellbore)well).CurveSets)
            {
                // The set's depth curve is searched too: ICurveSet.Curves leaves it out.
                foreach (ICurve curve in curveSet.Curves.Concat(new[] { curveSet.DepthCurve }))
                {
                    if (string.Compare(str1, curveSet.DisplayName, true) == 0 && string.Compare(str2, curve.DisplayName, true) == 0)
                    {
                        iCurve = curve;
                        break;
                    }
                }
            }
            return iCurve;
        }

        private static void swap(ref double val1, ref double val2)
        {
            double num = val1;
            val1 = val2;
            val2 = num;
        }

        private static double max(double val1, double val2)
        {
            if (val1 > val2)
                return val1;
            return val2;
        }

        private static double min(double val1, double val2)
        {
            if (val1 < val2)
                return val1;
            return val2;
        }

        /// <summary>
        /// Builds a fixed-width text report: a header with the file name and its depth range, then
        /// one row per reported curve of this logical file from the load queue. Items with
        /// LoadCurveData expand into every item of their CurveList, and actions not listed add no
        /// row. The writer is closed in the finally block before its text is taken.
        /// </summary>
        private string loadReport(LogicalFileData fileData)
        {
            string str = "";
            StringBuilder sb = new StringBuilder();
            StringWriter sw = new StringWriter(sb);
            try
            {
                sw.WriteLine("");
                sw.WriteLine(padStr("", 30) + "DLIS Loader (new)");
                sw.WriteLine("");
                sw.WriteLine("  Date         :  " + DateTime.Now.ToString());
                sw.WriteLine("  Input File   :  " + fileData.Data.FileName);
                sw.WriteLine("");
                sw.WriteLine("  Top Depth    :  " + fileData.MinDepth.ToString());
                sw.WriteLine("  Bottom Depth :  " + fileData.MaxDepth.ToString());
                sw.WriteLine("");
                sw.WriteLine("  " + padStr("DLIS Curve", 18) + padStr("Import Curve", 18) + padStr("Units", 16) + padStr("Type", 16) + "Import Set");
                sw.WriteLine("");
                foreach (LoadItem loadItem in this.LoadQueue.Items)
                {
                    // Only items that are valid, completed successfully and belong to this
                    // fileData are reported.
                    if (loadItem.Valid && loadItem.Successful && loadItem.CurveData.FileData == fileData)
                    {
                        switch (loadItem.Action)
                        {
                            case LoadAction.LoadCurve:
                            case LoadAction.LoadCurveAsArray:
                            case LoadAction.LoadCurveAsAverages:
                            case LoadAction.SplitByDimension:
                            case LoadAction.OverwriteCurve:
                                this.WriteLoadReportItem(sw, loadItem);
                                continue;
                            case LoadAction.LoadCurveData:
                                foreach (KeyValuePair<string, List<LoadItem>> curve in loadItem.CurveList)
                                {
                                    foreach (LoadItem loadItem1 in curve.Value)
                                        this.WriteLoadReportItem(sw, loadItem1);
                                }
                                continue;
                            default:
                                continue;
                        }
                    }
                }
            }
            finally
            {
                sw.Close();
            }
            str = sw.ToString();
            return str;
        }

        private void WriteLoadReportItem(StringWriter writer, LoadItem loadItem)
        {
            // Columns are the DLIS name and import name (18 wide), units and type (16 wide), then
            // the target set unpadded.
            writer.WriteLine("  " + padStr(loadItem.CurveData.Name, 18) + padStr(loadItem.CurveData.IPName, 18) + padStr(loadItem.CurveData.Units, 16) + padStr(loadItem.CurveData.Type, 16) + loadItem.CurveData.LoadSet);
        }

        /// <summary>
        /// Appends the curve ID to the well's list, creating that list the first time the well is
        /// seen.
        /// </summary>
        private void saveWellAndCurveNumbers(int wellNum, int curveNum)
        {
            List<int> intList;
            if (this.cDefItems.ContainsKey(wellNum))
            {
                intList = this.cDefItems[wellNum];
            }
            else
            {
                intList = new List<int>();
                this.cDefItems.Add(wellNum, intList);
            }
            intList.Add(curveNum);
        }

        /// <summary>
        /// Builds the names of the curves that a multi-dimensional channel was split into, in the
        /// same order that splitAndLoadAsArray indexes them: the third real dimension outer and the
        /// second inner. For dimensions [x, 3, 2] this gives (y1,z1), (y2,z1), (y3,z1), (y1,z2),
        /// (y2,z2), (y3,z2) through GetNewCurveName. Files with GeneratedByIP, and channels with
        /// fewer than two real dimensions, give an empty list.
        /// </summary>
        private List<string> getCurveNamesInSplit(LoadItem loadItem)
        {
            List<string> stringList = new List<string>();
            if (!loadItem.CurveData.FileData.Data.GeneratedByIP)
            {
                if (loadItem.CurveData.Data.RealDimensionsIgnoringFinalIfOne.Count > 2)
                {
                    for (int index1 = 0; index1 < loadItem.CurveData.Data.RealDimensionsIgnoringFinalIfOne[2]; ++index1)
                    {
                        for (int index2 = 0; index2 < loadItem.CurveData.Data.RealDimensionsIgnoringFinalIfOne[1]; ++index2)
                            stringList.Add(ImportUtils.GetNewCurveName(loadItem.CurveData.IPName, index2 + 1, index1 + 1));
                    }
                }
                else if (loadItem.CurveData.Data.RealDimensionsIgnoringFinalIfOne.Count > 1)
                {
                    for (int index = 0; index < loadItem.CurveData.Data.RealDimensionsIgnoringFinalIfOne[1]; ++index)
                        stringList.Add(ImportUtils.GetNewCurveName(loadItem.CurveData.IPName, index + 1));
                }
            }
            return stringList;
        }

        /// <summary>
        /// Builds progress data for a SplitByDimension item that has none yet, so LoadCurves can
        /// read it even when prepareCurve did not run for it. It looks up the split curves by name
        /// in the item's set, works out the depth window the same way prepareCurve does and stores
        /// a ReadProgressData carrying every curve found. If no split curve exists, ProgressData
        /// stays null; unlike prepareCurve, no existing values are nulled.
        /// </summary>
        private void setProgressData(LoadItem loadItem)
        {
            CurveData curveData = loadItem.CurveData;
            LoadAction action = loadItem.Action;
            if (action == LoadAction.SplitByDimension && loadItem.ProgressData == null)
            {
                this.dataNullValue = curveData.Data.NullValue;
                if (curveData.FileData.Data.GeneratedByTechlog)
                    this.checkForTechlogNull = true;
                else
                    this.checkForTechlogNull = false;
                if (curveData.FileData.Data.GeneratedByEclips)
                    this.checkForEclipsNull = true;
                else
                    this.checkForEclipsNull = false;
                IWell well = curveData.FileData.Well;
                ICurve depCurve = well.DepthCurve;
                // An empty reference name falls back to "DateTime" for time-based wells and
                // "DEPTH" otherwise; findDepthCurve then searches the "Default" set because
                // neither name has a colon.
                string depthReferenceCurve = curveData.FileData.DepthReferenceCurve.Trim();
                if (depthReferenceCurve == "")
                    depthReferenceCurve = well.IsTODWell ? "DateTime" : "DEPTH";
                ICurve depthCurve = findDepthCurve(well, depthReferenceCurve);
                Curve curve1 = depthCurve as Curve;
                ICurveSet curveSet = curveData.CurveSet;
                List<ICurve> iCurveList = new List<ICurve>();
                // Curves are added in name order and a name without a matching curve is skipped,
                // so IPCurves lines up with the split indexes only when every split curve exists.
                List<string> stringList = this.getCurveNamesInSplit(loadItem);
                foreach (string str in stringList)
                {
                    foreach (ICurve curve2 in curveSet.Curves)
                    {
                        if (string.Compare(curve2.DisplayName, str, true) == 0)
                        {
                            iCurveList.Add(curve2);
                            break;
                        }
                    }
                }
                if (iCurveList.Count > 0)
                {
                    Curve curve2 = iCurveList[0] as Curve;
                    double topDepth = curveData.TopDepth;
                    double bottomDepth = curveData.BottomDepth;
                    // Orders the DLIS range so the top is the smaller value; 2100 and 900 become
                    // 900 and 2100.
                    if (topDepth > bottomDepth)
                        ImportSession.swap(ref topDepth, ref bottomDepth);
                    double num1 = 0.0;
                    double num2 = 0.0;
                    // When the file's reference curve is the well's depth curve, or the target set
                    // is irregular, the DLIS range is used as it is. Otherwise each end is mapped
                    // through the reference curve: the index of that value is looked up on it and
                    // its depth curve is read at that index, with -99 as the second argument.
                    if (depthCurve == depCurve || iCurveList[0].CurveSet.IsIrregular)
                    {
                        num1 = topDepth;
                        num2 = bottomDepth;
                    }
                    else
                    {
                        num1 = curve1.DepCurve().Value(curve1.GetIndex(topDepth), -99);
                        num2 = curve1.DepCurve().Value(curve1.GetIndex(bottomDepth), -99);
                        if (num1 > num2)
                            ImportSession.swap(ref num1, ref num2);
                    }
                    ICurve depthCurve1 = iCurveList[0].CurveSet.DepthCurve;
                    // For regular sets the window is clipped to the target set's depth range, so a
                    // DLIS range of 900–2100 against a set spanning 1000–2000 gives MDTop 1000 and
                    // MDBottom 2000. For irregular sets the full range of the well's depth curve
                    // is used instead.
                    if (!curve2.CurveSet.IsIrregular)
                    {
                        num1 = ImportSession.max(num1, depthCurve1.Statistics.Minimum);
                        num2 = ImportSession.min(num2, depthCurve1.Statistics.Maximum);
                    }
                    else
                    {
                        num1 = depCurve.Statistics.Minimum;
                        num2 = depCurve.Statistics.Maximum;
                    }
                    bool hasIndex = curveData.Data.HasIndex;
                    double depthMultiplier = 1.0;
                    // A DateTime depth curve is not scaled; for other sets the row depth is
                    // converted from the file's index units into the depth curve's units, for
                    // example by about 3.2808 when the file is in metres and the set in feet.
                    if (depthCurve1.CurveType != "DateTime")
                        depthMultiplier = ImportSession.UnitMultiplier(curveData.Data.IndexUnits, depthCurve1.Units);
                    ReadProgressData readProgressData = new ReadProgressData(action, loadItem.CurveData, (object)depthCurve1, (object)curve2, hasIndex);
                    foreach (ICurve ipCurve in iCurveList)
                        readProgressData.IPCurves.Add(ipCurve);
                    readProgressData.DepthMultiplier = depthMultiplier;
                    readProgressData.MDTop = num1;
                    readProgressData.MDBottom = num2;
                    readProgressData.YSplitIndex = loadItem.YSplitIndex;
                    readProgressData.ZSplitIndex = loadItem.ZSplitIndex;
                    readProgressData.GeneratedByIP = loadItem.CurveData.FileData.Data.GeneratedByIP;
                    loadItem.ProgressData = readProgressData;
                }
            }
        }

        /// <summary>
        /// When Comments is blank, it gets a "Loaded from DLIS" note with the file name, and
        /// Description is set from the DLIS description whenever that is non-blank. When Comments
        /// already has text, Description is written only if it is blank.
        /// </summary>
        private void updateCommentsAndDescription(ICurve ipCurve, CurveData curve)
        {
            if (ipCurve.Comments.Trim() == "")
            {
                ipCurve.Comments = "Loaded from DLIS: " + Path.GetFileName(curve.FileData.Data.FileName);
                if (!(curve.Description.Trim() != ""))
                    return;
                ipCurve.Description = curve.Description.Trim();
            }
            else
            {
                if (!(ipCurve.Description.Trim() == ""))
                    return;
                ipCurve.Description = curve.Description.Trim();
            }
        }

        /// <summary>
        /// Readies one queued item before the read pass. It finds or creates the target curve; sets
        /// its units, type and notes; records it for curve defaults; nulls the part of an existing
        /// curve that will be reloaded; and stores the ReadProgressData that rowReadDelegate uses.
        /// It also resets the shared null-value settings from this item's file.
        /// </summary>
        private void prepareCurve(LoadItem loadItem)
        {
            CurveData curve = loadItem.CurveData;
            LoadAction action = loadItem.Action;
            this.dataNullValue = curve.Data.NullValue;
            if (curve.FileData.Data.GeneratedByTechlog)
                this.checkForTechlogNull = true;
            else
                this.checkForTechlogNull = false;
            if (curve.FileData.Data.GeneratedByEclips)
                this.checkForEclipsNull = true;
            else
                this.checkForEclipsNull = false;
            IWell well = curve.FileData.Well;
            Wellbore wellbore = well as Wellbore;
            ICurve depthCurve = well.DefaultCurveSet.DepthCurve;
            string depthReferenceCurve = curve.FileData.DepthReferenceCurve.Trim();
            if (depthReferenceCurve == "")
                depthReferenceCurve = well.IsTODWell ? "DateTime" : "DEPTH";
            ICurve depthCurve1 = ImportSession.findDepthCurve(well, depthReferenceCurve);
            Curve curve1 = depthCurve1 as Curve;
            string name = ImportUtils.CurveName(curve.IPName);
            ICurveSet curveSet = curve.CurveSet;
            // An item without a curve set borrows the set of the first queued item of the same
            // well and LoadSet that already has one. If none has one, curveSet stays null and the
            // curve search below throws.
            if (curveSet == null)
            {
                foreach (LoadItem loadItem1 in this.LoadQueue.Items)
                {
                    if (loadItem1.WellIndex == loadItem.WellIndex && loadItem1.CurveData.LoadSet == loadItem.CurveData.LoadSet && loadItem1.CurveData.CurveSet != null)
                    {
                        loadItem.CurveData.CurveSet = loadItem1.CurveData.CurveSet;
                        curveSet = loadItem.CurveData.CurveSet;
                        break;
                    }
                }
            }
            ICurve iCurve = null;
            // Existing curves are matched by display name, ignoring case, against the import name
            // after ImportUtils.CurveName.
            foreach (ICurve candidate in curveSet.Curves)
            {
                if (string.Compare(candidate.DisplayName, name, true) == 0)
                {
                    iCurve = candidate;
                    break;
                }
            }
            // flag records whether the curve is new; only existing curves are nulled further down.
            bool flag = iCurve == null;
            if (flag)
            {
                iCurve = CreateCurve(curve, action, name, curveSet, loadItem.CurveData.FileData.Data.GeneratedByIP, loadItem.SplitCurve);
                // A curve named exactly "INFOARRAY" (the comparison is case-sensitive) is marked
                // so it is not converted to a packed array.
                if (name.Equals("INFOARRAY"))
                    iCurve.Attribute["DisallowConversionToPackedArray"] = "True";
            }
            else
            {
                (iCurve as Curve).ResetDepthShift();
                // An existing array curve is resized to the shape CreateCurve would give. That is
                // X by Y times samples per spacing, except for a split curve from a file without
                // GeneratedByIP, which gets a single Y column. With XDimension 8, YDimension 2 and
                // 4 samples per spacing, the curve becomes 8 by 8.
                if (action == LoadAction.LoadCurveAsArray)
                {
                    if (loadItem.CurveData.FileData.Data.GeneratedByIP)
                        (iCurve as Curve).ChArraySize(curve.XDimension, curve.YDimension * curve.SamplesPerSpacing);
                    else if (!loadItem.SplitCurve)
                        (iCurve as Curve).ChArraySize(curve.XDimension, curve.YDimension * curve.SamplesPerSpacing);
                    else
                        (iCurve as Curve).ChArraySize(curve.XDimension, 1);
                }
            }
            this.updateCommentsAndDescription(iCurve, curve);
            iCurve.Units = curve.Units.Trim();
            Curve c = iCurve as Curve;
            // The DLIS type is written only when the curve has no type yet.
            if (c.Ctype.Trim() == "")
                c.Ctype = curve.Type;
            // The curve is recorded for defaults now, before any rows are read, so it is included
            // even if the read later fails or is cancelled.
            this.saveWellAndCurveNumbers(wellbore.Wellnum, c.ID);
            double topDepth = curve.TopDepth;
            double bottomDepth = curve.BottomDepth;
            if (topDepth > bottomDepth)
                ImportSession.swap(ref topDepth, ref bottomDepth);
            double num1 = 0.0;
            double num2 = 0.0;
            // Same window rule as in setProgressData: as-is for the well's default depth curve or
            // an irregular set; otherwise mapped through the reference curve and reordered if the
            // mapping reversed it.
            if (depthCurve1 == depthCurve || iCurve.CurveSet.IsIrregular)
            {
                num1 = topDepth;
                num2 = bottomDepth;
            }
            else
            {
                num1 = curve1.DepCurve().Value(curve1.GetIndex(topDepth), -99);
                num2 = curve1.DepCurve().Value(curve1.GetIndex(bottomDepth), -99);
                if (num1 > num2)
                    ImportSession.swap(ref num1, ref num2);
            }
            ICurve depthCurve2 = iCurve.CurveSet.DepthCurve;
            Curve curve2 = depthCurve2 as Curve;
            double num3;
            double num4;
            // Regular sets clip the window to their own depth curve; irregular sets take the full
            // range of the default set's depth curve.
            if (!c.CurveSet.IsIrregular)
            {
                num3 = ImportSession.max(num1, depthCurve2.Statistics.Minimum);
                num4 = ImportSession.min(num2, depthCurve2.Statistics.Maximum);
            }
            else
            {
                num3 = depthCurve.Statistics.Minimum;
                num4 = depthCurve.Statistics.Maximum;
            }
            // Clears the window on an existing curve so that samples the file does not supply read
            // as null instead of keeping old values; the fallback branch of rowReadDelegate, which
            // skips nulls, depends on this.
            if (!flag)
                ImportSession.NullCurve(c, curve2.GetIndex(num3), curve2.GetIndex(num4));
            bool hasIndex = curve.Data.HasIndex;
            double depthMultiplier = 1.0;
            // DateTime sets are not scaled; for others this path takes the logical curve's
            // IndexUnits, while LoadCurve takes the file's LISFileIndexUnit.
            if (depthCurve2.CurveType != "DateTime")
                depthMultiplier = ImportSession.UnitMultiplier(curve.Data.IndexUnits, depthCurve2.Units);
            ReadProgressData readProgressData = new ReadProgressData(action, curve, (object)depthCurve2, (object)iCurve, hasIndex);
            readProgressData.DepthMultiplier = depthMultiplier;
            readProgressData.MDTop = num3;
            readProgressData.MDBottom = num4;
            readProgressData.Split = loadItem.SplitCurve;
            readProgressData.YSplitIndex = loadItem.YSplitIndex;
            readProgressData.ZSplitIndex = loadItem.ZSplitIndex;
            readProgressData.GeneratedByIP = loadItem.CurveData.FileData.Data.GeneratedByIP;
            loadItem.ProgressData = readProgressData;
            // Lets the UI process messages between items. When the wait-message dialog is in use,
            // its Cancel flag is copied into Cancelled, so PrepareCurves stops before the next
            // item.
            Application.DoEvents();
            if (LoadQueue.UseCrappyWaitMesDialog)
            {
                this.Cancelled = Waitmes.Units.Waitmes.WaitMessage().Cancel;
            }
        }

        /// <summary>
        /// Writes null over depth indexes topIndex to bottomIndex, both included, for every Y
        /// column counted from 1. Real curves get IPNullValue and text curves get empty strings;
        /// curves of other data types are left untouched.
        /// </summary>
        private static void NullCurve(Curve curve, int topIndex, int bottomIndex)
        {
            if (curve.CurveDataType == CurveDataType.Real)
            {
                double[] nullValues = new double[curve.XDimension];
                for (int index = 0; index < nullValues.Length; ++index)
                    nullValues[index] = -999.0;
                for (int index1 = topIndex; index1 <= bottomIndex; ++index1)
                {
                    for (int index2 = 1; index2 <= curve.YDimension; ++index2)
                        curve.SetXValues(index1, index2, nullValues);
                }
            }
            else
            {
                if (curve.CurveDataType != CurveDataType.Text)
                    return;
                string[] emptyValues = new string[curve.XDimension];
                for (int index = 0; index < emptyValues.Length; ++index)
                    emptyValues[index] = "";
                for (int index1 = topIndex; index1 <= bottomIndex; ++index1)
                {
                    for (int index2 = 1; index2 <= curve.YDimension; ++index2)
                        curve.SetXValuesAsStrings(index1, index2, emptyValues);
                }
            }
        }

        /// <summary>
        /// Creates the target array curve with YDimension columns. For LoadCurveAsArray it is
        /// YDimension times SamplesPerSpacing instead, unless the curve is split and not from a
        /// GeneratedByIP file, which gets one column. For example, YDimension 3 with 2 samples per
        /// spacing gives 6 columns. The curve's data type is derived from the DLIS value type.
        /// </summary>
        public static ICurve CreateCurve(ICurveData curve, LoadAction action, string curveName, ICurveSet curveSet, bool generatedByIP, bool splitCurve)
        {
            int dimension1;
            if (action == LoadAction.LoadCurveAsArray)
            {
                if (generatedByIP || !splitCurve)
                    dimension1 = curve.YDimension * curve.SamplesPerSpacing;
                else
                    dimension1 = 1;
            }
            else
                dimension1 = curve.YDimension;
            return curveSet.NewArrayCurve(curveName, curve.XDimension, dimension1, false, FENVITEC.Utils.LargeArray.DataTypeHelper.GetCurveDataTypeFromDataType(curve.CurveValueDataType), curve.CurveValueDataType);
        }

        /// <summary>
        /// Runs after reading. It fills gaps when the item asks for it and stores the found curve
        /// on the CurveData, which GenerateLoadReport needs before it updates the curve. Both steps
        /// are skipped once Cancelled is set, and if the curve cannot be found, CurveData.Curve
        /// keeps its old value.
        /// </summary>
        private void finalizeCurve(LoadItem loadItem)
        {
            CurveData curveData = loadItem.CurveData;
            ICurve curveFromLoadItem = this.FindCurveFromLoadItem(loadItem);
            Curve curve1 = curveFromLoadItem as Curve;
            if (!this.Cancelled && curveData.FillGaps && curve1 != null)
                curve1.FillGap(-1, -1, -1, false);
            if (!this.Cancelled && curveFromLoadItem != null)
            {
                var minimum = curveFromLoadItem.Statistics.Minimum;
                curveData.Curve = curveFromLoadItem;
            }
            Application.DoEvents();
            if (LoadQueue.UseCrappyWaitMesDialog)
            {
                this.Cancelled = Waitmes.Units.Waitmes.WaitMessage().Cancel;
            }
        }

        /// <summary>
        /// Forwards reading progress to the callback that LoadCurves stored, and tells the reader
        /// whether to continue: it returns false only when the wait-message dialog is in use and
        /// its Cancel is set.
        /// </summary>
        private bool handleProgress(object sender, double value)
        {
            if (this.doProgress != null)
                this.doProgress(sender, value);
            if (LoadQueue.UseCrappyWaitMesDialog)
                return !Waitmes.Units.Waitmes.WaitMessage().Cancel;
            return true;
        }

        /// <summary>
        /// Maps a raw value to IPNullValue when it equals the file's null value, when it is NaN, or
        /// when its matching flag is on and it truncates to the techlogNullValue or
        /// eclipsNullValue. Truncation is toward zero, so with the techlog flag on, -9999.7 becomes
        /// -9999 and is nulled, while -9998.9 becomes -9998 and is kept.
        /// </summary>
        private double checkForNull(double value)
        {
            if (value == this.dataNullValue || double.IsNaN(value) || (this.checkForEclipsNull && (double)(int)value == this.eclipsNullValue || this.checkForTechlogNull && (double)(int)value == this.techlogNullValue) || double.IsNaN(value))
                return -999.0;
            return value;
        }

        /// <summary>
        /// For each well, passes all curve IDs collected in this session to the curve-defaults
        /// service in one call, covering positions 1 to the array length. If that service is not
        /// registered, this throws.
        /// </summary>
        private void processCDefaults()
        {
            foreach (KeyValuePair<int, List<int>> cdItem in this.cDefItems)
            {
                int key = cdItem.Key;
                List<int> intList = cdItem.Value;
                int[] anum = new int[intList.Count];
                for (int index = 0; index < intList.Count; ++index)
                    anum[index] = intList[index];
                ServiceContainer.Instance.GetServiceThrowIfMissing<ICurveDefaultsService>().ApplyCurveDefaults(anum, 1, anum.Length, false, -1, key, true, true);
            }
        }

        /// <summary>
        /// Subscribes this session to the global well and curve-set events so they are republished
        /// through OnWellUpdated and OnCurveSetUpdated. InitializeIP subscribes again on every call
        /// while Globals.Well is set, and ReleaseIP undoes it through unhookGlobalEvents.
        /// </summary>
        private void hookGlobalEvents()
        {
            FENVITEC.IP.API.Services.IEventAggregator service = ServiceContainer.Instance.GetService<FENVITEC.IP.API.Services.IEventAggregator>();
            service.GetEvent<WellCreatedEvent>().Subscribe(new Action<WellEventArgs>(this.onWellCreated));
            service.GetEvent<WellOpenedEvent>().Subscribe(new Action<WellEventArgs>(this.onWellOpened));
            service.GetEvent<WellClosingEvent>().Subscribe(new Action<WellClosingEventArgs>(this.onWellClosing));
            service.GetEvent<CurveSetCreatedEvent>().Subscribe(new Action<CurveSetEventArgs>(this.onCurveSetCreated));
            service.GetEvent<CurveSetDeletingEvent>().Subscribe(new Action<CurveSetDeletingEventArgs>(this.onCurveSetDeleting));
        }

        /// <summary>
        /// Unsubscribes new delegates built from the same handler methods of this instance.
        /// </summary>
        internal void unhookGlobalEvents()
        {
            FENVITEC.IP.API.Services.IEventAggregator service = ServiceContainer.Instance.GetService<FENVITEC.IP.API.Services.IEventAggregator>();
            service.GetEvent<WellCreatedEvent>().Unsubscribe(new Action<WellEventArgs>(this.onWellCreated));
            service.GetEvent<WellOpenedEvent>().Unsubscribe(new Action<WellEventArgs>(this.onWellOpened));
            service.GetEvent<WellClosingEvent>().Unsubscribe(new Action<WellClosingEventArgs>(this.onWellClosing));
            service.GetEvent<CurveSetCreatedEvent>().Unsubscribe(new Action<CurveSetEventArgs>(this.onCurveSetCreated));
            service.GetEvent<CurveSetDeletingEvent>().Unsubscribe(new Action<CurveSetDeletingEventArgs>(this.onCurveSetDeleting));
        }

        /// <summary>
        /// Writes one row of a curve whose samples are multiplexed: the DLIS Y samples of the row
        /// go into successive target Y columns starting at yVal, and a column beyond yDimension
        /// wraps to the next depth index. With yDimension 4 and yVal 3, sample index2 = 2 gives
        /// column 5, which is written as column 1 at index + 1.
        /// </summary>
        private void loadAsMultiplexDepths(CurveData curve, Curve tIPCurve, double dlisCurveDepth, int index, int yVal, int zSplitIndex, ValueList values)
        {
            int xDimension = curve.Data.XDimension;
            int yDimension = curve.Data.YDimension;
            // For irregular sets, each element is written on its own with the row depth, after
            // GetIndex recomputes index and yVal from that depth.
            if (curve.Irregular)
            {
                for (int index1 = 0; index1 < xDimension; ++index1)
                {
                    for (int index2 = 0; index2 < yDimension; ++index2)
                    {
                        if (tIPCurve.CurveDataType == CurveDataType.Real)
                        {
                            double num = this.checkForNull(curve.Data.ValueAtIndex(values, index1, index2, zSplitIndex));
                            tIPCurve.GetIndex(dlisCurveDepth, ref index, ref yVal, true, -1f);
                            if (yDimension > 1 && index2 + yVal > yDimension)
                                tIPCurve.SetValue(num, index + 1, index1 + 1, index2 + yVal - yDimension, dlisCurveDepth);
                            else
                                tIPCurve.SetValue(num, index, index1 + 1, index2 + yVal, dlisCurveDepth);
                        }
                        else if (tIPCurve.CurveDataType == CurveDataType.Text)
                        {
                            string str = curve.Data.StringValueAtIndex(values, index1, index2, zSplitIndex);
                            tIPCurve.GetIndex(dlisCurveDepth, ref index, ref yVal, true, -1f);
                            if (yDimension > 1 && index2 + yVal > yDimension)
                                tIPCurve.SetValueAsString(str, index + 1, index1 + 1, index2 + yVal - yDimension, dlisCurveDepth);
                            else
                                tIPCurve.SetValueAsString(str, index, index1 + 1, index2 + yVal, dlisCurveDepth);
                        }
                    }
                }
            }
            else
            {
                // For regular sets, a whole X vector is written per Y sample, with real values
                // passed through checkForNull by the reader.
                for (int yIndex = 0; yIndex < yDimension; ++yIndex)
                {
                    if (tIPCurve.CurveDataType == CurveDataType.Real)
                    {
                        double[] doubleArray = curve.Data.ValuesAtIndex(values, yIndex, zSplitIndex, new CheckForNullDelegate(this.checkForNull));
                        if (yDimension > 1 && yIndex + yVal > yDimension)
                            tIPCurve.SetXValues(index + 1, yIndex + yVal - yDimension, doubleArray);
                        else
                            tIPCurve.SetXValues(index, yIndex + yVal, doubleArray);
                    }
                    else if (tIPCurve.CurveDataType == CurveDataType.Text)
                    {
                        string[] stringArray = curve.Data.StringValuesAtIndex(values, yIndex, zSplitIndex);
                        if (yDimension > 1 && yIndex + yVal > yDimension)
                            tIPCurve.SetXValuesAsStrings(index + 1, yIndex + yVal - yDimension, stringArray);
                        else
                            tIPCurve.SetXValuesAsStrings(index, yIndex + yVal, stringArray);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one row into an array curve. Files with GeneratedByIP, and curves that are not
        /// split, go through loadAsMultiplexDepths. Split curves take only the slice at ySplitIndex
        /// and zSplitIndex and write it into Y column ipYArrayIndex at ipDepthIndex.
        /// </summary>
        private void loadAsArray(CurveData dlisCurve, Curve tIPCurve, ValueList values, bool generatedByIP, bool split, int dlisXDim, int dlisYDim, int ySplitIndex, int zSplitIndex, int ipYArrayIndex, double dlisCurveDepth, int ipDepthIndex)
        {
            if (generatedByIP)
                this.loadAsMultiplexDepths(dlisCurve, tIPCurve, dlisCurveDepth, ipDepthIndex, ipYArrayIndex, zSplitIndex, values);
            else if (!split)
            {
                this.loadAsMultiplexDepths(dlisCurve, tIPCurve, dlisCurveDepth, ipDepthIndex, ipYArrayIndex, zSplitIndex, values);
            }
            else
            {
                // Irregular sets get element-by-element writes that carry the depth; regular sets
                // take the whole X vector at once. Data types other than real and text write
                // nothing.
                if (tIPCurve.CurveSet.IsIrregular)
                {
                    for (int index = 0; index < dlisXDim; ++index)
                    {
                        if (tIPCurve.CurveDataType == CurveDataType.Real)
                        {
                            double num = this.checkForNull(dlisCurve.Data.ValueAtIndex(values, index, ySplitIndex, zSplitIndex));
                            tIPCurve.SetValue(num, ipDepthIndex, index + 1, ipYArrayIndex, dlisCurveDepth);
                        }
                        else if (tIPCurve.CurveDataType == CurveDataType.Text)
                        {
                            string str = dlisCurve.Data.StringValueAtIndex(values, index, ySplitIndex, zSplitIndex);
                            tIPCurve.SetValueAsString(str, ipDepthIndex, index + 1, ipYArrayIndex, dlisCurveDepth);
                        }
                    }
                }
                else if (tIPCurve.CurveDataType == CurveDataType.Real)
                {
                    double[] doubleArray = dlisCurve.Data.ValuesAtIndex(values, ySplitIndex, zSplitIndex, new CheckForNullDelegate(this.checkForNull));
                    tIPCurve.SetXValues(ipDepthIndex, ipYArrayIndex, doubleArray);
                }
                else
                {
                    if (tIPCurve.CurveDataType != CurveDataType.Text)
                        return;
                    string[] stringArray = dlisCurve.Data.StringValuesAtIndex(values, ySplitIndex, zSplitIndex);
                    tIPCurve.SetXValuesAsStrings(ipDepthIndex, ipYArrayIndex, stringArray);
                }
            }
        }

        /// <summary>
        /// Queues one Job per split curve for the worker tasks instead of writing on the reading
        /// thread. With three or more real dimensions, the curve for (z = i, y = j) is at i * dim1
        /// + j, which matches the order from getCurveNamesInSplit. With two dimensions, each Y
        /// slice has its own curve and the caller's zSplitIndex is kept. Add blocks while 500 jobs
        /// are pending, which holds the reader back.
        /// </summary>
        private void splitAndLoadAsArray(CurveData curve, List<ICurve> curves, ValueList values, bool generatedByIP, int xDim, int yDim, int zSplitIndex, int yVal, double dlisCurveDepth, int index)
        {
            if (curve.Data.RealDimensionsIgnoringFinalIfOne.Count > 2)
            {
                int num1 = curve.Data.RealDimensionsIgnoringFinalIfOne[1];
                int num2 = curve.Data.RealDimensionsIgnoringFinalIfOne[2];
                for (int i = 0; i < num2; ++i)
                {
                    for (int j = 0; j < num1; ++j)
                    {
                        Curve curve1 = curves[i * num1 + j] as Curve;
                        this._jobs.Add(new Job(this, curve, dlisCurveDepth, values, curve1, generatedByIP, xDim, yDim, index, yVal, i, j));
                    }
                }
            }
            else
            {
                // With fewer than two real dimensions, nothing is queued for the row.
                if (curve.Data.RealDimensionsIgnoringFinalIfOne.Count <= 1)
                    return;
                int count = curve.Data.RealDimensionsIgnoringFinalIfOne[1];
                for (int index1 = 0; index1 < count; ++index1)
                {
                    Curve curve1 = curves[index1] as Curve;
                    this._jobs.Add(new Job(this, curve, dlisCurveDepth, values, curve1, generatedByIP, xDim, yDim, index, yVal, zSplitIndex, index1));
                }
            }
        }

        /// <summary>
        /// Called by the DLIS reader for every row. It turns the row index into a depth in the
        /// target set's units and skips rows outside the MDTop–MDBottom window. It then writes the
        /// row according to the action: single values, arrays or split slices, averages over
        /// SamplesPerSpacing rows, or element-by-element writes that leave nulls out. index is the
        /// target depth index shared with the reader: most branches look it up only when it is
        /// negative, and the array branches pass it to GetIndex by reference.
        /// </summary>
        private void rowReadDelegate(object sender, IRowReadEvent e, ref int index)
        {
            ReadProgressData progressData = e.ProgressData as ReadProgressData;
            CurveData dlisCurve = progressData.CurveData as CurveData;
            LoadAction load = (LoadAction)progressData.Action;
            ICurve ipDepthCurve = progressData.DepthCurve as ICurve;
            Curve tIPDepthCurve = ipDepthCurve as Curve;
            ICurve ipCurve = progressData.IPCurve as ICurve;
            Curve tIPCurve = ipCurve as Curve;
            int ipYDim = dlisCurve.Data.XDimension;
            int num1 = dlisCurve.Data.YDimension;
            double depth = 0.0;
            float wcfactor = 5f;
            int ySplitIndex = progressData.YSplitIndex;
            int zSplitIndex = progressData.ZSplitIndex;
            bool generatedByIP = progressData.GeneratedByIP;
            bool split = progressData.Split;
            // SplitByDimension rows are always written as split slices, even when the item's Split
            // flag is off.
            if (!split && load == LoadAction.SplitByDimension)
                split = true;
            // Once cancelled, rows are ignored without advancing RowIndex or the update counter.
            if (this.Cancelled)
                return;
            // Indexed channels take the depth at RowIndex and scale it by DepthMultiplier, so 1000
            // m becomes about 3280.84 when the set is in feet. Channels without an index are all
            // placed at MDTop, and NonIndexCurveCurrentIndex, advanced once per row, is used as
            // the depth index instead.
            if (progressData.HasIndex)
            {
                depth = dlisCurve.Data.DepthAtIndex(progressData.RowIndex);
                depth *= progressData.DepthMultiplier;
            }
            else
            {
                depth = progressData.MDTop;
                ++progressData.NonIndexCurveCurrentIndex;
            }
            // Non-indexed channels always pass. Indexed rows must lie in the window widened by
            // 0.01 at each end, so a depth of 999.995 still counts for an MDTop of 1000.
            if (depth + 0.01 >= progressData.MDTop && depth - 0.01 <= progressData.MDBottom || !progressData.HasIndex)
            {
                // The depth-match tolerance given to GetIndex is a fifth of the DLIS spacing: a
                // spacing of 0.5 gives 0.1.
                float epsilon = (float)((double)dlisCurve.Data.Spacing / (double)wcfactor);
                if (load == LoadAction.LoadCurve)
                {
                    if (progressData.HasIndex)
                    {
                        if (index < 0)
                            index = tIPDepthCurve.GetIndex(depth, true, epsilon);
                    }
                    else
                        index = progressData.NonIndexCurveCurrentIndex;
                    // Single-value curves take element (0, 0) of the row; real values are passed
                    // through checkForNull first.
                    if (tIPCurve.CurveDataType == CurveDataType.Text)
                        tIPCurve.SetValueAsString(dlisCurve.Data.StringValueAtIndex((ValueList)e.Values, 0, 0, zSplitIndex), index, depth);
                    else
                        tIPCurve.SetValue(this.checkForNull(dlisCurve.Data.ValueAtIndex((ValueList)e.Values, 0, 0, zSplitIndex)), index, depth);
                    ++progressData.RowIndex;
                }
                else if (load == LoadAction.LoadCurveAsArray || load == LoadAction.SplitByDimension)
                {
                    // Array and split writes start from yVal -1 and let the array curve set index
                    // and yVal from the depth; for non-indexed channels the index is then replaced
                    // by the running counter.
                    int yVal = -1;
                    tIPCurve.GetIndex(depth, ref index, ref yVal, true, epsilon);
                    if (!progressData.HasIndex)
                        index = progressData.NonIndexCurveCurrentIndex;
                    // Only a SplitByDimension item that holds more than one split curve fans the
                    // row out to jobs; otherwise the row goes into the single target curve.
                    if (load == LoadAction.SplitByDimension && progressData.IPCurves.Count > 1)
                        this.splitAndLoadAsArray(dlisCurve, progressData.IPCurves, (ValueList)e.Values, generatedByIP, ipYDim, num1, zSplitIndex, yVal, depth, index);
                    else
                        this.loadAsArray(dlisCurve, tIPCurve, (ValueList)e.Values, generatedByIP, split, ipYDim, num1, ySplitIndex, zSplitIndex, yVal, depth, index);
                    ++progressData.RowIndex;
                }
                else if (dlisCurve.XDimension == tIPCurve.XDimension && dlisCurve.YDimension == 1 && tIPCurve.YDimension == 1)
                {
                    // Averaging branch, taken for the remaining actions when the DLIS and target X
                    // sizes agree and both have one Y column: SamplesPerSpacing consecutive rows
                    // are collapsed into one target sample.
                    if (index < 0)
                        index = tIPDepthCurve.GetIndex(depth, true, epsilon);
                    ++progressData.RowSubIndex;
                    // The per-element accumulators are created on the first row, one slot per X
                    // element.
                    if (progressData.SetAsAveragesNonNullValueCount.Count == 0)
                    {
                        for (int index1 = 0; index1 < dlisCurve.XDimension; ++index1)
                        {
                            progressData.SetAsAveragesNonNullValueCount.Add(0);
                            progressData.SetAsAveragesTotalValue.Add(0.0);
                        }
                        progressData.SetAsAveragesLastNonNullStringValue.Clear();
                    }
                    // Non-null real values are summed and counted per element; for text, the last
                    // non-empty string of each element is kept.
                    for (int index1 = 0; index1 < dlisCurve.XDimension; ++index1)
                    {
                        if (tIPCurve.CurveDataType == CurveDataType.Real)
                        {
                            double num2 = this.checkForNull(dlisCurve.Data.ValueAtIndex((ValueList)e.Values, index1, 0, zSplitIndex));
                            if (num2 != ImportSession.IPNullValue)
                            {
                                progressData.SetAsAveragesNonNullValueCount[index1] = progressData.SetAsAveragesNonNullValueCount[index1] + 1;
                                progressData.SetAsAveragesTotalValue[index1] = progressData.SetAsAveragesTotalValue[index1] + num2;
                            }
                        }
                        else
                        {
                            string str = dlisCurve.Data.StringValueAtIndex((ValueList)e.Values, index1, 0, zSplitIndex);
                            if (!string.IsNullOrEmpty(str))
                                progressData.SetAsAveragesLastNonNullStringValue[index1] = str;
                        }
                    }
                    // When a group is complete, each element gets its average and the accumulators
                    // are reset. With SamplesPerSpacing 4 and values 2, null, 4 and 6, the count
                    // is 3 and the total 12, so 4 is written. An element that was null in every
                    // row is written as 0.0, and a text element with no non-empty string is not
                    // written.
                    if (progressData.RowSubIndex == dlisCurve.SamplesPerSpacing)
                    {
                        for (int index1 = 0; index1 < dlisCurve.XDimension; ++index1)
                        {
                            if (tIPCurve.CurveDataType == CurveDataType.Real)
                            {
                                double num2 = 0.0;
                                if (progressData.SetAsAveragesNonNullValueCount[index1] > 0)
                                    num2 = progressData.SetAsAveragesTotalValue[index1] / (double)progressData.SetAsAveragesNonNullValueCount[index1];
                                tIPCurve.SetValue(num2, index, index1 + 1, 1, depth);
                            }
                            else if (tIPCurve.CurveDataType == CurveDataType.Text)
                            {
                                string str = null;
                                if (progressData.SetAsAveragesLastNonNullStringValue.TryGetValue(index1, out str))
                                    tIPCurve.SetValueAsString(str, index, index1 + 1, 1, depth);
                            }
                            progressData.SetAsAveragesNonNullValueCount[index1] = 0;
                            progressData.SetAsAveragesTotalValue[index1] = 0.0;
                        }
                        progressData.SetAsAveragesLastNonNullStringValue.Clear();
                        progressData.RowSubIndex = 0;
                        // RowIndex moves by a whole group only once the group is written, so every
                        // row of a group reads the depth of the group's first row.
                        progressData.RowIndex += dlisCurve.SamplesPerSpacing;
                    }
                }
                else
                {
                    // Fallback for all other cases: every element of the row is written
                    // separately, but nulls and empty strings are skipped, so values already in
                    // the curve, such as those NullCurve wrote, stay in place.
                    if (progressData.HasIndex)
                    {
                        if (index < 0)
                            index = tIPDepthCurve.GetIndex(depth, true, epsilon);
                    }
                    else
                        index = progressData.NonIndexCurveCurrentIndex;
                    for (int index1 = 0; index1 < ipYDim; ++index1)
                    {
                        for (int index2 = 0; index2 < num1; ++index2)
                        {
                            if (tIPCurve.CurveDataType == CurveDataType.Real)
                            {
                                double num2 = this.checkForNull(dlisCurve.Data.ValueAtIndex((ValueList)e.Values, index1, index2, zSplitIndex));
                                if (num2 != ImportSession.IPNullValue)
                                    tIPCurve.SetValue(num2, index, index1 + 1, index2 + 1, depth);
                            }
                            else if (tIPCurve.CurveDataType == CurveDataType.Text)
                            {
                                string str = dlisCurve.Data.StringValueAtIndex((ValueList)e.Values, index1, index2, zSplitIndex);
                                if (!string.IsNullOrEmpty(str))
                                    tIPCurve.SetValueAsString(str, index, index1 + 1, index2 + 1, depth);
                            }
                        }
                    }
                    // Here RowIndex advances by SamplesPerSpacing, not by one.
                    progressData.RowIndex += dlisCurve.SamplesPerSpacing;
                }
            }
            else
                ++progressData.RowIndex;
            // On every 251st call, the message loop is pumped and Cancelled is refreshed from the
            // wait dialog, then the counter starts again from zero.
            ++progressData.UpdateCounter;
            if (progressData.UpdateCounter <= 250)
                return;
            Application.DoEvents();
            if (LoadQueue.UseCrappyWaitMesDialog)
            {
                this.Cancelled = Waitmes.Units.Waitmes.WaitMessage().Cancel;
            }
            progressData.UpdateCounter = 0;
        }

        /// <summary>
        /// Finds the short unit symbol from a given unit string.
        /// </summary>
        /// <param name="units"></param>
        /// <returns></returns>
        public static string SymbolFromString(string units)
        {
            // Resolves a unit string within the length category and returns its symbol, except
            // that a result equal to the Feet unit is reported as "ft".
            Unit unitFromString = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(units, (Unit)UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet));
            if (unitFromString == UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet))
                return "ft";
            return unitFromString.Symbol;
        }

        public static string UnitSymbolFromString(string units)
        {
            // Same lookup as SymbolFromString, but without the Feet special case.
            Unit unitFromString = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(units, (Unit)UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet));
            
            return unitFromString.Symbol;
        }

        /// <summary>
        /// Finds the unit name from a given unit string.
        /// </summary>
        /// <param name="units"></param>
        /// <returns></returns>
        public static string UnitFromString(string units)
        {
            return ImportSession.unitFromString(units);
        }

        /// <summary>
        /// Finds the multiplier for converting between units.
        /// </summary>
        /// <param name="from">The from unit.</param>
        /// <param name="to">The to unit.</param>
        /// <returns></returns>
        public static double UnitMultiplier(string from, string to)
        {
            // Returns how many target units equal one source unit: it puts 1 into a Scalar in the
            // source unit and reads it back after switching to the target unit, so metres to feet
            // gives about 3.2808. Only length-to-length and time-to-time pairs convert; an empty
            // source, or any other pair, gives 1.
            double num = 1.0;
            if (from != "")
            {
                Unit unitFromString1 = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(from, (Unit)UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet));
                Unit unitFromString2 = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(to, (Unit)UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet));
                if (unitFromString1.Category.Type == UnitCatalogue.UnitCategories.Length)
                {
                    if (unitFromString2.Category.Type == UnitCatalogue.UnitCategories.Length)
                        num = new Scalar(unitFromString1, num)
                        {
                            Unit = (Unit)unitFromString2
                        }.Value;
                }
                else if (unitFromString1.Category.Type == UnitCatalogue.UnitCategories.Time && unitFromString2.Category.Type == UnitCatalogue.UnitCategories.Time)
                    num = new Scalar(unitFromString1, num)
                    {
                        Unit = (Unit)unitFromString2
                    }.Value;
            }
            return num;
        }

        /// <summary>
        /// Returns the first non-null wellbore in the global list, or null.
        /// </summary>
        private IWell findFirstValidWell(BasedList<Wellbore> wells)
        {
            foreach (Wellbore well in (IEnumerable<Wellbore>)wells)
            {
                if (well != null)
                    return (IWell)well;
            }
            return null;
        }

        /// <summary>
        /// Starts the IP environment for loading a DLIS file.
        /// </summary>
        /// <returns></returns>
        public bool InitializeIP()
        {
            // Returns true only when a non-null well is found and that well has a database. The
            // global events are hooked whenever Globals.Well exists, even when this check fails.
            bool flag = false;
            if (Globals.Well != null)
            {
                IWell validWell = this.findFirstValidWell(Globals.Well);
                if (validWell != null)
                {
                    this.database = validWell.Database;
                    if (this.database != null)
                        flag = true;
                }
                this.hookGlobalEvents();
            }
            return flag;
        }

        /// <summary>
        /// Opens the UI for creating a new well.
        /// </summary>
        /// <returns></returns>
        public static bool NewWellDialog()
        {
            // Opens the create-well form through the view manager with a single null argument; the
            // form's result is unboxed to bool, so a non-bool result throws.
            return (bool)ViewManager.StartForm("FENVITEC.IP.UI.WinForms.WellManagement.CreateNewWellForm, FENVITEC.IP.UI", "CreateWell", new object[1]);
        }

        /// <summary>
        /// Opens the UI for creating a new well with the given parameters.
        /// </summary>
        /// <param name="wellName">The well name.</param>
        /// <param name="topDepth">The top depth.</param>
        /// <param name="bottomDepth">The bottom depth.</param>
        /// <param name="step">The step.</param>
        /// <param name="units">The units.</param>
        /// <returns></returns>
        public static bool NewWellDialog(string wellName, double topDepth, double bottomDepth, double step, string units)
        {
            // Opens the same form with the well values filled in, passed in the order that the
            // "NewWell" entry point receives them.
            return (bool)ViewManager.StartForm("FENVITEC.IP.UI.WinForms.WellManagement.CreateNewWellForm, FENVITEC.IP.UI", "NewWell", new object[6]
            {
        null,
        wellName,
        topDepth,
        bottomDepth,
        step,
        units
            });
        }

        /// <summary>
        /// Checks that the given parameters would be valid to create a new well.
        /// </summary>
        /// <param name="topDepth">The top depth.</param>
        /// <param name="bottomDepth">The bottom depth.</param>
        /// <param name="step">The step.</param>
        /// <param name="units">The units.</param>
        /// <param name="wellType">Indicates the type of wellbore to create.</param>
        /// <param name="reasonInvalid">The reason why the parameters are invalid.</param>
        /// <returns></returns>
        public static bool ValidateDepthCurve(double topDepth, double bottomDepth, double step, string units, WellType wellType, ref string reasonInvalid)
        {
            // The checks run in a fixed order, and the first failure sets reasonInvalid: time-log
            // licence, unit category, step size, equal top and bottom, and finally the point
            // count.
            reasonInvalid = "";
            bool flag1 = false;
            bool flag2 = false;
            Unit units1 = ImportSession.getUnits(units);
            if (units1 != null)
            {
                flag1 = units1.Category.Type == UnitCatalogue.UnitCategories.Time;
                flag2 = units1.Category.Type == UnitCatalogue.UnitCategories.Length;
            }
            bool flag3 = wellType == WellType.TimeLog;
            // For DayTime units, the step is divided by 86400 (seconds per day) before points are
            // counted, and a much smaller minimum step applies.
            bool aIgnoreCase = string.Equals(units, UnitCatalogue.UnitTypes.DayTime.ToString(), StringComparison.InvariantCultureIgnoreCase);
            double num1 = aIgnoreCase ? 1.1574074074074075E-10 : 1E-05;
            // Upper limit on points per curve: 32,000,000 for time-log wells and 3,000,000
            // otherwise.
            uint num2 = (uint)(flag3 ? 32000000 : 3000000);
            // Number of samples, counting both ends. A top of 1000, bottom of 2000 and step of 0.5
            // give 2000 intervals plus 1, so 2001 points. A DayTime range of one day with step 60
            // gives 1 / (60 / 86400) = 1440 intervals, so 1441 points.
            uint num3 = (uint)Math.Round(Math.Abs((bottomDepth - topDepth) / (aIgnoreCase ? step / 86400.0 : step))) + 1U;
            // Time-log wells need a licence checked out from the licence service; a missing
            // service counts as no licence.
            if (flag3)
            {
                ITODLicenseValidation service = ServiceContainer.Instance.GetService<ITODLicenseValidation>();
                if (service == null || !service.CheckoutTODLicense(false))
                {
                    reasonInvalid = "No Chrono Log license is available. You can not use Date Time wells !";
                    return false;
                }
            }
            // A time-log well passes this check whatever its units, which matters because
            // "DateTime" resolves to no unit at all.
            if (!flag2 && !flag1 && !flag3)
            {
                reasonInvalid = "Units must be either depth or time.";
                return false;
            }
            // A zero step passes this check; CreateWell and ExtendWell then use 0.5.
            if (step != 0.0 && step < num1)
            {
                reasonInvalid = "Step is too small.";
                return false;
            }
            if (topDepth == bottomDepth)
            {
                reasonInvalid = "Top and Bottom depths are the same.";
                return false;
            }
            if (num3 > num2)
            {
                reasonInvalid = string.Format("Maximum number of data points per curve is {0:0,0}", num2);
                return false;
            }
            if (num3 >= 1U)
                return true;
            reasonInvalid = "Cannot size the curve please check top and bottom values.";
            return false;
        }

        /// <summary>
        /// Creates a new well with the given parameters.
        /// </summary>
        /// <param name="wellName">The well name.</param>
        /// <param name="company">The company.</param>
        /// <param name="field">The field.</param>
        /// <param name="topDepth">The top depth.</param>
        /// <param name="bottomDepth">The bottom depth.</param>
        /// <param name="step">The step.</param>
        /// <param name="units">The units.</param>
        /// <param name="reasonInvalid">The reason why the parameters are invalid.</param>
        /// <returns></returns>
        public static IWell CreateWell(string wellName, string company, string field, double topDepth, double bottomDepth, double step, string units, ref string reasonInvalid)
        {
            IWell iwell = null;
            // Date-time or day units make a time-log well, validated as such; any other units are
            // validated as a directional well.
            bool isDateTimeOrDaysUnit = DLISUtils.IsDateTimeOrDaysUnit(units);
            if (ImportSession.ValidateDepthCurve(topDepth, bottomDepth, step, units, isDateTimeOrDaysUnit ? WellType.TimeLog : WellType.Directional, ref reasonInvalid))
            {
                // The new well is read through the focused well number straight after creation,
                // and the finally block then puts back the number saved here, even if creation
                // throws.
                int num = (int)Globals.FocusWn;
                try
                {
                    if (CurvesGlobalMethods.CreateNewWell(false, wellName.Trim()))
                        iwell = (IWell)Globals.Well[(int)Globals.FocusWn];
                }
                finally
                {
                    Globals.FocusWn = (FocussedWellNumber)num;
                }
                if (iwell != null)
                {
                    Wellbore wellbore = iwell as Wellbore;
                    wellbore.Wellname = wellName.Trim();
                    if (wellbore.Company.Trim() == "")
                        wellbore.Company = company.Trim();
                    if (wellbore.Field.Trim() == "")
                        wellbore.Field = field.Trim();
                    // A blank Location is filled from the field value, not from a separate
                    // location.
                    if (wellbore.Location.Trim() == "")
                        wellbore.Location = field.Trim();
                    wellbore.IsTODWell = isDateTimeOrDaysUnit;
                    // A step of 0 becomes 0.5 for the new depth curve.
                    if (step == 0.0)
                        wellbore.NewDepthCurve(units, 0.5f, topDepth, bottomDepth);
                    else
                        wellbore.NewDepthCurve(units, (float)step, topDepth, bottomDepth);
                    if (ServiceContainer.Instance.GetService<IStatusInfo>() != null)
                        ServiceContainer.Instance.GetService<IStatusInfo>().SetInfo(2, "Well : " + wellName.Trim() + " created successfully");
                }
            }
            return iwell;
        }

        /// <summary>
        /// Extends the well depth range if required.
        /// </summary>
        /// <param name="well">The well.</param>
        /// <param name="wellName">The well name.</param>
        /// <param name="company">The company.</param>
        /// <param name="field">The field.</param>
        /// <param name="topDepth">The top depth.</param>
        /// <param name="bottomDepth">The bottom depth.</param>
        /// <param name="step">The step.</param>
        /// <param name="units">The units.</param>
        /// <returns></returns>
        public static bool ExtendWell(IWell well, string wellName, string company, string field, double topDepth, double bottomDepth, double step, string units)
        {
            bool flag = false;
            // A well without a default depth curve first gets one. Its name, company, field and
            // location are filled in only when the well name is blank.
            if (well.DefaultCurveSet.DepthCurve == null)
            {
                Wellbore wellbore = well as Wellbore;
                if (wellbore.Wellname.Trim() == "")
                {
                    wellbore.Wellname = wellName.Trim();
                    if (wellbore.Company.Trim() == "")
                        wellbore.Company = company.Trim();
                    if (wellbore.Field.Trim() == "")
                        wellbore.Field = field.Trim();
                    if (wellbore.Location.Trim() == "")
                        wellbore.Location = field.Trim();
                }
                bool aIgnoreCase = string.Equals(units, UnitCatalogue.UnitTypes.DayTime.ToString(), StringComparison.InvariantCultureIgnoreCase);
                bool flag1 = units == "DateTime";
                // The well is time-based when it already is, when a new well gets DayTime units,
                // or when the units are "DateTime". For the two unit cases, the step is multiplied
                // by secondsPerDay and rounded to 4 places, so 1/86400 becomes 1.0. A resulting 0
                // becomes 0.5.
                if (well.IsTODWell || well.WellStatus == WellStatus.New && aIgnoreCase || flag1)
                {
                    well.IsTODWell = true;
                    double num = aIgnoreCase || flag1 ? Math.Round(step * (double)ImportSession.secondsPerDay, 4) : step;
                    wellbore.NewDepthCurve("Date Time", num == 0.0 ? 0.5f : (float)num, topDepth, bottomDepth);
                }
                else
                    wellbore.NewDepthCurve(units, step == 0.0 ? 0.5f : (float)step, topDepth, bottomDepth);
            }
            // Widens the default set to cover the requested range without shrinking it, and keeps
            // its spacing: a set spanning 1000–2000 and a request for 900–1500 give 900–2000.
            // ChangeDepths is called even when nothing changes, and its result is returned.
            ICurveSet curveSet = well.DefaultCurveSet.DepthCurve.CurveSet;
            if (curveSet != null)
            {
                ICurve depthCurve = curveSet.DepthCurve;
                double topDepth1 = depthCurve.TopDepth;
                if (topDepth < depthCurve.TopDepth)
                    topDepth1 = topDepth;
                double bottomDepth1 = depthCurve.BottomDepth;
                if (bottomDepth > depthCurve.BottomDepth)
                    bottomDepth1 = bottomDepth;
                flag = curveSet.ChangeDepths(topDepth1, bottomDepth1, curveSet.Spacing);
            }
            return flag;
        }

        /// <summary>
        /// Creates a new curve set with the given parameters.
        /// </summary>
        /// <param name="well">The well.</param>
        /// <param name="shortName">The short name of the curve set.</param>
        /// <param name="topDepth">The top depth.</param>
        /// <param name="bottomDepth">The bottom depth.</param>
        /// <param name="step">The step.</param>
        /// <param name="units">The units.</param>
        /// <returns></returns>
        public static ICurveSet CreateSet(IWell well, string shortName, double topDepth, double bottomDepth, double step, string units)
        {
            ICurveSet iCurveSet = null;
            Wellbore wellbore = well as Wellbore;
            // "Default", in any case, returns the well's default curve set without touching its
            // depths.
            if (string.Compare(shortName, "Default", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iCurveSet = wellbore.CurveSets[wellbore.DefCrvSetNum];
            }
            else
            {
                // A positive step creates a set with the step and range applied; for "Date Time"
                // units the step is first divided by secondsPerDay, so 60 becomes 60/86400. A zero
                // or negative step creates the set with the flag true and sets no range.
                if (step > 0.0)
                {
                    iCurveSet = wellbore.NewCurveSet(shortName, false);
                    if (string.Compare(units, "Date Time", true) == 0)
                        step *= 1.0 / (double)ImportSession.secondsPerDay;
                    iCurveSet.ChangeDepths(topDepth, bottomDepth, step);
                }
                else
                    iCurveSet = wellbore.NewCurveSet(shortName, true);
            }
            return iCurveSet;
        }

        /// <summary>
        /// Opens the curve set with the given short name.
        /// </summary>
        /// <param name="well">The well.</param>
        /// <param name="shortName">The curve set short name.</param>
        /// <returns></returns>
        public static ICurveSet OpenSet(IWell well, string shortName)
        {
            ICurveSet iCurveSet = null;
            Wellbore wellbore = well as Wellbore;
            // "Default" gives the default set; any other name gives the first set whose display
            // name matches ignoring case, or null.
            if (string.Compare(shortName, "Default", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iCurveSet = wellbore.CurveSets[wellbore.DefCrvSetNum];
            }
            else
            {
                foreach (ICurveSet curveSet in (IEnumerable<ICurveSet>)wellbore.CurveSets)
                {
                    if (string.Compare(curveSet.DisplayName, shortName, true) == 0)
                    {
                        iCurveSet = curveSet;
                        break;
                    }
                }
            }
            return iCurveSet;
        }

        /// <summary>
        /// Extends the curve set depth range if required.
        /// </summary>
        /// <param name="well">The well.</param>
        /// <param name="shortName">The short name of the curve set.</param>
        /// <param name="topDepth">The top depth.</param>
        /// <param name="bottomDepth">The bottom depth.</param>
        /// <param name="step">The step.</param>
        /// <returns></returns>
        public static ICurveSet ExtendSet(IWell well, string shortName, double topDepth, double bottomDepth, double step)
        {
            ICurveSet iCurveSet = null;
            Wellbore wellbore = well as Wellbore;
            if (string.Compare(shortName, "Default", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iCurveSet = wellbore.CurveSets[wellbore.DefCrvSetNum];
            }
            else
            {
                foreach (ICurveSet curveSet in (IEnumerable<ICurveSet>)wellbore.CurveSets)
                {
                    if (string.Compare(curveSet.DisplayName, shortName, true) == 0)
                    {
                        iCurveSet = curveSet;
                        break;
                    }
                }
            }
            // Unlike ExtendWell, the set is changed only when the request lies more than 0.01
            // outside its current range, and the range never shrinks. Returns the set, or null
            // when no set has that name.
            if (iCurveSet != null)
            {
                ICurve depthCurve = iCurveSet.DepthCurve;
                bool flag = false;
                double topDepth1 = depthCurve.TopDepth;
                if (topDepth < depthCurve.TopDepth - 0.01)
                {
                    flag = true;
                    topDepth1 = topDepth;
                }
                double bottomDepth1 = depthCurve.BottomDepth;
                if (bottomDepth > depthCurve.BottomDepth + 0.01)
                {
                    flag = true;
                    bottomDepth1 = bottomDepth;
                }
                if (flag)
                    iCurveSet.ChangeDepths(topDepth1, bottomDepth1, iCurveSet.Spacing);
            }
            return iCurveSet;
        }

        /// <summary>
        /// Gets a list of IA corrections that were applied to the DLIS file.
        /// </summary>
        /// <param name="file">The DLIS logical file.</param>
        /// <returns></returns>
        public static List<string> GetIACorrectionsApplied(LogicalFileData file)
        {
            // Collects the distinct correction names from every parameter mapped to the log
            // attribute "IAHIST". Values are split on commas and trimmed, and empty entries and
            // "CenterReProjection" are dropped; "A, B,A" gives A and B. The attribute
            // configuration service must be registered.
            List<string> stringList = new List<string>();
            IAttributeConfigurationService service = ServiceContainer.Instance.GetServiceThrowIfMissing<IAttributeConfigurationService>();
            for (int paramNumber = 0; paramNumber < file.Data.ParameterCount; ++paramNumber)
            {
                string str1 = file.Data.ParameterName(paramNumber).Trim().ToUpper();
                uint origin = file.Data.ParameterOrigin(paramNumber);
                string attributeValue = file.Data.ParameterValueAsString(str1, origin);
                string mappedLogAttribute = service.GetMappedLogAttribute(str1);
                // A whole value that is already in the list is skipped before it is split.
                if (mappedLogAttribute.Equals("IAHIST") && !string.IsNullOrEmpty(attributeValue) && !stringList.Contains(attributeValue))
                {
                    string[] strArray = attributeValue.Split(new char[1]
                    {
            ','
                    });
                    if (strArray.Length > 0)
                    {
                        for (int index = 0; index < strArray.Length; ++index)
                        {
                            string str2 = strArray[index].Trim();
                            if (!string.IsNullOrEmpty(str2) && !stringList.Contains(str2) && !str2.Equals("CenterReProjection"))
                                stringList.Add(str2);
                        }
                    }
                }
            }
            return stringList;
        }

        /// <summary>
        /// Loads the given header parameters.
        /// </summary>
        /// <param name="file">The DLIS logical file.</param>
        /// <param name="loadHeaderParameters">Specifies the way to load the header parameters.</param>
        /// <returns></returns>
        public static bool LoadParameters(LogicalFileData file, AppConstants.DataLoading.LoadHeaderParameters loadHeaderParameters)
        {
            bool flag = false;
            if (file != null && file.Well != null)
            {
                Wellbore wellbore = file.Well as Wellbore;
                IAttributeConfigurationService service = ServiceContainer.Instance.GetServiceThrowIfMissing<IAttributeConfigurationService>();
                // For each DLIS parameter, writes the log attribute for its run and, when the
                // parameter is also mapped to a well attribute, that well attribute too. Parameter
                // names are trimmed and upper-cased before mapping.
                for (int paramNumber = 0; paramNumber < file.Data.ParameterCount; ++paramNumber)
                {
                    string str = file.Data.ParameterName(paramNumber).Trim().ToUpper();
                    uint origin = file.Data.ParameterOrigin(paramNumber);
                    string attributeValue = file.Data.ParameterValueAsString(str, origin);
                    string mappedLogAttribute = service.GetMappedLogAttribute(str);
                    int runNumber;
                    // An origin whose run number cannot be found, or lies outside 1 to 25, uses
                    // run 1.
                    if (!ImportSession.TryGetRunNumber(file, origin, out runNumber))
                        runNumber = 1;
                    bool flag1 = false;
                    // UseDataValues always overwrites; otherwise the log attribute is written only
                    // while it is blank for that run.
                    if (loadHeaderParameters == AppConstants.DataLoading.LoadHeaderParameters.UseDataValues)
                        flag1 = true;
                    else if (string.IsNullOrWhiteSpace(wellbore.get_LogAttribute(mappedLogAttribute, runNumber)))
                        flag1 = true;
                    if (flag1)
                        wellbore.set_LogAttribute(mappedLogAttribute, runNumber, attributeValue);
                    string mappedWellAttribute = service.GetMappedWellAttribute(str);
                    if (!string.IsNullOrWhiteSpace(mappedWellAttribute))
                    {
                        TWellAttribute twellAttribute = WellAttributeEquiv.DecodeName(mappedWellAttribute);
                        // A well attribute is written when it is blank or under UseDataValues. For
                        // the four coordinate cases under UseDefaultOnly, this is replaced by a
                        // check that the stored coordinate is still 0.
                        bool useDataValue = string.IsNullOrWhiteSpace(((Wellbore)wellbore).get_WellAttribute(mappedWellAttribute));
                        if (loadHeaderParameters == AppConstants.DataLoading.LoadHeaderParameters.UseDataValues)
                            useDataValue = true;
                        switch (twellAttribute)
                        {
                            case TWellAttribute.eLongitude:
                                if (loadHeaderParameters == AppConstants.DataLoading.LoadHeaderParameters.UseDefaultOnly)
                                    useDataValue = wellbore.LocationInfo.X == 0.0;
                                double result1;
                                // Plain X and Y values are parsed with the invariant culture, so
                                // "12.5" is read with a dot whatever the machine settings. Values
                                // that do not parse are ignored, and the other coordinate and the
                                // grid datum are kept.
                                if (useDataValue && double.TryParse(attributeValue, NumberStyles.Float, CultureInfo.InvariantCulture, out result1))
                                {
                                    wellbore.LocationInfo.UpdateXY(result1, wellbore.LocationInfo.Y, wellbore.LocationInfo.GridDatumId);
                                    continue;
                                }
                                continue;
                            case TWellAttribute.eLatitude:
                                if (loadHeaderParameters == AppConstants.DataLoading.LoadHeaderParameters.UseDefaultOnly)
                                    useDataValue = wellbore.LocationInfo.Y == 0.0;
                                double result2;
                                if (useDataValue && double.TryParse(attributeValue, NumberStyles.Float, CultureInfo.InvariantCulture, out result2))
                                {
                                    wellbore.LocationInfo.UpdateXY(wellbore.LocationInfo.X, result2, wellbore.LocationInfo.GridDatumId);
                                    continue;
                                }
                                continue;
                            case TWellAttribute.eLatitudeDMSorDD:
                                if (!string.IsNullOrEmpty(attributeValue))
                                {
                                    if (loadHeaderParameters == AppConstants.DataLoading.LoadHeaderParameters.UseDefaultOnly)
                                        useDataValue = wellbore.LocationInfo.Latitude == 0.0;
                                    if (useDataValue)
                                    {
                                        // DMS-or-decimal values are normalised to a DMS string and
                                        // then converted to decimal degrees. An empty formatted
                                        // result writes nothing, and the longitude and geographic
                                        // datum already stored are kept.
                                        string str1 = Misc.Units.Misc.GetCoordinateHelper().FormatCoordinateAsDMS(attributeValue, true).Trim();
                                        if (!string.IsNullOrEmpty(str1))
                                        {
                                            var locationInfo = wellbore.LocationInfo;
                                            double? nullable = new double?(wellbore.LocationInfo.Longitude);
                                            double ddValueFromDmsValue = Misc.Units.Misc.GetCoordinateHelper().GetDDValueFromDMSValue(str1);
                                            string geographicDatumId = wellbore.LocationInfo.GeographicDatumId;
                                            locationInfo.UpdateLongLat(nullable, new double?(ddValueFromDmsValue), geographicDatumId);
                                            continue;
                                        }
                                        continue;
                                    }
                                    continue;
                                }
                                continue;
                            case TWellAttribute.eLongitudeDMSorDD:
                                if (!string.IsNullOrEmpty(attributeValue))
                                {
                                    if (loadHeaderParameters == AppConstants.DataLoading.LoadHeaderParameters.UseDefaultOnly)
                                        useDataValue = wellbore.LocationInfo.Longitude == 0.0;
                                    if (useDataValue)
                                    {
                                        string str1 = Misc.Units.Misc.GetCoordinateHelper().FormatCoordinateAsDMS(attributeValue, false).Trim();
                                        if (!string.IsNullOrEmpty(str1))
                                        {
                                            var locationInfo = wellbore.LocationInfo;
                                            double ddValueFromDmsValue = Misc.Units.Misc.GetCoordinateHelper().GetDDValueFromDMSValue(str1);
                                            double? nullable = new double?(wellbore.LocationInfo.Latitude);
                                            string geographicDatumId = wellbore.LocationInfo.GeographicDatumId;
                                            locationInfo.UpdateLongLat(new double?(ddValueFromDmsValue), nullable, geographicDatumId);
                                            continue;
                                        }
                                        continue;
                                    }
                                    continue;
                                }
                                continue;
                            case TWellAttribute.eCoordinateProjection:
                                if (useDataValue)
                                {
                                    // The projection name is resolved through the coordinate
                                    // conversion service, and the Id of the display object is
                                    // stored as text; if the service is missing, this throws.
                                    string str1 = ServiceContainer.Instance.GetService<ICoordinateConversionService>().ObtainCoordinateReferenceSystemDisplayObjectByName(attributeValue, true).Id.ToString();
                                    if (!string.IsNullOrEmpty(str1))
                                    {
                                        wellbore.set_WellAttribute(mappedWellAttribute, str1);
                                        continue;
                                    }
                                    continue;
                                }
                                continue;
                            case TWellAttribute.eGridDatum:
                                if (useDataValue)
                                {
                                    string str1 = ServiceContainer.Instance.GetService<ICoordinateConversionService>().ObtainCoordinateReferenceSystemDisplayObjectByName(attributeValue, true).Id.ToString();
                                    if (!string.IsNullOrEmpty(str1))
                                    {
                                        wellbore.LocationInfo.UpdateXY(wellbore.LocationInfo.X, wellbore.LocationInfo.Y, str1);
                                        continue;
                                    }
                                    continue;
                                }
                                continue;
                            // eNULL and every unlisted attribute store the raw parameter text.
                            case TWellAttribute.eNULL:
                                if (useDataValue)
                                {
                                    wellbore.set_WellAttribute(mappedWellAttribute, attributeValue);
                                    continue;
                                }
                                continue;
                            default:
                                if (useDataValue)
                                {
                                    wellbore.set_WellAttribute(mappedWellAttribute, attributeValue);
                                    continue;
                                }
                                continue;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Chooses the run number from one of three sources. When the global option is set, it is
        /// the file sequence; when the file provides run numbers, it is the origin's "RUN"
        /// parameter; otherwise the static table gives each new origin of a file the number after
        /// the highest already used. With RunNumberStart 2, origins 5, 7 and 5 get 2, 3 and 2.
        /// Returns true only for a number from 1 to 25.
        /// </summary>
        private static bool TryGetRunNumber(LogicalFileData file, uint origin, out int runNumber)
        {
            if (GlobalOptions.UseFileSequenceAsRunNo)
            {
                string sequence = file.Sequence;
                // A failed parse leaves runNumber at 0 and returns false.
                if (!int.TryParse(sequence, out runNumber))
                    return false;
            }
            else if (file.RunNumberFromFile)
            {
                string str = file.Data.ParameterValueAsString("RUN", origin).Trim();
                // The RUN text is passed through GetObviousNumbers and then StripOutNonNumeric
                // before parsing.
                if (!int.TryParse(ImportUtils.StripOutNonNumeric(ImportUtils.GetObviousNumbers(str)), out runNumber))
                    return false;
            }
            else if (ImportSession.lastRunNumber.ContainsKey(file))
            {
                Dictionary<uint, int> keyValuePairs = ImportSession.lastRunNumber[file];
                if (keyValuePairs.ContainsKey(origin))
                    runNumber = keyValuePairs[origin];
                else
                {
                    // A new origin gets the highest number so far plus one, and the number is
                    // stored so later parameters from that origin reuse it.
                    runNumber = keyValuePairs.Values.Max() + 1;
                    ImportSession.lastRunNumber[file].Add(origin, runNumber);
                }
            }
            else
            {
                // The first origin seen for a file starts at RunNumberStart and opens the file's
                // entry in the table.
                runNumber = file.RunNumberStart;
                ImportSession.lastRunNumber.Add(file, new Dictionary<uint, int>()
        {
          {
            origin,
            runNumber
          }
        });
            }
            return runNumber >= 1 && runNumber <= 25;
        }

        /// <summary>
        /// Prepares the curves for loading by appropriately configuring them in the database.
        /// </summary>
        /// <param name="curveItems">The curve items.</param>
        /// <param name="onProgress">The progress event.</param>
        public void PrepareCurves(List<LoadItem> curveItems, ProgressEvent onProgress)
        {
            // Prepares items in order and reports one step of progress for each; once Cancelled is
            // set, the remaining items are skipped without reporting progress.
            foreach (LoadItem curveItem in curveItems)
            {
                if (!this.Cancelled)
                {
                    this.prepareCurve(curveItem);
                    if (onProgress != null)
                        onProgress(this, 1.0);
                }
            }
        }

        /// <summary>
        /// One split slice of one row for one target curve, held so a worker can write it later;
        /// OuterIndex is passed to loadAsArray as the Z index and InnerIndex as the Y index.
        /// </summary>
        class Job
        {
            ImportSession _parent;

            public int OuterIndex { get; private set; }

            public int InnerIndex { get; private set; }

            public ValueList Values { get; private set; }

            public bool GeneratedByFenleVex { get; private set; }

            public Curve Curve { get; private set; }

            public CurveData Data { get; private set; }

            public int XDimension { get; private set; }

            public int YDimension { get; private set; }

            public double Depth { get; private set; }

            public int Index { get; private set; }

            public int YIndex { get; private set; }

            public Job(ImportSession session, CurveData data, double depth, ValueList values, Curve curve, bool ipGenerated, int xSize, int ySize, int index, int yIndex, int i, int j)
            {
                _parent = session;
                Data = data;
                Depth = depth;
                Values = values;
                Curve = curve;
                GeneratedByFenleVex = ipGenerated;
                XDimension = xSize;
                YDimension = ySize;
                Index = index;
                YIndex = yIndex;
                OuterIndex = i;
                InnerIndex = j;
            }

            public void Run()
            {
                // After any job has failed, the remaining jobs skip their work, so the queue still
                // drains quickly.
                if (_parent._errorCount > 0)
                    return;
                try
                {
                    _parent.loadAsArray(Data, Curve, Values, GeneratedByFenleVex, true, XDimension, YDimension, InnerIndex, OuterIndex, YIndex, Depth, Index);
                }
                catch (Exception ex)
                {
                    // The failure is kept for JoinWorkers, which rethrows all of them together
                    // after the read.
                    _parent._exceptions.Enqueue(ex);
                    Interlocked.Increment(ref _parent._errorCount);
                }
            }
        }

        /// <summary>
        /// Runs on a pool task, taking and running jobs until it meets the null sentinel.
        /// </summary>
        class Worker
        {
            ImportSession _session;

            public Worker(ImportSession session)
            {
                _session = session;
            }

            public void Run()
            {
                while (true)
                {
                    // Take blocks until a job is available; _jobs is read again on each pass, so a
                    // Worker kept from an earlier load uses the collection made by the latest
                    // StartWorkers.
                    Job job = _session._jobs.Take();
                    if (job == null)
                    {
                        // The sentinel is put back so every other worker also sees it and stops,
                        // because JoinWorkers adds it only once.
                        _session._jobs.Add(null);
                        return;
                    }

                    job.Run();
                }
            }
        }

        /// <summary>
        /// Worker objects are created once and reused for every load.
        /// </summary>
        private Worker[] _workers;
        /// <summary>
        /// One task per worker, replaced by each StartWorkers and cleared by JoinWorkers.
        /// </summary>
        private Task[] _tasks;
        /// <summary>
        /// Replaced by a bounded queue in StartWorkers; a null entry is the stop signal.
        /// </summary>
        private BlockingCollection<Job> _jobs = new BlockingCollection<Job>();
        /// <summary>
        /// Job failures of the current load, replaced in StartWorkers and read by JoinWorkers.
        /// </summary>
        private ConcurrentQueue<Exception> _exceptions = new ConcurrentQueue<Exception>();

        private void StartWorkers()
        {
            if (_workers == null)
            {
                // One worker per processor beyond the first, leaving a core for the reading
                // thread. On a single-processor machine one worker is still started, so that
                // queued jobs are always taken.
                _workers = new Worker[Math.Max(1, Environment.ProcessorCount - 1)];
                for (int i = 0; i < _workers.Length; i++)
                    _workers[i] = new Worker(this);
            }

            // Each load gets a fresh bounded queue: while 500 jobs are pending, the reading thread
            // blocks in Add until workers catch up. This also leaves the previous load's sentinel
            // behind in the old queue.
            _jobs = new BlockingCollection<Job>(500);
            _exceptions = new ConcurrentQueue<Exception>();
            // Clears earlier failures so jobs of this load are not skipped.
            Interlocked.Exchange(ref _errorCount, 0);
            _tasks = new Task[_workers.Length];

            int index = 0;
            foreach (Worker worker in _workers)
            {
                var localWorker = worker;
                // Each worker runs on its own pool task, captured through a local copy.
                _tasks[index++] = Task.Run(() => { localWorker.Run(); });
            }
        }

        /// <summary>
        /// Adds the sentinel after the reader has stopped queueing, waits until every worker has
        /// drained the queue and stopped, then rethrows all job failures as one AggregateException.
        /// Both read paths call it from a finally block, so workers are stopped even when reading
        /// throws.
        /// </summary>
        private void JoinWorkers()
        {
            _jobs.Add(null);

            Task.WaitAll(_tasks);
            _tasks = null;

            var exceptions = _exceptions.ToArray();
            if (exceptions.Length > 0)
                throw new AggregateException(_exceptions);
        }

        /// <summary>
        /// Loads the given DLIS curves to the database.
        /// </summary>
        /// <param name="curveItems">The curve items.</param>
        /// <param name="onProgress">The progress event.</param>
        /// <param name="totalCurveCount">The total number of curves.</param>
        public void LoadCurves(List<LoadItem> curveItems, ProgressEvent onProgress, int totalCurveCount)
        {
            // Reads all given items in one pass over the file of the first item, passing every
            // item's logical curve to it.
            List<ILogicalCurve> logicalCurveList = new List<ILogicalCurve>();
            List<IReadProgressData> readProgressDataList = new List<IReadProgressData>();
            // Each curve's share of total progress; the item count cancels out, leaving 1 /
            // totalCurveCount, so 10 items out of 40 give 0.025 each.
            double num1 = (double)curveItems.Count / totalCurveCount / curveItems.Count;
            foreach (LoadItem curveItem in curveItems)
            {
                // Items not yet prepared get progress data here; only SplitByDimension items can
                // gain it this way.
                if (curveItem.ProgressData == null)
                    this.setProgressData(curveItem);
                // Every item's logical curve is passed, but only items with progress data get a
                // CurveFraction and a place in the progress list.
                logicalCurveList.Add((ILogicalCurve)curveItem.CurveData.Data);
                IReadProgressData readProgressData = curveItem.ProgressData as IReadProgressData;
                if (readProgressData != null)
                {
                    readProgressData.CurveFraction = num1;
                    readProgressDataList.Add(readProgressData);
                }
            }
            // Nothing is read for an empty list or after cancellation.
            if (curveItems.Count > 0 && !this.Cancelled)
            {
                // Kept in a field because the reader calls handleProgress without the callback;
                // the field keeps its value after the call returns.
                this.doProgress = onProgress;
                this.StartWorkers();
                try
                {
                    // The reader calls rowReadDelegate for each row and handleProgress for
                    // progress; no begin or end callbacks are given.
                    curveItems[0].CurveData.FileData.Data.ReadChannelRows((BeginReadDelegate)null, new RowReadDelegate(this.rowReadDelegate), (EndReadDelegate)null, new DoProgressEvent(this.handleProgress), logicalCurveList, readProgressDataList);
                }
                finally
                {
                    this.JoinWorkers();
                }
            }
        }

        /// <summary>
        /// Progress callback of the latest LoadCurves call, read by handleProgress.
        /// </summary>
        private ProgressEvent doProgress;

        /// <summary>
        /// Finalizes the curve after reading is completed.
        /// </summary>
        /// <param name="curveItems">The curve items.</param>
        /// <param name="onProgress">The progress event.</param>
        public void FinalizeCurves(List<LoadItem> curveItems, ProgressEvent onProgress)
        {
            var exceptions = new ConcurrentQueue<Exception>();
            // Finalizes items in parallel on pool threads and waits for all of them. An exception
            // from one item does not stop the others, and all exceptions are rethrown together
            // afterwards. After cancellation, the remaining items are skipped, and onProgress may
            // be called from several threads at once.
            Task task = Task.Run(() => Parallel.ForEach(curveItems, item =>
            {
                try
                {
                    if (!this.Cancelled)
                    {
                        this.finalizeCurve(item);
                        if (onProgress != null)
                            onProgress(this, 1.0);
                    }
                } catch (Exception ex)
                {
                    exceptions.Enqueue(ex);
                }
            }));

            task.Wait();
            if (exceptions.Count > 0)
                throw new AggregateException(exceptions);
        }



        /// <summary>
        /// Loads the given DLIS curve into a 'single' IP curve.
        /// </summary>
        /// <param name="curve">The DLIS curve.</param>
        /// <param name="action">The type of action to perform.</param>
        /// <param name="split">Whether the curve is to be split from multiple dimensions.</param>
        /// <param name="splitIndex">The index to split from.</param>
        /// <returns></returns>
        public ICurve LoadCurve(CurveData curve, LoadAction action, bool split, int splitIndex)
        {
            // Loads one DLIS curve straight away with its own read pass, outside the queue. It
            // follows prepareCurve, but it creates new curves without a data type, always nulls
            // the target window even for a new curve, and scales depths from the file's
            // LISFileIndexUnit. YSplitIndex and GeneratedByIP are not set on its progress data.
            this.dataNullValue = curve.Data.NullValue;
            if (curve.FileData.Data.GeneratedByTechlog)
                this.checkForTechlogNull = true;
            else
                this.checkForTechlogNull = false;
            if (curve.FileData.Data.GeneratedByEclips)
                this.checkForEclipsNull = true;
            else
                this.checkForEclipsNull = false;
            IWell well = curve.FileData.Well;
            Wellbore wellbore = well as Wellbore;
            ICurve depthCurve = well.DefaultCurveSet.DepthCurve;
            string depthReferenceCurve = curve.FileData.DepthReferenceCurve.Trim();
            if (depthReferenceCurve == "")
                depthReferenceCurve = well.IsTODWell ? "DateTime" : "DEPTH";
            ICurve depthCurve1 = ImportSession.findDepthCurve(well, depthReferenceCurve);
            Curve curve1 = depthCurve1 as Curve;
            string name = ImportUtils.CurveName(curve.IPName);
            ICurveSet curveSet = curve.CurveSet;
            ICurve iCurve1 = null;
            foreach (ICurve candidate in curveSet.Curves)
            {
                if (string.Compare(candidate.DisplayName, name, true) == 0)
                {
                    iCurve1 = candidate;
                    break;
                }
            }
            bool flag = iCurve1 == null;
            if (flag)
            {
                // New curves get the column count CreateCurve gives unsplit curves: YDimension
                // times SamplesPerSpacing for arrays, YDimension otherwise.
                if (action == LoadAction.LoadCurveAsArray)
                    iCurve1 = curveSet.NewArrayCurve(name, curve.XDimension, curve.YDimension * curve.SamplesPerSpacing, false);
                else
                    iCurve1 = curveSet.NewArrayCurve(name, curve.XDimension, curve.YDimension, false);
            }
            else
            {
                (iCurve1 as Curve).ResetDepthShift();
                if (action == LoadAction.LoadCurveAsArray)
                    (iCurve1 as Curve).ChArraySize(curve.XDimension, curve.YDimension * curve.SamplesPerSpacing);
            }
            this.updateCommentsAndDescription(iCurve1, curve);
            iCurve1.Units = curve.Units.Trim();
            Curve c = iCurve1 as Curve;
            if (c.Ctype.Trim() == "")
                c.Ctype = curve.Type;
            this.saveWellAndCurveNumbers(wellbore.Wellnum, c.ID);
            double topDepth = curve.TopDepth;
            double bottomDepth = curve.BottomDepth;
            if (topDepth > bottomDepth)
                ImportSession.swap(ref topDepth, ref bottomDepth);
            double num1 = 0.0;
            double num2 = 0.0;
            if (depthCurve1 == depthCurve || iCurve1.CurveSet.IsIrregular)
            {
                num1 = topDepth;
                num2 = bottomDepth;
            }
            else
            {
                num1 = curve1.DepCurve().Value(curve1.GetIndex(topDepth), -99);
                num2 = curve1.DepCurve().Value(curve1.GetIndex(bottomDepth), -99);
                if (num1 > num2)
                    ImportSession.swap(ref num1, ref num2);
            }
            ICurve depthCurve2 = iCurve1.CurveSet.DepthCurve;
            Curve curve2 = depthCurve2 as Curve;
            double num3;
            double num4;
            if (!c.CurveSet.IsIrregular)
            {
                num3 = ImportSession.max(num1, depthCurve2.Statistics.Minimum);
                num4 = ImportSession.min(num2, depthCurve2.Statistics.Maximum);
            }
            else
            {
                num3 = depthCurve.Statistics.Minimum;
                num4 = depthCurve.Statistics.Maximum;
            }
            ImportSession.NullCurve(c, curve2.GetIndex(num3), curve2.GetIndex(num4));
            bool hasIndex = curve.Data.HasIndex;
            double depthMultiplier = 1.0;
            if (depthCurve2.CurveType != "DateTime")
                depthMultiplier = ImportSession.UnitMultiplier(curve.FileData.LISFileIndexUnit, depthCurve2.Units);
            ReadProgressData readProgressData = new ReadProgressData(action, curve, (object)depthCurve2, (object)iCurve1, hasIndex);
            readProgressData.DepthMultiplier = depthMultiplier;
            readProgressData.MDTop = num3;
            readProgressData.MDBottom = num4;
            readProgressData.Split = split;
            readProgressData.ZSplitIndex = splitIndex;
            // Workers are started for this read too, because split rows may queue jobs, and they
            // are joined in finally.
            this.StartWorkers();
            try
            {
                curve.Data.ReadChannelRows((BeginReadDelegate)null, new RowReadDelegate(this.rowReadDelegate), (EndReadDelegate)null, (IReadProgressData)readProgressData);
            }
            finally
            {
                this.JoinWorkers();
            }
            return iCurve1;
        }

        /// <summary>
        /// Generates a report about what was loaded.
        /// </summary>
        /// <param name="fileData">The file information.</param>
        /// <returns></returns>
        public bool GenerateLoadReport(LogicalFileData fileData)
        {
            // Writes the report into the well's audit trail between begin-run and end-run events,
            // followed by a save event, and returns true once that is done. Curves are updated
            // once per DLIS name, so when several entries share a name, only the first one's curve
            // is updated.
            bool flag = false;
            string s = this.loadReport(fileData);
            if (s != "")
            {
                string description = string.Format("{0} begin run .", AuditEventType.paranoidial_report_created);
                string strEventAssembly = AuditingDecode.AuditEvent(AuditEventType.paranoidial_report_created);
                Wellbore well = fileData.Well as Wellbore;
                // The begin-run, end-run and save events carry the decoded event assembly string;
                // the report event carries the well's HistoryID and the report text.
                well.SendEvent((IAuditEventArgs)new AuditEventArgs(well, strEventAssembly, AuditEventType.paranoidbc_begin_run, description));
                well.SendEvent((IAuditEventArgs)new AuditEventArgs(well, well.HistoryID, AuditEventType.paranoidial_report_created, description, s));
                List<string> stringList = new List<string>();
                foreach (CurveData curve in fileData.Curves)
                {
                    if (!stringList.Contains(curve.Name) && curve.Valid && curve.Curve != null)
                    {
                        (curve.Curve as Curve).Update(AuditEventType.paranoidial_report_created);
                        stringList.Add(curve.Name);
                    }
                }
                description = string.Format("{0} end run .", AuditEventType.paranoidial_report_created);
                well.SendEvent((IAuditEventArgs)new AuditEventArgs(well, strEventAssembly, AuditEventType.paranoidbc_end_run, description));
                description = string.Format("{0} Save point .", AuditEventType.paranoidial_report_created);
                well.SendEvent((IAuditEventArgs)new AuditEventArgs(well, strEventAssembly, AuditEventType.paranoidbc_save, description));
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Apply the curve defaults for the load queue.
        /// </summary>
        public void ProcessCDefaults()
        {
            // cDefItems is cleared only by Reset, so calling this twice applies the same defaults
            // twice.
            this.processCDefaults();
        }

        /// <summary>
        /// Opens the UI for managing the curve sets in the well.
        /// </summary>
        /// <param name="well">The well.</param>
        /// <returns></returns>
        public static bool ManageCurveSets(IWell well)
        {
            bool flag = false;
            // Dbase wells open the curve-set manager and return false; other wells open the sets
            // editor and return true.
            if ((well as Wellbore).Dbase)
                ViewManager.StartForm("CurveSetMan.TCurveSetManagement, FENVITEC.IP.UI.VclForms", "DisplayGetCurveSet", new object[1]
                {
          well
                });
            else
            {
                ViewManager.StartForm("FENVITEC.IP.UI.WinForms.WellManagement.WellSetsEditForm, FENVITEC.IP.UI", "DisplayDialog", new object[2]
                {
          well,
          false
                });
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Sets the current well.
        /// </summary>
        /// <param name="well">The well.</param>
        public void SetCurrentWell(IWell well)
        {
            // A well that is not a Wellbore leaves CurrentWell null.
            this.currentWell = well as Wellbore;
        }

        /// <summary>
        /// Releases the IP resources.
        /// </summary>
        public void ReleaseIP()
        {
            // Matches InitializeIP, which hooks the events only when Globals.Well is set.
            if (Globals.Well == null)
                return;
            this.unhookGlobalEvents();
        }

        /// <summary>
        /// Gets the current units from the current well.
        /// </summary>
        /// <param name="well">The well.</param>
        /// <returns></returns>
        public static string GetWellUnit(IWell well)
        {
            Wellbore wellbore = well as Wellbore;
            // "feet" is returned unless the well is a Dbase Wellbore; in that case the result is
            // the name of curve 1's units as resolved by unitFromString.
            string str = "feet";
            if (wellbore != null && wellbore.Dbase)
            {
                string units = ((IIndexer<int, Curve>)wellbore.Logcurve)[1].Units;
                str = ImportSession.unitFromString(units);
            }
            return str;
        }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public void Reset()
        {
            // Prepares for a new import: clears the cancel flag and the collected curve IDs, and
            // empties the static run-number table that every session shares.
            this.Cancelled = false;
            this.cDefItems.Clear();
            ImportSession.lastRunNumber.Clear();
        }

        /// <summary>
        /// Clears the references.
        /// </summary>
        public void ClearReferences()
        {
            this.currentWell = null;
        }

        /// <summary>
        /// Determines whether the given unit is a length unit.
        /// </summary>
        /// <param name="unit">The unit.</param>
        /// <returns></returns>
        public static bool IsLengthUnit(string unit)
        {
            // "DateTime" gives false because getUnits returns null for it.
            Unit units = ImportSession.getUnits(unit);
            return units != null && units.Category == UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length);
        }

        /// <summary>
        /// Splits the given curve item by its dimensions.
        /// </summary>
        /// <param name="loadItem">The load item.</param>
        /// <returns></returns>
        public List<LoadItem> SplitCurvesByDimension(LoadItem loadItem)
        {
            // Expands a multi-dimensional item into one LoadCurveAsArray item per slice, each with
            // a cloned CurveData named through GetNewCurveName and marked split and valid. Every
            // new item shares the original SetInfo, whose Curves list gains each new name.
            // Channels with too few real dimensions give an empty list.
            List<LoadItem> loadItemList = new List<LoadItem>();
            // For files with GeneratedByIP, only channels with three or more real dimensions are
            // split, and by Z only; here the load queue itself is changed. Each new item is
            // inserted just before the original, so the new items stay in Z order, and the
            // original is then deleted.
            if (loadItem.CurveData.FileData.Data.GeneratedByIP)
            {
                if (loadItem.CurveData.Data.RealDimensionsIgnoringFinalIfOne.Count > 2)
                {
                    for (int index = 0; index < loadItem.CurveData.Data.RealDimensionsIgnoringFinalIfOne[2]; ++index)
                    {
                        CurveData clone = loadItem.CurveData.Clone();
                        clone.IPName = ImportUtils.GetNewCurveName(clone.IPName, index + 1);
                        LoadItem loadItem1 = new LoadItem(loadItem.Stack, clone, loadItem.WellIndex, LoadAction.LoadCurveAsArray, loadItem.WellUnit, clone.TopDepth, clone.BottomDepth);
                        loadItem1.SplitCurve = true;
                        loadItem1.ZSplitIndex = index;
                        loadItem1.Validity = ActionValidity.Valid;
                        loadItem1.SetInfo = loadItem.SetInfo;
                        loadItem1.SetInfo.Curves.Add(clone.IPName);
                        loadItemList.Add(loadItem1);
                        this.LoadQueue.Insert(this.LoadQueue.Items.IndexOf(loadItem), loadItem1);
                    }
                    this.LoadQueue.Delete(this.LoadQueue.Items.IndexOf(loadItem));
                }
            }
            else if (loadItem.CurveData.Data.RealDimensionsIgnoringFinalIfOne.Count > 2)
            {
                // For other files the slices cover every (Y, Z) pair with Z outer, matching
                // getCurveNamesInSplit. The new items are only returned: the queue is left as it
                // is, and the original item is just marked SplitCurve.
                for (int index1 = 0; index1 < loadItem.CurveData.Data.RealDimensionsIgnoringFinalIfOne[2]; ++index1)
                {
                    for (int index2 = 0; index2 < loadItem.CurveData.Data.RealDimensionsIgnoringFinalIfOne[1]; ++index2)
                    {
                        CurveData clone = loadItem.CurveData.Clone();
                        clone.IPName = ImportUtils.GetNewCurveName(clone.IPName, index2 + 1, index1 + 1);
                        LoadItem loadItem1 = new LoadItem(loadItem.Stack, clone, loadItem.WellIndex, LoadAction.LoadCurveAsArray, loadItem.WellUnit, clone.TopDepth, clone.BottomDepth);
                        loadItem1.SplitCurve = true;
                        loadItem1.YSplitIndex = index2;
                        loadItem1.ZSplitIndex = index1;
                        loadItem1.Validity = ActionValidity.Valid;
                        loadItem1.SetInfo = loadItem.SetInfo;
                        loadItem1.SetInfo.Curves.Add(clone.IPName);
                        loadItemList.Add(loadItem1);
                        loadItem.SplitCurve = true;
                    }
                }
            }
            else if (loadItem.CurveData.Data.RealDimensionsIgnoringFinalIfOne.Count > 1)
            {
                // With two real dimensions, one item is made per Y slice, and ZSplitIndex is left
                // as the clone has it.
                for (int index = 0; index < loadItem.CurveData.Data.RealDimensionsIgnoringFinalIfOne[1]; ++index)
                {
                    CurveData clone = loadItem.CurveData.Clone();
                    clone.IPName = ImportUtils.GetNewCurveName(clone.IPName, index + 1);
                    LoadItem loadItem1 = new LoadItem(loadItem.Stack, clone, loadItem.WellIndex, LoadAction.LoadCurveAsArray, loadItem.WellUnit, clone.TopDepth, clone.BottomDepth);
                    loadItem1.SplitCurve = true;
                    loadItem1.YSplitIndex = index;
                    loadItem1.Validity = ActionValidity.Valid;
                    loadItem1.SetInfo = loadItem.SetInfo;
                    loadItem1.SetInfo.Curves.Add(clone.IPName);
                    loadItemList.Add(loadItem1);
                    loadItem.SplitCurve = true;
                }
            }
            return loadItemList;
        }

        /// <summary>
        /// Loads curve attributes based on the curve attribute configuration.
        /// </summary>
        /// <param name="curveItems">List of curve items.</param>
        /// <param name="onProgress">The progress event.</param>
        public void LoadCurveAttributes(List<LoadItem> curveItems, ProgressEvent onProgress)
        {
            // Loads attributes for items in order and reports one step of progress for each; after
            // cancellation, the remaining items are skipped.
            foreach (LoadItem curveItem in curveItems)
            {
                if (!this.Cancelled)
                {
                    this.loadCurveAttributes(curveItem);
                    if (onProgress != null)
                        onProgress(this, 1.0);
                }
            }
        }

        /// <summary>
        /// Sets curve attributes from the attribute-mapping table after loading. Split curves are
        /// grouped under the unsplit logical curve's IPName, and an empty table stops here after
        /// that.
        /// </summary>
        private void loadCurveAttributes(LoadItem loadItem)
        {
            Curve curve1 = this.FindCurveFromLoadItem(loadItem) as Curve;
            ILogicalCurve data = loadItem.CurveData.Data;
            Channel channel = loadItem.CurveData.Data as Channel;
            if (loadItem.SplitCurve)
                curve1.set_Attribute("CurveGrouping", data.IPName);
            DataTable configurationTable = ServiceContainer.Instance.GetServiceThrowIfMissing<IAttributeConfigurationService>().CurveAttributeMappingConfigurationTable;
            if (configurationTable.Rows.Count == 0)
                return;
            foreach (DataRow dataRow in configurationTable.Rows)
            {
                CurveAttributeMapping attributeMapping = CurveAttributeMapping.FromDataRow(dataRow);
                // Rows whose Type is "Channel Attribute", ignoring case, read channel properties;
                // every other row is treated as an axis mapping.
                if (attributeMapping.Type.ToLower() == "Channel Attribute".ToLower())
                    this.ImportChannelAttributeMapping(data, channel, attributeMapping, curve1);
                else
                    this.ImportAxisAttributeMapping(data, attributeMapping, curve1);
            }
        }

        /// <summary>
        /// Copies one channel property into the curve attribute named by the mapping; an unknown
        /// property name writes nothing.
        /// </summary>
        private void ImportChannelAttributeMapping(ILogicalCurve logicalCurve, Channel channel, CurveAttributeMapping mapping, Curve curve)
        {
            string property = mapping.Property;
            switch (property)
            {
                case "Dimension":
                    curve.set_Attribute(mapping.CurveAttribute, logicalCurve.XDimension.ToString());
                    break;
                case "Element Limit":
                    // Element limits are joined with ", ", so limits 4 and 8 give "4, 8".
                    List<string> stringList = new List<string>();
                    foreach (int num in channel.ElementLimit)
                        stringList.Add(num.ToString());
                    curve.set_Attribute(mapping.CurveAttribute, string.Join(", ", stringList.ToArray()));
                    break;
                case "Long Name":
                    curve.set_Attribute(mapping.CurveAttribute, channel.LongName);
                    break;
                case "Properties":
                    curve.set_Attribute(mapping.CurveAttribute, channel.PropertiesAsString);
                    break;
                case "Representation Code":
                    curve.set_Attribute(mapping.CurveAttribute, channel.RepresentationCode.ToString());
                    break;
                case "Source":
                    curve.set_Attribute(mapping.CurveAttribute, channel.SourceName);
                    break;
                case "Units":
                    curve.set_Attribute(mapping.CurveAttribute, channel.Units);
                    break;
            }
        }

        /// <summary>
        /// Finds the axis whose ID equals the mapping's AxisId ignoring case, keeping the last
        /// match; with no match, nothing is written.
        /// </summary>
        private void ImportAxisAttributeMapping(ILogicalCurve logicalCurve, CurveAttributeMapping mapping, Curve curve)
        {
            IAxis iaxis = null;
            foreach (IAxis iaxis1 in logicalCurve.Axis)
            {
                if (iaxis1.ID.ToLower() == mapping.AxisId.ToLower())
                    iaxis = iaxis1;
            }
            if (iaxis == null)
                return;
            double result1;
            double result2;
            switch (mapping.Property)
            {
                case "Coordinate":
                    curve.set_Attribute(mapping.CurveAttribute, iaxis.Coordinates);
                    break;
                case "Spacing":
                    curve.set_Attribute(mapping.CurveAttribute, iaxis.Spacing);
                    break;
                case "Units":
                    curve.set_Attribute(mapping.CurveAttribute, iaxis.SpacingUnits);
                    break;
                // Writes the coordinate plus XDimension times the spacing, both parsed with the
                // current culture: coordinate 0, spacing 2.5 and XDimension 8 give 20. If either
                // value does not parse, nothing is written.
                case "Coordinate + (Dimension x Spacing)":
                    if (!double.TryParse(iaxis.Coordinates, out result1) || !double.TryParse(iaxis.Spacing, out result2))
                        break;
                    curve.set_Attribute(mapping.CurveAttribute, (result1 + (double)logicalCurve.XDimension * result2).ToString());
                    break;
            }
        }

        /// <summary>
        /// Finds the target curve in the item's set by its import name after ImportUtils.CurveName,
        /// ignoring case; null when it is missing. A null curve set throws.
        /// </summary>
        private ICurve FindCurveFromLoadItem(LoadItem loadItem)
        {
            CurveData curveData = loadItem.CurveData;
            ICurveSet curveSet = curveData.CurveSet;
            string name = ImportUtils.CurveName(curveData.IPName);
            foreach (ICurve curve in curveSet.Curves)
            {
                if (string.Compare(curve.DisplayName, name, true) == 0)
                    return curve;
            }
            return null;
        }
    }
}
