using System.Linq;

namespace PRIRORA.IP.Kingdom.DataLink.Curves
{
    public static class KingdomCurveNameConverter
    {
        private const string invalidChars = " :";
        private const char replacementChar = '_';

        /// <summary>
        /// Converts a kingdom curve name into a standardized FENVITEC curve name.
        /// </summary>
        /// <param name="kingdomName">The name of the kingdom curve.</param>
        public static string GetIpName(string kingdomName)
        {
            // Null or whitespace names are returned unchanged, not converted.
            if (string.IsNullOrWhiteSpace(kingdomName)) return kingdomName;

            // Keeps at most 32 characters and replaces spaces and colons with underscores; for
            // example "GR: Raw" becomes "GR__Raw".
            return new string(kingdomName
                .Take(32)
                .Select(c => invalidChars.Contains(c) ? replacementChar : c)
                .ToArray());
        }
    }
}
