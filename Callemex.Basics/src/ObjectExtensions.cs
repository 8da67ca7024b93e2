using System;

namespace Callemex
{
    /// <summary>
    /// Extensions for checking null and notnull
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// The Kingdom value that stands for no integer.
        /// </summary>
        public const int NullInt = -100000000;

        /// <summary>
        /// Checks to see if the object is null.
        /// </summary>
        /// <param name="possibleNull">Object to be checked.</param>
        /// <returns>true if the input object is null, false otherwise.</returns>
        public static bool IsNull(this object possibleNull)
        {
            return possibleNull == null;
        }

        /// <summary>
        /// Checks to see if the object is not null.
        /// </summary>
        /// <param name="possibleNotNull">Object to be checked.</param>
        /// <returns>true if the input object is not null, false otherwise.</returns>
        public static bool IsNotNull(this object possibleNotNull)
        {
            // This is the negation of IsNull, so it is true for any non-null reference, including
            // a boxed default value.
            return possibleNotNull.IsNull() == false;
        }
    }
}
