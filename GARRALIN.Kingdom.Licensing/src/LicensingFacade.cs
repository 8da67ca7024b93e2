/*
 * Wraps a license client so the application can check a feature license out and back in, either
 * from a standalone source or from a network server. CheckOut initializes the client by
 * application name and, if that yields no license, switches to the saved contact server. Both
 * attempts go through RequestLicense, which takes the first configured feature name that is
 * present, unexpired and has a free seat. The client's feature list is cached and cleared whenever
 * the server is re-initialized or a feature is checked out. An optional timer polls the server and
 * raises HeartbeatEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.Licensing.Properties;
using LicenseClient;

namespace GARRALIN.Kingdom.Licensing
{
    public class LicensingFacade : ILicensingFacade
    {
        private readonly string[] _featureNames;
        private readonly string _featureVersion;
        private readonly string _appName;
        private readonly bool _enableHearbeat;
        private readonly int _licensingServerPort;

        /// <summary>
        /// Suffix for a count: 2 gives "s", while 1 and 0 give an empty string.
        /// </summary>
        private static readonly Func<int, string> ToPlural = x => x > 1 ? "s" : "";

        /// <summary>
        /// Created in the constructor and set to null by Dispose; the timer handler checks for null
        /// so that a late tick after disposal does nothing.
        /// </summary>
        protected ILicenseClient Client;
        /// <summary>
        /// Set by a successful checkout, cleared by check-in or by any connection status change,
        /// and overwritten by each heartbeat result.
        /// </summary>
        private bool _isCheckedOut;
        /// <summary>
        /// The client's features filtered to the configured names, refreshed on each
        /// RequestLicense; null when fetching failed.
        /// </summary>
        private IEnumerable<FeatureInfo> _licenseFeatures;
        /// <summary>
        /// Feature chosen by the last successful RequestLicense; check-in leaves it set, while a
        /// connection status change clears it.
        /// </summary>
        private FeatureInfo _checkedOutFeature;
        private System.Timers.Timer _timer;
        private string _errorMessage = string.Empty;
        private bool _isCommuterCheckedOut;
        /// <summary>
        /// Cache of the client's unfiltered feature list; setting it to null makes the next lookup
        /// fetch standalone or network features again.
        /// </summary>
        private IEnumerable<FeatureInfo> _activatedLicenseFeatures;

        public event EventHandler<HeartbeatEventArgs> HeartbeatEvent;

        public LicensingFacade(LicensingParameter licensingParameter)
        {
            _appName = licensingParameter.AppName;
            _featureNames = licensingParameter.FeatureNames;
            _featureVersion = licensingParameter.FeatureVersion;
            // A null or non-positive port fails the comparison, so null or 0 gives
            // Constants.LicenseServerPort (5093), while 27000 stays 27000.
            _licensingServerPort = licensingParameter.LicenseServerPort > 0 ? licensingParameter.LicenseServerPort.GetValueOrDefault() : Constants.LicenseServerPort;
            _enableHearbeat = licensingParameter.EnableHeartbeat;
            Client = LicenseClientFactory.CreateClient();
            // Subscribed here and removed in StopLicensing before the client is disposed.
            Client.ConnectionStatusChanged += OnConnectionStatusChanged;
        }

        /// <summary>
        /// Stores the server, drops the cached feature list and re-initializes by application name,
        /// then by server when one is given; requesting a license is left to CheckOut.
        /// </summary>
        public void SaveAndReconnectLicenseServer(string licenseServer)
        {
			Client.ApplicationContactServer = licenseServer;
			Client.Disconnect();

            _activatedLicenseFeatures = null;

  			Client.InitializeLicensingByApplication(GetAppName());

            if (!String.IsNullOrEmpty(licenseServer))
            {
              Client.InitializeLicensingByServer(licenseServer, _licensingServerPort);
            }
        }

        /// <summary>
        /// Returns true at once when already checked out. Otherwise it tries the
        /// application-initialized source first. If RequestLicense fails, it re-initializes against
        /// the saved contact server when one is set and tries once more. The commuter flag comes
        /// from the first attempt only.
        /// </summary>
        public bool CheckOut()
        {
            if (_isCheckedOut)
            {
                return true;
            }

            Client.InitializeLicensingByApplication(_appName);

            var result = RequestLicense();

            _isCommuterCheckedOut = IsCommuterLicense();

            if (result)
            {
                return true;
            }
            else
            {
                var applicationContactServer = Client.ApplicationContactServer;

                if (!String.IsNullOrEmpty(applicationContactServer))
                {
                    _activatedLicenseFeatures = null;
                    Client.InitializeLicensingByServer(applicationContactServer, _licensingServerPort);
                }

                return RequestLicense();
            }
        }

        /// <summary>
        /// Standalone half of CheckOut on its own, with the cache cleared before the request.
        /// </summary>
        protected bool ActivateStandalone()
        {
            if (_isCheckedOut)
                return true;

            _activatedLicenseFeatures = null;

            Client.InitializeLicensingByApplication(_appName);

            var result = RequestLicense();

            _isCommuterCheckedOut = IsCommuterLicense();

            return result;
        }

        /// <summary>
        /// Network half of CheckOut; when no contact server is saved, it requests with the client
        /// as it is currently initialized.
        /// </summary>
        protected bool ActivateNetwork()
        {
            var applicationContactServer = Client.ApplicationContactServer;

            if (!String.IsNullOrEmpty(applicationContactServer))
            {
                _activatedLicenseFeatures = null;
                Client.InitializeLicensingByServer(applicationContactServer, _licensingServerPort);
            }

            return RequestLicense();
        }

        public bool IsStandalone()
        {
            return Client.IsStandalone;
        }

        public string GetLastErrorMessage()
        {
            return _errorMessage;
        }

        public bool IsCheckedOut()
        {
            return _isCheckedOut;
        }

        public bool IsLicenseActivated()
        {
            // True only when the last fetch succeeded and at least one configured feature name was
            // found.
            return _licenseFeatures != null && _licenseFeatures.Any();
        }

        public bool IsLicenseExpired()
        {
            return _checkedOutFeature != null && IsLicenseExpired(_checkedOutFeature);
        }

        public bool IsCommuterCheckedOut()
        {
            return _isCommuterCheckedOut;
        }

        public string GetCommuterInfoString()
        {
            // Commuter details are shown only for a network checkout with a known feature.
            if (!IsCheckedOut() || IsStandalone() || _checkedOutFeature == null)
            {
                return Licensing.Properties.Resources.NotAvailable;
            }

            // Refreshes the seat and commuter counts from the cached or refetched feature list
            // before formatting.
            RefreshCheckedOutFeatureInfo();

            var featureInfo = _checkedOutFeature;

            return string.Format(Licensing.Properties.Resources.CommuterInfoFormat,
                featureInfo.NumberOfCommuters,
                featureInfo.MaxNumberOfCommuters,
                ToPlural(featureInfo.MaxNumberOfCommuters));
        }

        private bool IsCommuterLicense()
        {
            return GetCommuterInfo() != null;
        }

        /// <summary>
        /// Non-null only for an activated, standalone client with a checked-out feature; any
        /// exception from the client is swallowed and reported as null, so IsCommuterLicense then
        /// answers false.
        /// </summary>
        private CommuterInfo GetCommuterInfo()
        {
            try
            {
                if (!IsLicenseActivated() || !Client.IsStandalone || _checkedOutFeature == null)
                {
                    return null;
                }

                return Client.GetCommuterInfo(_checkedOutFeature.FeatureName, _featureVersion);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Any change in connection status drops the checked-out state, so the next CheckOut goes
        /// through a full request instead of the early return.
        /// </summary>
        private void OnConnectionStatusChanged(object sender, EventArgs e)
        {
            _checkedOutFeature = null;
            _isCheckedOut = false;
        }

        /// <summary>
        /// Example: 5 in use of 5 seats gives false; 4 of 5 gives true.
        /// </summary>
        private bool IsSeatAvailable(FeatureInfo featureInfo)
        {
            return featureInfo.NumberOfSeatsInUse < featureInfo.NumberOfSeats;
        }

        /// <summary>
        /// The text "No expiry date" (in any case) never expires. Otherwise the date is parsed with
        /// the current culture, and the license stays valid through that whole day, expiring at the
        /// start of the next day.
        /// </summary>
        protected bool IsLicenseExpired(FeatureInfo featureInfo)
        {
            return string.Compare(featureInfo.ExpiryDate, "No expiry date", StringComparison.InvariantCultureIgnoreCase) == 0 ? false :
            DateTime.Now >= Convert.ToDateTime(featureInfo.ExpiryDate).AddDays(1);
        }

        /// <summary>
        /// Clears the cache so that seat counts reflect this checkout on the next lookup. The flag
        /// is set only after GetLicense returns without throwing, which TryAction relies on to
        /// report success.
        /// </summary>
        protected void CheckOut(string featureName)
        {
            if (_isCheckedOut)
            {
                return;
            }

            _activatedLicenseFeatures = null;

            Client.GetLicense(featureName, _featureVersion);
            _isCheckedOut = true;
        }

        public bool CheckIn()
        {
            // False when no feature is held; otherwise any exception from the release becomes
            // false plus a stored message.
            return _checkedOutFeature != null && TryAction(() => CheckIn(_checkedOutFeature.FeatureName));
        }

        /// <summary>
        /// Releases only while checked out; the held feature is kept, so the info strings still
        /// describe the last feature.
        /// </summary>
        protected void CheckIn(string featureName)
        {
            if (!_isCheckedOut)
            {
                return;
            }

            if (_checkedOutFeature != null)
            {
                Client.ReleaseLicense(featureName, _featureVersion);
                _isCheckedOut = false;
            }
        }

        protected IEnumerable<FeatureInfo> GetAvailableLicenseFeatures()
        {
            try
            {
                // Fetches from the standalone or network side according to the client's current
                // mode, and only when the cache is empty.
                if (_activatedLicenseFeatures == null)
                {
                    _activatedLicenseFeatures = Client.IsStandalone ? Client.GetStandaloneFeatures() : Client.GetNetworkFeatures();
                }

                // Filtered to the configured names; an exception while fetching gives null, which
                // IsLicenseActivated treats as not activated.
                return _activatedLicenseFeatures.Where(x => _featureNames.Contains(x.FeatureName));
            }
            catch
            {
                return null;
            }
        }

        protected void RefreshCheckedOutFeatureInfo()
        {
            if (_checkedOutFeature == null)
            {
                return;
            }

            if (_activatedLicenseFeatures == null)
            {
                _activatedLicenseFeatures = Client.IsStandalone ? Client.GetStandaloneFeatures() : Client.GetNetworkFeatures();
            }
            // Replaces the held feature with the fresh entry of the same name; if that name is no
            // longer listed, the field becomes null. Unlike GetAvailableLicenseFeatures, this
            // method does not catch client exceptions.
            _checkedOutFeature = _activatedLicenseFeatures.FirstOrDefault(x => _checkedOutFeature.FeatureName == x.FeatureName);
        }

        /// <summary>
        /// Licensing stops first, so Client is already null before the timer is stopped, and any
        /// tick in between returns early.
        /// </summary>
        public void Dispose()
        {
            StopLicensing();
            StopHeartBeat();
        }

        private void StopLicensing()
        {
            if (Client == null)
            {
                return;
            }

            // Checks the license back in before detaching, while the client is still connected.
            CheckIn();
            Client.ConnectionStatusChanged -= OnConnectionStatusChanged;
            Client.Disconnect();
            Client.Dispose();
            Client = null;
        }

        private void StopHeartBeat()
        {
            if (_timer == null)
            {
                return;
            }
            _timer.Enabled = false;
            _timer.Elapsed -= OnTimedEvent;
            _timer.Dispose();
        }

        /// <summary>
        /// Clears the stored message first, so a successful action leaves it empty; a thrown
        /// exception is formatted into the message and gives false.
        /// </summary>
        private bool TryAction(Action action)
        {
            _errorMessage = string.Empty;
            var result = false;
            try
            {
                action();
                result = true;
            }
            catch (Exception ex)
            {
                _errorMessage = string.Format(Licensing.Properties.Resources.UnhandledExceptionMessageFormat, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Works only for a network checkout of an activated, unexpired feature. The day count must
        /// lie between 1 and the feature's CommuterTimeLengthInDays and must end no later than the
        /// expiry date. Otherwise the message shows the earlier of the expiry date and now plus the
        /// days; for example, a 7-day request with expiry 3 days away shows the expiry date.
        /// </summary>
        protected bool CheckOutCommuter(int days)
        {
            if (_isCommuterCheckedOut)
            {
                return true;
            }

            if (!IsLicenseActivated() || IsLicenseExpired() || IsStandalone() || _checkedOutFeature == null)
            {
                return false;
            }

            var featureInfo = _checkedOutFeature;
            var featureExpireDate = Convert.ToDateTime(featureInfo.ExpiryDate);
            var compareDate = DateTime.Now.AddDays(days);
            var dateToDisplay = (featureExpireDate > compareDate ? compareDate : featureExpireDate);
            if (days < 1 || days > featureInfo.CommuterTimeLengthInDays || compareDate > featureExpireDate)
            {
                _errorMessage = string.Format(Licensing.Properties.Resources.InvalidCommuterCheckOutDays, dateToDisplay.ToShortDateString());
                return false;
            }

            Client.CheckOutCommuterLicense(featureInfo.FeatureName, _featureVersion, days);
            _isCommuterCheckedOut = true;

            return _isCommuterCheckedOut;
        }

        /// <summary>
        /// Returns the network commuter license only when one is flagged and the client is not
        /// standalone.
        /// </summary>
        protected void CheckInCommuter()
        {
            if (!IsCommuterCheckedOut() || Client.IsStandalone || _checkedOutFeature == null)
            {
                return;
            }

            Client.CheckInCommuterLicense(_checkedOutFeature.FeatureName, _featureVersion);
            _isCommuterCheckedOut = false;
        }

        public string GetLicenseInfoString()
        {
            if (!IsLicenseActivated() || _checkedOutFeature == null)
            {
                return Licensing.Properties.Resources.NotAvailable;
            }

            RefreshCheckedOutFeatureInfo();

            var featureInfo = _checkedOutFeature;

            // License type: a standalone client shows Commuter when commuter info is available and
            // Standalone otherwise, and a network client shows Network. The type is followed by
            // the seats in use, the total seats and the plural suffix.
            return string.Format(Licensing.Properties.Resources.LisenceTypeFormat,
                    Client.IsStandalone ? IsCommuterLicense() ? Licensing.Properties.Resources.Commuter : Licensing.Properties.Resources.Standalone : Licensing.Properties.Resources.Network,
                    featureInfo.NumberOfSeatsInUse,
                    featureInfo.NumberOfSeats,
                    ToPlural(featureInfo.NumberOfSeats));
        }

        public string GetLicenseNameVersionString()
        {
            if (!IsLicenseActivated() || _checkedOutFeature == null)
            {
                return Licensing.Properties.Resources.NotAvailable;
            }

            RefreshCheckedOutFeatureInfo();

            var featureInfo = _checkedOutFeature;

            return string.Format(Licensing.Properties.Resources.LicenseNameVersion,
                featureInfo.FeatureName,
                featureInfo.FeatureVersion);
        }

        public string GetLicenseExpirationString()
        {
            if (!IsLicenseActivated() || _checkedOutFeature == null)
            {
                return Licensing.Properties.Resources.NotAvailable;
            }

            RefreshCheckedOutFeatureInfo();

            // Returns the stored text as it is, which can be the "No expiry date" marker rather
            // than a date.
            return _checkedOutFeature.ExpiryDate;
        }

		/// <summary>
		/// The checks run in order: a license that is not activated or is expired gives false even
		/// when a commuter checkout exists.
		/// </summary>
		public bool CanCheckOutInCommuter()
		{

		  if (!IsLicenseActivated() || IsLicenseExpired())
			{
				return false;
			}
			
			if (IsCommuterCheckedOut())
			{
			  return true;
			}

			if (_checkedOutFeature == null)
			{
			  return false;
			}

			// Asks the client for live counts rather than using the cache; for example, 2 of 3
			// commuters gives true and 3 of 3 gives false.
			var featureInfo = Client.GetFeatureInfo(_checkedOutFeature.FeatureName, _featureVersion);
			return featureInfo.NumberOfCommuters < featureInfo.MaxNumberOfCommuters;
		  }

        public string GetAppName()
        {
            return _appName;
        }

        /// <summary>
        /// Returns an empty string, not null, when no feature is held.
        /// </summary>
        public string GetCheckedOutFeatureName()
        {
            if (_checkedOutFeature != null)
                return _checkedOutFeature.FeatureName;

            return "";
        }

        public string GetCheckedOutFeatureVersion()
        {
            if (_checkedOutFeature != null)
                return _checkedOutFeature.FeatureVersion;

            return "";
        }

        public int GetLicenseServerPort()
        {
            return _licensingServerPort;
        }

        /// <summary>
        /// Creates the timer at most once; later calls keep the existing timer.
        /// </summary>
        private void StartHeartBeat()
        {
            if (_timer != null)
                return;

            _timer = new System.Timers.Timer();
            _timer.Elapsed += OnTimedEvent;
            // KeyLifeTime is treated as seconds, and the tick comes 60 seconds early: 300 gives
            // (300 - 60) * 1000 = 240000 ms. Without a held feature, the fixed 240000 ms interval
            // is used.
            _timer.Interval = _checkedOutFeature != null ? ((_checkedOutFeature.KeyLifeTime - 60) * 1000) : Constants.NetworkTimerRefreshInterval;
            _timer.Enabled = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread, because the System.Timers.Timer has no synchronizing
        /// object, so HeartbeatEvent handlers run there too. The server's update result overwrites
        /// the checked-out flag.
        /// </summary>
        private void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            if (Client == null || _checkedOutFeature == null)
            {
                return;
            }
            var updateStatus = Client.CheckLastUpdateSuccess(_checkedOutFeature.FeatureName, _featureVersion);
            _isCheckedOut = updateStatus.SuccessfulUpdate;
            OnHeartbeatEvent(new HeartbeatEventArgs(_isCheckedOut, updateStatus.UpdateMessage));
        }

        private void OnHeartbeatEvent(HeartbeatEventArgs e)
        {
            if (HeartbeatEvent != null)
                HeartbeatEvent(this, e);
        }

        /// <summary>
        /// Returns false without setting a message when the client is not connected. Configured
        /// names are tried in order, and the first one that is present, unexpired, has a free seat
        /// and checks out successfully wins. Each failing name overwrites the message, so
        /// GetLastErrorMessage reports the last failure.
        /// </summary>
        private bool RequestLicense()
        {
            if (!Client.IsConnected)
            {
               return false;
            }

            ActivateLicense();
            if (!IsLicenseActivated())
            {
                _errorMessage = Licensing.Properties.Resources.NoRequiredLicense;
                return false;
            }

            foreach (var featureName in _featureNames)
            {
                if (_licenseFeatures.Any(x => x.FeatureName == featureName))
                {
                    var featureInfo = _licenseFeatures.FirstOrDefault(x => x.FeatureName == featureName);
                    if (IsLicenseExpired(featureInfo))
                    {
                        _errorMessage = string.Format(Licensing.Properties.Resources.ExpiredLicenseMessage, featureInfo.FeatureName);
                    }
                    else if (!IsSeatAvailable(featureInfo))
                    {
                        _errorMessage = Licensing.Properties.Resources.NoMoreSeatMessage;
                    }
                    else if (TryAction(() => CheckOut(featureInfo.FeatureName)))
                    {
                        // The held feature is set only after a successful checkout, and the
                        // message is cleared of earlier failures.
                        _checkedOutFeature = featureInfo;
                        _errorMessage = string.Empty;
                        if (_enableHearbeat)
                        {
                            StartHeartBeat();
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        private void ActivateLicense()
        {
            _licenseFeatures = GetAvailableLicenseFeatures();
        }
    }
}
