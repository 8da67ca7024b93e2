namespace Callemex.Entities.UtilityFunctions
{
    using System;
    using System.Globalization;

    /// <summary>
    /// The value checks that the entities run before a property takes a new value; a failed check
    /// throws ArgumentException, which the entity records as an error of that property.
    /// </summary>
    internal static class CommonUtilites
    {
        /// <summary>
        /// A missing value passes; the Callemex null counts as missing.
        /// </summary>
        internal static void ValidateGreaterThanOrEqualToZero(this double? value, string name)
        {
            if (value.HasValue && !Converter.IsCallemexNull(value.Value) && value.Value < 0)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "{0} cannot be negative.", name));
            }
        }

        internal static void ValidateGreaterThanOrEqualToZero(this int? value, string name)
        {
            ValidateGreaterThanOrEqualToZero((double?)value, name);
        }

        internal static void ValidateCannotBeNullEmptyWhiteSpace(string value, string name)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "{0} cannot be null, empty or white space.", name));
            }
        }
    }
}
