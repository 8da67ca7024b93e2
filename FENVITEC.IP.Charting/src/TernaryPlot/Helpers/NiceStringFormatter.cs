using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace FENVITEC.IP.Charting.TernaryPlot.Helpers
{
    /// <summary>
    /// Little helper class to readily turn programmatic strings into sentence case strings suitable for GUI labels
    /// </summary>
    public static class NiceStringFormatter
    {
        /// <summary>
        /// Adds spaces before capital letters.
        /// </summary>
        /// <param name="inputStrings">The input strings.</param>
        /// <returns></returns>
        public static string[] AddSpacesBeforeCapsInStrings(string[] inputStrings)
        {
            // Output has one entry per input, in the same order; a null array or a null element
            // makes this throw.
            var niceStrings = new string[inputStrings.Length];
            for (int i = 0; i < inputStrings.Length; i++)
            {
                niceStrings[i] = AddSpacesBeforeCapsInString(inputStrings[i]);
            }
            return niceStrings;
        }

        /// <summary>
        /// Adds spaces before capital letters.
        /// </summary>
        /// <param name="inputString">The input string.</param>
        /// <returns></returns>
        public static string AddSpacesBeforeCapsInString(string inputString)
        {
            // Only a lowercase letter followed by an uppercase one gets a space, so "WellName"
            // becomes "Well Name" but runs of capitals such as "GRCurve" stay joined.
            return Regex.Replace(inputString, "([a-z])([A-Z])", "$1 $2");
        }

        /// <summary>
        /// Removes spaces from a string.
        /// </summary>
        /// <param name="inputString">The input string.</param>
        /// <returns></returns>
        public static string RemoveSpacesFromString(string inputString)
        {
            // Only the plain space character is removed; tabs and other whitespace stay.
            return inputString.Replace(" ", "");
        }
    }
}
