/*
 * Runs the main window of the database upgrader, where the user builds an upgrade package, a list
 * of database folders, and then upgrades the checked ones. The window switches between three
 * states: Editing, Searching and Upgrading. The Status setter re-applies every enable rule
 * whenever the state changes. Searching and upgrading each run on a Task: the folder search fills
 * a ConcurrentBag, and the Upgrader reports progress through a callback. Their continuations pass
 * back through InvokeEx to restore Editing and clear actionUnderway. The actionStopRequested flag
 * is the only channel by which the UI asks either background job to end early.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FENVITEC.IP.DatabaseUpgrader.UI.Errors;
using FENVITEC.IP.DatabaseUpgrader.UI.WellInformation;
using FENVITEC.IP.DatabaseUpgrader.Upgrade;

namespace FENVITEC.IP.DatabaseUpgrader.UI
{
   public partial class MainForm : Form
   {
      /// <summary>
      /// Win32 mouse input import; DeHighlightUpgradeButton uses it to send a synthetic click at
      /// the current pointer position.
      /// </summary>
      [DllImport("user32.dll")]
      public static extern void mouse_event(UInt32 dwFlags,
                                            UInt32 dx,
                                            UInt32 dy,
                                            UInt32 cButtons,
                                            UInt32 dwExtraInfo);

      /// <summary>
      /// Bit flags for mouse_event's dwFlags; DeHighlightUpgradeButton ORs the right-button down
      /// and up pair into one call.
      /// </summary>
      private const int MOUSEEVENTF_LEFTDOWN = 0x02;
      private const int MOUSEEVENTF_LEFTUP = 0x04;
      private const int MOUSEEVENTF_RIGHTDOWN = 0x08;
      private const int MOUSEEVENTF_RIGHTUP = 0x10;

      #region Variables

      /// <summary>
      /// Backing field for Status; write through the property so the toolbar and menus are
      /// refreshed with it.
      /// </summary>
      private UIStatus status;
      /// <summary>
      /// The package being edited, replaced by NewPackage and LoadPackage; every list and enable
      /// rule reads its Databases.
      /// </summary>
      private Package package = new Package();
      /// <summary>
      /// Created fresh for each upgrade run and disposed in UpgradeFinished.
      /// </summary>
      private Upgrader upgrader;
      /// <summary>
      /// True from the start of a search or upgrade until ActionFinished runs;
      /// WaitForActionToFinish spins on it.
      /// </summary>
      private bool actionUnderway;
      /// <summary>
      /// Set by StopAction and cleared when an action is prepared; polled by the upgrade progress
      /// callback and by each step of the folder search.
      /// </summary>
      private bool actionStopRequested;
      /// <summary>
      /// Path of the log for the most recent upgrade; stays null until the first upgrade, so
      /// ViewLogs falls back to the folder.
      /// </summary>
      private string lastLogFileName;
      /// <summary>
      /// Stopwatch timestamp of the last search label update, read and written with Interlocked
      /// because search threads run in parallel.
      /// </summary>
      private long previousSearchTicks;

      #endregion

      public MainForm()
      {
         InitializeComponent();
      }

      #region Form event handlers

      /// <summary>
      /// The upgrade tab is removed until PrepareUIForUpgrade adds it back for the first run.
      /// </summary>
      private void MainForm_Load(object sender, EventArgs e)
      {
         mainMenu.Visible = false;

         tabControl.TabPages.Remove(upgradeTab);

         SetWindowTitle();
         EnablePackageControls();
         packageList.Focus();

         EnableDoubleBuffered(packageList, true);
         EnableDoubleBuffered(upgradeList, true);
      }

      /// <summary>
      /// DoubleBuffered is a protected Control property, so it can only be set from outside through
      /// reflection with the NonPublic flag.
      /// </summary>
      private void EnableDoubleBuffered(Control control, bool enable)
      {
         PropertyInfo prop = control.GetType().GetProperty("DoubleBuffered",
                                                           BindingFlags.Instance | BindingFlags.NonPublic);
         prop.SetValue(control, enable, null);
      }

      private void SetWindowTitle()
      {
         Text = Constants.ApplicationName;
      }

      /// <summary>
      /// Sorting is turned off while items are added and restored in finally, so the list sorts
      /// once rather than on each insert. The first item is selected afterwards so the edit
      /// controls have a target.
      /// </summary>
      private void DisplayPackageForEditing(Package package)
      {
         Cursor.Current = Cursors.WaitCursor;

         try
         {
            packageList.BeginUpdate();
            packageList.Items.Clear();
            packageList.Sorting = SortOrder.None;

            foreach (PackageDatabase database in package.Databases)
            {
               AddDatabaseToEditingList(database);
            }
         }
         finally
         {
            packageList.Sorting = SortOrder.Ascending;
            packageList.EndUpdate();

            if (packageList.Items.Count > 0)
            {
               packageList.Items[0].Selected = true;
               packageList.Items[0].Focused = true;
            }

            Cursor.Current = Cursors.Default;
         }
      }

      private DatabaseListViewItem AddDatabaseToEditingList(PackageDatabase database)
      {
         var item = new DatabaseListViewItem(database);
         packageList.Items.Add(item);
         return item;
      }

      /// <summary>
      /// Only databases that report IsUpgradable get a row, so progress for any other path finds no
      /// item in GetUpgradeItemForDatabase.
      /// </summary>
      private void DisplayPackageForUpgrade(Package package)
      {
         Cursor.Current = Cursors.WaitCursor;

         try
         {
            upgradeList.BeginUpdate();
            upgradeList.Items.Clear();
            upgradeList.Sorting = SortOrder.None;

            foreach (PackageDatabase database in package.Databases)
            {
               if (database.IsUpgradable)
               {
                  AddDatabaseToUpgradeList(database);
               }
            }
         }
         finally
         {
            upgradeList.Sorting = SortOrder.Ascending;
            upgradeList.EndUpdate();

            Cursor.Current = Cursors.Default;
         }
      }

      private UpgradeListViewItem AddDatabaseToUpgradeList(PackageDatabase database)
      {
         var item = new UpgradeListViewItem(database);
         upgradeList.Items.Add(item);
         return item;
      }

      private void packageList_SelectedIndexChanged(object sender, EventArgs e)
      {
         EnablePackageControls();
      }

      private void upgradeList_SelectedIndexChanged(object sender, EventArgs e)
      {
         EnableUpgradeControls();
         EnableViewErrors();
      }

      private void exitToolStripMenuItem_Click(object sender, EventArgs e)
      {
         Close();
      }

      private void new_Click(object sender, EventArgs e)
      {
         NewPackage();
      }

      private void load_Click(object sender, EventArgs e)
      {
         LoadPackage();
      }

      private void save_Click(object sender, EventArgs e)
      {
         SavePackage();
      }

      private void add_Click(object sender, EventArgs e)
      {
         AddDatabase();
      }

      private void edit_Click(object sender, EventArgs e)
      {
         EditSelectedDatabase();
      }

      private void remove_Click(object sender, EventArgs e)
      {
         RemoveSelectedDatabases();
      }

      private void upgrade_Click(object sender, EventArgs e)
      {
         Upgrade();
      }

      private void selectAll_Click(object sender, EventArgs e)
      {
         foreach (ListViewItem item in packageList.Items)
         {
            item.Selected = true;
         }
      }

      private void checkAll_Click(object sender, EventArgs e)
      {
         foreach (ListViewItem item in packageList.Items)
         {
            item.Checked = true;
         }
      }

      private void checkSelected_Click(object sender, EventArgs e)
      {
         foreach (ListViewItem item in packageList.SelectedItems)
         {
            item.Checked = true;
         }
      }

      private void uncheckAll_Click(object sender, EventArgs e)
      {
         foreach (ListViewItem item in packageList.Items)
         {
            item.Checked = false;
         }
      }

      private void uncheckSelected_Click(object sender, EventArgs e)
      {
         foreach (ListViewItem item in packageList.SelectedItems)
         {
            item.Checked = false;
         }
      }

      /// <summary>
      /// While upgrading, resetting NewValue to CurrentValue cancels any checkbox click, so the
      /// enabled set cannot change mid-run.
      /// </summary>
      private void packageList_ItemCheck(object sender, ItemCheckEventArgs e)
      {
         if (Status == UIStatus.Upgrading)
         {
            e.NewValue = e.CurrentValue;
         }
      }

      /// <summary>
      /// The checkbox is the IsEnabled flag of its database, so Check all and Uncheck all also
      /// change what Upgrade will process.
      /// </summary>
      private void packageList_ItemChecked(object sender, ItemCheckedEventArgs e)
      {
         var item = e.Item as DatabaseListViewItem;
         item.Database.IsEnabled = e.Item.Checked;

         EnableUpgrade();
      }

      /// <summary>
      /// During a search or upgrade, a Windows shutdown stops and waits without asking. Otherwise
      /// the user must confirm, and only then is the package offered for saving. Answering No, or
      /// cancelling the save prompt, keeps the window open.
      /// </summary>
      private void formClosing(object sender, FormClosingEventArgs e)
      {
         switch (Status)
         {
            case UIStatus.Searching:
            case UIStatus.Upgrading:
               if (e.CloseReason == CloseReason.WindowsShutDown)
               {
                  // Passing shuttingDown only changes the status text to "Shutting down...".
                  StopAction(shuttingDown: true);
                  WaitForActionToFinish();
               }
               else
               {
                  if (MessageBox.Show("Do you want to stop the current operation and close the database upgrader?",
                                      "Close",
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Question) == DialogResult.Yes)
                  {
                     StopAction();
                     WaitForActionToFinish();
                     e.Cancel = !ClosePackage("Close", "closing the database upgrader");
                  }
                  else
                  {
                     e.Cancel = true;
                  }
               }
               break;

            default:
               e.Cancel = !ClosePackage("Close", "closing the database upgrader");
               break;
         }
      }

      private void stop_Click(object sender, EventArgs e)
      {
         StopAction();
      }

      private void upgradeContextMenu_Opening(object sender, CancelEventArgs e)
      {
         EnableViewErrors();
      }

      private void cmiViewErrors_Click(object sender, EventArgs e)
      {
         ViewSelectedDatabaseErrors();
      }

      private void viewLogs_Click(object sender, EventArgs e)
      {
         ViewLogs();
      }

      private void search_Click(object sender, EventArgs e)
      {
         SearchForDatabases();
      }

      private void exploreDatabase_Click(object sender, EventArgs e)
      {
         ExploreDatabase(packageList);
      }

      private void exploreUpgradeDatabase_Click(object sender, EventArgs e)
      {
         ExploreDatabase(upgradeList);
      }

      /// <summary>
      /// Both cmiBackup and cmiSaveUpToDateWells share this handler;
      /// ToggleMenuItemForSelectedDatabases tells them apart by Name.
      /// </summary>
      private void enableMenuItem_Click(object sender, EventArgs e)
      {
         if (sender is ToolStripMenuItem)
         {
            ToggleMenuItemForSelectedDatabases((ToolStripMenuItem) sender);
         }
      }

      private void help_Click(object sender, EventArgs e)
      {
         ShowHelp();
      }

      private void wellInformation_Click(object sender, EventArgs e)
      {
         ShowWellInformation(packageList);
      }

      private void upgradeWellInformation_Click(object sender, EventArgs e)
      {
         ShowWellInformation(upgradeList);
      }

      /// <summary>
      /// Tab index 0 is the Databases tab and 1 the Upgrade tab, so the button acts on whichever
      /// list is visible.
      /// </summary>
      private void wellInformationButton_Click(object sender, EventArgs e)
      {
         if (tabControl.SelectedIndex == 0)
         {
            ShowWellInformation(packageList);
         }
         else
         {
            ShowWellInformation(upgradeList);
         }
      }

      private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (tabControl.SelectedIndex == 0)
         {
            EnablePackageControls();
         }
         if (tabControl.SelectedIndex == 1)
         {
            EnableUpgradeControls();
         }
      }

      #endregion

      #region Utility methods

      /// <summary>
      /// Every assignment, even of the same value, calls EnablePackageControls, which is what greys
      /// out editing commands when a search or upgrade starts.
      /// </summary>
      private UIStatus Status
      {
         get { return status; }
         set
         {
            status = value;   
            EnablePackageControls();
         }
      }

      /// <summary>
      /// Each command is enabled only in Editing. Edit and well information also need exactly one
      /// selected item, and well information also needs a Valid database. Remove and the
      /// selection-based check items accept any non-empty selection. Explore database ignores
      /// Status, so it stays usable while an action runs.
      /// </summary>
      private void EnablePackageControls()
      {
         PackageDatabase database = GetSelectedDatabase(packageList);

         btnNew.Enabled = Status == UIStatus.Editing;
         miNew.Enabled = Status == UIStatus.Editing;

         btnLoad.Enabled = Status == UIStatus.Editing;
         miLoad.Enabled = Status == UIStatus.Editing;

         EnableSave();

         btnSearch.Enabled = Status == UIStatus.Editing;
         miSearch.Enabled = Status == UIStatus.Editing;

         btnAdd.Enabled = Status == UIStatus.Editing;
         cmiAdd.Enabled = Status == UIStatus.Editing;

         btnEdit.Enabled = Status == UIStatus.Editing && database != null;
         cmiEdit.Enabled = Status == UIStatus.Editing && database != null;

         btnRemove.Enabled = Status == UIStatus.Editing && packageList.SelectedItems.Count > 0;
         cmiRemove.Enabled = Status == UIStatus.Editing && packageList.SelectedItems.Count > 0;

         cmiExploreDatabase.Enabled = database != null && Directory.Exists(database.Path);
         cmiWellInformation.Enabled = (Status == UIStatus.Editing
                                    && database != null
                                    && database.Status == PackageDatabaseState.Valid);

         btnWellInformation.Enabled = (Status == UIStatus.Editing
                                    && database != null
                                    && database.Status == PackageDatabaseState.Valid);

         EnableUpgrade();

         // Stop is shown only during a search or upgrade; its Enabled state is set separately when
         // an action starts or a stop is requested.
         btnStop.Visible = Status != UIStatus.Editing;

         EnableViewLogs();
         EnableContextMenuItem(cmiBackup);
         EnableContextMenuItem(cmiSaveUpToDateWells);

         cmiSelectAll.Enabled = Status == UIStatus.Editing && packageList.Items.Count > 0;
         cmiCheckAll.Enabled = Status == UIStatus.Editing && packageList.Items.Count > 0;
         cmiCheckSelected.Enabled = Status == UIStatus.Editing && packageList.SelectedItems.Count > 0;
         cmiUncheckAll.Enabled = Status == UIStatus.Editing && packageList.Items.Count > 0;
         cmiUncheckSelected.Enabled = Status == UIStatus.Editing && packageList.SelectedItems.Count > 0;
      }

      /// <summary>
      /// Runs on upgrade list selection and tab changes. Because these rules require Editing, well
      /// information stays disabled while an upgrade is in progress.
      /// </summary>
      private void EnableUpgradeControls()
      {
         PackageDatabase database = GetSelectedDatabase(upgradeList);

         cmiExploreUpgradeDatabase.Enabled = database != null && Directory.Exists(database.Path);
         cmiUpgradeWellInformation.Enabled = (Status == UIStatus.Editing
                                           && database != null
                                           && database.Status == PackageDatabaseState.Valid);

         btnWellInformation.Enabled = (Status == UIStatus.Editing
                                    && database != null
                                    && database.Status == PackageDatabaseState.Valid);
      }

      /// <summary>
      /// Returns null unless exactly one row is selected. Rows from both lists are read through
      /// DatabaseListViewItemSkeleton to reach their Database.
      /// </summary>
      private PackageDatabase GetSelectedDatabase(ListView listView)
      {
         if (listView.SelectedItems.Count != 1)
         {
            return null;
         }

         return (listView.SelectedItems[0] as DatabaseListViewItemSkeleton).Database;
      }

      /// <summary>
      /// The item name chooses which flag is counted: BackupFiles for cmiBackup, SaveUpToDateWells
      /// for any other item. The count then becomes a three-state check mark.
      /// </summary>
      private void EnableContextMenuItem(ToolStripMenuItem menuItem)
      {
         menuItem.Enabled = Status == UIStatus.Editing && packageList.SelectedItems.Count > 0;

         int selectedCount = (from i in packageList.SelectedItems.Cast<DatabaseListViewItem>()
                              where menuItem.Name == "cmiBackup" ? i.Database.BackupFiles : i.Database.SaveUpToDateWells
                              select i).Count();

         CheckState state = CheckStateFromCounts(selectedCount, packageList.SelectedItems.Count);
         menuItem.CheckState = state;
      }

      /// <summary>
      /// With 4 selected databases: 0 flagged gives Unchecked, 4 gives Checked and 2 gives
      /// Indeterminate. An empty selection (0 of 0) hits the first test and gives Unchecked.
      /// </summary>
      private CheckState CheckStateFromCounts(int count, int totalCount)
      {
         if (count == 0)
         {
            return CheckState.Unchecked;
         }
         if (count == totalCount)
         {
            return CheckState.Checked;
         }
         
         return CheckState.Indeterminate;
      }

      /// <summary>
      /// Counts the package's enabled databases rather than the visible checkboxes. Validity is
      /// left to Upgrade, which rechecks it before starting.
      /// </summary>
      private void EnableUpgrade()
      {
         IEnumerable<PackageDatabase> enabledDatabases = from d in package.Databases
                                                         where d.IsEnabled
                                                         select d;

         btnUpgrade.Enabled = Status == UIStatus.Editing && enabledDatabases.Count() > 0;
         miUpgrade.Enabled = Status == UIStatus.Editing && enabledDatabases.Count() > 0;
      }

      private void EnableSave()
      {
         miSave.Enabled = Status == UIStatus.Editing && packageList.Items.Count > 0;
         btnSave.Enabled = Status == UIStatus.Editing && packageList.Items.Count > 0;
      }

      private void EnableViewLogs()
      {
         // File.Exists returns false for a null path, so before the first upgrade this depends
         // only on the log folder existing.
         bool enable = File.Exists(lastLogFileName) || Directory.Exists(GetLogFolder());

         btnViewLogs.Enabled = enable;
         miViewLogs.Enabled = enable;
      }

      /// <summary>
      /// Errors stays null until progress has been reported for that database, so a row that has
      /// not started keeps the command disabled.
      /// </summary>
      private void EnableViewErrors()
      {
         if (upgradeList.SelectedItems.Count == 1)
         {
            var item = upgradeList.SelectedItems[0] as UpgradeListViewItem;

            if (item.Errors != null)
            {
               cmiViewErrors.Enabled = item.Errors.TotalCount > 0;
            }
            else
            {
               cmiViewErrors.Enabled = false;
            }
         }
         else
         {
            cmiViewErrors.Enabled = false;
         }
      }

      /// <summary>
      /// The old package is discarded only after ClosePackage agrees, so cancelling the save prompt
      /// leaves everything as it was.
      /// </summary>
      private void NewPackage()
      {
         if (ClosePackage("New Upgrade Package", "creating a new package"))
         {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
               packageList.BeginUpdate();
               packageList.Items.Clear();

               package = new Package();

               EnableUpgrade();
            }
            finally
            {
               packageList.EndUpdate();
               Cursor.Current = Cursors.Default;
            }
         }
      }

      /// <summary>
      /// package is replaced only after Package.Load returns, so a file that fails to load leaves
      /// the current package and list untouched.
      /// </summary>
      private void LoadPackage()
      {
         if (ClosePackage("Load Upgrade Package", "loading a different package"))
         {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
               Cursor.Current = Cursors.WaitCursor;
               try
               {
                  Package loaded = Package.Load(openFileDialog.FileName);
                  package = loaded;
                  DisplayPackageForEditing(package);
                  EnableSave();
               }
               catch (Exception ex)
               {
                  MessageBox.Show(ex.Message, "Error Loading Upgrade Package", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
               finally
               {
                  Cursor.Current = Cursors.Default;
               }
            }
         }
      }

      /// <summary>
      /// Returns false when the dialog is cancelled. An exception from package.Save is not caught
      /// here; only the cursor is restored.
      /// </summary>
      private bool SavePackage()
      {
         if (saveFileDialog.ShowDialog() == DialogResult.OK)
         {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
               package.Save(saveFileDialog.FileName);
               return true;
            }
            finally
            {
               Cursor.Current = Cursors.Default;
            }
         }
         else
         {
            return false;
         }
      }

      /// <summary>
      /// Yes saves and proceeds only if the save dialog is confirmed, No discards the changes and
      /// proceeds, and Cancel aborts the caller's action. A package that is not dirty proceeds
      /// without a prompt.
      /// </summary>
      private bool ClosePackage(string heading, string action)
      {
         if (package.IsDirty)
         {
            var result = MessageBox.Show(string.Format("Changes have not been saved.\r\n\r\nDo you want to save this upgrade package before {0}?", action),
                                         heading,
                                         MessageBoxButtons.YesNoCancel,
                                         MessageBoxIcon.Question);

            switch (result)
            {
               case DialogResult.Cancel:
                  return false;

               case DialogResult.Yes:
                  return SavePackage();

               default:
                  return true;
            }
         }

         return true;
      }

      /// <summary>
      /// The existing databases are passed to DatabaseForm; a null result means nothing was
      /// created. The new row becomes the sole selection.
      /// </summary>
      private void AddDatabase()
      {
         PackageDatabase database = DatabaseForm.CreateDatabase(package.Databases);

         if (database != null)
         {
            package.Databases.Add(database);

            packageList.SelectedItems.Clear();
            var item = AddDatabaseToEditingList(database);
            item.Selected = true;
            item.Focused = true;

            EnableSave();
            EnableUpgrade();
         }
      }

      /// <summary>
      /// The edit returns a replacement object rather than changing the old one. The row, the sort
      /// order and the package list must all be moved to the new instance together.
      /// </summary>
      private void EditSelectedDatabase()
      {
         if (packageList.SelectedItems.Count == 1)
         {
            var item = packageList.SelectedItems[0] as DatabaseListViewItem;
            PackageDatabase oldDatabase = item.Database;
            PackageDatabase newDatabase = DatabaseForm.EditDatabase(oldDatabase, package.Databases);

            if (newDatabase != null)
            {
               item.Database = newDatabase;
               packageList.Sort();
               package.Databases.Remove(oldDatabase);
               package.Databases.Add(newDatabase);
               EnableUpgrade();
            }
         }
      }

      /// <summary>
      /// The wording follows the selection count: one row asks about "database" and any other count
      /// about "databases".
      /// </summary>
      private void RemoveSelectedDatabases()
      {
         string heading = packageList.SelectedItems.Count == 1 ? "Database" : "Databases";
         string message = string.Format("Are you sure you want to remove the selected {0}?", heading.ToLower());
         string title = string.Format("Remove {0}", heading);

         if (MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
         {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
               // Removing a row also drops it from SelectedItems, so the loop walks from the end
               // to keep the remaining indexes valid. For example, with 3 selected rows it removes
               // index 2, then 1, then 0.
               for (int i = packageList.SelectedItems.Count - 1; i >= 0; i--)
               {
                  var item = packageList.SelectedItems[i] as DatabaseListViewItem;
                  package.Databases.Remove(item.Database);
                  packageList.Items.Remove(item);
               }

               EnableSave();
               EnableUpgrade();
            }
            finally
            {
               Cursor.Current = Cursors.Default;
            }
         }
      }

      private void ExploreDatabase(ListView listView)
      {
         if (listView.SelectedItems.Count == 1)
         {
            var item = listView.SelectedItems[0] as DatabaseListViewItemSkeleton;
            PackageDatabase database = item.Database;

            if (Directory.Exists(database.Path))
            {
               // Starting a folder path through the shell opens it in a file browser window.
               Process.Start(database.Path);
            }
         }
      }

      /// <summary>
      /// A Checked item clears the flag on every selected database. An Unchecked or Indeterminate
      /// item sets it, so a mixed selection becomes all on. Only rows whose value actually changes
      /// are written and redrawn, then the check mark is recomputed.
      /// </summary>
      private void ToggleMenuItemForSelectedDatabases(ToolStripMenuItem menuItem)
      {
         Cursor.Current = Cursors.WaitCursor;

         try
         {
            bool value = true;
            if (menuItem.CheckState == CheckState.Checked)
            {
               value = false;
            }

            bool backupMenuItem = (menuItem.Name == "cmiBackup");

            foreach (DatabaseListViewItem item in packageList.SelectedItems)
            {
               if (backupMenuItem ? item.Database.BackupFiles != value
                                  : item.Database.SaveUpToDateWells != value)
               {
                  if (backupMenuItem)
                  {
                     item.Database.BackupFiles = value;
                  }
                  else
                  {
                     item.Database.SaveUpToDateWells = value;
                  }
                  item.Update();
               }
            }

            EnableContextMenuItem(menuItem);
         }
         finally
         {
            Cursor.Current = Cursors.Default;
         }
      }

      private void ShowWellInformation(ListView listView)
      {
         if (listView.SelectedItems.Count == 1)
         {
            var item = listView.SelectedItems[0] as DatabaseListViewItemSkeleton;
            PackageDatabase database = item.Database;

            if (database.Status == PackageDatabaseState.Valid)
            {
               WellInformationForm.Show(database);
            }
         }
      }

      /// <summary>
      /// At least one database must be both Valid and enabled. The upgrade then runs on a Task, and
      /// its progress callback returns false once a stop is requested.
      /// </summary>
      private void Upgrade()
      {
         if (Status == UIStatus.Editing)
         {
            if (package.Databases.Where(d => d.Status == PackageDatabaseState.Valid && d.IsEnabled).Count() > 0)
            {
               Cursor = Cursors.AppStarting;
               PrepareUIForUpgrade();

               lastLogFileName = GetLogFileName();

               actionUnderway = true;
               // The callback runs on the worker thread: it marshals progress to the form with
               // InvokeEx and returns !actionStopRequested to let the upgrader know whether to
               // keep going.
               upgrader = new Upgrader(progress => 
                                       {
                                          this.InvokeEx(() => ReportProgress(progress));
                                          return !actionStopRequested;
                                       }, 
                                       lastLogFileName);
               var task = new Task(() => upgrader.Upgrade(package));
               // The two continuations are separate: this one restores the editing UI and reports
               // a failed task's base exception, while the next only clears actionUnderway.
               task.ContinueWith(t => this.InvokeEx(() =>
                                 {
                                    UpgradeFinished();
                                    if (t.IsFaulted)
                                    {
                                       MessageBox.Show(t.Exception.GetBaseException().Message,
                                                       "Upgrade",
                                                       MessageBoxButtons.OK,
                                                       MessageBoxIcon.Error);
                                    }
                                 }));
               task.ContinueWith(t => this.InvokeEx(ActionFinished));
               task.Start();
            }
            else
            {
               MessageBox.Show("No valid databases are selected to upgrade", 
                               "Upgrade", 
                               MessageBoxButtons.OK, 
                               MessageBoxIcon.Warning);
            }
         }
      }

      /// <summary>
      /// Status must become Upgrading before the task starts so checkbox edits are blocked, and the
      /// stop flag is cleared so a stop from an earlier run does not end this one.
      /// </summary>
      private void PrepareUIForUpgrade()
      {
         if (!tabControl.TabPages.Contains(upgradeTab))
         {
            tabControl.TabPages.Add(upgradeTab);
         }

         tabControl.SelectedTab = upgradeTab;
         
         Status = UIStatus.Upgrading;

         btnStop.Enabled = true;

         DeHighlightUpgradeButton();

         actionStopRequested = false;
         upgradeStatusLabel.Visible = true;
         upgradeStatusLabel.Text = "Upgrading...";

         progressBar.Visible = true;

         DisplayPackageForUpgrade(package);
      }

      /// <summary>
      /// Disposing the upgrader and returning to Editing come before the cursor is reset; the
      /// cursor is reset in finally even if Dispose throws.
      /// </summary>
      private void UpgradeFinished()
      {
         try
         {
            upgrader.Dispose();
            upgradeStatusLabel.Visible = false;

            Status = UIStatus.Editing;

            progressBar.Visible = false;

            EnableViewLogs();

            toolTip.RemoveAll();
         }
         finally
         {
            Cursor = Cursors.Default;
         }
      }

      /// <summary>
      /// Progress is scaled to the bar's 0 to 1000 range, so an OverallProgress of 0.25 gives 250.
      /// Writing the value, then one less, then the value again makes the bar draw the new position
      /// at once instead of easing toward it. Values at or below Minimum skip that step, which
      /// keeps value - 1 in range.
      /// </summary>
      private void ReportProgress(Progress progress)
      {
         UpgradeListViewItem item = GetUpgradeItemForDatabase(progress.CurrentDatabasePath);
         if (item != null)
         {
            item.Progress = progress.CurrentDatabaseProgress;
            item.Errors = progress.GetErrorsForCurrentDatabase();
            item.Action = progress.DatabaseAction;
         }

         int value = (int)(progress.OverallProgress * progressBar.Maximum);
         if (value > progressBar.Minimum)
         {
            progressBar.Value = value;
            progressBar.Value = value - 1;
            progressBar.Value = value;
         }
         else
         {
            progressBar.Value = progressBar.Minimum;
         }
      }

      /// <summary>
      /// Paths are compared after lowering case, so a progress path differing only in letter case
      /// still finds its row; null means the database has no row.
      /// </summary>
      private UpgradeListViewItem GetUpgradeItemForDatabase(string path)
      {
         foreach (UpgradeListViewItem item in upgradeList.Items)
         {
            if (item.Database.Path.ToLower() == path.ToLower())
            {
               return item;
            }
         }

         return null;
      }

      private void StopAction()
      {
         StopAction(false);
      }

      /// <summary>
      /// Does nothing in Editing. Otherwise it only raises the flag and updates the UI; the
      /// background job notices the flag at its next check and ends on its own.
      /// </summary>
      private void StopAction(bool shuttingDown)
      {
         if (Status != UIStatus.Editing)
         {
            actionStopRequested = true;
            string stopText = shuttingDown ? "Shutting down..." : "Stopping...";

            upgradeStatusLabel.Text = stopText;
            searchLabel.Text = stopText;

            btnStop.Enabled = false;
            progressBar.Visible = false;
         }
      }

      private void ActionFinished()
      {
         actionUnderway = false;
      }

      /// <summary>
      /// Spins until ActionFinished clears actionUnderway. DoEvents keeps the window processing
      /// messages meanwhile, including the work the finishing task queues through InvokeEx.
      /// </summary>
      private void WaitForActionToFinish()
      {
         while (actionUnderway)
         {
            Application.DoEvents();
         }
      }

      /// <summary>
      /// The button bounds are relative to the toolbar, so they are converted to screen coordinates
      /// before being compared with the pointer position.
      /// </summary>
      private void DeHighlightUpgradeButton()
      {
         Rectangle screenRect_upgradeButton = toolBar.RectangleToScreen(btnUpgrade.Bounds);
         Point mousePos = Control.MousePosition; // relative to current screen

         if (screenRect_upgradeButton.Contains(mousePos)) // check if your mouse pointer in your button bound
         {
            // Right button down and up: a synthetic right click at the
            // current pointer position. It is sent only while the pointer lies over btnUpgrade,
            // which the status change has just disabled, so its hover highlight is cleared.
            MainForm.mouse_event(MOUSEEVENTF_RIGHTDOWN | MOUSEEVENTF_RIGHTUP,
                                   0,
                                   0,
                                   0,
                                   0);
         }
      }

      /// <summary>
      /// Only rows with at least one recorded error open the viewer.
      /// </summary>
      private void ViewSelectedDatabaseErrors()
      {
         if (upgradeList.SelectedItems.Count == 1)
         {
            var item = upgradeList.SelectedItems[0] as UpgradeListViewItem;

            if (item.Errors.TotalCount > 0)
            {
               ErrorViewer.Display(item.Database.Path, item.Errors);
            }
         }
      }

      /// <summary>
      /// Logs live under the local application data folder, in a company folder and then a folder
      /// named after the application's short name plus " Upgrade Logs".
      /// </summary>
      private string GetLogFolder()
      {
         string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
         return Path.Combine(folder, IpResources.SoftwareCompanyName + "\\" + IpResources.ApplicationShortName + " Upgrade Logs\\");
      }

      /// <summary>
      /// Creates the log folder when missing. The name stamps the current time to the second and
      /// uses dots between the time parts, because colons are not allowed in Windows file names.
      /// </summary>
      private string GetLogFileName()
      {
         string folder = GetLogFolder();

         if (!Directory.Exists(folder))
         {
            Directory.CreateDirectory(folder);
         }

         string fileName = String.Format("Upgrade Log {0:d MMM yyyy H.mm.ss}.csv", DateTime.Now);
         
         return Path.Combine(folder, fileName);
      }

      private void ViewLogs()
      {
         Cursor.Current = Cursors.WaitCursor;
         try
         {
            if (File.Exists(lastLogFileName))
            {
               // The /select switch opens Explorer with the last log file highlighted rather than
               // just its folder.
               Process.Start("explorer.exe", "/select,\"" + lastLogFileName + "\"");
            }
            else
            {
               string folder = GetLogFolder();
               if (Directory.Exists(folder))
               {
                  Process.Start(folder);
               }
            }
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message, "Error Viewing Log File", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
         finally
         {
            Cursor.Current = Cursors.Default;
         }
      }

      /// <summary>
      /// Nothing runs unless the state is Editing and a root folder is chosen. The throttle
      /// timestamp is reset to 0 so the first folder visited updates the label straight away.
      /// </summary>
      private void SearchForDatabases()
      {
         if (Status == UIStatus.Editing)
         {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
               Cursor = Cursors.AppStarting;
               PrepareUIForSearch();
               
               previousSearchTicks = 0;

               actionUnderway = true;

               ConcurrentBag<string> folders = new ConcurrentBag<string>();

               // The bag is shared by every search thread, and SearchFinished reads it only after
               // the whole recursive search has returned.
               var task = new Task(() => FindDatabaseFolders(folderBrowserDialog.SelectedPath, folders));
               task.ContinueWith(t => this.InvokeEx(() => SearchFinished(folders)));
               task.ContinueWith(t => this.InvokeEx(ActionFinished));
               task.Start();
            }
         }
      }

      private void PrepareUIForSearch()
      {
         Status = UIStatus.Searching;

         btnStop.Enabled = true;

         actionStopRequested = false;
         searchLabel.Visible = true;
      }

      private void SearchFinished(ConcurrentBag<string> folders)
      {
         try
         {
            searchLabel.Visible = false;
            AddDatabases(folders);
            Status = UIStatus.Editing;
            toolTip.RemoveAll();
         }
         finally
         {
            Cursor = Cursors.Default;
         }
      }

      /// <summary>
      /// Drains the bag, skipping any folder whose trimmed, lower-cased path already matches a
      /// database in the package. New databases are added unchecked, all of them are selected, and
      /// only the first one added takes focus.
      /// </summary>
      private void AddDatabases(ConcurrentBag<string> folders)
      {
         packageList.BeginUpdate();
         packageList.Sorting = SortOrder.None;

         try
         {
            int index = 0;

            while (!folders.IsEmpty)
            {
               string folder;
               if (folders.TryTake(out folder))
               {
                  if (package.Databases.Count(d => d.Path.ToLower() == folder.Trim().ToLower()) == 0)
                  {
                     PackageDatabase database = new PackageDatabase(folder);
                     database.IsEnabled = false;

                     package.Databases.Add(database);

                     var item = AddDatabaseToEditingList(database);

                     item.Selected = true;
                     item.Focused = (index == 0);

                     index++;
                  }
               }
            }
         }
         finally
         {
            packageList.Sorting = SortOrder.Ascending;
            packageList.EndUpdate();
         }
      }

      /// <summary>
      /// Recursively searches a folder tree, adding each folder that holds a file matching the
      /// IPDBWell????.dat pattern. Subfolders are searched in parallel, and the stop flag is
      /// checked before and after each folder.
      /// </summary>
      private void FindDatabaseFolders(string rootPath, ConcurrentBag<string> folders)
      {
         if (!actionStopRequested)
         {
            // Stopwatch.Frequency / 10 ticks is a tenth of a second, so the label is refreshed at
            // most about ten times a second whichever thread gets there.
            if (Stopwatch.GetTimestamp() - Interlocked.Read(ref previousSearchTicks) > Stopwatch.Frequency / 10)
            {
               Interlocked.Exchange(ref previousSearchTicks, Stopwatch.GetTimestamp());

               this.InvokeEx(() =>
                             {
                                // The label reads "Found 3 databases - <current folder> ...",
                                // using "database" when exactly one has been found.
                                searchLabel.Text = string.Format("Found {1} {2} - {0} ...",
                                                                 rootPath,
                                                                 folders.Count,
                                                                 folders.Count == 1 ? "database" : "databases");
                             });
            }

            try
            {
               if (Directory.EnumerateFiles(rootPath, "IPDBWell????.dat").Count() > 0)
               {
                  folders.Add(rootPath);
               }
            }
            catch (UnauthorizedAccessException)
            {
               // A folder that cannot be read is skipped along with its subfolders.
               return;
            }

            if (!actionStopRequested)
            {
               ParallelOptions options = new ParallelOptions();

               IEnumerable<string> subfolders;
               try
               {
                  // A subfolder that cannot be listed ends the search of this branch without
                  // affecting sibling branches.
                  subfolders = Directory.EnumerateDirectories(rootPath);
               }
               catch (UnauthorizedAccessException)
               {
                  return;
               }

               Parallel.ForEach(subfolders,
                                options,
                                f => FindDatabaseFolders(f, folders));
            }
         }
      }

      private void ShowHelp()
      {
         // The file name is relative, so it is resolved against the process's current working
         // directory.
         if (File.Exists("DatabaseUpgrader.pdf"))
         {
            Process.Start("DatabaseUpgrader.pdf");
         }
      }
      #endregion
   }
}
