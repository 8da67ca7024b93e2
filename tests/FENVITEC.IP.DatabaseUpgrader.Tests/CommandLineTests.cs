/*
 * Runs the upgrader two ways against real file-based databases that the Databases helper builds in
 * a temporary root folder: through its program entry point with command-line switches, and through
 * the Upgrader, Backup and BackupChecker types directly. Each test makes its databases and writes
 * a package file naming them. It then runs the upgrade and reads back the wells' version stamps
 * and the CSV log the run wrote. Console output and the current directory are process-wide, so the
 * assembly turns off parallel test runs. Every test gets its own root, which is deleted on
 * dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.DatabaseUpgrader.UI;
using FENVITEC.IP.DatabaseUpgrader.Upgrade;
using FENVITEC.IP.DatabaseUpgrader.Upgrade.Backups;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENVITEC.IP.DatabaseUpgrader.Tests
{
    /// <summary>
    /// The command line as the program's Main runs it, on databases of the file-based database.
    /// </summary>
    public class CommandLineTests : IDisposable
    {
        /// <summary>
        /// The folder is created as the field initialises, so it exists before any test body runs;
        /// FullName is the absolute path that log rows are matched against.
        /// </summary>
        readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "001-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Runs the executable's entry point by reflection with the given arguments and returns
        /// everything it wrote to the console. Console.Out is restored in finally, so a run that
        /// throws does not leave later output captured.
        /// </summary>
        internal static string Main(params string[] args)
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        /// <summary>
        /// Saves a package of the given databases to test.upgrade in the root; each call overwrites
        /// the same file.
        /// </summary>
        string PackageFile(params PackageDatabase[] databases)
        {
            var package = new Package();
            package.Databases.AddRange(databases);
            string file = Path.Combine(root, "test.upgrade");
            package.Save(file);
            return file;
        }

        [Fact]
        public void ExampleWritesAPackageOfTwoDatabasesInTheCurrentFolder()
        {
            string current = Environment.CurrentDirectory;
            // The example switch writes into the current directory, so the directory is pointed at
            // the root and put back even if the run fails.
            Environment.CurrentDirectory = root;
            try
            {
                Assert.Contains("Example package file created: ExamplePackage.upgrade", Main("-example"));
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }

            Package example = Package.Load(Path.Combine(root, "ExamplePackage.upgrade"));
            Assert.Equal(new[] { "path to database 1, Backup=False", "path to database 2, Backup=True" }, example.Databases.Select(d => d.ToString()));
        }

        [Fact]
        public void HelpIsShownForHelpSwitchesAndWhenNothingCanRun()
        {
            // The help switches, a log switch with no package, and a package switch with an empty
            // path all end in the usage text.
            foreach (string[] args in new[] { new[] { "-?" }, new[] { "-help" }, new[] { "-l:upgrade.csv" }, new[] { "-p:" } })
            {
                string output = Main(args);
                Assert.Contains("FenleVex IP Database Upgrader (v", output);
                Assert.Contains("DatabaseUpgrader -p:[packagefile] -log:[logfile]", output);
            }
            // A package path that names no file gives an error instead.
            Assert.Contains("Error - package file not found: missing.upgrade", Main("-p:missing.upgrade"));
        }

        [Fact]
        public void PackageUpgradesOldWellsAndLogsEachWell()
        {
            // Five wells stamped 40, Current, 30, 600000 and 40, with well 5 then made read-only,
            // give one well for each outcome the log rows below expect.
            string database = Databases.Make(Path.Combine(root, "db"), 40, Databases.Current, 30, 600000, 40);
            Databases.MakeReadOnly(database, 5);
            string log = Path.Combine(root, "upgrade.csv");

            // The second package entry points at a folder that does not exist; the run logs it as
            // invalid and still upgrades the first.
            string output = Main("-p:" + PackageFile(new PackageDatabase(database, false), new PackageDatabase(Path.Combine(root, "none"), false)), "-l:" + log);

            Assert.Contains("All upgrades finished", output);
            // Only well 1 changes, from 40 to Current; the failing wells keep their stamps,
            // including well 5, whose security blocks the write.
            Assert.Equal(new[] { Databases.Current, Databases.Current, 30, 600000, 40 }, Enumerable.Range(1, 5).Select(n => Databases.Version(database, n)));
            string[] rows = File.ReadAllLines(log);
            Assert.Equal("Time,Action,Path,Outcome,Error,Stack Trace", rows[2]);
            Assert.Contains(rows, r => r.EndsWith(",Validating database," + Path.Combine(root, "none") + ",Invalid,Path not found,-"));
            Assert.Contains(rows, r => r.EndsWith(",Connecting to database," + database + ",Done,-,-"));
            // Keeps what follows the 16-character marker ",Upgrading well,": the well number and
            // name, then the outcome, error and stack trace.
            string[] wells = rows.Where(r => r.Contains(",Upgrading well,")).Select(r => r.Substring(r.IndexOf(",Upgrading well,") + 16)).ToArray();
            Assert.Equal(5, wells.Length);
            Assert.Equal("1 - W-1,Done,-,-", wells[0]);
            Assert.Equal("2 - W-2,Up to date,-,-", wells[1]);
            Assert.StartsWith("3 - W-3,Error loading well,\"Could not upgrade Well 3, it is in an old format (version 3.0)", wells[2]);
            Assert.StartsWith("4 - W-4,Error loading well,\"Could not load Well 4, it has been used in a newer version of IP", wells[3]);
            Assert.StartsWith("5 - W-5,Error loading well,\"Could not upgrade Well 5, it's security denies write permission", wells[4]);
        }

        [Fact]
        public void ForcedSavingOfUpToDateWellsStillHonoursWellSecurity()
        {
            // The third PackageDatabase argument turns on saving of wells that are already up to
            // date. Both databases hold only Current wells, and the last well of each is made
            // read-only.
            string forced = Databases.Make(Path.Combine(root, "forced"), Databases.Current, Databases.Current);
            string plain = Databases.Make(Path.Combine(root, "plain"), Databases.Current);
            Databases.MakeReadOnly(forced, 2);
            Databases.MakeReadOnly(plain, 1);
            string log = Path.Combine(root, "upgrade.csv");

            Main("-p:" + PackageFile(new PackageDatabase(forced, false, true), new PackageDatabase(plain, false)), "-l:" + log);

            string[] wells = File.ReadAllLines(log).Where(r => r.Contains(",Upgrading well,")).Select(r => r.Substring(r.IndexOf(",Upgrading well,") + 16)).ToArray();
            // The forced database's two wells come first, in package order, then the plain
            // database's single well.
            Assert.Equal(3, wells.Length);
            Assert.Equal("1 - W-1,Done,-,-", wells[0]);
            Assert.StartsWith("2 - W-2,Error loading well,\"Could not upgrade Well 2, it's security denies write permission", wells[1]);
            // Without forced saving an up-to-date well is only noted, whatever its security.
            Assert.Equal("1 - W-1,Up to date,-,-", wells[2]);
        }

        [Fact]
        public void CancellingAmongTheWellsLeavesTheDatabaseCancelled()
        {
            string database = Databases.Make(Path.Combine(root, "db"), 40, 40);
            string log = Path.Combine(root, "upgrade.csv");
            var package = new Package();
            package.Databases.Add(new PackageDatabase(database, false));
            // Records each progress report's database action. The callback returns false from the
            // first report where progress is 0.5 or more, and the upgrader ends the run as
            // Cancelled.
            var actions = new List<DatabaseUpgradeAction>();

            // The user cancels once the first of the two wells is upgraded.
            using (var upgrader = new Upgrader(p => { actions.Add(p.DatabaseAction); return p.CurrentDatabaseProgress < 0.5; }, log))
                upgrader.Upgrade(package);

            Assert.Equal(DatabaseUpgradeAction.Cancelled, actions.Last());
            Assert.DoesNotContain(DatabaseUpgradeAction.Finished, actions);
            // Well 2 keeps stamp 40, so the run stopped before the second well was upgraded.
            Assert.Equal(40, Databases.Version(database, 2));
            string[] rows = File.ReadAllLines(log);
            Assert.DoesNotContain(rows, r => r.EndsWith(",Upgrading database," + database + ",Done,-,-"));
            Assert.Contains(rows, r => r.EndsWith(",Upgrades cancelled"));
        }

        [Fact]
        public void BackupCopiesTheDatabaseBeforeTheUpgradeAndIsChecked()
        {
            // A database of one well. Its files are read as Base64 strings before the run so the
            // backup can be compared byte for byte.
            string database = Databases.Make(Path.Combine(root, "db"), 40);
            string[] before = Directory.GetFiles(database).Select(File.ReadAllBytes).Select(Convert.ToBase64String).ToArray();
            string log = Path.Combine(root, "upgrade.csv");

            Main("-p:" + PackageFile(new PackageDatabase(database, true)), "-l:" + log);

            // The backup is the only subfolder the run leaves in the database folder; Single fails
            // if there are none or several.
            string backup = Directory.GetDirectories(database).Single();
            // The folder name ends in a day of one or two digits, a three-letter month and a
            // four-digit year.
            Assert.Matches(@"^1\.0 Upgrade Backup \d{1,2} \w{3} \d{4}$", Path.GetFileName(backup));
            Assert.Equal(before, Directory.GetFiles(backup).Select(File.ReadAllBytes).Select(Convert.ToBase64String).ToArray());
            Assert.Contains(File.ReadAllLines(log), r => r.EndsWith(",Backing up," + database + ",Done,-,-"));
            Assert.Equal(Databases.Current, Databases.Version(database, 1));
            // The backup folder is no database to upgrade.
            Assert.Equal(PackageDatabaseState.IsBackup, new PackageDatabase(backup).Status);
        }

        [Fact]
        public void BackupLeavesOutAnEarlierBackupThatHoldsOnlyFolders()
        {
            // The database holds one file and an earlier backup folder whose only direct content
            // is the subfolder wells, which holds a file. The new backup still completes as
            // Successful.
            string database = Directory.CreateDirectory(Path.Combine(root, "db")).FullName;
            File.WriteAllText(Path.Combine(database, "a.dat"), "abc");
            string earlier = Directory.CreateDirectory(Path.Combine(database, "1.0 Upgrade Backup 5 Mar 2024", "wells")).FullName;
            File.WriteAllText(Path.Combine(earlier, "b.dat"), "abc");

            Assert.Equal(BackupCompletionStatus.Successful, new Backup(database).BackupFiles());
        }

        [Fact]
        public void BackupCheckerReportsMissingAndChangedFiles()
        {
            // The source holds a.dat and b.dat. The backup holds an a.dat that is one byte longer
            // and has a set write time, plus a c.dat that the source lacks.
            string source = Directory.CreateDirectory(Path.Combine(root, "source")).FullName;
            string backup = Directory.CreateDirectory(Path.Combine(root, "backup")).FullName;
            File.WriteAllText(Path.Combine(source, "a.dat"), "abc");
            File.WriteAllText(Path.Combine(source, "b.dat"), "abc");
            File.WriteAllText(Path.Combine(backup, "a.dat"), "abcd");
            File.WriteAllText(Path.Combine(backup, "c.dat"), "abc");
            File.SetLastWriteTimeUtc(Path.Combine(backup, "a.dat"), new DateTime(2020, 1, 2, 3, 4, 5));

            string[] errors = new BackupChecker().Check(source, backup).Select(e => e.Message).OrderBy(m => m).ToArray();

            // Three errors: the missing b.dat, and a.dat's size and time mismatches. The extra
            // c.dat gives no error.
            Assert.Equal(3, errors.Length);
            Assert.Equal("Backup does not include the file \"b.dat\".", errors[0]);
            Assert.StartsWith("Backup of file \"a.dat\" should be 3 bytes long, but is actually 4 bytes.", errors[1]);
            Assert.EndsWith("but is actually 2 Jan 2020 3:04:05.", errors[2]);
            // Against an empty backup only the file-count error is given, not one error for each
            // missing file.
            Assert.Equal(new[] { "Backup should contain 2 files, but actually contains 0." },
                new BackupChecker().Check(source, Directory.CreateDirectory(Path.Combine(root, "empty")).FullName).Select(e => e.Message));
        }
    }
}
