using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;
using FENVITEC.IP.UI.WinForms.Components.Buttons;
using FENVITEC.IP.UI.WinForms.Components.ErrorProviders;
using FENVITEC.IP.UI.WinForms.Components.CheckBoxes;
using System.Windows.Forms;

namespace FENVITEC.IP.SyntheticSeismic.UI
{
    partial class GenerateTimeCurveControl 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerateTimeCurveControl));
            this.labelReplacementVelocity = new System.Windows.Forms.Label();
            this.labelSonicOrVelocity = new System.Windows.Forms.Label();
            this.curveComboBoxSonicOrVelocity = new CurveComboBox(this.components);
            this.comboBoxSonicOrVelocityUnits = new System.Windows.Forms.ComboBox();
            this.comboBoxReplacementVelocityUnits = new System.Windows.Forms.ComboBox();
            this.textBoxReplacementVelocityValue = new System.Windows.Forms.TextBox();
            this.groupBoxCheckShot = new System.Windows.Forms.GroupBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.comboBoxCheckshotDepthUnits = new System.Windows.Forms.ComboBox();
            this.labelCheckShotDepthUnits = new System.Windows.Forms.Label();
            this.buttonCheckShotPaste = new System.Windows.Forms.Button();
            this.labelCheckShotTimeUnits = new System.Windows.Forms.Label();
            this.labelCheckShotDepthRef = new System.Windows.Forms.Label();
            this.comboBoxCheckShotTimeUnits = new System.Windows.Forms.ComboBox();
            this.comboBoxCheckshotDepthReference = new CurveComboBox(this.components);
            this.comboBoxCheckShotTimeType = new System.Windows.Forms.ComboBox();
            this.labelCheckShotTime = new System.Windows.Forms.Label();
            this.dataGridViewCheckShot = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumnDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonRun = new System.Windows.Forms.Button();
            this.labelSonicOrVelocityUnits = new System.Windows.Forms.Label();
            this.labelOneWayCurve = new System.Windows.Forms.Label();
            this.radioButtonVelocityCalibration = new System.Windows.Forms.RadioButton();
            this.radioButtonCheckShotCalibration = new System.Windows.Forms.RadioButton();
            this.labelReplacementDepth = new System.Windows.Forms.Label();
            this.textBoxReplacementDepth = new System.Windows.Forms.TextBox();
            this.comboBoxReplacementVelocityReferenceDepthUnits = new System.Windows.Forms.ComboBox();
            this.labelValue = new System.Windows.Forms.Label();
            this.labelUnits = new System.Windows.Forms.Label();
            this.groupBoxReplacementVelocity = new System.Windows.Forms.GroupBox();
            this.labelReplacementDepthRef = new System.Windows.Forms.Label();
            this.comboBoxReplacementVelocityDepthReferenceCurve = new CurveComboBox(this.components);
            this.groupBoxInput = new System.Windows.Forms.GroupBox();
            this.generateTimeCurveButton = new System.Windows.Forms.Button();
            this.curveComboBoxInputDepthReference = new CurveComboBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxInputCurveType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxOutputTimeUnits = new System.Windows.Forms.ComboBox();
            this.buttonLoadSave = new System.Windows.Forms.Button();
            this.contextMenuStripLoadSave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemLoadWell = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLoadFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveWell = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxOutput = new System.Windows.Forms.GroupBox();
            this.curveSetButtonOutputSet = new CurveSetButton();
            this.labelTwoWayCurve = new System.Windows.Forms.Label();
            this.comboBoxTwoWayCurve = new CurveComboBox(this.components);
            this.labelTimeUnits = new System.Windows.Forms.Label();
            this.comboBoxOneWayCurve = new CurveComboBox(this.components);
            this.curveSetSelectorButton = new CurveSetSelectorButton();
            this.errorProviderError = new ErrorProviderFixed(this.components);
            this.errorProviderInformation = new ErrorProviderFixed(this.components);
            this.errorProviderWarning = new ErrorProviderFixed(this.components);
            this.curveTypeFilterCheckBox = new CurveTypeFilterCheckBox();
            this.tooltipProvider = new IPToolTip();
            this.contextMenuStripCreateTvd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.verticalWellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anyWellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxCheckShot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCheckShot)).BeginInit();
            this.groupBoxReplacementVelocity.SuspendLayout();
            this.groupBoxInput.SuspendLayout();
            this.contextMenuStripLoadSave.SuspendLayout();
            this.groupBoxOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWarning)).BeginInit();
            this.contextMenuStripCreateTvd.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelReplacementVelocity
            // 
            this.labelReplacementVelocity.AutoSize = true;
            this.labelReplacementVelocity.Location = new System.Drawing.Point(14, 34);
            this.labelReplacementVelocity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelReplacementVelocity.Name = "labelReplacementVelocity";
            this.labelReplacementVelocity.Size = new System.Drawing.Size(109, 13);
            this.labelReplacementVelocity.TabIndex = 0;
            this.labelReplacementVelocity.Text = "Replacement velocity";
            // 
            // labelSonicOrVelocity
            // 
            this.labelSonicOrVelocity.AutoSize = true;
            this.labelSonicOrVelocity.Location = new System.Drawing.Point(10, 35);
            this.labelSonicOrVelocity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSonicOrVelocity.Name = "labelSonicOrVelocity";
            this.labelSonicOrVelocity.Size = new System.Drawing.Size(61, 13);
            this.labelSonicOrVelocity.TabIndex = 0;
            this.labelSonicOrVelocity.Text = "Input curve";
            // 
            // curveComboBoxSonicOrVelocity
            // 
            this.curveComboBoxSonicOrVelocity.AllowDrop = true;
            this.curveComboBoxSonicOrVelocity.CurveTypeFilter = null;
            this.curveComboBoxSonicOrVelocity.DisplayMember = "Name";
            this.curveComboBoxSonicOrVelocity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.curveComboBoxSonicOrVelocity.FilterCurveList = false;
            this.curveComboBoxSonicOrVelocity.FormattingEnabled = true;
            this.curveComboBoxSonicOrVelocity.Items.AddRange(new object[] {
            "Syn: time"});
            this.curveComboBoxSonicOrVelocity.Location = new System.Drawing.Point(288, 33);
            this.curveComboBoxSonicOrVelocity.Margin = new System.Windows.Forms.Padding(2);
            this.curveComboBoxSonicOrVelocity.MaxDropDownItems = 30;
            this.curveComboBoxSonicOrVelocity.Name = "curveComboBoxSonicOrVelocity";
            this.curveComboBoxSonicOrVelocity.Size = new System.Drawing.Size(132, 21);
            this.curveComboBoxSonicOrVelocity.TabIndex = 1;
            this.tooltipProvider.SetToolTip(this.curveComboBoxSonicOrVelocity, "Select the curve (sonic or velocity) from which the time curve is to be generated" +
        ".");
            this.curveComboBoxSonicOrVelocity.ValueMember = "Name";
            this.curveComboBoxSonicOrVelocity.SelectedIndexChanged += new System.EventHandler(this.curveComboBoxSonicOrVelocity_SelectedIndexChanged);
            this.curveComboBoxSonicOrVelocity.TextUpdate += new System.EventHandler(this.curveComboBoxSonicOrVelocity_TextUpdate);
            this.curveComboBoxSonicOrVelocity.TextChanged += new System.EventHandler(this.curveComboBoxSonicOrVelocity_TextChanged);
            // 
            // comboBoxSonicOrVelocityUnits
            // 
            this.comboBoxSonicOrVelocityUnits.FormattingEnabled = true;
            this.comboBoxSonicOrVelocityUnits.Location = new System.Drawing.Point(441, 33);
            this.comboBoxSonicOrVelocityUnits.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxSonicOrVelocityUnits.Name = "comboBoxSonicOrVelocityUnits";
            this.comboBoxSonicOrVelocityUnits.Size = new System.Drawing.Size(73, 21);
            this.comboBoxSonicOrVelocityUnits.TabIndex = 2;
            this.tooltipProvider.SetToolTip(this.comboBoxSonicOrVelocityUnits, "Select the units in which to interpret the sonic or velocity value.");
            this.comboBoxSonicOrVelocityUnits.TextChanged += new System.EventHandler(this.comboBoxSonicOrVelocityUnits_TextChanged);
            // 
            // comboBoxReplacementVelocityUnits
            // 
            this.comboBoxReplacementVelocityUnits.FormattingEnabled = true;
            this.comboBoxReplacementVelocityUnits.Items.AddRange(new object[] {
            "m/s",
            "ft/s"});
            this.comboBoxReplacementVelocityUnits.Location = new System.Drawing.Point(247, 31);
            this.comboBoxReplacementVelocityUnits.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxReplacementVelocityUnits.Name = "comboBoxReplacementVelocityUnits";
            this.comboBoxReplacementVelocityUnits.Size = new System.Drawing.Size(73, 21);
            this.comboBoxReplacementVelocityUnits.TabIndex = 5;
            this.tooltipProvider.SetToolTip(this.comboBoxReplacementVelocityUnits, "Select the units in which to interpret the replacement velocity value.");
            this.comboBoxReplacementVelocityUnits.TextChanged += new System.EventHandler(this.comboBoxReplacementVelocityUnits_TextChanged);
            // 
            // textBoxReplacementVelocityValue
            // 
            this.textBoxReplacementVelocityValue.Location = new System.Drawing.Point(152, 31);
            this.textBoxReplacementVelocityValue.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxReplacementVelocityValue.Name = "textBoxReplacementVelocityValue";
            this.textBoxReplacementVelocityValue.Size = new System.Drawing.Size(74, 20);
            this.textBoxReplacementVelocityValue.TabIndex = 4;
            this.tooltipProvider.SetToolTip(this.textBoxReplacementVelocityValue, "Enter the replacement velocity to use for calibration.");
            this.textBoxReplacementVelocityValue.Leave += new System.EventHandler(this.textBoxReplacementVelocityValue_Leave);
            // 
            // groupBoxCheckShot
            // 
            this.groupBoxCheckShot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCheckShot.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxCheckShot.Controls.Add(this.buttonClear);
            this.groupBoxCheckShot.Controls.Add(this.comboBoxCheckshotDepthUnits);
            this.groupBoxCheckShot.Controls.Add(this.labelCheckShotDepthUnits);
            this.groupBoxCheckShot.Controls.Add(this.buttonCheckShotPaste);
            this.groupBoxCheckShot.Controls.Add(this.labelCheckShotTimeUnits);
            this.groupBoxCheckShot.Controls.Add(this.labelCheckShotDepthRef);
            this.groupBoxCheckShot.Controls.Add(this.comboBoxCheckShotTimeUnits);
            this.groupBoxCheckShot.Controls.Add(this.comboBoxCheckshotDepthReference);
            this.groupBoxCheckShot.Controls.Add(this.comboBoxCheckShotTimeType);
            this.groupBoxCheckShot.Controls.Add(this.labelCheckShotTime);
            this.groupBoxCheckShot.Controls.Add(this.dataGridViewCheckShot);
            this.groupBoxCheckShot.Enabled = false;
            this.groupBoxCheckShot.Location = new System.Drawing.Point(24, 342);
            this.groupBoxCheckShot.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxCheckShot.Name = "groupBoxCheckShot";
            this.groupBoxCheckShot.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxCheckShot.Size = new System.Drawing.Size(561, 194);
            this.groupBoxCheckShot.TabIndex = 5;
            this.groupBoxCheckShot.TabStop = false;
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClear.Location = new System.Drawing.Point(465, 155);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(66, 23);
            this.buttonClear.TabIndex = 10;
            this.buttonClear.Text = "Clear";
            this.tooltipProvider.SetToolTip(this.buttonClear, "Clear check shot data.");
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            this.buttonClear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonClear_KeyDown);
            // 
            // comboBoxCheckshotDepthUnits
            // 
            this.comboBoxCheckshotDepthUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCheckshotDepthUnits.FormattingEnabled = true;
            this.comboBoxCheckshotDepthUnits.Items.AddRange(new object[] {
            "m",
            "ft"});
            this.comboBoxCheckshotDepthUnits.Location = new System.Drawing.Point(404, 43);
            this.comboBoxCheckshotDepthUnits.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxCheckshotDepthUnits.Name = "comboBoxCheckshotDepthUnits";
            this.comboBoxCheckshotDepthUnits.Size = new System.Drawing.Size(73, 21);
            this.comboBoxCheckshotDepthUnits.TabIndex = 4;
            this.tooltipProvider.SetToolTip(this.comboBoxCheckshotDepthUnits, "Select the units in which to interpret the check shot depth data.");
            this.comboBoxCheckshotDepthUnits.TextChanged += new System.EventHandler(this.comboBoxCheckshotDepthUnits_TextChanged);
            // 
            // labelCheckShotDepthUnits
            // 
            this.labelCheckShotDepthUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCheckShotDepthUnits.AutoSize = true;
            this.labelCheckShotDepthUnits.Location = new System.Drawing.Point(314, 46);
            this.labelCheckShotDepthUnits.Name = "labelCheckShotDepthUnits";
            this.labelCheckShotDepthUnits.Size = new System.Drawing.Size(61, 13);
            this.labelCheckShotDepthUnits.TabIndex = 3;
            this.labelCheckShotDepthUnits.Text = "Depth units";
            // 
            // buttonCheckShotPaste
            // 
            this.buttonCheckShotPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCheckShotPaste.Location = new System.Drawing.Point(317, 155);
            this.buttonCheckShotPaste.Name = "buttonCheckShotPaste";
            this.buttonCheckShotPaste.Size = new System.Drawing.Size(141, 23);
            this.buttonCheckShotPaste.TabIndex = 9;
            this.buttonCheckShotPaste.Text = "Paste check shot data";
            this.tooltipProvider.SetToolTip(this.buttonCheckShotPaste, "Paste check shot data from the clipboard.");
            this.buttonCheckShotPaste.UseVisualStyleBackColor = true;
            this.buttonCheckShotPaste.Click += new System.EventHandler(this.buttonCheckShotPaste_Click);
            this.buttonCheckShotPaste.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonCheckShotPaste_KeyDown);
            // 
            // labelCheckShotTimeUnits
            // 
            this.labelCheckShotTimeUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCheckShotTimeUnits.AutoSize = true;
            this.labelCheckShotTimeUnits.Location = new System.Drawing.Point(314, 98);
            this.labelCheckShotTimeUnits.Name = "labelCheckShotTimeUnits";
            this.labelCheckShotTimeUnits.Size = new System.Drawing.Size(55, 13);
            this.labelCheckShotTimeUnits.TabIndex = 7;
            this.labelCheckShotTimeUnits.Text = "Time units";
            // 
            // labelCheckShotDepthRef
            // 
            this.labelCheckShotDepthRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCheckShotDepthRef.AutoSize = true;
            this.labelCheckShotDepthRef.Location = new System.Drawing.Point(314, 20);
            this.labelCheckShotDepthRef.Name = "labelCheckShotDepthRef";
            this.labelCheckShotDepthRef.Size = new System.Drawing.Size(84, 13);
            this.labelCheckShotDepthRef.TabIndex = 1;
            this.labelCheckShotDepthRef.Text = "Depth reference";
            // 
            // comboBoxCheckShotTimeUnits
            // 
            this.comboBoxCheckShotTimeUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCheckShotTimeUnits.FormattingEnabled = true;
            this.comboBoxCheckShotTimeUnits.Items.AddRange(new object[] {
            "s",
            "ms"});
            this.comboBoxCheckShotTimeUnits.Location = new System.Drawing.Point(404, 95);
            this.comboBoxCheckShotTimeUnits.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxCheckShotTimeUnits.Name = "comboBoxCheckShotTimeUnits";
            this.comboBoxCheckShotTimeUnits.Size = new System.Drawing.Size(73, 21);
            this.comboBoxCheckShotTimeUnits.TabIndex = 8;
            this.tooltipProvider.SetToolTip(this.comboBoxCheckShotTimeUnits, "Select the units in which to interpret the check shot time data.");
            this.comboBoxCheckShotTimeUnits.TextChanged += new System.EventHandler(this.comboBoxCheckShotTimeUnits_TextChanged);
            // 
            // comboBoxCheckshotDepthReference
            // 
            this.comboBoxCheckshotDepthReference.AllowDrop = true;
            this.comboBoxCheckshotDepthReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCheckshotDepthReference.CurveTypeFilter = "Depth";
            this.comboBoxCheckshotDepthReference.DisplayMember = "Name";
            this.comboBoxCheckshotDepthReference.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxCheckshotDepthReference.FilterCurveList = false;
            this.comboBoxCheckshotDepthReference.FormattingEnabled = true;
            this.comboBoxCheckshotDepthReference.Items.AddRange(new object[] {
            "MD",
            "TVD",
            "TVDSS"});
            this.comboBoxCheckshotDepthReference.Location = new System.Drawing.Point(404, 17);
            this.comboBoxCheckshotDepthReference.MaxDropDownItems = 30;
            this.comboBoxCheckshotDepthReference.Name = "comboBoxCheckshotDepthReference";
            this.comboBoxCheckshotDepthReference.Size = new System.Drawing.Size(127, 21);
            this.comboBoxCheckshotDepthReference.TabIndex = 2;
            this.tooltipProvider.SetToolTip(this.comboBoxCheckshotDepthReference, "Select the reference frame for the depth values: Measured Depth, True Vertical D" +
        "epth or True Vertical Depth Sub Sea.");
            this.comboBoxCheckshotDepthReference.ValueMember = "Name";
            this.comboBoxCheckshotDepthReference.SelectedIndexChanged += new System.EventHandler(this.comboBoxCheckshotDepthReference_SelectedIndexChanged);
            this.comboBoxCheckshotDepthReference.TextUpdate += new System.EventHandler(this.comboBoxCheckshotDepthReference_TextUpdate);
            this.comboBoxCheckshotDepthReference.TextChanged += new System.EventHandler(this.comboBoxCheckshotDepthReference_TextChanged);
            // 
            // comboBoxCheckShotTimeType
            // 
            this.comboBoxCheckShotTimeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCheckShotTimeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCheckShotTimeType.FormattingEnabled = true;
            this.comboBoxCheckShotTimeType.Items.AddRange(new object[] {
            "One way",
            "Two way"});
            this.comboBoxCheckShotTimeType.Location = new System.Drawing.Point(404, 68);
            this.comboBoxCheckShotTimeType.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxCheckShotTimeType.Name = "comboBoxCheckShotTimeType";
            this.comboBoxCheckShotTimeType.Size = new System.Drawing.Size(93, 21);
            this.comboBoxCheckShotTimeType.TabIndex = 6;
            this.tooltipProvider.SetToolTip(this.comboBoxCheckShotTimeType, "Select whether the check shot time values represent one-way or two-way time.");
            this.comboBoxCheckShotTimeType.TextChanged += new System.EventHandler(this.comboBoxCheckShotTimeType_TextChanged);
            // 
            // labelCheckShotTime
            // 
            this.labelCheckShotTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCheckShotTime.AutoSize = true;
            this.labelCheckShotTime.Location = new System.Drawing.Point(314, 71);
            this.labelCheckShotTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCheckShotTime.Name = "labelCheckShotTime";
            this.labelCheckShotTime.Size = new System.Drawing.Size(53, 13);
            this.labelCheckShotTime.TabIndex = 5;
            this.labelCheckShotTime.Text = "Time type";
            // 
            // dataGridViewCheckShot
            // 
            this.dataGridViewCheckShot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckShot.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewCheckShot.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCheckShot.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumnDepth,
            this.dataGridViewTextBoxColumnTime});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckShot.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewCheckShot.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.errorProviderError.SetIconAlignment(this.dataGridViewCheckShot, System.Windows.Forms.ErrorIconAlignment.BottomRight);
            this.errorProviderWarning.SetIconAlignment(this.dataGridViewCheckShot, System.Windows.Forms.ErrorIconAlignment.BottomRight);
            this.errorProviderInformation.SetIconAlignment(this.dataGridViewCheckShot, System.Windows.Forms.ErrorIconAlignment.BottomRight);
            this.dataGridViewCheckShot.Location = new System.Drawing.Point(16, 17);
            this.dataGridViewCheckShot.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewCheckShot.Name = "dataGridViewCheckShot";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckShot.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewCheckShot.RowHeadersVisible = false;
            this.dataGridViewCheckShot.RowTemplate.Height = 24;
            this.dataGridViewCheckShot.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewCheckShot.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCheckShot.Size = new System.Drawing.Size(275, 161);
            this.dataGridViewCheckShot.TabIndex = 0;
            this.tooltipProvider.SetToolTip(this.dataGridViewCheckShot, "Enter the check shot depths and times to use for calibration.");
            this.dataGridViewCheckShot.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCheckShot_RowValidate);
            this.dataGridViewCheckShot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewCheckShot_KeyDown);
            // 
            // dataGridViewTextBoxColumnDepth
            // 
            this.dataGridViewTextBoxColumnDepth.HeaderText = "Depth";
            this.dataGridViewTextBoxColumnDepth.Name = "dataGridViewTextBoxColumnDepth";
            this.dataGridViewTextBoxColumnDepth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumnDepth.Width = 130;
            // 
            // dataGridViewTextBoxColumnTime
            // 
            this.dataGridViewTextBoxColumnTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnTime.HeaderText = "Time";
            this.dataGridViewTextBoxColumnTime.Name = "dataGridViewTextBoxColumnTime";
            this.dataGridViewTextBoxColumnTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(502, 547);
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(2);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(83, 24);
            this.buttonHelp.TabIndex = 11;
            this.buttonHelp.Text = "Help";
            this.tooltipProvider.SetToolTip(this.buttonHelp, "Show the help page for creating a time curve.");
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            this.buttonHelp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonHelp_KeyDown);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(414, 547);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(83, 24);
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "Close";
            this.tooltipProvider.SetToolTip(this.buttonClose, "Close this window.");
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonClose_KeyDown);
            // 
            // buttonRun
            // 
            this.buttonRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRun.Location = new System.Drawing.Point(240, 547);
            this.buttonRun.Margin = new System.Windows.Forms.Padding(2);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(83, 24);
            this.buttonRun.TabIndex = 8;
            this.buttonRun.Text = "Run";
            this.tooltipProvider.SetToolTip(this.buttonRun, "Create the time curve.");
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            this.buttonRun.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonRun_KeyDown);
            // 
            // labelSonicOrVelocityUnits
            // 
            this.labelSonicOrVelocityUnits.AutoSize = true;
            this.labelSonicOrVelocityUnits.Location = new System.Drawing.Point(438, 16);
            this.labelSonicOrVelocityUnits.Name = "labelSonicOrVelocityUnits";
            this.labelSonicOrVelocityUnits.Size = new System.Drawing.Size(31, 13);
            this.labelSonicOrVelocityUnits.TabIndex = 2;
            this.labelSonicOrVelocityUnits.Text = "Units";
            // 
            // labelOneWayCurve
            // 
            this.labelOneWayCurve.AutoSize = true;
            this.labelOneWayCurve.Location = new System.Drawing.Point(10, 21);
            this.labelOneWayCurve.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelOneWayCurve.Name = "labelOneWayCurve";
            this.labelOneWayCurve.Size = new System.Drawing.Size(101, 13);
            this.labelOneWayCurve.TabIndex = 5;
            this.labelOneWayCurve.Text = "One way time curve";
            // 
            // radioButtonVelocityCalibration
            // 
            this.radioButtonVelocityCalibration.AutoSize = true;
            this.radioButtonVelocityCalibration.Checked = true;
            this.radioButtonVelocityCalibration.Location = new System.Drawing.Point(7, 208);
            this.radioButtonVelocityCalibration.Name = "radioButtonVelocityCalibration";
            this.radioButtonVelocityCalibration.Size = new System.Drawing.Size(194, 17);
            this.radioButtonVelocityCalibration.TabIndex = 2;
            this.radioButtonVelocityCalibration.TabStop = true;
            this.radioButtonVelocityCalibration.Text = "Calibrate using replacement velocity";
            this.tooltipProvider.SetToolTip(this.radioButtonVelocityCalibration, "Select to calibrate the time curve with a replacement velocity value.");
            this.radioButtonVelocityCalibration.UseVisualStyleBackColor = true;
            this.radioButtonVelocityCalibration.CheckedChanged += new System.EventHandler(this.radioButtonVelocityCalibration_CheckedChanged);
            // 
            // radioButtonCheckShotCalibration
            // 
            this.radioButtonCheckShotCalibration.AutoSize = true;
            this.radioButtonCheckShotCalibration.Location = new System.Drawing.Point(7, 323);
            this.radioButtonCheckShotCalibration.Name = "radioButtonCheckShotCalibration";
            this.radioButtonCheckShotCalibration.Size = new System.Drawing.Size(174, 17);
            this.radioButtonCheckShotCalibration.TabIndex = 4;
            this.radioButtonCheckShotCalibration.TabStop = true;
            this.radioButtonCheckShotCalibration.Text = "Calibrate using check shot data";
            this.tooltipProvider.SetToolTip(this.radioButtonCheckShotCalibration, "Select to calibrate the time curve with check shot data.");
            this.radioButtonCheckShotCalibration.UseVisualStyleBackColor = true;
            this.radioButtonCheckShotCalibration.CheckedChanged += new System.EventHandler(this.radioButtonCheckShotCalibration_CheckedChanged);
            // 
            // labelReplacementDepth
            // 
            this.labelReplacementDepth.AutoSize = true;
            this.labelReplacementDepth.Location = new System.Drawing.Point(14, 58);
            this.labelReplacementDepth.Name = "labelReplacementDepth";
            this.labelReplacementDepth.Size = new System.Drawing.Size(87, 13);
            this.labelReplacementDepth.TabIndex = 7;
            this.labelReplacementDepth.Text = "Reference depth";
            // 
            // textBoxReplacementDepth
            // 
            this.textBoxReplacementDepth.Location = new System.Drawing.Point(152, 55);
            this.textBoxReplacementDepth.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxReplacementDepth.Name = "textBoxReplacementDepth";
            this.textBoxReplacementDepth.Size = new System.Drawing.Size(74, 20);
            this.textBoxReplacementDepth.TabIndex = 8;
            this.tooltipProvider.SetToolTip(this.textBoxReplacementDepth, "Enter the reference depth value to use for calibration.");
            this.textBoxReplacementDepth.Leave += new System.EventHandler(this.textBoxReplacementDepth_Leave);
            // 
            // comboBoxReplacementVelocityReferenceDepthUnits
            // 
            this.comboBoxReplacementVelocityReferenceDepthUnits.FormattingEnabled = true;
            this.comboBoxReplacementVelocityReferenceDepthUnits.Items.AddRange(new object[] {
            "ft",
            "m"});
            this.comboBoxReplacementVelocityReferenceDepthUnits.Location = new System.Drawing.Point(247, 55);
            this.comboBoxReplacementVelocityReferenceDepthUnits.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxReplacementVelocityReferenceDepthUnits.Name = "comboBoxReplacementVelocityReferenceDepthUnits";
            this.comboBoxReplacementVelocityReferenceDepthUnits.Size = new System.Drawing.Size(73, 21);
            this.comboBoxReplacementVelocityReferenceDepthUnits.TabIndex = 9;
            this.tooltipProvider.SetToolTip(this.comboBoxReplacementVelocityReferenceDepthUnits, "Select the units in which to interpret the reference depth.");
            this.comboBoxReplacementVelocityReferenceDepthUnits.TextChanged += new System.EventHandler(this.comboBoxReplacementVelocityReferenceDepthUnits_TextChanged);
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Location = new System.Drawing.Point(149, 15);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(34, 13);
            this.labelValue.TabIndex = 1;
            this.labelValue.Text = "Value";
            // 
            // labelUnits
            // 
            this.labelUnits.AutoSize = true;
            this.labelUnits.Location = new System.Drawing.Point(244, 15);
            this.labelUnits.Name = "labelUnits";
            this.labelUnits.Size = new System.Drawing.Size(31, 13);
            this.labelUnits.TabIndex = 2;
            this.labelUnits.Text = "Units";
            // 
            // groupBoxReplacementVelocity
            // 
            this.groupBoxReplacementVelocity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxReplacementVelocity.Controls.Add(this.labelReplacementDepthRef);
            this.groupBoxReplacementVelocity.Controls.Add(this.labelUnits);
            this.groupBoxReplacementVelocity.Controls.Add(this.comboBoxReplacementVelocityDepthReferenceCurve);
            this.groupBoxReplacementVelocity.Controls.Add(this.labelReplacementVelocity);
            this.groupBoxReplacementVelocity.Controls.Add(this.labelValue);
            this.groupBoxReplacementVelocity.Controls.Add(this.textBoxReplacementVelocityValue);
            this.groupBoxReplacementVelocity.Controls.Add(this.comboBoxReplacementVelocityReferenceDepthUnits);
            this.groupBoxReplacementVelocity.Controls.Add(this.comboBoxReplacementVelocityUnits);
            this.groupBoxReplacementVelocity.Controls.Add(this.textBoxReplacementDepth);
            this.groupBoxReplacementVelocity.Controls.Add(this.labelReplacementDepth);
            this.groupBoxReplacementVelocity.Location = new System.Drawing.Point(24, 228);
            this.groupBoxReplacementVelocity.Name = "groupBoxReplacementVelocity";
            this.groupBoxReplacementVelocity.Size = new System.Drawing.Size(561, 87);
            this.groupBoxReplacementVelocity.TabIndex = 3;
            this.groupBoxReplacementVelocity.TabStop = false;
            // 
            // labelReplacementDepthRef
            // 
            this.labelReplacementDepthRef.AutoSize = true;
            this.labelReplacementDepthRef.Location = new System.Drawing.Point(343, 15);
            this.labelReplacementDepthRef.Name = "labelReplacementDepthRef";
            this.labelReplacementDepthRef.Size = new System.Drawing.Size(84, 13);
            this.labelReplacementDepthRef.TabIndex = 3;
            this.labelReplacementDepthRef.Text = "Depth reference";
            // 
            // comboBoxReplacementVelocityDepthReferenceCurve
            // 
            this.comboBoxReplacementVelocityDepthReferenceCurve.AllowDrop = true;
            this.comboBoxReplacementVelocityDepthReferenceCurve.CurveTypeFilter = "Depth";
            this.comboBoxReplacementVelocityDepthReferenceCurve.DisplayMember = "Name";
            this.comboBoxReplacementVelocityDepthReferenceCurve.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxReplacementVelocityDepthReferenceCurve.FilterCurveList = false;
            this.comboBoxReplacementVelocityDepthReferenceCurve.FormattingEnabled = true;
            this.comboBoxReplacementVelocityDepthReferenceCurve.Items.AddRange(new object[] {
            "MD",
            "TVD",
            "TVDSS"});
            this.comboBoxReplacementVelocityDepthReferenceCurve.Location = new System.Drawing.Point(346, 31);
            this.comboBoxReplacementVelocityDepthReferenceCurve.MaxDropDownItems = 30;
            this.comboBoxReplacementVelocityDepthReferenceCurve.Name = "comboBoxReplacementVelocityDepthReferenceCurve";
            this.comboBoxReplacementVelocityDepthReferenceCurve.Size = new System.Drawing.Size(131, 21);
            this.comboBoxReplacementVelocityDepthReferenceCurve.TabIndex = 6;
            this.tooltipProvider.SetToolTip(this.comboBoxReplacementVelocityDepthReferenceCurve, "Select the reference frame against which the depth is measured: Measured Depth, T" +
        "rue Vertical Depth or True Vertical Depth Sub Sea.");
            this.comboBoxReplacementVelocityDepthReferenceCurve.ValueMember = "Name";
            this.comboBoxReplacementVelocityDepthReferenceCurve.TextChanged += new System.EventHandler(this.comboBoxReplacementVelocityDepthReferenceCurve_TextChanged);
            // 
            // groupBoxInput
            // 
            this.groupBoxInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInput.Controls.Add(this.generateTimeCurveButton);
            this.groupBoxInput.Controls.Add(this.curveComboBoxInputDepthReference);
            this.groupBoxInput.Controls.Add(this.label3);
            this.groupBoxInput.Controls.Add(this.comboBoxInputCurveType);
            this.groupBoxInput.Controls.Add(this.label2);
            this.groupBoxInput.Controls.Add(this.label1);
            this.groupBoxInput.Controls.Add(this.labelSonicOrVelocity);
            this.groupBoxInput.Controls.Add(this.labelSonicOrVelocityUnits);
            this.groupBoxInput.Controls.Add(this.comboBoxSonicOrVelocityUnits);
            this.groupBoxInput.Controls.Add(this.curveComboBoxSonicOrVelocity);
            this.groupBoxInput.Location = new System.Drawing.Point(7, 3);
            this.groupBoxInput.Name = "groupBoxInput";
            this.groupBoxInput.Size = new System.Drawing.Size(578, 116);
            this.groupBoxInput.TabIndex = 0;
            this.groupBoxInput.TabStop = false;
            this.groupBoxInput.Text = "Input";
            // 
            // generateTimeCurveButton
            // 
            this.generateTimeCurveButton.Location = new System.Drawing.Point(288, 58);
            this.generateTimeCurveButton.Name = "generateTimeCurveButton";
            this.generateTimeCurveButton.Size = new System.Drawing.Size(115, 23);
            this.generateTimeCurveButton.TabIndex = 6;
            this.generateTimeCurveButton.Text = "Create TVD curve...";
            this.tooltipProvider.SetToolTip(this.generateTimeCurveButton, "Open the form to create a True Vertical Depth curve.");
            this.generateTimeCurveButton.UseVisualStyleBackColor = true;
            this.generateTimeCurveButton.Click += new System.EventHandler(this.generateTvdCurveButton_Click);
            this.generateTimeCurveButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.generateTimeCurveButton_KeyDown);
            // 
            // curveComboBoxInputDepthReference
            // 
            this.curveComboBoxInputDepthReference.AllowDrop = true;
            this.curveComboBoxInputDepthReference.CurveTypeFilter = "Depth";
            this.curveComboBoxInputDepthReference.DisplayMember = "Name";
            this.curveComboBoxInputDepthReference.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.curveComboBoxInputDepthReference.FilterCurveList = false;
            this.curveComboBoxInputDepthReference.FormattingEnabled = true;
            this.curveComboBoxInputDepthReference.Items.AddRange(new object[] {
            "MD",
            "TVD",
            "TVDSS"});
            this.curveComboBoxInputDepthReference.Location = new System.Drawing.Point(133, 60);
            this.curveComboBoxInputDepthReference.MaxDropDownItems = 30;
            this.curveComboBoxInputDepthReference.Name = "curveComboBoxInputDepthReference";
            this.curveComboBoxInputDepthReference.Size = new System.Drawing.Size(132, 21);
            this.curveComboBoxInputDepthReference.TabIndex = 5;
            this.tooltipProvider.SetToolTip(this.curveComboBoxInputDepthReference, "Select the reference frame against which the depth is measured: Measured Depth, T" +
        "rue Vertical Depth or True Vertical Depth Sub Sea.");
            this.curveComboBoxInputDepthReference.ValueMember = "Name";
            this.curveComboBoxInputDepthReference.TextChanged += new System.EventHandler(this.curveComboBoxInputDepthReference_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "TVD curve";
            // 
            // comboBoxInputCurveType
            // 
            this.comboBoxInputCurveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInputCurveType.FormattingEnabled = true;
            this.comboBoxInputCurveType.Location = new System.Drawing.Point(133, 33);
            this.comboBoxInputCurveType.Name = "comboBoxInputCurveType";
            this.comboBoxInputCurveType.Size = new System.Drawing.Size(132, 21);
            this.comboBoxInputCurveType.TabIndex = 0;
            this.tooltipProvider.SetToolTip(this.comboBoxInputCurveType, "Select the type of measurement represented by the selected compressional curve.");
            this.comboBoxInputCurveType.SelectedIndexChanged += new System.EventHandler(this.comboBoxInputCurveType_SelectedIndexChanged);
            this.comboBoxInputCurveType.TextChanged += new System.EventHandler(this.comboBoxInputCurveType_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(285, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "Curve";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(130, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Type";
            // 
            // comboBoxOutputTimeUnits
            // 
            this.comboBoxOutputTimeUnits.FormattingEnabled = true;
            this.comboBoxOutputTimeUnits.Items.AddRange(new object[] {
            "ms",
            "s"});
            this.comboBoxOutputTimeUnits.Location = new System.Drawing.Point(363, 18);
            this.comboBoxOutputTimeUnits.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxOutputTimeUnits.Name = "comboBoxOutputTimeUnits";
            this.comboBoxOutputTimeUnits.Size = new System.Drawing.Size(73, 21);
            this.comboBoxOutputTimeUnits.TabIndex = 2;
            this.tooltipProvider.SetToolTip(this.comboBoxOutputTimeUnits, "Select the units in which to express the time curve.");
            this.comboBoxOutputTimeUnits.TextChanged += new System.EventHandler(this.comboBoxOutputTimeUnits_TextChanged);
            // 
            // buttonLoadSave
            // 
            this.buttonLoadSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadSave.Location = new System.Drawing.Point(327, 547);
            this.buttonLoadSave.Margin = new System.Windows.Forms.Padding(2);
            this.buttonLoadSave.Name = "buttonLoadSave";
            this.buttonLoadSave.Size = new System.Drawing.Size(83, 24);
            this.buttonLoadSave.TabIndex = 9;
            this.buttonLoadSave.Text = "Load/Save";
            this.tooltipProvider.SetToolTip(this.buttonLoadSave, "Load the settings from, or save the settings to a well or a file.");
            this.buttonLoadSave.UseVisualStyleBackColor = true;
            this.buttonLoadSave.Click += new System.EventHandler(this.buttonLoadSave_Click);
            this.buttonLoadSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonLoadSave_KeyDown);
            // 
            // contextMenuStripLoadSave
            // 
            this.contextMenuStripLoadSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLoadWell,
            this.toolStripMenuItemLoadFile,
            this.toolStripMenuItemSaveWell,
            this.toolStripMenuItemSaveFile});
            this.contextMenuStripLoadSave.Name = "contextMenuStripLoadSave";
            this.contextMenuStripLoadSave.ShowImageMargin = false;
            this.contextMenuStripLoadSave.Size = new System.Drawing.Size(138, 114);
            // 
            // toolStripMenuItemLoadWell
            // 
            this.toolStripMenuItemLoadWell.Name = "toolStripMenuItemLoadWell";
            this.toolStripMenuItemLoadWell.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemLoadWell.Text = "Load from well...";
            this.toolStripMenuItemLoadWell.Click += new System.EventHandler(this.toolStripMenuItemLoadWell_Click);
            // 
            // toolStripMenuItemLoadFile
            // 
            this.toolStripMenuItemLoadFile.Name = "toolStripMenuItemLoadFile";
            this.toolStripMenuItemLoadFile.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemLoadFile.Text = "Load from file...";
            this.toolStripMenuItemLoadFile.Click += new System.EventHandler(this.toolStripMenuItemLoadFile_Click);
            // 
            // toolStripMenuItemSaveWell
            // 
            this.toolStripMenuItemSaveWell.Name = "toolStripMenuItemSaveWell";
            this.toolStripMenuItemSaveWell.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemSaveWell.Text = "Save to well...";
            this.toolStripMenuItemSaveWell.Click += new System.EventHandler(this.toolStripMenuItemSaveWell_Click);
            // 
            // toolStripMenuItemSaveFile
            // 
            this.toolStripMenuItemSaveFile.Name = "toolStripMenuItemSaveFile";
            this.toolStripMenuItemSaveFile.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemSaveFile.Text = "Save to file...";
            this.toolStripMenuItemSaveFile.Click += new System.EventHandler(this.toolStripMenuItemSaveFile_Click);
            // 
            // groupBoxOutput
            // 
            this.groupBoxOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOutput.Controls.Add(this.curveSetButtonOutputSet);
            this.groupBoxOutput.Controls.Add(this.labelTwoWayCurve);
            this.groupBoxOutput.Controls.Add(this.comboBoxTwoWayCurve);
            this.groupBoxOutput.Controls.Add(this.labelTimeUnits);
            this.groupBoxOutput.Controls.Add(this.labelOneWayCurve);
            this.groupBoxOutput.Controls.Add(this.comboBoxOneWayCurve);
            this.groupBoxOutput.Controls.Add(this.comboBoxOutputTimeUnits);
            this.groupBoxOutput.Location = new System.Drawing.Point(7, 126);
            this.groupBoxOutput.Name = "groupBoxOutput";
            this.groupBoxOutput.Size = new System.Drawing.Size(578, 76);
            this.groupBoxOutput.TabIndex = 1;
            this.groupBoxOutput.TabStop = false;
            this.groupBoxOutput.Text = "Output";
            // 
            // curveSetButtonOutputSet
            // 
            this.curveSetButtonOutputSet.AutoSize = true;
            this.curveSetButtonOutputSet.ForeColor = System.Drawing.Color.Blue;
            this.curveSetButtonOutputSet.Image = ((System.Drawing.Image)(resources.GetObject("curveSetButtonOutputSet.Image")));
            this.curveSetButtonOutputSet.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.curveSetButtonOutputSet.Location = new System.Drawing.Point(458, 16);
            this.curveSetButtonOutputSet.Name = "curveSetButtonOutputSet";
            this.curveSetButtonOutputSet.ShowCreateNewSet = true;
            this.curveSetButtonOutputSet.Size = new System.Drawing.Size(98, 23);
            this.curveSetButtonOutputSet.TabIndex = 3;
            this.curveSetButtonOutputSet.Text = "Output Set";
            this.curveSetButtonOutputSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tooltipProvider.SetToolTip(this.curveSetButtonOutputSet, "Select the curve set in which to create the time-depth curve.");
            this.curveSetButtonOutputSet.UseVisualStyleBackColor = true;
            this.curveSetButtonOutputSet.Well = null;
            this.curveSetButtonOutputSet.CurveSetSelected += new FENVITEC.IP.UI.WinForms.Components.Buttons.CurveSetButton.CurveSetSelectedHandler(this.curveSetButtonOutputSet_CurveSetSelected);
            this.curveSetButtonOutputSet.CreateNewCurveSetSelected += new System.EventHandler<System.EventArgs>(this.curveSetButtonOutputSet_CreateNewCurveSetSelected);
            this.curveSetButtonOutputSet.CreateNewCurveSetCompleted += new FENVITEC.IP.UI.WinForms.Components.Buttons.CurveSetButton.CurveSetCreatedHandler(this.curveSetButtonOutputSet_CreateNewCurveSetCompleted);
            // 
            // labelTwoWayCurve
            // 
            this.labelTwoWayCurve.AutoSize = true;
            this.labelTwoWayCurve.Location = new System.Drawing.Point(10, 47);
            this.labelTwoWayCurve.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTwoWayCurve.Name = "labelTwoWayCurve";
            this.labelTwoWayCurve.Size = new System.Drawing.Size(102, 13);
            this.labelTwoWayCurve.TabIndex = 10;
            this.labelTwoWayCurve.Text = "Two way time curve";
            // 
            // comboBoxTwoWayCurve
            // 
            this.comboBoxTwoWayCurve.AllowDrop = true;
            this.comboBoxTwoWayCurve.CurveTypeFilter = "Time";
            this.comboBoxTwoWayCurve.DisplayMember = "Name";
            this.comboBoxTwoWayCurve.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxTwoWayCurve.FilterCurveList = false;
            this.comboBoxTwoWayCurve.FormattingEnabled = true;
            this.comboBoxTwoWayCurve.Items.AddRange(new object[] {
            "Syn: time"});
            this.comboBoxTwoWayCurve.Location = new System.Drawing.Point(133, 44);
            this.comboBoxTwoWayCurve.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxTwoWayCurve.MaxDropDownItems = 30;
            this.comboBoxTwoWayCurve.Name = "comboBoxTwoWayCurve";
            this.comboBoxTwoWayCurve.Size = new System.Drawing.Size(132, 21);
            this.comboBoxTwoWayCurve.TabIndex = 1;
            this.tooltipProvider.SetToolTip(this.comboBoxTwoWayCurve, "Select the curve to which to write two-way time data.");
            this.comboBoxTwoWayCurve.ValueMember = "Name";
            this.comboBoxTwoWayCurve.TextChanged += new System.EventHandler(this.comboBoxTwoWayCurve_TextChanged);
            // 
            // labelTimeUnits
            // 
            this.labelTimeUnits.AutoSize = true;
            this.labelTimeUnits.Location = new System.Drawing.Point(317, 21);
            this.labelTimeUnits.Name = "labelTimeUnits";
            this.labelTimeUnits.Size = new System.Drawing.Size(31, 13);
            this.labelTimeUnits.TabIndex = 9;
            this.labelTimeUnits.Text = "Units";
            // 
            // comboBoxOneWayCurve
            // 
            this.comboBoxOneWayCurve.AllowDrop = true;
            this.comboBoxOneWayCurve.CurveTypeFilter = "Time";
            this.comboBoxOneWayCurve.DisplayMember = "Name";
            this.comboBoxOneWayCurve.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxOneWayCurve.FilterCurveList = false;
            this.comboBoxOneWayCurve.FormattingEnabled = true;
            this.comboBoxOneWayCurve.Items.AddRange(new object[] {
            "Syn: time"});
            this.comboBoxOneWayCurve.Location = new System.Drawing.Point(133, 18);
            this.comboBoxOneWayCurve.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxOneWayCurve.MaxDropDownItems = 30;
            this.comboBoxOneWayCurve.Name = "comboBoxOneWayCurve";
            this.comboBoxOneWayCurve.Size = new System.Drawing.Size(132, 21);
            this.comboBoxOneWayCurve.TabIndex = 0;
            this.tooltipProvider.SetToolTip(this.comboBoxOneWayCurve, "Select the curve to which to write one-way time data.");
            this.comboBoxOneWayCurve.ValueMember = "Name";
            this.comboBoxOneWayCurve.TextChanged += new System.EventHandler(this.comboBoxOneWayCurve_TextChanged);
            // 
            // curveSetSelectorButton
            // 
            this.curveSetSelectorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.curveSetSelectorButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.curveSetSelectorButton.Image = ((System.Drawing.Image)(resources.GetObject("curveSetSelectorButton.Image")));
            this.curveSetSelectorButton.Location = new System.Drawing.Point(7, 548);
            this.curveSetSelectorButton.Name = "curveSetSelectorButton";
            this.curveSetSelectorButton.Size = new System.Drawing.Size(25, 23);
            this.curveSetSelectorButton.TabIndex = 6;
            this.curveSetSelectorButton.TagFilter = "";
            this.tooltipProvider.SetToolTip(this.curveSetSelectorButton, "Change default curve set for window.");
            this.curveSetSelectorButton.UseVisualStyleBackColor = true;
            this.curveSetSelectorButton.Well = null;
            // 
            // errorProviderError
            // 
            this.errorProviderError.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderError.ContainerControl = this;
            // 
            // errorProviderInformation
            // 
            this.errorProviderInformation.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderInformation.ContainerControl = this;
            // 
            // errorProviderWarning
            // 
            this.errorProviderWarning.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderWarning.ContainerControl = this;
            // 
            // curveTypeFilterCheckBox
            // 
            this.curveTypeFilterCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.curveTypeFilterCheckBox.AutoSize = true;
            this.curveTypeFilterCheckBox.Location = new System.Drawing.Point(40, 552);
            this.curveTypeFilterCheckBox.Name = "curveTypeFilterCheckBox";
            this.curveTypeFilterCheckBox.Size = new System.Drawing.Size(126, 17);
            this.curveTypeFilterCheckBox.TabIndex = 7;
            this.curveTypeFilterCheckBox.Text = "Filter Curves By Type";
            this.tooltipProvider.SetToolTip(this.curveTypeFilterCheckBox, "Check to restrict the curves shown on this window to those of appropriate type.");
            this.curveTypeFilterCheckBox.UseVisualStyleBackColor = true;
            // 
            // contextMenuStripCreateTvd
            // 
            this.contextMenuStripCreateTvd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verticalWellToolStripMenuItem,
            this.anyWellToolStripMenuItem});
            this.contextMenuStripCreateTvd.Name = "contextMenuStripCreateTvd";
            this.contextMenuStripCreateTvd.ShowImageMargin = false;
            this.contextMenuStripCreateTvd.Size = new System.Drawing.Size(198, 70);
            // 
            // verticalWellToolStripMenuItem
            // 
            this.verticalWellToolStripMenuItem.Name = "verticalWellToolStripMenuItem";
            this.verticalWellToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.verticalWellToolStripMenuItem.Text = "Vertical well (quick)...";
            this.verticalWellToolStripMenuItem.Click += new System.EventHandler(this.verticalWellToolStripMenuItem_Click);
            // 
            // anyWellToolStripMenuItem
            // 
            this.anyWellToolStripMenuItem.Name = "anyWellToolStripMenuItem";
            this.anyWellToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.anyWellToolStripMenuItem.Text = "Any well (advanced setup)...";
            this.anyWellToolStripMenuItem.Click += new System.EventHandler(this.deviatedWellToolStripMenuItem_Click);
            // 
            // GenerateTimeCurveControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.curveTypeFilterCheckBox);
            this.Controls.Add(this.curveSetSelectorButton);
            this.Controls.Add(this.groupBoxInput);
            this.Controls.Add(this.groupBoxOutput);
            this.Controls.Add(this.buttonLoadSave);
            this.Controls.Add(this.groupBoxCheckShot);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBoxReplacementVelocity);
            this.Controls.Add(this.radioButtonCheckShotCalibration);
            this.Controls.Add(this.buttonRun);
            this.Controls.Add(this.radioButtonVelocityCalibration);
            this.Controls.Add(this.buttonClose);
            this.MinimumSize = new System.Drawing.Size(593, 575);
            this.Name = "GenerateTimeCurveControl";
            this.Size = new System.Drawing.Size(593, 575);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.GenerateTimeCurveControl_HelpRequested);
            this.groupBoxCheckShot.ResumeLayout(false);
            this.groupBoxCheckShot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCheckShot)).EndInit();
            this.groupBoxReplacementVelocity.ResumeLayout(false);
            this.groupBoxReplacementVelocity.PerformLayout();
            this.groupBoxInput.ResumeLayout(false);
            this.groupBoxInput.PerformLayout();
            this.contextMenuStripLoadSave.ResumeLayout(false);
            this.groupBoxOutput.ResumeLayout(false);
            this.groupBoxOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWarning)).EndInit();
            this.contextMenuStripCreateTvd.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelReplacementVelocity;
        private IPToolTip tooltipProvider;
        private System.Windows.Forms.Label labelSonicOrVelocity;
        public CurveComboBox curveComboBoxSonicOrVelocity;
        public System.Windows.Forms.ComboBox comboBoxSonicOrVelocityUnits;
        public System.Windows.Forms.ComboBox comboBoxReplacementVelocityUnits;
        public System.Windows.Forms.TextBox textBoxReplacementVelocityValue;
        public System.Windows.Forms.GroupBox groupBoxCheckShot;
        private System.Windows.Forms.ComboBox comboBoxCheckShotTimeUnits;
        private System.Windows.Forms.ComboBox comboBoxCheckShotTimeType;
        private System.Windows.Forms.Label labelCheckShotTime;
        public System.Windows.Forms.DataGridView dataGridViewCheckShot;
        public System.Windows.Forms.Button buttonHelp;
        public System.Windows.Forms.Button buttonClose;
        public System.Windows.Forms.Button buttonRun;
        private System.Windows.Forms.Label labelSonicOrVelocityUnits;
        private System.Windows.Forms.Label labelOneWayCurve;
        private System.Windows.Forms.RadioButton radioButtonVelocityCalibration;
        public System.Windows.Forms.ComboBox comboBoxReplacementVelocityReferenceDepthUnits;
        public System.Windows.Forms.TextBox textBoxReplacementDepth;
        private System.Windows.Forms.Label labelReplacementDepth;
        private System.Windows.Forms.RadioButton radioButtonCheckShotCalibration;
        private System.Windows.Forms.Label labelUnits;
        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.GroupBox groupBoxReplacementVelocity;
        private System.Windows.Forms.GroupBox groupBoxInput;
        private CurveComboBox comboBoxReplacementVelocityDepthReferenceCurve;
        private System.Windows.Forms.Label labelCheckShotTimeUnits;
        private System.Windows.Forms.Button buttonCheckShotPaste;
        private System.Windows.Forms.ComboBox comboBoxCheckshotDepthUnits;
        private System.Windows.Forms.Label labelCheckShotDepthUnits;
        public System.Windows.Forms.ComboBox comboBoxOutputTimeUnits;
        private System.Windows.Forms.Label labelCheckShotDepthRef;
        private CurveComboBox comboBoxCheckshotDepthReference;
        private System.Windows.Forms.Label labelReplacementDepthRef;
        public System.Windows.Forms.Button buttonLoadSave;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLoadSave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLoadWell;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLoadFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveWell;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveFile;
        private System.Windows.Forms.GroupBox groupBoxOutput;
        private System.Windows.Forms.Label labelTimeUnits;
        private System.Windows.Forms.Label labelTwoWayCurve;
        public CurveComboBox comboBoxOneWayCurve;
        public CurveComboBox comboBoxTwoWayCurve;
        private CurveSetSelectorButton curveSetSelectorButton;
        private ErrorProviderFixed errorProviderError;
        private ErrorProviderFixed errorProviderInformation;
        private ErrorProviderFixed errorProviderWarning;
        private CurveSetButton curveSetButtonOutputSet;
        private CurveTypeFilterCheckBox curveTypeFilterCheckBox;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxInputCurveType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnDepth;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnTime;
        private System.Windows.Forms.Button generateTimeCurveButton;
        private CurveComboBox curveComboBoxInputDepthReference;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCreateTvd;
        private System.Windows.Forms.ToolStripMenuItem verticalWellToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anyWellToolStripMenuItem;
    }
}
