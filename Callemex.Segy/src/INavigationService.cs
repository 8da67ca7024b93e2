using System.Collections.Generic;
using System.Collections.ObjectModel;
using Callemex.Segy.SegyNavigationFiles;

namespace Callemex.Segy
{
    /// <summary>
    ///     Navigation File Service Interface
    /// </summary>
    public interface INavigationService
    {
        /// <summary>
        ///     Reads lines from a Posted Navigation File
        /// </summary>
        /// <param name="skipCount"></param>
        /// <param name="filePath"></param>
        /// <param name="navigationFileParsingInformation"></param>
        /// <param name="navigationParsingErrorInformation"></param>
        /// <returns> Navigation Lines </returns>
        Collection<NavigationLine> GetLines( string filePath, int skipCount, NavigationFileParsingInformation navigationFileParsingInformation, NavigationParsingErrorInformation navigationParsingErrorInformation );

        /// <summary>
        ///     Gets the delimiter.
        /// </summary>
        /// <param name="lineArray">The line array.</param>
        /// <returns></returns>
        string GetDelimiter( ICollection<string> lineArray );

        /// <summary>
        ///     Gets the row.
        /// </summary>
        /// <param name="line">The line.</param>
        /// <param name="delimitor">The delimitor.</param>
        /// <returns></returns>
        string[] GetRow( string line, char delimitor );

        /// <summary>
        ///     Decimates the navigation line shotpoints.
        /// </summary>
        /// <param name="navigationLines">The navigation lines.</param>
        /// <param name="decimateCount">The decimate count.</param>
        void DecimateNavigationLineShotpoints( IEnumerable<NavigationLine> navigationLines, int decimateCount );

        /// <summary>
        ///     Gets the lines from file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="numberOfLines">Number of lines.</param>
        /// <returns>Collection of String.</returns>
        ICollection<string> GetLinesFromFile( string filePath, int numberOfLines );

        /// <summary>
        ///     Converts a line to Decimal Degrees
        /// </summary>
        /// <param name="line"> Line we are attempting to parse </param>
        /// <returns> Converted point </returns>
        double ToDecimalDegree( string line );
    }
}
