/*
 * Mirrors the interaction settings of one BoreViewer's BoreViewerSettings in a set of WinForms
 * controls, along with the settings' well, pick set and ToolSettings pick set ID. Assigning the
 * BoreViewer property or calling PopulateFromSettings copies the values into the controls.
 * UpdateSettings writes them back, stores the chosen pick set's ID, and then reloads.
 * EnableDisableControls runs after each load and on each viewing-mode radio change. It sets which
 * options are usable from the mode, the view data mode, and whether the log plot manager still
 * reports the linked plot as active.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FENVITEC.IP.Charting.Helpers;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Services.Interfaces.LogPlot;
using System.Drawing;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	/// <summary>
	/// Edits a BoreViewer's interaction settings. PopulateFromSettings loads the controls and
	/// UpdateSettings writes them back.
	/// </summary>
	public class BoreViewerInteractionSettingsEditor : UserControl
	{
		/// <summary>
		/// Stays null until the BoreViewer property is set; both public methods do nothing while it
		/// is null.
		/// </summary>
		private BoreViewer boreViewer;
		
		/// <summary>
		/// Only builds the controls; no settings are shown until BoreViewer is assigned.
		/// </summary>
		public BoreViewerInteractionSettingsEditor()
		{
			InitializeComponent();
		}
		
		public BoreViewer BoreViewer
		{
			get
			{
				return boreViewer;
			}
			set
			{
				// Assigning a viewer loads its settings into the controls at once; null leaves the
				// controls unchanged.
				boreViewer = value;
				PopulateFromSettings();
			}
		}
		
		public void PopulateFromSettings()
		{
			if (boreViewer != null)
			{
				BoreViewerInteractionSettings settings = boreViewer.BoreViewerSettings.InteractionSettings;
				// Setting Checked raises CheckedChanged, so EnableDisableControls already runs
				// here, before the remaining fields are loaded. If Mode matches none of the three
				// values, all three buttons end up unchecked.
				rbFreeScroll.Checked = settings.Mode == BoreViewerInteractionSettings.OperationMode.FreeScroll;
				rbDataInPlot.Checked = settings.Mode == BoreViewerInteractionSettings.OperationMode.DataInPlot;
				rbSelectedPicks.Checked = settings.Mode == BoreViewerInteractionSettings.OperationMode.DataInActivePicks;
				
				// Unit and value are passed together so the control shows the interval in its
				// stored unit.
				scalarDepthInterval.Value = new FENVITEC.IP.Measurements.Scalar(settings.DepthInterval.Unit, settings.DepthInterval.Value);
				
				// Maximum is set before Minimum, and both before Value. NumericUpDown throws if
				// Value falls outside Minimum..Maximum, so MaxNumberDataLevelsDisplayed must lie
				// within the min and max levels.
				nupMaxDataLevels.Maximum = Convert.ToDecimal(settings.MaxNumberDataLevels);
				nupMaxDataLevels.Minimum = Convert.ToDecimal(settings.MinNumberDataLevels);
				nupMaxDataLevels.Value = Convert.ToDecimal(settings.MaxNumberDataLevelsDisplayed);

				// The top depth range is taken from the well's default depth curve. For example,
				// with a curve from 1000 to 2500, a stored top depth of 3000 is shown as 2500, and
				// 500 is shown as 1000.
				nupTopDepth.Minimum = Convert.ToDecimal(boreViewer.BoreViewerSettings.Well.DefaultCurveSet.DepthCurve.TopDepth);
				nupTopDepth.Maximum = Convert.ToDecimal(boreViewer.BoreViewerSettings.Well.DefaultCurveSet.DepthCurve.BottomDepth);
				// The stored top depth is clamped into the depth curve's range; assigning an
				// out-of-range Value to the control would throw.
				decimal topDepthValue = Convert.ToDecimal(settings.TopDepth);
				if(topDepthValue > nupTopDepth.Maximum)
				{
					topDepthValue = nupTopDepth.Maximum;
				}
				if(topDepthValue < nupTopDepth.Minimum)
				{
					topDepthValue = nupTopDepth.Minimum;
				}
				nupTopDepth.Value = topDepthValue;
				
				// The label beside the top depth shows the well's depth unit symbol.
				lblWellUnits.Text = DataHelper.GetDepthUnitForWell(boreViewer.BoreViewerSettings.Well).Symbol;
				
				checkBoxHighlightPlot.Checked = settings.HighlightIntervalOnPlot;
				checkBoxSyncPlotScrolling.Checked = settings.SyncScrollingWithPlot;
				
				picksetSelector.Well = boreViewer.BoreViewerSettings.Well;
				picksetSelector.PickSet = boreViewer.BoreViewerSettings.PickSet;
				
				// Called again once everything is loaded, so the enable states match the final
				// mode and plot state.
				EnableDisableControls();
			}
		}
		
		public void UpdateSettings()
		{
			if (boreViewer != null)
			{
				BoreViewerInteractionSettings settings = boreViewer.BoreViewerSettings.InteractionSettings;
				// If neither free scroll nor selected picks is checked, the mode falls back to
				// DataInPlot.
				if (rbFreeScroll.Checked)
				{
					settings.Mode = BoreViewerInteractionSettings.OperationMode.FreeScroll;
				}
				else if (rbSelectedPicks.Checked)
				{
					settings.Mode = BoreViewerInteractionSettings.OperationMode.DataInActivePicks;
				}
				else
				{
					settings.Mode = BoreViewerInteractionSettings.OperationMode.DataInPlot;
				}
				
				// Written as two separate properties, while PopulateFromSettings reads them back
				// through settings.DepthInterval.
				settings.DepthIntervalUnit = scalarDepthInterval.Value.Unit;
				settings.DepthIntervalValue = scalarDepthInterval.Value.Value;
				
				settings.MaxNumberDataLevelsDisplayed = Convert.ToInt32(nupMaxDataLevels.Value);
				
				// Stored as a float; the control itself keeps three decimal places.
				settings.TopDepth = Convert.ToSingle(nupTopDepth.Value);

				settings.HighlightIntervalOnPlot = checkBoxHighlightPlot.Checked;
				settings.SyncScrollingWithPlot = checkBoxSyncPlotScrolling.Checked;
				
				// Runs before picksetSelector.PickSet is read below.
				picksetSelector.UpdateSettings();

				// When ToolSettings is null, the selected pick set ID is not stored by this
				// method.
				ToolSettings settings2 = boreViewer.BoreViewerSettings.ToolSettings;
				if(settings2 != null)
				{
					if (picksetSelector.PickSet != null)
					{
						settings2.PickSetID = picksetSelector.PickSet.ID;
					}
					else
					{
						// No selected pick set is stored as Guid.Empty.
						settings2.PickSetID = Guid.Empty;
					}
				}
				
				// Reloads the controls from the settings just written, so the panel shows the
				// stored values.
				PopulateFromSettings();
			}
		}
		
		private void checkBoxScrolling_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableControls();
		}
		void rbFixedDepthData_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableControls();
		}
		
		void rbFreeScroll_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableControls();
		}
		
		void rbDataInPlot_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableControls();
		}
		
		void rbSelectedPicksInPlot_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableControls();
		}
		
		/// <summary>
		/// Disables the pick set group in QC mode but does not enable it again in other modes. When
		/// none of the three radio buttons is checked, the plot check boxes keep their current
		/// enable state.
		/// </summary>
		private void EnableDisableControls()
		{
			// Requires boreViewer to be set; it is dereferenced without a check.
			BoreViewerInteractionSettings settings = boreViewer.BoreViewerSettings.InteractionSettings;

			if (boreViewer.BoreViewerSettings.ViewDataMode == BoreViewDataMode.QCMode)
			{
				groupPickSet.Enabled = false;
			}
			
			// The Data In Plot mode is offered only while the plot named by PlotUniqueID is still
			// active.
			ILogPlotManager manager = ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<ILogPlotManager>();
			bool stillActive = manager.IsPlotStillActive(settings.PlotUniqueID);
			// If the plot is no longer active while Data In Plot is checked, the button is
			// disabled but stays checked, and highlighting stays enabled by the branch below.
			rbDataInPlot.Enabled = stillActive;
			
			// In free scroll both plot options follow the plot's state. The other two modes clear
			// and disable sync scrolling. Data In Plot always allows highlighting.
			if (rbFreeScroll.Checked)
			{
				// With no active plot, free scroll disables both plot options but leaves their
				// checked state as it is, so UpdateSettings still saves those values.
				checkBoxHighlightPlot.Enabled = stillActive;
				checkBoxSyncPlotScrolling.Enabled = stillActive;
			}
			else if (rbDataInPlot.Checked)
			{
				checkBoxHighlightPlot.Enabled = true;
				checkBoxSyncPlotScrolling.Enabled = false;
				checkBoxSyncPlotScrolling.Checked = false;
			}
			else if (rbSelectedPicks.Checked)
			{
				checkBoxHighlightPlot.Enabled = stillActive;
				checkBoxSyncPlotScrolling.Enabled = false;
				checkBoxSyncPlotScrolling.Checked = false;
			}
		}
		
		/// <summary>
		/// Disposes the designer's component container, then lets the base class dispose the child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupScrolling = new System.Windows.Forms.GroupBox();
			this.rbSelectedPicks = new System.Windows.Forms.RadioButton();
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
			this.groupPickSet = new System.Windows.Forms.GroupBox();
			this.picksetSelector = new FENVITEC.IP.ImageAnalysis.Data.UI.Components.PicksetSelector();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.groupScrolling.SuspendLayout();
			this.groupData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupMaxDataLevels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupTopDepth)).BeginInit();
			this.groupInteraction.SuspendLayout();
			this.groupPickSet.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupScrolling
			// 
			this.groupScrolling.Controls.Add(this.rbSelectedPicks);
			this.groupScrolling.Controls.Add(this.rbDataInPlot);
			this.groupScrolling.Controls.Add(this.rbFreeScroll);
			this.groupScrolling.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupScrolling.Location = new System.Drawing.Point(3, 175);
			this.groupScrolling.Name = "groupScrolling";
			this.groupScrolling.Size = new System.Drawing.Size(304, 87);
			this.groupScrolling.TabIndex = 2;
			this.groupScrolling.TabStop = false;
			this.groupScrolling.Tag = "MiniPlotHide";
			this.groupScrolling.Text = "Viewing Mode";
			// 
			// rbSelectedPicks
			// 
			this.rbSelectedPicks.AutoSize = true;
			this.rbSelectedPicks.Location = new System.Drawing.Point(21, 41);
			this.rbSelectedPicks.Name = "rbSelectedPicks";
			this.rbSelectedPicks.Size = new System.Drawing.Size(190, 17);
			this.rbSelectedPicks.TabIndex = 1;
			this.rbSelectedPicks.TabStop = true;
			this.rbSelectedPicks.Tag = "";
			this.rbSelectedPicks.Text = "Only show data for selected pick(s)";
			this.rbSelectedPicks.UseVisualStyleBackColor = true;
			this.rbSelectedPicks.CheckedChanged += new System.EventHandler(this.rbSelectedPicksInPlot_CheckedChanged);
			// 
			// rbDataInPlot
			// 
			this.rbDataInPlot.AutoSize = true;
			this.rbDataInPlot.Location = new System.Drawing.Point(21, 64);
			this.rbDataInPlot.Name = "rbDataInPlot";
			this.rbDataInPlot.Size = new System.Drawing.Size(155, 17);
			this.rbDataInPlot.TabIndex = 2;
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
			this.rbFreeScroll.TabIndex = 0;
			this.rbFreeScroll.TabStop = true;
			this.rbFreeScroll.Text = "Free scroll";
			this.rbFreeScroll.UseVisualStyleBackColor = true;
			this.rbFreeScroll.CheckedChanged += new System.EventHandler(this.rbFreeScroll_CheckedChanged);
			// 
			// groupData
			// 
			this.groupData.Controls.Add(this.scalarDepthInterval);
			this.groupData.Controls.Add(this.lblWellUnits);
			this.groupData.Controls.Add(this.nupMaxDataLevels);
			this.groupData.Controls.Add(this.lblMaxDataLevels);
			this.groupData.Controls.Add(this.nupTopDepth);
			this.groupData.Controls.Add(this.lblTopDepth);
			this.groupData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupData.Location = new System.Drawing.Point(3, 65);
			this.groupData.Name = "groupData";
			this.groupData.Size = new System.Drawing.Size(304, 104);
			this.groupData.TabIndex = 1;
			this.groupData.TabStop = false;
			this.groupData.Text = "Depth Data";
			// 
			// scalarDepthInterval
			// 
			this.scalarDepthInterval.Caption = "Depth Interval";
			this.scalarDepthInterval.DecimalPlaces = ((byte)(1));
			this.scalarDepthInterval.DropDownWidth = 95;
			this.scalarDepthInterval.LabelWidth = 80;
			this.scalarDepthInterval.Location = new System.Drawing.Point(13, 45);
			this.scalarDepthInterval.MaximumValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this.scalarDepthInterval.MinimumValue = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
			this.scalarDepthInterval.Modified = false;
			this.scalarDepthInterval.Name = "scalarDepthInterval";
			this.scalarDepthInterval.ReadOnly = false;
			this.scalarDepthInterval.Size = new System.Drawing.Size(264, 21);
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
			this.nupMaxDataLevels.Location = new System.Drawing.Point(112, 72);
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
			this.nupTopDepth.Location = new System.Drawing.Point(112, 19);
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
			this.groupInteraction.Controls.Add(this.checkBoxHighlightPlot);
			this.groupInteraction.Controls.Add(this.checkBoxSyncPlotScrolling);
			this.groupInteraction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupInteraction.Location = new System.Drawing.Point(3, 268);
			this.groupInteraction.Name = "groupInteraction";
			this.groupInteraction.Size = new System.Drawing.Size(304, 68);
			this.groupInteraction.TabIndex = 3;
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
			this.checkBoxHighlightPlot.TabIndex = 0;
			this.checkBoxHighlightPlot.Text = "Highlight displayed interval on Plot";
			this.checkBoxHighlightPlot.UseVisualStyleBackColor = true;
			// 
			// checkBoxSyncPlotScrolling
			// 
			this.checkBoxSyncPlotScrolling.AutoSize = true;
			this.checkBoxSyncPlotScrolling.Location = new System.Drawing.Point(21, 42);
			this.checkBoxSyncPlotScrolling.Name = "checkBoxSyncPlotScrolling";
			this.checkBoxSyncPlotScrolling.Size = new System.Drawing.Size(204, 17);
			this.checkBoxSyncPlotScrolling.TabIndex = 1;
			this.checkBoxSyncPlotScrolling.Text = "Synchronize midpoint scrolling with Plot";
			this.checkBoxSyncPlotScrolling.UseVisualStyleBackColor = true;
			// 
			// groupPickSet
			// 
			this.groupPickSet.Controls.Add(this.picksetSelector);
			this.groupPickSet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupPickSet.Location = new System.Drawing.Point(3, 3);
			this.groupPickSet.Name = "groupPickSet";
			this.groupPickSet.Size = new System.Drawing.Size(304, 56);
			this.groupPickSet.TabIndex = 0;
			this.groupPickSet.TabStop = false;
			this.groupPickSet.Tag = "";
			this.groupPickSet.Text = "Pick Set";
			// 
			// picksetSelector
			// 
			this.picksetSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.picksetSelector.Location = new System.Drawing.Point(21, 19);
			this.picksetSelector.Name = "picksetSelector";
			this.picksetSelector.Size = new System.Drawing.Size(273, 35);
			this.picksetSelector.TabIndex = 0;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.groupPickSet, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.groupInteraction, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.groupData, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.groupScrolling, 0, 2);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 5;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(310, 351);
			this.tableLayoutPanel.TabIndex = 4;
			// 
			// BoreViewerInteractionSettingsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "BoreViewerInteractionSettingsEditor";
			this.Size = new System.Drawing.Size(310, 351);
			this.groupScrolling.ResumeLayout(false);
			this.groupScrolling.PerformLayout();
			this.groupData.ResumeLayout(false);
			this.groupData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupMaxDataLevels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupTopDepth)).EndInit();
			this.groupInteraction.ResumeLayout(false);
			this.groupInteraction.PerformLayout();
			this.groupPickSet.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// Controls created in InitializeComponent. The three radio buttons share groupScrolling,
		/// so checking one unchecks the others.
		/// </summary>
		private GroupBox groupScrolling;
		private GroupBox groupData;
		private Label lblTopDepth;
		private NumericUpDown nupTopDepth;
		private NumericUpDown nupMaxDataLevels;
		private Label lblMaxDataLevels;
		private Label lblWellUnits;
		private GroupBox groupInteraction;
		private RadioButton rbFreeScroll;
		private RadioButton rbDataInPlot;
		private RadioButton rbSelectedPicks;
		private FENVITEC.IP.UI.WinForms.Components.ScalarControl scalarDepthInterval;
		private CheckBox checkBoxHighlightPlot;
		private CheckBox checkBoxSyncPlotScrolling;
		private GroupBox groupPickSet;
		private FENVITEC.IP.ImageAnalysis.Data.UI.Components.PicksetSelector picksetSelector;
		private TableLayoutPanel tableLayoutPanel;
		
	}
}
