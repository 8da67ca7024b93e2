/*
 * Holds one per-user string setting through .NET application settings, reached through one shared,
 * synchronized instance.
 */
using System.Configuration;

namespace FENVITEC.IP.UI.WPF.UserControls.Properties
{
    /// <summary>The user's settings of the screens: the query terms file opened last.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User scope keeps a value per user; it reads as empty until assigned, and persists only
        /// once Save is called.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Query_CurrentFiltersFile
        {
            get { return (string)this["Query_CurrentFiltersFile"]; }
            set { this["Query_CurrentFiltersFile"] = value; }
        }
    }
}
