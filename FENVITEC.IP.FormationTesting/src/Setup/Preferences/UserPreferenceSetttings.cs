/*
 * Shows a panel for editing the current user preferences: chart display toggles, pick mode, the
 * split option, display units and print options. Every control is bound by property name through
 * one BindingSource. The constructor fills each combo list first and then points that source at
 * the shared UserPreferences.Current object, so edits go straight into that object. The Save
 * button only writes that object to storage.
 */
namespace FENVITEC.IP.FormationTesting.Setup.Preferences
{
    using FENVITEC.IP.FormationTesting.Analysis.UI;
    using FENVITEC.IP.Units;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UserPreferenceSetttings : UserControl
    {
        private IContainer components;
        private GroupBox groupBox1;
        private CheckBox cbxZoomAfterSelection;
        private ComboBox cbPickMode;
        private Label label1;
        private CheckBox cbxShowTemp;
        private CheckBox cbxShowRate;
        private CheckBox cbxShowVolume;
        private BindingSource source;
        private Button butSave;
        private CheckBox cbxShowAveragePressuerLine;
        private CheckBox cbxShowFlowingPressure;
        private GroupBox groupBox4;
        private ComboBox cbFlowrateUnits;
        private ComboBox cbVolumeUnits;
        private ComboBox cbPressureUnits;
        private Label label4;
        private Label label3;
        private Label label2;
        private ComboBox cbPermeabilityUnits;
        private Label label5;
        private ComboBox cbRFTSplitOption;
        private Label label6;
        private CheckBox cbxReverseTimeAxes;
        private ComboBox cbViscosityUnits;
        private Label label7;
        private GroupBox groupBox2;
        private CheckBox cbxPrintRadial;
        private CheckBox cbxPrintSpherical;
        private CheckBox cbxPrintDerivative;
        private CheckBox cbxPrintDrawdown;
        private ComboBox cbRadiusUnits;
        private Label label8;
        private FENVITEC.IP.UI.WinForms.Components.IPToolTip IPToolTip;

        public UserPreferenceSetttings()
        {
            this.InitializeComponent();
            // Enum.GetValues supplies the boxed enum members, so each SelectedItem binding
            // exchanges real enum values with the PickMode and RFTSplitOption properties.
            this.cbPickMode.DataSource = Enum.GetValues(typeof(PickMode));
            this.cbRFTSplitOption.DataSource = Enum.GetValues(typeof(RFTSplitOptions));

            cbPressureUnits.DataSource = AnalysisHelper.PressureCategory.Units;
            cbPressureUnits.DisplayMember = "Symbol";

            cbVolumeUnits.DataSource = AnalysisHelper.VolumeCategory.Units;
            cbVolumeUnits.DisplayMember = "Symbol";

            cbFlowrateUnits.DataSource = AnalysisHelper.FlowrateCategory.Units;
            cbFlowrateUnits.DisplayMember = "Symbol";

            cbPermeabilityUnits.DataSource = AnalysisHelper.PermeabilityCategory.Units;
            cbPermeabilityUnits.DisplayMember = "Symbol";

            cbViscosityUnits.DataSource = AnalysisHelper.ViscosityCategory.Units;
            cbViscosityUnits.DisplayMember = "Symbol";

            // Radius offers only inch and feet from the catalogue, not a whole unit category as
            // the other unit lists do.
            cbRadiusUnits.Items.AddRange(new[] {UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.inch), UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.feet)});
            cbRadiusUnits.DisplayMember = "Symbol";

            // InitializeComponent bound to the UserPreferences type only; the live instance is
            // assigned after the lists are filled, so bound selections can be found in them.
            this.source.DataSource = UserPreferences.Current;
            IPToolTip.SetForm(this);
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            // Bound edits already sit in the in-memory object; this call only persists it.
            UserPreferences.Current.Save();
        }

        /// <summary>
        /// The components container owns the BindingSource and tooltip, so disposing it releases
        /// both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The unit combos bind both SelectedItem to the unit object and Text to its Symbol.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxReverseTimeAxes = new System.Windows.Forms.CheckBox();
            this.source = new System.Windows.Forms.BindingSource(this.components);
            this.cbRFTSplitOption = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxShowAveragePressuerLine = new System.Windows.Forms.CheckBox();
            this.cbPickMode = new System.Windows.Forms.ComboBox();
            this.cbxShowFlowingPressure = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxShowTemp = new System.Windows.Forms.CheckBox();
            this.cbxZoomAfterSelection = new System.Windows.Forms.CheckBox();
            this.cbxShowRate = new System.Windows.Forms.CheckBox();
            this.cbxShowVolume = new System.Windows.Forms.CheckBox();
            this.butSave = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbRadiusUnits = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbViscosityUnits = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbPermeabilityUnits = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbFlowrateUnits = new System.Windows.Forms.ComboBox();
            this.cbVolumeUnits = new System.Windows.Forms.ComboBox();
            this.cbPressureUnits = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxPrintRadial = new System.Windows.Forms.CheckBox();
            this.cbxPrintSpherical = new System.Windows.Forms.CheckBox();
            this.cbxPrintDerivative = new System.Windows.Forms.CheckBox();
            this.cbxPrintDrawdown = new System.Windows.Forms.CheckBox();
            this.IPToolTip = new FENVITEC.IP.UI.WinForms.Components.IPToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxReverseTimeAxes);
            this.groupBox1.Controls.Add(this.cbRFTSplitOption);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cbxShowAveragePressuerLine);
            this.groupBox1.Controls.Add(this.cbPickMode);
            this.groupBox1.Controls.Add(this.cbxShowFlowingPressure);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbxShowTemp);
            this.groupBox1.Controls.Add(this.cbxZoomAfterSelection);
            this.groupBox1.Controls.Add(this.cbxShowRate);
            this.groupBox1.Controls.Add(this.cbxShowVolume);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 304);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Chart Options";
            // 
            // cbxReverseTimeAxes
            // 
            this.cbxReverseTimeAxes.AutoSize = true;
            this.cbxReverseTimeAxes.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "ReverseTimeFunctionAxes", true));
            this.cbxReverseTimeAxes.Location = new System.Drawing.Point(6, 159);
            this.cbxReverseTimeAxes.Name = "cbxReverseTimeAxes";
            this.cbxReverseTimeAxes.Size = new System.Drawing.Size(162, 17);
            this.cbxReverseTimeAxes.TabIndex = 13;
            this.cbxReverseTimeAxes.Text = "Reverse Time Function Axes";
            this.IPToolTip.SetToolTip(this.cbxReverseTimeAxes, "Show time function increasing from right to left");
            this.cbxReverseTimeAxes.UseVisualStyleBackColor = true;
            // 
            // source
            // 
            this.source.DataSource = typeof(FENVITEC.IP.FormationTesting.Setup.Preferences.UserPreferences);
            // 
            // cbRFTSplitOption
            // 
            this.cbRFTSplitOption.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "RFTSplitOption", true));
            this.cbRFTSplitOption.FormattingEnabled = true;
            this.cbRFTSplitOption.Location = new System.Drawing.Point(73, 230);
            this.cbRFTSplitOption.Name = "cbRFTSplitOption";
            this.cbRFTSplitOption.Size = new System.Drawing.Size(121, 21);
            this.cbRFTSplitOption.TabIndex = 12;
            this.IPToolTip.SetToolTip(this.cbRFTSplitOption, "Allow different values to be set for the first drawdown end and second drawdown s" +
        "tart");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 214);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(156, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Split RFT Drawdown End/Start:";
            // 
            // cbxShowAveragePressuerLine
            // 
            this.cbxShowAveragePressuerLine.AutoSize = true;
            this.cbxShowAveragePressuerLine.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "ShowAveragePressureLine", true));
            this.cbxShowAveragePressuerLine.Location = new System.Drawing.Point(6, 136);
            this.cbxShowAveragePressuerLine.Name = "cbxShowAveragePressuerLine";
            this.cbxShowAveragePressuerLine.Size = new System.Drawing.Size(168, 17);
            this.cbxShowAveragePressuerLine.TabIndex = 10;
            this.cbxShowAveragePressuerLine.Text = "Show Average Pressure Lines";
            this.IPToolTip.SetToolTip(this.cbxShowAveragePressuerLine, "Show a draggable line to define the pressure of picks which have been selected o" +
        "ver an area");
            this.cbxShowAveragePressuerLine.UseVisualStyleBackColor = true;
            // 
            // cbPickMode
            // 
            this.cbPickMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "PickMode", true));
            this.cbPickMode.FormattingEnabled = true;
            this.cbPickMode.Location = new System.Drawing.Point(73, 184);
            this.cbPickMode.Name = "cbPickMode";
            this.cbPickMode.Size = new System.Drawing.Size(121, 21);
            this.cbPickMode.TabIndex = 4;
            this.IPToolTip.SetToolTip(this.cbPickMode, "Semi-automatic mode selects the next pick to be set immediately after the first p" +
        "ick has been defined");
            // 
            // cbxShowFlowingPressure
            // 
            this.cbxShowFlowingPressure.AutoSize = true;
            this.cbxShowFlowingPressure.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "ShowFlowingPressureLine", true));
            this.cbxShowFlowingPressure.Location = new System.Drawing.Point(6, 113);
            this.cbxShowFlowingPressure.Name = "cbxShowFlowingPressure";
            this.cbxShowFlowingPressure.Size = new System.Drawing.Size(158, 17);
            this.cbxShowFlowingPressure.TabIndex = 9;
            this.cbxShowFlowingPressure.Text = "Show Flowing Pressure Line";
            this.IPToolTip.SetToolTip(this.cbxShowFlowingPressure, "Show a draggable line to define the flowing pressure");
            this.cbxShowFlowingPressure.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Pick Mode:";
            // 
            // cbxShowTemp
            // 
            this.cbxShowTemp.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cbxShowTemp.AutoSize = true;
            this.cbxShowTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "ShowTemperatureCurve", true));
            this.cbxShowTemp.Location = new System.Drawing.Point(6, 90);
            this.cbxShowTemp.Name = "cbxShowTemp";
            this.cbxShowTemp.Size = new System.Drawing.Size(149, 17);
            this.cbxShowTemp.TabIndex = 8;
            this.cbxShowTemp.Text = "Show Temperature Curve";
            this.IPToolTip.SetToolTip(this.cbxShowTemp, "Show the temperature curve (if it exists) on the drawdown analysis chart");
            this.cbxShowTemp.UseVisualStyleBackColor = true;
            // 
            // cbxZoomAfterSelection
            // 
            this.cbxZoomAfterSelection.AutoSize = true;
            this.cbxZoomAfterSelection.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "ZoomAfterDrawdownSelection", true));
            this.cbxZoomAfterSelection.Location = new System.Drawing.Point(6, 20);
            this.cbxZoomAfterSelection.Name = "cbxZoomAfterSelection";
            this.cbxZoomAfterSelection.Size = new System.Drawing.Size(180, 17);
            this.cbxZoomAfterSelection.TabIndex = 2;
            this.cbxZoomAfterSelection.Text = "Zoom After Drawdown Selection";
            this.IPToolTip.SetToolTip(this.cbxZoomAfterSelection, "Zoom into the drawdown after the boundaries have been defined");
            this.cbxZoomAfterSelection.UseVisualStyleBackColor = true;
            // 
            // cbxShowRate
            // 
            this.cbxShowRate.AutoSize = true;
            this.cbxShowRate.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "ShowRateCurve", true));
            this.cbxShowRate.Location = new System.Drawing.Point(6, 67);
            this.cbxShowRate.Name = "cbxShowRate";
            this.cbxShowRate.Size = new System.Drawing.Size(110, 17);
            this.cbxShowRate.TabIndex = 7;
            this.cbxShowRate.Text = "Show Rate Curve";
            this.IPToolTip.SetToolTip(this.cbxShowRate, "Show the flowrate curve (if it exists) on the drawdown analysis chart");
            this.cbxShowRate.UseVisualStyleBackColor = true;
            // 
            // cbxShowVolume
            // 
            this.cbxShowVolume.AutoSize = true;
            this.cbxShowVolume.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "ShowVolumeCurve", true));
            this.cbxShowVolume.Location = new System.Drawing.Point(6, 43);
            this.cbxShowVolume.Name = "cbxShowVolume";
            this.cbxShowVolume.Size = new System.Drawing.Size(121, 17);
            this.cbxShowVolume.TabIndex = 6;
            this.cbxShowVolume.Text = "Show Volume Curve";
            this.IPToolTip.SetToolTip(this.cbxShowVolume, "Show the volume curve (if it exists) on the drawdown analysis chart");
            this.cbxShowVolume.UseVisualStyleBackColor = true;
            // 
            // butSave
            // 
            this.butSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.butSave.Location = new System.Drawing.Point(303, 312);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(75, 23);
            this.butSave.TabIndex = 4;
            this.butSave.Text = "Save";
            this.IPToolTip.SetToolTip(this.butSave, "Save user preferences settings");
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbRadiusUnits);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.cbViscosityUnits);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.cbPermeabilityUnits);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.cbFlowrateUnits);
            this.groupBox4.Controls.Add(this.cbVolumeUnits);
            this.groupBox4.Controls.Add(this.cbPressureUnits);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(209, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(169, 185);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Display Units";
            this.IPToolTip.SetToolTip(this.groupBox4, "Set display units for the parameters");
            // 
            // cbRadiusUnits
            // 
            this.cbRadiusUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "ProbeRadiusUnits.Symbol", true));
            this.cbRadiusUnits.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "ProbeRadiusUnits", true));
            this.cbRadiusUnits.FormattingEnabled = true;
            this.cbRadiusUnits.Location = new System.Drawing.Point(75, 154);
            this.cbRadiusUnits.Name = "cbRadiusUnits";
            this.cbRadiusUnits.Size = new System.Drawing.Size(85, 21);
            this.cbRadiusUnits.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 157);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Radius";
            // 
            // cbViscosityUnits
            // 
            this.cbViscosityUnits.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "ViscosityUnits", true));
            this.cbViscosityUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "ViscosityUnits.Symbol", true));
            this.cbViscosityUnits.FormattingEnabled = true;
            this.cbViscosityUnits.Location = new System.Drawing.Point(75, 127);
            this.cbViscosityUnits.Name = "cbViscosityUnits";
            this.cbViscosityUnits.Size = new System.Drawing.Size(85, 21);
            this.cbViscosityUnits.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Viscosity";
            // 
            // cbPermeabilityUnits
            // 
            this.cbPermeabilityUnits.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "PermeabilityUnits", true));
            this.cbPermeabilityUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "PermeabilityUnits.Symbol", true));
            this.cbPermeabilityUnits.FormattingEnabled = true;
            this.cbPermeabilityUnits.Location = new System.Drawing.Point(75, 100);
            this.cbPermeabilityUnits.Name = "cbPermeabilityUnits";
            this.cbPermeabilityUnits.Size = new System.Drawing.Size(85, 21);
            this.cbPermeabilityUnits.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Permeability";
            // 
            // cbFlowrateUnits
            // 
            this.cbFlowrateUnits.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "FlowrateUnits", true));
            this.cbFlowrateUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "FlowrateUnits.Symbol", true));
            this.cbFlowrateUnits.FormattingEnabled = true;
            this.cbFlowrateUnits.Location = new System.Drawing.Point(75, 73);
            this.cbFlowrateUnits.Name = "cbFlowrateUnits";
            this.cbFlowrateUnits.Size = new System.Drawing.Size(85, 21);
            this.cbFlowrateUnits.TabIndex = 5;
            // 
            // cbVolumeUnits
            // 
            this.cbVolumeUnits.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "VolumeUnits", true));
            this.cbVolumeUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "VolumeUnits.Symbol", true));
            this.cbVolumeUnits.FormattingEnabled = true;
            this.cbVolumeUnits.Location = new System.Drawing.Point(75, 46);
            this.cbVolumeUnits.Name = "cbVolumeUnits";
            this.cbVolumeUnits.Size = new System.Drawing.Size(85, 21);
            this.cbVolumeUnits.TabIndex = 4;
            // 
            // cbPressureUnits
            // 
            this.cbPressureUnits.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "PressureUnits", true));
            this.cbPressureUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "PressureUnits.Symbol", true));
            this.cbPressureUnits.FormattingEnabled = true;
            this.cbPressureUnits.Location = new System.Drawing.Point(75, 19);
            this.cbPressureUnits.Name = "cbPressureUnits";
            this.cbPressureUnits.Size = new System.Drawing.Size(85, 21);
            this.cbPressureUnits.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Flowrate";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Volume";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Pressure";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxPrintRadial);
            this.groupBox2.Controls.Add(this.cbxPrintSpherical);
            this.groupBox2.Controls.Add(this.cbxPrintDerivative);
            this.groupBox2.Controls.Add(this.cbxPrintDrawdown);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(209, 194);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(169, 113);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Print Options";
            this.IPToolTip.SetToolTip(this.groupBox2, "Define the charts to be output to PDF");
            // 
            // cbxPrintRadial
            // 
            this.cbxPrintRadial.AutoSize = true;
            this.cbxPrintRadial.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "PrintRadial", true));
            this.cbxPrintRadial.Location = new System.Drawing.Point(9, 89);
            this.cbxPrintRadial.Name = "cbxPrintRadial";
            this.cbxPrintRadial.Size = new System.Drawing.Size(110, 17);
            this.cbxPrintRadial.TabIndex = 6;
            this.cbxPrintRadial.Text = "Print Radial Chart";
            this.cbxPrintRadial.UseVisualStyleBackColor = true;
            // 
            // cbxPrintSpherical
            // 
            this.cbxPrintSpherical.AutoSize = true;
            this.cbxPrintSpherical.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "PrintSpherical", true));
            this.cbxPrintSpherical.Location = new System.Drawing.Point(9, 66);
            this.cbxPrintSpherical.Name = "cbxPrintSpherical";
            this.cbxPrintSpherical.Size = new System.Drawing.Size(124, 17);
            this.cbxPrintSpherical.TabIndex = 5;
            this.cbxPrintSpherical.Text = "Print Spherical Chart";
            this.cbxPrintSpherical.UseVisualStyleBackColor = true;
            // 
            // cbxPrintDerivative
            // 
            this.cbxPrintDerivative.AutoSize = true;
            this.cbxPrintDerivative.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "PrintDerivative", true));
            this.cbxPrintDerivative.Location = new System.Drawing.Point(9, 43);
            this.cbxPrintDerivative.Name = "cbxPrintDerivative";
            this.cbxPrintDerivative.Size = new System.Drawing.Size(130, 17);
            this.cbxPrintDerivative.TabIndex = 4;
            this.cbxPrintDerivative.Text = "Print Derivative Chart";
            this.cbxPrintDerivative.UseVisualStyleBackColor = true;
            // 
            // cbxPrintDrawdown
            // 
            this.cbxPrintDrawdown.AutoSize = true;
            this.cbxPrintDrawdown.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "PrintDrawdown", true));
            this.cbxPrintDrawdown.Location = new System.Drawing.Point(9, 20);
            this.cbxPrintDrawdown.Name = "cbxPrintDrawdown";
            this.cbxPrintDrawdown.Size = new System.Drawing.Size(132, 17);
            this.cbxPrintDrawdown.TabIndex = 3;
            this.cbxPrintDrawdown.Text = "Print Drawdown Chart";
            this.cbxPrintDrawdown.UseVisualStyleBackColor = true;
            // 
            // UserPreferenceSetttings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Name = "UserPreferenceSetttings";
            this.Size = new System.Drawing.Size(381, 338);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
