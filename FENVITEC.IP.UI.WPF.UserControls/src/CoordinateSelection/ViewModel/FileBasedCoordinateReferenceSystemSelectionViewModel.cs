/*
 * View model for choosing a coordinate reference system from a file, exposing an OK command.
 */
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.View;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel
{
    public class FileBasedCoordinateReferenceSystemSelectionViewModel
    {
        private ICoordinateReferenceSystemSelection view;
           
        public FileBasedCoordinateReferenceSystemSelectionViewModel()
        {
            // The lambda makes the OK command's can-execute check always return true.
            OkCommand = new CustomCommand(AcceptChanges, () => true);
        }

        public System.Windows.Input.ICommand OkCommand { get; private set; }

        private void AcceptChanges()
        {
        }

        /// <summary>
        /// The view is not created here; it is attached through this method after construction.
        /// </summary>
        public void SetView(ICoordinateReferenceSystemSelection coordinateSelectionWindow)
        {
            view = coordinateSelectionWindow;
        }
    }
}
