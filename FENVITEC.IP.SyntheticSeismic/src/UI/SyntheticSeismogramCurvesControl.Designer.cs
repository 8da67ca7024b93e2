namespace FENVITEC.IP.SyntheticSeismic.UI
{
    partial class SyntheticSeismogramCurvesControl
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
            this.comboBoxGatherCurve = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.SetCurveComboBox(this.components);
            this.comboBoxReflectivityCurve = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.SetCurveComboBox(this.components);
            this.checkBoxReflectivity = new System.Windows.Forms.CheckBox();
            this.comboBoxDensityUnits = new System.Windows.Forms.ComboBox();
            this.comboBoxDensityCurve = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.comboBoxSUnits = new System.Windows.Forms.ComboBox();
            this.comboBoxSCurve = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.comboBoxPUnits = new System.Windows.Forms.ComboBox();
            this.comboBoxPCurve = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.comboBoxPType = new System.Windows.Forms.ComboBox();
            this.textBoxScenarioName = new System.Windows.Forms.TextBox();
            this.groupBoxInputs = new System.Windows.Forms.GroupBox();
            this.labelDensityUnits = new System.Windows.Forms.Label();
            this.labelDensityCurve = new System.Windows.Forms.Label();
            this.comboBoxSType = new System.Windows.Forms.ComboBox();
            this.panelInputLine = new System.Windows.Forms.Panel();
            this.labelSInput = new System.Windows.Forms.Label();
            this.labelPInput = new System.Windows.Forms.Label();
            this.checkBoxInclude = new System.Windows.Forms.CheckBox();
            this.groupBoxOutputs = new System.Windows.Forms.GroupBox();
            this.textBoxOutputSetName = new System.Windows.Forms.TextBox();
            this.textBoxOutputSetSuffix = new System.Windows.Forms.TextBox();
            this.labelOutputSetName = new System.Windows.Forms.Label();
            this.labelOutputSetAbbreviation = new System.Windows.Forms.Label();
            this.panelOutputLine = new System.Windows.Forms.Panel();
            this.comboBoxScenario = new System.Windows.Forms.ComboBox();
            this.groupBoxScenario = new System.Windows.Forms.GroupBox();
            this.panelInputLineScenario = new System.Windows.Forms.Panel();
            this.errorProviderError = new FENVITEC.IP.UI.WinForms.Components.ErrorProviders.ErrorProviderFixed(this.components);
            this.errorProviderWarning = new FENVITEC.IP.UI.WinForms.Components.ErrorProviders.ErrorProviderFixed(this.components);
            this.errorProviderInformation = new FENVITEC.IP.UI.WinForms.Components.ErrorProviders.ErrorProviderFixed(this.components);
            this.tooltipProvider = new FENVITEC.IP.UI.WinForms.Components.IPToolTip();
            this.groupBoxInputs.SuspendLayout();
            this.groupBoxOutputs.SuspendLayout();
            this.groupBoxScenario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInformation)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxGatherCurve
            // 
            this.comboBoxGatherCurve.AllowDrop = true;
            this.comboBoxGatherCurve.CurveSetName = "";
            this.comboBoxGatherCurve.CurveTypeFilter = null;
            this.comboBoxGatherCurve.DisplayMember = "DisplayName";
            this.comboBoxGatherCurve.FilterCurveList = false;
            this.comboBoxGatherCurve.FormattingEnabled = true;
            this.comboBoxGatherCurve.Location = new System.Drawing.Point(13, 62);
            this.comboBoxGatherCurve.MaxDropDownItems = 30;
            this.comboBoxGatherCurve.Name = "comboBoxGatherCurve";
            this.comboBoxGatherCurve.Size = new System.Drawing.Size(152, 21);
            this.comboBoxGatherCurve.TabIndex = 13;
            this.tooltipProvider.SetToolTip(this.comboBoxGatherCurve, "Select the curve to use to output the angle gather");
            this.comboBoxGatherCurve.ValueMember = "Name";
            this.comboBoxGatherCurve.TextChanged += new System.EventHandler(this.comboBoxGatherCurve_TextChanged);
            // 
            // comboBoxReflectivityCurve
            // 
            this.comboBoxReflectivityCurve.AllowDrop = true;
            this.comboBoxReflectivityCurve.CurveSetName = "";
            this.comboBoxReflectivityCurve.CurveTypeFilter = null;
            this.comboBoxReflectivityCurve.DisplayMember = "DisplayName";
            this.comboBoxReflectivityCurve.Enabled = false;
            this.comboBoxReflectivityCurve.FilterCurveList = false;
            this.comboBoxReflectivityCurve.FormattingEnabled = true;
            this.comboBoxReflectivityCurve.Location = new System.Drawing.Point(35, 92);
            this.comboBoxReflectivityCurve.MaxDropDownItems = 30;
            this.comboBoxReflectivityCurve.Name = "comboBoxReflectivityCurve";
            this.comboBoxReflectivityCurve.Size = new System.Drawing.Size(130, 21);
            this.comboBoxReflectivityCurve.TabIndex = 15;
            this.tooltipProvider.SetToolTip(this.comboBoxReflectivityCurve, "Select the curve to use to output the reflectivity data.");
            this.comboBoxReflectivityCurve.ValueMember = "Name";
            this.comboBoxReflectivityCurve.TextChanged += new System.EventHandler(this.comboBoxReflectivity_TextChanged);
            // 
            // checkBoxReflectivity
            // 
            this.checkBoxReflectivity.AutoSize = true;
            this.checkBoxReflectivity.Location = new System.Drawing.Point(14, 95);
            this.checkBoxReflectivity.Name = "checkBoxReflectivity";
            this.checkBoxReflectivity.Size = new System.Drawing.Size(15, 14);
            this.checkBoxReflectivity.TabIndex = 14;
            this.tooltipProvider.SetToolTip(this.checkBoxReflectivity, "Check to output reflectivity data.");
            this.checkBoxReflectivity.UseVisualStyleBackColor = true;
            this.checkBoxReflectivity.CheckedChanged += new System.EventHandler(this.checkBoxReflectivity_CheckedChanged);
            // 
            // comboBoxDensityUnits
            // 
            this.comboBoxDensityUnits.FormattingEnabled = true;
            this.comboBoxDensityUnits.Location = new System.Drawing.Point(189, 131);
            this.comboBoxDensityUnits.Name = "comboBoxDensityUnits";
            this.comboBoxDensityUnits.Size = new System.Drawing.Size(109, 21);
            this.comboBoxDensityUnits.TabIndex = 10;
            this.tooltipProvider.SetToolTip(this.comboBoxDensityUnits, "Select the units for the density curve.");
            this.comboBoxDensityUnits.TextChanged += new System.EventHandler(this.comboBoxDensityUnits_TextChanged);
            // 
            // comboBoxDensityCurve
            // 
            this.comboBoxDensityCurve.AllowDrop = true;
            this.comboBoxDensityCurve.CurveTypeFilter = "Density";
            this.comboBoxDensityCurve.DisplayMember = "Name";
            this.comboBoxDensityCurve.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxDensityCurve.FilterCurveList = false;
            this.comboBoxDensityCurve.FormattingEnabled = true;
            this.comboBoxDensityCurve.Location = new System.Drawing.Point(13, 131);
            this.comboBoxDensityCurve.MaxDropDownItems = 30;
            this.comboBoxDensityCurve.Name = "comboBoxDensityCurve";
            this.comboBoxDensityCurve.Size = new System.Drawing.Size(152, 21);
            this.comboBoxDensityCurve.TabIndex = 9;
            this.tooltipProvider.SetToolTip(this.comboBoxDensityCurve, "Select the density curve to use in the synthetic seismic calculation");
            this.comboBoxDensityCurve.ValueMember = "Name";
            this.comboBoxDensityCurve.SelectedIndexChanged += new System.EventHandler(this.comboBoxDensityCurve_ManuallyChanged);
            this.comboBoxDensityCurve.TextUpdate += new System.EventHandler(this.comboBoxDensityCurve_ManuallyChanged);
            this.comboBoxDensityCurve.TextChanged += new System.EventHandler(this.InputCurveCombo_TextChanged);
            // 
            // comboBoxSUnits
            // 
            this.comboBoxSUnits.FormattingEnabled = true;
            this.comboBoxSUnits.Location = new System.Drawing.Point(189, 87);
            this.comboBoxSUnits.Name = "comboBoxSUnits";
            this.comboBoxSUnits.Size = new System.Drawing.Size(109, 21);
            this.comboBoxSUnits.TabIndex = 8;
            this.tooltipProvider.SetToolTip(this.comboBoxSUnits, "Select the units for the shear input curve.");
            this.comboBoxSUnits.TextChanged += new System.EventHandler(this.comboBoxSUnits_TextChanged);
            // 
            // comboBoxSCurve
            // 
            this.comboBoxSCurve.AllowDrop = true;
            this.comboBoxSCurve.CurveTypeFilter = null;
            this.comboBoxSCurve.DisplayMember = "Name";
            this.comboBoxSCurve.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSCurve.FilterCurveList = false;
            this.comboBoxSCurve.FormattingEnabled = true;
            this.comboBoxSCurve.Location = new System.Drawing.Point(189, 60);
            this.comboBoxSCurve.MaxDropDownItems = 30;
            this.comboBoxSCurve.Name = "comboBoxSCurve";
            this.comboBoxSCurve.Size = new System.Drawing.Size(152, 21);
            this.comboBoxSCurve.TabIndex = 7;
            this.tooltipProvider.SetToolTip(this.comboBoxSCurve, "Select the shear curve to use in the synthetic seismic calculation.");
            this.comboBoxSCurve.ValueMember = "Name";
            this.comboBoxSCurve.SelectedIndexChanged += new System.EventHandler(this.comboBoxSCurve_ManuallyChanged);
            this.comboBoxSCurve.TextUpdate += new System.EventHandler(this.comboBoxSCurve_ManuallyChanged);
            this.comboBoxSCurve.TextChanged += new System.EventHandler(this.InputCurveCombo_TextChanged);
            // 
            // comboBoxPUnits
            // 
            this.comboBoxPUnits.FormattingEnabled = true;
            this.comboBoxPUnits.Location = new System.Drawing.Point(14, 87);
            this.comboBoxPUnits.Name = "comboBoxPUnits";
            this.comboBoxPUnits.Size = new System.Drawing.Size(109, 21);
            this.comboBoxPUnits.TabIndex = 5;
            this.tooltipProvider.SetToolTip(this.comboBoxPUnits, "Select the units for the compressional curve.");
            this.comboBoxPUnits.TextChanged += new System.EventHandler(this.comboBoxPUnits_TextChanged);
            // 
            // comboBoxPCurve
            // 
            this.comboBoxPCurve.AllowDrop = true;
            this.comboBoxPCurve.CurveTypeFilter = null;
            this.comboBoxPCurve.DisplayMember = "Name";
            this.comboBoxPCurve.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPCurve.FilterCurveList = false;
            this.comboBoxPCurve.FormattingEnabled = true;
            this.comboBoxPCurve.Location = new System.Drawing.Point(13, 60);
            this.comboBoxPCurve.MaxDropDownItems = 30;
            this.comboBoxPCurve.Name = "comboBoxPCurve";
            this.comboBoxPCurve.Size = new System.Drawing.Size(152, 21);
            this.comboBoxPCurve.TabIndex = 4;
            this.tooltipProvider.SetToolTip(this.comboBoxPCurve, "Select the compressional curve to use in the synthetic seismic calculation.");
            this.comboBoxPCurve.ValueMember = "Name";
            this.comboBoxPCurve.SelectedIndexChanged += new System.EventHandler(this.comboBoxPCurve_ManuallyChanged);
            this.comboBoxPCurve.TextUpdate += new System.EventHandler(this.comboBoxPCurve_ManuallyChanged);
            this.comboBoxPCurve.TextChanged += new System.EventHandler(this.InputCurveCombo_TextChanged);
            // 
            // comboBoxPType
            // 
            this.comboBoxPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPType.FormattingEnabled = true;
            this.comboBoxPType.Location = new System.Drawing.Point(13, 33);
            this.comboBoxPType.Name = "comboBoxPType";
            this.comboBoxPType.Size = new System.Drawing.Size(152, 21);
            this.comboBoxPType.TabIndex = 3;
            this.tooltipProvider.SetToolTip(this.comboBoxPType, "Select the type of measurement represented by the selected compressional curve.");
            this.comboBoxPType.SelectedIndexChanged += new System.EventHandler(this.comboBoxPType_SelectedIndexChanged);
            // 
            // textBoxScenarioName
            // 
            this.textBoxScenarioName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxScenarioName.Location = new System.Drawing.Point(163, 19);
            this.textBoxScenarioName.Name = "textBoxScenarioName";
            this.textBoxScenarioName.ReadOnly = true;
            this.textBoxScenarioName.Size = new System.Drawing.Size(175, 20);
            this.textBoxScenarioName.TabIndex = 2;
            this.tooltipProvider.SetToolTip(this.textBoxScenarioName, "The name to use for this scenario.");
            this.textBoxScenarioName.TextChanged += new System.EventHandler(this.textBoxScenarioName_TextChanged);
            this.textBoxScenarioName.Leave += new System.EventHandler(this.textBoxScenarioName_Leave);
            // 
            // groupBoxInputs
            // 
            this.groupBoxInputs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInputs.Controls.Add(this.labelDensityUnits);
            this.groupBoxInputs.Controls.Add(this.labelDensityCurve);
            this.groupBoxInputs.Controls.Add(this.comboBoxSType);
            this.groupBoxInputs.Controls.Add(this.panelInputLine);
            this.groupBoxInputs.Controls.Add(this.labelSInput);
            this.groupBoxInputs.Controls.Add(this.labelPInput);
            this.groupBoxInputs.Controls.Add(this.comboBoxDensityUnits);
            this.groupBoxInputs.Controls.Add(this.comboBoxDensityCurve);
            this.groupBoxInputs.Controls.Add(this.comboBoxSUnits);
            this.groupBoxInputs.Controls.Add(this.comboBoxPUnits);
            this.groupBoxInputs.Controls.Add(this.comboBoxPType);
            this.groupBoxInputs.Controls.Add(this.comboBoxSCurve);
            this.groupBoxInputs.Controls.Add(this.comboBoxPCurve);
            this.groupBoxInputs.Location = new System.Drawing.Point(-4, 59);
            this.groupBoxInputs.Name = "groupBoxInputs";
            this.groupBoxInputs.Size = new System.Drawing.Size(364, 161);
            this.groupBoxInputs.TabIndex = 1;
            this.groupBoxInputs.TabStop = false;
            // 
            // labelDensityUnits
            // 
            this.labelDensityUnits.AutoSize = true;
            this.labelDensityUnits.Location = new System.Drawing.Point(187, 115);
            this.labelDensityUnits.Name = "labelDensityUnits";
            this.labelDensityUnits.Size = new System.Drawing.Size(31, 13);
            this.labelDensityUnits.TabIndex = 14;
            this.labelDensityUnits.Text = "Units";
            // 
            // labelDensityCurve
            // 
            this.labelDensityCurve.AutoSize = true;
            this.labelDensityCurve.Location = new System.Drawing.Point(11, 115);
            this.labelDensityCurve.Name = "labelDensityCurve";
            this.labelDensityCurve.Size = new System.Drawing.Size(35, 13);
            this.labelDensityCurve.TabIndex = 13;
            this.labelDensityCurve.Text = "Curve";
            // 
            // comboBoxSType
            // 
            this.comboBoxSType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSType.FormattingEnabled = true;
            this.comboBoxSType.Location = new System.Drawing.Point(189, 33);
            this.comboBoxSType.Name = "comboBoxSType";
            this.comboBoxSType.Size = new System.Drawing.Size(152, 21);
            this.comboBoxSType.TabIndex = 6;
            this.tooltipProvider.SetToolTip(this.comboBoxSType, "Select the type of measurement represented by the selected shear curve");
            this.comboBoxSType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSType_SelectedIndexChanged);
            // 
            // panelInputLine
            // 
            this.panelInputLine.BackColor = System.Drawing.Color.Silver;
            this.panelInputLine.Location = new System.Drawing.Point(5, 7);
            this.panelInputLine.Name = "panelInputLine";
            this.panelInputLine.Size = new System.Drawing.Size(1, 150);
            this.panelInputLine.TabIndex = 11;
            // 
            // labelSInput
            // 
            this.labelSInput.AutoSize = true;
            this.labelSInput.Location = new System.Drawing.Point(186, 17);
            this.labelSInput.Name = "labelSInput";
            this.labelSInput.Size = new System.Drawing.Size(61, 13);
            this.labelSInput.TabIndex = 2;
            this.labelSInput.Text = "Shear input";
            // 
            // labelPInput
            // 
            this.labelPInput.AutoSize = true;
            this.labelPInput.Location = new System.Drawing.Point(10, 17);
            this.labelPInput.Name = "labelPInput";
            this.labelPInput.Size = new System.Drawing.Size(101, 13);
            this.labelPInput.TabIndex = 1;
            this.labelPInput.Text = "Compressional input";
            // 
            // checkBoxInclude
            // 
            this.checkBoxInclude.AutoSize = true;
            this.checkBoxInclude.Checked = true;
            this.checkBoxInclude.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxInclude.Location = new System.Drawing.Point(14, 22);
            this.checkBoxInclude.Name = "checkBoxInclude";
            this.checkBoxInclude.Size = new System.Drawing.Size(15, 14);
            this.checkBoxInclude.TabIndex = 0;
            this.tooltipProvider.SetToolTip(this.checkBoxInclude, "Check to include this scenario in the synthetic seismic calculation.");
            this.checkBoxInclude.UseVisualStyleBackColor = true;
            this.checkBoxInclude.CheckedChanged += new System.EventHandler(this.checkBoxInclude_CheckedChanged);
            // 
            // groupBoxOutputs
            // 
            this.groupBoxOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOutputs.Controls.Add(this.textBoxOutputSetName);
            this.groupBoxOutputs.Controls.Add(this.textBoxOutputSetSuffix);
            this.groupBoxOutputs.Controls.Add(this.labelOutputSetName);
            this.groupBoxOutputs.Controls.Add(this.labelOutputSetAbbreviation);
            this.groupBoxOutputs.Controls.Add(this.panelOutputLine);
            this.groupBoxOutputs.Controls.Add(this.comboBoxGatherCurve);
            this.groupBoxOutputs.Controls.Add(this.checkBoxReflectivity);
            this.groupBoxOutputs.Controls.Add(this.comboBoxReflectivityCurve);
            this.groupBoxOutputs.Location = new System.Drawing.Point(-4, 226);
            this.groupBoxOutputs.Name = "groupBoxOutputs";
            this.groupBoxOutputs.Size = new System.Drawing.Size(364, 127);
            this.groupBoxOutputs.TabIndex = 2;
            this.groupBoxOutputs.TabStop = false;
            // 
            // textBoxOutputSetName
            // 
            this.textBoxOutputSetName.Location = new System.Drawing.Point(189, 32);
            this.textBoxOutputSetName.Name = "textBoxOutputSetName";
            this.textBoxOutputSetName.ReadOnly = true;
            this.textBoxOutputSetName.Size = new System.Drawing.Size(131, 20);
            this.textBoxOutputSetName.TabIndex = 12;
            this.tooltipProvider.SetToolTip(this.textBoxOutputSetName, "The name of the output set to use.");
            // 
            // textBoxOutputSetSuffix
            // 
            this.textBoxOutputSetSuffix.Location = new System.Drawing.Point(13, 32);
            this.textBoxOutputSetSuffix.Name = "textBoxOutputSetSuffix";
            this.textBoxOutputSetSuffix.Size = new System.Drawing.Size(82, 20);
            this.textBoxOutputSetSuffix.TabIndex = 11;
            this.tooltipProvider.SetToolTip(this.textBoxOutputSetSuffix, "Enter the suffix to use for the output set.");
            this.textBoxOutputSetSuffix.TextChanged += new System.EventHandler(this.textBoxOutputSetSuffix_TextChanged);
            this.textBoxOutputSetSuffix.Leave += new System.EventHandler(this.textBoxOutputSuffix_Leave);
            // 
            // labelOutputSetName
            // 
            this.labelOutputSetName.AutoSize = true;
            this.labelOutputSetName.Location = new System.Drawing.Point(187, 16);
            this.labelOutputSetName.Name = "labelOutputSetName";
            this.labelOutputSetName.Size = new System.Drawing.Size(52, 13);
            this.labelOutputSetName.TabIndex = 1;
            this.labelOutputSetName.Text = "Set name";
            // 
            // labelOutputSetAbbreviation
            // 
            this.labelOutputSetAbbreviation.AutoSize = true;
            this.labelOutputSetAbbreviation.Location = new System.Drawing.Point(12, 16);
            this.labelOutputSetAbbreviation.Name = "labelOutputSetAbbreviation";
            this.labelOutputSetAbbreviation.Size = new System.Drawing.Size(33, 13);
            this.labelOutputSetAbbreviation.TabIndex = 0;
            this.labelOutputSetAbbreviation.Text = "Suffix";
            // 
            // panelOutputLine
            // 
            this.panelOutputLine.BackColor = System.Drawing.Color.Silver;
            this.panelOutputLine.Location = new System.Drawing.Point(5, 7);
            this.panelOutputLine.Name = "panelOutputLine";
            this.panelOutputLine.Size = new System.Drawing.Size(1, 189);
            this.panelOutputLine.TabIndex = 18;
            // 
            // comboBoxScenario
            // 
            this.comboBoxScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScenario.FormattingEnabled = true;
            this.comboBoxScenario.Location = new System.Drawing.Point(35, 19);
            this.comboBoxScenario.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxScenario.Name = "comboBoxScenario";
            this.comboBoxScenario.Size = new System.Drawing.Size(121, 21);
            this.comboBoxScenario.TabIndex = 1;
            this.tooltipProvider.SetToolTip(this.comboBoxScenario, "Select the type of this scenario.");
            this.comboBoxScenario.SelectedIndexChanged += new System.EventHandler(this.comboBoxScenario_SelectedIndexChanged);
            // 
            // groupBoxScenario
            // 
            this.groupBoxScenario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxScenario.Controls.Add(this.panelInputLineScenario);
            this.groupBoxScenario.Controls.Add(this.comboBoxScenario);
            this.groupBoxScenario.Controls.Add(this.checkBoxInclude);
            this.groupBoxScenario.Controls.Add(this.textBoxScenarioName);
            this.groupBoxScenario.Location = new System.Drawing.Point(-4, 3);
            this.groupBoxScenario.Name = "groupBoxScenario";
            this.groupBoxScenario.Size = new System.Drawing.Size(364, 50);
            this.groupBoxScenario.TabIndex = 0;
            this.groupBoxScenario.TabStop = false;
            // 
            // panelInputLineScenario
            // 
            this.panelInputLineScenario.BackColor = System.Drawing.Color.Silver;
            this.panelInputLineScenario.Location = new System.Drawing.Point(5, 7);
            this.panelInputLineScenario.Name = "panelInputLineScenario";
            this.panelInputLineScenario.Size = new System.Drawing.Size(1, 45);
            this.panelInputLineScenario.TabIndex = 18;
            // 
            // errorProviderError
            // 
            this.errorProviderError.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderError.ContainerControl = this;
            // 
            // errorProviderWarning
            // 
            this.errorProviderWarning.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderWarning.ContainerControl = this;
            // 
            // errorProviderInformation
            // 
            this.errorProviderInformation.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderInformation.ContainerControl = this;
            // 
            // SyntheticSeismogramCurvesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxScenario);
            this.Controls.Add(this.groupBoxOutputs);
            this.Controls.Add(this.groupBoxInputs);
            this.Name = "SyntheticSeismogramCurvesControl";
            this.Size = new System.Drawing.Size(365, 356);
            this.groupBoxInputs.ResumeLayout(false);
            this.groupBoxInputs.PerformLayout();
            this.groupBoxOutputs.ResumeLayout(false);
            this.groupBoxOutputs.PerformLayout();
            this.groupBoxScenario.ResumeLayout(false);
            this.groupBoxScenario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInformation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FENVITEC.IP.UI.WinForms.Components.IPToolTip tooltipProvider;
        private System.Windows.Forms.TextBox textBoxScenarioName;
        private System.Windows.Forms.ComboBox comboBoxPType;
        private System.Windows.Forms.ComboBox comboBoxSUnits;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox comboBoxSCurve;
        private System.Windows.Forms.ComboBox comboBoxPUnits;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox comboBoxPCurve;
        private System.Windows.Forms.ComboBox comboBoxDensityUnits;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox comboBoxDensityCurve;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.SetCurveComboBox comboBoxReflectivityCurve;
        private System.Windows.Forms.CheckBox checkBoxReflectivity;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.SetCurveComboBox comboBoxGatherCurve;
        private System.Windows.Forms.GroupBox groupBoxInputs;
        private System.Windows.Forms.GroupBox groupBoxOutputs;
        private System.Windows.Forms.CheckBox checkBoxInclude;
        private System.Windows.Forms.Label labelSInput;
        private System.Windows.Forms.Label labelPInput;
        private System.Windows.Forms.Panel panelInputLine;
        private System.Windows.Forms.Panel panelOutputLine;
        private System.Windows.Forms.TextBox textBoxOutputSetName;
        private System.Windows.Forms.TextBox textBoxOutputSetSuffix;
        private System.Windows.Forms.Label labelOutputSetName;
        private System.Windows.Forms.Label labelOutputSetAbbreviation;
        private System.Windows.Forms.ComboBox comboBoxScenario;
        private System.Windows.Forms.GroupBox groupBoxScenario;
        private System.Windows.Forms.Panel panelInputLineScenario;
        private System.Windows.Forms.ComboBox comboBoxSType;
        private System.Windows.Forms.Label labelDensityCurve;
        private System.Windows.Forms.Label labelDensityUnits;
        private FENVITEC.IP.UI.WinForms.Components.ErrorProviders.ErrorProviderFixed errorProviderError;
        private FENVITEC.IP.UI.WinForms.Components.ErrorProviders.ErrorProviderFixed errorProviderWarning;
        private FENVITEC.IP.UI.WinForms.Components.ErrorProviders.ErrorProviderFixed errorProviderInformation;
    }
}
