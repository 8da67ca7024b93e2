/*
 * Settings object read once by the LicensingFacade constructor; a null or non-positive port falls
 * back to the default port.
 */
namespace GARRALIN.Kingdom.Licensing
{
    public class LicensingParameter
    {
        public string AppName { get; set; }

        public string[] FeatureNames { get; set; }

        public string FeatureVersion { get; set; }

        public int? LicenseServerPort { get; set; }

        public bool EnableHeartbeat { get; set; }
    }
}
