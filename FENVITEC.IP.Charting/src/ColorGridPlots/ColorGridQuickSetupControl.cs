/*
 * A WinForms panel for editing a ColorGridSettings object, which it shares with its caller rather
 * than copying. The constructor loads the settings into the controls, and choosing a curve refills
 * the grid dimensions and low/high boxes from that curve. Apply writes every control back into the
 * same settings object and then calls UpdatePlot on the mini plot. Three radio handlers pick how
 * the color range is set. Each detaches the other two handlers while it sets those buttons, so its
 * own assignments do not re-enter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.MiniPlots;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;

namespace FENVITEC.IP.Charting.ColorGridPlots
{
    public class ColorGridQuickSetupControl : UserControl
    {
        /// <summary>
        /// Receives UpdatePlot only after applyBtn_Click has finished writing every setting.
        /// </summary>
        private IColorGridMiniPlot miniPlot;
        /// <summary>
        /// Mutated in place by applyBtn_Click, so the caller's instance sees every applied change.
        /// </summary>
        private ColorGridSettings settings;
        
        public ColorGridQuickSetupControl(IWell well, IColorGridMiniPlot miniPlot, ColorGridSettings settings)
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            toolTip.SetToolTip(nudLowValue, "Low value used to map to the low value color; if blank the curve minimum value will be used");
            toolTip.SetToolTip(nudHighValue, "High value used to map to the high value color; if blank the curve maximum value will be used");

            this.miniPlot = miniPlot;
            this.settings = settings;

            // The combo must be populated before SelectedItem is read further down.
            this.cbxArrayCurveCombo.Populate(well, settings.SelectedCurve);

            this.paletteSelector.PopulatePaletteCombo(settings.PaletteFileName);

            this.numericUpDownYDimensions.Value = settings.RowCount;
            this.numericUpDownXDimensions.Value = settings.ColumnCount;

            this.rbUseInterval.Checked = settings.UseIntervalValues;
            // Curve min/max mode is inferred from the two sentinels rather than stored as a flag.
            // Interval mode saves 0 for both values, so with UseIntervalValues set this button
            // stays unchecked.
            this.rbUseCrvMinMax.Checked = !settings.UseDefinedValues && settings.LowDefinedValue == double.MaxValue &&
                                          settings.HighDefinedValue == double.MinValue;
            this.rbUseDefinedValues.Checked = settings.UseDefinedValues;

            ICurve curve = cbxArrayCurveCombo.SelectedItem as ICurve;
            // With no curve selected, both fallbacks are 0.
            decimal cLow = curve != null ? (decimal) curve.Statistics.Minimum : 0;
            decimal cHigh = curve != null ? (decimal) curve.Statistics.Maximum : 0;

            // A double.MaxValue low or double.MinValue high means "not defined", so the box shows
            // the curve's own minimum or maximum instead.
            this.nudLowValue.Value = settings.LowDefinedValue == double.MaxValue ? cLow : (decimal)settings.LowDefinedValue;
            this.nudHighValue.Value = settings.HighDefinedValue == double.MinValue ? cHigh : (decimal)settings.HighDefinedValue;

            this.cbClipValues.Checked = settings.ClipValues;
            this.cbLogScale.Checked = settings.UseLogScale;

            this.checkBoxSmooth.Checked = settings.Smooth;

            // Any grid type other than Average is shown as Mid-point.
            if (settings.GridType == GridType.Average)
            {
                this.rbAverage.Checked = true;
            }
            else
            {
                this.rbMidPoint.Checked = true;
            }
        }

        private void cbxArrayCurveCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only a CurveComboBox sender is handled.
            var comboBox = sender as CurveComboBox;
            if (comboBox == null) return;

            ICurve crv = comboBox.SelectedItem as ICurve;
            if (crv != null)
            {
                // A missing or non-numeric attribute fails TryParse and leaves that dimension box
                // unchanged.
                string rowCntStr = crv.Attribute["RowCount"];
                string colCntStr = crv.Attribute["ColumnCount"];

                int rowCnt;
                if (Int32.TryParse(rowCntStr, out rowCnt))
                    numericUpDownYDimensions.Value = rowCnt;

                int colCnt;
                if (Int32.TryParse(colCntStr, out colCnt))
                    numericUpDownXDimensions.Value = colCnt;

                // Low and high are always replaced by the new curve's statistics, whichever range
                // mode is checked.
                nudLowValue.Value = (decimal)crv.Statistics.Minimum;
                nudHighValue.Value = (decimal)crv.Statistics.Maximum;
            }
        }

        private void applyBtn_Click(object sender, EventArgs e)
        {
            ICurve curve = cbxArrayCurveCombo.SelectedItem as ICurve;
            // With no curve selected, the previously saved curve is kept.
            if (curve != null)
                settings.SelectedCurve = curve;

            settings.RowCount = (int)numericUpDownYDimensions.Value;
            settings.ColumnCount = (int)numericUpDownXDimensions.Value;
            settings.UseIntervalValues = rbUseInterval.Checked;
            settings.UseDefinedValues = rbUseDefinedValues.Checked;
            // For defined values the box contents are stored, and interval mode stores 0.
            // Otherwise the sentinels are written: for example Low=double.MaxValue and
            // High=double.MinValue. On reopening, the constructor reads these back as curve
            // min/max mode and shows the curve's statistics.
            settings.LowDefinedValue = rbUseDefinedValues.Checked ? (double)nudLowValue.Value 
                : rbUseInterval.Checked ? 0 : double.MaxValue;
            settings.HighDefinedValue = rbUseDefinedValues.Checked ? (double)nudHighValue.Value 
                : rbUseInterval.Checked ? 0 : double.MinValue;
    
            settings.ClipValues = cbClipValues.Checked;
            settings.UseLogScale = cbLogScale.Checked;
            settings.Smooth = checkBoxSmooth.Checked;
            // Any state other than Average checked is saved as MidPoint.
            settings.GridType = rbAverage.Checked ? GridType.Average : GridType.MidPoint;

            string paletteNameWithSuffix = paletteSelector.SelectedPaletteFileName;
            // An empty or null palette selection keeps the previous palette file.
            if (!string.IsNullOrEmpty(paletteNameWithSuffix))
            {
                settings.PaletteFileName = paletteNameWithSuffix;
            } 
            // Called last, so the plot refresh happens only after the settings are fully written.
            miniPlot.UpdatePlot();
        }

        private void rbUseCrvMinMax_CheckedChanged(object sender, EventArgs e)
        {
            // Detaching the sibling handlers keeps these assignments from triggering their
            // handlers, which would change this button back in turn.
            rbUseInterval.CheckedChanged -= rbUseInterval_CheckedChanged;
            rbUseDefinedValues.CheckedChanged -= rbUseDefinedValues_CheckedChanged;
            rbUseInterval.Checked = !rbUseCrvMinMax.Checked;
            rbUseDefinedValues.Checked = !rbUseCrvMinMax.Checked;
            // Disable the defined value controls
            EnableDisableDefinedValueControls(!rbUseCrvMinMax.Checked);
            // Reattached in the reverse order of detaching, so each handler is subscribed once
            // again.
            rbUseDefinedValues.CheckedChanged += rbUseDefinedValues_CheckedChanged;
            rbUseInterval.CheckedChanged += rbUseInterval_CheckedChanged;
        }

        private void rbUseInterval_CheckedChanged(object sender, EventArgs e)
        {
            // Same detach/assign/reattach pattern as rbUseCrvMinMax_CheckedChanged, applied from
            // the interval button's state.
            rbUseCrvMinMax.CheckedChanged -= rbUseCrvMinMax_CheckedChanged;
            rbUseDefinedValues.CheckedChanged -= rbUseDefinedValues_CheckedChanged;
            rbUseCrvMinMax.Checked = !rbUseInterval.Checked;
            rbUseDefinedValues.Checked = !rbUseInterval.Checked;
            // Disable the defined value controls
            EnableDisableDefinedValueControls(!rbUseInterval.Checked);
            rbUseDefinedValues.CheckedChanged += rbUseDefinedValues_CheckedChanged;
            rbUseCrvMinMax.CheckedChanged += rbUseCrvMinMax_CheckedChanged;
        }

        /// <summary>
        /// The low/high boxes are enabled exactly when this button is checked.
        /// </summary>
        private void rbUseDefinedValues_CheckedChanged(object sender, EventArgs e)
        {
            rbUseInterval.CheckedChanged -= rbUseInterval_CheckedChanged;
            rbUseCrvMinMax.CheckedChanged -= rbUseCrvMinMax_CheckedChanged;
            rbUseInterval.Checked = !rbUseDefinedValues.Checked;
            rbUseCrvMinMax.Checked = !rbUseDefinedValues.Checked;
            // Enable the defined value controls
            EnableDisableDefinedValueControls(rbUseDefinedValues.Checked);
            rbUseCrvMinMax.CheckedChanged += rbUseCrvMinMax_CheckedChanged;
            rbUseInterval.CheckedChanged += rbUseInterval_CheckedChanged;
        }

        /// <summary>
        /// Enables or disables the labels along with the two value boxes, so the whole
        /// defined-value group looks inactive together.
        /// </summary>
        private void EnableDisableDefinedValueControls(bool enable)
        {
            nudHighValue.Enabled = enable;
            nudLowValue.Enabled = enable;
            labelHighValue.Enabled = enable;
            labelLowValue.Enabled = enable;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container holds the tooltip and the curve combo's components, which are disposed
            // with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            curveLabel = new Label();
            yDimensionsLabel = new Label();
            xDimensionLabel = new Label();
            applyBtn = new Button();
            cbxArrayCurveCombo = new CurveComboBox(components);
            numericUpDownXDimensions = new NumericUpDown();
            numericUpDownYDimensions = new NumericUpDown();
            rbUseCrvMinMax = new RadioButton();
            rbUseInterval = new RadioButton();
            rbUseDefinedValues = new RadioButton();
            gbDefinedValues = new GroupBox();
            nudHighValue = new NumericUpDown();
            nudLowValue = new NumericUpDown();
            labelHighValue = new Label();
            labelLowValue = new Label();
            cbLogScale = new CheckBox();
            cbClipValues = new CheckBox();
            paletteSelector = new Helpers.PaletteSelector();
            toolTip = new ToolTip(components);
            checkBoxSmooth = new CheckBox();
            gbGrid = new GroupBox();
            rbAverage = new RadioButton();
            rbMidPoint = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownXDimensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownYDimensions)).BeginInit();
            gbDefinedValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nudHighValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nudLowValue)).BeginInit();
            gbGrid.SuspendLayout();
            SuspendLayout();
            // 
            // curveLabel
            // 
            curveLabel.AutoSize = true;
            curveLabel.Location = new System.Drawing.Point(39, 9);
            curveLabel.Name = "curveLabel";
            curveLabel.Size = new System.Drawing.Size(35, 13);
            curveLabel.TabIndex = 0;
            curveLabel.Text = "Curve";
            // 
            // yDimensionsLabel
            // 
            yDimensionsLabel.AutoSize = true;
            yDimensionsLabel.Location = new System.Drawing.Point(151, 36);
            yDimensionsLabel.Name = "yDimensionsLabel";
            yDimensionsLabel.Size = new System.Drawing.Size(71, 13);
            yDimensionsLabel.TabIndex = 4;
            yDimensionsLabel.Text = "Y Dimensions";
            // 
            // xDimensionLabel
            // 
            xDimensionLabel.AutoSize = true;
            xDimensionLabel.Location = new System.Drawing.Point(3, 36);
            xDimensionLabel.Name = "xDimensionLabel";
            xDimensionLabel.Size = new System.Drawing.Size(71, 13);
            xDimensionLabel.TabIndex = 2;
            xDimensionLabel.Text = "X Dimensions";
            // 
            // applyBtn
            // 
            applyBtn.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            applyBtn.Location = new System.Drawing.Point(213, 324);
            applyBtn.Name = "applyBtn";
            applyBtn.Size = new System.Drawing.Size(75, 23);
            applyBtn.TabIndex = 12;
            applyBtn.Text = "Apply";
            applyBtn.UseVisualStyleBackColor = true;
            applyBtn.Click += applyBtn_Click;
            // 
            // cbxArrayCurveCombo
            // 
            cbxArrayCurveCombo.AllowActiveWellChange = true;
            cbxArrayCurveCombo.AllowDragDrop = true;
            cbxArrayCurveCombo.AllowDrop = true;
            cbxArrayCurveCombo.CurveShortList = null;
            cbxArrayCurveCombo.DisplayMember = "Name";
            cbxArrayCurveCombo.DrawMode = DrawMode.OwnerDrawFixed;
            cbxArrayCurveCombo.FilterCurveListByCurveShortList = false;
            cbxArrayCurveCombo.FormattingEnabled = true;
            cbxArrayCurveCombo.Location = new System.Drawing.Point(80, 6);
            cbxArrayCurveCombo.MaxCurveNameWidth = 0;
            cbxArrayCurveCombo.MaxDropDownItems = 30;
            cbxArrayCurveCombo.MaxSetNameWidth = 0;
            cbxArrayCurveCombo.Name = "cbxArrayCurveCombo";
            cbxArrayCurveCombo.SelectedCurveName = null;
            cbxArrayCurveCombo.SelectedCurveSet = null;
            cbxArrayCurveCombo.SelectedWell = null;
            cbxArrayCurveCombo.Size = new System.Drawing.Size(208, 21);
            cbxArrayCurveCombo.TabIndex = 1;
            cbxArrayCurveCombo.ValueMember = "Name";
            cbxArrayCurveCombo.SelectedValueChanged += cbxArrayCurveCombo_SelectedValueChanged;
            // 
            // numericUpDownXDimensions
            //
            numericUpDownXDimensions.Location = new System.Drawing.Point(80, 34);
            numericUpDownXDimensions.Maximum = new decimal(new int[] {
                                                     1874919423,
                                                     2328306,
                                                     0,
                                                     0});
            numericUpDownXDimensions.Name = "numericUpDownXDimensions";
            numericUpDownXDimensions.Size = new System.Drawing.Size(60, 20);
            numericUpDownXDimensions.TabIndex = 3;
            // 
            // numericUpDownYDimensions
            //
            numericUpDownYDimensions.Location = new System.Drawing.Point(228, 34);
            numericUpDownYDimensions.Maximum = new decimal(new int[] {
                                                    1874919423,
                                                    2328306,
                                                    0,
                                                    0});
            numericUpDownYDimensions.Name = "numericUpDownYDimensions";
            numericUpDownYDimensions.Size = new System.Drawing.Size(60, 20);
            numericUpDownYDimensions.TabIndex = 5;
            // 
            // rbUseCrvMinMax
            // 
            rbUseCrvMinMax.AutoSize = true;
            rbUseCrvMinMax.Location = new System.Drawing.Point(14, 93);
            rbUseCrvMinMax.Name = "rbUseCrvMinMax";
            rbUseCrvMinMax.Size = new System.Drawing.Size(212, 17);
            rbUseCrvMinMax.TabIndex = 7;
            rbUseCrvMinMax.TabStop = true;
            rbUseCrvMinMax.Text = "Use Curve Min/Max for Color Low/High";
            rbUseCrvMinMax.UseVisualStyleBackColor = true;
            rbUseCrvMinMax.CheckedChanged += rbUseCrvMinMax_CheckedChanged;
            // 
            // rbUseInterval
            // 
            rbUseInterval.AutoSize = true;
            rbUseInterval.Location = new System.Drawing.Point(14, 114);
            rbUseInterval.Name = "rbUseInterval";
            rbUseInterval.Size = new System.Drawing.Size(219, 17);
            rbUseInterval.TabIndex = 8;
            rbUseInterval.TabStop = true;
            rbUseInterval.Text = "Use Interval Min/Max for Color Low/High";
            rbUseInterval.UseVisualStyleBackColor = true;
            rbUseInterval.CheckedChanged += rbUseInterval_CheckedChanged;
            // 
            // rbUseDefinedValues
            // 
            rbUseDefinedValues.AutoSize = true;
            rbUseDefinedValues.Location = new System.Drawing.Point(6, -2);
            rbUseDefinedValues.Name = "rbUseDefinedValues";
            rbUseDefinedValues.Size = new System.Drawing.Size(119, 17);
            rbUseDefinedValues.TabIndex = 0;
            rbUseDefinedValues.TabStop = true;
            rbUseDefinedValues.Text = "Use Defined Values";
            rbUseDefinedValues.UseVisualStyleBackColor = true;
            rbUseDefinedValues.CheckedChanged += rbUseDefinedValues_CheckedChanged;
            // 
            // gbDefinedValues
            // 
            gbDefinedValues.Controls.Add(nudHighValue);
            gbDefinedValues.Controls.Add(nudLowValue);
            gbDefinedValues.Controls.Add(labelHighValue);
            gbDefinedValues.Controls.Add(labelLowValue);
            gbDefinedValues.Controls.Add(rbUseDefinedValues);
            gbDefinedValues.Location = new System.Drawing.Point(8, 137);
            gbDefinedValues.Name = "gbDefinedValues";
            gbDefinedValues.Size = new System.Drawing.Size(280, 43);
            gbDefinedValues.TabIndex = 9;
            gbDefinedValues.TabStop = false;
            // 
            // nudHighValue
            // 
            nudHighValue.DecimalPlaces = 4;
            nudHighValue.Location = new System.Drawing.Point(205, 17);
            nudHighValue.Maximum = new decimal(new int[] {
                                              1874919423,
                                              2328306,
                                              0,
                                              0});
            nudHighValue.Minimum = new decimal(new int[] {
                                              1874919423,
                                              2328306,
                                              0,
                                              -2147483648});
            nudHighValue.Name = "nudHighValue";
            nudHighValue.Size = new System.Drawing.Size(70, 20);
            nudHighValue.TabIndex = 4;
            // 
            // nudLowValue
            // 
            nudLowValue.DecimalPlaces = 4;
            nudLowValue.Location = new System.Drawing.Point(63, 17);
            nudLowValue.Maximum = new decimal(new int[] {
                                             1874919423,
                                             2328306,
                                             0,
                                             0});
            nudLowValue.Minimum = new decimal(new int[] {
                                             1874919423,
                                             2328306,
                                             0,
                                             -2147483648});
            nudLowValue.Name = "nudLowValue";
            nudLowValue.Size = new System.Drawing.Size(70, 20);
            nudLowValue.TabIndex = 2;
            // 
            // labelHighValue
            // 
            labelHighValue.AutoSize = true;
            labelHighValue.Location = new System.Drawing.Point(144, 21);
            labelHighValue.Name = "labelHighValue";
            labelHighValue.Size = new System.Drawing.Size(59, 13);
            labelHighValue.TabIndex = 3;
            labelHighValue.Text = "High Value";
            // 
            // labelLowValue
            // 
            labelLowValue.AutoSize = true;
            labelLowValue.Location = new System.Drawing.Point(4, 21);
            labelLowValue.Name = "labelLowValue";
            labelLowValue.Size = new System.Drawing.Size(57, 13);
            labelLowValue.TabIndex = 1;
            labelLowValue.Text = "Low Value";
            // 
            // cbLogScale
            // 
            cbLogScale.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            cbLogScale.AutoSize = true;
            cbLogScale.Location = new System.Drawing.Point(12, 279);
            cbLogScale.Name = "cbLogScale";
            cbLogScale.Size = new System.Drawing.Size(74, 17);
            cbLogScale.TabIndex = 11;
            cbLogScale.Text = "Log Scale";
            cbLogScale.UseVisualStyleBackColor = true;
            // 
            // cbClipValues
            // 
            cbClipValues.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            cbClipValues.AutoSize = true;
            cbClipValues.Location = new System.Drawing.Point(12, 260);
            cbClipValues.Name = "cbClipValues";
            cbClipValues.Size = new System.Drawing.Size(226, 17);
            cbClipValues.TabIndex = 10;
            cbClipValues.Text = "Clip values outside range to high/low color";
            cbClipValues.UseVisualStyleBackColor = true;
            //
            // paletteSelector
            // 
            paletteSelector.Location = new System.Drawing.Point(34, 56);
            paletteSelector.Name = "paletteSelector";
            paletteSelector.Size = new System.Drawing.Size(259, 31);
            paletteSelector.TabIndex = 6;
            // 
            // checkBoxSmooth
            // 
            checkBoxSmooth.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            checkBoxSmooth.AutoSize = true;
            checkBoxSmooth.Location = new System.Drawing.Point(12, 297);
            checkBoxSmooth.Name = "checkBoxSmooth";
            checkBoxSmooth.Size = new System.Drawing.Size(62, 17);
            checkBoxSmooth.TabIndex = 13;
            checkBoxSmooth.Text = "Smooth";
            toolTip.SetToolTip(checkBoxSmooth, "Smooth the output image");
            checkBoxSmooth.UseVisualStyleBackColor = true;
            // 
            // gbGrid
            // 
            gbGrid.Controls.Add(rbMidPoint);
            gbGrid.Controls.Add(rbAverage);
            gbGrid.Location = new System.Drawing.Point(8, 186);
            gbGrid.Name = "gbGrid";
            gbGrid.Size = new System.Drawing.Size(280, 65);
            gbGrid.TabIndex = 14;
            gbGrid.TabStop = false;
            gbGrid.Text = "Grid";
            // 
            // rbAverage
            // 
            rbAverage.AutoSize = true;
            rbAverage.Location = new System.Drawing.Point(7, 19);
            rbAverage.Name = "rbAverage";
            rbAverage.Size = new System.Drawing.Size(65, 17);
            rbAverage.TabIndex = 0;
            rbAverage.TabStop = true;
            rbAverage.Text = "Average";
            rbAverage.UseVisualStyleBackColor = true;
            // 
            // rbMidPoint
            // 
            rbMidPoint.AutoSize = true;
            rbMidPoint.Location = new System.Drawing.Point(7, 40);
            rbMidPoint.Name = "rbMidPoint";
            rbMidPoint.Size = new System.Drawing.Size(68, 17);
            rbMidPoint.TabIndex = 1;
            rbMidPoint.TabStop = true;
            rbMidPoint.Text = "Mid-point";
            rbMidPoint.UseVisualStyleBackColor = true;
            //
            // ColorGridQuickSetupControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbGrid);
            Controls.Add(checkBoxSmooth);
            Controls.Add(cbClipValues);
            Controls.Add(cbLogScale);
            Controls.Add(gbDefinedValues);
            Controls.Add(rbUseInterval);
            Controls.Add(rbUseCrvMinMax);
            Controls.Add(numericUpDownYDimensions);
            Controls.Add(numericUpDownXDimensions);
            Controls.Add(applyBtn);
            Controls.Add(curveLabel);
            Controls.Add(cbxArrayCurveCombo);
            Controls.Add(yDimensionsLabel);
            Controls.Add(xDimensionLabel);
            Controls.Add(paletteSelector);
            Name = "ColorGridQuickSetupControl";
            Size = new System.Drawing.Size(291, 350);
            ((System.ComponentModel.ISupportInitialize)(numericUpDownXDimensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownYDimensions)).EndInit();
            gbDefinedValues.ResumeLayout(false);
            gbDefinedValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(nudHighValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nudLowValue)).EndInit();
            gbGrid.ResumeLayout(false);
            gbGrid.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        /// <summary>
        /// Created by InitializeComponent and then filled from the settings in the constructor.
        /// </summary>
        private Label curveLabel;
        private CurveComboBox cbxArrayCurveCombo;
        private Label yDimensionsLabel;
        private Label xDimensionLabel;
        private Helpers.PaletteSelector paletteSelector;
        private Button applyBtn;
        private NumericUpDown numericUpDownXDimensions;
        private NumericUpDown numericUpDownYDimensions;
        private RadioButton rbUseCrvMinMax;
        private RadioButton rbUseInterval;
        private RadioButton rbUseDefinedValues;
        private GroupBox gbDefinedValues;
        private NumericUpDown nudHighValue;
        private NumericUpDown nudLowValue;
        private Label labelHighValue;
        private Label labelLowValue;
        private CheckBox cbLogScale;
        private CheckBox cbClipValues;
        private ToolTip toolTip;
        private CheckBox checkBoxSmooth;
        private GroupBox gbGrid;
        private RadioButton rbMidPoint;
        private RadioButton rbAverage;

        #endregion
    }
}
