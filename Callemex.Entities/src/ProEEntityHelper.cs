using System;
using System.Text.RegularExpressions;
using System.Linq;

using Callemex.Entities.Properties;
using Callemex.ComponentModel;

namespace Callemex.Entities
{
    public static class ProEEntityHelper
    {
        /// <summary>
        /// Compares only the month portions of the dates.
        /// </summary>
        /// <param name="firstDate"></param>
        /// <param name="secondDate"></param>
        /// <returns>1: first date precedes second date; -1 if firstdate follows secondDate; 0 if equal</returns>
        public static int CompareDatesByMonth(DateTime firstDate, DateTime secondDate)
        {
            int retValue = 0;
            // Day and time are dropped, so Jan 1 and Jan 31 of one year compare equal. An earlier
            // first date returns 1, which is the reverse sign of DateTime.CompareTo.
            DateTime newFirstDate = new DateTime(firstDate.Year, firstDate.Month, 1);
            DateTime newSecondDate = new DateTime(secondDate.Year, secondDate.Month, 1);

            if (newFirstDate < newSecondDate)
                retValue = 1;
            else if (newFirstDate > newSecondDate)
                retValue = -1;

            return retValue;
        }

        /// <summary>
        /// Compare only the year portions of the dates.
        /// </summary>
        /// <param name="firstDate"></param>
        /// <param name="secondDate"></param>
        /// <returns>1: first date precedes second date; -1 if firstdate follows secondDate; 0 if equal</returns>
        public static int CompareDatesByYear(DateTime firstDate, DateTime secondDate)
        {
            // The default -1 covers a later first year. For example, 2020 against 2019 gives -1,
            // and 2019 against 2020 gives 1.
            int retValue = -1;
            if (firstDate.Year == secondDate.Year)
                retValue = 0;
            else if (firstDate.Year < secondDate.Year)
                retValue = 1;

            return retValue;
        }

        /// <summary>
        /// The function checks if the name is not null and if it contains only alphnumeric otherwise it throws the
        /// appropriate error message.
        /// </summary>
        /// <param name="name"></param>
        internal static void IsValidName(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException(Resources.IDS_EMPTY_FIELD, "name");

            // The pattern accepts word characters (which in .NET include non-ASCII letters and
            // underscore), hyphen, parentheses and whitespace. Because the match runs on the
            // trimmed name, a whitespace-only name trims to empty and passes.
            Regex r = new Regex("^[a-zA-Z0-9\\w\\-\\(\\)\\s]*$");
            Match match = r.Match(name.Trim());

            if (!match.Success)
                throw new ArgumentException(Resources.IDS_ENTER_ALPHANUMERIC, "name");
        }

        public static void AddEntityError(EntityErrorCollection errorList, string propertyName, string errorMessage)
        {
            if (errorList != null)
            {
                // An error is added only when no entry already has the same property and message,
                // compared culture-sensitively. A null list is ignored.
                EntityError thisError = errorList.FirstOrDefault(e => (e.PropertyName == propertyName && e.ErrorMessage.Equals(errorMessage, StringComparison.CurrentCulture)));
                if (thisError == null)
                    errorList.Add(new EntityError(propertyName, new ArgumentException(errorMessage)));
            }
        }

        internal static bool String2Bool(string value)
        {
            // Only the exact normalised "1" is true; null, "true" or "yes" all return false.
            if ((value != null) && value.Equals(Permission.AllowTrueValue))
            {
                return true;
            }
            return false;
        }

        internal static string Bool2String(bool value)
        {
            // This produces the same "1"/"0" form that Permission stores for Allow.
            if (value)
                return Permission.AllowTrueValue;

            return Permission.AllowFalseValue;
        }

    }
}
