using System;
using FENVITEC.IP.Utils;
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    public class UserDirectoryFinder
    {
        /// <summary>
        /// Finds the IP user profile directory, if it can
        /// </summary>
        /// <param name="ok">Indicates whether there were any issues while finding the path</param>
        /// <returns>The IP user profile path if ok is true; an error message otherwise</returns>
        public static string FindIPProfileDirectory(out bool ok)
        {
            ok = true;
            string parent = FindUserAppDataDirectory();
            DirectoryInfo appDataDirectory = new DirectoryInfo(parent);
            string rootFolderName = new ProfileFolderNameBuilder().GetApplicationName();
            //find directories matching the application name followed by a number, and then take the one with the largest number
            int selectedNumber = 0;
            string selectedIP = string.Empty;
            string pattern = rootFolderName + "*";
            DirectoryInfo[] candidates = appDataDirectory.GetDirectories(pattern, SearchOption.TopDirectoryOnly);
            int candidateParsed;
            foreach (DirectoryInfo candidate in candidates)
            {
                candidateParsed = 0;
                // Only the suffix after removing the application name must parse; a folder with no
                // number, or a non-numeric suffix, is skipped. Zero and negative suffixes never
                // win because selectedNumber starts at 0.
                if (int.TryParse(candidate.Name.Replace(rootFolderName, string.Empty), out candidateParsed)
                    && candidateParsed > selectedNumber)
                {
                    selectedNumber = candidateParsed;
                    selectedIP = candidate.Name;
                }
            }
            if (selectedNumber > 0)
                return Path.Combine(parent, selectedIP);

            // On failure the return value is a message rather than a path, so callers must check
            // ok before using it.
            ok = false;
            return string.Format("Could not find {0} directory in {1}", rootFolderName, parent);
        }

        /// <summary>
        /// Finds the most probable path to the user profile UserPrograms directory based on an IP installation on this local machine, if any can be found
        /// </summary>
        /// <param name="ok">Indicates whether there were any issues while finding the path</param>
        /// <returns>The path to the UserPrograms profile directory if ok is true; an error message otherwise</returns>
        public static string FindUpDirectory(out bool ok)
        {
            string profileDir = FindIPProfileDirectory(out ok);
            if (!ok) return profileDir;

            return Path.Combine(profileDir, "UserPrograms");
        }

        /// <summary>
        /// Finds the most probable path to the user profile UserPrograms directory based on an IP installation on this local machine. Ignores possible errors (an error message is returned in such cases).
        /// </summary>
        /// <returns>The path to the IP user profile UserPrograms directory, normally</returns>
        public static string FindUpDirectory()
        {
            bool ok;
            return FindUpDirectory(out ok);
        }

        /// <summary>
        /// Returns the path to the directory where configuration data for this parser is expected to be found (and, hence, where it will be saved)
        /// </summary>
        public static string FindConfigDataDirectory()
        {
            // This is the roaming ApplicationData folder, while the profile search uses
            // LocalApplicationData.
            string parent = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string path = string.Format("{0}\\IPUserProgsParserConfigData", parent);
            return path;
        }

        private static string FindUserAppDataDirectory()
        {
            string appdata = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            return appdata;
        }
    }
}
