/*
 * Two immutable holders pair an account name with an access right and a data type name with its z
 * domain. A static helper checks and summarises series of doubles without changing them.
 */
namespace Callemex.Segy
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// An account and the right it is allowed on a project folder, survey or template.
    /// </summary>
    public class SegyAccessRule
    {
        public SegyAccessRule(string accountName, AccessRight right)
        {
            AccountName = accountName;
            Right = right;
        }

        public string AccountName { get; private set; }

        public AccessRight Right { get; private set; }
    }

    /// <summary>
    /// A predefined data type name and the domain its data is in.
    /// </summary>
    public class NameDomain
    {
        /// <summary>
        /// A domain left out defaults to time.
        /// </summary>
        public NameDomain(string name, ZDomainType domain = ZDomainType.Time)
        {
            Name = name;
            Domain = domain;
        }

        public string Name { get; private set; }

        public ZDomainType Domain { get; private set; }
    }

    /// <summary>
    /// Statistics on series of values.
    /// </summary>
    internal static class SegyMath
    {
        internal static bool ContainsInvalidValues(IEnumerable<double> values)
        {
            // True as soon as one value is NaN or either infinity; an empty series gives false.
            return values.Any(v => double.IsNaN(v) || double.IsInfinity(v));
        }

        internal static double StandardDeviation(IList<double> values)
        {
            // An empty list returns 0 rather than dividing by a count of zero.
            if (values.Count == 0)
            {
                return 0;
            }

            var mean = values.Average();
            // Divides by the count, not the count minus one: for 1, 2, 3 the mean is 2 and the
            // result is sqrt(2/3), about 0.816.
            return Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / values.Count);
        }

        internal static bool IsAscending(IList<double> values)
        {
            // Equal neighbours pass, so lists of zero or one value count as ascending, and as
            // descending too.
            for (var i = 1; i < values.Count; i++)
            {
                if (values[i] < values[i - 1])
                {
                    return false;
                }
            }

            return true;
        }

        internal static bool IsDescending(IList<double> values)
        {
            for (var i = 1; i < values.Count; i++)
            {
                if (values[i] > values[i - 1])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
