using System;
using System.Linq;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services.Interfaces.PackageManager;
using FENVITEC.IP.UI.Services.Interfaces;
using ExecutionType = FENVITEC.IP.UI.ViewManager.ViewManagerHelper.ExecutionType;
using Views = FENVITEC.IP.UI.ViewManager.ViewManager;

namespace FENVITEC.IP.UI
{
    /// <summary>
    /// The package modules a main window offers, as its menu items and as commands by module name
    /// (SingleInstanceCommandsEvent, the argument going to the entry method). Commands are taken
    /// only once the window has enabled its items.
    /// </summary>
    internal sealed class CommandableItems : IDisposable
    {
        private readonly IMainForm mainWindow;
        private readonly SingleInstanceCommandsEvent commands;
        private PackageModule[] modules = new PackageModule[0];

        public CommandableItems(IMainForm mainWindow)
        {
            this.mainWindow = mainWindow;
            commands = FENVITEC.IP.Services.Services.Instance.GetServiceThrowIfMissing<IEventAggregator>().GetEvent<SingleInstanceCommandsEvent>();
            commands.Subscribe(OnCommand);
        }

        public bool Enabled { get; private set; }

        /// <summary>The window becomes the program's main form for the API.</summary>
        public void Enable()
        {
            Enabled = true;
            FENVITEC.IP.Services.Services.Instance.AddService(mainWindow);
        }

        public PackageModule[] Refresh()
        {
            var packageManager = FENVITEC.IP.Services.Services.Instance.GetService<IPackageManager>();
            modules = packageManager == null ? new PackageModule[0] : packageManager.Modules.ToArray();
            return modules;
        }

        public static ExecutionType GetExecutionType(PackageModule module)
        {
            return (ExecutionType)Enum.Parse(typeof(ExecutionType), module.ExecutionType, true);
        }

        /// <summary>
        /// Opens a screen through the view manager: its static entry method, or the form shown
        /// modeless or as a dialog, owned by the main window.
        /// </summary>
        public object Open(string formTypeName, string entryMethod, object[] args, ExecutionType executionType)
        {
            switch (executionType)
            {
                case ExecutionType.StartForm:
                    return Views.StartForm(formTypeName, entryMethod, args);
                case ExecutionType.ShowDialog:
                    return Views.ShowDialog(formTypeName, mainWindow);
                default:
                    return Views.ShowForm(formTypeName, mainWindow);
            }
        }

        private void OnCommand(SingleInstanceCommandsEventArgs command)
        {
            var module = modules.FirstOrDefault(m => string.Equals(m.Name, command.Command, StringComparison.OrdinalIgnoreCase));
            if (Enabled && module != null)
                Open(module.FormTypeName, module.EntryMethod, string.IsNullOrEmpty(command.Argument) ? null : new object[] { command.Argument }, GetExecutionType(module));
        }

        public void Dispose()
        {
            commands.Unsubscribe(OnCommand);
        }
    }
}
