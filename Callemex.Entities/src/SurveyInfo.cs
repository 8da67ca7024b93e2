namespace Callemex.Entities {
    public class SurveyInfo {
        /// <summary>
        /// Returns the survey id of the attribute or rms object that is used as a map on the current horizon.
        /// </summary>
        public int SurveyId { get; internal set; }

        /// <summary>
        /// Returns the number of lines in the attribute or rms object.
        /// </summary>
        public int LineCount { get; internal set; }

        /// <summary>
        /// Returns the number of traces per line in the attribute or rms object.
        /// </summary>
        public int TraceCount { get; internal set; }

        /// <summary>
        /// Returns the offset into the data that was specified for the horizon map.
        /// </summary>
        public int LineOffset { get; internal set; }

        /// <summary>
        /// Returns the trace number offset into the data on the line that was specified for the horizon map.
        /// </summary>
        public int TraceOffset { get; internal set; }
    }
}
