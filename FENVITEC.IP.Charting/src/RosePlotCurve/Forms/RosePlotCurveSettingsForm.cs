/*
 * Dialog that binds five tab editors to the settings of one RosePlotCurvePlot, writes their edits
 * back and redraws the plot on Apply or OK, and routes both help entry points to one help topic.
 * In mini-plot mode, the constructor hands the form to ControlManipulator after the interaction
 * and hard-copy tabs have been tagged.
 */
namespace FENVITEC.IP.Charting.RosePlotCurve.Forms
{
  using System.Windows.Forms;

  using FENVITEC.IP.Charting.RosePlotCurve.Controls;
  using FENVITEC.IP.Charting.RosePlotCurve.Settings;
  using FENVITEC.IP.Services;
  using FENVITEC.IP.UI.Services.Interfaces;
  using FENVITEC.IP.UI.WinForms.Components;

  public partial class RosePlotCurveSettingsForm : Form
  {
    private readonly RosePlotCurvePlot rosePlotCurvePlot;
    /// <summary>
    /// Tag value placed on the tabs before ControlManipulator is given the form in mini-plot mode.
    /// </summary>
    private readonly string hideString = "MiniPlotHide";

    public RosePlotCurveSettingsForm(RosePlotCurvePlot rosePlotCurvePlot)
    {
      this.InitializeComponent();
      this.polarPlotDrawingSettingsEditor1.DisplayInnerAutoScale(false);

      this.rosePlotCurvePlot = rosePlotCurvePlot;

      this.polarPlotDrawingSettingsEditor1.PolarPlot = this.rosePlotCurvePlot;

      // These calls set the tab Tags, so they must run before the mini-plot check below.
      this.PopulateDisplaySettingsEditorTab(this.rosePlotCurvePlot.RosePlotCurveSettings);
      this.PopulateInteractionSettingsEditorTab(this.rosePlotCurvePlot.RosePlotCurveSettings);
      this.PopulateHardcopySettingsTab(this.rosePlotCurvePlot.RosePlotCurveSettings);
      this.PopulateDiscriminatorSettingsTab(this.rosePlotCurvePlot.RosePlotCurveSettings);

      if (rosePlotCurvePlot.RosePlotCurveSettings.ChartMode == AppConstants.Logplot.ChartMode.MINIPLOT)
      {
        ControlManipulator.ManipulateControls("MiniPlotDisable", this.hideString, this);
      }
    }

    private void PopulateDisplaySettingsEditorTab(RosePlotCurveSettings settings)
    {
      this.rosePlotCurveDisplaySettingsControl.Settings = settings;
    }

    private void PopulateInteractionSettingsEditorTab(RosePlotCurveSettings settings)
    {
      this.tabInteractionSettings.Tag = this.hideString;
      this.rosePlotCurveInteractionSettingsControl.Settings = settings;
    }

    private void PopulateHardcopySettingsTab(RosePlotCurveSettings settings)
    {
      this.tabHardCopySettings.Tag = this.hideString;
      this.boreViewerHardCopySettingsEditor1.HardCopySettings = settings.HardCopySettings;
    }

    private void PopulateDiscriminatorSettingsTab(RosePlotCurveSettings settings)
    {
      this.rosePlotCurveDiscriminatorSettings.Settings = settings;
    }

    private void btnApply_Click(object sender, System.EventArgs e)
    {
      // Every editor writes back before RedrawPlot so that the redraw uses the new values.
      this.rosePlotCurveInteractionSettingsControl.UpdateSettings();
      this.polarPlotDrawingSettingsEditor1.UpdateSettings();
      this.rosePlotCurveDisplaySettingsControl.UpdateSettings();
      this.rosePlotCurveDiscriminatorSettings.UpdateSettings();
      this.boreViewerHardCopySettingsEditor1.UpdateSettings();
      this.rosePlotCurvePlot.RedrawPlot();
      // With automatic maximum scale, the plot editor is refilled from the settings after the
      // redraw so it shows the values they hold at that point.
      if (this.rosePlotCurvePlot.RosePlotCurveSettings.PolarPlotDrawingSettings.AutomaticMaximumScale)
      {
        this.polarPlotDrawingSettingsEditor1.PopulateFromSettings();
      }
    }

    private void btnOK_Click(object sender, System.EventArgs e)
    {
      // OK applies the same way as Apply before closing; Cancel closes without writing anything
      // back.
      this.btnApply_Click(sender, e);
      this.Close();
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Both the title-bar help button and the HelpRequested event call this, which passes topic
    /// 2948 to the IShowHelp service.
    /// </summary>
    private void ShowHelp(object sender, System.EventArgs e)
    {
      ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IShowHelp>().Display(2948);
    }

    private void RosePlotCurveSettingsForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
      this.ShowHelp(sender, e);
    }

    private void RosePlotCurveSettingsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      this.ShowHelp(sender, hlpevent);
    }
  }
}
