/*
 * Fixed licensing defaults: the application name, feature version and feature names, the license
 * server port, and the network heartbeat interval.
 */
namespace GARRALIN.Kingdom.Licensing
{
    public static class Constants
    {
        public const string AppName = "Kingdom";
        public const string FeatureVersion = "2018.0";
        public static readonly string[] FeatureNameList =
            new string[] { "SDKRuntime", "Geology", "Geophysics", "LoadPAK" };

        /// <summary>
        /// Fallback port, used by LicensingFacade when the parameter gives a null or non-positive
        /// port.
        /// </summary>
        public const int LicenseServerPort = 5093;
        public const int NetworkTimerRefreshInterval = 180000 + 60000; // three minutes plus one minute in milliseconds
    }
}
