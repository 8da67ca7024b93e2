/*
 * Tests the service that copies well data from IP databases into a SQL Server Compact metadata
 * database. SettingsBehindProtection builds its connection string with the no-password variant.
 * MakeIpDatabase writes a file database holding one well with a curve, log attributes and a zone
 * set. The first test gathers two such databases by calling the service directly and reads the
 * result back through MetadataContext. The second hosts the service over basic HTTP on a free
 * loopback port and calls it through a client channel on a separate thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using FENVITEC.IP.API;
using FENVITEC.IP.Database.Entities;
using Xunit;

namespace FENVITEC.IP.WCF.Services.Tests
{
    /// <summary>
    /// The SQL Server Compact settings from behind the protection check: the test begins where
    /// the password would have been found, on a file that has none. No key is made.
    /// </summary>
    class SettingsBehindProtection : SqlCeConnectionSettings
    {
        public override string CreateConnectionString()
        {
            return CreateConnectionStringNoPassword();
        }
    }

    public class GatherDataServiceTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "gather-" + Guid.NewGuid().ToString("N"));

        public GatherDataServiceTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>An IP database with one well: a curve set, log attributes and a parameter set of two zones.</summary>
        private string MakeIpDatabase(string name, string wellName)
        {
            string path = Path.Combine(folder, name);
            var api = new FenleVexAPI();
            var connection = api.GetService<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(path);
            string error;
            Assert.True(connection.CreateDatabase(out error), error);
            IDatabase database = api.GetService<IDatabaseFactory>().CreateDatabase(connection);
            database.Connect();
            IWell well = database.NewWell(wellName);
            well.WellAttribute["UWI"] = "UWI-" + wellName;
            well.LogAttribute["Logging date", 1] = "2020-05-01";
            well.LogAttribute["Logging engineer", 1] = " ";
            // The range 1000 to 1010 in steps of 0.5 gives 21 samples, valued 40 to 60, which
            // matches the curve count and maximum checked later.
            ICurve gr = well.NewCurveSet("Main", 1000, 1010, 0.5).NewCurve("GR");
            gr.Units = "gAPI";
            for (int i = 0; i < gr.NumberOfValues; i++)
                gr.SetValue(40 + i, i);
            IZoneSet zones = well.ZoneSetManager.CreateZoneSet("Porosity", API.ZoneSet.ImageAnalysis);
            zones.AddAttribute("PHI");
            zones.AddZone(1000, 1004, "Upper").set_Attribute("PHI", "0.25");
            // The blank zone name is expected back as "zone (unnamed)" in the metadata.
            zones.AddZone(1004, 1010, " ");
            database.SaveWells(new[] { well });
            database.Close(false);
            return path;
        }

        [Fact]
        public void GatheringCopiesTheWellsOfEveryIpDatabaseIntoTheMetadataDatabase()
        {
            var sources = new List<string> { MakeIpDatabase("North", "N-1"), MakeIpDatabase("South", "S-1") };
            var settings = new SettingsBehindProtection { Location = Path.Combine(folder, "metadata.sdf") };

            Assert.True(new GatherDataService().GatherData(settings, sources));

            using (var metadata = MetadataContext.CreateMetadataContext(settings, false))
            {
                // ToArray runs the query before Path.GetFileName is applied, so the file names are
                // taken in memory and not inside the database query.
                Assert.Equal(new[] { "North", "South" }, metadata.IpDatabases.OrderBy(d => d.IpDatabaseID).Select(d => d.Location).ToArray().Select(Path.GetFileName));
                var well = metadata.Wells.Single(w => w.Name == "S-1");
                Assert.Equal("UWI-S-1", well.UWI);
                // S-1 comes from the second source listed, and its database gets ID 2.
                Assert.Equal(2, well.IpDatabaseID);
                var curve = metadata.Curves.Single(c => c.CurveSet.WellID == well.WellID);
                Assert.Equal(new object[] { "GR", "gAPI", 21, 60.0 }, new object[] { curve.Name, curve.Units, curve.NumberOfValues, curve.MaxVal });
                var run = metadata.LogRuns.Single(r => r.WellID == well.WellID);
                // Only the logging date is found for run 1; the blank engineer value does not
                // appear as a log run.
                Assert.Equal(new object[] { 1, "Logging date", "2020-05-01" }, new object[] { run.RunNumber, run.Name, run.Value });
                Assert.Equal(new[] { "Upper", "zone (unnamed)" }, metadata.Zones.Where(z => z.ZoneSet.WellID == well.WellID).OrderBy(z => z.TopDepth).Select(z => z.ZoneName).ToArray());
                var parameter = metadata.Parameters.Single(p => p.Zone.ZoneSet.WellID == well.WellID && p.Zone.ZoneName == "Upper");
                Assert.Equal(new object[] { "PHI", 0.25f }, new object[] { parameter.Name, (float)parameter.NumericValue });
                // Each well has one zone set and one curve set, so the two wells give 2 + 2 = 4.
                Assert.Equal(4, metadata.ZoneSets.Count() + metadata.CurveSets.Count());
            }
        }

        [Fact]
        public void TheHostedServiceAnswersItsClientAndClearsTheMetadataFile()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Binding to port 0 lets the system pick a free port. The listener is stopped to
            // release that port for the service host.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var address = new Uri("http://127.0.0.1:" + port + "/zenmeza/services/GatherDataService");
            // Mono's WCF leaves a completed transaction scope on the thread that opens a host or a
            // client, where a later test's SQLite connection would find it: they run on a thread of
            // their own.
            Exception failure = null;
            var caller = new System.Threading.Thread(() =>
            {
                var host = new ServiceHost(typeof(GatherDataService), address);
                host.Open();
                try
                {
                    var factory = new ChannelFactory<IGatherDataService>(new BasicHttpBinding(), new EndpointAddress(address));
                    IGatherDataService client = factory.CreateChannel();
                    string target = Path.Combine(folder, "metadata.sdf");
                    // An empty file stands in for an existing metadata file, which ClearData must
                    // delete.
                    File.WriteAllText(target, "");

                    Assert.Equal("hello, the service is alive", client.GetString());
                    client.ClearData(target);
                    Assert.False(File.Exists(target));
                    // With null settings and no sources, GatherData reports failure by returning
                    // false.
                    Assert.False(client.GatherData(null, new List<string>()));
                    factory.Close();
                }
                catch (Exception e)
                {
                    // The exception is kept rather than left unhandled on this thread, where it
                    // would not fail the test. It is rethrown after Join.
                    failure = e;
                }
                // The host is closed whether the calls succeeded or failed.
                host.Close();
            });
            caller.Start();
            caller.Join();
            if (failure != null)
                throw failure;
        }
    }
}
