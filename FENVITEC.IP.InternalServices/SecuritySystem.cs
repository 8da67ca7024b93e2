using FENVITEC.IP.API;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.InternalServices.Licensing
{
    /// <summary>The licence of the Kingdom Connector (the Kingdom import and export wizards).</summary>
    public class TKingdomConnectorLicense : ILicense
    {
    }

    /// <summary>Grants the program's licences.</summary>
    public interface ISecuritySystem
    {
        /// <summary>True when the licence of type T is checked out; showMessage tells the user when it is not.</summary>
        bool Checkout<T>(bool showMessage) where T : ILicense;
    }

    /// <summary>The security system that the program runs under: the licence server.</summary>
    public static class SecuritySystemManager
    {
        private static readonly ISecuritySystem licenceServer = new LicenceServerSecuritySystem();

        public static ISecuritySystem ActiveSecuritySystem
        {
            get { return licenceServer; }
        }

        /// <summary>Checks licences out of the licence server that the LicenseServer setting names.</summary>
        private class LicenceServerSecuritySystem : ISecuritySystem
        {
            public bool Checkout<T>(bool showMessage) where T : ILicense
            {
                return LicenseServices.CheckOut<T>(showMessage);
            }
        }
    }
}
