using AppConstants.Histogram;
using Borland.Vcl;

namespace FENVITEC.IP.Charting.CrossPlot
{
    // Holds values used to render histograms that appear on the Xplot's axes.
    public class HistoOnXplotOptions
    {
        // Specifies the axis the histogram is to render on.
        public CrossPlotAxisPosition axis;

        // Defines the number of histogram divisions.
        public int nDivs;

        // Specifies the size of the histogram, always in pixels when the plot is onscreen,
        // but in inches when plot is for HC. Note that if the the Xplot class is rendering
        // for a header or footer, these values are overriden, i.e. are ignored.
        public int size;

        // Determines whether the histogram class renders "upside-down".
        public bool invert;

        // Determines whether the histogram is visible.
        public bool show;
    }

    // Determines per-Xplot instance custom values that override default overlay options values.
    public class CrossPlotOverlayOptions
    {
        // Determines whether the custom settings rendering these overlay tracks will override the defaults.
        public bool DoOverride { get; set; }

        // Defines the track curve line color settings.
        public TColor LineColor { get; set; }

        // Defines the track curve line width.
        public int LineWidth { get; set; }

        // Defines the font size the track title curve uses.
        public int DefaultFontSize { get; set; }

        // Defines the color of the reservoir event curve labels.
        public TColor DataLabelColor { get; set; }

        /// <summary>
        /// Unless DoOverride is set, these values are not used in place of the defaults.
        /// </summary>
        public CrossPlotOverlayOptions()
        {
            // By default, we don't override
            DoOverride = false;

            // Defaults to gray.
            LineColor = FENVITEC.Utils.Units.Misc.ColToTCol("DarkGray");
            // A single-pixel line unless overridden.
            LineWidth = 1;

            // Defaults to 11.
            DefaultFontSize = 11;

            DataLabelColor = FENVITEC.Utils.Units.Misc.ColToTCol("DarkGray");
        }
    }
}
