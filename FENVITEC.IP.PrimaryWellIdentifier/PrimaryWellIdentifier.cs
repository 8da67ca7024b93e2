using System;
using System.IO;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.UserWellIdentity;
using WellIdentifier = AppConstants.Well.WellIdentifier;

namespace FENVITEC.IP.PrimaryWellIdentifier
{
    /// <summary>Reads and writes the user's default primary well identifier.</summary>
    public interface IGlobalPwiIo
    {
        WellIdentifier Load();

        void Save(WellIdentifier identifier);
    }

    /// <summary>The parts of the well identity of the file-based database.</summary>
    public class WellIdentityServiceFileBasedComponentFactory
    {
        public IGlobalPwiIo CreateGlobalPwiIo()
        {
            return new GlobalPwiIo();
        }
    }

    /// <summary>The default is the user's setting PrimaryWellIdentifier (IConfigSettingsService); the well name when it is not set.</summary>
    public class GlobalPwiIo : IGlobalPwiIo
    {
        public const string SettingKey = "PrimaryWellIdentifier";

        public WellIdentifier Load()
        {
            WellIdentifier identifier;
            string value = ServiceContainer.Instance.GetServiceThrowIfMissing<IConfigSettingsService>().ReadSetting(SettingKey);
            return Enum.TryParse(value, out identifier) ? identifier : WellIdentifier.WellName;
        }

        public void Save(WellIdentifier identifier)
        {
            ServiceContainer.Instance.GetServiceThrowIfMissing<IConfigSettingsService>().WriteSetting(SettingKey, identifier.ToString());
        }
    }

    /// <summary>
    /// The identifier of the open database, kept in the file PrimaryWellIdentifier of its folder;
    /// a database without one uses the user's default. It can be changed while a database is open;
    /// a change raises CurrentDatabasePrimaryWellIdentifierOptionChangedEvent.
    /// </summary>
    public class UserWellIdentityService : IUserWellIdentityService
    {
        public const string FileName = "PrimaryWellIdentifier";

        private static string DatabaseFile()
        {
            string databasePath = ServiceContainer.Instance.GetServiceThrowIfMissing<IFilePath>().DatabasePath;
            return string.IsNullOrEmpty(databasePath) ? null : Path.Combine(databasePath, FileName);
        }

        public WellIdentifier CurrentDatabasePrimaryWellIdentifier
        {
            get
            {
                WellIdentifier identifier;
                string file = DatabaseFile();
                if (file != null && File.Exists(file) && Enum.TryParse(File.ReadAllText(file).Trim(), out identifier))
                    return identifier;
                return new GlobalPwiIo().Load();
            }
            set
            {
                string file = DatabaseFile();
                if (file == null)
                    throw new InvalidOperationException("No database is open.");
                File.WriteAllText(file, value.ToString());
                var aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
                if (aggregator != null)
                    aggregator.GetEvent<CurrentDatabasePrimaryWellIdentifierOptionChangedEvent>().Publish(EventArgs.Empty);
            }
        }

        public bool SupportsChangingPrimaryWellIdentifier
        {
            get { return DatabaseFile() != null; }
        }
    }
}
