using System;
using System.Globalization;

namespace DALDELIO.Common.Utils
{
    /// <summary>
    /// Number and depth text helpers used by StringUtils.
    /// </summary>
    public static class FormatUtils
    {
        // The depth unit suffixes that StringUtils.FormatDepth writes, longest first, with the unit code each stands for.
        private static readonly string[,] DepthSuffixes = { { "km", "KM" }, { "ml", "ML" }, { "fl", "FL" }, { "'", "F" }, { "m", "M" } };

        /// <summary>
        /// Reads a depth written with an optional unit suffix (as FormatDepth writes it), returns its value and puts the
        /// unit code (F, M, KM, ML, FL) into units; units is left as it is when the text has no suffix.
        /// </summary>
        public static double ValueWithoutDepthUnit(string value, ref string units)
        {
            string text = (value ?? string.Empty).Trim();
            for (int i = 0; i < DepthSuffixes.GetLength(0); i++)
            {
                if (text.EndsWith(DepthSuffixes[i, 0], StringComparison.OrdinalIgnoreCase))
                {
                    text = text.Substring(0, text.Length - DepthSuffixes[i, 0].Length).TrimEnd();
                    units = DepthSuffixes[i, 1];
                    break;
                }
            }

            double result;
            double.TryParse(ConvertToLocaleFriendlyString(text), out result);
            return result;
        }

        /// <summary>
        /// Rewrites a number written with either '.' or ',' as its decimal separator so that it parses in the current culture.
        /// </summary>
        public static string ConvertToLocaleFriendlyString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string other = separator == "." ? "," : ".";
            // A single foreign separator is taken as the decimal point; several of them are group separators and stay.
            if (value.IndexOf(other, StringComparison.Ordinal) == value.LastIndexOf(other, StringComparison.Ordinal)
                && !value.Contains(separator))
            {
                return value.Replace(other, separator);
            }

            return value;
        }
    }
}
