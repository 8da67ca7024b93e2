/*
 * Tests the XStreamConnect singleton: loading and saving connections as JSON, keeping index
 * defaults, moving mapped log data from a WITSML store, and reading a store's well tree. Store is
 * a loopback HTTP listener that answers each GetFromStore SOAP request with the XML from its
 * Answer delegate and the Result and Status fields it holds. Saved builds the JSON shape that Load
 * reads, and Json turns it into a stream. Every test uses the one instance, so event handlers are
 * removed in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using ALVITIA.Atlas.XStreamConnect;
using ALVITIA.Atlas.XStreamConnect.Common.Entities;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;
using ALVITIA.Atlas.XStreamConnect.Common.EventHandler;
using ALVITIA.Atlas.XStreamConnect.Common.Exceptions;
using Newtonsoft.Json;
using Xunit;

// One class, so that the tests share the XStreamConnect singleton one at a time.
public class XStreamConnectTests
{
    /// <summary>
    /// Source ids that Load accepts; the first test shows an unknown id such as "no such source"
    /// being reported rather than loaded.
    /// </summary>
    private const string WellSource = "C237FCA4-16CA-4325-8541-6AB9D3BA59CE";
    private const string TrajectorySource = "C31FD746-EDB4-4015-87FC-DDE74AE38364";
    private const string WitsmlNs = "http://www.witsml.org/schemas/1series";

    /// <summary>A WITSML store on the loopback address: Answer gives XMLout for a type and query.</summary>
    private sealed class Store : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public readonly List<string> Queries = new List<string>();
        public Func<string, string, string> Answer = (type, query) => null;
        public int Status = 200;
        public short Result = 1;

        public Store()
        {
            // Port 0 lets the OS pick a free port; the probe is stopped only so the HttpListener
            // can register its prefix on that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/witsml/";
            probe.Stop();
            _listener.Prefixes.Add(Url);
            _listener.Start();
            // A background thread, so a listener still blocked in GetContext does not keep the
            // test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose has closed the listener, and returning then ends
                // the serving thread.
                try { context = _listener.GetContext(); } catch (Exception) { return; }
                // The SOAP body's elements are found by local name, so the namespace prefix the
                // client uses does not matter; First throws if either element is missing.
                var request = XDocument.Load(context.Request.InputStream).Descendants().ToList();
                string type = request.First(e => e.Name.LocalName == "WMLtypeIn").Value, query = request.First(e => e.Name.LocalName == "QueryIn").Value;
                // Locked because the test thread reads Queries while this thread adds to it.
                lock (Queries) Queries.Add(query);
                context.Response.StatusCode = Status;
                // With a non-200 status Answer is not called and XMLout goes out empty.
                string xml = Status == 200 ? Answer(type, query) : null;
                // Escaping keeps the answer XML as text inside XMLout, and Result carries the
                // store's result code, so 1 means success and -401 an error.
                byte[] reply = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><ns:WMLS_GetFromStoreResponse xmlns:ns=\"http://www.witsml.org/wsdl/120\">"
                    + "<Result>" + Result + "</Result><XMLout>" + SecurityElement.Escape(xml ?? "") + "</XMLout><SuppMsgOut>refused by the store</SuppMsgOut></ns:WMLS_GetFromStoreResponse></soap:Body></soap:Envelope>");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Closing makes the pending GetContext throw, which stops Serve.
        /// </summary>
        public void Dispose() => _listener.Close();
    }

    private static Stream Json(object value) => new MemoryStream(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)));

    /// <summary>
    /// Both sanitisation rules are checked later: code "gr" becomes "GAMMA" and unit "API" becomes
    /// "gAPI"; Mapping is an empty array unless a mapping is given.
    /// </summary>
    private static object Saved(string source, string name, Guid id, string url = null, ulong logRecords = 0, object mapping = null) => new
    {
        SourceId = source,
        ConnectionId = id,
        GlobalCounters = new { LogRecords = logRecords },
        Config = new
        {
            ConnectionName = name,
            ServerUrl = url,
            DataSanitisationRules = new[] { new { SanitizerType = SanitizerType.CodeSanitizer, From = "gr", To = "GAMMA" }, new { SanitizerType = SanitizerType.UnitSanitizer, From = "API", To = "gAPI" } },
            Mapping = mapping == null ? new object[0] : new[] { mapping }
        }
    };

    [Fact]
    public void SaveAndLoadKeepTheConnectionsInNameOrder()
    {
        var xsc = XStreamConnect.GetInstance();
        Guid north = Guid.NewGuid(), alpha = Guid.NewGuid(), lost = Guid.NewGuid();
        var errors = new List<ExceptionOccurredEventArgs>();
        EventHandler<ExceptionOccurredEventArgs> onError = (s, e) => errors.Add(e);
        var updates = new List<ConnectionUpdatedEventArgs>();
        EventHandler<ConnectionUpdatedEventArgs> onUpdate = (s, e) => updates.Add(e);
        xsc.OnExceptionOccurred += onError;
        xsc.OnConnectionUpdated += onUpdate;
        try
        {
            // North has 7 log records, Lost has an unknown source, Alpha is listed last; the
            // asserts expect Lost left out and reported, and the rest ordered by name as Alpha,
            // North.
            xsc.Load(Json(new[] { Saved(WellSource, "North", north, logRecords: 7), Saved("no such source", "Lost", lost), Saved(TrajectorySource, "Alpha", alpha) }));

            Assert.Equal(new[] { "Alpha", "North" }, xsc.Connections.Select(c => c.Config.ConnectionName));
            var error = Assert.Single(errors);
            Assert.Equal("Lost", error.ConnectionName);
            Assert.Equal(ExceptionSource.XStreamConnect, error.ExceptionSource);

            // A Save then Load round trip must keep the ids, sources, counters and sanitisation
            // rules of both connections.
            var saved = new MemoryStream();
            xsc.Save(saved);
            xsc.Load(new MemoryStream(saved.ToArray()));

            Assert.Equal(new[] { alpha, north }, xsc.Connections.Select(c => c.ConnectionId));
            Assert.Equal(new[] { TrajectorySource, WellSource }, xsc.Connections.Select(c => c.SourceId));
            // Index 1 is North after name ordering, so it holds the 7 log records saved with it.
            Assert.Equal(7UL, xsc.Connections[1].GlobalCounters.LogRecords);
            Assert.Equal("GAMMA", xsc.Connections[1].Config.DataSanitisationRules[0].To);

            // Delete raises one DeleteConnection update per id, in the order the ids were given.
            xsc.Delete(new List<Guid> { alpha, north });
            Assert.Equal(new[] { alpha, north }, updates.Select(u => u.OldConnectionId.Value));
            Assert.All(updates, u => Assert.Equal(EConfigurationType.DeleteConnection, u.EConfigurationType));

            // An empty list writes nothing, and loading nothing leaves no connections.
            var empty = new MemoryStream();
            xsc.Save(empty);
            Assert.Equal(0, empty.Length);
            xsc.Load(new MemoryStream());
            Assert.Empty(xsc.Connections);
        }
        finally
        {
            // The handlers go in finally because the singleton outlives the test and would
            // otherwise keep collecting events from later tests.
            xsc.OnExceptionOccurred -= onError;
            xsc.OnConnectionUpdated -= onUpdate;
        }
    }

    [Fact]
    public void ALaterPlainGetInstanceKeepsTheIndexDefaults()
    {
        // The first call sets the index direction and type; the parameterless call that follows
        // must not reset them, as the connection loaded afterwards shows.
        XStreamConnect.GetInstance(ELogIndexDirection.Increasing, EIndexType.MeasuredDepth);
        var xsc = XStreamConnect.GetInstance();
        xsc.Load(Json(new[] { Saved(WellSource, "North", Guid.NewGuid()) }));

        Assert.Equal((ELogIndexDirection.Increasing, EIndexType.MeasuredDepth), (xsc.Connections[0].IndexDirection, xsc.Connections[0].IndexType));
    }

    [Fact]
    public void StartTransfersTheMappedCurvesSanitisedUntilStopped()
    {
        using (var store = new Store())
        {
            // Two rows with DEPT as the index: GR is 55 and 56, and ROP is empty in the first row.
            store.Answer = (type, query) => "<logs xmlns=\"" + WitsmlNs + "\" version=\"1.4.1.1\"><log uidWell=\"w1\" uidWellbore=\"b1\" uid=\"L1\"><logData>"
                + "<mnemonicList>DEPT,GR,ROP</mnemonicList><unitList>m,api,m/h</unitList><data>100,55,</data><data>101,56,12</data></logData></log></logs>";
            var xsc = XStreamConnect.GetInstance(ELogIndexDirection.Increasing, EIndexType.MeasuredDepth);
            Guid id = Guid.NewGuid();
            xsc.Load(Json(new[] { Saved(WellSource, "North", id, store.Url) }));
            var gamma = new RequestedDataDescription { Name = "Gamma", Type = EDataType.Log, IndexType = EIndexType.MeasuredDepth };
            // Only GR of log L1 is mapped, to the requested curve Gamma.
            xsc.UpdateConnectionMappings(id, new List<Mapping> { new Mapping { RequestedData = gamma, AvailableData = new AvailableDataDescription { UidWell = "w1", UidWellbore = "b1", Uid = "L1", Code = "GR", Type = EDataType.Log, IndexType = EIndexType.MeasuredDepth } } });

            var dispatched = new List<DataDispatchEventArgs>();
            // Set by the first dispatch; the test waits up to 20 seconds for it before stopping
            // all transfers.
            var arrived = new ManualResetEventSlim();
            var states = new List<EAdapterTransferState>();
            EventHandler<DataDispatchEventArgs> onData = (s, e) => { dispatched.Add(e); arrived.Set(); };
            EventHandler<TransferStateChangedEventArgs> onState = (s, e) => states.Add(e.TransferState);
            xsc.OnDataDispatched += onData;
            xsc.OnTransferStateChanged += onState;
            try
            {
                xsc.Start(new List<Guid> { id });
                Assert.True(arrived.Wait(TimeSpan.FromSeconds(20)));
                xsc.StopAll();
            }
            finally
            {
                xsc.OnDataDispatched -= onData;
                xsc.OnTransferStateChanged -= onState;
            }

            // Exactly one dispatch must have arrived, holding both rows.
            var data = Assert.Single(dispatched);
            Assert.Equal(EDataType.Log, data.EDataType);
            var values = data.Data.Cast<LogData>().ToList();
            // The index values come from the DEPT column; code and unit are rewritten by the rules
            // from Saved, and "api" becomes "gAPI" even though the rule's From is "API".
            Assert.Equal(new[] { "100", "101" }, values.Select(v => v.Value.IndexValue));
            Assert.All(values, v => Assert.Equal("GAMMA", v.Code));
            Assert.All(values, v => Assert.Equal("gAPI", v.Value.Unit));
            // The first query sent to the store names the GR mnemonic.
            Assert.Contains("<mnemonic>GR</mnemonic>", store.Queries[0]);
            Assert.Equal(new[] { EAdapterTransferState.Starting, EAdapterTransferState.Transferring, EAdapterTransferState.Stopping, EAdapterTransferState.Idle }, states.ToArray());
            // One log record is counted for each of the two dispatched rows.
            Assert.Equal(2UL, xsc.Connections[0].GlobalCounters.LogRecords);
        }
    }

    [Fact]
    public void TheWizardsServerTreeComesFromTheStore()
    {
        using (var store = new Store())
        {
            // The reply depends on WMLtypeIn: wellbores, logs, or trajectories for any other type.
            store.Answer = (type, query) =>
                type == "wellbore" ? "<wellbores xmlns=\"" + WitsmlNs + "\"><wellbore uidWell=\"w1\" uid=\"b1\"><nameWell>Well 1</nameWell><name>Main</name></wellbore><wellbore uidWell=\"w1\" uid=\"b2\"><nameWell>Well 1</nameWell><name>Side</name></wellbore></wellbores>"
                : type == "log" ? "<logs xmlns=\"" + WitsmlNs + "\"><log uidWell=\"w1\" uidWellbore=\"b1\" uid=\"L1\"><name>Drilling</name><runNumber>3</runNumber><indexType>measured depth</indexType><indexCurve>DEPT</indexCurve>"
                    + "<logCurveInfo uid=\"DEPT\"><mnemonic>DEPT</mnemonic></logCurveInfo><logCurveInfo uid=\"GR\"><mnemonic>GR</mnemonic></logCurveInfo></log></logs>"
                : "<trajectorys xmlns=\"" + WitsmlNs + "\"><trajectory uidWell=\"w1\" uidWellbore=\"b1\" uid=\"T1\"><name>Survey</name></trajectory></trajectorys>";
            var xsc = XStreamConnect.GetInstance();
            xsc.Load(Json(new[] { Saved(WellSource, "North", Guid.NewGuid(), store.Url) }));
            var adapter = xsc.Connections[0];

            // Both wellbores name well w1, so they come back under a single well.
            var well = Assert.Single(adapter.LoadWells());
            Assert.Equal("Well 1", well.Name);
            Assert.Equal(new[] { "b1", "b2" }, well.WellboreInfoList.Select(b => b.UidWellbore));

            var wellbore = adapter.LoadWellboreChildren("w1", "b1");
            var log = Assert.Single(wellbore.LogInfoList);
            Assert.Equal(3, log.RunNumber);
            // DEPT is the log's index curve, so GR is the only curve listed.
            var curve = Assert.Single(log.LogCurveInfo);
            Assert.Equal(("GR", "L1", EIndexType.MeasuredDepth, EDataType.Log), (curve.Code, curve.Uid, curve.IndexType, curve.Type));
            Assert.Equal(EDataType.Survey, Assert.Single(wellbore.SurveyInfoList).Type);

            // What the wizard turns into its messages: an HTTP refusal, and an error result of the store.
            store.Status = 403;
            // The 403 reaches the caller as an AdapterException whose inner WebException carries
            // the Forbidden response.
            var refused = Assert.Throws<AdapterException>(() => adapter.LoadWells());
            Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)Assert.IsType<WebException>(refused.InnerException).Response).StatusCode);
            store.Status = 200;
            // An HTTP 200 with result -401 gives a WITSMLServerException with that code, and the
            // outer exception names the connection.
            store.Result = -401;
            var failed = Assert.Throws<AdapterException>(() => adapter.LoadWells());
            Assert.Equal(-401, Assert.IsType<WITSMLServerException>(failed.InnerException).ErrorCode);
            Assert.Equal("North", failed.ConnectionName);
        }
    }
}
