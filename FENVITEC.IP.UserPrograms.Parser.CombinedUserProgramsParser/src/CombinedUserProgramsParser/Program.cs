/*
 * Reads the Install: and Profile: command-line arguments into two paths, leaving either null when
 * it is absent, and starts the Windows Forms main form with both.
 */
using System;
using System.Windows.Forms;

namespace FENVITEC.IP.UserPrograms.Parser.CombinedUserProgramsParser
{
    static class Program
    {
        const string InstallParameterName = "Install";
        const string ProfileParameterName = "Profile";
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // GetCommandLineArgs puts the executable path first, and that entry is scanned like
            // the rest; when a prefix appears more than once, the last occurrence wins.
            string[] args = Environment.GetCommandLineArgs();
            string targetInstallationPath = null;
            string targetProfilePath = null;
            foreach (string curArg in args)
            {
                // Only an argument that begins with "Install:" or "Profile:" is taken.
                if (curArg.StartsWith(InstallParameterName + ":", StringComparison.Ordinal))
                    ExtractPath(InstallParameterName, curArg, out targetInstallationPath);
                else if (curArg.StartsWith(ProfileParameterName + ":", StringComparison.Ordinal))
                    ExtractPath(ProfileParameterName, curArg, out targetProfilePath);
            }

            // Both settings must be made before any window is created, so they come before
            // Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(targetInstallationPath, targetProfilePath));
        }

        private static void ExtractPath(string parameter, string arg, out string path)
        {
            path = null;
            if (arg.Contains(":"))
            {
                // Strips the prefix and every double quote, e.g. Install:"C:\IP" gives C:\IP.
                path = arg.Replace(parameter + ":", "");
                path = path.Replace("\"", "");
            }
        }
    }
}
