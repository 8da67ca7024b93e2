namespace FENVITEC.IP.Charting.HistogramPlot
{
    /// <summary>
    /// Base class for a value shown on a histogram plot, holding a value and the number of samples in it.
    /// </summary>
    public abstract class HistogramPlotValueBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HistogramPlotValueBase"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public HistogramPlotValueBase(double value)
        {
            // Count is not set here and starts at zero, so a subclass that accumulates samples
            // must increment it itself.
            Value = value;
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets the count.
        /// </summary>
        /// <value>The count.</value>
        public int Count { get; set; }

        #endregion
    }

    /// <summary>
    /// A point of a histogram plot.
    /// </summary>
    /// <seealso cref="HistogramPlotValueBase" />
    public class HistogramPlotPoint : HistogramPlotValueBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HistogramPlotPoint"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public HistogramPlotPoint(double value)
            : base(value)
        {
        }

        #endregion
    }
}
