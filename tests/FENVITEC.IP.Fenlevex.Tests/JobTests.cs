/*
 * Starts the program as a separate Mono process through ProgramRun, once per test with its own
 * switches, and judges each run by the lines it traces to redirected standard output, its exit
 * code and the files it leaves in the profile folder "work". Each run sits in a using block, so a
 * process still running at the end is killed and its temporary root, which is also its HOME, is
 * deleted. A failed wait passes the collected output as the assertion message, so the failure
 * shows what the program traced.
 */
using System;
using System.IO;
using System.Security;
using FENVITEC.IP.API;
using Xunit;

namespace FENVITEC.IP.Fenlevex.Tests
{
    /// <summary>The program's jobs, each started from the command line as a user starts it.</summary>
    public class JobTests
    {
        /// <summary>
        /// Milliseconds a start may take to reach the awaited trace lines or to exit. WaitFor
        /// returns sooner once every text has appeared or the process has ended.
        /// </summary>
        private const int StartTimeout = 60000;

        /// <summary>The program's folder as the installer records it, ending with a backslash.</summary>
        private static readonly string InstallFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "\\";

        [Fact]
        public void DefaultStartShowsTheVclMainWindowAndReadiesThePackages()
        {
            using (var run = new ProgramRun())
            {
                run.Start();

                // WaitFor needs each text in some line of the output, in any order. The default
                // start, with nothing after the profile folder, must reach all three.
                Assert.True(run.WaitFor(StartTimeout, "Main window created and visible", "Main window displayed.", "UI ready"), run.Output);
                // Until the program shuts down cleanly, the boot log marks the run as unfinished.
                Assert.True(File.Exists(Path.Combine(run.WorkingFolder, "BootLog.ini")));
                Assert.True(Directory.Exists(Path.Combine(run.WorkingFolder, "CEF Cache")));
            }
        }

        /// <summary>The wells that -Wells lists load from the -FileDB folder, and -ActiveWell is the active one.</summary>
        [Fact]
        public void FileDatabaseSwitchesConnectTheDatabaseWithItsWellsAndActiveWell()
        {
            using (var run = new ProgramRun())
            {
                var folder = Path.Combine(run.Root, "db");
                var api = new FenleVexAPI();
                var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(folder);
                string error;
                // The database is built and filled in this test process before the start, then
                // closed, so the program finds three saved wells, W-1, W-2 and W-3, in the folder.
                Assert.True(connection.CreateDatabase(out error), error);
                var database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
                Assert.True(database.Connect());
                foreach (var name in new[] { "W-1", "W-2", "W-3" })
                    database.NewWell(name);
                Assert.True(database.SaveAllWells());
                database.Close(false);

                // The folder is quoted so that a temporary path with spaces stays one switch. The
                // expected line shows that -Wells:1,2 picks W-1 and W-2, leaving W-3 unloaded, and
                // that -ActiveWell:1 makes W-1 active.
                run.Start("-MainWindowHidden", "-FileDB:\"" + folder + "\"", "-Wells:1,2", "-ActiveWell:1");

                Assert.True(run.WaitFor(StartTimeout, "Database " + folder + " connected; wells loaded: W-1, W-2; active well: W-1"), run.Output);
            }
        }

        [Fact]
        public void MainWindowHiddenRunsWithoutShowingTheMainWindow()
        {
            using (var run = new ProgramRun())
            {
                run.Start("-MainWindowHidden");

                Assert.True(run.WaitFor(StartTimeout, "Main window created and hidden"), run.Output);
                // The negative check covers only three seconds after the hidden creation. WaitFor
                // also returns false at once if the process has exited.
                Assert.False(run.WaitFor(3000, "Main window displayed."), run.Output);
            }
        }

        [Fact]
        public void WinFormsMainFormReadiesThePackagesOnceShown()
        {
            using (var run = new ProgramRun())
            {
                run.Start("-WF", "-NoSplash");

                Assert.True(run.WaitFor(StartTimeout, "UI ready"), run.Output);
                // Output is read once, when UI ready has appeared, so this only proves that no VCL
                // run was traced before that point.
                Assert.DoesNotContain("Running VCL UI.", run.Output);
            }
        }

        [Fact]
        public void AutomationRunsTheComServerLoop()
        {
            using (var run = new ProgramRun())
            {
                run.Start("-Automation");

                Assert.True(run.WaitFor(StartTimeout, "Running as COM automation server."), run.Output);
                // Null means the process was still alive after two seconds, as the server loop
                // must keep it; Dispose then kills it.
                Assert.Null(run.WaitForExit(2000));
            }
        }

        /// <summary>The program's clean end removes the boot log that marks a run as unfinished.</summary>
        [Fact]
        public void LicenseServerCheckoutIsRefusedAndTheProgramEndsCleanly()
        {
            using (var run = new ProgramRun())
            {
                run.Start("-LicenseServer:licences.local", "-NoSplash");

                // WaitForExit gives null on timeout, so a program that hangs fails here instead of
                // matching exit code 101.
                Assert.Equal(101, run.WaitForExit(StartTimeout));
                Assert.Contains("Licence checkout refused by licences.local", run.Output);
                Assert.Contains("Shut down", run.Output);
                Assert.False(File.Exists(Path.Combine(run.WorkingFolder, "BootLog.ini")));
            }
        }

        [Fact]
        public void FirstStartImportsTheProfileOfThePreviousVersion()
        {
            using (var run = new ProgramRun())
            {
                // Version 3.6 installed in "old" (its ClientFiles.txt keeps the profile in the
                // user's application data), its profile FenleVex36 there, and this version 4.0
                // installed here, as the installers record them.
                var oldInstall = Path.Combine(run.Root, "old");
                Directory.CreateDirectory(oldInstall);
                File.WriteAllText(Path.Combine(oldInstall, "ClientFiles.txt"), "# install files\n<PROFILE>\n");
                // Mono keeps the registry as files under HOME/.mono/registry, and ProgramRun sets
                // HOME to the run's root. This key is therefore what the program reads as the
                // current user's installed versions.
                var registryKey = Path.Combine(run.Root, ".mono", "registry", "CurrentUser", "software", "ip.net 3.0 beta");
                Directory.CreateDirectory(registryKey);
                // Escape keeps characters in the paths from breaking the XML. The backslash paths
                // rely on MONO_IOMAP, which ProgramRun sets to all.
                File.WriteAllText(Path.Combine(registryKey, "values.xml"),
                    "<values><value name=\"ProgramPath3.6\" type=\"string\">" + SecurityElement.Escape(oldInstall + "\\FenleVex.exe") + "</value>" +
                    "<value name=\"ProgramPath4.0\" type=\"string\">" + SecurityElement.Escape(InstallFolder + "FenleVex.exe") + "</value></values>");
                // ProgramRun removes XDG_CONFIG_HOME, so the user's application data resolves to
                // .config under the root, where the old profile is looked for.
                var oldProfile = Path.Combine(run.Root, ".config", "FenleVex36");
                Directory.CreateDirectory(oldProfile);
                // ProgDefs.Opt alternates a "$" label line with its value line. The values sit at
                // indexes 1 (program directory), 3 (plots), 5 (protection type) and 7 (protection
                // directory).
                File.WriteAllText(Path.Combine(oldProfile, "ProgDefs.Opt"),
                    "$ Program directory\nC:\\IP36\\\n$ Default Plots directory\nC:\\Plots\n$ Protection type -  0 = file based, 1 = host based, 2 = IP address\n0\n$ Protection directory\nC:\\Prot\n");
                File.WriteAllText(Path.Combine(oldProfile, "dbHistory.xml"), "<dbHistory />");
                File.WriteAllText(Path.Combine(oldProfile, "IPToolbar.ini"), "[Toolbars]\n");
                File.WriteAllText(Path.Combine(oldProfile, "ExNetOrgDir"), "nets");
                File.WriteAllText(Path.Combine(oldProfile, "Fenlevex.config"),
                    "<configuration><appSettings>\n    <add key=\"PetcomLink\" value=\"No\" />\n    <add key=\"WorkareaBckgrndColour41\" value=\"4\" />\n</appSettings></configuration>");

                // The refused licence ends the run with 101, giving a short start that still does
                // the first-start import.
                run.Start("-LicenseServer:licences.local", "-NoSplash");
                Assert.Equal(101, run.WaitForExit(StartTimeout));

                var progDefs = File.ReadAllLines(Path.Combine(run.WorkingFolder, "ProgDefs.Opt"));
                // After the import, the program directory is the new install folder, the plots and
                // protection directories are blanked, and protection type 0 is kept.
                Assert.Equal(InstallFolder, progDefs[1]);
                Assert.Equal("", progDefs[3]);
                Assert.Equal("", progDefs[7]);
                Assert.Equal("0", progDefs[5]);
                Assert.Equal("<dbHistory />", File.ReadAllText(Path.Combine(run.WorkingFolder, "dbHistory.xml")));
                Assert.Contains("[ToolbarsCrvAliasingToolBar]", File.ReadAllText(Path.Combine(run.WorkingFolder, "IPToolbar.ini")));
                Assert.Equal("nets", File.ReadAllText(Path.Combine(run.WorkingFolder, "ExNetOrgDir")));
                var config = File.ReadAllText(Path.Combine(run.WorkingFolder, "Fenlevex.config"));
                // In the config, one setting turns from No to Yes and the colour setting is
                // dropped.
                Assert.Contains("key=\"PetcomLink\" value=\"Yes\"", config);
                Assert.DoesNotContain("WorkareaBckgrndColour41", config);
            }
        }
    }
}
