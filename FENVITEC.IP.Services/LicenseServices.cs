using System;
using System.Diagnostics;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.Services
{
    /// <summary>
    /// Checks the program's licences out of the licence server named by the LicenseServer setting,
    /// through the licensing library (GeneratorLib), for this user and machine.
    /// </summary>
    public static class LicenseServices
    {
        /// <summary>The program's product at the licence server (IP).</summary>
        private const int ProductIP = 2;

        /// <summary>True when the licence of type T is checked out; showMessage tells the user when it is not.</summary>
        public static bool CheckOut<T>(bool showMessage) where T : ILicense
        {
            var settings = Services.Instance.GetService<IConfigSettingsService>();
            string server = settings == null ? null : settings.ReadSetting("LicenseServer");
            int result = GeneratorLib.Licensing.CheckOut(server ?? "", ProductIP, Environment.UserName, Environment.MachineName);
            if (result != 0)
            {
                string message = "No " + typeof(T).Name + " licence is available (error " + result + ").";
                Trace.TraceInformation(message);
                if (showMessage)
                    System.Windows.Forms.MessageBox.Show(message);
            }
            return result == 0;
        }
    }
}
