namespace FENVITEC.IP.Interpretation
{
    /// <summary>
    /// Base class for reading or writing of parameter set files.
    /// Contains code to facilitate the retrieval of curves and parameters from text files
    /// </summary>
    public class ParameterSetFileAccessorBase
    {
        #region Constants

        /// <summary>
        /// These tags close each section. The reader stops at a tag or at a blank line, so a curve
        /// name must never equal a tag.
        /// </summary>
        protected const string endOfInputCurvesSectionFileTag = "###End of Input Curves###";
        protected const string endOfOutputCurvesSectionFileTag = "###End of Output Curves###";
        protected const string endOfOptionsSectionFileTag = "###End of Options###";
        /// <summary>
        /// Any field that holds this character would split into extra fields when it is read.
        /// </summary>
        protected const char separatorChar = ';';

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSetFileAccessorBase"/> class.
        /// </summary>
        public ParameterSetFileAccessorBase()
        {
        }

        #endregion
    }
}
