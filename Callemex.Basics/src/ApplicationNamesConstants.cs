namespace Callemex
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Constants class for names of applications.
    /// </summary>
    public static class ApplicationNamesConstants
    {
        /// <summary>
        /// The Kingdom Scheduling Service name.
        /// </summary>
        public const string KingdomSchedulingServiceName = "KingdomSchedulingService";
    }
}
