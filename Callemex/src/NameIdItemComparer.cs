namespace Callemex
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Provides the ability to compare two <see cref="NameIdItem"/> Items.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals", Justification = "Really don't want to override those operators.")]
    [SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes", Justification = "Doesn't need those operators overridden.")]
    public class NameIdItemComparer : IEqualityComparer<NameIdItem>
    {
        /// <summary>
        /// Determines whether the specified <see cref="NameIdItem"/>s are equal.
        /// </summary>
        /// <param name="x">The first item.</param>
        /// <param name="y">The second item.</param>
        /// <returns>True if the two items are equal; otherwise false.</returns>
        public bool Equals(NameIdItem x, NameIdItem y)
        {
            if (x == null && y == null)
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            // Names compare ordinally and ignore case, so "Gamma" and "GAMMA" match when the IDs
            // match too.
            if (x.Id == y.Id &&
                String.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Serves as a hash function for a <see cref="NameIdItem"/>.
        /// </summary>
        /// <param name="obj">The item to get a hash code for.</param>
        /// <returns>A hash code for the item.</returns>
        public int GetHashCode(NameIdItem obj)
        {
            if (obj == null)
            {
                return 0;
            }

            // The hash uses only the ID, matching Equals, which needs equal IDs; items with the
            // same ID and a different name share a bucket.
            return obj.Id.GetHashCode();
        }
    }
}
