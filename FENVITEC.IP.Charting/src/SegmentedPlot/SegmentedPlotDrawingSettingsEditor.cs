/*
 * Edits a segmented plot's drawing settings in a WinForms user control. Assigning SegmentedPlot
 * copies the plot's settings into the child controls. UpdateSettings validates those controls,
 * writes their values back into the same settings object and then repopulates, so the editor shows
 * what was actually stored. The palette list is built from the .pal files in the application's
 * startup folder, and choosing one loads its colors into the preview strip. The minimum and
 * maximum spin boxes are rechecked against each other on every change, and an error shown by the
 * error provider stops UpdateSettings from writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.UI.WinForms.Components;
using System.IO;

namespace FENVITEC.IP.Charting.SegmentedPlot
{
    /// <summary>
    /// The segmented plot property editor.
    /// </summary>
    public class SegmentedPlotDrawingSettingsEditor : UserControl
    {
        /// <summary>
        /// The GDIT palette file extension.
        /// </summary>
        public const string PaletteFileExtension = "pal";

        #region Private members

        /// <summary>
        /// The Segmented plot.
        /// </summary>
        private SegmentedPlot _segmentedPlot;

        /// <summary>
        /// The designer components container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the Segmented plot.
        /// </summary>
        /// <value>The Segmented plot.</value>
        public SegmentedPlot SegmentedPlot
        {
            get
            {
                return _segmentedPlot;
            }
            set
            {
                _segmentedPlot = value;

                // Every assignment reloads the controls from the new plot; assigning null stores
                // null but leaves the controls showing the previous values.
                PopulateFromSettings();
            }
        }

        #endregion

        #region Constructor and initalization

        /// <summary>
        /// Initializes the <see cref="SegmentedPlotDrawingSettingsEditor" /> class.
        /// </summary>
        public SegmentedPlotDrawingSettingsEditor()
        {
            InitializeComponent();
        }

        #endregion

        #region Populating and updating controls

        /// <summary>
        /// Populates the controls from the settings.
        /// </summary>
        public void PopulateFromSettings()
        {
            if (_segmentedPlot != null)
            {
                // NumericUpDown throws ArgumentOutOfRangeException for values outside its range
                // (-1000000 to 100000, set in InitializeComponent). Setting Value also raises
                // ValueChanged, so the min/max check first runs against the old maximum and runs
                // again when the maximum is set below.
                nupMinimum.Value = Convert.ToDecimal(_segmentedPlot.SegmentedPlotSettings.ScaleMinimum);

                nupMaximum.Value = Convert.ToDecimal(_segmentedPlot.SegmentedPlotSettings.ScaleMaximum);

                fontPicker.SelectedFont = new Font(_segmentedPlot.SegmentedPlotSettings.FontName, _segmentedPlot.SegmentedPlotSettings.FontSize);

                colorBackground.Color = _segmentedPlot.SegmentedPlotSettings.BackgroundColor;

                colorFont.Color = _segmentedPlot.SegmentedPlotSettings.FontColor;

                // Rebuilding the list can select the stored palette, which raises
                // SelectedIndexChanged and refreshes the preview.
                PopulatePaletteCombo();

                checkBoxDisplayNumbers.Checked = _segmentedPlot.SegmentedPlotSettings.DisplaySegmentNumbers;

                checkBoxPlotBorder.Checked = _segmentedPlot.SegmentedPlotSettings.DisplayPlotBorder;
                
                // The cast ties list position to enum value, so the order of the cmbOrientation
                // items must match the underlying values of PlotOrientation.
                cmbOrientation.SelectedIndex = (int)_segmentedPlot.SegmentedPlotSettings.Orientation;

                EnableDisableControls();
            }
        }

        /// <summary>
        /// Updates the settings from the controls.
        /// </summary>
        public void UpdateSettings()
        {
            // This raises Validating on the child controls, so the error provider is current
            // before the error check that follows.
            ValidateChildren();

            if ((_segmentedPlot != null) &&
                (!ErrorProviderHelper.AreThereAnyErrors(errorProvider, this)))
            {
                _segmentedPlot.SegmentedPlotSettings.ScaleMinimum = Convert.ToDouble(nupMinimum.Value);

                _segmentedPlot.SegmentedPlotSettings.ScaleMaximum = Convert.ToDouble(nupMaximum.Value);

                _segmentedPlot.SegmentedPlotSettings.FontSize = fontPicker.SelectedFont.Size;
                
                _segmentedPlot.SegmentedPlotSettings.FontName = fontPicker.SelectedFont.Name;
                
                _segmentedPlot.SegmentedPlotSettings.BackgroundColor = colorBackground.Color;

                _segmentedPlot.SegmentedPlotSettings.FontColor = colorFont.Color;

                // With no selection, such as when the folder holds no palette files, the stored
                // palette name is kept.
                if (cmbPalettes.SelectedItem != null)
                {
                    _segmentedPlot.SegmentedPlotSettings.PaletteName = cmbPalettes.SelectedItem.ToString();
                }

                _segmentedPlot.SegmentedPlotSettings.DisplaySegmentNumbers = checkBoxDisplayNumbers.Checked;

                _segmentedPlot.SegmentedPlotSettings.DisplayPlotBorder = checkBoxPlotBorder.Checked;

                _segmentedPlot.SegmentedPlotSettings.Orientation = (SegmentedPlotDrawingSettings.PlotOrientation)cmbOrientation.SelectedIndex;

                // Reloads the controls so they reflect the values just stored, including a fresh
                // scan of the palette folder.
                PopulateFromSettings();
            }
        }

        /// <summary>
        /// Populates the palette combo.
        /// </summary>
        private void PopulatePaletteCombo()
        {
            string selectedPalette = string.Empty;

            if (!string.IsNullOrEmpty(_segmentedPlot.SegmentedPlotSettings.PaletteName))
            {
                // Combining with the startup folder and then taking the file name reduces the
                // stored name to its last part. For example, "sub\gray.pal" becomes "gray.pal". A
                // rooted path is returned unchanged by Combine and is stripped to its name the
                // same way.
                selectedPalette = Path.GetFileName(
                    Path.Combine(Application.StartupPath,
                        _segmentedPlot.SegmentedPlotSettings.PaletteName));
            }

            cmbPalettes.Items.Clear();

            // Only the startup folder itself is searched, not its subfolders.
            string[] palettes = Directory.GetFiles(
                Application.StartupPath,
                "*." + PaletteFileExtension,
                SearchOption.TopDirectoryOnly);

            foreach (string palette in palettes)
            {
                string filename = Path.GetFileName(palette);

                if (!string.IsNullOrEmpty(filename))
                {
                    cmbPalettes.Items.Add(filename);

                    // The match is an exact, case-sensitive string comparison. If "Gray.pal" is
                    // stored and the file is "gray.pal", nothing is selected.
                    if ((!string.IsNullOrEmpty(selectedPalette)) &&
                        (selectedPalette.Equals(filename)))
                    {
                        cmbPalettes.SelectedItem = filename;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbPalettes control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cmbPalettes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPalettes.SelectedItem != null)
            {
                // The list holds bare file names, so the full path is rebuilt from the same
                // startup folder that PopulatePaletteCombo scanned.
                string paletteFilename =
                    Path.Combine(Application.StartupPath, cmbPalettes.SelectedItem as string);

                if (!string.IsNullOrEmpty(paletteFilename))
                {
                    int[] colors = PaletteHelper.GetPaletteValuesFromFile(paletteFilename, false);

                    palettePreview.Palette = colors;
                }
            }
        }

        /// <summary>
        /// Validates the child controls.
        /// </summary>
        private void EnableDisableControls()
        {
            ValidateChildren();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Handles the ValueChanged event of the numeric up down.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void nupMinimum_ValueChanged(object sender, EventArgs e)
        {
            // The validating handler reads neither argument, so passing nulls lets the check run
            // on every change instead of only when focus leaves.
            nupMinimum_Validating(null, null);
        }

        /// <summary>
        /// Handles the Validating event of the nupMinimum control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void nupMinimum_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only equal values raise an error. For example, 5.00 and 5.00 do, while 10.00 and
            // 5.00 do not.
            if (nupMinimum.Value == nupMaximum.Value)
            {
                // Both checks post their message on nupMaximum, so they share one error slot and
                // the handler that ran last decides the text.
                errorProvider.SetError(nupMaximum, "Minimum value must differ from the maximum value");
            }
            else
            {
                errorProvider.SetError(nupMaximum, string.Empty);
            }
        }

        /// <summary>
        /// Handles the Validating event of the nupMaximum control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void nupMaximum_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (nupMaximum.Value == nupMinimum.Value)
            {
                errorProvider.SetError(nupMaximum, "Maximum value must differ from the minimum value");
            }
            else
            {
                errorProvider.SetError(nupMaximum, string.Empty);
            }
        }


        /// <summary>
        /// Reruns the equality check whenever the maximum changes, mirroring
        /// nupMinimum_ValueChanged.
        /// </summary>
        private void nupMaximum_ValueChanged(object sender, EventArgs e)
        {
            nupMaximum_Validating(null, null);
        }

        private void btnResetLimits_Click(object sender, EventArgs e)
        {
            // Copies the curve's own limits into the spin boxes only. The plot's scale limits
            // change only when UpdateSettings is called later. Setting the two values in turn
            // raises the same range and equality checks described in PopulateFromSettings.
            nupMinimum.Value = Convert.ToDecimal(_segmentedPlot.SegmentedPlotSettings.CurveMinimum);

            nupMaximum.Value = Convert.ToDecimal(_segmentedPlot.SegmentedPlotSettings.CurveMaximum);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> then dispose.</param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                // The container owns the error provider, which was created with it in
                // InitializeComponent; child controls are released by base.Dispose.
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a one-column table with Scale in row 0, Overall in row 1 and Segments
        /// in row 2. It also wires the palette, spin-box and reset-button handlers. Both spin boxes
        /// show two decimals and step by 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupOverall = new System.Windows.Forms.GroupBox();
            this.lblOrientation = new System.Windows.Forms.Label();
            this.cmbOrientation = new System.Windows.Forms.ComboBox();
            this.checkBoxPlotBorder = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.colorBackground = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
            this.lblBackgroundColor = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupSegments = new System.Windows.Forms.GroupBox();
            this.fontPicker = new FENVITEC.IP.UI.WinForms.Components.FontPicker();
            this.lblFont = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxDisplayNumbers = new System.Windows.Forms.CheckBox();
            this.colorFont = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
            this.lblGridLineColor = new System.Windows.Forms.Label();
            this.groupScale = new System.Windows.Forms.GroupBox();
            this.btnResetLimits = new System.Windows.Forms.Button();
            this.palettePreview = new FENVITEC.IP.Charting.SegmentedPlot.PalettePreview();
            this.cmbPalettes = new System.Windows.Forms.ComboBox();
            this.lblPalette = new System.Windows.Forms.Label();
            this.nupMaximum = new System.Windows.Forms.NumericUpDown();
            this.nupMinimum = new System.Windows.Forms.NumericUpDown();
            this.lblLimits = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupOverall.SuspendLayout();
            this.groupSegments.SuspendLayout();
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
            this.groupOverall.Controls.Add(this.checkBoxPlotBorder);
            this.groupOverall.Controls.Add(this.label2);
            this.groupOverall.Controls.Add(this.colorBackground);
            this.groupOverall.Controls.Add(this.lblBackgroundColor);
            this.groupOverall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOverall.Location = new System.Drawing.Point(3, 99);
            this.groupOverall.Name = "groupOverall";
            this.groupOverall.Size = new System.Drawing.Size(386, 114);
            this.groupOverall.TabIndex = 1;
            this.groupOverall.TabStop = false;
            this.groupOverall.Text = "Overall";
            // 
            // lblOrientation
            // 
            this.lblOrientation.AutoSize = true;
            this.lblOrientation.Location = new System.Drawing.Point(6, 45);
            this.lblOrientation.Name = "lblOrientation";
            this.lblOrientation.Size = new System.Drawing.Size(58, 13);
            this.lblOrientation.TabIndex = 12;
            this.lblOrientation.Text = "Orientation";
            // 
            // cmbOrientation
            // 
            this.cmbOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrientation.FormattingEnabled = true;
            this.cmbOrientation.Items.AddRange(new object[] {
            "Bottom to top",
            "Left to right",
            "Top to bottom",
            "Right to left"});
            this.cmbOrientation.Location = new System.Drawing.Point(69, 42);
            this.cmbOrientation.Name = "cmbOrientation";
            this.cmbOrientation.Size = new System.Drawing.Size(121, 21);
            this.cmbOrientation.TabIndex = 6;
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
            this.colorBackground.Location = new System.Drawing.Point(113, 71);
            this.colorBackground.Margin = new System.Windows.Forms.Padding(0);
            this.colorBackground.MaximumSize = new System.Drawing.Size(62, 21);
            this.colorBackground.MinimumSize = new System.Drawing.Size(62, 21);
            this.colorBackground.Name = "colorBackground";
            this.colorBackground.Size = new System.Drawing.Size(62, 21);
            this.colorBackground.TabIndex = 7;
            // 
            // lblBackgroundColor
            // 
            this.lblBackgroundColor.AutoSize = true;
            this.lblBackgroundColor.Location = new System.Drawing.Point(6, 75);
            this.lblBackgroundColor.Name = "lblBackgroundColor";
            this.lblBackgroundColor.Size = new System.Drawing.Size(92, 13);
            this.lblBackgroundColor.TabIndex = 2;
            this.lblBackgroundColor.Text = "Background Color";
            // 
            // fontDialog1
            // 
            this.fontDialog1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // groupSegments
            // 
            this.groupSegments.Controls.Add(this.fontPicker);
            this.groupSegments.Controls.Add(this.lblFont);
            this.groupSegments.Controls.Add(this.label1);
            this.groupSegments.Controls.Add(this.checkBoxDisplayNumbers);
            this.groupSegments.Controls.Add(this.colorFont);
            this.groupSegments.Controls.Add(this.lblGridLineColor);
            this.groupSegments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupSegments.Location = new System.Drawing.Point(3, 219);
            this.groupSegments.Name = "groupSegments";
            this.groupSegments.Size = new System.Drawing.Size(386, 114);
            this.groupSegments.TabIndex = 2;
            this.groupSegments.TabStop = false;
            this.groupSegments.Text = "Segments";
            // 
            // fontPicker
            // 
            this.fontPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fontPicker.Location = new System.Drawing.Point(69, 39);
            this.fontPicker.Margin = new System.Windows.Forms.Padding(0);
            this.fontPicker.MinimumSize = new System.Drawing.Size(150, 23);
            this.fontPicker.Name = "fontPicker";
            this.fontPicker.SelectedFont = new System.Drawing.Font("Tahoma", 8F);
            this.fontPicker.Size = new System.Drawing.Size(267, 27);
            this.fontPicker.TabIndex = 9;
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(6, 44);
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
            // checkBoxDisplayNumbers
            // 
            this.checkBoxDisplayNumbers.AutoSize = true;
            this.checkBoxDisplayNumbers.Location = new System.Drawing.Point(69, 19);
            this.checkBoxDisplayNumbers.Name = "checkBoxDisplayNumbers";
            this.checkBoxDisplayNumbers.Size = new System.Drawing.Size(111, 17);
            this.checkBoxDisplayNumbers.TabIndex = 8;
            this.checkBoxDisplayNumbers.Text = "Segment numbers";
            this.checkBoxDisplayNumbers.UseVisualStyleBackColor = true;
            // 
            // colorFont
            // 
            this.colorFont.AutoSize = true;
            this.colorFont.Location = new System.Drawing.Point(69, 66);
            this.colorFont.Margin = new System.Windows.Forms.Padding(0);
            this.colorFont.MaximumSize = new System.Drawing.Size(62, 21);
            this.colorFont.MinimumSize = new System.Drawing.Size(62, 21);
            this.colorFont.Name = "colorFont";
            this.colorFont.Size = new System.Drawing.Size(62, 21);
            this.colorFont.TabIndex = 10;
            // 
            // lblGridLineColor
            // 
            this.lblGridLineColor.AutoSize = true;
            this.lblGridLineColor.Location = new System.Drawing.Point(6, 69);
            this.lblGridLineColor.Name = "lblGridLineColor";
            this.lblGridLineColor.Size = new System.Drawing.Size(55, 13);
            this.lblGridLineColor.TabIndex = 10;
            this.lblGridLineColor.Text = "Font Color";
            // 
            // groupScale
            // 
            this.groupScale.Controls.Add(this.btnResetLimits);
            this.groupScale.Controls.Add(this.palettePreview);
            this.groupScale.Controls.Add(this.cmbPalettes);
            this.groupScale.Controls.Add(this.lblPalette);
            this.groupScale.Controls.Add(this.nupMaximum);
            this.groupScale.Controls.Add(this.nupMinimum);
            this.groupScale.Controls.Add(this.lblLimits);
            this.groupScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupScale.Location = new System.Drawing.Point(3, 3);
            this.groupScale.Name = "groupScale";
            this.groupScale.Size = new System.Drawing.Size(386, 90);
            this.groupScale.TabIndex = 0;
            this.groupScale.TabStop = false;
            this.groupScale.Text = "Scale";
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
            // palettePreview
            // 
            this.palettePreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.palettePreview.Location = new System.Drawing.Point(181, 44);
            this.palettePreview.Name = "palettePreview";
            this.palettePreview.Palette = null;
            this.palettePreview.Size = new System.Drawing.Size(179, 21);
            this.palettePreview.TabIndex = 8;
            this.palettePreview.TabStop = false;
            // 
            // cmbPalettes
            // 
            this.cmbPalettes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPalettes.FormattingEnabled = true;
            this.cmbPalettes.Location = new System.Drawing.Point(54, 44);
            this.cmbPalettes.Name = "cmbPalettes";
            this.cmbPalettes.Size = new System.Drawing.Size(121, 21);
            this.cmbPalettes.TabIndex = 4;
            this.cmbPalettes.SelectedIndexChanged += new System.EventHandler(this.cmbPalettes_SelectedIndexChanged);
            // 
            // lblPalette
            // 
            this.lblPalette.AutoSize = true;
            this.lblPalette.Location = new System.Drawing.Point(6, 44);
            this.lblPalette.Name = "lblPalette";
            this.lblPalette.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblPalette.Size = new System.Drawing.Size(40, 18);
            this.lblPalette.TabIndex = 6;
            this.lblPalette.Text = "&Palette";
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
            this.tableLayoutPanel.Controls.Add(this.groupSegments, 0, 2);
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
            // SegmentedPlotDrawingSettingsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "SegmentedPlotDrawingSettingsEditor";
            this.Size = new System.Drawing.Size(392, 463);
            this.groupOverall.ResumeLayout(false);
            this.groupOverall.PerformLayout();
            this.groupSegments.ResumeLayout(false);
            this.groupSegments.PerformLayout();
            this.groupScale.ResumeLayout(false);
            this.groupScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupMaximum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// These are the child controls created, placed and configured by InitializeComponent.
        /// </summary>
        private GroupBox groupOverall;
        private FontDialog fontDialog1;
        private ColorDialog colorDialog1;
        private Label lblBackgroundColor;
        private ColorPicker colorBackground;
        private GroupBox groupSegments;
        private ColorPicker colorFont;
        private Label lblGridLineColor;
        private CheckBox checkBoxDisplayNumbers;
        private GroupBox groupScale;
        private Label lblLimits;
        private ErrorProvider errorProvider;
        private NumericUpDown nupMaximum;
        private NumericUpDown nupMinimum;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel;
        private ComboBox cmbPalettes;
        private Label lblPalette;
        private PalettePreview palettePreview;
        private Button btnResetLimits;
        private FontPicker fontPicker;
        private Label lblFont;
        private CheckBox checkBoxPlotBorder;
        private Label label2;
        private Label lblOrientation;
        private ComboBox cmbOrientation;
    }
}
