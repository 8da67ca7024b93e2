/*
 * Drives the upgrader's main window on the UI thread through its private toolbar items, which are
 * found by reflection, and answers every dialog it opens with a WinForms timer. The timer ticks
 * through the message loop that a modal dialog runs. So while a Click call is blocked in a dialog,
 * the tick finds that dialog among the open forms, records its title, and applies the next queued
 * answer or closes the dialog if none is left. Background work is awaited by pumping events until
 * the window enables its New button again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FENVITEC.IP.DatabaseUpgrader.UI;
using FENVITEC.IP.DatabaseUpgrader.Upgrade;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace FENVITEC.IP.DatabaseUpgrader.Tests
{
    /// <summary>
    /// The upgrader's window, driven through its toolbar and menus as the user drives it. Each
    /// dialog it opens is answered, in turn, by the next answer given to Answer.
    /// </summary>
    public class WindowTests : IDisposable
    {
        readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "001w-" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// Answers in the order the dialogs will open; each is used once.
        /// </summary>
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// The title of every dialog the timer has handled, in order.
        /// </summary>
        readonly List<string> dialogs = new List<string>();
        readonly Timer answerer = new Timer { Interval = 50 };
        readonly MainForm form = new MainForm();

        public WindowTests()
        {
            // The logs go to the local application data folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "data"));
            // Mono's file dialog opens where the last one was left and, when that folder is gone, on
            // the desktop, which it finds once; it takes no file while its folder does not exist, so
            // the desktop is this assembly's folder, which stays.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", AppDomain.CurrentDomain.BaseDirectory);
            // Every form except the main window is treated as a dialog. The list is copied first
            // because answering closes forms and changes OpenForms.
            answerer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    dialogs.Add(open.Text);
                    if (answers.Count > 0)
                        answers.Dequeue()(open);
                    else
                        open.Close();
                }
            };
            answerer.Start();
            form.Show();
        }

        public void Dispose()
        {
            answerer.Stop();
            form.Dispose();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Reads a private instance field of MainForm by name; if no such field exists the call
        /// throws.
        /// </summary>
        T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        void Click(string item)
        {
            Field<ToolStripItem>(item).PerformClick();
        }

        void Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
        }

        /// <summary>
        /// Every descendant control, depth first, each one listed before its own children.
        /// </summary>
        static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        static void Press(Form dialog, string button)
        {
            // An ampersand in a button's text marks a mnemonic and is removed before comparing;
            // the first matching button is clicked.
            All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        /// <summary>Types the file name into a file dialog and presses its Open or Save button.</summary>
        static Action<Form> FileName(string file, string button)
        {
            return dialog =>
            {
                // The exact-type check skips controls derived from ComboBox, so only a plain
                // editable combo box receives the file name.
                All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Press(dialog, button);
            };
        }

        static Action<Form> Database(string path, bool backup)
        {
            return dialog =>
            {
                // Looking up Controls by name searches only the dialog's direct children.
                dialog.Controls["pathTextBox"].Text = path;
                ((CheckBox)dialog.Controls["backupCheckBox"]).Checked = backup;
                Press(dialog, "OK");
            };
        }

        static string[] Rows(ListView list)
        {
            // One string per item, with the columns joined by | and the item's own text as the
            // first column.
            return list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        void WaitUntilEditing()
        {
            var watch = Stopwatch.StartNew();
            // btnNew being enabled again marks the window as back to editing. Events are pumped
            // meanwhile so completion work posted to the UI thread can run, and the test fails
            // after one minute.
            while (!Field<ToolStripItem>("btnNew").Enabled)
            {
                Assert.True(watch.Elapsed < TimeSpan.FromMinutes(1), "The window is still busy.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        void Select(ListView list, int index)
        {
            // Cleared first so that only the given item ends up selected.
            list.SelectedItems.Clear();
            list.Items[index].Selected = true;
        }

        [Fact]
        public void PackageIsEditedSavedLoadedAndCleared()
        {
            string database = Databases.Make(Path.Combine(root, "db"), 40);
            string file = Path.Combine(root, "package.upgrade");
            var list = Field<ListView>("packageList");

            // Added with backup on, then edited to off; the second column follows the change.
            Answer(Database(database, true));
            Click("btnAdd");
            Assert.Equal(new[] { database + "|Yes|No|Valid" }, Rows(list));

            Answer(Database(database, false));
            Click("btnEdit");
            Assert.Equal(new[] { database + "|No|No|Valid" }, Rows(list));

            Answer(FileName(file, "Save"));
            Click("btnSave");
            Assert.Equal(new[] { database + ", Backup=False" }, Package.Load(file).Databases.Select(d => d.ToString()));

            Click("btnNew");
            Assert.Empty(list.Items);

            Answer(FileName(file, "Open"));
            Click("btnLoad");
            Assert.Equal(new[] { database + "|No|No|Valid" }, Rows(list));

            Select(list, 0);
            // Removal asks for confirmation, which is answered Yes.
            Answer(dialog => Press(dialog, "Yes"));
            Click("btnRemove");
            Assert.Empty(list.Items);
            // Each dialog was handled once, in the order the clicks opened it.
            Assert.Equal(new[] { "Add Database", "Edit Database", "Save upgrade package", "Load upgrade package", "Remove Database" }, dialogs);
        }

        [Fact]
        public void SearchFindsTheDatabasesUnderAFolderAndShowsTheirWells()
        {
            string folder = Path.Combine(root, "search");
            string first = Databases.Make(Path.Combine(folder, "a"), 40, Databases.Current);
            string second = Databases.Make(Path.Combine(folder, "b", "c"), 30);
            Directory.CreateDirectory(Path.Combine(folder, "empty"));
            var list = Field<ListView>("packageList");

            // The folder browser is given its path directly, and the test only presses its OK
            // button.
            Field<FolderBrowserDialog>("folderBrowserDialog").SelectedPath = folder;
            Answer(dialog => Press(dialog, "OK"));
            Click("btnSearch");
            WaitUntilEditing();
            // Both databases are found, including the nested one, the empty folder is skipped, and
            // no item is checked.
            Assert.Equal(new[] { first + "|Yes|No|Valid", second + "|Yes|No|Valid" }, Rows(list));
            Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.False(i.Checked));

            string[] wells = null;
            Select(list, 0);
            Answer(dialog => { wells = Rows((ListView)dialog.Controls["wellList"]); dialog.Close(); });
            Click("btnWellInformation");
            // Well 1, stamped 40, will be upgraded; well 2, stamped Current, is up to date.
            Assert.Equal(new[] { "1|W-1|4.0.0.0|Will be upgraded", "2|W-2|5.0.0.0|Up to date" }, wells);
        }

        [Fact]
        public void UpgradeRunsInTheBackgroundAndItsErrorsAndLogCanBeViewed()
        {
            string database = Databases.Make(Path.Combine(root, "db"), 40, 30);
            // Explorer, which shows the log, is this machine's script that notes what it is asked.
            string bin = Directory.CreateDirectory(Path.Combine(root, "bin")).FullName;
            string shown = Path.Combine(root, "shown.txt");
            // A shell script named explorer.exe that writes its arguments to shown.txt. chmod
            // makes it executable, and PATH is prefixed with its folder so it is found first; PATH
            // is restored in finally.
            File.WriteAllText(Path.Combine(bin, "explorer.exe"), "#!/bin/sh\necho \"$@\" > '" + shown + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "explorer.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Answer(Database(database, true));
                Click("btnAdd");
                Click("btnUpgrade");
                WaitUntilEditing();
                var upgradeList = Field<ListView>("upgradeList");
                // The one error comes from well 2, stamped 30. Well 1 is upgraded, and the backup
                // is the only subfolder.
                Assert.Equal(new[] { database + "|Finished|1 error" }, Rows(upgradeList));
                Assert.Equal(Databases.Current, Databases.Version(database, 1));
                Assert.Single(Directory.GetDirectories(database));

                string[] errors = null;
                Select(upgradeList, 0);
                Answer(dialog => { errors = Rows((ListView)dialog.Controls["errorList"]); dialog.Close(); });
                Click("cmiViewErrors");
                Assert.Equal(new[] { "W-2|Could not upgrade Well 2, it is in an old format (version 3.0) which cannot be upgraded using this tool" }, errors);

                Click("btnViewLogs");
                var watch = Stopwatch.StartNew();
                // The script runs as a separate process, so the test polls for up to 20 seconds
                // until shown.txt has content.
                while ((!File.Exists(shown) || new FileInfo(shown).Length == 0) && watch.Elapsed < TimeSpan.FromSeconds(20))
                    Thread.Sleep(50);
                // The log folder is named with Windows separators, which Mono's MONO_IOMAP=all maps.
                string log = File.ReadAllText(shown).Trim().Replace('\\', '/');
                Assert.StartsWith("/select," + Path.Combine(root, "data", "FENVITEC", "IP Upgrade Logs", "Upgrade Log "), log);
                // Substring(8) drops the "/select," prefix, leaving the log file path.
                Assert.Contains(File.ReadAllLines(log.Substring(8)), r => r.EndsWith(",Upgrading well,1 - W-1,Done,-,-"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void StopEndsTheUpgradeBeforeItsBackup()
        {
            string database = Databases.Make(Path.Combine(root, "db"), 40);
            Answer(Database(database, true));
            Click("btnAdd");

            // Stop is clicked straight after Upgrade, before the backup starts. The row reads
            // Backup stopped with an empty error column, no backup folder exists, and the well
            // keeps stamp 40.
            Click("btnUpgrade");
            Click("btnStop");
            WaitUntilEditing();

            Assert.Equal(new[] { database + "|Backup stopped|" }, Rows(Field<ListView>("upgradeList")));
            Assert.Empty(Directory.GetDirectories(database));
            Assert.Equal(40, Databases.Version(database, 1));
        }
    }
}
