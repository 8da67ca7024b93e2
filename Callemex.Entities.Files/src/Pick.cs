namespace Callemex.Entities.Files
{
    /// <summary>
    /// Pick model representing a pick at a specified trace.
    /// </summary>
    public class Pick
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Pick"/> class.
        /// </summary>
        /// <param name="zValue">The value from the Seismic data.</param>
        /// <param name="data">The value of the data stored for the pick.</param>
        /// <param name="lineIndex">index of the line where this pick was made.</param>
        /// <param name="traceIndex">index of the trace where this pick was made.</param>
        public Pick(float zValue, float data, int lineIndex, int traceIndex)
        {
            // Indices are stored as given with no range check against the survey's line or trace
            // counts.
            this.ZValue = zValue;
            this.Data = data;
            this.LineIndex = lineIndex;
            this.TraceIndex = traceIndex;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Pick"/> class.
        /// </summary>
        internal Pick()
        {
            // NaN and -1 mark a pick with no value and no position, distinct from a real pick at
            // index 0.
            this.ZValue = float.NaN;
            this.Data = float.NaN;
            this.LineIndex = -1;
            this.TraceIndex = -1;
        }

        /// <summary>
        /// Gets or sets the Z Value of a Pick.
        /// </summary>
        public float ZValue { get; set; }

        /// <summary>
        /// Gets or sets Data that has been recorded by Pick.  Generally the seismic Amplitude.
        /// </summary>
        /// <remarks>NaN is default.</remarks>
        public float Data { get; set; }

        /// <summary>
        /// Gets or sets the index of the Line Number on the framework/survey pair.  Starts at 0.
        /// </summary>
        public int LineIndex { get; set; }

        /// <summary>
        /// Gets or sets the index of the Trace Number on the framework/survey pair.  Starts at 0.
        /// </summary>
        public int TraceIndex { get; set; }
    }
}
