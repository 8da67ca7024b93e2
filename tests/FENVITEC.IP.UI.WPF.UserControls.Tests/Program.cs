using System;
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using Xunit;

// The tests share the program's one service container and open database.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENVITEC.IP.UI.WPF.UserControls.Tests
{
    /// <summary>
    /// The program as the screens find it: the kernel's services, the part's package file read by
    /// the package manager (profile folder: a temporary one), the user's settings there, and an
    /// open file-based database.
    /// </summary>
    public abstract class Program : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "wpf066-" + Guid.NewGuid().ToString("N"));
        protected readonly FenleVexAPI Api = new FenleVexAPI();
        protected IDatabase Database;

        protected Program()
        {
            Directory.CreateDirectory(Folder);
            new PackageManager().Initialize(AppDomain.CurrentDomain.BaseDirectory, Folder);
            ServiceContainer.Instance.AddService<IConfigSettingsService>(new ConfigSettingsService(Folder, Folder));
        }

        /// <summary>A new IP database in the folder, connected, holding wells of those names.</summary>
        protected IDatabase OpenDatabase(string name, params string[] wellNames)
        {
            var connection = Api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(Folder, name));
            string error;
            Assert.True(connection.CreateDatabase(out error), error);
            var database = Api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            Assert.True(database.Connect());
            foreach (string wellName in wellNames)
            {
                IWell well = database.NewWell(wellName);
                well.NewCurveSet("Main", 1000, 1010, 0.5).NewCurve("GR");
                database.SaveWells(new[] { well });
            }
            Database = database;
            return database;
        }

        public virtual void Dispose()
        {
            if (Database != null)
                Database.Close(false);
            Directory.Delete(Folder, true);
        }
    }
}
