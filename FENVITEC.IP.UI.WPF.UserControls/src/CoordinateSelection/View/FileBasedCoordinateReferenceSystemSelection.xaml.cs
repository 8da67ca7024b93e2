/*
 * Host control that places a definition file selector and an installed CRS selector side by side,
 * each bound to its own view model. A flag set on focus entry and cleared on every focus loss lets
 * it raise TabExit only when keyboard focus moves from a grid cell to the file browse button. The
 * Help command is bound here to open a help topic through the service container.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.View {
    public partial class FileBasedCoordinateReferenceSystemSelection : System.Windows.Controls.UserControl, ICoordinateReferenceSystemSelection {
        /// <summary>
        /// Set when the installed grid gains keyboard focus and reset on every loss, so TabExit
        /// needs a focus entry into the grid before each exit.
        /// </summary>
        private bool isInstalledDataGridKeyboardFocused;

        public FileBasedCoordinateReferenceSystemSelection() {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the named child elements exist before
        /// their data contexts are assigned.
        /// </summary>
        public FileBasedCoordinateReferenceSystemSelection(FileBasedCoordinateReferenceSystemSelectionViewModel mainViewModel, 
                                                           ICoordinateDefinitionFileSelectorViewModel fileSelectorViewModel, 
                                                           CoordinateReferenceSystemSelectorViewModel crsSelectorViewModel)
            : this() {
            DataContext = mainViewModel;
            FileSelector.DataContext = fileSelectorViewModel;
            InstallationView.DataContext = crsSelectorViewModel;

            // Binding the command on this control means ApplicationCommands.Help raised from
            // within it reaches DisplayHelp.
            CommandBinding binding = new CommandBinding(ApplicationCommands.Help);
            binding.Executed += DisplayHelp;
            this.CommandBindings.Add(binding);
        }

        public event EventHandler TabExit;

        public UIElement UIElement {
            get { return this; }
        }

        public void FocusOnInstalledCoordinateSystemsGrid() {
            InstallationView.SelectedCoordinateSystemsGrid.Focus();
        }

        public void FocusOnDefinitionsFileBrowseButton() {
            FileSelector.FilePathButton.Focus();
        }

        private void InstalledDefinitions_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
            isInstalledDataGridKeyboardFocused = true;
        }

        private void InstalledDefinitions_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
            // All three conditions must hold: the old focus was a grid cell, the new focus is the
            // browse button, and the grid was entered first. Focus moving from a cell to any other
            // element does not raise TabExit.
            if((e.OldFocus is DataGridCell) && (Equals(e.NewFocus, FileSelector.FilePathButton)) && isInstalledDataGridKeyboardFocused) {
                var handler = TabExit;
                if(handler != null) {
                    handler(sender, e);
                }
            }

            // The flag is cleared whether or not TabExit was raised.
            isInstalledDataGridKeyboardFocused = false;
        }

        private void DisplayHelp(object sender, ExecutedRoutedEventArgs e) {
            var showHelp = ServiceContainer.Instance.GetService<IShowHelp>();
            showHelp.Display(572);
        }
    }
}
