namespace Callemex.Geometry
{
    using System.Collections.ObjectModel;
    using System.Globalization;

    /// <summary>
    /// Parser class for converting string value to a collection of double values.
    /// </summary>
    public static class StringToPointParser
    {
        /// <summary>
        /// Parse the given string.
        /// </summary>
        /// <param name="value">Value that has to be converted.</param>
        /// <returns>Collection of double Points.</returns>
        public static Collection<double> Parse(string value)
        {
            var result = new Collection<double>();

            // Null, empty and whitespace-only input all return null, not an empty collection.
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            string trimmedValue = value.Trim();
            if (trimmedValue.Length == 0)
            {
                return null;
            }

            var invariantCulture = CultureInfo.InvariantCulture;
            // Tokens split on the invariant list separator or a space, with empty entries dropped:
            // "1.5, 2 3" gives 1.5, 2 and 3.
            var tokenDelimiters = new[] { invariantCulture.TextInfo.ListSeparator[0], ' ' };

            string[] tokens = trimmedValue.Split(tokenDelimiters, System.StringSplitOptions.RemoveEmptyEntries);

            foreach (var token in tokens)
            {
                // A token that is not an invariant-culture number throws FormatException, so no
                // partial result is returned.
                result.Add(double.Parse(token, invariantCulture));
            }

            return result;
        }
    }
}
