using System;
using System.Diagnostics;
using FENVITEC.IP.Services.Interfaces.Logging;

namespace FENVITEC.IP.Services
{
    /// <summary>
    /// The program's log, written to the trace listeners (the application configuration file adds
    /// a file listener where wanted) under the category "IP".
    /// </summary>
    public class Logger : ILogger
    {
        private const string Category = "IP";

        public void Startup()
        {
            Trace.WriteLine("Started by " + Environment.UserName + " on " + Environment.MachineName, Category);
        }

        public void Shutdown()
        {
            Trace.WriteLine("Shut down", Category);
            Trace.Flush();
        }

        public void LogException(Exception exception, string source, string details)
        {
            Trace.TraceError("{0}: {1}{2}", source, exception, details == null ? string.Empty : Environment.NewLine + details);
        }
    }
}
