/*
 * Compares two strings run by run, where a run is a maximal stretch of digits or of non-digits,
 * with the sign convention of a Comparison; null sorts before any string.
 */
using System;

namespace DALDELIO.Common.Utils.Net20
{
    /// <summary>
    /// Natural ("alphanumeric") string ordering: runs of digits compare by value, other text ordinally ignoring case.
    /// </summary>
    public static class AlphaNumericUtils
    {
        public static int AlphaNumericSort(string x, string y)
        {
            if (x == y) return 0;
            if (x == null) return -1;
            if (y == null) return 1;

            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                int startX = i, startY = j;
                bool digits = char.IsDigit(x[i]);
                if (digits != char.IsDigit(y[j]))
                {
                    // When one side is at a digit and the other is not, the rest of both strings
                    // is compared as text; e.g. "a1" against "ab" compares "1" with "b".
                    return string.Compare(x.Substring(i), y.Substring(j), StringComparison.OrdinalIgnoreCase);
                }

                while (i < x.Length && char.IsDigit(x[i]) == digits) i++;
                while (j < y.Length && char.IsDigit(y[j]) == digits) j++;
                string runX = x.Substring(startX, i - startX);
                string runY = y.Substring(startY, j - startY);

                int result;
                if (digits)
                {
                    // With leading zeros dropped, the shorter number is smaller, so "9" < "10",
                    // and "007" ties with "7"; equal lengths compare digit by digit, which never
                    // overflows.
                    string trimmedX = runX.TrimStart('0'), trimmedY = runY.TrimStart('0');
                    result = trimmedX.Length != trimmedY.Length
                        ? trimmedX.Length.CompareTo(trimmedY.Length)
                        : string.CompareOrdinal(trimmedX, trimmedY);
                }
                else
                {
                    result = string.Compare(runX, runY, StringComparison.OrdinalIgnoreCase);
                }

                if (result != 0) return result;
            }

            // A tie goes to the string with fewer chars left, so "a1" < "a1b".
            return (x.Length - i).CompareTo(y.Length - j);
        }
    }
}
