/*
 * Drives the DLIS import wizard through its pages on a live window and checks what it lists, plans
 * and loads into a test database. WizardHost builds the window, loads one file, and pumps the
 * message loop until the file panel reports every file complete. The tests then find controls by
 * name and press buttons: Next goes from the file list to the plan, then to the load.
 * ImportDatabase supplies the database and the sample file, and where both are used the host is
 * disposed before the database. One test writes its own correlation file and changes static
 * GlobalOptions, which it restores afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.ExternalDB.DLIS.Reader.Tests;
using FENVITEC.IP.API;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.PackageManager;
using FENVITEC.IP.UI.ViewManager;
using Xunit;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI.Tests
{
    /// <summary>
    /// The wizard as the program gets it: the IDlisImportWizard service of part 029's package, put
    /// on a window and handed the files; the test then presses its buttons.
    /// </summary>
    public sealed class WizardHost : IDisposable
    {
        /// <summary>
        /// The form belongs to the host: the wizard fills it, and Dispose closes and disposes it.
        /// </summary>
        private readonly Form form = new Form { Width = 1000, Height = 700 };

        /// <summary>The wizard works on the wells open in the session: the database holds one (OTHER) beside those it loads.</summary>
        public WizardHost(IDatabase database, string file)
        {
            // The session holds this well before the wizard is fetched. The load tests pick out
            // the imported well as the single one not named OTHER.
            database.NewWell("OTHER");
            // GetServiceThrowIfMissing fails the test at once when no wizard service is
            // registered. The cast fails if the service is not an ImportWizard, which the tests
            // need for its pages and controls.
            Wizard = (ImportWizard)ServiceContainer.Instance.GetServiceThrowIfMissing<IDlisImportWizard>();
            Wizard.Dock = DockStyle.Fill;
            form.Controls.Add(Wizard);
            form.Show();
            Wizard.LoadFiles(new List<string> { file });
            // Count > 0 is needed because All is true on an empty list, so without it the wait
            // could end before the panel lists the file at all.
            WaitFor(() => FilePanel.Files.Count > 0 && FilePanel.Files.All(f => f.Complete));
        }

        public ImportWizard Wizard { get; private set; }

        public FilePanel FilePanel
        {
            // Looked up again on each read, not cached.
            get { return Find<FilePanel>("filePanel"); }
        }

        /// <summary>
        /// Searches every nested control for the name. Single throws when no control or more than
        /// one has that name, and the cast throws for a control of another type, so a renamed or
        /// retyped control fails the test.
        /// </summary>
        public T Find<T>(string name) where T : Control
        {
            return (T)Wizard.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Polls done, pumping the Windows message queue between checks so the wizard's events run
        /// on this thread. The assertion fails the test once 30 seconds have passed. If done is
        /// already true, nothing is pumped. It is static so a test without a host can wait on a
        /// wizard it opened itself.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Application.DoEvents();
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
            }
        }

        /// <summary>Next: page 1 plans the load (page 2), page 2 runs it (page 3).</summary>
        public void Next()
        {
            // PerformClick raises no Click on a disabled button, so this assert turns a blocked
            // step into a failure rather than a silent no-op.
            var next = Find<Button>("btnNext");
            Assert.True(next.Enabled, "Next is disabled");
            next.PerformClick();
        }

        public List<string> Plan
        {
            // One string per row of the plan list: the row's text and its third column joined by "
            // | " (SubItems[0] is the row text itself). A row with fewer than three columns
            // throws. The tests expect that third column to end in Valid.
            get { return Find<ListView>("lvInfo").Items.Cast<ListViewItem>().Select(i => i.Text + " | " + i.SubItems[2].Text).ToList(); }
        }

        /// <summary>Cancel, or Done after a load: closes the wizard through OnCancel.</summary>
        public bool Close()
        {
            // The handler is attached before the click, so true means OnCancel was raised during
            // PerformClick itself. Each call adds another handler, and it stays attached.
            bool closed = false;
            Wizard.OnCancel += (sender, e) => closed = true;
            Find<Button>("btnCancel").PerformClick();
            return closed;
        }

        public void Dispose()
        {
            // TidyUp runs while the wizard is still on the form, before the form is closed.
            Wizard.TidyUp();
            form.Close();
            form.Dispose();
        }
    }

    public class ImportWizardTests
    {
        [Fact]
        public void LoadFiles_ListsTheFileAndItsChannels()
        {
            using (var db = new ImportDatabase())
            using (var host = new WizardHost(db.Database, db.FilePath))
            {
                LogicalFileData file = host.FilePanel.Files.Single();
                // Both channels, in this order.
                Assert.Equal(new[] { "GR", "ARR" }, file.Curves.Select(c => c.Name));
                // The depths are read again once the file is indexed (1000 m to 1002 m, in feet).
                Assert.Equal(1000 / 0.3048, file.Curves[0].TopDepth, 6);
                Assert.Equal(1002 / 0.3048, file.Curves[0].BottomDepth, 6);
                // After loading, the curve grid offers GR with its load flag set.
                var grid = host.Find<ViewGrid>("vgCurves");
                Assert.Contains(grid.Curves, c => c.Name == "GR" && c.Load);
            }
        }

        [Fact]
        public void Next_PlansTheNewWellItsSetAndCurves()
        {
            using (var db = new ImportDatabase())
            using (var host = new WizardHost(db.Database, db.FilePath))
            {
                // One click moves from the file list to the plan on page 2.
                host.Next();
                Assert.Equal(WizardActivePage.Page2, host.Wizard.ActivePage);
                List<string> plan = host.Plan;
                // More than two rows are required; the message lists every row, so a failure shows
                // the whole plan.
                Assert.True(plan.Count > 2, string.Join("\n", plan));
                // Every row's status ends in Valid, and the presence of WELL A and GR shows the
                // plan covers the new well and its curve.
                Assert.All(plan, line => Assert.EndsWith("Valid", line));
                Assert.Contains(plan, line => line.Contains("WELL A"));
                Assert.Contains(plan, line => line.Contains("GR"));
            }
        }

        [Fact]
        public void LoadData_LoadsTheCurvesIntoTheDatabase()
        {
            using (var db = new ImportDatabase())
            using (var host = new WizardHost(db.Database, db.FilePath))
            {
                // The first click plans the load and the second runs it; Next asserts the button
                // is enabled both times.
                host.Next();
                host.Next();
                Assert.Equal(WizardActivePage.Page3, host.Wizard.ActivePage);
                var progress = host.Find<ListView>("lvProgress").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                // The last progress line reports completion.
                Assert.StartsWith("Completed in", progress.Last());
                // Single fails if the load made no well, or more than one, besides OTHER.
                IWell well = db.Database.Wells.Single(w => w.Name != "OTHER");
                Assert.Equal("WELL A", well.Name);
                ICurve gr = well.FindCurve("GR", true);
                // 1001.5 m is about 3285.76 ft. GetIndex turns that depth into a sample index on
                // the feet-based curve, and the value there must be 30 to three decimals.
                Assert.Equal(30.0, gr.Value(gr.GetIndex(1001.5 / 0.3048)), 3);
            }
        }

        [Fact]
        public void ChoosingAReferenceDepthCurve_IsKeptForTheFile()
        {
            using (var db = new ImportDatabase())
            using (var host = new WizardHost(db.Database, db.FilePath))
            {
                // OTHER comes from the host; the set and its two curves are given to it after the
                // file has loaded.
                IWell other = db.Database.Wells.Single(w => w.Name == "OTHER");
                ICurveSet set = other.NewCurveSet("MAIN");
                set.NewCurve("TVD", "Depth");
                set.NewCurve("TVDSS", "Depth");
                // Choosing OTHER as the target well fills the reference-depth list from that
                // well's curves.
                host.Find<ComboBox>("cbWell").SelectedItem = other;
                var references = host.Find<ComboBox>("cbRefDepthCurve");
                // Exactly TVD and TVDSS are offered, in the order they were created.
                Assert.Equal(new[] { "TVD", "TVDSS" }, references.Items.Cast<string>());

                // Index 1 is TVDSS; the choice reaches the file's LogicalFileData without any Next
                // click.
                references.SelectedIndex = 1;

                Assert.Equal("TVDSS", host.FilePanel.Files.Single().DepthReferenceCurve);
            }
        }

        /// <summary>Modules > DLIS Import on a database with an active well: the wizard's window, as the program opens it.</summary>
        [Fact]
        public void ModulesMenuEntryImportsTheChannelsIntoANewWell()
        {
            using (var db = new ImportDatabase())
            {
                db.Database.NewWell("OTHER", true);
                // First throws if no module is named DlisImport. ShowForm opens the form from the
                // module's type name, and its result is cast to Form.
                var packages = new FenleVexAPI().GetServiceThrowIfMissing<IPackageManager>();
                packages.UIReady();
                var form = (Form)ViewManager.ShowForm(packages.Modules.First(m => m.Name == "DlisImport").FormTypeName);
                // The wizard must be a direct child of the form: OfType only looks at top-level
                // controls, and Single fails otherwise.
                var wizard = form.Controls.OfType<ImportWizard>().Single();
                wizard.LoadFiles(new List<string> { db.FilePath });
                var files = (FilePanel)wizard.Controls.Find("filePanel", true).Single();
                // The same wait as in WizardHost's constructor, since this path builds no host.
                WizardHost.WaitFor(() => files.Files.Count > 0 && files.Files.All(f => f.Complete));
                // Next plans, Next loads, and the third button acts as Done and closes the form.
                foreach (string button in new[] { "btnNext", "btnNext", "btnCancel" })
                    ((Button)wizard.Controls.Find(button, true).Single()).PerformClick();

                // Closing through the wizard disposes the window that the menu entry opened.
                Assert.True(form.IsDisposed);
                IWell well = db.Database.Wells.Single(w => w.Name == "WELL A");
                ICurve gr = well.FindCurve("GR", true), arr = well.FindCurve("ARR", true);
                Assert.Equal(30.0, gr.Value(gr.GetIndex(1001.5 / 0.3048)), 3);
                // ARR is an array curve: at the sample for 1001.5 m it holds the three elements 3,
                // 4 and 5.
                Assert.Equal(new[] { 3.0, 4.0, 5.0 }, arr.GetXValues(arr.GetIndex(1001.5 / 0.3048), 1));
            }
        }

        /// <summary>A dip log (LTYP CORR) whose dips, azimuths, types and grades the wizard turns into a pick set through 046.</summary>
        private static string correlationFile(string folder)
        {
            DlisWriter w = new DlisWriter();
            // Each set declares its attributes first; Object then gives an object's name followed
            // by one value per attribute, in that order.
            w.Explicit(0, new DlisWriter.Set("FILE-HEADER")
                .Attribute("SEQUENCE-NUMBER", DlisWriter.ASCII).Attribute("ID", DlisWriter.ASCII)
                .Object("5", "1", "WELL B DIPS"));
            w.Explicit(1, new DlisWriter.Set("ORIGIN")
                .Attribute("FILE-ID", DlisWriter.ASCII).Attribute("PRODUCER-NAME", DlisWriter.IDENT).Attribute("WELL-NAME", DlisWriter.ASCII)
                .Object("DEFINING_ORIGIN", "DIPS", "ACME", "WELL B"));
            // Two parameters, LTYP and LSRV, each of dimension 1 with one text value.
            var keys = new DlisWriter.Set("PARAMETER")
                .Attribute("DIMENSION", DlisWriter.UVARI).Attribute("VALUES", DlisWriter.ASCII)
                .Object("LTYP", 1, "CORR").Object("LSRV", 1, "DIPS");
            // The log keys are global parameters, of origin 0: the writer gives its objects origin 1.
            var body = (MemoryStream)typeof(DlisWriter.Set).GetField("body", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keys);
            byte[] bytes = body.GetBuffer();
            // The backing array can be longer than the written data, so the scan stops at
            // body.Length. At each match of the three given bytes, the middle byte is set to 0.
            // This must run before the set is written.
            for (int i = 0; i + 2 < body.Length; i++)
                if (bytes[i] == 0x70 && bytes[i + 1] == 1 && bytes[i + 2] == 0)
                    bytes[i + 1] = 0;
            w.Explicit(5, keys);
            // Five channels: DEPTH is double precision in metres, and the other four are single
            // precision.
            w.Explicit(3, new DlisWriter.Set("CHANNEL")
                .Attribute("REPRESENTATION-CODE", DlisWriter.USHORT).Attribute("UNITS", DlisWriter.IDENT).Attribute("DIMENSION", DlisWriter.UVARI)
                .Object("DEPTH", DlisWriter.FDOUBL, "m", 1).Object("DIP", DlisWriter.FSINGL, "deg", 1)
                .Object("AZIM", DlisWriter.FSINGL, "deg", 1).Object("DIPTYPE", DlisWriter.FSINGL, "", 1).Object("QUAL", DlisWriter.FSINGL, "", 1));
            // One frame, DIPS, holds all five channels, indexed by borehole depth with spacing
            // 1.0.
            w.Explicit(4, new DlisWriter.Set("FRAME")
                .Attribute("CHANNELS", DlisWriter.OBNAME).Attribute("INDEX-TYPE", DlisWriter.IDENT).Attribute("SPACING", DlisWriter.FDOUBL)
                .Object("DIPS", new[] { "DEPTH", "DIP", "AZIM", "DIPTYPE", "QUAL" }, "BOREHOLE-DEPTH", 1.0));
            // Three frames, numbered 1 to 3, at depths 500, 501 and 502 m with dips 10, 11 and 12.
            // Each has azimuth 90, type 1 and grade 2.
            for (int i = 0; i < 3; i++)
                w.FrameData("DIPS", i + 1, DlisWriter.FDOUBL, 500.0 + i, DlisWriter.FSINGL, 10f + i, DlisWriter.FSINGL, 90f,
                    DlisWriter.FSINGL, 1f, DlisWriter.FSINGL, 2f);
            // Returns the path of dips.dlis written in the given folder.
            return w.Save(folder, "dips.dlis");
        }

        [Fact]
        public void Done_ImportsTheDipsOfACorrelationLogAsPicks()
        {
            // The pick set's palette reads the program's settings (registered by its IP.package).
            FENVITEC.IP.Services.Services.Instance.AddService(new ServiceInfo(typeof(FENVITEC.IP.API.Services.IConfigSettingsService), "FENVITEC.IP.Services.ConfigSettingsService, FENVITEC.IP.Services"));
            // GlobalOptions are static and shared by every test, so their values are saved here
            // and restored in finally even when an assertion fails.
            bool autoCreate = GlobalOptions.AutoCreateImageTools, recallKeys = GlobalOptions.UseRecallLogKeys;
            try
            {
                using (var db = new ImportDatabase())
                using (var host = new WizardHost(db.Database, correlationFile(SampleFile.NewFolder())))
                {
                    // Both are set after the file has loaded and before the wizard plans and runs
                    // the load.
                    GlobalOptions.AutoCreateImageTools = true;
                    GlobalOptions.UseRecallLogKeys = true;
                    host.Next();
                    host.Next();
                    // Close must raise OnCancel; the picks are read only after the wizard has
                    // closed.
                    Assert.True(host.Close());

                    // WELL B is the well name given in the file's origin.
                    IWell well = db.Database.Wells.Single(w => w.Name == "WELL B");
                    var pickSet = (FENVITEC.IP.ImageAnalysis.Data.ImagePickSet)Assert.Single(well.Get<FENVITEC.IP.ImageAnalysis.Interfaces.IImageAnalysisCollections>().ImagePickSets);
                    // A pick for each level of the set that holds a dip; the levels between hold the null value and make none.
                    Assert.Equal("Default", pickSet.Name);
                    ICurve dip = well.FindCurve("DIP");
                    // Counts the DIP samples that differ from the import's null value.
                    int dips = Enumerable.Range(0, dip.NumberOfValues).Count(i => dip.Value(i) != ImportSession.IPNullValue);
                    // Three dips, one for each frame written.
                    Assert.Equal(3, dips);
                    Assert.Equal(dips, pickSet.Count);
                }
            }
            finally
            {
                GlobalOptions.AutoCreateImageTools = autoCreate;
                GlobalOptions.UseRecallLogKeys = recallKeys;
            }
        }
    }
}
