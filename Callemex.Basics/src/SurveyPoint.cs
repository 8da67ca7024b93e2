namespace Callemex
{
    /// <summary>
    /// A survey point in seismic data space, which includes the seismic
    /// line ID, this seismic line's local line and 
    /// local trace index.
    /// </summary>
    public class SurveyPoint
    {
        /// <summary>
        /// Get or set this line's local line index.
        /// </summary>
        public float LineIndex { get; set; }

        /// <summary>
        /// Get or set this line's local trace index.
        /// </summary>
        public float TraceIndex { get; set; }

        /// <summary>
        /// Get or set Identifier for seismic line.
        /// </summary>
        public int SurveyId
        {
            get { return _surveyId; }
            set { _surveyId = value; }
        }

        /// <summary>
        /// -1 marks an unassigned survey, which IsValid treats as invalid.
        /// </summary>
        private int _surveyId = -1;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SurveyPoint()
        {
            SurveyId = -1;
        }

        /// <summary>
        /// Constructor for SurveyPoint.
        /// </summary>
        /// <param name="lineIndex"> Seismic Line's local line index.</param>
        /// <param name="traceIndex">Seismic Line's local trace index.</param>
        /// <param name="surveyId">Identifier for seismic line.</param>
        public SurveyPoint(float lineIndex, float traceIndex, int surveyId)
        {
            // This constructor does not validate its arguments; call IsValid to check them.
            LineIndex = lineIndex;
            TraceIndex = traceIndex;
            SurveyId = surveyId;
        }

        /// <summary>
        /// A valid SurveyPoint requires a valid and non-negative SurveyId and
        /// valid LineIndex and TraceIndex.
        /// </summary>
        /// <param name="point">A seismic survey point to validate.</param>
        /// <returns>A bool value of whether the input parameter is a valid SurveyPoint.</returns>
        public static bool IsValid(SurveyPoint point)
        {
            // Zero counts as valid for all three fields. NaN indices also pass, because
            // comparisons with NaN are false.
            if (point == null || point.SurveyId < 0 || point.TraceIndex < 0 || point.LineIndex < 0)
                return false;

            return true;
        }
    }
}
