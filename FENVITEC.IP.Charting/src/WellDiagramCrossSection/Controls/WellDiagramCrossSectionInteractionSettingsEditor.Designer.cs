namespace FENVITEC.IP.Charting.WellDiagramCrossSection.Controls
{
	partial class WellDiagramCrossSectionInteractionSettingsEditor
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
			this.groupScrolling = new System.Windows.Forms.GroupBox();
			this.rbDataInPlot = new System.Windows.Forms.RadioButton();
			this.rbFreeScroll = new System.Windows.Forms.RadioButton();
			this.groupData = new System.Windows.Forms.GroupBox();
			this.scalarDepthInterval = new FENVITEC.IP.UI.WinForms.Components.ScalarControl();
			this.lblWellUnits = new System.Windows.Forms.Label();
			this.nupMaxDataLevels = new System.Windows.Forms.NumericUpDown();
			this.lblMaxDataLevels = new System.Windows.Forms.Label();
			this.nupTopDepth = new System.Windows.Forms.NumericUpDown();
			this.lblTopDepth = new System.Windows.Forms.Label();
			this.groupInteraction = new System.Windows.Forms.GroupBox();
			this.checkBoxHighlightPlot = new System.Windows.Forms.CheckBox();
			this.checkBoxSyncPlotScrolling = new System.Windows.Forms.CheckBox();
			this.groupWellDiagram = new System.Windows.Forms.GroupBox();
			this.cmbWellDiagram = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupScrolling.SuspendLayout();
			this.groupData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupMaxDataLevels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupTopDepth)).BeginInit();
			this.groupInteraction.SuspendLayout();
			this.groupWellDiagram.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupScrolling
			// 
			this.groupScrolling.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupScrolling.Controls.Add(this.rbDataInPlot);
			this.groupScrolling.Controls.Add(this.rbFreeScroll);
			this.groupScrolling.Location = new System.Drawing.Point(0, 170);
			this.groupScrolling.Name = "groupScrolling";
			this.groupScrolling.Size = new System.Drawing.Size(310, 68);
			this.groupScrolling.TabIndex = 3;
			this.groupScrolling.TabStop = false;
			this.groupScrolling.Tag = "MiniPlotHide";
			this.groupScrolling.Text = "Viewing Mode";
			// 
			// rbDataInPlot
			// 
			this.rbDataInPlot.AutoSize = true;
			this.rbDataInPlot.Location = new System.Drawing.Point(21, 42);
			this.rbDataInPlot.Name = "rbDataInPlot";
			this.rbDataInPlot.Size = new System.Drawing.Size(155, 17);
			this.rbDataInPlot.TabIndex = 6;
			this.rbDataInPlot.TabStop = true;
			this.rbDataInPlot.Tag = "";
			this.rbDataInPlot.Text = "Show data displayed in Plot";
			this.rbDataInPlot.UseVisualStyleBackColor = true;
			this.rbDataInPlot.CheckedChanged += new System.EventHandler(this.rbDataInPlot_CheckedChanged);
			// 
			// rbFreeScroll
			// 
			this.rbFreeScroll.AutoSize = true;
			this.rbFreeScroll.Location = new System.Drawing.Point(21, 19);
			this.rbFreeScroll.Name = "rbFreeScroll";
			this.rbFreeScroll.Size = new System.Drawing.Size(73, 17);
			this.rbFreeScroll.TabIndex = 5;
			this.rbFreeScroll.TabStop = true;
			this.rbFreeScroll.Text = "Free scroll";
			this.rbFreeScroll.UseVisualStyleBackColor = true;
			this.rbFreeScroll.CheckedChanged += new System.EventHandler(this.rbFreeScroll_CheckedChanged);
			// 
			// groupData
			// 
			this.groupData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupData.Controls.Add(this.scalarDepthInterval);
			this.groupData.Controls.Add(this.lblWellUnits);
			this.groupData.Controls.Add(this.nupMaxDataLevels);
			this.groupData.Controls.Add(this.lblMaxDataLevels);
			this.groupData.Controls.Add(this.nupTopDepth);
			this.groupData.Controls.Add(this.lblTopDepth);
			this.groupData.Location = new System.Drawing.Point(0, 59);
			this.groupData.Name = "groupData";
			this.groupData.Size = new System.Drawing.Size(310, 104);
			this.groupData.TabIndex = 2;
			this.groupData.TabStop = false;
			this.groupData.Text = "Depth Data";
			// 
			// scalarDepthInterval
			// 
			this.scalarDepthInterval.Caption = "Depth Interval";
			this.scalarDepthInterval.DecimalPlaces = 1;
			this.scalarDepthInterval.DropDownWidth = 95;
			this.scalarDepthInterval.LabelWidth = 80;
			this.scalarDepthInterval.Location = new System.Drawing.Point(8, 45);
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
			// lblWellUnits
			// 
			this.lblWellUnits.AutoSize = true;
			this.lblWellUnits.Location = new System.Drawing.Point(202, 21);
			this.lblWellUnits.Name = "lblWellUnits";
			this.lblWellUnits.Size = new System.Drawing.Size(55, 13);
			this.lblWellUnits.TabIndex = 2;
			this.lblWellUnits.Text = "Well Units";
			// 
			// nupMaxDataLevels
			// 
			this.nupMaxDataLevels.Location = new System.Drawing.Point(110, 72);
			this.nupMaxDataLevels.Name = "nupMaxDataLevels";
			this.nupMaxDataLevels.Size = new System.Drawing.Size(84, 20);
			this.nupMaxDataLevels.TabIndex = 5;
			// 
			// lblMaxDataLevels
			// 
			this.lblMaxDataLevels.AutoSize = true;
			this.lblMaxDataLevels.Location = new System.Drawing.Point(18, 74);
			this.lblMaxDataLevels.Name = "lblMaxDataLevels";
			this.lblMaxDataLevels.Size = new System.Drawing.Size(87, 13);
			this.lblMaxDataLevels.TabIndex = 4;
			this.lblMaxDataLevels.Text = "Max Data Levels";
			// 
			// nupTopDepth
			// 
			this.nupTopDepth.DecimalPlaces = 3;
			this.nupTopDepth.Location = new System.Drawing.Point(110, 19);
			this.nupTopDepth.Name = "nupTopDepth";
			this.nupTopDepth.Size = new System.Drawing.Size(84, 20);
			this.nupTopDepth.TabIndex = 1;
			// 
			// lblTopDepth
			// 
			this.lblTopDepth.AutoSize = true;
			this.lblTopDepth.Location = new System.Drawing.Point(46, 21);
			this.lblTopDepth.Name = "lblTopDepth";
			this.lblTopDepth.Size = new System.Drawing.Size(58, 13);
			this.lblTopDepth.TabIndex = 0;
			this.lblTopDepth.Text = "Top Depth";
			// 
			// groupInteraction
			// 
			this.groupInteraction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupInteraction.Controls.Add(this.checkBoxHighlightPlot);
			this.groupInteraction.Controls.Add(this.checkBoxSyncPlotScrolling);
			this.groupInteraction.Location = new System.Drawing.Point(0, 244);
			this.groupInteraction.Name = "groupInteraction";
			this.groupInteraction.Size = new System.Drawing.Size(310, 68);
			this.groupInteraction.TabIndex = 4;
			this.groupInteraction.TabStop = false;
			this.groupInteraction.Tag = "MiniPlotHide";
			this.groupInteraction.Text = "Scrolling Interaction";
			// 
			// checkBoxHighlightPlot
			// 
			this.checkBoxHighlightPlot.AutoSize = true;
			this.checkBoxHighlightPlot.Location = new System.Drawing.Point(21, 19);
			this.checkBoxHighlightPlot.Name = "checkBoxHighlightPlot";
			this.checkBoxHighlightPlot.Size = new System.Drawing.Size(187, 17);
			this.checkBoxHighlightPlot.TabIndex = 7;
			this.checkBoxHighlightPlot.Text = "Highlight displayed interval on Plot";
			this.checkBoxHighlightPlot.UseVisualStyleBackColor = true;
			// 
			// checkBoxSyncPlotScrolling
			// 
			this.checkBoxSyncPlotScrolling.AutoSize = true;
			this.checkBoxSyncPlotScrolling.Location = new System.Drawing.Point(21, 42);
			this.checkBoxSyncPlotScrolling.Name = "checkBoxSyncPlotScrolling";
			this.checkBoxSyncPlotScrolling.Size = new System.Drawing.Size(210, 17);
			this.checkBoxSyncPlotScrolling.TabIndex = 8;
			this.checkBoxSyncPlotScrolling.Text = "Synchronize midpoint scrolling with Plot";
			this.checkBoxSyncPlotScrolling.UseVisualStyleBackColor = true;
			// 
			// groupWellDiagram
			// 
			this.groupWellDiagram.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupWellDiagram.Controls.Add(this.cmbWellDiagram);
			this.groupWellDiagram.Controls.Add(this.label1);
			this.groupWellDiagram.Location = new System.Drawing.Point(0, 3);
			this.groupWellDiagram.Name = "groupWellDiagram";
			this.groupWellDiagram.Size = new System.Drawing.Size(310, 50);
			this.groupWellDiagram.TabIndex = 1;
			this.groupWellDiagram.TabStop = false;
			this.groupWellDiagram.Text = "Well Diagram";
			// 
			// cmbWellDiagram
			// 
			this.cmbWellDiagram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWellDiagram.FormattingEnabled = true;
			this.cmbWellDiagram.Location = new System.Drawing.Point(109, 17);
			this.cmbWellDiagram.Name = "cmbWellDiagram";
			this.cmbWellDiagram.Size = new System.Drawing.Size(184, 21);
			this.cmbWellDiagram.TabIndex = 1;
			this.cmbWellDiagram.SelectedIndexChanged += new System.EventHandler(this.cmbWellDiagram_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(17, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Well Diagram";
			// 
			// WellDiagramCrossSectionInteractionSettingsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupWellDiagram);
			this.Controls.Add(this.groupInteraction);
			this.Controls.Add(this.groupData);
			this.Controls.Add(this.groupScrolling);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "WellDiagramCrossSectionInteractionSettingsEditor";
			this.Size = new System.Drawing.Size(310, 315);
			this.groupScrolling.ResumeLayout(false);
			this.groupScrolling.PerformLayout();
			this.groupData.ResumeLayout(false);
			this.groupData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupMaxDataLevels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupTopDepth)).EndInit();
			this.groupInteraction.ResumeLayout(false);
			this.groupInteraction.PerformLayout();
			this.groupWellDiagram.ResumeLayout(false);
			this.groupWellDiagram.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupScrolling;
		private System.Windows.Forms.GroupBox groupData;
		private System.Windows.Forms.Label lblTopDepth;
		private System.Windows.Forms.NumericUpDown nupTopDepth;
		private System.Windows.Forms.NumericUpDown nupMaxDataLevels;
		private System.Windows.Forms.Label lblMaxDataLevels;
		private System.Windows.Forms.Label lblWellUnits;
		private System.Windows.Forms.GroupBox groupInteraction;
		private System.Windows.Forms.RadioButton rbFreeScroll;
		private System.Windows.Forms.RadioButton rbDataInPlot;
		private FENVITEC.IP.UI.WinForms.Components.ScalarControl scalarDepthInterval;
		private System.Windows.Forms.CheckBox checkBoxHighlightPlot;
		private System.Windows.Forms.CheckBox checkBoxSyncPlotScrolling;
		private System.Windows.Forms.GroupBox groupWellDiagram;
		private System.Windows.Forms.ComboBox cmbWellDiagram;
		private System.Windows.Forms.Label label1;
	}
}
