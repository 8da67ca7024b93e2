using System;
using System.Runtime.InteropServices;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.API
{
    /// <summary>
    /// The entry point of the application's API, also published to COM as "FenleVex.Api". Making
    /// one registers the kernel's services (events, the well database, the log and the package
    /// manager) in the application's service container, where they stay for the life of the
    /// process; every FenleVexAPI hands out the same services.
    /// </summary>
    [ComVisible(true)]
    [ProgId("FenleVex.Api")]
    public class FenleVexAPI
    {
        private static readonly ServiceInfo[] KernelServices =
        {
            WellKnownServices.EventAggregator,
            WellKnownServices.DatabaseConnectionFactory,
            WellKnownServices.DatabaseFactory,
            WellKnownServices.Logger,
            WellKnownServices.PackageManager,
            WellKnownServices.PlotFactory,
            WellKnownServices.LogPlotManager
        };

        public FenleVexAPI()
        {
            var services = FENVITEC.IP.Services.Services.Instance;
            lock (KernelServices)
            {
                foreach (var serviceInfo in KernelServices)
                {
                    if (services.GetService(serviceInfo.ServiceType) == null)
                        services.AddService(serviceInfo);
                }
            }
        }

        /// <summary>
        /// As FenleVexAPI(), for a caller that hosts the API itself: path is the session's working
        /// folder, and the packages of the System folder beside this assembly are loaded, as
        /// the program does at its start.
        /// </summary>
        public FenleVexAPI(string path)
            : this()
        {
            GetServiceThrowIfMissing<FENVITEC.IP.Services.Interfaces.PackageManager.IPackageManager>()
                .Initialize(System.IO.Path.GetDirectoryName(typeof(FenleVexAPI).Assembly.Location), path);
        }

        /// <summary>Ends the session: the open database closes, its wells unsaved, and the packages leave.</summary>
        public void Exit()
        {
            var databases = GetService<IDatabaseFactory>();
            var database = databases == null ? null : databases.GetConnectedDatabase();
            if (database != null)
                database.Close(false);
            var packageManager = GetService<FENVITEC.IP.Services.Interfaces.PackageManager.IPackageManager>();
            if (packageManager != null)
                packageManager.Dispose();
        }

        public T GetService<T>()
        {
            return FENVITEC.IP.Services.Services.Instance.GetService<T>();
        }

        public T GetServiceThrowIfMissing<T>()
        {
            return FENVITEC.IP.Services.Services.Instance.GetServiceThrowIfMissing<T>();
        }

        /// <summary>
        /// The service registered under the interface named "Namespace.Type, Assembly" (for COM
        /// callers), or null.
        /// </summary>
        public object GetService(string name)
        {
            Type serviceType = Type.GetType(name, false);
            return serviceType == null ? null : FENVITEC.IP.Services.Services.Instance.GetService(serviceType);
        }
    }
}
