/*
 * Hosts a ThreeDimensionalView above a status strip and exposes it to the log plot framework as a
 * mini-plot editor. When the view reports an interaction mode change, the status strip's small
 * colour label is tinted with the view's highlight colour and shown. F1 help requests go to the
 * application's help service. A quick setup control can be built for a given well around the same
 * view.
 */
namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView {
  using System;
  using System.Windows.Forms;

  using FENVITEC.IP.API.UI.LogPlot;
  using FENVITEC.IP.ImageAnalysis.Data.UI.Controls;
  using FENVITEC.IP.ImageAnalysis.Interfaces;
  using FENVITEC.IP.ImageAnalysis.Rendering;
  using FENVITEC.IP.DataModel;
  using FENVITEC.IP.Services;
  using FENVITEC.IP.Services.Interfaces.LogPlot;
  using FENVITEC.IP.UI.Services.Interfaces;

  using LP = FENVITEC.IP.API.UI.LogPlot;

  public partial class ThreeDimensionalViewFull : UserControl, IMiniPlotEditor {
    public ThreeDimensionalViewFull() {
      InitializeComponent();
    }

    public ThreeDimensionalView ThreeDimensionalView {
      get { return this.threeDimensionalView; }
    }

    private void ThreeDimensionalView_OnInteractionModeChange( object sender, ThreeDimensionalViewInteractionSettings interactionSettings ) {
      this.SetupHighlightColor();
    }

    /// <summary>
    /// Runs only once the view reports that it is set up, because the interaction settings are read
    /// from its settings object. The label takes its colour from the
    /// HighlightColorForThreeDimensionalView delegate when one is assigned. Without a delegate the
    /// label still becomes visible, keeping its designer BackColor.
    /// </summary>
    private void SetupHighlightColor() {
      //change the color of the mini toolstatus control to the the
      //toolview highlightcolor
      if( this.ThreeDimensionalView.IsThreeDimensionalViewSetup() ) {
        ThreeDimensionalViewInteractionSettings settings = this.ThreeDimensionalView.ThreeDimensionalViewSettings.InteractionSettings;
        if( settings.HighlightIntervalOnPlot ) {
          if( settings.HighlightColorForThreeDimensionalView != null ) {
            labelHighlightColor.BackColor = settings.HighlightColorForThreeDimensionalView( this.ThreeDimensionalView );
          }
          labelHighlightColor.Visible = true;
        }
      }
    }

    public void CommandHistoryStepUpdate( int undoStepCount, int redoStepCount, string undoFirstDescription, string redoFirstDescription, bool cleared ) {
    }

    /// <summary>
    /// Resolves IShowHelp through the global service container, cast to the concrete Services type,
    /// and displays a fixed help topic.
    /// </summary>
    private void ShowHelp( object sender, EventArgs e ) {
      ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IShowHelp>().Display( 8162 );
    }

    private void ThreeDimensionalViewFull_HelpRequested( object sender, HelpEventArgs hlpevent ) {
      ShowHelp( sender, hlpevent );
    }

    #region IMiniPlotEditor Members
      
    /// <summary>
    /// <see cref="IImageAnalysisMiniPlot"/>
    /// </summary>
    public IImageAnalysisMiniPlot MiniPlot { get { return this.ThreeDimensionalView; } }
    /// <summary>
    /// <see cref="IMiniPlotEditor"/>
    /// </summary>
    LP.IMiniPlot IMiniPlotEditor.MiniPlot { get { return this.ThreeDimensionalView; } }

    /// <summary>
    /// <see cref="IMiniPlotEditor"/>
    /// </summary>
    public Control GetControl() {
      // Both MiniPlot properties and this method hand out the same objects, so the host works on
      // the view and editor embedded here rather than on copies.
      return this;
    }

    /// <summary>
    /// <see cref="IMiniPlotEditor"/>
    /// </summary>
    public Control GetQuickSetupControl( FENVITEC.IP.API.IWell well ) {
      // A new quick setup control is built on each call, wired to the given well and to this
      // editor's view.
      ImageAnalysisMiniPlotQuickSetupControl control = new ImageAnalysisMiniPlotQuickSetupControl();
      control.Initialise( well, this.ThreeDimensionalView );
      return control;
    }

    #endregion
  }
}
