namespace Callemex.Segy.SegyNavigationFiles
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Interface to the NavigationFileParsingStrategy.
    /// </summary>
    public interface INavigationFileParsingStrategy
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        /// <value>The file path.</value>
        string FilePath { get; set; }

        /// <summary>
        /// Gets the navigation parsing error information.
        /// </summary>
        /// <value>The navigation parsing error information.</value>
        NavigationParsingErrorInformation NavigationParsingErrorInformation { get; }

        /// <summary>
        /// Gets the navigation file parsing information.
        /// </summary>
        /// <value>The navigation file parsing information.</value>
        NavigationFileParsingInformation NavigationFileParsingInformation { get; }

        /// <summary>
        /// Lines read from the navigation file, each holding its own shotpoints.
        /// </summary>
        Collection<NavigationLine> NavigationLines { get; }
        #endregion
    }
}
