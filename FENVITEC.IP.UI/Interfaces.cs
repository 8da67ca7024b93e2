using System;

namespace FENVITEC.IP.UI
{
    /// <summary>The main window as the start-up readies it once the packages are UI-ready.</summary>
    public interface ILogsInternal
    {
        /// <summary>Enables the window's commandable items: its module menu items and the commands sent to it.</summary>
        void CommandableItemsEnable();

        /// <summary>Rebuilds the window's module menu from the packages' modules.</summary>
        void RefreshModernUI();
    }
}

namespace FENVITEC.IP.UI.Services.Interfaces
{
    /// <summary>The running program's main window, as another copy of the program reaches it.</summary>
    public interface IMainForm
    {
        /// <summary>Shows the window again, restored if it was minimised.</summary>
        void RestoreApplication();

        IntPtr Handle { get; }
    }
}
