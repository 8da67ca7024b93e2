using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting.MiniPlots;

// The program's mini plots on log-plot tracks, as the Waveforms plots name them.
namespace FENVITEC.IP.MiniPlots
{
    /// <summary>
    /// A mini plot that a track draws: its kind, and, once the track has made the plot, the plot's
    /// editor. The tracks of this build draw nothing, so they make no editor.
    /// </summary>
    public class MiniPlotDrawingSettings : IMiniPlotSettings
    {
        public PlotType PlotType { get; set; }

        public IMiniPlotEditor MiniPlotEditor { get; set; }

        /// <summary>The plot's settings as one line; empty while no plot is made.</summary>
        public string MiniPlotSettingsSerializedString
        {
            get { return MiniPlotEditor == null ? "" : MiniPlotEditor.MiniPlot.SettingsAsSingleLineString; }
        }
    }
}
