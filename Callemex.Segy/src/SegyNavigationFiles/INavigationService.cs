namespace Callemex.Segy.SegyNavigationFiles
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>Handles the processing of navigation file data</summary>
    public interface INavigationService
    {
        /// <summary>
        /// Gets the segp1 lines.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="skipCount">The skip count.</param>
        /// <param name="navigationFileParsingInformation">The navigation file parsing information.</param>
        /// <param name="navigationParsingErrorInformation">The navigation parsing error information.</param>
        /// <returns></returns>
        Collection<NavigationLine> GetLines(
            string filePath, 
            int skipCount, 
            NavigationFileParsingInformation navigationFileParsingInformation,
            NavigationParsingErrorInformation navigationParsingErrorInformation);

        /// <summary>
        /// Turns one coordinate field from a navigation record into decimal degrees.
        /// </summary>
        double ToDecimalDegree(string line);

        /// <summary>
        /// Splits a record into fields on the given delimiter.
        /// </summary>
        string[] GetRow(string line, char delimiter);

        /// <summary>
        /// Inspects the file to choose which parsing strategy to use.
        /// </summary>
        NavigationFileFormat GuessFormat(string filePath);

        /// <summary>
        /// Works out the field delimiter from sample lines of the file.
        /// </summary>
        string GetDelimiter(ICollection<string> lineArray);

        /// <summary>
        /// Thins the shotpoints of each line according to decimateCount.
        /// </summary>
        void DecimateNavigationLineShotpoints(IEnumerable<NavigationLine> navigationLines, int decimateCount);

        /// <summary>
        /// Gets the specified number of lines from a file as an array.
        /// </summary>
        /// <param name="filePath">The path to the file.</param>
        /// <param name="numberOfLines">The number of lines to read.</param>
        /// <returns></returns>
        ICollection<string> GetLinesFromFile(string filePath, int numberOfLines);

        /// <summary>
        /// Returns how many header records to skip before the data starts.
        /// </summary>
        int GetSkipCountForH(string filePath);
    }
}
