namespace FENVITEC.IP.Charting.RosePlotCurve.Controls
{
	partial class RosePlotCurveInteractionSettingsEditor
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RosePlotCurveInteractionSettingsEditor));
			this.groupData = new System.Windows.Forms.GroupBox();
			this.rbPlotByZone = new System.Windows.Forms.RadioButton();
			this.resetTopDepthBtn = new System.Windows.Forms.Button();
			this.resetBottomDepthBtn = new System.Windows.Forms.Button();
			this.zonalDepthsLabel = new System.Windows.Forms.Label();
			this.intervalDepthsLabel = new System.Windows.Forms.Label();
			this.bottomDepthTextBox = new System.Windows.Forms.TextBox();
			this.topDepthTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.zoneSetComboBox = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.ZoneSetComboBox();
			this.zoneListView = new FENVITEC.IP.UI.WinForms.Components.ListViews.ZoneListView();
			this.rbPlotByRange = new System.Windows.Forms.RadioButton();
			this.scalarDepthInterval = new FENVITEC.IP.UI.WinForms.Components.ScalarControl();
			this.rbFreeScroll = new System.Windows.Forms.RadioButton();
			this.lblWellUnits = new System.Windows.Forms.Label();
			this.nupMaxDataLevels = new System.Windows.Forms.NumericUpDown();
			this.lblMaxDataLevels = new System.Windows.Forms.Label();
			this.nupTopDepth = new System.Windows.Forms.NumericUpDown();
			this.lblTopDepth = new System.Windows.Forms.Label();
			this.groupCurveSelect = new System.Windows.Forms.GroupBox();
			this.curveComboBox = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
			this.curveSetSelector = new FENVITEC.IP.UI.WinForms.Components.CurveSetSelectorButton();
			this.label1 = new System.Windows.Forms.Label();
			this.groupData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupMaxDataLevels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupTopDepth)).BeginInit();
			this.groupCurveSelect.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupData
			// 
			this.groupData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupData.Controls.Add(this.rbPlotByZone);
			this.groupData.Controls.Add(this.resetTopDepthBtn);
			this.groupData.Controls.Add(this.resetBottomDepthBtn);
			this.groupData.Controls.Add(this.zonalDepthsLabel);
			this.groupData.Controls.Add(this.intervalDepthsLabel);
			this.groupData.Controls.Add(this.bottomDepthTextBox);
			this.groupData.Controls.Add(this.topDepthTextBox);
			this.groupData.Controls.Add(this.label2);
			this.groupData.Controls.Add(this.label3);
			this.groupData.Controls.Add(this.zoneSetComboBox);
			this.groupData.Controls.Add(this.zoneListView);
			this.groupData.Controls.Add(this.rbPlotByRange);
			this.groupData.Controls.Add(this.scalarDepthInterval);
			this.groupData.Controls.Add(this.rbFreeScroll);
			this.groupData.Controls.Add(this.lblWellUnits);
			this.groupData.Controls.Add(this.nupMaxDataLevels);
			this.groupData.Controls.Add(this.lblMaxDataLevels);
			this.groupData.Controls.Add(this.nupTopDepth);
			this.groupData.Controls.Add(this.lblTopDepth);
			this.groupData.Location = new System.Drawing.Point(3, 59);
			this.groupData.Name = "groupData";
			this.groupData.Size = new System.Drawing.Size(394, 457);
			this.groupData.TabIndex = 6;
			this.groupData.TabStop = false;
			this.groupData.Text = "Scroll Interval/Depth Ranges";
			// 
			// rbPlotByZone
			// 
			this.rbPlotByZone.AutoSize = true;
			this.rbPlotByZone.Location = new System.Drawing.Point(24, 182);
			this.rbPlotByZone.Name = "rbPlotByZone";
			this.rbPlotByZone.Size = new System.Drawing.Size(123, 17);
			this.rbPlotByZone.TabIndex = 22;
			this.rbPlotByZone.TabStop = true;
			this.rbPlotByZone.Tag = "";
			this.rbPlotByZone.Text = "Show data by Zones";
			this.rbPlotByZone.UseVisualStyleBackColor = true;
			this.rbPlotByZone.CheckedChanged += new System.EventHandler(this.EnableDisableControls);
			// 
			// resetTopDepthBtn
			// 
			this.resetTopDepthBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Reset;
			this.resetTopDepthBtn.Location = new System.Drawing.Point(206, 137);
			this.resetTopDepthBtn.Name = "resetTopDepthBtn";
			this.resetTopDepthBtn.Size = new System.Drawing.Size(23, 23);
			this.resetTopDepthBtn.TabIndex = 21;
			this.resetTopDepthBtn.UseVisualStyleBackColor = true;
			this.resetTopDepthBtn.Click += new System.EventHandler(this.resetTopDepthBtn_Click);
			// 
			// resetBottomDepthBtn
			// 
			this.resetBottomDepthBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Reset;
			this.resetBottomDepthBtn.Location = new System.Drawing.Point(354, 138);
			this.resetBottomDepthBtn.Name = "resetBottomDepthBtn";
			this.resetBottomDepthBtn.Size = new System.Drawing.Size(23, 23);
			this.resetBottomDepthBtn.TabIndex = 20;
			this.resetBottomDepthBtn.UseVisualStyleBackColor = true;
			this.resetBottomDepthBtn.Click += new System.EventHandler(this.resetBottomDepthBtn_Click);
			// 
			// zonalDepthsLabel
			// 
			this.zonalDepthsLabel.AutoSize = true;
			this.zonalDepthsLabel.Location = new System.Drawing.Point(28, 209);
			this.zonalDepthsLabel.Name = "zonalDepthsLabel";
			this.zonalDepthsLabel.Size = new System.Drawing.Size(74, 13);
			this.zonalDepthsLabel.TabIndex = 19;
			this.zonalDepthsLabel.Text = "Zonal Depths:";
			// 
			// intervalDepthsLabel
			// 
			this.intervalDepthsLabel.AutoSize = true;
			this.intervalDepthsLabel.Location = new System.Drawing.Point(19, 143);
			this.intervalDepthsLabel.Name = "intervalDepthsLabel";
			this.intervalDepthsLabel.Size = new System.Drawing.Size(82, 13);
			this.intervalDepthsLabel.TabIndex = 18;
			this.intervalDepthsLabel.Text = "Interval Depths:";
			// 
			// bottomDepthTextBox
			// 
			this.bottomDepthTextBox.Location = new System.Drawing.Point(279, 140);
			this.bottomDepthTextBox.Name = "bottomDepthTextBox";
			this.bottomDepthTextBox.Size = new System.Drawing.Size(73, 20);
			this.bottomDepthTextBox.TabIndex = 17;
			// 
			// topDepthTextBox
			// 
			this.topDepthTextBox.Location = new System.Drawing.Point(131, 139);
			this.topDepthTextBox.Name = "topDepthTextBox";
			this.topDepthTextBox.Size = new System.Drawing.Size(73, 20);
			this.topDepthTextBox.TabIndex = 16;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(236, 144);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 13);
			this.label2.TabIndex = 15;
			this.label2.Text = "Bottom";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(103, 143);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(26, 13);
			this.label3.TabIndex = 14;
			this.label3.Text = "Top";
			// 
			// zoneSetComboBox
			// 
			this.zoneSetComboBox.AllowDrop = true;
			this.zoneSetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.zoneSetComboBox.FilterZoneSetType = false;
			this.zoneSetComboBox.FormattingEnabled = true;
			this.zoneSetComboBox.Location = new System.Drawing.Point(115, 206);
			this.zoneSetComboBox.Name = "zoneSetComboBox";
			this.zoneSetComboBox.Size = new System.Drawing.Size(233, 21);
			this.zoneSetComboBox.TabIndex = 13;
			this.zoneSetComboBox.ZoneSetTypeFilter = FENVITEC.IP.API.ZoneSet.LithologySet;
			this.zoneSetComboBox.ZoneTypeFilter = FENVITEC.IP.API.ZoneSetFilter.AllZones;
			this.zoneSetComboBox.SelectedIndexChanged += new System.EventHandler(this.zoneSetComboBox_SelectedIndexChanged);
			// 
			// zoneListView
			// 
			this.zoneListView.AutoScaleColumnWidths = false;
			this.zoneListView.CheckBoxes = true;
			this.zoneListView.FullRowSelect = true;
			this.zoneListView.Location = new System.Drawing.Point(115, 236);
			this.zoneListView.Name = "zoneListView";
			this.zoneListView.OwnerDraw = true;
			this.zoneListView.SelectedZoneNames = ((System.Collections.Generic.List<string>)(resources.GetObject("zoneListView.SelectedZoneNames")));
			this.zoneListView.Size = new System.Drawing.Size(261, 158);
			this.zoneListView.TabIndex = 12;
			this.zoneListView.UseCompatibleStateImageBehavior = false;
			this.zoneListView.View = System.Windows.Forms.View.Details;
			this.zoneListView.ZoneSet = null;
			// 
			// rbPlotByRange
			// 
			this.rbPlotByRange.AutoSize = true;
			this.rbPlotByRange.Location = new System.Drawing.Point(24, 116);
			this.rbPlotByRange.Name = "rbPlotByRange";
			this.rbPlotByRange.Size = new System.Drawing.Size(125, 17);
			this.rbPlotByRange.TabIndex = 6;
			this.rbPlotByRange.TabStop = true;
			this.rbPlotByRange.Tag = "";
			this.rbPlotByRange.Text = "Show data by Range";
			this.rbPlotByRange.UseVisualStyleBackColor = true;
			this.rbPlotByRange.CheckedChanged += new System.EventHandler(this.EnableDisableControls);
			// 
			// scalarDepthInterval
			// 
			this.scalarDepthInterval.Caption = "Depth Interval";
			this.scalarDepthInterval.DecimalPlaces = ((byte)(1));
			this.scalarDepthInterval.DropDownWidth = 95;
			this.scalarDepthInterval.LabelWidth = 80;
			this.scalarDepthInterval.Location = new System.Drawing.Point(109, 46);
			this.scalarDepthInterval.Margin = new System.Windows.Forms.Padding(4);
			this.scalarDepthInterval.MaximumValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this.scalarDepthInterval.MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.scalarDepthInterval.Modified = false;
			this.scalarDepthInterval.Name = "scalarDepthInterval";
			this.scalarDepthInterval.ReadOnly = false;
			this.scalarDepthInterval.Size = new System.Drawing.Size(267, 21);
			this.scalarDepthInterval.TabIndex = 3;
			// 
			// rbFreeScroll
			// 
			this.rbFreeScroll.AutoSize = true;
			this.rbFreeScroll.Location = new System.Drawing.Point(24, 19);
			this.rbFreeScroll.Name = "rbFreeScroll";
			this.rbFreeScroll.Size = new System.Drawing.Size(73, 17);
			this.rbFreeScroll.TabIndex = 5;
			this.rbFreeScroll.TabStop = true;
			this.rbFreeScroll.Text = "Free scroll";
			this.rbFreeScroll.UseVisualStyleBackColor = true;
			this.rbFreeScroll.CheckedChanged += new System.EventHandler(this.EnableDisableControls);
			// 
			// lblWellUnits
			// 
			this.lblWellUnits.AutoSize = true;
			this.lblWellUnits.Location = new System.Drawing.Point(303, 22);
			this.lblWellUnits.Name = "lblWellUnits";
			this.lblWellUnits.Size = new System.Drawing.Size(55, 13);
			this.lblWellUnits.TabIndex = 2;
			this.lblWellUnits.Text = "Well Units";
			// 
			// nupMaxDataLevels
			// 
			this.nupMaxDataLevels.Location = new System.Drawing.Point(211, 73);
			this.nupMaxDataLevels.Name = "nupMaxDataLevels";
			this.nupMaxDataLevels.Size = new System.Drawing.Size(84, 20);
			this.nupMaxDataLevels.TabIndex = 5;
			// 
			// lblMaxDataLevels
			// 
			this.lblMaxDataLevels.AutoSize = true;
			this.lblMaxDataLevels.Location = new System.Drawing.Point(119, 75);
			this.lblMaxDataLevels.Name = "lblMaxDataLevels";
			this.lblMaxDataLevels.Size = new System.Drawing.Size(87, 13);
			this.lblMaxDataLevels.TabIndex = 4;
			this.lblMaxDataLevels.Text = "Max Data Levels";
			// 
			// nupTopDepth
			// 
			this.nupTopDepth.DecimalPlaces = 3;
			this.nupTopDepth.Location = new System.Drawing.Point(211, 20);
			this.nupTopDepth.Name = "nupTopDepth";
			this.nupTopDepth.Size = new System.Drawing.Size(84, 20);
			this.nupTopDepth.TabIndex = 1;
			// 
			// lblTopDepth
			// 
			this.lblTopDepth.AutoSize = true;
			this.lblTopDepth.Location = new System.Drawing.Point(147, 22);
			this.lblTopDepth.Name = "lblTopDepth";
			this.lblTopDepth.Size = new System.Drawing.Size(58, 13);
			this.lblTopDepth.TabIndex = 0;
			this.lblTopDepth.Text = "Top Depth";
			// 
			// groupCurveSelect
			// 
			this.groupCurveSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupCurveSelect.Controls.Add(this.curveComboBox);
			this.groupCurveSelect.Controls.Add(this.curveSetSelector);
			this.groupCurveSelect.Controls.Add(this.label1);
			this.groupCurveSelect.Location = new System.Drawing.Point(3, 3);
			this.groupCurveSelect.Name = "groupCurveSelect";
			this.groupCurveSelect.Size = new System.Drawing.Size(394, 50);
			this.groupCurveSelect.TabIndex = 5;
			this.groupCurveSelect.TabStop = false;
			this.groupCurveSelect.Text = "Curve Selection";
			// 
			// curveComboBox
			// 
			this.curveComboBox.AllowActiveWellChange = true;
			this.curveComboBox.AllowDragDrop = true;
			this.curveComboBox.AllowDrop = true;
			this.curveComboBox.CurveShortList = null;
			this.curveComboBox.DisplayMember = "Name";
			this.curveComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.curveComboBox.FilterCurveListByCurveShortList = false;
			this.curveComboBox.FormattingEnabled = true;
			this.curveComboBox.Location = new System.Drawing.Point(68, 19);
			this.curveComboBox.MaxCurveNameWidth = 0;
			this.curveComboBox.MaxDropDownItems = 30;
			this.curveComboBox.MaxSetNameWidth = 0;
			this.curveComboBox.Name = "curveComboBox";
			this.curveComboBox.SelectedCurveName = null;
			this.curveComboBox.SelectedCurveSet = null;
			this.curveComboBox.SelectedWell = null;
			this.curveComboBox.Size = new System.Drawing.Size(232, 21);
			this.curveComboBox.TabIndex = 2;
			this.curveComboBox.ValueMember = "Name";
			this.curveComboBox.SelectedIndexChanged += new System.EventHandler(this.curveComboBox_SelectedIndexChanged);
			// 
			// curveSetSelector
			// 
			this.curveSetSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.curveSetSelector.Appearance = System.Windows.Forms.Appearance.Button;
			this.curveSetSelector.CurveSet = null;
			this.curveSetSelector.Image = ((System.Drawing.Image)(resources.GetObject("curveSetSelector.Image")));
			this.curveSetSelector.Location = new System.Drawing.Point(323, 18);
			this.curveSetSelector.Name = "curveSetSelector";
			this.curveSetSelector.Size = new System.Drawing.Size(25, 23);
			this.curveSetSelector.TabIndex = 3;
			this.curveSetSelector.TagFilter = "";
			this.curveSetSelector.UseVisualStyleBackColor = true;
			this.curveSetSelector.Well = null;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(17, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Curve:";
			// 
			// RosePlotCurveInteractionSettingsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupData);
			this.Controls.Add(this.groupCurveSelect);
			this.Name = "RosePlotCurveInteractionSettingsEditor";
			this.Size = new System.Drawing.Size(400, 519);
			this.groupData.ResumeLayout(false);
			this.groupData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupMaxDataLevels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupTopDepth)).EndInit();
			this.groupCurveSelect.ResumeLayout(false);
			this.groupCurveSelect.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.GroupBox groupData;
		private UI.WinForms.Components.ScalarControl scalarDepthInterval;
		private System.Windows.Forms.Label lblWellUnits;
		private System.Windows.Forms.NumericUpDown nupMaxDataLevels;
		private System.Windows.Forms.Label lblMaxDataLevels;
		private System.Windows.Forms.NumericUpDown nupTopDepth;
		private System.Windows.Forms.Label lblTopDepth;
		private System.Windows.Forms.GroupBox groupCurveSelect;
		private System.Windows.Forms.Label label1;
		private UI.WinForms.Components.ComboBoxes.CurveComboBox curveComboBox;
		private UI.WinForms.Components.CurveSetSelectorButton curveSetSelector;
		private System.Windows.Forms.Button resetTopDepthBtn;
		private System.Windows.Forms.Button resetBottomDepthBtn;
		private System.Windows.Forms.Label zonalDepthsLabel;
		private System.Windows.Forms.Label intervalDepthsLabel;
		private System.Windows.Forms.TextBox bottomDepthTextBox;
		private System.Windows.Forms.TextBox topDepthTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private UI.WinForms.Components.ComboBoxes.ZoneSetComboBox zoneSetComboBox;
		private UI.WinForms.Components.ListViews.ZoneListView zoneListView;
		private System.Windows.Forms.RadioButton rbPlotByRange;
		private System.Windows.Forms.RadioButton rbFreeScroll;
		private System.Windows.Forms.RadioButton rbPlotByZone;
	}
}
