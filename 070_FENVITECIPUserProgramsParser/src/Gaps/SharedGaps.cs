// Classes of the program's shared assemblies (FENVITEC.IP.Resources, FENVITEC.IP.Utils) that this
// program uses and that no part holds yet; only the members it calls. They are internal, and this
// file leaves the build once those assemblies are referenced.
namespace FENVITEC.IP.Resources
{
    internal static class IpResources
    {
        /// <summary>The product name shown in messages and labels.</summary>
        public const string ApplicationShortName = "IP";
    }
}

namespace FENVITEC.IP.Utils
{
    internal class ProfileFolderNameBuilder
    {
        /// <summary>
        /// Root of the user profile folder names: a profile folder is this name followed by the
        /// version digits, e.g. "FenleVex40".
        /// </summary>
        public string GetApplicationName()
        {
            return "FenleVex";
        }
    }
}

// Namespaces imported by MainForm, ParameterSetupForm and the PowerLog readers that give them no type.
namespace FENVITEC.IP.UserPrograms.Utilities { }
namespace FENVITEC.IP.SystemResources.LoadBalancer { }
namespace FENVITEC.IP.Utils.UahIoTools { }
