using System;
using System.Diagnostics;
using System.IO;

namespace FENVITEC.IP.Utils
{
    /// <summary>
    /// Builds the names of the user profile folders: the application name followed by the major and
    /// minor version digits, e.g. "FenleVex40" for version 4.0, under the user's roaming or local
    /// application data folder as the install's ClientFiles.txt asks.
    /// </summary>
    public class ProfileFolderNameBuilder
    {
        private const string ApplicationName = "FenleVex";
        private const string ProgramFileName = ApplicationName + ".exe";
        private const string KeyFileName = "ClientFiles.txt";

        /// <summary>Root of the user profile folder names.</summary>
        public string GetApplicationName()
        {
            return ApplicationName;
        }

        /// <summary>The version as the program names it: major and minor, e.g. "4.0".</summary>
        public string GetVersionNumber(Version version)
        {
            return version.Major + "." + version.Minor;
        }

        public string GetProfileFolderName(Version version)
        {
            return ApplicationName + version.Major + version.Minor;
        }

        /// <summary>The profile folder name of the program installed in the given folder.</summary>
        public string GetProfileFolderName(string installFolder)
        {
            var programFile = Path.Combine(installFolder, ProgramFileName);
            return GetProfileFolderName(new Version(FileVersionInfo.GetVersionInfo(programFile).FileVersion));
        }

        /// <summary>
        /// The user profile folder of the program installed in installFolder. Its ClientFiles.txt
        /// picks the folder: a "&lt;PROFILE&gt;&lt;Local&gt;" line the local application data
        /// folder, a "&lt;PROFILE&gt;" line the roaming one; with neither the program runs from its
        /// install folder.
        /// </summary>
        public static string GetUserFolderFromKeyFile(string installFolder)
        {
            foreach (var line in File.ReadAllLines(Path.Combine(installFolder, KeyFileName)))
            {
                if (line.StartsWith("#") || !line.ToUpper().StartsWith("<PROFILE>"))
                    continue;
                var root = line.ToUpper().EndsWith("<LOCAL>")
                    ? Environment.SpecialFolder.LocalApplicationData
                    : Environment.SpecialFolder.ApplicationData;
                return Path.Combine(Environment.GetFolderPath(root), new ProfileFolderNameBuilder().GetProfileFolderName(installFolder));
            }
            return installFolder;
        }
    }
}
