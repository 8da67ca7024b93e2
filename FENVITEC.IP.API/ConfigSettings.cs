namespace FENVITEC.IP.API.Services
{
    /// <summary>
    /// The user's settings, read and written by key in the Fenlevex.config of the profile folder
    /// (its configuration/appSettings section). A setting flagged encrypted is kept encrypted for
    /// the current user, such as a proxy password.
    /// </summary>
    public interface IConfigSettingsService
    {
        /// <summary>The setting's value, or null when it is not set.</summary>
        string ReadSetting(string key);

        string ReadSetting(string key, bool encrypted);

        void WriteSetting(string key, string value);

        void WriteSetting(string key, string value, bool encrypted);

        /// <summary>True only when the setting reads as the text "true", in any case.</summary>
        bool ReadBoolSetting(string key);

        /// <summary>The setting as a boolean, or defaultValue when it is not set or not a boolean.</summary>
        bool ReadBoolSetting(string key, bool defaultValue);

        /// <summary>False, with value null, when the setting is not set.</summary>
        bool TryReadSetting(string key, out string value, bool encrypted);
    }
}
