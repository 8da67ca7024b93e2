/*
 * Holds the metadata database settings for the query panel. On construction it reads a stored
 * location from QuerySettings.ini in the application folder. It keeps that location only when the
 * resulting settings report the SQL Compact Edition type; otherwise it falls back to that type
 * with no location. The Location and ConnectionType setters rebuild ConnectionSettings from those
 * two values, and the browse command feeds a chosen file into Location. SaveSettings writes the
 * current location back to the same ini file.
 */
using System;

using System.IO;
using System.Windows;

using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Win32;

using FENVITEC.IP.API.Services;
using FENVITEC.IP.Database.Entities;
using FENVITEC.IP.Services;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    public class SettingsPanelViewModel : NotificationObject
    {
        private const string _queryIniFileName = "QuerySettings.ini";
        /// <summary>
        /// The one connection type accepted from stored settings, and the default when nothing
        /// valid was loaded.
        /// </summary>
        private const MetadataConnectionType _supportedConnectionType = MetadataConnectionType.MicrosoftSqlCompactEdition;
        /// <summary>
        /// Null means no usable database is configured: the location is blank, its extension is
        /// unrecognised, or its type is unsupported.
        /// </summary>
        private MetadataConnectionSettings _connectionSettings;
        private MetadataConnectionType _connectionType;
        private string _location;
        private MainWindowViewModel _mainWindowViewModel;

        private readonly IIniFileHelper iniFileHelper;

        public SettingsPanelViewModel(MainWindowViewModel mainWindowViewModel)
        {
            // Must be created before LoadSettings runs below, since LoadSettings reads the ini
            // file through it.
            this.iniFileHelper = new IniFileHelper();
            _mainWindowViewModel = mainWindowViewModel;
            this.InitializeCommands();
            _connectionSettings = this.LoadSettings();
            if (_connectionSettings != null)
            {
                _location = _connectionSettings.Location;
                _connectionType = _connectionSettings.GetConnectionType();
                // A stored ".mdf" location yields SQL Express settings, which are discarded here
                // along with the location, and the user is warned.
                if (_connectionType != _supportedConnectionType)
                {
                    _connectionSettings = null;
                    _location = string.Empty;
                    MessageBox.Show(
                        "MS SQL Express is no longer supported for the metadata database." + Environment.NewLine +
                        "Please recreate the database using MS SQL Compact Edition.",
                        "Unsupported Database Type",
                        MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            if (_connectionSettings == null)
            {
                _connectionType = _supportedConnectionType;
            }
            // The fields above were set directly, bypassing the property setters, so bound views
            // are notified explicitly.
            RaisePropertyChanged(() => this.ConnectionType);
            RaisePropertyChanged(() => this.Location);
        }

        #region Properties
        public DelegateCommand BrowseLocationCommand { get; private set; }

        /// <summary>
        /// Gets a Connection settings object based upon the current Connection Type and Location properties
        /// </summary>
        public MetadataConnectionSettings ConnectionSettings
        {
            get { return _connectionSettings; }
        }

        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
                RaisePropertyChanged(() => this.Location);
                // Each location change replaces the settings object, and clears it to null when
                // the location is blank.
                _connectionSettings = this.BuildConnectionSettings(_location, _connectionType);
                RaisePropertyChanged(() => this.ConnectionSettings);
            }
        }

        public MetadataConnectionType ConnectionType
        {
            get
            {
                return _connectionType;
            }
            set
            {
                _connectionType = value;

                RaisePropertyChanged(() => this.ConnectionType);
                // Rewrites the stored path's extension to match the new type before the settings
                // are rebuilt from it.
                this.UpdateLocationExtensionFromConnectionType(_connectionType, ref _location);
                RaisePropertyChanged(() => this.Location);
                _connectionSettings = this.BuildConnectionSettings(_location, _connectionType);
            }
        }
        #endregion

        private void InitializeCommands()
        {
            // The command can always execute.
            this.BrowseLocationCommand =
                new DelegateCommand(this.BrowseLocation, () => { return true; });
        }

        /// <summary>
        /// Displays a file dialog to interactively select a metadata database.
        ///
        /// If metadata db location already configured, the location is pre-selected.
        /// Otherwise parent directory and filename are based on the Project db path
        /// </summary>
        public void BrowseLocation()
        {
            // A cancelled dialog returns null, which leaves Location and ConnectionSettings as they were.
            string location = BrowseLocation(this.Location, this.ConnectionType);
            if (location != null)
                this.Location = location;
        }

        /// <summary>
        /// Returns the chosen path, or null if the dialog was not confirmed.
        /// </summary>
        private string BrowseLocation(string location, MetadataConnectionType connectionType)
        {
            // current connection type file extension
            string fileExtension = (connectionType == MetadataConnectionType.MicrosoftSqlExpress) ? ".mdf" : ".sdf";

            // try to find directory containing database
            string dir = string.Empty;
            if (!string.IsNullOrWhiteSpace(location))
            {
                // if location setting already exists, base on existing location
                System.IO.FileInfo info = new FileInfo(location);
                // Starts the dialog in the folder of the current location.
                dir = info.DirectoryName;
            }
            else
            {
                // else base on project db location
                IFilePath service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IFilePath>();
                if (service != null)
                {
                    dir = service.DatabasePath;
                    // Names the file after the last folder of the project database path, e.g.
                    // "C:\Projects\Alpha\" gives "C:\Projects\Alpha\Alpha.sdf" for Compact
                    // Edition.
                    string dbFileName = Path.GetFileName(dir.TrimEnd(Path.DirectorySeparatorChar));
                    string locFileName = dbFileName + fileExtension;
                    location = Path.Combine(dir, locFileName);
                }
            }

            // create file dialog
            var fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = dir;
            fileDialog.Title = "Metadata database location";
            fileDialog.Filter = "Sql Compact Edition (.sdf)|*.sdf";
            fileDialog.DefaultExt = fileExtension;
            fileDialog.FilterIndex = 1;
            // Lifting these checks lets the user type a file name that does not exist yet.
            fileDialog.ValidateNames = false;
            fileDialog.CheckFileExists = false;

            // if existing location, use existing location
            if (!string.IsNullOrWhiteSpace(location))
            {
                fileDialog.FileName = location;
            }

            // display dialog
            var result = fileDialog.ShowDialog();
            // ShowDialog returns a nullable bool, so both false and null count as cancelled.
            if (result != true)
            {
                return null;
            }

            return fileDialog.FileName;
        }

        public void SaveSettings()
        {
            // Writes nothing when ConnectionSettings is null, so the value already in the file
            // stays.
            this.SaveSettings(this.ConnectionSettings);
        }

        private MetadataConnectionSettings LoadSettings()
        {
            // open ini file
            string filePath =
                Path.Combine(
                    ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetServiceThrowIfMissing<IFilePath>().ResolveApplicationFilePath("", false),
                    _queryIniFileName);
            // A missing ini file leaves the panel unconfigured.
            if (!File.Exists(filePath))
            {
                return null;
            }

            // load location
            string sectionKey = "ConnectionSettings";
            // Also sets the location field as a side effect, which the constructor then overwrites
            // from the returned settings.
            _location = iniFileHelper.GetValue(filePath, sectionKey, "Location", null);
            if (String.IsNullOrWhiteSpace(_location))
            {
                return null;
            }
            // The match is case-sensitive, so a path ending in ".SDF" falls through and yields
            // null.
            if (_location.EndsWith(".sdf"))
            {
                return new SqlCeConnectionSettings() { Location = this.Location };
            }
            if (_location.EndsWith(".mdf"))
            {
                return new SqlExpressConnectionSettings() { Location = _location };
            }
            // A location with any other extension yields null, leaving the panel unconfigured.
            return null;
        }

        private void SaveSettings(MetadataConnectionSettings connectionSettings)
        {
            // open ini file
            string filePath =
                Path.Combine(
                    ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetServiceThrowIfMissing<IFilePath>().ResolveApplicationFilePath("", false),
                    _queryIniFileName);

            // save location
            if (connectionSettings != null)
            {
                string sectionKey = "ConnectionSettings";
                iniFileHelper.SetValue(filePath, sectionKey, "Location", connectionSettings.Location);
            }
        }

        private void UpdateLocationExtensionFromConnectionType(MetadataConnectionType connectionType,
            ref string location)
        {
            string fileExtension = "";
            if (connectionType == MetadataConnectionType.MicrosoftSqlCompactEdition)
                fileExtension = ".sdf";
            else if (connectionType == MetadataConnectionType.MicrosoftSqlExpress)
                fileExtension = ".mdf";

            if (String.IsNullOrWhiteSpace(location))
                return;

            // update location string to make it appropriate for connection type selected
            FileInfo locationInfo = new FileInfo(location);
            string currExtension = locationInfo.Extension;
            if (currExtension != fileExtension)
            {
                // FileInfo resolves the path to its full form before the swap, e.g.
                // "C:\data\meta.mdf" with Compact Edition becomes "C:\data\meta.sdf".
                location = locationInfo.FullName.Replace(currExtension, fileExtension);
            }
        }

        /// <summary>
        /// Pairs the location with the settings class for the given type, returning null for a
        /// blank location or an unrecognised type.
        /// </summary>
        private MetadataConnectionSettings BuildConnectionSettings(string location, MetadataConnectionType connType)
        {
            if (String.IsNullOrWhiteSpace(location))
                return null;

            if (connType == MetadataConnectionType.MicrosoftSqlCompactEdition)
                return new SqlCeConnectionSettings() { Location = location };
            if (connType == MetadataConnectionType.MicrosoftSqlExpress)
                return new SqlExpressConnectionSettings() { Location = location };
            return null;
        }
    }
}
