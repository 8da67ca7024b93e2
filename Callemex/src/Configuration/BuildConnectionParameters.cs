/*
 * Holds the settings for one build connection as a value type, and defines equality, hashing and
 * the == and != operators on TksPath alone. Two values that differ only in server, credentials or
 * provider count as equal and land in the same hash bucket.
 */
using Callemex.Configuration;
using System;

namespace Callemex.Configuration
{
    public struct BuildConnectionParameters
    {
        public string TksPath { get; set; }
        public string ProviderName { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string ModelName { get; set; }
        public string SchemaName { get; set; }
        public string Prepend { get; set; }
        public string ProjectGuid { get; set; }
        public string DbPassword { get; set; }
        public string DbLogOnName { get; set; }
        public string WindowLogOn { get; set; }
        public bool IsOracle { get; set; }
        public ProviderType DatabaseType { get; set; }
        /// <summary>
        /// Hashes only TksPath, with 0 when it is null, so equal values always share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return TksPath?.GetHashCode() ?? 0;
        }

        public override bool Equals(object obj)
        {
            // Null, or a boxed value of any other type, returns false.
            if (!(obj is BuildConnectionParameters))
                return false;
            return Equals((BuildConnectionParameters)obj);
        }

        public bool Equals(BuildConnectionParameters other)
        {
            // This is an ordinal, case-sensitive string comparison, and two null paths compare
            // equal.
            return TksPath == other.TksPath;
        }

        public static bool operator ==(BuildConnectionParameters oneObject, BuildConnectionParameters toAnother)
        {
            return oneObject.Equals(toAnother);
        }

        /// <summary>
        /// Defined as the exact negation of Equals, so == and != never both hold.
        /// </summary>
        public static bool operator !=(BuildConnectionParameters oneObject, BuildConnectionParameters toAnother)
        {
            return !oneObject.Equals(toAnother);
        }
    }
}
