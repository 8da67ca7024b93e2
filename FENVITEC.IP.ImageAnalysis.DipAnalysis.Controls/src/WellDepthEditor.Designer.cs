namespace FENVITEC.IP.ImageAnalysis.DipAnalysis.Controls
{
    partial class WellDepthEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WellDepthEditor));
            this.groupScrolling = new System.Windows.Forms.GroupBox();
            this.rbDataInPlot = new System.Windows.Forms.RadioButton();
            this.panelDepthRange = new System.Windows.Forms.Panel();
            this.lblBottomUnits = new System.Windows.Forms.Label();
            this.lblTopUnits = new System.Windows.Forms.Label();
            this.nupBottomDepth = new System.Windows.Forms.NumericUpDown();
            this.lblBottomDepth = new System.Windows.Forms.Label();
            this.nupTopDepth = new System.Windows.Forms.NumericUpDown();
            this.lblTopDepth = new System.Windows.Forms.Label();
            this.panelZoneSelector = new System.Windows.Forms.Panel();
            this.listZones = new FENVITEC.IP.UI.WinForms.Components.ListViews.ZoneListView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unselectALlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.rbSpecifiedZone = new System.Windows.Forms.RadioButton();
            this.rbSpecifiedRange = new System.Windows.Forms.RadioButton();
            this.lblWellDepths = new System.Windows.Forms.Label();
            this.comboWell = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.WellComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.comboZoneSet = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.ZoneSetComboBox();
            this.groupScrolling.SuspendLayout();
            this.panelDepthRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupBottomDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTopDepth)).BeginInit();
            this.panelZoneSelector.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupScrolling
            // 
            this.groupScrolling.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupScrolling.Controls.Add(this.rbDataInPlot);
            this.groupScrolling.Controls.Add(this.panelDepthRange);
            this.groupScrolling.Controls.Add(this.panelZoneSelector);
            this.groupScrolling.Controls.Add(this.rbSpecifiedZone);
            this.groupScrolling.Controls.Add(this.rbSpecifiedRange);
            this.groupScrolling.Location = new System.Drawing.Point(3, 57);
            this.groupScrolling.Name = "groupScrolling";
            this.groupScrolling.Size = new System.Drawing.Size(377, 273);
            this.groupScrolling.TabIndex = 1;
            this.groupScrolling.TabStop = false;
            this.groupScrolling.Text = "Depth";
            // 
            // rbDataInPlot
            // 
            this.rbDataInPlot.AutoSize = true;
            this.rbDataInPlot.Location = new System.Drawing.Point(12, 19);
            this.rbDataInPlot.Name = "rbDataInPlot";
            this.rbDataInPlot.Size = new System.Drawing.Size(155, 17);
            this.rbDataInPlot.TabIndex = 0;
            this.rbDataInPlot.TabStop = true;
            this.rbDataInPlot.Tag = "MiniPlotDisable";
            this.rbDataInPlot.Text = "Show data displayed in Plot";
            this.rbDataInPlot.UseVisualStyleBackColor = true;
            this.rbDataInPlot.CheckedChanged += new System.EventHandler(this.RefreshControlStates);
            // 
            // panelDepthRange
            // 
            this.panelDepthRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDepthRange.Controls.Add(this.lblBottomUnits);
            this.panelDepthRange.Controls.Add(this.lblTopUnits);
            this.panelDepthRange.Controls.Add(this.nupBottomDepth);
            this.panelDepthRange.Controls.Add(this.lblBottomDepth);
            this.panelDepthRange.Controls.Add(this.nupTopDepth);
            this.panelDepthRange.Controls.Add(this.lblTopDepth);
            this.panelDepthRange.Location = new System.Drawing.Point(61, 57);
            this.panelDepthRange.Name = "panelDepthRange";
            this.panelDepthRange.Size = new System.Drawing.Size(301, 57);
            this.panelDepthRange.TabIndex = 2;
            // 
            // lblBottomUnits
            // 
            this.lblBottomUnits.AutoSize = true;
            this.lblBottomUnits.Location = new System.Drawing.Point(138, 37);
            this.lblBottomUnits.Name = "lblBottomUnits";
            this.lblBottomUnits.Size = new System.Drawing.Size(55, 13);
            this.lblBottomUnits.TabIndex = 5;
            this.lblBottomUnits.Text = "Well Units";
            // 
            // lblTopUnits
            // 
            this.lblTopUnits.AutoSize = true;
            this.lblTopUnits.Location = new System.Drawing.Point(138, 10);
            this.lblTopUnits.Name = "lblTopUnits";
            this.lblTopUnits.Size = new System.Drawing.Size(55, 13);
            this.lblTopUnits.TabIndex = 2;
            this.lblTopUnits.Text = "Well Units";
            // 
            // nupBottomDepth
            // 
            this.nupBottomDepth.DecimalPlaces = 1;
            this.nupBottomDepth.Location = new System.Drawing.Point(60, 35);
            this.nupBottomDepth.Name = "nupBottomDepth";
            this.nupBottomDepth.Size = new System.Drawing.Size(72, 20);
            this.nupBottomDepth.TabIndex = 4;
            this.nupBottomDepth.Validating += new System.ComponentModel.CancelEventHandler(this.nupBottomDepth_Validating);
            // 
            // lblBottomDepth
            // 
            this.lblBottomDepth.AutoSize = true;
            this.lblBottomDepth.Location = new System.Drawing.Point(13, 37);
            this.lblBottomDepth.Name = "lblBottomDepth";
            this.lblBottomDepth.Size = new System.Drawing.Size(40, 13);
            this.lblBottomDepth.TabIndex = 3;
            this.lblBottomDepth.Text = "Bottom";
            // 
            // nupTopDepth
            // 
            this.nupTopDepth.DecimalPlaces = 1;
            this.nupTopDepth.Location = new System.Drawing.Point(60, 8);
            this.nupTopDepth.Name = "nupTopDepth";
            this.nupTopDepth.Size = new System.Drawing.Size(72, 20);
            this.nupTopDepth.TabIndex = 1;
            this.nupTopDepth.Validating += new System.ComponentModel.CancelEventHandler(this.nupTopDepth_Validating);
            // 
            // lblTopDepth
            // 
            this.lblTopDepth.AutoSize = true;
            this.lblTopDepth.Location = new System.Drawing.Point(28, 10);
            this.lblTopDepth.Name = "lblTopDepth";
            this.lblTopDepth.Size = new System.Drawing.Size(26, 13);
            this.lblTopDepth.TabIndex = 0;
            this.lblTopDepth.Text = "Top";
            // 
            // panelZoneSelector
            // 
            this.panelZoneSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelZoneSelector.Controls.Add(this.listZones);
            this.panelZoneSelector.Controls.Add(this.label2);
            this.errorProvider.SetIconAlignment(this.panelZoneSelector, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.panelZoneSelector.Location = new System.Drawing.Point(61, 138);
            this.panelZoneSelector.Name = "panelZoneSelector";
            this.panelZoneSelector.Size = new System.Drawing.Size(301, 129);
            this.panelZoneSelector.TabIndex = 4;
            this.panelZoneSelector.Tag = "MiniPlotDisable";
            // 
            // listZones
            // 
            this.listZones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listZones.CheckBoxes = true;
            this.listZones.ContextMenuStrip = this.contextMenuStrip;
            this.listZones.FullRowSelect = true;
            this.listZones.Location = new System.Drawing.Point(60, 3);
            this.listZones.Name = "listZones";
            this.listZones.OwnerDraw = true;
            this.listZones.SelectedZoneNames = ((System.Collections.Generic.List<string>)(resources.GetObject("listZones.SelectedZoneNames")));
            this.listZones.Size = new System.Drawing.Size(238, 123);
            this.listZones.TabIndex = 1;
            this.listZones.UseCompatibleStateImageBehavior = false;
            this.listZones.View = System.Windows.Forms.View.Details;
            this.listZones.ZoneSet = null;
            this.listZones.Validating += new System.ComponentModel.CancelEventHandler(this.listZones_Validating);
            this.listZones.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listZones_ItemChecked);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.unselectALlToolStripMenuItem,
            this.invertSelectionToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(162, 70);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // unselectALlToolStripMenuItem
            // 
            this.unselectALlToolStripMenuItem.Name = "unselectALlToolStripMenuItem";
            this.unselectALlToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.unselectALlToolStripMenuItem.Text = "Clear All";
            this.unselectALlToolStripMenuItem.Click += new System.EventHandler(this.unselectAllToolStripMenuItem_Click);
            // 
            // invertSelectionToolStripMenuItem
            // 
            this.invertSelectionToolStripMenuItem.Name = "invertSelectionToolStripMenuItem";
            this.invertSelectionToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.invertSelectionToolStripMenuItem.Text = "Invert Selection";
            this.invertSelectionToolStripMenuItem.Click += new System.EventHandler(this.invertSelectionToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Zones";
            // 
            // rbSpecifiedZone
            // 
            this.rbSpecifiedZone.AutoSize = true;
            this.rbSpecifiedZone.Location = new System.Drawing.Point(12, 120);
            this.rbSpecifiedZone.Name = "rbSpecifiedZone";
            this.rbSpecifiedZone.Size = new System.Drawing.Size(94, 17);
            this.rbSpecifiedZone.TabIndex = 3;
            this.rbSpecifiedZone.TabStop = true;
            this.rbSpecifiedZone.Tag = "MiniPlotDisable";
            this.rbSpecifiedZone.Text = "Show by Zone";
            this.rbSpecifiedZone.UseVisualStyleBackColor = true;
            this.rbSpecifiedZone.CheckedChanged += new System.EventHandler(this.RefreshControlStates);
            // 
            // rbSpecifiedRange
            // 
            this.rbSpecifiedRange.AutoSize = true;
            this.rbSpecifiedRange.Location = new System.Drawing.Point(12, 42);
            this.rbSpecifiedRange.Name = "rbSpecifiedRange";
            this.rbSpecifiedRange.Size = new System.Drawing.Size(127, 17);
            this.rbSpecifiedRange.TabIndex = 1;
            this.rbSpecifiedRange.TabStop = true;
            this.rbSpecifiedRange.Text = "Show specified range";
            this.rbSpecifiedRange.UseVisualStyleBackColor = true;
            this.rbSpecifiedRange.CheckedChanged += new System.EventHandler(this.RefreshControlStates);
            // 
            // lblWellDepths
            // 
            this.lblWellDepths.AutoSize = true;
            this.lblWellDepths.Location = new System.Drawing.Point(231, 6);
            this.lblWellDepths.Name = "lblWellDepths";
            this.lblWellDepths.Size = new System.Drawing.Size(106, 13);
            this.lblWellDepths.TabIndex = 2;
            this.lblWellDepths.Text = "Well Depth Summary";
            // 
            // comboWell
            // 
            this.comboWell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWell.FormattingEnabled = true;
            this.comboWell.Location = new System.Drawing.Point(64, 3);
            this.comboWell.Name = "comboWell";
            this.comboWell.Size = new System.Drawing.Size(161, 21);
            this.comboWell.TabIndex = 1;
            this.comboWell.Tag = "MiniPlotDisable";
            this.comboWell.SelectedIndexChanged += new System.EventHandler(this.comboWell_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Well";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Zone Set";
            // 
            // comboZoneSet
            // 
            this.comboZoneSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboZoneSet.FormattingEnabled = true;
            this.comboZoneSet.Location = new System.Drawing.Point(64, 30);
            this.comboZoneSet.Name = "comboZoneSet";
            this.comboZoneSet.Size = new System.Drawing.Size(161, 21);
            this.comboZoneSet.TabIndex = 4;
            this.comboZoneSet.SelectedIndexChanged += new System.EventHandler(this.comboZoneSet_SelectedIndexChanged);
            // 
            // WellDepthEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboZoneSet);
            this.Controls.Add(this.lblWellDepths);
            this.Controls.Add(this.comboWell);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupScrolling);
            this.Name = "WellDepthEditor";
            this.Size = new System.Drawing.Size(383, 333);
            this.groupScrolling.ResumeLayout(false);
            this.groupScrolling.PerformLayout();
            this.panelDepthRange.ResumeLayout(false);
            this.panelDepthRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupBottomDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTopDepth)).EndInit();
            this.panelZoneSelector.ResumeLayout(false);
            this.panelZoneSelector.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupScrolling;
        private System.Windows.Forms.Panel panelDepthRange;
        private System.Windows.Forms.Label lblBottomUnits;
        private System.Windows.Forms.Label lblTopUnits;
        private System.Windows.Forms.NumericUpDown nupBottomDepth;
        private System.Windows.Forms.Label lblBottomDepth;
        private System.Windows.Forms.NumericUpDown nupTopDepth;
        private System.Windows.Forms.Label lblTopDepth;
        private System.Windows.Forms.Panel panelZoneSelector;
        private FENVITEC.IP.UI.WinForms.Components.ListViews.ZoneListView listZones;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblWellDepths;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.WellComboBox comboWell;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unselectALlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invertSelectionToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.ZoneSetComboBox comboZoneSet;
        protected System.Windows.Forms.RadioButton rbDataInPlot;
        protected System.Windows.Forms.RadioButton rbSpecifiedZone;
        protected System.Windows.Forms.RadioButton rbSpecifiedRange;
    }
}
