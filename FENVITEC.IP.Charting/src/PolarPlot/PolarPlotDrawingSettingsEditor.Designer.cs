namespace FENVITEC.IP.Charting.PolarPlot
{
    partial class PolarPlotDrawingSettingsEditor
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
            this.groupOverall = new System.Windows.Forms.GroupBox();
            this.colorPlotFill = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
            this.colorBackground = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
            this.fontPicker = new FENVITEC.IP.UI.WinForms.Components.FontPicker();
            this.lblPlotFillColor = new System.Windows.Forms.Label();
            this.lblBackgroundColor = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupGrid = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDisplayRadialGridlinesEvery = new System.Windows.Forms.Label();
            this.lblDisplayRadialGridlinesDegrees = new System.Windows.Forms.Label();
            this.nupRadiatingScaleDegrees = new System.Windows.Forms.NumericUpDown();
            this.checkBoxDisplayRadialGridlines = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayCircularGridlines = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayScale = new System.Windows.Forms.CheckBox();
            this.colorGridFill = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
            this.colorGridLine = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
            this.lblGridLineColor = new System.Windows.Forms.Label();
            this.lblGridFillColor = new System.Windows.Forms.Label();
            this.groupOuterScale = new System.Windows.Forms.GroupBox();
            this.checkBoxPlotBorder = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDisplayLabelsEvery = new System.Windows.Forms.Label();
            this.lblDisplayTicksEvery = new System.Windows.Forms.Label();
            this.lblDisplayLabelsDegrees = new System.Windows.Forms.Label();
            this.nupLabelDegrees = new System.Windows.Forms.NumericUpDown();
            this.lblDisplayTicksDegrees = new System.Windows.Forms.Label();
            this.nupTickDegrees = new System.Windows.Forms.NumericUpDown();
            this.checkBoxDisplayLabels = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayTicks = new System.Windows.Forms.CheckBox();
            this.groupScale = new System.Windows.Forms.GroupBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.nupScaleStep = new System.Windows.Forms.NumericUpDown();
            this.checkBoxAutomaticMaximumScale = new System.Windows.Forms.CheckBox();
            this.nupMaximum = new System.Windows.Forms.NumericUpDown();
            this.nupMinimum = new System.Windows.Forms.NumericUpDown();
            this.checkBoxAutomaticMinimumScale = new System.Windows.Forms.CheckBox();
            this.lblMaximum = new System.Windows.Forms.Label();
            this.lblMinimum = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupOverall.SuspendLayout();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupRadiatingScaleDegrees)).BeginInit();
            this.groupOuterScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupLabelDegrees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTickDegrees)).BeginInit();
            this.groupScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupScaleStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMaximum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupOverall
            // 
            this.groupOverall.Controls.Add(this.colorPlotFill);
            this.groupOverall.Controls.Add(this.colorBackground);
            this.groupOverall.Controls.Add(this.fontPicker);
            this.groupOverall.Controls.Add(this.lblPlotFillColor);
            this.groupOverall.Controls.Add(this.lblBackgroundColor);
            this.groupOverall.Controls.Add(this.lblFont);
            this.groupOverall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOverall.Location = new System.Drawing.Point(3, 108);
            this.groupOverall.Name = "groupOverall";
            this.groupOverall.Size = new System.Drawing.Size(386, 98);
            this.groupOverall.TabIndex = 1;
            this.groupOverall.TabStop = false;
            this.groupOverall.Text = "Overall";
            // 
            // colorPlotFill
            // 
            this.colorPlotFill.AutoSize = true;
            this.colorPlotFill.Location = new System.Drawing.Point(110, 68);
            this.colorPlotFill.Margin = new System.Windows.Forms.Padding(0);
            this.colorPlotFill.MaximumSize = new System.Drawing.Size(62, 21);
            this.colorPlotFill.MinimumSize = new System.Drawing.Size(62, 21);
            this.colorPlotFill.Name = "colorPlotFill";
            this.colorPlotFill.Size = new System.Drawing.Size(62, 21);
            this.colorPlotFill.TabIndex = 5;
            // 
            // colorBackground
            // 
            this.colorBackground.AutoSize = true;
            this.colorBackground.Location = new System.Drawing.Point(110, 42);
            this.colorBackground.Margin = new System.Windows.Forms.Padding(0);
            this.colorBackground.MaximumSize = new System.Drawing.Size(62, 21);
            this.colorBackground.MinimumSize = new System.Drawing.Size(62, 21);
            this.colorBackground.Name = "colorBackground";
            this.colorBackground.Size = new System.Drawing.Size(62, 21);
            this.colorBackground.TabIndex = 3;
            // 
            // fontPicker
            // 
            this.fontPicker.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fontPicker.Location = new System.Drawing.Point(110, 16);
            this.fontPicker.Margin = new System.Windows.Forms.Padding(0);
            this.fontPicker.MinimumSize = new System.Drawing.Size(150, 23);
            this.fontPicker.Name = "fontPicker";
            this.fontPicker.SelectedFont = new System.Drawing.Font("Tahoma", 8F);
            this.fontPicker.Size = new System.Drawing.Size(268, 27);
            this.fontPicker.TabIndex = 1;
            // 
            // lblPlotFillColor
            // 
            this.lblPlotFillColor.AutoSize = true;
            this.lblPlotFillColor.Location = new System.Drawing.Point(40, 71);
            this.lblPlotFillColor.Name = "lblPlotFillColor";
            this.lblPlotFillColor.Size = new System.Drawing.Size(67, 13);
            this.lblPlotFillColor.TabIndex = 4;
            this.lblPlotFillColor.Text = "Plot Fill Color";
            // 
            // lblBackgroundColor
            // 
            this.lblBackgroundColor.AutoSize = true;
            this.lblBackgroundColor.Location = new System.Drawing.Point(15, 45);
            this.lblBackgroundColor.Name = "lblBackgroundColor";
            this.lblBackgroundColor.Size = new System.Drawing.Size(92, 13);
            this.lblBackgroundColor.TabIndex = 2;
            this.lblBackgroundColor.Text = "Background Color";
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(79, 20);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(28, 13);
            this.lblFont.TabIndex = 0;
            this.lblFont.Text = "Font";
            // 
            // fontDialog1
            // 
            this.fontDialog1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // groupGrid
            // 
            this.groupGrid.Controls.Add(this.label1);
            this.groupGrid.Controls.Add(this.lblDisplayRadialGridlinesEvery);
            this.groupGrid.Controls.Add(this.lblDisplayRadialGridlinesDegrees);
            this.groupGrid.Controls.Add(this.nupRadiatingScaleDegrees);
            this.groupGrid.Controls.Add(this.checkBoxDisplayRadialGridlines);
            this.groupGrid.Controls.Add(this.checkBoxDisplayCircularGridlines);
            this.groupGrid.Controls.Add(this.checkBoxDisplayScale);
            this.groupGrid.Controls.Add(this.colorGridFill);
            this.groupGrid.Controls.Add(this.colorGridLine);
            this.groupGrid.Controls.Add(this.lblGridLineColor);
            this.groupGrid.Controls.Add(this.lblGridFillColor);
            this.groupGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupGrid.Location = new System.Drawing.Point(3, 212);
            this.groupGrid.Name = "groupGrid";
            this.groupGrid.Size = new System.Drawing.Size(386, 148);
            this.groupGrid.TabIndex = 2;
            this.groupGrid.TabStop = false;
            this.groupGrid.Text = "Grid";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Display:";
            // 
            // lblDisplayRadialGridlinesEvery
            // 
            this.lblDisplayRadialGridlinesEvery.AutoSize = true;
            this.lblDisplayRadialGridlinesEvery.Location = new System.Drawing.Point(217, 43);
            this.lblDisplayRadialGridlinesEvery.Name = "lblDisplayRadialGridlinesEvery";
            this.lblDisplayRadialGridlinesEvery.Size = new System.Drawing.Size(33, 13);
            this.lblDisplayRadialGridlinesEvery.TabIndex = 3;
            this.lblDisplayRadialGridlinesEvery.Text = "every";
            // 
            // lblDisplayRadialGridlinesDegrees
            // 
            this.lblDisplayRadialGridlinesDegrees.AutoSize = true;
            this.lblDisplayRadialGridlinesDegrees.Location = new System.Drawing.Point(315, 43);
            this.lblDisplayRadialGridlinesDegrees.Name = "lblDisplayRadialGridlinesDegrees";
            this.lblDisplayRadialGridlinesDegrees.Size = new System.Drawing.Size(45, 13);
            this.lblDisplayRadialGridlinesDegrees.TabIndex = 5;
            this.lblDisplayRadialGridlinesDegrees.Text = "degrees";
            // 
            // nupRadiatingScaleDegrees
            // 
            this.nupRadiatingScaleDegrees.Location = new System.Drawing.Point(256, 41);
            this.nupRadiatingScaleDegrees.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.nupRadiatingScaleDegrees.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupRadiatingScaleDegrees.Name = "nupRadiatingScaleDegrees";
            this.nupRadiatingScaleDegrees.Size = new System.Drawing.Size(53, 20);
            this.nupRadiatingScaleDegrees.TabIndex = 4;
            this.nupRadiatingScaleDegrees.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // checkBoxDisplayRadialGridlines
            // 
            this.checkBoxDisplayRadialGridlines.AutoSize = true;
            this.checkBoxDisplayRadialGridlines.Location = new System.Drawing.Point(110, 42);
            this.checkBoxDisplayRadialGridlines.Name = "checkBoxDisplayRadialGridlines";
            this.checkBoxDisplayRadialGridlines.Size = new System.Drawing.Size(106, 17);
            this.checkBoxDisplayRadialGridlines.TabIndex = 2;
            this.checkBoxDisplayRadialGridlines.Text = "Radial Grid Lines";
            this.checkBoxDisplayRadialGridlines.UseVisualStyleBackColor = true;
            this.checkBoxDisplayRadialGridlines.CheckedChanged += new System.EventHandler(this.checkBoxDisplayRadialGridlines_CheckedChanged);
            // 
            // checkBoxDisplayCircularGridlines
            // 
            this.checkBoxDisplayCircularGridlines.AutoSize = true;
            this.checkBoxDisplayCircularGridlines.Location = new System.Drawing.Point(110, 65);
            this.checkBoxDisplayCircularGridlines.Name = "checkBoxDisplayCircularGridlines";
            this.checkBoxDisplayCircularGridlines.Size = new System.Drawing.Size(111, 17);
            this.checkBoxDisplayCircularGridlines.TabIndex = 6;
            this.checkBoxDisplayCircularGridlines.Text = "Circular Grid Lines";
            this.checkBoxDisplayCircularGridlines.UseVisualStyleBackColor = true;
            this.checkBoxDisplayCircularGridlines.CheckedChanged += new System.EventHandler(this.checkBoxDisplayCircularGridlines_CheckedChanged);
            // 
            // checkBoxDisplayScale
            // 
            this.checkBoxDisplayScale.AutoSize = true;
            this.checkBoxDisplayScale.Location = new System.Drawing.Point(110, 19);
            this.checkBoxDisplayScale.Name = "checkBoxDisplayScale";
            this.checkBoxDisplayScale.Size = new System.Drawing.Size(53, 17);
            this.checkBoxDisplayScale.TabIndex = 1;
            this.checkBoxDisplayScale.Text = "Scale";
            this.checkBoxDisplayScale.UseVisualStyleBackColor = true;
            // 
            // colorGridFill
            // 
            this.colorGridFill.AutoSize = true;
            this.colorGridFill.Location = new System.Drawing.Point(110, 116);
            this.colorGridFill.Margin = new System.Windows.Forms.Padding(0);
            this.colorGridFill.MaximumSize = new System.Drawing.Size(62, 21);
            this.colorGridFill.MinimumSize = new System.Drawing.Size(62, 21);
            this.colorGridFill.Name = "colorGridFill";
            this.colorGridFill.Size = new System.Drawing.Size(62, 21);
            this.colorGridFill.TabIndex = 13;
            // 
            // colorGridLine
            // 
            this.colorGridLine.AutoSize = true;
            this.colorGridLine.Location = new System.Drawing.Point(110, 91);
            this.colorGridLine.Margin = new System.Windows.Forms.Padding(0);
            this.colorGridLine.MaximumSize = new System.Drawing.Size(62, 21);
            this.colorGridLine.MinimumSize = new System.Drawing.Size(62, 21);
            this.colorGridLine.Name = "colorGridLine";
            this.colorGridLine.Size = new System.Drawing.Size(62, 21);
            this.colorGridLine.TabIndex = 11;
            // 
            // lblGridLineColor
            // 
            this.lblGridLineColor.AutoSize = true;
            this.lblGridLineColor.Location = new System.Drawing.Point(31, 94);
            this.lblGridLineColor.Name = "lblGridLineColor";
            this.lblGridLineColor.Size = new System.Drawing.Size(76, 13);
            this.lblGridLineColor.TabIndex = 10;
            this.lblGridLineColor.Text = "Grid Line Color";
            // 
            // lblGridFillColor
            // 
            this.lblGridFillColor.AutoSize = true;
            this.lblGridFillColor.Location = new System.Drawing.Point(39, 119);
            this.lblGridFillColor.Name = "lblGridFillColor";
            this.lblGridFillColor.Size = new System.Drawing.Size(68, 13);
            this.lblGridFillColor.TabIndex = 12;
            this.lblGridFillColor.Text = "Grid Fill Color";
            // 
            // groupOuterScale
            // 
            this.groupOuterScale.Controls.Add(this.checkBoxPlotBorder);
            this.groupOuterScale.Controls.Add(this.label2);
            this.groupOuterScale.Controls.Add(this.lblDisplayLabelsEvery);
            this.groupOuterScale.Controls.Add(this.lblDisplayTicksEvery);
            this.groupOuterScale.Controls.Add(this.lblDisplayLabelsDegrees);
            this.groupOuterScale.Controls.Add(this.nupLabelDegrees);
            this.groupOuterScale.Controls.Add(this.lblDisplayTicksDegrees);
            this.groupOuterScale.Controls.Add(this.nupTickDegrees);
            this.groupOuterScale.Controls.Add(this.checkBoxDisplayLabels);
            this.groupOuterScale.Controls.Add(this.checkBoxDisplayTicks);
            this.groupOuterScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOuterScale.Location = new System.Drawing.Point(3, 366);
            this.groupOuterScale.Name = "groupOuterScale";
            this.groupOuterScale.Size = new System.Drawing.Size(386, 95);
            this.groupOuterScale.TabIndex = 3;
            this.groupOuterScale.TabStop = false;
            this.groupOuterScale.Text = "Outer Scale";
            // 
            // checkBoxPlotBorder
            // 
            this.checkBoxPlotBorder.AutoSize = true;
            this.checkBoxPlotBorder.Location = new System.Drawing.Point(110, 69);
            this.checkBoxPlotBorder.Name = "checkBoxPlotBorder";
            this.checkBoxPlotBorder.Size = new System.Drawing.Size(57, 17);
            this.checkBoxPlotBorder.TabIndex = 9;
            this.checkBoxPlotBorder.Text = "Border";
            this.checkBoxPlotBorder.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Display:";
            // 
            // lblDisplayLabelsEvery
            // 
            this.lblDisplayLabelsEvery.AutoSize = true;
            this.lblDisplayLabelsEvery.Location = new System.Drawing.Point(205, 46);
            this.lblDisplayLabelsEvery.Name = "lblDisplayLabelsEvery";
            this.lblDisplayLabelsEvery.Size = new System.Drawing.Size(33, 13);
            this.lblDisplayLabelsEvery.TabIndex = 6;
            this.lblDisplayLabelsEvery.Text = "every";
            // 
            // lblDisplayTicksEvery
            // 
            this.lblDisplayTicksEvery.AutoSize = true;
            this.lblDisplayTicksEvery.Location = new System.Drawing.Point(205, 20);
            this.lblDisplayTicksEvery.Name = "lblDisplayTicksEvery";
            this.lblDisplayTicksEvery.Size = new System.Drawing.Size(33, 13);
            this.lblDisplayTicksEvery.TabIndex = 2;
            this.lblDisplayTicksEvery.Text = "every";
            // 
            // lblDisplayLabelsDegrees
            // 
            this.lblDisplayLabelsDegrees.AutoSize = true;
            this.lblDisplayLabelsDegrees.Location = new System.Drawing.Point(294, 46);
            this.lblDisplayLabelsDegrees.Name = "lblDisplayLabelsDegrees";
            this.lblDisplayLabelsDegrees.Size = new System.Drawing.Size(45, 13);
            this.lblDisplayLabelsDegrees.TabIndex = 8;
            this.lblDisplayLabelsDegrees.Text = "degrees";
            // 
            // nupLabelDegrees
            // 
            this.nupLabelDegrees.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nupLabelDegrees.Location = new System.Drawing.Point(244, 43);
            this.nupLabelDegrees.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nupLabelDegrees.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupLabelDegrees.Name = "nupLabelDegrees";
            this.nupLabelDegrees.Size = new System.Drawing.Size(45, 20);
            this.nupLabelDegrees.TabIndex = 7;
            this.nupLabelDegrees.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // lblDisplayTicksDegrees
            // 
            this.lblDisplayTicksDegrees.AutoSize = true;
            this.lblDisplayTicksDegrees.Location = new System.Drawing.Point(294, 19);
            this.lblDisplayTicksDegrees.Name = "lblDisplayTicksDegrees";
            this.lblDisplayTicksDegrees.Size = new System.Drawing.Size(45, 13);
            this.lblDisplayTicksDegrees.TabIndex = 4;
            this.lblDisplayTicksDegrees.Text = "degrees";
            // 
            // nupTickDegrees
            // 
            this.nupTickDegrees.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nupTickDegrees.Location = new System.Drawing.Point(244, 17);
            this.nupTickDegrees.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.nupTickDegrees.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nupTickDegrees.Name = "nupTickDegrees";
            this.nupTickDegrees.Size = new System.Drawing.Size(45, 20);
            this.nupTickDegrees.TabIndex = 3;
            this.nupTickDegrees.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // checkBoxDisplayLabels
            // 
            this.checkBoxDisplayLabels.AutoSize = true;
            this.checkBoxDisplayLabels.Location = new System.Drawing.Point(110, 44);
            this.checkBoxDisplayLabels.Name = "checkBoxDisplayLabels";
            this.checkBoxDisplayLabels.Size = new System.Drawing.Size(57, 17);
            this.checkBoxDisplayLabels.TabIndex = 5;
            this.checkBoxDisplayLabels.Text = "Labels";
            this.checkBoxDisplayLabels.UseVisualStyleBackColor = true;
            this.checkBoxDisplayLabels.CheckedChanged += new System.EventHandler(this.checkBoxDisplayLabels_CheckedChanged);
            // 
            // checkBoxDisplayTicks
            // 
            this.checkBoxDisplayTicks.AutoSize = true;
            this.checkBoxDisplayTicks.Location = new System.Drawing.Point(110, 19);
            this.checkBoxDisplayTicks.Name = "checkBoxDisplayTicks";
            this.checkBoxDisplayTicks.Size = new System.Drawing.Size(52, 17);
            this.checkBoxDisplayTicks.TabIndex = 1;
            this.checkBoxDisplayTicks.Text = "Ticks";
            this.checkBoxDisplayTicks.UseVisualStyleBackColor = true;
            this.checkBoxDisplayTicks.CheckedChanged += new System.EventHandler(this.checkBoxDisplayTicks_CheckedChanged);
            // 
            // groupScale
            // 
            this.groupScale.Controls.Add(this.lblStep);
            this.groupScale.Controls.Add(this.nupScaleStep);
            this.groupScale.Controls.Add(this.checkBoxAutomaticMaximumScale);
            this.groupScale.Controls.Add(this.nupMaximum);
            this.groupScale.Controls.Add(this.nupMinimum);
            this.groupScale.Controls.Add(this.checkBoxAutomaticMinimumScale);
            this.groupScale.Controls.Add(this.lblMaximum);
            this.groupScale.Controls.Add(this.lblMinimum);
            this.groupScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupScale.Location = new System.Drawing.Point(3, 3);
            this.groupScale.Name = "groupScale";
            this.groupScale.Size = new System.Drawing.Size(386, 99);
            this.groupScale.TabIndex = 0;
            this.groupScale.TabStop = false;
            this.groupScale.Text = "Scale";
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(45, 73);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(59, 13);
            this.lblStep.TabIndex = 6;
            this.lblStep.Text = "Scale Step";
            // 
            // nupScaleStep
            // 
            this.nupScaleStep.DecimalPlaces = 1;
            this.nupScaleStep.Location = new System.Drawing.Point(110, 71);
            this.nupScaleStep.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nupScaleStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nupScaleStep.Name = "nupScaleStep";
            this.nupScaleStep.Size = new System.Drawing.Size(75, 20);
            this.nupScaleStep.TabIndex = 7;
            this.nupScaleStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupScaleStep.ValueChanged += new System.EventHandler(this.nupCircularGridlinesValues_ValueChanged);
            this.nupScaleStep.Validating += new System.ComponentModel.CancelEventHandler(this.nupCircularGridlinesValues_Validating);
            // 
            // checkBoxAutomaticMaximumScale
            // 
            this.checkBoxAutomaticMaximumScale.AutoSize = true;
            this.checkBoxAutomaticMaximumScale.Location = new System.Drawing.Point(191, 45);
            this.checkBoxAutomaticMaximumScale.Name = "checkBoxAutomaticMaximumScale";
            this.checkBoxAutomaticMaximumScale.Size = new System.Drawing.Size(73, 17);
            this.checkBoxAutomaticMaximumScale.TabIndex = 5;
            this.checkBoxAutomaticMaximumScale.Text = "Automatic";
            this.checkBoxAutomaticMaximumScale.UseVisualStyleBackColor = true;
            this.checkBoxAutomaticMaximumScale.CheckedChanged += new System.EventHandler(this.checkBoxAutomaticScale_CheckedChanged);
            // 
            // nupMaximum
            // 
            this.nupMaximum.DecimalPlaces = 1;
            this.nupMaximum.Location = new System.Drawing.Point(110, 45);
            this.nupMaximum.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nupMaximum.Name = "nupMaximum";
            this.nupMaximum.Size = new System.Drawing.Size(75, 20);
            this.nupMaximum.TabIndex = 4;
            this.nupMaximum.ValueChanged += new System.EventHandler(this.nupMaximum_ValueChanged);
            this.nupMaximum.Validating += new System.ComponentModel.CancelEventHandler(this.nupMaximum_Validating);
            // 
            // nupMinimum
            // 
            this.nupMinimum.DecimalPlaces = 1;
            this.nupMinimum.Location = new System.Drawing.Point(110, 19);
            this.nupMinimum.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nupMinimum.Name = "nupMinimum";
            this.nupMinimum.Size = new System.Drawing.Size(75, 20);
            this.nupMinimum.TabIndex = 1;
            this.nupMinimum.ValueChanged += new System.EventHandler(this.nupMinimum_ValueChanged);
            this.nupMinimum.Validating += new System.ComponentModel.CancelEventHandler(this.nupMinimum_Validating);
            // 
            // checkBoxAutomaticMinimumScale
            // 
            this.checkBoxAutomaticMinimumScale.AutoSize = true;
            this.checkBoxAutomaticMinimumScale.Location = new System.Drawing.Point(191, 19);
            this.checkBoxAutomaticMinimumScale.Name = "checkBoxAutomaticMinimumScale";
            this.checkBoxAutomaticMinimumScale.Size = new System.Drawing.Size(73, 17);
            this.checkBoxAutomaticMinimumScale.TabIndex = 2;
            this.checkBoxAutomaticMinimumScale.Text = "Automatic";
            this.checkBoxAutomaticMinimumScale.UseVisualStyleBackColor = true;
            this.checkBoxAutomaticMinimumScale.CheckedChanged += new System.EventHandler(this.checkBoxAutomaticScale_CheckedChanged);
            // 
            // lblMaximum
            // 
            this.lblMaximum.AutoSize = true;
            this.lblMaximum.Location = new System.Drawing.Point(71, 47);
            this.lblMaximum.Name = "lblMaximum";
            this.lblMaximum.Size = new System.Drawing.Size(33, 13);
            this.lblMaximum.TabIndex = 3;
            this.lblMaximum.Text = "Outer";
            // 
            // lblMinimum
            // 
            this.lblMinimum.AutoSize = true;
            this.lblMinimum.Location = new System.Drawing.Point(73, 21);
            this.lblMinimum.Name = "lblMinimum";
            this.lblMinimum.Size = new System.Drawing.Size(31, 13);
            this.lblMinimum.TabIndex = 0;
            this.lblMinimum.Text = "Inner";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.groupOuterScale, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.groupScale, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.groupGrid, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.groupOverall, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(392, 463);
            this.tableLayoutPanel.TabIndex = 4;
            // 
            // PolarPlotDrawingSettingsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "PolarPlotDrawingSettingsEditor";
            this.Size = new System.Drawing.Size(392, 463);
            this.groupOverall.ResumeLayout(false);
            this.groupOverall.PerformLayout();
            this.groupGrid.ResumeLayout(false);
            this.groupGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupRadiatingScaleDegrees)).EndInit();
            this.groupOuterScale.ResumeLayout(false);
            this.groupOuterScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupLabelDegrees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTickDegrees)).EndInit();
            this.groupScale.ResumeLayout(false);
            this.groupScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupScaleStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMaximum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupOverall;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label lblPlotFillColor;
        private System.Windows.Forms.Label lblBackgroundColor;
        private FENVITEC.IP.UI.WinForms.Components.ColorPicker colorPlotFill;
        private FENVITEC.IP.UI.WinForms.Components.ColorPicker colorBackground;
        private FENVITEC.IP.UI.WinForms.Components.FontPicker fontPicker;
        private System.Windows.Forms.GroupBox groupGrid;
        private FENVITEC.IP.UI.WinForms.Components.ColorPicker colorGridFill;
        private FENVITEC.IP.UI.WinForms.Components.ColorPicker colorGridLine;
        private System.Windows.Forms.Label lblGridLineColor;
        private System.Windows.Forms.Label lblGridFillColor;
        private System.Windows.Forms.CheckBox checkBoxDisplayScale;
        private System.Windows.Forms.CheckBox checkBoxDisplayRadialGridlines;
        private System.Windows.Forms.CheckBox checkBoxDisplayCircularGridlines;
        private System.Windows.Forms.GroupBox groupOuterScale;
        private System.Windows.Forms.CheckBox checkBoxDisplayLabels;
        private System.Windows.Forms.CheckBox checkBoxDisplayTicks;
        private System.Windows.Forms.Label lblDisplayTicksDegrees;
        private System.Windows.Forms.NumericUpDown nupTickDegrees;
        private System.Windows.Forms.Label lblDisplayLabelsDegrees;
        private System.Windows.Forms.NumericUpDown nupLabelDegrees;
        private System.Windows.Forms.Label lblDisplayRadialGridlinesDegrees;
        private System.Windows.Forms.NumericUpDown nupRadiatingScaleDegrees;
        private System.Windows.Forms.GroupBox groupScale;
        private System.Windows.Forms.CheckBox checkBoxAutomaticMinimumScale;
        private System.Windows.Forms.Label lblMaximum;
        private System.Windows.Forms.Label lblMinimum;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.NumericUpDown nupMaximum;
        private System.Windows.Forms.NumericUpDown nupMinimum;
        private System.Windows.Forms.Label lblDisplayRadialGridlinesEvery;
        private System.Windows.Forms.Label lblDisplayLabelsEvery;
        private System.Windows.Forms.Label lblDisplayTicksEvery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxAutomaticMaximumScale;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.NumericUpDown nupScaleStep;
        private System.Windows.Forms.CheckBox checkBoxPlotBorder;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    }
}
