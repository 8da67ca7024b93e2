namespace FENVITEC.IP.Modules.Waveforms
{
    partial class ctrlAnisoParameters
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
            this.cbCalculateMode = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbSondeCancellation = new System.Windows.Forms.CheckBox();
            this.cbDCcancellation = new System.Windows.Forms.CheckBox();
            this.nudWaveformStacking = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudVerticalResolution = new System.Windows.Forms.NumericUpDown();
            this.btnReceivers = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.nudDepthsToStack = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbReflection = new System.Windows.Forms.RadioButton();
            this.rbCombinedWave = new System.Windows.Forms.RadioButton();
            this.rbSubStack = new System.Windows.Forms.RadioButton();
            this.rbSingleAcquisition = new System.Windows.Forms.RadioButton();
            this.rbCommonReceiver = new System.Windows.Forms.RadioButton();
            this.rbCommonTX = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.nudProcessFStop = new System.Windows.Forms.NumericUpDown();
            this.nudProcessFStart = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbFrequencyOutputs = new System.Windows.Forms.CheckBox();
            this.nudFilterNpts = new System.Windows.Forms.NumericUpDown();
            this.nudFilterStop = new System.Windows.Forms.NumericUpDown();
            this.nudFilterStart = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.lblFilterUnits = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cbFastAngleBy = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAnisotropyAngleUnits = new System.Windows.Forms.Label();
            this.nudAnisotropyAngleResolution = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.copyFromDiag = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.rbVDLSum = new System.Windows.Forms.RadioButton();
            this.rbVDLMax = new System.Windows.Forms.RadioButton();
            this.nudSemblanceCutoff = new System.Windows.Forms.NumericUpDown();
            this.nudSemblanceWindow = new System.Windows.Forms.NumericUpDown();
            this.nudSemblanceLate = new System.Windows.Forms.NumericUpDown();
            this.nudSemblanceEarly = new System.Windows.Forms.NumericUpDown();
            this.nudSemblanceSlowMax = new System.Windows.Forms.NumericUpDown();
            this.nudSemblanceStep = new System.Windows.Forms.NumericUpDown();
            this.nudSemblanceSlowMin = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.underModeLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.copyToButton = new System.Windows.Forms.Button();
            this.cbPerformFiltering = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaveformStacking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVerticalResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDepthsToStack)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProcessFStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProcessFStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilterNpts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilterStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilterStart)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAnisotropyAngleResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceCutoff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceLate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceEarly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceSlowMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceSlowMin)).BeginInit();
            this.SuspendLayout();
            // 
            // cbCalculateMode
            // 
            this.cbCalculateMode.AutoSize = true;
            this.cbCalculateMode.Checked = true;
            this.cbCalculateMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCalculateMode.Location = new System.Drawing.Point(4, 4);
            this.cbCalculateMode.Name = "cbCalculateMode";
            this.cbCalculateMode.Size = new System.Drawing.Size(157, 17);
            this.cbCalculateMode.TabIndex = 100;
            this.cbCalculateMode.Text = "Override modal parameters";
            this.toolTip1.SetToolTip(this.cbCalculateMode, "Use these parameters for Anisotropy in place of the separate XX XY YX & YY tabs");
            this.cbCalculateMode.UseVisualStyleBackColor = true;
            this.cbCalculateMode.CheckedChanged += new System.EventHandler(this.cbCalculateMode_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.cbSondeCancellation);
            this.groupBox1.Controls.Add(this.cbDCcancellation);
            this.groupBox1.Controls.Add(this.nudWaveformStacking);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.nudVerticalResolution);
            this.groupBox1.Controls.Add(this.btnReceivers);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.nudDepthsToStack);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(3, 174);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(531, 124);
            this.groupBox1.TabIndex = 120;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Receivers ";
            // 
            // cbSondeCancellation
            // 
            this.cbSondeCancellation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSondeCancellation.AutoSize = true;
            this.cbSondeCancellation.Location = new System.Drawing.Point(285, 96);
            this.cbSondeCancellation.Name = "cbSondeCancellation";
            this.cbSondeCancellation.Size = new System.Drawing.Size(117, 17);
            this.cbSondeCancellation.TabIndex = 144;
            this.cbSondeCancellation.Text = "Sonde Cancellation";
            this.toolTip1.SetToolTip(this.cbSondeCancellation, "Subtract the average of every wave from each wave, removing common features");
            this.cbSondeCancellation.UseVisualStyleBackColor = true;
            // 
            // cbDCcancellation
            // 
            this.cbDCcancellation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDCcancellation.AutoSize = true;
            this.cbDCcancellation.Location = new System.Drawing.Point(285, 76);
            this.cbDCcancellation.Name = "cbDCcancellation";
            this.cbDCcancellation.Size = new System.Drawing.Size(101, 17);
            this.cbDCcancellation.TabIndex = 143;
            this.cbDCcancellation.Text = "DC Cancellation";
            this.toolTip1.SetToolTip(this.cbDCcancellation, "Subtract the mean of the wave from itself, cancelling DC");
            this.cbDCcancellation.UseVisualStyleBackColor = true;
            // 
            // nudWaveformStacking
            // 
            this.nudWaveformStacking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudWaveformStacking.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudWaveformStacking.Location = new System.Drawing.Point(486, 65);
            this.nudWaveformStacking.Maximum = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.nudWaveformStacking.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWaveformStacking.Name = "nudWaveformStacking";
            this.nudWaveformStacking.Size = new System.Drawing.Size(37, 21);
            this.nudWaveformStacking.TabIndex = 127;
            this.toolTip1.SetToolTip(this.nudWaveformStacking, "Stack waves from this many depths before filtering");
            this.nudWaveformStacking.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(400, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 126;
            this.label6.Text = "Wave Stacking:";
            // 
            // nudVerticalResolution
            // 
            this.nudVerticalResolution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudVerticalResolution.Enabled = false;
            this.nudVerticalResolution.Location = new System.Drawing.Point(486, 40);
            this.nudVerticalResolution.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudVerticalResolution.Name = "nudVerticalResolution";
            this.nudVerticalResolution.Size = new System.Drawing.Size(37, 21);
            this.nudVerticalResolution.TabIndex = 123;
            this.toolTip1.SetToolTip(this.nudVerticalResolution, "Number of Rx\'s to use per acquisition");
            this.nudVerticalResolution.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudVerticalResolution.ValueChanged += new System.EventHandler(this.nudVerticalResolution_ValueChanged);
            // 
            // btnReceivers
            // 
            this.btnReceivers.Location = new System.Drawing.Point(6, 15);
            this.btnReceivers.Name = "btnReceivers";
            this.btnReceivers.Size = new System.Drawing.Size(86, 23);
            this.btnReceivers.TabIndex = 121;
            this.btnReceivers.Text = "Configure Tool";
            this.toolTip1.SetToolTip(this.btnReceivers, "Configure input curves, gain actions and more");
            this.btnReceivers.UseVisualStyleBackColor = true;
            this.btnReceivers.Click += new System.EventHandler(this.btnReceivers_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(409, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Vertical Span:";
            // 
            // nudDepthsToStack
            // 
            this.nudDepthsToStack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudDepthsToStack.Enabled = false;
            this.nudDepthsToStack.Location = new System.Drawing.Point(486, 14);
            this.nudDepthsToStack.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDepthsToStack.Name = "nudDepthsToStack";
            this.nudDepthsToStack.Size = new System.Drawing.Size(37, 21);
            this.nudDepthsToStack.TabIndex = 122;
            this.toolTip1.SetToolTip(this.nudDepthsToStack, "Number of acquisitions to use per Rx");
            this.nudDepthsToStack.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDepthsToStack.ValueChanged += new System.EventHandler(this.nudDepthsToStack_ValueChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(369, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Num of acq. To Stack:";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.rbReflection);
            this.panel1.Controls.Add(this.rbCombinedWave);
            this.panel1.Controls.Add(this.rbSubStack);
            this.panel1.Controls.Add(this.rbSingleAcquisition);
            this.panel1.Controls.Add(this.rbCommonReceiver);
            this.panel1.Controls.Add(this.rbCommonTX);
            this.panel1.Location = new System.Drawing.Point(6, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(273, 69);
            this.panel1.TabIndex = 124;
            // 
            // rbReflection
            // 
            this.rbReflection.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbReflection.Enabled = false;
            this.rbReflection.Location = new System.Drawing.Point(149, 49);
            this.rbReflection.Name = "rbReflection";
            this.rbReflection.Size = new System.Drawing.Size(106, 21);
            this.rbReflection.TabIndex = 130;
            this.rbReflection.Tag = "2";
            this.rbReflection.Text = "Reflection ID";
            this.rbReflection.UseVisualStyleBackColor = true;
            this.rbReflection.CheckedChanged += new System.EventHandler(this.ReceiverChanged);
            // 
            // rbCombinedWave
            // 
            this.rbCombinedWave.AutoSize = true;
            this.rbCombinedWave.Enabled = false;
            this.rbCombinedWave.Location = new System.Drawing.Point(3, 51);
            this.rbCombinedWave.Name = "rbCombinedWave";
            this.rbCombinedWave.Size = new System.Drawing.Size(103, 17);
            this.rbCombinedWave.TabIndex = 129;
            this.rbCombinedWave.Tag = "2";
            this.rbCombinedWave.Text = "Combined Wave";
            this.rbCombinedWave.UseVisualStyleBackColor = true;
            this.rbCombinedWave.CheckedChanged += new System.EventHandler(this.ReceiverChanged);
            // 
            // rbSubStack
            // 
            this.rbSubStack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbSubStack.Enabled = false;
            this.rbSubStack.Location = new System.Drawing.Point(149, 26);
            this.rbSubStack.Name = "rbSubStack";
            this.rbSubStack.Size = new System.Drawing.Size(91, 21);
            this.rbSubStack.TabIndex = 128;
            this.rbSubStack.Tag = "2";
            this.rbSubStack.Text = "Sub Stack";
            this.rbSubStack.UseVisualStyleBackColor = true;
            this.rbSubStack.CheckedChanged += new System.EventHandler(this.ReceiverChanged);
            // 
            // rbSingleAcquisition
            // 
            this.rbSingleAcquisition.AutoSize = true;
            this.rbSingleAcquisition.Checked = true;
            this.rbSingleAcquisition.Location = new System.Drawing.Point(3, 5);
            this.rbSingleAcquisition.Name = "rbSingleAcquisition";
            this.rbSingleAcquisition.Size = new System.Drawing.Size(107, 17);
            this.rbSingleAcquisition.TabIndex = 125;
            this.rbSingleAcquisition.TabStop = true;
            this.rbSingleAcquisition.Tag = "2";
            this.rbSingleAcquisition.Text = "Single Acquisition";
            this.rbSingleAcquisition.UseVisualStyleBackColor = true;
            this.rbSingleAcquisition.CheckedChanged += new System.EventHandler(this.ReceiverChanged);
            // 
            // rbCommonReceiver
            // 
            this.rbCommonReceiver.AutoSize = true;
            this.rbCommonReceiver.Enabled = false;
            this.rbCommonReceiver.Location = new System.Drawing.Point(3, 28);
            this.rbCommonReceiver.Name = "rbCommonReceiver";
            this.rbCommonReceiver.Size = new System.Drawing.Size(111, 17);
            this.rbCommonReceiver.TabIndex = 127;
            this.rbCommonReceiver.Tag = "2";
            this.rbCommonReceiver.Text = "Common Receiver";
            this.rbCommonReceiver.UseVisualStyleBackColor = true;
            this.rbCommonReceiver.CheckedChanged += new System.EventHandler(this.ReceiverChanged);
            // 
            // rbCommonTX
            // 
            this.rbCommonTX.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbCommonTX.Enabled = false;
            this.rbCommonTX.Location = new System.Drawing.Point(149, 3);
            this.rbCommonTX.Name = "rbCommonTX";
            this.rbCommonTX.Size = new System.Drawing.Size(106, 21);
            this.rbCommonTX.TabIndex = 126;
            this.rbCommonTX.Tag = "2";
            this.rbCommonTX.Text = "Common TX";
            this.rbCommonTX.UseVisualStyleBackColor = true;
            this.rbCommonTX.CheckedChanged += new System.EventHandler(this.ReceiverChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.Controls.Add(this.cbPerformFiltering);
            this.groupBox3.Controls.Add(this.nudProcessFStop);
            this.groupBox3.Controls.Add(this.nudProcessFStart);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cbFrequencyOutputs);
            this.groupBox3.Controls.Add(this.nudFilterNpts);
            this.groupBox3.Controls.Add(this.nudFilterStop);
            this.groupBox3.Controls.Add(this.nudFilterStart);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.lblFilterUnits);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(540, 24);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(289, 274);
            this.groupBox3.TabIndex = 140;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " Frequency ";
            // 
            // nudProcessFStop
            // 
            this.nudProcessFStop.AutoSize = true;
            this.nudProcessFStop.DecimalPlaces = 2;
            this.nudProcessFStop.Enabled = false;
            this.nudProcessFStop.Location = new System.Drawing.Point(162, 153);
            this.nudProcessFStop.Name = "nudProcessFStop";
            this.nudProcessFStop.Size = new System.Drawing.Size(72, 21);
            this.nudProcessFStop.TabIndex = 150;
            this.toolTip1.SetToolTip(this.nudProcessFStop, "Frequency to stop processing Coherence");
            // 
            // nudProcessFStart
            // 
            this.nudProcessFStart.AutoSize = true;
            this.nudProcessFStart.DecimalPlaces = 2;
            this.nudProcessFStart.Enabled = false;
            this.nudProcessFStart.Location = new System.Drawing.Point(83, 153);
            this.nudProcessFStart.Name = "nudProcessFStart";
            this.nudProcessFStart.Size = new System.Drawing.Size(72, 21);
            this.nudProcessFStart.TabIndex = 149;
            this.toolTip1.SetToolTip(this.nudProcessFStart, "Frequency to start processing Coherency");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 155);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 148;
            this.label7.Text = "Process In:";
            this.toolTip1.SetToolTip(this.label7, "Range over which to generate Frequency Coherence information");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(237, 155);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 13);
            this.label8.TabIndex = 147;
            this.label8.Text = "kHz";
            // 
            // cbFrequencyOutputs
            // 
            this.cbFrequencyOutputs.AutoSize = true;
            this.cbFrequencyOutputs.Location = new System.Drawing.Point(9, 135);
            this.cbFrequencyOutputs.Name = "cbFrequencyOutputs";
            this.cbFrequencyOutputs.Size = new System.Drawing.Size(170, 17);
            this.cbFrequencyOutputs.TabIndex = 145;
            this.cbFrequencyOutputs.Text = "Frequency-Domain Processing";
            this.toolTip1.SetToolTip(this.cbFrequencyOutputs, "Process Anisotropy using frequency-domain techniques");
            this.cbFrequencyOutputs.UseVisualStyleBackColor = true;
            this.cbFrequencyOutputs.CheckedChanged += new System.EventHandler(this.cbFrequencyOutputs_CheckedChanged);
            // 
            // nudFilterNpts
            // 
            this.nudFilterNpts.AutoSize = true;
            this.nudFilterNpts.Location = new System.Drawing.Point(83, 61);
            this.nudFilterNpts.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudFilterNpts.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFilterNpts.Name = "nudFilterNpts";
            this.nudFilterNpts.Size = new System.Drawing.Size(60, 21);
            this.nudFilterNpts.TabIndex = 143;
            this.toolTip1.SetToolTip(this.nudFilterNpts, "Filter Hardness; more is stronger filtering");
            this.nudFilterNpts.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudFilterStop
            // 
            this.nudFilterStop.AutoSize = true;
            this.nudFilterStop.DecimalPlaces = 2;
            this.nudFilterStop.Location = new System.Drawing.Point(162, 37);
            this.nudFilterStop.Name = "nudFilterStop";
            this.nudFilterStop.Size = new System.Drawing.Size(72, 21);
            this.nudFilterStop.TabIndex = 142;
            this.nudFilterStop.ValueChanged += new System.EventHandler(this.nudFilterStop_ValueChanged);
            // 
            // nudFilterStart
            // 
            this.nudFilterStart.AutoSize = true;
            this.nudFilterStart.DecimalPlaces = 2;
            this.nudFilterStart.Location = new System.Drawing.Point(83, 37);
            this.nudFilterStart.Name = "nudFilterStart";
            this.nudFilterStart.Size = new System.Drawing.Size(72, 21);
            this.nudFilterStart.TabIndex = 141;
            this.nudFilterStart.ValueChanged += new System.EventHandler(this.nudFilterStart_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Filter:";
            // 
            // lblFilterUnits
            // 
            this.lblFilterUnits.AutoSize = true;
            this.lblFilterUnits.Location = new System.Drawing.Point(237, 39);
            this.lblFilterUnits.Name = "lblFilterUnits";
            this.lblFilterUnits.Size = new System.Drawing.Size(24, 13);
            this.lblFilterUnits.TabIndex = 1;
            this.lblFilterUnits.Text = "kHz";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Filter Npts:";
            this.toolTip1.SetToolTip(this.label4, "Filter \'hardness\'");
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox5.Controls.Add(this.cbFastAngleBy);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.lblAnisotropyAngleUnits);
            this.groupBox5.Controls.Add(this.nudAnisotropyAngleResolution);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.copyFromDiag);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.rbVDLSum);
            this.groupBox5.Controls.Add(this.rbVDLMax);
            this.groupBox5.Controls.Add(this.nudSemblanceCutoff);
            this.groupBox5.Controls.Add(this.nudSemblanceWindow);
            this.groupBox5.Controls.Add(this.nudSemblanceLate);
            this.groupBox5.Controls.Add(this.nudSemblanceEarly);
            this.groupBox5.Controls.Add(this.nudSemblanceSlowMax);
            this.groupBox5.Controls.Add(this.nudSemblanceStep);
            this.groupBox5.Controls.Add(this.nudSemblanceSlowMin);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.underModeLabel);
            this.groupBox5.Location = new System.Drawing.Point(7, 24);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(527, 144);
            this.groupBox5.TabIndex = 101;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = " Semblance Parameters ";
            // 
            // cbFastAngleBy
            // 
            this.cbFastAngleBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFastAngleBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFastAngleBy.FormattingEnabled = true;
            this.cbFastAngleBy.ItemHeight = 13;
            this.cbFastAngleBy.Items.AddRange(new object[] {
            "Min. Slowness",
            "Min. Energy"});
            this.cbFastAngleBy.Location = new System.Drawing.Point(423, 93);
            this.cbFastAngleBy.Name = "cbFastAngleBy";
            this.cbFastAngleBy.Size = new System.Drawing.Size(91, 21);
            this.cbFastAngleBy.TabIndex = 326;
            this.toolTip1.SetToolTip(this.cbFastAngleBy, "Select the fast angle by using minimal energy or minimum slowness");
            this.cbFastAngleBy.SelectedIndexChanged += new System.EventHandler(this.cbFastAngleBy_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(334, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 325;
            this.label1.Text = "Fast Angle by:";
            this.toolTip1.SetToolTip(this.label1, "Select the fast angle by using minimal energy or minimum slowness");
            // 
            // lblAnisotropyAngleUnits
            // 
            this.lblAnisotropyAngleUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnisotropyAngleUnits.AutoSize = true;
            this.lblAnisotropyAngleUnits.Location = new System.Drawing.Point(490, 120);
            this.lblAnisotropyAngleUnits.Name = "lblAnisotropyAngleUnits";
            this.lblAnisotropyAngleUnits.Size = new System.Drawing.Size(25, 13);
            this.lblAnisotropyAngleUnits.TabIndex = 323;
            this.lblAnisotropyAngleUnits.Text = "deg";
            // 
            // nudAnisotropyAngleResolution
            // 
            this.nudAnisotropyAngleResolution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudAnisotropyAngleResolution.DecimalPlaces = 2;
            this.nudAnisotropyAngleResolution.Location = new System.Drawing.Point(423, 117);
            this.nudAnisotropyAngleResolution.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.nudAnisotropyAngleResolution.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAnisotropyAngleResolution.Name = "nudAnisotropyAngleResolution";
            this.nudAnisotropyAngleResolution.Size = new System.Drawing.Size(61, 21);
            this.nudAnisotropyAngleResolution.TabIndex = 324;
            this.nudAnisotropyAngleResolution.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(320, 119);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(91, 13);
            this.label16.TabIndex = 322;
            this.label16.Text = "Angle Resolution:";
            // 
            // copyFromDiag
            // 
            this.copyFromDiag.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.copyFromDiag.AutoSize = true;
            this.copyFromDiag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.copyFromDiag.Location = new System.Drawing.Point(71, 110);
            this.copyFromDiag.Name = "copyFromDiag";
            this.copyFromDiag.Size = new System.Drawing.Size(93, 23);
            this.copyFromDiag.TabIndex = 142;
            this.copyFromDiag.Text = "Copy From Diag";
            this.toolTip1.SetToolTip(this.copyFromDiag, "Copy parameters from the most recently used diagnostic window");
            this.copyFromDiag.UseVisualStyleBackColor = true;
            this.copyFromDiag.Click += new System.EventHandler(this.copyFromDiag_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(339, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "µs";
            // 
            // rbVDLSum
            // 
            this.rbVDLSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbVDLSum.AutoSize = true;
            this.rbVDLSum.Location = new System.Drawing.Point(382, 73);
            this.rbVDLSum.Name = "rbVDLSum";
            this.rbVDLSum.Size = new System.Drawing.Size(73, 17);
            this.rbVDLSum.TabIndex = 112;
            this.rbVDLSum.TabStop = true;
            this.rbVDLSum.Text = "VDL - Sum";
            this.toolTip1.SetToolTip(this.rbVDLSum, "Flatten 2-D VDL using Average");
            this.rbVDLSum.UseVisualStyleBackColor = true;
            // 
            // rbVDLMax
            // 
            this.rbVDLMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbVDLMax.AutoSize = true;
            this.rbVDLMax.Location = new System.Drawing.Point(382, 50);
            this.rbVDLMax.Name = "rbVDLMax";
            this.rbVDLMax.Size = new System.Drawing.Size(73, 17);
            this.rbVDLMax.TabIndex = 111;
            this.rbVDLMax.TabStop = true;
            this.rbVDLMax.Text = "VDL - Max";
            this.toolTip1.SetToolTip(this.rbVDLMax, "Flatten 2-D VDL using Maximum");
            this.rbVDLMax.UseVisualStyleBackColor = true;
            // 
            // nudSemblanceCutoff
            // 
            this.nudSemblanceCutoff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudSemblanceCutoff.AutoSize = true;
            this.nudSemblanceCutoff.DecimalPlaces = 3;
            this.nudSemblanceCutoff.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.nudSemblanceCutoff.Location = new System.Drawing.Point(419, 28);
            this.nudSemblanceCutoff.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSemblanceCutoff.Name = "nudSemblanceCutoff";
            this.nudSemblanceCutoff.Size = new System.Drawing.Size(76, 21);
            this.nudSemblanceCutoff.TabIndex = 110;
            this.toolTip1.SetToolTip(this.nudSemblanceCutoff, "Minimum acceptable value of Semblance");
            // 
            // nudSemblanceWindow
            // 
            this.nudSemblanceWindow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudSemblanceWindow.AutoSize = true;
            this.nudSemblanceWindow.DecimalPlaces = 2;
            this.nudSemblanceWindow.Location = new System.Drawing.Point(237, 77);
            this.nudSemblanceWindow.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudSemblanceWindow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSemblanceWindow.Name = "nudSemblanceWindow";
            this.nudSemblanceWindow.Size = new System.Drawing.Size(88, 21);
            this.nudSemblanceWindow.TabIndex = 109;
            this.toolTip1.SetToolTip(this.nudSemblanceWindow, "Time-Length of the Semblance Window");
            this.nudSemblanceWindow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudSemblanceLate
            // 
            this.nudSemblanceLate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudSemblanceLate.AutoSize = true;
            this.nudSemblanceLate.DecimalPlaces = 2;
            this.nudSemblanceLate.Location = new System.Drawing.Point(237, 52);
            this.nudSemblanceLate.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudSemblanceLate.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudSemblanceLate.Name = "nudSemblanceLate";
            this.nudSemblanceLate.Size = new System.Drawing.Size(88, 21);
            this.nudSemblanceLate.TabIndex = 107;
            // 
            // nudSemblanceEarly
            // 
            this.nudSemblanceEarly.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudSemblanceEarly.AutoSize = true;
            this.nudSemblanceEarly.DecimalPlaces = 2;
            this.nudSemblanceEarly.Location = new System.Drawing.Point(237, 27);
            this.nudSemblanceEarly.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudSemblanceEarly.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudSemblanceEarly.Name = "nudSemblanceEarly";
            this.nudSemblanceEarly.Size = new System.Drawing.Size(88, 21);
            this.nudSemblanceEarly.TabIndex = 106;
            // 
            // nudSemblanceSlowMax
            // 
            this.nudSemblanceSlowMax.AutoSize = true;
            this.nudSemblanceSlowMax.DecimalPlaces = 2;
            this.nudSemblanceSlowMax.Location = new System.Drawing.Point(72, 83);
            this.nudSemblanceSlowMax.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudSemblanceSlowMax.Minimum = new decimal(new int[] {
            110,
            0,
            0,
            131072});
            this.nudSemblanceSlowMax.Name = "nudSemblanceSlowMax";
            this.nudSemblanceSlowMax.Size = new System.Drawing.Size(88, 21);
            this.nudSemblanceSlowMax.TabIndex = 104;
            this.nudSemblanceSlowMax.Value = new decimal(new int[] {
            110,
            0,
            0,
            131072});
            // 
            // nudSemblanceStep
            // 
            this.nudSemblanceStep.AutoSize = true;
            this.nudSemblanceStep.DecimalPlaces = 2;
            this.nudSemblanceStep.Location = new System.Drawing.Point(72, 55);
            this.nudSemblanceStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudSemblanceStep.Name = "nudSemblanceStep";
            this.nudSemblanceStep.Size = new System.Drawing.Size(72, 21);
            this.nudSemblanceStep.TabIndex = 103;
            this.nudSemblanceStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudSemblanceStep.ValueChanged += new System.EventHandler(this.nudSemblanceSlowMin_ValueChanged);
            // 
            // nudSemblanceSlowMin
            // 
            this.nudSemblanceSlowMin.AutoSize = true;
            this.nudSemblanceSlowMin.DecimalPlaces = 2;
            this.nudSemblanceSlowMin.Location = new System.Drawing.Point(72, 28);
            this.nudSemblanceSlowMin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudSemblanceSlowMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSemblanceSlowMin.Name = "nudSemblanceSlowMin";
            this.nudSemblanceSlowMin.Size = new System.Drawing.Size(88, 21);
            this.nudSemblanceSlowMin.TabIndex = 102;
            this.nudSemblanceSlowMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSemblanceSlowMin.ValueChanged += new System.EventHandler(this.nudSemblanceSlowMin_ValueChanged);
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(184, 79);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 13);
            this.label17.TabIndex = 7;
            this.label17.Text = "Window:";
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(201, 54);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 13);
            this.label15.TabIndex = 5;
            this.label15.Text = "Late:";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(297, 30);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Semblance Cutoff:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 85);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Max Slow:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 58);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Slow Step:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 31);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Min Slow:";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(198, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Early:";
            // 
            // underModeLabel
            // 
            this.underModeLabel.AutoSize = true;
            this.underModeLabel.Font = new System.Drawing.Font("Tahoma", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.underModeLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.underModeLabel.Location = new System.Drawing.Point(142, 15);
            this.underModeLabel.Name = "underModeLabel";
            this.underModeLabel.Size = new System.Drawing.Size(332, 77);
            this.underModeLabel.TabIndex = 141;
            this.underModeLabel.Text = "Anisotropy";
            // 
            // copyToButton
            // 
            this.copyToButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.copyToButton.AutoSize = true;
            this.copyToButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.copyToButton.Location = new System.Drawing.Point(760, 4);
            this.copyToButton.Name = "copyToButton";
            this.copyToButton.Size = new System.Drawing.Size(69, 23);
            this.copyToButton.TabIndex = 143;
            this.copyToButton.Text = "Copy To...";
            this.toolTip1.SetToolTip(this.copyToButton, "Copy all of the parameters on this tab to any other tab(s)");
            this.copyToButton.UseVisualStyleBackColor = true;
            this.copyToButton.Click += new System.EventHandler(this.copyTo_Click);
            // 
            // cbPerformFiltering
            // 
            this.cbPerformFiltering.AutoSize = true;
            this.cbPerformFiltering.Checked = true;
            this.cbPerformFiltering.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPerformFiltering.Location = new System.Drawing.Point(9, 16);
            this.cbPerformFiltering.Name = "cbPerformFiltering";
            this.cbPerformFiltering.Size = new System.Drawing.Size(110, 17);
            this.cbPerformFiltering.TabIndex = 152;
            this.cbPerformFiltering.Text = "Filter Raw Waves";
            this.toolTip1.SetToolTip(this.cbPerformFiltering, "Filter Raw Waves before Processing");
            this.cbPerformFiltering.UseVisualStyleBackColor = true;
            this.cbPerformFiltering.CheckedChanged += new System.EventHandler(this.cbPerformFiltering_CheckedChanged);
            // 
            // ctrlAnisoParameters
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.copyToButton);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbCalculateMode);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ctrlAnisoParameters";
            this.Size = new System.Drawing.Size(832, 298);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaveformStacking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVerticalResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDepthsToStack)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProcessFStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProcessFStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilterNpts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilterStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilterStart)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAnisotropyAngleResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceCutoff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceLate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceEarly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceSlowMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSemblanceSlowMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.CheckBox cbCalculateMode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown nudDepthsToStack;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbSubStack;
        private System.Windows.Forms.RadioButton rbSingleAcquisition;
        private System.Windows.Forms.RadioButton rbCommonReceiver;
        private System.Windows.Forms.RadioButton rbCommonTX;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown nudFilterNpts;
        private System.Windows.Forms.NumericUpDown nudFilterStop;
        private System.Windows.Forms.NumericUpDown nudFilterStart;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblFilterUnits;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbVDLSum;
        private System.Windows.Forms.RadioButton rbVDLMax;
        private System.Windows.Forms.NumericUpDown nudSemblanceCutoff;
        private System.Windows.Forms.NumericUpDown nudSemblanceWindow;
        private System.Windows.Forms.NumericUpDown nudSemblanceLate;
        private System.Windows.Forms.NumericUpDown nudSemblanceEarly;
        private System.Windows.Forms.NumericUpDown nudSemblanceSlowMax;
        private System.Windows.Forms.NumericUpDown nudSemblanceStep;
        private System.Windows.Forms.NumericUpDown nudSemblanceSlowMin;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnReceivers;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudVerticalResolution;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbFrequencyOutputs;
        public System.Windows.Forms.Label underModeLabel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button copyFromDiag;
        private System.Windows.Forms.NumericUpDown nudWaveformStacking;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rbReflection;
        private System.Windows.Forms.RadioButton rbCombinedWave;
        private System.Windows.Forms.CheckBox cbSondeCancellation;
        private System.Windows.Forms.CheckBox cbDCcancellation;
        private System.Windows.Forms.NumericUpDown nudProcessFStop;
        private System.Windows.Forms.NumericUpDown nudProcessFStart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button copyToButton;
        private System.Windows.Forms.ComboBox cbFastAngleBy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAnisotropyAngleUnits;
        private System.Windows.Forms.NumericUpDown nudAnisotropyAngleResolution;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox cbPerformFiltering;
    }
}
