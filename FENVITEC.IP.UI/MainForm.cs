/*
 * Builds a WinForms MDI frame with a File menu and a Modules menu whose items are rebuilt from the
 * modules that CommandableItems.Refresh returns. Each module item stores its form type name, entry
 * method and execution type through ViewManagerHelper. One shared click handler reads those
 * settings back and passes them, with the item's args, to CommandableItems.Open. New items take
 * their enabled state from CommandableItems, so RefreshModernUI may run before or after
 * CommandableItemsEnable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.ViewManager;

namespace FENVITEC.IP.UI
{
    /// <summary>
    /// The program's WinForms main window (-WF): an MDI frame whose Modules menu items open the
    /// packages' screens as their ViewManagerHelper settings say.
    /// </summary>
    public class MainForm : Form, ILogsInternal, IMainForm
    {
        /// <summary>
        /// Made with this form in the constructor and disposed with it in Dispose.
        /// </summary>
        private readonly CommandableItems commandableItems;
        /// <summary>
        /// Holds each module item's settings keyed by the item, so one handler serves every item
        /// instead of one closure per item.
        /// </summary>
        private readonly ViewManagerHelper viewManagerHelper = new ViewManagerHelper();
        private readonly ToolStripMenuItem modulesMenu = new ToolStripMenuItem("&Modules");

        public MainForm()
        {
            Text = IpResources.ApplicationLongName;
            IsMdiContainer = true;
            Size = new Size(1024, 768);
            var fileMenu = new ToolStripMenuItem("&File");
            fileMenu.DropDownItems.Add("E&xit", null, (sender, e) => Close());
            MainMenuStrip = new MenuStrip();
            MainMenuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, modulesMenu });
            Controls.Add(MainMenuStrip);
            commandableItems = new CommandableItems(this);
        }

        public void CommandableItemsEnable()
        {
            // Items already in the menu are enabled here; items made later by RefreshModernUI copy
            // commandableItems.Enabled instead.
            commandableItems.Enable();
            foreach (ToolStripItem item in modulesMenu.DropDownItems)
                item.Enabled = true;
        }

        public void RefreshModernUI()
        {
            // Clearing first makes a second refresh replace the items rather than add duplicates;
            // the old items go with their Click handlers.
            modulesMenu.DropDownItems.Clear();
            foreach (var module in commandableItems.Refresh())
            {
                var item = new ToolStripMenuItem(module.Caption) { Enabled = commandableItems.Enabled };
                // Stored on the item, not captured, because OnModuleItemClick finds the module
                // only through the sender.
                viewManagerHelper.SetFormTypeName(item, module.FormTypeName);
                viewManagerHelper.SetEntryMethod(item, module.EntryMethod);
                viewManagerHelper.SetExecutionType(item, CommandableItems.GetExecutionType(module));
                item.Click += OnModuleItemClick;
                modulesMenu.DropDownItems.Add(item);
            }
        }

        private void OnModuleItemClick(object sender, EventArgs e)
        {
            var item = (ToolStripItem)sender;
            // The item's four settings are read back from the helper, in the order they were
            // stored on the item.
            commandableItems.Open(viewManagerHelper.GetFormTypeName(item), viewManagerHelper.GetEntryMethod(item),
                                  viewManagerHelper.GetArgs(item), viewManagerHelper.GetExecutionType(item));
        }

        public void RestoreApplication()
        {
            // A minimised window is restored first, otherwise Show and Activate would leave it on
            // the taskbar; a maximised one keeps its state.
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Show();
            Activate();
        }

        protected override void Dispose(bool disposing)
        {
            // The managed objects are released only on an explicit Dispose, not from a finaliser.
            if (disposing)
            {
                commandableItems.Dispose();
                viewManagerHelper.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
