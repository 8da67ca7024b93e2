/*
 * Checks the file-based audit logger: events wait in a pending database until saved, then go to a
 * well's history file, and they can be filtered, cloned, deleted, paused and grouped. NewLogger
 * gives each test a logger over a history file and a pending database in the test's folder.
 * SaveAndWait saves and then blocks until that save is done, so later reads see the history. The
 * first test drives the logger through a real well and database; the rest call the logger
 * directly.
 */
using System;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.AuditLogging;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.IP.Database.FileBased.Auditing;
using Xunit;

namespace FENVITEC.IP.Database.FileBased.Auditing.Tests
{
    // One class: the shared pending databases are kept in a static, unlocked table.
    public class AuditLoggerTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance; the constructor creates it and Dispose deletes it with
        /// everything inside.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "audit-" + Guid.NewGuid().ToString("N"));

        public AuditLoggerTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private AuditLogger NewLogger()
        {
            // A fresh Guid per logger; the pending database sits in a pending subfolder beside the
            // history file.
            return new AuditLogger(Path.Combine(folder, "well.history"), Path.Combine(folder, "pending", "PendingHistory.db"), Guid.NewGuid());
        }

        private static void SaveAndWait(AuditLogger logger)
        {
            // Save alone may not have finished when it returns; WaitForSave blocks until the
            // listed loggers are done.
            logger.Save();
            logger.WaitForSave(new IAuditLogger[] { logger });
        }

        [Fact]
        public void EventSentByAWellIsPendingUntilTheWellIsSavedAndThenInItsHistoryFile()
        {
            var api = new FenleVexAPI();
            var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(folder);
            string error;
            Assert.True(connection.CreateDatabase(out error), error);
            var database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            Assert.True(database.Connect());
            var well = database.NewWell("W-1");
            var auditable = (IAuditable)well;
            // The event goes through the well's own auditing, which hands it to the well's audit
            // logger.
            auditable.SendEvent(new AuditEventArgs(well, "W-1", AuditEventType.ImportEvent, "GR imported", "<curve>GR</curve>"));

            var log = (IAuditLogViewer)auditable.AuditLogger;
            // Before the well is saved, its one event is pending.
            Assert.Equal(EventState.Pending, log.GetEvents(null).Single().State);
            Assert.True(database.SaveWells(new[] { well }));
            var saved = log.GetEvents(null).Single();
            // Saving the well moves the event to Changed; its type shows as spaced words and its
            // object type as Well.
            Assert.Equal(EventState.Changed, saved.State);
            Assert.Equal("Import Event", saved.EventType);
            Assert.Equal("Well", saved.ObjectType);
            Assert.Equal("<curve>GR</curve>", log.GetData(saved));
            database.Close(false);

            // The history file name is IPDBWell plus the well's number padded to four digits, so
            // well 1 gives IPDBWell0001.history.
            string historyFile = Path.Combine(folder, "IPDBWell" + well.DatabaseNumber.ToString("0000") + ".history");
            // A viewer opened straight on the saved file reads the same event and its data without
            // the database.
            var viewer = new AuditLogViewer(historyFile, loggers => Guid.Empty, Guid.Empty);
            var read = viewer.GetEvents(null).Single();
            Assert.Equal(new[] { "W-1", "GR imported" }, new[] { read.ObjectId, read.Comments });
            Assert.Equal("<curve>GR</curve>", viewer.GetData(read));
        }

        [Fact]
        public void ALegacyArchiveWithoutHistoryIsLeftAsItIs()
        {
            string archive = Path.Combine(folder, "well.alz");
            // A zip holding only an entry named Other, with no history entry in it.
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(archive)))
            {
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("Other"));
                zip.Write(new byte[] { 1, 2, 3 }, 0, 3);
            }

            using (var logger = NewLogger())
            {
                // Nothing is read from the archive as history.
                Assert.Empty(logger.GetEvents(null));
                logger.LogEvent("GR", "Curve", AuditEventType.CurveUpdate, "GR edited");
                SaveAndWait(logger);
                Assert.Equal("GR edited", logger.GetEvents(null).Single().Comments);
            }
            // After logging and saving, the archive is still on disk.
            Assert.True(File.Exists(archive));
        }

        /// <summary>
        /// Only the two ids matter to CloneEvents; SendEvent does nothing.
        /// </summary>
        private sealed class Curve : IAuditable
        {
            public string UniqueID { get; set; }
            public string HistoryID { get; set; }
            public IAuditLogger AuditLogger { get; set; }
            public void SendEvent(IAuditEventArgs args) { }
        }

        [Fact]
        public void ClonedEventsNameTheCopy()
        {
            using (var logger = NewLogger())
            {
                logger.LogEvent("u-1", "GR", "Curve", AuditEventType.CurveUpdate, "GR edited", "old values");
                // Copies the events of unique id u-1 to u-2, using the copy's HistoryID as the
                // object id.
                logger.CloneEvents(new Curve { UniqueID = "u-1", HistoryID = "GR" }, new Curve { UniqueID = "u-2", HistoryID = "GR copy" });

                var copy = logger.GetEvents("UniqueId = 'u-2'").Single();
                Assert.Equal(new[] { "GR copy", "GR edited" }, new[] { copy.ObjectId, copy.Comments });
                // The original event stays under its own object id.
                Assert.Equal("GR", logger.GetEvents("UniqueId = 'u-1'").Single().ObjectId);
            }
        }

        [Fact]
        public void EventsAreFilteredOverHistoryAndPendingAndHiddenTypesAreNotListed()
        {
            using (var logger = NewLogger())
            {
                logger.LogEvent("GR", "Curve", AuditEventType.CurveUpdate, "GR edited");
                SaveAndWait(logger);
                logger.LogEvent("Tops", "ZoneSet", AuditEventType.UserAction, "Tops moved");
                // Events are not logged between pause and resume, so the DT import is expected to
                // be absent.
                logger.LogEvent("", "", AuditEventType.PauseAuditLogging, "");
                logger.LogEvent("DT", "Curve", AuditEventType.ImportEvent, "not logged while paused");
                logger.LogEvent("", "", AuditEventType.ResumeAuditLogging, "");

                // Only one empty-comment entry is expected, although pause and resume both carry
                // empty comments.
                Assert.Equal(new[] { "", "GR edited", "Tops moved" }, logger.GetEvents(null).Select(e => e.Comments).OrderBy(c => c));
                var tops = logger.GetEvents("ObjectType = 'ZoneSet'").Single();
                // The Tops event was logged after the save and is still pending, yet GetEvents
                // returns it alongside the saved GR event.
                Assert.Equal(EventState.Pending, tops.State);
                // A later event gets a higher display id.
                Assert.True(tops.DisplayId > logger.GetEvents("ObjectId = 'GR'").Single().DisplayId);
                // The pause and resume types are not listed as visible types.
                Assert.Equal(new[] { "Curve Update", "User Action" }, logger.GetAllVisibleEventTypes());
                Assert.Equal(new[] { "", "GR", "Tops" }, logger.GetAllObjectIds());
            }
        }

        [Fact]
        public void DeletedEventsLeaveHistoryAndPendingWithTheirData()
        {
            using (var logger = NewLogger())
            {
                logger.LogEvent("GR", "Curve", AuditEventType.CurveUpdate, "GR edited", "old values");
                SaveAndWait(logger);
                logger.LogEvent("Tops", "ZoneSet", AuditEventType.UserAction, "Tops moved", "old tops");
                // The one saved event and the one pending event are counted together.
                Assert.Equal(2, logger.LoggedEventCount);

                foreach (var entry in logger.GetEvents(null))
                    logger.DeleteEvent(entry);

                // Deleting removes events from both history and pending, so the count and the
                // object ids are empty too.
                Assert.Empty(logger.GetEvents(null));
                Assert.Equal(0, logger.LoggedEventCount);
                Assert.Empty(logger.GetAllObjectIds());
            }
        }

        [Fact]
        public void ALaterRunOfAnEventTypeReplacesTheEarlierOneButACodeModuleKeepsAllItsEvents()
        {
            using (var logger = NewLogger())
            {
                logger.LogEvent("GR", "Curve", AuditEventType.CurveUpdate, "first");
                logger.LogEvent("GR", "Curve", AuditEventType.CurveUpdate, "second");
                // The second Curve Update on GR replaces the first.
                Assert.Equal(new[] { "second" }, logger.GetEvents(null).Select(e => e.Comments));

                // Start and end markers around DT and RHOB make one code module run.
                logger.LogEvent("Curve Update", "Module", AuditEventType.StartCodeModule, "");
                logger.LogEvent("DT", "Curve", AuditEventType.CurveUpdate, "third");
                logger.LogEvent("RHOB", "Curve", AuditEventType.CurveUpdate, "fourth");
                logger.LogEvent("Curve Update", "Module", AuditEventType.EndCodeModule, "");

                var events = logger.GetEvents(null);
                // Only the two events inside the module remain: second is gone, and the start and
                // end markers are not listed.
                Assert.Equal(new[] { "fourth", "third" }, events.Select(e => e.Comments).OrderBy(c => c));
                // Every event inside the module shares one EventId.
                Assert.Single(events.Select(e => e.EventId).Distinct());
            }
        }
    }
}
