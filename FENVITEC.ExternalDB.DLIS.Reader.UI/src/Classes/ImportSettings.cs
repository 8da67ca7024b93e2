using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.IP.API;
using System.IO;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI.Classes {
	/// <summary>
	/// Summary description for ImportSettings.
	/// </summary>
    public class ImportSettings : FENVITEC.IP.ExternalDB.DLIS.Reader.IDlisImportSettings
	{
        /// <summary>
        /// Open an OpenFileDialog to retrieve a list of files
        /// </summary>
        /// <returns>Returns a List of source files</returns>
        public List<string> GetFileList()
        {
            // Returns an empty list when the dialog is cancelled.
            List<string> files = new List<string>();

            OpenFileDialog open = new OpenFileDialog();
            // The "*.dlis*" pattern also matches names with an extra suffix after the extension,
            // such as numbered parts.
            open.Filter = "DLIS Files|*.dlis;*.dls;*.tap;*.tif;*.dlis*|All Files|*.*";
            open.Multiselect = true;
            // open them in the default well load location
            open.InitialDirectory = ServiceContainer.Instance.GetService<IFilePath>().GetWellLoadPath( (IWell)null );
            // unless we have a preference for the last load
            if(SettingAsString( "LastFile", "").Trim() != "") {
                // A remembered last file overrides the default folder and preselects that file.
                // The folder is taken from its path.
                open.FileName = SettingAsString( "LastFile", "");
                open.InitialDirectory = Path.GetDirectoryName(SettingAsString("LastFile", "")  );
            }

            // we have chosen some files
            if (open.ShowDialog() == DialogResult.OK) {
                foreach (string file in open.FileNames) {
                    files.Add( file );
                }
            }
            return files;
        }

		/// <summary>
		/// This is to return what the configSetting service is
		/// </summary>
		/// <returns>IConfigSettingsService used to manipulate settings</returns>
		private IConfigSettingsService ConfigSettingService{
			get {
				// Returns null when there is no service container, and every setting accessor then
				// falls back to its default or skips writing.
				if(ServiceContainer.Instance != null) {
					return ServiceContainer.Instance.GetService<IConfigSettingsService>();
				}
				return null;
			}
		}

        /// <summary>
		/// Setting for use within the class
		/// </summary>
		/// <param name="key">Key, prefixed with FENVITEC.ExternalDB.Import.UI.</param>
		/// <param name="defaultValue">Default string</param>
		/// <returns>Read the setting from the configSettings</returns>
		public string SettingAsString(string key, string defaultValue)
		{
			// See if the configSettingService is accessible
			if(ConfigSettingService == null) {
				return defaultValue;
			}

			// Get the setting
			string setting			= ConfigSettingService.ReadSetting("FENVITEC.ExternalDB.Import.UI." + key, false);
			// An empty stored value counts as missing, so the default is returned and an empty
			// string can never be read back.
			if(setting != null && setting != "") {
				return setting;
			}

			// Only applies if the setting isn't found.
			return defaultValue;

		}
		/// <summary>
		/// Wrapper function for setting as a string
		/// </summary>
		/// <param name="key">Key, prefixed with FENVITEC.ExternalDB.Import.UI.</param>
		/// <param name="value"></param>
		public void SetSettingAsString(string key, string value)
		{
			if(ConfigSettingService == null) {
				return;
			}

			ConfigSettingService.WriteSetting("FENVITEC.ExternalDB.Import.UI." + key, value, false);
		}
		/// <summary>
		/// Wrapper function as a int
		/// </summary>
		/// <param name="key">Key, prefixed with FENVITEC.ExternalDB.Import.UI.</param>
		/// <param name="defaultValue">Default int value</param>
		/// <returns>Retrieve the setting from ConfigSettings</returns>
		public int SettingAsInt(string key, int defaultValue)
		{
			if(ConfigSettingService == null) {
				return defaultValue;
			}
			int retVal	= defaultValue;

			string setting = ConfigSettingService.ReadSetting("FENVITEC.ExternalDB.Import.UI." + key, false);
			if(setting != null && setting != "") {
				// A stored value that is not a valid integer throws a FormatException instead of
				// falling back to the default.
				retVal	= Convert.ToInt32(setting);
			}

			return retVal;
		}
		/// <summary>
		/// Wrapper function as an int
		/// </summary>
		/// <param name="key">Key, prefixed with FENVITEC.ExternalDB.Import.UI.</param>
		/// <param name="value">Int value to set as a setting</param>
		public void SetSettingAsInt(string key, int value)
		{
			if(ConfigSettingService == null) {
				return;
			}

			ConfigSettingService.WriteSetting("FENVITEC.ExternalDB.Import.UI." + key, value.ToString(), false);
		}
		/// <summary>
		/// Wrapper function as a bool
		/// </summary>
		/// <param name="key">Key, prefixed with FENVITEC.ExternalDB.Import.UI.</param>
		/// <param name="defaultValue">Default bool value</param>
		/// <returns>Retrieve the setting from ConfigSettings</returns>
		public bool SettingAsBool(string key, bool defaultValue)
		{
			if(ConfigSettingService == null) {
				return defaultValue;
			}
			bool retVal	= defaultValue;

			string setting = ConfigSettingService.ReadSetting("FENVITEC.ExternalDB.Import.UI." + key, false);
			if(setting != null && setting != "") {
				// Only "True" or "False" (in any case) parse. Any other stored text throws instead
				// of returning the default.
				retVal	= Convert.ToBoolean(setting);
			}

			return retVal;
		}
		/// <summary>
		/// Wrapper function as a bool
		/// </summary>
		/// <param name="key">Key, prefixed with FENVITEC.ExternalDB.Import.UI.</param>
		/// <param name="value">Bool value to set as a setting</param>
		public void SetSettingAsBool(string key, bool value)
		{
			if(ConfigSettingService == null) {
				return;
			}

			// Convert.ToString writes "True" or "False", which SettingAsBool reads back.
			ConfigSettingService.WriteSetting("FENVITEC.ExternalDB.Import.UI." + key, Convert.ToString(value), false);
		}
    }
}
