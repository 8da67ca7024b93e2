using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.DatabaseUpgrader.UI
{
   partial class MainForm
   {
      private IContainer components;
      private ToolStrip toolBar;
      private StatusStrip statusBar;
      private ListView packageList;
      private ColumnHeader pathColumn;
      private ColumnHeader backupFilesColumn;
      private ColumnHeader statusColumn;
      private ToolStripButton btnAdd;
      private ToolStripButton btnRemove;
      private ContextMenuStrip databaseContextMenu;
      private ToolStripMenuItem cmiAdd;
      private ToolStripMenuItem cmiRemove;
      private ToolStripSeparator toolStripMenuItem1;
      private ToolStripMenuItem cmiCheckAll;
      private ToolStripMenuItem cmiCheckSelected;
      private ToolStripSeparator toolStripMenuItem2;
      private ToolStripMenuItem cmiUncheckAll;
      private ToolStripMenuItem cmiUncheckSelected;
      private ToolStripSeparator toolStripSeparator1;
      private ToolStripButton btnUpgrade;
      private ToolStripButton btnLoad;
      private ToolStripButton btnSave;
      private ToolStripSeparator toolStripSeparator2;
      private ToolStripButton btnEdit;
      private ToolStripMenuItem cmiEdit;
      private ImageList databaseImageList;
      private SaveFileDialog saveFileDialog;
      private OpenFileDialog openFileDialog;
      private MenuStrip mainMenu;
      private ToolStripMenuItem fileToolStripMenuItem;
      private ToolStripMenuItem miLoad;
      private ToolStripMenuItem cmiSelectAll;
      private ToolStripMenuItem miSave;
      private ToolStripMenuItem upgradeToolStripMenuItem;
      private ToolStripMenuItem miUpgrade;
      private ToolStripSeparator toolStripMenuItem4;
      private ToolStripMenuItem miNew;
      private ToolStripButton btnNew;
      private ToolStripButton btnStop;
      private ToolTip toolTip;
      private ToolStripStatusLabel upgradeStatusLabel;
      private TabControl tabControl;
      private TabPage editTab;
      private TabPage upgradeTab;
      private ListView upgradeList;
      private ColumnHeader clmUpgradePath;
      private ColumnHeader clmUpgradeStatus;
      private ColumnHeader clmUpgradeErrors;
      private ImageList upgradeImageList;
      private ContextMenuStrip upgradeContextMenu;
      private ToolStripMenuItem cmiViewErrors;
      private ToolStripProgressBar progressBar;
      private ToolStripButton btnViewLogs;
      private ToolStripSeparator toolStripSeparator3;
      private ToolStripMenuItem miViewLogs;
      private ToolStripButton btnSearch;
      private ToolStripSeparator toolStripSeparator4;
      private ToolStripMenuItem databasesToolStripMenuItem;
      private ToolStripMenuItem miSearch;
      private FolderBrowserDialog folderBrowserDialog;
      private ToolStripStatusLabel searchLabel;
      private ToolStripMenuItem cmiExploreDatabase;
      private ToolStripSeparator toolStripMenuItem3;
      private ToolStripMenuItem cmiBackup;
      private ToolStripButton btnHelp;
      private ToolStripMenuItem helpToolStripMenuItem;
      private ToolStripMenuItem miHelp;
      private ToolStripMenuItem cmiExploreUpgradeDatabase;
      private ToolStripSeparator toolStripMenuItem5;
      private ToolStripMenuItem cmiWellInformation;
      private ToolStripSeparator toolStripMenuItem6;
      private ToolStripMenuItem cmiUpgradeWellInformation;
      private ToolStripButton btnWellInformation;
      private ToolStripSeparator toolStripSeparator5;
      private ColumnHeader saveUpToDateWellsColumn;
      private ToolStripMenuItem cmiSaveUpToDateWells;
      private ToolStripSeparator toolStripSeparator6;

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         components = new Container();
         ToolStripMenuItem miStop;
         ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
         toolBar = new ToolStrip();
         btnNew = new ToolStripButton();
         btnLoad = new ToolStripButton();
         btnSave = new ToolStripButton();
         toolStripSeparator2 = new ToolStripSeparator();
         btnSearch = new ToolStripButton();
         toolStripSeparator4 = new ToolStripSeparator();
         btnAdd = new ToolStripButton();
         btnEdit = new ToolStripButton();
         btnRemove = new ToolStripButton();
         toolStripSeparator1 = new ToolStripSeparator();
         btnWellInformation = new ToolStripButton();
         toolStripSeparator5 = new ToolStripSeparator();
         btnViewLogs = new ToolStripButton();
         toolStripSeparator3 = new ToolStripSeparator();
         btnUpgrade = new ToolStripButton();
         btnStop = new ToolStripButton();
         btnHelp = new ToolStripButton();
         statusBar = new StatusStrip();
         upgradeStatusLabel = new ToolStripStatusLabel();
         progressBar = new ToolStripProgressBar();
         searchLabel = new ToolStripStatusLabel();
         packageList = new ListView();
         pathColumn = new ColumnHeader();
         backupFilesColumn = new ColumnHeader();
         saveUpToDateWellsColumn = new ColumnHeader();
         statusColumn = new ColumnHeader();
         databaseContextMenu = new ContextMenuStrip(components);
         cmiAdd = new ToolStripMenuItem();
         cmiEdit = new ToolStripMenuItem();
         cmiRemove = new ToolStripMenuItem();
         cmiWellInformation = new ToolStripMenuItem();
         cmiExploreDatabase = new ToolStripMenuItem();
         toolStripMenuItem3 = new ToolStripSeparator();
         cmiBackup = new ToolStripMenuItem();
         cmiSaveUpToDateWells = new ToolStripMenuItem();
         toolStripMenuItem4 = new ToolStripSeparator();
         cmiSelectAll = new ToolStripMenuItem();
         toolStripMenuItem1 = new ToolStripSeparator();
         cmiCheckAll = new ToolStripMenuItem();
         cmiCheckSelected = new ToolStripMenuItem();
         toolStripMenuItem2 = new ToolStripSeparator();
         cmiUncheckAll = new ToolStripMenuItem();
         cmiUncheckSelected = new ToolStripMenuItem();
         toolStripMenuItem6 = new ToolStripSeparator();
         toolStripSeparator6 = new ToolStripSeparator();
         databaseImageList = new ImageList(components);
         saveFileDialog = new SaveFileDialog();
         openFileDialog = new OpenFileDialog();
         mainMenu = new MenuStrip();
         fileToolStripMenuItem = new ToolStripMenuItem();
         miNew = new ToolStripMenuItem();
         miLoad = new ToolStripMenuItem();
         miSave = new ToolStripMenuItem();
         databasesToolStripMenuItem = new ToolStripMenuItem();
         miSearch = new ToolStripMenuItem();
         upgradeToolStripMenuItem = new ToolStripMenuItem();
         miUpgrade = new ToolStripMenuItem();
         miViewLogs = new ToolStripMenuItem();
         helpToolStripMenuItem = new ToolStripMenuItem();
         miHelp = new ToolStripMenuItem();
         toolTip = new ToolTip(components);
         tabControl = new TabControl();
         editTab = new TabPage();
         upgradeTab = new TabPage();
         upgradeList = new ListView();
         clmUpgradePath = new ColumnHeader();
         clmUpgradeStatus = new ColumnHeader();
         clmUpgradeErrors = new ColumnHeader();
         upgradeContextMenu = new ContextMenuStrip(components);
         cmiExploreUpgradeDatabase = new ToolStripMenuItem();
         cmiUpgradeWellInformation = new ToolStripMenuItem();
         toolStripMenuItem5 = new ToolStripSeparator();
         cmiViewErrors = new ToolStripMenuItem();
         upgradeImageList = new ImageList(components);
         folderBrowserDialog = new FolderBrowserDialog();
         miStop = new ToolStripMenuItem();
         toolBar.SuspendLayout();
         statusBar.SuspendLayout();
         databaseContextMenu.SuspendLayout();
         mainMenu.SuspendLayout();
         tabControl.SuspendLayout();
         editTab.SuspendLayout();
         upgradeTab.SuspendLayout();
         upgradeContextMenu.SuspendLayout();
         SuspendLayout();
         // 
         // miStop
         // 
         miStop.Name = "miStop";
         miStop.ShortcutKeys = Keys.Control | Keys.X;
         miStop.Size = new Size(167, 22);
         miStop.Text = "Stop";
         miStop.Click += new System.EventHandler(stop_Click);
         // 
         // toolBar
         // 
         toolBar.GripStyle = ToolStripGripStyle.Hidden;
         toolBar.Items.AddRange(new ToolStripItem[] {
            btnNew,
            btnLoad,
            btnSave,
            toolStripSeparator2,
            btnSearch,
            toolStripSeparator4,
            btnAdd,
            btnEdit,
            btnRemove,
            toolStripSeparator1,
            btnWellInformation,
            toolStripSeparator5,
            btnViewLogs,
            toolStripSeparator3,
            btnUpgrade,
            btnStop,
            btnHelp});
         toolBar.Location = new Point(0, 24);
         toolBar.Name = "toolBar";
         toolBar.Padding = new Padding(2, 1, 2, 0);
         toolBar.Size = new Size(877, 25);
         toolBar.TabIndex = 1;
         // 
         // btnNew
         // 
         btnNew.AutoToolTip = false;
         btnNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
         btnNew.Image = Properties.Resources.New;
         btnNew.ImageTransparentColor = Color.Magenta;
         btnNew.Name = "btnNew";
         btnNew.Size = new Size(23, 21);
         btnNew.ToolTipText = "New upgrade package (Ctrl+N)";
         btnNew.Click += new System.EventHandler(new_Click);
         // 
         // btnLoad
         // 
         btnLoad.AutoToolTip = false;
         btnLoad.DisplayStyle = ToolStripItemDisplayStyle.Image;
         btnLoad.Image = Properties.Resources.Load;
         btnLoad.ImageTransparentColor = Color.Magenta;
         btnLoad.Name = "btnLoad";
         btnLoad.Size = new Size(23, 21);
         btnLoad.ToolTipText = "Load upgrade package (Ctrl+O)";
         btnLoad.Click += new System.EventHandler(load_Click);
         // 
         // btnSave
         // 
         btnSave.AutoToolTip = false;
         btnSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
         btnSave.Enabled = false;
         btnSave.Image = Properties.Resources.Save;
         btnSave.ImageTransparentColor = Color.Magenta;
         btnSave.Name = "btnSave";
         btnSave.Size = new Size(23, 21);
         btnSave.ToolTipText = "Save upgrade package (Ctrl+S)";
         btnSave.Click += new System.EventHandler(save_Click);
         // 
         // toolStripSeparator2
         // 
         toolStripSeparator2.Name = "toolStripSeparator2";
         toolStripSeparator2.Size = new Size(6, 24);
         // 
         // btnSearch
         // 
         btnSearch.AutoToolTip = false;
         btnSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
         btnSearch.Image = Properties.Resources.Search;
         btnSearch.ImageTransparentColor = Color.Magenta;
         btnSearch.Name = "btnSearch";
         btnSearch.Size = new Size(23, 21);
         btnSearch.ToolTipText = "Search for databases (Ctrl+F)";
         btnSearch.Click += new System.EventHandler(search_Click);
         // 
         // toolStripSeparator4
         // 
         toolStripSeparator4.Name = "toolStripSeparator4";
         toolStripSeparator4.Size = new Size(6, 24);
         // 
         // btnAdd
         // 
         btnAdd.AutoToolTip = false;
         btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
         btnAdd.Image = (Image)resources.GetObject("btnAdd.Image");
         btnAdd.ImageTransparentColor = Color.Magenta;
         btnAdd.Name = "btnAdd";
         btnAdd.Size = new Size(23, 21);
         btnAdd.ToolTipText = "Add database (Ctrl+D)";
         btnAdd.Click += new System.EventHandler(add_Click);
         // 
         // btnEdit
         // 
         btnEdit.AutoToolTip = false;
         btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
         btnEdit.Enabled = false;
         btnEdit.Image = Properties.Resources.Edit;
         btnEdit.ImageTransparentColor = Color.Magenta;
         btnEdit.Name = "btnEdit";
         btnEdit.Size = new Size(23, 21);
         btnEdit.ToolTipText = "Edit selected database (Ctrl+E)";
         btnEdit.Click += new System.EventHandler(edit_Click);
         // 
         // btnRemove
         // 
         btnRemove.AutoToolTip = false;
         btnRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
         btnRemove.Enabled = false;
         btnRemove.Image = Properties.Resources.Remove;
         btnRemove.ImageTransparentColor = Color.Magenta;
         btnRemove.Name = "btnRemove";
         btnRemove.Size = new Size(23, 21);
         btnRemove.ToolTipText = "Remove selected databases (Ctrl+R)";
         btnRemove.Click += new System.EventHandler(remove_Click);
         // 
         // toolStripSeparator1
         // 
         toolStripSeparator1.Name = "toolStripSeparator1";
         toolStripSeparator1.Size = new Size(6, 24);
         // 
         // btnWellInformation
         // 
         btnWellInformation.DisplayStyle = ToolStripItemDisplayStyle.Image;
         btnWellInformation.Enabled = false;
         btnWellInformation.Image = Properties.Resources.Information;
         btnWellInformation.ImageTransparentColor = Color.Magenta;
         btnWellInformation.Name = "btnWellInformation";
         btnWellInformation.Size = new Size(23, 21);
         btnWellInformation.ToolTipText = "View well information";
         btnWellInformation.Click += new System.EventHandler(wellInformationButton_Click);
         // 
         // toolStripSeparator5
         // 
         toolStripSeparator5.Name = "toolStripSeparator5";
         toolStripSeparator5.Size = new Size(6, 24);
         // 
         // btnViewLogs
         // 
         btnViewLogs.DisplayStyle = ToolStripItemDisplayStyle.Text;
         btnViewLogs.Enabled = false;
         btnViewLogs.Image = (Image)resources.GetObject("btnViewLogs.Image");
         btnViewLogs.ImageTransparentColor = Color.Magenta;
         btnViewLogs.Name = "btnViewLogs";
         btnViewLogs.Size = new Size(67, 21);
         btnViewLogs.Text = "View Logs ";
         btnViewLogs.ToolTipText = "View log files (Ctrl+L)";
         btnViewLogs.Click += new System.EventHandler(viewLogs_Click);
         // 
         // toolStripSeparator3
         // 
         toolStripSeparator3.Name = "toolStripSeparator3";
         toolStripSeparator3.Size = new Size(6, 24);
         // 
         // btnUpgrade
         // 
         btnUpgrade.AutoToolTip = false;
         btnUpgrade.Enabled = false;
         btnUpgrade.Image = Properties.Resources.Upgrading;
         btnUpgrade.ImageTransparentColor = Color.Magenta;
         btnUpgrade.Name = "btnUpgrade";
         btnUpgrade.Size = new Size(72, 21);
         btnUpgrade.Text = "Upgrade";
         btnUpgrade.ToolTipText = "Begin upgrade (Ctrl+U)";
         btnUpgrade.Click += new System.EventHandler(upgrade_Click);
         // 
         // btnStop
         // 
         btnStop.Image = Properties.Resources.Stop;
         btnStop.ImageTransparentColor = Color.Magenta;
         btnStop.Name = "btnStop";
         btnStop.Size = new Size(51, 21);
         btnStop.Text = "Stop";
         btnStop.ToolTipText = "Stop (Ctrl+X)";
         btnStop.Click += new System.EventHandler(stop_Click);
         // 
         // btnHelp
         // 
         btnHelp.Alignment = ToolStripItemAlignment.Right;
         btnHelp.AutoToolTip = false;
         btnHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
         btnHelp.Image = Properties.Resources.Help;
         btnHelp.ImageTransparentColor = Color.Magenta;
         btnHelp.Name = "btnHelp";
         btnHelp.Size = new Size(23, 21);
         btnHelp.ToolTipText = "Help (F1)";
         btnHelp.Click += new System.EventHandler(help_Click);
         // 
         // statusBar
         // 
         statusBar.Items.AddRange(new ToolStripItem[] {
            upgradeStatusLabel,
            progressBar,
            searchLabel});
         statusBar.Location = new Point(0, 488);
         statusBar.Name = "statusBar";
         statusBar.Size = new Size(877, 22);
         statusBar.TabIndex = 2;
         // 
         // upgradeStatusLabel
         // 
         upgradeStatusLabel.Name = "upgradeStatusLabel";
         upgradeStatusLabel.Size = new Size(111, 17);
         upgradeStatusLabel.Text = "upgradeStatusLabel";
         upgradeStatusLabel.Visible = false;
         // 
         // progressBar
         // 
         progressBar.Margin = new Padding(10, 3, 1, 3);
         progressBar.Maximum = 1000;
         progressBar.Name = "progressBar";
         progressBar.Size = new Size(300, 16);
         progressBar.Visible = false;
         // 
         // searchLabel
         // 
         searchLabel.Name = "searchLabel";
         searchLabel.Size = new Size(862, 17);
         searchLabel.Spring = true;
         searchLabel.Text = "searchLabel";
         searchLabel.TextAlign = ContentAlignment.MiddleLeft;
         searchLabel.Visible = false;
         // 
         // packageList
         // 
         packageList.CheckBoxes = true;
         packageList.Columns.AddRange(new ColumnHeader[] {
            pathColumn,
            backupFilesColumn,
            saveUpToDateWellsColumn,
            statusColumn});
         packageList.ContextMenuStrip = databaseContextMenu;
         packageList.Dock = DockStyle.Fill;
         packageList.FullRowSelect = true;
         packageList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
         packageList.HideSelection = false;
         packageList.Location = new Point(3, 3);
         packageList.Name = "packageList";
         packageList.Size = new Size(863, 405);
         packageList.SmallImageList = databaseImageList;
         packageList.Sorting = SortOrder.Ascending;
         packageList.TabIndex = 0;
         packageList.UseCompatibleStateImageBehavior = false;
         packageList.View = View.Details;
         packageList.ItemCheck += new ItemCheckEventHandler(packageList_ItemCheck);
         packageList.ItemChecked += new ItemCheckedEventHandler(packageList_ItemChecked);
         packageList.SelectedIndexChanged += new System.EventHandler(packageList_SelectedIndexChanged);
         // 
         // pathColumn
         // 
         pathColumn.Text = "Path";
         pathColumn.Width = 545;
         // 
         // backupFilesColumn
         // 
         backupFilesColumn.Text = "Backup Files";
         backupFilesColumn.Width = 80;
         // 
         // saveUpToDateWellsColumn
         // 
         saveUpToDateWellsColumn.Text = "Save up to date Wells";
         saveUpToDateWellsColumn.Width = 130;
         // 
         // statusColumn
         // 
         statusColumn.Text = "Status";
         statusColumn.Width = 100;
         // 
         // databaseContextMenu
         // 
         databaseContextMenu.Items.AddRange(new ToolStripItem[] {
            cmiAdd,
            cmiEdit,
            cmiRemove,
            cmiWellInformation,
            cmiExploreDatabase,
            toolStripMenuItem3,
            cmiBackup,
            cmiSaveUpToDateWells,
            toolStripMenuItem4,
            cmiSelectAll,
            toolStripMenuItem1,
            cmiCheckAll,
            cmiCheckSelected,
            toolStripMenuItem2,
            cmiUncheckAll,
            cmiUncheckSelected,
            toolStripMenuItem6,
            toolStripSeparator6});
         databaseContextMenu.Name = "contextMenu";
         databaseContextMenu.Size = new Size(276, 326);
         // 
         // cmiAdd
         // 
         cmiAdd.Image = (Image)resources.GetObject("cmiAdd.Image");
         cmiAdd.Name = "cmiAdd";
         cmiAdd.ShortcutKeys = Keys.Control | Keys.D;
         cmiAdd.Size = new Size(275, 22);
         cmiAdd.Text = "Add database";
         cmiAdd.Click += new System.EventHandler(add_Click);
         // 
         // cmiEdit
         // 
         cmiEdit.Enabled = false;
         cmiEdit.Image = Properties.Resources.Edit;
         cmiEdit.Name = "cmiEdit";
         cmiEdit.ShortcutKeys = Keys.Control | Keys.E;
         cmiEdit.Size = new Size(275, 22);
         cmiEdit.Text = "Edit selected database";
         cmiEdit.Click += new System.EventHandler(edit_Click);
         // 
         // cmiRemove
         // 
         cmiRemove.Enabled = false;
         cmiRemove.Image = Properties.Resources.Remove;
         cmiRemove.Name = "cmiRemove";
         cmiRemove.ShortcutKeys = Keys.Control | Keys.R;
         cmiRemove.Size = new Size(275, 22);
         cmiRemove.Text = "Remove selected databases";
         cmiRemove.Click += new System.EventHandler(remove_Click);
         // 
         // cmiWellInformation
         // 
         cmiWellInformation.Enabled = false;
         cmiWellInformation.Image = Properties.Resources.Information;
         cmiWellInformation.Name = "cmiWellInformation";
         cmiWellInformation.Size = new Size(275, 22);
         cmiWellInformation.Text = "View well information";
         cmiWellInformation.Click += new System.EventHandler(wellInformation_Click);
         // 
         // cmiExploreDatabase
         // 
         cmiExploreDatabase.Enabled = false;
         cmiExploreDatabase.Name = "cmiExploreDatabase";
         cmiExploreDatabase.Size = new Size(275, 22);
         cmiExploreDatabase.Text = "Explore database folder";
         cmiExploreDatabase.Click += new System.EventHandler(exploreDatabase_Click);
         // 
         // toolStripMenuItem3
         // 
         toolStripMenuItem3.Name = "toolStripMenuItem3";
         toolStripMenuItem3.Size = new Size(272, 6);
         // 
         // cmiBackup
         // 
         cmiBackup.Enabled = false;
         cmiBackup.Name = "cmiBackup";
         cmiBackup.ShortcutKeys = Keys.Control | Keys.B;
         cmiBackup.Size = new Size(275, 22);
         cmiBackup.Text = "Backup the selected databases";
         cmiBackup.Click += new System.EventHandler(enableMenuItem_Click);
         // 
         // cmiSaveUpToDateWells
         // 
         cmiSaveUpToDateWells.Enabled = false;
         cmiSaveUpToDateWells.Name = "cmiSaveUpToDateWells";
         cmiSaveUpToDateWells.ShortcutKeys = Keys.Control | Keys.W;
         cmiSaveUpToDateWells.Size = new Size(275, 22);
         cmiSaveUpToDateWells.Text = "Save up to date Wells";
         cmiSaveUpToDateWells.Click += new System.EventHandler(enableMenuItem_Click);
         // 
         // toolStripMenuItem4
         // 
         toolStripMenuItem4.Name = "toolStripMenuItem4";
         toolStripMenuItem4.Size = new Size(272, 6);
         // 
         // cmiSelectAll
         // 
         cmiSelectAll.Enabled = false;
         cmiSelectAll.Name = "cmiSelectAll";
         cmiSelectAll.ShortcutKeys = Keys.Control | Keys.A;
         cmiSelectAll.Size = new Size(275, 22);
         cmiSelectAll.Text = "Select all";
         cmiSelectAll.Click += new System.EventHandler(selectAll_Click);
         // 
         // toolStripMenuItem1
         // 
         toolStripMenuItem1.Name = "toolStripMenuItem1";
         toolStripMenuItem1.Size = new Size(272, 6);
         // 
         // cmiCheckAll
         // 
         cmiCheckAll.Enabled = false;
         cmiCheckAll.Name = "cmiCheckAll";
         cmiCheckAll.Size = new Size(275, 22);
         cmiCheckAll.Text = "Check all";
         cmiCheckAll.Click += new System.EventHandler(checkAll_Click);
         // 
         // cmiCheckSelected
         // 
         cmiCheckSelected.Enabled = false;
         cmiCheckSelected.Name = "cmiCheckSelected";
         cmiCheckSelected.Size = new Size(275, 22);
         cmiCheckSelected.Text = "Check selected";
         cmiCheckSelected.Click += new System.EventHandler(checkSelected_Click);
         // 
         // toolStripMenuItem2
         // 
         toolStripMenuItem2.Name = "toolStripMenuItem2";
         toolStripMenuItem2.Size = new Size(272, 6);
         // 
         // cmiUncheckAll
         // 
         cmiUncheckAll.Enabled = false;
         cmiUncheckAll.Name = "cmiUncheckAll";
         cmiUncheckAll.Size = new Size(275, 22);
         cmiUncheckAll.Text = "Uncheck all";
         cmiUncheckAll.Click += new System.EventHandler(uncheckAll_Click);
         // 
         // cmiUncheckSelected
         // 
         cmiUncheckSelected.Enabled = false;
         cmiUncheckSelected.Name = "cmiUncheckSelected";
         cmiUncheckSelected.Size = new Size(275, 22);
         cmiUncheckSelected.Text = "Uncheck selected";
         cmiUncheckSelected.Click += new System.EventHandler(uncheckSelected_Click);
         // 
         // toolStripMenuItem6
         // 
         toolStripMenuItem6.Name = "toolStripMenuItem6";
         toolStripMenuItem6.Size = new Size(272, 6);
         // 
         // toolStripSeparator6
         // 
         toolStripSeparator6.Name = "toolStripSeparator6";
         toolStripSeparator6.Size = new Size(272, 6);
         // 
         // databaseImageList
         // 
         databaseImageList.ImageStream = (ImageListStreamer)resources.GetObject("databaseImageList.ImageStream");
         databaseImageList.TransparentColor = Color.Transparent;
         databaseImageList.Images.SetKeyName(0, "database-medium.png");
         databaseImageList.Images.SetKeyName(1, "database-medium-red.png");
         // 
         // saveFileDialog
         // 
         saveFileDialog.DefaultExt = "*.upgrade";
         saveFileDialog.Filter = "Upgrade Packages|*.upgrade|All Files|*.*";
         saveFileDialog.Title = "Save upgrade package";
         // 
         // openFileDialog
         // 
         openFileDialog.DefaultExt = "*.upgrade";
         openFileDialog.Filter = "Upgrade Packages|*.upgrade|All Files|*.*";
         openFileDialog.Title = "Load upgrade package";
         // 
         // mainMenu
         // 
         mainMenu.Items.AddRange(new ToolStripItem[] {
            fileToolStripMenuItem,
            databasesToolStripMenuItem,
            upgradeToolStripMenuItem,
            helpToolStripMenuItem});
         mainMenu.Location = new Point(0, 0);
         mainMenu.Name = "mainMenu";
         mainMenu.Size = new Size(877, 24);
         mainMenu.TabIndex = 4;
         // 
         // fileToolStripMenuItem
         // 
         fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            miNew,
            miLoad,
            miSave});
         fileToolStripMenuItem.Name = "fileToolStripMenuItem";
         fileToolStripMenuItem.Size = new Size(37, 20);
         fileToolStripMenuItem.Text = "&File";
         // 
         // miNew
         // 
         miNew.Name = "miNew";
         miNew.ShortcutKeys = Keys.Control | Keys.N;
         miNew.Size = new Size(143, 22);
         miNew.Text = "New";
         miNew.Click += new System.EventHandler(new_Click);
         // 
         // miLoad
         // 
         miLoad.Name = "miLoad";
         miLoad.ShortcutKeys = Keys.Control | Keys.O;
         miLoad.Size = new Size(143, 22);
         miLoad.Text = "Load";
         miLoad.Click += new System.EventHandler(load_Click);
         // 
         // miSave
         // 
         miSave.Enabled = false;
         miSave.Name = "miSave";
         miSave.ShortcutKeys = Keys.Control | Keys.S;
         miSave.Size = new Size(143, 22);
         miSave.Text = "Save";
         miSave.Click += new System.EventHandler(save_Click);
         // 
         // databasesToolStripMenuItem
         // 
         databasesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            miSearch});
         databasesToolStripMenuItem.Name = "databasesToolStripMenuItem";
         databasesToolStripMenuItem.Size = new Size(72, 20);
         databasesToolStripMenuItem.Text = "Databases";
         // 
         // miSearch
         // 
         miSearch.Name = "miSearch";
         miSearch.ShortcutKeys = Keys.Control | Keys.F;
         miSearch.Size = new Size(149, 22);
         miSearch.Text = "Search";
         miSearch.Click += new System.EventHandler(search_Click);
         // 
         // upgradeToolStripMenuItem
         // 
         upgradeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            miUpgrade,
            miStop,
            miViewLogs});
         upgradeToolStripMenuItem.Name = "upgradeToolStripMenuItem";
         upgradeToolStripMenuItem.Size = new Size(64, 20);
         upgradeToolStripMenuItem.Text = "Upgrade";
         // 
         // miUpgrade
         // 
         miUpgrade.Name = "miUpgrade";
         miUpgrade.ShortcutKeys = Keys.Control | Keys.U;
         miUpgrade.Size = new Size(167, 22);
         miUpgrade.Text = "Upgrade";
         miUpgrade.Click += new System.EventHandler(upgrade_Click);
         // 
         // miViewLogs
         // 
         miViewLogs.Name = "miViewLogs";
         miViewLogs.ShortcutKeys = Keys.Control | Keys.L;
         miViewLogs.Size = new Size(167, 22);
         miViewLogs.Text = "View Logs";
         miViewLogs.Click += new System.EventHandler(viewLogs_Click);
         // 
         // helpToolStripMenuItem
         // 
         helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            miHelp});
         helpToolStripMenuItem.Name = "helpToolStripMenuItem";
         helpToolStripMenuItem.Size = new Size(44, 20);
         helpToolStripMenuItem.Text = "Help";
         // 
         // miHelp
         // 
         miHelp.Name = "miHelp";
         miHelp.ShortcutKeys = Keys.F1;
         miHelp.Size = new Size(118, 22);
         miHelp.Text = "Help";
         miHelp.Click += new System.EventHandler(help_Click);
         // 
         // tabControl
         // 
         tabControl.Controls.Add(editTab);
         tabControl.Controls.Add(upgradeTab);
         tabControl.Dock = DockStyle.Fill;
         tabControl.Location = new Point(0, 49);
         tabControl.Name = "tabControl";
         tabControl.SelectedIndex = 0;
         tabControl.Size = new Size(877, 439);
         tabControl.TabIndex = 0;
         tabControl.SelectedIndexChanged += new System.EventHandler(tabControl_SelectedIndexChanged);
         // 
         // editTab
         // 
         editTab.Controls.Add(packageList);
         editTab.Location = new Point(4, 24);
         editTab.Name = "editTab";
         editTab.Padding = new Padding(3);
         editTab.Size = new Size(869, 411);
         editTab.TabIndex = 0;
         editTab.Text = "Databases";
         editTab.UseVisualStyleBackColor = true;
         // 
         // upgradeTab
         // 
         upgradeTab.Controls.Add(upgradeList);
         upgradeTab.Location = new Point(4, 24);
         upgradeTab.Name = "upgradeTab";
         upgradeTab.Padding = new Padding(3);
         upgradeTab.Size = new Size(869, 411);
         upgradeTab.TabIndex = 1;
         upgradeTab.Text = "Upgrade";
         upgradeTab.UseVisualStyleBackColor = true;
         // 
         // upgradeList
         // 
         upgradeList.Columns.AddRange(new ColumnHeader[] {
            clmUpgradePath,
            clmUpgradeStatus,
            clmUpgradeErrors});
         upgradeList.ContextMenuStrip = upgradeContextMenu;
         upgradeList.Dock = DockStyle.Fill;
         upgradeList.FullRowSelect = true;
         upgradeList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
         upgradeList.HideSelection = false;
         upgradeList.Location = new Point(3, 3);
         upgradeList.MultiSelect = false;
         upgradeList.Name = "upgradeList";
         upgradeList.Size = new Size(863, 405);
         upgradeList.SmallImageList = upgradeImageList;
         upgradeList.TabIndex = 0;
         upgradeList.UseCompatibleStateImageBehavior = false;
         upgradeList.View = View.Details;
         upgradeList.SelectedIndexChanged += new System.EventHandler(upgradeList_SelectedIndexChanged);
         // 
         // clmUpgradePath
         // 
         clmUpgradePath.Text = "Path";
         clmUpgradePath.Width = 490;
         // 
         // clmUpgradeStatus
         // 
         clmUpgradeStatus.Text = "Status";
         clmUpgradeStatus.Width = 110;
         // 
         // clmUpgradeErrors
         // 
         clmUpgradeErrors.Text = "Errors";
         clmUpgradeErrors.Width = 230;
         // 
         // upgradeContextMenu
         // 
         upgradeContextMenu.Items.AddRange(new ToolStripItem[] {
            cmiExploreUpgradeDatabase,
            cmiUpgradeWellInformation,
            toolStripMenuItem5,
            cmiViewErrors});
         upgradeContextMenu.Name = "contextMenu";
         upgradeContextMenu.Size = new Size(206, 76);
         upgradeContextMenu.Opening += new CancelEventHandler(upgradeContextMenu_Opening);
         // 
         // cmiExploreUpgradeDatabase
         // 
         cmiExploreUpgradeDatabase.Enabled = false;
         cmiExploreUpgradeDatabase.Name = "cmiExploreUpgradeDatabase";
         cmiExploreUpgradeDatabase.Size = new Size(205, 22);
         cmiExploreUpgradeDatabase.Text = "Explore database folder";
         cmiExploreUpgradeDatabase.Click += new System.EventHandler(exploreUpgradeDatabase_Click);
         // 
         // cmiUpgradeWellInformation
         // 
         cmiUpgradeWellInformation.Enabled = false;
         cmiUpgradeWellInformation.Image = Properties.Resources.Information;
         cmiUpgradeWellInformation.Name = "cmiUpgradeWellInformation";
         cmiUpgradeWellInformation.Size = new Size(205, 22);
         cmiUpgradeWellInformation.Text = "View well information";
         cmiUpgradeWellInformation.Click += new System.EventHandler(upgradeWellInformation_Click);
         // 
         // toolStripMenuItem5
         // 
         toolStripMenuItem5.Name = "toolStripMenuItem5";
         toolStripMenuItem5.Size = new Size(202, 6);
         // 
         // cmiViewErrors
         // 
         cmiViewErrors.Enabled = false;
         cmiViewErrors.Image = Properties.Resources.Error;
         cmiViewErrors.Name = "cmiViewErrors";
         cmiViewErrors.ShortcutKeys = Keys.Control | Keys.V;
         cmiViewErrors.Size = new Size(205, 22);
         cmiViewErrors.Text = "View error details";
         cmiViewErrors.Click += new System.EventHandler(cmiViewErrors_Click);
         // 
         // upgradeImageList
         // 
         upgradeImageList.ImageStream = (ImageListStreamer)resources.GetObject("upgradeImageList.ImageStream");
         upgradeImageList.TransparentColor = Color.Transparent;
         upgradeImageList.Images.SetKeyName(0, "Upgrading.png");
         upgradeImageList.Images.SetKeyName(1, "Finished.png");
         upgradeImageList.Images.SetKeyName(2, "FinishedWithErrors.png");
         upgradeImageList.Images.SetKeyName(3, "Stop.png");
         upgradeImageList.Images.SetKeyName(4, "Error.png");
         // 
         // folderBrowserDialog
         // 
         folderBrowserDialog.Description = "Select root folder to search";
         // 
         // MainForm
         // 
         AutoScaleDimensions = new SizeF(7F, 15F);
         AutoScaleMode = AutoScaleMode.Font;
         ClientSize = new Size(877, 510);
         Controls.Add(tabControl);
         Controls.Add(statusBar);
         Controls.Add(toolBar);
         Controls.Add(mainMenu);
         Font = new Font("Segoe UI", 9F);
         Icon = (Icon)resources.GetObject("$this.Icon");
         MainMenuStrip = mainMenu;
         MinimumSize = new Size(744, 548);
         Name = "MainForm";
         StartPosition = FormStartPosition.CenterScreen;
         FormClosing += new FormClosingEventHandler(formClosing);
         Load += new System.EventHandler(MainForm_Load);
         toolBar.ResumeLayout(false);
         toolBar.PerformLayout();
         statusBar.ResumeLayout(false);
         statusBar.PerformLayout();
         databaseContextMenu.ResumeLayout(false);
         mainMenu.ResumeLayout(false);
         mainMenu.PerformLayout();
         tabControl.ResumeLayout(false);
         editTab.ResumeLayout(false);
         upgradeTab.ResumeLayout(false);
         upgradeContextMenu.ResumeLayout(false);
         ResumeLayout(false);
         PerformLayout();
      }

      #endregion
   }
}
