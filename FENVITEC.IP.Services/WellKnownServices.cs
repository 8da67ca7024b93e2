/*
 * A fixed table of the services that come from the program's own assemblies. Each entry pairs an
 * interface with an implementation named as "Namespace.Type, Assembly". When an entry is passed to
 * Services.AddService(ServiceInfo), nothing is loaded at that point. The type is looked up and
 * created through its parameterless constructor only when its interface is first asked for.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.Services
{
    /// <summary>
    /// The services of the application's own assemblies, each named by its interface and by the
    /// implementation type and assembly that provide it.
    /// </summary>
    public static class WellKnownServices
    {
        public static readonly ServiceInfo EventAggregator =
            new ServiceInfo(typeof(IEventAggregator), "FENVITEC.IP.Services.EventAggregator, FENVITEC.IP.Services");

        /// <summary>
        /// The implementation lives in FENVITEC.IP.Kernel. A misspelt type or assembly name is not
        /// caught when the entry is registered. It fails only at the first GetService, where
        /// Type.GetType(..., true) throws.
        /// </summary>
        public static readonly ServiceInfo DatabaseConnectionFactory =
            new ServiceInfo(typeof(IDatabaseConnectionFactory), "FENVITEC.IP.Kernel.Database.DatabaseConnectionFactory, FENVITEC.IP.Kernel");

        public static readonly ServiceInfo DatabaseFactory =
            new ServiceInfo(typeof(IDatabaseFactory), "FENVITEC.IP.Kernel.Database.DatabaseFactory, FENVITEC.IP.Kernel");

        public static readonly ServiceInfo ConfigSettingsService =
            new ServiceInfo(typeof(IConfigSettingsService), "FENVITEC.IP.Services.ConfigSettingsService, FENVITEC.IP.Services");

        public static readonly ServiceInfo Logger =
            new ServiceInfo(typeof(Interfaces.Logging.ILogger), "FENVITEC.IP.Services.Logger, FENVITEC.IP.Services");

        public static readonly ServiceInfo PlotFactory =
            new ServiceInfo(typeof(FENVITEC.IP.API.UI.LogPlot.IPlotFactory), "FENVITEC.IP.Kernel.LogPlot.PlotFactory, FENVITEC.IP.Kernel");

        public static readonly ServiceInfo LogPlotManager =
            new ServiceInfo(typeof(Interfaces.LogPlot.ILogPlotManager), "FENVITEC.IP.Kernel.LogPlot.LogPlotManager, FENVITEC.IP.Kernel");

        /// <summary>
        /// A later AddService under the same interface replaces any of these entries, whether the
        /// entry is still pending or already made.
        /// </summary>
        public static readonly ServiceInfo PackageManager =
            new ServiceInfo(typeof(Interfaces.PackageManager.IPackageManager), "FENVITEC.IP.Services.PackageManager, FENVITEC.IP.Services");
    }
}
