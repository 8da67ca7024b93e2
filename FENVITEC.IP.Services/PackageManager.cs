using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services.Interfaces.PackageManager;

namespace FENVITEC.IP.Services
{
    /// <summary>
    /// Reads the package files (*.package) in the System folder beside the program, in name order.
    /// Each is a &lt;package&gt; element whose &lt;service interface="Type, Assembly"
    /// implementation="Type, Assembly"/&gt; entries are registered in the service container (made
    /// on first use, a later entry replacing an earlier one) and whose &lt;module name= caption=
    /// form= entryMethod= execution=/&gt; entries are the screens it adds to the main window. A
    /// package that cannot be read is left out and logged; the others load.
    /// </summary>
    public class PackageManager : IPackageManager
    {
        public const string SystemFolderName = "System";
        public const string PackageFilePattern = "*.package";

        private readonly List<PackageModule> modules = new List<PackageModule>();
        private bool uiReady;

        public void Initialize(string exeFolder, string workingFolder)
        {
            var services = Services.Instance;
            services.AddService<IFilePath>(new FilePath(workingFolder));

            var systemFolder = Path.Combine(exeFolder, SystemFolderName);
            if (!Directory.Exists(systemFolder))
                return;
            foreach (var packageFile in Directory.GetFiles(systemFolder, PackageFilePattern).OrderBy(file => file, StringComparer.OrdinalIgnoreCase))
            {
                try
                {
                    LoadPackage(XDocument.Load(packageFile).Root, services);
                }
                catch (Exception ex)
                {
                    Trace.TraceError("Package {0} not loaded: {1}", packageFile, ex.Message);
                }
            }
        }

        private void LoadPackage(XElement package, Services services)
        {
            // Every type is checked before anything of the package is registered.
            var packageServices = package.Elements("service")
                .Select(service => new ServiceInfo(Type.GetType((string)service.Attribute("interface"), true),
                                                   (string)service.Attribute("implementation")))
                .ToList();
            foreach (var serviceInfo in packageServices)
                services.AddService(serviceInfo);
            modules.AddRange(package.Elements("module").Select(module => new PackageModule(
                (string)module.Attribute("name"), (string)module.Attribute("caption"), (string)module.Attribute("form"),
                (string)module.Attribute("entryMethod"), (string)module.Attribute("execution") ?? "Show")));
        }

        public void UIReady()
        {
            uiReady = true;
            Trace.WriteLine("UI ready: " + modules.Count + " package modules", "PackageManager");
        }

        public IEnumerable<PackageModule> Modules
        {
            get { return uiReady ? modules.ToArray() : new PackageModule[0]; }
        }

        /// <summary>The packages leave the program: their modules are no longer offered.</summary>
        public void Dispose()
        {
            uiReady = false;
            modules.Clear();
        }
    }
}
