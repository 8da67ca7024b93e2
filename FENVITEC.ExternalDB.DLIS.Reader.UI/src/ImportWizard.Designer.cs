namespace FENVITEC.ExternalDB.DLIS.Reader.UI {
    using System;
    using FENVITEC.IP.UI.WinForms.Components;
    using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;

    partial class ImportWizard {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportWizard));
            this.panel3 = new System.Windows.Forms.Panel();
            this.AutoDetectImgTools = new System.Windows.Forms.Button();
            this.cbShowInfoPanel = new System.Windows.Forms.CheckBox();
            this.cbShowFilePanel = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnBack = new System.Windows.Forms.Button();
            this.label_Status = new System.Windows.Forms.Label();
            this.page1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.filePanel = new FilePanel();
            this.cmsTabs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRemoveSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelectNone = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBrowseFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCurveStep1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExportParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4 = new System.Windows.Forms.Panel();
            this.infoPanel = new InfoPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOptions = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.tcData = new System.Windows.Forms.TabControl();
            this.tpData = new System.Windows.Forms.TabPage();
            this.chkUseUnderscore = new System.Windows.Forms.CheckBox();
            this.lblUseUnderscore = new System.Windows.Forms.Label();
            this.btnMask = new System.Windows.Forms.Button();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.lblWellUnit = new System.Windows.Forms.Label();
            this.cbRefDepthCurve = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.vgCurves = new ViewGrid(this.components);
            this.cmsGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNoLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUnits = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadSet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCurveStep = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFrameOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuApplyLoadSelectionsToCheckedRuns = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cbFilter = new MaskCombo();
            this.btnEditSets = new System.Windows.Forms.Button();
            this.btnWellManager = new System.Windows.Forms.Button();
            this.cbWell = new WellComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tpOptions = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textSuffixName = new System.Windows.Forms.TextBox();
            this.textPrefixName = new System.Windows.Forms.TextBox();
            this.lblAddToCurveName = new System.Windows.Forms.Label();
            this.lblSuffixName = new System.Windows.Forms.Label();
            this.lblPrefixName = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.nudRun = new System.Windows.Forms.NumericUpDown();
            this.rbRun = new System.Windows.Forms.RadioButton();
            this.rbRunFromFile = new System.Windows.Forms.RadioButton();
            this.rbIgnore = new System.Windows.Forms.RadioButton();
            this.rbAddSuffix = new System.Windows.Forms.RadioButton();
            this.rbOverwriteMatching = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cbExtendSet = new System.Windows.Forms.CheckBox();
            this.cbExtendWell = new System.Windows.Forms.CheckBox();
            this.cbLoadParams = new System.Windows.Forms.CheckBox();
            this.cbLoadHiResAsArray = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbUseSource = new System.Windows.Forms.CheckBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lvSteps = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.btnAddPair = new System.Windows.Forms.Button();
            this.cbLoadSet = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbCurveStep = new System.Windows.Forms.ComboBox();
            this.edtPrefix = new System.Windows.Forms.TextBox();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.cbUseFrames = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.page2 = new System.Windows.Forms.Panel();
            this.lvInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.page3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lvProgress = new System.Windows.Forms.ListView();
            this.Stage = new System.Windows.Forms.ColumnHeader();
            this.Result = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.openDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.saveDialog = new System.Windows.Forms.SaveFileDialog();
            this.comboBoxLoadHeaderParameters = new System.Windows.Forms.ComboBox();
            this.panel3.SuspendLayout();
            this.page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.cmsTabs.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tcData.SuspendLayout();
            this.tpData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgCurves)).BeginInit();
            this.cmsGrid.SuspendLayout();
            this.tpOptions.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRun)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.page2.SuspendLayout();
            this.page3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.AutoDetectImgTools);
            this.panel3.Controls.Add(this.cbShowInfoPanel);
            this.panel3.Controls.Add(this.cbShowFilePanel);
            this.panel3.Controls.Add(this.btnHelp);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnNext);
            this.panel3.Controls.Add(this.btnBack);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 530);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(875, 34);
            this.panel3.TabIndex = 2;
            this.panel3.Validated += new System.EventHandler(this.validatePage);
            // 
            // AutoDetectImgTools
            // 
            this.AutoDetectImgTools.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AutoDetectImgTools.Location = new System.Drawing.Point(148, 6);
            this.AutoDetectImgTools.Name = "AutoDetectImgTools";
            this.AutoDetectImgTools.Size = new System.Drawing.Size(80, 23);
            this.AutoDetectImgTools.TabIndex = 8;
            this.AutoDetectImgTools.Text = "Detect Tools";
            this.toolTip.SetToolTip(this.AutoDetectImgTools, "Detect Image Tools");
            this.AutoDetectImgTools.UseVisualStyleBackColor = true;
            this.AutoDetectImgTools.Click += new System.EventHandler(this.AutoDetectImgTools_Click);
            // 
            // cbShowInfoPanel
            // 
            this.cbShowInfoPanel.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbShowInfoPanel.AutoSize = true;
            this.cbShowInfoPanel.Checked = true;
            this.cbShowInfoPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowInfoPanel.Location = new System.Drawing.Point(76, 6);
            this.cbShowInfoPanel.Name = "cbShowInfoPanel";
            this.cbShowInfoPanel.Size = new System.Drawing.Size(66, 23);
            this.cbShowInfoPanel.TabIndex = 7;
            this.cbShowInfoPanel.Text = "Info Panel";
            this.cbShowInfoPanel.UseVisualStyleBackColor = true;
            this.cbShowInfoPanel.CheckedChanged += new System.EventHandler(this.cbShowFileInfoPanel_CheckedChanged);
            // 
            // cbShowFilePanel
            // 
            this.cbShowFilePanel.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbShowFilePanel.AutoSize = true;
            this.cbShowFilePanel.Checked = true;
            this.cbShowFilePanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowFilePanel.Location = new System.Drawing.Point(8, 6);
            this.cbShowFilePanel.Name = "cbShowFilePanel";
            this.cbShowFilePanel.Size = new System.Drawing.Size(62, 23);
            this.cbShowFilePanel.TabIndex = 6;
            this.cbShowFilePanel.Text = "File Panel";
            this.cbShowFilePanel.UseVisualStyleBackColor = true;
            this.cbShowFilePanel.CheckedChanged += new System.EventHandler(this.cbShowFileInfoPanel_CheckedChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(795, 6);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(714, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.toolTip.SetToolTip(this.btnCancel, "Cancel the Import.");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.btnCancel.Validated += new System.EventHandler(this.validatePage);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.ImageList = this.imageList;
            this.btnNext.Location = new System.Drawing.Point(634, 6);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next";
            this.toolTip.SetToolTip(this.btnNext, "Go to the next stage.");
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnNext.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.btnNext.Validated += new System.EventHandler(this.validatePage);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "tick.png");
            this.imageList.Images.SetKeyName(1, "stop.png");
            this.imageList.Images.SetKeyName(2, "test1.png");
            this.imageList.Images.SetKeyName(3, "test.png");
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Enabled = false;
            this.btnBack.Location = new System.Drawing.Point(554, 6);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Back";
            this.toolTip.SetToolTip(this.btnBack, "Go back to the previous stage.");
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnBack.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.btnBack.Validated += new System.EventHandler(this.validatePage);
            // 
            // label_Status
            // 
            this.label_Status.AutoSize = true;
            this.label_Status.Location = new System.Drawing.Point(197, 8);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(0, 13);
            this.label_Status.TabIndex = 4;
            // 
            // page1
            // 
            this.page1.Controls.Add(this.splitContainer1);
            this.page1.Controls.Add(this.panel5);
            this.page1.Controls.Add(this.panel1);
            this.page1.Controls.Add(this.panel6);
            this.page1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.page1.Location = new System.Drawing.Point(0, 0);
            this.page1.Name = "page1";
            this.page1.Size = new System.Drawing.Size(875, 530);
            this.page1.TabIndex = 3;
            this.page1.Validated += new System.EventHandler(this.validatePage);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(4, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1MinSize = 130;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tcData);
            this.splitContainer1.Panel2MinSize = 50;
            this.splitContainer1.Size = new System.Drawing.Size(867, 526);
            this.splitContainer1.SplitterDistance = 130;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.Validated += new System.EventHandler(this.validatePage);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.filePanel);
            this.splitContainer2.Panel1MinSize = 80;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panel4);
            this.splitContainer2.Panel2MinSize = 30;
            this.splitContainer2.Size = new System.Drawing.Size(785, 130);
            this.splitContainer2.SplitterDistance = 80;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.Validated += new System.EventHandler(this.validatePage);
            // 
            // filePanel
            // 
            this.filePanel.AutoScroll = true;
            this.filePanel.BackColor = System.Drawing.SystemColors.Window;
            this.filePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.filePanel.ContextMenuStrip = this.cmsTabs;
            this.filePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filePanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filePanel.Location = new System.Drawing.Point(0, 0);
            this.filePanel.Name = "filePanel";
            this.filePanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.filePanel.session = null;
            this.filePanel.Size = new System.Drawing.Size(785, 80);
            this.filePanel.TabIndex = 3;
            this.filePanel.ToolTipControl = null;
            this.filePanel.WrapContents = false;
            this.filePanel.FileLoaded += new System.Action<FilePanel>(this.ImportWizard_FileLoaded);
            this.filePanel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.filePanel.Validated += new System.EventHandler(this.validatePage);
            // 
            // cmsTabs
            // 
            this.cmsTabs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRemoveSelected,
            this.toolStripMenuItemSelectAll,
            this.toolStripMenuItemSelectNone,
            this.toolStripMenuItemInvertSelection,
            this.mnuBrowseFile,
            this.toolStripMenuItem3,
            this.mnuCurveStep1,
            this.mnuOptions1,
            this.toolStripSeparator1,
            this.mnuExportParameters});
            this.cmsTabs.Name = "cmsTabs";
            this.cmsTabs.Size = new System.Drawing.Size(180, 192);
            this.cmsTabs.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuOpening);
            // 
            // mnuRemoveSelected
            // 
            this.mnuRemoveSelected.Name = "mnuRemoveSelected";
            this.mnuRemoveSelected.Size = new System.Drawing.Size(179, 22);
            this.mnuRemoveSelected.Text = "&Remove Selected";
            this.mnuRemoveSelected.Click += new System.EventHandler(this.mnuRemoveSelected_Click);
            // 
            // toolStripMenuItemSelectAll
            // 
            this.toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
            this.toolStripMenuItemSelectAll.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItemSelectAll.Text = "Select All";
            this.toolStripMenuItemSelectAll.Click += new System.EventHandler(this.toolStripMenuItemSelectAll_Click);
            // 
            // toolStripMenuItemSelectNone
            // 
            this.toolStripMenuItemSelectNone.Name = "toolStripMenuItemSelectNone";
            this.toolStripMenuItemSelectNone.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItemSelectNone.Text = "Select None";
            this.toolStripMenuItemSelectNone.Click += new System.EventHandler(this.toolStripMenuItemSelectNone_Click);
            // 
            // toolStripMenuItemInvertSelection
            // 
            this.toolStripMenuItemInvertSelection.Name = "toolStripMenuItemInvertSelection";
            this.toolStripMenuItemInvertSelection.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItemInvertSelection.Text = "Invert Selection";
            this.toolStripMenuItemInvertSelection.Click += new System.EventHandler(this.toolStripMenuItemInvertSelection_Click);
            // 
            // mnuBrowseFile
            // 
            this.mnuBrowseFile.Name = "mnuBrowseFile";
            this.mnuBrowseFile.Size = new System.Drawing.Size(179, 22);
            this.mnuBrowseFile.Text = "Browse File...";
            this.mnuBrowseFile.Click += new System.EventHandler(this.mnuBrowseFile_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(176, 6);
            // 
            // mnuCurveStep1
            // 
            this.mnuCurveStep1.Name = "mnuCurveStep1";
            this.mnuCurveStep1.Size = new System.Drawing.Size(179, 22);
            this.mnuCurveStep1.Text = "Curve Step";
            // 
            // mnuOptions1
            // 
            this.mnuOptions1.Enabled = false;
            this.mnuOptions1.Name = "mnuOptions1";
            this.mnuOptions1.Size = new System.Drawing.Size(179, 22);
            this.mnuOptions1.Text = "Options...";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // mnuExportParameters
            // 
            this.mnuExportParameters.Name = "mnuExportParameters";
            this.mnuExportParameters.Size = new System.Drawing.Size(179, 22);
            this.mnuExportParameters.Text = "&Export Parameters...";
            this.mnuExportParameters.Click += new System.EventHandler(this.mnuExportParameters_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.infoPanel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(785, 46);
            this.panel4.TabIndex = 0;
            this.panel4.Validated += new System.EventHandler(this.validatePage);
            // 
            // infoPanel
            // 
            this.infoPanel.AllowWebBrowserDrop = false;
            this.infoPanel.ContextMenuStrip = this.cmsTabs;
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoPanel.Html = "";
            this.infoPanel.IsWebBrowserContextMenuEnabled = false;
            this.infoPanel.Location = new System.Drawing.Point(0, 0);
            this.infoPanel.MinimumSize = new System.Drawing.Size(20, 20);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(783, 44);
            this.infoPanel.TabIndex = 1;
            this.infoPanel.WebBrowserShortcutsEnabled = false;
            this.infoPanel.Validated += new System.EventHandler(this.validatePage);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOptions);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.btnReport);
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(785, 0);
            this.panel2.MinimumSize = new System.Drawing.Size(82, 110);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(82, 130);
            this.panel2.TabIndex = 1;
            this.panel2.Validated += new System.EventHandler(this.validatePage);
            // 
            // btnOptions
            // 
            this.btnOptions.Location = new System.Drawing.Point(4, 84);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(75, 23);
            this.btnOptions.TabIndex = 3;
            this.btnOptions.Text = "Options...";
            this.toolTip.SetToolTip(this.btnOptions, "View global options.");
            this.btnOptions.UseVisualStyleBackColor = true;
            this.btnOptions.Click += new System.EventHandler(this.mnuOptions2_Click);
            this.btnOptions.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.btnOptions.Validated += new System.EventHandler(this.validatePage);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(4, 32);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.toolTip.SetToolTip(this.btnClear, "Clear the list of files to be imported.");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.btnClear.Validated += new System.EventHandler(this.validatePage);
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(4, 58);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(75, 23);
            this.btnReport.TabIndex = 1;
            this.btnReport.Text = "Scan";
            this.toolTip.SetToolTip(this.btnReport, "Generate and View the Scan Report for the selected file.");
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            this.btnReport.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.btnReport.Validated += new System.EventHandler(this.validatePage);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(4, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add Files...";
            this.toolTip.SetToolTip(this.btnAdd, "Add DLIS files to be imported.");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.btnAdd.Validated += new System.EventHandler(this.validatePage);
            // 
            // tcData
            // 
            this.tcData.Controls.Add(this.tpData);
            this.tcData.Controls.Add(this.tpOptions);
            this.tcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcData.Location = new System.Drawing.Point(0, 0);
            this.tcData.Name = "tcData";
            this.tcData.SelectedIndex = 0;
            this.tcData.Size = new System.Drawing.Size(867, 392);
            this.tcData.TabIndex = 0;
            this.tcData.SelectedIndexChanged += new System.EventHandler(this.tcData_SelectedIndexChanged);
            this.tcData.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            // 
            // tpData
            // 
            this.tpData.AutoScroll = true;
            this.tpData.BackColor = System.Drawing.SystemColors.Control;
            this.tpData.Controls.Add(this.chkUseUnderscore);
            this.tpData.Controls.Add(this.lblUseUnderscore);
            this.tpData.Controls.Add(this.btnMask);
            this.tpData.Controls.Add(this.label_Status);
            this.tpData.Controls.Add(this.cbUnit);
            this.tpData.Controls.Add(this.lblWellUnit);
            this.tpData.Controls.Add(this.cbRefDepthCurve);
            this.tpData.Controls.Add(this.label1);
            this.tpData.Controls.Add(this.vgCurves);
            this.tpData.Controls.Add(this.cbFilter);
            this.tpData.Controls.Add(this.btnEditSets);
            this.tpData.Controls.Add(this.btnWellManager);
            this.tpData.Controls.Add(this.cbWell);
            this.tpData.Controls.Add(this.label4);
            this.tpData.Controls.Add(this.label3);
            this.tpData.Location = new System.Drawing.Point(4, 22);
            this.tpData.Name = "tpData";
            this.tpData.Padding = new System.Windows.Forms.Padding(3);
            this.tpData.Size = new System.Drawing.Size(859, 366);
            this.tpData.TabIndex = 0;
            this.tpData.Text = "File Data";
            this.tpData.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            // 
            // chkUseUnderscore
            // 
            this.chkUseUnderscore.AutoSize = true;
            this.chkUseUnderscore.Location = new System.Drawing.Point(770, 33);
            this.chkUseUnderscore.Name = "chkUseUnderscore";
            this.chkUseUnderscore.Size = new System.Drawing.Size(15, 14);
            this.chkUseUnderscore.TabIndex = 48;
            this.toolTip.SetToolTip(this.chkUseUnderscore, "Replaces any spaces in curve names with underscores in the Import Name.");
            this.chkUseUnderscore.UseVisualStyleBackColor = true;
            this.chkUseUnderscore.CheckedChanged += new System.EventHandler(this.chkUseUnderscore_CheckedChanged);
            // 
            // lblUseUnderscore
            // 
            this.lblUseUnderscore.Location = new System.Drawing.Point(682, 31);
            this.lblUseUnderscore.Name = "lblUseUnderscore";
            this.lblUseUnderscore.Size = new System.Drawing.Size(88, 17);
            this.lblUseUnderscore.TabIndex = 47;
            this.lblUseUnderscore.Text = "Use Underscore?";
            // 
            // btnMask
            // 
            this.btnMask.Location = new System.Drawing.Point(203, 3);
            this.btnMask.Name = "btnMask";
            this.btnMask.Size = new System.Drawing.Size(75, 23);
            this.btnMask.TabIndex = 46;
            this.btnMask.Text = "Create Mask";
            this.btnMask.UseVisualStyleBackColor = true;
            this.btnMask.Click += new System.EventHandler(this.btnMask_Click);
            // 
            // cbUnit
            // 
            this.cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnit.Enabled = false;
            this.cbUnit.FormattingEnabled = true;
            this.cbUnit.Items.AddRange(new object[] {
            "Feet",
            "Meters",
            "Seconds",
            "Milli-Secs",
            "Date Time"});
            this.cbUnit.Location = new System.Drawing.Point(390, 29);
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Size = new System.Drawing.Size(86, 21);
            this.cbUnit.TabIndex = 45;
            this.cbUnit.SelectedIndexChanged += new System.EventHandler(this.cbUnit_SelectedIndexChanged);
            // 
            // lblWellUnit
            // 
            this.lblWellUnit.AutoSize = true;
            this.lblWellUnit.Location = new System.Drawing.Point(305, 32);
            this.lblWellUnit.Name = "lblWellUnit";
            this.lblWellUnit.Size = new System.Drawing.Size(91, 13);
            this.lblWellUnit.TabIndex = 44;
            this.lblWellUnit.Text = "Import Well Unit: ";
            // 
            // cbRefDepthCurve
            // 
            this.cbRefDepthCurve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRefDepthCurve.FormattingEnabled = true;
            this.cbRefDepthCurve.Location = new System.Drawing.Point(573, 29);
            this.cbRefDepthCurve.Name = "cbRefDepthCurve";
            this.cbRefDepthCurve.Size = new System.Drawing.Size(104, 21);
            this.cbRefDepthCurve.TabIndex = 43;
            this.toolTip.SetToolTip(this.cbRefDepthCurve, "Allows loading of TVD referenced data sets into MD referenced wells.");
            this.cbRefDepthCurve.DropDown += new System.EventHandler(this.combo_DropDown);
            this.cbRefDepthCurve.SelectedIndexChanged += new System.EventHandler(this.cbRefDepthCurve_SelectedIndexChanged);
            this.cbRefDepthCurve.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.cbRefDepthCurve.Validated += new System.EventHandler(this.validatePage);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(482, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "Ref Depth Curve:";
            // 
            // vgCurves
            // 
            this.vgCurves.AllowUserToAddRows = false;
            this.vgCurves.AllowUserToDeleteRows = false;
            this.vgCurves.AllowUserToResizeRows = false;
            this.vgCurves.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vgCurves.Busy = false;
            this.vgCurves.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.vgCurves.ContextMenuStrip = this.cmsGrid;
            this.vgCurves.Curves = null;
            this.vgCurves.CurveTypeOptionsFile = "";
            this.vgCurves.Location = new System.Drawing.Point(3, 54);
            this.vgCurves.MinimumSize = new System.Drawing.Size(200, 20);
            this.vgCurves.Name = "vgCurves";
            this.vgCurves.RowHeadersWidth = 24;
            this.vgCurves.Size = new System.Drawing.Size(852, 308);
            this.vgCurves.TabIndex = 41;
            this.vgCurves.Well = null;
            this.vgCurves.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.vgCurves_CellFormatting);
            this.vgCurves.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.vgCurves_CellMouseEnter);
            this.vgCurves.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.vgCurves_CellMouseMove);
            this.vgCurves.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.vgCurves_CellPainting);
            this.vgCurves.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.vgCurves_ColumnHeaderMouseClick);
            this.vgCurves.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.vgCurves.MouseClick += new System.Windows.Forms.MouseEventHandler(this.vgCurves_MouseClick);
            this.vgCurves.MouseDown += new System.Windows.Forms.MouseEventHandler(this.vgCurves_MouseDown);
            this.vgCurves.MouseLeave += new System.EventHandler(this.vgCurves_MouseLeave);
            this.vgCurves.Validated += new System.EventHandler(this.validatePage);
            // 
            // cmsGrid
            // 
            this.cmsGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSet,
            this.toolStripMenuItem1,
            this.mnuCurveStep,
            this.mnuFrameOrder,
            this.mnuApplyLoadSelectionsToCheckedRuns,
            this.mnuOptions2});
            this.cmsGrid.Name = "cmsGrid";
            this.cmsGrid.Size = new System.Drawing.Size(283, 120);
            this.cmsGrid.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuOpening);
            // 
            // mnuSet
            // 
            this.mnuSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLoad,
            this.mnuNoLoad,
            this.toolStripMenuItem2,
            this.mnuUnits,
            this.mnuType,
            this.mnuLoadSet});
            this.mnuSet.Name = "mnuSet";
            this.mnuSet.Size = new System.Drawing.Size(282, 22);
            this.mnuSet.Text = "&Update values";
            // 
            // mnuLoad
            // 
            this.mnuLoad.Name = "mnuLoad";
            this.mnuLoad.Size = new System.Drawing.Size(312, 22);
            this.mnuLoad.Text = "&Load selected Curves";
            this.mnuLoad.Click += new System.EventHandler(this.setItemClick);
            // 
            // mnuNoLoad
            // 
            this.mnuNoLoad.Name = "mnuNoLoad";
            this.mnuNoLoad.Size = new System.Drawing.Size(312, 22);
            this.mnuNoLoad.Text = "Do &not Load selected Curves";
            this.mnuNoLoad.Click += new System.EventHandler(this.setItemClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(309, 6);
            // 
            // mnuUnits
            // 
            this.mnuUnits.Name = "mnuUnits";
            this.mnuUnits.Size = new System.Drawing.Size(312, 22);
            this.mnuUnits.Text = "Specify &Units for the selected Curves...";
            this.mnuUnits.Click += new System.EventHandler(this.setItemClick);
            // 
            // mnuType
            // 
            this.mnuType.Name = "mnuType";
            this.mnuType.Size = new System.Drawing.Size(312, 22);
            this.mnuType.Text = "Specify the &Type for the selected Curves...";
            this.mnuType.Click += new System.EventHandler(this.setItemClick);
            // 
            // mnuLoadSet
            // 
            this.mnuLoadSet.Name = "mnuLoadSet";
            this.mnuLoadSet.Size = new System.Drawing.Size(312, 22);
            this.mnuLoadSet.Text = "Specify the Load &Set for the selected Curves...";
            this.mnuLoadSet.Click += new System.EventHandler(this.setItemClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(279, 6);
            // 
            // mnuCurveStep
            // 
            this.mnuCurveStep.Name = "mnuCurveStep";
            this.mnuCurveStep.Size = new System.Drawing.Size(282, 22);
            this.mnuCurveStep.Text = "Change Curve &Load Set";
            // 
            // mnuFrameOrder
            // 
            this.mnuFrameOrder.Name = "mnuFrameOrder";
            this.mnuFrameOrder.Size = new System.Drawing.Size(282, 22);
            this.mnuFrameOrder.Text = "&DLIS Default Sort Order";
            this.mnuFrameOrder.Click += new System.EventHandler(this.mnuFrameOrder_Click);
            // 
            // mnuApplyLoadSelectionsToCheckedRuns
            // 
            this.mnuApplyLoadSelectionsToCheckedRuns.Name = "mnuApplyLoadSelectionsToCheckedRuns";
            this.mnuApplyLoadSelectionsToCheckedRuns.Size = new System.Drawing.Size(282, 22);
            this.mnuApplyLoadSelectionsToCheckedRuns.Text = "Apply Load Selections to Checked Runs";
            this.mnuApplyLoadSelectionsToCheckedRuns.Click += new System.EventHandler(this.mnuApplyLoadSelectionsToCheckedRuns_Click);
            // 
            // mnuOptions2
            // 
            this.mnuOptions2.Name = "mnuOptions2";
            this.mnuOptions2.Size = new System.Drawing.Size(282, 22);
            this.mnuOptions2.Text = "Options...";
            this.mnuOptions2.Click += new System.EventHandler(this.mnuOptions2_Click);
            // 
            // cbFilter
            // 
            this.cbFilter.DirProg = "";
            this.cbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilter.DropDownWidth = 200;
            this.cbFilter.FormattingEnabled = true;
            this.cbFilter.IPDefaultsVisible = true;
            this.cbFilter.Location = new System.Drawing.Point(41, 5);
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.SelectedVisible = true;
            this.cbFilter.Size = new System.Drawing.Size(152, 21);
            this.cbFilter.TabIndex = 40;
            this.toolTip.SetToolTip(this.cbFilter, "Apply a Filter Mask to the listed curves.");
            this.cbFilter.SelectedIndexChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
            this.cbFilter.Validated += new System.EventHandler(this.validatePage);
            // 
            // btnEditSets
            // 
            this.btnEditSets.Location = new System.Drawing.Point(224, 28);
            this.btnEditSets.Name = "btnEditSets";
            this.btnEditSets.Size = new System.Drawing.Size(75, 23);
            this.btnEditSets.TabIndex = 39;
            this.btnEditSets.Text = "Edit Sets...";
            this.toolTip.SetToolTip(this.btnEditSets, "Edit the Curve Sets for the currently selected Well.");
            this.btnEditSets.UseVisualStyleBackColor = true;
            this.btnEditSets.Click += new System.EventHandler(this.btnEditSets_Click);
            this.btnEditSets.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.btnEditSets.Validated += new System.EventHandler(this.validatePage);
            // 
            // btnWellManager
            // 
            this.btnWellManager.Image = ((System.Drawing.Image)(resources.GetObject("btnWellManager.Image")));
            this.btnWellManager.Location = new System.Drawing.Point(199, 29);
            this.btnWellManager.Name = "btnWellManager";
            this.btnWellManager.Size = new System.Drawing.Size(21, 21);
            this.btnWellManager.TabIndex = 38;
            this.btnWellManager.Text = "...";
            this.toolTip.SetToolTip(this.btnWellManager, "Create a new well");
            this.btnWellManager.UseVisualStyleBackColor = true;
            this.btnWellManager.Click += new System.EventHandler(this.btnWellManager_Click);
            this.btnWellManager.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.btnWellManager.Validated += new System.EventHandler(this.validatePage);
            // 
            // cbWell
            // 
            this.cbWell.DisplayMember = "Identity";
            this.cbWell.DisplayValue = WellComboBox.WellDisplayValue.Identity;
            this.cbWell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWell.DropDownWidth = 121;
            this.cbWell.FormattingEnabled = true;
            this.cbWell.Location = new System.Drawing.Point(41, 29);
            this.cbWell.Name = "cbWell";
            this.cbWell.Size = new System.Drawing.Size(152, 21);
            this.cbWell.TabIndex = 37;
            this.toolTip.SetToolTip(this.cbWell, "Select a different well, or leave blank to automatically create a new well for this data.");
            this.cbWell.DropDown += new System.EventHandler(this.combo_DropDown);
            this.cbWell.SelectedIndexChanged += new System.EventHandler(this.cbWell_SelectedIndexChanged);
            this.cbWell.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.cbWell.Validated += new System.EventHandler(this.validatePage);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 36;
            this.label4.Text = "Well:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "Filter:";
            // 
            // tpOptions
            // 
            this.tpOptions.AutoScroll = true;
            this.tpOptions.BackColor = System.Drawing.SystemColors.Control;
            this.tpOptions.Controls.Add(this.groupBox2);
            this.tpOptions.Controls.Add(this.groupBox1);
            this.tpOptions.Location = new System.Drawing.Point(4, 22);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tpOptions.Size = new System.Drawing.Size(859, 366);
            this.tpOptions.TabIndex = 1;
            this.tpOptions.Text = "File Options";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxLoadHeaderParameters);
            this.groupBox2.Controls.Add(this.textSuffixName);
            this.groupBox2.Controls.Add(this.textPrefixName);
            this.groupBox2.Controls.Add(this.lblAddToCurveName);
            this.groupBox2.Controls.Add(this.lblSuffixName);
            this.groupBox2.Controls.Add(this.lblPrefixName);
            this.groupBox2.Controls.Add(this.panel7);
            this.groupBox2.Controls.Add(this.rbIgnore);
            this.groupBox2.Controls.Add(this.rbAddSuffix);
            this.groupBox2.Controls.Add(this.rbOverwriteMatching);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cbExtendSet);
            this.groupBox2.Controls.Add(this.cbExtendWell);
            this.groupBox2.Controls.Add(this.cbLoadParams);
            this.groupBox2.Controls.Add(this.cbLoadHiResAsArray);
            this.groupBox2.Location = new System.Drawing.Point(317, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(525, 308);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " General ";
            // 
            // textSuffixName
            // 
            this.textSuffixName.Location = new System.Drawing.Point(419, 243);
            this.textSuffixName.Name = "textSuffixName";
            this.textSuffixName.Size = new System.Drawing.Size(50, 21);
            this.textSuffixName.TabIndex = 14;
            this.textSuffixName.TextChanged += new System.EventHandler(this.textModifyName_TextChanged);
            this.textSuffixName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textModifyName_KeyPress);
            // 
            // textPrefixName
            // 
            this.textPrefixName.Location = new System.Drawing.Point(419, 216);
            this.textPrefixName.Name = "textPrefixName";
            this.textPrefixName.Size = new System.Drawing.Size(50, 21);
            this.textPrefixName.TabIndex = 13;
            this.textPrefixName.TextChanged += new System.EventHandler(this.textModifyName_TextChanged);
            this.textPrefixName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textModifyName_KeyPress);
            // 
            // lblAddToCurveName
            // 
            this.lblAddToCurveName.AutoSize = true;
            this.lblAddToCurveName.Location = new System.Drawing.Point(366, 195);
            this.lblAddToCurveName.Name = "lblAddToCurveName";
            this.lblAddToCurveName.Size = new System.Drawing.Size(98, 13);
            this.lblAddToCurveName.TabIndex = 10;
            this.lblAddToCurveName.Text = "Add to curve name";
            // 
            // lblSuffixName
            // 
            this.lblSuffixName.AutoSize = true;
            this.lblSuffixName.Location = new System.Drawing.Point(349, 246);
            this.lblSuffixName.Name = "lblSuffixName";
            this.lblSuffixName.Size = new System.Drawing.Size(54, 13);
            this.lblSuffixName.TabIndex = 12;
            this.lblSuffixName.Text = "Extension";
            // 
            // lblPrefixName
            // 
            this.lblPrefixName.AutoSize = true;
            this.lblPrefixName.Location = new System.Drawing.Point(349, 219);
            this.lblPrefixName.Name = "lblPrefixName";
            this.lblPrefixName.Size = new System.Drawing.Size(35, 13);
            this.lblPrefixName.TabIndex = 11;
            this.lblPrefixName.Text = "Prefix";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.nudRun);
            this.panel7.Controls.Add(this.rbRun);
            this.panel7.Controls.Add(this.rbRunFromFile);
            this.panel7.Location = new System.Drawing.Point(12, 223);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(202, 79);
            this.panel7.TabIndex = 9;
            // 
            // nudRun
            // 
            this.nudRun.Location = new System.Drawing.Point(92, 29);
            this.nudRun.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nudRun.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRun.Name = "nudRun";
            this.nudRun.Size = new System.Drawing.Size(59, 21);
            this.nudRun.TabIndex = 2;
            this.nudRun.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRun.Validated += new System.EventHandler(this.validateOptions);
            // 
            // rbRun
            // 
            this.rbRun.AutoSize = true;
            this.rbRun.Location = new System.Drawing.Point(9, 30);
            this.rbRun.Name = "rbRun";
            this.rbRun.Size = new System.Drawing.Size(84, 17);
            this.rbRun.TabIndex = 1;
            this.rbRun.Tag = "2";
            this.rbRun.Text = "Start at Run";
            this.rbRun.UseVisualStyleBackColor = true;
            this.rbRun.CheckedChanged += new System.EventHandler(this.validateOptions);
            this.rbRun.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.rbRun.Validated += new System.EventHandler(this.validateOptions);
            // 
            // rbRunFromFile
            // 
            this.rbRunFromFile.AutoSize = true;
            this.rbRunFromFile.Checked = true;
            this.rbRunFromFile.Location = new System.Drawing.Point(9, 6);
            this.rbRunFromFile.Name = "rbRunFromFile";
            this.rbRunFromFile.Size = new System.Drawing.Size(165, 17);
            this.rbRunFromFile.TabIndex = 0;
            this.rbRunFromFile.TabStop = true;
            this.rbRunFromFile.Tag = "2";
            this.rbRunFromFile.Text = "Use Run number from the file";
            this.rbRunFromFile.UseVisualStyleBackColor = true;
            this.rbRunFromFile.CheckedChanged += new System.EventHandler(this.validateOptions);
            this.rbRunFromFile.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.rbRunFromFile.Validated += new System.EventHandler(this.validateOptions);
            // 
            // rbIgnore
            // 
            this.rbIgnore.AutoSize = true;
            this.rbIgnore.Location = new System.Drawing.Point(21, 123);
            this.rbIgnore.Name = "rbIgnore";
            this.rbIgnore.Size = new System.Drawing.Size(57, 17);
            this.rbIgnore.TabIndex = 4;
            this.rbIgnore.Tag = "1";
            this.rbIgnore.Text = "Ignore";
            this.rbIgnore.UseVisualStyleBackColor = true;
            this.rbIgnore.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            // 
            // rbAddSuffix
            // 
            this.rbAddSuffix.AutoSize = true;
            this.rbAddSuffix.Location = new System.Drawing.Point(21, 169);
            this.rbAddSuffix.Name = "rbAddSuffix";
            this.rbAddSuffix.Size = new System.Drawing.Size(259, 17);
            this.rbAddSuffix.TabIndex = 6;
            this.rbAddSuffix.Tag = "1";
            this.rbAddSuffix.Text = "Create a new Curve by adding a numerical suffix";
            this.rbAddSuffix.UseVisualStyleBackColor = true;
            this.rbAddSuffix.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            // 
            // rbOverwriteMatching
            // 
            this.rbOverwriteMatching.AutoSize = true;
            this.rbOverwriteMatching.Checked = true;
            this.rbOverwriteMatching.Location = new System.Drawing.Point(21, 146);
            this.rbOverwriteMatching.Name = "rbOverwriteMatching";
            this.rbOverwriteMatching.Size = new System.Drawing.Size(212, 17);
            this.rbOverwriteMatching.TabIndex = 5;
            this.rbOverwriteMatching.TabStop = true;
            this.rbOverwriteMatching.Tag = "1";
            this.rbOverwriteMatching.Text = "&Insert new data into the existing curve";
            this.rbOverwriteMatching.UseVisualStyleBackColor = true;
            this.rbOverwriteMatching.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "If Curve names match:";
            // 
            // cbExtendSet
            // 
            this.cbExtendSet.AutoSize = true;
            this.cbExtendSet.Location = new System.Drawing.Point(11, 52);
            this.cbExtendSet.Name = "cbExtendSet";
            this.cbExtendSet.Size = new System.Drawing.Size(319, 17);
            this.cbExtendSet.TabIndex = 1;
            this.cbExtendSet.Text = "Extend the &Set interval if curves are outside the depth range";
            this.cbExtendSet.UseVisualStyleBackColor = true;
            this.cbExtendSet.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            // 
            // cbExtendWell
            // 
            this.cbExtendWell.AutoSize = true;
            this.cbExtendWell.Location = new System.Drawing.Point(11, 28);
            this.cbExtendWell.Name = "cbExtendWell";
            this.cbExtendWell.Size = new System.Drawing.Size(323, 17);
            this.cbExtendWell.TabIndex = 0;
            this.cbExtendWell.Text = "Extend the &Well interval if curves are outside the depth range";
            this.cbExtendWell.UseVisualStyleBackColor = true;
            this.cbExtendWell.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            // 
            // cbLoadParams
            // 
            this.cbLoadParams.AutoSize = true;
            this.cbLoadParams.Location = new System.Drawing.Point(12, 200);
            this.cbLoadParams.Name = "cbLoadParams";
            this.cbLoadParams.Size = new System.Drawing.Size(107, 17);
            this.cbLoadParams.TabIndex = 7;
            this.cbLoadParams.Text = "Load &Parameters";
            this.cbLoadParams.UseVisualStyleBackColor = true;
            this.cbLoadParams.CheckedChanged += new System.EventHandler(this.validateOptions);
            this.cbLoadParams.VisibleChanged += new System.EventHandler(this.validateOptions);
            this.cbLoadParams.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            // 
            // cbLoadHiResAsArray
            // 
            this.cbLoadHiResAsArray.AutoSize = true;
            this.cbLoadHiResAsArray.Location = new System.Drawing.Point(11, 75);
            this.cbLoadHiResAsArray.Name = "cbLoadHiResAsArray";
            this.cbLoadHiResAsArray.Size = new System.Drawing.Size(268, 17);
            this.cbLoadHiResAsArray.TabIndex = 2;
            this.cbLoadHiResAsArray.Text = "Load Curves with a &high sample rate as array data";
            this.cbLoadHiResAsArray.UseVisualStyleBackColor = true;
            this.cbLoadHiResAsArray.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbUseSource);
            this.groupBox1.Controls.Add(this.btnRemove);
            this.groupBox1.Controls.Add(this.lvSteps);
            this.groupBox1.Controls.Add(this.btnAddPair);
            this.groupBox1.Controls.Add(this.cbLoadSet);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbCurveStep);
            this.groupBox1.Controls.Add(this.edtPrefix);
            this.groupBox1.Controls.Add(this.lblPrefix);
            this.groupBox1.Controls.Add(this.cbUseFrames);
            this.groupBox1.Location = new System.Drawing.Point(7, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(303, 308);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Curve Sets ";
            // 
            // cbUseSource
            // 
            this.cbUseSource.AutoSize = true;
            this.cbUseSource.Location = new System.Drawing.Point(12, 75);
            this.cbUseSource.Name = "cbUseSource";
            this.cbUseSource.Size = new System.Drawing.Size(274, 17);
            this.cbUseSource.TabIndex = 24;
            this.cbUseSource.Text = "Automatically use Source to Create new Curve Sets";
            this.cbUseSource.UseVisualStyleBackColor = true;
            this.cbUseSource.CheckedChanged += new System.EventHandler(this.cbUseSource_CheckedChanged);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(160, 165);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 23;
            this.btnRemove.Text = "Remove";
            this.toolTip.SetToolTip(this.btnRemove, "Select a Curve Step and a Load Set to load data with that step interval into. Press Add to add it to the list, press Remove to remove the currently selected pair.");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnRemove.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.btnRemove.Validated += new System.EventHandler(this.validateOptions);
            // 
            // lvSteps
            // 
            this.lvSteps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvSteps.FullRowSelect = true;
            this.lvSteps.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSteps.HideSelection = false;
            this.lvSteps.Location = new System.Drawing.Point(78, 195);
            this.lvSteps.MultiSelect = false;
            this.lvSteps.Name = "lvSteps";
            this.lvSteps.Size = new System.Drawing.Size(202, 98);
            this.lvSteps.TabIndex = 22;
            this.toolTip.SetToolTip(this.lvSteps, "Select a Curve Step and a Load Set to load data with that step interval into. Press Add to add it to the list, press Remove to remove the currently selected pair.");
            this.lvSteps.UseCompatibleStateImageBehavior = false;
            this.lvSteps.View = System.Windows.Forms.View.Details;
            this.lvSteps.SelectedIndexChanged += new System.EventHandler(this.validateOptions);
            this.lvSteps.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.lvSteps.Validated += new System.EventHandler(this.validateOptions);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Step";
            this.columnHeader3.Width = 84;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 20;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Load Set";
            this.columnHeader5.Width = 94;
            // 
            // btnAddPair
            // 
            this.btnAddPair.Location = new System.Drawing.Point(78, 165);
            this.btnAddPair.Name = "btnAddPair";
            this.btnAddPair.Size = new System.Drawing.Size(75, 23);
            this.btnAddPair.TabIndex = 21;
            this.btnAddPair.Text = "Add";
            this.toolTip.SetToolTip(this.btnAddPair, "Select a Curve Step and a Load Set to load data with that step interval into. Press Add to add it to the list, press Remove to remove the currently selected pair.");
            this.btnAddPair.UseVisualStyleBackColor = true;
            this.btnAddPair.Click += new System.EventHandler(this.btnAddPair_Click);
            this.btnAddPair.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.btnAddPair.Validated += new System.EventHandler(this.validateOptions);
            // 
            // cbLoadSet
            // 
            this.cbLoadSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoadSet.FormattingEnabled = true;
            this.cbLoadSet.Location = new System.Drawing.Point(78, 137);
            this.cbLoadSet.Name = "cbLoadSet";
            this.cbLoadSet.Size = new System.Drawing.Size(202, 21);
            this.cbLoadSet.TabIndex = 20;
            this.toolTip.SetToolTip(this.cbLoadSet, "Select a Curve Step and a Load Set to load data with that step interval into. Press Add to add it to the list, press Remove to remove the currently selected pair.");
            this.cbLoadSet.SelectedIndexChanged += new System.EventHandler(this.validateOptions);
            this.cbLoadSet.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.cbLoadSet.Validated += new System.EventHandler(this.validateOptions);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Load Set:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Curve Step:";
            // 
            // cbCurveStep
            // 
            this.cbCurveStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurveStep.FormatString = "G8";
            this.cbCurveStep.FormattingEnabled = true;
            this.cbCurveStep.Location = new System.Drawing.Point(78, 109);
            this.cbCurveStep.Name = "cbCurveStep";
            this.cbCurveStep.Size = new System.Drawing.Size(202, 21);
            this.cbCurveStep.TabIndex = 17;
            this.toolTip.SetToolTip(this.cbCurveStep, "Select a Curve Step and a Load Set to load data with that step interval into. Press Add to add it to the list, press Remove to remove the currently selected pair.");
            this.cbCurveStep.SelectedIndexChanged += new System.EventHandler(this.validateOptions);
            this.cbCurveStep.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbCurveStep_Format);
            this.cbCurveStep.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.cbCurveStep.Validated += new System.EventHandler(this.validateOptions);
            // 
            // edtPrefix
            // 
            this.edtPrefix.Location = new System.Drawing.Point(71, 49);
            this.edtPrefix.MaxLength = 6;
            this.edtPrefix.Name = "edtPrefix";
            this.edtPrefix.Size = new System.Drawing.Size(100, 21);
            this.edtPrefix.TabIndex = 15;
            this.edtPrefix.Text = "DLIS";
            this.toolTip.SetToolTip(this.edtPrefix, "Prefix used when creating automatic set names. Set names will include this plus a numeric value to make it unique.");
            this.edtPrefix.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.edtPrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtPrefix_KeyPress);
            this.edtPrefix.Validated += new System.EventHandler(this.validateOptions);
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Location = new System.Drawing.Point(32, 52);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(39, 13);
            this.lblPrefix.TabIndex = 16;
            this.lblPrefix.Text = "Prefix:";
            this.lblPrefix.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbUseFrames
            // 
            this.cbUseFrames.AutoSize = true;
            this.cbUseFrames.Checked = true;
            this.cbUseFrames.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseFrames.Location = new System.Drawing.Point(12, 28);
            this.cbUseFrames.Name = "cbUseFrames";
            this.cbUseFrames.Size = new System.Drawing.Size(274, 17);
            this.cbUseFrames.TabIndex = 14;
            this.cbUseFrames.Text = "Automatically use &Frames to create new Curve Sets";
            this.toolTip.SetToolTip(this.cbUseFrames, "Check this to automatically create a new Set for each different step interval in the Well.");
            this.cbUseFrames.UseVisualStyleBackColor = true;
            this.cbUseFrames.CheckedChanged += new System.EventHandler(this.cbUseFrames_CheckedChanged);
            this.cbUseFrames.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.cbUseFrames.Validated += new System.EventHandler(this.validateOptions);
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(4, 526);
            this.panel5.TabIndex = 4;
            this.panel5.Validated += new System.EventHandler(this.validatePage);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(871, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(4, 526);
            this.panel1.TabIndex = 3;
            this.panel1.Validated += new System.EventHandler(this.validatePage);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(875, 4);
            this.panel6.TabIndex = 5;
            this.panel6.Validated += new System.EventHandler(this.validatePage);
            // 
            // page2
            // 
            this.page2.Controls.Add(this.lvInfo);
            this.page2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.page2.Location = new System.Drawing.Point(0, 0);
            this.page2.Name = "page2";
            this.page2.Size = new System.Drawing.Size(875, 530);
            this.page2.TabIndex = 4;
            this.page2.Validated += new System.EventHandler(this.validatePage);
            // 
            // lvInfo
            // 
            this.lvInfo.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader7,
            this.columnHeader2});
            this.lvInfo.FullRowSelect = true;
            this.lvInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvInfo.HideSelection = false;
            this.lvInfo.LabelWrap = false;
            this.lvInfo.Location = new System.Drawing.Point(7, 7);
            this.lvInfo.MultiSelect = false;
            this.lvInfo.Name = "lvInfo";
            this.lvInfo.Size = new System.Drawing.Size(860, 522);
            this.lvInfo.TabIndex = 1;
            this.lvInfo.UseCompatibleStateImageBehavior = false;
            this.lvInfo.View = System.Windows.Forms.View.Details;
            this.lvInfo.SelectedIndexChanged += new System.EventHandler(this.lvInfo_SelectedIndexChanged);
            this.lvInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvInfo_MouseMove);
            this.lvInfo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvInfo_MouseUp);
            this.lvInfo.Validated += new System.EventHandler(this.validatePage);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Action";
            this.columnHeader1.Width = 300;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Info";
            this.columnHeader7.Width = 184;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 312;
            // 
            // page3
            // 
            this.page3.Controls.Add(this.label7);
            this.page3.Controls.Add(this.progressBar);
            this.page3.Controls.Add(this.lvProgress);
            this.page3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.page3.Location = new System.Drawing.Point(0, 0);
            this.page3.Name = "page3";
            this.page3.Size = new System.Drawing.Size(875, 530);
            this.page3.TabIndex = 5;
            this.page3.Validated += new System.EventHandler(this.validatePage);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Progress";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(8, 9);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(856, 23);
            this.progressBar.TabIndex = 1;
            // 
            // lvProgress
            // 
            this.lvProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvProgress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Stage,
            this.Result,
            this.columnHeader6});
            this.lvProgress.FullRowSelect = true;
            this.lvProgress.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvProgress.HideSelection = false;
            this.lvProgress.Location = new System.Drawing.Point(8, 55);
            this.lvProgress.Name = "lvProgress";
            this.lvProgress.OwnerDraw = true;
            this.lvProgress.Size = new System.Drawing.Size(856, 473);
            this.lvProgress.SmallImageList = this.imageList;
            this.lvProgress.TabIndex = 0;
            this.lvProgress.UseCompatibleStateImageBehavior = false;
            this.lvProgress.View = System.Windows.Forms.View.Details;
            this.lvProgress.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvProgress_DrawSubItem);
            // 
            // Stage
            // 
            this.Stage.Text = "Stage";
            this.Stage.Width = 400;
            // 
            // Result
            // 
            this.Result.Text = "";
            this.Result.Width = 18;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Reason";
            this.columnHeader6.Width = 400;
            // 
            // openDialog
            // 
            this.openDialog.Filter = "DLIS Files|*.dlis;*.dls;*.tap;*.tif;*.dlis*|All Files|*.*";
            this.openDialog.Multiselect = true;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.ReshowDelay = 100;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // comboBoxLoadHeaderParameters
            // 
            this.comboBoxLoadHeaderParameters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLoadHeaderParameters.FormattingEnabled = true;
            this.comboBoxLoadHeaderParameters.Items.AddRange(new object[] {
            "Underwrite",
            "Overwrite"});
            this.comboBoxLoadHeaderParameters.Location = new System.Drawing.Point(125, 198);
            this.comboBoxLoadHeaderParameters.Name = "comboBoxLoadHeaderParameters";
            this.comboBoxLoadHeaderParameters.Size = new System.Drawing.Size(121, 21);
            this.comboBoxLoadHeaderParameters.TabIndex = 8;
            // 
            // ImportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.page1);
            this.Controls.Add(this.page3);
            this.Controls.Add(this.page2);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ImportWizard";
            this.Size = new System.Drawing.Size(875, 564);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportWizard_HelpRequested);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.page1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.cmsTabs.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tcData.ResumeLayout(false);
            this.tpData.ResumeLayout(false);
            this.tpData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgCurves)).EndInit();
            this.cmsGrid.ResumeLayout(false);
            this.tpOptions.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRun)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.page2.ResumeLayout(false);
            this.page3.ResumeLayout(false);
            this.page3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel page1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private FilePanel filePanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Panel panel4;
        private InfoPanel infoPanel;
        private System.Windows.Forms.Panel page2;
        private System.Windows.Forms.Panel page3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ContextMenuStrip cmsTabs;
        private System.Windows.Forms.ToolStripMenuItem mnuRemoveSelected;
        private System.Windows.Forms.ToolStripMenuItem mnuBrowseFile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions1;
        private System.Windows.Forms.ContextMenuStrip cmsGrid;
        private System.Windows.Forms.ToolStripMenuItem mnuSet;
        private System.Windows.Forms.ToolStripMenuItem mnuLoad;
        private System.Windows.Forms.ToolStripMenuItem mnuNoLoad;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuUnits;
        private System.Windows.Forms.ToolStripMenuItem mnuType;
        private System.Windows.Forms.ToolStripMenuItem mnuLoadSet;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuFrameOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions2;
        private System.Windows.Forms.OpenFileDialog openDialog;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView lvProgress;
        private System.Windows.Forms.ColumnHeader Stage;
        private System.Windows.Forms.ColumnHeader Result;
        private System.Windows.Forms.TabControl tcData;
        private System.Windows.Forms.TabPage tpData;
        private System.Windows.Forms.Label lblWellUnit;
        private System.Windows.Forms.ComboBox cbRefDepthCurve;
        private System.Windows.Forms.Label label1;
        private ViewGrid vgCurves;
        private MaskCombo cbFilter;
        private System.Windows.Forms.Button btnEditSets;
        private System.Windows.Forms.Button btnWellManager;
        private WellComboBox cbWell;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tpOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuCurveStep;
        private System.Windows.Forms.ToolStripMenuItem mnuCurveStep1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox edtPrefix;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.CheckBox cbUseFrames;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbCurveStep;
        private System.Windows.Forms.Button btnAddPair;
        private System.Windows.Forms.ComboBox cbLoadSet;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListView lvSteps;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbIgnore;
        private System.Windows.Forms.RadioButton rbAddSuffix;
        private System.Windows.Forms.RadioButton rbOverwriteMatching;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbExtendSet;
        private System.Windows.Forms.CheckBox cbExtendWell;
        private System.Windows.Forms.CheckBox cbLoadParams;
        private System.Windows.Forms.CheckBox cbLoadHiResAsArray;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.NumericUpDown nudRun;
        private System.Windows.Forms.RadioButton rbRun;
        private System.Windows.Forms.RadioButton rbRunFromFile;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ListView lvInfo;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.Label label_Status;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectNone;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInvertSelection;
        private System.Windows.Forms.TextBox textSuffixName;
        private System.Windows.Forms.TextBox textPrefixName;
        private System.Windows.Forms.Label lblAddToCurveName;
        private System.Windows.Forms.Label lblSuffixName;
        private System.Windows.Forms.Label lblPrefixName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuExportParameters;
        private System.Windows.Forms.SaveFileDialog saveDialog;
        private System.Windows.Forms.CheckBox cbShowInfoPanel;
        private System.Windows.Forms.CheckBox cbShowFilePanel;
        private System.Windows.Forms.ToolStripMenuItem mnuApplyLoadSelectionsToCheckedRuns;
        private System.Windows.Forms.Button btnMask;
        private System.Windows.Forms.CheckBox cbUseSource;
        private System.Windows.Forms.CheckBox chkUseUnderscore;
        protected System.Windows.Forms.Label lblUseUnderscore;
        private System.Windows.Forms.Button AutoDetectImgTools;
        private System.Windows.Forms.ComboBox comboBoxLoadHeaderParameters;
    }
}
