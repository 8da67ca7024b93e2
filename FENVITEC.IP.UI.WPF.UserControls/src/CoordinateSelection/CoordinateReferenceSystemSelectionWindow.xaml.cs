/*
 * The window builds the selection view models and wraps them in the file-based view, which fills
 * the Selection content. OK makes the selection save the installed systems and the definitions
 * file, then closes. Closing any other way saves nothing.
 */
using System.Windows;
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.View;
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection
{
    /// <summary>The dialog of the installed coordinate reference systems; OK keeps the choice.</summary>
    public partial class CoordinateReferenceSystemSelectionWindow : Window
    {
        private readonly InstalledCoordinateReferenceSystemsSelection selection;

        public CoordinateReferenceSystemSelectionWindow()
        {
            InitializeComponent();
            selection = new InstalledCoordinateReferenceSystemsSelection(new CoordinateDefinitionFileSelectionService());
            var mainViewModel = new FileBasedCoordinateReferenceSystemSelectionViewModel();
            var view = new FileBasedCoordinateReferenceSystemSelection(mainViewModel, selection.FileSelector, selection.CrsSelector);
            // The view is built on the view model, so the view model can only be given its view
            // afterwards.
            mainViewModel.SetView(view);
            Selection.Content = view.UIElement;
        }

        /// <summary>The entry of the program's Coordinate Reference Systems command.</summary>
        public static void DisplayDialog()
        {
            new CoordinateReferenceSystemSelectionWindow().ShowDialog();
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            // Accept runs before DialogResult is set, because setting DialogResult closes the
            // window.
            selection.Accept();
            DialogResult = true;
        }
    }
}
