namespace FENVITEC.IP.Resources
{
    /// <summary>
    /// The product's names and addresses shown in titles, messages, logs and folder names. The
    /// addresses point at this machine: the program ships with no outside site or mailbox.
    /// Callers also reach these values as FENVITEC.IP.IpResources and
    /// FENVITEC.IP.ImageProcessing.IpResources, which inherit them.
    /// </summary>
    public class IpResources
    {
        protected IpResources()
        {
        }

        public const string ApplicationShortName = "IP";

        public const string ApplicationLongName = "FenleVex IP";

        public const string SoftwareCompanyName = "FENVITEC";

        /// <summary>The FILE-TYPE of the DLIS files the program writes.</summary>
        public const string DlisFileType = ApplicationShortName + "-DLIS";

        public const string SoftwareCompanyWebsite = "http://localhost/";

        public const string SupportEmailAddress = "support@localhost";

        /// <summary>Where the update checker reads the list of available updates.</summary>
        public const string ApplicationUpdateUri = "http://localhost/IPUpdates.xml";

        /// <summary>Shown at start-up when not empty; a release build has no warning.</summary>
        public const string DevelopmentBuildWarningMessage = "";

        private static System.Drawing.Image applicationIconPng;

        /// <summary>The application's icon as a 16 by 16 picture; a blank placeholder.</summary>
        public static System.Drawing.Image ApplicationIconPng
        {
            get { return applicationIconPng ?? (applicationIconPng = new System.Drawing.Bitmap(16, 16)); }
        }

        private static System.Drawing.Icon applicationIcon;

        /// <summary>The application's window icon; a blank placeholder.</summary>
        public static System.Drawing.Icon ApplicationIcon
        {
            get { return applicationIcon ?? (applicationIcon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(32, 32).GetHicon())); }
        }
    }
}

namespace FENVITEC.IP
{
    public class IpResources : Resources.IpResources
    {
        private IpResources()
        {
        }
    }
}

namespace FENVITEC.IP.ImageProcessing
{
    public class IpResources : Resources.IpResources
    {
        private IpResources()
        {
        }
    }
}

namespace FENVITEC.IP.Resources
{
    /// <summary>The resource strings of the curve database views, as the parts name them (RC); the parts read none yet.</summary>
    public static class Curveviewdb
    {
    }
}
