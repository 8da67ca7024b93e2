namespace FENVITEC.IP.Charting.ColorGridPlots
{
    /// <summary>
    /// The T1D and T2D summaries below are identical in text.
    /// </summary>
    public enum ColorGridMapType
    {
        /// <summary>
        /// A color grid of two dependent variables plotted by each other.
        /// </summary>
        T1T2,

        /// <summary>
        /// A color grid of one dependent variable plotted by depth and partitioned by colors.
        /// </summary>
        T1D,

        /// <summary>
        /// A color grid of one dependent variable plotted by depth and partitioned by colors.
        /// </summary>
        T2D,
    }
}
