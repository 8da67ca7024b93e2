/*
 * Holds the tables that tie survey header text to WellDeviationSurveyRow property names, plus
 * helpers that the factory and parsers use to recognise and locate those headers. HeaderTokens and
 * PropertyNames are parallel arrays of equal length, so a token's index selects its property. The
 * first three entries are the text columns, which the parsers treat as strings.
 */
using System.Linq;
using System.Text;

namespace Callemex.IO.DeviationSurvey
{
    internal static class TokenUtility
    {
        internal static string[] HeaderTokens =
        {
            "UWI",
            "Well Name",
            "Borehole Name",
            "Measured Depth",
            "MD",
            "Inclination",
            "Inc",
            "Azm",
            "Azimuth",
            "TVD (R.E.)",
            "TVD (Seis.)",
            "Subsea",
            "Location X",
            "Location Y",
            "Distance DX",
            "Distance DY",
            "OrigAzimuth",
            "Orig DX",
            "Orig DY",
            "Depth",
            "X",
            "Y",
            "TVD",
            "NS",
            "EW"
        };

        /// <summary>
        /// Entry i names the property filled by HeaderTokens[i], and several tokens can share one
        /// property. For example, "Inclination" at index 5 and "Inc" at index 6 both fill
        /// Inclination.
        /// </summary>
        internal static string[] PropertyNames =
        {
            "UWI",
            "WellName",
            "BoreholeName",
            "MD",
            "MD",
            "Inclination",
            "Inclination",
            "Azimuth",
            "Azimuth",
            "TVDRE",
            "TVDSeis",
            "Subsea",
            "LocationX",
            "LocationY",
            "DistanceDX",
            "DistanceDY",
            "OriginalAzimuth",
            "OriginalDX",
            "OriginalDY",
            "Depth",
            "LocationX",
            "LocationY",
            "TVDRE",
            "DistanceDY",
            "DistanceDX"
        };

        /// <summary>
        /// Pairs of header text and a mask of the same length. Masking hides shorter tokens such as
        /// TVD, X, Y, Inc or Depth that occur inside these longer headers, while keeping every
        /// character offset unchanged.
        /// </summary>
        internal static string[] OddHeaderTokenReplacement =
        {
            "TVD (R.E.)", "!!! (R.E.)",
            "TVD (Seis.)", "!!! (Seis.)",
            "Location X", "Location !",
            "Location Y", "Location ?",
            "Distance DX", "Distance D!",
            "Distance DY", "Distance D?",
            "Orig DX", "Orig D!",
            "Orig DY", "Orig D?",
            "Measured Depth", "Measured !!!!!",
            "Inclination", "?!?lination",
            "OrigAzimuth", "Orig?!?!?!?"
        };


        /// <summary>
        /// Applies the masks in table order; the replacement is case-sensitive.
        /// </summary>
        internal static string ReplaceOddTokens(string input)
        {
            StringBuilder b = new StringBuilder(input);
            for (int i = 0; i < OddHeaderTokenReplacement.Length; i += 2)
            {
                b.Replace(OddHeaderTokenReplacement[i], OddHeaderTokenReplacement[i + 1]);
            }

            return b.ToString();
        }

        /// <summary>
        /// Counts the distinct known tokens present, case-sensitively, after masking both sides.
        /// For example, "MD\tInc\tAzm" gives 3.
        /// </summary>
        internal static int CountHeaderTokens(string input)
        {
            string content = ReplaceOddTokens(input);
            return HeaderTokens.Select(ReplaceOddTokens).Count(content.Contains);
        }

        internal static int CountTabs(string input)
        {
            return input.Where(ch => ch == '\t').Count();
        }
        /// <summary>
        /// Matches exactly, ignoring case, and returns the last matching index or -1.
        /// </summary>
        internal static int FindTokenPropertyIndex(string name)
        {
            int index = -1;
            for (int i = 0; i < HeaderTokens.Length; i++)
            {
                if (HeaderTokens[i].Equals(name, System.StringComparison.OrdinalIgnoreCase))
                {
                    index = i;
                }
            }
            return index;
        }
    }
}
