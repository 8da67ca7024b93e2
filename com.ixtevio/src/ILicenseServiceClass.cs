/*
 * Checks license features out and back in for a named user. The two calls form a pair, so each
 * checkout should be matched by a check-in with the same user name and feature.
 */
namespace com.ixtevio
{

using System;

[System.ComponentModel.Description("The LicenseService class is a thread safe class that manages IxteVio (web) service license handling.")]
public interface ILicenseServiceClass
{
	/// <summary>
	/// Failure is signalled by an exception rather than a return value, so a caller that gets past
	/// this call holds the feature.
	/// </summary>
	[System.ComponentModel.Description("Check out a license feature for a license managed by the IxteVio license daemon.\n@param userName the identity of the user that the check out is to be associated with\n@param featureName the name of the feature to check out\n@throws Exception if the feature could not be checked out\n")]
		void checkOutLicense(string userName, string featureLicense);
	[System.ComponentModel.Description("Check in a license that was previously checked out using this interface's checkOutLicense\noperation.\n @param userName the identity of the user that checked out the license\n@param featureName the name of the feature to check in\n")]
		void checkInLicense(string userName, string featureLicense);
}
}
