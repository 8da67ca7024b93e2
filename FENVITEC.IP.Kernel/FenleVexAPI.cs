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
            WellKnownServices.PackageManager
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
