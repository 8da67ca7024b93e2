// Stand-in for LicenseClient, the vendor's licence client (network server on a TCP port, or a
// standalone licence on this machine). No licence server is rebuilt: the client finds no licence
// feature anywhere, and every checkout is refused.
using System;
using System.Collections.Generic;

namespace LicenseClient
{
    /// <summary>One licence feature as a server or a standalone licence lists it.</summary>
    public class FeatureInfo
    {
        public string FeatureName { get; set; }
        public string FeatureVersion { get; set; }
        /// <summary>A date, or "No expiry date".</summary>
        public string ExpiryDate { get; set; }
        public int NumberOfSeats { get; set; }
        public int NumberOfSeatsInUse { get; set; }
        /// <summary>Seconds that a checked-out key lives without an update.</summary>
        public int KeyLifeTime { get; set; }
        public int CommuterTimeLengthInDays { get; set; }
        public int MaxNumberOfCommuters { get; set; }
        public int NumberOfCommuters { get; set; }
    }

    /// <summary>A commuter licence taken off the network onto this machine.</summary>
    public class CommuterInfo
    {
        public string FeatureName { get; set; }
        public string FeatureVersion { get; set; }
    }

    /// <summary>How the last periodic update of a checked-out key went.</summary>
    public class UpdateStatus
    {
        public bool SuccessfulUpdate { get; set; }
        public string UpdateMessage { get; set; }
    }

    /// <summary>The refusal of a licence request.</summary>
    public class LicenseClientException : Exception
    {
        public LicenseClientException(string message) : base(message)
        {
        }
    }

    public interface ILicenseClient : IDisposable
    {
        event EventHandler ConnectionStatusChanged;
        string ApplicationContactServer { get; set; }
        bool IsConnected { get; }
        bool IsStandalone { get; }
        void InitializeLicensingByApplication(string appName);
        void InitializeLicensingByServer(string server, int port);
        void Disconnect();
        IEnumerable<FeatureInfo> GetNetworkFeatures();
        IEnumerable<FeatureInfo> GetStandaloneFeatures();
        FeatureInfo GetFeatureInfo(string featureName, string featureVersion);
        void GetLicense(string featureName, string featureVersion);
        void ReleaseLicense(string featureName, string featureVersion);
        void CheckOutCommuterLicense(string featureName, string featureVersion, int days);
        void CheckInCommuterLicense(string featureName, string featureVersion);
        CommuterInfo GetCommuterInfo(string featureName, string featureVersion);
        UpdateStatus CheckLastUpdateSuccess(string featureName, string featureVersion);
    }

    public static class LicenseClientFactory
    {
        public static ILicenseClient CreateClient()
        {
            return new RefusingLicenseClient();
        }
    }

    /// <summary>A client that reaches no licence: initialised, it lists no feature and grants nothing.</summary>
    internal class RefusingLicenseClient : ILicenseClient
    {
        private const string NoLicenceMessage = "No licence server or standalone licence is available.";

        public event EventHandler ConnectionStatusChanged;

        public string ApplicationContactServer { get; set; }

        public bool IsConnected { get; private set; }

        public bool IsStandalone { get; private set; }

        public void InitializeLicensingByApplication(string appName)
        {
            SetConnected(true, true);
        }

        public void InitializeLicensingByServer(string server, int port)
        {
            SetConnected(true, false);
        }

        public void Disconnect()
        {
            SetConnected(false, IsStandalone);
        }

        public void Dispose()
        {
            IsConnected = false;
        }

        public IEnumerable<FeatureInfo> GetNetworkFeatures()
        {
            return new FeatureInfo[0];
        }

        public IEnumerable<FeatureInfo> GetStandaloneFeatures()
        {
            return new FeatureInfo[0];
        }

        public FeatureInfo GetFeatureInfo(string featureName, string featureVersion)
        {
            throw new LicenseClientException(NoLicenceMessage);
        }

        public void GetLicense(string featureName, string featureVersion)
        {
            throw new LicenseClientException(NoLicenceMessage);
        }

        public void ReleaseLicense(string featureName, string featureVersion)
        {
            throw new LicenseClientException(NoLicenceMessage);
        }

        public void CheckOutCommuterLicense(string featureName, string featureVersion, int days)
        {
            throw new LicenseClientException(NoLicenceMessage);
        }

        public void CheckInCommuterLicense(string featureName, string featureVersion)
        {
            throw new LicenseClientException(NoLicenceMessage);
        }

        public CommuterInfo GetCommuterInfo(string featureName, string featureVersion)
        {
            return null;
        }

        public UpdateStatus CheckLastUpdateSuccess(string featureName, string featureVersion)
        {
            return new UpdateStatus { SuccessfulUpdate = false, UpdateMessage = NoLicenceMessage };
        }

        private void SetConnected(bool connected, bool standalone)
        {
            var changed = connected != IsConnected;
            IsConnected = connected;
            IsStandalone = standalone;
            if (changed && ConnectionStatusChanged != null)
                ConnectionStatusChanged(this, EventArgs.Empty);
        }
    }
}
