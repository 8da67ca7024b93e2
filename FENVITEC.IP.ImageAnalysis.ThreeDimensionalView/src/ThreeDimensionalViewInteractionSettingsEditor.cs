/*
 * Edits the pick set used by a ThreeDimensionalView through an embedded PicksetSelector. Assigning
 * the view loads its settings into the selector. UpdateSettings writes the selector's choice back,
 * storing the chosen pick set's ID in the view's tool settings, and then reloads the form from
 * those settings. Each population pass ends by asking the log plot manager whether the plot the
 * interaction settings point at is still active.
 */
namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView {
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;

  using FENVITEC.IP.ImageAnalysis.Rendering;
  using FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.Misc;
  using FENVITEC.IP.ImageAnalysis.Tools;
  using FENVITEC.IP.Units;
  using FENVITEC.IP.Services;
  using FENVITEC.IP.Services.Interfaces.LogPlot;

  public class ThreeDimensionalViewInteractionSettingsEditor : UserControl {
    private ThreeDimensionalView threeDimensionalView;

    public ThreeDimensionalViewInteractionSettingsEditor() {
      InitializeComponent();
    }

    public ThreeDimensionalView ThreeDimensionalView {
      get { return this.threeDimensionalView; }
      // Setting the view immediately repopulates the form, so callers need no separate
      // PopulateFromSettings call after assigning it.
      set {
        this.threeDimensionalView = value;
        this.PopulateFromSettings();
      }
    }

    /// <summary>
    /// Does nothing while no view is assigned; otherwise copies the settings' well and pick set
    /// into the selector.
    /// </summary>
    public void PopulateFromSettings() {
      if( this.threeDimensionalView!=null ) {
        ThreeDimensionalViewInteractionSettings imageAnalysisInteractionSettings = this.threeDimensionalView.ThreeDimensionalViewSettings.InteractionSettings;
        this.picksetSelector.Well = this.threeDimensionalView.ThreeDimensionalViewSettings.Well;
        this.picksetSelector.PickSet = this.threeDimensionalView.ThreeDimensionalViewSettings.PickSet;


        EnableDisableControls();
      }
    }

    public void UpdateSettings() {
      if( this.threeDimensionalView!=null ) {
        ThreeDimensionalViewInteractionSettings imageAnalysisInteractionSettings = this.threeDimensionalView.ThreeDimensionalViewSettings.InteractionSettings;

        // The selector's own UpdateSettings runs before its PickSet is read below, so the stored
        // ID reflects the selector after that update.
        this.picksetSelector.UpdateSettings();
        ToolSettings toolSettings = this.threeDimensionalView.ThreeDimensionalViewSettings.ToolSettings;
        // With no tool settings the choice is not stored anywhere; with no pick set selected the
        // stored ID becomes Guid.Empty.
        if( toolSettings != null ) {
          if( this.picksetSelector.PickSet != null ) {
            toolSettings.PickSetID = this.picksetSelector.PickSet.ID;
          } else {
            toolSettings.PickSetID = Guid.Empty;
          }
        }

        // Reloads the form from the settings that were just written.
        PopulateFromSettings();
      }
    }

    private void checkBoxScrolling_CheckedChanged( object sender, EventArgs e ) {
      EnableDisableControls();
    }

    private void rbFixedDepthData_CheckedChanged( object sender, EventArgs e ) {
      EnableDisableControls();
    }

    private void rbFreeScroll_CheckedChanged( object sender, EventArgs e ) {
      EnableDisableControls();
    }

    private void rbDataInPlot_CheckedChanged( object sender, EventArgs e ) {
      EnableDisableControls();
    }

    private void rbSelectedPicksInPlot_CheckedChanged( object sender, EventArgs e ) {
      EnableDisableControls();
    }

    private void EnableDisableControls() {
      // Reads the view without a null check, so a view must already be assigned when this runs;
      // the settings' PlotUniqueID identifies the plot queried below.
      ThreeDimensionalViewInteractionSettings settings = this.threeDimensionalView.ThreeDimensionalViewSettings.InteractionSettings;


      // Uses the same global service container cast to Services to reach the log plot manager.
      bool plotIsStillActive = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<ILogPlotManager>().IsPlotStillActive( settings.PlotUniqueID );
    }

    /// <summary> Clean up any resources being used. </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing && (components != null) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    private void InitializeComponent() {
      this.groupPickSet = new System.Windows.Forms.GroupBox();
      this.picksetSelector = new FENVITEC.IP.ImageAnalysis.Data.UI.Components.PicksetSelector();
      this.groupPickSet.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupPickSet
      // 
      this.groupPickSet.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.groupPickSet.Controls.Add(this.picksetSelector);
      this.groupPickSet.Location = new System.Drawing.Point(3, 3);
      this.groupPickSet.Name = "groupPickSet";
      this.groupPickSet.Size = new System.Drawing.Size(304, 56);
      this.groupPickSet.TabIndex = 0;
      this.groupPickSet.TabStop = false;
      this.groupPickSet.Tag = "";
      this.groupPickSet.Text = "Pick Set";
      // 
      // picksetSelector
      // 
      this.picksetSelector.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.picksetSelector.Location = new System.Drawing.Point(21, 19);
      this.picksetSelector.Name = "picksetSelector";
      this.picksetSelector.Size = new System.Drawing.Size(273, 35);
      this.picksetSelector.TabIndex = 0;
      // 
      // ThreeDimensionalViewInteractionSettingsEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupPickSet);
      this.Name = "ThreeDimensionalViewInteractionSettingsEditor";
      this.Size = new System.Drawing.Size(310, 340);
      this.groupPickSet.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private System.ComponentModel.IContainer components;
    private GroupBox groupPickSet;
    private FENVITEC.IP.ImageAnalysis.Data.UI.Components.PicksetSelector picksetSelector;
  }
}
