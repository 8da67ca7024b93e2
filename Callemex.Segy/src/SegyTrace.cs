using System;

namespace Callemex.Segy
{
    /// <summary>
    /// This is a disposable in-memory object containing a lightweight trace header and
    /// an index to its position in the segy file for rapid retrieval if
    /// the task is to update all traces in a line's segy file.
    /// </summary>
    public class SegyTrace
    {
        private float[] _samples;

        /// <summary>
        /// Initializes a new instance of the <see cref="SegyTrace"/> class.
        /// </summary>
        /// <param name="traceHeader">The trace header.</param>
        /// <param name="samples">The samples.</param>
        /// <param name="traceIndex">Index of the trace.</param>
        public SegyTrace(TraceHeader traceHeader, float [] samples, int traceIndex)
        {
            TraceHeader = traceHeader;
            _samples = samples;
            TraceIndex = traceIndex;
        }

        /// <summary>
        /// Gets the trace header.
        /// </summary>
        /// <value>
        /// The trace header.
        /// </value>
        public TraceHeader TraceHeader { get; private set; }
        /// <summary>
        /// Gets the index of the trace in the segy file.
        /// </summary>
        /// <value>
        /// The index of the trace.
        /// </value>
        public int TraceIndex { get; private set; }
        /// <summary>
        /// Gets the Samples that are contained in the trace.
        /// </summary>
        /// <returns>A list of the raw sample values</returns>
        public float [] GetSamples()
        {
            // The array held by the trace is returned as is, so changes to it alter this trace's
            // samples.
            return _samples;
        }
    }
}
