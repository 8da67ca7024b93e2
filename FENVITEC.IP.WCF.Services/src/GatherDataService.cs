/*
 * Implements the service contract: GatherData checks the target location, times one
 * DBConsumer.ReadIpDatabases call with a Stopwatch and prints its boolean outcome to the console;
 * ClearData deletes a file if present; GetString returns a fixed liveness message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using FENVITEC.IP.Database.Entities;
using FENVITEC.IP.Database.Entities.Consumer;

namespace FENVITEC.IP.WCF.Services
{
    public class GatherDataService : IGatherDataService
    {
        public bool GatherData(MetadataConnectionSettings connectionSettings, List<string> sources)
        {
            // A null settings object or a Location that is empty or whitespace is rejected before
            // any consumer is created.
            if (connectionSettings == null || string.IsNullOrWhiteSpace(connectionSettings.Location))
            {
                Console.WriteLine("Invalid connection");
                return false;
            }

            Console.WriteLine("Gathering data to connection " + connectionSettings.Location + "...");
            bool result = true;
            DBConsumer dbConsumer = new DBConsumer();
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            result = dbConsumer.ReadIpDatabases(sources, connectionSettings);
            stopwatch.Stop();

            if (result)
            {
                // The hh\:mm\:ss format drops whole days, so 1 minute 5 seconds prints 00:01:05,
                // but 25 hours prints 01:00:00.
                Console.WriteLine("Finished successfully in " + stopwatch.Elapsed.ToString(@"hh\:mm\:ss"));
            }
            else
            {
                Console.WriteLine("Finished with errors.");
            }

            return result;
        }

        public void ClearData(string targetPath)
        {
            if (File.Exists(targetPath))
            {
                File.Delete(targetPath);
            }
        }

        public string GetString()
        {
            return "hello, the service is alive";
        }
    }
}
