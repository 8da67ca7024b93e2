namespace FENVITEC.IP.ImageAnalysis.HistogramPlots
{
    /// <summary>
    /// The image-analysis histogram plot that owns a HistogramPlotSettings. Its view is in no part;
    /// this holds the settings it is given when they are made or read back.
    /// </summary>
    public class HistogramPlot
    {
        public HistogramPlotSettings Settings { get; private set; }

        public void Fixup(HistogramPlotSettings settings)
        {
            Settings = settings;
        }
    }
}
