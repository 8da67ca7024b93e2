namespace FENVITEC.IP.Charting.HistogramPlot
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using FENVITEC.IP.UI.WinForms.Components;

	partial class HistogramPlotDrawingSettingsEditor 
	{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
			this.lblOrientation = new System.Windows.Forms.Label();
			this.cmbOrientation = new System.Windows.Forms.ComboBox();
			this.colorGrid = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
			this.lblGridColor = new System.Windows.Forms.Label();
			this.checkBoxGrid = new System.Windows.Forms.CheckBox();
			this.checkBoxPlotBorder = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.colorBackground = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
			this.lblBackgroundColor = new System.Windows.Forms.Label();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.groupScales = new System.Windows.Forms.GroupBox();
			this.checkBoxYScale = new System.Windows.Forms.CheckBox();
			this.fontPicker = new FENVITEC.IP.UI.WinForms.Components.FontPicker();
			this.lblFont = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBoxXScale = new System.Windows.Forms.CheckBox();
			this.colorFont = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
			this.lblGridLineColor = new System.Windows.Forms.Label();
			this.groupScale = new System.Windows.Forms.GroupBox();
			this.colorFill = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
			this.lblFillColor = new System.Windows.Forms.Label();
			this.btnResetLimits = new System.Windows.Forms.Button();
			this.nupMaximum = new System.Windows.Forms.NumericUpDown();
			this.nupMinimum = new System.Windows.Forms.NumericUpDown();
			this.lblLimits = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.groupOverall.SuspendLayout();
			this.groupScales.SuspendLayout();
			this.groupScale.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupMaximum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupMinimum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupOverall
			// 
			this.groupOverall.Controls.Add(this.lblOrientation);
			this.groupOverall.Controls.Add(this.cmbOrientation);
			this.groupOverall.Controls.Add(this.colorGrid);
			this.groupOverall.Controls.Add(this.lblGridColor);
			this.groupOverall.Controls.Add(this.checkBoxGrid);
			this.groupOverall.Controls.Add(this.checkBoxPlotBorder);
			this.groupOverall.Controls.Add(this.label2);
			this.groupOverall.Controls.Add(this.colorBackground);
			this.groupOverall.Controls.Add(this.lblBackgroundColor);
			this.groupOverall.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupOverall.Location = new System.Drawing.Point(3, 93);
			this.groupOverall.Name = "groupOverall";
			this.groupOverall.Size = new System.Drawing.Size(386, 160);
			this.groupOverall.TabIndex = 1;
			this.groupOverall.TabStop = false;
			this.groupOverall.Text = "Overall";
			// 
			// lblOrientation
			// 
			this.lblOrientation.AutoSize = true;
			this.lblOrientation.Location = new System.Drawing.Point(6, 68);
			this.lblOrientation.Name = "lblOrientation";
			this.lblOrientation.Size = new System.Drawing.Size(58, 13);
			this.lblOrientation.TabIndex = 14;
			this.lblOrientation.Text = "Orientation";
			// 
			// cmbOrientation
			// 
			this.cmbOrientation.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOrientation.FormattingEnabled = true;
			this.cmbOrientation.Items.AddRange(new object[] {
            "Bottom to top",
            "Left to right",
            "Top to bottom",
            "Right to left"});
			this.cmbOrientation.Location = new System.Drawing.Point(69, 65);
			this.cmbOrientation.Name = "cmbOrientation";
			this.cmbOrientation.Size = new System.Drawing.Size(121, 21);
			this.cmbOrientation.TabIndex = 7;
			// 
			// colorGrid
			// 
			this.colorGrid.AutoSize = true;
			this.colorGrid.Location = new System.Drawing.Point(113, 122);
			this.colorGrid.Margin = new System.Windows.Forms.Padding(0);
			this.colorGrid.MaximumSize = new System.Drawing.Size(62, 21);
			this.colorGrid.MinimumSize = new System.Drawing.Size(62, 21);
			this.colorGrid.Name = "colorGrid";
			this.colorGrid.Size = new System.Drawing.Size(62, 21);
			this.colorGrid.TabIndex = 9;
			// 
			// lblGridColor
			// 
			this.lblGridColor.AutoSize = true;
			this.lblGridColor.Location = new System.Drawing.Point(6, 126);
			this.lblGridColor.Name = "lblGridColor";
			this.lblGridColor.Size = new System.Drawing.Size(53, 13);
			this.lblGridColor.TabIndex = 12;
			this.lblGridColor.Text = "Grid Color";
			// 
			// checkBoxGrid
			// 
			this.checkBoxGrid.AutoSize = true;
			this.checkBoxGrid.Location = new System.Drawing.Point(69, 42);
			this.checkBoxGrid.Name = "checkBoxGrid";
			this.checkBoxGrid.Size = new System.Drawing.Size(101, 17);
			this.checkBoxGrid.TabIndex = 6;
			this.checkBoxGrid.Text = "Y - zero grid line";
			this.checkBoxGrid.UseVisualStyleBackColor = true;
			// 
			// checkBoxPlotBorder
			// 
			this.checkBoxPlotBorder.AutoSize = true;
			this.checkBoxPlotBorder.Location = new System.Drawing.Point(69, 19);
			this.checkBoxPlotBorder.Name = "checkBoxPlotBorder";
			this.checkBoxPlotBorder.Size = new System.Drawing.Size(57, 17);
			this.checkBoxPlotBorder.TabIndex = 5;
			this.checkBoxPlotBorder.Text = "Border";
			this.checkBoxPlotBorder.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 13);
			this.label2.TabIndex = 10;
			this.label2.Text = "Display:";
			// 
			// colorBackground
			// 
			this.colorBackground.AutoSize = true;
			this.colorBackground.Location = new System.Drawing.Point(113, 95);
			this.colorBackground.Margin = new System.Windows.Forms.Padding(0);
			this.colorBackground.MaximumSize = new System.Drawing.Size(62, 21);
			this.colorBackground.MinimumSize = new System.Drawing.Size(62, 21);
			this.colorBackground.Name = "colorBackground";
			this.colorBackground.Size = new System.Drawing.Size(62, 21);
			this.colorBackground.TabIndex = 8;
			// 
			// lblBackgroundColor
			// 
			this.lblBackgroundColor.AutoSize = true;
			this.lblBackgroundColor.Location = new System.Drawing.Point(6, 99);
			this.lblBackgroundColor.Name = "lblBackgroundColor";
			this.lblBackgroundColor.Size = new System.Drawing.Size(92, 13);
			this.lblBackgroundColor.TabIndex = 2;
			this.lblBackgroundColor.Text = "Background Color";
			// 
			// fontDialog1
			// 
			this.fontDialog1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// groupScales
			// 
			this.groupScales.Controls.Add(this.checkBoxYScale);
			this.groupScales.Controls.Add(this.fontPicker);
			this.groupScales.Controls.Add(this.lblFont);
			this.groupScales.Controls.Add(this.label1);
			this.groupScales.Controls.Add(this.checkBoxXScale);
			this.groupScales.Controls.Add(this.colorFont);
			this.groupScales.Controls.Add(this.lblGridLineColor);
			this.groupScales.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupScales.Location = new System.Drawing.Point(3, 259);
			this.groupScales.Name = "groupScales";
			this.groupScales.Size = new System.Drawing.Size(386, 135);
			this.groupScales.TabIndex = 2;
			this.groupScales.TabStop = false;
			this.groupScales.Text = "Scales";
			// 
			// checkBoxYScale
			// 
			this.checkBoxYScale.AutoSize = true;
			this.checkBoxYScale.Location = new System.Drawing.Point(69, 42);
			this.checkBoxYScale.Name = "checkBoxYScale";
			this.checkBoxYScale.Size = new System.Drawing.Size(82, 17);
			this.checkBoxYScale.TabIndex = 11;
			this.checkBoxYScale.Text = "Y-axis scale";
			this.checkBoxYScale.UseVisualStyleBackColor = true;
			// 
			// fontPicker
			// 
			this.fontPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fontPicker.Location = new System.Drawing.Point(69, 65);
			this.fontPicker.Margin = new System.Windows.Forms.Padding(0);
			this.fontPicker.MinimumSize = new System.Drawing.Size(150, 23);
			this.fontPicker.Name = "fontPicker";
			this.fontPicker.SelectedFont = new System.Drawing.Font("Tahoma", 8F);
			this.fontPicker.Size = new System.Drawing.Size(267, 27);
			this.fontPicker.TabIndex = 12;
			// 
			// lblFont
			// 
			this.lblFont.AutoSize = true;
			this.lblFont.Location = new System.Drawing.Point(6, 70);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new System.Drawing.Size(28, 13);
			this.lblFont.TabIndex = 12;
			this.lblFont.Text = "Font";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Display:";
			// 
			// checkBoxXScale
			// 
			this.checkBoxXScale.AutoSize = true;
			this.checkBoxXScale.Location = new System.Drawing.Point(69, 19);
			this.checkBoxXScale.Name = "checkBoxXScale";
			this.checkBoxXScale.Size = new System.Drawing.Size(82, 17);
			this.checkBoxXScale.TabIndex = 10;
			this.checkBoxXScale.Text = "X-axis scale";
			this.checkBoxXScale.UseVisualStyleBackColor = true;
			// 
			// colorFont
			// 
			this.colorFont.AutoSize = true;
			this.colorFont.Location = new System.Drawing.Point(69, 92);
			this.colorFont.Margin = new System.Windows.Forms.Padding(0);
			this.colorFont.MaximumSize = new System.Drawing.Size(62, 21);
			this.colorFont.MinimumSize = new System.Drawing.Size(62, 21);
			this.colorFont.Name = "colorFont";
			this.colorFont.Size = new System.Drawing.Size(62, 21);
			this.colorFont.TabIndex = 13;
			// 
			// lblGridLineColor
			// 
			this.lblGridLineColor.AutoSize = true;
			this.lblGridLineColor.Location = new System.Drawing.Point(6, 95);
			this.lblGridLineColor.Name = "lblGridLineColor";
			this.lblGridLineColor.Size = new System.Drawing.Size(55, 13);
			this.lblGridLineColor.TabIndex = 10;
			this.lblGridLineColor.Text = "Font Color";
			// 
			// groupScale
			// 
			this.groupScale.Controls.Add(this.colorFill);
			this.groupScale.Controls.Add(this.lblFillColor);
			this.groupScale.Controls.Add(this.btnResetLimits);
			this.groupScale.Controls.Add(this.nupMaximum);
			this.groupScale.Controls.Add(this.nupMinimum);
			this.groupScale.Controls.Add(this.lblLimits);
			this.groupScale.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupScale.Location = new System.Drawing.Point(3, 3);
			this.groupScale.Name = "groupScale";
			this.groupScale.Size = new System.Drawing.Size(386, 84);
			this.groupScale.TabIndex = 0;
			this.groupScale.TabStop = false;
			this.groupScale.Text = "Scale";
			// 
			// colorFill
			// 
			this.colorFill.AutoSize = true;
			this.colorFill.Location = new System.Drawing.Point(69, 44);
			this.colorFill.Margin = new System.Windows.Forms.Padding(0);
			this.colorFill.MaximumSize = new System.Drawing.Size(62, 21);
			this.colorFill.MinimumSize = new System.Drawing.Size(62, 21);
			this.colorFill.Name = "colorFill";
			this.colorFill.Size = new System.Drawing.Size(62, 21);
			this.colorFill.TabIndex = 4;
			// 
			// lblFillColor
			// 
			this.lblFillColor.AutoSize = true;
			this.lblFillColor.Location = new System.Drawing.Point(6, 48);
			this.lblFillColor.Name = "lblFillColor";
			this.lblFillColor.Size = new System.Drawing.Size(46, 13);
			this.lblFillColor.TabIndex = 14;
			this.lblFillColor.Text = "Fill Color";
			// 
			// btnResetLimits
			// 
			this.btnResetLimits.Location = new System.Drawing.Point(216, 17);
			this.btnResetLimits.Name = "btnResetLimits";
			this.btnResetLimits.Size = new System.Drawing.Size(75, 23);
			this.btnResetLimits.TabIndex = 3;
			this.btnResetLimits.Text = "Reset";
			this.btnResetLimits.UseVisualStyleBackColor = true;
			this.btnResetLimits.Click += new System.EventHandler(this.btnResetLimits_Click);
			// 
			// nupMaximum
			// 
			this.nupMaximum.DecimalPlaces = 2;
			this.nupMaximum.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.nupMaximum.Location = new System.Drawing.Point(135, 18);
			this.nupMaximum.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.nupMaximum.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
			this.nupMaximum.Name = "nupMaximum";
			this.nupMaximum.Size = new System.Drawing.Size(75, 20);
			this.nupMaximum.TabIndex = 2;
			this.nupMaximum.ValueChanged += new System.EventHandler(this.nupMaximum_ValueChanged);
			this.nupMaximum.Validating += new System.ComponentModel.CancelEventHandler(this.nupMaximum_Validating);
			// 
			// nupMinimum
			// 
			this.nupMinimum.DecimalPlaces = 2;
			this.nupMinimum.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.nupMinimum.Location = new System.Drawing.Point(54, 18);
			this.nupMinimum.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.nupMinimum.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
			this.nupMinimum.Name = "nupMinimum";
			this.nupMinimum.Size = new System.Drawing.Size(75, 20);
			this.nupMinimum.TabIndex = 1;
			this.nupMinimum.ValueChanged += new System.EventHandler(this.nupMinimum_ValueChanged);
			this.nupMinimum.Validating += new System.ComponentModel.CancelEventHandler(this.nupMinimum_Validating);
			// 
			// lblLimits
			// 
			this.lblLimits.AutoSize = true;
			this.lblLimits.Location = new System.Drawing.Point(6, 20);
			this.lblLimits.Name = "lblLimits";
			this.lblLimits.Size = new System.Drawing.Size(33, 13);
			this.lblLimits.TabIndex = 0;
			this.lblLimits.Text = "Limits";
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
			this.tableLayoutPanel.Controls.Add(this.groupScale, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.groupScales, 0, 2);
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
			// HistogramPlotDrawingSettingsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "HistogramPlotDrawingSettingsEditor";
			this.Size = new System.Drawing.Size(392, 463);
			this.groupOverall.ResumeLayout(false);
			this.groupOverall.PerformLayout();
			this.groupScales.ResumeLayout(false);
			this.groupScales.PerformLayout();
			this.groupScale.ResumeLayout(false);
			this.groupScale.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupMaximum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupMinimum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private GroupBox groupOverall;
		private FontDialog fontDialog1;
		private ColorDialog colorDialog1;
		private Label lblBackgroundColor;
		private ColorPicker colorBackground;
		private GroupBox groupScales;
		private ColorPicker colorFont;
		private Label lblGridLineColor;
		private CheckBox checkBoxXScale;
		private GroupBox groupScale;
		private Label lblLimits;
		private ErrorProvider errorProvider;
		private NumericUpDown nupMaximum;
		private NumericUpDown nupMinimum;
		private Label label1;
		private TableLayoutPanel tableLayoutPanel;
		private Button btnResetLimits;
		private FontPicker fontPicker;
		private Label lblFont;
		private CheckBox checkBoxPlotBorder;
		private Label label2;
		private ColorPicker colorGrid;
		private Label lblGridColor;
		private CheckBox checkBoxGrid;
		private CheckBox checkBoxYScale;
		private ColorPicker colorFill;
		private Label lblFillColor;
		private Label lblOrientation;
		private ComboBox cmbOrientation;
	}
}
