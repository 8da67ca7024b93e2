// Service interfaces of the program's start-up, found in the service container by these types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace FENVITEC.IP.Services.Interfaces.Application
{
    /// <summary>The program's command line: switches with their values, and the root folder argument.</summary>
    public interface IParsedCommandLineArguments
    {
        IEnumerable<KeyValuePair<string, string>> GetOption(string optionName);

        IEnumerable<string> GetOptionValues(string optionName);

        IEnumerable<KeyValuePair<string, string>> GetOptionValueAsKeyValuePairs(string optionName);

        DirectoryInfo GetRootCommandArgumentAsDirectoryInfo();

        bool OptionExists(string optionName);
    }

    /// <summary>Takes the commands a second copy of the program hands to the running one.</summary>
    public interface ISingleInstanceCommands
    {
        void Send(string command, string argument);
    }
}

namespace FENVITEC.IP.Services.Interfaces.AutomatedCheckout
{
    /// <summary>Checks a licence out of the licence server without the user, then the program ends.</summary>
    public interface IAutomaticCheckout
    {
        void AttemptCheckout(string[] commandLineArguments);
    }
}

namespace FENVITEC.IP.Services.Interfaces.CustomAssemblyResolver
{
    /// <summary>Loads the assemblies of one name from the program's folders.</summary>
    public interface IAssemblyResolver
    {
        bool IsApplicable(string name);

        Assembly Resolve(string folder);
    }

    /// <summary>The program's assembly resolution, which packages may extend.</summary>
    public interface ICustomAssemblyResolverService
    {
        void RegisterAssemblyResolver(IAssemblyResolver resolver);
    }
}

namespace FENVITEC.IP.Services.Interfaces.DatabaseInventory
{
    /// <summary>The inventory of the open database's wells and their contents.</summary>
    public interface IDatabaseInventoryService
    {
    }
}

namespace FENVITEC.IP.Services.Interfaces.Logging
{
    /// <summary>The program's log: its start, its end and the errors it meets.</summary>
    public interface ILogger
    {
        void Startup();

        void Shutdown();

        void LogException(Exception exception, string source, string details);
    }
}

namespace FENVITEC.IP.Services.Interfaces.PackageManager
{
    /// <summary>
    /// Loads the packages listed in the System folder beside the program: the services they register
    /// and the module screens they add to the main window.
    /// </summary>
    public interface IPackageManager : IDisposable
    {
        void Initialize(string exeFolder, string workingFolder);

        /// <summary>Called once the main window is shown; the packages' modules join it then.</summary>
        void UIReady();

        /// <summary>The packages' module screens; none before UIReady.</summary>
        IEnumerable<PackageModule> Modules { get; }
    }

    /// <summary>
    /// A screen a package adds to the main window: its command name, its menu item's caption, the
    /// form type ("Namespace.Type, Assembly"), the static entry method (for StartForm) and how it
    /// opens (Show, ShowDialog or StartForm).
    /// </summary>
    public class PackageModule
    {
        public PackageModule(string name, string caption, string formTypeName, string entryMethod, string executionType)
        {
            Name = name;
            Caption = caption;
            FormTypeName = formTypeName;
            EntryMethod = entryMethod;
            ExecutionType = executionType;
        }

        public string Name { get; private set; }

        public string Caption { get; private set; }

        public string FormTypeName { get; private set; }

        public string EntryMethod { get; private set; }

        public string ExecutionType { get; private set; }
    }
}

namespace FENVITEC.IP.Services.Interfaces.ViewManager
{
    /// <summary>Opens the program's screens, WinForms or VCL forms, by type name.</summary>
    public interface IViewManager
    {
        object StartForm(string formTypeName, string entryMethod, params object[] args);

        object StartForm(string formTypeName, string entryMethod);

        object ShowForm(string formTypeName);

        object ShowForm(string formTypeName, object owner);

        object ShowDialog(string formTypeName);

        object ShowDialog(string formTypeName, object owner);

        object ShowSingleInstance(string formTypeName);

        object ShowSingleInstance(string formTypeName, object owner);

        object CreateForm(string typeName, params object[] args);
    }
}
