/*
 * Derives identifiers and on/off switches from string resources: a mutex name tied to the running
 * version, the per-user registry root key, and boolean flags parsed from resource text.
 */
using Fenlevex.Properties;
using Microsoft.Win32;
using System;

namespace FENVITEC.IP.Fenlevex
{
    // Inside this namespace, Resources alone would name the namespace FENVITEC.IP.Resources.
    using Resources = global::Fenlevex.Properties.Resources;

    static class Branding
    {
        public static string GetMutexName()
        {
            // Appending the current version gives each software version its own mutex name, so
            // different versions never share it.
            return Resources.MutexPrefix + VersionManager.GetCurrentSoftwareVersion();
        }

        public static RegistryKey GetApplicationRootKey()
        {
            // OpenSubKey opens the key read-only and returns null when it is absent;
            // CreateApplicationRootKey opens or creates a writable one.
            return Registry.CurrentUser.OpenSubKey(Resources.RegistryKey);
        }

        public static RegistryKey CreateApplicationRootKey()
        {
            return Registry.CurrentUser.CreateSubKey(Resources.RegistryKey);
        }

        public static bool UseSafeMode()
        {
            // true.ToString() is "True" and case is ignored, so "true" or "TRUE" enables the flag,
            // while any other text, including padded text, disables it.
            return Resources.UseSafeMode.Equals(true.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public static bool AlwaysImportUserSettings()
        {
            return Resources.AlwaysImportUserSettings.Equals(true.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public static bool AlwaysCopyProfileOnStartup()
        {
            return Resources.AlwaysCopyProfileOnStartup.Equals(true.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public static bool ShowPreviousProfileCopyErrorMessages()
        {
            return Resources.ShowPreviousProfileCopyErrorMessages.Equals(true.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public static bool ShowFileConflictErrorMessages()
        {
            return Resources.ShowFileConflictErrorMessages.Equals(true.ToString(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
