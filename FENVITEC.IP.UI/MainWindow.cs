/*
 * Builds the VCL MDI frame with the same File and Modules menus as the WinForms frame, and
 * rebuilds the Modules menu from CommandableItems.Refresh. VCL menu items carry no helper settings
 * here, so each item's OnClick closure captures its module's form type name, entry method and
 * execution type. It passes null args to CommandableItems.Open. The moduleItems list mirrors the
 * menu's items so they can be enabled together.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Vcl;
using FENVITEC.IP.UI.Services.Interfaces;

namespace FENVITEC.IP.UI
{
    /// <summary>
    /// The program's VCL main window: an MDI frame whose Modules menu opens the packages' screens.
    /// </summary>
    public class MainWindow : TForm, ILogsInternal, IMainForm
    {
        private readonly CommandableItems commandableItems;
        private readonly TMenuItem modulesMenu;
        /// <summary>
        /// Kept in step with modulesMenu: both are cleared and filled together in RefreshModernUI.
        /// </summary>
        private readonly List<TMenuItem> moduleItems = new List<TMenuItem>();

        public MainWindow(Component AOwner) : base(AOwner)
        {
            Caption = IpResources.ApplicationLongName;
            FormStyle = TFormStyle.fsMDIForm;
            // Unlike the WinForms frame, this one opens maximised rather than at a fixed size.
            WindowState = TWindowState.wsMaximized;
            Menu = new TMainMenu(this);
            var fileMenu = new TMenuItem(this) { Caption = "&File" };
            fileMenu.Add(new TMenuItem(this) { Caption = "E&xit", OnClick = sender => Close() });
            modulesMenu = new TMenuItem(this) { Caption = "&Modules" };
            Menu.Items.Add(fileMenu);
            Menu.Items.Add(modulesMenu);
            commandableItems = new CommandableItems(this);
        }

        public void CommandableItemsEnable()
        {
            commandableItems.Enable();
            // Items made after this call take commandableItems.Enabled in RefreshModernUI, so both
            // orders end the same.
            moduleItems.ForEach(item => item.Enabled = true);
        }

        public void RefreshModernUI()
        {
            // Both collections are cleared so the list never keeps items the menu no longer holds.
            modulesMenu.Clear();
            moduleItems.Clear();
            foreach (var module in commandableItems.Refresh())
            {
                var executionType = CommandableItems.GetExecutionType(module);
                // These per-module locals are what the OnClick lambda captures, so each item opens
                // its own module.
                var formTypeName = module.FormTypeName;
                var entryMethod = module.EntryMethod;
                // No args are passed on a click, unlike the WinForms frame's helper args.
                var item = new TMenuItem(this)
                {
                    Caption = module.Caption,
                    Enabled = commandableItems.Enabled,
                    OnClick = sender => commandableItems.Open(formTypeName, entryMethod, null, executionType)
                };
                moduleItems.Add(item);
                modulesMenu.Add(item);
            }
        }

        public void RestoreApplication()
        {
            // Restores a minimised window before Show; this frame is not also activated.
            if (WindowState == TWindowState.wsMinimized)
                WindowState = TWindowState.wsNormal;
            Show();
        }

        protected override void Dispose(bool disposing)
        {
            // Only on an explicit Dispose are the commandable items released.
            if (disposing)
                commandableItems.Dispose();
            base.Dispose(disposing);
        }
    }
}
