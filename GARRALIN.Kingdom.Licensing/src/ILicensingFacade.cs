using System;

namespace GARRALIN.Kingdom.Licensing
{
    /// <summary>
    /// Basic licensing interface. Should be used to communicate with License Client.
    /// </summary>
    public interface ILicensingFacade : IDisposable
    {
        /// <summary>
        /// Raised when network server status is changed.
        /// </summary>
        event EventHandler<HeartbeatEventArgs> HeartbeatEvent;
        /// <summary>
        /// Saves the ApplicationContactServer and reactivates standalone. 
		/// If an argument is an empty string it will only reactivate stand alone
        /// </summary>
        /// <param name="appLicenseServer">A name of the new Server IP address to contact.</param>
		void SaveAndReconnectLicenseServer(string appLicenseServer);
        /// <summary>
        /// Checks out a license from either a network or standalone server.
        /// </summary>
        /// <returns>Indicates if a license is checked out.</returns>
        bool CheckOut();
        /// <summary>
        /// Check in a license.
        /// </summary>
        /// <returns>Inidcates if a license is checked in.</returns>
        bool CheckIn();
        /// <summary>
        /// Indicates if a license is activated.
        /// </summary>
        /// <returns>True is a license is activated.</returns>
        bool IsLicenseActivated();
        /// <summary>
        /// Gets the network server status.
        /// </summary>
        bool IsCheckedOut();
		/// <summary>
		/// True after a commuter checkout or when the checked-out standalone license has commuter
		/// info.
		/// </summary>
		bool IsCommuterCheckedOut();
        /// <summary>
        /// Gets a boolean to indicate if we're running from a standalone server.
        /// </summary>
        bool IsStandalone();
        /// <summary>
        /// False when nothing is checked out; "No expiry date" never counts as expired.
        /// </summary>
        bool IsLicenseExpired();

		/// <summary>
		/// True when a commuter license is already held, or when the server still has fewer
		/// commuters than the maximum. False when the license is unactivated or expired.
		/// </summary>
		bool CanCheckOutInCommuter();
		string GetCommuterInfoString();
		/// <summary>
		/// Empty after a successful licensing action; otherwise the message from the last failure.
		/// </summary>
		string GetLastErrorMessage();
		string GetLicenseInfoString();
		string GetLicenseNameVersionString();
		string GetLicenseExpirationString();
        string GetAppName();
        string GetCheckedOutFeatureName();
        string GetCheckedOutFeatureVersion();
        int GetLicenseServerPort();
    }
}
