/*
 * Builds an ordered plan of import steps for well-log curves and then runs that plan against an
 * import session. Each call to the curve Enqueue looks up or creates a per-well cache entry and
 * appends well, parameter, set and curve items to the list in the order they must run. It also
 * records depth ranges, steps and curve names in the cache so that later curves are checked
 * against what earlier ones will create. ProcessQueue first regroups runs of consecutive curve
 * items into four batch items, then walks the list. For each item it calls the begin and end
 * callbacks and the matching ImportSession operation, and it reports progress.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using FENVITEC.IP.ImageAnalysis.Data.Importing;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Units;
using System.Threading;
using static AppConstants.DataLoading;
using FENVITEC.IP.InternalServices;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
    /// <summary>
    /// The queue, the well cache and the per-curve flags are plain instance state with no locking,
    /// so enqueuing and processing are expected to happen one after the other.
    /// </summary>
    public class LoadQueue
    {
        #region Expectecd Behavior
        //This class represents an Upload Queue. This means it contains a sequential list of Steps that
        //are required to complete an Upload process.  The details for each process are contained in 
        //the LoadItem.
        //
        //All details of the process to upload data to the database are to be contained in this class.
        //This includes having knowledge of existing wells and sets, and so on.
        //
        //When the queue is complete, it can be passed to the ProcessQueue() function, which will start
        //the processing of the queue.
        #endregion

        private const string defaultUnnamedWellName = "New Well";
        /// <summary>
        /// The plan itself, in execution order; processQueue replaces this list with the regrouped
        /// list from preProcessActions.
        /// </summary>
        private List<LoadItem> items;
        /// <summary>
        /// Keyed by the well's IndexNumber as text when the file already has a well object,
        /// otherwise by its name, with an empty name replaced by the default name in
        /// getWellCacheInfo; it holds the planned depth range, step and sets of each well.
        /// </summary>
        private Dictionary<string, WellCacheInfo> wellCache;
        /// <summary>
        /// Kept as a field so that doProgress, which the session calls back during batch steps, can
        /// forward the running total.
        /// </summary>
        private ProgressEvent onProgress;
        /// <summary>
        /// The set last opened or created in plan order; an OpenSet item is only queued when the
        /// next curve's set differs from it, and it is cleared whenever a well is created, opened
        /// or extended.
        /// </summary>
        private string lastLoadSet = "";
        /// <summary>
        /// Set when a well is first planned in this call, so that validateWellInfo seeds the well's
        /// range from this curve's depths when the file has no well object.
        /// </summary>
        private bool firstTimeWell;
        /// <summary>
        /// Tells validateWellInfo whether run-number options and a parameters item were already
        /// handled for this curve.
        /// </summary>
        private bool checkedRunNumber;
        private bool canAddCurve = true;
        /// <summary>
        /// A double because session callbacks in doProgress add values that may be fractional to
        /// the running progress value.
        /// </summary>
        private double current;
        private double Current
        {
            get { return current; }
            set { current = value; }
        }
        /// <summary>
        /// Default index unit given to every new item; callers change it through the write-only
        /// WellUnit property.
        /// </summary>
        private string wellUnit = "ft";
        private ImportSession session;

        /// <summary>
        /// The session is used both to run the actions and, through session.LoadQueue, to read the
        /// step and depth values back while a well is being created.
        /// </summary>
        public LoadQueue (ImportSession session)
        {
            this.session = session;
            items = new List<LoadItem>();
            wellCache = new Dictionary<string, WellCacheInfo>();
        }

        //This function is called after a Params Load session
        public void Reset()
        {
        }

        //Enqueue a load report for a Data File
        public LoadItem Enqueue(LogicalFileData fileData)
        {
            // Queues a CreateLoadReport item that is marked Valid, then downgrades it to Invalid
            // when the file's well has no cache entry or its entry is marked not valid.
            return enqueue(fileData);
        }
        private LoadItem enqueue(LogicalFileData fileData)
        {
            CurveData curveData = new CurveData(fileData);
            LoadItem item = new LoadItem(this, curveData, "", LoadAction.CreateLoadReport, wellUnit, curveData.TopDepth, curveData.BottomDepth);
            item.Validity = ActionValidity.Valid;
            items.Add(item);

            WellCacheInfo wellInfo = null;
            // The lookup key follows the same rule as getWellCacheInfo (the index number when a
            // well object exists, otherwise the name), except that an empty name is looked up as
            // it is here.
            string wellIndex = fileData.WellName;
            if (fileData.Well != null) 
                wellIndex = fileData.Well.IndexNumber.ToString();
            if (wellCache.ContainsKey(wellIndex))
                wellInfo = wellCache[wellIndex];
            if ((wellInfo == null) || !wellInfo.Valid)
            {
                item.Validity = ActionValidity.Invalid;
                item.ReasonInvalid = "Will fail due to a previous error.";
            }
            return item;
        }

        /// <summary>
        /// Insert and Delete index straight into the plan list, so an index outside the list raises
        /// the usual List exception.
        /// </summary>
        public void Insert(Int32 index, LoadItem item)
        {
            items.Insert(index, item);
        }
        public void Delete(Int32 index)
        {
            items.RemoveAt(index);
        }
        public void Clear()
        {
            clear();
        }
        public LoadItem Enqueue(CurveData curveData, SequenceOptions options, double maxStep, bool firstCurveInFile)
        {
            return enqueue(curveData, options, maxStep, firstCurveInFile);
        }
        private void clear()
        {
            // Both the plan and the cache are emptied together, so the well and set decisions made
            // so far are forgotten as well.
            items.Clear();
            wellCache.Clear();
        }
        /// <summary>
        /// Copies the user's run-number choices onto the file, so that later parameter loading for
        /// that file can use them.
        /// </summary>
        private void SetRunNumberOptions(LogicalFileData fileData, SequenceOptions options)
        {
            fileData.RunNumberFromFile = options.RunNumberFromFile;
            fileData.RunNumberStart = options.RunNumberStart;
        }
        public void WellUpdated(WellAction action, IWell well)
        {
            wellUpdated(action, well);
        }
        private void wellUpdated(WellAction action, IWell well)
        {
        }

        /// <summary>
        /// Returns the cached BestStep of a planned well, or 0.5 when the well has no cache entry.
        /// </summary>
        private double getStepForNewWell(string wellIndex)
        {
            double result = 0.5;
            WellCacheInfo info = null;
            if (wellCache.ContainsKey(wellIndex))
                info = wellCache[wellIndex];
            if (info != null)
                result = info.BestStep;
            return result;
        }
        private double getStepForExistingWell(string wellIndex)
        {
            // Falls back to 0.5 both when the well is not cached and when it has no planned sets
            // yet, so DefaultStep is only read once at least one set exists.
            double result = 0.5;
            WellCacheInfo info = null;

            if (wellCache.ContainsKey(wellIndex))
                info = wellCache[wellIndex];
            if (info != null && info.Sets.Count > 0)
                result = info.DefaultStep;
            return result;
        }
        /// <summary>
        /// Returns the planned top depth of the well, or 0 when it is not cached; CreateWell passes
        /// this value as the new well's start.
        /// </summary>
        private double getMinForNewWell(string wellIndex)
        {
            double result = 0.0d;
            WellCacheInfo info = null;

            if (wellCache.ContainsKey(wellIndex))
                info = wellCache[wellIndex];
            if (info != null)
                result = info.TopDepth;

            return result;
        }
        private double getMaxForNewWell(string wellIndex)
        {
            double result = 0.0d;
            WellCacheInfo info = null;

            if (wellCache.ContainsKey(wellIndex))
                info = wellCache[wellIndex];
            if (info != null)
                result = info.BottomDepth;
            return result;
        }
        /// <summary>
        /// Set keys in the cache are upper-cased, so "gr_set" and "GR_SET" find the same entry; 0
        /// is returned when the well or the set is not cached.
        /// </summary>
        private double getMinForNewSet(string wellIndex, string setName)
        {
            double result = 0.0d;
            WellCacheInfo info = null;
            SetInfo setInfo = null;
            if (wellCache.ContainsKey(wellIndex))
                info = wellCache[wellIndex];
            if (info != null)
            {
                if (info.Sets.ContainsKey(setName.ToUpper()))
                {
                    setInfo = info.Sets[setName.ToUpper()];
                    result = setInfo.TopDepth;
                }
            }
            return result;
        }
        private double getMaxForNewSet(string wellIndex, string setName)
        {
            double result = 0.0d;
            WellCacheInfo info = null;
            SetInfo setInfo = null;
            if (wellCache.ContainsKey(wellIndex))
                info = wellCache[wellIndex];
            if (info != null)
            {
                if (info.Sets.ContainsKey(setName.ToUpper()))
                {
                    setInfo = info.Sets[setName.ToUpper()];
                    result = setInfo.BottomDepth;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the step stored for the named set, or 0.5 when the well or the set is not
        /// cached.
        /// </summary>
        private double getStepForExistingSet(string wellIndex, string setName)
        {
            double result = 0.5;
            WellCacheInfo info = null;

            if (wellCache.ContainsKey(wellIndex))
                info = wellCache[wellIndex];
            if (info != null && (info.Sets.Count > 0) && (info.Sets.ContainsKey(setName.ToUpper())))
                result = info.Sets[setName.ToUpper()].Step;
            return result;
        }

        /// <summary>
        /// The public getters below are read back by processQueue through session.LoadQueue while
        /// it runs CreateWell, CreateSet, ExtendWell and ExtendSet.
        /// </summary>
        public double GetStepForNewWell(string wellIndex)
        {
            return getStepForNewWell(wellIndex);
        }
        public double GetStepForExistingWell(string wellIndex)
        {
            return getStepForExistingWell(wellIndex);
        }
        public double GetMinForNewWell(string wellIndex)
        {
            return getMinForNewWell(wellIndex);
        }
        public double GetMaxForNewWell(string wellIndex)
        {
            return getMaxForNewWell(wellIndex);
        }
        public double GetMinForNewSet(string wellIndex, string setName)
        {
            return getMinForNewSet(wellIndex, setName);
        }
        public double GetMaxForNewSet(string wellIndex, string setName)
        {
            return getMaxForNewSet(wellIndex, setName);
        }
        public double GetStepForExistingSet(string wellIndex, string setName)
        {
            return getStepForExistingSet(wellIndex, setName);
        }

        /// <summary>
        /// Blocks the calling thread, polling every 10 ms, until the file's data is marked
        /// Complete; if that flag never becomes true, processing stops here.
        /// </summary>
        private void waitForCompletion (LoadItem item)
        {
            while (!item.CurveData.FileData.Complete)
            {
                Thread.Sleep(10);
            }
        }

        //when we get to this point, the data is available.  we just need to do the work to cache
        //and generate queue items as necessary.
        private LoadItem enqueue(CurveData curveData, SequenceOptions options, double maxStep, bool firstCurveInFile)
        {
            // These flags belong to a single curve and are reset here before getWellCacheInfo and
            // validateWellInfo set them again.
            firstTimeWell = false;
            checkedRunNumber = false;
            canAddCurve = true;
            LoadItem item = null;
            bool curveQuestionable = false;
            bool dimensionMismatch = false;
            LoadAction lastAction = LoadAction.LoadCurve;
            // This call may already have appended CreateWell or OpenWell, ExtendWell and parameter
            // items, so those come before any set or curve item for this curve.
            WellCacheInfo wellInfo = getWellCacheInfo(curveData, options, firstCurveInFile);

            if (wellInfo != null && wellInfo.Valid)
            {
                // May append ExtendWell and parameter items; returns false when the well is
                // missing or an extension fails the depth check.
                canAddCurve = validateWellInfo(wellInfo, curveData, options);
                // May append CreateSet, ExtendSet or OpenSet, so set items always come after the
                // well items and before the curve's own item.
                SetInfo setInfo = getSetInfo(wellInfo, curveData, options, maxStep);

                // This default reason stays in place when the set is missing or the well
                // validation failed.
                string reason = "Will fail due to a previous error.";

                if (setInfo != null && canAddCurve)
                {
                    // In v2.3, names were no longer quoted, causing the name-match tests to fail.
                    // So add the quotes now before checking if the name already exists:
                    string newCurveName = ImportUtils.CurveName(curveData.IPName);

                    //Check to see if the curve is Locked
                    if (setInfo.LockedCurves.Contains(newCurveName))
                    {
                        // A locked name stops the curve at once; the rename and overwrite options
                        // are not tried for locked curves.
                        canAddCurve = false;
                        reason = "Curve is Locked.";
                    }

                    if (canAddCurve)
                    {
                        if (setInfo.Curves.Contains(newCurveName))
                        {
                            reason = "Curve already exists, and name cannot be changed.";
                            canAddCurve = false;
                            if (options.RenameCurve)
                            {
                                // Tries the suffixes 1 to 100 in turn; for example, if GR and GR1
                                // exist, the curve is renamed GR2. The check on i runs after each
                                // try, so the 100th suffix is still tested before the loop gives
                                // up.
                                int i = 1;
                                while (!canAddCurve)
                                {
                                    string s = ImportUtils.CurveName(newCurveName) + i.ToString();
                                    if (!setInfo.Curves.Contains(s))
                                    {
                                        canAddCurve = true;
                                        curveData.IPName = s;
                                    }
                                    if (i > 99)
                                        //arbitrary constraint 
                                        break;
                                    i++;
                                }
                            }

                            // This reason only shows if neither rename nor overwrite lets the
                            // curve through.
                            reason = "The curve already exists in the curve set, and the option to Overwrite is not set.";
                            if (!canAddCurve && options.OverwriteCurve)
                            {
                                canAddCurve = true;
                            }
                            if (!canAddCurve)
                            {
                                // Clearing Load also keeps this curve out of the minimum-spacing
                                // scan that getSetInfo runs when it plans a new set for this file.
                                curveData.Load = false;
                                lastAction = LoadAction.DoNotLoadCurve;
                            }
                        }

                        // A DEPTH curve in a depth well or a TIME curve in a time well is given
                        // the next free numbered name (DEPTH1, DEPTH2, ...), so it cannot clash
                        // with the set's own index curve name; the name test ignores case.
                        if (canAddCurve)
                        {
                            //Proposed new Behaviour - rename any Time or Depth curves that are at origin.  Do not rename subsequent curves added to an existing set.
                            if (canAddCurve && curveData.FileData.Data.WellType == WellType.Depth && string.Compare(ImportUtils.CurveName(curveData.IPName), "DEPTH", true) == 0)
                                setDepthTimeCurveName(setInfo, curveData);

                            if (canAddCurve && curveData.FileData.Data.WellType == WellType.Time && string.Compare(ImportUtils.CurveName(curveData.IPName), "TIME", true) == 0)
                                setDepthTimeCurveName(setInfo, curveData);

                            if (!curveQuestionable)
                            {
                                // For example, a set step of 0.5 and a curve spacing of 0.1 give 5
                                // samples per set step, which sends the curve down the
                                // array-or-averages branch below.
                                int samplesPerSpacing = SamplesPerSpacing(setInfo, curveData);
                                curveData.SamplesPerSpacing = samplesPerSpacing;

                                if (dimensionMismatch && wellInfo.BestStep != curveData.Spacing)
                                    lastAction = LoadAction.LoadCurveAsArray;

                                // A curve with more than one value per sample (X times Y greater
                                // than 1), or a regular curve sampled more finely than its set, is
                                // loaded as an array or as averages depending on LoadAsArray.
                                if ((curveData.XDimension * curveData.YDimension > 1) || (!curveData.Irregular && samplesPerSpacing > 1) || dimensionMismatch)
                                {
                                    if (options.LoadAsArray)
                                        lastAction = LoadAction.LoadCurveAsArray;
                                    else
                                        lastAction = LoadAction.LoadCurveAsAverages;
                                }
                            }
                        }
                    }
                    // These dimension rules run after the name checks and override them. For
                    // curves generated by IP, more than two real dimensions are refused. For other
                    // curves, more than one dimension always sets SplitByDimension and sets
                    // canAddCurve back to true, even if the curve was refused above.
                    if (curveData.FileData.Data.GeneratedByIP)
                    {
                        if (curveData.Data.RealDimensionsIgnoringFinalIfOne.Count > 2)
                        {
                            reason = "Cannot load curves with more than 2 Dimensions.";
                            canAddCurve = false;
                            lastAction = LoadAction.DoNotLoadCurve;
                        }
                    }
                    else
                    {
                        if (curveData.Data.RealDimensionsIgnoringFinalIfOne.Count > 1)
                        {
                            reason = "";
                            canAddCurve = true;
                            lastAction = LoadAction.SplitByDimension;
                        }
                    }

                    // Recording the name in the planned set makes later curves in this queue that
                    // use the same name go through the duplicate rules.
                    if (canAddCurve)
                        setInfo.Curves.Add(curveData.IPName);
                }

                // The curve's own item comes last for this curve, after every well and set item
                // queued above.
                item = new LoadItem(this, curveData, wellInfo.Name, lastAction, wellUnit, 
                    curveData.TopDepth, curveData.BottomDepth);
                item.SetInfo = setInfo;
                items.Add(item);

                if (curveQuestionable)
                {
                    item.Validity = ActionValidity.Warning;
                    item.ReasonInvalid = reason;
                }
                else if (canAddCurve)
                {
                    item.Validity = ActionValidity.Valid;
                }
                else
                {
                    item.Validity = ActionValidity.Invalid;
                }
                // Invalid items keep the last reason that was set, such as locked, a duplicate,
                // too many dimensions or a failed previous step.
                if (!canAddCurve)
                {
                    item.ReasonInvalid = reason;
                }
            }
            else
            {
                // Reached when the well's cache entry is not valid; the item keeps the LoadCurve
                // action but gets a reason saying it will fail.
                item = new LoadItem(this, curveData, wellInfo.Name, lastAction, wellUnit, 
                    curveData.TopDepth, curveData.BottomDepth);
                item.ReasonInvalid = "Will fail due to a previous error.";
                items.Add(item);
            }
            return item;
        }
        private WellCacheInfo getWellCacheInfo(CurveData curveData, SequenceOptions options, bool firstCurveInFile)
        {
            WellCacheInfo wellInfo = null;
            // A file with an empty well name falls under the "New Well" key, so every unnamed file
            // shares one planned well unless it carries a well object.
            string wellIndex = curveData.FileData.WellName;
            if (wellIndex == string.Empty)
                wellIndex = defaultUnnamedWellName;
            if (curveData.FileData.Well != null)
                wellIndex = curveData.FileData.Well.IndexNumber.ToString();
            if (wellCache.ContainsKey(wellIndex))
                wellInfo = wellCache[wellIndex];
            if (wellInfo == null)
            {
                // A new cache entry is made once per well key; whether it counts as a new well is
                // decided by WellCacheInfo from the well object passed in.
                wellInfo = new WellCacheInfo(curveData.FileData.Well, wellIndex);
                wellCache.Add(wellIndex, wellInfo);
                LoadItem item;
                if (wellInfo.IsNew)
                {
                    item = new LoadItem(this, curveData, wellIndex, LoadAction.CreateWell, wellUnit, curveData.TopDepth, curveData.BottomDepth);
                    items.Add(item);
                    string reason = "";
                    // If the first curve's depth range fails the session's check, the well entry
                    // is marked not valid, and every later curve for that well gets a "previous
                    // error" item instead of set and curve items.
                    if (ImportSession.ValidateDepthCurve(curveData.TopDepth, curveData.BottomDepth, curveData.Spacing, curveData.IndexUnits, curveData.FileData.Data.WellType, ref reason))
                    {
                        lastLoadSet = "";
                        // Setting firstTimeWell lets validateWellInfo copy this curve's range into
                        // the cache, and checkedRunNumber stops it from queuing a second
                        // parameters item.
                        firstTimeWell = true;
                        SetRunNumberOptions(curveData.FileData, options);
                        checkedRunNumber = true;
                    }
                    else
                    {
                        item.Validity = ActionValidity.Invalid;
                        item.ReasonInvalid = reason;
                        wellInfo.Valid = false;
                    }
                }
                else
                {
                    item = new LoadItem(this, curveData, wellIndex, LoadAction.OpenWell, wellUnit, wellInfo.TopDepth, wellInfo.BottomDepth);
                    item.Validity = ActionValidity.Valid;
                    items.Add(item);
                    // A cached top of double.MaxValue or bottom of double.MinValue is treated as a
                    // missing range. An ExtendWell item is queued and the range is set from this
                    // curve in ascending order, so a curve from 1200 to 1000 gives a top of 1000
                    // and a bottom of 1200.
                    if ((wellInfo.TopDepth == double.MaxValue) || (wellInfo.BottomDepth == double.MinValue))
                    {
                        LoadItem extendWellItem = new LoadItem(this, curveData, wellInfo.Name, LoadAction.ExtendWell, wellUnit, curveData.TopDepth, curveData.BottomDepth);
                        extendWellItem.Validity = ActionValidity.Valid;
                        items.Add(extendWellItem);
                        wellInfo.TopDepth = Math.Min(curveData.TopDepth, curveData.BottomDepth);
                        wellInfo.BottomDepth = Math.Max(curveData.TopDepth, curveData.BottomDepth);
                    }

                    lastLoadSet = "";
                    firstTimeWell = true;
                    SetRunNumberOptions(curveData.FileData, options);
                    checkedRunNumber = true;
                }
            }
            else if (firstCurveInFile)
            {
                LoadItem item = new LoadItem(this, curveData, wellIndex, LoadAction.OpenWell, wellUnit, wellInfo.TopDepth, wellInfo.BottomDepth);
                item.Validity = ActionValidity.Valid;
                items.Add(item);
                lastLoadSet = "";
                firstTimeWell = true;
                SetRunNumberOptions(curveData.FileData, options);
                checkedRunNumber = true;
            }

            if (wellInfo.Valid)
            {
                // At most one parameters item is queued here, and only for the first curve of a
                // file; the header option chooses between the overwrite and underwrite actions.
                if (options.LoadParameters)
                {
                    if (firstCurveInFile)
                    {
                        LoadAction lAction = LoadAction.LoadParametersUnderwrite;
                        if (options.LoadHeaderParameters == LoadHeaderParameters.Overwrite)
                            lAction = LoadAction.LoadParametersOverwrite;

                        LoadItem headerItem = new LoadItem(this, curveData, wellIndex, lAction, wellUnit, curveData.TopDepth, curveData.BottomDepth);
                        headerItem.Validity = ActionValidity.Valid;
                        items.Add(headerItem);
                    }
                }
            }
            return wellInfo;
        }
        private bool validateWellInfo(WellCacheInfo wellInfo, CurveData curveData, SequenceOptions options)
        {
            bool result = false;
            if (wellInfo != null)
            {
                result = true;
                // Depths are put in ascending order first, so that the range checks below work for
                // files indexed upward or downward.
                double top = curveData.TopDepth;
                double bottom = curveData.BottomDepth;
                if (top > bottom)
                    ImportUtils.Swap(ref top, ref bottom);
                // Only a well with no well object takes its first range from this curve;
                // firstTimeWell is then cleared, so later curves are compared against that range.
                if ((curveData.FileData.Well == null) && firstTimeWell)
                {
                    wellInfo.TopDepth = top;
                    wellInfo.BottomDepth = bottom;
                    firstTimeWell = false;
                }
                if (ImportUtils.OutOfRange(top, bottom, wellInfo.TopDepth, wellInfo.BottomDepth))
                {
                    // With ExtendWell the range only grows; for example, a well from 1000 to 1500
                    // and a curve from 900 to 1600 give 900 to 1600. The item is still queued,
                    // marked Invalid, when the depth check fails.
                    if (options.ExtendWell)
                    {
                        LoadItem item = new LoadItem(this, curveData, wellInfo.Name, LoadAction.ExtendWell, wellUnit, curveData.TopDepth, curveData.BottomDepth);
                        item.Validity = ActionValidity.Valid;
                        string reason = "";
                        if (!ImportSession.ValidateDepthCurve(curveData.TopDepth, curveData.BottomDepth, curveData.Spacing, curveData.IndexUnits, curveData.FileData.Data.WellType, ref reason))
                        {
                            item.Validity = ActionValidity.Invalid;
                            item.ReasonInvalid = reason;
                            wellInfo.Valid=false;
                            result = false;
                        }
                        lastLoadSet = "";
                        if (top < wellInfo.TopDepth)
                            wellInfo.TopDepth = top;
                        if (bottom > wellInfo.BottomDepth)
                            wellInfo.BottomDepth = bottom;
                        items.Add(item);
                    }
                    else
                    {
                        // Without ExtendWell the curve's depths are set to the well's range, so
                        // the curve is loaded only over the well's extent; setting
                        // checkedRunNumber skips the parameters step below.
                        curveData.TopDepth = wellInfo.TopDepth;
                        curveData.BottomDepth = wellInfo.BottomDepth;
                        checkedRunNumber = true;
                    }
                    // Reached only when an ExtendWell item was queued and the well step was
                    // skipped for this curve, which happens when the well was already cached and
                    // this is not the first curve in its file.
                    if (!checkedRunNumber)
                    {
                        LoadAction lAction = LoadAction.LoadParametersUnderwrite; 
                        if (options.LoadHeaderParameters == LoadHeaderParameters.Overwrite) 
                            lAction = LoadAction.LoadParametersOverwrite;

                        SetRunNumberOptions(curveData.FileData, options);
                        checkedRunNumber = true;
                        if (options.LoadParameters)
                        {
                            if (result)
                            {
                                LoadItem item = new LoadItem(this, curveData, wellInfo.Name, lAction, wellUnit, curveData.TopDepth, curveData.BottomDepth);
                                item.Validity = ActionValidity.Valid;
                                items.Add(item);
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns null when the well is missing or not valid; enqueue then queues the curve item
        /// with no SetInfo.
        /// </summary>
        private SetInfo getSetInfo(WellCacheInfo wellInfo, CurveData curveData, SequenceOptions options, double maxStep)
        {
            SetInfo result = null;
            if (wellInfo != null)
            {
                if (wellInfo.Valid)
                {
                    double top = curveData.TopDepth;
                    double bottom = curveData.BottomDepth;
                    if (top > bottom)
                        ImportUtils.Swap(ref top, ref bottom);

                    // The set key is the curve's LoadSet in upper case, which matches the lookups
                    // in the getters above.
                    if (wellInfo.Sets.ContainsKey(curveData.LoadSet.ToUpper()))
                        result = wellInfo.Sets[curveData.LoadSet.ToUpper()];
                    if (result == null)
                    {
                        LoadItem item = new LoadItem(this, curveData, wellInfo.Name, LoadAction.CreateSet, wellUnit, curveData.TopDepth, curveData.BottomDepth);
                        items.Add(item);


                        // The step of a new set is worked out from the file's curves. A zero
                        // spacing gives a zero step. If curves to be loaded in this file belong to
                        // other sets and AutoCreateSource is off, the set takes the smallest
                        // spacing among its own curves. Otherwise it takes maxStep. For example,
                        // spacings of 0.1 and 0.5 in set A, plus one curve in set B, give 0.1.
                        if (curveData.Spacing != 0)
                        {
                            double minSpacing = double.MaxValue;
                            bool singleLoadSet = true;
                            foreach (CurveData cd in curveData.FileData.Curves)
                            {
                                if (cd.Load)
                                {
                                    if (cd.LoadSet.Equals(curveData.LoadSet, StringComparison.InvariantCultureIgnoreCase))
                                        minSpacing = Math.Min(minSpacing, (double)cd.Spacing);
                                    else
                                        singleLoadSet = false;
                                }
                            }
                            if (!singleLoadSet && !options.AutoCreateSource)
                            {
                                result = new SetInfo(top, bottom, minSpacing, curveData.IndexUnits);
                            }
                            else
                                result = new SetInfo(top, bottom, maxStep, curveData.IndexUnits);
                        }
                        else
                        {
                            result = new SetInfo(top, bottom, 0.0d, curveData.IndexUnits);
                        }

                        // The new SetInfo is attached to the CreateSet item so that processQueue
                        // can read the step from it.
                        item.SetInfo = result;
                        wellInfo.Sets.Add(curveData.LoadSet.ToUpper(), result);
                        lastLoadSet = curveData.LoadSet;
                    }
                    else
                        if (ImportUtils.OutOfRange(top, bottom, result.TopDepth, result.BottomDepth) && !result.Irregular)
                        {
                            // ExtendSet grows the planned range in the same way as ExtendWell.
                            // Without ExtendSet, an OpenSet is queued once per set, controlled by
                            // the Validated flag, and the range is left as it is.
                            if (options.ExtendSet)
                            {
                                LoadItem itemExtend = new LoadItem(this, curveData, wellInfo.Name, LoadAction.ExtendSet, wellUnit, curveData.TopDepth, curveData.BottomDepth);
                                result.Validated = true;
                                itemExtend.SetInfo = result;
                                items.Add(itemExtend);
                                itemExtend.Validity = ActionValidity.Valid;
                                if (top < result.TopDepth)
                                    result.TopDepth = top;
                                if (bottom > result.BottomDepth)
                                    result.BottomDepth = bottom;
                            }
                            else
                                if (!result.Validated)
                                {
                                    LoadItem itemSelect = new LoadItem(this, curveData, wellInfo.Name, LoadAction.OpenSet, wellUnit, curveData.TopDepth, curveData.BottomDepth);
                                    result.Validated = true;
                                    itemSelect.SetInfo = result;
                                    items.Add(itemSelect);
                                    itemSelect.Validity = ActionValidity.Valid;
                                }
                            lastLoadSet = curveData.LoadSet;
                        }
                        else if (lastLoadSet != curveData.LoadSet)
                        {
                            LoadItem itemSelect = new LoadItem(this, curveData, wellInfo.Name, LoadAction.OpenSet, wellUnit, curveData.TopDepth, curveData.BottomDepth);
                            itemSelect.SetInfo = result;
                            items.Add(itemSelect);
                            itemSelect.Validity = ActionValidity.Valid;
                            lastLoadSet = curveData.LoadSet;
                        }
                }
            }
            return result;
        }
        /// <summary>
        /// Tries suffixes from 1 upward with no upper limit; for example, if DEPTH1 exists in the
        /// set, the curve becomes DEPTH2.
        /// </summary>
        private void setDepthTimeCurveName(SetInfo set, CurveData curveData)
        {
            string curveName = curveData.IPName;
            int i = 1;
            string newCurveName = curveName + i.ToString();
            while (set.Curves.Contains(newCurveName))
            {
                ++i;
                newCurveName = curveName + i.ToString();
            }
            curveData.IPName = newCurveName;
        }

        //Process the queue, in the order it was loaded
        public bool ProcessQueue(IList<LogicalFileData> files, BeginAction beginAction, EndAction endAction, ProgressEvent onProgress)
        {
            return processQueue(files, beginAction, endAction, onProgress);
        }
        private bool processQueue(IList<LogicalFileData> files, BeginAction beginAction, EndAction endAction, ProgressEvent onProgress)
        {
            // Kept so that doProgress can report progress during the batch curve steps.
            this.onProgress = onProgress;
            bool result = true;

            session.Reset();
            // Progress starts at 1, and the plan is regrouped before the total is counted, so the
            // total matches the items that will actually run.
            Current = 1;

            items = preProcessActions(items);

            int steps = progressSteps(items);
            // A call with a null sender passes the total step count; later calls pass the queue
            // itself and the running value.
            if (onProgress != null)
                onProgress(null, steps);
            foreach (LoadItem item in items)
            {
                if (onProgress != null)
                    onProgress(this, Current);

                // Items that are not valid get no callbacks and no work, but they are still marked
                // Executed below.
                if (item.Valid)
                {
                    waitForCompletion(item);
                    try
                    {
                        switch (item.Action)
                        {
                            case LoadAction.OpenWell:
                                beginAction(item);
                                endAction(item, true, "");
                                Current += 1;
                                break;
                            case LoadAction.CreateWell:
                                beginAction(item);
                                string msg = "";
                                // The trimmed name, with the default name when it is empty, is
                                // also what the loop below matches other files against.
                                string wellname = item.CurveData.FileData.WellName.Trim();
                                if (wellname == "")
                                    wellname = defaultUnnamedWellName;
                                // The first file's well object is saved and put back after
                                // CreateWell, because the new well is assigned to this item's
                                // file, which may be the first file.
                                IWell insertWell = null;
                                if (files[0].Well != null)
                                    insertWell = files[0].Well;
                                double step = session.LoadQueue.GetStepForNewWell(item.WellIndex);
                                bool wellTypeTime = item.CurveData.FileData.Data.WellType == WellType.DateTime;
                                string indexUnit = item.CurveData.IndexUnits;
                                // For DateTime wells the step is converted from milliseconds to
                                // the base unit, and the index unit is passed as "DateTime".
                                if (wellTypeTime)
                                {
                                    step = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.UNIT_MS).ToBase(step);
                                    indexUnit = "DateTime";
                                }
                                item.CurveData.FileData.Well = ImportSession.CreateWell(
                                    wellname, 
                                    item.CurveData.FileData.Company, 
                                    item.CurveData.FileData.Field, 
                                    session.LoadQueue.GetMinForNewWell(item.WellIndex), 
                                    session.LoadQueue.GetMaxForNewWell(item.WellIndex),
                                    step,
                                    indexUnit,
                                    ref msg);
                                if (insertWell != null)
                                    files[0].Well = insertWell;
                                if (item.CurveData.FileData.Well != null)
                                {
                                    if (item.CurveData.FileData.Well != null)
                                    {
                                        //This is what assigns the well to each curve in each file,
                                        //since Curve is the highest level that get opened.

                                        //Take the time to assign all curves to this Well, not
                                        //just the one who created the Well.
                                        foreach (LogicalFileData fd in files)
                                        {
                                            if (fd.Well == null && (fd.WellName.Trim() == "" ? defaultUnnamedWellName : fd.WellName.Trim()).Equals(wellname))
                                                fd.Well = item.CurveData.FileData.Well;
                                        }

                                        endAction(item, true, "");
                                    }
                                    else
                                        endAction(item, false, msg);
                                }
                                else
                                    throw new Exception(msg);

                                Current += 1;
                                break;
                            case LoadAction.ExtendWell:
                                beginAction(item);
                                double stepValWell = item.CurveData.Spacing;
                                // A zero or negative curve spacing is replaced by the new well's
                                // BestStep, or by the existing well's default step when the well
                                // is not new.
                                if (stepValWell <= 0)
                                {
                                    if ((wellCache.ContainsKey(item.WellIndex)) && wellCache[item.WellIndex].IsNew)
                                        stepValWell = GetStepForNewWell(item.WellIndex);
                                    else
                                        stepValWell = GetStepForExistingWell(item.WellIndex);
                                }
                                wellname = item.CurveData.FileData.WellName.Trim();
                                if (wellname == "")
                                    wellname = defaultUnnamedWellName;
                                ImportSession.ExtendWell(
                                    item.CurveData.FileData.Well,
                                    wellname,
                                    item.CurveData.FileData.Company,
                                    item.CurveData.FileData.Field, 
                                    item.CurveData.TopDepth, 
                                    item.CurveData.BottomDepth,
                                    stepValWell,
                                    item.CurveData.FileData.IndexUnit);
                                endAction(item, true, "");
                                Current += 1;
                                break;
                            case LoadAction.LoadParametersOverwrite:
                                beginAction(item);
                                ImportSession.LoadParameters(item.CurveData.FileData, LoadHeaderParameters.Overwrite);
                                endAction(item, true, "");
                                Current += 1;
                                break;
                            case LoadAction.LoadParametersUnderwrite:
                                beginAction(item);
                                ImportSession.LoadParameters(item.CurveData.FileData, LoadHeaderParameters.Underwrite);
                                endAction(item, true, "");
                                Current += 1;
                                break;
                            case LoadAction.CreateSet:
                                beginAction(item);
                                // The step comes from the planned SetInfo, and the depths from the
                                // cached range of the set.
                                double newStep = item.SetInfo.Step;
                                double newTop = GetMinForNewSet(item.WellIndex, item.CurveData.LoadSet);
                                double newBottom = GetMaxForNewSet(item.WellIndex, item.CurveData.LoadSet);
                                // A cached range that still holds the MinValue or MaxValue
                                // extremes is replaced by depths reloaded from the curve.
                                if (newTop == double.MinValue || newBottom == double.MaxValue)
                                {
                                    item.CurveData.ReloadDepths();  //this only needed if the LoadCurveData got compromised prior to actual creation and/or opening of the curve.
                                    newTop = item.CurveData.TopDepth;
                                    newBottom = item.CurveData.BottomDepth;
                                }
                                item.CurveData.CurveSet = ImportSession.CreateSet(item.CurveData.FileData.Well, item.CurveData.LoadSet, newTop,
                                    newBottom, newStep, item.CurveData.IndexUnits);
                                // Shares the new set object with the other files and queue items
                                // that use the same set.
                                fixupSets(files, item);
                                endAction(item, true, "");
                                Current += 1;
                                break;
                            case LoadAction.OpenSet:
                                beginAction(item);
                                item.CurveData.CurveSet = ImportSession.OpenSet(item.CurveData.FileData.Well,
                                    item.CurveData.LoadSet);
                                fixupSets(files, item);
                                endAction(item, true, "");
                                Current += 1;
                                break;
                            case LoadAction.ExtendSet:
                                beginAction(item);
                                double stepVal = item.CurveData.Spacing;
                                // The step comes from the new well's BestStep when the well is
                                // new, otherwise from the cached step of the set.
                                if ((wellCache.ContainsKey(item.WellIndex)) && wellCache[item.WellIndex].IsNew)
                                    stepVal = GetStepForNewWell(item.WellIndex);
                                else
                                    stepVal = GetStepForExistingSet(item.WellIndex, item.CurveData.LoadSet);

                                double newStartDepth = GetMinForNewSet(item.WellIndex, item.CurveData.LoadSet);
                                double newEndDepth = GetMaxForNewSet(item.WellIndex, item.CurveData.LoadSet);
                                item.CurveData.CurveSet = ImportSession.ExtendSet(item.CurveData.FileData.Well, item.CurveData.LoadSet, 
                                    newStartDepth, newEndDepth, stepVal);
                                fixupSets(files, item);
                                endAction(item, true, "");
                                Current += 1;
                                break;
                            case LoadAction.LoadCurve:
                            case LoadAction.LoadCurveAsArray:
                            case LoadAction.LoadCurveAsAverages:
                                beginAction(item);
                                session.LoadCurve(item.CurveData, item.Action, item.SplitCurve, item.ZSplitIndex);
                                endAction(item, true, "");
                                Current += 1;
                                break;
                            case LoadAction.DoNotLoadCurve:
                                beginAction(item);
                                endAction(item, true, "");
                                Current += 1;
                                break;
                            // The batch actions do not add to Current here; their progress arrives
                            // through doProgress, which the session calls back.
                            case LoadAction.PrepareCurves:
                                beginAction(item);
                                foreach (KeyValuePair<string, List<LoadItem>> curveList in item.CurveList)
                                    session.PrepareCurves(curveList.Value, doProgress);
                                endAction(item, true, "");
                                break;
                            case LoadAction.LoadCurveAttributes:
                                beginAction(item);
                                foreach (KeyValuePair<string, List<LoadItem>> curveList in item.CurveList)
                                    session.LoadCurveAttributes(curveList.Value, doProgress);
                                endAction(item, true, "");
                                break;
                            case LoadAction.LoadCurveData:
                                // The count of every curve item in every frame group goes into the
                                // description before beginAction runs, so the callback can show
                                // it.
                                int count = 0;
                                foreach (KeyValuePair<string, List<LoadItem>> curveList in item.CurveList)
                                    count += curveList.Value.Count;
                                item.Description = string.Format("        Loading Curve Data ({0}).", count);
                                beginAction(item);
                                foreach (KeyValuePair<string, List<LoadItem>> curveList in item.CurveList)
                                {
                                    // Each curve in a group gets its own begin and end callbacks
                                    // around the session's batch load, inside the batch item's own
                                    // callbacks.
                                    foreach (LoadItem tmp in curveList.Value)
                                        beginAction(tmp);
                                    session.LoadCurves(curveList.Value, doProgress, curveCount(item));
                                    foreach (LoadItem tmp in curveList.Value)
                                        endAction(tmp, true, "");
                                }
                                endAction(item, true, "");
                                break;
                            case LoadAction.FinalizeCurves:
                                beginAction(item);
                                foreach (KeyValuePair<string, List<LoadItem>> curveList in item.CurveList)
                                    session.FinalizeCurves(curveList.Value, doProgress);
                                endAction(item, true, "");
                                break;
                            case LoadAction.CreateLoadReport:
                                beginAction(item);
                                session.GenerateLoadReport(item.CurveData.FileData);
                                endAction(item, true, "");
                                Current += 1;
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        result = false;
                        if (!endAction(item, false, e.Message))
                            break;
                    }
                }
                // Cancellation is checked after every item, so the item that is running always
                // finishes, and it is not marked Executed.
                if (session.Cancelled)
                {
                    result = false;
                    break;
                }
                item.Executed = true;
            }
            // Defaults are only processed when every item succeeded and nothing was cancelled; the
            // item made for the callbacks has no queue and no curve.
            if (result)
            {
                LoadItem defaultsItem = new LoadItem(null, null, "", LoadAction.ProcessDefaults, "", 0, 0);
                beginAction(defaultsItem);
                session.ProcessCDefaults();
                endAction(defaultsItem, true, "");
            }
            // A final report at the full step count.
            if (onProgress != null)
                onProgress(this, steps);
            return result;
        }

        /// <summary>
        /// Returns how many curve samples fall in one set step, at least 1. For example, a step of
        /// 0.5 and a spacing of 0.1 give 5. Irregular curves, spacings of zero or less, and equal
        /// steps give 1. A step of 0.5 with a spacing of 1.0 rounds 0.5 to 0 with .NET's default
        /// to-even rounding, and is then raised to 1.
        /// </summary>
        public static int SamplesPerSpacing(SetInfo setInfo, CurveData curveData)
        {
            int result = 0;
            if (!curveData.Irregular)
            {
                if (curveData.Spacing > 0 && setInfo.Step != curveData.Spacing)
                    result = (int)Math.Round(Math.Abs(setInfo.Step) / Math.Abs(curveData.Spacing));
                else
                    result = 1;
            }
            if (result <= 0)
                result = 1;
            return result;
        }
        /// <summary>
        /// Two passes share the set object after it is created, opened or extended. Files on the
        /// same well give it to their first curve in that set (case ignored) that has no set. Then
        /// queue items whose LoadSet matches exactly and that have no set also get it.
        /// </summary>
        private void fixupSets(IList<LogicalFileData> files, LoadItem item)
        {
            foreach (LogicalFileData fd in files)
            {
                // match well ...
                if (fd.Well == item.CurveData.FileData.Well)
                {
                    // match set ...
                    foreach (CurveData cd in fd.Curves)
                    {
                        if (string.Compare(cd.LoadSet, item.CurveData.LoadSet, true) == 0 && cd.CurveSet == null)
                        {
                            cd.CurveSet = item.CurveData.CurveSet;
                            break;
                        }
                    }
                }
            }

            foreach (string curveName in item.SetInfo.Curves)
            {
                foreach (LoadItem child in item.Stack.items)
                    if (child.CurveData.CurveSet == null && child.CurveData.LoadSet == item.CurveData.LoadSet)
                        child.CurveData.CurveSet = item.CurveData.CurveSet;
            }
        }
        /// <summary>
        /// Runs of consecutive curve items are replaced by four batch items (Prepare, Attributes,
        /// Data, Finalize) at the position of the run's first curve. Any other item ends the run.
        /// So the list OpenSet, C1, C2, OpenSet, C3 becomes OpenSet, P, A, D, F for C1 and C2, then
        /// OpenSet, P, A, D, F for C3.
        /// </summary>
        private List<LoadItem> preProcessActions (List<LoadItem> items)
        {
            List<LoadItem> newItems = new List<LoadItem>();
            LoadItem prepare = null;
            LoadItem attributes = null;
            LoadItem data = null;
            LoadItem finalize = null;
            bool haveCommonItems = false;
            List<LoadItem> splitCurves;
            string fileKey;
            List<LoadItem> curveList;

            foreach (LoadItem item in items)
            {
                switch (item.Action)
                {
                    case LoadAction.LoadCurveAsArray:
                    case LoadAction.LoadCurveAsAverages:
                    case LoadAction.LoadCurve:
                    case LoadAction.SplitByDimension:
                        splitCurves = null;
                        // The dimension split is asked for here, once per curve, so all four
                        // batches share the same split pieces.
                        if (item.Action == LoadAction.SplitByDimension)
                        {
                            splitCurves = session.SplitCurvesByDimension(item);
                        }
                        // Curves are grouped by frame name, frame ID and the file's sequence
                        // number, so each batch action runs once per frame group.
                        fileKey = string.Format("FrameName:{0}, FrameID:{1}, SequenceNumber:{2}",
                            item.CurveData.FrameName,
                            item.CurveData.FrameID,
                            item.CurveData.FileData.Data.SequenceNumber);

                        // The batch items copy the queue, well, unit and depths of the first curve
                        // in the run, and are marked Valid so processQueue runs them.
                        if (!haveCommonItems)
                        {
                            prepare = new LoadItem(item.Stack, item.CurveData, item.WellIndex, LoadAction.PrepareCurves, item.WellUnit, item.CurveData.TopDepth, item.CurveData.BottomDepth);
                            prepare.Validity = ActionValidity.Valid;
                            attributes = new LoadItem(item.Stack, item.CurveData, item.WellIndex, LoadAction.LoadCurveAttributes, item.WellUnit, item.CurveData.TopDepth, item.CurveData.BottomDepth);
                            attributes.Validity = ActionValidity.Valid;
                            data = new LoadItem(item.Stack, item.CurveData, item.WellIndex, LoadAction.LoadCurveData, item.WellUnit, item.CurveData.TopDepth, item.CurveData.BottomDepth);
                            data.Validity = ActionValidity.Valid;
                            finalize = new LoadItem(item.Stack, item.CurveData, item.WellIndex, LoadAction.FinalizeCurves, item.WellUnit, item.CurveData.TopDepth, item.CurveData.BottomDepth);
                            finalize.Validity = ActionValidity.Valid;
                            newItems.Add(prepare);
                            newItems.Add(attributes);
                            newItems.Add(data);
                            newItems.Add(finalize);
                            haveCommonItems = true;
                        }

                        curveList = null;
                        if (prepare.CurveList.ContainsKey(fileKey))
                            curveList = prepare.CurveList[fileKey];
                        else
                        {
                            curveList = new List<LoadItem>();
                            prepare.CurveList.Add(fileKey, curveList);
                        }
                        if (item.Action == LoadAction.SplitByDimension)
                            curveList.AddRange(splitCurves);
                        else
                            curveList.Add(item);

                        if (attributes.CurveList.ContainsKey(fileKey))
                            curveList = attributes.CurveList[fileKey];
                        else
                        {
                            curveList = new List<LoadItem>();
                            attributes.CurveList.Add(fileKey, curveList);
                        }
                        if (item.Action == LoadAction.SplitByDimension)
                            curveList.AddRange(splitCurves);
                        else
                            curveList.Add(item);

                        if (data.CurveList.ContainsKey(fileKey))
                            curveList = data.CurveList[fileKey];
                        else
                        {
                            curveList = new List<LoadItem>();
                            data.CurveList.Add(fileKey, curveList);
                        }
                        // The data batch keeps the original item even for split curves, while the
                        // other three batches get the split pieces.
                        curveList.Add(item);

                        if (finalize.CurveList.ContainsKey(fileKey))
                            curveList = finalize.CurveList[fileKey];
                        else
                        {
                            curveList = new List<LoadItem>();
                            finalize.CurveList.Add(fileKey, curveList);
                        }
                        if (item.Action == LoadAction.SplitByDimension)
                            curveList.AddRange(splitCurves);
                        else
                            curveList.Add(item);
                        break;
                    default:
                        newItems.Add(item);
                        // Clearing the flag makes the next curve after any other item start a new
                        // set of four batch items.
                        haveCommonItems = false;
                        break;
                }
            }
            return newItems;
        }

        /// <summary>
        /// Counts the curve items across all frame groups of a batch item; it is also passed to the
        /// session's LoadCurves.
        /// </summary>
        private int curveCount(LoadItem item)
        {
            int result = 0;
            foreach (KeyValuePair<string, List<LoadItem>> curveList in item.CurveList)
                result += curveList.Value.Count;
            return result;
        }
        /// <summary>
        /// Each Prepare, Attributes or Finalize batch counts one step per curve, and the data batch
        /// counts a flat 100. So a group of three curves adds 3 + 3 + 100 + 3 = 109, and every
        /// other item adds 1.
        /// </summary>
        private int progressSteps(List<LoadItem> items)
        {
            int result = 0;
            foreach (LoadItem item in items)
            {
                switch (item.Action)
                {
                    case LoadAction.PrepareCurves:
                    case LoadAction.FinalizeCurves:
                    case LoadAction.LoadCurveAttributes:
                        result += curveCount(item);
                        break;
                    case LoadAction.LoadCurveData:
                        result += 100;
                        break;
                    default:
                        result += 1;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// The callback given to the session's batch operations; each value is added to the running
        /// total and reported.
        /// </summary>
        private void doProgress(object sender, double value)
        {
            Current += value;
            if (onProgress != null)
                onProgress(this, Current);
        }

        /// <summary>
        /// A read-only wrapper over the list held at the time of the call; processQueue puts a new
        /// list in its place, so a wrapper taken before processing still shows the old plan.
        /// </summary>
        public IList<LoadItem> Items { get { return items.AsReadOnly(); } }
        internal Dictionary<string, WellCacheInfo> WellCache { get { return wellCache; } }
        public string WellUnit { set { wellUnit = value; } }
        public static bool UseCrappyWaitMesDialog=true;
    }
}
