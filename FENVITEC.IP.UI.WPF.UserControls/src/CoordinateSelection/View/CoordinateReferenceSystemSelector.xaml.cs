/*
 * Code-behind for a coordinate reference system selector that passes keyboard focus changes on the
 * installed grid out to subscribers. It also copies the grid's selection into each item's
 * IsSelected flag.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.View {
    public partial class CoordinateReferenceSystemSelector : System.Windows.Controls.UserControl {
        /// <summary>
        /// Raised with the grid's own sender and event arguments when the installed grid gains
        /// keyboard focus.
        /// </summary>
        public event KeyboardFocusChangedEventHandler InstalledGotKeyboardFocus;

        public event KeyboardFocusChangedEventHandler InstalledLostKeyboardFocus;

        public CoordinateReferenceSystemSelector() {
            InitializeComponent();
        }

        private void InstalledGridGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            var handler = InstalledGotKeyboardFocus;
            if(handler != null) {
                handler(sender, e);
            }
        }

        private void InstalledGridLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
            var handler = InstalledLostKeyboardFocus;
            if(handler != null) {
                handler(sender, e);
            }
        }

        private void GridSelectionChanged(object sender, SelectionChangedEventArgs e) {
            // OfType skips any added or removed items that are not definition view models.
            foreach(var addedCoordinateReferenceSystemDefinition in e.AddedItems.OfType<CoordinateReferenceSystemDefinitionViewModel>()) {
                addedCoordinateReferenceSystemDefinition.IsSelected = true;
            }

            // Deselected rows are cleared after the added ones, which keeps each item's flag in
            // step with the grid's current selection.
            foreach(var removedCoordinateReferenceSystemDefinition in e.RemovedItems.OfType<CoordinateReferenceSystemDefinitionViewModel>()) {
                removedCoordinateReferenceSystemDefinition.IsSelected = false;
            }
        }
    }
}
