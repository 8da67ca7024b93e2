/*
 * Lists a WITSML server's wells, wellbores, logs and trajectories for mapping, and transfers the
 * mapped data by polling the server on a background thread. RefreshSubscriptionInfo turns
 * Config.Mapping into one Subscription per mapped log or trajectory, and each Subscription holds
 * the last index read. On each pass, Transfer copies that list, and Poll asks
 * WitsmlStore.GetFromStore only for data from that index on (or from the start when there is
 * none). Poll then raises DataDispatch with the new records and adds to the session and global
 * counters. Start and Stop own the worker thread and its stop signal; _sync guards the
 * subscription list, the worker field and the counter updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using ALVITIA.Atlas.XStreamConnect.Common.Adapter;
using ALVITIA.Atlas.XStreamConnect.Common.Entities;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;
using ALVITIA.Atlas.XStreamConnect.Common.EventHandler;
using ALVITIA.Atlas.XStreamConnect.Common.Exceptions;
using ALVITIA.Atlas.XStreamConnect.Common.Utils;
using Core;

namespace ALVITIA.Atlas.XStreamConnect.Adapter
{
    /// <summary>
    /// A connection to a WITSML server. It lists the server's wells, wellbores, logs and
    /// trajectories for the connection wizard, and while transferring polls the mapped log curves
    /// and trajectories for data newer than the last it saw, which it dispatches as LogData and
    /// SurveyData.
    /// </summary>
    public class WITSMLAdapterBase : AdapterBase, IAdapterEventHandler, IStatus
    {
        /// <summary>
        /// The worker waits this long on the stop signal, so Stop ends the wait at once.
        /// </summary>
        private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Taken around the subscription list, the worker and stop-signal fields, and both counter
        /// updates; events are raised outside it.
        /// </summary>
        private readonly object _sync = new object();
        /// <summary>
        /// The list is replaced as a whole, so the copy Transfer takes under the lock stays
        /// consistent; a refresh during a pass takes effect on the next pass.
        /// </summary>
        private List<Subscription> _subscriptions = new List<Subscription>();
        /// <summary>
        /// Non-null from Start until Stop; it is what marks the adapter as transferring.
        /// </summary>
        private Thread _worker;
        /// <summary>
        /// Each Start makes a new signal and hands it to its thread, so an old thread still ending
        /// after Stop keeps watching its own signal, which is already set.
        /// </summary>
        private ManualResetEvent _stopSignal;

        internal WITSMLAdapterBase(ISourceInfo source)
        {
            Source = source;
            ConnectionId = Guid.NewGuid();
            Config = new AdapterConfig();
            SessionCounters = new PerformanceCounters();
            GlobalCounters = new PerformanceCounters();
            IndexType = EIndexType.DateTime;
            IndexDirection = ELogIndexDirection.Decreasing;
        }

        public event EventHandler<TransferStateChangedEventArgs> TransferStateChanged;
        public event EventHandler<TransferStateChangingEventArgs> TransferStateChanging;
        public event EventHandler<DataDispatchEventArgs> DataDispatch;
        public event EventHandler<ExceptionOccurredEventArgs> ExceptionOccurred;

        public ISourceInfo Source { get; private set; }

        public string SourceId
        {
            get { return Source.SourceId; }
        }

        public AdapterConfig Config { get; set; }

        public override string Name
        {
            get { return Config == null ? null : Config.ConnectionName; }
            set { Config.ConnectionName = value; }
        }

        /// <summary>
        /// Index type of logs whose header gives none.
        /// </summary>
        public EIndexType IndexType { get; set; }

        /// <summary>
        /// Order of the log rows in each dispatch: Increasing gives the oldest first, Decreasing
        /// the newest first.
        /// </summary>
        public ELogIndexDirection IndexDirection { get; set; }

        public PerformanceCounters SessionCounters { get; private set; }

        public PerformanceCounters GlobalCounters { get; private set; }

        public EAdapterTransferState TransferState { get; private set; }

        public string StatusMessage { get; private set; }

        #region Server objects

        /// <summary>
        /// The server's wells, each with its wellbores. Any failure throws AdapterException with
        /// the cause as inner exception.
        /// </summary>
        public List<WellInfo> LoadWells()
        {
            // The query returns wellbores, each naming its well; wells are gathered from them,
            // keyed by uidWell, in the order they are first met.
            List<WellInfo> wells = new List<WellInfo>();
            foreach (XElement wellbore in Query("wellbore", QueryResources.Query_WellAndWellbore_List))
            {
                string uidWell = (string)wellbore.Attribute("uidWell");
                WellInfo well = wells.FirstOrDefault(w => w.UidWell == uidWell);
                if (well == null)
                {
                    // The first wellbore of a well supplies the well's name. Example: wellbores A1
                    // and A2 of W1 and B1 of W2 give two wells, with W1 holding two wellbores.
                    well = new WellInfo() { UidWell = uidWell, Name = WitsmlStore.Text(wellbore, "nameWell") };
                    wells.Add(well);
                }
                well.WellboreInfoList.Add(new WellboreInfo() { UidWell = uidWell, UidWellbore = (string)wellbore.Attribute("uid"), Name = WitsmlStore.Text(wellbore, "name") });
            }
            return wells;
        }

        /// <summary>
        /// The logs, with their curves, and the trajectories of a wellbore.
        /// </summary>
        public WellboreInfo LoadWellboreChildren(string uidWell, string uidWellbore)
        {
            WellboreInfo wellbore = new WellboreInfo() { UidWell = uidWell, UidWellbore = uidWellbore };
            // Uids are escaped before they go into the query templates, so quotes or angle
            // brackets in them keep the query well formed.
            string well = WitsmlStore.Escape(uidWell), bore = WitsmlStore.Escape(uidWellbore);
            foreach (XElement log in Query("log", string.Format(QueryResources.Query_Log_Header_List, well, bore)))
            {
                // A missing or non-numeric runNumber gives a null RunNumber.
                int runNumber;
                LogInfo info = new LogInfo()
                {
                    Uid = (string)log.Attribute("uid"),
                    Name = WitsmlStore.Text(log, "name"),
                    RunNumber = int.TryParse(WitsmlStore.Text(log, "runNumber"), out runNumber) ? runNumber : (int?)null
                };
                // The header's index type, or IndexType when the header gives none or one that
                // does not parse.
                EIndexType indexType = ParseIndexType(WitsmlStore.Text(log, "indexType"));
                string indexCurve = WitsmlStore.Text(log, "indexCurve");
                foreach (XElement curve in log.Elements(WitsmlStore.Ns + "logCurveInfo"))
                {
                    string mnemonic = WitsmlStore.Text(curve, "mnemonic");
                    // The index curve is left out: it is the first column of every data row, not a
                    // mapped reading.
                    if (mnemonic != indexCurve)
                    {
                        // Every curve keeps the log's Uid and Name and differs only by Code;
                        // RefreshSubscriptionInfo groups these back into one subscription per log.
                        info.LogCurveInfo.Add(new AvailableDataDescription() { Uid = info.Uid, Name = info.Name, Code = mnemonic, UidWell = uidWell, UidWellbore = uidWellbore, Type = EDataType.Log, IndexType = indexType });
                    }
                }
                wellbore.LogInfoList.Add(info);
            }
            foreach (XElement trajectory in Query("trajectory", string.Format(QueryResources.Query_Trajectory_Header_List, well, bore)))
            {
                wellbore.SurveyInfoList.Add(new AvailableDataDescription() { Uid = (string)trajectory.Attribute("uid"), Name = WitsmlStore.Text(trajectory, "name"), UidWell = uidWell, UidWellbore = uidWellbore, Type = EDataType.Survey, IndexType = EIndexType.MeasuredDepth });
            }
            return wellbore;
        }

        private EIndexType ParseIndexType(string indexType)
        {
            // WITSML writes "measured depth" where EIndexType's text form is "measureddepth".
            try
            {
                // Example: "measured depth" becomes "measureddepth". An ArgumentException from the
                // parse falls back to IndexType, as an empty value does.
                return string.IsNullOrEmpty(indexType) ? IndexType : EnumHelper.Parse<EIndexType>(indexType.Replace(" ", string.Empty));
            }
            catch (ArgumentException)
            {
                return IndexType;
            }
        }

        private IEnumerable<XElement> Query(string wmlType, string query)
        {
            ulong bytes = 0;
            XDocument result;
            try
            {
                result = WitsmlStore.GetFromStore(Config, wmlType, query, ref bytes);
            }
            catch (Exception ex)
            {
                // A failure of the request, an HTTP error, a parse error or a
                // WITSMLServerException becomes an AdapterException naming this adapter.
                throw new AdapterException(this, ex.Message, ex);
            }
            return result == null ? Enumerable.Empty<XElement>() : result.Root.Elements(WitsmlStore.Ns + wmlType).ToList();
        }

        #endregion

        #region Mapping

        /// <summary>
        /// Rebuilds what is polled from Config.Mapping: one subscription per mapped log or
        /// trajectory. Objects that stay mapped keep the position reached.
        /// </summary>
        public void RefreshSubscriptionInfo()
        {
            List<Subscription> subscriptions = new List<Subscription>();
            // Null entries and entries without AvailableData are skipped; always-visible mappings,
            // whose RequestedData is null, still count.
            IEnumerable<AvailableDataDescription> mapped = (Config.Mapping ?? new List<Mapping>()).Where(m => m != null && m.AvailableData != null).Select(m => m.AvailableData);
            lock (_sync)
            {
                // The key is type, well, wellbore and object uid. Example: mappings on curves GR
                // and ROP of log L1 and on trajectory T1 give two groups, L1 with both curves and
                // T1 alone.
                foreach (var group in mapped.GroupBy(a => new { Type = (int)a.Type, a.UidWell, a.UidWellbore, a.Uid }))
                {
                    AvailableDataDescription first = group.First();
                    // An existing subscription for the same object is reused, so its LastIndex
                    // carries over; a new one has none and reads from the start.
                    Subscription subscription = _subscriptions.FirstOrDefault(s => s.Type == first.Type && s.UidWell == first.UidWell && s.UidWellbore == first.UidWellbore && s.Uid == first.Uid)
                        ?? new Subscription() { Type = first.Type, UidWell = first.UidWell, UidWellbore = first.UidWellbore, Uid = first.Uid };
                    subscription.IndexType = first.IndexType;
                    // Null codes, as trajectories have, are dropped and duplicate curves removed,
                    // so a trajectory's list is empty.
                    subscription.Mnemonics = group.Select(a => a.Code).Where(c => c != null).Distinct().ToList();
                    subscriptions.Add(subscription);
                }
                // Objects that are no longer mapped are dropped along with their positions.
                _subscriptions = subscriptions;
            }
        }

        /// <summary>
        /// Replaces the mapping of the same requested data (same type, index type and name), or
        /// adds the mapping when there is none; false when it names no available data.
        /// </summary>
        public bool UpdateDataObjectMapping(Mapping mapping)
        {
            if (mapping == null || mapping.AvailableData == null)
            {
                return false;
            }
            if (Config.Mapping == null)
            {
                Config.Mapping = new List<Mapping>();
            }
            RequestedDataDescription requested = mapping.RequestedData;
            // A match needs equal type, index type and name. A null RequestedData never matches,
            // so such mappings are always appended.
            Mapping existing = requested == null ? null : Config.Mapping.FirstOrDefault(m => m.RequestedData != null && m.RequestedData.Type == requested.Type && m.RequestedData.IndexType == requested.IndexType && m.RequestedData.Name == requested.Name);
            if (existing != null)
            {
                existing.AvailableData = mapping.AvailableData;
            }
            else
            {
                Config.Mapping.Add(mapping);
            }
            RefreshSubscriptionInfo();
            return true;
        }

        #endregion

        #region Transfer

        /// <summary>
        /// Starts polling the mapped objects, at once and then every ten seconds, on a background
        /// thread; does nothing while already transferring.
        /// </summary>
        public void Start()
        {
            Thread worker;
            ManualResetEvent stopSignal;
            // The check and both assignments happen under one lock, so two racing Start calls
            // cannot both make a thread.
            lock (_sync)
            {
                if (_worker != null)
                {
                    return;
                }
                stopSignal = _stopSignal = new ManualResetEvent(false);
                worker = _worker = new Thread(Transfer) { IsBackground = true, Name = "WITSML transfer" };
            }
            // Counters are reset and subscriptions rebuilt before the thread starts, so its first
            // pass sees the current mapping and fresh session counts.
            ChangeState(EAdapterTransferState.Starting);
            ResetPerformanceCounters();
            RefreshSubscriptionInfo();
            ChangeState(EAdapterTransferState.Transferring);
            worker.Start(stopSignal);
        }

        /// <summary>
        /// Stops polling; a request still running is left to end, and its data is not dispatched.
        /// </summary>
        public void Stop()
        {
            Thread worker;
            ManualResetEvent stopSignal;
            lock (_sync)
            {
                worker = _worker;
                stopSignal = _stopSignal;
                if (worker == null)
                {
                    return;
                }
                // Cleared under the lock, so a second Stop returns at once and a later Start can
                // make a new thread.
                _worker = null;
            }
            ChangeState(EAdapterTransferState.Stopping);
            // Wakes the worker from its wait. The signal is also checked between subscriptions and
            // before each dispatch.
            stopSignal.Set();
            // Stop may run on the worker itself, from a handler of its events, and a thread cannot
            // join itself.
            if (worker != Thread.CurrentThread)
            {
                // Waits at most five seconds. A thread still inside a request can outlive this
                // wait; it then exits without dispatching.
                worker.Join(TimeSpan.FromSeconds(5));
            }
            ChangeState(EAdapterTransferState.Idle);
        }

        /// <summary>
        /// Forgets the positions reached, so the next poll reads every object from its start, and
        /// clears the session counters.
        /// </summary>
        public void Reset()
        {
            lock (_sync)
            {
                foreach (Subscription subscription in _subscriptions)
                {
                    subscription.LastIndex = null;
                }
            }
            ResetPerformanceCounters();
        }

        private void Transfer(object state)
        {
            ManualResetEvent stopSignal = (ManualResetEvent)state;
            // The first pass runs at once and later passes follow each PollInterval wait; the wait
            // returning true means stop.
            do
            {
                List<Subscription> subscriptions;
                lock (_sync)
                {
                    // A copy, so the loop runs without the lock while RefreshSubscriptionInfo may
                    // swap the list.
                    subscriptions = _subscriptions.ToList();
                }
                foreach (Subscription subscription in subscriptions)
                {
                    if (stopSignal.WaitOne(0))
                    {
                        return;
                    }
                    try
                    {
                        Poll(subscription, stopSignal);
                    }
                    catch (Exception ex)
                    {
                        // One failed poll counts as one error of its type, and the loop goes on
                        // with the next subscription.
                        SetPerformanceCounters(subscription.Type, 1);
                        StatusMessage = ex.Message;
                        // Exceptions that are not already AdapterException are wrapped, so
                        // handlers always receive one that names this adapter.
                        OnExceptionOccurred(new ExceptionOccurredEventArgs(false, ex is AdapterException ? ex : new AdapterException(this, ex.Message, ex), Name, ExceptionSource.Transferring));
                    }
                }
            }
            while (!stopSignal.WaitOne(PollInterval));
        }

        private void Poll(Subscription subscription, ManualResetEvent stopSignal)
        {
            ulong bytes = 0;
            string well = WitsmlStore.Escape(subscription.UidWell), bore = WitsmlStore.Escape(subscription.UidWellbore), uid = WitsmlStore.Escape(subscription.Uid);
            List<Data> data = new List<Data>();
            if (subscription.Type == EDataType.Survey)
            {
                // With a position, only stations from the last measured depth on are requested, in
                // the unit that depth was read in; without one, the whole trajectory is requested.
                string from = subscription.LastIndex == null ? string.Empty : string.Format("<mdMn uom=\"{0}\">{1}</mdMn>", WitsmlStore.Escape(subscription.LastIndexUnit), WitsmlStore.Escape(subscription.LastIndex));
                XDocument result = WitsmlStore.GetFromStore(Config, "trajectory", string.Format(QueryResources.Query_Trajectory_TrajectoryStations, well, bore, uid, from), ref bytes);
                XElement trajectory = result == null ? null : result.Root.Element(WitsmlStore.Ns + "trajectory");
                foreach (XElement station in trajectory == null ? Enumerable.Empty<XElement>() : trajectory.Elements(WitsmlStore.Ns + "trajectoryStation"))
                {
                    ValueData md = Measure(station, "md");
                    // Stations without md are skipped, as is the one at the last position; the
                    // comparison is on text, so "1000" and "1000.0" differ.
                    if (md == null || md.Value == subscription.LastIndex)
                    {
                        continue;
                    }
                    data.Add(new SurveyData()
                    {
                        MD = md, TVD = Measure(station, "tvd"), Incl = Measure(station, "incl"), Azim = Measure(station, "azi"),
                        NS = Measure(station, "dispNs"), EW = Measure(station, "dispEw"),
                        DateTime = WitsmlStore.Text(station, "dTimStn"), TypeSurveyPoint = WitsmlStore.Text(station, "typeTrajStation"),
                        StatusSurveyPoint = WitsmlStore.Text(station, "statusTrajStation"), ToolType = WitsmlStore.Text(station, "typeSurveyTool")
                    });
                    // The position moves with each station, so after the loop it holds the last
                    // station returned.
                    subscription.LastIndex = md.Value;
                    subscription.LastIndexUnit = md.Unit;
                }
            }
            else
            {
                // Example: a depth log last read at 1500.5 m asks from <startIndex
                // uom="m">1500.5</startIndex>; time logs use startDateTimeIndex with no unit.
                string from = subscription.LastIndex == null ? string.Empty
                    : subscription.IndexType == EIndexType.DateTime ? string.Format("<startDateTimeIndex>{0}</startDateTimeIndex>", WitsmlStore.Escape(subscription.LastIndex))
                    : string.Format("<startIndex uom=\"{0}\">{1}</startIndex>", WitsmlStore.Escape(subscription.LastIndexUnit), WitsmlStore.Escape(subscription.LastIndex));
                // One logCurveInfo per mapped mnemonic limits the reply to those curves; the uid
                // is set to the mnemonic as well.
                string curves = string.Concat(subscription.Mnemonics.Select(m => string.Format("<logCurveInfo uid=\"{0}\"><mnemonic>{0}</mnemonic></logCurveInfo>", WitsmlStore.Escape(m))));
                XDocument result = WitsmlStore.GetFromStore(Config, "log", string.Format(QueryResources.Query_Log_LogData, well, bore, uid, from, curves), ref bytes);
                XElement log = result == null ? null : result.Root.Element(WitsmlStore.Ns + "log");
                XElement logData = log == null ? null : log.Element(WitsmlStore.Ns + "logData");
                if (logData != null)
                {
                    // The first column is the index; the server sends rows in index order and
                    // repeats the row at the start index.
                    string[] mnemonics = (WitsmlStore.Text(logData, "mnemonicList") ?? string.Empty).Split(',');
                    string[] units = (WitsmlStore.Text(logData, "unitList") ?? string.Empty).Split(',');
                    foreach (XElement row in logData.Elements(WitsmlStore.Ns + "data"))
                    {
                        // Example: mnemonics DEPTH,GR,ROP, units m,gAPI,m/h and the row
                        // 1500.5,85.2, give one GR reading of 85.2 gAPI at 1500.5 m; the empty ROP
                        // value is skipped.
                        string[] values = row.Value.Split(',');
                        // The row at the start index was already dispatched by the previous poll.
                        if (values[0] == subscription.LastIndex)
                        {
                            continue;
                        }
                        for (int i = 1; i < values.Length && i < mnemonics.Length; i++)
                        {
                            // Columns are matched by position; empty values and curves that are
                            // not subscribed are skipped.
                            if (values[i].Length > 0 && subscription.Mnemonics.Contains(mnemonics[i]))
                            {
                                // units[0] always exists, because Split returns at least one
                                // element; a missing curve unit becomes null.
                                data.Add(new LogData() { Code = mnemonics[i], Value = new IndexedValue(values[0], units[0], values[i], i < units.Length ? units[i] : null) });
                            }
                        }
                        // The position moves with each row, even one with no readings, and ends at
                        // the last row.
                        subscription.LastIndex = values[0];
                        subscription.LastIndexUnit = units[0];
                    }
                    // The list was built in server order, so reversing it also reverses the curves
                    // within a row: rows 1500 and 1501 with GR and ROP come out as ROP 1501, GR
                    // 1501, ROP 1500, GR 1500.
                    if (IndexDirection == ELogIndexDirection.Decreasing)
                    {
                        data.Reverse();
                    }
                }
            }

            // Counted for every poll, even one that found nothing or is being stopped; the bytes
            // are the size of this one reply.
            SetPerformanceCounters(subscription.Type, (uint)data.Count, bytes, DateTime.Now);
            // Data read after Stop is not dispatched, although the position has already moved past
            // it.
            if (data.Count > 0 && !stopSignal.WaitOne(0))
            {
                OnDataDispatch(new DataDispatchEventArgs(subscription.Type, data));
            }
        }

        private static ValueData Measure(XElement station, string name)
        {
            XElement element = station.Element(WitsmlStore.Ns + name);
            // A missing or empty element gives null; when the uom attribute is absent, the unit is
            // null.
            return element == null || element.Value.Length == 0 ? null : new ValueData(element.Value, (string)element.Attribute("uom"));
        }

        private void ChangeState(EAdapterTransferState state)
        {
            EAdapterTransferState from = TransferState;
            // Changing carries the old and new states before the property changes, and Changed
            // follows with the new state; both are raised on the caller's thread.
            OnTransferStateChanging(new TransferStateChangingEventArgs(from, state));
            TransferState = state;
            OnTransferStateChanged(new TransferStateChangedEventArgs(state));
        }

        #endregion

        #region IStatus

        public void SetPerformanceCounters(EDataType dataType, uint recordsDownloaded, ulong bytesTransferred, DateTime timestamp)
        {
            lock (_sync)
            {
                // Each call adds to both sets of counters; every type other than Survey counts as
                // log data.
                foreach (PerformanceCounters counters in new[] { SessionCounters, GlobalCounters })
                {
                    if (dataType == EDataType.Survey)
                    {
                        counters.SurveyRecords += recordsDownloaded;
                    }
                    else
                    {
                        counters.LogRecords += recordsDownloaded;
                    }
                    counters.BytesTransferred += bytesTransferred;
                    counters.LastTransfer = timestamp;
                }
            }
        }

        public void SetPerformanceCounters(EDataType dataType, uint errorCount)
        {
            lock (_sync)
            {
                foreach (PerformanceCounters counters in new[] { SessionCounters, GlobalCounters })
                {
                    if (dataType == EDataType.Survey)
                    {
                        counters.SurveyErrors += errorCount;
                    }
                    else
                    {
                        counters.LogErrors += errorCount;
                    }
                }
            }
        }

        public void ResetPerformanceCounters()
        {
            // A new object rather than zeroed fields, so anyone holding the old one keeps its
            // values; the global counters are untouched.
            SessionCounters = new PerformanceCounters();
        }

        public void SetGlobalCounters(PerformanceCounters counters)
        {
            // The object given is kept and added to from then on; null starts the global counts at
            // zero.
            GlobalCounters = counters ?? new PerformanceCounters();
        }

        #endregion

        #region IAdapterEventHandler

        public void OnTransferStateChanged(TransferStateChangedEventArgs e)
        {
            TransferStateChanged?.Invoke(this, e);
        }

        public void OnTransferStateChanging(TransferStateChangingEventArgs e)
        {
            TransferStateChanging?.Invoke(this, e);
        }

        /// <summary>
        /// During a transfer this is raised on the worker thread.
        /// </summary>
        public void OnDataDispatch(DataDispatchEventArgs e)
        {
            DataDispatch?.Invoke(this, e);
        }

        public void OnExceptionOccurred(ExceptionOccurredEventArgs e)
        {
            ExceptionOccurred?.Invoke(this, e);
        }

        #endregion

        /// <summary>
        /// One mapped log or trajectory and the last index read from it.
        /// </summary>
        private class Subscription
        {
            public EDataType Type;
            /// <summary>
            /// LastIndex is the index text as the server wrote it, with null meaning read from the
            /// start; LastIndexUnit is its uom, used in the next query.
            /// </summary>
            public string UidWell, UidWellbore, Uid, LastIndex, LastIndexUnit;
            public EIndexType IndexType;
            public List<string> Mnemonics;
        }
    }
}
