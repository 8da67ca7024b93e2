using System.Collections.ObjectModel;
using Callemex.Segy.SegyNavigationFiles;

namespace Callemex.Segy
{
    /// <summary>
    /// File parsing strategy for navigation information.
    /// </summary>
    public interface INavigationFileParsingStrategy
    {
        /// <summary>
        /// Gets the path of the file.
        /// </summary>
        /// <value>
        /// The file path.
        /// </value>
        string FilePath { get; }

        /// <summary>
        /// Gets the navigation file parsing information.
        /// </summary>
        /// <value>
        /// The navigation file parsing information.
        /// </value>
        NavigationFileParsingInformation NavigationFileParsingInformation { get; }

        /// <summary>
        /// Gets the navigation lines.
        /// </summary>
        /// <value>
        /// The navigation lines.
        /// </value>
        Collection<NavigationLine> NavigationLines { get; }

        /// <summary>
        /// Gets the navigation service.
        /// </summary>
        /// <value>
        /// The navigation service.
        /// </value>
        INavigationService NavigationService { get; }
    }
}
