namespace FENVITEC.IP.Charting.HistogramPlot {
    public class HistogramPlotValue : HistogramPlotPoint {
        public HistogramPlotValue(double value) : base(value) { }
    }
    
    /// <summary>
    /// Histogram plot value with some additional metadata.
    /// Currently the source and tag
    /// </summary>
    public class SingleHistogramPlotValue : HistogramPlotValue {
        public SingleHistogramPlotValue(double value) : base(value) {
            this.Source = null;
            this.Tag = null;
        }
        public object Tag { get; set; }
        public object Source { get; set; }
        /// <summary>
        /// Only Value and Tag are copied; Source is left null on the copy.
        /// </summary>
        public SingleHistogramPlotValue Clone() {
            return new SingleHistogramPlotValue(this.Value) { Tag = this.Tag };
        }
    }
}
