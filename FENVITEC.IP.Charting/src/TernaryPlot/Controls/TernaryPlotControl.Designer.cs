namespace FENVITEC.IP.Charting.TernaryPlot.Controls
{
    partial class TernaryPlotControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            UnsubscribeFromEvents();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ternaryToolStrip = new System.Windows.Forms.ToolStrip();
            this.clearBtn = new System.Windows.Forms.ToolStripButton();
            this.openBtn = new System.Windows.Forms.ToolStripSplitButton();
            this.loadFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFormatActiveWellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.printBtn = new System.Windows.Forms.ToolStripButton();
            this.saveImageBtn = new System.Windows.Forms.ToolStripButton();
            this.copyBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.zonesBtn = new System.Windows.Forms.ToolStripButton();
            this.showOverlayEditorToolsBtn = new System.Windows.Forms.ToolStripButton();
            this.createTextCurveBtn = new System.Windows.Forms.ToolStripButton();
            this.helpBtn = new System.Windows.Forms.ToolStripButton();
            this.ternaryStatusStrip = new System.Windows.Forms.StatusStrip();
            this.ternaryPlotStatusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.pointColourModeDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.ternaryPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.plotZonesSplitContainer = new System.Windows.Forms.SplitContainer();
            this.plotPicBox = new System.Windows.Forms.PictureBox();
            this.ternaryZoneSelector = new FENVITEC.IP.UI.WinForms.Components.ZoneSelector.ZoneSelector();
            this.overlayEditorToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.newOverlayBtn = new System.Windows.Forms.ToolStripButton();
            this.importOverlayBtn = new System.Windows.Forms.ToolStripButton();
            this.exportOverlayBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.beginAreaBtn = new System.Windows.Forms.ToolStripButton();
            this.endAreaBtn = new System.Windows.Forms.ToolStripButton();
            this.cancelAreaBtn = new System.Windows.Forms.ToolStripButton();
            this.undoPointBtn = new System.Windows.Forms.ToolStripButton();
            this.redoPointBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.editAreasBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.removeAreasBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.overlaySettingsBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.overlaySnapToGridMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ternaryToolStrip.SuspendLayout();
            this.ternaryStatusStrip.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.plotZonesSplitContainer.Panel1.SuspendLayout();
            this.plotZonesSplitContainer.Panel2.SuspendLayout();
            this.plotZonesSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plotPicBox)).BeginInit();
            this.overlayEditorToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ternaryToolStrip
            // 
            this.ternaryToolStrip.AutoSize = false;
            this.ternaryToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.ternaryToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ternaryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearBtn,
            this.openBtn,
            this.saveBtn,
            this.toolStripSeparator2,
            this.printBtn,
            this.saveImageBtn,
            this.copyBtn,
            this.toolStripSeparator1,
            this.settingsBtn,
            this.toolStripSeparator3,
            this.zonesBtn,
            this.showOverlayEditorToolsBtn,
            this.createTextCurveBtn,
            this.helpBtn});
            this.ternaryToolStrip.Location = new System.Drawing.Point(0, 0);
            this.ternaryToolStrip.Name = "ternaryToolStrip";
            this.ternaryToolStrip.Size = new System.Drawing.Size(578, 25);
            this.ternaryToolStrip.Stretch = true;
            this.ternaryToolStrip.TabIndex = 1;
            this.ternaryToolStrip.Text = "toolStrip1";
            // 
            // clearBtn
            // 
            this.clearBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.clearBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.New;
            this.clearBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Size = new System.Drawing.Size(23, 22);
            this.clearBtn.Text = "Clear";
            this.clearBtn.Click += new System.EventHandler(this.clearBtn_Click);
            // 
            // openBtn
            // 
            this.openBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFormatToolStripMenuItem,
            this.loadFormatActiveWellToolStripMenuItem});
            this.openBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.OpenFormat;
            this.openBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openBtn.Name = "openBtn";
            this.openBtn.Size = new System.Drawing.Size(32, 22);
            this.openBtn.Text = "Open";
            this.openBtn.ButtonClick += new System.EventHandler(this.loadFormatToolStripMenuItem_Click);
            // 
            // loadFormatToolStripMenuItem
            // 
            this.loadFormatToolStripMenuItem.Name = "loadFormatToolStripMenuItem";
            this.loadFormatToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.loadFormatToolStripMenuItem.Text = "Load Format";
            this.loadFormatToolStripMenuItem.Click += new System.EventHandler(this.loadFormatToolStripMenuItem_Click);
            // 
            // loadFormatActiveWellToolStripMenuItem
            // 
            this.loadFormatActiveWellToolStripMenuItem.Name = "loadFormatActiveWellToolStripMenuItem";
            this.loadFormatActiveWellToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.loadFormatActiveWellToolStripMenuItem.Text = "Load Format (Active Well)";
            this.loadFormatActiveWellToolStripMenuItem.Click += new System.EventHandler(this.loadFormatActiveWellToolStripMenuItem_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Save;
            this.saveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(23, 22);
            this.saveBtn.Text = "Save";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // printBtn
            // 
            this.printBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Print;
            this.printBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(23, 22);
            this.printBtn.Text = "Print";
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // saveImageBtn
            // 
            this.saveImageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveImageBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.SaveAsImage;
            this.saveImageBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveImageBtn.Name = "saveImageBtn";
            this.saveImageBtn.Size = new System.Drawing.Size(23, 22);
            this.saveImageBtn.Text = "Save Image";
            this.saveImageBtn.Click += new System.EventHandler(this.saveImageBtn_Click);
            // 
            // copyBtn
            // 
            this.copyBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Copy;
            this.copyBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyBtn.Name = "copyBtn";
            this.copyBtn.Size = new System.Drawing.Size(23, 22);
            this.copyBtn.Text = "Copy";
            this.copyBtn.Click += new System.EventHandler(this.copyBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // settingsBtn
            // 
            this.settingsBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.EditSettings;
            this.settingsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.settingsBtn.Name = "settingsBtn";
            this.settingsBtn.Size = new System.Drawing.Size(88, 22);
            this.settingsBtn.Text = "&Edit Format";
            this.settingsBtn.Click += new System.EventHandler(this.settingsBtn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // zonesBtn
            // 
            this.zonesBtn.CheckOnClick = true;
            this.zonesBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zonesBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.ZoneEdit;
            this.zonesBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zonesBtn.Name = "zonesBtn";
            this.zonesBtn.Size = new System.Drawing.Size(23, 22);
            this.zonesBtn.Text = "Display Zone List";
            this.zonesBtn.Click += new System.EventHandler(this.zonesBtn_Click);
            // 
            // showOverlayEditorToolsBtn
            // 
            this.showOverlayEditorToolsBtn.CheckOnClick = true;
            this.showOverlayEditorToolsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showOverlayEditorToolsBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.TernaryOverlay;
            this.showOverlayEditorToolsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showOverlayEditorToolsBtn.Name = "showOverlayEditorToolsBtn";
            this.showOverlayEditorToolsBtn.Size = new System.Drawing.Size(23, 22);
            this.showOverlayEditorToolsBtn.Text = "Overlay Editor";
            this.showOverlayEditorToolsBtn.Click += new System.EventHandler(this.showOverlayEditorToolsBtn_Click);
            // 
            // helpBtn
            // 
            this.helpBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.helpBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Help;
            this.helpBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(23, 22);
            this.helpBtn.Text = "Help";
            this.helpBtn.ToolTipText = "Show Help";
            this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
            // 
            // ternaryStatusStrip
            // 
            this.ternaryStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ternaryPlotStatusInfo,
            this.pointColourModeDropDown});
            this.ternaryStatusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.ternaryStatusStrip.Location = new System.Drawing.Point(0, 430);
            this.ternaryStatusStrip.Name = "ternaryStatusStrip";
            this.ternaryStatusStrip.Size = new System.Drawing.Size(578, 22);
            this.ternaryStatusStrip.TabIndex = 2;
            this.ternaryStatusStrip.Text = "ternaryStatusStrip";
            // 
            // ternaryPlotStatusInfo
            // 
            this.ternaryPlotStatusInfo.Name = "ternaryPlotStatusInfo";
            this.ternaryPlotStatusInfo.Size = new System.Drawing.Size(73, 17);
            this.ternaryPlotStatusInfo.Text = "No plot data";
            // 
            // pointColourModeDropDown
            // 
            this.pointColourModeDropDown.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.pointColourModeDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pointColourModeDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pointColourModeDropDown.Name = "pointColourModeDropDown";
            this.pointColourModeDropDown.Size = new System.Drawing.Size(43, 20);
            this.pointColourModeDropDown.Text = "Well";
            // 
            // ternaryPrintDocument
            // 
            this.ternaryPrintDocument.DocumentName = "Ternary Plot";
            this.ternaryPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ternaryPrintDocument_PrintPage);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.plotZonesSplitContainer);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(578, 380);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(578, 430);
            this.toolStripContainer1.TabIndex = 3;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.ternaryToolStrip);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.overlayEditorToolStrip);
            // 
            // plotZonesSplitContainer
            // 
            this.plotZonesSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotZonesSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.plotZonesSplitContainer.Name = "plotZonesSplitContainer";
            // 
            // plotZonesSplitContainer.Panel1
            // 
            this.plotZonesSplitContainer.Panel1.Controls.Add(this.plotPicBox);
            this.plotZonesSplitContainer.Panel1MinSize = 300;
            // 
            // plotZonesSplitContainer.Panel2
            // 
            this.plotZonesSplitContainer.Panel2.Controls.Add(this.ternaryZoneSelector);
            this.plotZonesSplitContainer.Panel2Collapsed = true;
            this.plotZonesSplitContainer.Size = new System.Drawing.Size(578, 380);
            this.plotZonesSplitContainer.SplitterDistance = 424;
            this.plotZonesSplitContainer.TabIndex = 2;
            this.plotZonesSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.plotZonesSplitContainer_SplitterMoved);
            // 
            // plotPicBox
            // 
            this.plotPicBox.BackColor = System.Drawing.Color.White;
            this.plotPicBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotPicBox.Location = new System.Drawing.Point(0, 0);
            this.plotPicBox.Name = "plotPicBox";
            this.plotPicBox.Size = new System.Drawing.Size(578, 380);
            this.plotPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.plotPicBox.TabIndex = 0;
            this.plotPicBox.TabStop = false;
            this.plotPicBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.plotPicBox_MouseClick);
            this.plotPicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.plotPicBox_MouseMove);
            // 
            // ternaryZoneSelector
            // 
            this.ternaryZoneSelector.AllowSingleMultiZoneToggle = true;
            this.ternaryZoneSelector.AllZoneCheckBox = true;
            this.ternaryZoneSelector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ternaryZoneSelector.DisplayWellColor = false;
            this.ternaryZoneSelector.DisplayWellSelectActive = false;
            this.ternaryZoneSelector.DisplayWellShading = true;
            this.ternaryZoneSelector.DisplayWellSymbols = false;
            this.ternaryZoneSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ternaryZoneSelector.Location = new System.Drawing.Point(0, 0);
            this.ternaryZoneSelector.Mode = FENVITEC.IP.UI.WinForms.Components.ZoneSelector.ZoneSelectorMode.NoZoneNoSpreadsheet;
            this.ternaryZoneSelector.MultiZone = true;
            this.ternaryZoneSelector.Name = "ternaryZoneSelector";
            this.ternaryZoneSelector.PreventActiveZoneChange = false;
            this.ternaryZoneSelector.SelectWhenActive = false;
            this.ternaryZoneSelector.ShowCumulativeSetLabel = true;
            this.ternaryZoneSelector.Size = new System.Drawing.Size(25, 100);
            this.ternaryZoneSelector.TabIndex = 1;
            this.ternaryZoneSelector.VisibilityChanged += new System.EventHandler<FENVITEC.IP.UI.WinForms.Components.ZoneSelector.DataSourceEventArgs>(this.ternaryZoneSelector_VisibilityChanged);
            // 
            // overlayEditorToolStrip
            // 
            this.overlayEditorToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.overlayEditorToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.overlayEditorToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.newOverlayBtn,
            this.importOverlayBtn,
            this.exportOverlayBtn,
            this.toolStripSeparator4,
            this.beginAreaBtn,
            this.endAreaBtn,
            this.cancelAreaBtn,
            this.undoPointBtn,
            this.redoPointBtn,
            this.toolStripSeparator6,
            this.editAreasBtn,
            this.removeAreasBtn,
            this.toolStripSeparator5,
            this.overlaySettingsBtn});
            this.overlayEditorToolStrip.Location = new System.Drawing.Point(3, 25);
            this.overlayEditorToolStrip.Name = "overlayEditorToolStrip";
            this.overlayEditorToolStrip.Size = new System.Drawing.Size(292, 25);
            this.overlayEditorToolStrip.TabIndex = 2;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 22);
            // 
            // createTextCurveBtn
            // 
            this.createTextCurveBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createTextCurveBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.CreateCurve;
            this.createTextCurveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.createTextCurveBtn.Name = "createTextCurveBtn";
            this.createTextCurveBtn.Size = new System.Drawing.Size(23, 22);
            this.createTextCurveBtn.Text = "Create Text Curve From Overlay";
            this.createTextCurveBtn.Click += new System.EventHandler(this.createTextCurveBtn_Click);
            // 
            // newOverlayBtn
            // 
            this.newOverlayBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newOverlayBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.NewOverlay;
            this.newOverlayBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newOverlayBtn.Name = "newOverlayBtn";
            this.newOverlayBtn.Size = new System.Drawing.Size(23, 22);
            this.newOverlayBtn.Text = "New";
            this.newOverlayBtn.ToolTipText = "New Overlay";
            this.newOverlayBtn.Click += new System.EventHandler(this.newOverlayBtn_Click);
            // 
            // importOverlayBtn
            // 
            this.importOverlayBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.importOverlayBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.OpenOverlay;
            this.importOverlayBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.importOverlayBtn.Name = "importOverlayBtn";
            this.importOverlayBtn.Size = new System.Drawing.Size(23, 22);
            this.importOverlayBtn.Text = "Import";
            this.importOverlayBtn.ToolTipText = "Import Overlay";
            this.importOverlayBtn.Click += new System.EventHandler(this.importOverlayBtn_Click);
            // 
            // exportOverlayBtn
            // 
            this.exportOverlayBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportOverlayBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.SaveOverlay;
            this.exportOverlayBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportOverlayBtn.Name = "exportOverlayBtn";
            this.exportOverlayBtn.Size = new System.Drawing.Size(23, 22);
            this.exportOverlayBtn.Text = "Export";
            this.exportOverlayBtn.ToolTipText = "Export Overlay";
            this.exportOverlayBtn.Click += new System.EventHandler(this.exportOverlayBtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // beginAreaBtn
            // 
            this.beginAreaBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.beginAreaBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Start;
            this.beginAreaBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.beginAreaBtn.Name = "beginAreaBtn";
            this.beginAreaBtn.Size = new System.Drawing.Size(23, 22);
            this.beginAreaBtn.Text = "Begin";
            this.beginAreaBtn.ToolTipText = "Begin New Area";
            this.beginAreaBtn.Click += new System.EventHandler(this.beginAreaBtn_Click);
            // 
            // endAreaBtn
            // 
            this.endAreaBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.endAreaBtn.Enabled = false;
            this.endAreaBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Stop;
            this.endAreaBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.endAreaBtn.Name = "endAreaBtn";
            this.endAreaBtn.Size = new System.Drawing.Size(23, 22);
            this.endAreaBtn.Text = "End";
            this.endAreaBtn.ToolTipText = "End Area Edit";
            this.endAreaBtn.Click += new System.EventHandler(this.endAreaBtn_Click);
            // 
            // cancelAreaBtn
            // 
            this.cancelAreaBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cancelAreaBtn.Enabled = false;
            this.cancelAreaBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Cancel;
            this.cancelAreaBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cancelAreaBtn.Name = "cancelAreaBtn";
            this.cancelAreaBtn.Size = new System.Drawing.Size(23, 22);
            this.cancelAreaBtn.Text = "Cancel";
            this.cancelAreaBtn.ToolTipText = "Cancel Area Edit";
            this.cancelAreaBtn.Click += new System.EventHandler(this.cancelAreaBtn_Click);
            // 
            // undoPointBtn
            // 
            this.undoPointBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoPointBtn.Enabled = false;
            this.undoPointBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Undo;
            this.undoPointBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.undoPointBtn.Name = "undoPointBtn";
            this.undoPointBtn.Size = new System.Drawing.Size(23, 22);
            this.undoPointBtn.Text = "Undo";
            this.undoPointBtn.ToolTipText = "Undo Point";
            this.undoPointBtn.Click += new System.EventHandler(this.undoPointBtn_Click);
            // 
            // redoPointBtn
            // 
            this.redoPointBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.redoPointBtn.Enabled = false;
            this.redoPointBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Redo;
            this.redoPointBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.redoPointBtn.Name = "redoPointBtn";
            this.redoPointBtn.Size = new System.Drawing.Size(23, 22);
            this.redoPointBtn.Text = "Redo";
            this.redoPointBtn.ToolTipText = "Redo Point";
            this.redoPointBtn.Click += new System.EventHandler(this.redoPointBtn_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // editAreasBtn
            // 
            this.editAreasBtn.AutoToolTip = false;
            this.editAreasBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editAreasBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Edit;
            this.editAreasBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editAreasBtn.Name = "editAreasBtn";
            this.editAreasBtn.Size = new System.Drawing.Size(29, 22);
            this.editAreasBtn.Text = "Edit";
            this.editAreasBtn.ToolTipText = "Edit Area";
            // 
            // removeAreasBtn
            // 
            this.removeAreasBtn.AutoToolTip = false;
            this.removeAreasBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeAreasBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Remove;
            this.removeAreasBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeAreasBtn.Name = "removeAreasBtn";
            this.removeAreasBtn.Size = new System.Drawing.Size(29, 22);
            this.removeAreasBtn.Text = "Remove";
            this.removeAreasBtn.ToolTipText = "Remove Area";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // overlaySettingsBtn
            // 
            this.overlaySettingsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.overlaySettingsBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.overlaySnapToGridMenuItem});
            this.overlaySettingsBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.QuickSettings;
            this.overlaySettingsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.overlaySettingsBtn.Name = "overlaySettingsBtn";
            this.overlaySettingsBtn.Size = new System.Drawing.Size(29, 22);
            this.overlaySettingsBtn.Text = "Settings";
            this.overlaySettingsBtn.ToolTipText = "Overlay Settings";
            // 
            // overlaySnapToGridMenuItem
            // 
            this.overlaySnapToGridMenuItem.CheckOnClick = true;
            this.overlaySnapToGridMenuItem.Name = "overlaySnapToGridMenuItem";
            this.overlaySnapToGridMenuItem.Size = new System.Drawing.Size(139, 22);
            this.overlaySnapToGridMenuItem.Text = "Snap to Grid";
            // 
            // TernaryPlotControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.ternaryStatusStrip);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(150, 150);
            this.Name = "TernaryPlotControl";
            this.Size = new System.Drawing.Size(578, 452);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.TernaryPlotControl_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.TernaryPlotControl_DragOver);
            this.ternaryToolStrip.ResumeLayout(false);
            this.ternaryToolStrip.PerformLayout();
            this.ternaryStatusStrip.ResumeLayout(false);
            this.ternaryStatusStrip.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.plotZonesSplitContainer.Panel1.ResumeLayout(false);
            this.plotZonesSplitContainer.Panel2.ResumeLayout(false);
            this.plotZonesSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.plotPicBox)).EndInit();
            this.overlayEditorToolStrip.ResumeLayout(false);
            this.overlayEditorToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox plotPicBox;
        private System.Windows.Forms.ToolStrip ternaryToolStrip;
        private System.Windows.Forms.ToolStripButton settingsBtn;
        private System.Windows.Forms.ToolStripButton copyBtn;
        private System.Windows.Forms.ToolStripButton saveImageBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.StatusStrip ternaryStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel ternaryPlotStatusInfo;
        private System.Windows.Forms.ToolStripButton saveBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSplitButton openBtn;
        private System.Windows.Forms.ToolStripButton printBtn;
        private System.Drawing.Printing.PrintDocument ternaryPrintDocument;
        private System.Windows.Forms.ToolStripButton clearBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton showOverlayEditorToolsBtn;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip overlayEditorToolStrip;
        private System.Windows.Forms.ToolStripButton beginAreaBtn;
        private System.Windows.Forms.ToolStripButton endAreaBtn;
        private System.Windows.Forms.ToolStripButton importOverlayBtn;
        private System.Windows.Forms.ToolStripButton exportOverlayBtn;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripDropDownButton overlaySettingsBtn;
        private System.Windows.Forms.ToolStripMenuItem overlaySnapToGridMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripDropDownButton editAreasBtn;
        private System.Windows.Forms.ToolStripDropDownButton removeAreasBtn;
        private System.Windows.Forms.ToolStripButton cancelAreaBtn;
        private System.Windows.Forms.ToolStripButton undoPointBtn;
        private System.Windows.Forms.ToolStripButton redoPointBtn;
        private System.Windows.Forms.ToolStripButton newOverlayBtn;
        private System.Windows.Forms.ToolStripButton helpBtn;
        private System.Windows.Forms.ToolStripMenuItem loadFormatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadFormatActiveWellToolStripMenuItem;
        private FENVITEC.IP.UI.WinForms.Components.ZoneSelector.ZoneSelector ternaryZoneSelector;
        private System.Windows.Forms.SplitContainer plotZonesSplitContainer;
        private System.Windows.Forms.ToolStripButton zonesBtn;
        private System.Windows.Forms.ToolStripDropDownButton pointColourModeDropDown;
        private System.Windows.Forms.ToolStripButton createTextCurveBtn;
    }
}
