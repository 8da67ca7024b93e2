namespace Callemex.Segy.SegyNavigationFiles
{
    /// <summary>
    /// Provides creation of parsing strategies for a given file format.
    /// </summary>
    public interface INavigationStrategy
    {
        #region Public Methods
        /// <summary>
        /// Creates the ukooa strategy.
        /// </summary>
        /// <returns></returns>
        INavigationFileParsingStrategy CreateUkooaStrategy(string filePath);

        /// <summary>
        /// Creates the seg P1 strategy.
        /// </summary>
        /// <returns></returns>
        INavigationFileParsingStrategy CreateSegP1Strategy(string filePath);

        /// <summary>
        /// Creates the columnar strategy.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="navigationFileParsingInformation">The navigation file parsing information.</param>
        /// <returns></returns>
        INavigationFileParsingStrategy CreateColumnarStrategy(
            string filePath, NavigationFileParsingInformation navigationFileParsingInformation);

        /// <summary>
        /// Creates the delimited strategy.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="navigationFileParsingInformation">The navigation file parsing information.</param>
        /// <returns></returns>
        INavigationFileParsingStrategy CreateDelimitedStrategy(
            string filePath, NavigationFileParsingInformation navigationFileParsingInformation);
        #endregion
    }

    #region Public Enums
    /// <summary>
    /// SEG-Y Navigation file format
    /// </summary>
    public enum NavigationFileFormat
    {
        /// <summary>
        /// Unknown means no parser applies; each of the other values has a matching Create method
        /// on INavigationStrategy.
        /// </summary>
        Unknown,

        SegP1,

        Delimited,

        Ukooa,

        Columnar
    }
    #endregion
}
