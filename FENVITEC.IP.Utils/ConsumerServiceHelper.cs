using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace FENVITEC.IP.Utils
{
    /// <summary>
    /// Starts and stops the program that hosts the GatherData service
    /// (FENVITEC.IP.Database.Entities.GatherDataServiceHost.exe beside the program), which
    /// listens on port 27361 of this machine.
    /// </summary>
    public class ConsumerServiceHelper
    {
        public const string HostProgram = "FENVITEC.IP.Database.Entities.GatherDataServiceHost.exe";
        public const int Port = 27361;

        private static Process host;

        /// <summary>True when the service's port on this machine takes a connection.</summary>
        public bool IsServiceRunning()
        {
            try
            {
                using (var client = new TcpClient())
                {
                    return client.ConnectAsync("localhost", Port).Wait(1000) && client.Connected;
                }
            }
            catch (AggregateException)
            {
                return false;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>Starts the host program and waits up to ten seconds for the service to listen.</summary>
        public void StartServiceHost()
        {
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HostProgram);
            if (!File.Exists(program))
                return;
            host = Process.Start(new ProcessStartInfo(program) { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
            for (int i = 0; i < 20 && !host.HasExited && !IsServiceRunning(); i++)
                Thread.Sleep(500);
        }

        /// <summary>Ends the host program that StartServiceHost started, when it still runs.</summary>
        public void CloseServiceHost()
        {
            if (host != null && !host.HasExited)
                host.Kill();
            host = null;
        }
    }
}
