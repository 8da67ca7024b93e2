using System;
using System.Diagnostics;
using System.Linq;
using FENVITEC.IP.Services.Interfaces.AutomatedCheckout;
using GeneratorLib;
using LicenceServerManager;

namespace FENVITEC.IP.Fenlevex.Services
{
    /// <summary>
    /// The automated licence checkout (-LicenseServer:server): asks the licence server named by the
    /// switch for an IP licence for this user and machine. The server's answer is traced and becomes
    /// the program's exit code (0 when the licence was checked out).
    /// </summary>
    public class AutomaticCheckout : IAutomaticCheckout
    {
        public void AttemptCheckout(string[] commandLineArguments)
        {
            var server = CommandLineParser.ParseOptions(commandLineArguments)
                                          .GetOptionValues(ProgramLoader.AutomatedLicensingSwitch)
                                          .FirstOrDefault(value => !string.IsNullOrWhiteSpace(value));
            if (server == null)
            {
                Trace.TraceError("Licence checkout: no licence server named; use -" + ProgramLoader.AutomatedLicensingSwitch + ":<server>.");
                Environment.ExitCode = 1;
                return;
            }

            var result = Licensing.CheckOut(server, (int)ServerProduct.Ip, Environment.UserName, Environment.MachineName);
            Trace.WriteLine(result == 0
                                ? "Licence checked out from " + server + "."
                                : "Licence checkout refused by " + server + ": error " + result + ".", "AutomaticCheckout");
            Environment.ExitCode = result;
        }
    }
}
