/*
 * Edits the drawing settings of a three-dimensional view. Assigning a view through the
 * ThreeDimensionalView property copies that view's DrawingSettings into a line-width box, two
 * color pickers and four check boxes, and UpdateSettings copies the controls back and then
 * re-reads them. The field holding the view is the only state the two methods share, and both skip
 * all work while it is null. The event handlers pass to EnableDisableControls, which
 * PopulateFromSettings also calls after loading. The control tree is built once, in the
 * constructor, by InitializeComponent.
 */
namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView {
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  using FENVITEC.IP.ImageAnalysis.Core;
  using FENVITEC.IP.ImageAnalysis.Rendering;
  using FENVITEC.IP.ImageAnalysis.Tools;
  using FENVITEC.IP.Units;
  using FENVITEC.IP.API;
  using FENVITEC.Utils;

  /// <summary>
  /// Editor for the drawing settings of a view. PopulateFromSettings copies the settings into the
  /// controls, and UpdateSettings writes the controls back into the same settings object.
  /// </summary>
  public class ThreeDimensionalViewDrawingSettingsEditor : UserControl {
    /// <summary>
    /// Set only through the ThreeDimensionalView property, so every assignment is followed by a
    /// refill of the controls.
    /// </summary>
    private ThreeDimensionalView threeDimensionalView;

    /// <summary>
    /// Controls are created here with their designer defaults, such as a line width of 1, and keep
    /// them until a view is assigned.
    /// </summary>
    public ThreeDimensionalViewDrawingSettingsEditor() {
      InitializeComponent();
    }

    public ThreeDimensionalView ThreeDimensionalView {
      get { return this.threeDimensionalView; }
      // Assigning a view refills the controls at once. Assigning null leaves them showing the
      // previous view's values, since both methods do nothing without a view.
      set {
        this.threeDimensionalView = value;
        this.PopulateFromSettings();
      }
    }

    /// <summary>
    /// Reads the view's settings object, sets each control from the matching property, and then
    /// calls EnableDisableControls so the control states follow the loaded values.
    /// </summary>
    public void PopulateFromSettings() {
      if( this.threeDimensionalView!=null ) {
        IWell well = this.threeDimensionalView.ThreeDimensionalViewSettings.Well;
        ThreeDimensionalViewDrawingSettings imageAnalysisDrawingSettings = this.threeDimensionalView.ThreeDimensionalViewSettings.DrawingSettings;

        // The designer limits this box to 1–10. NumericUpDown.Value throws
        // ArgumentOutOfRangeException for anything outside that, so a stored width of 0 or 11
        // fails here.
        this.nupLinePointWidth.Value = Convert.ToDecimal( imageAnalysisDrawingSettings.LineDrawingWidth );
        // Each control maps to exactly one DrawingSettings property, and UpdateSettings writes the
        // same seven properties back in the same order.
        this.colorPickerLinePoint.Color = imageAnalysisDrawingSettings.LineDrawingColor;
        this.checkBoxFillGapsBetweenPads.Checked = imageAnalysisDrawingSettings.FillGapsBetweenPads;
        colorPickerFilledLineColor.Color = imageAnalysisDrawingSettings.FillGapLineDrawingColor;
        this.checkBoxDisplayKeySeats.Checked = imageAnalysisDrawingSettings.DisplayKeySeatPicks;
        this.checkBoxDisplayBreakouts.Checked = imageAnalysisDrawingSettings.DisplayBreakoutPicks;
        this.checkBoxDisplayWellboreParallelFractures.Checked = imageAnalysisDrawingSettings.DisplayWellboreParallelFracturePicks;
        UnitCategory depthContainer = UnitCatalogue.GetCategory( UnitCatalogue.UnitCategories.Depth );
        EnableDisableControls();
      }
    }

    /// <summary>
    /// Writes every control into DrawingSettings in one pass. Without a view, nothing is written.
    /// </summary>
    public void UpdateSettings() {
      if( this.threeDimensionalView!=null ) {
        IWell well = this.threeDimensionalView.ThreeDimensionalViewSettings.Well;
        ThreeDimensionalViewDrawingSettings imageAnalysisDrawingSettings = this.threeDimensionalView.ThreeDimensionalViewSettings.DrawingSettings;

        // The box only holds 1–10, so the stored width is always within that range.
        imageAnalysisDrawingSettings.LineDrawingWidth = Convert.ToInt32( this.nupLinePointWidth.Value );
        imageAnalysisDrawingSettings.LineDrawingColor = this.colorPickerLinePoint.Color;
        imageAnalysisDrawingSettings.FillGapsBetweenPads = this.checkBoxFillGapsBetweenPads.Checked;
        imageAnalysisDrawingSettings.FillGapLineDrawingColor = this.colorPickerFilledLineColor.Color;
        imageAnalysisDrawingSettings.DisplayKeySeatPicks = this.checkBoxDisplayKeySeats.Checked;
        imageAnalysisDrawingSettings.DisplayBreakoutPicks = this.checkBoxDisplayBreakouts.Checked;
        imageAnalysisDrawingSettings.DisplayWellboreParallelFracturePicks = this.checkBoxDisplayWellboreParallelFractures.Checked;

        // Reading back after the write makes the controls show the values as the settings hold
        // them.
        PopulateFromSettings();
      }
    }

    private void EnableDisableControls() {
    }

    /// <summary>
    /// Handlers like this one only re-run EnableDisableControls. In InitializeComponent, only
    /// checkBoxFillGapsBetweenPads_CheckedChanged_1 is attached to an event.
    /// </summary>
    private void cmbDrawWellBoreFrom_SelectedIndexChanged( object sender, EventArgs e ) {
      EnableDisableControls();
    }

    private void checkBoxDisplayBitDiameter_CheckedChanged( object sender, EventArgs e ) {
      EnableDisableControls();
    }

    private void btnDefineTool_Click( object sender, EventArgs e ) {
      // Commits the controls to the drawing settings before the tool settings are read on the next
      // line.
      this.UpdateSettings();

      ToolSettings toolSettings = this.threeDimensionalView.ThreeDimensionalViewSettings.ToolSettings;
    }

    private void cmbTools_SelectedIndexChanged( object sender, EventArgs e ) {
      EnableDisableControls();
    }

    private void checkBoxFillGapsBetweenPads_CheckedChanged( object sender, EventArgs e ) {
      EnableDisableControls();
    }

    private void checkBoxFillGapsBetweenPads_CheckedChanged_1( object sender, EventArgs e ) {
      EnableDisableControls();
    }

    private void checkBoxDisplayBitDiameter_CheckedChanged_1( object sender, EventArgs e ) {
      EnableDisableControls();
    }

    /// <summary> Clean up any resources being used. </summary>
    protected override void Dispose( bool disposing ) {
      // The components container is disposed only when disposing is true, that is, on an explicit
      // Dispose call rather than from the finalizer.
      if( disposing && (components != null) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Layout is suspended while the two group boxes and their controls are added. BeginInit and
    /// EndInit wrap nupLinePointWidth so that its Minimum, Maximum and Value of 1 are applied
    /// together.
    /// </summary>
    private void InitializeComponent() {
      this.groupHowToDraw = new System.Windows.Forms.GroupBox();
      this.checkBoxFillGapsBetweenPads = new System.Windows.Forms.CheckBox();
      this.colorPickerFilledLineColor = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
      this.lblLineColor = new System.Windows.Forms.Label();
      this.colorPickerLinePoint = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
      this.checkBoxDisplayBreakouts = new System.Windows.Forms.CheckBox();
      this.checkBoxDisplayKeySeats = new System.Windows.Forms.CheckBox();
      this.groupPickFilter = new System.Windows.Forms.GroupBox();
      this.lblPickFiltering = new System.Windows.Forms.Label();
      this.checkBoxDisplayWellboreParallelFractures = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.palettePicker2 = new FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.Misc.PalettePicker();
      this.nupLinePointWidth = new System.Windows.Forms.NumericUpDown();
      this.lblLinePointWidth = new System.Windows.Forms.Label();
      this.groupHowToDraw.SuspendLayout();
      this.groupPickFilter.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) (this.nupLinePointWidth)).BeginInit();
      this.SuspendLayout();
      // 
      // groupHowToDraw
      // 
      this.groupHowToDraw.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.groupHowToDraw.Controls.Add(this.checkBoxFillGapsBetweenPads);
      this.groupHowToDraw.Controls.Add(this.colorPickerFilledLineColor);
      this.groupHowToDraw.Controls.Add(this.palettePicker2);
      this.groupHowToDraw.Controls.Add(this.lblLineColor);
      this.groupHowToDraw.Controls.Add(this.colorPickerLinePoint);
      this.groupHowToDraw.Controls.Add(this.nupLinePointWidth);
      this.groupHowToDraw.Controls.Add(this.lblLinePointWidth);
      this.groupHowToDraw.Controls.Add(this.label1);
      this.groupHowToDraw.Location = new System.Drawing.Point(3, 3);
      this.groupHowToDraw.Name = "groupHowToDraw";
      this.groupHowToDraw.Size = new System.Drawing.Size(404, 135);
      this.groupHowToDraw.TabIndex = 1;
      this.groupHowToDraw.TabStop = false;
      this.groupHowToDraw.Text = "Data Drawing";
      // 
      // checkBoxFillGapsBetweenPads
      // 
      this.checkBoxFillGapsBetweenPads.AutoSize = true;
      this.checkBoxFillGapsBetweenPads.Location = new System.Drawing.Point(110, 98);
      this.checkBoxFillGapsBetweenPads.Name = "checkBoxFillGapsBetweenPads";
      this.checkBoxFillGapsBetweenPads.Size = new System.Drawing.Size(208, 17);
      this.checkBoxFillGapsBetweenPads.TabIndex = 11;
      this.checkBoxFillGapsBetweenPads.Text = "Fill Gaps between Pads with Solid Line";
      this.checkBoxFillGapsBetweenPads.UseVisualStyleBackColor = true;
      this.checkBoxFillGapsBetweenPads.CheckedChanged += new System.EventHandler( this.checkBoxFillGapsBetweenPads_CheckedChanged_1 );
      // 
      // colorPickerFilledLineColor
      // 
      this.colorPickerFilledLineColor.Location = new System.Drawing.Point(335, 94);
      this.colorPickerFilledLineColor.Margin = new System.Windows.Forms.Padding(0);
      this.colorPickerFilledLineColor.MaximumSize = new System.Drawing.Size(62, 21);
      this.colorPickerFilledLineColor.MinimumSize = new System.Drawing.Size(62, 21);
      this.colorPickerFilledLineColor.Name = "colorPickerFilledLineColor";
      this.colorPickerFilledLineColor.Size = new System.Drawing.Size(62, 21);
      this.colorPickerFilledLineColor.TabIndex = 12;
      // 
      // lblLineColor
      // 
      this.lblLineColor.AutoSize = true;
      this.lblLineColor.Location = new System.Drawing.Point(176, 65);
      this.lblLineColor.Name = "lblLineColor";
      this.lblLineColor.Size = new System.Drawing.Size(54, 13);
      this.lblLineColor.TabIndex = 8;
      this.lblLineColor.Text = "Line Color";
      // 
      // colorPickerLinePoint
      // 
      this.colorPickerLinePoint.Location = new System.Drawing.Point(233, 62);
      this.colorPickerLinePoint.Margin = new System.Windows.Forms.Padding(0);
      this.colorPickerLinePoint.MaximumSize = new System.Drawing.Size(62, 21);
      this.colorPickerLinePoint.MinimumSize = new System.Drawing.Size(62, 21);
      this.colorPickerLinePoint.Name = "colorPickerLinePoint";
      this.colorPickerLinePoint.Size = new System.Drawing.Size(62, 21);
      this.colorPickerLinePoint.TabIndex = 9;
      // 
      // checkBoxDisplayBreakouts
      // 
      this.checkBoxDisplayBreakouts.AutoSize = true;
      this.checkBoxDisplayBreakouts.Location = new System.Drawing.Point(110, 19);
      this.checkBoxDisplayBreakouts.Name = "checkBoxDisplayBreakouts";
      this.checkBoxDisplayBreakouts.Size = new System.Drawing.Size(111, 17);
      this.checkBoxDisplayBreakouts.TabIndex = 1;
      this.checkBoxDisplayBreakouts.Text = "Display Breakouts";
      this.checkBoxDisplayBreakouts.UseVisualStyleBackColor = true;
      // 
      // checkBoxDisplayKeySeats
      // 
      this.checkBoxDisplayKeySeats.AutoSize = true;
      this.checkBoxDisplayKeySeats.Location = new System.Drawing.Point(110, 42);
      this.checkBoxDisplayKeySeats.Name = "checkBoxDisplayKeySeats";
      this.checkBoxDisplayKeySeats.Size = new System.Drawing.Size(109, 17);
      this.checkBoxDisplayKeySeats.TabIndex = 2;
      this.checkBoxDisplayKeySeats.Text = "Display Key-seats";
      this.checkBoxDisplayKeySeats.UseVisualStyleBackColor = true;
      // 
      // groupPickFilter
      // 
      this.groupPickFilter.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.groupPickFilter.Controls.Add(this.lblPickFiltering);
      this.groupPickFilter.Controls.Add(this.checkBoxDisplayWellboreParallelFractures);
      this.groupPickFilter.Controls.Add(this.checkBoxDisplayKeySeats);
      this.groupPickFilter.Controls.Add(this.checkBoxDisplayBreakouts);
      this.groupPickFilter.Location = new System.Drawing.Point(3, 144);
      this.groupPickFilter.Name = "groupPickFilter";
      this.groupPickFilter.Size = new System.Drawing.Size(404, 91);
      this.groupPickFilter.TabIndex = 3;
      this.groupPickFilter.TabStop = false;
      this.groupPickFilter.Tag = "";
      this.groupPickFilter.Text = "Pick Filtering";
      // 
      // lblPickFiltering
      // 
      this.lblPickFiltering.AutoSize = true;
      this.lblPickFiltering.Location = new System.Drawing.Point(13, 20);
      this.lblPickFiltering.Name = "lblPickFiltering";
      this.lblPickFiltering.Size = new System.Drawing.Size(91, 13);
      this.lblPickFiltering.TabIndex = 0;
      this.lblPickFiltering.Text = "Select pick types:";
      // 
      // checkBoxDisplayWellboreParallelFractures
      // 
      this.checkBoxDisplayWellboreParallelFractures.AutoSize = true;
      this.checkBoxDisplayWellboreParallelFractures.Location = new System.Drawing.Point(110, 65);
      this.checkBoxDisplayWellboreParallelFractures.Name = "checkBoxDisplayWellboreParallelFractures";
      this.checkBoxDisplayWellboreParallelFractures.Size = new System.Drawing.Size(185, 17);
      this.checkBoxDisplayWellboreParallelFractures.TabIndex = 3;
      this.checkBoxDisplayWellboreParallelFractures.Text = "Display Wellbore-parallel fractures";
      this.checkBoxDisplayWellboreParallelFractures.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(64, 31);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(40, 13);
      this.label1.TabIndex = 4;
      this.label1.Text = "Palette";
      // 
      // palettePicker2
      // 
      this.palettePicker2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.palettePicker2.Location = new System.Drawing.Point(110, 27);
      this.palettePicker2.Name = "palettePicker2";
      this.palettePicker2.Size = new System.Drawing.Size(288, 23);
      this.palettePicker2.TabIndex = 5;
      this.palettePicker2.ThreeDimensionalView = null;
      // 
      // nupLinePointWidth
      // 
      this.nupLinePointWidth.Location = new System.Drawing.Point(110, 63);
      this.nupLinePointWidth.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupLinePointWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nupLinePointWidth.Name = "nupLinePointWidth";
      this.nupLinePointWidth.Size = new System.Drawing.Size(47, 20);
      this.nupLinePointWidth.TabIndex = 7;
      this.nupLinePointWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // lblLinePointWidth
      // 
      this.lblLinePointWidth.AutoSize = true;
      this.lblLinePointWidth.Location = new System.Drawing.Point(17, 65);
      this.lblLinePointWidth.Name = "lblLinePointWidth";
      this.lblLinePointWidth.Size = new System.Drawing.Size(87, 13);
      this.lblLinePointWidth.TabIndex = 6;
      this.lblLinePointWidth.Text = "Line/Point Width";
      // 
      // ThreeDimensionalViewDrawingSettingsEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupPickFilter);
      this.Controls.Add(this.groupHowToDraw);
      this.Name = "ThreeDimensionalViewDrawingSettingsEditor";
      this.Size = new System.Drawing.Size(410, 410);
      this.groupHowToDraw.ResumeLayout(false);
      this.groupHowToDraw.PerformLayout();
      this.groupPickFilter.ResumeLayout(false);
      this.groupPickFilter.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) (this.nupLinePointWidth)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    private System.ComponentModel.IContainer components;
    private GroupBox groupHowToDraw;
    private FENVITEC.IP.UI.WinForms.Components.ColorPicker colorPickerLinePoint;
    private CheckBox checkBoxDisplayBreakouts;
    private CheckBox checkBoxDisplayKeySeats;
    private GroupBox groupPickFilter;
    private CheckBox checkBoxDisplayWellboreParallelFractures;
    private Label lblLineColor;
    private FENVITEC.IP.UI.WinForms.Components.ColorPicker colorPickerFilledLineColor;
    private CheckBox checkBoxFillGapsBetweenPads;
    private Label lblPickFiltering;
    /// <summary>
    /// Neither PopulateFromSettings nor UpdateSettings reads or writes this picker, so a palette
    /// chosen here is not part of their copy to and from DrawingSettings.
    /// </summary>
    private ImageAnalysis.ThreeDimensionalView.Misc.PalettePicker palettePicker2;
    private NumericUpDown nupLinePointWidth;
    private Label lblLinePointWidth;
    private Label label1;
  }
}
