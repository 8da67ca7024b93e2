using System;
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using Xunit;

// The charts share the program's one service container and its open database.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENVITEC.IP.Charting.Tests
{
    /// <summary>
    /// A folder-based well database with one well, made for each test: depths 1000 to 1009 every
    /// metre, a dip azimuth curve AZI (its last sample -999, the plots' null), a gamma ray GR, an
    /// array curve ARR of four columns (column x holds depth - 1000 + x), three ternary components
    /// A, B and C, and a zone set of two zones.
    /// The charting package is loaded from the System folder as the program loads it.
    /// </summary>
    public class TestWell : IDisposable
    {
        public static readonly double[] Azimuths = { 5, 15, 95, 100, 185, 190, 195, 275, 355, -999 };

        private readonly string folder = Path.Combine(Path.GetTempPath(), "032-" + Guid.NewGuid().ToString("N"));
        private readonly FenleVexAPI api = new FenleVexAPI();

        public IDatabase Database { get; private set; }
        public IWell Well { get; private set; }
        public ICurve Azimuth { get; private set; }
        public ICurve Gamma { get; private set; }
        public ICurve Array { get; private set; }
        public ICurve A { get; private set; }
        public ICurve B { get; private set; }
        public ICurve C { get; private set; }
        public IZoneSet Zones { get; private set; }

        /// <summary>The profile folder (palettes, saved settings).</summary>
        public string Profile { get; private set; }

        public TestWell()
        {
            Profile = Directory.CreateDirectory(Path.Combine(folder, "profile")).FullName;
            new PackageManager().Initialize(AppDomain.CurrentDomain.BaseDirectory, Profile);
            // The program's own package (013's IP.package) registers the settings service.
            if (!FENVITEC.IP.Services.Services.Instance.ContainsService<IConfigSettingsService>())
                FENVITEC.IP.Services.Services.Instance.AddService(WellKnownServices.ConfigSettingsService);

            var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
            string error;
            Assert.True(connection.CreateDatabase(out error), error);
            Database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            Assert.True(Database.Connect());
            Well = Database.NewWell("W-1");
            var set = Well.NewCurveSet("MAIN", 1000, 1009, 1);
            Azimuth = set.NewCurve("AZI");
            Azimuth.Units = "deg";
            Gamma = set.NewCurve("GR");
            Gamma.Units = "API";
            A = set.NewCurve("A");
            B = set.NewCurve("B");
            C = set.NewCurve("C");
            Array = set.NewArrayCurve("ARR", 4, 1, false);
            for (int i = 0; i < set.NumberOfDepthSamples; i++)
            {
                Azimuth.SetValue(Azimuths[i], i);
                Gamma.SetValue(10 * i, i);
                A.SetValue(i < 5 ? 60 : 20, i);
                B.SetValue(i < 5 ? 30 : 20, i);
                C.SetValue(i < 5 ? 10 : 60, i);
            }
            var iterator = Well.GetCurveDataIterator();
            iterator.Add(Array);
            iterator.SetReferenceCurveSet(set);
            while (iterator.MoveNext())
            {
                for (int x = 1; x <= 4; x++)
                    iterator.ArrayValueByCurve[Array, x, 1] = iterator.Depth - 1000 + x;
            }
            Zones = Well.ZoneSetManager.CreateZoneSet("Tops", ZoneSet.DepthZone);
            Zones.AddZone(1000, 1005, "Upper");
            Zones.AddZone(1005, 1009, "Lower");
        }

        public void Dispose()
        {
            Database.Close(false);
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
