using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.Services
{
    /// <summary>
    /// The settings in Fenlevex.config files: read from the user's file first, then from the
    /// defaults file; written to the user's file, which is made on the first write. An encrypted
    /// setting is stored as Base64 of its value protected for the current user.
    /// </summary>
    public class ConfigSettingsService : IConfigSettingsService
    {
        public const string ConfigFileName = "Fenlevex.config";

        private readonly string userConfigFile;
        private readonly string defaultConfigFile;

        /// <summary>
        /// The user's file is in the profile folder (the IFilePath service), or in the program's
        /// folder while there is none; the defaults file is in the program's folder.
        /// </summary>
        public ConfigSettingsService()
            : this(Services.Instance.GetService<IFilePath>()?.ApplicationProfilePath ?? AppDomain.CurrentDomain.BaseDirectory,
                   AppDomain.CurrentDomain.BaseDirectory)
        {
        }

        public ConfigSettingsService(string userFolder, string defaultFolder)
        {
            userConfigFile = Path.Combine(userFolder, ConfigFileName);
            defaultConfigFile = Path.Combine(defaultFolder, ConfigFileName);
        }

        public string ReadSetting(string key)
        {
            return ReadSetting(key, false);
        }

        public string ReadSetting(string key, bool encrypted)
        {
            var value = FindValue(userConfigFile, key) ?? FindValue(defaultConfigFile, key);
            if (!encrypted || string.IsNullOrEmpty(value))
                return value;
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
        }

        public void WriteSetting(string key, string value)
        {
            WriteSetting(key, value, false);
        }

        public void WriteSetting(string key, string value, bool encrypted)
        {
            if (encrypted && !string.IsNullOrEmpty(value))
                value = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));

            var document = File.Exists(userConfigFile) ? XDocument.Load(userConfigFile) : new XDocument(new XElement("configuration"));
            var appSettings = document.Root.Element("appSettings");
            if (appSettings == null)
                document.Root.Add(appSettings = new XElement("appSettings"));
            var setting = FindSetting(appSettings, key);
            if (setting == null)
                appSettings.Add(setting = new XElement("add", new XAttribute("key", key)));
            setting.SetAttributeValue("value", value ?? string.Empty);
            document.Save(userConfigFile);
        }

        public bool TryReadSetting(string key, out string value, bool encrypted)
        {
            value = ReadSetting(key, encrypted);
            return value != null;
        }

        public bool ReadBoolSetting(string key)
        {
            return ReadBoolSetting(key, false);
        }

        public bool ReadBoolSetting(string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(ReadSetting(key), out value) ? value : defaultValue;
        }

        private static string FindValue(string configFile, string key)
        {
            if (!File.Exists(configFile))
                return null;
            var appSettings = XDocument.Load(configFile).Root.Element("appSettings");
            return appSettings == null ? null : (string)FindSetting(appSettings, key)?.Attribute("value");
        }

        /// <summary>Keys match without regard to case, as in the application configuration files.</summary>
        private static XElement FindSetting(XElement appSettings, string key)
        {
            return appSettings.Elements("add").FirstOrDefault(add => string.Equals((string)add.Attribute("key"), key, StringComparison.OrdinalIgnoreCase));
        }
    }
}
