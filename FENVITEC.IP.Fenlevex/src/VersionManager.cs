/*
 * Reports the running program's version and finds the newest earlier installed version through
 * registry values named ProgramPath followed by a version. Versions are compared with
 * CompareVersions, a dotted numeric comparison that returns -2 when nothing could be compared.
 * When the application root key is missing, GetPrevSoftwareVersion creates it and records this
 * assembly's directory instead of searching.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.Fenlevex {
    public static class VersionManager {
        const string regKeyName = "ProgramPath";

        public static string GetCurrentSoftwareVersion() {
            // The program's own file: under Mono the process's main module is the runtime.
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(typeof(VersionManager).Assembly.Location);
            // Throws if the file version is missing or not a dotted number; the builder turns the
            // parsed version into the returned text.
            Version ver = new Version(info.FileVersion);

            return new ProfileFolderNameBuilder().GetVersionNumber(ver);
        }

        public static string GetPrevSoftwareVersion() {
            string prevVer = "0.0";
            string currVer = GetCurrentSoftwareVersion();
            string versionXXX = "0.0";
            RegistryKey rk = Branding.GetApplicationRootKey();
            if ( rk != null ) {
                string[] valueNames = rk.GetValueNames();
                foreach ( string valueName in valueNames ) {
                    if ( valueName.IndexOf(regKeyName) >= 0 ) {
                        versionXXX = valueName.Substring(regKeyName.Length);
                        // Keeps the highest version below the current one whose user file
                        // directory exists. With values for 2.1 and 3.0 and current version 3.0,
                        // 2.1 wins. A -2 comparison never qualifies.
                        if ( CompareVersions(versionXXX, currVer) == -1 && CompareVersions(versionXXX, prevVer) == 1 && Directory.Exists(ApplicationInitialiser.GetUserFilePath(versionXXX)) ) {
                            prevVer = versionXXX;
                        }
                    }
                }
            } else {
                // doesn't exist. Create it to be used in later
                // "HKLM\\SOFTWARE" doesn't have permissions to write, so CurrentUser is used instead of LocalMachine
                try {
                    Registry.CurrentUser.OpenSubKey("Software\\");
                    RegistryKey key = Branding.CreateApplicationRootKey();
                    string ApplicationFullName = Path.GetDirectoryName(typeof(VersionManager).Assembly.Location);
                    key.SetValue("CurrentVersionPath", ApplicationFullName);
                } catch { }
            }

            // Returns "0.0" when no earlier version qualifies or when the key had to be created.
            return prevVer.ToString();
        }

        /// <summary>
        /// Returns 1, -1 or 0, or -2 if no segment parsed on both sides; the loop stops at the
        /// first difference.
        /// </summary>
        public static int CompareVersions(string version1, string version2) {
            string[] arr1 = version1.Split(new char[] { '.' });
            string[] arr2 = version2.Split(new char[] { '.' });
            int i1, i2;
            int result = -2;//-2 -- means No Comparision
            for (int i = 0; i < arr1.Length && ( result == -2 || result == 0 ); i++) {
                if ( i < arr2.Length ) {
                    // An unparsable pair is skipped and leaves the result unchanged, so "2.x.3"
                    // against "2.y.4" gives -1.
                    if ( int.TryParse(arr1[i], out i1) && int.TryParse(arr2[i], out i2) ) {
                        if ( i1 > i2 )
                            result = 1;
                        else if ( i2 > i1 )
                            result = -1;
                        else
                            result = 0;
                    }
                } else {
                    // Extra nonzero segments make version1 newer: "2.1.01" against "2.1" gives 1,
                    // while "2.1.0" against "2.1" gives 0.
                    if ( int.TryParse(arr1[i], out i1) ) {
                        if ( i1 != 0 )//version need can be 2.1.01 or 2.1.01.000
                            result = 1;
                        else
                            result = 0;
                    }
                }
            }

            // Mirror case for extra segments in version2, checked only after an equal prefix:
            // "2.1" against "2.1.5" gives -1.
            if ( result == 0 && arr2.Length > arr1.Length ) {
                for (int i = arr1.Length; i < arr2.Length; i++) {
                    if ( int.TryParse(arr2[i], out i2) ) {
                        if ( i2 != 0 ) {
                            result = -1;
                            break;
                        } else
                            result = 0;
                    }
                }
            }

            return result;
        }

		public static string GetInstallPathForVersion(string version) {
			RegistryKey rk = Branding.GetApplicationRootKey();
			if ( rk == null )
				return null;
			// Null when the value is absent.
			return ( string ) rk.GetValue(regKeyName + version);
		}
    }
}
