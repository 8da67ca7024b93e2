/*
 * Runs LicensingFacade against a license server on localhost that does not grant the required
 * feature. The first test checks that checkout, status, license info and check-in all report the
 * refusal, and that the error text is kept. A small subclass exposes the protected expiry check,
 * so the date rule can be tested without a server. Both tests build the facade from the same
 * Parameters.
 */
using System;
using GARRALIN.Kingdom.Licensing;
using LicenseClient;
using Xunit;

namespace GARRALIN.Kingdom.Licensing.Tests
{
    public class LicensingFacadeTests
    {
        /// <summary>
        /// Takes the application name, feature list and feature version from Constants, with the
        /// heartbeat switched on.
        /// </summary>
        private static LicensingParameter Parameters()
        {
            return new LicensingParameter
            {
                AppName = Constants.AppName,
                FeatureNames = Constants.FeatureNameList,
                FeatureVersion = Constants.FeatureVersion,
                EnableHeartbeat = true
            };
        }

        [Fact]
        public void CheckOut_WithNoLicenceFeature_IsRefusedWithTheReason()
        {
            using (var facade = new LicensingFacade(Parameters()))
            {
                // The assertions below expect this server not to grant the features.
                facade.SaveAndReconnectLicenseServer("localhost");

                Assert.False(facade.CheckOut());
                Assert.False(facade.IsCheckedOut());
                Assert.False(facade.IsLicenseActivated());
                Assert.Equal("You do not have a required license features.", facade.GetLastErrorMessage());
                // With nothing checked out there is no license to describe.
                Assert.Equal("N/A", facade.GetLicenseInfoString());
                Assert.False(facade.CheckIn());
            }
        }

        /// <summary>The expiry rule that checkouts rest on, reached through the facade's own protected check.</summary>
        private class ExpiryFacade : LicensingFacade
        {
            public ExpiryFacade() : base(Parameters())
            {
            }

            public bool Expired(string expiryDate)
            {
                // Wraps the date in a FeatureInfo so the protected check can be called with it.
                return IsLicenseExpired(new FeatureInfo { FeatureName = "Geology", ExpiryDate = expiryDate });
            }
        }

        [Fact]
        public void IsLicenseExpired_KeepsTheExpiryDayAndNeverExpiresWithoutADate()
        {
            using (var facade = new ExpiryFacade())
            {
                // A feature without a date never expires; the expiry day itself still counts as
                // valid, and only a date before today is expired.
                Assert.False(facade.Expired("No expiry date"));
                Assert.False(facade.Expired(DateTime.Today.ToString()));
                Assert.True(facade.Expired(DateTime.Today.AddDays(-1).ToString()));
            }
        }
    }
}
