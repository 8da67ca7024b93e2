/*
 * Application display name, built from the shared long name resource.
 */
using FENVITEC.IP.Resources;

namespace FENVITEC.IP.DatabaseUpgrader {
    public class Constants {
        public static string ApplicationName = IpResources.ApplicationLongName + " Database Upgrader";
    }
}
