namespace FENVITEC.IP.Charting.TernaryPlot.Helpers
{
    /// <summary>
    /// Where the plot is being generated. Drawing may be slightly different
    /// depending upon this information.
    /// </summary>
    public enum TernaryPlotOutputType
    {
        /// <summary>
        /// The plot will be drawn onto a non high resolution screen.
        /// </summary>
        Screen,

        /// <summary>
        /// The plot will be sent to a high definition paper printer.
        /// </summary>
        Print,

        /// <summary>
        /// The plot will be saved out to an image file.
        /// </summary>
        Image,

        /// <summary>
        /// The plot will be copied to the clipboard.
        /// </summary>
        ClipBoard

    }
}
