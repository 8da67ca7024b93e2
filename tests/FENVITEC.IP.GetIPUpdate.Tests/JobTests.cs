/*
 * Tests the update check end to end against a local HTTP server. Each test serves an update list
 * and patch files, points the ApplicationUpdateUri setting at the list, runs the check and reads
 * back the window it opens. The installed version comes from the kernel DLL's file version, and
 * the software id and the newer patch version are derived from it, so the rows match whatever
 * build sits beside the tests. xUnit creates a class instance per test, so each test gets its own
 * temp folder, settings service and server, and Dispose removes them. The last test instead starts
 * the main program under Mono and waits for it to fetch the list.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using Xunit;

namespace FENVITEC.IP.GetIPUpdate.Tests
{
    /// <summary>
    /// The update check against an update site on this machine, which the ApplicationUpdateUri
    /// setting names; the installed version is that of the FENVITEC.IP.Kernel.dll beside the tests.
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Marker line in ProgDefs.opt. The option's value is on the line after it, as the files
        /// written and expected below show.
        /// </summary>
        private const string AutoUpdateLine = "$ Automatically check for updates";
        private static readonly string InstallFolder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Parsing throws on a file version that is not a dotted number, and that fails every test
        /// in the class during type initialisation.
        /// </summary>
        private static readonly Version Installed = new Version(FileVersionInfo.GetVersionInfo(Path.Combine(InstallFolder, "FENVITEC.IP.Kernel.dll")).FileVersion);
        /// <summary>
        /// Major and minor are joined without a separator, so a kernel of version 4.3 gives "IP43".
        /// </summary>
        private static readonly string SoftwareId = "IP" + Installed.Major + Installed.Minor;
        private static readonly Version Newer = new Version(Installed.Major, Installed.Minor, Installed.Build + 1, 0);

        private readonly string root = Path.Combine(Path.GetTempPath(), "ipupdate-" + Guid.NewGuid().ToString("N"));
        private readonly UpdateServer server = new UpdateServer();
        private readonly ConfigSettingsService settings;

        public JobTests()
        {
            Directory.CreateDirectory(root);
            // Both folders of the settings service are the temp folder. Registering it in the
            // shared container makes code that asks for IConfigSettingsService find this instance.
            settings = new ConfigSettingsService(root, root);
            ServiceContainer.Instance.AddService<IConfigSettingsService>(settings);
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(root, true);
        }

        [Fact]
        public void NewerUpdatesOfTheInstalledVersionAreListedAndTheAutomaticCheckOptionIsSaved()
        {
            // One row is for this software id with the newer version. The other is for another id
            // with a far higher version and must not be listed.
            server.Files["/IPUpdates.xml"] = List(Row(SoftwareId, Newer, server.Address + "/patch.exe"), Row("IP99", new Version(99, 0), server.Address + "/other.exe"));
            // 3 << 20 bytes is 3 MiB, which the list shows as "(3MB)".
            server.Files["/patch.exe"] = new byte[3 << 20];
            server.Files["/other.exe"] = new byte[1 << 20];
            settings.WriteSetting("ApplicationUpdateUri", server.Address + "/IPUpdates.xml");
            var progDefs = Path.Combine(root, "ProgDefs.opt");
            // The option starts off, so the final assertion shows whether ticking the box in the
            // window is written back.
            File.WriteAllLines(progDefs, new[] { "$ Program directory", InstallFolder, AutoUpdateLine, "False" });

            // Single throws unless the window has exactly one check box.
            var shown = ShowCheck(form => form.Controls.OfType<CheckBox>().Single().Checked = true);

            // Element 0 is the window's message label, and the remaining elements are the list box
            // rows.
            Assert.EndsWith("... Update found", shown[0]);
            Assert.Equal(new[] { "IP " + Newer + " is available (3MB) - 03.02.2025" }, shown.Skip(1));
            // Only the value line changes, and the program-directory entry before it survives the
            // rewrite.
            Assert.Equal(new[] { "$ Program directory", InstallFolder, AutoUpdateLine, "True" }, File.ReadAllLines(progDefs));
        }

        [Fact]
        public void UpdateWhosePatchIsMissingIsNotOffered()
        {
            // No file is registered at this path, so the server answers 404 for the patch.
            server.Files["/IPUpdates.xml"] = List(Row(SoftwareId, Newer, server.Address + "/missing.exe"));
            settings.WriteSetting("ApplicationUpdateUri", server.Address + "/IPUpdates.xml");

            var shown = ShowCheck();

            // The test takes the last line of each text and expects one element. That means the
            // list box is empty and the message's last line reports the version as current.
            Assert.Equal(new[] { "... Version up to date" }, shown.Select(text => text.Split('\n').Last()));
        }

        [Fact]
        public void ConfiguredProxyCarriesTheCheckWithTheUsersLogin()
        {
            // The server now acts as a proxy. Without a Proxy-Authorization Basic header it
            // answers 407 with a Basic challenge.
            server.RequireProxyLogin = true;
            // The list and patch use absolute addresses on another host. They are expected to come
            // through the proxy, whose absolute request target the server maps to a local path.
            server.Files["/IPUpdates.xml"] = List(Row(SoftwareId, Newer, "http://updates.example/patch.exe"));
            server.Files["/patch.exe"] = new byte[1 << 20];
            settings.WriteSetting("ApplicationUpdateUri", "http://updates.example/IPUpdates.xml");
            settings.WriteSetting("UseProxy", "True");
            settings.WriteSetting("ProxyServerAddress", server.Address);
            // No password is set, so the expected Basic credential is the user name followed by a
            // colon and nothing else.
            settings.WriteSetting("ProxyUsername", "surveyor");

            var shown = ShowCheck();

            Assert.Equal(new[] { "IP " + Newer + " is available (1MB) - 03.02.2025" }, shown.Skip(1));
            var login = "Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("surveyor:"));
            // A request sent through a proxy names the full address in its request line, and that
            // same recorded request must also carry the login.
            Assert.Contains(server.Requests, request => request.StartsWith("GET http://updates.example/IPUpdates.xml ") && request.Contains(login));
        }

        /// <summary>FenleVex.exe, started with automatic checks on in its profile's ProgDefs, reads the list.</summary>
        [Fact]
        public void MainProgramChecksAtStartUpWhenAutomaticChecksAreOn()
        {
            // The row's version equals the installed one, because this test only checks that the
            // list is requested at start-up.
            server.Files["/IPUpdates.xml"] = List(Row(SoftwareId, Installed, server.Address + "/patch.exe"));
            var work = Path.Combine(root, "work");
            Directory.CreateDirectory(work);
            // The profile folder "work" gets automatic checks turned on and its own settings file
            // pointing at the list.
            File.WriteAllLines(Path.Combine(work, "ProgDefs.opt"), new[] { AutoUpdateLine, "True" });
            new ConfigSettingsService(work, work).WriteSetting("ApplicationUpdateUri", server.Address + "/IPUpdates.xml");
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(InstallFolder, "FenleVex.exe") + "\" work -NoSplash")
            {
                WorkingDirectory = root,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // HOME points at the temp folder and the XDG variables are dropped, so per-user
            // folders fall back under HOME. MONO_IOMAP=all makes Mono ignore case and separator
            // differences in paths.
            start.EnvironmentVariables["HOME"] = root;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            start.EnvironmentVariables.Remove("XDG_DATA_HOME");

            using (var program = Process.Start(start))
            {
                // Reading the redirected output keeps the child from blocking on a full pipe.
                program.BeginOutputReadLine();
                try
                {
                    // Polls every 100 ms for up to 600 rounds, about 60 s. A direct request line
                    // carries only the path, unlike a proxied one.
                    for (var i = 0; i < 600 && !server.Requests.Any(request => request.StartsWith("GET /IPUpdates.xml ")); i++)
                        Thread.Sleep(100);
                    Assert.Contains(server.Requests, request => request.StartsWith("GET /IPUpdates.xml "));
                }
                finally
                {
                    // Killed in finally so a failed assertion does not leave the program running.
                    program.Kill();
                    program.WaitForExit();
                }
            }
        }

        /// <summary>
        /// Runs the check as GetIPUpdate.exe does and reads the window it opens (its message, then
        /// its list), lets onShown act on it, then closes it. Any other window is reported and closed.
        /// </summary>
        private string[] ShowCheck(Action<Form> onShown = null)
        {
            string[] shown = null;
            bool shownByCheck;
            // A Windows Forms timer ticks through this thread's message loop. Ticks are therefore
            // handled only while the blocking call below runs one, such as its window's.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Ticks return without acting until some form is visible.
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Visible);
                    if (form == null)
                        return;
                    timer.Stop();
                    // Any other window becomes a one-element description built from its control
                    // texts, so the later assertions fail showing what appeared. The message is
                    // the first Label that is not a LinkLabel, since LinkLabel derives from Label.
                    shown = form.Name != "GetIPUpdateForm"
                        ? new[] { "Unexpected window: " + string.Join(" ", form.Controls.Cast<Control>().Select(control => control.Text)) }
                        : new[] { form.Controls.OfType<Label>().First(label => !(label is LinkLabel)).Text }
                            .Concat(form.Controls.OfType<ListBox>().Single().Items.Cast<object>().Select(item => item.ToString())).ToArray();
                    if (form.Name == "GetIPUpdateForm")
                        onShown?.Invoke(form);
                    // Closing the window lets RunGetIPUpdates return.
                    form.Close();
                };
                timer.Start();
                shownByCheck = IPUpdate.RunGetIPUpdates(InstallFolder, root, false, "C-7");
            }
            // On failure the message is "No window" or the first text read.
            Assert.True(shownByCheck && shown != null, shown == null ? "No window" : shown[0]);
            return shown;
        }

        private static byte[] List(params string[] rows)
        {
            return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><IPDS>" + string.Concat(rows) + "</IPDS>");
        }

        private static string Row(string softwareVersion, Version patchVersion, string patchUrl)
        {
            // Every row shares the same date, message and fixes link; only id, version and patch
            // address vary.
            return "<IPUpdate><SoftwareVersion>" + softwareVersion + "</SoftwareVersion><PatchVersion>" + patchVersion
                + "</PatchVersion><PatchUrl>" + patchUrl + "</PatchUrl><Date>03.02.2025</Date><Msg>Faster curve loading.</Msg>"
                + "<FixesURL>http://updates.example/fixes.html</FixesURL></IPUpdate>";
        }
    }
}
