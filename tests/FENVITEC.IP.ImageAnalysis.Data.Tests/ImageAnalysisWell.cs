/*
 * Builds a throwaway file-based database that holds one well, "W-1", with a "MAIN" curve set
 * running from 1000 to 1010 at a 0.5 step. Before that, it registers a profile path and three
 * service implementations, named by type string, into the process-wide services instance. Each
 * instance gets its own random folder. The profile folder is shared by every instance in the run
 * and is removed when the domain unloads or the process exits. SaveAndReopen swaps Database and
 * Well for freshly loaded ones from the same folder. Dispose closes the database and deletes the
 * folder, so callers wrap an instance in a using block.
 */
using System;
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.Services.Interfaces.Internal;

namespace FENVITEC.IP.ImageAnalysis.Data.Tests
{
    /// <summary>
    /// A folder database with one well, and the services the program's image-analysis package
    /// registers.
    /// </summary>
    public sealed class ImageAnalysisWell : IDisposable
    {
        // One profile folder for the run, as the program keeps the user's: the palette templates
        // made in it on first use stay there until the run ends.
        private static readonly string Profile = NewProfile();

        /// <summary>
        /// A random name per instance keeps successive tests from seeing each other's database; the
        /// database itself lives in a "db" subfolder of this path.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ia-" + Guid.NewGuid().ToString("N"));
        private readonly FenleVexAPI api = new FenleVexAPI();

        public ImageAnalysisWell()
        {
            // NewProfile only chooses the path, so the folder is created here on each
            // construction; CreateDirectory does nothing when it already exists.
            Directory.CreateDirectory(Profile);
            var services = FENVITEC.IP.Services.Services.Instance;
            // These registrations go into a singleton shared by every test class, and they are
            // repeated on each construction.
            services.AddService<IFilePath>(new FilePath(Profile));
            services.AddService(new ServiceInfo(typeof(IConfigSettingsService), "FENVITEC.IP.Services.ConfigSettingsService, FENVITEC.IP.Services"));
            services.AddService(new ServiceInfo(typeof(IImagePickSetService), "FENVITEC.IP.ImageAnalysis.Data.Integration.ImagePickSetService, FENVITEC.IP.ImageAnalysis.Data"));
            services.AddService(new ServiceInfo(typeof(ITrueDipFixNotification), "FENVITEC.IP.ImageAnalysis.Data.Integration.TrueDipFixNotification, FENVITEC.IP.ImageAnalysis.Data"));

            var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
            string error;
            // CreateDatabase reports failure through its return value and an out message; throwing
            // here stops a test from running against a database that was never made.
            if (!connection.CreateDatabase(out error))
                throw new IOException(error);
            Database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            Database.Connect();
            Well = Database.NewWell("W-1");
            // Other tests read this range: the depth editor's limits are 1000 and 1010, and
            // fracture curve indices are counted in 0.5 steps from 1000.
            Well.NewCurveSet("MAIN", 1000, 1010, 0.5);
        }

        private static string NewProfile()
        {
            string profile = Path.Combine(Path.GetTempPath(), "ia-profile-" + Guid.NewGuid().ToString("N"));
            // The handler captures the local path; the Exists check lets it run harmlessly when
            // both events fire.
            EventHandler remove = delegate
            {
                if (Directory.Exists(profile))
                    Directory.Delete(profile, true);
            };
            // Subscribing to both events covers removal whether the domain unloads or the process
            // ends.
            AppDomain.CurrentDomain.DomainUnload += remove;
            AppDomain.CurrentDomain.ProcessExit += remove;
            return profile;
        }

        public IDatabase Database { get; private set; }

        public IWell Well { get; private set; }

        /// <summary>Saves the well, closes the database and opens it again with the well loaded.</summary>
        public IWell SaveAndReopen()
        {
            // The number is read before closing because the current Well belongs to the database
            // about to be closed.
            int number = Well.DatabaseNumber;
            Database.SaveWells(new[] { Well });
            Database.Close(false);
            // The database is reopened from the folder path rather than through a new connection,
            // and the new object replaces Database so later calls use it.
            Database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(Path.Combine(folder, "db"));
            Database.Connect();
            Well = Database.LoadWell(number);
            return Well;
        }

        public void Dispose()
        {
            // Closing first means the database is done with its files before the folder is removed
            // recursively.
            Database.Close(false);
            Directory.Delete(folder, true);
        }
    }
}
