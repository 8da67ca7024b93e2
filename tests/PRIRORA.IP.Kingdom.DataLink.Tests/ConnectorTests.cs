/*
 * Holds two test classes. WizardTests opens the Kingdom import and export wizards on a fresh
 * folder database and presses Connect through reflection, using a timer to close every message box
 * that opens and to record its title. MappingTests covers the curve name conversion and the expiry
 * of the item cache, and needs neither a database nor a form. The wizard tests rely on private
 * field names of the forms, so renaming those fields breaks the tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FENVITEC.IP.API;
using PRIRORA.IP.Kingdom.DataLink.Caching;
using PRIRORA.IP.Kingdom.DataLink.Curves;
using PRIRORA.IP.Kingdom.DataLink.UI;
using PRIRORA.IP.Kingdom.DataLink.Wells.Queries;
using Xunit;

namespace PRIRORA.IP.Kingdom.DataLink.Tests
{
    /// <summary>
    /// The wizards open on a connected folder database, as the Modules menu opens them, and go to
    /// the Kingdom project only once the Kingdom Connector licence is checked out: the licence
    /// server here refuses, so each stays on its first page after the user's warnings.
    /// </summary>
    public sealed class WizardTests : IDisposable
    {
        /// <summary>
        /// The folder is created at once so the API and the database can both live in it. Dispose
        /// deletes it only after closing the database.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "093-" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly IDatabase database;
        private readonly List<string> messages = new List<string>();

        public WizardTests()
        {
            var api = new FenleVexAPI(folder);
            var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
            string error;
            if (!connection.CreateDatabase(out error))
                throw new IOException(error);
            database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            database.Connect();
        }

        public void Dispose()
        {
            database.Close(false);
            Directory.Delete(folder, true);
        }

        /// <summary>Clicks the wizard's Connect button with a project chosen, closing (and noting the title of) each message box that opens.</summary>
        private object ConnectFromFirstPage(Form wizard)
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            var type = wizard.GetType();
            ((TextBox)type.GetField("databasePathTextBox", flags).GetValue(wizard)).Text = Path.Combine(folder, "project.tks");
            // A Windows Forms timer ticks on the UI thread, so it can still run while PerformClick
            // waits inside a modal message box.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != wizard).ToList())
                {
                    messages.Add(box.Text);
                    box.Close();
                }
            };
            // Showing the wizard first puts it in OpenForms, where the filter can skip it.
            wizard.Show();
            timer.Start();
            try
            {
                ((Button)type.GetField("connectToDatabaseBtn", flags).GetValue(wizard)).PerformClick();
            }
            finally
            {
                // Stopping the timer in finally keeps it from closing forms that later tests open.
                timer.Stop();
                timer.Dispose();
            }
            var pages = type.GetField("multiPaneControl1", flags).GetValue(wizard);
            // The wizard page is identified by the Tag of the selected page in the multi-pane
            // control.
            return ((Control)pages.GetType().GetProperty("SelectedPage").GetValue(pages)).Tag;
        }

        [Fact]
        public void ImportWizard_StaysOnTheConnectionPageWithoutALicence()
        {
            using (var wizard = new KingdomImportForm())
            {
                Assert.Equal("ConnectToDatabase", ConnectFromFirstPage(wizard).ToString());
                // The warning boxes carry the wizard's own title.
                Assert.Contains(wizard.Text, messages);
            }
        }

        [Fact]
        public void ExportWizard_StaysOnTheConnectionPageWithoutALicence()
        {
            using (var wizard = new KingdomExportForm())
            {
                Assert.Equal("ConnectToDatabase", ConnectFromFirstPage(wizard).ToString());
                Assert.Contains(wizard.Text, messages);
            }
        }
    }

    /// <summary>The curve name mapping and the cache that the import and export run on once the licence is granted.</summary>
    public class MappingTests
    {
        [Fact]
        public void GetIpName_ReplacesSpacesAndColonsAndKeeps32Characters()
        {
            // Spaces and colons both become underscores.
            Assert.Equal("GR_RAW_1", KingdomCurveNameConverter.GetIpName("GR RAW:1"));
            // Longer names are cut to 32 characters, and null gives null.
            Assert.Equal(32, KingdomCurveNameConverter.GetIpName(new string('A', 40)).Length);
            Assert.Null(KingdomCurveNameConverter.GetIpName(null));
        }

        [Fact]
        public void ItemCache_ServesItemsOnlyAtTheirLevelAndUntilTheyExpire()
        {
            var cache = new ItemCache<string>();
            var readTime = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            cache.CacheItem(1, "well", WellQueryExpansionLevel.ForGetWellInfo, readTime);

            Assert.Equal("well", cache.GetItem(1, WellQueryExpansionLevel.ForGetWellInfo, readTime.AddSeconds(5)));
            // The item is still served 5 seconds after it was read but gone after 60 seconds.
            Assert.Null(cache.GetItem(1, WellQueryExpansionLevel.ForGetWellInfo, readTime.AddSeconds(60)));

            cache.ItemsExpire = false;
            // With expiry turned off, the same 60-second-old item is served again.
            Assert.Equal("well", cache.GetItem(1, WellQueryExpansionLevel.ForGetWellInfo, readTime.AddSeconds(60)));
        }
    }
}
