/*
 * These tests cover a file-based well database created in a temporary folder through the services
 * of the API. They save a well with curves, attributes and zones, close the database, reopen it
 * and check that everything reads back. They also cover well locking and transactions through the
 * ProjectManager singleton, raw misc objects, serialising well security, and event subscribers
 * that can veto a save or a change of active well. A database is built in a fixed order:
 * connection, CreateDatabase, then the factory wraps the connection and Connect is called. Every
 * database a test opens must be closed before Dispose deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using BinObject;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Database;
using FENVITEC.IP.Events;
using FENVITEC.IP.Project;
using Xunit;

namespace FENVITEC.IP.Kernel.Tests
{
    // One class, so the tests never share the project manager's open database at the same time.
    public class WellDatabaseTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ipdb-" + Guid.NewGuid().ToString("N"));
        private readonly FenleVexAPI api = new FenleVexAPI();

        public void Dispose()
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        /// <summary>
        /// Creates the database files, adds well "W-1" and saves it. The database is returned still
        /// connected, with the new well held by it, and the caller must close it.
        /// </summary>
        private IDatabase NewDatabaseWithOneWell(out int wellNumber)
        {
            var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(folder);
            string error;
            // The error text from CreateDatabase becomes the failure message of the assertion.
            Assert.True(connection.CreateDatabase(out error), error);
            var database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            Assert.True(database.Connect());
            var well = database.NewWell("W-1");
            wellNumber = well.DatabaseNumber;
            // 1000 to 1002 in steps of 0.5 gives five samples, at 1000, 1000.5, 1001, 1001.5 and
            // 1002.
            var curveSet = well.NewCurveSet("MAIN", 1000, 1002, 0.5);
            var gr = curveSet.NewCurve("GR");
            gr.Units = "API";
            for (int i = 0; i < curveSet.NumberOfDepthSamples; i++)
                gr.SetValue(10 * i, i);
            well.set_WellAttribute("FIELD", "North");
            // Only index 2 of BHT is set, and the test later reads index 1 as an empty string.
            well.set_LogAttribute("BHT", 2, "85");
            var tops = well.ZoneSetManager.CreateZoneSet("Tops", ZoneSet.DepthZone);
            tops.AddAttribute("Facies");
            tops.AddZone(1001, 1002, "B").set_Attribute("Facies", "Shale");
            // Zone A is added after zone B and is locked; when read back, the zones come in depth
            // order, A first.
            tops.AddZone(1000, 1001, "A", true).set_Attribute("Facies", "Sand");
            Assert.True(database.SaveWells(new[] { well }));
            return database;
        }

        private IDatabase Open()
        {
            // Reopening passes the folder path directly, not a connection built from it.
            var database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(folder);
            Assert.True(database.Connect());
            return database;
        }

        [Fact]
        public void WellSavedWithCurvesZonesAndAttributesReadsBackTheSame()
        {
            int number;
            // The database is closed before reopening, so the checks below read what was saved to
            // disk.
            NewDatabaseWithOneWell(out number).Close(false);

            var database = Open();
            var well = database.Wells.Single();
            Assert.Equal("W-1", well.Identity.WellName);
            // LoadWell returns the same instance that Wells holds.
            Assert.Same(well, database.LoadWell(number));
            Assert.Equal(WellStatus.Loaded, well.WellStatus);

            var curveSet = well.FindCurveSet("MAIN");
            var gr = well.FindCurve("GR");
            Assert.Equal("API", gr.Units);
            var iterator = well.GetCurveDataIterator();
            // The iterator walks the depth samples of the reference curve set, so the list below
            // has one entry per MAIN sample.
            iterator.SetReferenceCurveSet(curveSet);
            var read = new System.Collections.Generic.List<string>();
            while (iterator.MoveNext())
                read.Add(iterator.Depth + "=" + iterator.get_ValueByCurve(gr));
            Assert.Equal(new[] { "1000=0", "1000.5=10", "1001=20", "1001.5=30", "1002=40" }, read);

            Assert.Equal("North", well.get_WellAttribute("FIELD"));
            Assert.Equal("85", well.get_LogAttribute("BHT", 2));
            Assert.Equal("", well.get_LogAttribute("BHT", 1));

            var tops = well.ZoneSetManager.FindZoneSet("Tops");
            Assert.Equal(new[] { "A:1000-1001:True:Sand", "B:1001-1002:False:Shale" },
                tops.Zones.Select(z => z.ZoneName + ":" + z.TopDepth + "-" + z.BottomDepth + ":" + z.Locked + ":" + z.get_Attribute("Facies")));
            database.Close(false);
        }

        [Fact]
        public void UnsetSampleTextAndArrayCurvesReadBackAfterTheWellIsReopened()
        {
            int number;
            var database = NewDatabaseWithOneWell(out number);
            var well = database.Wells.Single();
            // A second curve set is added to the well that is already saved, so "GR" now exists in
            // both MAIN and RUN2.
            var curveSet = well.NewCurveSet("RUN2", 2000, 2001, 0.5);
            var gr = curveSet.NewCurve("GR");
            gr.CurveType = "Gamma Ray";
            var text = curveSet.NewCurve("NOTE", CurveDataType.Text);
            var array = curveSet.NewArrayCurve("RAD", 3, 1, false);
            var iterator = well.GetCurveDataIterator();
            iterator.SetReferenceCurveSet(curveSet);
            while (iterator.MoveNext())
            {
                // Sample 1 is left unset, to check how an unset value reads back.
                if (iterator.Index != 1)
                    iterator.ValueByCurve[gr] = 50;
                iterator.ValueByCurveAsString[text] = "note " + iterator.Index;
                iterator.XValuesByCurve[array, 1] = new[] { iterator.Index, 0.5, -2.25 };
            }
            Assert.True(database.SaveWells(new[] { well }));
            database.Close(false);

            database = Open();
            well = database.LoadWell(number);
            curveSet = well.FindCurveSet("RUN2");
            // Because both sets now have a GR curve, the curves are looked up as "SET:NAME".
            gr = well.FindCurve("RUN2:GR");
            text = well.FindCurve("RUN2:NOTE");
            array = well.FindCurve("RUN2:RAD");
            Assert.Equal(CurveDataType.Text, text.CurveDataType);
            Assert.Equal("Gamma Ray", gr.CurveType);
            Assert.Equal(3, array.XDimension);
            iterator = well.GetCurveDataIterator();
            iterator.SetReferenceCurveSet(curveSet);
            while (iterator.MoveNext())
            {
                double value = iterator.ValueByCurve[gr];
                // Only the unset sample reads as the null value, and both null checks used
                // elsewhere in the code agree on it.
                Assert.Equal(iterator.Index == 1, value == FENVITEC.IP.SyntheticSeismic.Logic.LogicHelper.IPNullValue);
                Assert.Equal(iterator.Index == 1, FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection.DepthCorrector.IsNullValue(value));
                Assert.Equal("note " + iterator.Index, iterator.ValueByCurveAsString[text]);
                Assert.Equal(new[] { iterator.Index, 0.5, -2.25 }, iterator.XValuesByCurve[array, 1]);
            }
            database.Close(false);
        }

        [Fact]
        public void LockedWellLetsItsHolderBeginATransactionAndOthersOnlyACopy()
        {
            int number;
            var mine = NewDatabaseWithOneWell(out number);
            // The creating database still holds the well's lock, so a second connection sees the
            // well as locked by the current user.
            var other = Open();
            try
            {
                string message = "";
                Assert.False(ProjectManager.Instance.CanWellBeLocked(number, ref message));
                Assert.StartsWith("Well " + number + " is locked by " + Environment.UserName, message);

                // The second connection can only load a copy, and saving that copy returns false.
                var copy = other.LoadWell(number);
                Assert.Equal(WellStatus.Copy, copy.WellStatus);
                bool ask = true;
                Assert.False(copy.SaveDataToDB(ref ask));

                // Connect is called again before each ProjectManager call, so that call answers
                // for this database; on the holder, the well can be locked.
                mine.Connect();
                message = "";
                Assert.True(ProjectManager.Instance.CanWellBeLocked(number, ref message));
                IDatabaseSession session;
                Assert.True(ProjectManager.Instance.BeginTransaction(number, out session, TimeoutBehaviour.None));
                other.Connect();
                IDatabaseSession busy;
                // While the first session's transaction is open, a second BeginTransaction on the
                // same well fails. Once the first session ends, the same call succeeds.
                Assert.False(ProjectManager.Instance.BeginTransaction(number, out busy, TimeoutBehaviour.None));
                session.EndTransaction();
                Assert.True(ProjectManager.Instance.BeginTransaction(number, out busy, TimeoutBehaviour.None));
                busy.EndTransaction();
            }
            finally
            {
                // Both databases are closed in finally, so an assertion failure still releases the
                // files before Dispose deletes the folder.
                other.Close(false);
                mine.Close(false);
            }
        }

        [Fact]
        public void WellsMiscObjectsGiveItsVersionAndSecurity()
        {
            int number;
            var database = NewDatabaseWithOneWell(out number);
            IDatabaseSession session;
            Assert.True(ProjectManager.Instance.BeginTransaction(number, out session, TimeoutBehaviour.None));
            // Misc objects are read by name inside a transaction as raw bytes, and an unknown name
            // gives null.
            byte[] version = ProjectManager.Instance.GetMiscObject(session, "DatabaseVersion");
            byte[] securityRecord = ProjectManager.Instance.GetMiscObject(session, "WellSecurity");
            Assert.Null(ProjectManager.Instance.GetMiscObject(session, "NoSuchObject"));
            session.EndTransaction();
            database.Close(false);

            // The byte arrays are already in hand, so they are decoded after the database is
            // closed. The version is the first Int32 of its record.
            Assert.Equal(500000, BitConverter.ToInt32(version, 0));
            var buffer = new TbinObj();
            buffer.SetObj(securityRecord, securityRecord.Length);
            var security = TWellSecurity.ReadFromDataFile(folder, buffer);
            // The creator of the well gets Write access.
            Assert.Equal(AppConstants.Well.WellAccessLevel.Write, security.GetCurrentUsersAccessLevel());
        }

        [Fact]
        public void SecurityGivesOtherUsersTheAllUsersLevelAndNamedUsersTheirOwn()
        {
            // The constructor sets the level for all users, here Read, which the current user
            // falls under until they are named.
            var security = new TWellSecurity("someone-else", AppConstants.Well.WellAccessLevel.Read);
            Assert.Equal(AppConstants.Well.WellAccessLevel.Read, security.GetCurrentUsersAccessLevel());
            security.SetUserAccessLevel(Environment.UserName, AppConstants.Well.WellAccessLevel.None);

            var buffer = new TbinObj();
            security.WriteToDataFile(buffer);
            var read = new TbinObj();
            // The written bytes are copied into a new TbinObj with the written Size, and the
            // record is read from that copy.
            read.SetObj(buffer.GetObj(), buffer.Size);
            Assert.Equal(AppConstants.Well.WellAccessLevel.None, TWellSecurity.ReadFromDataFile(folder, read).GetCurrentUsersAccessLevel());
        }

        [Fact]
        public void SaveCancelledBySubscriberLeavesTheStoredWellAlone()
        {
            int number;
            var database = NewDatabaseWithOneWell(out number);
            var well = database.Wells.Single();
            well.set_WellAttribute("FIELD", "South");
            // The subscriber cancels every save. It is unsubscribed in finally, so it cannot veto
            // a later save on the same aggregator even when an assertion fails.
            Action<WellSavingEventArgs> veto = e => e.SetCancel("read-only review");
            var saving = api.GetServiceThrowIfMissing<IEventAggregator>().GetEvent<WellSavingEvent>();
            saving.Subscribe(veto);
            bool ask = false;
            try
            {
                Assert.False(well.SaveDataToDB(ref ask));
            }
            finally
            {
                saving.Unsubscribe(veto);
            }
            database.Close(false);

            var reopened = Open();
            // The value changed in memory to "South" was never stored, so the reopened well still
            // reads "North".
            Assert.Equal("North", reopened.LoadWell(number).get_WellAttribute("FIELD"));
            reopened.Close(false);
        }

        /// <summary>064's panels follow the active well through these events.</summary>
        [Fact]
        public void AnotherActiveWellIsAnnouncedBeforeAndAfterAndASubscriberMayKeepTheCurrentOne()
        {
            int number;
            var database = NewDatabaseWithOneWell(out number);
            var first = database.Wells.Single();
            var second = database.NewWell("W-2");
            var seen = new System.Collections.Generic.List<string>();
            var aggregator = api.GetServiceThrowIfMissing<IEventAggregator>();
            Action<WellActiveChangingEventArgs> changing = e => seen.Add("changing " + e.Well.Name);
            Action<WellEventArgs> changed = e => seen.Add("changed " + e.Well.Name);
            Action<WellActiveChangingEventArgs> keep = e => e.Cancellation.Cancel("kept");
            aggregator.GetEvent<WellActiveChangingEvent>().Subscribe(changing);
            aggregator.GetEvent<WellActiveChangedEvent>().Subscribe(changed);
            try
            {
                database.ActiveWell = first;
                // Setting the same well again raises no events, so "W-1" appears only once in the
                // expected list.
                database.ActiveWell = first;
                // The keep subscriber cancels the change, so "changing W-2" is still logged but no
                // changed event follows and the active well stays W-1.
                aggregator.GetEvent<WellActiveChangingEvent>().Subscribe(keep);
                database.ActiveWell = second;
                Assert.Same(first, database.ActiveWell);
            }
            finally
            {
                aggregator.GetEvent<WellActiveChangingEvent>().Unsubscribe(changing);
                aggregator.GetEvent<WellActiveChangingEvent>().Unsubscribe(keep);
                aggregator.GetEvent<WellActiveChangedEvent>().Unsubscribe(changed);
                database.Close(false);
            }
            // The log is checked after the finally block, once every subscriber has been removed.
            Assert.Equal(new[] { "changing W-1", "changed W-1", "changing W-2" }, seen);
        }

        [Fact]
        public void MissingFolderAndUnknownWellAreRefused()
        {
            // Nothing has been created in the folder yet, so Connect fails and the connection
            // check returns an error that names the folder.
            var missing = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(folder);
            Assert.False(missing.Connect());
            string error;
            Assert.False(api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(folder).IsConnectionValid(out error));
            Assert.Contains(folder, error);

            int number;
            var database = NewDatabaseWithOneWell(out number);
            // The folder now has only one well, so number+1 is unknown: LoadWell gives null, the
            // lock check gives the "does not exist" message, and BeginTransaction fails.
            Assert.Null(database.LoadWell(number + 1));
            string message = "";
            Assert.False(ProjectManager.Instance.CanWellBeLocked(number + 1, ref message));
            Assert.Equal("Well " + (number + 1) + " does not exist in the database.", message);
            IDatabaseSession session;
            Assert.False(ProjectManager.Instance.BeginTransaction(number + 1, out session, TimeoutBehaviour.None));
            database.Close(false);
        }
    }
}
