/*
 * Edits a ternary plot's general display settings through check boxes, colour pickers, numeric
 * boxes, text boxes and two drop-down lists. The owner calls Initialise with a settings object,
 * which fills both drop-downs from enum member names and then copies each setting the form shows
 * into its control. ApplySettings later copies each control back into that same object, so nothing
 * is written to the settings until it runs. The drop-downs hold formatted names, so each round
 * trip formats an enum value to find its entry and strips spaces from the chosen text to parse it
 * back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;

using FENVITEC.IP.Charting.TernaryPlot.Settings;
using FENVITEC.IP.Charting.TernaryPlot.Helpers;
using PRIRORA.Common.Charting.General;

namespace FENVITEC.IP.Charting.TernaryPlot.Controls
{
    /// <summary>
    /// Provides controls for modifying the settings related to appearance and general behaviour of a <see cref="Charting.TernaryPlot.UI.TernaryPlotControl"/>
    /// </summary>
    public class TernaryPlotGeneralSettingsControl : UserControl
    {
        /// <summary>
        /// Set by Initialise, then read by UpdateControlsFromSettings and written by ApplySettings,
        /// so calling ApplySettings before Initialise fails on a null reference.
        /// </summary>
        private TernaryPlotGeneralSettings settings;
        
        public TernaryPlotGeneralSettingsControl()
        {
            // Builds the controls with designer defaults, which Initialise later overwrites from
            // the settings.
            InitializeComponent();
        }

        public void Initialise(TernaryPlotGeneralSettings generalSettings)
        {
            settings = generalSettings;

            // The lists are filled before the controls are updated, because setting SelectedItem
            // can only pick an entry that is already in the list.
            InitialisePointColourModeComboBox();
            InitialiseOverlayDisplayModeComboBox();

            UpdateControlsFromSettings();
        }

        #region Private methods

        private void InitialisePointColourModeComboBox()
        {
            // Clearing first lets Initialise run again without duplicating entries.
            pointColourModeComboBox.Items.Clear();
            // Adds one entry per enum member name, passed through the same formatter that
            // UpdateControlsFromSettings applies to the current value.
            pointColourModeComboBox.Items.AddRange(NiceStringFormatter.AddSpacesBeforeCapsInStrings(Enum.GetNames(typeof(TernaryPlotPointColourMode))));
        }

        private void InitialiseOverlayDisplayModeComboBox()
        {
            overlayDisplayModeComboBox.Items.Clear();
            overlayDisplayModeComboBox.Items.AddRange(NiceStringFormatter.AddSpacesBeforeCapsInStrings(Enum.GetNames(typeof(OverlayDisplayModeEnum))));
        }
        
        private void UpdateControlsFromSettings()
        {
            axisLabelsCheckBox.Checked = settings.ShowAxisLabels;
            axisValuesCheckBox.Checked = settings.ShowAxisValues;
            axisTicksCheckBox.Checked = settings.ShowAxisTickmarks;
            axisColorsCheckBox.Checked = settings.ShowAxisColours;
            statusInfoPointsCheckBox.Checked = settings.ShowStatusInfoPointCounts;
            statusInfoPercentCheckBox.Checked = settings.ShowStatusInfoPercentages;
            axisAColorPicker.Color = settings.AxisAColour;
            axisBColorPicker.Color = settings.AxisBColour;
            axisCColorPicker.Color = settings.AxisCColour;
            // NumericUpDown throws ArgumentOutOfRangeException when Value falls outside
            // Minimum..Maximum. The ranges are 0–100 here, 0–20 for grid lines per interval and
            // 1–50 for intervals, so the settings must hold values within them.
            gridLinePercentTransparencyNumeric.Value = settings.GridLinePercentTransparency;
            gridlinesPerIntervalNumeric.Value = settings.NumberOfGridLinesPerInterval;
            axisIntervalsNumeric.Value = settings.NumberOfAxisIntervals;
            // Formats the current value the same way the list entries were built, so the resulting
            // string equals one entry and is found by string equality.
            overlayDisplayModeComboBox.SelectedItem = NiceStringFormatter.AddSpacesBeforeCapsInString(settings.OverlayDisplayMode.ToString());
            overlayPercentTransparencyNumeric.Value = settings.OverlayPercentTransparency;
            plotLabelTextBox.Text = settings.PlotLabel;
            axisALabelTextBox.Text = settings.AxisALabel;
            axisBLabelTextBox.Text = settings.AxisBLabel;
            axisCLabelTextBox.Text = settings.AxisCLabel;
            clipZCheckBox.Checked = settings.ClipZ;
            pointColourModeComboBox.SelectedItem = NiceStringFormatter.AddSpacesBeforeCapsInString(settings.PointColourMode.ToString());
        }
        
        #endregion

        #region Public interface

        /// <summary>
        /// Accepts every state of the controls, because the numeric boxes keep entries within their
        /// limits and the drop-down lists allow only their listed entries.
        /// </summary>
        public bool ValidateSettings()
        {
            return true;
        }

        public void ApplySettings()
        {
            settings.ShowAxisLabels = axisLabelsCheckBox.Checked;
            settings.ShowAxisValues = axisValuesCheckBox.Checked;
            settings.ShowAxisTickmarks = axisTicksCheckBox.Checked;
            settings.ShowAxisColours = axisColorsCheckBox.Checked;
            settings.ShowStatusInfoPointCounts = statusInfoPointsCheckBox.Checked;
            settings.ShowStatusInfoPercentages = statusInfoPercentCheckBox.Checked;
            settings.AxisAColour = axisAColorPicker.Color;
            settings.AxisBColour = axisBColorPicker.Color;
            settings.AxisCColour = axisCColorPicker.Color;
            // The cast truncates the decimal. With no decimal places configured the values are
            // whole, so nothing is lost; for example, 25m becomes 25.
            settings.GridLinePercentTransparency = (int)gridLinePercentTransparencyNumeric.Value;
            settings.NumberOfGridLinesPerInterval = (int)gridlinesPerIntervalNumeric.Value;
            settings.NumberOfAxisIntervals = (int)axisIntervalsNumeric.Value;
            // Reverses the formatting, so the shown text with its spaces removed must equal an
            // enum member name. If no entry is selected, the text is empty and Enum.Parse throws
            // ArgumentException.
            settings.OverlayDisplayMode = (OverlayDisplayModeEnum)Enum.Parse(typeof(OverlayDisplayModeEnum), NiceStringFormatter.RemoveSpacesFromString(overlayDisplayModeComboBox.Text));
            settings.OverlayPercentTransparency = (int)overlayPercentTransparencyNumeric.Value;
            // Trimming stores "  Quartz " as "Quartz" and an all-blank entry as an empty string.
            settings.PlotLabel = plotLabelTextBox.Text.Trim();
            settings.AxisALabel = axisALabelTextBox.Text.Trim();
            settings.AxisBLabel = axisBLabelTextBox.Text.Trim();
            settings.AxisCLabel = axisCLabelTextBox.Text.Trim();
            settings.ClipZ = clipZCheckBox.Checked;
            // Relies on the same round trip as the overlay mode above, so the same empty-selection
            // case applies.
            settings.PointColourMode = (TernaryPlotPointColourMode)Enum.Parse(typeof(TernaryPlotPointColourMode), NiceStringFormatter.RemoveSpacesFromString(pointColourModeComboBox.Text));
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Container that Dispose releases. InitializeComponent adds nothing to it, so it stays
        /// null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox overlayGroupBox;
        private System.Windows.Forms.CheckBox axisTicksCheckBox;
        private System.Windows.Forms.CheckBox axisValuesCheckBox;
        private System.Windows.Forms.CheckBox axisLabelsCheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown axisIntervalsNumeric;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown gridlinesPerIntervalNumeric;
        private System.Windows.Forms.GroupBox appearanceGroupBox;
        private System.Windows.Forms.CheckBox axisColorsCheckBox;
        private System.Windows.Forms.Label label4;
        private FENVITEC.IP.UI.WinForms.Components.ColorPicker axisAColorPicker;
        private System.Windows.Forms.Label label3;
        private FENVITEC.IP.UI.WinForms.Components.ColorPicker axisBColorPicker;
        private System.Windows.Forms.Label label5;
        private FENVITEC.IP.UI.WinForms.Components.ColorPicker axisCColorPicker;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown gridLinePercentTransparencyNumeric;
        private System.Windows.Forms.CheckBox statusInfoPercentCheckBox;
        private System.Windows.Forms.CheckBox statusInfoPointsCheckBox;
        private System.Windows.Forms.GroupBox statusInfoGroupBox;
        private System.Windows.Forms.GroupBox labelsGroupBox;
        private System.Windows.Forms.TextBox axisCLabelTextBox;
        private System.Windows.Forms.TextBox axisBLabelTextBox;
        private System.Windows.Forms.TextBox axisALabelTextBox;
        private System.Windows.Forms.TextBox plotLabelTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gridLinesGroupBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox overlayDisplayModeComboBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown overlayPercentTransparencyNumeric;
        private System.Windows.Forms.CheckBox clipZCheckBox;
        private System.Windows.Forms.GroupBox dataPointsGroupBox;
        private System.Windows.Forms.ComboBox pointColourModeComboBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox axisColoursGroupBox;

        /// <summary>
        /// Releases the container only when called through Dispose(); the base class disposes the
        /// child controls held in the Controls collection.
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
        /// Creates, positions and nests every control inside its group box. Layout is suspended and
        /// the numeric boxes stay in BeginInit until all properties are set, so a Value assigned
        /// before its Minimum or Maximum is only checked against the final limits at EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.axisIntervalsNumeric = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.gridlinesPerIntervalNumeric = new System.Windows.Forms.NumericUpDown();
            this.axisTicksCheckBox = new System.Windows.Forms.CheckBox();
            this.axisValuesCheckBox = new System.Windows.Forms.CheckBox();
            this.axisLabelsCheckBox = new System.Windows.Forms.CheckBox();
            this.overlayGroupBox = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.overlayDisplayModeComboBox = new System.Windows.Forms.ComboBox();
            this.appearanceGroupBox = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.axisColorsCheckBox = new System.Windows.Forms.CheckBox();
            this.axisAColorPicker = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
            this.axisBColorPicker = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
            this.label5 = new System.Windows.Forms.Label();
            this.axisCColorPicker = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
            this.label6 = new System.Windows.Forms.Label();
            this.gridLinePercentTransparencyNumeric = new System.Windows.Forms.NumericUpDown();
            this.statusInfoPercentCheckBox = new System.Windows.Forms.CheckBox();
            this.statusInfoPointsCheckBox = new System.Windows.Forms.CheckBox();
            this.statusInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.labelsGroupBox = new System.Windows.Forms.GroupBox();
            this.axisCLabelTextBox = new System.Windows.Forms.TextBox();
            this.axisBLabelTextBox = new System.Windows.Forms.TextBox();
            this.axisALabelTextBox = new System.Windows.Forms.TextBox();
            this.plotLabelTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gridLinesGroupBox = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.overlayPercentTransparencyNumeric = new System.Windows.Forms.NumericUpDown();
            this.clipZCheckBox = new System.Windows.Forms.CheckBox();
            this.dataPointsGroupBox = new System.Windows.Forms.GroupBox();
            this.pointColourModeComboBox = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.axisColoursGroupBox = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.axisIntervalsNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridlinesPerIntervalNumeric)).BeginInit();
            this.overlayGroupBox.SuspendLayout();
            this.appearanceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLinePercentTransparencyNumeric)).BeginInit();
            this.statusInfoGroupBox.SuspendLayout();
            this.labelsGroupBox.SuspendLayout();
            this.gridLinesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overlayPercentTransparencyNumeric)).BeginInit();
            this.dataPointsGroupBox.SuspendLayout();
            this.axisColoursGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Value Intervals";
            // 
            // axisIntervalsNumeric
            // 
            this.axisIntervalsNumeric.Location = new System.Drawing.Point(130, 23);
            this.axisIntervalsNumeric.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.axisIntervalsNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.axisIntervalsNumeric.Name = "axisIntervalsNumeric";
            this.axisIntervalsNumeric.Size = new System.Drawing.Size(62, 20);
            this.axisIntervalsNumeric.TabIndex = 1;
            this.axisIntervalsNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Grid Lines per Interval";
            // 
            // gridlinesPerIntervalNumeric
            // 
            this.gridlinesPerIntervalNumeric.Location = new System.Drawing.Point(130, 49);
            this.gridlinesPerIntervalNumeric.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.gridlinesPerIntervalNumeric.Name = "gridlinesPerIntervalNumeric";
            this.gridlinesPerIntervalNumeric.Size = new System.Drawing.Size(62, 20);
            this.gridlinesPerIntervalNumeric.TabIndex = 3;
            this.gridlinesPerIntervalNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // axisTicksCheckBox
            // 
            this.axisTicksCheckBox.AutoSize = true;
            this.axisTicksCheckBox.Location = new System.Drawing.Point(102, 19);
            this.axisTicksCheckBox.Name = "axisTicksCheckBox";
            this.axisTicksCheckBox.Size = new System.Drawing.Size(79, 17);
            this.axisTicksCheckBox.TabIndex = 3;
            this.axisTicksCheckBox.Text = "Tick Marks";
            this.axisTicksCheckBox.UseVisualStyleBackColor = true;
            // 
            // axisValuesCheckBox
            // 
            this.axisValuesCheckBox.AutoSize = true;
            this.axisValuesCheckBox.Location = new System.Drawing.Point(12, 42);
            this.axisValuesCheckBox.Name = "axisValuesCheckBox";
            this.axisValuesCheckBox.Size = new System.Drawing.Size(58, 17);
            this.axisValuesCheckBox.TabIndex = 1;
            this.axisValuesCheckBox.Text = "Values";
            this.axisValuesCheckBox.UseVisualStyleBackColor = true;
            // 
            // axisLabelsCheckBox
            // 
            this.axisLabelsCheckBox.AutoSize = true;
            this.axisLabelsCheckBox.Location = new System.Drawing.Point(12, 19);
            this.axisLabelsCheckBox.Name = "axisLabelsCheckBox";
            this.axisLabelsCheckBox.Size = new System.Drawing.Size(57, 17);
            this.axisLabelsCheckBox.TabIndex = 0;
            this.axisLabelsCheckBox.Text = "Labels";
            this.axisLabelsCheckBox.UseVisualStyleBackColor = true;
            // 
            // overlayGroupBox
            // 
            this.overlayGroupBox.Controls.Add(this.label12);
            this.overlayGroupBox.Controls.Add(this.overlayPercentTransparencyNumeric);
            this.overlayGroupBox.Controls.Add(this.label11);
            this.overlayGroupBox.Controls.Add(this.overlayDisplayModeComboBox);
            this.overlayGroupBox.Location = new System.Drawing.Point(217, 136);
            this.overlayGroupBox.Name = "overlayGroupBox";
            this.overlayGroupBox.Size = new System.Drawing.Size(198, 81);
            this.overlayGroupBox.TabIndex = 3;
            this.overlayGroupBox.TabStop = false;
            this.overlayGroupBox.Text = "Overlay";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Order";
            // 
            // overlayDisplayModeComboBox
            // 
            this.overlayDisplayModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.overlayDisplayModeComboBox.FormattingEnabled = true;
            this.overlayDisplayModeComboBox.Location = new System.Drawing.Point(53, 19);
            this.overlayDisplayModeComboBox.Name = "overlayDisplayModeComboBox";
            this.overlayDisplayModeComboBox.Size = new System.Drawing.Size(128, 21);
            this.overlayDisplayModeComboBox.TabIndex = 3;
            // 
            // appearanceGroupBox
            // 
            this.appearanceGroupBox.Controls.Add(this.axisLabelsCheckBox);
            this.appearanceGroupBox.Controls.Add(this.axisValuesCheckBox);
            this.appearanceGroupBox.Controls.Add(this.axisTicksCheckBox);
            this.appearanceGroupBox.Location = new System.Drawing.Point(3, 3);
            this.appearanceGroupBox.Name = "appearanceGroupBox";
            this.appearanceGroupBox.Size = new System.Drawing.Size(208, 68);
            this.appearanceGroupBox.TabIndex = 0;
            this.appearanceGroupBox.TabStop = false;
            this.appearanceGroupBox.Text = "General Appearance";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Axis B Color";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Axis A Color";
            // 
            // axisColorsCheckBox
            // 
            this.axisColorsCheckBox.AutoSize = true;
            this.axisColorsCheckBox.Location = new System.Drawing.Point(9, 19);
            this.axisColorsCheckBox.Name = "axisColorsCheckBox";
            this.axisColorsCheckBox.Size = new System.Drawing.Size(77, 17);
            this.axisColorsCheckBox.TabIndex = 2;
            this.axisColorsCheckBox.Text = "Use Colors";
            this.axisColorsCheckBox.UseVisualStyleBackColor = true;
            // 
            // axisAColorPicker
            // 
            this.axisAColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.axisAColorPicker.Location = new System.Drawing.Point(74, 43);
            this.axisAColorPicker.Margin = new System.Windows.Forms.Padding(0);
            this.axisAColorPicker.MinimumSize = new System.Drawing.Size(62, 21);
            this.axisAColorPicker.Name = "axisAColorPicker";
            this.axisAColorPicker.Size = new System.Drawing.Size(62, 21);
            this.axisAColorPicker.TabIndex = 5;
            // 
            // axisBColorPicker
            // 
            this.axisBColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.axisBColorPicker.Location = new System.Drawing.Point(74, 70);
            this.axisBColorPicker.Margin = new System.Windows.Forms.Padding(0);
            this.axisBColorPicker.MinimumSize = new System.Drawing.Size(62, 21);
            this.axisBColorPicker.Name = "axisBColorPicker";
            this.axisBColorPicker.Size = new System.Drawing.Size(62, 21);
            this.axisBColorPicker.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 101);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Axis C Color";
            // 
            // axisCColorPicker
            // 
            this.axisCColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.axisCColorPicker.Location = new System.Drawing.Point(74, 97);
            this.axisCColorPicker.Margin = new System.Windows.Forms.Padding(0);
            this.axisCColorPicker.MinimumSize = new System.Drawing.Size(62, 21);
            this.axisCColorPicker.Name = "axisCColorPicker";
            this.axisCColorPicker.Size = new System.Drawing.Size(62, 21);
            this.axisCColorPicker.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Grid Transparency (%)";
            // 
            // gridLinePercentTransparencyNumeric
            // 
            this.gridLinePercentTransparencyNumeric.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.gridLinePercentTransparencyNumeric.Location = new System.Drawing.Point(130, 75);
            this.gridLinePercentTransparencyNumeric.Name = "gridLinePercentTransparencyNumeric";
            this.gridLinePercentTransparencyNumeric.Size = new System.Drawing.Size(62, 20);
            this.gridLinePercentTransparencyNumeric.TabIndex = 5;
            this.gridLinePercentTransparencyNumeric.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // statusInfoPercentCheckBox
            // 
            this.statusInfoPercentCheckBox.AutoSize = true;
            this.statusInfoPercentCheckBox.Location = new System.Drawing.Point(104, 22);
            this.statusInfoPercentCheckBox.Name = "statusInfoPercentCheckBox";
            this.statusInfoPercentCheckBox.Size = new System.Drawing.Size(86, 17);
            this.statusInfoPercentCheckBox.TabIndex = 1;
            this.statusInfoPercentCheckBox.Text = "Percentages";
            this.statusInfoPercentCheckBox.UseVisualStyleBackColor = true;
            // 
            // statusInfoPointsCheckBox
            // 
            this.statusInfoPointsCheckBox.AutoSize = true;
            this.statusInfoPointsCheckBox.Location = new System.Drawing.Point(12, 22);
            this.statusInfoPointsCheckBox.Name = "statusInfoPointsCheckBox";
            this.statusInfoPointsCheckBox.Size = new System.Drawing.Size(86, 17);
            this.statusInfoPointsCheckBox.TabIndex = 0;
            this.statusInfoPointsCheckBox.Text = "Point Counts";
            this.statusInfoPointsCheckBox.UseVisualStyleBackColor = true;
            // 
            // statusInfoGroupBox
            // 
            this.statusInfoGroupBox.Controls.Add(this.statusInfoPointsCheckBox);
            this.statusInfoGroupBox.Controls.Add(this.statusInfoPercentCheckBox);
            this.statusInfoGroupBox.Location = new System.Drawing.Point(217, 223);
            this.statusInfoGroupBox.Name = "statusInfoGroupBox";
            this.statusInfoGroupBox.Size = new System.Drawing.Size(198, 48);
            this.statusInfoGroupBox.TabIndex = 2;
            this.statusInfoGroupBox.TabStop = false;
            this.statusInfoGroupBox.Text = "Status Bar Information";
            // 
            // labelsGroupBox
            // 
            this.labelsGroupBox.Controls.Add(this.axisCLabelTextBox);
            this.labelsGroupBox.Controls.Add(this.axisBLabelTextBox);
            this.labelsGroupBox.Controls.Add(this.axisALabelTextBox);
            this.labelsGroupBox.Controls.Add(this.plotLabelTextBox);
            this.labelsGroupBox.Controls.Add(this.label10);
            this.labelsGroupBox.Controls.Add(this.label9);
            this.labelsGroupBox.Controls.Add(this.label8);
            this.labelsGroupBox.Controls.Add(this.label7);
            this.labelsGroupBox.Location = new System.Drawing.Point(3, 277);
            this.labelsGroupBox.Name = "labelsGroupBox";
            this.labelsGroupBox.Size = new System.Drawing.Size(412, 127);
            this.labelsGroupBox.TabIndex = 4;
            this.labelsGroupBox.TabStop = false;
            this.labelsGroupBox.Text = "Labels";
            // 
            // axisCLabelTextBox
            // 
            this.axisCLabelTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.axisCLabelTextBox.Location = new System.Drawing.Point(53, 97);
            this.axisCLabelTextBox.Name = "axisCLabelTextBox";
            this.axisCLabelTextBox.Size = new System.Drawing.Size(353, 20);
            this.axisCLabelTextBox.TabIndex = 7;
            // 
            // axisBLabelTextBox
            // 
            this.axisBLabelTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.axisBLabelTextBox.Location = new System.Drawing.Point(53, 71);
            this.axisBLabelTextBox.Name = "axisBLabelTextBox";
            this.axisBLabelTextBox.Size = new System.Drawing.Size(353, 20);
            this.axisBLabelTextBox.TabIndex = 5;
            // 
            // axisALabelTextBox
            // 
            this.axisALabelTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.axisALabelTextBox.Location = new System.Drawing.Point(53, 45);
            this.axisALabelTextBox.Name = "axisALabelTextBox";
            this.axisALabelTextBox.Size = new System.Drawing.Size(353, 20);
            this.axisALabelTextBox.TabIndex = 3;
            // 
            // plotLabelTextBox
            // 
            this.plotLabelTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.plotLabelTextBox.Location = new System.Drawing.Point(53, 19);
            this.plotLabelTextBox.Name = "plotLabelTextBox";
            this.plotLabelTextBox.Size = new System.Drawing.Size(353, 20);
            this.plotLabelTextBox.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 100);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Axis C";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 74);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Axis B";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Axis A";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Plot";
            // 
            // gridLinesGroupBox
            // 
            this.gridLinesGroupBox.Controls.Add(this.label6);
            this.gridLinesGroupBox.Controls.Add(this.label2);
            this.gridLinesGroupBox.Controls.Add(this.gridLinePercentTransparencyNumeric);
            this.gridLinesGroupBox.Controls.Add(this.gridlinesPerIntervalNumeric);
            this.gridLinesGroupBox.Controls.Add(this.label1);
            this.gridLinesGroupBox.Controls.Add(this.axisIntervalsNumeric);
            this.gridLinesGroupBox.Location = new System.Drawing.Point(3, 77);
            this.gridLinesGroupBox.Name = "gridLinesGroupBox";
            this.gridLinesGroupBox.Size = new System.Drawing.Size(208, 107);
            this.gridLinesGroupBox.TabIndex = 1;
            this.gridLinesGroupBox.TabStop = false;
            this.gridLinesGroupBox.Text = "Grid Lines";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "Transparency (%)";
            // 
            // overlayPercentTransparencyNumeric
            // 
            this.overlayPercentTransparencyNumeric.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.overlayPercentTransparencyNumeric.Location = new System.Drawing.Point(109, 48);
            this.overlayPercentTransparencyNumeric.Name = "overlayPercentTransparencyNumeric";
            this.overlayPercentTransparencyNumeric.Size = new System.Drawing.Size(72, 20);
            this.overlayPercentTransparencyNumeric.TabIndex = 7;
            this.overlayPercentTransparencyNumeric.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // clipZCheckBox
            // 
            this.clipZCheckBox.AutoSize = true;
            this.clipZCheckBox.Location = new System.Drawing.Point(9, 52);
            this.clipZCheckBox.Name = "clipZCheckBox";
            this.clipZCheckBox.Size = new System.Drawing.Size(173, 17);
            this.clipZCheckBox.TabIndex = 10;
            this.clipZCheckBox.Text = "Clip plotted data to Z axis scale";
            this.clipZCheckBox.UseVisualStyleBackColor = true;
            // 
            // dataPointsGroupBox
            // 
            this.dataPointsGroupBox.Controls.Add(this.clipZCheckBox);
            this.dataPointsGroupBox.Controls.Add(this.label13);
            this.dataPointsGroupBox.Controls.Add(this.pointColourModeComboBox);
            this.dataPointsGroupBox.Location = new System.Drawing.Point(3, 190);
            this.dataPointsGroupBox.Name = "dataPointsGroupBox";
            this.dataPointsGroupBox.Size = new System.Drawing.Size(208, 81);
            this.dataPointsGroupBox.TabIndex = 11;
            this.dataPointsGroupBox.TabStop = false;
            this.dataPointsGroupBox.Text = "Data Points";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Color by";
            // 
            // pointColourModeComboBox
            // 
            this.pointColourModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pointColourModeComboBox.FormattingEnabled = true;
            this.pointColourModeComboBox.Location = new System.Drawing.Point(59, 22);
            this.pointColourModeComboBox.Name = "pointColourModeComboBox";
            this.pointColourModeComboBox.Size = new System.Drawing.Size(127, 21);
            this.pointColourModeComboBox.TabIndex = 11;
            // 
            // axisColoursGroupBox
            // 
            this.axisColoursGroupBox.Controls.Add(this.axisColorsCheckBox);
            this.axisColoursGroupBox.Controls.Add(this.label3);
            this.axisColoursGroupBox.Controls.Add(this.label4);
            this.axisColoursGroupBox.Controls.Add(this.axisCColorPicker);
            this.axisColoursGroupBox.Controls.Add(this.label5);
            this.axisColoursGroupBox.Controls.Add(this.axisAColorPicker);
            this.axisColoursGroupBox.Controls.Add(this.axisBColorPicker);
            this.axisColoursGroupBox.Location = new System.Drawing.Point(217, 3);
            this.axisColoursGroupBox.Name = "axisColoursGroupBox";
            this.axisColoursGroupBox.Size = new System.Drawing.Size(198, 127);
            this.axisColoursGroupBox.TabIndex = 12;
            this.axisColoursGroupBox.TabStop = false;
            this.axisColoursGroupBox.Text = "Axis Colours";
            // 
            // TernaryPlotGeneralSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axisColoursGroupBox);
            this.Controls.Add(this.dataPointsGroupBox);
            this.Controls.Add(this.gridLinesGroupBox);
            this.Controls.Add(this.labelsGroupBox);
            this.Controls.Add(this.statusInfoGroupBox);
            this.Controls.Add(this.appearanceGroupBox);
            this.Controls.Add(this.overlayGroupBox);
            this.MinimumSize = new System.Drawing.Size(418, 422);
            this.Name = "TernaryPlotGeneralSettingsControl";
            this.Size = new System.Drawing.Size(418, 422);
            ((System.ComponentModel.ISupportInitialize)(this.axisIntervalsNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridlinesPerIntervalNumeric)).EndInit();
            this.overlayGroupBox.ResumeLayout(false);
            this.overlayGroupBox.PerformLayout();
            this.appearanceGroupBox.ResumeLayout(false);
            this.appearanceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLinePercentTransparencyNumeric)).EndInit();
            this.statusInfoGroupBox.ResumeLayout(false);
            this.statusInfoGroupBox.PerformLayout();
            this.labelsGroupBox.ResumeLayout(false);
            this.labelsGroupBox.PerformLayout();
            this.gridLinesGroupBox.ResumeLayout(false);
            this.gridLinesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overlayPercentTransparencyNumeric)).EndInit();
            this.dataPointsGroupBox.ResumeLayout(false);
            this.dataPointsGroupBox.PerformLayout();
            this.axisColoursGroupBox.ResumeLayout(false);
            this.axisColoursGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
