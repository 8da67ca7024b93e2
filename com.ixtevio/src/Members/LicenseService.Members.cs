// Operations of LicenseService: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class LicenseService
    {
        public static unsafe void checkOutLicense(string userName, string featureLicense)
        {
            Module1.galrinia_LicenseService_checkOutLicense(userName, featureLicense);
        }

        public static unsafe void checkInLicense(string userName, string featureLicense)
        {
            Module1.galrinia_LicenseService_checkInLicense(userName, featureLicense);
        }
    }
}
