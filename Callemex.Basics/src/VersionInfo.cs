/*
 * Reads this assembly's version and its file product version, and caches each one after the first
 * read.
 */
using System.Diagnostics;
using System.Reflection;

namespace Callemex
{
    public static class VersionInfo
    {
        private static string _assemblyVersion;
        private static string _productVersion;

        public static string GetAssemblyVersion()
        {
            // A null or blank cache is read again from the assembly on the next call.
            if (string.IsNullOrWhiteSpace(_assemblyVersion))
            {
                _assemblyVersion = typeof(VersionInfo).Assembly.GetName().Version.ToString().Replace(".", "");
            }

            return _assemblyVersion;
        }

        public static string GetProductVersion()
        {
            if (string.IsNullOrWhiteSpace(_productVersion))
            {
                _productVersion = FileVersionInfo.GetVersionInfo(typeof(VersionInfo).Assembly.Location).ProductVersion;
            }

            return _productVersion;
        }
    }
}
