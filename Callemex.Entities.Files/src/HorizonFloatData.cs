namespace Callemex.Entities.Files
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Data Structure containing the models of the Float Data.  This represents the horizon.
    /// </summary>
    public class HorizonFloatData
    {
        /// <summary>
        /// Gets the Survey Id used. The Here SRS_ID
        /// </summary>
        public int SurveyId { get; set; }

        /// <summary>
        /// Gets the number of lines in the Horizon Data
        /// </summary>
        public int LineCount { get; set; }

        /// <summary>
        /// Gets the number of traces in the Horizon Data.
        /// </summary>
        public int TraceCount { get; set; }

        /// <summary>
        /// Gets the Line (inline) number offset from other survey data on the same framework
        /// This is generally the (mininum line number - minLineOffset)/lineStep
        /// </summary>
        public int LineOffset { get; set; }

        /// <summary>
        /// Gets the trace(xline) number offset from other survey data on the same framework
        /// This is generally the (mininum trace number - minLineOffset)/traceStep
        /// </summary>
        public int TraceOffset { get; set; }

        /// <summary>
        /// Gets the HorizonData that represents the pick.
        /// </summary>
        /// <remarks>Should not be materialized to something else until being bound to cast to more generic types.</remarks>
        public Collection<Pick> HorizonData { get; internal set; }

        /// <summary>
        /// Gets the Seismic Data type.  (1= normal, 2 = ind , 3= OW)
        /// </summary>
        public int SeismicTypeId { get; set; }

        /// <summary>
        /// Gets the type of data.  
        /// 0 = Time,
        /// 1 = Depth,
        /// 2 = TVD,
        /// </summary>
        public int ZDomainType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HorizonFloatData"/> class.
        /// </summary>
        /// <param name="surveyId">The survey id.</param>
        /// <param name="seismicTypeId">The seismic type id.</param>
        /// <param name="zDomainType">Type of the z domain.</param>
        /// <param name="lineCount">The line count.</param>
        /// <param name="traceCount">The trace count.</param>
        /// <param name="lineOffset">The line offset.</param>
        /// <param name="traceOffset">The trace offset.</param>
        /// <param name="horizonData">The horizon data.</param>
        public HorizonFloatData(int surveyId, int seismicTypeId, int zDomainType, int lineCount, int traceCount, int lineOffset, int traceOffset, Collection<Pick> horizonData)
        {
            // Constructor parameters arrive in a different order than these assignments (seismic
            // type and z domain come second and third), so callers must pass them by position as
            // the signature lists them.
            this.SurveyId = surveyId;
            this.LineCount = lineCount;
            this.LineOffset = lineOffset;
            this.TraceCount = traceCount;
            this.TraceOffset = traceOffset;
            this.SeismicTypeId = seismicTypeId;
            this.ZDomainType = zDomainType;
            // The collection is kept as passed, not copied, so later changes by the caller show up
            // here; a null argument leaves HorizonData null.
            this.HorizonData = horizonData;
        }
    }
}
